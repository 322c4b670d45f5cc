/*
 * Hosts a configuration window: a tree on the left picks an action, the right-hand panel holds
 * embedded child forms, and a bottom panel shows an operation log and a communication log.
 * Selecting a node converts its Tag to an int and runs the MethodEvent stored under that key in
 * methodDict, which subclasses fill in InitMethodList while the three-argument constructor runs.
 * Child BasicForm instances are turned into plain controls and given delegates that route their
 * status text, progress and close requests back into this form. The log and status methods use
 * Invoke to move work onto the UI thread when called from another thread. The optional search box
 * filters the top-level nodes against a snapshot that SaveOriginalTreeNodes must take first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using SmartSet;
using SmartSet.Common;
using BLL;
using System.Diagnostics;
using SmartSet.Common.Forms;
using Licence;
using Utils;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Base window for the configuration screens; subclasses register actions by overriding
    /// InitMethodList and can change how child forms are placed by overriding ExecuteMethod,
    /// ShowForm, SetForm and SetFormInTabPage.
    /// </summary>
    public class ContainForm : Form
    {
        /// <summary>
        /// Maps a tree node's Tag, read as an int, to the action run when that node is selected; a
        /// node whose key is absent runs nothing, and filling it with Add throws ArgumentException
        /// on a repeated key.
        /// </summary>
        protected Dictionary<int, MethodEvent> methodDict = new Dictionary<int, MethodEvent>();
        // The subclasses name the same list methodlist, methodevents, methodHashtable, eventMethodList, dic and option_dic.
        protected Dictionary<int, MethodEvent> methodlist { get { return methodDict; } }
        protected Dictionary<int, MethodEvent> methodevents { get { return methodDict; } }
        protected Dictionary<int, MethodEvent> methodHashtable { get { return methodDict; } }
        protected Dictionary<int, MethodEvent> eventMethodList { get { return methodDict; } }
        protected Dictionary<int, MethodEvent> dic { get { return methodDict; } }
        protected Dictionary<int, MethodEvent> option_dic { get { return methodDict; } }
        /// <summary>
        /// Indexes into imageList1: 2 and 3 are the fold and open-fold images, the same values the
        /// designer gives treeView1.ImageIndex and SelectedImageIndex.
        /// </summary>
        public const int img_fold = 2;
        public const int img_foldopen = 3;
        /// <summary>
        /// SetForm and SetFormInTabPage copy this value into each child's showType when they wire
        /// it, so a later change does not reach children already wired.
        /// </summary>
        public EN_ShowType ShowType { get { return showType; } set { showType = value; } }
        /// <summary>
        /// Counts calls to RecvShowPrgress between progress steps; it is reset to 0 each time a
        /// step is taken.
        /// </summary>
        public int RecvCount = 0;
        /// <summary>
        /// meter, dlmsOper and treeConfig are assigned only by the three-argument constructor and
        /// stay null under the other two.
        /// </summary>
        protected MeterClass meter;
        protected BLL.DLMSOperator dlmsOper;
        protected XMLConfig treeConfig;
        public string selectedId;
        protected EN_ShowType showType = EN_ShowType.ST_Read;

        /// <summary>
        /// These Log menu controls are created in AddLogStatusButton, not in InitializeComponent,
        /// so they are null until that method has run.
        /// </summary>
        private System.Windows.Forms.ToolStripDropDownButton sbtn_Log;
        private System.Windows.Forms.ToolStripMenuItem showLogToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem monitorToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem clearToolStripMenuItem;
        /// <summary>
        /// Holds references to the top-level nodes, not copies; btnSearch_Click rebuilds the tree
        /// from it, so it must be filled by SaveOriginalTreeNodes before a search runs.
        /// </summary>
        protected List<TreeNode> OriginalTreeNodes;
        
        /// <summary>
        /// 是否监听Log
        /// </summary>
        public bool MonitorLog 
        { 
            set 
            {
            } 
        }


        #region 增加菜单
        /// <summary>
        /// Builds the Log drop-down on the status strip, so InitializeComponent must run first for
        /// statusbar to exist; each call creates new items and adds another button.
        /// </summary>
        public void AddLogStatusButton()
        {
            this.sbtn_Log = new System.Windows.Forms.ToolStripDropDownButton();
            this.showLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.statusbar.Items.Add(this.sbtn_Log);
            // 
            // sbtn_Log
            // 
            this.sbtn_Log.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.sbtn_Log.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem});
            // The image comes from the resource set of OpalConfigForm, not ContainForm, so that
            // set must contain the "sbtn_Log.Image" entry.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpalConfigForm));
            this.sbtn_Log.Image = ((System.Drawing.Image)(resources.GetObject("sbtn_Log.Image")));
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
            //clearToolStripMenuItem 
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            // Only this caption goes through Common.Lang; the other item texts are fixed English.
            this.clearToolStripMenuItem.Text = Common.Lang.Get("Clear");
            clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
        }
        #endregion 增加菜单

        /// <summary>
        /// Empties both the operation log and the communication log at once.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            rtb_OperLog.Clear();
            rtb_PduLog.Clear();
        }

        /// <summary>
        /// While monitoring is off, SendDataLog and ReceiveDataLog drop incoming lines; nothing is
        /// buffered for later display.
        /// </summary>
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            monitorToolStripMenuItem.Checked = !monitorToolStripMenuItem.Checked;
            bMonitor = monitorToolStripMenuItem.Checked;
        }

        private bool bMonitor = true;

        /// <summary>
        /// Flips the stored flag and the check mark together, then applies the flag to pnl_Log.
        /// </summary>
        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            showLogToolStripMenuItem.Checked = !showLogToolStripMenuItem.Checked;
            bShowLog = showLogToolStripMenuItem.Checked;
            ShowLog();
        }

        private bool bShowLog = true;
        private void ShowLog()
        {
            this.pnl_Log.Visible = this.bShowLog;
        }

        /// <summary>
        /// 是否显示Log
        /// </summary>
        public void ShowLog(bool IsVisible)
        {
            this.pnl_Log.Visible = IsVisible;
        }

        /// <summary>
        /// 通知发送数据
        /// </summary>
        public void OnSendData(string cmd)
        {
            // Callable from any thread: on a worker thread Invoke blocks until the UI thread has
            // written the line; on the UI thread the line is written at once.
            if (rtb_PduLog.InvokeRequired)
            {
                rtb_PduLog.Invoke(new MethodInvoker(() =>
                {
                    SendDataLog(cmd);
                }));
                return;
            }
            else
            {
                SendDataLog(cmd);
            }
        }

        /// <summary>
        /// 通知接收数据
        /// </summary>
        public void OnReceiveData(string cmd)
        {
            // Same thread handling as OnSendData; received lines are written in green, sent lines
            // in red.
            if (rtb_PduLog.InvokeRequired)
            {
                rtb_PduLog.Invoke(new MethodInvoker(() =>
                {
                    ReceiveDataLog(cmd);
                }));
                return;
            }
            else
            {
                ReceiveDataLog(cmd);
            }
        }

        /// <summary>
        /// 通知收到日志
        /// </summary>
        private void ReceiveDataLog(string cmd)
        {
            // Writes only while the form is visible and monitoring is on; a failure in
            // Global.WriteLog is reported to LoggingService and swallowed, so it never reaches the
            // code that is communicating.
            if (this.Visible)
            {
                if (bMonitor)
                {
                    try
                    {
                        SmartSet.Global.WriteLog(rtb_PduLog, cmd, Color.Green);
                    }
                    catch (Exception ex)
                    {
                        LoggingService.Error(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// 通知发送日志
        /// </summary>
        private void SendDataLog(string cmd)
        {
            // Mirror of ReceiveDataLog for sent data, in red.
            if (this.Visible)
            {
                if (bMonitor)
                {
                    try
                    {
                        Global.WriteLog(rtb_PduLog, cmd, Color.Red);
                    }
                    catch (Exception ex)
                    {
                        LoggingService.Error(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Builds the controls only: no Log button, no action list and no language pass, so the Log
        /// menu items stay null.
        /// </summary>
        public ContainForm()
        {
            InitializeComponent();
            if (!Global.IsShowCoummunicationLog)
            {
                this.rtb_PduLog.Visible = false;
            }
        }

        /// <summary>
        /// InitializeComponent runs first so controls exist, and the three fields are set before
        /// InitMethodList so a subclass override can use them. InitMethodList is a virtual call
        /// made from the base constructor, so it runs before the subclass constructor body;
        /// subclass field initializers have already run, but values set in that body have not.
        /// </summary>
        public ContainForm(MeterClass _meter, BLL.DLMSOperator _dlmsoper, XMLConfig _treeconfig)
        {
            if (!this.DesignMode)
            {
                InitializeComponent();
                this.meter = _meter;
                this.dlmsOper = _dlmsoper;
                this.treeConfig = _treeconfig;
                AddLogStatusButton();
                InitMethodList();
                Global.InitFormLanguage(this);
            }
            // Hides only the communication box; the operation log and pnl_Log stay as they are.
            if (!Global.IsShowCoummunicationLog)
            {
                this.rtb_PduLog.Visible = false;
            }
        }

        /// <summary>
        /// Adds the Log button and blanks the designer's welcome text; this constructor neither
        /// stores its arguments nor calls InitMethodList, so methodDict stays empty unless a
        /// subclass fills it.
        /// </summary>
        public ContainForm(MeterClass _meter, BLL.DLMSOperator _dlmsoper)
        {
            if (!this.DesignMode)
            {
                InitializeComponent();
                AddLogStatusButton();
                this.sl_text.Text = "";
                Global.InitFormLanguage(this);
            }
            if (!Global.IsShowCoummunicationLog)
            {
                this.rtb_PduLog.Visible = false;
            }
        }

        /// <summary>
        /// Hook where subclasses register node actions in methodDict; the base version adds none.
        /// </summary>
        protected virtual void InitMethodList()
        {
        }

        /// <summary>
        /// Target of the DelegateRecvState given to child forms; DoEvents lets the log repaint
        /// during long synchronous work, and it also processes pending clicks and keys inside this
        /// call.
        /// </summary>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            ShowStatusMessage(message, state);
            Application.DoEvents();
        }

        /// <summary>
        /// Shows text in the status-bar label rather than the log. Errors appear in bold red at
        /// 10pt, warnings in bold blue at 10pt, and every other state in regular black at 9pt. A
        /// new Font is built on each call.
        /// </summary>
        public void ShowStatusMessage_Progress(string message, en_state state)
        {
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(() =>
                {
                    ShowStatusMessage_Progress(message, state);
                }));
                return;
            }
            switch (state)
            {
                case en_state.en_error:
                    this.sl_text.Font = new Font(new FontFamily("Arial"), 10F,FontStyle.Bold);
                    this.sl_text.ForeColor = Color.Red;                    
                    break;
                case en_state.en_warning:
                    this.sl_text.Font = new Font(new FontFamily("Arial"), 10F, FontStyle.Bold);
                    this.sl_text.ForeColor = Color.Blue;
                    break;
                default:
                    this.sl_text.Font = new Font(new FontFamily("Arial"), 9F);
                    this.sl_text.ForeColor = Color.Black;
                    break;
            }
            this.sl_text.Text = message;
            Application.DoEvents();
        }

        /// <summary>
        /// A null or empty message is ignored before any thread switch. Otherwise the message is
        /// appended to rtb_OperLog as a timestamped, coloured line.
        /// </summary>
        public void ShowStatusMessage(string message, en_state status)
        {
            if (string.IsNullOrEmpty(message))
            {
                return;
            }
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker((() =>
                {
                   ShowStatusMessage(message, status);               
                })));
                return;
            }
            #region 日志输出
            // start is the text length before the append and last is the new line's length, so the
            // selection begins at the old end. Example: with 120 characters present and message
            // "Read OK", the line is 23 timestamp characters, 2 spaces, 7 message characters and
            // CRLF, which is 34, so Select(120, 34).
            int start = 0;
            int last = 0;
            //输出日志到界面

            if (rtb_OperLog.Lines.Length>200)
            {
                // Past 200 lines the whole log is discarded, not trimmed, so afterwards the box
                // holds only the new entry.
                rtb_OperLog.Clear();
            }
            start = rtb_OperLog.Text.Length;

            string log = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff") + "  " + message + "\r\n";
            last = log.Length;
            rtb_OperLog.AppendText(log);
            // Colour follows the state: normal is green, warning dark orange, error red, and any
            // other state black.
            rtb_OperLog.Select(start, last);
            //正常 状态日志
            rtb_OperLog.SelectionColor = status == en_state.en_normal ? Color.Green : status == en_state.en_warning ? Color.DarkOrange : status == en_state.en_error ? Color.Red : Color.Black;
            // Deselecting leaves the caret at the start of the new entry, so the next append is
            // not coloured and ScrollToCaret brings that entry into view.
            rtb_OperLog.DeselectAll();

            //滚动条滚动到最后
            rtb_OperLog.ScrollToCaret();
            #endregion
        }

        /// <summary>
        /// Target of the DelegateProgress given to child forms; it moves the call onto the status
        /// strip's thread before updating the bar.
        /// </summary>
        public void RecvSubFormProgress(int val)
        {
            if (this.statusbar.InvokeRequired)
            {
                this.statusbar.Invoke(new MethodInvoker(() =>
                {
                    ProgressPos(val);
                }));
                return;
            }
            ProgressPos(val);
        }

        /// <summary>
        /// Zero hides the bar and parks Value at Maximum. Any other value shows the bar, restarts
        /// from Minimum if it is at Maximum, then adds val, and Increment clamps the result to the
        /// range. Example with the default range 0 to 100: Value 98 plus 5 clamps to 100; the next
        /// call of 5 resets to 0 and gives 5. Negative values move the bar back down.
        /// </summary>
        public void ProgressPos(int val)
        {
            if (this.sb_rgbar != null)
            {
                if (val == 0)
                {
                    this.sb_rgbar.Visible = false;
                    this.sb_rgbar.Value = this.sb_rgbar.Maximum;
                }
                else if (val < 0)
                {
                    this.sb_rgbar.Visible = true;
                    if (this.sb_rgbar.Value == this.sb_rgbar.Maximum)
                    {
                        this.sb_rgbar.Value = this.sb_rgbar.Minimum;
                    }
                    this.sb_rgbar.Increment(val);
                }
                else
                {
                    this.sb_rgbar.Visible = true;
                    if (this.sb_rgbar.Value == this.sb_rgbar.Maximum)
                    {
                        this.sb_rgbar.Value = this.sb_rgbar.Minimum;
                    }
                    this.sb_rgbar.Increment(val);
                }
                // Pumps messages so the bar repaints while the caller keeps the UI thread busy.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// val is a percentage: below 100 the bar and label show and read "val%", and at 100 or
        /// more both hide and the label is cleared. Value is assigned directly, so val must lie
        /// within the bar's range or the assignment throws. Unlike RecvSubFormProgress, this method
        /// does not call Invoke, so it must be called on the UI thread.
        /// </summary>
        public void RecvUpdateProcess(int val)
        {
            bool visible = false;
            if (val < 100)
            {
                visible=true;
            }
            this.sb_rgbar.Visible = visible;
            this.sb_rgbar.Value = val;
            this.sl_text.Visible = visible;
            if (visible)
            {
                ShowStatusMessage_Progress(val + "%", en_state.en_normal);
            }
            else
            {
                this.sl_text.Text = "";
            }
            Application.DoEvents();
        }

        /// <summary>
        /// Lets a child close the whole container; FormClosed then saves the window size.
        /// </summary>
        public void RecvMessageClose()
        {
            Close();
        }

        /// <summary>
        /// Shows a child that was wired earlier, raises it above its siblings in Panel2 and logs
        /// its StatusText, which is skipped when empty; a null or disposed form is ignored.
        /// </summary>
        protected virtual void ShowForm(BasicForm form)
        {
            if (form != null && !form.IsDisposed)
            {
                form.Dock = DockStyle.Fill;
                form.Show();
                form.BringToFront();
                ShowStatusMessage(form.StatusText, en_state.en_normal);
            }
        }

        /// <summary>
        /// TopLevel must be false before Parent is set, because WinForms refuses a top-level form
        /// as a child control. The method wires the four callbacks and docks the form in Panel2 but
        /// does not show it; ShowForm does that.
        /// </summary>
        protected virtual void SetForm(BasicForm form)
        {
            if (form != null && !form.IsDisposed)
            {
                form.FormBorderStyle = FormBorderStyle.None;
                form.TopLevel = false;
              
                form.SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
                form.SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
                form.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));
                form.SetDelegateClose(new DelegateClose(RecvMessageClose));
                form.Parent = this.splitContainer1.Panel2;
                form.Dock = DockStyle.Fill;
                form.showType = showType;
            }
        }

        /// <summary>
        /// Like SetForm, but the form is placed undocked at the panel's origin, so AutoScroll gives
        /// scroll bars when it is larger than the panel; the form is shown at once. It has no null
        /// or disposed check, so form and panel must both be non-null.
        /// </summary>
        public virtual void SetPanelForm(BasicForm form, Panel panel)
        {
            panel.AutoScroll = true;
            panel.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right | AnchorStyles.Bottom;          
            form.FormBorderStyle = FormBorderStyle.None;
            form.TopLevel = false;
            form.Parent = panel;
            form.Location = new Point(0, 0);
            
            form.SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            form.SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
            form.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));
            form.SetDelegateClose(new DelegateClose(RecvMessageClose));
            form.Visible = true;
        }

        /// <summary>
        /// 将Form 放在TabPage
        /// </summary>
        protected virtual void SetFormInTabPage(BasicForm form)
        {
            // Moves the form's existing controls into a single-page TabControl titled with the
            // selected node's text, or empty if no node is selected, then docks the form in Panel2
            // with the same callbacks as SetForm.
            if (form != null && !form.IsDisposed)
            {
                form.FormBorderStyle = FormBorderStyle.None;
                form.TopLevel = false;

                TabControl tc = new TabControl();
                tc.Dock = DockStyle.Fill;
                TabPage tp = new TabPage();
                tp.Text = this.treeView1.SelectedNode != null ? this.treeView1.SelectedNode.Text : "";
                tc.TabPages.Add(tp);
                tc.SendToBack();
                // Runs backwards because giving a control a new Parent removes it from
                // form.Controls and shifts the later indexes.
                for (int index = form.Controls.Count - 1; index >= 0; index--)
                {
                    Control c = form.Controls[index];
                    c.Parent = tp;
                    // Docking is laid out from the back of the z-order, so bottom-docked controls
                    // go to the back to claim their edge first and Fill controls go to the front
                    // to take what is left.
                    if (c.Dock == DockStyle.Bottom)
                    {
                        c.SendToBack();
                    }
                    if (c.Dock == DockStyle.Fill)
                    {
                        c.BringToFront();
                    }
                }
                form.Controls.Add(tc);
                form.SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
                form.SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
                form.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));
                form.SetDelegateClose(new DelegateClose(RecvMessageClose));
                form.Parent = this.splitContainer1.Panel2;
                form.Dock = DockStyle.Fill;
                form.showType = showType;
            }
        }

        /// <summary>
        /// Raises a child that is already shown, logs its status text and gives it focus.
        /// </summary>
        public void BringToFront(BasicForm form)
        {
            form.BringToFront();
            ShowStatusMessage(form.StatusText, en_state.en_normal);
            form.Activate();
        }

        /// <summary>
        /// Advances the bar only while Global.IsReadProfile is set, by 5 on every 41st call: the
        /// counter climbs to 41, passes the test and is reset to 0. From empty, a 0 to 100 bar
        /// fills after 20 steps, which is 820 calls.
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

        private void toolbtn_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void toolbtn_conn_Click(object sender, EventArgs e)
        {
        }
        
        private void tsddb_Help_Click(object sender, EventArgs e)
        {
            ShowHelpInfo();
        }

        private void ContainForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ShowHelpInfo();
        }

        private void ShowHelpInfo()
        {
        }

        /// <summary>
        /// Virtual, so a subclass can act on a selection before or instead of running the
        /// registered action.
        /// </summary>
        protected virtual void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            ExecuteMethod(e);
        }

        /// <summary>
        /// The Tag is converted before the try block, so a non-numeric Tag throws to the caller,
        /// while a null Tag converts to 0. The action runs synchronously on the UI thread under a
        /// wait cursor. Any exception it throws is shown as a red status line, and the finally
        /// block always restores the cursor. Example: selecting the designer's "Event Log" node,
        /// Tag "2", runs methodDict[2] if one is registered.
        /// </summary>
        protected virtual void ExecuteMethod(TreeViewEventArgs e)
        {
            int index = Convert.ToInt32(e.Node.Tag);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (methodDict != null)
                {
                    MethodEvent methodEvent = null;
                    if (methodDict.TryGetValue(index, out methodEvent))
                    {
                        if (methodEvent != null)
                        {
                            methodEvent();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusMessage(ex.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Restores the saved window size, then syncs the Show log check with pnl_Log. When
        /// AddLogStatusButton has not run, the menu item is null and the catch forces the log panel
        /// visible. The language pass runs again here even when a constructor already ran it.
        /// </summary>
        private void ContainForm_Load(object sender, EventArgs e)
        {
            Global.SetFormSizeFromIni(this, "ContainForm");
            if (!DesignMode)
            { 
                try
                {
                    showLogToolStripMenuItem.Checked = bShowLog;
                    ShowLog();                
                }
                catch
                {
                    bShowLog = true;
                    MonitorLog = true;
                    pnl_Log.Visible = true;
                }
            }
            Global.InitFormLanguage(this);
        }

        /// <summary>
        /// Display the ConfigTool help document SmartSetUserManual.doc
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the manual from the application folder with its associated program; on success
            // ShowStatusMessage gets an empty string, which it ignores.
            string FileName = AppDomain.CurrentDomain.BaseDirectory.ToString()
                               + "SmartSetUserManual.doc";
            if (System.IO.File.Exists(FileName))
            {
                System.Diagnostics.Process.Start(FileName);
                ShowStatusMessage("", en_state.en_normal);
            }
            else
            {
                ShowStatusMessage(FileName + " not exists.", en_state.en_error);
            }
        }

        /// <summary>
        /// Save and display the treencode list when openning the config form.
        /// </summary>
        protected void SaveOriginalTreeNodes()
        {
            // Call after the subclass has filled the tree. Search and help each show their own
            // panel when their Global switch is on, and a new ToolTip is created on every call.
            if (Global.bShowConfigTreeViewSearch)
            {
                this.OriginalTreeNodes = new List<TreeNode>();
                foreach (TreeNode item in treeView1.Nodes)
                {
                    this.OriginalTreeNodes.Add(item);
                }
                this.pnlSearchHelp.Visible = true;
                this.pnlSearchText.Visible = true;
                this.pnlSearch.Visible = true;
                ToolTip tip = new ToolTip();
                tip.AutoPopDelay = 5000;
                tip.InitialDelay = 1000;
                tip.ReshowDelay = 500;
                tip.ShowAlways = true;
                string sFind = "Find";//查找
                tip.SetToolTip(btnSearch, sFind);
                tip.SetToolTip(txSearch, sFind);
            }
            else
            {
                this.pnlSearchText.Visible = false;
                this.pnlSearch.Visible = false;
            }
            if (Global.bShowConfigTreeViewHelp)
            {                
                this.pnlSearchHelp.Visible = true;
                this.pnlHelp.Visible = true;
                ToolTip tip1 = new ToolTip();
                tip1.AutoPopDelay = 5000;
                tip1.InitialDelay = 1000;
                tip1.ReshowDelay = 500;
                tip1.ShowAlways = true;
                string sHelp = "Help";//帮助
                tip1.SetToolTip(btnHelp, sHelp);
            }
            else
            {
                this.pnlHelp.Visible = false;
            }
            // The outer strip is shown when either the search or the help panel is visible, which
            // replaces the values set above.
            if (this.pnlHelp.Visible||this.pnlSearch.Visible)
            {
                this.pnlSearchHelp.Visible = true;
            }
            else
            {
                this.pnlSearchHelp.Visible = false;
            }
        }

        /// <summary>
        /// Search the tree node.
        /// </summary>
        private void btnSearch_Click(object sender, EventArgs e)
        {
            // A saved root is kept when it or any descendant matches, and the tree is rebuilt from
            // the kept roots; fewer than 4 keeps expand everything so the matches show. With the
            // designer's nodes, "setup" keeps 4 roots and leaves them collapsed, while "ipv" keeps
            // 2 and expands them. Empty text keeps every root, which restores the full list.
            bool isNeedExpandAll = false;
            List<TreeNode> nodesFinded = new List<TreeNode>();
            foreach (TreeNode item in this.OriginalTreeNodes)
            {
                List<TreeNode> node = FindNode(item, this.txSearch.Text);
                if (node != null)
                {
                    nodesFinded.Add(item);
                }
            }
            if (nodesFinded.Count < 4)
            {
                isNeedExpandAll = true;
            }
            this.treeView1.Nodes.Clear();
            foreach (TreeNode item in nodesFinded)
            {
                this.treeView1.Nodes.Add(item);
            }
            if (isNeedExpandAll)
            {
                this.treeView1.ExpandAll();
            }
        }

        /// <summary>
        /// Recursive, case-insensitive substring match. A matching node is shaded light blue and
        /// any other node is reset to the window colour. It returns null when neither the node nor
        /// any descendant matched, and a non-empty list otherwise; callers test only for null.
        /// </summary>
        private List<TreeNode> FindNode(TreeNode tnParent, string strValue)
        {
            List<TreeNode> findNodes = new List<TreeNode>();
            if (tnParent == null)
            {
                return null;
            }
            bool findedParentNode = false;
            // Empty search text counts every node as a match and clears its shading.
            if (string.IsNullOrEmpty(strValue))
            {
                tnParent.BackColor = SystemColors.Window;
                findNodes.Add(tnParent);
                findedParentNode = true;
            }
            else if ((tnParent.Text.ToLower()).Contains(strValue.ToLower()))
            {
                tnParent.BackColor = Color.LightBlue;
                findNodes.Add(tnParent);
                findedParentNode = true;
            }
            else
            {
                tnParent.BackColor = SystemColors.Window;
            }
            // Children are visited even when the parent matched, so deeper matches are shaded too.
            foreach (TreeNode node in tnParent.Nodes)
            {
                List<TreeNode> FindNodes = FindNode(node, strValue);
                if (FindNodes != null)
                {
                    if (!findedParentNode)
                    {
                        findNodes.Add(node);
                    }
                }
                else
                {
                    node.BackColor = SystemColors.Window;
                }
            }
            if (findNodes == null || findNodes.Count == 0)
            {
                return null;
            }
            return findNodes;
        }

        /// <summary>
        /// Character 13 is the Enter key, which runs the same search as the button.
        /// </summary>
        private void txSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == 13)
            {
                this.btnSearch_Click(sender, e);
            }
        }

        /// <summary>
        /// Expand All and Collapse All act only when the tree has nodes.
        /// </summary>
        private void ToolStripMenuItem_ExpandAll_Click(object sender, EventArgs e)
        {
            if (treeView1.Nodes != null && treeView1.Nodes.Count > 0)
            {
                treeView1.ExpandAll();
            }
        }

        private void ToolStripMenuItem_CollapseAll_Click(object sender, EventArgs e)
        {
            if (treeView1.Nodes != null && treeView1.Nodes.Count > 0)
            {
                treeView1.CollapseAll();
            }
        }

        /// <summary>
        /// Saves the size under the same "ContainForm" key that Load reads, so every subclass
        /// shares one saved size.
        /// </summary>
        private void ContainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            Global.RecordFormSizeToIni(this, "ContainForm");
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components owns the image list and the context menu; the base Dispose disposes the child
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Controls are added as splitContainer1, splitter1, pnl_Log and statusbar, so docking
        /// places the status strip at the very bottom with the log panel and splitter above it, and
        /// the tree area fills the rest. The ten default nodes carry string Tags that ExecuteMethod
        /// reads as methodDict keys. The search strip, the button table, Set, Export and Import
        /// start hidden, and Stop starts disabled.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("Basic Status");
            System.Windows.Forms.TreeNode treeNode2 = new System.Windows.Forms.TreeNode("Monthly Billing Data");
            System.Windows.Forms.TreeNode treeNode3 = new System.Windows.Forms.TreeNode("Daily Billing Data");
            System.Windows.Forms.TreeNode treeNode4 = new System.Windows.Forms.TreeNode("Event Log");
            System.Windows.Forms.TreeNode treeNode5 = new System.Windows.Forms.TreeNode("Communication Log");
            System.Windows.Forms.TreeNode treeNode6 = new System.Windows.Forms.TreeNode("Status Words");
            System.Windows.Forms.TreeNode treeNode7 = new System.Windows.Forms.TreeNode("TCP-UDP Setup");
            System.Windows.Forms.TreeNode treeNode8 = new System.Windows.Forms.TreeNode("IPv4 Setup");
            System.Windows.Forms.TreeNode treeNode9 = new System.Windows.Forms.TreeNode("IPv6 Setup");
            System.Windows.Forms.TreeNode treeNode10 = new System.Windows.Forms.TreeNode("Mac Address Setup");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ContainForm));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.cmenuConfigTreeView = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.ToolStripMenuItem_ExpandAll = new System.Windows.Forms.ToolStripMenuItem();
            this.ToolStripMenuItem_CollapseAll = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.cb_All = new System.Windows.Forms.CheckBox();
            this.btn_Read = new System.Windows.Forms.Button();
            this.btn_Stop = new System.Windows.Forms.Button();
            this.btn_Export = new System.Windows.Forms.Button();
            this.btn_Import = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.pnlSearchHelp = new System.Windows.Forms.Panel();
            this.pnlSearchText = new System.Windows.Forms.Panel();
            this.txSearch = new System.Windows.Forms.TextBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlSearch = new System.Windows.Forms.Panel();
            this.btnSearch = new System.Windows.Forms.Button();
            this.pnlHelp = new System.Windows.Forms.Panel();
            this.btnHelp = new System.Windows.Forms.Button();
            this.statusbar = new System.Windows.Forms.StatusStrip();
            this.sl_meter = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_midd = new System.Windows.Forms.ToolStripStatusLabel();
            this.sl_text = new System.Windows.Forms.ToolStripStatusLabel();
            this.sb_rgbar = new System.Windows.Forms.ToolStripProgressBar();
            this.tsddb_Help = new System.Windows.Forms.ToolStripDropDownButton();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.pnl_Log = new System.Windows.Forms.Panel();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.rtb_OperLog = new System.Windows.Forms.RichTextBox();
            this.rtb_PduLog = new System.Windows.Forms.RichTextBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.cmenuConfigTreeView.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlSearchHelp.SuspendLayout();
            this.pnlSearchText.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlHelp.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.pnl_Log.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.treeView1);
            this.splitContainer1.Panel1.Controls.Add(this.tableLayoutPanel1);
            this.splitContainer1.Panel1.Controls.Add(this.splitter2);
            this.splitContainer1.Panel1.Controls.Add(this.pnlSearchHelp);
            this.splitContainer1.Size = new System.Drawing.Size(884, 563);
            this.splitContainer1.SplitterDistance = 216;
            this.splitContainer1.SplitterWidth = 3;
            this.splitContainer1.TabIndex = 12;
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.cmenuConfigTreeView;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 2;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new System.Drawing.Point(0, 2);
            this.treeView1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.treeView1.Name = "treeView1";
            treeNode1.ForeColor = System.Drawing.Color.MidnightBlue;
            treeNode1.Name = "节点0";
            treeNode1.Tag = "8";
            treeNode1.Text = "Basic Status";
            treeNode2.Name = "节点0";
            treeNode2.Tag = "0";
            treeNode2.Text = "Monthly Billing Data";
            treeNode3.Name = "节点1";
            treeNode3.Tag = "1";
            treeNode3.Text = "Daily Billing Data";
            treeNode4.Name = "节点2";
            treeNode4.Tag = "2";
            treeNode4.Text = "Event Log";
            treeNode5.Name = "节点3";
            treeNode5.Tag = "3";
            treeNode5.Text = "Communication Log";
            treeNode6.Name = "节点4";
            treeNode6.Tag = "4";
            treeNode6.Text = "Status Words";
            treeNode7.Name = "节点5";
            treeNode7.Tag = "5";
            treeNode7.Text = "TCP-UDP Setup";
            treeNode8.Name = "节点6";
            treeNode8.Tag = "6";
            treeNode8.Text = "IPv4 Setup";
            treeNode9.Name = "节点1";
            treeNode9.Tag = "76";
            treeNode9.Text = "IPv6 Setup";
            treeNode10.Name = "节点7";
            treeNode10.Tag = "7";
            treeNode10.Text = "Mac Address Setup";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1,
            treeNode2,
            treeNode3,
            treeNode4,
            treeNode5,
            treeNode6,
            treeNode7,
            treeNode8,
            treeNode9,
            treeNode10});
            this.treeView1.SelectedImageIndex = 3;
            this.treeView1.Size = new System.Drawing.Size(212, 354);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // cmenuConfigTreeView
            // 
            this.cmenuConfigTreeView.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.cmenuConfigTreeView.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ToolStripMenuItem_ExpandAll,
            this.ToolStripMenuItem_CollapseAll});
            this.cmenuConfigTreeView.Name = "cmenuConfigTreeView";
            this.cmenuConfigTreeView.Size = new System.Drawing.Size(145, 48);
            // 
            // ToolStripMenuItem_ExpandAll
            // 
            this.ToolStripMenuItem_ExpandAll.Name = "ToolStripMenuItem_ExpandAll";
            this.ToolStripMenuItem_ExpandAll.Size = new System.Drawing.Size(144, 22);
            this.ToolStripMenuItem_ExpandAll.Text = "Expand All";
            this.ToolStripMenuItem_ExpandAll.Click += new System.EventHandler(this.ToolStripMenuItem_ExpandAll_Click);
            // 
            // ToolStripMenuItem_CollapseAll
            // 
            this.ToolStripMenuItem_CollapseAll.Name = "ToolStripMenuItem_CollapseAll";
            this.ToolStripMenuItem_CollapseAll.Size = new System.Drawing.Size(144, 22);
            this.ToolStripMenuItem_CollapseAll.Text = "Collapse All";
            this.ToolStripMenuItem_CollapseAll.Click += new System.EventHandler(this.ToolStripMenuItem_CollapseAll_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "local.bmp");
            this.imageList1.Images.SetKeyName(1, "meter.bmp");
            this.imageList1.Images.SetKeyName(2, "fold.bmp");
            this.imageList1.Images.SetKeyName(3, "foldopen.bmp");
            this.imageList1.Images.SetKeyName(4, "conn.ico");
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.AutoSize = true;
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.cb_All, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.btn_Read, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_Stop, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.btn_Export, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.btn_Import, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.btn_Set, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 356);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 6;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(212, 177);
            this.tableLayoutPanel1.TabIndex = 4;
            this.tableLayoutPanel1.Visible = false;
            // 
            // cb_All
            // 
            this.cb_All.AutoSize = true;
            this.cb_All.Location = new System.Drawing.Point(3, 158);
            this.cb_All.Name = "cb_All";
            this.cb_All.Size = new System.Drawing.Size(78, 16);
            this.cb_All.TabIndex = 4;
            this.cb_All.Text = "Check All";
            this.cb_All.UseVisualStyleBackColor = true;
            // 
            // btn_Read
            // 
            this.btn_Read.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Read.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Read.Location = new System.Drawing.Point(2, 2);
            this.btn_Read.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Read.Name = "btn_Read";
            this.btn_Read.Size = new System.Drawing.Size(208, 27);
            this.btn_Read.TabIndex = 3;
            this.btn_Read.Text = "Read";
            this.btn_Read.UseVisualStyleBackColor = true;
            // 
            // btn_Stop
            // 
            this.btn_Stop.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Stop.Enabled = false;
            this.btn_Stop.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Stop.Location = new System.Drawing.Point(2, 126);
            this.btn_Stop.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Stop.Name = "btn_Stop";
            this.btn_Stop.Size = new System.Drawing.Size(208, 27);
            this.btn_Stop.TabIndex = 4;
            this.btn_Stop.Text = "Stop";
            this.btn_Stop.UseVisualStyleBackColor = true;
            // 
            // btn_Export
            // 
            this.btn_Export.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Export.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Export.Location = new System.Drawing.Point(2, 64);
            this.btn_Export.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(208, 27);
            this.btn_Export.TabIndex = 2;
            this.btn_Export.Text = "Export";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Visible = false;
            // 
            // btn_Import
            // 
            this.btn_Import.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Import.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Import.Location = new System.Drawing.Point(2, 95);
            this.btn_Import.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(208, 27);
            this.btn_Import.TabIndex = 0;
            this.btn_Import.Text = "Import";
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Visible = false;
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Set.Font = new System.Drawing.Font("Arial", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(2, 33);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(2);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(208, 27);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Text = "Set";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Visible = false;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Top;
            this.splitter2.Location = new System.Drawing.Point(0, 0);
            this.splitter2.Margin = new System.Windows.Forms.Padding(2);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(212, 2);
            this.splitter2.TabIndex = 3;
            this.splitter2.TabStop = false;
            // 
            // pnlSearchHelp
            // 
            this.pnlSearchHelp.Controls.Add(this.pnlSearchText);
            this.pnlSearchHelp.Controls.Add(this.pnlSearch);
            this.pnlSearchHelp.Controls.Add(this.pnlHelp);
            this.pnlSearchHelp.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSearchHelp.Location = new System.Drawing.Point(0, 533);
            this.pnlSearchHelp.Name = "pnlSearchHelp";
            this.pnlSearchHelp.Size = new System.Drawing.Size(212, 26);
            this.pnlSearchHelp.TabIndex = 2;
            this.pnlSearchHelp.Visible = false;
            // 
            // pnlSearchText
            // 
            this.pnlSearchText.Controls.Add(this.txSearch);
            this.pnlSearchText.Controls.Add(this.panel4);
            this.pnlSearchText.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlSearchText.Location = new System.Drawing.Point(0, 0);
            this.pnlSearchText.Name = "pnlSearchText";
            this.pnlSearchText.Size = new System.Drawing.Size(158, 26);
            this.pnlSearchText.TabIndex = 2;
            this.pnlSearchText.Visible = false;
            // 
            // txSearch
            // 
            this.txSearch.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txSearch.Location = new System.Drawing.Point(0, 2);
            this.txSearch.Name = "txSearch";
            this.txSearch.Size = new System.Drawing.Size(158, 21);
            this.txSearch.TabIndex = 1;
            this.txSearch.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txSearch_KeyPress);
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(158, 2);
            this.panel4.TabIndex = 2;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.btnSearch);
            this.pnlSearch.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlSearch.Location = new System.Drawing.Point(158, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new System.Drawing.Size(27, 26);
            this.pnlSearch.TabIndex = 3;
            this.pnlSearch.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.Image = global::SmartSet.Properties.Resources.Search;
            this.btnSearch.Location = new System.Drawing.Point(1, 0);
            this.btnSearch.Margin = new System.Windows.Forms.Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new System.Drawing.Size(26, 26);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pnlHelp
            // 
            this.pnlHelp.Controls.Add(this.btnHelp);
            this.pnlHelp.Dock = System.Windows.Forms.DockStyle.Right;
            this.pnlHelp.Location = new System.Drawing.Point(185, 0);
            this.pnlHelp.Name = "pnlHelp";
            this.pnlHelp.Size = new System.Drawing.Size(27, 26);
            this.pnlHelp.TabIndex = 1;
            this.pnlHelp.Visible = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Image = global::SmartSet.Properties.Resources.help;
            this.btnHelp.Location = new System.Drawing.Point(1, 0);
            this.btnHelp.Margin = new System.Windows.Forms.Padding(0);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new System.Drawing.Size(26, 26);
            this.btnHelp.TabIndex = 1;
            this.btnHelp.UseVisualStyleBackColor = true;
            this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
            // 
            // statusbar
            // 
            this.statusbar.BackColor = System.Drawing.SystemColors.Control;
            this.statusbar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.statusbar.ImageScalingSize = new System.Drawing.Size(24, 24);
            this.statusbar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sl_meter,
            this.sl_midd,
            this.sl_text,
            this.sb_rgbar,
            this.tsddb_Help,
            this.toolStripStatusLabel1});
            this.statusbar.Location = new System.Drawing.Point(0, 619);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(884, 22);
            this.statusbar.TabIndex = 11;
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
            this.sl_midd.Size = new System.Drawing.Size(743, 17);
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
            this.sb_rgbar.Size = new System.Drawing.Size(100, 24);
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
            this.tsddb_Help.Size = new System.Drawing.Size(28, 28);
            this.tsddb_Help.Text = "Help";
            this.tsddb_Help.ToolTipText = "Help";
            this.tsddb_Help.Visible = false;
            this.tsddb_Help.Click += new System.EventHandler(this.tsddb_Help_Click);
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(125, 17);
            this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Visible = false;
            // 
            // pnl_Log
            // 
            this.pnl_Log.Controls.Add(this.splitContainer2);
            this.pnl_Log.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Log.Location = new System.Drawing.Point(0, 567);
            this.pnl_Log.Name = "pnl_Log";
            this.pnl_Log.Size = new System.Drawing.Size(884, 52);
            this.pnl_Log.TabIndex = 16;
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.rtb_OperLog);
            this.splitContainer2.Panel2.Controls.Add(this.rtb_PduLog);
            this.splitContainer2.Size = new System.Drawing.Size(884, 52);
            this.splitContainer2.SplitterDistance = 394;
            this.splitContainer2.TabIndex = 2;
            // 
            // rtb_OperLog
            // 
            this.rtb_OperLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_OperLog.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_OperLog.Location = new System.Drawing.Point(0, 0);
            this.rtb_OperLog.Name = "rtb_OperLog";
            this.rtb_OperLog.ReadOnly = true;
            this.rtb_OperLog.Size = new System.Drawing.Size(394, 52);
            this.rtb_OperLog.TabIndex = 3;
            this.rtb_OperLog.Text = "";
            // 
            // rtb_PduLog
            // 
            this.rtb_PduLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_PduLog.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_PduLog.Location = new System.Drawing.Point(0, 0);
            this.rtb_PduLog.Name = "rtb_PduLog";
            this.rtb_PduLog.ReadOnly = true;
            this.rtb_PduLog.Size = new System.Drawing.Size(486, 52);
            this.rtb_PduLog.TabIndex = 2;
            this.rtb_PduLog.Text = "";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 563);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(884, 4);
            this.splitter1.TabIndex = 17;
            this.splitter1.TabStop = false;
            // 
            // ContainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 641);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.pnl_Log);
            this.Controls.Add(this.statusbar);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ContainForm";
            this.Text = "Configuration";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ContainForm_FormClosed);
            this.Load += new System.EventHandler(this.ContainForm_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.ContainForm_HelpRequested);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.cmenuConfigTreeView.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlSearchHelp.ResumeLayout(false);
            this.pnlSearchText.ResumeLayout(false);
            this.pnlSearchText.PerformLayout();
            this.pnlSearch.ResumeLayout(false);
            this.pnlHelp.ResumeLayout(false);
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.pnl_Log.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ImageList imageList1;
        protected System.Windows.Forms.ToolStripStatusLabel sl_meter;
        protected System.Windows.Forms.ToolStripStatusLabel sl_midd;
        /// <summary>
        /// Label written by ShowStatusMessage_Progress and RecvUpdateProcess; the two-argument
        /// constructor clears its welcome text.
        /// </summary>
        protected System.Windows.Forms.ToolStripStatusLabel sl_text;
        /// <summary>
        /// Step 1 with the default range; it stays hidden until ProgressPos or RecvUpdateProcess
        /// shows it.
        /// </summary>
        protected System.Windows.Forms.ToolStripProgressBar sb_rgbar;
        /// <summary>
        /// Protected so subclasses can fill it; each node's Tag must convert to an int key of
        /// methodDict.
        /// </summary>
        protected System.Windows.Forms.TreeView treeView1;
        protected System.Windows.Forms.StatusStrip statusbar;
        private System.Windows.Forms.ToolStripDropDownButton tsddb_Help;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Splitter splitter1;
        private System.Windows.Forms.Panel pnlSearchHelp;
        private System.Windows.Forms.Panel pnlSearchText;
        private System.Windows.Forms.TextBox txSearch;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel pnlHelp;
        private System.Windows.Forms.Button btnSearch;
        private System.Windows.Forms.Button btnHelp;
        private System.Windows.Forms.Panel pnlSearch;
        private System.Windows.Forms.ContextMenuStrip cmenuConfigTreeView;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_ExpandAll;
        private System.Windows.Forms.ToolStripMenuItem ToolStripMenuItem_CollapseAll;
        private System.Windows.Forms.SplitContainer splitContainer2;
        /// <summary>
        /// Read-only, timestamped status log, cleared once it grows past 200 lines.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtb_OperLog;
        /// <summary>
        /// Read-only log of sent and received data, in red and green, hidden when
        /// Global.IsShowCoummunicationLog is false.
        /// </summary>
        private System.Windows.Forms.RichTextBox rtb_PduLog;
        protected System.Windows.Forms.Panel pnl_Log;
        /// <summary>
        /// Panel2 of this container is where SetForm and SetFormInTabPage place child forms.
        /// </summary>
        internal System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Splitter splitter2;
        protected System.Windows.Forms.Button btn_Import;
        protected System.Windows.Forms.Button btn_Read;
        protected System.Windows.Forms.Button btn_Export;
        protected System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.CheckBox cb_All;
        protected System.Windows.Forms.Button btn_Stop;
        /// <summary>
        /// Hidden in the designer; subclasses that need Read, Set, Export, Import, Stop or Check
        /// All must show it and its buttons.
        /// </summary>
        protected System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;

        #endregion
    }
}
