using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Configure
{
    public class LTEmonitoring11Form : BasicForm
    {
        protected TabControl tabControl1;
        private TabPage tabPage1;
        private LTEmonitoring11Class lTEmonitoring11Class;
		private GroupBox groupBox1;
		private TextBox txT3402;
		private Label lbT3402;
		private Label lbT3412;
		private TextBox txT3412;
		private TextBox txRSRP;
		private Label lbRSRP;
		private TextBox txRSRQ;
		private Label lbRSRQ;
		private DLMSOperator dlmsOper;
		private TextBox txqRxlevMin;
		private Label lbqRxlevMin;
		private System.ComponentModel.IContainer components;
		private Panel panel1;
		private Button btn_Set;
		private Button btn_read;
        private Button btn_exit;
        private TextBox txqRxlevMinCE1_r13;
        private Label lbqRxlevMinCE1_r13;
        private TextBox txqRxlevMinCE_r13;
        private Label lbqRxlevMinCE_r13;
        private TextBox txTPTW;
        private Label lbTPTW;
        private TextBox txTeDRX;
        private Label lbTeDRX;
        private TextBox txT3324;
        private Label lbT3324;
        private TextBox txT3412ext2;
        private Label lbT3412ext2;

		public LTEmonitoring11Form()
		{
			InitializeComponent();
        }

        public LTEmonitoring11Form(DLMSOperator dlmsoper,LTEmonitoring11Class _lTEmonitoring11Class)
		{
			InitializeComponent();
			dlmsOper = dlmsoper;
			lTEmonitoring11Class = _lTEmonitoring11Class;
		}

		public string FormText
		{
			set
			{
				tabPage1.Text = value;
			}
		}

		private void btn_exit_Click(object sender, EventArgs e)
		{
			if (onDelagateClose != null)
				onDelagateClose();
		}

		private void Read()
		{
			if (lTEmonitoring11Class != null)
			{
				string tt = Const.S_Read + tabPage1.Text + " ";
				ShowStatusText(tt + "......", SmartSet.en_state.en_tip);
                if (lTEmonitoring11Class.Read(dlmsOper))
                {
	                txT3402.Text = lTEmonitoring11Class.lte_quality_of_service.T3402.ToString();
	                txT3412.Text = lTEmonitoring11Class.lte_quality_of_service.T3412.ToString();
                    txT3412ext2.Text = lTEmonitoring11Class.lte_quality_of_service.T3412ext2.ToString();
                    txT3324.Text = lTEmonitoring11Class.lte_quality_of_service.T3324.ToString();
                    txTeDRX.Text = lTEmonitoring11Class.lte_quality_of_service.TeDRX.ToString();
                    txTPTW.Text = lTEmonitoring11Class.lte_quality_of_service.TPTW.ToString();
	                txRSRQ.Text = lTEmonitoring11Class.lte_quality_of_service.RSRQ.ToString();
	                txRSRP.Text = lTEmonitoring11Class.lte_quality_of_service.RSRP.ToString();
	                txqRxlevMin.Text = lTEmonitoring11Class.lte_quality_of_service.qRxlevMin.ToString();
	                txqRxlevMinCE_r13.Text = lTEmonitoring11Class.lte_quality_of_service.qRxlevMinCE_r13.ToString();
                    txqRxlevMinCE1_r13.Text = lTEmonitoring11Class.lte_quality_of_service.qRxlevMinCE1_r13.ToString();
                    ShowStatusText(tt + Const.S_Succ, SmartSet.en_state.en_normal);
                }
                else
                {
                    ShowStatusText(tt + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
                }
            }
		}

		private bool CheckValid()
		{
            if (string.IsNullOrEmpty(txT3402.Text.Trim())) 
            {
                DialogForm.Msg("Please enter " + lbT3402.Text);
                txT3402.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txT3412.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lbT3412.Text);
                txT3412.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txT3412ext2.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lbT3412ext2.Text);
                txT3412ext2.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txT3324.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lbT3324.Text);
                txT3324.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txTeDRX.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lbTeDRX.Text);
                txTeDRX.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txTPTW.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lbTPTW.Text);
                txTPTW.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txRSRQ.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lbRSRQ.Text);
                txRSRQ.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txRSRP.Text.Trim())) 
            {
                DialogForm.Msg("Please enter " + lbRSRP.Text);
                txRSRP.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txqRxlevMin.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lbqRxlevMin.Text);
                txqRxlevMin.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txqRxlevMinCE_r13.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lbqRxlevMinCE_r13.Text);
                txqRxlevMinCE_r13.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txqRxlevMinCE1_r13.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lbqRxlevMinCE1_r13.Text);
                txqRxlevMinCE1_r13.Focus();
                return false;
            }
			return true;
		}

		private void Set()
		{
			if (lTEmonitoring11Class != null)
			{
				string tt = Const.S_Set + tabPage1.Text +" ";
				ShowStatusText(tt + "......", SmartSet.en_state.en_tip);
				Fill();
                if (lTEmonitoring11Class.Set(dlmsOper))
                {
                    ShowStatusText(tt + Const.S_Succ, SmartSet.en_state.en_normal);
                }
                else
                {
                    ShowStatusText(tt + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, SmartSet.en_state.en_error);
                }
            }
		}

		private void Fill()
		{
            if (lTEmonitoring11Class != null)
            {
                lTEmonitoring11Class.lte_quality_of_service = new Melsazo.DLMS.LTE_qos_type11();
                lTEmonitoring11Class.lte_quality_of_service.T3402 = Convert.ToUInt16(txT3402.Text.Trim());
                lTEmonitoring11Class.lte_quality_of_service.T3412 = Convert.ToUInt16(txT3412.Text.Trim());
                lTEmonitoring11Class.lte_quality_of_service.T3412ext2 = Convert.ToUInt32(txT3412ext2.Text.Trim());
                lTEmonitoring11Class.lte_quality_of_service.T3324 = Convert.ToUInt16(txT3324.Text.Trim());
                lTEmonitoring11Class.lte_quality_of_service.TeDRX = Convert.ToUInt32(txTeDRX.Text.Trim());
                lTEmonitoring11Class.lte_quality_of_service.TPTW = Convert.ToUInt16(txTPTW.Text.Trim());
                lTEmonitoring11Class.lte_quality_of_service.RSRQ = Convert.ToByte(txRSRQ.Text.Trim());
                lTEmonitoring11Class.lte_quality_of_service.RSRP = Convert.ToByte(txRSRP.Text.Trim());
                lTEmonitoring11Class.lte_quality_of_service.qRxlevMin = Convert.ToSByte(txqRxlevMin.Text.Trim());
                lTEmonitoring11Class.lte_quality_of_service.qRxlevMinCE_r13 = Convert.ToSByte(txqRxlevMinCE_r13.Text.Trim());
                lTEmonitoring11Class.lte_quality_of_service.qRxlevMinCE1_r13 = Convert.ToSByte(txqRxlevMinCE1_r13.Text.Trim());
            }
		}

		private void btn_read_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				Read();
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, SmartSet.en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		private void btn_Set_Click(object sender, EventArgs e)
		{
			Global.Start((Button)sender, this);
			try
			{
				if (CheckValid())
				{
					Set();
				}
			}
			catch (Exception ex)
			{
				ShowStatusText(ex.Message, SmartSet.en_state.en_error);
			}
			finally
			{
				Global.End((Button)sender, this);
			}
		}

		private void TcpUdpSetupForm_Load(object sender, EventArgs e)
		{
			if (!this.DesignMode)
			{
				DoComponentRights();
			}
		}
		protected virtual void DoComponentRights()
		{
			if (lTEmonitoring11Class.lstRight != null && lTEmonitoring11Class.lstRight.Count > 0)
			{
				bool canRead = false;
				bool canSet = false;
				foreach (RightInfo r in lTEmonitoring11Class.lstRight)
				{
					if (r.Type == en_AttrMethod.en_Attribute)
					{
						switch (r.Id)
						{
							case 2:
								switch (r.Right)
								{
									case SmartSet.EN_ShowType.ST_All:
									case SmartSet.EN_ShowType.ST_AllAndSaveToBin:
										canRead = true;
										canSet = true;
										break;
									case SmartSet.EN_ShowType.ST_Read:
										canRead = true;
										break;
									case SmartSet.EN_ShowType.ST_Set:
									case SmartSet.EN_ShowType.ST_SetAndSaveToBin:
										canSet = true;
										break;
									case SmartSet.EN_ShowType.ST_No:
										canRead = false;
										canSet = false;
										break;
								}
								break;
						}
					}
				}
				btn_read.Visible = canRead;
				btn_Set.Visible = canSet;
			}
            else
            {
                btn_Set.Visible = showType != SmartSet.EN_ShowType.ST_Read;
            }
            
		}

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
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txqRxlevMin = new System.Windows.Forms.TextBox();
            this.lbqRxlevMin = new System.Windows.Forms.Label();
            this.txRSRP = new System.Windows.Forms.TextBox();
            this.lbRSRP = new System.Windows.Forms.Label();
            this.txRSRQ = new System.Windows.Forms.TextBox();
            this.lbRSRQ = new System.Windows.Forms.Label();
            this.txT3412 = new System.Windows.Forms.TextBox();
            this.lbT3412 = new System.Windows.Forms.Label();
            this.txT3402 = new System.Windows.Forms.TextBox();
            this.lbT3402 = new System.Windows.Forms.Label();
            this.txT3324 = new System.Windows.Forms.TextBox();
            this.lbT3324 = new System.Windows.Forms.Label();
            this.txT3412ext2 = new System.Windows.Forms.TextBox();
            this.lbT3412ext2 = new System.Windows.Forms.Label();
            this.txTPTW = new System.Windows.Forms.TextBox();
            this.lbTPTW = new System.Windows.Forms.Label();
            this.txTeDRX = new System.Windows.Forms.TextBox();
            this.lbTeDRX = new System.Windows.Forms.Label();
            this.txqRxlevMinCE1_r13 = new System.Windows.Forms.TextBox();
            this.lbqRxlevMinCE1_r13 = new System.Windows.Forms.Label();
            this.txqRxlevMinCE_r13 = new System.Windows.Forms.TextBox();
            this.lbqRxlevMinCE_r13 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 540);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(632, 46);
            this.panel1.TabIndex = 4;
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(389, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 4;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(267, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 3;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(511, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 5;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(632, 540);
            this.tabControl1.TabIndex = 5;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(624, 511);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "LTE monitoring";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.txqRxlevMinCE1_r13);
            this.groupBox1.Controls.Add(this.lbqRxlevMinCE1_r13);
            this.groupBox1.Controls.Add(this.txqRxlevMinCE_r13);
            this.groupBox1.Controls.Add(this.lbqRxlevMinCE_r13);
            this.groupBox1.Controls.Add(this.txTPTW);
            this.groupBox1.Controls.Add(this.lbTPTW);
            this.groupBox1.Controls.Add(this.txTeDRX);
            this.groupBox1.Controls.Add(this.lbTeDRX);
            this.groupBox1.Controls.Add(this.txT3324);
            this.groupBox1.Controls.Add(this.lbT3324);
            this.groupBox1.Controls.Add(this.txT3412ext2);
            this.groupBox1.Controls.Add(this.lbT3412ext2);
            this.groupBox1.Controls.Add(this.txqRxlevMin);
            this.groupBox1.Controls.Add(this.lbqRxlevMin);
            this.groupBox1.Controls.Add(this.txRSRP);
            this.groupBox1.Controls.Add(this.lbRSRP);
            this.groupBox1.Controls.Add(this.txRSRQ);
            this.groupBox1.Controls.Add(this.lbRSRQ);
            this.groupBox1.Controls.Add(this.txT3412);
            this.groupBox1.Controls.Add(this.lbT3412);
            this.groupBox1.Controls.Add(this.txT3402);
            this.groupBox1.Controls.Add(this.lbT3402);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(618, 505);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // txqRxlevMin
            // 
            this.txqRxlevMin.Location = new System.Drawing.Point(167, 311);
            this.txqRxlevMin.Name = "txqRxlevMin";
            this.txqRxlevMin.Size = new System.Drawing.Size(100, 22);
            this.txqRxlevMin.TabIndex = 23;
            // 
            // lbqRxlevMin
            // 
            this.lbqRxlevMin.AutoSize = true;
            this.lbqRxlevMin.Location = new System.Drawing.Point(86, 314);
            this.lbqRxlevMin.Name = "lbqRxlevMin";
            this.lbqRxlevMin.Size = new System.Drawing.Size(71, 16);
            this.lbqRxlevMin.TabIndex = 22;
            this.lbqRxlevMin.Text = "qRxlevMin:";
            // 
            // txRSRP
            // 
            this.txRSRP.Location = new System.Drawing.Point(167, 274);
            this.txRSRP.Name = "txRSRP";
            this.txRSRP.Size = new System.Drawing.Size(100, 22);
            this.txRSRP.TabIndex = 19;
            // 
            // lbRSRP
            // 
            this.lbRSRP.AutoSize = true;
            this.lbRSRP.Location = new System.Drawing.Point(92, 277);
            this.lbRSRP.Name = "lbRSRP";
            this.lbRSRP.Size = new System.Drawing.Size(65, 16);
            this.lbRSRP.TabIndex = 18;
            this.lbRSRP.Text = "(N)RSRP:";
            // 
            // txRSRQ
            // 
            this.txRSRQ.Location = new System.Drawing.Point(167, 237);
            this.txRSRQ.Name = "txRSRQ";
            this.txRSRQ.Size = new System.Drawing.Size(100, 22);
            this.txRSRQ.TabIndex = 15;
            // 
            // lbRSRQ
            // 
            this.lbRSRQ.AutoSize = true;
            this.lbRSRQ.Location = new System.Drawing.Point(91, 240);
            this.lbRSRQ.Name = "lbRSRQ";
            this.lbRSRQ.Size = new System.Drawing.Size(66, 16);
            this.lbRSRQ.TabIndex = 14;
            this.lbRSRQ.Text = "(N)RSRQ:";
            // 
            // txT3412
            // 
            this.txT3412.Location = new System.Drawing.Point(167, 52);
            this.txT3412.Name = "txT3412";
            this.txT3412.Size = new System.Drawing.Size(100, 22);
            this.txT3412.TabIndex = 11;
            // 
            // lbT3412
            // 
            this.lbT3412.AutoSize = true;
            this.lbT3412.Location = new System.Drawing.Point(110, 55);
            this.lbT3412.Name = "lbT3412";
            this.lbT3412.Size = new System.Drawing.Size(47, 16);
            this.lbT3412.TabIndex = 10;
            this.lbT3412.Text = "T3412:";
            // 
            // txT3402
            // 
            this.txT3402.Location = new System.Drawing.Point(167, 15);
            this.txT3402.Name = "txT3402";
            this.txT3402.Size = new System.Drawing.Size(100, 22);
            this.txT3402.TabIndex = 9;
            // 
            // lbT3402
            // 
            this.lbT3402.AutoSize = true;
            this.lbT3402.Location = new System.Drawing.Point(110, 18);
            this.lbT3402.Name = "lbT3402";
            this.lbT3402.Size = new System.Drawing.Size(47, 16);
            this.lbT3402.TabIndex = 8;
            this.lbT3402.Text = "T3402:";
            // 
            // txT3324
            // 
            this.txT3324.Location = new System.Drawing.Point(167, 126);
            this.txT3324.Name = "txT3324";
            this.txT3324.Size = new System.Drawing.Size(100, 22);
            this.txT3324.TabIndex = 27;
            // 
            // lbT3324
            // 
            this.lbT3324.AutoSize = true;
            this.lbT3324.Location = new System.Drawing.Point(110, 129);
            this.lbT3324.Name = "lbT3324";
            this.lbT3324.Size = new System.Drawing.Size(47, 16);
            this.lbT3324.TabIndex = 26;
            this.lbT3324.Text = "T3324:";
            // 
            // txT3412ext2
            // 
            this.txT3412ext2.Location = new System.Drawing.Point(167, 89);
            this.txT3412ext2.Name = "txT3412ext2";
            this.txT3412ext2.Size = new System.Drawing.Size(100, 22);
            this.txT3412ext2.TabIndex = 25;
            // 
            // lbT3412ext2
            // 
            this.lbT3412ext2.AutoSize = true;
            this.lbT3412ext2.Location = new System.Drawing.Point(85, 92);
            this.lbT3412ext2.Name = "lbT3412ext2";
            this.lbT3412ext2.Size = new System.Drawing.Size(72, 16);
            this.lbT3412ext2.TabIndex = 24;
            this.lbT3412ext2.Text = "T3412ext2:";
            // 
            // txTPTW
            // 
            this.txTPTW.Location = new System.Drawing.Point(167, 200);
            this.txTPTW.Name = "txTPTW";
            this.txTPTW.Size = new System.Drawing.Size(100, 22);
            this.txTPTW.TabIndex = 31;
            // 
            // lbTPTW
            // 
            this.lbTPTW.AutoSize = true;
            this.lbTPTW.Location = new System.Drawing.Point(109, 203);
            this.lbTPTW.Name = "lbTPTW";
            this.lbTPTW.Size = new System.Drawing.Size(48, 16);
            this.lbTPTW.TabIndex = 30;
            this.lbTPTW.Text = "TPTW:";
            // 
            // txTeDRX
            // 
            this.txTeDRX.Location = new System.Drawing.Point(167, 163);
            this.txTeDRX.Name = "txTeDRX";
            this.txTeDRX.Size = new System.Drawing.Size(100, 22);
            this.txTeDRX.TabIndex = 29;
            // 
            // lbTeDRX
            // 
            this.lbTeDRX.AutoSize = true;
            this.lbTeDRX.Location = new System.Drawing.Point(107, 166);
            this.lbTeDRX.Name = "lbTeDRX";
            this.lbTeDRX.Size = new System.Drawing.Size(50, 16);
            this.lbTeDRX.TabIndex = 28;
            this.lbTeDRX.Text = "TeDRX:";
            // 
            // txqRxlevMinCE1_r13
            // 
            this.txqRxlevMinCE1_r13.Location = new System.Drawing.Point(167, 385);
            this.txqRxlevMinCE1_r13.Name = "txqRxlevMinCE1_r13";
            this.txqRxlevMinCE1_r13.Size = new System.Drawing.Size(100, 22);
            this.txqRxlevMinCE1_r13.TabIndex = 35;
            // 
            // lbqRxlevMinCE1_r13
            // 
            this.lbqRxlevMinCE1_r13.AutoSize = true;
            this.lbqRxlevMinCE1_r13.Location = new System.Drawing.Point(39, 388);
            this.lbqRxlevMinCE1_r13.Name = "lbqRxlevMinCE1_r13";
            this.lbqRxlevMinCE1_r13.Size = new System.Drawing.Size(118, 16);
            this.lbqRxlevMinCE1_r13.TabIndex = 34;
            this.lbqRxlevMinCE1_r13.Text = "qRxlevMinCE1-r13:";
            // 
            // txqRxlevMinCE_r13
            // 
            this.txqRxlevMinCE_r13.Location = new System.Drawing.Point(167, 348);
            this.txqRxlevMinCE_r13.Name = "txqRxlevMinCE_r13";
            this.txqRxlevMinCE_r13.Size = new System.Drawing.Size(100, 22);
            this.txqRxlevMinCE_r13.TabIndex = 33;
            // 
            // lbqRxlevMinCE_r13
            // 
            this.lbqRxlevMinCE_r13.AutoSize = true;
            this.lbqRxlevMinCE_r13.Location = new System.Drawing.Point(46, 351);
            this.lbqRxlevMinCE_r13.Name = "lbqRxlevMinCE_r13";
            this.lbqRxlevMinCE_r13.Size = new System.Drawing.Size(111, 16);
            this.lbqRxlevMinCE_r13.TabIndex = 32;
            this.lbqRxlevMinCE_r13.Text = "qRxlevMinCE-r13:";
            // 
            // LTEmonitoring11Form
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 586);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "LTEmonitoring11Form";
            this.Text = "TcpUdpSetupForm";
            this.Load += new System.EventHandler(this.TcpUdpSetupForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

		}
	}
}
