/*
 * Tests the area tree editor and the lists fed from it. Areas, buildings and units are added
 * through input dialogs, then renamed, deleted with a confirmation, and expanded or collapsed. The
 * Input helper registers a dialog action that types into the first TextBox and clicks
 * AcceptButton, then calls the handler that opens the dialog. Tree renders the three levels as
 * text, e.g. A(B(C D)), so a whole tree can be compared in one assertion.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace IMMIS.Tests
{
    public class TreeTests : TestBase
    {
        static IEnumerable<Control> All(Control c)
        {
            // Depth-first walk over all nested controls, since the dialog's TextBox may sit inside
            // containers.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// Types the name into the input box and presses its OK button.
        void Input(Form_Main f, string str_Handler, string str_Name)
        {
            OnDialog(d =>
            {
                All(d).OfType<TextBox>().First().Text = str_Name;
                ((IButtonControl)d.AcceptButton).PerformClick();
            });
            Call(f, str_Handler);
        }

        static string Tree(TreeView tv)
        {
            // Only three levels are rendered; a node without children shows as Name().
            return string.Join(" ", tv.Nodes.Cast<TreeNode>().Select(n => n.Text + "(" + string.Join(" ", n.Nodes.Cast<TreeNode>().Select(b => b.Text + "(" + string.Join(" ", b.Nodes.Cast<TreeNode>().Select(u => u.Text)) + ")")) + ")"));
        }

        [Fact]
        public void BuildRenameAndDeleteAreas()
        {
            Form_Main f = OpenMain();
            Call(f, "buttonItem8_Click");
            TreeView tv = Field<TreeView>(f, "treeView1");
            // Adding a building with no area selected is refused.
            Input(f, "button8_Click", "楼栋X");
            Assert.Equal("请先选择小区!", Messages.Last());
            Input(f, "button7_Click", "");
            Assert.Equal("小区名称不能为空!", Messages.Last());

            Input(f, "button7_Click", "阳光小区");
            Input(f, "button7_Click", "花园小区");
            tv.SelectedNode = tv.Nodes[0];
            Input(f, "button8_Click", "1号楼");
            tv.SelectedNode = tv.Nodes[0].Nodes[0];
            Input(f, "button9_Click", "1单元");
            Input(f, "button9_Click", "2单元");
            tv.SelectedNode = tv.Nodes[1];
            Input(f, "button8_Click", "9号楼");
            tv.SelectedNode = tv.Nodes[1].Nodes[0];
            Input(f, "button9_Click", "3单元");
            Assert.Equal("阳光小区(1号楼(1单元 2单元)) 花园小区(9号楼(3单元))", Tree(tv));
            // tb_areas holds one row per area, so buildings and units are not counted here.
            Assert.Equal(2L, Sql("select count(*) from tb_areas"));

            tv.SelectedNode = tv.Nodes[0];
            Input(f, "修改ToolStripMenuItem_Click", "朝阳小区");
            tv.SelectedNode = tv.Nodes[0].Nodes[0].Nodes[1];
            Input(f, "修改ToolStripMenuItem_Click", "二单元");
            Assert.Equal("朝阳小区(1号楼(1单元 二单元)) 花园小区(9号楼(3单元))", Tree(tv));
            // The rename also reaches tb_areas for the first area, id 1.
            Assert.Equal("朝阳小区", Sql("select name from tb_areas where id = 1"));

            tv.SelectedNode = tv.Nodes[0].Nodes[0].Nodes[0];
            // Cancel at the confirmation keeps all 7 nodes: 2 areas, 2 buildings and 3 units.
            Answers(DialogResult.Cancel);
            Call(f, "删除ToolStripMenuItem_Click");
            Assert.Equal(7L, Sql("select count(*) from tb_areacode"));
            Answers(DialogResult.OK);
            Call(f, "删除ToolStripMenuItem_Click");
            // Deleting 花园小区 also removes its building and unit from the tree.
            tv.SelectedNode = tv.Nodes[1];
            Answers(DialogResult.OK);
            Call(f, "删除ToolStripMenuItem_Click");
            Assert.Equal("朝阳小区(1号楼(二单元))", Tree(tv));
            Assert.Equal(new[] { "朝阳小区" }, new[] { (string)Sql("select name from tb_areas") });

            // Expanding reaches the building level, and collapsing closes the top level again.
            Call(f, "展开ToolStripMenuItem_Click");
            Assert.True(tv.Nodes[0].Nodes[0].IsExpanded);
            Call(f, "收起ToolStripMenuItem_Click");
            Assert.False(tv.Nodes[0].IsExpanded);

            Call(f, "buttonItem11_Click");
            // After deletion, comboBox5 lists an entry for all areas followed by the one remaining
            // area.
            Assert.Equal(new[] { "全部小区", "朝阳小区" }, Field<ComboBox>(f, "comboBox5").Items.Cast<string>());
            string[] str_Areas = null;
            // The dialog opened by button16_Click lists only the real areas; its list is captured
            // and the dialog closed.
            OnDialog(d => { str_Areas = Field<ComboBox>(d, "comboBox2").Items.Cast<string>().ToArray(); d.Close(); });
            Call(f, "buttonItem10_Click");
            Call(f, "button16_Click");
            Assert.Equal(new[] { "朝阳小区" }, str_Areas);
        }
    }
}
