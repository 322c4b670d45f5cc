/*
 * A log-reading form that lays out inherited controls, with the read and exit buttons moved and
 * the filter set to the total option, and loads its own event type set before building the log
 * list.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace SmartSet.Forms.Read
{
    public class DiBPPReadLogFileForm : ReadLogFile
    {
        private IContainer components;

        public DiBPPReadLogFileForm()
        {
            InitializeComponent();
        }

        public DiBPPReadLogFileForm(BLL.DLMSOperator _dlmsoper, EventLogsClass _eventlogs)
            : base(_dlmsoper, _eventlogs)
        {
            InitializeComponent();

            // The event type set is loaded before InitLogList, so the list is built with these
            // event types.
            eventlogs.LoadEventType("DubaiPPEventType");
            eventlogs.InitLogList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            tabControl1.SuspendLayout();
            tabPage1.SuspendLayout();
            Grp_Filter.SuspendLayout();
            tc_SelectAccess.SuspendLayout();
            tab_ByTime.SuspendLayout();
            groupBox1.SuspendLayout();
            tab_ByEntry.SuspendLayout();
            SuspendLayout();
            // 
            // btn_exit
            // 
            btn_exit.Location = new Point(516, 125);
            // 
            // Grp_Filter
            // 
            Grp_Filter.Controls.Add(tc_SelectAccess);

            // 
            // btn_read
            // 
            btn_read.Location = new Point(516, 73);
            // 
            // tc_SelectAccess
            // 
            tc_SelectAccess.Location = new Point(17, 46);
            // 
            // rb_total
            // 
            rb_total.Checked = true;
            rb_total.TabStop = true;
            // 
            // rb_userdefine
            // 
            rb_userdefine.Checked = false;
            rb_userdefine.TabStop = false;
            // 
            // fdp_from
            // 
            fdp_from.SelectedDateTime = new DateTime(2012, 7, 18, 17, 3, 34, 513);
            // 
            // fdp_to
            // 
            fdp_to.SelectedDateTime = new DateTime(2012, 7, 25, 17, 3, 34, 575);
            // 
            // DiBPPReadLogFileForm
            // 
            AutoScaleDimensions = new SizeF(7F, 16F);
            ClientSize = new Size(645, 569);
            Name = "DubaiPPReadLogFileForm";
            tabControl1.ResumeLayout(false);
            tabPage1.ResumeLayout(false);
            Grp_Filter.ResumeLayout(false);
            Grp_Filter.PerformLayout();
            tc_SelectAccess.ResumeLayout(false);
            tab_ByTime.ResumeLayout(false);
            tab_ByTime.PerformLayout();
            groupBox1.ResumeLayout(false);
            groupBox1.PerformLayout();
            tab_ByEntry.ResumeLayout(false);
            tab_ByEntry.PerformLayout();
            ResumeLayout(false);
        }
    }
}
