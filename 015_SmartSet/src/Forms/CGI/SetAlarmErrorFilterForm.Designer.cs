namespace SmartSet.Forms.CGI
{
    partial class SetAlarmErrorFilterForm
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
            this.pnl_Filter = new System.Windows.Forms.Panel();
            this.lab_FilterType = new System.Windows.Forms.Label();
            this.cb_FilterType = new System.Windows.Forms.ComboBox();
            this.btn_Clear = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_LogicalDevice
            // 
            this.cb_LogicalDevice.Size = new System.Drawing.Size(137, 24);
            // 
            // cb_Client
            // 
            this.cb_Client.Size = new System.Drawing.Size(165, 24);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.label3.Location = new System.Drawing.Point(22, 78);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Clear);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            this.panel1.Controls.SetChildIndex(this.btn_Clear, 0);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(529, 4);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(283, 4);
            this.btn_read.Visible = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Text = "Write";
            this.btn_Set.Visible = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Controls.Add(this.lab_FilterType);
            this.tabPage1.Controls.Add(this.cb_FilterType);
            this.tabPage1.Text = "Set Alarm & Error Filter";
            this.tabPage1.Controls.SetChildIndex(this.cb_FilterType, 0);
            this.tabPage1.Controls.SetChildIndex(this.lab_FilterType, 0);
            this.tabPage1.Controls.SetChildIndex(this.label3, 0);
            this.tabPage1.Controls.SetChildIndex(this.groupBox1, 0);
            // 
            // pnl_Filter
            // 
            this.pnl_Filter.AutoScroll = true;
            this.pnl_Filter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnl_Filter.Location = new System.Drawing.Point(3, 18);
            this.pnl_Filter.Name = "pnl_Filter";
            this.pnl_Filter.Size = new System.Drawing.Size(598, 321);
            this.pnl_Filter.TabIndex = 3;
            // 
            // lab_FilterType
            // 
            this.lab_FilterType.AutoSize = true;
            this.lab_FilterType.Location = new System.Drawing.Point(22, 108);
            this.lab_FilterType.Name = "lab_FilterType";
            this.lab_FilterType.Size = new System.Drawing.Size(69, 16);
            this.lab_FilterType.TabIndex = 4;
            this.lab_FilterType.Text = "Filter Type";
            // 
            // cb_FilterType
            // 
            this.cb_FilterType.FormattingEnabled = true;
            this.cb_FilterType.Items.AddRange(new object[] {
            "Alarm Filter",
            "Error Filter"});
            this.cb_FilterType.Location = new System.Drawing.Point(127, 105);
            this.cb_FilterType.Name = "cb_FilterType";
            this.cb_FilterType.Size = new System.Drawing.Size(396, 24);
            this.cb_FilterType.TabIndex = 5;
            this.cb_FilterType.SelectedIndexChanged += new System.EventHandler(this.cb_FilterType_SelectedIndexChanged);
            // 
            // btn_Clear
            // 
            this.btn_Clear.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Clear.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Clear.Location = new System.Drawing.Point(160, 4);
            this.btn_Clear.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Clear.Name = "btn_Clear";
            this.btn_Clear.Size = new System.Drawing.Size(111, 38);
            this.btn_Clear.TabIndex = 3;
            this.btn_Clear.Tag = "2";
            this.btn_Clear.Text = "Clear";
            this.btn_Clear.UseVisualStyleBackColor = true;
            this.btn_Clear.Visible = false;
            this.btn_Clear.Click += new System.EventHandler(this.btn_Clear_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.groupBox1.Controls.Add(this.pnl_Filter);
            this.groupBox1.Location = new System.Drawing.Point(20, 134);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(604, 342);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            // 
            // SetAlarmErrorFilterForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "SetAlarmErrorFilterForm";
            this.Load += new System.EventHandler(this.SetAlarmErrorFilterForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        protected System.Windows.Forms.Panel pnl_Filter;
        protected System.Windows.Forms.Label lab_FilterType;
        public System.Windows.Forms.ComboBox cb_FilterType;
        public System.Windows.Forms.Button btn_Clear;
        private System.Windows.Forms.GroupBox groupBox1;
    }
}
