namespace SmartSet.Tools
{
    partial class IvyMeterGprsQuickSetForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.GroupBox gb_GprsCommunicationParameter;
        protected System.Windows.Forms.TextBox tb_MasterPort;
        protected System.Windows.Forms.Label lab_MasterPort;
        protected System.Windows.Forms.TextBox tb_MasterIPAddress;
        protected System.Windows.Forms.Label lab_MasterIpAddress;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnSetParameters;
        protected System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbCity;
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
        private System.Windows.Forms.Button btnReadParameters;
        private System.Windows.Forms.RichTextBox txtMemo;
        private System.Windows.Forms.CheckBox ckAutoDisconn;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IvyMeterGprsQuickSetForm));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnl_Log = new System.Windows.Forms.Panel();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.gb_GprsCommunicationParameter = new System.Windows.Forms.GroupBox();
            this.tb_MasterPort = new System.Windows.Forms.TextBox();
            this.lab_MasterPort = new System.Windows.Forms.Label();
            this.tb_MasterIPAddress = new System.Windows.Forms.TextBox();
            this.lab_MasterIpAddress = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ckAutoDisconn = new System.Windows.Forms.CheckBox();
            this.btnReadParameters = new System.Windows.Forms.Button();
            this.btnSetParameters = new System.Windows.Forms.Button();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.label2 = new System.Windows.Forms.Label();
            this.cbCity = new System.Windows.Forms.ComboBox();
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
            this.gb_GprsCommunicationParameter.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel2.SuspendLayout();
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
            this.pnl_Log.Location = new System.Drawing.Point(0, 249);
            this.pnl_Log.Name = "pnl_Log";
            this.pnl_Log.Size = new System.Drawing.Size(520, 46);
            this.pnl_Log.TabIndex = 15;
            // 
            // rtb_Log
            // 
            this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Log.Location = new System.Drawing.Point(0, 0);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(520, 46);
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
            this.panel6.Size = new System.Drawing.Size(520, 246);
            this.panel6.TabIndex = 13;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(0, 178);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(520, 68);
            this.txtMemo.TabIndex = 26;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.gb_GprsCommunicationParameter);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(520, 178);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameters Setting";
            // 
            // gb_GprsCommunicationParameter
            // 
            this.gb_GprsCommunicationParameter.Controls.Add(this.tb_MasterPort);
            this.gb_GprsCommunicationParameter.Controls.Add(this.lab_MasterPort);
            this.gb_GprsCommunicationParameter.Controls.Add(this.tb_MasterIPAddress);
            this.gb_GprsCommunicationParameter.Controls.Add(this.lab_MasterIpAddress);
            this.gb_GprsCommunicationParameter.Location = new System.Drawing.Point(67, 51);
            this.gb_GprsCommunicationParameter.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gb_GprsCommunicationParameter.Name = "gb_GprsCommunicationParameter";
            this.gb_GprsCommunicationParameter.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gb_GprsCommunicationParameter.Size = new System.Drawing.Size(389, 79);
            this.gb_GprsCommunicationParameter.TabIndex = 6;
            this.gb_GprsCommunicationParameter.TabStop = false;
            this.gb_GprsCommunicationParameter.Text = "GPRS IP\\Port Parameter ";
            // 
            // tb_MasterPort
            // 
            this.tb_MasterPort.Location = new System.Drawing.Point(172, 48);
            this.tb_MasterPort.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_MasterPort.Name = "tb_MasterPort";
            this.tb_MasterPort.Size = new System.Drawing.Size(146, 22);
            this.tb_MasterPort.TabIndex = 8;
            this.tb_MasterPort.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MasterPort_KeyPress);
            // 
            // lab_MasterPort
            // 
            this.lab_MasterPort.AutoSize = true;
            this.lab_MasterPort.Location = new System.Drawing.Point(127, 49);
            this.lab_MasterPort.Name = "lab_MasterPort";
            this.lab_MasterPort.Size = new System.Drawing.Size(32, 16);
            this.lab_MasterPort.TabIndex = 7;
            this.lab_MasterPort.Text = "Port";
            // 
            // tb_MasterIPAddress
            // 
            this.tb_MasterIPAddress.Location = new System.Drawing.Point(172, 19);
            this.tb_MasterIPAddress.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_MasterIPAddress.Name = "tb_MasterIPAddress";
            this.tb_MasterIPAddress.Size = new System.Drawing.Size(146, 22);
            this.tb_MasterIPAddress.TabIndex = 6;
            this.tb_MasterIPAddress.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_MasterIPAddress_KeyPress);
            // 
            // lab_MasterIpAddress
            // 
            this.lab_MasterIpAddress.AutoSize = true;
            this.lab_MasterIpAddress.Location = new System.Drawing.Point(131, 22);
            this.lab_MasterIpAddress.Name = "lab_MasterIpAddress";
            this.lab_MasterIpAddress.Size = new System.Drawing.Size(20, 16);
            this.lab_MasterIpAddress.TabIndex = 5;
            this.lab_MasterIpAddress.Text = "IP";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.ckAutoDisconn);
            this.panel3.Controls.Add(this.btnReadParameters);
            this.panel3.Controls.Add(this.btnSetParameters);
            this.panel3.Controls.Add(this.btn_Exit);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 136);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(514, 40);
            this.panel3.TabIndex = 1;
            // 
            // ckAutoDisconn
            // 
            this.ckAutoDisconn.AutoSize = true;
            this.ckAutoDisconn.Checked = true;
            this.ckAutoDisconn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckAutoDisconn.Location = new System.Drawing.Point(8, 8);
            this.ckAutoDisconn.Name = "ckAutoDisconn";
            this.ckAutoDisconn.Size = new System.Drawing.Size(123, 20);
            this.ckAutoDisconn.TabIndex = 20;
            this.ckAutoDisconn.Text = "Auto Disconnect";
            this.ckAutoDisconn.UseVisualStyleBackColor = true;
            // 
            // btnReadParameters
            // 
            this.btnReadParameters.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadParameters.Location = new System.Drawing.Point(139, 0);
            this.btnReadParameters.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnReadParameters.Name = "btnReadParameters";
            this.btnReadParameters.Size = new System.Drawing.Size(111, 38);
            this.btnReadParameters.TabIndex = 19;
            this.btnReadParameters.Tag = "1";
            this.btnReadParameters.Text = "Read";
            this.btnReadParameters.UseVisualStyleBackColor = true;
            this.btnReadParameters.Click += new System.EventHandler(this.btnReadParameters_Click);
            // 
            // btnSetParameters
            // 
            this.btnSetParameters.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSetParameters.Location = new System.Drawing.Point(259, 0);
            this.btnSetParameters.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnSetParameters.Name = "btnSetParameters";
            this.btnSetParameters.Size = new System.Drawing.Size(111, 38);
            this.btnSetParameters.TabIndex = 18;
            this.btnSetParameters.Tag = "1";
            this.btnSetParameters.Text = "Set";
            this.btnSetParameters.UseVisualStyleBackColor = true;
            this.btnSetParameters.Click += new System.EventHandler(this.btnSetParameters_Click);
            // 
            // btn_Exit
            // 
            this.btn_Exit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Location = new System.Drawing.Point(379, 0);
            this.btn_Exit.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(111, 38);
            this.btn_Exit.TabIndex = 17;
            this.btn_Exit.Tag = "0";
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.cbCity);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 17);
            this.panel2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(514, 31);
            this.panel2.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Blue;
            this.label2.Location = new System.Drawing.Point(95, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(87, 16);
            this.label2.TabIndex = 1;
            this.label2.Text = "Choose City:";
            // 
            // cbCity
            // 
            this.cbCity.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCity.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cbCity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.cbCity.FormattingEnabled = true;
            this.cbCity.Location = new System.Drawing.Point(184, 1);
            this.cbCity.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.cbCity.Name = "cbCity";
            this.cbCity.Size = new System.Drawing.Size(226, 27);
            this.cbCity.TabIndex = 0;
            this.cbCity.SelectedIndexChanged += new System.EventHandler(this.cbCity_SelectedIndexChanged);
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
            this.statusbar.Location = new System.Drawing.Point(0, 295);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(520, 22);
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
            this.sl_midd.Size = new System.Drawing.Size(379, 17);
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
            this.splitter1.Location = new System.Drawing.Point(0, 246);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(520, 3);
            this.splitter1.TabIndex = 20;
            this.splitter1.TabStop = false;
            // 
            // IvyMeterGprsQuickSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(520, 317);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnl_Log);
            this.Controls.Add(this.statusbar);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "IvyMeterGprsQuickSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meter GPRS Quick Set";
            this.Load += new System.EventHandler(this.DcuUpgradeAndSetForm_Load);
            this.pnl_Log.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.gb_GprsCommunicationParameter.ResumeLayout(false);
            this.gb_GprsCommunicationParameter.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
