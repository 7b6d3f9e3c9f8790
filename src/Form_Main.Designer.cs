namespace IMMIS
{
    partial class Form_Main
    {
        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.ribbonControl1 = new DevComponents.DotNetBar.RibbonControl();
            this.ribbonPanel1 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonPanel2 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonPanel3 = new DevComponents.DotNetBar.RibbonPanel();
            this.ribbonTabItem1 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItem2 = new DevComponents.DotNetBar.RibbonTabItem();
            this.ribbonTabItem3 = new DevComponents.DotNetBar.RibbonTabItem();
            this.office2007StartButton1 = new DevComponents.DotNetBar.Office2007StartButton();
            this.ribbonBar2 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar4 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar5 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar6 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar8 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar9 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar11 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar1 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar3 = new DevComponents.DotNetBar.RibbonBar();
            this.ribbonBar13 = new DevComponents.DotNetBar.RibbonBar();
            this.buttonItem1 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem2 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem3 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem4 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem5 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem6 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem7 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem8 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem9 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem10 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem11 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem13 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem14 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem17 = new DevComponents.DotNetBar.ButtonItem();
            this.buttonItem19 = new DevComponents.DotNetBar.ButtonItem();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.tabPage4 = new System.Windows.Forms.TabPage();
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.tabPage6 = new System.Windows.Forms.TabPage();
            this.tabPage7 = new System.Windows.Forms.TabPage();
            this.tabPage8 = new System.Windows.Forms.TabPage();
            this.tabPage9 = new System.Windows.Forms.TabPage();
            this.tabPage10 = new System.Windows.Forms.TabPage();
            this.tabPage11 = new System.Windows.Forms.TabPage();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.tabControl3 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel4 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem11 = new DevComponents.DotNetBar.TabItem();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.statusStrip3 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel3 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar3 = new System.Windows.Forms.ToolStripProgressBar();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.panel3 = new System.Windows.Forms.Panel();
            this.button7 = new System.Windows.Forms.Button();
            this.button8 = new System.Windows.Forms.Button();
            this.button9 = new System.Windows.Forms.Button();
            this.button10 = new System.Windows.Forms.Button();
            this.button11 = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.展开ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.收起ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.修改ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.删除ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label28 = new System.Windows.Forms.Label();
            this.comboBox10 = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox3 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comboBox4 = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dateTimePicker1 = new System.Windows.Forms.DateTimePicker();
            this.label7 = new System.Windows.Forms.Label();
            this.dateTimePicker2 = new System.Windows.Forms.DateTimePicker();
            this.button2 = new System.Windows.Forms.Button();
            this.tabControl4 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel3 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem3 = new DevComponents.DotNetBar.TabItem();
            this.dataGridView3 = new System.Windows.Forms.DataGridView();
            this.statusStrip4 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel4 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar4 = new System.Windows.Forms.ToolStripProgressBar();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.textBox2 = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.dateTimePicker4 = new System.Windows.Forms.DateTimePicker();
            this.label9 = new System.Windows.Forms.Label();
            this.dateTimePicker3 = new System.Windows.Forms.DateTimePicker();
            this.button12 = new System.Windows.Forms.Button();
            this.tabControl5 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel5 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem1 = new DevComponents.DotNetBar.TabItem();
            this.dataGridView5 = new System.Windows.Forms.DataGridView();
            this.statusStrip6 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel6 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar6 = new System.Windows.Forms.ToolStripProgressBar();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.label11 = new System.Windows.Forms.Label();
            this.textBox3 = new System.Windows.Forms.TextBox();
            this.button17 = new System.Windows.Forms.Button();
            this.button16 = new System.Windows.Forms.Button();
            this.button15 = new System.Windows.Forms.Button();
            this.button20 = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.comboBox9 = new System.Windows.Forms.ComboBox();
            this.linkLabel5 = new System.Windows.Forms.LinkLabel();
            this.linkLabel6 = new System.Windows.Forms.LinkLabel();
            this.linkLabel3 = new System.Windows.Forms.LinkLabel();
            this.linkLabel4 = new System.Windows.Forms.LinkLabel();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.dateTimePicker5 = new System.Windows.Forms.DateTimePicker();
            this.button39 = new System.Windows.Forms.Button();
            this.tabControl6 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel6 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem6 = new DevComponents.DotNetBar.TabItem();
            this.dataGridView6 = new System.Windows.Forms.DataGridView();
            this.statusStrip7 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel7 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar7 = new System.Windows.Forms.ToolStripProgressBar();
            this.panel8 = new System.Windows.Forms.Panel();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.label14 = new System.Windows.Forms.Label();
            this.textBox5 = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.comboBox5 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBox6 = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.comboBox7 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.comboBox8 = new System.Windows.Forms.ComboBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cb_COM = new System.Windows.Forms.ComboBox();
            this.button27 = new System.Windows.Forms.Button();
            this.button28 = new System.Windows.Forms.Button();
            this.button31 = new System.Windows.Forms.Button();
            this.button29 = new System.Windows.Forms.Button();
            this.button37 = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.radioButton3 = new System.Windows.Forms.RadioButton();
            this.radioButton4 = new System.Windows.Forms.RadioButton();
            this.radioButton5 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.button38 = new System.Windows.Forms.Button();
            this.button4 = new System.Windows.Forms.Button();
            this.linkLabel1 = new System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new System.Windows.Forms.LinkLabel();
            this.tabControl8 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel8 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem9 = new DevComponents.DotNetBar.TabItem();
            this.dataGridView8 = new System.Windows.Forms.DataGridView();
            this.statusStrip9 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel9 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar9 = new System.Windows.Forms.ToolStripProgressBar();
            this.panel9 = new System.Windows.Forms.Panel();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.label20 = new System.Windows.Forms.Label();
            this.textBox6 = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.textBox7 = new System.Windows.Forms.TextBox();
            this.button36 = new System.Windows.Forms.Button();
            this.button32 = new System.Windows.Forms.Button();
            this.button34 = new System.Windows.Forms.Button();
            this.button35 = new System.Windows.Forms.Button();
            this.tabControl9 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel9 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem10 = new DevComponents.DotNetBar.TabItem();
            this.dataGridView9 = new System.Windows.Forms.DataGridView();
            this.statusStrip10 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel10 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar10 = new System.Windows.Forms.ToolStripProgressBar();
            this.panel7 = new System.Windows.Forms.Panel();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.label15 = new System.Windows.Forms.Label();
            this.textBox4 = new System.Windows.Forms.TextBox();
            this.button30 = new System.Windows.Forms.Button();
            this.button24 = new System.Windows.Forms.Button();
            this.button25 = new System.Windows.Forms.Button();
            this.button26 = new System.Windows.Forms.Button();
            this.tabControl7 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel7 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem8 = new DevComponents.DotNetBar.TabItem();
            this.dataGridView7 = new System.Windows.Forms.DataGridView();
            this.statusStrip8 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel8 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar8 = new System.Windows.Forms.ToolStripProgressBar();
            this.button18 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.tabControl2 = new DevComponents.DotNetBar.TabControl();
            this.tabControlPanel2 = new DevComponents.DotNetBar.TabControlPanel();
            this.tabItem5 = new DevComponents.DotNetBar.TabItem();
            this.dataGridView4 = new System.Windows.Forms.DataGridView();
            this.statusStrip5 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel5 = new System.Windows.Forms.ToolStripStatusLabel();
            this.toolStripProgressBar5 = new System.Windows.Forms.ToolStripProgressBar();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView7)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).BeginInit();
            this.SuspendLayout();
            //
            // ribbonControl1
            //
            this.ribbonControl1.Controls.Add(this.ribbonPanel1);
            this.ribbonControl1.Controls.Add(this.ribbonPanel2);
            this.ribbonControl1.Controls.Add(this.ribbonPanel3);
            this.ribbonControl1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ribbonControl1.Size = new System.Drawing.Size(1000, 110);
            this.ribbonControl1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.office2007StartButton1, this.ribbonTabItem1, this.ribbonTabItem2, this.ribbonTabItem3 });
            this.ribbonControl1.Name = "ribbonControl1";
            //
            // ribbonPanel1
            //
            this.ribbonPanel1.Controls.Add(this.ribbonBar5);
            this.ribbonPanel1.Controls.Add(this.ribbonBar4);
            this.ribbonPanel1.Controls.Add(this.ribbonBar2);
            this.ribbonPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel1.Name = "ribbonPanel1";
            //
            // ribbonPanel2
            //
            this.ribbonPanel2.Controls.Add(this.ribbonBar11);
            this.ribbonPanel2.Controls.Add(this.ribbonBar9);
            this.ribbonPanel2.Controls.Add(this.ribbonBar8);
            this.ribbonPanel2.Controls.Add(this.ribbonBar6);
            this.ribbonPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel2.Name = "ribbonPanel2";
            //
            // ribbonPanel3
            //
            this.ribbonPanel3.Controls.Add(this.ribbonBar13);
            this.ribbonPanel3.Controls.Add(this.ribbonBar3);
            this.ribbonPanel3.Controls.Add(this.ribbonBar1);
            this.ribbonPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ribbonPanel3.Name = "ribbonPanel3";
            //
            // ribbonTabItem1
            //
            this.ribbonTabItem1.Panel = this.ribbonPanel1;
            this.ribbonTabItem1.Text = "抄表管理";
            this.ribbonTabItem1.Name = "ribbonTabItem1";
            this.ribbonTabItem1.Click += new System.EventHandler(this.ribbonTabItem1_Click);
            //
            // ribbonTabItem2
            //
            this.ribbonTabItem2.Panel = this.ribbonPanel2;
            this.ribbonTabItem2.Text = "档案管理";
            this.ribbonTabItem2.Name = "ribbonTabItem2";
            //
            // ribbonTabItem3
            //
            this.ribbonTabItem3.Panel = this.ribbonPanel3;
            this.ribbonTabItem3.Text = "系统设置";
            this.ribbonTabItem3.Name = "ribbonTabItem3";
            //
            // office2007StartButton1
            //
            this.office2007StartButton1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.buttonItem1, this.buttonItem2, this.buttonItem3, this.buttonItem4 });
            this.office2007StartButton1.Text = "开始";
            this.office2007StartButton1.Name = "office2007StartButton1";
            //
            // ribbonBar2
            //
            this.ribbonBar2.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar2.Size = new System.Drawing.Size(80, 80);
            this.ribbonBar2.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.buttonItem5 });
            this.ribbonBar2.Text = "首页";
            this.ribbonBar2.Name = "ribbonBar2";
            //
            // ribbonBar4
            //
            this.ribbonBar4.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar4.Size = new System.Drawing.Size(80, 80);
            this.ribbonBar4.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.buttonItem7 });
            this.ribbonBar4.Text = "抄表数据";
            this.ribbonBar4.Name = "ribbonBar4";
            //
            // ribbonBar5
            //
            this.ribbonBar5.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar5.Size = new System.Drawing.Size(80, 80);
            this.ribbonBar5.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.buttonItem9 });
            this.ribbonBar5.Text = "充值记录";
            this.ribbonBar5.Name = "ribbonBar5";
            //
            // ribbonBar6
            //
            this.ribbonBar6.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar6.Size = new System.Drawing.Size(80, 80);
            this.ribbonBar6.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.buttonItem10 });
            this.ribbonBar6.Text = "集中器";
            this.ribbonBar6.Name = "ribbonBar6";
            //
            // ribbonBar8
            //
            this.ribbonBar8.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar8.Size = new System.Drawing.Size(80, 80);
            this.ribbonBar8.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.buttonItem11 });
            this.ribbonBar8.Text = "表具";
            this.ribbonBar8.Name = "ribbonBar8";
            //
            // ribbonBar9
            //
            this.ribbonBar9.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar9.Size = new System.Drawing.Size(170, 80);
            this.ribbonBar9.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.buttonItem13, this.buttonItem14 });
            this.ribbonBar9.Text = "用户与定时方案";
            this.ribbonBar9.Name = "ribbonBar9";
            //
            // ribbonBar11
            //
            this.ribbonBar11.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar11.Size = new System.Drawing.Size(80, 80);
            this.ribbonBar11.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.buttonItem17 });
            this.ribbonBar11.Text = "水价";
            this.ribbonBar11.Name = "ribbonBar11";
            //
            // ribbonBar1
            //
            this.ribbonBar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar1.Size = new System.Drawing.Size(80, 80);
            this.ribbonBar1.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.buttonItem6 });
            this.ribbonBar1.Text = "操作员";
            this.ribbonBar1.Name = "ribbonBar1";
            //
            // ribbonBar3
            //
            this.ribbonBar3.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar3.Size = new System.Drawing.Size(80, 80);
            this.ribbonBar3.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.buttonItem8 });
            this.ribbonBar3.Text = "区域";
            this.ribbonBar3.Name = "ribbonBar3";
            //
            // ribbonBar13
            //
            this.ribbonBar13.Dock = System.Windows.Forms.DockStyle.Left;
            this.ribbonBar13.Size = new System.Drawing.Size(80, 80);
            this.ribbonBar13.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] { this.buttonItem19 });
            this.ribbonBar13.Text = "退出";
            this.ribbonBar13.Name = "ribbonBar13";
            //
            // buttonItem1
            //
            this.buttonItem1.Text = "关于";
            this.buttonItem1.Name = "buttonItem1";
            this.buttonItem1.Click += new System.EventHandler(this.buttonItem1_Click);
            //
            // buttonItem2
            //
            this.buttonItem2.Text = "屏幕保护";
            this.buttonItem2.Name = "buttonItem2";
            this.buttonItem2.Click += new System.EventHandler(this.buttonItem2_Click);
            //
            // buttonItem3
            //
            this.buttonItem3.Text = "计算器";
            this.buttonItem3.Name = "buttonItem3";
            this.buttonItem3.Click += new System.EventHandler(this.buttonItem3_Click);
            //
            // buttonItem4
            //
            this.buttonItem4.Text = "退出";
            this.buttonItem4.Name = "buttonItem4";
            this.buttonItem4.Click += new System.EventHandler(this.buttonItem4_Click);
            //
            // buttonItem5
            //
            this.buttonItem5.Text = "首页";
            this.buttonItem5.Name = "buttonItem5";
            this.buttonItem5.Click += new System.EventHandler(this.buttonItem5_Click);
            //
            // buttonItem6
            //
            this.buttonItem6.Text = "操作员";
            this.buttonItem6.Name = "buttonItem6";
            this.buttonItem6.Click += new System.EventHandler(this.buttonItem6_Click);
            //
            // buttonItem7
            //
            this.buttonItem7.Text = "抄表数据";
            this.buttonItem7.Name = "buttonItem7";
            this.buttonItem7.Click += new System.EventHandler(this.buttonItem7_Click);
            //
            // buttonItem8
            //
            this.buttonItem8.Text = "区域设置";
            this.buttonItem8.Name = "buttonItem8";
            this.buttonItem8.Click += new System.EventHandler(this.buttonItem8_Click);
            //
            // buttonItem9
            //
            this.buttonItem9.Text = "充值记录";
            this.buttonItem9.Name = "buttonItem9";
            this.buttonItem9.Click += new System.EventHandler(this.buttonItem9_Click);
            //
            // buttonItem10
            //
            this.buttonItem10.Text = "集中器";
            this.buttonItem10.Name = "buttonItem10";
            this.buttonItem10.Click += new System.EventHandler(this.buttonItem10_Click);
            //
            // buttonItem11
            //
            this.buttonItem11.Text = "表具";
            this.buttonItem11.Name = "buttonItem11";
            this.buttonItem11.Click += new System.EventHandler(this.buttonItem11_Click);
            //
            // buttonItem13
            //
            this.buttonItem13.Text = "用户";
            this.buttonItem13.Name = "buttonItem13";
            this.buttonItem13.Click += new System.EventHandler(this.buttonItem13_Click);
            //
            // buttonItem14
            //
            this.buttonItem14.Text = "定时方案";
            this.buttonItem14.Name = "buttonItem14";
            this.buttonItem14.Click += new System.EventHandler(this.buttonItem14_Click);
            //
            // buttonItem17
            //
            this.buttonItem17.Text = "水价设置";
            this.buttonItem17.Name = "buttonItem17";
            this.buttonItem17.Click += new System.EventHandler(this.buttonItem17_Click);
            //
            // buttonItem19
            //
            this.buttonItem19.Text = "退出系统";
            this.buttonItem19.Name = "buttonItem19";
            this.buttonItem19.Click += new System.EventHandler(this.buttonItem19_Click);
            //
            // statusStrip1
            //
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel1, this.toolStripProgressBar1 });
            this.statusStrip1.Name = "statusStrip1";
            //
            // toolStripStatusLabel1
            //
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            //
            // toolStripProgressBar1
            //
            this.toolStripProgressBar1.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar1.Name = "toolStripProgressBar1";
            //
            // timer1
            //
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            //
            // panel1
            //
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Name = "panel1";
            //
            // groupBox1
            //
            this.groupBox1.Controls.Add(this.tabControl1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            //
            // tabControl1
            //
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.Add(this.tabPage4);
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage6);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.Add(this.tabPage8);
            this.tabControl1.Controls.Add(this.tabPage9);
            this.tabControl1.Controls.Add(this.tabPage10);
            this.tabControl1.Controls.Add(this.tabPage11);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Name = "tabControl1";
            //
            // tabPage1
            //
            this.tabPage1.Controls.Add(this.label23);
            this.tabPage1.Controls.Add(this.label24);
            this.tabPage1.Controls.Add(this.label25);
            this.tabPage1.Text = "首页";
            this.tabPage1.Name = "tabPage1";
            //
            // tabPage2
            //
            this.tabPage2.Controls.Add(this.tabControl3);
            this.tabPage2.Text = "操作员";
            this.tabPage2.Name = "tabPage2";
            //
            // tabPage3
            //
            this.tabPage3.Controls.Add(this.treeView1);
            this.tabPage3.Controls.Add(this.panel3);
            this.tabPage3.Controls.Add(this.label1);
            this.tabPage3.Text = "区域";
            this.tabPage3.Name = "tabPage3";
            //
            // tabPage4
            //
            this.tabPage4.Controls.Add(this.tabControl4);
            this.tabPage4.Controls.Add(this.panel4);
            this.tabPage4.Text = "抄表数据";
            this.tabPage4.Name = "tabPage4";
            //
            // tabPage5
            //
            this.tabPage5.Controls.Add(this.tabControl5);
            this.tabPage5.Controls.Add(this.panel5);
            this.tabPage5.Text = "充值记录";
            this.tabPage5.Name = "tabPage5";
            //
            // tabPage6
            //
            this.tabPage6.Controls.Add(this.tabControl6);
            this.tabPage6.Controls.Add(this.panel6);
            this.tabPage6.Text = "集中器";
            this.tabPage6.Name = "tabPage6";
            //
            // tabPage7
            //
            this.tabPage7.Controls.Add(this.tabControl8);
            this.tabPage7.Controls.Add(this.panel8);
            this.tabPage7.Text = "表具";
            this.tabPage7.Name = "tabPage7";
            //
            // tabPage8
            //
            this.tabPage8.Controls.Add(this.tabControl9);
            this.tabPage8.Controls.Add(this.panel9);
            this.tabPage8.Text = "用户";
            this.tabPage8.Name = "tabPage8";
            //
            // tabPage9
            //
            this.tabPage9.Controls.Add(this.tabControl7);
            this.tabPage9.Controls.Add(this.panel7);
            this.tabPage9.Text = "定时方案";
            this.tabPage9.Name = "tabPage9";
            //
            // tabPage10
            //
            this.tabPage10.Text = "";
            this.tabPage10.Name = "tabPage10";
            //
            // tabPage11
            //
            this.tabPage11.Controls.Add(this.tabControl2);
            this.tabPage11.Controls.Add(this.button18);
            this.tabPage11.Controls.Add(this.button3);
            this.tabPage11.Controls.Add(this.button1);
            this.tabPage11.Padding = new System.Windows.Forms.Padding(0, 40, 0, 0);
            this.tabPage11.Text = "水价";
            this.tabPage11.Name = "tabPage11";
            //
            // label23
            //
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("WenQuanYi Micro Hei", 15F);
            this.label23.Location = new System.Drawing.Point(60, 60);
            this.label23.Text = "集中器数量:";
            this.label23.Name = "label23";
            //
            // label24
            //
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("WenQuanYi Micro Hei", 15F);
            this.label24.Location = new System.Drawing.Point(60, 110);
            this.label24.Text = "表具数量:";
            this.label24.Name = "label24";
            //
            // label25
            //
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("WenQuanYi Micro Hei", 15F);
            this.label25.Location = new System.Drawing.Point(60, 160);
            this.label25.Text = "抄表记录:";
            this.label25.Name = "label25";
            //
            // tabControl3
            //
            this.tabControl3.Controls.Add(this.tabControlPanel4);
            this.tabControl3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl3.Tabs.Add(this.tabItem11);
            this.tabControl3.Name = "tabControl3";
            //
            // tabControlPanel4
            //
            this.tabControlPanel4.Controls.Add(this.dataGridView2);
            this.tabControlPanel4.Controls.Add(this.statusStrip3);
            this.tabControlPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel4.TabItem = this.tabItem11;
            this.tabControlPanel4.Name = "tabControlPanel4";
            //
            // tabItem11
            //
            this.tabItem11.AttachedControl = this.tabControlPanel4;
            this.tabItem11.Text = "操作员信息";
            this.tabItem11.Name = "tabItem11";
            //
            // dataGridView2
            //
            this.dataGridView2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView2.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView2_CellFormatting);
            //
            // statusStrip3
            //
            this.statusStrip3.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel3, this.toolStripProgressBar3 });
            this.statusStrip3.Name = "statusStrip3";
            //
            // toolStripStatusLabel3
            //
            this.toolStripStatusLabel3.Name = "toolStripStatusLabel3";
            //
            // toolStripProgressBar3
            //
            this.toolStripProgressBar3.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar3.Name = "toolStripProgressBar3";
            //
            // treeView1
            //
            this.treeView1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.Name = "treeView1";
            //
            // panel3
            //
            this.panel3.Controls.Add(this.button7);
            this.panel3.Controls.Add(this.button8);
            this.panel3.Controls.Add(this.button9);
            this.panel3.Controls.Add(this.button10);
            this.panel3.Controls.Add(this.button11);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Right;
            this.panel3.Size = new System.Drawing.Size(120, 300);
            this.panel3.Name = "panel3";
            //
            // button7
            //
            this.button7.Location = new System.Drawing.Point(15, 15);
            this.button7.Size = new System.Drawing.Size(90, 25);
            this.button7.Text = "添加小区";
            this.button7.Name = "button7";
            this.button7.Click += new System.EventHandler(this.button7_Click);
            //
            // button8
            //
            this.button8.Location = new System.Drawing.Point(15, 50);
            this.button8.Size = new System.Drawing.Size(90, 25);
            this.button8.Text = "添加楼栋";
            this.button8.Name = "button8";
            this.button8.Click += new System.EventHandler(this.button8_Click);
            //
            // button9
            //
            this.button9.Location = new System.Drawing.Point(15, 85);
            this.button9.Size = new System.Drawing.Size(90, 25);
            this.button9.Text = "添加单元";
            this.button9.Name = "button9";
            this.button9.Click += new System.EventHandler(this.button9_Click);
            //
            // button10
            //
            this.button10.Location = new System.Drawing.Point(15, 120);
            this.button10.Size = new System.Drawing.Size(90, 25);
            this.button10.Text = "修改";
            this.button10.Name = "button10";
            this.button10.Click += new System.EventHandler(this.修改ToolStripMenuItem_Click);
            //
            // button11
            //
            this.button11.Location = new System.Drawing.Point(15, 155);
            this.button11.Size = new System.Drawing.Size(90, 25);
            this.button11.Text = "删除";
            this.button11.Name = "button11";
            this.button11.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            //
            // label1
            //
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(20, 20);
            this.label1.Text = "正在加载,请稍候...";
            this.label1.Visible = false;
            this.label1.Name = "label1";
            //
            // contextMenuStrip1
            //
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.展开ToolStripMenuItem, this.收起ToolStripMenuItem, this.修改ToolStripMenuItem, this.删除ToolStripMenuItem });
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            //
            // 展开ToolStripMenuItem
            //
            this.展开ToolStripMenuItem.Text = "展开";
            this.展开ToolStripMenuItem.Name = "展开ToolStripMenuItem";
            this.展开ToolStripMenuItem.Click += new System.EventHandler(this.展开ToolStripMenuItem_Click);
            //
            // 收起ToolStripMenuItem
            //
            this.收起ToolStripMenuItem.Text = "收起";
            this.收起ToolStripMenuItem.Name = "收起ToolStripMenuItem";
            this.收起ToolStripMenuItem.Click += new System.EventHandler(this.收起ToolStripMenuItem_Click);
            //
            // 修改ToolStripMenuItem
            //
            this.修改ToolStripMenuItem.Text = "修改";
            this.修改ToolStripMenuItem.Name = "修改ToolStripMenuItem";
            this.修改ToolStripMenuItem.Click += new System.EventHandler(this.修改ToolStripMenuItem_Click);
            //
            // 删除ToolStripMenuItem
            //
            this.删除ToolStripMenuItem.Text = "删除";
            this.删除ToolStripMenuItem.Name = "删除ToolStripMenuItem";
            this.删除ToolStripMenuItem.Click += new System.EventHandler(this.删除ToolStripMenuItem_Click);
            //
            // panel4
            //
            this.panel4.Controls.Add(this.groupBox2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Size = new System.Drawing.Size(1000, 70);
            this.panel4.Name = "panel4";
            //
            // groupBox2
            //
            this.groupBox2.Controls.Add(this.label28);
            this.groupBox2.Controls.Add(this.comboBox10);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.comboBox2);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.comboBox3);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.comboBox4);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.dateTimePicker1);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.dateTimePicker2);
            this.groupBox2.Controls.Add(this.button2);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Text = "查询条件";
            this.groupBox2.Name = "groupBox2";
            //
            // label28
            //
            this.label28.AutoSize = true;
            this.label28.Location = new System.Drawing.Point(10, 28);
            this.label28.Text = "类型";
            this.label28.Name = "label28";
            //
            // comboBox10
            //
            this.comboBox10.Items.AddRange(new object[] { "水表", "热表", "流量计" });
            this.comboBox10.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox10.Location = new System.Drawing.Point(45, 24);
            this.comboBox10.Size = new System.Drawing.Size(80, 25);
            this.comboBox10.Name = "comboBox10";
            this.comboBox10.SelectedIndexChanged += new System.EventHandler(this.comboBox10_SelectedIndexChanged);
            //
            // label3
            //
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(135, 28);
            this.label3.Text = "小区";
            this.label3.Name = "label3";
            //
            // comboBox2
            //
            this.comboBox2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox2.Location = new System.Drawing.Point(170, 24);
            this.comboBox2.Size = new System.Drawing.Size(110, 25);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.SelectedIndexChanged += new System.EventHandler(this.comboBox2_SelectedIndexChanged);
            //
            // label4
            //
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(290, 28);
            this.label4.Text = "楼栋";
            this.label4.Name = "label4";
            //
            // comboBox3
            //
            this.comboBox3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox3.Location = new System.Drawing.Point(325, 24);
            this.comboBox3.Size = new System.Drawing.Size(110, 25);
            this.comboBox3.Name = "comboBox3";
            this.comboBox3.SelectedIndexChanged += new System.EventHandler(this.comboBox3_SelectedIndexChanged);
            //
            // label5
            //
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(445, 28);
            this.label5.Text = "单元";
            this.label5.Name = "label5";
            //
            // comboBox4
            //
            this.comboBox4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox4.Location = new System.Drawing.Point(480, 24);
            this.comboBox4.Size = new System.Drawing.Size(110, 25);
            this.comboBox4.Name = "comboBox4";
            //
            // label6
            //
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(600, 28);
            this.label6.Text = "从";
            this.label6.Name = "label6";
            //
            // dateTimePicker1
            //
            this.dateTimePicker1.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker1.Location = new System.Drawing.Point(625, 24);
            this.dateTimePicker1.Size = new System.Drawing.Size(130, 25);
            this.dateTimePicker1.Name = "dateTimePicker1";
            //
            // label7
            //
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(765, 28);
            this.label7.Text = "到";
            this.label7.Name = "label7";
            //
            // dateTimePicker2
            //
            this.dateTimePicker2.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker2.Location = new System.Drawing.Point(790, 24);
            this.dateTimePicker2.Size = new System.Drawing.Size(130, 25);
            this.dateTimePicker2.Name = "dateTimePicker2";
            //
            // button2
            //
            this.button2.Location = new System.Drawing.Point(935, 23);
            this.button2.Size = new System.Drawing.Size(75, 25);
            this.button2.Text = "查询";
            this.button2.Name = "button2";
            this.button2.Click += new System.EventHandler(this.button2_Click);
            //
            // tabControl4
            //
            this.tabControl4.Controls.Add(this.tabControlPanel3);
            this.tabControl4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl4.Tabs.Add(this.tabItem3);
            this.tabControl4.Name = "tabControl4";
            //
            // tabControlPanel3
            //
            this.tabControlPanel3.Controls.Add(this.dataGridView3);
            this.tabControlPanel3.Controls.Add(this.statusStrip4);
            this.tabControlPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel3.TabItem = this.tabItem3;
            this.tabControlPanel3.Name = "tabControlPanel3";
            //
            // tabItem3
            //
            this.tabItem3.AttachedControl = this.tabControlPanel3;
            this.tabItem3.Text = "抄表数据";
            this.tabItem3.Name = "tabItem3";
            //
            // dataGridView3
            //
            this.dataGridView3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView3.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView3.Name = "dataGridView3";
            this.dataGridView3.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView3_CellFormatting);
            //
            // statusStrip4
            //
            this.statusStrip4.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel4, this.toolStripProgressBar4 });
            this.statusStrip4.Name = "statusStrip4";
            //
            // toolStripStatusLabel4
            //
            this.toolStripStatusLabel4.Name = "toolStripStatusLabel4";
            //
            // toolStripProgressBar4
            //
            this.toolStripProgressBar4.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar4.Name = "toolStripProgressBar4";
            //
            // panel5
            //
            this.panel5.Controls.Add(this.groupBox3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Size = new System.Drawing.Size(1000, 70);
            this.panel5.Name = "panel5";
            //
            // groupBox3
            //
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.textBox1);
            this.groupBox3.Controls.Add(this.label10);
            this.groupBox3.Controls.Add(this.textBox2);
            this.groupBox3.Controls.Add(this.label8);
            this.groupBox3.Controls.Add(this.dateTimePicker4);
            this.groupBox3.Controls.Add(this.label9);
            this.groupBox3.Controls.Add(this.dateTimePicker3);
            this.groupBox3.Controls.Add(this.button12);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Text = "查询条件";
            this.groupBox3.Name = "groupBox3";
            //
            // label2
            //
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(10, 28);
            this.label2.Text = "表号";
            this.label2.Name = "label2";
            //
            // textBox1
            //
            this.textBox1.Location = new System.Drawing.Point(45, 24);
            this.textBox1.Size = new System.Drawing.Size(110, 25);
            this.textBox1.Name = "textBox1";
            //
            // label10
            //
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(165, 28);
            this.label10.Text = "用户名";
            this.label10.Name = "label10";
            //
            // textBox2
            //
            this.textBox2.Location = new System.Drawing.Point(215, 24);
            this.textBox2.Size = new System.Drawing.Size(110, 25);
            this.textBox2.Name = "textBox2";
            //
            // label8
            //
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(335, 28);
            this.label8.Text = "从";
            this.label8.Name = "label8";
            //
            // dateTimePicker4
            //
            this.dateTimePicker4.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker4.Location = new System.Drawing.Point(360, 24);
            this.dateTimePicker4.Size = new System.Drawing.Size(130, 25);
            this.dateTimePicker4.Name = "dateTimePicker4";
            //
            // label9
            //
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(500, 28);
            this.label9.Text = "到";
            this.label9.Name = "label9";
            //
            // dateTimePicker3
            //
            this.dateTimePicker3.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker3.Location = new System.Drawing.Point(525, 24);
            this.dateTimePicker3.Size = new System.Drawing.Size(130, 25);
            this.dateTimePicker3.Name = "dateTimePicker3";
            //
            // button12
            //
            this.button12.Location = new System.Drawing.Point(670, 23);
            this.button12.Size = new System.Drawing.Size(75, 25);
            this.button12.Text = "查询";
            this.button12.Name = "button12";
            this.button12.Click += new System.EventHandler(this.button12_Click);
            //
            // tabControl5
            //
            this.tabControl5.Controls.Add(this.tabControlPanel5);
            this.tabControl5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl5.Tabs.Add(this.tabItem1);
            this.tabControl5.Name = "tabControl5";
            //
            // tabControlPanel5
            //
            this.tabControlPanel5.Controls.Add(this.dataGridView5);
            this.tabControlPanel5.Controls.Add(this.statusStrip6);
            this.tabControlPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel5.TabItem = this.tabItem1;
            this.tabControlPanel5.Name = "tabControlPanel5";
            //
            // tabItem1
            //
            this.tabItem1.AttachedControl = this.tabControlPanel5;
            this.tabItem1.Text = "充值记录";
            this.tabItem1.Name = "tabItem1";
            //
            // dataGridView5
            //
            this.dataGridView5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView5.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView5.Name = "dataGridView5";
            this.dataGridView5.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView5_CellFormatting);
            //
            // statusStrip6
            //
            this.statusStrip6.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel6, this.toolStripProgressBar6 });
            this.statusStrip6.Name = "statusStrip6";
            //
            // toolStripStatusLabel6
            //
            this.toolStripStatusLabel6.Name = "toolStripStatusLabel6";
            //
            // toolStripProgressBar6
            //
            this.toolStripProgressBar6.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar6.Name = "toolStripProgressBar6";
            //
            // panel6
            //
            this.panel6.Controls.Add(this.groupBox5);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Size = new System.Drawing.Size(1000, 80);
            this.panel6.Name = "panel6";
            //
            // groupBox5
            //
            this.groupBox5.Controls.Add(this.label11);
            this.groupBox5.Controls.Add(this.textBox3);
            this.groupBox5.Controls.Add(this.button17);
            this.groupBox5.Controls.Add(this.button16);
            this.groupBox5.Controls.Add(this.button15);
            this.groupBox5.Controls.Add(this.button20);
            this.groupBox5.Controls.Add(this.label27);
            this.groupBox5.Controls.Add(this.comboBox9);
            this.groupBox5.Controls.Add(this.linkLabel5);
            this.groupBox5.Controls.Add(this.linkLabel6);
            this.groupBox5.Controls.Add(this.linkLabel3);
            this.groupBox5.Controls.Add(this.linkLabel4);
            this.groupBox5.Controls.Add(this.groupBox10);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Text = "查询条件";
            this.groupBox5.Name = "groupBox5";
            //
            // label11
            //
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(10, 28);
            this.label11.Text = "集中器号";
            this.label11.Name = "label11";
            //
            // textBox3
            //
            this.textBox3.Location = new System.Drawing.Point(70, 24);
            this.textBox3.Size = new System.Drawing.Size(110, 25);
            this.textBox3.Name = "textBox3";
            //
            // button17
            //
            this.button17.Location = new System.Drawing.Point(190, 23);
            this.button17.Size = new System.Drawing.Size(75, 25);
            this.button17.Text = "查询";
            this.button17.Name = "button17";
            this.button17.Click += new System.EventHandler(this.button17_Click);
            //
            // button16
            //
            this.button16.Location = new System.Drawing.Point(270, 23);
            this.button16.Size = new System.Drawing.Size(75, 25);
            this.button16.Text = "添加";
            this.button16.Name = "button16";
            this.button16.Click += new System.EventHandler(this.button16_Click);
            //
            // button15
            //
            this.button15.Location = new System.Drawing.Point(350, 23);
            this.button15.Size = new System.Drawing.Size(75, 25);
            this.button15.Text = "修改";
            this.button15.Name = "button15";
            this.button15.Click += new System.EventHandler(this.button15_Click);
            //
            // button20
            //
            this.button20.Location = new System.Drawing.Point(430, 23);
            this.button20.Size = new System.Drawing.Size(75, 25);
            this.button20.Text = "删除";
            this.button20.Name = "button20";
            this.button20.Click += new System.EventHandler(this.button20_Click);
            //
            // label27
            //
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(520, 28);
            this.label27.Text = "任务";
            this.label27.Name = "label27";
            //
            // comboBox9
            //
            this.comboBox9.Items.AddRange(new object[] { "校时", "抄表", "下载档案" });
            this.comboBox9.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox9.Location = new System.Drawing.Point(555, 24);
            this.comboBox9.Size = new System.Drawing.Size(100, 25);
            this.comboBox9.Name = "comboBox9";
            //
            // linkLabel5
            //
            this.linkLabel5.AutoSize = true;
            this.linkLabel5.Location = new System.Drawing.Point(665, 28);
            this.linkLabel5.Text = "设置任务";
            this.linkLabel5.Name = "linkLabel5";
            this.linkLabel5.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel5_LinkClicked);
            //
            // linkLabel6
            //
            this.linkLabel6.AutoSize = true;
            this.linkLabel6.Location = new System.Drawing.Point(730, 28);
            this.linkLabel6.Text = "取消任务";
            this.linkLabel6.Name = "linkLabel6";
            this.linkLabel6.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel6_LinkClicked);
            //
            // linkLabel3
            //
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Location = new System.Drawing.Point(520, 55);
            this.linkLabel3.Text = "全选";
            this.linkLabel3.Name = "linkLabel3";
            this.linkLabel3.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            //
            // linkLabel4
            //
            this.linkLabel4.AutoSize = true;
            this.linkLabel4.Location = new System.Drawing.Point(565, 55);
            this.linkLabel4.Text = "全不选";
            this.linkLabel4.Name = "linkLabel4";
            this.linkLabel4.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel4_LinkClicked);
            //
            // groupBox10
            //
            this.groupBox10.Controls.Add(this.dateTimePicker5);
            this.groupBox10.Controls.Add(this.button39);
            this.groupBox10.Location = new System.Drawing.Point(800, 8);
            this.groupBox10.Size = new System.Drawing.Size(250, 55);
            this.groupBox10.Text = "集中器日志";
            this.groupBox10.Name = "groupBox10";
            //
            // dateTimePicker5
            //
            this.dateTimePicker5.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePicker5.Location = new System.Drawing.Point(10, 22);
            this.dateTimePicker5.Size = new System.Drawing.Size(120, 25);
            this.dateTimePicker5.Name = "dateTimePicker5";
            //
            // button39
            //
            this.button39.Location = new System.Drawing.Point(140, 21);
            this.button39.Size = new System.Drawing.Size(90, 25);
            this.button39.Text = "查看日志";
            this.button39.Name = "button39";
            this.button39.Click += new System.EventHandler(this.button39_Click);
            //
            // tabControl6
            //
            this.tabControl6.Controls.Add(this.tabControlPanel6);
            this.tabControl6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl6.Tabs.Add(this.tabItem6);
            this.tabControl6.Name = "tabControl6";
            //
            // tabControlPanel6
            //
            this.tabControlPanel6.Controls.Add(this.dataGridView6);
            this.tabControlPanel6.Controls.Add(this.statusStrip7);
            this.tabControlPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel6.TabItem = this.tabItem6;
            this.tabControlPanel6.Name = "tabControlPanel6";
            //
            // tabItem6
            //
            this.tabItem6.AttachedControl = this.tabControlPanel6;
            this.tabItem6.Text = "集中器信息";
            this.tabItem6.Name = "tabItem6";
            //
            // dataGridView6
            //
            this.dataGridView6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView6.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView6.Name = "dataGridView6";
            this.dataGridView6.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView6_CellFormatting);
            this.dataGridView6.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView6_CellDoubleClick);
            //
            // statusStrip7
            //
            this.statusStrip7.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel7, this.toolStripProgressBar7 });
            this.statusStrip7.Name = "statusStrip7";
            //
            // toolStripStatusLabel7
            //
            this.toolStripStatusLabel7.Name = "toolStripStatusLabel7";
            //
            // toolStripProgressBar7
            //
            this.toolStripProgressBar7.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar7.Name = "toolStripProgressBar7";
            //
            // panel8
            //
            this.panel8.Controls.Add(this.groupBox7);
            this.panel8.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel8.Size = new System.Drawing.Size(1000, 110);
            this.panel8.Name = "panel8";
            //
            // groupBox7
            //
            this.groupBox7.Controls.Add(this.label14);
            this.groupBox7.Controls.Add(this.textBox5);
            this.groupBox7.Controls.Add(this.label16);
            this.groupBox7.Controls.Add(this.comboBox5);
            this.groupBox7.Controls.Add(this.label17);
            this.groupBox7.Controls.Add(this.comboBox6);
            this.groupBox7.Controls.Add(this.label18);
            this.groupBox7.Controls.Add(this.comboBox7);
            this.groupBox7.Controls.Add(this.label19);
            this.groupBox7.Controls.Add(this.comboBox8);
            this.groupBox7.Controls.Add(this.label26);
            this.groupBox7.Controls.Add(this.cb_COM);
            this.groupBox7.Controls.Add(this.button27);
            this.groupBox7.Controls.Add(this.button28);
            this.groupBox7.Controls.Add(this.button31);
            this.groupBox7.Controls.Add(this.button29);
            this.groupBox7.Controls.Add(this.button37);
            this.groupBox7.Controls.Add(this.groupBox9);
            this.groupBox7.Controls.Add(this.button38);
            this.groupBox7.Controls.Add(this.button4);
            this.groupBox7.Controls.Add(this.linkLabel1);
            this.groupBox7.Controls.Add(this.linkLabel2);
            this.groupBox7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox7.Text = "查询条件";
            this.groupBox7.Name = "groupBox7";
            //
            // label14
            //
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(10, 28);
            this.label14.Text = "表号";
            this.label14.Name = "label14";
            //
            // textBox5
            //
            this.textBox5.Location = new System.Drawing.Point(45, 24);
            this.textBox5.Size = new System.Drawing.Size(110, 25);
            this.textBox5.Name = "textBox5";
            this.textBox5.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox5_KeyPress);
            //
            // label16
            //
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(165, 28);
            this.label16.Text = "小区";
            this.label16.Name = "label16";
            //
            // comboBox5
            //
            this.comboBox5.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox5.Location = new System.Drawing.Point(200, 24);
            this.comboBox5.Size = new System.Drawing.Size(110, 25);
            this.comboBox5.Name = "comboBox5";
            this.comboBox5.SelectedIndexChanged += new System.EventHandler(this.comboBox5_SelectedIndexChanged);
            //
            // label17
            //
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(320, 28);
            this.label17.Text = "楼栋";
            this.label17.Name = "label17";
            //
            // comboBox6
            //
            this.comboBox6.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox6.Location = new System.Drawing.Point(355, 24);
            this.comboBox6.Size = new System.Drawing.Size(110, 25);
            this.comboBox6.Name = "comboBox6";
            this.comboBox6.SelectedIndexChanged += new System.EventHandler(this.comboBox6_SelectedIndexChanged);
            //
            // label18
            //
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(475, 28);
            this.label18.Text = "单元";
            this.label18.Name = "label18";
            //
            // comboBox7
            //
            this.comboBox7.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox7.Location = new System.Drawing.Point(510, 24);
            this.comboBox7.Size = new System.Drawing.Size(110, 25);
            this.comboBox7.Name = "comboBox7";
            //
            // label19
            //
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(630, 28);
            this.label19.Text = "集中器";
            this.label19.Name = "label19";
            //
            // comboBox8
            //
            this.comboBox8.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox8.Location = new System.Drawing.Point(680, 24);
            this.comboBox8.Size = new System.Drawing.Size(110, 25);
            this.comboBox8.Name = "comboBox8";
            //
            // label26
            //
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(800, 28);
            this.label26.Text = "通道";
            this.label26.Name = "label26";
            //
            // cb_COM
            //
            this.cb_COM.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_COM.Location = new System.Drawing.Point(835, 24);
            this.cb_COM.Size = new System.Drawing.Size(90, 25);
            this.cb_COM.Name = "cb_COM";
            this.cb_COM.SelectedIndexChanged += new System.EventHandler(this.cb_COM_SelectedIndexChanged);
            //
            // button27
            //
            this.button27.Location = new System.Drawing.Point(10, 60);
            this.button27.Size = new System.Drawing.Size(75, 25);
            this.button27.Text = "查询";
            this.button27.Name = "button27";
            this.button27.Click += new System.EventHandler(this.button27_Click);
            //
            // button28
            //
            this.button28.Location = new System.Drawing.Point(90, 60);
            this.button28.Size = new System.Drawing.Size(75, 25);
            this.button28.Text = "添加";
            this.button28.Name = "button28";
            this.button28.Click += new System.EventHandler(this.button28_Click);
            //
            // button31
            //
            this.button31.Location = new System.Drawing.Point(170, 60);
            this.button31.Size = new System.Drawing.Size(75, 25);
            this.button31.Text = "修改";
            this.button31.Name = "button31";
            this.button31.Click += new System.EventHandler(this.button31_Click);
            //
            // button29
            //
            this.button29.Location = new System.Drawing.Point(250, 60);
            this.button29.Size = new System.Drawing.Size(75, 25);
            this.button29.Text = "删除";
            this.button29.Name = "button29";
            this.button29.Click += new System.EventHandler(this.button29_Click);
            //
            // button37
            //
            this.button37.Location = new System.Drawing.Point(330, 60);
            this.button37.Size = new System.Drawing.Size(75, 25);
            this.button37.Text = "点抄";
            this.button37.Name = "button37";
            this.button37.Click += new System.EventHandler(this.button37_Click);
            //
            // groupBox9
            //
            this.groupBox9.Controls.Add(this.radioButton3);
            this.groupBox9.Controls.Add(this.radioButton4);
            this.groupBox9.Controls.Add(this.radioButton5);
            this.groupBox9.Controls.Add(this.radioButton1);
            this.groupBox9.Location = new System.Drawing.Point(415, 50);
            this.groupBox9.Size = new System.Drawing.Size(260, 45);
            this.groupBox9.Text = "阀门";
            this.groupBox9.Name = "groupBox9";
            //
            // radioButton3
            //
            this.radioButton3.Checked = true;
            this.radioButton3.Location = new System.Drawing.Point(10, 18);
            this.radioButton3.Size = new System.Drawing.Size(55, 20);
            this.radioButton3.Text = "开阀";
            this.radioButton3.Name = "radioButton3";
            //
            // radioButton4
            //
            this.radioButton4.Location = new System.Drawing.Point(70, 18);
            this.radioButton4.Size = new System.Drawing.Size(55, 20);
            this.radioButton4.Text = "关阀";
            this.radioButton4.Name = "radioButton4";
            //
            // radioButton5
            //
            this.radioButton5.Location = new System.Drawing.Point(130, 18);
            this.radioButton5.Size = new System.Drawing.Size(55, 20);
            this.radioButton5.Text = "重置";
            this.radioButton5.Name = "radioButton5";
            //
            // radioButton1
            //
            this.radioButton1.Location = new System.Drawing.Point(190, 18);
            this.radioButton1.Size = new System.Drawing.Size(55, 20);
            this.radioButton1.Text = "校时";
            this.radioButton1.Name = "radioButton1";
            //
            // button38
            //
            this.button38.Location = new System.Drawing.Point(685, 60);
            this.button38.Size = new System.Drawing.Size(75, 25);
            this.button38.Text = "阀门任务";
            this.button38.Name = "button38";
            this.button38.Click += new System.EventHandler(this.button38_Click);
            //
            // button4
            //
            this.button4.Location = new System.Drawing.Point(765, 60);
            this.button4.Size = new System.Drawing.Size(75, 25);
            this.button4.Text = "充值";
            this.button4.Name = "button4";
            this.button4.Click += new System.EventHandler(this.button4_Click_1);
            //
            // linkLabel1
            //
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new System.Drawing.Point(860, 65);
            this.linkLabel1.Text = "全选";
            this.linkLabel1.Name = "linkLabel1";
            this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            //
            // linkLabel2
            //
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new System.Drawing.Point(905, 65);
            this.linkLabel2.Text = "全不选";
            this.linkLabel2.Name = "linkLabel2";
            this.linkLabel2.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            //
            // tabControl8
            //
            this.tabControl8.Controls.Add(this.tabControlPanel8);
            this.tabControl8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl8.Tabs.Add(this.tabItem9);
            this.tabControl8.Name = "tabControl8";
            //
            // tabControlPanel8
            //
            this.tabControlPanel8.Controls.Add(this.dataGridView8);
            this.tabControlPanel8.Controls.Add(this.statusStrip9);
            this.tabControlPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel8.TabItem = this.tabItem9;
            this.tabControlPanel8.Name = "tabControlPanel8";
            //
            // tabItem9
            //
            this.tabItem9.AttachedControl = this.tabControlPanel8;
            this.tabItem9.Text = "表具信息";
            this.tabItem9.Name = "tabItem9";
            //
            // dataGridView8
            //
            this.dataGridView8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView8.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView8.Name = "dataGridView8";
            this.dataGridView8.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView8_CellFormatting);
            this.dataGridView8.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView8_CellDoubleClick);
            //
            // statusStrip9
            //
            this.statusStrip9.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel9, this.toolStripProgressBar9 });
            this.statusStrip9.Name = "statusStrip9";
            //
            // toolStripStatusLabel9
            //
            this.toolStripStatusLabel9.Name = "toolStripStatusLabel9";
            //
            // toolStripProgressBar9
            //
            this.toolStripProgressBar9.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar9.Name = "toolStripProgressBar9";
            //
            // panel9
            //
            this.panel9.Controls.Add(this.groupBox8);
            this.panel9.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel9.Size = new System.Drawing.Size(1000, 70);
            this.panel9.Name = "panel9";
            //
            // groupBox8
            //
            this.groupBox8.Controls.Add(this.label20);
            this.groupBox8.Controls.Add(this.textBox6);
            this.groupBox8.Controls.Add(this.label21);
            this.groupBox8.Controls.Add(this.textBox7);
            this.groupBox8.Controls.Add(this.button36);
            this.groupBox8.Controls.Add(this.button32);
            this.groupBox8.Controls.Add(this.button34);
            this.groupBox8.Controls.Add(this.button35);
            this.groupBox8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox8.Text = "查询条件";
            this.groupBox8.Name = "groupBox8";
            //
            // label20
            //
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(10, 28);
            this.label20.Text = "用户号";
            this.label20.Name = "label20";
            //
            // textBox6
            //
            this.textBox6.Location = new System.Drawing.Point(60, 24);
            this.textBox6.Size = new System.Drawing.Size(110, 25);
            this.textBox6.Name = "textBox6";
            //
            // label21
            //
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(180, 28);
            this.label21.Text = "用户名";
            this.label21.Name = "label21";
            //
            // textBox7
            //
            this.textBox7.Location = new System.Drawing.Point(230, 24);
            this.textBox7.Size = new System.Drawing.Size(110, 25);
            this.textBox7.Name = "textBox7";
            //
            // button36
            //
            this.button36.Location = new System.Drawing.Point(350, 23);
            this.button36.Size = new System.Drawing.Size(75, 25);
            this.button36.Text = "查询";
            this.button36.Name = "button36";
            this.button36.Click += new System.EventHandler(this.button36_Click);
            //
            // button32
            //
            this.button32.Location = new System.Drawing.Point(430, 23);
            this.button32.Size = new System.Drawing.Size(75, 25);
            this.button32.Text = "添加";
            this.button32.Name = "button32";
            this.button32.Click += new System.EventHandler(this.button32_Click);
            //
            // button34
            //
            this.button34.Location = new System.Drawing.Point(510, 23);
            this.button34.Size = new System.Drawing.Size(75, 25);
            this.button34.Text = "修改";
            this.button34.Name = "button34";
            this.button34.Click += new System.EventHandler(this.button34_Click);
            //
            // button35
            //
            this.button35.Location = new System.Drawing.Point(590, 23);
            this.button35.Size = new System.Drawing.Size(75, 25);
            this.button35.Text = "删除";
            this.button35.Name = "button35";
            this.button35.Click += new System.EventHandler(this.button35_Click);
            //
            // tabControl9
            //
            this.tabControl9.Controls.Add(this.tabControlPanel9);
            this.tabControl9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl9.Tabs.Add(this.tabItem10);
            this.tabControl9.Name = "tabControl9";
            //
            // tabControlPanel9
            //
            this.tabControlPanel9.Controls.Add(this.dataGridView9);
            this.tabControlPanel9.Controls.Add(this.statusStrip10);
            this.tabControlPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel9.TabItem = this.tabItem10;
            this.tabControlPanel9.Name = "tabControlPanel9";
            //
            // tabItem10
            //
            this.tabItem10.AttachedControl = this.tabControlPanel9;
            this.tabItem10.Text = "用户信息";
            this.tabItem10.Name = "tabItem10";
            //
            // dataGridView9
            //
            this.dataGridView9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView9.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView9.Name = "dataGridView9";
            this.dataGridView9.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView9_CellFormatting);
            this.dataGridView9.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView9_CellDoubleClick);
            //
            // statusStrip10
            //
            this.statusStrip10.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel10, this.toolStripProgressBar10 });
            this.statusStrip10.Name = "statusStrip10";
            //
            // toolStripStatusLabel10
            //
            this.toolStripStatusLabel10.Name = "toolStripStatusLabel10";
            //
            // toolStripProgressBar10
            //
            this.toolStripProgressBar10.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar10.Name = "toolStripProgressBar10";
            //
            // panel7
            //
            this.panel7.Controls.Add(this.groupBox6);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Size = new System.Drawing.Size(1000, 70);
            this.panel7.Name = "panel7";
            //
            // groupBox6
            //
            this.groupBox6.Controls.Add(this.label15);
            this.groupBox6.Controls.Add(this.textBox4);
            this.groupBox6.Controls.Add(this.button30);
            this.groupBox6.Controls.Add(this.button24);
            this.groupBox6.Controls.Add(this.button25);
            this.groupBox6.Controls.Add(this.button26);
            this.groupBox6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox6.Text = "查询条件";
            this.groupBox6.Name = "groupBox6";
            //
            // label15
            //
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 28);
            this.label15.Text = "方案名";
            this.label15.Name = "label15";
            //
            // textBox4
            //
            this.textBox4.Location = new System.Drawing.Point(60, 24);
            this.textBox4.Size = new System.Drawing.Size(110, 25);
            this.textBox4.Name = "textBox4";
            //
            // button30
            //
            this.button30.Location = new System.Drawing.Point(180, 23);
            this.button30.Size = new System.Drawing.Size(75, 25);
            this.button30.Text = "查询";
            this.button30.Name = "button30";
            this.button30.Click += new System.EventHandler(this.button30_Click);
            //
            // button24
            //
            this.button24.Location = new System.Drawing.Point(260, 23);
            this.button24.Size = new System.Drawing.Size(75, 25);
            this.button24.Text = "添加";
            this.button24.Name = "button24";
            this.button24.Click += new System.EventHandler(this.button24_Click);
            //
            // button25
            //
            this.button25.Location = new System.Drawing.Point(340, 23);
            this.button25.Size = new System.Drawing.Size(75, 25);
            this.button25.Text = "修改";
            this.button25.Name = "button25";
            this.button25.Click += new System.EventHandler(this.button25_Click);
            //
            // button26
            //
            this.button26.Location = new System.Drawing.Point(420, 23);
            this.button26.Size = new System.Drawing.Size(75, 25);
            this.button26.Text = "删除";
            this.button26.Name = "button26";
            this.button26.Click += new System.EventHandler(this.button26_Click);
            //
            // tabControl7
            //
            this.tabControl7.Controls.Add(this.tabControlPanel7);
            this.tabControl7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl7.Tabs.Add(this.tabItem8);
            this.tabControl7.Name = "tabControl7";
            //
            // tabControlPanel7
            //
            this.tabControlPanel7.Controls.Add(this.dataGridView7);
            this.tabControlPanel7.Controls.Add(this.statusStrip8);
            this.tabControlPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel7.TabItem = this.tabItem8;
            this.tabControlPanel7.Name = "tabControlPanel7";
            //
            // tabItem8
            //
            this.tabItem8.AttachedControl = this.tabControlPanel7;
            this.tabItem8.Text = "定时方案";
            this.tabItem8.Name = "tabItem8";
            //
            // dataGridView7
            //
            this.dataGridView7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView7.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView7.Name = "dataGridView7";
            this.dataGridView7.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView7_CellFormatting);
            this.dataGridView7.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView7_CellDoubleClick);
            //
            // statusStrip8
            //
            this.statusStrip8.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel8, this.toolStripProgressBar8 });
            this.statusStrip8.Name = "statusStrip8";
            //
            // toolStripStatusLabel8
            //
            this.toolStripStatusLabel8.Name = "toolStripStatusLabel8";
            //
            // toolStripProgressBar8
            //
            this.toolStripProgressBar8.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar8.Name = "toolStripProgressBar8";
            //
            // button18
            //
            this.button18.Location = new System.Drawing.Point(10, 8);
            this.button18.Size = new System.Drawing.Size(75, 25);
            this.button18.Text = "添加";
            this.button18.Name = "button18";
            this.button18.Click += new System.EventHandler(this.button18_Click);
            //
            // button3
            //
            this.button3.Location = new System.Drawing.Point(90, 8);
            this.button3.Size = new System.Drawing.Size(75, 25);
            this.button3.Text = "修改";
            this.button3.Name = "button3";
            this.button3.Click += new System.EventHandler(this.button3_Click);
            //
            // button1
            //
            this.button1.Location = new System.Drawing.Point(170, 8);
            this.button1.Size = new System.Drawing.Size(75, 25);
            this.button1.Text = "删除";
            this.button1.Name = "button1";
            this.button1.Click += new System.EventHandler(this.button1_Click);
            //
            // tabControl2
            //
            this.tabControl2.Controls.Add(this.tabControlPanel2);
            this.tabControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl2.Tabs.Add(this.tabItem5);
            this.tabControl2.Name = "tabControl2";
            //
            // tabControlPanel2
            //
            this.tabControlPanel2.Controls.Add(this.dataGridView4);
            this.tabControlPanel2.Controls.Add(this.statusStrip5);
            this.tabControlPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlPanel2.TabItem = this.tabItem5;
            this.tabControlPanel2.Name = "tabControlPanel2";
            //
            // tabItem5
            //
            this.tabItem5.AttachedControl = this.tabControlPanel2;
            this.tabItem5.Text = "价格信息";
            this.tabItem5.Name = "tabItem5";
            //
            // dataGridView4
            //
            this.dataGridView4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridView4.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView4.Name = "dataGridView4";
            this.dataGridView4.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView4_CellFormatting);
            this.dataGridView4.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView4_CellDoubleClick);
            this.dataGridView4.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.dataGridView4_DataBindingComplete_1);
            //
            // statusStrip5
            //
            this.statusStrip5.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.toolStripStatusLabel5, this.toolStripProgressBar5 });
            this.statusStrip5.Name = "statusStrip5";
            //
            // toolStripStatusLabel5
            //
            this.toolStripStatusLabel5.Name = "toolStripStatusLabel5";
            //
            // toolStripProgressBar5
            //
            this.toolStripProgressBar5.Size = new System.Drawing.Size(100, 16);
            this.toolStripProgressBar5.Name = "toolStripProgressBar5";
            //
            // Form_Main
            //
            this.ClientSize = new System.Drawing.Size(1100, 700);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.ribbonControl1);
            this.Name = "Form_Main";
            this.Text = "抄表管理系统";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_Main_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView8)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView7)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView4)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
