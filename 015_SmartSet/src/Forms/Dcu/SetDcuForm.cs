/*
 * Builds the concentrator configuration window: a menu tree on the left, where picking an entry
 * opens the child window for that setting. On load, the tree is filled either from a short fixed
 * list or from the XML configuration passed in. The XML entries are filtered by product flags, by
 * their right attribute and, for the Camel project, by a licence string, and each entry's Tag
 * carries a method type number. InitMethodList maps those numbers to Show methods, and a selection
 * travels through treeView1_AfterSelect and DoDicMethod to the matching one. Each Show method
 * keeps its window in a field: it brings a live one forward, or builds a new one and then calls
 * ShowForm and Global.InitFormLanguage. GetForm separately hands out lazily built instances of a
 * subset of these windows without showing them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Dcu.Croatia;
using SmartSet.Forms.Commands;
using Melsazo.DLMS;
using SmartSet.Forms.ClassTemplate;
using NPOI.XSSF.Streaming.Values;
using NPOI.SS.Formula.Functions;
using SmartSet.Forms.Read;
using SimpleCustomDateTimeCtrl;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Uses several members it does not declare: the tree view, the split container, the status
    /// label, the current meter, the DLMS operator, the method table, and the SetForm, ShowForm,
    /// BringToFront and ShowStatusMessage helpers. This class adds the tree contents and the
    /// mapping from tree entries to windows. It also keeps one field per child window, so each
    /// field holds at most one live instance at a time.
    /// </summary>
    public class SetDcuForm : ContainForm
    {
        #region 1 Accessories

        #region 所属子窗口

        /// <summary>
        /// Child window fields start null. Every Show method tests its field first. An instance
        /// that exists and is not yet disposed is brought to the front and the method returns. Only
        /// a null or disposed field leads to a new window being built.
        /// </summary>
        private DateTimeForm dateTimeForm;
        private DcuFilterForm dcuFilterForm;

        /// <summary>
        /// Typed as the base archive window. NewAchiveManagementForm may store a
        /// CrotArchiveManagementForm here, depending on Global.metertype, while GetForm stores the
        /// base class.
        /// </summary>
        private AchiveManagementForm achiveManagementForm;

        private CamelWhiteListForm camelWhiteListForm;

        /// <summary>
        /// Both APN card windows are the same class. ShowMasterCardForm and ShowSubCardForm give
        /// each instance its own Obis string, and that value is the only difference between them.
        /// </summary>
        private CamelGPRSCardInfo masterGPRSCardForm;
        private CamelGPRSCardInfo subGPRSCardForm;
        private ImageTransferForm imageTransferForm;

        /// <summary>
        /// One field per profile, all holding the same form class. The Show methods in the Load
        /// Profile region build each one with its own OBIS string and title. GetForm can build five
        /// of them, all but the instantaneous value one, with the same OBIS strings but no title.
        /// </summary>
        private MeterReadingPeriodForm meterReadingPeriodForm_LoadProfile;
        private MeterReadingPeriodForm meterReadingPeriodForm_EnergyProfile;
        private MeterReadingPeriodForm meterReadingPeriodForm_MonthlyBilling;
        private MeterReadingPeriodForm meterReadingPeriodForm_EventProfile;
        private MeterReadingPeriodForm meterReadingPeriodForm_InstantaneousValueProfile;
        private MeterReadingPeriodForm meterReadingPeriodForm_AverageVoltagesAndCurrentsProfile;

        private IecHdlcForm iecHdlcForm;
        private GprsParamForm gprsParamForm;
        /// <summary>
        /// Three dial-up windows of one class. The plain one and the Camel main one are both built
        /// with "master", and the Camel slave one with "slave". Because the two master windows sit
        /// in different fields, both can be open at the same time.
        /// </summary>
        private GPRSDialupSetupForm gprsDialupSetupForm;
        private GPRSDialupSetupForm gprsDialupSetupForm_camelSlaveForm;
        private GPRSDialupSetupForm gprsDialupSetupForm_camelMainForm;
        private GPRSListenPortForm gprsListenPortForm;
        private GPRSTcpParamsForm gprsTcpParamsForm;
        private ScheduleForm scheduleForm;
        private DcuOtherForm dcuOtherForm;
        private UpdateFirmwareForm upgradeFirmwareForm;
        private DcuDebugForm dcuDebugForm;
        private AutoConnectForm autoConnectForm;
        private PrimeOnlineNodeForm primeOnlineNodeForm;
        /// <summary>
        /// Interface windows are kept per interface: GPRS, Eth0 and Eth1, plus Br01 for MAC. The
        /// shared Show helpers take one of these fields by ref, so a single code path fills
        /// whichever field the wrapper passed in.
        /// </summary>
        private IPv4SetupForm iPv4SetupForm_GPRS;
        private IPv4SetupForm iPv4SetupForm_Eth0;
        private IPv4SetupForm iPv4SetupForm_Eth1;
        private TcpUdpSetupForm tcpUdpSetupForm_GPRS;
        private TcpUdpSetupForm tcpUdpSetupForm_Eth0;
        private TcpUdpSetupForm tcpUdpSetupForm_Eth1;
        private MacAddressSetupForm macAddressSetupForm_Eth0;
        private MacAddressSetupForm macAddressSetupForm_Eth1;
        private MacAddressSetupForm macAddressSetupForm_Br01;
        private RFParamsForm rFParamsForm;
        private RFNodeParamsForm rFNodeParamsForm;
        private RFStatusWordForm rFStatusWordForm;
        private RFReadIDbySelfForm rFReadIDbySelfForm;
        private RFEventForm_Normal rFEventForm_Normal;
        private RFEventForm_TimeChanged rFEventForm_TimeChanged;
        private G3NodeListForm g3NodeListForm;
        private G3GetReportListForm g3GetReportListForm;
        private G3PathForm g3PathForm;
        private SftpServerSetForm sftpServerSetForm;
        private QuickSetandUpgrade quickSetAndUpgradeForm;
        private G3ParmetersForm g3ParametersForm;
        private DcuLogTimeSetForm dcuLogTimeSetForm;
        private HdlcNodeListForm hdlcNodeListForm;
        private HdlcParametersForm hdlcParametersForm;
        private G3BlackListForm g3BlackListForm;
        private G3TopologyInfoForm g3TopologyInfoForm;
        private G3TopologyInfoExForm g3TopologyInfoExForm;
        private MeterDataStoreParamForm meterDataStoreParamForm;
        private DcuOther2Form dcuOther2Form;
        private DeleteReportMeterForm deleteReportMeterForm;
        private DcuMacSetForm dcuMacSetForm;

        private ModemConfigurationForm modemConfigurationForm;

        private BasicStatusForm basicStatusForm;

        /// <summary>
        /// Digital in/out status window. NewdidoStatusForm assembles its status word layout in code
        /// instead of reading it from the configuration.
        /// </summary>
        private NormaStatusWordForm didoStatusForm;
        private PrimePibForm primePibForm;
        private PrimeNodeListForm primeNodeListForm;

        private SimInfoForm simInfoForm;

        private CamelSimInfoForm camelSimInfoForm;

        private RFGatewayIPv6PrefixForm rFGatewayIPv6PrefixForm;

        #endregion

        #endregion

        #region properties

        /// <summary>
        /// Configuration document from the full constructor. FillTreeNodeByXmlNodeName reads the
        /// menu from its root element, and the RF helper classes also receive it. It stays null
        /// after the parameterless constructor, which leaves any XML-driven tree empty.
        /// </summary>
        private XMLConfig appConfig;
        private PrimeNodeStatusForm primeNodeStatusForm;
        private MeterStatusConfig meterStatusConfig;
        private SnmpSeverParameter snmpSeverParameter;
        private DcuResetForm dcuResetForm;
        private DetectPhaseForm detectPhaseForm;
        private DcuPlc485ControlForm dcuPlc485ControlForm;
        private DcuPinOutputForm dcuPinOutputForm;
        private DcuWatchDogTimerForm dcuWatchDogTimerForm;

        /// <summary>
        /// Designer component container. Dispose releases it only when it is not null, and nothing
        /// in this class assigns it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        // The concentrator is the base's meter, and its number shows in the base's status bar.
        private MeterClass m { get { return meter; } }
        /// <summary>
        /// Alias for the status bar label that SetDcuForm_Load fills with the device number.
        /// </summary>
        private ToolStripStatusLabel lblTittleDeviceSN { get { return sl_meter; } }
        /// <summary>
        /// Created with the field so that InitializeComponent can place it at y 588, just under the
        /// split container that is 584 pixels high, with a height of 52.
        /// </summary>
        private Panel panelBottom = new Panel();

        #endregion

        #region Constructors

        /// <summary>
        /// Form方法的引用处理
        /// </summary>
        public SetDcuForm()
        {
            // Constructor with no meter, operator or configuration, so appConfig stays null and an
            // XML-built tree receives no entries.
            InitializeComponent();
        }

        /// <summary>
        /// Working constructor. The base receives the meter, the DLMS operator and the
        /// configuration. The configuration is also kept in appConfig for the tree and the RF
        /// helper classes.
        /// </summary>
        public SetDcuForm(MeterClass _meter, BLL.DLMSOperator _dlmsoper, XMLConfig _treeconfig)
            : base(_meter, _dlmsoper, _treeconfig)
        {
            // Runs after base construction, so the tree view and split container it sizes and
            // hooks up already exist when InitializeComponent touches them.
            InitializeComponent();
            appConfig = _treeconfig;
            // FillTreeNode compares nodes against ShowType only when ShowType is not ST_No, so
            // setting ST_No here leaves the right-attribute filter off.
            showType = EN_ShowType.ST_No;
        }

        /// <summary>
        /// Load handler, hooked in InitializeComponent, and the order of its steps matters. The
        /// tree is filled first, so SaveOriginalTreeNodes sees the finished tree. Then the status
        /// label is set, and the language setup runs last over a form that already holds all its
        /// nodes and text.
        /// </summary>
        private void SetDcuForm_Load(object sender, EventArgs e)
        {
            FillTreeView();

            SaveOriginalTreeNodes();

            // m is not checked here. With a null meter, this line throws before the language setup
            // runs.
            lblTittleDeviceSN.Text = "Device No.:" + m.serialno;


            Global.InitFormLanguage(this);
        }

        #endregion

        #region Functions

        /// <summary>
        /// Picks one menu source in a fixed order. The MAC-only build wins over the Dolphin FCC
        /// build, which wins over a repeater device, then the Camel special load profile flag, and
        /// the ordinary SetDcu section comes last. For example, a repeater under the Dolphin FCC
        /// flag still gets the four fixed Dolphin entries, not the SetRepeater section.
        /// </summary>
        private void FillTreeView()
        {
            // Clearing first means a repeated call rebuilds the tree instead of appending a second
            // copy of every entry.
            treeView1.Nodes.Clear();
            if (Global.IsRoseVersion_CustomOnlySetMAC)
            {
                FillTreeNode_OnlyShowSetMAC(treeView1.Nodes);
            }
            else if (Global.IsDolphinFCCVersion)
            {
                FillTreeNode_DolphinFCC(treeView1.Nodes);
            }
            else if (m.DeviceType == EN_DeviceType.dt_Repeater)
            {
                FillTreeNodeByXmlNodeName("SetRepeater");
            }
            else if (Global.isCamelPrisaVexLoadProfileSpecial)
            {
                FillTreeNodeByXmlNodeName("SetDcu_CamelPrisaVex");
            }
            else
            {
                FillTreeNodeByXmlNodeName("SetDcu");
            }

            // Expanding every level shows nested entries without the user opening each parent.
            treeView1.ExpandAll();
        }

        /// <summary>
        /// Scans only the direct children of the configuration root. Every child whose name matches
        /// nodeName, ignoring case, adds all its child elements as top-level entries, so two
        /// matching sections both contribute. With no match, no configuration or no root, the tree
        /// stays empty.
        /// </summary>
        private void FillTreeNodeByXmlNodeName(string nodeName)
        {
            if (appConfig != null && appConfig.RootElement != null)
            {
                foreach (XmlNode xn in appConfig.RootElement.ChildNodes)
                {
                    if (xn.Name.Equals(nodeName, StringComparison.OrdinalIgnoreCase))
                    {
                        foreach (XmlNode itemxx in xn.ChildNodes)
                        {
                            // Each child goes through FillTreeNode, which skips anything that is
                            // not a node element. Comments or differently named elements in the
                            // section therefore add nothing.
                            FillTreeNode(itemxx, treeView1.Nodes);
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Single fixed entry for the MAC-only build. Its Tag is a boxed int, unlike the XML
        /// entries, whose Tag is a string; treeView1_AfterSelect converts both with
        /// Convert.ToInt32.
        /// </summary>
        private void FillTreeNode_OnlyShowSetMAC(TreeNodeCollection treenodes)
        {
            TreeNode subnode = new TreeNode("Set MAC");
            subnode.Tag = (int)EN_MethodType.DcuMacAddressSetup;
            subnode.ImageIndex = 2;
            subnode.SelectedImageIndex = 3;
            treenodes.Add(subnode);
        }

        /// <summary>
        /// Four fixed top-level entries for the Dolphin FCC build. They bypass FillTreeNode, so
        /// none of its right, project or licence filters apply to them.
        /// </summary>
        private void FillTreeNode_DolphinFCC(TreeNodeCollection treenodes)
        {
            TreeNode subnode = new TreeNode("Basic Info");
            subnode.Tag = (int)EN_MethodType.GetBasicStatus;
            subnode.ImageIndex = 2;
            subnode.SelectedImageIndex = 3;
            treenodes.Add(subnode);

            subnode = new TreeNode("Archive Management");
            subnode.Tag = (int)EN_MethodType.ArchiveManagement;
            subnode.ImageIndex = 2;
            subnode.SelectedImageIndex = 3;
            treenodes.Add(subnode);

            subnode = new TreeNode("RF Parameter");
            subnode.Tag = (int)EN_MethodType.SetRFParams;
            subnode.ImageIndex = 2;
            subnode.SelectedImageIndex = 3;
            treenodes.Add(subnode);

            subnode = new TreeNode("Upgrade Firmware");
            subnode.Tag = (int)EN_MethodType.UpgradeFirmware;
            subnode.ImageIndex = 2;
            subnode.SelectedImageIndex = 3;
            treenodes.Add(subnode);
        }

        /// <summary>
        /// Adds one XML node element, and recursively its children, to treenodes unless a filter
        /// drops it. A dropped node returns before its children are visited, so its whole subtree
        /// disappears from the menu. The number in the value attribute becomes the Tag that later
        /// picks the window through the method table.
        /// </summary>
        public void FillTreeNode(XmlNode tmpnode, TreeNodeCollection treenodes)
        {
            // The licence string is read again on every call, recursive ones included. A
            // SetDcuRight that is null still passes the != "" test, but the IsNullOrEmpty check
            // below then leaves the licence filter off.
            string hideNemu = "";
            if (Global.ProjectVersion == "Camel" && Global.CamelLicInfo != null && Global.CamelLicInfo.OperateAuth.DCUOperate.SetDcuRight != "")
            {
                hideNemu = Global.CamelLicInfo.OperateAuth.DCUOperate.SetDcuRight;
            }

            // Only elements named exactly "node" become entries; this test is case-sensitive,
            // unlike the section lookup. A null node, any other element, or a text node is
            // ignored.
            if (tmpnode == null || tmpnode.Name != "node")
                return;



            #region 一级目录
            // Without a name attribute there is no label, and the element and its children are
            // skipped.
            XmlAttribute xa = tmpnode.Attributes["name"];
            if (xa != null)
            {
                TreeNode subnode = new TreeNode(xa.Value);
                xa = tmpnode.Attributes["value"];
                // A node with a name but no value attribute is built but never added, so neither
                // it nor its children appear.
                if (xa != null)
                {
                    string type = xa.Value;
                    xa = tmpnode.Attributes["right"];
                    EN_ShowType newShowType = EN_ShowType.ST_All;
                    // Maps the right attribute to a show type. An absent or empty right, or "RW",
                    // gives ST_All; "R" gives ST_Read; "W" gives ST_Set; "No" gives ST_No; any
                    // other text keeps the ST_All default.
                    if (xa == null || xa.Value == "RW" || xa.Value == "")
                    {
                        newShowType = EN_ShowType.ST_All;
                    }
                    else if (xa.Value == "R")
                    {
                        newShowType = EN_ShowType.ST_Read;
                    }
                    else if (xa.Value == "W")
                    {
                        newShowType = EN_ShowType.ST_Set;
                    }
                    else if (xa.Value == "No")
                    {
                        newShowType = EN_ShowType.ST_No;
                    }

                    // When a show type is in force, only nodes whose right maps to that same type
                    // stay. For example, with ShowType at ST_Read, a node with right "RW" maps to
                    // ST_All and is dropped together with its children, while a node with right
                    // "R" stays.
                    if (ShowType != EN_ShowType.ST_No && newShowType != ShowType)
                    {
                        return;
                    }

                    // Outside the Cusk build these three type numbers are taken out of the menu.
                    // Every type test here is an exact string match, so a value written as "066"
                    // would not be caught.
                    if (!Global.IsCuskVersion)
                    {
                        if (type.Equals("66") || type.Equals("210") || type.Equals("67"))
                        {
                            return;
                        }
                    }
                    // In Rose builds other than Rose02, seven type numbers are kept out of the
                    // menu.
                    if (Global.IsRoseVersion && !Global.IsRoseVersion_Rose02)
                    {
                        if (type.Equals("33") || type.Equals("11") || type.Equals("22") || type.Equals("9")
                             || type.Equals("29") || type.Equals("48") || type.Equals("49")
                            )
                        {
                            return;
                        }
                    }


                    // The Rose02 build drops its own set of seventeen type numbers, some of which
                    // also appear in the seven above. The two blocks test Rose02 in opposite ways,
                    // so at most one of them applies.
                    if (Global.IsRoseVersion && Global.IsRoseVersion_Rose02)
                    {
                        if (
                            type.Equals("48") ||
                            type.Equals("18") ||
                            type.Equals("25") ||
                            type.Equals("11") ||
                            type.Equals("45") ||
                            type.Equals("26") ||
                            type.Equals("28") ||
                            type.Equals("40") ||
                            type.Equals("2") ||
                            type.Equals("9") ||
                            type.Equals("43") ||
                            type.Equals("46") ||
                            type.Equals("22") ||
                            type.Equals("14") ||
                            type.Equals("33") ||
                            type.Equals("30") ||
                            type.Equals("27")
                            )
                        {
                            return;
                        }


                    }
                    // For Camel with a licence string, the split list acts as the set of types
                    // allowed to show: any node whose type is not in it is dropped. For example,
                    // with "5,7", a node of type 7 that is not a first child shows and one of type
                    // 6 does not. Pieces are not trimmed, so "5, 7" yields " 7", and type 7 is
                    // then dropped.
                    if (Global.ProjectVersion == "Camel" && !string.IsNullOrEmpty(hideNemu))
                    {
                        // RemoveEmptyEntries discards the empty pieces left by doubled or trailing
                        // commas, so "5,,7," gives just "5" and "7".
                        List<string> hideTypes = hideNemu.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList();
                        // The first child of its parent is removed from the list here, so the
                        // check below then drops it. The exception is a parent named
                        // "SetDcu_CamelPrisaVex". List.Remove deletes only one occurrence, so a
                        // type listed twice in the right string still shows.
                        if (tmpnode == tmpnode.ParentNode.FirstChild && tmpnode.ParentNode.Name != "SetDcu_CamelPrisaVex")//第一个一级目录
                        {
                            hideTypes.Remove(type);
                        }
                        if (!hideTypes.Contains(type))
                        {
                            return;
                        }
                    }



                    // The Tag keeps the value text as a string. It must hold an integer for the
                    // selection handler to convert it.
                    subnode.Tag = type;
                    subnode.ImageIndex = 2;
                    subnode.SelectedImageIndex = 3;
                    // Image indexes 2 and 3 are the same pair the fixed entries use, one for the
                    // normal state and one for the selected state.
                    treenodes.Add(subnode);

                    // Children are added under the new entry, and every filter above applies again
                    // at each level.
                    foreach (XmlNode item in tmpnode.ChildNodes)
                    {
                        FillTreeNode(item, subnode.Nodes);
                    }
                }
            }
            #endregion
        }

        /// <summary>
        /// Fills the base's method table with one delegate per method type number. A tree entry
        /// whose Tag matches none of these keys opens nothing when selected. If the table is null,
        /// nothing is registered and DoDicMethod does nothing.
        /// </summary>
        protected override void InitMethodList()
        {
            if (methodHashtable != null)
            {
                // Only the Tag number decides which entry runs. The label shown in the tree plays
                // no part, so renaming a node in the XML does not change the window it opens.
                methodHashtable.Add((int)EN_MethodType.SetDateTime, new MethodEvent(ShowDateTimeSetup));
                methodHashtable.Add((int)EN_MethodType.PowerFilterSetup, new MethodEvent(ShowFilterForm));
                methodHashtable.Add((int)EN_MethodType.ArchiveManagement, new MethodEvent(ShowArchiveManagementForm));
                methodHashtable.Add((int)EN_MethodType.HDLCSetup, new MethodEvent(ShowHDLCSetupForm));
                methodHashtable.Add((int)EN_MethodType.GPRSParamSetup, new MethodEvent(ShowGPRSParamForm));
                methodHashtable.Add((int)EN_MethodType.EventPollInterval, new MethodEvent(ShowEventPollIntervalForm));
                methodHashtable.Add((int)EN_MethodType.SetDcu, new MethodEvent(ShowOtherParamForm));
                methodHashtable.Add((int)EN_MethodType.UpgradeFirmware, new MethodEvent(ShowUpgradeFirmwareForm));
                methodHashtable.Add((int)EN_MethodType.DcuDebug, new MethodEvent(ShowDcuDebugForm));
                methodHashtable.Add((int)EN_MethodType.AutoConnect, new MethodEvent(ShowAutoConnectForm));
                methodHashtable.Add((int)EN_MethodType.PrimeOnlineNodeForm, new MethodEvent(ShowPrimeOnlineNodeForm));
                methodHashtable.Add((int)EN_MethodType.SetIPv4Eth0, new MethodEvent(ShowIPv4SetupForm_Eth0));
                methodHashtable.Add((int)EN_MethodType.GPRSDialupSetup, new MethodEvent(ShowGPRSDialupSetupForm));
                methodHashtable.Add((int)EN_MethodType.ListenPort, new MethodEvent(ShowListenPortForm));
                methodHashtable.Add((int)EN_MethodType.TCPParams, new MethodEvent(ShowTCPParamsForm));
                methodHashtable.Add((int)EN_MethodType.SetRFParams, new MethodEvent(ShowRFParamsForm));
                methodHashtable.Add((int)EN_MethodType.G3NodeList, new MethodEvent(ShowG3NodeListForm));
                methodHashtable.Add((int)EN_MethodType.G3DDRPath, new MethodEvent(ShowG3PathForm));
                methodHashtable.Add((int)EN_MethodType.SftpSetUp, new MethodEvent(ShowSftpServerSetForm));
                methodHashtable.Add((int)EN_MethodType.QuickSet, new MethodEvent(ShowQuickSetForm));
                methodHashtable.Add((int)EN_MethodType.G3OtherParameters, new MethodEvent(ShowG3ParametersForm));
                methodHashtable.Add((int)EN_MethodType.LogSet, new MethodEvent(ShowDcuLogTimeSetForm));
                methodHashtable.Add((int)EN_MethodType.HdlcParameters, new MethodEvent(ShowHdlcParametersForm));
                methodHashtable.Add((int)EN_MethodType.HdlcNodeList, new MethodEvent(ShowHdlcNodeListForm));
                methodHashtable.Add((int)EN_MethodType.SetG3Blacklist, new MethodEvent(ShowG3BlackListForm));
                methodHashtable.Add((int)EN_MethodType.MeterDataParam, new MethodEvent(ShowMeterDataStoreParamForm));
                methodHashtable.Add((int)EN_MethodType.DcuOther2, new MethodEvent(ShowDcuOther2Form));
                methodHashtable.Add((int)EN_MethodType.DeleteReportMeter, new MethodEvent(ShowDeleteReportMeterForm));
                methodHashtable.Add((int)EN_MethodType.DcuMacAddressSetup, new MethodEvent(ShowDcuMacSetForm));
                methodHashtable.Add((int)EN_MethodType.ModemConfig, new MethodEvent(ShowModemConfigurationForm));
                methodHashtable.Add((int)EN_MethodType.DidoStatus, new MethodEvent(ShowdidoStatusForm));
                methodHashtable.Add((int)EN_MethodType.GetBasicStatus, new MethodEvent(ShowBasicStatus));
                methodHashtable.Add((int)EN_MethodType.SetRFNodeParams, new MethodEvent(ShowRFNodeParamsForm));
                methodHashtable.Add((int)EN_MethodType.SetRFStatusWord, new MethodEvent(ShowRFStatusWordForm));
                methodHashtable.Add((int)EN_MethodType.SetRFReadIDbySelf, new MethodEvent(ShowRFReadIDbySelfForm));
                methodHashtable.Add((int)EN_MethodType.SetRFNormalEvent, new MethodEvent(ShowRFEventForm_Normal));
                methodHashtable.Add((int)EN_MethodType.SetRFTimeChangedEvent, new MethodEvent(ShowRFEventForm_TimeChanged));
                methodHashtable.Add((int)EN_MethodType.PrimePibForm, new MethodEvent(ShowPrimePibForm));
                methodHashtable.Add((int)EN_MethodType.PrimeNodeListForm, new MethodEvent(ShowPrimeNodeListForm));
                methodHashtable.Add((int)EN_MethodType.SimInfoForm, new MethodEvent(ShowSimInfoForm));
                methodHashtable.Add((int)EN_MethodType.SetIPv4GPRS, new MethodEvent(ShowIPv4SetupForm_GPRS));
                methodHashtable.Add((int)EN_MethodType.SetIPv4Eth1, new MethodEvent(ShowIPv4SetupForm_Eth1));
                methodHashtable.Add((int)EN_MethodType.TcpUdpSetupForm_GPRS, new MethodEvent(ShowTcpUdpSetupForm_GPRS));
                methodHashtable.Add((int)EN_MethodType.TcpUdpSetupForm_Eth0, new MethodEvent(ShowTcpUdpSetupForm_Eth0));
                methodHashtable.Add((int)EN_MethodType.TcpUdpSetupForm_Eth1, new MethodEvent(ShowTcpUdpSetupForm_Eth1));
                methodHashtable.Add((int)EN_MethodType.MacAddForm_Eth0, new MethodEvent(ShowMacAddressSetupForm_Eth0));
                methodHashtable.Add((int)EN_MethodType.MacAddForm_Eth1, new MethodEvent(ShowMacAddressSetupForm_Eth1));
                methodHashtable.Add((int)EN_MethodType.MacAddForm_Br01, new MethodEvent(ShowMacAddressSetupForm_Br01));
                methodHashtable.Add((int)EN_MethodType.RFGatewayIPv6PrefixForm, new MethodEvent(ShowRFGatewayIPv6PrefixForm));
                //白名单
                methodHashtable.Add((int)EN_MethodType.CamelIPWhiteList, new MethodEvent(ShowCamelWhiteListForm));

                // The six period keys point to six separate Show methods, each bound to its own
                // profile field and OBIS string.
                methodHashtable.Add((int)EN_MethodType.MeterReadingPeriodForm_LoadProfile, new MethodEvent(ShowMeterReadingPeriodForm_LoadProfile));
                methodHashtable.Add((int)EN_MethodType.MeterReadingPeriodForm_EnergyProfile, new MethodEvent(ShowMeterReadingPeriodForm_EnergyProfile));
                methodHashtable.Add((int)EN_MethodType.MeterReadingPeriodForm_MonthlyBilling, new MethodEvent(ShowMeterReadingPeriodForm_MonthlyBilling));
                methodHashtable.Add((int)EN_MethodType.MeterReadingPeriodForm_EventProfile, new MethodEvent(ShowMeterReadingPeriodForm_EventProfile));
                methodHashtable.Add((int)EN_MethodType.MeterReadingPeriodForm_InstantaneousValueProfile, new MethodEvent(ShowMeterReadingPeriodForm_InstantaneousValueProfile));
                methodHashtable.Add((int)EN_MethodType.MeterReadingPeriodForm_AverageVoltagesAndCurrentsProfile, new MethodEvent(ShowMeterReadingPeriodForm_AverageVoltagesAndCurrentsProfile));
                //APN1
                methodHashtable.Add((int)EN_MethodType.MasterGPRSCardForm, new MethodEvent(ShowMasterCardForm));
                //APN2
                methodHashtable.Add((int)EN_MethodType.SubGPRSCardForm, new MethodEvent(ShowSubCardForm));
                
                methodHashtable.Add((int)EN_MethodType.IamgeTransformForm, new MethodEvent(ShowImageTransferForm));

                methodHashtable.Add((int)EN_MethodType.CamelSimInfoForm, new MethodEvent(ShowCamelSimInfoForm));
                methodHashtable.Add((int)EN_MethodType.PrimeNodeStatusForm, new MethodEvent(ShowPrimeNodeStatusForm));
                methodHashtable.Add((int)EN_MethodType.MeterStatusConfigForm, new MethodEvent(ShowMeterStatusConfigForm));
                methodHashtable.Add((int)EN_MethodType.SnmpSeverParameter, new MethodEvent(ShowSnmpSeverParameter));
                methodHashtable.Add((int)EN_MethodType.GprsDialupSetupForm_camelMainForm, new MethodEvent(ShowGprsDialupSetupForm_camelMainForm));
                methodHashtable.Add((int)EN_MethodType.GprsDialupSetupForm_camelSlaveForm, new MethodEvent(ShowGprsDialupSetupForm_camelSlaveForm));
                methodHashtable.Add((int)EN_MethodType.G3TopologyInfoForm, new MethodEvent(ShowG3TopologyInfoForm));
                methodHashtable.Add((int)EN_MethodType.G3TopologyInfoForm_Ex, new MethodEvent(ShowG3TopologyInfoExForm));
                methodHashtable.Add((int)EN_MethodType.DcuResetForm, new MethodEvent(ShowDcuResetForm));
                methodHashtable.Add((int)EN_MethodType.WatchDogTimerForm, new MethodEvent(ShowWatchDogTimerForm));
                methodHashtable.Add((int)EN_MethodType.G3GetReportListForm, new MethodEvent(ShowG3GetReportListForm));
            }
        }

        /// <summary>
        /// 显示DCU的基本状态
        /// </summary>
        public void ShowBasicStatus()
        {
            // First half of the shared pattern: a live instance is reused. BringToFront here takes
            // the form as an argument, and the early return skips the language setup, which that
            // instance already received when it was built.
            if (basicStatusForm != null && !basicStatusForm.IsDisposed)
            {
                BringToFront(basicStatusForm);
                return;
            }
            // Second half of the pattern. The New helper builds the window and registers it
            // through SetForm, ShowForm displays it, and the language setup is applied after it is
            // shown.
            NewBasicStatusForm();
            ShowForm(basicStatusForm);
            Global.InitFormLanguage(basicStatusForm);
        }

        private void NewBasicStatusForm()
        {
            if (m != null)
            {
                // The explicit cast to DeviceClass throws when the meter is some other type. When
                // reached from the tree, DoDicMethod catches that and shows the message. With m
                // null, the field keeps its previous value.
                basicStatusForm = new BasicStatusForm(dlmsOper, (DeviceClass)m);
                SetForm(basicStatusForm);
            }
        }


        private void ShowQuickSetForm()
        {
            if (quickSetAndUpgradeForm != null && !quickSetAndUpgradeForm.IsDisposed)
            {
                BringToFront(quickSetAndUpgradeForm);
                return;
            }
            NewQuickSetForm();
            ShowForm(quickSetAndUpgradeForm);
            Global.InitFormLanguage(quickSetAndUpgradeForm);
        }

        private void NewQuickSetForm()
        {
            // Built from the DLMS operator alone, not the meter, like most of the G3, HDLC, SFTP
            // and PRIME windows below.
            quickSetAndUpgradeForm = new QuickSetandUpgrade(dlmsOper);
            SetForm(quickSetAndUpgradeForm);
        }

        private void ShowG3ParametersForm()
        {
            if (g3ParametersForm != null && !g3ParametersForm.IsDisposed)
            {
                BringToFront(g3ParametersForm);
                return;
            }
            NewG3ParametersForm();
            ShowForm(g3ParametersForm);
            Global.InitFormLanguage(g3ParametersForm);
        }

        private void NewG3ParametersForm()
        {
            g3ParametersForm = new G3ParmetersForm(dlmsOper);
            SetForm(g3ParametersForm);
        }

        private void ShowSftpServerSetForm()
        {
            if (sftpServerSetForm != null && !sftpServerSetForm.IsDisposed)
            {
                BringToFront(sftpServerSetForm);
                return;
            }
            NewSftpServerSetForm();
            ShowForm(sftpServerSetForm);
            Global.InitFormLanguage(sftpServerSetForm);
        }

        private void NewSftpServerSetForm()
        {
            sftpServerSetForm = new SftpServerSetForm(dlmsOper);
            SetForm(sftpServerSetForm);
        }

        private void ShowG3NodeListForm()
        {
            if (g3NodeListForm != null && !g3NodeListForm.IsDisposed)
            {
                BringToFront(g3NodeListForm);
                return;
            }
            NewG3NodeListForm();
            ShowForm(g3NodeListForm);
            Global.InitFormLanguage(g3NodeListForm);
        }
        /// <summary>
        /// The G3 report list window has its own field and New helper, separate from the G3 node
        /// list window, so both can be open together.
        /// </summary>
        private void ShowG3GetReportListForm()
        {
            if (g3GetReportListForm != null && !g3GetReportListForm.IsDisposed)
            {
                BringToFront(g3GetReportListForm);
                return;
            }
            NewG3GetReportListForm();
            ShowForm(g3GetReportListForm);
            Global.InitFormLanguage(g3GetReportListForm);
        }
        private void ShowHdlcNodeListForm()
        {
            if (hdlcNodeListForm != null && !hdlcNodeListForm.IsDisposed)
            {
                BringToFront(hdlcNodeListForm);
                return;
            }
            NewHdlcNodeListForm();
            ShowForm(hdlcNodeListForm);
            Global.InitFormLanguage(hdlcNodeListForm);
        }

        private void NewHdlcNodeListForm()
        {
            hdlcNodeListForm = new HdlcNodeListForm(dlmsOper);
            SetForm(hdlcNodeListForm);
        }

        private void ShowG3BlackListForm()
        {
            if (g3BlackListForm != null && !g3BlackListForm.IsDisposed)
            {
                BringToFront(g3BlackListForm);
                return;
            }
            NewG3BlackListForm();
            ShowForm(g3BlackListForm);
            Global.InitFormLanguage(g3BlackListForm);
        }

        private void NewG3BlackListForm()
        {
            g3BlackListForm = new G3BlackListForm(dlmsOper);
            SetForm(g3BlackListForm);
        }

        /// <summary>
        /// Two topology windows, the plain one and the Ex one, each kept in its own field with its
        /// own New helper.
        /// </summary>
        private void ShowG3TopologyInfoForm()
        {
            if (g3TopologyInfoForm != null && !g3TopologyInfoForm.IsDisposed)
            {
                BringToFront(g3TopologyInfoForm);
                return;
            }
            NewG3TopologyInfoForm();
            ShowForm(g3TopologyInfoForm);
            Global.InitFormLanguage(g3TopologyInfoForm);
        }

        private void NewG3TopologyInfoForm()
        {
            g3TopologyInfoForm = new G3TopologyInfoForm(dlmsOper);
            SetForm(g3TopologyInfoForm);
        }
        private void ShowG3TopologyInfoExForm()
        {
            if (g3TopologyInfoExForm != null && !g3TopologyInfoExForm.IsDisposed)
            {
                BringToFront(g3TopologyInfoExForm);
                return;
            }
            NewG3TopologyInfoExForm();
            ShowForm(g3TopologyInfoExForm);
            Global.InitFormLanguage(g3TopologyInfoExForm);
        }

        private void NewG3TopologyInfoExForm()
        {
            g3TopologyInfoExForm = new G3TopologyInfoExForm(dlmsOper);
            SetForm(g3TopologyInfoExForm);
        }

        private void ShowMeterDataStoreParamForm()
        {
            if (meterDataStoreParamForm != null && !meterDataStoreParamForm.IsDisposed)
            {
                BringToFront(meterDataStoreParamForm);
                return;
            }
            NewMeterDataStoreParamForm();
            ShowForm(meterDataStoreParamForm);
            Global.InitFormLanguage(meterDataStoreParamForm);
        }

        private void NewMeterDataStoreParamForm()
        {
            meterDataStoreParamForm = new MeterDataStoreParamForm(dlmsOper);
            SetForm(meterDataStoreParamForm);
        }

        private void ShowDeleteReportMeterForm()
        {
            if (deleteReportMeterForm != null && !deleteReportMeterForm.IsDisposed)
            {
                BringToFront(deleteReportMeterForm);
                return;
            }
            NewDeleteReportMeterForm();
            ShowForm(deleteReportMeterForm);
            Global.InitFormLanguage(deleteReportMeterForm);
        }

        private void NewDeleteReportMeterForm()
        {
            deleteReportMeterForm = new DeleteReportMeterForm(dlmsOper);
            SetForm(deleteReportMeterForm);
        }

        /// <summary>
        /// This MAC entry opens DcuMacSetForm, built from the operator only. The per-interface MAC
        /// windows further down are different objects in different fields.
        /// </summary>
        private void ShowDcuMacSetForm()
        {
            if (dcuMacSetForm != null && !dcuMacSetForm.IsDisposed)
            {
                BringToFront(dcuMacSetForm);
                return;
            }
            NewDcuMacSetForm();
            ShowForm(dcuMacSetForm);
            Global.InitFormLanguage(dcuMacSetForm);
        }

        private void NewDcuMacSetForm()
        {
            dcuMacSetForm = new DcuMacSetForm(dlmsOper);
            SetForm(dcuMacSetForm);
        }

        private void ShowModemConfigurationForm()
        {
            if (modemConfigurationForm != null && !modemConfigurationForm.IsDisposed)
            {
                BringToFront(modemConfigurationForm);
                return;
            }
            NewModemConfigurationForm();
            ShowForm(modemConfigurationForm);
            Global.InitFormLanguage(modemConfigurationForm);
        }

        private void NewModemConfigurationForm()
        {
            // The modem class is built with null in place of the meter and a fixed OBIS string,
            // then wrapped in the form together with the operator.
            ModemConfiguratioClass cls = new ModemConfiguratioClass(null, "0000020000FF");
            modemConfigurationForm = new ModemConfigurationForm(cls, dlmsOper);
            SetForm(modemConfigurationForm);
        }

        private void ShowdidoStatusForm()
        {
            if (didoStatusForm != null && !didoStatusForm.IsDisposed)
            {
                BringToFront(didoStatusForm);
                return;
            }
            NewdidoStatusForm();
            ShowForm(didoStatusForm);
            Global.InitFormLanguage(didoStatusForm);
        }

        private void NewdidoStatusForm()
        {
            // Describes one status register by hand: an OBIS string, attribute 2, class 1 and an
            // unsigned register type. The chained assignment sets both oBis and OBIS to the same
            // string.
            NormaStatusWordClass statusCls = new NormaStatusWordClass();
            statusCls.oBis = statusCls.OBIS = "0000600300FF";
            statusCls.AttrIndex = 0x02;
            statusCls.ClassID = 0x01;
            statusCls.registerType = RegisterType.Unsigned;
            // Builds two groups: group 0 named "Do" and group 1 named "Di", each with eight bit
            // records.
            for (int i = 0; i < 2; i++)
            {
                StatusWordsListClass statuslistitem = new StatusWordsListClass();
                if (i == 0)
                {
                    statuslistitem.Name = "Do";
                }
                else if (i == 1)
                {
                    statuslistitem.Name = "Di";
                }
                statuslistitem.listStateWordRec = new List<StateWordRec>();
                for (int j = 0; j < 0x08; j++)
                {
                    StateWordRec rec = new StateWordRec();
                    // Bits are numbered across both groups as i * 8 + j, so Do covers bits 0 to 7
                    // and Di covers bits 8 to 15. For example, i = 1 and j = 2 give bit 10, named
                    // "Di3", since the names count from 1.
                    rec.Bit = Convert.ToByte(i * 8 + j);
                    if (i == 0)
                    {
                        rec.Name = "Do" + (j + 1);
                    }
                    else if (i == 1)
                    {
                        rec.Name = "Di" + (j + 1);
                    }
                    // Every bit starts at the Global.C_Default value.
                    rec.Value = Global.C_Default;
                    statuslistitem.listStateWordRec.Add(rec);
                }
                // Groups are appended in order, Do before Di. lstStatusWordsList is used here
                // without being created, so NormaStatusWordClass has to provide it.
                statusCls.lstStatusWordsList.Add(statuslistitem);
            }

            didoStatusForm = new NormaStatusWordForm(dlmsOper, statusCls);
            SetForm(didoStatusForm);
        }

        private void ShowDcuOther2Form()
        {
            if (dcuOther2Form != null && !dcuOther2Form.IsDisposed)
            {
                BringToFront(dcuOther2Form);
                return;
            }
            NewDcuOther2Form();
            ShowForm(dcuOther2Form);
            Global.InitFormLanguage(dcuOther2Form);
        }
        private void NewDcuOther2Form()
        {
            dcuOther2Form = new DcuOther2Form(dlmsOper);
            SetForm(dcuOther2Form);
        }
        private void ShowHdlcParametersForm()
        {
            if (hdlcParametersForm != null && !hdlcParametersForm.IsDisposed)
            {
                BringToFront(hdlcParametersForm);
                return;
            }
            NewHdlcParametersForm();
            ShowForm(hdlcParametersForm);
            Global.InitFormLanguage(hdlcParametersForm);
        }

        private void NewHdlcParametersForm()
        {
            hdlcParametersForm = new HdlcParametersForm(dlmsOper);
            SetForm(hdlcParametersForm);
        }

        private void ShowG3PathForm()
        {
            if (g3PathForm != null && !g3PathForm.IsDisposed)
            {
                BringToFront(g3PathForm);
                return;
            }
            NewG3PathForm();
            ShowForm(g3PathForm);
            Global.InitFormLanguage(g3PathForm);
        }

        private void NewG3PathForm()
        {
            g3PathForm = new G3PathForm(dlmsOper);
            SetForm(g3PathForm);
        }

        private void NewG3NodeListForm()
        {
            g3NodeListForm = new G3NodeListForm(dlmsOper);
            SetForm(g3NodeListForm);
        }

        private void NewG3GetReportListForm()
        {
            g3GetReportListForm = new G3GetReportListForm(dlmsOper);
            SetForm(g3GetReportListForm);
        }
        private void ShowRFParamsForm()
        {
            if (rFParamsForm != null && !rFParamsForm.IsDisposed)
            {
                BringToFront(rFParamsForm);
                return;
            }
            NewRFParamsForm();
            ShowForm(rFParamsForm);
            Global.InitFormLanguage(rFParamsForm);
        }

        private void NewRFParamsForm()
        {
            rFParamsForm = new RFParamsForm(dlmsOper);
            SetForm(rFParamsForm);
        }

        private void ShowRFNodeParamsForm()
        {
            if (rFNodeParamsForm != null && !rFNodeParamsForm.IsDisposed)
            {
                BringToFront(rFNodeParamsForm);
                return;
            }
            NewRFNodeParamsForm();
            ShowForm(rFNodeParamsForm);
            Global.InitFormLanguage(rFNodeParamsForm);
        }

        private void NewRFNodeParamsForm()
        {
            // m.DeviceType is read without a null check, so this helper throws when no meter is
            // set. DoDicMethod catches the exception when the call comes from the tree.
            rFNodeParamsForm = new RFNodeParamsForm(dlmsOper, m.DeviceType);
            SetForm(rFNodeParamsForm);
        }

        private void ShowRFStatusWordForm()
        {
            if (rFStatusWordForm != null && !rFStatusWordForm.IsDisposed)
            {
                BringToFront(rFStatusWordForm);
                return;
            }
            NewRFStatusWordForm();
            ShowForm(rFStatusWordForm);
            Global.InitFormLanguage(rFStatusWordForm);
        }

        private void NewRFStatusWordForm()
        {
            // The status word class is built from the meter and the configuration, so its contents
            // depend on appConfig. Each call makes a new instance.
            RFStatusWordClass cls = new RFStatusWordClass(m, appConfig);
            rFStatusWordForm = new RFStatusWordForm(dlmsOper, cls, m.DeviceType);
            SetForm(rFStatusWordForm);
        }
        private void ShowRFReadIDbySelfForm()
        {
            if (rFReadIDbySelfForm != null && !rFReadIDbySelfForm.IsDisposed)
            {
                BringToFront(rFReadIDbySelfForm);
                return;
            }
            NewRFReadIDbySelfForm();
            ShowForm(rFReadIDbySelfForm);
            Global.InitFormLanguage(rFReadIDbySelfForm);
        }

        private void NewRFReadIDbySelfForm()
        {
            RFReadIDbySelfClass cls = new RFReadIDbySelfClass(m, appConfig);
            rFReadIDbySelfForm = new RFReadIDbySelfForm(dlmsOper, cls, m.DeviceType);
            SetForm(rFReadIDbySelfForm);
        }
        private void ShowRFEventForm_TimeChanged()
        {
            if (rFEventForm_TimeChanged != null && !rFEventForm_TimeChanged.IsDisposed)
            {
                BringToFront(rFEventForm_TimeChanged);
                return;
            }
            NewRFEventForm_TimeChanged();
            ShowForm(rFEventForm_TimeChanged);
            Global.InitFormLanguage(rFEventForm_TimeChanged);
        }

        private void NewRFEventForm_TimeChanged()
        {
            // Both RF event windows and the read-ID window are built on RFReadIDbySelfClass, each
            // with its own new instance, and all three receive the device type.
            RFReadIDbySelfClass cls = new RFReadIDbySelfClass(m, appConfig);
            rFEventForm_TimeChanged = new RFEventForm_TimeChanged(dlmsOper, cls, m.DeviceType);
            SetForm(rFEventForm_TimeChanged);
        }

        private void ShowRFEventForm_Normal()
        {
            if (rFEventForm_Normal != null && !rFEventForm_Normal.IsDisposed)
            {
                BringToFront(rFEventForm_Normal);
                return;
            }
            NewRFEventForm_Normal();
            ShowForm(rFEventForm_Normal);
            Global.InitFormLanguage(rFEventForm_Normal);
        }

        private void NewRFEventForm_Normal()
        {
            RFReadIDbySelfClass cls = new RFReadIDbySelfClass(m, appConfig);
            rFEventForm_Normal = new RFEventForm_Normal(dlmsOper, cls, m.DeviceType);
            SetForm(rFEventForm_Normal);
        }

        private void ShowPrimePibForm()
        {
            if (primePibForm != null && !primePibForm.IsDisposed)
            {
                BringToFront(primePibForm);
                return;
            }
            NewPrimePibForm();
            ShowForm(primePibForm);
            Global.InitFormLanguage(primePibForm);
        }

        private void NewPrimePibForm()
        {
            primePibForm = new PrimePibForm(dlmsOper);
            SetForm(primePibForm);
        }

        private void ShowPrimeNodeListForm()
        {
            if (primeNodeListForm != null && !primeNodeListForm.IsDisposed)
            {
                BringToFront(primeNodeListForm);
                return;
            }
            NewPrimeNodeListForm();
            ShowForm(primeNodeListForm);
            Global.InitFormLanguage(primeNodeListForm);
        }

        private void NewPrimeNodeListForm()
        {
            primeNodeListForm = new PrimeNodeListForm(dlmsOper);
            SetForm(primeNodeListForm);
        }

        private void ShowMeterStatusConfigForm()
        {
            if (meterStatusConfig != null && !meterStatusConfig.IsDisposed)
            {
                BringToFront(meterStatusConfig);
                return;
            }
            NewMeterStatusConfigForm();
            ShowForm(meterStatusConfig);
            Global.InitFormLanguage(meterStatusConfig);
        }
        private void NewMeterStatusConfigForm()
        {
            meterStatusConfig = new MeterStatusConfig(dlmsOper);
            SetForm(meterStatusConfig);
        }

        private void ShowSnmpSeverParameter()
        {
            if (snmpSeverParameter != null && !snmpSeverParameter.IsDisposed)
            {
                BringToFront(snmpSeverParameter);
                return;
            }
            NewSnmpSeverParameter();
            ShowForm(snmpSeverParameter);
            Global.InitFormLanguage(snmpSeverParameter);
        }
        private void NewSnmpSeverParameter()
        {
            snmpSeverParameter = new SnmpSeverParameter(dlmsOper);
            SetForm(snmpSeverParameter);
        }

        private void ShowPrimeNodeStatusForm()
        {
            if (primeNodeStatusForm != null && !primeNodeStatusForm.IsDisposed)
            {
                BringToFront(primeNodeStatusForm);
                return;
            }
            NewPrimeNodeStatusForm();
            ShowForm(primeNodeStatusForm);
            Global.InitFormLanguage(primeNodeStatusForm);
        }

        private void NewPrimeNodeStatusForm()
        {
            primeNodeStatusForm = new PrimeNodeStatusForm(dlmsOper);
            SetForm(primeNodeStatusForm);
        }



        private void ShowRFGatewayIPv6PrefixForm()
        {
            if (rFGatewayIPv6PrefixForm != null && !rFGatewayIPv6PrefixForm.IsDisposed)
            {
                BringToFront(rFGatewayIPv6PrefixForm);
                return;
            }
            NewRFGatewayIPv6PrefixForm();
            ShowForm(rFGatewayIPv6PrefixForm);
            Global.InitFormLanguage(rFGatewayIPv6PrefixForm);
        }

        private void NewRFGatewayIPv6PrefixForm()
        {
            rFGatewayIPv6PrefixForm = new RFGatewayIPv6PrefixForm(dlmsOper);
            SetForm(rFGatewayIPv6PrefixForm);
        }








        private void ShowSimInfoForm()
        {
            if (simInfoForm != null && !simInfoForm.IsDisposed)
            {
                BringToFront(simInfoForm);
                return;
            }
            NewSimInfoForm();
            ShowForm(simInfoForm);
            Global.InitFormLanguage(simInfoForm);
        }

        private void NewSimInfoForm()
        {
            simInfoForm = new SimInfoForm(dlmsOper);
            SetForm(simInfoForm);
        }

        private void ShowCamelSimInfoForm()
        {
            if (camelSimInfoForm != null && !camelSimInfoForm.IsDisposed)
            {
                BringToFront(camelSimInfoForm);
                return;
            }
            NewCamelSimInfoForm();
            ShowForm(camelSimInfoForm);
            Global.InitFormLanguage(camelSimInfoForm);
        }

        private void NewCamelSimInfoForm()
        {
            camelSimInfoForm = new CamelSimInfoForm(dlmsOper);
            SetForm(camelSimInfoForm);
        }


        /// <summary>
        /// The GPRS entry targets a different object per project. Camel uses the 0.0.25.1.0.255
        /// setup titled 4GLTE; other projects use the 0.3.25.1.0.255 one titled GPRS. Each hex
        /// string holds the six values of the dotted code in its title, written in hex, so 19 hex
        /// is 25.
        /// </summary>
        private void ShowIPv4SetupForm_GPRS()
        {
            if (Global.ProjectVersion == "Camel")
            {
                ShowIPv4SetupForm("0000190100FF", "4GLTE IPv4 setup (0.0.25.1.0.255)", ref iPv4SetupForm_GPRS);
            }
            else
            {
                ShowIPv4SetupForm("0003190100FF", "GPRS IPv4 setup (0.3.25.1.0.255)", ref iPv4SetupForm_GPRS);
            }
        }

        /// <summary>
        /// Eth0 and Eth1 use the same codes in every project; only the GPRS wrapper depends on
        /// Global.ProjectVersion.
        /// </summary>
        private void ShowIPv4SetupForm_Eth0()
        {
            ShowIPv4SetupForm("0004190100FF", "Eth0 IPv4 setup (0.4.25.1.0.255)", ref iPv4SetupForm_Eth0);
        }

        private void ShowIPv4SetupForm_Eth1()
        {
            ShowIPv4SetupForm("0005190100FF", "Eth1 IPv4 setup (0.5.25.1.0.255)", ref iPv4SetupForm_Eth1);
        }

        /// <summary>
        /// Shared by the three IPv4 entries. Both the reuse check and the creation act on the
        /// caller's field, so GPRS, Eth0 and Eth1 each keep a separate window.
        /// </summary>
        private void ShowIPv4SetupForm(String obisHex, String FormText, ref IPv4SetupForm iPv4SetupForm)
        {
            if (iPv4SetupForm != null && !iPv4SetupForm.IsDisposed)
            {
                BringToFront(iPv4SetupForm);
                return;
            }
            // Passed by ref so the new window lands in the caller's field. By value, the field
            // would stay null, and every selection would build another window.
            NewIPv4SetupForm(obisHex, FormText, ref iPv4SetupForm);
            ShowForm(iPv4SetupForm);
            Global.InitFormLanguage(iPv4SetupForm);
        }

        private void NewIPv4SetupForm(String obisHex, String FormText, ref IPv4SetupForm iPv4SetupForm)
        {
            // Only a meter that is a DeviceClass gets a window. Otherwise the field is left as it
            // was.
            if (m != null && m is DeviceClass)
            {
                IPv4SetupClass cls = new IPv4SetupClass(m, obisHex);
                // The concrete window is DcuIPv4Form, stored through its IPv4SetupForm base type.
                // FormText is set before SetForm registers it.
                iPv4SetupForm = new DcuIPv4Form(cls, dlmsOper);
                iPv4SetupForm.FormText = FormText;
                SetForm(iPv4SetupForm);
            }
        }

        /// <summary>
        /// Same project split as the IPv4 entry: Camel gets the 0.0.25.0.0.255 TCP-UDP setup, and
        /// other projects get the 0.3.25.0.0.255 one.
        /// </summary>
        private void ShowTcpUdpSetupForm_GPRS()
        {
            if (Global.ProjectVersion == "Camel")
            {
                ShowTcpUdpSetupForm("0000190000FF", "4GLTE TCP-UDP setup (0.0.25.0.0.255)", ref tcpUdpSetupForm_GPRS);
            }
            else
            {
                ShowTcpUdpSetupForm("0003190000FF", "GPRS TCP-UDP setup (0.3.25.0.0.255)", ref tcpUdpSetupForm_GPRS);
            }
        }

        private void ShowTcpUdpSetupForm_Eth0()
        {
            ShowTcpUdpSetupForm("0004190000FF", "Eth0 TCP-UDP setup (0.4.25.0.0.255)", ref tcpUdpSetupForm_Eth0);
        }

        private void ShowTcpUdpSetupForm_Eth1()
        {
            ShowTcpUdpSetupForm("0005190000FF", "Eth1 TCP-UDP setup (0.5.25.0.0.255)", ref tcpUdpSetupForm_Eth1);
        }

        /// <summary>
        /// Same reuse-or-build steps as ShowIPv4SetupForm, keyed on the field passed by ref.
        /// </summary>
        private void ShowTcpUdpSetupForm(String obisHex, String FormText, ref TcpUdpSetupForm tcpUdpSetupForm)
        {
            if (tcpUdpSetupForm != null && !tcpUdpSetupForm.IsDisposed)
            {
                BringToFront(tcpUdpSetupForm);
                return;
            }
            NewTcpUdpSetupForm(obisHex, FormText, ref tcpUdpSetupForm);
            ShowForm(tcpUdpSetupForm);
            Global.InitFormLanguage(tcpUdpSetupForm);
        }

        private void NewTcpUdpSetupForm(String obisHex, String FormText, ref TcpUdpSetupForm tcpUdpSetupForm)
        {
            if (m != null && m is DeviceClass)
            {
                TcpUdpSetupClass cls = new TcpUdpSetupClass(m, obisHex);
                tcpUdpSetupForm = new TcpUdpSetupForm(dlmsOper, cls);
                tcpUdpSetupForm.FormText = FormText;
                SetForm(tcpUdpSetupForm);
            }
        }

        /// <summary>
        /// The MAC entries cover Eth0, Eth1 and Br01, using the 0.4, 0.5 and 0.6 variants of
        /// 25.2.0.255.
        /// </summary>
        private void ShowMacAddressSetupForm_Eth0()
        {
            ShowMacAddressSetupForm("0004190200FF", "Eth0 MAC address setup (0.4.25.2.0.255)", ref macAddressSetupForm_Eth0);
        }

        private void ShowMacAddressSetupForm_Eth1()
        {
            ShowMacAddressSetupForm("0005190200FF", "Eth1 MAC address setup (0.5.25.2.0.255)", ref macAddressSetupForm_Eth1);
        }
        private void ShowMacAddressSetupForm_Br01()
        {
            ShowMacAddressSetupForm("0006190200FF", "Br01 MAC address setup (0.6.25.2.0.255)", ref macAddressSetupForm_Br01);
        }

        /// <summary>
        /// Same ref-field pattern as the IPv4 and TCP-UDP helpers, one window per interface field.
        /// </summary>
        private void ShowMacAddressSetupForm(String obisHex, String FormText, ref MacAddressSetupForm macAddressSetupForm)
        {
            if (macAddressSetupForm != null && !macAddressSetupForm.IsDisposed)
            {
                BringToFront(macAddressSetupForm);
                return;
            }
            NewMacAddressSetupForm(obisHex, FormText, ref macAddressSetupForm);
            ShowForm(macAddressSetupForm);
            Global.InitFormLanguage(macAddressSetupForm);
        }

        private void NewMacAddressSetupForm(String obisHex, String FormText, ref MacAddressSetupForm macAddressSetupForm)
        {
            if (m != null && m is DeviceClass)
            {
                MacAddressSetupClass cls = new MacAddressSetupClass(m, obisHex);
                macAddressSetupForm = new MacAddressSetupForm(dlmsOper, cls);
                macAddressSetupForm.FormText = FormText;
                // Whether the set controls are visible comes from
                // Global.DcuMacAddressSetup_IsShowSet, read each time a new window is built.
                macAddressSetupForm.IsVisibleSet = Global.DcuMacAddressSetup_IsShowSet();
                SetForm(macAddressSetupForm);
            }
        }

        private void ShowPrimeOnlineNodeForm()
        {
            if (primeOnlineNodeForm != null && !primeOnlineNodeForm.IsDisposed)
            {
                BringToFront(primeOnlineNodeForm);
                return;
            }
            NewPrimeOnlineNodeForm();
            ShowForm(primeOnlineNodeForm);
            Global.InitFormLanguage(primeOnlineNodeForm);
        }

        private void NewPrimeOnlineNodeForm()
        {
            if (m != null && m is DeviceClass)
            {
                // The as cast cannot yield null here, because the guard has already checked the
                // type.
                primeOnlineNodeForm = new PrimeOnlineNodeForm(dlmsOper, m as DeviceClass);
                SetForm(primeOnlineNodeForm);
            }
        }

        private void ShowAutoConnectForm()
        {
            if (autoConnectForm != null && !autoConnectForm.IsDisposed)
            {
                BringToFront(autoConnectForm);
                return;
            }
            NewAutoConnectForm();
            ShowForm(autoConnectForm);
            Global.InitFormLanguage(autoConnectForm);
        }

        private void NewAutoConnectForm()
        {
            // The auto-connect class is built from m, without a type check, and a fixed OBIS
            // string. It is wrapped in CrotAutoConnectForm and stored through the AutoConnectForm
            // field.
            AutoConnectClass cls = new AutoConnectClass(m, "0000020100FF");
            autoConnectForm = new SmartSet.Forms.Dcu.Croatia.CrotAutoConnectForm(cls, dlmsOper);
            // Registered with SetFormInTabPage rather than SetForm. It is the only window in this
            // class handled that way.
            SetFormInTabPage(autoConnectForm);

        }

        #region Function

        /// <summary>
        /// The EventPollInterval key opens ScheduleForm. This public Show method and the New helper
        /// share the scheduleForm field.
        /// </summary>
        public void ShowEventPollIntervalForm()
        {
            if (scheduleForm != null && !scheduleForm.IsDisposed)
            {
                BringToFront(scheduleForm);
                return;
            }
            NewScheduleFormm();
            ShowForm(scheduleForm);
            Global.InitFormLanguage(scheduleForm);
        }
        private void NewScheduleFormm()
        {
            scheduleForm = new ScheduleForm(dlmsOper);
            SetForm(scheduleForm);
        }
        private void ShowDcuDebugForm()
        {
            if (dcuDebugForm != null && !dcuDebugForm.IsDisposed)
            {
                BringToFront(dcuDebugForm);
                return;
            }
            NewDcuDebugForm();
            ShowForm(dcuDebugForm);
            Global.InitFormLanguage(dcuDebugForm);
        }

        private void NewDcuDebugForm()
        {
            if (m != null && m is DeviceClass)
            {
                dcuDebugForm = new DcuDebugForm(dlmsOper, m as DeviceClass);
                SetForm(dcuDebugForm);
            }
        }
        private void ShowUpgradeFirmwareForm()
        {
            if (upgradeFirmwareForm != null && !upgradeFirmwareForm.IsDisposed)
            {
                BringToFront(upgradeFirmwareForm);
                return;
            }
            NewUpgradeFirmwareForm();
            ShowForm(upgradeFirmwareForm);
            Global.InitFormLanguage(upgradeFirmwareForm);
        }

        private void NewUpgradeFirmwareForm()
        {
            // The firmware window receives the meter as well as the operator, with no null or type
            // check on it.
            upgradeFirmwareForm = new UpdateFirmwareForm(dlmsOper, m);
            SetForm(upgradeFirmwareForm);
        }
        private void ShowOtherParamForm()
        {
            if (dcuOtherForm != null && !dcuOtherForm.IsDisposed)
            {
                BringToFront(dcuOtherForm);
                return;
            }
            NewDcuOtherForm();
            ShowForm(dcuOtherForm);
            Global.InitFormLanguage(dcuOtherForm);
        }
        private void NewDcuOtherForm()
        {
            dcuOtherForm = new DcuOtherForm(dlmsOper);
            SetForm(dcuOtherForm);
        }
        /// <summary>
        /// TCP params opens GPRSTcpParamsForm, built from the operator only. It is a separate
        /// window from the per-interface TCP-UDP setup windows above.
        /// </summary>
        private void ShowTCPParamsForm()
        {
            if (gprsTcpParamsForm != null && !gprsTcpParamsForm.IsDisposed)
            {
                BringToFront(gprsTcpParamsForm);
                return;
            }
            NewGPRSTCPParamsForm();
            ShowForm(gprsTcpParamsForm);
            Global.InitFormLanguage(gprsTcpParamsForm);
        }
        private void ShowListenPortForm()
        {
            if (gprsListenPortForm != null && !gprsListenPortForm.IsDisposed)
            {
                BringToFront(gprsListenPortForm);
                return;
            }
            NewGPRSListenPortForm();
            ShowForm(gprsListenPortForm);
            Global.InitFormLanguage(gprsListenPortForm);
        }
        private void ShowGPRSDialupSetupForm()
        {
            if (gprsDialupSetupForm != null && !gprsDialupSetupForm.IsDisposed)
            {
                BringToFront(gprsDialupSetupForm);
                return;
            }
            NewGprsSetupForm();
            ShowForm(gprsDialupSetupForm);
            Global.InitFormLanguage(gprsDialupSetupForm);
        }

        private void ShowTIPrimeParameter()
        {
        }

        private void ShowGPRSParamForm()
        {
            if (gprsParamForm != null && !gprsParamForm.IsDisposed)
            {
                BringToFront(gprsParamForm);
                return;
            }
            NewGprsParamForm();
            ShowForm(gprsParamForm);
            Global.InitFormLanguage(gprsParamForm);
        }

        private void NewGPRSTCPParamsForm()
        {
            gprsTcpParamsForm = new GPRSTcpParamsForm(dlmsOper);
            SetForm(gprsTcpParamsForm);
        }
        private void NewGPRSListenPortForm()
        {
            gprsListenPortForm = new GPRSListenPortForm(dlmsOper);
            SetForm(gprsListenPortForm);
        }
        private void ShowDcuLogTimeSetForm()
        {
            if (dcuLogTimeSetForm != null && !dcuLogTimeSetForm.IsDisposed)
            {
                BringToFront(dcuLogTimeSetForm);
                return;
            }
            NewDcuLogTimeSetForm();
            ShowForm(dcuLogTimeSetForm);
            Global.InitFormLanguage(dcuLogTimeSetForm);
        }
        private void NewDcuLogTimeSetForm()
        {
            dcuLogTimeSetForm = new DcuLogTimeSetForm(dlmsOper);
            SetForm(dcuLogTimeSetForm);
        }
        private void NewGprsSetupForm()
        {
            // The plain dial-up window is built with "master", the same argument the Camel main
            // window uses, but it lives in its own field.
            gprsDialupSetupForm = new GPRSDialupSetupForm(dlmsOper, "master");
            SetForm(gprsDialupSetupForm);
        }
        private void NewGprsParamForm()
        {
            gprsParamForm = new GprsParamForm(dlmsOper);
            SetForm(gprsParamForm);
        }
        private void ShowHDLCSetupForm()
        {
            if (iecHdlcForm != null && !iecHdlcForm.IsDisposed)
            {
                BringToFront(iecHdlcForm);
                return;
            }
            NewIecHdlcForm();
            ShowForm(iecHdlcForm);
            Global.InitFormLanguage(iecHdlcForm);
        }
        private void NewIecHdlcForm()
        {
            // The HDLC window edits the meter's own IecHdlcSetupClass object rather than a newly
            // built one.
            if (m != null)
            {
                iecHdlcForm = new IecHdlcForm(
                    m.IecHdlcSetupClass
                    , dlmsOper
                );
                SetForm(iecHdlcForm);
            }
        }
        /// <summary>
        /// The archive entry follows the shared pattern, but its New helper chooses between two
        /// form classes.
        /// </summary>
        private void ShowArchiveManagementForm()
        {
            if (achiveManagementForm != null && !achiveManagementForm.IsDisposed)
            {
                BringToFront(achiveManagementForm);
                return;
            }
            NewAchiveManagementForm();
            ShowForm(achiveManagementForm);
            Global.InitFormLanguage(achiveManagementForm);
        }
        private void NewAchiveManagementForm()
        {
            if (m != null && m is DeviceClass)
            {
                // Chooses the archive window by the global meter type: three meter types get
                // CrotArchiveManagementForm, and every other type gets the base
                // AchiveManagementForm. Both go into the same field, so the reuse check works the
                // same for either.
                switch (Global.metertype)
                {
                    case EN_MeterType.Mt_TuNa:
                    case EN_MeterType.Mt_IvoryHK:
                    case EN_MeterType.Mt_DoryHK:
                        achiveManagementForm = new CrotArchiveManagementForm(dlmsOper, m as DeviceClass);
                        break;
                    default:
                        achiveManagementForm = new AchiveManagementForm(dlmsOper, m as DeviceClass);
                        break;
                }
                SetForm(achiveManagementForm);
            }
        }

        #region Load Profile special

        /// <summary>
        /// Builds its window inline instead of through a New helper. The profile is chosen only by
        /// the OBIS string passed to the shared MeterReadingPeriodForm, and SetTitleName labels it.
        /// The five methods after this one repeat the same steps with their own string and title.
        /// </summary>
        private void ShowMeterReadingPeriodForm_LoadProfile()
        {
            if (meterReadingPeriodForm_LoadProfile != null && !meterReadingPeriodForm_LoadProfile.IsDisposed)
            {
                BringToFront(meterReadingPeriodForm_LoadProfile);
                return;
            }
            if (m != null && m is DeviceClass)
            {
                meterReadingPeriodForm_LoadProfile = new MeterReadingPeriodForm(dlmsOper, m as DeviceClass, "000060340BFF");
                meterReadingPeriodForm_LoadProfile.SetTitleName("LoadProfile");
                SetForm(meterReadingPeriodForm_LoadProfile);
            }
            ShowForm(meterReadingPeriodForm_LoadProfile);
            Global.InitFormLanguage(meterReadingPeriodForm_LoadProfile);
        }

        private void ShowMeterReadingPeriodForm_EnergyProfile()
        {
            if (meterReadingPeriodForm_EnergyProfile != null && !meterReadingPeriodForm_EnergyProfile.IsDisposed)
            {
                BringToFront(meterReadingPeriodForm_EnergyProfile);
                return;
            }
            if (m != null && m is DeviceClass)
            {
                meterReadingPeriodForm_EnergyProfile = new MeterReadingPeriodForm(dlmsOper, m as DeviceClass, "0000603402FF");
                meterReadingPeriodForm_EnergyProfile.SetTitleName("EnergyProfile");
                SetForm(meterReadingPeriodForm_EnergyProfile);
            }
            ShowForm(meterReadingPeriodForm_EnergyProfile);
            Global.InitFormLanguage(meterReadingPeriodForm_EnergyProfile);
        }

        private void ShowMeterReadingPeriodForm_MonthlyBilling()
        {
            if (meterReadingPeriodForm_MonthlyBilling != null && !meterReadingPeriodForm_MonthlyBilling.IsDisposed)
            {
                BringToFront(meterReadingPeriodForm_MonthlyBilling);
                return;
            }
            if (m != null && m is DeviceClass)
            {
                meterReadingPeriodForm_MonthlyBilling = new MeterReadingPeriodForm(dlmsOper, m as DeviceClass, "0000603403FF");
                meterReadingPeriodForm_MonthlyBilling.SetTitleName("MonthlyBilling");
                SetForm(meterReadingPeriodForm_MonthlyBilling);
            }
            ShowForm(meterReadingPeriodForm_MonthlyBilling);
            Global.InitFormLanguage(meterReadingPeriodForm_MonthlyBilling);
        }

        private void ShowMeterReadingPeriodForm_EventProfile()
        {
            if (meterReadingPeriodForm_EventProfile != null && !meterReadingPeriodForm_EventProfile.IsDisposed)
            {
                BringToFront(meterReadingPeriodForm_EventProfile);
                return;
            }
            if (m != null && m is DeviceClass)
            {
                meterReadingPeriodForm_EventProfile = new MeterReadingPeriodForm(dlmsOper, m as DeviceClass, "0000603404FF");
                meterReadingPeriodForm_EventProfile.SetTitleName("EventProfile");
                SetForm(meterReadingPeriodForm_EventProfile);
            }
            ShowForm(meterReadingPeriodForm_EventProfile);
            Global.InitFormLanguage(meterReadingPeriodForm_EventProfile);
        }

        private void ShowMeterReadingPeriodForm_InstantaneousValueProfile()
        {
            if (meterReadingPeriodForm_InstantaneousValueProfile != null && !meterReadingPeriodForm_InstantaneousValueProfile.IsDisposed)
            {
                BringToFront(meterReadingPeriodForm_InstantaneousValueProfile);
                return;
            }
            if (m != null && m is DeviceClass)
            {
                meterReadingPeriodForm_InstantaneousValueProfile = new MeterReadingPeriodForm(dlmsOper, m as DeviceClass, "0000603405FF");
                meterReadingPeriodForm_InstantaneousValueProfile.SetTitleName("InstantaneousValueProfile");
                SetForm(meterReadingPeriodForm_InstantaneousValueProfile);
            }
            ShowForm(meterReadingPeriodForm_InstantaneousValueProfile);
            Global.InitFormLanguage(meterReadingPeriodForm_InstantaneousValueProfile);
        }

        private void ShowMeterReadingPeriodForm_AverageVoltagesAndCurrentsProfile()
        {
            if (meterReadingPeriodForm_AverageVoltagesAndCurrentsProfile != null && !meterReadingPeriodForm_AverageVoltagesAndCurrentsProfile.IsDisposed)
            {
                BringToFront(meterReadingPeriodForm_AverageVoltagesAndCurrentsProfile);
                return;
            }
            if (m != null && m is DeviceClass)
            {
                meterReadingPeriodForm_AverageVoltagesAndCurrentsProfile = new MeterReadingPeriodForm(dlmsOper, m as DeviceClass, "0000603406FF");
                meterReadingPeriodForm_AverageVoltagesAndCurrentsProfile.SetTitleName("AverageVoltagesAndCurrentsProfile");
                SetForm(meterReadingPeriodForm_AverageVoltagesAndCurrentsProfile);
            }
            ShowForm(meterReadingPeriodForm_AverageVoltagesAndCurrentsProfile);
            Global.InitFormLanguage(meterReadingPeriodForm_AverageVoltagesAndCurrentsProfile);
        }

        #endregion

        #region ip白名单功能

        private void ShowCamelWhiteListForm()
        {
            if (camelWhiteListForm != null && !camelWhiteListForm.IsDisposed)
            {
                BringToFront(camelWhiteListForm);
                return;
            }
            NewCamelWhiteListForm();
            ShowForm(camelWhiteListForm);
            Global.InitFormLanguage(camelWhiteListForm);
        }

        private void NewCamelWhiteListForm()
        {
            // The white list window receives the meter as DeviceClass and is built only when the
            // type check passes.
            if (m != null && m is DeviceClass)
            {
                camelWhiteListForm = new CamelWhiteListForm(dlmsOper, m as DeviceClass);
                SetForm(camelWhiteListForm);
            }
        }

        private void ShowMasterCardForm()
        {
            if (masterGPRSCardForm != null && !masterGPRSCardForm.IsDisposed)
            {
                BringToFront(masterGPRSCardForm);
                return;
            }
            // Built inline with the meter as DeviceClass. The Obis property is set after
            // construction and before SetForm, and it is what makes this the master card window.
            if (m != null && m is DeviceClass)
            {
                masterGPRSCardForm = new CamelGPRSCardInfo(dlmsOper, m as DeviceClass);
                masterGPRSCardForm.Obis = "0000190480FF";
                SetForm(masterGPRSCardForm);
            }
            ShowForm(masterGPRSCardForm);
            Global.InitFormLanguage(masterGPRSCardForm);
        }

        private void ShowSubCardForm()
        {
            if (subGPRSCardForm != null && !subGPRSCardForm.IsDisposed)
            {
                BringToFront(subGPRSCardForm);
                return;
            }
            if (m != null && m is DeviceClass)
            {
                subGPRSCardForm = new CamelGPRSCardInfo(dlmsOper, m as DeviceClass);
                // Same class as the master card window, differing only in this Obis value.
                subGPRSCardForm.Obis = "0000190481FF";
                SetForm(subGPRSCardForm);
            }
            ShowForm(subGPRSCardForm);
            Global.InitFormLanguage(subGPRSCardForm);
        }
        #endregion
        /// <summary>
        /// Builds the reset window from the operator alone, then registers and shows it in one
        /// place, with no New helper.
        /// </summary>
        private void ShowDcuResetForm()
        {
            if (dcuResetForm != null && !dcuResetForm.IsDisposed)
            {
                BringToFront(dcuResetForm);
                return;
            }
            dcuResetForm = new DcuResetForm(dlmsOper);
            SetForm(dcuResetForm);
            ShowForm(dcuResetForm);
        }
        /// <summary>
        /// Same inline steps as the reset window, for the watchdog timer window.
        /// </summary>
        private void ShowWatchDogTimerForm()
        {
            if (dcuWatchDogTimerForm != null && !dcuWatchDogTimerForm.IsDisposed)
            {
                BringToFront(dcuWatchDogTimerForm);
                return;
            }
            dcuWatchDogTimerForm = new DcuWatchDogTimerForm(dlmsOper);
            SetForm(dcuWatchDogTimerForm);
            ShowForm(dcuWatchDogTimerForm);
        }
        private void ShowImageTransferForm()
        {
            if (imageTransferForm != null && !imageTransferForm.IsDisposed)
            {
                BringToFront(imageTransferForm);
                return;
            }
            if (m != null && m is DeviceClass)
            {
                // The image transfer class takes the meter and a fixed OBIS string. The form
                // receives it together with the operator and a third argument of true.
                ImageTransferClass cls = new ImageTransferClass(m, "00802C0000FF");
                imageTransferForm = new ImageTransferForm(cls, dlmsOper,true);
                SetForm(imageTransferForm);
            }
            ShowForm(imageTransferForm);
            Global.InitFormLanguage(imageTransferForm);
        }
        /// <summary>
        /// Public, like ShowEventPollIntervalForm and ShowBasicStatus, so it can be called directly
        /// as well as through the method table.
        /// </summary>
        public void ShowFilterForm()
        {
            if (dcuFilterForm != null && !dcuFilterForm.IsDisposed)
            {
                BringToFront(dcuFilterForm);
                return;
            }
            NewDcuFilterForm();
            ShowForm(dcuFilterForm);
            Global.InitFormLanguage(dcuFilterForm);
        }
        private void NewDcuFilterForm()
        {
            // Passes seven filter objects held by the device: the monthly, daily, alarm and load
            // profile filters under their sP and pP names. They are all passed by position, so
            // their order must match the DcuFilterForm constructor.
            if (m != null && m is DeviceClass)
            {
                DeviceClass mm = m as DeviceClass;
                dcuFilterForm = new DcuFilterForm(dlmsOper,
                    mm.sPMonthlyDataFilterClass,
                    mm.sPDailyDataFilterClass,
                    mm.alarmFilterClass,
                    mm.sPLoadProfileFilterClass,
                    mm.pPMonthlyDataFilterClass,
                    mm.pPDailyDataFilterClass,
                    mm.pPloadProfileFilterClass);
                SetForm(dcuFilterForm);
            }
        }
        private void ShowDateTimeSetup()
        {
            if (dateTimeForm != null && !dateTimeForm.IsDisposed)
            {
                BringToFront(dateTimeForm);
                return;
            }
            NewDateTimeForm();
            ShowForm(dateTimeForm);
            Global.InitFormLanguage(dateTimeForm);
        }
        private void NewDateTimeForm()
        {
            if (m != null)
            {
                // The date and time window edits the meter's timeclock object. The DcuDateTimeForm
                // built here is stored through the DateTimeForm field.
                dateTimeForm = new DcuDateTimeForm(m.timeclock, dlmsOper);
                SetForm(dateTimeForm);
            }
        }

        private void NewGprsDialupSetupForm_camelMainForm()
        {
            if (m != null)
            {
                // Camel main dial-up uses "master", the same as the plain entry, but keeps its own
                // field.
                gprsDialupSetupForm_camelMainForm = new GPRSDialupSetupForm(dlmsOper, "master");
                SetForm(gprsDialupSetupForm_camelMainForm);
            }
        }

        private void ShowGprsDialupSetupForm_camelMainForm()
        {
            if (gprsDialupSetupForm_camelMainForm != null && !gprsDialupSetupForm_camelMainForm.IsDisposed)
            {
                BringToFront(gprsDialupSetupForm_camelMainForm);
                return;
            }
            NewGprsDialupSetupForm_camelMainForm();
            ShowForm(gprsDialupSetupForm_camelMainForm);
            Global.InitFormLanguage(gprsDialupSetupForm_camelMainForm);
        }

        private void NewGprsDialupSetupForm_camelSlaveForm()
        {
            if (m != null)
            {
                // Camel slave dial-up is the only window built with "slave".
                gprsDialupSetupForm_camelSlaveForm = new GPRSDialupSetupForm(dlmsOper, "slave");
                SetForm(gprsDialupSetupForm_camelSlaveForm);
            }
        }

        private void ShowGprsDialupSetupForm_camelSlaveForm()
        {
            if (gprsDialupSetupForm_camelSlaveForm != null && !gprsDialupSetupForm_camelSlaveForm.IsDisposed)
            {
                BringToFront(gprsDialupSetupForm_camelSlaveForm);
                return;
            }
            NewGprsDialupSetupForm_camelSlaveForm();
            ShowForm(gprsDialupSetupForm_camelSlaveForm);
            Global.InitFormLanguage(gprsDialupSetupForm_camelSlaveForm);
        }

        /// <summary>
        /// Runs the delegate registered for a method type number. The tree handler calls it, and
        /// because it is public, code outside this class can open a window by number too. A number
        /// with no entry, or an entry holding null, does nothing.
        /// </summary>
        public void DoDicMethod(int type)
        {
            // The wait cursor stays on while the child window is built and shown. The finally
            // block restores it even if the delegate throws.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (methodHashtable != null)
                {
                    MethodEvent getMethod = null;
                    // TryGetValue returns false for an unknown number instead of throwing. The
                    // null check then covers an entry that exists but holds no delegate.
                    if (methodHashtable.TryGetValue(type, out getMethod) == true)
                    {
                        if (getMethod != null)
                        {
                            getMethod();
                        }
                    }

                }
            }
            catch (Exception ex)
            {
                // Any exception from building or showing a window, such as a null meter or a
                // failed cast, becomes an error message in the status bar instead of propagating
                // out of the tree event.
                ShowStatusMessage(ex.Message, en_state.en_error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 为了实现在一个界面打开所有配置信息，所要重载的Getform()方法
        /// 2018/6/6 为了打开大量界面时，第一个Get有反应，写了以下方法
        /// </summary>
        /// <param name="type"></param>
        /// <returns></returns>
        public SmartSet.Common.Forms.BasicForm GetForm(int type)
        {
            // Returns a child window for a type number without showing it. The window is built on
            // first request into the same field the Show methods use, so a later Show call reuses
            // it while it is alive. Only null is checked here, not IsDisposed, and windows built
            // here are not passed to SetForm or the language setup. Types not listed, such as
            // HDLCSetup or the instantaneous value profile, give null.
            TcpUdpSetupClass cls = null;
            IPv4SetupClass cls2 = null;
            switch (type)
            {
                case (int)EN_MethodType.SetDateTime:
                    if (dateTimeForm == null)
                    {
                        // Like the other uses of m in this method, this has no null check, and
                        // GetForm has no catch, so a null meter throws out to the caller.
                        dateTimeForm = new DcuDateTimeForm(m.timeclock, dlmsOper);
                    }
                    return dateTimeForm;
                case (int)EN_MethodType.ArchiveManagement:
                    if (achiveManagementForm == null)
                    {
                        // Always the base archive class. The meter-type choice made in
                        // NewAchiveManagementForm does not apply on this path.
                        achiveManagementForm = new AchiveManagementForm(dlmsOper, m as DeviceClass);
                    }
                    return achiveManagementForm;
                case (int)EN_MethodType.GPRSParamSetup:
                    if (gprsParamForm == null)
                    {
                        gprsParamForm = new GprsParamForm(dlmsOper);
                    }
                    return gprsParamForm;
                case (int)EN_MethodType.ListenPort:
                    if (gprsListenPortForm == null)
                    {
                        gprsListenPortForm = new GPRSListenPortForm(dlmsOper);
                    }
                    return gprsListenPortForm;
                case (int)EN_MethodType.SnmpSeverParameter:
                    if (snmpSeverParameter == null)
                    {
                        snmpSeverParameter = new SnmpSeverParameter(dlmsOper);
                    }
                    return snmpSeverParameter;
                // Period windows built here get their OBIS string but no SetTitleName call, unlike
                // the ones built by the Show methods.
                case (int)EN_MethodType.MeterReadingPeriodForm_LoadProfile://时段设置
                    if (meterReadingPeriodForm_LoadProfile == null)
                    {
                        meterReadingPeriodForm_LoadProfile = new MeterReadingPeriodForm(dlmsOper, m as DeviceClass, "000060340BFF");
                    }
                    return meterReadingPeriodForm_LoadProfile;
                case (int)EN_MethodType.MeterReadingPeriodForm_EnergyProfile://时段设置
                    if (meterReadingPeriodForm_EnergyProfile == null)
                    {
                        meterReadingPeriodForm_EnergyProfile = new MeterReadingPeriodForm(dlmsOper, m as DeviceClass, "0000603402FF");
                    }
                    return meterReadingPeriodForm_EnergyProfile;
                case (int)EN_MethodType.MeterReadingPeriodForm_MonthlyBilling://时段设置
                    if (meterReadingPeriodForm_MonthlyBilling == null)
                    {
                        meterReadingPeriodForm_MonthlyBilling = new MeterReadingPeriodForm(dlmsOper, m as DeviceClass, "0000603403FF");
                    }
                    return meterReadingPeriodForm_MonthlyBilling;
                case (int)EN_MethodType.MeterReadingPeriodForm_EventProfile://时段设置
                    if (meterReadingPeriodForm_EventProfile == null)
                    {
                        meterReadingPeriodForm_EventProfile = new MeterReadingPeriodForm(dlmsOper, m as DeviceClass, "0000603404FF");
                    }
                    return meterReadingPeriodForm_EventProfile;
                case (int)EN_MethodType.MeterReadingPeriodForm_AverageVoltagesAndCurrentsProfile://时段设置
                    if (meterReadingPeriodForm_AverageVoltagesAndCurrentsProfile == null)
                    {
                        meterReadingPeriodForm_AverageVoltagesAndCurrentsProfile = new MeterReadingPeriodForm(dlmsOper, m as DeviceClass, "0000603406FF");
                    }
                    return meterReadingPeriodForm_AverageVoltagesAndCurrentsProfile;
                case (int)EN_MethodType.GprsDialupSetupForm_camelMainForm:
                    if (gprsDialupSetupForm_camelMainForm == null)
                    {
                        gprsDialupSetupForm_camelMainForm = new GPRSDialupSetupForm(dlmsOper, "master");
                    }
                    return gprsDialupSetupForm_camelMainForm;
                case (int)EN_MethodType.GprsDialupSetupForm_camelSlaveForm:
                    if (gprsDialupSetupForm_camelSlaveForm == null)
                    {
                        gprsDialupSetupForm_camelSlaveForm = new GPRSDialupSetupForm(dlmsOper, "slave");
                    }
                    return gprsDialupSetupForm_camelSlaveForm;
                // The GPRS cases here always use the 0.0.25 objects with the 4GLTE titles,
                // whatever Global.ProjectVersion holds. Eth0 and Eth1 use the same codes and
                // titles as the Show wrappers.
                case (int)EN_MethodType.TcpUdpSetupForm_GPRS:
                    if (tcpUdpSetupForm_GPRS == null)
                    {
                        cls = new TcpUdpSetupClass(m, "0000190000FF");
                        tcpUdpSetupForm_GPRS = new TcpUdpSetupForm(dlmsOper, cls);
                        tcpUdpSetupForm_GPRS.FormText = "4GLTE TCP-UDP setup (0.0.25.0.0.255)";
                    }
                    return tcpUdpSetupForm_GPRS;
                case (int)EN_MethodType.SetIPv4GPRS:
                    if (iPv4SetupForm_GPRS == null)
                    {
                        cls2 = new IPv4SetupClass(m, "0000190100FF");
                        iPv4SetupForm_GPRS = new DcuIPv4Form(cls2, dlmsOper);
                        iPv4SetupForm_GPRS.FormText = "4GLTE IPv4 setup (0.0.25.1.0.255)";
                    }
                    return iPv4SetupForm_GPRS;
                case (int)EN_MethodType.TcpUdpSetupForm_Eth0:
                    if (tcpUdpSetupForm_Eth0 == null)
                    {
                        cls = new TcpUdpSetupClass(m, "0004190000FF");
                        tcpUdpSetupForm_Eth0 = new TcpUdpSetupForm(dlmsOper, cls);
                        tcpUdpSetupForm_Eth0.FormText = "Eth0 TCP-UDP setup (0.4.25.0.0.255)";
                    }
                    return tcpUdpSetupForm_Eth0;
                case (int)EN_MethodType.SetIPv4Eth0:
                    if (iPv4SetupForm_Eth0 == null)
                    {
                        cls2 = new IPv4SetupClass(m, "0004190100FF");
                        iPv4SetupForm_Eth0 = new DcuIPv4Form(cls2, dlmsOper);
                        iPv4SetupForm_Eth0.FormText = "Eth0 IPv4 setup (0.4.25.1.0.255)";
                    }
                    return iPv4SetupForm_Eth0;
                case (int)EN_MethodType.TcpUdpSetupForm_Eth1:
                    if (tcpUdpSetupForm_Eth1 == null)
                    {
                        cls = new TcpUdpSetupClass(m, "0005190000FF");
                        tcpUdpSetupForm_Eth1 = new TcpUdpSetupForm(dlmsOper, cls);
                        tcpUdpSetupForm_Eth1.FormText = "Eth1 TCP-UDP setup (0.5.25.0.0.255)";
                    }
                    return tcpUdpSetupForm_Eth1;
                case (int)EN_MethodType.SetIPv4Eth1:
                    if (iPv4SetupForm_Eth1 == null)
                    {
                        cls2 = new IPv4SetupClass(m, "0005190100FF");
                        iPv4SetupForm_Eth1 = new DcuIPv4Form(cls2, dlmsOper);
                        iPv4SetupForm_Eth1.FormText = "Eth1 IPv4 setup (0.5.25.1.0.255)";
                    }
                    return iPv4SetupForm_Eth1;
                case (int)EN_MethodType.PrimeOnlineNodeForm:
                    if (primeOnlineNodeForm == null)
                    {
                        primeOnlineNodeForm = new PrimeOnlineNodeForm(dlmsOper, m as DeviceClass);
                    }
                    return primeOnlineNodeForm;
                case (int)EN_MethodType.PrimePibForm:
                    if (primePibForm == null)
                    {
                        primePibForm = new PrimePibForm(dlmsOper);
                    }
                    return primePibForm;
                case (int)EN_MethodType.SftpSetUp:
                    if (sftpServerSetForm == null)
                    {
                        sftpServerSetForm = new SftpServerSetForm(dlmsOper);
                    }
                    return sftpServerSetForm;
                case (int)EN_MethodType.LogSet:
                    if (dcuLogTimeSetForm == null)
                    {
                        dcuLogTimeSetForm = new DcuLogTimeSetForm(dlmsOper);
                    }
                    return dcuLogTimeSetForm;
                case (int)EN_MethodType.SetDcu:
                    if (dcuOtherForm == null)
                    {
                        dcuOtherForm = new DcuOtherForm(dlmsOper);
                    }
                    return dcuOtherForm;
                case (int)EN_MethodType.WatchDogTimerForm:
                    if (dcuWatchDogTimerForm == null)
                    {
                        dcuWatchDogTimerForm = new DcuWatchDogTimerForm(dlmsOper);
                    }
                    return dcuWatchDogTimerForm;
                // Any other number returns null, so a caller must check the result before using
                // it.
                default:
                    return null;
            }
        }



        /// <summary>
        /// Selection handler, hooked in InitializeComponent. AfterSelect fires when the selection
        /// changes, so clicking the entry that is already selected does not reopen its window until
        /// another entry has been picked.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Convert.ToInt32 handles both the string Tags from the XML and the int Tags of the
            // fixed entries. A null Tag gives 0, and a Tag that is not a number throws here,
            // before DoDicMethod's try block.
            int type = Convert.ToInt32(e.Node.Tag);
            DoDicMethod(type);
        }
        #endregion
        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer cleanup: the component container is disposed only on an explicit dispose, and
        /// the base then releases the rest.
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
        /// Sets the designer layout on the split container and tree view this class uses but does
        /// not declare, places panelBottom, and hooks the AfterSelect and Load handlers. The
        /// changes sit between SuspendLayout and ResumeLayout so they are applied together. The
        /// tree itself is filled later, in SetDcuForm_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            this.treeView1.Size = new System.Drawing.Size(256, 554);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Size = new System.Drawing.Size(985, 584);
            this.splitContainer1.SplitterDistance = 260;
            // 
            // panelBottom
            // 
            this.panelBottom.Location = new System.Drawing.Point(0, 588);
            this.panelBottom.Size = new System.Drawing.Size(985, 52);
            // 
            // SetDcuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(985, 662);
            this.Name = "SetDcuForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DCU configuration";
            this.Load += new System.EventHandler(this.SetDcuForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
