using System.ComponentModel;
using System.Windows.Forms;

namespace SmartSet.Forms.ConcentratorTest
{

    partial class DcuMeterForm
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem(new string[] {
            "0.0.96.1.0.255",
            "Meter serial number",
            "",
            "[][NN....NN]"}, -1);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem(new string[] {
            "1.0.0.2.0.255",
            "Firmware Version",
            "",
            "[X.X.X.X]"}, -1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem(new string[] {
            "0.2.0.2.1.255",
            "Module Firmware Version",
            "",
            "[XXXXXX]"}, -1);
            System.Windows.Forms.ListViewItem listViewItem4 = new System.Windows.Forms.ListViewItem(new string[] {
            "1.0.1.8.0.255",
            "Energy +A",
            "",
            "[XXXXXX]"}, -1);
            System.Windows.Forms.ListViewItem listViewItem5 = new System.Windows.Forms.ListViewItem(new string[] {
            "1.0.2.8.0.255",
            "Energy -A",
            "",
            "[XXXXXX]"}, -1);
            System.Windows.Forms.ListViewItem listViewItem6 = new System.Windows.Forms.ListViewItem(new string[] {
            "1.0.99.1.0.255",
            "Energy Profile",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem7 = new System.Windows.Forms.ListViewItem(new string[] {
            "1.0.99.1.2.255",
            "Power Quality Profile",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem8 = new System.Windows.Forms.ListViewItem(new string[] {
            "0.0.98.1.0.255",
            "",
            "",
            ""}, -1);
            System.Windows.Forms.ListViewItem listViewItem9 = new System.Windows.Forms.ListViewItem(new string[] {
            "1.0.0.2.0.255",
            "Modem SW Version",
            "",
            "[XXXXXX]"}, -1);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.listTestResultView = new System.Windows.Forms.ListView();
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader12 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader13 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader14 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panel6 = new System.Windows.Forms.Panel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.btnOption = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.numTotalEntry = new System.Windows.Forms.NumericUpDown();
            this.chkRunOneTime = new System.Windows.Forms.CheckBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.btnTimeSetDlg = new System.Windows.Forms.Button();
            this.label7 = new System.Windows.Forms.Label();
            this.listBoxTimeSel = new System.Windows.Forms.ListBox();
            this.checkClear = new System.Windows.Forms.CheckBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.numCommandTime = new System.Windows.Forms.NumericUpDown();
            this.numGroupTime = new System.Windows.Forms.NumericUpDown();
            this.checkStopError = new System.Windows.Forms.CheckBox();
            this.btnStopTest = new System.Windows.Forms.Button();
            this.btnStartTest = new System.Windows.Forms.Button();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.listParamterView = new System.Windows.Forms.ListView();
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listMeterTabelView = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panel4 = new System.Windows.Forms.Panel();
            this.btnSelectNone = new System.Windows.Forms.Button();
            this.btnSelectAll = new System.Windows.Forms.Button();
            this.btnReadMeterTabel = new System.Windows.Forms.Button();
            this.timerOfDcu = new System.Windows.Forms.Timer(this.components);
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.sl_Middle = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_Text = new System.Windows.Forms.ToolStripStatusLabel();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalEntry)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCommandTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGroupTime)).BeginInit();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1055, 561);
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
            this.tabPage1.Size = new System.Drawing.Size(1047, 532);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "DCU Test";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel3.Controls.Add(this.panel5);
            this.panel3.Controls.Add(this.panel6);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(201, 186);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(843, 343);
            this.panel3.TabIndex = 4;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.groupBox3);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(344, 0);
            this.panel5.Margin = new System.Windows.Forms.Padding(5);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(495, 339);
            this.panel5.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.listTestResultView);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(0, 0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(495, 339);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Success percent";
            // 
            // listTestResultView
            // 
            this.listTestResultView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14});
            this.listTestResultView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listTestResultView.Location = new System.Drawing.Point(3, 18);
            this.listTestResultView.Name = "listTestResultView";
            this.listTestResultView.Size = new System.Drawing.Size(489, 318);
            this.listTestResultView.TabIndex = 0;
            this.listTestResultView.UseCompatibleStateImageBehavior = false;
            this.listTestResultView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Sapid";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Time-seg";
            this.columnHeader8.Width = 104;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Obis-type";
            this.columnHeader9.Width = 77;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Seg-Test";
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Seg-Success";
            this.columnHeader11.Width = 71;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Seg-Rate";
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Total";
            this.columnHeader13.Width = 150;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Value";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.groupBox4);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Margin = new System.Windows.Forms.Padding(5);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(344, 339);
            this.panel6.TabIndex = 2;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.btnOption);
            this.groupBox4.Controls.Add(this.btnExport);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.numTotalEntry);
            this.groupBox4.Controls.Add(this.chkRunOneTime);
            this.groupBox4.Controls.Add(this.btnClear);
            this.groupBox4.Controls.Add(this.btnTimeSetDlg);
            this.groupBox4.Controls.Add(this.label7);
            this.groupBox4.Controls.Add(this.listBoxTimeSel);
            this.groupBox4.Controls.Add(this.checkClear);
            this.groupBox4.Controls.Add(this.label3);
            this.groupBox4.Controls.Add(this.label2);
            this.groupBox4.Controls.Add(this.label4);
            this.groupBox4.Controls.Add(this.label1);
            this.groupBox4.Controls.Add(this.numCommandTime);
            this.groupBox4.Controls.Add(this.numGroupTime);
            this.groupBox4.Controls.Add(this.checkStopError);
            this.groupBox4.Controls.Add(this.btnStopTest);
            this.groupBox4.Controls.Add(this.btnStartTest);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(344, 339);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Test operation";
            // 
            // btnOption
            // 
            this.btnOption.Location = new System.Drawing.Point(258, 198);
            this.btnOption.Name = "btnOption";
            this.btnOption.Size = new System.Drawing.Size(75, 31);
            this.btnOption.TabIndex = 19;
            this.btnOption.Text = "Option";
            this.btnOption.UseVisualStyleBackColor = true;
            this.btnOption.Click += new System.EventHandler(this.btnOption_Click);
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(224, 275);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(106, 37);
            this.btnExport.TabIndex = 18;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(66, 72);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 16);
            this.label5.TabIndex = 17;
            this.label5.Text = "Profile Total Entry";
            // 
            // numTotalEntry
            // 
            this.numTotalEntry.Location = new System.Drawing.Point(200, 69);
            this.numTotalEntry.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.numTotalEntry.Name = "numTotalEntry";
            this.numTotalEntry.Size = new System.Drawing.Size(67, 22);
            this.numTotalEntry.TabIndex = 16;
            this.numTotalEntry.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numTotalEntry.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            // 
            // chkRunOneTime
            // 
            this.chkRunOneTime.AutoSize = true;
            this.chkRunOneTime.Location = new System.Drawing.Point(13, 247);
            this.chkRunOneTime.Name = "chkRunOneTime";
            this.chkRunOneTime.Size = new System.Drawing.Size(107, 20);
            this.chkRunOneTime.TabIndex = 15;
            this.chkRunOneTime.Text = "Run One time";
            this.chkRunOneTime.UseVisualStyleBackColor = true;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(258, 158);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 31);
            this.btnClear.TabIndex = 14;
            this.btnClear.Text = "Clear";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnTimeSetDlg
            // 
            this.btnTimeSetDlg.Location = new System.Drawing.Point(258, 121);
            this.btnTimeSetDlg.Name = "btnTimeSetDlg";
            this.btnTimeSetDlg.Size = new System.Drawing.Size(76, 31);
            this.btnTimeSetDlg.TabIndex = 13;
            this.btnTimeSetDlg.Text = "Set Time";
            this.btnTimeSetDlg.UseVisualStyleBackColor = true;
            this.btnTimeSetDlg.Click += new System.EventHandler(this.btnTimeSetDlg_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(11, 102);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 16);
            this.label7.TabIndex = 12;
            this.label7.Text = "Time select: ";
            // 
            // listBoxTimeSel
            // 
            this.listBoxTimeSel.FormattingEnabled = true;
            this.listBoxTimeSel.ItemHeight = 16;
            this.listBoxTimeSel.Location = new System.Drawing.Point(14, 121);
            this.listBoxTimeSel.Name = "listBoxTimeSel";
            this.listBoxTimeSel.Size = new System.Drawing.Size(238, 68);
            this.listBoxTimeSel.TabIndex = 11;
            // 
            // checkClear
            // 
            this.checkClear.AutoSize = true;
            this.checkClear.Checked = true;
            this.checkClear.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkClear.Location = new System.Drawing.Point(14, 221);
            this.checkClear.Name = "checkClear";
            this.checkClear.Size = new System.Drawing.Size(178, 20);
            this.checkClear.TabIndex = 7;
            this.checkClear.Text = "Clear old result when start";
            this.checkClear.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(10, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(184, 16);
            this.label3.TabIndex = 6;
            this.label3.Text = "Interval time of each command";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(163, 16);
            this.label2.TabIndex = 6;
            this.label2.Text = "Interval time of each group ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(273, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(15, 16);
            this.label4.TabIndex = 5;
            this.label4.Text = "s";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(273, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(15, 16);
            this.label1.TabIndex = 5;
            this.label1.Text = "s";
            // 
            // numCommandTime
            // 
            this.numCommandTime.Location = new System.Drawing.Point(200, 43);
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
            2,
            0,
            0,
            0});
            // 
            // numGroupTime
            // 
            this.numGroupTime.Location = new System.Drawing.Point(200, 18);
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
            // checkStopError
            // 
            this.checkStopError.AutoSize = true;
            this.checkStopError.Location = new System.Drawing.Point(14, 195);
            this.checkStopError.Name = "checkStopError";
            this.checkStopError.Size = new System.Drawing.Size(180, 20);
            this.checkStopError.TabIndex = 2;
            this.checkStopError.Text = "Stop test when occur error";
            this.checkStopError.UseVisualStyleBackColor = true;
            // 
            // btnStopTest
            // 
            this.btnStopTest.Location = new System.Drawing.Point(113, 275);
            this.btnStopTest.Name = "btnStopTest";
            this.btnStopTest.Size = new System.Drawing.Size(106, 37);
            this.btnStopTest.TabIndex = 1;
            this.btnStopTest.Text = "Stop";
            this.btnStopTest.UseVisualStyleBackColor = true;
            this.btnStopTest.Click += new System.EventHandler(this.btnStopTest_Click);
            // 
            // btnStartTest
            // 
            this.btnStartTest.Location = new System.Drawing.Point(17, 275);
            this.btnStartTest.Name = "btnStartTest";
            this.btnStartTest.Size = new System.Drawing.Size(91, 37);
            this.btnStartTest.TabIndex = 0;
            this.btnStartTest.Text = "Start";
            this.btnStartTest.UseVisualStyleBackColor = true;
            this.btnStartTest.Click += new System.EventHandler(this.btnStartTest_Click);
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(201, 183);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(843, 3);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(201, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(843, 180);
            this.panel2.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.listParamterView);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(839, 176);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Paramter select";
            // 
            // listParamterView
            // 
            this.listParamterView.CheckBoxes = true;
            this.listParamterView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6});
            this.listParamterView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listParamterView.GridLines = true;
            listViewItem1.Checked = true;
            listViewItem1.StateImageIndex = 1;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            listViewItem4.StateImageIndex = 0;
            listViewItem5.StateImageIndex = 0;
            listViewItem6.StateImageIndex = 0;
            listViewItem7.StateImageIndex = 0;
            listViewItem8.StateImageIndex = 0;
            listViewItem9.StateImageIndex = 0;
            this.listParamterView.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3,
            listViewItem4,
            listViewItem5,
            listViewItem6,
            listViewItem7,
            listViewItem8,
            listViewItem9});
            this.listParamterView.Location = new System.Drawing.Point(3, 18);
            this.listParamterView.Name = "listParamterView";
            this.listParamterView.Size = new System.Drawing.Size(833, 155);
            this.listParamterView.TabIndex = 0;
            this.listParamterView.UseCompatibleStateImageBehavior = false;
            this.listParamterView.View = System.Windows.Forms.View.Details;
            this.listParamterView.ItemChecked += new System.Windows.Forms.ItemCheckedEventHandler(this.listParamterView_ItemChecked);
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Paramter ID";
            this.columnHeader3.Width = 138;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Description";
            this.columnHeader4.Width = 196;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Paramter value";
            this.columnHeader5.Width = 138;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "[Unit][Format]";
            this.columnHeader6.Width = 159;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(199, 3);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(2, 526);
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
            this.panel1.Size = new System.Drawing.Size(196, 526);
            this.panel1.TabIndex = 0;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listMeterTabelView);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(192, 522);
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
            this.listMeterTabelView.Size = new System.Drawing.Size(186, 471);
            this.listMeterTabelView.TabIndex = 1;
            this.listMeterTabelView.UseCompatibleStateImageBehavior = false;
            this.listMeterTabelView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Sap id";
            this.columnHeader1.Width = 70;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Logical dev";
            this.columnHeader2.Width = 100;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.btnSelectNone);
            this.panel4.Controls.Add(this.btnSelectAll);
            this.panel4.Controls.Add(this.btnReadMeterTabel);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(3, 489);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(186, 30);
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
            // timerOfDcu
            // 
            this.timerOfDcu.Interval = 5000;
            this.timerOfDcu.Tick += new System.EventHandler(this.timerOfDcu_Tick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl_Middle,
            this.sl_Text});
            this.statusStrip1.Location = new System.Drawing.Point(0, 561);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1055, 22);
            this.statusStrip1.TabIndex = 1;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // sl_Middle
            // 
            this.sl_Middle.Name = "sl_Middle";
            this.sl_Middle.Size = new System.Drawing.Size(1040, 17);
            this.sl_Middle.Spring = true;
            // 
            // sl_Text
            // 
            this.sl_Text.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.sl_Text.Name = "sl_Text";
            this.sl_Text.Size = new System.Drawing.Size(0, 17);
            // 
            // DcuMeterForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1055, 583);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.statusStrip1);
            this.Name = "DcuMeterForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DCU Test";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DcuMeterForm_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.DcuMeterForm_FormClosed);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numTotalEntry)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numCommandTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numGroupTime)).EndInit();
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #region Tool state delegates

        public delegate void MSetToolState();//代理类,用于线程

        public MSetToolState SetToolState = null;
        public MSetToolState DisableToolState = null;

        #endregion

        private TabControl tabControl1;
        private TabPage tabPage1;
        private GroupBox groupBox3;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Panel panel6;
        private GroupBox groupBox4;
        private Panel panel5;
        private Button btnStopTest;
        private Button btnStartTest;
        private ListView listParamterView;
        private Splitter splitter2;
        private ListView listMeterTabelView;
        private Panel panel4;
        private Button btnSelectNone;
        private Button btnSelectAll;
        private Button btnReadMeterTabel;
        private ListView listTestResultView;
        private Splitter splitter1;
        private Panel panel3;
        private Panel panel2;
        private Panel panel1;
        private Timer timerOfDcu;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private Label label2;
        private Label label1;
        private NumericUpDown numGroupTime;
        private Label label3;
        private Label label4;
        private NumericUpDown numCommandTime;
        private CheckBox checkStopError;
        private CheckBox checkClear;
        private Label label7;
        private ListBox listBoxTimeSel;
        private Button btnTimeSetDlg;
        private Button btnClear;
        private ColumnHeader columnHeader14;
        private CheckBox chkRunOneTime;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel sl_Middle;
        private ToolStripStatusLabel sl_Text;
        private Label label5;
        private NumericUpDown numTotalEntry;
        private Button btnExport;
        private Button btnOption;
    }

}
