/*
 * Checks Form_Main itself: the window size, title and status bar, the counters of the start page,
 * the operator and water-price lists and the exit prompt. Each test seeds tables with Sql, opens
 * the form with OpenMain and calls handlers by name, queuing message-box answers with Answers
 * where a click asks first.
 */
using System;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace IMMIS.Tests
{
    public class MainTests : TestBase
    {
        [Fact]
        public void MainWindowShowsTitleOperatorAndClock()
        {
            Form_Main f = OpenMain();
            // Pumps messages for at most about one second, 50 rounds of 20 ms, until the form has
            // grown to the full working-area width.
            for (int i = 0; i < 50 && f.Width < Screen.PrimaryScreen.WorkingArea.Width; i++)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(f.Width >= Screen.PrimaryScreen.WorkingArea.Width);
            Assert.Contains("抄表管理系统", f.Text);
            Assert.Contains("1.0.0", f.Text);
            Assert.EndsWith("演示水务公司", f.Text);
            ToolStripStatusLabel status = Field<ToolStripStatusLabel>(f, "toolStripStatusLabel1");
            Assert.Contains("管理员(001)", status.Text);
            string str_Before = status.Text;
            // Waiting over a second makes the clock text that timer1_Tick writes differ from the
            // first one.
            Thread.Sleep(1100);
            Call(f, "timer1_Tick");
            Assert.NotEqual(str_Before, status.Text);
        }

        [Fact]
        public void StartPageCountsRows()
        {
            Sql("insert into tb_concentrator(conid, companyid, connumber) values(1, 1, 'C1')");
            Sql("insert into tb_meter(meterid, companyid, meterno) values(1, 1, '1001')");
            Sql("insert into tb_meter(meterid, companyid, meterno) values(2, 1, '1002')");
            // One tb_sale row counts as one reading record on the start page.
            Sql("insert into tb_sale(saleid, companyid, meterid) values(1, 1, 1)");
            Form_Main f = OpenMain();
            Call(f, "buttonItem5_Click");
            Assert.Equal("集中器数量: 1只", Field<Label>(f, "label23").Text);
            Assert.Equal("表具数量: 2只", Field<Label>(f, "label24").Text);
            Assert.Equal("抄表记录: 1次", Field<Label>(f, "label25").Text);
        }

        [Fact]
        public void OperatorsListShowsTypeAsText()
        {
            Sql("insert into tb_operator(operatorid, companyid, operatorcode, operatorname, operatortype) values(2, 1, '002', '张三', 0)");
            // Operator 3 belongs to company 2 and is left out; the 管理员 row is the operator shown
            // in the status bar, and type 0 shows as 普通用户.
            Sql("insert into tb_operator(operatorid, companyid, operatorcode, operatorname, operatortype) values(3, 2, '003', '别家', 0)");
            Form_Main f = OpenMain();
            Call(f, "buttonItem6_Click");
            DataGridView g = Grid(f, "dataGridView2");
            Assert.Equal(new[] { "管理员", "张三" }, Column(g, "操作员姓名"));
            Assert.Equal(new[] { "管理员", "普通用户" }, Column(g, "操作员类型"));
        }

        [Fact]
        public void PriceListFormatsAndDeleteAsksFirst()
        {
            // Prices show with two decimals and 元, the unit as 元/ plus priceunit, and pricerec 2
            // as 2位.
            Sql("insert into tb_pricetype(pricetypeid, companyid, pricename, price, priceunit, prevalue, alarmvalue, inputvalue, pricerec) values(1, 1, '居民水价', 2.5, 'm3', 10, 5, 100, 2)");
            Sql("insert into tb_pricetype(pricetypeid, companyid, pricename, price, priceunit, prevalue, alarmvalue, inputvalue, pricerec) values(2, 1, '商业水价', 4, 'm3', 10, 5, 100, 3)");
            Form_Main f = OpenMain();
            Call(f, "buttonItem17_Click");
            DataGridView g = Grid(f, "dataGridView4");
            Assert.Equal(new[] { "2.50元", "4.00元" }, Column(g, "价格"));
            Assert.Equal("元/m3", Column(g, "单位")[0]);
            Assert.Equal("2位", Column(g, "计量小数位")[0]);

            // Row 1 is selected; the Cancel answer keeps both prices, and the OK answer then
            // deletes 商业水价.
            g.CurrentCell = g.Rows[1].Cells[0];
            Answers(DialogResult.Cancel);
            Call(f, "button1_Click");
            Assert.Equal(2L, Sql("select count(*) from tb_pricetype"));

            Answers(DialogResult.OK);
            Call(f, "button1_Click");
            Assert.Equal(1L, Sql("select count(*) from tb_pricetype"));
            Assert.Equal(new[] { "居民水价" }, Column(g, "价格名称"));
            Assert.Contains("水价删除成功!", Messages);
        }

        [Fact]
        public void ExitAsksAndCancelKeepsRunning()
        {
            Form_Main f = OpenMain();
            // One Cancel for each of three exit routes, two menu items and closing the form; each
            // asks the same question and the form stays visible.
            Answers(DialogResult.Cancel, DialogResult.Cancel, DialogResult.Cancel);
            Call(f, "buttonItem4_Click");
            Call(f, "buttonItem19_Click");
            f.Close();
            Assert.Equal(3, Messages.Count(m => m == "确定要退出抄表管理系统吗?"));
            Assert.True(f.Visible);
        }
    }
}
