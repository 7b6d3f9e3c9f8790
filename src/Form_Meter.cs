/*
 * Adds or edits one row of tb_meter through a fixed dialog. On load, the drop-downs are filled
 * from static lists on DBOperation and from the three arrays below; in modify mode the stored row
 * is then read back into the controls. The district, building and unit boxes form a cascade:
 * choosing in comboBox3 refills comboBox4, which refills comboBox5, and i_M_Area2 and i_M_Area3
 * keep the ids that line up with those items. Saving validates the input, picks an id in add mode,
 * runs an insert or an update, sets DBOperation.b_M_IsSave and closes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Data.OleDb;

namespace IMMIS
{
    public partial class Form_Meter : Form
    {
        /// <summary>
        /// Each item's index is what is stored: save writes comboBox6.SelectedIndex as metertype,
        /// and load selects by that number, so reordering these arrays changes the meaning of saved
        /// rows.
        /// </summary>
        public static string[] str_M_Type = { "热表", "水表", "阀门", "流量计" };
        public static string[] str_M_Protocol = { "CJ/T188", "DL/T645", "MODBUS" };
        /// <summary>
        /// Channels are stored 1-based: index 0 is saved as channelid 1, and load selects i_Channel
        /// - 1.
        /// </summary>
        public static string[] str_M_Channel = { "通道1", "通道2", "通道3", "通道4" };

        AppFun AF = new AppFun();
        DBOperation DBO = new DBOperation();
        /// <summary>
        /// Kept in step with the items of comboBox4 and comboBox5, so item i's id is i_M_Area2[i]
        /// or i_M_Area3[i].
        /// </summary>
        List<int> i_M_Area2 = new List<int>();
        List<int> i_M_Area3 = new List<int>();
        /// <summary>
        /// Holds the stored meter number in modify mode and stays empty in add mode, so save can
        /// skip the duplicate check when the number is unchanged.
        /// </summary>
        string str_M_MeterNo = "";

        public Form_Meter()
        {
            InitializeComponent();
        }

        private void Form_Meter_Load(object sender, EventArgs e)
        {
            // These defaults give index 0 for type, protocol and channel in add mode (i_Channel 1
            // maps to index 0).
            int i_ConID = 0, i_UserID = 0, i_AreaID = 0, i_Type = 0, i_Pro = 0, i_Channel = 1, i_PriceID = 0, i_Value1 = 0, i_Value2 = 0;
            string str_ScDate = "", str_AzDate = "", str_Addr = "", str_Etc = "";
            DateTime d_Date;

            // These calls run before any DBOperation list is read below.
            DBO.GetConList();
            DBO.GetUserList();
            DBO.GetTreeList();
            DBO.GetPriceList();
            comboBox1.Items.AddRange(DBOperation.str_M_ConCode.ToArray());
            comboBox2.Items.AddRange(DBOperation.str_M_UserName.ToArray());
            comboBox3.Items.AddRange(DBOperation.str_M_Text1.ToArray());
            comboBox6.Items.AddRange(str_M_Type);
            comboBox7.Items.AddRange(str_M_Protocol);
            comboBox8.Items.AddRange(str_M_Channel);
            // Items are added in i_M_PriceID order, so a comboBox9 index is also an index into
            // that list.
            foreach (int i_ID in DBOperation.i_M_PriceID)
                comboBox9.Items.Add(DBO.GetPriceInfoA(i_ID));

            if (DBOperation.i_OpeType == DBOperation.i_Con_Modify)
            {
                this.Text = "修改表具";
                DBO.GetMeterInfo(DBOperation.i_M_ModifyID, ref i_ConID, ref i_UserID, ref i_AreaID, ref str_M_MeterNo, ref i_Type,
                    ref i_Pro, ref i_Channel, ref str_ScDate, ref str_AzDate, ref str_Addr, ref str_Etc, ref i_PriceID);
                DBO.GetAreaInfo(i_AreaID, ref i_Value2, ref i_Value1);
                textBox1.Text = str_M_MeterNo;
                textBox2.Text = str_Addr;
                textBox3.Text = str_Etc;
                if (DateTime.TryParse(str_ScDate, out d_Date))
                    dateTimePicker1.Value = d_Date;
                if (DateTime.TryParse(str_AzDate, out d_Date))
                    dateTimePicker2.Value = d_Date;
                SelectIndex(comboBox1, DBOperation.i_M_ConID.IndexOf(i_ConID));
                SelectIndex(comboBox2, DBOperation.i_M_UserID.IndexOf(i_UserID));
                // Order matters: selecting comboBox3 fires its handler, which fills comboBox4 and
                // i_M_Area2 before they are searched; selecting comboBox4 does the same for
                // comboBox5 and i_M_Area3.
                SelectIndex(comboBox3, DBOperation.i_M_Value1.IndexOf(i_Value1));
                SelectIndex(comboBox4, i_M_Area2.IndexOf(i_Value2));
                SelectIndex(comboBox5, i_M_Area3.IndexOf(i_AreaID));
                SelectIndex(comboBox9, DBOperation.i_M_PriceID.IndexOf(i_PriceID));
            }
            // Index 0 is set first so that a stored value out of range leaves 0; for example, a
            // stored channel of 5 gives index 4, which is ignored.
            comboBox6.SelectedIndex = 0;
            comboBox7.SelectedIndex = 0;
            comboBox8.SelectedIndex = 0;
            SelectIndex(comboBox6, i_Type);
            SelectIndex(comboBox7, i_Pro);
            SelectIndex(comboBox8, i_Channel - 1);
        }

        /// <summary>
        /// Skips -1 from a failed IndexOf and any index past the end, leaving the current
        /// selection.
        /// </summary>
        private void SelectIndex(ComboBox cb, int i_Index)
        {
            if (i_Index >= 0 && i_Index < cb.Items.Count)
                cb.SelectedIndex = i_Index;
        }

        /// <summary>
        /// Copies only the rows whose parent id equals i_Parent; text and id go in at the same
        /// position, and selecting the first item triggers the next level's handler.
        /// </summary>
        private void ShowArea(ComboBox cb, List<int> i_Area, List<int> i_PID, List<string> str_Text, List<int> i_Value, int i_Parent)
        {
            cb.Items.Clear();
            i_Area.Clear();
            for (int i = 0; i < i_PID.Count; i++)
            {
                if (i_PID[i] == i_Parent)
                {
                    cb.Items.Add(str_Text[i]);
                    i_Area.Add(i_Value[i]);
                }
            }
            if (cb.Items.Count > 0)
                cb.SelectedIndex = 0;
        }

        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e) //小区
        {
            // Cleared first so a district with no buildings leaves no old units, since comboBox4's
            // handler only refills when an item is selected.
            comboBox5.Items.Clear();
            i_M_Area3.Clear();
            if (comboBox3.SelectedIndex >= 0)
                ShowArea(comboBox4, i_M_Area2, DBOperation.i_M_PID2, DBOperation.str_M_Text2, DBOperation.i_M_Value2, DBOperation.i_M_Value1[comboBox3.SelectedIndex]);
        }

        private void comboBox4_SelectedIndexChanged(object sender, EventArgs e) //楼栋
        {
            if (comboBox4.SelectedIndex >= 0)
                ShowArea(comboBox5, i_M_Area3, DBOperation.i_M_PID3, DBOperation.str_M_Text3, DBOperation.i_M_Value3, i_M_Area2[comboBox4.SelectedIndex]);
        }

        private void textBox1_KeyPress(object sender, KeyPressEventArgs e)
        {
            AF.InputNumberCharacter(textBox1, e);
        }

        private void button1_Click(object sender, EventArgs e) //保存
        {
            int i_ID = DBOperation.i_M_ModifyID;
            string str_MeterNo = textBox1.Text.Trim();
            string str_Error = "";

            // Checks run in order and only the first error is shown.
            if (str_MeterNo == "")
                str_Error = "表号不能为空!";
            else if (comboBox1.SelectedIndex < 0)
                str_Error = "集中器不能为空!";
            else if (comboBox5.SelectedIndex < 0)
                str_Error = "区域不能为空!";
            else if (str_MeterNo != str_M_MeterNo && !DBO.JudgeDBKey1("tb_meter", "meterno", str_MeterNo))
                str_Error = "表号已存在!";
            if (str_Error != "")
            {
                MessageBox.Show(str_Error, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // In add mode the id comes from GetOleMaxID and a false return stops the save; in
            // modify mode it stays i_M_ModifyID.
            if (DBOperation.i_OpeType == DBOperation.i_Con_Add && !DBO.GetOleMaxID("tb_meter", "meterid", ref i_ID))
                return;

            // Parameters are positional, and both statements take the same 14 values, ending with
            // companyid and meterid; any new column must be added to both statements and the array
            // in the same order. If no user or price is selected, 0 is stored, and the price id
            // goes into brate.
            if (DBO.DBOperations(DBOperation.i_OpeType == DBOperation.i_Con_Add
                ? "insert into tb_meter(meterno, conid, userid, areaid, metertype, protocol, channelid, scdate, azdate, address, etc, brate, "
                    + "companyid, meterid, isplan, planstate, tapplan, tapplanstate) values(?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, ?, 0, 0, 0, 0)"
                : "update tb_meter set meterno = ?, conid = ?, userid = ?, areaid = ?, metertype = ?, protocol = ?, channelid = ?, "
                    + "scdate = ?, azdate = ?, address = ?, etc = ?, brate = ? where companyid = ? and meterid = ?", "表具保存",
                new object[] { str_MeterNo, DBOperation.i_M_ConID[comboBox1.SelectedIndex],
                    comboBox2.SelectedIndex < 0 ? 0 : DBOperation.i_M_UserID[comboBox2.SelectedIndex], i_M_Area3[comboBox5.SelectedIndex],
                    comboBox6.SelectedIndex, comboBox7.SelectedIndex, comboBox8.SelectedIndex + 1, dateTimePicker1.Value.Date, dateTimePicker2.Value.Date,
                    textBox2.Text.Trim(), textBox3.Text.Trim(), comboBox9.SelectedIndex < 0 ? 0 : DBOperation.i_M_PriceID[comboBox9.SelectedIndex],
                    DBOperation.i_Con_CompanyID, i_ID }))
            {
                // Set only after a successful save; a failed save leaves the dialog open.
                DBOperation.b_M_IsSave = true;
                this.Close();
            }
        }

        private void button2_Click(object sender, EventArgs e) //取消
        {
            // Closes without setting b_M_IsSave.
            this.Close();
        }
    }
}
