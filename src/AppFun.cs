/*
 * Builds and formats read-only grids from one ArrayList layout: element 0 is the tab title, then n
 * header texts, then n "field@code" entries. TitleDataGridView turns that list into columns, and
 * the grid's CellFormatting handler must pass the same list to FormatDataGridView so each column
 * finds its code again. In the type-2 layout, column 0 holds check boxes that
 * ShowDataGridViewCheck sets and column 1 holds row numbers that FormatDataGridViewN supplies.
 * ShowTreeView builds a three-level tree whose depth comes from each item's "@" prefix.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace IMMIS
{
    /// <summary>
    /// Shared display helpers: grid columns from an AL_Data list, cell formatting by the eight-digit
    /// code after @, the area tree, status-bar counts and input filters.
    /// </summary>
    class AppFun
    {
        public const int i_Con_DWType1 = 1;     //数据从第0列开始
        public const int i_Con_DWType2 = 2;     //第0列选择,第1列序号,数据从第2列开始

        public string GetAssemblyTitle()
        {
            // Returns an empty string when the assembly has no title attribute.
            object[] obj = Assembly.GetExecutingAssembly().GetCustomAttributes(typeof(AssemblyTitleAttribute), false);
            if (obj.Length > 0)
            {
                return ((AssemblyTitleAttribute)obj[0]).Title;
            }
            return "";
        }

        public string GetAssemblyVersion()
        {
            return Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }

        public void InittoolStripProgressBar(StatusStrip statusStrip, ToolStripStatusLabel statusLabel, ToolStripProgressBar progressBar)
        {
            // Spring makes the label take the strip's spare width, and the marquee bar stays
            // hidden until something shows it.
            statusLabel.Spring = true;
            statusLabel.TextAlign = ContentAlignment.MiddleLeft;
            progressBar.Style = ProgressBarStyle.Marquee;
            progressBar.Visible = false;
        }

        //显示记录数
        public void SataticDataGriew(DataGridView DGV_Data, ToolStripLabel staticLabel)
        {
            // The grids built by TitleDataGridView turn off AllowUserToAddRows, so RowCount has no
            // blank new-row line and equals the record count.
            staticLabel.Text = "共有记录: " + DGV_Data.RowCount.ToString() + "条";
        }

        //根据AL_Data生成表格标题:标题,n个列名,n个"字段@格式"
        public void TitleDataGridView(DataGridView DGV_Data, TabItem tabItem, ToolStripStatusLabel statusLabel, ToolStripProgressBar progressBar,
                                      StatusStrip statusStrip, ArrayList AL_Data, int i_Type)
        {
            // Integer division gives the number of data columns, for example 7 items give (7-1)/2
            // = 3; with an even count the last item is left out.
            int i_Count = (AL_Data.Count - 1) / 2;

            tabItem.Text = AL_Data[0].ToString();
            InittoolStripProgressBar(statusStrip, statusLabel, progressBar);

            // Unbinding before clearing the columns makes the grid start empty, so columns from an
            // earlier layout are not kept.
            DGV_Data.DataSource = null;
            DGV_Data.Columns.Clear();
            DGV_Data.AutoGenerateColumns = false;
            DGV_Data.AllowUserToAddRows = false;
            DGV_Data.AllowUserToDeleteRows = false;
            DGV_Data.RowHeadersVisible = false;
            DGV_Data.SelectionMode = DataGridViewSelectionMode.FullRowSelect;

            // Neither added column has a DataPropertyName, so nothing from the data source fills
            // them. Column 0 is set by ShowDataGridViewCheck and column 1 by FormatDataGridViewN.
            if (i_Type == i_Con_DWType2)
            {
                DataGridViewCheckBoxColumn checkColumn = new DataGridViewCheckBoxColumn();
                checkColumn.HeaderText = "选择";
                checkColumn.Width = 40;
                DGV_Data.Columns.Add(checkColumn);
                DGV_Data.Columns.Add("xh", "序号");
                DGV_Data.Columns[1].Width = 50;
                DGV_Data.Columns[1].ReadOnly = true;
            }

            for (int i = 0; i < i_Count; i++)
            {
                DataGridViewTextBoxColumn textColumn = new DataGridViewTextBoxColumn();
                textColumn.HeaderText = AL_Data[1 + i].ToString();
                // Only the part before "@" is bound. Because AutoGenerateColumns is off, fields
                // not listed here never appear.
                textColumn.DataPropertyName = AL_Data[1 + i_Count + i].ToString().Split('@')[0];
                textColumn.ReadOnly = true;
                DGV_Data.Columns.Add(textColumn);
            }
        }

        //按列的格式代码显示,起始列由表格的附加列数决定
        public void FormatDataGridView(DataGridView DGV_Data, DataGridViewCellFormattingEventArgs e, ArrayList AL_Data)
        {
            // The start column is the number of extra leading columns. For example, a type-2 grid
            // with 5 columns and 3 data columns starts at 5 - 3 = 2.
            FormatDataGridViewN(DGV_Data, e, AL_Data, DGV_Data.Columns.Count - (AL_Data.Count - 1) / 2);
        }

        public void FormatDataGridViewN(DataGridView DGV_Data, DataGridViewCellFormattingEventArgs e, ArrayList AL_Data, int i_Start)
        {
            int i_Count = (AL_Data.Count - 1) / 2;

            // A start above 1 means the serial column exists. Row 0 shows "1", and RowIndex >= 0
            // leaves the header cell alone.
            if (i_Start > 1 && e.ColumnIndex == 1 && e.RowIndex >= 0)
            {
                e.Value = (e.RowIndex + 1).ToString();
                e.FormattingApplied = true;
                return;
            }
            // Skips the leading columns, any column past the listed ones, and empty values, so the
            // Convert calls below never see null or DBNull.
            if (e.ColumnIndex < i_Start || e.ColumnIndex - i_Start >= i_Count || e.Value == null || e.Value == DBNull.Value)
            {
                return;
            }

            // Reads the code after "@" in the matching entry. For column 3 with start 2 and 3 data
            // columns, that is AL_Data[1+3+3-2] = AL_Data[5]. Each entry must contain "@" for
            // index 1 to exist.
            string str_Code = AL_Data[1 + i_Count + e.ColumnIndex - i_Start].ToString().Split('@')[1];
            // Each case replaces the raw value with a display string. For example, 12.5 under
            // "00000005" becomes "12.50元". Unknown codes return before FormattingApplied is set,
            // so the grid formats them itself.
            switch (str_Code)
            {
                case "00000004":
                    e.Value = Convert.ToDateTime(e.Value).ToString("yyyy-MM-dd HH:mm:ss");
                    break;
                case "00000005":
                    e.Value = Convert.ToDouble(e.Value).ToString("0.00") + "元";
                    break;
                case "00000006":
                    e.Value = Convert.ToDouble(e.Value).ToString("0.00");
                    break;
                case "00000009":
                    e.Value = Convert.ToDouble(e.Value).ToString("0.000");
                    break;
                case "00000007":
                    e.Value = Convert.ToInt32(e.Value) == 1 ? "管理员" : "普通用户";
                    break;
                case "00000008":
                    e.Value = GetSaleType(Convert.ToInt32(e.Value));
                    break;
                case "00000010":
                    e.Value = Convert.ToDouble(e.Value).ToString("0");
                    break;
                case "00000020":
                    // A new DBOperation is made for every cell formatted with this code.
                    e.Value = new DBOperation().GetTreeListInfo(Convert.ToInt32(e.Value));
                    break;
                case "00000022":
                    e.Value = "元/" + e.Value.ToString();
                    break;
                case "00000025":
                    e.Value = e.Value.ToString() + "位";
                    break;
                default:
                    return;
            }
            // Marks the cell as formatted so the grid shows e.Value as it is.
            e.FormattingApplied = true;
        }

        //抄表方式
        private string GetSaleType(int i_SaleType)
        {
            // Checks the DBOperation constants in turn; an unmatched value is shown as its number.
            if (i_SaleType == DBOperation.i_Con_DJ) return "定时抄表";
            if (i_SaleType == DBOperation.i_Con_LX) return "轮询抄表";
            if (i_SaleType == DBOperation.i_Con_HZ) return "汇总抄表";
            if (i_SaleType == DBOperation.i_Con_JH) return "计划抄表";
            if (i_SaleType == DBOperation.i_Con_PDJ) return "点抄";
            return i_SaleType.ToString();
        }

        //按"@"的个数生成三级树
        public void ShowTreeView(TreeView treeView, ArrayList AL_Tree, TreeNode tr, TreeNode childNode)
        {
            // Depth comes from the prefix: "@@@" is level 3 under the last level-2 node, "@@" is
            // level 2 under the last top node, anything else is a top node with its first
            // character dropped. The "@@@" test must come first because such items also start with
            // "@@". For example, "@A", "@@B", "@@@C" give A > B > C. Child items that come before
            // any parent are dropped.
            foreach (object obj in AL_Tree)
            {
                string str_Item = obj.ToString();
                if (str_Item.StartsWith("@@@"))
                {
                    if (childNode != null)
                    {
                        childNode.Nodes.Add(str_Item.Substring(3));
                    }
                }
                else if (str_Item.StartsWith("@@"))
                {
                    if (tr != null)
                    {
                        childNode = tr.Nodes.Add(str_Item.Substring(2));
                    }
                }
                else
                {
                    tr = treeView.Nodes.Add(str_Item.Substring(1));
                    // Resetting childNode stops level-3 items under a new top node from joining
                    // the previous branch; they are dropped until a "@@" item arrives.
                    childNode = null;
                }
            }
        }

        //隔行变色
        public void ShowDefColorDataGridView(DataGridView DGV_Data)
        {
            DGV_Data.AlternatingRowsDefaultCellStyle.BackColor = Color.AliceBlue;
        }

        //全选/全不选
        public void ShowDataGridViewCheck(DataGridView DGV_Data, bool b_Check)
        {
            // Commits any pending cell edit first, so an open check-box edit does not overwrite
            // the values set in the loop.
            DGV_Data.EndEdit();
            for (int i = 0; i < DGV_Data.RowCount; i++)
            {
                // Assumes column 0 is the check-box column from the type-2 layout.
                DGV_Data.Rows[i].Cells[0].Value = b_Check;
            }
        }

        //只允许输入数字
        public void InputNumberCharacter(TextBox textBox, KeyPressEventArgs e)
        {
            // Only digits and Backspace pass; setting Handled drops every other key.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
            {
                e.Handled = true;
            }
        }
    }
}
