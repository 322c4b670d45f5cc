namespace SmartSet.Forms.Tallenor
{
    partial class TallenorAssociationLNForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gb_monthBillingProfile;
        private System.Windows.Forms.GroupBox gb_PowerLoadProfile;
        private System.Windows.Forms.Button btn_SetPowerLoadProfile;
        private System.Windows.Forms.RadioButton rb_PowerLoadDisable;
        private System.Windows.Forms.RadioButton rb_PowerLoadEnable;
        private System.Windows.Forms.GroupBox gb_DailyBillingProfile;
        private System.Windows.Forms.Button btn_SetDailyBillingProfile;
        private System.Windows.Forms.RadioButton rb_dailyDisable;
        private System.Windows.Forms.RadioButton rb_dailyEnable;
        private System.Windows.Forms.Button btn_SetMonthlyBillingProfile;
        private System.Windows.Forms.RadioButton rb_monthDisable;
        private System.Windows.Forms.RadioButton rb_monthlyEnable;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.gb_PowerLoadProfile = new System.Windows.Forms.GroupBox();
            this.btn_SetPowerLoadProfile = new System.Windows.Forms.Button();
            this.rb_PowerLoadDisable = new System.Windows.Forms.RadioButton();
            this.rb_PowerLoadEnable = new System.Windows.Forms.RadioButton();
            this.gb_DailyBillingProfile = new System.Windows.Forms.GroupBox();
            this.btn_SetDailyBillingProfile = new System.Windows.Forms.Button();
            this.rb_dailyDisable = new System.Windows.Forms.RadioButton();
            this.rb_dailyEnable = new System.Windows.Forms.RadioButton();
            this.gb_monthBillingProfile = new System.Windows.Forms.GroupBox();
            this.btn_SetMonthlyBillingProfile = new System.Windows.Forms.Button();
            this.rb_monthDisable = new System.Windows.Forms.RadioButton();
            this.rb_monthlyEnable = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gb_PowerLoadProfile.SuspendLayout();
            this.gb_DailyBillingProfile.SuspendLayout();
            this.gb_monthBillingProfile.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Visible = false;
            // 
            // btn_Set
            // 
            this.btn_Set.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Text = "Association LN";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gb_PowerLoadProfile);
            this.panel2.Controls.Add(this.gb_DailyBillingProfile);
            this.panel2.Controls.Add(this.gb_monthBillingProfile);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(3, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(636, 484);
            this.panel2.TabIndex = 0;
            // 
            // gb_PowerLoadProfile
            // 
            this.gb_PowerLoadProfile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_PowerLoadProfile.Controls.Add(this.btn_SetPowerLoadProfile);
            this.gb_PowerLoadProfile.Controls.Add(this.rb_PowerLoadDisable);
            this.gb_PowerLoadProfile.Controls.Add(this.rb_PowerLoadEnable);
            this.gb_PowerLoadProfile.Location = new System.Drawing.Point(17, 295);
            this.gb_PowerLoadProfile.Name = "gb_PowerLoadProfile";
            this.gb_PowerLoadProfile.Size = new System.Drawing.Size(536, 74);
            this.gb_PowerLoadProfile.TabIndex = 4;
            this.gb_PowerLoadProfile.TabStop = false;
            this.gb_PowerLoadProfile.Text = "Power Load Profile";
            // 
            // btn_SetPowerLoadProfile
            // 
            this.btn_SetPowerLoadProfile.Location = new System.Drawing.Point(408, 29);
            this.btn_SetPowerLoadProfile.Name = "btn_SetPowerLoadProfile";
            this.btn_SetPowerLoadProfile.Size = new System.Drawing.Size(75, 28);
            this.btn_SetPowerLoadProfile.TabIndex = 3;
            this.btn_SetPowerLoadProfile.Text = "Set";
            this.btn_SetPowerLoadProfile.UseVisualStyleBackColor = true;
            this.btn_SetPowerLoadProfile.Click += new System.EventHandler(this.btn_SetPowerLoadProfile_Click);
            // 
            // rb_PowerLoadDisable
            // 
            this.rb_PowerLoadDisable.AutoSize = true;
            this.rb_PowerLoadDisable.Location = new System.Drawing.Point(192, 33);
            this.rb_PowerLoadDisable.Name = "rb_PowerLoadDisable";
            this.rb_PowerLoadDisable.Size = new System.Drawing.Size(69, 20);
            this.rb_PowerLoadDisable.TabIndex = 2;
            this.rb_PowerLoadDisable.Text = "Disable";
            this.rb_PowerLoadDisable.UseVisualStyleBackColor = true;
            // 
            // rb_PowerLoadEnable
            // 
            this.rb_PowerLoadEnable.AutoSize = true;
            this.rb_PowerLoadEnable.Checked = true;
            this.rb_PowerLoadEnable.Location = new System.Drawing.Point(77, 33);
            this.rb_PowerLoadEnable.Name = "rb_PowerLoadEnable";
            this.rb_PowerLoadEnable.Size = new System.Drawing.Size(66, 20);
            this.rb_PowerLoadEnable.TabIndex = 1;
            this.rb_PowerLoadEnable.TabStop = true;
            this.rb_PowerLoadEnable.Text = "Enable";
            this.rb_PowerLoadEnable.UseVisualStyleBackColor = true;
            // 
            // gb_DailyBillingProfile
            // 
            this.gb_DailyBillingProfile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_DailyBillingProfile.Controls.Add(this.btn_SetDailyBillingProfile);
            this.gb_DailyBillingProfile.Controls.Add(this.rb_dailyDisable);
            this.gb_DailyBillingProfile.Controls.Add(this.rb_dailyEnable);
            this.gb_DailyBillingProfile.Location = new System.Drawing.Point(17, 166);
            this.gb_DailyBillingProfile.Name = "gb_DailyBillingProfile";
            this.gb_DailyBillingProfile.Size = new System.Drawing.Size(536, 74);
            this.gb_DailyBillingProfile.TabIndex = 1;
            this.gb_DailyBillingProfile.TabStop = false;
            this.gb_DailyBillingProfile.Text = "Daily Billing Profile";
            // 
            // btn_SetDailyBillingProfile
            // 
            this.btn_SetDailyBillingProfile.Location = new System.Drawing.Point(408, 29);
            this.btn_SetDailyBillingProfile.Name = "btn_SetDailyBillingProfile";
            this.btn_SetDailyBillingProfile.Size = new System.Drawing.Size(75, 28);
            this.btn_SetDailyBillingProfile.TabIndex = 3;
            this.btn_SetDailyBillingProfile.Text = "Set";
            this.btn_SetDailyBillingProfile.UseVisualStyleBackColor = true;
            this.btn_SetDailyBillingProfile.Click += new System.EventHandler(this.btn_SetDailyBillingProfile_Click);
            // 
            // rb_dailyDisable
            // 
            this.rb_dailyDisable.AutoSize = true;
            this.rb_dailyDisable.Location = new System.Drawing.Point(192, 33);
            this.rb_dailyDisable.Name = "rb_dailyDisable";
            this.rb_dailyDisable.Size = new System.Drawing.Size(69, 20);
            this.rb_dailyDisable.TabIndex = 2;
            this.rb_dailyDisable.Text = "Disable";
            this.rb_dailyDisable.UseVisualStyleBackColor = true;
            // 
            // rb_dailyEnable
            // 
            this.rb_dailyEnable.AutoSize = true;
            this.rb_dailyEnable.Checked = true;
            this.rb_dailyEnable.Location = new System.Drawing.Point(77, 33);
            this.rb_dailyEnable.Name = "rb_dailyEnable";
            this.rb_dailyEnable.Size = new System.Drawing.Size(66, 20);
            this.rb_dailyEnable.TabIndex = 1;
            this.rb_dailyEnable.TabStop = true;
            this.rb_dailyEnable.Text = "Enable";
            this.rb_dailyEnable.UseVisualStyleBackColor = true;
            // 
            // gb_monthBillingProfile
            // 
            this.gb_monthBillingProfile.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_monthBillingProfile.Controls.Add(this.btn_SetMonthlyBillingProfile);
            this.gb_monthBillingProfile.Controls.Add(this.rb_monthDisable);
            this.gb_monthBillingProfile.Controls.Add(this.rb_monthlyEnable);
            this.gb_monthBillingProfile.Location = new System.Drawing.Point(17, 55);
            this.gb_monthBillingProfile.Name = "gb_monthBillingProfile";
            this.gb_monthBillingProfile.Size = new System.Drawing.Size(536, 74);
            this.gb_monthBillingProfile.TabIndex = 0;
            this.gb_monthBillingProfile.TabStop = false;
            this.gb_monthBillingProfile.Text = "Monthly Billing Profile";
            // 
            // btn_SetMonthlyBillingProfile
            // 
            this.btn_SetMonthlyBillingProfile.Location = new System.Drawing.Point(408, 29);
            this.btn_SetMonthlyBillingProfile.Name = "btn_SetMonthlyBillingProfile";
            this.btn_SetMonthlyBillingProfile.Size = new System.Drawing.Size(75, 28);
            this.btn_SetMonthlyBillingProfile.TabIndex = 3;
            this.btn_SetMonthlyBillingProfile.Text = "Set";
            this.btn_SetMonthlyBillingProfile.UseVisualStyleBackColor = true;
            this.btn_SetMonthlyBillingProfile.Click += new System.EventHandler(this.btn_SetMonthlyBillingProfile_Click);
            // 
            // rb_monthDisable
            // 
            this.rb_monthDisable.AutoSize = true;
            this.rb_monthDisable.Location = new System.Drawing.Point(192, 33);
            this.rb_monthDisable.Name = "rb_monthDisable";
            this.rb_monthDisable.Size = new System.Drawing.Size(69, 20);
            this.rb_monthDisable.TabIndex = 2;
            this.rb_monthDisable.Text = "Disable";
            this.rb_monthDisable.UseVisualStyleBackColor = true;
            // 
            // rb_monthlyEnable
            // 
            this.rb_monthlyEnable.AutoSize = true;
            this.rb_monthlyEnable.Checked = true;
            this.rb_monthlyEnable.Location = new System.Drawing.Point(77, 33);
            this.rb_monthlyEnable.Name = "rb_monthlyEnable";
            this.rb_monthlyEnable.Size = new System.Drawing.Size(66, 20);
            this.rb_monthlyEnable.TabIndex = 1;
            this.rb_monthlyEnable.TabStop = true;
            this.rb_monthlyEnable.Text = "Enable";
            this.rb_monthlyEnable.UseVisualStyleBackColor = true;
            // 
            // TallenorAssociationLNForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "TallenorAssociationLNForm";
            this.Text = "TallenorAssociationLNForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gb_PowerLoadProfile.ResumeLayout(false);
            this.gb_PowerLoadProfile.PerformLayout();
            this.gb_DailyBillingProfile.ResumeLayout(false);
            this.gb_DailyBillingProfile.PerformLayout();
            this.gb_monthBillingProfile.ResumeLayout(false);
            this.gb_monthBillingProfile.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
