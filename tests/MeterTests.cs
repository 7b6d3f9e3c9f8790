/*
 * Checks the meter and user pages of Form_Main: adding, filtering, modifying and deleting meters
 * and users, queuing reading and valve tasks, and recharging. Seed gives each test areas, two
 * concentrators, two users and one water price whose inputvalue of 100 is the recharge limit;
 * Meter adds meters on top. Dialogs are driven through OnDialog, handlers through Call and
 * confirmations through Answers, and results are read from grid columns, message texts and table
 * rows.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IMMIS.Tests
{
    public class MeterTests : TestBase
    {
        /// <summary>
        /// U1 has housetype 0 and U2 housetype 1, which the user list shows as 商铺; 居民水价 costs 2.5
        /// per unit.
        /// </summary>
        static void Seed()
        {
            Areas();
            Sql("insert into tb_concentrator(conid, companyid, connumber) values(1, 1, 'C1'), (2, 1, 'C2')");
            Sql("insert into tb_user(userid, companyid, userno, username, housetype) values(1, 1, 'U1', '李四', 0), (2, 1, 'U2', '王五', 1)");
            Sql("insert into tb_pricetype(pricetypeid, companyid, pricename, price, priceunit, prevalue, alarmvalue, inputvalue, pricerec) values(1, 1, '居民水价', 2.5, 'm3', 10, 5, 100, 2)");
        }

        [Fact]
        public void AddUsersAndMetersFromTheListsRefusingEmptyAndDuplicates()
        {
            Seed();
            Form_Main f = OpenMain();
            Call(f, "buttonItem13_Click");
            // An empty number is refused, U1 already exists and U3 is saved; a refused dialog is
            // closed by hand.
            foreach (string str_No in new[] { "", "U1", "U3" })
            {
                OnDialog(d => { Field<TextBox>(d, "textBox1").Text = str_No; Field<TextBox>(d, "textBox2").Text = "赵六"; Call(d, "button1_Click"); if (d.Visible) d.Close(); });
                Call(f, "button32_Click");
            }
            Assert.Equal(new[] { "用户号不能为空!", "用户号已存在!", "用户保存成功!" }, Messages);
            Assert.Equal(new[] { "U1", "U2", "U3" }, Column(Grid(f, "dataGridView9"), "用户号"));

            Messages.Clear();
            Call(f, "buttonItem11_Click");
            // An empty number, then 1001 twice: the second 1001 is refused as a duplicate, so one
            // meter row results.
            foreach (string str_No in new[] { "", "1001", "1001" })
            {
                OnDialog(d =>
                {
                    // A letter key press is marked handled, so letters are kept out of the number
                    // box; the number itself is then set through Text, which the key handler does
                    // not see.
                    KeyPressEventArgs k = new KeyPressEventArgs('a');
                    Call(d, "textBox1_KeyPress", null, k);
                    Assert.True(k.Handled);
                    Field<TextBox>(d, "textBox1").Text = str_No;
                    Field<ComboBox>(d, "comboBox1").SelectedIndex = 1;
                    Field<ComboBox>(d, "comboBox2").SelectedIndex = 0;
                    Field<ComboBox>(d, "comboBox3").SelectedIndex = 0;
                    Field<ComboBox>(d, "comboBox6").SelectedIndex = 1;
                    Field<ComboBox>(d, "comboBox8").SelectedIndex = 2;
                    Field<ComboBox>(d, "comboBox9").SelectedIndex = 0;
                    Call(d, "button1_Click");
                    if (d.Visible) d.Close();
                });
                Call(f, "button28_Click");
            }
            Assert.Equal(new[] { "表号不能为空!", "表具保存成功!", "表号已存在!" }, Messages);
            DataGridView g = Grid(f, "dataGridView8");
            Assert.Equal(new[] { "1001" }, Column(g, "表号"));
            Assert.Equal(new[] { "C2" }, Column(g, "集中器号"));
            Assert.Equal(new[] { "李四" }, Column(g, "用户名"));
            Assert.Equal(new[] { "小区A/楼栋1/单元1" }, Column(g, "区域"));
            Assert.Equal(new[] { "水表" }, Column(g, "类型"));
            Assert.Equal(new[] { "通道3" }, Column(g, "通道"));
            Assert.Equal(new[] { "居民水价" }, Column(g, "水价"));
        }

        [Fact]
        public void MeterListNarrowsByNumberAreaConcentratorAndChannel()
        {
            Seed();
            Sql("insert into tb_areacode(id, companyid, p_id, text, value, type) values(6, 1, 2, '单元2', 6, 3), (7, 1, 5, '单元3', 7, 3)");
            Meter(1, "1001", 1, 1, 3, 1, 1, 1);
            Meter(2, "1002", 1, 1, 6, 2, 2, 1);
            Meter(3, "2001", 2, 1, 7, 1, 0, 0);
            Form_Main f = OpenMain();
            Call(f, "buttonItem11_Click");
            DataGridView g = Grid(f, "dataGridView8");
            Assert.Equal(3, g.RowCount);
            // Number text 100 matches 1001 and 1002 but not 2001.
            Field<TextBox>(f, "textBox5").Text = "100";
            Call(f, "button27_Click");
            Assert.Equal(new[] { "1001", "1002" }, Column(g, "表号"));
            Field<TextBox>(f, "textBox5").Text = "";

            // The combo filters add up: comboBox5 index 2 keeps 2001 alone, index 1 with comboBox6
            // index 1 keeps both 100x meters, and comboBox7 index 2 narrows them to 1002.
            Field<ComboBox>(f, "comboBox5").SelectedIndex = 2;
            Call(f, "button27_Click");
            Assert.Equal(new[] { "2001" }, Column(g, "表号"));
            Field<ComboBox>(f, "comboBox5").SelectedIndex = 1;
            Field<ComboBox>(f, "comboBox6").SelectedIndex = 1;
            Call(f, "button27_Click");
            Assert.Equal(new[] { "1001", "1002" }, Column(g, "表号"));
            Field<ComboBox>(f, "comboBox7").SelectedIndex = 2;
            Call(f, "button27_Click");
            Assert.Equal(new[] { "1002" }, Column(g, "表号"));

            // comboBox8 index 2 keeps only 2001 once comboBox5 is back at index 0.
            Field<ComboBox>(f, "comboBox5").SelectedIndex = 0;
            Field<ComboBox>(f, "comboBox8").SelectedIndex = 2;
            Call(f, "button27_Click");
            Assert.Equal(new[] { "2001" }, Column(g, "表号"));
            Field<ComboBox>(f, "comboBox8").SelectedIndex = 0;
            // No button27_Click follows: picking cb_COM reloads the grid by itself, leaving 1002.
            Field<ComboBox>(f, "cb_COM").SelectedIndex = 2;
            Assert.Equal(new[] { "1002" }, Column(g, "表号"));
            // A user-list click that arrives while the meter query runs is dropped.
            f.BeginInvoke(new Action(() => { System.Threading.Thread.Sleep(300); Call(f, "button36_Click"); }));
            // The user page is never loaded before this point, so its grid must still be empty
            // after the meter query.
            Call(f, "button27_Click");
            Assert.Equal(new[] { "1002" }, Column(g, "表号"));
            Assert.Equal(0, Grid(f, "dataGridView9").RowCount);

            // After the query, a user search works again: 王 matches only 王五 (U2), whose housetype
            // 1 shows as 商铺.
            Call(f, "buttonItem13_Click");
            Field<TextBox>(f, "textBox7").Text = "王";
            Call(f, "button36_Click");
            Assert.Equal(new[] { "U2" }, Column(Grid(f, "dataGridView9"), "用户号"));
            Assert.Equal(new[] { "商铺" }, Column(Grid(f, "dataGridView9"), "房屋类型"));
        }

        [Fact]
        public void ModifyMeterAndUserShowNewValues()
        {
            Seed();
            Meter(1, "1001", 1, 1, 3, 1, 1, 1);
            Form_Main f = OpenMain();
            Call(f, "buttonItem11_Click");
            // The modify dialog opens on the first meter with area 单元1 and user 李四; it is saved
            // with number 1009, user index 1 (王五) and address 3-201.
            OnDialog(d =>
            {
                Assert.Equal("单元1", Field<ComboBox>(d, "comboBox5").Text);
                Assert.Equal("李四", Field<ComboBox>(d, "comboBox2").Text);
                Field<TextBox>(d, "textBox1").Text = "1009";
                Field<ComboBox>(d, "comboBox2").SelectedIndex = 1;
                Field<TextBox>(d, "textBox2").Text = "3-201";
                Call(d, "button1_Click");
            });
            Call(f, "button31_Click");
            DataGridView g = Grid(f, "dataGridView8");
            Assert.Equal(new[] { "1009" }, Column(g, "表号"));
            Assert.Equal(new[] { "王五" }, Column(g, "用户名"));
            Assert.Equal(new[] { "3-201" }, Column(g, "地址"));

            Call(f, "buttonItem13_Click");
            // Only the user name changes; the first row of the user list then shows it.
            OnDialog(d => { Field<TextBox>(d, "textBox2").Text = "李四四"; Call(d, "button1_Click"); });
            Call(f, "button34_Click");
            Assert.Equal("李四四", Column(Grid(f, "dataGridView9"), "用户名")[0]);
        }

        [Fact]
        public void DeletesRefuseMetersWithReadingsAndUsersWithMeters()
        {
            Seed();
            Meter(1, "1001", 1, 1, 3, 1, 1, 1);
            Meter(2, "1002", 1, 1, 3, 1, 1, 1);
            // The tb_sale row is a reading of meter 1 and blocks its deletion; meter 2 has none.
            Sql("insert into tb_sale(saleid, companyid, meterid) values(1, 1, 1)");
            Form_Main f = OpenMain();
            Call(f, "buttonItem11_Click");
            DataGridView g = Grid(f, "dataGridView8");
            // With the first row selected, button29_Click refuses for 1001; selecting row 1 and
            // confirming deletes 1002.
            Call(f, "button29_Click");
            Assert.Equal("此表具已有抄表信息,不能删除!", Messages.Last());
            g.CurrentCell = g.Rows[1].Cells[2];
            Answers(DialogResult.OK);
            Call(f, "button29_Click");
            Assert.Equal(new[] { "1001" }, Column(g, "表号"));

            Call(f, "buttonItem13_Click");
            DataGridView u = Grid(f, "dataGridView9");
            // U1 owns the remaining meter and is refused; U2, row 1, has none and is deleted after
            // confirming.
            Call(f, "button35_Click");
            Assert.Equal("此用户已有表具,不能删除!", Messages.Last());
            u.CurrentCell = u.Rows[1].Cells[0];
            Answers(DialogResult.OK);
            Call(f, "button35_Click");
            Assert.Equal(new[] { "U1" }, Column(u, "用户号"));
        }

        [Fact]
        public void ReadingAndValveTasksFollowTicks()
        {
            Seed();
            Meter(1, "1001", 1, 1, 3, 1, 1, 1);
            Meter(2, "1002", 1, 1, 3, 1, 1, 1);
            // Both meters start with planstate, tapplan and tapplanstate at 1, so the zeros
            // checked later can only come from the tasks.
            Sql("update tb_meter set planstate = 1, tapplan = 1, tapplanstate = 1");
            Form_Main f = OpenMain();
            Call(f, "buttonItem11_Click");
            DataGridView g = Grid(f, "dataGridView8");
            Call(f, "button37_Click");
            Assert.Equal("请先选择要执行点抄任务的表!", Messages.Last());
            // linkLabel1 ticks every row; unticking row 0 leaves 1002 as the only meter given a
            // reading task, isplan 1 with planstate 0.
            Call(f, "linkLabel1_LinkClicked", null, null);
            g.Rows[0].Cells[0].Value = false;
            Call(f, "button37_Click");
            Assert.Equal("1002", Sql("select meterno from tb_meter where isplan = 1 and planstate = 0"));
            Assert.Equal(new[] { "", "点抄" }, Column(g, "抄表任务"));

            // Each radio button maps to a valve task code, its index in the array of the check:
            // radioButton3 0, radioButton4 1, radioButton5 2 and radioButton1 4, the empty entry
            // holding place 3. Each round ticks both meters again and expects both at that code
            // with tapplanstate 0.
            foreach (string str_Radio in new[] { "radioButton3", "radioButton4", "radioButton5", "radioButton1" })
            {
                Field<RadioButton>(f, str_Radio).Checked = true;
                Call(f, "linkLabel1_LinkClicked", null, null);
                Call(f, "button38_Click");
                Assert.Equal(2L, Sql("select count(*) from tb_meter where tapplanstate = 0 and tapplan = ?", Array.IndexOf(new[] { "radioButton3", "radioButton4", "radioButton5", "", "radioButton1" }, str_Radio)));
            }
            // The last round left code 4, which the grid shows as 校时.
            Assert.Equal(new[] { "校时", "校时" }, Column(g, "阀门任务"));
        }

        [Fact]
        public void RechargeChecksValueLimitAndPendingCharge()
        {
            Seed();
            Meter(1, "1001", 1, 1, 3, 1, 1, 1);
            Form_Main f = OpenMain();
            Call(f, "buttonItem11_Click");
            // Five tries in order: empty, negative, 150 over the limit of 100, 12.5 saved, and 1
            // refused because the 12.5 charge is still pending.
            foreach (string str_Value in new[] { "", "-3", "150", "12.5", "1" })
            {
                OnDialog(d => { Field<TextBox>(d, "textBox1").Text = str_Value; Call(d, "button1_Click"); if (d.Visible) d.Close(); });
                Call(f, "button4_Click_1");
            }
            Assert.Equal(new[] { "充值量不能为空!", "充值量必须大于0!", "充值量不能超过充值上限100!", "充值成功!", "此表具上次充值尚未完成,不能充值!" }, Messages);
            Assert.Equal(1L, Sql("select count(*) from tb_charge"));
            // salemoney is 12.5 × 2.5 = 31.25 at the seeded price, and chargetimes 1 marks the
            // meter's first charge.
            Assert.Equal(31.25, Sql("select salemoney from tb_charge where salevalue = 12.5 and price = 2.5 and chargetimes = 1 and chargetype = 0 and userid = 1 and conid = 1"));
        }
    }
}
