/*
 * Recharge dialog for the meter whose id the caller puts in DBOperation.i_M_ModifyID. On load, it
 * reads the meter, then its user, then its price data into the form's fields. On save, it runs a
 * chain of checks that stops at the first failure, gets the charge count, writes the charge, and
 * sets DBOperation.b_M_IsSave before closing.
 */
using System;
using System.Windows.Forms;

namespace IMMIS
{
    public partial class Form_Charge : Form
    {
        /// <summary>
        /// These values are filled by the load handler and read again when saving.
        /// </summary>
        DBOperation DBO = new DBOperation();
        int i_M_ConID = 0, i_M_UserID = 0, i_M_PriceID = 0;
        double d_M_Price = 0, d_M_Input = 0;
        bool b_M_Price = false;

        public Form_Charge()
        {
            InitializeComponent();
        }

        private void Form_Charge_Load(object sender, EventArgs e)
        {
            int i_AreaID = 0, i_Type = 0, i_Pro = 0, i_Channel = 0, i_Rec = 0;
            string str_MeterNo = "", str_ScDate = "", str_AzDate = "", str_Addr = "", str_Etc = "", str_PriceName = "";
            string str_UserNo = "", str_Name = "", str_Phone = "", str_Mobile = "";
            double d_Pre = 0, d_Alarm = 0;

            DBO.GetMeterInfo(DBOperation.i_M_ModifyID, ref i_M_ConID, ref i_M_UserID, ref i_AreaID, ref str_MeterNo, ref i_Type,
                ref i_Pro, ref i_Channel, ref str_ScDate, ref str_AzDate, ref str_Addr, ref str_Etc, ref i_M_PriceID);
            DBO.GetUserInfo(i_M_UserID, ref str_UserNo, ref str_Name, ref str_Phone, ref str_Mobile, ref str_Addr, ref str_Etc);
            // Only GetCPriceInfo's return decides whether a price is set. GetPriceInfo runs after
            // it with the same ref variables, so whatever it leaves in d_M_Input is the limit
            // shown and checked.
            b_M_Price = DBO.GetCPriceInfo(i_M_PriceID, ref d_Pre, ref d_Alarm, ref d_M_Input);
            DBO.GetPriceInfo(i_M_PriceID, ref str_PriceName, ref d_M_Price, ref d_Pre, ref d_Alarm, ref d_M_Input, ref i_Rec);

            label1.Text = "表号: " + str_MeterNo;
            label2.Text = "用户: " + str_Name;
            label3.Text = "水价: " + (b_M_Price ? str_PriceName + "(" + d_M_Price.ToString("C2") + ")" : "未设置");
            label4.Text = "充值上限: " + d_M_Input.ToString();
        }

        private void button1_Click(object sender, EventArgs e) //充值
        {
            double d_Value = 0;
            int i_Times = 0;
            string str_Error = "";

            // Only the first failing check sets the message. For example, "0" and "abc" both stop
            // at the second check.
            if (textBox1.Text.Trim() == "")
                str_Error = "充值量不能为空!";
            else if (!double.TryParse(textBox1.Text.Trim(), out d_Value) || d_Value <= 0)
                str_Error = "充值量必须大于0!";
            else if (!b_M_Price)
                str_Error = "此表具未设置水价,不能充值!";
            else if (d_Value > d_M_Input)
                str_Error = "充值量不能超过充值上限" + d_M_Input.ToString() + "!";
            else if (!DBO.IsChargeTimes(DBOperation.i_M_ModifyID))
                str_Error = "此表具上次充值尚未完成,不能充值!";
            if (str_Error != "")
            {
                MessageBox.Show(str_Error, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // ChargeValue runs only if GetChargeTimes succeeds, and it uses the count that call
            // returns. Either failure returns without a message from this form.
            if (!DBO.GetChargeTimes(DBOperation.i_M_ModifyID, ref i_Times)
                || !DBO.ChargeValue(i_M_ConID, DBOperation.i_M_ModifyID, i_M_UserID, i_M_PriceID, i_Times, d_M_Price, d_Value, DBOperation.str_M_OpeName))
                return;

            MessageBox.Show("充值成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            // The static flag tells the calling form that data changed.
            DBOperation.b_M_IsSave = true;
            this.Close();
        }

        private void button2_Click(object sender, EventArgs e) //取消
        {
            this.Close();
        }
    }
}
