namespace SmartSet.Tools.GetMeterKeys
{
    partial class ChooseForm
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
            this.btnOffLine = new System.Windows.Forms.Button();
            this.btnOnLine = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnOffLine
            // 
            this.btnOffLine.Location = new System.Drawing.Point(27, 37);
            this.btnOffLine.Name = "btnOffLine";
            this.btnOffLine.Size = new System.Drawing.Size(231, 53);
            this.btnOffLine.TabIndex = 0;
            this.btnOffLine.Text = "Batch - OffLine";
            this.btnOffLine.UseVisualStyleBackColor = true;
            this.btnOffLine.Click += new System.EventHandler(this.btnOffLine_Click);
            // 
            // btnOnLine
            // 
            this.btnOnLine.Location = new System.Drawing.Point(27, 105);
            this.btnOnLine.Name = "btnOnLine";
            this.btnOnLine.Size = new System.Drawing.Size(231, 53);
            this.btnOnLine.TabIndex = 1;
            this.btnOnLine.Text = "Single - OnLine - Connect";
            this.btnOnLine.UseVisualStyleBackColor = true;
            this.btnOnLine.Click += new System.EventHandler(this.btnOnLine_Click);
            // 
            // ChooseForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 199);
            this.Controls.Add(this.btnOnLine);
            this.Controls.Add(this.btnOffLine);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ChooseForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Choose OnLine \\ OffLine";
            this.Load += new System.EventHandler(this.ChooseForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnOffLine;
        private System.Windows.Forms.Button btnOnLine;
    }
}
