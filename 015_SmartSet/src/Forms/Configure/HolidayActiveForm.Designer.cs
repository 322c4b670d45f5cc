namespace SmartSet.Forms.Configure
{
    partial class HolidayActiveForm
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
            this.pnl_holiday.SuspendLayout();
            this.gb_holidaylist.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_delfrommeter
            // 
            this.btn_delfrommeter.Text = "Delete (data)";
            // 
            // btn_newtometer
            // 
            this.btn_newtometer.Text = "Insert (data)";
            // 
            // cb_day
            // 
            this.cb_day.Size = new System.Drawing.Size(68, 24);
            // 
            // HolidayActiveForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "HolidayActiveForm";
            this.Text = "HolidayActiveForm";
            this.Controls.SetChildIndex(this.pnl_holiday, 0);
            this.Controls.SetChildIndex(this.gb_holidaylist, 0);
            this.Controls.SetChildIndex(this.groupBox18, 0);
            this.pnl_holiday.ResumeLayout(false);
            this.gb_holidaylist.ResumeLayout(false);
            this.gb_holidaylist.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox18.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
