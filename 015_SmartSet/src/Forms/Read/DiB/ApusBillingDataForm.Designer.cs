namespace SmartSet.Forms.Read.DiB
{
    partial class ApusBillingDataForm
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
            this.fdp_fromII.SelectedDateTime = new System.DateTime(2014, 5, 4, 17, 56, 21, 487);
            // 
            // fdp_toII
            // 
            this.fdp_toII.SelectedDateTime = new System.DateTime(2014, 5, 11, 17, 56, 21, 487);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(636, 455);
            // 
            // tabPage4
            // 
            this.tabPage4.Size = new System.Drawing.Size(614, 389);
            // 
            // tab_Apparent
            // 
            this.tab_Apparent.Size = new System.Drawing.Size(614, 389);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(628, 426);
            // 
            // tabPage7
            // 
            this.tabPage7.Size = new System.Drawing.Size(628, 426);
            // 
            // lv_active
            // 
            this.lv_active.Size = new System.Drawing.Size(608, 383);
            // 
            // tabControl4
            // 
            this.tabControl4.Size = new System.Drawing.Size(608, 383);
            // 
            // tabControl3
            // 
            this.tabControl3.Size = new System.Drawing.Size(622, 420);
            // 
            // lv_app
            // 
            this.lv_app.Size = new System.Drawing.Size(608, 383);
            // 
            // lv_devi
            // 
            this.lv_devi.Size = new System.Drawing.Size(622, 420);
            // 
            // fdp_from
            // 
            this.fdp_from.SelectedDateTime = new System.DateTime(2014, 5, 4, 17, 56, 21, 487);
            // 
            // fdp_to
            // 
            this.fdp_to.SelectedDateTime = new System.DateTime(2014, 5, 11, 17, 56, 21, 487);
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.Size = new System.Drawing.Size(23, 38);
            // 
            // btn_readtotalentry
            // 
            this.btn_readtotalentry.Location = new System.Drawing.Point(12, -74);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Location = new System.Drawing.Point(-226, -33);
            this.rb_allentry.Size = new System.Drawing.Size(101, 16);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Location = new System.Drawing.Point(-74, -34);
            this.tb_totalentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Location = new System.Drawing.Point(-226, -6);
            this.rb_lateentry.Size = new System.Drawing.Size(131, 16);
            // 
            // tb_toentry
            // 
            this.tb_toentry.Location = new System.Drawing.Point(67, 49);
            this.tb_toentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_fromto
            // 
            this.rb_fromto.Location = new System.Drawing.Point(-226, 48);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Location = new System.Drawing.Point(-74, 49);
            this.tb_fromentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Location = new System.Drawing.Point(-226, 21);
            this.rb_earlyentry.Size = new System.Drawing.Size(143, 16);
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Location = new System.Drawing.Point(-74, 22);
            this.tb_earlyentry.Size = new System.Drawing.Size(100, 21);
            // 
            // lab_toentry
            // 
            this.lab_toentry.Location = new System.Drawing.Point(37, 52);
            this.lab_toentry.Size = new System.Drawing.Size(17, 12);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Location = new System.Drawing.Point(-74, -6);
            this.tb_lateentry.Size = new System.Drawing.Size(100, 21);
            // 
            // ApusBillingDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 568);
            this.Name = "ApusBillingDataForm";
            this.Text = "ApusBillingDataForm";
            this.Load += new System.EventHandler(this.ApusBillingDataForm_Load);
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
