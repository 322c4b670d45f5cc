namespace SmartSet.Tools
{
    partial class MeterQuickSetDeviceAddressForm_Opal
    {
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterQuickSetDeviceAddressForm_Opal));
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.pnl_Log = new System.Windows.Forms.Panel();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
            this.panel6 = new System.Windows.Forms.Panel();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tb_DeviceAddress_RS485 = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtMeterNo = new System.Windows.Forms.TextBox();
            this.labMeterNo = new System.Windows.Forms.Label();
            this.gb_Setting = new System.Windows.Forms.GroupBox();
            this.tb_DeviceAddress_HDLC = new System.Windows.Forms.TextBox();
            this.lab_MasterPort = new System.Windows.Forms.Label();
            this.panel3 = new System.Windows.Forms.Panel();
            this.ckAutoDisconn = new System.Windows.Forms.CheckBox();
            this.btnReadParameters = new System.Windows.Forms.Button();
            this.btnSetParameters = new System.Windows.Forms.Button();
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
            this.groupBox2.SuspendLayout();
            this.gb_Setting.SuspendLayout();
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
            this.pnl_Log.Location = new System.Drawing.Point(0, 478);
            this.pnl_Log.Name = "pnl_Log";
            this.pnl_Log.Size = new System.Drawing.Size(591, 46);
            this.pnl_Log.TabIndex = 15;
            // 
            // rtb_Log
            // 
            this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Log.Location = new System.Drawing.Point(0, 0);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(591, 46);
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
            this.panel6.Size = new System.Drawing.Size(591, 475);
            this.panel6.TabIndex = 13;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(0, 239);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(591, 236);
            this.txtMemo.TabIndex = 26;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.txtMeterNo);
            this.groupBox1.Controls.Add(this.labMeterNo);
            this.groupBox1.Controls.Add(this.gb_Setting);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox1.Size = new System.Drawing.Size(591, 239);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Parameters Setting";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tb_DeviceAddress_RS485);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Location = new System.Drawing.Point(65, 123);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.groupBox2.Size = new System.Drawing.Size(469, 56);
            this.groupBox2.TabIndex = 11;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "RS485    obis{23,0.1.22.0.0.255,9},Set from MeterNoAddress.txt";
            // 
            // tb_DeviceAddress_RS485
            // 
            this.tb_DeviceAddress_RS485.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_DeviceAddress_RS485.Location = new System.Drawing.Point(176, 20);
            this.tb_DeviceAddress_RS485.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_DeviceAddress_RS485.Name = "tb_DeviceAddress_RS485";
            this.tb_DeviceAddress_RS485.ReadOnly = true;
            this.tb_DeviceAddress_RS485.Size = new System.Drawing.Size(146, 26);
            this.tb_DeviceAddress_RS485.TabIndex = 8;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(33, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 16);
            this.label1.TabIndex = 7;
            this.label1.Text = "Device Address(HEX):";
            // 
            // txtMeterNo
            // 
            this.txtMeterNo.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMeterNo.Location = new System.Drawing.Point(241, 18);
            this.txtMeterNo.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.txtMeterNo.Name = "txtMeterNo";
            this.txtMeterNo.ReadOnly = true;
            this.txtMeterNo.Size = new System.Drawing.Size(146, 26);
            this.txtMeterNo.TabIndex = 10;
            // 
            // labMeterNo
            // 
            this.labMeterNo.AutoSize = true;
            this.labMeterNo.Location = new System.Drawing.Point(138, 21);
            this.labMeterNo.Name = "labMeterNo";
            this.labMeterNo.Size = new System.Drawing.Size(61, 16);
            this.labMeterNo.TabIndex = 9;
            this.labMeterNo.Text = "Meter No";
            // 
            // gb_Setting
            // 
            this.gb_Setting.Controls.Add(this.tb_DeviceAddress_HDLC);
            this.gb_Setting.Controls.Add(this.lab_MasterPort);
            this.gb_Setting.Location = new System.Drawing.Point(65, 54);
            this.gb_Setting.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gb_Setting.Name = "gb_Setting";
            this.gb_Setting.Padding = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.gb_Setting.Size = new System.Drawing.Size(469, 56);
            this.gb_Setting.TabIndex = 6;
            this.gb_Setting.TabStop = false;
            this.gb_Setting.Text = "HDLC    obis{23,0.0.22.0.0.255,9}, Set Device Address=16";
            // 
            // tb_DeviceAddress_HDLC
            // 
            this.tb_DeviceAddress_HDLC.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tb_DeviceAddress_HDLC.Location = new System.Drawing.Point(176, 20);
            this.tb_DeviceAddress_HDLC.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.tb_DeviceAddress_HDLC.Name = "tb_DeviceAddress_HDLC";
            this.tb_DeviceAddress_HDLC.ReadOnly = true;
            this.tb_DeviceAddress_HDLC.Size = new System.Drawing.Size(146, 26);
            this.tb_DeviceAddress_HDLC.TabIndex = 8;
            this.tb_DeviceAddress_HDLC.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_DeviceAddress_KeyPress);
            // 
            // lab_MasterPort
            // 
            this.lab_MasterPort.AutoSize = true;
            this.lab_MasterPort.Location = new System.Drawing.Point(33, 23);
            this.lab_MasterPort.Name = "lab_MasterPort";
            this.lab_MasterPort.Size = new System.Drawing.Size(134, 16);
            this.lab_MasterPort.TabIndex = 7;
            this.lab_MasterPort.Text = "Device Address(HEX):";
            // 
            // panel3
            // 
            this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel3.Controls.Add(this.ckAutoDisconn);
            this.panel3.Controls.Add(this.btnReadParameters);
            this.panel3.Controls.Add(this.btnSetParameters);
            this.panel3.Controls.Add(this.btn_Exit);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel3.Location = new System.Drawing.Point(3, 197);
            this.panel3.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(585, 40);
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
            this.ckAutoDisconn.Visible = false;
            // 
            // btnReadParameters
            // 
            this.btnReadParameters.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReadParameters.Location = new System.Drawing.Point(198, 0);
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
            this.btnSetParameters.Location = new System.Drawing.Point(318, 0);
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
            this.btn_Exit.Location = new System.Drawing.Point(438, 0);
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
            this.statusbar.Location = new System.Drawing.Point(0, 524);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(591, 22);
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
            this.splitter1.Location = new System.Drawing.Point(0, 475);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(591, 3);
            this.splitter1.TabIndex = 20;
            this.splitter1.TabStop = false;
            // 
            // MeterQuickSetDeviceAddressForm_Opal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(591, 546);
            this.Controls.Add(this.panel6);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnl_Log);
            this.Controls.Add(this.statusbar);
            this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.Name = "MeterQuickSetDeviceAddressForm_Opal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Meter Quick Set -- Device Address";
            this.Load += new System.EventHandler(this.MeterQuickSetDeviceAddressForm_Opal_Load);
            this.pnl_Log.ResumeLayout(false);
            this.panel6.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.gb_Setting.ResumeLayout(false);
            this.gb_Setting.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.Panel pnl_Log;
        private System.Windows.Forms.RichTextBox rtb_Log;
        private System.Windows.Forms.Panel panel6;
        private System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.GroupBox gb_Setting;
        protected System.Windows.Forms.TextBox tb_DeviceAddress_HDLC;
        protected System.Windows.Forms.Label lab_MasterPort;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button btnSetParameters;
        protected System.Windows.Forms.Button btn_Exit;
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
        protected System.Windows.Forms.TextBox txtMeterNo;
        protected System.Windows.Forms.Label labMeterNo;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected System.Windows.Forms.TextBox tb_DeviceAddress_RS485;
        protected System.Windows.Forms.Label label1;
    }
}
