namespace SmartSet.Forms.CGI
{
    partial class CGIGPRSModemSetupForm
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_ReadIpType = new System.Windows.Forms.Button();
            this.btn_SetIpType = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_ReadPinCode = new System.Windows.Forms.Button();
            this.btn_SetPinCode = new System.Windows.Forms.Button();
            this.btn_ReadAPN = new System.Windows.Forms.Button();
            this.btn_SetAPN = new System.Windows.Forms.Button();
            this.tb_APN = new System.Windows.Forms.TextBox();
            this.tb_PinCode = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cb_GPRSIPTypeConfiguration = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox7 = new System.Windows.Forms.GroupBox();
            this.btn_ReadQuality = new System.Windows.Forms.Button();
            this.btn_SetQuality = new System.Windows.Forms.Button();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.tb_ReqMean = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_ReqPeak = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_ReqReli = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tb_ReqDelay = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tb_ReqPrec = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.tb_DefMean = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.tb_DefPeak = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_DefReli = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_DefDelay = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_DefPrec = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox7.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_LogicalDevice
            // 
            this.cb_LogicalDevice.Size = new System.Drawing.Size(137, 24);
            // 
            // cb_Client
            // 
            this.cb_Client.Size = new System.Drawing.Size(165, 24);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.Location = new System.Drawing.Point(6, 72);
            // 
            // btn_exit
            // 
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Text = "GPRS Modem Setup";
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.panel2, 0);
            // 
            // panel2
            // 
            this.panel2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel2.BackColor = System.Drawing.SystemColors.Control;
            this.panel2.Controls.Add(this.panel3);
            this.panel2.Location = new System.Drawing.Point(11, 97);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(623, 393);
            this.panel2.TabIndex = 83;
            // 
            // panel3
            // 
            this.panel3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.panel3.Controls.Add(this.btn_ReadIpType);
            this.panel3.Controls.Add(this.btn_SetIpType);
            this.panel3.Controls.Add(this.groupBox1);
            this.panel3.Controls.Add(this.cb_GPRSIPTypeConfiguration);
            this.panel3.Controls.Add(this.label1);
            this.panel3.Controls.Add(this.groupBox7);
            this.panel3.Location = new System.Drawing.Point(18, 28);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(580, 339);
            this.panel3.TabIndex = 89;
            // 
            // btn_ReadIpType
            // 
            this.btn_ReadIpType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadIpType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadIpType.Location = new System.Drawing.Point(394, 6);
            this.btn_ReadIpType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadIpType.Name = "btn_ReadIpType";
            this.btn_ReadIpType.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadIpType.TabIndex = 93;
            this.btn_ReadIpType.Text = "Read";
            this.btn_ReadIpType.UseVisualStyleBackColor = true;
            this.btn_ReadIpType.Click += new System.EventHandler(this.btn_ReadIpType_Click);
            // 
            // btn_SetIpType
            // 
            this.btn_SetIpType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetIpType.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetIpType.Location = new System.Drawing.Point(448, 6);
            this.btn_SetIpType.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetIpType.Name = "btn_SetIpType";
            this.btn_SetIpType.Size = new System.Drawing.Size(53, 26);
            this.btn_SetIpType.TabIndex = 94;
            this.btn_SetIpType.Text = "Set";
            this.btn_SetIpType.UseVisualStyleBackColor = true;
            this.btn_SetIpType.Click += new System.EventHandler(this.btn_SetIpType_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_ReadPinCode);
            this.groupBox1.Controls.Add(this.btn_SetPinCode);
            this.groupBox1.Controls.Add(this.btn_ReadAPN);
            this.groupBox1.Controls.Add(this.btn_SetAPN);
            this.groupBox1.Controls.Add(this.tb_APN);
            this.groupBox1.Controls.Add(this.tb_PinCode);
            this.groupBox1.Controls.Add(this.label10);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Location = new System.Drawing.Point(7, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(544, 85);
            this.groupBox1.TabIndex = 92;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "GPRS modem setup";
            // 
            // btn_ReadPinCode
            // 
            this.btn_ReadPinCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPinCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPinCode.Location = new System.Drawing.Point(387, 53);
            this.btn_ReadPinCode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPinCode.Name = "btn_ReadPinCode";
            this.btn_ReadPinCode.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadPinCode.TabIndex = 16;
            this.btn_ReadPinCode.Text = "Read";
            this.btn_ReadPinCode.UseVisualStyleBackColor = true;
            this.btn_ReadPinCode.Click += new System.EventHandler(this.btn_ReadPinCode_Click);
            // 
            // btn_SetPinCode
            // 
            this.btn_SetPinCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetPinCode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetPinCode.Location = new System.Drawing.Point(441, 53);
            this.btn_SetPinCode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetPinCode.Name = "btn_SetPinCode";
            this.btn_SetPinCode.Size = new System.Drawing.Size(53, 26);
            this.btn_SetPinCode.TabIndex = 17;
            this.btn_SetPinCode.Text = "Set";
            this.btn_SetPinCode.UseVisualStyleBackColor = true;
            this.btn_SetPinCode.Click += new System.EventHandler(this.btn_SetPinCode_Click);
            // 
            // btn_ReadAPN
            // 
            this.btn_ReadAPN.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadAPN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadAPN.Location = new System.Drawing.Point(387, 22);
            this.btn_ReadAPN.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadAPN.Name = "btn_ReadAPN";
            this.btn_ReadAPN.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadAPN.TabIndex = 14;
            this.btn_ReadAPN.Text = "Read";
            this.btn_ReadAPN.UseVisualStyleBackColor = true;
            this.btn_ReadAPN.Click += new System.EventHandler(this.btn_ReadAPN_Click);
            // 
            // btn_SetAPN
            // 
            this.btn_SetAPN.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetAPN.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetAPN.Location = new System.Drawing.Point(441, 22);
            this.btn_SetAPN.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetAPN.Name = "btn_SetAPN";
            this.btn_SetAPN.Size = new System.Drawing.Size(53, 26);
            this.btn_SetAPN.TabIndex = 15;
            this.btn_SetAPN.Text = "Set";
            this.btn_SetAPN.UseVisualStyleBackColor = true;
            this.btn_SetAPN.Click += new System.EventHandler(this.btn_SetAPN_Click);
            // 
            // tb_APN
            // 
            this.tb_APN.Location = new System.Drawing.Point(96, 24);
            this.tb_APN.Name = "tb_APN";
            this.tb_APN.Size = new System.Drawing.Size(237, 22);
            this.tb_APN.TabIndex = 13;
            // 
            // tb_PinCode
            // 
            this.tb_PinCode.Location = new System.Drawing.Point(96, 55);
            this.tb_PinCode.Name = "tb_PinCode";
            this.tb_PinCode.Size = new System.Drawing.Size(237, 22);
            this.tb_PinCode.TabIndex = 12;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(16, 58);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(61, 16);
            this.label10.TabIndex = 11;
            this.label10.Text = "PIN code";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(16, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(35, 16);
            this.label9.TabIndex = 10;
            this.label9.Text = "APN";
            // 
            // cb_GPRSIPTypeConfiguration
            // 
            this.cb_GPRSIPTypeConfiguration.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_GPRSIPTypeConfiguration.FormattingEnabled = true;
            this.cb_GPRSIPTypeConfiguration.Items.AddRange(new object[] {
            "static",
            "dynamic"});
            this.cb_GPRSIPTypeConfiguration.Location = new System.Drawing.Point(177, 3);
            this.cb_GPRSIPTypeConfiguration.Name = "cb_GPRSIPTypeConfiguration";
            this.cb_GPRSIPTypeConfiguration.Size = new System.Drawing.Size(163, 24);
            this.cb_GPRSIPTypeConfiguration.TabIndex = 91;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(167, 16);
            this.label1.TabIndex = 90;
            this.label1.Text = "GPRS iP type configuration";
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.btn_ReadQuality);
            this.groupBox7.Controls.Add(this.btn_SetQuality);
            this.groupBox7.Controls.Add(this.groupBox9);
            this.groupBox7.Controls.Add(this.groupBox8);
            this.groupBox7.Location = new System.Drawing.Point(6, 116);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(545, 220);
            this.groupBox7.TabIndex = 89;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Quality of service";
            // 
            // btn_ReadQuality
            // 
            this.btn_ReadQuality.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadQuality.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadQuality.Location = new System.Drawing.Point(420, 192);
            this.btn_ReadQuality.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadQuality.Name = "btn_ReadQuality";
            this.btn_ReadQuality.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadQuality.TabIndex = 10;
            this.btn_ReadQuality.Text = "Read";
            this.btn_ReadQuality.UseVisualStyleBackColor = true;
            this.btn_ReadQuality.Click += new System.EventHandler(this.btn_ReadQuality_Click);
            // 
            // btn_SetQuality
            // 
            this.btn_SetQuality.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetQuality.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetQuality.Location = new System.Drawing.Point(474, 192);
            this.btn_SetQuality.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetQuality.Name = "btn_SetQuality";
            this.btn_SetQuality.Size = new System.Drawing.Size(53, 26);
            this.btn_SetQuality.TabIndex = 11;
            this.btn_SetQuality.Text = "Set";
            this.btn_SetQuality.UseVisualStyleBackColor = true;
            this.btn_SetQuality.Click += new System.EventHandler(this.btn_SetQuality_Click);
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.tb_ReqMean);
            this.groupBox9.Controls.Add(this.label16);
            this.groupBox9.Controls.Add(this.tb_ReqPeak);
            this.groupBox9.Controls.Add(this.label17);
            this.groupBox9.Controls.Add(this.tb_ReqReli);
            this.groupBox9.Controls.Add(this.label18);
            this.groupBox9.Controls.Add(this.tb_ReqDelay);
            this.groupBox9.Controls.Add(this.label19);
            this.groupBox9.Controls.Add(this.tb_ReqPrec);
            this.groupBox9.Controls.Add(this.label20);
            this.groupBox9.Location = new System.Drawing.Point(285, 20);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(242, 165);
            this.groupBox9.TabIndex = 1;
            this.groupBox9.TabStop = false;
            this.groupBox9.Text = "Requested";
            // 
            // tb_ReqMean
            // 
            this.tb_ReqMean.Location = new System.Drawing.Point(126, 132);
            this.tb_ReqMean.Name = "tb_ReqMean";
            this.tb_ReqMean.Size = new System.Drawing.Size(100, 22);
            this.tb_ReqMean.TabIndex = 24;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(17, 135);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(105, 16);
            this.label16.TabIndex = 23;
            this.label16.Text = "Mean throughput";
            // 
            // tb_ReqPeak
            // 
            this.tb_ReqPeak.Location = new System.Drawing.Point(126, 104);
            this.tb_ReqPeak.Name = "tb_ReqPeak";
            this.tb_ReqPeak.Size = new System.Drawing.Size(100, 22);
            this.tb_ReqPeak.TabIndex = 22;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(17, 107);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(103, 16);
            this.label17.TabIndex = 21;
            this.label17.Text = "Peak throughput";
            // 
            // tb_ReqReli
            // 
            this.tb_ReqReli.Location = new System.Drawing.Point(126, 76);
            this.tb_ReqReli.Name = "tb_ReqReli";
            this.tb_ReqReli.Size = new System.Drawing.Size(100, 22);
            this.tb_ReqReli.TabIndex = 20;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(17, 79);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(64, 16);
            this.label18.TabIndex = 19;
            this.label18.Text = "Reliability";
            // 
            // tb_ReqDelay
            // 
            this.tb_ReqDelay.Location = new System.Drawing.Point(126, 48);
            this.tb_ReqDelay.Name = "tb_ReqDelay";
            this.tb_ReqDelay.Size = new System.Drawing.Size(100, 22);
            this.tb_ReqDelay.TabIndex = 18;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(17, 51);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(41, 16);
            this.label19.TabIndex = 17;
            this.label19.Text = "Delay";
            // 
            // tb_ReqPrec
            // 
            this.tb_ReqPrec.Location = new System.Drawing.Point(126, 20);
            this.tb_ReqPrec.Name = "tb_ReqPrec";
            this.tb_ReqPrec.Size = new System.Drawing.Size(100, 22);
            this.tb_ReqPrec.TabIndex = 16;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(17, 23);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(77, 16);
            this.label20.TabIndex = 15;
            this.label20.Text = "Precedence";
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.tb_DefMean);
            this.groupBox8.Controls.Add(this.label15);
            this.groupBox8.Controls.Add(this.tb_DefPeak);
            this.groupBox8.Controls.Add(this.label13);
            this.groupBox8.Controls.Add(this.tb_DefReli);
            this.groupBox8.Controls.Add(this.label14);
            this.groupBox8.Controls.Add(this.tb_DefDelay);
            this.groupBox8.Controls.Add(this.label12);
            this.groupBox8.Controls.Add(this.tb_DefPrec);
            this.groupBox8.Controls.Add(this.label11);
            this.groupBox8.Location = new System.Drawing.Point(17, 20);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(242, 165);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            this.groupBox8.Text = "Default";
            // 
            // tb_DefMean
            // 
            this.tb_DefMean.Location = new System.Drawing.Point(124, 132);
            this.tb_DefMean.Name = "tb_DefMean";
            this.tb_DefMean.Size = new System.Drawing.Size(100, 22);
            this.tb_DefMean.TabIndex = 14;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(15, 135);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(105, 16);
            this.label15.TabIndex = 13;
            this.label15.Text = "Mean throughput";
            // 
            // tb_DefPeak
            // 
            this.tb_DefPeak.Location = new System.Drawing.Point(124, 104);
            this.tb_DefPeak.Name = "tb_DefPeak";
            this.tb_DefPeak.Size = new System.Drawing.Size(100, 22);
            this.tb_DefPeak.TabIndex = 12;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(15, 107);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(103, 16);
            this.label13.TabIndex = 11;
            this.label13.Text = "Peak throughput";
            // 
            // tb_DefReli
            // 
            this.tb_DefReli.Location = new System.Drawing.Point(124, 76);
            this.tb_DefReli.Name = "tb_DefReli";
            this.tb_DefReli.Size = new System.Drawing.Size(100, 22);
            this.tb_DefReli.TabIndex = 10;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(15, 79);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 16);
            this.label14.TabIndex = 9;
            this.label14.Text = "Reliability";
            // 
            // tb_DefDelay
            // 
            this.tb_DefDelay.Location = new System.Drawing.Point(124, 48);
            this.tb_DefDelay.Name = "tb_DefDelay";
            this.tb_DefDelay.Size = new System.Drawing.Size(100, 22);
            this.tb_DefDelay.TabIndex = 8;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(15, 51);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(41, 16);
            this.label12.TabIndex = 7;
            this.label12.Text = "Delay";
            // 
            // tb_DefPrec
            // 
            this.tb_DefPrec.Location = new System.Drawing.Point(124, 20);
            this.tb_DefPrec.Name = "tb_DefPrec";
            this.tb_DefPrec.Size = new System.Drawing.Size(100, 22);
            this.tb_DefPrec.TabIndex = 6;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(15, 23);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(77, 16);
            this.label11.TabIndex = 1;
            this.label11.Text = "Precedence";
            // 
            // CGIGPRSModemSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "CGIGPRSModemSetupForm";
            this.Text = "GPRSModemSetupForm";
            this.Load += new System.EventHandler(this.CGIGPRSModemSetupForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btn_ReadIpType;
        private System.Windows.Forms.Button btn_SetIpType;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_ReadPinCode;
        private System.Windows.Forms.Button btn_SetPinCode;
        private System.Windows.Forms.Button btn_ReadAPN;
        private System.Windows.Forms.Button btn_SetAPN;
        private System.Windows.Forms.TextBox tb_APN;
        private System.Windows.Forms.TextBox tb_PinCode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cb_GPRSIPTypeConfiguration;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.GroupBox groupBox7;
        private System.Windows.Forms.Button btn_ReadQuality;
        private System.Windows.Forms.Button btn_SetQuality;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.TextBox tb_ReqMean;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb_ReqPeak;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox tb_ReqReli;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tb_ReqDelay;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox tb_ReqPrec;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.TextBox tb_DefMean;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tb_DefPeak;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tb_DefReli;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_DefDelay;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tb_DefPrec;
        private System.Windows.Forms.Label label11;
    }
}
