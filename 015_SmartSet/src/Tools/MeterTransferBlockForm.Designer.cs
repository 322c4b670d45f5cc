namespace SmartSet.Tools
{
    partial class MeterTransferBlockForm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterTransferBlockForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnl_Log = new System.Windows.Forms.Panel();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_7_ImageActivateNow = new System.Windows.Forms.Button();
            this.btn_GetImageBlockSize = new System.Windows.Forms.Button();
            this.btn_6_ImageVerify = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btn_5_CheckCompleteness = new System.Windows.Forms.Button();
            this.btn_4_StopBlockTransfer = new System.Windows.Forms.Button();
            this.btn_4_BlockTransfer = new System.Windows.Forms.Button();
            this.txBlockNumberEnd = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txBlockNumberStart = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.txBlockCount = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txImageBlockSize = new System.Windows.Forms.TextBox();
            this.btn_3_GetBlockCount = new System.Windows.Forms.Button();
            this.btn_2_CheckImageTransferStatus = new System.Windows.Forms.Button();
            this.btn_1_TransferInitiate = new System.Windows.Forms.Button();
            this.gbImageTransferParameters = new System.Windows.Forms.GroupBox();
            this.gbImageIdentifier = new System.Windows.Forms.GroupBox();
            this.rbImageIdentifier_NoOctet = new System.Windows.Forms.RadioButton();
            this.rbImageIdentifier_AllNoOctet = new System.Windows.Forms.RadioButton();
            this.rbImageIdentifier_Original = new System.Windows.Forms.RadioButton();
            this.tb_ImageIdentifier = new System.Windows.Forms.TextBox();
            this.lab_ImageIdentifier = new System.Windows.Forms.Label();
            this.btnPathProfile = new System.Windows.Forms.Button();
            this.tb_path = new System.Windows.Forms.TextBox();
            this.lab_Path = new System.Windows.Forms.Label();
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
            this.tableLayoutPanel1.SuspendLayout();
            this.gbImageTransferParameters.SuspendLayout();
            this.gbImageIdentifier.SuspendLayout();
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
            this.pnl_Log.Location = new System.Drawing.Point(0, 402);
            this.pnl_Log.Name = "pnl_Log";
            this.pnl_Log.Size = new System.Drawing.Size(634, 46);
            this.pnl_Log.TabIndex = 15;
            // 
            // rtb_Log
            // 
            this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Log.Location = new System.Drawing.Point(0, 0);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(634, 46);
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
            this.panel6.Size = new System.Drawing.Size(634, 399);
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
            this.txtMemo.Size = new System.Drawing.Size(634, 99);
            this.txtMemo.TabIndex = 26;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Controls.Add(this.gbImageTransferParameters);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(634, 300);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameters Setting";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tableLayoutPanel1.ColumnCount = 12;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8.333332F));
            this.tableLayoutPanel1.Controls.Add(this.btn_7_ImageActivateNow, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btn_GetImageBlockSize, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_6_ImageVerify, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btnExit, 8, 4);
            this.tableLayoutPanel1.Controls.Add(this.btn_5_CheckCompleteness, 8, 3);
            this.tableLayoutPanel1.Controls.Add(this.btn_4_StopBlockTransfer, 4, 3);
            this.tableLayoutPanel1.Controls.Add(this.btn_4_BlockTransfer, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.txBlockNumberEnd, 10, 2);
            this.tableLayoutPanel1.Controls.Add(this.label8, 6, 2);
            this.tableLayoutPanel1.Controls.Add(this.txBlockNumberStart, 4, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txBlockCount, 10, 1);
            this.tableLayoutPanel1.Controls.Add(this.label5, 6, 1);
            this.tableLayoutPanel1.Controls.Add(this.txImageBlockSize, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.btn_3_GetBlockCount, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_2_CheckImageTransferStatus, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_1_TransferInitiate, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 108);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 5;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(628, 191);
            this.tableLayoutPanel1.TabIndex = 41;
            // 
            // btn_7_ImageActivateNow
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btn_7_ImageActivateNow, 4);
            this.btn_7_ImageActivateNow.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_7_ImageActivateNow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_7_ImageActivateNow.Location = new System.Drawing.Point(213, 149);
            this.btn_7_ImageActivateNow.Name = "btn_7_ImageActivateNow";
            this.btn_7_ImageActivateNow.Size = new System.Drawing.Size(200, 37);
            this.btn_7_ImageActivateNow.TabIndex = 58;
            this.btn_7_ImageActivateNow.Text = "7>Image Activate Now";
            this.btn_7_ImageActivateNow.UseVisualStyleBackColor = true;
            this.btn_7_ImageActivateNow.Click += new System.EventHandler(this.btn_7_ImageActivateNow_Click);
            // 
            // btn_GetImageBlockSize
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btn_GetImageBlockSize, 4);
            this.btn_GetImageBlockSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_GetImageBlockSize.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_GetImageBlockSize.Location = new System.Drawing.Point(3, 48);
            this.btn_GetImageBlockSize.Margin = new System.Windows.Forms.Padding(1);
            this.btn_GetImageBlockSize.Name = "btn_GetImageBlockSize";
            this.btn_GetImageBlockSize.Size = new System.Drawing.Size(204, 23);
            this.btn_GetImageBlockSize.TabIndex = 57;
            this.btn_GetImageBlockSize.Text = "Get Image Block Size:";
            this.btn_GetImageBlockSize.UseVisualStyleBackColor = true;
            this.btn_GetImageBlockSize.Click += new System.EventHandler(this.btn_GetImageBlockSize_Click);
            // 
            // btn_6_ImageVerify
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btn_6_ImageVerify, 4);
            this.btn_6_ImageVerify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_6_ImageVerify.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_6_ImageVerify.Location = new System.Drawing.Point(5, 149);
            this.btn_6_ImageVerify.Name = "btn_6_ImageVerify";
            this.btn_6_ImageVerify.Size = new System.Drawing.Size(200, 37);
            this.btn_6_ImageVerify.TabIndex = 56;
            this.btn_6_ImageVerify.Text = "6>ImageVerify";
            this.btn_6_ImageVerify.UseVisualStyleBackColor = true;
            this.btn_6_ImageVerify.Click += new System.EventHandler(this.btn_6_ImageVerify_Click);
            // 
            // btnExit
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btnExit, 4);
            this.btnExit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(421, 149);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(202, 37);
            this.btnExit.TabIndex = 55;
            this.btnExit.Text = "Exit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btn_5_CheckCompleteness
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btn_5_CheckCompleteness, 4);
            this.btn_5_CheckCompleteness.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_5_CheckCompleteness.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_5_CheckCompleteness.Location = new System.Drawing.Point(421, 104);
            this.btn_5_CheckCompleteness.Name = "btn_5_CheckCompleteness";
            this.btn_5_CheckCompleteness.Size = new System.Drawing.Size(202, 37);
            this.btn_5_CheckCompleteness.TabIndex = 54;
            this.btn_5_CheckCompleteness.Text = "5>CheckCompleteness";
            this.btn_5_CheckCompleteness.UseVisualStyleBackColor = true;
            this.btn_5_CheckCompleteness.Click += new System.EventHandler(this.btn_5_CheckCompleteness_Click);
            // 
            // btn_4_StopBlockTransfer
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btn_4_StopBlockTransfer, 4);
            this.btn_4_StopBlockTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_4_StopBlockTransfer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_4_StopBlockTransfer.Location = new System.Drawing.Point(213, 104);
            this.btn_4_StopBlockTransfer.Name = "btn_4_StopBlockTransfer";
            this.btn_4_StopBlockTransfer.Size = new System.Drawing.Size(200, 37);
            this.btn_4_StopBlockTransfer.TabIndex = 53;
            this.btn_4_StopBlockTransfer.Text = "Stop Block Transfer";
            this.btn_4_StopBlockTransfer.UseVisualStyleBackColor = true;
            this.btn_4_StopBlockTransfer.Click += new System.EventHandler(this.btn_4_StopBlockTransfer_Click);
            // 
            // btn_4_BlockTransfer
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btn_4_BlockTransfer, 4);
            this.btn_4_BlockTransfer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_4_BlockTransfer.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_4_BlockTransfer.Location = new System.Drawing.Point(5, 104);
            this.btn_4_BlockTransfer.Name = "btn_4_BlockTransfer";
            this.btn_4_BlockTransfer.Size = new System.Drawing.Size(200, 37);
            this.btn_4_BlockTransfer.TabIndex = 52;
            this.btn_4_BlockTransfer.Text = "4>Block Transfer";
            this.btn_4_BlockTransfer.UseVisualStyleBackColor = true;
            this.btn_4_BlockTransfer.Click += new System.EventHandler(this.btn_4_BlockTransfer_Click);
            // 
            // txBlockNumberEnd
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txBlockNumberEnd, 2);
            this.txBlockNumberEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txBlockNumberEnd.Location = new System.Drawing.Point(525, 77);
            this.txBlockNumberEnd.Name = "txBlockNumberEnd";
            this.txBlockNumberEnd.Size = new System.Drawing.Size(98, 22);
            this.txBlockNumberEnd.TabIndex = 51;
            this.txBlockNumberEnd.Text = "0";
            this.txBlockNumberEnd.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txImageBlockSize_KeyPress);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label8, 4);
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label8.Location = new System.Drawing.Point(317, 74);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(200, 25);
            this.label8.TabIndex = 50;
            this.label8.Text = "End Block Number:";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txBlockNumberStart
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txBlockNumberStart, 2);
            this.txBlockNumberStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txBlockNumberStart.Location = new System.Drawing.Point(213, 77);
            this.txBlockNumberStart.Name = "txBlockNumberStart";
            this.txBlockNumberStart.Size = new System.Drawing.Size(96, 22);
            this.txBlockNumberStart.TabIndex = 49;
            this.txBlockNumberStart.Text = "0";
            this.txBlockNumberStart.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txImageBlockSize_KeyPress);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label7, 4);
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label7.Location = new System.Drawing.Point(5, 74);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(200, 25);
            this.label7.TabIndex = 48;
            this.label7.Text = "Start Block Number:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txBlockCount
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txBlockCount, 2);
            this.txBlockCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txBlockCount.Location = new System.Drawing.Point(525, 50);
            this.txBlockCount.Name = "txBlockCount";
            this.txBlockCount.ReadOnly = true;
            this.txBlockCount.Size = new System.Drawing.Size(98, 22);
            this.txBlockCount.TabIndex = 47;
            this.txBlockCount.Text = "0";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.tableLayoutPanel1.SetColumnSpan(this.label5, 4);
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.label5.Location = new System.Drawing.Point(317, 47);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(200, 25);
            this.label5.TabIndex = 46;
            this.label5.Text = "BlockCount:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txImageBlockSize
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.txImageBlockSize, 2);
            this.txImageBlockSize.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txImageBlockSize.Location = new System.Drawing.Point(213, 50);
            this.txImageBlockSize.Name = "txImageBlockSize";
            this.txImageBlockSize.Size = new System.Drawing.Size(96, 22);
            this.txImageBlockSize.TabIndex = 45;
            this.txImageBlockSize.Text = "0";
            this.txImageBlockSize.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txImageBlockSize_KeyPress);
            // 
            // btn_3_GetBlockCount
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btn_3_GetBlockCount, 4);
            this.btn_3_GetBlockCount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_3_GetBlockCount.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_3_GetBlockCount.Location = new System.Drawing.Point(421, 5);
            this.btn_3_GetBlockCount.Name = "btn_3_GetBlockCount";
            this.btn_3_GetBlockCount.Size = new System.Drawing.Size(202, 37);
            this.btn_3_GetBlockCount.TabIndex = 43;
            this.btn_3_GetBlockCount.Text = "3>GetBlockCount";
            this.btn_3_GetBlockCount.UseVisualStyleBackColor = true;
            this.btn_3_GetBlockCount.Click += new System.EventHandler(this.btn_3_GetBlockCount_Click);
            // 
            // btn_2_CheckImageTransferStatus
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btn_2_CheckImageTransferStatus, 4);
            this.btn_2_CheckImageTransferStatus.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_2_CheckImageTransferStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_2_CheckImageTransferStatus.Location = new System.Drawing.Point(213, 5);
            this.btn_2_CheckImageTransferStatus.Name = "btn_2_CheckImageTransferStatus";
            this.btn_2_CheckImageTransferStatus.Size = new System.Drawing.Size(200, 37);
            this.btn_2_CheckImageTransferStatus.TabIndex = 42;
            this.btn_2_CheckImageTransferStatus.Text = "2>CheckImageTransferStatus";
            this.btn_2_CheckImageTransferStatus.UseVisualStyleBackColor = true;
            this.btn_2_CheckImageTransferStatus.Click += new System.EventHandler(this.btn_2_CheckImageTransferStatus_Click);
            // 
            // btn_1_TransferInitiate
            // 
            this.tableLayoutPanel1.SetColumnSpan(this.btn_1_TransferInitiate, 4);
            this.btn_1_TransferInitiate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_1_TransferInitiate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_1_TransferInitiate.Location = new System.Drawing.Point(5, 5);
            this.btn_1_TransferInitiate.Name = "btn_1_TransferInitiate";
            this.btn_1_TransferInitiate.Size = new System.Drawing.Size(200, 37);
            this.btn_1_TransferInitiate.TabIndex = 41;
            this.btn_1_TransferInitiate.Text = "1>TransferInitiate";
            this.btn_1_TransferInitiate.UseVisualStyleBackColor = true;
            this.btn_1_TransferInitiate.Click += new System.EventHandler(this.btn_1_TransferInitiate_Click);
            // 
            // gbImageTransferParameters
            // 
            this.gbImageTransferParameters.Controls.Add(this.gbImageIdentifier);
            this.gbImageTransferParameters.Controls.Add(this.tb_ImageIdentifier);
            this.gbImageTransferParameters.Controls.Add(this.lab_ImageIdentifier);
            this.gbImageTransferParameters.Controls.Add(this.btnPathProfile);
            this.gbImageTransferParameters.Controls.Add(this.tb_path);
            this.gbImageTransferParameters.Controls.Add(this.lab_Path);
            this.gbImageTransferParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbImageTransferParameters.Location = new System.Drawing.Point(3, 17);
            this.gbImageTransferParameters.Name = "gbImageTransferParameters";
            this.gbImageTransferParameters.Size = new System.Drawing.Size(628, 91);
            this.gbImageTransferParameters.TabIndex = 38;
            this.gbImageTransferParameters.TabStop = false;
            this.gbImageTransferParameters.Text = "Image Transfer Parameters";
            // 
            // gbImageIdentifier
            // 
            this.gbImageIdentifier.Controls.Add(this.rbImageIdentifier_NoOctet);
            this.gbImageIdentifier.Controls.Add(this.rbImageIdentifier_AllNoOctet);
            this.gbImageIdentifier.Controls.Add(this.rbImageIdentifier_Original);
            this.gbImageIdentifier.Location = new System.Drawing.Point(319, 11);
            this.gbImageIdentifier.Name = "gbImageIdentifier";
            this.gbImageIdentifier.Size = new System.Drawing.Size(292, 33);
            this.gbImageIdentifier.TabIndex = 31;
            this.gbImageIdentifier.TabStop = false;
            // 
            // rbImageIdentifier_NoOctet
            // 
            this.rbImageIdentifier_NoOctet.AutoSize = true;
            this.rbImageIdentifier_NoOctet.Location = new System.Drawing.Point(170, 11);
            this.rbImageIdentifier_NoOctet.Name = "rbImageIdentifier_NoOctet";
            this.rbImageIdentifier_NoOctet.Size = new System.Drawing.Size(119, 20);
            this.rbImageIdentifier_NoOctet.TabIndex = 2;
            this.rbImageIdentifier_NoOctet.Text = "No Octet(part 2)";
            this.rbImageIdentifier_NoOctet.UseVisualStyleBackColor = true;
            // 
            // rbImageIdentifier_AllNoOctet
            // 
            this.rbImageIdentifier_AllNoOctet.AutoSize = true;
            this.rbImageIdentifier_AllNoOctet.Location = new System.Drawing.Point(77, 11);
            this.rbImageIdentifier_AllNoOctet.Name = "rbImageIdentifier_AllNoOctet";
            this.rbImageIdentifier_AllNoOctet.Size = new System.Drawing.Size(97, 20);
            this.rbImageIdentifier_AllNoOctet.TabIndex = 1;
            this.rbImageIdentifier_AllNoOctet.Text = "All No Octet";
            this.rbImageIdentifier_AllNoOctet.UseVisualStyleBackColor = true;
            // 
            // rbImageIdentifier_Original
            // 
            this.rbImageIdentifier_Original.AutoSize = true;
            this.rbImageIdentifier_Original.Checked = true;
            this.rbImageIdentifier_Original.Location = new System.Drawing.Point(4, 11);
            this.rbImageIdentifier_Original.Name = "rbImageIdentifier_Original";
            this.rbImageIdentifier_Original.Size = new System.Drawing.Size(70, 20);
            this.rbImageIdentifier_Original.TabIndex = 0;
            this.rbImageIdentifier_Original.TabStop = true;
            this.rbImageIdentifier_Original.Text = "Original";
            this.rbImageIdentifier_Original.UseVisualStyleBackColor = true;
            // 
            // tb_ImageIdentifier
            // 
            this.tb_ImageIdentifier.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_ImageIdentifier.Location = new System.Drawing.Point(184, 19);
            this.tb_ImageIdentifier.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_ImageIdentifier.Name = "tb_ImageIdentifier";
            this.tb_ImageIdentifier.Size = new System.Drawing.Size(132, 22);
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
            this.btnPathProfile.Location = new System.Drawing.Point(587, 62);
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
            this.tb_path.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tb_path.Location = new System.Drawing.Point(10, 65);
            this.tb_path.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_path.Name = "tb_path";
            this.tb_path.ReadOnly = true;
            this.tb_path.Size = new System.Drawing.Size(571, 22);
            this.tb_path.TabIndex = 27;
            // 
            // lab_Path
            // 
            this.lab_Path.AutoSize = true;
            this.lab_Path.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Path.Location = new System.Drawing.Point(7, 44);
            this.lab_Path.Name = "lab_Path";
            this.lab_Path.Size = new System.Drawing.Size(159, 16);
            this.lab_Path.TabIndex = 26;
            this.lab_Path.Text = "Please select firmware file";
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
            this.statusbar.Location = new System.Drawing.Point(0, 448);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(634, 22);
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
            this.sl_midd.Size = new System.Drawing.Size(493, 17);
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
            this.splitter1.Location = new System.Drawing.Point(0, 399);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(634, 3);
            this.splitter1.TabIndex = 20;
            this.splitter1.TabStop = false;
            // 
            // MeterTransferBlockForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(634, 470);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnl_Log);
            this.Controls.Add(this.statusbar);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MeterTransferBlockForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meter Transfer Block";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MeterResumeTransferForm_FormClosing);
            this.Load += new System.EventHandler(this.MeterResumeTransferForm_Load);
            this.pnl_Log.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.gbImageTransferParameters.ResumeLayout(false);
            this.gbImageTransferParameters.PerformLayout();
            this.gbImageIdentifier.ResumeLayout(false);
            this.gbImageIdentifier.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

    }
}
