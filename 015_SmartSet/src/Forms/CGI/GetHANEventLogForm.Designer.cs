namespace SmartSet.Forms.CGI
{
    partial class GetHANEventLogForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
        /// 设计器支持所必需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            ComboBoxItem comboBoxItem1 = new ComboBoxItem();
            ComboBoxItem comboBoxItem2 = new ComboBoxItem();
            ComboBoxItem comboBoxItem3 = new ComboBoxItem();
            ComboBoxItem comboBoxItem4 = new ComboBoxItem();
            ComboBoxItem comboBoxItem5 = new ComboBoxItem();
            ComboBoxItem comboBoxItem6 = new ComboBoxItem();
            ComboBoxItem comboBoxItem7 = new ComboBoxItem();
            ComboBoxItem comboBoxItem8 = new ComboBoxItem();
            ComboBoxItem comboBoxItem9 = new ComboBoxItem();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Location = new System.Drawing.Point(7, 133);
            this.tc_SelectAccess.Size = new System.Drawing.Size(628, 111);
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.Size = new System.Drawing.Size(620, 82);
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(52, 7);
            // 
            // fdp_from
            // 
            this.fdp_from.SelectedDateTime = new System.DateTime(2014, 1, 8, 15, 48, 56, 437);
            // 
            // fdp_to
            // 
            this.fdp_to.SelectedDateTime = new System.DateTime(2014, 1, 15, 15, 48, 56, 437);
            // 
            // lv_event
            // 
            this.lv_event.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3});
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1Collapsed = true;
            // 
            // btn_ReadEventLog
            // 
            this.btn_ReadEventLog.Visible = false;
            // 
            // btn_ReadEventLogCounter
            // 
            this.btn_ReadEventLogCounter.Location = new System.Drawing.Point(284, 29);
            // 
            // tb_EventLogCounter
            // 
            this.tb_EventLogCounter.Size = new System.Drawing.Size(244, 22);
            // 
            // cb_EventType
            // 
            comboBoxItem1.text = "Standard Event Log";
            comboBoxItem2.text = "Fraud Detection Event Log";
            comboBoxItem3.text = "Disconnect Control Event Log";
            comboBoxItem4.text = "Firmware Event Log";
            comboBoxItem5.text = "Power Quality Event Log";
            comboBoxItem6.text = "Communications Failure Event Log";
            comboBoxItem7.text = "Prepayment Event Log";
            comboBoxItem8.text = "Power Failure Event Log";
            comboBoxItem9.text = "Change of Tenancy/Supplier Event Log";
            this.cb_EventType.Items.AddRange(new object[] {
            comboBoxItem1,
            comboBoxItem2,
            comboBoxItem3,
            comboBoxItem4,
            comboBoxItem5,
            comboBoxItem6,
            comboBoxItem7,
            comboBoxItem8,
            comboBoxItem9});
            this.cb_EventType.Size = new System.Drawing.Size(337, 24);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(406, 4);
            this.btn_read.Visible = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "MAC Address";
            this.columnHeader3.Width = 129;
            // 
            // GetHANEventLogForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "GetHANEventLogForm";
            this.Load += new System.EventHandler(this.GetHANEventLogForm_Load);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ColumnHeader columnHeader3;
    }
}
