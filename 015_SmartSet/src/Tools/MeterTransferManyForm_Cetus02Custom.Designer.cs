namespace SmartSet.Tools
{
    partial class MeterTransferManyForm_Cetus02Custom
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterTransferManyForm_Cetus02Custom));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnl_Log = new System.Windows.Forms.Panel();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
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
            this.menuCaptureObject = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tabpnlFirmwareFile = new System.Windows.Forms.TableLayoutPanel();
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
            this.pnlLengthInfo = new System.Windows.Forms.Panel();
            this.tbMaxinfolengthreceive = new System.Windows.Forms.TextBox();
            this.ckMaxinfolengthreceive = new System.Windows.Forms.CheckBox();
            this.tbMaxinfolengthtransmit = new System.Windows.Forms.TextBox();
            this.ckMaxinfolengthtransmit = new System.Windows.Forms.CheckBox();
            this.tbImageblockSize = new System.Windows.Forms.TextBox();
            this.ckImageblockSize = new System.Windows.Forms.CheckBox();
            this.gbResumeParameters = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cbChooseMeterType = new System.Windows.Forms.ComboBox();
            this.txResumeWaitTime = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txResumeCount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lbTransferResult = new System.Windows.Forms.Label();
            this.btn_Transfer = new System.Windows.Forms.Button();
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
            this.gbImageTransferParameters.SuspendLayout();
            this.menuCaptureObject.SuspendLayout();
            this.tabpnlFirmwareFile.SuspendLayout();
            this.pnlLengthInfo.SuspendLayout();
            this.gbResumeParameters.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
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
            this.pnl_Log.Location = new System.Drawing.Point(0, 483);
            this.pnl_Log.Name = "pnl_Log";
            this.pnl_Log.Size = new System.Drawing.Size(788, 46);
            this.pnl_Log.TabIndex = 15;
            // 
            // rtb_Log
            // 
            this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Log.Location = new System.Drawing.Point(0, 0);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(788, 46);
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
            this.panel6.Size = new System.Drawing.Size(788, 480);
            this.panel6.TabIndex = 13;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(0, 254);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(788, 226);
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
            this.groupBox1.Size = new System.Drawing.Size(788, 254);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameters Setting";
            // 
            // gbImageTransferParameters
            // 
            this.gbImageTransferParameters.Controls.Add(this.lvUpgrade);
            this.gbImageTransferParameters.Controls.Add(this.tabpnlFirmwareFile);
            this.gbImageTransferParameters.Controls.Add(this.pnlLengthInfo);
            this.gbImageTransferParameters.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbImageTransferParameters.Location = new System.Drawing.Point(3, 72);
            this.gbImageTransferParameters.Name = "gbImageTransferParameters";
            this.gbImageTransferParameters.Size = new System.Drawing.Size(782, 140);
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
            this.lvUpgrade.Location = new System.Drawing.Point(3, 18);
            this.lvUpgrade.Name = "lvUpgrade";
            this.lvUpgrade.ShowItemToolTips = true;
            this.lvUpgrade.Size = new System.Drawing.Size(776, 119);
            this.lvUpgrade.TabIndex = 61;
            this.lvUpgrade.UseCompatibleStateImageBehavior = false;
            this.lvUpgrade.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "No.";
            this.columnHeader7.Width = 34;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Identifier";
            this.columnHeader10.Width = 0;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "NoOctet";
            this.columnHeader11.Width = 0;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Firmware File";
            this.columnHeader8.Width = 482;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Active Now";
            this.columnHeader1.Width = 78;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "WaitTime";
            this.columnHeader2.Width = 70;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "ImageBlockSize";
            this.columnHeader3.Width = 0;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "MaxInfoLengthTransmit";
            this.columnHeader4.Width = 0;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "MaxInfoLengthReceive";
            this.columnHeader5.Width = 0;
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
            // tabpnlFirmwareFile
            // 
            this.tabpnlFirmwareFile.ColumnCount = 7;
            this.tabpnlFirmwareFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tabpnlFirmwareFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabpnlFirmwareFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabpnlFirmwareFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabpnlFirmwareFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tabpnlFirmwareFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 80F));
            this.tabpnlFirmwareFile.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 31F));
            this.tabpnlFirmwareFile.Controls.Add(this.btnDelete, 4, 1);
            this.tabpnlFirmwareFile.Controls.Add(this.tbWaitTime, 3, 1);
            this.tabpnlFirmwareFile.Controls.Add(this.lbWaitTime, 2, 1);
            this.tabpnlFirmwareFile.Controls.Add(this.ckActiveImageNow, 1, 1);
            this.tabpnlFirmwareFile.Controls.Add(this.btnFirmwareFile, 6, 0);
            this.tabpnlFirmwareFile.Controls.Add(this.tbFirmwareFile, 5, 0);
            this.tabpnlFirmwareFile.Controls.Add(this.lbFirmwareFile, 4, 0);
            this.tabpnlFirmwareFile.Controls.Add(this.ckNoOctet, 3, 0);
            this.tabpnlFirmwareFile.Controls.Add(this.tbImageIdentifier, 2, 0);
            this.tabpnlFirmwareFile.Controls.Add(this.lbImageIdentifier, 1, 0);
            this.tabpnlFirmwareFile.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabpnlFirmwareFile.Location = new System.Drawing.Point(3, 18);
            this.tabpnlFirmwareFile.Name = "tabpnlFirmwareFile";
            this.tabpnlFirmwareFile.RowCount = 2;
            this.tabpnlFirmwareFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabpnlFirmwareFile.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tabpnlFirmwareFile.Size = new System.Drawing.Size(776, 0);
            this.tabpnlFirmwareFile.TabIndex = 32;
            this.tabpnlFirmwareFile.Visible = false;
            // 
            // btnDelete
            // 
            this.btnDelete.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDelete.Location = new System.Drawing.Point(673, 1);
            this.btnDelete.Margin = new System.Windows.Forms.Padding(1);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(71, 1);
            this.btnDelete.TabIndex = 40;
            this.btnDelete.Tag = "2";
            this.btnDelete.Text = "Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // tbWaitTime
            // 
            this.tbWaitTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbWaitTime.Location = new System.Drawing.Point(306, 1);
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
            this.lbWaitTime.Location = new System.Drawing.Point(206, 1);
            this.lbWaitTime.Margin = new System.Windows.Forms.Padding(1);
            this.lbWaitTime.Name = "lbWaitTime";
            this.lbWaitTime.Size = new System.Drawing.Size(98, 1);
            this.lbWaitTime.TabIndex = 38;
            this.lbWaitTime.Text = "Wait Time(s)";
            this.lbWaitTime.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckActiveImageNow
            // 
            this.ckActiveImageNow.AutoSize = true;
            this.ckActiveImageNow.Checked = true;
            this.ckActiveImageNow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tabpnlFirmwareFile.SetColumnSpan(this.ckActiveImageNow, 2);
            this.ckActiveImageNow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckActiveImageNow.Location = new System.Drawing.Point(21, 1);
            this.ckActiveImageNow.Margin = new System.Windows.Forms.Padding(1);
            this.ckActiveImageNow.Name = "ckActiveImageNow";
            this.ckActiveImageNow.Size = new System.Drawing.Size(183, 1);
            this.ckActiveImageNow.TabIndex = 37;
            this.ckActiveImageNow.Text = "Active Image Now";
            this.ckActiveImageNow.UseVisualStyleBackColor = true;
            // 
            // btnFirmwareFile
            // 
            this.btnFirmwareFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnFirmwareFile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnFirmwareFile.Location = new System.Drawing.Point(746, 1);
            this.btnFirmwareFile.Margin = new System.Windows.Forms.Padding(1);
            this.btnFirmwareFile.Name = "btnFirmwareFile";
            this.btnFirmwareFile.Size = new System.Drawing.Size(29, 1);
            this.btnFirmwareFile.TabIndex = 36;
            this.btnFirmwareFile.Tag = "2";
            this.btnFirmwareFile.Text = "...";
            this.btnFirmwareFile.UseVisualStyleBackColor = true;
            this.btnFirmwareFile.Click += new System.EventHandler(this.btnFirmwareFile_Click);
            // 
            // tbFirmwareFile
            // 
            this.tbFirmwareFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbFirmwareFile.Location = new System.Drawing.Point(406, 1);
            this.tbFirmwareFile.Margin = new System.Windows.Forms.Padding(1);
            this.tbFirmwareFile.Name = "tbFirmwareFile";
            this.tbFirmwareFile.Size = new System.Drawing.Size(338, 22);
            this.tbFirmwareFile.TabIndex = 34;
            // 
            // lbFirmwareFile
            // 
            this.lbFirmwareFile.AutoSize = true;
            this.lbFirmwareFile.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbFirmwareFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbFirmwareFile.Location = new System.Drawing.Point(306, 1);
            this.lbFirmwareFile.Margin = new System.Windows.Forms.Padding(1);
            this.lbFirmwareFile.Name = "lbFirmwareFile";
            this.lbFirmwareFile.Size = new System.Drawing.Size(98, 1);
            this.lbFirmwareFile.TabIndex = 33;
            this.lbFirmwareFile.Text = "Firmware File";
            this.lbFirmwareFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // ckNoOctet
            // 
            this.ckNoOctet.AutoSize = true;
            this.ckNoOctet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckNoOctet.Location = new System.Drawing.Point(206, 1);
            this.ckNoOctet.Margin = new System.Windows.Forms.Padding(1);
            this.ckNoOctet.Name = "ckNoOctet";
            this.ckNoOctet.Size = new System.Drawing.Size(98, 1);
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
            this.tbImageIdentifier.Size = new System.Drawing.Size(83, 22);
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
            this.lbImageIdentifier.Size = new System.Drawing.Size(98, 1);
            this.lbImageIdentifier.TabIndex = 29;
            this.lbImageIdentifier.Text = "Image Identifier";
            this.lbImageIdentifier.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // pnlLengthInfo
            // 
            this.pnlLengthInfo.Controls.Add(this.tbMaxinfolengthreceive);
            this.pnlLengthInfo.Controls.Add(this.ckMaxinfolengthreceive);
            this.pnlLengthInfo.Controls.Add(this.tbMaxinfolengthtransmit);
            this.pnlLengthInfo.Controls.Add(this.ckMaxinfolengthtransmit);
            this.pnlLengthInfo.Controls.Add(this.tbImageblockSize);
            this.pnlLengthInfo.Controls.Add(this.ckImageblockSize);
            this.pnlLengthInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlLengthInfo.Location = new System.Drawing.Point(3, 18);
            this.pnlLengthInfo.Name = "pnlLengthInfo";
            this.pnlLengthInfo.Size = new System.Drawing.Size(776, 0);
            this.pnlLengthInfo.TabIndex = 62;
            this.pnlLengthInfo.Visible = false;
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
            this.gbResumeParameters.Controls.Add(this.label2);
            this.gbResumeParameters.Controls.Add(this.cbChooseMeterType);
            this.gbResumeParameters.Controls.Add(this.txResumeWaitTime);
            this.gbResumeParameters.Controls.Add(this.label6);
            this.gbResumeParameters.Controls.Add(this.txResumeCount);
            this.gbResumeParameters.Controls.Add(this.label1);
            this.gbResumeParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbResumeParameters.Location = new System.Drawing.Point(3, 17);
            this.gbResumeParameters.Name = "gbResumeParameters";
            this.gbResumeParameters.Size = new System.Drawing.Size(782, 55);
            this.gbResumeParameters.TabIndex = 39;
            this.gbResumeParameters.TabStop = false;
            this.gbResumeParameters.Text = "Resume Parameters";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 23);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(162, 19);
            this.label2.TabIndex = 42;
            this.label2.Text = "Choose Meter Type:";
            // 
            // cbChooseMeterType
            // 
            this.cbChooseMeterType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbChooseMeterType.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbChooseMeterType.FormattingEnabled = true;
            this.cbChooseMeterType.Items.AddRange(new object[] {
            "Melsazo SP",
            "Melsazo DC60",
            "Melsazo CT",
            "Melsazo DC100",
            "Honeywell SP",
            "Honeywell DC60",
            "Honeywell CT",
            "Honeywell DC100"});
            this.cbChooseMeterType.Location = new System.Drawing.Point(167, 19);
            this.cbChooseMeterType.Name = "cbChooseMeterType";
            this.cbChooseMeterType.Size = new System.Drawing.Size(171, 27);
            this.cbChooseMeterType.TabIndex = 41;
            this.cbChooseMeterType.SelectedIndexChanged += new System.EventHandler(this.cbChooseMeterType_SelectedIndexChanged);
            // 
            // txResumeWaitTime
            // 
            this.txResumeWaitTime.Location = new System.Drawing.Point(720, 21);
            this.txResumeWaitTime.Name = "txResumeWaitTime";
            this.txResumeWaitTime.Size = new System.Drawing.Size(43, 22);
            this.txResumeWaitTime.TabIndex = 40;
            this.txResumeWaitTime.Text = "3";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(540, 24);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(182, 16);
            this.label6.TabIndex = 39;
            this.label6.Text = "Resume Wait Time(Seconds):";
            // 
            // txResumeCount
            // 
            this.txResumeCount.Location = new System.Drawing.Point(493, 21);
            this.txResumeCount.Name = "txResumeCount";
            this.txResumeCount.Size = new System.Drawing.Size(43, 22);
            this.txResumeCount.TabIndex = 38;
            this.txResumeCount.Text = "3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(346, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 16);
            this.label1.TabIndex = 37;
            this.label1.Text = "Resume Transfer Count:";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Controls.Add(this.btn_Transfer);
            this.panel3.Controls.Add(this.btn_Exit);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 212);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(782, 40);
            this.panel3.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.lbTransferResult);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(206, 38);
            this.panel1.TabIndex = 38;
            // 
            // lbTransferResult
            // 
            this.lbTransferResult.BackColor = System.Drawing.SystemColors.Control;
            this.lbTransferResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTransferResult.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbTransferResult.Location = new System.Drawing.Point(0, 0);
            this.lbTransferResult.Margin = new System.Windows.Forms.Padding(3);
            this.lbTransferResult.Name = "lbTransferResult";
            this.lbTransferResult.Size = new System.Drawing.Size(206, 38);
            this.lbTransferResult.TabIndex = 38;
            this.lbTransferResult.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_Transfer
            // 
            this.btn_Transfer.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Transfer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Transfer.Location = new System.Drawing.Point(520, 0);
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
            this.btn_Exit.Location = new System.Drawing.Point(647, 0);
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
            this.statusbar.Location = new System.Drawing.Point(0, 529);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(788, 22);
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
            this.sl_midd.Size = new System.Drawing.Size(647, 17);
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
            this.splitter1.Location = new System.Drawing.Point(0, 480);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(788, 3);
            this.splitter1.TabIndex = 20;
            this.splitter1.TabStop = false;
            // 
            // MeterTransferManyForm_Cetus02Custom
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(788, 551);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnl_Log);
            this.Controls.Add(this.statusbar);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MeterTransferManyForm_Cetus02Custom";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meter Transfer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MeterResumeTransferForm_FormClosing);
            this.Load += new System.EventHandler(this.MeterResumeTransferForm_Load);
            this.pnl_Log.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gbImageTransferParameters.ResumeLayout(false);
            this.menuCaptureObject.ResumeLayout(false);
            this.tabpnlFirmwareFile.ResumeLayout(false);
            this.tabpnlFirmwareFile.PerformLayout();
            this.pnlLengthInfo.ResumeLayout(false);
            this.pnlLengthInfo.PerformLayout();
            this.gbResumeParameters.ResumeLayout(false);
            this.gbResumeParameters.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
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
        private System.Windows.Forms.TableLayoutPanel tabpnlFirmwareFile;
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
        private System.Windows.Forms.Panel pnlLengthInfo;
        private System.Windows.Forms.TextBox tbMaxinfolengthreceive;
        protected System.Windows.Forms.CheckBox ckMaxinfolengthreceive;
        private System.Windows.Forms.TextBox tbMaxinfolengthtransmit;
        protected System.Windows.Forms.CheckBox ckMaxinfolengthtransmit;
        private System.Windows.Forms.TextBox tbImageblockSize;
        protected System.Windows.Forms.CheckBox ckImageblockSize;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbChooseMeterType;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbTransferResult;
    }
}
