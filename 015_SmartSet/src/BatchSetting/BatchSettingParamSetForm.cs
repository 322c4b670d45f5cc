/*
 * Loads a tree of meter parameters from a .conf or .xml file and writes them to a connected
 * device, either node by node or as one Set-With-List XML request. Import fills treeView1 through
 * BatchSettingParamExportClass. Set starts a background thread that connects through MainFormGPRS
 * when the device is not connected, then marshals the tree walk onto the UI thread. Set-With-List
 * runs the same connect step after building and checking its XML. The bStop flag, raised by the
 * Stop button, is polled between nodes and cleared when a run ends, while setComponentEnable locks
 * the other buttons for the run. Two RichTextBoxes hold the operation log and the sent/received
 * frame log, and the status-bar label and progress bar report messages and progress.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using SmartSet.Common.Forms;
using Utils;
using System.Xml;
using SmartSet.Forms;
using SmartSet.Forms.Configure;
using BLL;
using System.Resources;
using Melsazo.DLMS;

namespace SmartSet.BatchSetting
{
    public class BatchSettingParamSetForm : BasicForm
    {
        /// <summary>
        /// Operator handed to SetByTreeNode for per-node writes and used directly by
        /// DirectlySendAndRecvXml for the Set-With-List exchange.
        /// </summary>
        private BLL.DLMSOperator Dlmsoper;
        private SmartSet.Forms.Configure.DeviceClass device;
        /// <summary>
        /// Owner form whose Connect opens the link to the device; it is always invoked on the owner
        /// form's own thread.
        /// </summary>
        private MainFormGPRS form;
        /// <summary>
        /// Helper that fills the tree from an imported file and turns tree nodes into device writes
        /// or Set-With-List XML elements.
        /// </summary>
        private BatchSettingParamExportClass myClass;

        /// <summary>
        /// True when the imported file name ends in .xml (case-insensitive). It tells
        /// FillTreeView_ByLoadXml which of the two file formats offered by Import it is reading.
        /// </summary>
        private bool bXml = true;

        /// <summary>
        /// bMonitor
        /// </summary>
        private bool bMonitor = true;

        /// <summary>
        /// bShowLog
        /// </summary>
        private bool bShowLog = true;

        /// <summary>
        /// Stores the shared operator, owner form and device, then registers three callbacks on
        /// BasicForm so status text, progress steps and firmware-update percentages all reach this
        /// form's status bar.
        /// </summary>
        public BatchSettingParamSetForm(BLL.DLMSOperator _dlmsOper, MainFormGPRS _form, SmartSet.Forms.Configure.DeviceClass _device)
        {
            // Must run first, because AddLogStatusButton adds its button to the statusbar created
            // here.
            InitializeComponent();
            this.Dlmsoper = _dlmsOper;
            this.device = _device;
            this.form = _form;

            this.myClass = new BatchSettingParamExportClass();

            this.SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            this.SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
            this.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));

            AddLogStatusButton();
        }

        /// <summary>
        ///显示消息的
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="status"></param>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            // Re-enters itself on the UI thread and returns, so everything below runs only on the
            // thread that owns txtMemo.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    showInformation(msg, status, iType);
                }));
                return;
            }

            // Bounds the log. Once it holds more than 10000 lines, the oldest 100 are dropped in
            // one batch. For example, 10001 lines become 9901, and no further trimming happens
            // until the count passes 10000 again.
            int maxLines = 10000;
            int linesToRemove = 100; //多余的行数
            //控制行数
            if (txtMemo.Lines.Length > maxLines)
            {
                string[] currentL = txtMemo.Lines;
                string[] newL = new string[currentL.Length - linesToRemove];
                Array.Copy(currentL, linesToRemove, newL, 0, newL.Length);
                txtMemo.Lines = newL;
            }

            // Text colour follows the state: normal is green, warning is dark orange, error is
            // dark red and anything else is black. The background follows iType: 0 is light yellow
            // (used for failures), 1 is azure (used for successes) and any other value is light
            // gray.
            txtMemo.SelectionColor = status == en_state.en_normal ? Color.Green : status == en_state.en_warning ? Color.DarkOrange : status == en_state.en_error ? Color.DarkRed : Color.Black;
            txtMemo.SelectionBackColor = (iType == 0) ? Color.LightYellow : (iType == 1) ? Color.Azure : Color.LightGray;
            // An empty or null message still appends a line break below. Set-With-List uses this
            // to insert blank spacer lines.
            if (!string.IsNullOrEmpty(msg))
            {
                txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);//
            }

            txtMemo.AppendText("\r\n");
            txtMemo.ScrollToCaret();

            // The status bar gets only the first line of a multi-line message. For example, "Get
            // XML of Set-With-List OK.\n\n---..." shows as "Get XML of Set-With-List OK.". A
            // message that starts with "\n" has index 0 and is shown whole.
            string msg1 = msg;
            if (!string.IsNullOrEmpty(msg))
            {
                int iIndex = msg.IndexOf("\n");
                if (iIndex > 0)
                {
                    msg1 = msg.Substring(0, iIndex);
                }
            }
            this.ShowStatusText(msg1, status);
        }

        /// <summary>
        /// 增加状态栏里面的按钮
        /// </summary>
        private void AddLogStatusButton()
        {
            // Builds the Log drop-down at run time and appends it to the status bar after the
            // items added by InitializeComponent.
            this.sbtn_Log = new System.Windows.Forms.ToolStripDropDownButton();
            this.showLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();

            this.statusbar.Items.Add(this.sbtn_Log);

            // 
            // sbtn_Log
            // 
            this.sbtn_Log.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.sbtn_Log.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem});
            // The icon is read from the resources of BatchSettingParamExportForm, not from this
            // form's own resources.
            this.sbtn_Log.Image = ((System.Drawing.Image)(new ResourceManager(typeof(BatchSettingParamExportForm)).GetObject("sbtn_Log.Image")));
            this.sbtn_Log.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sbtn_Log.Name = "sbtn_Log";
            this.sbtn_Log.Size = new System.Drawing.Size(29, 20);
            this.sbtn_Log.Text = "Log";

            // 
            // showLogToolStripMenuItem
            // 
            this.showLogToolStripMenuItem.Checked = true;
            this.showLogToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.showLogToolStripMenuItem.Name = "showLogToolStripMenuItem";
            this.showLogToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.showLogToolStripMenuItem.Text = "Show log";
            this.showLogToolStripMenuItem.Click += new System.EventHandler(this.showLogToolStripMenuItem_Click);
            // 
            // monitorToolStripMenuItem
            // 
            this.monitorToolStripMenuItem.Checked = true;
            this.monitorToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.monitorToolStripMenuItem.Name = "monitorToolStripMenuItem";
            this.monitorToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.monitorToolStripMenuItem.Text = "Monitor";
            this.monitorToolStripMenuItem.Click += new System.EventHandler(this.monitorToolStripMenuItem_Click);
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
        }

        /// <summary>
        /// 清除内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Empties both the operation log and the frame log.
            this.txtMemo.Clear();
            this.rtb_Log.Clear();
        }

        /// <summary>
        /// 时时监控内容
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the check mark and mirrors it into bMonitor. While it is off, SendDataLog and
            // ReceiveDataLog discard frames rather than holding them back.
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        /// <summary>
        /// 是否显示日志
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Flips the check mark, mirrors it into bShowLog and applies it at once by showing or
            // hiding the whole log tab control.
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            ShowLog();
        }

        private void ShowLog()
        {
            this.tabLog.Visible = bShowLog;
        }

        /// <summary>
        /// Only stores bShowLog; tabLog visibility changes at the next ShowLog call.
        /// </summary>
        public bool MonitorLog
        {
            set { this.bShowLog = value; }
        }

        /// <summary>
        /// While Global.IsReadProfile is set, the counter climbs by one per call and the bar
        /// advances by 5 once it passes 40. RecvCount then resets to 0, so the bar moves once every
        /// 41 calls.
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
        /// Marshals onto the status bar's thread when needed. When already on that thread, it also
        /// pumps pending messages so the label repaints during long work on the UI thread.
        /// </summary>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker(() =>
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
        ///显示消息状态
        /// </summary>
        /// <param name="message"></param>
        /// <param name="state"></param>
        public void ShowStatusMessage(string message, en_state state)
        {
            // Errors show in bold red at 10pt, warnings in bold blue at 10pt, and every other
            // state in regular black at 9pt. A new Font is created on each call.
            switch (state)
            {
                case en_state.en_error:
                    sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10F, System.Drawing.FontStyle.Bold);
                    sl_text.ForeColor = System.Drawing.Color.Red;
                    break;
                case en_state.en_warning:
                    sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 10F, System.Drawing.FontStyle.Bold);
                    sl_text.ForeColor = System.Drawing.Color.Blue;
                    break;
                default:
                    sl_text.Font = new System.Drawing.Font(new System.Drawing.FontFamily("Arial"), 9F);
                    sl_text.ForeColor = System.Drawing.Color.Black;
                    break;
            }
            sl_text.Text = message;
        }

        /// <summary>
        /// 进展百分比
        /// </summary>
        /// <param name="val">0：隐藏；其他：增加该值</param>
        public void RecvSubFormProgress(int val)
        {
            // A val of 0 hides the bar, and any other value advances it. The call is marshalled to
            // the status bar's thread when needed.
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker(() =>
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
        ///  进度条指定位置的进度
        /// </summary>
        /// <param name="val"></param>
        public void ProgressPos(int val)
        {
            if (sb_rgbar != null)
            {
                // Hiding parks the bar at Maximum, so the next nonzero call sees a full bar and
                // restarts it from Minimum.
                if (val == 0)
                {
                    sb_rgbar.Visible = false;
                    sb_rgbar.Value = sb_rgbar.Maximum;
                }
                else
                {
                    sb_rgbar.Visible = true;
                    // Wraps a full bar back to the start before stepping. With Maximum 100, a bar
                    // at 100 given val 5 resets to 0 and then shows 5. Increment keeps the value
                    // within Minimum and Maximum.
                    if (sb_rgbar.Value == sb_rgbar.Maximum)
                    {
                        sb_rgbar.Value = sb_rgbar.Minimum;
                    }
                    sb_rgbar.Increment(val);
                }

                Application.DoEvents();
            }
        }

        /// <summary>
        ///  固件升级进度
        /// </summary>
        /// <param name="val"></param>
        public void RecvUpdateProcess(int val)
        {
            // The bar stays visible below 100% and hides at 100 or more. Value is assigned
            // directly, so val must lie within the bar's range, or WinForms throws. The method
            // does not marshal, so callers must be on the UI thread.
            if (val < 100)
            {
                this.sb_rgbar.Visible = true;
            }
            else
            {
                this.sb_rgbar.Visible = false;
            }

            this.sb_rgbar.Value = val;
            this.RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);
            Application.DoEvents();
        }

        /// <summary>
        /// Logs an outgoing frame in red, marshalled onto rtb_Log's thread when needed.
        /// </summary>
        public void OnSendData(string cmd)
        {
            if (rtb_Log.InvokeRequired)
            {
                rtb_Log.Invoke(new MethodInvoker(() =>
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
        /// Logs an incoming frame in green, marshalled onto rtb_Log's thread when needed.
        /// </summary>
        public void OnReceiveData(string cmd)
        {
            if (rtb_Log.InvokeRequired)
            {
                rtb_Log.Invoke(new MethodInvoker(() =>
                {
                    ReceiveDataLog(cmd);
                }));
            }
            else
            {
                ReceiveDataLog(cmd);
            }
        }

        private void ReceiveDataLog(string cmd)
        {
            // Frames are dropped while the form is hidden or monitoring is off. Write errors are
            // logged and swallowed, so a display problem never interrupts the exchange that
            // produced the frame.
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

        /// <summary>
        /// 设置节点
        /// </summary>
        /// <param name="treeNodeCollection"></param>
        private void SetTreeViewNodes(TreeNodeCollection treeNodeCollection)
        {
            // Walks the tree depth-first and writes every node that carries a NodeClass with a
            // baseClass. Nodes without a NodeClass Tag are skipped, and so are their children.
            if (treeNodeCollection == null)
            {
                return;
            }

            string strErr = string.Empty;
            foreach (TreeNode tvNode in treeNodeCollection)
            {
                // Checked before each node. Returning ends only this level, but each enclosing
                // level checks the flag again on its next node, so the whole walk unwinds.
                if (this.bStop)
                {
                    return;
                }

                try
                {
                    if (tvNode.Tag is NodeClass)
                    {
                        NodeClass nodeClass = (NodeClass)tvNode.Tag;
                        // Nodes without baseClass are only groups, so their children are searched
                        // instead.
                        if (nodeClass.baseClass == null)//此时只是具体的某一项，需要向下找到类，再设置
                        {
                            SetTreeViewNodes(tvNode.Nodes);
                        }
                        else
                        {
                            // A node with a baseClass is handed to the helper as one unit, which
                            // performs the write and reports into txtMemo. Its children are not
                            // visited here.
                            myClass.SetByTreeNode(tvNode, txtMemo, Dlmsoper);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failing node is reported in red on yellow, and the loop goes on with its
                    // siblings.
                    showInformation("Set " + tvNode.Text + " failed:" + ex.Message, en_state.en_error, 0);
                }
            }
        }

        private void ShowSetInformation(string Item, bool rlt)
        {
            // Example: Item "Clock" with rlt false logs "Set Clock......[Failed]" as an error on a
            // light-yellow background. With rlt true it logs "[Success]" on azure.
            showInformation("Set " + Item + "......[" + (rlt ? "Success" : "Failed") + "]", rlt ? en_state.en_normal : en_state.en_error, rlt ? 1 : 0);
        }

        private void BatchSettingParamExportForm_Load(object sender, EventArgs e)
        {
            // Removes the tree built by InitializeComponent, so nothing can be set until a file is
            // imported.
            treeView1.Nodes.Clear();
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void rbCollapseAll_CheckedChanged(object sender, EventArgs e)
        {
            this.treeView1.CollapseAll();
        }

        private void rbExpandAll_CheckedChanged(object sender, EventArgs e)
        {
            this.treeView1.ExpandAll();
        }
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the click. Set only launches the worker, so End
            // runs right away, not when the writes finish.
            Global.Start(sender as Button, this);
            try
            {
                this.Set();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void Set()
        {
            // Both logs are cleared on every click, even when a worker is already running and no
            // new one is started.
            this.txtMemo.Clear();
            this.rtb_Log.Clear();

            string strErr = string.Empty;
            try
            {
                // Starts a worker only if there is none or the previous one has finished, so at
                // most one run is active at a time.
                if (thread == null || thread.ThreadState == System.Threading.ThreadState.Stopped || thread.ThreadState == System.Threading.ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadStart));
                    // A background thread does not keep the process alive when the application
                    // exits.
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                showInformation("Set error." + ex.Message.ToString(), en_state.en_error, 2);
            }
        }

        private void ThreadStart()
        {
            try
            {
                setComponentEnable(false);
                // Clears any Stop left over from an earlier click so it cannot cancel this run.
                bStop = false;

                showInformation("Start Setting...", en_state.en_normal, 2);
                // Connects through the owner form on its own thread, then reads the outcome from
                // device.connected. On failure the run ends before touching the tree.
                if (device.connected != ConnectResult.ConnectOk)
                {
                    showInformation("Connecting....", en_state.en_normal, 2);
                    // Sends the device's connection status messages to this form's status bar.
                    device.onDelegateRecState = new DelegateRecvState(RecvSubFormMessageState);
                    //设备连接
                    if (form.InvokeRequired)
                    {
                        form.Invoke(new MethodInvoker(() =>
                        {
                            form.Connect(device);
                        }));
                    }
                    else
                    {
                        form.Connect(device);
                    }

                    if (device.connected == ConnectResult.ConnectOk)
                    {
                        showInformation("Connect OK", en_state.en_normal, 1);
                    }
                    else
                    {
                        showInformation("Connect Failed.", en_state.en_error, 0);
                        return;
                    }
                }

                // A Stop pressed during connection ends the run before any node is written.
                if (this.bStop)
                {
                    return;
                }

                // The tree walk is marshalled onto the UI thread, and this worker blocks until it
                // returns.
                SetTreeView();
                showInformation("Set Finished!", en_state.en_normal, 2);
            }
            catch (Exception ex)
            {
                showInformation("Set Exception:" + ex.Message.ToString(), en_state.en_error, 2);
            }
            finally
            {
                // Runs on every exit path, including a failed connection and Stop, so the buttons
                // are always restored and bStop is always cleared.
                ThreadExit();
                this.bStop = false;
                setComponentEnable(true);
            }
        }

        private void setComponentEnable(bool isEnable)
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    setComponentEnable(isEnable);
                }));
                return;
            }

            // Stop is enabled exactly when the other controls are disabled, and the reverse.
            this.gbCollapseExpand.Enabled = isEnable;
            this.btn_Set.Enabled = isEnable;
            this.btn_exit.Enabled = isEnable;
            this.btnLoad.Enabled = isEnable;
            this.btnSetWithList.Enabled = isEnable;

            this.btnStop.Enabled = !isEnable;
        }

        /// <summary>
        /// Disables the controls from any thread by re-entering on the UI thread.
        /// </summary>
        private void ThreadBeginButton()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ThreadBeginButton();
                }));
                return;
            }

            setComponentEnable(false);
        }

        /// <summary>
        /// Re-enables the controls from any thread by re-entering on the UI thread.
        /// </summary>
        private void ThreadExit()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    ThreadExit();
                }));
                return;
            }

            setComponentEnable(true);
        }

        private void SetTreeView()
        {
            // Re-invokes on the UI thread because the traversal reads treeView1 and writes to
            // txtMemo.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetTreeView();
                }));
                return;
            }

            SetTreeViewNodes(this.treeView1.Nodes);
        }

        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = "Config files of Ciphered (*.conf)|*.conf|Config files (*.xml)|*.xml";
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    this.setComponentEnable(false);
                    // Loading cannot be stopped, so Stop is kept disabled as well.
                    this.btnStop.Enabled = false;

                    showInformation("Loading......", en_state.en_normal, 2);
                    bXml = openFileDialog.FileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase);
                    // Fills treeView1 from the chosen file; the bXml flag selects how the file is
                    // read.
                    myClass.FillTreeView_ByLoadXml(treeView1, openFileDialog.FileName, bXml);
                    showInformation("Load OK.Path:" + openFileDialog.FileName, en_state.en_normal, 1);
                }
                catch (Exception ex)
                {
                    showInformation("Load failed:" + ex.Message, en_state.en_error, 0);
                }
                finally
                {
                    // Restores the controls, which also disables Stop again.
                    this.setComponentEnable(true);
                }
            }
        }

        private void btnStop_Click(object sender, EventArgs e)
        {
            this.bStop = true;
        }

        private void treeView1_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            // Cancels every check change that raises this event, so users cannot toggle the check
            // boxes.
            e.Cancel = true;
        }

        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            // Selection is blocked; double-clicking a node is how its details are viewed.
            e.Cancel = true;
        }

        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Replaces the operation log with the node's tooltip text when it has one, otherwise
            // with the node's label.
            if (e.Node != null)
            {
                txtMemo.Clear();
                string str = e.Node.Text;
                if (!string.IsNullOrEmpty(e.Node.ToolTipText))
                {
                    str = e.Node.ToolTipText;
                }
                txtMemo.Text = str;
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

        #region SetWithList
        /// <summary>
        /// Calls ThreadStart_SetWithList directly, so the whole build-connect-send sequence runs on
        /// the UI thread inside the Global.Start/End bracket.
        /// </summary>
        private void btnSetWithList_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                this.ThreadStart_SetWithList();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Mirrors Set: clears both logs and starts ThreadStart_SetWithList on a background thread
        /// only when no worker is alive.
        /// </summary>
        private void SetWithList()
        {
            this.txtMemo.Clear();
            this.rtb_Log.Clear();

            string strErr = string.Empty;
            try
            {
                if (thread == null || thread.ThreadState == System.Threading.ThreadState.Stopped || thread.ThreadState == System.Threading.ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new System.Threading.Thread(new System.Threading.ThreadStart(ThreadStart_SetWithList));
                    thread.IsBackground = true;
                    thread.Start();
                }
            }
            catch (Exception ex)
            {
                showInformation("Set error." + ex.Message.ToString(), en_state.en_error, 2);
            }
        }

        /// <summary>
        /// Collects attribute and value elements from the tree, wraps them into one request,
        /// validates the count, connects if needed, and sends everything in a single exchange.
        /// </summary>
        private void ThreadStart_SetWithList()
        {
            try
            {
                setComponentEnable(false);
                bStop = false;

                showInformation("Start Set-With-List...", en_state.en_normal, 2);
                XmlDocument xmldoc = new XmlDocument();
                List<XmlElement> lstAttribute = new List<XmlElement>();
                List<XmlElement> lstValue = new List<XmlElement>();
                // The lists are filled in place on the UI thread, then passed to
                // GetXml_SetWithList to build the request root.
                SetTreeView_SetWithList(xmldoc, lstAttribute, lstValue);
                // Empty message, used only to insert a blank line into the log.
                showInformation("", en_state.en_normal, 2);
                XmlElement root = myClass.GetXml_SetWithList(xmldoc, lstAttribute, lstValue);
                showInformation("Get XML of Set-With-List OK.\n\n" + "-------------------" + " " + " Set-With-List XML " + " " + "-------------------" + " " + "\n\n" + Global.ShowFormatXml(root.OuterXml), en_state.en_normal, 1);
                // At most 16 attributes may be sent in one request. For example, 17 logs
                // "Count>16. (17)" and nothing is sent. Both count checks come before connecting,
                // so an invalid list never opens a connection.
                if (lstAttribute.Count > 16)
                {
                    showInformation("Set-With-List Error:Count>16. (" + lstAttribute.Count.ToString() + ")", en_state.en_error, 0);
                    return;
                }
                if (lstAttribute.Count == 0)
                {
                    showInformation("Set-With-List Error:list is null.", en_state.en_error, 0);
                    return;
                }
                if (device.connected != ConnectResult.ConnectOk)
                {
                    showInformation("Connecting....", en_state.en_normal, 2);
                    device.onDelegateRecState = new DelegateRecvState(RecvSubFormMessageState);
                    //设备连接
                    if (form.InvokeRequired)
                    {
                        form.Invoke(new MethodInvoker(() =>
                        {
                            form.Connect(device);
                        }));
                    }
                    else
                    {
                        form.Connect(device);
                    }

                    if (device.connected == ConnectResult.ConnectOk)
                    {
                        showInformation("Connect OK", en_state.en_normal, 1);
                    }
                    else
                    {
                        showInformation("Connect Failed.", en_state.en_error, 0);
                        return;
                    }
                }

                if (this.bStop)
                {
                    return;
                }
                // The whole request goes out as one XML string, and the reply XML is formatted and
                // logged below.
                string strXml = Dlmsoper.DirectlySendAndRecvXml(root.OuterXml);
                showInformation("", en_state.en_normal, 2);
                showInformation("Send XML of Set-With-List OK.\n\n" + "-------------------" + "Recvive XML" + "-------------------" + " " + "\n\n" + Global.ShowFormatXml(strXml), en_state.en_normal, 1);

                showInformation(" Set-With-List Finished!", en_state.en_normal, 2);
            }
            catch (Exception ex)
            {
                showInformation(" Set-With-List Exception:" + ex.Message.ToString(), en_state.en_error, 2);
            }
            finally
            {
                // Restores the buttons and clears bStop on every exit path, as in ThreadStart.
                ThreadExit();
                this.bStop = false;
                setComponentEnable(true);
            }
        }

        private void SetTreeView_SetWithList(XmlDocument xmldoc, List<XmlElement> lstAttribute, List<XmlElement> lstValue)
        {
            // Re-invokes on the UI thread. The caller still sees the results because the same list
            // objects are filled in place.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(() =>
                {
                    SetTreeView_SetWithList(xmldoc, lstAttribute, lstValue);
                }));
                return;
            }

            SetTreeViewNodes_SetWithList(this.treeView1.Nodes, xmldoc, ref lstAttribute, ref lstValue);
        }

        /// <summary>
        /// Same depth-first walk and stop rule as SetTreeViewNodes, but each writable node adds its
        /// elements to the lists instead of writing to the device.
        /// </summary>
        private void SetTreeViewNodes_SetWithList(TreeNodeCollection treeNodeCollection, XmlDocument xmldoc, ref List<XmlElement> lstAttribute, ref List<XmlElement> lstValue)
        {
            if (treeNodeCollection == null)
            {
                return;
            }

            string strErr = string.Empty;
            foreach (TreeNode tvNode in treeNodeCollection)
            {
                if (this.bStop)
                {
                    return;
                }

                try
                {
                    if (tvNode.Tag is NodeClass)
                    {
                        NodeClass nodeClass = (NodeClass)tvNode.Tag;
                        if (nodeClass.baseClass == null)//此时只是具体的某一项，需要向下找到类，再设置
                        {
                            SetTreeViewNodes_SetWithList(tvNode.Nodes, xmldoc, ref lstAttribute, ref lstValue);
                        }
                        else
                        {
                            // Appends this node's attribute and value elements to the two lists,
                            // built with xmldoc.
                            myClass.GetXmlAttributeValue_SetWithList(tvNode, txtMemo, xmldoc, Dlmsoper, ref lstAttribute, ref lstValue);
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A node that fails is reported and left out, and the remaining nodes are
                    // still collected.
                    showInformation("Get XML of Set-With-List (" + tvNode.Text + ") failed:" + ex.Message, en_state.en_error, 0);
                }
            }
        }
        #endregion SetWithList

        #region Designer

        private System.Windows.Forms.ToolStripDropDownButton sbtn_Log;//状态栏增加Log按钮
        private System.Windows.Forms.ToolStripMenuItem showLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        /// <summary>
        /// Counter used by RecvShowPrgress to space out progress steps.
        /// </summary>
        public int RecvCount = 0;//接收数据包计数
        /// <summary>
        /// Worker thread for Set or SetWithList; its state decides whether a new run may start.
        /// </summary>
        private System.Threading.Thread thread; //一个线程
        /// <summary>
        /// Set by Stop, polled between tree nodes and after connecting, and reset at the start and
        /// end of each run.
        /// </summary>
        private bool bStop = false;//是否退出
        private System.ComponentModel.IContainer components;
        protected StatusStrip statusbar;
        protected ToolStripStatusLabel sl_meter;
        protected ToolStripStatusLabel sl_midd;
        /// <summary>
        /// Status text label styled by ShowStatusMessage.
        /// </summary>
        protected ToolStripStatusLabel sl_text;
        /// <summary>
        /// Progress bar driven by ProgressPos and RecvUpdateProcess.
        /// </summary>
        protected ToolStripProgressBar sb_rgbar;
        private ToolStripDropDownButton tsddb_Help;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private SplitContainer splitContainer1;
        private TabControl tabControl1;
        private TabPage pagParam;
        private Panel pnl_Bottom;
        protected System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.Button btn_exit;
        /// <summary>
        /// Holds both log pages; ShowLog toggles its visibility.
        /// </summary>
        private TabControl tabLog;
        private TabPage pagOperLog;
        /// <summary>
        /// Operation log. It is also handed to the helper methods that write into it and is trimmed
        /// by showInformation past 10000 lines.
        /// </summary>
        private RichTextBox txtMemo;
        private TabPage pagPduLog;
        /// <summary>
        /// Frame log written by SendDataLog and ReceiveDataLog.
        /// </summary>
        private RichTextBox rtb_Log;
        /// <summary>
        /// Parameter tree. Each node's Tag holds a NodeClass that tells the walks whether the node
        /// is a group or a writable item.
        /// </summary>
        private TreeView treeView1;
        private GroupBox gbCollapseExpand;
        private RadioButton rbCollapseAll;
        private RadioButton rbExpandAll;
        protected System.Windows.Forms.Button btnLoad;
        protected System.Windows.Forms.Button btnStop;
        protected System.Windows.Forms.Button btnSetWithList;

       

        /// <summary>
        /// Builds the layout. The parameter tree starts with a small Clock tree whose nodes have no
        /// Tag, and the Load handler clears it. The status bar gets its message label, progress bar
        /// and hidden help items. The tree cancels check and selection changes and handles
        /// double-click. The Set-With-List button starts hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchSettingParamSetForm));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Date Time");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Day Light Begin");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Day Light End");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Time Setup", new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3});
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Clock", new System.Windows.Forms.TreeNode[] {
            treeNode4});
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.sl_meter = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_midd = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_text = new System.Windows.Forms.ToolStripStatusLabel();
            this.sb_rgbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsddb_Help = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.pagParam = new System.Windows.Forms.TabPage();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.pnl_Bottom = new System.Windows.Forms.Panel();
            this.btnSetWithList = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.gbCollapseExpand = new System.Windows.Forms.GroupBox();
            this.rbExpandAll = new System.Windows.Forms.RadioButton();
            this.rbCollapseAll = new System.Windows.Forms.RadioButton();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_exit = new System.Windows.Forms.Button();
            this.tabLog = new System.Windows.Forms.TabControl();
            this.pagOperLog = new System.Windows.Forms.TabPage();
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.pagPduLog = new System.Windows.Forms.TabPage();
            this.rtb_Log = new System.Windows.Forms.RichTextBox();
            this.statusbar.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.pagParam.SuspendLayout();
            this.pnl_Bottom.SuspendLayout();
            this.gbCollapseExpand.SuspendLayout();
            this.tabLog.SuspendLayout();
            this.pagOperLog.SuspendLayout();
            this.pagPduLog.SuspendLayout();
            this.SuspendLayout();
            // 
            // statusbar
            // 
            this.statusbar.BackColor = System.Drawing.SystemColors.Control;
            this.statusbar.Font = new System.Drawing.Font("Arial", 9F);
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl_meter,
            this.sl_midd,
            this.sl_text,
            this.sb_rgbar,
            this.tsddb_Help,
            this.toolStripStatusLabel1});
            this.statusbar.Location = new System.Drawing.Point(0, 540);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(784, 22);
            this.statusbar.TabIndex = 20;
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
            this.sl_midd.Size = new System.Drawing.Size(643, 17);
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
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl1);
            this.splitContainer1.Panel1.Controls.Add(this.pnl_Bottom);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabLog);
            this.splitContainer1.Size = new System.Drawing.Size(784, 540);
            this.splitContainer1.SplitterDistance = 441;
            this.splitContainer1.TabIndex = 22;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pagParam);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(782, 393);
            this.tabControl1.TabIndex = 8;
            // 
            // pagParam
            // 
            this.pagParam.BackColor = System.Drawing.SystemColors.Control;
            this.pagParam.Controls.Add(this.treeView1);
            this.pagParam.Location = new System.Drawing.Point(4, 25);
            this.pagParam.Name = "pagParam";
            this.pagParam.Padding = new System.Windows.Forms.Padding(3);
            this.pagParam.Size = new System.Drawing.Size(774, 364);
            this.pagParam.TabIndex = 0;
            this.pagParam.Text = "Parameters Information";
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.SystemColors.Control;
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(3, 3);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "节点2";
            treeNode1.Text = "Date Time";
            treeNode2.Checked = true;
            treeNode2.Name = "节点4";
            treeNode2.Text = "Day Light Begin";
            treeNode3.Checked = true;
            treeNode3.Name = "节点5";
            treeNode3.Text = "Day Light End";
            treeNode4.ForeColor = System.Drawing.Color.Purple;
            treeNode4.Name = "节点1";
            treeNode4.NodeFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            treeNode4.Text = "Time Setup";
            treeNode5.ForeColor = System.Drawing.Color.MediumBlue;
            treeNode5.Name = "节点0";
            treeNode5.NodeFont = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            treeNode5.Text = "Clock";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode5});
            this.treeView1.ShowNodeToolTips = true;
            this.treeView1.Size = new System.Drawing.Size(768, 358);
            this.treeView1.TabIndex = 0;
            this.treeView1.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeCheck);
            this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Bottom.Controls.Add(this.btnSetWithList);
            this.pnl_Bottom.Controls.Add(this.btnStop);
            this.pnl_Bottom.Controls.Add(this.btnLoad);
            this.pnl_Bottom.Controls.Add(this.gbCollapseExpand);
            this.pnl_Bottom.Controls.Add(this.btn_Set);
            this.pnl_Bottom.Controls.Add(this.btn_exit);
            this.pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Bottom.Location = new System.Drawing.Point(0, 393);
            this.pnl_Bottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Bottom.Name = "pnl_Bottom";
            this.pnl_Bottom.Size = new System.Drawing.Size(782, 46);
            this.pnl_Bottom.TabIndex = 7;
            // 
            // btnSetWithList
            // 
            this.btnSetWithList.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnSetWithList.Font = new System.Drawing.Font("Arial", 9F);
            this.btnSetWithList.Location = new System.Drawing.Point(482, 3);
            this.btnSetWithList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnSetWithList.Name = "btnSetWithList";
            this.btnSetWithList.Size = new System.Drawing.Size(90, 38);
            this.btnSetWithList.TabIndex = 12;
            this.btnSetWithList.Text = "Set-With-List";
            this.btnSetWithList.UseVisualStyleBackColor = true;
            this.btnSetWithList.Visible = false;
            this.btnSetWithList.Click += new System.EventHandler(this.btnSetWithList_Click);
            // 
            // btnStop
            // 
            this.btnStop.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnStop.Enabled = false;
            this.btnStop.Font = new System.Drawing.Font("Arial", 9F);
            this.btnStop.Location = new System.Drawing.Point(580, 3);
            this.btnStop.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(90, 38);
            this.btnStop.TabIndex = 11;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnLoad.Font = new System.Drawing.Font("Arial", 9F);
            this.btnLoad.Location = new System.Drawing.Point(290, 3);
            this.btnLoad.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(90, 38);
            this.btnLoad.TabIndex = 10;
            this.btnLoad.Text = "Import";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // gbCollapseExpand
            // 
            this.gbCollapseExpand.Controls.Add(this.rbExpandAll);
            this.gbCollapseExpand.Controls.Add(this.rbCollapseAll);
            this.gbCollapseExpand.Location = new System.Drawing.Point(12, 1);
            this.gbCollapseExpand.Name = "gbCollapseExpand";
            this.gbCollapseExpand.Size = new System.Drawing.Size(187, 37);
            this.gbCollapseExpand.TabIndex = 8;
            this.gbCollapseExpand.TabStop = false;
            // 
            // rbExpandAll
            // 
            this.rbExpandAll.AutoSize = true;
            this.rbExpandAll.Checked = true;
            this.rbExpandAll.Location = new System.Drawing.Point(98, 12);
            this.rbExpandAll.Name = "rbExpandAll";
            this.rbExpandAll.Size = new System.Drawing.Size(85, 20);
            this.rbExpandAll.TabIndex = 1;
            this.rbExpandAll.TabStop = true;
            this.rbExpandAll.Text = "ExpandAll";
            this.rbExpandAll.UseVisualStyleBackColor = true;
            this.rbExpandAll.CheckedChanged += new System.EventHandler(this.rbExpandAll_CheckedChanged);
            // 
            // rbCollapseAll
            // 
            this.rbCollapseAll.AutoSize = true;
            this.rbCollapseAll.Location = new System.Drawing.Point(4, 12);
            this.rbCollapseAll.Name = "rbCollapseAll";
            this.rbCollapseAll.Size = new System.Drawing.Size(91, 20);
            this.rbCollapseAll.TabIndex = 0;
            this.rbCollapseAll.Text = "CollapseAll";
            this.rbCollapseAll.UseVisualStyleBackColor = true;
            this.rbCollapseAll.CheckedChanged += new System.EventHandler(this.rbCollapseAll_CheckedChanged);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_Set.Location = new System.Drawing.Point(386, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(90, 38);
            this.btn_Set.TabIndex = 3;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_exit.Location = new System.Drawing.Point(676, 3);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(90, 38);
            this.btn_exit.TabIndex = 5;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // tabLog
            // 
            this.tabLog.Controls.Add(this.pagOperLog);
            this.tabLog.Controls.Add(this.pagPduLog);
            this.tabLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabLog.Location = new System.Drawing.Point(0, 0);
            this.tabLog.Name = "tabLog";
            this.tabLog.SelectedIndex = 0;
            this.tabLog.Size = new System.Drawing.Size(782, 93);
            this.tabLog.TabIndex = 22;
            // 
            // pagOperLog
            // 
            this.pagOperLog.BackColor = System.Drawing.SystemColors.Control;
            this.pagOperLog.Controls.Add(this.txtMemo);
            this.pagOperLog.Location = new System.Drawing.Point(4, 25);
            this.pagOperLog.Name = "pagOperLog";
            this.pagOperLog.Padding = new System.Windows.Forms.Padding(3);
            this.pagOperLog.Size = new System.Drawing.Size(774, 64);
            this.pagOperLog.TabIndex = 0;
            this.pagOperLog.Text = "Operation Log";
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(3, 3);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(768, 58);
            this.txtMemo.TabIndex = 24;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // pagPduLog
            // 
            this.pagPduLog.BackColor = System.Drawing.SystemColors.Control;
            this.pagPduLog.Controls.Add(this.rtb_Log);
            this.pagPduLog.Location = new System.Drawing.Point(4, 25);
            this.pagPduLog.Name = "pagPduLog";
            this.pagPduLog.Padding = new System.Windows.Forms.Padding(3);
            this.pagPduLog.Size = new System.Drawing.Size(774, 64);
            this.pagPduLog.TabIndex = 1;
            this.pagPduLog.Text = "PDU Log";
            // 
            // rtb_Log
            // 
            this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F);
            this.rtb_Log.Location = new System.Drawing.Point(3, 3);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(768, 58);
            this.rtb_Log.TabIndex = 1;
            this.rtb_Log.Text = "";
            // 
            // BatchSettingParamSetForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(784, 562);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusbar);
            this.Name = "BatchSettingParamSetForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Batch Setting -- Set to Meter";
            this.Load += new System.EventHandler(this.BatchSettingParamExportForm_Load);
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.pagParam.ResumeLayout(false);
            this.pnl_Bottom.ResumeLayout(false);
            this.gbCollapseExpand.ResumeLayout(false);
            this.gbCollapseExpand.PerformLayout();
            this.tabLog.ResumeLayout(false);
            this.pagOperLog.ResumeLayout(false);
            this.pagPduLog.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion Designer
    }
}
