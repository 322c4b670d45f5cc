using BLL;
using System.Windows.Forms;
namespace SmartSet.Forms.Dcu
{
    partial class PrimePibForm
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

        #region 设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnprime_pib_Channel_Set = new System.Windows.Forms.Button();
            this.btnprime_pib_Channel_Read = new System.Windows.Forms.Button();
            this.gbprime_pib_Channel = new System.Windows.Forms.GroupBox();
            this.lbprime_pib_Channel = new System.Windows.Forms.Label();
            this.cbprime_pib_Channel = new System.Windows.Forms.ComboBox();
            this.gbprime_pib_Version = new System.Windows.Forms.GroupBox();
            this.txprime_pib_Version = new System.Windows.Forms.TextBox();
            this.lbprime_pib_Version = new System.Windows.Forms.Label();
            this.btnprime_pib_Version_Set = new System.Windows.Forms.Button();
            this.btnprime_pib_Version_Read = new System.Windows.Forms.Button();
            this.gbprime_pib_Other = new System.Windows.Forms.GroupBox();
            this.cbprime_pib_Other_pib = new System.Windows.Forms.ComboBox();
            this.txprime_pib_Other_Value = new System.Windows.Forms.TextBox();
            this.lbprime_pib_Other_Value = new System.Windows.Forms.Label();
            this.txprime_pib_Other_pib = new System.Windows.Forms.TextBox();
            this.lbprime_pib_Other_pib = new System.Windows.Forms.Label();
            this.btnprime_pib_Other_Set = new System.Windows.Forms.Button();
            this.btnprime_pib_Other_Read = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.gbprime_pib_Channel.SuspendLayout();
            this.gbprime_pib_Version.SuspendLayout();
            this.gbprime_pib_Other.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.gbprime_pib_Other);
            this.tabPage1.Controls.Add(this.gbprime_pib_Version);
            this.tabPage1.Controls.Add(this.gbprime_pib_Channel);
            this.tabPage1.Text = "prime_pib";
            // 
            // btnprime_pib_Channel_Set
            // 
            this.btnprime_pib_Channel_Set.Location = new System.Drawing.Point(481, 19);
            this.btnprime_pib_Channel_Set.Name = "btnprime_pib_Channel_Set";
            this.btnprime_pib_Channel_Set.Size = new System.Drawing.Size(77, 32);
            this.btnprime_pib_Channel_Set.TabIndex = 142;
            this.btnprime_pib_Channel_Set.Text = "Set";
            this.btnprime_pib_Channel_Set.UseVisualStyleBackColor = true;
            this.btnprime_pib_Channel_Set.Click += new System.EventHandler(this.btnprime_pib_Channel_Set_Click);
            // 
            // btnprime_pib_Channel_Read
            // 
            this.btnprime_pib_Channel_Read.Location = new System.Drawing.Point(393, 19);
            this.btnprime_pib_Channel_Read.Name = "btnprime_pib_Channel_Read";
            this.btnprime_pib_Channel_Read.Size = new System.Drawing.Size(77, 32);
            this.btnprime_pib_Channel_Read.TabIndex = 141;
            this.btnprime_pib_Channel_Read.Text = "Read";
            this.btnprime_pib_Channel_Read.UseVisualStyleBackColor = true;
            this.btnprime_pib_Channel_Read.Click += new System.EventHandler(this.btnprime_pib_Channel_Read_Click);
            // 
            // gbprime_pib_Channel
            // 
            this.gbprime_pib_Channel.Controls.Add(this.lbprime_pib_Channel);
            this.gbprime_pib_Channel.Controls.Add(this.cbprime_pib_Channel);
            this.gbprime_pib_Channel.Controls.Add(this.btnprime_pib_Channel_Set);
            this.gbprime_pib_Channel.Controls.Add(this.btnprime_pib_Channel_Read);
            this.gbprime_pib_Channel.Location = new System.Drawing.Point(30, 30);
            this.gbprime_pib_Channel.Name = "gbprime_pib_Channel";
            this.gbprime_pib_Channel.Size = new System.Drawing.Size(574, 61);
            this.gbprime_pib_Channel.TabIndex = 144;
            this.gbprime_pib_Channel.TabStop = false;
            this.gbprime_pib_Channel.Text = "prime_pib (Channel - plc_pib = 0x8005 )";
            // 
            // lbprime_pib_Channel
            // 
            this.lbprime_pib_Channel.AutoSize = true;
            this.lbprime_pib_Channel.Location = new System.Drawing.Point(14, 27);
            this.lbprime_pib_Channel.Name = "lbprime_pib_Channel";
            this.lbprime_pib_Channel.Size = new System.Drawing.Size(93, 16);
            this.lbprime_pib_Channel.TabIndex = 145;
            this.lbprime_pib_Channel.Text = "Prime Channel";
            // 
            // cbprime_pib_Channel
            // 
            this.cbprime_pib_Channel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbprime_pib_Channel.FormattingEnabled = true;
            this.cbprime_pib_Channel.Items.AddRange(new object[] {
            "channel1 - (0x01) 1",
            "channel2 - (0x02) 2",
            "channel3 - (0x04) 4",
            "channel4 - (0x08) 8",
            "channel5 - (0x10) 16",
            "channel6 - (0x20) 32",
            "channel7 - (0x40) 64",
            "channel8 - (0x80) 128"});
            this.cbprime_pib_Channel.Location = new System.Drawing.Point(110, 23);
            this.cbprime_pib_Channel.Name = "cbprime_pib_Channel";
            this.cbprime_pib_Channel.Size = new System.Drawing.Size(257, 24);
            this.cbprime_pib_Channel.TabIndex = 0;
            // 
            // gbprime_pib_Version
            // 
            this.gbprime_pib_Version.Controls.Add(this.txprime_pib_Version);
            this.gbprime_pib_Version.Controls.Add(this.lbprime_pib_Version);
            this.gbprime_pib_Version.Controls.Add(this.btnprime_pib_Version_Set);
            this.gbprime_pib_Version.Controls.Add(this.btnprime_pib_Version_Read);
            this.gbprime_pib_Version.Location = new System.Drawing.Point(30, 108);
            this.gbprime_pib_Version.Name = "gbprime_pib_Version";
            this.gbprime_pib_Version.Size = new System.Drawing.Size(574, 61);
            this.gbprime_pib_Version.TabIndex = 145;
            this.gbprime_pib_Version.TabStop = false;
            this.gbprime_pib_Version.Text = "prime_pib (Version - plc_pib = 0x0075 )";
            // 
            // txprime_pib_Version
            // 
            this.txprime_pib_Version.Location = new System.Drawing.Point(110, 25);
            this.txprime_pib_Version.Name = "txprime_pib_Version";
            this.txprime_pib_Version.Size = new System.Drawing.Size(257, 22);
            this.txprime_pib_Version.TabIndex = 146;
            // 
            // lbprime_pib_Version
            // 
            this.lbprime_pib_Version.AutoSize = true;
            this.lbprime_pib_Version.Location = new System.Drawing.Point(14, 28);
            this.lbprime_pib_Version.Name = "lbprime_pib_Version";
            this.lbprime_pib_Version.Size = new System.Drawing.Size(89, 16);
            this.lbprime_pib_Version.TabIndex = 145;
            this.lbprime_pib_Version.Text = "Prime Version";
            // 
            // btnprime_pib_Version_Set
            // 
            this.btnprime_pib_Version_Set.Location = new System.Drawing.Point(481, 20);
            this.btnprime_pib_Version_Set.Name = "btnprime_pib_Version_Set";
            this.btnprime_pib_Version_Set.Size = new System.Drawing.Size(77, 32);
            this.btnprime_pib_Version_Set.TabIndex = 142;
            this.btnprime_pib_Version_Set.Text = "Set";
            this.btnprime_pib_Version_Set.UseVisualStyleBackColor = true;
            this.btnprime_pib_Version_Set.Click += new System.EventHandler(this.btnprime_pib_Version_Set_Click);
            // 
            // btnprime_pib_Version_Read
            // 
            this.btnprime_pib_Version_Read.Location = new System.Drawing.Point(393, 20);
            this.btnprime_pib_Version_Read.Name = "btnprime_pib_Version_Read";
            this.btnprime_pib_Version_Read.Size = new System.Drawing.Size(77, 32);
            this.btnprime_pib_Version_Read.TabIndex = 141;
            this.btnprime_pib_Version_Read.Text = "Read";
            this.btnprime_pib_Version_Read.UseVisualStyleBackColor = true;
            this.btnprime_pib_Version_Read.Click += new System.EventHandler(this.btnprime_pib_Version_Read_Click);
            // 
            // gbprime_pib_Other
            // 
            this.gbprime_pib_Other.Controls.Add(this.cbprime_pib_Other_pib);
            this.gbprime_pib_Other.Controls.Add(this.txprime_pib_Other_Value);
            this.gbprime_pib_Other.Controls.Add(this.lbprime_pib_Other_Value);
            this.gbprime_pib_Other.Controls.Add(this.txprime_pib_Other_pib);
            this.gbprime_pib_Other.Controls.Add(this.lbprime_pib_Other_pib);
            this.gbprime_pib_Other.Controls.Add(this.btnprime_pib_Other_Set);
            this.gbprime_pib_Other.Controls.Add(this.btnprime_pib_Other_Read);
            this.gbprime_pib_Other.Location = new System.Drawing.Point(30, 186);
            this.gbprime_pib_Other.Name = "gbprime_pib_Other";
            this.gbprime_pib_Other.Size = new System.Drawing.Size(574, 104);
            this.gbprime_pib_Other.TabIndex = 146;
            this.gbprime_pib_Other.TabStop = false;
            this.gbprime_pib_Other.Text = "prime_pib (Other)";
            // 
            // cbprime_pib_Other_pib
            // 
            this.cbprime_pib_Other_pib.FormattingEnabled = true;
            this.cbprime_pib_Other_pib.Items.AddRange(new object[] {
            "phyStatsCRCIncorrectCount-0x00A0",
            "phyStatsCRCFailCount-0x00A1",
            "phyStatsTxDropCount-0x00A2",
            "phyStatsRxDropCount-0x00A3",
            "phyStatsRxTotalCount-0x00A4",
            "phyStatsBlkAvgEvm-0x00A5",
            "phyEmaSmoothing-0x00A8",
            "macSCPMaxTxAttempts-0x0014",
            "macMinCtlReTxTimer-0x0015",
            "macCtrlMsgFailTime-0x0018",
            "macEMASmoothing-0x0019",
            "macSARSize-0x001D",
            "macEUI-48-0x001F",
            "macCSMAR1-0x0034",
            "macCSMAR2-0x0035",
            "macCSMADelay-0x0038",
            "macCSMAR1Robust-0x003B",
            "macCSMAR2Robust-0x003C",
            "macCSMADelayRobust-0x003D",
            "macFrameLength-0x002D",
            "macCFPLength-0x002E",
            "macTxDataPktCount-0x0040",
            "macRxDataPktCount-0x0041",
            "macTxCtrlPktCount-0x0042",
            "macRxCtrlPktCount-0x0043",
            "macCSMAFailCount-0x0044",
            "macCSMAChBusyCount-0x0045",
            "macListRegDevices-0x0050",
            "macListSwitchTable-0x005A",
            "macListPhyComm-0x0059",
            "PhyMolOffsetID-0x8027"});
            this.cbprime_pib_Other_pib.Location = new System.Drawing.Point(110, 25);
            this.cbprime_pib_Other_pib.Name = "cbprime_pib_Other_pib";
            this.cbprime_pib_Other_pib.Size = new System.Drawing.Size(257, 24);
            this.cbprime_pib_Other_pib.TabIndex = 149;
            this.cbprime_pib_Other_pib.Visible = false;
            // 
            // txprime_pib_Other_Value
            // 
            this.txprime_pib_Other_Value.Location = new System.Drawing.Point(110, 62);
            this.txprime_pib_Other_Value.Name = "txprime_pib_Other_Value";
            this.txprime_pib_Other_Value.Size = new System.Drawing.Size(257, 22);
            this.txprime_pib_Other_Value.TabIndex = 148;
            this.txprime_pib_Other_Value.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txprime_pib_Other_pib_KeyPress);
            // 
            // lbprime_pib_Other_Value
            // 
            this.lbprime_pib_Other_Value.AutoSize = true;
            this.lbprime_pib_Other_Value.Location = new System.Drawing.Point(14, 65);
            this.lbprime_pib_Other_Value.Name = "lbprime_pib_Other_Value";
            this.lbprime_pib_Other_Value.Size = new System.Drawing.Size(64, 16);
            this.lbprime_pib_Other_Value.TabIndex = 147;
            this.lbprime_pib_Other_Value.Text = "pib_Value";
            // 
            // txprime_pib_Other_pib
            // 
            this.txprime_pib_Other_pib.Location = new System.Drawing.Point(110, 25);
            this.txprime_pib_Other_pib.Name = "txprime_pib_Other_pib";
            this.txprime_pib_Other_pib.Size = new System.Drawing.Size(95, 22);
            this.txprime_pib_Other_pib.TabIndex = 146;
            this.txprime_pib_Other_pib.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txprime_pib_Other_pib_KeyPress);
            // 
            // lbprime_pib_Other_pib
            // 
            this.lbprime_pib_Other_pib.AutoSize = true;
            this.lbprime_pib_Other_pib.Location = new System.Drawing.Point(14, 28);
            this.lbprime_pib_Other_pib.Name = "lbprime_pib_Other_pib";
            this.lbprime_pib_Other_pib.Size = new System.Drawing.Size(80, 16);
            this.lbprime_pib_Other_pib.TabIndex = 145;
            this.lbprime_pib_Other_pib.Text = "plc_pib(Hex)";
            // 
            // btnprime_pib_Other_Set
            // 
            this.btnprime_pib_Other_Set.Location = new System.Drawing.Point(481, 37);
            this.btnprime_pib_Other_Set.Name = "btnprime_pib_Other_Set";
            this.btnprime_pib_Other_Set.Size = new System.Drawing.Size(77, 32);
            this.btnprime_pib_Other_Set.TabIndex = 142;
            this.btnprime_pib_Other_Set.Text = "Set";
            this.btnprime_pib_Other_Set.UseVisualStyleBackColor = true;
            this.btnprime_pib_Other_Set.Click += new System.EventHandler(this.btnprime_pib_Other_Set_Click);
            // 
            // btnprime_pib_Other_Read
            // 
            this.btnprime_pib_Other_Read.Location = new System.Drawing.Point(393, 37);
            this.btnprime_pib_Other_Read.Name = "btnprime_pib_Other_Read";
            this.btnprime_pib_Other_Read.Size = new System.Drawing.Size(77, 32);
            this.btnprime_pib_Other_Read.TabIndex = 141;
            this.btnprime_pib_Other_Read.Text = "Read";
            this.btnprime_pib_Other_Read.UseVisualStyleBackColor = true;
            this.btnprime_pib_Other_Read.Click += new System.EventHandler(this.btnprime_pib_Other_Read_Click);
            // 
            // PrimePibForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "PrimePibForm";
            this.Text = "HdlcParametersForm";
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.gbprime_pib_Channel.ResumeLayout(false);
            this.gbprime_pib_Channel.PerformLayout();
            this.gbprime_pib_Version.ResumeLayout(false);
            this.gbprime_pib_Version.PerformLayout();
            this.gbprime_pib_Other.ResumeLayout(false);
            this.gbprime_pib_Other.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        private Button btnprime_pib_Channel_Set;
        private Button btnprime_pib_Channel_Read;
        private GroupBox gbprime_pib_Channel;
        private Label lbprime_pib_Channel;
        private ComboBox cbprime_pib_Channel;
        private GroupBox gbprime_pib_Version;
        private Label lbprime_pib_Version;
        private Button btnprime_pib_Version_Set;
        private Button btnprime_pib_Version_Read;
        private TextBox txprime_pib_Version;
        private GroupBox gbprime_pib_Other;
        private TextBox txprime_pib_Other_Value;
        private Label lbprime_pib_Other_Value;
        private TextBox txprime_pib_Other_pib;
        private Label lbprime_pib_Other_pib;
        private Button btnprime_pib_Other_Set;
        private Button btnprime_pib_Other_Read;
        private ComboBox cbprime_pib_Other_pib;
    }
}
