namespace SmartSet.Forms.Cydelin04Gprs
{
    partial class Cydelin04GprsModemConfigForm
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
        		this.groupBox1 = new System.Windows.Forms.GroupBox();
        		this.btn_ReadGSMStrength = new System.Windows.Forms.Button();
        		this.tb_gsmStrength = new System.Windows.Forms.TextBox();
        		this.lb_GSMStrength = new System.Windows.Forms.Label();
        		this.btn_ReadIPAddress = new System.Windows.Forms.Button();
        		this.tb_IPAddress = new System.Windows.Forms.TextBox();
        		this.lab_IPAddress = new System.Windows.Forms.Label();
        		this.tabPage2 = new System.Windows.Forms.TabPage();
        		this.groupBox2 = new System.Windows.Forms.GroupBox();
        		this.button1 = new System.Windows.Forms.Button();
        		this.gb_ListOfAllowedCallers = new System.Windows.Forms.GroupBox();
        		this.label11 = new System.Windows.Forms.Label();
        		this.btn_DelListOfAllowedCalls = new System.Windows.Forms.Button();
        		this.btn_AddListOfAllowedCalls = new System.Windows.Forms.Button();
        		this.btn_SetListOfAllowedCalls = new System.Windows.Forms.Button();
        		this.btn_ReadListOfAllowedCalls = new System.Windows.Forms.Button();
        		this.tb_Call = new System.Windows.Forms.TextBox();
        		this.lb_ListOfAllowedCalls = new System.Windows.Forms.ListBox();
        		this.gb_SendDestAndMeth = new System.Windows.Forms.GroupBox();
        		this.btn_SetInactivityTimeOut = new System.Windows.Forms.Button();
        		this.btn_ReadInactivityTimeOut = new System.Windows.Forms.Button();
        		this.tb_InactivityTimeOut = new System.Windows.Forms.TextBox();
        		this.lab_InactivityTimeOut = new System.Windows.Forms.Label();
        		this.tb_Port = new System.Windows.Forms.TextBox();
        		this.label1 = new System.Windows.Forms.Label();
        		this.btn_SetSendDestAndMeth = new System.Windows.Forms.Button();
        		this.btn_ReadSendDestAndMeth = new System.Windows.Forms.Button();
        		this.cb_Message = new System.Windows.Forms.ComboBox();
        		this.lab_Message = new System.Windows.Forms.Label();
        		this.tb_Destination = new System.Windows.Forms.TextBox();
        		this.lab_Destination = new System.Windows.Forms.Label();
        		this.cb_Service = new System.Windows.Forms.ComboBox();
        		this.lab_Service = new System.Windows.Forms.Label();
        		this.gb_ModemSetUp = new System.Windows.Forms.GroupBox();
        		this.label2 = new System.Windows.Forms.Label();
        		this.tb_Password = new System.Windows.Forms.TextBox();
        		this.btn_SetPAPLogin = new System.Windows.Forms.Button();
        		this.label3 = new System.Windows.Forms.Label();
        		this.btn_ReadPAPLogin = new System.Windows.Forms.Button();
        		this.tb_UserName = new System.Windows.Forms.TextBox();
        		this.btn_ReadPinCode = new System.Windows.Forms.Button();
        		this.btn_SetPinCode = new System.Windows.Forms.Button();
        		this.btn_ReadAPN = new System.Windows.Forms.Button();
        		this.btn_SetAPN = new System.Windows.Forms.Button();
        		this.tb_APN = new System.Windows.Forms.TextBox();
        		this.tb_PinCode = new System.Windows.Forms.TextBox();
        		this.label10 = new System.Windows.Forms.Label();
        		this.label9 = new System.Windows.Forms.Label();
        		this.panel1.SuspendLayout();
        		this.tabControl1.SuspendLayout();
        		this.tabPage1.SuspendLayout();
        		this.groupBox1.SuspendLayout();
        		this.tabPage2.SuspendLayout();
        		this.groupBox2.SuspendLayout();
        		this.gb_ListOfAllowedCallers.SuspendLayout();
        		this.gb_SendDestAndMeth.SuspendLayout();
        		this.gb_ModemSetUp.SuspendLayout();
        		this.SuspendLayout();
        		// 
        		// btn_read
        		// 
        		this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
        		// 
        		// btn_Set
        		// 
        		this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
        		// 
        		// tabControl1
        		// 
        		this.tabControl1.Controls.Add(this.tabPage2);
        		this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
        		this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
        		this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
        		// 
        		// tabPage1
        		// 
        		this.tabPage1.Controls.Add(this.groupBox1);
        		this.tabPage1.Text = "Modem status";
        		// 
        		// groupBox1
        		// 
        		this.groupBox1.Controls.Add(this.btn_ReadGSMStrength);
        		this.groupBox1.Controls.Add(this.tb_gsmStrength);
        		this.groupBox1.Controls.Add(this.lb_GSMStrength);
        		this.groupBox1.Controls.Add(this.btn_ReadIPAddress);
        		this.groupBox1.Controls.Add(this.tb_IPAddress);
        		this.groupBox1.Controls.Add(this.lab_IPAddress);
        		this.groupBox1.Location = new System.Drawing.Point(54, 147);
        		this.groupBox1.Name = "groupBox1";
        		this.groupBox1.Size = new System.Drawing.Size(517, 140);
        		this.groupBox1.TabIndex = 0;
        		this.groupBox1.TabStop = false;
        		this.groupBox1.Text = "Modem status";
        		// 
        		// btn_ReadGSMStrength
        		// 
        		this.btn_ReadGSMStrength.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_ReadGSMStrength.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_ReadGSMStrength.Location = new System.Drawing.Point(341, 82);
        		this.btn_ReadGSMStrength.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_ReadGSMStrength.Name = "btn_ReadGSMStrength";
        		this.btn_ReadGSMStrength.Size = new System.Drawing.Size(53, 26);
        		this.btn_ReadGSMStrength.TabIndex = 24;
        		this.btn_ReadGSMStrength.Text = "Read";
        		this.btn_ReadGSMStrength.UseVisualStyleBackColor = true;
        		this.btn_ReadGSMStrength.Click += new System.EventHandler(this.btn_ReadGSMStrength_Click);
        		// 
        		// tb_gsmStrength
        		// 
        		this.tb_gsmStrength.Location = new System.Drawing.Point(133, 89);
        		this.tb_gsmStrength.Name = "tb_gsmStrength";
        		this.tb_gsmStrength.Size = new System.Drawing.Size(170, 22);
        		this.tb_gsmStrength.TabIndex = 23;
        		// 
        		// lb_GSMStrength
        		// 
        		this.lb_GSMStrength.AutoSize = true;
        		this.lb_GSMStrength.Location = new System.Drawing.Point(16, 92);
        		this.lb_GSMStrength.Name = "lb_GSMStrength";
        		this.lb_GSMStrength.Size = new System.Drawing.Size(89, 16);
        		this.lb_GSMStrength.TabIndex = 22;
        		this.lb_GSMStrength.Text = "GSM strength";
        		// 
        		// btn_ReadIPAddress
        		// 
        		this.btn_ReadIPAddress.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_ReadIPAddress.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_ReadIPAddress.Location = new System.Drawing.Point(341, 44);
        		this.btn_ReadIPAddress.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_ReadIPAddress.Name = "btn_ReadIPAddress";
        		this.btn_ReadIPAddress.Size = new System.Drawing.Size(53, 26);
        		this.btn_ReadIPAddress.TabIndex = 18;
        		this.btn_ReadIPAddress.Text = "Read";
        		this.btn_ReadIPAddress.UseVisualStyleBackColor = true;
        		this.btn_ReadIPAddress.Click += new System.EventHandler(this.btn_ReadIPAddress_Click);
        		// 
        		// tb_IPAddress
        		// 
        		this.tb_IPAddress.Location = new System.Drawing.Point(133, 48);
        		this.tb_IPAddress.Name = "tb_IPAddress";
        		this.tb_IPAddress.Size = new System.Drawing.Size(170, 22);
        		this.tb_IPAddress.TabIndex = 21;
        		// 
        		// lab_IPAddress
        		// 
        		this.lab_IPAddress.AutoSize = true;
        		this.lab_IPAddress.Location = new System.Drawing.Point(16, 50);
        		this.lab_IPAddress.Name = "lab_IPAddress";
        		this.lab_IPAddress.Size = new System.Drawing.Size(70, 16);
        		this.lab_IPAddress.TabIndex = 20;
        		this.lab_IPAddress.Text = "IP address";
        		// 
        		// tabPage2
        		// 
        		this.tabPage2.BackColor = System.Drawing.SystemColors.Control;
        		this.tabPage2.Controls.Add(this.groupBox2);
        		this.tabPage2.Controls.Add(this.gb_ListOfAllowedCallers);
        		this.tabPage2.Controls.Add(this.gb_SendDestAndMeth);
        		this.tabPage2.Controls.Add(this.gb_ModemSetUp);
        		this.tabPage2.Location = new System.Drawing.Point(4, 25);
        		this.tabPage2.Name = "tabPage2";
        		this.tabPage2.Size = new System.Drawing.Size(642, 490);
        		this.tabPage2.TabIndex = 1;
        		this.tabPage2.Text = "Modem setup";
        		// 
        		// groupBox2
        		// 
        		this.groupBox2.Controls.Add(this.button1);
        		this.groupBox2.Location = new System.Drawing.Point(38, 426);
        		this.groupBox2.Name = "groupBox2";
        		this.groupBox2.Size = new System.Drawing.Size(562, 61);
        		this.groupBox2.TabIndex = 19;
        		this.groupBox2.TabStop = false;
        		// 
        		// button1
        		// 
        		this.button1.Anchor = System.Windows.Forms.AnchorStyles.None;
        		this.button1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.button1.Location = new System.Drawing.Point(6, 15);
        		this.button1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.button1.Name = "button1";
        		this.button1.Size = new System.Drawing.Size(155, 38);
        		this.button1.TabIndex = 4;
        		this.button1.Tag = "2";
        		this.button1.Text = "Restart modem";
        		this.button1.UseVisualStyleBackColor = true;
        		this.button1.Click += new System.EventHandler(this.button1_Click);
        		// 
        		// gb_ListOfAllowedCallers
        		// 
        		this.gb_ListOfAllowedCallers.Controls.Add(this.label11);
        		this.gb_ListOfAllowedCallers.Controls.Add(this.btn_DelListOfAllowedCalls);
        		this.gb_ListOfAllowedCallers.Controls.Add(this.btn_AddListOfAllowedCalls);
        		this.gb_ListOfAllowedCallers.Controls.Add(this.btn_SetListOfAllowedCalls);
        		this.gb_ListOfAllowedCallers.Controls.Add(this.btn_ReadListOfAllowedCalls);
        		this.gb_ListOfAllowedCallers.Controls.Add(this.tb_Call);
        		this.gb_ListOfAllowedCallers.Controls.Add(this.lb_ListOfAllowedCalls);
        		this.gb_ListOfAllowedCallers.Location = new System.Drawing.Point(38, 300);
        		this.gb_ListOfAllowedCallers.Name = "gb_ListOfAllowedCallers";
        		this.gb_ListOfAllowedCallers.Size = new System.Drawing.Size(565, 126);
        		this.gb_ListOfAllowedCallers.TabIndex = 18;
        		this.gb_ListOfAllowedCallers.TabStop = false;
        		this.gb_ListOfAllowedCallers.Text = "White list";
        		// 
        		// label11
        		// 
        		this.label11.AutoSize = true;
        		this.label11.Location = new System.Drawing.Point(290, 23);
        		this.label11.Name = "label11";
        		this.label11.Size = new System.Drawing.Size(30, 16);
        		this.label11.TabIndex = 47;
        		this.label11.Text = "Call";
        		// 
        		// btn_DelListOfAllowedCalls
        		// 
        		this.btn_DelListOfAllowedCalls.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_DelListOfAllowedCalls.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_DelListOfAllowedCalls.Location = new System.Drawing.Point(361, 93);
        		this.btn_DelListOfAllowedCalls.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_DelListOfAllowedCalls.Name = "btn_DelListOfAllowedCalls";
        		this.btn_DelListOfAllowedCalls.Size = new System.Drawing.Size(53, 26);
        		this.btn_DelListOfAllowedCalls.TabIndex = 49;
        		this.btn_DelListOfAllowedCalls.Text = "Del";
        		this.btn_DelListOfAllowedCalls.UseVisualStyleBackColor = true;
        		this.btn_DelListOfAllowedCalls.Click += new System.EventHandler(this.btn_DelListOfAllowedCalls_Click);
        		// 
        		// btn_AddListOfAllowedCalls
        		// 
        		this.btn_AddListOfAllowedCalls.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_AddListOfAllowedCalls.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_AddListOfAllowedCalls.Location = new System.Drawing.Point(293, 93);
        		this.btn_AddListOfAllowedCalls.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_AddListOfAllowedCalls.Name = "btn_AddListOfAllowedCalls";
        		this.btn_AddListOfAllowedCalls.Size = new System.Drawing.Size(53, 26);
        		this.btn_AddListOfAllowedCalls.TabIndex = 48;
        		this.btn_AddListOfAllowedCalls.Text = "Add";
        		this.btn_AddListOfAllowedCalls.UseVisualStyleBackColor = true;
        		this.btn_AddListOfAllowedCalls.Click += new System.EventHandler(this.btn_AddListOfAllowedCalls_Click);
        		// 
        		// btn_SetListOfAllowedCalls
        		// 
        		this.btn_SetListOfAllowedCalls.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_SetListOfAllowedCalls.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_SetListOfAllowedCalls.Location = new System.Drawing.Point(443, 93);
        		this.btn_SetListOfAllowedCalls.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_SetListOfAllowedCalls.Name = "btn_SetListOfAllowedCalls";
        		this.btn_SetListOfAllowedCalls.Size = new System.Drawing.Size(53, 26);
        		this.btn_SetListOfAllowedCalls.TabIndex = 51;
        		this.btn_SetListOfAllowedCalls.Text = "Set";
        		this.btn_SetListOfAllowedCalls.UseVisualStyleBackColor = true;
        		this.btn_SetListOfAllowedCalls.Click += new System.EventHandler(this.btn_SetListOfAllowedCalls_Click);
        		// 
        		// btn_ReadListOfAllowedCalls
        		// 
        		this.btn_ReadListOfAllowedCalls.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_ReadListOfAllowedCalls.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_ReadListOfAllowedCalls.Location = new System.Drawing.Point(443, 47);
        		this.btn_ReadListOfAllowedCalls.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_ReadListOfAllowedCalls.Name = "btn_ReadListOfAllowedCalls";
        		this.btn_ReadListOfAllowedCalls.Size = new System.Drawing.Size(53, 26);
        		this.btn_ReadListOfAllowedCalls.TabIndex = 0;
        		this.btn_ReadListOfAllowedCalls.Text = "Read";
        		this.btn_ReadListOfAllowedCalls.UseVisualStyleBackColor = true;
        		this.btn_ReadListOfAllowedCalls.Click += new System.EventHandler(this.btn_ReadListOfAllowedCalls_Click);
        		// 
        		// tb_Call
        		// 
        		this.tb_Call.Location = new System.Drawing.Point(293, 51);
        		this.tb_Call.Name = "tb_Call";
        		this.tb_Call.Size = new System.Drawing.Size(121, 22);
        		this.tb_Call.TabIndex = 52;
        		// 
        		// lb_ListOfAllowedCalls
        		// 
        		this.lb_ListOfAllowedCalls.FormattingEnabled = true;
        		this.lb_ListOfAllowedCalls.ItemHeight = 16;
        		this.lb_ListOfAllowedCalls.Location = new System.Drawing.Point(6, 19);
        		this.lb_ListOfAllowedCalls.Name = "lb_ListOfAllowedCalls";
        		this.lb_ListOfAllowedCalls.Size = new System.Drawing.Size(242, 100);
        		this.lb_ListOfAllowedCalls.TabIndex = 1;
        		// 
        		// gb_SendDestAndMeth
        		// 
        		this.gb_SendDestAndMeth.Controls.Add(this.btn_SetInactivityTimeOut);
        		this.gb_SendDestAndMeth.Controls.Add(this.btn_ReadInactivityTimeOut);
        		this.gb_SendDestAndMeth.Controls.Add(this.tb_InactivityTimeOut);
        		this.gb_SendDestAndMeth.Controls.Add(this.lab_InactivityTimeOut);
        		this.gb_SendDestAndMeth.Controls.Add(this.tb_Port);
        		this.gb_SendDestAndMeth.Controls.Add(this.label1);
        		this.gb_SendDestAndMeth.Controls.Add(this.btn_SetSendDestAndMeth);
        		this.gb_SendDestAndMeth.Controls.Add(this.btn_ReadSendDestAndMeth);
        		this.gb_SendDestAndMeth.Controls.Add(this.cb_Message);
        		this.gb_SendDestAndMeth.Controls.Add(this.lab_Message);
        		this.gb_SendDestAndMeth.Controls.Add(this.tb_Destination);
        		this.gb_SendDestAndMeth.Controls.Add(this.lab_Destination);
        		this.gb_SendDestAndMeth.Controls.Add(this.cb_Service);
        		this.gb_SendDestAndMeth.Controls.Add(this.lab_Service);
        		this.gb_SendDestAndMeth.Location = new System.Drawing.Point(38, 187);
        		this.gb_SendDestAndMeth.Name = "gb_SendDestAndMeth";
        		this.gb_SendDestAndMeth.Size = new System.Drawing.Size(565, 107);
        		this.gb_SendDestAndMeth.TabIndex = 3;
        		this.gb_SendDestAndMeth.TabStop = false;
        		this.gb_SendDestAndMeth.Text = "Remote setting";
        		// 
        		// btn_SetInactivityTimeOut
        		// 
        		this.btn_SetInactivityTimeOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_SetInactivityTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_SetInactivityTimeOut.Location = new System.Drawing.Point(446, 64);
        		this.btn_SetInactivityTimeOut.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_SetInactivityTimeOut.Name = "btn_SetInactivityTimeOut";
        		this.btn_SetInactivityTimeOut.Size = new System.Drawing.Size(53, 26);
        		this.btn_SetInactivityTimeOut.TabIndex = 29;
        		this.btn_SetInactivityTimeOut.Text = "Set";
        		this.btn_SetInactivityTimeOut.UseVisualStyleBackColor = true;
        		this.btn_SetInactivityTimeOut.Click += new System.EventHandler(this.btn_SetInactivityTimeOut_Click);
        		// 
        		// btn_ReadInactivityTimeOut
        		// 
        		this.btn_ReadInactivityTimeOut.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_ReadInactivityTimeOut.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_ReadInactivityTimeOut.Location = new System.Drawing.Point(384, 63);
        		this.btn_ReadInactivityTimeOut.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_ReadInactivityTimeOut.Name = "btn_ReadInactivityTimeOut";
        		this.btn_ReadInactivityTimeOut.Size = new System.Drawing.Size(53, 26);
        		this.btn_ReadInactivityTimeOut.TabIndex = 28;
        		this.btn_ReadInactivityTimeOut.Text = "Read";
        		this.btn_ReadInactivityTimeOut.UseVisualStyleBackColor = true;
        		this.btn_ReadInactivityTimeOut.Click += new System.EventHandler(this.btn_ReadInactivityTimeOut_Click);
        		// 
        		// tb_InactivityTimeOut
        		// 
        		this.tb_InactivityTimeOut.Location = new System.Drawing.Point(145, 67);
        		this.tb_InactivityTimeOut.Name = "tb_InactivityTimeOut";
        		this.tb_InactivityTimeOut.Size = new System.Drawing.Size(188, 22);
        		this.tb_InactivityTimeOut.TabIndex = 27;
        		// 
        		// lab_InactivityTimeOut
        		// 
        		this.lab_InactivityTimeOut.AutoSize = true;
        		this.lab_InactivityTimeOut.Location = new System.Drawing.Point(30, 67);
        		this.lab_InactivityTimeOut.Name = "lab_InactivityTimeOut";
        		this.lab_InactivityTimeOut.Size = new System.Drawing.Size(109, 16);
        		this.lab_InactivityTimeOut.TabIndex = 26;
        		this.lab_InactivityTimeOut.Text = "Inactivity time out";
        		// 
        		// tb_Port
        		// 
        		this.tb_Port.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.tb_Port.Location = new System.Drawing.Point(283, 25);
        		this.tb_Port.Name = "tb_Port";
        		this.tb_Port.Size = new System.Drawing.Size(50, 21);
        		this.tb_Port.TabIndex = 8;
        		// 
        		// label1
        		// 
        		this.label1.AutoSize = true;
        		this.label1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.label1.Location = new System.Drawing.Point(267, 28);
        		this.label1.Name = "label1";
        		this.label1.Size = new System.Drawing.Size(10, 15);
        		this.label1.TabIndex = 7;
        		this.label1.Text = ":";
        		// 
        		// btn_SetSendDestAndMeth
        		// 
        		this.btn_SetSendDestAndMeth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_SetSendDestAndMeth.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_SetSendDestAndMeth.Location = new System.Drawing.Point(446, 21);
        		this.btn_SetSendDestAndMeth.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_SetSendDestAndMeth.Name = "btn_SetSendDestAndMeth";
        		this.btn_SetSendDestAndMeth.Size = new System.Drawing.Size(53, 26);
        		this.btn_SetSendDestAndMeth.TabIndex = 4;
        		this.btn_SetSendDestAndMeth.Text = "Set";
        		this.btn_SetSendDestAndMeth.UseVisualStyleBackColor = true;
        		this.btn_SetSendDestAndMeth.Click += new System.EventHandler(this.btn_SetSendDestAndMeth_Click);
        		// 
        		// btn_ReadSendDestAndMeth
        		// 
        		this.btn_ReadSendDestAndMeth.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_ReadSendDestAndMeth.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_ReadSendDestAndMeth.Location = new System.Drawing.Point(384, 21);
        		this.btn_ReadSendDestAndMeth.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_ReadSendDestAndMeth.Name = "btn_ReadSendDestAndMeth";
        		this.btn_ReadSendDestAndMeth.Size = new System.Drawing.Size(53, 26);
        		this.btn_ReadSendDestAndMeth.TabIndex = 3;
        		this.btn_ReadSendDestAndMeth.Text = "Read";
        		this.btn_ReadSendDestAndMeth.UseVisualStyleBackColor = true;
        		this.btn_ReadSendDestAndMeth.Click += new System.EventHandler(this.btn_ReadSendDestAndMeth_Click);
        		// 
        		// cb_Message
        		// 
        		this.cb_Message.FormattingEnabled = true;
        		this.cb_Message.Items.AddRange(new object[] {
        		        	"(0)COSEM APDU",
        		        	"(1)XML COSEM APDU",
        		        	"(2)NONE"});
        		this.cb_Message.Location = new System.Drawing.Point(296, 48);
        		this.cb_Message.Name = "cb_Message";
        		this.cb_Message.Size = new System.Drawing.Size(85, 24);
        		this.cb_Message.TabIndex = 2;
        		this.cb_Message.Visible = false;
        		// 
        		// lab_Message
        		// 
        		this.lab_Message.AutoSize = true;
        		this.lab_Message.Location = new System.Drawing.Point(216, 51);
        		this.lab_Message.Name = "lab_Message";
        		this.lab_Message.Size = new System.Drawing.Size(61, 16);
        		this.lab_Message.TabIndex = 6;
        		this.lab_Message.Text = "Message";
        		this.lab_Message.Visible = false;
        		// 
        		// tb_Destination
        		// 
        		this.tb_Destination.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.tb_Destination.Location = new System.Drawing.Point(144, 25);
        		this.tb_Destination.Name = "tb_Destination";
        		this.tb_Destination.Size = new System.Drawing.Size(116, 21);
        		this.tb_Destination.TabIndex = 1;
        		// 
        		// lab_Destination
        		// 
        		this.lab_Destination.AutoSize = true;
        		this.lab_Destination.Location = new System.Drawing.Point(30, 28);
        		this.lab_Destination.Name = "lab_Destination";
        		this.lab_Destination.Size = new System.Drawing.Size(53, 16);
        		this.lab_Destination.TabIndex = 4;
        		this.lab_Destination.Text = "IP&&Port";
        		// 
        		// cb_Service
        		// 
        		this.cb_Service.FormattingEnabled = true;
        		this.cb_Service.Items.AddRange(new object[] {
        		        	"(0)TCP",
        		        	"(1)UDP",
        		        	"(2)FTP",
        		        	"(3)SMTP",
        		        	"(4)SMS",
        		        	"(5)NONE"});
        		this.cb_Service.Location = new System.Drawing.Point(140, 48);
        		this.cb_Service.Name = "cb_Service";
        		this.cb_Service.Size = new System.Drawing.Size(70, 24);
        		this.cb_Service.TabIndex = 0;
        		this.cb_Service.Visible = false;
        		// 
        		// lab_Service
        		// 
        		this.lab_Service.AutoSize = true;
        		this.lab_Service.Location = new System.Drawing.Point(52, 43);
        		this.lab_Service.Name = "lab_Service";
        		this.lab_Service.Size = new System.Drawing.Size(50, 16);
        		this.lab_Service.TabIndex = 2;
        		this.lab_Service.Text = "Service";
        		this.lab_Service.Visible = false;
        		// 
        		// gb_ModemSetUp
        		// 
        		this.gb_ModemSetUp.Controls.Add(this.label2);
        		this.gb_ModemSetUp.Controls.Add(this.tb_Password);
        		this.gb_ModemSetUp.Controls.Add(this.btn_SetPAPLogin);
        		this.gb_ModemSetUp.Controls.Add(this.label3);
        		this.gb_ModemSetUp.Controls.Add(this.btn_ReadPAPLogin);
        		this.gb_ModemSetUp.Controls.Add(this.tb_UserName);
        		this.gb_ModemSetUp.Controls.Add(this.btn_ReadPinCode);
        		this.gb_ModemSetUp.Controls.Add(this.btn_SetPinCode);
        		this.gb_ModemSetUp.Controls.Add(this.btn_ReadAPN);
        		this.gb_ModemSetUp.Controls.Add(this.btn_SetAPN);
        		this.gb_ModemSetUp.Controls.Add(this.tb_APN);
        		this.gb_ModemSetUp.Controls.Add(this.tb_PinCode);
        		this.gb_ModemSetUp.Controls.Add(this.label10);
        		this.gb_ModemSetUp.Controls.Add(this.label9);
        		this.gb_ModemSetUp.Location = new System.Drawing.Point(35, 15);
        		this.gb_ModemSetUp.Name = "gb_ModemSetUp";
        		this.gb_ModemSetUp.Size = new System.Drawing.Size(565, 166);
        		this.gb_ModemSetUp.TabIndex = 2;
        		this.gb_ModemSetUp.TabStop = false;
        		this.gb_ModemSetUp.Text = "Modem setup";
        		// 
        		// label2
        		// 
        		this.label2.AutoSize = true;
        		this.label2.Location = new System.Drawing.Point(33, 98);
        		this.label2.Name = "label2";
        		this.label2.Size = new System.Drawing.Size(71, 16);
        		this.label2.TabIndex = 20;
        		this.label2.Text = "User name";
        		// 
        		// tb_Password
        		// 
        		this.tb_Password.Location = new System.Drawing.Point(142, 134);
        		this.tb_Password.MaxLength = 16;
        		this.tb_Password.Name = "tb_Password";
        		this.tb_Password.Size = new System.Drawing.Size(191, 22);
        		this.tb_Password.TabIndex = 23;
        		// 
        		// btn_SetPAPLogin
        		// 
        		this.btn_SetPAPLogin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_SetPAPLogin.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_SetPAPLogin.Location = new System.Drawing.Point(449, 116);
        		this.btn_SetPAPLogin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_SetPAPLogin.Name = "btn_SetPAPLogin";
        		this.btn_SetPAPLogin.Size = new System.Drawing.Size(53, 26);
        		this.btn_SetPAPLogin.TabIndex = 19;
        		this.btn_SetPAPLogin.Text = "Set";
        		this.btn_SetPAPLogin.UseVisualStyleBackColor = true;
        		this.btn_SetPAPLogin.Click += new System.EventHandler(this.btn_SetPAPLogin_Click);
        		// 
        		// label3
        		// 
        		this.label3.AutoSize = true;
        		this.label3.Location = new System.Drawing.Point(33, 137);
        		this.label3.Name = "label3";
        		this.label3.Size = new System.Drawing.Size(65, 16);
        		this.label3.TabIndex = 22;
        		this.label3.Text = "Password";
        		// 
        		// btn_ReadPAPLogin
        		// 
        		this.btn_ReadPAPLogin.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_ReadPAPLogin.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_ReadPAPLogin.Location = new System.Drawing.Point(387, 116);
        		this.btn_ReadPAPLogin.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_ReadPAPLogin.Name = "btn_ReadPAPLogin";
        		this.btn_ReadPAPLogin.Size = new System.Drawing.Size(53, 26);
        		this.btn_ReadPAPLogin.TabIndex = 18;
        		this.btn_ReadPAPLogin.Text = "Read";
        		this.btn_ReadPAPLogin.UseVisualStyleBackColor = true;
        		this.btn_ReadPAPLogin.Click += new System.EventHandler(this.btn_ReadPAPLogin_Click);
        		// 
        		// tb_UserName
        		// 
        		this.tb_UserName.Location = new System.Drawing.Point(142, 95);
        		this.tb_UserName.MaxLength = 20;
        		this.tb_UserName.Name = "tb_UserName";
        		this.tb_UserName.Size = new System.Drawing.Size(191, 22);
        		this.tb_UserName.TabIndex = 21;
        		// 
        		// btn_ReadPinCode
        		// 
        		this.btn_ReadPinCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_ReadPinCode.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_ReadPinCode.Location = new System.Drawing.Point(387, 59);
        		this.btn_ReadPinCode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_ReadPinCode.Name = "btn_ReadPinCode";
        		this.btn_ReadPinCode.Size = new System.Drawing.Size(53, 26);
        		this.btn_ReadPinCode.TabIndex = 16;
        		this.btn_ReadPinCode.Text = "Read";
        		this.btn_ReadPinCode.UseVisualStyleBackColor = true;
        		this.btn_ReadPinCode.Click += new System.EventHandler(this.btn_ReadPinCode_Click);
        		// 
        		// btn_SetPinCode
        		// 
        		this.btn_SetPinCode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_SetPinCode.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_SetPinCode.Location = new System.Drawing.Point(449, 59);
        		this.btn_SetPinCode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_SetPinCode.Name = "btn_SetPinCode";
        		this.btn_SetPinCode.Size = new System.Drawing.Size(53, 26);
        		this.btn_SetPinCode.TabIndex = 17;
        		this.btn_SetPinCode.Text = "Set";
        		this.btn_SetPinCode.UseVisualStyleBackColor = true;
        		this.btn_SetPinCode.Click += new System.EventHandler(this.btn_SetPinCode_Click);
        		// 
        		// btn_ReadAPN
        		// 
        		this.btn_ReadAPN.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_ReadAPN.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_ReadAPN.Location = new System.Drawing.Point(387, 25);
        		this.btn_ReadAPN.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_ReadAPN.Name = "btn_ReadAPN";
        		this.btn_ReadAPN.Size = new System.Drawing.Size(53, 26);
        		this.btn_ReadAPN.TabIndex = 14;
        		this.btn_ReadAPN.Text = "Read";
        		this.btn_ReadAPN.UseVisualStyleBackColor = true;
        		this.btn_ReadAPN.Click += new System.EventHandler(this.btn_ReadAPN_Click);
        		// 
        		// btn_SetAPN
        		// 
        		this.btn_SetAPN.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        		this.btn_SetAPN.ForeColor = System.Drawing.SystemColors.ControlText;
        		this.btn_SetAPN.Location = new System.Drawing.Point(449, 25);
        		this.btn_SetAPN.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
        		this.btn_SetAPN.Name = "btn_SetAPN";
        		this.btn_SetAPN.Size = new System.Drawing.Size(53, 26);
        		this.btn_SetAPN.TabIndex = 15;
        		this.btn_SetAPN.Text = "Set";
        		this.btn_SetAPN.UseVisualStyleBackColor = true;
        		this.btn_SetAPN.Click += new System.EventHandler(this.btn_SetAPN_Click);
        		// 
        		// tb_APN
        		// 
        		this.tb_APN.Location = new System.Drawing.Point(142, 27);
        		this.tb_APN.Name = "tb_APN";
        		this.tb_APN.Size = new System.Drawing.Size(191, 22);
        		this.tb_APN.TabIndex = 13;
        		// 
        		// tb_PinCode
        		// 
        		this.tb_PinCode.Location = new System.Drawing.Point(142, 61);
        		this.tb_PinCode.Name = "tb_PinCode";
        		this.tb_PinCode.Size = new System.Drawing.Size(191, 22);
        		this.tb_PinCode.TabIndex = 12;
        		// 
        		// label10
        		// 
        		this.label10.AutoSize = true;
        		this.label10.Location = new System.Drawing.Point(33, 64);
        		this.label10.Name = "label10";
        		this.label10.Size = new System.Drawing.Size(61, 16);
        		this.label10.TabIndex = 11;
        		this.label10.Text = "PIN code";
        		// 
        		// label9
        		// 
        		this.label9.AutoSize = true;
        		this.label9.Location = new System.Drawing.Point(33, 27);
        		this.label9.Name = "label9";
        		this.label9.Size = new System.Drawing.Size(35, 16);
        		this.label9.TabIndex = 10;
        		this.label9.Text = "APN";
        		// 
        		// Cydelin04GprsModemConfigForm
        		// 
        		this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
        		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        		this.ClientSize = new System.Drawing.Size(650, 565);
        		this.Name = "Cydelin04GprsModemConfigForm";
        		this.Text = "Cydelin04ModemStatusForm";
        		this.Load += new System.EventHandler(this.Cydelin04GprsModemConfigForm_Load);
        		this.panel1.ResumeLayout(false);
        		this.tabControl1.ResumeLayout(false);
        		this.tabPage1.ResumeLayout(false);
        		this.groupBox1.ResumeLayout(false);
        		this.groupBox1.PerformLayout();
        		this.tabPage2.ResumeLayout(false);
        		this.groupBox2.ResumeLayout(false);
        		this.gb_ListOfAllowedCallers.ResumeLayout(false);
        		this.gb_ListOfAllowedCallers.PerformLayout();
        		this.gb_SendDestAndMeth.ResumeLayout(false);
        		this.gb_SendDestAndMeth.PerformLayout();
        		this.gb_ModemSetUp.ResumeLayout(false);
        		this.gb_ModemSetUp.PerformLayout();
        		this.ResumeLayout(false);
        		
        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Button btn_ReadIPAddress;
        private System.Windows.Forms.TextBox tb_IPAddress;
        private System.Windows.Forms.Label lab_IPAddress;
        private System.Windows.Forms.TextBox tb_gsmStrength;
        private System.Windows.Forms.Label lb_GSMStrength;
        protected System.Windows.Forms.Button btn_ReadGSMStrength;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.GroupBox gb_ModemSetUp;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tb_Password;
        private System.Windows.Forms.Button btn_SetPAPLogin;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btn_ReadPAPLogin;
        private System.Windows.Forms.TextBox tb_UserName;
        private System.Windows.Forms.Button btn_ReadPinCode;
        private System.Windows.Forms.Button btn_SetPinCode;
        private System.Windows.Forms.Button btn_ReadAPN;
        private System.Windows.Forms.Button btn_SetAPN;
        private System.Windows.Forms.TextBox tb_APN;
        private System.Windows.Forms.TextBox tb_PinCode;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.GroupBox gb_SendDestAndMeth;
        private System.Windows.Forms.TextBox tb_Port;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btn_SetSendDestAndMeth;
        private System.Windows.Forms.Button btn_ReadSendDestAndMeth;
        private System.Windows.Forms.ComboBox cb_Message;
        private System.Windows.Forms.Label lab_Message;
        private System.Windows.Forms.TextBox tb_Destination;
        private System.Windows.Forms.Label lab_Destination;
        private System.Windows.Forms.ComboBox cb_Service;
        private System.Windows.Forms.Label lab_Service;
        private System.Windows.Forms.Button btn_SetInactivityTimeOut;
        private System.Windows.Forms.Button btn_ReadInactivityTimeOut;
        private System.Windows.Forms.TextBox tb_InactivityTimeOut;
        private System.Windows.Forms.Label lab_InactivityTimeOut;
        protected System.Windows.Forms.GroupBox gb_ListOfAllowedCallers;
        protected System.Windows.Forms.Label label11;
        protected System.Windows.Forms.Button btn_DelListOfAllowedCalls;
        protected System.Windows.Forms.Button btn_AddListOfAllowedCalls;
        protected System.Windows.Forms.Button btn_SetListOfAllowedCalls;
        protected System.Windows.Forms.Button btn_ReadListOfAllowedCalls;
        protected System.Windows.Forms.TextBox tb_Call;
        protected System.Windows.Forms.ListBox lb_ListOfAllowedCalls;
        private System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.Button button1;
    }
}
