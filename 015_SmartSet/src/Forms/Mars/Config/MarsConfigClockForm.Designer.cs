using System;

namespace SmartSet.Forms.Mars.Config
{
    public class MarsConfigClockForm : SmartSet.Forms.Mars.Read.MarsReadClockForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public MarsConfigClockForm()
        {
            InitializeComponent();
        }

        public MarsConfigClockForm(SmartSet.Forms.Configure.TimeClock _timeclock, BLL.DLMSOperator _dlmsoper)
            : base(_timeclock, _dlmsoper)
        {
            InitializeComponent();
        }
        private void MarsConfigClockForm_Load(object sender, EventArgs e)
        {
            DateTime tNow = DateTime.Now;
            this.fdp_date_new.SelectedDateTime = tNow;
            this.dtp_time.Value = tNow;
        }

        #region Component Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            // btn_iran
            // 
            this.btn_iran.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_iran.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btn_iran.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            // 
            // btn_Set
            // 
            this.btn_Set.Visible = true;
            // 
            // ck_daylight
            // 
            this.ck_daylight.Size = new System.Drawing.Size(162, 16);
            // 
            // label5 (daylight savings end)
            // 
            this.label5.Size = new System.Drawing.Size(29, 12);
            // 
            // label4 (daylight savings begin)
            // 
            this.label4.Size = new System.Drawing.Size(41, 12);
            // 
            // ck_deviation
            // 
            this.ck_deviation.Size = new System.Drawing.Size(114, 16);
            // 
            // ck_pctime
            // 
            this.ck_pctime.Checked = true;
            this.ck_pctime.CheckState = System.Windows.Forms.CheckState.Checked;
            // 
            // MarsConfigClockForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "MarsConfigClockForm";
            this.Text = "MarsConfigClockForm";
            this.Load += new System.EventHandler(this.MarsConfigClockForm_Load);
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

        #endregion
    }
}
