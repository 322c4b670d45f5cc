namespace SmartSet.Forms.PLCModule
{
    partial class PlcBasicStatusForm
    {
        private System.Windows.Forms.ListView lv_CM;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        protected System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.TabPage tab_MBus;
        private System.Windows.Forms.TabControl tc_MBus;
        private System.Windows.Forms.TabPage tab_MBus1;
        private System.Windows.Forms.ListView lv_mbus;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.TabPage tab_MBus2;
        private System.Windows.Forms.ListView lv_MBus2;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        System.ComponentModel.IContainer components;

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
            this.lv_CM = new System.Windows.Forms.ListView();
            this.columnHeader15 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader16 = (new System.Windows.Forms.ColumnHeader());
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tab_MBus = new System.Windows.Forms.TabPage();
            this.tc_MBus = new System.Windows.Forms.TabControl();
            this.tab_MBus1 = new System.Windows.Forms.TabPage();
            this.lv_mbus = new System.Windows.Forms.ListView();
            this.columnHeader5 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader6 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader7 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader8 = (new System.Windows.Forms.ColumnHeader());
            this.tab_MBus2 = new System.Windows.Forms.TabPage();
            this.lv_MBus2 = new System.Windows.Forms.ListView();
            this.columnHeader17 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader18 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader19 = (new System.Windows.Forms.ColumnHeader());
            this.columnHeader20 = (new System.Windows.Forms.ColumnHeader());
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tab_MBus.SuspendLayout();
            this.tc_MBus.SuspendLayout();
            this.tab_MBus1.SuspendLayout();
            this.tab_MBus2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(535, 4);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(418, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(418, 4);
            this.btn_Set.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_MBus);
            
            this.tabControl1.Controls.SetChildIndex(this.tab_MBus, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lv_CM);
            this.tabPage1.Text = "Communication Module";
            // 
            // lv_CM
            // 
            this.lv_CM.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader16});
            this.lv_CM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_CM.FullRowSelect = true;
            this.lv_CM.GridLines = true;
            this.lv_CM.Location = new System.Drawing.Point(3, 3);
            this.lv_CM.Name = "lv_CM";
            this.lv_CM.OwnerDraw = true;
            this.lv_CM.Size = new System.Drawing.Size(636, 484);
            this.lv_CM.SmallImageList = this.imageList1;
            this.lv_CM.TabIndex = 4;
            this.lv_CM.UseCompatibleStateImageBehavior = false;
            this.lv_CM.View = System.Windows.Forms.View.Details;
            this.lv_CM.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_CM_DrawColumnHeader);
            this.lv_CM.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_CM_DrawSubItem);
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Item";
            this.columnHeader15.Width = 288;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "Value";
            this.columnHeader16.Width = 318;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(24, 24);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // tab_MBus
            // 
            this.tab_MBus.BackColor = System.Drawing.SystemColors.Control;
            this.tab_MBus.Controls.Add(this.tc_MBus);
            this.tab_MBus.Location = new System.Drawing.Point(4, 25);
            this.tab_MBus.Name = "tab_MBus";
            this.tab_MBus.Padding = new System.Windows.Forms.Padding(3);
            this.tab_MBus.Size = new System.Drawing.Size(642, 490);
            this.tab_MBus.TabIndex = 1;
            this.tab_MBus.Text = "M-Bus Device";
            // 
            // tc_MBus
            // 
            this.tc_MBus.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tc_MBus.Controls.Add(this.tab_MBus1);
            this.tc_MBus.Controls.Add(this.tab_MBus2);
            this.tc_MBus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tc_MBus.Location = new System.Drawing.Point(3, 3);
            this.tc_MBus.Name = "tc_MBus";
            this.tc_MBus.SelectedIndex = 0;
            this.tc_MBus.Size = new System.Drawing.Size(636, 484);
            this.tc_MBus.TabIndex = 3;
            // 
            // tab_MBus1
            // 
            this.tab_MBus1.Controls.Add(this.lv_mbus);
            this.tab_MBus1.Location = new System.Drawing.Point(4, 28);
            this.tab_MBus1.Name = "tab_MBus1";
            this.tab_MBus1.Padding = new System.Windows.Forms.Padding(3);
            this.tab_MBus1.Size = new System.Drawing.Size(628, 452);
            this.tab_MBus1.TabIndex = 0;
            this.tab_MBus1.Text = "M-Bus Device";
            this.tab_MBus1.UseVisualStyleBackColor = true;
            // 
            // lv_mbus
            // 
            this.lv_mbus.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.lv_mbus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_mbus.FullRowSelect = true;
            this.lv_mbus.GridLines = true;
            this.lv_mbus.Location = new System.Drawing.Point(3, 3);
            this.lv_mbus.Name = "lv_mbus";
            this.lv_mbus.OwnerDraw = true;
            this.lv_mbus.Size = new System.Drawing.Size(622, 446);
            this.lv_mbus.SmallImageList = this.imageList1;
            this.lv_mbus.TabIndex = 1;
            this.lv_mbus.UseCompatibleStateImageBehavior = false;
            this.lv_mbus.View = System.Windows.Forms.View.Details;
            this.lv_mbus.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_CM_DrawColumnHeader);
            this.lv_mbus.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_CM_DrawSubItem);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Item";
            this.columnHeader5.Width = 174;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Value";
            this.columnHeader6.Width = 137;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Item";
            this.columnHeader7.Width = 183;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Value";
            this.columnHeader8.Width = 122;
            // 
            // tab_MBus2
            // 
            this.tab_MBus2.Controls.Add(this.lv_MBus2);
            this.tab_MBus2.Location = new System.Drawing.Point(4, 28);
            this.tab_MBus2.Name = "tab_MBus2";
            this.tab_MBus2.Padding = new System.Windows.Forms.Padding(3);
            this.tab_MBus2.Size = new System.Drawing.Size(628, 452);
            this.tab_MBus2.TabIndex = 1;
            this.tab_MBus2.Text = "Other";
            this.tab_MBus2.UseVisualStyleBackColor = true;
            // 
            // lv_MBus2
            // 
            this.lv_MBus2.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19,
            this.columnHeader20});
            this.lv_MBus2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_MBus2.FullRowSelect = true;
            this.lv_MBus2.GridLines = true;
            this.lv_MBus2.Location = new System.Drawing.Point(3, 3);
            this.lv_MBus2.Name = "lv_MBus2";
            this.lv_MBus2.OwnerDraw = true;
            this.lv_MBus2.Size = new System.Drawing.Size(622, 446);
            this.lv_MBus2.SmallImageList = this.imageList1;
            this.lv_MBus2.TabIndex = 2;
            this.lv_MBus2.UseCompatibleStateImageBehavior = false;
            this.lv_MBus2.View = System.Windows.Forms.View.Details;
            this.lv_MBus2.DrawColumnHeader += new System.Windows.Forms.DrawListViewColumnHeaderEventHandler(this.lv_CM_DrawColumnHeader);
            this.lv_MBus2.DrawSubItem += new System.Windows.Forms.DrawListViewSubItemEventHandler(this.lv_CM_DrawSubItem);
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Item";
            this.columnHeader17.Width = 205;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "Value";
            this.columnHeader18.Width = 137;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Item";
            this.columnHeader19.Width = 205;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "Value";
            this.columnHeader20.Width = 122;
            // 
            // PlcBasicStatusForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "PlcBasicStatusForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tab_MBus.ResumeLayout(false);
            this.tc_MBus.ResumeLayout(false);
            this.tab_MBus1.ResumeLayout(false);
            this.tab_MBus2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
