namespace SmartSet.Forms.ClassTemplate
{
    partial class CepehusSecuritySetupMethod1_2UnCheckForm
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
            this.bt_Import = new System.Windows.Forms.Button();
            this.bt_Export = new System.Windows.Forms.Button();
            this.gbkey_transfer.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gbSecurity_policy.SuspendLayout();
            this.pl_Version0.SuspendLayout();
            this.pl_Version1.SuspendLayout();
            this.gb_SecuritySuite.SuspendLayout();
            this.gb_ClientSystemTitle.SuspendLayout();
            this.gb_ServerSystemTitle.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbkey_transfer
            // 
            this.gbkey_transfer.Controls.Add(this.bt_Export);
            this.gbkey_transfer.Controls.Add(this.bt_Import);
            this.gbkey_transfer.Controls.SetChildIndex(this.button1, 0);
            this.gbkey_transfer.Controls.SetChildIndex(this.button2, 0);
            this.gbkey_transfer.Controls.SetChildIndex(this.label4, 0);
            this.gbkey_transfer.Controls.SetChildIndex(this.cbKeyid, 0);
            this.gbkey_transfer.Controls.SetChildIndex(this.label1, 0);
            this.gbkey_transfer.Controls.SetChildIndex(this.tb_oldps, 0);
            this.gbkey_transfer.Controls.SetChildIndex(this.btnExecute, 0);
            this.gbkey_transfer.Controls.SetChildIndex(this.label2, 0);
            this.gbkey_transfer.Controls.SetChildIndex(this.tb_ps, 0);
            this.gbkey_transfer.Controls.SetChildIndex(this.lb_ClientMacAddress, 0);
            this.gbkey_transfer.Controls.SetChildIndex(this.bt_Import, 0);
            this.gbkey_transfer.Controls.SetChildIndex(this.bt_Export, 0);
            // 
            // bt_Import
            // 
            this.bt_Import.Location = new System.Drawing.Point(461, 62);
            this.bt_Import.Name = "bt_Import";
            this.bt_Import.Size = new System.Drawing.Size(112, 31);
            this.bt_Import.TabIndex = 27;
            this.bt_Import.Text = "Import XML";
            this.bt_Import.UseVisualStyleBackColor = true;
            this.bt_Import.Click += new System.EventHandler(this.bt_Import_Click);
            // 
            // bt_Export
            // 
            this.bt_Export.Location = new System.Drawing.Point(461, 98);
            this.bt_Export.Name = "bt_Export";
            this.bt_Export.Size = new System.Drawing.Size(112, 31);
            this.bt_Export.TabIndex = 28;
            this.bt_Export.Text = "Export XML";
            this.bt_Export.UseVisualStyleBackColor = true;
            this.bt_Export.Click += new System.EventHandler(this.bt_Export_Click);
            // 
            // CepehusSecuritySetupMethod1_2UnCheckForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "CepehusSecuritySetupMethod1_2UnCheckForm";
            this.Text = "SecuritySetupMethod1_2UnCheckForm";
            this.gbkey_transfer.ResumeLayout(false);
            this.gbkey_transfer.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gbSecurity_policy.ResumeLayout(false);
            this.pl_Version0.ResumeLayout(false);
            this.pl_Version0.PerformLayout();
            this.pl_Version1.ResumeLayout(false);
            this.pl_Version1.PerformLayout();
            this.gb_SecuritySuite.ResumeLayout(false);
            this.gb_ClientSystemTitle.ResumeLayout(false);
            this.gb_ClientSystemTitle.PerformLayout();
            this.gb_ServerSystemTitle.ResumeLayout(false);
            this.gb_ServerSystemTitle.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button bt_Export;
        private System.Windows.Forms.Button bt_Import;
    }
}
