using System;
using System.ComponentModel;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The TCP-UDP setup editor (class 41): port, IP reference, MSS, number of simultaneous
    /// connections, inactivity time-out, each read and set through TcpUdpSetupClass.
    /// </summary>
    public class TcpUdpSetupForm : BasicForm
    {
        private TcpUdpSetupClass tcpUdpSetupClass;
        private DLMSOperator dlmsOper;
        private IContainer components = null;

        private Panel panel1;
        private Button btn_Set;
        private Button btn_read;
        private Button btn_exit;
        private TabPage tabPage1;
        private GroupBox groupBox1;
        private TextBox tb_Port;
        private Label lab_Port;
        private TextBox tb_IpReference;
        private Label lab_IpReference;
        private TextBox tb_Mss;
        private Label lab_Mss;
        private TextBox tb_NbOfSimConn;
        private Label lab_NbOfSimConn;
        private TextBox tb_InactivityTimeOut;
        private Label lab_InactivityTimeOut;
        protected TabControl tabControl1;

        public TcpUdpSetupForm()
        {
            InitializeComponent();
        }

        public TcpUdpSetupForm(DLMSOperator dlmsoper, TcpUdpSetupClass tcpudpsetupclass)
        {
            InitializeComponent();
            dlmsOper = dlmsoper;
            tcpUdpSetupClass = tcpudpsetupclass;
        }

        /// <summary>
        /// Title of the page, given by the window that opens it for one of several TCP-UDP setups
        /// (the concentrator's GPRS, Eth0 and Eth1).
        /// </summary>
        public string FormText
        {
            set { tabPage1.Text = value; }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null) onDelagateClose();
        }

        /// <summary>
        /// Reads the attributes in turn; the first that fails stops the read and names itself.
        /// </summary>
        private void Read()
        {
            if (tcpUdpSetupClass != null)
            {
                string caption = Const.S_Read + tabPage1.Text + " ";
                ShowStatusText(caption + "......", en_state.en_tip);

                string failed = null;
                if (!tcpUdpSetupClass.ReadTcpUdpPort(dlmsOper)) failed = lab_Port.Text;
                else if (!tcpUdpSetupClass.ReadIPReference(dlmsOper)) failed = lab_IpReference.Text;
                else if (!tcpUdpSetupClass.ReadMSS(dlmsOper)) failed = lab_Mss.Text;
                else if (!tcpUdpSetupClass.ReadNbOfSimConn(dlmsOper)) failed = lab_NbOfSimConn.Text;
                else if (!tcpUdpSetupClass.ReadInactivityTimeOut(dlmsOper)) failed = lab_InactivityTimeOut.Text;

                if (failed == null)
                {
                    tb_Port.Text = tcpUdpSetupClass.PortTcpUdp.ToString();
                    // The IP reference is the logical name of the IP setup object, shown as an OBIS code.
                    tb_IpReference.Text = Common.Common.Hex2OBISCode(tcpUdpSetupClass.IpReference);
                    tb_Mss.Text = tcpUdpSetupClass.Mss.ToString();
                    tb_NbOfSimConn.Text = tcpUdpSetupClass.NbOfSimConn.ToString();
                    tb_InactivityTimeOut.Text = tcpUdpSetupClass.InactivityTimeOut.ToString();
                    ShowStatusText(caption + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(caption + failed + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private bool CheckValid()
        {
            return CheckEntered(tb_Port, lab_Port) && CheckEntered(tb_IpReference, lab_IpReference) && CheckEntered(tb_Mss, lab_Mss)
                && CheckEntered(tb_NbOfSimConn, lab_NbOfSimConn) && CheckEntered(tb_InactivityTimeOut, lab_InactivityTimeOut);
        }

        private bool CheckEntered(TextBox tb, Label lab)
        {
            if (string.IsNullOrEmpty(tb.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab.Text);
                tb.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the attributes in turn; the first that fails stops the write and names itself.
        /// </summary>
        private void Set()
        {
            if (tcpUdpSetupClass != null)
            {
                string caption = Const.S_Set + tabPage1.Text + " ";
                ShowStatusText(caption + "......", en_state.en_tip);

                Fill();

                string failed = null;
                if (!tcpUdpSetupClass.SetTcpUdpPort(dlmsOper)) failed = lab_Port.Text;
                else if (!tcpUdpSetupClass.SetIPReference(dlmsOper)) failed = lab_IpReference.Text;
                else if (!tcpUdpSetupClass.SetMSS(dlmsOper)) failed = lab_Mss.Text;
                else if (!tcpUdpSetupClass.SetNbOfSimConn(dlmsOper)) failed = lab_NbOfSimConn.Text;
                else if (!tcpUdpSetupClass.SetInactivityTimeOut(dlmsOper)) failed = lab_InactivityTimeOut.Text;

                if (failed == null)
                {
                    ShowStatusText(caption + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(caption + failed + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void Fill()
        {
            if (tcpUdpSetupClass != null)
            {
                // Out of range or non-numeric entries throw here, and btn_Set_Click shows the
                // message instead of writing.
                tcpUdpSetupClass.PortTcpUdp = Convert.ToUInt16(tb_Port.Text.Trim());
                tcpUdpSetupClass.IpReference = Common.Common.OBISCode2Hex(tb_IpReference.Text.Trim());
                tcpUdpSetupClass.Mss = Convert.ToUInt16(tb_Mss.Text.Trim());
                tcpUdpSetupClass.NbOfSimConn = Convert.ToByte(tb_NbOfSimConn.Text.Trim());
                tcpUdpSetupClass.InactivityTimeOut = Convert.ToUInt16(tb_InactivityTimeOut.Text.Trim());
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                Read();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button) sender, this);
            try
            {
                if (CheckValid()) Set();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        private void tb_Number_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        private void TcpUdpSetupForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                DoComponentRights();
            }
        }

        /// <summary>
        /// With a rights list, the attribute entries (2 to 6) show Read and Set where any of them
        /// grants it; without one, Set is hidden only for a read-only form.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            if (tcpUdpSetupClass != null && tcpUdpSetupClass.lstRight != null && tcpUdpSetupClass.lstRight.Count > 0)
            {
                bool b_Read = false;
                bool b_Set = false;

                foreach (RightInfo item in tcpUdpSetupClass.lstRight)
                {
                    if (item.Type == en_AttrMethod.en_Attribute && item.Id >= 2 && item.Id <= 6)
                    {
                        switch (item.Right)
                        {
                            case EN_ShowType.ST_All:
                            case EN_ShowType.ST_AllAndSaveToBin:
                                b_Read = true;
                                b_Set = true;
                                break;
                            case EN_ShowType.ST_Read:
                                b_Read = true;
                                break;
                            case EN_ShowType.ST_Set:
                            case EN_ShowType.ST_SetAndSaveToBin:
                                b_Set = true;
                                break;
                        }
                    }
                }

                btn_read.Visible = b_Read;
                btn_Set.Visible = b_Set;
            }
            else
            {
                btn_Set.Visible = (showType == EN_ShowType.ST_Read ? false : true);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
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
            this.tb_InactivityTimeOut = new System.Windows.Forms.TextBox();
            this.lab_InactivityTimeOut = new System.Windows.Forms.Label();
            this.tb_NbOfSimConn = new System.Windows.Forms.TextBox();
            this.lab_NbOfSimConn = new System.Windows.Forms.Label();
            this.tb_Mss = new System.Windows.Forms.TextBox();
            this.lab_Mss = new System.Windows.Forms.Label();
            this.tb_IpReference = new System.Windows.Forms.TextBox();
            this.lab_IpReference = new System.Windows.Forms.Label();
            this.tb_Port = new System.Windows.Forms.TextBox();
            this.lab_Port = new System.Windows.Forms.Label();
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
            this.tabPage1.Text = "TCP-UDP setup";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_InactivityTimeOut);
            this.groupBox1.Controls.Add(this.lab_InactivityTimeOut);
            this.groupBox1.Controls.Add(this.tb_NbOfSimConn);
            this.groupBox1.Controls.Add(this.lab_NbOfSimConn);
            this.groupBox1.Controls.Add(this.tb_Mss);
            this.groupBox1.Controls.Add(this.lab_Mss);
            this.groupBox1.Controls.Add(this.tb_IpReference);
            this.groupBox1.Controls.Add(this.lab_IpReference);
            this.groupBox1.Controls.Add(this.tb_Port);
            this.groupBox1.Controls.Add(this.lab_Port);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(618, 505);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // tb_InactivityTimeOut
            // 
            this.tb_InactivityTimeOut.Location = new System.Drawing.Point(262, 291);
            this.tb_InactivityTimeOut.Name = "tb_InactivityTimeOut";
            this.tb_InactivityTimeOut.Size = new System.Drawing.Size(130, 22);
            this.tb_InactivityTimeOut.TabIndex = 23;
            this.tb_InactivityTimeOut.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Number_KeyPress);
            // 
            // lab_InactivityTimeOut
            // 
            this.lab_InactivityTimeOut.AutoSize = true;
            this.lab_InactivityTimeOut.Location = new System.Drawing.Point(54, 294);
            this.lab_InactivityTimeOut.Name = "lab_InactivityTimeOut";
            this.lab_InactivityTimeOut.Size = new System.Drawing.Size(150, 16);
            this.lab_InactivityTimeOut.TabIndex = 22;
            this.lab_InactivityTimeOut.Text = "Inactivity time-out (s)";
            // 
            // tb_NbOfSimConn
            // 
            this.tb_NbOfSimConn.Location = new System.Drawing.Point(262, 232);
            this.tb_NbOfSimConn.Name = "tb_NbOfSimConn";
            this.tb_NbOfSimConn.Size = new System.Drawing.Size(130, 22);
            this.tb_NbOfSimConn.TabIndex = 19;
            this.tb_NbOfSimConn.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Number_KeyPress);
            // 
            // lab_NbOfSimConn
            // 
            this.lab_NbOfSimConn.AutoSize = true;
            this.lab_NbOfSimConn.Location = new System.Drawing.Point(54, 235);
            this.lab_NbOfSimConn.Name = "lab_NbOfSimConn";
            this.lab_NbOfSimConn.Size = new System.Drawing.Size(190, 16);
            this.lab_NbOfSimConn.TabIndex = 18;
            this.lab_NbOfSimConn.Text = "Simultaneous connections";
            // 
            // tb_Mss
            // 
            this.tb_Mss.Location = new System.Drawing.Point(262, 173);
            this.tb_Mss.Name = "tb_Mss";
            this.tb_Mss.Size = new System.Drawing.Size(130, 22);
            this.tb_Mss.TabIndex = 15;
            this.tb_Mss.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Number_KeyPress);
            // 
            // lab_Mss
            // 
            this.lab_Mss.AutoSize = true;
            this.lab_Mss.Location = new System.Drawing.Point(54, 176);
            this.lab_Mss.Name = "lab_Mss";
            this.lab_Mss.Size = new System.Drawing.Size(37, 16);
            this.lab_Mss.TabIndex = 14;
            this.lab_Mss.Text = "MSS";
            // 
            // tb_IpReference
            // 
            this.tb_IpReference.Location = new System.Drawing.Point(262, 114);
            this.tb_IpReference.Name = "tb_IpReference";
            this.tb_IpReference.Size = new System.Drawing.Size(130, 22);
            this.tb_IpReference.TabIndex = 11;
            // 
            // lab_IpReference
            // 
            this.lab_IpReference.AutoSize = true;
            this.lab_IpReference.Location = new System.Drawing.Point(54, 117);
            this.lab_IpReference.Name = "lab_IpReference";
            this.lab_IpReference.Size = new System.Drawing.Size(90, 16);
            this.lab_IpReference.TabIndex = 10;
            this.lab_IpReference.Text = "IP reference";
            // 
            // tb_Port
            // 
            this.tb_Port.Location = new System.Drawing.Point(262, 55);
            this.tb_Port.Name = "tb_Port";
            this.tb_Port.Size = new System.Drawing.Size(130, 22);
            this.tb_Port.TabIndex = 9;
            this.tb_Port.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Number_KeyPress);
            // 
            // lab_Port
            // 
            this.lab_Port.AutoSize = true;
            this.lab_Port.Location = new System.Drawing.Point(54, 58);
            this.lab_Port.Name = "lab_Port";
            this.lab_Port.Size = new System.Drawing.Size(33, 16);
            this.lab_Port.TabIndex = 8;
            this.lab_Port.Text = "Port";
            // 
            // TcpUdpSetupForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(632, 586);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "TcpUdpSetupForm";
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
