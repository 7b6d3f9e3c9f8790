/*
 * Checks the concentrator and timing-plan pages of Form_Main by seeding tables, calling the form's
 * handlers by name and reading back grid columns, message texts and table rows. Each test opens
 * the main form, switches page with a buttonItem handler, then sets controls through Field and
 * clicks through Call. A dialog handler is registered with OnDialog before the click that opens
 * the dialog, and answers are queued with Answers before a click that asks. Messages keeps the
 * message texts in order, so assertions on it follow the order of the clicks.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IMMIS.Tests
{
    public class ConTests : TestBase
    {
        /// <summary>
        /// Fills the concentrator dialog and saves it; the type pick at index 1 shows as DTU in the
        /// grid, and i_Plan picks the timing plan, where index 0 leaves the plan column empty.
        /// </summary>
        static void FillCon(Form d, string str_No, int i_Plan)
        {
            Field<TextBox>(d, "textBox1").Text = str_No;
            Field<ComboBox>(d, "comboBox1").SelectedIndex = 1;
            Field<TextBox>(d, "textBox2").Text = "13800000000";
            Field<ComboBox>(d, "comboBox2").SelectedIndex = 0;
            Field<ComboBox>(d, "comboBox3").SelectedIndex = i_Plan;
            Call(d, "button1_Click");
        }

        [Fact]
        public void AddConcentratorsRefusesEmptyAndDuplicateNumbers()
        {
            Areas();
            // Plan 7 is the only plan, so plan index 1 in the dialog is 每日.
            Sql("insert into tb_timingplan(id, companyid, planname, week, time) values(7, 1, '每日', '1,2,3,4,5,6,7', '08:00')");
            Form_Main f = OpenMain();
            Call(f, "buttonItem10_Click");
            // Four saves in order: an empty number, 1001 with plan 每日, 1001 again, and 1002
            // without a plan.
            foreach (object[] con in new[] { new object[] { "", 0 }, new object[] { "1001", 1 }, new object[] { "1001", 0 }, new object[] { "1002", 0 } })
            {
                // A refused save leaves the dialog open, so it is closed here before the next
                // round.
                OnDialog(d => { FillCon(d, (string)con[0], (int)con[1]); if (d.Visible) d.Close(); });
                Call(f, "button16_Click");
            }
            Assert.Equal(new[] { "集中器号不能为空!", "集中器保存成功!", "集中器号已存在!", "集中器保存成功!" }, Messages);
            Assert.Equal(new[] { "1001", "1002" }, Column(Grid(f, "dataGridView6"), "集中器号"));
            Assert.Equal(new[] { "每日", "" }, Column(Grid(f, "dataGridView6"), "定时方案"));
            Assert.Equal(new[] { "DTU", "DTU" }, Column(Grid(f, "dataGridView6"), "类型"));
            Assert.Equal("小区A", Column(Grid(f, "dataGridView6"), "区域")[0]);
            // Only the first 1001 save chose plan 7, so the refused duplicate and the plan-less
            // 1002 add no row for it.
            Assert.Equal(1L, Sql("select count(*) from tb_givingplan where planid = 7"));
        }

        [Fact]
        public void ListNarrowsByNumberAndModifyKeepsPlan()
        {
            Areas();
            Sql("insert into tb_timingplan(id, companyid, planname, week, time) values(7, 1, '每日', '1', '08:00'), (8, 1, '周末', '6,7', '09:30')");
            // The Meter seed brings concentrator C1, which is why the list holds C1 before the
            // inserted C2.
            Meter(1, "2001", 1, 1, 3, 1, 0, 0);
            Sql("insert into tb_concentrator(conid, companyid, connumber, contype, areaid) values(2, 1, 'C2', 3, 2)");
            Form_Main f = OpenMain();
            Call(f, "buttonItem10_Click");
            DataGridView g = Grid(f, "dataGridView6");
            Assert.Equal(new[] { "C1", "C2" }, Column(g, "集中器号"));
            // Filtering on C2 leaves one row, whose contype 3 shows as GPRSM.
            Field<TextBox>(f, "textBox3").Text = "C2";
            Call(f, "button17_Click");
            Assert.Equal(new[] { "GPRSM" }, Column(g, "类型"));

            // Runs for the modify dialog that button15_Click opens below; it starts from C2 in
            // area 2 (小区B) and is saved as C3 with plan index 2, which is 周末.
            OnDialog(d =>
            {
                Assert.Equal("C2", Field<TextBox>(d, "textBox1").Text);
                Assert.Equal("小区B", Field<ComboBox>(d, "comboBox2").Text);
                Field<TextBox>(d, "textBox1").Text = "C3";
                Field<ComboBox>(d, "comboBox3").SelectedIndex = 2;
                Call(d, "button1_Click");
            });
            // The filter is cleared and the list reloaded so that row 1 is C2 when it is selected
            // for modify.
            Field<TextBox>(f, "textBox3").Text = "";
            Call(f, "button17_Click");
            g.CurrentCell = g.Rows[1].Cells[2];
            Call(f, "button15_Click");
            Assert.Equal(new[] { "C1", "C3" }, Column(g, "集中器号"));
            Assert.Equal("周末", Column(g, "定时方案")[1]);
            // Concentrator 2's tb_givingplan row now names plan 8, so the renamed concentrator
            // keeps conid 2.
            Assert.Equal(8, Sql("select planid from tb_givingplan where concentratorid = 2"));
        }

        [Fact]
        public void TasksFollowTicksAndNeedOne()
        {
            Sql("insert into tb_concentrator(conid, companyid, connumber) values(1, 1, 'C1'), (2, 1, 'C2'), (3, 1, 'C3')");
            Form_Main f = OpenMain();
            Call(f, "buttonItem10_Click");
            DataGridView g = Grid(f, "dataGridView6");
            // With no row ticked the task link refuses with a message.
            Call(f, "linkLabel5_LinkClicked", null, null);
            Assert.Equal("请先选择要执行任务的集中器!", Messages.Last());

            // Column 0 holds the tick boxes; C1 and C3 are ticked and comboBox9 index 1 picks the
            // 抄表 task, stored as isplan 2 with planstate 0.
            g.Rows[0].Cells[0].Value = true;
            g.Rows[2].Cells[0].Value = true;
            Field<ComboBox>(f, "comboBox9").SelectedIndex = 1;
            Answers(DialogResult.OK);
            Call(f, "linkLabel5_LinkClicked", null, null);
            Assert.Equal(2L, Sql("select count(*) from tb_concentrator where isplan = 2 and planstate = 0"));
            Assert.Equal(new[] { "抄表", "无", "抄表" }, Column(g, "任务"));
            Assert.Equal("待执行", Column(g, "任务状态")[0]);

            // planstate 1 shows as 已完成 once the list reloads.
            Sql("update tb_concentrator set planstate = 1 where conid = 1");
            Call(f, "button17_Click");
            Assert.Equal("已完成", Column(g, "任务状态")[0]);
            // The rows are ticked again after the reload; after linkLabel6_LinkClicked no
            // concentrator keeps a non-zero isplan.
            g.Rows[0].Cells[0].Value = true;
            g.Rows[2].Cells[0].Value = true;
            Call(f, "linkLabel6_LinkClicked", null, null);
            Assert.Equal(0L, Sql("select count(*) from tb_concentrator where isplan <> 0"));
        }

        [Fact]
        public void LogsShowOnlyThatDay()
        {
            Sql("insert into tb_concentrator(conid, companyid, connumber) values(1, 1, 'C1'), (2, 1, 'C2')");
            // Logs 1 and 2 fall on 1 December for C1 at its first and last minute, log 3 on the
            // next midnight and log 4 belongs to C2, so the 1 December view of C1 must hold
            // exactly two rows.
            Sql("insert into tb_conlog(id, companyid, conid, logtime, logtext) values(1, 1, 1, '2026-12-01 00:00:00', '上线'), (2, 1, 1, '2026-12-01 23:59:00', '抄表完成'), (3, 1, 1, '2026-12-02 00:00:00', '次日'), (4, 1, 2, '2026-12-01 10:00:00', '别的集中器')");
            Form_Main f = OpenMain();
            Call(f, "buttonItem10_Click");
            int i_Rows = -1;
            // The same handler serves both button39_Click dialogs; it records the log grid's row
            // count and closes the dialog, so the second run overwrites i_Rows.
            OnDialog(d => { i_Rows = d.Controls.OfType<DataGridView>().Single().RowCount; d.Close(); });
            Field<DateTimePicker>(f, "dateTimePicker5").Value = new DateTime(2026, 12, 1);
            Call(f, "button39_Click");
            Assert.Equal(2, i_Rows);
            Field<DateTimePicker>(f, "dateTimePicker5").Value = new DateTime(2026, 11, 30);
            Call(f, "button39_Click");
            Assert.Equal(0, i_Rows);
        }

        [Fact]
        public void TimingPlansAddModifyDeleteAndInUseRefused()
        {
            Form_Main f = OpenMain();
            Call(f, "buttonItem14_Click");
            DataGridView g = Grid(f, "dataGridView7");
            // Runs for the add dialog of button24_Click: checkBox1 and checkBox5 give week "1,5",
            // and only the time of day of the picker, 07:30, is kept.
            OnDialog(d =>
            {
                Field<TextBox>(d, "textBox1").Text = "工作日";
                Field<CheckBox>(d, "checkBox1").Checked = true;
                Field<CheckBox>(d, "checkBox5").Checked = true;
                Field<DateTimePicker>(d, "dateTimePicker1").Value = new DateTime(2026, 1, 1, 7, 30, 0);
                Call(d, "button1_Click");
            });
            Call(f, "button24_Click");
            Assert.Equal(new[] { "1,5" }, Column(g, "星期"));
            Assert.Equal(new[] { "07:30" }, Column(g, "时间"));

            // The modify dialog starts from the saved plan, so checkBox5 is already ticked; adding
            // checkBox7 gives "1,5,7" while the time stays 07:30.
            OnDialog(d =>
            {
                Assert.True(Field<CheckBox>(d, "checkBox5").Checked);
                Field<CheckBox>(d, "checkBox7").Checked = true;
                Call(d, "button1_Click");
            });
            Call(f, "button25_Click");
            Assert.Equal(new[] { "1,5,7" }, Column(g, "星期"));
            Assert.Equal(new[] { "07:30" }, Column(g, "时间"));

            // A tb_givingplan row naming plan 1, the plan just added, makes button26_Click refuse.
            Sql("insert into tb_givingplan(concentratorid, planid, companyid) values(1, 1, 0)");
            Call(f, "button26_Click");
            Assert.Equal("此定时方案已被集中器使用,不能删除!", Messages.Last());
            // Once no concentrator uses the plan, the confirmed delete removes it from grid and
            // table.
            Sql("delete from tb_givingplan");
            Answers(DialogResult.OK);
            Call(f, "button26_Click");
            Assert.Equal(0, g.RowCount);
            Assert.Equal(0L, Sql("select count(*) from tb_timingplan"));
        }

        [Fact]
        public void DeleteConcentratorRefusedWithMetersElseRemovesPlanRow()
        {
            // C1 gets a meter through the Meter seed; C2 has none but has a tb_givingplan row.
            Meter(1, "3001", 1, 1, 0, 1, 0, 0);
            Sql("insert into tb_concentrator(conid, companyid, connumber) values(2, 1, 'C2')");
            Sql("insert into tb_givingplan(concentratorid, planid, companyid) values(2, 5, 0)");
            Form_Main f = OpenMain();
            Call(f, "buttonItem10_Click");
            DataGridView g = Grid(f, "dataGridView6");
            // The first row, C1, is selected when button20_Click runs, and its meter blocks the
            // delete.
            Call(f, "button20_Click");
            Assert.Equal("此集中器已配置表具,不能删除!", Messages.Last());
            // Selecting C2 and confirming deletes it together with its tb_givingplan row, even
            // though plan 5 has no tb_timingplan row.
            g.CurrentCell = g.Rows[1].Cells[2];
            Answers(DialogResult.OK);
            Call(f, "button20_Click");
            Assert.Equal(new[] { "C1" }, Column(g, "集中器号"));
            Assert.Equal(0L, Sql("select count(*) from tb_givingplan"));
        }
    }
}
