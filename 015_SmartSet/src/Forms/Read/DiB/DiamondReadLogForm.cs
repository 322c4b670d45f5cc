/*
 * Event-log reader form whose Load handler, outside design mode, selects rb_total, hides the
 * access-selection tabs and shortens the filter group. It then moves Read into ck_Log2's spot and
 * puts Exit beside it. The three constructors forward to matching base constructors and add
 * nothing else.
 */
using BLL;
using System.Data.SqlClient;
using System.Windows.Forms;
using System;

namespace SmartSet.Forms.Read.DiB
{
    public class DiamondReadLogForm : ReadLogFile
    {
        private System.ComponentModel.IContainer components;

        public DiamondReadLogForm()
        {
            InitializeComponent();
        }

        public DiamondReadLogForm(DLMSOperator _dlmsoper, LoadProfileClass _logprofile, XMLConfig _xmlconfig)
            : base(_dlmsoper, _logprofile, _xmlconfig)
        {
            InitializeComponent();
        }

        public DiamondReadLogForm(DLMSOperator _dlmsoper, EventLogsClass _eventlogs)
            : base(_dlmsoper, _eventlogs)
        {
            InitializeComponent();
        }

        private void DiamondReadLogForm_Load(object sender, EventArgs e)
        {
            // The designer skips this block, so the rearranged layout appears only at run time.
            if (!this.DesignMode)
            {
                this.rb_total.Checked = true;
                this.tc_SelectAccess.Visible = false;
                this.Grp_Filter.Height = 80;
                this.btn_read.Location = this.ck_Log2.Location;
                // Exit sits 10 pixels to the right of Read on the same row: Read at x 20 with
                // width 100 puts Exit at x 130.
                this.btn_exit.Location = new System.Drawing.Point(this.btn_read.Location.X + this.btn_read.Width + 10, this.btn_read.Location.Y);
            }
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
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.Grp_Filter.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // DiamondReadLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(645, 569);
            this.Name = "DiamondReadLogForm";
            this.Load += new System.EventHandler(this.DiamondReadLogForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.Grp_Filter.ResumeLayout(false);
            this.Grp_Filter.PerformLayout();
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
