/*
 * Event handlers for the main window's pages: meters, concentrators, users, timing plans, prices,
 * reading and charge records, and an area tree. Each list page stores column captions and field
 * keys in an AL_Data list. It then writes query text to the shared str_M_SQL field and its
 * positional values to AL_M_Param, and calls ShowDBData. Add and modify dialogs share three static
 * DBOperation fields: the operation type, the ID being edited, and a save flag. The save flag is
 * cleared before the dialog and checked afterwards to decide whether to reload. Batch task
 * handlers count checked rows, confirm, then update each checked row in turn and stop at the first
 * failure.
 */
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
        /// Deletes the meter on the current row of dataGridView8, whose cell 2 holds the meter
        /// number. JudgeSale is checked before the confirmation prompt, so the user is never asked
        /// about a meter that will be refused. A failed GetMeterID ends the handler without any
        /// message of its own here. The DELETE also filters on i_Con_CompanyID, so it only matches
        /// a meter of the current company.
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
                // An empty meter number ends the handler with no message, the same as an empty
                // grid.
                str_MeterNumber = dataGridView8.Rows[dataGridView8.CurrentRow.Index].Cells[2].Value.ToString();
                if (str_MeterNumber == "")
                    return;
            }

            if (DB_M_Ope.JudgeSale(str_MeterNumber)) //判断是否存在抄表记录
            {
                MessageBox.Show("此表具已有抄表信息,不能删除!"
                   , "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // GetMeterID writes the meter's database ID into i_M_MeterID through the ref argument;
            // the DELETE below uses that ID, not the number shown in the grid.
            if (!DB_M_Ope.GetMeterID(str_MeterNumber, ref i_M_MeterID)) //得到表具ID
                return;

            //警告对话框提示
            if (MessageBox.Show("确定要将表具: " + str_MeterNumber + " 删除吗?", 
                "系统提示", MessageBoxButtons.OKCancel, 
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                return;

            //主体处理过程
            OleDbConnection testConnection = new OleDbConnection(DB_M_Ope.str_M_DBConnect);
            // The connection and command are created outside the try so that the finally block can
            // always close and dispose them.
            OleDbCommand oleComd = new OleDbCommand();
            oleComd.Connection = testConnection;
            try
            {
                // The wait cursor is set inside the try, so the finally block restores the default
                // cursor on every exit, including the early return after zero affected rows.
                this.Cursor = Cursors.WaitCursor;
                // DoEvents processes pending window messages, letting the new cursor appear before
                // the blocking Open call.
                Application.DoEvents();
                testConnection.Open();

                // Both values are ints formatted into the SQL text; the meter ID comes from
                // GetMeterID, never from the grid text directly.
                str_M_SQL = string.Format("delete tb_meter where meterid = {0} and companyid = {1}"
                        , i_M_MeterID, DBOperation.i_Con_CompanyID);
                oleComd.CommandText = str_M_SQL;

                // ExecuteNonQuery returns the number of affected rows, so 0 means no row matched
                // this meter ID and company, which is reported as a failure.
                if (oleComd.ExecuteNonQuery() == 0)
                {
                    MessageBox.Show("表具删除失败!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                MessageBox.Show("表具删除成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                // The meter list is reloaded inside the try, so an exception raised while
                // reloading also ends in the database-connection message.
                this.button27_Click(sender as TextBox, e);
            }
            catch
            {
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Close is permitted on a connection that never opened, so this cleanup runs the
                // same way after a failed Open.
                testConnection.Close();
                testConnection.Dispose();
                oleComd.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Marks every checked meter in dataGridView8 for an on-demand reading by setting isplan
        /// and planstate on its row. Each meter gets its own connection and UPDATE, in grid order.
        /// The first empty number, failed ID lookup, zero-row update or exception ends the loop,
        /// and meters handled before it stay marked. In the meter list query, isplan 1 is shown as
        /// 点抄, and the state reads 待执行 until planstate is 1.
        /// </summary>
        private void button37_Click(object sender, EventArgs e) //点抄置任务
        {
            string str_MeterNumber = "";
            int i_M_MeterID = 0;//存储表具ID
            DBOperation DB_M_Ope = new DBOperation();
            int i_Temp = 0;//临时变量

            if (dataGridView8.RowCount == 0) //对当前表具进行选择
                return;

            // Checked rows are counted first only to decide whether to show the prompt; nothing is
            // written during this pass.
            for (int i = 0; i < dataGridView8.RowCount; i++)
            {
                // Cell 0 is the check column; Convert.ToBoolean turns a null cell value into
                // false, so a box that was never touched counts as unchecked.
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
            // No finally surrounds the loop, so each early exit below restores the default cursor
            // itself before returning.
            this.Cursor = Cursors.WaitCursor;
            // The grid is scanned a second time because the first pass only produced a count, not
            // the list of rows to update.
            for (int i = 0; i < dataGridView8.RowCount; i++)
            {
                if (Convert.ToBoolean(dataGridView8.Rows[i].Cells[0].Value))
                {
                    str_MeterNumber = dataGridView8.Rows[i].Cells[2].Value.ToString();
                    if (str_MeterNumber == "")
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // The ID lookup runs per checked row; a meter number that cannot be resolved
                    // stops the batch at that row.
                    if (!DB_M_Ope.GetMeterID(str_MeterNumber, ref i_M_MeterID)) //得到表具ID
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // A fresh connection is opened and closed for every meter, so a failure on one
                    // row does not leave a connection open for the rest.
                    OleDbConnection testConnection = new OleDbConnection(DB_M_Ope.str_M_DBConnect);
                    OleDbCommand oleComd = new OleDbCommand();
                    oleComd.Connection = testConnection;
                    try
                    {
                        testConnection.Open();
                        // The constants i_Con_MeterPlan1 and i_Con_MeterPlanState0 decide what the
                        // list later shows in the reading-task and task-state columns.
                        str_M_SQL = string.Format("update tb_meter set isplan={0}, planstate = {1} where meterid = {2} and companyid = {3}",
                            DBOperation.i_Con_MeterPlan1, DBOperation.i_Con_MeterPlanState0, i_M_MeterID, DBOperation.i_Con_CompanyID);
                        oleComd.CommandText = str_M_SQL;

                        // A zero row count means the meter ID and company pair matched nothing,
                        // and the batch stops at this meter.
                        if (oleComd.ExecuteNonQuery() == 0)
                        {
                            MessageBox.Show("置点抄任务失败!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Cursor = Cursors.Default;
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

            // This success message appears only when every checked row was updated without an
            // early return; the reload then shows the new task columns.
            MessageBox.Show("置点抄任务成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Cursor = Cursors.Default;
            this.button27_Click(sender as TextBox, e);
        }

        /// <summary>
        /// Sets a valve task on every checked meter, using the same count, confirm and per-row
        /// update steps as the reading task. The radio buttons pick the code written to tapplan:
        /// radioButton3 gives 0, radioButton4 gives 1, radioButton5 gives 2 and radioButton1 gives
        /// 4. These codes are positions in the plan2 label array of the meter list query, where
        /// position 3 is an empty label. So a meter set with radioButton1 shows 校时.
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

            // The operation name is only used in the confirmation text; if no radio button is
            // checked it stays empty and the prompt names no operation.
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
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    if (!DB_M_Ope.GetMeterID(str_MeterNumber, ref i_M_MeterID)) //得到表具ID
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }

                    // The code is recomputed for each row from the same radio buttons; if several
                    // were checked the last test wins, and with none checked i_Plan keeps 0.
                    if (radioButton3.Checked)
                        i_Plan = 0;
                    if (radioButton4.Checked)
                        i_Plan = 1;
                    if (radioButton5.Checked)
                        i_Plan = 2;
                    if (radioButton1.Checked)
                        i_Plan = 4;

                    OleDbConnection testConnection = new OleDbConnection(DB_M_Ope.str_M_DBConnect);
                    OleDbCommand oleComd = new OleDbCommand();
                    oleComd.Connection = testConnection;
                    try
                    {
                        testConnection.Open();
                        // tapplanstate is written as 0 for every task, which the meter list shows
                        // as 待执行, clearing any earlier completed state for that meter.
                        str_M_SQL = string.Format("update tb_meter set tapplan={0}, tapplanstate = {1} where meterid = {2} and companyid = {3}",
                            i_Plan, 0, i_M_MeterID, DBOperation.i_Con_CompanyID);
                        oleComd.CommandText = str_M_SQL;

                        if (oleComd.ExecuteNonQuery() == 0)
                        {
                            MessageBox.Show("置阀门任务失败!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }
                    catch
                    {
                        MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Cursor = Cursors.Default;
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
            // The cursor is restored before the success message so the user does not see a wait
            // cursor while the box is open.
            this.Cursor = Cursors.Default;
            MessageBox.Show("置阀门任务成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.button27_Click(sender as TextBox, e);
        }

        /// <summary>
        /// After the price grid is bound, AF reapplies its default row colouring to it.
        /// </summary>
        private void dataGridView4_DataBindingComplete_1(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            AF.ShowDefColorDataGridView(sender as DataGridView);
        }

        /// <summary>
        /// Switches the ribbon to the price page and loads the full price list.
        /// </summary>
        private void buttonItem17_Click(object sender, EventArgs e) //水价设置
        {
            this.ShowTitle(ribbonBar11, 10);
            this.ShowAllPrice();
        }

        /// <summary>
        /// Double-clicking a concentrator row opens the same modify dialog as the modify button.
        /// </summary>
        private void dataGridView6_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.ModifyCon(sender as TextBox, e);
        }

        /// <summary>
        /// Opens Form_Meter in modify mode for the current meter row. GetMeterID writes the meter's
        /// ID straight into the static DBOperation.i_M_ModifyID. The ID, save flag and operation
        /// type are all set before ShowDialog, because the dialog runs in between. An empty grid is
        /// reported; a failed lookup returns silently.
        /// </summary>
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
            if (!DB_M_Ope.GetMeterID(str_MeterNumber, ref DBOperation.i_M_ModifyID))
                return;

            // Clearing the save flag first keeps a save left over from an earlier dialog from
            // triggering a reload here.
            DBOperation.b_M_IsSave = false;
            DBOperation.i_OpeType = DBOperation.i_Con_Modify;
            Form_Meter Frm_MeterOpe = new Form_Meter();
            Frm_MeterOpe.Owner = this;
            Frm_MeterOpe.ShowDialog();
            // The list is reloaded only when the dialog closed with Cancel and the save flag was
            // set to true while it was open; Cancel alone does not reload.
            if (Frm_MeterOpe.DialogResult == DialogResult.Cancel
                && DBOperation.b_M_IsSave)
                this.button27_Click(sender as TextBox, e);
        }

        /// <summary>
        /// The modify button and a row double-click share ModifyMeter, so both take the current
        /// row.
        /// </summary>
        private void button31_Click(object sender, EventArgs e) //表具修改
        {
            this.ModifyMeter(sender as TextBox, e);
        }


        /// <summary>
        /// A double-click on any cell of a meter row opens the modify dialog for the current row.
        /// </summary>
        private void dataGridView8_CellDoubleClick(object sender, DataGridViewCellEventArgs e) //行号双击弹出窗口
        {
            this.ModifyMeter(sender as TextBox, e);
        }

        /// <summary>
        /// Opens Form_User in modify mode for the current user row. Unlike meters, the user ID is
        /// read directly from cell 0 and converted from its text, with no database lookup. After a
        /// save, the user list is reloaded through button36_Click.
        /// </summary>
        private void ModifyUser(object sender, EventArgs e) //客户修改
        {
            int i_M_UserID;
            DBOperation DB_M_Ope = new DBOperation();


            if (dataGridView9.RowCount == 0) //对当前客户进行选择
            {
                MessageBox.Show("数据为空,不能修改", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The value in cell 0 must be numeric text for Convert.ToInt32 to produce the ID.
            i_M_UserID = Convert.ToInt32(dataGridView9.Rows[dataGridView9.CurrentRow.Index].Cells[0].Value.ToString());
            DBOperation.i_M_ModifyID = i_M_UserID;

            DBOperation.b_M_IsSave = false;
            DBOperation.i_OpeType = DBOperation.i_Con_Modify;
            Form_User FrmUser = new Form_User();
            FrmUser.Owner = this;
            FrmUser.ShowDialog();
            if (FrmUser.DialogResult == DialogResult.Cancel
                && DBOperation.b_M_IsSave)
                this.button36_Click(sender as TextBox, e);
        }

        /// <summary>
        /// Opens Form_Timing in modify mode for the current timing plan, using the same save-flag
        /// handshake as the other modify dialogs. After a save, the plan list is reloaded through
        /// button30_Click.
        /// </summary>
        private void ModifyTiming(object sender, EventArgs e) //定时方案修改
        {
            DBOperation DB_M_Ope = new DBOperation();

            if (dataGridView7.RowCount == 0) //对当前定时方案进行选择
            {
                MessageBox.Show("数据为空,不能修改", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Timing plans are identified by column 0 directly, unlike meters, which are looked
            // up by the number in column 2.
            DBOperation.i_M_ModifyID = Convert.ToInt32(dataGridView7.Rows[dataGridView7.CurrentRow.Index].Cells[0].Value.ToString());
            DBOperation.b_M_IsSave = false;
            DBOperation.i_OpeType = DBOperation.i_Con_Modify;
            Form_Timing Frm_Timing = new Form_Timing();
            Frm_Timing.Owner = this;
            Frm_Timing.ShowDialog();
            if (Frm_Timing.DialogResult == DialogResult.Cancel
                && DBOperation.b_M_IsSave)
                this.button30_Click(sender as TextBox, e);
        }


        /// <summary>
        /// Shares ModifyUser with the double-click handler.
        /// </summary>
        private void button34_Click(object sender, EventArgs e) //用户修改
        {
            this.ModifyUser(sender as TextBox, e);
        }

        /// <summary>
        /// A double-click on a user row edits the current user.
        /// </summary>
        private void dataGridView9_CellDoubleClick(object sender, DataGridViewCellEventArgs e) //用户修改
        {
            this.ModifyUser(sender as TextBox, e);
        }

        /// <summary>
        /// Shares ModifyTiming with the double-click handler.
        /// </summary>
        private void button25_Click(object sender, EventArgs e) //修改定时方案
        {
            this.ModifyTiming(sender as TextBox, e);
        }

        /// <summary>
        /// A double-click on a timing plan row edits the current plan.
        /// </summary>
        private void dataGridView7_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.ModifyTiming(sender as TextBox, e);
        }

        /// <summary>
        /// Opens Form_Logs for the current concentrator, passing its number and the date chosen in
        /// dateTimePicker5. GetConID must succeed first: the concentrator ID goes into
        /// DBOperation.i_M_ModifyID, and a failed lookup means the log window is never shown.
        /// </summary>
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
            if (!DB_M_Ope.GetConID(str_ConNumber, ref DBOperation.i_M_ModifyID))
                return;

            Form_Logs Frm_Logs = new Form_Logs();
            Frm_Logs.str_M_ConNumber = str_ConNumber;
            // The date is passed as text in yyyy-MM-dd form, with the time of day dropped.
            Frm_Logs.str_M_Date = dateTimePicker5.Value.ToString("yyyy-MM-dd");
            Frm_Logs.Owner = this;
            Frm_Logs.ShowDialog();
        }

        /// <summary>
        /// Hands the cell being formatted to AF together with AL_Data2.
        /// </summary>
        private void dataGridView2_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            AF.FormatDataGridView(sender as DataGridView, e, AL_Data2);
        }

        /// <summary>
        /// Ticks the check column of every meter row, ready for the batch task handlers.
        /// </summary>
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)//全选
        {
            AF.ShowDataGridViewCheck(dataGridView8, true);
        }

        /// <summary>
        /// Clears the check column of every meter row.
        /// </summary>
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)//全不选
        {
            AF.ShowDataGridViewCheck(dataGridView8, false);
        }

        /// <summary>
        /// Ticks every concentrator row, ready for the concentrator task links.
        /// </summary>
        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AF.ShowDataGridViewCheck(dataGridView6, true);
        }

        /// <summary>
        /// Clears every concentrator row's check.
        /// </summary>
        private void linkLabel4_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            AF.ShowDataGridViewCheck(dataGridView6, false);
        }

        /// <summary>
        /// Key filtering for the meter number box is handled by AF.InputNumberCharacter.
        /// </summary>
        private void textBox5_KeyPress(object sender, KeyPressEventArgs e)
        {
            AF.InputNumberCharacter(sender as TextBox, e);
        }

        /// <summary>
        /// Any change of channel reloads the meter list; buttonItem11_Click relies on this when it
        /// resets the channel to index 0.
        /// </summary>
        private void cb_COM_SelectedIndexChanged(object sender, EventArgs e)
        {
            button27_Click(cb_COM, e);
        }

        /// <summary>
        /// Sets the task chosen in comboBox9 on every checked concentrator through ConJC, one
        /// concentrator at a time in grid order. It asks for confirmation with the combo text in
        /// the prompt. On success it reloads the concentrator list.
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

            // Counts checked concentrators so an empty selection is reported before any prompt.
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
                    // The concentrator number is taken from cell 2, the same column used by the
                    // single-row concentrator handlers.
                    str_ConNumber = dataGridView6.Rows[i_M_i].Cells[2].Value.ToString();

                    if (str_ConNumber == "")
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    // An exception for one concentrator stops the loop with the connection message,
                    // as a failed ConJC does; the concentrators before it stay set.
                    try
                    {
                        // Combo index 0, 1 and 2 map to i_Con_ConPlan1, 2 and 3; any other index
                        // leaves i_Temp unchanged, which is 0 on the first row.
                        if (comboBox9.SelectedIndex == 0)
                            i_Temp = DBOperation.i_Con_ConPlan1;

                        if (comboBox9.SelectedIndex == 1)
                            i_Temp = DBOperation.i_Con_ConPlan2;

                        if (comboBox9.SelectedIndex == 2)
                            i_Temp = DBOperation.i_Con_ConPlan3;

                        // A false return from ConJC stops the batch with the combo text in the
                        // failure message.
                        if (!DB_M_Ope.ConJC(str_ConNumber, i_Temp))
                        {
                            MessageBox.Show("集中器" + comboBox9.Text + "任务设置失败!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }
                    catch //异常容错
                    {
                        MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
            }

            MessageBox.Show("集中器" + comboBox9.Text + "任务设置成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Cursor = Cursors.Default;
            // The concentrator list is reloaded so the task and task-state columns show the new
            // values.
            this.button17_Click(sender as TextBox, e);
        }

        /// <summary>
        /// Clears the task on every checked concentrator by passing i_Con_ConPlan0 to ConJC. Unlike
        /// setting a task, it asks for no confirmation. It otherwise stops at the first failure in
        /// the same way.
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
                    {
                        this.Cursor = Cursors.Default;
                        return;
                    }
                    try
                    {
                        // The same cancel code is used for every row, so it could sit outside the
                        // loop without changing the result.
                        i_Temp = DBOperation.i_Con_ConPlan0;
                        if (!DB_M_Ope.ConJC(str_ConNumber, i_Temp))
                        {
                            MessageBox.Show("集中器取消设置失败!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.Cursor = Cursors.Default;
                            return;
                        }
                    }
                    catch //异常容错
                    {
                        MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        this.Cursor = Cursors.Default;
                        return;
                    }
                }
            }

            MessageBox.Show("集中器取消任务成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            this.Cursor = Cursors.Default;
            this.button17_Click(sender as TextBox, e);
        }

        /// <summary>
        /// Picks the meter type from comboBox10: index 0 is i_Con_WMeter, 1 is i_Con_HMeter, 2 is
        /// i_Con_LMeter. ShowAllMeter is called with that type, then button2_Click runs the reading
        /// query for the same type.
        /// </summary>
        private void comboBox10_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBox10.SelectedIndex == 0)
                this.ShowAllMeter(DBOperation.i_Con_WMeter);
            if (comboBox10.SelectedIndex == 1)
                this.ShowAllMeter(DBOperation.i_Con_HMeter);
            if (comboBox10.SelectedIndex == 2)
                this.ShowAllMeter(DBOperation.i_Con_LMeter);

            // button2_Click reads comboBox10 again on its own, so it maps the index to the same
            // type as above.
            this.button2_Click(sender as RadioButton, e);
        }

        private void ribbonTabItem1_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The return item closes the application through ExitApplicaiton.
        /// </summary>
        private void buttonItem19_Click(object sender, EventArgs e)//返回
        {
            this.ExitApplicaiton(); //退出应用程序
        }

        private void buttonItem18_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Loads the price list into dataGridView4. AL_Data9 holds a title, then eight captions,
        /// then eight field keys, each caption in the same position as its key. Unlike the other
        /// list builders here, the query concatenates the company ID into the SQL text and adds
        /// nothing to AL_M_Param.
        /// </summary>
        private void ShowAllPrice()
        {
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
            // Column captions and keys are installed before the query runs, so they match the rows
            // ShowDBData loads.
            AF.TitleDataGridView(dataGridView4, tabItem5, toolStripStatusLabel5, toolStripProgressBar5, statusStrip5, AL_Data9, AppFun.i_Con_DWType1);

            // 生成operation语句           
            str_M_SQL = "select * from tb_pricetype where companyID=" + DBOperation.i_Con_CompanyID + " order by pricetypeid";
            // ShowDBData runs the query just written to str_M_SQL.
            this.ShowDBData(this.dataGridView4, this.toolStripStatusLabel5, toolStripProgressBar5);
        }

        /// <summary>
        /// Price cells are formatted with FormatDataGridViewN and an extra argument of 0, unlike
        /// the other grids, which use FormatDataGridView.
        /// </summary>
        private void dataGridView4_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            AF.FormatDataGridViewN(sender as DataGridView, e, AL_Data9, 0);

        }

        /// <summary>
        /// Deletes the current price type. Its ID is read from cell 0, and its name from cell 1 for
        /// the prompt. The DELETE also filters on the company, and a successful delete reloads the
        /// price list through ShowAllPrice.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)//删除价格
        {
            // A null CurrentRow covers both an empty grid and no selection.
            if (dataGridView4.CurrentRow == null)
                return;

            int i_RowIndex = dataGridView4.CurrentRow.Index;
            int i_M_PriceType = Convert.ToInt32(dataGridView4.Rows[i_RowIndex].Cells[0].Value);

            if (MessageBox.Show("确定要将 " + dataGridView4.Rows[i_RowIndex].Cells[1].Value.ToString() + " 删除吗?",
               "系统提示", MessageBoxButtons.OKCancel,
               MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                return;

            //主体处理过程
            DBOperation DB_M_Ope = new DBOperation();
            OleDbConnection testConnection = new OleDbConnection(DB_M_Ope.str_M_DBConnect);
            OleDbCommand oleComd = new OleDbCommand();
            oleComd.Connection = testConnection;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                Application.DoEvents();
                testConnection.Open();

                str_M_SQL = string.Format("delete tb_pricetype where pricetypeid={0} and companyid = {1}"
                    , i_M_PriceType, DBOperation.i_Con_CompanyID);
                oleComd.CommandText = str_M_SQL;

                // The price list is reloaded only when at least one row was deleted; otherwise the
                // list stays as it was.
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

        /// <summary>
        /// Opens Form_Price in add mode. No ID is set, only the operation type and a cleared save
        /// flag, and the list reloads after a save.
        /// </summary>
        private void button18_Click(object sender, EventArgs e)//添加价格
        { 
            DBOperation.b_M_IsSave = false;
            DBOperation.i_OpeType = DBOperation.i_Con_Add;
            Form_Price Frm_Price = new Form_Price();
            Frm_Price.Owner = this;
            Frm_Price.ShowDialog();
            if (Frm_Price.DialogResult == DialogResult.Cancel
                && DBOperation.b_M_IsSave)
                this.ShowAllPrice();
        }

        /// <summary>
        /// Opens Form_Price in modify mode for the current price type, whose ID in cell 0 is copied
        /// into DBOperation.i_M_ModifyID.
        /// </summary>
        private void ModifyPrice()
        {
            // Covers an empty grid or no selected row, as the delete handler does.
            if (dataGridView4.CurrentRow == null)
                return;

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

        /// <summary>
        /// The modify button and a row double-click share ModifyPrice.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)//修改价格
        {
            this.ModifyPrice();
        }

        /// <summary>
        /// A double-click on a price row edits the current price type.
        /// </summary>
        private void dataGridView4_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            this.ModifyPrice();
        }

        /// <summary>
        /// Opens Form_Charge for the current meter, after GetMeterID has written the meter's ID
        /// into DBOperation.i_M_ModifyID. No list is reloaded when the charge window closes.
        /// </summary>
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
        /// Shows the concentrator page and loads its list.
        /// </summary>
        private void buttonItem10_Click(object sender, EventArgs e) //集中器管理
        {
            ShowTitle(ribbonBar6, 5);
            // Gives the task combo a selection on first entry, so linkLabel5_LinkClicked always
            // maps to one of the three task codes.
            if (comboBox9.SelectedIndex < 0)
                comboBox9.SelectedIndex = 0;
            this.button17_Click(sender as TextBox, e);
        }

        /// <summary>
        /// Shows the timing plan page and loads the plan list.
        /// </summary>
        private void buttonItem14_Click(object sender, EventArgs e) //定时方案
        {
            ShowTitle(ribbonBar9, 8);
            this.button30_Click(sender as TextBox, e);
        }

        /// <summary>
        /// Loads the concentrator list into dataGridView6. AL_Data5 holds a title, eleven captions
        /// and eleven field keys. Each key before the @ is a column or alias of the SELECT below,
        /// so the two must change together.
        /// </summary>
        private void button17_Click(object sender, EventArgs e) //集中器查询
        {
            AL_Data5.Clear();
            AL_Data5.AddRange(new string[] { "集中器信息", "集中器号", "类型", "SIM卡号", "区域", "地址", "任务", "任务状态", "定时方案", "生产日期", "安装日期", "备注",
                "connumber@00000000", "contypename@00000000", "sim@00000000", "areaname@00000000", "address@00000000", "isplanname@00000000",
                "planstatename@00000000", "planname@00000000", "scdate@00000004", "azdate@00000004", "etc@00000000" });
            // DWType2 is used for the concentrator and meter grids, the two grids whose cell 0 the
            // batch handlers read as a check box; the other lists use DWType1.
            AF.TitleDataGridView(dataGridView6, tabItem6, toolStripStatusLabel7, toolStripProgressBar7, statusStrip7, AL_Data5, AppFun.i_Con_DWType2);

            // contype 0, 2 and 3 become MBUS, DTU and GPRSM, and any other value is empty. isplan
            // 1, 2 and 3 become 校时, 抄表 and 下载档案, and anything else becomes 无. The state is empty
            // when isplan is 0, 待执行 when planstate is 0, and 已完成 otherwise. Left joins keep
            // concentrators that have no area or timing plan.
            str_M_SQL = "select t1.connumber, case t1.contype when 0 then 'MBUS' when 2 then 'DTU' when 3 then 'GPRSM' else '' end as contypename, t1.sim, t2.name as areaname, t1.address, "
                + "case t1.isplan when 1 then '校时' when 2 then '抄表' when 3 then '下载档案' else '无' end as isplanname, "
                + "case when t1.isplan = 0 then '' when t1.planstate = 0 then '待执行' else '已完成' end as planstatename, t4.planname, t1.scdate, t1.azdate, t1.etc "
                + "from tb_concentrator t1 left join tb_areas t2 on t1.areaid = t2.id left join tb_GivingPlan t3 on t1.conid = t3.ConcentratorID "
                + "left join tb_timingplan t4 on t3.planid = t4.id where t1.companyid = ?";
            // OleDb placeholders are positional, so values must be added to AL_M_Param in the
            // order the ? marks appear; the company comes first.
            AL_M_Param.Add(DBOperation.i_Con_CompanyID);
            // A concentrator number typed in textBox3 adds an exact-match filter; an empty box
            // lists every concentrator of the company.
            if (textBox3.Text.Trim() != "")
            {
                str_M_SQL += " and t1.connumber = ?";
                AL_M_Param.Add(textBox3.Text.Trim());
            }
            str_M_SQL += " order by t1.conid";
            ShowDBData(dataGridView6, toolStripStatusLabel7, toolStripProgressBar7);
        }

        /// <summary>
        /// Concentrator cells are formatted by AF using AL_Data5.
        /// </summary>
        private void dataGridView6_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            AF.FormatDataGridView(sender as DataGridView, e, AL_Data5);
        }

        /// <summary>
        /// Adds a concentrator through Form_Con and reloads the list if the dialog saved.
        /// </summary>
        private void button16_Click(object sender, EventArgs e) //添加集中器
        {
            if (ShowDialogForm(new Form_Con(), DBOperation.i_Con_Add))
                this.button17_Click(sender as TextBox, e);
        }

        /// <summary>
        /// Runs a modal add or modify dialog. It clears DBOperation.b_M_IsSave, sets the operation
        /// type, shows the form, then returns true only if the form closed with Cancel and the flag
        /// became true while it was open. Callers set DBOperation.i_M_ModifyID themselves before
        /// calling it for a modify.
        /// </summary>
        private bool ShowDialogForm(Form Frm_Ope, int i_OpeType)
        {
            DBOperation.b_M_IsSave = false;
            DBOperation.i_OpeType = i_OpeType;
            Frm_Ope.Owner = this;
            Frm_Ope.ShowDialog();
            return Frm_Ope.DialogResult == DialogResult.Cancel && DBOperation.b_M_IsSave;
        }

        /// <summary>
        /// Opens Form_Con in modify mode for the current concentrator. GetConID stores the
        /// concentrator ID in DBOperation.i_M_ModifyID before ShowDialogForm runs.
        /// </summary>
        private void ModifyCon(object sender, EventArgs e) //集中器修改
        {
            DBOperation DB_M_Ope = new DBOperation();

            if (dataGridView6.RowCount == 0) //对当前集中器进行选择
            {
                MessageBox.Show("数据为空,不能修改", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!DB_M_Ope.GetConID(dataGridView6.Rows[dataGridView6.CurrentRow.Index].Cells[2].Value.ToString(), ref DBOperation.i_M_ModifyID))
                return;

            if (ShowDialogForm(new Form_Con(), DBOperation.i_Con_Modify))
                this.button17_Click(sender as TextBox, e);
        }

        /// <summary>
        /// Shares ModifyCon with the grid double-click handler.
        /// </summary>
        private void button15_Click(object sender, EventArgs e) //修改集中器
        {
            this.ModifyCon(sender as TextBox, e);
        }

        /// <summary>
        /// Deletes the current concentrator. JudgeConmber reports whether meters are assigned to
        /// it, and if so the delete is refused before the ID lookup and prompt.
        /// </summary>
        private void button20_Click(object sender, EventArgs e) //删除集中器
        {
            string str_ConNumber = "";
            int i_ConID = 0;
            DBOperation DB_M_Ope = new DBOperation();

            if (dataGridView6.RowCount == 0)
                return;

            str_ConNumber = dataGridView6.Rows[dataGridView6.CurrentRow.Index].Cells[2].Value.ToString();
            if (DB_M_Ope.JudgeConmber(str_ConNumber))
            {
                MessageBox.Show("此集中器已配置表具,不能删除!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (!DB_M_Ope.GetConID(str_ConNumber, ref i_ConID))
                return;

            if (MessageBox.Show("确定要将集中器: " + str_ConNumber + " 删除吗?",
                "系统提示", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                return;

            // && short-circuits, so ModifyTimingID(i_ConID, 0) only runs after the delete
            // succeeds, and the list is reloaded only when both succeed.
            if (DB_M_Ope.DBOperations("delete tb_concentrator where conid = ? and companyid = ?", "集中器删除",
                new object[] { i_ConID, DBOperation.i_Con_CompanyID })
                && DB_M_Ope.ModifyTimingID(i_ConID, 0))
                this.button17_Click(sender as TextBox, e);
        }

        /// <summary>
        /// Loads timing plans whose name contains the text in textBox4. AL_Data6 holds a title,
        /// five captions and five keys.
        /// </summary>
        private void button30_Click(object sender, EventArgs e) //定时方案查询
        {
            AL_Data6.Clear();
            AL_Data6.AddRange(new string[] { "定时方案信息", "方案ID", "方案名称", "星期", "时间", "备注",
                "id@00000000", "planname@00000000", "week@00000000", "time@00000000", "etc@00000000" });
            AF.TitleDataGridView(dataGridView7, tabItem8, toolStripStatusLabel8, toolStripProgressBar8, statusStrip8, AL_Data6, AppFun.i_Con_DWType1);

            str_M_SQL = "select * from tb_timingplan where companyid = ? and planname like ? order by id";
            AL_M_Param.Add(DBOperation.i_Con_CompanyID);
            // Wrapping the text in % makes LIKE a contains match; an empty box gives %%, which
            // matches every non-null plan name.
            AL_M_Param.Add("%" + textBox4.Text.Trim() + "%");
            ShowDBData(dataGridView7, toolStripStatusLabel8, toolStripProgressBar8);
        }

        /// <summary>
        /// Timing plan cells are formatted by AF using AL_Data6.
        /// </summary>
        private void dataGridView7_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            AF.FormatDataGridView(sender as DataGridView, e, AL_Data6);
        }

        /// <summary>
        /// Adds a timing plan through Form_Timing and reloads the plan list after a save.
        /// </summary>
        private void button24_Click(object sender, EventArgs e) //添加定时方案
        {
            if (ShowDialogForm(new Form_Timing(), DBOperation.i_Con_Add))
                this.button30_Click(sender as TextBox, e);
        }

        /// <summary>
        /// Deletes the current timing plan. The plan ID is read from cell 0 and the name from cell
        /// 1 for the prompt.
        /// </summary>
        private void button26_Click(object sender, EventArgs e) //删除定时方案
        {
            int i_TimeID = 0;
            DBOperation DB_M_Ope = new DBOperation();

            if (dataGridView7.RowCount == 0)
                return;

            i_TimeID = Convert.ToInt32(dataGridView7.Rows[dataGridView7.CurrentRow.Index].Cells[0].Value);
            // JudgeTimeID reports whether a concentrator uses the plan; if so the delete is
            // refused before the prompt.
            if (DB_M_Ope.JudgeTimeID(i_TimeID))
            {
                MessageBox.Show("此定时方案已被集中器使用,不能删除!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("确定要将定时方案: " + dataGridView7.Rows[dataGridView7.CurrentRow.Index].Cells[1].Value.ToString() + " 删除吗?",
                "系统提示", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                return;

            // The plan list is reloaded only if DBOperations reports success.
            if (DB_M_Ope.DBOperations("delete tb_timingplan where id = ? and companyid = ?", "定时方案删除",
                new object[] { i_TimeID, DBOperation.i_Con_CompanyID }))
                this.button30_Click(sender as TextBox, e);
        }

        /// <summary>
        /// Shows the meter page. It fills the three cascading area combos, the concentrator filter
        /// combo and the channel combo, then loads the meter list. In the concentrator combo, index
        /// 0 is 全部集中器 and index i is the i-th code in DBOperation.str_M_ConCode, which
        /// button27_Click relies on.
        /// </summary>
        private void buttonItem11_Click(object sender, EventArgs e) //表具管理
        {
            DBOperation DBO = new DBOperation();
            ShowTitle(ribbonBar8, 6);

            // GetTreeList runs before GetTreeComboBoxN, which fills comboBox5 to comboBox7 for the
            // area filter.
            DBO.GetTreeList();
            DBO.GetTreeComboBoxN(comboBox5, comboBox6, comboBox7);
            DBO.GetConList();
            comboBox8.Items.Clear();
            comboBox8.Items.Add("全部集中器");
            comboBox8.Items.AddRange(DBOperation.str_M_ConCode.ToArray());
            comboBox8.SelectedIndex = 0;

            // cb_COM reloads the list on every index change, so its items are set before one selection.
            if (cb_COM.Items.Count == 0)
            {
                cb_COM.Items.Add("全部");
                cb_COM.Items.AddRange(Form_Meter.str_M_Channel);
            }
            // If the channel is already at index 0, setting it again raises no
            // SelectedIndexChanged, so the list is loaded directly; otherwise the change event
            // loads it.
            if (cb_COM.SelectedIndex == 0)
                this.button27_Click(sender as TextBox, e);
            else
                cb_COM.SelectedIndex = 0;
        }

        /// <summary>
        /// Shows the user page and loads the user list.
        /// </summary>
        private void buttonItem13_Click(object sender, EventArgs e) //用户管理
        {
            ShowTitle(ribbonBar9, 7);
            this.button36_Click(sender as TextBox, e);
        }

        /// <summary>
        /// Builds an SQL CASE that maps a column's 0-based value to a label. For example,
        /// t1.tapplan with labels 开阀, 关阀, 重置, an empty label and 校时 gives: case t1.tapplan when 0
        /// then '开阀' … when 4 then '校时' else '' end. Values outside the array become an empty
        /// string. The labels go inside single quotes as written, so they must not contain a quote.
        /// </summary>
        private string CaseText(string str_Col, string[] str_Text)
        {
            string str_Case = "case " + str_Col;
            for (int i = 0; i < str_Text.Length; i++)
                str_Case += " when " + i + " then '" + str_Text[i] + "'";
            return str_Case + " else '' end";
        }

        /// <summary>
        /// Loads meters matching the filters into dataGridView8. AL_Data7 holds a title, sixteen
        /// captions and sixteen keys, each key an alias of the SELECT. The type, protocol and
        /// channel labels come from the static arrays on Form_Meter through CaseText, so the
        /// database codes must be the array positions.
        /// </summary>
        private void button27_Click(object sender, EventArgs e) //表具查询
        {
            DBOperation DBO = new DBOperation();

            AL_Data7.Clear();
            AL_Data7.AddRange(new string[] { "表具信息", "表号", "集中器号", "用户名", "区域", "地址", "类型", "协议", "通道", "水价",
                "抄表任务", "任务状态", "阀门任务", "阀门状态", "生产日期", "安装日期", "备注",
                "meterno@00000000", "connumber@00000000", "username@00000000", "areaid@00000020", "address@00000000",
                "mtype@00000000", "ptype@00000000", "channel@00000000", "pricename@00000000", "plan1@00000000",
                "state1@00000000", "plan2@00000000", "state2@00000000", "scdate@00000004", "azdate@00000004", "etc@00000000" });
            AF.TitleDataGridView(dataGridView8, tabItem9, toolStripStatusLabel9, toolStripProgressBar9, statusStrip9, AL_Data7, AppFun.i_Con_DWType2);

            // GetAreaCode's fragment is appended as text after the meter number filter, followed
            // by any concentrator and channel filters.
            str_M_SQL = "select t1.meterno, t2.connumber, t3.username, t1.areaid, t1.address, "
                + CaseText("t1.metertype", Form_Meter.str_M_Type) + " as mtype, "
                + CaseText("t1.protocol", Form_Meter.str_M_Protocol) + " as ptype, "
                + CaseText("t1.channelid - 1", Form_Meter.str_M_Channel) + " as channel, t4.pricename, "
                + "case t1.isplan when 1 then '点抄' else '' end as plan1, "
                + "case when t1.isplan = 0 then '' when t1.planstate = 1 then '已完成' else '待执行' end as state1, "
                + CaseText("t1.tapplan", new string[] { "开阀", "关阀", "重置", "", "校时" }) + " as plan2, "
                + "case t1.tapplanstate when 1 then '已完成' else '待执行' end as state2, t1.scdate, t1.azdate, t1.etc "
                + "from tb_meter t1 left join tb_concentrator t2 on t2.conid = t1.conid "
                + "left join tb_user t3 on t3.userid = t1.userid left join tb_pricetype t4 on t4.pricetypeid = t1.brate "
                + "where t1.companyid = ? and t1.meterno like ?" + DBO.GetAreaCode(comboBox5, comboBox6, comboBox7);
            // The values follow the ? order: company, then the meter number pattern, then the
            // optional concentrator and channel values below.
            AL_M_Param.Add(DBOperation.i_Con_CompanyID);
            AL_M_Param.Add("%" + textBox5.Text.Trim() + "%");
            // Index 0 is 全部集中器; any other index filters on the exact concentrator number shown in
            // the combo.
            if (comboBox8.SelectedIndex > 0)
            {
                str_M_SQL += " and t2.connumber = ?";
                AL_M_Param.Add(comboBox8.Text);
            }
            if (cb_COM.SelectedIndex > 0)
            {
                str_M_SQL += " and t1.channelid = ?";
                // cb_COM item 0 is 全部 and item i is str_M_Channel[i-1], so the selected index
                // equals channelid. For example, index 2 filters channelid 2, whose label is
                // str_M_Channel[1], the same text as the combo item.
                AL_M_Param.Add(cb_COM.SelectedIndex);
            }
            str_M_SQL += " order by t1.meterno";
            this.ShowDBData(dataGridView8, toolStripStatusLabel9, toolStripProgressBar9);
        }

        /// <summary>
        /// Adds a meter through Form_Meter and reloads the meter list after a save.
        /// </summary>
        private void button28_Click(object sender, EventArgs e) //添加表具
        {
            if (ShowDialogForm(new Form_Meter(), DBOperation.i_Con_Add))
                this.button27_Click(sender as TextBox, e);
        }

        /// <summary>
        /// Loads users whose number contains textBox6 and whose name contains textBox7. AL_Data8
        /// holds a title, eight captions and eight keys. The house type label comes from
        /// Form_User.str_M_HouseType through CaseText.
        /// </summary>
        private void button36_Click(object sender, EventArgs e) //用户查询
        {
            AL_Data8.Clear();
            AL_Data8.AddRange(new string[] { "用户信息", "用户ID", "用户号", "用户名", "电话", "手机", "地址", "房屋类型", "备注",
                "userid@00000000", "userno@00000000", "username@00000000", "phone@00000000", "mobile@00000000",
                "address@00000000", "htype@00000000", "etc@00000000" });
            AF.TitleDataGridView(dataGridView9, tabItem10, toolStripStatusLabel10, toolStripProgressBar10, statusStrip10, AL_Data8, AppFun.i_Con_DWType1);

            str_M_SQL = "select userid, userno, username, phone, mobile, address, " + CaseText("housetype", Form_User.str_M_HouseType)
                + " as htype, etc from tb_user where companyid = ? and userno like ? and username like ? order by userid";
            // The three values match the three ? marks in order: company, number pattern, name
            // pattern.
            AL_M_Param.Add(DBOperation.i_Con_CompanyID);
            AL_M_Param.Add("%" + textBox6.Text.Trim() + "%");
            AL_M_Param.Add("%" + textBox7.Text.Trim() + "%");
            this.ShowDBData(dataGridView9, toolStripStatusLabel10, toolStripProgressBar10);
        }

        /// <summary>
        /// Adds a user through Form_User and reloads the user list after a save.
        /// </summary>
        private void button32_Click(object sender, EventArgs e) //添加用户
        {
            if (ShowDialogForm(new Form_User(), DBOperation.i_Con_Add))
                this.button36_Click(sender as TextBox, e);
        }

        /// <summary>
        /// Deletes the current user. The ID is read from cell 0 and the user name from cell 2 for
        /// the prompt.
        /// </summary>
        private void button35_Click(object sender, EventArgs e) //删除用户
        {
            DBOperation DB_M_Ope = new DBOperation();

            if (dataGridView9.CurrentRow == null)
                return;

            int i_M_UserID = Convert.ToInt32(dataGridView9.CurrentRow.Cells[0].Value);
            // JudgeUserID reports whether any meter belongs to the user; if so the delete is
            // refused before the prompt.
            if (DB_M_Ope.JudgeUserID(i_M_UserID))
            {
                MessageBox.Show("此用户已有表具,不能删除!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("确定要将用户: " + dataGridView9.CurrentRow.Cells[2].Value.ToString() + " 删除吗?",
                "系统提示", MessageBoxButtons.OKCancel,
                MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                return;

            // The user list is reloaded only if DBOperations reports success.
            if (DB_M_Ope.DBOperations("delete tb_user where userid = ? and companyid = ?", "用户删除",
                new object[] { i_M_UserID, DBOperation.i_Con_CompanyID }))
                this.button36_Click(sender as TextBox, e);
        }

        /// <summary>
        /// Changing the first area level on the meter page refills the lower levels through
        /// GetAreas2.
        /// </summary>
        private void comboBox5_SelectedIndexChanged(object sender, EventArgs e)
        {
            new DBOperation().GetAreas2(comboBox5, comboBox6, comboBox7);
        }

        /// <summary>
        /// Changing the second area level refills the third through GetAreas3.
        /// </summary>
        private void comboBox6_SelectedIndexChanged(object sender, EventArgs e)
        {
            new DBOperation().GetAreas3(comboBox5, comboBox6, comboBox7);
        }

        /// <summary>
        /// Meter cells are formatted by AF using AL_Data7.
        /// </summary>
        private void dataGridView8_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            AF.FormatDataGridView(sender as DataGridView, e, AL_Data7);
        }

        /// <summary>
        /// User cells are formatted by AF using AL_Data8.
        /// </summary>
        private void dataGridView9_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            AF.FormatDataGridView(sender as DataGridView, e, AL_Data8);
        }

        #region *** 抄表数据
        /// <summary>
        /// Shows the reading data page and fills its own three area combos.
        /// </summary>
        private void buttonItem7_Click(object sender, EventArgs e)
        {
            ShowTitle(ribbonBar4, 3);

            DBOperation DBO = new DBOperation();
            DBO.GetTreeList();
            DBO.GetTreeComboBoxN(comboBox2, comboBox3, comboBox4);
            // Setting the type index raises comboBox10_SelectedIndexChanged, which loads the data,
            // but only when the index actually changes; if it is already 0 nothing is reloaded
            // here.
            comboBox10.SelectedIndex = 0;
        }

        /// <summary>
        /// Changing the first area level on the reading page refills the lower levels.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            new DBOperation().GetAreas2(comboBox2, comboBox3, comboBox4);
        }

        /// <summary>
        /// Changing the second area level on the reading page refills the third.
        /// </summary>
        private void comboBox3_SelectedIndexChanged(object sender, EventArgs e)
        {
            new DBOperation().GetAreas3(comboBox2, comboBox3, comboBox4);
        }

        /// <summary>
        /// Queries reading records for one meter type and a date range, newest first. The inner
        /// join drops readings whose meter row no longer exists. Nothing runs until both the type
        /// combo and the first area combo have a selection.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)//查询抄表数据
        {
            int i_Type = DBOperation.i_Con_WMeter;
            if (comboBox10.SelectedIndex < 0 || comboBox2.SelectedIndex < 0)
                return;
            if (comboBox10.SelectedIndex == 1)
                i_Type = DBOperation.i_Con_HMeter;
            if (comboBox10.SelectedIndex == 2)
                i_Type = DBOperation.i_Con_LMeter;

            DBOperation DBO = new DBOperation();
            // t0.* brings every reading column, plus meter, concentrator and user details, from
            // the joined tables.
            str_M_SQL = @"select t0.*, t1.meterno, t1.areaid, t1.address, t1.etc, t2.connumber, t3.username
                from tb_sale t0 inner join tb_meter t1 on t0.meterid = t1.meterid
                left join tb_concentrator t2 on t1.conid = t2.conid
                left join tb_user t3 on t1.userid = t3.userid
                where t0.companyid = ? and t1.metertype = ? and t0.writedate >= ? and t0.writedate < ?"
                + DBO.GetAreaCode(comboBox2, comboBox3, comboBox4) + " order by t0.writedate desc";
            // The values follow the ? order: company, meter type, start, end.
            AL_M_Param.Add(DBOperation.i_Con_CompanyID);
            AL_M_Param.Add(i_Type);
            // The start is the chosen day at midnight, and the test is >=, so the whole first day
            // is included.
            AL_M_Param.Add(dateTimePicker1.Value.Date);
            // The end is midnight after the chosen day with a < test, so every time on the last
            // day is included but nothing from the next day.
            AL_M_Param.Add(dateTimePicker2.Value.Date.AddDays(1));
            ShowDBData(dataGridView3, toolStripStatusLabel4, toolStripProgressBar4);
        }

        /// <summary>
        /// Reading cells are formatted by AF using AL_Data3.
        /// </summary>
        private void dataGridView3_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            AF.FormatDataGridView(sender as DataGridView, e, AL_Data3);
        }
        #endregion

        #region *** 充值记录
        /// <summary>
        /// Shows the charge record page and loads the records at once.
        /// </summary>
        private void buttonItem9_Click(object sender, EventArgs e)
        {
            ShowTitle(ribbonBar5, 4);
            button12_Click(sender, e);
        }

        /// <summary>
        /// Loads charge records in a date range, optionally narrowed by meter number and user name,
        /// newest first. AL_Data4 holds a title, nine captions and nine keys. chargetype 0 shows
        /// 待执行 and 1 shows 已完成; other values give a null state because the CASE has no else.
        /// </summary>
        private void button12_Click(object sender, EventArgs e)//查询充值记录
        {
            AL_Data4.Clear();
            AL_Data4.AddRange(new string[] { "充值记录", "表号", "用户名", "价格名称", "充值次数", "充值量", "价格", "金额", "充值时间", "状态",
                "meterno@00000000", "username@00000000", "pricename@00000000", "chargetimes@00000000", "salevalue@00000009",
                "price@00000005", "salemoney@00000005", "chargedatetime@00000004", "chargestate@00000000" });
            AF.TitleDataGridView(dataGridView5, tabItem1, toolStripStatusLabel6, toolStripProgressBar6, statusStrip6, AL_Data4, AppFun.i_Con_DWType1);

            str_M_SQL = @"select t1.meterno, t3.username, t4.pricename, t0.chargetimes, t0.salevalue, t0.price, t0.salemoney, t0.chargedatetime,
                case t0.chargetype when 0 then '待执行' when 1 then '已完成' end as chargestate
                from tb_charge t0 left join tb_meter t1 on t0.meterid = t1.meterid
                left join tb_user t3 on t0.userid = t3.userid
                left join tb_pricetype t4 on t0.pricetypeid = t4.pricetypeid
                where t0.companyid = ? and t0.chargedatetime >= ? and t0.chargedatetime < ?";
            AL_M_Param.Add(DBOperation.i_Con_CompanyID);
            // dateTimePicker4 gives the inclusive start day, and dateTimePicker3 plus one day
            // gives the exclusive end, so both chosen days are covered in full.
            AL_M_Param.Add(dateTimePicker4.Value.Date);
            AL_M_Param.Add(dateTimePicker3.Value.Date.AddDays(1));
            // Each optional filter appends its clause and its value together, keeping the ? marks
            // and AL_M_Param in the same order.
            if (textBox1.Text.Trim() != "")
            {
                str_M_SQL += " and t1.meterno like ?";
                AL_M_Param.Add("%" + textBox1.Text.Trim() + "%");
            }
            if (textBox2.Text.Trim() != "")
            {
                str_M_SQL += " and t3.username like ?";
                AL_M_Param.Add("%" + textBox2.Text.Trim() + "%");
            }
            str_M_SQL += " order by t0.chargedatetime desc";
            ShowDBData(dataGridView5, toolStripStatusLabel6, toolStripProgressBar6);
        }

        /// <summary>
        /// Charge cells are formatted by AF using AL_Data4.
        /// </summary>
        private void dataGridView5_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            AF.FormatDataGridView(sender as DataGridView, e, AL_Data4);
        }
        #endregion

        #region *** 区域
        /// <summary>
        /// Expands every node of the area tree.
        /// </summary>
        private void 展开ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeView1.ExpandAll();
        }

        /// <summary>
        /// Collapses every node of the area tree.
        /// </summary>
        private void 收起ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            treeView1.CollapseAll();
        }

        /// <summary>
        /// Adds a first-level area; it needs no selected parent.
        /// </summary>
        private void button7_Click(object sender, EventArgs e)//添加小区
        {
            AddTree(DBOperation.i_Con_Tree1, "小区");
        }

        /// <summary>
        /// Adds a second-level area under the selected first-level node or its ancestor.
        /// </summary>
        private void button8_Click(object sender, EventArgs e)//添加楼栋
        {
            AddTree(DBOperation.i_Con_Tree2, "楼栋");
        }

        /// <summary>
        /// Adds a third-level area under the selected second-level node or its ancestor.
        /// </summary>
        private void button9_Click(object sender, EventArgs e)//添加单元
        {
            AddTree(DBOperation.i_Con_Tree3, "单元");
        }

        /// <summary>
        /// The parent is the selected node, or its ancestor, at the level above i_Type.
        /// </summary>
        private void AddTree(int i_Type, string str_Title)
        {
            DBOperation DB_M_Ope = new DBOperation();
            int i_ID = 0;
            int i_Value = 0;
            int i_PID = 0;
            TreeNode tn = treeView1.SelectedNode;

            // The loop climbs until the node is at level i_Type - 2. For an i_Type of 3, a
            // selected level-2 node climbs to its level-1 parent, while a level-0 node stays where
            // it is.
            while (tn != null && tn.Level > i_Type - 2)
                tn = tn.Parent;
            // First-level areas skip the parent check and keep i_PID at 0.
            if (i_Type > DBOperation.i_Con_Tree1)
            {
                // The climb can stop at a node above the needed level or at null; either way the
                // parent is missing and the user is asked to select one.
                if (tn == null || tn.Level != i_Type - 2)
                {
                    MessageBox.Show("请先选择" + (i_Type == DBOperation.i_Con_Tree2 ? "小区" : "楼栋") + "!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
                i_PID = GetNodeValue(tn);
            }

            // The VB InputBox returns an empty string on Cancel, so cancelling gives the same
            // empty-name message as entering nothing.
            string str_Name = Microsoft.VisualBasic.Interaction.InputBox("请输入" + str_Title + "名称:", "添加" + str_Title, "", -1, -1).Trim();
            if (str_Name == "")
            {
                MessageBox.Show(str_Title + "名称不能为空!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // GetOleMaxID fills i_ID and i_Value for the new row from tb_areacode's id and value
            // columns; if either lookup fails the handler stops with no message and no tree
            // reload.
            if (!DB_M_Ope.GetOleMaxID("tb_areacode", "id", ref i_ID) || !DB_M_Ope.GetOleMaxID("tb_areacode", "value", ref i_Value))
                return;
            // The new row stores the parent's value as p_id and i_Type as its level.
            bool b_OK = DB_M_Ope.DBOperationN("insert into tb_areacode(id, companyid, p_id, text, value, type) values(?, ?, ?, ?, ?, ?)",
                i_ID, DBOperation.i_Con_CompanyID, i_PID, str_Name, i_Value, i_Type);
            // A first-level area also gets a tb_areas row with the same name and an ID from
            // tb_areas. The two inserts are separate, so a failure here leaves the tb_areacode row
            // in place and reports failure.
            if (b_OK && i_Type == DBOperation.i_Con_Tree1)
            {
                b_OK = DB_M_Ope.GetOleMaxID("tb_areas", "id", ref i_ID)
                    && DB_M_Ope.DBOperationN("insert into tb_areas(id, companyid, name) values(?, ?, ?)", i_ID, DBOperation.i_Con_CompanyID, str_Name);
            }
            // The outcome is reported and the tree is reloaded, whether or not the insert
            // succeeded.
            ShowTreeResult(b_OK, "添加" + str_Title);
        }

        /// <summary>
        /// Renames the selected area node. The tb_areacode row is found by the node's value from
        /// GetNodeValue, and a top-level node's tb_areas row is renamed too.
        /// </summary>
        private void 修改ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DBOperation DB_M_Ope = new DBOperation();
            int i_ID = 0;
            TreeNode tn = treeView1.SelectedNode;
            if (tn == null)
            {
                MessageBox.Show("请先选择要修改的节点!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The current name is offered as the default, and Cancel returns an empty string,
            // which is refused.
            string str_Name = Microsoft.VisualBasic.Interaction.InputBox("请输入新名称:", "修改", tn.Text, -1, -1).Trim();
            if (str_Name == "")
            {
                MessageBox.Show("名称不能为空!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            bool b_OK = DB_M_Ope.DBOperationN("update tb_areacode set text = ? where companyid = ? and value = ?", str_Name, DBOperation.i_Con_CompanyID, GetNodeValue(tn));
            if (b_OK && tn.Level == 0)
            {
                // The tb_areas row is found by tn.Text, which still holds the old name because the
                // tree is not reloaded until ShowTreeResult; this lookup must stay before that
                // call.
                b_OK = DB_M_Ope.GetAreasID(tn.Text, ref i_ID) && DB_M_Ope.ModifyAreas(i_ID, str_Name);
            }
            ShowTreeResult(b_OK, "修改");
        }

        /// <summary>
        /// Deletes the selected area node by passing DeleteTree its level and the names on its path
        /// from the root.
        /// </summary>
        private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Three slots hold the names for levels 0 to 2; a node deeper than level 2 would not
            // fit.
            string[] str_Tree = { "", "", "" };
            TreeNode tn = treeView1.SelectedNode;
            if (tn == null)
            {
                MessageBox.Show("请先选择要删除的节点!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            if (MessageBox.Show("确定要将 " + tn.Text + " 删除吗?",
               "系统提示", MessageBoxButtons.OKCancel,
               MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
                return;

            // Walking up from the node fills each slot at its own level. A level-2 node gives
            // grandparent, parent, node; a level-0 node leaves slots 1 and 2 empty.
            for (TreeNode t = tn; t != null; t = t.Parent)
                str_Tree[t.Level] = t.Text;
            ShowTreeResult(new DBOperation().DeleteTree(tn.Level, str_Tree[0], str_Tree[1], str_Tree[2]), "删除");
        }

        /// <summary>
        /// Shows a success or failure message titled with str_Title. It always reloads the tree
        /// through ShowAllTree, so the tree reflects whatever the database holds after a partial
        /// change.
        /// </summary>
        private void ShowTreeResult(bool b_OK, string str_Title)
        {
            if (b_OK)
                MessageBox.Show(str_Title + "成功!", "信息提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
            else
                MessageBox.Show(str_Title + "失败!", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
            ShowAllTree();
        }

        /// <summary>
        /// Finds an area node's stored value by name, level by level. Level 0 is looked up by its
        /// text alone. Level 1 uses the parent's value and its own text, and level 2 does the same,
        /// so a call recurses once per level up to the root.
        /// </summary>
        private int GetNodeValue(TreeNode tn)
        {
            DBOperation DBO = new DBOperation();
            int i_Value = 0;
            if (tn.Level == 0)
                DBO.GerTreeValue1(tn.Text, ref i_Value);
            if (tn.Level == 1)
                DBO.GerTreeValue2(GetNodeValue(tn.Parent), tn.Text, ref i_Value);
            if (tn.Level == 2)
                DBO.GerTreeValue3(GetNodeValue(tn.Parent), tn.Text, ref i_Value);
            // If the lookup does not write i_Value, or the node is deeper than level 2, 0 is
            // returned.
            return i_Value;
        }
        #endregion

        /// <summary>
        /// Disposes designer components only when called from Dispose, not from a finalizer, and
        /// always passes the call on to the base form.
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
