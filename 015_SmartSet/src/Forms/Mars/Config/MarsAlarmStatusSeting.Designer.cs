namespace SmartSet.Forms.Mars.Config
{
    partial class MarsAlarmStatusSeting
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "11"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "22"}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "11"}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "",
            "22"}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("");
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lv_Unserious = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.lv_serious = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.buttonSaveFile = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.buttonSaveFile);
            this.panel1.Controls.SetChildIndex(this.buttonSaveFile, 0);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            this.panel1.Controls.SetChildIndex(this.btnExport, 0);
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.lv_serious);
            this.tabPage1.Text = "Alarm Serious";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.BackColor = System.Drawing.Color.Transparent;
            this.tabPage2.Controls.Add(this.lv_Unserious);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(642, 490);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Alarm Not Serious";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lv_Unserious
            // 
            this.lv_Unserious.CheckBoxes = true;
            this.lv_Unserious.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lv_Unserious.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Unserious.GridLines = true;
            this.lv_Unserious.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            this.lv_Unserious.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.lv_Unserious.Location = new System.Drawing.Point(0, 0);
            this.lv_Unserious.Name = "lv_Unserious";
            this.lv_Unserious.Size = new System.Drawing.Size(642, 490);
            this.lv_Unserious.TabIndex = 1;
            this.lv_Unserious.UseCompatibleStateImageBehavior = false;
            this.lv_Unserious.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Width = 29;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Width = 435;
            // 
            // lv_serious
            // 
            this.lv_serious.CheckBoxes = true;
            this.lv_serious.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.lv_serious.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_serious.GridLines = true;
            this.lv_serious.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            listViewItem4.StateImageIndex = 0;
            listViewItem5.StateImageIndex = 0;
            listViewItem6.StateImageIndex = 0;
            this.lv_serious.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem4,
            listViewItem5,
            listViewItem6});
            this.lv_serious.Location = new System.Drawing.Point(3, 3);
            this.lv_serious.Name = "lv_serious";
            this.lv_serious.Size = new System.Drawing.Size(636, 484);
            this.lv_serious.TabIndex = 0;
            this.lv_serious.UseCompatibleStateImageBehavior = false;
            this.lv_serious.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Width = 29;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Width = 435;
            // 
            // buttonSaveFile
            // 
            this.buttonSaveFile.Location = new System.Drawing.Point(7, 4);
            this.buttonSaveFile.Name = "buttonSaveFile";
            this.buttonSaveFile.Size = new System.Drawing.Size(111, 38);
            this.buttonSaveFile.TabIndex = 3;
            this.buttonSaveFile.Text = "Save to XML";
            this.buttonSaveFile.UseVisualStyleBackColor = true;
            this.buttonSaveFile.Click += new System.EventHandler(this.buttonSaveFile_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(124, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(111, 38);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // MarsAlarmStatusSeting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "MarsAlarmStatusSeting";
            this.Text = "MarsAlarmStatusSeting";
            this.Load += new System.EventHandler(this.MarsAlarmStatusSeting_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView lv_serious;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ListView lv_Unserious;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button buttonSaveFile;
        private System.Windows.Forms.Button btnExport;
    }
}
