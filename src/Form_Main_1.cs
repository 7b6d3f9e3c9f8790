using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Security;
using System.Data.OleDb;
using System.Management;
using DevComponents.DotNetBar;



namespace IMMIS
{
    public partial class Form_Main
    {
        /// <summary>
        /// Deletes the meter in the current row of dataGridView8 once it has a number, has no
        /// reading records, resolves to an ID and the user confirms.
        /// </summary>
        private void button29_Click(object sender, EventArgs e) // 删除
        {
            string str_MeterNumber = "";
            int i_M_MeterID = 0;//存储表具ID
            DBOperation DB_M_Ope = new DBOperation();
            

            if (dataGridView8.RowCount == 0) //对当前表具进行选择
                return;
            else
            {
                // Column 2 of the current row holds the meter number. An empty number ends the
                // handler without a message.
                str_MeterNumber = dataGridView8.Rows[dataGridView8.CurrentRow.Index].Cells[2].Value.ToString();
                if (str_MeterNumber == "")
                    return;
            }

            // A meter that already has reading records is refused before its ID is looked up or
            // the user is asked to confirm.
            if (DB_M_Ope.JudgeSale(str_MeterNumber)) //判断是否存在抄表记录
            {
                MessageBox.Show("此表具已有抄表信息,不能删除!"
                   , "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // GetMeterID fills i_M_MeterID through ref. A false result ends the handler silently,
            // before any confirmation.
            if (!DB_M_Ope.GetMeterID(str_MeterNumber, ref i_M_MeterID)) //得到表具ID
                return;

            //警告对话框提示
            if (MessageBox.Show("确定要将表具: " + str_MeterNumber + " 删除吗?", 
                "系统提示", MessageBoxButtons.OKCancel, 
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                return;

            //主体处理过程
            OleDbConnection testConnection = new OleDbConnection(DB_M_Ope.str_M_DBConnect);
            testConnection.Open();
            OleDbCommand oleComd = new OleDbCommand();
            oleComd.Connection = testConnection;
            try
            {
                // Switch to the wait cursor and pump messages so the cursor change shows before
                // the blocking query runs.
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                // The delete is limited to this company's rows. Zero affected rows means no meter
                // with this ID exists for the company.
                str_M_SQL = string.Format("delete tb_meter where meterid = {0} and companyid = {1}"
                        , i_M_MeterID, DBOperation.i_Con_CompanyID);
                oleComd.CommandText = str_M_SQL;

                if (oleComd.ExecuteNonQuery() == 0)
                {
                    MessageBox.Show("表具删除失败!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                MessageBox.Show("表具删除成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // sender as TextBox is null whenever the sender is not a TextBox, so this call
                // reloads the meter list without relying on its sender.
                this.button27_Click((object)sender as TextBox, e);
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path, including the zero-row return, so the connection is released
                // and the cursor restored.
                testConnection.Close();
                testConnection.Dispose();
                oleComd.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Queues an on-demand reading for every checked meter in dataGridView8, then reloads the
        /// list.
        /// </summary>
        private void button37_Click(object sender, EventArgs e) //点抄置任务
        {
            string str_MeterNumber = "";
            int i_M_MeterID = 0;//存储表具ID
            DBOperation DB_M_Ope = new DBOperation();
            int i_Temp = 0;//临时变量

            if (dataGridView8.RowCount == 0) //对当前表具进行选择
                return;

            // Count the checked rows first, so nothing is written and no confirmation is shown
            // when none are ticked. Convert.ToBoolean turns a null check cell into false.
            for (int i = 0; i < dataGridView8.RowCount; i++)
            {
                if (Convert.ToBoolean(dataGridView8.Rows[i].Cells[0].Value))
                    i_Temp += 1;
            }

            if (i_Temp == 0)
            {
                MessageBox.Show("请先选择要执行点抄任务的表!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //警告对话框提示
            if (MessageBox.Show("确定要将选中的表具进行点抄操作吗?",
                "系统提示", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                return;

            //主体处理过程
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            // Each checked meter is updated on its own connection with no shared transaction. An
            // early return on an empty number, an unknown meter, zero rows or an exception leaves
            // the meters before it already queued and the ones after it untouched.
            for (int i = 0; i < dataGridView8.RowCount; i++)
            {
                if (Convert.ToBoolean(dataGridView8.Rows[i].Cells[0].Value))
                {
                    str_MeterNumber = dataGridView8.Rows[i].Cells[2].Value.ToString();
                    if (str_MeterNumber == "")
                        return;

                    if (!DB_M_Ope.GetMeterID(str_MeterNumber, ref i_M_MeterID)) //得到表具ID
                        return;

                    OleDbConnection testConnection = new OleDbConnection(DB_M_Ope.str_M_DBConnect);
                    testConnection.Open();
                    OleDbCommand oleComd = new OleDbCommand();
                    oleComd.Connection = testConnection;
                    try
                    {
                        // Marks the meter with plan i_Con_MeterPlan1 and resets planstate to
                        // i_Con_MeterPlanState0, so any earlier state of the reading task is
                        // cleared.
                        str_M_SQL = string.Format("update tb_meter set isplan={0}, planstate = {1} where meterid = {2} and companyid = {3}",
                            DBOperation.i_Con_MeterPlan1, DBOperation.i_Con_MeterPlanState0, i_M_MeterID, DBOperation.i_Con_CompanyID);
                        oleComd.CommandText = str_M_SQL;

                        if (oleComd.ExecuteNonQuery() == 0)
                        {
                            MessageBox.Show("置点抄任务失败!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    finally
                    {
                        testConnection.Close();
                        testConnection.Dispose();
                        oleComd.Dispose();
                    }
                }
            }

            // Reached only after every checked meter was updated without an early return.
            MessageBox.Show("置点抄任务成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Cursor = Cursors.Default;
            this.button27_Click((object)sender as TextBox, e);
        }

        /// <summary>
        /// Queues the valve task chosen by the radio buttons for every checked meter, then reloads
        /// the list.
        /// </summary>
        private void button38_Click(object sender, EventArgs e)//阀门任务
        {
            string str_MeterNumber = "";
            string str_Oprate = "";
            int i_M_MeterID = 0;//存储表具ID
            int i_Plan = 0;
            DBOperation DB_M_Ope = new DBOperation();
            int i_Temp = 0;//临时变量

            if (dataGridView8.RowCount == 0) //对当前表具进行选择
                return;

            for (int i = 0; i < dataGridView8.RowCount; i++)
            {
                if (Convert.ToBoolean(dataGridView8.Rows[i].Cells[0].Value))
                    i_Temp += 1;
            }

            if (i_Temp == 0)
            {
                MessageBox.Show("请先选择要执行阀门任务的表!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // These labels only fill the confirmation text. If no radio button is checked, the
            // prompt names no operation and i_Plan below keeps its initial 0.
            if (radioButton3.Checked)
                str_Oprate = "开阀";
            if (radioButton4.Checked)
                str_Oprate = "关阀";
            if (radioButton5.Checked)
                str_Oprate = "重置";
            if (radioButton1.Checked)
                str_Oprate = "校时";

            //警告对话框提示
            if (MessageBox.Show("确定要将选中的表具进行" + str_Oprate + "操作吗?",
                "系统提示", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                return;

            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            for (int i = 0; i < dataGridView8.RowCount; i++)
            {
                if (Convert.ToBoolean(dataGridView8.Rows[i].Cells[0].Value))
                {
                    str_MeterNumber = dataGridView8.Rows[i].Cells[2].Value.ToString();
                    if (str_MeterNumber == "")
                        return;

                    if (!DB_M_Ope.GetMeterID(str_MeterNumber, ref i_M_MeterID)) //得到表具ID
                        return;

                    // Valve task codes written to tapplan are open 0, close 1, reset 2 and clock
                    // 4; 3 is not produced here. The checks run in sequence, so the last checked
                    // button wins.
                    if (radioButton3.Checked)
                        i_Plan = 0;
                    if (radioButton4.Checked)
                        i_Plan = 1;
                    if (radioButton5.Checked)
                        i_Plan = 2;
                    if (radioButton1.Checked)
                        i_Plan = 4;

                    OleDbConnection testConnection = new OleDbConnection(DB_M_Ope.str_M_DBConnect);
                    testConnection.Open();
                    OleDbCommand oleComd = new OleDbCommand();
                    oleComd.Connection = testConnection;
                    try
                    {
                        // tapplanstate goes back to 0 every time a valve task is queued, whatever
                        // state the previous task had reached.
                        str_M_SQL = string.Format("update tb_meter set tapplan={0}, tapplanstate = {1} where meterid = {2} and companyid = {3}",
                            i_Plan, 0, i_M_MeterID, DBOperation.i_Con_CompanyID);
                        oleComd.CommandText = str_M_SQL;

                        if (oleComd.ExecuteNonQuery() == 0)
                        {
                            MessageBox.Show("置阀门任务失败!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    finally
                    {
                        testConnection.Close();
                        testConnection.Dispose();
                        oleComd.Dispose();
                    }
                }
            }
            this.Cursor = Cursors.Default;
            MessageBox.Show("置阀门任务成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.button27_Click((object)sender as TextBox, e);
        }

        private void dataGridView4_DataBindingComplete_1(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            AF.ShowDefColorDataGridView((object)sender as DataGridView);
        }

        private void buttonItem17_Click(object sender, EventArgs e) //水价设置
        {
            this.ShowTitle(ribbonBar11, 10);
            this.ShowAllPrice();
        }

        private void dataGridView6_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.ModifyCon((object)sender as TextBox, e);
        }

        private void ModifyMeter(object sender, EventArgs e) //表具修改
        {
            string str_MeterNumber="";
            DBOperation DB_M_Ope = new DBOperation();


            if (dataGridView8.RowCount == 0) //对当前表具进行选择
            {
                MessageBox.Show("数据为空,不能修改", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            str_MeterNumber = dataGridView8.Rows[dataGridView8.CurrentRow.Index].Cells[2].Value.ToString();
            // The dialog takes no arguments, so GetMeterID writes the meter ID straight into the
            // static i_M_ModifyID. That static, together with b_M_IsSave and i_OpeType, must be
            // set before ShowDialog.
            if (!DB_M_Ope.GetMeterID(str_MeterNumber, ref DBOperation.i_M_ModifyID))
                return;

            // Clear the save flag before opening the dialog, so that a true left over from an
            // earlier dialog cannot trigger a refresh.
            DBOperation.b_M_IsSave = false;
            DBOperation.i_OpeType = DBOperation.i_Con_Modify;
            Form_Meter Frm_MeterOpe = new Form_Meter();
            Frm_MeterOpe.Owner = this;
            Frm_MeterOpe.ShowDialog();
            // The list is reloaded only when the dialog closes with Cancel and b_M_IsSave is true.
            // Any other combination leaves the grid as it was.
            if (Frm_MeterOpe.DialogResult == DialogResult.Cancel
                && DBOperation.b_M_IsSave)
                this.button27_Click((object)sender as TextBox, e);
        }

        private void button31_Click(object sender, EventArgs e) //表具修改
        {
            this.ModifyMeter((object)sender as TextBox, e);
        }


        private void dataGridView8_CellDoubleClick(object sender, DataGridViewCellEventArgs e) //行号双击弹出窗口
        {
            this.ModifyMeter((object)sender as TextBox, e);
        }

        private void ModifyUser(object sender, EventArgs e) //客户修改
        {
            int i_M_UserID;
            DBOperation DB_M_Ope = new DBOperation();


            if (dataGridView9.RowCount == 0) //对当前客户进行选择
            {
                MessageBox.Show("数据为空,不能修改", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Column 0 of dataGridView9 holds the customer ID itself, so no lookup is needed.
            // Convert.ToInt32 throws if the cell is not numeric.
            i_M_UserID = Convert.ToInt32(dataGridView9.Rows[dataGridView9.CurrentRow.Index].Cells[0].Value.ToString());
            DBOperation.i_M_ModifyID = i_M_UserID;

            DBOperation.b_M_IsSave = false;
            DBOperation.i_OpeType = DBOperation.i_Con_Modify;
            Form_User FrmUser = new Form_User();
            FrmUser.Owner = this;
            FrmUser.ShowDialog();
            if (FrmUser.DialogResult == DialogResult.Cancel
                && DBOperation.b_M_IsSave)
                this.button36_Click((object)sender as TextBox, e);
        }

        private void ModifyTiming(object sender, EventArgs e) //集中器修改
        {
            DBOperation DB_M_Ope = new DBOperation();

            if (dataGridView7.RowCount == 0) //对当前集中器进行选择
            {
                MessageBox.Show("数据为空,不能修改", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Concentrators are identified by column 0 directly, unlike meters, which are looked
            // up by the number in column 2.
            DBOperation.i_M_ModifyID = Convert.ToInt32(dataGridView7.Rows[dataGridView7.CurrentRow.Index].Cells[0].Value.ToString());
            DBOperation.b_M_IsSave = false;
            DBOperation.i_OpeType = DBOperation.i_Con_Modify;
            Form_Timing Frm_Timing = new Form_Timing();
            Frm_Timing.Owner = this;
            Frm_Timing.ShowDialog();
            if (Frm_Timing.DialogResult == DialogResult.Cancel
                && DBOperation.b_M_IsSave)
                this.button30_Click((object)sender as TextBox, e);
        }


        private void button34_Click(object sender, EventArgs e) //用户修改
        {
            this.ModifyUser((object)sender as TextBox, e);
        }

        private void dataGridView9_CellDoubleClick(object sender, DataGridViewCellEventArgs e) //用户修改
        {
            this.ModifyUser((object)sender as TextBox, e);
        }

        private void button25_Click(object sender, EventArgs e) //修改集中器
        {
            this.ModifyTiming((object)sender as TextBox, e);
        }

        private void dataGridView7_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.ModifyTiming((object)sender as TextBox, e);
        }

        private void button39_Click(object sender, EventArgs e) //查询
        {
            string str_ConNumber = "";
            DBOperation DB_M_Ope = new DBOperation();


            if (dataGridView6.RowCount == 0) //对当前集中器进行选择
            {
                MessageBox.Show("数据为空,不能查询", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            str_ConNumber = dataGridView6.Rows[dataGridView6.CurrentRow.Index].Cells[2].Value.ToString();
            // GetConID stores the concentrator ID in i_M_ModifyID. Form_Logs also receives the
            // number and the picked day as a yyyy-MM-dd string.
            if (!DB_M_Ope.GetConID(str_ConNumber, ref DBOperation.i_M_ModifyID))
                return;

            Form_Logs Frm_Logs = new Form_Logs();
            Frm_Logs.str_M_ConNumber = str_ConNumber;
            Frm_Logs.str_M_Date = dateTimePicker5.Value.ToString("yyyy-MM-dd");
            Frm_Logs.Owner = this;
            Frm_Logs.ShowDialog();
        }

        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            AF.FormatDataGridView((object)sender as DataGridView, e, AL_Data2);
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)//全选
        {
            AF.ShowDataGridViewCheck(dataGridView8, true);
        }

        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)//全不选
        {
            AF.ShowDataGridViewCheck(dataGridView8, false);
        }

        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AF.ShowDataGridViewCheck(dataGridView6, true);
        }

        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AF.ShowDataGridViewCheck(dataGridView6, false);
        }

        private void textBox5_KeyPress(object sender, KeyPressEventArgs e)
        {
            AF.InputNumberCharacter((object)sender as TextBox, e);
        }

        private void cb_COM_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Changing the COM port selection reloads the meter list, passing the combo box as
            // sender.
            button27_Click((object)cb_COM, e);
        }

        /// <summary>
        /// Sets the task selected in comboBox9 for every checked concentrator in dataGridView6,
        /// then reloads the concentrator list through button17_Click.
        /// </summary>
        private void linkLabel5_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DBOperation DB_M_Ope = new DBOperation();
            int i_M_i;
            int i_M_count = 0;//临时
            int i_Temp = 0;//临时变量
            string str_ConNumber = "";

            if (dataGridView6.RowCount == 0) //对当前集中器进行选择
                return;

            for (i_M_i = 0; i_M_i < dataGridView6.RowCount; i_M_i++)
            {
                if (Convert.ToBoolean(dataGridView6.Rows[i_M_i].Cells[0].Value))
                    i_M_count += 1;
            }

            if (i_M_count == 0)
            {
                MessageBox.Show("请先选择要执行任务的集中器!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //警告对话框提示
            if (MessageBox.Show("确定要将选中的集中器进行" + comboBox9.Text + "操作吗?",
                "系统提示", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                return;

            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            for (i_M_i = 0; i_M_i < dataGridView6.RowCount; i_M_i++)
            {
                if (Convert.ToBoolean(dataGridView6.Rows[i_M_i].Cells[0].Value))
                {
                    str_ConNumber = dataGridView6.Rows[i_M_i].Cells[2].Value.ToString();

                    if (str_ConNumber == "")
                        return;
                    // An exception for one concentrator is swallowed and the loop moves on to the
                    // next row, so the closing success message does not guarantee that every
                    // checked concentrator was set.
                    try
                    {
                        // comboBox9 index 0, 1 and 2 map to i_Con_ConPlan1, 2 and 3. For any other
                        // index i_Temp keeps its initial 0.
                        if (comboBox9.SelectedIndex == 0)
                            i_Temp = DBOperation.i_Con_ConPlan1;

                        if (comboBox9.SelectedIndex == 1)
                            i_Temp = DBOperation.i_Con_ConPlan2;

                        if (comboBox9.SelectedIndex == 2)
                            i_Temp = DBOperation.i_Con_ConPlan3;

                        if (!DB_M_Ope.ConJC(str_ConNumber, i_Temp))
                        {
                            MessageBox.Show("集中器" + comboBox9.Text + "任务设置失败!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    catch //异常容错
                    {
                    }
                }
            }

            MessageBox.Show("集中器" + comboBox9.Text + "任务设置成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Cursor = Cursors.Default;
            this.button17_Click((object)sender as TextBox, e);
        }

        /// <summary>
        /// Clears the task of every checked concentrator, then reloads the concentrator list.
        /// </summary>
        private void linkLabel6_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            DBOperation DB_M_Ope = new DBOperation();
            int i_M_i;
            int i_M_count = 0;//临时
            int i_Temp = 0;//临时
            string str_ConNumber = "";

            if (dataGridView6.RowCount == 0) //对当前集中器进行选择
                return;

            for (i_M_i = 0; i_M_i < dataGridView6.RowCount; i_M_i++)
            {
                if (Convert.ToBoolean(dataGridView6.Rows[i_M_i].Cells[0].Value))
                    i_M_count += 1;
            }

            if (i_M_count == 0)
            {
                MessageBox.Show("请先选择要取消任务的集中器!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;
            for (i_M_i = 0; i_M_i < dataGridView6.RowCount; i_M_i++)
            {
                if (Convert.ToBoolean(dataGridView6.Rows[i_M_i].Cells[0].Value))
                {
                    str_ConNumber = dataGridView6.Rows[i_M_i].Cells[2].Value.ToString();

                    if (str_ConNumber == "")
                        return;
                    try
                    {
                        // Cancelling writes i_Con_ConPlan0 through the same ConJC call as setting
                        // a task. Unlike setting, no confirmation is asked first.
                        i_Temp = DBOperation.i_Con_ConPlan0;
                        if (!DB_M_Ope.ConJC(str_ConNumber, i_Temp))
                        {
                            MessageBox.Show("集中器取消设置失败!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return;
                        }
                    }
                    catch //异常容错
                    {
                    }
                }
            }

            MessageBox.Show("集中器取消任务成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Cursor = Cursors.Default;
            this.button17_Click((object)sender as TextBox, e);
        }

        private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Combo index 0, 1 and 2 select the meter type constant passed to ShowAllMeter. Any
            // other index skips that call but still runs button2_Click.
            if (comboBox10.SelectedIndex == 0)
                this.ShowAllMeter(DBOperation.i_Con_WMeter);
            if (comboBox10.SelectedIndex == 1)
                this.ShowAllMeter(DBOperation.i_Con_HMeter);
            if (comboBox10.SelectedIndex == 2)
                this.ShowAllMeter(DBOperation.i_Con_LMeter);

            this.button2_Click((object)sender as RadioButton, e);
        }

        private void ribbonTabItem1_Click(object sender, EventArgs e)
        {
        }

        private void buttonItem19_Click(object sender, EventArgs e)//返回
        {
            this.ExitApplicaiton(); //退出应用程序
        }

        private void buttonItem18_Click(object sender, EventArgs e)
        {
        }

        private void ShowAllPrice()
        {
            // AL_Data9 holds a caption, then eight column headings, then eight field@code entries
            // in the same order as the headings. Both halves must change together.
            AL_Data9.Clear();
            AL_Data9.Add("价格信息");
            AL_Data9.Add("价格ID");
            AL_Data9.Add("价格名称");
            AL_Data9.Add("价格");
            AL_Data9.Add("单位");
            AL_Data9.Add("预置");
            AL_Data9.Add("报警");
            AL_Data9.Add("充值上限");
            AL_Data9.Add("计量小数位");

            AL_Data9.Add("pricetypeid@00000000");
            AL_Data9.Add("pricename@00000000");
            AL_Data9.Add("price@00000005");
            AL_Data9.Add("priceunit@00000022");
            AL_Data9.Add("prevalue@00000009");
            AL_Data9.Add("alarmvalue@00000009");
            AL_Data9.Add("inputvalue@00000009");
            AL_Data9.Add("pricerec@00000025");
            AF.TitleDataGridView(dataGridView4, tabItem5, toolStripStatusLabel5, toolStripProgressBar5, statusStrip5, AL_Data9, AppFun.i_Con_DWType1);

            // 生成operation语句           
            str_M_SQL = "select * from tb_pricetype where companyID=" + DBOperation.i_Con_CompanyID + " order by pricetypeid";
            // ShowDBData is given no query, so str_M_SQL is assigned immediately before it and
            // only this company's price types are listed.
            this.ShowDBData(this.dataGridView4, this.toolStripStatusLabel5, toolStripProgressBar5);
        }

        private void dataGridView4_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            AF.FormatDataGridViewN((object)sender as DataGridView, e, AL_Data9, 0);

        }

        private void button1_Click(object sender, EventArgs e)//删除价格
        {
            // Covers an empty grid or no selected row, both of which leave CurrentRow null.
            if (dataGridView4.CurrentRow == null)
                return;

            int i_RowIndex = dataGridView4.CurrentRow.Index;
            // Column 0 holds the price type ID used in the delete; column 1 holds the name shown
            // in the prompt.
            int i_M_PriceType = Convert.ToInt32(dataGridView4.Rows[i_RowIndex].Cells[0].Value);

            if (MessageBox.Show("确定要将 " + dataGridView4.Rows[i_RowIndex].Cells[1].Value.ToString() + " 删除吗?",
               "系统提示", MessageBoxButtons.OKCancel,
               MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                return;

            //主体处理过程
            DBOperation DB_M_Ope = new DBOperation();
            OleDbConnection testConnection = new OleDbConnection(DB_M_Ope.str_M_DBConnect);
            testConnection.Open();
            OleDbCommand oleComd = new OleDbCommand();
            oleComd.Connection = testConnection;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();

                str_M_SQL = string.Format("delete tb_pricetype where pricetypeid={0} and companyid = {1}"
                    , i_M_PriceType, DBOperation.i_Con_CompanyID);
                oleComd.CommandText = str_M_SQL;

                // Any affected row counts as success and reloads the price list. Zero rows reports
                // failure and leaves the grid unchanged.
                if (oleComd.ExecuteNonQuery() > 0)
                {
                    MessageBox.Show("水价删除成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    this.ShowAllPrice();
                }
                else
                {
                    MessageBox.Show("水价删除失败!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                testConnection.Close();
                testConnection.Dispose();
                oleComd.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        private void button18_Click(object sender, EventArgs e)//添加价格
        { 
            DBOperation.b_M_IsSave = false;
            // Add mode leaves i_M_ModifyID as it was; only b_M_IsSave and i_OpeType are reset.
            DBOperation.i_OpeType = DBOperation.i_Con_Add;
            Form_Price Frm_Price = new Form_Price();
            Frm_Price.Owner = this;
            Frm_Price.ShowDialog();
            if (Frm_Price.DialogResult == DialogResult.Cancel
                && DBOperation.b_M_IsSave)
                this.ShowAllPrice();
        }

        private void ModifyPrice()
        {
            // Same hand-off as adding a price, but in modify mode and with the current row's price
            // type ID in i_M_ModifyID.
            int i_M_PriceType = Convert.ToInt32(dataGridView4.Rows[dataGridView4.CurrentRow.Index].Cells[0].Value);
            DBOperation.i_M_ModifyID = i_M_PriceType;
            DBOperation.b_M_IsSave = false;
            DBOperation.i_OpeType = DBOperation.i_Con_Modify;
            Form_Price Frm_Price = new Form_Price();
            Frm_Price.Owner = this;
            Frm_Price.ShowDialog();
            if (Frm_Price.DialogResult == DialogResult.Cancel
                && DBOperation.b_M_IsSave)
                this.ShowAllPrice();
        }

        private void button3_Click(object sender, EventArgs e)//修改价格
        {
            this.ModifyPrice();
        }

        private void dataGridView4_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.ModifyPrice();
        }

        private void button4_Click_1(object sender, EventArgs e) //充值
        {
            string str_MeterNumber = "";
            DBOperation DB_M_Ope = new DBOperation();

            if (dataGridView8.RowCount == 0) //对当前表具进行选择
            {
                MessageBox.Show("数据为空,不能修改", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            str_MeterNumber = dataGridView8.Rows[dataGridView8.CurrentRow.Index].Cells[2].Value.ToString();
            // Form_Charge receives the meter only through the static i_M_ModifyID set here.
            if (!DB_M_Ope.GetMeterID(str_MeterNumber, ref DBOperation.i_M_ModifyID))
                return;

            Form_Charge Frm_Charge = new Form_Charge();
            Frm_Charge.Owner = this;
            Frm_Charge.ShowDialog();
        }

        private void button5_Click_1(object sender, EventArgs e) //欠费
        {
        }

        /// <summary>
        /// Disposes designer components only on an explicit dispose; components stays null when the
        /// form has none.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
