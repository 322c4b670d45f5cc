namespace SmartSet.Forms.Configure
{
    partial class AmberParamterConfig
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmberParamterConfig));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btn_readconnwatchdog = new System.Windows.Forms.Button();
            this.btn_setconnwatchdog = new System.Windows.Forms.Button();
            this.tb_connwatchdog = new System.Windows.Forms.TextBox();
            this.lab_Connwatchdog = new System.Windows.Forms.Label();
            this.btn_readadmininout = new System.Windows.Forms.Button();
            this.btn_setadmininout = new System.Windows.Forms.Button();
            this.cb_admininout = new System.Windows.Forms.ComboBox();
            this.lab_Admininout = new System.Windows.Forms.Label();
            this.btn_readdevice8 = new System.Windows.Forms.Button();
            this.btn_readdevice4 = new System.Windows.Forms.Button();
            this.tb_device4 = new System.Windows.Forms.TextBox();
            this.tb_device8 = new System.Windows.Forms.TextBox();
            this.btn_setdevice8 = new System.Windows.Forms.Button();
            this.btn_setdevice4 = new System.Windows.Forms.Button();
            this.lab_Device4 = new System.Windows.Forms.Label();
            this.lab_Device8 = new System.Windows.Forms.Label();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_ParameterConfig = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lab_TimethresholdvoltageswellUnit = new System.Windows.Forms.Label();
            this.lab_ThreshlodvoltageswellUnit = new System.Windows.Forms.Label();
            this.lab_TimethresholdvoltagesagUnit = new System.Windows.Forms.Label();
            this.lab_ThresholdvoltagesagUnit = new System.Windows.Forms.Label();
            this.tb_Timethresholdvoltageswell = new System.Windows.Forms.TextBox();
            this.btn_Threshlodvoltageswell_set = new System.Windows.Forms.Button();
            this.tb_Threshlodvoltageswell = new System.Windows.Forms.TextBox();
            this.lab_Thresholdvoltagesag = new System.Windows.Forms.Label();
            this.btn_Timethresholdvoltageswell_read = new System.Windows.Forms.Button();
            this.lab_Timethresholdvoltagesag = new System.Windows.Forms.Label();
            this.btn_Timethresholdvoltageswell_set = new System.Windows.Forms.Button();
            this.btn_Thresholdvoltagesag_set = new System.Windows.Forms.Button();
            this.btn_Threshlodvoltageswell_read = new System.Windows.Forms.Button();
            this.btn_Thresholdvoltagesag_read = new System.Windows.Forms.Button();
            this.lab_Timethresholdvoltageswell = new System.Windows.Forms.Label();
            this.btn_Timethresholdvoltagesag_set = new System.Windows.Forms.Button();
            this.lab_Threshlodvoltageswell = new System.Windows.Forms.Label();
            this.btn_Timethresholdvoltagesag_read = new System.Windows.Forms.Button();
            this.tb_Timethresholdvoltagesag = new System.Windows.Forms.TextBox();
            this.tb_Thresholdvoltagesag = new System.Windows.Forms.TextBox();
            this.tab_ConfigObj = new System.Windows.Forms.TabPage();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.groupBox11 = new System.Windows.Forms.GroupBox();
            this.ck_Content2 = new System.Windows.Forms.CheckBox();
            this.rb_LogicName2 = new System.Windows.Forms.RadioButton();
            this.tb_AttrId2 = new System.Windows.Forms.TextBox();
            this.rb_Text2 = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_Text2 = new System.Windows.Forms.TextBox();
            this.tb_LogicName2 = new System.Windows.Forms.TextBox();
            this.groupBox9 = new System.Windows.Forms.GroupBox();
            this.ck_Content4 = new System.Windows.Forms.CheckBox();
            this.rb_LogicName4 = new System.Windows.Forms.RadioButton();
            this.tb_AttrId4 = new System.Windows.Forms.TextBox();
            this.rb_Text4 = new System.Windows.Forms.RadioButton();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_Text4 = new System.Windows.Forms.TextBox();
            this.tb_LogicName4 = new System.Windows.Forms.TextBox();
            this.groupBox8 = new System.Windows.Forms.GroupBox();
            this.ck_Content1 = new System.Windows.Forms.CheckBox();
            this.rb_LogicName1 = new System.Windows.Forms.RadioButton();
            this.tb_AttrId1 = new System.Windows.Forms.TextBox();
            this.rb_Text1 = new System.Windows.Forms.RadioButton();
            this.lab_AttrId1 = new System.Windows.Forms.Label();
            this.tb_Text1 = new System.Windows.Forms.TextBox();
            this.tb_LogicName1 = new System.Windows.Forms.TextBox();
            this.groupBox10 = new System.Windows.Forms.GroupBox();
            this.ck_Content3 = new System.Windows.Forms.CheckBox();
            this.rb_LogicName3 = new System.Windows.Forms.RadioButton();
            this.tb_AttrId3 = new System.Windows.Forms.TextBox();
            this.rb_Text3 = new System.Windows.Forms.RadioButton();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_Text3 = new System.Windows.Forms.TextBox();
            this.tb_LogicName3 = new System.Windows.Forms.TextBox();
            this.cb_ControlMode = new System.Windows.Forms.ComboBox();
            this.tb_ReconnMultiplier = new System.Windows.Forms.TextBox();
            this.tb_ReconnInterval = new System.Windows.Forms.TextBox();
            this.tb_ReconnCount = new System.Windows.Forms.TextBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ck_Bit8 = new System.Windows.Forms.CheckBox();
            this.ck_Bit7 = new System.Windows.Forms.CheckBox();
            this.ck_Bit6 = new System.Windows.Forms.CheckBox();
            this.ck_Bit5 = new System.Windows.Forms.CheckBox();
            this.ck_Bit4 = new System.Windows.Forms.CheckBox();
            this.ck_Bit3 = new System.Windows.Forms.CheckBox();
            this.ck_Bit2 = new System.Windows.Forms.CheckBox();
            this.ck_Bit1 = new System.Windows.Forms.CheckBox();
            this.ck_Bit0 = new System.Windows.Forms.CheckBox();
            this.lab_ControlMode = new System.Windows.Forms.Label();
            this.lab_ReconnMultiplier = new System.Windows.Forms.Label();
            this.lab_ReconnInterval = new System.Windows.Forms.Label();
            this.lab_ReconnCount = new System.Windows.Forms.Label();
            this.cb_OperMode = new System.Windows.Forms.ComboBox();
            this.lab_OperMode = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.tb_PortNum = new System.Windows.Forms.TextBox();
            this.lab_PortNum = new System.Windows.Forms.Label();
            this.tb_DomainMame = new System.Windows.Forms.TextBox();
            this.lab_DomainName = new System.Windows.Forms.Label();
            this.tab_Other = new System.Windows.Forms.TabPage();
            this.gb_ConfigObj = new System.Windows.Forms.GroupBox();
            this.btn_ReadConfObj = new System.Windows.Forms.Button();
            this.btn_SetConfObj = new System.Windows.Forms.Button();
            this.gb_Flags = new System.Windows.Forms.GroupBox();
            this.checkBox6 = new System.Windows.Forms.CheckBox();
            this.checkBox3 = new System.Windows.Forms.CheckBox();
            this.checkBox4 = new System.Windows.Forms.CheckBox();
            this.checkBox5 = new System.Windows.Forms.CheckBox();
            this.checkBox10 = new System.Windows.Forms.CheckBox();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.checkBox2 = new System.Windows.Forms.CheckBox();
            this.checkBox7 = new System.Windows.Forms.CheckBox();
            this.checkBox8 = new System.Windows.Forms.CheckBox();
            this.checkBox9 = new System.Windows.Forms.CheckBox();
            this.cb_GprsOperMode = new System.Windows.Forms.ComboBox();
            this.lab_GprsOperMode = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.btn_settimethreshold = new System.Windows.Forms.Button();
            this.btn_readtimethreshold = new System.Windows.Forms.Button();
            this.lab_TimethresholdUnit = new System.Windows.Forms.Label();
            this.lab_ClockshiftUnit = new System.Windows.Forms.Label();
            this.lab_Clockshift = new System.Windows.Forms.Label();
            this.tb_Timethreshold = new System.Windows.Forms.TextBox();
            this.rtb_messagetext = new System.Windows.Forms.RichTextBox();
            this.tb_Clockshift = new System.Windows.Forms.TextBox();
            this.lab_Timethreshold = new System.Windows.Forms.Label();
            this.btn_readmesstext = new System.Windows.Forms.Button();
            this.lab_messtext = new System.Windows.Forms.Label();
            this.btn_setmesstext = new System.Windows.Forms.Button();
            this.lab_Messcode = new System.Windows.Forms.Label();
            this.btn_readmesscode = new System.Windows.Forms.Button();
            this.tb_Messcode = new System.Windows.Forms.TextBox();
            this.btn_setmesscode = new System.Windows.Forms.Button();
            this.btn_setclockshift = new System.Windows.Forms.Button();
            this.btn_readclockshift = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.groupBox1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_ParameterConfig.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tab_ConfigObj.SuspendLayout();
            this.groupBox6.SuspendLayout();
            this.groupBox11.SuspendLayout();
            this.groupBox9.SuspendLayout();
            this.groupBox8.SuspendLayout();
            this.groupBox10.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tab_Other.SuspendLayout();
            this.gb_ConfigObj.SuspendLayout();
            this.gb_Flags.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.btn_readconnwatchdog);
            this.groupBox1.Controls.Add(this.btn_setconnwatchdog);
            this.groupBox1.Controls.Add(this.tb_connwatchdog);
            this.groupBox1.Controls.Add(this.lab_Connwatchdog);
            this.groupBox1.Controls.Add(this.btn_readadmininout);
            this.groupBox1.Controls.Add(this.btn_setadmininout);
            this.groupBox1.Controls.Add(this.cb_admininout);
            this.groupBox1.Controls.Add(this.lab_Admininout);
            this.groupBox1.Controls.Add(this.btn_readdevice8);
            this.groupBox1.Controls.Add(this.btn_readdevice4);
            this.groupBox1.Controls.Add(this.tb_device4);
            this.groupBox1.Controls.Add(this.tb_device8);
            this.groupBox1.Controls.Add(this.btn_setdevice8);
            this.groupBox1.Controls.Add(this.btn_setdevice4);
            this.groupBox1.Controls.Add(this.lab_Device4);
            this.groupBox1.Controls.Add(this.lab_Device8);
            this.groupBox1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox1.Location = new System.Drawing.Point(23, 28);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(578, 205);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Meter parameter";
            // 
            // btn_readconnwatchdog
            // 
            this.btn_readconnwatchdog.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_readconnwatchdog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_readconnwatchdog.Location = new System.Drawing.Point(429, 158);
            this.btn_readconnwatchdog.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_readconnwatchdog.Name = "btn_readconnwatchdog";
            this.btn_readconnwatchdog.Size = new System.Drawing.Size(53, 26);
            this.btn_readconnwatchdog.TabIndex = 16;
            this.btn_readconnwatchdog.Text = "Read";
            this.btn_readconnwatchdog.UseVisualStyleBackColor = true;
            this.btn_readconnwatchdog.Click += new System.EventHandler(this.btn_readconnwatchdog_Click);
            // 
            // btn_setconnwatchdog
            // 
            this.btn_setconnwatchdog.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setconnwatchdog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_setconnwatchdog.Location = new System.Drawing.Point(483, 158);
            this.btn_setconnwatchdog.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setconnwatchdog.Name = "btn_setconnwatchdog";
            this.btn_setconnwatchdog.Size = new System.Drawing.Size(53, 26);
            this.btn_setconnwatchdog.TabIndex = 17;
            this.btn_setconnwatchdog.Text = "Set";
            this.btn_setconnwatchdog.UseVisualStyleBackColor = true;
            this.btn_setconnwatchdog.Click += new System.EventHandler(this.btn_setconnwatchdog_Click);
            // 
            // tb_connwatchdog
            // 
            this.tb_connwatchdog.Location = new System.Drawing.Point(271, 160);
            this.tb_connwatchdog.Name = "tb_connwatchdog";
            this.tb_connwatchdog.Size = new System.Drawing.Size(125, 22);
            this.tb_connwatchdog.TabIndex = 15;
            // 
            // lab_Connwatchdog
            // 
            this.lab_Connwatchdog.AutoSize = true;
            this.lab_Connwatchdog.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Connwatchdog.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_Connwatchdog.Location = new System.Drawing.Point(41, 163);
            this.lab_Connwatchdog.Name = "lab_Connwatchdog";
            this.lab_Connwatchdog.Size = new System.Drawing.Size(185, 16);
            this.lab_Connwatchdog.TabIndex = 47;
            this.lab_Connwatchdog.Text = "Connection watchdog timer P3";
            // 
            // btn_readadmininout
            // 
            this.btn_readadmininout.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_readadmininout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_readadmininout.Location = new System.Drawing.Point(429, 108);
            this.btn_readadmininout.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_readadmininout.Name = "btn_readadmininout";
            this.btn_readadmininout.Size = new System.Drawing.Size(53, 26);
            this.btn_readadmininout.TabIndex = 13;
            this.btn_readadmininout.Text = "Read";
            this.btn_readadmininout.UseVisualStyleBackColor = true;
            this.btn_readadmininout.Click += new System.EventHandler(this.btn_readadmininout_Click);
            // 
            // btn_setadmininout
            // 
            this.btn_setadmininout.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setadmininout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_setadmininout.Location = new System.Drawing.Point(483, 108);
            this.btn_setadmininout.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setadmininout.Name = "btn_setadmininout";
            this.btn_setadmininout.Size = new System.Drawing.Size(53, 26);
            this.btn_setadmininout.TabIndex = 14;
            this.btn_setadmininout.Text = "Set";
            this.btn_setadmininout.UseVisualStyleBackColor = true;
            this.btn_setadmininout.Click += new System.EventHandler(this.btn_setadmininout_Click);
            // 
            // cb_admininout
            // 
            this.cb_admininout.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_admininout.FormattingEnabled = true;
            this.cb_admininout.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3"});
            this.cb_admininout.Location = new System.Drawing.Point(271, 109);
            this.cb_admininout.Name = "cb_admininout";
            this.cb_admininout.Size = new System.Drawing.Size(125, 24);
            this.cb_admininout.TabIndex = 12;
            this.toolTip1.SetToolTip(this.cb_admininout, resources.GetString("cb_admininout.ToolTip"));
            // 
            // lab_Admininout
            // 
            this.lab_Admininout.AutoSize = true;
            this.lab_Admininout.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Admininout.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_Admininout.Location = new System.Drawing.Point(41, 113);
            this.lab_Admininout.Name = "lab_Admininout";
            this.lab_Admininout.Size = new System.Drawing.Size(145, 16);
            this.lab_Admininout.TabIndex = 43;
            this.lab_Admininout.Text = "Administrative in/out P3";
            // 
            // btn_readdevice8
            // 
            this.btn_readdevice8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_readdevice8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_readdevice8.Location = new System.Drawing.Point(429, 97);
            this.btn_readdevice8.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_readdevice8.Name = "btn_readdevice8";
            this.btn_readdevice8.Size = new System.Drawing.Size(53, 26);
            this.btn_readdevice8.TabIndex = 4;
            this.btn_readdevice8.Text = "Read";
            this.btn_readdevice8.UseVisualStyleBackColor = true;
            this.btn_readdevice8.Visible = false;
            this.btn_readdevice8.Click += new System.EventHandler(this.btn_readdevice8_Click);
            // 
            // btn_readdevice4
            // 
            this.btn_readdevice4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_readdevice4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_readdevice4.Location = new System.Drawing.Point(429, 47);
            this.btn_readdevice4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_readdevice4.Name = "btn_readdevice4";
            this.btn_readdevice4.Size = new System.Drawing.Size(53, 26);
            this.btn_readdevice4.TabIndex = 1;
            this.btn_readdevice4.Text = "Read";
            this.btn_readdevice4.UseVisualStyleBackColor = true;
            this.btn_readdevice4.Click += new System.EventHandler(this.btn_readdevice4_Click);
            // 
            // tb_device4
            // 
            this.tb_device4.Location = new System.Drawing.Point(41, 47);
            this.tb_device4.MaxLength = 96;
            this.tb_device4.Multiline = true;
            this.tb_device4.Name = "tb_device4";
            this.tb_device4.Size = new System.Drawing.Size(355, 44);
            this.tb_device4.TabIndex = 0;
            // 
            // tb_device8
            // 
            this.tb_device8.Location = new System.Drawing.Point(41, 97);
            this.tb_device8.MaxLength = 96;
            this.tb_device8.Multiline = true;
            this.tb_device8.Name = "tb_device8";
            this.tb_device8.Size = new System.Drawing.Size(355, 44);
            this.tb_device8.TabIndex = 3;
            this.tb_device8.Visible = false;
            // 
            // btn_setdevice8
            // 
            this.btn_setdevice8.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setdevice8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_setdevice8.Location = new System.Drawing.Point(483, 97);
            this.btn_setdevice8.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setdevice8.Name = "btn_setdevice8";
            this.btn_setdevice8.Size = new System.Drawing.Size(53, 26);
            this.btn_setdevice8.TabIndex = 5;
            this.btn_setdevice8.Text = "Set";
            this.btn_setdevice8.UseVisualStyleBackColor = true;
            this.btn_setdevice8.Visible = false;
            this.btn_setdevice8.Click += new System.EventHandler(this.btn_setdevice8_Click);
            // 
            // btn_setdevice4
            // 
            this.btn_setdevice4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setdevice4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_setdevice4.Location = new System.Drawing.Point(483, 47);
            this.btn_setdevice4.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setdevice4.Name = "btn_setdevice4";
            this.btn_setdevice4.Size = new System.Drawing.Size(53, 26);
            this.btn_setdevice4.TabIndex = 2;
            this.btn_setdevice4.Text = "Set";
            this.btn_setdevice4.UseVisualStyleBackColor = true;
            this.btn_setdevice4.Click += new System.EventHandler(this.btn_setdevice4_Click);
            // 
            // lab_Device4
            // 
            this.lab_Device4.AutoSize = true;
            this.lab_Device4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Device4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_Device4.Location = new System.Drawing.Point(41, 26);
            this.lab_Device4.Name = "lab_Device4";
            this.lab_Device4.Size = new System.Drawing.Size(197, 16);
            this.lab_Device4.TabIndex = 24;
            this.lab_Device4.Text = "Device ID 4(Location information)";
            // 
            // lab_Device8
            // 
            this.lab_Device8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Device8.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_Device8.Location = new System.Drawing.Point(41, 77);
            this.lab_Device8.Name = "lab_Device8";
            this.lab_Device8.Size = new System.Drawing.Size(177, 18);
            this.lab_Device8.TabIndex = 25;
            this.lab_Device8.Text = "Device ID 8";
            this.toolTip1.SetToolTip(this.lab_Device8, "Device initial hardware, software and configuration information");
            this.lab_Device8.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_ParameterConfig);
            this.tabControl1.Controls.Add(this.tab_ConfigObj);
            this.tabControl1.Controls.Add(this.tab_Other);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(633, 519);
            this.tabControl1.TabIndex = 1;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_ParameterConfig
            // 
            this.tab_ParameterConfig.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ParameterConfig.Controls.Add(this.groupBox2);
            this.tab_ParameterConfig.Controls.Add(this.groupBox1);
            this.tab_ParameterConfig.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab_ParameterConfig.Location = new System.Drawing.Point(4, 25);
            this.tab_ParameterConfig.Name = "tab_ParameterConfig";
            this.tab_ParameterConfig.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ParameterConfig.Size = new System.Drawing.Size(625, 490);
            this.tab_ParameterConfig.TabIndex = 0;
            this.tab_ParameterConfig.Text = "Parameters configure";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.lab_TimethresholdvoltageswellUnit);
            this.groupBox2.Controls.Add(this.lab_ThreshlodvoltageswellUnit);
            this.groupBox2.Controls.Add(this.lab_TimethresholdvoltagesagUnit);
            this.groupBox2.Controls.Add(this.lab_ThresholdvoltagesagUnit);
            this.groupBox2.Controls.Add(this.tb_Timethresholdvoltageswell);
            this.groupBox2.Controls.Add(this.btn_Threshlodvoltageswell_set);
            this.groupBox2.Controls.Add(this.tb_Threshlodvoltageswell);
            this.groupBox2.Controls.Add(this.lab_Thresholdvoltagesag);
            this.groupBox2.Controls.Add(this.btn_Timethresholdvoltageswell_read);
            this.groupBox2.Controls.Add(this.lab_Timethresholdvoltagesag);
            this.groupBox2.Controls.Add(this.btn_Timethresholdvoltageswell_set);
            this.groupBox2.Controls.Add(this.btn_Thresholdvoltagesag_set);
            this.groupBox2.Controls.Add(this.btn_Threshlodvoltageswell_read);
            this.groupBox2.Controls.Add(this.btn_Thresholdvoltagesag_read);
            this.groupBox2.Controls.Add(this.lab_Timethresholdvoltageswell);
            this.groupBox2.Controls.Add(this.btn_Timethresholdvoltagesag_set);
            this.groupBox2.Controls.Add(this.lab_Threshlodvoltageswell);
            this.groupBox2.Controls.Add(this.btn_Timethresholdvoltagesag_read);
            this.groupBox2.Controls.Add(this.tb_Timethresholdvoltagesag);
            this.groupBox2.Controls.Add(this.tb_Thresholdvoltagesag);
            this.groupBox2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(23, 251);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(578, 212);
            this.groupBox2.TabIndex = 71;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Power quality";
            // 
            // lab_TimethresholdvoltageswellUnit
            // 
            this.lab_TimethresholdvoltageswellUnit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_TimethresholdvoltageswellUnit.AutoSize = true;
            this.lab_TimethresholdvoltageswellUnit.Location = new System.Drawing.Point(405, 171);
            this.lab_TimethresholdvoltageswellUnit.Name = "lab_TimethresholdvoltageswellUnit";
            this.lab_TimethresholdvoltageswellUnit.Size = new System.Drawing.Size(0, 16);
            this.lab_TimethresholdvoltageswellUnit.TabIndex = 74;
            // 
            // lab_ThreshlodvoltageswellUnit
            // 
            this.lab_ThreshlodvoltageswellUnit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_ThreshlodvoltageswellUnit.AutoSize = true;
            this.lab_ThreshlodvoltageswellUnit.Location = new System.Drawing.Point(405, 125);
            this.lab_ThreshlodvoltageswellUnit.Name = "lab_ThreshlodvoltageswellUnit";
            this.lab_ThreshlodvoltageswellUnit.Size = new System.Drawing.Size(0, 16);
            this.lab_ThreshlodvoltageswellUnit.TabIndex = 73;
            // 
            // lab_TimethresholdvoltagesagUnit
            // 
            this.lab_TimethresholdvoltagesagUnit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_TimethresholdvoltagesagUnit.AutoSize = true;
            this.lab_TimethresholdvoltagesagUnit.Location = new System.Drawing.Point(405, 79);
            this.lab_TimethresholdvoltagesagUnit.Name = "lab_TimethresholdvoltagesagUnit";
            this.lab_TimethresholdvoltagesagUnit.Size = new System.Drawing.Size(0, 16);
            this.lab_TimethresholdvoltagesagUnit.TabIndex = 72;
            // 
            // lab_ThresholdvoltagesagUnit
            // 
            this.lab_ThresholdvoltagesagUnit.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_ThresholdvoltagesagUnit.AutoSize = true;
            this.lab_ThresholdvoltagesagUnit.Location = new System.Drawing.Point(405, 33);
            this.lab_ThresholdvoltagesagUnit.Name = "lab_ThresholdvoltagesagUnit";
            this.lab_ThresholdvoltagesagUnit.Size = new System.Drawing.Size(0, 16);
            this.lab_ThresholdvoltagesagUnit.TabIndex = 71;
            // 
            // tb_Timethresholdvoltageswell
            // 
            this.tb_Timethresholdvoltageswell.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Timethresholdvoltageswell.Location = new System.Drawing.Point(273, 168);
            this.tb_Timethresholdvoltageswell.Name = "tb_Timethresholdvoltageswell";
            this.tb_Timethresholdvoltageswell.Size = new System.Drawing.Size(125, 22);
            this.tb_Timethresholdvoltageswell.TabIndex = 9;
            // 
            // btn_Threshlodvoltageswell_set
            // 
            this.btn_Threshlodvoltageswell_set.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Threshlodvoltageswell_set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Threshlodvoltageswell_set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Threshlodvoltageswell_set.Location = new System.Drawing.Point(485, 120);
            this.btn_Threshlodvoltageswell_set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Threshlodvoltageswell_set.Name = "btn_Threshlodvoltageswell_set";
            this.btn_Threshlodvoltageswell_set.Size = new System.Drawing.Size(53, 26);
            this.btn_Threshlodvoltageswell_set.TabIndex = 8;
            this.btn_Threshlodvoltageswell_set.Text = "Set";
            this.btn_Threshlodvoltageswell_set.UseVisualStyleBackColor = true;
            this.btn_Threshlodvoltageswell_set.Click += new System.EventHandler(this.btn_Threshlodvoltageswell_set_Click);
            // 
            // tb_Threshlodvoltageswell
            // 
            this.tb_Threshlodvoltageswell.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Threshlodvoltageswell.Location = new System.Drawing.Point(273, 122);
            this.tb_Threshlodvoltageswell.Name = "tb_Threshlodvoltageswell";
            this.tb_Threshlodvoltageswell.Size = new System.Drawing.Size(125, 22);
            this.tb_Threshlodvoltageswell.TabIndex = 6;
            // 
            // lab_Thresholdvoltagesag
            // 
            this.lab_Thresholdvoltagesag.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_Thresholdvoltagesag.AutoSize = true;
            this.lab_Thresholdvoltagesag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Thresholdvoltagesag.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_Thresholdvoltagesag.Location = new System.Drawing.Point(43, 33);
            this.lab_Thresholdvoltagesag.Name = "lab_Thresholdvoltagesag";
            this.lab_Thresholdvoltagesag.Size = new System.Drawing.Size(151, 16);
            this.lab_Thresholdvoltagesag.TabIndex = 55;
            this.lab_Thresholdvoltagesag.Text = "Threshold for voltage sag";
            // 
            // btn_Timethresholdvoltageswell_read
            // 
            this.btn_Timethresholdvoltageswell_read.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Timethresholdvoltageswell_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Timethresholdvoltageswell_read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Timethresholdvoltageswell_read.Location = new System.Drawing.Point(431, 166);
            this.btn_Timethresholdvoltageswell_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Timethresholdvoltageswell_read.Name = "btn_Timethresholdvoltageswell_read";
            this.btn_Timethresholdvoltageswell_read.Size = new System.Drawing.Size(53, 26);
            this.btn_Timethresholdvoltageswell_read.TabIndex = 10;
            this.btn_Timethresholdvoltageswell_read.Text = "Read";
            this.btn_Timethresholdvoltageswell_read.UseVisualStyleBackColor = true;
            this.btn_Timethresholdvoltageswell_read.Click += new System.EventHandler(this.btn_Timethresholdvoltageswell_read_Click);
            // 
            // lab_Timethresholdvoltagesag
            // 
            this.lab_Timethresholdvoltagesag.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_Timethresholdvoltagesag.AutoSize = true;
            this.lab_Timethresholdvoltagesag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Timethresholdvoltagesag.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_Timethresholdvoltagesag.Location = new System.Drawing.Point(43, 79);
            this.lab_Timethresholdvoltagesag.Name = "lab_Timethresholdvoltagesag";
            this.lab_Timethresholdvoltagesag.Size = new System.Drawing.Size(180, 16);
            this.lab_Timethresholdvoltagesag.TabIndex = 56;
            this.lab_Timethresholdvoltagesag.Text = "Time threshold for voltage sag";
            // 
            // btn_Timethresholdvoltageswell_set
            // 
            this.btn_Timethresholdvoltageswell_set.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Timethresholdvoltageswell_set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Timethresholdvoltageswell_set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Timethresholdvoltageswell_set.Location = new System.Drawing.Point(485, 166);
            this.btn_Timethresholdvoltageswell_set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Timethresholdvoltageswell_set.Name = "btn_Timethresholdvoltageswell_set";
            this.btn_Timethresholdvoltageswell_set.Size = new System.Drawing.Size(53, 26);
            this.btn_Timethresholdvoltageswell_set.TabIndex = 11;
            this.btn_Timethresholdvoltageswell_set.Text = "Set";
            this.btn_Timethresholdvoltageswell_set.UseVisualStyleBackColor = true;
            this.btn_Timethresholdvoltageswell_set.Click += new System.EventHandler(this.btn_Timethresholdvoltageswell_set_Click);
            // 
            // btn_Thresholdvoltagesag_set
            // 
            this.btn_Thresholdvoltagesag_set.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Thresholdvoltagesag_set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Thresholdvoltagesag_set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Thresholdvoltagesag_set.Location = new System.Drawing.Point(485, 28);
            this.btn_Thresholdvoltagesag_set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Thresholdvoltagesag_set.Name = "btn_Thresholdvoltagesag_set";
            this.btn_Thresholdvoltagesag_set.Size = new System.Drawing.Size(53, 26);
            this.btn_Thresholdvoltagesag_set.TabIndex = 2;
            this.btn_Thresholdvoltagesag_set.Text = "Set";
            this.btn_Thresholdvoltagesag_set.UseVisualStyleBackColor = true;
            this.btn_Thresholdvoltagesag_set.Click += new System.EventHandler(this.btn_Thresholdvoltagesag_set_Click);
            // 
            // btn_Threshlodvoltageswell_read
            // 
            this.btn_Threshlodvoltageswell_read.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Threshlodvoltageswell_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Threshlodvoltageswell_read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Threshlodvoltageswell_read.Location = new System.Drawing.Point(431, 120);
            this.btn_Threshlodvoltageswell_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Threshlodvoltageswell_read.Name = "btn_Threshlodvoltageswell_read";
            this.btn_Threshlodvoltageswell_read.Size = new System.Drawing.Size(53, 26);
            this.btn_Threshlodvoltageswell_read.TabIndex = 7;
            this.btn_Threshlodvoltageswell_read.Text = "Read";
            this.btn_Threshlodvoltageswell_read.UseVisualStyleBackColor = true;
            this.btn_Threshlodvoltageswell_read.Click += new System.EventHandler(this.btn_Threshlodvoltageswell_read_Click);
            // 
            // btn_Thresholdvoltagesag_read
            // 
            this.btn_Thresholdvoltagesag_read.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Thresholdvoltagesag_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Thresholdvoltagesag_read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Thresholdvoltagesag_read.Location = new System.Drawing.Point(431, 28);
            this.btn_Thresholdvoltagesag_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Thresholdvoltagesag_read.Name = "btn_Thresholdvoltagesag_read";
            this.btn_Thresholdvoltagesag_read.Size = new System.Drawing.Size(53, 26);
            this.btn_Thresholdvoltagesag_read.TabIndex = 1;
            this.btn_Thresholdvoltagesag_read.Text = "Read";
            this.btn_Thresholdvoltagesag_read.UseVisualStyleBackColor = true;
            this.btn_Thresholdvoltagesag_read.Click += new System.EventHandler(this.btn_Thresholdvoltagesag_read_Click);
            // 
            // lab_Timethresholdvoltageswell
            // 
            this.lab_Timethresholdvoltageswell.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_Timethresholdvoltageswell.AutoSize = true;
            this.lab_Timethresholdvoltageswell.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Timethresholdvoltageswell.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_Timethresholdvoltageswell.Location = new System.Drawing.Point(43, 171);
            this.lab_Timethresholdvoltageswell.Name = "lab_Timethresholdvoltageswell";
            this.lab_Timethresholdvoltageswell.Size = new System.Drawing.Size(188, 16);
            this.lab_Timethresholdvoltageswell.TabIndex = 64;
            this.lab_Timethresholdvoltageswell.Text = "Time threshold for voltage swell";
            // 
            // btn_Timethresholdvoltagesag_set
            // 
            this.btn_Timethresholdvoltagesag_set.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Timethresholdvoltagesag_set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Timethresholdvoltagesag_set.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Timethresholdvoltagesag_set.Location = new System.Drawing.Point(485, 74);
            this.btn_Timethresholdvoltagesag_set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Timethresholdvoltagesag_set.Name = "btn_Timethresholdvoltagesag_set";
            this.btn_Timethresholdvoltagesag_set.Size = new System.Drawing.Size(53, 26);
            this.btn_Timethresholdvoltagesag_set.TabIndex = 5;
            this.btn_Timethresholdvoltagesag_set.Text = "Set";
            this.btn_Timethresholdvoltagesag_set.UseVisualStyleBackColor = true;
            this.btn_Timethresholdvoltagesag_set.Click += new System.EventHandler(this.btn_Timethresholdvoltagesag_set_Click);
            // 
            // lab_Threshlodvoltageswell
            // 
            this.lab_Threshlodvoltageswell.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_Threshlodvoltageswell.AutoSize = true;
            this.lab_Threshlodvoltageswell.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Threshlodvoltageswell.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_Threshlodvoltageswell.Location = new System.Drawing.Point(43, 125);
            this.lab_Threshlodvoltageswell.Name = "lab_Threshlodvoltageswell";
            this.lab_Threshlodvoltageswell.Size = new System.Drawing.Size(159, 16);
            this.lab_Threshlodvoltageswell.TabIndex = 63;
            this.lab_Threshlodvoltageswell.Text = "Threshold for voltage swell";
            // 
            // btn_Timethresholdvoltagesag_read
            // 
            this.btn_Timethresholdvoltagesag_read.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_Timethresholdvoltagesag_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Timethresholdvoltagesag_read.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_Timethresholdvoltagesag_read.Location = new System.Drawing.Point(431, 74);
            this.btn_Timethresholdvoltagesag_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Timethresholdvoltagesag_read.Name = "btn_Timethresholdvoltagesag_read";
            this.btn_Timethresholdvoltagesag_read.Size = new System.Drawing.Size(53, 26);
            this.btn_Timethresholdvoltagesag_read.TabIndex = 4;
            this.btn_Timethresholdvoltagesag_read.Text = "Read";
            this.btn_Timethresholdvoltagesag_read.UseVisualStyleBackColor = true;
            this.btn_Timethresholdvoltagesag_read.Click += new System.EventHandler(this.btn_Timethresholdvoltagesag_read_Click);
            // 
            // tb_Timethresholdvoltagesag
            // 
            this.tb_Timethresholdvoltagesag.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Timethresholdvoltagesag.Location = new System.Drawing.Point(273, 76);
            this.tb_Timethresholdvoltagesag.Name = "tb_Timethresholdvoltagesag";
            this.tb_Timethresholdvoltagesag.Size = new System.Drawing.Size(125, 22);
            this.tb_Timethresholdvoltagesag.TabIndex = 3;
            // 
            // tb_Thresholdvoltagesag
            // 
            this.tb_Thresholdvoltagesag.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Thresholdvoltagesag.Location = new System.Drawing.Point(273, 30);
            this.tb_Thresholdvoltagesag.Name = "tb_Thresholdvoltagesag";
            this.tb_Thresholdvoltagesag.Size = new System.Drawing.Size(125, 22);
            this.tb_Thresholdvoltagesag.TabIndex = 0;
            // 
            // tab_ConfigObj
            // 
            this.tab_ConfigObj.BackColor = System.Drawing.SystemColors.Control;
            this.tab_ConfigObj.Controls.Add(this.groupBox6);
            this.tab_ConfigObj.Controls.Add(this.cb_ControlMode);
            this.tab_ConfigObj.Controls.Add(this.tb_ReconnMultiplier);
            this.tab_ConfigObj.Controls.Add(this.tb_ReconnInterval);
            this.tab_ConfigObj.Controls.Add(this.tb_ReconnCount);
            this.tab_ConfigObj.Controls.Add(this.groupBox5);
            this.tab_ConfigObj.Controls.Add(this.lab_ControlMode);
            this.tab_ConfigObj.Controls.Add(this.lab_ReconnMultiplier);
            this.tab_ConfigObj.Controls.Add(this.lab_ReconnInterval);
            this.tab_ConfigObj.Controls.Add(this.lab_ReconnCount);
            this.tab_ConfigObj.Controls.Add(this.cb_OperMode);
            this.tab_ConfigObj.Controls.Add(this.lab_OperMode);
            this.tab_ConfigObj.Controls.Add(this.groupBox4);
            this.tab_ConfigObj.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab_ConfigObj.Location = new System.Drawing.Point(4, 25);
            this.tab_ConfigObj.Name = "tab_ConfigObj";
            this.tab_ConfigObj.Padding = new System.Windows.Forms.Padding(3);
            this.tab_ConfigObj.Size = new System.Drawing.Size(625, 490);
            this.tab_ConfigObj.TabIndex = 3;
            this.tab_ConfigObj.Text = "Configuration object";
            // 
            // groupBox6
            // 
            this.groupBox6.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox6.Controls.Add(this.groupBox11);
            this.groupBox6.Controls.Add(this.groupBox9);
            this.groupBox6.Controls.Add(this.groupBox8);
            this.groupBox6.Controls.Add(this.groupBox10);
            this.groupBox6.Location = new System.Drawing.Point(14, 6);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(598, 212);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Message content";
            // 
            // groupBox11
            // 
            this.groupBox11.Controls.Add(this.ck_Content2);
            this.groupBox11.Controls.Add(this.rb_LogicName2);
            this.groupBox11.Controls.Add(this.tb_AttrId2);
            this.groupBox11.Controls.Add(this.rb_Text2);
            this.groupBox11.Controls.Add(this.label5);
            this.groupBox11.Controls.Add(this.tb_Text2);
            this.groupBox11.Controls.Add(this.tb_LogicName2);
            this.groupBox11.Location = new System.Drawing.Point(306, 16);
            this.groupBox11.Name = "groupBox11";
            this.groupBox11.Size = new System.Drawing.Size(278, 89);
            this.groupBox11.TabIndex = 1;
            this.groupBox11.TabStop = false;
            // 
            // ck_Content2
            // 
            this.ck_Content2.AutoSize = true;
            this.ck_Content2.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ck_Content2.Location = new System.Drawing.Point(11, -2);
            this.ck_Content2.Name = "ck_Content2";
            this.ck_Content2.Size = new System.Drawing.Size(76, 19);
            this.ck_Content2.TabIndex = 0;
            this.ck_Content2.Text = "Content2";
            this.ck_Content2.UseVisualStyleBackColor = true;
            this.ck_Content2.CheckedChanged += new System.EventHandler(this.ck_Content2_CheckedChanged);
            // 
            // rb_LogicName2
            // 
            this.rb_LogicName2.AutoSize = true;
            this.rb_LogicName2.Enabled = false;
            this.rb_LogicName2.Location = new System.Drawing.Point(11, 41);
            this.rb_LogicName2.Name = "rb_LogicName2";
            this.rb_LogicName2.Size = new System.Drawing.Size(100, 19);
            this.rb_LogicName2.TabIndex = 3;
            this.rb_LogicName2.Text = "Logical name";
            this.rb_LogicName2.UseVisualStyleBackColor = true;
            this.rb_LogicName2.CheckedChanged += new System.EventHandler(this.rb_LogicName2_CheckedChanged);
            // 
            // tb_AttrId2
            // 
            this.tb_AttrId2.Enabled = false;
            this.tb_AttrId2.Location = new System.Drawing.Point(207, 63);
            this.tb_AttrId2.MaxLength = 6;
            this.tb_AttrId2.Name = "tb_AttrId2";
            this.tb_AttrId2.Size = new System.Drawing.Size(56, 21);
            this.tb_AttrId2.TabIndex = 5;
            this.tb_AttrId2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PortNum_KeyPress);
            // 
            // rb_Text2
            // 
            this.rb_Text2.AutoSize = true;
            this.rb_Text2.Checked = true;
            this.rb_Text2.Enabled = false;
            this.rb_Text2.Location = new System.Drawing.Point(11, 19);
            this.rb_Text2.Name = "rb_Text2";
            this.rb_Text2.Size = new System.Drawing.Size(46, 19);
            this.rb_Text2.TabIndex = 1;
            this.rb_Text2.TabStop = true;
            this.rb_Text2.Text = "Text";
            this.rb_Text2.UseVisualStyleBackColor = true;
            this.rb_Text2.CheckedChanged += new System.EventHandler(this.rb_Text2_CheckedChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(204, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 15);
            this.label5.TabIndex = 6;
            this.label5.Text = "Attribute id";
            // 
            // tb_Text2
            // 
            this.tb_Text2.Enabled = false;
            this.tb_Text2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Text2.Location = new System.Drawing.Point(64, 17);
            this.tb_Text2.Multiline = true;
            this.tb_Text2.Name = "tb_Text2";
            this.tb_Text2.Size = new System.Drawing.Size(204, 22);
            this.tb_Text2.TabIndex = 2;
            // 
            // tb_LogicName2
            // 
            this.tb_LogicName2.Enabled = false;
            this.tb_LogicName2.Location = new System.Drawing.Point(30, 63);
            this.tb_LogicName2.MaxLength = 23;
            this.tb_LogicName2.Name = "tb_LogicName2";
            this.tb_LogicName2.Size = new System.Drawing.Size(135, 21);
            this.tb_LogicName2.TabIndex = 4;
            // 
            // groupBox9
            // 
            this.groupBox9.Controls.Add(this.ck_Content4);
            this.groupBox9.Controls.Add(this.rb_LogicName4);
            this.groupBox9.Controls.Add(this.tb_AttrId4);
            this.groupBox9.Controls.Add(this.rb_Text4);
            this.groupBox9.Controls.Add(this.label3);
            this.groupBox9.Controls.Add(this.tb_Text4);
            this.groupBox9.Controls.Add(this.tb_LogicName4);
            this.groupBox9.Location = new System.Drawing.Point(306, 110);
            this.groupBox9.Name = "groupBox9";
            this.groupBox9.Size = new System.Drawing.Size(278, 89);
            this.groupBox9.TabIndex = 3;
            this.groupBox9.TabStop = false;
            // 
            // ck_Content4
            // 
            this.ck_Content4.AutoSize = true;
            this.ck_Content4.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ck_Content4.Location = new System.Drawing.Point(6, -2);
            this.ck_Content4.Name = "ck_Content4";
            this.ck_Content4.Size = new System.Drawing.Size(76, 19);
            this.ck_Content4.TabIndex = 0;
            this.ck_Content4.Text = "Content4";
            this.ck_Content4.UseVisualStyleBackColor = true;
            this.ck_Content4.CheckedChanged += new System.EventHandler(this.ck_Content4_CheckedChanged);
            // 
            // rb_LogicName4
            // 
            this.rb_LogicName4.AutoSize = true;
            this.rb_LogicName4.Enabled = false;
            this.rb_LogicName4.Location = new System.Drawing.Point(11, 41);
            this.rb_LogicName4.Name = "rb_LogicName4";
            this.rb_LogicName4.Size = new System.Drawing.Size(100, 19);
            this.rb_LogicName4.TabIndex = 2;
            this.rb_LogicName4.Text = "Logical name";
            this.rb_LogicName4.UseVisualStyleBackColor = true;
            this.rb_LogicName4.CheckedChanged += new System.EventHandler(this.rb_LogicName4_CheckedChanged_1);
            // 
            // tb_AttrId4
            // 
            this.tb_AttrId4.Enabled = false;
            this.tb_AttrId4.Location = new System.Drawing.Point(207, 63);
            this.tb_AttrId4.MaxLength = 6;
            this.tb_AttrId4.Name = "tb_AttrId4";
            this.tb_AttrId4.Size = new System.Drawing.Size(56, 21);
            this.tb_AttrId4.TabIndex = 4;
            this.tb_AttrId4.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PortNum_KeyPress);
            // 
            // rb_Text4
            // 
            this.rb_Text4.AutoSize = true;
            this.rb_Text4.Checked = true;
            this.rb_Text4.Enabled = false;
            this.rb_Text4.Location = new System.Drawing.Point(11, 17);
            this.rb_Text4.Name = "rb_Text4";
            this.rb_Text4.Size = new System.Drawing.Size(46, 19);
            this.rb_Text4.TabIndex = 1;
            this.rb_Text4.TabStop = true;
            this.rb_Text4.Text = "Text";
            this.rb_Text4.UseVisualStyleBackColor = true;
            this.rb_Text4.CheckedChanged += new System.EventHandler(this.rb_Text4_CheckedChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(204, 45);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 15);
            this.label3.TabIndex = 6;
            this.label3.Text = "Attribute id";
            // 
            // tb_Text4
            // 
            this.tb_Text4.Enabled = false;
            this.tb_Text4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Text4.Location = new System.Drawing.Point(64, 17);
            this.tb_Text4.Multiline = true;
            this.tb_Text4.Name = "tb_Text4";
            this.tb_Text4.Size = new System.Drawing.Size(204, 22);
            this.tb_Text4.TabIndex = 0;
            // 
            // tb_LogicName4
            // 
            this.tb_LogicName4.Enabled = false;
            this.tb_LogicName4.Location = new System.Drawing.Point(30, 63);
            this.tb_LogicName4.MaxLength = 23;
            this.tb_LogicName4.Name = "tb_LogicName4";
            this.tb_LogicName4.Size = new System.Drawing.Size(135, 21);
            this.tb_LogicName4.TabIndex = 3;
            // 
            // groupBox8
            // 
            this.groupBox8.Controls.Add(this.ck_Content1);
            this.groupBox8.Controls.Add(this.rb_LogicName1);
            this.groupBox8.Controls.Add(this.tb_AttrId1);
            this.groupBox8.Controls.Add(this.rb_Text1);
            this.groupBox8.Controls.Add(this.lab_AttrId1);
            this.groupBox8.Controls.Add(this.tb_Text1);
            this.groupBox8.Controls.Add(this.tb_LogicName1);
            this.groupBox8.Location = new System.Drawing.Point(14, 16);
            this.groupBox8.Name = "groupBox8";
            this.groupBox8.Size = new System.Drawing.Size(278, 89);
            this.groupBox8.TabIndex = 0;
            this.groupBox8.TabStop = false;
            // 
            // ck_Content1
            // 
            this.ck_Content1.AutoSize = true;
            this.ck_Content1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ck_Content1.Location = new System.Drawing.Point(11, -2);
            this.ck_Content1.Name = "ck_Content1";
            this.ck_Content1.Size = new System.Drawing.Size(76, 19);
            this.ck_Content1.TabIndex = 0;
            this.ck_Content1.Text = "Content1";
            this.ck_Content1.UseVisualStyleBackColor = true;
            this.ck_Content1.CheckedChanged += new System.EventHandler(this.ck_Content1_CheckedChanged);
            // 
            // rb_LogicName1
            // 
            this.rb_LogicName1.AutoSize = true;
            this.rb_LogicName1.Enabled = false;
            this.rb_LogicName1.Location = new System.Drawing.Point(11, 41);
            this.rb_LogicName1.Name = "rb_LogicName1";
            this.rb_LogicName1.Size = new System.Drawing.Size(100, 19);
            this.rb_LogicName1.TabIndex = 3;
            this.rb_LogicName1.Text = "Logical name";
            this.rb_LogicName1.UseVisualStyleBackColor = true;
            this.rb_LogicName1.CheckedChanged += new System.EventHandler(this.rb_LogicName1_CheckedChanged);
            // 
            // tb_AttrId1
            // 
            this.tb_AttrId1.Enabled = false;
            this.tb_AttrId1.Location = new System.Drawing.Point(207, 63);
            this.tb_AttrId1.MaxLength = 6;
            this.tb_AttrId1.Name = "tb_AttrId1";
            this.tb_AttrId1.Size = new System.Drawing.Size(56, 21);
            this.tb_AttrId1.TabIndex = 5;
            this.tb_AttrId1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PortNum_KeyPress);
            // 
            // rb_Text1
            // 
            this.rb_Text1.AutoSize = true;
            this.rb_Text1.Checked = true;
            this.rb_Text1.Enabled = false;
            this.rb_Text1.Location = new System.Drawing.Point(11, 17);
            this.rb_Text1.Name = "rb_Text1";
            this.rb_Text1.Size = new System.Drawing.Size(46, 19);
            this.rb_Text1.TabIndex = 1;
            this.rb_Text1.TabStop = true;
            this.rb_Text1.Text = "Text";
            this.rb_Text1.UseVisualStyleBackColor = true;
            this.rb_Text1.CheckedChanged += new System.EventHandler(this.rb_Text1_CheckedChanged);
            // 
            // lab_AttrId1
            // 
            this.lab_AttrId1.AutoSize = true;
            this.lab_AttrId1.Location = new System.Drawing.Point(204, 47);
            this.lab_AttrId1.Name = "lab_AttrId1";
            this.lab_AttrId1.Size = new System.Drawing.Size(64, 15);
            this.lab_AttrId1.TabIndex = 6;
            this.lab_AttrId1.Text = "Attribute id";
            // 
            // tb_Text1
            // 
            this.tb_Text1.Enabled = false;
            this.tb_Text1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Text1.Location = new System.Drawing.Point(64, 18);
            this.tb_Text1.Multiline = true;
            this.tb_Text1.Name = "tb_Text1";
            this.tb_Text1.Size = new System.Drawing.Size(204, 22);
            this.tb_Text1.TabIndex = 2;
            // 
            // tb_LogicName1
            // 
            this.tb_LogicName1.Enabled = false;
            this.tb_LogicName1.Location = new System.Drawing.Point(30, 63);
            this.tb_LogicName1.MaxLength = 23;
            this.tb_LogicName1.Name = "tb_LogicName1";
            this.tb_LogicName1.Size = new System.Drawing.Size(135, 21);
            this.tb_LogicName1.TabIndex = 4;
            // 
            // groupBox10
            // 
            this.groupBox10.Controls.Add(this.ck_Content3);
            this.groupBox10.Controls.Add(this.rb_LogicName3);
            this.groupBox10.Controls.Add(this.tb_AttrId3);
            this.groupBox10.Controls.Add(this.rb_Text3);
            this.groupBox10.Controls.Add(this.label4);
            this.groupBox10.Controls.Add(this.tb_Text3);
            this.groupBox10.Controls.Add(this.tb_LogicName3);
            this.groupBox10.Location = new System.Drawing.Point(14, 110);
            this.groupBox10.Name = "groupBox10";
            this.groupBox10.Size = new System.Drawing.Size(278, 89);
            this.groupBox10.TabIndex = 2;
            this.groupBox10.TabStop = false;
            // 
            // ck_Content3
            // 
            this.ck_Content3.AutoSize = true;
            this.ck_Content3.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ck_Content3.Location = new System.Drawing.Point(11, -2);
            this.ck_Content3.Name = "ck_Content3";
            this.ck_Content3.Size = new System.Drawing.Size(76, 19);
            this.ck_Content3.TabIndex = 0;
            this.ck_Content3.Text = "Content3";
            this.ck_Content3.UseVisualStyleBackColor = true;
            this.ck_Content3.CheckedChanged += new System.EventHandler(this.ck_Content3_CheckedChanged);
            // 
            // rb_LogicName3
            // 
            this.rb_LogicName3.AutoSize = true;
            this.rb_LogicName3.Enabled = false;
            this.rb_LogicName3.Location = new System.Drawing.Point(11, 41);
            this.rb_LogicName3.Name = "rb_LogicName3";
            this.rb_LogicName3.Size = new System.Drawing.Size(100, 19);
            this.rb_LogicName3.TabIndex = 3;
            this.rb_LogicName3.Text = "Logical name";
            this.rb_LogicName3.UseVisualStyleBackColor = true;
            this.rb_LogicName3.CheckedChanged += new System.EventHandler(this.rb_LogicName3_CheckedChanged);
            // 
            // tb_AttrId3
            // 
            this.tb_AttrId3.Enabled = false;
            this.tb_AttrId3.Location = new System.Drawing.Point(207, 63);
            this.tb_AttrId3.MaxLength = 6;
            this.tb_AttrId3.Name = "tb_AttrId3";
            this.tb_AttrId3.Size = new System.Drawing.Size(56, 21);
            this.tb_AttrId3.TabIndex = 5;
            this.tb_AttrId3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PortNum_KeyPress);
            // 
            // rb_Text3
            // 
            this.rb_Text3.AutoSize = true;
            this.rb_Text3.Checked = true;
            this.rb_Text3.Enabled = false;
            this.rb_Text3.Location = new System.Drawing.Point(11, 17);
            this.rb_Text3.Name = "rb_Text3";
            this.rb_Text3.Size = new System.Drawing.Size(46, 19);
            this.rb_Text3.TabIndex = 1;
            this.rb_Text3.TabStop = true;
            this.rb_Text3.Text = "Text";
            this.rb_Text3.UseVisualStyleBackColor = true;
            this.rb_Text3.CheckedChanged += new System.EventHandler(this.rb_Text3_CheckedChanged);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(204, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(64, 15);
            this.label4.TabIndex = 6;
            this.label4.Text = "Attribute id";
            // 
            // tb_Text3
            // 
            this.tb_Text3.Enabled = false;
            this.tb_Text3.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_Text3.Location = new System.Drawing.Point(64, 17);
            this.tb_Text3.Multiline = true;
            this.tb_Text3.Name = "tb_Text3";
            this.tb_Text3.Size = new System.Drawing.Size(204, 22);
            this.tb_Text3.TabIndex = 2;
            // 
            // tb_LogicName3
            // 
            this.tb_LogicName3.Enabled = false;
            this.tb_LogicName3.Location = new System.Drawing.Point(30, 63);
            this.tb_LogicName3.MaxLength = 23;
            this.tb_LogicName3.Name = "tb_LogicName3";
            this.tb_LogicName3.Size = new System.Drawing.Size(135, 21);
            this.tb_LogicName3.TabIndex = 4;
            // 
            // cb_ControlMode
            // 
            this.cb_ControlMode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_ControlMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_ControlMode.FormattingEnabled = true;
            this.cb_ControlMode.Items.AddRange(new object[] {
            "None",
            "Mode_1",
            "Mode_2",
            "Mode_3",
            "Mode_4",
            "Mode_5",
            "Mode_6"});
            this.cb_ControlMode.Location = new System.Drawing.Point(490, 308);
            this.cb_ControlMode.Name = "cb_ControlMode";
            this.cb_ControlMode.Size = new System.Drawing.Size(122, 24);
            this.cb_ControlMode.TabIndex = 5;
            // 
            // tb_ReconnMultiplier
            // 
            this.tb_ReconnMultiplier.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_ReconnMultiplier.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ReconnMultiplier.Location = new System.Drawing.Point(220, 336);
            this.tb_ReconnMultiplier.Name = "tb_ReconnMultiplier";
            this.tb_ReconnMultiplier.Size = new System.Drawing.Size(88, 22);
            this.tb_ReconnMultiplier.TabIndex = 6;
            this.tb_ReconnMultiplier.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PortNum_KeyPress);
            // 
            // tb_ReconnInterval
            // 
            this.tb_ReconnInterval.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_ReconnInterval.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ReconnInterval.Location = new System.Drawing.Point(220, 309);
            this.tb_ReconnInterval.Name = "tb_ReconnInterval";
            this.tb_ReconnInterval.Size = new System.Drawing.Size(88, 22);
            this.tb_ReconnInterval.TabIndex = 4;
            this.tb_ReconnInterval.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PortNum_KeyPress);
            // 
            // tb_ReconnCount
            // 
            this.tb_ReconnCount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_ReconnCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_ReconnCount.Location = new System.Drawing.Point(220, 281);
            this.tb_ReconnCount.Name = "tb_ReconnCount";
            this.tb_ReconnCount.Size = new System.Drawing.Size(88, 22);
            this.tb_ReconnCount.TabIndex = 2;
            this.tb_ReconnCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PortNum_KeyPress);
            // 
            // groupBox5
            // 
            this.groupBox5.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox5.Controls.Add(this.ck_Bit8);
            this.groupBox5.Controls.Add(this.ck_Bit7);
            this.groupBox5.Controls.Add(this.ck_Bit6);
            this.groupBox5.Controls.Add(this.ck_Bit5);
            this.groupBox5.Controls.Add(this.ck_Bit4);
            this.groupBox5.Controls.Add(this.ck_Bit3);
            this.groupBox5.Controls.Add(this.ck_Bit2);
            this.groupBox5.Controls.Add(this.ck_Bit1);
            this.groupBox5.Controls.Add(this.ck_Bit0);
            this.groupBox5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox5.Location = new System.Drawing.Point(14, 360);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(598, 109);
            this.groupBox5.TabIndex = 7;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Flags";
            // 
            // ck_Bit8
            // 
            this.ck_Bit8.AutoSize = true;
            this.ck_Bit8.Location = new System.Drawing.Point(415, 81);
            this.ck_Bit8.Name = "ck_Bit8";
            this.ck_Bit8.Size = new System.Drawing.Size(150, 20);
            this.ck_Bit8.TabIndex = 8;
            this.ck_Bit8.Text = "Enable CSD wake up";
            this.ck_Bit8.UseVisualStyleBackColor = true;
            // 
            // ck_Bit7
            // 
            this.ck_Bit7.AutoSize = true;
            this.ck_Bit7.Location = new System.Drawing.Point(205, 81);
            this.ck_Bit7.Name = "ck_Bit7";
            this.ck_Bit7.Size = new System.Drawing.Size(152, 20);
            this.ck_Bit7.TabIndex = 7;
            this.ck_Bit7.Text = "Enable SMS wake up";
            this.ck_Bit7.UseVisualStyleBackColor = true;
            // 
            // ck_Bit6
            // 
            this.ck_Bit6.AutoSize = true;
            this.ck_Bit6.Location = new System.Drawing.Point(13, 81);
            this.ck_Bit6.Name = "ck_Bit6";
            this.ck_Bit6.Size = new System.Drawing.Size(152, 20);
            this.ck_Bit6.TabIndex = 6;
            this.ck_Bit6.Text = "HLS 3 4 on p3 enable";
            this.ck_Bit6.UseVisualStyleBackColor = true;
            // 
            // ck_Bit5
            // 
            this.ck_Bit5.AutoSize = true;
            this.ck_Bit5.Location = new System.Drawing.Point(415, 52);
            this.ck_Bit5.Name = "ck_Bit5";
            this.ck_Bit5.Size = new System.Drawing.Size(85, 20);
            this.ck_Bit5.TabIndex = 5;
            this.ck_Bit5.Text = "P0 enable";
            this.ck_Bit5.UseVisualStyleBackColor = true;
            // 
            // ck_Bit4
            // 
            this.ck_Bit4.AutoSize = true;
            this.ck_Bit4.Location = new System.Drawing.Point(205, 52);
            this.ck_Bit4.Name = "ck_Bit4";
            this.ck_Bit4.Size = new System.Drawing.Size(179, 20);
            this.ck_Bit4.TabIndex = 4;
            this.ck_Bit4.Text = "Send power up notification";
            this.ck_Bit4.UseVisualStyleBackColor = true;
            // 
            // ck_Bit3
            // 
            this.ck_Bit3.AutoSize = true;
            this.ck_Bit3.Location = new System.Drawing.Point(13, 52);
            this.ck_Bit3.Name = "ck_Bit3";
            this.ck_Bit3.Size = new System.Drawing.Size(163, 20);
            this.ck_Bit3.TabIndex = 3;
            this.ck_Bit3.Text = "Send comm notification";
            this.ck_Bit3.UseVisualStyleBackColor = true;
            // 
            // ck_Bit2
            // 
            this.ck_Bit2.AutoSize = true;
            this.ck_Bit2.Location = new System.Drawing.Point(415, 23);
            this.ck_Bit2.Name = "ck_Bit2";
            this.ck_Bit2.Size = new System.Drawing.Size(166, 20);
            this.ck_Bit2.TabIndex = 2;
            this.ck_Bit2.Text = "Dynamic MBus address";
            this.ck_Bit2.UseVisualStyleBackColor = true;
            // 
            // ck_Bit1
            // 
            this.ck_Bit1.AutoSize = true;
            this.ck_Bit1.Location = new System.Drawing.Point(205, 23);
            this.ck_Bit1.Name = "ck_Bit1";
            this.ck_Bit1.Size = new System.Drawing.Size(150, 20);
            this.ck_Bit1.TabIndex = 1;
            this.ck_Bit1.Text = "Discover on power on";
            this.ck_Bit1.UseVisualStyleBackColor = true;
            // 
            // ck_Bit0
            // 
            this.ck_Bit0.AutoSize = true;
            this.ck_Bit0.Location = new System.Drawing.Point(13, 23);
            this.ck_Bit0.Name = "ck_Bit0";
            this.ck_Bit0.Size = new System.Drawing.Size(160, 20);
            this.ck_Bit0.TabIndex = 0;
            this.ck_Bit0.Text = "Discover on open cover";
            this.ck_Bit0.UseVisualStyleBackColor = true;
            // 
            // lab_ControlMode
            // 
            this.lab_ControlMode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_ControlMode.AutoSize = true;
            this.lab_ControlMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_ControlMode.Location = new System.Drawing.Point(346, 312);
            this.lab_ControlMode.Name = "lab_ControlMode";
            this.lab_ControlMode.Size = new System.Drawing.Size(141, 16);
            this.lab_ControlMode.TabIndex = 6;
            this.lab_ControlMode.Text = "Control mode Ebreaker";
            // 
            // lab_ReconnMultiplier
            // 
            this.lab_ReconnMultiplier.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_ReconnMultiplier.AutoSize = true;
            this.lab_ReconnMultiplier.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_ReconnMultiplier.Location = new System.Drawing.Point(14, 339);
            this.lab_ReconnMultiplier.Name = "lab_ReconnMultiplier";
            this.lab_ReconnMultiplier.Size = new System.Drawing.Size(199, 16);
            this.lab_ReconnMultiplier.TabIndex = 5;
            this.lab_ReconnMultiplier.Text = "PDP context reconnect multiplier";
            // 
            // lab_ReconnInterval
            // 
            this.lab_ReconnInterval.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_ReconnInterval.AutoSize = true;
            this.lab_ReconnInterval.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_ReconnInterval.Location = new System.Drawing.Point(14, 312);
            this.lab_ReconnInterval.Name = "lab_ReconnInterval";
            this.lab_ReconnInterval.Size = new System.Drawing.Size(187, 16);
            this.lab_ReconnInterval.TabIndex = 4;
            this.lab_ReconnInterval.Text = "PDP context reconnect interval";
            // 
            // lab_ReconnCount
            // 
            this.lab_ReconnCount.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_ReconnCount.AutoSize = true;
            this.lab_ReconnCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_ReconnCount.Location = new System.Drawing.Point(14, 284);
            this.lab_ReconnCount.Name = "lab_ReconnCount";
            this.lab_ReconnCount.Size = new System.Drawing.Size(179, 16);
            this.lab_ReconnCount.TabIndex = 3;
            this.lab_ReconnCount.Text = "PDP context reconnect count";
            // 
            // cb_OperMode
            // 
            this.cb_OperMode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_OperMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_OperMode.FormattingEnabled = true;
            this.cb_OperMode.Items.AddRange(new object[] {
            "Always on(1)",
            "Triggered(2)"});
            this.cb_OperMode.Location = new System.Drawing.Point(490, 280);
            this.cb_OperMode.Name = "cb_OperMode";
            this.cb_OperMode.Size = new System.Drawing.Size(122, 24);
            this.cb_OperMode.TabIndex = 3;
            // 
            // lab_OperMode
            // 
            this.lab_OperMode.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.lab_OperMode.AutoSize = true;
            this.lab_OperMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_OperMode.Location = new System.Drawing.Point(346, 284);
            this.lab_OperMode.Name = "lab_OperMode";
            this.lab_OperMode.Size = new System.Drawing.Size(138, 16);
            this.lab_OperMode.TabIndex = 9;
            this.lab_OperMode.Text = "GPRS operation mode";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox4.Controls.Add(this.tb_PortNum);
            this.groupBox4.Controls.Add(this.lab_PortNum);
            this.groupBox4.Controls.Add(this.tb_DomainMame);
            this.groupBox4.Controls.Add(this.lab_DomainName);
            this.groupBox4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(14, 220);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(598, 54);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "IP message target address";
            // 
            // tb_PortNum
            // 
            this.tb_PortNum.Location = new System.Drawing.Point(476, 22);
            this.tb_PortNum.MaxLength = 5;
            this.tb_PortNum.Name = "tb_PortNum";
            this.tb_PortNum.Size = new System.Drawing.Size(108, 22);
            this.tb_PortNum.TabIndex = 1;
            this.tb_PortNum.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_PortNum_KeyPress);
            // 
            // lab_PortNum
            // 
            this.lab_PortNum.AutoSize = true;
            this.lab_PortNum.Location = new System.Drawing.Point(388, 25);
            this.lab_PortNum.Name = "lab_PortNum";
            this.lab_PortNum.Size = new System.Drawing.Size(79, 16);
            this.lab_PortNum.TabIndex = 2;
            this.lab_PortNum.Text = "Port number";
            // 
            // tb_DomainMame
            // 
            this.tb_DomainMame.Location = new System.Drawing.Point(113, 22);
            this.tb_DomainMame.MaxLength = 64;
            this.tb_DomainMame.Name = "tb_DomainMame";
            this.tb_DomainMame.Size = new System.Drawing.Size(181, 22);
            this.tb_DomainMame.TabIndex = 0;
            // 
            // lab_DomainName
            // 
            this.lab_DomainName.AutoSize = true;
            this.lab_DomainName.Location = new System.Drawing.Point(6, 25);
            this.lab_DomainName.Name = "lab_DomainName";
            this.lab_DomainName.Size = new System.Drawing.Size(88, 16);
            this.lab_DomainName.TabIndex = 0;
            this.lab_DomainName.Text = "Domain name";
            // 
            // tab_Other
            // 
            this.tab_Other.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Other.Controls.Add(this.gb_ConfigObj);
            this.tab_Other.Controls.Add(this.groupBox3);
            this.tab_Other.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab_Other.Location = new System.Drawing.Point(4, 25);
            this.tab_Other.Name = "tab_Other";
            this.tab_Other.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Other.Size = new System.Drawing.Size(625, 490);
            this.tab_Other.TabIndex = 1;
            this.tab_Other.Text = "Other";
            // 
            // gb_ConfigObj
            // 
            this.gb_ConfigObj.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_ConfigObj.Controls.Add(this.btn_ReadConfObj);
            this.gb_ConfigObj.Controls.Add(this.btn_SetConfObj);
            this.gb_ConfigObj.Controls.Add(this.gb_Flags);
            this.gb_ConfigObj.Controls.Add(this.cb_GprsOperMode);
            this.gb_ConfigObj.Controls.Add(this.lab_GprsOperMode);
            this.gb_ConfigObj.Location = new System.Drawing.Point(21, 14);
            this.gb_ConfigObj.Name = "gb_ConfigObj";
            this.gb_ConfigObj.Size = new System.Drawing.Size(593, 161);
            this.gb_ConfigObj.TabIndex = 56;
            this.gb_ConfigObj.TabStop = false;
            this.gb_ConfigObj.Text = "Configuration object";
            // 
            // btn_ReadConfObj
            // 
            this.btn_ReadConfObj.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadConfObj.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadConfObj.Location = new System.Drawing.Point(449, 18);
            this.btn_ReadConfObj.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadConfObj.Name = "btn_ReadConfObj";
            this.btn_ReadConfObj.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadConfObj.TabIndex = 13;
            this.btn_ReadConfObj.Text = "Read";
            this.btn_ReadConfObj.UseVisualStyleBackColor = true;
            this.btn_ReadConfObj.Click += new System.EventHandler(this.btn_ReadConfObj_Click);
            // 
            // btn_SetConfObj
            // 
            this.btn_SetConfObj.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetConfObj.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetConfObj.Location = new System.Drawing.Point(508, 18);
            this.btn_SetConfObj.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetConfObj.Name = "btn_SetConfObj";
            this.btn_SetConfObj.Size = new System.Drawing.Size(53, 26);
            this.btn_SetConfObj.TabIndex = 14;
            this.btn_SetConfObj.Text = "Set";
            this.btn_SetConfObj.UseVisualStyleBackColor = true;
            this.btn_SetConfObj.Click += new System.EventHandler(this.btn_SetConfObj_Click);
            // 
            // gb_Flags
            // 
            this.gb_Flags.Controls.Add(this.checkBox6);
            this.gb_Flags.Controls.Add(this.checkBox3);
            this.gb_Flags.Controls.Add(this.checkBox4);
            this.gb_Flags.Controls.Add(this.checkBox5);
            this.gb_Flags.Controls.Add(this.checkBox10);
            this.gb_Flags.Controls.Add(this.checkBox1);
            this.gb_Flags.Controls.Add(this.checkBox2);
            this.gb_Flags.Controls.Add(this.checkBox7);
            this.gb_Flags.Controls.Add(this.checkBox8);
            this.gb_Flags.Controls.Add(this.checkBox9);
            this.gb_Flags.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_Flags.Location = new System.Drawing.Point(11, 49);
            this.gb_Flags.Name = "gb_Flags";
            this.gb_Flags.Size = new System.Drawing.Size(571, 103);
            this.gb_Flags.TabIndex = 12;
            this.gb_Flags.TabStop = false;
            this.gb_Flags.Text = "Flags";
            // 
            // checkBox6
            // 
            this.checkBox6.AutoSize = true;
            this.checkBox6.Location = new System.Drawing.Point(484, 69);
            this.checkBox6.Name = "checkBox6";
            this.checkBox6.Size = new System.Drawing.Size(85, 20);
            this.checkBox6.TabIndex = 3;
            this.checkBox6.Tag = "3";
            this.checkBox6.Text = "P0 enable";
            this.checkBox6.UseVisualStyleBackColor = true;
            // 
            // checkBox3
            // 
            this.checkBox3.AutoSize = true;
            this.checkBox3.Location = new System.Drawing.Point(335, 69);
            this.checkBox3.Name = "checkBox3";
            this.checkBox3.Size = new System.Drawing.Size(143, 20);
            this.checkBox3.TabIndex = 6;
            this.checkBox3.Tag = "6";
            this.checkBox3.Text = "HLS 5 on P3 enable";
            this.checkBox3.UseVisualStyleBackColor = true;
            // 
            // checkBox4
            // 
            this.checkBox4.AutoSize = true;
            this.checkBox4.Location = new System.Drawing.Point(335, 45);
            this.checkBox4.Name = "checkBox4";
            this.checkBox4.Size = new System.Drawing.Size(143, 20);
            this.checkBox4.TabIndex = 5;
            this.checkBox4.Tag = "5";
            this.checkBox4.Text = "HLS 4 on P3 enable";
            this.checkBox4.UseVisualStyleBackColor = true;
            // 
            // checkBox5
            // 
            this.checkBox5.AutoSize = true;
            this.checkBox5.Location = new System.Drawing.Point(335, 21);
            this.checkBox5.Name = "checkBox5";
            this.checkBox5.Size = new System.Drawing.Size(143, 20);
            this.checkBox5.TabIndex = 4;
            this.checkBox5.Tag = "4";
            this.checkBox5.Text = "HLS 3 on P3 enable";
            this.checkBox5.UseVisualStyleBackColor = true;
            // 
            // checkBox10
            // 
            this.checkBox10.AutoSize = true;
            this.checkBox10.Location = new System.Drawing.Point(185, 69);
            this.checkBox10.Name = "checkBox10";
            this.checkBox10.Size = new System.Drawing.Size(143, 20);
            this.checkBox10.TabIndex = 9;
            this.checkBox10.Tag = "9";
            this.checkBox10.Text = "HLS 5 on P0 enable";
            this.checkBox10.UseVisualStyleBackColor = true;
            // 
            // checkBox1
            // 
            this.checkBox1.AutoSize = true;
            this.checkBox1.Location = new System.Drawing.Point(185, 45);
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Size = new System.Drawing.Size(143, 20);
            this.checkBox1.TabIndex = 8;
            this.checkBox1.Tag = "8";
            this.checkBox1.Text = "HLS 4 on P0 enable";
            this.checkBox1.UseVisualStyleBackColor = true;
            // 
            // checkBox2
            // 
            this.checkBox2.AutoSize = true;
            this.checkBox2.Location = new System.Drawing.Point(185, 21);
            this.checkBox2.Name = "checkBox2";
            this.checkBox2.Size = new System.Drawing.Size(143, 20);
            this.checkBox2.TabIndex = 7;
            this.checkBox2.Tag = "7";
            this.checkBox2.Text = "HLS 3 on P0 enable";
            this.checkBox2.UseVisualStyleBackColor = true;
            // 
            // checkBox7
            // 
            this.checkBox7.AutoSize = true;
            this.checkBox7.Location = new System.Drawing.Point(12, 69);
            this.checkBox7.Name = "checkBox7";
            this.checkBox7.Size = new System.Drawing.Size(166, 20);
            this.checkBox7.TabIndex = 2;
            this.checkBox7.Tag = "2";
            this.checkBox7.Text = "Dynamic MBus address";
            this.checkBox7.UseVisualStyleBackColor = true;
            // 
            // checkBox8
            // 
            this.checkBox8.AutoSize = true;
            this.checkBox8.Location = new System.Drawing.Point(12, 45);
            this.checkBox8.Name = "checkBox8";
            this.checkBox8.Size = new System.Drawing.Size(150, 20);
            this.checkBox8.TabIndex = 1;
            this.checkBox8.Tag = "1";
            this.checkBox8.Text = "Discover on power on";
            this.checkBox8.UseVisualStyleBackColor = true;
            // 
            // checkBox9
            // 
            this.checkBox9.AutoSize = true;
            this.checkBox9.Location = new System.Drawing.Point(12, 21);
            this.checkBox9.Name = "checkBox9";
            this.checkBox9.Size = new System.Drawing.Size(160, 20);
            this.checkBox9.TabIndex = 0;
            this.checkBox9.Tag = "0";
            this.checkBox9.Text = "Discover on open cover";
            this.checkBox9.UseVisualStyleBackColor = true;
            // 
            // cb_GprsOperMode
            // 
            this.cb_GprsOperMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cb_GprsOperMode.FormattingEnabled = true;
            this.cb_GprsOperMode.Items.AddRange(new object[] {
            "Always on(1)",
            "Triggered(2)"});
            this.cb_GprsOperMode.Location = new System.Drawing.Point(166, 19);
            this.cb_GprsOperMode.Name = "cb_GprsOperMode";
            this.cb_GprsOperMode.Size = new System.Drawing.Size(122, 24);
            this.cb_GprsOperMode.TabIndex = 10;
            // 
            // lab_GprsOperMode
            // 
            this.lab_GprsOperMode.AutoSize = true;
            this.lab_GprsOperMode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_GprsOperMode.Location = new System.Drawing.Point(18, 23);
            this.lab_GprsOperMode.Name = "lab_GprsOperMode";
            this.lab_GprsOperMode.Size = new System.Drawing.Size(138, 16);
            this.lab_GprsOperMode.TabIndex = 11;
            this.lab_GprsOperMode.Text = "GPRS operation mode";
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox3.Controls.Add(this.btn_settimethreshold);
            this.groupBox3.Controls.Add(this.btn_readtimethreshold);
            this.groupBox3.Controls.Add(this.lab_TimethresholdUnit);
            this.groupBox3.Controls.Add(this.lab_ClockshiftUnit);
            this.groupBox3.Controls.Add(this.lab_Clockshift);
            this.groupBox3.Controls.Add(this.tb_Timethreshold);
            this.groupBox3.Controls.Add(this.rtb_messagetext);
            this.groupBox3.Controls.Add(this.tb_Clockshift);
            this.groupBox3.Controls.Add(this.lab_Timethreshold);
            this.groupBox3.Controls.Add(this.btn_readmesstext);
            this.groupBox3.Controls.Add(this.lab_messtext);
            this.groupBox3.Controls.Add(this.btn_setmesstext);
            this.groupBox3.Controls.Add(this.lab_Messcode);
            this.groupBox3.Controls.Add(this.btn_readmesscode);
            this.groupBox3.Controls.Add(this.tb_Messcode);
            this.groupBox3.Controls.Add(this.btn_setmesscode);
            this.groupBox3.Controls.Add(this.btn_setclockshift);
            this.groupBox3.Controls.Add(this.btn_readclockshift);
            this.groupBox3.Location = new System.Drawing.Point(21, 177);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(593, 301);
            this.groupBox3.TabIndex = 55;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Other";
            // 
            // btn_settimethreshold
            // 
            this.btn_settimethreshold.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_settimethreshold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_settimethreshold.Location = new System.Drawing.Point(508, 36);
            this.btn_settimethreshold.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_settimethreshold.Name = "btn_settimethreshold";
            this.btn_settimethreshold.Size = new System.Drawing.Size(53, 26);
            this.btn_settimethreshold.TabIndex = 5;
            this.btn_settimethreshold.Text = "Set";
            this.btn_settimethreshold.UseVisualStyleBackColor = true;
            this.btn_settimethreshold.Click += new System.EventHandler(this.btn_settimethreshold_Click);
            // 
            // btn_readtimethreshold
            // 
            this.btn_readtimethreshold.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_readtimethreshold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_readtimethreshold.Location = new System.Drawing.Point(449, 36);
            this.btn_readtimethreshold.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_readtimethreshold.Name = "btn_readtimethreshold";
            this.btn_readtimethreshold.Size = new System.Drawing.Size(53, 26);
            this.btn_readtimethreshold.TabIndex = 4;
            this.btn_readtimethreshold.Text = "Read";
            this.btn_readtimethreshold.UseVisualStyleBackColor = true;
            this.btn_readtimethreshold.Click += new System.EventHandler(this.btn_readtimethreshold_Click);
            // 
            // lab_TimethresholdUnit
            // 
            this.lab_TimethresholdUnit.AutoSize = true;
            this.lab_TimethresholdUnit.Location = new System.Drawing.Point(408, 42);
            this.lab_TimethresholdUnit.Name = "lab_TimethresholdUnit";
            this.lab_TimethresholdUnit.Size = new System.Drawing.Size(23, 15);
            this.lab_TimethresholdUnit.TabIndex = 73;
            this.lab_TimethresholdUnit.Text = "(--)";
            // 
            // lab_ClockshiftUnit
            // 
            this.lab_ClockshiftUnit.AutoSize = true;
            this.lab_ClockshiftUnit.Location = new System.Drawing.Point(109, 42);
            this.lab_ClockshiftUnit.Name = "lab_ClockshiftUnit";
            this.lab_ClockshiftUnit.Size = new System.Drawing.Size(23, 15);
            this.lab_ClockshiftUnit.TabIndex = 72;
            this.lab_ClockshiftUnit.Text = "(--)";
            // 
            // lab_Clockshift
            // 
            this.lab_Clockshift.AutoSize = true;
            this.lab_Clockshift.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Clockshift.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_Clockshift.Location = new System.Drawing.Point(18, 19);
            this.lab_Clockshift.Name = "lab_Clockshift";
            this.lab_Clockshift.Size = new System.Drawing.Size(126, 16);
            this.lab_Clockshift.TabIndex = 36;
            this.lab_Clockshift.Text = "Clock time shift limit";
            // 
            // tb_Timethreshold
            // 
            this.tb_Timethreshold.Location = new System.Drawing.Point(317, 39);
            this.tb_Timethreshold.Name = "tb_Timethreshold";
            this.tb_Timethreshold.Size = new System.Drawing.Size(85, 21);
            this.tb_Timethreshold.TabIndex = 3;
            // 
            // rtb_messagetext
            // 
            this.rtb_messagetext.BackColor = System.Drawing.SystemColors.Window;
            this.rtb_messagetext.Location = new System.Drawing.Point(18, 153);
            this.rtb_messagetext.MaxLength = 2048;
            this.rtb_messagetext.Name = "rtb_messagetext";
            this.rtb_messagetext.Size = new System.Drawing.Size(543, 139);
            this.rtb_messagetext.TabIndex = 9;
            this.rtb_messagetext.Text = "";
            // 
            // tb_Clockshift
            // 
            this.tb_Clockshift.Location = new System.Drawing.Point(18, 39);
            this.tb_Clockshift.Name = "tb_Clockshift";
            this.tb_Clockshift.Size = new System.Drawing.Size(85, 21);
            this.tb_Clockshift.TabIndex = 0;
            // 
            // lab_Timethreshold
            // 
            this.lab_Timethreshold.AutoSize = true;
            this.lab_Timethreshold.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Timethreshold.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_Timethreshold.Location = new System.Drawing.Point(314, 19);
            this.lab_Timethreshold.Name = "lab_Timethreshold";
            this.lab_Timethreshold.Size = new System.Drawing.Size(215, 16);
            this.lab_Timethreshold.TabIndex = 38;
            this.lab_Timethreshold.Text = "Time threshold for long power failure";
            // 
            // btn_readmesstext
            // 
            this.btn_readmesstext.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_readmesstext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_readmesstext.Location = new System.Drawing.Point(449, 124);
            this.btn_readmesstext.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_readmesstext.Name = "btn_readmesstext";
            this.btn_readmesstext.Size = new System.Drawing.Size(53, 26);
            this.btn_readmesstext.TabIndex = 10;
            this.btn_readmesstext.Text = "Read";
            this.btn_readmesstext.UseVisualStyleBackColor = true;
            this.btn_readmesstext.Click += new System.EventHandler(this.btn_readmesstext_Click);
            // 
            // lab_messtext
            // 
            this.lab_messtext.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_messtext.Location = new System.Drawing.Point(18, 132);
            this.lab_messtext.Name = "lab_messtext";
            this.lab_messtext.Size = new System.Drawing.Size(173, 18);
            this.lab_messtext.TabIndex = 43;
            this.lab_messtext.Text = "Consumer Message Text";
            // 
            // btn_setmesstext
            // 
            this.btn_setmesstext.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setmesstext.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_setmesstext.Location = new System.Drawing.Point(508, 124);
            this.btn_setmesstext.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setmesstext.Name = "btn_setmesstext";
            this.btn_setmesstext.Size = new System.Drawing.Size(53, 26);
            this.btn_setmesstext.TabIndex = 11;
            this.btn_setmesstext.Text = "Set";
            this.btn_setmesstext.UseVisualStyleBackColor = true;
            this.btn_setmesstext.Click += new System.EventHandler(this.btn_setmesstext_Click);
            // 
            // lab_Messcode
            // 
            this.lab_Messcode.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Messcode.Location = new System.Drawing.Point(18, 77);
            this.lab_Messcode.Name = "lab_Messcode";
            this.lab_Messcode.Size = new System.Drawing.Size(173, 18);
            this.lab_Messcode.TabIndex = 40;
            this.lab_Messcode.Text = "Consumer Message Code";
            // 
            // btn_readmesscode
            // 
            this.btn_readmesscode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_readmesscode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_readmesscode.Location = new System.Drawing.Point(449, 69);
            this.btn_readmesscode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_readmesscode.Name = "btn_readmesscode";
            this.btn_readmesscode.Size = new System.Drawing.Size(53, 26);
            this.btn_readmesscode.TabIndex = 7;
            this.btn_readmesscode.Text = "Read";
            this.btn_readmesscode.UseVisualStyleBackColor = true;
            this.btn_readmesscode.Click += new System.EventHandler(this.btn_readmesscode_Click);
            // 
            // tb_Messcode
            // 
            this.tb_Messcode.Location = new System.Drawing.Point(18, 98);
            this.tb_Messcode.Name = "tb_Messcode";
            this.tb_Messcode.Size = new System.Drawing.Size(543, 21);
            this.tb_Messcode.TabIndex = 6;
            // 
            // btn_setmesscode
            // 
            this.btn_setmesscode.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setmesscode.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_setmesscode.Location = new System.Drawing.Point(508, 69);
            this.btn_setmesscode.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setmesscode.Name = "btn_setmesscode";
            this.btn_setmesscode.Size = new System.Drawing.Size(53, 26);
            this.btn_setmesscode.TabIndex = 8;
            this.btn_setmesscode.Text = "Set";
            this.btn_setmesscode.UseVisualStyleBackColor = true;
            this.btn_setmesscode.Click += new System.EventHandler(this.btn_setmesscode_Click);
            // 
            // btn_setclockshift
            // 
            this.btn_setclockshift.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setclockshift.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_setclockshift.Location = new System.Drawing.Point(207, 36);
            this.btn_setclockshift.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setclockshift.Name = "btn_setclockshift";
            this.btn_setclockshift.Size = new System.Drawing.Size(53, 26);
            this.btn_setclockshift.TabIndex = 2;
            this.btn_setclockshift.Text = "Set";
            this.btn_setclockshift.UseVisualStyleBackColor = true;
            this.btn_setclockshift.Click += new System.EventHandler(this.btn_setclockshift_Click);
            // 
            // btn_readclockshift
            // 
            this.btn_readclockshift.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_readclockshift.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_readclockshift.Location = new System.Drawing.Point(148, 36);
            this.btn_readclockshift.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_readclockshift.Name = "btn_readclockshift";
            this.btn_readclockshift.Size = new System.Drawing.Size(53, 26);
            this.btn_readclockshift.TabIndex = 1;
            this.btn_readclockshift.Text = "Read";
            this.btn_readclockshift.UseVisualStyleBackColor = true;
            this.btn_readclockshift.Click += new System.EventHandler(this.btn_readclockshift_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 519);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(633, 46);
            this.panel1.TabIndex = 1;
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(390, 4);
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
            this.btn_read.Location = new System.Drawing.Point(268, 4);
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
            this.btn_exit.Location = new System.Drawing.Point(512, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // AmberParamterConfig
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AmberParamterConfig";
            this.Text = "AmberParamterConfig";
            this.Load += new System.EventHandler(this.AmberParamterConfig_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tab_ParameterConfig.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tab_ConfigObj.ResumeLayout(false);
            this.tab_ConfigObj.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox11.ResumeLayout(false);
            this.groupBox11.PerformLayout();
            this.groupBox9.ResumeLayout(false);
            this.groupBox9.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.groupBox10.ResumeLayout(false);
            this.groupBox10.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.tab_Other.ResumeLayout(false);
            this.gb_ConfigObj.ResumeLayout(false);
            this.gb_ConfigObj.PerformLayout();
            this.gb_Flags.ResumeLayout(false);
            this.gb_Flags.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tb_device4;
        private System.Windows.Forms.TextBox tb_device8;
        private System.Windows.Forms.Button btn_setdevice8;
        private System.Windows.Forms.Button btn_setdevice4;
        private System.Windows.Forms.Label lab_Device4;
        private System.Windows.Forms.Label lab_Device8;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tab_ParameterConfig;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_readdevice8;
        private System.Windows.Forms.Button btn_readdevice4;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Label lab_Connwatchdog;
        private System.Windows.Forms.Button btn_readadmininout;
        private System.Windows.Forms.Button btn_setadmininout;
        private System.Windows.Forms.ComboBox cb_admininout;
        private System.Windows.Forms.Label lab_Admininout;
        private System.Windows.Forms.TextBox tb_connwatchdog;
        private System.Windows.Forms.Button btn_readconnwatchdog;
        private System.Windows.Forms.Button btn_setconnwatchdog;
        private System.Windows.Forms.TabPage tab_Other;
        private System.Windows.Forms.Label lab_Clockshift;
        private System.Windows.Forms.Label lab_Timethreshold;
        private System.Windows.Forms.Label lab_Messcode;
        private System.Windows.Forms.RichTextBox rtb_messagetext;
        private System.Windows.Forms.Label lab_messtext;
        private System.Windows.Forms.TextBox tb_Messcode;
        private System.Windows.Forms.Button btn_readmesstext;
        private System.Windows.Forms.Button btn_setmesstext;
        private System.Windows.Forms.Button btn_readmesscode;
        private System.Windows.Forms.Button btn_setmesscode;
        private System.Windows.Forms.Button btn_readtimethreshold;
        private System.Windows.Forms.Button btn_settimethreshold;
        private System.Windows.Forms.Button btn_readclockshift;
        private System.Windows.Forms.Button btn_setclockshift;
        private System.Windows.Forms.TextBox tb_Timethreshold;
        private System.Windows.Forms.TextBox tb_Clockshift;
        private System.Windows.Forms.TextBox tb_Timethresholdvoltageswell;
        private System.Windows.Forms.TextBox tb_Threshlodvoltageswell;
        private System.Windows.Forms.Button btn_Timethresholdvoltageswell_read;
        private System.Windows.Forms.Button btn_Timethresholdvoltageswell_set;
        private System.Windows.Forms.Button btn_Threshlodvoltageswell_read;
        private System.Windows.Forms.Button btn_Threshlodvoltageswell_set;
        private System.Windows.Forms.Label lab_Timethresholdvoltageswell;
        private System.Windows.Forms.Label lab_Threshlodvoltageswell;
        private System.Windows.Forms.TextBox tb_Timethresholdvoltagesag;
        private System.Windows.Forms.TextBox tb_Thresholdvoltagesag;
        private System.Windows.Forms.Button btn_Timethresholdvoltagesag_read;
        private System.Windows.Forms.Button btn_Timethresholdvoltagesag_set;
        private System.Windows.Forms.Button btn_Thresholdvoltagesag_read;
        private System.Windows.Forms.Button btn_Thresholdvoltagesag_set;
        private System.Windows.Forms.Label lab_Timethresholdvoltagesag;
        private System.Windows.Forms.Label lab_Thresholdvoltagesag;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Label lab_ThresholdvoltagesagUnit;
        private System.Windows.Forms.Label lab_TimethresholdvoltageswellUnit;
        private System.Windows.Forms.Label lab_ThreshlodvoltageswellUnit;
        private System.Windows.Forms.Label lab_TimethresholdvoltagesagUnit;
        private System.Windows.Forms.Label lab_ClockshiftUnit;
        private System.Windows.Forms.TabPage tab_ConfigObj;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Label lab_PortNum;
        private System.Windows.Forms.TextBox tb_DomainMame;
        private System.Windows.Forms.Label lab_DomainName;
        private System.Windows.Forms.Label lab_ReconnMultiplier;
        private System.Windows.Forms.Label lab_ReconnInterval;
        private System.Windows.Forms.Label lab_ReconnCount;
        private System.Windows.Forms.ComboBox cb_OperMode;
        private System.Windows.Forms.Label lab_OperMode;
        private System.Windows.Forms.TextBox tb_PortNum;
        private System.Windows.Forms.TextBox tb_ReconnInterval;
        private System.Windows.Forms.TextBox tb_ReconnCount;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.Label lab_ControlMode;
        private System.Windows.Forms.TextBox tb_ReconnMultiplier;
        private System.Windows.Forms.ComboBox cb_ControlMode;
        private System.Windows.Forms.CheckBox ck_Bit7;
        private System.Windows.Forms.CheckBox ck_Bit6;
        private System.Windows.Forms.CheckBox ck_Bit5;
        private System.Windows.Forms.CheckBox ck_Bit4;
        private System.Windows.Forms.CheckBox ck_Bit3;
        private System.Windows.Forms.CheckBox ck_Bit2;
        private System.Windows.Forms.CheckBox ck_Bit1;
        private System.Windows.Forms.CheckBox ck_Bit0;
        private System.Windows.Forms.CheckBox ck_Bit8;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Label lab_TimethresholdUnit;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox groupBox10;
        private System.Windows.Forms.RadioButton rb_LogicName3;
        private System.Windows.Forms.TextBox tb_AttrId3;
        private System.Windows.Forms.RadioButton rb_Text3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tb_Text3;
        private System.Windows.Forms.TextBox tb_LogicName3;
        private System.Windows.Forms.GroupBox groupBox8;
        private System.Windows.Forms.RadioButton rb_LogicName1;
        private System.Windows.Forms.TextBox tb_AttrId1;
        private System.Windows.Forms.RadioButton rb_Text1;
        private System.Windows.Forms.Label lab_AttrId1;
        private System.Windows.Forms.TextBox tb_Text1;
        private System.Windows.Forms.TextBox tb_LogicName1;
        private System.Windows.Forms.GroupBox groupBox9;
        private System.Windows.Forms.RadioButton rb_LogicName4;
        private System.Windows.Forms.TextBox tb_AttrId4;
        private System.Windows.Forms.RadioButton rb_Text4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox tb_Text4;
        private System.Windows.Forms.TextBox tb_LogicName4;
        private System.Windows.Forms.GroupBox groupBox11;
        private System.Windows.Forms.RadioButton rb_LogicName2;
        private System.Windows.Forms.TextBox tb_AttrId2;
        private System.Windows.Forms.RadioButton rb_Text2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_Text2;
        private System.Windows.Forms.TextBox tb_LogicName2;
        private System.Windows.Forms.CheckBox ck_Content2;
        private System.Windows.Forms.CheckBox ck_Content1;
        private System.Windows.Forms.CheckBox ck_Content3;
        private System.Windows.Forms.CheckBox ck_Content4;
        private System.Windows.Forms.GroupBox gb_ConfigObj;
        private System.Windows.Forms.GroupBox gb_Flags;
        private System.Windows.Forms.CheckBox checkBox1;
        private System.Windows.Forms.CheckBox checkBox2;
        private System.Windows.Forms.CheckBox checkBox3;
        private System.Windows.Forms.CheckBox checkBox4;
        private System.Windows.Forms.CheckBox checkBox5;
        private System.Windows.Forms.CheckBox checkBox6;
        private System.Windows.Forms.CheckBox checkBox7;
        private System.Windows.Forms.CheckBox checkBox8;
        private System.Windows.Forms.CheckBox checkBox9;
        private System.Windows.Forms.ComboBox cb_GprsOperMode;
        private System.Windows.Forms.Label lab_GprsOperMode;
        private System.Windows.Forms.CheckBox checkBox10;
        private System.Windows.Forms.Button btn_ReadConfObj;
        private System.Windows.Forms.Button btn_SetConfObj;
    }
}
