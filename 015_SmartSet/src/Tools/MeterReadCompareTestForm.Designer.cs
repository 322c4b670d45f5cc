namespace SmartSet.Tools
{
    partial class MeterReadCompareTestForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Panel panel3;
        protected System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.Panel pnl_Log;
        private System.Windows.Forms.RichTextBox rtb_Log;
        protected System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripDropDownButton tsddb_Help;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Splitter splitter1;
        protected System.Windows.Forms.ToolStripProgressBar sb_rgbar;
        protected System.Windows.Forms.ToolStripStatusLabel sl_text;
        protected System.Windows.Forms.ToolStripStatusLabel sl_midd;
        protected System.Windows.Forms.ToolStripStatusLabel sl_meter;
        private System.Windows.Forms.RichTextBox txtMemo;
        private System.Windows.Forms.GroupBox gbReadParameters;
        private System.Windows.Forms.GroupBox gbRepeatedlyParameters;
        private System.Windows.Forms.TextBox txWaitTimePerTimes;
        private System.Windows.Forms.Label label6;
        protected System.Windows.Forms.Button btn_Start;
        protected System.Windows.Forms.Button btn_Stop;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txRepeatCount;
        private System.Windows.Forms.RadioButton rbRepeatCount;
        private System.Windows.Forms.RadioButton rbRepeatAlways;
        private System.Windows.Forms.ListView lvItems;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.Panel pnlItemInfo;
        protected System.Windows.Forms.Button btnDel;
        protected System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txAttrID;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txObis;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txClassID;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txWaitTimePerItem;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.TextBox txDesc;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txLogPath;
        private System.Windows.Forms.CheckBox ckWriteLog;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.ColumnHeader colCompareValue;
        private System.Windows.Forms.TextBox txCompareValue;
        private System.Windows.Forms.Label lbCompareValue;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterReadCompareTestForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnl_Log = new System.Windows.Forms.Panel();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbReadParameters = new System.Windows.Forms.GroupBox();
            this.lvItems = new System.Windows.Forms.ListView();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.colCompareValue = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.pnlItemInfo = new System.Windows.Forms.Panel();
            this.txCompareValue = new System.Windows.Forms.TextBox();
            this.lbCompareValue = new System.Windows.Forms.Label();
            this.txDesc = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.txAttrID = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txObis = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txClassID = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.gbRepeatedlyParameters = new System.Windows.Forms.GroupBox();
            this.txLogPath = new System.Windows.Forms.TextBox();
            this.ckWriteLog = new System.Windows.Forms.CheckBox();
            this.txWaitTimePerItem = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txRepeatCount = new System.Windows.Forms.TextBox();
            this.rbRepeatCount = new System.Windows.Forms.RadioButton();
            this.rbRepeatAlways = new System.Windows.Forms.RadioButton();
            this.txWaitTimePerTimes = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.btn_Start = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.sl_meter = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_midd = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_text = new System.Windows.Forms.ToolStripStatusLabel();
            this.sb_rgbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsddb_Help = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnl_Log.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbReadParameters.SuspendLayout();
            this.pnlItemInfo.SuspendLayout();
            this.gbRepeatedlyParameters.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // pnl_Log
            // 
            this.pnl_Log.Controls.Add(this.rtb_Log);
            this.pnl_Log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Log.Location = new System.Drawing.Point(0, 286);
            this.pnl_Log.Name = "pnl_Log";
            this.pnl_Log.Size = new System.Drawing.Size(661, 46);
            this.pnl_Log.TabIndex = 15;
            // 
            // rtb_Log
            // 
            this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Log.Location = new System.Drawing.Point(0, 0);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(661, 46);
            this.rtb_Log.TabIndex = 0;
            this.rtb_Log.Text = "";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.txtMemo);
            this.panel6.Controls.Add(this.splitter2);
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(661, 283);
            this.panel6.TabIndex = 13;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(0, 261);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(661, 22);
            this.txtMemo.TabIndex = 26;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // splitter2
            // 
            this.splitter2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 256);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(661, 5);
            this.splitter2.TabIndex = 27;
            this.splitter2.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gbReadParameters);
            this.groupBox1.Controls.Add(this.gbRepeatedlyParameters);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(661, 256);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameters Setting";
            // 
            // gbReadParameters
            // 
            this.gbReadParameters.Controls.Add(this.lvItems);
            this.gbReadParameters.Controls.Add(this.pnlItemInfo);
            this.gbReadParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbReadParameters.Location = new System.Drawing.Point(3, 17);
            this.gbReadParameters.Name = "gbReadParameters";
            this.gbReadParameters.Size = new System.Drawing.Size(655, 116);
            this.gbReadParameters.TabIndex = 38;
            this.gbReadParameters.TabStop = false;
            this.gbReadParameters.Text = "Read Items";
            // 
            // lvItems
            // 
            this.lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader8,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.colCompareValue,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lvItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvItems.FullRowSelect = true;
            this.lvItems.GridLines = true;
            this.lvItems.HideSelection = false;
            this.lvItems.Location = new System.Drawing.Point(3, 18);
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new System.Drawing.Size(649, 58);
            this.lvItems.TabIndex = 1;
            this.lvItems.UseCompatibleStateImageBehavior = false;
            this.lvItems.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "No.";
            this.columnHeader8.Width = 32;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "ClassID";
            this.columnHeader1.Width = 33;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Obis";
            this.columnHeader2.Width = 123;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "AttrID";
            this.columnHeader3.Width = 36;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Description";
            this.columnHeader4.Width = 98;
            // 
            // colCompareValue
            // 
            this.colCompareValue.Text = "Compare";
            this.colCompareValue.Width = 81;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "TotalCount";
            this.columnHeader5.Width = 74;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "FailedCount";
            this.columnHeader6.Width = 81;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "SuccRate";
            this.columnHeader7.Width = 70;
            // 
            // pnlItemInfo
            // 
            this.pnlItemInfo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlItemInfo.Controls.Add(this.txCompareValue);
            this.pnlItemInfo.Controls.Add(this.lbCompareValue);
            this.pnlItemInfo.Controls.Add(this.txDesc);
            this.pnlItemInfo.Controls.Add(this.label5);
            this.pnlItemInfo.Controls.Add(this.btnDel);
            this.pnlItemInfo.Controls.Add(this.btnAdd);
            this.pnlItemInfo.Controls.Add(this.txAttrID);
            this.pnlItemInfo.Controls.Add(this.label4);
            this.pnlItemInfo.Controls.Add(this.txObis);
            this.pnlItemInfo.Controls.Add(this.label3);
            this.pnlItemInfo.Controls.Add(this.txClassID);
            this.pnlItemInfo.Controls.Add(this.label2);
            this.pnlItemInfo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlItemInfo.Location = new System.Drawing.Point(3, 76);
            this.pnlItemInfo.Name = "pnlItemInfo";
            this.pnlItemInfo.Size = new System.Drawing.Size(649, 37);
            this.pnlItemInfo.TabIndex = 0;
            // 
            // txCompareValue
            // 
            this.txCompareValue.Location = new System.Drawing.Point(478, 6);
            this.txCompareValue.Name = "txCompareValue";
            this.txCompareValue.Size = new System.Drawing.Size(90, 22);
            this.txCompareValue.TabIndex = 52;
            // 
            // lbCompareValue
            // 
            this.lbCompareValue.AutoSize = true;
            this.lbCompareValue.Location = new System.Drawing.Point(415, 9);
            this.lbCompareValue.Name = "lbCompareValue";
            this.lbCompareValue.Size = new System.Drawing.Size(64, 16);
            this.lbCompareValue.TabIndex = 51;
            this.lbCompareValue.Text = "Compare:";
            // 
            // txDesc
            // 
            this.txDesc.Location = new System.Drawing.Point(323, 6);
            this.txDesc.Name = "txDesc";
            this.txDesc.Size = new System.Drawing.Size(90, 22);
            this.txDesc.TabIndex = 50;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(282, 9);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(42, 16);
            this.label5.TabIndex = 49;
            this.label5.Text = "Desc:";
            // 
            // btnDel
            // 
            this.btnDel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDel.Location = new System.Drawing.Point(608, 5);
            this.btnDel.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(36, 25);
            this.btnDel.TabIndex = 48;
            this.btnDel.Text = "Del";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(570, 5);
            this.btnAdd.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(36, 25);
            this.btnAdd.TabIndex = 47;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // txAttrID
            // 
            this.txAttrID.Location = new System.Drawing.Point(257, 6);
            this.txAttrID.Name = "txAttrID";
            this.txAttrID.Size = new System.Drawing.Size(23, 22);
            this.txAttrID.TabIndex = 46;
            this.txAttrID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txRepeatCount_KeyPress);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(214, 9);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 16);
            this.label4.TabIndex = 45;
            this.label4.Text = "AttrID:";
            // 
            // txObis
            // 
            this.txObis.Location = new System.Drawing.Point(122, 6);
            this.txObis.Name = "txObis";
            this.txObis.Size = new System.Drawing.Size(90, 22);
            this.txObis.TabIndex = 44;
            this.txObis.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox3_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(84, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(39, 16);
            this.label3.TabIndex = 43;
            this.label3.Text = "Obis:";
            // 
            // txClassID
            // 
            this.txClassID.Location = new System.Drawing.Point(59, 6);
            this.txClassID.Name = "txClassID";
            this.txClassID.Size = new System.Drawing.Size(23, 22);
            this.txClassID.TabIndex = 42;
            this.txClassID.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txRepeatCount_KeyPress);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(4, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 16);
            this.label2.TabIndex = 41;
            this.label2.Text = "ClassID:";
            // 
            // gbRepeatedlyParameters
            // 
            this.gbRepeatedlyParameters.Controls.Add(this.txLogPath);
            this.gbRepeatedlyParameters.Controls.Add(this.ckWriteLog);
            this.gbRepeatedlyParameters.Controls.Add(this.txWaitTimePerItem);
            this.gbRepeatedlyParameters.Controls.Add(this.label1);
            this.gbRepeatedlyParameters.Controls.Add(this.groupBox2);
            this.gbRepeatedlyParameters.Controls.Add(this.txWaitTimePerTimes);
            this.gbRepeatedlyParameters.Controls.Add(this.label6);
            this.gbRepeatedlyParameters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbRepeatedlyParameters.Location = new System.Drawing.Point(3, 133);
            this.gbRepeatedlyParameters.Name = "gbRepeatedlyParameters";
            this.gbRepeatedlyParameters.Size = new System.Drawing.Size(655, 81);
            this.gbRepeatedlyParameters.TabIndex = 39;
            this.gbRepeatedlyParameters.TabStop = false;
            this.gbRepeatedlyParameters.Text = "Repeatedly Parameters";
            // 
            // txLogPath
            // 
            this.txLogPath.Location = new System.Drawing.Point(101, 54);
            this.txLogPath.Name = "txLogPath";
            this.txLogPath.ReadOnly = true;
            this.txLogPath.Size = new System.Drawing.Size(231, 22);
            this.txLogPath.TabIndex = 45;
            // 
            // ckWriteLog
            // 
            this.ckWriteLog.AutoSize = true;
            this.ckWriteLog.Checked = true;
            this.ckWriteLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckWriteLog.Location = new System.Drawing.Point(18, 56);
            this.ckWriteLog.Name = "ckWriteLog";
            this.ckWriteLog.Size = new System.Drawing.Size(80, 20);
            this.ckWriteLog.TabIndex = 44;
            this.ckWriteLog.Text = "Save Log";
            this.ckWriteLog.UseVisualStyleBackColor = true;
            this.ckWriteLog.CheckedChanged += new System.EventHandler(this.ckWriteLog_CheckedChanged);
            // 
            // txWaitTimePerItem
            // 
            this.txWaitTimePerItem.Location = new System.Drawing.Point(536, 53);
            this.txWaitTimePerItem.Name = "txWaitTimePerItem";
            this.txWaitTimePerItem.Size = new System.Drawing.Size(43, 22);
            this.txWaitTimePerItem.TabIndex = 43;
            this.txWaitTimePerItem.Text = "2";
            this.txWaitTimePerItem.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txRepeatCount_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(345, 56);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(185, 16);
            this.label1.TabIndex = 42;
            this.label1.Text = "Wait Time per Item (Seconds):";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txRepeatCount);
            this.groupBox2.Controls.Add(this.rbRepeatCount);
            this.groupBox2.Controls.Add(this.rbRepeatAlways);
            this.groupBox2.Location = new System.Drawing.Point(18, 17);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(314, 35);
            this.groupBox2.TabIndex = 41;
            this.groupBox2.TabStop = false;
            // 
            // txRepeatCount
            // 
            this.txRepeatCount.Location = new System.Drawing.Point(260, 11);
            this.txRepeatCount.Name = "txRepeatCount";
            this.txRepeatCount.ReadOnly = true;
            this.txRepeatCount.Size = new System.Drawing.Size(43, 22);
            this.txRepeatCount.TabIndex = 39;
            this.txRepeatCount.Text = "100";
            this.txRepeatCount.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txRepeatCount_KeyPress);
            // 
            // rbRepeatCount
            // 
            this.rbRepeatCount.AutoSize = true;
            this.rbRepeatCount.Location = new System.Drawing.Point(149, 12);
            this.rbRepeatCount.Name = "rbRepeatCount";
            this.rbRepeatCount.Size = new System.Drawing.Size(105, 20);
            this.rbRepeatCount.TabIndex = 1;
            this.rbRepeatCount.Text = "Repeat Count";
            this.rbRepeatCount.UseVisualStyleBackColor = true;
            this.rbRepeatCount.CheckedChanged += new System.EventHandler(this.rbRepeatCount_CheckedChanged);
            // 
            // rbRepeatAlways
            // 
            this.rbRepeatAlways.AutoSize = true;
            this.rbRepeatAlways.Checked = true;
            this.rbRepeatAlways.Location = new System.Drawing.Point(7, 12);
            this.rbRepeatAlways.Name = "rbRepeatAlways";
            this.rbRepeatAlways.Size = new System.Drawing.Size(111, 20);
            this.rbRepeatAlways.TabIndex = 0;
            this.rbRepeatAlways.TabStop = true;
            this.rbRepeatAlways.Text = "Repeat always";
            this.rbRepeatAlways.UseVisualStyleBackColor = true;
            // 
            // txWaitTimePerTimes
            // 
            this.txWaitTimePerTimes.Location = new System.Drawing.Point(536, 26);
            this.txWaitTimePerTimes.Name = "txWaitTimePerTimes";
            this.txWaitTimePerTimes.Size = new System.Drawing.Size(43, 22);
            this.txWaitTimePerTimes.TabIndex = 40;
            this.txWaitTimePerTimes.Text = "60";
            this.txWaitTimePerTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txRepeatCount_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(345, 29);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(188, 16);
            this.label6.TabIndex = 39;
            this.label6.Text = "Wait Time per times(Seconds):";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.btn_Stop);
            this.panel3.Controls.Add(this.btn_Start);
            this.panel3.Controls.Add(this.btn_Exit);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 214);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(655, 40);
            this.panel3.TabIndex = 1;
            // 
            // btn_Stop
            // 
            this.btn_Stop.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Stop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Stop.Location = new System.Drawing.Point(393, 0);
            this.btn_Stop.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(118, 38);
            this.btn_Stop.TabIndex = 38;
            this.btn_Stop.Text = "Stop";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // btn_Start
            // 
            this.btn_Start.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Start.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Start.Location = new System.Drawing.Point(270, 0);
            this.btn_Start.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(111, 38);
            this.btn_Start.TabIndex = 37;
            this.btn_Start.Text = "Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Exit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Location = new System.Drawing.Point(523, 0);
            this.btn_Exit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(111, 38);
            this.btn_Exit.TabIndex = 17;
            this.btn_Exit.Tag = "0";
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // statusbar
            // 
            this.statusbar.BackColor = System.Drawing.SystemColors.Control;
            this.statusbar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl_meter,
            this.sl_midd,
            this.sl_text,
            this.sb_rgbar,
            this.tsddb_Help,
            this.toolStripStatusLabel1});
            this.statusbar.Location = new System.Drawing.Point(0, 332);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(661, 22);
            this.statusbar.TabIndex = 19;
            this.statusbar.Text = "statusStrip1";
            // 
            // sl_meter
            // 
            this.sl_meter.Name = "sl_meter";
            this.sl_meter.Size = new System.Drawing.Size(0, 17);
            this.sl_meter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sl_midd
            // 
            this.sl_midd.BackColor = System.Drawing.SystemColors.Control;
            this.sl_midd.Name = "sl_midd";
            this.sl_midd.Size = new System.Drawing.Size(520, 17);
            this.sl_midd.Spring = true;
            this.sl_midd.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sl_text
            // 
            this.sl_text.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.sl_text.Name = "sl_text";
            this.sl_text.Size = new System.Drawing.Size(126, 17);
            this.sl_text.Text = "Welcome to SmartSet";
            this.sl_text.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // sb_rgbar
            // 
            this.sb_rgbar.Name = "sb_rgbar";
            this.sb_rgbar.Size = new System.Drawing.Size(100, 16);
            this.sb_rgbar.Step = 1;
            this.sb_rgbar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.sb_rgbar.Visible = false;
            // 
            // tsddb_Help
            // 
            this.tsddb_Help.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tsddb_Help.Image = ((System.Drawing.Image)(resources.GetObject("tsddb_Help.Image")));
            this.tsddb_Help.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsddb_Help.Name = "tsddb_Help";
            this.tsddb_Help.ShowDropDownArrow = false;
            this.tsddb_Help.Size = new System.Drawing.Size(20, 20);
            this.tsddb_Help.Text = "Help";
            this.tsddb_Help.ToolTipText = "Help";
            this.tsddb_Help.Visible = false;
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(125, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 283);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(661, 3);
            this.splitter1.TabIndex = 20;
            this.splitter1.TabStop = false;
            // 
            // MeterReadCompareTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(661, 354);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnl_Log);
            this.Controls.Add(this.statusbar);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MeterReadCompareTestForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meter Communication Test -- Compare with Result";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MeterResumeTransferForm_FormClosing);
            this.Load += new System.EventHandler(this.MeterResumeTransferForm_Load);
            this.pnl_Log.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gbReadParameters.ResumeLayout(false);
            this.pnlItemInfo.ResumeLayout(false);
            this.pnlItemInfo.PerformLayout();
            this.gbRepeatedlyParameters.ResumeLayout(false);
            this.gbRepeatedlyParameters.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
