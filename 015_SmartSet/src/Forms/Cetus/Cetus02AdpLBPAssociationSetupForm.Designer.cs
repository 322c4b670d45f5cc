namespace SmartSet.Forms.Cetus
{
    partial class Cetus02AdpLBPAssociationSetupForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox gbAdpLBPAssociationSetup;
        private System.Windows.Forms.Label labAssociation_alt_PAN;
        private System.Windows.Forms.TextBox txtJoin_LQI_threshold;
        private System.Windows.Forms.Label labJoin_LQI_threshold;
        private System.Windows.Forms.TextBox txActive_scan_duration;
        private System.Windows.Forms.Label labActive_scan_duration;
        private System.Windows.Forms.RadioButton rbAssociation_alt_PAN1;
        private System.Windows.Forms.RadioButton rbAssociation_alt_PAN0;
        private System.Windows.Forms.TextBox txtAssociation_rand_wait_time_step;
        private System.Windows.Forms.Label labAssociation_rand_wait_time_step;
        private System.Windows.Forms.TextBox txtAssociation_max_retry;
        private System.Windows.Forms.Label labAssociation_max_retry;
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
            this.gbAdpLBPAssociationSetup = new System.Windows.Forms.GroupBox();
            this.rbAssociation_alt_PAN1 = new System.Windows.Forms.RadioButton();
            this.rbAssociation_alt_PAN0 = new System.Windows.Forms.RadioButton();
            this.txActive_scan_duration = new System.Windows.Forms.TextBox();
            this.labActive_scan_duration = new System.Windows.Forms.Label();
            this.txtJoin_LQI_threshold = new System.Windows.Forms.TextBox();
            this.labJoin_LQI_threshold = new System.Windows.Forms.Label();
            this.labAssociation_alt_PAN = new System.Windows.Forms.Label();
            this.txtAssociation_rand_wait_time_step = new System.Windows.Forms.TextBox();
            this.labAssociation_rand_wait_time_step = new System.Windows.Forms.Label();
            this.txtAssociation_max_retry = new System.Windows.Forms.TextBox();
            this.labAssociation_max_retry = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbAdpLBPAssociationSetup.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 5;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(520, 3);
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
            this.btn_read.Location = new System.Drawing.Point(272, 3);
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
            this.btn_Set.Location = new System.Drawing.Point(396, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // gbAdpLBPAssociationSetup
            // 
            this.gbAdpLBPAssociationSetup.Controls.Add(this.txtAssociation_rand_wait_time_step);
            this.gbAdpLBPAssociationSetup.Controls.Add(this.labAssociation_rand_wait_time_step);
            this.gbAdpLBPAssociationSetup.Controls.Add(this.txtAssociation_max_retry);
            this.gbAdpLBPAssociationSetup.Controls.Add(this.labAssociation_max_retry);
            this.gbAdpLBPAssociationSetup.Controls.Add(this.rbAssociation_alt_PAN1);
            this.gbAdpLBPAssociationSetup.Controls.Add(this.rbAssociation_alt_PAN0);
            this.gbAdpLBPAssociationSetup.Controls.Add(this.txActive_scan_duration);
            this.gbAdpLBPAssociationSetup.Controls.Add(this.labActive_scan_duration);
            this.gbAdpLBPAssociationSetup.Controls.Add(this.txtJoin_LQI_threshold);
            this.gbAdpLBPAssociationSetup.Controls.Add(this.labJoin_LQI_threshold);
            this.gbAdpLBPAssociationSetup.Controls.Add(this.labAssociation_alt_PAN);
            this.gbAdpLBPAssociationSetup.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAdpLBPAssociationSetup.Location = new System.Drawing.Point(0, 0);
            this.gbAdpLBPAssociationSetup.Name = "gbAdpLBPAssociationSetup";
            this.gbAdpLBPAssociationSetup.Size = new System.Drawing.Size(642, 236);
            this.gbAdpLBPAssociationSetup.TabIndex = 6;
            this.gbAdpLBPAssociationSetup.TabStop = false;
            this.gbAdpLBPAssociationSetup.Text = "AdpLBPAssociationSetup";
            // 
            // rbAssociation_alt_PAN1
            // 
            this.rbAssociation_alt_PAN1.AutoSize = true;
            this.rbAssociation_alt_PAN1.Location = new System.Drawing.Point(363, 108);
            this.rbAssociation_alt_PAN1.Name = "rbAssociation_alt_PAN1";
            this.rbAssociation_alt_PAN1.Size = new System.Drawing.Size(75, 20);
            this.rbAssociation_alt_PAN1.TabIndex = 15;
            this.rbAssociation_alt_PAN1.TabStop = true;
            this.rbAssociation_alt_PAN1.Text = "1: TRUE";
            this.rbAssociation_alt_PAN1.UseVisualStyleBackColor = true;
            // 
            // rbAssociation_alt_PAN0
            // 
            this.rbAssociation_alt_PAN0.AutoSize = true;
            this.rbAssociation_alt_PAN0.Location = new System.Drawing.Point(262, 108);
            this.rbAssociation_alt_PAN0.Name = "rbAssociation_alt_PAN0";
            this.rbAssociation_alt_PAN0.Size = new System.Drawing.Size(82, 20);
            this.rbAssociation_alt_PAN0.TabIndex = 14;
            this.rbAssociation_alt_PAN0.TabStop = true;
            this.rbAssociation_alt_PAN0.Text = "0: FALSE";
            this.rbAssociation_alt_PAN0.UseVisualStyleBackColor = true;
            // 
            // txActive_scan_duration
            // 
            this.txActive_scan_duration.Location = new System.Drawing.Point(262, 186);
            this.txActive_scan_duration.Name = "txActive_scan_duration";
            this.txActive_scan_duration.Size = new System.Drawing.Size(187, 22);
            this.txActive_scan_duration.TabIndex = 13;
            this.txActive_scan_duration.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckNumberKeyPress);
            // 
            // labActive_scan_duration
            // 
            this.labActive_scan_duration.AutoSize = true;
            this.labActive_scan_duration.Location = new System.Drawing.Point(41, 189);
            this.labActive_scan_duration.Name = "labActive_scan_duration";
            this.labActive_scan_duration.Size = new System.Drawing.Size(135, 16);
            this.labActive_scan_duration.TabIndex = 12;
            this.labActive_scan_duration.Text = "Active_scan_duration:";
            // 
            // txtJoin_LQI_threshold
            // 
            this.txtJoin_LQI_threshold.Location = new System.Drawing.Point(262, 145);
            this.txtJoin_LQI_threshold.Name = "txtJoin_LQI_threshold";
            this.txtJoin_LQI_threshold.Size = new System.Drawing.Size(187, 22);
            this.txtJoin_LQI_threshold.TabIndex = 11;
            this.txtJoin_LQI_threshold.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckNumberKeyPress);
            // 
            // labJoin_LQI_threshold
            // 
            this.labJoin_LQI_threshold.AutoSize = true;
            this.labJoin_LQI_threshold.Location = new System.Drawing.Point(41, 148);
            this.labJoin_LQI_threshold.Name = "labJoin_LQI_threshold";
            this.labJoin_LQI_threshold.Size = new System.Drawing.Size(122, 16);
            this.labJoin_LQI_threshold.TabIndex = 10;
            this.labJoin_LQI_threshold.Text = "Join_LQI_threshold:";
            // 
            // labAssociation_alt_PAN
            // 
            this.labAssociation_alt_PAN.AutoSize = true;
            this.labAssociation_alt_PAN.Location = new System.Drawing.Point(41, 108);
            this.labAssociation_alt_PAN.Name = "labAssociation_alt_PAN";
            this.labAssociation_alt_PAN.Size = new System.Drawing.Size(134, 16);
            this.labAssociation_alt_PAN.TabIndex = 8;
            this.labAssociation_alt_PAN.Text = "Association_alt_PAN:";
            // 
            // txtAssociation_rand_wait_time_step
            // 
            this.txtAssociation_rand_wait_time_step.Location = new System.Drawing.Point(262, 70);
            this.txtAssociation_rand_wait_time_step.Name = "txtAssociation_rand_wait_time_step";
            this.txtAssociation_rand_wait_time_step.Size = new System.Drawing.Size(187, 22);
            this.txtAssociation_rand_wait_time_step.TabIndex = 19;
            this.txtAssociation_rand_wait_time_step.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckNumberKeyPress);
            // 
            // labAssociation_rand_wait_time_step
            // 
            this.labAssociation_rand_wait_time_step.AutoSize = true;
            this.labAssociation_rand_wait_time_step.Location = new System.Drawing.Point(41, 73);
            this.labAssociation_rand_wait_time_step.Name = "labAssociation_rand_wait_time_step";
            this.labAssociation_rand_wait_time_step.Size = new System.Drawing.Size(206, 16);
            this.labAssociation_rand_wait_time_step.TabIndex = 18;
            this.labAssociation_rand_wait_time_step.Text = "Association_rand_wait_time_step:";
            // 
            // txtAssociation_max_retry
            // 
            this.txtAssociation_max_retry.Location = new System.Drawing.Point(262, 29);
            this.txtAssociation_max_retry.Name = "txtAssociation_max_retry";
            this.txtAssociation_max_retry.Size = new System.Drawing.Size(187, 22);
            this.txtAssociation_max_retry.TabIndex = 17;
            this.txtAssociation_max_retry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckNumberKeyPress);
            // 
            // labAssociation_max_retry
            // 
            this.labAssociation_max_retry.AutoSize = true;
            this.labAssociation_max_retry.Location = new System.Drawing.Point(41, 32);
            this.labAssociation_max_retry.Name = "labAssociation_max_retry";
            this.labAssociation_max_retry.Size = new System.Drawing.Size(145, 16);
            this.labAssociation_max_retry.TabIndex = 16;
            this.labAssociation_max_retry.Text = "Association_max_retry:";
            // 
            // Cetus02AdpLBPAssociationSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gbAdpLBPAssociationSetup);
            this.Controls.Add(this.panel1);
            this.Name = "Cetus02AdpLBPAssociationSetupForm";
            this.Text = "Firmware Upgrade Image File Name ";
            this.panel1.ResumeLayout(false);
            this.gbAdpLBPAssociationSetup.ResumeLayout(false);
            this.gbAdpLBPAssociationSetup.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

    }
}
