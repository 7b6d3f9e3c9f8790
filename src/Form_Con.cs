/*
 * Add/modify dialog for a concentrator. The mode comes from DBOperation.i_OpeType, and the record
 * id from DBOperation.i_M_ModifyID. Load fills the area list from DBOperation.str_M_Text1 and the
 * plan list from tb_timingplan, where "无" sits at index 0. In modify mode it then selects the
 * stored values. Save checks the number, inserts or updates the row, and then links or relinks the
 * timing plan.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace IMMIS
{
    public partial class Form_Con : Form
    {
        /// <summary>
        /// Positions match the type list's items, so a combo index maps straight to a stored type
        /// value.
        /// </summary>
        int[] i_M_ConType = { DBOperation.i_Con_MBUS, DBOperation.i_Con_DTU, DBOperation.i_Con_GPRSM };
        /// <summary>
        /// Plan id at position k belongs to comboBox3 item k+1, because item 0 is "无".
        /// </summary>
        List<int> i_M_PlanID = new List<int>();
        DBOperation DBO = new DBOperation();
        /// <summary>
        /// Holds the loaded number (empty when adding), so an unchanged number skips the duplicate
        /// check.
        /// </summary>
        string str_M_ConNumber = "";

        public Form_Con()
        {
            InitializeComponent();
        }

        private void Form_Con_Load(object sender, EventArgs e)
        {
            string str_Sim = "", str_ScDate = "", str_AzDate = "", str_Addr = "", str_Etc = "";
            int i_ConType = 0, i_AreasID = 0, i_TimingID = 0, i_ID;

            // str_M_Text1 is read right after GetTreeList, so the call must come first.
            DBO.GetTreeList();
            comboBox2.Items.AddRange(DBOperation.str_M_Text1.ToArray());
            comboBox3.Items.Add("无");
            GetPlanList();
            comboBox1.SelectedIndex = 0;
            comboBox3.SelectedIndex = 0;
            if (DBOperation.i_OpeType != DBOperation.i_Con_Modify)
                return;

            this.Text = "修改集中器";
            DBO.GetConInfo(DBOperation.i_M_ModifyID, ref str_M_ConNumber, ref i_ConType, ref str_Sim, ref str_ScDate, ref str_AzDate,
                ref i_AreasID, ref str_Addr, ref str_Etc, ref i_TimingID);
            textBox1.Text = str_M_ConNumber;
            // An unknown stored type gives IndexOf -1, which Math.Max turns into the first item.
            comboBox1.SelectedIndex = Math.Max(0, Array.IndexOf(i_M_ConType, i_ConType));
            textBox2.Text = str_Sim;
            // Empty date strings leave the pickers at their default.
            if (str_ScDate != "")
                dateTimePicker1.Value = Convert.ToDateTime(str_ScDate);
            if (str_AzDate != "")
                dateTimePicker2.Value = Convert.ToDateTime(str_AzDate);
            for (int i = 0; i < comboBox2.Items.Count; i++)
            {
                // Reset on each pass so a failed lookup cannot match with the previous item's id.
                // If no name matches, no area is selected.
                i_ID = -1;
                if (DBO.GetAreasID(comboBox2.Items[i].ToString(), ref i_ID) && i_ID == i_AreasID)
                {
                    comboBox2.SelectedIndex = i;
                    break;
                }
            }
            textBox3.Text = str_Addr;
            textBox4.Text = str_Etc;
            // IndexOf + 1 maps a plan id to its combo item. For example, with ids [3, 7], id 7
            // gives item 2. An unknown or zero id gives -1 + 1 = 0, which is "无".
            comboBox3.SelectedIndex = i_M_PlanID.IndexOf(i_TimingID) + 1;
        }

        private void GetPlanList()
        {
            DataSet DS_Data = new DataSet();
            OleDbConnection myConnection = new OleDbConnection(DBO.str_M_DBConnect);
            // OleDb parameters are positional "?" marks, so the order of AddWithValue calls
            // matters and not their names.
            OleDbDataAdapter myCommand = new OleDbDataAdapter("select id, planname from tb_timingplan where companyid = ? order by id", myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@CompanyID", DBOperation.i_Con_CompanyID);
            try
            {
                myCommand.Fill(DS_Data);
                foreach (DataRow dr in DS_Data.Tables[0].Rows)
                {
                    i_M_PlanID.Add(Convert.ToInt32(dr["id"]));
                    comboBox3.Items.Add(dr["planname"].ToString().Trim());
                }
            }
            catch
            {
                // On failure the list keeps "无" plus any plans added before the error.
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }

        private void button1_Click(object sender, EventArgs e) //保存
        {
            int i_ID = DBOperation.i_M_ModifyID, i_AreasID = 0;
            // Index 0 ("无") becomes plan id 0, meaning no plan.
            int i_PlanID = comboBox3.SelectedIndex > 0 ? i_M_PlanID[comboBox3.SelectedIndex - 1] : 0;
            string str_ConNumber = textBox1.Text.Trim();
            string str_Error = "";
            bool b_Add = DBOperation.i_OpeType == DBOperation.i_Con_Add;

            if (str_ConNumber == "")
                str_Error = "集中器号不能为空!";
            else if (str_ConNumber != str_M_ConNumber && !DBO.JudgeDBKey1("tb_concentrator", "connumber", str_ConNumber))
                str_Error = "集中器号已存在!";
            if (str_Error != "")
            {
                MessageBox.Show(str_Error, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // With no area selected, the area id stays 0.
            if (comboBox2.SelectedIndex >= 0)
                DBO.GetAreasID(comboBox2.Text, ref i_AreasID);
            // Adding takes a new conid from GetOleMaxID; modifying keeps i_M_ModifyID.
            if (b_Add && !DBO.GetOleMaxID("tb_concentrator", "conid", ref i_ID))
                return;

            // One array serves both statements: its last two values fill companyid and conid as
            // insert columns, or the WHERE clause of the update. The insert writes 0 for isplan
            // and planstate.
            if (!DBO.DBOperations(b_Add
                ? "insert into tb_concentrator(connumber, contype, sim, scdate, azdate, areaid, address, etc, companyid, conid, isplan, planstate) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, 0)"
                : "update tb_concentrator set connumber = ?, contype = ?, sim = ?, scdate = ?, azdate = ?, areaid = ?, address = ?, etc = ? where companyid = ? and conid = ?", "集中器保存",
                new object[] { str_ConNumber, i_M_ConType[comboBox1.SelectedIndex], textBox2.Text.Trim(), dateTimePicker1.Value.Date, dateTimePicker2.Value.Date,
                    i_AreasID, textBox3.Text.Trim(), textBox4.Text.Trim(), DBOperation.i_Con_CompanyID, i_ID }))
                return;

            // Modify always updates the plan link, even when id 0 is chosen; add creates a link
            // only when a plan is chosen.
            if (!b_Add)
                DBO.ModifyTimingID(i_ID, i_PlanID);
            else if (i_PlanID > 0)
                DBO.InsertTimingID(i_ID, i_PlanID);
            DBOperation.b_M_IsSave = true;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e) //取消
        {
            this.Close();
        }
    }
}
