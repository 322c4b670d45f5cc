namespace SmartSet.Tools
{
    partial class CuskDCUToolsForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CuskDCUToolsForm));
            this.panel2 = new System.Windows.Forms.Panel();
            this.gbInfo = new System.Windows.Forms.GroupBox();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.label_msg = new System.Windows.Forms.Label();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel5 = new System.Windows.Forms.Panel();
            this.label25 = new System.Windows.Forms.Label();
            this.tb_backupSeverIP = new System.Windows.Forms.TextBox();
            this.tb_NTPSeverAddress = new System.Windows.Forms.TextBox();
            this.label22 = new System.Windows.Forms.Label();
            this.picntp = new System.Windows.Forms.PictureBox();
            this.ckNTP = new System.Windows.Forms.CheckBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_path = new System.Windows.Forms.TextBox();
            this.cb_Channel = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_APN = new System.Windows.Forms.TextBox();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.lab_Channel = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.bt_Reset = new System.Windows.Forms.Button();
            this.label27 = new System.Windows.Forms.Label();
            this.tb_ReadbackupSeverIP = new System.Windows.Forms.TextBox();
            this.tb_ReadNTPSeverAddress = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.cb_ReadChannel = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.bt_Read = new System.Windows.Forms.Button();
            this.panel7 = new System.Windows.Forms.Panel();
            this.rbupdate_fw_first1 = new System.Windows.Forms.RadioButton();
            this.rbupdate_fw_first0 = new System.Windows.Forms.RadioButton();
            this.label20 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_ReadPath = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_GPRSPassword = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_ReadUserName = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tb_ReadFTPPort = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tb_ReadFTPIP = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_ReadAPN = new System.Windows.Forms.TextBox();
            this.tb_ReadGPRSPort = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_ReadGPRSIP = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_UserName = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.pic_LowerUpgradePriority = new System.Windows.Forms.PictureBox();
            this.tb_FTPPort = new System.Windows.Forms.TextBox();
            this.tb_GPRSPort = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ck_LowerUpgradePriority = new System.Windows.Forms.CheckBox();
            this.tb_FTPIP = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_GPRSIP = new System.Windows.Forms.TextBox();
            this.picFTP = new System.Windows.Forms.PictureBox();
            this.ckFTP = new System.Windows.Forms.CheckBox();
            this.picGPRS = new System.Windows.Forms.PictureBox();
            this.ckGPRS = new System.Windows.Forms.CheckBox();
            this.picSIM = new System.Windows.Forms.PictureBox();
            this.ckSIM = new System.Windows.Forms.CheckBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btnClose = new System.Windows.Forms.Button();
            this.labelResult = new System.Windows.Forms.Label();
            this.btnModify = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.buttonSetToMeter = new System.Windows.Forms.Button();
            this.labelMeterNo = new System.Windows.Forms.Label();
            this.imageList2 = new System.Windows.Forms.ImageList(this.components);
            this.tb_PanID = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.cb_SetLteNetworkMode = new System.Windows.Forms.CheckBox();
            this.cbb_SetLteNetworkMode = new System.Windows.Forms.ComboBox();
            this.lbl_ReadLteNetworkMode = new System.Windows.Forms.Label();
            this.tb_ReadLteNetworkMode = new System.Windows.Forms.TextBox();
            this.tc_Navigate.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnl_Site.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbInfo.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picntp)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.panel7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_LowerUpgradePriority)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFTP)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGPRS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSIM)).BeginInit();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_Device
            // 
            this.tab_Device.Size = new System.Drawing.Size(206, 14);
            // 
            // tc_Navigate
            // 
            this.tc_Navigate.Size = new System.Drawing.Size(218, 42);
            // 
            // lab_site
            // 
            this.lab_site.Size = new System.Drawing.Size(218, 25);
            // 
            // listView1
            // 
            this.listView1.Size = new System.Drawing.Size(725, 17);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitContainer2.Size = new System.Drawing.Size(948, 42);
            this.splitContainer2.SplitterDistance = 218;
            this.splitContainer2.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "disconnect.gif");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "");
            this.imageList1.Images.SetKeyName(4, "connect.gif");
            this.imageList1.Images.SetKeyName(5, "colsuc.ico");
            this.imageList1.Images.SetKeyName(6, "");
            this.imageList1.Images.SetKeyName(7, "concentrator.gif");
            this.imageList1.Images.SetKeyName(8, "concentra unlink 16x16.png");
            this.imageList1.Images.SetKeyName(9, "meteroffline.bmp");
            this.imageList1.Images.SetKeyName(10, "front-end unlink 16x16.png");
            this.imageList1.Images.SetKeyName(11, "concentra link 16x16.png");
            this.imageList1.Images.SetKeyName(12, "meter unlink 16x16.png");
            this.imageList1.Images.SetKeyName(13, "meter link 16x16.png");
            this.imageList1.Images.SetKeyName(14, "front-end link 16x16.png");
            this.imageList1.Images.SetKeyName(15, "concentra no 16x16.png");
            this.imageList1.Images.SetKeyName(16, "meter no 16x16.png");
            this.imageList1.Images.SetKeyName(17, "concentra 16x16.png");
            this.imageList1.Images.SetKeyName(18, "meter.png");
            // 
            // pnl_Site
            // 
            this.pnl_Site.Size = new System.Drawing.Size(218, 25);
            // 
            // lab_meter
            // 
            this.lab_meter.Size = new System.Drawing.Size(725, 25);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gbInfo);
            this.panel2.Controls.Add(this.splitter1);
            this.panel2.Controls.Add(this.panel5);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 66);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(948, 648);
            this.panel2.TabIndex = 14;
            // 
            // gbInfo
            // 
            this.gbInfo.Controls.Add(this.txtMemo);
            this.gbInfo.Controls.Add(this.panel4);
            this.gbInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbInfo.Location = new System.Drawing.Point(0, 520);
            this.gbInfo.Name = "gbInfo";
            this.gbInfo.Size = new System.Drawing.Size(948, 128);
            this.gbInfo.TabIndex = 2;
            this.gbInfo.TabStop = false;
            this.gbInfo.Text = "Information";
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(3, 47);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(942, 78);
            this.txtMemo.TabIndex = 25;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.label_msg);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(3, 17);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(942, 30);
            this.panel4.TabIndex = 1;
            // 
            // label_msg
            // 
            this.label_msg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label_msg.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label_msg.Location = new System.Drawing.Point(0, 0);
            this.label_msg.Name = "label_msg";
            this.label_msg.Size = new System.Drawing.Size(942, 30);
            this.label_msg.TabIndex = 6;
            this.label_msg.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter1.Location = new System.Drawing.Point(0, 510);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(948, 10);
            this.splitter1.TabIndex = 27;
            this.splitter1.TabStop = false;
            // 
            // panel5
            // 
            this.panel5.AutoScroll = true;
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Controls.Add(this.label25);
            this.panel5.Controls.Add(this.tb_backupSeverIP);
            this.panel5.Controls.Add(this.tb_NTPSeverAddress);
            this.panel5.Controls.Add(this.label22);
            this.panel5.Controls.Add(this.picntp);
            this.panel5.Controls.Add(this.ckNTP);
            this.panel5.Controls.Add(this.label8);
            this.panel5.Controls.Add(this.label4);
            this.panel5.Controls.Add(this.tb_path);
            this.panel5.Controls.Add(this.cb_Channel);
            this.panel5.Controls.Add(this.label7);
            this.panel5.Controls.Add(this.tb_APN);
            this.panel5.Controls.Add(this.tb_Password);
            this.panel5.Controls.Add(this.lab_Channel);
            this.panel5.Controls.Add(this.label6);
            this.panel5.Controls.Add(this.groupBox2);
            this.panel5.Controls.Add(this.tb_UserName);
            this.panel5.Controls.Add(this.label3);
            this.panel5.Controls.Add(this.label5);
            this.panel5.Controls.Add(this.pic_LowerUpgradePriority);
            this.panel5.Controls.Add(this.tb_FTPPort);
            this.panel5.Controls.Add(this.tb_GPRSPort);
            this.panel5.Controls.Add(this.label2);
            this.panel5.Controls.Add(this.ck_LowerUpgradePriority);
            this.panel5.Controls.Add(this.tb_FTPIP);
            this.panel5.Controls.Add(this.label1);
            this.panel5.Controls.Add(this.tb_GPRSIP);
            this.panel5.Controls.Add(this.picFTP);
            this.panel5.Controls.Add(this.ckFTP);
            this.panel5.Controls.Add(this.picGPRS);
            this.panel5.Controls.Add(this.ckGPRS);
            this.panel5.Controls.Add(this.picSIM);
            this.panel5.Controls.Add(this.ckSIM);
            this.panel5.Controls.Add(this.panel3);
            this.panel5.Controls.Add(this.cb_SetLteNetworkMode);
            this.panel5.Controls.Add(this.cbb_SetLteNetworkMode);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel5.Location = new System.Drawing.Point(0, 0);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(948, 510);
            this.panel5.TabIndex = 28;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Location = new System.Drawing.Point(35, 87);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(103, 15);
            this.label25.TabIndex = 59;
            this.label25.Text = "Backup Server IP:";
            // 
            // tb_backupSeverIP
            // 
            this.tb_backupSeverIP.Location = new System.Drawing.Point(144, 84);
            this.tb_backupSeverIP.Name = "tb_backupSeverIP";
            this.tb_backupSeverIP.Size = new System.Drawing.Size(216, 21);
            this.tb_backupSeverIP.TabIndex = 56;
            // 
            // tb_NTPSeverAddress
            // 
            this.tb_NTPSeverAddress.Location = new System.Drawing.Point(103, 397);
            this.tb_NTPSeverAddress.Name = "tb_NTPSeverAddress";
            this.tb_NTPSeverAddress.Size = new System.Drawing.Size(213, 21);
            this.tb_NTPSeverAddress.TabIndex = 55;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(6, 400);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(93, 15);
            this.label22.TabIndex = 54;
            this.label22.Text = "Server Address:";
            // 
            // picntp
            // 
            this.picntp.Location = new System.Drawing.Point(13, 372);
            this.picntp.Name = "picntp";
            this.picntp.Size = new System.Drawing.Size(16, 16);
            this.picntp.TabIndex = 53;
            this.picntp.TabStop = false;
            // 
            // ckNTP
            // 
            this.ckNTP.AutoSize = true;
            this.ckNTP.Checked = true;
            this.ckNTP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckNTP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckNTP.Location = new System.Drawing.Point(35, 372);
            this.ckNTP.Name = "ckNTP";
            this.ckNTP.Size = new System.Drawing.Size(156, 19);
            this.ckNTP.TabIndex = 52;
            this.ckNTP.Text = "NTP Parameter Setting";
            this.ckNTP.UseVisualStyleBackColor = true;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(23, 240);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(46, 15);
            this.label8.TabIndex = 30;
            this.label8.Text = "FTP IP:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(64, 188);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(34, 15);
            this.label4.TabIndex = 22;
            this.label4.Text = "APN:";
            // 
            // tb_path
            // 
            this.tb_path.Location = new System.Drawing.Point(103, 345);
            this.tb_path.Name = "tb_path";
            this.tb_path.Size = new System.Drawing.Size(213, 21);
            this.tb_path.TabIndex = 29;
            // 
            // cb_Channel
            // 
            this.cb_Channel.FormattingEnabled = true;
            this.cb_Channel.Items.AddRange(new object[] {
            "GPRS\\3G",
            "Ethernet"});
            this.cb_Channel.Location = new System.Drawing.Point(103, 28);
            this.cb_Channel.Name = "cb_Channel";
            this.cb_Channel.Size = new System.Drawing.Size(257, 23);
            this.cb_Channel.TabIndex = 25;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(23, 348);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(35, 15);
            this.label7.TabIndex = 28;
            this.label7.Text = "Path:";
            // 
            // tb_APN
            // 
            this.tb_APN.Location = new System.Drawing.Point(102, 185);
            this.tb_APN.Name = "tb_APN";
            this.tb_APN.Size = new System.Drawing.Size(130, 21);
            this.tb_APN.TabIndex = 14;
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(102, 318);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.Size = new System.Drawing.Size(213, 21);
            this.tb_Password.TabIndex = 27;
            // 
            // lab_Channel
            // 
            this.lab_Channel.AutoSize = true;
            this.lab_Channel.Location = new System.Drawing.Point(43, 31);
            this.lab_Channel.Name = "lab_Channel";
            this.lab_Channel.Size = new System.Drawing.Size(57, 15);
            this.lab_Channel.TabIndex = 24;
            this.lab_Channel.Text = "Channel:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(22, 321);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(71, 15);
            this.label6.TabIndex = 26;
            this.label6.Text = "Pass Word:";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tb_PanID);
            this.groupBox2.Controls.Add(this.label26);
            this.groupBox2.Controls.Add(this.bt_Reset);
            this.groupBox2.Controls.Add(this.label27);
            this.groupBox2.Controls.Add(this.tb_ReadbackupSeverIP);
            this.groupBox2.Controls.Add(this.tb_ReadNTPSeverAddress);
            this.groupBox2.Controls.Add(this.label24);
            this.groupBox2.Controls.Add(this.label23);
            this.groupBox2.Controls.Add(this.cb_ReadChannel);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.bt_Read);
            this.groupBox2.Controls.Add(this.panel7);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label15);
            this.groupBox2.Controls.Add(this.tb_ReadPath);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.tb_GPRSPassword);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.tb_ReadUserName);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Controls.Add(this.tb_ReadFTPPort);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.tb_ReadFTPIP);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.tb_ReadAPN);
            this.groupBox2.Controls.Add(this.tb_ReadGPRSPort);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.tb_ReadGPRSIP);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.lbl_ReadLteNetworkMode);
            this.groupBox2.Controls.Add(this.tb_ReadLteNetworkMode);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Right;
            this.groupBox2.Location = new System.Drawing.Point(428, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(518, 467);
            this.groupBox2.TabIndex = 51;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Read";
            // 
            // bt_Reset
            // 
            this.bt_Reset.Font = new System.Drawing.Font("Arial", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_Reset.ForeColor = System.Drawing.Color.Red;
            this.bt_Reset.Location = new System.Drawing.Point(343, 141);
            this.bt_Reset.Name = "bt_Reset";
            this.bt_Reset.Size = new System.Drawing.Size(164, 62);
            this.bt_Reset.TabIndex = 183;
            this.bt_Reset.Text = "Restart";
            this.bt_Reset.UseVisualStyleBackColor = true;
            this.bt_Reset.Click += new System.EventHandler(this.bt_Reset_Click);
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(42, 98);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(103, 15);
            this.label27.TabIndex = 182;
            this.label27.Text = "Backup Server IP:";
            // 
            // tb_ReadbackupSeverIP
            // 
            this.tb_ReadbackupSeverIP.Location = new System.Drawing.Point(151, 95);
            this.tb_ReadbackupSeverIP.Name = "tb_ReadbackupSeverIP";
            this.tb_ReadbackupSeverIP.ReadOnly = true;
            this.tb_ReadbackupSeverIP.Size = new System.Drawing.Size(210, 21);
            this.tb_ReadbackupSeverIP.TabIndex = 179;
            // 
            // tb_ReadNTPSeverAddress
            // 
            this.tb_ReadNTPSeverAddress.Location = new System.Drawing.Point(148, 388);
            this.tb_ReadNTPSeverAddress.Name = "tb_ReadNTPSeverAddress";
            this.tb_ReadNTPSeverAddress.ReadOnly = true;
            this.tb_ReadNTPSeverAddress.Size = new System.Drawing.Size(213, 21);
            this.tb_ReadNTPSeverAddress.TabIndex = 178;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(51, 391);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(93, 15);
            this.label24.TabIndex = 177;
            this.label24.Text = "Server Address:";
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Location = new System.Drawing.Point(57, 370);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(133, 15);
            this.label23.TabIndex = 176;
            this.label23.Text = "NTP Parameter Setting";
            // 
            // cb_ReadChannel
            // 
            this.cb_ReadChannel.Enabled = false;
            this.cb_ReadChannel.FormattingEnabled = true;
            this.cb_ReadChannel.Items.AddRange(new object[] {
            "GPRS\\3G",
            "Ethernet"});
            this.cb_ReadChannel.Location = new System.Drawing.Point(107, 39);
            this.cb_ReadChannel.Name = "cb_ReadChannel";
            this.cb_ReadChannel.Size = new System.Drawing.Size(254, 23);
            this.cb_ReadChannel.TabIndex = 175;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(47, 42);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(54, 15);
            this.label21.TabIndex = 174;
            this.label21.Text = "Channel";
            // 
            // bt_Read
            // 
            this.bt_Read.Location = new System.Drawing.Point(374, 21);
            this.bt_Read.Name = "bt_Read";
            this.bt_Read.Size = new System.Drawing.Size(120, 35);
            this.bt_Read.TabIndex = 173;
            this.bt_Read.Text = "Read";
            this.bt_Read.UseVisualStyleBackColor = true;
            this.bt_Read.Click += new System.EventHandler(this.bt_Read_Click);
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Controls.Add(this.rbupdate_fw_first1);
            this.panel7.Controls.Add(this.rbupdate_fw_first0);
            this.panel7.Enabled = false;
            this.panel7.Location = new System.Drawing.Point(186, 415);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(345, 22);
            this.panel7.TabIndex = 172;
            // 
            // rbupdate_fw_first1
            // 
            this.rbupdate_fw_first1.AutoSize = true;
            this.rbupdate_fw_first1.Enabled = false;
            this.rbupdate_fw_first1.Location = new System.Drawing.Point(148, 3);
            this.rbupdate_fw_first1.Name = "rbupdate_fw_first1";
            this.rbupdate_fw_first1.Size = new System.Drawing.Size(137, 19);
            this.rbupdate_fw_first1.TabIndex = 3;
            this.rbupdate_fw_first1.TabStop = true;
            this.rbupdate_fw_first1.Text = "update firmware first";
            this.rbupdate_fw_first1.UseVisualStyleBackColor = true;
            // 
            // rbupdate_fw_first0
            // 
            this.rbupdate_fw_first0.AutoSize = true;
            this.rbupdate_fw_first0.Enabled = false;
            this.rbupdate_fw_first0.Location = new System.Drawing.Point(5, 3);
            this.rbupdate_fw_first0.Name = "rbupdate_fw_first0";
            this.rbupdate_fw_first0.Size = new System.Drawing.Size(108, 19);
            this.rbupdate_fw_first0.TabIndex = 2;
            this.rbupdate_fw_first0.TabStop = true;
            this.rbupdate_fw_first0.Text = "read meter first";
            this.rbupdate_fw_first0.UseVisualStyleBackColor = true;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(48, 421);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(132, 15);
            this.label20.TabIndex = 64;
            this.label20.Text = "Lower Upgrade Priority";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(71, 237);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(46, 15);
            this.label15.TabIndex = 63;
            this.label15.Text = "FTP IP:";
            // 
            // tb_ReadPath
            // 
            this.tb_ReadPath.Location = new System.Drawing.Point(151, 342);
            this.tb_ReadPath.Name = "tb_ReadPath";
            this.tb_ReadPath.ReadOnly = true;
            this.tb_ReadPath.Size = new System.Drawing.Size(213, 21);
            this.tb_ReadPath.TabIndex = 62;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(71, 345);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(35, 15);
            this.label16.TabIndex = 61;
            this.label16.Text = "Path:";
            // 
            // tb_GPRSPassword
            // 
            this.tb_GPRSPassword.Location = new System.Drawing.Point(150, 315);
            this.tb_GPRSPassword.Name = "tb_GPRSPassword";
            this.tb_GPRSPassword.ReadOnly = true;
            this.tb_GPRSPassword.Size = new System.Drawing.Size(213, 21);
            this.tb_GPRSPassword.TabIndex = 60;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(70, 318);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(71, 15);
            this.label17.TabIndex = 59;
            this.label17.Text = "Pass Word:";
            // 
            // tb_ReadUserName
            // 
            this.tb_ReadUserName.Location = new System.Drawing.Point(150, 288);
            this.tb_ReadUserName.Name = "tb_ReadUserName";
            this.tb_ReadUserName.ReadOnly = true;
            this.tb_ReadUserName.Size = new System.Drawing.Size(213, 21);
            this.tb_ReadUserName.TabIndex = 58;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(70, 291);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(74, 15);
            this.label18.TabIndex = 57;
            this.label18.Text = "User Name:";
            // 
            // tb_ReadFTPPort
            // 
            this.tb_ReadFTPPort.Location = new System.Drawing.Point(150, 261);
            this.tb_ReadFTPPort.Name = "tb_ReadFTPPort";
            this.tb_ReadFTPPort.ReadOnly = true;
            this.tb_ReadFTPPort.Size = new System.Drawing.Size(65, 21);
            this.tb_ReadFTPPort.TabIndex = 56;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(70, 264);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(57, 15);
            this.label19.TabIndex = 55;
            this.label19.Text = "FTP Port:";
            // 
            // tb_ReadFTPIP
            // 
            this.tb_ReadFTPIP.Location = new System.Drawing.Point(150, 234);
            this.tb_ReadFTPIP.Name = "tb_ReadFTPIP";
            this.tb_ReadFTPIP.ReadOnly = true;
            this.tb_ReadFTPIP.Size = new System.Drawing.Size(213, 21);
            this.tb_ReadFTPIP.TabIndex = 54;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(110, 185);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(34, 15);
            this.label13.TabIndex = 22;
            this.label13.Text = "APN:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(41, 71);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(99, 15);
            this.label10.TabIndex = 53;
            this.label10.Text = "Master Server IP:";
            // 
            // tb_ReadAPN
            // 
            this.tb_ReadAPN.Location = new System.Drawing.Point(151, 182);
            this.tb_ReadAPN.Name = "tb_ReadAPN";
            this.tb_ReadAPN.ReadOnly = true;
            this.tb_ReadAPN.Size = new System.Drawing.Size(130, 21);
            this.tb_ReadAPN.TabIndex = 14;
            // 
            // tb_ReadGPRSPort
            // 
            this.tb_ReadGPRSPort.Location = new System.Drawing.Point(151, 115);
            this.tb_ReadGPRSPort.Name = "tb_ReadGPRSPort";
            this.tb_ReadGPRSPort.ReadOnly = true;
            this.tb_ReadGPRSPort.Size = new System.Drawing.Size(65, 21);
            this.tb_ReadGPRSPort.TabIndex = 52;
            // 
            // lbl_ReadLteNetworkMode
            // 
            this.lbl_ReadLteNetworkMode.Location = new System.Drawing.Point(30, 140);
            this.lbl_ReadLteNetworkMode.AutoSize = true;
            this.lbl_ReadLteNetworkMode.Size = new System.Drawing.Size(100, 15);
            this.lbl_ReadLteNetworkMode.Name = "lbl_ReadLteNetworkMode";
            this.lbl_ReadLteNetworkMode.Text = "LTE Network Mode:";
            // 
            // tb_ReadLteNetworkMode
            // 
            this.tb_ReadLteNetworkMode.Location = new System.Drawing.Point(151, 135);
            this.tb_ReadLteNetworkMode.Name = "tb_ReadLteNetworkMode";
            this.tb_ReadLteNetworkMode.ReadOnly = true;
            this.tb_ReadLteNetworkMode.Size = new System.Drawing.Size(150, 21);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(109, 125);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(32, 15);
            this.label11.TabIndex = 51;
            this.label11.Text = "Port:";
            // 
            // cb_SetLteNetworkMode
            // 
            this.cb_SetLteNetworkMode.AutoSize = true;
            this.cb_SetLteNetworkMode.Location = new System.Drawing.Point(35, 135);
            this.cb_SetLteNetworkMode.Name = "cb_SetLteNetworkMode";
            this.cb_SetLteNetworkMode.Size = new System.Drawing.Size(32, 15);
            this.cb_SetLteNetworkMode.Checked = false;
            this.cb_SetLteNetworkMode.TabIndex = 69;
            this.cb_SetLteNetworkMode.Text = "LTE Network Mode:";
            // 
            // cbb_SetLteNetworkMode
            // 
            this.cbb_SetLteNetworkMode.FormattingEnabled = true;
            this.cbb_SetLteNetworkMode.Items.AddRange(new object[] {
            "automatic",
            "GSM only",
            "WCDMA only",
            "LTE only"});
            this.cbb_SetLteNetworkMode.SelectedIndex = 0;
            this.cbb_SetLteNetworkMode.Location = new System.Drawing.Point(170, 135);
            this.cbb_SetLteNetworkMode.Name = "cbb_SetLteNetworkMode";
            this.cbb_SetLteNetworkMode.Size = new System.Drawing.Size(130, 23);
            this.cbb_SetLteNetworkMode.TabIndex = 70;
            // 
            // tb_ReadGPRSIP
            // 
            this.tb_ReadGPRSIP.Location = new System.Drawing.Point(151, 68);
            this.tb_ReadGPRSIP.Name = "tb_ReadGPRSIP";
            this.tb_ReadGPRSIP.ReadOnly = true;
            this.tb_ReadGPRSIP.Size = new System.Drawing.Size(210, 21);
            this.tb_ReadGPRSIP.TabIndex = 50;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(52, 210);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(131, 15);
            this.label14.TabIndex = 48;
            this.label14.Text = "FTP Parameter Setting";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(54, 162);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(129, 15);
            this.label12.TabIndex = 46;
            this.label12.Text = "SIM Parameter Setting";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(11, 21);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(134, 15);
            this.label9.TabIndex = 0;
            this.label9.Text = "HES Parameter Setting";
            // 
            // tb_UserName
            // 
            this.tb_UserName.Location = new System.Drawing.Point(102, 291);
            this.tb_UserName.Name = "tb_UserName";
            this.tb_UserName.Size = new System.Drawing.Size(213, 21);
            this.tb_UserName.TabIndex = 25;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(39, 60);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(99, 15);
            this.label3.TabIndex = 23;
            this.label3.Text = "Master Server IP:";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(22, 294);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(74, 15);
            this.label5.TabIndex = 24;
            this.label5.Text = "User Name:";
            // 
            // pic_LowerUpgradePriority
            // 
            this.pic_LowerUpgradePriority.Location = new System.Drawing.Point(11, 430);
            this.pic_LowerUpgradePriority.Name = "pic_LowerUpgradePriority";
            this.pic_LowerUpgradePriority.Size = new System.Drawing.Size(16, 16);
            this.pic_LowerUpgradePriority.TabIndex = 50;
            this.pic_LowerUpgradePriority.TabStop = false;
            // 
            // tb_FTPPort
            // 
            this.tb_FTPPort.Location = new System.Drawing.Point(102, 264);
            this.tb_FTPPort.Name = "tb_FTPPort";
            this.tb_FTPPort.Size = new System.Drawing.Size(65, 21);
            this.tb_FTPPort.TabIndex = 22;
            // 
            // tb_GPRSPort
            // 
            this.tb_GPRSPort.Location = new System.Drawing.Point(144, 111);
            this.tb_GPRSPort.Name = "tb_GPRSPort";
            this.tb_GPRSPort.Size = new System.Drawing.Size(65, 21);
            this.tb_GPRSPort.TabIndex = 22;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(22, 267);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 15);
            this.label2.TabIndex = 21;
            this.label2.Text = "FTP Port:";
            // 
            // ck_LowerUpgradePriority
            // 
            this.ck_LowerUpgradePriority.AutoSize = true;
            this.ck_LowerUpgradePriority.Checked = true;
            this.ck_LowerUpgradePriority.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_LowerUpgradePriority.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ck_LowerUpgradePriority.Location = new System.Drawing.Point(33, 430);
            this.ck_LowerUpgradePriority.Name = "ck_LowerUpgradePriority";
            this.ck_LowerUpgradePriority.Size = new System.Drawing.Size(157, 19);
            this.ck_LowerUpgradePriority.TabIndex = 49;
            this.ck_LowerUpgradePriority.Text = "Lower Upgrade Priority";
            this.ck_LowerUpgradePriority.UseVisualStyleBackColor = true;
            // 
            // tb_FTPIP
            // 
            this.tb_FTPIP.Location = new System.Drawing.Point(102, 237);
            this.tb_FTPIP.Name = "tb_FTPIP";
            this.tb_FTPIP.Size = new System.Drawing.Size(213, 21);
            this.tb_FTPIP.TabIndex = 20;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(106, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(32, 15);
            this.label1.TabIndex = 21;
            this.label1.Text = "Port:";
            // 
            // tb_GPRSIP
            // 
            this.tb_GPRSIP.Location = new System.Drawing.Point(144, 57);
            this.tb_GPRSIP.Name = "tb_GPRSIP";
            this.tb_GPRSIP.Size = new System.Drawing.Size(216, 21);
            this.tb_GPRSIP.TabIndex = 20;
            // 
            // picFTP
            // 
            this.picFTP.Location = new System.Drawing.Point(13, 212);
            this.picFTP.Name = "picFTP";
            this.picFTP.Size = new System.Drawing.Size(16, 16);
            this.picFTP.TabIndex = 46;
            this.picFTP.TabStop = false;
            // 
            // ckFTP
            // 
            this.ckFTP.AutoSize = true;
            this.ckFTP.Checked = true;
            this.ckFTP.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckFTP.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckFTP.Location = new System.Drawing.Point(35, 212);
            this.ckFTP.Name = "ckFTP";
            this.ckFTP.Size = new System.Drawing.Size(154, 19);
            this.ckFTP.TabIndex = 45;
            this.ckFTP.Text = "FTP Parameter Setting";
            this.ckFTP.UseVisualStyleBackColor = true;
            // 
            // picGPRS
            // 
            this.picGPRS.Location = new System.Drawing.Point(14, 6);
            this.picGPRS.Name = "picGPRS";
            this.picGPRS.Size = new System.Drawing.Size(16, 16);
            this.picGPRS.TabIndex = 42;
            this.picGPRS.TabStop = false;
            // 
            // ckGPRS
            // 
            this.ckGPRS.AutoSize = true;
            this.ckGPRS.Checked = true;
            this.ckGPRS.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckGPRS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckGPRS.Location = new System.Drawing.Point(36, 6);
            this.ckGPRS.Name = "ckGPRS";
            this.ckGPRS.Size = new System.Drawing.Size(156, 19);
            this.ckGPRS.TabIndex = 41;
            this.ckGPRS.Text = "HES Parameter Setting";
            this.ckGPRS.UseVisualStyleBackColor = true;
            // 
            // picSIM
            // 
            this.picSIM.Location = new System.Drawing.Point(13, 160);
            this.picSIM.Name = "picSIM";
            this.picSIM.Size = new System.Drawing.Size(16, 16);
            this.picSIM.TabIndex = 25;
            this.picSIM.TabStop = false;
            // 
            // ckSIM
            // 
            this.ckSIM.AutoSize = true;
            this.ckSIM.Checked = true;
            this.ckSIM.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckSIM.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ckSIM.Location = new System.Drawing.Point(35, 160);
            this.ckSIM.Name = "ckSIM";
            this.ckSIM.Size = new System.Drawing.Size(154, 19);
            this.ckSIM.TabIndex = 24;
            this.ckSIM.Text = "SIM Parameter Setting";
            this.ckSIM.UseVisualStyleBackColor = true;
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.btnClose);
            this.panel3.Controls.Add(this.labelResult);
            this.panel3.Controls.Add(this.btnModify);
            this.panel3.Controls.Add(this.btnSave);
            this.panel3.Controls.Add(this.buttonSetToMeter);
            this.panel3.Controls.Add(this.labelMeterNo);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 467);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(946, 41);
            this.panel3.TabIndex = 17;
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(782, 3);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(120, 35);
            this.btnClose.TabIndex = 33;
            this.btnClose.Text = "Exit";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // labelResult
            // 
            this.labelResult.BackColor = System.Drawing.Color.Green;
            this.labelResult.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelResult.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelResult.Location = new System.Drawing.Point(269, 0);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(122, 39);
            this.labelResult.TabIndex = 28;
            this.labelResult.Text = "PASS";
            this.labelResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnModify
            // 
            this.btnModify.Location = new System.Drawing.Point(401, 3);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(120, 35);
            this.btnModify.TabIndex = 29;
            this.btnModify.Text = "Modify Parameters";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(528, 3);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 35);
            this.btnSave.TabIndex = 32;
            this.btnSave.Text = "Save Parameters";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // buttonSetToMeter
            // 
            this.buttonSetToMeter.Location = new System.Drawing.Point(655, 3);
            this.buttonSetToMeter.Name = "buttonSetToMeter";
            this.buttonSetToMeter.Size = new System.Drawing.Size(120, 35);
            this.buttonSetToMeter.TabIndex = 27;
            this.buttonSetToMeter.Text = "Set To DCU";
            this.buttonSetToMeter.UseVisualStyleBackColor = true;
            this.buttonSetToMeter.Click += new System.EventHandler(this.buttonSetToMeter_Click);
            // 
            // labelMeterNo
            // 
            this.labelMeterNo.Dock = System.Windows.Forms.DockStyle.Left;
            this.labelMeterNo.Font = new System.Drawing.Font("Arial", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelMeterNo.ForeColor = System.Drawing.Color.Blue;
            this.labelMeterNo.Location = new System.Drawing.Point(0, 0);
            this.labelMeterNo.Name = "labelMeterNo";
            this.labelMeterNo.Size = new System.Drawing.Size(269, 39);
            this.labelMeterNo.TabIndex = 1;
            this.labelMeterNo.Text = "labelMeterNo";
            this.labelMeterNo.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // imageList2
            // 
            this.imageList2.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList2.ImageStream")));
            this.imageList2.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList2.Images.SetKeyName(0, "pass.ico");
            this.imageList2.Images.SetKeyName(1, "fail.ico");
            // 
            // tb_PanID
            // 
            this.tb_PanID.Location = new System.Drawing.Point(148, 443);
            this.tb_PanID.Name = "tb_PanID";
            this.tb_PanID.ReadOnly = true;
            this.tb_PanID.Size = new System.Drawing.Size(213, 21);
            this.tb_PanID.TabIndex = 185;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Location = new System.Drawing.Point(93, 446);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(47, 15);
            this.label26.TabIndex = 184;
            this.label26.Text = "Pan ID:";
            // 
            // CuskDCUToolsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(948, 736);
            this.Controls.Add(this.panel2);
            this.Name = "CuskDCUToolsForm";
            this.Text = "OctopusCTToolsForm";
            this.Load += new System.EventHandler(this.OctopusCTToolsForm_Load);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.splitContainer2, 0);
            this.tc_Navigate.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.pnl_Site.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbInfo.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picntp)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel7.ResumeLayout(false);
            this.panel7.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic_LowerUpgradePriority)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFTP)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picGPRS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSIM)).EndInit();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.GroupBox gbInfo;
        private System.Windows.Forms.RichTextBox txtMemo;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Label labelMeterNo;
        private System.Windows.Forms.TextBox tb_APN;
        private System.Windows.Forms.PictureBox picSIM;
        private System.Windows.Forms.CheckBox ckSIM;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.Label labelResult;
        private System.Windows.Forms.Button buttonSetToMeter;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label label_msg;
        private System.Windows.Forms.ImageList imageList2;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.TextBox tb_FTPPort;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_FTPIP;
        private System.Windows.Forms.PictureBox picFTP;
        private System.Windows.Forms.CheckBox ckFTP;
        private System.Windows.Forms.PictureBox picGPRS;
        private System.Windows.Forms.CheckBox ckGPRS;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_path;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tb_UserName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.PictureBox pic_LowerUpgradePriority;
        private System.Windows.Forms.CheckBox ck_LowerUpgradePriority;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tb_ReadPath;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb_GPRSPassword;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tb_ReadUserName;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tb_ReadFTPPort;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tb_ReadFTPIP;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_ReadAPN;
        private System.Windows.Forms.TextBox tb_ReadGPRSPort;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tb_ReadGPRSIP;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button bt_Read;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.RadioButton rbupdate_fw_first1;
        private System.Windows.Forms.RadioButton rbupdate_fw_first0;
        private System.Windows.Forms.ComboBox cb_ReadChannel;
        protected System.Windows.Forms.Label label21;
        private System.Windows.Forms.ComboBox cb_Channel;
        protected System.Windows.Forms.Label lab_Channel;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_GPRSPort;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_GPRSIP;
        private System.Windows.Forms.TextBox tb_NTPSeverAddress;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.PictureBox picntp;
        private System.Windows.Forms.CheckBox ckNTP;
        private System.Windows.Forms.TextBox tb_ReadNTPSeverAddress;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox tb_backupSeverIP;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox tb_ReadbackupSeverIP;
        private System.Windows.Forms.Button bt_Reset;
        private System.Windows.Forms.TextBox tb_PanID;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.CheckBox cb_SetLteNetworkMode;
        private System.Windows.Forms.ComboBox cbb_SetLteNetworkMode;
        private System.Windows.Forms.Label lbl_ReadLteNetworkMode;
        private System.Windows.Forms.TextBox tb_ReadLteNetworkMode;
    }
}
