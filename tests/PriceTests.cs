/*
 * Drives the main window's price, meter reading and recharge views in-process. Each test seeds
 * rows with the TestBase helpers Sql, Areas and Meter, then opens the main window. It invokes
 * private event handlers by name and fills modal dialogs from OnDialog actions. It then reads the
 * resulting grids by column header. MessageBox texts are collected in order and compared as a
 * whole list, so a missing or extra message fails the test.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IMMIS.Tests
{
    public class PriceTests : TestBase
    {
        [Fact]
        public void AddAndModifyPricesRefusingEmptyNameBadNumberAndDuplicate()
        {
            Form_Main f = OpenMain();
            Call(f, "buttonItem17_Click");
            Call(f, "button3_Click");
            // Four saves, each through a fresh dialog opened by button18_Click: an empty name, a
            // non-numeric price, a valid 2.5, and the same name again with 3. OnDialog is set
            // before each opening call because the timer hands a dialog over only once an action
            // is registered.
            foreach (string[] p in new[] { new[] { "", "2" }, new[] { "居民水价", "abc" }, new[] { "居民水价", "2.5" }, new[] { "居民水价", "3" } })
            {
                OnDialog(d =>
                {
                    Field<TextBox>(d, "textBox1").Text = p[0];
                    Field<TextBox>(d, "textBox2").Text = p[1];
                    // Index 2 is the unit the later checks expect as GJ, which the grid shows as
                    // 元/GJ.
                    Field<ComboBox>(d, "comboBox1").SelectedIndex = 2;
                    Field<TextBox>(d, "textBox6").Text = "3";
                    Call(d, "button1_Click");
                    // After OK, the dialog is closed only if it is still showing, which ends the
                    // modal button18_Click call so the next attempt can start.
                    if (d.Visible) d.Close();
                });
                Call(f, "button18_Click");
            }
            // One message per attempt, in order; the duplicate name is refused even though its
            // price differs.
            Assert.Equal(new[] { "价格名称不能为空!", "价格、预置、报警、充值上限、计量小数位必须为数字!", "水价保存成功!", "价格名称已存在!" }, Messages);
            DataGridView g = Grid(f, "dataGridView4");
            // Only the 2.5 save produced a row, and it is shown with two decimals and 元.
            Assert.Equal(new[] { "2.50元" }, Column(g, "价格"));
            Assert.Equal(new[] { "元/GJ" }, Column(g, "单位"));

            // button3_Click below opens the edit dialog for the single row, which must come back
            // with GJ. The price and the recharge limit are changed there.
            OnDialog(d =>
            {
                Assert.Equal("GJ", Field<ComboBox>(d, "comboBox1").Text);
                Field<TextBox>(d, "textBox2").Text = "3.2";
                Field<TextBox>(d, "textBox5").Text = "200";
                Call(d, "button1_Click");
            });
            Call(f, "button3_Click");
            Assert.Equal(new[] { "3.20元" }, Column(g, "价格"));
            // 200 is shown with three decimals, and the 3 decimal places set at creation survive
            // the edit.
            Assert.Equal(new[] { "200.000" }, Column(g, "充值上限"));
            Assert.Equal(new[] { "3位" }, Column(g, "计量小数位"));
        }

        [Fact]
        public void ReadingsShowPerTypeDateRangeAndArea()
        {
            // Unit 6 (单元2) is added beside 单元1 (area 3) under 楼栋1. Meters 1001 and 1002 are type 1
            // in units 3 and 6, while 2001 (type 0) and 3001 (type 3) are in unit 3.
            Areas();
            Sql("insert into tb_areacode(id, companyid, p_id, text, value, type) values(6, 1, 2, '单元2', 6, 3)");
            Meter(1, "1001", 1, 1, 3, 1, 0, 0);
            Meter(2, "1002", 1, 1, 6, 1, 0, 0);
            Meter(3, "2001", 1, 0, 3, 1, 0, 0);
            Meter(4, "3001", 1, 3, 3, 1, 0, 0);
            DateTime d_Now = DateTime.Now;
            // 1001 gets a reading now and one from 20 days back, and 1002 gets one from yesterday.
            // Saletype 0 and 5 are the two reading modes checked below.
            Sql("insert into tb_sale(saleid, companyid, meterid, writedate, saletype, filed1, filed2, filed21, filed8, dw1) values(1, 1, 1, ?, 0, 12.3456, 1, 2, 0, 'm3'), (2, 1, 2, ?, 5, 8, 1, 2, 0, 'm3'), (3, 1, 1, ?, 0, 1, 1, 1, 0, 'm3')",
                d_Now, d_Now.AddDays(-1), d_Now.AddDays(-20));
            Sql("insert into tb_sale(saleid, companyid, meterid, writedate, saletype, filed1, filed2, filed8) values(4, 1, 3, ?, 1, 5, 6, 100.4), (5, 1, 4, ?, 3, 7, 8, 0)", d_Now, d_Now);
            Form_Main f = OpenMain();
            Call(f, "buttonItem7_Click");
            DataGridView g = Grid(f, "dataGridView3");
            // The default view lists only the type 1 meters, one row each although 1001 has two
            // readings. Today's 12.3456 shows as 12.346.
            Assert.Equal(new[] { "1001", "1002" }, Column(g, "水表表号"));
            Assert.Equal(new[] { "12.346", "8.000" }, Column(g, "当前累计流量"));
            Assert.Equal(new[] { "定时抄表", "点抄" }, Column(g, "抄表方式"));
            Assert.Equal("小区A/楼栋1/单元1", Column(g, "楼栋")[0]);

            // A range from 30 to 2 days back keeps only 1001's 20-day-old reading and drops 1002's
            // reading from yesterday.
            Field<DateTimePicker>(f, "dateTimePicker1").Value = d_Now.AddDays(-30);
            Field<DateTimePicker>(f, "dateTimePicker2").Value = d_Now.AddDays(-2);
            Call(f, "button2_Click");
            Assert.Equal(new[] { "1001" }, Column(g, "水表表号"));
            Field<DateTimePicker>(f, "dateTimePicker2").Value = d_Now;

            // Area, building and unit filters are expected to narrow the grid to 1002, the meter
            // in the second unit.
            Field<ComboBox>(f, "comboBox2").SelectedIndex = 1;
            Field<ComboBox>(f, "comboBox3").SelectedIndex = 1;
            Field<ComboBox>(f, "comboBox4").SelectedIndex = 2;
            Call(f, "button2_Click");
            Assert.Equal(new[] { "1002" }, Column(g, "水表表号"));
            Field<ComboBox>(f, "comboBox2").SelectedIndex = 0;

            // Changing the meter type refreshes the grid without button2_Click and swaps the
            // column headers. Index 1 shows the type 0 meter and index 2 the type 3 one.
            Field<ComboBox>(f, "comboBox10").SelectedIndex = 1;
            Assert.Equal(new[] { "2001" }, Column(g, "热表表号"));
            // The 100.4 stored in filed8 of 2001's reading is expected to be shown as 100.
            Assert.Equal(new[] { "100" }, Column(g, "累计工作时间(小时)"));
            Field<ComboBox>(f, "comboBox10").SelectedIndex = 2;
            Assert.Equal(new[] { "3001" }, Column(g, "表号"));
            Assert.Equal(new[] { "7.00" }, Column(g, "瞬时流量"));
        }

        [Fact]
        public void AreaWithBuildingsButNoUnitsShowsNoRows()
        {
            Areas();
            Meter(1, "1001", 1, 1, 3, 1, 0, 0);
            Sql("insert into tb_sale(saleid, companyid, meterid, writedate) values(1, 1, 1, ?)", DateTime.Now);
            Form_Main f = OpenMain();
            Call(f, "buttonItem7_Click");
            DataGridView g = Grid(f, "dataGridView3");
            Assert.Equal(1, g.RowCount);
            // 小区B has 楼栋2 but no unit, so neither the area nor the building filter matches a
            // meter. Both give an empty grid without any message.
            Field<ComboBox>(f, "comboBox2").SelectedIndex = 2;
            Call(f, "button2_Click");
            Assert.Equal(0, g.RowCount);
            Field<ComboBox>(f, "comboBox3").SelectedIndex = 1;
            Call(f, "button2_Click");
            Assert.Equal(0, g.RowCount);
            Assert.Empty(Messages);
        }

        [Fact]
        public void RechargesShowWithinDateRangeAndFilters()
        {
            // A single price of 2, used by both meters, which belong to 李四 and 王五.
            Sql("insert into tb_pricetype(pricetypeid, companyid, pricename, price, prevalue, alarmvalue, inputvalue, pricerec) values(1, 1, '居民水价', 2, 0, 0, 100, 2)");
            Sql("insert into tb_user(userid, companyid, userno, username) values(1, 1, 'U1', '李四'), (2, 1, 'U2', '王五')");
            Meter(1, "1001", 1, 1, 0, 1, 1, 1);
            Meter(2, "1002", 1, 1, 0, 1, 2, 1);
            DBOperation DBO = new DBOperation();
            // These two charges are expected to show as 20.00元 and 10.00元. The update below marks
            // 1002's charge as chargetype 1, shown as 已完成.
            Assert.True(DBO.ChargeValue(1, 1, 1, 1, 1, 2, 10, "管理员"));
            Assert.True(DBO.ChargeValue(1, 2, 2, 1, 1, 2, 5, "管理员"));
            Sql("update tb_charge set chargetype = 1 where meterid = 2");
            // A 6.00 charge for 1001 dated 30 days back, which falls outside the default range.
            Sql("insert into tb_charge(chargeid, companyid, conid, meterid, userid, pricetypeid, chargetype, chargetimes, salevalue, price, salemoney, chargedatetime) values(9, 1, 1, 1, 1, 1, 1, 1, 3, 2, 6, ?)", DateTime.Now.AddDays(-30));
            Form_Main f = OpenMain();
            Call(f, "buttonItem9_Click");
            DataGridView g = Grid(f, "dataGridView5");
            // Number, amount and state are joined per row and sorted, so the check does not depend
            // on the grid's row order.
            string[] str_Rows = Column(g, "表号").Zip(Column(g, "金额"), (x, y) => x + " " + y).Zip(Column(g, "状态"), (x, y) => x + " " + y).OrderBy(x => x).ToArray();
            Assert.Equal(new[] { "1001 20.00元 待执行", "1002 10.00元 已完成" }, str_Rows);
            // The fragment 王 matches only 王五's meter.
            Field<TextBox>(f, "textBox2").Text = "王";
            Call(f, "button12_Click");
            Assert.Equal(new[] { "1002" }, Column(g, "表号"));
            Field<TextBox>(f, "textBox2").Text = "";
            // Meter number 1001 plus a range from 40 to 20 days back leaves just the old 6.00
            // charge.
            Field<TextBox>(f, "textBox1").Text = "1001";
            Field<DateTimePicker>(f, "dateTimePicker4").Value = DateTime.Now.AddDays(-40);
            Field<DateTimePicker>(f, "dateTimePicker3").Value = DateTime.Now.AddDays(-20);
            Call(f, "button12_Click");
            Assert.Equal(new[] { "6.00元" }, Column(g, "金额"));
        }
    }
}
