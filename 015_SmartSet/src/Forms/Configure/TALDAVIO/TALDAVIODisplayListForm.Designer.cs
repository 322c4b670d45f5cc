namespace SmartSet.Forms.Configure.TALDAVIO
{
    partial class TALDAVIODisplayListForm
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
            this.tab_Other = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_ReadButtonDisplayTime = new System.Windows.Forms.Button();
            this.btn_SetButtonDisplayTime = new System.Windows.Forms.Button();
            this.btn_ReadScrollDisplayTime = new System.Windows.Forms.Button();
            this.btn_SetScrollDisplayTime = new System.Windows.Forms.Button();
            this.ud_ButtonDisplayTime = new System.Windows.Forms.NumericUpDown();
            this.lab_ButtonDisplayTime = new System.Windows.Forms.Label();
            this.ud_ScrollDisplayTime = new System.Windows.Forms.NumericUpDown();
            this.lab_ScrollDisplayTime = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_Other.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_ButtonDisplayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_ScrollDisplayTime)).BeginInit();
            this.SuspendLayout();
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(516, 4);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(277, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(396, 4);
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_Other);
            this.tabControl1.Controls.SetChildIndex(this.tab_Other, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tab_Other
            // 
            this.tab_Other.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Other.Controls.Add(this.groupBox1);
            this.tab_Other.Location = new System.Drawing.Point(4, 25);
            this.tab_Other.Name = "tab_Other";
            this.tab_Other.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Other.Size = new System.Drawing.Size(625, 525);
            this.tab_Other.TabIndex = 1;
            this.tab_Other.Text = "Other";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.btn_ReadButtonDisplayTime);
            this.groupBox1.Controls.Add(this.btn_SetButtonDisplayTime);
            this.groupBox1.Controls.Add(this.btn_ReadScrollDisplayTime);
            this.groupBox1.Controls.Add(this.btn_SetScrollDisplayTime);
            this.groupBox1.Controls.Add(this.ud_ButtonDisplayTime);
            this.groupBox1.Controls.Add(this.lab_ButtonDisplayTime);
            this.groupBox1.Controls.Add(this.ud_ScrollDisplayTime);
            this.groupBox1.Controls.Add(this.lab_ScrollDisplayTime);
            this.groupBox1.Location = new System.Drawing.Point(73, 93);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(479, 276);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Other";
            // 
            // btn_ReadButtonDisplayTime
            // 
            this.btn_ReadButtonDisplayTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadButtonDisplayTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadButtonDisplayTime.Location = new System.Drawing.Point(318, 176);
            this.btn_ReadButtonDisplayTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadButtonDisplayTime.Name = "btn_ReadButtonDisplayTime";
            this.btn_ReadButtonDisplayTime.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadButtonDisplayTime.TabIndex = 31;
            this.btn_ReadButtonDisplayTime.Tag = "1";
            this.btn_ReadButtonDisplayTime.Text = "Read";
            this.btn_ReadButtonDisplayTime.UseVisualStyleBackColor = true;
            this.btn_ReadButtonDisplayTime.Click += new System.EventHandler(this.btn_ReadButtonDisplayTime_Click);
            // 
            // btn_SetButtonDisplayTime
            // 
            this.btn_SetButtonDisplayTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetButtonDisplayTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetButtonDisplayTime.Location = new System.Drawing.Point(379, 176);
            this.btn_SetButtonDisplayTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetButtonDisplayTime.Name = "btn_SetButtonDisplayTime";
            this.btn_SetButtonDisplayTime.Size = new System.Drawing.Size(53, 26);
            this.btn_SetButtonDisplayTime.TabIndex = 32;
            this.btn_SetButtonDisplayTime.Tag = "2";
            this.btn_SetButtonDisplayTime.Text = "Set";
            this.btn_SetButtonDisplayTime.UseVisualStyleBackColor = true;
            this.btn_SetButtonDisplayTime.Click += new System.EventHandler(this.btn_SetButtonDisplayTime_Click);
            // 
            // btn_ReadScrollDisplayTime
            // 
            this.btn_ReadScrollDisplayTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadScrollDisplayTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadScrollDisplayTime.Location = new System.Drawing.Point(318, 74);
            this.btn_ReadScrollDisplayTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadScrollDisplayTime.Name = "btn_ReadScrollDisplayTime";
            this.btn_ReadScrollDisplayTime.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadScrollDisplayTime.TabIndex = 29;
            this.btn_ReadScrollDisplayTime.Tag = "1";
            this.btn_ReadScrollDisplayTime.Text = "Read";
            this.btn_ReadScrollDisplayTime.UseVisualStyleBackColor = true;
            this.btn_ReadScrollDisplayTime.Click += new System.EventHandler(this.btn_ReadScrollDisplayTime_Click);
            // 
            // btn_SetScrollDisplayTime
            // 
            this.btn_SetScrollDisplayTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetScrollDisplayTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetScrollDisplayTime.Location = new System.Drawing.Point(379, 74);
            this.btn_SetScrollDisplayTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetScrollDisplayTime.Name = "btn_SetScrollDisplayTime";
            this.btn_SetScrollDisplayTime.Size = new System.Drawing.Size(53, 26);
            this.btn_SetScrollDisplayTime.TabIndex = 30;
            this.btn_SetScrollDisplayTime.Tag = "2";
            this.btn_SetScrollDisplayTime.Text = "Set";
            this.btn_SetScrollDisplayTime.UseVisualStyleBackColor = true;
            this.btn_SetScrollDisplayTime.Click += new System.EventHandler(this.btn_SetScrollDisplayTime_Click);
            // 
            // ud_ButtonDisplayTime
            // 
            this.ud_ButtonDisplayTime.Location = new System.Drawing.Point(231, 178);
            this.ud_ButtonDisplayTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_ButtonDisplayTime.Name = "ud_ButtonDisplayTime";
            this.ud_ButtonDisplayTime.Size = new System.Drawing.Size(64, 22);
            this.ud_ButtonDisplayTime.TabIndex = 3;
            this.ud_ButtonDisplayTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lab_ButtonDisplayTime
            // 
            this.lab_ButtonDisplayTime.AutoSize = true;
            this.lab_ButtonDisplayTime.Location = new System.Drawing.Point(47, 181);
            this.lab_ButtonDisplayTime.Name = "lab_ButtonDisplayTime";
            this.lab_ButtonDisplayTime.Size = new System.Drawing.Size(153, 16);
            this.lab_ButtonDisplayTime.TabIndex = 2;
            this.lab_ButtonDisplayTime.Text = "Button display time (sec)";
            // 
            // ud_ScrollDisplayTime
            // 
            this.ud_ScrollDisplayTime.Location = new System.Drawing.Point(231, 76);
            this.ud_ScrollDisplayTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_ScrollDisplayTime.Name = "ud_ScrollDisplayTime";
            this.ud_ScrollDisplayTime.Size = new System.Drawing.Size(64, 22);
            this.ud_ScrollDisplayTime.TabIndex = 1;
            this.ud_ScrollDisplayTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lab_ScrollDisplayTime
            // 
            this.lab_ScrollDisplayTime.AutoSize = true;
            this.lab_ScrollDisplayTime.Location = new System.Drawing.Point(47, 79);
            this.lab_ScrollDisplayTime.Name = "lab_ScrollDisplayTime";
            this.lab_ScrollDisplayTime.Size = new System.Drawing.Size(165, 16);
            this.lab_ScrollDisplayTime.TabIndex = 0;
            this.lab_ScrollDisplayTime.Text = "Scrolling display time (sec)";
            // 
            // TALDAVIODisplayListForm
            // 
            this.ClientSize = new System.Drawing.Size(633, 600);
            this.Name = "TALDAVIODisplayListForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tab_Other.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_ButtonDisplayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_ScrollDisplayTime)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabPage tab_Other;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label lab_ScrollDisplayTime;
        private System.Windows.Forms.NumericUpDown ud_ButtonDisplayTime;
        private System.Windows.Forms.Label lab_ButtonDisplayTime;
        private System.Windows.Forms.NumericUpDown ud_ScrollDisplayTime;
        protected System.Windows.Forms.Button btn_ReadButtonDisplayTime;
        protected System.Windows.Forms.Button btn_SetButtonDisplayTime;
        protected System.Windows.Forms.Button btn_ReadScrollDisplayTime;
        protected System.Windows.Forms.Button btn_SetScrollDisplayTime;
    }
}
