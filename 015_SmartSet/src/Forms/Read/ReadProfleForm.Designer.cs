namespace SmartSet.Forms.Read
{
    partial class ReadProfleForm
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReadProfleForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_Read = new System.Windows.Forms.TabPage();
            this.pnl_Up = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox_Channel = new System.Windows.Forms.GroupBox();
            this.lv_channel = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ck_sel = new System.Windows.Forms.CheckBox();
            this.btn_refresh = new System.Windows.Forms.Button();
            this.pnl_Bottom = new System.Windows.Forms.Panel();
            this.tab_view = new System.Windows.Forms.TabPage();
            this.lv_loadprofile = new System.Windows.Forms.ListView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_ExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.btn_graph = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Export = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_Read.SuspendLayout();
            this.pnl_Up.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox_Channel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tab_view.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Location = new System.Drawing.Point(44, 264);
            this.tc_SelectAccess.Size = new System.Drawing.Size(559, 201);
            // 
            // tab_ByTime
            // 
            this.tab_ByTime.Size = new System.Drawing.Size(551, 172);
            // 
            // rb_total
            // 
            this.rb_total.Checked = true;
            this.rb_total.Location = new System.Drawing.Point(346, 147);
            this.rb_total.TabStop = true;
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.Checked = false;
            this.rb_userdefine.Location = new System.Drawing.Point(79, 5);
            this.rb_userdefine.TabStop = false;
            // 
            // rb_storevalue
            // 
            this.rb_storevalue.Location = new System.Drawing.Point(346, 110);
            // 
            // groupBox1
            // 
            this.groupBox1.Location = new System.Drawing.Point(70, 11);
            this.groupBox1.Size = new System.Drawing.Size(389, 93);
            // 
            // btn_Save
            // 
            this.btn_Save.Location = new System.Drawing.Point(224, 62);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(22, 67);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(22, 30);
            // 
            // fdp_from
            // 
            this.fdp_from.Location = new System.Drawing.Point(81, 27);
            // 
            // fdp_to
            // 
            this.fdp_to.Location = new System.Drawing.Point(81, 64);
            // 
            // rb_today
            // 
            this.rb_today.Location = new System.Drawing.Point(211, 147);
            // 
            // rb_lastweek
            // 
            this.rb_lastweek.Location = new System.Drawing.Point(211, 110);
            // 
            // rb_yesterday
            // 
            this.rb_yesterday.Location = new System.Drawing.Point(76, 147);
            // 
            // rb_lastmonth
            // 
            this.rb_lastmonth.Location = new System.Drawing.Point(76, 110);
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.Size = new System.Drawing.Size(551, 172);
            // 
            // ck_daylightactive
            // 
            this.ck_daylightactive.Location = new System.Drawing.Point(223, 27);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_Read);
            this.tabControl1.Controls.Add(this.tab_view);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(636, 476);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_Read
            // 
            this.tab_Read.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Read.Controls.Add(this.pnl_Up);
            this.tab_Read.Controls.Add(this.pnl_Bottom);
            this.tab_Read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab_Read.Location = new System.Drawing.Point(4, 24);
            this.tab_Read.Name = "tab_Read";
            this.tab_Read.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Read.Size = new System.Drawing.Size(628, 448);
            this.tab_Read.TabIndex = 0;
            this.tab_Read.Text = "Read Energy Load Profile";
            // 
            // pnl_Up
            // 
            this.pnl_Up.Controls.Add(this.panel4);
            this.pnl_Up.Controls.Add(this.panel3);
            this.pnl_Up.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Up.Location = new System.Drawing.Point(3, 3);
            this.pnl_Up.Name = "pnl_Up";
            this.pnl_Up.Size = new System.Drawing.Size(622, 234);
            this.pnl_Up.TabIndex = 4;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.groupBox_Channel);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(622, 206);
            this.panel4.TabIndex = 5;
            // 
            // groupBox_Channel
            // 
            this.groupBox_Channel.BackColor = System.Drawing.Color.Transparent;
            this.groupBox_Channel.Controls.Add(this.lv_channel);
            this.groupBox_Channel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox_Channel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox_Channel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox_Channel.Location = new System.Drawing.Point(0, 0);
            this.groupBox_Channel.Margin = new System.Windows.Forms.Padding(4);
            this.groupBox_Channel.Name = "groupBox_Channel";
            this.groupBox_Channel.Padding = new System.Windows.Forms.Padding(4);
            this.groupBox_Channel.Size = new System.Drawing.Size(622, 206);
            this.groupBox_Channel.TabIndex = 0;
            this.groupBox_Channel.TabStop = false;
            this.groupBox_Channel.Text = "Channel";
            // 
            // lv_channel
            // 
            this.lv_channel.CheckBoxes = true;
            this.lv_channel.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader1,
            this.columnHeader2});
            this.lv_channel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_channel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_channel.GridLines = true;
            this.lv_channel.Location = new System.Drawing.Point(4, 19);
            this.lv_channel.Name = "lv_channel";
            this.lv_channel.Size = new System.Drawing.Size(614, 183);
            this.lv_channel.TabIndex = 0;
            this.lv_channel.UseCompatibleStateImageBehavior = false;
            this.lv_channel.View = System.Windows.Forms.View.Details;
            this.lv_channel.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lv_channel_ItemCheck);
            this.lv_channel.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.lv_channel_ItemChecked);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "NO.";
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "OBIS";
            this.columnHeader1.Width = 191;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Description";
            this.columnHeader2.Width = 330;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.ck_sel);
            this.panel3.Controls.Add(this.btn_refresh);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(0, 206);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(622, 28);
            this.panel3.TabIndex = 4;
            // 
            // ck_sel
            // 
            this.ck_sel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ck_sel.AutoSize = true;
            this.ck_sel.Location = new System.Drawing.Point(7, 6);
            this.ck_sel.Name = "ck_sel";
            this.ck_sel.Size = new System.Drawing.Size(76, 19);
            this.ck_sel.TabIndex = 1;
            this.ck_sel.Text = "Check All";
            this.ck_sel.UseVisualStyleBackColor = true;
            this.ck_sel.CheckedChanged += new System.EventHandler(this.ck_sel_CheckedChanged);
            // 
            // btn_refresh
            // 
            this.btn_refresh.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_refresh.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_refresh.ForeColor = System.Drawing.Color.Black;
            this.btn_refresh.Location = new System.Drawing.Point(521, 1);
            this.btn_refresh.Margin = new System.Windows.Forms.Padding(4);
            this.btn_refresh.Name = "btn_refresh";
            this.btn_refresh.Size = new System.Drawing.Size(97, 26);
            this.btn_refresh.TabIndex = 2;
            this.btn_refresh.Text = "Get channels";
            this.btn_refresh.UseVisualStyleBackColor = true;
            this.btn_refresh.Click += new System.EventHandler(this.btn_refresh_Click);
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Bottom.Location = new System.Drawing.Point(3, 237);
            this.pnl_Bottom.Name = "pnl_Bottom";
            this.pnl_Bottom.Size = new System.Drawing.Size(622, 208);
            this.pnl_Bottom.TabIndex = 3;
            // 
            // tab_view
            // 
            this.tab_view.Controls.Add(this.lv_loadprofile);
            this.tab_view.Location = new System.Drawing.Point(4, 24);
            this.tab_view.Name = "tab_view";
            this.tab_view.Padding = new System.Windows.Forms.Padding(3);
            this.tab_view.Size = new System.Drawing.Size(628, 448);
            this.tab_view.TabIndex = 1;
            this.tab_view.Text = "View";
            this.tab_view.UseVisualStyleBackColor = true;
            // 
            // lv_loadprofile
            // 
            this.lv_loadprofile.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_loadprofile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_loadprofile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_loadprofile.FullRowSelect = true;
            this.lv_loadprofile.GridLines = true;
            this.lv_loadprofile.Location = new System.Drawing.Point(3, 3);
            this.lv_loadprofile.Name = "lv_loadprofile";
            this.lv_loadprofile.Size = new System.Drawing.Size(622, 442);
            this.lv_loadprofile.TabIndex = 7;
            this.lv_loadprofile.UseCompatibleStateImageBehavior = false;
            this.lv_loadprofile.View = System.Windows.Forms.View.Details;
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
            // btn_graph
            // 
            this.btn_graph.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_graph.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_graph.Image = ((System.Drawing.Image)(resources.GetObject("btn_graph.Image")));
            this.btn_graph.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_graph.Location = new System.Drawing.Point(8, 4);
            this.btn_graph.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_graph.Name = "btn_graph";
            this.btn_graph.Size = new System.Drawing.Size(111, 38);
            this.btn_graph.TabIndex = 0;
            this.btn_graph.Text = "Show";
            this.btn_graph.UseVisualStyleBackColor = true;
            this.btn_graph.Visible = false;
            this.btn_graph.Click += new System.EventHandler(this.btn_graph_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Export);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_graph);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 476);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(636, 46);
            this.panel1.TabIndex = 21;
            // 
            // btn_Export
            // 
            this.btn_Export.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Export.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Export.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btn_Export.Location = new System.Drawing.Point(130, 4);
            this.btn_Export.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(111, 38);
            this.btn_Export.TabIndex = 2;
            this.btn_Export.Text = "Export";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(515, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 1;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(394, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // ReadProfleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "ReadProfleForm";
            this.Text = "ReadProfleForm";
            this.Load += new System.EventHandler(this.ReadProfleForm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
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
            this.tab_Read.ResumeLayout(false);
            this.pnl_Up.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.groupBox_Channel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tab_view.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.GroupBox groupBox_Channel;
        protected System.Windows.Forms.ListView lv_channel;
        protected System.Windows.Forms.ListView lv_loadprofile;
        protected System.Windows.Forms.Button btn_graph;
        protected System.Windows.Forms.TabPage tab_view;
        protected System.Windows.Forms.TabPage tab_Read;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cms_ExportExcel;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button btn_exit;
        protected System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel4;
        protected System.Windows.Forms.CheckBox ck_sel;
        protected System.Windows.Forms.Button btn_Export;
        protected System.Windows.Forms.Panel pnl_Bottom;
        protected System.Windows.Forms.Panel pnl_Up;
        public System.Windows.Forms.Button btn_refresh;
    }
}
