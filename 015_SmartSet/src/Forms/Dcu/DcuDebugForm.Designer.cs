namespace SmartSet.Forms.Dcu
{
    partial class DcuDebugForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lab_BroadcastContextId = new System.Windows.Forms.Label();
            this.tb_BroadcastContextId = new System.Windows.Forms.TextBox();
            this.btn_ReadBroadcastContextId = new System.Windows.Forms.Button();
            this.btn_SetMeterReadTryTimes = new System.Windows.Forms.Button();
            this.lab_MeterReadRetryTimes = new System.Windows.Forms.Label();
            this.tb_MeterReadRetryTimes = new System.Windows.Forms.TextBox();
            this.btn_ReadMeterReadTryTimes = new System.Windows.Forms.Button();
            this.btn_SetdBroadcastContextId = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tb_MacAddr01 = new System.Windows.Forms.TextBox();
            this.lab_MacAddr01 = new System.Windows.Forms.Label();
            this.btn_ReadMacAddr01 = new System.Windows.Forms.Button();
            this.gb_Freq = new System.Windows.Forms.GroupBox();
            this.lab_SpaceFreq = new System.Windows.Forms.Label();
            this.tb_SpaceFreq = new System.Windows.Forms.TextBox();
            this.lab_MarkFreq = new System.Windows.Forms.Label();
            this.tb_MarkFreq = new System.Windows.Forms.TextBox();
            this.btn_ReadFreq = new System.Windows.Forms.Button();
            this.btn_SetFreq = new System.Windows.Forms.Button();
            this.tab_DeviceKey = new System.Windows.Forms.TabPage();
            this.tab_PduMon = new System.Windows.Forms.TabPage();
            this.tab_AssocationLN = new System.Windows.Forms.TabPage();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.gb_Freq.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tab_DeviceKey);
            this.tabControl1.Controls.Add(this.tab_PduMon);
            this.tabControl1.Controls.Add(this.tab_AssocationLN);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(642, 531);
            this.tabControl1.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.groupBox2);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(634, 502);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Parameters";
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox2.Controls.Add(this.lab_BroadcastContextId);
            this.groupBox2.Controls.Add(this.tb_BroadcastContextId);
            this.groupBox2.Controls.Add(this.btn_ReadBroadcastContextId);
            this.groupBox2.Controls.Add(this.btn_SetMeterReadTryTimes);
            this.groupBox2.Controls.Add(this.lab_MeterReadRetryTimes);
            this.groupBox2.Controls.Add(this.tb_MeterReadRetryTimes);
            this.groupBox2.Controls.Add(this.btn_ReadMeterReadTryTimes);
            this.groupBox2.Controls.Add(this.btn_SetdBroadcastContextId);
            this.groupBox2.Location = new System.Drawing.Point(86, 266);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(462, 143);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Other";
            // 
            // lab_BroadcastContextId
            // 
            this.lab_BroadcastContextId.AutoSize = true;
            this.lab_BroadcastContextId.Location = new System.Drawing.Point(44, 89);
            this.lab_BroadcastContextId.Name = "lab_BroadcastContextId";
            this.lab_BroadcastContextId.Size = new System.Drawing.Size(128, 16);
            this.lab_BroadcastContextId.TabIndex = 28;
            this.lab_BroadcastContextId.Text = "Broadcast context id";
            // 
            // tb_BroadcastContextId
            // 
            this.tb_BroadcastContextId.Location = new System.Drawing.Point(187, 86);
            this.tb_BroadcastContextId.Name = "tb_BroadcastContextId";
            this.tb_BroadcastContextId.Size = new System.Drawing.Size(96, 22);
            this.tb_BroadcastContextId.TabIndex = 29;
            this.tb_BroadcastContextId.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_SpaceFreq_KeyPress);
            // 
            // btn_ReadBroadcastContextId
            // 
            this.btn_ReadBroadcastContextId.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadBroadcastContextId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadBroadcastContextId.Location = new System.Drawing.Point(299, 84);
            this.btn_ReadBroadcastContextId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadBroadcastContextId.Name = "btn_ReadBroadcastContextId";
            this.btn_ReadBroadcastContextId.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadBroadcastContextId.TabIndex = 30;
            this.btn_ReadBroadcastContextId.Text = "Read";
            this.btn_ReadBroadcastContextId.UseVisualStyleBackColor = true;
            this.btn_ReadBroadcastContextId.Click += new System.EventHandler(this.btn_ReadBroadcastContextId_Click);
            // 
            // btn_SetMeterReadTryTimes
            // 
            this.btn_SetMeterReadTryTimes.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_SetMeterReadTryTimes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetMeterReadTryTimes.Location = new System.Drawing.Point(358, 44);
            this.btn_SetMeterReadTryTimes.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetMeterReadTryTimes.Name = "btn_SetMeterReadTryTimes";
            this.btn_SetMeterReadTryTimes.Size = new System.Drawing.Size(53, 26);
            this.btn_SetMeterReadTryTimes.TabIndex = 27;
            this.btn_SetMeterReadTryTimes.Text = "Set";
            this.btn_SetMeterReadTryTimes.UseVisualStyleBackColor = true;
            this.btn_SetMeterReadTryTimes.Click += new System.EventHandler(this.btn_SetMeterReadTryTimes_Click);
            // 
            // lab_MeterReadRetryTimes
            // 
            this.lab_MeterReadRetryTimes.AutoSize = true;
            this.lab_MeterReadRetryTimes.Location = new System.Drawing.Point(42, 49);
            this.lab_MeterReadRetryTimes.Name = "lab_MeterReadRetryTimes";
            this.lab_MeterReadRetryTimes.Size = new System.Drawing.Size(134, 16);
            this.lab_MeterReadRetryTimes.TabIndex = 24;
            this.lab_MeterReadRetryTimes.Text = "Read meter retry time";
            // 
            // tb_MeterReadRetryTimes
            // 
            this.tb_MeterReadRetryTimes.Location = new System.Drawing.Point(187, 46);
            this.tb_MeterReadRetryTimes.Name = "tb_MeterReadRetryTimes";
            this.tb_MeterReadRetryTimes.Size = new System.Drawing.Size(96, 22);
            this.tb_MeterReadRetryTimes.TabIndex = 25;
            this.tb_MeterReadRetryTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_SpaceFreq_KeyPress);
            // 
            // btn_ReadMeterReadTryTimes
            // 
            this.btn_ReadMeterReadTryTimes.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadMeterReadTryTimes.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMeterReadTryTimes.Location = new System.Drawing.Point(299, 44);
            this.btn_ReadMeterReadTryTimes.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMeterReadTryTimes.Name = "btn_ReadMeterReadTryTimes";
            this.btn_ReadMeterReadTryTimes.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMeterReadTryTimes.TabIndex = 26;
            this.btn_ReadMeterReadTryTimes.Text = "Read";
            this.btn_ReadMeterReadTryTimes.UseVisualStyleBackColor = true;
            this.btn_ReadMeterReadTryTimes.Click += new System.EventHandler(this.btn_ReadMeterReadTryTimes_Click);
            // 
            // btn_SetdBroadcastContextId
            // 
            this.btn_SetdBroadcastContextId.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_SetdBroadcastContextId.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetdBroadcastContextId.Location = new System.Drawing.Point(358, 84);
            this.btn_SetdBroadcastContextId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetdBroadcastContextId.Name = "btn_SetdBroadcastContextId";
            this.btn_SetdBroadcastContextId.Size = new System.Drawing.Size(53, 26);
            this.btn_SetdBroadcastContextId.TabIndex = 31;
            this.btn_SetdBroadcastContextId.Text = "Set";
            this.btn_SetdBroadcastContextId.UseVisualStyleBackColor = true;
            this.btn_SetdBroadcastContextId.Click += new System.EventHandler(this.btn_SetdBroadcastContextId_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.tb_MacAddr01);
            this.groupBox1.Controls.Add(this.lab_MacAddr01);
            this.groupBox1.Controls.Add(this.btn_ReadMacAddr01);
            this.groupBox1.Controls.Add(this.gb_Freq);
            this.groupBox1.Location = new System.Drawing.Point(86, 54);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(462, 183);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "PLC related";
            // 
            // tb_MacAddr01
            // 
            this.tb_MacAddr01.Location = new System.Drawing.Point(163, 34);
            this.tb_MacAddr01.Name = "tb_MacAddr01";
            this.tb_MacAddr01.Size = new System.Drawing.Size(120, 22);
            this.tb_MacAddr01.TabIndex = 72;
            // 
            // lab_MacAddr01
            // 
            this.lab_MacAddr01.AutoSize = true;
            this.lab_MacAddr01.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lab_MacAddr01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_MacAddr01.Location = new System.Drawing.Point(55, 37);
            this.lab_MacAddr01.Name = "lab_MacAddr01";
            this.lab_MacAddr01.Size = new System.Drawing.Size(83, 16);
            this.lab_MacAddr01.TabIndex = 73;
            this.lab_MacAddr01.Text = "Mac address";
            // 
            // btn_ReadMacAddr01
            // 
            this.btn_ReadMacAddr01.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadMacAddr01.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadMacAddr01.Location = new System.Drawing.Point(300, 32);
            this.btn_ReadMacAddr01.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadMacAddr01.Name = "btn_ReadMacAddr01";
            this.btn_ReadMacAddr01.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadMacAddr01.TabIndex = 71;
            this.btn_ReadMacAddr01.Text = "Read";
            this.btn_ReadMacAddr01.UseVisualStyleBackColor = true;
            this.btn_ReadMacAddr01.Click += new System.EventHandler(this.btn_ReadMacAddr01_Click);
            // 
            // gb_Freq
            // 
            this.gb_Freq.Controls.Add(this.lab_SpaceFreq);
            this.gb_Freq.Controls.Add(this.tb_SpaceFreq);
            this.gb_Freq.Controls.Add(this.lab_MarkFreq);
            this.gb_Freq.Controls.Add(this.tb_MarkFreq);
            this.gb_Freq.Controls.Add(this.btn_ReadFreq);
            this.gb_Freq.Controls.Add(this.btn_SetFreq);
            this.gb_Freq.Location = new System.Drawing.Point(45, 71);
            this.gb_Freq.Name = "gb_Freq";
            this.gb_Freq.Size = new System.Drawing.Size(385, 88);
            this.gb_Freq.TabIndex = 70;
            this.gb_Freq.TabStop = false;
            this.gb_Freq.Text = "Frequencies(Hz)";
            // 
            // lab_SpaceFreq
            // 
            this.lab_SpaceFreq.AutoSize = true;
            this.lab_SpaceFreq.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lab_SpaceFreq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_SpaceFreq.Location = new System.Drawing.Point(10, 57);
            this.lab_SpaceFreq.Name = "lab_SpaceFreq";
            this.lab_SpaceFreq.Size = new System.Drawing.Size(105, 16);
            this.lab_SpaceFreq.TabIndex = 64;
            this.lab_SpaceFreq.Text = "Space frequency";
            // 
            // tb_SpaceFreq
            // 
            this.tb_SpaceFreq.Location = new System.Drawing.Point(117, 54);
            this.tb_SpaceFreq.Name = "tb_SpaceFreq";
            this.tb_SpaceFreq.Size = new System.Drawing.Size(120, 22);
            this.tb_SpaceFreq.TabIndex = 2;
            this.tb_SpaceFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_SpaceFreq_KeyPress);
            // 
            // lab_MarkFreq
            // 
            this.lab_MarkFreq.AutoSize = true;
            this.lab_MarkFreq.Font = new System.Drawing.Font("Arial", 9.75F);
            this.lab_MarkFreq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_MarkFreq.Location = new System.Drawing.Point(10, 27);
            this.lab_MarkFreq.Name = "lab_MarkFreq";
            this.lab_MarkFreq.Size = new System.Drawing.Size(97, 16);
            this.lab_MarkFreq.TabIndex = 62;
            this.lab_MarkFreq.Text = "Mark frequency";
            // 
            // tb_MarkFreq
            // 
            this.tb_MarkFreq.Location = new System.Drawing.Point(117, 24);
            this.tb_MarkFreq.Name = "tb_MarkFreq";
            this.tb_MarkFreq.Size = new System.Drawing.Size(120, 22);
            this.tb_MarkFreq.TabIndex = 1;
            this.tb_MarkFreq.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_SpaceFreq_KeyPress);
            // 
            // btn_ReadFreq
            // 
            this.btn_ReadFreq.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_ReadFreq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_ReadFreq.Location = new System.Drawing.Point(254, 31);
            this.btn_ReadFreq.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadFreq.Name = "btn_ReadFreq";
            this.btn_ReadFreq.Size = new System.Drawing.Size(53, 26);
            this.btn_ReadFreq.TabIndex = 0;
            this.btn_ReadFreq.Text = "Read";
            this.btn_ReadFreq.UseVisualStyleBackColor = true;
            this.btn_ReadFreq.Click += new System.EventHandler(this.btn_ReadFreq_Click);
            // 
            // btn_SetFreq
            // 
            this.btn_SetFreq.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_SetFreq.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetFreq.Location = new System.Drawing.Point(313, 31);
            this.btn_SetFreq.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetFreq.Name = "btn_SetFreq";
            this.btn_SetFreq.Size = new System.Drawing.Size(53, 26);
            this.btn_SetFreq.TabIndex = 3;
            this.btn_SetFreq.Tag = "2";
            this.btn_SetFreq.Text = "Set";
            this.btn_SetFreq.UseVisualStyleBackColor = true;
            this.btn_SetFreq.Click += new System.EventHandler(this.btn_SetFreq_Click);
            // 
            // tab_DeviceKey
            // 
            this.tab_DeviceKey.BackColor = System.Drawing.SystemColors.Control;
            this.tab_DeviceKey.Location = new System.Drawing.Point(4, 25);
            this.tab_DeviceKey.Name = "tab_DeviceKey";
            this.tab_DeviceKey.Padding = new System.Windows.Forms.Padding(3);
            this.tab_DeviceKey.Size = new System.Drawing.Size(634, 502);
            this.tab_DeviceKey.TabIndex = 1;
            this.tab_DeviceKey.Text = "Key";
            // 
            // tab_PduMon
            // 
            this.tab_PduMon.BackColor = System.Drawing.SystemColors.Control;
            this.tab_PduMon.Location = new System.Drawing.Point(4, 25);
            this.tab_PduMon.Name = "tab_PduMon";
            this.tab_PduMon.Padding = new System.Windows.Forms.Padding(3);
            this.tab_PduMon.Size = new System.Drawing.Size(634, 502);
            this.tab_PduMon.TabIndex = 2;
            this.tab_PduMon.Text = "Pdu Monitor";
            // 
            // tab_AssocationLN
            // 
            this.tab_AssocationLN.BackColor = System.Drawing.SystemColors.Control;
            this.tab_AssocationLN.Location = new System.Drawing.Point(4, 25);
            this.tab_AssocationLN.Name = "tab_AssocationLN";
            this.tab_AssocationLN.Padding = new System.Windows.Forms.Padding(3);
            this.tab_AssocationLN.Size = new System.Drawing.Size(634, 502);
            this.tab_AssocationLN.TabIndex = 3;
            this.tab_AssocationLN.Text = "Assocation LN";
            // 
            // DcuDebugForm
            // 
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.tabControl1);
            this.Name = "DcuDebugForm";
            this.Load += new System.EventHandler(this.DcuDebugForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.gb_Freq.ResumeLayout(false);
            this.gb_Freq.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tab_DeviceKey;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox gb_Freq;
        private System.Windows.Forms.Label lab_SpaceFreq;
        private System.Windows.Forms.TextBox tb_SpaceFreq;
        private System.Windows.Forms.Label lab_MarkFreq;
        private System.Windows.Forms.TextBox tb_MarkFreq;
        private System.Windows.Forms.Button btn_ReadFreq;
        private System.Windows.Forms.Button btn_SetFreq;
        private System.Windows.Forms.TextBox tb_MacAddr01;
        private System.Windows.Forms.Label lab_MacAddr01;
        private System.Windows.Forms.Button btn_ReadMacAddr01;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button btn_SetMeterReadTryTimes;
        private System.Windows.Forms.Label lab_MeterReadRetryTimes;
        private System.Windows.Forms.TextBox tb_MeterReadRetryTimes;
        private System.Windows.Forms.Button btn_ReadMeterReadTryTimes;
        private System.Windows.Forms.Button btn_SetdBroadcastContextId;
        private System.Windows.Forms.Label lab_BroadcastContextId;
        private System.Windows.Forms.TextBox tb_BroadcastContextId;
        private System.Windows.Forms.Button btn_ReadBroadcastContextId;
        private System.Windows.Forms.TabPage tab_PduMon;
        private System.Windows.Forms.TabPage tab_AssocationLN;
    }
}
