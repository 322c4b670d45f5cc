namespace TorveLor
{
    partial class ProgramScriptControl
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.tb_SPPASerialNumber = new System.Windows.Forms.TextBox();
            this.ck_SPPASerialNumber = new System.Windows.Forms.CheckBox();
            this.tb_UnderVoltageThreshold = new System.Windows.Forms.TextBox();
            this.ck_UnderVoltageThreshold = new System.Windows.Forms.CheckBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.rb_ExportEnergySettingDisable = new System.Windows.Forms.RadioButton();
            this.tb_OverVoltageThreshold = new System.Windows.Forms.TextBox();
            this.rb_ExportEnergySettingEnable = new System.Windows.Forms.RadioButton();
            this.ck_OverVoltageThreshold = new System.Windows.Forms.CheckBox();
            this.ck_ExportEnergySetting = new System.Windows.Forms.CheckBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.tb_CommitScheduledPackage = new System.Windows.Forms.TextBox();
            this.ck_CommitScheduledPackage = new System.Windows.Forms.CheckBox();
            this.dtp_ActDate = new System.Windows.Forms.DateTimePicker();
            this.dtp_ActTime = new System.Windows.Forms.DateTimePicker();
            this.ck_ScheduledPackageActivationDate = new System.Windows.Forms.CheckBox();
            this.ud_Rate6 = new System.Windows.Forms.NumericUpDown();
            this.ck_Rate6 = new System.Windows.Forms.CheckBox();
            this.dtp_Time6 = new System.Windows.Forms.DateTimePicker();
            this.ck_Time6 = new System.Windows.Forms.CheckBox();
            this.ud_Rate5 = new System.Windows.Forms.NumericUpDown();
            this.ck_Rate5 = new System.Windows.Forms.CheckBox();
            this.dtp_Time5 = new System.Windows.Forms.DateTimePicker();
            this.ck_Time5 = new System.Windows.Forms.CheckBox();
            this.ud_Rate4 = new System.Windows.Forms.NumericUpDown();
            this.ck_Rate4 = new System.Windows.Forms.CheckBox();
            this.dtp_Time4 = new System.Windows.Forms.DateTimePicker();
            this.ck_Time4 = new System.Windows.Forms.CheckBox();
            this.ud_Rate3 = new System.Windows.Forms.NumericUpDown();
            this.ck_Rate3 = new System.Windows.Forms.CheckBox();
            this.dtp_Time3 = new System.Windows.Forms.DateTimePicker();
            this.ck_Time3 = new System.Windows.Forms.CheckBox();
            this.ud_Rate2 = new System.Windows.Forms.NumericUpDown();
            this.ck_Rate2 = new System.Windows.Forms.CheckBox();
            this.dtp_Time2 = new System.Windows.Forms.DateTimePicker();
            this.ck_Time2 = new System.Windows.Forms.CheckBox();
            this.ud_Rate1 = new System.Windows.Forms.NumericUpDown();
            this.ck_Rate1 = new System.Windows.Forms.CheckBox();
            this.dtp_Time1 = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.ck_Time1 = new System.Windows.Forms.CheckBox();
            this.pnl_EnergyLoadProfile = new System.Windows.Forms.Panel();
            this.cb_energyProfilePeriod = new System.Windows.Forms.ComboBox();
            this.ck_EnergyCapObj10 = new System.Windows.Forms.CheckBox();
            this.cb_EnergyCapObj11 = new System.Windows.Forms.ComboBox();
            this.ck_EnergyCapObj11 = new System.Windows.Forms.CheckBox();
            this.cb_EnergyCapObj10 = new System.Windows.Forms.ComboBox();
            this.ck_EnergyCapObj7 = new System.Windows.Forms.CheckBox();
            this.ck_EnergyCapObj4 = new System.Windows.Forms.CheckBox();
            this.cb_EnergyCapObj9 = new System.Windows.Forms.ComboBox();
            this.ck_EnergyCapObj9 = new System.Windows.Forms.CheckBox();
            this.cb_EnergyCapObj8 = new System.Windows.Forms.ComboBox();
            this.ck_EnergyCapObj8 = new System.Windows.Forms.CheckBox();
            this.cb_EnergyCapObj7 = new System.Windows.Forms.ComboBox();
            this.cb_EnergyCapObj6 = new System.Windows.Forms.ComboBox();
            this.ck_EnergyCapObj6 = new System.Windows.Forms.CheckBox();
            this.cb_EnergyCapObj5 = new System.Windows.Forms.ComboBox();
            this.ck_EnergyCapObj5 = new System.Windows.Forms.CheckBox();
            this.cb_EnergyCapObj4 = new System.Windows.Forms.ComboBox();
            this.cb_EnergyCapObj3 = new System.Windows.Forms.ComboBox();
            this.ck_EnergyCapObj3 = new System.Windows.Forms.CheckBox();
            this.cb_EnergyCapObj2 = new System.Windows.Forms.ComboBox();
            this.ck_EnergyCapObj2 = new System.Windows.Forms.CheckBox();
            this.cb_EnergyCapObj1 = new System.Windows.Forms.ComboBox();
            this.ck_EnergyCapObj1 = new System.Windows.Forms.CheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ck_EnergyLoadProfileParameter = new System.Windows.Forms.CheckBox();
            this.ck_EnergyLoadProfilePeriod = new System.Windows.Forms.CheckBox();
            this.tb_EnergyLoadProfilePeriod = new System.Windows.Forms.TextBox();
            this.pnl_PowerLoadProfile = new System.Windows.Forms.Panel();
            this.ck_PowerCapObj13 = new System.Windows.Forms.CheckBox();
            this.cb_PowerCapObj14 = new System.Windows.Forms.ComboBox();
            this.ck_PowerCapObj14 = new System.Windows.Forms.CheckBox();
            this.cb_PowerCapObj13 = new System.Windows.Forms.ComboBox();
            this.cb_PowerCapObj12 = new System.Windows.Forms.ComboBox();
            this.ck_PowerCapObj12 = new System.Windows.Forms.CheckBox();
            this.ck_PowerCapObj10 = new System.Windows.Forms.CheckBox();
            this.cb_PowerCapObj11 = new System.Windows.Forms.ComboBox();
            this.ck_PowerCapObj11 = new System.Windows.Forms.CheckBox();
            this.cb_PowerCapObj10 = new System.Windows.Forms.ComboBox();
            this.ck_PowerCapObj7 = new System.Windows.Forms.CheckBox();
            this.ck_PowerCapObj4 = new System.Windows.Forms.CheckBox();
            this.cb_PowerCapObj9 = new System.Windows.Forms.ComboBox();
            this.ck_PowerCapObj9 = new System.Windows.Forms.CheckBox();
            this.cb_PowerCapObj8 = new System.Windows.Forms.ComboBox();
            this.ck_PowerCapObj8 = new System.Windows.Forms.CheckBox();
            this.cb_PowerCapObj7 = new System.Windows.Forms.ComboBox();
            this.cb_PowerCapObj6 = new System.Windows.Forms.ComboBox();
            this.ck_PowerCapObj6 = new System.Windows.Forms.CheckBox();
            this.cb_PowerCapObj5 = new System.Windows.Forms.ComboBox();
            this.ck_PowerCapObj5 = new System.Windows.Forms.CheckBox();
            this.cb_PowerCapObj4 = new System.Windows.Forms.ComboBox();
            this.cb_PowerCapObj3 = new System.Windows.Forms.ComboBox();
            this.ck_PowerCapObj3 = new System.Windows.Forms.CheckBox();
            this.cb_PowerCapObj2 = new System.Windows.Forms.ComboBox();
            this.ck_PowerCapObj2 = new System.Windows.Forms.CheckBox();
            this.cb_PowerCapObj1 = new System.Windows.Forms.ComboBox();
            this.ck_PowerCapObj1 = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.ck_PowerLoadProfileParameter = new System.Windows.Forms.CheckBox();
            this.ck_PowerLoadProfilePeriod = new System.Windows.Forms.CheckBox();
            this.tb_PowerLoadProfilePeriod = new System.Windows.Forms.TextBox();
            this.uc_EnergyLoadProfile = new UcLoadProfile();
            this.uc_PowerLoadProfile = new UcLoadProfile();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Rate6)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Rate5)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Rate4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Rate3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Rate2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Rate1)).BeginInit();
            this.pnl_EnergyLoadProfile.SuspendLayout();
            this.pnl_PowerLoadProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.pnl_PowerLoadProfile);
            this.panel1.Controls.Add(this.uc_PowerLoadProfile);
            this.panel1.Controls.Add(this.uc_EnergyLoadProfile);
            this.panel1.Controls.Add(this.pnl_EnergyLoadProfile);
            this.panel1.Controls.Add(this.panel6);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.panel3);
            this.panel1.Size = new System.Drawing.Size(723, 421);
            // 
            // panel2
            // 
            this.panel2.Location = new System.Drawing.Point(0, 421);
            this.panel2.Size = new System.Drawing.Size(723, 55);
            this.panel2.Visible = false;
            // 
            // btn_Save
            // 
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.tb_SPPASerialNumber);
            this.panel3.Controls.Add(this.ck_SPPASerialNumber);
            this.panel3.Controls.Add(this.tb_UnderVoltageThreshold);
            this.panel3.Controls.Add(this.ck_UnderVoltageThreshold);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(706, 30);
            this.panel3.TabIndex = 0;
            // 
            // tb_SPPASerialNumber
            // 
            this.tb_SPPASerialNumber.Enabled = false;
            this.tb_SPPASerialNumber.Location = new System.Drawing.Point(195, 4);
            this.tb_SPPASerialNumber.MaxLength = 9;
            this.tb_SPPASerialNumber.Name = "tb_SPPASerialNumber";
            this.tb_SPPASerialNumber.Size = new System.Drawing.Size(147, 22);
            this.tb_SPPASerialNumber.TabIndex = 1;
            this.tb_SPPASerialNumber.Leave += new System.EventHandler(this.tb_SPPASerialNumber_Leave);
            // 
            // ck_SPPASerialNumber
            // 
            this.ck_SPPASerialNumber.AutoSize = true;
            this.ck_SPPASerialNumber.Location = new System.Drawing.Point(27, 6);
            this.ck_SPPASerialNumber.Name = "ck_SPPASerialNumber";
            this.ck_SPPASerialNumber.Size = new System.Drawing.Size(149, 20);
            this.ck_SPPASerialNumber.TabIndex = 0;
            this.ck_SPPASerialNumber.Text = "SPPA Serial Number";
            this.ck_SPPASerialNumber.UseVisualStyleBackColor = true;
            this.ck_SPPASerialNumber.CheckedChanged += new System.EventHandler(this.ck_SPPASerialNumber_CheckedChanged);
            // 
            // tb_UnderVoltageThreshold
            // 
            this.tb_UnderVoltageThreshold.Enabled = false;
            this.tb_UnderVoltageThreshold.Location = new System.Drawing.Point(614, 3);
            this.tb_UnderVoltageThreshold.Name = "tb_UnderVoltageThreshold";
            this.tb_UnderVoltageThreshold.Size = new System.Drawing.Size(80, 22);
            this.tb_UnderVoltageThreshold.TabIndex = 1;
            this.tb_UnderVoltageThreshold.Text = "50";
            this.tb_UnderVoltageThreshold.Leave += new System.EventHandler(this.tb_UnderVoltageThreshold_Leave);
            this.tb_UnderVoltageThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_UnderVoltageThreshold_KeyPress);
            // 
            // ck_UnderVoltageThreshold
            // 
            this.ck_UnderVoltageThreshold.AutoSize = true;
            this.ck_UnderVoltageThreshold.Location = new System.Drawing.Point(406, 3);
            this.ck_UnderVoltageThreshold.Name = "ck_UnderVoltageThreshold";
            this.ck_UnderVoltageThreshold.Size = new System.Drawing.Size(208, 20);
            this.ck_UnderVoltageThreshold.TabIndex = 0;
            this.ck_UnderVoltageThreshold.Text = "Under-voltage Threshold(%Vref)";
            this.ck_UnderVoltageThreshold.UseVisualStyleBackColor = true;
            this.ck_UnderVoltageThreshold.CheckedChanged += new System.EventHandler(this.ck_UnderVoltageThreshold_CheckedChanged);
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.rb_ExportEnergySettingDisable);
            this.panel4.Controls.Add(this.tb_OverVoltageThreshold);
            this.panel4.Controls.Add(this.rb_ExportEnergySettingEnable);
            this.panel4.Controls.Add(this.ck_OverVoltageThreshold);
            this.panel4.Controls.Add(this.ck_ExportEnergySetting);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 30);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(706, 30);
            this.panel4.TabIndex = 1;
            // 
            // rb_ExportEnergySettingDisable
            // 
            this.rb_ExportEnergySettingDisable.AutoSize = true;
            this.rb_ExportEnergySettingDisable.Location = new System.Drawing.Point(273, 5);
            this.rb_ExportEnergySettingDisable.Name = "rb_ExportEnergySettingDisable";
            this.rb_ExportEnergySettingDisable.Size = new System.Drawing.Size(69, 20);
            this.rb_ExportEnergySettingDisable.TabIndex = 2;
            this.rb_ExportEnergySettingDisable.Text = "Disable";
            this.rb_ExportEnergySettingDisable.UseVisualStyleBackColor = true;
            // 
            // tb_OverVoltageThreshold
            // 
            this.tb_OverVoltageThreshold.Location = new System.Drawing.Point(615, 4);
            this.tb_OverVoltageThreshold.Name = "tb_OverVoltageThreshold";
            this.tb_OverVoltageThreshold.Size = new System.Drawing.Size(80, 22);
            this.tb_OverVoltageThreshold.TabIndex = 3;
            this.tb_OverVoltageThreshold.Text = "100";
            this.tb_OverVoltageThreshold.Leave += new System.EventHandler(this.tb_OverVoltageThreshold_Leave);
            this.tb_OverVoltageThreshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_UnderVoltageThreshold_KeyPress);
            // 
            // rb_ExportEnergySettingEnable
            // 
            this.rb_ExportEnergySettingEnable.AutoSize = true;
            this.rb_ExportEnergySettingEnable.Checked = true;
            this.rb_ExportEnergySettingEnable.Location = new System.Drawing.Point(195, 5);
            this.rb_ExportEnergySettingEnable.Name = "rb_ExportEnergySettingEnable";
            this.rb_ExportEnergySettingEnable.Size = new System.Drawing.Size(66, 20);
            this.rb_ExportEnergySettingEnable.TabIndex = 1;
            this.rb_ExportEnergySettingEnable.TabStop = true;
            this.rb_ExportEnergySettingEnable.Text = "Enable";
            this.rb_ExportEnergySettingEnable.UseVisualStyleBackColor = true;
            // 
            // ck_OverVoltageThreshold
            // 
            this.ck_OverVoltageThreshold.AutoSize = true;
            this.ck_OverVoltageThreshold.Location = new System.Drawing.Point(406, 5);
            this.ck_OverVoltageThreshold.Name = "ck_OverVoltageThreshold";
            this.ck_OverVoltageThreshold.Size = new System.Drawing.Size(200, 20);
            this.ck_OverVoltageThreshold.TabIndex = 2;
            this.ck_OverVoltageThreshold.Text = "Over-voltage Threshold(%Vref)";
            this.ck_OverVoltageThreshold.UseVisualStyleBackColor = true;
            this.ck_OverVoltageThreshold.CheckedChanged += new System.EventHandler(this.ck_OverVoltageThreshold_CheckedChanged);
            // 
            // ck_ExportEnergySetting
            // 
            this.ck_ExportEnergySetting.AutoSize = true;
            this.ck_ExportEnergySetting.Location = new System.Drawing.Point(27, 5);
            this.ck_ExportEnergySetting.Name = "ck_ExportEnergySetting";
            this.ck_ExportEnergySetting.Size = new System.Drawing.Size(155, 20);
            this.ck_ExportEnergySetting.TabIndex = 0;
            this.ck_ExportEnergySetting.Text = "Export Energy Setting";
            this.ck_ExportEnergySetting.UseVisualStyleBackColor = true;
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.tb_CommitScheduledPackage);
            this.panel6.Controls.Add(this.ck_CommitScheduledPackage);
            this.panel6.Controls.Add(this.dtp_ActDate);
            this.panel6.Controls.Add(this.dtp_ActTime);
            this.panel6.Controls.Add(this.ck_ScheduledPackageActivationDate);
            this.panel6.Controls.Add(this.ud_Rate6);
            this.panel6.Controls.Add(this.ck_Rate6);
            this.panel6.Controls.Add(this.dtp_Time6);
            this.panel6.Controls.Add(this.ck_Time6);
            this.panel6.Controls.Add(this.ud_Rate5);
            this.panel6.Controls.Add(this.ck_Rate5);
            this.panel6.Controls.Add(this.dtp_Time5);
            this.panel6.Controls.Add(this.ck_Time5);
            this.panel6.Controls.Add(this.ud_Rate4);
            this.panel6.Controls.Add(this.ck_Rate4);
            this.panel6.Controls.Add(this.dtp_Time4);
            this.panel6.Controls.Add(this.ck_Time4);
            this.panel6.Controls.Add(this.ud_Rate3);
            this.panel6.Controls.Add(this.ck_Rate3);
            this.panel6.Controls.Add(this.dtp_Time3);
            this.panel6.Controls.Add(this.ck_Time3);
            this.panel6.Controls.Add(this.ud_Rate2);
            this.panel6.Controls.Add(this.ck_Rate2);
            this.panel6.Controls.Add(this.dtp_Time2);
            this.panel6.Controls.Add(this.ck_Time2);
            this.panel6.Controls.Add(this.ud_Rate1);
            this.panel6.Controls.Add(this.ck_Rate1);
            this.panel6.Controls.Add(this.dtp_Time1);
            this.panel6.Controls.Add(this.label1);
            this.panel6.Controls.Add(this.ck_Time1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 60);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(706, 134);
            this.panel6.TabIndex = 3;
            // 
            // tb_CommitScheduledPackage
            // 
            this.tb_CommitScheduledPackage.Enabled = false;
            this.tb_CommitScheduledPackage.Location = new System.Drawing.Point(640, 109);
            this.tb_CommitScheduledPackage.Name = "tb_CommitScheduledPackage";
            this.tb_CommitScheduledPackage.ReadOnly = true;
            this.tb_CommitScheduledPackage.Size = new System.Drawing.Size(63, 22);
            this.tb_CommitScheduledPackage.TabIndex = 145;
            // 
            // ck_CommitScheduledPackage
            // 
            this.ck_CommitScheduledPackage.AutoSize = true;
            this.ck_CommitScheduledPackage.Enabled = false;
            this.ck_CommitScheduledPackage.Location = new System.Drawing.Point(444, 110);
            this.ck_CommitScheduledPackage.Name = "ck_CommitScheduledPackage";
            this.ck_CommitScheduledPackage.Size = new System.Drawing.Size(192, 20);
            this.ck_CommitScheduledPackage.TabIndex = 144;
            this.ck_CommitScheduledPackage.Text = "Commit Scheduled Package";
            this.ck_CommitScheduledPackage.UseVisualStyleBackColor = true;
            this.ck_CommitScheduledPackage.CheckedChanged += new System.EventHandler(this.ck_CommitScheduledPackage_CheckedChanged);
            // 
            // dtp_ActDate
            // 
            this.dtp_ActDate.CustomFormat = "";
            this.dtp_ActDate.Enabled = false;
            this.dtp_ActDate.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtp_ActDate.Location = new System.Drawing.Point(263, 108);
            this.dtp_ActDate.Name = "dtp_ActDate";
            this.dtp_ActDate.ShowUpDown = true;
            this.dtp_ActDate.Size = new System.Drawing.Size(92, 22);
            this.dtp_ActDate.TabIndex = 143;
            this.dtp_ActDate.Tag = "";
            this.dtp_ActDate.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // dtp_ActTime
            // 
            this.dtp_ActTime.CustomFormat = "HH:  mm";
            this.dtp_ActTime.Enabled = false;
            this.dtp_ActTime.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_ActTime.Location = new System.Drawing.Point(361, 108);
            this.dtp_ActTime.Name = "dtp_ActTime";
            this.dtp_ActTime.ShowUpDown = true;
            this.dtp_ActTime.Size = new System.Drawing.Size(65, 22);
            this.dtp_ActTime.TabIndex = 142;
            this.dtp_ActTime.Tag = "";
            this.dtp_ActTime.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // ck_ScheduledPackageActivationDate
            // 
            this.ck_ScheduledPackageActivationDate.AutoSize = true;
            this.ck_ScheduledPackageActivationDate.Location = new System.Drawing.Point(27, 109);
            this.ck_ScheduledPackageActivationDate.Name = "ck_ScheduledPackageActivationDate";
            this.ck_ScheduledPackageActivationDate.Size = new System.Drawing.Size(234, 20);
            this.ck_ScheduledPackageActivationDate.TabIndex = 141;
            this.ck_ScheduledPackageActivationDate.Text = "Scheduled Package Activation Date";
            this.ck_ScheduledPackageActivationDate.UseVisualStyleBackColor = true;
            this.ck_ScheduledPackageActivationDate.CheckedChanged += new System.EventHandler(this.ck_ScheduledPackageActivationDate_CheckedChanged);
            // 
            // ud_Rate6
            // 
            this.ud_Rate6.DecimalPlaces = 2;
            this.ud_Rate6.Enabled = false;
            this.ud_Rate6.Location = new System.Drawing.Point(636, 77);
            this.ud_Rate6.Name = "ud_Rate6";
            this.ud_Rate6.Size = new System.Drawing.Size(66, 22);
            this.ud_Rate6.TabIndex = 140;
            // 
            // ck_Rate6
            // 
            this.ck_Rate6.AutoSize = true;
            this.ck_Rate6.Enabled = false;
            this.ck_Rate6.Location = new System.Drawing.Point(564, 78);
            this.ck_Rate6.Name = "ck_Rate6";
            this.ck_Rate6.Size = new System.Drawing.Size(65, 20);
            this.ck_Rate6.TabIndex = 139;
            this.ck_Rate6.Text = "Rate 6";
            this.ck_Rate6.UseVisualStyleBackColor = true;
            this.ck_Rate6.CheckedChanged += new System.EventHandler(this.ck_Rate6_CheckedChanged);
            // 
            // dtp_Time6
            // 
            this.dtp_Time6.CustomFormat = "HH:  mm";
            this.dtp_Time6.Enabled = false;
            this.dtp_Time6.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_Time6.Location = new System.Drawing.Point(479, 77);
            this.dtp_Time6.Name = "dtp_Time6";
            this.dtp_Time6.ShowUpDown = true;
            this.dtp_Time6.Size = new System.Drawing.Size(65, 22);
            this.dtp_Time6.TabIndex = 138;
            this.dtp_Time6.Tag = "0141006401FF";
            this.dtp_Time6.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // ck_Time6
            // 
            this.ck_Time6.AutoSize = true;
            this.ck_Time6.Enabled = false;
            this.ck_Time6.Location = new System.Drawing.Point(405, 78);
            this.ck_Time6.Name = "ck_Time6";
            this.ck_Time6.Size = new System.Drawing.Size(66, 20);
            this.ck_Time6.TabIndex = 137;
            this.ck_Time6.Text = "Time 6";
            this.ck_Time6.UseVisualStyleBackColor = true;
            this.ck_Time6.CheckedChanged += new System.EventHandler(this.ck_Time6_CheckedChanged);
            // 
            // ud_Rate5
            // 
            this.ud_Rate5.DecimalPlaces = 2;
            this.ud_Rate5.Enabled = false;
            this.ud_Rate5.Location = new System.Drawing.Point(258, 78);
            this.ud_Rate5.Name = "ud_Rate5";
            this.ud_Rate5.Size = new System.Drawing.Size(66, 22);
            this.ud_Rate5.TabIndex = 136;
            // 
            // ck_Rate5
            // 
            this.ck_Rate5.AutoSize = true;
            this.ck_Rate5.Enabled = false;
            this.ck_Rate5.Location = new System.Drawing.Point(186, 79);
            this.ck_Rate5.Name = "ck_Rate5";
            this.ck_Rate5.Size = new System.Drawing.Size(65, 20);
            this.ck_Rate5.TabIndex = 135;
            this.ck_Rate5.Text = "Rate 5";
            this.ck_Rate5.UseVisualStyleBackColor = true;
            this.ck_Rate5.CheckedChanged += new System.EventHandler(this.ck_Rate5_CheckedChanged);
            // 
            // dtp_Time5
            // 
            this.dtp_Time5.CustomFormat = "HH:  mm";
            this.dtp_Time5.Enabled = false;
            this.dtp_Time5.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_Time5.Location = new System.Drawing.Point(101, 78);
            this.dtp_Time5.Name = "dtp_Time5";
            this.dtp_Time5.ShowUpDown = true;
            this.dtp_Time5.Size = new System.Drawing.Size(65, 22);
            this.dtp_Time5.TabIndex = 134;
            this.dtp_Time5.Tag = "0141006401FF";
            this.dtp_Time5.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // ck_Time5
            // 
            this.ck_Time5.AutoSize = true;
            this.ck_Time5.Enabled = false;
            this.ck_Time5.Location = new System.Drawing.Point(27, 79);
            this.ck_Time5.Name = "ck_Time5";
            this.ck_Time5.Size = new System.Drawing.Size(66, 20);
            this.ck_Time5.TabIndex = 133;
            this.ck_Time5.Text = "Time 5";
            this.ck_Time5.UseVisualStyleBackColor = true;
            this.ck_Time5.CheckedChanged += new System.EventHandler(this.ck_Time5_CheckedChanged);
            // 
            // ud_Rate4
            // 
            this.ud_Rate4.DecimalPlaces = 2;
            this.ud_Rate4.Enabled = false;
            this.ud_Rate4.Location = new System.Drawing.Point(636, 51);
            this.ud_Rate4.Name = "ud_Rate4";
            this.ud_Rate4.Size = new System.Drawing.Size(66, 22);
            this.ud_Rate4.TabIndex = 132;
            // 
            // ck_Rate4
            // 
            this.ck_Rate4.AutoSize = true;
            this.ck_Rate4.Enabled = false;
            this.ck_Rate4.Location = new System.Drawing.Point(564, 52);
            this.ck_Rate4.Name = "ck_Rate4";
            this.ck_Rate4.Size = new System.Drawing.Size(65, 20);
            this.ck_Rate4.TabIndex = 131;
            this.ck_Rate4.Text = "Rate 4";
            this.ck_Rate4.UseVisualStyleBackColor = true;
            this.ck_Rate4.CheckedChanged += new System.EventHandler(this.ck_Rate4_CheckedChanged);
            // 
            // dtp_Time4
            // 
            this.dtp_Time4.CustomFormat = "HH:  mm";
            this.dtp_Time4.Enabled = false;
            this.dtp_Time4.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_Time4.Location = new System.Drawing.Point(479, 51);
            this.dtp_Time4.Name = "dtp_Time4";
            this.dtp_Time4.ShowUpDown = true;
            this.dtp_Time4.Size = new System.Drawing.Size(65, 22);
            this.dtp_Time4.TabIndex = 130;
            this.dtp_Time4.Tag = "0141006401FF";
            this.dtp_Time4.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // ck_Time4
            // 
            this.ck_Time4.AutoSize = true;
            this.ck_Time4.Enabled = false;
            this.ck_Time4.Location = new System.Drawing.Point(405, 52);
            this.ck_Time4.Name = "ck_Time4";
            this.ck_Time4.Size = new System.Drawing.Size(66, 20);
            this.ck_Time4.TabIndex = 129;
            this.ck_Time4.Text = "Time 4";
            this.ck_Time4.UseVisualStyleBackColor = true;
            this.ck_Time4.CheckedChanged += new System.EventHandler(this.ck_Time4_CheckedChanged);
            // 
            // ud_Rate3
            // 
            this.ud_Rate3.DecimalPlaces = 2;
            this.ud_Rate3.Enabled = false;
            this.ud_Rate3.Location = new System.Drawing.Point(258, 52);
            this.ud_Rate3.Name = "ud_Rate3";
            this.ud_Rate3.Size = new System.Drawing.Size(66, 22);
            this.ud_Rate3.TabIndex = 128;
            // 
            // ck_Rate3
            // 
            this.ck_Rate3.AutoSize = true;
            this.ck_Rate3.Enabled = false;
            this.ck_Rate3.Location = new System.Drawing.Point(186, 53);
            this.ck_Rate3.Name = "ck_Rate3";
            this.ck_Rate3.Size = new System.Drawing.Size(65, 20);
            this.ck_Rate3.TabIndex = 127;
            this.ck_Rate3.Text = "Rate 3";
            this.ck_Rate3.UseVisualStyleBackColor = true;
            this.ck_Rate3.CheckedChanged += new System.EventHandler(this.ck_Rate3_CheckedChanged);
            // 
            // dtp_Time3
            // 
            this.dtp_Time3.CustomFormat = "HH:  mm";
            this.dtp_Time3.Enabled = false;
            this.dtp_Time3.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_Time3.Location = new System.Drawing.Point(101, 52);
            this.dtp_Time3.Name = "dtp_Time3";
            this.dtp_Time3.ShowUpDown = true;
            this.dtp_Time3.Size = new System.Drawing.Size(65, 22);
            this.dtp_Time3.TabIndex = 126;
            this.dtp_Time3.Tag = "0141006401FF";
            this.dtp_Time3.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // ck_Time3
            // 
            this.ck_Time3.AutoSize = true;
            this.ck_Time3.Enabled = false;
            this.ck_Time3.Location = new System.Drawing.Point(27, 53);
            this.ck_Time3.Name = "ck_Time3";
            this.ck_Time3.Size = new System.Drawing.Size(66, 20);
            this.ck_Time3.TabIndex = 125;
            this.ck_Time3.Text = "Time 3";
            this.ck_Time3.UseVisualStyleBackColor = true;
            this.ck_Time3.CheckedChanged += new System.EventHandler(this.ck_Time3_CheckedChanged);
            // 
            // ud_Rate2
            // 
            this.ud_Rate2.DecimalPlaces = 2;
            this.ud_Rate2.Enabled = false;
            this.ud_Rate2.Location = new System.Drawing.Point(636, 25);
            this.ud_Rate2.Name = "ud_Rate2";
            this.ud_Rate2.Size = new System.Drawing.Size(66, 22);
            this.ud_Rate2.TabIndex = 124;
            // 
            // ck_Rate2
            // 
            this.ck_Rate2.AutoSize = true;
            this.ck_Rate2.Enabled = false;
            this.ck_Rate2.Location = new System.Drawing.Point(564, 26);
            this.ck_Rate2.Name = "ck_Rate2";
            this.ck_Rate2.Size = new System.Drawing.Size(65, 20);
            this.ck_Rate2.TabIndex = 123;
            this.ck_Rate2.Text = "Rate 2";
            this.ck_Rate2.UseVisualStyleBackColor = true;
            this.ck_Rate2.CheckedChanged += new System.EventHandler(this.ck_Rate2_CheckedChanged);
            // 
            // dtp_Time2
            // 
            this.dtp_Time2.CustomFormat = "HH:  mm";
            this.dtp_Time2.Enabled = false;
            this.dtp_Time2.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_Time2.Location = new System.Drawing.Point(479, 25);
            this.dtp_Time2.Name = "dtp_Time2";
            this.dtp_Time2.ShowUpDown = true;
            this.dtp_Time2.Size = new System.Drawing.Size(65, 22);
            this.dtp_Time2.TabIndex = 122;
            this.dtp_Time2.Tag = "0141006401FF";
            this.dtp_Time2.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // ck_Time2
            // 
            this.ck_Time2.AutoSize = true;
            this.ck_Time2.Enabled = false;
            this.ck_Time2.Location = new System.Drawing.Point(405, 26);
            this.ck_Time2.Name = "ck_Time2";
            this.ck_Time2.Size = new System.Drawing.Size(66, 20);
            this.ck_Time2.TabIndex = 121;
            this.ck_Time2.Text = "Time 2";
            this.ck_Time2.UseVisualStyleBackColor = true;
            this.ck_Time2.CheckedChanged += new System.EventHandler(this.ck_Time2_CheckedChanged);
            // 
            // ud_Rate1
            // 
            this.ud_Rate1.DecimalPlaces = 2;
            this.ud_Rate1.Enabled = false;
            this.ud_Rate1.Location = new System.Drawing.Point(258, 26);
            this.ud_Rate1.Name = "ud_Rate1";
            this.ud_Rate1.Size = new System.Drawing.Size(66, 22);
            this.ud_Rate1.TabIndex = 120;
            // 
            // ck_Rate1
            // 
            this.ck_Rate1.AutoSize = true;
            this.ck_Rate1.Enabled = false;
            this.ck_Rate1.Location = new System.Drawing.Point(186, 27);
            this.ck_Rate1.Name = "ck_Rate1";
            this.ck_Rate1.Size = new System.Drawing.Size(65, 20);
            this.ck_Rate1.TabIndex = 119;
            this.ck_Rate1.Text = "Rate 1";
            this.ck_Rate1.UseVisualStyleBackColor = true;
            this.ck_Rate1.CheckedChanged += new System.EventHandler(this.ck_Rate1_CheckedChanged);
            // 
            // dtp_Time1
            // 
            this.dtp_Time1.CustomFormat = "HH:  mm";
            this.dtp_Time1.Enabled = false;
            this.dtp_Time1.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_Time1.Location = new System.Drawing.Point(101, 26);
            this.dtp_Time1.Name = "dtp_Time1";
            this.dtp_Time1.ShowUpDown = true;
            this.dtp_Time1.Size = new System.Drawing.Size(65, 22);
            this.dtp_Time1.TabIndex = 118;
            this.dtp_Time1.Tag = "0141006401FF";
            this.dtp_Time1.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(23, 4);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(104, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "Scheduled Tariff ";
            // 
            // ck_Time1
            // 
            this.ck_Time1.AutoSize = true;
            this.ck_Time1.Location = new System.Drawing.Point(27, 27);
            this.ck_Time1.Name = "ck_Time1";
            this.ck_Time1.Size = new System.Drawing.Size(66, 20);
            this.ck_Time1.TabIndex = 1;
            this.ck_Time1.Text = "Time 1";
            this.ck_Time1.UseVisualStyleBackColor = true;
            this.ck_Time1.CheckedChanged += new System.EventHandler(this.ck_Time1_CheckedChanged);
            // 
            // pnl_EnergyLoadProfile
            // 
            this.pnl_EnergyLoadProfile.Controls.Add(this.cb_energyProfilePeriod);
            this.pnl_EnergyLoadProfile.Controls.Add(this.ck_EnergyCapObj10);
            this.pnl_EnergyLoadProfile.Controls.Add(this.cb_EnergyCapObj11);
            this.pnl_EnergyLoadProfile.Controls.Add(this.ck_EnergyCapObj11);
            this.pnl_EnergyLoadProfile.Controls.Add(this.cb_EnergyCapObj10);
            this.pnl_EnergyLoadProfile.Controls.Add(this.ck_EnergyCapObj7);
            this.pnl_EnergyLoadProfile.Controls.Add(this.ck_EnergyCapObj4);
            this.pnl_EnergyLoadProfile.Controls.Add(this.cb_EnergyCapObj9);
            this.pnl_EnergyLoadProfile.Controls.Add(this.ck_EnergyCapObj9);
            this.pnl_EnergyLoadProfile.Controls.Add(this.cb_EnergyCapObj8);
            this.pnl_EnergyLoadProfile.Controls.Add(this.ck_EnergyCapObj8);
            this.pnl_EnergyLoadProfile.Controls.Add(this.cb_EnergyCapObj7);
            this.pnl_EnergyLoadProfile.Controls.Add(this.cb_EnergyCapObj6);
            this.pnl_EnergyLoadProfile.Controls.Add(this.ck_EnergyCapObj6);
            this.pnl_EnergyLoadProfile.Controls.Add(this.cb_EnergyCapObj5);
            this.pnl_EnergyLoadProfile.Controls.Add(this.ck_EnergyCapObj5);
            this.pnl_EnergyLoadProfile.Controls.Add(this.cb_EnergyCapObj4);
            this.pnl_EnergyLoadProfile.Controls.Add(this.cb_EnergyCapObj3);
            this.pnl_EnergyLoadProfile.Controls.Add(this.ck_EnergyCapObj3);
            this.pnl_EnergyLoadProfile.Controls.Add(this.cb_EnergyCapObj2);
            this.pnl_EnergyLoadProfile.Controls.Add(this.ck_EnergyCapObj2);
            this.pnl_EnergyLoadProfile.Controls.Add(this.cb_EnergyCapObj1);
            this.pnl_EnergyLoadProfile.Controls.Add(this.ck_EnergyCapObj1);
            this.pnl_EnergyLoadProfile.Controls.Add(this.label2);
            this.pnl_EnergyLoadProfile.Controls.Add(this.ck_EnergyLoadProfileParameter);
            this.pnl_EnergyLoadProfile.Controls.Add(this.ck_EnergyLoadProfilePeriod);
            this.pnl_EnergyLoadProfile.Controls.Add(this.tb_EnergyLoadProfilePeriod);
            this.pnl_EnergyLoadProfile.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_EnergyLoadProfile.Location = new System.Drawing.Point(0, 194);
            this.pnl_EnergyLoadProfile.Name = "pnl_EnergyLoadProfile";
            this.pnl_EnergyLoadProfile.Size = new System.Drawing.Size(706, 16);
            this.pnl_EnergyLoadProfile.TabIndex = 4;
            this.pnl_EnergyLoadProfile.Visible = false;
            // 
            // cb_energyProfilePeriod
            // 
            this.cb_energyProfilePeriod.Enabled = false;
            this.cb_energyProfilePeriod.FormattingEnabled = true;
            this.cb_energyProfilePeriod.Location = new System.Drawing.Point(234, 25);
            this.cb_energyProfilePeriod.Name = "cb_energyProfilePeriod";
            this.cb_energyProfilePeriod.Size = new System.Drawing.Size(121, 24);
            this.cb_energyProfilePeriod.TabIndex = 175;
            // 
            // ck_EnergyCapObj10
            // 
            this.ck_EnergyCapObj10.AutoSize = true;
            this.ck_EnergyCapObj10.Enabled = false;
            this.ck_EnergyCapObj10.Location = new System.Drawing.Point(43, 166);
            this.ck_EnergyCapObj10.Name = "ck_EnergyCapObj10";
            this.ck_EnergyCapObj10.Size = new System.Drawing.Size(15, 14);
            this.ck_EnergyCapObj10.TabIndex = 168;
            this.ck_EnergyCapObj10.Tag = "10";
            this.ck_EnergyCapObj10.UseVisualStyleBackColor = true;
            this.ck_EnergyCapObj10.CheckedChanged += new System.EventHandler(this.ck_EnergyCapObj1_CheckedChanged);
            // 
            // cb_EnergyCapObj11
            // 
            this.cb_EnergyCapObj11.DropDownWidth = 300;
            this.cb_EnergyCapObj11.Enabled = false;
            this.cb_EnergyCapObj11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_EnergyCapObj11.FormattingEnabled = true;
            this.cb_EnergyCapObj11.Location = new System.Drawing.Point(294, 161);
            this.cb_EnergyCapObj11.Name = "cb_EnergyCapObj11";
            this.cb_EnergyCapObj11.Size = new System.Drawing.Size(177, 23);
            this.cb_EnergyCapObj11.TabIndex = 167;
            // 
            // ck_EnergyCapObj11
            // 
            this.ck_EnergyCapObj11.AutoSize = true;
            this.ck_EnergyCapObj11.Enabled = false;
            this.ck_EnergyCapObj11.Location = new System.Drawing.Point(273, 166);
            this.ck_EnergyCapObj11.Name = "ck_EnergyCapObj11";
            this.ck_EnergyCapObj11.Size = new System.Drawing.Size(15, 14);
            this.ck_EnergyCapObj11.TabIndex = 166;
            this.ck_EnergyCapObj11.Tag = "11";
            this.ck_EnergyCapObj11.UseVisualStyleBackColor = true;
            this.ck_EnergyCapObj11.CheckedChanged += new System.EventHandler(this.ck_EnergyCapObj1_CheckedChanged);
            // 
            // cb_EnergyCapObj10
            // 
            this.cb_EnergyCapObj10.DropDownWidth = 300;
            this.cb_EnergyCapObj10.Enabled = false;
            this.cb_EnergyCapObj10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_EnergyCapObj10.FormattingEnabled = true;
            this.cb_EnergyCapObj10.Location = new System.Drawing.Point(64, 161);
            this.cb_EnergyCapObj10.Name = "cb_EnergyCapObj10";
            this.cb_EnergyCapObj10.Size = new System.Drawing.Size(177, 23);
            this.cb_EnergyCapObj10.TabIndex = 165;
            // 
            // ck_EnergyCapObj7
            // 
            this.ck_EnergyCapObj7.AutoSize = true;
            this.ck_EnergyCapObj7.Enabled = false;
            this.ck_EnergyCapObj7.Location = new System.Drawing.Point(43, 136);
            this.ck_EnergyCapObj7.Name = "ck_EnergyCapObj7";
            this.ck_EnergyCapObj7.Size = new System.Drawing.Size(15, 14);
            this.ck_EnergyCapObj7.TabIndex = 164;
            this.ck_EnergyCapObj7.Tag = "7";
            this.ck_EnergyCapObj7.UseVisualStyleBackColor = true;
            this.ck_EnergyCapObj7.CheckedChanged += new System.EventHandler(this.ck_EnergyCapObj1_CheckedChanged);
            // 
            // ck_EnergyCapObj4
            // 
            this.ck_EnergyCapObj4.AutoSize = true;
            this.ck_EnergyCapObj4.Enabled = false;
            this.ck_EnergyCapObj4.Location = new System.Drawing.Point(43, 106);
            this.ck_EnergyCapObj4.Name = "ck_EnergyCapObj4";
            this.ck_EnergyCapObj4.Size = new System.Drawing.Size(15, 14);
            this.ck_EnergyCapObj4.TabIndex = 163;
            this.ck_EnergyCapObj4.Tag = "4";
            this.ck_EnergyCapObj4.UseVisualStyleBackColor = true;
            this.ck_EnergyCapObj4.CheckedChanged += new System.EventHandler(this.ck_EnergyCapObj1_CheckedChanged);
            // 
            // cb_EnergyCapObj9
            // 
            this.cb_EnergyCapObj9.DropDownWidth = 300;
            this.cb_EnergyCapObj9.Enabled = false;
            this.cb_EnergyCapObj9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_EnergyCapObj9.FormattingEnabled = true;
            this.cb_EnergyCapObj9.Location = new System.Drawing.Point(524, 131);
            this.cb_EnergyCapObj9.Name = "cb_EnergyCapObj9";
            this.cb_EnergyCapObj9.Size = new System.Drawing.Size(177, 23);
            this.cb_EnergyCapObj9.TabIndex = 162;
            // 
            // ck_EnergyCapObj9
            // 
            this.ck_EnergyCapObj9.AutoSize = true;
            this.ck_EnergyCapObj9.Enabled = false;
            this.ck_EnergyCapObj9.Location = new System.Drawing.Point(503, 136);
            this.ck_EnergyCapObj9.Name = "ck_EnergyCapObj9";
            this.ck_EnergyCapObj9.Size = new System.Drawing.Size(15, 14);
            this.ck_EnergyCapObj9.TabIndex = 161;
            this.ck_EnergyCapObj9.Tag = "9";
            this.ck_EnergyCapObj9.UseVisualStyleBackColor = true;
            this.ck_EnergyCapObj9.CheckedChanged += new System.EventHandler(this.ck_EnergyCapObj1_CheckedChanged);
            // 
            // cb_EnergyCapObj8
            // 
            this.cb_EnergyCapObj8.DropDownWidth = 300;
            this.cb_EnergyCapObj8.Enabled = false;
            this.cb_EnergyCapObj8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_EnergyCapObj8.FormattingEnabled = true;
            this.cb_EnergyCapObj8.Location = new System.Drawing.Point(294, 131);
            this.cb_EnergyCapObj8.Name = "cb_EnergyCapObj8";
            this.cb_EnergyCapObj8.Size = new System.Drawing.Size(177, 23);
            this.cb_EnergyCapObj8.TabIndex = 160;
            // 
            // ck_EnergyCapObj8
            // 
            this.ck_EnergyCapObj8.AutoSize = true;
            this.ck_EnergyCapObj8.Enabled = false;
            this.ck_EnergyCapObj8.Location = new System.Drawing.Point(273, 136);
            this.ck_EnergyCapObj8.Name = "ck_EnergyCapObj8";
            this.ck_EnergyCapObj8.Size = new System.Drawing.Size(15, 14);
            this.ck_EnergyCapObj8.TabIndex = 159;
            this.ck_EnergyCapObj8.Tag = "8";
            this.ck_EnergyCapObj8.UseVisualStyleBackColor = true;
            this.ck_EnergyCapObj8.CheckedChanged += new System.EventHandler(this.ck_EnergyCapObj1_CheckedChanged);
            // 
            // cb_EnergyCapObj7
            // 
            this.cb_EnergyCapObj7.DropDownWidth = 300;
            this.cb_EnergyCapObj7.Enabled = false;
            this.cb_EnergyCapObj7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_EnergyCapObj7.FormattingEnabled = true;
            this.cb_EnergyCapObj7.Location = new System.Drawing.Point(64, 131);
            this.cb_EnergyCapObj7.Name = "cb_EnergyCapObj7";
            this.cb_EnergyCapObj7.Size = new System.Drawing.Size(177, 23);
            this.cb_EnergyCapObj7.TabIndex = 158;
            // 
            // cb_EnergyCapObj6
            // 
            this.cb_EnergyCapObj6.DropDownWidth = 300;
            this.cb_EnergyCapObj6.Enabled = false;
            this.cb_EnergyCapObj6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_EnergyCapObj6.FormattingEnabled = true;
            this.cb_EnergyCapObj6.Location = new System.Drawing.Point(524, 101);
            this.cb_EnergyCapObj6.Name = "cb_EnergyCapObj6";
            this.cb_EnergyCapObj6.Size = new System.Drawing.Size(177, 23);
            this.cb_EnergyCapObj6.TabIndex = 157;
            // 
            // ck_EnergyCapObj6
            // 
            this.ck_EnergyCapObj6.AutoSize = true;
            this.ck_EnergyCapObj6.Enabled = false;
            this.ck_EnergyCapObj6.Location = new System.Drawing.Point(503, 106);
            this.ck_EnergyCapObj6.Name = "ck_EnergyCapObj6";
            this.ck_EnergyCapObj6.Size = new System.Drawing.Size(15, 14);
            this.ck_EnergyCapObj6.TabIndex = 156;
            this.ck_EnergyCapObj6.Tag = "6";
            this.ck_EnergyCapObj6.UseVisualStyleBackColor = true;
            this.ck_EnergyCapObj6.CheckedChanged += new System.EventHandler(this.ck_EnergyCapObj1_CheckedChanged);
            // 
            // cb_EnergyCapObj5
            // 
            this.cb_EnergyCapObj5.DropDownWidth = 300;
            this.cb_EnergyCapObj5.Enabled = false;
            this.cb_EnergyCapObj5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_EnergyCapObj5.FormattingEnabled = true;
            this.cb_EnergyCapObj5.Location = new System.Drawing.Point(294, 101);
            this.cb_EnergyCapObj5.Name = "cb_EnergyCapObj5";
            this.cb_EnergyCapObj5.Size = new System.Drawing.Size(177, 23);
            this.cb_EnergyCapObj5.TabIndex = 155;
            // 
            // ck_EnergyCapObj5
            // 
            this.ck_EnergyCapObj5.AutoSize = true;
            this.ck_EnergyCapObj5.Enabled = false;
            this.ck_EnergyCapObj5.Location = new System.Drawing.Point(273, 106);
            this.ck_EnergyCapObj5.Name = "ck_EnergyCapObj5";
            this.ck_EnergyCapObj5.Size = new System.Drawing.Size(15, 14);
            this.ck_EnergyCapObj5.TabIndex = 154;
            this.ck_EnergyCapObj5.Tag = "5";
            this.ck_EnergyCapObj5.UseVisualStyleBackColor = true;
            this.ck_EnergyCapObj5.CheckedChanged += new System.EventHandler(this.ck_EnergyCapObj1_CheckedChanged);
            // 
            // cb_EnergyCapObj4
            // 
            this.cb_EnergyCapObj4.DropDownWidth = 300;
            this.cb_EnergyCapObj4.Enabled = false;
            this.cb_EnergyCapObj4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_EnergyCapObj4.FormattingEnabled = true;
            this.cb_EnergyCapObj4.Location = new System.Drawing.Point(64, 101);
            this.cb_EnergyCapObj4.Name = "cb_EnergyCapObj4";
            this.cb_EnergyCapObj4.Size = new System.Drawing.Size(177, 23);
            this.cb_EnergyCapObj4.TabIndex = 153;
            // 
            // cb_EnergyCapObj3
            // 
            this.cb_EnergyCapObj3.DropDownWidth = 300;
            this.cb_EnergyCapObj3.Enabled = false;
            this.cb_EnergyCapObj3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_EnergyCapObj3.FormattingEnabled = true;
            this.cb_EnergyCapObj3.Location = new System.Drawing.Point(525, 71);
            this.cb_EnergyCapObj3.Name = "cb_EnergyCapObj3";
            this.cb_EnergyCapObj3.Size = new System.Drawing.Size(177, 23);
            this.cb_EnergyCapObj3.TabIndex = 152;
            // 
            // ck_EnergyCapObj3
            // 
            this.ck_EnergyCapObj3.AutoSize = true;
            this.ck_EnergyCapObj3.Enabled = false;
            this.ck_EnergyCapObj3.Location = new System.Drawing.Point(504, 76);
            this.ck_EnergyCapObj3.Name = "ck_EnergyCapObj3";
            this.ck_EnergyCapObj3.Size = new System.Drawing.Size(15, 14);
            this.ck_EnergyCapObj3.TabIndex = 151;
            this.ck_EnergyCapObj3.Tag = "3";
            this.ck_EnergyCapObj3.UseVisualStyleBackColor = true;
            this.ck_EnergyCapObj3.CheckedChanged += new System.EventHandler(this.ck_EnergyCapObj1_CheckedChanged);
            // 
            // cb_EnergyCapObj2
            // 
            this.cb_EnergyCapObj2.DropDownWidth = 300;
            this.cb_EnergyCapObj2.Enabled = false;
            this.cb_EnergyCapObj2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_EnergyCapObj2.FormattingEnabled = true;
            this.cb_EnergyCapObj2.Location = new System.Drawing.Point(295, 71);
            this.cb_EnergyCapObj2.Name = "cb_EnergyCapObj2";
            this.cb_EnergyCapObj2.Size = new System.Drawing.Size(177, 23);
            this.cb_EnergyCapObj2.TabIndex = 150;
            // 
            // ck_EnergyCapObj2
            // 
            this.ck_EnergyCapObj2.AutoSize = true;
            this.ck_EnergyCapObj2.Enabled = false;
            this.ck_EnergyCapObj2.Location = new System.Drawing.Point(274, 76);
            this.ck_EnergyCapObj2.Name = "ck_EnergyCapObj2";
            this.ck_EnergyCapObj2.Size = new System.Drawing.Size(15, 14);
            this.ck_EnergyCapObj2.TabIndex = 149;
            this.ck_EnergyCapObj2.Tag = "2";
            this.ck_EnergyCapObj2.UseVisualStyleBackColor = true;
            this.ck_EnergyCapObj2.CheckedChanged += new System.EventHandler(this.ck_EnergyCapObj1_CheckedChanged);
            // 
            // cb_EnergyCapObj1
            // 
            this.cb_EnergyCapObj1.DropDownWidth = 300;
            this.cb_EnergyCapObj1.Enabled = false;
            this.cb_EnergyCapObj1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_EnergyCapObj1.FormattingEnabled = true;
            this.cb_EnergyCapObj1.Location = new System.Drawing.Point(65, 71);
            this.cb_EnergyCapObj1.Name = "cb_EnergyCapObj1";
            this.cb_EnergyCapObj1.Size = new System.Drawing.Size(177, 23);
            this.cb_EnergyCapObj1.TabIndex = 148;
            // 
            // ck_EnergyCapObj1
            // 
            this.ck_EnergyCapObj1.AutoSize = true;
            this.ck_EnergyCapObj1.Enabled = false;
            this.ck_EnergyCapObj1.Location = new System.Drawing.Point(44, 76);
            this.ck_EnergyCapObj1.Name = "ck_EnergyCapObj1";
            this.ck_EnergyCapObj1.Size = new System.Drawing.Size(15, 14);
            this.ck_EnergyCapObj1.TabIndex = 145;
            this.ck_EnergyCapObj1.Tag = "1";
            this.ck_EnergyCapObj1.UseVisualStyleBackColor = true;
            this.ck_EnergyCapObj1.CheckedChanged += new System.EventHandler(this.ck_EnergyCapObj1_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(24, 4);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(76, 16);
            this.label2.TabIndex = 144;
            this.label2.Text = "Load Profile";
            // 
            // ck_EnergyLoadProfileParameter
            // 
            this.ck_EnergyLoadProfileParameter.AutoSize = true;
            this.ck_EnergyLoadProfileParameter.Location = new System.Drawing.Point(25, 50);
            this.ck_EnergyLoadProfileParameter.Name = "ck_EnergyLoadProfileParameter";
            this.ck_EnergyLoadProfileParameter.Size = new System.Drawing.Size(204, 20);
            this.ck_EnergyLoadProfileParameter.TabIndex = 143;
            this.ck_EnergyLoadProfileParameter.Text = "Energy Load Profile Parameter";
            this.ck_EnergyLoadProfileParameter.UseVisualStyleBackColor = true;
            this.ck_EnergyLoadProfileParameter.CheckedChanged += new System.EventHandler(this.ck_EnergyLoadProfileParameter_CheckedChanged);
            // 
            // ck_EnergyLoadProfilePeriod
            // 
            this.ck_EnergyLoadProfilePeriod.AutoSize = true;
            this.ck_EnergyLoadProfilePeriod.Location = new System.Drawing.Point(25, 27);
            this.ck_EnergyLoadProfilePeriod.Name = "ck_EnergyLoadProfilePeriod";
            this.ck_EnergyLoadProfilePeriod.Size = new System.Drawing.Size(196, 20);
            this.ck_EnergyLoadProfilePeriod.TabIndex = 142;
            this.ck_EnergyLoadProfilePeriod.Text = "Energy Load Profile Period(s)";
            this.ck_EnergyLoadProfilePeriod.UseVisualStyleBackColor = true;
            this.ck_EnergyLoadProfilePeriod.CheckedChanged += new System.EventHandler(this.ck_EnergyLoadProfilePeriod_CheckedChanged);
            // 
            // tb_EnergyLoadProfilePeriod
            // 
            this.tb_EnergyLoadProfilePeriod.Location = new System.Drawing.Point(384, 27);
            this.tb_EnergyLoadProfilePeriod.Name = "tb_EnergyLoadProfilePeriod";
            this.tb_EnergyLoadProfilePeriod.Size = new System.Drawing.Size(103, 22);
            this.tb_EnergyLoadProfilePeriod.TabIndex = 4;
            this.tb_EnergyLoadProfilePeriod.Text = "1800";
            this.tb_EnergyLoadProfilePeriod.Visible = false;
            this.tb_EnergyLoadProfilePeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_UnderVoltageThreshold_KeyPress);
            // 
            // pnl_PowerLoadProfile
            // 
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerCapObj13);
            this.pnl_PowerLoadProfile.Controls.Add(this.cb_PowerCapObj14);
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerCapObj14);
            this.pnl_PowerLoadProfile.Controls.Add(this.cb_PowerCapObj13);
            this.pnl_PowerLoadProfile.Controls.Add(this.cb_PowerCapObj12);
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerCapObj12);
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerCapObj10);
            this.pnl_PowerLoadProfile.Controls.Add(this.cb_PowerCapObj11);
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerCapObj11);
            this.pnl_PowerLoadProfile.Controls.Add(this.cb_PowerCapObj10);
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerCapObj7);
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerCapObj4);
            this.pnl_PowerLoadProfile.Controls.Add(this.cb_PowerCapObj9);
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerCapObj9);
            this.pnl_PowerLoadProfile.Controls.Add(this.cb_PowerCapObj8);
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerCapObj8);
            this.pnl_PowerLoadProfile.Controls.Add(this.cb_PowerCapObj7);
            this.pnl_PowerLoadProfile.Controls.Add(this.cb_PowerCapObj6);
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerCapObj6);
            this.pnl_PowerLoadProfile.Controls.Add(this.cb_PowerCapObj5);
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerCapObj5);
            this.pnl_PowerLoadProfile.Controls.Add(this.cb_PowerCapObj4);
            this.pnl_PowerLoadProfile.Controls.Add(this.cb_PowerCapObj3);
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerCapObj3);
            this.pnl_PowerLoadProfile.Controls.Add(this.cb_PowerCapObj2);
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerCapObj2);
            this.pnl_PowerLoadProfile.Controls.Add(this.cb_PowerCapObj1);
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerCapObj1);
            this.pnl_PowerLoadProfile.Controls.Add(this.label3);
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerLoadProfileParameter);
            this.pnl_PowerLoadProfile.Controls.Add(this.ck_PowerLoadProfilePeriod);
            this.pnl_PowerLoadProfile.Controls.Add(this.tb_PowerLoadProfilePeriod);
            this.pnl_PowerLoadProfile.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_PowerLoadProfile.Location = new System.Drawing.Point(0, 739);
            this.pnl_PowerLoadProfile.Name = "pnl_PowerLoadProfile";
            this.pnl_PowerLoadProfile.Size = new System.Drawing.Size(706, 20);
            this.pnl_PowerLoadProfile.TabIndex = 5;
            this.pnl_PowerLoadProfile.Visible = false;
            // 
            // ck_PowerCapObj13
            // 
            this.ck_PowerCapObj13.AutoSize = true;
            this.ck_PowerCapObj13.Enabled = false;
            this.ck_PowerCapObj13.Location = new System.Drawing.Point(43, 195);
            this.ck_PowerCapObj13.Name = "ck_PowerCapObj13";
            this.ck_PowerCapObj13.Size = new System.Drawing.Size(15, 14);
            this.ck_PowerCapObj13.TabIndex = 174;
            this.ck_PowerCapObj13.Tag = "13";
            this.ck_PowerCapObj13.UseVisualStyleBackColor = true;
            this.ck_PowerCapObj13.CheckedChanged += new System.EventHandler(this.ck_PowerCapObj1_CheckedChanged);
            // 
            // cb_PowerCapObj14
            // 
            this.cb_PowerCapObj14.DropDownWidth = 250;
            this.cb_PowerCapObj14.Enabled = false;
            this.cb_PowerCapObj14.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PowerCapObj14.FormattingEnabled = true;
            this.cb_PowerCapObj14.Location = new System.Drawing.Point(294, 190);
            this.cb_PowerCapObj14.Name = "cb_PowerCapObj14";
            this.cb_PowerCapObj14.Size = new System.Drawing.Size(177, 23);
            this.cb_PowerCapObj14.TabIndex = 173;
            // 
            // ck_PowerCapObj14
            // 
            this.ck_PowerCapObj14.AutoSize = true;
            this.ck_PowerCapObj14.Enabled = false;
            this.ck_PowerCapObj14.Location = new System.Drawing.Point(273, 195);
            this.ck_PowerCapObj14.Name = "ck_PowerCapObj14";
            this.ck_PowerCapObj14.Size = new System.Drawing.Size(15, 14);
            this.ck_PowerCapObj14.TabIndex = 172;
            this.ck_PowerCapObj14.Tag = "14";
            this.ck_PowerCapObj14.UseVisualStyleBackColor = true;
            this.ck_PowerCapObj14.CheckedChanged += new System.EventHandler(this.ck_PowerCapObj1_CheckedChanged);
            // 
            // cb_PowerCapObj13
            // 
            this.cb_PowerCapObj13.DropDownWidth = 250;
            this.cb_PowerCapObj13.Enabled = false;
            this.cb_PowerCapObj13.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PowerCapObj13.FormattingEnabled = true;
            this.cb_PowerCapObj13.Location = new System.Drawing.Point(64, 190);
            this.cb_PowerCapObj13.Name = "cb_PowerCapObj13";
            this.cb_PowerCapObj13.Size = new System.Drawing.Size(177, 23);
            this.cb_PowerCapObj13.TabIndex = 171;
            // 
            // cb_PowerCapObj12
            // 
            this.cb_PowerCapObj12.DropDownWidth = 250;
            this.cb_PowerCapObj12.Enabled = false;
            this.cb_PowerCapObj12.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PowerCapObj12.FormattingEnabled = true;
            this.cb_PowerCapObj12.Location = new System.Drawing.Point(524, 161);
            this.cb_PowerCapObj12.Name = "cb_PowerCapObj12";
            this.cb_PowerCapObj12.Size = new System.Drawing.Size(177, 23);
            this.cb_PowerCapObj12.TabIndex = 170;
            // 
            // ck_PowerCapObj12
            // 
            this.ck_PowerCapObj12.AutoSize = true;
            this.ck_PowerCapObj12.Enabled = false;
            this.ck_PowerCapObj12.Location = new System.Drawing.Point(503, 166);
            this.ck_PowerCapObj12.Name = "ck_PowerCapObj12";
            this.ck_PowerCapObj12.Size = new System.Drawing.Size(15, 14);
            this.ck_PowerCapObj12.TabIndex = 169;
            this.ck_PowerCapObj12.Tag = "12";
            this.ck_PowerCapObj12.UseVisualStyleBackColor = true;
            this.ck_PowerCapObj12.CheckedChanged += new System.EventHandler(this.ck_PowerCapObj1_CheckedChanged);
            // 
            // ck_PowerCapObj10
            // 
            this.ck_PowerCapObj10.AutoSize = true;
            this.ck_PowerCapObj10.Enabled = false;
            this.ck_PowerCapObj10.Location = new System.Drawing.Point(43, 166);
            this.ck_PowerCapObj10.Name = "ck_PowerCapObj10";
            this.ck_PowerCapObj10.Size = new System.Drawing.Size(15, 14);
            this.ck_PowerCapObj10.TabIndex = 168;
            this.ck_PowerCapObj10.Tag = "10";
            this.ck_PowerCapObj10.UseVisualStyleBackColor = true;
            this.ck_PowerCapObj10.CheckedChanged += new System.EventHandler(this.ck_PowerCapObj1_CheckedChanged);
            // 
            // cb_PowerCapObj11
            // 
            this.cb_PowerCapObj11.DropDownWidth = 250;
            this.cb_PowerCapObj11.Enabled = false;
            this.cb_PowerCapObj11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PowerCapObj11.FormattingEnabled = true;
            this.cb_PowerCapObj11.Location = new System.Drawing.Point(294, 161);
            this.cb_PowerCapObj11.Name = "cb_PowerCapObj11";
            this.cb_PowerCapObj11.Size = new System.Drawing.Size(177, 23);
            this.cb_PowerCapObj11.TabIndex = 167;
            // 
            // ck_PowerCapObj11
            // 
            this.ck_PowerCapObj11.AutoSize = true;
            this.ck_PowerCapObj11.Enabled = false;
            this.ck_PowerCapObj11.Location = new System.Drawing.Point(273, 166);
            this.ck_PowerCapObj11.Name = "ck_PowerCapObj11";
            this.ck_PowerCapObj11.Size = new System.Drawing.Size(15, 14);
            this.ck_PowerCapObj11.TabIndex = 166;
            this.ck_PowerCapObj11.Tag = "11";
            this.ck_PowerCapObj11.UseVisualStyleBackColor = true;
            this.ck_PowerCapObj11.CheckedChanged += new System.EventHandler(this.ck_PowerCapObj1_CheckedChanged);
            // 
            // cb_PowerCapObj10
            // 
            this.cb_PowerCapObj10.DropDownWidth = 250;
            this.cb_PowerCapObj10.Enabled = false;
            this.cb_PowerCapObj10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PowerCapObj10.FormattingEnabled = true;
            this.cb_PowerCapObj10.Location = new System.Drawing.Point(64, 161);
            this.cb_PowerCapObj10.Name = "cb_PowerCapObj10";
            this.cb_PowerCapObj10.Size = new System.Drawing.Size(177, 23);
            this.cb_PowerCapObj10.TabIndex = 165;
            // 
            // ck_PowerCapObj7
            // 
            this.ck_PowerCapObj7.AutoSize = true;
            this.ck_PowerCapObj7.Enabled = false;
            this.ck_PowerCapObj7.Location = new System.Drawing.Point(43, 136);
            this.ck_PowerCapObj7.Name = "ck_PowerCapObj7";
            this.ck_PowerCapObj7.Size = new System.Drawing.Size(15, 14);
            this.ck_PowerCapObj7.TabIndex = 164;
            this.ck_PowerCapObj7.Tag = "7";
            this.ck_PowerCapObj7.UseVisualStyleBackColor = true;
            this.ck_PowerCapObj7.CheckedChanged += new System.EventHandler(this.ck_PowerCapObj1_CheckedChanged);
            // 
            // ck_PowerCapObj4
            // 
            this.ck_PowerCapObj4.AutoSize = true;
            this.ck_PowerCapObj4.Enabled = false;
            this.ck_PowerCapObj4.Location = new System.Drawing.Point(43, 106);
            this.ck_PowerCapObj4.Name = "ck_PowerCapObj4";
            this.ck_PowerCapObj4.Size = new System.Drawing.Size(15, 14);
            this.ck_PowerCapObj4.TabIndex = 163;
            this.ck_PowerCapObj4.Tag = "4";
            this.ck_PowerCapObj4.UseVisualStyleBackColor = true;
            this.ck_PowerCapObj4.CheckedChanged += new System.EventHandler(this.ck_PowerCapObj1_CheckedChanged);
            // 
            // cb_PowerCapObj9
            // 
            this.cb_PowerCapObj9.DropDownWidth = 250;
            this.cb_PowerCapObj9.Enabled = false;
            this.cb_PowerCapObj9.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PowerCapObj9.FormattingEnabled = true;
            this.cb_PowerCapObj9.Location = new System.Drawing.Point(524, 131);
            this.cb_PowerCapObj9.Name = "cb_PowerCapObj9";
            this.cb_PowerCapObj9.Size = new System.Drawing.Size(177, 23);
            this.cb_PowerCapObj9.TabIndex = 162;
            // 
            // ck_PowerCapObj9
            // 
            this.ck_PowerCapObj9.AutoSize = true;
            this.ck_PowerCapObj9.Enabled = false;
            this.ck_PowerCapObj9.Location = new System.Drawing.Point(503, 136);
            this.ck_PowerCapObj9.Name = "ck_PowerCapObj9";
            this.ck_PowerCapObj9.Size = new System.Drawing.Size(15, 14);
            this.ck_PowerCapObj9.TabIndex = 161;
            this.ck_PowerCapObj9.Tag = "9";
            this.ck_PowerCapObj9.UseVisualStyleBackColor = true;
            this.ck_PowerCapObj9.CheckedChanged += new System.EventHandler(this.ck_PowerCapObj1_CheckedChanged);
            // 
            // cb_PowerCapObj8
            // 
            this.cb_PowerCapObj8.DropDownWidth = 250;
            this.cb_PowerCapObj8.Enabled = false;
            this.cb_PowerCapObj8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PowerCapObj8.FormattingEnabled = true;
            this.cb_PowerCapObj8.Location = new System.Drawing.Point(294, 131);
            this.cb_PowerCapObj8.Name = "cb_PowerCapObj8";
            this.cb_PowerCapObj8.Size = new System.Drawing.Size(177, 23);
            this.cb_PowerCapObj8.TabIndex = 160;
            // 
            // ck_PowerCapObj8
            // 
            this.ck_PowerCapObj8.AutoSize = true;
            this.ck_PowerCapObj8.Enabled = false;
            this.ck_PowerCapObj8.Location = new System.Drawing.Point(273, 136);
            this.ck_PowerCapObj8.Name = "ck_PowerCapObj8";
            this.ck_PowerCapObj8.Size = new System.Drawing.Size(15, 14);
            this.ck_PowerCapObj8.TabIndex = 159;
            this.ck_PowerCapObj8.Tag = "8";
            this.ck_PowerCapObj8.UseVisualStyleBackColor = true;
            this.ck_PowerCapObj8.CheckedChanged += new System.EventHandler(this.ck_PowerCapObj1_CheckedChanged);
            // 
            // cb_PowerCapObj7
            // 
            this.cb_PowerCapObj7.DropDownWidth = 250;
            this.cb_PowerCapObj7.Enabled = false;
            this.cb_PowerCapObj7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PowerCapObj7.FormattingEnabled = true;
            this.cb_PowerCapObj7.Location = new System.Drawing.Point(64, 131);
            this.cb_PowerCapObj7.Name = "cb_PowerCapObj7";
            this.cb_PowerCapObj7.Size = new System.Drawing.Size(177, 23);
            this.cb_PowerCapObj7.TabIndex = 158;
            // 
            // cb_PowerCapObj6
            // 
            this.cb_PowerCapObj6.DropDownWidth = 250;
            this.cb_PowerCapObj6.Enabled = false;
            this.cb_PowerCapObj6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PowerCapObj6.FormattingEnabled = true;
            this.cb_PowerCapObj6.Location = new System.Drawing.Point(524, 101);
            this.cb_PowerCapObj6.Name = "cb_PowerCapObj6";
            this.cb_PowerCapObj6.Size = new System.Drawing.Size(177, 23);
            this.cb_PowerCapObj6.TabIndex = 157;
            // 
            // ck_PowerCapObj6
            // 
            this.ck_PowerCapObj6.AutoSize = true;
            this.ck_PowerCapObj6.Enabled = false;
            this.ck_PowerCapObj6.Location = new System.Drawing.Point(503, 106);
            this.ck_PowerCapObj6.Name = "ck_PowerCapObj6";
            this.ck_PowerCapObj6.Size = new System.Drawing.Size(15, 14);
            this.ck_PowerCapObj6.TabIndex = 156;
            this.ck_PowerCapObj6.Tag = "6";
            this.ck_PowerCapObj6.UseVisualStyleBackColor = true;
            this.ck_PowerCapObj6.CheckedChanged += new System.EventHandler(this.ck_PowerCapObj1_CheckedChanged);
            // 
            // cb_PowerCapObj5
            // 
            this.cb_PowerCapObj5.DropDownWidth = 250;
            this.cb_PowerCapObj5.Enabled = false;
            this.cb_PowerCapObj5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PowerCapObj5.FormattingEnabled = true;
            this.cb_PowerCapObj5.Location = new System.Drawing.Point(294, 101);
            this.cb_PowerCapObj5.Name = "cb_PowerCapObj5";
            this.cb_PowerCapObj5.Size = new System.Drawing.Size(177, 23);
            this.cb_PowerCapObj5.TabIndex = 155;
            // 
            // ck_PowerCapObj5
            // 
            this.ck_PowerCapObj5.AutoSize = true;
            this.ck_PowerCapObj5.Enabled = false;
            this.ck_PowerCapObj5.Location = new System.Drawing.Point(273, 106);
            this.ck_PowerCapObj5.Name = "ck_PowerCapObj5";
            this.ck_PowerCapObj5.Size = new System.Drawing.Size(15, 14);
            this.ck_PowerCapObj5.TabIndex = 154;
            this.ck_PowerCapObj5.Tag = "5";
            this.ck_PowerCapObj5.UseVisualStyleBackColor = true;
            this.ck_PowerCapObj5.CheckedChanged += new System.EventHandler(this.ck_PowerCapObj1_CheckedChanged);
            // 
            // cb_PowerCapObj4
            // 
            this.cb_PowerCapObj4.DropDownWidth = 250;
            this.cb_PowerCapObj4.Enabled = false;
            this.cb_PowerCapObj4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PowerCapObj4.FormattingEnabled = true;
            this.cb_PowerCapObj4.Location = new System.Drawing.Point(64, 101);
            this.cb_PowerCapObj4.Name = "cb_PowerCapObj4";
            this.cb_PowerCapObj4.Size = new System.Drawing.Size(177, 23);
            this.cb_PowerCapObj4.TabIndex = 153;
            // 
            // cb_PowerCapObj3
            // 
            this.cb_PowerCapObj3.DropDownWidth = 250;
            this.cb_PowerCapObj3.Enabled = false;
            this.cb_PowerCapObj3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PowerCapObj3.FormattingEnabled = true;
            this.cb_PowerCapObj3.Location = new System.Drawing.Point(525, 71);
            this.cb_PowerCapObj3.Name = "cb_PowerCapObj3";
            this.cb_PowerCapObj3.Size = new System.Drawing.Size(177, 23);
            this.cb_PowerCapObj3.TabIndex = 152;
            // 
            // ck_PowerCapObj3
            // 
            this.ck_PowerCapObj3.AutoSize = true;
            this.ck_PowerCapObj3.Enabled = false;
            this.ck_PowerCapObj3.Location = new System.Drawing.Point(504, 76);
            this.ck_PowerCapObj3.Name = "ck_PowerCapObj3";
            this.ck_PowerCapObj3.Size = new System.Drawing.Size(15, 14);
            this.ck_PowerCapObj3.TabIndex = 151;
            this.ck_PowerCapObj3.Tag = "3";
            this.ck_PowerCapObj3.UseVisualStyleBackColor = true;
            this.ck_PowerCapObj3.CheckedChanged += new System.EventHandler(this.ck_PowerCapObj1_CheckedChanged);
            // 
            // cb_PowerCapObj2
            // 
            this.cb_PowerCapObj2.DropDownWidth = 250;
            this.cb_PowerCapObj2.Enabled = false;
            this.cb_PowerCapObj2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PowerCapObj2.FormattingEnabled = true;
            this.cb_PowerCapObj2.Location = new System.Drawing.Point(295, 71);
            this.cb_PowerCapObj2.Name = "cb_PowerCapObj2";
            this.cb_PowerCapObj2.Size = new System.Drawing.Size(177, 23);
            this.cb_PowerCapObj2.TabIndex = 150;
            // 
            // ck_PowerCapObj2
            // 
            this.ck_PowerCapObj2.AutoSize = true;
            this.ck_PowerCapObj2.Enabled = false;
            this.ck_PowerCapObj2.Location = new System.Drawing.Point(274, 76);
            this.ck_PowerCapObj2.Name = "ck_PowerCapObj2";
            this.ck_PowerCapObj2.Size = new System.Drawing.Size(15, 14);
            this.ck_PowerCapObj2.TabIndex = 149;
            this.ck_PowerCapObj2.Tag = "2";
            this.ck_PowerCapObj2.UseVisualStyleBackColor = true;
            this.ck_PowerCapObj2.CheckedChanged += new System.EventHandler(this.ck_PowerCapObj1_CheckedChanged);
            // 
            // cb_PowerCapObj1
            // 
            this.cb_PowerCapObj1.DropDownWidth = 250;
            this.cb_PowerCapObj1.Enabled = false;
            this.cb_PowerCapObj1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_PowerCapObj1.FormattingEnabled = true;
            this.cb_PowerCapObj1.Location = new System.Drawing.Point(65, 71);
            this.cb_PowerCapObj1.Name = "cb_PowerCapObj1";
            this.cb_PowerCapObj1.Size = new System.Drawing.Size(177, 23);
            this.cb_PowerCapObj1.TabIndex = 148;
            // 
            // ck_PowerCapObj1
            // 
            this.ck_PowerCapObj1.AutoSize = true;
            this.ck_PowerCapObj1.Enabled = false;
            this.ck_PowerCapObj1.Location = new System.Drawing.Point(44, 76);
            this.ck_PowerCapObj1.Name = "ck_PowerCapObj1";
            this.ck_PowerCapObj1.Size = new System.Drawing.Size(15, 14);
            this.ck_PowerCapObj1.TabIndex = 145;
            this.ck_PowerCapObj1.Tag = "1";
            this.ck_PowerCapObj1.UseVisualStyleBackColor = true;
            this.ck_PowerCapObj1.CheckedChanged += new System.EventHandler(this.ck_PowerCapObj1_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(24, 4);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(116, 16);
            this.label3.TabIndex = 144;
            this.label3.Text = "Power Load Profile";
            // 
            // ck_PowerLoadProfileParameter
            // 
            this.ck_PowerLoadProfileParameter.AutoSize = true;
            this.ck_PowerLoadProfileParameter.Location = new System.Drawing.Point(25, 50);
            this.ck_PowerLoadProfileParameter.Name = "ck_PowerLoadProfileParameter";
            this.ck_PowerLoadProfileParameter.Size = new System.Drawing.Size(199, 20);
            this.ck_PowerLoadProfileParameter.TabIndex = 143;
            this.ck_PowerLoadProfileParameter.Text = "Power Load Profile Parameter";
            this.ck_PowerLoadProfileParameter.UseVisualStyleBackColor = true;
            this.ck_PowerLoadProfileParameter.CheckedChanged += new System.EventHandler(this.ck_PowerLoadProfileParameter_CheckedChanged);
            // 
            // ck_PowerLoadProfilePeriod
            // 
            this.ck_PowerLoadProfilePeriod.AutoSize = true;
            this.ck_PowerLoadProfilePeriod.Location = new System.Drawing.Point(25, 27);
            this.ck_PowerLoadProfilePeriod.Name = "ck_PowerLoadProfilePeriod";
            this.ck_PowerLoadProfilePeriod.Size = new System.Drawing.Size(191, 20);
            this.ck_PowerLoadProfilePeriod.TabIndex = 142;
            this.ck_PowerLoadProfilePeriod.Text = "Power Load Profile Period(s)";
            this.ck_PowerLoadProfilePeriod.UseVisualStyleBackColor = true;
            // 
            // tb_PowerLoadProfilePeriod
            // 
            this.tb_PowerLoadProfilePeriod.Location = new System.Drawing.Point(248, 25);
            this.tb_PowerLoadProfilePeriod.Name = "tb_PowerLoadProfilePeriod";
            this.tb_PowerLoadProfilePeriod.Size = new System.Drawing.Size(103, 22);
            this.tb_PowerLoadProfilePeriod.TabIndex = 4;
            this.tb_PowerLoadProfilePeriod.Text = "1800";
            this.tb_PowerLoadProfilePeriod.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_UnderVoltageThreshold_KeyPress);
            // 
            // uc_EnergyLoadProfile
            // 
            this.uc_EnergyLoadProfile.Dock = System.Windows.Forms.DockStyle.Top;
            this.uc_EnergyLoadProfile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uc_EnergyLoadProfile.Location = new System.Drawing.Point(0, 210);
            this.uc_EnergyLoadProfile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uc_EnergyLoadProfile.Name = "uc_EnergyLoadProfile";
            this.uc_EnergyLoadProfile.Size = new System.Drawing.Size(706, 267);
            this.uc_EnergyLoadProfile.TabIndex = 6;
            // 
            // uc_PowerLoadProfile
            // 
            this.uc_PowerLoadProfile.Dock = System.Windows.Forms.DockStyle.Top;
            this.uc_PowerLoadProfile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.uc_PowerLoadProfile.Location = new System.Drawing.Point(0, 477);
            this.uc_PowerLoadProfile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.uc_PowerLoadProfile.Name = "uc_PowerLoadProfile";
            this.uc_PowerLoadProfile.Size = new System.Drawing.Size(706, 262);
            this.uc_PowerLoadProfile.TabIndex = 2;
            // 
            // ProgramScriptControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "ProgramScriptControl";
            this.Size = new System.Drawing.Size(723, 476);
            this.Load += new System.EventHandler(this.ProgramScriptControl_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.panel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Rate6)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Rate5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Rate4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Rate3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Rate2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Rate1)).EndInit();
            this.pnl_EnergyLoadProfile.ResumeLayout(false);
            this.pnl_EnergyLoadProfile.PerformLayout();
            this.pnl_PowerLoadProfile.ResumeLayout(false);
            this.pnl_PowerLoadProfile.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.TextBox tb_OverVoltageThreshold;
        private System.Windows.Forms.TextBox tb_UnderVoltageThreshold;
        private System.Windows.Forms.TextBox tb_SPPASerialNumber;
        private System.Windows.Forms.RadioButton rb_ExportEnergySettingDisable;
        private System.Windows.Forms.RadioButton rb_ExportEnergySettingEnable;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.DateTimePicker dtp_ActTime;
        private System.Windows.Forms.NumericUpDown ud_Rate6;
        protected System.Windows.Forms.DateTimePicker dtp_Time6;
        private System.Windows.Forms.NumericUpDown ud_Rate5;
        protected System.Windows.Forms.DateTimePicker dtp_Time5;
        private System.Windows.Forms.NumericUpDown ud_Rate4;
        protected System.Windows.Forms.DateTimePicker dtp_Time4;
        private System.Windows.Forms.NumericUpDown ud_Rate3;
        protected System.Windows.Forms.DateTimePicker dtp_Time3;
        private System.Windows.Forms.NumericUpDown ud_Rate2;
        protected System.Windows.Forms.DateTimePicker dtp_Time2;
        protected System.Windows.Forms.DateTimePicker dtp_Time1;
        protected System.Windows.Forms.DateTimePicker dtp_ActDate;
        private System.Windows.Forms.Panel pnl_EnergyLoadProfile;
        private System.Windows.Forms.TextBox tb_CommitScheduledPackage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_EnergyLoadProfilePeriod;
        private System.Windows.Forms.CheckBox ck_EnergyCapObj1;
        private System.Windows.Forms.ComboBox cb_EnergyCapObj3;
        private System.Windows.Forms.CheckBox ck_EnergyCapObj3;
        private System.Windows.Forms.ComboBox cb_EnergyCapObj2;
        private System.Windows.Forms.CheckBox ck_EnergyCapObj2;
        private System.Windows.Forms.ComboBox cb_EnergyCapObj1;
        private System.Windows.Forms.CheckBox ck_EnergyCapObj10;
        private System.Windows.Forms.ComboBox cb_EnergyCapObj11;
        private System.Windows.Forms.CheckBox ck_EnergyCapObj11;
        private System.Windows.Forms.ComboBox cb_EnergyCapObj10;
        private System.Windows.Forms.CheckBox ck_EnergyCapObj7;
        private System.Windows.Forms.CheckBox ck_EnergyCapObj4;
        private System.Windows.Forms.ComboBox cb_EnergyCapObj9;
        private System.Windows.Forms.CheckBox ck_EnergyCapObj9;
        private System.Windows.Forms.ComboBox cb_EnergyCapObj8;
        private System.Windows.Forms.CheckBox ck_EnergyCapObj8;
        private System.Windows.Forms.ComboBox cb_EnergyCapObj7;
        private System.Windows.Forms.ComboBox cb_EnergyCapObj6;
        private System.Windows.Forms.CheckBox ck_EnergyCapObj6;
        private System.Windows.Forms.ComboBox cb_EnergyCapObj5;
        private System.Windows.Forms.CheckBox ck_EnergyCapObj5;
        private System.Windows.Forms.ComboBox cb_EnergyCapObj4;
        private System.Windows.Forms.Panel pnl_PowerLoadProfile;
        private System.Windows.Forms.CheckBox ck_PowerCapObj13;
        private System.Windows.Forms.ComboBox cb_PowerCapObj14;
        private System.Windows.Forms.CheckBox ck_PowerCapObj14;
        private System.Windows.Forms.ComboBox cb_PowerCapObj13;
        private System.Windows.Forms.ComboBox cb_PowerCapObj12;
        private System.Windows.Forms.CheckBox ck_PowerCapObj12;
        private System.Windows.Forms.CheckBox ck_PowerCapObj10;
        private System.Windows.Forms.ComboBox cb_PowerCapObj11;
        private System.Windows.Forms.CheckBox ck_PowerCapObj11;
        private System.Windows.Forms.ComboBox cb_PowerCapObj10;
        private System.Windows.Forms.CheckBox ck_PowerCapObj7;
        private System.Windows.Forms.CheckBox ck_PowerCapObj4;
        private System.Windows.Forms.ComboBox cb_PowerCapObj9;
        private System.Windows.Forms.CheckBox ck_PowerCapObj9;
        private System.Windows.Forms.ComboBox cb_PowerCapObj8;
        private System.Windows.Forms.CheckBox ck_PowerCapObj8;
        private System.Windows.Forms.ComboBox cb_PowerCapObj7;
        private System.Windows.Forms.ComboBox cb_PowerCapObj6;
        private System.Windows.Forms.CheckBox ck_PowerCapObj6;
        private System.Windows.Forms.ComboBox cb_PowerCapObj5;
        private System.Windows.Forms.CheckBox ck_PowerCapObj5;
        private System.Windows.Forms.ComboBox cb_PowerCapObj4;
        private System.Windows.Forms.ComboBox cb_PowerCapObj3;
        private System.Windows.Forms.CheckBox ck_PowerCapObj3;
        private System.Windows.Forms.ComboBox cb_PowerCapObj2;
        private System.Windows.Forms.CheckBox ck_PowerCapObj2;
        private System.Windows.Forms.ComboBox cb_PowerCapObj1;
        private System.Windows.Forms.CheckBox ck_PowerCapObj1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_PowerLoadProfilePeriod;
        private System.Windows.Forms.NumericUpDown ud_Rate1;
        protected System.Windows.Forms.CheckBox ck_SPPASerialNumber;
        protected System.Windows.Forms.CheckBox ck_OverVoltageThreshold;
        protected System.Windows.Forms.CheckBox ck_UnderVoltageThreshold;
        protected System.Windows.Forms.CheckBox ck_ExportEnergySetting;
        protected System.Windows.Forms.CheckBox ck_Time1;
        protected System.Windows.Forms.CheckBox ck_ScheduledPackageActivationDate;
        protected System.Windows.Forms.CheckBox ck_Rate6;
        protected System.Windows.Forms.CheckBox ck_Time6;
        protected System.Windows.Forms.CheckBox ck_Rate5;
        protected System.Windows.Forms.CheckBox ck_Time5;
        protected System.Windows.Forms.CheckBox ck_Rate4;
        protected System.Windows.Forms.CheckBox ck_Time4;
        protected System.Windows.Forms.CheckBox ck_Rate3;
        protected System.Windows.Forms.CheckBox ck_Time3;
        protected System.Windows.Forms.CheckBox ck_Rate2;
        protected System.Windows.Forms.CheckBox ck_Time2;
        protected System.Windows.Forms.CheckBox ck_Rate1;
        protected System.Windows.Forms.CheckBox ck_CommitScheduledPackage;
        protected System.Windows.Forms.CheckBox ck_EnergyLoadProfileParameter;
        protected System.Windows.Forms.CheckBox ck_EnergyLoadProfilePeriod;
        protected System.Windows.Forms.CheckBox ck_PowerLoadProfileParameter;
        protected System.Windows.Forms.CheckBox ck_PowerLoadProfilePeriod;
        private System.Windows.Forms.ComboBox cb_energyProfilePeriod;
        private UcLoadProfile uc_PowerLoadProfile;
        private UcLoadProfile uc_EnergyLoadProfile;
    }
}
