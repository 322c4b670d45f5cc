namespace SmartSet
{
    partial class AlarmRegisterForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmRegisterForm));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.tab_AlarmFilter = new System.Windows.Forms.TabPage();
            this.gv_AlarmFilter = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.gv_AlarmRegister = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ck_All = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tab_AlarmFilter.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_AlarmFilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_AlarmRegister)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ck_All);
            this.panel1.Controls.SetChildIndex(this.ck_All, 0);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_AlarmFilter);
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            this.tabControl1.Controls.SetChildIndex(this.tab_AlarmFilter, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gv_AlarmRegister);
            this.tabPage1.Text = "Alarm Register";
            // 
            // tab_AlarmFilter
            // 
            this.tab_AlarmFilter.BackColor = System.Drawing.SystemColors.Control;
            this.tab_AlarmFilter.Controls.Add(this.gv_AlarmFilter);
            this.tab_AlarmFilter.Location = new System.Drawing.Point(4, 25);
            this.tab_AlarmFilter.Name = "tab_AlarmFilter";
            this.tab_AlarmFilter.Padding = new System.Windows.Forms.Padding(3);
            this.tab_AlarmFilter.Size = new System.Drawing.Size(642, 490);
            this.tab_AlarmFilter.TabIndex = 1;
            this.tab_AlarmFilter.Text = "Alarm Filter";
            // 
            // gv_AlarmFilter
            // 
            this.gv_AlarmFilter.AllowUserToAddRows = false;
            this.gv_AlarmFilter.AllowUserToDeleteRows = false;
            this.gv_AlarmFilter.AllowUserToResizeRows = false;
            this.gv_AlarmFilter.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.gv_AlarmFilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_AlarmFilter.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.gv_AlarmFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_AlarmFilter.Location = new System.Drawing.Point(3, 3);
            this.gv_AlarmFilter.MultiSelect = false;
            this.gv_AlarmFilter.Name = "gv_AlarmFilter";
            this.gv_AlarmFilter.RowHeadersVisible = false;
            this.gv_AlarmFilter.RowTemplate.Height = 23;
            this.gv_AlarmFilter.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gv_AlarmFilter.ShowEditingIcon = false;
            this.gv_AlarmFilter.Size = new System.Drawing.Size(636, 484);
            this.gv_AlarmFilter.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.Frozen = true;
            this.Column1.HeaderText = "";
            this.Column1.Name = "Column1";
            this.Column1.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.ToolTipText = "Please check the item to active the corresponding alarm";
            this.Column1.Width = 50;
            // 
            // Column2
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.Column2.DefaultCellStyle = dataGridViewCellStyle1;
            this.Column2.HeaderText = "Description";
            this.Column2.Name = "Column2";
            this.Column2.ReadOnly = true;
            this.Column2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Column2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Column2.Width = 560;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "error.bmp");
            this.imageList1.Images.SetKeyName(1, "right.bmp");
            this.imageList1.Images.SetKeyName(2, "error1.bmp");
            this.imageList1.Images.SetKeyName(3, "error2.bmp");
            this.imageList1.Images.SetKeyName(4, "accept.png");
            this.imageList1.Images.SetKeyName(5, "51.PNG");
            this.imageList1.Images.SetKeyName(6, "261.PNG");
            this.imageList1.Images.SetKeyName(7, "error.png");
            this.imageList1.Images.SetKeyName(8, "ok.png");
            this.imageList1.Images.SetKeyName(9, "right3.JPG");
            this.imageList1.Images.SetKeyName(10, "error3.JPG");
            // 
            // gv_AlarmRegister
            // 
            this.gv_AlarmRegister.AllowUserToAddRows = false;
            this.gv_AlarmRegister.AllowUserToDeleteRows = false;
            this.gv_AlarmRegister.AllowUserToResizeRows = false;
            this.gv_AlarmRegister.BackgroundColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.gv_AlarmRegister.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_AlarmRegister.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1});
            this.gv_AlarmRegister.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_AlarmRegister.Location = new System.Drawing.Point(3, 3);
            this.gv_AlarmRegister.MultiSelect = false;
            this.gv_AlarmRegister.Name = "gv_AlarmRegister";
            this.gv_AlarmRegister.ReadOnly = true;
            this.gv_AlarmRegister.RowHeadersVisible = false;
            this.gv_AlarmRegister.RowTemplate.Height = 23;
            this.gv_AlarmRegister.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gv_AlarmRegister.ShowEditingIcon = false;
            this.gv_AlarmRegister.Size = new System.Drawing.Size(636, 484);
            this.gv_AlarmRegister.TabIndex = 1;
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
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewTextBoxColumn1.HeaderText = "Description";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.dataGridViewTextBoxColumn1.Width = 560;
            // 
            // ck_All
            // 
            this.ck_All.AutoSize = true;
            this.ck_All.Location = new System.Drawing.Point(12, 13);
            this.ck_All.Name = "ck_All";
            this.ck_All.Size = new System.Drawing.Size(81, 20);
            this.ck_All.TabIndex = 3;
            this.ck_All.Text = "Check all";
            this.ck_All.UseVisualStyleBackColor = true;
            this.ck_All.CheckedChanged += new System.EventHandler(this.ck_All_CheckedChanged);
            // 
            // AlarmRegisterForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "AlarmRegisterForm";
            this.Load += new System.EventHandler(this.AlarmRegisterForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tab_AlarmFilter.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_AlarmFilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gv_AlarmRegister)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.TabPage tab_AlarmFilter;
        protected System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.DataGridView gv_AlarmFilter;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Column1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column2;
        private System.Windows.Forms.DataGridView gv_AlarmRegister;
        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.CheckBox ck_All;
    }
}
