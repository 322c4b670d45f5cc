namespace SmartSet.Tools
{
    partial class MeterRepeatedlyTransferForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterRepeatedlyTransferForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnl_Log = new System.Windows.Forms.Panel();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbRepeatedlyParameters = new System.Windows.Forms.GroupBox();
            this.txLogPath = new System.Windows.Forms.TextBox();
            this.ckWriteLog = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.txRepeatCount = new System.Windows.Forms.TextBox();
            this.rbRepeatCount = new System.Windows.Forms.RadioButton();
            this.rbRepeatAlways = new System.Windows.Forms.RadioButton();
            this.txWaitTimePerTimes = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.gbResumeParameters = new System.Windows.Forms.GroupBox();
            this.txResumeWaitTime = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txResumeCount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbImageTransferParameters = new System.Windows.Forms.GroupBox();
            this.txWaitTime_Activate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.ckb_ImageIdOctectString = new System.Windows.Forms.CheckBox();
            this.ck_ActivateImage = new System.Windows.Forms.CheckBox();
            this.tb_ImageIdentifier = new System.Windows.Forms.TextBox();
            this.lab_ImageIdentifier = new System.Windows.Forms.Label();
            this.btnPathProfile = new System.Windows.Forms.Button();
            this.tb_path = new System.Windows.Forms.TextBox();
            this.lab_Path = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.txtSuccRate = new System.Windows.Forms.RichTextBox();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.txtFailed = new System.Windows.Forms.RichTextBox();
            this.btn_Start = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.txtTotal = new System.Windows.Forms.RichTextBox();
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
            this.gbRepeatedlyParameters.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.gbResumeParameters.SuspendLayout();
            this.gbImageTransferParameters.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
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
            this.pnl_Log.Location = new System.Drawing.Point(0, 407);
            this.pnl_Log.Name = "pnl_Log";
            this.pnl_Log.Size = new System.Drawing.Size(644, 46);
            this.pnl_Log.TabIndex = 15;
            // 
            // rtb_Log
            // 
            this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Log.Location = new System.Drawing.Point(0, 0);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(644, 46);
            this.rtb_Log.TabIndex = 0;
            this.rtb_Log.Text = "";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.txtMemo);
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(644, 404);
            this.panel6.TabIndex = 13;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(0, 300);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(644, 104);
            this.txtMemo.TabIndex = 26;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gbRepeatedlyParameters);
            this.groupBox1.Controls.Add(this.gbResumeParameters);
            this.groupBox1.Controls.Add(this.gbImageTransferParameters);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(644, 300);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameters Setting";
            // 
            // gbRepeatedlyParameters
            // 
            this.gbRepeatedlyParameters.Controls.Add(this.txLogPath);
            this.gbRepeatedlyParameters.Controls.Add(this.ckWriteLog);
            this.gbRepeatedlyParameters.Controls.Add(this.groupBox2);
            this.gbRepeatedlyParameters.Controls.Add(this.txWaitTimePerTimes);
            this.gbRepeatedlyParameters.Controls.Add(this.label3);
            this.gbRepeatedlyParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRepeatedlyParameters.Location = new System.Drawing.Point(3, 165);
            this.gbRepeatedlyParameters.Name = "gbRepeatedlyParameters";
            this.gbRepeatedlyParameters.Size = new System.Drawing.Size(638, 81);
            this.gbRepeatedlyParameters.TabIndex = 40;
            this.gbRepeatedlyParameters.TabStop = false;
            this.gbRepeatedlyParameters.Text = "Repeatedly Parameters";
            // 
            // txLogPath
            // 
            this.txLogPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.txLogPath.Location = new System.Drawing.Point(101, 54);
            this.txLogPath.Name = "txLogPath";
            this.txLogPath.ReadOnly = true;
            this.txLogPath.Size = new System.Drawing.Size(522, 22);
            this.txLogPath.TabIndex = 45;
            // 
            // ckWriteLog
            // 
            this.ckWriteLog.AutoSize = true;
            this.ckWriteLog.Location = new System.Drawing.Point(18, 56);
            this.ckWriteLog.Name = "ckWriteLog";
            this.ckWriteLog.Size = new System.Drawing.Size(80, 20);
            this.ckWriteLog.TabIndex = 44;
            this.ckWriteLog.Text = "Save Log";
            this.ckWriteLog.UseVisualStyleBackColor = true;
            this.ckWriteLog.CheckedChanged += new System.EventHandler(this.ckWriteLog_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.txRepeatCount);
            this.groupBox2.Controls.Add(this.rbRepeatCount);
            this.groupBox2.Controls.Add(this.rbRepeatAlways);
            this.groupBox2.Location = new System.Drawing.Point(18, 16);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(1);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(1);
            this.groupBox2.Size = new System.Drawing.Size(293, 35);
            this.groupBox2.TabIndex = 41;
            this.groupBox2.TabStop = false;
            // 
            // txRepeatCount
            // 
            this.txRepeatCount.Location = new System.Drawing.Point(244, 10);
            this.txRepeatCount.Name = "txRepeatCount";
            this.txRepeatCount.ReadOnly = true;
            this.txRepeatCount.Size = new System.Drawing.Size(43, 22);
            this.txRepeatCount.TabIndex = 39;
            this.txRepeatCount.Text = "100";
            // 
            // rbRepeatCount
            // 
            this.rbRepeatCount.AutoSize = true;
            this.rbRepeatCount.Location = new System.Drawing.Point(133, 11);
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
            this.rbRepeatAlways.Location = new System.Drawing.Point(5, 11);
            this.rbRepeatAlways.Name = "rbRepeatAlways";
            this.rbRepeatAlways.Size = new System.Drawing.Size(111, 20);
            this.rbRepeatAlways.TabIndex = 0;
            this.rbRepeatAlways.TabStop = true;
            this.rbRepeatAlways.Text = "Repeat always";
            this.rbRepeatAlways.UseVisualStyleBackColor = true;
            // 
            // txWaitTimePerTimes
            // 
            this.txWaitTimePerTimes.Location = new System.Drawing.Point(513, 22);
            this.txWaitTimePerTimes.Name = "txWaitTimePerTimes";
            this.txWaitTimePerTimes.Size = new System.Drawing.Size(43, 22);
            this.txWaitTimePerTimes.TabIndex = 40;
            this.txWaitTimePerTimes.Text = "0";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(442, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 16);
            this.label3.TabIndex = 39;
            this.label3.Text = "Interval(s):";
            // 
            // gbResumeParameters
            // 
            this.gbResumeParameters.Controls.Add(this.txResumeWaitTime);
            this.gbResumeParameters.Controls.Add(this.label6);
            this.gbResumeParameters.Controls.Add(this.txResumeCount);
            this.gbResumeParameters.Controls.Add(this.label1);
            this.gbResumeParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbResumeParameters.Location = new System.Drawing.Point(3, 117);
            this.gbResumeParameters.Name = "gbResumeParameters";
            this.gbResumeParameters.Size = new System.Drawing.Size(638, 48);
            this.gbResumeParameters.TabIndex = 39;
            this.gbResumeParameters.TabStop = false;
            this.gbResumeParameters.Text = "Resume Parameters";
            // 
            // txResumeWaitTime
            // 
            this.txResumeWaitTime.Location = new System.Drawing.Point(446, 20);
            this.txResumeWaitTime.Name = "txResumeWaitTime";
            this.txResumeWaitTime.Size = new System.Drawing.Size(43, 22);
            this.txResumeWaitTime.TabIndex = 40;
            this.txResumeWaitTime.Text = "0";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(303, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(138, 16);
            this.label6.TabIndex = 39;
            this.label6.Text = "Resume Wait Time(s):";
            // 
            // txResumeCount
            // 
            this.txResumeCount.Location = new System.Drawing.Point(195, 20);
            this.txResumeCount.Name = "txResumeCount";
            this.txResumeCount.Size = new System.Drawing.Size(43, 22);
            this.txResumeCount.TabIndex = 38;
            this.txResumeCount.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 16);
            this.label1.TabIndex = 37;
            this.label1.Text = "Resume Transfer Count:";
            // 
            // gbImageTransferParameters
            // 
            this.gbImageTransferParameters.Controls.Add(this.txWaitTime_Activate);
            this.gbImageTransferParameters.Controls.Add(this.label2);
            this.gbImageTransferParameters.Controls.Add(this.ckb_ImageIdOctectString);
            this.gbImageTransferParameters.Controls.Add(this.ck_ActivateImage);
            this.gbImageTransferParameters.Controls.Add(this.tb_ImageIdentifier);
            this.gbImageTransferParameters.Controls.Add(this.lab_ImageIdentifier);
            this.gbImageTransferParameters.Controls.Add(this.btnPathProfile);
            this.gbImageTransferParameters.Controls.Add(this.tb_path);
            this.gbImageTransferParameters.Controls.Add(this.lab_Path);
            this.gbImageTransferParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbImageTransferParameters.Location = new System.Drawing.Point(3, 17);
            this.gbImageTransferParameters.Name = "gbImageTransferParameters";
            this.gbImageTransferParameters.Size = new System.Drawing.Size(638, 100);
            this.gbImageTransferParameters.TabIndex = 38;
            this.gbImageTransferParameters.TabStop = false;
            this.gbImageTransferParameters.Text = "Image Transfer Parameters";
            // 
            // txWaitTime_Activate
            // 
            this.txWaitTime_Activate.Location = new System.Drawing.Point(512, 72);
            this.txWaitTime_Activate.Name = "txWaitTime_Activate";
            this.txWaitTime_Activate.Size = new System.Drawing.Size(43, 22);
            this.txWaitTime_Activate.TabIndex = 41;
            this.txWaitTime_Activate.Text = "300";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(182, 75);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(327, 16);
            this.label2.TabIndex = 40;
            this.label2.Text = "Wait for Read Transfer Status after transfer success(s):";
            // 
            // ckb_ImageIdOctectString
            // 
            this.ckb_ImageIdOctectString.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckb_ImageIdOctectString.AutoSize = true;
            this.ckb_ImageIdOctectString.Location = new System.Drawing.Point(549, 20);
            this.ckb_ImageIdOctectString.Name = "ckb_ImageIdOctectString";
            this.ckb_ImageIdOctectString.Size = new System.Drawing.Size(76, 20);
            this.ckb_ImageIdOctectString.TabIndex = 31;
            this.ckb_ImageIdOctectString.Text = "No octet";
            this.ckb_ImageIdOctectString.UseVisualStyleBackColor = true;
            // 
            // ck_ActivateImage
            // 
            this.ck_ActivateImage.AutoSize = true;
            this.ck_ActivateImage.Checked = true;
            this.ck_ActivateImage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_ActivateImage.Location = new System.Drawing.Point(7, 73);
            this.ck_ActivateImage.Name = "ck_ActivateImage";
            this.ck_ActivateImage.Size = new System.Drawing.Size(139, 20);
            this.ck_ActivateImage.TabIndex = 30;
            this.ck_ActivateImage.Text = "Activate image now";
            this.ck_ActivateImage.UseVisualStyleBackColor = true;
            // 
            // tb_ImageIdentifier
            // 
            this.tb_ImageIdentifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ImageIdentifier.Location = new System.Drawing.Point(184, 19);
            this.tb_ImageIdentifier.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_ImageIdentifier.Name = "tb_ImageIdentifier";
            this.tb_ImageIdentifier.Size = new System.Drawing.Size(365, 22);
            this.tb_ImageIdentifier.TabIndex = 29;
            // 
            // lab_ImageIdentifier
            // 
            this.lab_ImageIdentifier.AutoSize = true;
            this.lab_ImageIdentifier.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_ImageIdentifier.Location = new System.Drawing.Point(7, 21);
            this.lab_ImageIdentifier.Name = "lab_ImageIdentifier";
            this.lab_ImageIdentifier.Size = new System.Drawing.Size(172, 16);
            this.lab_ImageIdentifier.TabIndex = 28;
            this.lab_ImageIdentifier.Text = "Please enter image identifier";
            // 
            // btnPathProfile
            // 
            this.btnPathProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPathProfile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPathProfile.Location = new System.Drawing.Point(597, 43);
            this.btnPathProfile.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.btnPathProfile.Name = "btnPathProfile";
            this.btnPathProfile.Size = new System.Drawing.Size(26, 26);
            this.btnPathProfile.TabIndex = 25;
            this.btnPathProfile.Tag = "2";
            this.btnPathProfile.Text = "...";
            this.btnPathProfile.UseVisualStyleBackColor = true;
            this.btnPathProfile.Click += new System.EventHandler(this.btnPathProfile_Click);
            // 
            // tb_path
            // 
            this.tb_path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_path.Location = new System.Drawing.Point(118, 45);
            this.tb_path.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_path.Name = "tb_path";
            this.tb_path.ReadOnly = true;
            this.tb_path.Size = new System.Drawing.Size(473, 22);
            this.tb_path.TabIndex = 27;
            // 
            // lab_Path
            // 
            this.lab_Path.AutoSize = true;
            this.lab_Path.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Path.Location = new System.Drawing.Point(7, 48);
            this.lab_Path.Name = "lab_Path";
            this.lab_Path.Size = new System.Drawing.Size(114, 16);
            this.lab_Path.TabIndex = 26;
            this.lab_Path.Text = "Firmware file path:";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.tableLayoutPanel1);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 246);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(638, 52);
            this.panel3.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 6;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33334F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 115F));
            this.tableLayoutPanel1.Controls.Add(this.groupBox5, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_Exit, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_Stop, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_Start, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.groupBox4, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(636, 50);
            this.tableLayoutPanel1.TabIndex = 39;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.txtSuccRate);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox5.Location = new System.Drawing.Point(213, 0);
            this.groupBox5.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Padding = new System.Windows.Forms.Padding(1);
            this.groupBox5.Size = new System.Drawing.Size(107, 50);
            this.groupBox5.TabIndex = 39;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "Success Rate:";
            // 
            // txtSuccRate
            // 
            this.txtSuccRate.BackColor = System.Drawing.SystemColors.Control;
            this.txtSuccRate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSuccRate.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtSuccRate.ForeColor = System.Drawing.Color.Green;
            this.txtSuccRate.Location = new System.Drawing.Point(1, 16);
            this.txtSuccRate.Name = "txtSuccRate";
            this.txtSuccRate.ReadOnly = true;
            this.txtSuccRate.Size = new System.Drawing.Size(105, 33);
            this.txtSuccRate.TabIndex = 22;
            this.txtSuccRate.Text = "0.00%";
            this.txtSuccRate.WordWrap = false;
            // 
            // btn_Exit
            // 
            this.btn_Exit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Exit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Location = new System.Drawing.Point(523, 3);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(110, 44);
            this.btn_Exit.TabIndex = 17;
            this.btn_Exit.Tag = "0";
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // btn_Stop
            // 
            this.btn_Stop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Stop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Stop.Location = new System.Drawing.Point(423, 3);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(94, 44);
            this.btn_Stop.TabIndex = 38;
            this.btn_Stop.Text = "Stop";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.txtFailed);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox3.Location = new System.Drawing.Point(106, 0);
            this.groupBox3.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Padding = new System.Windows.Forms.Padding(1);
            this.groupBox3.Size = new System.Drawing.Size(107, 50);
            this.groupBox3.TabIndex = 38;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Failed Count:";
            // 
            // txtFailed
            // 
            this.txtFailed.BackColor = System.Drawing.SystemColors.Control;
            this.txtFailed.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtFailed.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtFailed.ForeColor = System.Drawing.Color.Red;
            this.txtFailed.Location = new System.Drawing.Point(1, 16);
            this.txtFailed.Name = "txtFailed";
            this.txtFailed.ReadOnly = true;
            this.txtFailed.Size = new System.Drawing.Size(105, 33);
            this.txtFailed.TabIndex = 22;
            this.txtFailed.Text = "0";
            this.txtFailed.WordWrap = false;
            // 
            // btn_Start
            // 
            this.btn_Start.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Start.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Start.Location = new System.Drawing.Point(323, 3);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(94, 44);
            this.btn_Start.TabIndex = 37;
            this.btn_Start.Text = "Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.txtTotal);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox4.Location = new System.Drawing.Point(0, 0);
            this.groupBox4.Margin = new System.Windows.Forms.Padding(0);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Padding = new System.Windows.Forms.Padding(1);
            this.groupBox4.Size = new System.Drawing.Size(106, 50);
            this.groupBox4.TabIndex = 37;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Total Count:";
            // 
            // txtTotal
            // 
            this.txtTotal.BackColor = System.Drawing.SystemColors.Control;
            this.txtTotal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtTotal.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtTotal.Location = new System.Drawing.Point(1, 16);
            this.txtTotal.Name = "txtTotal";
            this.txtTotal.ReadOnly = true;
            this.txtTotal.Size = new System.Drawing.Size(104, 33);
            this.txtTotal.TabIndex = 22;
            this.txtTotal.Text = "0";
            this.txtTotal.WordWrap = false;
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
            this.statusbar.Location = new System.Drawing.Point(0, 453);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(644, 22);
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
            this.sl_midd.Size = new System.Drawing.Size(503, 17);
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
            this.splitter1.Location = new System.Drawing.Point(0, 404);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(644, 3);
            this.splitter1.TabIndex = 20;
            this.splitter1.TabStop = false;
            // 
            // MeterRepeatedlyTransferForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(644, 475);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnl_Log);
            this.Controls.Add(this.statusbar);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MeterRepeatedlyTransferForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meter Transfer Test";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MeterResumeTransferForm_FormClosing);
            this.Load += new System.EventHandler(this.MeterResumeTransferForm_Load);
            this.pnl_Log.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gbRepeatedlyParameters.ResumeLayout(false);
            this.gbRepeatedlyParameters.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gbResumeParameters.ResumeLayout(false);
            this.gbResumeParameters.PerformLayout();
            this.gbImageTransferParameters.ResumeLayout(false);
            this.gbImageTransferParameters.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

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
        private System.Windows.Forms.GroupBox gbImageTransferParameters;
        protected System.Windows.Forms.CheckBox ckb_ImageIdOctectString;
        protected System.Windows.Forms.CheckBox ck_ActivateImage;
        protected System.Windows.Forms.TextBox tb_ImageIdentifier;
        protected System.Windows.Forms.Label lab_ImageIdentifier;
        protected System.Windows.Forms.Button btnPathProfile;
        protected System.Windows.Forms.TextBox tb_path;
        protected System.Windows.Forms.Label lab_Path;
        private System.Windows.Forms.GroupBox gbResumeParameters;
        private System.Windows.Forms.TextBox txResumeWaitTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txResumeCount;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Button btn_Start;
        protected System.Windows.Forms.Button btn_Stop;
        private System.Windows.Forms.GroupBox gbRepeatedlyParameters;
        private System.Windows.Forms.TextBox txLogPath;
        private System.Windows.Forms.CheckBox ckWriteLog;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txRepeatCount;
        private System.Windows.Forms.RadioButton rbRepeatCount;
        private System.Windows.Forms.RadioButton rbRepeatAlways;
        private System.Windows.Forms.TextBox txWaitTimePerTimes;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txWaitTime_Activate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.RichTextBox txtSuccRate;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RichTextBox txtFailed;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RichTextBox txtTotal;
    }
}
