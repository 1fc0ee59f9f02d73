namespace Fenrodex.Peldavia {
    partial class Form1 {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panelLogo = new System.Windows.Forms.Panel();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.modbusAddress = new System.Windows.Forms.NumericUpDown();
            this.buttonRefresh = new System.Windows.Forms.Button();
            this.checkedListCommPorts = new System.Windows.Forms.CheckedListBox();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.loadHoldingRegistersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.saveHoldingRegistersToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.menuItemAdvanced = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.connectToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.baudToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBaud9600 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBaud19200 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuBaud38400 = new System.Windows.Forms.ToolStripMenuItem();
            this.menuReset = new System.Windows.Forms.ToolStripMenuItem();
            this.logToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.startToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.stopToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.chartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logFastToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.timerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.graphpanel = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.domainUpDown1 = new System.Windows.Forms.DomainUpDown();
            this.hScrollBar1 = new System.Windows.Forms.HScrollBar();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.saveLogFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.openLogFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.timerSplash = new System.Windows.Forms.Timer(this.components);
            this.acModbus1 = new ACModbus();
            this.chartArea3 = new Fenrodex.chartArea();
            this.chartArea2 = new Fenrodex.chartArea();
            this.chartArea1 = new Fenrodex.chartArea();
            this.weatherCompGraph = new Fenrodex.Peldavia.weatherCompensationProfile();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panelLogo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.modbusAddress)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.graphpanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panelLogo);
            this.splitContainer1.Panel1.Controls.Add(this.modbusAddress);
            this.splitContainer1.Panel1.Controls.Add(this.acModbus1);
            this.splitContainer1.Panel1.Controls.Add(this.buttonRefresh);
            this.splitContainer1.Panel1.Controls.Add(this.checkedListCommPorts);
            this.splitContainer1.Panel1.Controls.Add(this.menuStrip1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new System.Drawing.Size(840, 705);
            this.splitContainer1.SplitterDistance = 317;
            this.splitContainer1.TabIndex = 0;
            // 
            // panelLogo
            // 
            this.panelLogo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelLogo.BackColor = System.Drawing.Color.White;
            this.panelLogo.Controls.Add(this.pictureBox2);
            this.panelLogo.Location = new System.Drawing.Point(0, 24);
            this.panelLogo.Name = "panelLogo";
            this.panelLogo.Size = new System.Drawing.Size(317, 94);
            this.panelLogo.TabIndex = 5;
            this.panelLogo.Visible = false;
            this.panelLogo.MouseEnter += new System.EventHandler(this.checkedListCommPorts_MouseEnter);
            this.panelLogo.Resize += new System.EventHandler(this.panelLogo_Resize);
            // 
            // pictureBox2
            // 
            this.pictureBox2.BackColor = System.Drawing.Color.White;
            this.pictureBox2.Image = Resource1.Logo;
            this.pictureBox2.Location = new System.Drawing.Point(4, 12);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Padding = new System.Windows.Forms.Padding(6);
            this.pictureBox2.Size = new System.Drawing.Size(309, 79);
            this.pictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox2.TabIndex = 4;
            this.pictureBox2.TabStop = false;
            // 
            // modbusAddress
            // 
            this.modbusAddress.Font = new System.Drawing.Font("Microsoft Sans Serif", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.modbusAddress.Location = new System.Drawing.Point(4, 124);
            this.modbusAddress.Maximum = new decimal(new int[] {
            254,
            0,
            0,
            0});
            this.modbusAddress.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.modbusAddress.Name = "modbusAddress";
            this.modbusAddress.Size = new System.Drawing.Size(78, 40);
            this.modbusAddress.TabIndex = 4;
            this.modbusAddress.Value = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.modbusAddress.ValueChanged += new System.EventHandler(this.modbusAddress_ValueChanged);
            // 
            // buttonRefresh
            // 
            this.buttonRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonRefresh.Location = new System.Drawing.Point(90, 124);
            this.buttonRefresh.Name = "buttonRefresh";
            this.buttonRefresh.Size = new System.Drawing.Size(223, 40);
            this.buttonRefresh.TabIndex = 2;
            this.buttonRefresh.UseVisualStyleBackColor = true;
            this.buttonRefresh.Click += new System.EventHandler(this.buttonLoadFromFile_Click);
            // 
            // checkedListCommPorts
            // 
            this.checkedListCommPorts.CheckOnClick = true;
            this.checkedListCommPorts.Dock = System.Windows.Forms.DockStyle.Top;
            this.checkedListCommPorts.FormattingEnabled = true;
            this.checkedListCommPorts.Location = new System.Drawing.Point(0, 24);
            this.checkedListCommPorts.Name = "checkedListCommPorts";
            this.checkedListCommPorts.Size = new System.Drawing.Size(317, 94);
            this.checkedListCommPorts.TabIndex = 0;
            this.checkedListCommPorts.SelectedIndexChanged += new System.EventHandler(this.checkedListCommPorts_SelectedIndexChanged);
            this.checkedListCommPorts.MouseEnter += new System.EventHandler(this.checkedListCommPorts_MouseEnter);
            this.checkedListCommPorts.MouseLeave += new System.EventHandler(this.checkedListCommPorts_MouseLeave);
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.connectToolStripMenuItem,
            this.logToolStripMenuItem,
            this.chartToolStripMenuItem,
            this.timerToolStripMenuItem});
            this.menuStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(317, 24);
            this.menuStrip1.TabIndex = 5;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.loadHoldingRegistersToolStripMenuItem,
            this.saveHoldingRegistersToolStripMenuItem,
            this.toolStripSeparator2,
            this.menuItemAdvanced,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "File";
            // 
            // loadHoldingRegistersToolStripMenuItem
            // 
            this.loadHoldingRegistersToolStripMenuItem.Name = "loadHoldingRegistersToolStripMenuItem";
            this.loadHoldingRegistersToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.loadHoldingRegistersToolStripMenuItem.Text = "Load Holding Registers";
            this.loadHoldingRegistersToolStripMenuItem.Click += new System.EventHandler(this.loadHoldingRegistersToolStripMenuItem_Click);
            // 
            // saveHoldingRegistersToolStripMenuItem
            // 
            this.saveHoldingRegistersToolStripMenuItem.Name = "saveHoldingRegistersToolStripMenuItem";
            this.saveHoldingRegistersToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.saveHoldingRegistersToolStripMenuItem.Text = "Save Holding Registers";
            this.saveHoldingRegistersToolStripMenuItem.Click += new System.EventHandler(this.saveHoldingRegistersToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(193, 6);
            // 
            // menuItemAdvanced
            // 
            this.menuItemAdvanced.Name = "menuItemAdvanced";
            this.menuItemAdvanced.Size = new System.Drawing.Size(196, 22);
            this.menuItemAdvanced.Text = "Advanced mode";
            this.menuItemAdvanced.Click += new System.EventHandler(this.menuItemAdvanced_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(193, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
            this.exitToolStripMenuItem.Text = "Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // connectToolStripMenuItem
            // 
            this.connectToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.baudToolStripMenuItem,
            this.menuReset});
            this.connectToolStripMenuItem.Name = "connectToolStripMenuItem";
            this.connectToolStripMenuItem.Size = new System.Drawing.Size(64, 20);
            this.connectToolStripMenuItem.Text = "Connect";
            // 
            // baudToolStripMenuItem
            // 
            this.baudToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuBaud9600,
            this.menuBaud19200,
            this.menuBaud38400});
            this.baudToolStripMenuItem.Name = "baudToolStripMenuItem";
            this.baudToolStripMenuItem.Size = new System.Drawing.Size(116, 22);
            this.baudToolStripMenuItem.Text = "Baud";
            // 
            // menuBaud9600
            // 
            this.menuBaud9600.Checked = true;
            this.menuBaud9600.CheckState = System.Windows.Forms.CheckState.Checked;
            this.menuBaud9600.Name = "menuBaud9600";
            this.menuBaud9600.Size = new System.Drawing.Size(104, 22);
            this.menuBaud9600.Text = "9600";
            this.menuBaud9600.Click += new System.EventHandler(this.menuBaud9600_Click);
            // 
            // menuBaud19200
            // 
            this.menuBaud19200.Name = "menuBaud19200";
            this.menuBaud19200.Size = new System.Drawing.Size(104, 22);
            this.menuBaud19200.Text = "19200";
            this.menuBaud19200.Click += new System.EventHandler(this.menuBaud19200_Click);
            // 
            // menuBaud38400
            // 
            this.menuBaud38400.Name = "menuBaud38400";
            this.menuBaud38400.Size = new System.Drawing.Size(104, 22);
            this.menuBaud38400.Text = "38400";
            this.menuBaud38400.Click += new System.EventHandler(this.menuBaud38400_Click);
            // 
            // menuReset
            // 
            this.menuReset.Name = "menuReset";
            this.menuReset.Size = new System.Drawing.Size(116, 22);
            this.menuReset.Text = "Recover";
            this.menuReset.Click += new System.EventHandler(this.menuReset_Click);
            // 
            // logToolStripMenuItem
            // 
            this.logToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.startToolStripMenuItem,
            this.stopToolStripMenuItem});
            this.logToolStripMenuItem.Name = "logToolStripMenuItem";
            this.logToolStripMenuItem.Size = new System.Drawing.Size(39, 20);
            this.logToolStripMenuItem.Text = "Log";
            this.logToolStripMenuItem.Click += new System.EventHandler(this.logToolStripMenuItem_Click);
            // 
            // startToolStripMenuItem
            // 
            this.startToolStripMenuItem.Enabled = false;
            this.startToolStripMenuItem.Name = "startToolStripMenuItem";
            this.startToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.startToolStripMenuItem.Text = "Start";
            this.startToolStripMenuItem.Click += new System.EventHandler(this.startToolStripMenuItem_Click);
            // 
            // stopToolStripMenuItem
            // 
            this.stopToolStripMenuItem.Enabled = false;
            this.stopToolStripMenuItem.Name = "stopToolStripMenuItem";
            this.stopToolStripMenuItem.Size = new System.Drawing.Size(98, 22);
            this.stopToolStripMenuItem.Text = "Stop";
            this.stopToolStripMenuItem.Click += new System.EventHandler(this.stopToolStripMenuItem_Click);
            // 
            // chartToolStripMenuItem
            // 
            this.chartToolStripMenuItem.Checked = true;
            this.chartToolStripMenuItem.CheckOnClick = true;
            this.chartToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chartToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem,
            this.logFastToolStripMenuItem});
            this.chartToolStripMenuItem.Name = "chartToolStripMenuItem";
            this.chartToolStripMenuItem.Size = new System.Drawing.Size(48, 20);
            this.chartToolStripMenuItem.Text = "Chart";
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // logFastToolStripMenuItem
            // 
            this.logFastToolStripMenuItem.Checked = true;
            this.logFastToolStripMenuItem.CheckOnClick = true;
            this.logFastToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.logFastToolStripMenuItem.Name = "logFastToolStripMenuItem";
            this.logFastToolStripMenuItem.Size = new System.Drawing.Size(118, 22);
            this.logFastToolStripMenuItem.Text = "Log Fast";
            this.logFastToolStripMenuItem.Click += new System.EventHandler(this.logFastToolStripMenuItem_Click);
            // 
            // timerToolStripMenuItem
            // 
            this.timerToolStripMenuItem.Name = "timerToolStripMenuItem";
            this.timerToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.timerToolStripMenuItem.Text = "7-Day Timer";
            this.timerToolStripMenuItem.Click += new System.EventHandler(this.timerToolStripMenuItem_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(519, 705);
            this.tabControl1.TabIndex = 36;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Resize += new System.EventHandler(this.tabControl1_Resize);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.graphpanel);
            this.tabPage1.Controls.Add(this.domainUpDown1);
            this.tabPage1.Controls.Add(this.hScrollBar1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage1.Size = new System.Drawing.Size(511, 679);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Chart";
            this.tabPage1.UseVisualStyleBackColor = true;
            this.tabPage1.Click += new System.EventHandler(this.tabPage1_Click);
            // 
            // graphpanel
            // 
            this.graphpanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.graphpanel.AutoScroll = true;
            this.graphpanel.BackColor = System.Drawing.Color.DarkGray;
            this.graphpanel.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.graphpanel.CausesValidation = false;
            this.graphpanel.Controls.Add(this.panel1);
            this.graphpanel.Controls.Add(this.pictureBox1);
            this.graphpanel.Controls.Add(this.chartArea3);
            this.graphpanel.Controls.Add(this.chartArea2);
            this.graphpanel.Controls.Add(this.chartArea1);
            this.graphpanel.Location = new System.Drawing.Point(3, 2);
            this.graphpanel.Name = "graphpanel";
            this.graphpanel.Size = new System.Drawing.Size(500, 635);
            this.graphpanel.TabIndex = 33;
            this.graphpanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cursorMouseDown);
            this.graphpanel.MouseMove += new System.Windows.Forms.MouseEventHandler(this.graphpanel_MouseMove);
            this.graphpanel.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cursorMouseUp);
            this.graphpanel.Resize += new System.EventHandler(this.graphpanel_Resize);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(117, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(126, 28);
            this.panel1.TabIndex = 2;
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BackColor = System.Drawing.Color.Red;
            this.pictureBox1.Location = new System.Drawing.Point(139, 3);
            this.pictureBox1.Margin = new System.Windows.Forms.Padding(0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(1, 629);
            this.pictureBox1.TabIndex = 3;
            this.pictureBox1.TabStop = false;
            // 
            // domainUpDown1
            // 
            this.domainUpDown1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.domainUpDown1.Font = new System.Drawing.Font("Microsoft Sans Serif", 18F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.domainUpDown1.Items.Add("96 Hour");
            this.domainUpDown1.Items.Add("48 Hour");
            this.domainUpDown1.Items.Add("24 Hour");
            this.domainUpDown1.Items.Add("12 Hour");
            this.domainUpDown1.Items.Add("6 Hour");
            this.domainUpDown1.Items.Add("4 Hour");
            this.domainUpDown1.Items.Add("3 Hour");
            this.domainUpDown1.Items.Add("2 Hour");
            this.domainUpDown1.Items.Add("1 Hour");
            this.domainUpDown1.Items.Add("30 min");
            this.domainUpDown1.Items.Add("15 min");
            this.domainUpDown1.Items.Add("10 min");
            this.domainUpDown1.Items.Add("5 min");
            this.domainUpDown1.Items.Add("2 min");
            this.domainUpDown1.Items.Add("1mn");
            this.domainUpDown1.Location = new System.Drawing.Point(6, 644);
            this.domainUpDown1.Margin = new System.Windows.Forms.Padding(2);
            this.domainUpDown1.Name = "domainUpDown1";
            this.domainUpDown1.Size = new System.Drawing.Size(102, 35);
            this.domainUpDown1.TabIndex = 35;
            this.domainUpDown1.Text = "1 Hour";
            this.domainUpDown1.SelectedItemChanged += new System.EventHandler(this.domainUpDown1_SelectedItemChanged);
            // 
            // hScrollBar1
            // 
            this.hScrollBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.hScrollBar1.LargeChange = 2000;
            this.hScrollBar1.Location = new System.Drawing.Point(120, 653);
            this.hScrollBar1.Maximum = 4000;
            this.hScrollBar1.Name = "hScrollBar1";
            this.hScrollBar1.Size = new System.Drawing.Size(383, 21);
            this.hScrollBar1.SmallChange = 5;
            this.hScrollBar1.TabIndex = 34;
            this.hScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.hScrollBar1_Scroll);
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.weatherCompGraph);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(2);
            this.tabPage2.Size = new System.Drawing.Size(511, 679);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Weather Temperature Compensation Profile";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // timer1
            // 
            this.timer1.Interval = 2000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            this.openFileDialog1.Filter = "logs|*.log|all|*.*";
            this.openFileDialog1.InitialDirectory = "C:\\Users\\Operator\\Desktop";
            this.openFileDialog1.RestoreDirectory = true;
            // 
            // timer3
            // 
            this.timer3.Interval = 1000;
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // timer2
            // 
            this.timer2.Interval = 2000;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // saveLogFileDialog1
            // 
            this.saveLogFileDialog1.DefaultExt = "CSV";
            this.saveLogFileDialog1.Filter = "CSV files|*.CSV|All files|*.*";
            this.saveLogFileDialog1.RestoreDirectory = true;
            this.saveLogFileDialog1.Title = "Log file name";
            // 
            // openLogFileDialog
            // 
            this.openLogFileDialog.FileName = "openFileDialog2";
            this.openLogFileDialog.Filter = "CSV files|*.CSV|All Files|*.*";
            this.openLogFileDialog.RestoreDirectory = true;
            // 
            // timerSplash
            // 
            this.timerSplash.Enabled = false;
            this.timerSplash.Interval = 50;
            this.timerSplash.Tick += new System.EventHandler(this.timerSplash_Tick);
            // 
            // acModbus1
            // 
            this.acModbus1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.acModbus1.Location = new System.Drawing.Point(4, 171);
            this.acModbus1.Margin = new System.Windows.Forms.Padding(2, 2, 2, 2);
            this.acModbus1.Name = "acModbus1";
            this.acModbus1.Size = new System.Drawing.Size(309, 534);
            this.acModbus1.TabIndex = 3;
            this.acModbus1.TabIndexChanged += new System.EventHandler(this.acModbus1_TabIndexChanged);
            // 
            // chartArea3
            // 
            this.chartArea3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chartArea3.HasBScale = false;
            this.chartArea3.LineCount = 2;
            this.chartArea3.Location = new System.Drawing.Point(2, 558);
            this.chartArea3.Margin = new System.Windows.Forms.Padding(2);
            this.chartArea3.Name = "chartArea3";
            this.chartArea3.Size = new System.Drawing.Size(495, 59);
            this.chartArea3.TabIndex = 1;
            this.chartArea3.YMax = 100F;
            this.chartArea3.YMaxB = 100F;
            this.chartArea3.YMin = 0F;
            this.chartArea3.YMinB = 0F;
            this.chartArea3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cursorMouseDown);
            this.chartArea3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cursorMove);
            this.chartArea3.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cursorMouseUp);
            // 
            // chartArea2
            // 
            this.chartArea2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chartArea2.HasBScale = false;
            this.chartArea2.LineCount = 4;
            this.chartArea2.Location = new System.Drawing.Point(2, 439);
            this.chartArea2.Margin = new System.Windows.Forms.Padding(2);
            this.chartArea2.Name = "chartArea2";
            this.chartArea2.Size = new System.Drawing.Size(498, 90);
            this.chartArea2.TabIndex = 1;
            this.chartArea2.YMax = 256F;
            this.chartArea2.YMaxB = 100F;
            this.chartArea2.YMin = -256F;
            this.chartArea2.YMinB = 0F;
            this.chartArea2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cursorMouseDown);
            this.chartArea2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cursorMove);
            this.chartArea2.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cursorMouseUp);
            // 
            // chartArea1
            // 
            this.chartArea1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.chartArea1.HasBScale = true;
            this.chartArea1.LineCount = 10;
            this.chartArea1.Location = new System.Drawing.Point(2, 0);
            this.chartArea1.Margin = new System.Windows.Forms.Padding(2);
            this.chartArea1.Name = "chartArea1";
            this.chartArea1.Size = new System.Drawing.Size(495, 425);
            this.chartArea1.TabIndex = 0;
            this.chartArea1.YMax = 25F;
            this.chartArea1.YMaxB = 60F;
            this.chartArea1.YMin = 15F;
            this.chartArea1.YMinB = 10F;
            this.chartArea1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.chartArea1_MouseClick);
            this.chartArea1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.cursorMouseDown);
            this.chartArea1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.cursorMove);
            this.chartArea1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.cursorMouseUp);
            // 
            // weatherCompGraph
            // 
            this.weatherCompGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.weatherCompGraph.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.weatherCompGraph.Location = new System.Drawing.Point(2, 2);
            this.weatherCompGraph.Margin = new System.Windows.Forms.Padding(2);
            this.weatherCompGraph.Name = "weatherCompGraph";
            this.weatherCompGraph.Size = new System.Drawing.Size(507, 675);
            this.weatherCompGraph.TabIndex = 0;
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 705);
            this.Controls.Add(this.splitContainer1);
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "Form1";
            this.Text = "ECObus Aircurtain Monitoring and Configuration";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.panelLogo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.modbusAddress)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.graphpanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel graphpanel;
        private System.Windows.Forms.CheckedListBox checkedListCommPorts;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.Button buttonRefresh;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Timer timer3;
        private ACModbus acModbus1;
        private System.Windows.Forms.Timer timer2;
        private chartArea chartArea2;
        private chartArea chartArea1;
        private System.Windows.Forms.DomainUpDown domainUpDown1;
        private System.Windows.Forms.HScrollBar hScrollBar1;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private chartArea chartArea3;
        private weatherCompensationProfile weatherCompGraph;
        private System.Windows.Forms.NumericUpDown modbusAddress;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem loadHoldingRegistersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem saveHoldingRegistersToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem connectToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem baudToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuBaud9600;
        private System.Windows.Forms.ToolStripMenuItem menuBaud19200;
        private System.Windows.Forms.ToolStripMenuItem menuBaud38400;
        private System.Windows.Forms.ToolStripMenuItem menuReset;
        private System.Windows.Forms.ToolStripMenuItem logToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem startToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem stopToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveLogFileDialog1;
        private System.Windows.Forms.OpenFileDialog openLogFileDialog;
        private System.Windows.Forms.ToolStripMenuItem chartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem logFastToolStripMenuItem;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ToolStripMenuItem timerToolStripMenuItem;
        private System.Windows.Forms.Timer timerSplash;
        private System.Windows.Forms.Panel panelLogo;
        private System.Windows.Forms.PictureBox pictureBox2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem menuItemAdvanced;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    }
}
