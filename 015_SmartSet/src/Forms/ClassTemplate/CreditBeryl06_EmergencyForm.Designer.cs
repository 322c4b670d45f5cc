#region

using SmartSet.Common;

#endregion

namespace SmartSet.Forms.ClassTemplate
{
    partial class CreditBeryl06_EmergencyForm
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

        #region Windows窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gb_Credit = new System.Windows.Forms.GroupBox();
            this.cb_CreditStatus = new System.Windows.Forms.ComboBox();
            this.cb_CreditType = new System.Windows.Forms.ComboBox();
            this.btn_ReadPresetCreditAmount = new System.Windows.Forms.Button();
            this.btn_SetPresetCreditAmount = new System.Windows.Forms.Button();
            this.tb_PresetCreditAmount = new System.Windows.Forms.TextBox();
            this.lb_PresetCreditAmount = new System.Windows.Forms.Label();
            this.btn_ReadCreditStatus = new System.Windows.Forms.Button();
            this.btn_SetCreditStatus = new System.Windows.Forms.Button();
            this.lb_CreditStatus = new System.Windows.Forms.Label();
            this.btn_ReadLimit = new System.Windows.Forms.Button();
            this.btn_SetLimit = new System.Windows.Forms.Button();
            this.tb_Limit = new System.Windows.Forms.TextBox();
            this.lb_Limit = new System.Windows.Forms.Label();
            this.btn_ReadCreditType = new System.Windows.Forms.Button();
            this.btn_SetCreditType = new System.Windows.Forms.Button();
            this.lb_CreditType = new System.Windows.Forms.Label();
            this.btn_ReadCurrentCreditAmount = new System.Windows.Forms.Button();
            this.btn_SetCurrentCreditAmount = new System.Windows.Forms.Button();
            this.tb_CurrentCreditAmount = new System.Windows.Forms.TextBox();
            this.lb_CurrentCreditAmount = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.gb_Credit.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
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
            // tabControl1
            // 
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.None;
            this.tabControl1.Location = new System.Drawing.Point(12, 6);
            this.tabControl1.Size = new System.Drawing.Size(25, 21);
            this.tabControl1.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(17, 0);
            // 
            // gb_Credit
            // 
            this.gb_Credit.Controls.Add(this.cb_CreditStatus);
            this.gb_Credit.Controls.Add(this.cb_CreditType);
            this.gb_Credit.Controls.Add(this.btn_ReadPresetCreditAmount);
            this.gb_Credit.Controls.Add(this.btn_SetPresetCreditAmount);
            this.gb_Credit.Controls.Add(this.tb_PresetCreditAmount);
            this.gb_Credit.Controls.Add(this.lb_PresetCreditAmount);
            this.gb_Credit.Controls.Add(this.btn_ReadCreditStatus);
            this.gb_Credit.Controls.Add(this.btn_SetCreditStatus);
            this.gb_Credit.Controls.Add(this.lb_CreditStatus);
            this.gb_Credit.Controls.Add(this.btn_ReadLimit);
            this.gb_Credit.Controls.Add(this.btn_SetLimit);
            this.gb_Credit.Controls.Add(this.tb_Limit);
            this.gb_Credit.Controls.Add(this.lb_Limit);
            this.gb_Credit.Controls.Add(this.btn_ReadCreditType);
            this.gb_Credit.Controls.Add(this.btn_SetCreditType);
            this.gb_Credit.Controls.Add(this.lb_CreditType);
            this.gb_Credit.Controls.Add(this.btn_ReadCurrentCreditAmount);
            this.gb_Credit.Controls.Add(this.btn_SetCurrentCreditAmount);
            this.gb_Credit.Controls.Add(this.tb_CurrentCreditAmount);
            this.gb_Credit.Controls.Add(this.lb_CurrentCreditAmount);
            this.gb_Credit.Location = new System.Drawing.Point(12, 19);
            this.gb_Credit.Name = "gb_Credit";
            this.gb_Credit.Size = new System.Drawing.Size(588, 235);
            this.gb_Credit.TabIndex = 0;
            this.gb_Credit.TabStop = false;
            this.gb_Credit.Text = "Credit";
            // 
            // cb_CreditStatus
            // 
            this.cb_CreditStatus.FormattingEnabled = true;
            this.cb_CreditStatus.Items.AddRange(new object[] {
            "(0) The instance of the credit class is in the state of Enabled",
            "(1) The instance of the credit class is in the Selectable state",
            "(2) The instance of the credit class is in the Selected/Invoked state",
            "(3) The instance of the credit class is in the In use state and may be consumed by " +
                "charges",
            "(4) The current_credit_amount has been entirely consumed and the credit is consid" +
                "ered Exhausted"});
            this.cb_CreditStatus.Location = new System.Drawing.Point(189, 140);
            this.cb_CreditStatus.Name = "cb_CreditStatus";
            this.cb_CreditStatus.Size = new System.Drawing.Size(246, 24);
            this.cb_CreditStatus.TabIndex = 49;
            // 
            // cb_CreditType
            // 
            this.cb_CreditType.FormattingEnabled = true;
            this.cb_CreditType.Items.AddRange(new object[] {
            "(0) token_credit",
            "(1) reserved_credit",
            "(2) emergency_credit",
            "(3) time_based_credit",
            "(4) consumption_based_credit"});
            this.cb_CreditType.Location = new System.Drawing.Point(189, 57);
            this.cb_CreditType.Name = "cb_CreditType";
            this.cb_CreditType.Size = new System.Drawing.Size(246, 24);
            this.cb_CreditType.TabIndex = 48;
            // 
            // btn_ReadPresetCreditAmount
            // 
            this.btn_ReadPresetCreditAmount.Location = new System.Drawing.Point(452, 183);
            this.btn_ReadPresetCreditAmount.Name = "btn_ReadPresetCreditAmount";
            this.btn_ReadPresetCreditAmount.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadPresetCreditAmount.TabIndex = 39;
            this.btn_ReadPresetCreditAmount.Text = "Read";
            this.btn_ReadPresetCreditAmount.UseVisualStyleBackColor = true;
            this.btn_ReadPresetCreditAmount.Click += new System.EventHandler(this.btn_ReadPresetCreditAmount_Click);
            // 
            // btn_SetPresetCreditAmount
            // 
            this.btn_SetPresetCreditAmount.Location = new System.Drawing.Point(513, 183);
            this.btn_SetPresetCreditAmount.Name = "btn_SetPresetCreditAmount";
            this.btn_SetPresetCreditAmount.Size = new System.Drawing.Size(55, 24);
            this.btn_SetPresetCreditAmount.TabIndex = 38;
            this.btn_SetPresetCreditAmount.Text = "Set";
            this.btn_SetPresetCreditAmount.UseVisualStyleBackColor = true;
            this.btn_SetPresetCreditAmount.Click += new System.EventHandler(this.btn_SetPresetCreditAmount_Click);
            // 
            // tb_PresetCreditAmount
            // 
            this.tb_PresetCreditAmount.Location = new System.Drawing.Point(189, 183);
            this.tb_PresetCreditAmount.Name = "tb_PresetCreditAmount";
            this.tb_PresetCreditAmount.Size = new System.Drawing.Size(246, 22);
            this.tb_PresetCreditAmount.TabIndex = 37;
            // 
            // lb_PresetCreditAmount
            // 
            this.lb_PresetCreditAmount.AutoSize = true;
            this.lb_PresetCreditAmount.Location = new System.Drawing.Point(29, 187);
            this.lb_PresetCreditAmount.Name = "lb_PresetCreditAmount";
            this.lb_PresetCreditAmount.Size = new System.Drawing.Size(129, 16);
            this.lb_PresetCreditAmount.TabIndex = 36;
            this.lb_PresetCreditAmount.Text = "Preset credit amount";
            // 
            // btn_ReadCreditStatus
            // 
            this.btn_ReadCreditStatus.Location = new System.Drawing.Point(452, 141);
            this.btn_ReadCreditStatus.Name = "btn_ReadCreditStatus";
            this.btn_ReadCreditStatus.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadCreditStatus.TabIndex = 35;
            this.btn_ReadCreditStatus.Text = "Read";
            this.btn_ReadCreditStatus.UseVisualStyleBackColor = true;
            this.btn_ReadCreditStatus.Click += new System.EventHandler(this.btn_ReadCreditStatus_Click);
            // 
            // btn_SetCreditStatus
            // 
            this.btn_SetCreditStatus.Location = new System.Drawing.Point(513, 141);
            this.btn_SetCreditStatus.Name = "btn_SetCreditStatus";
            this.btn_SetCreditStatus.Size = new System.Drawing.Size(55, 24);
            this.btn_SetCreditStatus.TabIndex = 34;
            this.btn_SetCreditStatus.Text = "Set";
            this.btn_SetCreditStatus.UseVisualStyleBackColor = true;
            this.btn_SetCreditStatus.Click += new System.EventHandler(this.btn_SetCreditStatus_Click);
            // 
            // lb_CreditStatus
            // 
            this.lb_CreditStatus.AutoSize = true;
            this.lb_CreditStatus.Location = new System.Drawing.Point(29, 145);
            this.lb_CreditStatus.Name = "lb_CreditStatus";
            this.lb_CreditStatus.Size = new System.Drawing.Size(82, 16);
            this.lb_CreditStatus.TabIndex = 32;
            this.lb_CreditStatus.Text = "Credit status";
            // 
            // btn_ReadLimit
            // 
            this.btn_ReadLimit.Location = new System.Drawing.Point(452, 99);
            this.btn_ReadLimit.Name = "btn_ReadLimit";
            this.btn_ReadLimit.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadLimit.TabIndex = 27;
            this.btn_ReadLimit.Text = "Read";
            this.btn_ReadLimit.UseVisualStyleBackColor = true;
            this.btn_ReadLimit.Click += new System.EventHandler(this.btn_ReadLimit_Click);
            // 
            // btn_SetLimit
            // 
            this.btn_SetLimit.Location = new System.Drawing.Point(513, 99);
            this.btn_SetLimit.Name = "btn_SetLimit";
            this.btn_SetLimit.Size = new System.Drawing.Size(55, 24);
            this.btn_SetLimit.TabIndex = 26;
            this.btn_SetLimit.Text = "Set";
            this.btn_SetLimit.UseVisualStyleBackColor = true;
            this.btn_SetLimit.Click += new System.EventHandler(this.btn_SetLimit_Click);
            // 
            // tb_Limit
            // 
            this.tb_Limit.Location = new System.Drawing.Point(189, 99);
            this.tb_Limit.Name = "tb_Limit";
            this.tb_Limit.Size = new System.Drawing.Size(246, 22);
            this.tb_Limit.TabIndex = 25;
            // 
            // lb_Limit
            // 
            this.lb_Limit.AutoSize = true;
            this.lb_Limit.Location = new System.Drawing.Point(29, 103);
            this.lb_Limit.Name = "lb_Limit";
            this.lb_Limit.Size = new System.Drawing.Size(36, 16);
            this.lb_Limit.TabIndex = 24;
            this.lb_Limit.Text = "Limit";
            // 
            // btn_ReadCreditType
            // 
            this.btn_ReadCreditType.Location = new System.Drawing.Point(452, 57);
            this.btn_ReadCreditType.Name = "btn_ReadCreditType";
            this.btn_ReadCreditType.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadCreditType.TabIndex = 15;
            this.btn_ReadCreditType.Text = "Read";
            this.btn_ReadCreditType.UseVisualStyleBackColor = true;
            this.btn_ReadCreditType.Click += new System.EventHandler(this.btn_ReadCreditType_Click);
            // 
            // btn_SetCreditType
            // 
            this.btn_SetCreditType.Location = new System.Drawing.Point(513, 57);
            this.btn_SetCreditType.Name = "btn_SetCreditType";
            this.btn_SetCreditType.Size = new System.Drawing.Size(55, 24);
            this.btn_SetCreditType.TabIndex = 14;
            this.btn_SetCreditType.Text = "Set";
            this.btn_SetCreditType.UseVisualStyleBackColor = true;
            this.btn_SetCreditType.Click += new System.EventHandler(this.btn_SetCreditType_Click);
            // 
            // lb_CreditType
            // 
            this.lb_CreditType.AutoSize = true;
            this.lb_CreditType.CausesValidation = false;
            this.lb_CreditType.Location = new System.Drawing.Point(29, 61);
            this.lb_CreditType.Name = "lb_CreditType";
            this.lb_CreditType.Size = new System.Drawing.Size(71, 16);
            this.lb_CreditType.TabIndex = 12;
            this.lb_CreditType.Text = "Credit type";
            // 
            // btn_ReadCurrentCreditAmount
            // 
            this.btn_ReadCurrentCreditAmount.Location = new System.Drawing.Point(452, 15);
            this.btn_ReadCurrentCreditAmount.Name = "btn_ReadCurrentCreditAmount";
            this.btn_ReadCurrentCreditAmount.Size = new System.Drawing.Size(55, 24);
            this.btn_ReadCurrentCreditAmount.TabIndex = 11;
            this.btn_ReadCurrentCreditAmount.Text = "Read";
            this.btn_ReadCurrentCreditAmount.UseVisualStyleBackColor = true;
            this.btn_ReadCurrentCreditAmount.Click += new System.EventHandler(this.btn_ReadCurrentCreditAmount_Click);
            // 
            // btn_SetCurrentCreditAmount
            // 
            this.btn_SetCurrentCreditAmount.Location = new System.Drawing.Point(513, 15);
            this.btn_SetCurrentCreditAmount.Name = "btn_SetCurrentCreditAmount";
            this.btn_SetCurrentCreditAmount.Size = new System.Drawing.Size(55, 24);
            this.btn_SetCurrentCreditAmount.TabIndex = 10;
            this.btn_SetCurrentCreditAmount.Text = "Set";
            this.btn_SetCurrentCreditAmount.UseVisualStyleBackColor = true;
            this.btn_SetCurrentCreditAmount.Click += new System.EventHandler(this.btn_SetCurrentCreditAmount_Click);
            // 
            // tb_CurrentCreditAmount
            // 
            this.tb_CurrentCreditAmount.Location = new System.Drawing.Point(189, 16);
            this.tb_CurrentCreditAmount.Name = "tb_CurrentCreditAmount";
            this.tb_CurrentCreditAmount.Size = new System.Drawing.Size(246, 22);
            this.tb_CurrentCreditAmount.TabIndex = 9;
            // 
            // lb_CurrentCreditAmount
            // 
            this.lb_CurrentCreditAmount.AutoSize = true;
            this.lb_CurrentCreditAmount.Location = new System.Drawing.Point(29, 19);
            this.lb_CurrentCreditAmount.Name = "lb_CurrentCreditAmount";
            this.lb_CurrentCreditAmount.Size = new System.Drawing.Size(133, 16);
            this.lb_CurrentCreditAmount.TabIndex = 8;
            this.lb_CurrentCreditAmount.Text = "Current credit amount";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.gb_Credit);
            this.panel2.Location = new System.Drawing.Point(9, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(629, 501);
            this.panel2.TabIndex = 4;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(650, 565);
            this.panel3.TabIndex = 5;
            // 
            // CreditBeryl06_EmergencyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Controls.Add(this.panel3);
            this.Name = "CreditBeryl06_EmergencyForm";
            this.Text = "CreditForm";
            this.Load += new System.EventHandler(this.CreditBeryl06_EmergencyForm_Load);
            this.Controls.SetChildIndex(this.panel3, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.gb_Credit.ResumeLayout(false);
            this.gb_Credit.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gb_Credit;
        private System.Windows.Forms.Button btn_ReadCreditStatus;
        private System.Windows.Forms.Button btn_SetCreditStatus;
        private System.Windows.Forms.Label lb_CreditStatus;
        private System.Windows.Forms.Button btn_ReadLimit;
        private System.Windows.Forms.Button btn_SetLimit;
        private System.Windows.Forms.TextBox tb_Limit;
        private System.Windows.Forms.Label lb_Limit;
        private System.Windows.Forms.Button btn_ReadCreditType;
        private System.Windows.Forms.Button btn_SetCreditType;
        private System.Windows.Forms.Label lb_CreditType;
        private System.Windows.Forms.Button btn_ReadCurrentCreditAmount;
        private System.Windows.Forms.Button btn_SetCurrentCreditAmount;
        private System.Windows.Forms.TextBox tb_CurrentCreditAmount;
        private System.Windows.Forms.Label lb_CurrentCreditAmount;
        private System.Windows.Forms.Button btn_ReadPresetCreditAmount;
        private System.Windows.Forms.Button btn_SetPresetCreditAmount;
        private System.Windows.Forms.TextBox tb_PresetCreditAmount;
        private System.Windows.Forms.Label lb_PresetCreditAmount;
        private System.Windows.Forms.ComboBox cb_CreditStatus;
        private System.Windows.Forms.ComboBox cb_CreditType;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Panel panel3;

    }
}
