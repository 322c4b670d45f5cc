namespace SmartSet.Forms.ClassTemplate
{
    partial class ModemConfigurationForm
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.panel2 = new System.Windows.Forms.Panel();
            this.gb_ModemConfigurationObject = new System.Windows.Forms.GroupBox();
            this.gb_ModemProfile = new System.Windows.Forms.GroupBox();
            this.gv_ModemProfile = new System.Windows.Forms.DataGridView();
            this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_DelModemProfile = new System.Windows.Forms.Button();
            this.btn_SetModemProfile = new System.Windows.Forms.Button();
            this.btn_ReadModemProfile = new System.Windows.Forms.Button();
            this.gb_InitializationString = new System.Windows.Forms.GroupBox();
            this.gv_InitializationString = new System.Windows.Forms.DataGridView();
            this.col1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.col2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btn_DelInitializationString = new System.Windows.Forms.Button();
            this.btn_SetInitializationString = new System.Windows.Forms.Button();
            this.btn_ReadInitializationString = new System.Windows.Forms.Button();
            this.btn_SetCommSpeed = new System.Windows.Forms.Button();
            this.btn_ReadCommSpeed = new System.Windows.Forms.Button();
            this.cb_CommSpeed = new System.Windows.Forms.ComboBox();
            this.lab_CommSpeed = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.panel2.SuspendLayout();
            this.gb_ModemConfigurationObject.SuspendLayout();
            this.gb_ModemProfile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_ModemProfile)).BeginInit();
            this.gb_InitializationString.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gv_InitializationString)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.gb_ModemConfigurationObject);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(642, 485);
            this.panel2.TabIndex = 20;
            // 
            // gb_ModemConfigurationObject
            // 
            this.gb_ModemConfigurationObject.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_ModemConfigurationObject.Controls.Add(this.gb_ModemProfile);
            this.gb_ModemConfigurationObject.Controls.Add(this.gb_InitializationString);
            this.gb_ModemConfigurationObject.Controls.Add(this.btn_SetCommSpeed);
            this.gb_ModemConfigurationObject.Controls.Add(this.btn_ReadCommSpeed);
            this.gb_ModemConfigurationObject.Controls.Add(this.cb_CommSpeed);
            this.gb_ModemConfigurationObject.Controls.Add(this.lab_CommSpeed);
            this.gb_ModemConfigurationObject.Location = new System.Drawing.Point(13, 9);
            this.gb_ModemConfigurationObject.Name = "gb_ModemConfigurationObject";
            this.gb_ModemConfigurationObject.Size = new System.Drawing.Size(613, 462);
            this.gb_ModemConfigurationObject.TabIndex = 13;
            this.gb_ModemConfigurationObject.TabStop = false;
            this.gb_ModemConfigurationObject.Text = "Modem configuration object";
            // 
            // gb_ModemProfile
            // 
            this.gb_ModemProfile.Controls.Add(this.gv_ModemProfile);
            this.gb_ModemProfile.Controls.Add(this.btn_DelModemProfile);
            this.gb_ModemProfile.Controls.Add(this.btn_SetModemProfile);
            this.gb_ModemProfile.Controls.Add(this.btn_ReadModemProfile);
            this.gb_ModemProfile.Location = new System.Drawing.Point(21, 260);
            this.gb_ModemProfile.Name = "gb_ModemProfile";
            this.gb_ModemProfile.Size = new System.Drawing.Size(571, 190);
            this.gb_ModemProfile.TabIndex = 18;
            this.gb_ModemProfile.TabStop = false;
            this.gb_ModemProfile.Text = "Modem profile";
            // 
            // gv_ModemProfile
            // 
            this.gv_ModemProfile.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_ModemProfile.ColumnHeadersHeight = 24;
            this.gv_ModemProfile.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1});
            this.gv_ModemProfile.Location = new System.Drawing.Point(13, 19);
            this.gv_ModemProfile.Name = "gv_ModemProfile";
            this.gv_ModemProfile.RowTemplate.Height = 23;
            this.gv_ModemProfile.Size = new System.Drawing.Size(544, 134);
            this.gv_ModemProfile.TabIndex = 1;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle1.Format = "\"{0:d}.{1:d}.{2:d}.{3:d}.{4:d}.{5:d}\" ";
            dataGridViewCellStyle1.NullValue = null;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewTextBoxColumn1.FillWeight = 91.90372F;
            this.dataGridViewTextBoxColumn1.HeaderText = "modem profile element";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            // 
            // btn_DelModemProfile
            // 
            this.btn_DelModemProfile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DelModemProfile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelModemProfile.Location = new System.Drawing.Point(362, 160);
            this.btn_DelModemProfile.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelModemProfile.Name = "btn_DelModemProfile";
            this.btn_DelModemProfile.Size = new System.Drawing.Size(50, 26);
            this.btn_DelModemProfile.TabIndex = 3;
            this.btn_DelModemProfile.Text = "Del";
            this.btn_DelModemProfile.UseVisualStyleBackColor = true;
            this.btn_DelModemProfile.Click += new System.EventHandler(this.btn_DelModemProfile_Click);
            // 
            // btn_SetModemProfile
            // 
            this.btn_SetModemProfile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetModemProfile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetModemProfile.Location = new System.Drawing.Point(494, 160);
            this.btn_SetModemProfile.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetModemProfile.Name = "btn_SetModemProfile";
            this.btn_SetModemProfile.Size = new System.Drawing.Size(50, 26);
            this.btn_SetModemProfile.TabIndex = 2;
            this.btn_SetModemProfile.Text = "Set";
            this.btn_SetModemProfile.UseVisualStyleBackColor = true;
            this.btn_SetModemProfile.Click += new System.EventHandler(this.btn_SetModemProfile_Click);
            // 
            // btn_ReadModemProfile
            // 
            this.btn_ReadModemProfile.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadModemProfile.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadModemProfile.Location = new System.Drawing.Point(432, 160);
            this.btn_ReadModemProfile.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadModemProfile.Name = "btn_ReadModemProfile";
            this.btn_ReadModemProfile.Size = new System.Drawing.Size(50, 26);
            this.btn_ReadModemProfile.TabIndex = 0;
            this.btn_ReadModemProfile.Text = "Read";
            this.btn_ReadModemProfile.UseVisualStyleBackColor = true;
            this.btn_ReadModemProfile.Click += new System.EventHandler(this.btn_ReadModemProfile_Click);
            // 
            // gb_InitializationString
            // 
            this.gb_InitializationString.Controls.Add(this.gv_InitializationString);
            this.gb_InitializationString.Controls.Add(this.btn_DelInitializationString);
            this.gb_InitializationString.Controls.Add(this.btn_SetInitializationString);
            this.gb_InitializationString.Controls.Add(this.btn_ReadInitializationString);
            this.gb_InitializationString.Location = new System.Drawing.Point(21, 51);
            this.gb_InitializationString.Name = "gb_InitializationString";
            this.gb_InitializationString.Size = new System.Drawing.Size(571, 204);
            this.gb_InitializationString.TabIndex = 17;
            this.gb_InitializationString.TabStop = false;
            this.gb_InitializationString.Text = "Initialization string";
            // 
            // gv_InitializationString
            // 
            this.gv_InitializationString.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.gv_InitializationString.ColumnHeadersHeight = 24;
            this.gv_InitializationString.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.col1,
            this.col2,
            this.Column1});
            this.gv_InitializationString.Location = new System.Drawing.Point(13, 19);
            this.gv_InitializationString.Name = "gv_InitializationString";
            this.gv_InitializationString.RowTemplate.Height = 23;
            this.gv_InitializationString.Size = new System.Drawing.Size(544, 143);
            this.gv_InitializationString.TabIndex = 1;
            // 
            // col1
            // 
            this.col1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle2.Format = "\"{0:d}.{1:d}.{2:d}.{3:d}.{4:d}.{5:d}\" ";
            dataGridViewCellStyle2.NullValue = null;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.col1.DefaultCellStyle = dataGridViewCellStyle2;
            this.col1.FillWeight = 91.90372F;
            this.col1.HeaderText = "request";
            this.col1.Name = "col1";
            // 
            // col2
            // 
            this.col2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle3.Format = "N0";
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.col2.DefaultCellStyle = dataGridViewCellStyle3;
            this.col2.FillWeight = 131.9541F;
            this.col2.HeaderText = "response";
            this.col2.Name = "col2";
            // 
            // Column1
            // 
            this.Column1.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle4.Format = "0.1.2.3.4.5";
            dataGridViewCellStyle4.NullValue = null;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.Column1.DefaultCellStyle = dataGridViewCellStyle4;
            this.Column1.FillWeight = 76.14212F;
            this.Column1.HeaderText = "delay_after_response";
            this.Column1.Name = "Column1";
            this.Column1.ToolTipText = "delay_after_response";
            // 
            // btn_DelInitializationString
            // 
            this.btn_DelInitializationString.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_DelInitializationString.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_DelInitializationString.Location = new System.Drawing.Point(362, 170);
            this.btn_DelInitializationString.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_DelInitializationString.Name = "btn_DelInitializationString";
            this.btn_DelInitializationString.Size = new System.Drawing.Size(50, 26);
            this.btn_DelInitializationString.TabIndex = 3;
            this.btn_DelInitializationString.Text = "Del";
            this.btn_DelInitializationString.UseVisualStyleBackColor = true;
            this.btn_DelInitializationString.Click += new System.EventHandler(this.btn_DelInitializationString_Click);
            // 
            // btn_SetInitializationString
            // 
            this.btn_SetInitializationString.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetInitializationString.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetInitializationString.Location = new System.Drawing.Point(494, 170);
            this.btn_SetInitializationString.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetInitializationString.Name = "btn_SetInitializationString";
            this.btn_SetInitializationString.Size = new System.Drawing.Size(50, 26);
            this.btn_SetInitializationString.TabIndex = 2;
            this.btn_SetInitializationString.Text = "Set";
            this.btn_SetInitializationString.UseVisualStyleBackColor = true;
            this.btn_SetInitializationString.Click += new System.EventHandler(this.btn_SetInitializationString_Click);
            // 
            // btn_ReadInitializationString
            // 
            this.btn_ReadInitializationString.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadInitializationString.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadInitializationString.Location = new System.Drawing.Point(432, 170);
            this.btn_ReadInitializationString.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadInitializationString.Name = "btn_ReadInitializationString";
            this.btn_ReadInitializationString.Size = new System.Drawing.Size(50, 26);
            this.btn_ReadInitializationString.TabIndex = 0;
            this.btn_ReadInitializationString.Text = "Read";
            this.btn_ReadInitializationString.UseVisualStyleBackColor = true;
            this.btn_ReadInitializationString.Click += new System.EventHandler(this.btn_ReadInitializationString_Click);
            // 
            // btn_SetCommSpeed
            // 
            this.btn_SetCommSpeed.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetCommSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetCommSpeed.Location = new System.Drawing.Point(508, 21);
            this.btn_SetCommSpeed.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetCommSpeed.Name = "btn_SetCommSpeed";
            this.btn_SetCommSpeed.Size = new System.Drawing.Size(53, 26);
            this.btn_SetCommSpeed.TabIndex = 5;
            this.btn_SetCommSpeed.Text = "Set";
            this.btn_SetCommSpeed.UseVisualStyleBackColor = true;
            this.btn_SetCommSpeed.Click += new System.EventHandler(this.btn_SetCommSpeed_Click);
            // 
            // btn_ReadCommSpeed
            // 
            this.btn_ReadCommSpeed.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadCommSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadCommSpeed.Location = new System.Drawing.Point(449, 21);
            this.btn_ReadCommSpeed.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadCommSpeed.Name = "btn_ReadCommSpeed";
            this.btn_ReadCommSpeed.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadCommSpeed.TabIndex = 4;
            this.btn_ReadCommSpeed.Text = "Read";
            this.btn_ReadCommSpeed.UseVisualStyleBackColor = true;
            this.btn_ReadCommSpeed.Click += new System.EventHandler(this.btn_ReadCommSpeed_Click);
            // 
            // cb_CommSpeed
            // 
            this.cb_CommSpeed.FormattingEnabled = true;
            this.cb_CommSpeed.Items.AddRange(new object[] {
            "(0)300",
            "(1)600",
            "(2)1200",
            "(3)2400",
            "(4)4800",
            "(5)9600",
            "(6)19200",
            "(7)38400",
            "(8)57600",
            "(9)115200"});
            this.cb_CommSpeed.Location = new System.Drawing.Point(173, 22);
            this.cb_CommSpeed.Name = "cb_CommSpeed";
            this.cb_CommSpeed.Size = new System.Drawing.Size(160, 24);
            this.cb_CommSpeed.TabIndex = 6;
            // 
            // lab_CommSpeed
            // 
            this.lab_CommSpeed.AutoSize = true;
            this.lab_CommSpeed.Location = new System.Drawing.Point(36, 26);
            this.lab_CommSpeed.Name = "lab_CommSpeed";
            this.lab_CommSpeed.Size = new System.Drawing.Size(85, 16);
            this.lab_CommSpeed.TabIndex = 3;
            this.lab_CommSpeed.Text = "Comm speed";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 19;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(527, 4);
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
            this.btn_read.Location = new System.Drawing.Point(293, 4);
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
            this.btn_Set.Location = new System.Drawing.Point(410, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // ModemConfigurationForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.panel1);
            this.Name = "ModemConfigurationForm";
            this.Load += new System.EventHandler(this.ModemConfigurationForm_Load);
            this.panel2.ResumeLayout(false);
            this.gb_ModemConfigurationObject.ResumeLayout(false);
            this.gb_ModemConfigurationObject.PerformLayout();
            this.gb_ModemProfile.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_ModemProfile)).EndInit();
            this.gb_InitializationString.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gv_InitializationString)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.GroupBox gb_ModemConfigurationObject;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Button btn_SetCommSpeed;
        protected System.Windows.Forms.Button btn_ReadCommSpeed;
        protected System.Windows.Forms.ComboBox cb_CommSpeed;
        protected System.Windows.Forms.Label lab_CommSpeed;
        protected System.Windows.Forms.GroupBox gb_InitializationString;
        protected System.Windows.Forms.DataGridView gv_InitializationString;
        protected System.Windows.Forms.Button btn_DelInitializationString;
        protected System.Windows.Forms.Button btn_SetInitializationString;
        protected System.Windows.Forms.Button btn_ReadInitializationString;
        protected System.Windows.Forms.DataGridViewTextBoxColumn col1;
        protected System.Windows.Forms.DataGridViewTextBoxColumn col2;
        protected System.Windows.Forms.DataGridViewTextBoxColumn Column1;
        protected System.Windows.Forms.GroupBox gb_ModemProfile;
        protected System.Windows.Forms.DataGridView gv_ModemProfile;
        protected System.Windows.Forms.Button btn_DelModemProfile;
        protected System.Windows.Forms.Button btn_SetModemProfile;
        protected System.Windows.Forms.Button btn_ReadModemProfile;
        protected System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
    }
}
