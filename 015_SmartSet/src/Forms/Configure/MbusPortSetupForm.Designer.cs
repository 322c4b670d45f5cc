namespace SmartSet.Forms.Configure
{
    partial class MbusPortSetupForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_ReadBusAddress = new System.Windows.Forms.Button();
            this.btn_ReadAddrState = new System.Windows.Forms.Button();
            this.btn_ReadAvailBaud = new System.Windows.Forms.Button();
            this.btn_ReadDefaultBaud = new System.Windows.Forms.Button();
            this.cb_AddrState = new System.Windows.Forms.ComboBox();
            this.cb_AvailBaud = new System.Windows.Forms.ComboBox();
            this.cb_DefaultBaud = new System.Windows.Forms.ComboBox();
            this.tb_BusAddress = new System.Windows.Forms.TextBox();
            this.lab_BusAddress = new System.Windows.Forms.Label();
            this.lab_AddrState = new System.Windows.Forms.Label();
            this.lab_AvailBaud = new System.Windows.Forms.Label();
            this.lab_DefaultBaud = new System.Windows.Forms.Label();
            this.gb_MBusMasterPortSetup = new System.Windows.Forms.GroupBox();
            this.btn_ReadPort4CommSpeed = new System.Windows.Forms.Button();
            this.cb_Port4CommSpeed = new System.Windows.Forms.ComboBox();
            this.lab_CommSpeed4 = new System.Windows.Forms.Label();
            this.btn_ReadPort3CommSpeed = new System.Windows.Forms.Button();
            this.cb_Port3CommSpeed = new System.Windows.Forms.ComboBox();
            this.lab_CommSpeed3 = new System.Windows.Forms.Label();
            this.btn_ReadPort2CommSpeed = new System.Windows.Forms.Button();
            this.cb_Port2CommSpeed = new System.Windows.Forms.ComboBox();
            this.lab_CommSpeed2 = new System.Windows.Forms.Label();
            this.btn_ReadPort1CommSpeed = new System.Windows.Forms.Button();
            this.cb_Port1CommSpeed = new System.Windows.Forms.ComboBox();
            this.lab_CommSpeed1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_MBusMasterPortSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 46);
            this.panel1.TabIndex = 3;
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(382, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(504, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(381, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(625, 485);
            this.tabControl1.TabIndex = 4;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.gb_MBusMasterPortSetup);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(617, 456);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "MBus Port Setup";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.btn_ReadBusAddress);
            this.groupBox1.Controls.Add(this.btn_ReadAddrState);
            this.groupBox1.Controls.Add(this.btn_ReadAvailBaud);
            this.groupBox1.Controls.Add(this.btn_ReadDefaultBaud);
            this.groupBox1.Controls.Add(this.cb_AddrState);
            this.groupBox1.Controls.Add(this.cb_AvailBaud);
            this.groupBox1.Controls.Add(this.cb_DefaultBaud);
            this.groupBox1.Controls.Add(this.tb_BusAddress);
            this.groupBox1.Controls.Add(this.lab_BusAddress);
            this.groupBox1.Controls.Add(this.lab_AddrState);
            this.groupBox1.Controls.Add(this.lab_AvailBaud);
            this.groupBox1.Controls.Add(this.lab_DefaultBaud);
            this.groupBox1.Location = new System.Drawing.Point(43, 238);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(531, 188);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "MBus slave port setup";
            // 
            // btn_ReadBusAddress
            // 
            this.btn_ReadBusAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadBusAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadBusAddress.Location = new System.Drawing.Point(389, 146);
            this.btn_ReadBusAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadBusAddress.Name = "btn_ReadBusAddress";
            this.btn_ReadBusAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadBusAddress.TabIndex = 38;
            this.btn_ReadBusAddress.Text = "Read";
            this.btn_ReadBusAddress.UseVisualStyleBackColor = true;
            this.btn_ReadBusAddress.Click += new System.EventHandler(this.btn_ReadBusAddress_Click);
            // 
            // btn_ReadAddrState
            // 
            this.btn_ReadAddrState.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadAddrState.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadAddrState.Location = new System.Drawing.Point(389, 107);
            this.btn_ReadAddrState.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadAddrState.Name = "btn_ReadAddrState";
            this.btn_ReadAddrState.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadAddrState.TabIndex = 37;
            this.btn_ReadAddrState.Text = "Read";
            this.btn_ReadAddrState.UseVisualStyleBackColor = true;
            this.btn_ReadAddrState.Click += new System.EventHandler(this.btn_ReadAddrState_Click);
            // 
            // btn_ReadAvailBaud
            // 
            this.btn_ReadAvailBaud.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadAvailBaud.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadAvailBaud.Location = new System.Drawing.Point(389, 68);
            this.btn_ReadAvailBaud.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadAvailBaud.Name = "btn_ReadAvailBaud";
            this.btn_ReadAvailBaud.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadAvailBaud.TabIndex = 36;
            this.btn_ReadAvailBaud.Text = "Read";
            this.btn_ReadAvailBaud.UseVisualStyleBackColor = true;
            this.btn_ReadAvailBaud.Click += new System.EventHandler(this.btn_ReadAvailBaud_Click);
            // 
            // btn_ReadDefaultBaud
            // 
            this.btn_ReadDefaultBaud.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadDefaultBaud.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadDefaultBaud.Location = new System.Drawing.Point(389, 28);
            this.btn_ReadDefaultBaud.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadDefaultBaud.Name = "btn_ReadDefaultBaud";
            this.btn_ReadDefaultBaud.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadDefaultBaud.TabIndex = 35;
            this.btn_ReadDefaultBaud.Text = "Read";
            this.btn_ReadDefaultBaud.UseVisualStyleBackColor = true;
            this.btn_ReadDefaultBaud.Click += new System.EventHandler(this.btn_ReadDefaultBaud_Click);
            // 
            // cb_AddrState
            // 
            this.cb_AddrState.FormattingEnabled = true;
            this.cb_AddrState.Items.AddRange(new object[] {
            "(0) Not assigned",
            "(1) Assigned"});
            this.cb_AddrState.Location = new System.Drawing.Point(255, 108);
            this.cb_AddrState.Name = "cb_AddrState";
            this.cb_AddrState.Size = new System.Drawing.Size(121, 24);
            this.cb_AddrState.TabIndex = 34;
            // 
            // cb_AvailBaud
            // 
            this.cb_AvailBaud.FormattingEnabled = true;
            this.cb_AvailBaud.Items.AddRange(new object[] {
            "(0) 300",
            "(1) 600",
            "(2) 1200",
            "(3) 2400",
            "(4) 4800",
            "(5) 9600",
            "(6) 19200",
            "(7) 38400"});
            this.cb_AvailBaud.Location = new System.Drawing.Point(255, 69);
            this.cb_AvailBaud.Name = "cb_AvailBaud";
            this.cb_AvailBaud.Size = new System.Drawing.Size(121, 24);
            this.cb_AvailBaud.TabIndex = 33;
            // 
            // cb_DefaultBaud
            // 
            this.cb_DefaultBaud.FormattingEnabled = true;
            this.cb_DefaultBaud.Items.AddRange(new object[] {
            "(0) 300",
            "(1) 600",
            "(2) 1200",
            "(3) 2400",
            "(4) 4800",
            "(5) 9600",
            "(6) 19200",
            "(7) 38400"});
            this.cb_DefaultBaud.Location = new System.Drawing.Point(255, 29);
            this.cb_DefaultBaud.Name = "cb_DefaultBaud";
            this.cb_DefaultBaud.Size = new System.Drawing.Size(121, 24);
            this.cb_DefaultBaud.TabIndex = 32;
            // 
            // tb_BusAddress
            // 
            this.tb_BusAddress.Location = new System.Drawing.Point(255, 148);
            this.tb_BusAddress.Name = "tb_BusAddress";
            this.tb_BusAddress.Size = new System.Drawing.Size(121, 22);
            this.tb_BusAddress.TabIndex = 31;
            // 
            // lab_BusAddress
            // 
            this.lab_BusAddress.AutoSize = true;
            this.lab_BusAddress.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_BusAddress.Location = new System.Drawing.Point(89, 151);
            this.lab_BusAddress.Name = "lab_BusAddress";
            this.lab_BusAddress.Size = new System.Drawing.Size(85, 16);
            this.lab_BusAddress.TabIndex = 30;
            this.lab_BusAddress.Text = "Bus address ";
            // 
            // lab_AddrState
            // 
            this.lab_AddrState.AutoSize = true;
            this.lab_AddrState.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_AddrState.Location = new System.Drawing.Point(89, 112);
            this.lab_AddrState.Name = "lab_AddrState";
            this.lab_AddrState.Size = new System.Drawing.Size(68, 16);
            this.lab_AddrState.TabIndex = 29;
            this.lab_AddrState.Text = "Addr state";
            // 
            // lab_AvailBaud
            // 
            this.lab_AvailBaud.AutoSize = true;
            this.lab_AvailBaud.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_AvailBaud.Location = new System.Drawing.Point(89, 73);
            this.lab_AvailBaud.Name = "lab_AvailBaud";
            this.lab_AvailBaud.Size = new System.Drawing.Size(67, 16);
            this.lab_AvailBaud.TabIndex = 28;
            this.lab_AvailBaud.Text = "Avail baud";
            // 
            // lab_DefaultBaud
            // 
            this.lab_DefaultBaud.AutoSize = true;
            this.lab_DefaultBaud.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_DefaultBaud.Location = new System.Drawing.Point(89, 33);
            this.lab_DefaultBaud.Name = "lab_DefaultBaud";
            this.lab_DefaultBaud.Size = new System.Drawing.Size(84, 16);
            this.lab_DefaultBaud.TabIndex = 27;
            this.lab_DefaultBaud.Text = "Default baud ";
            // 
            // gb_MBusMasterPortSetup
            // 
            this.gb_MBusMasterPortSetup.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_MBusMasterPortSetup.Controls.Add(this.btn_ReadPort4CommSpeed);
            this.gb_MBusMasterPortSetup.Controls.Add(this.cb_Port4CommSpeed);
            this.gb_MBusMasterPortSetup.Controls.Add(this.lab_CommSpeed4);
            this.gb_MBusMasterPortSetup.Controls.Add(this.btn_ReadPort3CommSpeed);
            this.gb_MBusMasterPortSetup.Controls.Add(this.cb_Port3CommSpeed);
            this.gb_MBusMasterPortSetup.Controls.Add(this.lab_CommSpeed3);
            this.gb_MBusMasterPortSetup.Controls.Add(this.btn_ReadPort2CommSpeed);
            this.gb_MBusMasterPortSetup.Controls.Add(this.cb_Port2CommSpeed);
            this.gb_MBusMasterPortSetup.Controls.Add(this.lab_CommSpeed2);
            this.gb_MBusMasterPortSetup.Controls.Add(this.btn_ReadPort1CommSpeed);
            this.gb_MBusMasterPortSetup.Controls.Add(this.cb_Port1CommSpeed);
            this.gb_MBusMasterPortSetup.Controls.Add(this.lab_CommSpeed1);
            this.gb_MBusMasterPortSetup.Location = new System.Drawing.Point(42, 31);
            this.gb_MBusMasterPortSetup.Name = "gb_MBusMasterPortSetup";
            this.gb_MBusMasterPortSetup.Size = new System.Drawing.Size(531, 188);
            this.gb_MBusMasterPortSetup.TabIndex = 0;
            this.gb_MBusMasterPortSetup.TabStop = false;
            this.gb_MBusMasterPortSetup.Text = "MBus master port setup";
            // 
            // btn_ReadPort4CommSpeed
            // 
            this.btn_ReadPort4CommSpeed.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPort4CommSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPort4CommSpeed.Location = new System.Drawing.Point(389, 150);
            this.btn_ReadPort4CommSpeed.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPort4CommSpeed.Name = "btn_ReadPort4CommSpeed";
            this.btn_ReadPort4CommSpeed.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadPort4CommSpeed.TabIndex = 28;
            this.btn_ReadPort4CommSpeed.Text = "Read";
            this.btn_ReadPort4CommSpeed.UseVisualStyleBackColor = true;
            this.btn_ReadPort4CommSpeed.Click += new System.EventHandler(this.btn_ReadPort4CommSpeed_Click);
            // 
            // cb_Port4CommSpeed
            // 
            this.cb_Port4CommSpeed.FormattingEnabled = true;
            this.cb_Port4CommSpeed.Items.AddRange(new object[] {
            "(0) 300",
            "(1) 600",
            "(2) 1200",
            "(3) 2400",
            "(4) 4800",
            "(5) 9600",
            "(6) 19200",
            "(7) 38400"});
            this.cb_Port4CommSpeed.Location = new System.Drawing.Point(255, 150);
            this.cb_Port4CommSpeed.Name = "cb_Port4CommSpeed";
            this.cb_Port4CommSpeed.Size = new System.Drawing.Size(121, 24);
            this.cb_Port4CommSpeed.TabIndex = 27;
            // 
            // lab_CommSpeed4
            // 
            this.lab_CommSpeed4.AutoSize = true;
            this.lab_CommSpeed4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_CommSpeed4.Location = new System.Drawing.Point(89, 154);
            this.lab_CommSpeed4.Name = "lab_CommSpeed4";
            this.lab_CommSpeed4.Size = new System.Drawing.Size(128, 16);
            this.lab_CommSpeed4.TabIndex = 26;
            this.lab_CommSpeed4.Text = "Port 4  Comm speed";
            // 
            // btn_ReadPort3CommSpeed
            // 
            this.btn_ReadPort3CommSpeed.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPort3CommSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPort3CommSpeed.Location = new System.Drawing.Point(389, 111);
            this.btn_ReadPort3CommSpeed.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPort3CommSpeed.Name = "btn_ReadPort3CommSpeed";
            this.btn_ReadPort3CommSpeed.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadPort3CommSpeed.TabIndex = 25;
            this.btn_ReadPort3CommSpeed.Text = "Read";
            this.btn_ReadPort3CommSpeed.UseVisualStyleBackColor = true;
            this.btn_ReadPort3CommSpeed.Click += new System.EventHandler(this.btn_ReadPort3CommSpeed_Click);
            // 
            // cb_Port3CommSpeed
            // 
            this.cb_Port3CommSpeed.FormattingEnabled = true;
            this.cb_Port3CommSpeed.Items.AddRange(new object[] {
            "(0) 300",
            "(1) 600",
            "(2) 1200",
            "(3) 2400",
            "(4) 4800",
            "(5) 9600",
            "(6) 19200",
            "(7) 38400"});
            this.cb_Port3CommSpeed.Location = new System.Drawing.Point(255, 111);
            this.cb_Port3CommSpeed.Name = "cb_Port3CommSpeed";
            this.cb_Port3CommSpeed.Size = new System.Drawing.Size(121, 24);
            this.cb_Port3CommSpeed.TabIndex = 24;
            // 
            // lab_CommSpeed3
            // 
            this.lab_CommSpeed3.AutoSize = true;
            this.lab_CommSpeed3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_CommSpeed3.Location = new System.Drawing.Point(89, 115);
            this.lab_CommSpeed3.Name = "lab_CommSpeed3";
            this.lab_CommSpeed3.Size = new System.Drawing.Size(128, 16);
            this.lab_CommSpeed3.TabIndex = 23;
            this.lab_CommSpeed3.Text = "Port 3  Comm speed";
            // 
            // btn_ReadPort2CommSpeed
            // 
            this.btn_ReadPort2CommSpeed.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPort2CommSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPort2CommSpeed.Location = new System.Drawing.Point(389, 72);
            this.btn_ReadPort2CommSpeed.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPort2CommSpeed.Name = "btn_ReadPort2CommSpeed";
            this.btn_ReadPort2CommSpeed.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadPort2CommSpeed.TabIndex = 22;
            this.btn_ReadPort2CommSpeed.Text = "Read";
            this.btn_ReadPort2CommSpeed.UseVisualStyleBackColor = true;
            this.btn_ReadPort2CommSpeed.Click += new System.EventHandler(this.btn_ReadPort2CommSpeed_Click);
            // 
            // cb_Port2CommSpeed
            // 
            this.cb_Port2CommSpeed.FormattingEnabled = true;
            this.cb_Port2CommSpeed.Items.AddRange(new object[] {
            "(0) 300",
            "(1) 600",
            "(2) 1200",
            "(3) 2400",
            "(4) 4800",
            "(5) 9600",
            "(6) 19200",
            "(7) 38400"});
            this.cb_Port2CommSpeed.Location = new System.Drawing.Point(255, 72);
            this.cb_Port2CommSpeed.Name = "cb_Port2CommSpeed";
            this.cb_Port2CommSpeed.Size = new System.Drawing.Size(121, 24);
            this.cb_Port2CommSpeed.TabIndex = 21;
            // 
            // lab_CommSpeed2
            // 
            this.lab_CommSpeed2.AutoSize = true;
            this.lab_CommSpeed2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_CommSpeed2.Location = new System.Drawing.Point(89, 76);
            this.lab_CommSpeed2.Name = "lab_CommSpeed2";
            this.lab_CommSpeed2.Size = new System.Drawing.Size(128, 16);
            this.lab_CommSpeed2.TabIndex = 20;
            this.lab_CommSpeed2.Text = "Port 2  Comm speed";
            // 
            // btn_ReadPort1CommSpeed
            // 
            this.btn_ReadPort1CommSpeed.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPort1CommSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPort1CommSpeed.Location = new System.Drawing.Point(389, 32);
            this.btn_ReadPort1CommSpeed.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPort1CommSpeed.Name = "btn_ReadPort1CommSpeed";
            this.btn_ReadPort1CommSpeed.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadPort1CommSpeed.TabIndex = 19;
            this.btn_ReadPort1CommSpeed.Text = "Read";
            this.btn_ReadPort1CommSpeed.UseVisualStyleBackColor = true;
            this.btn_ReadPort1CommSpeed.Click += new System.EventHandler(this.btn_ReadPort1CommSpeed_Click);
            // 
            // cb_Port1CommSpeed
            // 
            this.cb_Port1CommSpeed.FormattingEnabled = true;
            this.cb_Port1CommSpeed.Items.AddRange(new object[] {
            "(0) 300",
            "(1) 600",
            "(2) 1200",
            "(3) 2400",
            "(4) 4800",
            "(5) 9600",
            "(6) 19200",
            "(7) 38400"});
            this.cb_Port1CommSpeed.Location = new System.Drawing.Point(255, 32);
            this.cb_Port1CommSpeed.Name = "cb_Port1CommSpeed";
            this.cb_Port1CommSpeed.Size = new System.Drawing.Size(121, 24);
            this.cb_Port1CommSpeed.TabIndex = 13;
            // 
            // lab_CommSpeed1
            // 
            this.lab_CommSpeed1.AutoSize = true;
            this.lab_CommSpeed1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_CommSpeed1.Location = new System.Drawing.Point(89, 36);
            this.lab_CommSpeed1.Name = "lab_CommSpeed1";
            this.lab_CommSpeed1.Size = new System.Drawing.Size(128, 16);
            this.lab_CommSpeed1.TabIndex = 12;
            this.lab_CommSpeed1.Text = "Port 1  Comm speed";
            // 
            // MbusPortSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "MbusPortSetupForm";
            this.Text = "MbusPortSetupForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_MBusMasterPortSetup.ResumeLayout(false);
            this.gb_MBusMasterPortSetup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gb_MBusMasterPortSetup;
        private System.Windows.Forms.Label lab_CommSpeed1;
        private System.Windows.Forms.ComboBox cb_Port1CommSpeed;
        private System.Windows.Forms.Button btn_ReadPort4CommSpeed;
        private System.Windows.Forms.ComboBox cb_Port4CommSpeed;
        private System.Windows.Forms.Label lab_CommSpeed4;
        private System.Windows.Forms.Button btn_ReadPort3CommSpeed;
        private System.Windows.Forms.ComboBox cb_Port3CommSpeed;
        private System.Windows.Forms.Label lab_CommSpeed3;
        private System.Windows.Forms.Button btn_ReadPort2CommSpeed;
        private System.Windows.Forms.ComboBox cb_Port2CommSpeed;
        private System.Windows.Forms.Label lab_CommSpeed2;
        private System.Windows.Forms.Button btn_ReadPort1CommSpeed;
        private System.Windows.Forms.Label lab_BusAddress;
        private System.Windows.Forms.Label lab_AddrState;
        private System.Windows.Forms.Label lab_AvailBaud;
        private System.Windows.Forms.Label lab_DefaultBaud;
        private System.Windows.Forms.ComboBox cb_AvailBaud;
        private System.Windows.Forms.ComboBox cb_DefaultBaud;
        private System.Windows.Forms.TextBox tb_BusAddress;
        private System.Windows.Forms.Button btn_ReadBusAddress;
        private System.Windows.Forms.Button btn_ReadAddrState;
        private System.Windows.Forms.Button btn_ReadAvailBaud;
        private System.Windows.Forms.Button btn_ReadDefaultBaud;
        private System.Windows.Forms.ComboBox cb_AddrState;
    }
}
