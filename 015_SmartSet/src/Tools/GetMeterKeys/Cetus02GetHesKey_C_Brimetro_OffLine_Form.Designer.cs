namespace SmartSet.Tools.GetMeterKeys
{
    partial class Cetus02GetHesKey_C_Brimetro_OffLine_Form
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rtb_log = new System.Windows.Forms.RichTextBox();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tb_UserName = new System.Windows.Forms.TextBox();
            this.tb_Prot = new System.Windows.Forms.TextBox();
            this.tb_Host = new System.Windows.Forms.TextBox();
            this.cb_ValidityDay = new System.Windows.Forms.ComboBox();
            this.label43 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.tb_Password = new System.Windows.Forms.TextBox();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.bt_Exit = new System.Windows.Forms.Button();
            this.bt_GetMeterKey = new System.Windows.Forms.Button();
            this.cb_KeyLabel = new System.Windows.Forms.ComboBox();
            this.cb_Environment = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel9 = new System.Windows.Forms.Panel();
            this.label39 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel15 = new System.Windows.Forms.Panel();
            this.panel8 = new System.Windows.Forms.Panel();
            this.panel11 = new System.Windows.Forms.Panel();
            this.panel12 = new System.Windows.Forms.Panel();
            this.panel7 = new System.Windows.Forms.Panel();
            this.panel6 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.lb_GAK_SM_CC_Channel = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.lb_GAK_SM_CC_KeyType = new System.Windows.Forms.Label();
            this.cb_GAK_SM_CC = new System.Windows.Forms.CheckBox();
            this.lb_GUEK_SM_CC_Channel = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.lb_GUEK_SM_CC_KeyType = new System.Windows.Forms.Label();
            this.cb_GUEK_SM_CC = new System.Windows.Forms.CheckBox();
            this.lb_HLS_SM_CC_Channel = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lb_HLS_SM_CC_KeyType = new System.Windows.Forms.Label();
            this.cb_HLS_SM_CC = new System.Windows.Forms.CheckBox();
            this.lb_GAK_SM_MA_Channel = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.lb_GAK_SM_MA_KeyType = new System.Windows.Forms.Label();
            this.cb_GAK_SM_MA = new System.Windows.Forms.CheckBox();
            this.lb_GUEK_SM_MA_Channel = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.lb_GUEK_SM_MA_KeyType = new System.Windows.Forms.Label();
            this.cb_GUEK_SM_MA = new System.Windows.Forms.CheckBox();
            this.lb_HLS_SM_MA_Channel = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.lb_HLS_SM_MA_KeyType = new System.Windows.Forms.Label();
            this.cb_HLS_SM_MA = new System.Windows.Forms.CheckBox();
            this.lb_GAK_SM_IC_Channel = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lb_GAK_SM_IC_KeyType = new System.Windows.Forms.Label();
            this.cb_GAK_SM_IC = new System.Windows.Forms.CheckBox();
            this.lb_GUEK_SM_IC_Channel = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.lb_GUEK_SM_IC_KeyType = new System.Windows.Forms.Label();
            this.cb_GUEK_SM_IC = new System.Windows.Forms.CheckBox();
            this.lb_HLS_SM_IC_Channel = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.lb_HLS_SM_IC_KeyType = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_HLS_SM_IC = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.rtb_DeviceID = new System.Windows.Forms.RichTextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_serverport = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rtb_log);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 435);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(622, 156);
            this.groupBox1.TabIndex = 14;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Response message from UHES";
            // 
            // rtb_log
            // 
            this.rtb_log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_log.Location = new System.Drawing.Point(3, 17);
            this.rtb_log.Name = "rtb_log";
            this.rtb_log.ReadOnly = true;
            this.rtb_log.Size = new System.Drawing.Size(616, 136);
            this.rtb_log.TabIndex = 5;
            this.rtb_log.Text = "";
            this.rtb_log.TextChanged += new System.EventHandler(this.rtb_log_TextChanged);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tb_serverport);
            this.panel3.Controls.Add(this.label8);
            this.panel3.Controls.Add(this.tb_UserName);
            this.panel3.Controls.Add(this.tb_Prot);
            this.panel3.Controls.Add(this.tb_Host);
            this.panel3.Controls.Add(this.cb_ValidityDay);
            this.panel3.Controls.Add(this.label43);
            this.panel3.Controls.Add(this.label42);
            this.panel3.Controls.Add(this.tb_Password);
            this.panel3.Controls.Add(this.label40);
            this.panel3.Controls.Add(this.label41);
            this.panel3.Controls.Add(this.bt_Exit);
            this.panel3.Controls.Add(this.bt_GetMeterKey);
            this.panel3.Controls.Add(this.cb_KeyLabel);
            this.panel3.Controls.Add(this.cb_Environment);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.panel9);
            this.panel3.Controls.Add(this.label39);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.label6);
            this.panel3.Controls.Add(this.rtb_DeviceID);
            this.panel3.Controls.Add(this.label3);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(622, 435);
            this.panel3.TabIndex = 18;
            // 
            // tb_UserName
            // 
            this.tb_UserName.Location = new System.Drawing.Point(113, 54);
            this.tb_UserName.Name = "tb_UserName";
            this.tb_UserName.Size = new System.Drawing.Size(201, 21);
            this.tb_UserName.TabIndex = 3;
            // 
            // tb_Prot
            // 
            this.tb_Prot.Location = new System.Drawing.Point(585, 79);
            this.tb_Prot.Name = "tb_Prot";
            this.tb_Prot.Size = new System.Drawing.Size(191, 21);
            this.tb_Prot.TabIndex = 2;
            this.tb_Prot.Visible = false;
            // 
            // tb_Host
            // 
            this.tb_Host.Location = new System.Drawing.Point(289, 79);
            this.tb_Host.Name = "tb_Host";
            this.tb_Host.Size = new System.Drawing.Size(201, 21);
            this.tb_Host.TabIndex = 1;
            this.tb_Host.Visible = false;
            // 
            // cb_ValidityDay
            // 
            this.cb_ValidityDay.FormattingEnabled = true;
            this.cb_ValidityDay.Items.AddRange(new object[] {
            "1",
            "7",
            "14",
            "30"});
            this.cb_ValidityDay.Location = new System.Drawing.Point(220, 369);
            this.cb_ValidityDay.Name = "cb_ValidityDay";
            this.cb_ValidityDay.Size = new System.Drawing.Size(94, 20);
            this.cb_ValidityDay.TabIndex = 7;
            this.cb_ValidityDay.Text = "14";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(21, 372);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(197, 12);
            this.label43.TabIndex = 74;
            this.label43.Text = "Meter key validity period (day):";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label42.Location = new System.Drawing.Point(496, 84);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(83, 12);
            this.label42.TabIndex = 72;
            this.label42.Text = "Service Port:";
            this.label42.Visible = false;
            // 
            // tb_Password
            // 
            this.tb_Password.Location = new System.Drawing.Point(409, 55);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.PasswordChar = '*';
            this.tb_Password.Size = new System.Drawing.Size(190, 21);
            this.tb_Password.TabIndex = 4;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Location = new System.Drawing.Point(344, 58);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(59, 12);
            this.label40.TabIndex = 69;
            this.label40.Text = "Password:";
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Location = new System.Drawing.Point(45, 58);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(65, 12);
            this.label41.TabIndex = 67;
            this.label41.Text = "User Name:";
            // 
            // bt_Exit
            // 
            this.bt_Exit.Location = new System.Drawing.Point(368, 395);
            this.bt_Exit.Name = "bt_Exit";
            this.bt_Exit.Size = new System.Drawing.Size(100, 33);
            this.bt_Exit.TabIndex = 9;
            this.bt_Exit.Text = "Exit";
            this.bt_Exit.UseVisualStyleBackColor = true;
            this.bt_Exit.Click += new System.EventHandler(this.bt_Exit_Click);
            // 
            // bt_GetMeterKey
            // 
            this.bt_GetMeterKey.Location = new System.Drawing.Point(150, 395);
            this.bt_GetMeterKey.Name = "bt_GetMeterKey";
            this.bt_GetMeterKey.Size = new System.Drawing.Size(205, 33);
            this.bt_GetMeterKey.TabIndex = 8;
            this.bt_GetMeterKey.Text = "Get Meter Key from HES Interface";
            this.bt_GetMeterKey.UseVisualStyleBackColor = true;
            this.bt_GetMeterKey.Click += new System.EventHandler(this.bt_GetMeterKey_Click);
            // 
            // cb_KeyLabel
            // 
            this.cb_KeyLabel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_KeyLabel.FormattingEnabled = true;
            this.cb_KeyLabel.Location = new System.Drawing.Point(113, 80);
            this.cb_KeyLabel.Name = "cb_KeyLabel";
            this.cb_KeyLabel.Size = new System.Drawing.Size(330, 20);
            this.cb_KeyLabel.TabIndex = 5;
            // 
            // cb_Environment
            // 
            this.cb_Environment.FormattingEnabled = true;
            this.cb_Environment.Items.AddRange(new object[] {
            "Test",
            "Prod",
            "Qual"});
            this.cb_Environment.Location = new System.Drawing.Point(113, 9);
            this.cb_Environment.Name = "cb_Environment";
            this.cb_Environment.Size = new System.Drawing.Size(201, 20);
            this.cb_Environment.TabIndex = 0;
            this.cb_Environment.SelectedIndexChanged += new System.EventHandler(this.cb_Environment_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(32, 12);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(77, 12);
            this.label1.TabIndex = 39;
            this.label1.Text = "Environment:";
            // 
            // panel9
            // 
            this.panel9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel9.Location = new System.Drawing.Point(-24, 105);
            this.panel9.Name = "panel9";
            this.panel9.Size = new System.Drawing.Size(800, 1);
            this.panel9.TabIndex = 37;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label39.Location = new System.Drawing.Point(203, 84);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(83, 12);
            this.label39.TabIndex = 36;
            this.label39.Text = "Service Host:";
            this.label39.Visible = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.panel15);
            this.panel1.Controls.Add(this.panel8);
            this.panel1.Controls.Add(this.panel11);
            this.panel1.Controls.Add(this.panel12);
            this.panel1.Controls.Add(this.panel7);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel5);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel2);
            this.panel1.Controls.Add(this.lb_GAK_SM_CC_Channel);
            this.panel1.Controls.Add(this.label27);
            this.panel1.Controls.Add(this.lb_GAK_SM_CC_KeyType);
            this.panel1.Controls.Add(this.cb_GAK_SM_CC);
            this.panel1.Controls.Add(this.lb_GUEK_SM_CC_Channel);
            this.panel1.Controls.Add(this.label30);
            this.panel1.Controls.Add(this.lb_GUEK_SM_CC_KeyType);
            this.panel1.Controls.Add(this.cb_GUEK_SM_CC);
            this.panel1.Controls.Add(this.lb_HLS_SM_CC_Channel);
            this.panel1.Controls.Add(this.label33);
            this.panel1.Controls.Add(this.lb_HLS_SM_CC_KeyType);
            this.panel1.Controls.Add(this.cb_HLS_SM_CC);
            this.panel1.Controls.Add(this.lb_GAK_SM_MA_Channel);
            this.panel1.Controls.Add(this.label24);
            this.panel1.Controls.Add(this.lb_GAK_SM_MA_KeyType);
            this.panel1.Controls.Add(this.cb_GAK_SM_MA);
            this.panel1.Controls.Add(this.lb_GUEK_SM_MA_Channel);
            this.panel1.Controls.Add(this.label21);
            this.panel1.Controls.Add(this.lb_GUEK_SM_MA_KeyType);
            this.panel1.Controls.Add(this.cb_GUEK_SM_MA);
            this.panel1.Controls.Add(this.lb_HLS_SM_MA_Channel);
            this.panel1.Controls.Add(this.label18);
            this.panel1.Controls.Add(this.lb_HLS_SM_MA_KeyType);
            this.panel1.Controls.Add(this.cb_HLS_SM_MA);
            this.panel1.Controls.Add(this.lb_GAK_SM_IC_Channel);
            this.panel1.Controls.Add(this.label15);
            this.panel1.Controls.Add(this.lb_GAK_SM_IC_KeyType);
            this.panel1.Controls.Add(this.cb_GAK_SM_IC);
            this.panel1.Controls.Add(this.lb_GUEK_SM_IC_Channel);
            this.panel1.Controls.Add(this.label12);
            this.panel1.Controls.Add(this.lb_GUEK_SM_IC_KeyType);
            this.panel1.Controls.Add(this.cb_GUEK_SM_IC);
            this.panel1.Controls.Add(this.lb_HLS_SM_IC_Channel);
            this.panel1.Controls.Add(this.label9);
            this.panel1.Controls.Add(this.lb_HLS_SM_IC_KeyType);
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.cb_HLS_SM_IC);
            this.panel1.Location = new System.Drawing.Point(275, 110);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(324, 245);
            this.panel1.TabIndex = 13;
            // 
            // panel15
            // 
            this.panel15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel15.Location = new System.Drawing.Point(-5, 28);
            this.panel15.Name = "panel15";
            this.panel15.Size = new System.Drawing.Size(426, 1);
            this.panel15.TabIndex = 75;
            // 
            // panel8
            // 
            this.panel8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel8.Location = new System.Drawing.Point(-5, 195);
            this.panel8.Name = "panel8";
            this.panel8.Size = new System.Drawing.Size(426, 1);
            this.panel8.TabIndex = 72;
            // 
            // panel11
            // 
            this.panel11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel11.Location = new System.Drawing.Point(-5, 219);
            this.panel11.Name = "panel11";
            this.panel11.Size = new System.Drawing.Size(426, 1);
            this.panel11.TabIndex = 69;
            // 
            // panel12
            // 
            this.panel12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel12.Location = new System.Drawing.Point(-5, 171);
            this.panel12.Name = "panel12";
            this.panel12.Size = new System.Drawing.Size(426, 1);
            this.panel12.TabIndex = 68;
            // 
            // panel7
            // 
            this.panel7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel7.Location = new System.Drawing.Point(-5, 75);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(426, 1);
            this.panel7.TabIndex = 67;
            // 
            // panel6
            // 
            this.panel6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel6.Location = new System.Drawing.Point(-5, 147);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(426, 1);
            this.panel6.TabIndex = 66;
            // 
            // panel5
            // 
            this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel5.Location = new System.Drawing.Point(-5, 123);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(426, 1);
            this.panel5.TabIndex = 65;
            // 
            // panel4
            // 
            this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel4.Location = new System.Drawing.Point(-5, 99);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(426, 1);
            this.panel4.TabIndex = 64;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Location = new System.Drawing.Point(-5, 51);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(426, 1);
            this.panel2.TabIndex = 63;
            // 
            // lb_GAK_SM_CC_Channel
            // 
            this.lb_GAK_SM_CC_Channel.AutoSize = true;
            this.lb_GAK_SM_CC_Channel.Location = new System.Drawing.Point(286, 230);
            this.lb_GAK_SM_CC_Channel.Name = "lb_GAK_SM_CC_Channel";
            this.lb_GAK_SM_CC_Channel.Size = new System.Drawing.Size(11, 12);
            this.lb_GAK_SM_CC_Channel.TabIndex = 49;
            this.lb_GAK_SM_CC_Channel.Text = "1";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Location = new System.Drawing.Point(233, 230);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(17, 12);
            this.label27.TabIndex = 48;
            this.label27.Text = "CC";
            // 
            // lb_GAK_SM_CC_KeyType
            // 
            this.lb_GAK_SM_CC_KeyType.AutoSize = true;
            this.lb_GAK_SM_CC_KeyType.Location = new System.Drawing.Point(175, 230);
            this.lb_GAK_SM_CC_KeyType.Name = "lb_GAK_SM_CC_KeyType";
            this.lb_GAK_SM_CC_KeyType.Size = new System.Drawing.Size(11, 12);
            this.lb_GAK_SM_CC_KeyType.TabIndex = 47;
            this.lb_GAK_SM_CC_KeyType.Text = "6";
            // 
            // cb_GAK_SM_CC
            // 
            this.cb_GAK_SM_CC.AutoSize = true;
            this.cb_GAK_SM_CC.Location = new System.Drawing.Point(26, 226);
            this.cb_GAK_SM_CC.Name = "cb_GAK_SM_CC";
            this.cb_GAK_SM_CC.Size = new System.Drawing.Size(78, 16);
            this.cb_GAK_SM_CC.TabIndex = 8;
            this.cb_GAK_SM_CC.Text = "GAK_SM_CC";
            this.cb_GAK_SM_CC.UseVisualStyleBackColor = true;
            // 
            // lb_GUEK_SM_CC_Channel
            // 
            this.lb_GUEK_SM_CC_Channel.AutoSize = true;
            this.lb_GUEK_SM_CC_Channel.Location = new System.Drawing.Point(286, 206);
            this.lb_GUEK_SM_CC_Channel.Name = "lb_GUEK_SM_CC_Channel";
            this.lb_GUEK_SM_CC_Channel.Size = new System.Drawing.Size(11, 12);
            this.lb_GUEK_SM_CC_Channel.TabIndex = 45;
            this.lb_GUEK_SM_CC_Channel.Text = "1";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(233, 206);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(17, 12);
            this.label30.TabIndex = 44;
            this.label30.Text = "CC";
            // 
            // lb_GUEK_SM_CC_KeyType
            // 
            this.lb_GUEK_SM_CC_KeyType.AutoSize = true;
            this.lb_GUEK_SM_CC_KeyType.Location = new System.Drawing.Point(175, 206);
            this.lb_GUEK_SM_CC_KeyType.Name = "lb_GUEK_SM_CC_KeyType";
            this.lb_GUEK_SM_CC_KeyType.Size = new System.Drawing.Size(11, 12);
            this.lb_GUEK_SM_CC_KeyType.TabIndex = 43;
            this.lb_GUEK_SM_CC_KeyType.Text = "4";
            // 
            // cb_GUEK_SM_CC
            // 
            this.cb_GUEK_SM_CC.AutoSize = true;
            this.cb_GUEK_SM_CC.Location = new System.Drawing.Point(26, 202);
            this.cb_GUEK_SM_CC.Name = "cb_GUEK_SM_CC";
            this.cb_GUEK_SM_CC.Size = new System.Drawing.Size(84, 16);
            this.cb_GUEK_SM_CC.TabIndex = 7;
            this.cb_GUEK_SM_CC.Text = "GUEK_SM_CC";
            this.cb_GUEK_SM_CC.UseVisualStyleBackColor = true;
            // 
            // lb_HLS_SM_CC_Channel
            // 
            this.lb_HLS_SM_CC_Channel.AutoSize = true;
            this.lb_HLS_SM_CC_Channel.Location = new System.Drawing.Point(286, 182);
            this.lb_HLS_SM_CC_Channel.Name = "lb_HLS_SM_CC_Channel";
            this.lb_HLS_SM_CC_Channel.Size = new System.Drawing.Size(11, 12);
            this.lb_HLS_SM_CC_Channel.TabIndex = 41;
            this.lb_HLS_SM_CC_Channel.Text = "1";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(233, 182);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(17, 12);
            this.label33.TabIndex = 40;
            this.label33.Text = "CC";
            // 
            // lb_HLS_SM_CC_KeyType
            // 
            this.lb_HLS_SM_CC_KeyType.AutoSize = true;
            this.lb_HLS_SM_CC_KeyType.Location = new System.Drawing.Point(175, 182);
            this.lb_HLS_SM_CC_KeyType.Name = "lb_HLS_SM_CC_KeyType";
            this.lb_HLS_SM_CC_KeyType.Size = new System.Drawing.Size(17, 12);
            this.lb_HLS_SM_CC_KeyType.TabIndex = 39;
            this.lb_HLS_SM_CC_KeyType.Text = "12";
            // 
            // cb_HLS_SM_CC
            // 
            this.cb_HLS_SM_CC.AutoSize = true;
            this.cb_HLS_SM_CC.Location = new System.Drawing.Point(26, 178);
            this.cb_HLS_SM_CC.Name = "cb_HLS_SM_CC";
            this.cb_HLS_SM_CC.Size = new System.Drawing.Size(78, 16);
            this.cb_HLS_SM_CC.TabIndex = 6;
            this.cb_HLS_SM_CC.Text = "HLS_SM_CC";
            this.cb_HLS_SM_CC.UseVisualStyleBackColor = true;
            // 
            // lb_GAK_SM_MA_Channel
            // 
            this.lb_GAK_SM_MA_Channel.AutoSize = true;
            this.lb_GAK_SM_MA_Channel.Location = new System.Drawing.Point(286, 158);
            this.lb_GAK_SM_MA_Channel.Name = "lb_GAK_SM_MA_Channel";
            this.lb_GAK_SM_MA_Channel.Size = new System.Drawing.Size(11, 12);
            this.lb_GAK_SM_MA_Channel.TabIndex = 37;
            this.lb_GAK_SM_MA_Channel.Text = "1";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Location = new System.Drawing.Point(233, 158);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(17, 12);
            this.label24.TabIndex = 36;
            this.label24.Text = "MA";
            // 
            // lb_GAK_SM_MA_KeyType
            // 
            this.lb_GAK_SM_MA_KeyType.AutoSize = true;
            this.lb_GAK_SM_MA_KeyType.Location = new System.Drawing.Point(175, 158);
            this.lb_GAK_SM_MA_KeyType.Name = "lb_GAK_SM_MA_KeyType";
            this.lb_GAK_SM_MA_KeyType.Size = new System.Drawing.Size(11, 12);
            this.lb_GAK_SM_MA_KeyType.TabIndex = 35;
            this.lb_GAK_SM_MA_KeyType.Text = "6";
            // 
            // cb_GAK_SM_MA
            // 
            this.cb_GAK_SM_MA.AutoSize = true;
            this.cb_GAK_SM_MA.Location = new System.Drawing.Point(26, 154);
            this.cb_GAK_SM_MA.Name = "cb_GAK_SM_MA";
            this.cb_GAK_SM_MA.Size = new System.Drawing.Size(78, 16);
            this.cb_GAK_SM_MA.TabIndex = 5;
            this.cb_GAK_SM_MA.Text = "GAK_SM_MA";
            this.cb_GAK_SM_MA.UseVisualStyleBackColor = true;
            // 
            // lb_GUEK_SM_MA_Channel
            // 
            this.lb_GUEK_SM_MA_Channel.AutoSize = true;
            this.lb_GUEK_SM_MA_Channel.Location = new System.Drawing.Point(286, 134);
            this.lb_GUEK_SM_MA_Channel.Name = "lb_GUEK_SM_MA_Channel";
            this.lb_GUEK_SM_MA_Channel.Size = new System.Drawing.Size(11, 12);
            this.lb_GUEK_SM_MA_Channel.TabIndex = 33;
            this.lb_GUEK_SM_MA_Channel.Text = "1";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(233, 134);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(17, 12);
            this.label21.TabIndex = 32;
            this.label21.Text = "MA";
            // 
            // lb_GUEK_SM_MA_KeyType
            // 
            this.lb_GUEK_SM_MA_KeyType.AutoSize = true;
            this.lb_GUEK_SM_MA_KeyType.Location = new System.Drawing.Point(175, 134);
            this.lb_GUEK_SM_MA_KeyType.Name = "lb_GUEK_SM_MA_KeyType";
            this.lb_GUEK_SM_MA_KeyType.Size = new System.Drawing.Size(11, 12);
            this.lb_GUEK_SM_MA_KeyType.TabIndex = 31;
            this.lb_GUEK_SM_MA_KeyType.Text = "4";
            // 
            // cb_GUEK_SM_MA
            // 
            this.cb_GUEK_SM_MA.AutoSize = true;
            this.cb_GUEK_SM_MA.Location = new System.Drawing.Point(26, 130);
            this.cb_GUEK_SM_MA.Name = "cb_GUEK_SM_MA";
            this.cb_GUEK_SM_MA.Size = new System.Drawing.Size(84, 16);
            this.cb_GUEK_SM_MA.TabIndex = 4;
            this.cb_GUEK_SM_MA.Text = "GUEK_SM_MA";
            this.cb_GUEK_SM_MA.UseVisualStyleBackColor = true;
            // 
            // lb_HLS_SM_MA_Channel
            // 
            this.lb_HLS_SM_MA_Channel.AutoSize = true;
            this.lb_HLS_SM_MA_Channel.Location = new System.Drawing.Point(286, 110);
            this.lb_HLS_SM_MA_Channel.Name = "lb_HLS_SM_MA_Channel";
            this.lb_HLS_SM_MA_Channel.Size = new System.Drawing.Size(11, 12);
            this.lb_HLS_SM_MA_Channel.TabIndex = 29;
            this.lb_HLS_SM_MA_Channel.Text = "1";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(233, 110);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(17, 12);
            this.label18.TabIndex = 28;
            this.label18.Text = "MA";
            // 
            // lb_HLS_SM_MA_KeyType
            // 
            this.lb_HLS_SM_MA_KeyType.AutoSize = true;
            this.lb_HLS_SM_MA_KeyType.Location = new System.Drawing.Point(175, 110);
            this.lb_HLS_SM_MA_KeyType.Name = "lb_HLS_SM_MA_KeyType";
            this.lb_HLS_SM_MA_KeyType.Size = new System.Drawing.Size(17, 12);
            this.lb_HLS_SM_MA_KeyType.TabIndex = 27;
            this.lb_HLS_SM_MA_KeyType.Text = "12";
            // 
            // cb_HLS_SM_MA
            // 
            this.cb_HLS_SM_MA.AutoSize = true;
            this.cb_HLS_SM_MA.Location = new System.Drawing.Point(26, 106);
            this.cb_HLS_SM_MA.Name = "cb_HLS_SM_MA";
            this.cb_HLS_SM_MA.Size = new System.Drawing.Size(78, 16);
            this.cb_HLS_SM_MA.TabIndex = 3;
            this.cb_HLS_SM_MA.Text = "HLS_SM_MA";
            this.cb_HLS_SM_MA.UseVisualStyleBackColor = true;
            // 
            // lb_GAK_SM_IC_Channel
            // 
            this.lb_GAK_SM_IC_Channel.AutoSize = true;
            this.lb_GAK_SM_IC_Channel.Location = new System.Drawing.Point(286, 86);
            this.lb_GAK_SM_IC_Channel.Name = "lb_GAK_SM_IC_Channel";
            this.lb_GAK_SM_IC_Channel.Size = new System.Drawing.Size(11, 12);
            this.lb_GAK_SM_IC_Channel.TabIndex = 25;
            this.lb_GAK_SM_IC_Channel.Text = "1";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(233, 86);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 24;
            this.label15.Text = "IC";
            // 
            // lb_GAK_SM_IC_KeyType
            // 
            this.lb_GAK_SM_IC_KeyType.AutoSize = true;
            this.lb_GAK_SM_IC_KeyType.Location = new System.Drawing.Point(175, 86);
            this.lb_GAK_SM_IC_KeyType.Name = "lb_GAK_SM_IC_KeyType";
            this.lb_GAK_SM_IC_KeyType.Size = new System.Drawing.Size(11, 12);
            this.lb_GAK_SM_IC_KeyType.TabIndex = 23;
            this.lb_GAK_SM_IC_KeyType.Text = "6";
            // 
            // cb_GAK_SM_IC
            // 
            this.cb_GAK_SM_IC.AutoSize = true;
            this.cb_GAK_SM_IC.Location = new System.Drawing.Point(26, 82);
            this.cb_GAK_SM_IC.Name = "cb_GAK_SM_IC";
            this.cb_GAK_SM_IC.Size = new System.Drawing.Size(78, 16);
            this.cb_GAK_SM_IC.TabIndex = 2;
            this.cb_GAK_SM_IC.Text = "GAK_SM_IC";
            this.cb_GAK_SM_IC.UseVisualStyleBackColor = true;
            // 
            // lb_GUEK_SM_IC_Channel
            // 
            this.lb_GUEK_SM_IC_Channel.AutoSize = true;
            this.lb_GUEK_SM_IC_Channel.Location = new System.Drawing.Point(286, 62);
            this.lb_GUEK_SM_IC_Channel.Name = "lb_GUEK_SM_IC_Channel";
            this.lb_GUEK_SM_IC_Channel.Size = new System.Drawing.Size(11, 12);
            this.lb_GUEK_SM_IC_Channel.TabIndex = 21;
            this.lb_GUEK_SM_IC_Channel.Text = "1";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(233, 62);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(17, 12);
            this.label12.TabIndex = 20;
            this.label12.Text = "IC";
            // 
            // lb_GUEK_SM_IC_KeyType
            // 
            this.lb_GUEK_SM_IC_KeyType.AutoSize = true;
            this.lb_GUEK_SM_IC_KeyType.Location = new System.Drawing.Point(175, 62);
            this.lb_GUEK_SM_IC_KeyType.Name = "lb_GUEK_SM_IC_KeyType";
            this.lb_GUEK_SM_IC_KeyType.Size = new System.Drawing.Size(11, 12);
            this.lb_GUEK_SM_IC_KeyType.TabIndex = 19;
            this.lb_GUEK_SM_IC_KeyType.Text = "4";
            // 
            // cb_GUEK_SM_IC
            // 
            this.cb_GUEK_SM_IC.AutoSize = true;
            this.cb_GUEK_SM_IC.Location = new System.Drawing.Point(26, 58);
            this.cb_GUEK_SM_IC.Name = "cb_GUEK_SM_IC";
            this.cb_GUEK_SM_IC.Size = new System.Drawing.Size(84, 16);
            this.cb_GUEK_SM_IC.TabIndex = 1;
            this.cb_GUEK_SM_IC.Text = "GUEK_SM_IC";
            this.cb_GUEK_SM_IC.UseVisualStyleBackColor = true;
            // 
            // lb_HLS_SM_IC_Channel
            // 
            this.lb_HLS_SM_IC_Channel.AutoSize = true;
            this.lb_HLS_SM_IC_Channel.Location = new System.Drawing.Point(286, 38);
            this.lb_HLS_SM_IC_Channel.Name = "lb_HLS_SM_IC_Channel";
            this.lb_HLS_SM_IC_Channel.Size = new System.Drawing.Size(11, 12);
            this.lb_HLS_SM_IC_Channel.TabIndex = 17;
            this.lb_HLS_SM_IC_Channel.Text = "1";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(233, 38);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 16;
            this.label9.Text = "IC";
            // 
            // lb_HLS_SM_IC_KeyType
            // 
            this.lb_HLS_SM_IC_KeyType.AutoSize = true;
            this.lb_HLS_SM_IC_KeyType.Location = new System.Drawing.Point(175, 38);
            this.lb_HLS_SM_IC_KeyType.Name = "lb_HLS_SM_IC_KeyType";
            this.lb_HLS_SM_IC_KeyType.Size = new System.Drawing.Size(17, 12);
            this.lb_HLS_SM_IC_KeyType.TabIndex = 15;
            this.lb_HLS_SM_IC_KeyType.Text = "12";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(267, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(54, 12);
            this.label7.TabIndex = 14;
            this.label7.Text = "Channel";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(225, 14);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(33, 12);
            this.label5.TabIndex = 13;
            this.label5.Text = "Role";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(161, 14);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 12);
            this.label4.TabIndex = 12;
            this.label4.Text = "KeyType";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(3, 14);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(145, 12);
            this.label2.TabIndex = 11;
            this.label2.Text = "Key in Shipment File";
            // 
            // cb_HLS_SM_IC
            // 
            this.cb_HLS_SM_IC.AutoSize = true;
            this.cb_HLS_SM_IC.Location = new System.Drawing.Point(26, 34);
            this.cb_HLS_SM_IC.Name = "cb_HLS_SM_IC";
            this.cb_HLS_SM_IC.Size = new System.Drawing.Size(78, 16);
            this.cb_HLS_SM_IC.TabIndex = 0;
            this.cb_HLS_SM_IC.Text = "HLS_SM_IC";
            this.cb_HLS_SM_IC.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(14, 83);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(95, 12);
            this.label6.TabIndex = 10;
            this.label6.Text = "exportKeyLabel:";
            // 
            // rtb_DeviceID
            // 
            this.rtb_DeviceID.Location = new System.Drawing.Point(114, 110);
            this.rtb_DeviceID.Name = "rtb_DeviceID";
            this.rtb_DeviceID.Size = new System.Drawing.Size(155, 245);
            this.rtb_DeviceID.TabIndex = 6;
            this.rtb_DeviceID.Text = "";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(44, 118);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(65, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "Device ID:";
            // 
            // tb_serverport
            // 
            this.tb_serverport.Location = new System.Drawing.Point(113, 31);
            this.tb_serverport.Name = "tb_serverport";
            this.tb_serverport.Size = new System.Drawing.Size(486, 21);
            this.tb_serverport.TabIndex = 101;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(9, 34);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(101, 12);
            this.label8.TabIndex = 102;
            this.label8.Text = "MDM server/port:";
            // 
            // Cetus02GetHesKey_C_Brimetro_OffLine_Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 591);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.panel3);
            this.Name = "Cetus02GetHesKey_C_Brimetro_OffLine_Form";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Get Key from HES Interface —— C(Brimetro)";
            this.Load += new System.EventHandler(this.Cetus02GetHesKey_C_Brimetro_OffLine_Form_Load);
            this.groupBox1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RichTextBox rtb_log;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel15;
        private System.Windows.Forms.Panel panel8;
        private System.Windows.Forms.Panel panel11;
        private System.Windows.Forms.Panel panel12;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label lb_GAK_SM_CC_Channel;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label lb_GAK_SM_CC_KeyType;
        private System.Windows.Forms.CheckBox cb_GAK_SM_CC;
        private System.Windows.Forms.Label lb_GUEK_SM_CC_Channel;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lb_GUEK_SM_CC_KeyType;
        private System.Windows.Forms.CheckBox cb_GUEK_SM_CC;
        private System.Windows.Forms.Label lb_HLS_SM_CC_Channel;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lb_HLS_SM_CC_KeyType;
        private System.Windows.Forms.CheckBox cb_HLS_SM_CC;
        private System.Windows.Forms.Label lb_GAK_SM_MA_Channel;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label lb_GAK_SM_MA_KeyType;
        private System.Windows.Forms.CheckBox cb_GAK_SM_MA;
        private System.Windows.Forms.Label lb_GUEK_SM_MA_Channel;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lb_GUEK_SM_MA_KeyType;
        private System.Windows.Forms.CheckBox cb_GUEK_SM_MA;
        private System.Windows.Forms.Label lb_HLS_SM_MA_Channel;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label lb_HLS_SM_MA_KeyType;
        private System.Windows.Forms.CheckBox cb_HLS_SM_MA;
        private System.Windows.Forms.Label lb_GAK_SM_IC_Channel;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lb_GAK_SM_IC_KeyType;
        private System.Windows.Forms.CheckBox cb_GAK_SM_IC;
        private System.Windows.Forms.Label lb_GUEK_SM_IC_Channel;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label lb_GUEK_SM_IC_KeyType;
        private System.Windows.Forms.CheckBox cb_GUEK_SM_IC;
        private System.Windows.Forms.Label lb_HLS_SM_IC_Channel;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lb_HLS_SM_IC_KeyType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox cb_HLS_SM_IC;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.RichTextBox rtb_DeviceID;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cb_Environment;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Panel panel9;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.ComboBox cb_KeyLabel;
        private System.Windows.Forms.Button bt_Exit;
        private System.Windows.Forms.Button bt_GetMeterKey;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.ComboBox cb_ValidityDay;
        private System.Windows.Forms.TextBox tb_UserName;
        private System.Windows.Forms.TextBox tb_Prot;
        private System.Windows.Forms.TextBox tb_Host;
        private System.Windows.Forms.TextBox tb_serverport;
        private System.Windows.Forms.Label label8;
    }
}
