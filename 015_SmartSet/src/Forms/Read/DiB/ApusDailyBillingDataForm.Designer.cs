namespace SmartSet.Forms.Read.DiB
{
    partial class ApusDailyBillingDataForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tc_Energy.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tab_Apparent.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // fdp_fromII
            // 
            this.fdp_fromII.SelectedDateTime = new System.DateTime(2014, 5, 4, 16, 32, 43, 756);
            // 
            // fdp_toII
            // 
            this.fdp_toII.SelectedDateTime = new System.DateTime(2014, 5, 11, 16, 32, 43, 756);
            // 
            // lv_active
            // 
            this.lv_active.Size = new System.Drawing.Size(608, 383);
            // 
            // lv_reactive
            // 
            this.lv_reactive.Size = new System.Drawing.Size(594, 349);
            // 
            // fdp_from
            // 
            this.fdp_from.SelectedDateTime = new System.DateTime(2014, 5, 4, 16, 32, 43, 756);
            // 
            // fdp_to
            // 
            this.fdp_to.SelectedDateTime = new System.DateTime(2014, 5, 11, 16, 32, 43, 756);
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
            // ApusDailyBillingDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 568);
            this.Name = "ApusDailyBillingDataForm";
            this.Text = "ApusDailyBillingDataForm";
            this.Load += new System.EventHandler(this.ApusDailyBillingDataForm_Load);
            this.panel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tc_Energy.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tab_Apparent.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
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
