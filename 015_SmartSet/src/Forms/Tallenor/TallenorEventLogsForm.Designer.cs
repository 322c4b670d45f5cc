namespace SmartSet.Forms.Tallenor
{
    partial class TallenorEventLogsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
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
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(628, 531);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(620, 502);
            // 
            // lv_event
            // 
            this.lv_event.Location = new System.Drawing.Point(3, 236);
            this.lv_event.Size = new System.Drawing.Size(614, 263);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(516, 92);
            // 
            // Grp_Filter
            // 
            this.Grp_Filter.Size = new System.Drawing.Size(614, 233);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(516, 32);
            // 
            // lab_cnt
            // 
            this.lab_cnt.Location = new System.Drawing.Point(21, 211);
            // 
            // lab_cntval
            // 
            this.lab_cntval.Location = new System.Drawing.Point(119, 211);
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Location = new System.Drawing.Point(37, 76);
            this.tc_SelectAccess.Size = new System.Drawing.Size(470, 160);
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.Size = new System.Drawing.Size(462, 131);
            // 
            // rb_total
            // 
            this.rb_total.Location = new System.Drawing.Point(43, 93);
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Location = new System.Drawing.Point(42, 6);
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Location = new System.Drawing.Point(356, 6);
            this.rb_storevalue.Visible = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(36, 6);
            this.groupBox1.Size = new System.Drawing.Size(324, 82);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(232, 48);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(17, 61);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(17, 25);
            // 
            // fdp_from
            // 
            this.fdp_from.Location = new System.Drawing.Point(76, 21);
            // 
            // fdp_to
            // 
            this.fdp_to.Location = new System.Drawing.Point(76, 55);
            // 
            // rb_today
            // 
            this.rb_today.Location = new System.Drawing.Point(279, 6);
            this.rb_today.Visible = false;
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Location = new System.Drawing.Point(354, 105);
            this.rb_lastweek.Visible = false;
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Location = new System.Drawing.Point(354, 32);
            this.rb_yesterday.Visible = false;
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Location = new System.Drawing.Point(354, 82);
            this.rb_lastmonth.Visible = false;
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.Size = new System.Drawing.Size(462, 131);
            // 
            // btn_readtotalentry
            // 
            this.btn_readtotalentry.Location = new System.Drawing.Point(283, 24);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Location = new System.Drawing.Point(16, 35);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Location = new System.Drawing.Point(134, 33);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Location = new System.Drawing.Point(389, 116);
            this.rb_lateentry.Visible = false;
            // 
            // tb_toentry
            // 
            this.tb_toentry.Location = new System.Drawing.Point(283, 69);
            // 
            // rb_fromto
            // 
            this.rb_fromto.Location = new System.Drawing.Point(16, 68);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Location = new System.Drawing.Point(134, 70);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Location = new System.Drawing.Point(389, 87);
            this.rb_earlyentry.Visible = false;
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Location = new System.Drawing.Point(551, 86);
            this.tb_earlyentry.Visible = false;
            // 
            // lab_toentry
            // 
            this.lab_toentry.Location = new System.Drawing.Point(255, 76);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Location = new System.Drawing.Point(551, 116);
            this.tb_lateentry.Visible = false;
            // 
            // ck_daylightactive
            // 
            this.ck_daylightactive.Location = new System.Drawing.Point(207, 21);
            // 
            // TallenorEventLogsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(628, 531);
            this.Name = "TallenorEventLogsForm";
            this.Text = "TallenorEventLogsForm";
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

        #endregion
    }
}
