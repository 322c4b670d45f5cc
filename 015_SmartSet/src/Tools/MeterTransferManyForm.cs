/*
 * Lets the operator queue several firmware image files, each with its own transfer settings, and
 * send them one after another to a meter over DLMS on a background thread. The queue lives in the
 * list view. On Transfer it is flattened into the transferParam string and saved to the INI file,
 * and the worker thread re-parses that string record by record. For each record,
 * AutoConnectAndResumeTransfer optionally writes block-size and frame-length settings, reconnects,
 * and calls Transfer or ResumeTransfer, which call back into it on failure until the resume budget
 * runs out. Progress and messages reach the UI through Invoke-guarded helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;
using Melsazo.DLMS;
using System.Linq;
using SmartSet.Forms.Read;
using System.Threading;
using Utils;

namespace SmartSet.Tools
{
    public partial class MeterTransferManyForm : BasicForm
    {
        /// <summary>
        /// Channel used for disconnects, attribute writes, the meter-number probe and the image
        /// transfer calls.
        /// </summary>
        private DLMSOperator dlmsOper = null; //ControlMeter operator       
        private DeviceClass device;
        private MainFormGPRS form;
        private ToolStripDropDownButton sbtn_Log;
        private ToolStripMenuItem showLogToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        /// <summary>
        /// Set by the Monitor menu item; when false, sent and received frames are not written to
        /// rtb_Log.
        /// </summary>
        private bool bMonitor = true;
        /// <summary>
        /// Controls whether pnl_Log is visible; synced with the Show log menu item on Load.
        /// </summary>
        private bool bShowLog = true;
        /// <summary>
        /// Counter for RecvShowPrgress; reset each time it passes 40.
        /// </summary>
        public int RecvCount = 0;
        /// <summary>
        /// -1 means no attempt has been made for the current record yet.
        /// AutoConnectAndResumeTransfer raises it to 0 for the first transfer and to 1, 2, … for
        /// resumes. FormClosing pushes it above ResumeMaxCount so that every wait and retry loop
        /// stops.
        /// </summary>
        protected int ResumeCount = -1;
        /// <summary>
        /// Upper bound on ResumeCount, replaced from txResumeCount in SaveTransferParameters; 3
        /// allows one transfer plus up to three resumes.
        /// </summary>
        protected int ResumeMaxCount = 3;
        /// <summary>
        /// Seconds WaitAutoConnect counts down before each reconnect attempt, replaced from
        /// txResumeWaitTime.
        /// </summary>
        protected int ResumeWaitTime = 30;
        protected bool bImageActivate = true;
        protected string Identifier = string.Empty;
        protected string filepath = string.Empty;
        /// <summary>
        /// Seconds to sleep before starting this record, taken from the record's own Wait Time
        /// field; not applied to the first record.
        /// </summary>
        protected int waitTime = 60;
        protected bool bImageblockSize = true;
        protected int ImageblockSize = 1024;
        protected bool bMaxinfolengthtransmit = true;
        protected int Maxinfolengthtransmit = 1227;
        protected bool bMaxinfolengthreceive = true;
        protected int Maxinfolengthreceive = 1227;
        /// <summary>
        /// Flattened queue: records separated by ';', each holding 11 '|' separated fields
        /// (identifier, octet flag, path, activate flag, wait time, then three flag|value pairs).
        /// Written by SaveTransferParameters, read by StartTransferMany.
        /// </summary>
        private string transferParam = "";
        /// <summary>
        /// Worker thread running StartTransferMany; at most one is started while a previous one is
        /// alive.
        /// </summary>
        Thread thread = null;
        /// <summary>
        /// When true, GetImageIdetifier converts the middle part of the identifier with
        /// Global.OctetStringToString. Set from field 1 of the record, which is "1" when the No
        /// octet box was checked.
        /// </summary>
        protected bool bOctet;
        /// <summary>
        /// Only created by the three-argument constructor; when it is null, Transfer and
        /// ResumeTransfer return false without contacting the meter.
        /// </summary>
        protected ImageTransferClass imageTransferClass;

        public MeterTransferManyForm()
        {
            InitializeComponent();
        }



        /// <summary>
        /// Registers this form's status, progress and firmware-progress handlers through the base
        /// form's setters. It leaves form and imageTransferClass unset, so a transfer started from
        /// this instance cannot connect or send an image.
        /// </summary>
        public MeterTransferManyForm(DLMSOperator _dlmsOper, DeviceClass _device)
            : this()
        {
            dlmsOper = _dlmsOper;
            device = _device;
            SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
            SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));
            AddLogStatusButton();
        }


        /// <summary>
        /// Full constructor: form supplies Connect for ConnectMeter, and the image transfer object
        /// is bound to the image transfer object's logical name.
        /// </summary>
        public MeterTransferManyForm(DLMSOperator _dlmsOper, MainFormGPRS _form, DeviceClass _device)
            : this()
        {
            dlmsOper = _dlmsOper;
            device = _device;
            SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
            SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));

            AddLogStatusButton();
            this.form = _form;
            // OBIS 0.0.44.0.0.255 is the logical name of the image transfer object that receives
            // the firmware blocks.
            imageTransferClass = new ImageTransferClass(device, SmartSet.Common.Common.OBISCode2Hex("0.0.44.0.0.255"));
        }
        /// <summary>
        /// Adds a Log drop-down to the status strip with Clear, Show log and Monitor items. Both
        /// checkable items start checked to match the defaults of bShowLog and bMonitor.
        /// </summary>
        private void AddLogStatusButton()
        {
            sbtn_Log = new System.Windows.Forms.ToolStripDropDownButton();
            showLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.statusbar.Items.Add(this.sbtn_Log);
            sbtn_Log.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            sbtn_Log.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[]
                                            {
                                                this.clearToolStripMenuItem
                                                ,this.showLogToolStripMenuItem
                                                ,this.monitorToolStripMenuItem
                                            });
            // The icon is read from DcuUpgradeAndSetForm's resources, so that resource set must
            // contain "sbtn_Log.Image" or the button gets no image.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcuUpgradeAndSetForm));

            sbtn_Log.Image = ((System.Drawing.Image)(resources.GetObject("sbtn_Log.Image")));
            sbtn_Log.ImageTransparentColor = System.Drawing.Color.Magenta;
            sbtn_Log.Name = "sbtn_Log";
            sbtn_Log.Size = new System.Drawing.Size(29, 20);
            sbtn_Log.Text = "Log";

            this.showLogToolStripMenuItem.Checked = true;
            this.showLogToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showLogToolStripMenuItem.Name = "showLogToolStripMenuItem";
            this.showLogToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.showLogToolStripMenuItem.Text = "Show log";
            this.showLogToolStripMenuItem.Click += new System.EventHandler(this.showLogToolStripMenuItem_Click);


            this.monitorToolStripMenuItem.Checked = true;
            this.monitorToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            this.monitorToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.monitorToolStripMenuItem.Text = "Monitor";
            this.monitorToolStripMenuItem.Click += new System.EventHandler(this.monitorToolStripMenuItem_Click);

            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtb_Log.Clear();
        }

        /// <summary>
        /// Toggles frame logging; already-written log text is kept.
        /// </summary>
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            ShowLog();
        }

        private void ShowLog()
        {
            pnl_Log.Visible = bShowLog;
        }

        /// <summary>
        /// Despite its name, it sets bShowLog, which decides on Load whether the log panel is
        /// shown; it has no effect on bMonitor.
        /// </summary>
        public bool MonitorLog
        {
            set
            {
                this.bShowLog = value;
            }
        }
        /// <summary>
        /// Throttles progress while Global.IsReadProfile is set. Only every 41st call advances the
        /// bar by 5, because the counter must exceed 40 before it fires and is then reset to 0.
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
        /// Callback for status messages that may arrive from a worker thread; the message is
        /// marshalled onto the status strip's thread.
        /// </summary>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            if (this.statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(delegate
                {
                    ShowStatusMessage(message, state);
                }));
                // The marshalled path returns here, so Application.DoEvents runs only when the
                // caller was already on the UI thread.
                return;
            }
            else
            {
                this.ShowStatusMessage(message, state);
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Errors are shown bold red, warnings bold blue, anything else in regular black; each call
        /// builds a new Font.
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
                        sl_text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                        sl_text.ForeColor = Color.Red;
                        break;
                    case en_state.en_warning:
                        sl_text.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                        sl_text.ForeColor = Color.Blue;
                        break;
                    default:
                        sl_text.Font = new Font(new FontFamily("Arial"), 9F);
                        sl_text.ForeColor = Color.Black;
                        break;
                }
                sl_text.Text = message;
            }
        }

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
        /// val 0 hides the bar and parks it at Maximum. The next non-zero call then sees Value ==
        /// Maximum, resets it to Minimum and increments. For example, with 0..100 a call of 5 after
        /// a 0 shows 5. Values past Maximum are clamped by Increment.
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
                if (this.sb_rgbar != null)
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
        /// Receives absolute percentages from the image transfer. The bar stays visible below 100
        /// and hides at 100, and the percentage text is mirrored in the status label.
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
                sb_rgbar.Visible = val < 100;//为100时隐藏
                // val must lie within the bar's Minimum..Maximum (0..100 unless changed),
                // otherwise ProgressBar.Value throws ArgumentOutOfRangeException.
                sb_rgbar.Value = val;
                RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);
                Application.DoEvents();
            }
        }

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
        /// Received frames go to rtb_Log in green; sent frames (OnSendData) go in red.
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
                if (rtb_Log.InvokeRequired)
                {
                    rtb_Log.Invoke(new MethodInvoker(delegate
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
        /// Frames are dropped while the form is hidden or monitoring is off. Any write failure is
        /// only logged, so logging never interrupts a transfer.
        /// </summary>
        private void ReceiveDataLog(string cmd)
        {
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(rtb_Log, cmd, Color.Green);
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                }
            }
        }

        private void SendDataLog(string cmd)
        {
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(rtb_Log, cmd, Color.Red);
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                }
            }
        }

        private void btn_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Locks the parameter groups and the Transfer button while the worker runs; Exit stays
        /// enabled so FormClosing can stop the thread.
        /// </summary>
        private void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    setComponentEnable(isEnable);
                }));
            }
            else
            {
                gbImageTransferParameters.Enabled = isEnable;
                gbResumeParameters.Enabled = isEnable;
                btn_Transfer.Enabled = isEnable;
            }
        }

        /// <summary>
        /// Appends a timestamped line to txtMemo and echoes it to the status text. status picks the
        /// text colour. iType picks the background: 0 light yellow (used for failures), 1 azure
        /// (used for successes), any other value light grey.
        /// </summary>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    showInformation(msg, status, iType);
                }));
            }
            else
            {
                int len = 10000;//行数大于len，清除门个后边的len-100行
                int clip = 100;//清除条目大小
                if (txtMemo.Lines.Length > len)
                {
                    string[] ss = txtMemo.Lines;
                    string[] res = new string[ss.Length - clip];
                    Array.Copy(ss, clip, res, 0, res.Length);
                    txtMemo.Lines = res;
                }
                // Any status other than normal, warning or error is written in black.
                txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green :
                                          status == en_state.en_warning ? Color.DarkOrange :
                                          status == en_state.en_error ? Color.DarkRed : Color.Black;                txtMemo.SelectionBackColor = iType == 0 ? Color.LightYellow : iType == 1 ? Color.Azure : Color.LightGray;
                txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
                txtMemo.AppendText("\r\n");
                txtMemo.ScrollToCaret();
                ShowStatusText(msg, status);
            }
        }

        private void onFirmwareUpdateStateNotify(FirmwareUpdateState state)
        {
            this.ShowStatusText(Global.GetActivateStatusDescription(state));
        }

        /// <summary>
        /// Disonnect the meter 
        /// </summary>
        /// <param name="meter">Meter to disconnect</param>
        protected void Disonnectmeter(DeviceClass meter)
        {
            if (meter == null)
            {
                return;
            }
            //断开电表连接
            if (meter.connected == ConnectResult.ConnectOk)
            {
                this.showInformation("Disconnecting...");
                try
                {
                    if (meter.DisConnect(dlmsOper))
                    {
                        this.showInformation("Disconnect OK", en_state.en_normal, 1);
                        // Only a successful disconnect marks the global connection state as
                        // failed; a false return or an exception leaves it unchanged, and
                        // exceptions are shown rather than rethrown.
                        Global._connected = ConnectResult.ConnectFailed;
                    }
                }
                catch (Exception ex)
                {
                    this.showInformation(ex.Message, en_state.en_error, 0);
                }
            }
        }

        /// <summary>
        /// Runs on the UI thread. It rebuilds transferParam from the list, resets the retry counter
        /// and hands off to the worker thread.
        /// </summary>
        private void btn_Transfer_Click(object sender, EventArgs e)
        {
            setComponentEnable(false);
            try
            {
                txtMemo.Clear();
                SaveTransferParameters();
                // An empty queue only produces this message. The worker still starts, finds no
                // records and re-enables the controls.
                if (string.IsNullOrEmpty(transferParam))
                {
                    showInformation("Please set transfer parameters at first.", en_state.en_error, 0);
                }
                // Back to "no attempt yet", so the first AutoConnectAndResumeTransfer call
                // performs a full transfer rather than a resume.
                ResumeCount = -1;
                this.StartTransfer();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Starts StartTransferMany on a background thread, so the window does not keep the process
        /// alive. If a previous worker is still alive, no new thread is started.
        /// </summary>
        public void StartTransfer()
        {
            try
            {
                // A thread that was aborted but has not finished yet can still report IsAlive as
                // true; in that case nothing is started.
                if (thread == null || thread.ThreadState == ThreadState.Stopped || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(StartTransferMany);
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)//如果程序强制终止thread，但线程可能需要一段时间才能结束，此时thread.ThreadState的值会是WaitSleepJoin
            {
                showInformation("Error." + ex.Message.ToString(), en_state.en_error, 0);
                setComponentEnable(true);
            }
        }
        /// <summary>
        /// Makes up to three connection attempts and returns the result of the last one; an attempt
        /// that throws counts as a failure and the loop goes on. The very first attempt of a
        /// record's first pass connects immediately. Every other attempt first waits ResumeWaitTime
        /// seconds, and a connection the device still reports as open is closed before
        /// reconnecting.
        /// </summary>
        private ConnectResult ConnectMeter()
        {
            ConnectResult bRes = ConnectResult.ConnectFailed;

            for (int i = 0; i < 3; i++)
            {
                // Stops retrying once FormClosing has raised ResumeCount above the limit.
                if (ResumeCount > ResumeMaxCount)
                {
                    break;
                }
                try
                {
                    // ResumeCount 0 with i 0 is the initial connection of a fresh record, so no
                    // reconnect delay is needed there.
                    if (!(ResumeCount == 0 && i == 0))
                    {
                        WaitAutoConnect(i, ResumeWaitTime);
                    }
                    if (device.connected == ConnectResult.ConnectOk)
                    {
                        Disonnectmeter(device);
                    }

                    showInformation("Connect......", en_state.en_normal, 2);
                    // form.Connect runs on the UI thread via Invoke, and the worker blocks until
                    // bRes is assigned.
                    if (form.InvokeRequired)
                    {
                        this.Invoke(new MethodInvoker(delegate
                        {
                            bRes = form.Connect(device);
                        }));
                    }
                    else
                    {
                        bRes = form.Connect(device);
                    }

                    if (bRes == ConnectResult.ConnectOk)
                    {
                        showInformation("Connect to Meter " + Const.S_Succ, en_state.en_normal, 1);
                        break;
                    }
                    else
                    {
                        showInformation("Connect to Meter " + Const.S_Fail, en_state.en_error, 0);
                    }
                }
                catch (Exception ex)
                {
                    showInformation("Error:" + ex.Message, en_state.en_error, 0);
                }
            }
            // ConnectFailed is returned when all three attempts fail or the loop is cut short by
            // closing.
            return bRes;
        }

        /// <summary>
        /// Blocks the calling worker thread for about time seconds, updating the status text once
        /// per second; icount is not used. Time 0 returns at once, and a negative time shows one
        /// message and returns without sleeping.
        /// </summary>
        protected virtual void WaitAutoConnect(int icount, int time)
        {
            int iReadingTime = time;
            if (time == 0)
            {
                return;
            }
            showInformation("Resume transfer(" + ResumeCount.ToString() + ").Device is disconnect.Waiting for auto connect( " + time.ToString() + " seconds)");

            // Trace for time 3: it shows 3, 2, 1 and 0 and sleeps three times, leaving the loop
            // when the counter reaches -1. It exits early if closing raised ResumeCount.
            while (true)
            {
                if (ResumeCount > ResumeMaxCount)
                {
                    break;
                }
                ShowStatusText("Resume transfer(" + ResumeCount.ToString() + ").Device is disconnect.Waiting for auto connect( " + iReadingTime.ToString() + " seconds)");
                iReadingTime--;
                if (iReadingTime < 0)
                {
                    break;
                }
                Thread.Sleep(1000);
            }
        }
        /// <summary>
        /// Worker body. It processes the queued records in order and stops at the first record
        /// whose transfer gives up. Only parse errors are caught here. The controls are re-enabled
        /// at the end.
        /// </summary>
        public void StartTransferMany()
        {
            try
            {
            if (!string.IsNullOrEmpty(transferParam))
            {
                // The trailing ';' written by SaveTransferParameters yields a final empty record,
                // which fails the 11-field check below and is skipped.
                string[] ss = transferParam.Split(';');
                if (ss != null && ss.Length > 0)
                {
                    bool bfirst = true;
                    foreach (string s in ss)
                    {
                        string[] sp = s.Split('|');
                        // A record is used only if it has exactly 11 fields and non-empty octet
                        // flag, path and activate flag. An identifier or path containing '|' or
                        // ';' shifts the fields, so that record is skipped silently.
                        if (sp != null && sp.Length == 11 && !string.IsNullOrEmpty(sp[1]) && !string.IsNullOrEmpty(sp[2]) && !string.IsNullOrEmpty(sp[3]))
                        {
                            Identifier = sp[0];
                            bOctet = (sp[1] == "0") ? false : true;
                            filepath = sp[2];
                            bImageActivate = (sp[3] == "0") ? false : true;
                            // An empty numeric field becomes 0. A non-numeric field throws, which
                            // ends the run with its message.
                            if (string.IsNullOrEmpty(sp[4]))
                            {
                                waitTime = 0;
                            }
                            else
                            {
                                waitTime = Convert.ToInt32(sp[4]);
                            }

                            // The list stores these flags as "True"/"False", hence the
                            // case-insensitive comparison; any other text means false.
                            bImageblockSize = (sp[5].Equals("true", StringComparison.OrdinalIgnoreCase)) ? true : false;
                            if (string.IsNullOrEmpty(sp[6]))
                            {
                                ImageblockSize = 0;
                            }
                            else
                            {
                                ImageblockSize = Convert.ToInt32(sp[6]);
                            }

                            bMaxinfolengthtransmit = (sp[7].Equals("true", StringComparison.OrdinalIgnoreCase)) ? true : false;
                            if (string.IsNullOrEmpty(sp[8]))
                            {
                                Maxinfolengthtransmit = 0;
                            }
                            else
                            {
                                Maxinfolengthtransmit = Convert.ToInt32(sp[8]);
                            }

                            bMaxinfolengthreceive = (sp[9].Equals("true", StringComparison.OrdinalIgnoreCase)) ? true : false;
                            if (string.IsNullOrEmpty(sp[10]))
                            {
                                Maxinfolengthreceive = 0;
                            }
                            else
                            {
                                Maxinfolengthreceive = Convert.ToInt32(sp[10]);
                            }
                            // Each record starts with a fresh retry budget.
                            ResumeCount = -1;
                            // The pause uses the current record's wait time. For example, with a
                            // second record of wait 60, the worker sleeps 60 s after the first
                            // record finishes and before connecting for the second.
                            if (!bfirst)
                            {
                                showInformation("Waiting for next file transfer");
                                Thread.Sleep(waitTime * 1000);
                            }
                            bfirst = false;
                            showInformation(filepath);
                            // A record that exhausted its retries ends the whole run; the
                            // remaining records are not attempted.
                            if (!AutoConnectAndResumeTransfer())
                            {
                                break;
                            }
                            Disonnectmeter(device);
                        }

                    }
                }
            }
            }
            catch (FormatException ex)
            {
                showInformation("Error:" + ex.Message, en_state.en_error, 0);
            }
            catch (OverflowException ex)
            {
                showInformation("Error:" + ex.Message, en_state.en_error, 0);
            }

            // Not reached if another exception type escapes the try, for example when the thread
            // is aborted.
            setComponentEnable(true);
        }
        /// <summary>
        /// Auto connect to the device and resume upgrading.
        /// </summary>
        /// <returns></returns>
        public bool AutoConnectAndResumeTransfer()
        {
            // Each call consumes one unit of the retry budget. With ResumeMaxCount 3, calls made
            // at ResumeCount -1, 0, 1 and 2 proceed (becoming 0, 1, 2, 3); the next call logs the
            // failure and returns false. With ResumeMaxCount 0, only the initial transfer is
            // attempted.
            if (ResumeCount < ResumeMaxCount)
            {
                ResumeCount++;
                // Settings pass: runs when any of the three link settings is enabled, and it
                // repeats on every retry, not only the first.
                if (bImageblockSize || bMaxinfolengthtransmit || bMaxinfolengthreceive)
                {
                    ConnectResult resut = ConnectResult.ConnectFailed;
                    // An open connection is reused only if the meter still answers the
                    // meter-number read; otherwise a fresh connection is made.
                    if (device.connected != ConnectResult.ConnectOk)
                    {
                        resut = ConnectMeter();
                    }
                    else if (!CheckConnectedbyReadMeterNo())
                    {
                        resut = ConnectMeter();
                    }
                    else
                    {
                        resut = ConnectResult.ConnectOk;
                    }
                    if (resut == ConnectResult.ConnectOk)
                    {
                        if (bImageblockSize)
                        {
                            showInformation("Set ImageblockSize...", en_state.en_normal, 2);
                            // Writes attribute 2 of the image transfer object (class 18), the
                            // block size used for the image. A failed write is only reported, and
                            // the transfer still goes ahead.
                            DataItem item = new DataItem("ImageblockSize", "0.0.44.0.0.255", 18, 2, RegisterType.Undefined, "");
                            if (item.Set(dlmsOper, ImageblockSize, false))
                            {
                                showInformation("Set ImageblockSize success", en_state.en_normal, 1);
                            }
                            else
                            {
                                showInformation("Set ImageblockSize failed", en_state.en_error, 0);
                            }
                        }

                        if (bMaxinfolengthtransmit)
                        {
                            showInformation("Set Max info length transmit...", en_state.en_normal, 2);
                            // Object 0.0.22.0.0.255 with class 23 is the COSEM IEC HDLC setup.
                            // Attributes 5 and 6 are its maximum information field lengths for
                            // transmit and receive.
                            DataItem item = new DataItem("Max info length transmit", "0.0.22.0.0.255", 23, 5, RegisterType.Long, "");
                            if (item.Set(dlmsOper, Maxinfolengthtransmit, false))
                            {
                                showInformation("Set Max info length transmit success", en_state.en_normal, 1);
                            }
                            else
                            {
                                showInformation("Set Max info length transmit failed", en_state.en_error, 0);
                            }
                        }


                        if (bMaxinfolengthreceive)
                        {
                            showInformation("Set Max info length receive...", en_state.en_normal, 2);
                            DataItem item = new DataItem("Max info length receive", "0.0.22.0.0.255", 23, 6, RegisterType.Long, "");
                            if (item.Set(dlmsOper, Maxinfolengthreceive, false))
                            {
                                showInformation("Set Max info length receive success", en_state.en_normal, 1);
                            }
                            else
                            {
                                showInformation("Set Max info length receive failed", en_state.en_error, 0);
                            }
                        }

                    }
                    else
                    {
                        // Failing to connect for the settings pass ends this record at once,
                        // without using the remaining retry budget.
                        return false;
                    }
                    // The connection is closed and the link dropped for a second, so the transfer
                    // runs on a fresh connection made after the settings were written.
                    Disonnectmeter(device);
                    Thread.Sleep(1000);
                }

                // Connection for the transfer itself, chosen the same way as for the settings
                // pass.
                ConnectResult res = ConnectResult.ConnectFailed;
                if (device.connected != ConnectResult.ConnectOk)
                {
                    res = ConnectMeter();
                }
                else if (!CheckConnectedbyReadMeterNo())
                {
                    res = ConnectMeter();
                }
                else
                {
                    res = ConnectResult.ConnectOk;
                }

                if (res == ConnectResult.ConnectOk)
                {
                    // ResumeCount 0 means the first attempt for this record, so the image is sent
                    // from the start; higher counts call the resume variant.
                    if (ResumeCount == 0)
                    {
                        showInformation("Start image transfer...", en_state.en_normal, 2);
                        return Transfer();
                    }
                    else
                    {
                        showInformation("Resume transfer(" + ResumeCount.ToString() + ")...", en_state.en_normal, 2);
                        return ResumeTransfer();
                    }
                }
                else
                {
                    // A failed connection costs one retry and tries the whole sequence again;
                    // recursion depth is bounded by ResumeMaxCount.
                    return AutoConnectAndResumeTransfer();
                }
            }
            else
            {
                // Reached once the budget is spent, or at once after closing has raised
                // ResumeCount.
                showInformation("Image transfer failed", en_state.en_error, 0);
                return false;
            }
        }
        /// <summary>
        /// Checks the connection by reading attribute 2 of 0.0.96.1.0.255. Any non-null result
        /// value counts as connected; a null operator, a null reply or a null result all count as
        /// not connected.
        /// </summary>
        private bool CheckConnectedbyReadMeterNo()
        {
            if (dlmsOper != null)
            {
                SingleRegisterData obj = dlmsOper.GetDLMSService.Read(SmartSet.Common.Common.OBISCode2Hex("0.0.96.1.0.255"), "1", 0x02);
                if (obj != null)
                {
                    if (obj.Result != null)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The conversion applies only when bOctet is set and the identifier splits into exactly
        /// three '_' parts. For "A_xyz_B", the result is "A_" + OctetStringToString("xyz") + "_B".
        /// Any other shape, such as "A_B", is returned unchanged.
        /// </summary>
        protected string GetImageIdetifier(string imagId)
        {
            if (bOctet)
            {
                string[] sValues = imagId.Split('_');
                if (sValues.Length == 3)
                {
                    StringBuilder sb = new StringBuilder();
                    sb.Append(sValues[0]);
                    sb.Append("_");
                    sb.Append(Global.OctetStringToString(sValues[1]));
                    sb.Append("_");
                    sb.Append(sValues[2]);
                    return sb.ToString();
                }
            }
            return imagId;
        }
        /// <summary>
        /// Image transfer through the UpdateImage overload that takes a date, passing
        /// CustomDateTime.Zero; used when Active Image Now is off. -2 means there is no image
        /// transfer object.
        /// </summary>
        protected virtual int UpdateImageLater()
        {
            if (imageTransferClass != null)
            {
                string imgIndet = GetImageIdetifier(Identifier);
                return imageTransferClass.UpdateImage(filepath, imgIndet, CustomDateTime.Zero, dlmsOper, true, true);
            }
            return -2;
        }

        /// <summary>
        /// First full attempt for the current record. It hooks the state and progress callbacks
        /// before sending. Return code 0 is success; any other code is described via
        /// Global.GetUpdateErrInfo.
        /// </summary>
        protected virtual bool Transfer()
        {
            if (imageTransferClass != null)
            {
                // Reassigned on every attempt, so each retry reports to this form.
                imageTransferClass.onFirmwareUpdateStateNotify = onFirmwareUpdateStateNotify;
                imageTransferClass.onUpdateProcess = OnUpdateProcess;
                string imgIndet = GetImageIdetifier(Identifier);
                int errInt = -2;
                if (bImageActivate)
                {
                    errInt = imageTransferClass.UpdateImage(filepath, imgIndet, dlmsOper, true, true);
                }
                else
                {
                    errInt = UpdateImageLater();
                }
                if (errInt == 0)
                {
                    string msg = "Image transfer OK";
                    if (bImageActivate)
                    {
                        msg += ", meter will disconnect for upgrading.";
                    }
                    showInformation(msg, en_state.en_normal, 1);
                    return true;
                }
                else
                {
                    string upErrInfo = Global.GetUpdateErrInfo(errInt);
                    showInformation("Image transfer" + Const.S_Fail + ":" + upErrInfo, en_state.en_error, 0);
                    // While budget remains, failure hands back to AutoConnectAndResumeTransfer,
                    // which reconnects and, with ResumeCount now above 0, calls ResumeTransfer
                    // instead of restarting from scratch.
                    return ResumeCount < ResumeMaxCount ? AutoConnectAndResumeTransfer() : false;
                }
            }
            return false;
        }

        /// <summary>
        /// Counterpart of Transfer for retries: same callbacks, result handling and retry hand-off,
        /// but it calls the ResumeUpdateImage variants.
        /// </summary>
        protected virtual bool ResumeTransfer()
        {
            if (imageTransferClass != null)
            {
                imageTransferClass.onFirmwareUpdateStateNotify = onFirmwareUpdateStateNotify;
                imageTransferClass.onUpdateProcess = OnUpdateProcess;
                string imgIndet = GetImageIdetifier(Identifier);
                int errInt = -2;
                if (bImageActivate)
                {
                    errInt = imageTransferClass.ResumeUpdateImage(filepath, imgIndet, dlmsOper, true);
                }

                else
                {
                    errInt = ResumeUpdateImageLater();
                }

                if (errInt == 0)
                {
                    string msg = "Image transfer OK";
                    if (bImageActivate)
                    {
                        msg += ", meter will disconnect for upgrading.";
                    }
                    showInformation(msg, en_state.en_normal, 1);
                    return true;
                }
                else
                {
                    string upErrInfo = Global.GetUpdateErrInfo(errInt);
                    showInformation("Resume transfer " + Const.S_Fail + ":" + upErrInfo, en_state.en_error, 0);
                    return ResumeCount < ResumeMaxCount ? AutoConnectAndResumeTransfer() : false;
                }
            }
            return false;
        }

        /// <summary>
        /// Passes Identifier as typed, without GetImageIdetifier, together with
        /// CustomDateTime.Zero.
        /// </summary>
        protected virtual int ResumeUpdateImageLater()
        {
            if (imageTransferClass != null)
            {
                return imageTransferClass.ResumeUpdateImage(filepath, Identifier, CustomDateTime.Zero, dlmsOper, true);
            }
            return -2;
        }

        #region Methods
        /// <summary>
        /// 窗口载入事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void MeterResumeTransferForm_Load(object sender, EventArgs e)
        {
            // Applies a value set through MonitorLog before showing, then restores the saved queue
            // from the INI file.
            this.showLogToolStripMenuItem.Checked = this.bShowLog;
            ShowLog();
            LoadTransferParameters();
        }
        /// <summary>
        /// 主窗口关闭时，当前线程也终止
        /// </summary>
       
        private void MeterResumeTransferForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Raising the counter past the limit makes the wait loops, ConnectMeter and
            // AutoConnectAndResumeTransfer stop at their next check.
            ResumeCount = ResumeMaxCount + 10;
            if (thread != null)
            {
                // Abort raises ThreadAbortException in the worker, so StartTransferMany's catches
                // do not handle it and its final re-enable is skipped.
                thread.Abort();
            }
        }
        /// <summary>
        /// Choosing a .bin file immediately appends a queue row that snapshots all current
        /// parameter boxes. Cancelling the dialog adds nothing.
        /// </summary>
        private void btnFirmwareFile_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            dialog.Filter = "Upgrade files (*.bin)|*.bin";
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                this.tbFirmwareFile.Text = dialog.FileName;


                string ImageIdentifier = tbImageIdentifier.Text;
                string noOctet = ckNoOctet.Checked ? "True" : "False";

                string ActiveImageNow = ckActiveImageNow.Checked ? "True" : "False";
                string WaitTime = tbWaitTime.Text;

                // Each flag and its value share one sub-item as "True|1024". That is why a record
                // split on '|' has 11 fields although the list has 9 columns.
                string ImageblockSize = ckImageblockSize.Checked ? "True" + "|" + tbImageblockSize.Text : "False" + "|" + tbImageblockSize.Text;
                string Maxinfolengthtransmit = ckMaxinfolengthtransmit.Checked ? "True" + "|" + tbMaxinfolengthtransmit.Text : "False" + "|" + tbMaxinfolengthtransmit.Text;
                string Maxinfolengthreceive = ckMaxinfolengthreceive.Checked ? "True" + "|" + tbMaxinfolengthreceive.Text : "False" + "|" + tbMaxinfolengthreceive.Text;

                ListViewItem item = new ListViewItem();
                // Tag holds the zero-based insert position and Text the one-based row number shown
                // in the No. column.
                item.Tag = lvUpgrade.Items.Count;
                item.Text = (lvUpgrade.Items.Count + 1).ToString();
                item.SubItems.Add(ImageIdentifier);
                item.SubItems.Add(noOctet);
                item.SubItems.Add(tbFirmwareFile.Text);
                item.SubItems.Add(ActiveImageNow);
                item.SubItems.Add(WaitTime);
                item.SubItems.Add(ImageblockSize);
                item.SubItems.Add(Maxinfolengthtransmit);
                item.SubItems.Add(Maxinfolengthreceive);
                lvUpgrade.Items.Add(item);
            }

        }

        /// <summary>
        /// Removes every selected row and always clears the file path box, even when nothing is
        /// selected.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            tbFirmwareFile.Clear();
            if (lvUpgrade.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lvUpgrade.SelectedItems)
                {
                    lvUpgrade.Items.Remove(item);
                }
            }
        }
        /// <summary>
        /// 保存Image Transfer参数
        /// </summary>
        private void SaveTransferParameters()
        {
            // Rebuilds transferParam from the list and persists it with the resume settings. Any
            // exception, such as non-numeric resume text, is swallowed silently.
            IniFile iniF = new IniFile(Global.ConfigIniFilePath);
            try
            {
                string param = string.Empty;
                foreach (ListViewItem item in lvUpgrade.Items)
                {
                    // A row (ID1, True, C:\a.bin, True, 60, True|1024, True|1227, True|1227)
                    // becomes "ID1|1|C:\a.bin|1|60|True|1024|True|1227|True|1227".
                    string strTemp = item.SubItems[1].Text
                                       + "|" + (item.SubItems[2].Text == "True" ? "1" : "0")
                                       + "|" + item.SubItems[3].Text
                                       + "|" + (item.SubItems[4].Text == "True" ? "1" : "0")
                                       + "|" + item.SubItems[5].Text
                                       + "|" + item.SubItems[6].Text + "|" + item.SubItems[7].Text
                                       + "|" + item.SubItems[8].Text;
                    param += strTemp + ";";
                }
                // transferParam is assigned before the resume conversions. A bad resume value
                // therefore still leaves the new queue in memory, but it keeps the old
                // ResumeMaxCount/ResumeWaitTime and skips every INI write.
                transferParam = param;

                ResumeMaxCount = Convert.ToInt32(this.txResumeCount.Text);
                ResumeWaitTime = Convert.ToInt32(this.txResumeWaitTime.Text);

                // Stored under section MeterTransferMany, keys File, ResumeCount and
                // ResumeWaitTime.
                iniF.WriteString("MeterTransferMany", "File", param);
                iniF.WriteString("MeterTransferMany", "ResumeCount", this.txResumeCount.Text);
                iniF.WriteString("MeterTransferMany", "ResumeWaitTime", this.txResumeWaitTime.Text);
            }
            catch
            {
            }
            finally
            {
                iniF = null;
            }
        }
        /// <summary>
        /// 读取Image Transfer参数
        /// </summary>
        private void LoadTransferParameters()
        {
            // Restores queue rows from the INI File key. The list is cleared only when a non-empty
            // value exists, and any exception is swallowed.
            IniFile iniF = new IniFile(Global.ConfigIniFilePath);
            try
            {
                string param = iniF.ReadString("MeterTransferMany", "File", "");
                if (!string.IsNullOrEmpty(param))
                {
                    string[] sParam = param.Split(';');
                    lvUpgrade.Items.Clear();
                    if (sParam != null && sParam.Length > 0)
                    {
                        foreach (string s in sParam)
                        {
                            string[] sp = s.Split('|');
                            // Stricter than StartTransferMany: a record with an empty wait time is
                            // dropped when loading, whereas the worker would accept it and use 0.
                            if (sp != null && sp.Length == 11 && !string.IsNullOrEmpty(sp[1]) && !string.IsNullOrEmpty(sp[2]) && !string.IsNullOrEmpty(sp[3]) && !string.IsNullOrEmpty(sp[4]))
                            {
                                string ImageIdentifier = sp[0];
                                // Converts the stored 0/1 flags back to the "False"/"True" text
                                // that SaveTransferParameters expects; any value other than "0"
                                // becomes "True".
                                string noOctet = sp[1] == "0" ? "False" : "True";
                                string filepath = sp[2];
                                string ActiveImageNow = sp[3] == "0" ? "False" : "True";
                                string WaitTime = sp[4];
                                string ImageblockSize = sp[5] + "|" + sp[6];
                                string Maxinfolengthtransmit = sp[7] + "|" + sp[8];
                                string Maxinfolengthreceive = sp[9] + "|" + sp[10];
                                ListViewItem item = new ListViewItem();
                                item.Tag = lvUpgrade.Items.Count;
                                item.Text = (lvUpgrade.Items.Count + 1).ToString();
                                item.SubItems.Add(ImageIdentifier);
                                item.SubItems.Add(noOctet);
                                item.SubItems.Add(filepath);
                                item.SubItems.Add(ActiveImageNow);
                                item.SubItems.Add(WaitTime);
                                item.SubItems.Add(ImageblockSize);
                                item.SubItems.Add(Maxinfolengthtransmit);
                                item.SubItems.Add(Maxinfolengthreceive);

                                lvUpgrade.Items.Add(item);
                            }

                        }
                    }
                }
            }
            catch
            {
            }
            finally
            {
                iniF = null;
            }
        }

        #endregion
    }
}
