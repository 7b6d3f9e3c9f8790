/*
 * Adds or edits one row of tb_pricetype through a modal dialog. Two static fields on DBOperation,
 * shared with the caller, control it: i_OpeType chooses add or modify mode, and i_M_ModifyID names
 * the row, so both must be set before the form is shown. In modify mode, Load fills the fields
 * from GetPriceInfo and reads the unit with a separate query. Save validates the input, checks
 * that the name is unique, then either inserts with a new id from GetOleMaxID or updates the row.
 * It sets DBOperation.b_M_IsSave only after the write succeeds.
 */
using System;
using System.Windows.Forms;
using System.Data.OleDb;

namespace IMMIS
{
    public partial class Form_Price : Form
    {
        /// <summary>
        /// Holds the name loaded in modify mode and stays "" when adding. Save compares against it
        /// so that an unchanged name is not tested for uniqueness against its own row.
        /// </summary>
        string str_M_Name = "";

        public Form_Price()
        {
            InitializeComponent();
        }

        private void Form_Price_Load(object sender, EventArgs e)
        {
            double d_Price = 0, d_Pre = 0, d_Alarm = 0, d_Input = 0;
            int i_PriceRec = 0;

            // The chained assignment puts "0" in all five numeric boxes, so an untouched add form
            // still passes the TryParse checks on save. The unit combo starts at its first entry.
            textBox2.Text = textBox3.Text = textBox4.Text = textBox5.Text = textBox6.Text = "0";
            comboBox1.SelectedIndex = 0;
            if (DBOperation.i_OpeType != DBOperation.i_Con_Modify)
                return;

            this.Text = "修改水价";
            // GetPriceInfo returns the name and the five numeric values by ref for the row being
            // edited.
            new DBOperation().GetPriceInfo(DBOperation.i_M_ModifyID, ref str_M_Name, ref d_Price, ref d_Pre, ref d_Alarm, ref d_Input, ref i_PriceRec);
            textBox1.Text = str_M_Name;
            textBox2.Text = d_Price.ToString();
            textBox3.Text = d_Pre.ToString();
            textBox4.Text = d_Alarm.ToString();
            textBox5.Text = d_Input.ToString();
            textBox6.Text = i_PriceRec.ToString();

            // GetPriceInfo does not return the unit, so it is read here with its own query.
            // comboBox1 is not a DropDownList, so setting its Text also accepts a unit that is not
            // in the list.
            OleDbConnection testConnection = new OleDbConnection(new DBOperation().str_M_DBConnect);
            OleDbCommand oleComd = new OleDbCommand();
            oleComd.Connection = testConnection;
            oleComd.CommandText = "select priceunit from tb_pricetype where pricetypeid = ?";
            // OleDb binds ? markers by position, so only the order matters here, not the parameter
            // name.
            oleComd.Parameters.AddWithValue("@PriceTypeID", DBOperation.i_M_ModifyID);
            try
            {
                testConnection.Open();
                // If no row is found, ExecuteScalar gives null, and Convert.ToString turns that
                // into "", which blanks the unit.
                comboBox1.Text = Convert.ToString(oleComd.ExecuteScalar());
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Because these calls are in finally, the connection and command are released on
                // both the success and the error paths.
                testConnection.Close();
                testConnection.Dispose();
                oleComd.Dispose();
            }
        }

        private void button1_Click(object sender, EventArgs e)//保存
        {
            double d_Price, d_Pre, d_Alarm, d_Input;
            int i_PriceRec;
            // Starts as the edited row's id. In add mode, GetOleMaxID overwrites it by ref with
            // the new id.
            int i_ID = DBOperation.i_M_ModifyID;
            DBOperation DB_M_Ope = new DBOperation();
            string str_Name = textBox1.Text.Trim();

            if (str_Name == "")
            {
                MessageBox.Show("价格名称不能为空!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The checks short-circuit at the first failure. All four prices must parse as double,
            // and the decimal-places value must parse as int.
            if (!double.TryParse(textBox2.Text, out d_Price) || !double.TryParse(textBox3.Text, out d_Pre)
                || !double.TryParse(textBox4.Text, out d_Alarm) || !double.TryParse(textBox5.Text, out d_Input) || !int.TryParse(textBox6.Text, out i_PriceRec))
            {
                MessageBox.Show("价格、预置、报警、充值上限、计量小数位必须为数字!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Uniqueness is checked on every add, and on edits only when the name changed.
            // JudgeDBKey returning false is treated as the name already being taken.
            if ((DBOperation.i_OpeType == DBOperation.i_Con_Add || str_Name != str_M_Name)
                && !DB_M_Ope.JudgeDBKey("tb_pricetype", "pricename", str_Name))
            {
                MessageBox.Show("价格名称已存在!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The update and the insert take the same nine values in the same order, with id and
            // companyid last, so the single argument list at 293 fits either statement.
            string str_SQL = "update tb_pricetype set pricename = ?, price = ?, priceunit = ?, prevalue = ?, alarmvalue = ?, inputvalue = ?, pricerec = ? where pricetypeid = ? and companyid = ?";
            if (DBOperation.i_OpeType == DBOperation.i_Con_Add)
            {
                if (!DB_M_Ope.GetOleMaxID("tb_pricetype", "pricetypeid", ref i_ID))
                    return;
                str_SQL = "insert into tb_pricetype(pricename, price, priceunit, prevalue, alarmvalue, inputvalue, pricerec, pricetypeid, companyid) values(?, ?, ?, ?, ?, ?, ?, ?, ?)";
            }

            // The arguments bind in order to the ? markers. The unit is whatever text the combo
            // holds, trimmed.
            if (!DB_M_Ope.DBOperations(str_SQL, "水价保存", str_Name, d_Price, comboBox1.Text.Trim(), d_Pre, d_Alarm, d_Input,
                                       i_PriceRec, i_ID, DBOperation.i_Con_CompanyID))
                return;
            // This line is reached only when DBOperations reports success. On failure the form
            // stays open with its input intact.
            DBOperation.b_M_IsSave = true;
            this.Close();
        }
    }
}
