/*
 * A WinForms tool window for a DLMS meter session. It keeps the DLMS operator, the device and, in
 * one constructor, the main form. It writes timestamped, colour-coded messages to a memo and the
 * status bar, and logs sent and received traffic to a log box. Calls that may arrive from worker
 * threads are marshalled onto the UI thread with Invoke before any control is touched. Connecting
 * goes through the main form's Connect with up to three attempts, and a block transfer runs on a
 * background thread. Fill/Save method pairs copy the user level, client MAC address, server
 * addresses and frame counter between Global settings, the device and the DLMS communication
 * parameters.
 */
using BLL;
using DAL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using Utils;

namespace SmartSet.Tools
{
    public partial class MeterENCSForm : SmartSet.Common.Forms.BasicForm
    {
        #region 变量,常量,控件
        /// <summary>
        /// DLMS operator passed in by the caller. FillDeviceAddress and SaveDeviceAddress read and
        /// write its HDLC parameters and frame counter, and CheckConnectedbyReadMeterNo reads
        /// through it.
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// Device this form acts on. ConnectMeter reads its connected state, and the address
        /// Fill/Save methods copy its UpperAddr and LowerAddr.
        /// </summary>
        private DeviceClass device;
        /// <summary>
        /// Main form whose Connect method ConnectMeter calls. Only the three-argument constructor
        /// assigns it.
        /// </summary>
        private MainFormGPRS form;

        #region Status
        /// <summary>
        /// Log drop-down button that AddLogStatusButton builds at run time and adds to the status
        /// bar, together with the three menu items below.
        /// </summary>
        ToolStripDropDownButton sbtn_Log;
        ToolStripMenuItem showLogToolStripMenuItem;
        ToolStripMenuItem monitorToolStripMenuItem;
        ToolStripMenuItem clearToolStripMenuItem;
        #endregion

        //显示
        bool bMonitor = true;
        /// <summary>
        /// bMonitor gates writing traffic to rtb_Log, and bShowLog gates the log panel's
        /// visibility. Both start true, which matches the checked state given to their menu items
        /// in AddLogStatusButton.
        /// </summary>
        bool bShowLog = true;

        /// <summary>
        /// Stop flag that ConnectMeter checks before each connect attempt. The block-transfer click
        /// handler resets it to false before starting a run.
        /// </summary>
        private bool bStop;

        #region Controls
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        protected System.Windows.Forms.Panel panel6;
        /// <summary>
        /// Panel holding the traffic log. ShowLog shows or hides it from bShowLog.
        /// </summary>
        protected System.Windows.Forms.Panel pnl_Log;
        /// <summary>
        /// Traffic log box. SendDataLog writes to it in red and ReceiveDataLog in green, and the
        /// Clear menu item empties it.
        /// </summary>
        protected System.Windows.Forms.RichTextBox rtb_Log;
        protected System.Windows.Forms.StatusStrip statusbar;
        protected System.Windows.Forms.ToolStripDropDownButton tsddb_Help;
        protected System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        protected System.Windows.Forms.Splitter splitter1;
        /// <summary>
        /// Progress bar driven in two ways: ProgressPos advances it in steps, and RecvUpdateProcess
        /// sets it directly to a percentage.
        /// </summary>
        protected System.Windows.Forms.ToolStripProgressBar sb_rgbar;
        /// <summary>
        /// Status label whose font and colour ShowStatusMessage changes to match the message state.
        /// </summary>
        protected System.Windows.Forms.ToolStripStatusLabel sl_text;
        protected System.Windows.Forms.ToolStripStatusLabel sl_midd;
        protected System.Windows.Forms.ToolStripStatusLabel sl_meter;
        protected System.Windows.Forms.SplitContainer splitContainer1;
        /// <summary>
        /// Message memo that showInformation and showInformationOnly append to. It is trimmed once
        /// it grows past 10000 lines.
        /// </summary>
        protected System.Windows.Forms.RichTextBox txtMemo;
        public System.Windows.Forms.TabControl tabControlMain;
        protected System.Windows.Forms.TabPage pagModifyParameters;
        protected System.Windows.Forms.GroupBox gbSecurity;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        protected System.Windows.Forms.Label label6;
        protected System.Windows.Forms.ComboBox cbSecurityPolicy;
        protected System.Windows.Forms.Label label7;
        protected System.Windows.Forms.GroupBox gbDevice;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        protected System.Windows.Forms.TextBox txDevice_LowerAddress;
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.TextBox txDevice_ServerAddressSize;
        protected System.Windows.Forms.TextBox txDevice_UpperAddress;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.GroupBox gbUser;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        protected System.Windows.Forms.TextBox tx_User_ClientMacAddress;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.ComboBox cb_User_acslevel;
        protected System.Windows.Forms.Label label1;
        public System.Windows.Forms.TabPage pagConnDiscStep;
        public System.Windows.Forms.TabPage pagSendPDU;
        public System.Windows.Forms.TabPage pagEncrypt;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        protected System.Windows.Forms.TextBox txKey_B;
        protected System.Windows.Forms.Label label13;
        protected System.Windows.Forms.TextBox txKey_A;
        protected System.Windows.Forms.Label label12;
        protected System.Windows.Forms.TextBox txKey_E;
        protected System.Windows.Forms.Label label11;
        protected System.Windows.Forms.TextBox txKey_KEK;
        protected System.Windows.Forms.Label label10;
        protected System.Windows.Forms.TextBox txKey_HLS;
        protected System.Windows.Forms.TextBox txKey_LLS;
        protected System.Windows.Forms.Label label8;
        protected System.Windows.Forms.Label label9;
        protected System.Windows.Forms.ComboBox cbAuthenticationMechanism;
        protected System.Windows.Forms.GroupBox groupBox2;
        protected System.Windows.Forms.Button btnExit_ModifyParameters;
        protected System.Windows.Forms.Button btnSaveModifyParameters;
        protected System.Windows.Forms.TextBox txServerSystemTitle;
        protected System.Windows.Forms.Label label15;
        protected System.Windows.Forms.TextBox txClientSystemTitle;
        protected System.Windows.Forms.Label label14;
        protected System.Windows.Forms.TextBox txDevice_FrameCounter;
        protected System.Windows.Forms.Label label16;
        protected System.Windows.Forms.GroupBox groupBox6;
        protected System.Windows.Forms.RichTextBox rtxSendPdu;
        protected System.Windows.Forms.GroupBox groupBox7;
        protected System.Windows.Forms.Button btnExit_SendPdu;
        protected System.Windows.Forms.Button btnSendPdu;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel10;
        protected System.Windows.Forms.GroupBox groupBox9;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        protected System.Windows.Forms.RichTextBox rtxDlmsSend;
        protected System.Windows.Forms.GroupBox groupBox8;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        protected System.Windows.Forms.RichTextBox rtxDlmsRecv;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel12;
        protected System.Windows.Forms.Panel panel3;
        protected System.Windows.Forms.RadioButton rbDlms_Pdu;
        protected System.Windows.Forms.RadioButton rbDlms_Xml;
        protected System.Windows.Forms.TextBox txDlms_DediKey;
        protected System.Windows.Forms.Label label23;
        protected System.Windows.Forms.TextBox txDlms_CtoS;
        protected System.Windows.Forms.Label label17;
        protected System.Windows.Forms.Button btnDlms_CreateIdentification;
        protected System.Windows.Forms.Button btnDlms_CreateConnect;
        protected System.Windows.Forms.Button btnDlms_CreateDisConnect;
        protected System.Windows.Forms.Button btnDlms_Connect;
        protected System.Windows.Forms.Button btnDlms_Identification;
        protected System.Windows.Forms.Button btnDlms_DisConnect;
        protected System.Windows.Forms.ContextMenuStrip conMenu_MemoClear;
        protected System.Windows.Forms.ToolStripMenuItem toolStripMenuMemoClear;
        protected System.Windows.Forms.Label labSecuritySuiteId;
        protected System.Windows.Forms.Panel pnlSecuritySuiteId;
        protected System.Windows.Forms.RadioButton rbSecuritySuiteId2;
        protected System.Windows.Forms.RadioButton rbSecuritySuiteId1;
        protected System.Windows.Forms.RadioButton rbSecuritySuiteId0;
        protected System.Windows.Forms.CheckBox ckGBT;
        protected System.Windows.Forms.Label label27;
        protected System.Windows.Forms.Panel panel4;
        public System.Windows.Forms.RadioButton rbGeneralProtection_DedCiphering;
        public System.Windows.Forms.RadioButton rbGeneralProtection_GloCiphering;
        public System.Windows.Forms.RadioButton rbGeneralProtection_GeneralDedCiphering;
        public System.Windows.Forms.RadioButton rbGeneralProtection_GeneralGloCiphering;
        public System.Windows.Forms.RadioButton rbGeneralProtection_GeneralCiphering;
        public System.Windows.Forms.TabPage pagDecrypt;
        protected System.Windows.Forms.GroupBox groupBox5;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        protected System.Windows.Forms.TextBox txDecrypt_SystemTitleClient;
        protected System.Windows.Forms.Label label24;
        protected System.Windows.Forms.TextBox txDecrypt_AKey;
        protected System.Windows.Forms.TextBox txDecrypt_EKey;
        protected System.Windows.Forms.Label label25;
        protected System.Windows.Forms.Label label26;
        protected System.Windows.Forms.GroupBox groupBox4;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        protected System.Windows.Forms.TextBox txEncrypt_PrivateKey;
        protected System.Windows.Forms.Label label18;
        protected System.Windows.Forms.TextBox txEncrypt_SystemTitleServer;
        protected System.Windows.Forms.Label label29;
        protected System.Windows.Forms.TextBox txEncrypt_SystemTitleClient;
        protected System.Windows.Forms.Label label20;
        protected System.Windows.Forms.Panel pnlEncrypt_GeneralProtection;
        public System.Windows.Forms.RadioButton rbEncrypt_GeneralCiphering;
        public System.Windows.Forms.RadioButton rbEncrypt_GeneralDedCiphering;
        public System.Windows.Forms.RadioButton rbEncrypt_GeneralGloCiphering;
        public System.Windows.Forms.RadioButton rbEncrypt_DedCiphering;
        public System.Windows.Forms.RadioButton rbEncrypt_Glo_Ciphering;
        protected System.Windows.Forms.Label labEncrypt_ProtectionType;
        protected System.Windows.Forms.ComboBox cbEncrypt_SecurityPolicy;
        protected System.Windows.Forms.Label labEncrypt_SecurityPolicy;
        protected System.Windows.Forms.TextBox txEncrypt_AKey;
        protected System.Windows.Forms.TextBox txEncrypt_EKey;
        protected System.Windows.Forms.Label label21;
        protected System.Windows.Forms.Label label22;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel11;
        protected System.Windows.Forms.Panel pnlEncrypt_SecuritySuiteID;
        protected System.Windows.Forms.RadioButton rbEncrypt_SecuritySuite1;
        protected System.Windows.Forms.RadioButton rbEncrypt_SecuritySuite0;
        protected System.Windows.Forms.Label labEncrypt_SecuritySuiteID;
        protected System.Windows.Forms.TextBox txEncrypt_FrameCounter;
        protected System.Windows.Forms.Label labEncrypt_FrameCounter;
        protected System.Windows.Forms.Panel panel1;
        protected System.Windows.Forms.RichTextBox rtxEncrypt;
        protected System.Windows.Forms.Button btnEncrypt;
        protected System.Windows.Forms.RichTextBox richTextBox2;
        protected System.Windows.Forms.TextBox txDecrypt_PublicKey;
        protected System.Windows.Forms.Label label28;
        protected System.Windows.Forms.TextBox txDecrypt_SystemTitleServer;
        protected System.Windows.Forms.Label label19;
        protected System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.RichTextBox rtxDecrypt;
        protected System.Windows.Forms.Button butDecrypt;
        protected System.Windows.Forms.CheckBox ckEncrypt_GeneralProtection_Signing;
        protected System.Windows.Forms.CheckBox ckGeneralProtection_Signing;
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        protected System.Windows.Forms.Button btnSendPdu_HdlcConnect;
        protected System.Windows.Forms.Button btnSendPdu_HdlcDisConnect;
        protected System.Windows.Forms.RichTextBox rtxRecvPdu_HdlcConnect;
        protected System.Windows.Forms.Button bt_disconnect;
        protected System.Windows.Forms.Button bt_Connect;
        #endregion

        #endregion
        #region 构造函数和方法

        /// <summary>
        /// Parameterless constructor that only builds the designer controls. It sets no operator,
        /// device or callbacks, so the methods that use those fields need one of the other
        /// constructors.
        /// </summary>
        public MeterENCSForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Stores the operator and device and passes this form's status, progress and
        /// update-percentage handlers to the base form's setters. It then adds the log button. The
        /// form field stays null with this constructor.
        /// </summary>
        public MeterENCSForm(DLMSOperator _dlmsOper, DeviceClass _device)
        {
            InitializeComponent();
            this.dlmsOper = _dlmsOper;
            this.device = _device;
            SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            this.SetDelegateProgress(new DelegateProgress(this.RecvSubFormProgress));
            this.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(this.RecvUpdateProcess));
            AddLogStatusButton();
        }
        /// <summary>
        /// Same as the two-argument constructor, but also stores the main form that ConnectMeter
        /// needs to make a connection.
        /// </summary>
        public MeterENCSForm(DLMSOperator _dlmsOper, MainFormGPRS _form, DeviceClass _device)
        {
            InitializeComponent();
            this.dlmsOper = _dlmsOper;
            this.device = _device;
            this.form = _form;
            SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            this.SetDelegateProgress(new DelegateProgress(this.RecvSubFormProgress));
            this.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(this.RecvUpdateProcess));
            AddLogStatusButton();
        }

        /// <summary>
        /// Builds the Log drop-down at run time: a button with Clear, Show log and Monitor items,
        /// appended to the status bar after the items the designer created. Show log and Monitor
        /// start checked so they agree with the initial true values of bShowLog and bMonitor.
        /// </summary>
        private void AddLogStatusButton()
        {
            sbtn_Log = new ToolStripDropDownButton();
            showLogToolStripMenuItem = new ToolStripMenuItem();
            monitorToolStripMenuItem = new ToolStripMenuItem();
            clearToolStripMenuItem = new ToolStripMenuItem();
            statusbar.Items.Add(sbtn_Log);
            sbtn_Log.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            sbtn_Log.DropDownItems.AddRange(new ToolStripItem[] {
            clearToolStripMenuItem,
            showLogToolStripMenuItem,
            monitorToolStripMenuItem});
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeterTransferBlockForm));
            sbtn_Log.Image = ((System.Drawing.Image)(resources.GetObject("sbtn_Log.Image")));
            sbtn_Log.ImageTransparentColor = System.Drawing.Color.Magenta;
            sbtn_Log.Name = "sbtn_Log";
            sbtn_Log.Size = new System.Drawing.Size(29, 20);
            sbtn_Log.Text = "Log";
            // 
            // showLogToolStripMenuItem
            // 
            showLogToolStripMenuItem.Checked = true;
            showLogToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            showLogToolStripMenuItem.Name = "showLogToolStripMenuItem";
            showLogToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            showLogToolStripMenuItem.Text = "Show log";
            showLogToolStripMenuItem.Click += new System.EventHandler(this.showLogToolStripMenuItem_Click);
            // 
            // monitorToolStripMenuItem
            // 
            monitorToolStripMenuItem.Checked = true;
            monitorToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            monitorToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            monitorToolStripMenuItem.Text = "Monitor";
            monitorToolStripMenuItem.Click += new System.EventHandler(this.monitorToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            clearToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            clearToolStripMenuItem.Text = "Clear";
            clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
        }
        /// <summary>
        /// Empties the traffic log. The memo and the status text are left unchanged.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.rtb_Log.Clear();
        }
        /// <summary>
        /// Toggles the menu check and copies it into bMonitor. While it is unchecked, SendDataLog
        /// and ReceiveDataLog write nothing.
        /// </summary>
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }
        /// <summary>
        /// Toggles the menu check, copies it into bShowLog, then applies it at once through
        /// ShowLog.
        /// </summary>
        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            ShowLog();
        }
        /// <summary>
        /// Applies bShowLog to the panel. The height is reset to 50 pixels on every call, so a
        /// height the user set by dragging the splitter is lost whenever this runs.
        /// </summary>
        private void ShowLog()
        {
            pnl_Log.Visible = bShowLog;
            pnl_Log.Height = 50;
        }

        public bool MonitorLog
        {
            set
            {
                this.bShowLog = value;
            }
        }

        /// <summary>
        /// Call counter used by RecvShowPrgress to thin out progress steps. It is public and is
        /// reset to 0 each time a step is issued.
        /// </summary>
        public int RecvCount;
        /// <summary>
        /// Only while Global.IsReadProfile is true, every 41st call advances the progress bar by 5.
        /// Example: starting from 0, the 41st call brings RecvCount to 41, which is over 40, so a
        /// step of 5 is sent and the count goes back to 0.
        /// </summary>
        public void RecvShowPrgress()
        {
            if (Global.IsReadProfile)
            {
                RecvCount++;
                if (RecvCount > 40)
                {
                    RecvSubFormProgress(5);
                    RecvCount = 0;
                }
            }
        }
        /// <summary>
        /// Status-text entry point handed to the base form. Off the UI thread it marshals through
        /// the status bar. On the UI thread it also pumps messages with DoEvents, so the label
        /// repaints even while the caller is blocking the UI thread.
        /// </summary>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            if (this.statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(delegate
                {
                    ShowStatusMessage(message, state);
                }));
            }
            else
            {
                ShowStatusMessage(message, state);
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Picks the label style from the state: errors get bold Arial 10 in red, warnings get bold
        /// Arial 10 in blue, and every other state gets regular Arial 9 in black. The message text
        /// is then set. Calls from another thread re-enter through Invoke.
        /// </summary>
        public void ShowStatusMessage(string message, en_state state)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    ShowStatusMessage(message, state);
                }));
            }
            else
            {
                switch (state)
                {
                    case en_state.en_error:
                        this.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
                        this.sl_text.ForeColor = System.Drawing.Color.Red;
                        break;
                    case en_state.en_warning:
                        this.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold))));
                        this.sl_text.ForeColor = System.Drawing.Color.Blue;
                        break;
                    default:
                        this.sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9F);
                        this.sl_text.ForeColor = System.Drawing.Color.Black;
                        break;
                }
                this.sl_text.Text = message;
            }
        }


        /// <summary>
        /// Progress entry point handed to the base form. It routes to ProgressPos on the status
        /// bar's thread.
        /// </summary>
        public void RecvSubFormProgress(int val)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(delegate
                {
                    ProgressPos(val);
                }));
            }
            else
            {
                ProgressPos(val);
            }
        }
        /// <summary>
        /// A value of 0 hides the bar and parks it at Maximum. Any other value shows it, restarts
        /// it from Minimum if it is sitting at Maximum, and then increments it. Example: with
        /// Maximum 100, a call with 0 parks the bar at 100, and a following call with 5 resets it
        /// to 0 and moves it to 5. Increment stops at Maximum, so the bar fills up and then
        /// restarts on the next call.
        /// </summary>
        public void ProgressPos(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    ProgressPos(val);
                }));
            }
            else
            {
                if (sb_rgbar != null)
                {
                    if (val == 0)
                    {
                        sb_rgbar.Visible = false;
                        sb_rgbar.Value = sb_rgbar.Maximum;
                    }
                    else
                    {
                        sb_rgbar.Visible = true;
                        if (sb_rgbar.Value == sb_rgbar.Maximum)
                        {
                            sb_rgbar.Value = sb_rgbar.Minimum;
                        }
                        sb_rgbar.Increment(val);
                    }
                    Application.DoEvents();
                }
            }

        }
        /// <summary>
        /// Firmware-update percentage handler. It sets the bar to val, hides the bar once val
        /// reaches 100, and shows the value as text in the form "val%". For example, 37 shows a
        /// visible bar at 37 and the status text "37%".
        /// </summary>
        public void RecvUpdateProcess(int val)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    RecvUpdateProcess(val);
                }));
            }
            else
            {
                sb_rgbar.Visible = val < 100;
                sb_rgbar.Value = val;
                RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);
                Application.DoEvents();
            }
        }
        /// <summary>
        /// Outgoing-traffic entry point. It marshals onto the UI thread before SendDataLog touches
        /// rtb_Log.
        /// </summary>
        public void OnSendData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    SendDataLog(cmd);
                }));
            }
            else
            {
                SendDataLog(cmd);
            }
        }
        /// <summary>
        /// Incoming-traffic entry point. It marshals onto the form's thread first, then checks the
        /// log box's own thread before calling ReceiveDataLog.
        /// </summary>
        public void OnReceiveData(string cmd)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    OnReceiveData(cmd);
                }));
            }
            else
            {
                if (this.rtb_Log.InvokeRequired)
                {
                    this.rtb_Log.Invoke(new MethodInvoker(delegate
                    {
                        ReceiveDataLog(cmd);
                    }));
                }
                else
                {
                    ReceiveDataLog(cmd);
                }
            }
        }
        /// <summary>
        /// Writes received data in green, but only while the form is visible and monitoring is on.
        /// A failure while writing is sent to LoggingService with its message and does not reach
        /// the caller.
        /// </summary>
        private void ReceiveDataLog(string cmd)
        {
            if (this.Visible)
            {
                if (bMonitor)
                {
                    try
                    {
                        Global.WriteLog(this.rtb_Log, cmd, Color.Green);
                    }
                    catch (System.Exception exc)
                    {
                        Utils.LoggingService.Error(exc.Message);
                    }
                }
            }
        }
        /// <summary>
        /// Writes sent data in red, under the same visibility and monitoring conditions and with
        /// the same exception handling as ReceiveDataLog.
        /// </summary>
        private void SendDataLog(string cmd)
        {
            if (this.Visible)
            {
                if (bMonitor)
                {
                    try
                    {
                        Global.WriteLog(this.rtb_Log, cmd, Color.Red);
                    }
                    catch (System.Exception exc)
                    {
                        Utils.LoggingService.Error(exc.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Off the UI thread, this method calls itself again through Invoke with the same flag.
        /// </summary>
        private void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                #region
                this.Invoke(new MethodInvoker(delegate
                {
                    setComponentEnable(isEnable);
                }));
                #endregion
            }
        }

        /// <summary>
        /// Appends one line to the memo and also passes the message to ShowStatusText. Text colour
        /// comes from the state: normal is Green, warning is DarkOrange, error is DarkRed and
        /// anything else is Black. Background comes from iType: 0 is LightYellow, 1 is Azure and
        /// any other value is LightGray, including the default 2. Callers use iType 0 for failures
        /// and 1 for successes.
        /// </summary>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2, bool isShowTimeStamp = true)
        {
            if (this.InvokeRequired)
            {

#region
                this.Invoke(new MethodInvoker(delegate
                {
                    showInformation(msg, status, iType, isShowTimeStamp);
                }));
                #endregion
            }
            else
            {


                // At most one trim happens per call. Once the memo passes 10000 lines, the oldest
                // 100 lines are dropped. Example: with 10001 lines, a 9901-line array is filled
                // from index 100 onward and replaces the memo's lines.
                const int maxlen = 10000;
                const int minlen = 100;
                if (this.txtMemo.Lines.Length > maxlen)
                {
                    string[] lines = this.txtMemo.Lines;
                    string[] newline = new string[lines.Length - minlen];
                    Array.Copy(lines, minlen, newline, 0, newline.Length);
                    this.txtMemo.Lines = newline;
                }
                // Both colours are set before the text is appended, so the new text takes on the
                // current selection formatting at the end of the box.
                this.txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green :
                            (status == en_state.en_warning ? Color.DarkOrange :
                            (status == en_state.en_error ? Color.DarkRed : Color.Black));
                this.txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow :
                                (iType == 1 ? Color.Azure : Color.LightGray);
                // The timestamp uses millisecond precision followed by two spaces, so messages
                // sent close together can still be told apart.
                if (isShowTimeStamp)
                    this.txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
                else
                    this.txtMemo.AppendText(msg);
                // The line break is appended separately from the message, so it is added whether
                // or not a timestamp was included.
                this.txtMemo.AppendText("\r\n");
                this.txtMemo.ScrollToCaret();
                ShowStatusText(msg, status);
            }
        }
        /// <summary>
        /// Same memo trimming and formatting as showInformation, but the status bar text is left
        /// unchanged.
        /// </summary>
        private void showInformationOnly(string msg, en_state status = en_state.en_normal, int iType = 2, bool isShowTimeStamp = true)
        {
            if (this.InvokeRequired)
            {

                #region
                this.Invoke(new MethodInvoker(delegate
                {
                    showInformationOnly(msg, status, iType, isShowTimeStamp);
                }));
                #endregion
            }
            else
            {


                const int maxlen = 10000;
                const int minlen = 100;
                if (this.txtMemo.Lines.Length > maxlen)
                {
                    string[] lines = this.txtMemo.Lines;
                    string[] newline = new string[lines.Length - minlen];
                    Array.Copy(lines, minlen, newline, 0, newline.Length);
                    this.txtMemo.Lines = newline;
                }
                this.txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green :
                            (status == en_state.en_warning ? Color.DarkOrange :
                            (status == en_state.en_error ? Color.DarkRed : Color.Black));
                this.txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow :
                                (iType == 1 ? Color.Azure : Color.LightGray);
                if (isShowTimeStamp)
                    this.txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
                else
                    this.txtMemo.AppendText(msg);
                this.txtMemo.AppendText("\r\n");
                this.txtMemo.ScrollToCaret();
            }
        }

        /// <summary>
        /// Turns a firmware update state into its description through
        /// Global.GetActivateStatusDescription and shows that in the status bar.
        /// </summary>
        private void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
        {
            ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// Does nothing for a null meter or for one whose connected state is not ConnectOk. If
        /// DisConnect returns false, no message is written and Global._connected is left as it was.
        /// An exception is shown in the memo in the error style with a yellow background.
        /// </summary>
        protected void Disonnectmeter(DeviceClass meter)
        {
            if (meter == null)
            {
                return;
            }
            if (meter.connected == ConnectResult.ConnectOk)
            {
                this.showInformation("Disconnecting...");
                try
                {
                    if (meter.DisConnect(dlmsOper))
                    {
                        this.showInformation("Disconnect OK", en_state.en_normal, 1);
                        // The global state goes back to ConnectFailed only after the meter confirms
                        // the disconnect.
                        Global._connected = ConnectResult.ConnectFailed;
                    }
                }
                catch (Exception ex)
                {

                    this.showInformation(ex.Message, en_state.en_error, 0);

                }
            }
        }

        //连接
        private Melsazo.DLMS.ConnectResult ConnectMeter()
        {
            // ConnectFailed is the starting value, so a loop that never calls Connect reports the
            // meter as not connected.
            ConnectResult bRes = ConnectResult.ConnectFailed;
            // Makes up to three attempts. bStop is checked before each one, so a stop request
            // takes effect only between attempts. A device that already reports ConnectOk returns
            // at once. A failed result or an exception is logged, and the loop moves on to the
            // next attempt.
            for (int i = 0; i < 3; i++)
            {
                if (bStop)
                {
                    break;
                }
                try
                {
                    if (device.connected == ConnectResult.ConnectOk)
                    {
                        return ConnectResult.ConnectOk;
                    }
                    showInformation("Connect......");
                    // The Connect call is run through this form's Invoke when the main form needs
                    // marshalling, so Connect always runs on a UI thread. The result is written to
                    // bRes inside the delegate, and Invoke waits for it to finish before bRes is
                    // read.
                    if (form.InvokeRequired)
                    {
                        #region
                        this.Invoke(new MethodInvoker(delegate
                        {
                            bRes = form.Connect(this.device);
                        }));
                        #endregion
                    }
                    else
                    {
                        bRes = form.Connect(this.device);
                    }


                    if (bRes == ConnectResult.ConnectOk)
                    {
                        this.showInformation("Connect to Meter " + Const.S_Succ, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        this.showInformation("Connect to Meter " + Const.S_Fail, en_state.en_error, 0);
                    }
                }
                catch (System.Exception exc)
                {
                    this.showInformation("Error:" + exc.Message, en_state.en_error, 0);
                }
            }
            // Returns the result of the last attempt. If bStop was already set before the first
            // attempt, no Connect call is made and the result stays ConnectFailed.
            return bRes;
        }
        /// <summary>
        /// Treats any non-null Result from a read of the value attribute of object 0.0.96.1.0.255
        /// as proof of a working link. It returns false when there is no operator or the read gives
        /// back null or an empty result.
        /// </summary>
        private bool CheckConnectedbyReadMeterNo()
        {
            if (dlmsOper != null)
            {
                SingleRegisterData singlerdata = dlmsOper.GetDLMSService.Read(SmartSet.Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", (byte)CosemAttribute.Value);
                if (singlerdata != null)
                {
                    if (singlerdata.Result != null)
                    {
                        return true;
                    }
                    else
                    { return false; }
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Calls setComponentEnable(false) and clears the stop flag before starting a run. Only
        /// errors raised while starting the thread reach the status text here, because errors
        /// inside the run happen on the worker thread.
        /// </summary>
        private void btn_4_BlockTransfer_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);
            try
            {
                bStop = false;
                BlockTransfer();
            }
            catch (System.Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }

        }
        //采集线程
        private Thread thread;
        /// <summary>
        /// A new worker is started only if there is no thread yet or the previous one is stopped,
        /// aborted or no longer alive. A click while a run is still going therefore starts nothing.
        /// The thread is a background thread, so it does not keep the process alive when the
        /// application exits.
        /// </summary>
        public void BlockTransfer()
        {
            try
            {
                if ((thread == null) ||
                    (thread.ThreadState == System.Threading.ThreadState.Stopped) ||
                    (thread.ThreadState == System.Threading.ThreadState.Aborted) || !thread.IsAlive)
                {
                    thread = new Thread(new ThreadStart(StartBlockTransfer));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (System.Exception exc)
            {
                this.showInformation("Error." + exc.Message.ToString(), en_state.en_error);
            }
        }
        /// <summary>
        /// The finally block calls setComponentEnable(true) whatever happens in the body. This
        /// matches the false call made before the run started.
        /// </summary>
        public void StartBlockTransfer()
        {
            try
            {
            }
            finally
            {
                setComponentEnable(true);
            }
        }
        /// <summary>
        /// Setting DialogResult to Cancel closes the form when it was opened with ShowDialog.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }


        #endregion

        #region
        /// <summary>
        /// The four entries are added in the order of the numeric levels, because SelectedIndex is
        /// set directly from Global.userman.UserLevel. Example: a UserLevel of 2 selects
        /// S_HighLevel. Changing the item order would make the box show the wrong level.
        /// </summary>
        protected void FillUserLevelCombox()
        {
            this.cb_User_acslevel.Items.Clear();
            this.cb_User_acslevel.Items.Add(Const.S_LowestLevel);
            this.cb_User_acslevel.Items.Add(Const.S_LowLevel);
            this.cb_User_acslevel.Items.Add(Const.S_HighLevel);
            this.cb_User_acslevel.Items.Add(Const.S_FwUpgrade);
            this.cb_User_acslevel.SelectedIndex = (int)Global.userman.UserLevel;
        }
        /// <summary>
        /// Inverse of FillUserLevelCombox. The selected index is stored back as the level byte.
        /// </summary>
        protected void SaveUserLevel()
        {
            Global.userman.UserLevel = (byte)this.cb_User_acslevel.SelectedIndex;
        }
        /// <summary>
        /// Copies the shared client MAC address string into the text box as is, with no formatting.
        /// </summary>
        protected void FillClientMacAddress()
        {
            this.tx_User_ClientMacAddress.Text = Global.userman.clientMacAddr;
        }
        /// <summary>
        /// Writes the text box back to Global.userman without checking it. SaveClientMacAddress
        /// pairs with FillClientMacAddress.
        /// </summary>
        protected void SaveClientMacAddress()
        {
            Global.userman.clientMacAddr = this.tx_User_ClientMacAddress.Text;
        }

        /// <summary>
        /// Server address size comes from the operator's HDLC parameters, the upper and lower
        /// addresses from the device when there is one, and the frame counter from Global. The
        /// address boxes keep their current text when the device is null.
        /// </summary>
        protected void FillDeviceAddress()
        {
            this.txDevice_ServerAddressSize.Text = this.dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerAddressSize.ToString();

            if (this.device != null)
            {
                this.txDevice_UpperAddress.Text = this.device.UpperAddr;
                this.txDevice_LowerAddress.Text = this.device.LowerAddr;
            }

            this.txDevice_FrameCounter.Text = Global.FrameCounter.ToString();
        }

        /// <summary>
        /// Each field is parsed with Convert, and a field that is not a number or is out of range
        /// throws, which ends the save partway through. Example: an upper address of 70000
        /// overflows UInt16 after the server address size and the device's address strings have
        /// already been stored. The device strings are stored first and then parsed into the HDLC
        /// MAC address values. The frame counter is written to Global and then copied to the DLMS
        /// object, so both hold the same value.
        /// </summary>
        protected void SaveDeviceAddress()
        {
            this.dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerAddressSize = Convert.ToInt32(this.txDevice_ServerAddressSize.Text);
            if (this.device != null)
            {
                this.device.UpperAddr = this.txDevice_UpperAddress.Text;
                this.device.LowerAddr = this.txDevice_LowerAddress.Text;
                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerUpperMACAddressValue = Convert.ToUInt16(device.UpperAddr);
                dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerLowerMACAddressValue = Convert.ToUInt16(device.LowerAddr);
            }
            Global.FrameCounter = Convert.ToUInt32(this.txDevice_FrameCounter.Text);
            if (dlmsOper != null)
                dlmsOper.GetClassDLMS.FrameCounter = Global.FrameCounter;
        }
        #endregion
    }
}
