/*
 * A billing form that reuses the controls built by BillingForm and only moves, resizes or hides
 * some of them, such as the today, yesterday and last-week radio buttons. Both constructors call
 * InitializeComponent after the base constructor, so the inherited controls it touches already
 * exist.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

using System.Windows.Forms;

using SmartSet.Common;

namespace SmartSet.Forms.Read
{
    public class MonthlyBillingForm : BillingForm
    {
        #region a.List of control
        private System.ComponentModel.IContainer components = null;
        #endregion

        public MonthlyBillingForm()
        {
            InitializeComponent();
        }

        public MonthlyBillingForm(BLL.DLMSOperator _dlmsoper, LoadProfileClass _billingprofile)
            : base(_dlmsoper, _billingprofile)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only when disposing is true, then base cleanup
            // runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout is suspended around the changes so they are applied in a single layout pass on
        /// resume.
        /// </summary>
        private void InitializeComponent()
        {
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left))));
            this.tc_SelectAccess.Dock = System.Windows.Forms.DockStyle.Left;
            this.tc_SelectAccess.Location = new System.Drawing.Point(0, 0);
            this.tc_SelectAccess.Size = new System.Drawing.Size(512, 150);
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.Size = new System.Drawing.Size(504, 121);
            // 
            // rb_total
            // 
            this.rb_total.Location = new System.Drawing.Point(344, 83);
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Location = new System.Drawing.Point(45, 4);
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Location = new System.Drawing.Point(344, 48);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(31, 5);
            // 
            // fdp_from
            // 
            this.fdp_from.SelectedDateTime = new System.DateTime(2012, 4, 18, 14, 17, 41, 861);
            // 
            // fdp_to
            // 
            this.fdp_to.SelectedDateTime = new System.DateTime(2012, 4, 25, 14, 17, 41, 861);
            // 
            // rb_today
            // 
            this.rb_today.Visible = false;
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Location = new System.Drawing.Point(402, 48);
            this.rb_lastweek.Visible = false;
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Visible = false;
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Location = new System.Drawing.Point(344, 13);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Size = new System.Drawing.Size(101, 16);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Size = new System.Drawing.Size(131, 16);
            // 
            // tb_toentry
            // 
            this.tb_toentry.Size = new System.Drawing.Size(100, 21);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Size = new System.Drawing.Size(143, 16);
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Size = new System.Drawing.Size(100, 21);
            // 
            // lab_toentry
            // 
            this.lab_toentry.Size = new System.Drawing.Size(17, 12);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Size = new System.Drawing.Size(100, 21);
            // 
            // MonthlyBillingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "MonthlyBillingForm";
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
