/*
 * A tab page that lays out DCU status fields as labelled text boxes: GPRS signs, main and
 * alternate IP addresses and ports, gateway, proxy, domain name and DNS server addresses. The read
 * button points the shared ClassData at this page's Obis code and attribute 2, then calls
 * ReadDcuManufacture. Both button handlers are hooked up in InitializeComponent.
 */
using Melsazo.DLMS;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Read;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Dcu
{
    public class DcuSysStatus : TabPageForm
    {
        /// <summary>
        /// Assigned only by the two-argument constructor. The read handler does nothing while it is
        /// null.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper;
        private DeviceClass deviceClass;
        /// <summary>
        /// Public, so a caller can change which object the read targets before the button is
        /// pressed.
        /// </summary>
        public string Obis = "0000604712FF";//default Obis
        public DcuSysStatus()
        {
            InitializeComponent();
        }
        public DcuSysStatus( BLL.DLMSOperator dlms,DeviceClass device)
        {
            InitializeComponent();
            dlmsOper = dlms;
            this.deviceClass = device;
        }
        private void btn_read_Click(object sender, EventArgs e)
        {
            if (dlmsOper != null)
            {
                ((ClassBase)dlmsOper.GetClassDLMS._classDLMS.ClassData).OBISCode = this.Obis;
                ((ClassBase)dlmsOper.GetClassDLMS._classDLMS.ClassData).AttributeID = 0x02;
                // Passed by ref to receive the reply text from ReadDcuManufacture.
                string resule = "";
                dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture(ref resule);
            }
        }

        /// <summary>
        /// The finally block makes Global.End run even if the body throws.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private IContainer components;
        private TextBox tb_AlternatePort;
        private Label lab_SecondaryDNSAddress;
        private TextBox tb_AlternateIPAddress;
        private Label lab_PrimaryDNSAddress;
        private TextBox tb_MainPort;
        private Label lab_GatewayIPAddress;
        private TextBox tb_MainIPAddress;
        private Label lab_SubnetMask;
        private TextBox tb_TriggerSign;
        private Label lab_IPAddress;
        private TextBox tb_GPRSMode;
        private Label lab_DLReference;
        private TextBox tb_AlternateDNSSeverAddress;
        private Label label12;
        private TextBox tb_MainDNSSeverAddress;
        private Label label1;
        private TextBox tb_DomainNameAddress;
        private Label label2;
        private TextBox tb_ProxySeverPort;
        private Label label3;
        private TextBox tb_ProxySeverIPAddress;
        private Label label4;
        private TextBox tb_GatewayPort;
        private Label label5;
        private TextBox tb_GatewayIPAddress;
        private Label label6;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// A label's displayed Text, not its field name, tells which box it sits beside. Pairs
        /// share a row at x 81 and 342, e.g. lab_SubnetMask shows "Geographic longitude" beside
        /// tb_MainIPAddress.
        /// </summary>
        private void InitializeComponent()
        {
            this.tb_AlternatePort = new TextBox();
            this.lab_SecondaryDNSAddress = new Label();
            this.tb_AlternateIPAddress = new TextBox();
            this.lab_PrimaryDNSAddress = new Label();
            this.tb_MainPort = new TextBox();
            this.lab_GatewayIPAddress = new Label();
            this.tb_MainIPAddress = new TextBox();
            this.lab_SubnetMask = new Label();
            this.tb_TriggerSign = new TextBox();
            this.lab_IPAddress = new Label();
            this.tb_GPRSMode = new TextBox();
            this.lab_DLReference = new Label();
            this.tb_MainDNSSeverAddress = new TextBox();
            this.label1 = new Label();
            this.tb_DomainNameAddress = new TextBox();
            this.label2 = new Label();
            this.tb_ProxySeverPort = new TextBox();
            this.label3 = new Label();
            this.tb_ProxySeverIPAddress = new TextBox();
            this.label4 = new Label();
            this.tb_GatewayPort = new TextBox();
            this.label5 = new Label();
            this.tb_GatewayIPAddress = new TextBox();
            this.label6 = new Label();
            this.tb_AlternateDNSSeverAddress = new TextBox();
            this.label12 = new Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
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
            this.tabPage1.Text = "Dcu Sys Status";
            // 
            // tb_AlternatePort
            // 
            this.tb_AlternatePort.Location = new Point(342, 197);
            this.tb_AlternatePort.Name = "tb_AlternatePort";
            this.tb_AlternatePort.Size = new Size(193, 22);
            this.tb_AlternatePort.TabIndex = 61;
            // 
            // lab_SecondaryDNSAddress
            // 
            this.lab_SecondaryDNSAddress.AutoSize = true;
            this.lab_SecondaryDNSAddress.Location = new Point(81, 200);
            this.lab_SecondaryDNSAddress.Name = "lab_SecondaryDNSAddress";
            this.lab_SecondaryDNSAddress.Size = new Size(88, 16);
            this.lab_SecondaryDNSAddress.TabIndex = 60;
            this.lab_SecondaryDNSAddress.Text = "Alternate Port";
            // 
            // tb_AlternateIPAddress
            // 
            this.tb_AlternateIPAddress.Location = new Point(342, 170);
            this.tb_AlternateIPAddress.Name = "tb_AlternateIPAddress";
            this.tb_AlternateIPAddress.Size = new Size(193, 22);
            this.tb_AlternateIPAddress.TabIndex = 57;
            // 
            // lab_PrimaryDNSAddress
            // 
            this.lab_PrimaryDNSAddress.AutoSize = true;
            this.lab_PrimaryDNSAddress.Location = new Point(81, 172);
            this.lab_PrimaryDNSAddress.Name = "lab_PrimaryDNSAddress";
            this.lab_PrimaryDNSAddress.Size = new Size(127, 16);
            this.lab_PrimaryDNSAddress.TabIndex = 56;
            this.lab_PrimaryDNSAddress.Text = "Alternate IP Address";
            // 
            // tb_MainPort
            // 
            this.tb_MainPort.Location = new Point(342, 143);
            this.tb_MainPort.Name = "tb_MainPort";
            this.tb_MainPort.Size = new Size(193, 22);
            this.tb_MainPort.TabIndex = 53;
            // 
            // lab_GatewayIPAddress
            // 
            this.lab_GatewayIPAddress.AutoSize = true;
            this.lab_GatewayIPAddress.Location = new Point(81, 144);
            this.lab_GatewayIPAddress.Name = "lab_GatewayIPAddress";
            this.lab_GatewayIPAddress.Size = new Size(64, 16);
            this.lab_GatewayIPAddress.TabIndex = 52;
            this.lab_GatewayIPAddress.Text = "Main Port";
            // 
            // tb_MainIPAddress
            // 
            this.tb_MainIPAddress.Location = new Point(342, 116);
            this.tb_MainIPAddress.Name = "tb_MainIPAddress";
            this.tb_MainIPAddress.Size = new Size(193, 22);
            this.tb_MainIPAddress.TabIndex = 49;
            // 
            // lab_SubnetMask
            // 
            this.lab_SubnetMask.AutoSize = true;
            this.lab_SubnetMask.Location = new Point(81, 116);
            this.lab_SubnetMask.Name = "lab_SubnetMask";
            this.lab_SubnetMask.Size = new Size(130, 16);
            this.lab_SubnetMask.TabIndex = 48;
            this.lab_SubnetMask.Text = "Geographic longitude";
            // 
            // tb_TriggerSign
            // 
            this.tb_TriggerSign.Location = new Point(342, 89);
            this.tb_TriggerSign.Name = "tb_TriggerSign";
            this.tb_TriggerSign.Size = new Size(193, 22);
            this.tb_TriggerSign.TabIndex = 45;
            // 
            // lab_IPAddress
            // 
            this.lab_IPAddress.AutoSize = true;
            this.lab_IPAddress.Location = new Point(81, 91);
            this.lab_IPAddress.Name = "lab_IPAddress";
            this.lab_IPAddress.Size = new Size(102, 16);
            this.lab_IPAddress.TabIndex = 44;
            this.lab_IPAddress.Text = "Sub GPRS Sign";
            // 
            // tb_GPRSMode
            // 
            this.tb_GPRSMode.Location = new Point(342, 62);
            this.tb_GPRSMode.Name = "tb_GPRSMode";
            this.tb_GPRSMode.Size = new Size(193, 22);
            this.tb_GPRSMode.TabIndex = 41;
            // 
            // lab_DLReference
            // 
            this.lab_DLReference.AutoSize = true;
            this.lab_DLReference.Location = new Point(81, 65);
            this.lab_DLReference.Name = "lab_DLReference";
            this.lab_DLReference.Size = new Size(107, 16);
            this.lab_DLReference.TabIndex = 40;
            this.lab_DLReference.Text = "Mian GPRS Sign";
            // 
            // tb_MainDNSSeverAddress
            // 
            this.tb_MainDNSSeverAddress.Location = new Point(342, 359);
            this.tb_MainDNSSeverAddress.Name = "tb_MainDNSSeverAddress";
            this.tb_MainDNSSeverAddress.Size = new Size(193, 22);
            this.tb_MainDNSSeverAddress.TabIndex = 73;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new Point(81, 363);
            this.label1.Name = "label1";
            this.label1.Size = new Size(154, 16);
            this.label1.TabIndex = 72;
            this.label1.Text = "Main DNS Sever Address";
            // 
            // tb_DomainNameAddress
            // 
            this.tb_DomainNameAddress.Location = new Point(342, 332);
            this.tb_DomainNameAddress.Name = "tb_DomainNameAddress";
            this.tb_DomainNameAddress.Size = new Size(193, 22);
            this.tb_DomainNameAddress.TabIndex = 71;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new Point(81, 335);
            this.label2.Name = "label2";
            this.label2.Size = new Size(141, 16);
            this.label2.TabIndex = 70;
            this.label2.Text = "Domain Name Address";
            // 
            // tb_ProxySeverPort
            // 
            this.tb_ProxySeverPort.Location = new Point(342, 305);
            this.tb_ProxySeverPort.Name = "tb_ProxySeverPort";
            this.tb_ProxySeverPort.Size = new Size(193, 22);
            this.tb_ProxySeverPort.TabIndex = 69;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new Point(81, 304);
            this.label3.Name = "label3";
            this.label3.Size = new Size(106, 16);
            this.label3.TabIndex = 68;
            this.label3.Text = "Proxy Sever Port";
            // 
            // tb_ProxySeverIPAddress
            // 
            this.tb_ProxySeverIPAddress.Location = new Point(342, 278);
            this.tb_ProxySeverIPAddress.Name = "tb_ProxySeverIPAddress";
            this.tb_ProxySeverIPAddress.Size = new Size(193, 22);
            this.tb_ProxySeverIPAddress.TabIndex = 67;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new Point(81, 279);
            this.label4.Name = "label4";
            this.label4.Size = new Size(145, 16);
            this.label4.TabIndex = 66;
            this.label4.Text = "Proxy Sever IP Address";
            // 
            // tb_GatewayPort
            // 
            this.tb_GatewayPort.Location = new Point(342, 251);
            this.tb_GatewayPort.Name = "tb_GatewayPort";
            this.tb_GatewayPort.Size = new Size(193, 22);
            this.tb_GatewayPort.TabIndex = 65;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new Point(81, 254);
            this.label5.Name = "label5";
            this.label5.Size = new Size(87, 16);
            this.label5.TabIndex = 64;
            this.label5.Text = "Gateway Port";
            // 
            // tb_GatewayIPAddress
            // 
            this.tb_GatewayIPAddress.Location = new Point(342, 224);
            this.tb_GatewayIPAddress.Name = "tb_GatewayIPAddress";
            this.tb_GatewayIPAddress.Size = new Size(193, 22);
            this.tb_GatewayIPAddress.TabIndex = 63;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new Point(81, 228);
            this.label6.Name = "label6";
            this.label6.Size = new Size(126, 16);
            this.label6.TabIndex = 62;
            this.label6.Text = "Gateway IP Address";
            // 
            // tb_AlternateDNSSeverAddress
            // 
            this.tb_AlternateDNSSeverAddress.Location = new Point(342, 386);
            this.tb_AlternateDNSSeverAddress.Name = "tb_AlternateDNSSeverAddress";
            this.tb_AlternateDNSSeverAddress.Size = new Size(193, 22);
            this.tb_AlternateDNSSeverAddress.TabIndex = 75;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new Point(81, 391);
            this.label12.Name = "label12";
            this.label12.Size = new Size(178, 16);
            this.label12.TabIndex = 74;
            this.label12.Text = "Alternate DNS Sever Address";
            // 
            // DcuSysStatus
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(650, 565);
            this.Name = "DcuSysStatus";
            this.Text = "CamelGPRSCardInfo";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
