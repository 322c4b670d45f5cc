namespace SmartSet.Tools
{
    partial class MarsBatchTransferForm
    {private System.Windows.Forms.OpenFileDialog openFileDialog1;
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
        protected System.Windows.Forms.CheckBox ck_ActivateImage;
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
        private System.Windows.Forms.TextBox txLogPath;
        private System.Windows.Forms.CheckBox ckWriteLog;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected System.Windows.Forms.GroupBox gb_LaterDateTime;
        protected DateFormt.DateFmtPicker fdp_date_new;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.DateTimePicker dtp_time;
        protected System.Windows.Forms.CheckBox ck_ActivateImageLater;
        private System.Windows.Forms.GroupBox gbPhoneNumberList;
        private System.Windows.Forms.Splitter splitter2;
        private System.Windows.Forms.ListView lvItems;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        protected System.Windows.Forms.Button btnPhoneNumberExport;
        protected System.Windows.Forms.Button btnPhoneNumberImport;
        private System.Windows.Forms.ColumnHeader columnHeader2;

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MarsBatchTransferForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnl_Log = new System.Windows.Forms.Panel();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gbResumeParameters = new System.Windows.Forms.GroupBox();
            this.txLogPath = new System.Windows.Forms.TextBox();
            this.txResumeWaitTime = new System.Windows.Forms.TextBox();
            this.ckWriteLog = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txResumeCount = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.gbImageTransferParameters = new System.Windows.Forms.GroupBox();
            this.gb_LaterDateTime = new System.Windows.Forms.GroupBox();
            this.fdp_date_new = new DateFormt.DateFmtPicker();
            this.label2 = new System.Windows.Forms.Label();
            this.dtp_time = new System.Windows.Forms.DateTimePicker();
            this.ck_ActivateImageLater = new System.Windows.Forms.CheckBox();
            this.ck_ActivateImage = new System.Windows.Forms.CheckBox();
            this.btnPathProfile = new System.Windows.Forms.Button();
            this.tb_path = new System.Windows.Forms.TextBox();
            this.lab_Path = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.btn_Start = new System.Windows.Forms.Button();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.sl_meter = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_midd = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_text = new System.Windows.Forms.ToolStripStatusLabel();
            this.sb_rgbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsddb_Help = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.gbPhoneNumberList = new System.Windows.Forms.GroupBox();
            this.lvItems = new System.Windows.Forms.ListView();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.btnPhoneNumberExport = new System.Windows.Forms.Button();
            this.btnPhoneNumberImport = new System.Windows.Forms.Button();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnl_Log.SuspendLayout();
            this.panel6.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gbResumeParameters.SuspendLayout();
            this.gbImageTransferParameters.SuspendLayout();
            this.gb_LaterDateTime.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.gbPhoneNumberList.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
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
            this.pnl_Log.Location = new System.Drawing.Point(0, 530);
            this.pnl_Log.Name = "pnl_Log";
            this.pnl_Log.Size = new System.Drawing.Size(837, 46);
            this.pnl_Log.TabIndex = 15;
            // 
            // rtb_Log
            // 
            this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Log.Location = new System.Drawing.Point(0, 0);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(837, 46);
            this.rtb_Log.TabIndex = 0;
            this.rtb_Log.Text = "";
            // 
            // panel6
            // 
            this.panel6.Controls.Add(this.txtMemo);
            this.panel6.Controls.Add(this.groupBox1);
            this.panel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel6.Location = new System.Drawing.Point(392, 0);
            this.panel6.Name = "panel6";
            this.panel6.Size = new System.Drawing.Size(445, 527);
            this.panel6.TabIndex = 13;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(0, 241);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(445, 286);
            this.txtMemo.TabIndex = 26;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gbResumeParameters);
            this.groupBox1.Controls.Add(this.gbImageTransferParameters);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(445, 241);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameters Setting";
            // 
            // gbResumeParameters
            // 
            this.gbResumeParameters.Controls.Add(this.txLogPath);
            this.gbResumeParameters.Controls.Add(this.txResumeWaitTime);
            this.gbResumeParameters.Controls.Add(this.ckWriteLog);
            this.gbResumeParameters.Controls.Add(this.label6);
            this.gbResumeParameters.Controls.Add(this.txResumeCount);
            this.gbResumeParameters.Controls.Add(this.label1);
            this.gbResumeParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbResumeParameters.Location = new System.Drawing.Point(3, 121);
            this.gbResumeParameters.Name = "gbResumeParameters";
            this.gbResumeParameters.Size = new System.Drawing.Size(439, 79);
            this.gbResumeParameters.TabIndex = 39;
            this.gbResumeParameters.TabStop = false;
            this.gbResumeParameters.Text = "Resume Parameters";
            // 
            // txLogPath
            // 
            this.txLogPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.txLogPath.Location = new System.Drawing.Point(93, 49);
            this.txLogPath.Name = "txLogPath";
            this.txLogPath.ReadOnly = true;
            this.txLogPath.Size = new System.Drawing.Size(327, 22);
            this.txLogPath.TabIndex = 45;
            // 
            // txResumeWaitTime
            // 
            this.txResumeWaitTime.Location = new System.Drawing.Point(384, 20);
            this.txResumeWaitTime.Name = "txResumeWaitTime";
            this.txResumeWaitTime.Size = new System.Drawing.Size(43, 22);
            this.txResumeWaitTime.TabIndex = 40;
            this.txResumeWaitTime.Text = "0";
            // 
            // ckWriteLog
            // 
            this.ckWriteLog.AutoSize = true;
            this.ckWriteLog.Location = new System.Drawing.Point(10, 50);
            this.ckWriteLog.Name = "ckWriteLog";
            this.ckWriteLog.Size = new System.Drawing.Size(80, 20);
            this.ckWriteLog.TabIndex = 44;
            this.ckWriteLog.Text = "Save Log";
            this.ckWriteLog.UseVisualStyleBackColor = true;
            this.ckWriteLog.CheckedChanged += new System.EventHandler(this.ckWriteLog_CheckedChanged);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(241, 23);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(138, 16);
            this.label6.TabIndex = 39;
            this.label6.Text = "Resume Wait Time(s):";
            // 
            // txResumeCount
            // 
            this.txResumeCount.Location = new System.Drawing.Point(154, 20);
            this.txResumeCount.Name = "txResumeCount";
            this.txResumeCount.Size = new System.Drawing.Size(43, 22);
            this.txResumeCount.TabIndex = 38;
            this.txResumeCount.Text = "0";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(7, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(148, 16);
            this.label1.TabIndex = 37;
            this.label1.Text = "Resume Transfer Count:";
            // 
            // gbImageTransferParameters
            // 
            this.gbImageTransferParameters.Controls.Add(this.gb_LaterDateTime);
            this.gbImageTransferParameters.Controls.Add(this.ck_ActivateImageLater);
            this.gbImageTransferParameters.Controls.Add(this.ck_ActivateImage);
            this.gbImageTransferParameters.Controls.Add(this.btnPathProfile);
            this.gbImageTransferParameters.Controls.Add(this.tb_path);
            this.gbImageTransferParameters.Controls.Add(this.lab_Path);
            this.gbImageTransferParameters.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbImageTransferParameters.Location = new System.Drawing.Point(3, 17);
            this.gbImageTransferParameters.Name = "gbImageTransferParameters";
            this.gbImageTransferParameters.Size = new System.Drawing.Size(439, 104);
            this.gbImageTransferParameters.TabIndex = 38;
            this.gbImageTransferParameters.TabStop = false;
            this.gbImageTransferParameters.Text = "Image Transfer Parameters";
            // 
            // gb_LaterDateTime
            // 
            this.gb_LaterDateTime.Controls.Add(this.fdp_date_new);
            this.gb_LaterDateTime.Controls.Add(this.label2);
            this.gb_LaterDateTime.Controls.Add(this.dtp_time);
            this.gb_LaterDateTime.Location = new System.Drawing.Point(162, 53);
            this.gb_LaterDateTime.Name = "gb_LaterDateTime";
            this.gb_LaterDateTime.Size = new System.Drawing.Size(267, 46);
            this.gb_LaterDateTime.TabIndex = 44;
            this.gb_LaterDateTime.TabStop = false;
            this.gb_LaterDateTime.Text = "Select activate image date time here";
            this.gb_LaterDateTime.Visible = false;
            // 
            // fdp_date_new
            // 
            this.fdp_date_new.calendar = 0;
            this.fdp_date_new.ispersian = true;
            this.fdp_date_new.Location = new System.Drawing.Point(89, 19);
            this.fdp_date_new.Margin = new System.Windows.Forms.Padding(3, 12, 3, 12);
            this.fdp_date_new.Name = "fdp_date_new";
            this.fdp_date_new.SelectedDateTime = new System.DateTime(2000, 1, 1, 0, 0, 0, 0);
            this.fdp_date_new.Size = new System.Drawing.Size(86, 21);
            this.fdp_date_new.TabIndex = 42;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 21);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 16);
            this.label2.TabIndex = 41;
            this.label2.Text = "Date time:";
            // 
            // dtp_time
            // 
            this.dtp_time.CustomFormat = "HH:mm:ss";
            this.dtp_time.Font = new System.Drawing.Font("Arial", 9F);
            this.dtp_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_time.Location = new System.Drawing.Point(180, 19);
            this.dtp_time.Name = "dtp_time";
            this.dtp_time.ShowUpDown = true;
            this.dtp_time.Size = new System.Drawing.Size(77, 21);
            this.dtp_time.TabIndex = 40;
            this.dtp_time.Value = new System.DateTime(2013, 5, 8, 0, 0, 0, 0);
            // 
            // ck_ActivateImageLater
            // 
            this.ck_ActivateImageLater.AutoSize = true;
            this.ck_ActivateImageLater.Location = new System.Drawing.Point(7, 72);
            this.ck_ActivateImageLater.Name = "ck_ActivateImageLater";
            this.ck_ActivateImageLater.Size = new System.Drawing.Size(141, 20);
            this.ck_ActivateImageLater.TabIndex = 43;
            this.ck_ActivateImageLater.Text = "Activate image later";
            this.ck_ActivateImageLater.UseVisualStyleBackColor = true;
            this.ck_ActivateImageLater.CheckedChanged += new System.EventHandler(this.ck_ActivateImageLater_CheckedChanged);
            // 
            // ck_ActivateImage
            // 
            this.ck_ActivateImage.AutoSize = true;
            this.ck_ActivateImage.Checked = true;
            this.ck_ActivateImage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_ActivateImage.Location = new System.Drawing.Point(7, 47);
            this.ck_ActivateImage.Name = "ck_ActivateImage";
            this.ck_ActivateImage.Size = new System.Drawing.Size(139, 20);
            this.ck_ActivateImage.TabIndex = 30;
            this.ck_ActivateImage.Text = "Activate image now";
            this.ck_ActivateImage.UseVisualStyleBackColor = true;
            this.ck_ActivateImage.CheckedChanged += new System.EventHandler(this.ck_ActivateImage_CheckedChanged);
            // 
            // btnPathProfile
            // 
            this.btnPathProfile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnPathProfile.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnPathProfile.Location = new System.Drawing.Point(397, 20);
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
            this.tb_path.Location = new System.Drawing.Point(122, 22);
            this.tb_path.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.tb_path.Name = "tb_path";
            this.tb_path.ReadOnly = true;
            this.tb_path.Size = new System.Drawing.Size(274, 22);
            this.tb_path.TabIndex = 27;
            // 
            // lab_Path
            // 
            this.lab_Path.AutoSize = true;
            this.lab_Path.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Path.Location = new System.Drawing.Point(7, 25);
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
            this.panel3.Location = new System.Drawing.Point(3, 199);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(439, 40);
            this.panel3.TabIndex = 1;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.99999F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.00001F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 116F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Controls.Add(this.btn_Exit, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_Stop, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_Start, 2, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(437, 38);
            this.tableLayoutPanel1.TabIndex = 39;
            // 
            // btn_Exit
            // 
            this.btn_Exit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Exit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Location = new System.Drawing.Point(323, 3);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(111, 32);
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
            this.btn_Stop.Location = new System.Drawing.Point(223, 3);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(94, 32);
            this.btn_Stop.TabIndex = 38;
            this.btn_Stop.Text = "Stop";
            this.btn_Stop.UseVisualStyleBackColor = true;
            this.btn_Stop.Click += new System.EventHandler(this.btn_Stop_Click);
            // 
            // btn_Start
            // 
            this.btn_Start.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_Start.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Start.Location = new System.Drawing.Point(123, 3);
            this.btn_Start.Name = "btn_Start";
            this.btn_Start.Size = new System.Drawing.Size(94, 32);
            this.btn_Start.TabIndex = 37;
            this.btn_Start.Text = "Start";
            this.btn_Start.UseVisualStyleBackColor = true;
            this.btn_Start.Click += new System.EventHandler(this.btn_Start_Click);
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
            this.statusbar.Location = new System.Drawing.Point(0, 576);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(837, 22);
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
            this.sl_midd.Size = new System.Drawing.Size(696, 17);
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
            this.splitter1.Location = new System.Drawing.Point(0, 527);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(837, 3);
            this.splitter1.TabIndex = 20;
            this.splitter1.TabStop = false;
            // 
            // gbPhoneNumberList
            // 
            this.gbPhoneNumberList.Controls.Add(this.lvItems);
            this.gbPhoneNumberList.Controls.Add(this.tableLayoutPanel2);
            this.gbPhoneNumberList.Dock = System.Windows.Forms.DockStyle.Left;
            this.gbPhoneNumberList.Location = new System.Drawing.Point(0, 0);
            this.gbPhoneNumberList.Name = "gbPhoneNumberList";
            this.gbPhoneNumberList.Size = new System.Drawing.Size(385, 527);
            this.gbPhoneNumberList.TabIndex = 21;
            this.gbPhoneNumberList.TabStop = false;
            this.gbPhoneNumberList.Text = "Phone Number List";
            // 
            // lvItems
            // 
            this.lvItems.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader1,
            this.columnHeader2});
            this.lvItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvItems.FullRowSelect = true;
            this.lvItems.GridLines = true;
            this.lvItems.HideSelection = false;
            this.lvItems.Location = new System.Drawing.Point(3, 18);
            this.lvItems.Name = "lvItems";
            this.lvItems.Size = new System.Drawing.Size(379, 468);
            this.lvItems.TabIndex = 3;
            this.lvItems.UseCompatibleStateImageBehavior = false;
            this.lvItems.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "No.";
            this.columnHeader9.Width = 32;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Phone Number";
            this.columnHeader10.Width = 108;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Result";
            this.columnHeader1.Width = 50;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Result Info";
            this.columnHeader2.Width = 260;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel2.Controls.Add(this.btnPhoneNumberExport, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.btnPhoneNumberImport, 1, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 486);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(379, 38);
            this.tableLayoutPanel2.TabIndex = 40;
            // 
            // btnPhoneNumberExport
            // 
            this.btnPhoneNumberExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPhoneNumberExport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPhoneNumberExport.Location = new System.Drawing.Point(282, 3);
            this.btnPhoneNumberExport.Name = "btnPhoneNumberExport";
            this.btnPhoneNumberExport.Size = new System.Drawing.Size(94, 32);
            this.btnPhoneNumberExport.TabIndex = 17;
            this.btnPhoneNumberExport.Tag = "0";
            this.btnPhoneNumberExport.Text = "Export";
            this.btnPhoneNumberExport.UseVisualStyleBackColor = true;
            this.btnPhoneNumberExport.Click += new System.EventHandler(this.btnPhoneNumberExport_Click);
            // 
            // btnPhoneNumberImport
            // 
            this.btnPhoneNumberImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnPhoneNumberImport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPhoneNumberImport.Location = new System.Drawing.Point(182, 3);
            this.btnPhoneNumberImport.Name = "btnPhoneNumberImport";
            this.btnPhoneNumberImport.Size = new System.Drawing.Size(94, 32);
            this.btnPhoneNumberImport.TabIndex = 38;
            this.btnPhoneNumberImport.Text = "Import";
            this.btnPhoneNumberImport.UseVisualStyleBackColor = true;
            this.btnPhoneNumberImport.Click += new System.EventHandler(this.btnPhoneNumberImport_Click);
            // 
            // splitter2
            // 
            this.splitter2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitter2.Location = new System.Drawing.Point(385, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(7, 527);
            this.splitter2.TabIndex = 22;
            this.splitter2.TabStop = false;
            // 
            // MarsBatchTransferForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(837, 598);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.gbPhoneNumberList);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnl_Log);
            this.Controls.Add(this.statusbar);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MarsBatchTransferForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Batch Transfer";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MeterResumeTransferForm_FormClosing);
            this.Load += new System.EventHandler(this.MeterResumeTransferForm_Load);
            this.pnl_Log.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gbResumeParameters.ResumeLayout(false);
            this.gbResumeParameters.PerformLayout();
            this.gbImageTransferParameters.ResumeLayout(false);
            this.gbImageTransferParameters.PerformLayout();
            this.gb_LaterDateTime.ResumeLayout(false);
            this.gb_LaterDateTime.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.gbPhoneNumberList.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
