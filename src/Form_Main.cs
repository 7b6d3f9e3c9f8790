/*
 * Main window of a meter-reading management program: a ribbon menu switches between pages of a tab
 * control whose tab strip is clipped away, and each page fills a grid, a tree or summary labels
 * from the database. Grid queries go through one shared path: a caller sets str_M_SQL (and
 * AL_M_Param when the SQL has ? marks), then calls ShowDBData. ShowDBData starts ShowDB on a
 * worker thread and pumps UI messages until the worker raises is_M_Finished, then binds DS_Data to
 * the grid. The tree and the dashboard counts are loaded on the UI thread instead, with a single
 * DoEvents call beforehand so the busy state is painted. Closing the form, the exit menu items and
 * the exit confirmation all end in the same process exit.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Diagnostics;
using System.Threading;
using System.Runtime.InteropServices;
using System.Collections;
using System.Resources;
using System.Management;
using DevComponents.DotNetBar;

namespace IMMIS
{
    public partial class Form_Main : Form
    {
        /// <summary>
        /// Shell API that shows the standard Windows "About" dialog; buttonItem1_Click passes the
        /// form's title and icon to it.
        /// </summary>
        [DllImport("shell32.dll")]
        private static extern int ShellAbout(IntPtr hWndn, string szApp, string szOtherStuff, IntPtr hIcon);

        /// <summary>
        /// Win32 SendMessage, used here only to post a system command to this form's own window.
        /// </summary>
        [DllImport("User32.dll")]
        public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

        /// <summary>
        /// Message id passed to SendMessage by buttonItem2_Click together with SC_SCREENSAVE as the
        /// wParam.
        /// </summary>
        private const int WM_SYSCOMMAND = 274;
        private const int SC_SCREENSAVE = 61760;

        /// <summary>
        /// Helper object for grid headers, status-strip progress bars, tree filling and assembly
        /// info; it lives as long as the form.
        /// </summary>
        AppFun AF = new AppFun();


       

       
        /// <summary>
        /// SQL text that ShowDB runs on the worker thread. Set it right before ShowDBData; the next
        /// query overwrites it.
        /// </summary>
        string str_M_SQL = "";       
        /// <summary>
        /// Values for the ? marks in str_M_SQL, in order. ShowDB clears the list once it has copied
        /// the values, and ShowDBData clears it when it refuses a query, so every query starts with
        /// an empty list.
        /// </summary>
        ArrayList AL_M_Param = new ArrayList();
        /// <summary>
        /// Work lists filled before a display call: AL_Data1 carries the tree data, AL_Data2 the
        /// operator grid headers and AL_Data3 the meter grid headers.
        /// </summary>
        ArrayList AL_Data1 = new ArrayList();
        ArrayList AL_Data2 = new ArrayList();
        ArrayList AL_Data3 = new ArrayList();
        ArrayList AL_Data4 = new ArrayList();
        ArrayList AL_Data5 = new ArrayList();
        ArrayList AL_Data6 = new ArrayList();
        ArrayList AL_Data7 = new ArrayList();
        ArrayList AL_Data8 = new ArrayList();
        ArrayList AL_Data9 = new ArrayList();




        /// <summary>
        /// Result of the latest ShowDB run. It is reused between queries and bound by ShowDBData
        /// through its first table.
        /// </summary>
        DataSet DS_Data = new DataSet();
      
        /// <summary>
        /// Set by the worker when the query ends, whether it succeeded or failed; the UI loop in
        /// ShowDBData waits on it.
        /// </summary>
        bool is_M_Finished = false;
        /// <summary>
        /// Outcome of the worker run. It is read only after is_M_Finished is true and is reset to
        /// false afterwards.
        /// </summary>
        bool is_M_IsOK = false;
        /// <summary>
        /// Guards ShowDBData against being entered again through its own DoEvents loop.
        /// </summary>
        bool is_M_Busy = false;

        /// <summary>
        /// Passed to AF.ShowTreeView by value. Whatever that method assigns to its parameters does
        /// not change these fields.
        /// </summary>
        TreeNode tr;
        TreeNode childNode;


        List<int> i_SaleID = new List<int>();
        List<double> d_filed1 = new List<double>();

        List<int> i_MeterID = new List<int>();
        List<int> i_M_AreaCodeID = new List<int>();

        #region *** 控件
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private DevComponents.DotNetBar.RibbonControl ribbonControl1;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel1;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel2;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem1;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem2;
        private DevComponents.DotNetBar.Office2007StartButton office2007StartButton1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private DevComponents.DotNetBar.ButtonItem buttonItem1;
        private DevComponents.DotNetBar.ButtonItem buttonItem2;
        private DevComponents.DotNetBar.ButtonItem buttonItem3;
        private DevComponents.DotNetBar.ButtonItem buttonItem4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar1;
        private DevComponents.DotNetBar.RibbonPanel ribbonPanel3;
        private DevComponents.DotNetBar.RibbonTabItem ribbonTabItem3;
        private DevComponents.DotNetBar.RibbonBar ribbonBar2;
        private DevComponents.DotNetBar.ButtonItem buttonItem5;
        private DevComponents.DotNetBar.RibbonBar ribbonBar3;
        private DevComponents.DotNetBar.ButtonItem buttonItem8;
        private DevComponents.DotNetBar.RibbonBar ribbonBar1;
        private DevComponents.DotNetBar.ButtonItem buttonItem6;
        private System.Windows.Forms.GroupBox groupBox1;
        private DevComponents.DotNetBar.TabItem tabItem2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel2;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar2;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem 展开ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 收起ToolStripMenuItem;
        private DevComponents.DotNetBar.RibbonBar ribbonBar4;
        private DevComponents.DotNetBar.ButtonItem buttonItem7;
        private DevComponents.DotNetBar.RibbonBar ribbonBar5;
        private DevComponents.DotNetBar.ButtonItem buttonItem9;
        private System.Windows.Forms.ToolStripMenuItem 修改ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem 删除ToolStripMenuItem;
        private DevComponents.DotNetBar.TabItem tabItem4;
        private DevComponents.DotNetBar.RibbonBar ribbonBar10;
        private DevComponents.DotNetBar.ButtonItem buttonItem15;
        private DevComponents.DotNetBar.RibbonBar ribbonBar6;
        private DevComponents.DotNetBar.ButtonItem buttonItem10;
        private DevComponents.DotNetBar.RibbonBar ribbonBar8;
        private DevComponents.DotNetBar.ButtonItem buttonItem11;
        private DevComponents.DotNetBar.RibbonBar ribbonBar9;
        private DevComponents.DotNetBar.ButtonItem buttonItem13;
        private DevComponents.DotNetBar.ButtonItem buttonItem14;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private DevComponents.DotNetBar.TabItem tabItem7;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView treeView1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button button11;
        private System.Windows.Forms.Button button10;
        private System.Windows.Forms.Button button7;
        private System.Windows.Forms.Button button8;
        private System.Windows.Forms.Button button9;
        private System.Windows.Forms.TabPage tabPage4;
        private DevComponents.DotNetBar.TabControl tabControl4;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel3;
        private System.Windows.Forms.DataGridView dataGridView3;
        private System.Windows.Forms.StatusStrip statusStrip4;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel4;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar4;
        private DevComponents.DotNetBar.TabItem tabItem3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button button13;
        private System.Windows.Forms.TextBox tb_OverLimit;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dateTimePicker2;
        private System.Windows.Forms.DateTimePicker dateTimePicker1;
        private System.Windows.Forms.ComboBox comboBox4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox comboBox3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.TabPage tabPage5;
        private DevComponents.DotNetBar.TabControl tabControl5;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel5;
        private System.Windows.Forms.DataGridView dataGridView5;
        private System.Windows.Forms.StatusStrip statusStrip6;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel6;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar6;
        private DevComponents.DotNetBar.TabItem tabItem1;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button button14;
        private System.Windows.Forms.Button button12;
        private System.Windows.Forms.TextBox textBox2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dateTimePicker3;
        private System.Windows.Forms.DateTimePicker dateTimePicker4;
        private System.Windows.Forms.TabPage tabPage6;
        private DevComponents.DotNetBar.TabControl tabControl6;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel6;
        private System.Windows.Forms.DataGridView dataGridView6;
        private System.Windows.Forms.StatusStrip statusStrip7;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel7;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar7;
        private DevComponents.DotNetBar.TabItem tabItem6;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Button button15;
        private System.Windows.Forms.Button button20;
        private System.Windows.Forms.Button button21;
        private System.Windows.Forms.Button button22;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Button button16;
        private System.Windows.Forms.Button button17;
        private System.Windows.Forms.TextBox textBox3;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TabPage tabPage7;
        private DevComponents.DotNetBar.TabControl tabControl8;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel8;
        private System.Windows.Forms.DataGridView dataGridView8;
        private System.Windows.Forms.StatusStrip statusStrip9;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel9;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar9;
        private DevComponents.DotNetBar.TabItem tabItem9;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.ComboBox comboBox8;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button button28;
        private System.Windows.Forms.Button button29;
        private System.Windows.Forms.Button button31;
        private System.Windows.Forms.Button button23;
        private System.Windows.Forms.TextBox textBox5;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.ComboBox comboBox5;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.ComboBox comboBox6;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox comboBox7;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Button button27;
        private System.Windows.Forms.TabPage tabPage8;
        private DevComponents.DotNetBar.TabControl tabControl9;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel9;
        private System.Windows.Forms.DataGridView dataGridView9;
        private System.Windows.Forms.StatusStrip statusStrip10;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel10;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar10;
        private DevComponents.DotNetBar.TabItem tabItem10;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.Button button32;
        private System.Windows.Forms.Button button33;
        private System.Windows.Forms.Button button34;
        private System.Windows.Forms.Button button35;
        private System.Windows.Forms.Button button36;
        private System.Windows.Forms.TextBox textBox8;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.TextBox textBox7;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox textBox6;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TabPage tabPage9;
        private DevComponents.DotNetBar.TabControl tabControl7;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel7;
        private System.Windows.Forms.DataGridView dataGridView7;
        private System.Windows.Forms.StatusStrip statusStrip8;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel8;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar8;
        private DevComponents.DotNetBar.TabItem tabItem8;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.Button button24;
        private System.Windows.Forms.Button button25;
        private System.Windows.Forms.Button button26;
        private System.Windows.Forms.Button button30;
        private System.Windows.Forms.TextBox textBox4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button button38;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.RadioButton radioButton5;
        private System.Windows.Forms.RadioButton radioButton4;
        private System.Windows.Forms.RadioButton radioButton3;
        private System.Windows.Forms.Button button37;
        private System.Windows.Forms.TabPage tabPage10;
        private DevComponents.DotNetBar.RibbonBar ribbonBar11;
        private DevComponents.DotNetBar.ButtonItem buttonItem17;
        private DevComponents.DotNetBar.ButtonItem buttonItem16;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.Button button39;
        private System.Windows.Forms.DateTimePicker dateTimePicker5;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.RichTextBox richTextBox1;
        private System.Windows.Forms.RichTextBox richTextBox3;
        private System.Windows.Forms.RichTextBox richTextBox2;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.LinkLabel linkLabel1;
        private System.Windows.Forms.LinkLabel linkLabel2;
        private System.Windows.Forms.LinkLabel linkLabel4;
        private System.Windows.Forms.LinkLabel linkLabel3;
        private System.Windows.Forms.ComboBox cb_COM;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.ComboBox comboBox9;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.LinkLabel linkLabel6;
        private System.Windows.Forms.LinkLabel linkLabel5;
        private System.Windows.Forms.ComboBox comboBox10;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.RadioButton radioButton1;
        private DevComponents.DotNetBar.RibbonBar ribbonBar13;
        private DevComponents.DotNetBar.ButtonItem buttonItem19;
        private System.Windows.Forms.TabPage tabPage11;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.Button button18;
        private DevComponents.DotNetBar.TabControl tabControl2;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel2;
        private System.Windows.Forms.DataGridView dataGridView4;
        private System.Windows.Forms.StatusStrip statusStrip5;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel5;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar5;
        private DevComponents.DotNetBar.TabItem tabItem5;
        private System.Windows.Forms.Button button4;
        private System.Windows.Forms.Button button6;
        private System.Windows.Forms.Button button19;
        private System.Windows.Forms.Button button40;
        private DevComponents.DotNetBar.TabControl tabControl3;
        private DevComponents.DotNetBar.TabControlPanel tabControlPanel4;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.StatusStrip statusStrip3;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel3;
        private System.Windows.Forms.ToolStripProgressBar toolStripProgressBar3;
        private DevComponents.DotNetBar.TabItem tabItem11;
        #endregion

        public Form_Main()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Filters window messages. While the form is minimized every message goes to the default
        /// handler; otherwise any message whose WParam equals 61728 is dropped and never reaches
        /// base.WndProc. The WParam test applies to every message type, not only to system
        /// commands.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            if (this.WindowState == FormWindowState.Minimized)
            {
                base.WndProc(ref m);
                return;
            }
            // Only the low 32 bits of WParam are compared; a 64-bit value is truncated, not checked.
            if (unchecked((int)m.WParam.ToInt64()) != 61728)
            {
                base.WndProc(ref m);
            }
        }

        /// <summary>
        /// Asks for confirmation from the menu. Cancel is the default button, so pressing Enter
        /// does not quit. On OK the whole process ends with exit code 0, so nothing after this call
        /// runs.
        /// </summary>
        private void ExitApplicaiton()
        {
            if (MessageBox.Show("确定要退出抄表管理系统吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.OK)
            {
                System.Environment.Exit(0);
            }
        }

        /// <summary>
        /// FormClosing version: any answer other than OK sets e.Cancel so the window stays open. OK
        /// ends the process directly rather than letting the close finish.
        /// </summary>
        private void ExitApplicaiton(FormClosingEventArgs e)
        {
            if (MessageBox.Show("确定要退出抄表管理系统吗?", "系统提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) != DialogResult.OK)
            {
                e.Cancel = true;
                return;
            }
            System.Environment.Exit(0);
        }

        /// <summary>
        /// The window opens maximized on the first ribbon tab. The title is built from the assembly
        /// title and version plus the company name held in DBOperation's static field. The form
        /// then fills the status strip and the date pickers, and shows the dashboard page.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            DBOperation DBO = new DBOperation();

            #region *** 窗体属性
            this.WindowState = FormWindowState.Maximized;


            ribbonControl1.SelectedRibbonTabItem = ribbonTabItem1;

            this.Text = AF.GetAssemblyTitle() + " " + AF.GetAssemblyVersion() + " -- " + DBOperation.str_M_CompanyName;

            // Status text is set here as well as in timer1_Tick, so the operator and time show at
            // once instead of only after the first timer tick.
            toolStripStatusLabel1.Text = "操作员: " + DBOperation.str_M_OpeName + "(" + DBOperation.str_M_OpeCode + ")  |  系统时间: " + System.DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss");

            AF.InittoolStripProgressBar(statusStrip1, toolStripStatusLabel1, toolStripProgressBar1);
                       
            

            // Clips tabControl1 to the rectangle of tabPage1, which hides the tab headers. Pages
            // can then be changed only through ShowTitle, which sets SelectedIndex from the ribbon
            // buttons.
            tabControl1.Region = new Region(new RectangleF(tabPage1.Left, tabPage1.Top, tabPage1.Width, tabPage1.Height));

            // Both date ranges default to the last seven days: "to" is now and "from" is now minus
            // 7 days, so from day N-7 to day N, time of day included.
            dateTimePicker2.Value = System.DateTime.Now;
            dateTimePicker1.Value = System.DateTime.Now.AddDays(-7);


            dateTimePicker3.Value = System.DateTime.Now;
            dateTimePicker4.Value = System.DateTime.Now.AddDays(-7);


            #endregion

            // Shows the dashboard page (index 0) and its counts as the last step of loading,
            // reusing the ribbon button's handler.
            buttonItem5_Click(buttonItem5, e);
        }

        #region *** 主菜单

        private void buttonItem1_Click(object sender, EventArgs e)
        {
            ShellAbout(this.Handle, this.Text, "", this.Icon.Handle);
        }

        /// <summary>
        /// Sends the screen-saver system command to this form's own window, which hands it on to
        /// the default window handling.
        /// </summary>
        private void buttonItem2_Click(object sender, EventArgs e)
        {
            SendMessage(this.Handle, WM_SYSCOMMAND, SC_SCREENSAVE, 0);
        }

        private void buttonItem3_Click(object sender, EventArgs e)
        {
            Process.Start("calc.exe");
        }

        private void buttonItem4_Click(object sender, EventArgs e)
        {
            ExitApplicaiton();
        }

        /// <summary>
        /// Redraws the status label with the current time in the same format Load uses; how often
        /// depends on the timer's interval and enabled state.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            toolStripStatusLabel1.Text = "操作员: " + DBOperation.str_M_OpeName + "(" + DBOperation.str_M_OpeCode + ")  |  系统时间: " + System.DateTime.Now.ToString("yyyy年MM月dd日 HH:mm:ss");
        }

        #endregion

        #region *** 显示函数
        /// <summary>
        /// Runs the query held in str_M_SQL on a worker thread. It then pumps UI messages until the
        /// worker sets is_M_Finished. str_M_SQL must be set before calling, and the values of its ?
        /// marks, in order, in AL_M_Param. The SQL text, DS_Data
        /// and both flags are shared, so only one query can be in flight at a time.
        /// </summary>
        private void ShowDBData(DataGridView DGV_Data, ToolStripLabel staticLabel, ToolStripProgressBar toolStripProgressBar)
        {
            // A query that a click starts through the DoEvents below, while this one runs, is
            // dropped with its parameters; it would reuse the flags and DS_Data of this one.
            if (is_M_Busy)
            {
                AL_M_Param.Clear();
                return;
            }
            is_M_Busy = true;
            this.Cursor = Cursors.WaitCursor;
            staticLabel.Text = "数据查询中,请稍候...";
            toolStripProgressBar.Visible = true;
            // Unbinds the grid before the worker clears and refills DS_Data, so the grid does not
            // stay bound to a table that another thread is changing.
            DGV_Data.DataSource = null;

            // The thread is not kept or joined; completion is seen only through is_M_Finished.
            Thread threadClick = new Thread(new ThreadStart(ShowDB));
            threadClick.Start();
            // Busy wait on the UI thread: DoEvents keeps the window painting and responding to
            // clicks while the worker runs, and the loop spins until the flag turns true.
            do
            {
                Application.DoEvents();
            } while (is_M_Finished != true);

            // On failure the grid stays unbound (DataSource null), and the status label is still
            // refreshed below.
            if (is_M_IsOK == true)
            {
                #region *** 绑定数据源
                DGV_Data.DataSource = DS_Data.Tables[0];

                #endregion

            }
            toolStripProgressBar.Visible = false;
            this.Cursor = Cursors.Default;
            // Resets the shared flags for the next query; is_M_Busy is cleared last.
            is_M_IsOK = false;
            is_M_Finished = false;
            is_M_Busy = false;
            AF.SataticDataGriew(DGV_Data, staticLabel);

            // Scrolls back to the top. Row index 0 is valid only when at least one row exists,
            // hence the check.
            if (DGV_Data.RowCount > 0)
            {
                DGV_Data.FirstDisplayedScrollingRowIndex = 0;
            }
        }
        /// <summary>
        /// Worker body for ShowDBData; it runs off the UI thread. It opens its own connection from
        /// the connection string, runs str_M_SQL into DS_Data and reports through is_M_IsOK and
        /// is_M_Finished.
        /// </summary>
        private void ShowDB()
        {
            DBOperation DBO = new DBOperation();

            OleDbConnection SQLconnection = new OleDbConnection(DBO.str_M_DBConnect);
            OleDbDataAdapter Data_Adapter = new OleDbDataAdapter(str_M_SQL, SQLconnection);
            // OLE DB binds parameters by position, not by name, so every value can share the name
            // "@Param". The order of AL_M_Param must match the order of the ? marks in str_M_SQL.
            foreach (object obj in AL_M_Param)
            {
                Data_Adapter.SelectCommand.Parameters.AddWithValue("@Param", obj);
            }
            // Cleared as soon as the values are copied into the command, so the next caller starts
            // from an empty list.
            AL_M_Param.Clear();

           
            // DataSet.Clear removes rows but keeps the tables, so Fill reloads into the same
            // Tables[0] that ShowDBData binds.
            DS_Data.Clear();

            // Fill opens and closes the connection itself when it is given a closed one.
            try
            {
                Data_Adapter.Fill(DS_Data);
            }
            catch
            {
                // Any exception from Fill, whether connection or SQL, shows the same "database
                // connection failed" box, raised from the worker thread.
                MessageBox.Show("数据库连接失败,请检查", "错误提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The flags are set before returning; the finally block still runs after this
                // return and disposes the connection and adapter.
                is_M_IsOK = false;
                is_M_Finished = true;
                return;
            }
            finally
            {
                SQLconnection.Close();
                SQLconnection.Dispose();
                Data_Adapter.Dispose();
            }
            // is_M_IsOK is written before is_M_Finished, so once the UI loop ends it reads the
            // outcome of this run.
            is_M_IsOK = true;
            is_M_Finished = true;
        }
        #endregion*** 显示函数

        #region *** 第一层界面



        /// <summary>
        /// Switches the hidden-tab page and captions groupBox1 with the ribbon bar's text. Indexes
        /// used here: 0 dashboard, 1 operators, 2 tree.
        /// </summary>
        private void ShowTitle(RibbonBar ribbonbar,int i_Index)
        {
            tabControl1.SelectedIndex = i_Index;
            groupBox1.Text = ribbonbar.Text;
        }

        #endregion

        #region *** 系统维护-操作



        /// <summary>
        /// Fills dataGridView2 with the operators of the current company. AL_Data2 holds the
        /// caption first, then four header texts, then four "column@code" entries; the headers and
        /// field entries have the same count and order. Editing one list means editing the other.
        /// </summary>
        private void ShowAllOperator()
        {
            AL_Data2.Clear();
            AL_Data2.Add("操作员信息");
            AL_Data2.Add("操作员ID");
            AL_Data2.Add("操作员号");
            AL_Data2.Add("操作员姓名");
            AL_Data2.Add("操作员类型");
            AL_Data2.Add("operatorid@00000000");
            AL_Data2.Add("operatorcode@00000000");
            AL_Data2.Add("operatorname@00000000");
            AL_Data2.Add("operatortype@00000007");

            AF.TitleDataGridView(dataGridView2, tabItem11, toolStripStatusLabel3, toolStripProgressBar3, statusStrip3, AL_Data2, AppFun.i_Con_DWType1);

            // The company ID is written into the SQL text, so the query has no ? marks and
            // AL_M_Param stays empty. str_M_SQL must be set before ShowDBData, which reads it on
            // the worker.
            str_M_SQL = "select * from tb_operator where companyID=" + DBOperation.i_Con_CompanyID + " order by operatorid";
            ShowDBData(dataGridView2, toolStripStatusLabel3, toolStripProgressBar3);
        }

        #endregion
        #region *** 系统维护-菜单选择

        /// <summary>
        /// Operator page: shows page 1, then loads the operator list into its grid.
        /// </summary>
        private void buttonItem6_Click(object sender, EventArgs e)
        {
          
            ShowTitle(ribbonBar1, 1);


            ShowAllOperator();
        }
        #endregion

        #region *** 系统设置-菜单选择

        /// <summary>
        /// Reloads treeView1 on the UI thread, so the window is blocked during GetTreeData. The
        /// DoEvents call right after showing label1 lets the label paint before the block.
        /// </summary>
        private void ShowAllTree()
        {
            this.Cursor = Cursors.WaitCursor;
            label1.Visible = true;
            Application.DoEvents();

            // The nodes are cleared before refilling; otherwise each reload would append a second
            // copy of the tree.
            treeView1.Nodes.Clear();


            DBOperation DBO = new DBOperation();
            // AL_Data1 is handed to GetTreeData and then the same list to AF.ShowTreeView, so the
            // tree is built from whatever the database call left in it.
            DBO.GetTreeData(AL_Data1);

            AF.ShowTreeView(treeView1, AL_Data1,tr,childNode);
            label1.Visible = false;
            this.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Tree page: shows page 2, then rebuilds the tree from the database.
        /// </summary>
        private void buttonItem8_Click(object sender, EventArgs e)
        {
           
            
            ShowTitle(ribbonBar3, 2);

            
            ShowAllTree();
        }

        #endregion
       
       

        private void buttonItem12_Click(object sender, EventArgs e)
        {
            ExitApplicaiton();
        }

        /// <summary>
        /// Every close path, including the title-bar close button, goes through the confirmation. A
        /// confirmed close ends the process in ExitApplicaiton.
        /// </summary>
        private void Form_Main_FormClosing(object sender, FormClosingEventArgs e)
        {

            ExitApplicaiton(e);
        }

        #region *** 抄表交易
        /// <summary>
        /// Rebuilds the column layout of dataGridView3 for one meter type. It only builds headers
        /// and runs no query. The DataSource is cleared and the columns removed first, so old
        /// columns from another meter type do not stay behind. When i_Type matches none of the
        /// three type constants, the grid is left with no columns.
        /// </summary>
        private void ShowAllMeter(int i_Type)
        {

            #region *** 绑定标题

            dataGridView3.DataSource = null;
            dataGridView3.Columns.Clear();

            AL_Data3.Clear();

            if (i_Type == DBOperation.i_Con_WMeter)//水表
            {
                
                // Water meter layout: caption, then 12 header texts, then 12 field entries in the
                // same order. By position, 楼栋 (building) pairs with areaid and 房间 (room) with
                // address.
                AL_Data3.Add("水表信息");
                AL_Data3.Add("水表表号");
                AL_Data3.Add("集中器号");
                AL_Data3.Add("用户名");
                
               
                AL_Data3.Add("楼栋");
                AL_Data3.Add("房间");
                AL_Data3.Add("备注");
                AL_Data3.Add("抄表时间");
                AL_Data3.Add("当前累计流量");
                AL_Data3.Add("净流量");
                AL_Data3.Add("表剩余量");
                AL_Data3.Add("单位");
                AL_Data3.Add("抄表方式");
                AL_Data3.Add("meterno@00000000");
                AL_Data3.Add("connumber@00000000");
                AL_Data3.Add("username@00000000");
                
                AL_Data3.Add("areaid@00000020");
                AL_Data3.Add("address@00000000");
                AL_Data3.Add("etc@00000000");
                AL_Data3.Add("WRITEDATE@00000004");
                AL_Data3.Add("filed1@00000009");                
                AL_Data3.Add("filed21@00000009");
                AL_Data3.Add("filed2@00000009");
                AL_Data3.Add("dw1@00000000");
                AL_Data3.Add("saletype@00000008");
                AF.TitleDataGridView(dataGridView3, tabItem3, toolStripStatusLabel4, toolStripProgressBar4, statusStrip4, AL_Data3, AppFun.i_Con_DWType2);

            }

            if (i_Type == DBOperation.i_Con_HMeter)//热表
            {

                // Heat meter layout: caption, 21 header texts, then 21 field entries. Each 单位
                // (unit) header lines up with a dw1..dw4 field, and 瞬时流量报警 (flow alarm) lines up
                // with c1.
                AL_Data3.Add("热表信息");
                AL_Data3.Add("热表表号");
                AL_Data3.Add("集中器号");
                AL_Data3.Add("用户名");
                
                AL_Data3.Add("楼栋");
                AL_Data3.Add("房间");
               
                AL_Data3.Add("抄表时间");
                AL_Data3.Add("当前冷量");
                AL_Data3.Add("当前热量");               
                AL_Data3.Add("单位");

                AL_Data3.Add("热功率");
                AL_Data3.Add("单位");
                AL_Data3.Add("瞬时流量");
                AL_Data3.Add("单位");
                AL_Data3.Add("瞬时流量报警");
                AL_Data3.Add("累计流量");
                AL_Data3.Add("单位");
                AL_Data3.Add("压力(MPa)");
                AL_Data3.Add("供水温度(°C)");
                AL_Data3.Add("回水温度(°C)");
                AL_Data3.Add("累计工作时间(小时)");
                AL_Data3.Add("抄表方式");
                AL_Data3.Add("meterno@00000000");
                AL_Data3.Add("connumber@00000000");
                AL_Data3.Add("username@00000000");
              
                AL_Data3.Add("areaid@00000020");
                AL_Data3.Add("address@00000000");
                AL_Data3.Add("WRITEDATE@00000004");
                AL_Data3.Add("filed1@00000006");
                AL_Data3.Add("filed2@00000006");
                AL_Data3.Add("dw1@00000000");
                AL_Data3.Add("filed3@00000006");
                AL_Data3.Add("dw2@00000000");
                AL_Data3.Add("filed4@00000006");
                AL_Data3.Add("dw3@00000000");
                AL_Data3.Add("c1@00000000");
                AL_Data3.Add("filed5@00000006");
                AL_Data3.Add("dw4@00000000");
                AL_Data3.Add("filed9@00000006");
                AL_Data3.Add("filed6@00000009");
                
                AL_Data3.Add("filed7@00000009");
                AL_Data3.Add("filed8@00000010");
               
                AL_Data3.Add("saletype@00000008");
                AF.TitleDataGridView(dataGridView3, tabItem3, toolStripStatusLabel4, toolStripProgressBar4, statusStrip4, AL_Data3, AppFun.i_Con_DWType2);

            }


            if (i_Type == DBOperation.i_Con_LMeter)//流量计
            {
                // Flow meter layout: caption, 15 header texts, then 15 field entries; filed1 to
                // filed6 follow the six measurement headers in order, from instant flow to
                // frequency.
                AL_Data3.Add("流量计信息");
                AL_Data3.Add("表号");
                AL_Data3.Add("集中器号");
                AL_Data3.Add("用户名");
                
               
                AL_Data3.Add("楼栋");
                AL_Data3.Add("房间");
                AL_Data3.Add("备注");
                AL_Data3.Add("抄表时间");
                AL_Data3.Add("瞬时流量");
                AL_Data3.Add("工况流量");
                AL_Data3.Add("累计量");
                AL_Data3.Add("温度(°C)");
                AL_Data3.Add("压力(kPa)");
                AL_Data3.Add("频率(Hz)");
                AL_Data3.Add("单位");
                AL_Data3.Add("抄表方式");
                AL_Data3.Add("meterno@00000000");
                AL_Data3.Add("connumber@00000000");
                AL_Data3.Add("username@00000000");
                
                
                AL_Data3.Add("areaid@00000020");
                AL_Data3.Add("address@00000000");
                AL_Data3.Add("etc@00000000");
                AL_Data3.Add("WRITEDATE@00000004");
                AL_Data3.Add("filed1@00000006");
                AL_Data3.Add("filed2@00000006");
                AL_Data3.Add("filed3@00000006");
                AL_Data3.Add("filed4@00000006");
                AL_Data3.Add("filed5@00000006");
                AL_Data3.Add("filed6@00000006");
                AL_Data3.Add("dw1@00000000");
                AL_Data3.Add("saletype@00000008");
                AF.TitleDataGridView(dataGridView3, tabItem3, toolStripStatusLabel4, toolStripProgressBar4, statusStrip4, AL_Data3, AppFun.i_Con_DWType2);

            }


            #endregion


        }
        #endregion

        #region *** 系统设置-菜单选择
        /// <summary>
        /// Dashboard page. It shows page 0, then fills three labels with the counts of
        /// concentrators, meters and reading records read from the database on the UI thread.
        /// </summary>
        private void buttonItem5_Click(object sender, EventArgs e)
        {
            // Start at 0 and are passed by ref; any count that GetAllInfoN does not set is shown
            // as 0.
            int i_dzq = 0;
            int i_zb = 0;
            int i_jls = 0;

            DBOperation DBO = new DBOperation();
            ShowTitle(ribbonBar2, 0);


            // Lets the page switch paint before the blocking database call and the wait cursor.
            Application.DoEvents();
            this.Cursor = Cursors.WaitCursor;

            DBO.GetAllInfoN(ref i_dzq, ref i_zb, ref i_jls);


            label23.Text = "集中器数量: " + i_dzq.ToString() + "只";
            label24.Text = "表具数量: " + i_zb.ToString() + "只";
            label25.Text = "抄表记录: " + i_jls.ToString() + "次";

            this.Cursor = Cursors.Default;

        }

        #endregion
        
    }
}
