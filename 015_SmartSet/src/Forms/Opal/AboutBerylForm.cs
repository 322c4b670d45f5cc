using System;
using System.Drawing;
using System.Windows.Forms;

namespace SmartSet.Forms.Opal
{
    public class AboutBerylForm : AboutForm
    {
        private System.ComponentModel.IContainer components;

        public AboutBerylForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs on Load, after InitializeComponent, so these texts replace whatever the designer or
        /// the base form put in the same controls.
        /// </summary>
        private void AboutBerylForm_Load(object sender, EventArgs e)
        {
            label3.Text = "Northwind Metering Technology Co.,Ltd";
            linkLabel1.Text = "http://www.metering-vendor.example";
            label4.Text = " Copyright Northwind Metering";
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutBerylForm));
            this.SuspendLayout();
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.Images.SetKeyName(0, "logo.PNG");
            this.imageList1.Images.SetKeyName(1, "tckaifa_logo.png");
            this.label2.ImageIndex = 1;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(426, 224);
            this.Name = "AboutBerylForm";
            this.Text = "AboutBerylForm";
            this.Load += new System.EventHandler(this.AboutBerylForm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
