namespace SmartSet.SelfControl
{
    partial class CtrObject_definition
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.gbobject_definition = new System.Windows.Forms.GroupBox();
            this.lvList = new System.Windows.Forms.ListView();
            this.colNo = new System.Windows.Forms.ColumnHeader();
            this.colclass_id = new System.Windows.Forms.ColumnHeader();
            this.collogical_name = new System.Windows.Forms.ColumnHeader();
            this.colattribute_index = new System.Windows.Forms.ColumnHeader();
            this.coldata_index = new System.Windows.Forms.ColumnHeader();
            this.colrestriction_type = new System.Windows.Forms.ColumnHeader();
            this.colrestriction_value = new System.Windows.Forms.ColumnHeader();
            this.pnlSetDetail = new System.Windows.Forms.Panel();
            this.tbPnl_OperateBtn = new System.Windows.Forms.TableLayoutPanel();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.tbPnl_Info = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.dtp_TimeTo = new System.Windows.Forms.DateTimePicker();
            this.fdp_to = new FarsiLibrary.Win.Controls.FADatePicker();
            this.txto_entry = new System.Windows.Forms.TextBox();
            this.lbfrom_date = new System.Windows.Forms.Label();
            this.txfrom_entry = new System.Windows.Forms.TextBox();
            this.lbto_date = new System.Windows.Forms.Label();
            this.lbto_entry = new System.Windows.Forms.Label();
            this.lbfrom_entry = new System.Windows.Forms.Label();
            this.cbrestriction_type = new System.Windows.Forms.ComboBox();
            this.lbrestriction_type = new System.Windows.Forms.Label();
            this.txdata_index = new System.Windows.Forms.TextBox();
            this.txattribute_index = new System.Windows.Forms.TextBox();
            this.txlogical_name = new System.Windows.Forms.TextBox();
            this.lbdata_index = new System.Windows.Forms.Label();
            this.txclass_id = new System.Windows.Forms.TextBox();
            this.lbattribute_index = new System.Windows.Forms.Label();
            this.lblogical_name = new System.Windows.Forms.Label();
            this.lbclass_id = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.dtp_TimeFrom = new System.Windows.Forms.DateTimePicker();
            this.fdp_from = new FarsiLibrary.Win.Controls.FADatePicker();
            this.gbobject_definition.SuspendLayout();
            this.pnlSetDetail.SuspendLayout();
            this.tbPnl_OperateBtn.SuspendLayout();
            this.tbPnl_Info.SuspendLayout();
            this.panel4.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbobject_definition
            // 
            this.gbobject_definition.Controls.Add(this.lvList);
            this.gbobject_definition.Controls.Add(this.pnlSetDetail);
            this.gbobject_definition.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbobject_definition.Location = new System.Drawing.Point(0, 0);
            this.gbobject_definition.Name = "gbobject_definition";
            this.gbobject_definition.Size = new System.Drawing.Size(600, 500);
            this.gbobject_definition.TabIndex = 16;
            this.gbobject_definition.TabStop = false;
            this.gbobject_definition.Text = "object_definition List";
            // 
            // lvList
            // 
            this.lvList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNo,
            this.colclass_id,
            this.collogical_name,
            this.colattribute_index,
            this.coldata_index,
            this.colrestriction_type,
            this.colrestriction_value});
            this.lvList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvList.FullRowSelect = true;
            this.lvList.GridLines = true;
            this.lvList.HideSelection = false;
            this.lvList.Location = new System.Drawing.Point(3, 17);
            this.lvList.Name = "lvList";
            this.lvList.Size = new System.Drawing.Size(594, 325);
            this.lvList.TabIndex = 6;
            this.lvList.UseCompatibleStateImageBehavior = false;
            this.lvList.View = System.Windows.Forms.View.Details;
            // 
            // colNo
            // 
            this.colNo.Text = "No.";
            this.colNo.Width = 32;
            // 
            // colclass_id
            // 
            this.colclass_id.Text = "class_id";
            // 
            // collogical_name
            // 
            this.collogical_name.Text = "logical_name";
            this.collogical_name.Width = 86;
            // 
            // colattribute_index
            // 
            this.colattribute_index.Text = "attribute_index";
            this.colattribute_index.Width = 103;
            // 
            // coldata_index
            // 
            this.coldata_index.Text = "data_index";
            this.coldata_index.Width = 78;
            // 
            // colrestriction_type
            // 
            this.colrestriction_type.Text = "restriction_type";
            this.colrestriction_type.Width = 113;
            // 
            // colrestriction_value
            // 
            this.colrestriction_value.Text = "restriction_value";
            this.colrestriction_value.Width = 400;
            // 
            // pnlSetDetail
            // 
            this.pnlSetDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSetDetail.Controls.Add(this.tbPnl_OperateBtn);
            this.pnlSetDetail.Controls.Add(this.tbPnl_Info);
            this.pnlSetDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSetDetail.Location = new System.Drawing.Point(3, 342);
            this.pnlSetDetail.Name = "pnlSetDetail";
            this.pnlSetDetail.Size = new System.Drawing.Size(594, 155);
            this.pnlSetDetail.TabIndex = 5;
            // 
            // tbPnl_OperateBtn
            // 
            this.tbPnl_OperateBtn.ColumnCount = 3;
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.Controls.Add(this.btnDel, 2, 0);
            this.tbPnl_OperateBtn.Controls.Add(this.btnAdd, 0, 0);
            this.tbPnl_OperateBtn.Controls.Add(this.btnModify, 1, 0);
            this.tbPnl_OperateBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbPnl_OperateBtn.Location = new System.Drawing.Point(0, 123);
            this.tbPnl_OperateBtn.Name = "tbPnl_OperateBtn";
            this.tbPnl_OperateBtn.RowCount = 1;
            this.tbPnl_OperateBtn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPnl_OperateBtn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tbPnl_OperateBtn.Size = new System.Drawing.Size(592, 30);
            this.tbPnl_OperateBtn.TabIndex = 103;
            // 
            // btnDel
            // 
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDel.Location = new System.Drawing.Point(424, 0);
            this.btnDel.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(138, 30);
            this.btnDel.TabIndex = 88;
            this.btnDel.Text = "Del";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.Location = new System.Drawing.Point(30, 0);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(137, 30);
            this.btnAdd.TabIndex = 87;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnModify.Location = new System.Drawing.Point(227, 0);
            this.btnModify.Margin = new System.Windows.Forms.Padding(30, 0, 30, 0);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(137, 30);
            this.btnModify.TabIndex = 86;
            this.btnModify.Text = "Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // tbPnl_Info
            // 
            this.tbPnl_Info.ColumnCount = 4;
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 110F));
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tbPnl_Info.Controls.Add(this.panel4, 3, 3);
            this.tbPnl_Info.Controls.Add(this.txto_entry, 3, 4);
            this.tbPnl_Info.Controls.Add(this.lbfrom_date, 0, 3);
            this.tbPnl_Info.Controls.Add(this.txfrom_entry, 1, 4);
            this.tbPnl_Info.Controls.Add(this.lbto_date, 2, 3);
            this.tbPnl_Info.Controls.Add(this.lbto_entry, 2, 4);
            this.tbPnl_Info.Controls.Add(this.lbfrom_entry, 0, 4);
            this.tbPnl_Info.Controls.Add(this.cbrestriction_type, 1, 2);
            this.tbPnl_Info.Controls.Add(this.lbrestriction_type, 0, 2);
            this.tbPnl_Info.Controls.Add(this.txdata_index, 3, 1);
            this.tbPnl_Info.Controls.Add(this.txattribute_index, 1, 1);
            this.tbPnl_Info.Controls.Add(this.txlogical_name, 3, 0);
            this.tbPnl_Info.Controls.Add(this.lbdata_index, 2, 1);
            this.tbPnl_Info.Controls.Add(this.txclass_id, 1, 0);
            this.tbPnl_Info.Controls.Add(this.lbattribute_index, 0, 1);
            this.tbPnl_Info.Controls.Add(this.lblogical_name, 2, 0);
            this.tbPnl_Info.Controls.Add(this.lbclass_id, 0, 0);
            this.tbPnl_Info.Controls.Add(this.panel3, 1, 3);
            this.tbPnl_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbPnl_Info.Location = new System.Drawing.Point(0, 0);
            this.tbPnl_Info.Name = "tbPnl_Info";
            this.tbPnl_Info.RowCount = 5;
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 26F));
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 24F));
            this.tbPnl_Info.Size = new System.Drawing.Size(592, 122);
            this.tbPnl_Info.TabIndex = 102;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.dtp_TimeTo);
            this.panel4.Controls.Add(this.fdp_to);
            this.panel4.Location = new System.Drawing.Point(406, 74);
            this.panel4.Margin = new System.Windows.Forms.Padding(0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(181, 24);
            this.panel4.TabIndex = 119;
            // 
            // dtp_TimeTo
            // 
            this.dtp_TimeTo.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeTo.CalendarTrailingForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.dtp_TimeTo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtp_TimeTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_TimeTo.Location = new System.Drawing.Point(88, 3);
            this.dtp_TimeTo.Name = "dtp_TimeTo";
            this.dtp_TimeTo.ShowUpDown = true;
            this.dtp_TimeTo.Size = new System.Drawing.Size(65, 20);
            this.dtp_TimeTo.TabIndex = 42;
            this.dtp_TimeTo.Value = new System.DateTime(2013, 4, 15, 0, 0, 0, 0);
            // 
            // fdp_to
            // 
            this.fdp_to.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.YearMonthDay_1;
            this.fdp_to.IsNull = false;
            this.fdp_to.Location = new System.Drawing.Point(4, 3);
            this.fdp_to.Name = "fdp_to";
            this.fdp_to.Readonly = true;
            this.fdp_to.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_to.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_to.Size = new System.Drawing.Size(82, 20);
            this.fdp_to.TabIndex = 41;
            this.fdp_to.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            // 
            // txto_entry
            // 
            this.txto_entry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txto_entry.Location = new System.Drawing.Point(409, 101);
            this.txto_entry.Name = "txto_entry";
            this.txto_entry.Size = new System.Drawing.Size(180, 21);
            this.txto_entry.TabIndex = 117;
            this.txto_entry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txclass_id_KeyPress);
            // 
            // lbfrom_date
            // 
            this.lbfrom_date.AutoSize = true;
            this.lbfrom_date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbfrom_date.Location = new System.Drawing.Point(3, 74);
            this.lbfrom_date.Name = "lbfrom_date";
            this.lbfrom_date.Size = new System.Drawing.Size(104, 24);
            this.lbfrom_date.TabIndex = 115;
            this.lbfrom_date.Text = "from_date";
            this.lbfrom_date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txfrom_entry
            // 
            this.txfrom_entry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txfrom_entry.Location = new System.Drawing.Point(113, 101);
            this.txfrom_entry.Name = "txfrom_entry";
            this.txfrom_entry.Size = new System.Drawing.Size(180, 21);
            this.txfrom_entry.TabIndex = 114;
            this.txfrom_entry.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txclass_id_KeyPress);
            // 
            // lbto_date
            // 
            this.lbto_date.AutoSize = true;
            this.lbto_date.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbto_date.Location = new System.Drawing.Point(299, 74);
            this.lbto_date.Name = "lbto_date";
            this.lbto_date.Size = new System.Drawing.Size(104, 24);
            this.lbto_date.TabIndex = 113;
            this.lbto_date.Text = "to_date";
            this.lbto_date.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbto_entry
            // 
            this.lbto_entry.AutoSize = true;
            this.lbto_entry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbto_entry.Location = new System.Drawing.Point(299, 98);
            this.lbto_entry.Name = "lbto_entry";
            this.lbto_entry.Size = new System.Drawing.Size(104, 24);
            this.lbto_entry.TabIndex = 112;
            this.lbto_entry.Text = "to_entry";
            this.lbto_entry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbfrom_entry
            // 
            this.lbfrom_entry.AutoSize = true;
            this.lbfrom_entry.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbfrom_entry.Location = new System.Drawing.Point(3, 98);
            this.lbfrom_entry.Name = "lbfrom_entry";
            this.lbfrom_entry.Size = new System.Drawing.Size(104, 24);
            this.lbfrom_entry.TabIndex = 111;
            this.lbfrom_entry.Text = "from_entry";
            this.lbfrom_entry.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbrestriction_type
            // 
            this.tbPnl_Info.SetColumnSpan(this.cbrestriction_type, 2);
            this.cbrestriction_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbrestriction_type.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbrestriction_type.FormattingEnabled = true;
            this.cbrestriction_type.Items.AddRange(new object[] {
            "(0) none",
            "(1) restriction by date",
            "(2) restriction by entry"});
            this.cbrestriction_type.Location = new System.Drawing.Point(113, 51);
            this.cbrestriction_type.Name = "cbrestriction_type";
            this.cbrestriction_type.Size = new System.Drawing.Size(290, 20);
            this.cbrestriction_type.TabIndex = 110;
            this.cbrestriction_type.SelectedIndexChanged += new System.EventHandler(this.cbrestriction_type_SelectedIndexChanged);
            // 
            // lbrestriction_type
            // 
            this.lbrestriction_type.AutoSize = true;
            this.lbrestriction_type.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbrestriction_type.Location = new System.Drawing.Point(3, 48);
            this.lbrestriction_type.Name = "lbrestriction_type";
            this.lbrestriction_type.Size = new System.Drawing.Size(104, 26);
            this.lbrestriction_type.TabIndex = 109;
            this.lbrestriction_type.Text = "restriction_type";
            this.lbrestriction_type.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txdata_index
            // 
            this.txdata_index.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txdata_index.Location = new System.Drawing.Point(409, 27);
            this.txdata_index.Name = "txdata_index";
            this.txdata_index.Size = new System.Drawing.Size(180, 21);
            this.txdata_index.TabIndex = 108;
            this.txdata_index.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txclass_id_KeyPress);
            // 
            // txattribute_index
            // 
            this.txattribute_index.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txattribute_index.Location = new System.Drawing.Point(113, 27);
            this.txattribute_index.Name = "txattribute_index";
            this.txattribute_index.Size = new System.Drawing.Size(180, 21);
            this.txattribute_index.TabIndex = 106;
            this.txattribute_index.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txclass_id_KeyPress);
            // 
            // txlogical_name
            // 
            this.txlogical_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txlogical_name.Location = new System.Drawing.Point(409, 3);
            this.txlogical_name.Name = "txlogical_name";
            this.txlogical_name.Size = new System.Drawing.Size(180, 21);
            this.txlogical_name.TabIndex = 104;
            this.txlogical_name.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txlogical_name_KeyPress);
            // 
            // lbdata_index
            // 
            this.lbdata_index.AutoSize = true;
            this.lbdata_index.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbdata_index.Location = new System.Drawing.Point(299, 24);
            this.lbdata_index.Name = "lbdata_index";
            this.lbdata_index.Size = new System.Drawing.Size(104, 24);
            this.lbdata_index.TabIndex = 103;
            this.lbdata_index.Text = "data_index";
            this.lbdata_index.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // txclass_id
            // 
            this.txclass_id.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txclass_id.Location = new System.Drawing.Point(113, 3);
            this.txclass_id.Name = "txclass_id";
            this.txclass_id.Size = new System.Drawing.Size(180, 21);
            this.txclass_id.TabIndex = 102;
            this.txclass_id.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txclass_id_KeyPress);
            // 
            // lbattribute_index
            // 
            this.lbattribute_index.AutoSize = true;
            this.lbattribute_index.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbattribute_index.Location = new System.Drawing.Point(3, 24);
            this.lbattribute_index.Name = "lbattribute_index";
            this.lbattribute_index.Size = new System.Drawing.Size(104, 24);
            this.lbattribute_index.TabIndex = 101;
            this.lbattribute_index.Text = "attribute_index";
            this.lbattribute_index.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblogical_name
            // 
            this.lblogical_name.AutoSize = true;
            this.lblogical_name.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblogical_name.Location = new System.Drawing.Point(299, 0);
            this.lblogical_name.Name = "lblogical_name";
            this.lblogical_name.Size = new System.Drawing.Size(104, 24);
            this.lblogical_name.TabIndex = 96;
            this.lblogical_name.Text = "logical_name";
            this.lblogical_name.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lbclass_id
            // 
            this.lbclass_id.AutoSize = true;
            this.lbclass_id.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbclass_id.Location = new System.Drawing.Point(3, 0);
            this.lbclass_id.Name = "lbclass_id";
            this.lbclass_id.Size = new System.Drawing.Size(104, 24);
            this.lbclass_id.TabIndex = 94;
            this.lbclass_id.Text = "class_id";
            this.lbclass_id.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.dtp_TimeFrom);
            this.panel3.Controls.Add(this.fdp_from);
            this.panel3.Location = new System.Drawing.Point(110, 74);
            this.panel3.Margin = new System.Windows.Forms.Padding(0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(181, 24);
            this.panel3.TabIndex = 118;
            // 
            // dtp_TimeFrom
            // 
            this.dtp_TimeFrom.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeFrom.CalendarTrailingForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.dtp_TimeFrom.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtp_TimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_TimeFrom.Location = new System.Drawing.Point(88, 3);
            this.dtp_TimeFrom.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
            this.dtp_TimeFrom.Name = "dtp_TimeFrom";
            this.dtp_TimeFrom.ShowUpDown = true;
            this.dtp_TimeFrom.Size = new System.Drawing.Size(65, 20);
            this.dtp_TimeFrom.TabIndex = 42;
            this.dtp_TimeFrom.Value = new System.DateTime(2013, 4, 15, 0, 0, 0, 0);
            // 
            // fdp_from
            // 
            this.fdp_from.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.YearMonthDay_1;
            this.fdp_from.IsNull = false;
            this.fdp_from.Location = new System.Drawing.Point(4, 3);
            this.fdp_from.Name = "fdp_from";
            this.fdp_from.Readonly = true;
            this.fdp_from.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_from.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_from.Size = new System.Drawing.Size(82, 20);
            this.fdp_from.TabIndex = 41;
            this.fdp_from.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            // 
            // CtrObject_definition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gbobject_definition);
            this.Name = "CtrObject_definition";
            this.Size = new System.Drawing.Size(600, 500);
            this.gbobject_definition.ResumeLayout(false);
            this.pnlSetDetail.ResumeLayout(false);
            this.tbPnl_OperateBtn.ResumeLayout(false);
            this.tbPnl_Info.ResumeLayout(false);
            this.tbPnl_Info.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox gbobject_definition;
        private System.Windows.Forms.ColumnHeader colNo;
        private System.Windows.Forms.ColumnHeader colclass_id;
        private System.Windows.Forms.ColumnHeader collogical_name;
        private System.Windows.Forms.ColumnHeader colattribute_index;
        private System.Windows.Forms.ColumnHeader coldata_index;
        private System.Windows.Forms.ColumnHeader colrestriction_type;
        private System.Windows.Forms.ColumnHeader colrestriction_value;
        private System.Windows.Forms.Panel pnlSetDetail;
        private System.Windows.Forms.TableLayoutPanel tbPnl_OperateBtn;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.TableLayoutPanel tbPnl_Info;
        private System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.DateTimePicker dtp_TimeTo;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_to;
        private System.Windows.Forms.TextBox txto_entry;
        private System.Windows.Forms.Label lbfrom_date;
        private System.Windows.Forms.TextBox txfrom_entry;
        private System.Windows.Forms.Label lbto_date;
        private System.Windows.Forms.Label lbto_entry;
        private System.Windows.Forms.Label lbfrom_entry;
        private System.Windows.Forms.ComboBox cbrestriction_type;
        private System.Windows.Forms.Label lbrestriction_type;
        private System.Windows.Forms.TextBox txdata_index;
        private System.Windows.Forms.TextBox txattribute_index;
        private System.Windows.Forms.TextBox txlogical_name;
        private System.Windows.Forms.Label lbdata_index;
        private System.Windows.Forms.TextBox txclass_id;
        private System.Windows.Forms.Label lbattribute_index;
        private System.Windows.Forms.Label lblogical_name;
        private System.Windows.Forms.Label lbclass_id;
        private System.Windows.Forms.Panel panel3;
        public System.Windows.Forms.DateTimePicker dtp_TimeFrom;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_from;
        public System.Windows.Forms.ListView lvList;
    }
}
