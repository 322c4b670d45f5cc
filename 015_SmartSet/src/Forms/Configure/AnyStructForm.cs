/*
 * Builds a tab-page form around a DLMSOperator and an AnyStructClass handed to the constructor.
 * InitializeComponent places a top-docked FlowLayoutPanel inside the first tab page, makes that
 * page scroll, and wires the Read button and the Load event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Opal;
using System.Xml;
using SmartSet.Common;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    public class AnyStructForm : SmartSet.Forms.Read.TabPageForm
    {
        private struct TreeNodeTag
        {
            public System.Xml.XmlNode StructInfo { get; set; }
            public System.Xml.XmlNode Value { get; set; }
            public string Type { get; set; }
            public bool IsShow { get; set; }
        }

        private DLMSOperator dlmsOper;
        private AnyStructClass structClass;
        private IContainer components;
        private FlowLayoutPanel flp_Panel;

        public AnyStructForm()
        {
            InitializeComponent();
        }

        public AnyStructForm(DLMSOperator dlmsoper, AnyStructClass dat)
        {
            InitializeComponent();
            this.dlmsOper = dlmsoper;
            this.structClass = dat;

            // Only the page's Name takes the structure name. Its Text, which is the caption shown
            // on the tab, stays unchanged.
            this.tabControl1.TabPages[0].Name = dat.name;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
        }               

        private void ArrayStructForm_Load(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.flp_Panel = new FlowLayoutPanel();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            this.tabPage1.AutoScroll = true;
            this.tabPage1.Controls.Add(this.flp_Panel);
            this.flp_Panel.Dock = DockStyle.Top;
            this.flp_Panel.Location = new Point(3, 3);
            this.flp_Panel.Name = "flp_Panel";
            this.flp_Panel.Size = new Size(636, 481);
            this.flp_Panel.TabIndex = 0;
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(650, 565);
            this.Name = "AnyStructForm";
            this.Text = "ArrayStructForm";
            this.Load += new EventHandler(this.ArrayStructForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
