/*
 * Shows and changes a concentrator's SIM and modem details over DLMS, as a tab page with a read
 * tab and a card-switch tab. A read clears every text box, points the shared ClassData of dlmsOper
 * at OBIS 0.0.96.51.0.255 attribute 1, gets back an XML reply, parses it with CamelDcuSimInfo and
 * fills the read-only boxes. The set button points the same OBIS at attribute 2 and writes a
 * two-element Structure built by GPRSSwitchCard. Both requests go through one ClassData object, so
 * each must set OBISCode and AttributeID just before its own call. Batch messages reach the read
 * path through ReciveMessage.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using System.Xml;


namespace SmartSet.Forms.Dcu
{
    using Melsazo.DLMS;
    using SmartSet.Common;
    using System.IO.Ports;

    public class CamelSimInfoForm : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// Null when the form is built with the parameterless constructor; both handlers check it
        /// and report "dlmsOper is null" instead of sending anything.
        /// </summary>
        protected DLMSOperator dlmsOper;

        /// <summary>
        /// Leaves dlmsOper null, so the form can be laid out but not used to reach a device.
        /// </summary>
        public CamelSimInfoForm() {
            InitializeComponent();
        }

        public CamelSimInfoForm(DLMSOperator dlms)
        {
            InitializeComponent();
            this.dlmsOper = dlms;
        }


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
            this.gbsim_info_SIM0 = new System.Windows.Forms.GroupBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_SIM1FreqBand = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_SIM1NetType = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_SIM1_MSISD = new System.Windows.Forms.TextBox();
            this.lbsim0_IMEI = new System.Windows.Forms.Label();
            this.tb_SIM1_ICCID = new System.Windows.Forms.TextBox();
            this.lbsim0_IMSI = new System.Windows.Forms.Label();
            this.tb_sim1_IMSI = new System.Windows.Forms.TextBox();
            this.lb_SIM1Sig = new System.Windows.Forms.Label();
            this.tb_SIM1Sig = new System.Windows.Forms.TextBox();
            this.gbsim_info_SIM1 = new System.Windows.Forms.GroupBox();
            this.label9 = new System.Windows.Forms.Label();
            this.tb_SIM2FreqBand = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_SIM2NetType = new System.Windows.Forms.TextBox();
            this.lb_SIM2_MSISD = new System.Windows.Forms.Label();
            this.tb_SIM2_MSISD = new System.Windows.Forms.TextBox();
            this.lb_sim2_ICCID = new System.Windows.Forms.Label();
            this.tb_SIM2_ICCID = new System.Windows.Forms.TextBox();
            this.lbsim1_IMSI = new System.Windows.Forms.Label();
            this.tb_sim2_IMSI = new System.Windows.Forms.TextBox();
            this.lb_SIM2Sig = new System.Windows.Forms.Label();
            this.tb_SIM2Sig = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_GPSlogitude = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_GPSlatitude = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_IMEI = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_slot = new System.Windows.Forms.TextBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.cb_switchcard = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.bt_Setswitchcard = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbsim_info_SIM0.SuspendLayout();
            this.gbsim_info_SIM1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(406, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbsim_info_SIM1);
            this.tabPage1.Controls.Add(this.gbsim_info_SIM0);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Text = "SIM Information";
            // 
            // gbsim_info_SIM0
            // 
            this.gbsim_info_SIM0.Controls.Add(this.label7);
            this.gbsim_info_SIM0.Controls.Add(this.tb_SIM1FreqBand);
            this.gbsim_info_SIM0.Controls.Add(this.label8);
            this.gbsim_info_SIM0.Controls.Add(this.tb_SIM1NetType);
            this.gbsim_info_SIM0.Controls.Add(this.label5);
            this.gbsim_info_SIM0.Controls.Add(this.tb_SIM1_MSISD);
            this.gbsim_info_SIM0.Controls.Add(this.lbsim0_IMEI);
            this.gbsim_info_SIM0.Controls.Add(this.tb_SIM1_ICCID);
            this.gbsim_info_SIM0.Controls.Add(this.lbsim0_IMSI);
            this.gbsim_info_SIM0.Controls.Add(this.tb_sim1_IMSI);
            this.gbsim_info_SIM0.Controls.Add(this.lb_SIM1Sig);
            this.gbsim_info_SIM0.Controls.Add(this.tb_SIM1Sig);
            this.gbsim_info_SIM0.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbsim_info_SIM0.Location = new System.Drawing.Point(3, 126);
            this.gbsim_info_SIM0.Name = "gbsim_info_SIM0";
            this.gbsim_info_SIM0.Size = new System.Drawing.Size(636, 185);
            this.gbsim_info_SIM0.TabIndex = 144;
            this.gbsim_info_SIM0.TabStop = false;
            this.gbsim_info_SIM0.Text = "SIM 1";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(31, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(65, 16);
            this.label7.TabIndex = 154;
            this.label7.Text = "freq band:";
            // 
            // tb_SIM1FreqBand
            // 
            this.tb_SIM1FreqBand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_SIM1FreqBand.Location = new System.Drawing.Point(104, 70);
            this.tb_SIM1FreqBand.Name = "tb_SIM1FreqBand";
            this.tb_SIM1FreqBand.ReadOnly = true;
            this.tb_SIM1FreqBand.Size = new System.Drawing.Size(488, 22);
            this.tb_SIM1FreqBand.TabIndex = 155;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(37, 46);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 16);
            this.label8.TabIndex = 152;
            this.label8.Text = "net type:";
            // 
            // tb_SIM1NetType
            // 
            this.tb_SIM1NetType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_SIM1NetType.Location = new System.Drawing.Point(104, 42);
            this.tb_SIM1NetType.Name = "tb_SIM1NetType";
            this.tb_SIM1NetType.ReadOnly = true;
            this.tb_SIM1NetType.Size = new System.Drawing.Size(488, 22);
            this.tb_SIM1NetType.TabIndex = 153;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 158);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 16);
            this.label5.TabIndex = 150;
            this.label5.Text = "sim1_MSISD:";
            // 
            // tb_SIM1_MSISD
            // 
            this.tb_SIM1_MSISD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_SIM1_MSISD.Location = new System.Drawing.Point(104, 154);
            this.tb_SIM1_MSISD.Name = "tb_SIM1_MSISD";
            this.tb_SIM1_MSISD.ReadOnly = true;
            this.tb_SIM1_MSISD.Size = new System.Drawing.Size(488, 22);
            this.tb_SIM1_MSISD.TabIndex = 151;
            // 
            // lbsim0_IMEI
            // 
            this.lbsim0_IMEI.AutoSize = true;
            this.lbsim0_IMEI.Location = new System.Drawing.Point(16, 130);
            this.lbsim0_IMEI.Name = "lbsim0_IMEI";
            this.lbsim0_IMEI.Size = new System.Drawing.Size(80, 16);
            this.lbsim0_IMEI.TabIndex = 148;
            this.lbsim0_IMEI.Text = "sim1_ICCID:";
            // 
            // tb_SIM1_ICCID
            // 
            this.tb_SIM1_ICCID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_SIM1_ICCID.Location = new System.Drawing.Point(104, 126);
            this.tb_SIM1_ICCID.Name = "tb_SIM1_ICCID";
            this.tb_SIM1_ICCID.ReadOnly = true;
            this.tb_SIM1_ICCID.Size = new System.Drawing.Size(488, 22);
            this.tb_SIM1_ICCID.TabIndex = 149;
            // 
            // lbsim0_IMSI
            // 
            this.lbsim0_IMSI.AutoSize = true;
            this.lbsim0_IMSI.Location = new System.Drawing.Point(23, 102);
            this.lbsim0_IMSI.Name = "lbsim0_IMSI";
            this.lbsim0_IMSI.Size = new System.Drawing.Size(73, 16);
            this.lbsim0_IMSI.TabIndex = 146;
            this.lbsim0_IMSI.Text = "sim1_IMSI:";
            // 
            // tb_sim1_IMSI
            // 
            this.tb_sim1_IMSI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_sim1_IMSI.Location = new System.Drawing.Point(104, 98);
            this.tb_sim1_IMSI.Name = "tb_sim1_IMSI";
            this.tb_sim1_IMSI.ReadOnly = true;
            this.tb_sim1_IMSI.Size = new System.Drawing.Size(488, 22);
            this.tb_sim1_IMSI.TabIndex = 147;
            // 
            // lb_SIM1Sig
            // 
            this.lb_SIM1Sig.AutoSize = true;
            this.lb_SIM1Sig.Location = new System.Drawing.Point(65, 18);
            this.lb_SIM1Sig.Name = "lb_SIM1Sig";
            this.lb_SIM1Sig.Size = new System.Drawing.Size(31, 16);
            this.lb_SIM1Sig.TabIndex = 144;
            this.lb_SIM1Sig.Text = "Sig:";
            // 
            // tb_SIM1Sig
            // 
            this.tb_SIM1Sig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_SIM1Sig.Location = new System.Drawing.Point(104, 14);
            this.tb_SIM1Sig.Name = "tb_SIM1Sig";
            this.tb_SIM1Sig.ReadOnly = true;
            this.tb_SIM1Sig.Size = new System.Drawing.Size(488, 22);
            this.tb_SIM1Sig.TabIndex = 145;
            // 
            // gbsim_info_SIM1
            // 
            this.gbsim_info_SIM1.Controls.Add(this.label9);
            this.gbsim_info_SIM1.Controls.Add(this.tb_SIM2FreqBand);
            this.gbsim_info_SIM1.Controls.Add(this.label10);
            this.gbsim_info_SIM1.Controls.Add(this.tb_SIM2NetType);
            this.gbsim_info_SIM1.Controls.Add(this.lb_SIM2_MSISD);
            this.gbsim_info_SIM1.Controls.Add(this.tb_SIM2_MSISD);
            this.gbsim_info_SIM1.Controls.Add(this.lb_sim2_ICCID);
            this.gbsim_info_SIM1.Controls.Add(this.tb_SIM2_ICCID);
            this.gbsim_info_SIM1.Controls.Add(this.lbsim1_IMSI);
            this.gbsim_info_SIM1.Controls.Add(this.tb_sim2_IMSI);
            this.gbsim_info_SIM1.Controls.Add(this.lb_SIM2Sig);
            this.gbsim_info_SIM1.Controls.Add(this.tb_SIM2Sig);
            this.gbsim_info_SIM1.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbsim_info_SIM1.Location = new System.Drawing.Point(3, 311);
            this.gbsim_info_SIM1.Name = "gbsim_info_SIM1";
            this.gbsim_info_SIM1.Size = new System.Drawing.Size(636, 190);
            this.gbsim_info_SIM1.TabIndex = 145;
            this.gbsim_info_SIM1.TabStop = false;
            this.gbsim_info_SIM1.Text = "SIM 2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(31, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 16);
            this.label9.TabIndex = 154;
            this.label9.Text = "freq band:";
            // 
            // tb_SIM2FreqBand
            // 
            this.tb_SIM2FreqBand.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_SIM2FreqBand.Location = new System.Drawing.Point(104, 69);
            this.tb_SIM2FreqBand.Name = "tb_SIM2FreqBand";
            this.tb_SIM2FreqBand.ReadOnly = true;
            this.tb_SIM2FreqBand.Size = new System.Drawing.Size(488, 22);
            this.tb_SIM2FreqBand.TabIndex = 155;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(37, 44);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(59, 16);
            this.label10.TabIndex = 152;
            this.label10.Text = "net type:";
            // 
            // tb_SIM2NetType
            // 
            this.tb_SIM2NetType.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_SIM2NetType.Location = new System.Drawing.Point(104, 41);
            this.tb_SIM2NetType.Name = "tb_SIM2NetType";
            this.tb_SIM2NetType.ReadOnly = true;
            this.tb_SIM2NetType.Size = new System.Drawing.Size(488, 22);
            this.tb_SIM2NetType.TabIndex = 153;
            // 
            // lb_SIM2_MSISD
            // 
            this.lb_SIM2_MSISD.AutoSize = true;
            this.lb_SIM2_MSISD.Location = new System.Drawing.Point(8, 156);
            this.lb_SIM2_MSISD.Name = "lb_SIM2_MSISD";
            this.lb_SIM2_MSISD.Size = new System.Drawing.Size(88, 16);
            this.lb_SIM2_MSISD.TabIndex = 150;
            this.lb_SIM2_MSISD.Text = "sim2_MSISD:";
            // 
            // tb_SIM2_MSISD
            // 
            this.tb_SIM2_MSISD.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_SIM2_MSISD.Location = new System.Drawing.Point(104, 153);
            this.tb_SIM2_MSISD.Name = "tb_SIM2_MSISD";
            this.tb_SIM2_MSISD.ReadOnly = true;
            this.tb_SIM2_MSISD.Size = new System.Drawing.Size(488, 22);
            this.tb_SIM2_MSISD.TabIndex = 151;
            // 
            // lb_sim2_ICCID
            // 
            this.lb_sim2_ICCID.AutoSize = true;
            this.lb_sim2_ICCID.Location = new System.Drawing.Point(16, 128);
            this.lb_sim2_ICCID.Name = "lb_sim2_ICCID";
            this.lb_sim2_ICCID.Size = new System.Drawing.Size(80, 16);
            this.lb_sim2_ICCID.TabIndex = 148;
            this.lb_sim2_ICCID.Text = "sim2_ICCID:";
            // 
            // tb_SIM2_ICCID
            // 
            this.tb_SIM2_ICCID.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_SIM2_ICCID.Location = new System.Drawing.Point(104, 125);
            this.tb_SIM2_ICCID.Name = "tb_SIM2_ICCID";
            this.tb_SIM2_ICCID.ReadOnly = true;
            this.tb_SIM2_ICCID.Size = new System.Drawing.Size(488, 22);
            this.tb_SIM2_ICCID.TabIndex = 149;
            // 
            // lbsim1_IMSI
            // 
            this.lbsim1_IMSI.AutoSize = true;
            this.lbsim1_IMSI.Location = new System.Drawing.Point(23, 100);
            this.lbsim1_IMSI.Name = "lbsim1_IMSI";
            this.lbsim1_IMSI.Size = new System.Drawing.Size(73, 16);
            this.lbsim1_IMSI.TabIndex = 146;
            this.lbsim1_IMSI.Text = "sim2_IMSI:";
            // 
            // tb_sim2_IMSI
            // 
            this.tb_sim2_IMSI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_sim2_IMSI.Location = new System.Drawing.Point(104, 97);
            this.tb_sim2_IMSI.Name = "tb_sim2_IMSI";
            this.tb_sim2_IMSI.ReadOnly = true;
            this.tb_sim2_IMSI.Size = new System.Drawing.Size(488, 22);
            this.tb_sim2_IMSI.TabIndex = 147;
            // 
            // lb_SIM2Sig
            // 
            this.lb_SIM2Sig.AutoSize = true;
            this.lb_SIM2Sig.Location = new System.Drawing.Point(65, 16);
            this.lb_SIM2Sig.Name = "lb_SIM2Sig";
            this.lb_SIM2Sig.Size = new System.Drawing.Size(31, 16);
            this.lb_SIM2Sig.TabIndex = 144;
            this.lb_SIM2Sig.Text = "Sig:";
            // 
            // tb_SIM2Sig
            // 
            this.tb_SIM2Sig.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_SIM2Sig.Location = new System.Drawing.Point(104, 13);
            this.tb_SIM2Sig.Name = "tb_SIM2Sig";
            this.tb_SIM2Sig.ReadOnly = true;
            this.tb_SIM2Sig.Size = new System.Drawing.Size(488, 22);
            this.tb_SIM2Sig.TabIndex = 145;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tb_GPSlogitude);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tb_GPSlatitude);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tb_IMEI);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.tb_slot);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(636, 123);
            this.groupBox1.TabIndex = 146;
            this.groupBox1.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(9, 101);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(89, 16);
            this.label4.TabIndex = 150;
            this.label4.Text = "GPS logitude:";
            // 
            // tb_GPSlogitude
            // 
            this.tb_GPSlogitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_GPSlogitude.Location = new System.Drawing.Point(104, 98);
            this.tb_GPSlogitude.Name = "tb_GPSlogitude";
            this.tb_GPSlogitude.ReadOnly = true;
            this.tb_GPSlogitude.Size = new System.Drawing.Size(488, 22);
            this.tb_GPSlogitude.TabIndex = 151;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 73);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(86, 16);
            this.label1.TabIndex = 148;
            this.label1.Text = "GPS latitude:";
            // 
            // tb_GPSlatitude
            // 
            this.tb_GPSlatitude.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_GPSlatitude.Location = new System.Drawing.Point(104, 70);
            this.tb_GPSlatitude.Name = "tb_GPSlatitude";
            this.tb_GPSlatitude.ReadOnly = true;
            this.tb_GPSlatitude.Size = new System.Drawing.Size(488, 22);
            this.tb_GPSlatitude.TabIndex = 149;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(60, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(38, 16);
            this.label2.TabIndex = 146;
            this.label2.Text = "IMEI:";
            // 
            // tb_IMEI
            // 
            this.tb_IMEI.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_IMEI.Location = new System.Drawing.Point(104, 42);
            this.tb_IMEI.Name = "tb_IMEI";
            this.tb_IMEI.ReadOnly = true;
            this.tb_IMEI.Size = new System.Drawing.Size(488, 22);
            this.tb_IMEI.TabIndex = 147;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(65, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 16);
            this.label3.TabIndex = 144;
            this.label3.Text = "slot:";
            // 
            // tb_slot
            // 
            this.tb_slot.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_slot.Location = new System.Drawing.Point(104, 14);
            this.tb_slot.Name = "tb_slot";
            this.tb_slot.ReadOnly = true;
            this.tb_slot.Size = new System.Drawing.Size(488, 22);
            this.tb_slot.TabIndex = 145;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.cb_switchcard);
            this.tabPage2.Controls.Add(this.label6);
            this.tabPage2.Controls.Add(this.bt_Setswitchcard);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(642, 490);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "4GLTE switch card";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // cb_switchcard
            // 
            this.cb_switchcard.FormattingEnabled = true;
            this.cb_switchcard.Items.AddRange(new object[] {
            "0-Auto",
            "1-Master Card",
            "2-Sub Card"});
            this.cb_switchcard.Location = new System.Drawing.Point(221, 82);
            this.cb_switchcard.Name = "cb_switchcard";
            this.cb_switchcard.Size = new System.Drawing.Size(171, 24);
            this.cb_switchcard.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(84, 85);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(133, 16);
            this.label6.TabIndex = 1;
            this.label6.Text = "4GLTE switch card：";
            // 
            // bt_Setswitchcard
            // 
            this.bt_Setswitchcard.Location = new System.Drawing.Point(438, 82);
            this.bt_Setswitchcard.Name = "bt_Setswitchcard";
            this.bt_Setswitchcard.Size = new System.Drawing.Size(75, 23);
            this.bt_Setswitchcard.TabIndex = 0;
            this.bt_Setswitchcard.Text = "Set";
            this.bt_Setswitchcard.UseVisualStyleBackColor = true;
            this.bt_Setswitchcard.Click += new System.EventHandler(this.bt_Setswitchcard_Click);
            // 
            // CamelSimInfoForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "CamelSimInfoForm";
            this.Text = "HdlcParametersForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbsim_info_SIM0.ResumeLayout(false);
            this.gbsim_info_SIM0.PerformLayout();
            this.gbsim_info_SIM1.ResumeLayout(false);
            this.gbsim_info_SIM1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbsim_info_SIM0;
        private System.Windows.Forms.Label lb_SIM1Sig;
        private System.Windows.Forms.TextBox tb_SIM1Sig;
        private System.Windows.Forms.GroupBox gbsim_info_SIM1;
        private System.Windows.Forms.Label lb_sim2_ICCID;
        private System.Windows.Forms.TextBox tb_SIM2_ICCID;
        private System.Windows.Forms.Label lbsim1_IMSI;
        private System.Windows.Forms.TextBox tb_sim2_IMSI;
        private System.Windows.Forms.Label lb_SIM2Sig;
        private System.Windows.Forms.TextBox tb_SIM2Sig;
        private System.Windows.Forms.Label lbsim0_IMEI;
        private System.Windows.Forms.TextBox tb_SIM1_ICCID;
        private System.Windows.Forms.Label lbsim0_IMSI;
        private System.Windows.Forms.TextBox tb_sim1_IMSI;
        private System.Windows.Forms.Label lb_SIM2_MSISD;
        private System.Windows.Forms.TextBox tb_SIM2_MSISD;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_SIM1_MSISD;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_GPSlogitude;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_GPSlatitude;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_IMEI;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_slot;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button bt_Setswitchcard;
        private System.Windows.Forms.ComboBox cb_switchcard;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tb_SIM2FreqBand;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox tb_SIM2NetType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tb_SIM1FreqBand;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox tb_SIM1NetType;


        /// <summary>
        /// Global.Start and Global.End bracket the read in try/finally, so End runs even when
        /// Read_sim_info throws; any escaping exception is shown in the status bar. The cast of
        /// sender to Button is why ReciveMessage passes btn_read as the sender.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e) {
            Global.Start((Button)sender, this);
            try {

                Read_sim_info();
                

            }
            catch (Exception ex) {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Returns the result of ReadDcuManufacture only; a reply that later fails to parse still
        /// returns true, with the error shown in the status bar.
        /// </summary>
        private bool Read_sim_info() {
            bool ret = false;

            // Clearing every box first means a failed or partial read never leaves values from an
            // earlier device on screen.
            tb_slot.Clear();
            tb_IMEI.Clear();
            tb_GPSlatitude.Clear();
            tb_GPSlogitude.Clear();
            tb_SIM1Sig.Clear();
            tb_SIM2Sig.Clear();
            tb_sim1_IMSI.Clear();
            tb_sim2_IMSI.Clear();
            tb_SIM1_ICCID.Clear();
            tb_SIM2_ICCID.Clear();
            tb_SIM1_MSISD.Clear();
            tb_SIM2_MSISD.Clear();

            tb_SIM2NetType.Clear();
            tb_SIM1NetType.Clear();
            tb_SIM2FreqBand.Clear();
            tb_SIM1FreqBand.Clear();

            if (dlmsOper != null) {

                String readActionName = "Read SIM Information " ;
                ShowStatusText(readActionName + "...", en_state.en_tip);
                // OBISCode and AttributeID live on the shared ClassData that the set handler also
                // changes (to attribute 2), so both are set here right before the read rather than
                // once per form.
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.OBISCode2Hex("0.0.96.51.0.255"); ;
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x01;
                string dcusimsInfoXml = "";
                // On success the reply XML arrives through the ref string; on failure it stays
                // empty and ResultMessage carries the reason shown below.
                ret = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("sim_info", ref dcusimsInfoXml);
                if (ret)
                {
                    try
                    {
                        CamelDcuSimInfo SimInfo = CamelDcuSimInfo.LoadFromXml(dcusimsInfoXml);
                        // The slot text is parsed as base 16, so "0A" shows as 10; text that is
                        // not hex, or above FFFF, throws and lands in the parse-error branch.
                        tb_slot.Text = Convert.ToUInt16(SimInfo.slot, 0x10).ToString();
                        tb_IMEI.Text = Global.OctetStringToString(SimInfo.IMEI);
                        tb_GPSlatitude.Text = Global.OctetStringToString(SimInfo.GPSlatitude); 
                        tb_GPSlogitude.Text = Global.OctetStringToString(SimInfo.GPSlogitude); 
                        // Signal values are copied as received, unlike the other fields, which
                        // pass through OctetStringToString.
                        tb_SIM1Sig.Text = SimInfo.sim1_Sig;
                        tb_SIM1NetType.Text = Global.OctetStringToString(SimInfo.sim1_nettype);
                        tb_SIM1FreqBand.Text = Global.OctetStringToString(SimInfo.sim1_freqband);
                        tb_sim1_IMSI.Text = Global.OctetStringToString(SimInfo.sim1_IMSI);
                        tb_SIM1_ICCID.Text = Global.OctetStringToString(SimInfo.sim1_ICCID);
                        tb_SIM1_MSISD.Text = Global.OctetStringToString(SimInfo.sim1_MSISD);
                        tb_SIM2Sig.Text = SimInfo.sim2_Sig;
                        tb_SIM2NetType.Text = Global.OctetStringToString(SimInfo.sim2_nettype);
                        tb_SIM2FreqBand.Text = Global.OctetStringToString(SimInfo.sim2_freqband);
                        tb_sim2_IMSI.Text = Global.OctetStringToString(SimInfo.sim2_IMSI);
                        tb_SIM2_ICCID.Text = Global.OctetStringToString(SimInfo.sim2_ICCID);
                        tb_SIM2_MSISD.Text = Global.OctetStringToString(SimInfo.sim2_MSISD);
                        
                        //在状态栏显示操作后台(电表)的实际数据
                        ShowStatusText(readActionName + "Success" + "\n" + Global.ShowFormatXml(dcusimsInfoXml), en_state.en_normal);
                    }
                    catch (Exception ex)
                    {
                        // Boxes assigned before the failing field keep their new values, so a
                        // parse error can leave the page partly filled.
                        ShowStatusText(readActionName + "Failed:Parse Recvive Error - " + ex.Message, en_state.en_error);
                    }
                }
                else
                {
                    ShowStatusText(readActionName + "Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                }

            }
            else {
                ShowStatusText("dlmsOper is null", en_state.en_error);
            }
            return ret;
        }

        /// <summary>
        /// Payload for the card-switch write: a fixed octet-string tag plus the chosen card number.
        /// </summary>
        public struct GPRSSwitchCard
        {
            public string Switch_slot;
            public byte CardType;

            /// <summary>
            /// Produces &lt;Structure Qty="0002"&gt; holding an OctetString and an Unsigned child;
            /// Qty matches those two children. The element is never appended to xdoc, so only its
            /// own OuterXml is returned.
            /// </summary>
            public static string ToXmlString(GPRSSwitchCard dn)
            {
                XmlDocument xdoc = new XmlDocument();
                XmlElement xelem_Element = xdoc.CreateElement("Structure");
                XmlAttribute xattcf_CfgId = xdoc.CreateAttribute("Qty");
                xattcf_CfgId.Value = "0002";
                xelem_Element.SetAttributeNode(xattcf_CfgId);

                XmlElement xelemSub_Element = xdoc.CreateElement("OctetString");
                xattcf_CfgId = xdoc.CreateAttribute("Value");
                xattcf_CfgId.Value = dn.Switch_slot;
                xelemSub_Element.SetAttributeNode(xattcf_CfgId);
                xelem_Element.AppendChild(xelemSub_Element);


                xelemSub_Element = xdoc.CreateElement("Unsigned");
                xattcf_CfgId = xdoc.CreateAttribute("Value");
                // Written as two uppercase hex digits, so card index 2 becomes "02".
                xattcf_CfgId.Value = dn.CardType.ToString("X2");
                xelemSub_Element.SetAttributeNode(xattcf_CfgId);
                xelem_Element.AppendChild(xelemSub_Element);



                return xelem_Element.OuterXml;
            }


        }

        /// <summary>
        /// Writes the selected card choice to the device; with nothing selected it only asks the
        /// user to pick one.
        /// </summary>
        private void bt_Setswitchcard_Click(object sender, EventArgs e)
        {
            if (dlmsOper == null)
                ShowStatusText("dlmsOper is null", en_state.en_error);
            else if (cb_switchcard.SelectedItem != null)
            {
                // Same OBIS as the read but attribute 2, overwriting what the read left on the
                // shared ClassData.
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.OBISCode2Hex("0.0.96.51.0.255"); ;        
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x02;
                GPRSSwitchCard _4GLTESC = new GPRSSwitchCard();
                // Fixed hex text passed straight through as the OctetString value of the
                // structure.
                _4GLTESC.Switch_slot = "7377697463685F736C6F74";
                // The written value is the combo box position, so the item order ("0-Auto",
                // "1-Master Card", "2-Sub Card") fixes the numbers 0, 1, 2 sent to the device;
                // reordering the items changes what is written.
                _4GLTESC.CardType = Convert.ToByte(cb_switchcard.SelectedIndex);
                // The write reports success or failure through its bool result, with ResultMessage
                // giving the reason on failure.
                if (dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("", RegisterType.Complex, GPRSSwitchCard.ToXmlString(_4GLTESC)))
                    ShowStatusText("Set GPRS Switch Card Success" + "\n", en_state.en_normal);
                else
                    ShowStatusText("Set GPRS Switch Card Failed:" + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
            }
            else
                ShowStatusText("Please select switch card type", en_state.en_error);
        }

        /// <summary>
        /// Only Read triggers work, by reusing the button handler; Set, Export and Import are
        /// accepted and ignored.
        /// </summary>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    // btn_read is passed as sender because the handler casts sender to Button for
                    // Global.Start and Global.End; the null EventArgs is never read.
                    btn_read_Click(this.btn_read, null);
                    break;
                case MultiBatchFormMessage.Set:
                case MultiBatchFormMessage.Export:
                case MultiBatchFormMessage.Import:
                    break;
            }
        }        

    }
}
