using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace SmartSet.Forms.Configure
{
    partial class CetusStatusForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gb_General = new System.Windows.Forms.GroupBox();
            this.cb_LedRate = new System.Windows.Forms.ComboBox();
            this.cb_LedSource = new System.Windows.Forms.ComboBox();
            this.tb_Status = new System.Windows.Forms.ComboBox();
            this.cb_demandRes = new System.Windows.Forms.ComboBox();
            this.cb_energyRes = new System.Windows.Forms.ComboBox();
            this.btn_SetAddressConfigMode = new System.Windows.Forms.Button();
            this.btn_ReadAddressConfigMode = new System.Windows.Forms.Button();
            this.lab_LedRate = new System.Windows.Forms.Label();
            this.btn_SetDLReference = new System.Windows.Forms.Button();
            this.btn_ReadDLReference = new System.Windows.Forms.Button();
            this.lab_LedSource = new System.Windows.Forms.Label();
            this.btn_SetTrafficClass = new System.Windows.Forms.Button();
            this.btn_ReadTrafficClass = new System.Windows.Forms.Button();
            this.btn_SetSecondaryDNSAddress = new System.Windows.Forms.Button();
            this.btn_ReadSecondaryDNSAddress = new System.Windows.Forms.Button();
            this.lab_demandRes = new System.Windows.Forms.Label();
            this.lab_EnergyRes = new System.Windows.Forms.Label();
            this.btn_SetPrimaryDNSAddress = new System.Windows.Forms.Button();
            this.btn_ReadPrimaryDNSAddress = new System.Windows.Forms.Button();
            this.lab_Status = new System.Windows.Forms.Label();
            this.pnl_Bottom = new System.Windows.Forms.Panel();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gb_General.SuspendLayout();
            this.pnl_Bottom.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(642, 485);
            this.tabControl1.TabIndex = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.gb_General);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(634, 456);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "CetusStatus";
            // 
            // gb_General
            // 
            this.gb_General.Controls.Add(this.cb_LedRate);
            this.gb_General.Controls.Add(this.cb_LedSource);
            this.gb_General.Controls.Add(this.tb_Status);
            this.gb_General.Controls.Add(this.cb_demandRes);
            this.gb_General.Controls.Add(this.cb_energyRes);
            this.gb_General.Controls.Add(this.btn_SetAddressConfigMode);
            this.gb_General.Controls.Add(this.btn_ReadAddressConfigMode);
            this.gb_General.Controls.Add(this.lab_LedRate);
            this.gb_General.Controls.Add(this.btn_SetDLReference);
            this.gb_General.Controls.Add(this.btn_ReadDLReference);
            this.gb_General.Controls.Add(this.lab_LedSource);
            this.gb_General.Controls.Add(this.btn_SetTrafficClass);
            this.gb_General.Controls.Add(this.btn_ReadTrafficClass);
            this.gb_General.Controls.Add(this.btn_SetSecondaryDNSAddress);
            this.gb_General.Controls.Add(this.btn_ReadSecondaryDNSAddress);
            this.gb_General.Controls.Add(this.lab_demandRes);
            this.gb_General.Controls.Add(this.lab_EnergyRes);
            this.gb_General.Controls.Add(this.btn_SetPrimaryDNSAddress);
            this.gb_General.Controls.Add(this.btn_ReadPrimaryDNSAddress);
            this.gb_General.Controls.Add(this.lab_Status);
            this.gb_General.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_General.Location = new System.Drawing.Point(3, 3);
            this.gb_General.Name = "gb_General";
            this.gb_General.Size = new System.Drawing.Size(628, 450);
            this.gb_General.TabIndex = 0;
            this.gb_General.TabStop = false;
            this.gb_General.Text = "Certification Status";
            // 
            // cb_LedRate
            // 
            this.cb_LedRate.FormattingEnabled = true;
            this.cb_LedRate.Items.AddRange(new object[] {
            "0:No Change(Default)",
            "1000",
            "2000",
            "4000",
            "8000"});
            this.cb_LedRate.Location = new System.Drawing.Point(206, 301);
            this.cb_LedRate.Name = "cb_LedRate";
            this.cb_LedRate.Size = new System.Drawing.Size(222, 24);
            this.cb_LedRate.TabIndex = 48;
            this.cb_LedRate.Text = "No Change(Default)";
            // 
            // cb_LedSource
            // 
            this.cb_LedSource.FormattingEnabled = true;
            this.cb_LedSource.Items.AddRange(new object[] {
            "(0x00):No Change(Default)",
            "(0x03):import\\export active",
            "(0x3C):reactive Q1\\2\\3\\4",
            "(0xC0):apparent import\\export"});
            this.cb_LedSource.Location = new System.Drawing.Point(206, 244);
            this.cb_LedSource.Name = "cb_LedSource";
            this.cb_LedSource.Size = new System.Drawing.Size(222, 24);
            this.cb_LedSource.TabIndex = 49;
            // 
            // tb_Status
            // 
            this.tb_Status.FormattingEnabled = true;
            this.tb_Status.Items.AddRange(new object[] {
            "True",
            "False"});
            this.tb_Status.Location = new System.Drawing.Point(206, 73);
            this.tb_Status.Name = "tb_Status";
            this.tb_Status.Size = new System.Drawing.Size(222, 24);
            this.tb_Status.TabIndex = 47;
            // 
            // cb_demandRes
            // 
            this.cb_demandRes.FormattingEnabled = true;
            this.cb_demandRes.Items.AddRange(new object[] {
            "No change to the current settings",
            "No Decimals =  x kW",
            "1 Decimal = x.1 kW",
            "2 Decimal = x.12 kW",
            "3 Decimal = x.123 kW",
            "4 Decimal = x.1234 kW"});
            this.cb_demandRes.Location = new System.Drawing.Point(206, 187);
            this.cb_demandRes.Name = "cb_demandRes";
            this.cb_demandRes.Size = new System.Drawing.Size(222, 24);
            this.cb_demandRes.TabIndex = 46;
            // 
            // cb_energyRes
            // 
            this.cb_energyRes.FormattingEnabled = true;
            this.cb_energyRes.Items.AddRange(new object[] {
            "No change to the current settings",
            "No Decimals =  x kWh",
            "1 Decimal = x.1 kWh",
            "2 Decimal = x.12 kWh",
            "3 Decimal = x.123 kWh",
            "4 Decimal = x.1234 kWh"});
            this.cb_energyRes.Location = new System.Drawing.Point(206, 130);
            this.cb_energyRes.Name = "cb_energyRes";
            this.cb_energyRes.Size = new System.Drawing.Size(222, 24);
            this.cb_energyRes.TabIndex = 46;
            // 
            // btn_SetAddressConfigMode
            // 
            this.btn_SetAddressConfigMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetAddressConfigMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetAddressConfigMode.Location = new System.Drawing.Point(499, 300);
            this.btn_SetAddressConfigMode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetAddressConfigMode.Name = "btn_SetAddressConfigMode";
            this.btn_SetAddressConfigMode.Size = new System.Drawing.Size(53, 26);
            this.btn_SetAddressConfigMode.TabIndex = 44;
            this.btn_SetAddressConfigMode.Tag = "2";
            this.btn_SetAddressConfigMode.Text = "Set";
            this.btn_SetAddressConfigMode.UseVisualStyleBackColor = true;
            this.btn_SetAddressConfigMode.Visible = false;
            // 
            // btn_ReadAddressConfigMode
            // 
            this.btn_ReadAddressConfigMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadAddressConfigMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadAddressConfigMode.Location = new System.Drawing.Point(440, 300);
            this.btn_ReadAddressConfigMode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadAddressConfigMode.Name = "btn_ReadAddressConfigMode";
            this.btn_ReadAddressConfigMode.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadAddressConfigMode.TabIndex = 43;
            this.btn_ReadAddressConfigMode.Text = "Read";
            this.btn_ReadAddressConfigMode.UseVisualStyleBackColor = true;
            this.btn_ReadAddressConfigMode.Visible = false;
            // 
            // lab_LedRate
            // 
            this.lab_LedRate.Location = new System.Drawing.Point(6, 304);
            this.lab_LedRate.Name = "lab_LedRate";
            this.lab_LedRate.Size = new System.Drawing.Size(194, 16);
            this.lab_LedRate.TabIndex = 45;
            this.lab_LedRate.Text = "LED_rate";
            this.lab_LedRate.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_SetDLReference
            // 
            this.btn_SetDLReference.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetDLReference.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetDLReference.Location = new System.Drawing.Point(499, 243);
            this.btn_SetDLReference.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetDLReference.Name = "btn_SetDLReference";
            this.btn_SetDLReference.Size = new System.Drawing.Size(53, 26);
            this.btn_SetDLReference.TabIndex = 40;
            this.btn_SetDLReference.Tag = "2";
            this.btn_SetDLReference.Text = "Set";
            this.btn_SetDLReference.UseVisualStyleBackColor = true;
            this.btn_SetDLReference.Visible = false;
            // 
            // btn_ReadDLReference
            // 
            this.btn_ReadDLReference.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadDLReference.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadDLReference.Location = new System.Drawing.Point(440, 243);
            this.btn_ReadDLReference.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadDLReference.Name = "btn_ReadDLReference";
            this.btn_ReadDLReference.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadDLReference.TabIndex = 39;
            this.btn_ReadDLReference.Text = "Read";
            this.btn_ReadDLReference.UseVisualStyleBackColor = true;
            this.btn_ReadDLReference.Visible = false;
            // 
            // lab_LedSource
            // 
            this.lab_LedSource.Location = new System.Drawing.Point(6, 247);
            this.lab_LedSource.Name = "lab_LedSource";
            this.lab_LedSource.Size = new System.Drawing.Size(194, 16);
            this.lab_LedSource.TabIndex = 41;
            this.lab_LedSource.Text = "LED_source";
            this.lab_LedSource.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_SetTrafficClass
            // 
            this.btn_SetTrafficClass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetTrafficClass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetTrafficClass.Location = new System.Drawing.Point(499, 189);
            this.btn_SetTrafficClass.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetTrafficClass.Name = "btn_SetTrafficClass";
            this.btn_SetTrafficClass.Size = new System.Drawing.Size(53, 26);
            this.btn_SetTrafficClass.TabIndex = 31;
            this.btn_SetTrafficClass.Tag = "2";
            this.btn_SetTrafficClass.Text = "Set";
            this.btn_SetTrafficClass.UseVisualStyleBackColor = true;
            this.btn_SetTrafficClass.Visible = false;
            // 
            // btn_ReadTrafficClass
            // 
            this.btn_ReadTrafficClass.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadTrafficClass.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadTrafficClass.Location = new System.Drawing.Point(440, 189);
            this.btn_ReadTrafficClass.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadTrafficClass.Name = "btn_ReadTrafficClass";
            this.btn_ReadTrafficClass.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadTrafficClass.TabIndex = 30;
            this.btn_ReadTrafficClass.Text = "Read";
            this.btn_ReadTrafficClass.UseVisualStyleBackColor = true;
            this.btn_ReadTrafficClass.Visible = false;
            // 
            // btn_SetSecondaryDNSAddress
            // 
            this.btn_SetSecondaryDNSAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetSecondaryDNSAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetSecondaryDNSAddress.Location = new System.Drawing.Point(499, 129);
            this.btn_SetSecondaryDNSAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetSecondaryDNSAddress.Name = "btn_SetSecondaryDNSAddress";
            this.btn_SetSecondaryDNSAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_SetSecondaryDNSAddress.TabIndex = 31;
            this.btn_SetSecondaryDNSAddress.Tag = "2";
            this.btn_SetSecondaryDNSAddress.Text = "Set";
            this.btn_SetSecondaryDNSAddress.UseVisualStyleBackColor = true;
            this.btn_SetSecondaryDNSAddress.Visible = false;
            // 
            // btn_ReadSecondaryDNSAddress
            // 
            this.btn_ReadSecondaryDNSAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadSecondaryDNSAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadSecondaryDNSAddress.Location = new System.Drawing.Point(440, 129);
            this.btn_ReadSecondaryDNSAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadSecondaryDNSAddress.Name = "btn_ReadSecondaryDNSAddress";
            this.btn_ReadSecondaryDNSAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadSecondaryDNSAddress.TabIndex = 30;
            this.btn_ReadSecondaryDNSAddress.Text = "Read";
            this.btn_ReadSecondaryDNSAddress.UseVisualStyleBackColor = true;
            this.btn_ReadSecondaryDNSAddress.Visible = false;
            // 
            // lab_demandRes
            // 
            this.lab_demandRes.Location = new System.Drawing.Point(6, 190);
            this.lab_demandRes.Name = "lab_demandRes";
            this.lab_demandRes.Size = new System.Drawing.Size(194, 16);
            this.lab_demandRes.TabIndex = 32;
            this.lab_demandRes.Text = "Demand_res";
            this.lab_demandRes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lab_EnergyRes
            // 
            this.lab_EnergyRes.Location = new System.Drawing.Point(6, 133);
            this.lab_EnergyRes.Name = "lab_EnergyRes";
            this.lab_EnergyRes.Size = new System.Drawing.Size(194, 16);
            this.lab_EnergyRes.TabIndex = 32;
            this.lab_EnergyRes.Text = "Energy_res";
            this.lab_EnergyRes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_SetPrimaryDNSAddress
            // 
            this.btn_SetPrimaryDNSAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetPrimaryDNSAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetPrimaryDNSAddress.Location = new System.Drawing.Point(496, 71);
            this.btn_SetPrimaryDNSAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetPrimaryDNSAddress.Name = "btn_SetPrimaryDNSAddress";
            this.btn_SetPrimaryDNSAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_SetPrimaryDNSAddress.TabIndex = 27;
            this.btn_SetPrimaryDNSAddress.Tag = "2";
            this.btn_SetPrimaryDNSAddress.Text = "Set";
            this.btn_SetPrimaryDNSAddress.UseVisualStyleBackColor = true;
            this.btn_SetPrimaryDNSAddress.Visible = false;
            // 
            // btn_ReadPrimaryDNSAddress
            // 
            this.btn_ReadPrimaryDNSAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPrimaryDNSAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPrimaryDNSAddress.Location = new System.Drawing.Point(437, 71);
            this.btn_ReadPrimaryDNSAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPrimaryDNSAddress.Name = "btn_ReadPrimaryDNSAddress";
            this.btn_ReadPrimaryDNSAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadPrimaryDNSAddress.TabIndex = 26;
            this.btn_ReadPrimaryDNSAddress.Text = "Read";
            this.btn_ReadPrimaryDNSAddress.UseVisualStyleBackColor = true;
            this.btn_ReadPrimaryDNSAddress.Visible = false;
            // 
            // lab_Status
            // 
            this.lab_Status.Location = new System.Drawing.Point(6, 77);
            this.lab_Status.Name = "lab_Status";
            this.lab_Status.Size = new System.Drawing.Size(194, 16);
            this.lab_Status.TabIndex = 28;
            this.lab_Status.Text = "Status";
            this.lab_Status.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.Controls.Add(this.btn_Set);
            this.pnl_Bottom.Controls.Add(this.btn_read);
            this.pnl_Bottom.Controls.Add(this.btn_exit);
            this.pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Bottom.Location = new System.Drawing.Point(0, 485);
            this.pnl_Bottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Bottom.Name = "pnl_Bottom";
            this.pnl_Bottom.Size = new System.Drawing.Size(642, 46);
            this.pnl_Bottom.TabIndex = 7;
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(397, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 4;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(272, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 3;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(521, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 5;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // CetusStatusForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.pnl_Bottom);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CetusStatusForm";
            this.Text = "CetusStatusForm";
            this.Load += new System.EventHandler(this.CetusStatusForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gb_General.ResumeLayout(false);
            this.pnl_Bottom.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.GroupBox gb_General;
        private System.Windows.Forms.Label lab_demandRes;
        private System.Windows.Forms.Label lab_EnergyRes;
        private System.Windows.Forms.Label lab_Status;
        private System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Panel pnl_Bottom;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Label lab_LedRate;
        private System.Windows.Forms.Label lab_LedSource;
        private System.Windows.Forms.ComboBox cb_demandRes;
        private System.Windows.Forms.ComboBox cb_energyRes;
        private System.Windows.Forms.ComboBox tb_Status;
        protected System.Windows.Forms.Button btn_SetAddressConfigMode;
        protected System.Windows.Forms.Button btn_ReadAddressConfigMode;
        protected System.Windows.Forms.Button btn_SetDLReference;
        protected System.Windows.Forms.Button btn_ReadDLReference;
        protected System.Windows.Forms.Button btn_SetTrafficClass;
        protected System.Windows.Forms.Button btn_ReadTrafficClass;
        protected System.Windows.Forms.Button btn_SetSecondaryDNSAddress;
        protected System.Windows.Forms.Button btn_ReadSecondaryDNSAddress;
        protected System.Windows.Forms.Button btn_SetPrimaryDNSAddress;
        protected System.Windows.Forms.Button btn_ReadPrimaryDNSAddress;
        private System.Windows.Forms.ComboBox cb_LedRate;
        private System.Windows.Forms.ComboBox cb_LedSource;
    }
}
