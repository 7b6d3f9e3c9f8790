/*
 * Adds or edits one row of tb_user. Mode and row come from the shared DBOperation fields i_OpeType
 * and i_M_ModifyID. In modify mode, Load fills the fields from GetUserInfoN. Save validates the
 * input, checks that the user number is unique, inserts with a new id or updates the row, and sets
 * b_M_IsSave on success. The house type is stored as the combo's index into str_M_HouseType.
 */
using System;
using System.Windows.Forms;

namespace IMMIS
{
    public partial class Form_User : Form
    {
        /// <summary>
        /// Saved housetype values are indexes into this array, so reordering or inserting entries
        /// changes the meaning of rows already stored.
        /// </summary>
        public static string[] str_M_HouseType = { "住宅", "商铺", "办公" };

        DBOperation DBO = new DBOperation();
        /// <summary>
        /// Holds the user number loaded in modify mode. Save skips the uniqueness check when the
        /// number is left unchanged.
        /// </summary>
        string str_M_UserNo = "";

        public Form_User()
        {
            InitializeComponent();
        }

        private void Form_User_Load(object sender, EventArgs e)
        {
            string str_Name = "", str_Phone = "", str_Mobile = "", str_Address = "", str_Etc = "";
            int i_Type = 0;

            // The combo is a DropDownList, so its selection is always one of these entries. Index
            // 0 is the default for a new user.
            comboBox1.Items.AddRange(str_M_HouseType);
            comboBox1.SelectedIndex = 0;
            if (DBOperation.i_OpeType != DBOperation.i_Con_Modify)
                return;

            this.Text = "修改用户";
            // GetUserInfoN returns the number, contact fields, note and house-type index by ref.
            DBO.GetUserInfoN(DBOperation.i_M_ModifyID, ref str_M_UserNo, ref str_Name, ref str_Phone, ref str_Mobile, ref str_Address, ref str_Etc, ref i_Type);
            textBox1.Text = str_M_UserNo;
            textBox2.Text = str_Name;
            textBox3.Text = str_Phone;
            textBox4.Text = str_Mobile;
            textBox5.Text = str_Address;
            textBox6.Text = str_Etc;
            // A stored index outside the list leaves the selection at 0, and saving would then
            // overwrite the stored value with 0.
            if (i_Type >= 0 && i_Type < comboBox1.Items.Count)
                comboBox1.SelectedIndex = i_Type;
        }

        private void button1_Click(object sender, EventArgs e) //保存
        {
            int i_ID = DBOperation.i_M_ModifyID;
            string str_UserNo = textBox1.Text.Trim();
            string str_Error = "";

            // The first failing check wins. Only the number and the name are required.
            if (str_UserNo == "")
                str_Error = "用户号不能为空!";
            else if (textBox2.Text.Trim() == "")
                str_Error = "用户名不能为空!";
            else if (str_UserNo != str_M_UserNo && !DBO.JudgeDBKey("tb_user", "userno", str_UserNo))
                str_Error = "用户号已存在!";
            if (str_Error != "")
            {
                MessageBox.Show(str_Error, "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // In modify mode i_ID keeps the edited row's id.
            if (DBOperation.i_OpeType == DBOperation.i_Con_Add && !DBO.GetOleMaxID("tb_user", "userid", ref i_ID))
                return;

            // Both statements end with companyid and userid. The housetype written is the combo's
            // SelectedIndex.
            if (DBO.DBOperations(DBOperation.i_OpeType == DBOperation.i_Con_Add
                ? "insert into tb_user(userno, username, phone, mobile, address, etc, housetype, companyid, userid) values(?, ?, ?, ?, ?, ?, ?, ?, ?)"
                : "update tb_user set userno = ?, username = ?, phone = ?, mobile = ?, address = ?, etc = ?, housetype = ? where companyid = ? and userid = ?", "用户保存",
                new object[] { str_UserNo, textBox2.Text.Trim(), textBox3.Text.Trim(), textBox4.Text.Trim(), textBox5.Text.Trim(),
                    textBox6.Text.Trim(), comboBox1.SelectedIndex, DBOperation.i_Con_CompanyID, i_ID }))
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
