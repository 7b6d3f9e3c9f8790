/*
 * Shows one concentrator's log lines for a single day. The caller sets str_M_Date, str_M_ConNumber
 * and DBOperation.i_M_ModifyID before opening it. The grid binds to the returned table, with
 * columns already set in the designer.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace IMMIS
{
    public partial class Form_Logs : Form
    {
        public string str_M_ConNumber = "";
        public string str_M_Date = "";

        public Form_Logs()
        {
            InitializeComponent();
        }

        private void Form_Logs_Load(object sender, EventArgs e)
        {
            DBOperation DBO = new DBOperation();
            DataSet DS_Data = new DataSet();
            // str_M_Date must parse as a date, or Convert.ToDateTime throws before anything is
            // shown.
            DateTime dt_Date = Convert.ToDateTime(str_M_Date);

            this.Text = "集中器日志 - " + str_M_ConNumber + " (" + str_M_Date + ")";
            OleDbConnection myConnection = new OleDbConnection(DBO.str_M_DBConnect);
            OleDbDataAdapter myCommand = new OleDbDataAdapter("select logtime, logtext from tb_conlog where conid = ? and logtime >= ? and logtime < ? order by logtime, id", myConnection);
            myCommand.SelectCommand.Parameters.AddWithValue("@ConID", DBOperation.i_M_ModifyID);
            myCommand.SelectCommand.Parameters.AddWithValue("@Date1", dt_Date);
            // The range is [date, date + 1 day), so a date with no time part covers one whole day,
            // from midnight to the next midnight.
            myCommand.SelectCommand.Parameters.AddWithValue("@Date2", dt_Date.AddDays(1));
            try
            {
                myCommand.Fill(DS_Data);
                dataGridView1.DataSource = DS_Data.Tables[0];
            }
            catch
            {
                // On failure the grid stays empty; the finally block still releases the
                // connection.
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                myConnection.Close();
                myConnection.Dispose();
                myCommand.Dispose();
            }
        }
    }
}
