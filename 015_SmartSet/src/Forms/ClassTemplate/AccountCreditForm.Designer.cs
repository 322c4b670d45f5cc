namespace SmartSet.Forms.ClassTemplate
{
    partial class AccountCreditForm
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
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_SetAccountMode = new System.Windows.Forms.Button();
            this.btn_readAccountMode = new System.Windows.Forms.Button();
            this.cb_mode = new System.Windows.Forms.ComboBox();
            this.lb_mode = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lbTokenCredit_LowCreditThreshold_Unit = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txTokenCredit_LowCreditThreshold = new System.Windows.Forms.TextBox();
            this.lbTokenCredit_LowCreditThreshold = new System.Windows.Forms.Label();
            this.btn_ReadToken = new System.Windows.Forms.Button();
            this.tb_TokAvailable = new System.Windows.Forms.TextBox();
            this.lb_CurrentCreditAmount = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btnSetEmergency = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_EmergencyEmc = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnReadEmergency = new System.Windows.Forms.Button();
            this.tb_EmergencyAvailable = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gb_CurrentCreditStatus = new System.Windows.Forms.GroupBox();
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
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.gb_CurrentCreditStatus.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(516, 5);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(258, 5);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(387, 5);
            this.btn_Set.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.ItemSize = new System.Drawing.Size(120, 21);
            this.tabControl1.Size = new System.Drawing.Size(650, 565);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // tabPage1
            // 
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.gb_CurrentCreditStatus);
            this.tabPage1.Controls.Add(this.groupBox3);
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Size = new System.Drawing.Size(642, 536);
            this.tabPage1.Text = "Account and Credit";
            // 
            // panel3
            // 
            this.panel3.AutoScroll = true;
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(650, 565);
            this.panel3.TabIndex = 5;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btn_SetAccountMode);
            this.groupBox1.Controls.Add(this.btn_readAccountMode);
            this.groupBox1.Controls.Add(this.cb_mode);
            this.groupBox1.Controls.Add(this.lb_mode);
            this.groupBox1.Location = new System.Drawing.Point(16, 10);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(607, 62);
            this.groupBox1.TabIndex = 22;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Account Info";
            // 
            // btn_SetAccountMode
            // 
            this.btn_SetAccountMode.Location = new System.Drawing.Point(524, 22);
            this.btn_SetAccountMode.Name = "btn_SetAccountMode";
            this.btn_SetAccountMode.Size = new System.Drawing.Size(62, 24);
            this.btn_SetAccountMode.TabIndex = 23;
            this.btn_SetAccountMode.Text = "Set";
            this.btn_SetAccountMode.UseVisualStyleBackColor = true;
            this.btn_SetAccountMode.Click += new System.EventHandler(this.btn_SetAccountMode_Click);
            // 
            // btn_readAccountMode
            // 
            this.btn_readAccountMode.Location = new System.Drawing.Point(447, 22);
            this.btn_readAccountMode.Name = "btn_readAccountMode";
            this.btn_readAccountMode.Size = new System.Drawing.Size(62, 24);
            this.btn_readAccountMode.TabIndex = 11;
            this.btn_readAccountMode.Text = "Read";
            this.btn_readAccountMode.UseVisualStyleBackColor = true;
            this.btn_readAccountMode.Click += new System.EventHandler(this.btn_readAccountMode_Click);
            // 
            // cb_mode
            // 
            this.cb_mode.FormattingEnabled = true;
            this.cb_mode.Items.AddRange(new object[] {
            "(1) Postpaid mode",
            "(2) Prepay mode"});
            this.cb_mode.Location = new System.Drawing.Point(154, 26);
            this.cb_mode.Name = "cb_mode";
            this.cb_mode.Size = new System.Drawing.Size(164, 24);
            this.cb_mode.TabIndex = 12;
            // 
            // lb_mode
            // 
            this.lb_mode.AutoSize = true;
            this.lb_mode.Location = new System.Drawing.Point(21, 30);
            this.lb_mode.Name = "lb_mode";
            this.lb_mode.Size = new System.Drawing.Size(85, 16);
            this.lb_mode.TabIndex = 22;
            this.lb_mode.Text = "Prepay Mode";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lbTokenCredit_LowCreditThreshold_Unit);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txTokenCredit_LowCreditThreshold);
            this.groupBox2.Controls.Add(this.lbTokenCredit_LowCreditThreshold);
            this.groupBox2.Controls.Add(this.btn_ReadToken);
            this.groupBox2.Controls.Add(this.tb_TokAvailable);
            this.groupBox2.Controls.Add(this.lb_CurrentCreditAmount);
            this.groupBox2.Location = new System.Drawing.Point(16, 255);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(607, 85);
            this.groupBox2.TabIndex = 23;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Token Credit";
            // 
            // lbTokenCredit_LowCreditThreshold_Unit
            // 
            this.lbTokenCredit_LowCreditThreshold_Unit.AutoSize = true;
            this.lbTokenCredit_LowCreditThreshold_Unit.Location = new System.Drawing.Point(323, 56);
            this.lbTokenCredit_LowCreditThreshold_Unit.Name = "lbTokenCredit_LowCreditThreshold_Unit";
            this.lbTokenCredit_LowCreditThreshold_Unit.Size = new System.Drawing.Size(32, 16);
            this.lbTokenCredit_LowCreditThreshold_Unit.TabIndex = 18;
            this.lbTokenCredit_LowCreditThreshold_Unit.Text = "(TK)";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(323, 25);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(32, 16);
            this.label4.TabIndex = 17;
            this.label4.Text = "(TK)";
            // 
            // txTokenCredit_LowCreditThreshold
            // 
            this.txTokenCredit_LowCreditThreshold.Location = new System.Drawing.Point(154, 52);
            this.txTokenCredit_LowCreditThreshold.Name = "txTokenCredit_LowCreditThreshold";
            this.txTokenCredit_LowCreditThreshold.Size = new System.Drawing.Size(164, 22);
            this.txTokenCredit_LowCreditThreshold.TabIndex = 16;
            // 
            // lbTokenCredit_LowCreditThreshold
            // 
            this.lbTokenCredit_LowCreditThreshold.AutoSize = true;
            this.lbTokenCredit_LowCreditThreshold.Location = new System.Drawing.Point(21, 55);
            this.lbTokenCredit_LowCreditThreshold.Name = "lbTokenCredit_LowCreditThreshold";
            this.lbTokenCredit_LowCreditThreshold.Size = new System.Drawing.Size(120, 16);
            this.lbTokenCredit_LowCreditThreshold.TabIndex = 15;
            this.lbTokenCredit_LowCreditThreshold.Text = "low credit threshold";
            // 
            // btn_ReadToken
            // 
            this.btn_ReadToken.Location = new System.Drawing.Point(447, 29);
            this.btn_ReadToken.Name = "btn_ReadToken";
            this.btn_ReadToken.Size = new System.Drawing.Size(62, 24);
            this.btn_ReadToken.TabIndex = 14;
            this.btn_ReadToken.Text = "Read";
            this.btn_ReadToken.UseVisualStyleBackColor = true;
            this.btn_ReadToken.Click += new System.EventHandler(this.btn_ReadToken_Click);
            // 
            // tb_TokAvailable
            // 
            this.tb_TokAvailable.Location = new System.Drawing.Point(154, 22);
            this.tb_TokAvailable.Name = "tb_TokAvailable";
            this.tb_TokAvailable.Size = new System.Drawing.Size(164, 22);
            this.tb_TokAvailable.TabIndex = 17;
            // 
            // lb_CurrentCreditAmount
            // 
            this.lb_CurrentCreditAmount.AutoSize = true;
            this.lb_CurrentCreditAmount.Location = new System.Drawing.Point(21, 25);
            this.lb_CurrentCreditAmount.Name = "lb_CurrentCreditAmount";
            this.lb_CurrentCreditAmount.Size = new System.Drawing.Size(93, 16);
            this.lb_CurrentCreditAmount.TabIndex = 12;
            this.lb_CurrentCreditAmount.Text = "available credit";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.btnSetEmergency);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.label7);
            this.groupBox3.Controls.Add(this.tb_EmergencyEmc);
            this.groupBox3.Controls.Add(this.label2);
            this.groupBox3.Controls.Add(this.btnReadEmergency);
            this.groupBox3.Controls.Add(this.tb_EmergencyAvailable);
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Location = new System.Drawing.Point(16, 358);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(607, 85);
            this.groupBox3.TabIndex = 24;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Emergency Credit";
            // 
            // btnSetEmergency
            // 
            this.btnSetEmergency.Location = new System.Drawing.Point(524, 25);
            this.btnSetEmergency.Name = "btnSetEmergency";
            this.btnSetEmergency.Size = new System.Drawing.Size(62, 24);
            this.btnSetEmergency.TabIndex = 21;
            this.btnSetEmergency.Text = "Set";
            this.btnSetEmergency.UseVisualStyleBackColor = true;
            this.btnSetEmergency.Click += new System.EventHandler(this.btnSetEmergency_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(323, 56);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(32, 16);
            this.label6.TabIndex = 20;
            this.label6.Text = "(TK)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(323, 25);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(32, 16);
            this.label7.TabIndex = 19;
            this.label7.Text = "(TK)";
            // 
            // tb_EmergencyEmc
            // 
            this.tb_EmergencyEmc.Location = new System.Drawing.Point(154, 52);
            this.tb_EmergencyEmc.Name = "tb_EmergencyEmc";
            this.tb_EmergencyEmc.Size = new System.Drawing.Size(164, 22);
            this.tb_EmergencyEmc.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(97, 16);
            this.label2.TabIndex = 15;
            this.label2.Text = "emc credit limit";
            // 
            // btnReadEmergency
            // 
            this.btnReadEmergency.Location = new System.Drawing.Point(447, 25);
            this.btnReadEmergency.Name = "btnReadEmergency";
            this.btnReadEmergency.Size = new System.Drawing.Size(62, 24);
            this.btnReadEmergency.TabIndex = 14;
            this.btnReadEmergency.Text = "Read";
            this.btnReadEmergency.UseVisualStyleBackColor = true;
            this.btnReadEmergency.Click += new System.EventHandler(this.btnReadEmergency_Click);
            // 
            // tb_EmergencyAvailable
            // 
            this.tb_EmergencyAvailable.Location = new System.Drawing.Point(154, 22);
            this.tb_EmergencyAvailable.Name = "tb_EmergencyAvailable";
            this.tb_EmergencyAvailable.Size = new System.Drawing.Size(164, 22);
            this.tb_EmergencyAvailable.TabIndex = 13;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(21, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(93, 16);
            this.label3.TabIndex = 12;
            this.label3.Text = "available credit";
            // 
            // gb_CurrentCreditStatus
            // 
            this.gb_CurrentCreditStatus.Controls.Add(this.btn_ReadCurrentCreditStatus);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus7);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus6);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus5);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus4);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus3);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus2);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus1);
            this.gb_CurrentCreditStatus.Controls.Add(this.ckb_CreditStatus0);
            this.gb_CurrentCreditStatus.Location = new System.Drawing.Point(16, 90);
            this.gb_CurrentCreditStatus.Name = "gb_CurrentCreditStatus";
            this.gb_CurrentCreditStatus.Size = new System.Drawing.Size(607, 147);
            this.gb_CurrentCreditStatus.TabIndex = 26;
            this.gb_CurrentCreditStatus.TabStop = false;
            this.gb_CurrentCreditStatus.Text = "Current credit status";
            // 
            // btn_ReadCurrentCreditStatus
            // 
            this.btn_ReadCurrentCreditStatus.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadCurrentCreditStatus.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadCurrentCreditStatus.Location = new System.Drawing.Point(447, 27);
            this.btn_ReadCurrentCreditStatus.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadCurrentCreditStatus.Name = "btn_ReadCurrentCreditStatus";
            this.btn_ReadCurrentCreditStatus.Size = new System.Drawing.Size(62, 24);
            this.btn_ReadCurrentCreditStatus.TabIndex = 8;
            this.btn_ReadCurrentCreditStatus.Text = "Read";
            this.btn_ReadCurrentCreditStatus.UseVisualStyleBackColor = true;
            this.btn_ReadCurrentCreditStatus.Click += new System.EventHandler(this.btn_ReadCurrentCreditStatus_Click);
            // 
            // ckb_CreditStatus7
            // 
            this.ckb_CreditStatus7.AutoSize = true;
            this.ckb_CreditStatus7.Location = new System.Drawing.Point(251, 114);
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
            this.ckb_CreditStatus6.Location = new System.Drawing.Point(251, 85);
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
            this.ckb_CreditStatus5.Location = new System.Drawing.Point(251, 56);
            this.ckb_CreditStatus5.Name = "ckb_CreditStatus5";
            this.ckb_CreditStatus5.Size = new System.Drawing.Size(127, 20);
            this.ckb_CreditStatus5.TabIndex = 5;
            this.ckb_CreditStatus5.Tag = "5";
            this.ckb_CreditStatus5.Text = "emc credit in use";
            this.ckb_CreditStatus5.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus4
            // 
            this.ckb_CreditStatus4.AutoSize = true;
            this.ckb_CreditStatus4.Location = new System.Drawing.Point(251, 27);
            this.ckb_CreditStatus4.Name = "ckb_CreditStatus4";
            this.ckb_CreditStatus4.Size = new System.Drawing.Size(143, 20);
            this.ckb_CreditStatus4.TabIndex = 4;
            this.ckb_CreditStatus4.Tag = "4";
            this.ckb_CreditStatus4.Text = "emc credit activated";
            this.ckb_CreditStatus4.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus3
            // 
            this.ckb_CreditStatus3.AutoSize = true;
            this.ckb_CreditStatus3.Location = new System.Drawing.Point(24, 114);
            this.ckb_CreditStatus3.Name = "ckb_CreditStatus3";
            this.ckb_CreditStatus3.Size = new System.Drawing.Size(151, 20);
            this.ckb_CreditStatus3.TabIndex = 3;
            this.ckb_CreditStatus3.Tag = "3";
            this.ckb_CreditStatus3.Text = "emc credit selectable";
            this.ckb_CreditStatus3.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus2
            // 
            this.ckb_CreditStatus2.AutoSize = true;
            this.ckb_CreditStatus2.Location = new System.Drawing.Point(24, 85);
            this.ckb_CreditStatus2.Name = "ckb_CreditStatus2";
            this.ckb_CreditStatus2.Size = new System.Drawing.Size(137, 20);
            this.ckb_CreditStatus2.TabIndex = 2;
            this.ckb_CreditStatus2.Tag = "2";
            this.ckb_CreditStatus2.Text = "emc credit enabled";
            this.ckb_CreditStatus2.UseVisualStyleBackColor = true;
            // 
            // ckb_CreditStatus1
            // 
            this.ckb_CreditStatus1.AutoSize = true;
            this.ckb_CreditStatus1.Location = new System.Drawing.Point(24, 56);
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
            this.ckb_CreditStatus0.Location = new System.Drawing.Point(24, 27);
            this.ckb_CreditStatus0.Name = "ckb_CreditStatus0";
            this.ckb_CreditStatus0.Size = new System.Drawing.Size(98, 20);
            this.ckb_CreditStatus0.TabIndex = 0;
            this.ckb_CreditStatus0.Tag = "0";
            this.ckb_CreditStatus0.Text = "credit in use";
            this.ckb_CreditStatus0.UseVisualStyleBackColor = true;
            // 
            // AccountCreditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Controls.Add(this.panel3);
            this.Name = "AccountCreditForm";
            this.Text = "AccountForm";
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.gb_CurrentCreditStatus.ResumeLayout(false);
            this.gb_CurrentCreditStatus.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

       
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_readAccountMode;
        private System.Windows.Forms.ComboBox cb_mode;
        private System.Windows.Forms.Label lb_mode;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox gb_CurrentCreditStatus;
        private System.Windows.Forms.Button btn_ReadCurrentCreditStatus;
        private System.Windows.Forms.CheckBox ckb_CreditStatus7;
        private System.Windows.Forms.CheckBox ckb_CreditStatus6;
        private System.Windows.Forms.CheckBox ckb_CreditStatus5;
        private System.Windows.Forms.CheckBox ckb_CreditStatus4;
        private System.Windows.Forms.CheckBox ckb_CreditStatus3;
        private System.Windows.Forms.CheckBox ckb_CreditStatus2;
        private System.Windows.Forms.CheckBox ckb_CreditStatus1;
        private System.Windows.Forms.CheckBox ckb_CreditStatus0;      
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox tb_EmergencyEmc;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnReadEmergency;
        private System.Windows.Forms.TextBox tb_EmergencyAvailable;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txTokenCredit_LowCreditThreshold;
        private System.Windows.Forms.Label lbTokenCredit_LowCreditThreshold;
        private System.Windows.Forms.Button btn_ReadToken;
        private System.Windows.Forms.TextBox tb_TokAvailable;
        private System.Windows.Forms.Label lb_CurrentCreditAmount;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbTokenCredit_LowCreditThreshold_Unit;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnSetEmergency;
        private System.Windows.Forms.Button btn_SetAccountMode;
        
            
    }
}
