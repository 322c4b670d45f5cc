namespace TorveLor
{
    partial class FileInfoAndCompatibilityControl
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rb_MPA34LT = new System.Windows.Forms.RadioButton();
            this.rb_MPA34D = new System.Windows.Forms.RadioButton();
            this.rb_MPA33HT = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.pnl_33HT = new System.Windows.Forms.Panel();
            this.rb_50988P = new System.Windows.Forms.RadioButton();
            this.rb_500988B = new System.Windows.Forms.RadioButton();
            this.rb_500988N = new System.Windows.Forms.RadioButton();
            this.pnl_34LT = new System.Windows.Forms.Panel();
            this.rb_500987B = new System.Windows.Forms.RadioButton();
            this.rb_500987HT = new System.Windows.Forms.RadioButton();
            this.rb_500987N = new System.Windows.Forms.RadioButton();
            this.pnl_34D = new System.Windows.Forms.Panel();
            this.rb_500986B = new System.Windows.Forms.RadioButton();
            this.rb_500986N = new System.Windows.Forms.RadioButton();
            this.ckb_34D = new System.Windows.Forms.CheckBox();
            this.ckb_33HT = new System.Windows.Forms.CheckBox();
            this.ckb_34LT = new System.Windows.Forms.CheckBox();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnl_33HT.SuspendLayout();
            this.pnl_34LT.SuspendLayout();
            this.pnl_34D.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(691, 327);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rb_MPA34LT);
            this.groupBox1.Controls.Add(this.rb_MPA34D);
            this.groupBox1.Controls.Add(this.rb_MPA33HT);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.ckb_34D);
            this.groupBox1.Controls.Add(this.ckb_33HT);
            this.groupBox1.Controls.Add(this.ckb_34LT);
            this.groupBox1.Location = new System.Drawing.Point(91, 54);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(502, 232);
            this.groupBox1.TabIndex = 5;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Please select the meter model appropriate in the XML file.";
            // 
            // rb_MPA34LT
            // 
            this.rb_MPA34LT.AutoSize = true;
            this.rb_MPA34LT.Location = new System.Drawing.Point(376, 77);
            this.rb_MPA34LT.Name = "rb_MPA34LT";
            this.rb_MPA34LT.Size = new System.Drawing.Size(83, 20);
            this.rb_MPA34LT.TabIndex = 9;
            this.rb_MPA34LT.TabStop = true;
            this.rb_MPA34LT.Text = "MPA34LT";
            this.rb_MPA34LT.UseVisualStyleBackColor = true;
            this.rb_MPA34LT.CheckedChanged += new System.EventHandler(this.rb_MeterModel_CheckedChanged);
            // 
            // rb_MPA34D
            // 
            this.rb_MPA34D.AutoSize = true;
            this.rb_MPA34D.Location = new System.Drawing.Point(209, 77);
            this.rb_MPA34D.Name = "rb_MPA34D";
            this.rb_MPA34D.Size = new System.Drawing.Size(78, 20);
            this.rb_MPA34D.TabIndex = 8;
            this.rb_MPA34D.TabStop = true;
            this.rb_MPA34D.Text = "MPA34D";
            this.rb_MPA34D.UseVisualStyleBackColor = true;
            this.rb_MPA34D.CheckedChanged += new System.EventHandler(this.rb_MeterModel_CheckedChanged);
            // 
            // rb_MPA33HT
            // 
            this.rb_MPA33HT.AutoSize = true;
            this.rb_MPA33HT.Location = new System.Drawing.Point(31, 77);
            this.rb_MPA33HT.Name = "rb_MPA33HT";
            this.rb_MPA33HT.Size = new System.Drawing.Size(85, 20);
            this.rb_MPA33HT.TabIndex = 7;
            this.rb_MPA33HT.TabStop = true;
            this.rb_MPA33HT.Text = "MPA33HT";
            this.rb_MPA33HT.UseVisualStyleBackColor = true;
            this.rb_MPA33HT.CheckedChanged += new System.EventHandler(this.rb_MeterModel_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.pnl_33HT);
            this.groupBox2.Controls.Add(this.pnl_34LT);
            this.groupBox2.Controls.Add(this.pnl_34D);
            this.groupBox2.Location = new System.Drawing.Point(31, 117);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(429, 108);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Scheme No";
            this.groupBox2.Visible = false;
            // 
            // pnl_33HT
            // 
            this.pnl_33HT.Controls.Add(this.rb_50988P);
            this.pnl_33HT.Controls.Add(this.rb_500988B);
            this.pnl_33HT.Controls.Add(this.rb_500988N);
            this.pnl_33HT.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_33HT.Location = new System.Drawing.Point(3, 68);
            this.pnl_33HT.Name = "pnl_33HT";
            this.pnl_33HT.Size = new System.Drawing.Size(423, 25);
            this.pnl_33HT.TabIndex = 5;
            // 
            // rb_50988P
            // 
            this.rb_50988P.AutoSize = true;
            this.rb_50988P.Location = new System.Drawing.Point(294, 3);
            this.rb_50988P.Name = "rb_50988P";
            this.rb_50988P.Size = new System.Drawing.Size(77, 20);
            this.rb_50988P.TabIndex = 2;
            this.rb_50988P.TabStop = true;
            this.rb_50988P.Text = "500988P";
            this.rb_50988P.UseVisualStyleBackColor = true;
            this.rb_50988P.CheckedChanged += new System.EventHandler(this.rb_SchemeNo_CheckedChanged);
            // 
            // rb_500988B
            // 
            this.rb_500988B.AutoSize = true;
            this.rb_500988B.Location = new System.Drawing.Point(175, 5);
            this.rb_500988B.Name = "rb_500988B";
            this.rb_500988B.Size = new System.Drawing.Size(77, 20);
            this.rb_500988B.TabIndex = 1;
            this.rb_500988B.TabStop = true;
            this.rb_500988B.Text = "500988B";
            this.rb_500988B.UseVisualStyleBackColor = true;
            this.rb_500988B.CheckedChanged += new System.EventHandler(this.rb_SchemeNo_CheckedChanged);
            // 
            // rb_500988N
            // 
            this.rb_500988N.AutoSize = true;
            this.rb_500988N.Location = new System.Drawing.Point(53, 2);
            this.rb_500988N.Name = "rb_500988N";
            this.rb_500988N.Size = new System.Drawing.Size(77, 20);
            this.rb_500988N.TabIndex = 0;
            this.rb_500988N.TabStop = true;
            this.rb_500988N.Text = "500988N";
            this.rb_500988N.UseVisualStyleBackColor = true;
            this.rb_500988N.CheckedChanged += new System.EventHandler(this.rb_SchemeNo_CheckedChanged);
            // 
            // pnl_34LT
            // 
            this.pnl_34LT.Controls.Add(this.rb_500987B);
            this.pnl_34LT.Controls.Add(this.rb_500987HT);
            this.pnl_34LT.Controls.Add(this.rb_500987N);
            this.pnl_34LT.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_34LT.Location = new System.Drawing.Point(3, 43);
            this.pnl_34LT.Name = "pnl_34LT";
            this.pnl_34LT.Size = new System.Drawing.Size(423, 25);
            this.pnl_34LT.TabIndex = 5;
            // 
            // rb_500987B
            // 
            this.rb_500987B.AutoSize = true;
            this.rb_500987B.Location = new System.Drawing.Point(294, 5);
            this.rb_500987B.Name = "rb_500987B";
            this.rb_500987B.Size = new System.Drawing.Size(77, 20);
            this.rb_500987B.TabIndex = 2;
            this.rb_500987B.TabStop = true;
            this.rb_500987B.Text = "500987B";
            this.rb_500987B.UseVisualStyleBackColor = true;
            this.rb_500987B.CheckedChanged += new System.EventHandler(this.rb_SchemeNo_CheckedChanged);
            // 
            // rb_500987HT
            // 
            this.rb_500987HT.AutoSize = true;
            this.rb_500987HT.Location = new System.Drawing.Point(175, 6);
            this.rb_500987HT.Name = "rb_500987HT";
            this.rb_500987HT.Size = new System.Drawing.Size(84, 20);
            this.rb_500987HT.TabIndex = 1;
            this.rb_500987HT.TabStop = true;
            this.rb_500987HT.Text = "500987HT";
            this.rb_500987HT.UseVisualStyleBackColor = true;
            this.rb_500987HT.CheckedChanged += new System.EventHandler(this.rb_SchemeNo_CheckedChanged);
            // 
            // rb_500987N
            // 
            this.rb_500987N.AutoSize = true;
            this.rb_500987N.Location = new System.Drawing.Point(53, 6);
            this.rb_500987N.Name = "rb_500987N";
            this.rb_500987N.Size = new System.Drawing.Size(77, 20);
            this.rb_500987N.TabIndex = 0;
            this.rb_500987N.TabStop = true;
            this.rb_500987N.Text = "500987N";
            this.rb_500987N.UseVisualStyleBackColor = true;
            this.rb_500987N.CheckedChanged += new System.EventHandler(this.rb_SchemeNo_CheckedChanged);
            // 
            // pnl_34D
            // 
            this.pnl_34D.Controls.Add(this.rb_500986B);
            this.pnl_34D.Controls.Add(this.rb_500986N);
            this.pnl_34D.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_34D.Location = new System.Drawing.Point(3, 18);
            this.pnl_34D.Name = "pnl_34D";
            this.pnl_34D.Size = new System.Drawing.Size(423, 25);
            this.pnl_34D.TabIndex = 4;
            // 
            // rb_500986B
            // 
            this.rb_500986B.AutoSize = true;
            this.rb_500986B.Location = new System.Drawing.Point(294, 4);
            this.rb_500986B.Name = "rb_500986B";
            this.rb_500986B.Size = new System.Drawing.Size(77, 20);
            this.rb_500986B.TabIndex = 1;
            this.rb_500986B.TabStop = true;
            this.rb_500986B.Text = "500986B";
            this.rb_500986B.UseVisualStyleBackColor = true;
            this.rb_500986B.CheckedChanged += new System.EventHandler(this.rb_SchemeNo_CheckedChanged);
            // 
            // rb_500986N
            // 
            this.rb_500986N.AutoSize = true;
            this.rb_500986N.Location = new System.Drawing.Point(53, 4);
            this.rb_500986N.Name = "rb_500986N";
            this.rb_500986N.Size = new System.Drawing.Size(77, 20);
            this.rb_500986N.TabIndex = 0;
            this.rb_500986N.TabStop = true;
            this.rb_500986N.Text = "500986N";
            this.rb_500986N.UseVisualStyleBackColor = true;
            this.rb_500986N.CheckedChanged += new System.EventHandler(this.rb_SchemeNo_CheckedChanged);
            // 
            // ckb_34D
            // 
            this.ckb_34D.AutoSize = true;
            this.ckb_34D.Location = new System.Drawing.Point(209, 50);
            this.ckb_34D.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_34D.Name = "ckb_34D";
            this.ckb_34D.Size = new System.Drawing.Size(79, 20);
            this.ckb_34D.TabIndex = 1;
            this.ckb_34D.Text = "MPA34D";
            this.ckb_34D.UseVisualStyleBackColor = true;
            this.ckb_34D.Visible = false;
            this.ckb_34D.CheckedChanged += new System.EventHandler(this.ckb_MeterModel_CheckedChanged);
            // 
            // ckb_33HT
            // 
            this.ckb_33HT.AutoSize = true;
            this.ckb_33HT.Location = new System.Drawing.Point(30, 50);
            this.ckb_33HT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_33HT.Name = "ckb_33HT";
            this.ckb_33HT.Size = new System.Drawing.Size(86, 20);
            this.ckb_33HT.TabIndex = 2;
            this.ckb_33HT.Text = "MPA33HT";
            this.ckb_33HT.UseVisualStyleBackColor = true;
            this.ckb_33HT.Visible = false;
            this.ckb_33HT.CheckedChanged += new System.EventHandler(this.ckb_MeterModel_CheckedChanged);
            // 
            // ckb_34LT
            // 
            this.ckb_34LT.AutoSize = true;
            this.ckb_34LT.Location = new System.Drawing.Point(376, 50);
            this.ckb_34LT.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.ckb_34LT.Name = "ckb_34LT";
            this.ckb_34LT.Size = new System.Drawing.Size(84, 20);
            this.ckb_34LT.TabIndex = 3;
            this.ckb_34LT.Text = "MPA34LT";
            this.ckb_34LT.UseVisualStyleBackColor = true;
            this.ckb_34LT.Visible = false;
            this.ckb_34LT.CheckedChanged += new System.EventHandler(this.ckb_MeterModel_CheckedChanged);
            // 
            // FileInfoAndCompatibilityControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.Name = "FileInfoAndCompatibilityControl";
            this.Size = new System.Drawing.Size(691, 327);
            this.Load += new System.EventHandler(this.FileInfoAndCompatibilityControl_Load);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.pnl_33HT.ResumeLayout(false);
            this.pnl_33HT.PerformLayout();
            this.pnl_34LT.ResumeLayout(false);
            this.pnl_34LT.PerformLayout();
            this.pnl_34D.ResumeLayout(false);
            this.pnl_34D.PerformLayout();
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox ckb_34D;
        private System.Windows.Forms.CheckBox ckb_33HT;
        private System.Windows.Forms.CheckBox ckb_34LT;
        private System.Windows.Forms.Panel pnl_34D;
        private System.Windows.Forms.Panel pnl_34LT;
        private System.Windows.Forms.RadioButton rb_500987HT;
        private System.Windows.Forms.RadioButton rb_500987N;
        private System.Windows.Forms.Panel pnl_33HT;
        private System.Windows.Forms.RadioButton rb_500988B;
        private System.Windows.Forms.RadioButton rb_500988N;
        private System.Windows.Forms.RadioButton rb_500986B;
        private System.Windows.Forms.RadioButton rb_500986N;
        private System.Windows.Forms.RadioButton rb_50988P;
        private System.Windows.Forms.RadioButton rb_500987B;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rb_MPA34LT;
        private System.Windows.Forms.RadioButton rb_MPA34D;
        private System.Windows.Forms.RadioButton rb_MPA33HT;
    }
}
