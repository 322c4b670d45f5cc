namespace SmartSet.Forms.Configure.DiB {
    partial class IvoryHKDateTimeForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            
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
            // pnl_status
            // 
            this.pnl_status.Size = new System.Drawing.Size(558, 152);
            // 
            // panel2
            // 
            this.panel2.Size = new System.Drawing.Size(558, 140);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(30, 47);
            this.groupBox1.Size = new System.Drawing.Size(564, 382);
            // 
            // pnl_cal
            // 
            this.pnl_cal.Size = new System.Drawing.Size(558, 121);
            this.pnl_cal.Visible = false;
            // 
            // pnl_TimeZone
            // 
            this.pnl_TimeZone.Size = new System.Drawing.Size(558, 39);
            this.pnl_TimeZone.Visible = false;
            // 
            // pnl_calendar
            // 
            this.pnl_calendar.Size = new System.Drawing.Size(558, 42);
            this.pnl_calendar.Visible = false;
            // 
            // pnl_SyncLimit
            // 
            this.pnl_SyncLimit.Size = new System.Drawing.Size(558, 41);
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
            this.ck_syn.Visible = false;
            this.ck_daylightactive.Location = new System.Drawing.Point(17, 10);
            this.ck_daylightactive.Visible = false;
            this.btn_SetSynLimit.Text = "Set shift limit";
            this.lab_SyncLimit.Size = new System.Drawing.Size(88, 15);
            this.lab_SyncLimit.Text = "Shift limit(sec):";
            this.ud_SyncLimit.Maximum = new decimal(new int[] {
            240,
            0,
            0,
            0});
            // 
            // IvoryHKDateTimeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);

            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Name = "IvoryHKDateTimeForm";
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
