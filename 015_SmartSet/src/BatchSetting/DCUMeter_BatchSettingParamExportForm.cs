/*
 * Presents a WinForms window where an operator picks DLMS parameters in a checkbox tree and then
 * reads, writes, exports or imports them, either for meters listed behind a concentrator or, when
 * no device object is given, for the device already connected through the operator. On load, an
 * XML function list in the application folder is turned into the tree, filtered by the node type
 * chosen in the constructor. Read and Set each start a background thread that walks the checked
 * meters and connects to each one through the concentrator. That thread then marshals a full tree
 * traversal onto the UI thread, where each function node is dispatched by the runtime type of its
 * object to a BatchSettingParamExportClass helper. Shared state is the Stop flag, the export path
 * held by that helper and the check-cascade guard; controls are disabled during a run and
 * re-enabled in finally blocks. Export writes the tree's checks and values to plain or
 * DES-encrypted XML, and Import rebuilds the tree from such a file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using SmartSet.Common;
using SmartSet.Forms.Configure;
using Melsazo.DLMS;
using SmartSet.Forms.Read;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Configure.Rose;
using SmartSet.Forms.ClassTemplate;
using BLL;
using SmartSet.Forms.Cetus;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure.Amber;
using SmartSet.Forms.Configure.Beryl06;
using System.IO;
using System.Security.Cryptography;
using SmartSet.Forms.Commands;
using SmartSet.Forms.FID2;
using SmartSet.Forms;
using Utils;

namespace SmartSet.BatchSetting
{
    /// <summary>
    /// Holds all batch state for one window session. Both constructors leave the parameter tree
    /// showing only the designer sample until the Load event rebuilds it, so the tree filter and
    /// the read mode must be settled in the constructor, before the form is shown.
    /// </summary>
    public class DCUMeter_BatchSettingParamExportForm : BasicForm
    {
        #region 全局变量定义
        /// <summary>
        /// DLMS operator passed to every read, write, connect and key-loading call; the form never
        /// creates or replaces it, so its lifetime belongs to the caller.
        /// </summary>
        private DLMSOperator Dlmsoper;
        /// <summary>
        /// Concentrator device used to reach meters by SAP id. It is null when the XML constructor
        /// is used, which sends reads and sets down the single-device path through ReadMeterNo and
        /// makes DeviceConnect and ReadConcentratorTable do nothing.
        /// </summary>
        private DeviceClass device;

        /// <summary>
        /// Replaced by device.meterParamList after a successful meter table read; the list view
        /// itself is filled straight from the device's list, not from this field.
        /// </summary>
        private List<MeterParamEntry> meterParamList = new List<MeterParamEntry>();
        /// <summary>
        /// Parsed function list behind the tree. It stays null when the XML file is missing, and
        /// FillTreeView then leaves the tree empty instead of failing.
        /// </summary>
        private OpalMeterClass opalMeterClass;

        /// <summary>
        /// Tree filter handed to CheckNodeIsShow and GetFunctionTreeNode, so it decides which
        /// groups and functions ever appear and can be checked.
        /// </summary>
        private Enum_TreeNodeType treeNodeType = Enum_TreeNodeType.TreeNodeType_All;
        /// <summary>
        /// Read mode passed to most per-type refresh helpers; any value other than
        /// ReadType_onlyShow also makes the read thread announce the export file path before and
        /// after reading.
        /// </summary>
        private Enum_ReadType readType = Enum_ReadType.ReadType_ShowAndExport;

        /// <summary>
        /// Helper that builds function tree nodes, performs the type-specific reads and writes,
        /// appends rows to the file at its path_ResultExport, and creates or loads the export XML.
        /// </summary>
        private BatchSettingParamExportClass myClass;
        /// <summary>
        /// Kept from the XML constructor; its visibility and display flags are read only there, to
        /// derive treeNodeType and readType.
        /// </summary>
        private BatchSettingParamXmlFunClass batchSettingParamXmlFunClass;

        /// <summary>
        /// When true, a successful read of a common-list item is written straight back to the meter
        /// with the value just read, and several refresh helpers receive the flag as well.
        /// </summary>
        public bool IsSaveToBin = false;

        /// <summary>
        /// Gates every SaveExportResult call during a read; nothing in this class assigns it
        /// another value.
        /// </summary>
        private bool bAutoExport = true;
        /// <summary>
        /// Taken from the chosen file name on Export and Import: true when the name ends in .xml,
        /// false for anything else, which means the DES-encrypted form.
        /// </summary>
        private bool bXml = true;

        /// <summary>
        /// Gates PDU logging in SendDataLog and ReceiveDataLog; flipped by the Monitor menu item.
        /// </summary>
        private bool bMonitor = true;
        /// <summary>
        /// Visibility of the log tabs, applied by ShowLog.
        /// </summary>
        private bool bShowLog = true;
        /// <summary>
        /// Log drop-down and its three menu items, created at runtime by AddLogStatusButton rather
        /// than by the designer code.
        /// </summary>
        private ToolStripDropDownButton sbtn_Log;
        private ToolStripMenuItem showLogToolStripMenuItem;
        private ToolStripMenuItem monitorToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;

        /// <summary>
        /// Call counter for RecvShowPrgress; reset to zero each time it passes 40.
        /// </summary>
        public int RecvCount = 0;

        /// <summary>
        /// Worker for Read; Read starts a new one only when this is null or no longer alive, so a
        /// second Read click during a run is ignored.
        /// </summary>
        private Thread thread;
        /// <summary>
        /// Worker for Set, guarded the same way as thread.
        /// </summary>
        private Thread threadSet;
        /// <summary>
        /// Stop request raised by the Stop button and polled between meters and before every tree
        /// node and child; each worker clears it in its finally block so a late click cannot cancel
        /// the next run.
        /// </summary>
        private bool bStop = false;
        /// <summary>
        /// Guard for treeView1_AfterCheck: the cascade helpers clear it before every Checked change
        /// they make, so those changes do not start a cascade of their own, and set it again
        /// afterwards.
        /// </summary>
        private bool isDoEventBeforeCheck = true;

        /// <summary>
        /// Serial number text written by ReadMeterNo on the single-device path; empty until that
        /// runs.
        /// </summary>
        private string DeviceNo = "";
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数（自定义批量参数）
        /// </summary>
        /// <param name="dlmsoper"></param>
        public DCUMeter_BatchSettingParamExportForm(DLMSOperator dlmsoper, DeviceClass _device,
            Enum_TreeNodeType _treeNodeType = Enum_TreeNodeType.TreeNodeType_All,
            Enum_ReadType _readType = Enum_ReadType.ReadType_ShowAndExport
            )
        {
            // InitializeComponent has to come first, because the delegate registrations and
            // AddLogStatusButton below use the designer-created status bar, progress bar and
            // labels.
            InitializeComponent();

            Dlmsoper = dlmsoper;
            device = _device;

            treeNodeType = _treeNodeType;
            readType = _readType;
            // The helper is created even though the tree is not built yet; FillTreeViewNodesIII
            // calls it during Load.
            myClass = new BatchSettingParamExportClass();

            // Registers this form's status, progress and firmware-update handlers with the base
            // form, so messages raised in lower layers reach this window's status label and
            // progress bar.
            this.SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            this.SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
            this.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));

            // Adds the Log drop-down to the status bar, which must already exist.
            AddLogStatusButton();

            // Turns off the WinForms check that throws when a control is used from a thread other
            // than the one that created it; the worker threads run alongside the UI, and most UI
            // writes in this form still marshal through Invoke first.
            CheckForIllegalCrossThreadCalls = false;
        }
        /// <summary>
        /// 构造函数（XML批量参数）
        /// </summary>
        /// <param name="dlmsoper"></param>
        public DCUMeter_BatchSettingParamExportForm(DLMSOperator dlmsoper, BatchSettingParamXmlFunClass _myClass)
        {
            // Same order as the other constructor: controls first, then the mapping of the XML
            // flags, then the helper and delegates.
            InitializeComponent();

            Dlmsoper = dlmsoper;
            // No concentrator on this path, so reading and setting use the connection already held
            // by the operator and check it through ReadMeterNo.
            device = null;

            batchSettingParamXmlFunClass = _myClass;
            // Maps the two visibility flags to the tree filter: read and set visible gives
            // TreeNodeType_All, read visible alone gives TreeNodeType_onlyRead, and read hidden
            // gives TreeNodeType_ReadToSet whatever IsVisibleSet holds.
            if (batchSettingParamXmlFunClass.IsVisibleRead)
            {
                if (batchSettingParamXmlFunClass.IsVisibleSet)
                {
                    treeNodeType = Enum_TreeNodeType.TreeNodeType_All;
                }
                else
                {
                    treeNodeType = Enum_TreeNodeType.TreeNodeType_onlyRead;
                }
            }
            else
            {
                treeNodeType = Enum_TreeNodeType.TreeNodeType_ReadToSet;
            }
            // Maps the display flags to the read mode: show plus export gives
            // ReadType_ShowAndExport, show alone gives ReadType_onlyShow, and no show gives
            // ReadType_onlyExport regardless of IsReadExport.
            if (batchSettingParamXmlFunClass.IsReadShow)
            {
                if (batchSettingParamXmlFunClass.IsReadExport)
                {
                    readType = Enum_ReadType.ReadType_ShowAndExport;
                }
                else
                {
                    readType = Enum_ReadType.ReadType_onlyShow;
                }
            }
            else
            {
                readType = Enum_ReadType.ReadType_onlyExport;
            }
            myClass = new BatchSettingParamExportClass();

            this.SetDelegateRecState(new DelegateRecvState(RecvSubFormMessageState));
            this.SetDelegateProgress(new DelegateProgress(RecvSubFormProgress));
            this.SetFirmwareUpdateProcessNotify(new FirmwareUpdateProcessNotify(RecvUpdateProcess));

            AddLogStatusButton();
            CheckForIllegalCrossThreadCalls = false;
        }
        #endregion

        #region 事件
        /// <summary>
        /// Appends one timestamped, coloured line to the operation log and mirrors its first line
        /// to the status bar. status picks the text colour and iType the background: 0 light
        /// yellow, 1 azure, anything else light gray. Callers in this form use 0 for failures and 1
        /// for successes, and the default of 2 gives the neutral gray.
        /// </summary>
        private void showInformation(string msg, en_state status = en_state.en_normal, int iType = 2)
        {
            // Callable from any thread: off the UI thread it re-enters itself through Invoke and
            // waits until the line has been written.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    showInformation(msg, status, iType);
                }));
            }
            else
            {
                // Caps the log: once it holds more than 10000 lines, the oldest 100 are dropped.
                // With 10001 lines, a 9901-element array is copied from index 100 onward and
                // replaces the contents, so the next trim happens only after about 100 more lines.
                int iMax_num = 10000;
                int iConnect_num = 100;
                if (txtMemo.Lines.Length > iMax_num)
                {
                    string[] P8 = txtMemo.Lines;
                    string[] P9 = new string[P8.Length - iConnect_num];
                    System.Array.Copy(P8, iConnect_num, P9, 0, P9.Length);
                    txtMemo.Lines = P9;
                }

                // Selection colours set before AppendText apply to the appended text, which is how
                // each line keeps its own colours. Normal is green, warning dark orange, error
                // dark red and any other state black.
                txtMemo.SelectionColor =
                    status == en_state.en_normal ? System.Drawing.Color.Green :
                    status == en_state.en_warning ? System.Drawing.Color.DarkOrange :
                    status == en_state.en_error ? System.Drawing.Color.DarkRed : System.Drawing.Color.Black;

                txtMemo.SelectionBackColor =
                    iType == 0 ? System.Drawing.Color.LightYellow :
                    iType == 1 ? System.Drawing.Color.Azure : System.Drawing.Color.LightGray;

                // The timestamp has millisecond precision and is followed by two spaces; the line
                // break is appended separately so the message text itself is written unchanged.
                txtMemo.AppendText(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg);
                txtMemo.AppendText("\r\n");

                // Keeps the newest line in view after each append.
                txtMemo.ScrollToCaret();

                string strStateText = msg;

                // Only the part before the first line break goes to the status bar. The
                // greater-than-zero test means a message that starts with a line break, where
                // IndexOf returns 0, is passed on whole.
                if (!string.IsNullOrEmpty(msg) && msg.IndexOf("\n") > 0)
                {
                    strStateText = msg.Substring(0, msg.IndexOf("\n"));
                }

                // ShowStatusText belongs to the base form and receives the same state as the log
                // line.
                ShowStatusText(strStateText, status);
            }
        }

        /// <summary>
        /// Builds the Log drop-down on the status bar at runtime: the button, its image and the
        /// Show log, Monitor and Clear items with their click handlers. The drop-down list receives
        /// the Clear item.
        /// </summary>
        private void AddLogStatusButton()
        {
            this.sbtn_Log = new System.Windows.Forms.ToolStripDropDownButton();

            // The status bar already holds the designer's items, so this button is appended after
            // them, at the right-hand end.
            this.statusbar.Items.Add(this.sbtn_Log);

            this.sbtn_Log.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.showLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.monitorToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sbtn_Log.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
                    this.clearToolStripMenuItem});

            // The resource manager is keyed to BatchSettingParamExportForm, so the image named
            // sbtn_Log.Image is looked up in that form's resources, not this one's.
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BatchSettingParamExportForm));
            this.sbtn_Log.Image = ((System.Drawing.Image)(resources.GetObject("sbtn_Log.Image")));
            this.sbtn_Log.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.sbtn_Log.Name = "sbtn_Log";
            this.sbtn_Log.Size = new System.Drawing.Size(29, 20);
            this.sbtn_Log.Text = "Log";
            // 
            // showLogToolStripMenuItem
            // 
            this.showLogToolStripMenuItem.Checked = true;
            // Both toggles start checked, matching the initial true values of bShowLog and
            // bMonitor.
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
        /// Clears both the operation log and the PDU log.
        /// </summary>
        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            txtMemo.Clear();
            rtb_Log.Clear();
        }

        /// <summary>
        /// Flips the menu check and copies it into bMonitor; the PDU log writers read the flag on
        /// every call, so the change applies from the next logged frame.
        /// </summary>
        private void monitorToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.monitorToolStripMenuItem.Checked = !this.monitorToolStripMenuItem.Checked;
            bMonitor = this.monitorToolStripMenuItem.Checked;
        }

        /// <summary>
        /// Flips the check, stores it in bShowLog and shows or hides the log tabs immediately.
        /// </summary>
        private void showLogToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.showLogToolStripMenuItem.Checked = !this.showLogToolStripMenuItem.Checked;
            bShowLog = this.showLogToolStripMenuItem.Checked;
            ShowLog();
        }

        /// <summary>
        /// Applies bShowLog to the tab control that holds both logs.
        /// </summary>
        private void ShowLog()
        {
            this.tabLog.Visible = bShowLog;
        }

        /// <summary>
        /// Write-only switch that sets bShowLog without calling ShowLog, so the tabs change only at
        /// the next ShowLog call, which is the next Show log toggle.
        /// </summary>
        public bool MonitorLog
        {
            set
            {
                bShowLog = value;
            }
        }

        /// <summary>
        /// Coarse progress for long reads: while Global.IsReadProfile is set, every 41st call
        /// advances the bar by 5, because the counter must exceed 40 and is then reset to 0; when
        /// the flag is clear the call does nothing.
        /// </summary>
        public void RecvShowPrgress()
        {
            if (Global.IsReadProfile)
            {
                RecvCount = RecvCount + 1;

                if (RecvCount > 40)
                {
                    RecvSubFormProgress(5);
                    RecvCount = 0;
                }
            }
        }


        /// <summary>
        /// 当子窗体向父窗体传递连接状态时，调用下面的函数
        /// </summary>
        /// <param name="recvState">连接状态</param>
        public void RecvSubFormMessageState(string message, en_state state)
        {
            // Marshals to the status bar's thread when needed. Only the direct path calls
            // Application.DoEvents, which lets queued UI messages, such as a Stop click, run
            // during long work on the UI thread.
            if (statusbar.InvokeRequired)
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
        /// Errors are shown bold red and warnings bold blue in 10 pt Arial; every other state
        /// reverts to regular black 9 pt. A new Font object is created on each call.
        /// </summary>
        public void ShowStatusMessage(string message, en_state state)
        {
            switch (state)
            {
                case en_state.en_error:
                    sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 10F, System.Drawing.FontStyle.Bold);
                    sl_text.ForeColor = Color.Red;
                    break;
                case en_state.en_warning:
                    sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 10F, System.Drawing.FontStyle.Bold);
                    sl_text.ForeColor = Color.Blue;
                    break;
                default:
                    sl_text.Font = new System.Drawing.Font(new FontFamily("Arial"), 9F, System.Drawing.FontStyle.Regular);
                    sl_text.ForeColor = Color.Black;
                    break;
            }
            sl_text.Text = message;
        }

        /// <summary>
        /// 当子窗体向父窗体传递连接状态时，调用下面的函数,显示运行进度条
        /// </summary>
        /// <param name="val"></param>
        public void RecvSubFormProgress(int val)
        {
            // Same marshalling as RecvSubFormMessageState; the message pumping is done by
            // ProgressPos itself.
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
        /// Treats val as a step, not a position. Zero hides the bar and parks it at Maximum; any
        /// other value shows it, wraps from Maximum back to Minimum, then increments. With the
        /// default range 0 to 100, a bar at 100 receiving 5 restarts at 0 and shows 5; Increment
        /// stops at Maximum, so 98 plus 5 gives 100 and the following step wraps.
        /// </summary>
        public void ProgressPos(int val)
        {
            // The bar is created by InitializeComponent, so this test only matters for calls
            // arriving before the constructor has finished.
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

                // Pumps messages so the bar repaints even when the caller is busy on the UI
                // thread.
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 固件升级进度
        /// </summary>
        /// <param name="val"></param>
        public void RecvUpdateProcess(int val)
        {
            // Unlike ProgressPos, val is an absolute percentage: the bar hides at 100 or more and
            // is set straight to val, which has to lie within the bar's Minimum and Maximum for
            // the assignment to succeed. The percentage text also goes to the status label.
            sb_rgbar.Visible = val < 100;
            sb_rgbar.Value = val;
            RecvSubFormMessageState(val.ToString() + "%", en_state.en_normal);
            Application.DoEvents();
        }

        /// <summary>
        /// 调用类通讯接口 
        /// 发送命令与接收信息
        /// </summary>
        /// <param name="cmd"></param>
        public void OnSendData(string cmd)
        {
            // Logs an outgoing frame in red in the PDU log, marshalled to the log box's thread
            // when called from the communication layer.
            if (rtb_Log.InvokeRequired)
            {
                rtb_Log.Invoke(new MethodInvoker(delegate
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
        /// 调用类通讯接口 
        /// 发送命令与接收信息
        /// </summary>
        /// <param name="cmd"></param>
        public void OnReceiveData(string cmd)
        {
            // Logs an incoming frame in green, with the same marshalling as OnSendData.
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


        private void ReceiveDataLog(string cmd)
        {
            // Writes only while the form is visible and monitoring is on; a failure in
            // Global.WriteLog is handed to LoggingService instead of escaping into the
            // communication code that called OnReceiveData.
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(this.rtb_Log, cmd, System.Drawing.Color.Green);
                }
                catch (Exception e)
                {
                    LoggingService.Error(e.Message);
                }
            }
        }

        private void SendDataLog(string cmd)
        {
            // Same visibility and monitor gate as ReceiveDataLog, drawn in red.
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(this.rtb_Log, cmd, System.Drawing.Color.Red);
                }
                catch (Exception e)
                {
                    LoggingService.Error(e.Message);
                }
            }
        }

        /// <summary>
        /// Loads the tree definition from XMLFunctionLists_DCUMeterBatch.xml in the application's
        /// base folder. If the file is absent only a warning is logged and opalMeterClass keeps its
        /// previous value, which is null on the first load.
        /// </summary>
        private void CreateOpalMeterClass()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + @"XMLFunctionLists_DCUMeterBatch.xml";
            if (File.Exists(path))
            {
                opalMeterClass = new OpalMeterClass(path, false);
            }
            else
            {
                showInformation(path + " not found.", en_state.en_warning, 0);
            }
        }

        #region 加载TreeView
        /// <summary>
        /// Rebuilds the tree from opalMeterClass, then expands every node and selects Expand All so
        /// the radio buttons agree with the tree.
        /// </summary>
        public void FillTreeView()
        {
            // Clearing first also removes the sample Clock nodes placed in the tree by
            // InitializeComponent.
            this.treeView1.Nodes.Clear();
            if (opalMeterClass != null)
            {
                FillTreeViewNodesIII(this.treeView1.Nodes, opalMeterClass.GetNodeClassList());
            }
            treeView1.ExpandAll();
            this.rbExpandAll.Checked = true;
        }

        /// <summary>
        /// Recursively mirrors NodeClass entries into tree nodes. A group's children are built only
        /// when its first child is a group or a function, so a list whose first entry has another
        /// type is not expanded at all. Function entries without a baseClass are left out, and the
        /// others are built by GetFunctionTreeNode, which also receives the filter.
        /// </summary>
        private void FillTreeViewNodesIII(TreeNodeCollection treeNodeCollection, List<NodeClass> nodeClassList)
        {
            if (nodeClassList != null && treeNodeCollection != null)
            {
                foreach (NodeClass nodeClass in nodeClassList)
                {
                    // Entries rejected by the filter are skipped together with everything beneath
                    // them.
                    if (!myClass.CheckNodeIsShow(nodeClass, treeNodeType))
                    {
                        continue;
                    }
                    if (nodeClass.nodeType == NodeType.nt_Node)
                    {
                        TreeNode tnChild = new TreeNode();
                        tnChild.Text = nodeClass.tItle;
                        // The NodeClass stored in Tag is what ReadTreeViewNodes,
                        // CreateXMLbyTreeViewNodes and SetTreeViewNodes later dispatch on.
                        tnChild.Tag = nodeClass;
                        tnChild.ForeColor = System.Drawing.Color.MediumBlue;
                        treeNodeCollection.Add(tnChild);
                        if (nodeClass.nodeList != null && nodeClass.nodeList.Count > 0)
                        {
                            NodeClass subNodeClass = nodeClass.nodeList[0];
                            if (subNodeClass.nodeType == NodeType.nt_Node || subNodeClass.nodeType == NodeType.nt_Function)
                            {
                                FillTreeViewNodesIII(tnChild.Nodes, nodeClass.nodeList);
                            }
                        }
                    }
                    else if (nodeClass.nodeType == NodeType.nt_Function)
                    {
                        if (nodeClass.baseClass != null)
                        {
                            treeNodeCollection.Add(myClass.GetFunctionTreeNode(nodeClass, treeNodeType));
                        }
                    }
                }
            }
        }
        #endregion

        #region 读操作树型节点
        /// <summary>
        /// Reads the checked items under the given nodes, depth first, logging each result and,
        /// while bAutoExport is set, writing rows to the export file. Dispatch is by the runtime
        /// type of the NodeClass baseClass in Tag, and the first matching test wins, so a type
        /// deriving from one tested earlier would be handled by that earlier branch. The method
        /// runs on the UI thread through ReadTreeView; bStop is polled before each node and each
        /// child.
        /// </summary>
        public void ReadTreeViewNodes(TreeNodeCollection treeNodeCollection)
        {
            if (treeNodeCollection != null)
            {
                // Scratch values shared by all branches; the branches that report through comment
                // clear it before each helper call.
                string comment = string.Empty;
                bool rlt;
                foreach (TreeNode tnChild in treeNodeCollection)
                {
                    // A Stop request leaves this whole level at once; enclosing calls see the flag
                    // at their next node and return as well.
                    if (bStop)
                    {
                        return;
                    }
                    try
                    {
                        if (tnChild.Tag is NodeClass)
                        {
                            NodeClass nodeClass = (NodeClass)tnChild.Tag;
                            if (nodeClass.baseClass != null)
                            {
                                // For function nodes the export file first receives a call with
                                // null and then a header row of '==>' plus the node text, so each
                                // function's rows follow their own heading.
                                if (bAutoExport)
                                {
                                    myClass.SaveExportResult(null);
                                }

                                if (bAutoExport)
                                {
                                    myClass.SaveExportResult(new string[] { "==>" + tnChild.Text });
                                }
                            }
                            // Group node without an object: recurse into its children.
                            if (nodeClass.baseClass == null)//Node Type
                            {
                                ReadTreeViewNodes(tnChild.Nodes);
                            }
                            else if (nodeClass.baseClass is CommonListClass)//CommonList Class
                            {
                                // Common list: each child node carries its own DataItem in Tag and
                                // is read on its own.
                                CommonListClass _CommonListClass = (CommonListClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        DataItem _DataItem = (DataItem)child.Tag;
                                        // The text is reset to its unread form before the checked
                                        // test, so an unchecked item also loses any earlier result
                                        // marks.
                                        child.Text = myClass.GetTreeNodeText_DataItem(_DataItem, false);
                                        if (child.Checked)
                                        {
                                            // If IsSaveToBin is set and the read worked, the value
                                            // just read is written back. An empty value, '--' or
                                            // '/' is not written and the item counts as failed.
                                            // The write result replaces rlt, so the node shows
                                            // success only when the write succeeded too.
                                            rlt = _DataItem.Read(this.Dlmsoper, false);
                                            if (rlt && IsSaveToBin)
                                            {
                                                if (string.IsNullOrEmpty(_DataItem.ResultNoUnit) || _DataItem.ResultNoUnit == "--" || _DataItem.ResultNoUnit == "/")
                                                {
                                                    comment = " not set because value is null";
                                                    rlt = false;
                                                }
                                                else
                                                {
                                                    rlt = _DataItem.Set(this.Dlmsoper, _DataItem.ResultNoUnit, true);
                                                    comment = " Set " + (rlt ? "OK" : "Failed") + "\n Value = " + _DataItem.ResultNoUnit;
                                                }
                                            }
                                            // The node text now carries the read or write outcome;
                                            // Tag is assigned the same DataItem it already held.
                                            child.Text = myClass.GetTreeNodeText_DataItem(_DataItem, rlt);
                                            child.Tag = _DataItem;

                                            if (bAutoExport)
                                            {
                                                // Export row: the item label without result marks,
                                                // then the value without its unit.
                                                myClass.SaveExportResult(new string[] { myClass.GetTreeNodeText_DataItem(_DataItem, false), _DataItem.ResultNoUnit});
                                            }

                                            // The operator's last error text is appended to the
                                            // log line only when rlt is false.
                                            ShowReadInformation(child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is RoseThresholdListClass)//RoseThresholdList Class
                            {
                                // Threshold entries follow the common-list pattern without any
                                // write-back; their export value comes from
                                // GetRoseThresholdClassResult instead of a raw result string.
                                RoseThresholdListClass _RoseThresholdListClass = (RoseThresholdListClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        RoseThresholdClass _RoseThresholdClass = (RoseThresholdClass)child.Tag;
                                        child.Text = myClass.GetTreeNodeText_DataItem(_RoseThresholdClass, false);
                                        if (child.Checked)
                                        {
                                            rlt = _RoseThresholdClass.Read(this.Dlmsoper);
                                            child.Text = myClass.GetTreeNodeText_DataItem(_RoseThresholdClass, rlt);
                                            child.Tag = _RoseThresholdClass;

                                            if (bAutoExport)
                                            {
                                                myClass.SaveExportResult(new string[] { myClass.GetTreeNodeText_DataItem(_RoseThresholdClass, false), myClass.GetRoseThresholdClassResult(_RoseThresholdClass) });
                                            }


                                            ShowReadInformation(child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is DemandRegisterListClass)//DemandRegisterList Class
                            {
                                // Each demand register child is refreshed twice, first its period
                                // and then its number of periods, always with ReadType_onlyShow
                                // whatever readType holds. Neither call is gated on child.Checked
                                // here, bStop is checked again between them, and a log line
                                // appears only when the helper returns a comment.
                                DemandRegisterListClass _DemandRegisterListClass = (DemandRegisterListClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        DemandRegisterClass _DemandRegisterClass = (DemandRegisterClass)child.Tag;

                                        comment = string.Empty;
                                        rlt = myClass.RefreshTreeNode_DemandRegisterClass_Period
                                            (Dlmsoper, child, _DemandRegisterClass, ref comment, Enum_ReadType.ReadType_onlyShow);

                                        if (!string.IsNullOrEmpty(comment))
                                        {
                                            ShowReadInformation(child.Text + " " + comment, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }

                                        if (bStop)
                                        {
                                            break;
                                        }

                                        comment = string.Empty;
                                        rlt = myClass.RefreshTreeNode_DemandRegisterClass_NumberOfPeriods
                                            (Dlmsoper, child, _DemandRegisterClass, ref comment, Enum_ReadType.ReadType_onlyShow);
                                        if (!string.IsNullOrEmpty(comment))
                                        {
                                            ShowReadInformation(child.Text + " " + comment, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is ExtendedRegisterListClass)
                            {
                                // Extended registers pass readType and, like demand registers,
                                // leave any checked-state handling to the helper; a line is logged
                                // only for a non-empty comment.
                                ExtendedRegisterListClass _ExtendedRegisterListClass = (ExtendedRegisterListClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        ExtendedRegisterClass _ExtendedRegisterClass = (ExtendedRegisterClass)child.Tag;
                                        comment = string.Empty;
                                        rlt = myClass.RefreshTreeNode_ExtendedRegisterClass(Dlmsoper, child, _ExtendedRegisterClass, ref comment, readType);
                                        if (!string.IsNullOrEmpty(comment))
                                        {
                                            ShowReadInformation(child.Text + " " + comment, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //###################Clock class
                            else if (nodeClass.baseClass is TimeClock)
                            {
                                // From here most branches share one pattern: the Init helper
                                // resets every child before the checked test, the Refresh helper
                                // reads only checked children, and the log line reads 'parent -
                                // child'. Clock children receive readType.
                                TimeClock _TimeClock = (TimeClock)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_TimeClock(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_TimeClock(Dlmsoper, child, _TimeClock, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is LoadProfileExtend)
                            {
                                // The load profile refresh also receives IsSaveToBin, so it can
                                // act on the write-back setting.
                                LoadProfileExtend _LoadProfile = (LoadProfileExtend)nodeClass.baseClass;

                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_LoadProfileExtend(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_LoadProfileExtend(Dlmsoper, child, _LoadProfile, readType, IsSaveToBin);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is ActiveCalendar)
                            {
                                // Calendar children use the common pattern with readType only.
                                ActiveCalendar _ActiveCalendar = (ActiveCalendar)nodeClass.baseClass;

                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_ActiveCalendar(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_ActiveCalendar(Dlmsoper, child, _ActiveCalendar, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is SingleActionSchedule)
                            {
                                // Single action schedule children use the common pattern with
                                // readType only.
                                SingleActionSchedule _SingleActionSchedule = (SingleActionSchedule)nodeClass.baseClass;

                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_SingleActionSchedule(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_SingleActionSchedule(Dlmsoper, child, _SingleActionSchedule, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is DisconnectClass)
                            {
                                // A child whose text contains 'Method(Connect|Disconnect)' is
                                // reset but never refreshed, so a batch read never runs that entry
                                // even when it is checked.
                                DisconnectClass _DisconnectControl = (DisconnectClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_DisconnectClass(child);
                                        if (child.Checked)
                                        {
                                            if (!child.Text.Contains("Method(Connect|Disconnect)"))
                                            {
                                                rlt = myClass.RefreshTreeNode_DisconnectClass(Dlmsoper, child, _DisconnectControl, readType);
                                                ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                            }
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is LimiterClass)
                            {
                                // Limiter children use the common pattern with readType only.
                                LimiterClass _Limiter = (LimiterClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_LimiterClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_LimiterClass(Dlmsoper, child, _Limiter, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is RegisterMonitorClass)
                            {
                                // Register monitor children use the common pattern with readType
                                // only.
                                RegisterMonitorClass _RegisterMonitor = (RegisterMonitorClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_RegisterMonitorClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_RegisterMonitorClass(Dlmsoper, child, _RegisterMonitor, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is IecHdlcSetupClass)
                            {
                                // HDLC setup children use the common pattern with readType only.
                                IecHdlcSetupClass _IecHdlcSetupClass = (IecHdlcSetupClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_IecHdlcSetupClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_IecHdlcSetupClass(Dlmsoper, child, _IecHdlcSetupClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is IECLocalPortSetupClass)
                            {
                                // Local port setup children use the common pattern with readType
                                // only.
                                IECLocalPortSetupClass _IECLocalPortSetupClass = (IECLocalPortSetupClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_IECLocalPortSetupClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_IECLocalPortSetupClass(Dlmsoper, child, _IECLocalPortSetupClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is UnbalanceLoadDetectionClass)
                            {
                                // Unbalance load detection children use the common pattern with
                                // readType only.
                                UnbalanceLoadDetectionClass _UnbalanceLoadDetectionClass = (UnbalanceLoadDetectionClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_UnbalanceLoadDetectionClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_UnbalanceLoadDetectionClass(Dlmsoper, child, _UnbalanceLoadDetectionClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is LocalAuthProtClass)
                            {
                                // Local authentication protection children use the common pattern
                                // with readType only.
                                LocalAuthProtClass _LocalAuthProtClass = (LocalAuthProtClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_LocalAuthProtClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_LocalAuthProtClass(Dlmsoper, child, _LocalAuthProtClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is GprsKeepAliveTimeClass)
                            {
                                // GPRS keep-alive children use the common pattern with readType
                                // only.
                                GprsKeepAliveTimeClass _GprsKeepAliveTimeClass = (GprsKeepAliveTimeClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_GprsKeepAliveTimeClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_GprsKeepAliveTimeClass(Dlmsoper, child, _GprsKeepAliveTimeClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //////////////FID2:GPRSModemSetup//////////////
                            else if (nodeClass.baseClass is GPRSModernSetupClass)
                            {
                                // GPRS modem setup children also pass IsSaveToBin to their refresh
                                // helper.
                                GPRSModernSetupClass _GPRSModernSetupClass = (GPRSModernSetupClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_GPRSModernSetupClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_GPRSModernSetupClass(Dlmsoper, child, _GPRSModernSetupClass, readType, IsSaveToBin);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //////////////FID2->1.101//////////////
                            else if (nodeClass.baseClass is Cetus02MessageHandlerClass)
                            {
                                // Message handler children also pass IsSaveToBin.
                                Cetus02MessageHandlerClass _Cetus02MessageHandlerClass = (Cetus02MessageHandlerClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_Cetus02MessageHandlerClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_Cetus02MessageHandlerClass(Dlmsoper, child, _Cetus02MessageHandlerClass, readType, IsSaveToBin);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //////////////FID2:Amber CDMA Diagnostic//////////////
                            else if (nodeClass.baseClass is CDMADiagnosticClass)
                            {
                                // CDMA diagnostic children use the common pattern with readType
                                // only.
                                CDMADiagnosticClass _CDMADiagnosticClass = (CDMADiagnosticClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_CDMADiagnosticClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_CDMADiagnosticClass(Dlmsoper, child, _CDMADiagnosticClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //////////////FID2:PPP Setup//////////////
                            else if (nodeClass.baseClass is PPPSetupClass)
                            {
                                // PPP setup children also pass IsSaveToBin.
                                PPPSetupClass _PPPSetupClass = (PPPSetupClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_PPPSetupClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_PPPSetupClass(Dlmsoper, child, _PPPSetupClass, readType, IsSaveToBin);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is MacAddressSetupClass)
                            {
                                // MAC address setup children use the common pattern with readType
                                // only.
                                MacAddressSetupClass _MacAddressSetupClass = (MacAddressSetupClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_MacAddressSetupClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_MacAddressSetupClass(Dlmsoper, child, _MacAddressSetupClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //////////////FID2:IPv4, IPv6 and TCP/UDP//////////////
                            else if (nodeClass.baseClass is IPv4SetupClass)
                            {
                                // The IPv4 refresh receives false as its last argument, whereas
                                // the TCP/UDP branch below passes IsSaveToBin in that position.
                                IPv4SetupClass _IPv4SetupClass = (IPv4SetupClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_IPv4SetupClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_IPv4SetupClass(Dlmsoper, child, _IPv4SetupClass, readType, false);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is IPv6SetupClass)
                            {
                                // IPv6 setup children use the common pattern with readType only.
                                IPv6SetupClass _IPv6SetupClass = (IPv6SetupClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_IPv6SetupClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_IPv6SetupClass(Dlmsoper, child, _IPv6SetupClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is TcpUdpSetupClass)
                            {
                                // TCP/UDP setup children pass IsSaveToBin.
                                TcpUdpSetupClass _TcpUdpSetupClass = (TcpUdpSetupClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_TcpUdpSetupClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_TcpUdpSetupClass(Dlmsoper, child, _TcpUdpSetupClass, readType, IsSaveToBin);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //////////////FID2:Account//////////////
                            else if (nodeClass.baseClass is AccountClass)
                            {
                                // Account children use the common pattern with readType only.
                                AccountClass _AccountClass = (AccountClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_AccountClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_AccountClass(Dlmsoper, child, _AccountClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //////////////FID2:Credit//////////////
                            else if (nodeClass.baseClass is CreditClass)
                            {
                                // Credit children use the common pattern with readType only.
                                CreditClass _CreditClass = (CreditClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_CreditClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_CreditClass(Dlmsoper, child, _CreditClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //////////////FID2:NormaStatusWord//////////////
                            else if (nodeClass.baseClass is NormaStatusWordClass)
                            {
                                // Status word children use the common pattern with readType only.
                                NormaStatusWordClass _NormaStatusWordClass = (NormaStatusWordClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_NormaStatusWordClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_NormaStatusWordClass(Dlmsoper, child, _NormaStatusWordClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }

                            //////////////CETUS 02-->>////////////////////////
                            //###################PHY Randomization class
                            else if (nodeClass.baseClass is Cetus02PHYRandomizationClass)
                            {
                                // PHY randomization children pass IsSaveToBin.
                                Cetus02PHYRandomizationClass _Cetus02PHYRandomizationClass = (Cetus02PHYRandomizationClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_Cetus02PHYRandomizationClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_Cetus02PHYRandomizationClass(Dlmsoper, child, _Cetus02PHYRandomizationClass, readType, IsSaveToBin);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //###################Periodic Ping Configuration class
                            else if (nodeClass.baseClass is Cetus02PeriodicPingConfigurationClass)
                            {
                                // Periodic ping configuration children pass IsSaveToBin.
                                Cetus02PeriodicPingConfigurationClass _Cetus02PeriodicPingConfigurationClass = (Cetus02PeriodicPingConfigurationClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_Cetus02PeriodicPingConfigurationClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_Cetus02PeriodicPingConfigurationClass(Dlmsoper, child, _Cetus02PeriodicPingConfigurationClass, readType, IsSaveToBin);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //###################Network Information class
                            else if (nodeClass.baseClass is Cetus02NetworkInformationClass)
                            {
                                // Network information children use readType only, unlike the
                                // neighbouring Cetus02 branches.
                                Cetus02NetworkInformationClass _Cetus02NetworkInformationClass = (Cetus02NetworkInformationClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_Cetus02NetworkInformationClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_Cetus02NetworkInformationClass(Dlmsoper, child, _Cetus02NetworkInformationClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //###################FOTA image FTPS server address class
                            else if (nodeClass.baseClass is Cetus02FOTAimageFTPSServerAddressClass)
                            {
                                // FOTA server address children pass IsSaveToBin.
                                Cetus02FOTAimageFTPSServerAddressClass _Cetus02FOTAimageFTPSServerAddressClass = (Cetus02FOTAimageFTPSServerAddressClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_Cetus02FOTAimageFTPSServerAddressClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_Cetus02FOTAimageFTPSServerAddressClass(Dlmsoper, child, _Cetus02FOTAimageFTPSServerAddressClass, readType, IsSaveToBin);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //###################FOTA image FTPS server access credential class
                            else if (nodeClass.baseClass is Cetus02FOTAimageFTPSServerAccessCredentialClass)
                            {
                                // FOTA server access credential children pass IsSaveToBin.
                                Cetus02FOTAimageFTPSServerAccessCredentialClass _Cetus02FOTAimageFTPSServerAccessCredentialClass = (Cetus02FOTAimageFTPSServerAccessCredentialClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_Cetus02FOTAimageFTPSServerAccessCredentialClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_Cetus02FOTAimageFTPSServerAccessCredentialClass(Dlmsoper, child, _Cetus02FOTAimageFTPSServerAccessCredentialClass, readType, IsSaveToBin);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //###################Firmware upgrade image file name class
                            else if (nodeClass.baseClass is Cetus02FirmwareUpgradeImageFileNameClass)
                            {
                                // Firmware upgrade image file name children pass IsSaveToBin.
                                Cetus02FirmwareUpgradeImageFileNameClass _Cetus02FirmwareUpgradeImageFileNameClass = (Cetus02FirmwareUpgradeImageFileNameClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_Cetus02FirmwareUpgradeImageFileNameClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_Cetus02FirmwareUpgradeImageFileNameClass(Dlmsoper, child, _Cetus02FirmwareUpgradeImageFileNameClass, readType, IsSaveToBin);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }

                            //////////////Cetus Status class////////////////////////
                            else if (nodeClass.baseClass is CetusStatusClass)
                            {
                                // Status children use the common pattern with readType only.
                                CetusStatusClass _CetusStatusClass = (CetusStatusClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_CetusStatusClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_CetusStatusClass(Dlmsoper, child, _CetusStatusClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //////////////<<--CETUS02////////////////////////

                            //###################SAPAssignmentClass class
                            else if (nodeClass.baseClass is SAPAssignmentClass)
                            {
                                // SAP assignment children use the common pattern with readType
                                // only.
                                SAPAssignmentClass _SAPAssignmentClass = (SAPAssignmentClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_SAPAssignmentClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_SAPAssignmentClass(Dlmsoper, child, _SAPAssignmentClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //###################AssociationLNClass class
                            else if (nodeClass.baseClass is AssociationLNClass)
                            {
                                // Association LN children use the common pattern with readType
                                // only.
                                AssociationLNClass _AssociationLNClass = (AssociationLNClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_AssociationLNClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_AssociationLNClass(Dlmsoper, child, _AssociationLNClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //###################Beryl06FriendlyPeriodClass
                            else if (nodeClass.baseClass is Beryl06FriendlyPeriodClass)
                            {
                                // Friendly period children use the common pattern with readType
                                // only.
                                Beryl06FriendlyPeriodClass _Beryl06FriendlyPeriodClass = (Beryl06FriendlyPeriodClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_Beryl06FriendlyPeriodClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_Beryl06FriendlyPeriodClass(Dlmsoper, child, _Beryl06FriendlyPeriodClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //###################Beryl06FriendlyWeekClass
                            else if (nodeClass.baseClass is Beryl06FriendlyWeekClass)
                            {
                                // Friendly week children use the common pattern with readType
                                // only.
                                Beryl06FriendlyWeekClass _Beryl06FriendlyWeekClass = (Beryl06FriendlyWeekClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_Beryl06FriendlyWeekClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_Beryl06FriendlyWeekClass(Dlmsoper, child, _Beryl06FriendlyWeekClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //###################Beryl06FriendlySpecialDayClass
                            else if (nodeClass.baseClass is Beryl06FriendlySpecialDayClass)
                            {
                                // Friendly special day children use the common pattern with
                                // readType only.
                                Beryl06FriendlySpecialDayClass _Beryl06FriendlySpecialDayClass = (Beryl06FriendlySpecialDayClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_Beryl06FriendlySpecialDayClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_Beryl06FriendlySpecialDayClass(Dlmsoper, child, _Beryl06FriendlySpecialDayClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //###################RoseLimiterPeriodClass
                            else if (nodeClass.baseClass is RoseLimiterPeriodClass)
                            {
                                // Limiter period children use the common pattern with readType
                                // only.
                                RoseLimiterPeriodClass _RoseLimiterPeriodClass = (RoseLimiterPeriodClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_RoseLimiterPeriodClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_RoseLimiterPeriodClass(Dlmsoper, child, _RoseLimiterPeriodClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //###################Cetus02ConfigurationEventIdClass
                            else if (nodeClass.baseClass is Cetus02ConfigurationEventIdClass)
                            {
                                // Configuration event id children use the common pattern with
                                // readType only.
                                Cetus02ConfigurationEventIdClass _Cetus02ConfigurationEventIdClass = (Cetus02ConfigurationEventIdClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_Cetus02ConfigurationEventIdClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_Cetus02ConfigurationEventIdClass(Dlmsoper, child, _Cetus02ConfigurationEventIdClass, readType);

                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            //###################DataItem class
                            else if (nodeClass.baseClass is DataItem)
                            {
                                // Because dispatch stops at the first match, this DataItem branch
                                // only sees objects that none of the earlier tests claimed; here
                                // the DataItem comes from the parent node, not from each child's
                                // Tag.
                                DataItem _DataItem = (DataItem)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_DataItem(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_DataItem(Dlmsoper, child, _DataItem, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is AutoAnswerClass)
                            {
                                // Auto answer children use the common pattern with readType only.
                                AutoAnswerClass _AutoAnswerClass = (AutoAnswerClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_AutoAnswerClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_AutoAnswerClass(Dlmsoper, child, _AutoAnswerClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is AutoConnectClass)
                            {
                                // Auto connect children pass IsSaveToBin.
                                AutoConnectClass _AutoConnectClass = (AutoConnectClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_AutoConnectClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_AutoConnectClass(Dlmsoper, child, _AutoConnectClass, readType, IsSaveToBin);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is PushSetupClass)
                            {
                                // Push setup children pass IsSaveToBin.
                                PushSetupClass _PushSetupClass = (PushSetupClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_PushSetupClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_PushSetupClass(Dlmsoper, child, _PushSetupClass, readType, IsSaveToBin);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is SecuritySetupClass)
                            {
                                // Security setup children use the common pattern with readType
                                // only.
                                SecuritySetupClass _SecuritySetupClass = (SecuritySetupClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_SecuritySetupClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_SecuritySetupClass(Dlmsoper, child, _SecuritySetupClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is ModemConfiguratioClass)
                            {
                                // Modem configuration children use the common pattern with
                                // readType only.
                                ModemConfiguratioClass _ModemConfiguratioClass = (ModemConfiguratioClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_ModemConfiguratioClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_ModemConfiguratioClass(Dlmsoper, child, _ModemConfiguratioClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is MBusClientSetupClass)
                            {
                                // M-Bus client setup children use the common pattern with readType
                                // only.
                                MBusClientSetupClass _MBusClientSetupClass = (MBusClientSetupClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_MBusClientSetupClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_MBusClientSetupClass(Dlmsoper, child, _MBusClientSetupClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is RegisterActivationClass)
                            {
                                // Register activation children use the common pattern with
                                // readType only.
                                RegisterActivationClass _RegisterActivationClass = (RegisterActivationClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_RegisterActivationClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_RegisterActivationClass(Dlmsoper, child, _RegisterActivationClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is Holiday)
                            {
                                // Whole-node branches start here: the helper receives the parent
                                // node and its NodeClass and walks the children itself. A Stop
                                // request here returns from the method, skipping the rest of this
                                // level rather than just this node.
                                if (bStop)
                                {
                                    return;
                                }

                                comment = string.Empty;
                                // The helper reports through comment; nothing is logged when it
                                // leaves comment empty.
                                rlt = myClass.RefreshTreeNode_Holiday(Dlmsoper, tnChild, nodeClass, ref comment, readType);
                                if (!string.IsNullOrEmpty(comment))
                                {
                                    ShowReadInformation(tnChild.Text + " " + comment, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                }
                            }
                            else if (nodeClass.baseClass is DataClass
                                && nodeClass.classId.Replace(" ", "").Equals("CetusStatusForm", StringComparison.OrdinalIgnoreCase))
                            {
                                // A plain DataClass is read here only when classId, with spaces
                                // removed and ignoring case, equals CetusStatusForm, so 'Cetus
                                // Status Form' matches. Other DataClass nodes fall through to the
                                // not-implemented branch.
                                if (bStop)
                                {
                                    return;
                                }

                                comment = string.Empty;
                                rlt = myClass.RefreshTreeNode_CetusStatusForm(Dlmsoper, tnChild, nodeClass, ref comment, readType);
                                if (!string.IsNullOrEmpty(comment))
                                {
                                    ShowReadInformation(tnChild.Text + " " + comment, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                }
                            }
                            else if (nodeClass.baseClass is MBusMasterPortSetupClass)
                            {
                                // M-Bus master port setup is read as a whole node, like Holiday.
                                if (bStop)
                                {
                                    return;
                                }

                                comment = string.Empty;
                                rlt = myClass.RefreshTreeNode_MBusMasterPortSetupClass(Dlmsoper, tnChild, nodeClass, ref comment, readType);
                                if (!string.IsNullOrEmpty(comment))
                                {
                                    ShowReadInformation(tnChild.Text + " " + comment, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                }
                            }
                            else if (nodeClass.baseClass is Cetus02OpticalPortLockoutClass)
                            {
                                // Optical port lockout is read as a whole node.
                                if (bStop)
                                {
                                    return;
                                }

                                comment = string.Empty;
                                rlt = myClass.RefreshTreeNode_Cetus02OpticalPortLockoutClass(Dlmsoper, tnChild, nodeClass, ref comment, readType);
                                if (!string.IsNullOrEmpty(comment))
                                {
                                    ShowReadInformation(tnChild.Text + " " + comment, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                }
                            }
                            else if (nodeClass.baseClass is ScriptTableClass)
                            {
                                // Script tables are read as a whole node.
                                if (bStop)
                                {
                                    return;
                                }

                                comment = string.Empty;
                                rlt = myClass.RefreshTreeNode_ScriptTableClass(Dlmsoper, tnChild, nodeClass, ref comment, readType);
                                if (!string.IsNullOrEmpty(comment))
                                {
                                    ShowReadInformation(tnChild.Text + " " + comment, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                }
                            }
                            else if (nodeClass.baseClass is LionSmsStepTariffClass)
                            {
                                // Step tariffs are read as a whole node.
                                if (bStop)
                                {
                                    return;
                                }

                                comment = string.Empty;
                                rlt = myClass.RefreshTreeNode_LionSmsStepTariffClass(Dlmsoper, tnChild, nodeClass, ref comment, readType);
                                if (!string.IsNullOrEmpty(comment))
                                {
                                    ShowReadInformation(tnChild.Text + " " + comment, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                }
                            }

                            //////////////CETUS & 1.03 and 1.04////////////////////////
                            //#################FID2:Extended Data Class
                            else if (nodeClass.baseClass is StatusWordsClassEx)
                            {
                                // Extended status words are read as a whole node.
                                if (bStop)
                                {
                                    return;
                                }

                                comment = string.Empty;
                                rlt = myClass.RefreshTreeNode_StatusWordsClassEx(Dlmsoper, tnChild, nodeClass, ref comment, readType);
                                if (!string.IsNullOrEmpty(comment))
                                {
                                    ShowReadInformation(tnChild.Text + " " + comment, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                }
                            }
                            //#################FID2:Event Log Filter Detail Class
                            else if (nodeClass.baseClass is EventLogFilterDetailClass)
                            {
                                // Event log filter details are read as a whole node.
                                if (bStop)
                                {
                                    return;
                                }

                                comment = string.Empty;
                                rlt = myClass.RefreshTreeNode_EventLogFilterDetailClass(Dlmsoper, tnChild, nodeClass, ref comment, readType);
                                if (!string.IsNullOrEmpty(comment))
                                {
                                    ShowReadInformation(tnChild.Text + " " + comment, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                }
                            }
                            else if (nodeClass.baseClass is PrimePlcCl432SetupClass)
                            {
                                // The PrimePlc branches return to the per-child pattern with
                                // readType only; this one covers the CL 432 setup.
                                PrimePlcCl432SetupClass _PrimePlcCl432SetupClass = (PrimePlcCl432SetupClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_PrimePlcCl432SetupClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_PrimePlcCl432SetupClass(Dlmsoper, child, _PrimePlcCl432SetupClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is PrimePlcPhysicalLayerCountersClass)
                            {
                                // PLC physical layer counters: per-child pattern, readType only.
                                PrimePlcPhysicalLayerCountersClass _PrimePlcPhysicalLayerCountersClass = (PrimePlcPhysicalLayerCountersClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_PrimePlcPhysicalLayerCountersClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_PrimePlcPhysicalLayerCountersClass(Dlmsoper, child, _PrimePlcPhysicalLayerCountersClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is PrimePlcMacSetupClass)
                            {
                                // PLC MAC setup: per-child pattern, readType only.
                                PrimePlcMacSetupClass _PrimePlcMacSetupClass = (PrimePlcMacSetupClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_PrimePlcMacSetupClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_PrimePlcMacSetupClass(Dlmsoper, child, _PrimePlcMacSetupClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is PrimePlcMacFunctionalParametersClass)
                            {
                                // PLC MAC functional parameters: per-child pattern, readType only.
                                PrimePlcMacFunctionalParametersClass _PrimePlcMacFunctionalParametersClass = (PrimePlcMacFunctionalParametersClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_PrimePlcMacFunctionalParametersClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_PrimePlcMacFunctionalParametersClass(Dlmsoper, child, _PrimePlcMacFunctionalParametersClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is PrimePlcMacCountersClass)
                            {
                                // PLC MAC counters: per-child pattern, readType only.
                                PrimePlcMacCountersClass _PrimePlcMacCountersClass = (PrimePlcMacCountersClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_PrimePlcMacCountersClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_PrimePlcMacCountersClass(Dlmsoper, child, _PrimePlcMacCountersClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is PrimePlcMacNetworkAdministrationDataClass)
                            {
                                // PLC MAC network administration data: per-child pattern, readType
                                // only.
                                PrimePlcMacNetworkAdministrationDataClass _PrimePlcMacNetworkAdministrationDataClass = (PrimePlcMacNetworkAdministrationDataClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_PrimePlcMacNetworkAdministrationDataClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_PrimePlcMacNetworkAdministrationDataClass(Dlmsoper, child, _PrimePlcMacNetworkAdministrationDataClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (nodeClass.baseClass is PrimePlcApplicationIdentificationClass)
                            {
                                // PLC application identification: per-child pattern, readType
                                // only.
                                PrimePlcApplicationIdentificationClass _PrimePlcApplicationIdentificationClass = (PrimePlcApplicationIdentificationClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        if (bStop)
                                        {
                                            break;
                                        }
                                        myClass.InitRefreshTreeNode_PrimePlcApplicationIdentificationClass(child);
                                        if (child.Checked)
                                        {
                                            rlt = myClass.RefreshTreeNode_PrimePlcApplicationIdentificationClass(Dlmsoper, child, _PrimePlcApplicationIdentificationClass, readType);
                                            ShowReadInformation(tnChild.Text + " - " + child.Text, rlt, this.Dlmsoper.GetClassDLMS.ErrorMessage);
                                        }
                                    }
                                }
                            }
                            else if (tnChild.Checked)
                            {
                                // Fallback for a checked function node of an unhandled type: it is
                                // logged as an error and, when exporting, a 'Not Implementation'
                                // row goes under the header already written. Unchecked nodes of
                                // such types pass without a message.
                                showInformation(tnChild.Text + "......[Not Implementation]", en_state.en_error);
                                if (bAutoExport)
                                {
                                    myClass.SaveExportResult(new string[] { "Not Implementation" });
                                }
                            }
                        }
                    }
                    catch (Exception e)
                    {
                        // A failure in one node is logged and the loop moves on to the next
                        // sibling; rows already written to the export file remain.
                        showInformation("Read " + tnChild.Text + " failed:" + e.Message, en_state.en_error, 0);
                    }
                }
            }
        }
        #endregion
        #region 保存树型节点到入XML文件
        /// <summary>
        /// Serialises the tree under xmlParent, depth first. Group nodes become Node elements that
        /// hold their children; the four list types are written inline as Function elements with
        /// one Item per child, carrying the child's check state and its object serialised with
        /// XmlSerializer. Every other known type is built by the matching CreateXmlElement helper,
        /// and types with no branch are left out without a message.
        /// </summary>
        private void CreateXMLbyTreeViewNodes(TreeNodeCollection treeNodeCollection, XmlDocument xmldoc, XmlElement xmlParent)
        {
            if (treeNodeCollection != null)
            {
                string comment = string.Empty;
                foreach (TreeNode tnChild in treeNodeCollection)
                {
                    try
                    {
                        if (tnChild.Tag is NodeClass)
                        {
                            NodeClass nodeClass = (NodeClass)tnChild.Tag;
                            if (nodeClass.baseClass == null)//Node Type
                            {
                                XmlElement xeNodeType = xmldoc.CreateElement("Node");
                                // SetAttributeNode is given the displayed text, the NodeClass
                                // title, an empty class name for groups and the check state; the
                                // children are built before the element is attached to its parent.
                                myClass.SetAttributeNode(xeNodeType, tnChild.Text, nodeClass.tItle, "", tnChild.Checked);
                                CreateXMLbyTreeViewNodes(tnChild.Nodes, xmldoc, xeNodeType);
                                xmlParent.AppendChild(xeNodeType);
                            }
                            else if (nodeClass.baseClass is CommonListClass)//CommonList Class
                            {
                                XmlElement xeClassName = xmldoc.CreateElement("Function");
                                myClass.SetAttributeNode(xeClassName, tnChild.Text, nodeClass.tItle, "CommonListClass", tnChild.Checked);
                                CommonListClass _CommonListClass = (CommonListClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        DataItem _DataItem = (DataItem)child.Tag;
                                        XmlElement xeItem = xmldoc.CreateElement("Item");
                                        // Check state is stored as '1' or '0'.
                                        xeItem.SetAttribute("IsChecked", child.Checked ? "1" : "0");
                                        // The object is serialised to an in-memory stream and
                                        // parsed with xmldoc.LoadXml, which replaces the
                                        // document's current content; the parsed root is then
                                        // moved under Item. Elements created earlier but not yet
                                        // attached survive this, which is why Export_ToConf
                                        // attaches its BatchSetting root only after this method
                                        // returns.
                                        using (MemoryStream mstream = new MemoryStream())
                                        {
                                            XmlSerializer xs = new XmlSerializer(typeof(DataItem));
                                            xs.Serialize(mstream, _DataItem);
                                            xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(mstream.ToArray()));
                                            xeItem.AppendChild(xmldoc.DocumentElement);
                                        }
                                        xeClassName.AppendChild(xeItem);
                                    }
                                }
                                xmlParent.AppendChild(xeClassName);
                            }
                            else if (nodeClass.baseClass is RoseThresholdListClass)//RoseThresholdList Class
                            {
                                // Threshold list children are stored the same way as common-list
                                // items, each as a serialised RoseThresholdClass.
                                XmlElement xeClassName = xmldoc.CreateElement("Function");
                                myClass.SetAttributeNode(xeClassName, tnChild.Text, nodeClass.tItle, "RoseThresholdListClass", tnChild.Checked);
                                RoseThresholdListClass _RoseThresholdList = (RoseThresholdListClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        RoseThresholdClass _RoseThresholdClass = (RoseThresholdClass)child.Tag;
                                        XmlElement xeItem = xmldoc.CreateElement("Item");
                                        xeItem.SetAttribute("IsChecked", child.Checked ? "1" : "0");
                                        using (MemoryStream mstream = new MemoryStream())
                                        {
                                            XmlSerializer xs = new XmlSerializer(typeof(RoseThresholdClass));
                                            xs.Serialize(mstream, _RoseThresholdClass);
                                            xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(mstream.ToArray()));
                                            xeItem.AppendChild(xmldoc.DocumentElement);
                                        }
                                        xeClassName.AppendChild(xeItem);
                                    }
                                }
                                xmlParent.AppendChild(xeClassName);
                            }
                            else if (nodeClass.baseClass is DemandRegisterListClass)//DemandRegister class
                            {
                                // Demand register children are stored inline, each as a serialised
                                // DemandRegisterClass with extra check attributes.
                                XmlElement xeClassName = xmldoc.CreateElement("Function");
                                myClass.SetAttributeNode(xeClassName, tnChild.Text, nodeClass.tItle, "DemandRegisterListClass", tnChild.Checked);
                                DemandRegisterListClass _DemandRegisterList = (DemandRegisterListClass)nodeClass.baseClass;
                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        DemandRegisterClass _DemandRegisterClass = (DemandRegisterClass)child.Tag;
                                        XmlElement xeItem = xmldoc.CreateElement("Item");
                                        xeItem.SetAttribute("IsChecked", child.Checked ? "1" : "0");
                                        // Demand register items also record whether their Period
                                        // and NumberOfPeriods sub-nodes are checked, through
                                        // GetIsCheckedTreeNodeParent with an empty third argument.
                                        xeItem.SetAttribute("Period_IsChecked", myClass.GetIsCheckedTreeNodeParent(child, "Period", ""));
                                        xeItem.SetAttribute("NumberOfPeriods_IsChecked", myClass.GetIsCheckedTreeNodeParent(child, "NumberOfPeriods", ""));

                                        using (MemoryStream mstream = new MemoryStream())
                                        {
                                            XmlSerializer xs = new XmlSerializer(typeof(DemandRegisterClass));
                                            xs.Serialize(mstream, _DemandRegisterClass);
                                            xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(mstream.ToArray()));
                                            xeItem.AppendChild(xmldoc.DocumentElement);
                                        }
                                        xeClassName.AppendChild(xeItem);
                                    }
                                }
                                xmlParent.AppendChild(xeClassName);
                            }
                            else if (nodeClass.baseClass is ExtendedRegisterListClass)
                            {
                                XmlElement xeClassName = xmldoc.CreateElement("Function");

                                myClass.SetAttributeNode(xeClassName, tnChild.Text, nodeClass.tItle, "ExtendedRegisterListClass", tnChild.Checked);

                                ExtendedRegisterListClass _ExtendedRegisterListClass = (ExtendedRegisterListClass)nodeClass.baseClass;

                                if (tnChild.Nodes != null && tnChild.Nodes.Count > 0)
                                {
                                    foreach (TreeNode child in tnChild.Nodes)
                                    {
                                        ExtendedRegisterClass _ExtendedRegisterClass = (ExtendedRegisterClass)child.Tag;

                                        XmlElement xeItem = xmldoc.CreateElement("Item");

                                        xeItem.SetAttribute("IsChecked", child.Checked ? "1" : "0");
                                        // Extended register items record the check state of their
                                        // value, status and capture_time sub-nodes in the same
                                        // way.
                                        xeItem.SetAttribute("value_IsChecked", myClass.GetIsCheckedTreeNodeParent(child, "value", ""));
                                        xeItem.SetAttribute("status_IsChecked", myClass.GetIsCheckedTreeNodeParent(child, "status", ""));
                                        xeItem.SetAttribute("capture_time_IsChecked", myClass.GetIsCheckedTreeNodeParent(child, "capture_time", ""));

                                        using (MemoryStream mstream = new MemoryStream())
                                        {
                                            XmlSerializer xs = new XmlSerializer(typeof(ExtendedRegisterClass));
                                            xs.Serialize(mstream, _ExtendedRegisterClass);
                                            xmldoc.LoadXml(System.Text.Encoding.UTF8.GetString(mstream.ToArray()));
                                            xeItem.AppendChild(xmldoc.DocumentElement);
                                        }
                                        xeClassName.AppendChild(xeItem);
                                    }
                                }
                                xmlParent.AppendChild(xeClassName);
                            }
                            else if (nodeClass.baseClass is TimeClock)
                            {
                                // From here each type's element is built by myClass; the branch
                                // order follows ReadTreeViewNodes, so a node reads and exports
                                // through the same type test.
                                xmlParent.AppendChild(myClass.CreateXmlElement_TimeClock(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is LoadProfileExtend)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_LoadProfileExtend(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is ActiveCalendar)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_ActiveCalendar(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is SingleActionSchedule)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_SingleActionSchedule(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is DisconnectClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_DisconnectClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is LimiterClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_LimiterClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is RegisterMonitorClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_RegisterMonitorClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is IecHdlcSetupClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_IecHdlcSetupClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is IECLocalPortSetupClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_IECLocalPortSetupClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is UnbalanceLoadDetectionClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_UnbalanceLoadDetectionClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is LocalAuthProtClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_LocalAuthProtClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is GprsKeepAliveTimeClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_GprsKeepAliveTimeClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is GPRSModernSetupClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_GPRSModernSetupClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is Cetus02MessageHandlerClass)
                            {
                                // Message handler export; its read counterpart sits in the same
                                // place in ReadTreeViewNodes.
                                xmlParent.AppendChild(myClass.CreateXmlElement_Cetus02MessageHandlerClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is CDMADiagnosticClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_CDMADiagnosticClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is PPPSetupClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_PPPSetupClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is MacAddressSetupClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_MacAddressSetupClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is IPv4SetupClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_IPv4SetupClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is IPv6SetupClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_IPv6SetupClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is TcpUdpSetupClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_TcpUdpSetupClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is AccountClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_AccountClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is CreditClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_CreditClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is NormaStatusWordClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_NormaStatusWordClass(tnChild, nodeClass, xmldoc));
                            }
                            //////////////Cetus 02-->>////////////////////////
                            else if (nodeClass.baseClass is Cetus02PHYRandomizationClass)
                            {
                                // The Cetus02 group is exported through its own helpers, one per
                                // class, in the same order as the read dispatch.
                                xmlParent.AppendChild(myClass.CreateXmlElement_Cetus02PHYRandomizationClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is Cetus02PeriodicPingConfigurationClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_Cetus02PeriodicPingConfigurationClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is Cetus02NetworkInformationClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_Cetus02NetworkInformationClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is Cetus02FOTAimageFTPSServerAddressClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_Cetus02FOTAimageFTPSServerAddressClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is Cetus02FOTAimageFTPSServerAccessCredentialClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_Cetus02FOTAimageFTPSServerAccessCredentialClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is Cetus02FirmwareUpgradeImageFileNameClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_Cetus02FirmwareUpgradeImageFileNameClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is CetusStatusClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_CetusStatusClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is SAPAssignmentClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_SAPAssignmentClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is AssociationLNClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_AssociationLNClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is Beryl06FriendlyPeriodClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_Beryl06FriendlyPeriodClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is Beryl06FriendlyWeekClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_Beryl06FriendlyWeekClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is Beryl06FriendlySpecialDayClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_Beryl06FriendlySpecialDayClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is RoseLimiterPeriodClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_RoseLimiterPeriodClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is Cetus02ConfigurationEventIdClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_Cetus02ConfigurationEventIdClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is DataItem)
                            {
                                // DataItem nodes are exported here only when no earlier type test
                                // matched them.
                                xmlParent.AppendChild(myClass.CreateXmlElement_DataItem(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is AutoAnswerClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_AutoAnswerClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is AutoConnectClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_AutoConnectClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is PushSetupClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_PushSetupClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is SecuritySetupClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_SecuritySetupClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is ModemConfiguratioClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_ModemConfiguratioClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is MBusClientSetupClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_MBusClientSetupClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is RegisterActivationClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_RegisterActivationClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is Holiday)
                            {
                                // Holiday and the whole-node types that follow are exported as a
                                // whole, mirroring how they are read.
                                xmlParent.AppendChild(myClass.CreateXmlElement_Holiday(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is DataClass
                                && nodeClass.classId.Replace(" ", "").Equals("CetusStatusForm", StringComparison.OrdinalIgnoreCase))
                            {
                                // Same classId test as in ReadTreeViewNodes, so only DataClass
                                // nodes named CetusStatusForm are exported.
                                xmlParent.AppendChild(myClass.CreateXmlElement_CetusStatusForm(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is MBusMasterPortSetupClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_MBusMasterPortSetupClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is Cetus02OpticalPortLockoutClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_Cetus02OpticalPortLockoutClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is ScriptTableClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_ScriptTableClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is LionSmsStepTariffClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_LionSmsStepTariffClass(tnChild, nodeClass, xmldoc));
                            }
                            //////////////CETUS & 1.03 and 1.04////////////////////////
                            //##########################FID2:Extended Data Class
                            else if (nodeClass.baseClass is StatusWordsClassEx)
                            {
                                // Extended status words and the types after them are exported with
                                // their own helpers; the chain ends with the PrimePlc classes.
                                xmlParent.AppendChild(myClass.CreateXmlElement_StatusWordsClassEx(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is EventLogFilterDetailClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_EventLogFilterDetailClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is PrimePlcCl432SetupClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_PrimePlcCl432SetupClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is PrimePlcPhysicalLayerCountersClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_PrimePlcPhysicalLayerCountersClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is PrimePlcMacSetupClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_PrimePlcMacSetupClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is PrimePlcMacFunctionalParametersClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_PrimePlcMacFunctionalParametersClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is PrimePlcMacCountersClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_PrimePlcMacCountersClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is PrimePlcMacNetworkAdministrationDataClass)
                            {
                                xmlParent.AppendChild(myClass.CreateXmlElement_PrimePlcMacNetworkAdministrationDataClass(tnChild, nodeClass, xmldoc));
                            }
                            else if (nodeClass.baseClass is PrimePlcApplicationIdentificationClass)
                            {
                                // Last type in the chain; there is no fallback branch, so a node
                                // of an unhandled type is omitted from the export without a log
                                // line.
                                xmlParent.AppendChild(myClass.CreateXmlElement_PrimePlcApplicationIdentificationClass(tnChild, nodeClass, xmldoc));
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Errors are per node: the failing node is missing from the output while
                        // its siblings are still written.
                        showInformation("Create xml error(" + tnChild.Text + "):" + ex.Message, en_state.en_error, 0);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Formats one read result, for example 'Read Clock - Date Time......[Failed]:' followed by
        /// the operator's error text. Successful lines use normal state on azure, failures error
        /// state on light yellow.
        /// </summary>
        private void ShowReadInformation(string ReadItem, bool rlt, string dlmsOperErrMsg = "")
        {
            string strMessage = "Read " + ReadItem + "......[" + (rlt ? "Success" : "Failed") + "]";
            if (!rlt && !string.IsNullOrEmpty(dlmsOperErrMsg))
            {
                strMessage += ":" + dlmsOperErrMsg;
            }
            showInformation(strMessage, rlt ? en_state.en_normal : en_state.en_error, rlt ? 1 : 0);
        }
        #endregion

        /// <summary>
        /// On load the definition file is read and the tree built; Import and Export are made
        /// visible here.
        /// </summary>
        private void BatchSettingParamExportForm_Load(object sender, EventArgs e)
        {
            CreateOpalMeterClass();
            FillTreeView();

            this.sl_text.Text = "";

            btnLoad.Visible = true;
            btnExport.Visible = true;
        }

        /// <summary>
        /// Uses the base form's close delegate when a host has set one, otherwise closes the
        /// window.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Applies the CheckAll state to every root node and, through CheckAllChildofTreeNode, to
        /// all of their descendants.
        /// </summary>
        private void ckCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (TreeNode tn in treeView1.Nodes)
            {
                CheckAllChildofTreeNode(tn, ckCheckAll.Checked);
            }
        }

        /// <summary>
        /// Sets a node and its whole subtree to isCheck, except nodes tagged SpecialDay, which
        /// GetChecked keeps checked. The guard is cleared right before each assignment so
        /// treeView1_AfterCheck does not cascade again from these programmatic changes.
        /// </summary>
        private void CheckAllChildofTreeNode(TreeNode treenode, bool isCheck)
        {
            isDoEventBeforeCheck = false;
            treenode.Checked = GetChecked(treenode, isCheck);
            if (treenode.Nodes != null && treenode.Nodes.Count > 0)
            {
                foreach (TreeNode tn in treenode.Nodes)
                {
                    CheckAllChildofTreeNode(tn, isCheck);
                }
            }
            isDoEventBeforeCheck = true;
        }

        /// <summary>
        /// Walks upward from a node: each parent gets the state from GetParentIsCheck, and that
        /// result is then pushed to its own parent, up to the root.
        /// </summary>
        private void CheckAllParentofTreeNode(TreeNode treenode, bool isCheck)
        {
            isDoEventBeforeCheck = false;
            if (treenode.Parent != null)
            {
                treenode.Parent.Checked = GetParentIsCheck(treenode, isCheck);
                CheckAllParentofTreeNode(treenode.Parent, treenode.Parent.Checked);
            }
            isDoEventBeforeCheck = true;
        }

        //判断同级节点是否全部被选中
        private bool GetParentIsCheck(TreeNode treenode, bool isCheck)
        {
            // Unchecking always clears the parent. Checking sets it only if every sibling, the
            // node itself included, is checked: with three children of which two are already
            // checked, checking the third returns true, while with only one other checked it
            // returns false.
            if (!isCheck)
            {
                return false;
            }
            if (treenode.Parent != null)
            {
                foreach (var item in treenode.Parent.Nodes)
                {
                    if (!((TreeNode)item).Checked)
                    {
                        return false;
                    }
                }
            }
            return isCheck;
        }

        private bool GetChecked(TreeNode treenode, bool isCheck)
        {
            // SpecialDay nodes are forced to checked, so CheckAll and cascades never uncheck them.
            if (treenode.Tag is SpecialDay)
            {
                return true;
            }
            return isCheck;
        }

        private void rbCollapseAll_CheckedChanged(object sender, EventArgs e)
        {
            // Runs whenever the radio button's state changes, whether it becomes checked or
            // unchecked.
            treeView1.CollapseAll();
        }

        private void rbExpandAll_CheckedChanged(object sender, EventArgs e)
        {
            // Also reached from FillTreeView and btnLoad_Click when they select Expand All and
            // that changes the radio state.
            treeView1.ExpandAll();
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the click, but Read only starts a worker thread
            // and returns, so End runs while the read continues; the controls stay locked through
            // setComponentEnable instead.
            Global.Start((Button)(sender), this);
            try
            {
                // The CSV or TXT choice is captured here, on the UI thread, before the worker
                // starts.
                bExportCSV = rbExportCSV.Checked;
                Read();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)(sender), this);
            }
        }

        /// <summary>
        /// Chosen result file type: true gives a .csv file, false a .txt file.
        /// </summary>
        private bool bExportCSV = true;
        private void Read()
        {
            // Both logs are cleared at the start of every run, before the worker exists.
            this.txtMemo.Clear();
            this.rtb_Log.Clear();
            string msgInfo = string.Empty;

            try
            {
                // A running worker is left alone, so clicking Read again during a read has no
                // effect.
                if (thread == null || thread.ThreadState == ThreadState.Stopped || thread.ThreadState == ThreadState.Aborted || !thread.IsAlive)
                {
                    thread = new Thread(ThreadStartRead);
                    // Background thread, so it does not keep the process alive once the main
                    // window closes.
                    thread.IsBackground = true;
                    thread.Start();
                }

            }
            catch (Exception ex)
            {
                showInformation("Read all error." + ex.Message.ToString(), en_state.en_error);
            }
        }

        /// <summary>
        /// Connects the stored device on the UI thread: returns at once without a device, otherwise
        /// loads the MAC address for the device type and the keys for its number before connecting
        /// with the global communication type.
        /// </summary>
        private void DeviceConnect()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    DeviceConnect();
                }));
            }
            else
            {
                if (device == null) return;
                Global.PopulateMacAddrToBLLLayer(this.Dlmsoper, device.DeviceType);
                Global.MainForm_PopulateMeterKeys(device.DeviceNo, this.Dlmsoper, true);
                device.connect(this.Dlmsoper, Global.commType);
            }
        }

        private bool ReadMeterNo()
        {
            // Checks that the connected device answers by reading the item named E-meter Serial
            // Number at OBIS 0.0.96.1.0.255, attribute 2, class 1.
            DataItem _DataItem = new DataItem();
            _DataItem.Name = "E-meter Serial Number";
            _DataItem.OBIS = "0.0.96.1.0.255";
            _DataItem.Attribute = 2;
            _DataItem.ClassID = 1;
            _DataItem.RegisterType = RegisterType.Undefined;

            bool rlt = _DataItem.Read(this.Dlmsoper, false);
            // DeviceNo is overwritten with the converted result even when the read fails.
            DeviceNo = Global.OctetStringToString(_DataItem.Result);

            // The return value is the read result itself; the caller ends the run when it is
            // false.
            if (!rlt)
            {
                showInformation("Not Connected.", en_state.en_error, 0);
            }

            return rlt;
        }

        /// <summary>
        /// Worker body for Read. For each checked meter it either checks the direct connection,
        /// when there is no device, or reconnects through the concentrator, then sets a fresh
        /// export path and has the UI thread read the tree. The finally block restores the
        /// controls, clears bStop and reapplies the form language on every exit, including the
        /// early returns.
        /// </summary>
        private void ThreadStartRead()
        {
            try
            {
                setComponentEnable(false);
                this.bStop = false;

                showInformation("Start Read...");

                // Null when no meter row is checked; the foreach below then throws and the catch
                // reports it as a read exception.
                ConcentratorInfo[] ConSapidArray = GetSapidList();

                string concentratorNO = device != null ? device.DeviceNo : "";
                // Fixed at 0, so ConnectM always takes its meter branch rather than the PLC module
                // one.
                const uint connType = 0;
                foreach (ConcentratorInfo ConsapidVal in ConSapidArray)
                {
                    if (device == null)
                    {
                        // Without a device, a failed serial-number read ends the whole run; the
                        // finally block still restores the controls.
                        if (!ReadMeterNo())
                        {
                            return;
                        }
                    }
                    else
                    {
                        showInformation("Connecting....");
                        // Any existing concentrator connection is dropped before connecting to the
                        // next meter.
                        Discard();
                        // A failed connection is logged and marked red in the meter list, but the
                        // tree is still read for this meter.
                        if (ConnectM(ConsapidVal, concentratorNO, connType))
                        {
                            showInformation("Connect OK",en_state.en_normal,1);
                            ShowStatus(ConsapidVal.spid, "Connect OK", 1);
                        }
                        else
                        {
                            showInformation("Connect Failed.", en_state.en_error, 0);
                            ShowStatus(ConsapidVal.spid, "Connect Fail", -1);
                        }
                    }
                    // One result file per meter, under a ReadAll folder in the application
                    // directory, named from the meter number, '_ReadExport_', a yyyyMMddHHmmss
                    // stamp and .csv or .txt as chosen.
                    string path_ResultExport = AppDomain.CurrentDomain.BaseDirectory + @"ReadAll\"
                        + ConsapidVal.meterno + "_ReadExport_" + DateTime.Now.ToString("yyyyMMddHHmmss") + (bExportCSV?".csv":".txt");
                    // The helper writes to this path during ReadTreeViewNodes, so it has to be set
                    // before ReadTreeView is called.
                    myClass.path_ResultExport = path_ResultExport;
                    // The path is announced only when results are exported, that is for every mode
                    // except ReadType_onlyShow.
                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        showInformation("Export Path: " + path_ResultExport);
                    }

                    // A Stop request raised while connecting ends the run before this meter's tree
                    // is read; the remaining meters are skipped.
                    if (bStop)
                    {
                        return;
                    }

                    // Blocks this worker until the UI thread has walked the whole tree for this
                    // meter.
                    ReadTreeView();

                    if (readType != Enum_ReadType.ReadType_onlyShow)
                    {
                        showInformation("Read Finished! Result Path:" + path_ResultExport);
                    }
                    else
                    {
                        showInformation("Read Finished!");
                    }
                }
            }
            catch (Exception ex)
            {
                showInformation("Read Exception:" + ex.Message.ToString(), en_state.en_error);
            }
            finally
            {
                // ThreadExit and the setComponentEnable call after it both re-enable the controls;
                // bStop is cleared so a Stop pressed late does not cancel the next run.
                ThreadExit();
                this.bStop = false;
                setComponentEnable(true);
                Global.InitFormLanguage(this);
            }
        }

        /// <summary>
        /// Disconnects the concentrator device if it reports ConnectOk. It dereferences device, so
        /// it is only called on the path where a device exists.
        /// </summary>
        private void Discard()
        {
            if (device.connected == ConnectResult.ConnectOk)
            {
                device.DisConnect(this.Dlmsoper);
            }
        }

        /// <summary>
        /// Connects to one meter behind the concentrator by its SAP id. If the first attempt fails,
        /// it disconnects, re-establishes the front-end connection and the concentrator link, then
        /// retries the meter once. The result comes from device.connected and is reported with the
        /// Const connect messages; any exception, including a SAP id that is not a number, gives
        /// false.
        /// </summary>
        private bool ConnectM(ConcentratorInfo ConsapidVal, string concentratorNO, uint connType)
        {
            bool rlt = true;
            try
            {
                // SAP ids are held as text; Convert.ToInt32 throws on non-numeric text, which
                // lands in the catch below and returns false.
                int iVal = Convert.ToInt32(ConsapidVal.spid);
                string msgInfo = "Connecting meter sapid:" + ConsapidVal.spid.ToString() + " in Concentrator "
                            + concentratorNO;
                showInformation(msgInfo);

                // connType 1 would connect through the PLC module without loading meter keys; the
                // callers pass 0.
                if (connType == 1)
                {
                    device.connectEx(this.Dlmsoper, Global.commType, iVal, concentratorNO,EN_ConnectType.ct_PLCModule);
                }
                else
                {
                    // MAC address and keys are loaded for the meter itself before connecting to it
                    // through the concentrator.
                    Global.PopulateMacAddrToBLLLayer(this.Dlmsoper, EN_DeviceType.dt_Meter);
                    Global.MainForm_PopulateMeterKeys(ConsapidVal.meterno, this.Dlmsoper, true);
                    device.connectEx(this.Dlmsoper, Global.commType, iVal, concentratorNO, EN_ConnectType.ct_Meter);
                }

                // First attempt failed: the connect state is logged and the link closed before
                // recovery starts.
                if (device.connected != ConnectResult.ConnectOk)
                {
                    showInformation(Convert.ToString(device.connected), en_state.en_error);
                    device.DisConnect(this.Dlmsoper);
                    // Recovery requires both the front-end connection and the concentrator test;
                    // if either fails, the meter is given up with false.
                    if (!Global.AutoConnectFEP(Dlmsoper))
                    {
                        rlt = false;
                        return rlt;
                    }
                    // Keys are switched to the concentrator's own number for its test connection
                    // and switched back to the meter number before the retry, since each connect
                    // call here is preceded by loading the keys for its target.
                    Global.MainForm_PopulateMeterKeys(device.DeviceNo, this.Dlmsoper, true);
                    if (!Global.ConnectDCU_InCommunicationTest(device, this.Dlmsoper))
                    {
                        rlt = false;
                        return rlt;
                    }
                    // Errors while closing the concentrator test link are ignored so the meter
                    // retry still happens.
                    try
                    {
                        if (this.Dlmsoper != null)
                        {
                            Global.Disconnect(this.Dlmsoper);
                        }
                    }
                    catch (Exception)
                    {
                    }
                    Global.MainForm_PopulateMeterKeys(ConsapidVal.meterno, this.Dlmsoper, true);
                    // Single retry; if it also fails, the link is closed and the final check below
                    // returns false.
                    device.connectEx(this.Dlmsoper, Global.commType, iVal, concentratorNO, EN_ConnectType.ct_Meter);

                    if (device.connected != ConnectResult.ConnectOk)
                    {
                        device.DisConnect(this.Dlmsoper);
                    }
                }
            }
            catch (Exception e)
            {
                rlt = false;
                showInformation(e.Message, en_state.en_error);
                return rlt;
            }

            // The result is taken from the device's state rather than from the steps above, so a
            // successful retry reports true.
            if (device.connected == ConnectResult.ConnectOk)
            {
                rlt = true;
                showInformation(Const.S_ConnSucc, en_state.en_normal);
            }
            else
            {
                rlt = false;
                showInformation(Const.S_ConnFail, en_state.en_error);
            }

            return rlt;
        }
        /// <summary>
        /// 根据 meter sapid显示连接状态
        /// </summary>
        /// <param name="strSapid"></param>
        /// <param name="status"></param>
        /// <returns></returns>
        private void ShowStatus(string strSapid, string status, int color = 0)
        {
            // Updates the Status column, sub-item 2, of every row whose SAP id text matches; rows
            // with fewer than three sub-items are skipped. A positive color gives green, a
            // negative one red and zero black.
            if (this.listMeterTabelView.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    ShowStatus(strSapid, status, color);
                }));
            }
            else
            {
                foreach (ListViewItem lvi in this.listMeterTabelView.Items)
                {
                    if (lvi.Text == strSapid && lvi.SubItems.Count > 2)
                    {
                        if(color>0)
                            lvi.SubItems[2].ForeColor = Color.Green;
                        else if(color<0)
                            lvi.SubItems[2].ForeColor = Color.Red;
                        else
                            lvi.SubItems[2].ForeColor = Color.Black;

                        lvi.SubItems[2].Text = status;
                    }
                }
            }
        }

        /// <summary>
        /// 获取选中表的sap Id列表
        /// </summary>
        /// <returns></returns>
        private ConcentratorInfo[] GetSapidList()
        {
            // Collects the checked rows in list order as SAP id and trimmed meter number from
            // sub-item 1. Returns null, not an empty array, when nothing is checked; with rows A,
            // B and C where A and C are checked, the result is the two-element array A, C.
            int checkedNum = 0;
            int arrayPoint = 0;
            ConcentratorInfo[] ConSapidArray = null;
            List<ConcentratorInfo> chkSapidList = new List<ConcentratorInfo>();
            foreach (ListViewItem item in listMeterTabelView.Items)
            {
                if (item.Checked)
                {
                    ConcentratorInfo info = new ConcentratorInfo();
                    info.spid = item.Text;
                    info.meterno = item.SubItems[1].Text.ToString().Trim();
                    chkSapidList.Add(info);
                }
            }
            checkedNum = chkSapidList.Count;

            if (checkedNum > 0)
            {
                ConSapidArray = new ConcentratorInfo[checkedNum];
                foreach (ConcentratorInfo val in chkSapidList)
                {
                    ConSapidArray[arrayPoint++] = val;
                }
            }

            return ConSapidArray;
        }

        private void setComponentEnable(bool isEnable)
        {
            // Locks or unlocks the form for a run. Stop is always the opposite of the other
            // controls, so it is usable only while they are locked, and disabling btn_read and
            // btnExport also makes the tree's BeforeCheck and BeforeSelect handlers cancel
            // changes.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    setComponentEnable(isEnable);
                }));
            }
            else
            {
                this.ckCheckAll.Enabled = isEnable;
                this.pnlCollapseExpand.Enabled = isEnable;
                this.pnlExportType.Enabled = isEnable;
                this.btn_read.Enabled = isEnable;
                this.btn_exit.Enabled = isEnable;
                this.btnExport.Enabled = isEnable;
                this.btnLoad.Enabled = isEnable;
                this.btnStop.Enabled = !isEnable;
            }
        }

        /// <summary>
        /// Disables the controls on the UI thread, the same as setComponentEnable(false).
        /// </summary>
        private void ThreadBeginButton()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    ThreadBeginButton();
                }));
            }
            else
            {
                setComponentEnable(false);
            }
        }

        /// <summary>
        /// Re-enables the controls on the UI thread; the workers call it from their finally blocks.
        /// </summary>
        private void ThreadExit()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    ThreadExit();
                }));
            }
            else
            {
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Runs the whole tree read on the UI thread through Invoke. The calling worker waits until
        /// it finishes, so device communication for the tree happens on the UI thread as well.
        /// </summary>
        private void ReadTreeView()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    ReadTreeView();
                }));
            }
            else
            {
                ReadTreeViewNodes(this.treeView1.Nodes);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            Export_ToConf();
        }

        /// <summary>
        /// Saves the current tree, checks and values as a BatchSetting XML file. A name ending in
        /// .xml, compared without case, is written plainly; any other name, such as one chosen with
        /// the .conf filter, is written through a DES encryptor whose key and IV are both
        /// Global.DESKey. btnLoad_Click applies the same extension rule when reading.
        /// </summary>
        private void Export_ToConf()
        {
            SaveFileDialog SaveDialog = new SaveFileDialog();
            // The suggested name is 'BatchSetting(' plus a yyyy-MM-dd HHmmss stamp plus ').xml',
            // in the application's startup folder.
            SaveDialog.FileName = "BatchSetting(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").xml";
            SaveDialog.DefaultExt = "xml";
            SaveDialog.Filter = "Config files (*.xml)|*.xml|Config files of Ciphered (*.conf)|*.conf";
            SaveDialog.Title = "Save";
            SaveDialog.InitialDirectory = Application.StartupPath;

            if (SaveDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    setComponentEnable(false);
                    // setComponentEnable(false) enables Stop, but this export runs synchronously
                    // and never polls bStop, so Stop is switched off again.
                    this.btnStop.Enabled = false;
                    showInformation("Start Exporting......");
                    XmlDocument xmldoc = new XmlDocument();
                    // Declaration and namespace attributes are set up first; the root element is
                    // appended only after CreateXMLbyTreeViewNodes, because that method calls
                    // LoadXml on this same document, which replaces its content.
                    XmlDeclaration dec = xmldoc.CreateXmlDeclaration("1.0", "utf-8", null);
                    xmldoc.AppendChild(dec);
                    XmlElement xe = xmldoc.CreateElement("BatchSetting");
                    XmlAttribute xsi = xmldoc.CreateAttribute("xmlns:xsi");
                    xsi.Value = "http://www.w3.org/2001/XMLSchema-instance";
                    xe.SetAttributeNode(xsi);
                    XmlAttribute xse = xmldoc.CreateAttribute("xmlns:xs");
                    xse.Value = "http://www.w3.org/2001/XMLSchema";
                    xe.SetAttributeNode(xse);
                    CreateXMLbyTreeViewNodes(this.treeView1.Nodes, xmldoc, xe);
                    xmldoc.AppendChild(xe);
                    bXml = SaveDialog.FileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase);
                    if (bXml)
                    {
                        xmldoc.Save(SaveDialog.FileName);
                    }
                    else
                    {
                        DESCryptoServiceProvider des = new DESCryptoServiceProvider();
                        FileStream fileStream_write = new FileStream(SaveDialog.FileName, FileMode.Create, FileAccess.Write);
                        // Closing the writer also closes the CryptoStream, which writes the final
                        // padded block; the FileStream is then closed again and disposed.
                        StreamWriter sw = new StreamWriter(new CryptoStream(fileStream_write, des.CreateEncryptor(Global.DESKey, Global.DESKey), CryptoStreamMode.Write));
                        xmldoc.Save(sw);
                        sw.Close();
                        fileStream_write.Close();
                        fileStream_write.Dispose();
                    }

                    // Success lines use the azure background, followed by a hint that the file can
                    // be imported and set.
                    showInformation("Export OK.Path:" + SaveDialog.FileName, en_state.en_normal, 1);
                    showInformation("It can [Import] this file and [Set] to meter.", en_state.en_normal, 1);
                }
                catch (Exception ex)
                {
                    showInformation("Export failed:" + ex.Message, en_state.en_error, 0);
                }
                finally
                {
                    setComponentEnable(true);
                }
            }
        }

        /// <summary>
        /// Rebuilds the tree from a file saved by Export_ToConf; the .xml test on the file name
        /// tells the helper whether it has to decrypt. Stop is disabled as in Export_ToConf because
        /// loading runs synchronously and never polls bStop.
        /// </summary>
        private void btnLoad_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.DefaultExt = "xml";
            dlg.Filter = "Config files (*.xml)|*.xml|Config files of Ciphered (*.conf)|*.conf";
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    setComponentEnable(false);
                    this.btnStop.Enabled = false;
                    showInformation("Loading......");
                    bXml = dlg.FileName.EndsWith(".xml", StringComparison.OrdinalIgnoreCase);
                    myClass.FillTreeView_ByLoadXml(this.treeView1, dlg.FileName, bXml);
                    this.rbExpandAll.Checked = true;
                    showInformation("Load OK.Path:" + dlg.FileName, en_state.en_normal, 1);
                }
                catch (Exception ex)
                {
                    showInformation("Load failed:" + ex.Message, en_state.en_error, 0);
                }
                finally
                {
                    setComponentEnable(true);
                }
            }
        }


        /// <summary>
        /// Only raises the flag; the worker and the tree walk notice it at their next check, so the
        /// item in progress finishes first.
        /// </summary>
        private void btnStop_Click(object sender, EventArgs e)
        {
            bStop = true;
        }

        /// <summary>
        /// Toggles a node's check on click only while btn_read is disabled, that is while a run
        /// holds the controls.
        /// </summary>
        private void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null)
            {
                if (!this.btn_read.Enabled)
                {
                    e.Node.Checked = !e.Node.Checked;
                }
            }
        }

        /// <summary>
        /// Blocks check changes while a read, set, export or import has the controls disabled, so
        /// the checks cannot change under a running traversal.
        /// </summary>
        private void treeView1_BeforeCheck(object sender, TreeViewCancelEventArgs e)
        {
            if (!this.btn_read.Enabled || !this.btnExport.Enabled)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// A user check change cascades down to all descendants and then up through the parents;
        /// the guard keeps the cascade's own changes from re-entering here.
        /// </summary>
        private void treeView1_AfterCheck(object sender, TreeViewEventArgs e)
        {
            if (isDoEventBeforeCheck)
            {
                CheckAllChildofTreeNode(e.Node, e.Node.Checked);
                CheckAllParentofTreeNode(e.Node, e.Node.Checked);
                isDoEventBeforeCheck = true;
            }
        }

        /// <summary>
        /// Selection is frozen under the same condition as checking.
        /// </summary>
        private void treeView1_BeforeSelect(object sender, TreeViewCancelEventArgs e)
        {
            if (!this.btn_read.Enabled || !this.btnExport.Enabled)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Replaces the operation log with the node's tooltip, or its text when it has no tooltip,
        /// so long details can be read in full.
        /// </summary>
        private void treeView1_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node != null)
            {
                this.txtMemo.Clear();
                string strNodeText = e.Node.Text;
                if (!string.IsNullOrEmpty(e.Node.ToolTipText))
                {
                    strNodeText = e.Node.ToolTipText;
                }
                txtMemo.Text = strNodeText;
            }
        }

        private void btnSet_Click(object sender, EventArgs e)
        {
            // Same wrapper as btn_read_Click: Set only starts the worker, so Global.End runs right
            // away while the set continues.
            Global.Start((Button)(sender), this);
            try
            {
                Set();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)(sender), this);
            }
        }

        private void Set()
        {
            // Clears both logs and starts the set worker unless one is still alive.
            txtMemo.Clear();
            rtb_Log.Clear();
            string msgInfo = string.Empty;

            try
            {
                if (threadSet == null || threadSet.ThreadState == ThreadState.Stopped || threadSet.ThreadState == ThreadState.Aborted || !threadSet.IsAlive)
                {
                    threadSet = new Thread(ThreadStartSet);
                    threadSet.IsBackground = true;
                    threadSet.Start();
                }

            }
            catch (Exception ex)
            {
                showInformation("Set error." + ex.Message.ToString(), en_state.en_error);
            }
        }

        //批量设置
        private void ThreadStartSet()
        {
            // Mirrors ThreadStartRead: for each checked meter it reconnects through the
            // concentrator, or checks the direct device, then has the UI thread apply the tree. No
            // export path is set and the form language is not reapplied at the end, and a failed
            // connection is reported but the set is still attempted.
            try
            {
                setComponentEnable(false);
                this.bStop = false;
                showInformation("Start Setting...");

                ConcentratorInfo[] ConSapidArray = GetSapidList();
                string concentratorNO = device != null ? device.DeviceNo : "";
                const uint connType = 0;
                // As in ThreadStartRead, no checked meter means a null array here, and the
                // resulting exception is reported as a set exception.
                foreach (ConcentratorInfo ConsapidVal in ConSapidArray)
                {
                    if (device == null)
                    {
                        if (!ReadMeterNo())
                        {
                            return;
                        }
                    }
                    else
                    {
                        showInformation("Connecting....");
                        Discard();
                        if (ConnectM(ConsapidVal, concentratorNO, connType))
                        {
                            showInformation("Connect OK", en_state.en_normal, 1);
                            ShowStatus(ConsapidVal.spid, "Connect OK", 1);
                        }
                        else
                        {
                            showInformation("Connect Failed.", en_state.en_error, 0);
                            ShowStatus(ConsapidVal.spid, "Connect Fail", -1);
                        }
                    }

                    if (bStop)
                    {
                        return;
                    }

                    // Blocks until the UI thread has applied every node for this meter; 'Set
                    // Finished!' is logged once per meter.
                    SetTreeView();
                    showInformation("Set Finished!");
                }
            }
            catch (Exception ex)
            {
                showInformation("Set Exception:" + ex.Message.ToString(), en_state.en_error);
            }
            finally
            {
                ThreadExit();
                this.bStop = false;
                setComponentEnable(true);
            }
        }

        /// <summary>
        /// Marshals the set walk to the UI thread, as ReadTreeView does for reading.
        /// </summary>
        private void SetTreeView()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    SetTreeView();
                }));
            }
            else
            {
                SetTreeViewNodes(this.treeView1.Nodes);
            }
        }

        /// <summary>
        /// Walks the tree depth first, recursing into group nodes and handing every function node
        /// to myClass.SetByTreeNode together with the operation log box and the operator. Which
        /// children get written, and how each is logged, is decided by that helper. An exception is
        /// logged against the node and the walk continues with its siblings.
        /// </summary>
        private void SetTreeViewNodes(TreeNodeCollection treeNodeCollection)
        {
            if (treeNodeCollection != null)
            {
                string comment = string.Empty;
                foreach (TreeNode tnChild in treeNodeCollection)
                {
                    if (bStop)
                    {
                        return;
                    }

                    try
                    {
                        if (tnChild.Tag is NodeClass)
                        {
                            if (bStop)
                            {
                                return;
                            }

                            NodeClass nodeClass = (NodeClass)tnChild.Tag;
                            if (nodeClass.baseClass == null)//Node Type
                            {
                                // Group node: recurse; the enclosing loop returns early once Stop
                                // is requested.
                                SetTreeViewNodes(tnChild.Nodes);
                            }
                            else
                            {
                                myClass.SetByTreeNode(tnChild, this.txtMemo, this.Dlmsoper);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        showInformation("Set " + tnChild.Text + " failed:" + ex.Message, en_state.en_error, 0);
                    }
                }
            }
        }

        private void bt_select_Click(object sender, EventArgs e)
        {
            // Checks every meter row so the next run includes all of them.
            int itemsCount = 0;
            itemsCount = this.listMeterTabelView.Items.Count;
            for (int i = 0; i < itemsCount; i++)
            {
                this.listMeterTabelView.Items[i].Checked = true;
            }
        }

        private void bt_unSelect_Click(object sender, EventArgs e)
        {
            // Unchecks every meter row; a run started now finds no meters.
            int itemsCount = 0;
            itemsCount = this.listMeterTabelView.Items.Count;
            for (int i = 0; i < itemsCount; i++)
            {
                this.listMeterTabelView.Items[i].Checked = false;
            }
        }

        private void btnReadMeterTabel_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadConcentratorTable();
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Reads the concentrator's meter table and refills the list; nothing happens without a
        /// device. Every row is rebuilt with Waiting status, so earlier connection marks are lost.
        /// </summary>
        private void ReadConcentratorTable()
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (device != null)
                {
                    if (device.ReadMeterTable(this.Dlmsoper))
                    {
                        // Kept on the form as well; FillListView reads the device's list directly.
                        meterParamList = device.meterParamList;

                        FillListView();
                        ShowStatusText(Const.S_GetMeterTableSucc, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_GetMeterTableFail, en_state.en_error);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// 填充数据到MeterListView控件中
        /// </summary>
        private void FillListView()
        {
            // Each row keeps its MeterParamEntry in Tag, and FillListItem builds the columns from
            // it.
            this.listMeterTabelView.Items.Clear();

            if (device != null && device.meterParamList != null)
            {
                for (int i = 0; i < device.meterParamList.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = device.meterParamList[i];

                    FillListItem(item);

                    this.listMeterTabelView.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// 填充item
        /// </summary>
        /// <param name="item"></param>
        private void FillListItem(ListViewItem item)
        {
            // Builds the three columns: SAP id, meter number and a Waiting status. LogicalDevName
            // is read as hex text, two digits per byte, decoded as ASCII: '4142' gives the bytes
            // 0x41 and 0x42, that is 'AB'. An odd final digit is ignored because the length is
            // halved with integer division, an empty name leaves the column empty, and a non-hex
            // pair throws from Convert.ToByte.
            if (item != null)
            {

                // After clearing, setting Text supplies sub-item 0 again, so the meter number and
                // status land at indexes 1 and 2, where GetSapidList and ShowStatus read them.
                item.SubItems.Clear();

                string logicalDevName = "";
                string tempMeterNo = "";
                MeterParamEntry info = (MeterParamEntry)item.Tag;

                item.Text = info.SapId.ToString();

                logicalDevName = info.LogicalDevName;

                int lenTemp;
                lenTemp = logicalDevName.Length / 2;
                if (lenTemp > 0)
                {
                    string temp;
                    byte[] cacheBuf = new byte[lenTemp];
                    for (int i = 0; i < lenTemp; i++)
                    {
                        temp = (logicalDevName.Substring(i * 2, 2));
                        cacheBuf[i] = Convert.ToByte(temp, 16);
                    }

                    tempMeterNo = System.Text.Encoding.ASCII.GetString(cacheBuf);
                }
                item.SubItems.Add(tempMeterNo);
                item.SubItems.Add("Waiting");
            }
        }

        /// <summary>
        /// Releases the designer components, then lets the base form dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DCUMeter_BatchSettingParamExportForm));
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
            this.pagParamChoose = new System.Windows.Forms.TabPage();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.listMeterTabelView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.bt_unSelect = new System.Windows.Forms.Button();
            this.bt_select = new System.Windows.Forms.Button();
            this.btnReadMeterTabel = new System.Windows.Forms.Button();
            this.pnl_Bottom = new System.Windows.Forms.Panel();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.pnlExportType = new System.Windows.Forms.Panel();
            this.rbExportCSV = new System.Windows.Forms.RadioButton();
            this.rbExportTXT = new System.Windows.Forms.RadioButton();
            this.pnlCollapseExpand = new System.Windows.Forms.Panel();
            this.rbExpandAll = new System.Windows.Forms.RadioButton();
            this.rbCollapseAll = new System.Windows.Forms.RadioButton();
            this.ckCheckAll = new System.Windows.Forms.CheckBox();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btnLoad = new System.Windows.Forms.Button();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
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
            this.pagParamChoose.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnl_Bottom.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.pnlExportType.SuspendLayout();
            this.pnlCollapseExpand.SuspendLayout();
            this.tabLog.SuspendLayout();
            this.pagOperLog.SuspendLayout();
            this.pagPduLog.SuspendLayout();
            this.SuspendLayout();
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
            this.statusbar.Location = new System.Drawing.Point(0, 662);
            this.statusbar.Name = "statusbar";
            this.statusbar.Size = new System.Drawing.Size(1071, 22);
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
            this.sl_midd.Size = new System.Drawing.Size(930, 17);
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
            this.splitContainer1.Size = new System.Drawing.Size(1071, 662);
            this.splitContainer1.SplitterDistance = 540;
            this.splitContainer1.TabIndex = 22;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pagParamChoose);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1069, 494);
            this.tabControl1.TabIndex = 8;
            // 
            // pagParamChoose
            // 
            this.pagParamChoose.BackColor = System.Drawing.SystemColors.Control;
            this.pagParamChoose.Controls.Add(this.treeView1);
            this.pagParamChoose.Controls.Add(this.groupBox1);
            this.pagParamChoose.Location = new System.Drawing.Point(4, 25);
            this.pagParamChoose.Name = "pagParamChoose";
            this.pagParamChoose.Padding = new System.Windows.Forms.Padding(3);
            this.pagParamChoose.Size = new System.Drawing.Size(1061, 465);
            this.pagParamChoose.TabIndex = 0;
            this.pagParamChoose.Text = "Parameters Choose";
            // 
            // treeView1
            // 
            this.treeView1.BackColor = System.Drawing.SystemColors.Control;
            this.treeView1.CheckBoxes = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.Location = new System.Drawing.Point(280, 3);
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
            this.treeView1.Size = new System.Drawing.Size(778, 459);
            this.treeView1.TabIndex = 0;
            this.treeView1.BeforeCheck += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeCheck);
            this.treeView1.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterCheck);
            this.treeView1.BeforeSelect += new System.Windows.Forms.TreeViewCancelEventHandler(this.treeView1_BeforeSelect);
            this.treeView1.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            this.treeView1.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseDoubleClick);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.listMeterTabelView);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(277, 459);
            this.groupBox1.TabIndex = 2;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Concentror meter list";
            // 
            // listMeterTabelView
            // 
            this.listMeterTabelView.CheckBoxes = true;
            this.listMeterTabelView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3});
            this.listMeterTabelView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listMeterTabelView.GridLines = true;
            this.listMeterTabelView.Location = new System.Drawing.Point(3, 18);
            this.listMeterTabelView.Name = "listMeterTabelView";
            this.listMeterTabelView.Size = new System.Drawing.Size(271, 408);
            this.listMeterTabelView.TabIndex = 1;
            this.listMeterTabelView.UseCompatibleStateImageBehavior = false;
            this.listMeterTabelView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Sap id";
            this.columnHeader1.Width = 70;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Logical dev";
            this.columnHeader2.Width = 100;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Status";
            this.columnHeader3.Width = 100;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.bt_unSelect);
            this.panel2.Controls.Add(this.bt_select);
            this.panel2.Controls.Add(this.btnReadMeterTabel);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 426);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(271, 30);
            this.panel2.TabIndex = 0;
            // 
            // bt_unSelect
            // 
            this.bt_unSelect.Location = new System.Drawing.Point(193, 4);
            this.bt_unSelect.Name = "bt_unSelect";
            this.bt_unSelect.Size = new System.Drawing.Size(62, 23);
            this.bt_unSelect.TabIndex = 0;
            this.bt_unSelect.Text = "Un-Sel";
            this.bt_unSelect.UseVisualStyleBackColor = true;
            this.bt_unSelect.Click += new System.EventHandler(this.bt_unSelect_Click);
            // 
            // bt_select
            // 
            this.bt_select.Location = new System.Drawing.Point(102, 3);
            this.bt_select.Name = "bt_select";
            this.bt_select.Size = new System.Drawing.Size(54, 23);
            this.bt_select.TabIndex = 0;
            this.bt_select.Text = "Select";
            this.bt_select.UseVisualStyleBackColor = true;
            this.bt_select.Click += new System.EventHandler(this.bt_select_Click);
            // 
            // btnReadMeterTabel
            // 
            this.btnReadMeterTabel.Location = new System.Drawing.Point(20, 3);
            this.btnReadMeterTabel.Name = "btnReadMeterTabel";
            this.btnReadMeterTabel.Size = new System.Drawing.Size(52, 23);
            this.btnReadMeterTabel.TabIndex = 0;
            this.btnReadMeterTabel.Text = "Read";
            this.btnReadMeterTabel.UseVisualStyleBackColor = true;
            this.btnReadMeterTabel.Click += new System.EventHandler(this.btnReadMeterTabel_Click);
            // 
            // pnl_Bottom
            // 
            this.pnl_Bottom.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnl_Bottom.Controls.Add(this.tableLayoutPanel1);
            this.pnl_Bottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_Bottom.Location = new System.Drawing.Point(0, 494);
            this.pnl_Bottom.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.pnl_Bottom.Name = "pnl_Bottom";
            this.pnl_Bottom.Size = new System.Drawing.Size(1069, 44);
            this.pnl_Bottom.TabIndex = 7;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 9;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 83F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16.66667F));
            this.tableLayoutPanel1.Controls.Add(this.pnlExportType, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.pnlCollapseExpand, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.ckCheckAll, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_exit, 8, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnLoad, 7, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnStop, 5, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnExport, 6, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnSet, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.btn_read, 3, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1067, 45);
            this.tableLayoutPanel1.TabIndex = 13;
            // 
            // pnlExportType
            // 
            this.pnlExportType.Controls.Add(this.rbExportCSV);
            this.pnlExportType.Controls.Add(this.rbExportTXT);
            this.pnlExportType.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlExportType.Location = new System.Drawing.Point(183, 0);
            this.pnlExportType.Margin = new System.Windows.Forms.Padding(0);
            this.pnlExportType.Name = "pnlExportType";
            this.pnlExportType.Size = new System.Drawing.Size(100, 45);
            this.pnlExportType.TabIndex = 13;
            // 
            // rbExportCSV
            // 
            this.rbExportCSV.AutoSize = true;
            this.rbExportCSV.Checked = true;
            this.rbExportCSV.Location = new System.Drawing.Point(3, 21);
            this.rbExportCSV.Name = "rbExportCSV";
            this.rbExportCSV.Size = new System.Drawing.Size(95, 20);
            this.rbExportCSV.TabIndex = 1;
            this.rbExportCSV.TabStop = true;
            this.rbExportCSV.Text = "Export CSV";
            this.rbExportCSV.UseVisualStyleBackColor = true;
            // 
            // rbExportTXT
            // 
            this.rbExportTXT.AutoSize = true;
            this.rbExportTXT.Location = new System.Drawing.Point(3, 1);
            this.rbExportTXT.Name = "rbExportTXT";
            this.rbExportTXT.Size = new System.Drawing.Size(89, 20);
            this.rbExportTXT.TabIndex = 0;
            this.rbExportTXT.Text = "Export TXT";
            this.rbExportTXT.UseVisualStyleBackColor = true;
            // 
            // pnlCollapseExpand
            // 
            this.pnlCollapseExpand.Controls.Add(this.rbExpandAll);
            this.pnlCollapseExpand.Controls.Add(this.rbCollapseAll);
            this.pnlCollapseExpand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlCollapseExpand.Location = new System.Drawing.Point(83, 0);
            this.pnlCollapseExpand.Margin = new System.Windows.Forms.Padding(0);
            this.pnlCollapseExpand.Name = "pnlCollapseExpand";
            this.pnlCollapseExpand.Size = new System.Drawing.Size(100, 45);
            this.pnlCollapseExpand.TabIndex = 9;
            // 
            // rbExpandAll
            // 
            this.rbExpandAll.AutoSize = true;
            this.rbExpandAll.Checked = true;
            this.rbExpandAll.Location = new System.Drawing.Point(3, 21);
            this.rbExpandAll.Name = "rbExpandAll";
            this.rbExpandAll.Size = new System.Drawing.Size(88, 20);
            this.rbExpandAll.TabIndex = 1;
            this.rbExpandAll.TabStop = true;
            this.rbExpandAll.Text = "Expand All";
            this.rbExpandAll.UseVisualStyleBackColor = true;
            this.rbExpandAll.CheckedChanged += new System.EventHandler(this.rbExpandAll_CheckedChanged);
            // 
            // rbCollapseAll
            // 
            this.rbCollapseAll.AutoSize = true;
            this.rbCollapseAll.Location = new System.Drawing.Point(3, 1);
            this.rbCollapseAll.Name = "rbCollapseAll";
            this.rbCollapseAll.Size = new System.Drawing.Size(94, 20);
            this.rbCollapseAll.TabIndex = 0;
            this.rbCollapseAll.Text = "Collapse All";
            this.rbCollapseAll.UseVisualStyleBackColor = true;
            this.rbCollapseAll.CheckedChanged += new System.EventHandler(this.rbCollapseAll_CheckedChanged);
            // 
            // ckCheckAll
            // 
            this.ckCheckAll.AutoSize = true;
            this.ckCheckAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ckCheckAll.Location = new System.Drawing.Point(2, 2);
            this.ckCheckAll.Margin = new System.Windows.Forms.Padding(2);
            this.ckCheckAll.Name = "ckCheckAll";
            this.ckCheckAll.Size = new System.Drawing.Size(79, 41);
            this.ckCheckAll.TabIndex = 6;
            this.ckCheckAll.Text = "CheckAll";
            this.ckCheckAll.UseVisualStyleBackColor = true;
            this.ckCheckAll.CheckedChanged += new System.EventHandler(this.ckCheckAll_CheckedChanged);
            // 
            // btn_exit
            // 
            this.btn_exit.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(934, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(1, 4, 1, 4);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(132, 37);
            this.btn_exit.TabIndex = 5;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btnLoad
            // 
            this.btnLoad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnLoad.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoad.Location = new System.Drawing.Point(804, 4);
            this.btnLoad.Margin = new System.Windows.Forms.Padding(1, 4, 1, 4);
            this.btnLoad.Name = "btnLoad";
            this.btnLoad.Size = new System.Drawing.Size(128, 37);
            this.btnLoad.TabIndex = 10;
            this.btnLoad.Text = "Import";
            this.btnLoad.UseVisualStyleBackColor = true;
            this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
            // 
            // btnStop
            // 
            this.btnStop.BackColor = System.Drawing.Color.Linen;
            this.btnStop.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnStop.Enabled = false;
            this.btnStop.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnStop.ForeColor = System.Drawing.Color.OrangeRed;
            this.btnStop.Location = new System.Drawing.Point(544, 4);
            this.btnStop.Margin = new System.Windows.Forms.Padding(1, 4, 1, 4);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(128, 37);
            this.btnStop.TabIndex = 11;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = false;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnExport
            // 
            this.btnExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnExport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(674, 4);
            this.btnExport.Margin = new System.Windows.Forms.Padding(1, 4, 1, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(128, 37);
            this.btnExport.TabIndex = 9;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnSet
            // 
            this.btnSet.BackColor = System.Drawing.Color.Beige;
            this.btnSet.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnSet.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSet.ForeColor = System.Drawing.Color.DodgerBlue;
            this.btnSet.Location = new System.Drawing.Point(414, 4);
            this.btnSet.Margin = new System.Windows.Forms.Padding(1, 4, 1, 4);
            this.btnSet.Name = "btnSet";
            this.btnSet.Size = new System.Drawing.Size(128, 37);
            this.btnSet.TabIndex = 12;
            this.btnSet.Text = "Set";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // btn_read
            // 
            this.btn_read.BackColor = System.Drawing.Color.Beige;
            this.btn_read.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.ForeColor = System.Drawing.Color.Green;
            this.btn_read.Location = new System.Drawing.Point(284, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(1, 4, 1, 4);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(128, 37);
            this.btn_read.TabIndex = 3;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = false;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tabLog
            // 
            this.tabLog.Controls.Add(this.pagOperLog);
            this.tabLog.Controls.Add(this.pagPduLog);
            this.tabLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabLog.Location = new System.Drawing.Point(0, 0);
            this.tabLog.Name = "tabLog";
            this.tabLog.SelectedIndex = 0;
            this.tabLog.Size = new System.Drawing.Size(1069, 116);
            this.tabLog.TabIndex = 22;
            // 
            // pagOperLog
            // 
            this.pagOperLog.BackColor = System.Drawing.SystemColors.Control;
            this.pagOperLog.Controls.Add(this.txtMemo);
            this.pagOperLog.Location = new System.Drawing.Point(4, 25);
            this.pagOperLog.Name = "pagOperLog";
            this.pagOperLog.Padding = new System.Windows.Forms.Padding(3);
            this.pagOperLog.Size = new System.Drawing.Size(1061, 87);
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
            this.txtMemo.Size = new System.Drawing.Size(1055, 81);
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
            this.pagPduLog.Size = new System.Drawing.Size(1061, 87);
            this.pagPduLog.TabIndex = 1;
            this.pagPduLog.Text = "PDU Log";
            // 
            // rtb_Log
            // 
            this.rtb_Log.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtb_Log.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Log.Location = new System.Drawing.Point(3, 3);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new System.Drawing.Size(1055, 81);
            this.rtb_Log.TabIndex = 1;
            this.rtb_Log.Text = "";
            // 
            // DCUMeter_BatchSettingParamExportForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1071, 684);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusbar);
            this.Name = "DCUMeter_BatchSettingParamExportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DCU Meter Batch Setting ";
            this.Load += new System.EventHandler(this.BatchSettingParamExportForm_Load);
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.pagParamChoose.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.pnl_Bottom.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.pnlExportType.ResumeLayout(false);
            this.pnlExportType.PerformLayout();
            this.pnlCollapseExpand.ResumeLayout(false);
            this.pnlCollapseExpand.PerformLayout();
            this.tabLog.ResumeLayout(false);
            this.pagOperLog.ResumeLayout(false);
            this.pagPduLog.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        /// <summary>
        /// Status bar built by InitializeComponent; AddLogStatusButton appends the Log button to it
        /// at runtime.
        /// </summary>
        protected StatusStrip statusbar;
        /// <summary>
        /// sl_text carries the status message and gets its font and colour from ShowStatusMessage.
        /// </summary>
        protected ToolStripStatusLabel sl_meter, sl_midd, sl_text;
        /// <summary>
        /// Progress bar moved stepwise by ProgressPos and set absolutely by RecvUpdateProcess;
        /// hidden until the first non-zero step.
        /// </summary>
        protected ToolStripProgressBar sb_rgbar;
        private ToolStripDropDownButton tsddb_Help;
        private ToolStripStatusLabel toolStripStatusLabel1;

        private SplitContainer splitContainer1;
        private TabControl tabControl1;
        private TabPage pagParamChoose;
        private Panel pnl_Bottom;
        private TableLayoutPanel tableLayoutPanel1;
        private Button btn_exit;
        /// <summary>
        /// Tab control holding the operation and PDU logs; ShowLog shows or hides it as a whole.
        /// </summary>
        private TabControl tabLog;
        private TabPage pagOperLog;
        /// <summary>
        /// Operation log written by showInformation and trimmed past 10000 lines; also handed to
        /// SetByTreeNode and used for double-click node details.
        /// </summary>
        private RichTextBox txtMemo;
        private TabPage pagPduLog;
        /// <summary>
        /// PDU log fed by OnSendData and OnReceiveData while monitoring is on and the form is
        /// visible.
        /// </summary>
        private RichTextBox rtb_Log;
        private IContainer components;
        /// <summary>
        /// Parameter tree; each node's Tag holds a NodeClass, or for list children the item object
        /// itself, and its check states drive reading, setting and export.
        /// </summary>
        private TreeView treeView1;
        private CheckBox ckCheckAll;
        private Panel pnlCollapseExpand;
        private RadioButton rbCollapseAll;
        private RadioButton rbExpandAll;
        /// <summary>
        /// Public so a host can reach them; the Enabled state of btn_read and btnExport doubles as
        /// the run-in-progress signal checked by the tree event handlers.
        /// </summary>
        public Button btn_read;
        public Button btnExport;
        public Button btnLoad;
        public Button btnStop;
        public Button btnSet;
        private GroupBox groupBox1;
        /// <summary>
        /// Meter list: column 0 SAP id, 1 meter number decoded from the logical device name, 2
        /// connection status; only checked rows are processed by Read and Set.
        /// </summary>
        private ListView listMeterTabelView;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private Panel panel2;
        private Button bt_unSelect;
        private Button bt_select;
        private Button btnReadMeterTabel;
        private ColumnHeader columnHeader3;
        private Panel pnlExportType;
        /// <summary>
        /// Export format choice read into bExportCSV when Read is clicked; CSV is preselected by
        /// the designer.
        /// </summary>
        private RadioButton rbExportCSV;
        private RadioButton rbExportTXT;
    }
}
