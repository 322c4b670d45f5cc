/*
 * Trims the shared date/time form for this meter: the constructor taking a time clock and DLMS
 * operator drops the daylight and preset-time tabs and hides the sync-limit panel,
 * InitializeComponent resizes panels and hides the calendar, check-status and date-time controls,
 * and the Load handler hides the status label pair.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Forms.Commands;

namespace SmartSet.Forms.Configure.DiB
{
    public class DoryHKDateTimeForm : DateTimeForm
    {
        private System.ComponentModel.IContainer components;

        public DoryHKDateTimeForm()
        {
            InitializeComponent();
        }
        public DoryHKDateTimeForm(TimeClock _timeclock,BLL.DLMSOperator _dlmsoper)
            :base(_timeclock,_dlmsoper)
        {
            InitializeComponent();
            // Only this constructor removes these tabs; the parameterless one leaves them in
            // place.
            this.tabControl1.TabPages.Remove(this.tab_daylight);
            this.tabControl1.TabPages.Remove(this.tab_PresetTime);
            this.pnl_SyncLimit.Visible = false;
        }

        private void DoryHKDateTimeForm_Load(object sender, System.EventArgs e)
        {
            this.label3.Visible = false;
            this.lab_status.Visible = false;
        }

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
            this.pnl_status.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_Time.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnl_cal.SuspendLayout();
            this.pnl_TimeZone.SuspendLayout();
            this.pnl_calendar.SuspendLayout();
            this.pnl_SyncLimit.SuspendLayout();
            this.tab_PresetTime.SuspendLayout();
            this.pnl_ckstatus.SuspendLayout();
            this.gb_begin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_deviation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_SyncLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // pnl_status
            // 
            this.pnl_status.Location = new System.Drawing.Point(3, 284);
            this.pnl_status.Size = new System.Drawing.Size(536, 152);
            // 
            // panel2
            // 
            this.panel2.Size = new System.Drawing.Size(536, 145);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(47, 44);
            this.groupBox1.Size = new System.Drawing.Size(542, 407);
            // 
            // pnl_cal
            // 
            this.pnl_cal.Location = new System.Drawing.Point(3, 163);
            this.pnl_cal.Size = new System.Drawing.Size(536, 121);
            this.pnl_cal.Visible = false;
            // 
            // pnl_TimeZone
            // 
            this.pnl_TimeZone.Size = new System.Drawing.Size(536, 39);
            // 
            // pnl_calendar
            // 
            this.pnl_calendar.Size = new System.Drawing.Size(536, 42);
            // 
            // pnl_SyncLimit
            // 
            this.pnl_SyncLimit.Size = new System.Drawing.Size(536, 41);
            // 
            // btn_datetime
            // 
            this.btn_datetime.Visible = false;
            // 
            // pnl_ckstatus
            // 
            this.pnl_ckstatus.Size = new System.Drawing.Size(176, 56);
            this.pnl_ckstatus.Visible = false;
            // 
            // btn_iran
            // 
            this.btn_iran.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_iran.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btn_iran.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            // 
            // DoryHKDateTimeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "DoryHKDateTimeForm";
            this.Load += new System.EventHandler(this.DoryHKDateTimeForm_Load);
            this.pnl_status.ResumeLayout(false);
            this.pnl_status.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tab_Time.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnl_cal.ResumeLayout(false);
            this.pnl_TimeZone.ResumeLayout(false);
            this.pnl_TimeZone.PerformLayout();
            this.pnl_calendar.ResumeLayout(false);
            this.pnl_calendar.PerformLayout();
            this.pnl_SyncLimit.ResumeLayout(false);
            this.pnl_SyncLimit.PerformLayout();
            this.tab_PresetTime.ResumeLayout(false);
            this.pnl_ckstatus.ResumeLayout(false);
            this.pnl_ckstatus.PerformLayout();
            this.gb_begin.ResumeLayout(false);
            this.gb_begin.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_deviation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_SyncLimit)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
