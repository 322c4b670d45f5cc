using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace SmartSet.Forms
{
    /// <summary>
    /// The Help/About box: the program's name and version, the maker's logo (label2 shows an
    /// image of imageList1), name, web link and copyright. Clicking the link opens it.
    /// </summary>
    public class AboutForm : Form
    {
        private System.ComponentModel.IContainer components;
        protected ImageList imageList1;
        protected Label label1;
        protected Label label2;
        protected Label label3;
        protected Label label4;
        protected LinkLabel linkLabel1;
        protected Button btn_OK;

        public AboutForm()
        {
            InitializeComponent();
            label1.Text = Application.ProductName + " " + Application.ProductVersion;
        }

        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(linkLabel1.Text);
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Error(ex.Message);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.imageList1 = new ImageList(this.components) { ImageSize = new System.Drawing.Size(128, 64), ColorDepth = ColorDepth.Depth32Bit };
            this.label1 = new Label() { Location = new System.Drawing.Point(150, 20), Size = new System.Drawing.Size(260, 20) };
            this.label2 = new Label() { Location = new System.Drawing.Point(12, 12), Size = new System.Drawing.Size(130, 70), ImageList = this.imageList1 };
            this.label3 = new Label() { Location = new System.Drawing.Point(150, 50), Size = new System.Drawing.Size(260, 20) };
            this.linkLabel1 = new LinkLabel() { Location = new System.Drawing.Point(150, 80), Size = new System.Drawing.Size(260, 20) };
            this.linkLabel1.LinkClicked += new LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            this.label4 = new Label() { Location = new System.Drawing.Point(150, 110), Size = new System.Drawing.Size(260, 20) };
            this.btn_OK = new Button() { Text = "OK", Location = new System.Drawing.Point(330, 180), Size = new System.Drawing.Size(80, 28), DialogResult = DialogResult.OK };
            this.Controls.AddRange(new Control[] { this.label1, this.label2, this.label3, this.linkLabel1, this.label4, this.btn_OK });
            this.AcceptButton = this.btn_OK;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.ClientSize = new System.Drawing.Size(426, 224);
            this.Name = "AboutForm";
            this.Text = "About";
        }
    }
}
