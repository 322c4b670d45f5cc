namespace SmartSet.Forms.Configure
{
    partial class AmberScalerForm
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
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_Scaler = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_SetScalerInstantCurrentL3 = new System.Windows.Forms.Button();
            this.btn_ReadScalerInstantCurrentL3 = new System.Windows.Forms.Button();
            this.btn_SetScalerInstantVoltageL3 = new System.Windows.Forms.Button();
            this.btn_ReadScalerInstantVoltageL3 = new System.Windows.Forms.Button();
            this.btn_SetScalerInstantCurrentL2 = new System.Windows.Forms.Button();
            this.btn_ReadScalerInstantCurrentL2 = new System.Windows.Forms.Button();
            this.btn_SetScalerInstantVoltageL2 = new System.Windows.Forms.Button();
            this.btn_ReadScalerInstantVoltageL2 = new System.Windows.Forms.Button();
            this.btn_SetScalerInstantCurrentL1 = new System.Windows.Forms.Button();
            this.btn_ReadScalerInstantCurrentL1 = new System.Windows.Forms.Button();
            this.btn_SetScalerInstantVoltageL1 = new System.Windows.Forms.Button();
            this.btn_ReadScalerInstantVoltageL1 = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.ud_InstantCurrentL3 = new System.Windows.Forms.NumericUpDown();
            this.lab_InstantCurrentL3 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.ud_InstantVoltageL3 = new System.Windows.Forms.NumericUpDown();
            this.lab_InstantVoltageL3 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.ud_InstantCurrentL2 = new System.Windows.Forms.NumericUpDown();
            this.lab_InstantCurrentL2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.ud_InstantVoltageL2 = new System.Windows.Forms.NumericUpDown();
            this.lab_InstantVoltageL2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.ud_InstantCurrentL1 = new System.Windows.Forms.NumericUpDown();
            this.lab_InstantCurrentL1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.ud_InstantVoltageL1 = new System.Windows.Forms.NumericUpDown();
            this.label2 = new System.Windows.Forms.Label();
            this.lab_InstantVoltageL1 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_Scaler.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_InstantCurrentL3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_InstantVoltageL3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_InstantCurrentL2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_InstantVoltageL2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_InstantCurrentL1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_InstantVoltageL1)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 46);
            this.panel1.TabIndex = 5;
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(383, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(260, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(505, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_Scaler);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(625, 485);
            this.tabControl1.TabIndex = 6;
            // 
            // tab_Scaler
            // 
            this.tab_Scaler.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Scaler.Controls.Add(this.groupBox1);
            this.tab_Scaler.Location = new System.Drawing.Point(4, 25);
            this.tab_Scaler.Name = "tab_Scaler";
            this.tab_Scaler.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Scaler.Size = new System.Drawing.Size(617, 456);
            this.tab_Scaler.TabIndex = 0;
            this.tab_Scaler.Text = "Scaler unit";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.btn_SetScalerInstantCurrentL3);
            this.groupBox1.Controls.Add(this.btn_ReadScalerInstantCurrentL3);
            this.groupBox1.Controls.Add(this.btn_SetScalerInstantVoltageL3);
            this.groupBox1.Controls.Add(this.btn_ReadScalerInstantVoltageL3);
            this.groupBox1.Controls.Add(this.btn_SetScalerInstantCurrentL2);
            this.groupBox1.Controls.Add(this.btn_ReadScalerInstantCurrentL2);
            this.groupBox1.Controls.Add(this.btn_SetScalerInstantVoltageL2);
            this.groupBox1.Controls.Add(this.btn_ReadScalerInstantVoltageL2);
            this.groupBox1.Controls.Add(this.btn_SetScalerInstantCurrentL1);
            this.groupBox1.Controls.Add(this.btn_ReadScalerInstantCurrentL1);
            this.groupBox1.Controls.Add(this.btn_SetScalerInstantVoltageL1);
            this.groupBox1.Controls.Add(this.btn_ReadScalerInstantVoltageL1);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.ud_InstantCurrentL3);
            this.groupBox1.Controls.Add(this.lab_InstantCurrentL3);
            this.groupBox1.Controls.Add(this.label13);
            this.groupBox1.Controls.Add(this.ud_InstantVoltageL3);
            this.groupBox1.Controls.Add(this.lab_InstantVoltageL3);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.ud_InstantCurrentL2);
            this.groupBox1.Controls.Add(this.lab_InstantCurrentL2);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.ud_InstantVoltageL2);
            this.groupBox1.Controls.Add(this.lab_InstantVoltageL2);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.ud_InstantCurrentL1);
            this.groupBox1.Controls.Add(this.lab_InstantCurrentL1);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.ud_InstantVoltageL1);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.lab_InstantVoltageL1);
            this.groupBox1.Location = new System.Drawing.Point(44, 34);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(531, 375);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Scaler unit";
            // 
            // btn_SetScalerInstantCurrentL3
            // 
            this.btn_SetScalerInstantCurrentL3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetScalerInstantCurrentL3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetScalerInstantCurrentL3.Location = new System.Drawing.Point(437, 315);
            this.btn_SetScalerInstantCurrentL3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetScalerInstantCurrentL3.Name = "btn_SetScalerInstantCurrentL3";
            this.btn_SetScalerInstantCurrentL3.Size = new System.Drawing.Size(53, 26);
            this.btn_SetScalerInstantCurrentL3.TabIndex = 17;
            this.btn_SetScalerInstantCurrentL3.Tag = "2";
            this.btn_SetScalerInstantCurrentL3.Text = "Set";
            this.btn_SetScalerInstantCurrentL3.UseVisualStyleBackColor = true;
            this.btn_SetScalerInstantCurrentL3.Click += new System.EventHandler(this.btn_SetScalerInstantCurrentL3_Click);
            // 
            // btn_ReadScalerInstantCurrentL3
            // 
            this.btn_ReadScalerInstantCurrentL3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadScalerInstantCurrentL3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadScalerInstantCurrentL3.Location = new System.Drawing.Point(378, 315);
            this.btn_ReadScalerInstantCurrentL3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadScalerInstantCurrentL3.Name = "btn_ReadScalerInstantCurrentL3";
            this.btn_ReadScalerInstantCurrentL3.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadScalerInstantCurrentL3.TabIndex = 16;
            this.btn_ReadScalerInstantCurrentL3.Text = "Read";
            this.btn_ReadScalerInstantCurrentL3.UseVisualStyleBackColor = true;
            this.btn_ReadScalerInstantCurrentL3.Click += new System.EventHandler(this.btn_ReadScalerInstantCurrentL3_Click);
            // 
            // btn_SetScalerInstantVoltageL3
            // 
            this.btn_SetScalerInstantVoltageL3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetScalerInstantVoltageL3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetScalerInstantVoltageL3.Location = new System.Drawing.Point(437, 263);
            this.btn_SetScalerInstantVoltageL3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetScalerInstantVoltageL3.Name = "btn_SetScalerInstantVoltageL3";
            this.btn_SetScalerInstantVoltageL3.Size = new System.Drawing.Size(53, 26);
            this.btn_SetScalerInstantVoltageL3.TabIndex = 14;
            this.btn_SetScalerInstantVoltageL3.Tag = "2";
            this.btn_SetScalerInstantVoltageL3.Text = "Set";
            this.btn_SetScalerInstantVoltageL3.UseVisualStyleBackColor = true;
            this.btn_SetScalerInstantVoltageL3.Click += new System.EventHandler(this.btn_SetScalerInstantVoltageL3_Click);
            // 
            // btn_ReadScalerInstantVoltageL3
            // 
            this.btn_ReadScalerInstantVoltageL3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadScalerInstantVoltageL3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadScalerInstantVoltageL3.Location = new System.Drawing.Point(378, 263);
            this.btn_ReadScalerInstantVoltageL3.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadScalerInstantVoltageL3.Name = "btn_ReadScalerInstantVoltageL3";
            this.btn_ReadScalerInstantVoltageL3.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadScalerInstantVoltageL3.TabIndex = 13;
            this.btn_ReadScalerInstantVoltageL3.Text = "Read";
            this.btn_ReadScalerInstantVoltageL3.UseVisualStyleBackColor = true;
            this.btn_ReadScalerInstantVoltageL3.Click += new System.EventHandler(this.btn_ReadScalerInstantVoltageL3_Click);
            // 
            // btn_SetScalerInstantCurrentL2
            // 
            this.btn_SetScalerInstantCurrentL2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetScalerInstantCurrentL2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetScalerInstantCurrentL2.Location = new System.Drawing.Point(437, 210);
            this.btn_SetScalerInstantCurrentL2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetScalerInstantCurrentL2.Name = "btn_SetScalerInstantCurrentL2";
            this.btn_SetScalerInstantCurrentL2.Size = new System.Drawing.Size(53, 26);
            this.btn_SetScalerInstantCurrentL2.TabIndex = 11;
            this.btn_SetScalerInstantCurrentL2.Tag = "2";
            this.btn_SetScalerInstantCurrentL2.Text = "Set";
            this.btn_SetScalerInstantCurrentL2.UseVisualStyleBackColor = true;
            this.btn_SetScalerInstantCurrentL2.Click += new System.EventHandler(this.btn_SetScalerInstantCurrentL2_Click);
            // 
            // btn_ReadScalerInstantCurrentL2
            // 
            this.btn_ReadScalerInstantCurrentL2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadScalerInstantCurrentL2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadScalerInstantCurrentL2.Location = new System.Drawing.Point(378, 210);
            this.btn_ReadScalerInstantCurrentL2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadScalerInstantCurrentL2.Name = "btn_ReadScalerInstantCurrentL2";
            this.btn_ReadScalerInstantCurrentL2.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadScalerInstantCurrentL2.TabIndex = 10;
            this.btn_ReadScalerInstantCurrentL2.Text = "Read";
            this.btn_ReadScalerInstantCurrentL2.UseVisualStyleBackColor = true;
            this.btn_ReadScalerInstantCurrentL2.Click += new System.EventHandler(this.btn_ReadScalerInstantCurrentL2_Click);
            // 
            // btn_SetScalerInstantVoltageL2
            // 
            this.btn_SetScalerInstantVoltageL2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetScalerInstantVoltageL2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetScalerInstantVoltageL2.Location = new System.Drawing.Point(437, 156);
            this.btn_SetScalerInstantVoltageL2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetScalerInstantVoltageL2.Name = "btn_SetScalerInstantVoltageL2";
            this.btn_SetScalerInstantVoltageL2.Size = new System.Drawing.Size(53, 26);
            this.btn_SetScalerInstantVoltageL2.TabIndex = 8;
            this.btn_SetScalerInstantVoltageL2.Tag = "2";
            this.btn_SetScalerInstantVoltageL2.Text = "Set";
            this.btn_SetScalerInstantVoltageL2.UseVisualStyleBackColor = true;
            this.btn_SetScalerInstantVoltageL2.Click += new System.EventHandler(this.btn_SetScalerInstantVoltageL2_Click);
            // 
            // btn_ReadScalerInstantVoltageL2
            // 
            this.btn_ReadScalerInstantVoltageL2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadScalerInstantVoltageL2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadScalerInstantVoltageL2.Location = new System.Drawing.Point(378, 156);
            this.btn_ReadScalerInstantVoltageL2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadScalerInstantVoltageL2.Name = "btn_ReadScalerInstantVoltageL2";
            this.btn_ReadScalerInstantVoltageL2.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadScalerInstantVoltageL2.TabIndex = 7;
            this.btn_ReadScalerInstantVoltageL2.Text = "Read";
            this.btn_ReadScalerInstantVoltageL2.UseVisualStyleBackColor = true;
            this.btn_ReadScalerInstantVoltageL2.Click += new System.EventHandler(this.btn_ReadScalerInstantVoltageL2_Click);
            // 
            // btn_SetScalerInstantCurrentL1
            // 
            this.btn_SetScalerInstantCurrentL1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetScalerInstantCurrentL1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetScalerInstantCurrentL1.Location = new System.Drawing.Point(437, 104);
            this.btn_SetScalerInstantCurrentL1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetScalerInstantCurrentL1.Name = "btn_SetScalerInstantCurrentL1";
            this.btn_SetScalerInstantCurrentL1.Size = new System.Drawing.Size(53, 26);
            this.btn_SetScalerInstantCurrentL1.TabIndex = 5;
            this.btn_SetScalerInstantCurrentL1.Tag = "2";
            this.btn_SetScalerInstantCurrentL1.Text = "Set";
            this.btn_SetScalerInstantCurrentL1.UseVisualStyleBackColor = true;
            this.btn_SetScalerInstantCurrentL1.Click += new System.EventHandler(this.btn_SetScalerInstantCurrentL1_Click);
            // 
            // btn_ReadScalerInstantCurrentL1
            // 
            this.btn_ReadScalerInstantCurrentL1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadScalerInstantCurrentL1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadScalerInstantCurrentL1.Location = new System.Drawing.Point(378, 104);
            this.btn_ReadScalerInstantCurrentL1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadScalerInstantCurrentL1.Name = "btn_ReadScalerInstantCurrentL1";
            this.btn_ReadScalerInstantCurrentL1.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadScalerInstantCurrentL1.TabIndex = 4;
            this.btn_ReadScalerInstantCurrentL1.Text = "Read";
            this.btn_ReadScalerInstantCurrentL1.UseVisualStyleBackColor = true;
            this.btn_ReadScalerInstantCurrentL1.Click += new System.EventHandler(this.btn_ReadScalerInstantCurrentL1_Click);
            // 
            // btn_SetScalerInstantVoltageL1
            // 
            this.btn_SetScalerInstantVoltageL1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetScalerInstantVoltageL1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetScalerInstantVoltageL1.Location = new System.Drawing.Point(437, 51);
            this.btn_SetScalerInstantVoltageL1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetScalerInstantVoltageL1.Name = "btn_SetScalerInstantVoltageL1";
            this.btn_SetScalerInstantVoltageL1.Size = new System.Drawing.Size(53, 26);
            this.btn_SetScalerInstantVoltageL1.TabIndex = 2;
            this.btn_SetScalerInstantVoltageL1.Tag = "2";
            this.btn_SetScalerInstantVoltageL1.Text = "Set";
            this.btn_SetScalerInstantVoltageL1.UseVisualStyleBackColor = true;
            this.btn_SetScalerInstantVoltageL1.Click += new System.EventHandler(this.btn_SetScalerInstantVoltageL1_Click);
            // 
            // btn_ReadScalerInstantVoltageL1
            // 
            this.btn_ReadScalerInstantVoltageL1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadScalerInstantVoltageL1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadScalerInstantVoltageL1.Location = new System.Drawing.Point(378, 51);
            this.btn_ReadScalerInstantVoltageL1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadScalerInstantVoltageL1.Name = "btn_ReadScalerInstantVoltageL1";
            this.btn_ReadScalerInstantVoltageL1.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadScalerInstantVoltageL1.TabIndex = 1;
            this.btn_ReadScalerInstantVoltageL1.Text = "Read";
            this.btn_ReadScalerInstantVoltageL1.UseVisualStyleBackColor = true;
            this.btn_ReadScalerInstantVoltageL1.Click += new System.EventHandler(this.btn_ReadScalerInstantVoltageL1_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(330, 321);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 16);
            this.label11.TabIndex = 19;
            this.label11.Text = "A";
            // 
            // ud_InstantCurrentL3
            // 
            this.ud_InstantCurrentL3.Location = new System.Drawing.Point(233, 318);
            this.ud_InstantCurrentL3.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.ud_InstantCurrentL3.Name = "ud_InstantCurrentL3";
            this.ud_InstantCurrentL3.Size = new System.Drawing.Size(70, 22);
            this.ud_InstantCurrentL3.TabIndex = 15;
            this.ud_InstantCurrentL3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lab_InstantCurrentL3
            // 
            this.lab_InstantCurrentL3.AutoSize = true;
            this.lab_InstantCurrentL3.Location = new System.Drawing.Point(43, 321);
            this.lab_InstantCurrentL3.Name = "lab_InstantCurrentL3";
            this.lab_InstantCurrentL3.Size = new System.Drawing.Size(151, 16);
            this.lab_InstantCurrentL3.TabIndex = 17;
            this.lab_InstantCurrentL3.Text = "Instantaneous current L3";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(330, 268);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 16);
            this.label13.TabIndex = 16;
            this.label13.Text = "V";
            // 
            // ud_InstantVoltageL3
            // 
            this.ud_InstantVoltageL3.Location = new System.Drawing.Point(233, 265);
            this.ud_InstantVoltageL3.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.ud_InstantVoltageL3.Name = "ud_InstantVoltageL3";
            this.ud_InstantVoltageL3.Size = new System.Drawing.Size(70, 22);
            this.ud_InstantVoltageL3.TabIndex = 12;
            this.ud_InstantVoltageL3.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lab_InstantVoltageL3
            // 
            this.lab_InstantVoltageL3.AutoSize = true;
            this.lab_InstantVoltageL3.Location = new System.Drawing.Point(43, 268);
            this.lab_InstantVoltageL3.Name = "lab_InstantVoltageL3";
            this.lab_InstantVoltageL3.Size = new System.Drawing.Size(151, 16);
            this.lab_InstantVoltageL3.TabIndex = 14;
            this.lab_InstantVoltageL3.Text = "Instantaneous voltage L3";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(330, 215);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 16);
            this.label9.TabIndex = 13;
            this.label9.Text = "A";
            // 
            // ud_InstantCurrentL2
            // 
            this.ud_InstantCurrentL2.Location = new System.Drawing.Point(233, 212);
            this.ud_InstantCurrentL2.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.ud_InstantCurrentL2.Name = "ud_InstantCurrentL2";
            this.ud_InstantCurrentL2.Size = new System.Drawing.Size(70, 22);
            this.ud_InstantCurrentL2.TabIndex = 9;
            this.ud_InstantCurrentL2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lab_InstantCurrentL2
            // 
            this.lab_InstantCurrentL2.AutoSize = true;
            this.lab_InstantCurrentL2.Location = new System.Drawing.Point(43, 215);
            this.lab_InstantCurrentL2.Name = "lab_InstantCurrentL2";
            this.lab_InstantCurrentL2.Size = new System.Drawing.Size(151, 16);
            this.lab_InstantCurrentL2.TabIndex = 11;
            this.lab_InstantCurrentL2.Text = "Instantaneous current L2";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(330, 162);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 16);
            this.label7.TabIndex = 10;
            this.label7.Text = "V";
            // 
            // ud_InstantVoltageL2
            // 
            this.ud_InstantVoltageL2.Location = new System.Drawing.Point(233, 159);
            this.ud_InstantVoltageL2.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.ud_InstantVoltageL2.Name = "ud_InstantVoltageL2";
            this.ud_InstantVoltageL2.Size = new System.Drawing.Size(70, 22);
            this.ud_InstantVoltageL2.TabIndex = 6;
            this.ud_InstantVoltageL2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lab_InstantVoltageL2
            // 
            this.lab_InstantVoltageL2.AutoSize = true;
            this.lab_InstantVoltageL2.Location = new System.Drawing.Point(43, 162);
            this.lab_InstantVoltageL2.Name = "lab_InstantVoltageL2";
            this.lab_InstantVoltageL2.Size = new System.Drawing.Size(151, 16);
            this.lab_InstantVoltageL2.TabIndex = 8;
            this.lab_InstantVoltageL2.Text = "Instantaneous voltage L2";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(330, 109);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 16);
            this.label5.TabIndex = 7;
            this.label5.Text = "A";
            // 
            // ud_InstantCurrentL1
            // 
            this.ud_InstantCurrentL1.Location = new System.Drawing.Point(233, 106);
            this.ud_InstantCurrentL1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.ud_InstantCurrentL1.Name = "ud_InstantCurrentL1";
            this.ud_InstantCurrentL1.Size = new System.Drawing.Size(70, 22);
            this.ud_InstantCurrentL1.TabIndex = 3;
            this.ud_InstantCurrentL1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lab_InstantCurrentL1
            // 
            this.lab_InstantCurrentL1.AutoSize = true;
            this.lab_InstantCurrentL1.Location = new System.Drawing.Point(43, 109);
            this.lab_InstantCurrentL1.Name = "lab_InstantCurrentL1";
            this.lab_InstantCurrentL1.Size = new System.Drawing.Size(151, 16);
            this.lab_InstantCurrentL1.TabIndex = 5;
            this.lab_InstantCurrentL1.Text = "Instantaneous current L1";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(330, 56);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 16);
            this.label4.TabIndex = 4;
            this.label4.Text = "V";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.Location = new System.Drawing.Point(324, 26);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(31, 16);
            this.label3.TabIndex = 3;
            this.label3.Text = "Unit";
            // 
            // ud_InstantVoltageL1
            // 
            this.ud_InstantVoltageL1.Location = new System.Drawing.Point(233, 53);
            this.ud_InstantVoltageL1.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
            this.ud_InstantVoltageL1.Name = "ud_InstantVoltageL1";
            this.ud_InstantVoltageL1.Size = new System.Drawing.Size(70, 22);
            this.ud_InstantVoltageL1.TabIndex = 0;
            this.ud_InstantVoltageL1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.Location = new System.Drawing.Point(246, 26);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(45, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Scaler";
            // 
            // lab_InstantVoltageL1
            // 
            this.lab_InstantVoltageL1.AutoSize = true;
            this.lab_InstantVoltageL1.Location = new System.Drawing.Point(43, 56);
            this.lab_InstantVoltageL1.Name = "lab_InstantVoltageL1";
            this.lab_InstantVoltageL1.Size = new System.Drawing.Size(151, 16);
            this.lab_InstantVoltageL1.TabIndex = 0;
            this.lab_InstantVoltageL1.Text = "Instantaneous voltage L1";
            // 
            // AmberScalerForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AmberScalerForm";
            this.Text = "AmberScalerForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tab_Scaler.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_InstantCurrentL3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_InstantVoltageL3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_InstantCurrentL2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_InstantVoltageL2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_InstantCurrentL1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_InstantVoltageL1)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_Scaler;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.NumericUpDown ud_InstantVoltageL1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lab_InstantVoltageL1;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.NumericUpDown ud_InstantCurrentL3;
        private System.Windows.Forms.Label lab_InstantCurrentL3;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.NumericUpDown ud_InstantVoltageL3;
        private System.Windows.Forms.Label lab_InstantVoltageL3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.NumericUpDown ud_InstantCurrentL2;
        private System.Windows.Forms.Label lab_InstantCurrentL2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.NumericUpDown ud_InstantVoltageL2;
        private System.Windows.Forms.Label lab_InstantVoltageL2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.NumericUpDown ud_InstantCurrentL1;
        private System.Windows.Forms.Label lab_InstantCurrentL1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btn_SetScalerInstantCurrentL3;
        private System.Windows.Forms.Button btn_ReadScalerInstantCurrentL3;
        private System.Windows.Forms.Button btn_SetScalerInstantVoltageL3;
        private System.Windows.Forms.Button btn_ReadScalerInstantVoltageL3;
        private System.Windows.Forms.Button btn_SetScalerInstantCurrentL2;
        private System.Windows.Forms.Button btn_ReadScalerInstantCurrentL2;
        private System.Windows.Forms.Button btn_SetScalerInstantVoltageL2;
        private System.Windows.Forms.Button btn_ReadScalerInstantVoltageL2;
        private System.Windows.Forms.Button btn_SetScalerInstantCurrentL1;
        private System.Windows.Forms.Button btn_ReadScalerInstantCurrentL1;
        private System.Windows.Forms.Button btn_SetScalerInstantVoltageL1;
        private System.Windows.Forms.Button btn_ReadScalerInstantVoltageL1;
    }
}
