namespace SmartSet.Forms.Cetus
{
    partial class Cetus02AdpLQIRangeForm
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
            this.gbAdpLQIRange = new System.Windows.Forms.GroupBox();
            this.txtadp_high_LQI_value = new System.Windows.Forms.TextBox();
            this.labadp_high_LQI_value = new System.Windows.Forms.Label();
            this.txtadp_low_LQI_value = new System.Windows.Forms.TextBox();
            this.labadp_low_LQI_value = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.gbAdpLQIRange.SuspendLayout();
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
            // gbAdpLQIRange
            // 
            this.gbAdpLQIRange.Controls.Add(this.txtadp_high_LQI_value);
            this.gbAdpLQIRange.Controls.Add(this.labadp_high_LQI_value);
            this.gbAdpLQIRange.Controls.Add(this.txtadp_low_LQI_value);
            this.gbAdpLQIRange.Controls.Add(this.labadp_low_LQI_value);
            this.gbAdpLQIRange.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbAdpLQIRange.Location = new System.Drawing.Point(0, 0);
            this.gbAdpLQIRange.Name = "gbAdpLQIRange";
            this.gbAdpLQIRange.Size = new System.Drawing.Size(642, 124);
            this.gbAdpLQIRange.TabIndex = 6;
            this.gbAdpLQIRange.TabStop = false;
            this.gbAdpLQIRange.Text = "AdpLQIRange";
            // 
            // txtadp_high_LQI_value
            // 
            this.txtadp_high_LQI_value.Location = new System.Drawing.Point(262, 70);
            this.txtadp_high_LQI_value.Name = "txtadp_high_LQI_value";
            this.txtadp_high_LQI_value.Size = new System.Drawing.Size(187, 22);
            this.txtadp_high_LQI_value.TabIndex = 19;
            this.txtadp_high_LQI_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckNumberKeyPress);
            // 
            // labadp_high_LQI_value
            // 
            this.labadp_high_LQI_value.AutoSize = true;
            this.labadp_high_LQI_value.Location = new System.Drawing.Point(41, 73);
            this.labadp_high_LQI_value.Name = "labadp_high_LQI_value";
            this.labadp_high_LQI_value.Size = new System.Drawing.Size(127, 16);
            this.labadp_high_LQI_value.TabIndex = 18;
            this.labadp_high_LQI_value.Text = "adp_high_LQI_value:";
            // 
            // txtadp_low_LQI_value
            // 
            this.txtadp_low_LQI_value.Location = new System.Drawing.Point(262, 29);
            this.txtadp_low_LQI_value.Name = "txtadp_low_LQI_value";
            this.txtadp_low_LQI_value.Size = new System.Drawing.Size(187, 22);
            this.txtadp_low_LQI_value.TabIndex = 17;
            this.txtadp_low_LQI_value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.CheckNumberKeyPress);
            // 
            // labadp_low_LQI_value
            // 
            this.labadp_low_LQI_value.AutoSize = true;
            this.labadp_low_LQI_value.Location = new System.Drawing.Point(41, 32);
            this.labadp_low_LQI_value.Name = "labadp_low_LQI_value";
            this.labadp_low_LQI_value.Size = new System.Drawing.Size(122, 16);
            this.labadp_low_LQI_value.TabIndex = 16;
            this.labadp_low_LQI_value.Text = "adp_low_LQI_value:";
            // 
            // Cetus02AdpLQIRangeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gbAdpLQIRange);
            this.Controls.Add(this.panel1);
            this.Name = "Cetus02AdpLQIRangeForm";
            this.Text = "Firmware Upgrade Image File Name ";
            this.panel1.ResumeLayout(false);
            this.gbAdpLQIRange.ResumeLayout(false);
            this.gbAdpLQIRange.PerformLayout();
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        public System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.GroupBox gbAdpLQIRange;
        private System.Windows.Forms.TextBox txtadp_high_LQI_value;
        private System.Windows.Forms.Label labadp_high_LQI_value;
        private System.Windows.Forms.TextBox txtadp_low_LQI_value;
        private System.Windows.Forms.Label labadp_low_LQI_value;
    }
}
