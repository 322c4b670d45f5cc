/*
 * Reuses the shared date and time form for a concentrator and only trims what it shows. The
 * designer code resizes and moves inherited panels, and the full constructor then hides controls
 * by meter type. The parameterless constructor builds the layout but skips that trimming.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using SmartSet.Common;
using SmartSet.Forms.Commands;

namespace SmartSet.Forms.Dcu
{
    public class DcuDateTimeForm : DateTimeForm
    {
        #region constructors
        public DcuDateTimeForm()
        {
            InitializeComponent();
        }

        public DcuDateTimeForm(Configure.TimeClock _timeclock, DLMSOperator _dlmsoper)
            : base(_timeclock, _dlmsoper)
        {
            InitializeComponent();

            InitInterface();
        }

        /// <summary>
        /// The sync limit panel is hidden for every meter type. TuNa, IvoryHK and DoryHK lose the
        /// daylight tab, the calendar and clock status panels and the date-time button. Opal loses
        /// the preset time tab only in the Rose02 build, and the calendar button only for Camel.
        /// Other meter types keep everything else.
        /// </summary>
        private void InitInterface()
        {

            pnl_SyncLimit.Visible = false;

            switch (Global.metertype)
            {
                case EN_MeterType.Mt_TuNa:
                case EN_MeterType.Mt_IvoryHK:
                case EN_MeterType.Mt_DoryHK:
                    tabControl1.TabPages.Remove(tab_daylight);
                    pnl_cal.Visible = false;
                    pnl_ckstatus.Visible = false;
                    btn_datetime.Visible = false;
                    break;
                case EN_MeterType.Mt_Opal:
                    if (Global.IsRoseVersion && Global.IsRoseVersion_Rose02)
                    {
                        tabControl1.TabPages.Remove(tab_PresetTime);
                    }
                    if(Global.ProjectVersion == "Camel")
                    {
                        this.btn_calendar.Visible = false;
                    }
                    break;
            }
        }

        #endregion

        private System.ComponentModel.IContainer components;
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
            // btn_eu
            // 
            this.btn_eu.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_eu.FlatAppearance.BorderSize = 2;
            this.btn_eu.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btn_eu.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            // 
            // pnl_status
            // 
            this.pnl_status.Location = new System.Drawing.Point(3, 260);
            this.pnl_status.Size = new System.Drawing.Size(535, 126);
            // 
            // panel2
            // 
            this.panel2.Size = new System.Drawing.Size(535, 160);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(42, 49);
            this.groupBox1.Size = new System.Drawing.Size(541, 393);
            // 
            // pnl_cal
            // 
            this.pnl_cal.Location = new System.Drawing.Point(3, 178);
            this.pnl_cal.Size = new System.Drawing.Size(535, 82);
            // 
            // pnl_TimeZone
            // 
            this.pnl_TimeZone.Size = new System.Drawing.Size(535, 42);
            // 
            // pnl_calendar
            // 
            this.pnl_calendar.Size = new System.Drawing.Size(535, 42);
            // 
            // pnl_SyncLimit
            // 
            this.pnl_SyncLimit.Location = new System.Drawing.Point(0, 84);
            this.pnl_SyncLimit.Size = new System.Drawing.Size(535, 34);
            // 
            // btn_datetime
            // 
            this.btn_datetime.Location = new System.Drawing.Point(371, 99);
            // 
            // lab_datefmt
            // 
            this.lab_datefmt.Location = new System.Drawing.Point(175, 27);
            // 
            // fdp_date_new
            // 
            this.fdp_date_new.Location = new System.Drawing.Point(176, 46);
            // 
            // pnl_ckstatus
            // 
            this.pnl_ckstatus.Location = new System.Drawing.Point(358, 38);
            this.pnl_ckstatus.Size = new System.Drawing.Size(157, 56);
            // 
            // btn_iran
            // 
            this.btn_iran.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_iran.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btn_iran.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            // 
            // lab_date
            // 
            this.lab_date.Location = new System.Drawing.Point(3, 50);
            // 
            // lab_time
            // 
            this.lab_time.Location = new System.Drawing.Point(3, 105);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(175, 83);
            // 
            // dtp_time
            // 
            this.dtp_time.Location = new System.Drawing.Point(176, 102);
            // 
            // ck_pctime
            // 
            this.ck_pctime.Location = new System.Drawing.Point(176, 135);
            // 
            // DcuDateTimeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "DcuDateTimeForm";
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
            this.pnl_calendar.ResumeLayout(false);
            this.pnl_SyncLimit.ResumeLayout(false);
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
