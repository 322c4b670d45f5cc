namespace SmartSet.Forms.Dcu
{
    partial class CamelGPRSCardInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TextBox tb_AlternatePort;
        private System.Windows.Forms.Label lab_SecondaryDNSAddress;
        private System.Windows.Forms.TextBox tb_AlternateIPAddress;
        private System.Windows.Forms.Label lab_PrimaryDNSAddress;
        private System.Windows.Forms.TextBox tb_MainPort;
        private System.Windows.Forms.Label lab_GatewayIPAddress;
        private System.Windows.Forms.TextBox tb_MainIPAddress;
        private System.Windows.Forms.Label lab_SubnetMask;
        private System.Windows.Forms.TextBox tb_TriggerSign;
        private System.Windows.Forms.Label lab_IPAddress;
        private System.Windows.Forms.TextBox tb_GPRSMode;
        private System.Windows.Forms.Label lab_DLReference;
        private System.Windows.Forms.TextBox tb_PollingInterval;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tb_ReconnectInterval;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_ReconncetCount;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox tb_APNNumber;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_APNPassword;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tb_APNUsername;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_APN;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox tb_AlternateDNSSeverAddress;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox tb_MainDNSSeverAddress;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_DomainNameAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_ProxySeverPort;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_ProxySeverIPAddress;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_GatewayPort;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_GatewayIPAddress;
        private System.Windows.Forms.Label label6;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tb_AlternatePort = new System.Windows.Forms.TextBox();
            this.lab_SecondaryDNSAddress = new System.Windows.Forms.Label();
            this.tb_AlternateIPAddress = new System.Windows.Forms.TextBox();
            this.lab_PrimaryDNSAddress = new System.Windows.Forms.Label();
            this.tb_MainPort = new System.Windows.Forms.TextBox();
            this.lab_GatewayIPAddress = new System.Windows.Forms.Label();
            this.tb_MainIPAddress = new System.Windows.Forms.TextBox();
            this.lab_SubnetMask = new System.Windows.Forms.Label();
            this.tb_TriggerSign = new System.Windows.Forms.TextBox();
            this.lab_IPAddress = new System.Windows.Forms.Label();
            this.tb_GPRSMode = new System.Windows.Forms.TextBox();
            this.lab_DLReference = new System.Windows.Forms.Label();
            this.tb_MainDNSSeverAddress = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_DomainNameAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_ProxySeverPort = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_ProxySeverIPAddress = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_GatewayPort = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_GatewayIPAddress = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_APNNumber = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_APNPassword = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_APNUsername = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_APN = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_AlternateDNSSeverAddress = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.tb_PollingInterval = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_ReconnectInterval = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_ReconncetCount = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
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
            this.tabPage1.Controls.Add(this.tb_PollingInterval);
            this.tabPage1.Controls.Add(this.label13);
            this.tabPage1.Controls.Add(this.tb_ReconnectInterval);
            this.tabPage1.Controls.Add(this.label14);
            this.tabPage1.Controls.Add(this.tb_ReconncetCount);
            this.tabPage1.Controls.Add(this.label15);
            this.tabPage1.Controls.Add(this.tb_APNNumber);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.tb_APNPassword);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.tb_APNUsername);
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.tb_APN);
            this.tabPage1.Controls.Add(this.label11);
            this.tabPage1.Controls.Add(this.tb_AlternateDNSSeverAddress);
            this.tabPage1.Controls.Add(this.label12);
            this.tabPage1.Controls.Add(this.tb_MainDNSSeverAddress);
            this.tabPage1.Controls.Add(this.label1);
            this.tabPage1.Controls.Add(this.tb_DomainNameAddress);
            this.tabPage1.Controls.Add(this.label2);
            this.tabPage1.Controls.Add(this.tb_ProxySeverPort);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Controls.Add(this.tb_ProxySeverIPAddress);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.tb_GatewayPort);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.tb_GatewayIPAddress);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.tb_AlternatePort);
            this.tabPage1.Controls.Add(this.lab_SecondaryDNSAddress);
            this.tabPage1.Controls.Add(this.tb_AlternateIPAddress);
            this.tabPage1.Controls.Add(this.lab_PrimaryDNSAddress);
            this.tabPage1.Controls.Add(this.tb_MainPort);
            this.tabPage1.Controls.Add(this.lab_GatewayIPAddress);
            this.tabPage1.Controls.Add(this.tb_MainIPAddress);
            this.tabPage1.Controls.Add(this.lab_SubnetMask);
            this.tabPage1.Controls.Add(this.tb_TriggerSign);
            this.tabPage1.Controls.Add(this.lab_IPAddress);
            this.tabPage1.Controls.Add(this.tb_GPRSMode);
            this.tabPage1.Controls.Add(this.lab_DLReference);
            // 
            // tb_AlternatePort
            // 
            this.tb_AlternatePort.Location = new System.Drawing.Point(196, 186);
            this.tb_AlternatePort.Name = "tb_AlternatePort";
            this.tb_AlternatePort.Size = new System.Drawing.Size(104, 22);
            this.tb_AlternatePort.TabIndex = 61;
            // 
            // lab_SecondaryDNSAddress
            // 
            this.lab_SecondaryDNSAddress.AutoSize = true;
            this.lab_SecondaryDNSAddress.Location = new System.Drawing.Point(17, 189);
            this.lab_SecondaryDNSAddress.Name = "lab_SecondaryDNSAddress";
            this.lab_SecondaryDNSAddress.Size = new System.Drawing.Size(88, 16);
            this.lab_SecondaryDNSAddress.TabIndex = 60;
            this.lab_SecondaryDNSAddress.Text = "Alternate Port";
            // 
            // tb_AlternateIPAddress
            // 
            this.tb_AlternateIPAddress.Location = new System.Drawing.Point(196, 159);
            this.tb_AlternateIPAddress.Name = "tb_AlternateIPAddress";
            this.tb_AlternateIPAddress.Size = new System.Drawing.Size(104, 22);
            this.tb_AlternateIPAddress.TabIndex = 57;
            // 
            // lab_PrimaryDNSAddress
            // 
            this.lab_PrimaryDNSAddress.AutoSize = true;
            this.lab_PrimaryDNSAddress.Location = new System.Drawing.Point(17, 161);
            this.lab_PrimaryDNSAddress.Name = "lab_PrimaryDNSAddress";
            this.lab_PrimaryDNSAddress.Size = new System.Drawing.Size(127, 16);
            this.lab_PrimaryDNSAddress.TabIndex = 56;
            this.lab_PrimaryDNSAddress.Text = "Alternate IP Address";
            // 
            // tb_MainPort
            // 
            this.tb_MainPort.Location = new System.Drawing.Point(196, 132);
            this.tb_MainPort.Name = "tb_MainPort";
            this.tb_MainPort.Size = new System.Drawing.Size(104, 22);
            this.tb_MainPort.TabIndex = 53;
            // 
            // lab_GatewayIPAddress
            // 
            this.lab_GatewayIPAddress.AutoSize = true;
            this.lab_GatewayIPAddress.Location = new System.Drawing.Point(17, 133);
            this.lab_GatewayIPAddress.Name = "lab_GatewayIPAddress";
            this.lab_GatewayIPAddress.Size = new System.Drawing.Size(64, 16);
            this.lab_GatewayIPAddress.TabIndex = 52;
            this.lab_GatewayIPAddress.Text = "Main Port";
            // 
            // tb_MainIPAddress
            // 
            this.tb_MainIPAddress.Location = new System.Drawing.Point(196, 105);
            this.tb_MainIPAddress.Name = "tb_MainIPAddress";
            this.tb_MainIPAddress.Size = new System.Drawing.Size(104, 22);
            this.tb_MainIPAddress.TabIndex = 49;
            // 
            // lab_SubnetMask
            // 
            this.lab_SubnetMask.AutoSize = true;
            this.lab_SubnetMask.Location = new System.Drawing.Point(17, 105);
            this.lab_SubnetMask.Name = "lab_SubnetMask";
            this.lab_SubnetMask.Size = new System.Drawing.Size(103, 16);
            this.lab_SubnetMask.TabIndex = 48;
            this.lab_SubnetMask.Text = "Main IP Address";
            // 
            // tb_TriggerSign
            // 
            this.tb_TriggerSign.Location = new System.Drawing.Point(196, 78);
            this.tb_TriggerSign.Name = "tb_TriggerSign";
            this.tb_TriggerSign.Size = new System.Drawing.Size(104, 22);
            this.tb_TriggerSign.TabIndex = 45;
            // 
            // lab_IPAddress
            // 
            this.lab_IPAddress.AutoSize = true;
            this.lab_IPAddress.Location = new System.Drawing.Point(17, 80);
            this.lab_IPAddress.Name = "lab_IPAddress";
            this.lab_IPAddress.Size = new System.Drawing.Size(77, 16);
            this.lab_IPAddress.TabIndex = 44;
            this.lab_IPAddress.Text = "Trigger Sign";
            // 
            // tb_GPRSMode
            // 
            this.tb_GPRSMode.Location = new System.Drawing.Point(196, 51);
            this.tb_GPRSMode.Name = "tb_GPRSMode";
            this.tb_GPRSMode.Size = new System.Drawing.Size(104, 22);
            this.tb_GPRSMode.TabIndex = 41;
            // 
            // lab_DLReference
            // 
            this.lab_DLReference.AutoSize = true;
            this.lab_DLReference.Location = new System.Drawing.Point(17, 54);
            this.lab_DLReference.Name = "lab_DLReference";
            this.lab_DLReference.Size = new System.Drawing.Size(81, 16);
            this.lab_DLReference.TabIndex = 40;
            this.lab_DLReference.Text = "GPRS Mode";
            // 
            // tb_MainDNSSeverAddress
            // 
            this.tb_MainDNSSeverAddress.Location = new System.Drawing.Point(196, 348);
            this.tb_MainDNSSeverAddress.Name = "tb_MainDNSSeverAddress";
            this.tb_MainDNSSeverAddress.Size = new System.Drawing.Size(104, 22);
            this.tb_MainDNSSeverAddress.TabIndex = 73;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(17, 352);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(154, 16);
            this.label1.TabIndex = 72;
            this.label1.Text = "Main DNS Sever Address";
            // 
            // tb_DomainNameAddress
            // 
            this.tb_DomainNameAddress.Location = new System.Drawing.Point(196, 321);
            this.tb_DomainNameAddress.Name = "tb_DomainNameAddress";
            this.tb_DomainNameAddress.Size = new System.Drawing.Size(104, 22);
            this.tb_DomainNameAddress.TabIndex = 71;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(17, 324);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 16);
            this.label2.TabIndex = 70;
            this.label2.Text = "Domain Name Address";
            // 
            // tb_ProxySeverPort
            // 
            this.tb_ProxySeverPort.Location = new System.Drawing.Point(196, 294);
            this.tb_ProxySeverPort.Name = "tb_ProxySeverPort";
            this.tb_ProxySeverPort.Size = new System.Drawing.Size(104, 22);
            this.tb_ProxySeverPort.TabIndex = 69;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(17, 293);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(106, 16);
            this.label3.TabIndex = 68;
            this.label3.Text = "Proxy Sever Port";
            // 
            // tb_ProxySeverIPAddress
            // 
            this.tb_ProxySeverIPAddress.Location = new System.Drawing.Point(196, 267);
            this.tb_ProxySeverIPAddress.Name = "tb_ProxySeverIPAddress";
            this.tb_ProxySeverIPAddress.Size = new System.Drawing.Size(104, 22);
            this.tb_ProxySeverIPAddress.TabIndex = 67;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(17, 268);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(145, 16);
            this.label4.TabIndex = 66;
            this.label4.Text = "Proxy Sever IP Address";
            // 
            // tb_GatewayPort
            // 
            this.tb_GatewayPort.Location = new System.Drawing.Point(196, 240);
            this.tb_GatewayPort.Name = "tb_GatewayPort";
            this.tb_GatewayPort.Size = new System.Drawing.Size(104, 22);
            this.tb_GatewayPort.TabIndex = 65;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(17, 243);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(87, 16);
            this.label5.TabIndex = 64;
            this.label5.Text = "Gateway Port";
            // 
            // tb_GatewayIPAddress
            // 
            this.tb_GatewayIPAddress.Location = new System.Drawing.Point(196, 213);
            this.tb_GatewayIPAddress.Name = "tb_GatewayIPAddress";
            this.tb_GatewayIPAddress.Size = new System.Drawing.Size(104, 22);
            this.tb_GatewayIPAddress.TabIndex = 63;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(17, 217);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(126, 16);
            this.label6.TabIndex = 62;
            this.label6.Text = "Gateway IP Address";
            // 
            // tb_APNNumber
            // 
            this.tb_APNNumber.Location = new System.Drawing.Point(504, 131);
            this.tb_APNNumber.Name = "tb_APNNumber";
            this.tb_APNNumber.Size = new System.Drawing.Size(104, 22);
            this.tb_APNNumber.TabIndex = 83;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(325, 134);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(84, 16);
            this.label8.TabIndex = 82;
            this.label8.Text = "APN Number";
            // 
            // tb_APNPassword
            // 
            this.tb_APNPassword.Location = new System.Drawing.Point(504, 104);
            this.tb_APNPassword.Name = "tb_APNPassword";
            this.tb_APNPassword.Size = new System.Drawing.Size(104, 22);
            this.tb_APNPassword.TabIndex = 81;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(325, 107);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(96, 16);
            this.label9.TabIndex = 80;
            this.label9.Text = "APN Password";
            // 
            // tb_APNUsername
            // 
            this.tb_APNUsername.Location = new System.Drawing.Point(504, 77);
            this.tb_APNUsername.Name = "tb_APNUsername";
            this.tb_APNUsername.Size = new System.Drawing.Size(104, 22);
            this.tb_APNUsername.TabIndex = 79;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(325, 79);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(98, 16);
            this.label10.TabIndex = 78;
            this.label10.Text = "APN Username";
            // 
            // tb_APN
            // 
            this.tb_APN.Location = new System.Drawing.Point(504, 50);
            this.tb_APN.Name = "tb_APN";
            this.tb_APN.Size = new System.Drawing.Size(104, 22);
            this.tb_APN.TabIndex = 77;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(325, 54);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(35, 16);
            this.label11.TabIndex = 76;
            this.label11.Text = "APN";
            // 
            // tb_AlternateDNSSeverAddress
            // 
            this.tb_AlternateDNSSeverAddress.Location = new System.Drawing.Point(196, 375);
            this.tb_AlternateDNSSeverAddress.Name = "tb_AlternateDNSSeverAddress";
            this.tb_AlternateDNSSeverAddress.Size = new System.Drawing.Size(104, 22);
            this.tb_AlternateDNSSeverAddress.TabIndex = 75;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(17, 380);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(178, 16);
            this.label12.TabIndex = 74;
            this.label12.Text = "Alternate DNS Sever Address";
            // 
            // tb_PollingInterval
            // 
            this.tb_PollingInterval.Location = new System.Drawing.Point(504, 214);
            this.tb_PollingInterval.Name = "tb_PollingInterval";
            this.tb_PollingInterval.Size = new System.Drawing.Size(104, 22);
            this.tb_PollingInterval.TabIndex = 89;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(325, 217);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(91, 16);
            this.label13.TabIndex = 88;
            this.label13.Text = "Polling Interval";
            // 
            // tb_ReconnectInterval
            // 
            this.tb_ReconnectInterval.Location = new System.Drawing.Point(504, 187);
            this.tb_ReconnectInterval.Name = "tb_ReconnectInterval";
            this.tb_ReconnectInterval.Size = new System.Drawing.Size(104, 22);
            this.tb_ReconnectInterval.TabIndex = 87;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(325, 189);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(114, 16);
            this.label14.TabIndex = 86;
            this.label14.Text = "Reconnect Interval";
            // 
            // tb_ReconncetCount
            // 
            this.tb_ReconncetCount.Location = new System.Drawing.Point(504, 160);
            this.tb_ReconncetCount.Name = "tb_ReconncetCount";
            this.tb_ReconncetCount.Size = new System.Drawing.Size(104, 22);
            this.tb_ReconncetCount.TabIndex = 85;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(325, 164);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(108, 16);
            this.label15.TabIndex = 84;
            this.label15.Text = "Reconncet Count";
            // 
            // CamelGPRSCardInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "CamelGPRSCardInfo";
            this.Text = "CamelGPRSCardInfo";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
