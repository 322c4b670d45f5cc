namespace SmartSet.Forms.Read
{
    partial class ReadLogFile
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
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lv_event = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_ExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.Grp_Filter = new System.Windows.Forms.GroupBox();
            this.btn_Export = new System.Windows.Forms.Button();
            this.lab_cntval = new System.Windows.Forms.Label();
            this.btn_exit = new System.Windows.Forms.Button();
            this.lab_cnt = new System.Windows.Forms.Label();
            this.btn_read = new System.Windows.Forms.Button();
            this.ck_Log2 = new System.Windows.Forms.CheckBox();
            this.lab_EventTy = new System.Windows.Forms.Label();
            this.cb_type = new System.Windows.Forms.ComboBox();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.Grp_Filter.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.tc_SelectAccess.Location = new System.Drawing.Point(28, 76);
            this.tc_SelectAccess.Size = new System.Drawing.Size(475, 132);
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.Size = new System.Drawing.Size(467, 103);
            // 
            // rb_total
            // 
            this.rb_total.Location = new System.Drawing.Point(376, 74);
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Location = new System.Drawing.Point(23, 4);
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Location = new System.Drawing.Point(261, 74);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 5);
            this.groupBox1.Size = new System.Drawing.Size(240, 92);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(174, 43);
            this.btn_Save.Size = new System.Drawing.Size(52, 26);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 49);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 23);
            // 
            // fdp_from
            // 
            this.fdp_from.Location = new System.Drawing.Point(58, 20);
            this.fdp_from.Size = new System.Drawing.Size(107, 20);
            // 
            // fdp_to
            // 
            this.fdp_to.Location = new System.Drawing.Point(58, 46);
            this.fdp_to.Size = new System.Drawing.Size(107, 20);
            // 
            // rb_today
            // 
            this.rb_today.Location = new System.Drawing.Point(376, 43);
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Location = new System.Drawing.Point(261, 12);
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Location = new System.Drawing.Point(376, 12);
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Location = new System.Drawing.Point(261, 43);
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.Size = new System.Drawing.Size(467, 103);
            // 
            // btn_readtotalentry
            // 
            this.btn_readtotalentry.Location = new System.Drawing.Point(287, 1);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Location = new System.Drawing.Point(25, 5);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Location = new System.Drawing.Point(173, 4);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Location = new System.Drawing.Point(25, 29);
            // 
            // tb_toentry
            // 
            this.tb_toentry.Location = new System.Drawing.Point(314, 78);
            // 
            // rb_fromto
            // 
            this.rb_fromto.Location = new System.Drawing.Point(25, 77);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Location = new System.Drawing.Point(173, 78);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Location = new System.Drawing.Point(25, 53);
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Location = new System.Drawing.Point(173, 54);
            // 
            // lab_toentry
            // 
            this.lab_toentry.Location = new System.Drawing.Point(284, 81);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Location = new System.Drawing.Point(173, 29);
            // 
            // ck_daylightactive
            // 
            this.ck_daylightactive.Location = new System.Drawing.Point(65, 69);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(645, 569);
            this.tabControl1.TabIndex = 8;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.lv_event);
            this.tabPage1.Controls.Add(this.Grp_Filter);
            this.tabPage1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(637, 540);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Read Log File";
            // 
            // lv_event
            // 
            this.lv_event.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader2,
            this.columnHeader3});
            this.lv_event.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_event.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_event.FullRowSelect = true;
            this.lv_event.GridLines = true;
            this.lv_event.Location = new System.Drawing.Point(3, 209);
            this.lv_event.MultiSelect = false;
            this.lv_event.Name = "lv_event";
            this.lv_event.Size = new System.Drawing.Size(631, 328);
            this.lv_event.TabIndex = 10;
            this.lv_event.UseCompatibleStateImageBehavior = false;
            this.lv_event.View = System.Windows.Forms.View.Details;
            this.lv_event.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_event_ColumnClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "NO.";
            this.columnHeader1.Width = 41;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Time";
            this.columnHeader4.Width = 135;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Event type";
            this.columnHeader2.Width = 79;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Description";
            this.columnHeader3.Width = 245;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_ExportExcel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(164, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cms_ExportExcel
            // 
            this.cms_ExportExcel.Name = "cms_ExportExcel";
            this.cms_ExportExcel.Size = new System.Drawing.Size(163, 22);
            this.cms_ExportExcel.Text = "&Export to excel";
            this.cms_ExportExcel.Click += new System.EventHandler(this.cms_ExportExcel_Click);
            // 
            // Grp_Filter
            // 
            this.Grp_Filter.BackColor = System.Drawing.Color.Transparent;
            this.Grp_Filter.Controls.Add(this.btn_Export);
            this.Grp_Filter.Controls.Add(this.lab_cntval);
            this.Grp_Filter.Controls.Add(this.btn_exit);
            this.Grp_Filter.Controls.Add(this.lab_cnt);
            this.Grp_Filter.Controls.Add(this.btn_read);
            this.Grp_Filter.Controls.Add(this.ck_Log2);
            this.Grp_Filter.Controls.Add(this.lab_EventTy);
            this.Grp_Filter.Controls.Add(this.cb_type);
            this.Grp_Filter.Dock = System.Windows.Forms.DockStyle.Top;
            this.Grp_Filter.Location = new System.Drawing.Point(3, 3);
            this.Grp_Filter.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.Grp_Filter.Name = "Grp_Filter";
            this.Grp_Filter.Size = new System.Drawing.Size(631, 206);
            this.Grp_Filter.TabIndex = 9;
            this.Grp_Filter.TabStop = false;
            this.Grp_Filter.Text = "Filter";
            // 
            // btn_Export
            // 
            this.btn_Export.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Export.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Export.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Export.Location = new System.Drawing.Point(510, 88);
            this.btn_Export.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(82, 38);
            this.btn_Export.TabIndex = 41;
            this.btn_Export.Text = "Export";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // lab_cntval
            // 
            this.lab_cntval.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_cntval.AutoSize = true;
            this.lab_cntval.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_cntval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_cntval.Location = new System.Drawing.Point(119, 184);
            this.lab_cntval.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_cntval.Name = "lab_cntval";
            this.lab_cntval.Size = new System.Drawing.Size(15, 16);
            this.lab_cntval.TabIndex = 40;
            this.lab_cntval.Text = "0";
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(510, 132);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(82, 38);
            this.btn_exit.TabIndex = 39;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // lab_cnt
            // 
            this.lab_cnt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.lab_cnt.AutoSize = true;
            this.lab_cnt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_cnt.Location = new System.Drawing.Point(21, 184);
            this.lab_cnt.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_cnt.Name = "lab_cnt";
            this.lab_cnt.Size = new System.Drawing.Size(89, 16);
            this.lab_cnt.TabIndex = 38;
            this.lab_cnt.Text = "Record count:";
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(510, 44);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(82, 38);
            this.btn_read.TabIndex = 13;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // ck_Log2
            // 
            this.ck_Log2.AutoSize = true;
            this.ck_Log2.Location = new System.Drawing.Point(388, 17);
            this.ck_Log2.Name = "ck_Log2";
            this.ck_Log2.Size = new System.Drawing.Size(112, 20);
            this.ck_Log2.TabIndex = 12;
            this.ck_Log2.Text = "Second log file";
            this.ck_Log2.UseVisualStyleBackColor = true;
            this.ck_Log2.Visible = false;
            // 
            // lab_EventTy
            // 
            this.lab_EventTy.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_EventTy.Location = new System.Drawing.Point(22, 20);
            this.lab_EventTy.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lab_EventTy.Name = "lab_EventTy";
            this.lab_EventTy.Size = new System.Drawing.Size(80, 20);
            this.lab_EventTy.TabIndex = 7;
            this.lab_EventTy.Text = "Event type:";
            // 
            // cb_type
            // 
            this.cb_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cb_type.DropDownWidth = 255;
            this.cb_type.FormattingEnabled = true;
            this.cb_type.Items.AddRange(new object[] {
            "[All]",
            "Magnetic Tamper",
            "Meter Cover Removal",
            "Terminal Cover Removal",
            "Energy Inverse",
            "Power Disconnection",
            "Remote Connect/Disconnect Order",
            "Meter Connect/Disconnect due to load limitation",
            "Meter Reprogramming",
            "Tariff Change",
            "Time & Date Change",
            "Access Record With Correct passwords",
            "Access Record With InCorrect passwords"});
            this.cb_type.Location = new System.Drawing.Point(109, 18);
            this.cb_type.Name = "cb_type";
            this.cb_type.Size = new System.Drawing.Size(255, 24);
            this.cb_type.TabIndex = 4;
            this.cb_type.SelectedIndexChanged += new System.EventHandler(this.cb_type_SelectedIndexChanged);
            // 
            // ReadLogFile
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(645, 569);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ReadLogFile";
            this.Text = "ReadLogFile";
            this.Load += new System.EventHandler(this.ReadLogFile_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.tc_SelectAccess, 0);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.Grp_Filter.ResumeLayout(false);
            this.Grp_Filter.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        protected System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.ListView lv_event;
        protected System.Windows.Forms.Button btn_exit;
        protected System.Windows.Forms.GroupBox Grp_Filter;
        protected System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cms_ExportExcel;
        protected System.Windows.Forms.CheckBox ck_Log2;
        protected System.Windows.Forms.Label lab_cnt;
        protected System.Windows.Forms.Label lab_cntval;
        protected System.Windows.Forms.ComboBox cb_type;
        protected System.Windows.Forms.Label lab_EventTy;
        protected System.Windows.Forms.ColumnHeader columnHeader2;
        protected System.Windows.Forms.Button btn_Export;
    }
}
