namespace SmartSet.Tools
{
    partial class MeterTransferManyForm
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterTransferManyForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.menuCaptureObject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbImageTransferParameters = new System.Windows.Forms.GroupBox();
            this.lvUpgrade = new System.Windows.Forms.ListView();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btnDelete = new System.Windows.Forms.Button();
            this.tbWaitTime = new System.Windows.Forms.TextBox();
            this.lbWaitTime = new System.Windows.Forms.Label();
            this.ckActiveImageNow = new System.Windows.Forms.CheckBox();
            this.btnFirmwareFile = new System.Windows.Forms.Button();
            this.tbFirmwareFile = new System.Windows.Forms.TextBox();
            this.lbFirmwareFile = new System.Windows.Forms.Label();
            this.ckNoOctet = new System.Windows.Forms.CheckBox();
            this.tbImageIdentifier = new System.Windows.Forms.TextBox();
            this.lbImageIdentifier = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbMaxinfolengthreceive = new System.Windows.Forms.TextBox();
            this.ckMaxinfolengthreceive = new System.Windows.Forms.CheckBox();
            this.tbMaxinfolengthtransmit = new System.Windows.Forms.TextBox();
            this.ckMaxinfolengthtransmit = new System.Windows.Forms.CheckBox();
            this.tbImageblockSize = new System.Windows.Forms.TextBox();
            this.ckImageblockSize = new System.Windows.Forms.CheckBox();
            this.gbResumeParameters = new System.Windows.Forms.GroupBox();
            this.txResumeWaitTime = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txResumeCount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.btn_Transfer = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnl_Log = new System.Windows.Forms.Panel();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.sl_meter = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_midd = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_text = new System.Windows.Forms.ToolStripStatusLabel();
            this.sb_rgbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsddb_Help = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.menuCaptureObject.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbImageTransferParameters.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.gbResumeParameters.SuspendLayout();
            this.panel3.SuspendLayout();
            this.pnl_Log.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.SuspendLayout();
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // menuCaptureObject
            // 
            this.menuCaptureObject.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteToolStripMenuItem});
            this.menuCaptureObject.Name = "menuCaptureObject";
            this.menuCaptureObject.Size = new System.Drawing.Size(114, 26);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(113, 22);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.txtMemo);
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(0, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(1094, 604);
            this.panel6.TabIndex = 13;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(0, 362);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(1094, 242);
            this.txtMemo.TabIndex = 26;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gbImageTransferParameters);
            this.groupBox1.Controls.Add(this.gbResumeParameters);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(1094, 362);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameters Setting";
            // 
            // gbImageTransferParameters
            // 
            this.gbImageTransferParameters.Controls.Add(this.lvUpgrade);
            this.gbImageTransferParameters.Controls.Add(this.tableLayoutPanel1);
            this.gbImageTransferParameters.Controls.Add(this.panel1);
            this.gbImageTransferParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbImageTransferParameters.Location = new System.Drawing.Point(3, 17);
            this.gbImageTransferParameters.Name = "gbImageTransferParameters";
            this.gbImageTransferParameters.Size = new System.Drawing.Size(1088, 248);
            this.gbImageTransferParameters.TabIndex = 38;
            this.gbImageTransferParameters.TabStop = false;
            this.gbImageTransferParameters.Text = "Image Transfer Parameters";
            // 
            // lvUpgrade
            // 
            this.lvUpgrade.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader7,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader8,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lvUpgrade.ContextMenuStrip = this.menuCaptureObject;
            this.lvUpgrade.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvUpgrade.FullRowSelect = true;
            this.lvUpgrade.GridLines = true;
            this.lvUpgrade.Location = new System.Drawing.Point(3, 104);
            this.lvUpgrade.Name = "lvUpgrade";
            this.lvUpgrade.ShowItemToolTips = true;
            this.lvUpgrade.Size = new System.Drawing.Size(1082, 141);
            this.lvUpgrade.TabIndex = 61;
            this.lvUpgrade.UseCompatibleStateImageBehavior = false;
            this.lvUpgrade.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "No.";
            this.columnHeader7.Width = 36;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Identifier";
            this.columnHeader10.Width = 113;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "No Octet";
            this.columnHeader11.Width = 65;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Firmware File";
            this.columnHeader8.Width = 260;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Active Image Now";
            this.columnHeader1.Width = 115;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Wait Time";
            this.columnHeader2.Width = 72;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Image block size";
            this.columnHeader3.Width = 111;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Max info length transmit";
            this.columnHeader4.Width = 151;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Max info length receive";
            this.columnHeader5.Width = 150;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 7;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 27F));
            this.tableLayoutPanel1.Controls.Add(this.btnDelete, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbWaitTime, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbWaitTime, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.ckActiveImageNow, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.btnFirmwareFile, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbFirmwareFile, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbFirmwareFile, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.ckNoOctet, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.tbImageIdentifier, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbImageIdentifier, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 49);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1082, 55);
            this.tableLayoutPanel1.TabIndex = 32;
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDelete.Location = new System.Drawing.Point(983, 28);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(71, 26);
            this.btnDelete.TabIndex = 40;
            this.btnDelete.Tag = "2";
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tbWaitTime
            // 
            this.tbWaitTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbWaitTime.Location = new System.Drawing.Point(368, 28);
            this.tbWaitTime.Margin = new System.Windows.Forms.Padding(1);
            this.tbWaitTime.Name = "tbWaitTime";
            this.tbWaitTime.Size = new System.Drawing.Size(98, 22);
            this.tbWaitTime.TabIndex = 39;
            this.tbWaitTime.Text = "60";
            // 
            // lbWaitTime
            // 
            this.lbWaitTime.AutoSize = true;
            this.lbWaitTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbWaitTime.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbWaitTime.Location = new System.Drawing.Point(268, 28);
            this.lbWaitTime.Margin = new System.Windows.Forms.Padding(1);
            this.lbWaitTime.Name = "lbWaitTime";
            this.lbWaitTime.Size = new System.Drawing.Size(98, 26);
            this.lbWaitTime.TabIndex = 38;
            this.lbWaitTime.Text = "Wait Time(s)";
            this.lbWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckActiveImageNow
            // 
            this.ckActiveImageNow.AutoSize = true;
            this.ckActiveImageNow.Checked = true;
            this.ckActiveImageNow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tableLayoutPanel1.SetColumnSpan(this.ckActiveImageNow, 2);
            this.ckActiveImageNow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckActiveImageNow.Location = new System.Drawing.Point(21, 28);
            this.ckActiveImageNow.Margin = new System.Windows.Forms.Padding(1);
            this.ckActiveImageNow.Name = "ckActiveImageNow";
            this.ckActiveImageNow.Size = new System.Drawing.Size(245, 26);
            this.ckActiveImageNow.TabIndex = 37;
            this.ckActiveImageNow.Text = "Active Image Now";
            this.ckActiveImageNow.UseVisualStyleBackColor = true;
            // 
            // btnFirmwareFile
            // 
            this.btnFirmwareFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFirmwareFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnFirmwareFile.Location = new System.Drawing.Point(1056, 1);
            this.btnFirmwareFile.Margin = new System.Windows.Forms.Padding(1);
            this.btnFirmwareFile.Name = "btnFirmwareFile";
            this.btnFirmwareFile.Size = new System.Drawing.Size(25, 25);
            this.btnFirmwareFile.TabIndex = 36;
            this.btnFirmwareFile.Tag = "2";
            this.btnFirmwareFile.Text = "...";
            this.btnFirmwareFile.UseVisualStyleBackColor = true;
            this.btnFirmwareFile.Click += new System.EventHandler(this.btnFirmwareFile_Click);
            // 
            // tbFirmwareFile
            // 
            this.tbFirmwareFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFirmwareFile.Location = new System.Drawing.Point(468, 1);
            this.tbFirmwareFile.Margin = new System.Windows.Forms.Padding(1);
            this.tbFirmwareFile.Name = "tbFirmwareFile";
            this.tbFirmwareFile.Size = new System.Drawing.Size(586, 22);
            this.tbFirmwareFile.TabIndex = 34;
            // 
            // lbFirmwareFile
            // 
            this.lbFirmwareFile.AutoSize = true;
            this.lbFirmwareFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFirmwareFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFirmwareFile.Location = new System.Drawing.Point(368, 1);
            this.lbFirmwareFile.Margin = new System.Windows.Forms.Padding(1);
            this.lbFirmwareFile.Name = "lbFirmwareFile";
            this.lbFirmwareFile.Size = new System.Drawing.Size(98, 25);
            this.lbFirmwareFile.TabIndex = 33;
            this.lbFirmwareFile.Text = "Firmware File";
            this.lbFirmwareFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckNoOctet
            // 
            this.ckNoOctet.AutoSize = true;
            this.ckNoOctet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckNoOctet.Location = new System.Drawing.Point(268, 1);
            this.ckNoOctet.Margin = new System.Windows.Forms.Padding(1);
            this.ckNoOctet.Name = "ckNoOctet";
            this.ckNoOctet.Size = new System.Drawing.Size(98, 25);
            this.ckNoOctet.TabIndex = 32;
            this.ckNoOctet.Text = "No octet";
            this.ckNoOctet.UseVisualStyleBackColor = true;
            // 
            // tbImageIdentifier
            // 
            this.tbImageIdentifier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbImageIdentifier.Location = new System.Drawing.Point(121, 1);
            this.tbImageIdentifier.Margin = new System.Windows.Forms.Padding(1);
            this.tbImageIdentifier.Name = "tbImageIdentifier";
            this.tbImageIdentifier.Size = new System.Drawing.Size(145, 22);
            this.tbImageIdentifier.TabIndex = 30;
            // 
            // lbImageIdentifier
            // 
            this.lbImageIdentifier.AutoSize = true;
            this.lbImageIdentifier.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbImageIdentifier.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbImageIdentifier.Location = new System.Drawing.Point(21, 1);
            this.lbImageIdentifier.Margin = new System.Windows.Forms.Padding(1);
            this.lbImageIdentifier.Name = "lbImageIdentifier";
            this.lbImageIdentifier.Size = new System.Drawing.Size(98, 25);
            this.lbImageIdentifier.TabIndex = 29;
            this.lbImageIdentifier.Text = "Image Identifier";
            this.lbImageIdentifier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbMaxinfolengthreceive);
            this.panel1.Controls.Add(this.ckMaxinfolengthreceive);
            this.panel1.Controls.Add(this.tbMaxinfolengthtransmit);
            this.panel1.Controls.Add(this.ckMaxinfolengthtransmit);
            this.panel1.Controls.Add(this.tbImageblockSize);
            this.panel1.Controls.Add(this.ckImageblockSize);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(3, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1082, 31);
            this.panel1.TabIndex = 62;
            // 
            // tbMaxinfolengthreceive
            // 
            this.tbMaxinfolengthreceive.Location = new System.Drawing.Point(624, 5);
            this.tbMaxinfolengthreceive.Name = "tbMaxinfolengthreceive";
            this.tbMaxinfolengthreceive.Size = new System.Drawing.Size(50, 22);
            this.tbMaxinfolengthreceive.TabIndex = 43;
            this.tbMaxinfolengthreceive.Text = "1227";
            // 
            // ckMaxinfolengthreceive
            // 
            this.ckMaxinfolengthreceive.AutoSize = true;
            this.ckMaxinfolengthreceive.Checked = true;
            this.ckMaxinfolengthreceive.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckMaxinfolengthreceive.Location = new System.Drawing.Point(467, 6);
            this.ckMaxinfolengthreceive.Margin = new System.Windows.Forms.Padding(1);
            this.ckMaxinfolengthreceive.Name = "ckMaxinfolengthreceive";
            this.ckMaxinfolengthreceive.Size = new System.Drawing.Size(159, 20);
            this.ckMaxinfolengthreceive.TabIndex = 42;
            this.ckMaxinfolengthreceive.Text = "Max info length receive";
            this.ckMaxinfolengthreceive.UseVisualStyleBackColor = true;
            // 
            // tbMaxinfolengthtransmit
            // 
            this.tbMaxinfolengthtransmit.Location = new System.Drawing.Point(386, 5);
            this.tbMaxinfolengthtransmit.Name = "tbMaxinfolengthtransmit";
            this.tbMaxinfolengthtransmit.Size = new System.Drawing.Size(50, 22);
            this.tbMaxinfolengthtransmit.TabIndex = 41;
            this.tbMaxinfolengthtransmit.Text = "1227";
            // 
            // ckMaxinfolengthtransmit
            // 
            this.ckMaxinfolengthtransmit.AutoSize = true;
            this.ckMaxinfolengthtransmit.Checked = true;
            this.ckMaxinfolengthtransmit.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckMaxinfolengthtransmit.Location = new System.Drawing.Point(219, 6);
            this.ckMaxinfolengthtransmit.Margin = new System.Windows.Forms.Padding(1);
            this.ckMaxinfolengthtransmit.Name = "ckMaxinfolengthtransmit";
            this.ckMaxinfolengthtransmit.Size = new System.Drawing.Size(166, 20);
            this.ckMaxinfolengthtransmit.TabIndex = 40;
            this.ckMaxinfolengthtransmit.Text = "Max info length transmit";
            this.ckMaxinfolengthtransmit.UseVisualStyleBackColor = true;
            // 
            // tbImageblockSize
            // 
            this.tbImageblockSize.Location = new System.Drawing.Point(146, 5);
            this.tbImageblockSize.Name = "tbImageblockSize";
            this.tbImageblockSize.Size = new System.Drawing.Size(50, 22);
            this.tbImageblockSize.TabIndex = 39;
            this.tbImageblockSize.Text = "1024";
            // 
            // ckImageblockSize
            // 
            this.ckImageblockSize.AutoSize = true;
            this.ckImageblockSize.Checked = true;
            this.ckImageblockSize.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckImageblockSize.Location = new System.Drawing.Point(21, 6);
            this.ckImageblockSize.Margin = new System.Windows.Forms.Padding(1);
            this.ckImageblockSize.Name = "ckImageblockSize";
            this.ckImageblockSize.Size = new System.Drawing.Size(125, 20);
            this.ckImageblockSize.TabIndex = 38;
            this.ckImageblockSize.Text = "Image block size";
            this.ckImageblockSize.UseVisualStyleBackColor = true;
            // 
            // gbResumeParameters
            // 
            this.gbResumeParameters.Controls.Add(this.txResumeWaitTime);
            this.gbResumeParameters.Controls.Add(this.label6);
            this.gbResumeParameters.Controls.Add(this.txResumeCount);
            this.gbResumeParameters.Controls.Add(this.label1);
            this.gbResumeParameters.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbResumeParameters.Location = new System.Drawing.Point(3, 265);
            this.gbResumeParameters.Name = "gbResumeParameters";
            this.gbResumeParameters.Size = new System.Drawing.Size(1088, 55);
            this.gbResumeParameters.TabIndex = 39;
            this.gbResumeParameters.TabStop = false;
            this.gbResumeParameters.Text = "Resume Parameters";
            // 
            // txResumeWaitTime
            // 
            this.txResumeWaitTime.Location = new System.Drawing.Point(446, 23);
            this.txResumeWaitTime.Name = "txResumeWaitTime";
            this.txResumeWaitTime.Size = new System.Drawing.Size(43, 22);
            this.txResumeWaitTime.TabIndex = 40;
            this.txResumeWaitTime.Text = "3";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(266, 26);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(182, 16);
            this.label6.TabIndex = 39;
            this.label6.Text = "Resume Wait Time(Seconds):";
            // 
            // txResumeCount
            // 
            this.txResumeCount.Location = new System.Drawing.Point(195, 23);
            this.txResumeCount.Name = "txResumeCount";
            this.txResumeCount.Size = new System.Drawing.Size(43, 22);
            this.txResumeCount.TabIndex = 38;
            this.txResumeCount.Text = "3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(48, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 16);
            this.label1.TabIndex = 37;
            this.label1.Text = "Resume Transfer Count:";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.btn_Transfer);
            this.panel3.Controls.Add(this.btn_Exit);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 320);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(1088, 40);
            this.panel3.TabIndex = 1;
            // 
            // btn_Transfer
            // 
            this.btn_Transfer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Transfer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Transfer.Location = new System.Drawing.Point(826, 0);
            this.btn_Transfer.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Transfer.Name = "btn_Transfer";
            this.btn_Transfer.Size = new System.Drawing.Size(111, 38);
            this.btn_Transfer.TabIndex = 37;
            this.btn_Transfer.Text = "Transfer";
            this.btn_Transfer.UseVisualStyleBackColor = true;
            this.btn_Transfer.Click += new System.EventHandler(this.btn_Transfer_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Exit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Location = new System.Drawing.Point(953, 0);
            this.btn_Exit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(111, 38);
            this.btn_Exit.TabIndex = 17;
            this.btn_Exit.Tag = "0";
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // splitter1
            // 
            this.splitter1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitter1.Cursor = System.Windows.Forms.Cursors.HSplit;
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 604);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1094, 3);
            this.splitter1.TabIndex = 20;
            this.splitter1.TabStop = false;
            // 
            // pnl_Log
            // 
            this.pnl_Log.Controls.Add(this.rtb_Log);
            this.pnl_Log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Log.Location = new System.Drawing.Point(0, 607);
            this.pnl_Log.Name = "pnl_Log";
            this.pnl_Log.Size = new System.Drawing.Size(1094, 46);
            this.pnl_Log.TabIndex = 15;
            // 
            // rtb_Log
            // 
            this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Log.Location = new System.Drawing.Point(0, 0);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(1094, 46);
            this.rtb_Log.TabIndex = 0;
            this.rtb_Log.Text = "";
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
            this.statusbar.Location = new System.Drawing.Point(0, 653);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(1094, 22);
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
            this.sl_midd.Size = new System.Drawing.Size(953, 17);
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
            // MeterTransferManyForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1094, 675);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnl_Log);
            this.Controls.Add(this.statusbar);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MeterTransferManyForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meter Transfer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MeterResumeTransferForm_FormClosing);
            this.Load += new System.EventHandler(this.MeterResumeTransferForm_Load);
            this.menuCaptureObject.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gbImageTransferParameters.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gbResumeParameters.ResumeLayout(false);
            this.gbResumeParameters.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.pnl_Log.ResumeLayout(false);
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private System.Windows.Forms.GroupBox gbResumeParameters;
        private System.Windows.Forms.TextBox txResumeWaitTime;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txResumeCount;
        private System.Windows.Forms.Label label1;
        protected System.Windows.Forms.Button btn_Transfer;
        protected System.Windows.Forms.ListView lvUpgrade;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ContextMenuStrip menuCaptureObject;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected System.Windows.Forms.TextBox tbWaitTime;
        protected System.Windows.Forms.Label lbWaitTime;
        protected System.Windows.Forms.CheckBox ckActiveImageNow;
        protected System.Windows.Forms.Button btnFirmwareFile;
        protected System.Windows.Forms.TextBox tbFirmwareFile;
        protected System.Windows.Forms.Label lbFirmwareFile;
        protected System.Windows.Forms.CheckBox ckNoOctet;
        protected System.Windows.Forms.TextBox tbImageIdentifier;
        protected System.Windows.Forms.Label lbImageIdentifier;
        protected System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.TextBox tbMaxinfolengthreceive;
        protected System.Windows.Forms.CheckBox ckMaxinfolengthreceive;
        private System.Windows.Forms.TextBox tbMaxinfolengthtransmit;
        protected System.Windows.Forms.CheckBox ckMaxinfolengthtransmit;
        private System.Windows.Forms.TextBox tbImageblockSize;
        protected System.Windows.Forms.CheckBox ckImageblockSize;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
    }
}
