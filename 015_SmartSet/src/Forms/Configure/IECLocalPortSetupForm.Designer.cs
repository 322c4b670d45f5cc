namespace SmartSet.Forms.Configure
{
    partial class IECLocalPortSetupForm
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

        private void InitializeComponent()
        {
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cb_ResponseTime = new System.Windows.Forms.ComboBox();
            this.cb_PropBaud = new System.Windows.Forms.ComboBox();
            this.cb_DefaultBaud = new System.Windows.Forms.ComboBox();
            this.btn_SetDeviceAddress = new System.Windows.Forms.Button();
            this.btn_ReadDeviceAddress = new System.Windows.Forms.Button();
            this.tb_DeviceAddress = new System.Windows.Forms.TextBox();
            this.lab_DeviceAddress = new System.Windows.Forms.Label();
            this.btn_SetPassW5 = new System.Windows.Forms.Button();
            this.btn_ReadPassW5 = new System.Windows.Forms.Button();
            this.tb_PassW5 = new System.Windows.Forms.TextBox();
            this.lab_PassW5 = new System.Windows.Forms.Label();
            this.btn_SetPassP2 = new System.Windows.Forms.Button();
            this.tb_PassP2 = new System.Windows.Forms.TextBox();
            this.lab_PassP2 = new System.Windows.Forms.Label();
            this.btn_SetPassP1 = new System.Windows.Forms.Button();
            this.btn_ReadPassP1 = new System.Windows.Forms.Button();
            this.tb_PassP1 = new System.Windows.Forms.TextBox();
            this.lab_PassP1 = new System.Windows.Forms.Label();
            this.btn_SetResponseTime = new System.Windows.Forms.Button();
            this.btn_ReadResponseTime = new System.Windows.Forms.Button();
            this.lab_ResponseTime = new System.Windows.Forms.Label();
            this.btn_SetPropBaud = new System.Windows.Forms.Button();
            this.lab_PropBaud = new System.Windows.Forms.Label();
            this.btn_ReadDefaultBaud = new System.Windows.Forms.Button();
            this.lab_DefaultBaud = new System.Windows.Forms.Label();
            this.btn_SetDefaultMode = new System.Windows.Forms.Button();
            this.btn_ReadDefaultMode = new System.Windows.Forms.Button();
            this.cb_DefaultMode = new System.Windows.Forms.ComboBox();
            this.lab_DefaultMode = new System.Windows.Forms.Label();
            this.btn_ReadPassP2 = new System.Windows.Forms.Button();
            this.btn_ReadPropBaud = new System.Windows.Forms.Button();
            this.btn_SetDefaultBaud = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Size = new System.Drawing.Size(625, 46);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(417, 4);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(171, 4);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(294, 4);
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(625, 485);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Size = new System.Drawing.Size(617, 456);
            this.tabPage1.Text = "P0 Local Port Setup";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cb_ResponseTime);
            this.groupBox1.Controls.Add(this.cb_PropBaud);
            this.groupBox1.Controls.Add(this.cb_DefaultBaud);
            this.groupBox1.Controls.Add(this.btn_SetDeviceAddress);
            this.groupBox1.Controls.Add(this.btn_ReadDeviceAddress);
            this.groupBox1.Controls.Add(this.tb_DeviceAddress);
            this.groupBox1.Controls.Add(this.lab_DeviceAddress);
            this.groupBox1.Controls.Add(this.btn_SetPassW5);
            this.groupBox1.Controls.Add(this.btn_ReadPassW5);
            this.groupBox1.Controls.Add(this.tb_PassW5);
            this.groupBox1.Controls.Add(this.lab_PassW5);
            this.groupBox1.Controls.Add(this.btn_SetPassP2);
            this.groupBox1.Controls.Add(this.btn_ReadPassP2);
            this.groupBox1.Controls.Add(this.tb_PassP2);
            this.groupBox1.Controls.Add(this.lab_PassP2);
            this.groupBox1.Controls.Add(this.btn_SetPassP1);
            this.groupBox1.Controls.Add(this.btn_ReadPassP1);
            this.groupBox1.Controls.Add(this.tb_PassP1);
            this.groupBox1.Controls.Add(this.lab_PassP1);
            this.groupBox1.Controls.Add(this.btn_SetResponseTime);
            this.groupBox1.Controls.Add(this.btn_ReadResponseTime);
            this.groupBox1.Controls.Add(this.lab_ResponseTime);
            this.groupBox1.Controls.Add(this.btn_SetPropBaud);
            this.groupBox1.Controls.Add(this.btn_ReadPropBaud);
            this.groupBox1.Controls.Add(this.lab_PropBaud);
            this.groupBox1.Controls.Add(this.btn_SetDefaultBaud);
            this.groupBox1.Controls.Add(this.btn_ReadDefaultBaud);
            this.groupBox1.Controls.Add(this.lab_DefaultBaud);
            this.groupBox1.Controls.Add(this.btn_SetDefaultMode);
            this.groupBox1.Controls.Add(this.btn_ReadDefaultMode);
            this.groupBox1.Controls.Add(this.cb_DefaultMode);
            this.groupBox1.Controls.Add(this.lab_DefaultMode);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(611, 450);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // cb_ResponseTime
            // 
            this.cb_ResponseTime.FormattingEnabled = true;
            this.cb_ResponseTime.Items.AddRange(new object[] {
            "(0)  20 ms",
            "(1) 200 ms"});
            this.cb_ResponseTime.Location = new System.Drawing.Point(213, 162);
            this.cb_ResponseTime.Name = "cb_ResponseTime";
            this.cb_ResponseTime.Size = new System.Drawing.Size(100, 24);
            this.cb_ResponseTime.TabIndex = 10;
            // 
            // cb_PropBaud
            // 
            this.cb_PropBaud.FormattingEnabled = true;
            this.cb_PropBaud.Items.AddRange(new object[] {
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
            this.cb_PropBaud.Location = new System.Drawing.Point(213, 120);
            this.cb_PropBaud.Name = "cb_PropBaud";
            this.cb_PropBaud.Size = new System.Drawing.Size(100, 24);
            this.cb_PropBaud.TabIndex = 7;
            // 
            // cb_DefaultBaud
            // 
            this.cb_DefaultBaud.FormattingEnabled = true;
            this.cb_DefaultBaud.Items.AddRange(new object[] {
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
            this.cb_DefaultBaud.Location = new System.Drawing.Point(213, 77);
            this.cb_DefaultBaud.Name = "cb_DefaultBaud";
            this.cb_DefaultBaud.Size = new System.Drawing.Size(100, 24);
            this.cb_DefaultBaud.TabIndex = 4;
            // 
            // btn_SetDeviceAddress
            // 
            this.btn_SetDeviceAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetDeviceAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetDeviceAddress.Location = new System.Drawing.Point(390, 205);
            this.btn_SetDeviceAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetDeviceAddress.Name = "btn_SetDeviceAddress";
            this.btn_SetDeviceAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_SetDeviceAddress.TabIndex = 14;
            this.btn_SetDeviceAddress.Text = "Set";
            this.btn_SetDeviceAddress.UseVisualStyleBackColor = true;
            this.btn_SetDeviceAddress.Click += new System.EventHandler(this.btn_SetDeviceAddress_Click);
            // 
            // btn_ReadDeviceAddress
            // 
            this.btn_ReadDeviceAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadDeviceAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadDeviceAddress.Location = new System.Drawing.Point(333, 205);
            this.btn_ReadDeviceAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadDeviceAddress.Name = "btn_ReadDeviceAddress";
            this.btn_ReadDeviceAddress.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadDeviceAddress.TabIndex = 12;
            this.btn_ReadDeviceAddress.Text = "Read";
            this.btn_ReadDeviceAddress.UseVisualStyleBackColor = true;
            this.btn_ReadDeviceAddress.Click += new System.EventHandler(this.btn_ReadDeviceAddress_Click);
            // 
            // tb_DeviceAddress
            // 
            this.tb_DeviceAddress.Location = new System.Drawing.Point(213, 207);
            this.tb_DeviceAddress.Name = "tb_DeviceAddress";
            this.tb_DeviceAddress.Size = new System.Drawing.Size(100, 22);
            this.tb_DeviceAddress.TabIndex = 13;
            // 
            // lab_DeviceAddress
            // 
            this.lab_DeviceAddress.AutoSize = true;
            this.lab_DeviceAddress.Location = new System.Drawing.Point(73, 210);
            this.lab_DeviceAddress.Name = "lab_DeviceAddress";
            this.lab_DeviceAddress.Size = new System.Drawing.Size(96, 16);
            this.lab_DeviceAddress.TabIndex = 29;
            this.lab_DeviceAddress.Text = "Device address";
            // 
            // btn_SetPassW5
            // 
            this.btn_SetPassW5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetPassW5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetPassW5.Location = new System.Drawing.Point(390, 334);
            this.btn_SetPassW5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetPassW5.Name = "btn_SetPassW5";
            this.btn_SetPassW5.Size = new System.Drawing.Size(53, 26);
            this.btn_SetPassW5.TabIndex = 23;
            this.btn_SetPassW5.Text = "Set";
            this.btn_SetPassW5.UseVisualStyleBackColor = true;
            this.btn_SetPassW5.Click += new System.EventHandler(this.btn_SetPassW5_Click);
            // 
            // btn_ReadPassW5
            // 
            this.btn_ReadPassW5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPassW5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPassW5.Location = new System.Drawing.Point(333, 334);
            this.btn_ReadPassW5.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPassW5.Name = "btn_ReadPassW5";
            this.btn_ReadPassW5.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadPassW5.TabIndex = 21;
            this.btn_ReadPassW5.Text = "Read";
            this.btn_ReadPassW5.UseVisualStyleBackColor = true;
            this.btn_ReadPassW5.Click += new System.EventHandler(this.btn_ReadPassW5_Click);
            // 
            // tb_PassW5
            // 
            this.tb_PassW5.Location = new System.Drawing.Point(213, 336);
            this.tb_PassW5.Name = "tb_PassW5";
            this.tb_PassW5.Size = new System.Drawing.Size(100, 22);
            this.tb_PassW5.TabIndex = 22;
            // 
            // lab_PassW5
            // 
            this.lab_PassW5.AutoSize = true;
            this.lab_PassW5.Location = new System.Drawing.Point(73, 339);
            this.lab_PassW5.Name = "lab_PassW5";
            this.lab_PassW5.Size = new System.Drawing.Size(58, 16);
            this.lab_PassW5.TabIndex = 25;
            this.lab_PassW5.Text = "Pass w5";
            // 
            // btn_SetPassP2
            // 
            this.btn_SetPassP2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetPassP2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetPassP2.Location = new System.Drawing.Point(390, 291);
            this.btn_SetPassP2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetPassP2.Name = "btn_SetPassP2";
            this.btn_SetPassP2.Size = new System.Drawing.Size(53, 26);
            this.btn_SetPassP2.TabIndex = 20;
            this.btn_SetPassP2.Text = "Set";
            this.btn_SetPassP2.UseVisualStyleBackColor = true;
            this.btn_SetPassP2.Click += new System.EventHandler(this.btn_SetPassP2_Click);
            // 
            // btn_ReadPassP2
            // 
            this.btn_ReadPassP2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPassP2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPassP2.Location = new System.Drawing.Point(333, 291);
            this.btn_ReadPassP2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPassP2.Name = "btn_ReadPassP2";
            this.btn_ReadPassP2.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadPassP2.TabIndex = 18;
            this.btn_ReadPassP2.Text = "Read";
            this.btn_ReadPassP2.UseVisualStyleBackColor = true;
            this.btn_ReadPassP2.Click += new System.EventHandler(this.btn_ReadPassP2_Click);
            // 
            // tb_PassP2
            // 
            this.tb_PassP2.Location = new System.Drawing.Point(213, 293);
            this.tb_PassP2.Name = "tb_PassP2";
            this.tb_PassP2.Size = new System.Drawing.Size(100, 22);
            this.tb_PassP2.TabIndex = 19;
            // 
            // lab_PassP2
            // 
            this.lab_PassP2.AutoSize = true;
            this.lab_PassP2.Location = new System.Drawing.Point(73, 296);
            this.lab_PassP2.Name = "lab_PassP2";
            this.lab_PassP2.Size = new System.Drawing.Size(56, 16);
            this.lab_PassP2.TabIndex = 21;
            this.lab_PassP2.Text = "Pass p2";
            // 
            // btn_SetPassP1
            // 
            this.btn_SetPassP1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetPassP1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetPassP1.Location = new System.Drawing.Point(390, 248);
            this.btn_SetPassP1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetPassP1.Name = "btn_SetPassP1";
            this.btn_SetPassP1.Size = new System.Drawing.Size(53, 26);
            this.btn_SetPassP1.TabIndex = 17;
            this.btn_SetPassP1.Text = "Set";
            this.btn_SetPassP1.UseVisualStyleBackColor = true;
            this.btn_SetPassP1.Click += new System.EventHandler(this.btn_SetPassP1_Click);
            // 
            // btn_ReadPassP1
            // 
            this.btn_ReadPassP1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPassP1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPassP1.Location = new System.Drawing.Point(333, 248);
            this.btn_ReadPassP1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPassP1.Name = "btn_ReadPassP1";
            this.btn_ReadPassP1.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadPassP1.TabIndex = 15;
            this.btn_ReadPassP1.Text = "Read";
            this.btn_ReadPassP1.UseVisualStyleBackColor = true;
            this.btn_ReadPassP1.Click += new System.EventHandler(this.btn_ReadPassP1_Click);
            // 
            // tb_PassP1
            // 
            this.tb_PassP1.Location = new System.Drawing.Point(213, 250);
            this.tb_PassP1.Name = "tb_PassP1";
            this.tb_PassP1.Size = new System.Drawing.Size(100, 22);
            this.tb_PassP1.TabIndex = 16;
            // 
            // lab_PassP1
            // 
            this.lab_PassP1.AutoSize = true;
            this.lab_PassP1.Location = new System.Drawing.Point(73, 253);
            this.lab_PassP1.Name = "lab_PassP1";
            this.lab_PassP1.Size = new System.Drawing.Size(56, 16);
            this.lab_PassP1.TabIndex = 17;
            this.lab_PassP1.Text = "Pass p1";
            // 
            // btn_SetResponseTime
            // 
            this.btn_SetResponseTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetResponseTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetResponseTime.Location = new System.Drawing.Point(390, 162);
            this.btn_SetResponseTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetResponseTime.Name = "btn_SetResponseTime";
            this.btn_SetResponseTime.Size = new System.Drawing.Size(53, 26);
            this.btn_SetResponseTime.TabIndex = 11;
            this.btn_SetResponseTime.Text = "Set";
            this.btn_SetResponseTime.UseVisualStyleBackColor = true;
            this.btn_SetResponseTime.Click += new System.EventHandler(this.btn_SetResponseTime_Click);
            // 
            // btn_ReadResponseTime
            // 
            this.btn_ReadResponseTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadResponseTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadResponseTime.Location = new System.Drawing.Point(333, 162);
            this.btn_ReadResponseTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadResponseTime.Name = "btn_ReadResponseTime";
            this.btn_ReadResponseTime.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadResponseTime.TabIndex = 9;
            this.btn_ReadResponseTime.Text = "Read";
            this.btn_ReadResponseTime.UseVisualStyleBackColor = true;
            this.btn_ReadResponseTime.Click += new System.EventHandler(this.btn_ReadResponseTime_Click);
            // 
            // lab_ResponseTime
            // 
            this.lab_ResponseTime.AutoSize = true;
            this.lab_ResponseTime.Location = new System.Drawing.Point(73, 167);
            this.lab_ResponseTime.Name = "lab_ResponseTime";
            this.lab_ResponseTime.Size = new System.Drawing.Size(95, 16);
            this.lab_ResponseTime.TabIndex = 13;
            this.lab_ResponseTime.Text = "Response time";
            // 
            // btn_SetPropBaud
            // 
            this.btn_SetPropBaud.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetPropBaud.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetPropBaud.Location = new System.Drawing.Point(390, 119);
            this.btn_SetPropBaud.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetPropBaud.Name = "btn_SetPropBaud";
            this.btn_SetPropBaud.Size = new System.Drawing.Size(53, 26);
            this.btn_SetPropBaud.TabIndex = 8;
            this.btn_SetPropBaud.Text = "Set";
            this.btn_SetPropBaud.UseVisualStyleBackColor = true;
            this.btn_SetPropBaud.Click += new System.EventHandler(this.btn_SetPropBaud_Click);
            // 
            // btn_ReadPropBaud
            // 
            this.btn_ReadPropBaud.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPropBaud.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadPropBaud.Location = new System.Drawing.Point(333, 119);
            this.btn_ReadPropBaud.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPropBaud.Name = "btn_ReadPropBaud";
            this.btn_ReadPropBaud.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadPropBaud.TabIndex = 6;
            this.btn_ReadPropBaud.Text = "Read";
            this.btn_ReadPropBaud.UseVisualStyleBackColor = true;
            this.btn_ReadPropBaud.Click += new System.EventHandler(this.btn_ReadPropBaud_Click);
            // 
            // lab_PropBaud
            // 
            this.lab_PropBaud.AutoSize = true;
            this.lab_PropBaud.Location = new System.Drawing.Point(73, 124);
            this.lab_PropBaud.Name = "lab_PropBaud";
            this.lab_PropBaud.Size = new System.Drawing.Size(67, 16);
            this.lab_PropBaud.TabIndex = 9;
            this.lab_PropBaud.Text = "Prop baud";
            // 
            // btn_SetDefaultBaud
            // 
            this.btn_SetDefaultBaud.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetDefaultBaud.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetDefaultBaud.Location = new System.Drawing.Point(390, 76);
            this.btn_SetDefaultBaud.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetDefaultBaud.Name = "btn_SetDefaultBaud";
            this.btn_SetDefaultBaud.Size = new System.Drawing.Size(53, 26);
            this.btn_SetDefaultBaud.TabIndex = 5;
            this.btn_SetDefaultBaud.Text = "Set";
            this.btn_SetDefaultBaud.UseVisualStyleBackColor = true;
            this.btn_SetDefaultBaud.Click += new System.EventHandler(this.btn_SetDefaultBaud_Click);
            // 
            // btn_ReadDefaultBaud
            // 
            this.btn_ReadDefaultBaud.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadDefaultBaud.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadDefaultBaud.Location = new System.Drawing.Point(333, 76);
            this.btn_ReadDefaultBaud.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadDefaultBaud.Name = "btn_ReadDefaultBaud";
            this.btn_ReadDefaultBaud.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadDefaultBaud.TabIndex = 3;
            this.btn_ReadDefaultBaud.Text = "Read";
            this.btn_ReadDefaultBaud.UseVisualStyleBackColor = true;
            this.btn_ReadDefaultBaud.Click += new System.EventHandler(this.btn_ReadDefaultBaud_Click);
            // 
            // lab_DefaultBaud
            // 
            this.lab_DefaultBaud.AutoSize = true;
            this.lab_DefaultBaud.Location = new System.Drawing.Point(73, 81);
            this.lab_DefaultBaud.Name = "lab_DefaultBaud";
            this.lab_DefaultBaud.Size = new System.Drawing.Size(80, 16);
            this.lab_DefaultBaud.TabIndex = 5;
            this.lab_DefaultBaud.Text = "Default baud";
            // 
            // btn_SetDefaultMode
            // 
            this.btn_SetDefaultMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetDefaultMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetDefaultMode.Location = new System.Drawing.Point(390, 33);
            this.btn_SetDefaultMode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetDefaultMode.Name = "btn_SetDefaultMode";
            this.btn_SetDefaultMode.Size = new System.Drawing.Size(53, 26);
            this.btn_SetDefaultMode.TabIndex = 2;
            this.btn_SetDefaultMode.Text = "Set";
            this.btn_SetDefaultMode.UseVisualStyleBackColor = true;
            this.btn_SetDefaultMode.Click += new System.EventHandler(this.btn_SetDefaultMode_Click);
            // 
            // btn_ReadDefaultMode
            // 
            this.btn_ReadDefaultMode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadDefaultMode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadDefaultMode.Location = new System.Drawing.Point(333, 33);
            this.btn_ReadDefaultMode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadDefaultMode.Name = "btn_ReadDefaultMode";
            this.btn_ReadDefaultMode.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadDefaultMode.TabIndex = 0;
            this.btn_ReadDefaultMode.Text = "Read";
            this.btn_ReadDefaultMode.UseVisualStyleBackColor = true;
            this.btn_ReadDefaultMode.Click += new System.EventHandler(this.btn_ReadDefaultMode_Click);
            // 
            // cb_DefaultMode
            // 
            this.cb_DefaultMode.FormattingEnabled = true;
            this.cb_DefaultMode.Items.AddRange(new object[] {
            "(0)",
            "(1)",
            "(2)"});
            this.cb_DefaultMode.Location = new System.Drawing.Point(213, 34);
            this.cb_DefaultMode.Name = "cb_DefaultMode";
            this.cb_DefaultMode.Size = new System.Drawing.Size(100, 24);
            this.cb_DefaultMode.TabIndex = 1;
            // 
            // lab_DefaultMode
            // 
            this.lab_DefaultMode.AutoSize = true;
            this.lab_DefaultMode.Location = new System.Drawing.Point(73, 38);
            this.lab_DefaultMode.Name = "lab_DefaultMode";
            this.lab_DefaultMode.Size = new System.Drawing.Size(84, 16);
            this.lab_DefaultMode.TabIndex = 0;
            this.lab_DefaultMode.Text = "Default mode";
            // 
            // IECLocalPortSetupForm
            // 
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Name = "IECLocalPortSetupForm";
            this.Load += new System.EventHandler(this.IECLocalPortSetupForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Button btn_SetDeviceAddress;
        private System.Windows.Forms.Button btn_ReadDeviceAddress;
        private System.Windows.Forms.TextBox tb_DeviceAddress;
        private System.Windows.Forms.Label lab_DeviceAddress;
        private System.Windows.Forms.Button btn_SetPassW5;
        private System.Windows.Forms.Button btn_ReadPassW5;
        private System.Windows.Forms.TextBox tb_PassW5;
        private System.Windows.Forms.Label lab_PassW5;
        private System.Windows.Forms.Button btn_SetPassP2;
        private System.Windows.Forms.TextBox tb_PassP2;
        private System.Windows.Forms.Label lab_PassP2;
        private System.Windows.Forms.Button btn_SetPassP1;
        private System.Windows.Forms.Button btn_ReadPassP1;
        private System.Windows.Forms.TextBox tb_PassP1;
        private System.Windows.Forms.Label lab_PassP1;
        private System.Windows.Forms.Button btn_SetResponseTime;
        private System.Windows.Forms.Button btn_ReadResponseTime;
        private System.Windows.Forms.Label lab_ResponseTime;
        private System.Windows.Forms.Button btn_SetPropBaud;
        private System.Windows.Forms.Label lab_PropBaud;
        private System.Windows.Forms.Button btn_ReadDefaultBaud;
        private System.Windows.Forms.Label lab_DefaultBaud;
        private System.Windows.Forms.Button btn_SetDefaultMode;
        private System.Windows.Forms.Button btn_ReadDefaultMode;
        private System.Windows.Forms.ComboBox cb_DefaultMode;
        private System.Windows.Forms.Label lab_DefaultMode;
        private System.Windows.Forms.ComboBox cb_DefaultBaud;
        private System.Windows.Forms.ComboBox cb_PropBaud;
        private System.Windows.Forms.ComboBox cb_ResponseTime;
        private System.Windows.Forms.Button btn_ReadPassP2;
        private System.Windows.Forms.Button btn_ReadPropBaud;
        private System.Windows.Forms.Button btn_SetDefaultBaud;
    }
}
