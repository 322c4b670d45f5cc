namespace SmartSet.Forms.Dcu
{
    partial class AssocationLNWithMethodForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_ObjectList;
        private System.Windows.Forms.TabPage tab_Other;
        protected System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.DataGridView gv_AttrAccess;
        protected System.Windows.Forms.Label lab_LogicalName;
        protected System.Windows.Forms.TextBox tb_LogicalName;
        protected System.Windows.Forms.Label lab_Version;
        protected System.Windows.Forms.TextBox tb_Version;
        protected System.Windows.Forms.Label lab_ClassId;
        protected System.Windows.Forms.TextBox tb_ClassId;
        protected System.Windows.Forms.Button btn_Del;
        protected System.Windows.Forms.Button btn_Add;
        protected System.Windows.Forms.Panel panel5;
        public System.Windows.Forms.DataGridView gv_ObjectList2;
        protected System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn16;
        protected System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn17;
        protected System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn18;
        protected System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn19;
        protected System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn20;
        protected System.Windows.Forms.Label label9;
        private System.Windows.Forms.DataGridView gv_MethodAccess;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Panel panel7;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem exportToExcelToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column5;
        private System.Windows.Forms.DataGridViewComboBoxColumn Column6;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewComboBoxColumn dataGridViewComboBoxColumn1;
        protected System.Windows.Forms.RadioButton rb_WriteClient;
        protected System.Windows.Forms.RadioButton rb_ReadClient;
        protected System.Windows.Forms.RadioButton rb_PublicClient;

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_ObjectList = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.label9 = new System.Windows.Forms.Label();
            this.panel5 = new System.Windows.Forms.Panel();
            this.gv_ObjectList2 = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn16 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn17 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn18 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn19 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn20 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.gv_AttrAccess = new System.Windows.Forms.DataGridView();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column6 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.Column7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.gv_MethodAccess = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewComboBoxColumn1 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.panel7 = new System.Windows.Forms.Panel();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.lab_ClassId = new System.Windows.Forms.Label();
            this.tb_ClassId = new System.Windows.Forms.TextBox();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.lab_Version = new System.Windows.Forms.Label();
            this.tb_Version = new System.Windows.Forms.TextBox();
            this.lab_LogicalName = new System.Windows.Forms.Label();
            this.tb_LogicalName = new System.Windows.Forms.TextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.btn_Add = new System.Windows.Forms.Button();
            this.btn_Del = new System.Windows.Forms.Button();
            this.tab_Other = new System.Windows.Forms.TabPage();
            this.rb_PublicClient = new System.Windows.Forms.RadioButton();
            this.rb_ReadClient = new System.Windows.Forms.RadioButton();
            this.rb_WriteClient = new System.Windows.Forms.RadioButton();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gb_AssociationLN.SuspendLayout();
            this.pnl_ObjectListAll.SuspendLayout();
            this.splitCon_OtherAttrbute.Panel1.SuspendLayout();
            this.splitCon_OtherAttrbute.Panel2.SuspendLayout();
            this.splitCon_OtherAttrbute.SuspendLayout();
            this.pnl_XdlmsContextInfoAll.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_ObjectList.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ObjectList2)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_AttrAccess)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_MethodAccess)).BeginInit();
            this.panel7.SuspendLayout();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.panel6.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rb_WriteClient);
            this.panel1.Controls.Add(this.rb_ReadClient);
            this.panel1.Controls.Add(this.rb_PublicClient);
            this.panel1.Controls.SetChildIndex(this.rb_PublicClient, 0);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            this.panel1.Controls.SetChildIndex(this.rb_ReadClient, 0);
            this.panel1.Controls.SetChildIndex(this.rb_WriteClient, 0);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(405, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(507, 4);
            // 
            // btn_ReadAuthenticationMechanismName
            // 
            this.btn_ReadAuthenticationMechanismName.Location = new System.Drawing.Point(180, 70);
            this.btn_ReadAuthenticationMechanismName.TabIndex = 4;
            // 
            // tb_AuthenticationMechanismName
            // 
            this.tb_AuthenticationMechanismName.Location = new System.Drawing.Point(25, 72);
            this.tb_AuthenticationMechanismName.Size = new System.Drawing.Size(155, 22);
            this.tb_AuthenticationMechanismName.TabIndex = 5;
            // 
            // lab_XDLMSContextInfo
            // 
            this.lab_XDLMSContextInfo.Location = new System.Drawing.Point(13, 18);
            // 
            // btn_ReadApplicationContextName
            // 
            this.btn_ReadApplicationContextName.Location = new System.Drawing.Point(180, 22);
            this.btn_ReadApplicationContextName.TabIndex = 2;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.tabControl1);
            this.panel2.Controls.SetChildIndex(this.gb_AssociationLN, 0);
            this.panel2.Controls.SetChildIndex(this.tabControl1, 0);
            // 
            // btn_ReadObjectList
            // 
            this.btn_ReadObjectList.Location = new System.Drawing.Point(603, 2);
            this.btn_ReadObjectList.Tag = "0";
            this.btn_ReadObjectList.Visible = false;
            // 
            // tb_ApplicationContextName
            // 
            this.tb_ApplicationContextName.Location = new System.Drawing.Point(25, 24);
            this.tb_ApplicationContextName.Size = new System.Drawing.Size(155, 22);
            this.tb_ApplicationContextName.TabIndex = 3;
            // 
            // lab_ApplicationContextName
            // 
            this.lab_ApplicationContextName.Location = new System.Drawing.Point(25, 5);
            // 
            // lab_ObjectList
            // 
            this.lab_ObjectList.Location = new System.Drawing.Point(12, 10);
            this.lab_ObjectList.Visible = false;
            // 
            // btn_ReadAssociatedPartnersId
            // 
            this.btn_ReadAssociatedPartnersId.TabIndex = 1;
            // 
            // lab_AuthenticationMechanismName
            // 
            this.lab_AuthenticationMechanismName.Location = new System.Drawing.Point(25, 53);
            // 
            // btn_ReadXDLMSContextInfo
            // 
            this.btn_ReadXDLMSContextInfo.Location = new System.Drawing.Point(525, 5);
            this.btn_ReadXDLMSContextInfo.TabIndex = 0;
            // 
            // lab_AssociationStatus
            // 
            this.lab_AssociationStatus.Location = new System.Drawing.Point(25, 101);
            // 
            // btn_ReadAssociationStatus
            // 
            this.btn_ReadAssociationStatus.Location = new System.Drawing.Point(180, 118);
            this.btn_ReadAssociationStatus.TabIndex = 6;
            // 
            // tb_AssociationStatus
            // 
            this.tb_AssociationStatus.Location = new System.Drawing.Point(25, 120);
            this.tb_AssociationStatus.Size = new System.Drawing.Size(155, 22);
            this.tb_AssociationStatus.TabIndex = 7;
            // 
            // btn_SetSecret
            // 
            this.btn_SetSecret.TabIndex = 10;
            // 
            // btn_ReadSecret
            // 
            this.btn_ReadSecret.TabIndex = 8;
            // 
            // tb_Secret
            // 
            this.tb_Secret.TabIndex = 9;
            // 
            // pnl_ObjectList
            // 
            this.pnl_ObjectList.Location = new System.Drawing.Point(11, 32);
            this.pnl_ObjectList.Size = new System.Drawing.Size(658, 167);
            this.pnl_ObjectList.Visible = false;
            // 
            // pnl_XdlmsContextInfo
            // 
            this.pnl_XdlmsContextInfo.Size = new System.Drawing.Size(628, 48);
            // 
            // pnl_ObjectListAll
            // 
            this.pnl_ObjectListAll.Size = new System.Drawing.Size(632, 209);
            this.pnl_ObjectListAll.Visible = false;
            // 
            // pnl_XdlmsContextInfoAll
            // 
            this.pnl_XdlmsContextInfoAll.Location = new System.Drawing.Point(3, 227);
            this.pnl_XdlmsContextInfoAll.Size = new System.Drawing.Size(632, 96);
            // 
            // gbAssociatedPartnersId
            // 
            this.gbAssociatedPartnersId.Location = new System.Drawing.Point(10, 5);
            this.gbAssociatedPartnersId.Size = new System.Drawing.Size(200, 70);
            // 
            // tabControl1
            // 
            this.tabControl1.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.tabControl1.Controls.Add(this.tab_ObjectList);
            this.tabControl1.Controls.Add(this.tab_Other);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(638, 481);
            this.tabControl1.TabIndex = 1;
            // 
            // tab_ObjectList
            // 
            this.tab_ObjectList.Controls.Add(this.groupBox4);
            this.tab_ObjectList.Location = new System.Drawing.Point(4, 28);
            this.tab_ObjectList.Name = "tab_ObjectList";
            this.tab_ObjectList.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ObjectList.Size = new System.Drawing.Size(630, 449);
            this.tab_ObjectList.TabIndex = 0;
            this.tab_ObjectList.Text = "Object list";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.splitContainer2);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(624, 443);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Association LN";
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(3, 18);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer2.Panel1.Controls.Add(this.label9);
            this.splitContainer2.Panel1.Controls.Add(this.panel5);
            this.splitContainer2.Panel2.Controls.Add(this.groupBox1);
            this.splitContainer2.Panel2.Controls.Add(this.panel6);
            this.splitContainer2.Size = new System.Drawing.Size(618, 422);
            this.splitContainer2.SplitterDistance = 210;
            this.splitContainer2.TabIndex = 48;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(15, 4);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(67, 16);
            this.label9.TabIndex = 0;
            this.label9.Text = "Object list";
            // 
            // panel5
            // 
            this.panel5.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panel5.Controls.Add(this.gv_ObjectList2);
            this.panel5.Location = new System.Drawing.Point(15, 25);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(589, 179);
            this.panel5.TabIndex = 39;
            // 
            // gv_ObjectList2
            // 
            this.gv_ObjectList2.AllowUserToAddRows = false;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv_ObjectList2.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv_ObjectList2.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_ObjectList2.ColumnHeadersHeight = 24;
            this.gv_ObjectList2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn16,
            this.dataGridViewTextBoxColumn17,
            this.dataGridViewTextBoxColumn18,
            this.dataGridViewTextBoxColumn19,
            this.dataGridViewTextBoxColumn20});
            this.gv_ObjectList2.ContextMenuStrip = this.contextMenuStrip1;
            this.gv_ObjectList2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_ObjectList2.Location = new System.Drawing.Point(0, 0);
            this.gv_ObjectList2.Name = "gv_ObjectList2";
            this.gv_ObjectList2.RowHeadersVisible = false;
            this.gv_ObjectList2.RowTemplate.Height = 23;
            this.gv_ObjectList2.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.gv_ObjectList2.ShowCellErrors = false;
            this.gv_ObjectList2.ShowEditingIcon = false;
            this.gv_ObjectList2.ShowRowErrors = false;
            this.gv_ObjectList2.Size = new System.Drawing.Size(589, 179);
            this.gv_ObjectList2.TabIndex = 1;
            this.gv_ObjectList2.SelectionChanged += new System.EventHandler(this.gv_ObjectList2_SelectionChanged);
            // 
            // dataGridViewTextBoxColumn16
            // 
            this.dataGridViewTextBoxColumn16.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn16.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn16.FillWeight = 50F;
            this.dataGridViewTextBoxColumn16.HeaderText = "class_id";
            this.dataGridViewTextBoxColumn16.Name = "dataGridViewTextBoxColumn16";
            this.dataGridViewTextBoxColumn16.ReadOnly = true;
            this.dataGridViewTextBoxColumn16.ToolTipText = "class_id";
            // 
            // dataGridViewTextBoxColumn17
            // 
            this.dataGridViewTextBoxColumn17.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn17.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn17.FillWeight = 50F;
            this.dataGridViewTextBoxColumn17.HeaderText = "version";
            this.dataGridViewTextBoxColumn17.Name = "dataGridViewTextBoxColumn17";
            this.dataGridViewTextBoxColumn17.ToolTipText = "version";
            // 
            // dataGridViewTextBoxColumn18
            // 
            this.dataGridViewTextBoxColumn18.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Format = "0.1.2.3.4.5";
            dataGridViewCellStyle4.NullValue = null;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn18.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn18.HeaderText = "logical_name";
            this.dataGridViewTextBoxColumn18.Name = "dataGridViewTextBoxColumn18";
            this.dataGridViewTextBoxColumn18.ToolTipText = "logical_name";
            // 
            // dataGridViewTextBoxColumn19
            // 
            this.dataGridViewTextBoxColumn19.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn19.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn19.HeaderText = "attribute_access";
            this.dataGridViewTextBoxColumn19.Name = "dataGridViewTextBoxColumn19";
            this.dataGridViewTextBoxColumn19.ToolTipText = "attribute_access";
            // 
            // dataGridViewTextBoxColumn20
            // 
            this.dataGridViewTextBoxColumn20.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn20.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn20.HeaderText = "method_access";
            this.dataGridViewTextBoxColumn20.Name = "dataGridViewTextBoxColumn20";
            this.dataGridViewTextBoxColumn20.ToolTipText = "method_access";
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.exportToExcelToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(164, 26);
            // 
            // exportToExcelToolStripMenuItem
            // 
            this.exportToExcelToolStripMenuItem.Name = "exportToExcelToolStripMenuItem";
            this.exportToExcelToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
            this.exportToExcelToolStripMenuItem.Text = "Export to excel";
            this.exportToExcelToolStripMenuItem.Click += new System.EventHandler(this.exportToExcelToolStripMenuItem_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.splitContainer5);
            this.groupBox1.Controls.Add(this.panel7);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 31);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(618, 177);
            this.groupBox1.TabIndex = 47;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Object_list_element";
            // 
            // splitContainer5
            // 
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(3, 53);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Panel1.Controls.Add(this.groupBox2);
            this.splitContainer5.Panel2.Controls.Add(this.groupBox3);
            this.splitContainer5.Size = new System.Drawing.Size(612, 121);
            this.splitContainer5.SplitterDistance = 373;
            this.splitContainer5.TabIndex = 44;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.gv_AttrAccess);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(373, 121);
            this.groupBox2.TabIndex = 41;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Attribute_access";
            // 
            // gv_AttrAccess
            // 
            this.gv_AttrAccess.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_AttrAccess.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_AttrAccess.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column5,
            this.Column6,
            this.Column7});
            this.gv_AttrAccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_AttrAccess.Location = new System.Drawing.Point(3, 18);
            this.gv_AttrAccess.Name = "gv_AttrAccess";
            this.gv_AttrAccess.RowHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            this.gv_AttrAccess.RowTemplate.Height = 23;
            this.gv_AttrAccess.Size = new System.Drawing.Size(367, 100);
            this.gv_AttrAccess.TabIndex = 0;
            this.gv_AttrAccess.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_AttrAccess_CellValidated);
            this.gv_AttrAccess.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gv_AttrAccess_CellValidating);
            this.gv_AttrAccess.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gv_AttrAccess_EditingControlShowing);
            // 
            // Column5
            // 
            this.Column5.FillWeight = 50F;
            this.Column5.HeaderText = "attribute_id";
            this.Column5.Name = "Column5";
            // 
            // Column6
            // 
            this.Column6.DisplayStyle = System.Windows.Forms.DataGridViewComboBoxDisplayStyle.Nothing;
            this.Column6.HeaderText = "access_mode";
            this.Column6.Items.AddRange(new object[] {
            "(0) read-access,",
            "(1) write-access,",
            "(2) authenticated request,",
            "(3) encrypted request,",
            "(4) digitally signed request,",
            "(5) authenticated response,",
            "(6) encrypted response,",
            "(7) digitally signed response"});
            this.Column6.Name = "Column6";
            // 
            // Column7
            // 
            this.Column7.HeaderText = "access_selectors";
            this.Column7.Name = "Column7";
            this.Column7.ToolTipText = "Format like 1,2,3";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.gv_MethodAccess);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(235, 121);
            this.groupBox3.TabIndex = 42;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Method_access";
            // 
            // gv_MethodAccess
            // 
            this.gv_MethodAccess.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_MethodAccess.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_MethodAccess.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewComboBoxColumn1});
            this.gv_MethodAccess.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_MethodAccess.Location = new System.Drawing.Point(3, 18);
            this.gv_MethodAccess.Name = "gv_MethodAccess";
            this.gv_MethodAccess.RowTemplate.Height = 23;
            this.gv_MethodAccess.Size = new System.Drawing.Size(229, 100);
            this.gv_MethodAccess.TabIndex = 1;
            this.gv_MethodAccess.CellValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.gv_AttrAccess_CellValidated);
            this.gv_MethodAccess.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.gv_AttrAccess_CellValidating);
            this.gv_MethodAccess.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.gv_AttrAccess_EditingControlShowing);
            // 
            // dataGridViewTextBoxColumn8
            // 
            this.dataGridViewTextBoxColumn8.FillWeight = 50F;
            this.dataGridViewTextBoxColumn8.HeaderText = "method_id";
            this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
            // 
            // dataGridViewComboBoxColumn1
            // 
            this.dataGridViewComboBoxColumn1.HeaderText = "access_mode";
            this.dataGridViewComboBoxColumn1.Items.AddRange(new object[] {
            "(0) access,",
            "(1) not-used,",
            "(2) authenticated request,",
            "(3) encrypted request,",
            "(4) digitally signed request,",
            "(5) authenticated response,",
            "(6) encrypted response,",
            "(7) digitally signed response"});
            this.dataGridViewComboBoxColumn1.Name = "dataGridViewComboBoxColumn1";
            // 
            // panel7
            // 
            this.panel7.Controls.Add(this.splitContainer3);
            this.panel7.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel7.Location = new System.Drawing.Point(3, 18);
            this.panel7.Name = "panel7";
            this.panel7.Size = new System.Drawing.Size(612, 35);
            this.panel7.TabIndex = 43;
            // 
            // splitContainer3
            // 
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Panel1.Controls.Add(this.lab_ClassId);
            this.splitContainer3.Panel1.Controls.Add(this.tb_ClassId);
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer3.Size = new System.Drawing.Size(612, 35);
            this.splitContainer3.SplitterDistance = 146;
            this.splitContainer3.TabIndex = 0;
            // 
            // lab_ClassId
            // 
            this.lab_ClassId.AutoSize = true;
            this.lab_ClassId.Location = new System.Drawing.Point(12, 9);
            this.lab_ClassId.Name = "lab_ClassId";
            this.lab_ClassId.Size = new System.Drawing.Size(58, 16);
            this.lab_ClassId.TabIndex = 36;
            this.lab_ClassId.Text = "Class_id";
            // 
            // tb_ClassId
            // 
            this.tb_ClassId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ClassId.Location = new System.Drawing.Point(76, 6);
            this.tb_ClassId.Name = "tb_ClassId";
            this.tb_ClassId.Size = new System.Drawing.Size(54, 22);
            this.tb_ClassId.TabIndex = 35;
            // 
            // splitContainer4
            // 
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.Controls.Add(this.lab_Version);
            this.splitContainer4.Panel1.Controls.Add(this.tb_Version);
            this.splitContainer4.Panel2.Controls.Add(this.lab_LogicalName);
            this.splitContainer4.Panel2.Controls.Add(this.tb_LogicalName);
            this.splitContainer4.Size = new System.Drawing.Size(462, 35);
            this.splitContainer4.SplitterDistance = 190;
            this.splitContainer4.TabIndex = 0;
            // 
            // lab_Version
            // 
            this.lab_Version.AutoSize = true;
            this.lab_Version.Location = new System.Drawing.Point(16, 9);
            this.lab_Version.Name = "lab_Version";
            this.lab_Version.Size = new System.Drawing.Size(51, 16);
            this.lab_Version.TabIndex = 38;
            this.lab_Version.Text = "Version";
            // 
            // tb_Version
            // 
            this.tb_Version.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Version.Location = new System.Drawing.Point(74, 6);
            this.tb_Version.Name = "tb_Version";
            this.tb_Version.Size = new System.Drawing.Size(97, 22);
            this.tb_Version.TabIndex = 37;
            // 
            // lab_LogicalName
            // 
            this.lab_LogicalName.AutoSize = true;
            this.lab_LogicalName.Location = new System.Drawing.Point(16, 9);
            this.lab_LogicalName.Name = "lab_LogicalName";
            this.lab_LogicalName.Size = new System.Drawing.Size(88, 16);
            this.lab_LogicalName.TabIndex = 40;
            this.lab_LogicalName.Text = "Logical_name";
            // 
            // tb_LogicalName
            // 
            this.tb_LogicalName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_LogicalName.Location = new System.Drawing.Point(111, 6);
            this.tb_LogicalName.Name = "tb_LogicalName";
            this.tb_LogicalName.Size = new System.Drawing.Size(141, 22);
            this.tb_LogicalName.TabIndex = 39;
            this.tb_LogicalName.Text = "0.0.0.0.0.255";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.btn_Add);
            this.panel6.Controls.Add(this.btn_Del);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(618, 31);
            this.panel6.TabIndex = 0;
            // 
            // btn_Add
            // 
            this.btn_Add.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Add.Location = new System.Drawing.Point(394, 3);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(102, 27);
            this.btn_Add.TabIndex = 45;
            this.btn_Add.Tag = "1";
            this.btn_Add.Text = "Add object";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btn_Del
            // 
            this.btn_Del.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Del.Enabled = false;
            this.btn_Del.Location = new System.Drawing.Point(502, 3);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new System.Drawing.Size(102, 27);
            this.btn_Del.TabIndex = 46;
            this.btn_Del.Tag = "1";
            this.btn_Del.Text = "Remove object";
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // tab_Other
            // 
            this.tab_Other.Location = new System.Drawing.Point(4, 28);
            this.tab_Other.Name = "tab_Other";
            this.tab_Other.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Other.Size = new System.Drawing.Size(630, 449);
            this.tab_Other.TabIndex = 1;
            this.tab_Other.Text = "Other";
            this.tab_Other.UseVisualStyleBackColor = true;
            // 
            // rb_PublicClient
            // 
            this.rb_PublicClient.AutoSize = true;
            this.rb_PublicClient.Checked = true;
            this.rb_PublicClient.Location = new System.Drawing.Point(14, 14);
            this.rb_PublicClient.Name = "rb_PublicClient";
            this.rb_PublicClient.Size = new System.Drawing.Size(97, 20);
            this.rb_PublicClient.TabIndex = 3;
            this.rb_PublicClient.TabStop = true;
            this.rb_PublicClient.Text = "Public client";
            this.rb_PublicClient.UseVisualStyleBackColor = true;
            this.rb_PublicClient.CheckedChanged += new System.EventHandler(this.rb_PublicClient_CheckedChanged);
            // 
            // rb_ReadClient
            // 
            this.rb_ReadClient.AutoSize = true;
            this.rb_ReadClient.Location = new System.Drawing.Point(134, 14);
            this.rb_ReadClient.Name = "rb_ReadClient";
            this.rb_ReadClient.Size = new System.Drawing.Size(91, 20);
            this.rb_ReadClient.TabIndex = 4;
            this.rb_ReadClient.Text = "Read client";
            this.rb_ReadClient.UseVisualStyleBackColor = true;
            this.rb_ReadClient.CheckedChanged += new System.EventHandler(this.rb_ReadClient_CheckedChanged);
            // 
            // rb_WriteClient
            // 
            this.rb_WriteClient.AutoSize = true;
            this.rb_WriteClient.Location = new System.Drawing.Point(248, 14);
            this.rb_WriteClient.Name = "rb_WriteClient";
            this.rb_WriteClient.Size = new System.Drawing.Size(92, 20);
            this.rb_WriteClient.TabIndex = 5;
            this.rb_WriteClient.Text = "Write client";
            this.rb_WriteClient.UseVisualStyleBackColor = true;
            this.rb_WriteClient.CheckedChanged += new System.EventHandler(this.rb_WriteClient_CheckedChanged);
            // 
            // AssocationLNWithMethodForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "AssocationLNWithMethodForm";
            this.Load += new System.EventHandler(this.AssocationLNWithMethodForm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.gb_AssociationLN.ResumeLayout(false);
            this.pnl_ObjectListAll.ResumeLayout(false);
            this.pnl_ObjectListAll.PerformLayout();
            this.splitCon_OtherAttrbute.Panel1.ResumeLayout(false);
            this.splitCon_OtherAttrbute.Panel1.PerformLayout();
            this.splitCon_OtherAttrbute.Panel2.ResumeLayout(false);
            this.splitCon_OtherAttrbute.Panel2.PerformLayout();
            this.splitCon_OtherAttrbute.ResumeLayout(false);
            this.pnl_XdlmsContextInfoAll.ResumeLayout(false);
            this.pnl_XdlmsContextInfoAll.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tab_ObjectList.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_ObjectList2)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            this.splitContainer5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_AttrAccess)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_MethodAccess)).EndInit();
            this.panel7.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            this.splitContainer4.Panel2.PerformLayout();
            this.splitContainer4.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
