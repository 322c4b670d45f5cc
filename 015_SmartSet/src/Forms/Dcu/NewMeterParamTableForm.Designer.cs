namespace SmartSet.Forms.Dcu
{
    partial class NewMeterParamTableForm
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
            this.panel2 = new System.Windows.Forms.Panel();
            this.ck_SelectAccess = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_RangeNum = new System.Windows.Forms.TextBox();
            this.lab_RangeNum = new System.Windows.Forms.Label();
            this.tb_SapId = new System.Windows.Forms.TextBox();
            this.lab_StartSapId = new System.Windows.Forms.Label();
            this.lv_NewMeterParamTable = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_ExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(406, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lv_NewMeterParamTable);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Text = "Meter Parameter Table";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ck_SelectAccess);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 428);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(636, 59);
            this.panel2.TabIndex = 0;
            // 
            // ck_SelectAccess
            // 
            this.ck_SelectAccess.AutoSize = true;
            this.ck_SelectAccess.Location = new System.Drawing.Point(10, 3);
            this.ck_SelectAccess.Name = "ck_SelectAccess";
            this.ck_SelectAccess.Size = new System.Drawing.Size(125, 20);
            this.ck_SelectAccess.TabIndex = 0;
            this.ck_SelectAccess.Text = "Selective access";
            this.ck_SelectAccess.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_RangeNum);
            this.groupBox1.Controls.Add(this.lab_RangeNum);
            this.groupBox1.Controls.Add(this.tb_SapId);
            this.groupBox1.Controls.Add(this.lab_StartSapId);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(636, 59);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // tb_RangeNum
            // 
            this.tb_RangeNum.Location = new System.Drawing.Point(432, 28);
            this.tb_RangeNum.Name = "tb_RangeNum";
            this.tb_RangeNum.Size = new System.Drawing.Size(117, 22);
            this.tb_RangeNum.TabIndex = 3;
            this.tb_RangeNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_SapId_KeyPress);
            // 
            // lab_RangeNum
            // 
            this.lab_RangeNum.AutoSize = true;
            this.lab_RangeNum.Location = new System.Drawing.Point(322, 31);
            this.lab_RangeNum.Name = "lab_RangeNum";
            this.lab_RangeNum.Size = new System.Drawing.Size(92, 16);
            this.lab_RangeNum.TabIndex = 2;
            this.lab_RangeNum.Text = "Range number";
            // 
            // tb_SapId
            // 
            this.tb_SapId.Location = new System.Drawing.Point(126, 28);
            this.tb_SapId.Name = "tb_SapId";
            this.tb_SapId.Size = new System.Drawing.Size(117, 22);
            this.tb_SapId.TabIndex = 1;
            this.tb_SapId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_SapId_KeyPress);
            // 
            // lab_StartSapId
            // 
            this.lab_StartSapId.AutoSize = true;
            this.lab_StartSapId.Location = new System.Drawing.Point(33, 31);
            this.lab_StartSapId.Name = "lab_StartSapId";
            this.lab_StartSapId.Size = new System.Drawing.Size(75, 16);
            this.lab_StartSapId.TabIndex = 0;
            this.lab_StartSapId.Text = "Start sap id";
            // 
            // lv_NewMeterParamTable
            // 
            this.lv_NewMeterParamTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader7,
            this.columnHeader5,
            this.columnHeader6});
            this.lv_NewMeterParamTable.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_NewMeterParamTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_NewMeterParamTable.FullRowSelect = true;
            this.lv_NewMeterParamTable.GridLines = true;
            this.lv_NewMeterParamTable.Location = new System.Drawing.Point(3, 3);
            this.lv_NewMeterParamTable.Name = "lv_NewMeterParamTable";
            this.lv_NewMeterParamTable.Size = new System.Drawing.Size(636, 425);
            this.lv_NewMeterParamTable.TabIndex = 1;
            this.lv_NewMeterParamTable.UseCompatibleStateImageBehavior = false;
            this.lv_NewMeterParamTable.View = System.Windows.Forms.View.Details;
            this.lv_NewMeterParamTable.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_NewMeterParamTable_ColumnClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Sap id";
            this.columnHeader1.Width = 56;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Logical dev name";
            this.columnHeader2.Width = 144;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Comm type";
            this.columnHeader3.Width = 138;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Comm attr";
            this.columnHeader4.Width = 133;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Phase";
            this.columnHeader7.Width = 76;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Dev type";
            this.columnHeader5.Width = 68;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Dev enable";
            this.columnHeader6.Width = 82;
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
            // NewMeterParamTableForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "NewMeterParamTableForm";
            this.Load += new System.EventHandler(this.NewMeterParamTableForm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.ListView lv_NewMeterParamTable;
        private System.Windows.Forms.CheckBox ck_SelectAccess;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tb_SapId;
        private System.Windows.Forms.Label lab_StartSapId;
        private System.Windows.Forms.TextBox tb_RangeNum;
        private System.Windows.Forms.Label lab_RangeNum;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem cms_ExportExcel;
    }
}
