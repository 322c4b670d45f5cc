namespace SmartSet.Forms.Read.IDIS
{
    partial class IDISBillingDataForm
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
            this.panel4 = new System.Windows.Forms.Panel();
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
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Location = new System.Drawing.Point(0, 519);
            this.panel3.Size = new System.Drawing.Size(639, 46);
            // 
            // btn_ExitII
            // 
            this.btn_ExitII.Location = new System.Drawing.Point(519, 4);
            // 
            // btn_ReadII
            // 
            this.btn_ReadII.Location = new System.Drawing.Point(271, 4);
            // 
            // btn_Export
            // 
            this.btn_Export.Location = new System.Drawing.Point(395, 4);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Size = new System.Drawing.Size(639, 67);
            // 
            // fdp_fromII
            // 
            this.fdp_fromII.SelectedDateTime = new System.DateTime(2013, 7, 31, 8, 52, 11, 817);
            // 
            // fdp_toII
            // 
            this.fdp_toII.SelectedDateTime = new System.DateTime(2013, 8, 7, 8, 52, 11, 817);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(639, 452);
            // 
            // tabPage1
            // 
            this.tabPage1.Size = new System.Drawing.Size(631, 423);
            // 
            // tc_Energy
            // 
            this.tc_Energy.Size = new System.Drawing.Size(625, 417);
            // 
            // tabPage4
            // 
            this.tabPage4.Size = new System.Drawing.Size(617, 389);
            // 
            // tab_Apparent
            // 
            this.tab_Apparent.Size = new System.Drawing.Size(617, 389);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(628, 426);
            // 
            // tabPage7
            // 
            this.tabPage7.Size = new System.Drawing.Size(631, 426);
            // 
            // lv_active
            // 
            this.lv_active.Size = new System.Drawing.Size(611, 380);
            // 
            // tabControl4
            // 
            this.tabControl4.Size = new System.Drawing.Size(611, 383);
            // 
            // tabControl3
            // 
            this.tabControl3.Size = new System.Drawing.Size(625, 420);
            // 
            // tabPage6
            // 
            this.tabPage6.Size = new System.Drawing.Size(617, 389);
            // 
            // tabPage8
            // 
            this.tabPage8.Size = new System.Drawing.Size(617, 389);
            // 
            // tabPage10
            // 
            this.tabPage10.Size = new System.Drawing.Size(603, 355);
            // 
            // lv_mdch1
            // 
            this.lv_mdch1.Size = new System.Drawing.Size(611, 383);
            // 
            // lv_mdch2
            // 
            this.lv_mdch2.Size = new System.Drawing.Size(611, 383);
            // 
            // lv_app
            // 
            this.lv_app.Size = new System.Drawing.Size(611, 383);
            // 
            // panel2
            // 
            this.panel2.Dock = System.Windows.Forms.DockStyle.None;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Size = new System.Drawing.Size(639, 519);
            this.panel1.Controls.SetChildIndex(this.panel4, 0);
            this.panel1.Controls.SetChildIndex(this.tabControl1, 0);
            // 
            // lv_devi
            // 
            this.lv_devi.Size = new System.Drawing.Size(622, 420);
            // 
            // lv_reactiven
            // 
            this.lv_reactiven.Size = new System.Drawing.Size(597, 349);
            // 
            // fdp_from
            // 
            this.fdp_from.SelectedDateTime = new System.DateTime(2013, 1, 10, 14, 17, 22, 758);
            // 
            // fdp_to
            // 
            this.fdp_to.SelectedDateTime = new System.DateTime(2013, 1, 17, 14, 17, 22, 758);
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
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox2);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(0, 452);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(639, 67);
            this.panel4.TabIndex = 23;
            // 
            // IDISBillingDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(639, 565);
            this.Name = "IDISBillingDataForm";
            this.Load += new System.EventHandler(this.IDISBillingDataForm_Load);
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
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel4;
    }
}
