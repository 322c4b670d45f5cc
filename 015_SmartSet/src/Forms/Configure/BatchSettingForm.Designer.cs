namespace SmartSet.Forms.Configure
{
    partial class BatchSettingForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.ck_sel = new System.Windows.Forms.CheckBox();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_Save = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.gb_Synchronise = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_TariffSwitchTime = new System.Windows.Forms.CheckBox();
            this.cb_Holiday = new System.Windows.Forms.CheckBox();
            this.cb_PassiveTariff = new System.Windows.Forms.CheckBox();
            this.cb_DefaultTariff = new System.Windows.Forms.CheckBox();
            this.cb_DisplayList = new System.Windows.Forms.CheckBox();
            this.gb_Time = new System.Windows.Forms.GroupBox();
            this.cb_SyncLimit = new System.Windows.Forms.CheckBox();
            this.cb_TimeZone = new System.Windows.Forms.CheckBox();
            this.cb_Calendar = new System.Windows.Forms.CheckBox();
            this.cb_DaylightSaving = new System.Windows.Forms.CheckBox();
            this.cb_LogFile = new System.Windows.Forms.CheckBox();
            this.cb_LoadControl = new System.Windows.Forms.CheckBox();
            this.cb_Metrology = new System.Windows.Forms.CheckBox();
            this.cb_PowerQualityParameter = new System.Windows.Forms.CheckBox();
            this.cb_EnergyParameter = new System.Windows.Forms.CheckBox();
            this.cb_DemandManagement = new System.Windows.Forms.CheckBox();
            this.cb_BillingManagement = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gb_Synchronise.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_Time.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ck_sel);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_Save);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 46);
            this.panel1.TabIndex = 1;
            // 
            // ck_sel
            // 
            this.ck_sel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ck_sel.AutoSize = true;
            this.ck_sel.Location = new System.Drawing.Point(41, 13);
            this.ck_sel.Name = "ck_sel";
            this.ck_sel.Size = new System.Drawing.Size(83, 20);
            this.ck_sel.TabIndex = 0;
            this.ck_sel.Text = "Check All";
            this.ck_sel.UseVisualStyleBackColor = true;
            this.ck_sel.CheckedChanged += new System.EventHandler(this.ck_sel_CheckedChanged);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(505, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 3;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_Save
            // 
            this.btn_Save.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Save.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Save.Location = new System.Drawing.Point(257, 4);
            this.btn_Save.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Save.Name = "btn_Save";
            this.btn_Save.Size = new System.Drawing.Size(111, 38);
            this.btn_Save.TabIndex = 1;
            this.btn_Save.Text = "Save to file";
            this.btn_Save.UseVisualStyleBackColor = true;
            this.btn_Save.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(381, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 2;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(625, 485);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.gb_Synchronise);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(617, 456);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Synchronise";
            // 
            // gb_Synchronise
            // 
            this.gb_Synchronise.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_Synchronise.Controls.Add(this.groupBox1);
            this.gb_Synchronise.Controls.Add(this.cb_DisplayList);
            this.gb_Synchronise.Controls.Add(this.gb_Time);
            this.gb_Synchronise.Controls.Add(this.cb_LogFile);
            this.gb_Synchronise.Controls.Add(this.cb_LoadControl);
            this.gb_Synchronise.Controls.Add(this.cb_Metrology);
            this.gb_Synchronise.Controls.Add(this.cb_PowerQualityParameter);
            this.gb_Synchronise.Controls.Add(this.cb_EnergyParameter);
            this.gb_Synchronise.Controls.Add(this.cb_DemandManagement);
            this.gb_Synchronise.Controls.Add(this.cb_BillingManagement);
            this.gb_Synchronise.Location = new System.Drawing.Point(24, 17);
            this.gb_Synchronise.Name = "gb_Synchronise";
            this.gb_Synchronise.Size = new System.Drawing.Size(566, 410);
            this.gb_Synchronise.TabIndex = 0;
            this.gb_Synchronise.TabStop = false;
            this.gb_Synchronise.Text = "Synchronise";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_TariffSwitchTime);
            this.groupBox1.Controls.Add(this.cb_Holiday);
            this.groupBox1.Controls.Add(this.cb_PassiveTariff);
            this.groupBox1.Controls.Add(this.cb_DefaultTariff);
            this.groupBox1.Location = new System.Drawing.Point(28, 111);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(515, 66);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Tariff";
            // 
            // cb_TariffSwitchTime
            // 
            this.cb_TariffSwitchTime.AutoSize = true;
            this.cb_TariffSwitchTime.Location = new System.Drawing.Point(384, 29);
            this.cb_TariffSwitchTime.Name = "cb_TariffSwitchTime";
            this.cb_TariffSwitchTime.Size = new System.Drawing.Size(124, 20);
            this.cb_TariffSwitchTime.TabIndex = 3;
            this.cb_TariffSwitchTime.Text = "Tariff switch time";
            this.cb_TariffSwitchTime.UseVisualStyleBackColor = true;
            // 
            // cb_Holiday
            // 
            this.cb_Holiday.AutoSize = true;
            this.cb_Holiday.Location = new System.Drawing.Point(274, 29);
            this.cb_Holiday.Name = "cb_Holiday";
            this.cb_Holiday.Size = new System.Drawing.Size(70, 20);
            this.cb_Holiday.TabIndex = 2;
            this.cb_Holiday.Text = "Holiday";
            this.cb_Holiday.UseVisualStyleBackColor = true;
            // 
            // cb_PassiveTariff
            // 
            this.cb_PassiveTariff.AutoSize = true;
            this.cb_PassiveTariff.Location = new System.Drawing.Point(20, 29);
            this.cb_PassiveTariff.Name = "cb_PassiveTariff";
            this.cb_PassiveTariff.Size = new System.Drawing.Size(100, 20);
            this.cb_PassiveTariff.TabIndex = 0;
            this.cb_PassiveTariff.Text = "Passive tariff";
            this.cb_PassiveTariff.UseVisualStyleBackColor = true;
            // 
            // cb_DefaultTariff
            // 
            this.cb_DefaultTariff.AutoSize = true;
            this.cb_DefaultTariff.Location = new System.Drawing.Point(136, 29);
            this.cb_DefaultTariff.Name = "cb_DefaultTariff";
            this.cb_DefaultTariff.Size = new System.Drawing.Size(95, 20);
            this.cb_DefaultTariff.TabIndex = 1;
            this.cb_DefaultTariff.Text = "Default tariff";
            this.cb_DefaultTariff.UseVisualStyleBackColor = true;
            // 
            // cb_DisplayList
            // 
            this.cb_DisplayList.AutoSize = true;
            this.cb_DisplayList.Location = new System.Drawing.Point(342, 209);
            this.cb_DisplayList.Name = "cb_DisplayList";
            this.cb_DisplayList.Size = new System.Drawing.Size(91, 20);
            this.cb_DisplayList.TabIndex = 3;
            this.cb_DisplayList.Text = "Display list";
            this.cb_DisplayList.UseVisualStyleBackColor = true;
            // 
            // gb_Time
            // 
            this.gb_Time.Controls.Add(this.cb_SyncLimit);
            this.gb_Time.Controls.Add(this.cb_TimeZone);
            this.gb_Time.Controls.Add(this.cb_Calendar);
            this.gb_Time.Controls.Add(this.cb_DaylightSaving);
            this.gb_Time.Location = new System.Drawing.Point(28, 36);
            this.gb_Time.Name = "gb_Time";
            this.gb_Time.Size = new System.Drawing.Size(515, 66);
            this.gb_Time.TabIndex = 0;
            this.gb_Time.TabStop = false;
            this.gb_Time.Text = "Time setup";
            // 
            // cb_SyncLimit
            // 
            this.cb_SyncLimit.AutoSize = true;
            this.cb_SyncLimit.Location = new System.Drawing.Point(137, 30);
            this.cb_SyncLimit.Name = "cb_SyncLimit";
            this.cb_SyncLimit.Size = new System.Drawing.Size(85, 20);
            this.cb_SyncLimit.TabIndex = 1;
            this.cb_SyncLimit.Text = "Sync limit";
            this.cb_SyncLimit.UseVisualStyleBackColor = true;
            // 
            // cb_TimeZone
            // 
            this.cb_TimeZone.AutoSize = true;
            this.cb_TimeZone.Location = new System.Drawing.Point(275, 30);
            this.cb_TimeZone.Name = "cb_TimeZone";
            this.cb_TimeZone.Size = new System.Drawing.Size(87, 20);
            this.cb_TimeZone.TabIndex = 2;
            this.cb_TimeZone.Text = "Time zone";
            this.cb_TimeZone.UseVisualStyleBackColor = true;
            // 
            // cb_Calendar
            // 
            this.cb_Calendar.AutoSize = true;
            this.cb_Calendar.Location = new System.Drawing.Point(21, 30);
            this.cb_Calendar.Name = "cb_Calendar";
            this.cb_Calendar.Size = new System.Drawing.Size(78, 20);
            this.cb_Calendar.TabIndex = 0;
            this.cb_Calendar.Text = "Calendar";
            this.cb_Calendar.UseVisualStyleBackColor = true;
            // 
            // cb_DaylightSaving
            // 
            this.cb_DaylightSaving.AutoSize = true;
            this.cb_DaylightSaving.Location = new System.Drawing.Point(385, 30);
            this.cb_DaylightSaving.Name = "cb_DaylightSaving";
            this.cb_DaylightSaving.Size = new System.Drawing.Size(114, 20);
            this.cb_DaylightSaving.TabIndex = 3;
            this.cb_DaylightSaving.Text = "Daylight saving";
            this.cb_DaylightSaving.UseVisualStyleBackColor = true;
            // 
            // cb_LogFile
            // 
            this.cb_LogFile.AutoSize = true;
            this.cb_LogFile.Location = new System.Drawing.Point(342, 353);
            this.cb_LogFile.Name = "cb_LogFile";
            this.cb_LogFile.Size = new System.Drawing.Size(130, 20);
            this.cb_LogFile.TabIndex = 9;
            this.cb_LogFile.Text = "Log file parameter";
            this.cb_LogFile.UseVisualStyleBackColor = true;
            // 
            // cb_LoadControl
            // 
            this.cb_LoadControl.AutoSize = true;
            this.cb_LoadControl.Location = new System.Drawing.Point(342, 305);
            this.cb_LoadControl.Name = "cb_LoadControl";
            this.cb_LoadControl.Size = new System.Drawing.Size(160, 20);
            this.cb_LoadControl.TabIndex = 7;
            this.cb_LoadControl.Text = "Load control parameter";
            this.cb_LoadControl.UseVisualStyleBackColor = true;
            // 
            // cb_Metrology
            // 
            this.cb_Metrology.AutoSize = true;
            this.cb_Metrology.Location = new System.Drawing.Point(342, 257);
            this.cb_Metrology.Name = "cb_Metrology";
            this.cb_Metrology.Size = new System.Drawing.Size(146, 20);
            this.cb_Metrology.TabIndex = 5;
            this.cb_Metrology.Text = "Metrology parameter";
            this.cb_Metrology.UseVisualStyleBackColor = true;
            // 
            // cb_PowerQualityParameter
            // 
            this.cb_PowerQualityParameter.AutoSize = true;
            this.cb_PowerQualityParameter.Location = new System.Drawing.Point(44, 353);
            this.cb_PowerQualityParameter.Name = "cb_PowerQualityParameter";
            this.cb_PowerQualityParameter.Size = new System.Drawing.Size(233, 20);
            this.cb_PowerQualityParameter.TabIndex = 8;
            this.cb_PowerQualityParameter.Text = "Power quality load profile parameter";
            this.cb_PowerQualityParameter.UseVisualStyleBackColor = true;
            // 
            // cb_EnergyParameter
            // 
            this.cb_EnergyParameter.AutoSize = true;
            this.cb_EnergyParameter.Location = new System.Drawing.Point(44, 305);
            this.cb_EnergyParameter.Name = "cb_EnergyParameter";
            this.cb_EnergyParameter.Size = new System.Drawing.Size(196, 20);
            this.cb_EnergyParameter.TabIndex = 6;
            this.cb_EnergyParameter.Text = "Energy load profile parameter";
            this.cb_EnergyParameter.UseVisualStyleBackColor = true;
            // 
            // cb_DemandManagement
            // 
            this.cb_DemandManagement.AutoSize = true;
            this.cb_DemandManagement.Location = new System.Drawing.Point(44, 257);
            this.cb_DemandManagement.Name = "cb_DemandManagement";
            this.cb_DemandManagement.Size = new System.Drawing.Size(154, 20);
            this.cb_DemandManagement.TabIndex = 2;
            this.cb_DemandManagement.Text = "Demand management";
            this.cb_DemandManagement.UseVisualStyleBackColor = true;
            // 
            // cb_BillingManagement
            // 
            this.cb_BillingManagement.AutoSize = true;
            this.cb_BillingManagement.Location = new System.Drawing.Point(44, 209);
            this.cb_BillingManagement.Name = "cb_BillingManagement";
            this.cb_BillingManagement.Size = new System.Drawing.Size(141, 20);
            this.cb_BillingManagement.TabIndex = 4;
            this.cb_BillingManagement.Text = "Billing management";
            this.cb_BillingManagement.UseVisualStyleBackColor = true;
            // 
            // BatchSettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "BatchSettingForm";
            this.Text = "BatchSettingForm";
            this.Load += new System.EventHandler(this.BatchSettingForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gb_Synchronise.ResumeLayout(false);
            this.gb_Synchronise.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_Time.ResumeLayout(false);
            this.gb_Time.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_Save;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.GroupBox gb_Synchronise;
        private System.Windows.Forms.CheckBox cb_DemandManagement;
        private System.Windows.Forms.CheckBox cb_BillingManagement;
        private System.Windows.Forms.CheckBox cb_DefaultTariff;
        private System.Windows.Forms.CheckBox cb_DisplayList;
        private System.Windows.Forms.CheckBox cb_LogFile;
        private System.Windows.Forms.CheckBox cb_LoadControl;
        private System.Windows.Forms.CheckBox cb_Metrology;
        private System.Windows.Forms.CheckBox cb_PowerQualityParameter;
        private System.Windows.Forms.CheckBox cb_EnergyParameter;
        private System.Windows.Forms.CheckBox ck_sel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cb_TariffSwitchTime;
        private System.Windows.Forms.CheckBox cb_Holiday;
        private System.Windows.Forms.CheckBox cb_PassiveTariff;
        protected System.Windows.Forms.CheckBox cb_DaylightSaving;
        protected System.Windows.Forms.CheckBox cb_TimeZone;
        protected System.Windows.Forms.CheckBox cb_SyncLimit;
        protected System.Windows.Forms.GroupBox gb_Time;
        protected System.Windows.Forms.CheckBox cb_Calendar;
    }
}
