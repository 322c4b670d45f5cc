/*
 * Turns the inherited date-time form into a clock-reading view. It hides the base form's controls
 * for setting time, time zone, calendar and sync limit, moves the read button, and drops the
 * daylight and preset-time tabs when the form loads.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data.Sql;
using System.Data.SqlClient;
using System.Xml.XPath;
using BLL;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Commands;

namespace SmartSet.Forms.Mars.Read
{
    public class MarsReadClockForm : DateTimeForm
    {
        private System.ComponentModel.IContainer components;

        public MarsReadClockForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor runs first, so the inherited controls exist before
        /// InitializeComponent changes them.
        /// </summary>
        public MarsReadClockForm(TimeClock _timeclock, DLMSOperator _dlmsoper) : base(_timeclock, _dlmsoper)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Removes the tabs from the tab control because these pages are not switched off in
        /// InitializeComponent.
        /// </summary>
        private void MarsReadClockForm_Load(object sender, EventArgs e)
        {
            this.tabControl1.TabPages.Remove(this.tab_daylight);
            this.tabControl1.TabPages.Remove(this.tab_PresetTime);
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
            this.pnl_status.Visible = false;
            // 
            // lab_status
            // 
            this.lab_status.Visible = false;
            // 
            // label3
            // 
            this.label3.Visible = false;
            // 
            // cb_timezone
            // 
            this.cb_timezone.Visible = false;
            // 
            // pnl_TimeZone
            // 
            this.pnl_TimeZone.Visible = false;
            // 
            // pnl_calendar
            // 
            this.pnl_calendar.Visible = false;
            // 
            // pnl_SyncLimit
            // 
            this.pnl_SyncLimit.Visible = false;
            // 
            // btn_datetime
            // 
            this.btn_datetime.Visible = false;
            // 
            // btn_iran
            // 
            this.btn_iran.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_iran.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btn_iran.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            // 
            // ck_syn
            // 
            this.ck_syn.Visible = false;
            // 
            // ck_daylightactive
            // 
            this.ck_daylightactive.Visible = false;
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(230, 3);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(370, 3);
            this.btn_Set.Visible = false;
            // 
            // btn_calendar
            // 
            this.btn_calendar.Visible = false;
            // 
            // btn_timezone
            // 
            this.btn_timezone.Visible = false;
            // 
            // btn_SetSynLimit
            // 
            this.btn_SetSynLimit.Visible = false;
            // 
            // lab_SyncLimit
            // 
            this.lab_SyncLimit.Visible = false;
            // 
            // label1 (time zone)
            // 
            this.label1.Visible = false;
            // 
            // ud_SyncLimit
            // 
            this.ud_SyncLimit.Visible = false;
            // 
            // ck_pctime
            // 
            this.ck_pctime.Visible = false;
            // 
            // MarsReadClockForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "MarsReadClockForm";
            this.Text = "MarsReadClockForm";
            this.Load += new System.EventHandler(this.MarsReadClockForm_Load);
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
