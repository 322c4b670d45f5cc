namespace SmartSet.Forms.ClassTemplate
{
    partial class ChangeHlsKeyForm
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
            this.pnl_Bottom = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtMasterKey = new System.Windows.Forms.TextBox();
            this.btn_ChangeHLSSecret = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_HLSNewKey = new System.Windows.Forms.TextBox();
            this.pnl_Bottom.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.Controls.Add(this.btn_exit);
            this.pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Bottom.Location = new System.Drawing.Point(0, 472);
            this.pnl_Bottom.Name = "pnl_Bottom";
            this.pnl_Bottom.Size = new System.Drawing.Size(642, 59);
            this.pnl_Bottom.TabIndex = 0;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_exit.Location = new System.Drawing.Point(485, 11);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 0;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 472);
            this.panel1.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.txtMasterKey);
            this.groupBox1.Controls.Add(this.btn_ChangeHLSSecret);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tb_HLSNewKey);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(642, 472);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "HLS Key";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 50);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Master Key";
            // 
            // txtMasterKey
            // 
            this.txtMasterKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txtMasterKey.Location = new System.Drawing.Point(91, 47);
            this.txtMasterKey.MaxLength = 64;
            this.txtMasterKey.Name = "txtMasterKey";
            this.txtMasterKey.ReadOnly = true;
            this.txtMasterKey.Size = new System.Drawing.Size(522, 22);
            this.txtMasterKey.TabIndex = 5;
            // 
            // btn_ChangeHLSSecret
            // 
            this.btn_ChangeHLSSecret.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ChangeHLSSecret.Location = new System.Drawing.Point(379, 132);
            this.btn_ChangeHLSSecret.Name = "btn_ChangeHLSSecret";
            this.btn_ChangeHLSSecret.Size = new System.Drawing.Size(234, 38);
            this.btn_ChangeHLSSecret.TabIndex = 4;
            this.btn_ChangeHLSSecret.Text = "Change HLS Secret";
            this.btn_ChangeHLSSecret.UseVisualStyleBackColor = true;
            this.btn_ChangeHLSSecret.Click += new System.EventHandler(this.btn_ChangeHLSSecret_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 93);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 16);
            this.label1.TabIndex = 1;
            this.label1.Text = "New Key";
            // 
            // tb_HLSNewKey
            // 
            this.tb_HLSNewKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_HLSNewKey.Location = new System.Drawing.Point(91, 90);
            this.tb_HLSNewKey.MaxLength = 64;
            this.tb_HLSNewKey.Name = "tb_HLSNewKey";
            this.tb_HLSNewKey.Size = new System.Drawing.Size(522, 22);
            this.tb_HLSNewKey.TabIndex = 0;
            // 
            // ChangeHlsKeyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pnl_Bottom);
            this.Name = "ChangeHlsKeyForm";
            this.Text = "Change HLS Key";
            this.pnl_Bottom.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnl_Bottom;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tb_HLSNewKey;
        private System.Windows.Forms.Button btn_ChangeHLSSecret;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtMasterKey;
    }
}
