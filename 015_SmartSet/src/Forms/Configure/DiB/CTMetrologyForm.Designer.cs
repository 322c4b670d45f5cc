namespace SmartSet.Forms.Configure.DiB
{
    partial class CTMetrologyForm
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
            this.SuspendLayout();
            // 
            // cbConstant
            // 
            this.cbConstant.Items.AddRange(new object[] {
            "8000",
            "10000",
            "16000",
            "20000",
            "40000",
            "50000"});
            this.cbConstant.Size = new System.Drawing.Size(209, 24);
            // 
            // CTMetrologyForm
            // 
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "CTMetrologyForm";
            this.ResumeLayout(false);

        }
    }
}
