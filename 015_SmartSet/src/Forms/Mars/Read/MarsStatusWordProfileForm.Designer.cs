namespace SmartSet.Forms.Mars.Read
{
    partial class MarsStatusWordProfileForm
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
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem("");
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem("");
            this.lv_AlarmsNotResettable = new System.Windows.Forms.ListView();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lv_transientAlarms = new System.Windows.Forms.ListView();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.panel2 = new System.Windows.Forms.Panel();
            this.tb_ResetStatusWordCounter = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lv_others = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.btnExport = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            this.panel1.Controls.SetChildIndex(this.btnExport, 0);
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.lv_AlarmsNotResettable);
            this.tabPage1.Text = "Alarms not resettable";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lv_AlarmsNotResettable
            // 
            this.lv_AlarmsNotResettable.CheckBoxes = true;
            this.lv_AlarmsNotResettable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader2,
            this.columnHeader1});
            this.lv_AlarmsNotResettable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_AlarmsNotResettable.GridLines = true;
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            this.lv_AlarmsNotResettable.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2});
            this.lv_AlarmsNotResettable.Location = new System.Drawing.Point(3, 3);
            this.lv_AlarmsNotResettable.Name = "lv_AlarmsNotResettable";
            this.lv_AlarmsNotResettable.Size = new System.Drawing.Size(636, 484);
            this.lv_AlarmsNotResettable.TabIndex = 1;
            this.lv_AlarmsNotResettable.UseCompatibleStateImageBehavior = false;
            this.lv_AlarmsNotResettable.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "";
            this.columnHeader2.Width = 46;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 320;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lv_transientAlarms);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(642, 490);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Transient alarms";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lv_transientAlarms
            // 
            this.lv_transientAlarms.CheckBoxes = true;
            this.lv_transientAlarms.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4});
            this.lv_transientAlarms.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_transientAlarms.GridLines = true;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.StateImageIndex = 0;
            this.lv_transientAlarms.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem3,
            listViewItem4});
            this.lv_transientAlarms.Location = new System.Drawing.Point(0, 0);
            this.lv_transientAlarms.Name = "lv_transientAlarms";
            this.lv_transientAlarms.Size = new System.Drawing.Size(642, 490);
            this.lv_transientAlarms.TabIndex = 2;
            this.lv_transientAlarms.UseCompatibleStateImageBehavior = false;
            this.lv_transientAlarms.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "";
            this.columnHeader3.Width = 46;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Name";
            this.columnHeader4.Width = 320;
            // 
            // tabPage3
            // 
            this.tabPage3.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage3.Controls.Add(this.panel2);
            this.tabPage3.Controls.Add(this.lv_others);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Size = new System.Drawing.Size(642, 490);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Others";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tb_ResetStatusWordCounter);
            this.panel2.Controls.Add(this.label1);
            this.panel2.Location = new System.Drawing.Point(0, 436);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 54);
            this.panel2.TabIndex = 3;
            this.panel2.Visible = false;
            // 
            // tb_ResetStatusWordCounter
            // 
            this.tb_ResetStatusWordCounter.Location = new System.Drawing.Point(186, 20);
            this.tb_ResetStatusWordCounter.Name = "tb_ResetStatusWordCounter";
            this.tb_ResetStatusWordCounter.Size = new System.Drawing.Size(100, 22);
            this.tb_ResetStatusWordCounter.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(160, 16);
            this.label1.TabIndex = 0;
            this.label1.Text = "Reset status word counter";
            // 
            // lv_others
            // 
            this.lv_others.CheckBoxes = true;
            this.lv_others.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.lv_others.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_others.GridLines = true;
            listViewItem5.StateImageIndex = 0;
            listViewItem6.StateImageIndex = 0;
            this.lv_others.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem5,
            listViewItem6});
            this.lv_others.Location = new System.Drawing.Point(0, 0);
            this.lv_others.Name = "lv_others";
            this.lv_others.Size = new System.Drawing.Size(642, 490);
            this.lv_others.TabIndex = 2;
            this.lv_others.UseCompatibleStateImageBehavior = false;
            this.lv_others.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "";
            this.columnHeader5.Width = 46;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Name";
            this.columnHeader6.Width = 320;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(12, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(111, 38);
            this.btnExport.TabIndex = 7;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // MarsStatusWordProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "MarsStatusWordProfileForm";
            this.Text = "MarsAggregateProfileForm";
            this.Load += new System.EventHandler(this.MarsStatusWordProfileForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ListView lv_AlarmsNotResettable;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView lv_transientAlarms;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.TabPage tabPage3;
        private System.Windows.Forms.ListView lv_others;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TextBox tb_ResetStatusWordCounter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnExport;
    }
}
