namespace SmartSet.Forms
{
    partial class TallenorPowerLoadProfileConfigForm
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1.SuspendLayout();
            this.gb_size.SuspendLayout();
            this.SuspendLayout();
            // 
            // tab_loadprofile
            // 
            this.tab_loadprofile.Text = "Power load profile";
            // 
            // TallenorPowerLoadProfileConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "TallenorPowerLoadProfileConfigForm";
            this.Text = "TallenorPowerLoadProfileConfigForm";
            this.tabControl1.ResumeLayout(false);
            this.gb_size.ResumeLayout(false);
            this.gb_size.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
