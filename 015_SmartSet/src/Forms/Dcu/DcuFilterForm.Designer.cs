namespace SmartSet.Forms.Dcu
{
    partial class DcuFilterForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gv_SpMonthlyDataFilter = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tab_SPDailyDataFilter = new System.Windows.Forms.TabPage();
            this.gv_SpDailyDataFilter = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tab_AlarmFilter = new System.Windows.Forms.TabPage();
            this.gv_AlarmFilter = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn3 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tab_SpLoadProfileFilter = new System.Windows.Forms.TabPage();
            this.gv_SpLoadProfileFilter = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn4 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tab_PPMonthlyDataFilter = new System.Windows.Forms.TabPage();
            this.gv_PPMonthlyDataFilter = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn5 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tab_PPDailyDataFilter = new System.Windows.Forms.TabPage();
            this.gv_PPDailyDataFilter = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn6 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tab_PPLoadProfileFilter = new System.Windows.Forms.TabPage();
            this.gv_PPLoadProfileFilter = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn7 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_SpMonthlyDataFilter)).BeginInit();
            this.tab_SPDailyDataFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_SpDailyDataFilter)).BeginInit();
            this.tab_AlarmFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_AlarmFilter)).BeginInit();
            this.tab_SpLoadProfileFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_SpLoadProfileFilter)).BeginInit();
            this.tab_PPMonthlyDataFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_PPMonthlyDataFilter)).BeginInit();
            this.tab_PPDailyDataFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_PPDailyDataFilter)).BeginInit();
            this.tab_PPLoadProfileFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_PPLoadProfileFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(535, 4);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(301, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(418, 4);
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_SPDailyDataFilter);
            this.tabControl1.Controls.Add(this.tab_AlarmFilter);
            this.tabControl1.Controls.Add(this.tab_SpLoadProfileFilter);
            this.tabControl1.Controls.Add(this.tab_PPMonthlyDataFilter);
            this.tabControl1.Controls.Add(this.tab_PPDailyDataFilter);
            this.tabControl1.Controls.Add(this.tab_PPLoadProfileFilter);
            this.tabControl1.Controls.SetChildIndex(this.tab_PPLoadProfileFilter, 0);
            this.tabControl1.Controls.SetChildIndex(this.tab_PPDailyDataFilter, 0);
            this.tabControl1.Controls.SetChildIndex(this.tab_PPMonthlyDataFilter, 0);
            this.tabControl1.Controls.SetChildIndex(this.tab_SpLoadProfileFilter, 0);
            this.tabControl1.Controls.SetChildIndex(this.tab_AlarmFilter, 0);
            this.tabControl1.Controls.SetChildIndex(this.tab_SPDailyDataFilter, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gv_SpMonthlyDataFilter);
            this.tabPage1.Text = "SP Monthly Data Filter";
            // 
            // gv_SpMonthlyDataFilter
            // 
            this.gv_SpMonthlyDataFilter.AllowUserToAddRows = false;
            this.gv_SpMonthlyDataFilter.AllowUserToDeleteRows = false;
            this.gv_SpMonthlyDataFilter.AllowUserToResizeRows = false;
            this.gv_SpMonthlyDataFilter.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gv_SpMonthlyDataFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_SpMonthlyDataFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1});
            this.gv_SpMonthlyDataFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_SpMonthlyDataFilter.Location = new System.Drawing.Point(3, 3);
            this.gv_SpMonthlyDataFilter.MultiSelect = false;
            this.gv_SpMonthlyDataFilter.Name = "gv_SpMonthlyDataFilter";
            this.gv_SpMonthlyDataFilter.ReadOnly = true;
            this.gv_SpMonthlyDataFilter.RowHeadersVisible = false;
            this.gv_SpMonthlyDataFilter.RowTemplate.Height = 23;
            this.gv_SpMonthlyDataFilter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gv_SpMonthlyDataFilter.ShowEditingIcon = false;
            this.gv_SpMonthlyDataFilter.Size = new System.Drawing.Size(636, 484);
            this.gv_SpMonthlyDataFilter.TabIndex = 2;
            // 
            // dataGridViewCheckBoxColumn1
            // 
            this.dataGridViewCheckBoxColumn1.Frozen = true;
            this.dataGridViewCheckBoxColumn1.HeaderText = "";
            this.dataGridViewCheckBoxColumn1.Name = "dataGridViewCheckBoxColumn1";
            this.dataGridViewCheckBoxColumn1.ReadOnly = true;
            this.dataGridViewCheckBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn1.ToolTipText = "Please check the item to active the corresponding alarm";
            this.dataGridViewCheckBoxColumn1.Width = 50;
            // 
            // dataGridViewTextBoxColumn1
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.HeaderText = "Description";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 560;
            // 
            // tab_SPDailyDataFilter
            // 
            this.tab_SPDailyDataFilter.Controls.Add(this.gv_SpDailyDataFilter);
            this.tab_SPDailyDataFilter.Location = new System.Drawing.Point(4, 25);
            this.tab_SPDailyDataFilter.Name = "tab_SPDailyDataFilter";
            this.tab_SPDailyDataFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tab_SPDailyDataFilter.Size = new System.Drawing.Size(642, 490);
            this.tab_SPDailyDataFilter.TabIndex = 1;
            this.tab_SPDailyDataFilter.Text = "SP Daily Data Filter";
            this.tab_SPDailyDataFilter.UseVisualStyleBackColor = true;
            // 
            // gv_SpDailyDataFilter
            // 
            this.gv_SpDailyDataFilter.AllowUserToAddRows = false;
            this.gv_SpDailyDataFilter.AllowUserToDeleteRows = false;
            this.gv_SpDailyDataFilter.AllowUserToResizeRows = false;
            this.gv_SpDailyDataFilter.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gv_SpDailyDataFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_SpDailyDataFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn2,
            this.dataGridViewTextBoxColumn2});
            this.gv_SpDailyDataFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_SpDailyDataFilter.Location = new System.Drawing.Point(3, 3);
            this.gv_SpDailyDataFilter.MultiSelect = false;
            this.gv_SpDailyDataFilter.Name = "gv_SpDailyDataFilter";
            this.gv_SpDailyDataFilter.ReadOnly = true;
            this.gv_SpDailyDataFilter.RowHeadersVisible = false;
            this.gv_SpDailyDataFilter.RowTemplate.Height = 23;
            this.gv_SpDailyDataFilter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gv_SpDailyDataFilter.ShowEditingIcon = false;
            this.gv_SpDailyDataFilter.Size = new System.Drawing.Size(636, 484);
            this.gv_SpDailyDataFilter.TabIndex = 3;
            // 
            // dataGridViewCheckBoxColumn2
            // 
            this.dataGridViewCheckBoxColumn2.Frozen = true;
            this.dataGridViewCheckBoxColumn2.HeaderText = "";
            this.dataGridViewCheckBoxColumn2.Name = "dataGridViewCheckBoxColumn2";
            this.dataGridViewCheckBoxColumn2.ReadOnly = true;
            this.dataGridViewCheckBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn2.ToolTipText = "Please check the item to active the corresponding alarm";
            this.dataGridViewCheckBoxColumn2.Width = 50;
            // 
            // dataGridViewTextBoxColumn2
            // 
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn2.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn2.HeaderText = "Description";
            this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
            this.dataGridViewTextBoxColumn2.ReadOnly = true;
            this.dataGridViewTextBoxColumn2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn2.Width = 560;
            // 
            // tab_AlarmFilter
            // 
            this.tab_AlarmFilter.Controls.Add(this.gv_AlarmFilter);
            this.tab_AlarmFilter.Location = new System.Drawing.Point(4, 25);
            this.tab_AlarmFilter.Name = "tab_AlarmFilter";
            this.tab_AlarmFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tab_AlarmFilter.Size = new System.Drawing.Size(642, 490);
            this.tab_AlarmFilter.TabIndex = 2;
            this.tab_AlarmFilter.Text = "Alarm Filter";
            this.tab_AlarmFilter.UseVisualStyleBackColor = true;
            // 
            // gv_AlarmFilter
            // 
            this.gv_AlarmFilter.AllowUserToAddRows = false;
            this.gv_AlarmFilter.AllowUserToDeleteRows = false;
            this.gv_AlarmFilter.AllowUserToResizeRows = false;
            this.gv_AlarmFilter.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gv_AlarmFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_AlarmFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn3,
            this.dataGridViewTextBoxColumn3});
            this.gv_AlarmFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_AlarmFilter.Location = new System.Drawing.Point(3, 3);
            this.gv_AlarmFilter.MultiSelect = false;
            this.gv_AlarmFilter.Name = "gv_AlarmFilter";
            this.gv_AlarmFilter.ReadOnly = true;
            this.gv_AlarmFilter.RowHeadersVisible = false;
            this.gv_AlarmFilter.RowTemplate.Height = 23;
            this.gv_AlarmFilter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gv_AlarmFilter.ShowEditingIcon = false;
            this.gv_AlarmFilter.Size = new System.Drawing.Size(636, 484);
            this.gv_AlarmFilter.TabIndex = 4;
            // 
            // dataGridViewCheckBoxColumn3
            // 
            this.dataGridViewCheckBoxColumn3.Frozen = true;
            this.dataGridViewCheckBoxColumn3.HeaderText = "";
            this.dataGridViewCheckBoxColumn3.Name = "dataGridViewCheckBoxColumn3";
            this.dataGridViewCheckBoxColumn3.ReadOnly = true;
            this.dataGridViewCheckBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn3.ToolTipText = "Please check the item to active the corresponding alarm";
            this.dataGridViewCheckBoxColumn3.Width = 50;
            // 
            // dataGridViewTextBoxColumn3
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewTextBoxColumn3.HeaderText = "Description";
            this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
            this.dataGridViewTextBoxColumn3.ReadOnly = true;
            this.dataGridViewTextBoxColumn3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn3.Width = 580;
            // 
            // tab_SpLoadProfileFilter
            // 
            this.tab_SpLoadProfileFilter.Controls.Add(this.gv_SpLoadProfileFilter);
            this.tab_SpLoadProfileFilter.Location = new System.Drawing.Point(4, 25);
            this.tab_SpLoadProfileFilter.Name = "tab_SpLoadProfileFilter";
            this.tab_SpLoadProfileFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tab_SpLoadProfileFilter.Size = new System.Drawing.Size(642, 490);
            this.tab_SpLoadProfileFilter.TabIndex = 3;
            this.tab_SpLoadProfileFilter.Text = "SP Load Profile Filter ";
            this.tab_SpLoadProfileFilter.UseVisualStyleBackColor = true;
            // 
            // gv_SpLoadProfileFilter
            // 
            this.gv_SpLoadProfileFilter.AllowUserToAddRows = false;
            this.gv_SpLoadProfileFilter.AllowUserToDeleteRows = false;
            this.gv_SpLoadProfileFilter.AllowUserToResizeRows = false;
            this.gv_SpLoadProfileFilter.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gv_SpLoadProfileFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_SpLoadProfileFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn4,
            this.dataGridViewTextBoxColumn4});
            this.gv_SpLoadProfileFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_SpLoadProfileFilter.Location = new System.Drawing.Point(3, 3);
            this.gv_SpLoadProfileFilter.MultiSelect = false;
            this.gv_SpLoadProfileFilter.Name = "gv_SpLoadProfileFilter";
            this.gv_SpLoadProfileFilter.ReadOnly = true;
            this.gv_SpLoadProfileFilter.RowHeadersVisible = false;
            this.gv_SpLoadProfileFilter.RowTemplate.Height = 23;
            this.gv_SpLoadProfileFilter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gv_SpLoadProfileFilter.ShowEditingIcon = false;
            this.gv_SpLoadProfileFilter.Size = new System.Drawing.Size(636, 484);
            this.gv_SpLoadProfileFilter.TabIndex = 5;
            // 
            // dataGridViewCheckBoxColumn4
            // 
            this.dataGridViewCheckBoxColumn4.Frozen = true;
            this.dataGridViewCheckBoxColumn4.HeaderText = "";
            this.dataGridViewCheckBoxColumn4.Name = "dataGridViewCheckBoxColumn4";
            this.dataGridViewCheckBoxColumn4.ReadOnly = true;
            this.dataGridViewCheckBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn4.ToolTipText = "Please check the item to active the corresponding alarm";
            this.dataGridViewCheckBoxColumn4.Width = 50;
            // 
            // dataGridViewTextBoxColumn4
            // 
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridViewTextBoxColumn4.HeaderText = "Description";
            this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
            this.dataGridViewTextBoxColumn4.ReadOnly = true;
            this.dataGridViewTextBoxColumn4.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn4.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn4.Width = 560;
            // 
            // tab_PPMonthlyDataFilter
            // 
            this.tab_PPMonthlyDataFilter.Controls.Add(this.gv_PPMonthlyDataFilter);
            this.tab_PPMonthlyDataFilter.Location = new System.Drawing.Point(4, 25);
            this.tab_PPMonthlyDataFilter.Name = "tab_PPMonthlyDataFilter";
            this.tab_PPMonthlyDataFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tab_PPMonthlyDataFilter.Size = new System.Drawing.Size(642, 490);
            this.tab_PPMonthlyDataFilter.TabIndex = 4;
            this.tab_PPMonthlyDataFilter.Text = "PP MonthlyDataFilter";
            this.tab_PPMonthlyDataFilter.UseVisualStyleBackColor = true;
            // 
            // gv_PPMonthlyDataFilter
            // 
            this.gv_PPMonthlyDataFilter.AllowUserToAddRows = false;
            this.gv_PPMonthlyDataFilter.AllowUserToDeleteRows = false;
            this.gv_PPMonthlyDataFilter.AllowUserToResizeRows = false;
            this.gv_PPMonthlyDataFilter.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gv_PPMonthlyDataFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_PPMonthlyDataFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn5,
            this.dataGridViewTextBoxColumn5});
            this.gv_PPMonthlyDataFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_PPMonthlyDataFilter.Location = new System.Drawing.Point(3, 3);
            this.gv_PPMonthlyDataFilter.MultiSelect = false;
            this.gv_PPMonthlyDataFilter.Name = "gv_PPMonthlyDataFilter";
            this.gv_PPMonthlyDataFilter.ReadOnly = true;
            this.gv_PPMonthlyDataFilter.RowHeadersVisible = false;
            this.gv_PPMonthlyDataFilter.RowTemplate.Height = 23;
            this.gv_PPMonthlyDataFilter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gv_PPMonthlyDataFilter.ShowEditingIcon = false;
            this.gv_PPMonthlyDataFilter.Size = new System.Drawing.Size(636, 484);
            this.gv_PPMonthlyDataFilter.TabIndex = 3;
            // 
            // dataGridViewCheckBoxColumn5
            // 
            this.dataGridViewCheckBoxColumn5.Frozen = true;
            this.dataGridViewCheckBoxColumn5.HeaderText = "";
            this.dataGridViewCheckBoxColumn5.Name = "dataGridViewCheckBoxColumn5";
            this.dataGridViewCheckBoxColumn5.ReadOnly = true;
            this.dataGridViewCheckBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn5.ToolTipText = "Please check the item to active the corresponding alarm";
            this.dataGridViewCheckBoxColumn5.Width = 50;
            // 
            // dataGridViewTextBoxColumn5
            // 
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn5.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridViewTextBoxColumn5.HeaderText = "Description";
            this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
            this.dataGridViewTextBoxColumn5.ReadOnly = true;
            this.dataGridViewTextBoxColumn5.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn5.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn5.Width = 560;
            // 
            // tab_PPDailyDataFilter
            // 
            this.tab_PPDailyDataFilter.Controls.Add(this.gv_PPDailyDataFilter);
            this.tab_PPDailyDataFilter.Location = new System.Drawing.Point(4, 25);
            this.tab_PPDailyDataFilter.Name = "tab_PPDailyDataFilter";
            this.tab_PPDailyDataFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tab_PPDailyDataFilter.Size = new System.Drawing.Size(642, 490);
            this.tab_PPDailyDataFilter.TabIndex = 5;
            this.tab_PPDailyDataFilter.Text = "PP DailyDataFilter";
            this.tab_PPDailyDataFilter.UseVisualStyleBackColor = true;
            // 
            // gv_PPDailyDataFilter
            // 
            this.gv_PPDailyDataFilter.AllowUserToAddRows = false;
            this.gv_PPDailyDataFilter.AllowUserToDeleteRows = false;
            this.gv_PPDailyDataFilter.AllowUserToResizeRows = false;
            this.gv_PPDailyDataFilter.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gv_PPDailyDataFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_PPDailyDataFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn6,
            this.dataGridViewTextBoxColumn6});
            this.gv_PPDailyDataFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_PPDailyDataFilter.Location = new System.Drawing.Point(3, 3);
            this.gv_PPDailyDataFilter.MultiSelect = false;
            this.gv_PPDailyDataFilter.Name = "gv_PPDailyDataFilter";
            this.gv_PPDailyDataFilter.ReadOnly = true;
            this.gv_PPDailyDataFilter.RowHeadersVisible = false;
            this.gv_PPDailyDataFilter.RowTemplate.Height = 23;
            this.gv_PPDailyDataFilter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gv_PPDailyDataFilter.ShowEditingIcon = false;
            this.gv_PPDailyDataFilter.Size = new System.Drawing.Size(636, 484);
            this.gv_PPDailyDataFilter.TabIndex = 4;
            // 
            // dataGridViewCheckBoxColumn6
            // 
            this.dataGridViewCheckBoxColumn6.Frozen = true;
            this.dataGridViewCheckBoxColumn6.HeaderText = "";
            this.dataGridViewCheckBoxColumn6.Name = "dataGridViewCheckBoxColumn6";
            this.dataGridViewCheckBoxColumn6.ReadOnly = true;
            this.dataGridViewCheckBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn6.ToolTipText = "Please check the item to active the corresponding alarm";
            this.dataGridViewCheckBoxColumn6.Width = 50;
            // 
            // dataGridViewTextBoxColumn6
            // 
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn6.DefaultCellStyle = dataGridViewCellStyle6;
            this.dataGridViewTextBoxColumn6.HeaderText = "Description";
            this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
            this.dataGridViewTextBoxColumn6.ReadOnly = true;
            this.dataGridViewTextBoxColumn6.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn6.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn6.Width = 560;
            // 
            // tab_PPLoadProfileFilter
            // 
            this.tab_PPLoadProfileFilter.Controls.Add(this.gv_PPLoadProfileFilter);
            this.tab_PPLoadProfileFilter.Location = new System.Drawing.Point(4, 25);
            this.tab_PPLoadProfileFilter.Name = "tab_PPLoadProfileFilter";
            this.tab_PPLoadProfileFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tab_PPLoadProfileFilter.Size = new System.Drawing.Size(642, 490);
            this.tab_PPLoadProfileFilter.TabIndex = 6;
            this.tab_PPLoadProfileFilter.Text = "PP Load Profile Filter";
            this.tab_PPLoadProfileFilter.UseVisualStyleBackColor = true;
            // 
            // gv_PPLoadProfileFilter
            // 
            this.gv_PPLoadProfileFilter.AllowUserToAddRows = false;
            this.gv_PPLoadProfileFilter.AllowUserToDeleteRows = false;
            this.gv_PPLoadProfileFilter.AllowUserToResizeRows = false;
            this.gv_PPLoadProfileFilter.BackgroundColor = System.Drawing.SystemColors.Window;
            this.gv_PPLoadProfileFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_PPLoadProfileFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn7,
            this.dataGridViewTextBoxColumn7});
            this.gv_PPLoadProfileFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_PPLoadProfileFilter.Location = new System.Drawing.Point(3, 3);
            this.gv_PPLoadProfileFilter.MultiSelect = false;
            this.gv_PPLoadProfileFilter.Name = "gv_PPLoadProfileFilter";
            this.gv_PPLoadProfileFilter.ReadOnly = true;
            this.gv_PPLoadProfileFilter.RowHeadersVisible = false;
            this.gv_PPLoadProfileFilter.RowTemplate.Height = 23;
            this.gv_PPLoadProfileFilter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gv_PPLoadProfileFilter.ShowEditingIcon = false;
            this.gv_PPLoadProfileFilter.Size = new System.Drawing.Size(636, 484);
            this.gv_PPLoadProfileFilter.TabIndex = 6;
            // 
            // dataGridViewCheckBoxColumn7
            // 
            this.dataGridViewCheckBoxColumn7.Frozen = true;
            this.dataGridViewCheckBoxColumn7.HeaderText = "";
            this.dataGridViewCheckBoxColumn7.Name = "dataGridViewCheckBoxColumn7";
            this.dataGridViewCheckBoxColumn7.ReadOnly = true;
            this.dataGridViewCheckBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCheckBoxColumn7.ToolTipText = "Please check the item to active the corresponding alarm";
            this.dataGridViewCheckBoxColumn7.Width = 50;
            // 
            // dataGridViewTextBoxColumn7
            // 
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn7.DefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridViewTextBoxColumn7.HeaderText = "Description";
            this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
            this.dataGridViewTextBoxColumn7.ReadOnly = true;
            this.dataGridViewTextBoxColumn7.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn7.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn7.Width = 560;
            // 
            // DcuFilterForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "DcuFilterForm";
            this.Load += new System.EventHandler(this.DcuFilterForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_SpMonthlyDataFilter)).EndInit();
            this.tab_SPDailyDataFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_SpDailyDataFilter)).EndInit();
            this.tab_AlarmFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_AlarmFilter)).EndInit();
            this.tab_SpLoadProfileFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_SpLoadProfileFilter)).EndInit();
            this.tab_PPMonthlyDataFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_PPMonthlyDataFilter)).EndInit();
            this.tab_PPDailyDataFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_PPDailyDataFilter)).EndInit();
            this.tab_PPLoadProfileFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_PPLoadProfileFilter)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView gv_SpMonthlyDataFilter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.TabPage tab_SPDailyDataFilter;
        private System.Windows.Forms.DataGridView gv_SpDailyDataFilter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.TabPage tab_AlarmFilter;
        private System.Windows.Forms.DataGridView gv_AlarmFilter;
        private System.Windows.Forms.TabPage tab_SpLoadProfileFilter;
        private System.Windows.Forms.DataGridView gv_SpLoadProfileFilter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.TabPage tab_PPMonthlyDataFilter;
        private System.Windows.Forms.DataGridView gv_PPMonthlyDataFilter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.TabPage tab_PPDailyDataFilter;
        private System.Windows.Forms.DataGridView gv_PPDailyDataFilter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.TabPage tab_PPLoadProfileFilter;
        private System.Windows.Forms.DataGridView gv_PPLoadProfileFilter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
    }
}
