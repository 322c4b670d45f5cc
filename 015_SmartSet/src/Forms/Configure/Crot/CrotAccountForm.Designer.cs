namespace SmartSet.Forms.Configure.Crot
{
    partial class CrotAccountForm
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_ReadNormalAccount = new System.Windows.Forms.Button();
            this.btn_ReadWeekendAccount = new System.Windows.Forms.Button();
            this.btn_ReadHolidayAccount = new System.Windows.Forms.Button();
            this.tb_NormalAccount = new System.Windows.Forms.TextBox();
            this.lab_NormalAccount = new System.Windows.Forms.Label();
            this.tb_WeekendAccount = new System.Windows.Forms.TextBox();
            this.lab_WeekendAccount = new System.Windows.Forms.Label();
            this.tb_HolidayAccount = new System.Windows.Forms.TextBox();
            this.lab_HolidayAccount = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btn_ResetEmergencyCredit = new System.Windows.Forms.Button();
            this.btn_SetEmergencyCredit = new System.Windows.Forms.Button();
            this.btn_ReadEmergencyCredit = new System.Windows.Forms.Button();
            this.tb_EmergencyCredit = new System.Windows.Forms.TextBox();
            this.lab_EmergencyCredit = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_SetEndTime = new System.Windows.Forms.Button();
            this.btn_SetStartTime = new System.Windows.Forms.Button();
            this.maskedTextBox1 = new System.Windows.Forms.MaskedTextBox();
            this.btn_ReadEndTime = new System.Windows.Forms.Button();
            this.btn_ReadStartTime = new System.Windows.Forms.Button();
            this.tb_EndTime = new System.Windows.Forms.TextBox();
            this.lab_EndTime = new System.Windows.Forms.Label();
            this.tb_StartTime = new System.Windows.Forms.TextBox();
            this.lab_StartTime = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cb_ManualSwitch = new System.Windows.Forms.ComboBox();
            this.btn_SetManualSwitch = new System.Windows.Forms.Button();
            this.btn_ReadManualSwitch = new System.Windows.Forms.Button();
            this.lab_ManualSwitch = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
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
            this.tabPage1.Controls.Add(this.groupBox4);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Text = "Misc";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.btn_ReadNormalAccount);
            this.groupBox1.Controls.Add(this.btn_ReadWeekendAccount);
            this.groupBox1.Controls.Add(this.btn_ReadHolidayAccount);
            this.groupBox1.Controls.Add(this.tb_NormalAccount);
            this.groupBox1.Controls.Add(this.lab_NormalAccount);
            this.groupBox1.Controls.Add(this.tb_WeekendAccount);
            this.groupBox1.Controls.Add(this.lab_WeekendAccount);
            this.groupBox1.Controls.Add(this.tb_HolidayAccount);
            this.groupBox1.Controls.Add(this.lab_HolidayAccount);
            this.groupBox1.Location = new System.Drawing.Point(47, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(548, 167);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Account(lipa)";
            this.groupBox1.Visible = false;
            // 
            // btn_ReadNormalAccount
            // 
            this.btn_ReadNormalAccount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadNormalAccount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadNormalAccount.Location = new System.Drawing.Point(417, 126);
            this.btn_ReadNormalAccount.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadNormalAccount.Name = "btn_ReadNormalAccount";
            this.btn_ReadNormalAccount.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadNormalAccount.TabIndex = 48;
            this.btn_ReadNormalAccount.Text = "Read";
            this.btn_ReadNormalAccount.UseVisualStyleBackColor = true;
            this.btn_ReadNormalAccount.Click += new System.EventHandler(this.btn_ReadNormalAccount_Click);
            // 
            // btn_ReadWeekendAccount
            // 
            this.btn_ReadWeekendAccount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadWeekendAccount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadWeekendAccount.Location = new System.Drawing.Point(417, 80);
            this.btn_ReadWeekendAccount.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadWeekendAccount.Name = "btn_ReadWeekendAccount";
            this.btn_ReadWeekendAccount.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadWeekendAccount.TabIndex = 46;
            this.btn_ReadWeekendAccount.Text = "Read";
            this.btn_ReadWeekendAccount.UseVisualStyleBackColor = true;
            this.btn_ReadWeekendAccount.Click += new System.EventHandler(this.btn_ReadWeekendAccount_Click);
            // 
            // btn_ReadHolidayAccount
            // 
            this.btn_ReadHolidayAccount.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadHolidayAccount.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadHolidayAccount.Location = new System.Drawing.Point(417, 34);
            this.btn_ReadHolidayAccount.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadHolidayAccount.Name = "btn_ReadHolidayAccount";
            this.btn_ReadHolidayAccount.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadHolidayAccount.TabIndex = 44;
            this.btn_ReadHolidayAccount.Text = "Read";
            this.btn_ReadHolidayAccount.UseVisualStyleBackColor = true;
            this.btn_ReadHolidayAccount.Click += new System.EventHandler(this.btn_ReadHolidayAccount_Click);
            // 
            // tb_NormalAccount
            // 
            this.tb_NormalAccount.Location = new System.Drawing.Point(301, 128);
            this.tb_NormalAccount.Name = "tb_NormalAccount";
            this.tb_NormalAccount.Size = new System.Drawing.Size(100, 22);
            this.tb_NormalAccount.TabIndex = 5;
            // 
            // lab_NormalAccount
            // 
            this.lab_NormalAccount.AutoSize = true;
            this.lab_NormalAccount.Location = new System.Drawing.Point(45, 131);
            this.lab_NormalAccount.Name = "lab_NormalAccount";
            this.lab_NormalAccount.Size = new System.Drawing.Size(232, 16);
            this.lab_NormalAccount.TabIndex = 4;
            this.lab_NormalAccount.Text = "Accumulative recharge normal account";
            // 
            // tb_WeekendAccount
            // 
            this.tb_WeekendAccount.Location = new System.Drawing.Point(301, 82);
            this.tb_WeekendAccount.Name = "tb_WeekendAccount";
            this.tb_WeekendAccount.Size = new System.Drawing.Size(100, 22);
            this.tb_WeekendAccount.TabIndex = 3;
            // 
            // lab_WeekendAccount
            // 
            this.lab_WeekendAccount.AutoSize = true;
            this.lab_WeekendAccount.Location = new System.Drawing.Point(45, 85);
            this.lab_WeekendAccount.Name = "lab_WeekendAccount";
            this.lab_WeekendAccount.Size = new System.Drawing.Size(244, 16);
            this.lab_WeekendAccount.TabIndex = 2;
            this.lab_WeekendAccount.Text = "Accumulative recharge weekend account";
            // 
            // tb_HolidayAccount
            // 
            this.tb_HolidayAccount.Location = new System.Drawing.Point(301, 36);
            this.tb_HolidayAccount.Name = "tb_HolidayAccount";
            this.tb_HolidayAccount.Size = new System.Drawing.Size(100, 22);
            this.tb_HolidayAccount.TabIndex = 1;
            // 
            // lab_HolidayAccount
            // 
            this.lab_HolidayAccount.AutoSize = true;
            this.lab_HolidayAccount.Location = new System.Drawing.Point(45, 39);
            this.lab_HolidayAccount.Name = "lab_HolidayAccount";
            this.lab_HolidayAccount.Size = new System.Drawing.Size(234, 16);
            this.lab_HolidayAccount.TabIndex = 0;
            this.lab_HolidayAccount.Text = "Accumulative recharge holiday account";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btn_ResetEmergencyCredit);
            this.groupBox2.Controls.Add(this.btn_SetEmergencyCredit);
            this.groupBox2.Controls.Add(this.btn_ReadEmergencyCredit);
            this.groupBox2.Controls.Add(this.tb_EmergencyCredit);
            this.groupBox2.Controls.Add(this.lab_EmergencyCredit);
            this.groupBox2.Location = new System.Drawing.Point(47, 213);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(548, 67);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Emergency credit(lipa)";
            this.groupBox2.Visible = false;
            // 
            // btn_ResetEmergencyCredit
            // 
            this.btn_ResetEmergencyCredit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ResetEmergencyCredit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ResetEmergencyCredit.Location = new System.Drawing.Point(479, 36);
            this.btn_ResetEmergencyCredit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ResetEmergencyCredit.Name = "btn_ResetEmergencyCredit";
            this.btn_ResetEmergencyCredit.Size = new System.Drawing.Size(53, 26);
            this.btn_ResetEmergencyCredit.TabIndex = 52;
            this.btn_ResetEmergencyCredit.Text = "Reset";
            this.btn_ResetEmergencyCredit.UseVisualStyleBackColor = true;
            this.btn_ResetEmergencyCredit.Visible = false;
            this.btn_ResetEmergencyCredit.Click += new System.EventHandler(this.btn_ResetEmergencyCredit_Click);
            // 
            // btn_SetEmergencyCredit
            // 
            this.btn_SetEmergencyCredit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetEmergencyCredit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetEmergencyCredit.Location = new System.Drawing.Point(479, 11);
            this.btn_SetEmergencyCredit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetEmergencyCredit.Name = "btn_SetEmergencyCredit";
            this.btn_SetEmergencyCredit.Size = new System.Drawing.Size(53, 26);
            this.btn_SetEmergencyCredit.TabIndex = 51;
            this.btn_SetEmergencyCredit.Text = "Set";
            this.btn_SetEmergencyCredit.UseVisualStyleBackColor = true;
            this.btn_SetEmergencyCredit.Visible = false;
            this.btn_SetEmergencyCredit.Click += new System.EventHandler(this.btn_SetEmergencyCredit_Click);
            // 
            // btn_ReadEmergencyCredit
            // 
            this.btn_ReadEmergencyCredit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadEmergencyCredit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadEmergencyCredit.Location = new System.Drawing.Point(417, 24);
            this.btn_ReadEmergencyCredit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadEmergencyCredit.Name = "btn_ReadEmergencyCredit";
            this.btn_ReadEmergencyCredit.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadEmergencyCredit.TabIndex = 50;
            this.btn_ReadEmergencyCredit.Text = "Read";
            this.btn_ReadEmergencyCredit.UseVisualStyleBackColor = true;
            this.btn_ReadEmergencyCredit.Click += new System.EventHandler(this.btn_ReadEmergencyCredit_Click);
            // 
            // tb_EmergencyCredit
            // 
            this.tb_EmergencyCredit.Location = new System.Drawing.Point(301, 26);
            this.tb_EmergencyCredit.Name = "tb_EmergencyCredit";
            this.tb_EmergencyCredit.Size = new System.Drawing.Size(100, 22);
            this.tb_EmergencyCredit.TabIndex = 6;
            // 
            // lab_EmergencyCredit
            // 
            this.lab_EmergencyCredit.AutoSize = true;
            this.lab_EmergencyCredit.Location = new System.Drawing.Point(45, 29);
            this.lab_EmergencyCredit.Name = "lab_EmergencyCredit";
            this.lab_EmergencyCredit.Size = new System.Drawing.Size(188, 16);
            this.lab_EmergencyCredit.TabIndex = 0;
            this.lab_EmergencyCredit.Text = "Initial limit for emergency credit";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox3.Controls.Add(this.btn_SetEndTime);
            this.groupBox3.Controls.Add(this.btn_SetStartTime);
            this.groupBox3.Controls.Add(this.maskedTextBox1);
            this.groupBox3.Controls.Add(this.btn_ReadEndTime);
            this.groupBox3.Controls.Add(this.btn_ReadStartTime);
            this.groupBox3.Controls.Add(this.tb_EndTime);
            this.groupBox3.Controls.Add(this.lab_EndTime);
            this.groupBox3.Controls.Add(this.tb_StartTime);
            this.groupBox3.Controls.Add(this.lab_StartTime);
            this.groupBox3.Location = new System.Drawing.Point(47, 111);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(548, 135);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Alarm close time";
            // 
            // btn_SetEndTime
            // 
            this.btn_SetEndTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetEndTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetEndTime.Location = new System.Drawing.Point(479, 83);
            this.btn_SetEndTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetEndTime.Name = "btn_SetEndTime";
            this.btn_SetEndTime.Size = new System.Drawing.Size(53, 26);
            this.btn_SetEndTime.TabIndex = 53;
            this.btn_SetEndTime.Text = "Set";
            this.btn_SetEndTime.UseVisualStyleBackColor = true;
            this.btn_SetEndTime.Click += new System.EventHandler(this.btn_SetEndTime_Click);
            // 
            // btn_SetStartTime
            // 
            this.btn_SetStartTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetStartTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetStartTime.Location = new System.Drawing.Point(479, 32);
            this.btn_SetStartTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetStartTime.Name = "btn_SetStartTime";
            this.btn_SetStartTime.Size = new System.Drawing.Size(53, 26);
            this.btn_SetStartTime.TabIndex = 52;
            this.btn_SetStartTime.Text = "Set";
            this.btn_SetStartTime.UseVisualStyleBackColor = true;
            this.btn_SetStartTime.Click += new System.EventHandler(this.btn_SetStartTime_Click);
            // 
            // maskedTextBox1
            // 
            this.maskedTextBox1.Location = new System.Drawing.Point(490, 29);
            this.maskedTextBox1.Mask = "90:90";
            this.maskedTextBox1.Name = "maskedTextBox1";
            this.maskedTextBox1.Size = new System.Drawing.Size(100, 22);
            this.maskedTextBox1.TabIndex = 47;
            this.maskedTextBox1.Visible = false;
            // 
            // btn_ReadEndTime
            // 
            this.btn_ReadEndTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadEndTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadEndTime.Location = new System.Drawing.Point(417, 83);
            this.btn_ReadEndTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadEndTime.Name = "btn_ReadEndTime";
            this.btn_ReadEndTime.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadEndTime.TabIndex = 46;
            this.btn_ReadEndTime.Text = "Read";
            this.btn_ReadEndTime.UseVisualStyleBackColor = true;
            this.btn_ReadEndTime.Click += new System.EventHandler(this.btn_ReadEndTime_Click);
            // 
            // btn_ReadStartTime
            // 
            this.btn_ReadStartTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadStartTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadStartTime.Location = new System.Drawing.Point(417, 32);
            this.btn_ReadStartTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadStartTime.Name = "btn_ReadStartTime";
            this.btn_ReadStartTime.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadStartTime.TabIndex = 44;
            this.btn_ReadStartTime.Text = "Read";
            this.btn_ReadStartTime.UseVisualStyleBackColor = true;
            this.btn_ReadStartTime.Click += new System.EventHandler(this.btn_ReadStartTime_Click);
            // 
            // tb_EndTime
            // 
            this.tb_EndTime.Location = new System.Drawing.Point(301, 85);
            this.tb_EndTime.Name = "tb_EndTime";
            this.tb_EndTime.Size = new System.Drawing.Size(100, 22);
            this.tb_EndTime.TabIndex = 3;
            // 
            // lab_EndTime
            // 
            this.lab_EndTime.AutoSize = true;
            this.lab_EndTime.Location = new System.Drawing.Point(45, 88);
            this.lab_EndTime.Name = "lab_EndTime";
            this.lab_EndTime.Size = new System.Drawing.Size(197, 16);
            this.lab_EndTime.TabIndex = 2;
            this.lab_EndTime.Text = "Alarm close end time(hour : min)";
            // 
            // tb_StartTime
            // 
            this.tb_StartTime.Location = new System.Drawing.Point(301, 34);
            this.tb_StartTime.Name = "tb_StartTime";
            this.tb_StartTime.Size = new System.Drawing.Size(100, 22);
            this.tb_StartTime.TabIndex = 1;
            // 
            // lab_StartTime
            // 
            this.lab_StartTime.AutoSize = true;
            this.lab_StartTime.Location = new System.Drawing.Point(45, 37);
            this.lab_StartTime.Name = "lab_StartTime";
            this.lab_StartTime.Size = new System.Drawing.Size(202, 16);
            this.lab_StartTime.TabIndex = 0;
            this.lab_StartTime.Text = "Alarm close start time(hour : min)";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox4.Controls.Add(this.cb_ManualSwitch);
            this.groupBox4.Controls.Add(this.btn_SetManualSwitch);
            this.groupBox4.Controls.Add(this.btn_ReadManualSwitch);
            this.groupBox4.Controls.Add(this.lab_ManualSwitch);
            this.groupBox4.Location = new System.Drawing.Point(47, 298);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(548, 81);
            this.groupBox4.TabIndex = 5;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Auto switch on enable configure";
            // 
            // cb_ManualSwitch
            // 
            this.cb_ManualSwitch.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_ManualSwitch.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_ManualSwitch.FormattingEnabled = true;
            this.cb_ManualSwitch.Items.AddRange(new object[] {
            "Disable",
            "Enable"});
            this.cb_ManualSwitch.Location = new System.Drawing.Point(301, 33);
            this.cb_ManualSwitch.Name = "cb_ManualSwitch";
            this.cb_ManualSwitch.Size = new System.Drawing.Size(100, 24);
            this.cb_ManualSwitch.TabIndex = 53;
            // 
            // btn_SetManualSwitch
            // 
            this.btn_SetManualSwitch.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetManualSwitch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetManualSwitch.Location = new System.Drawing.Point(479, 32);
            this.btn_SetManualSwitch.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetManualSwitch.Name = "btn_SetManualSwitch";
            this.btn_SetManualSwitch.Size = new System.Drawing.Size(53, 26);
            this.btn_SetManualSwitch.TabIndex = 52;
            this.btn_SetManualSwitch.Text = "Set";
            this.btn_SetManualSwitch.UseVisualStyleBackColor = true;
            this.btn_SetManualSwitch.Click += new System.EventHandler(this.btn_SetManualSwitch_Click);
            // 
            // btn_ReadManualSwitch
            // 
            this.btn_ReadManualSwitch.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadManualSwitch.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadManualSwitch.Location = new System.Drawing.Point(417, 32);
            this.btn_ReadManualSwitch.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadManualSwitch.Name = "btn_ReadManualSwitch";
            this.btn_ReadManualSwitch.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadManualSwitch.TabIndex = 44;
            this.btn_ReadManualSwitch.Text = "Read";
            this.btn_ReadManualSwitch.UseVisualStyleBackColor = true;
            this.btn_ReadManualSwitch.Click += new System.EventHandler(this.btn_ReadManualSwitch_Click);
            // 
            // lab_ManualSwitch
            // 
            this.lab_ManualSwitch.AutoSize = true;
            this.lab_ManualSwitch.Location = new System.Drawing.Point(45, 37);
            this.lab_ManualSwitch.Name = "lab_ManualSwitch";
            this.lab_ManualSwitch.Size = new System.Drawing.Size(192, 16);
            this.lab_ManualSwitch.TabIndex = 0;
            this.lab_ManualSwitch.Text = "Auto switch on enable configure";
            // 
            // CrotAccountForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "CrotAccountForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tb_HolidayAccount;
        private System.Windows.Forms.Label lab_HolidayAccount;
        private System.Windows.Forms.TextBox tb_NormalAccount;
        private System.Windows.Forms.Label lab_NormalAccount;
        private System.Windows.Forms.TextBox tb_WeekendAccount;
        private System.Windows.Forms.Label lab_WeekendAccount;
        protected System.Windows.Forms.Button btn_ReadNormalAccount;
        protected System.Windows.Forms.Button btn_ReadWeekendAccount;
        protected System.Windows.Forms.Button btn_ReadHolidayAccount;
        protected System.Windows.Forms.Button btn_SetEmergencyCredit;
        protected System.Windows.Forms.Button btn_ReadEmergencyCredit;
        private System.Windows.Forms.TextBox tb_EmergencyCredit;
        private System.Windows.Forms.Label lab_EmergencyCredit;
        protected System.Windows.Forms.Button btn_ResetEmergencyCredit;
        private System.Windows.Forms.GroupBox groupBox3;
        protected System.Windows.Forms.Button btn_ReadEndTime;
        protected System.Windows.Forms.Button btn_ReadStartTime;
        private System.Windows.Forms.TextBox tb_EndTime;
        private System.Windows.Forms.Label lab_EndTime;
        private System.Windows.Forms.TextBox tb_StartTime;
        private System.Windows.Forms.Label lab_StartTime;
        private System.Windows.Forms.MaskedTextBox maskedTextBox1;
        protected System.Windows.Forms.Button btn_SetEndTime;
        protected System.Windows.Forms.Button btn_SetStartTime;
        private System.Windows.Forms.GroupBox groupBox4;
        protected System.Windows.Forms.Button btn_SetManualSwitch;
        protected System.Windows.Forms.Button btn_ReadManualSwitch;
        private System.Windows.Forms.Label lab_ManualSwitch;
        protected System.Windows.Forms.ComboBox cb_ManualSwitch;
    }
}
