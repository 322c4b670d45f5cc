namespace SmartSet.Forms.Read
{
    partial class ReadGasProfileForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.lv_view = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_ExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.Grp_Filter = new System.Windows.Forms.GroupBox();
            this.btn_show = new System.Windows.Forms.Button();
            this.lab_cntval = new System.Windows.Forms.Label();
            this.btn_exit = new System.Windows.Forms.Button();
            this.lab_cnt = new System.Windows.Forms.Label();
            this.btn_read = new System.Windows.Forms.Button();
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
            this.tc_SelectAccess.Location = new System.Drawing.Point(23, 45);
            this.tc_SelectAccess.Size = new System.Drawing.Size(503, 134);
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.Size = new System.Drawing.Size(495, 105);
            // 
            // rb_total
            // 
            this.rb_total.Location = new System.Drawing.Point(405, 75);
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Location = new System.Drawing.Point(28, 4);
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Location = new System.Drawing.Point(284, 75);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(8, 5);
            this.groupBox1.Size = new System.Drawing.Size(257, 93);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(177, 42);
            this.btn_Save.Size = new System.Drawing.Size(65, 26);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(15, 48);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(15, 23);
            // 
            // fdp_from
            // 
            this.fdp_from.Location = new System.Drawing.Point(65, 22);
            this.fdp_from.Size = new System.Drawing.Size(104, 20);
            // 
            // fdp_to
            // 
            this.fdp_to.Location = new System.Drawing.Point(65, 46);
            this.fdp_to.Size = new System.Drawing.Size(104, 20);
            // 
            // rb_today
            // 
            this.rb_today.Location = new System.Drawing.Point(405, 42);
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Location = new System.Drawing.Point(284, 9);
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Location = new System.Drawing.Point(405, 9);
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Location = new System.Drawing.Point(284, 42);
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.Size = new System.Drawing.Size(495, 105);
            // 
            // btn_readtotalentry
            // 
            this.btn_readtotalentry.Location = new System.Drawing.Point(285, -29);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Location = new System.Drawing.Point(19, 5);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Location = new System.Drawing.Point(165, 3);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Location = new System.Drawing.Point(19, 29);
            // 
            // tb_toentry
            // 
            this.tb_toentry.Location = new System.Drawing.Point(318, 78);
            // 
            // rb_fromto
            // 
            this.rb_fromto.Location = new System.Drawing.Point(21, 77);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Location = new System.Drawing.Point(165, 78);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Location = new System.Drawing.Point(19, 53);
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Location = new System.Drawing.Point(165, 53);
            // 
            // lab_toentry
            // 
            this.lab_toentry.Location = new System.Drawing.Point(290, 81);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Location = new System.Drawing.Point(165, 28);
            // 
            // ck_daylightactive
            // 
            this.ck_daylightactive.Location = new System.Drawing.Point(64, 70);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(649, 518);
            this.tabControl1.TabIndex = 9;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.lv_view);
            this.tabPage1.Controls.Add(this.Grp_Filter);
            this.tabPage1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(641, 489);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Read Gas Load Profile";
            // 
            // lv_view
            // 
            this.lv_view.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader4,
            this.columnHeader5});
            this.lv_view.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_view.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_view.Font = new System.Drawing.Font("Batang", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_view.FullRowSelect = true;
            this.lv_view.GridLines = true;
            this.lv_view.Location = new System.Drawing.Point(3, 177);
            this.lv_view.MultiSelect = false;
            this.lv_view.Name = "lv_view";
            this.lv_view.Size = new System.Drawing.Size(635, 309);
            this.lv_view.TabIndex = 10;
            this.lv_view.UseCompatibleStateImageBehavior = false;
            this.lv_view.View = System.Windows.Forms.View.Details;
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
            // columnHeader5
            // 
            this.columnHeader5.Text = "Consumption";
            this.columnHeader5.Width = 212;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_ExportExcel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cms_ExportExcel
            // 
            this.cms_ExportExcel.Name = "cms_ExportExcel";
            this.cms_ExportExcel.Size = new System.Drawing.Size(160, 22);
            this.cms_ExportExcel.Text = "&Export to excel";
            this.cms_ExportExcel.Click += new System.EventHandler(this.cms_ExportExcel_Click);
            // 
            // Grp_Filter
            // 
            this.Grp_Filter.BackColor = System.Drawing.Color.Transparent;
            this.Grp_Filter.Controls.Add(this.btn_show);
            this.Grp_Filter.Controls.Add(this.lab_cntval);
            this.Grp_Filter.Controls.Add(this.btn_exit);
            this.Grp_Filter.Controls.Add(this.lab_cnt);
            this.Grp_Filter.Controls.Add(this.btn_read);
            this.Grp_Filter.Dock = System.Windows.Forms.DockStyle.Top;
            this.Grp_Filter.Location = new System.Drawing.Point(3, 3);
            this.Grp_Filter.Margin = new System.Windows.Forms.Padding(6, 3, 6, 3);
            this.Grp_Filter.Name = "Grp_Filter";
            this.Grp_Filter.Size = new System.Drawing.Size(635, 174);
            this.Grp_Filter.TabIndex = 9;
            this.Grp_Filter.TabStop = false;
            this.Grp_Filter.Text = "Filter";
            // 
            // btn_show
            // 
            this.btn_show.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_show.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_show.Location = new System.Drawing.Point(534, 69);
            this.btn_show.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_show.Name = "btn_show";
            this.btn_show.Size = new System.Drawing.Size(92, 36);
            this.btn_show.TabIndex = 42;
            this.btn_show.Text = "Show";
            this.btn_show.UseVisualStyleBackColor = true;
            this.btn_show.Click += new System.EventHandler(this.btn_show_Click);
            // 
            // lab_cntval
            // 
            this.lab_cntval.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_cntval.AutoSize = true;
            this.lab_cntval.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_cntval.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_cntval.Location = new System.Drawing.Point(118, 153);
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
            this.btn_exit.Location = new System.Drawing.Point(534, 115);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(92, 36);
            this.btn_exit.TabIndex = 39;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // lab_cnt
            // 
            this.lab_cnt.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_cnt.AutoSize = true;
            this.lab_cnt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_cnt.Location = new System.Drawing.Point(18, 153);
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
            this.btn_read.Location = new System.Drawing.Point(534, 23);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(92, 36);
            this.btn_read.TabIndex = 13;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // ReadGasProfileForm
            // 
            this.AcceptButton = this.btn_read;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(649, 518);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ReadGasProfileForm";
            this.Text = "ReadGasProfileForm";
            this.Load += new System.EventHandler(this.ReadGasProfileForm_Load);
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

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Label lab_cntval;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Label lab_cnt;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_show;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cms_ExportExcel;
        protected System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.ListView lv_view;
        protected System.Windows.Forms.GroupBox Grp_Filter;
    }
}
