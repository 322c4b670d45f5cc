namespace SmartSet.Forms.Configure
{
    public class CydelinCTClockForm : OpalClockForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public CydelinCTClockForm()
        {
            InitializeComponent();
        }

        public CydelinCTClockForm(TimeClock _timeclock, BLL.DLMSOperator _dlmsoper)
            : base(_timeclock, _dlmsoper)
        {
            InitializeComponent();
        }

        protected override string GetWeekOfDateTime()
        {
            return "FF";
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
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
            this.pnl_ckstatus.SuspendLayout();
            this.gb_begin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_deviation)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_SyncLimit)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_UkStandard
            // 
            this.btn_UkStandard.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_UkStandard.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btn_UkStandard.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            // 
            // pnl_status
            // 
            this.pnl_status.Location = new System.Drawing.Point(3, 244);
            // 
            // panel2
            // 
            this.panel2.Size = new System.Drawing.Size(577, 145);
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.Normal;
            // 
            // tab_Time
            // 
            this.tab_Time.Location = new System.Drawing.Point(4, 24);
            this.tab_Time.Size = new System.Drawing.Size(625, 491);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(20, 16);
            // 
            // pnl_cal
            // 
            this.pnl_cal.Location = new System.Drawing.Point(3, 163);
            // 
            // pnl_TimeZone
            // 
            this.pnl_TimeZone.Location = new System.Drawing.Point(0, 0);
            // 
            // pnl_SyncLimit
            // 
            this.pnl_SyncLimit.Location = new System.Drawing.Point(0, 39);
            // 
            // btn_datetime
            // 
            this.btn_datetime.Location = new System.Drawing.Point(371, 81);
            // 
            // pnl_ckstatus
            // 
            this.pnl_ckstatus.Visible = false;
            // 
            // btn_iran
            // 
            this.btn_iran.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_iran.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btn_iran.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            // 
            // ck_daylight
            // 
            this.ck_daylight.Size = new System.Drawing.Size(162, 16);
            // 
            // labdaylight_savings_end
            // 
            this.labdaylight_savings_end.Size = new System.Drawing.Size(29, 12);
            // 
            // labdaylight_savings_begin
            // 
            this.labdaylight_savings_begin.Size = new System.Drawing.Size(41, 12);
            // 
            // ck_deviation
            // 
            this.ck_deviation.Size = new System.Drawing.Size(114, 16);
            // 
            // CydelinCTClockForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "CydelinCTClockForm";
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
