namespace SmartSet.Forms.ConcentratorTest
{
    partial class DcuMeter_ZirconTestForm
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
            this.components = new System.ComponentModel.Container();
            this.timerOfDcu = new System.Windows.Forms.Timer(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lvItems = new System.Windows.Forms.ListView();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader16 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader18 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader19 = new System.Windows.Forms.ColumnHeader();
            this.pnlItemInfo = new System.Windows.Forms.Panel();
            this.txDesc = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txAttrID = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txObis = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txClassID = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.button2 = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.button1 = new System.Windows.Forms.Button();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.tb_ClearPsw = new System.Windows.Forms.TextBox();
            this.tb_pdfpassword = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.tb_SendtoCustomerAddress = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.bt_timetriggerstop = new System.Windows.Forms.Button();
            this.tb_CustomerSendTime = new System.Windows.Forms.TextBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_CustomerTimeTrigger = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.bt_timetriggerstart = new System.Windows.Forms.Button();
            this.tb_timeTrigger = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.dtp_TimeTo = new System.Windows.Forms.DateTimePicker();
            this.tb_SendToAddress = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.tb_password = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.dtp_TimeFrom = new System.Windows.Forms.DateTimePicker();
            this.tb_userEmailAddress = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnExport = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.checkClear = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numCommandTime = new System.Windows.Forms.NumericUpDown();
            this.numGroupTime = new System.Windows.Forms.NumericUpDown();
            this.btnBatchSettingTest = new System.Windows.Forms.Button();
            this.btnStartTest = new System.Windows.Forms.Button();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.listTestResultView = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.Clock = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader20 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader21 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listMeterTabelView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSelectNone = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnReadMeterTabel = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sl_Middle = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_Text = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.pnlItemInfo.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCommandTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGroupTime)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // timerOfDcu
            // 
            this.timerOfDcu.Interval = 5000;
            this.timerOfDcu.Tick += new System.EventHandler(this.timerOfDcu_Tick);
            // 
            // timer1
            // 
            this.timer1.Interval = 60000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1476, 672);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.panel3);
            this.tabPage1.Controls.Add(this.splitter2);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Controls.Add(this.splitter1);
            this.tabPage1.Controls.Add(this.panel1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(1468, 643);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "DCU Test";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(216, 302);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1249, 338);
            this.panel3.TabIndex = 4;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.groupBox2);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(607, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(638, 334);
            this.panel5.TabIndex = 1;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.lvItems);
            this.groupBox2.Controls.Add(this.pnlItemInfo);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(638, 334);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Paramter select";
            // 
            // lvItems
            // 
            this.lvItems.CheckBoxes = true;
            this.lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader15,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18,
            this.columnHeader19});
            this.lvItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvItems.FullRowSelect = true;
            this.lvItems.GridLines = true;
            this.lvItems.HideSelection = false;
            this.lvItems.Location = new System.Drawing.Point(3, 18);
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new System.Drawing.Size(632, 276);
            this.lvItems.TabIndex = 2;
            this.lvItems.UseCompatibleStateImageBehavior = false;
            this.lvItems.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "No.";
            this.columnHeader15.Width = 32;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "ClassID";
            this.columnHeader16.Width = 57;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Obis";
            this.columnHeader17.Width = 123;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "AttrID";
            this.columnHeader18.Width = 49;
            // 
            // columnHeader19
            // 
            this.columnHeader19.Text = "Description";
            this.columnHeader19.Width = 291;
            // 
            // pnlItemInfo
            // 
            this.pnlItemInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlItemInfo.Controls.Add(this.txDesc);
            this.pnlItemInfo.Controls.Add(this.label6);
            this.pnlItemInfo.Controls.Add(this.btnDel);
            this.pnlItemInfo.Controls.Add(this.btnAdd);
            this.pnlItemInfo.Controls.Add(this.txAttrID);
            this.pnlItemInfo.Controls.Add(this.label8);
            this.pnlItemInfo.Controls.Add(this.txObis);
            this.pnlItemInfo.Controls.Add(this.label9);
            this.pnlItemInfo.Controls.Add(this.txClassID);
            this.pnlItemInfo.Controls.Add(this.label10);
            this.pnlItemInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlItemInfo.Location = new System.Drawing.Point(3, 294);
            this.pnlItemInfo.Name = "pnlItemInfo";
            this.pnlItemInfo.Size = new System.Drawing.Size(632, 37);
            this.pnlItemInfo.TabIndex = 1;
            // 
            // txDesc
            // 
            this.txDesc.Location = new System.Drawing.Point(399, 6);
            this.txDesc.Name = "txDesc";
            this.txDesc.Size = new System.Drawing.Size(99, 22);
            this.txDesc.TabIndex = 50;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(353, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 16);
            this.label6.TabIndex = 49;
            this.label6.Text = "Desc:";
            // 
            // btnDel
            // 
            this.btnDel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDel.Location = new System.Drawing.Point(568, 4);
            this.btnDel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(57, 27);
            this.btnDel.TabIndex = 48;
            this.btnDel.Text = "Delete";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(505, 4);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(57, 27);
            this.btnAdd.TabIndex = 47;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txAttrID
            // 
            this.txAttrID.Location = new System.Drawing.Point(311, 6);
            this.txAttrID.Name = "txAttrID";
            this.txAttrID.Size = new System.Drawing.Size(28, 22);
            this.txAttrID.TabIndex = 46;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(264, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(45, 16);
            this.label8.TabIndex = 45;
            this.label8.Text = "AttrID:";
            // 
            // txObis
            // 
            this.txObis.Location = new System.Drawing.Point(143, 6);
            this.txObis.Name = "txObis";
            this.txObis.Size = new System.Drawing.Size(108, 22);
            this.txObis.TabIndex = 44;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(101, 9);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(39, 16);
            this.label9.TabIndex = 43;
            this.label9.Text = "Obis:";
            // 
            // txClassID
            // 
            this.txClassID.Location = new System.Drawing.Point(64, 6);
            this.txClassID.Name = "txClassID";
            this.txClassID.Size = new System.Drawing.Size(28, 22);
            this.txClassID.TabIndex = 42;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 9);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(57, 16);
            this.label10.TabIndex = 41;
            this.label10.Text = "ClassID:";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.groupBox4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(607, 334);
            this.panel6.TabIndex = 2;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.button2);
            this.groupBox4.Controls.Add(this.label19);
            this.groupBox4.Controls.Add(this.button1);
            this.groupBox4.Controls.Add(this.radioButton2);
            this.groupBox4.Controls.Add(this.radioButton1);
            this.groupBox4.Controls.Add(this.tb_ClearPsw);
            this.groupBox4.Controls.Add(this.tb_pdfpassword);
            this.groupBox4.Controls.Add(this.label18);
            this.groupBox4.Controls.Add(this.tb_SendtoCustomerAddress);
            this.groupBox4.Controls.Add(this.label17);
            this.groupBox4.Controls.Add(this.bt_timetriggerstop);
            this.groupBox4.Controls.Add(this.tb_CustomerSendTime);
            this.groupBox4.Controls.Add(this.label16);
            this.groupBox4.Controls.Add(this.tb_CustomerTimeTrigger);
            this.groupBox4.Controls.Add(this.label15);
            this.groupBox4.Controls.Add(this.bt_timetriggerstart);
            this.groupBox4.Controls.Add(this.tb_timeTrigger);
            this.groupBox4.Controls.Add(this.label12);
            this.groupBox4.Controls.Add(this.dtp_TimeTo);
            this.groupBox4.Controls.Add(this.tb_SendToAddress);
            this.groupBox4.Controls.Add(this.label11);
            this.groupBox4.Controls.Add(this.label14);
            this.groupBox4.Controls.Add(this.tb_password);
            this.groupBox4.Controls.Add(this.label13);
            this.groupBox4.Controls.Add(this.dtp_TimeFrom);
            this.groupBox4.Controls.Add(this.tb_userEmailAddress);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.btnExport);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.checkClear);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.numCommandTime);
            this.groupBox4.Controls.Add(this.numGroupTime);
            this.groupBox4.Controls.Add(this.btnBatchSettingTest);
            this.groupBox4.Controls.Add(this.btnStartTest);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(607, 334);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Test operation";
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(508, 276);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(91, 29);
            this.button2.TabIndex = 69;
            this.button2.Text = "MeterPower";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(309, 282);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(39, 16);
            this.label19.TabIndex = 68;
            this.label19.Text = "psw: ";
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(173, 276);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(133, 29);
            this.button1.TabIndex = 67;
            this.button1.Text = "Main Relay Execute";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(89, 280);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(91, 20);
            this.radioButton2.TabIndex = 66;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "Disconncet";
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(9, 280);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(74, 20);
            this.radioButton1.TabIndex = 65;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Connect";
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // tb_ClearPsw
            // 
            this.tb_ClearPsw.Location = new System.Drawing.Point(354, 279);
            this.tb_ClearPsw.Name = "tb_ClearPsw";
            this.tb_ClearPsw.PasswordChar = '*';
            this.tb_ClearPsw.Size = new System.Drawing.Size(54, 22);
            this.tb_ClearPsw.TabIndex = 64;
            // 
            // tb_pdfpassword
            // 
            this.tb_pdfpassword.Location = new System.Drawing.Point(133, 166);
            this.tb_pdfpassword.Name = "tb_pdfpassword";
            this.tb_pdfpassword.PasswordChar = '*';
            this.tb_pdfpassword.Size = new System.Drawing.Size(173, 22);
            this.tb_pdfpassword.TabIndex = 63;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(10, 169);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(95, 16);
            this.label18.TabIndex = 62;
            this.label18.Text = "PDF Password";
            // 
            // tb_SendtoCustomerAddress
            // 
            this.tb_SendtoCustomerAddress.Location = new System.Drawing.Point(312, 223);
            this.tb_SendtoCustomerAddress.Multiline = true;
            this.tb_SendtoCustomerAddress.Name = "tb_SendtoCustomerAddress";
            this.tb_SendtoCustomerAddress.Size = new System.Drawing.Size(281, 49);
            this.tb_SendtoCustomerAddress.TabIndex = 61;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(309, 204);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(241, 16);
            this.label17.TabIndex = 60;
            this.label17.Text = "Send to Customer Address  (use \';\' split)";
            // 
            // bt_timetriggerstop
            // 
            this.bt_timetriggerstop.ForeColor = System.Drawing.Color.Crimson;
            this.bt_timetriggerstop.Location = new System.Drawing.Point(478, 110);
            this.bt_timetriggerstop.Name = "bt_timetriggerstop";
            this.bt_timetriggerstop.Size = new System.Drawing.Size(71, 40);
            this.bt_timetriggerstop.TabIndex = 59;
            this.bt_timetriggerstop.Text = "Stop";
            this.bt_timetriggerstop.UseVisualStyleBackColor = true;
            this.bt_timetriggerstop.Click += new System.EventHandler(this.bt_timetriggerstop_Click);
            // 
            // tb_CustomerSendTime
            // 
            this.tb_CustomerSendTime.Location = new System.Drawing.Point(417, 80);
            this.tb_CustomerSendTime.Name = "tb_CustomerSendTime";
            this.tb_CustomerSendTime.Size = new System.Drawing.Size(117, 22);
            this.tb_CustomerSendTime.TabIndex = 58;
            this.tb_CustomerSendTime.Visible = false;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(273, 83);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(138, 16);
            this.label16.TabIndex = 57;
            this.label16.Text = "Send Customer Time: ";
            this.label16.Visible = false;
            // 
            // tb_CustomerTimeTrigger
            // 
            this.tb_CustomerTimeTrigger.Location = new System.Drawing.Point(160, 80);
            this.tb_CustomerTimeTrigger.Name = "tb_CustomerTimeTrigger";
            this.tb_CustomerTimeTrigger.Size = new System.Drawing.Size(98, 22);
            this.tb_CustomerTimeTrigger.TabIndex = 56;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(10, 83);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(147, 16);
            this.label15.TabIndex = 55;
            this.label15.Text = "Customer Time Trigger: ";
            // 
            // bt_timetriggerstart
            // 
            this.bt_timetriggerstart.ForeColor = System.Drawing.Color.Green;
            this.bt_timetriggerstart.Location = new System.Drawing.Point(366, 110);
            this.bt_timetriggerstart.Name = "bt_timetriggerstart";
            this.bt_timetriggerstart.Size = new System.Drawing.Size(71, 40);
            this.bt_timetriggerstart.TabIndex = 54;
            this.bt_timetriggerstart.Text = "Start";
            this.bt_timetriggerstart.UseVisualStyleBackColor = true;
            this.bt_timetriggerstart.Click += new System.EventHandler(this.bt_timetriggerstart_Click);
            // 
            // tb_timeTrigger
            // 
            this.tb_timeTrigger.Location = new System.Drawing.Point(109, 44);
            this.tb_timeTrigger.Name = "tb_timeTrigger";
            this.tb_timeTrigger.Size = new System.Drawing.Size(425, 22);
            this.tb_timeTrigger.TabIndex = 53;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label12.Location = new System.Drawing.Point(241, 22);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(65, 16);
            this.label12.TabIndex = 52;
            this.label12.Text = "Profile To:";
            // 
            // dtp_TimeTo
            // 
            this.dtp_TimeTo.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeTo.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtp_TimeTo.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_TimeTo.Location = new System.Drawing.Point(312, 20);
            this.dtp_TimeTo.Name = "dtp_TimeTo";
            this.dtp_TimeTo.ShowUpDown = true;
            this.dtp_TimeTo.Size = new System.Drawing.Size(96, 20);
            this.dtp_TimeTo.TabIndex = 43;
            this.dtp_TimeTo.Value = new System.DateTime(2013, 4, 15, 23, 1, 0, 0);
            // 
            // tb_SendToAddress
            // 
            this.tb_SendToAddress.Location = new System.Drawing.Point(9, 223);
            this.tb_SendToAddress.Multiline = true;
            this.tb_SendToAddress.Name = "tb_SendToAddress";
            this.tb_SendToAddress.Size = new System.Drawing.Size(279, 49);
            this.tb_SendToAddress.TabIndex = 49;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label11.Location = new System.Drawing.Point(10, 20);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(82, 16);
            this.label11.TabIndex = 51;
            this.label11.Text = "Profile From:";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(6, 204);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(181, 16);
            this.label14.TabIndex = 48;
            this.label14.Text = "Send to Address  (use \';\' split)";
            // 
            // tb_password
            // 
            this.tb_password.Location = new System.Drawing.Point(133, 138);
            this.tb_password.Name = "tb_password";
            this.tb_password.PasswordChar = '*';
            this.tb_password.Size = new System.Drawing.Size(173, 22);
            this.tb_password.TabIndex = 47;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(10, 141);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(102, 16);
            this.label13.TabIndex = 46;
            this.label13.Text = "Email Password";
            // 
            // dtp_TimeFrom
            // 
            this.dtp_TimeFrom.CalendarFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtp_TimeFrom.CalendarTrailingForeColor = System.Drawing.SystemColors.ButtonShadow;
            this.dtp_TimeFrom.Font = new System.Drawing.Font("Tahoma", 8F);
            this.dtp_TimeFrom.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtp_TimeFrom.Location = new System.Drawing.Point(106, 18);
            this.dtp_TimeFrom.Name = "dtp_TimeFrom";
            this.dtp_TimeFrom.ShowUpDown = true;
            this.dtp_TimeFrom.Size = new System.Drawing.Size(96, 20);
            this.dtp_TimeFrom.TabIndex = 42;
            this.dtp_TimeFrom.Value = new System.DateTime(2013, 4, 15, 22, 59, 0, 0);
            // 
            // tb_userEmailAddress
            // 
            this.tb_userEmailAddress.Location = new System.Drawing.Point(133, 110);
            this.tb_userEmailAddress.Name = "tb_userEmailAddress";
            this.tb_userEmailAddress.Size = new System.Drawing.Size(173, 22);
            this.tb_userEmailAddress.TabIndex = 45;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 113);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 16);
            this.label5.TabIndex = 19;
            this.label5.Text = "UserEmailAddress:";
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(406, 166);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(85, 23);
            this.btnExport.TabIndex = 18;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(10, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(87, 16);
            this.label7.TabIndex = 12;
            this.label7.Text = "Time Trigger: ";
            // 
            // checkClear
            // 
            this.checkClear.AutoSize = true;
            this.checkClear.Checked = true;
            this.checkClear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkClear.Location = new System.Drawing.Point(294, 16);
            this.checkClear.Name = "checkClear";
            this.checkClear.Size = new System.Drawing.Size(178, 20);
            this.checkClear.TabIndex = 7;
            this.checkClear.Text = "Clear old result when start";
            this.checkClear.UseVisualStyleBackColor = true;
            this.checkClear.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(309, 311);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(160, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Interval time of each meter";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 310);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(163, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "Interval time of each group ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(572, 310);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "s";
            this.label4.Visible = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(273, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "s";
            this.label1.Visible = false;
            // 
            // numCommandTime
            // 
            this.numCommandTime.Location = new System.Drawing.Point(499, 307);
            this.numCommandTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numCommandTime.Name = "numCommandTime";
            this.numCommandTime.Size = new System.Drawing.Size(67, 22);
            this.numCommandTime.TabIndex = 4;
            this.numCommandTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numCommandTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // numGroupTime
            // 
            this.numGroupTime.Location = new System.Drawing.Point(192, 308);
            this.numGroupTime.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numGroupTime.Name = "numGroupTime";
            this.numGroupTime.Size = new System.Drawing.Size(67, 22);
            this.numGroupTime.TabIndex = 4;
            this.numGroupTime.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numGroupTime.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            // 
            // btnBatchSettingTest
            // 
            this.btnBatchSettingTest.Location = new System.Drawing.Point(417, 276);
            this.btnBatchSettingTest.Name = "btnBatchSettingTest";
            this.btnBatchSettingTest.Size = new System.Drawing.Size(91, 29);
            this.btnBatchSettingTest.TabIndex = 1;
            this.btnBatchSettingTest.Text = "batch setting";
            this.btnBatchSettingTest.UseVisualStyleBackColor = true;
            this.btnBatchSettingTest.Click += new System.EventHandler(this.btnStopTest_Click);
            // 
            // btnStartTest
            // 
            this.btnStartTest.Location = new System.Drawing.Point(340, 166);
            this.btnStartTest.Name = "btnStartTest";
            this.btnStartTest.Size = new System.Drawing.Size(47, 23);
            this.btnStartTest.TabIndex = 0;
            this.btnStartTest.Text = "Start";
            this.btnStartTest.UseVisualStyleBackColor = true;
            this.btnStartTest.Click += new System.EventHandler(this.btnStartTest_Click);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(216, 299);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(1249, 3);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.groupBox3);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(216, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(1249, 296);
            this.panel2.TabIndex = 2;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listTestResultView);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(1245, 292);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Success percent";
            // 
            // listTestResultView
            // 
            this.listTestResultView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader12,
            this.columnHeader14,
            this.Clock,
            this.columnHeader8,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader20,
            this.columnHeader21,
            this.columnHeader3});
            this.listTestResultView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listTestResultView.Location = new System.Drawing.Point(3, 18);
            this.listTestResultView.Name = "listTestResultView";
            this.listTestResultView.Size = new System.Drawing.Size(1239, 271);
            this.listTestResultView.TabIndex = 0;
            this.listTestResultView.UseCompatibleStateImageBehavior = false;
            this.listTestResultView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Sapid";
            this.columnHeader7.Width = 45;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Rate";
            this.columnHeader12.Width = 50;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "MeterNo";
            this.columnHeader14.Width = 80;
            // 
            // Clock
            // 
            this.Clock.Text = "Meter Time";
            this.Clock.Width = 80;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "PC Time";
            this.columnHeader8.Width = 65;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Date/Time";
            this.columnHeader4.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "ΣLi Import active energy (QI+QIV)";
            this.columnHeader5.Width = 205;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "ΣLi Export active energy (QII+QIII)";
            this.columnHeader6.Width = 207;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "ΣLi Import reactive energy (QI+QII)";
            this.columnHeader20.Width = 210;
            // 
            // columnHeader21
            // 
            this.columnHeader21.Text = "ΣLi Export reactive energy (QIII+QIV)";
            this.columnHeader21.Width = 224;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "tip";
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(214, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(2, 637);
            this.splitter1.TabIndex = 1;
            this.splitter1.TabStop = false;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(3, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(211, 637);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listMeterTabelView);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(207, 633);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Concentror meter list";
            // 
            // listMeterTabelView
            // 
            this.listMeterTabelView.CheckBoxes = true;
            this.listMeterTabelView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.listMeterTabelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listMeterTabelView.GridLines = true;
            this.listMeterTabelView.Location = new System.Drawing.Point(3, 18);
            this.listMeterTabelView.Name = "listMeterTabelView";
            this.listMeterTabelView.Size = new System.Drawing.Size(201, 582);
            this.listMeterTabelView.TabIndex = 1;
            this.listMeterTabelView.UseCompatibleStateImageBehavior = false;
            this.listMeterTabelView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Sap id";
            this.columnHeader1.Width = 49;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Logical dev";
            this.columnHeader2.Width = 180;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSelectNone);
            this.panel4.Controls.Add(this.btnSelectAll);
            this.panel4.Controls.Add(this.btnReadMeterTabel);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(3, 600);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(201, 30);
            this.panel4.TabIndex = 0;
            // 
            // btnSelectNone
            // 
            this.btnSelectNone.Location = new System.Drawing.Point(121, 3);
            this.btnSelectNone.Name = "btnSelectNone";
            this.btnSelectNone.Size = new System.Drawing.Size(62, 23);
            this.btnSelectNone.TabIndex = 0;
            this.btnSelectNone.Text = "Un-Sel";
            this.btnSelectNone.UseVisualStyleBackColor = true;
            this.btnSelectNone.Click += new System.EventHandler(this.btnSelectNone_Click);
            // 
            // btnSelectAll
            // 
            this.btnSelectAll.Location = new System.Drawing.Point(61, 3);
            this.btnSelectAll.Name = "btnSelectAll";
            this.btnSelectAll.Size = new System.Drawing.Size(54, 23);
            this.btnSelectAll.TabIndex = 0;
            this.btnSelectAll.Text = "Select";
            this.btnSelectAll.UseVisualStyleBackColor = true;
            this.btnSelectAll.Click += new System.EventHandler(this.btnSelectAll_Click);
            // 
            // btnReadMeterTabel
            // 
            this.btnReadMeterTabel.Location = new System.Drawing.Point(3, 3);
            this.btnReadMeterTabel.Name = "btnReadMeterTabel";
            this.btnReadMeterTabel.Size = new System.Drawing.Size(52, 23);
            this.btnReadMeterTabel.TabIndex = 0;
            this.btnReadMeterTabel.Text = "Read";
            this.btnReadMeterTabel.UseVisualStyleBackColor = true;
            this.btnReadMeterTabel.Click += new System.EventHandler(this.btnReadMeterTabel_Click);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl_Middle,
            this.sl_Text});
            this.statusStrip1.Location = new System.Drawing.Point(0, 672);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1476, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // sl_Middle
            // 
            this.sl_Middle.Name = "sl_Middle";
            this.sl_Middle.Size = new System.Drawing.Size(1461, 17);
            this.sl_Middle.Spring = true;
            // 
            // sl_Text
            // 
            this.sl_Text.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.sl_Text.Name = "sl_Text";
            this.sl_Text.Size = new System.Drawing.Size(0, 17);
            // 
            // DcuMeter_ZirconTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1476, 694);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "DcuMeter_CamelTestForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DCU Test";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DcuMeterForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DcuMeterForm_FormClosed);
            this.Load += new System.EventHandler(this.DcuMeter_SelfConfigForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.pnlItemInfo.ResumeLayout(false);
            this.pnlItemInfo.PerformLayout();
            this.panel6.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numCommandTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGroupTime)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.ListView listTestResultView;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.ListView listMeterTabelView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button btnSelectNone;
        private System.Windows.Forms.Button btnSelectAll;
        private System.Windows.Forms.Button btnReadMeterTabel;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.Panel panel5;
        private System.Windows.Forms.Button btnBatchSettingTest;
        private System.Windows.Forms.Button btnStartTest;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown numGroupTime;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown numCommandTime;
        private System.Windows.Forms.CheckBox checkClear;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Timer timerOfDcu;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel sl_Middle;
        private System.Windows.Forms.ToolStripStatusLabel sl_Text;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Panel pnlItemInfo;
        private System.Windows.Forms.TextBox txDesc;
        private System.Windows.Forms.Label label6;
        protected System.Windows.Forms.Button btnDel;
        protected System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txAttrID;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txObis;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txClassID;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.ListView lvItems;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private System.Windows.Forms.ColumnHeader columnHeader16;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader18;
        private System.Windows.Forms.ColumnHeader columnHeader19;
        public System.Windows.Forms.DateTimePicker dtp_TimeTo;
        public System.Windows.Forms.DateTimePicker dtp_TimeFrom;
        public System.Windows.Forms.Label label11;
        public System.Windows.Forms.Label label12;
        private System.Windows.Forms.ColumnHeader Clock;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader20;
        private System.Windows.Forms.ColumnHeader columnHeader21;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TextBox tb_SendToAddress;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TextBox tb_password;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox tb_userEmailAddress;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tb_SendtoCustomerAddress;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Button bt_timetriggerstop;
        private System.Windows.Forms.TextBox tb_CustomerSendTime;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TextBox tb_CustomerTimeTrigger;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Button bt_timetriggerstart;
        private System.Windows.Forms.TextBox tb_timeTrigger;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox tb_pdfpassword;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox tb_ClearPsw;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.Button button2;
    }
}
