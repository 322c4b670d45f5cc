namespace SmartSet.Forms.ClassTemplate
{
    partial class AssociationLNForm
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
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_ReadAuthenticationMechanismName = new System.Windows.Forms.Button();
            this.tb_AuthenticationMechanismName = new System.Windows.Forms.TextBox();
            this.lab_XDLMSContextInfo = new System.Windows.Forms.Label();
            this.btn_ReadApplicationContextName = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gb_AssociationLN = new System.Windows.Forms.GroupBox();
            this.pnl_ObjectListAll = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.lab_ObjectList = new System.Windows.Forms.Label();
            this.btn_ReadObjectList = new System.Windows.Forms.Button();
            this.pnl_ObjectList = new System.Windows.Forms.Panel();
            this.gv_ObjectList = new System.Windows.Forms.DataGridView();
            this.col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.exportToExcelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pnl_XdlmsContextInfoAll = new System.Windows.Forms.Panel();
            this.btn_ReadXDLMSContextInfo = new System.Windows.Forms.Button();
            this.pnl_XdlmsContextInfo = new System.Windows.Forms.Panel();
            this.gv_XDLMSContextInfo = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.splitCon_OtherAttrbute = new System.Windows.Forms.SplitContainer();
            this.labsecurity_setup_reference = new System.Windows.Forms.Label();
            this.txtsecurity_setup_reference = new System.Windows.Forms.TextBox();
            this.btnRead_security_setup_reference = new System.Windows.Forms.Button();
            this.gbAssociatedPartnersId = new System.Windows.Forms.GroupBox();
            this.gv_AssociatedPartnersId = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.lab_Secret = new System.Windows.Forms.Label();
            this.btn_ReadAssociatedPartnersId = new System.Windows.Forms.Button();
            this.tb_Secret = new System.Windows.Forms.TextBox();
            this.btn_ReadSecret = new System.Windows.Forms.Button();
            this.btn_SetSecret = new System.Windows.Forms.Button();
            this.lab_ApplicationContextName = new System.Windows.Forms.Label();
            this.tb_ApplicationContextName = new System.Windows.Forms.TextBox();
            this.lab_AuthenticationMechanismName = new System.Windows.Forms.Label();
            this.lab_AssociationStatus = new System.Windows.Forms.Label();
            this.tb_AssociationStatus = new System.Windows.Forms.TextBox();
            this.btn_ReadAssociationStatus = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.gb_AssociationLN.SuspendLayout();
            this.pnl_ObjectListAll.SuspendLayout();
            this.pnl_ObjectList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ObjectList)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.pnl_XdlmsContextInfoAll.SuspendLayout();
            this.pnl_XdlmsContextInfo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_XDLMSContextInfo)).BeginInit();
            this.splitCon_OtherAttrbute.Panel1.SuspendLayout();
            this.splitCon_OtherAttrbute.Panel2.SuspendLayout();
            this.splitCon_OtherAttrbute.SuspendLayout();
            this.gbAssociatedPartnersId.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_AssociatedPartnersId)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(629, 46);
            this.panel1.TabIndex = 10;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(509, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(385, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(385, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Visible = false;
            // 
            // btn_ReadAuthenticationMechanismName
            // 
            this.btn_ReadAuthenticationMechanismName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadAuthenticationMechanismName.Location = new System.Drawing.Point(173, 70);
            this.btn_ReadAuthenticationMechanismName.Name = "btn_ReadAuthenticationMechanismName";
            this.btn_ReadAuthenticationMechanismName.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadAuthenticationMechanismName.TabIndex = 11;
            this.btn_ReadAuthenticationMechanismName.Tag = "1";
            this.btn_ReadAuthenticationMechanismName.Text = "Read";
            this.btn_ReadAuthenticationMechanismName.UseVisualStyleBackColor = true;
            this.btn_ReadAuthenticationMechanismName.Click += new System.EventHandler(this.btn_ReadAuthenticationMechanismName_Click);
            // 
            // tb_AuthenticationMechanismName
            // 
            this.tb_AuthenticationMechanismName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_AuthenticationMechanismName.Location = new System.Drawing.Point(13, 72);
            this.tb_AuthenticationMechanismName.Name = "tb_AuthenticationMechanismName";
            this.tb_AuthenticationMechanismName.Size = new System.Drawing.Size(155, 22);
            this.tb_AuthenticationMechanismName.TabIndex = 12;
            // 
            // lab_XDLMSContextInfo
            // 
            this.lab_XDLMSContextInfo.AutoSize = true;
            this.lab_XDLMSContextInfo.Location = new System.Drawing.Point(13, 9);
            this.lab_XDLMSContextInfo.Name = "lab_XDLMSContextInfo";
            this.lab_XDLMSContextInfo.Size = new System.Drawing.Size(122, 16);
            this.lab_XDLMSContextInfo.TabIndex = 24;
            this.lab_XDLMSContextInfo.Text = "XDLMS context info";
            // 
            // btn_ReadApplicationContextName
            // 
            this.btn_ReadApplicationContextName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadApplicationContextName.Location = new System.Drawing.Point(174, 22);
            this.btn_ReadApplicationContextName.Name = "btn_ReadApplicationContextName";
            this.btn_ReadApplicationContextName.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadApplicationContextName.TabIndex = 9;
            this.btn_ReadApplicationContextName.Tag = "1";
            this.btn_ReadApplicationContextName.Text = "Read";
            this.btn_ReadApplicationContextName.UseVisualStyleBackColor = true;
            this.btn_ReadApplicationContextName.Click += new System.EventHandler(this.btn_ReadApplicationContextName_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.gb_AssociationLN);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(629, 485);
            this.panel2.TabIndex = 11;
            // 
            // gb_AssociationLN
            // 
            this.gb_AssociationLN.Controls.Add(this.pnl_ObjectListAll);
            this.gb_AssociationLN.Controls.Add(this.pnl_XdlmsContextInfoAll);
            this.gb_AssociationLN.Controls.Add(this.splitCon_OtherAttrbute);
            this.gb_AssociationLN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_AssociationLN.Location = new System.Drawing.Point(0, 0);
            this.gb_AssociationLN.Name = "gb_AssociationLN";
            this.gb_AssociationLN.Size = new System.Drawing.Size(625, 481);
            this.gb_AssociationLN.TabIndex = 0;
            this.gb_AssociationLN.TabStop = false;
            this.gb_AssociationLN.Text = "Association LN";
            // 
            // pnl_ObjectListAll
            // 
            this.pnl_ObjectListAll.Controls.Add(this.btnExport);
            this.pnl_ObjectListAll.Controls.Add(this.lab_ObjectList);
            this.pnl_ObjectListAll.Controls.Add(this.btn_ReadObjectList);
            this.pnl_ObjectListAll.Controls.Add(this.pnl_ObjectList);
            this.pnl_ObjectListAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_ObjectListAll.Location = new System.Drawing.Point(3, 18);
            this.pnl_ObjectListAll.Name = "pnl_ObjectListAll";
            this.pnl_ObjectListAll.Size = new System.Drawing.Size(619, 221);
            this.pnl_ObjectListAll.TabIndex = 44;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(449, 5);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(66, 27);
            this.btnExport.TabIndex = 40;
            this.btnExport.Tag = "0";
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // lab_ObjectList
            // 
            this.lab_ObjectList.AutoSize = true;
            this.lab_ObjectList.Location = new System.Drawing.Point(16, 11);
            this.lab_ObjectList.Name = "lab_ObjectList";
            this.lab_ObjectList.Size = new System.Drawing.Size(67, 16);
            this.lab_ObjectList.TabIndex = 0;
            this.lab_ObjectList.Text = "Object list";
            // 
            // btn_ReadObjectList
            // 
            this.btn_ReadObjectList.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadObjectList.Location = new System.Drawing.Point(521, 5);
            this.btn_ReadObjectList.Name = "btn_ReadObjectList";
            this.btn_ReadObjectList.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadObjectList.TabIndex = 0;
            this.btn_ReadObjectList.Tag = "1";
            this.btn_ReadObjectList.Text = "Read";
            this.btn_ReadObjectList.UseVisualStyleBackColor = true;
            this.btn_ReadObjectList.Click += new System.EventHandler(this.btn_ReadObjectList_Click);
            // 
            // pnl_ObjectList
            // 
            this.pnl_ObjectList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_ObjectList.Controls.Add(this.gv_ObjectList);
            this.pnl_ObjectList.Location = new System.Drawing.Point(17, 34);
            this.pnl_ObjectList.Name = "pnl_ObjectList";
            this.pnl_ObjectList.Size = new System.Drawing.Size(588, 180);
            this.pnl_ObjectList.TabIndex = 39;
            // 
            // gv_ObjectList
            // 
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv_ObjectList.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.gv_ObjectList.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_ObjectList.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gv_ObjectList.ColumnHeadersHeight = 24;
            this.gv_ObjectList.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col1,
            this.col2,
            this.Column1,
            this.Column2,
            this.Column3});
            this.gv_ObjectList.ContextMenuStrip = this.contextMenuStrip1;
            this.gv_ObjectList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_ObjectList.Location = new System.Drawing.Point(0, 0);
            this.gv_ObjectList.Name = "gv_ObjectList";
            this.gv_ObjectList.RowHeadersVisible = false;
            this.gv_ObjectList.RowTemplate.Height = 23;
            this.gv_ObjectList.ShowCellErrors = false;
            this.gv_ObjectList.ShowEditingIcon = false;
            this.gv_ObjectList.ShowRowErrors = false;
            this.gv_ObjectList.Size = new System.Drawing.Size(588, 180);
            this.gv_ObjectList.TabIndex = 1;
            // 
            // col1
            // 
            this.col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.col1.DefaultCellStyle = dataGridViewCellStyle2;
            this.col1.FillWeight = 50F;
            this.col1.HeaderText = "class_id";
            this.col1.Name = "col1";
            this.col1.ReadOnly = true;
            this.col1.ToolTipText = "class_id";
            // 
            // col2
            // 
            this.col2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.col2.DefaultCellStyle = dataGridViewCellStyle3;
            this.col2.FillWeight = 50F;
            this.col2.HeaderText = "version";
            this.col2.Name = "col2";
            this.col2.ToolTipText = "version";
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.Format = "0.1.2.3.4.5";
            dataGridViewCellStyle4.NullValue = null;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column1.HeaderText = "logical_name";
            this.Column1.Name = "Column1";
            this.Column1.ToolTipText = "logical_name";
            // 
            // Column2
            // 
            this.Column2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle5;
            this.Column2.HeaderText = "attribute_access";
            this.Column2.Name = "Column2";
            this.Column2.ToolTipText = "attribute_access";
            // 
            // Column3
            // 
            this.Column3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.Column3.DefaultCellStyle = dataGridViewCellStyle6;
            this.Column3.HeaderText = "method_access";
            this.Column3.Name = "Column3";
            this.Column3.ToolTipText = "method_access";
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
            // pnl_XdlmsContextInfoAll
            // 
            this.pnl_XdlmsContextInfoAll.Controls.Add(this.lab_XDLMSContextInfo);
            this.pnl_XdlmsContextInfoAll.Controls.Add(this.btn_ReadXDLMSContextInfo);
            this.pnl_XdlmsContextInfoAll.Controls.Add(this.pnl_XdlmsContextInfo);
            this.pnl_XdlmsContextInfoAll.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_XdlmsContextInfoAll.Location = new System.Drawing.Point(3, 239);
            this.pnl_XdlmsContextInfoAll.Name = "pnl_XdlmsContextInfoAll";
            this.pnl_XdlmsContextInfoAll.Size = new System.Drawing.Size(619, 84);
            this.pnl_XdlmsContextInfoAll.TabIndex = 43;
            // 
            // btn_ReadXDLMSContextInfo
            // 
            this.btn_ReadXDLMSContextInfo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadXDLMSContextInfo.Location = new System.Drawing.Point(520, 4);
            this.btn_ReadXDLMSContextInfo.Name = "btn_ReadXDLMSContextInfo";
            this.btn_ReadXDLMSContextInfo.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadXDLMSContextInfo.TabIndex = 2;
            this.btn_ReadXDLMSContextInfo.Tag = "1";
            this.btn_ReadXDLMSContextInfo.Text = "Read";
            this.btn_ReadXDLMSContextInfo.UseVisualStyleBackColor = true;
            this.btn_ReadXDLMSContextInfo.Click += new System.EventHandler(this.btn_ReadXDLMSContextInfo_Click);
            // 
            // pnl_XdlmsContextInfo
            // 
            this.pnl_XdlmsContextInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnl_XdlmsContextInfo.Controls.Add(this.gv_XDLMSContextInfo);
            this.pnl_XdlmsContextInfo.Location = new System.Drawing.Point(16, 33);
            this.pnl_XdlmsContextInfo.Name = "pnl_XdlmsContextInfo";
            this.pnl_XdlmsContextInfo.Size = new System.Drawing.Size(585, 48);
            this.pnl_XdlmsContextInfo.TabIndex = 40;
            // 
            // gv_XDLMSContextInfo
            // 
            this.gv_XDLMSContextInfo.AllowUserToAddRows = false;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv_XDLMSContextInfo.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle7;
            this.gv_XDLMSContextInfo.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_XDLMSContextInfo.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gv_XDLMSContextInfo.ColumnHeadersHeight = 24;
            this.gv_XDLMSContextInfo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4,
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn7,
            this.Column4});
            this.gv_XDLMSContextInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_XDLMSContextInfo.Location = new System.Drawing.Point(0, 0);
            this.gv_XDLMSContextInfo.Name = "gv_XDLMSContextInfo";
            this.gv_XDLMSContextInfo.RowHeadersVisible = false;
            this.gv_XDLMSContextInfo.RowTemplate.Height = 23;
            this.gv_XDLMSContextInfo.ShowCellErrors = false;
            this.gv_XDLMSContextInfo.ShowEditingIcon = false;
            this.gv_XDLMSContextInfo.ShowRowErrors = false;
            this.gv_XDLMSContextInfo.Size = new System.Drawing.Size(585, 48);
            this.gv_XDLMSContextInfo.TabIndex = 3;
            // 
            // dataGridViewTextBoxColumn3
            // 
            this.dataGridViewTextBoxColumn3.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.NullValue = null;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridViewTextBoxColumn3.HeaderText = "conformance";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.ToolTipText = "conformance";
            // 
            // dataGridViewTextBoxColumn4
            // 
            this.dataGridViewTextBoxColumn4.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.Format = "N0";
            dataGridViewCellStyle9.NullValue = null;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridViewTextBoxColumn4.HeaderText = "max_receive_pdu_size";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ToolTipText = "max_receive_pdu_size";
            // 
            // dataGridViewTextBoxColumn5
            // 
            this.dataGridViewTextBoxColumn5.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.Format = "0.1.2.3.4.5";
            dataGridViewCellStyle10.NullValue = null;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewTextBoxColumn5.HeaderText = "max_send_pdu_size";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ToolTipText = "max_send_pdu_size";
            // 
            // dataGridViewTextBoxColumn6
            // 
            this.dataGridViewTextBoxColumn6.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewTextBoxColumn6.HeaderText = "dlms_version_number";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ToolTipText = "dlms_version_number";
            // 
            // dataGridViewTextBoxColumn7
            // 
            this.dataGridViewTextBoxColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewTextBoxColumn7.HeaderText = "quality_of_sevice";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ToolTipText = "quality_of_sevice";
            // 
            // Column4
            // 
            this.Column4.HeaderText = "cyphering_info";
            this.Column4.Name = "Column4";
            this.Column4.ToolTipText = "cyphering_info";
            // 
            // splitCon_OtherAttrbute
            // 
            this.splitCon_OtherAttrbute.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitCon_OtherAttrbute.Location = new System.Drawing.Point(3, 323);
            this.splitCon_OtherAttrbute.Name = "splitCon_OtherAttrbute";
            // 
            // splitCon_OtherAttrbute.Panel1
            // 
            this.splitCon_OtherAttrbute.Panel1.Controls.Add(this.labsecurity_setup_reference);
            this.splitCon_OtherAttrbute.Panel1.Controls.Add(this.txtsecurity_setup_reference);
            this.splitCon_OtherAttrbute.Panel1.Controls.Add(this.btnRead_security_setup_reference);
            this.splitCon_OtherAttrbute.Panel1.Controls.Add(this.gbAssociatedPartnersId);
            this.splitCon_OtherAttrbute.Panel1.Controls.Add(this.lab_Secret);
            this.splitCon_OtherAttrbute.Panel1.Controls.Add(this.btn_ReadAssociatedPartnersId);
            this.splitCon_OtherAttrbute.Panel1.Controls.Add(this.tb_Secret);
            this.splitCon_OtherAttrbute.Panel1.Controls.Add(this.btn_ReadSecret);
            this.splitCon_OtherAttrbute.Panel1.Controls.Add(this.btn_SetSecret);
            // 
            // splitCon_OtherAttrbute.Panel2
            // 
            this.splitCon_OtherAttrbute.Panel2.Controls.Add(this.lab_ApplicationContextName);
            this.splitCon_OtherAttrbute.Panel2.Controls.Add(this.tb_ApplicationContextName);
            this.splitCon_OtherAttrbute.Panel2.Controls.Add(this.btn_ReadApplicationContextName);
            this.splitCon_OtherAttrbute.Panel2.Controls.Add(this.lab_AuthenticationMechanismName);
            this.splitCon_OtherAttrbute.Panel2.Controls.Add(this.tb_AuthenticationMechanismName);
            this.splitCon_OtherAttrbute.Panel2.Controls.Add(this.btn_ReadAuthenticationMechanismName);
            this.splitCon_OtherAttrbute.Panel2.Controls.Add(this.lab_AssociationStatus);
            this.splitCon_OtherAttrbute.Panel2.Controls.Add(this.tb_AssociationStatus);
            this.splitCon_OtherAttrbute.Panel2.Controls.Add(this.btn_ReadAssociationStatus);
            this.splitCon_OtherAttrbute.Size = new System.Drawing.Size(619, 155);
            this.splitCon_OtherAttrbute.SplitterDistance = 343;
            this.splitCon_OtherAttrbute.TabIndex = 42;
            // 
            // labsecurity_setup_reference
            // 
            this.labsecurity_setup_reference.AutoSize = true;
            this.labsecurity_setup_reference.Location = new System.Drawing.Point(15, 102);
            this.labsecurity_setup_reference.Name = "labsecurity_setup_reference";
            this.labsecurity_setup_reference.Size = new System.Drawing.Size(153, 16);
            this.labsecurity_setup_reference.TabIndex = 46;
            this.labsecurity_setup_reference.Text = "security_setup_reference";
            // 
            // txtsecurity_setup_reference
            // 
            this.txtsecurity_setup_reference.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtsecurity_setup_reference.Location = new System.Drawing.Point(19, 123);
            this.txtsecurity_setup_reference.Name = "txtsecurity_setup_reference";
            this.txtsecurity_setup_reference.Size = new System.Drawing.Size(177, 22);
            this.txtsecurity_setup_reference.TabIndex = 45;
            // 
            // btnRead_security_setup_reference
            // 
            this.btnRead_security_setup_reference.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnRead_security_setup_reference.Location = new System.Drawing.Point(202, 121);
            this.btnRead_security_setup_reference.Name = "btnRead_security_setup_reference";
            this.btnRead_security_setup_reference.Size = new System.Drawing.Size(66, 27);
            this.btnRead_security_setup_reference.TabIndex = 44;
            this.btnRead_security_setup_reference.Tag = "1";
            this.btnRead_security_setup_reference.Text = "Read";
            this.btnRead_security_setup_reference.UseVisualStyleBackColor = true;
            this.btnRead_security_setup_reference.Click += new System.EventHandler(this.btnRead_security_setup_reference_Click);
            // 
            // gbAssociatedPartnersId
            // 
            this.gbAssociatedPartnersId.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbAssociatedPartnersId.Controls.Add(this.gv_AssociatedPartnersId);
            this.gbAssociatedPartnersId.Location = new System.Drawing.Point(14, 5);
            this.gbAssociatedPartnersId.Name = "gbAssociatedPartnersId";
            this.gbAssociatedPartnersId.Size = new System.Drawing.Size(188, 70);
            this.gbAssociatedPartnersId.TabIndex = 42;
            this.gbAssociatedPartnersId.TabStop = false;
            this.gbAssociatedPartnersId.Text = "Associated partners Id";
            // 
            // gv_AssociatedPartnersId
            // 
            this.gv_AssociatedPartnersId.AllowUserToAddRows = false;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.gv_AssociatedPartnersId.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle13;
            this.gv_AssociatedPartnersId.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_AssociatedPartnersId.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gv_AssociatedPartnersId.ColumnHeadersHeight = 24;
            this.gv_AssociatedPartnersId.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2});
            this.gv_AssociatedPartnersId.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_AssociatedPartnersId.Location = new System.Drawing.Point(3, 18);
            this.gv_AssociatedPartnersId.Name = "gv_AssociatedPartnersId";
            this.gv_AssociatedPartnersId.RowHeadersVisible = false;
            this.gv_AssociatedPartnersId.RowTemplate.Height = 23;
            this.gv_AssociatedPartnersId.ShowCellErrors = false;
            this.gv_AssociatedPartnersId.ShowEditingIcon = false;
            this.gv_AssociatedPartnersId.ShowRowErrors = false;
            this.gv_AssociatedPartnersId.Size = new System.Drawing.Size(182, 49);
            this.gv_AssociatedPartnersId.TabIndex = 6;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.NullValue = null;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewTextBoxColumn1.FillWeight = 50F;
            this.dataGridViewTextBoxColumn1.HeaderText = "client_SAP";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.ToolTipText = "client_SAP";
            // 
            // dataGridViewTextBoxColumn2
            // 
            this.dataGridViewTextBoxColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle15.Format = "N0";
            dataGridViewCellStyle15.NullValue = null;
            dataGridViewCellStyle15.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle15;
            this.dataGridViewTextBoxColumn2.FillWeight = 50F;
            this.dataGridViewTextBoxColumn2.HeaderText = "server_SAP";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ToolTipText = "server_SAP";
            // 
            // lab_Secret
            // 
            this.lab_Secret.AutoSize = true;
            this.lab_Secret.Location = new System.Drawing.Point(15, 81);
            this.lab_Secret.Name = "lab_Secret";
            this.lab_Secret.Size = new System.Drawing.Size(46, 16);
            this.lab_Secret.TabIndex = 34;
            this.lab_Secret.Text = "Secret";
            // 
            // btn_ReadAssociatedPartnersId
            // 
            this.btn_ReadAssociatedPartnersId.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadAssociatedPartnersId.Location = new System.Drawing.Point(202, 27);
            this.btn_ReadAssociatedPartnersId.Name = "btn_ReadAssociatedPartnersId";
            this.btn_ReadAssociatedPartnersId.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadAssociatedPartnersId.TabIndex = 4;
            this.btn_ReadAssociatedPartnersId.Tag = "1";
            this.btn_ReadAssociatedPartnersId.Text = "Read";
            this.btn_ReadAssociatedPartnersId.UseVisualStyleBackColor = true;
            this.btn_ReadAssociatedPartnersId.Click += new System.EventHandler(this.btn_ReadAssociatedPartnersId_Click);
            // 
            // tb_Secret
            // 
            this.tb_Secret.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_Secret.Location = new System.Drawing.Point(67, 78);
            this.tb_Secret.Name = "tb_Secret";
            this.tb_Secret.Size = new System.Drawing.Size(129, 22);
            this.tb_Secret.TabIndex = 8;
            // 
            // btn_ReadSecret
            // 
            this.btn_ReadSecret.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadSecret.Location = new System.Drawing.Point(202, 76);
            this.btn_ReadSecret.Name = "btn_ReadSecret";
            this.btn_ReadSecret.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadSecret.TabIndex = 7;
            this.btn_ReadSecret.Tag = "1";
            this.btn_ReadSecret.Text = "Read";
            this.btn_ReadSecret.UseVisualStyleBackColor = true;
            this.btn_ReadSecret.Click += new System.EventHandler(this.btn_ReadSecret_Click);
            // 
            // btn_SetSecret
            // 
            this.btn_SetSecret.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetSecret.Location = new System.Drawing.Point(274, 76);
            this.btn_SetSecret.Name = "btn_SetSecret";
            this.btn_SetSecret.Size = new System.Drawing.Size(66, 27);
            this.btn_SetSecret.TabIndex = 6;
            this.btn_SetSecret.Text = "Set";
            this.btn_SetSecret.UseVisualStyleBackColor = true;
            this.btn_SetSecret.Click += new System.EventHandler(this.btn_SetSecret_Click);
            // 
            // lab_ApplicationContextName
            // 
            this.lab_ApplicationContextName.AutoSize = true;
            this.lab_ApplicationContextName.Location = new System.Drawing.Point(13, 5);
            this.lab_ApplicationContextName.Name = "lab_ApplicationContextName";
            this.lab_ApplicationContextName.Size = new System.Drawing.Size(155, 16);
            this.lab_ApplicationContextName.TabIndex = 2;
            this.lab_ApplicationContextName.Text = "Application context name";
            // 
            // tb_ApplicationContextName
            // 
            this.tb_ApplicationContextName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ApplicationContextName.Location = new System.Drawing.Point(13, 24);
            this.tb_ApplicationContextName.Name = "tb_ApplicationContextName";
            this.tb_ApplicationContextName.Size = new System.Drawing.Size(155, 22);
            this.tb_ApplicationContextName.TabIndex = 10;
            // 
            // lab_AuthenticationMechanismName
            // 
            this.lab_AuthenticationMechanismName.AutoSize = true;
            this.lab_AuthenticationMechanismName.Location = new System.Drawing.Point(13, 53);
            this.lab_AuthenticationMechanismName.Name = "lab_AuthenticationMechanismName";
            this.lab_AuthenticationMechanismName.Size = new System.Drawing.Size(198, 16);
            this.lab_AuthenticationMechanismName.TabIndex = 30;
            this.lab_AuthenticationMechanismName.Text = "Authentication mechanism name";
            // 
            // lab_AssociationStatus
            // 
            this.lab_AssociationStatus.AutoSize = true;
            this.lab_AssociationStatus.Location = new System.Drawing.Point(13, 101);
            this.lab_AssociationStatus.Name = "lab_AssociationStatus";
            this.lab_AssociationStatus.Size = new System.Drawing.Size(116, 16);
            this.lab_AssociationStatus.TabIndex = 38;
            this.lab_AssociationStatus.Text = "Association status";
            // 
            // tb_AssociationStatus
            // 
            this.tb_AssociationStatus.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_AssociationStatus.Location = new System.Drawing.Point(13, 120);
            this.tb_AssociationStatus.Name = "tb_AssociationStatus";
            this.tb_AssociationStatus.Size = new System.Drawing.Size(155, 22);
            this.tb_AssociationStatus.TabIndex = 14;
            // 
            // btn_ReadAssociationStatus
            // 
            this.btn_ReadAssociationStatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadAssociationStatus.Location = new System.Drawing.Point(173, 118);
            this.btn_ReadAssociationStatus.Name = "btn_ReadAssociationStatus";
            this.btn_ReadAssociationStatus.Size = new System.Drawing.Size(66, 27);
            this.btn_ReadAssociationStatus.TabIndex = 13;
            this.btn_ReadAssociationStatus.Tag = "1";
            this.btn_ReadAssociationStatus.Text = "Read";
            this.btn_ReadAssociationStatus.UseVisualStyleBackColor = true;
            this.btn_ReadAssociationStatus.Click += new System.EventHandler(this.btn_ReadAssociationStatus_Click);
            // 
            // AssociationLNForm
            // 
            this.ClientSize = new System.Drawing.Size(629, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "AssociationLNForm";
            this.Load += new System.EventHandler(this.AssociationLNForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.gb_AssociationLN.ResumeLayout(false);
            this.pnl_ObjectListAll.ResumeLayout(false);
            this.pnl_ObjectListAll.PerformLayout();
            this.pnl_ObjectList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_ObjectList)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.pnl_XdlmsContextInfoAll.ResumeLayout(false);
            this.pnl_XdlmsContextInfoAll.PerformLayout();
            this.pnl_XdlmsContextInfo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_XDLMSContextInfo)).EndInit();
            this.splitCon_OtherAttrbute.Panel1.ResumeLayout(false);
            this.splitCon_OtherAttrbute.Panel1.PerformLayout();
            this.splitCon_OtherAttrbute.Panel2.ResumeLayout(false);
            this.splitCon_OtherAttrbute.Panel2.PerformLayout();
            this.splitCon_OtherAttrbute.ResumeLayout(false);
            this.gbAssociatedPartnersId.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_AssociatedPartnersId)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        protected System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        protected System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        protected System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        protected System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column4;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button btn_exit;
        protected System.Windows.Forms.Button btn_read;
        protected System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Button btn_ReadAuthenticationMechanismName;
        protected System.Windows.Forms.TextBox tb_AuthenticationMechanismName;
        protected System.Windows.Forms.Label lab_XDLMSContextInfo;
        protected System.Windows.Forms.Button btn_ReadApplicationContextName;
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.GroupBox gb_AssociationLN;
        protected System.Windows.Forms.Button btn_ReadObjectList;
        protected System.Windows.Forms.TextBox tb_ApplicationContextName;
        protected System.Windows.Forms.Label lab_ApplicationContextName;
        protected System.Windows.Forms.Label lab_ObjectList;
        protected System.Windows.Forms.DataGridViewTextBoxColumn col1;
        protected System.Windows.Forms.DataGridViewTextBoxColumn col2;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column3;
        protected System.Windows.Forms.Button btn_ReadAssociatedPartnersId;
        protected System.Windows.Forms.DataGridView gv_XDLMSContextInfo;
        protected System.Windows.Forms.Label lab_AuthenticationMechanismName;
        protected System.Windows.Forms.Button btn_ReadXDLMSContextInfo;
        protected System.Windows.Forms.Label lab_AssociationStatus;
        protected System.Windows.Forms.Button btn_ReadAssociationStatus;
        protected System.Windows.Forms.TextBox tb_AssociationStatus;
        protected System.Windows.Forms.Button btn_SetSecret;
        protected System.Windows.Forms.Label lab_Secret;
        protected System.Windows.Forms.Button btn_ReadSecret;
        protected System.Windows.Forms.TextBox tb_Secret;
        protected System.Windows.Forms.Panel pnl_ObjectList;
        protected System.Windows.Forms.Panel pnl_XdlmsContextInfo;
        protected System.Windows.Forms.Panel pnl_ObjectListAll;
        protected System.Windows.Forms.DataGridView gv_ObjectList;
        protected System.Windows.Forms.SplitContainer splitCon_OtherAttrbute;
        protected System.Windows.Forms.Panel pnl_XdlmsContextInfoAll;
        private System.Windows.Forms.ToolStripMenuItem exportToExcelToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        protected System.Windows.Forms.Button btnExport;
        protected System.Windows.Forms.Label labsecurity_setup_reference;
        protected System.Windows.Forms.TextBox txtsecurity_setup_reference;
        protected System.Windows.Forms.Button btnRead_security_setup_reference;
        protected System.Windows.Forms.DataGridView gv_AssociatedPartnersId;
        protected System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        protected System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        protected System.Windows.Forms.GroupBox gbAssociatedPartnersId;
    }
}
