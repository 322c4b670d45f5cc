namespace SmartSet.Forms.CGI
{
    partial class CreateHANForm
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.Button btn_CreateHan;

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
            this.btn_CreateHan = new System.Windows.Forms.Button();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.btn_CreateHan);
            this.tabPage1.Text = "Create HAN";
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.btn_CreateHan, 0);
            // 
            // btn_CreateHan
            // 
            this.btn_CreateHan.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_CreateHan.Location = new System.Drawing.Point(201, 215);
            this.btn_CreateHan.Name = "btn_CreateHan";
            this.btn_CreateHan.Size = new System.Drawing.Size(240, 60);
            this.btn_CreateHan.TabIndex = 4;
            this.btn_CreateHan.Text = "Create HAN";
            this.btn_CreateHan.UseVisualStyleBackColor = true;
            this.btn_CreateHan.Click += new System.EventHandler(this.btn_CreateHan_Click);
            // 
            // CreateHANForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "CreateHANForm";
            this.Load += new System.EventHandler(this.CreateHANForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
