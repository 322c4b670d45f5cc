namespace SmartSet.Tools
{
    partial class DcuUpgradeAndSetForm
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcuUpgradeAndSetForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnl_Log = new System.Windows.Forms.Panel();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel7 = new System.Windows.Forms.Panel();
            this.label11 = new System.Windows.Forms.Label();
            this.txPingTimeout = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txPingIpAddress = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.lvTime = new System.Windows.Forms.ListView();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.rbauto_read_permit1_permit = new System.Windows.Forms.RadioButton();
            this.rbauto_read_permit0_prohibit = new System.Windows.Forms.RadioButton();
            this.label33 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txUserName = new System.Windows.Forms.TextBox();
            this.txPassword = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txServerDir = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txServerPort = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txServerAddr = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.gb_GprsCommunicationParameter = new System.Windows.Forms.GroupBox();
            this.cb_Channel = new System.Windows.Forms.ComboBox();
            this.tb_HeartBeatTime = new System.Windows.Forms.TextBox();
            this.lab_HeartBeatTime = new System.Windows.Forms.Label();
            this.tb_MasterPort = new System.Windows.Forms.TextBox();
            this.lab_MasterPort = new System.Windows.Forms.Label();
            this.tb_MasterIPAddress = new System.Windows.Forms.TextBox();
            this.lab_MasterIpAddress = new System.Windows.Forms.Label();
            this.lab_Channel = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnReadParameters = new System.Windows.Forms.Button();
            this.btnSetParameters = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCity = new System.Windows.Forms.ComboBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.btn_ResumeTransfer = new System.Windows.Forms.Button();
            this.btnPathProfile = new System.Windows.Forms.Button();
            this.tb_path = new System.Windows.Forms.TextBox();
            this.lab_select = new System.Windows.Forms.Label();
            this.btn_set = new System.Windows.Forms.Button();
            this.gb_time = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lab_datefmt = new System.Windows.Forms.Label();
            this.fdp_date_new = new DateFormt.DateFmtPicker();
            this.dtp_time = new System.Windows.Forms.DateTimePicker();
            this.ck_later = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.btnFtpConfig = new System.Windows.Forms.Button();
            this.btn_InitTransfer = new System.Windows.Forms.Button();
            this.tb_Size = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_ImageID = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnReadFirmwareVersion = new System.Windows.Forms.Button();
            this.txFirmwareVersion = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.sl_meter = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_midd = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_text = new System.Windows.Forms.ToolStripStatusLabel();
            this.sb_rgbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsddb_Help = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnl_Log.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel7.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gb_GprsCommunicationParameter.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gb_time.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // pnl_Log
            // 
            this.pnl_Log.Controls.Add(this.rtb_Log);
            this.pnl_Log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Log.Location = new System.Drawing.Point(0, 595);
            this.pnl_Log.Name = "pnl_Log";
            this.pnl_Log.Size = new System.Drawing.Size(601, 46);
            this.pnl_Log.TabIndex = 15;
            // 
            // rtb_Log
            // 
            this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Log.Location = new System.Drawing.Point(0, 0);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(601, 46);
            this.rtb_Log.TabIndex = 0;
            this.rtb_Log.Text = "";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Controls.Add(this.panel4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(601, 592);
            this.panel6.TabIndex = 13;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel7);
            this.groupBox1.Controls.Add(this.groupBox3);
            this.groupBox1.Controls.Add(this.groupBox4);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.gb_GprsCommunicationParameter);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 200);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(601, 395);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameters Setting";
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.label11);
            this.panel7.Controls.Add(this.txPingTimeout);
            this.panel7.Controls.Add(this.label10);
            this.panel7.Controls.Add(this.txPingIpAddress);
            this.panel7.Location = new System.Drawing.Point(48, 318);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(500, 29);
            this.panel7.TabIndex = 123;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(300, 5);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(84, 16);
            this.label11.TabIndex = 112;
            this.label11.Text = "Ping Timeout";
            // 
            // txPingTimeout
            // 
            this.txPingTimeout.Location = new System.Drawing.Point(384, 2);
            this.txPingTimeout.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txPingTimeout.Name = "txPingTimeout";
            this.txPingTimeout.ReadOnly = true;
            this.txPingTimeout.Size = new System.Drawing.Size(102, 22);
            this.txPingTimeout.TabIndex = 113;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(17, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(101, 16);
            this.label10.TabIndex = 110;
            this.label10.Text = "Ping IP Address";
            // 
            // txPingIpAddress
            // 
            this.txPingIpAddress.Location = new System.Drawing.Point(121, 3);
            this.txPingIpAddress.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txPingIpAddress.Name = "txPingIpAddress";
            this.txPingIpAddress.ReadOnly = true;
            this.txPingIpAddress.Size = new System.Drawing.Size(173, 22);
            this.txPingIpAddress.TabIndex = 111;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox3.Controls.Add(this.lvTime);
            this.groupBox3.Location = new System.Drawing.Point(374, 144);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox3.Size = new System.Drawing.Size(177, 169);
            this.groupBox3.TabIndex = 122;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Sftp Server - Spont Time";
            // 
            // lvTime
            // 
            this.lvTime.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader24});
            this.lvTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvTime.FullRowSelect = true;
            this.lvTime.GridLines = true;
            this.lvTime.HideSelection = false;
            this.lvTime.Location = new System.Drawing.Point(3, 17);
            this.lvTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.lvTime.Name = "lvTime";
            this.lvTime.Size = new System.Drawing.Size(171, 150);
            this.lvTime.TabIndex = 47;
            this.lvTime.UseCompatibleStateImageBehavior = false;
            this.lvTime.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Spont Time";
            this.columnHeader24.Width = 119;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox4.Controls.Add(this.panel5);
            this.groupBox4.Controls.Add(this.label33);
            this.groupBox4.Location = new System.Drawing.Point(48, 275);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox4.Size = new System.Drawing.Size(318, 39);
            this.groupBox4.TabIndex = 8;
            this.groupBox4.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.rbauto_read_permit1_permit);
            this.panel5.Controls.Add(this.rbauto_read_permit0_prohibit);
            this.panel5.Enabled = false;
            this.panel5.Location = new System.Drawing.Point(120, 11);
            this.panel5.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(173, 25);
            this.panel5.TabIndex = 169;
            // 
            // rbauto_read_permit1_permit
            // 
            this.rbauto_read_permit1_permit.AutoSize = true;
            this.rbauto_read_permit1_permit.Location = new System.Drawing.Point(91, 2);
            this.rbauto_read_permit1_permit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbauto_read_permit1_permit.Name = "rbauto_read_permit1_permit";
            this.rbauto_read_permit1_permit.Size = new System.Drawing.Size(62, 20);
            this.rbauto_read_permit1_permit.TabIndex = 3;
            this.rbauto_read_permit1_permit.TabStop = true;
            this.rbauto_read_permit1_permit.Text = "permit";
            this.rbauto_read_permit1_permit.UseVisualStyleBackColor = true;
            // 
            // rbauto_read_permit0_prohibit
            // 
            this.rbauto_read_permit0_prohibit.AutoSize = true;
            this.rbauto_read_permit0_prohibit.Location = new System.Drawing.Point(4, 2);
            this.rbauto_read_permit0_prohibit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.rbauto_read_permit0_prohibit.Name = "rbauto_read_permit0_prohibit";
            this.rbauto_read_permit0_prohibit.Size = new System.Drawing.Size(68, 20);
            this.rbauto_read_permit0_prohibit.TabIndex = 2;
            this.rbauto_read_permit0_prohibit.TabStop = true;
            this.rbauto_read_permit0_prohibit.Text = "prohibit";
            this.rbauto_read_permit0_prohibit.UseVisualStyleBackColor = true;
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(8, 15);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(108, 16);
            this.label33.TabIndex = 168;
            this.label33.Text = "auto_read_permit";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.txUserName);
            this.groupBox2.Controls.Add(this.txPassword);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txServerDir);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.txServerPort);
            this.groupBox2.Controls.Add(this.label35);
            this.groupBox2.Controls.Add(this.txServerAddr);
            this.groupBox2.Controls.Add(this.label36);
            this.groupBox2.Location = new System.Drawing.Point(48, 144);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Size = new System.Drawing.Size(318, 131);
            this.groupBox2.TabIndex = 7;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sftp Server";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(43, 62);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(73, 16);
            this.label5.TabIndex = 116;
            this.label5.Text = "User Name";
            // 
            // txUserName
            // 
            this.txUserName.Location = new System.Drawing.Point(120, 59);
            this.txUserName.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txUserName.Name = "txUserName";
            this.txUserName.ReadOnly = true;
            this.txUserName.Size = new System.Drawing.Size(173, 22);
            this.txUserName.TabIndex = 117;
            // 
            // txPassword
            // 
            this.txPassword.Location = new System.Drawing.Point(120, 82);
            this.txPassword.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txPassword.Name = "txPassword";
            this.txPassword.ReadOnly = true;
            this.txPassword.Size = new System.Drawing.Size(173, 22);
            this.txPassword.TabIndex = 115;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(16, 108);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(100, 16);
            this.label6.TabIndex = 112;
            this.label6.Text = "Server Directory";
            // 
            // txServerDir
            // 
            this.txServerDir.Location = new System.Drawing.Point(120, 105);
            this.txServerDir.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txServerDir.Name = "txServerDir";
            this.txServerDir.ReadOnly = true;
            this.txServerDir.Size = new System.Drawing.Size(173, 22);
            this.txServerDir.TabIndex = 113;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(51, 85);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 16);
            this.label7.TabIndex = 114;
            this.label7.Text = "Password";
            // 
            // txServerPort
            // 
            this.txServerPort.Location = new System.Drawing.Point(120, 36);
            this.txServerPort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txServerPort.Name = "txServerPort";
            this.txServerPort.ReadOnly = true;
            this.txServerPort.Size = new System.Drawing.Size(173, 22);
            this.txServerPort.TabIndex = 111;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Location = new System.Drawing.Point(21, 16);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(95, 16);
            this.label35.TabIndex = 108;
            this.label35.Text = "Server Address";
            // 
            // txServerAddr
            // 
            this.txServerAddr.Location = new System.Drawing.Point(120, 13);
            this.txServerAddr.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txServerAddr.Name = "txServerAddr";
            this.txServerAddr.ReadOnly = true;
            this.txServerAddr.Size = new System.Drawing.Size(173, 22);
            this.txServerAddr.TabIndex = 109;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Location = new System.Drawing.Point(44, 39);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(72, 16);
            this.label36.TabIndex = 110;
            this.label36.Text = "Server Port";
            // 
            // gb_GprsCommunicationParameter
            // 
            this.gb_GprsCommunicationParameter.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gb_GprsCommunicationParameter.Controls.Add(this.cb_Channel);
            this.gb_GprsCommunicationParameter.Controls.Add(this.tb_HeartBeatTime);
            this.gb_GprsCommunicationParameter.Controls.Add(this.lab_HeartBeatTime);
            this.gb_GprsCommunicationParameter.Controls.Add(this.tb_MasterPort);
            this.gb_GprsCommunicationParameter.Controls.Add(this.lab_MasterPort);
            this.gb_GprsCommunicationParameter.Controls.Add(this.tb_MasterIPAddress);
            this.gb_GprsCommunicationParameter.Controls.Add(this.lab_MasterIpAddress);
            this.gb_GprsCommunicationParameter.Controls.Add(this.lab_Channel);
            this.gb_GprsCommunicationParameter.Location = new System.Drawing.Point(48, 51);
            this.gb_GprsCommunicationParameter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gb_GprsCommunicationParameter.Name = "gb_GprsCommunicationParameter";
            this.gb_GprsCommunicationParameter.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gb_GprsCommunicationParameter.Size = new System.Drawing.Size(504, 92);
            this.gb_GprsCommunicationParameter.TabIndex = 6;
            this.gb_GprsCommunicationParameter.TabStop = false;
            this.gb_GprsCommunicationParameter.Text = "GPRS communication parameter ";
            // 
            // cb_Channel
            // 
            this.cb_Channel.Enabled = false;
            this.cb_Channel.FormattingEnabled = true;
            this.cb_Channel.Items.AddRange(new object[] {
            "GPRS\\3G",
            "Ethernet",
            "SMS Wakeup"});
            this.cb_Channel.Location = new System.Drawing.Point(216, 15);
            this.cb_Channel.Name = "cb_Channel";
            this.cb_Channel.Size = new System.Drawing.Size(146, 24);
            this.cb_Channel.TabIndex = 12;
            // 
            // tb_HeartBeatTime
            // 
            this.tb_HeartBeatTime.Location = new System.Drawing.Point(216, 68);
            this.tb_HeartBeatTime.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_HeartBeatTime.Name = "tb_HeartBeatTime";
            this.tb_HeartBeatTime.ReadOnly = true;
            this.tb_HeartBeatTime.Size = new System.Drawing.Size(146, 22);
            this.tb_HeartBeatTime.TabIndex = 10;
            // 
            // lab_HeartBeatTime
            // 
            this.lab_HeartBeatTime.AutoSize = true;
            this.lab_HeartBeatTime.Location = new System.Drawing.Point(7, 71);
            this.lab_HeartBeatTime.Name = "lab_HeartBeatTime";
            this.lab_HeartBeatTime.Size = new System.Drawing.Size(209, 16);
            this.lab_HeartBeatTime.TabIndex = 9;
            this.lab_HeartBeatTime.Text = "Heart beat time(Keep Alive Interval)";
            // 
            // tb_MasterPort
            // 
            this.tb_MasterPort.Location = new System.Drawing.Point(402, 42);
            this.tb_MasterPort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_MasterPort.Name = "tb_MasterPort";
            this.tb_MasterPort.ReadOnly = true;
            this.tb_MasterPort.Size = new System.Drawing.Size(47, 22);
            this.tb_MasterPort.TabIndex = 8;
            // 
            // lab_MasterPort
            // 
            this.lab_MasterPort.AutoSize = true;
            this.lab_MasterPort.Location = new System.Drawing.Point(368, 45);
            this.lab_MasterPort.Name = "lab_MasterPort";
            this.lab_MasterPort.Size = new System.Drawing.Size(32, 16);
            this.lab_MasterPort.TabIndex = 7;
            this.lab_MasterPort.Text = "Port";
            // 
            // tb_MasterIPAddress
            // 
            this.tb_MasterIPAddress.Location = new System.Drawing.Point(216, 42);
            this.tb_MasterIPAddress.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_MasterIPAddress.Name = "tb_MasterIPAddress";
            this.tb_MasterIPAddress.ReadOnly = true;
            this.tb_MasterIPAddress.Size = new System.Drawing.Size(146, 22);
            this.tb_MasterIPAddress.TabIndex = 6;
            // 
            // lab_MasterIpAddress
            // 
            this.lab_MasterIpAddress.AutoSize = true;
            this.lab_MasterIpAddress.Location = new System.Drawing.Point(56, 45);
            this.lab_MasterIpAddress.Name = "lab_MasterIpAddress";
            this.lab_MasterIpAddress.Size = new System.Drawing.Size(160, 16);
            this.lab_MasterIpAddress.TabIndex = 5;
            this.lab_MasterIpAddress.Text = "Master Station IP Address";
            // 
            // lab_Channel
            // 
            this.lab_Channel.AutoSize = true;
            this.lab_Channel.Location = new System.Drawing.Point(161, 20);
            this.lab_Channel.Name = "lab_Channel";
            this.lab_Channel.Size = new System.Drawing.Size(55, 16);
            this.lab_Channel.TabIndex = 0;
            this.lab_Channel.Text = "Channel";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.btnReadParameters);
            this.panel3.Controls.Add(this.btnSetParameters);
            this.panel3.Controls.Add(this.btn_Exit);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 353);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(595, 40);
            this.panel3.TabIndex = 1;
            // 
            // btnReadParameters
            // 
            this.btnReadParameters.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnReadParameters.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadParameters.Location = new System.Drawing.Point(230, 0);
            this.btnReadParameters.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnReadParameters.Name = "btnReadParameters";
            this.btnReadParameters.Size = new System.Drawing.Size(111, 38);
            this.btnReadParameters.TabIndex = 19;
            this.btnReadParameters.Tag = "1";
            this.btnReadParameters.Text = "Read";
            this.btnReadParameters.UseVisualStyleBackColor = true;
            this.btnReadParameters.Click += new System.EventHandler(this.btnReadParameters_Click);
            // 
            // btnSetParameters
            // 
            this.btnSetParameters.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnSetParameters.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetParameters.Location = new System.Drawing.Point(349, 0);
            this.btnSetParameters.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSetParameters.Name = "btnSetParameters";
            this.btnSetParameters.Size = new System.Drawing.Size(111, 38);
            this.btnSetParameters.TabIndex = 18;
            this.btnSetParameters.Tag = "1";
            this.btnSetParameters.Text = "Set";
            this.btnSetParameters.UseVisualStyleBackColor = true;
            this.btnSetParameters.Click += new System.EventHandler(this.btnSetParameters_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_Exit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Location = new System.Drawing.Point(468, 0);
            this.btn_Exit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(111, 38);
            this.btn_Exit.TabIndex = 17;
            this.btn_Exit.Tag = "0";
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cbCity);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 17);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(595, 31);
            this.panel2.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(76, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Choose City:";
            // 
            // cbCity
            // 
            this.cbCity.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.cbCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCity.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbCity.FormattingEnabled = true;
            this.cbCity.Location = new System.Drawing.Point(165, 1);
            this.cbCity.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbCity.Name = "cbCity";
            this.cbCity.Size = new System.Drawing.Size(226, 27);
            this.cbCity.TabIndex = 0;
            this.cbCity.SelectedIndexChanged += new System.EventHandler(this.cbCity_SelectedIndexChanged);
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Controls.Add(this.tabControl1);
            this.panel4.Controls.Add(this.panel1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(601, 200);
            this.panel4.TabIndex = 15;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(599, 156);
            this.tabControl1.TabIndex = 2;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.btn_ResumeTransfer);
            this.tabPage1.Controls.Add(this.btnPathProfile);
            this.tabPage1.Controls.Add(this.tb_path);
            this.tabPage1.Controls.Add(this.lab_select);
            this.tabPage1.Controls.Add(this.btn_set);
            this.tabPage1.Controls.Add(this.gb_time);
            this.tabPage1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage1.Size = new System.Drawing.Size(591, 127);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Transfer Upgrade";
            // 
            // btn_ResumeTransfer
            // 
            this.btn_ResumeTransfer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_ResumeTransfer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ResumeTransfer.Location = new System.Drawing.Point(349, 87);
            this.btn_ResumeTransfer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_ResumeTransfer.Name = "btn_ResumeTransfer";
            this.btn_ResumeTransfer.Size = new System.Drawing.Size(111, 38);
            this.btn_ResumeTransfer.TabIndex = 16;
            this.btn_ResumeTransfer.Tag = "1";
            this.btn_ResumeTransfer.Text = "Resume transfer";
            this.btn_ResumeTransfer.UseVisualStyleBackColor = true;
            this.btn_ResumeTransfer.Click += new System.EventHandler(this.btn_set_Click);
            // 
            // btnPathProfile
            // 
            this.btnPathProfile.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnPathProfile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPathProfile.Location = new System.Drawing.Point(552, 5);
            this.btnPathProfile.Name = "btnPathProfile";
            this.btnPathProfile.Size = new System.Drawing.Size(27, 26);
            this.btnPathProfile.TabIndex = 0;
            this.btnPathProfile.Tag = "2";
            this.btnPathProfile.Text = "...";
            this.btnPathProfile.UseVisualStyleBackColor = true;
            this.btnPathProfile.Click += new System.EventHandler(this.btnPathProfile_Click);
            // 
            // tb_path
            // 
            this.tb_path.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tb_path.Location = new System.Drawing.Point(169, 8);
            this.tb_path.Name = "tb_path";
            this.tb_path.ReadOnly = true;
            this.tb_path.Size = new System.Drawing.Size(377, 21);
            this.tb_path.TabIndex = 15;
            // 
            // lab_select
            // 
            this.lab_select.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.lab_select.AutoSize = true;
            this.lab_select.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_select.Location = new System.Drawing.Point(10, 10);
            this.lab_select.Name = "lab_select";
            this.lab_select.Size = new System.Drawing.Size(163, 16);
            this.lab_select.TabIndex = 14;
            this.lab_select.Text = "Please select firmware file:";
            // 
            // btn_set
            // 
            this.btn_set.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_set.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_set.Location = new System.Drawing.Point(468, 87);
            this.btn_set.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_set.Name = "btn_set";
            this.btn_set.Size = new System.Drawing.Size(111, 38);
            this.btn_set.TabIndex = 3;
            this.btn_set.Tag = "0";
            this.btn_set.Text = "Transfer";
            this.btn_set.UseVisualStyleBackColor = true;
            this.btn_set.Click += new System.EventHandler(this.btn_set_Click);
            // 
            // gb_time
            // 
            this.gb_time.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.gb_time.Controls.Add(this.label8);
            this.gb_time.Controls.Add(this.lab_datefmt);
            this.gb_time.Controls.Add(this.fdp_date_new);
            this.gb_time.Controls.Add(this.dtp_time);
            this.gb_time.Controls.Add(this.ck_later);
            this.gb_time.Controls.Add(this.label9);
            this.gb_time.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_time.Location = new System.Drawing.Point(13, 26);
            this.gb_time.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gb_time.Name = "gb_time";
            this.gb_time.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gb_time.Size = new System.Drawing.Size(566, 60);
            this.gb_time.TabIndex = 17;
            this.gb_time.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label8.Location = new System.Drawing.Point(442, 10);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(103, 16);
            this.label8.TabIndex = 45;
            this.label8.Text = "Hour:  Min:  Sec";
            // 
            // lab_datefmt
            // 
            this.lab_datefmt.AutoSize = true;
            this.lab_datefmt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_datefmt.Location = new System.Drawing.Point(322, 10);
            this.lab_datefmt.Name = "lab_datefmt";
            this.lab_datefmt.Size = new System.Drawing.Size(117, 16);
            this.lab_datefmt.TabIndex = 44;
            this.lab_datefmt.Text = "Year /Month / Day ";
            // 
            // fdp_date_new
            // 
            this.fdp_date_new.calendar = 0;
            this.fdp_date_new.Enabled = false;
            this.fdp_date_new.ispersian = false;
            this.fdp_date_new.Location = new System.Drawing.Point(325, 29);
            this.fdp_date_new.Margin = new System.Windows.Forms.Padding(3, 7, 3, 7);
            this.fdp_date_new.Name = "fdp_date_new";
            this.fdp_date_new.SelectedDateTime = new System.DateTime(2011, 1, 23, 14, 29, 58, 454);
            this.fdp_date_new.Size = new System.Drawing.Size(114, 28);
            this.fdp_date_new.TabIndex = 42;
            // 
            // dtp_time
            // 
            this.dtp_time.CustomFormat = "HH:    mm:    ss";
            this.dtp_time.Enabled = false;
            this.dtp_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_time.Location = new System.Drawing.Point(445, 29);
            this.dtp_time.Name = "dtp_time";
            this.dtp_time.ShowUpDown = true;
            this.dtp_time.Size = new System.Drawing.Size(115, 22);
            this.dtp_time.TabIndex = 43;
            // 
            // ck_later
            // 
            this.ck_later.AutoSize = true;
            this.ck_later.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ck_later.Location = new System.Drawing.Point(5, 26);
            this.ck_later.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.ck_later.Name = "ck_later";
            this.ck_later.Size = new System.Drawing.Size(104, 20);
            this.ck_later.TabIndex = 41;
            this.ck_later.Text = "Upgrade later";
            this.ck_later.UseVisualStyleBackColor = true;
            this.ck_later.CheckedChanged += new System.EventHandler(this.ck_later_CheckedChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label9.Location = new System.Drawing.Point(114, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(207, 16);
            this.label9.TabIndex = 38;
            this.label9.Text = "Please set later upgrade datetime:";
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage2.Controls.Add(this.btnFtpConfig);
            this.tabPage2.Controls.Add(this.btn_InitTransfer);
            this.tabPage2.Controls.Add(this.tb_Size);
            this.tabPage2.Controls.Add(this.label4);
            this.tabPage2.Controls.Add(this.tb_ImageID);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tabPage2.Size = new System.Drawing.Size(591, 127);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "FTP Upgrade";
            // 
            // btnFtpConfig
            // 
            this.btnFtpConfig.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnFtpConfig.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnFtpConfig.Location = new System.Drawing.Point(349, 87);
            this.btnFtpConfig.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnFtpConfig.Name = "btnFtpConfig";
            this.btnFtpConfig.Size = new System.Drawing.Size(111, 38);
            this.btnFtpConfig.TabIndex = 21;
            this.btnFtpConfig.Tag = "1";
            this.btnFtpConfig.Text = "FTP Config";
            this.btnFtpConfig.UseVisualStyleBackColor = true;
            this.btnFtpConfig.Click += new System.EventHandler(this.btnFtpConfig_Click);
            // 
            // btn_InitTransfer
            // 
            this.btn_InitTransfer.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btn_InitTransfer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_InitTransfer.Location = new System.Drawing.Point(468, 87);
            this.btn_InitTransfer.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_InitTransfer.Name = "btn_InitTransfer";
            this.btn_InitTransfer.Size = new System.Drawing.Size(111, 38);
            this.btn_InitTransfer.TabIndex = 20;
            this.btn_InitTransfer.Tag = "1";
            this.btn_InitTransfer.Text = "Initiate transfer";
            this.btn_InitTransfer.UseVisualStyleBackColor = true;
            this.btn_InitTransfer.Click += new System.EventHandler(this.btn_InitTransfer_Click);
            // 
            // tb_Size
            // 
            this.tb_Size.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tb_Size.BackColor = System.Drawing.SystemColors.Window;
            this.tb_Size.Location = new System.Drawing.Point(138, 41);
            this.tb_Size.Name = "tb_Size";
            this.tb_Size.Size = new System.Drawing.Size(66, 22);
            this.tb_Size.TabIndex = 19;
            this.tb_Size.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Size_KeyPress);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(28, 43);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(106, 16);
            this.label4.TabIndex = 18;
            this.label4.Text = "Image size(Hex):";
            // 
            // tb_ImageID
            // 
            this.tb_ImageID.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.tb_ImageID.BackColor = System.Drawing.SystemColors.Window;
            this.tb_ImageID.Location = new System.Drawing.Point(138, 10);
            this.tb_ImageID.Name = "tb_ImageID";
            this.tb_ImageID.Size = new System.Drawing.Size(438, 22);
            this.tb_ImageID.TabIndex = 17;
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(8, 13);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(126, 16);
            this.label3.TabIndex = 16;
            this.label3.Text = "Image ID(FTP Path):";
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnReadFirmwareVersion);
            this.panel1.Controls.Add(this.txFirmwareVersion);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 156);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(599, 42);
            this.panel1.TabIndex = 1;
            // 
            // btnReadFirmwareVersion
            // 
            this.btnReadFirmwareVersion.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.btnReadFirmwareVersion.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadFirmwareVersion.Location = new System.Drawing.Point(471, 1);
            this.btnReadFirmwareVersion.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnReadFirmwareVersion.Name = "btnReadFirmwareVersion";
            this.btnReadFirmwareVersion.Size = new System.Drawing.Size(111, 38);
            this.btnReadFirmwareVersion.TabIndex = 21;
            this.btnReadFirmwareVersion.Tag = "1";
            this.btnReadFirmwareVersion.Text = "Read";
            this.btnReadFirmwareVersion.UseVisualStyleBackColor = true;
            this.btnReadFirmwareVersion.Click += new System.EventHandler(this.btnReadFirmwareVersion_Click);
            // 
            // txFirmwareVersion
            // 
            this.txFirmwareVersion.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.txFirmwareVersion.BackColor = System.Drawing.SystemColors.Control;
            this.txFirmwareVersion.Location = new System.Drawing.Point(121, 9);
            this.txFirmwareVersion.Name = "txFirmwareVersion";
            this.txFirmwareVersion.ReadOnly = true;
            this.txFirmwareVersion.Size = new System.Drawing.Size(341, 22);
            this.txFirmwareVersion.TabIndex = 18;
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(109, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Firmware version:";
            // 
            // statusbar
            // 
            this.statusbar.BackColor = System.Drawing.SystemColors.Control;
            this.statusbar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl_meter,
            this.sl_midd,
            this.sl_text,
            this.sb_rgbar,
            this.tsddb_Help,
            this.toolStripStatusLabel1});
            this.statusbar.Location = new System.Drawing.Point(0, 641);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(601, 22);
            this.statusbar.TabIndex = 19;
            this.statusbar.Text = "statusStrip1";
            // 
            // sl_meter
            // 
            this.sl_meter.Name = "sl_meter";
            this.sl_meter.Size = new System.Drawing.Size(0, 17);
            this.sl_meter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sl_midd
            // 
            this.sl_midd.BackColor = System.Drawing.SystemColors.Control;
            this.sl_midd.Name = "sl_midd";
            this.sl_midd.Size = new System.Drawing.Size(460, 17);
            this.sl_midd.Spring = true;
            this.sl_midd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sl_text
            // 
            this.sl_text.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.sl_text.Name = "sl_text";
            this.sl_text.Size = new System.Drawing.Size(126, 17);
            this.sl_text.Text = "Welcome to SmartSet";
            this.sl_text.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sb_rgbar
            // 
            this.sb_rgbar.Name = "sb_rgbar";
            this.sb_rgbar.Size = new System.Drawing.Size(100, 16);
            this.sb_rgbar.Step = 1;
            this.sb_rgbar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.sb_rgbar.Visible = false;
            // 
            // tsddb_Help
            // 
            this.tsddb_Help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsddb_Help.Image = ((System.Drawing.Image)(resources.GetObject("tsddb_Help.Image")));
            this.tsddb_Help.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddb_Help.Name = "tsddb_Help";
            this.tsddb_Help.ShowDropDownArrow = false;
            this.tsddb_Help.Size = new System.Drawing.Size(20, 20);
            this.tsddb_Help.Text = "Help";
            this.tsddb_Help.ToolTipText = "Help";
            this.tsddb_Help.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(125, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 592);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(601, 3);
            this.splitter1.TabIndex = 20;
            this.splitter1.TabStop = false;
            // 
            // DcuUpgradeAndSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(601, 663);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnl_Log);
            this.Controls.Add(this.statusbar);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "DcuUpgradeAndSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DCU Upgrade And Set Parameters";
            this.Load += new System.EventHandler(this.DcuUpgradeAndSetForm_Load);
            this.pnl_Log.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gb_GprsCommunicationParameter.ResumeLayout(false);
            this.gb_GprsCommunicationParameter.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.gb_time.ResumeLayout(false);
            this.gb_time.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.RadioButton rbauto_read_permit1_permit;
        private System.Windows.Forms.RadioButton rbauto_read_permit0_prohibit;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txUserName;
        private System.Windows.Forms.TextBox txPassword;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txServerDir;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txServerPort;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.TextBox txServerAddr;
        private System.Windows.Forms.Label label36;
        protected System.Windows.Forms.GroupBox gb_GprsCommunicationParameter;
        protected System.Windows.Forms.TextBox tb_HeartBeatTime;
        protected System.Windows.Forms.Label lab_HeartBeatTime;
        protected System.Windows.Forms.TextBox tb_MasterPort;
        protected System.Windows.Forms.Label lab_MasterPort;
        protected System.Windows.Forms.TextBox tb_MasterIPAddress;
        protected System.Windows.Forms.Label lab_MasterIpAddress;
        protected System.Windows.Forms.Label lab_Channel;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnSetParameters;
        protected System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbCity;
        private System.Windows.Forms.Panel panel4;
        protected System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Button btn_ResumeTransfer;
        private System.Windows.Forms.Button btnPathProfile;
        protected System.Windows.Forms.TextBox tb_path;
        protected System.Windows.Forms.Label lab_select;
        protected System.Windows.Forms.Button btn_set;
        private System.Windows.Forms.GroupBox gb_time;
        private System.Windows.Forms.CheckBox ck_later;
        private System.Windows.Forms.Label label9;
        protected System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Button btn_InitTransfer;
        private System.Windows.Forms.TextBox tb_Size;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_ImageID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btnReadFirmwareVersion;
        private System.Windows.Forms.TextBox txFirmwareVersion;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lab_datefmt;
        private DateFormt.DateFmtPicker fdp_date_new;
        private System.Windows.Forms.DateTimePicker dtp_time;
        private System.Windows.Forms.Panel pnl_Log;
        private System.Windows.Forms.RichTextBox rtb_Log;
        protected System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripDropDownButton tsddb_Help;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Splitter splitter1;
        protected System.Windows.Forms.ToolStripProgressBar sb_rgbar;
        protected System.Windows.Forms.ToolStripStatusLabel sl_text;
        protected System.Windows.Forms.ToolStripStatusLabel sl_midd;
        protected System.Windows.Forms.ToolStripStatusLabel sl_meter;
        private System.Windows.Forms.ComboBox cb_Channel;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListView lvTime;
        private System.Windows.Forms.ColumnHeader columnHeader24;
        private System.Windows.Forms.Button btnReadParameters;
        private System.Windows.Forms.Button btnFtpConfig;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txPingIpAddress;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txPingTimeout;
    }
}
