/*
 * Adds or edits one row of tb_timingplan. The row stores the chosen weekdays as a comma list of
 * day numbers 1–7 and the time as "HH:mm". Mode and row come from the same shared DBOperation
 * fields: i_OpeType and i_M_ModifyID. In modify mode, Load fills the controls from GetTimingInfo.
 * Save builds the week string, validates it, inserts with a new id or updates the row, and sets
 * b_M_IsSave on success.
 */
using System;
using System.Windows.Forms;

namespace IMMIS
{
    public partial class Form_Timing : Form
    {
        /// <summary>
        /// Index i of this array corresponds to stored day number i + 1.
        /// </summary>
        CheckBox[] cb_M_Week;
        DBOperation DBO = new DBOperation();
        string str_M_PlanName = "";

        public Form_Timing()
        {
            InitializeComponent();
            // The array is built after InitializeComponent because the checkbox fields are null
            // before that call.
            cb_M_Week = new CheckBox[] { checkBox1, checkBox2, checkBox3, checkBox4, checkBox5, checkBox6, checkBox7 };
        }

        private void Form_Timing_Load(object sender, EventArgs e)
        {
            string str_Etc = "", str_Week = "", str_Time = "";
            int i_Day;

            if (DBOperation.i_OpeType != DBOperation.i_Con_Modify)
                return;

            this.Text = "修改定时方案";
            DBO.GetTimingInfo(DBOperation.i_M_ModifyID, ref str_M_PlanName, ref str_Etc, ref str_Week, ref str_Time);
            textBox1.Text = str_M_PlanName;
            textBox2.Text = str_Etc;
            // For example, "1,3,7" ticks boxes 0, 2 and 6. Tokens that don't parse, or that fall
            // outside 1–7, are skipped, including the single empty token an empty string produces.
            foreach (string str_Day in str_Week.Split(','))
            {
                if (int.TryParse(str_Day, out i_Day) && i_Day >= 1 && i_Day <= 7)
                    cb_M_Week[i_Day - 1].Checked = true;
            }
            // Convert.ToDateTime("08:30") gives today's date at 08:30. The picker shows only the
            // time.
            if (str_Time != "")
                dateTimePicker1.Value = Convert.ToDateTime(str_Time);
        }

        private void button1_Click(object sender, EventArgs e) //保存
        {
            int i_ID = DBOperation.i_M_ModifyID;
            string str_PlanName = textBox1.Text.Trim();
            string str_Week = "";
            string str_Error = "";

            // For example, ticking the first and third boxes gives "1,3". A comma is added only
            // before the second and later numbers.
            for (int i = 0; i < cb_M_Week.Length; i++)
            {
                if (cb_M_Week[i].Checked)
                    str_Week += (str_Week == "" ? "" : ",") + (i + 1).ToString();
            }

            // The first failing check sets the message. In add mode the loaded name is "", and an
            // empty name is rejected first, so every add runs the uniqueness check.
            if (str_PlanName == "")
                str_Error = "方案名称不能为空!";
            else if (str_Week == "")
                str_Error = "星期不能为空!";
            else if (str_PlanName != str_M_PlanName && !DBO.JudgeDBKey("tb_timingplan", "planname", str_PlanName))
                str_Error = "方案名称已存在!";
            if (str_Error != "")
            {
                MessageBox.Show(str_Error, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // In modify mode this step is skipped and i_ID keeps the edited row's id.
            if (DBOperation.i_OpeType == DBOperation.i_Con_Add && !DBO.GetOleMaxID("tb_timingplan", "id", ref i_ID))
                return;

            // Both statements end with companyid and id, so one argument array fits either. The
            // time is saved as "HH:mm" with no date.
            if (DBO.DBOperations(DBOperation.i_OpeType == DBOperation.i_Con_Add
                ? "insert into tb_timingplan(planname, etc, week, time, companyid, id) values(?, ?, ?, ?, ?, ?)"
                : "update tb_timingplan set planname = ?, etc = ?, week = ?, time = ? where companyid = ? and id = ?", "定时方案保存",
                new object[] { str_PlanName, textBox2.Text.Trim(), str_Week, dateTimePicker1.Value.ToString("HH:mm"), DBOperation.i_Con_CompanyID, i_ID }))
            {
                DBOperation.b_M_IsSave = true;
                this.Close();
            }
        }

        private void button2_Click(object sender, EventArgs e) //取消
        {
            this.Close();
        }
    }
}
