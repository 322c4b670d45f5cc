namespace SmartSet.Forms.Configure
{
    partial class IecHdlcForm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnLoadFromXML = new System.Windows.Forms.Button();
            this.buttonSavetofile = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_SetDeviceAddress = new System.Windows.Forms.Button();
            this.btn_ReadDeviceAddress = new System.Windows.Forms.Button();
            this.tb_DeviceAddress = new System.Windows.Forms.TextBox();
            this.lab_DeviceAddress = new System.Windows.Forms.Label();
            this.btn_SetInactivityTimeOut = new System.Windows.Forms.Button();
            this.btn_ReadInactivityTimeOut = new System.Windows.Forms.Button();
            this.tb_InactivityTimeOut = new System.Windows.Forms.TextBox();
            this.lab_InactivityTimeOut = new System.Windows.Forms.Label();
            this.btn_SetInterOctetTimeOut = new System.Windows.Forms.Button();
            this.btn_ReadInterOctetTimeOut = new System.Windows.Forms.Button();
            this.tb_InterOctetTimeOut = new System.Windows.Forms.TextBox();
            this.lab_InterOctetTimeOut = new System.Windows.Forms.Label();
            this.btn_SetMaxInfoLengthReceive = new System.Windows.Forms.Button();
            this.btn_ReadMaxInfoLengthReceive = new System.Windows.Forms.Button();
            this.tb_MaxInfoLengthReceive = new System.Windows.Forms.TextBox();
            this.lab_MaxInfoLengthReceive = new System.Windows.Forms.Label();
            this.btn_SetMaxInfoLengthTransmit = new System.Windows.Forms.Button();
            this.btn_ReadMaxInfoLengthTransmit = new System.Windows.Forms.Button();
            this.tb_MaxInfoLengthTransmit = new System.Windows.Forms.TextBox();
            this.lab_MaxInfoLengthTransmit = new System.Windows.Forms.Label();
            this.btn_SetWindowSizeReceive = new System.Windows.Forms.Button();
            this.btn_ReadWindowSizeReceive = new System.Windows.Forms.Button();
            this.tb_WindowSizeReceive = new System.Windows.Forms.TextBox();
            this.lab_WindowSizeReceive = new System.Windows.Forms.Label();
            this.btn_SetWindowSizeTransmit = new System.Windows.Forms.Button();
            this.btn_ReadWindowSizeTransmit = new System.Windows.Forms.Button();
            this.tb_WindowSizeTransmit = new System.Windows.Forms.TextBox();
            this.lab_WindowSizeTransmit = new System.Windows.Forms.Label();
            this.btn_SetCommSpeed = new System.Windows.Forms.Button();
            this.btn_ReadCommSpeed = new System.Windows.Forms.Button();
            this.cb_CommSpeed = new System.Windows.Forms.ComboBox();
            this.lab_CommSpeed = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnLoadFromXML);
            this.panel1.Controls.Add(this.buttonSavetofile);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(625, 46);
            this.panel1.TabIndex = 2;
            // 
            // btnLoadFromXML
            // 
            this.btnLoadFromXML.Location = new System.Drawing.Point(132, 4);
            this.btnLoadFromXML.Name = "btnLoadFromXML";
            this.btnLoadFromXML.Size = new System.Drawing.Size(111, 38);
            this.btnLoadFromXML.TabIndex = 14;
            this.btnLoadFromXML.Text = "Load from XML";
            this.btnLoadFromXML.UseVisualStyleBackColor = true;
            this.btnLoadFromXML.Click += new System.EventHandler(this.btnLoadFromXML_Click);
            // 
            // buttonSavetofile
            // 
            this.buttonSavetofile.Location = new System.Drawing.Point(12, 4);
            this.buttonSavetofile.Name = "buttonSavetofile";
            this.buttonSavetofile.Size = new System.Drawing.Size(111, 38);
            this.buttonSavetofile.TabIndex = 3;
            this.buttonSavetofile.Text = "Save to XML";
            this.buttonSavetofile.UseVisualStyleBackColor = true;
            this.buttonSavetofile.Click += new System.EventHandler(this.buttonSavetofile_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(382, 4);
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
            this.btn_exit.Location = new System.Drawing.Point(504, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(381, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(625, 485);
            this.tabControl1.TabIndex = 3;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(617, 456);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "IEC HDLC Setup";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.btn_SetDeviceAddress);
            this.groupBox1.Controls.Add(this.btn_ReadDeviceAddress);
            this.groupBox1.Controls.Add(this.tb_DeviceAddress);
            this.groupBox1.Controls.Add(this.lab_DeviceAddress);
            this.groupBox1.Controls.Add(this.btn_SetInactivityTimeOut);
            this.groupBox1.Controls.Add(this.btn_ReadInactivityTimeOut);
            this.groupBox1.Controls.Add(this.tb_InactivityTimeOut);
            this.groupBox1.Controls.Add(this.lab_InactivityTimeOut);
            this.groupBox1.Controls.Add(this.btn_SetInterOctetTimeOut);
            this.groupBox1.Controls.Add(this.btn_ReadInterOctetTimeOut);
            this.groupBox1.Controls.Add(this.tb_InterOctetTimeOut);
            this.groupBox1.Controls.Add(this.lab_InterOctetTimeOut);
            this.groupBox1.Controls.Add(this.btn_SetMaxInfoLengthReceive);
            this.groupBox1.Controls.Add(this.btn_ReadMaxInfoLengthReceive);
            this.groupBox1.Controls.Add(this.tb_MaxInfoLengthReceive);
            this.groupBox1.Controls.Add(this.lab_MaxInfoLengthReceive);
            this.groupBox1.Controls.Add(this.btn_SetMaxInfoLengthTransmit);
            this.groupBox1.Controls.Add(this.btn_ReadMaxInfoLengthTransmit);
            this.groupBox1.Controls.Add(this.tb_MaxInfoLengthTransmit);
            this.groupBox1.Controls.Add(this.lab_MaxInfoLengthTransmit);
            this.groupBox1.Controls.Add(this.btn_SetWindowSizeReceive);
            this.groupBox1.Controls.Add(this.btn_ReadWindowSizeReceive);
            this.groupBox1.Controls.Add(this.tb_WindowSizeReceive);
            this.groupBox1.Controls.Add(this.lab_WindowSizeReceive);
            this.groupBox1.Controls.Add(this.btn_SetWindowSizeTransmit);
            this.groupBox1.Controls.Add(this.btn_ReadWindowSizeTransmit);
            this.groupBox1.Controls.Add(this.tb_WindowSizeTransmit);
            this.groupBox1.Controls.Add(this.lab_WindowSizeTransmit);
            this.groupBox1.Controls.Add(this.btn_SetCommSpeed);
            this.groupBox1.Controls.Add(this.btn_ReadCommSpeed);
            this.groupBox1.Controls.Add(this.cb_CommSpeed);
            this.groupBox1.Controls.Add(this.lab_CommSpeed);
            this.groupBox1.Location = new System.Drawing.Point(19, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(576, 385);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "IEC HDLC setup";
            // 
            // btn_SetDeviceAddress
            // 
            this.btn_SetDeviceAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetDeviceAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetDeviceAddress.Location = new System.Drawing.Point(483, 341);
            this.btn_SetDeviceAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetDeviceAddress.Name = "btn_SetDeviceAddress";
            this.btn_SetDeviceAddress.Size = new System.Drawing.Size(80, 26);
            this.btn_SetDeviceAddress.TabIndex = 22;
            this.btn_SetDeviceAddress.Text = "Set";
            this.btn_SetDeviceAddress.UseVisualStyleBackColor = true;
            this.btn_SetDeviceAddress.Visible = false;
            this.btn_SetDeviceAddress.Click += new System.EventHandler(this.btn_SetDeviceAddress_Click);
            // 
            // btn_ReadDeviceAddress
            // 
            this.btn_ReadDeviceAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadDeviceAddress.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadDeviceAddress.Location = new System.Drawing.Point(397, 341);
            this.btn_ReadDeviceAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadDeviceAddress.Name = "btn_ReadDeviceAddress";
            this.btn_ReadDeviceAddress.Size = new System.Drawing.Size(80, 26);
            this.btn_ReadDeviceAddress.TabIndex = 21;
            this.btn_ReadDeviceAddress.Text = "Read";
            this.btn_ReadDeviceAddress.UseVisualStyleBackColor = true;
            this.btn_ReadDeviceAddress.Click += new System.EventHandler(this.btn_ReadDeviceAddress_Click);
            // 
            // tb_DeviceAddress
            // 
            this.tb_DeviceAddress.Location = new System.Drawing.Point(285, 343);
            this.tb_DeviceAddress.Name = "tb_DeviceAddress";
            this.tb_DeviceAddress.Size = new System.Drawing.Size(100, 22);
            this.tb_DeviceAddress.TabIndex = 23;
            this.tb_DeviceAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_WindowSizeTransmit_KeyPress);
            // 
            // lab_DeviceAddress
            // 
            this.lab_DeviceAddress.Location = new System.Drawing.Point(6, 346);
            this.lab_DeviceAddress.Name = "lab_DeviceAddress";
            this.lab_DeviceAddress.Size = new System.Drawing.Size(273, 16);
            this.lab_DeviceAddress.TabIndex = 29;
            this.lab_DeviceAddress.Text = "Device address";
            this.lab_DeviceAddress.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_SetInactivityTimeOut
            // 
            this.btn_SetInactivityTimeOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetInactivityTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetInactivityTimeOut.Location = new System.Drawing.Point(483, 296);
            this.btn_SetInactivityTimeOut.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetInactivityTimeOut.Name = "btn_SetInactivityTimeOut";
            this.btn_SetInactivityTimeOut.Size = new System.Drawing.Size(80, 26);
            this.btn_SetInactivityTimeOut.TabIndex = 19;
            this.btn_SetInactivityTimeOut.Text = "Set";
            this.btn_SetInactivityTimeOut.UseVisualStyleBackColor = true;
            this.btn_SetInactivityTimeOut.Visible = false;
            this.btn_SetInactivityTimeOut.Click += new System.EventHandler(this.btn_SetInactivityTimeOut_Click);
            // 
            // btn_ReadInactivityTimeOut
            // 
            this.btn_ReadInactivityTimeOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadInactivityTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadInactivityTimeOut.Location = new System.Drawing.Point(397, 296);
            this.btn_ReadInactivityTimeOut.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadInactivityTimeOut.Name = "btn_ReadInactivityTimeOut";
            this.btn_ReadInactivityTimeOut.Size = new System.Drawing.Size(80, 26);
            this.btn_ReadInactivityTimeOut.TabIndex = 18;
            this.btn_ReadInactivityTimeOut.Text = "Read";
            this.btn_ReadInactivityTimeOut.UseVisualStyleBackColor = true;
            this.btn_ReadInactivityTimeOut.Click += new System.EventHandler(this.btn_ReadInactivityTimeOut_Click);
            // 
            // tb_InactivityTimeOut
            // 
            this.tb_InactivityTimeOut.Location = new System.Drawing.Point(285, 298);
            this.tb_InactivityTimeOut.Name = "tb_InactivityTimeOut";
            this.tb_InactivityTimeOut.Size = new System.Drawing.Size(100, 22);
            this.tb_InactivityTimeOut.TabIndex = 20;
            this.tb_InactivityTimeOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_WindowSizeTransmit_KeyPress);
            // 
            // lab_InactivityTimeOut
            // 
            this.lab_InactivityTimeOut.Location = new System.Drawing.Point(6, 301);
            this.lab_InactivityTimeOut.Name = "lab_InactivityTimeOut";
            this.lab_InactivityTimeOut.Size = new System.Drawing.Size(273, 16);
            this.lab_InactivityTimeOut.TabIndex = 25;
            this.lab_InactivityTimeOut.Text = "Inactivity time out(sec)";
            this.lab_InactivityTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_SetInterOctetTimeOut
            // 
            this.btn_SetInterOctetTimeOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetInterOctetTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetInterOctetTimeOut.Location = new System.Drawing.Point(483, 251);
            this.btn_SetInterOctetTimeOut.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetInterOctetTimeOut.Name = "btn_SetInterOctetTimeOut";
            this.btn_SetInterOctetTimeOut.Size = new System.Drawing.Size(80, 26);
            this.btn_SetInterOctetTimeOut.TabIndex = 16;
            this.btn_SetInterOctetTimeOut.Text = "Set";
            this.btn_SetInterOctetTimeOut.UseVisualStyleBackColor = true;
            this.btn_SetInterOctetTimeOut.Visible = false;
            this.btn_SetInterOctetTimeOut.Click += new System.EventHandler(this.btn_SetInterOctetTimeOut_Click);
            // 
            // btn_ReadInterOctetTimeOut
            // 
            this.btn_ReadInterOctetTimeOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadInterOctetTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadInterOctetTimeOut.Location = new System.Drawing.Point(397, 251);
            this.btn_ReadInterOctetTimeOut.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadInterOctetTimeOut.Name = "btn_ReadInterOctetTimeOut";
            this.btn_ReadInterOctetTimeOut.Size = new System.Drawing.Size(80, 26);
            this.btn_ReadInterOctetTimeOut.TabIndex = 15;
            this.btn_ReadInterOctetTimeOut.Text = "Read";
            this.btn_ReadInterOctetTimeOut.UseVisualStyleBackColor = true;
            this.btn_ReadInterOctetTimeOut.Click += new System.EventHandler(this.btn_ReadInterOctetTimeOut_Click);
            // 
            // tb_InterOctetTimeOut
            // 
            this.tb_InterOctetTimeOut.Location = new System.Drawing.Point(285, 253);
            this.tb_InterOctetTimeOut.Name = "tb_InterOctetTimeOut";
            this.tb_InterOctetTimeOut.Size = new System.Drawing.Size(100, 22);
            this.tb_InterOctetTimeOut.TabIndex = 17;
            this.tb_InterOctetTimeOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_WindowSizeTransmit_KeyPress);
            // 
            // lab_InterOctetTimeOut
            // 
            this.lab_InterOctetTimeOut.Location = new System.Drawing.Point(6, 256);
            this.lab_InterOctetTimeOut.Name = "lab_InterOctetTimeOut";
            this.lab_InterOctetTimeOut.Size = new System.Drawing.Size(273, 16);
            this.lab_InterOctetTimeOut.TabIndex = 21;
            this.lab_InterOctetTimeOut.Text = "Inter octet time out(millisec)";
            this.lab_InterOctetTimeOut.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_SetMaxInfoLengthReceive
            // 
            this.btn_SetMaxInfoLengthReceive.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMaxInfoLengthReceive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMaxInfoLengthReceive.Location = new System.Drawing.Point(483, 206);
            this.btn_SetMaxInfoLengthReceive.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMaxInfoLengthReceive.Name = "btn_SetMaxInfoLengthReceive";
            this.btn_SetMaxInfoLengthReceive.Size = new System.Drawing.Size(80, 26);
            this.btn_SetMaxInfoLengthReceive.TabIndex = 13;
            this.btn_SetMaxInfoLengthReceive.Text = "Set";
            this.btn_SetMaxInfoLengthReceive.UseVisualStyleBackColor = true;
            this.btn_SetMaxInfoLengthReceive.Visible = false;
            this.btn_SetMaxInfoLengthReceive.Click += new System.EventHandler(this.btn_SetMaxInfoLengthReceive_Click);
            // 
            // btn_ReadMaxInfoLengthReceive
            // 
            this.btn_ReadMaxInfoLengthReceive.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMaxInfoLengthReceive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMaxInfoLengthReceive.Location = new System.Drawing.Point(397, 206);
            this.btn_ReadMaxInfoLengthReceive.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMaxInfoLengthReceive.Name = "btn_ReadMaxInfoLengthReceive";
            this.btn_ReadMaxInfoLengthReceive.Size = new System.Drawing.Size(80, 26);
            this.btn_ReadMaxInfoLengthReceive.TabIndex = 12;
            this.btn_ReadMaxInfoLengthReceive.Text = "Read";
            this.btn_ReadMaxInfoLengthReceive.UseVisualStyleBackColor = true;
            this.btn_ReadMaxInfoLengthReceive.Click += new System.EventHandler(this.btn_ReadMaxInfoLengthReceive_Click);
            // 
            // tb_MaxInfoLengthReceive
            // 
            this.tb_MaxInfoLengthReceive.Location = new System.Drawing.Point(285, 208);
            this.tb_MaxInfoLengthReceive.Name = "tb_MaxInfoLengthReceive";
            this.tb_MaxInfoLengthReceive.Size = new System.Drawing.Size(100, 22);
            this.tb_MaxInfoLengthReceive.TabIndex = 14;
            this.tb_MaxInfoLengthReceive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_WindowSizeTransmit_KeyPress);
            // 
            // lab_MaxInfoLengthReceive
            // 
            this.lab_MaxInfoLengthReceive.Location = new System.Drawing.Point(6, 211);
            this.lab_MaxInfoLengthReceive.Name = "lab_MaxInfoLengthReceive";
            this.lab_MaxInfoLengthReceive.Size = new System.Drawing.Size(273, 16);
            this.lab_MaxInfoLengthReceive.TabIndex = 17;
            this.lab_MaxInfoLengthReceive.Text = "Max info length receive";
            this.lab_MaxInfoLengthReceive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_SetMaxInfoLengthTransmit
            // 
            this.btn_SetMaxInfoLengthTransmit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetMaxInfoLengthTransmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMaxInfoLengthTransmit.Location = new System.Drawing.Point(483, 161);
            this.btn_SetMaxInfoLengthTransmit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMaxInfoLengthTransmit.Name = "btn_SetMaxInfoLengthTransmit";
            this.btn_SetMaxInfoLengthTransmit.Size = new System.Drawing.Size(80, 26);
            this.btn_SetMaxInfoLengthTransmit.TabIndex = 10;
            this.btn_SetMaxInfoLengthTransmit.Text = "Set";
            this.btn_SetMaxInfoLengthTransmit.UseVisualStyleBackColor = true;
            this.btn_SetMaxInfoLengthTransmit.Visible = false;
            this.btn_SetMaxInfoLengthTransmit.Click += new System.EventHandler(this.btn_SetMaxInfoLengthTransmit_Click);
            // 
            // btn_ReadMaxInfoLengthTransmit
            // 
            this.btn_ReadMaxInfoLengthTransmit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadMaxInfoLengthTransmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMaxInfoLengthTransmit.Location = new System.Drawing.Point(397, 161);
            this.btn_ReadMaxInfoLengthTransmit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMaxInfoLengthTransmit.Name = "btn_ReadMaxInfoLengthTransmit";
            this.btn_ReadMaxInfoLengthTransmit.Size = new System.Drawing.Size(80, 26);
            this.btn_ReadMaxInfoLengthTransmit.TabIndex = 9;
            this.btn_ReadMaxInfoLengthTransmit.Text = "Read";
            this.btn_ReadMaxInfoLengthTransmit.UseVisualStyleBackColor = true;
            this.btn_ReadMaxInfoLengthTransmit.Click += new System.EventHandler(this.btn_ReadMaxInfoLengthTransmit_Click);
            // 
            // tb_MaxInfoLengthTransmit
            // 
            this.tb_MaxInfoLengthTransmit.Location = new System.Drawing.Point(285, 163);
            this.tb_MaxInfoLengthTransmit.Name = "tb_MaxInfoLengthTransmit";
            this.tb_MaxInfoLengthTransmit.Size = new System.Drawing.Size(100, 22);
            this.tb_MaxInfoLengthTransmit.TabIndex = 11;
            this.tb_MaxInfoLengthTransmit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_WindowSizeTransmit_KeyPress);
            // 
            // lab_MaxInfoLengthTransmit
            // 
            this.lab_MaxInfoLengthTransmit.Location = new System.Drawing.Point(6, 166);
            this.lab_MaxInfoLengthTransmit.Name = "lab_MaxInfoLengthTransmit";
            this.lab_MaxInfoLengthTransmit.Size = new System.Drawing.Size(273, 16);
            this.lab_MaxInfoLengthTransmit.TabIndex = 13;
            this.lab_MaxInfoLengthTransmit.Text = "Max info length transmit";
            this.lab_MaxInfoLengthTransmit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_SetWindowSizeReceive
            // 
            this.btn_SetWindowSizeReceive.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetWindowSizeReceive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetWindowSizeReceive.Location = new System.Drawing.Point(483, 116);
            this.btn_SetWindowSizeReceive.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetWindowSizeReceive.Name = "btn_SetWindowSizeReceive";
            this.btn_SetWindowSizeReceive.Size = new System.Drawing.Size(80, 26);
            this.btn_SetWindowSizeReceive.TabIndex = 7;
            this.btn_SetWindowSizeReceive.Text = "Set";
            this.btn_SetWindowSizeReceive.UseVisualStyleBackColor = true;
            this.btn_SetWindowSizeReceive.Visible = false;
            this.btn_SetWindowSizeReceive.Click += new System.EventHandler(this.btn_SetWindowSizeReceive_Click);
            // 
            // btn_ReadWindowSizeReceive
            // 
            this.btn_ReadWindowSizeReceive.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadWindowSizeReceive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadWindowSizeReceive.Location = new System.Drawing.Point(397, 116);
            this.btn_ReadWindowSizeReceive.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadWindowSizeReceive.Name = "btn_ReadWindowSizeReceive";
            this.btn_ReadWindowSizeReceive.Size = new System.Drawing.Size(80, 26);
            this.btn_ReadWindowSizeReceive.TabIndex = 6;
            this.btn_ReadWindowSizeReceive.Text = "Read";
            this.btn_ReadWindowSizeReceive.UseVisualStyleBackColor = true;
            this.btn_ReadWindowSizeReceive.Click += new System.EventHandler(this.btn_ReadWindowSizeReceive_Click);
            // 
            // tb_WindowSizeReceive
            // 
            this.tb_WindowSizeReceive.Location = new System.Drawing.Point(285, 118);
            this.tb_WindowSizeReceive.Name = "tb_WindowSizeReceive";
            this.tb_WindowSizeReceive.Size = new System.Drawing.Size(100, 22);
            this.tb_WindowSizeReceive.TabIndex = 8;
            this.tb_WindowSizeReceive.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_WindowSizeTransmit_KeyPress);
            // 
            // lab_WindowSizeReceive
            // 
            this.lab_WindowSizeReceive.Location = new System.Drawing.Point(6, 121);
            this.lab_WindowSizeReceive.Name = "lab_WindowSizeReceive";
            this.lab_WindowSizeReceive.Size = new System.Drawing.Size(273, 16);
            this.lab_WindowSizeReceive.TabIndex = 9;
            this.lab_WindowSizeReceive.Text = "Window size receive";
            this.lab_WindowSizeReceive.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_SetWindowSizeTransmit
            // 
            this.btn_SetWindowSizeTransmit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetWindowSizeTransmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetWindowSizeTransmit.Location = new System.Drawing.Point(483, 71);
            this.btn_SetWindowSizeTransmit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetWindowSizeTransmit.Name = "btn_SetWindowSizeTransmit";
            this.btn_SetWindowSizeTransmit.Size = new System.Drawing.Size(80, 26);
            this.btn_SetWindowSizeTransmit.TabIndex = 4;
            this.btn_SetWindowSizeTransmit.Text = "Set";
            this.btn_SetWindowSizeTransmit.UseVisualStyleBackColor = true;
            this.btn_SetWindowSizeTransmit.Visible = false;
            this.btn_SetWindowSizeTransmit.Click += new System.EventHandler(this.btn_SetWindowSizeTransmit_Click);
            // 
            // btn_ReadWindowSizeTransmit
            // 
            this.btn_ReadWindowSizeTransmit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadWindowSizeTransmit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadWindowSizeTransmit.Location = new System.Drawing.Point(397, 71);
            this.btn_ReadWindowSizeTransmit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadWindowSizeTransmit.Name = "btn_ReadWindowSizeTransmit";
            this.btn_ReadWindowSizeTransmit.Size = new System.Drawing.Size(80, 26);
            this.btn_ReadWindowSizeTransmit.TabIndex = 3;
            this.btn_ReadWindowSizeTransmit.Text = "Read";
            this.btn_ReadWindowSizeTransmit.UseVisualStyleBackColor = true;
            this.btn_ReadWindowSizeTransmit.Click += new System.EventHandler(this.btn_ReadWindowSizeTransmit_Click);
            // 
            // tb_WindowSizeTransmit
            // 
            this.tb_WindowSizeTransmit.Location = new System.Drawing.Point(285, 73);
            this.tb_WindowSizeTransmit.Name = "tb_WindowSizeTransmit";
            this.tb_WindowSizeTransmit.Size = new System.Drawing.Size(100, 22);
            this.tb_WindowSizeTransmit.TabIndex = 5;
            this.tb_WindowSizeTransmit.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_WindowSizeTransmit_KeyPress);
            // 
            // lab_WindowSizeTransmit
            // 
            this.lab_WindowSizeTransmit.Location = new System.Drawing.Point(6, 76);
            this.lab_WindowSizeTransmit.Name = "lab_WindowSizeTransmit";
            this.lab_WindowSizeTransmit.Size = new System.Drawing.Size(273, 16);
            this.lab_WindowSizeTransmit.TabIndex = 5;
            this.lab_WindowSizeTransmit.Text = "Window size transmit";
            this.lab_WindowSizeTransmit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_SetCommSpeed
            // 
            this.btn_SetCommSpeed.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetCommSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetCommSpeed.Location = new System.Drawing.Point(483, 26);
            this.btn_SetCommSpeed.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetCommSpeed.Name = "btn_SetCommSpeed";
            this.btn_SetCommSpeed.Size = new System.Drawing.Size(80, 26);
            this.btn_SetCommSpeed.TabIndex = 1;
            this.btn_SetCommSpeed.Text = "Set";
            this.btn_SetCommSpeed.UseVisualStyleBackColor = true;
            this.btn_SetCommSpeed.Click += new System.EventHandler(this.btn_SetCommSpeed_Click);
            // 
            // btn_ReadCommSpeed
            // 
            this.btn_ReadCommSpeed.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadCommSpeed.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadCommSpeed.Location = new System.Drawing.Point(397, 26);
            this.btn_ReadCommSpeed.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadCommSpeed.Name = "btn_ReadCommSpeed";
            this.btn_ReadCommSpeed.Size = new System.Drawing.Size(80, 26);
            this.btn_ReadCommSpeed.TabIndex = 0;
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
            this.cb_CommSpeed.Location = new System.Drawing.Point(285, 27);
            this.cb_CommSpeed.Name = "cb_CommSpeed";
            this.cb_CommSpeed.Size = new System.Drawing.Size(100, 24);
            this.cb_CommSpeed.TabIndex = 2;
            // 
            // lab_CommSpeed
            // 
            this.lab_CommSpeed.Location = new System.Drawing.Point(6, 31);
            this.lab_CommSpeed.Name = "lab_CommSpeed";
            this.lab_CommSpeed.Size = new System.Drawing.Size(273, 16);
            this.lab_CommSpeed.TabIndex = 0;
            this.lab_CommSpeed.Text = "Comm speed";
            this.lab_CommSpeed.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // IecHdlcForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(625, 531);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "IecHdlcForm";
            this.Text = "IecHdlcForm";
            this.Load += new System.EventHandler(this.IecHdlcForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_exit;
        protected System.Windows.Forms.TabPage tabPage1;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Label lab_CommSpeed;
        protected System.Windows.Forms.ComboBox cb_CommSpeed;
        protected System.Windows.Forms.Button btn_SetWindowSizeTransmit;
        protected System.Windows.Forms.Button btn_ReadWindowSizeTransmit;
        protected System.Windows.Forms.TextBox tb_WindowSizeTransmit;
        protected System.Windows.Forms.Label lab_WindowSizeTransmit;
        protected System.Windows.Forms.Button btn_SetCommSpeed;
        protected System.Windows.Forms.Button btn_ReadCommSpeed;
        protected System.Windows.Forms.Button btn_SetWindowSizeReceive;
        protected System.Windows.Forms.Button btn_ReadWindowSizeReceive;
        protected System.Windows.Forms.TextBox tb_WindowSizeReceive;
        protected System.Windows.Forms.Label lab_WindowSizeReceive;
        protected System.Windows.Forms.Button btn_SetInterOctetTimeOut;
        protected System.Windows.Forms.Button btn_ReadInterOctetTimeOut;
        protected System.Windows.Forms.TextBox tb_InterOctetTimeOut;
        protected System.Windows.Forms.Label lab_InterOctetTimeOut;
        protected System.Windows.Forms.Button btn_SetMaxInfoLengthReceive;
        protected System.Windows.Forms.Button btn_ReadMaxInfoLengthReceive;
        protected System.Windows.Forms.TextBox tb_MaxInfoLengthReceive;
        protected System.Windows.Forms.Label lab_MaxInfoLengthReceive;
        protected System.Windows.Forms.Button btn_SetMaxInfoLengthTransmit;
        protected System.Windows.Forms.Button btn_ReadMaxInfoLengthTransmit;
        protected System.Windows.Forms.TextBox tb_MaxInfoLengthTransmit;
        protected System.Windows.Forms.Label lab_MaxInfoLengthTransmit;
        protected System.Windows.Forms.Button btn_SetDeviceAddress;
        protected System.Windows.Forms.Button btn_ReadDeviceAddress;
        protected System.Windows.Forms.TextBox tb_DeviceAddress;
        protected System.Windows.Forms.Label lab_DeviceAddress;
        protected System.Windows.Forms.Button btn_SetInactivityTimeOut;
        protected System.Windows.Forms.Button btn_ReadInactivityTimeOut;
        protected System.Windows.Forms.TextBox tb_InactivityTimeOut;
        protected System.Windows.Forms.Label lab_InactivityTimeOut;
        protected System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.Button buttonSavetofile;
        private System.Windows.Forms.Button btnLoadFromXML;
    }
}
