namespace SmartSet.Forms.Cetus
{
    partial class Cetus02OpticalPortLockoutForm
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

        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.gbOpticalportlockout = new System.Windows.Forms.GroupBox();
            this.txtlockout_period = new System.Windows.Forms.TextBox();
            this.lablockout_period = new System.Windows.Forms.Label();
            this.txtfailed_association_attempts = new System.Windows.Forms.TextBox();
            this.labfailed_association_attempts = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbOpticalportlockout.SuspendLayout();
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
            // gbOpticalportlockout
            // 
            this.gbOpticalportlockout.Controls.Add(this.txtlockout_period);
            this.gbOpticalportlockout.Controls.Add(this.lablockout_period);
            this.gbOpticalportlockout.Controls.Add(this.txtfailed_association_attempts);
            this.gbOpticalportlockout.Controls.Add(this.labfailed_association_attempts);
            this.gbOpticalportlockout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbOpticalportlockout.Location = new System.Drawing.Point(0, 0);
            this.gbOpticalportlockout.Name = "gbOpticalportlockout";
            this.gbOpticalportlockout.Size = new System.Drawing.Size(642, 485);
            this.gbOpticalportlockout.TabIndex = 6;
            this.gbOpticalportlockout.TabStop = false;
            this.gbOpticalportlockout.Text = " Optical port lockout";
            // 
            // txtlockout_period
            // 
            this.txtlockout_period.Location = new System.Drawing.Point(247, 77);
            this.txtlockout_period.Name = "txtlockout_period";
            this.txtlockout_period.Size = new System.Drawing.Size(187, 22);
            this.txtlockout_period.TabIndex = 11;
            this.txtlockout_period.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txStartTime_KeyPress);
            // 
            // lablockout_period
            // 
            this.lablockout_period.AutoSize = true;
            this.lablockout_period.Location = new System.Drawing.Point(139, 80);
            this.lablockout_period.Name = "lablockout_period";
            this.lablockout_period.Size = new System.Drawing.Size(96, 16);
            this.lablockout_period.TabIndex = 10;
            this.lablockout_period.Text = "lockout_period:";
            // 
            // txtfailed_association_attempts
            // 
            this.txtfailed_association_attempts.Location = new System.Drawing.Point(247, 40);
            this.txtfailed_association_attempts.Name = "txtfailed_association_attempts";
            this.txtfailed_association_attempts.Size = new System.Drawing.Size(187, 22);
            this.txtfailed_association_attempts.TabIndex = 9;
            this.txtfailed_association_attempts.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txStartTime_KeyPress);
            // 
            // labfailed_association_attempts
            // 
            this.labfailed_association_attempts.AutoSize = true;
            this.labfailed_association_attempts.Location = new System.Drawing.Point(62, 43);
            this.labfailed_association_attempts.Name = "labfailed_association_attempts";
            this.labfailed_association_attempts.Size = new System.Drawing.Size(173, 16);
            this.labfailed_association_attempts.TabIndex = 8;
            this.labfailed_association_attempts.Text = "failed_association_attempts:";
            // 
            // Cetus02OpticalPortLockoutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gbOpticalportlockout);
            this.Controls.Add(this.panel1);
            this.Name = "Cetus02OpticalPortLockoutForm";
            this.Text = " Optical port lockout";
            this.panel1.ResumeLayout(false);
            this.gbOpticalportlockout.ResumeLayout(false);
            this.gbOpticalportlockout.PerformLayout();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox gbOpticalportlockout;
        private System.Windows.Forms.TextBox txtfailed_association_attempts;
        private System.Windows.Forms.Label labfailed_association_attempts;
        private System.Windows.Forms.TextBox txtlockout_period;
        private System.Windows.Forms.Label lablockout_period;
    }
}
