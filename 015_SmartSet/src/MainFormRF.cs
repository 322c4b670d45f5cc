/*
 * Main window for working with meters, concentrators (DCU) and repeaters over an RF link. It
 * mirrors an XML device file as a tree and keeps a device object in each node's Tag, and every
 * command goes through one shared DLMSOperator. Tree edits write the XML element and the tree node
 * together. Each node's ImageIndex records both the device kind and whether it is connected, and
 * every menu rule, toolbar rule and connect or disconnect step reads or writes that index.
 * Connecting from the menu first disconnects every other connected node. PDU traffic from the DLMS
 * layer goes to a session log file and the PDU pane, and on to whichever sub dialog last
 * registered OnSendData and OnReceiveData.
 */
#region

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Forms;
using XMLConfig = SmartSet.Forms.XMLConfig;
using SmartSet.Forms.Configure;
using SmartSet.Forms.ConnByRF;
using DriverByClass = SmartSet.Forms.ConnByRF.DriverByClass;
using SmartSet.Forms.Dcu;
using SmartSet.Forms.DbAcs;
using SmartSet.Forms.Opal;
using SmartSet.Tools;
using Utils;

#endregion


namespace SmartSet
{
    /// <summary>
    /// Most handlers and builders are protected virtual, so derived forms can replace them; the
    /// rules here are the defaults.
    /// </summary>
    public class MainFormRF : Form
    {
        /// <summary>
        /// Forwarding targets for PDU text. Each dialog launcher overwrites them with its dialog's
        /// handlers and nothing in this class resets them, so traffic goes to the form opened last,
        /// even after it closes.
        /// </summary>
        protected CommunicationLog OnSendData;
        protected CommunicationLog OnReceiveData;

        #region ###### ==== Variable of Images===================

        /// <summary>
        /// Positions in imageList1. A tree node's ImageIndex doubles as its kind and connection
        /// state: the context menu rules, the toolbar rules and the connect code all compare
        /// against these values, so reordering the image list means changing these constants with
        /// it.
        /// </summary>
        protected const int img_top = 0;

        protected const int img_Disconnect = 1;

        protected const int img_Connect = 2;

        protected const int img_Meter = 3;

        protected const int img_Dcu = 4;

        /// <summary>
        /// The connected DCU icon sits at position 9, after the meter icons, so the constants are
        /// not in numeric order by kind.
        /// </summary>
        protected const int img_DcuConn = 9;

        protected const int img_RepeaterConn = 5;

        protected const int img_RepeaterDisconn = 6;

        protected const int img_MeterConnected = 7;

        #endregion

        /// <summary>
        /// Replaced by a new object each time GetConfigForm builds an Opal configuration dialog.
        /// </summary>
        protected OpalMeterClass opalMeterClass;
        /// <summary>
        /// Device tree document; every tagged tree node below the root holds a reference to its
        /// element, so tree edits and XML edits are made together.
        /// </summary>
        protected XMLConfig xmlconfig;
        /// <summary>
        /// Node last clicked or selected. Every menu, toolbar and connect command acts on it, and
        /// the visibility and enable rules are computed from its Level and ImageIndex.
        /// </summary>
        protected TreeNode CurrentNode;

        /// <summary>
        /// Root nodes captured after loading, used by Search to rebuild the view; filled only when
        /// tree search is enabled.
        /// </summary>
        protected List<TreeNode> OriginalTreeNodes;

        /// <summary>
        /// Single DLMS link shared by every device object and every dialog opened from this form.
        /// </summary>
        protected DLMSOperator dlmsOper;
        /// <summary>
        /// Session log that receives every PDU, opened on a file named after the start time.
        /// </summary>
        protected LogManager _log;

        /// <summary>
        /// The executable's own .config file, passed to every DeviceClass and to the read and
        /// configure dialogs.
        /// </summary>
        protected XMLConfig appconfig;

        /// <summary>
        /// Called once per sent or received PDU and per AddLog call; set to the RecvShowPrgress of
        /// the most recently opened dialog and left pointing there after it closes.
        /// </summary>
        public ShowPrgress OnShowProgress;

        /// <summary>
        /// Runtime menu items; they are added to menus in AddSetKeyMenuItem and
        /// Add_tsbtn_MeterCommunicationTest rather than by the designer.
        /// </summary>
        protected ToolStripMenuItem tsmi_SetKey = new ToolStripMenuItem();
        protected ToolStripMenuItem tsmi_TestTool = new ToolStripMenuItem();
        protected ToolStripMenuItem tsbtn_MeterCommunicationTest = new ToolStripMenuItem();

        /// <summary>
        /// When false, ConnectState ignores every state change from the DLMS layer, so icons and
        /// Global._connected stay as they are.
        /// </summary>
        public bool IsShowState = true;

        /// <summary>
        /// Together with Visible, gates writing PDU text into rtb_Log; the session file log is
        /// written either way.
        /// </summary>
        private bool bMonitor = true;

        /// <summary>
        /// InitializeComponent runs first so the controls exist before any callback can reach them.
        /// The DLMS callbacks are wired before dlmsOper is handed to Global.PopulateParam and
        /// PopulateDefaultKeys.
        /// </summary>
        public MainFormRF()
        {
            InitializeComponent();
            // Device tree file in the application folder; FillTreeView builds the tree from its
            // root element.
            xmlconfig = new XMLConfig(AppDomain.CurrentDomain.BaseDirectory + @"SettingRF", "Local");
            appconfig = new XMLConfig(Application.ExecutablePath + ".config");

            dlmsOper = new DLMSOperator();
            // ConnectState turns link state changes into icon changes; the two data callbacks log
            // and forward each PDU.
            dlmsOper.GetClassDLMS.OnStateChange = ConnectState;
            dlmsOper.GetClassDLMS.OnSendData = RecvSendData;
            dlmsOper.GetClassDLMS.OnReceivedData = RecvReceivedData;

            Global.PopulateParam(dlmsOper);
            PopulateDefaultKeys();

            //log
            string strDT = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace(":", "-");
            // Colons are not allowed in Windows file names, so the start time becomes a name such
            // as LogFiles\yyyy-MM-dd HH-mm-ss.log beside the executable. The same path is stored
            // in Global.PduLogPathFileName.
            string logfile = AppDomain.CurrentDomain.BaseDirectory + "LogFiles\\" + strDT + ".log";
            _log = LogManager.GetInstance(logfile);
            Global.PduLogPathFileName = logfile;

            Global.connectkey = Global.GetEncryptKey();
        }

        /// <summary>
        /// Copies the default keys held in Global into the DLMS object. Runs at start-up and again
        /// after the default key dialog closes, so key edits reach later connections.
        /// </summary>
        protected void PopulateDefaultKeys()
        {
            dlmsOper.GetClassDLMS.DefaultAKey = Global.sAKey;
            dlmsOper.GetClassDLMS.DefaultBKey = Global.sBKey;
            dlmsOper.GetClassDLMS.DefaultEKey = Global.sEKey;
            dlmsOper.GetClassDLMS.DefaultMasterKey = Global.sKEK;
            dlmsOper.GetClassDLMS.DefaultLlsKey = Global.GetLLSDefaultKey();
            dlmsOper.GetClassDLMS.DefaultHlsKey = Global.GetHighSecurityKey();
            dlmsOper.GetClassDLMS.DefaultUKey = Global.sUpgradeKey;
        }

        /// <summary>
        /// Order matters: FillTreeView picks and selects the default node, SaveOriginalTreeNodes
        /// then captures the filled roots for search, and Toolbtnconfig runs with that selection in
        /// place. Global.InitFormLanguage runs after the runtime Set key item exists. The
        /// communication test item is added outside the DesignMode check, so it runs in design mode
        /// too.
        /// </summary>
        protected void MainFormNew_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                ShowFormText();
                FillTreeView();
                SaveOriginalTreeNodes();
                ShowUserInf();
                AddSetKeyMenuItem();
                Toolbtnconfig();
                Global.InitFormLanguage(this);
            }
            Add_tsbtn_MeterCommunicationTest();
        }

        /// <summary>
        /// Title is the name constant plus the executing assembly version. With IsIvyVersion and
        /// IsLicense set, the licence expiry time is appended. Otherwise, with both IsRoseVersion
        /// and IsRoseVersion_UTEModem set, a modem suffix is appended.
        /// </summary>
        protected virtual void ShowFormText()
        {
            if (Global.IsIvyVersion)
            {
                if (Global.IsLicense)
                {
                    Text = Const.S_SmartSet + " V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version + "        (Licence Expire Datetime:" + Global.LimitDateTime.ToString("yyyy-MM-dd HH:mm:ss") + ")";
                }
                else
                {
                    Text = Const.S_SmartSet + " V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                }
            }
            else
            {
                if ((Global.IsRoseVersion && Global.IsRoseVersion_UTEModem))
                {
                    Text = Const.S_SmartSet + " V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version + "    UTE Modem";
                }
                else
                {
                    Text = Const.S_SmartSet + " V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version;
                }
            }
        }

        /// <summary>
        /// Status text looks like 'User:name     Level:text', with '    Group:name' appended only
        /// when the group name is not empty. Without a logged-in user the label keeps its designer
        /// text.
        /// </summary>
        void ShowUserInf()
        {
            if (Global.userman != null)
            {
                string s = "User:" + Global.userman.UserName + "     Level:" + Global.GetUserLevel(Global.userman.UserLevel);
                if (Global.userman.GroupName != string.Empty)
                {
                    s = s + "    Group:" + Global.userman.GroupName;
                }
                Status_User.Text = s;
            }
        }

        /// <summary>
        /// The root node takes the XML root element's name, a null device and the top icon, and
        /// FillNode adds each child element. An exception, for instance from a non-numeric Addr
        /// reaching Convert.ToInt32, is only logged and stops the fill at that element, so later
        /// elements do not appear. Expanding and selecting the default node happen either way.
        /// </summary>
        protected virtual void FillTreeView()
        {
            try
            {
                // This also removes the designer's placeholder 'Local' node.
                treeView1.Nodes.Clear();
                if (xmlconfig != null && xmlconfig.RootElement != null)
                {
                    TreeNode node = new TreeNode(xmlconfig.RootElement.Name);
                    Struct_TreeNodeTag nodetags = new Struct_TreeNodeTag();
                    nodetags.xmlnode = xmlconfig.RootElement;
                    nodetags.device = null;
                    node.Tag = nodetags;
                    node.ImageIndex = img_top;
                    treeView1.Nodes.Add(node);

                    foreach (XmlNode child in xmlconfig.RootElement.ChildNodes)
                    {
                        FillNode(node.Nodes, child);
                    }
                }
            }
            catch (Exception e)
            {
                LoggingService.Info("FillTreeView:" + e.Message);
            }

            treeView1.ExpandAll();
            // A node is selected only if FillNode found an element marked Default; otherwise
            // nothing is selected and the buttons follow a null CurrentNode.
            SelectCurrentNode();
        }

        //Save orignal treenodes
        protected void SaveOriginalTreeNodes()
        {
            //process show config file tree view search button
            if (Global.bShowConfigTreeViewSearch)
            {
                // Only the roots are stored. Search re-adds these same TreeNode objects, so their
                // children come with them, and nodes added later under an existing root are still
                // searchable.
                OriginalTreeNodes = new List<TreeNode>();
                foreach (TreeNode tn in treeView1.Nodes)
                {
                    OriginalTreeNodes.Add(tn);
                }

                pnlSearchHelp.Visible = true;
                pnlSearchText.Visible = true;
                pnlSearch.Visible = true;
                // Tooltips appear after 1000 ms, hide after 5000 ms and reappear after 500 ms when
                // moving between controls.
                ToolTip tip = new ToolTip();
                tip.AutoPopDelay = 5000;
                tip.InitialDelay = 1000;
                tip.ReshowDelay = 500;
                tip.ShowAlways = true;
                string strTip = "Find";
                tip.SetToolTip(btnSearch, strTip);
                tip.SetToolTip(txSearch, strTip);
            }
            else
            {
                pnlSearchText.Visible = false;
                pnlSearch.Visible = false;
            }

            //process show config file tree view help button
            if (Global.bShowConfigTreeViewHelp)
            {
                pnlSearchHelp.Visible = true;
                pnlHelp.Visible = true;
                ToolTip tip = new ToolTip();
                tip.AutoPopDelay = 5000;
                tip.InitialDelay = 1000;
                tip.ReshowDelay = 500;
                tip.ShowAlways = true;
                string strTip = "Help";
                tip.SetToolTip(btnHelp, strTip);
            }
            else
            {
                pnlHelp.Visible = false;
            }

            // Final decision for the shared bottom panel: it is shown when search, help or both
            // are enabled.
            if (pnlHelp.Visible || pnlSearch.Visible)
            {
                pnlSearchHelp.Visible = true;
            }
            else
            {
                pnlSearchHelp.Visible = false;
            }
        }

        /// <summary>
        /// Setting SelectedNode raises AfterSelect. The synthetic left click also sends the node
        /// through treeView1_NodeMouseClick with a null sender; because it is a left click, no
        /// context menu is attached.
        /// </summary>
        void SelectCurrentNode()
        {
            if (CurrentNode != null)
            {
                treeView1.SelectedNode = CurrentNode;
                treeView1_NodeMouseClick(null, new TreeNodeMouseClickEventArgs(CurrentNode, MouseButtons.Left, 1, 0, 0));
            }
        }

        /// <summary>
        /// Missing attributes fall back to name 'Device', serial '00000000' and address '1'. The
        /// element name picks the kind without regard to case, so 'DCU' written by NewMeterOrDcu
        /// loads as a concentrator. Any other name keeps the meter kind with empty node text.
        /// Repeater text omits the address, while meter and DCU text is 'name  serial  addr', e.g.
        /// 'Meter  12345678  1'. Children are added depth first.
        /// </summary>
        void FillNode(TreeNodeCollection treenodes, XmlNode xmlnode)
        {
            XmlAttribute attr = xmlnode.Attributes["name"];
            string s = "Device";
            if (attr != null)
            {
                s = attr.Value;
            }
            attr = xmlnode.Attributes["serialno"];
            string ser = "00000000";
            if (attr != null)
            {
                ser = attr.Value;
            }
            attr = xmlnode.Attributes["Addr"];
            string addr = "1";
            if (attr != null)
            {
                addr = attr.Value;
            }
            string str = "";
            EN_DeviceType eDev = EN_DeviceType.dt_Meter;
            if (xmlnode.Name.Equals("Repeater", StringComparison.OrdinalIgnoreCase))
            {
                eDev = EN_DeviceType.dt_Repeater;
                str = s + "  " + ser;
            }
            else if (xmlnode.Name.Equals("Dcu", StringComparison.OrdinalIgnoreCase))
            {
                eDev = EN_DeviceType.dt_Concentrator;
                str = s + "  " + ser + "  " + addr;
            }
            else if (xmlnode.Name.Equals("Meter", StringComparison.OrdinalIgnoreCase))
            {
                eDev = EN_DeviceType.dt_Meter;
                str = s + "  " + ser + "  " + addr;
            }

            TreeNode childnode = new TreeNode(str);
            Struct_TreeNodeTag childtags = new Struct_TreeNodeTag();
            childtags.xmlnode = xmlnode;
            childtags.device = GetDeviceClassByDetail(s, ser, addr, eDev);
            childnode.Tag = childtags;
            // The node is added before GetImageIndex reads its Level. A node without a parent
            // reports Level 0 and would get the root icon.
            treenodes.Add(childnode);

            childnode.ImageIndex = GetImageIndex(childnode, eDev);
            childnode.SelectedImageIndex = GetImageIndex(childnode, eDev);

            // When several elements carry Default='1', the last one visited wins, because
            // descendants are visited after their parent.
            attr = xmlnode.Attributes["Default"];
            if (attr != null && attr.Value == "1")
            {
                CurrentNode = childnode;
            }

            if (xmlnode.HasChildNodes)
            {
                foreach (XmlNode child in xmlnode.ChildNodes)
                {
                    FillNode(childnode.Nodes, child);
                }
            }
        }

        /// <summary>
        /// Visibility comes from CurrentNode when the menu opens; a right click sets CurrentNode
        /// first in treeView1_NodeMouseClick. For a connected meter, Edit Meter, Delete Meter,
        /// Disconnect, Configure and Set key show, while New Meter, New DCU, Connect, Read and
        /// Command stay hidden. On the root (Level 0, top icon), New Repeater, New DCU and New
        /// Meter show and Get Devices is titled Find Repeater.
        /// </summary>
        protected virtual void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            //add repeater
            toolms_NewRepeater.Visible = (CurrentNode != null && CurrentNode.Level == 0);
            toolms_EditRepeater.Visible = (CurrentNode != null && (CurrentNode.ImageIndex == img_RepeaterConn || CurrentNode.ImageIndex == img_RepeaterDisconn));
            toolms_DeleteRepeater.Visible = (CurrentNode != null && (CurrentNode.ImageIndex == img_RepeaterConn || CurrentNode.ImageIndex == img_RepeaterDisconn));
            toolSeparator_Repeater.Visible = CurrentNode != null && (CurrentNode.Level == 0 || CurrentNode.ImageIndex == img_RepeaterConn || CurrentNode.ImageIndex == img_RepeaterDisconn);

            //add meter
            toolms_NewMeter.Visible = (CurrentNode != null && CurrentNode.ImageIndex != img_Meter && CurrentNode.ImageIndex != img_MeterConnected);
            toolms_EditMeter.Visible = (CurrentNode != null && (CurrentNode.ImageIndex == img_Meter || CurrentNode.ImageIndex == img_MeterConnected));
            toolms_DeleteMeter.Visible = (CurrentNode != null && (CurrentNode.ImageIndex == img_Meter || CurrentNode.ImageIndex == img_MeterConnected));
            toolSeparator_Meter.Visible = (CurrentNode != null);


            //add dcu
            toolms_NewDCU.Visible = (CurrentNode != null && CurrentNode.ImageIndex != img_Meter && CurrentNode.ImageIndex != img_MeterConnected && CurrentNode.ImageIndex != img_Dcu && CurrentNode.ImageIndex != img_DcuConn && CurrentNode.ImageIndex != img_RepeaterDisconn && CurrentNode.ImageIndex != img_RepeaterConn);
            toolms_EditDCU.Visible = (CurrentNode != null && (CurrentNode.ImageIndex == img_Dcu || CurrentNode.ImageIndex == img_DcuConn));
            toolms_DeleteDCU.Visible = (CurrentNode != null && (CurrentNode.ImageIndex == img_Dcu || CurrentNode.ImageIndex == img_DcuConn));
            // The DCU separator follows the New DCU rule but also shows on DCU nodes, where Edit
            // and Delete DCU are visible.
            toolSeparator_DCU.Visible = (CurrentNode != null && CurrentNode.ImageIndex != img_Meter && CurrentNode.ImageIndex != img_MeterConnected && CurrentNode.ImageIndex != img_RepeaterDisconn && CurrentNode.ImageIndex != img_RepeaterConn);

            //connection state
            Menu_Conn.Visible = (CurrentNode != null &&
                                 (CurrentNode.ImageIndex == img_Meter
                                  || CurrentNode.ImageIndex == img_Dcu
                                  || CurrentNode.ImageIndex == img_RepeaterDisconn));
            Menu_Disconn.Visible = (CurrentNode != null &&
                                    (CurrentNode.ImageIndex == img_MeterConnected
                                     || CurrentNode.ImageIndex == img_DcuConn
                                     || CurrentNode.ImageIndex == img_RepeaterConn));
            toolSeparator_ConnDisc.Visible = (CurrentNode != null &&
                                              (CurrentNode.ImageIndex == img_Meter
                                               || CurrentNode.ImageIndex == img_Dcu
                                               || CurrentNode.ImageIndex == img_RepeaterDisconn
                                               || CurrentNode.ImageIndex == img_MeterConnected
                                               || CurrentNode.ImageIndex == img_DcuConn
                                               || CurrentNode.ImageIndex == img_RepeaterConn));

            //Find repeaters,Discover meters
            toolms_GetDevices.Visible = (CurrentNode != null && (CurrentNode.Level == 0 || CurrentNode.ImageIndex == img_RepeaterDisconn || CurrentNode.ImageIndex == img_RepeaterConn));
            // When neither branch applies the item is hidden, so its old text is left in place.
            if (CurrentNode != null && CurrentNode.Level == 0)
            {
                this.toolms_GetDevices.Text = "Find Repeater";
            }
            else if (CurrentNode != null && (CurrentNode.ImageIndex == img_RepeaterDisconn || CurrentNode.ImageIndex == img_RepeaterConn))
            {
                this.toolms_GetDevices.Text = "Discover Meter";
            }

            //Clear child nodes
            toolms_ClearChildNodes.Visible = (CurrentNode != null && CurrentNode.Nodes != null && CurrentNode.Nodes.Count > 0);

            //UnRegisters
            RefreshUnRegisterMenu();

            //read/config
            Menu_Read.Visible = (CurrentNode != null && CurrentNode.ImageIndex == img_DcuConn);
            // Read and Command need a connected DCU; Configure only needs a repeater, DCU or
            // meter, connected or not.
            Menu_Config.Visible = (CurrentNode != null &&
                                   (CurrentNode.ImageIndex == img_RepeaterDisconn
                                    || CurrentNode.ImageIndex == img_RepeaterConn
                                    || CurrentNode.ImageIndex == img_Dcu
                                    || CurrentNode.ImageIndex == img_DcuConn
                                    || CurrentNode.ImageIndex == img_Meter
                                    || CurrentNode.ImageIndex == img_MeterConnected));
            Menu_Command.Visible = (CurrentNode != null && CurrentNode.ImageIndex == img_DcuConn);

            //set key
            tsmi_SetKey.Visible = (CurrentNode != null
                                   && (CurrentNode.ImageIndex == img_Dcu
                                       || CurrentNode.ImageIndex == img_DcuConn
                                       || CurrentNode.ImageIndex == img_Meter
                                       || CurrentNode.ImageIndex == img_MeterConnected));
        }

        /// <summary>
        /// The unregister items are hidden only on meter and DCU nodes; with no selection, on the
        /// root or on a repeater they show. The click handlers turn a repeater into a targeted
        /// request and anything else into a broadcast.
        /// </summary>
        void RefreshUnRegisterMenu()
        {
            bool showUnregister = true;
            if (CurrentNode != null)
            {
                if (CurrentNode.ImageIndex == img_Meter
                    || CurrentNode.ImageIndex == img_MeterConnected
                    || CurrentNode.ImageIndex == img_Dcu
                    || CurrentNode.ImageIndex == img_DcuConn)
                {
                    showUnregister = false;
                }
            }
            toolms_UnRegisterOfMeterHDLC.Visible = showUnregister;
            toolms_UnregisterOfRF.Visible = showUnregister;
        }

        /// <summary>
        /// Asks for a name and serial in DeviceEditForm, prefilled with 'Repeater', and adds the
        /// repeater under CurrentNode only when the dialog returns OK.
        /// </summary>
        void NewRepeater()
        {
            if (CurrentNode != null && xmlconfig != null)
            {
                DeviceEditForm frmDev = new DeviceEditForm();
                frmDev.Title = "New Repeater";
                frmDev.devName = "Repeater";
                if (frmDev.ShowDialog() == DialogResult.OK)
                {
                    string sname = frmDev.devName;
                    string serialno = frmDev.devNo;
                    NewRepeater(sname, serialno);
                }
            }
        }

        /// <summary>
        /// Used by the dialog path and by RefreshRepeaters after Find Repeater. The XML element
        /// gets name and serialno but no Addr, and the device is built with address '0', while
        /// FillNode reads a missing Addr as '1' when the file is loaded again.
        /// </summary>
        private void NewRepeater(string sname, string serialno)
        {
            if (CurrentNode != null && xmlconfig != null)
            {
                TreeNode childnode = new TreeNode(sname + "  " + serialno);
                XmlNode parentnode = ((Struct_TreeNodeTag)CurrentNode.Tag).xmlnode;

                XmlNode child = xmlconfig.NewNode(parentnode, "Repeater");
                xmlconfig.WriteAttrib(child, "name", sname);
                xmlconfig.WriteAttrib(child, "serialno", serialno);

                Struct_TreeNodeTag childtags = new Struct_TreeNodeTag();
                childtags.xmlnode = child;
                childtags.device = GetDeviceClassByDetail(sname, serialno, "0", EN_DeviceType.dt_Repeater);
                childnode.Tag = childtags;
                CurrentNode.Nodes.Add(childnode);

                // Computed after the Add above, so Level is not 0; a new repeater starts with the
                // disconnected repeater icon.
                childnode.ImageIndex = GetImageIndex(childnode, EN_DeviceType.dt_Repeater);
                childnode.SelectedImageIndex = GetImageIndex(childnode, EN_DeviceType.dt_Repeater);
                // XmlNode.AppendChild moves a node that is already in the document, so the element
                // ends up under parentnode once even if NewNode has already attached it.
                parentnode.AppendChild(child);

                treeView1.ExpandAll();
            }
        }

        /// <summary>
        /// Reads the current name and serial with the same fallbacks as FillNode. On OK it writes
        /// them to the node text, the XML attributes and the tagged device. The serial also goes to
        /// DeviceNo, which the connect and discovery code use to address the device. Connection
        /// state and icon are not touched.
        /// </summary>
        void EditRepeater()
        {
            if (CurrentNode != null && xmlconfig != null)
            {
                Struct_TreeNodeTag nodetag = (Struct_TreeNodeTag)CurrentNode.Tag;
                XmlNode node = nodetag.xmlnode;
                XmlAttribute attr = node.Attributes["name"];
                string sname = "Device";
                if (attr != null)
                {
                    sname = attr.Value;
                }
                attr = node.Attributes["serialno"];
                string serialno = "00000000";
                if (attr != null)
                {
                    serialno = attr.Value;
                }

                DeviceEditForm frmDev = new DeviceEditForm();
                frmDev.Title = "Edit Repeater";
                frmDev.devName = sname;
                frmDev.devNo = serialno;
                if (frmDev.ShowDialog() == DialogResult.OK)
                {
                    sname = frmDev.devName;
                    serialno = frmDev.devNo;

                    string str = sname + "  " + serialno;
                    CurrentNode.Text = str;

                    xmlconfig.WriteAttrib(node, "name", sname);
                    xmlconfig.WriteAttrib(node, "serialno", serialno);

                    nodetag.device.name = sname;
                    nodetag.device.serialno = serialno;
                    nodetag.device.DeviceNo = serialno;
                    nodetag.xmlnode = node;
                    // Writing the tag back keeps the node current even if the tag type is a value
                    // type, where the cast above yields a copy.
                    CurrentNode.Tag = nodetag;
                }

                treeView1.ExpandAll();
            }
        }

        /// <summary>
        /// Removes the XML element first, then the tree node with its whole subtree. The root has
        /// no parent and stays in the tree; no delete button or menu item is enabled for it.
        /// </summary>
        void DelDevice()
        {
            if (CurrentNode != null && xmlconfig != null)
            {
                if (CurrentNode.Tag != null)
                {
                    XmlNode node = ((Struct_TreeNodeTag)CurrentNode.Tag).xmlnode;
                    xmlconfig.RemoveNode(node);
                }

                RemoveCurrentNode();

                treeView1.ExpandAll();
            }
        }

        /// <summary>
        /// Same pattern as NewRepeater plus an address. The dialog starts with an empty serial and
        /// address '1'. The XML element is named 'Meter' or 'DCU' and gets name, serialno and Addr.
        /// The address goes through Convert.ToInt32 in GetDeviceClassByDetail, so it must be an
        /// integer string. New DCU is offered only on the root, New Meter on the root, repeaters
        /// and DCUs.
        /// </summary>
        protected virtual void NewMeterOrDcu(bool bMeter)
        {
            if (CurrentNode != null && xmlconfig != null)
            {
                EN_DeviceType eDT = bMeter ? EN_DeviceType.dt_Meter : EN_DeviceType.dt_Concentrator;
                DeviceEditAddrForm frmDev = new DeviceEditAddrForm();
                frmDev.Title = bMeter ? "New Meter" : "New DCU";
                frmDev.devName = bMeter ? "Meter" : "DCU";
                frmDev.devNo = "";
                frmDev.devAddr = "1";
                frmDev.DeviceType = eDT;
                if (frmDev.ShowDialog() == DialogResult.OK)
                {
                    string sname = frmDev.devName;
                    string serialno = frmDev.devNo;
                    string addr = frmDev.devAddr;

                    string s = sname + "  " + serialno + "  " + addr;
                    XmlNode parentnode = ((Struct_TreeNodeTag)CurrentNode.Tag).xmlnode;

                    XmlNode child = xmlconfig.NewNode(parentnode, bMeter ? "Meter" : "DCU");
                    xmlconfig.WriteAttrib(child, "name", sname);
                    xmlconfig.WriteAttrib(child, "serialno", serialno);
                    xmlconfig.WriteAttrib(child, "Addr", addr);

                    Struct_TreeNodeTag childtags = new Struct_TreeNodeTag();
                    childtags.xmlnode = child;
                    childtags.device = GetDeviceClassByDetail(sname, serialno, addr, eDT);
                    TreeNode childnode = new TreeNode(s);
                    childnode.Tag = childtags;
                    CurrentNode.Nodes.Add(childnode);

                    childnode.ImageIndex = GetImageIndex(childnode, eDT);
                    childnode.SelectedImageIndex = GetImageIndex(childnode, eDT);
                    parentnode.AppendChild(child);
                }

                treeView1.ExpandAll();
            }
        }

        /// <summary>
        /// Like EditRepeater, but also edits Addr, which is copied to the device's UpperAddr.
        /// DeviceType is never changed here, so bMeter only chooses the title and the dialog's
        /// DeviceType.
        /// </summary>
        private void EditMeterOrDcu(bool bMeter)
        {
            if (CurrentNode != null && xmlconfig != null)
            {
                Struct_TreeNodeTag nodetag = (Struct_TreeNodeTag)CurrentNode.Tag;
                XmlNode node = nodetag.xmlnode;
                XmlAttribute attr = node.Attributes["name"];
                string sname = "Device";
                if (attr != null)
                {
                    sname = attr.Value;
                }
                attr = node.Attributes["serialno"];
                string serialno = "00000000";
                if (attr != null)
                {
                    serialno = attr.Value;
                }
                attr = node.Attributes["Addr"];
                string addr = "1";
                if (attr != null)
                {
                    addr = attr.Value;
                }

                EN_DeviceType eDT = bMeter ? EN_DeviceType.dt_Meter : EN_DeviceType.dt_Concentrator;
                DeviceEditAddrForm frmDev = new DeviceEditAddrForm();
                frmDev.Title = bMeter ? "Edit Meter" : "Edit DCU";
                frmDev.devName = sname;
                frmDev.devNo = serialno;
                frmDev.devAddr = addr;
                frmDev.DeviceType = eDT;

                if (frmDev.ShowDialog() == DialogResult.OK)
                {
                    sname = frmDev.devName;
                    serialno = frmDev.devNo;
                    addr = frmDev.devAddr;

                    string str = sname + "  " + serialno + "  " + addr;
                    CurrentNode.Text = str;
                    xmlconfig.WriteAttrib(node, "name", sname);
                    xmlconfig.WriteAttrib(node, "serialno", serialno);
                    xmlconfig.WriteAttrib(node, "Addr", addr);

                    nodetag.device.name = sname;
                    nodetag.device.serialno = serialno;
                    nodetag.device.DeviceNo = serialno;
                    nodetag.device.UpperAddr = addr;
                    nodetag.xmlnode = node;
                    CurrentNode.Tag = nodetag;
                }

                treeView1.ExpandAll();
            }
        }

        /// <summary>
        /// Level 0 always gets the root icon, whatever the type. Below it each kind gets its
        /// disconnected icon, and an unknown type falls back to the repeater icon. Callers must add
        /// the node to its parent first, or Level reads 0.
        /// </summary>
        protected int GetImageIndex(TreeNode treenode, EN_DeviceType iDeviceType)
        {
            int level = treenode.Level;

            if (level == 0)
            {
                return img_top;
            }

            switch (iDeviceType)
            {
                case EN_DeviceType.dt_Concentrator:
                    return img_Dcu;

                case EN_DeviceType.dt_Meter:
                    return img_Meter;

                case EN_DeviceType.dt_Repeater:
                    return img_RepeaterDisconn;

                default:
                    return img_RepeaterDisconn;
            }
        }

        /// <summary>
        /// Sets CurrentNode for any button, so after a right click the context menu acts on the
        /// clicked node. SelectCurrentNode also calls this with a null sender.
        /// </summary>
        protected virtual void treeView1_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            this.CurrentNode = e.Node;
            FillDeviceDetail(this.CurrentNode);
            Toolbtnconfig();

            if (e.Button == MouseButtons.Right)
            {
                // A node without a tag gets no menu of its own.
                if (this.CurrentNode.Tag == null)
                {
                    //no nodes
                    return;
                }

                // Attaches the shared context menu to the clicked node. The tree also owns this
                // menu through its ContextMenuStrip, so either route opens the same menu and runs
                // its Opening handler.
                this.CurrentNode.ContextMenuStrip = cms_ListView;
            }
        }

        /// <summary>
        /// Toolbar counterpart of contextMenuStrip1_Opening, with the same image-index rules but
        /// using Enabled instead of Visible, so the two must change together when a kind or state
        /// is added. Runs after every selection, connect, disconnect and state callback.
        /// </summary>
        protected virtual void Toolbtnconfig()
        {
            //repeater
            toolbtn_newRepeater.Enabled = CurrentNode != null && CurrentNode.Level == 0;
            toolbtn_editRepeater.Enabled = CurrentNode != null && (CurrentNode.ImageIndex == img_RepeaterConn || CurrentNode.ImageIndex == img_RepeaterDisconn);
            toolbtn_delRepeater.Enabled = CurrentNode != null && (CurrentNode.ImageIndex == img_RepeaterConn || CurrentNode.ImageIndex == img_RepeaterDisconn);

            //meter
            toolbtn_newmeter.Enabled = CurrentNode != null && CurrentNode.ImageIndex != img_Meter && CurrentNode.ImageIndex != img_MeterConnected;
            toolbtn_editmeter.Enabled = CurrentNode != null && (CurrentNode.ImageIndex == img_Meter || CurrentNode.ImageIndex == img_MeterConnected);
            toolbtn_DelMeter.Enabled = CurrentNode != null && (CurrentNode.ImageIndex == img_Meter || CurrentNode.ImageIndex == img_MeterConnected);

            //DCU
            toolbtn_NewDcu.Enabled = CurrentNode != null && CurrentNode.ImageIndex != img_Meter && CurrentNode.ImageIndex != img_MeterConnected && CurrentNode.ImageIndex != img_Dcu && CurrentNode.ImageIndex != img_DcuConn && CurrentNode.ImageIndex != img_RepeaterDisconn && CurrentNode.ImageIndex != img_RepeaterConn;
            toolbtn_EditDcu.Enabled = CurrentNode != null && (CurrentNode.ImageIndex == img_Dcu || CurrentNode.ImageIndex == img_DcuConn);
            toolbtn_DelDcu.Enabled = CurrentNode != null && (CurrentNode.ImageIndex == img_Dcu || CurrentNode.ImageIndex == img_DcuConn);

            //Read & config
            toolbtn_read.Enabled = CurrentNode != null && CurrentNode.ImageIndex == img_DcuConn;
            toolbtn_config.Enabled = CurrentNode != null && (CurrentNode.ImageIndex == img_RepeaterDisconn
                || CurrentNode.ImageIndex == img_RepeaterConn
                || CurrentNode.ImageIndex == img_Dcu
                || CurrentNode.ImageIndex == img_DcuConn
                || CurrentNode.ImageIndex == img_Meter
                || CurrentNode.ImageIndex == img_MeterConnected);
            toolbtn_command.Enabled = CurrentNode != null && CurrentNode.ImageIndex == img_DcuConn;

            //connection state
            toolbtn_conn.Enabled = (CurrentNode != null
                && (CurrentNode.ImageIndex == img_Meter
                || CurrentNode.ImageIndex == img_Dcu
                || CurrentNode.ImageIndex == img_RepeaterDisconn));
            toolbtn_disconn.Enabled = (CurrentNode != null
                && (CurrentNode.ImageIndex == img_MeterConnected
                || CurrentNode.ImageIndex == img_DcuConn
                || CurrentNode.ImageIndex == img_RepeaterConn));

            //Find repeaters,Discover meters
            this.toolbtn_GetDevices.Enabled = (CurrentNode != null && (CurrentNode.Level == 0 || CurrentNode.ImageIndex == img_RepeaterDisconn || CurrentNode.ImageIndex == img_RepeaterConn));
            // Unlike the menu item, the tooltip has a combined text for nodes where neither action
            // applies.
            if (CurrentNode != null && CurrentNode.Level == 0)
            {
                this.toolbtn_GetDevices.ToolTipText = "Find Repeater";
            }
            else if (CurrentNode != null && (CurrentNode.ImageIndex == img_RepeaterDisconn || CurrentNode.ImageIndex == img_RepeaterConn))
            {
                this.toolbtn_GetDevices.ToolTipText = "Discover Meter";
            }
            else
            {
                this.toolbtn_GetDevices.ToolTipText = "Find Repeater | Discover Meter";
            }

            // Meter key entry needs a connected meter or DCU, and is only updated while the
            // Options menu is visible.
            if (MenuItem_Options.Visible)
                SubMenu_MeterPs.Enabled = CurrentNode != null && (CurrentNode.ImageIndex == img_MeterConnected || CurrentNode.ImageIndex == img_DcuConn);
        }

        /// <summary>
        /// True when any direct child element is named exactly 'Meter', case-sensitive; deeper
        /// descendants are not checked.
        /// </summary>
        bool HasMeterChild(XmlNode node)
        {
            if (node != null && node.HasChildNodes)
            {
                foreach (object obj in node.ChildNodes)
                {
                    XmlNode child = (XmlNode)obj;
                    if (child.Name == "Meter")
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Shows the tagged device's name, serial and UpperAddr, and uses the XML element name as
        /// the type. Callers set CurrentNode to node first, and the tag is read from CurrentNode.
        /// The root has no device and leaves the labels unchanged. The device goes into
        /// tabpnlDeviceDetail.Tag only when serial and address are both non-empty; otherwise the
        /// panel keeps the previous device.
        /// </summary>
        protected virtual void FillDeviceDetail(TreeNode node)
        {
            if (node != null && xmlconfig != null)
            {
                Struct_TreeNodeTag nodetag = (Struct_TreeNodeTag)CurrentNode.Tag;
                XmlNode xmlnode = nodetag.xmlnode;
                if (nodetag.device == null)
                {
                    return;
                }

                lbValName.Text = nodetag.device.name;
                lbValNo.Text = nodetag.device.serialno;
                lbValAddr.Text = nodetag.device.UpperAddr;

                lbType.Text = xmlnode.Name;

                if (string.IsNullOrEmpty(lbValNo.Text) || string.IsNullOrEmpty(lbValAddr.Text))
                {
                    return;
                }

                this.tabpnlDeviceDetail.Tag = nodetag.device;
            }
        }

        /// <summary>
        /// Returns a plain MeterClass only for meter type Mt_Amber with sub type ms_IvoryHK. Every
        /// other combination gets a DeviceClass, which this return type shows derives from
        /// MeterClass.
        /// </summary>
        protected virtual MeterClass GetMeterClass()
        {
            if (Global.metertype != EN_MeterType.Mt_Amber || Global.meterSubType != EN_MeterSubType.ms_IvoryHK)
            {
                return new DeviceClass(appconfig);
            }
            return new MeterClass(appconfig);
        }

        /// <summary>
        /// A root node has no Parent and is left in place.
        /// </summary>
        void RemoveCurrentNode()
        {
            if (CurrentNode.Parent != null)
            {
                CurrentNode.Parent.Nodes.Remove(CurrentNode);
            }
        }

        /// <summary>
        /// Writes Default='0' on each Site element among node's children, then repeats the search
        /// inside each child of that Site. Trace: for root &gt; Site A &gt; Site B &gt; Site C, A
        /// and C are written but B is not, since B's own level is never searched.
        /// </summary>
        void SetNoDefault(XmlNode node)
        {
            if (node == null)
            {
                return;
            }
            foreach (object obj in node.ChildNodes)
            {
                XmlNode child = (XmlNode)obj;
                if (child.Name == "Site")
                {
                    this.xmlconfig.WriteAttrib(child, "Default", "0");
                    foreach (object obj2 in child.ChildNodes)
                    {
                        XmlNode child2 = (XmlNode)obj2;
                        SetNoDefault(child2);
                    }
                }
            }
        }

        /// <summary>
        /// Both DCU and repeater open SetDcuForm; any other kind, meters included, goes through
        /// SetMeter and GetConfigForm.
        /// </summary>
        protected virtual void Menu_Config_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;
            if (CurrentNode != null)
            {
                device = ((Struct_TreeNodeTag)CurrentNode.Tag).device;
                if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                {
                    SetDcu(device);
                }
                else if (device.DeviceType == EN_DeviceType.dt_Repeater)
                {
                    SetDcu(device);
                }
                else
                {
                    SetMeter(device);
                }
            }
        }

        /// <summary>
        /// addr must be an integer string, because Convert.ToInt32 throws on anything else. The
        /// text is kept unchanged as UpperAddr, so "017" is stored as "017" but passed as 17. Every
        /// device starts disconnected (ConnectFailed), with LowerAddr "0".
        /// </summary>
        protected DeviceClass GetDeviceClassByDetail(string sname, string serialno, string addr, EN_DeviceType devType)
        {
            DeviceClass device = new DeviceClass(serialno, "", "", sname, 0, 0, devType, Convert.ToInt32(addr), appconfig);
            // Messages raised by the device object reach this form's status bar and operate log.
            device.onDelegateRec = this.RecvSubFormMessage;
            device.onDelegateRecState = this.RecvSubFormMessageState;
            device.name = sname;
            device.serialno = serialno;
            device.LowerAddr = "0";
            device.UpperAddr = addr;
            device.connected = ConnectResult.ConnectFailed;
            return device;
        }

        /// <summary>
        /// Opens the DCU configuration dialog for a DCU or repeater; the title names which.
        /// Progress and PDU forwarding are pointed at the dialog before ShowDialog blocks, so
        /// traffic during the dialog reaches it.
        /// </summary>
        void SetDcu(DeviceClass device)
        {
            if (device != null)
            {
                ContainForm frm = null;

                frm = new SmartSet.Forms.Dcu.SetDcuForm(device, this.dlmsOper, appconfig);

                if (frm != null)
                {
                    device.onDelegateRecState = this.RecvSubFormMessageState;
                    OnShowProgress = frm.RecvShowPrgress;
                    frm.Text = (device.DeviceType == EN_DeviceType.dt_Repeater ? "Repeater" : "DCU") + " - (" + device.DeviceNo + ") Configuration";
                    frm.MonitorLog = false;
                    OnSendData = frm.OnSendData;
                    OnReceiveData = frm.OnReceiveData;
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// GetConfigForm wires the PDU forwarding and this method adds the progress hook. Nothing
        /// opens when GetConfigForm returns null.
        /// </summary>
        void SetMeter(DeviceClass device)
        {
            if (CurrentNode != null && xmlconfig != null)
            {
                device.onDelegateRecState = this.RecvSubFormMessageState;
                ContainForm frm = GetConfigForm(device);
                if (frm != null)
                {
                    OnShowProgress = frm.RecvShowPrgress;
                    frm.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Builds the Opal configuration dialog only when Global.LoadXMLFunctionListsByUser returns
        /// true, using a new OpalMeterClass that carries just the device number. In every other
        /// case, whether or not LoadXMLFunctionListsByUserException returns true, the result is
        /// null.
        /// </summary>
        protected virtual ContainForm GetConfigForm(DeviceClass device)
        {
            ContainForm frm = null;

            if (CurrentNode != null && xmlconfig != null)
            {

                if (Global.LoadXMLFunctionListsByUser())
                {
                    opalMeterClass = new OpalMeterClass();
                    opalMeterClass.DeviceNo = device.DeviceNo;
                    frm = new SmartSet.Forms.Configure.OpalConfigForm(opalMeterClass, dlmsOper);
                    frm.MonitorLog = false;
                    frm.Text = "Meter - (" + opalMeterClass.DeviceNo + ") Configuration";
                    OnSendData = frm.OnSendData;
                    OnReceiveData = frm.OnReceiveData;

                }
                else if (Global.LoadXMLFunctionListsByUserException())
                {
                    return null;
                }

            }

            return frm;
        }

        /// <summary>
        /// Shared by the repeater, DCU and meter delete buttons and menu items; nothing is deleted
        /// unless the user answers Yes.
        /// </summary>
        protected virtual void toolbtn_del_Click(object sender, EventArgs e)
        {
            if (Global.GetAnswered("Warning", "Are you sure to delete the item?", "Yes", "No"))
            {
                DelDevice();
            }
        }

        protected virtual void toolbtn_newmeter_Click(object sender, EventArgs e)
        {
            NewMeterOrDcu(true);
        }

        protected virtual void toolbtn_editmeter_Click(object sender, EventArgs e)
        {
            EditMeterOrDcu(true);
        }

        /// <summary>
        /// The Read button and the Read menu item both end in Menu_readall_Click.
        /// </summary>
        void toolbtn_read_Click(object sender, EventArgs e)
        {
            Menu_readall_Click(sender, e);
        }

        void toolbtn_config_Click(object sender, EventArgs e)
        {
            Menu_Config_Click(sender, e);
        }

        /// <summary>
        /// Opens MeterAllForm for the selected device with the shared link and log; the menu offers
        /// it only for a connected DCU.
        /// </summary>
        protected virtual void Menu_Command_Click(object sender, EventArgs e)
        {
            if (CurrentNode != null)
            {
                DeviceClass device = ((Struct_TreeNodeTag)this.CurrentNode.Tag).device;
                MeterAllForm frm = null;
                frm = new MeterAllForm(device, this.dlmsOper, _log);
                if (frm != null)
                {
                    frm.ShowDialog();
                }
            }
        }

        protected virtual void toolbtn_command_Click(object sender, EventArgs e)
        {
            Menu_Command_Click(sender, e);
        }

        /// <summary>
        /// Toolbtnconfig runs after the attempt so the buttons match the icon, whether or not the
        /// connection succeeded.
        /// </summary>
        protected virtual void Menu_Conn_Click(object sender, EventArgs e)
        {
            Connectmeter();

            Toolbtnconfig();
        }

        /// <summary>
        /// Sequence: build the label, switch Global.commType to RF, disconnect every other
        /// connected node, load the MAC address and keys for this device into dlmsOper, then call
        /// connectRF. Only a meter passes a parent device, and only when its parent node holds one;
        /// DCUs and repeaters connect with null. The result is copied to Global._connected, and the
        /// icon changes only on success. Errors go to the status bar, and finally resets the
        /// cursor.
        /// </summary>
        private void Connectmeter()
        {
            if (CurrentNode == null || CurrentNode.Tag == null)
            {
                return;
            }
            DeviceClass device = null;
            this.Cursor = Cursors.AppStarting;
            string strDevType = "";
            try
            {
                device = ((Struct_TreeNodeTag)this.CurrentNode.Tag).device;
                if (device == null)
                {
                    return;
                }

                // Processes pending window messages so the busy cursor is shown before the
                // blocking connection starts.
                Application.DoEvents();

                DeviceClass parentDevce = null;
                if (device.DeviceType == EN_DeviceType.dt_Meter)
                {
                    TreeNode parentNode = this.CurrentNode.Parent;
                    if (parentNode != null && parentNode.Tag != null && parentNode.Tag is Struct_TreeNodeTag)
                    {
                        parentDevce = ((Struct_TreeNodeTag)parentNode.Tag).device;
                        if (parentDevce != null)
                        {
                            if (parentDevce.DeviceType == EN_DeviceType.dt_Concentrator)
                            {
                                // Example: meter 1001 under DCU 2001 gives 'Meter(1001) connect by
                                // DCU(2001) '. Under the root, which holds no device, the label
                                // stays empty.
                                strDevType = "Meter(" + device.DeviceNo + ") connect by DCU(" + parentDevce.DeviceNo + ") ";
                            }
                            else if (parentDevce.DeviceType == EN_DeviceType.dt_Repeater)
                            {
                                strDevType = "Meter(" + device.DeviceNo + ") connect by Repeater(" + parentDevce.DeviceNo + ") ";
                            }
                        }
                    }
                }
                else if (device.DeviceType == EN_DeviceType.dt_Repeater)
                {
                    strDevType = "Repeater(" + device.DeviceNo + ") ";
                }
                else if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                {
                    strDevType = "DCU(" + device.DeviceNo + ") ";
                }
                Global.commType = EN_CommType.ct_RF;
                // Called without bDiscAll, so CurrentNode itself is skipped while every other
                // connected node is disconnected.
                DisonnectPrevConnMeter(treeView1.Nodes);
                this.RecvSubFormMessageState(strDevType + Const.S_Conning, en_state.en_tip);
                Global.PopulateMacAddrToBLLLayer(this.dlmsOper, device.DeviceType);
                // Keys for this DeviceNo are loaded into dlmsOper before the connection attempt.
                Global.MainForm_PopulateMeterKeys(device.DeviceNo, this.dlmsOper, true);
                device.connectRF(this.dlmsOper, parentDevce);
                Global._connected = device.connected;
                if (device.connected == ConnectResult.ConnectOk)
                {
                    this.RecvSubFormMessageState(strDevType + Const.S_ConnSucc, en_state.en_normal);
                    this.SetItemImage(device);
                }
                else
                {
                    this.RecvSubFormMessageState(strDevType + Const.S_ConnFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                this.RecvSubFormMessageState(strDevType + "Connect Error:" + ex.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// A low-level mechanism saves the key as the LLS key. A high-level mechanism saves it as
        /// the upgrade key when the user's level is 3, with a success or failure message; for other
        /// levels it saves it as the unicast HLS key with no message. Other mechanism names and a
        /// null meter save nothing.
        /// </summary>
        protected virtual void SaveMeterKeyToDB(MeterClass meterClass, string MechName, string acskey)
        {
            if (meterClass != null)
            {
                if (MechName.CompareTo(Const.S_LowLevel) == 0)
                {
                    DbAcsClass.SaveLLSKeyToDB(meterClass, acskey);
                }
                else if (MechName.CompareTo(Const.S_HighLevel) == 0)
                {
                    if (Global.userman.UserLevel == 3)
                    {
                        if (DbAcsClass.SaveKeyToDB(meterClass, acskey, EN_KeyType.kt_UpgradeKey))
                        {
                            DialogForm.Msg("Save upgrade key to database " + Const.S_Succ);
                        }
                        else
                        {
                            DialogForm.Msg("Save upgrade key to database" + Const.S_Fail);
                        }
                    }
                    else
                    {
                        DbAcsClass.SaveKeyToDB(meterClass, acskey, EN_KeyType.kt_HLSKey_Unicast);
                    }
                }
            }
        }

        /// <summary>
        /// Walks the whole tree depth first and disconnects every node whose device is connected.
        /// CurrentNode is skipped unless bDiscAll is true, but its children are still walked. A
        /// node with no Tag is skipped along with its whole subtree.
        /// </summary>
        protected void DisonnectPrevConnMeter(TreeNodeCollection nodes, bool bDiscAll = false)
        {
            if (nodes == null || nodes.Count == 0)
            {
                return;
            }

            foreach (TreeNode tnode in nodes)
            {
                if (tnode != null && tnode.Tag != null)
                {
                    if (tnode == this.CurrentNode)
                    {
                        if (bDiscAll == true)
                        {
                            this.DisonnectTreenode(tnode);
                            this.Toolbtnconfig();
                        }
                    }
                    else
                    {
                        this.DisonnectTreenode(tnode);
                    }

                    if (tnode.Nodes != null)
                    {
                        DisonnectPrevConnMeter(tnode.Nodes, bDiscAll);
                    }
                }
            }
        }

        protected void DisonnectTreenode(TreeNode node)
        {
            try
            {
                Struct_TreeNodeTag nodetags = (Struct_TreeNodeTag)node.Tag;
                if (nodetags.device == null)
                {
                    return;
                }

                if (nodetags.device.connected != ConnectResult.ConnectOk)
                {
                    return;
                }
                this.Disonnectmeter(nodetags.device);
                // Marked ConnectFailed whether or not DisConnect reported success. An exception from the
                // disconnect is reported by Disonnectmeter and does not stop this. Exceptions from
                // this method itself are swallowed, so one bad node does not stop the tree walk.
                nodetags.device.connected = ConnectResult.ConnectFailed;
                EN_DeviceType eDev = nodetags.device.DeviceType;
                // The icon reset matches the disconnected branch of SetItemImage, but applies to
                // this node rather than CurrentNode.
                switch (eDev)
                {
                    case EN_DeviceType.dt_Concentrator:
                        {
                            node.ImageIndex = node.SelectedImageIndex = img_Dcu;
                            break;
                        }
                    case EN_DeviceType.dt_Meter:
                        {
                            node.ImageIndex = node.SelectedImageIndex = img_Meter;
                            break;
                        }
                    case EN_DeviceType.dt_Repeater:
                        {
                            node.ImageIndex = node.SelectedImageIndex = img_RepeaterDisconn;
                            break;
                        }
                }
            }
            catch
            {

            }
        }


        /// <summary>
        /// Called by ConnectState on a Connected event. It marks Global._connected and
        /// CurrentNode's device as connected and switches that node to its connected icon, so it
        /// treats the link as belonging to CurrentNode.
        /// </summary>
        protected virtual void SetCurItemConn()
        {
            Global._connected = ConnectResult.ConnectOk;
            if (CurrentNode != null)
            {
                Struct_TreeNodeTag nodetags = (Struct_TreeNodeTag)CurrentNode.Tag;
                MeterClass device = nodetags.device;
                // For a node without a device, such as the root, only the global flag changes and
                // the toolbar is not refreshed.
                if (device == null)
                {
                    return;
                }

                if (device != null)
                {
                    device.connected = ConnectResult.ConnectOk;
                }
                EN_DeviceType eDev = nodetags.device.DeviceType;
                switch (eDev)
                {
                    case EN_DeviceType.dt_Concentrator:
                        {
                            CurrentNode.ImageIndex = CurrentNode.SelectedImageIndex = img_DcuConn;
                            break;
                        }
                    case EN_DeviceType.dt_Meter:
                        {
                            CurrentNode.ImageIndex = CurrentNode.SelectedImageIndex = img_MeterConnected;
                            break;
                        }
                    case EN_DeviceType.dt_Repeater:
                        {
                            CurrentNode.ImageIndex = CurrentNode.SelectedImageIndex = img_RepeaterConn;
                            break;
                        }
                }
                Toolbtnconfig();
            }
        }

        /// <summary>
        /// Reverse of SetCurItemConn, run for every non-Connected event: clears Global._connected
        /// and resets only CurrentNode's device and icon; other nodes keep theirs.
        /// </summary>
        protected virtual void SetAllItemDiscon()
        {
            Global._connected = ConnectResult.ConnectFailed;
            if (CurrentNode != null)
            {
                Struct_TreeNodeTag nodetags = (Struct_TreeNodeTag)CurrentNode.Tag;
                MeterClass device = nodetags.device;
                if (device == null)
                {
                    return;
                }

                if (device != null)
                {
                    device.connected = ConnectResult.ConnectFailed;
                }
                EN_DeviceType eDev = nodetags.device.DeviceType;
                switch (eDev)
                {
                    case EN_DeviceType.dt_Concentrator:
                        {
                            CurrentNode.ImageIndex = CurrentNode.SelectedImageIndex = img_Dcu;
                            break;
                        }
                    case EN_DeviceType.dt_Meter:
                        {
                            CurrentNode.ImageIndex = CurrentNode.SelectedImageIndex = img_Meter;
                            break;
                        }
                    case EN_DeviceType.dt_Repeater:
                        {
                            CurrentNode.ImageIndex = CurrentNode.SelectedImageIndex = img_RepeaterDisconn;
                            break;
                        }
                }

                Toolbtnconfig();
            }
        }

        /// <summary>
        /// Callback from the DLMS layer. Calls arriving off the UI thread are marshalled with
        /// Invoke, which waits until the update finishes. Any state other than StateType.Connected
        /// counts as a disconnect.
        /// </summary>
        protected virtual void ConnectState(StateType type)
        {
            if (!IsShowState)
            {
                return;
            }
            if (type == StateType.Connected)
            {

                if (!treeView1.InvokeRequired)
                {
                    SetCurItemConn();
                }
                else
                {
                    // 当一个线程尝试去更新控件的时候,
                    // 比如, InvokeRequired方法,
                    // 会返回true
                    treeView1.Invoke(new MethodInvoker(delegate ()
                    {
                        SetCurItemConn();
                    }));
                }
            }
            else
            {

                if (!treeView1.InvokeRequired)
                {
                    SetAllItemDiscon();
                }
                else
                {
                    treeView1.Invoke(new MethodInvoker(delegate ()
                    {
                        SetAllItemDiscon();
                    }));
                }
            }
        }

        /// <summary>
        /// For each outgoing PDU: the session file log, a red line in the PDU pane, one progress
        /// tick, then the registered sub form. Exceptions are logged here so they do not propagate
        /// back to the DLMS caller.
        /// </summary>
        protected void RecvSendData(string cmdData)
        {
            try
            {
                _log.WriteLog(cmdData);

                // show pdu info
                SendDataLog(cmdData);

                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }

                if (this.OnSendData != null)
                {
                    this.OnSendData(cmdData);
                }

            }
            catch (Exception e)
            {
                LoggingService.Error(e.Message);
            }

        }

        /// <summary>
        /// Same path as RecvSendData with a green line. Global.SaveFrameCounter then runs after
        /// every received PDU, once the sub form has seen it.
        /// </summary>
        protected void RecvReceivedData(string cmdData)
        {
            try
            {
                _log.WriteLog(cmdData);

                //show pdu
                ReceiveDataLog(cmdData);

                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }

                if (this.OnReceiveData != null)
                {
                    this.OnReceiveData(cmdData);
                }

                // save framecounter
                Global.SaveFrameCounter(this.dlmsOper);
            }
            catch (Exception e)
            {
                LoggingService.Error(e.Message);
            }

        }

        /// <summary>
        /// Writes to the screen only while the form is visible and bMonitor is set; a write failure
        /// is logged and the PDU handling goes on.
        /// </summary>
        void ReceiveDataLog(string cmd)
        {
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(rtb_Log, cmd, Color.Green);
                }
                catch (Exception e)
                {
                    LoggingService.Error(e.Message);
                }
            }
        }
        void SendDataLog(string cmd)
        {
            if (this.Visible && bMonitor)
            {
                try
                {
                    Global.WriteLog(rtb_Log, cmd, Color.Red);
                }
                catch (Exception e)
                {
                    LoggingService.Error(e.Message);
                }
            }
        }
        /// <summary>
        /// Writes to the session file and ticks progress, without the PDU pane or forwarding to a
        /// sub form.
        /// </summary>
        protected void AddLog(string cmdData)
        {
            try
            {
                _log.WriteLog(cmdData);
                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }
            }
            catch (Exception e)
            {
                LoggingService.Error(e.Message);
            }
        }

        /// <summary>
        /// Reads ComPortNumber from the ComPortParams section of the ini file, or 1 when it is
        /// absent.
        /// </summary>
        int GetComport()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                return ini.ReadInteger("ComPortParams", "ComPortNumber", 1);
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// Chooses the icon from the device's kind and connection state but always applies it to
        /// CurrentNode, so callers pass CurrentNode's device. An unknown kind leaves the icon
        /// alone; the toolbar is refreshed in every case.
        /// </summary>
        protected virtual void SetItemImage(DeviceClass device)
        {
            EN_DeviceType eDev = device.DeviceType;
            switch (eDev)
            {
                case EN_DeviceType.dt_Concentrator:
                    {
                        if (device.connected == ConnectResult.ConnectOk)
                        {
                            CurrentNode.ImageIndex = CurrentNode.SelectedImageIndex = img_DcuConn;
                        }
                        else
                        {
                            CurrentNode.ImageIndex = CurrentNode.SelectedImageIndex = img_Dcu;
                        }

                        break;
                    }
                case EN_DeviceType.dt_Meter:
                    {
                        if (device.connected == ConnectResult.ConnectOk)
                        {
                            CurrentNode.ImageIndex = CurrentNode.SelectedImageIndex = img_MeterConnected;
                        }
                        else
                        {
                            CurrentNode.ImageIndex = CurrentNode.SelectedImageIndex = img_Meter;
                        }
                        break;
                    }
                case EN_DeviceType.dt_Repeater:
                    {
                        if (device.connected == ConnectResult.ConnectOk)
                        {
                            CurrentNode.ImageIndex = CurrentNode.SelectedImageIndex = img_RepeaterConn;
                        }
                        else
                        {
                            CurrentNode.ImageIndex = CurrentNode.SelectedImageIndex = img_RepeaterDisconn;
                        }

                        break;
                    }
                default:
                    break;
            }
            Toolbtnconfig();
        }

        /// <summary>
        /// Disconnects through the shared DLMS link rather than through the device. The device is
        /// marked ConnectFailed and its icon reset once the call returns, whatever the result.
        /// </summary>
        protected virtual void Menu_Disconn_Click(object sender, EventArgs e)
        {
            if (CurrentNode == null || xmlconfig == null)
            {
                return;
            }

            DeviceClass device = null;
            this.Cursor = Cursors.AppStarting;
            try
            {
                Application.DoEvents();
                Global.commType = EN_CommType.ct_RF;
                device = ((Struct_TreeNodeTag)CurrentNode.Tag).device;

                // disconn
                dlmsOper.DisConnected(Global.IsNeedDlmsDisconnect);

                // Reached only when DisConnected returns without throwing. An exception skips
                // these updates, leaving the device marked as connected and its icon unchanged.
                device.connected = ConnectResult.ConnectFailed;
                this.RecvSubFormMessageState(device.DeviceNo + " Disconnect OK", en_state.en_normal);
                Global._connected = ConnectResult.ConnectFailed;
                SetItemImage(device);
            }
            catch (Exception exc)
            {
                this.RecvSubFormMessageState(exc.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Only a device marked ConnectOk is disconnected. Global._connected is cleared only when
        /// DisConnect returns true. The device's own state is left to the caller.
        /// </summary>
        protected void Disonnectmeter(DeviceClass device)
        {
            if (device == null)
            {
                return;
            }

            if (device.connected == ConnectResult.ConnectOk)
            {
                this.RecvSubFormMessageState(device.DeviceNo + " Disconnecting......", en_state.en_tip);
                try
                {
                    if (device.DisConnect(dlmsOper))
                    {
                        this.RecvSubFormMessageState(device.DeviceNo + " Disconnect OK", en_state.en_normal);
                        Global._connected = ConnectResult.ConnectFailed;
                    }
                }
                catch (Exception e)
                {
                    this.RecvSubFormMessageState(device.DeviceNo + " Disconnect Error:" + e.Message, en_state.en_error);
                }


            }
        }

        /// <summary>
        /// Only a Yes answer lets the form close. Every connected device, CurrentNode included, is
        /// disconnected first, then Global.Rename_HideSmartSetDB(true) runs. A No cancels the
        /// close.
        /// </summary>
        private void MainFormNew_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (Global.GetAnswered(Const.S_Warn, "Are you sure to exit?", "Yes", "No"))
            {
                DisonnectPrevConnMeter(treeView1.Nodes, true);
                Global.Rename_HideSmartSetDB(true);
            }
            else
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Searches the children of the root element. Only Meter and Site elements are examined: a
        /// Meter matches when it has a child element named serialno whose text equals meterno, and
        /// a Site is searched recursively. Meters inside Repeater or DCU elements, and serialno
        /// attributes, are not examined.
        /// </summary>
        public bool ExistMeter(string meterno)
        {
            if (xmlconfig == null)
            {
                return false;
            }

            foreach (XmlNode childnode in xmlconfig.RootElement.ChildNodes)
            {
                if (ExistMeter(childnode, meterno))
                {
                    return true;
                }
            }
            return false;
        }

        public bool ExistMeter(XmlNode node, string meterno)
        {
            if (node.Name == "Meter")
            {
                foreach (XmlNode child in node.ChildNodes)
                {
                    if (child.Name == "serialno" && child.InnerText == meterno)
                    {
                        return true;
                    }
                }
            }
            else if (node.Name == "Site")
            {
                // GetChildNodes belongs to XMLConfig; a null result ends the search for that Site.
                XmlNodeList childnodelist = xmlconfig.GetChildNodes(node);
                if (childnodelist != null)
                {
                    foreach (XmlNode child in childnodelist)
                    {
                        if (ExistMeter(child, meterno))
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the read dialog chosen by GetReadForm. An exception from the dialog is shown in a
        /// message box instead of leaving the click handler.
        /// </summary>
        protected virtual void Menu_readall_Click(object sender, EventArgs e)
        {
            DeviceClass device = null;
            if (CurrentNode != null)
            {
                device = ((Struct_TreeNodeTag)this.CurrentNode.Tag).device;
                if (device == null)
                {
                    return;
                }
                device.onDelegateRecState = this.RecvSubFormMessageState;
                ContainForm frm = GetReadForm(device);
                if (frm != null)
                {
                    OnShowProgress = frm.RecvShowPrgress;
                    try
                    {
                        frm.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        System.Windows.Forms.MessageBox.Show(ex.Message);
                    }
                }
            }
        }

        /// <summary>
        /// A DCU gets ReadDcuForm. Any other kind gets MeterRead only when Global.connectType is
        /// ct_Meter; otherwise the result is null and nothing opens. PDU forwarding is pointed at
        /// the dialog here, and the caller sets the progress hook.
        /// </summary>
        ContainForm GetReadForm(DeviceClass device)
        {
            ContainForm frm = null;
            if (device != null)
            {
                if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                {
                    frm = new ReadDcuForm(device, this.dlmsOper, appconfig);
                }
                else
                {
                    switch (Global.connectType)
                    {
                        case EN_ConnectType.ct_Meter:
                            frm = new MeterRead(device, this.dlmsOper, appconfig);
                            break;
                        default:
                            break;
                    }
                }
                if (frm != null)
                {
                    frm.MonitorLog = false;
                    OnSendData = frm.OnSendData;
                    OnReceiveData = frm.OnReceiveData;
                }
            }
            return frm;
        }

        /// <summary>
        /// Locks or unlocks the tree, context menu, main menu and toolbar together.
        /// </summary>
        protected virtual void SetControlEnable(bool val)
        {
            treeView1.Enabled = val;
            cms_ListView.Enabled = val;
            Mainmenu.Enabled = val;
            toolStrip1.Enabled = val;
        }

        //receive message from subform
        protected void RecvSubFormMessage(string message)
        {
            // Messages from sub forms that carry no state are shown at normal level.
            RecvSubFormMessageState(message, en_state.en_normal);
        }

        //receive message from subform
        protected void RecvSubFormMessageState(string message, en_state state = en_state.en_normal)
        {
            // From a worker thread only the status label is updated, through Invoke, and the
            // method returns; the operate-log line in txtMemo and DoEvents run only for calls made
            // on the UI thread. The state maps to 0 for error, 1 for normal and 2 for tip or
            // warning in the showInformation call.
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(delegate ()
                {
                    ShowStatusMessage(message, state);
                }));
                return;
            }
            ShowStatusMessage(message, state);
            Global.showInformation(txtMemo, message, state, state == en_state.en_error ? 0 : state == en_state.en_normal ? 1 : 2, 10000);
            Application.DoEvents();
        }

        /// <summary>
        /// Error is bold red, warning bold blue, and normal or tip regular black; a new Font is
        /// created on every call.
        /// </summary>
        private void ShowStatusMessage(string message, en_state state)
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
                    sl_text.Font = new Font(new FontFamily("Arial"), 9);
                    sl_text.ForeColor = Color.Black;
                    break;
            }
            sl_text.Text = message;
        }

        /// <summary>
        /// Like ShowStatusMessage but for the middle label, where tip has its own bold green style.
        /// </summary>
        protected void ShowMiddleText(string message, en_state state)
        {
            switch (state)
            {
                case en_state.en_error:
                    sl_Middle.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                    sl_Middle.ForeColor = Color.Red;
                    break;
                case en_state.en_warning:
                    sl_Middle.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                    sl_Middle.ForeColor = Color.Blue;
                    break;
                case en_state.en_tip:
                    sl_Middle.Font = new Font(new FontFamily("Arial"), 10, FontStyle.Bold);
                    sl_Middle.ForeColor = Color.Green;
                    break;
                default:
                    sl_Middle.Font = new Font(new FontFamily("Arial"), 9);
                    sl_Middle.ForeColor = Color.Black;
                    break;
            }
            sl_Middle.Text = message;
        }

        //receive message from subform
        protected void RecvSubFormProgress(int val)
        {
            // Marshalled like RecvSubFormMessageState; DoEvents runs only for calls made directly
            // on the UI thread.
            if (statusbar.InvokeRequired)
            {
                statusbar.Invoke(new MethodInvoker(delegate ()
                {
                    ProgressPos(val);
                }));
                return;
            }
            ProgressPos(val);
            Application.DoEvents();
        }

        /// <summary>
        /// A value of 0 marks the end: the bar is filled and hidden. Any other value shows the bar,
        /// restarts it at Minimum once it is full, then adds val. With the default 0 to 100 range,
        /// a full bar and val 10 give 10; Increment stops at Maximum, so 95 plus 10 gives 100,
        /// which restarts on the next call.
        /// </summary>
        private void ProgressPos(int val)
        {
            if (val == 0)
            {
                sb_rgbar.Value = this.sb_rgbar.Maximum;
                sb_rgbar.Visible = false;
            }
            else
            {
                sb_rgbar.Visible = true;
                if (sb_rgbar.Value == this.sb_rgbar.Maximum)
                {
                    sb_rgbar.Value = this.sb_rgbar.Minimum;
                }
                sb_rgbar.Increment(val);
            }
        }

        protected void RecvConnMeter(string meterno)
        {
        }

        void toolbtn_conn_Click(object sender, EventArgs e)
        {
            Menu_Conn_Click(sender, e);
        }

        void toolbtn_disconn_Click(object sender, EventArgs e)
        {
            Menu_Disconn_Click(sender, e);
        }

        void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        void toolStripButton1_Click(object sender, EventArgs e)
        {
            exitToolStripMenuItem_Click(sender, e);
        }

        /// <summary>
        /// The status bar user text is rebuilt after the dialog closes, whatever its result.
        /// </summary>
        void SubMenu_User_Click(object sender, EventArgs e)
        {

            UserManForm frm = GetUserManForm();
            if (frm != null)
            {
                frm.ShowDialog();
            }
            ShowUserInf();
        }

        /// <summary>
        /// The value passed equals the Tag of the User menu item; GetGroupManForm passes the Group
        /// item's Tag value in the same way.
        /// </summary>
        protected virtual UserManForm GetUserManForm()
        {
            return new OpalUserManForm(3100);
        }
        void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            AboutForm aboutform = new AboutForm();
            aboutform.ShowDialog();
        }
        void toolbtn_about_Click(object sender, EventArgs e)
        {
            aboutToolStripMenuItem_Click(sender, e);
        }

        void  SubMenu_Group_Click(object sender, EventArgs e)
        {
            UserManForm frm = GetGroupManForm();
            if (frm != null)
            {
                frm.ShowDialog();
            }
        }

        protected virtual UserManForm GetGroupManForm()
        {
            return new OpalUserManForm(3200);
        }

        protected virtual void Menu_MeterPs_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Same steps as a mouse click but without the context menu, so keyboard selection also
        /// updates CurrentNode, the details and the toolbar.
        /// </summary>
        protected virtual void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.CurrentNode = e.Node;
            FillDeviceDetail(this.CurrentNode);
            Toolbtnconfig();
        }

        protected virtual void toolbtn_GetDevices_Click(object sender, EventArgs e)
        {
            toolms_GetDevices_Click(sender, e);
        }

        protected virtual void toolbtn_NewDcu_Click(object sender, EventArgs e)
        {
            NewMeterOrDcu(false);
        }

        protected virtual void toolbtn_EditDcu_Click(object sender, EventArgs e)
        {
            EditMeterOrDcu(false);
        }

        void MainFormNew_FormClosed(object sender, FormClosedEventArgs e)
        {

        }
        /// <summary>
        /// The 32 variant of the dialog is used when IsCetus02Version is set. The keys are pushed
        /// to dlmsOper after the dialog closes, whatever its result.
        /// </summary>
        protected virtual void SubMenu_DefaultKey_Click(object sender, EventArgs e)
        {
            SmartSet.Forms.Configure.DefaultKeyForm frm = null;
            if (Global.IsCetus02Version)
            {
                frm = new SmartSet.Forms.Configure.DefaultKey32Form();
            }
            else
            {
                frm = new SmartSet.Forms.Configure.DefaultKeyForm();
            }
            frm.ShowDialog();

            PopulateDefaultKeys();
        }

        /// <summary>
        /// Adds the Set key item to the node context menu at run time, labelled according to
        /// IsDeerVersion, unless GetIsPublicHideOther returns true. Each call subscribes Click
        /// again; Load calls it once. Its visibility is then set by the Opening handler.
        /// </summary>
        protected void AddSetKeyMenuItem()
        {
            if (Global.GetIsPublicHideOther())
            {
                return;
            }

            if (Global.IsDeerVersion)
            {
                tsmi_SetKey.Name = "setKeyToolStripMenuItem";
                tsmi_SetKey.Size = new System.Drawing.Size(145, 22);
                tsmi_SetKey.Text = "Set SmartSet key";
                tsmi_SetKey.Click += new System.EventHandler(this.tsmi_SetKey_Click);
                cms_ListView.Items.Add(tsmi_SetKey);
            }
            else
            {
                tsmi_SetKey.Name = "setKeyToolStripMenuItem";
                tsmi_SetKey.Size = new System.Drawing.Size(145, 22);
                tsmi_SetKey.Text = "Set meter key to DB";
                tsmi_SetKey.Click += new System.EventHandler(this.tsmi_SetKey_Click);
                cms_ListView.Items.Add(tsmi_SetKey);
            }
        }

        /// <summary>
        /// When IsShowMeterCommunicationTest in the Other section of the ini file is true (default
        /// false), adds a Tools menu holding the test item. The Tools item is added to the main
        /// menu only if it is not already there; the test item and its Click handler are added on
        /// each call, and Load calls this once.
        /// </summary>
        private void Add_tsbtn_MeterCommunicationTest()
        {
            IniFile _ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                bool IsShowMeterCommunicationTest = _ini.ReadBool("Other", "IsShowMeterCommunicationTest", false);
                if (IsShowMeterCommunicationTest)
                {
                    if (!Mainmenu.Items.Contains(tsmi_TestTool))
                    {
                        tsmi_TestTool.Name = "TestToolMenuItem";
                        tsmi_TestTool.Text = "Tools";
                        Mainmenu.Items.Add(tsmi_TestTool);
                    }
                    tsbtn_MeterCommunicationTest.Name = "tsbtn_MeterCommunicationTest";
                    tsbtn_MeterCommunicationTest.Text = "Meter Communication Test";
                    tsbtn_MeterCommunicationTest.Click += new System.EventHandler(this.tsbtn_MeterCommunicationTest_Click);
                    tsmi_TestTool.DropDownItems.Add(tsbtn_MeterCommunicationTest);
                }
            }
            finally
            {
                _ini = null;
            }
        }

        /// <summary>
        /// Works for any selected node that has a device, whatever its kind or connection state;
        /// the root or no selection only gives a warning.
        /// </summary>
        private void tsbtn_MeterCommunicationTest_Click(object sender, EventArgs e)
        {
            SmartSet.Forms.Configure.DeviceClass device = null;
            if (this.CurrentNode != null)
            {
                device = ((Struct_TreeNodeTag)this.CurrentNode.Tag).device;
            }
            if (device != null)
            {
                MeterCommunicationTestForm frm = new MeterCommunicationTestForm(dlmsOper, device);
                this.OnShowProgress = frm.RecvShowPrgress;
                frm.MonitorLog = false;
                this.OnSendData = frm.OnSendData;
                this.OnReceiveData = frm.OnReceiveData;

                frm.ShowDialog();
            }
            else
            {
                RecvSubFormMessageState("Please select Meter!", en_state.en_warning);
            }
        }

        private void tsmi_SetKey_Click(object sender, EventArgs e)
        {
            if (CurrentNode != null && CurrentNode.Tag != null)
            {
                SetDbMeterKey();
            }
        }

        /// <summary>
        /// With IsPublicConnFirst set, the user must confirm first, because the dialog is keyed by
        /// DeviceNo. After the dialog closes, the keys for this DeviceNo are loaded into dlmsOper
        /// again, here with false where Connectmeter passes true.
        /// </summary>
        protected virtual void SetDbMeterKey()
        {
            if (CurrentNode != null && CurrentNode.Tag != null)
            {
                if (Global.IsPublicConnFirst)
                {
                    if (System.Windows.Forms.MessageBox.Show("Current config is IsPublicConnFirst=true.\nPlease make sure DeviceNo=ReallyMeterNo,otherwise Set MeterKey is invalid.\nModify DeviceNo Way:Choose meter - Right Click - Edit Meter\n\nAre you sure to continue Set MeterKey?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                    {
                        return;
                    }
                }

                SmartSet.Forms.Configure.Amber.MeterKeyDbForm frm = null;
                if (Global.IsCetus02Version)
                {
                    frm = new SmartSet.Forms.Configure.Amber.MeterKeyDb32Form();
                }
                else
                {
                    frm = new SmartSet.Forms.Configure.Amber.MeterKeyDbForm();
                }

                DeviceClass device = ((Struct_TreeNodeTag)this.CurrentNode.Tag).device;
                frm.meterNo = device.DeviceNo;
                frm.ShowDialog();

                Global.MainForm_PopulateMeterKeys(device.DeviceNo, this.dlmsOper, false);
            }
        }

        void toolbtn_newRepeater_Click(object sender, EventArgs e)
        {
            NewRepeater();
        }

        void toolbtn_editRepeater_Click(object sender, EventArgs e)
        {
            EditRepeater();
        }

        /// <summary>
        /// Clears both the operate log and the PDU pane, since one context menu serves both boxes.
        /// </summary>
        private void tmi_ClearPduLog_Click(object sender, EventArgs e)
        {
            txtMemo.Clear();
            rtb_Log.Clear();
        }

        /// <summary>
        /// On OK every connected node, CurrentNode included, is disconnected and the toolbar
        /// refreshed.
        /// </summary>
        private void communicationParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SmartSet.Forms.ConnByRF.DriverByOptionForm frm = new SmartSet.Forms.ConnByRF.DriverByOptionForm();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                DisonnectPrevConnMeter(treeView1.Nodes, true);
                Toolbtnconfig();
            }
        }

        /// <summary>
        /// Same as the communication settings: on OK every connection is dropped and the toolbar
        /// refreshed.
        /// </summary>
        private void securityParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SmartSet.Forms.ConnByRF.OptionSecuritySetupForm frm = new SmartSet.Forms.ConnByRF.OptionSecuritySetupForm(dlmsOper);
            if (frm.ShowDialog() == DialogResult.OK)
            {
                DisonnectPrevConnMeter(treeView1.Nodes, true);
                Toolbtnconfig();
            }
        }

        private void findRepeaterParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SmartSet.Forms.ConnByRF.OptionFindRepeaterParamForm frm = new OptionFindRepeaterParamForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// Looks only at tnode's direct children and needs DeviceNo and UpperAddr to match as
        /// strings: address '17' does not match a child stored with '017'. Every child must carry a
        /// tag.
        /// </summary>
        bool CheckIsExists_InParentDeviceList(TreeNode tnode, string deviceNo, string addr)
        {
            if (tnode == null || tnode.Nodes == null || tnode.Nodes.Count == 0)
            {
                return false;
            }
            foreach (object obj in tnode.Nodes)
            {
                TreeNode tn = (TreeNode)obj;
                DeviceClass device = ((Struct_TreeNodeTag)tn.Tag).device;
                if (device != null && device.DeviceNo == deviceNo && device.UpperAddr == addr)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Adds a repeater named 'Repeater' under CurrentNode for each number not found anywhere in
        /// the tree. The check runs again after each addition, so a number listed twice is added
        /// once.
        /// </summary>
        void RefreshRepeaters(List<string> lstRepeater)
        {
            if (lstRepeater == null || lstRepeater.Count == 0)
            {
                return;
            }

            foreach (string str in lstRepeater)
            {
                if (!CheckIsExistsRepeater(treeView1.Nodes, str))
                {
                    NewRepeater("Repeater", str);
                }
            }
        }

        /// <summary>
        /// Depth-first search of the whole collection for a device of any kind whose DeviceNo
        /// equals strRepeater. A tag that cannot be read is ignored, and its children are still
        /// searched.
        /// </summary>
        bool CheckIsExistsRepeater(TreeNodeCollection treenodes, string strRepeater)
        {
            bool found = false;
            if (treenodes == null || treenodes.Count == 0)
            {
                return false;
            }

            foreach (object obj in treenodes)
            {
                TreeNode node = (TreeNode)obj;
                try
                {
                    DeviceClass device = ((Struct_TreeNodeTag)node.Tag).device;
                    if (device != null)
                    {
                        if (device.DeviceNo == strRepeater)
                        {
                            found = true;
                            return true;
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    // Runs even when the try returned true. found is already set in that case, so
                    // no extra recursion happens.
                    if (!found && node.Nodes != null && node.Nodes.Count > 0)
                    {
                        found = CheckIsExistsRepeater(node.Nodes, strRepeater);
                    }
                }

                if (found == true)
                {
                    return true;
                }
            }

            return found;
        }

        /// <summary>
        /// Every connected node is disconnected first. On the root this runs Find Repeater; on a
        /// repeater it discovers meters through that repeater; on a connected DCU it copies the
        /// DCU's meterParamList into child meter nodes without sending anything.
        /// </summary>
        private void toolms_GetDevices_Click(object sender, EventArgs e)
        {
            if (CurrentNode != null && CurrentNode.Tag != null)
            {
                Global.commType = EN_CommType.ct_RF;
                DisonnectPrevConnMeter(treeView1.Nodes, true);
                if (CurrentNode.Level == 0)
                {
                    this.Cursor = System.Windows.Forms.Cursors.AppStarting;
                    try
                    {
                        System.Windows.Forms.Application.DoEvents();

                        List<string> lstRepeater = null;
                        this.RecvSubFormMessageState("Find Repeater......", en_state.en_tip);
                        // Success needs a true result and at least one number; an empty list
                        // counts as a failure.
                        if (DriverByClass.FindRepeater(this.dlmsOper, "", ref lstRepeater) && lstRepeater != null && lstRepeater.Count > 0)
                        {
                            this.RecvSubFormMessageState("Find Repeater OK", en_state.en_normal);
                            // Example: R1 and R2 give 'Find Repeater List(Count=2): R1 , R2 , '.
                            // Trim drops the final space and Trim(',') the final comma, leaving
                            // 'Find Repeater List(Count=2): R1 , R2 '.
                            string str1 = "Find Repeater List(Count=" + lstRepeater.Count + "): ";
                            foreach (string item in lstRepeater)
                            {
                                str1 = str1 + item + " , ";
                            }
                            str1 = str1.Trim().Trim(new char[] { ',' });
                            this.RecvSubFormMessageState(str1, en_state.en_normal);

                            this.RefreshRepeaters(lstRepeater);
                        }
                        else
                        {
                            this.RecvSubFormMessageState("Find Repeater Failed", en_state.en_error);
                        }
                    }
                    catch (Exception exc)
                    {
                        this.RecvSubFormMessageState("Find Repeater Error:" + exc.Message, en_state.en_error);
                    }
                    finally
                    {
                        this.Cursor = System.Windows.Forms.Cursors.Default;
                    }
                }
                else if (CurrentNode.Tag != null)
                {
                    if (CurrentNode.ImageIndex == img_RepeaterDisconn || CurrentNode.ImageIndex == img_RepeaterConn
                        || CurrentNode.ImageIndex == img_DcuConn)
                    {
                        DeviceClass device = ((Struct_TreeNodeTag)this.CurrentNode.Tag).device;
                        if (device == null)
                        {
                            return;
                        }
                        if (device.DeviceType == EN_DeviceType.dt_Concentrator)
                        {
                            // An empty or null list ends the command without any message.
                            if (device.meterParamList == null || device.meterParamList.Count == 0)
                            {
                                return;
                            }
                            foreach (MeterParamEntry entry in device.meterParamList)
                            {
                                string meterName = "Meter";
                                // The meter number comes from the entry's LogicalDevName octet
                                // string and the address from its SapId, and these texts are
                                // compared with existing children.
                                string meterNo = Global.OctetStringToString(entry.LogicalDevName);
                                string meterAddr = entry.SapId.ToString();
                                string str = meterName + "  " + meterNo + "  " + meterAddr;
                                if (!CheckIsExists_InParentDeviceList(CurrentNode, meterNo, meterAddr))
                                {
                                    XmlNode xmlnode = ((Struct_TreeNodeTag)CurrentNode.Tag).xmlnode;
                                    XmlNode xmlnode2 = xmlconfig.NewNode(xmlnode, "Meter");
                                    xmlconfig.WriteAttrib(xmlnode2, "name", meterName);
                                    xmlconfig.WriteAttrib(xmlnode2, "serialno", meterNo);
                                    xmlconfig.WriteAttrib(xmlnode2, "Addr", meterAddr);
                                    Struct_TreeNodeTag nodeTag = new Struct_TreeNodeTag
                                    {
                                        xmlnode = xmlnode2,
                                        device = GetDeviceClassByDetail(meterName, meterNo, meterAddr, EN_DeviceType.dt_Meter)
                                    };
                                    TreeNode treeNode = new TreeNode(str);
                                    treeNode.Tag = nodeTag;
                                    CurrentNode.Nodes.Add(treeNode);
                                    treeNode.ImageIndex = GetImageIndex(treeNode, EN_DeviceType.dt_Meter);
                                    treeNode.SelectedImageIndex = GetImageIndex(treeNode, EN_DeviceType.dt_Meter);
                                    xmlnode.AppendChild(xmlnode2);
                                }
                            }

                            treeView1.ExpandAll();
                        }
                        else if ((device.DeviceType == EN_DeviceType.dt_Repeater))
                        {
                            string suffix = "Discover Meter by Repeater(" + device.DeviceNo + ") ";
                            this.RecvSubFormMessageState(suffix + "......", en_state.en_tip);
                            List<String> metersnolist = new List<string>();
                            if (DriverByClass.DiscoverMeterByRepeater(this.dlmsOper, device.DeviceNo, ref metersnolist)
                                && metersnolist != null && metersnolist.Count > 0)
                            {
                                List<string> metersnoParsedlist = new List<string>();
                                this.RecvSubFormMessageState(suffix + "OK", en_state.en_normal);
                                string str1 = suffix + "List(Count=" + metersnolist.Count + "): ";
                                foreach (string mno in metersnolist)
                                {
                                    string newmno = "";
                                    // Numbers of six characters or fewer are only listed, with
                                    // empty brackets, and not added. Longer ones lose their first
                                    // six characters, and the rest is read as hex and written as a
                                    // 12-digit decimal: '123456000A' gives '000000000010'.
                                    if (mno.Trim().Length > 6){
                                        newmno = Convert.ToUInt64(mno.Substring(6), 16).ToString().PadLeft(12, '0');
                                        metersnoParsedlist.Add(newmno);
                                    }
                                    str1 = str1 + mno + "(" + newmno + ") , ";
                                }
                                str1 = str1.Trim().Trim(new char[] { ',' });
                                this.RecvSubFormMessageState(str1, en_state.en_normal);

                                // Only the converted numbers reach the tree.
                                this.RefreshMeters(metersnoParsedlist);
                            }
                            else
                            {
                                this.RecvSubFormMessageState(suffix + "Failed", en_state.en_error);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// For each number the address comes from GetMeterAddressByMeterNo. A meter is added under
        /// CurrentNode, the repeater, only when no child already has the same number and address.
        /// The XML element and node are built as in the DCU branch of toolms_GetDevices_Click.
        /// </summary>
        void RefreshMeters(List<string> metersnolist)
        {
            if (metersnolist == null || metersnolist.Count == 0)
            {
                return;
            }
            foreach (string str in metersnolist)
            {
                string meterName = "Meter";
                string meterNo = str;
                string meterAddr = DriverByClass.GetMeterAddressByMeterNo(str, false);
                string str2 = meterName + "  " + meterNo + "  " + meterAddr;
                if (!CheckIsExists_InParentDeviceList(CurrentNode, meterNo, meterAddr))
                {
                    XmlNode xmlnode = ((Struct_TreeNodeTag)CurrentNode.Tag).xmlnode;
                    XmlNode xmlnode2 = xmlconfig.NewNode(xmlnode, "Meter");
                    xmlconfig.WriteAttrib(xmlnode2, "name", meterName);
                    xmlconfig.WriteAttrib(xmlnode2, "serialno", meterNo);
                    xmlconfig.WriteAttrib(xmlnode2, "Addr", meterAddr);
                    Struct_TreeNodeTag nodeTag = new Struct_TreeNodeTag
                    {
                        xmlnode = xmlnode2,
                        device = GetDeviceClassByDetail(meterName, meterNo, meterAddr, EN_DeviceType.dt_Meter)
                    };
                    TreeNode treeNode = new TreeNode(str2);
                    treeNode.Tag = nodeTag;
                    CurrentNode.Nodes.Add(treeNode);
                    treeNode.ImageIndex = GetImageIndex(treeNode, EN_DeviceType.dt_Meter);
                    treeNode.SelectedImageIndex = GetImageIndex(treeNode, EN_DeviceType.dt_Meter);
                    xmlnode.AppendChild(xmlnode2);
                }
            }

            this.treeView1.ExpandAll();
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            Search(txSearch.Text);
        }

        /// <summary>
        /// Rebuilds the tree from OriginalTreeNodes, keeping each root whose own text, or any
        /// descendant's text, contains the search text, ignoring case. The kept roots are expanded
        /// when fewer than four remain. An empty text keeps every root and clears the highlight.
        /// OriginalTreeNodes is filled only when search is enabled, which is also when the search
        /// box is shown.
        /// </summary>
        private void Search(string searchText)
        {
            bool expandAll = false;
            List<TreeNode> lstTreeNodes = new List<TreeNode>();
            foreach (TreeNode treeNode in OriginalTreeNodes)
            {
                if (FindNode(treeNode, searchText) != null)
                {
                    lstTreeNodes.Add(treeNode);
                }
            }

            if (lstTreeNodes.Count < 4)
            {
                expandAll = true;
            }
            // Clear detaches the root nodes, so the same objects can be added back below.
            treeView1.Nodes.Clear();

            foreach (TreeNode tn in lstTreeNodes)
            {
                treeView1.Nodes.Add(tn);
            }
            if (expandAll)
            {
                treeView1.ExpandAll();
            }
        }

        /// <summary>
        /// Colours every node in the subtree: a match gets a light blue background and red text,
        /// others get the window colours. Returns a non-null list when this node or any child's
        /// subtree matches; Search only checks for null. Both sides go through ToLower, so matching
        /// ignores case.
        /// </summary>
        private List<TreeNode> FindNode(TreeNode tnParent, string strValue)
        {
            List<TreeNode> lstRetTreeNodes = new List<TreeNode>();
            if (tnParent == null)
            {
                return null;
            }

            bool matched = false;
            if (string.IsNullOrEmpty(strValue))
            {
                tnParent.BackColor = SystemColors.Window;
                tnParent.ForeColor = Color.Black;
                lstRetTreeNodes.Add(tnParent);
                matched = true;
            }
            else if (tnParent.Text.ToLower().Contains(strValue.ToLower()))
            {
                tnParent.BackColor = Color.LightBlue;
                tnParent.ForeColor = Color.Red;
                lstRetTreeNodes.Add(tnParent);
                matched = true;
            }
            else
            {
                tnParent.BackColor = SystemColors.Window;
                tnParent.ForeColor = Color.Black;
            }

            foreach (TreeNode tn in tnParent.Nodes)
            {
                var retTreeNode = FindNode(tn, strValue);
                if (retTreeNode != null)
                {
                    if (!matched)
                    {
                        lstRetTreeNodes.Add(tn);
                    }
                }
                else
                {
                    tn.BackColor = SystemColors.Window;
                    tnParent.ForeColor = Color.Black;
                }
            }

            if (lstRetTreeNodes != null && lstRetTreeNodes.Count > 0)
            {
                return lstRetTreeNodes;
            }
            else
            {
                return null;
            }
        }

        private void txSearch_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter (character 13) runs the same search as the button.
            if (e.KeyChar == 13)
            {
                Search(txSearch.Text);
            }
        }

        /// <summary>
        /// After a Yes answer, removes CurrentNode's children one at a time from position 0, taking
        /// the tree node and its XML element each time; an error on one child is ignored. Any
        /// exception outside the loop is swallowed as well.
        /// </summary>
        private void toolms_ClearChildNodes_Click(object sender, EventArgs e)
        {
            try
            {
                if (CurrentNode != null && xmlconfig != null)
                {
                    if (!Global.GetAnswered("Warning", ("Are you sure to clear [" + CurrentNode.Text + "] child nodes?"), "Yes", "No"))
                    {
                        return;
                    }

                    if (CurrentNode.Nodes == null)
                    {
                        return;
                    }

                    if (CurrentNode.Nodes.Count == 0)
                    {
                        return;
                    }

                    while (true)
                    {
                        if (CurrentNode.Nodes == null || CurrentNode.Nodes.Count == 0)
                        {
                            break;
                        }
                        TreeNode tnchild = CurrentNode.Nodes[0];
                        try
                        {
                            if (tnchild.Tag != null)
                            {
                                Struct_TreeNodeTag nodetags = (Struct_TreeNodeTag)tnchild.Tag;
                                CurrentNode.Nodes.Remove(tnchild);
                                XmlNode node = nodetags.xmlnode;
                                xmlconfig.RemoveNode(node);
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }

                    treeView1.ExpandAll();
                }
            }
            catch
            {

            }
        }

        /// <summary>
        /// A repeater node sends the request through that repeater's DeviceNo. No selection, an
        /// untagged node or any other kind sends it with an empty device number, labelled as a
        /// broadcast. After confirmation every connection is dropped and the result is reported in
        /// the status bar.
        /// </summary>
        private void toolms_UnRegisterOfMeterHDLC_Click(object sender, EventArgs e)
        {
            string deviceNo = string.Empty;
            string prefix = "";
            if (CurrentNode == null || CurrentNode.Tag == null)
            {
                deviceNo = "";
                prefix = "Broadcast UnRegister Of Meter(HDLC) ";
            }
            else
            {
                try
                {
                    DeviceClass device = null;
                    device = ((Struct_TreeNodeTag)this.CurrentNode.Tag).device;
                    if (device != null && device.DeviceType == EN_DeviceType.dt_Repeater)
                    {
                        deviceNo = device.DeviceNo;
                        prefix = "UnRegister Of Meter(HDLC) by Repeater[" + deviceNo + "] ";
                    }
                    else
                    {
                        deviceNo = "";
                        prefix = "Broadcast UnRegister Of Meter(HDLC) ";
                    }
                }
                catch
                {
                    deviceNo = "";
                    prefix = "Broadcast UnRegister Of Meter(HDLC) ";
                }
            }

            // The busy cursor is set before the confirmation, and finally restores it even when
            // the user answers No and the method returns.
            this.Cursor = System.Windows.Forms.Cursors.AppStarting;

            try
            {
                System.Windows.Forms.Application.DoEvents();
                if (!Global.GetAnswered("Warning", ("Are you sure to do " + prefix + "?"), "Yes", "No"))
                {
                    return;
                }
                Global.commType = EN_CommType.ct_RF;
                DisonnectPrevConnMeter(treeView1.Nodes, true);

                this.RecvSubFormMessageState(prefix + "......", en_state.en_tip);

                bool unregistered = DriverByClass.UnRegisterMeterHDLC(dlmsOper, deviceNo);

                this.RecvSubFormMessageState(prefix + (unregistered == true ? "Success." : "Failed"), (unregistered == true ? en_state.en_normal : en_state.en_error));
            }
            catch (Exception exc)
            {
                this.RecvSubFormMessageState(prefix + " Error:" + exc.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Same flow as the HDLC unregister, calling UnRegisterOfRF instead.
        /// </summary>
        private void toolms_UnregisterOfRF_Click(object sender, EventArgs e)
        {
            string deviceNo = string.Empty;
            string prefix = "";
            if (CurrentNode == null || CurrentNode.Tag == null)
            {
                deviceNo = "";
                prefix = "Broadcast UnRegister Of RF ";
            }
            else
            {
                try
                {
                    DeviceClass device = null;
                    device = ((Struct_TreeNodeTag)this.CurrentNode.Tag).device;
                    if (device != null && device.DeviceType == EN_DeviceType.dt_Repeater)
                    {
                        deviceNo = device.DeviceNo;
                        prefix = "UnRegister Of RF With Repeater[" + deviceNo + "] ";
                    }
                    else
                    {
                        deviceNo = "";
                        prefix = "Broadcast UnRegister RF ";
                    }
                }
                catch
                {
                    deviceNo = "";
                    prefix = "Broadcast UnRegister RF ";
                }
            }

            this.Cursor = System.Windows.Forms.Cursors.AppStarting;

            try
            {
                System.Windows.Forms.Application.DoEvents();
                if (!Global.GetAnswered("Warning", ("Are you sure to do " + prefix + "?"), "Yes", "No"))
                {
                    return;
                }
                Global.commType = EN_CommType.ct_RF;
                DisonnectPrevConnMeter(treeView1.Nodes, true);

                this.RecvSubFormMessageState(prefix + "......", en_state.en_tip);

                bool unregistered = DriverByClass.UnRegisterOfRF(dlmsOper, deviceNo);

                this.RecvSubFormMessageState(prefix + (unregistered == true ? "Success." : "Failed"), (unregistered == true ? en_state.en_normal : en_state.en_error));
            }
            catch (Exception exc)
            {
                this.RecvSubFormMessageState(prefix + " Error:" + exc.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void discoverMeterParametersToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SmartSet.Forms.ConnByRF.OptionDiscoverMeterParamForm frm = new OptionDiscoverMeterParamForm();
            frm.ShowDialog();
        }

        /// <summary>
        /// PDU traffic is forwarded to the transfer form for as long as it is the last one
        /// registered; the progress hook is not changed.
        /// </summary>
        private void MenuItem_DriverByTransfer_Click(object sender, EventArgs e)
        {
            SmartSet.Forms.ConnByRF.DriverByTransferForm frm = new SmartSet.Forms.ConnByRF.DriverByTransferForm(this.dlmsOper);
            this.OnSendData = frm.OnSendData;
            this.OnReceiveData = frm.OnReceiveData;

            frm.ShowDialog();
        }

        private void MenuItem_Options_Click(object sender, EventArgs e)
        {
            
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private ToolStripStatusLabel sl_Middle;
        private ToolStripStatusLabel sl_text;
        private ToolStripDropDownButton Status_User;
        private ToolStripProgressBar sb_rgbar;
        protected ToolStripButton toolbtn_newRepeater;
        protected ToolStripButton toolbtn_editRepeater;
        protected ToolStripButton toolbtn_delRepeater;
        protected ToolStripSeparator toolStripSeparator3;
        protected ToolStripButton toolbtn_newmeter;
        protected ToolStripButton toolbtn_editmeter;
        protected ToolStripSeparator toolStripSeparator2;
        protected TreeView treeView1;
        protected ToolStrip toolStrip1;
        protected ToolStripButton toolbtn_read;
        protected ToolStripSeparator toolStripSeparator4;
        protected ToolStripButton toolbtn_command;
        protected ToolStripButton toolbtn_about;
        protected ToolStripSeparator toolStripSeparator5;
        protected ToolStripButton toolbtn_conn;
        protected ToolStripButton toolbtn_disconn;
        protected ToolStripButton toolbtn_exit;
        protected ToolStripSeparator tss_RightOfAbout;
        protected ToolStripButton toolbtn_config;
        protected MenuStrip Mainmenu;
        protected ToolStripMenuItem fileToolStripMenuItem;
        protected ToolStripMenuItem MenuItem_Options;
        protected ToolStripMenuItem MenuItem_UserMan;
        protected ToolStripSeparator toolStripSeparator1;
        protected ToolStripMenuItem MenuItem_Exit;
        protected ToolStripMenuItem SubMenu_User;
        protected ToolStripMenuItem SubMenu_Group;
        protected ToolStripMenuItem SubMenu_Setting;
        protected ToolStripMenuItem SubMenu_MeterPs;
        protected ContextMenuStrip cms_ListView;
        protected ToolStripMenuItem Menu_Conn;
        protected ToolStripMenuItem Menu_Disconn;
        protected ToolStripMenuItem Menu_Read;
        protected ToolStripMenuItem Menu_Config;
        protected ToolStripMenuItem Menu_Command;
        protected SplitContainer splitContainer2;
        protected ImageList imageList1;
        protected ToolStripButton toolbtn_GetDevices;
        protected StatusStrip statusbar;
        protected ToolStripStatusLabel sl_DeviceConn;
        protected ToolStripStatusLabel sl_FrontDeviceConn;
        protected ToolStripStatusLabel sl_DeviceDisconn;
        protected ToolStripStatusLabel sl_FrontDeviceDisconn;
        protected ToolStripSeparator toolStripSeparator6;
        protected ToolStripButton toolbtn_DelMeter;
        protected ToolStripButton toolbtn_NewDcu;
        protected ToolStripButton toolbtn_EditDcu;
        protected ToolStripButton toolbtn_DelDcu;
        protected ToolStripSeparator toolsep_EditDcu;
        protected ToolStripMenuItem SubMenu_DefaultKey;
        private SplitContainer splitContainer1;
        private TabControl tabControl1;
        private TabPage pagPdu;
        private RichTextBox rtb_Log;
        private ContextMenuStrip cms_PduLogClear;
        private ToolStripMenuItem tmi_ClearPduLog;
        private ToolStripMenuItem communicationParametersToolStripMenuItem;
        private ToolStripMenuItem securityParametersToolStripMenuItem;
        private TableLayoutPanel tabpnlDeviceDetail;
        private Label lbType;
        private Label lbValAddr;
        private Label lbHintAddr;
        private Label lbValNo;
        private Label lbHintNo;
        private Label lbValName;
        private Label lbHintName;
        private Label label1;
        private ToolStripMenuItem toolms_NewRepeater;
        private ToolStripMenuItem toolms_EditRepeater;
        private ToolStripMenuItem toolms_DeleteRepeater;
        private ToolStripSeparator toolSeparator_Repeater;
        private ToolStripMenuItem toolms_NewDCU;
        private ToolStripMenuItem toolms_EditDCU;
        private ToolStripMenuItem toolms_DeleteDCU;
        private ToolStripSeparator toolSeparator_DCU;
        private ToolStripMenuItem toolms_NewMeter;
        private ToolStripMenuItem toolms_EditMeter;
        private ToolStripMenuItem toolms_DeleteMeter;
        private ToolStripSeparator toolSeparator_Meter;
        private ToolStripSeparator toolSeparator_ConnDisc;
        private TabControl tabControl2;
        private TabPage tabPage1;
        private RichTextBox txtMemo;
        private ToolStripMenuItem toolms_GetDevices;
        private Panel pnlSearchHelp;
        private Panel pnlSearchText;
        private TextBox txSearch;
        private Panel panel4;
        private Panel pnlSearch;
        private Button btnSearch;
        private Panel pnlHelp;
        private Button btnHelp;
        private ToolStripMenuItem toolms_ClearChildNodes;
        private ToolStripMenuItem toolms_UnRegisterOfMeterHDLC;
        private ToolStripMenuItem toolms_UnregisterOfRF;
        private ToolStripMenuItem findRepeaterParametersToolStripMenuItem;
        private ToolStripMenuItem discoverMeterParametersToolStripMenuItem;
        private ToolStripMenuItem MenuItem_DriverByTransfer;

        /// <summary>
        /// Disposes components, which holds the image list and both context menus, before the base
        /// Form disposal.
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
        /// Designer layout and event wiring. imageList1 entries must stay in the order the img_
        /// constants assume. The three delete buttons and three delete menu items all use
        /// toolbtn_del_Click, and toolbar and menu items for the same action share handlers. The
        /// tree starts with a placeholder 'Local' node that FillTreeView clears. Load, FormClosing
        /// and FormClosed are wired at the end.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainFormRF));
            TreeNode treeNode1 = new TreeNode("Local");
            this.toolStrip1 = new ToolStrip();
            this.toolbtn_newRepeater = new ToolStripButton();
            this.toolbtn_editRepeater = new ToolStripButton();
            this.toolbtn_delRepeater = new ToolStripButton();
            this.toolStripSeparator3 = new ToolStripSeparator();
            this.toolbtn_NewDcu = new ToolStripButton();
            this.toolbtn_EditDcu = new ToolStripButton();
            this.toolbtn_DelDcu = new ToolStripButton();
            this.toolsep_EditDcu = new ToolStripSeparator();
            this.toolbtn_newmeter = new ToolStripButton();
            this.toolbtn_editmeter = new ToolStripButton();
            this.toolbtn_DelMeter = new ToolStripButton();
            this.toolStripSeparator6 = new ToolStripSeparator();
            this.toolbtn_GetDevices = new ToolStripButton();
            this.toolStripSeparator2 = new ToolStripSeparator();
            this.toolbtn_conn = new ToolStripButton();
            this.toolbtn_disconn = new ToolStripButton();
            this.toolStripSeparator5 = new ToolStripSeparator();
            this.toolbtn_read = new ToolStripButton();
            this.toolbtn_config = new ToolStripButton();
            this.toolbtn_command = new ToolStripButton();
            this.toolStripSeparator4 = new ToolStripSeparator();
            this.toolbtn_about = new ToolStripButton();
            this.tss_RightOfAbout = new ToolStripSeparator();
            this.toolbtn_exit = new ToolStripButton();
            this.Mainmenu = new MenuStrip();
            this.fileToolStripMenuItem = new ToolStripMenuItem();
            this.toolStripSeparator1 = new ToolStripSeparator();
            this.MenuItem_Exit = new ToolStripMenuItem();
            this.MenuItem_UserMan = new ToolStripMenuItem();
            this.SubMenu_User = new ToolStripMenuItem();
            this.SubMenu_Group = new ToolStripMenuItem();
            this.MenuItem_Options = new ToolStripMenuItem();
            this.SubMenu_Setting = new ToolStripMenuItem();
            this.communicationParametersToolStripMenuItem = new ToolStripMenuItem();
            this.securityParametersToolStripMenuItem = new ToolStripMenuItem();
            this.findRepeaterParametersToolStripMenuItem = new ToolStripMenuItem();
            this.discoverMeterParametersToolStripMenuItem = new ToolStripMenuItem();
            this.SubMenu_MeterPs = new ToolStripMenuItem();
            this.SubMenu_DefaultKey = new ToolStripMenuItem();
            this.MenuItem_DriverByTransfer = new ToolStripMenuItem();
            this.statusbar = new StatusStrip();
            this.Status_User = new ToolStripDropDownButton();
            this.sl_Middle = new ToolStripStatusLabel();
            this.sl_text = new ToolStripStatusLabel();
            this.sb_rgbar = new ToolStripProgressBar();
            this.sl_FrontDeviceConn = new ToolStripStatusLabel();
            this.sl_FrontDeviceDisconn = new ToolStripStatusLabel();
            this.sl_DeviceConn = new ToolStripStatusLabel();
            this.sl_DeviceDisconn = new ToolStripStatusLabel();
            this.imageList1 = new ImageList(this.components);
            this.cms_ListView = new ContextMenuStrip(this.components);
            this.toolms_NewRepeater = new ToolStripMenuItem();
            this.toolms_EditRepeater = new ToolStripMenuItem();
            this.toolms_DeleteRepeater = new ToolStripMenuItem();
            this.toolSeparator_Repeater = new ToolStripSeparator();
            this.toolms_NewDCU = new ToolStripMenuItem();
            this.toolms_EditDCU = new ToolStripMenuItem();
            this.toolms_DeleteDCU = new ToolStripMenuItem();
            this.toolSeparator_DCU = new ToolStripSeparator();
            this.toolms_NewMeter = new ToolStripMenuItem();
            this.toolms_EditMeter = new ToolStripMenuItem();
            this.toolms_DeleteMeter = new ToolStripMenuItem();
            this.toolSeparator_Meter = new ToolStripSeparator();
            this.Menu_Conn = new ToolStripMenuItem();
            this.Menu_Disconn = new ToolStripMenuItem();
            this.toolms_GetDevices = new ToolStripMenuItem();
            this.toolms_ClearChildNodes = new ToolStripMenuItem();
            this.toolms_UnRegisterOfMeterHDLC = new ToolStripMenuItem();
            this.toolms_UnregisterOfRF = new ToolStripMenuItem();
            this.toolSeparator_ConnDisc = new ToolStripSeparator();
            this.Menu_Read = new ToolStripMenuItem();
            this.Menu_Config = new ToolStripMenuItem();
            this.Menu_Command = new ToolStripMenuItem();
            this.splitContainer2 = new SplitContainer();
            this.treeView1 = new TreeView();
            this.pnlSearchHelp = new Panel();
            this.pnlSearchText = new Panel();
            this.txSearch = new TextBox();
            this.panel4 = new Panel();
            this.pnlSearch = new Panel();
            this.btnSearch = new Button();
            this.pnlHelp = new Panel();
            this.btnHelp = new Button();
            this.splitContainer1 = new SplitContainer();
            this.tabControl2 = new TabControl();
            this.tabPage1 = new TabPage();
            this.txtMemo = new RichTextBox();
            this.cms_PduLogClear = new ContextMenuStrip(this.components);
            this.tmi_ClearPduLog = new ToolStripMenuItem();
            this.tabControl1 = new TabControl();
            this.pagPdu = new TabPage();
            this.rtb_Log = new RichTextBox();
            this.tabpnlDeviceDetail = new TableLayoutPanel();
            this.lbType = new Label();
            this.lbValAddr = new Label();
            this.lbHintAddr = new Label();
            this.lbValNo = new Label();
            this.lbHintNo = new Label();
            this.lbValName = new Label();
            this.lbHintName = new Label();
            this.label1 = new Label();
            this.toolStrip1.SuspendLayout();
            this.Mainmenu.SuspendLayout();
            this.statusbar.SuspendLayout();
            this.cms_ListView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.pnlSearchHelp.SuspendLayout();
            this.pnlSearchText.SuspendLayout();
            this.pnlSearch.SuspendLayout();
            this.pnlHelp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.cms_PduLogClear.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.pagPdu.SuspendLayout();
            this.tabpnlDeviceDetail.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = SystemColors.Control;
            this.toolStrip1.ImageScalingSize = new Size(36, 36);
            this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.toolbtn_newRepeater,
            this.toolbtn_editRepeater,
            this.toolbtn_delRepeater,
            this.toolStripSeparator3,
            this.toolbtn_NewDcu,
            this.toolbtn_EditDcu,
            this.toolbtn_DelDcu,
            this.toolsep_EditDcu,
            this.toolbtn_newmeter,
            this.toolbtn_editmeter,
            this.toolbtn_DelMeter,
            this.toolStripSeparator6,
            this.toolbtn_GetDevices,
            this.toolStripSeparator2,
            this.toolbtn_conn,
            this.toolbtn_disconn,
            this.toolStripSeparator5,
            this.toolbtn_read,
            this.toolbtn_config,
            this.toolbtn_command,
            this.toolStripSeparator4,
            this.toolbtn_about,
            this.tss_RightOfAbout,
            this.toolbtn_exit});
            this.toolStrip1.Location = new Point(0, 27);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new Size(933, 39);
            this.toolStrip1.TabIndex = 4;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolbtn_newRepeater
            // 
            this.toolbtn_newRepeater.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_newRepeater.Image = ((Image)(resources.GetObject("toolbtn_newRepeater.Image")));
            this.toolbtn_newRepeater.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_newRepeater.ImageTransparentColor = Color.Transparent;
            this.toolbtn_newRepeater.Name = "toolbtn_newRepeater";
            this.toolbtn_newRepeater.Size = new Size(36, 36);
            this.toolbtn_newRepeater.Tag = "";
            this.toolbtn_newRepeater.Text = "New Repeater";
            this.toolbtn_newRepeater.ToolTipText = "New Repeater";
            this.toolbtn_newRepeater.Click += new System.EventHandler(this.toolbtn_newRepeater_Click);
            // 
            // toolbtn_editRepeater
            // 
            this.toolbtn_editRepeater.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_editRepeater.Image = ((Image)(resources.GetObject("toolbtn_editRepeater.Image")));
            this.toolbtn_editRepeater.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_editRepeater.ImageTransparentColor = Color.Transparent;
            this.toolbtn_editRepeater.Name = "toolbtn_editRepeater";
            this.toolbtn_editRepeater.Size = new Size(36, 36);
            this.toolbtn_editRepeater.Text = "toolStripButton2";
            this.toolbtn_editRepeater.ToolTipText = "Edit Repeater";
            this.toolbtn_editRepeater.Click += new System.EventHandler(this.toolbtn_editRepeater_Click);
            // 
            // toolbtn_delRepeater
            // 
            this.toolbtn_delRepeater.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_delRepeater.Image = ((Image)(resources.GetObject("toolbtn_delRepeater.Image")));
            this.toolbtn_delRepeater.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_delRepeater.ImageTransparentColor = Color.Transparent;
            this.toolbtn_delRepeater.Name = "toolbtn_delRepeater";
            this.toolbtn_delRepeater.Size = new Size(36, 36);
            this.toolbtn_delRepeater.Text = "toolStripButton3";
            this.toolbtn_delRepeater.ToolTipText = "Delete Repeater";
            this.toolbtn_delRepeater.Click += new System.EventHandler(this.toolbtn_del_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new Size(6, 39);
            // 
            // toolbtn_NewDcu
            // 
            this.toolbtn_NewDcu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_NewDcu.Image = ((Image)(resources.GetObject("toolbtn_NewDcu.Image")));
            this.toolbtn_NewDcu.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_NewDcu.ImageTransparentColor = Color.Magenta;
            this.toolbtn_NewDcu.Name = "toolbtn_NewDcu";
            this.toolbtn_NewDcu.Size = new Size(36, 36);
            this.toolbtn_NewDcu.Text = "New DCU";
            this.toolbtn_NewDcu.Click += new System.EventHandler(this.toolbtn_NewDcu_Click);
            // 
            // toolbtn_EditDcu
            // 
            this.toolbtn_EditDcu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_EditDcu.Image = ((Image)(resources.GetObject("toolbtn_EditDcu.Image")));
            this.toolbtn_EditDcu.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_EditDcu.ImageTransparentColor = Color.Magenta;
            this.toolbtn_EditDcu.Name = "toolbtn_EditDcu";
            this.toolbtn_EditDcu.Size = new Size(36, 36);
            this.toolbtn_EditDcu.Text = "Edit DCU";
            this.toolbtn_EditDcu.Click += new System.EventHandler(this.toolbtn_EditDcu_Click);
            // 
            // toolbtn_DelDcu
            // 
            this.toolbtn_DelDcu.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_DelDcu.Image = ((Image)(resources.GetObject("toolbtn_DelDcu.Image")));
            this.toolbtn_DelDcu.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_DelDcu.ImageTransparentColor = Color.Magenta;
            this.toolbtn_DelDcu.Name = "toolbtn_DelDcu";
            this.toolbtn_DelDcu.Size = new Size(36, 36);
            this.toolbtn_DelDcu.Text = "Delete DCU";
            this.toolbtn_DelDcu.Click += new System.EventHandler(this.toolbtn_del_Click);
            // 
            // toolsep_EditDcu
            // 
            this.toolsep_EditDcu.Name = "toolsep_EditDcu";
            this.toolsep_EditDcu.Size = new Size(6, 39);
            // 
            // toolbtn_newmeter
            // 
            this.toolbtn_newmeter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_newmeter.Image = ((Image)(resources.GetObject("toolbtn_newmeter.Image")));
            this.toolbtn_newmeter.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_newmeter.ImageTransparentColor = SystemColors.ActiveCaptionText;
            this.toolbtn_newmeter.Name = "toolbtn_newmeter";
            this.toolbtn_newmeter.Size = new Size(36, 36);
            this.toolbtn_newmeter.Tag = "";
            this.toolbtn_newmeter.Text = "New meter";
            this.toolbtn_newmeter.ToolTipText = "New meter";
            this.toolbtn_newmeter.Click += new System.EventHandler(this.toolbtn_newmeter_Click);
            // 
            // toolbtn_editmeter
            // 
            this.toolbtn_editmeter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_editmeter.Image = ((Image)(resources.GetObject("toolbtn_editmeter.Image")));
            this.toolbtn_editmeter.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_editmeter.ImageTransparentColor = SystemColors.ActiveCaptionText;
            this.toolbtn_editmeter.Name = "toolbtn_editmeter";
            this.toolbtn_editmeter.Size = new Size(36, 36);
            this.toolbtn_editmeter.Text = "toolStripButton1";
            this.toolbtn_editmeter.ToolTipText = "Edit meter";
            this.toolbtn_editmeter.Click += new System.EventHandler(this.toolbtn_editmeter_Click);
            // 
            // toolbtn_DelMeter
            // 
            this.toolbtn_DelMeter.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_DelMeter.Image = ((Image)(resources.GetObject("toolbtn_DelMeter.Image")));
            this.toolbtn_DelMeter.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_DelMeter.ImageTransparentColor = Color.Magenta;
            this.toolbtn_DelMeter.Name = "toolbtn_DelMeter";
            this.toolbtn_DelMeter.Size = new Size(36, 36);
            this.toolbtn_DelMeter.Text = "Delete meter";
            this.toolbtn_DelMeter.Click += new System.EventHandler(this.toolbtn_del_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new Size(6, 39);
            // 
            // toolbtn_GetDevices
            // 
            this.toolbtn_GetDevices.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_GetDevices.Image = ((Image)(resources.GetObject("toolbtn_GetDevices.Image")));
            this.toolbtn_GetDevices.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_GetDevices.ImageTransparentColor = Color.Magenta;
            this.toolbtn_GetDevices.Name = "toolbtn_GetDevices";
            this.toolbtn_GetDevices.Size = new Size(36, 36);
            this.toolbtn_GetDevices.ToolTipText = "Get devices";
            this.toolbtn_GetDevices.Click += new System.EventHandler(this.toolbtn_GetDevices_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new Size(6, 39);
            // 
            // toolbtn_conn
            // 
            this.toolbtn_conn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_conn.Image = ((Image)(resources.GetObject("toolbtn_conn.Image")));
            this.toolbtn_conn.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_conn.ImageTransparentColor = Color.Magenta;
            this.toolbtn_conn.Name = "toolbtn_conn";
            this.toolbtn_conn.Size = new Size(36, 36);
            this.toolbtn_conn.Text = "Connect";
            this.toolbtn_conn.Click += new System.EventHandler(this.toolbtn_conn_Click);
            // 
            // toolbtn_disconn
            // 
            this.toolbtn_disconn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_disconn.Image = ((Image)(resources.GetObject("toolbtn_disconn.Image")));
            this.toolbtn_disconn.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_disconn.ImageTransparentColor = Color.Magenta;
            this.toolbtn_disconn.Name = "toolbtn_disconn";
            this.toolbtn_disconn.Size = new Size(36, 36);
            this.toolbtn_disconn.Text = "Disconnect";
            this.toolbtn_disconn.Click += new System.EventHandler(this.toolbtn_disconn_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new Size(6, 39);
            // 
            // toolbtn_read
            // 
            this.toolbtn_read.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_read.Image = ((Image)(resources.GetObject("toolbtn_read.Image")));
            this.toolbtn_read.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_read.ImageTransparentColor = Color.Transparent;
            this.toolbtn_read.Name = "toolbtn_read";
            this.toolbtn_read.Size = new Size(36, 36);
            this.toolbtn_read.Tag = "100000";
            this.toolbtn_read.Text = "toolStripButton1";
            this.toolbtn_read.ToolTipText = "Read";
            this.toolbtn_read.Click += new System.EventHandler(this.toolbtn_read_Click);
            // 
            // toolbtn_config
            // 
            this.toolbtn_config.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_config.Image = ((Image)(resources.GetObject("toolbtn_config.Image")));
            this.toolbtn_config.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_config.ImageTransparentColor = Color.Magenta;
            this.toolbtn_config.Name = "toolbtn_config";
            this.toolbtn_config.Size = new Size(36, 36);
            this.toolbtn_config.Tag = "130000";
            this.toolbtn_config.Text = "toolStripButton1";
            this.toolbtn_config.ToolTipText = "Configure";
            this.toolbtn_config.Click += new System.EventHandler(this.toolbtn_config_Click);
            // 
            // toolbtn_command
            // 
            this.toolbtn_command.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_command.Image = ((Image)(resources.GetObject("toolbtn_command.Image")));
            this.toolbtn_command.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_command.ImageTransparentColor = Color.Transparent;
            this.toolbtn_command.Name = "toolbtn_command";
            this.toolbtn_command.Size = new Size(36, 36);
            this.toolbtn_command.Tag = "140000";
            this.toolbtn_command.Text = "Meter command";
            this.toolbtn_command.ToolTipText = "Command";
            this.toolbtn_command.Click += new System.EventHandler(this.toolbtn_command_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new Size(6, 39);
            // 
            // toolbtn_about
            // 
            this.toolbtn_about.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_about.Image = ((Image)(resources.GetObject("toolbtn_about.Image")));
            this.toolbtn_about.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_about.ImageTransparentColor = Color.Transparent;
            this.toolbtn_about.Name = "toolbtn_about";
            this.toolbtn_about.Size = new Size(36, 36);
            this.toolbtn_about.Text = "toolStripButton1";
            this.toolbtn_about.ToolTipText = "About SmartSet";
            this.toolbtn_about.Click += new System.EventHandler(this.toolbtn_about_Click);
            // 
            // tss_RightOfAbout
            // 
            this.tss_RightOfAbout.Name = "tss_RightOfAbout";
            this.tss_RightOfAbout.Size = new Size(6, 39);
            // 
            // toolbtn_exit
            // 
            this.toolbtn_exit.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.toolbtn_exit.Image = ((Image)(resources.GetObject("toolbtn_exit.Image")));
            this.toolbtn_exit.ImageScaling = ToolStripItemImageScaling.None;
            this.toolbtn_exit.ImageTransparentColor = Color.Magenta;
            this.toolbtn_exit.Name = "toolbtn_exit";
            this.toolbtn_exit.Size = new Size(36, 36);
            this.toolbtn_exit.Text = "Exit";
            this.toolbtn_exit.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // Mainmenu
            // 
            this.Mainmenu.BackColor = SystemColors.Control;
            this.Mainmenu.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Mainmenu.Items.AddRange(new ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.MenuItem_UserMan,
            this.MenuItem_Options});
            this.Mainmenu.Location = new Point(0, 0);
            this.Mainmenu.Name = "Mainmenu";
            this.Mainmenu.Padding = new Padding(8, 4, 0, 4);
            this.Mainmenu.Size = new Size(933, 27);
            this.Mainmenu.TabIndex = 3;
            this.Mainmenu.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new ToolStripItem[] {
            this.toolStripSeparator1,
            this.MenuItem_Exit});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new Size(39, 19);
            this.fileToolStripMenuItem.Tag = "1000";
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new Size(90, 6);
            // 
            // MenuItem_Exit
            // 
            this.MenuItem_Exit.Image = ((Image)(resources.GetObject("MenuItem_Exit.Image")));
            this.MenuItem_Exit.ImageTransparentColor = Color.Transparent;
            this.MenuItem_Exit.Name = "MenuItem_Exit";
            this.MenuItem_Exit.Size = new Size(93, 22);
            this.MenuItem_Exit.Text = "&Exit";
            this.MenuItem_Exit.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // MenuItem_UserMan
            // 
            this.MenuItem_UserMan.DropDownItems.AddRange(new ToolStripItem[] {
            this.SubMenu_User,
            this.SubMenu_Group});
            this.MenuItem_UserMan.Name = "MenuItem_UserMan";
            this.MenuItem_UserMan.Size = new Size(53, 19);
            this.MenuItem_UserMan.Tag = "3000";
            this.MenuItem_UserMan.Text = "U&sers";
            // 
            // SubMenu_User
            // 
            this.SubMenu_User.Name = "SubMenu_User";
            this.SubMenu_User.Size = new Size(108, 22);
            this.SubMenu_User.Tag = "3100";
            this.SubMenu_User.Text = "User";
            this.SubMenu_User.Click += new System.EventHandler(this.SubMenu_User_Click);
            // 
            // SubMenu_Group
            // 
            this.SubMenu_Group.Name = "SubMenu_Group";
            this.SubMenu_Group.Size = new Size(108, 22);
            this.SubMenu_Group.Tag = "3200";
            this.SubMenu_Group.Text = "Group";
            this.SubMenu_Group.Click += new System.EventHandler(this.SubMenu_Group_Click);
            // 
            // MenuItem_Options
            // 
            this.MenuItem_Options.DropDownItems.AddRange(new ToolStripItem[] {
            this.SubMenu_Setting,
            this.SubMenu_MeterPs,
            this.SubMenu_DefaultKey,
            this.MenuItem_DriverByTransfer});
            this.MenuItem_Options.Name = "MenuItem_Options";
            this.MenuItem_Options.Size = new Size(62, 19);
            this.MenuItem_Options.Tag = "6000";
            this.MenuItem_Options.Text = "&Options";
            this.MenuItem_Options.Click += new System.EventHandler(this.MenuItem_Options_Click);
            // 
            // SubMenu_Setting
            // 
            this.SubMenu_Setting.DropDownItems.AddRange(new ToolStripItem[] {
            this.communicationParametersToolStripMenuItem,
            this.securityParametersToolStripMenuItem,
            this.findRepeaterParametersToolStripMenuItem,
            this.discoverMeterParametersToolStripMenuItem});
            this.SubMenu_Setting.Name = "SubMenu_Setting";
            this.SubMenu_Setting.Size = new Size(168, 22);
            this.SubMenu_Setting.Tag = "6100";
            this.SubMenu_Setting.Text = "&Settings";
            // 
            // communicationParametersToolStripMenuItem
            // 
            this.communicationParametersToolStripMenuItem.Name = "communicationParametersToolStripMenuItem";
            this.communicationParametersToolStripMenuItem.Size = new Size(326, 22);
            this.communicationParametersToolStripMenuItem.Text = "Communication Parameters";
            this.communicationParametersToolStripMenuItem.Click += new System.EventHandler(this.communicationParametersToolStripMenuItem_Click);
            // 
            // securityParametersToolStripMenuItem
            // 
            this.securityParametersToolStripMenuItem.Name = "securityParametersToolStripMenuItem";
            this.securityParametersToolStripMenuItem.Size = new Size(326, 22);
            this.securityParametersToolStripMenuItem.Text = "Security Parameters";
            this.securityParametersToolStripMenuItem.Click += new System.EventHandler(this.securityParametersToolStripMenuItem_Click);
            // 
            // findRepeaterParametersToolStripMenuItem
            // 
            this.findRepeaterParametersToolStripMenuItem.Name = "findRepeaterParametersToolStripMenuItem";
            this.findRepeaterParametersToolStripMenuItem.Size = new Size(326, 22);
            this.findRepeaterParametersToolStripMenuItem.Text = "Find|UnRegister Repeater(RF) Parameters";
            this.findRepeaterParametersToolStripMenuItem.Click += new System.EventHandler(this.findRepeaterParametersToolStripMenuItem_Click);
            // 
            // discoverMeterParametersToolStripMenuItem
            // 
            this.discoverMeterParametersToolStripMenuItem.Name = "discoverMeterParametersToolStripMenuItem";
            this.discoverMeterParametersToolStripMenuItem.Size = new Size(326, 22);
            this.discoverMeterParametersToolStripMenuItem.Text = "Discover|Unregister Meter(HDLC) Parameters";
            this.discoverMeterParametersToolStripMenuItem.Click += new System.EventHandler(this.discoverMeterParametersToolStripMenuItem_Click);
            // 
            // SubMenu_MeterPs
            // 
            this.SubMenu_MeterPs.Name = "SubMenu_MeterPs";
            this.SubMenu_MeterPs.Size = new Size(168, 22);
            this.SubMenu_MeterPs.Tag = "6200";
            this.SubMenu_MeterPs.Text = "&Meter key";
            this.SubMenu_MeterPs.Click += new System.EventHandler(this.Menu_MeterPs_Click);
            // 
            // SubMenu_DefaultKey
            // 
            this.SubMenu_DefaultKey.Name = "SubMenu_DefaultKey";
            this.SubMenu_DefaultKey.Size = new Size(168, 22);
            this.SubMenu_DefaultKey.Tag = "6300";
            this.SubMenu_DefaultKey.Text = "&Default key";
            this.SubMenu_DefaultKey.Click += new System.EventHandler(this.SubMenu_DefaultKey_Click);
            // 
            // MenuItem_DriverByTransfer
            // 
            this.MenuItem_DriverByTransfer.Name = "MenuItem_DriverByTransfer";
            this.MenuItem_DriverByTransfer.Size = new Size(168, 22);
            this.MenuItem_DriverByTransfer.Text = "DriverBy Transfer";
            this.MenuItem_DriverByTransfer.Click += new System.EventHandler(this.MenuItem_DriverByTransfer_Click);
            // 
            // statusbar
            // 
            this.statusbar.BackColor = SystemColors.Control;
            this.statusbar.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.statusbar.Items.AddRange(new ToolStripItem[] {
            this.Status_User,
            this.sl_Middle,
            this.sl_text,
            this.sb_rgbar,
            this.sl_FrontDeviceConn,
            this.sl_FrontDeviceDisconn,
            this.sl_DeviceConn,
            this.sl_DeviceDisconn});
            this.statusbar.Location = new Point(0, 547);
            this.statusbar.Name = "statusbar";
            this.statusbar.Padding = new Padding(1, 0, 19, 0);
            this.statusbar.ShowItemToolTips = true;
            this.statusbar.Size = new Size(933, 22);
            this.statusbar.TabIndex = 6;
            this.statusbar.Text = "statusStrip1";
            // 
            // Status_User
            // 
            this.Status_User.AutoToolTip = false;
            this.Status_User.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.Status_User.ImageTransparentColor = Color.Magenta;
            this.Status_User.Name = "Status_User";
            this.Status_User.ShowDropDownArrow = false;
            this.Status_User.Size = new Size(174, 20);
            this.Status_User.Text = "User: Admin   UserGroup:Test";
            this.Status_User.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // sl_Middle
            // 
            this.sl_Middle.BackColor = SystemColors.Control;
            this.sl_Middle.BorderSides = ((ToolStripStatusLabelBorderSides)((ToolStripStatusLabelBorderSides.Left | ToolStripStatusLabelBorderSides.Right)));
            this.sl_Middle.Name = "sl_Middle";
            this.sl_Middle.Size = new Size(613, 17);
            this.sl_Middle.Spring = true;
            this.sl_Middle.TextAlign = ContentAlignment.MiddleRight;
            // 
            // sl_text
            // 
            this.sl_text.DisplayStyle = ToolStripItemDisplayStyle.Text;
            this.sl_text.Name = "sl_text";
            this.sl_text.Size = new Size(126, 17);
            this.sl_text.Text = "Welcome to SmartSet";
            this.sl_text.TextAlign = ContentAlignment.MiddleRight;
            // 
            // sb_rgbar
            // 
            this.sb_rgbar.Name = "sb_rgbar";
            this.sb_rgbar.Size = new Size(86, 16);
            this.sb_rgbar.Style = ProgressBarStyle.Continuous;
            this.sb_rgbar.Visible = false;
            // 
            // sl_FrontDeviceConn
            // 
            this.sl_FrontDeviceConn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.sl_FrontDeviceConn.Image = ((Image)(resources.GetObject("sl_FrontDeviceConn.Image")));
            this.sl_FrontDeviceConn.ImageTransparentColor = Color.White;
            this.sl_FrontDeviceConn.Margin = new Padding(1, 3, 0, 2);
            this.sl_FrontDeviceConn.Name = "sl_FrontDeviceConn";
            this.sl_FrontDeviceConn.Size = new Size(16, 17);
            this.sl_FrontDeviceConn.Text = "Device connect state";
            this.sl_FrontDeviceConn.ToolTipText = "FEP connected";
            this.sl_FrontDeviceConn.Visible = false;
            // 
            // sl_FrontDeviceDisconn
            // 
            this.sl_FrontDeviceDisconn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.sl_FrontDeviceDisconn.Image = ((Image)(resources.GetObject("sl_FrontDeviceDisconn.Image")));
            this.sl_FrontDeviceDisconn.Margin = new Padding(1, 3, 0, 2);
            this.sl_FrontDeviceDisconn.Name = "sl_FrontDeviceDisconn";
            this.sl_FrontDeviceDisconn.Size = new Size(16, 17);
            this.sl_FrontDeviceDisconn.Text = "toolStripStatusLabel1";
            this.sl_FrontDeviceDisconn.ToolTipText = "FEP disconnected";
            this.sl_FrontDeviceDisconn.Visible = false;
            // 
            // sl_DeviceConn
            // 
            this.sl_DeviceConn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.sl_DeviceConn.Image = ((Image)(resources.GetObject("sl_DeviceConn.Image")));
            this.sl_DeviceConn.Margin = new Padding(1, 3, 0, 2);
            this.sl_DeviceConn.Name = "sl_DeviceConn";
            this.sl_DeviceConn.Size = new Size(16, 17);
            this.sl_DeviceConn.Text = "toolStripStatusLabel1";
            this.sl_DeviceConn.ToolTipText = "Device connect state";
            this.sl_DeviceConn.Visible = false;
            // 
            // sl_DeviceDisconn
            // 
            this.sl_DeviceDisconn.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.sl_DeviceDisconn.Image = ((Image)(resources.GetObject("sl_DeviceDisconn.Image")));
            this.sl_DeviceDisconn.Margin = new Padding(1, 3, 0, 2);
            this.sl_DeviceDisconn.Name = "sl_DeviceDisconn";
            this.sl_DeviceDisconn.Size = new Size(16, 17);
            this.sl_DeviceDisconn.Text = "toolStripStatusLabel1";
            this.sl_DeviceDisconn.ToolTipText = "Device disconnected";
            this.sl_DeviceDisconn.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "");
            this.imageList1.Images.SetKeyName(1, "disconnect.gif");
            this.imageList1.Images.SetKeyName(2, "");
            this.imageList1.Images.SetKeyName(3, "meter.png");
            this.imageList1.Images.SetKeyName(4, "DcuDisconn.png");
            this.imageList1.Images.SetKeyName(5, "FepConn.png");
            this.imageList1.Images.SetKeyName(6, "FepDisconn.png");
            this.imageList1.Images.SetKeyName(7, "meterConnected.png");
            this.imageList1.Images.SetKeyName(8, "meterDisconnect.png");
            this.imageList1.Images.SetKeyName(9, "DcuConn.png");
            // 
            // cms_ListView
            // 
            this.cms_ListView.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.cms_ListView.Items.AddRange(new ToolStripItem[] {
            this.toolms_NewRepeater,
            this.toolms_EditRepeater,
            this.toolms_DeleteRepeater,
            this.toolSeparator_Repeater,
            this.toolms_NewDCU,
            this.toolms_EditDCU,
            this.toolms_DeleteDCU,
            this.toolSeparator_DCU,
            this.toolms_NewMeter,
            this.toolms_EditMeter,
            this.toolms_DeleteMeter,
            this.toolSeparator_Meter,
            this.Menu_Conn,
            this.Menu_Disconn,
            this.toolms_GetDevices,
            this.toolms_ClearChildNodes,
            this.toolms_UnRegisterOfMeterHDLC,
            this.toolms_UnregisterOfRF,
            this.toolSeparator_ConnDisc,
            this.Menu_Read,
            this.Menu_Config,
            this.Menu_Command});
            this.cms_ListView.Name = "contextMenuStrip1";
            this.cms_ListView.Size = new Size(228, 424);
            this.cms_ListView.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // toolms_NewRepeater
            // 
            this.toolms_NewRepeater.Name = "toolms_NewRepeater";
            this.toolms_NewRepeater.Size = new Size(227, 22);
            this.toolms_NewRepeater.Text = "New Repeater";
            this.toolms_NewRepeater.Click += new System.EventHandler(this.toolbtn_newRepeater_Click);
            // 
            // toolms_EditRepeater
            // 
            this.toolms_EditRepeater.Name = "toolms_EditRepeater";
            this.toolms_EditRepeater.Size = new Size(227, 22);
            this.toolms_EditRepeater.Text = "Edit Repeater";
            this.toolms_EditRepeater.Click += new System.EventHandler(this.toolbtn_editRepeater_Click);
            // 
            // toolms_DeleteRepeater
            // 
            this.toolms_DeleteRepeater.Name = "toolms_DeleteRepeater";
            this.toolms_DeleteRepeater.Size = new Size(227, 22);
            this.toolms_DeleteRepeater.Text = "Delete Repeater";
            this.toolms_DeleteRepeater.Click += new System.EventHandler(this.toolbtn_del_Click);
            // 
            // toolSeparator_Repeater
            // 
            this.toolSeparator_Repeater.Name = "toolSeparator_Repeater";
            this.toolSeparator_Repeater.Size = new Size(224, 6);
            // 
            // toolms_NewDCU
            // 
            this.toolms_NewDCU.Name = "toolms_NewDCU";
            this.toolms_NewDCU.Size = new Size(227, 22);
            this.toolms_NewDCU.Text = "New DCU";
            this.toolms_NewDCU.Click += new System.EventHandler(this.toolbtn_NewDcu_Click);
            // 
            // toolms_EditDCU
            // 
            this.toolms_EditDCU.Name = "toolms_EditDCU";
            this.toolms_EditDCU.Size = new Size(227, 22);
            this.toolms_EditDCU.Text = "Edit DCU";
            this.toolms_EditDCU.Click += new System.EventHandler(this.toolbtn_EditDcu_Click);
            // 
            // toolms_DeleteDCU
            // 
            this.toolms_DeleteDCU.Name = "toolms_DeleteDCU";
            this.toolms_DeleteDCU.Size = new Size(227, 22);
            this.toolms_DeleteDCU.Text = "Delete DCU";
            this.toolms_DeleteDCU.Click += new System.EventHandler(this.toolbtn_del_Click);
            // 
            // toolSeparator_DCU
            // 
            this.toolSeparator_DCU.Name = "toolSeparator_DCU";
            this.toolSeparator_DCU.Size = new Size(224, 6);
            // 
            // toolms_NewMeter
            // 
            this.toolms_NewMeter.Name = "toolms_NewMeter";
            this.toolms_NewMeter.Size = new Size(227, 22);
            this.toolms_NewMeter.Text = "New Meter";
            this.toolms_NewMeter.Click += new System.EventHandler(this.toolbtn_newmeter_Click);
            // 
            // toolms_EditMeter
            // 
            this.toolms_EditMeter.Name = "toolms_EditMeter";
            this.toolms_EditMeter.Size = new Size(227, 22);
            this.toolms_EditMeter.Text = "Edit Meter";
            this.toolms_EditMeter.Click += new System.EventHandler(this.toolbtn_editmeter_Click);
            // 
            // toolms_DeleteMeter
            // 
            this.toolms_DeleteMeter.Name = "toolms_DeleteMeter";
            this.toolms_DeleteMeter.Size = new Size(227, 22);
            this.toolms_DeleteMeter.Text = "Delete Meter";
            this.toolms_DeleteMeter.Click += new System.EventHandler(this.toolbtn_del_Click);
            // 
            // toolSeparator_Meter
            // 
            this.toolSeparator_Meter.Name = "toolSeparator_Meter";
            this.toolSeparator_Meter.Size = new Size(224, 6);
            // 
            // Menu_Conn
            // 
            this.Menu_Conn.Name = "Menu_Conn";
            this.Menu_Conn.Size = new Size(227, 22);
            this.Menu_Conn.Text = "&Connect";
            this.Menu_Conn.Click += new System.EventHandler(this.Menu_Conn_Click);
            // 
            // Menu_Disconn
            // 
            this.Menu_Disconn.Name = "Menu_Disconn";
            this.Menu_Disconn.Size = new Size(227, 22);
            this.Menu_Disconn.Text = "D&isconnect";
            this.Menu_Disconn.Click += new System.EventHandler(this.Menu_Disconn_Click);
            // 
            // toolms_GetDevices
            // 
            this.toolms_GetDevices.Name = "toolms_GetDevices";
            this.toolms_GetDevices.Size = new Size(227, 22);
            this.toolms_GetDevices.Text = "Get Devices";
            this.toolms_GetDevices.Click += new System.EventHandler(this.toolms_GetDevices_Click);
            // 
            // toolms_ClearChildNodes
            // 
            this.toolms_ClearChildNodes.Name = "toolms_ClearChildNodes";
            this.toolms_ClearChildNodes.Size = new Size(227, 22);
            this.toolms_ClearChildNodes.Text = "Clear Child Nodes";
            this.toolms_ClearChildNodes.Click += new System.EventHandler(this.toolms_ClearChildNodes_Click);
            // 
            // toolms_UnRegisterOfMeterHDLC
            // 
            this.toolms_UnRegisterOfMeterHDLC.Name = "toolms_UnRegisterOfMeterHDLC";
            this.toolms_UnRegisterOfMeterHDLC.Size = new Size(227, 22);
            this.toolms_UnRegisterOfMeterHDLC.Text = "UnRegister Of Meter(HDLC)";
            this.toolms_UnRegisterOfMeterHDLC.Click += new System.EventHandler(this.toolms_UnRegisterOfMeterHDLC_Click);
            // 
            // toolms_UnregisterOfRF
            // 
            this.toolms_UnregisterOfRF.Name = "toolms_UnregisterOfRF";
            this.toolms_UnregisterOfRF.Size = new Size(227, 22);
            this.toolms_UnregisterOfRF.Text = "UnRegister Of RF";
            this.toolms_UnregisterOfRF.Click += new System.EventHandler(this.toolms_UnregisterOfRF_Click);
            // 
            // toolSeparator_ConnDisc
            // 
            this.toolSeparator_ConnDisc.Name = "toolSeparator_ConnDisc";
            this.toolSeparator_ConnDisc.Size = new Size(224, 6);
            // 
            // Menu_Read
            // 
            this.Menu_Read.Name = "Menu_Read";
            this.Menu_Read.Size = new Size(227, 22);
            this.Menu_Read.Tag = "";
            this.Menu_Read.Text = "Re&ad";
            this.Menu_Read.Click += new System.EventHandler(this.toolbtn_read_Click);
            // 
            // Menu_Config
            // 
            this.Menu_Config.Name = "Menu_Config";
            this.Menu_Config.Size = new Size(227, 22);
            this.Menu_Config.Tag = "130000";
            this.Menu_Config.Text = "C&onfigure";
            this.Menu_Config.Click += new System.EventHandler(this.Menu_Config_Click);
            // 
            // Menu_Command
            // 
            this.Menu_Command.Name = "Menu_Command";
            this.Menu_Command.Size = new Size(227, 22);
            this.Menu_Command.Tag = "140000";
            this.Menu_Command.Text = "Co&mmands";
            this.Menu_Command.Click += new System.EventHandler(this.Menu_Command_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.Location = new Point(0, 66);
            this.splitContainer2.Margin = new Padding(3, 4, 3, 4);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.treeView1);
            this.splitContainer2.Panel1.Controls.Add(this.pnlSearchHelp);
            this.splitContainer2.Panel1.Font = new Font("Arial", 9F);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer2.Panel2.Controls.Add(this.tabpnlDeviceDetail);
            this.splitContainer2.Size = new Size(933, 481);
            this.splitContainer2.SplitterDistance = 274;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 9;
            // 
            // treeView1
            // 
            this.treeView1.ContextMenuStrip = this.cms_ListView;
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 0;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Location = new Point(0, 0);
            this.treeView1.Margin = new Padding(3, 4, 3, 4);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "节点0";
            treeNode1.Text = "Local";
            this.treeView1.Nodes.AddRange(new TreeNode[] {
            treeNode1});
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new Size(274, 455);
            this.treeView1.TabIndex = 1;
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            this.treeView1.NodeMouseClick += new TreeNodeMouseClickEventHandler(this.treeView1_NodeMouseClick);
            // 
            // pnlSearchHelp
            // 
            this.pnlSearchHelp.Controls.Add(this.pnlSearchText);
            this.pnlSearchHelp.Controls.Add(this.pnlSearch);
            this.pnlSearchHelp.Controls.Add(this.pnlHelp);
            this.pnlSearchHelp.Dock = DockStyle.Bottom;
            this.pnlSearchHelp.Location = new Point(0, 455);
            this.pnlSearchHelp.Name = "pnlSearchHelp";
            this.pnlSearchHelp.Size = new Size(274, 26);
            this.pnlSearchHelp.TabIndex = 3;
            this.pnlSearchHelp.Visible = false;
            // 
            // pnlSearchText
            // 
            this.pnlSearchText.Controls.Add(this.txSearch);
            this.pnlSearchText.Controls.Add(this.panel4);
            this.pnlSearchText.Dock = DockStyle.Fill;
            this.pnlSearchText.Location = new Point(0, 0);
            this.pnlSearchText.Name = "pnlSearchText";
            this.pnlSearchText.Size = new Size(220, 26);
            this.pnlSearchText.TabIndex = 2;
            this.pnlSearchText.Visible = false;
            // 
            // txSearch
            // 
            this.txSearch.Dock = DockStyle.Fill;
            this.txSearch.Location = new Point(0, 2);
            this.txSearch.Name = "txSearch";
            this.txSearch.Size = new Size(220, 21);
            this.txSearch.TabIndex = 1;
            this.txSearch.KeyPress += new KeyPressEventHandler(this.txSearch_KeyPress);
            // 
            // panel4
            // 
            this.panel4.Dock = DockStyle.Top;
            this.panel4.Location = new Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(220, 2);
            this.panel4.TabIndex = 2;
            // 
            // pnlSearch
            // 
            this.pnlSearch.Controls.Add(this.btnSearch);
            this.pnlSearch.Dock = DockStyle.Right;
            this.pnlSearch.Location = new Point(220, 0);
            this.pnlSearch.Name = "pnlSearch";
            this.pnlSearch.Size = new Size(27, 26);
            this.pnlSearch.TabIndex = 3;
            this.pnlSearch.Visible = false;
            // 
            // btnSearch
            // 
            this.btnSearch.Image = SmartSet.Properties.Resources.Search;
            this.btnSearch.Location = new Point(1, 0);
            this.btnSearch.Margin = new Padding(0);
            this.btnSearch.Name = "btnSearch";
            this.btnSearch.Size = new Size(26, 26);
            this.btnSearch.TabIndex = 0;
            this.btnSearch.UseVisualStyleBackColor = true;
            this.btnSearch.Click += new System.EventHandler(this.btnSearch_Click);
            // 
            // pnlHelp
            // 
            this.pnlHelp.Controls.Add(this.btnHelp);
            this.pnlHelp.Dock = DockStyle.Right;
            this.pnlHelp.Location = new Point(247, 0);
            this.pnlHelp.Name = "pnlHelp";
            this.pnlHelp.Size = new Size(27, 26);
            this.pnlHelp.TabIndex = 1;
            this.pnlHelp.Visible = false;
            // 
            // btnHelp
            // 
            this.btnHelp.Image = SmartSet.Properties.Resources.help;
            this.btnHelp.Location = new Point(1, 0);
            this.btnHelp.Margin = new Padding(0);
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(26, 26);
            this.btnHelp.TabIndex = 1;
            this.btnHelp.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.Location = new Point(0, 30);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.tabControl2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.tabControl1);
            this.splitContainer1.Size = new Size(654, 451);
            this.splitContainer1.SplitterDistance = 168;
            this.splitContainer1.TabIndex = 0;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabPage1);
            this.tabControl2.Dock = DockStyle.Fill;
            this.tabControl2.Location = new Point(0, 0);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new Size(652, 166);
            this.tabControl2.TabIndex = 1;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = SystemColors.Control;
            this.tabPage1.Controls.Add(this.txtMemo);
            this.tabPage1.Location = new Point(4, 24);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new Padding(3);
            this.tabPage1.Size = new Size(644, 138);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Operate Log";
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = SystemColors.Control;
            this.txtMemo.ContextMenuStrip = this.cms_PduLogClear;
            this.txtMemo.Dock = DockStyle.Fill;
            this.txtMemo.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new Point(3, 3);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new Size(638, 132);
            this.txtMemo.TabIndex = 28;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // cms_PduLogClear
            // 
            this.cms_PduLogClear.Items.AddRange(new ToolStripItem[] {
            this.tmi_ClearPduLog});
            this.cms_PduLogClear.Name = "cms_PduLogClear";
            this.cms_PduLogClear.Size = new Size(107, 26);
            // 
            // tmi_ClearPduLog
            // 
            this.tmi_ClearPduLog.Name = "tmi_ClearPduLog";
            this.tmi_ClearPduLog.Size = new Size(106, 22);
            this.tmi_ClearPduLog.Text = "Clear";
            this.tmi_ClearPduLog.Click += new System.EventHandler(this.tmi_ClearPduLog_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.pagPdu);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(652, 277);
            this.tabControl1.TabIndex = 0;
            // 
            // pagPdu
            // 
            this.pagPdu.BackColor = SystemColors.Control;
            this.pagPdu.Controls.Add(this.rtb_Log);
            this.pagPdu.Location = new Point(4, 24);
            this.pagPdu.Name = "pagPdu";
            this.pagPdu.Padding = new Padding(3);
            this.pagPdu.Size = new Size(644, 249);
            this.pagPdu.TabIndex = 1;
            this.pagPdu.Text = "Pdu Log";
            // 
            // rtb_Log
            // 
            this.rtb_Log.ContextMenuStrip = this.cms_PduLogClear;
            this.rtb_Log.Dock = DockStyle.Fill;
            this.rtb_Log.Font = new Font("Arial", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.rtb_Log.Location = new Point(3, 3);
            this.rtb_Log.Name = "rtb_Log";
            this.rtb_Log.ReadOnly = true;
            this.rtb_Log.Size = new Size(638, 243);
            this.rtb_Log.TabIndex = 1;
            this.rtb_Log.Text = "";
            // 
            // tabpnlDeviceDetail
            // 
            this.tabpnlDeviceDetail.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tabpnlDeviceDetail.ColumnCount = 8;
            this.tabpnlDeviceDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 100F));
            this.tabpnlDeviceDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70F));
            this.tabpnlDeviceDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 55F));
            this.tabpnlDeviceDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 45F));
            this.tabpnlDeviceDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 45F));
            this.tabpnlDeviceDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 55F));
            this.tabpnlDeviceDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 50F));
            this.tabpnlDeviceDetail.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 146F));
            this.tabpnlDeviceDetail.Controls.Add(this.lbType, 0, 0);
            this.tabpnlDeviceDetail.Controls.Add(this.lbValAddr, 7, 0);
            this.tabpnlDeviceDetail.Controls.Add(this.lbHintAddr, 6, 0);
            this.tabpnlDeviceDetail.Controls.Add(this.lbValNo, 5, 0);
            this.tabpnlDeviceDetail.Controls.Add(this.lbHintNo, 4, 0);
            this.tabpnlDeviceDetail.Controls.Add(this.lbValName, 3, 0);
            this.tabpnlDeviceDetail.Controls.Add(this.lbHintName, 2, 0);
            this.tabpnlDeviceDetail.Controls.Add(this.label1, 0, 0);
            this.tabpnlDeviceDetail.Dock = DockStyle.Top;
            this.tabpnlDeviceDetail.Location = new Point(0, 0);
            this.tabpnlDeviceDetail.Name = "tabpnlDeviceDetail";
            this.tabpnlDeviceDetail.RowCount = 1;
            this.tabpnlDeviceDetail.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            this.tabpnlDeviceDetail.Size = new Size(654, 30);
            this.tabpnlDeviceDetail.TabIndex = 1;
            // 
            // lbType
            // 
            this.lbType.AutoSize = true;
            this.lbType.Dock = DockStyle.Fill;
            this.lbType.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.lbType.Location = new Point(105, 1);
            this.lbType.Name = "lbType";
            this.lbType.Size = new Size(64, 28);
            this.lbType.TabIndex = 7;
            this.lbType.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbValAddr
            // 
            this.lbValAddr.AutoSize = true;
            this.lbValAddr.Dock = DockStyle.Fill;
            this.lbValAddr.Location = new Point(509, 1);
            this.lbValAddr.Name = "lbValAddr";
            this.lbValAddr.Size = new Size(141, 28);
            this.lbValAddr.TabIndex = 6;
            this.lbValAddr.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbHintAddr
            // 
            this.lbHintAddr.AutoSize = true;
            this.lbHintAddr.Dock = DockStyle.Fill;
            this.lbHintAddr.Location = new Point(458, 1);
            this.lbHintAddr.Name = "lbHintAddr";
            this.lbHintAddr.Size = new Size(44, 28);
            this.lbHintAddr.TabIndex = 5;
            this.lbHintAddr.Text = "Addr:";
            this.lbHintAddr.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbValNo
            // 
            this.lbValNo.AutoSize = true;
            this.lbValNo.Dock = DockStyle.Fill;
            this.lbValNo.Location = new Point(359, 1);
            this.lbValNo.Name = "lbValNo";
            this.lbValNo.Size = new Size(92, 28);
            this.lbValNo.TabIndex = 4;
            this.lbValNo.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbHintNo
            // 
            this.lbHintNo.AutoSize = true;
            this.lbHintNo.Dock = DockStyle.Fill;
            this.lbHintNo.Location = new Point(313, 1);
            this.lbHintNo.Name = "lbHintNo";
            this.lbHintNo.Size = new Size(39, 28);
            this.lbHintNo.TabIndex = 3;
            this.lbHintNo.Text = "No.:";
            this.lbHintNo.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lbValName
            // 
            this.lbValName.AutoSize = true;
            this.lbValName.Dock = DockStyle.Fill;
            this.lbValName.Location = new Point(232, 1);
            this.lbValName.Name = "lbValName";
            this.lbValName.Size = new Size(74, 28);
            this.lbValName.TabIndex = 2;
            this.lbValName.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lbHintName
            // 
            this.lbHintName.AutoSize = true;
            this.lbHintName.Dock = DockStyle.Fill;
            this.lbHintName.Location = new Point(176, 1);
            this.lbHintName.Name = "lbHintName";
            this.lbHintName.Size = new Size(49, 28);
            this.lbHintName.TabIndex = 1;
            this.lbHintName.Text = "Name:";
            this.lbHintName.TextAlign = ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new Point(4, 1);
            this.label1.Name = "label1";
            this.label1.Size = new Size(94, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "Current Device:";
            this.label1.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // MainFormRF
            // 
            this.AutoScaleDimensions = new SizeF(7F, 15F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            this.ClientSize = new Size(933, 569);
            this.Controls.Add(this.splitContainer2);
            this.Controls.Add(this.statusbar);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.Mainmenu);
            this.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new Padding(3, 4, 3, 4);
            this.Name = "MainFormRF";
            this.Text = "SmartSet";
            this.FormClosing += new FormClosingEventHandler(this.MainFormNew_FormClosing);
            this.FormClosed += new FormClosedEventHandler(this.MainFormNew_FormClosed);
            this.Load += new System.EventHandler(this.MainFormNew_Load);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.Mainmenu.ResumeLayout(false);
            this.Mainmenu.PerformLayout();
            this.statusbar.ResumeLayout(false);
            this.statusbar.PerformLayout();
            this.cms_ListView.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.pnlSearchHelp.ResumeLayout(false);
            this.pnlSearchText.ResumeLayout(false);
            this.pnlSearchText.PerformLayout();
            this.pnlSearch.ResumeLayout(false);
            this.pnlHelp.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.cms_PduLogClear.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.pagPdu.ResumeLayout(false);
            this.tabpnlDeviceDetail.ResumeLayout(false);
            this.tabpnlDeviceDetail.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
