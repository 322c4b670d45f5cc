namespace SmartSet.Forms.Configure
{
    partial class GPRSModemStateWordForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.gv_StateWord = new System.Windows.Forms.DataGridView();
            this.dataGridViewCheckBoxColumn1 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_StateWord)).BeginInit();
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
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gv_StateWord);
            this.tabPage1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.tabPage1.Text = "GPRS Modem Error Code";
            // 
            // gv_StateWord
            // 
            this.gv_StateWord.AllowUserToAddRows = false;
            this.gv_StateWord.AllowUserToDeleteRows = false;
            this.gv_StateWord.AllowUserToResizeRows = false;
            this.gv_StateWord.BackgroundColor = System.Drawing.SystemColors.Control;
            this.gv_StateWord.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gv_StateWord.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewCheckBoxColumn1,
            this.dataGridViewTextBoxColumn1});
            this.gv_StateWord.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gv_StateWord.Location = new System.Drawing.Point(3, 3);
            this.gv_StateWord.MultiSelect = false;
            this.gv_StateWord.Name = "gv_StateWord";
            this.gv_StateWord.ReadOnly = true;
            this.gv_StateWord.RowHeadersVisible = false;
            this.gv_StateWord.RowTemplate.Height = 23;
            this.gv_StateWord.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.CellSelect;
            this.gv_StateWord.ShowEditingIcon = false;
            this.gv_StateWord.Size = new System.Drawing.Size(636, 484);
            this.gv_StateWord.TabIndex = 2;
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
            // GPRSModemStateWordForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "GPRSModemStateWordForm";
            this.Load += new System.EventHandler(this.GPRSModemStateWordForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_StateWord)).EndInit();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.DataGridViewCheckBoxColumn dataGridViewCheckBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        public System.Windows.Forms.DataGridView gv_StateWord;
    }
}
