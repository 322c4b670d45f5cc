namespace SmartSet.Forms.ClassTemplate
{
    partial class MultiRead_ExportPDUForm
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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnStop = new System.Windows.Forms.Button();
            this.ckExport = new System.Windows.Forms.CheckBox();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabpag1 = new System.Windows.Forms.TabControl();
            this.pagSet = new System.Windows.Forms.TabPage();
            this.gbReadItem = new System.Windows.Forms.GroupBox();
            this.lvMultiInfo = new System.Windows.Forms.ListView();
            this.gbSetting = new System.Windows.Forms.GroupBox();
            this.acsSelectorCtrl = new SmartSet.Forms.Read.AccessSelectorCtrl();
            this.pagData = new System.Windows.Forms.TabPage();
            this.gbReadMeter = new System.Windows.Forms.GroupBox();
            this.lvReadMeter = new System.Windows.Forms.ListView();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader23 = new System.Windows.Forms.ColumnHeader();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.pnlMain.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabpag1.SuspendLayout();
            this.pagSet.SuspendLayout();
            this.gbReadItem.SuspendLayout();
            this.gbSetting.SuspendLayout();
            this.pagData.SuspendLayout();
            this.gbReadMeter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Controls.Add(this.ckExport);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 488);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 3;
            // 
            // btnStop
            // 
            this.btnStop.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnStop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.Location = new System.Drawing.Point(401, 4);
            this.btnStop.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(111, 38);
            this.btnStop.TabIndex = 5;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // ckExport
            // 
            this.ckExport.AutoSize = true;
            this.ckExport.Location = new System.Drawing.Point(13, 13);
            this.ckExport.Name = "ckExport";
            this.ckExport.Size = new System.Drawing.Size(96, 20);
            this.ckExport.TabIndex = 3;
            this.ckExport.Text = "Auto Export";
            this.ckExport.UseVisualStyleBackColor = true;
            this.ckExport.Visible = false;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(520, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(282, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read Export";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.splitContainer1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(642, 488);
            this.pnlMain.TabIndex = 4;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.tabpag1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtMemo);
            this.splitContainer1.Size = new System.Drawing.Size(642, 488);
            this.splitContainer1.SplitterDistance = 436;
            this.splitContainer1.TabIndex = 1;
            // 
            // tabpag1
            // 
            this.tabpag1.Controls.Add(this.pagSet);
            this.tabpag1.Controls.Add(this.pagData);
            this.tabpag1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabpag1.Location = new System.Drawing.Point(0, 0);
            this.tabpag1.Name = "tabpag1";
            this.tabpag1.SelectedIndex = 0;
            this.tabpag1.Size = new System.Drawing.Size(642, 436);
            this.tabpag1.TabIndex = 4;
            // 
            // pagSet
            // 
            this.pagSet.BackColor = System.Drawing.SystemColors.Control;
            this.pagSet.Controls.Add(this.gbReadItem);
            this.pagSet.Controls.Add(this.gbSetting);
            this.pagSet.Location = new System.Drawing.Point(4, 25);
            this.pagSet.Name = "pagSet";
            this.pagSet.Padding = new System.Windows.Forms.Padding(3);
            this.pagSet.Size = new System.Drawing.Size(634, 407);
            this.pagSet.TabIndex = 0;
            this.pagSet.Text = "Read Item List And Setting";
            // 
            // gbReadItem
            // 
            this.gbReadItem.Controls.Add(this.lvMultiInfo);
            this.gbReadItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbReadItem.Location = new System.Drawing.Point(3, 3);
            this.gbReadItem.Name = "gbReadItem";
            this.gbReadItem.Size = new System.Drawing.Size(628, 198);
            this.gbReadItem.TabIndex = 3;
            this.gbReadItem.TabStop = false;
            this.gbReadItem.Text = "Read Item List";
            // 
            // lvMultiInfo
            // 
            this.lvMultiInfo.CheckBoxes = true;
            this.lvMultiInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMultiInfo.GridLines = true;
            this.lvMultiInfo.Location = new System.Drawing.Point(3, 18);
            this.lvMultiInfo.Name = "lvMultiInfo";
            this.lvMultiInfo.Size = new System.Drawing.Size(622, 177);
            this.lvMultiInfo.TabIndex = 2;
            this.lvMultiInfo.UseCompatibleStateImageBehavior = false;
            this.lvMultiInfo.View = System.Windows.Forms.View.Details;
            // 
            // gbSetting
            // 
            this.gbSetting.Controls.Add(this.acsSelectorCtrl);
            this.gbSetting.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbSetting.Location = new System.Drawing.Point(3, 201);
            this.gbSetting.Name = "gbSetting";
            this.gbSetting.Size = new System.Drawing.Size(628, 203);
            this.gbSetting.TabIndex = 4;
            this.gbSetting.TabStop = false;
            this.gbSetting.Text = "Read Load Profile Setting";
            // 
            // acsSelectorCtrl
            // 
            this.acsSelectorCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.acsSelectorCtrl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acsSelectorCtrl.Location = new System.Drawing.Point(3, 18);
            this.acsSelectorCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.acsSelectorCtrl.Name = "acsSelectorCtrl";
            this.acsSelectorCtrl.Size = new System.Drawing.Size(622, 182);
            this.acsSelectorCtrl.TabIndex = 3;
            // 
            // pagData
            // 
            this.pagData.AutoScroll = true;
            this.pagData.BackColor = System.Drawing.SystemColors.Control;
            this.pagData.Controls.Add(this.gbReadMeter);
            this.pagData.Location = new System.Drawing.Point(4, 25);
            this.pagData.Name = "pagData";
            this.pagData.Padding = new System.Windows.Forms.Padding(3);
            this.pagData.Size = new System.Drawing.Size(634, 407);
            this.pagData.TabIndex = 1;
            this.pagData.Text = "Read Data Information";
            // 
            // gbReadMeter
            // 
            this.gbReadMeter.Controls.Add(this.lvReadMeter);
            this.gbReadMeter.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbReadMeter.Location = new System.Drawing.Point(3, 3);
            this.gbReadMeter.Name = "gbReadMeter";
            this.gbReadMeter.Size = new System.Drawing.Size(628, 73);
            this.gbReadMeter.TabIndex = 4;
            this.gbReadMeter.TabStop = false;
            this.gbReadMeter.Text = "Read Meter";
            this.gbReadMeter.Visible = false;
            // 
            // lvReadMeter
            // 
            this.lvReadMeter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader13,
            this.columnHeader23});
            this.lvReadMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvReadMeter.FullRowSelect = true;
            this.lvReadMeter.GridLines = true;
            this.lvReadMeter.HideSelection = false;
            this.lvReadMeter.Location = new System.Drawing.Point(3, 18);
            this.lvReadMeter.Name = "lvReadMeter";
            this.lvReadMeter.Size = new System.Drawing.Size(622, 52);
            this.lvReadMeter.TabIndex = 141;
            this.lvReadMeter.UseCompatibleStateImageBehavior = false;
            this.lvReadMeter.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "";
            this.columnHeader10.Width = 29;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "";
            this.columnHeader13.Width = 320;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "";
            this.columnHeader23.Width = 250;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(0, 0);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(642, 48);
            this.txtMemo.TabIndex = 24;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // MultiRead_ExportPDUForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 534);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panel1);
            this.Name = "MultiRead_ExportPDUForm";
            this.Text = "MultiReadForm";
            this.Load += new System.EventHandler(this.MultiReadForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabpag1.ResumeLayout(false);
            this.pagSet.ResumeLayout(false);
            this.gbReadItem.ResumeLayout(false);
            this.gbSetting.ResumeLayout(false);
            this.pagData.ResumeLayout(false);
            this.gbReadMeter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.Button btn_exit;
        public System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Panel pnlMain;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.RichTextBox txtMemo;
        private System.Windows.Forms.TabControl tabpag1;
        private System.Windows.Forms.TabPage pagSet;
        private System.Windows.Forms.GroupBox gbSetting;
        private SmartSet.Forms.Read.AccessSelectorCtrl acsSelectorCtrl;
        private System.Windows.Forms.GroupBox gbReadItem;
        private System.Windows.Forms.ListView lvMultiInfo;
        private System.Windows.Forms.TabPage pagData;
        private System.Windows.Forms.CheckBox ckExport;
        private System.Windows.Forms.GroupBox gbReadMeter;
        private System.Windows.Forms.ListView lvReadMeter;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader23;
        public System.Windows.Forms.Button btnStop;
    }
}
