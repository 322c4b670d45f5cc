namespace SmartSet.Forms.ClassTemplate
{
    partial class AccountBeryl06Form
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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.gb_accountModeAndStatus = new System.Windows.Forms.GroupBox();
            this.btn_readModeAndStatus = new System.Windows.Forms.Button();
            this.btn_setModeAndStatus = new System.Windows.Forms.Button();
            this.cb_status = new System.Windows.Forms.ComboBox();
            this.lb_status = new System.Windows.Forms.Label();
            this.cb_mode = new System.Windows.Forms.ComboBox();
            this.lb_mode = new System.Windows.Forms.Label();
            this.gb_CurrentCreditStatus = new System.Windows.Forms.GroupBox();
            this.btn_SetCurrentCreditStatus = new System.Windows.Forms.Button();
            this.btn_ReadCurrentCreditStatus = new System.Windows.Forms.Button();
            this.ckb_CreditStatus7 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus6 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus5 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus4 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus3 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus2 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus1 = new System.Windows.Forms.CheckBox();
            this.ckb_CreditStatus0 = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.gb_accountModeAndStatus.SuspendLayout();
            this.gb_CurrentCreditStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 3;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(522, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(274, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(398, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // gb_accountModeAndStatus
            // 
            this.gb_accountModeAndStatus.Controls.Add(this.btn_readModeAndStatus);
            this.gb_accountModeAndStatus.Controls.Add(this.btn_setModeAndStatus);
            this.gb_accountModeAndStatus.Controls.Add(this.cb_status);
            this.gb_accountModeAndStatus.Controls.Add(this.lb_status);
            this.gb_accountModeAndStatus.Controls.Add(this.cb_mode);
            this.gb_accountModeAndStatus.Controls.Add(this.lb_mode);
            this.gb_accountModeAndStatus.Location = new System.Drawing.Point(39, 24);
            this.gb_accountModeAndStatus.Name = "gb_accountModeAndStatus";
            this.gb_accountModeAndStatus.Size = new System.Drawing.Size(405, 98);
            this.gb_accountModeAndStatus.TabIndex = 4;
            this.gb_accountModeAndStatus.TabStop = false;
            this.gb_accountModeAndStatus.Text = "Account mode and status";
            // 
            // btn_readModeAndStatus
            // 
            this.btn_readModeAndStatus.Location = new System.Drawing.Point(330, 21);
            this.btn_readModeAndStatus.Name = "btn_readModeAndStatus";
            this.btn_readModeAndStatus.Size = new System.Drawing.Size(55, 24);
            this.btn_readModeAndStatus.TabIndex = 5;
            this.btn_readModeAndStatus.Text = "Read";
            this.btn_readModeAndStatus.UseVisualStyleBackColor = true;
            this.btn_readModeAndStatus.Click += new System.EventHandler(this.btn_readModeAndStatus_Click);
            // 
            // btn_setModeAndStatus
            // 
            this.btn_setModeAndStatus.Location = new System.Drawing.Point(330, 60);
            this.btn_setModeAndStatus.Name = "btn_setModeAndStatus";
            this.btn_setModeAndStatus.Size = new System.Drawing.Size(55, 24);
            this.btn_setModeAndStatus.TabIndex = 4;
            this.btn_setModeAndStatus.Text = "Set";
            this.btn_setModeAndStatus.UseVisualStyleBackColor = true;
            this.btn_setModeAndStatus.Click += new System.EventHandler(this.btn_setModeAndStatus_Click);
            // 
            // cb_status
            // 
            this.cb_status.FormattingEnabled = true;
            this.cb_status.Items.AddRange(new object[] {
            "(1) New (inactive) account",
            "(2) Account active",
            "(3) Account closed"});
            this.cb_status.Location = new System.Drawing.Point(69, 63);
            this.cb_status.Name = "cb_status";
            this.cb_status.Size = new System.Drawing.Size(238, 24);
            this.cb_status.TabIndex = 3;
            // 
            // lb_status
            // 
            this.lb_status.AutoSize = true;
            this.lb_status.Location = new System.Drawing.Point(4, 71);
            this.lb_status.Name = "lb_status";
            this.lb_status.Size = new System.Drawing.Size(50, 16);
            this.lb_status.TabIndex = 2;
            this.lb_status.Text = "Status:";
            // 
            // cb_mode
            // 
            this.cb_mode.FormattingEnabled = true;
            this.cb_mode.Items.AddRange(new object[] {
            "(1) Credit mode",
            "(2) Prepayment mode"});
            this.cb_mode.Location = new System.Drawing.Point(69, 25);
            this.cb_mode.Name = "cb_mode";
            this.cb_mode.Size = new System.Drawing.Size(238, 24);
            this.cb_mode.TabIndex = 1;
            // 
            // lb_mode
            // 
            this.lb_mode.AutoSize = true;
            this.lb_mode.Location = new System.Drawing.Point(4, 29);
            this.lb_mode.Name = "lb_mode";
            this.lb_mode.Size = new System.Drawing.Size(44, 16);
            this.lb_mode.TabIndex = 0;
            this.lb_mode.Text = "Mode:";
            // 
            // gb_CurrentCreditStatus
            // 
            this.gb_CurrentCreditStatus.Controls.Add(this.btn_SetCurrentCreditStatus);
            this.gb_CurrentCreditStatus.Controls.Add(this.btn_ReadCurrentCreditStatus);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus7);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus6);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus5);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus4);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus3);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus2);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus1);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus0);
            this.gb_CurrentCreditStatus.Location = new System.Drawing.Point(39, 140);
            this.gb_CurrentCreditStatus.Name = "gb_CurrentCreditStatus";
            this.gb_CurrentCreditStatus.Size = new System.Drawing.Size(405, 258);
            this.gb_CurrentCreditStatus.TabIndex = 21;
            this.gb_CurrentCreditStatus.TabStop = false;
            this.gb_CurrentCreditStatus.Text = "Current credit status";
            // 
            // btn_SetCurrentCreditStatus
            // 
            this.btn_SetCurrentCreditStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetCurrentCreditStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetCurrentCreditStatus.Location = new System.Drawing.Point(330, 65);
            this.btn_SetCurrentCreditStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetCurrentCreditStatus.Name = "btn_SetCurrentCreditStatus";
            this.btn_SetCurrentCreditStatus.Size = new System.Drawing.Size(55, 24);
            this.btn_SetCurrentCreditStatus.TabIndex = 9;
            this.btn_SetCurrentCreditStatus.Text = "Set";
            this.btn_SetCurrentCreditStatus.UseVisualStyleBackColor = true;
            this.btn_SetCurrentCreditStatus.Click += new System.EventHandler(this.btn_SetCurrentCreditStatus_Click);
            // 
            // btn_ReadCurrentCreditStatus
            // 
            this.btn_ReadCurrentCreditStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadCurrentCreditStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadCurrentCreditStatus.Location = new System.Drawing.Point(330, 23);
            this.btn_ReadCurrentCreditStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadCurrentCreditStatus.Name = "btn_ReadCurrentCreditStatus";
            this.btn_ReadCurrentCreditStatus.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadCurrentCreditStatus.TabIndex = 8;
            this.btn_ReadCurrentCreditStatus.Text = "Read";
            this.btn_ReadCurrentCreditStatus.UseVisualStyleBackColor = true;
            this.btn_ReadCurrentCreditStatus.Click += new System.EventHandler(this.btn_ReadCurrentCreditStatus_Click);
            // 
            // ckb_CreditStatus7
            // 
            this.ckb_CreditStatus7.AutoSize = true;
            this.ckb_CreditStatus7.Location = new System.Drawing.Point(8, 222);
            this.ckb_CreditStatus7.Name = "ckb_CreditStatus7";
            this.ckb_CreditStatus7.Size = new System.Drawing.Size(80, 20);
            this.ckb_CreditStatus7.TabIndex = 7;
            this.ckb_CreditStatus7.Tag = "7";
            this.ckb_CreditStatus7.Text = "Reserved";
            this.ckb_CreditStatus7.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus6
            // 
            this.ckb_CreditStatus6.AutoSize = true;
            this.ckb_CreditStatus6.Location = new System.Drawing.Point(8, 194);
            this.ckb_CreditStatus6.Name = "ckb_CreditStatus6";
            this.ckb_CreditStatus6.Size = new System.Drawing.Size(101, 20);
            this.ckb_CreditStatus6.TabIndex = 6;
            this.ckb_CreditStatus6.Tag = "6";
            this.ckb_CreditStatus6.Text = "out_of_credit";
            this.ckb_CreditStatus6.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus5
            // 
            this.ckb_CreditStatus5.AutoSize = true;
            this.ckb_CreditStatus5.Location = new System.Drawing.Point(8, 166);
            this.ckb_CreditStatus5.Name = "ckb_CreditStatus5";
            this.ckb_CreditStatus5.Size = new System.Drawing.Size(170, 20);
            this.ckb_CreditStatus5.TabIndex = 5;
            this.ckb_CreditStatus5.Tag = "5";
            this.ckb_CreditStatus5.Text = "selectable_credit_in_use";
            this.ckb_CreditStatus5.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus4
            // 
            this.ckb_CreditStatus4.AutoSize = true;
            this.ckb_CreditStatus4.Location = new System.Drawing.Point(8, 138);
            this.ckb_CreditStatus4.Name = "ckb_CreditStatus4";
            this.ckb_CreditStatus4.Size = new System.Drawing.Size(76, 20);
            this.ckb_CreditStatus4.TabIndex = 4;
            this.ckb_CreditStatus4.Tag = "4";
            this.ckb_CreditStatus4.Text = "selected";
            this.ckb_CreditStatus4.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus3
            // 
            this.ckb_CreditStatus3.AutoSize = true;
            this.ckb_CreditStatus3.Location = new System.Drawing.Point(8, 110);
            this.ckb_CreditStatus3.Name = "ckb_CreditStatus3";
            this.ckb_CreditStatus3.Size = new System.Drawing.Size(157, 20);
            this.ckb_CreditStatus3.TabIndex = 3;
            this.ckb_CreditStatus3.Tag = "3";
            this.ckb_CreditStatus3.Text = "next_credit_selectable";
            this.ckb_CreditStatus3.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus2
            // 
            this.ckb_CreditStatus2.AutoSize = true;
            this.ckb_CreditStatus2.Location = new System.Drawing.Point(8, 82);
            this.ckb_CreditStatus2.Name = "ckb_CreditStatus2";
            this.ckb_CreditStatus2.Size = new System.Drawing.Size(143, 20);
            this.ckb_CreditStatus2.TabIndex = 2;
            this.ckb_CreditStatus2.Tag = "2";
            this.ckb_CreditStatus2.Text = "next_credit_enabled";
            this.ckb_CreditStatus2.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus1
            // 
            this.ckb_CreditStatus1.AutoSize = true;
            this.ckb_CreditStatus1.Location = new System.Drawing.Point(8, 54);
            this.ckb_CreditStatus1.Name = "ckb_CreditStatus1";
            this.ckb_CreditStatus1.Size = new System.Drawing.Size(85, 20);
            this.ckb_CreditStatus1.TabIndex = 1;
            this.ckb_CreditStatus1.Tag = "1";
            this.ckb_CreditStatus1.Text = "low_credit";
            this.ckb_CreditStatus1.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus0
            // 
            this.ckb_CreditStatus0.AutoSize = true;
            this.ckb_CreditStatus0.Location = new System.Drawing.Point(8, 26);
            this.ckb_CreditStatus0.Name = "ckb_CreditStatus0";
            this.ckb_CreditStatus0.Size = new System.Drawing.Size(76, 20);
            this.ckb_CreditStatus0.TabIndex = 0;
            this.ckb_CreditStatus0.Tag = "0";
            this.ckb_CreditStatus0.Text = "in_credit";
            this.ckb_CreditStatus0.UseVisualStyleBackColor = true;
            // 
            // AccountBeryl06Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gb_CurrentCreditStatus);
            this.Controls.Add(this.gb_accountModeAndStatus);
            this.Controls.Add(this.panel1);
            this.Name = "AccountBeryl06Form";
            this.Text = "AccountBeryl06Form";
            this.panel1.ResumeLayout(false);
            this.gb_accountModeAndStatus.ResumeLayout(false);
            this.gb_accountModeAndStatus.PerformLayout();
            this.gb_CurrentCreditStatus.ResumeLayout(false);
            this.gb_CurrentCreditStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox gb_accountModeAndStatus;
        private System.Windows.Forms.Button btn_readModeAndStatus;
        private System.Windows.Forms.Button btn_setModeAndStatus;
        private System.Windows.Forms.ComboBox cb_status;
        private System.Windows.Forms.Label lb_status;
        private System.Windows.Forms.ComboBox cb_mode;
        private System.Windows.Forms.Label lb_mode;
        private System.Windows.Forms.GroupBox gb_CurrentCreditStatus;
        private System.Windows.Forms.Button btn_SetCurrentCreditStatus;
        private System.Windows.Forms.Button btn_ReadCurrentCreditStatus;
        private System.Windows.Forms.CheckBox ckb_CreditStatus7;
        private System.Windows.Forms.CheckBox ckb_CreditStatus6;
        private System.Windows.Forms.CheckBox ckb_CreditStatus5;
        private System.Windows.Forms.CheckBox ckb_CreditStatus4;
        private System.Windows.Forms.CheckBox ckb_CreditStatus3;
        private System.Windows.Forms.CheckBox ckb_CreditStatus2;
        private System.Windows.Forms.CheckBox ckb_CreditStatus1;
        private System.Windows.Forms.CheckBox ckb_CreditStatus0;
    }
}
