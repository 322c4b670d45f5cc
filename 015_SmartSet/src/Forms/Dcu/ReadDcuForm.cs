/*
 * Hosts the read menu for a data concentrator. When the form loads, a tree of menu entries is
 * filled from the XML configuration. Choosing an entry turns its numeric tag into a key in the
 * base's handler dictionary, which InitMethodList fills. Each handler opens one child window for a
 * part of the device and keeps one instance per field: a live window is brought to the front, and
 * a closed one is built again from the device objects of dcuclass and the shared DLMS operator.
 * License rights and Global flags decide which entries appear and which billing windows open.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;
using System.Xml;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;
using Utils;
using Licence;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Child windows are created only when first asked for and are cached in the fields below. Each
    /// cached window is reused until it is disposed, and the next menu click after that builds a
    /// fresh one.
    /// </summary>
    public class ReadDcuForm : ContainForm
    {
        #region CONTROL FIELD & PROPERTY
        /// <summary>
        /// One field per menu window. A null or disposed value means the next click on that entry
        /// builds the window anew.
        /// </summary>
        private BasicStatusForm basicStatusForm;
        private MeterConnectInfoForm meterConnectInfoForm;
        private SmartSet.Forms.Read.DCUEventLogForm dcuEventLogForm;
        private SmartSet.Forms.Read.DCUCommLogForm dcuCommLogForm;
        private SmartSet.Forms.Configure.DCUStatusWordForm dcuStatusWordForm;
        private DcuFilterForm dcuFilterForm;
        private DcuIPv4Form dcuIPv4Form;
        private ScheduleForm scheduleForm;
        /// <summary>
        /// Used by the billing path when Global.IsShowDcuBillingDirect is false. The direct path
        /// keeps its own windows in the MonthlyBilling and DailyBilling fields further down, so a
        /// window of each kind can be open at the same time.
        /// </summary>
        private SmartSet.Forms.Read.DcuMultiBillingDataForm dcuMonthlyBillingDataForm;
        private SmartSet.Forms.Read.DcuMultiBillingDataForm dcuDailyBillingDataForm;
        private NewMeterParamTableForm newMeterParamTableForm;
        private NewMeterStatusTableForm newMeterStatusTableForm;
        private NormaStatusWordForm didoStatusForm;
        /// <summary>
        /// Declared as ReadProfleForm but assigned DcuLoadProfileForm instances. The energy
        /// profile, the power quality profile and the code 255 profile each keep a separate window.
        /// </summary>
        private SmartSet.Forms.Read.ReadProfleForm energyLoadProfileForm;
        private SmartSet.Forms.Read.ReadProfleForm pqLoadProfileForm;
        private SmartSet.Forms.Read.ReadProfleForm tunaLoadProfileForm;
        private DcuLoadProfileOfMeterForm dcuLoadProfileOfMeterForm_MonthlyBilling;
        private DcuLoadProfileOfMeterForm dcuLoadProfileOfMeterForm_DailyBilling;
        private DcuLoadProfileOfMeterForm dcuLoadProfileOfMeterForm_LoadProfile;
        /// <summary>
        /// The ten PrisaVex windows, menu codes 17 to 26, each get a MultiBillingProfileClass made
        /// just for them. The billing windows instead use profile objects held by dcuclass.
        /// </summary>
        private CamelDcuLoadProfileOfMeterForm dcuLoadProfileOfMeterForm_PrisaVexLoadProfile;
        private CamelDcuLoadProfileOfMeterForm dcuLoadProfileOfMeterForm_PrisaVexEnergyProfile;
        private CamelDcuLoadProfileOfMeterForm dcuLoadProfileOfMeterForm_PrisaVexMonthlyBilling;
        private CamelDcuLoadProfileOfMeterForm dcuLoadProfileOfMeterForm_PrisaVexInstantaneousValuesProfile;
        private CamelDcuLoadProfileOfMeterForm dcuLoadProfileOfMeterForm_PrisaVexAverageVoltagesAndCurrentsProfile;
        private CamelDcuLoadProfileOfMeterForm dcuLoadProfileOfMeterForm_PrisaVexPowerFailureEventLog;
        private CamelDcuLoadProfileOfMeterForm dcuLoadProfileOfMeterForm_PrisaVexPowerRestoreEventLog;
        private CamelDcuLoadProfileOfMeterForm dcuLoadProfileOfMeterForm_PrisaVexTimeBeforeChangeEventLog;
        private CamelDcuLoadProfileOfMeterForm dcuLoadProfileOfMeterForm_PrisaVexTamper1EventLog;
        private CamelDcuLoadProfileOfMeterForm dcuLoadProfileOfMeterForm_PrisaVexTamper2EventLog;
        private LineLossForm lineLossForm;
        /// <summary>
        /// Set by the full constructor after InitializeComponent and read through m_xml during
        /// Load. With the parameterless constructor it stays null.
        /// </summary>
        private XMLConfig appConfig;
        // The concentrator, the page list and the tree file are the base's; the concentrator's
        // number shows in the base's status bar.
        private MeterClass dcuclass { get { return meter; } }
        /// <summary>
        /// The handler dictionary belongs to the base. InitMethodList fills it and
        /// treeView1_AfterSelect looks codes up in it.
        /// </summary>
        private Dictionary<int, MethodEvent> methods { get { return methodDict; } }
        private XMLConfig m_xml { get { return appConfig; } }
        /// <summary>
        /// Status-bar label of the base, written once in Load with the device number.
        /// </summary>
        private ToolStripStatusLabel label1 { get { return sl_meter; } }
        /// <summary>
        /// Designer container, released in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion

        #region CONSTRUCTOR
        /// <summary>
        /// Builds only the designer layout; appConfig is left null.
        /// </summary>
        public ReadDcuForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Hands the device, the DLMS operator and the configuration to the base, then keeps the
        /// configuration for building the menu. Every child window receives the operator dlmsOper,
        /// which this class does not declare itself.
        /// </summary>
        public ReadDcuForm(MeterClass meter, DLMSOperator dlms, XMLConfig xmlConfig)
            : base(meter, dlms, xmlConfig)
        {
            InitializeComponent();
            appConfig = xmlConfig;

        }
        #endregion

        #region LOAD FUNCTIONS
        /// <summary>
        /// Runs when the form is first shown. The tree is filled first, and SaveOriginalTreeNodes
        /// is called after that so it sees the filled tree rather than an empty one.
        /// </summary>
        private void ReadDcuForm_Load(object sender, EventArgs e)
        {
            FillTreeView();
            
            SaveOriginalTreeNodes();
            // For example, a serialno of 12345678 gives the label text Device No.:12345678.
            label1.Text = "Device No.:" + dcuclass.serialno;

            // Load finishes before any menu click can happen. So this call comes before every
            // window creation that reads DCU OBIS codes from Global, such as Global.DcuLoadProfile
            // and the daily and monthly billing codes.
            Global.InitDcuProfileObisFromIni();
        }

        /// <summary>
        /// Builds the menu. In the isCamelPrisaVexLoadProfileSpecial mode the menu is a nested tree
        /// from the "ReadDcu_CamelPrisaVex" XML section. Otherwise it is a flat list from the
        /// "ReadDcu" configuration nodes.
        /// </summary>
        private void FillTreeView()
        {
            // Clearing first means a rebuild does not leave duplicate entries.
            treeView1.Nodes.Clear();

            // In this mode the nested XML tree is used, and the method returns before building the
            // flat list below.
            if (Global.isCamelPrisaVexLoadProfileSpecial)
            {
                FillTreeNodeByXmlNodeName("ReadDcu_CamelPrisaVex");
                return;
            }

            List<ConfigurationNode> lst = Global.ReadConfigurationNodes("ReadDcu", m_xml);
            if (Global.isCamelPrisaVexLoadProfileSpecial)
            {
                lst = Global.ReadConfigurationNodes("ReadDcu_CamelPrisaVex", m_xml);
            }
            // A null list leaves the tree empty. Each entry's Value string becomes the tag that
            // treeView1_AfterSelect converts into a handler code.
            if (lst != null)
            {
                foreach (ConfigurationNode item in lst)
                {
                    // Hides entries for the Rose custom build. Code 6 is dropped whenever both
                    // IsRoseVersion and IsRoseVersion_Custom are set. Codes 15 and 8 are also
                    // dropped when IsRoseVersion_Rose02 is set as well. With Custom on and Rose02
                    // off, only 6 is dropped and 8 and 15 stay. With Custom off, nothing is
                    // dropped.
                    if (Global.IsRoseVersion && Global.IsRoseVersion_Custom && ((Global.IsRoseVersion && Global.IsRoseVersion_Rose02 && (item.Value.Equals("15") || item.Value.Equals("8"))) || item.Value == "6"))
                    {
                        continue;
                    }
                    TreeNode node = new TreeNode(item.Name);
                    node.Tag = item.Value;
                    // Image 2 is shown normally and image 3 while the entry is selected, the same
                    // pair FillTreeNode uses for nested entries.
                    node.ImageIndex = 2;
                    node.SelectedImageIndex = 3;
                    treeView1.Nodes.Add(node);
                }
                this.treeView1.ExpandAll();
            }
        }

        //根据配置文件节点名查找TreeNode
        private void FillTreeNodeByXmlNodeName(string nodeName)
        {
            // With no configuration or no root element, nothing is added. Every root child whose
            // name matches, ignoring case, is walked, so two matching sections would both add
            // their entries. Each direct child of a matching section becomes a top-level entry
            // through FillTreeNode.
            if (m_xml != null && m_xml.RootElement != null)
            {
                for (int i = 0; i < m_xml.RootElement.ChildNodes.Count; i++)
                {
                    XmlNode node = m_xml.RootElement.ChildNodes[i];
                    if (node.Name.Equals(nodeName, StringComparison.OrdinalIgnoreCase))
                    {
                        for (int j = 0; j < node.ChildNodes.Count; j++)
                        {
                            FillTreeNode(node.ChildNodes[j], treeView1.Nodes);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Adds one menu entry for an XML element named node, then recurses into its children, so
        /// the menu mirrors the XML nesting. Elements with any other name are skipped, which
        /// includes text and comment nodes. An element without a name attribute is skipped together
        /// with its whole subtree. An element that has a name needs a value attribute, which
        /// supplies both the key for the rights check and the tag.
        /// </summary>
        private void FillTreeNode(XmlNode tmpnode, TreeNodeCollection treenodes)
        {
            // Rights are read from the license again on every call, including each recursive one.
            // An empty string means no filtering: filtering happens only for the Camel project
            // version, with a loaded license and a non-empty right string.
            string camelRights = "";
            if (Global.ProjectVersion == "Camel" && Global.CamelLicInfo != null && Global.CamelLicInfo.OperateAuth.DCUOperate.ReadDcuRight != "")
            {
                camelRights = Global.CamelLicInfo.OperateAuth.DCUOperate.ReadDcuRight;
            }
            if (tmpnode == null || tmpnode.Name != "node")
            {
                return;
            }
            XmlAttribute att;
            // The name attribute gives the entry text and the value attribute gives the code; the
            // same att variable is reused for both.
            att = tmpnode.Attributes["name"];

            if (att != null)
            {
                //the menu item text
                TreeNode tn = new TreeNode(att.Value);
                //corresponding action code
                att = tmpnode.Attributes["value"];
                //control the menu operate right
                if (Global.ProjectVersion == "Camel" && !string.IsNullOrEmpty(camelRights))
                {
                    // The rights string is split on commas, with empty parts dropped and nothing
                    // trimmed. So "17,18" allows 17 and 18, while "17, 18" makes the second part "
                    // 18", which matches no code.
                    List<string> lstRights = camelRights.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries).ToList<string>();
                    // The first child of each parent is removed from the allowed list, except
                    // directly under the "ReadDcu_CamelPrisaVex" section. So when rights are in
                    // force, that first node is hidden even if its code is listed.
                    if (tmpnode == tmpnode.ParentNode.FirstChild && tmpnode.ParentNode.Name != "ReadDcu_CamelPrisaVex")
                    {
                        // List.Remove deletes only the first occurrence, so a code listed twice in
                        // the rights string stays allowed for the first child.
                        lstRights.Remove(att.Value);
                    }

                    // An entry that is not allowed returns before its children are visited, so
                    // hiding a parent hides everything beneath it.
                    if (!lstRights.Contains(att.Value))
                    {
                        return;
                    }
                }
                tn.Tag = att.Value;

                tn.ImageIndex = 2;
                tn.SelectedImageIndex = 3;
                // The entry is added before its children are walked, so child entries land in
                // tn.Nodes in XML order.
                treenodes.Add(tn);
                for (int i = 0; i < tmpnode.ChildNodes.Count; i++)
                {
                    FillTreeNode(tmpnode.ChildNodes[i], tn.Nodes);
                }
            }

        }
        #endregion

        #region MENU CLICK FUNCTIONS
        /// <summary>
        /// Maps each menu code to its handler in the base's dictionary. The keys must match the
        /// value attributes and Value strings used to build the tree. Dictionary.Add throws on a
        /// repeated key, so each code appears once here and the dictionary must not already hold
        /// these keys. A tree entry whose code has no key here does nothing when clicked.
        /// </summary>
        protected override void InitMethodList()
        {
            if (methods != null)
            {
                methods.Add(1, new MethodEvent(ShowBasicStatus));
                methods.Add(2, new MethodEvent(ShowMeterConnInfo));
                methods.Add(3, new MethodEvent(ShowMonthlyBillingDataForm));
                methods.Add(4, new MethodEvent(ShowDailyBillingDataForm));
                methods.Add(5, new MethodEvent(ShowEventLogForm));
                methods.Add(6, new MethodEvent(ShowCommunicatioLogForm));
                methods.Add(7, new MethodEvent(ShowStatusWordForm));
                methods.Add(8, new MethodEvent(ShowFilterForm));
                methods.Add(9, new MethodEvent(ShowDcuIPv4Form));
                methods.Add(10, new MethodEvent(ShowEventPollIntervalForm));
                methods.Add(11, new MethodEvent(ShowNewMeterParamTableForm));
                methods.Add(12, new MethodEvent(ShowMeterStatusTableForm));
                methods.Add(13, new MethodEvent(ShowEnergyLoadProfileForm));
                methods.Add(14, new MethodEvent(ShowPQLoadProfileForm));
                methods.Add(15, new MethodEvent(ShowdidoStatusForm));
                methods.Add(16, new MethodEvent(ShowDcuLoadProfileOfMeterForm_LoadProfile));
                methods.Add(17, new MethodEvent(ShowDcuLoadProfileOfMeterForm_PrisaVexLoadProfile));
                methods.Add(18, new MethodEvent(ShowDcuLoadProfileOfMeterForm_PrisaVexEnergyProfile));
                methods.Add(19, new MethodEvent(ShowDcuLoadProfileOfMeterForm_PrisaVexMonthlyBilling));
                methods.Add(20, new MethodEvent(ShowDcuLoadProfileOfMeterForm_PrisaVexInstantaneousValuesProfile));
                methods.Add(21, new MethodEvent(ShowDcuLoadProfileOfMeterForm_PrisaVexAverageVoltagesAndCurrentsProfile));
                methods.Add(22, new MethodEvent(ShowDcuLoadProfileOfMeterForm_PrisaVexPowerFailureEventLog));
                methods.Add(23, new MethodEvent(ShowDcuLoadProfileOfMeterForm_PrisaVexPowerRestoreEventLog));
                methods.Add(24, new MethodEvent(ShowDcuLoadProfileOfMeterForm_PrisaVexTimeBeforeChangeEventLog));
                methods.Add(25, new MethodEvent(ShowDcuLoadProfileOfMeterForm_PrisaVexTamper1EventLog));
                methods.Add(26, new MethodEvent(ShowDcuLoadProfileOfMeterForm_PrisaVexTamper2EventLog));
                methods.Add(27, new MethodEvent(ShowLineLossForm));
                // Code 255 sits apart from the run 1 to 27 and opens the profile kept in
                // DeviceClass.tunaLoadProfileClass.
                methods.Add(255, new MethodEvent(ShowTunaLoadProfileForm));
                
            }
        }

        /// <summary>
        /// Every Show method follows this pattern. A live window is brought forward and nothing
        /// else happens. A missing or disposed window is built by its New method, shown through the
        /// base, and has its language applied after it is shown.
        /// </summary>
        private void ShowTunaLoadProfileForm()
        {
            if (tunaLoadProfileForm != null && !tunaLoadProfileForm.IsDisposed)
            {
                BringToFront(tunaLoadProfileForm);
                return;
            }

            NewTunaLoadProfileForm();

            // If the guard in NewTunaLoadProfileForm fails on a first click, the field is still
            // null when it is passed here.
            ShowForm(tunaLoadProfileForm);

            Global.InitFormLanguage(tunaLoadProfileForm);
        }

        private void NewTunaLoadProfileForm()
        {
            // Needs a DeviceClass because the profile object lives there; otherwise the field is
            // not assigned.
            if (dcuclass != null && dcuclass is DeviceClass)
            {
                tunaLoadProfileForm = new DcuLoadProfileForm(((DeviceClass)dcuclass).tunaLoadProfileClass, dlmsOper);
                // Here the title is set before SetForm, whereas the power quality window sets its
                // title after SetForm.
                tunaLoadProfileForm.Title = "Read Load Profile";
                SetForm(tunaLoadProfileForm);
            }
        }

        private void ShowLineLossForm()
        {
            if (lineLossForm != null && !lineLossForm.IsDisposed)
            {
                BringToFront(lineLossForm);
                return;
            }

            NewLineLossForm();

            ShowForm(lineLossForm);

            Global.InitFormLanguage(lineLossForm);
        }
        private void NewLineLossForm()
        {
            // Needs only the DLMS operator, so it is built even when dcuclass is null.
            lineLossForm = new LineLossForm(dlmsOper);
            SetForm(lineLossForm);
        }

        private void ShowEnergyLoadProfileForm()
        {
            if (energyLoadProfileForm != null && !energyLoadProfileForm.IsDisposed)
            {
                BringToFront(energyLoadProfileForm);
                return;
            }

            NewEnergyLoadProfileForm();

            ShowForm(energyLoadProfileForm);

            Global.InitFormLanguage(energyLoadProfileForm);
        }
        private void NewEnergyLoadProfileForm()
        {
            // No title is set, so the energy window keeps whatever title its constructor gives.
            if (dcuclass != null)
            {
                energyLoadProfileForm = new DcuLoadProfileForm(dcuclass.loadprofile, dlmsOper);
                SetForm(energyLoadProfileForm);
            }
        }

        private void ShowPQLoadProfileForm()
        {
            if (pqLoadProfileForm != null && !pqLoadProfileForm.IsDisposed)
            {
                BringToFront(pqLoadProfileForm);
                return;
            }

            NewPQLoadProfileForm();

            ShowForm(pqLoadProfileForm);

            Global.InitFormLanguage(pqLoadProfileForm);
        }

        private void NewPQLoadProfileForm()
        {
            if (dcuclass != null)
            {
                // Uses dcuclass.pqprofile, a different profile object from the energy window's
                // dcuclass.loadprofile.
                pqLoadProfileForm = new DcuLoadProfileForm(dcuclass.pqprofile, dlmsOper);
                SetForm(pqLoadProfileForm);
                pqLoadProfileForm.Title = "Power Quality Load Profile";
            }
        }

        private void ShowNewMeterParamTableForm()
        {
            if (newMeterParamTableForm != null && !newMeterParamTableForm.IsDisposed)
            {
                BringToFront(newMeterParamTableForm);
                return;
            }

            MewMeterParamTableForm();

            ShowForm(newMeterParamTableForm);

            Global.InitFormLanguage(newMeterParamTableForm);
        }

        private void MewMeterParamTableForm()
        {
            if (dcuclass != null && dcuclass is DeviceClass)
            {
                // The is check above guarantees this as cast gives a non-null DeviceClass.
                newMeterParamTableForm = new NewMeterParamTableForm(dlmsOper, dcuclass as DeviceClass);
                SetForm(newMeterParamTableForm);
            }
        }

        private void ShowMeterStatusTableForm()
        {
            if (newMeterStatusTableForm != null && !newMeterStatusTableForm.IsDisposed)
            {
                BringToFront(newMeterStatusTableForm);
                return;
            }

            NewMeterStatusTableForm();

            ShowForm(newMeterStatusTableForm);

            Global.InitFormLanguage(newMeterStatusTableForm);
        }

        private void NewMeterStatusTableForm()
        {
            if (dcuclass != null && dcuclass is DeviceClass)
            {
                // Uses the same DeviceClass guard as the parameter table, and both tables receive
                // the same device object.
                newMeterStatusTableForm = new NewMeterStatusTableForm(dlmsOper, dcuclass as DeviceClass);
                SetForm(newMeterStatusTableForm);
            }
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

        /// <summary>
        /// Builds the status-word description in code rather than taking it from dcuclass. So there
        /// is no device guard, and the field is always assigned. The register is read as attribute
        /// 2 of a class 1 object holding a LongUnsigned value.
        /// </summary>
        private void NewdidoStatusForm()
        {
            NormaStatusWordClass didoStatusClass = new NormaStatusWordClass();

            // Both OBIS fields are set to the same code string.
            didoStatusClass.oBis = didoStatusClass.OBIS = "0000600300FF";
            didoStatusClass.AttrIndex = 2;
            didoStatusClass.ClassID = 1;
            didoStatusClass.registerType = RegisterType.LongUnsigned;
            //DO I d/O
            for (int i = 0; i < 2; i++)
            {
                // Pass 0 builds the Do list and pass 1 the Di list, and each list gets eight bit
                // records.
                StatusWordsListClass defList = new StatusWordsListClass();
                if (i == 0)
                {
                    defList.Name = "Do";
                }
                else if (i == 1)
                {
                    defList.Name = "Di";
                }

                defList.listStateWordRec = new List<StateWordRec>();
                for (int j = 0; j < 8; j++)
                {
                    StateWordRec rec= new StateWordRec();
                    // Bit numbers run from 0 to 15 across both lists: Do uses bits 0 to 7 and Di
                    // uses bits 8 to 15. For i = 1 and j = 2, the bit is 1 * 8 + 2 = 10 and the
                    // name is Di3, because names count from 1.
                    rec.Bit = Convert.ToByte(i * 8 + j);
                    if (i == 0)
                    {
                        rec.Name = "Do" + (j + 1);
                    }
                    else if(i==1)
                    {
                        rec.Name = "Di" + (j + 1);
                    }

                    // Every bit record starts with Global.C_Default as its value.
                    rec.Value = Global.C_Default;

                    defList.listStateWordRec.Add(rec);
                }
                // Lists are added in the order Do then Di. This code expects lstStatusWordsList to
                // exist already on the new object.
                didoStatusClass.lstStatusWordsList.Add(defList);
            }

            didoStatusForm = new ClassTemplate.NormaStatusWordForm(dlmsOper, didoStatusClass);
            SetForm(didoStatusForm);
        }


        private void ShowDailyBillingDataForm()
        {
            // When the flag is set, the daily entry opens the direct per-meter window instead of
            // the older multi-billing window. The two paths keep separate fields.
            if (Global.IsShowDcuBillingDirect)
            {
                ShowDcuLoadProfileOfMeterForm_DailyBilling();
                return;
            }

            ShowDailyBillingDataForm_Old();
        }

        private void ShowDailyBillingDataForm_Old()
        {
            if (dcuDailyBillingDataForm != null && !dcuDailyBillingDataForm.IsDisposed)
            {
                BringToFront(dcuDailyBillingDataForm);
                return;
            }

            NewDcuDailyBillingDataForm();
            ShowForm(dcuDailyBillingDataForm);

            Global.InitFormLanguage(dcuDailyBillingDataForm);
        }

        private void NewDcuDailyBillingDataForm()
        {
            if (dcuclass != null)
            {
                // The fourteen Global codes are passed to SetOBIS each time the window is built,
                // not once. If the daily profile object is null, SetOBIS is skipped but the window
                // is still built and given null.
                if(dcuclass.MultiDailyBillingClass!=null)
                {
                    dcuclass.MultiDailyBillingClass.SetOBIS(Global.DcuDailyBillingApparentEnergy_ImportS, Global.DcuDailyBillingApparentEnergy_ExportS, Global.DcuDailyBillingActiveEnergy_Active, Global.DcuDailyBillingActiveEnergy_ImportActive, Global.DcuDailyBillingActiveEnergy_ExportActive, Global.DcuDailyBillingReactiveEnergy_ImportReactive, Global.DcuDailyBillingReactiveEnergy_ExportReactive, Global.DcuDailyBillingReactiveEnergy_Reactive1, Global.DcuDailyBillingReactiveEnergy_Reactive2, Global.DcuDailyBillingReactiveEnergy_Reactive3, Global.DcuDailyBillingReactiveEnergy_Reactive4, Global.DcuDailyBillingDemandDeviation, Global.DcuDailyBillingMaximumDemand_Channel1, Global.DcuDailyBillingMaximumDemand_Channel2);

                }

                dcuDailyBillingDataForm = new DcuMultiBillingDataForm(dlmsOper, dcuclass.MultiDailyBillingClass);
                SetForm(dcuDailyBillingDataForm);
            }
        }


        public void ShowMonthlyBillingDataForm()
        {
            // Same switch as the daily entry: the flag picks the direct per-meter window over the
            // older multi-billing window.
            if (Global.IsShowDcuBillingDirect)
            {
                ShowDcuLoadProfileOfMeterForm_MonthlyBilling();
                return;
            }

            ShowMonthlyBillingDataForm_Old();
        }

        public void ShowMonthlyBillingDataForm_Old()
        {
            if (dcuMonthlyBillingDataForm != null && !dcuMonthlyBillingDataForm.IsDisposed)
            {
                BringToFront(dcuMonthlyBillingDataForm);
                return;
            }

            NewDcuMonthlyBillingDataForm();
            ShowForm(dcuMonthlyBillingDataForm);

            Global.InitFormLanguage(dcuMonthlyBillingDataForm);
        }

        private void NewDcuMonthlyBillingDataForm()
        {
            if (dcuclass != null)
            {
                // Same fourteen-argument SetOBIS as the daily window, using the monthly Global
                // codes in the same parameter order.
                if(dcuclass.MultiMonthlyBillingClass!=null)
                {
                    dcuclass.MultiMonthlyBillingClass.SetOBIS(Global.DcuMonthlyBillingApparentEnergy_ImportS, Global.DcuMonthlyBillingApparentEnergy_ExportS, Global.DcuMonthlyBillingActiveEnergy_Active, Global.DcuMonthlyBillingActiveEnergy_ImportActive, Global.DcuMonthlyBillingActiveEnergy_ExportActive, Global.DcuMonthlyBillingReactiveEnergy_ImportReactive, Global.DcuMonthlyBillingReactiveEnergy_ExportReactive, Global.DcuMonthlyBillingReactiveEnergy_Reactive1, Global.DcuMonthlyBillingReactiveEnergy_Reactive2, Global.DcuMonthlyBillingReactiveEnergy_Reactive3, Global.DcuMonthlyBillingReactiveEnergy_Reactive4, Global.DcuMonthlyBillingDemandDeviation, Global.DcuMonthlyBillingMaximumDemand_Channel1, Global.DcuMonthlyBillingMaximumDemand_Channel2);
                }

                // The monthly profile is shown by the same window as the daily one.
                dcuMonthlyBillingDataForm = new DcuMultiBillingDataForm(dlmsOper, dcuclass.MultiMonthlyBillingClass);
                SetForm(dcuMonthlyBillingDataForm);
            }
        }

        public void ShowDcuLoadProfileOfMeterForm_MonthlyBilling()
        {
            if (dcuLoadProfileOfMeterForm_MonthlyBilling != null && !dcuLoadProfileOfMeterForm_MonthlyBilling.IsDisposed)
            {
                BringToFront(dcuLoadProfileOfMeterForm_MonthlyBilling);
                return;
            }

            NewDcuLoadProfileOfMeterForm_MonthlyBilling();
            ShowForm(dcuLoadProfileOfMeterForm_MonthlyBilling);

            Global.InitFormLanguage(dcuLoadProfileOfMeterForm_MonthlyBilling);
        }

        private void NewDcuLoadProfileOfMeterForm_MonthlyBilling()
        {
            if (dcuclass != null)
            {
                // Both direct-billing windows receive dcuclass.MultiMonthlyBillingClass, the same
                // instance. Each creation calls SetOBIS on it with its own fixed code: this method
                // passes the monthly code, and the daily method passes another one.
                if (dcuclass.MultiMonthlyBillingClass != null)
                {
                    dcuclass.MultiMonthlyBillingClass.SetOBIS("0100630112FF");
                }

                dcuLoadProfileOfMeterForm_MonthlyBilling = new DcuLoadProfileOfMeterForm(dlmsOper, dcuclass.MultiMonthlyBillingClass);
                SetForm(dcuLoadProfileOfMeterForm_MonthlyBilling);
            }
        }

        public void ShowDcuLoadProfileOfMeterForm_DailyBilling()
        {
            if (dcuLoadProfileOfMeterForm_DailyBilling != null && !dcuLoadProfileOfMeterForm_DailyBilling.IsDisposed)
            {
                BringToFront(dcuLoadProfileOfMeterForm_DailyBilling);
                return;
            }

            NewDcuLoadProfileOfMeterForm_DailyBilling();
            ShowForm(dcuLoadProfileOfMeterForm_DailyBilling);

            Global.InitFormLanguage(dcuLoadProfileOfMeterForm_DailyBilling);
        }

        private void NewDcuLoadProfileOfMeterForm_DailyBilling()
        {
            if (dcuclass != null)
            {
                // The daily direct window also uses MultiMonthlyBillingClass, not
                // MultiDailyBillingClass. Only the code passed here differs from the monthly one.
                if (dcuclass.MultiMonthlyBillingClass != null)
                {
                    dcuclass.MultiMonthlyBillingClass.SetOBIS("0100630212FF");
                }
                dcuLoadProfileOfMeterForm_DailyBilling = new DcuLoadProfileOfMeterForm(dlmsOper, dcuclass.MultiMonthlyBillingClass);
                SetForm(dcuLoadProfileOfMeterForm_DailyBilling);
            }
        }

        public void ShowDcuLoadProfileOfMeterForm_LoadProfile()
        {
            if (dcuLoadProfileOfMeterForm_LoadProfile != null && !dcuLoadProfileOfMeterForm_LoadProfile.IsDisposed)
            {
                BringToFront(dcuLoadProfileOfMeterForm_LoadProfile);
                return;
            }

            NewDcuLoadProfileOfMeterForm_LoadProfile();
            ShowForm(dcuLoadProfileOfMeterForm_LoadProfile);

            Global.InitFormLanguage(dcuLoadProfileOfMeterForm_LoadProfile);
        }

        private void NewDcuLoadProfileOfMeterForm_LoadProfile()
        {
            if (dcuclass != null)
            {
                if (dcuclass.MultiLoadProfileClass != null)
                {
                    // The OBIS code comes from Global.DcuLoadProfile and is read at the moment the
                    // window is built.
                    dcuclass.MultiLoadProfileClass.SetOBIS(Global.DcuLoadProfile);
                }

                dcuLoadProfileOfMeterForm_LoadProfile = new DcuLoadProfileOfMeterForm(dlmsOper, dcuclass.MultiLoadProfileClass);
                SetForm(dcuLoadProfileOfMeterForm_LoadProfile);
            }
        }

        
        /// <summary>
        /// The PrisaVex handlers build their window inline. A new MultiBillingProfileClass tied to
        /// dcuclass gets one fixed OBIS code, and the window receives it together with dcuclass as
        /// DeviceClass. That second argument is null when the device is some other MeterClass.
        /// </summary>
        public void ShowDcuLoadProfileOfMeterForm_PrisaVexLoadProfile()
        {
            if (dcuLoadProfileOfMeterForm_PrisaVexLoadProfile != null && !dcuLoadProfileOfMeterForm_PrisaVexLoadProfile.IsDisposed)
            {
                BringToFront(dcuLoadProfileOfMeterForm_PrisaVexLoadProfile);
                return;
            }

            // When dcuclass is null nothing is built, and ShowForm receives whatever value the
            // field currently holds.
            if (dcuclass != null)
            {
                MultiBillingProfileClass profileClass = new MultiBillingProfileClass(dcuclass);
                profileClass.SetOBIS("000063010BFF");
                dcuLoadProfileOfMeterForm_PrisaVexLoadProfile = new CamelDcuLoadProfileOfMeterForm(dlmsOper, profileClass, dcuclass as DeviceClass);
                // Text is set here. The five event-log windows further down set no Text and keep
                // the one their constructor gives.
                dcuLoadProfileOfMeterForm_PrisaVexLoadProfile.Text = "Load Profile";
                SetForm(dcuLoadProfileOfMeterForm_PrisaVexLoadProfile);
            }

            ShowForm(dcuLoadProfileOfMeterForm_PrisaVexLoadProfile);

            Global.InitFormLanguage(dcuLoadProfileOfMeterForm_PrisaVexLoadProfile);
        }

        public void ShowDcuLoadProfileOfMeterForm_PrisaVexEnergyProfile()
        {
            if (dcuLoadProfileOfMeterForm_PrisaVexEnergyProfile != null && !dcuLoadProfileOfMeterForm_PrisaVexEnergyProfile.IsDisposed)
            {
                BringToFront(dcuLoadProfileOfMeterForm_PrisaVexEnergyProfile);
                return;
            }

            if (dcuclass != null)
            {
                // This window gets its own profile object. The fixed codes of menu codes 17 to 26
                // differ only in the pair of hex digits before the final FF.
                MultiBillingProfileClass profileClass = new MultiBillingProfileClass(dcuclass);
                profileClass.SetOBIS("0000630102FF");
                dcuLoadProfileOfMeterForm_PrisaVexEnergyProfile = new CamelDcuLoadProfileOfMeterForm(dlmsOper, profileClass, dcuclass as DeviceClass);
                dcuLoadProfileOfMeterForm_PrisaVexEnergyProfile.Text = "Energy Profile";
                SetForm(dcuLoadProfileOfMeterForm_PrisaVexEnergyProfile);
            }

            ShowForm(dcuLoadProfileOfMeterForm_PrisaVexEnergyProfile);

            Global.InitFormLanguage(dcuLoadProfileOfMeterForm_PrisaVexEnergyProfile);
        }

        public void ShowDcuLoadProfileOfMeterForm_PrisaVexMonthlyBilling()
        {
            if (dcuLoadProfileOfMeterForm_PrisaVexMonthlyBilling != null && !dcuLoadProfileOfMeterForm_PrisaVexMonthlyBilling.IsDisposed)
            {
                BringToFront(dcuLoadProfileOfMeterForm_PrisaVexMonthlyBilling);
                return;
            }

            if (dcuclass != null)
            {
                MultiBillingProfileClass profileClass = new MultiBillingProfileClass(dcuclass);
                // Menu code 19. Its text reads EOB data profile and, like the other titled
                // PrisaVex windows, is set before SetForm.
                profileClass.SetOBIS("0000630103FF");
                dcuLoadProfileOfMeterForm_PrisaVexMonthlyBilling = new CamelDcuLoadProfileOfMeterForm(dlmsOper, profileClass, dcuclass as DeviceClass);
                dcuLoadProfileOfMeterForm_PrisaVexMonthlyBilling.Text = "EOB data profile";
                SetForm(dcuLoadProfileOfMeterForm_PrisaVexMonthlyBilling);
            }

            ShowForm(dcuLoadProfileOfMeterForm_PrisaVexMonthlyBilling);

            Global.InitFormLanguage(dcuLoadProfileOfMeterForm_PrisaVexMonthlyBilling);
        }

        public void ShowDcuLoadProfileOfMeterForm_PrisaVexInstantaneousValuesProfile()
        {
            if (dcuLoadProfileOfMeterForm_PrisaVexInstantaneousValuesProfile != null && !dcuLoadProfileOfMeterForm_PrisaVexInstantaneousValuesProfile.IsDisposed)
            {
                BringToFront(dcuLoadProfileOfMeterForm_PrisaVexInstantaneousValuesProfile);
                return;
            }

            if (dcuclass != null)
            {
                MultiBillingProfileClass profileClass = new MultiBillingProfileClass(dcuclass);
                // Menu code 20.
                profileClass.SetOBIS("000063010DFF");
                dcuLoadProfileOfMeterForm_PrisaVexInstantaneousValuesProfile = new CamelDcuLoadProfileOfMeterForm(dlmsOper, profileClass, dcuclass as DeviceClass);
                dcuLoadProfileOfMeterForm_PrisaVexInstantaneousValuesProfile.Text = "Instantaneous Values Profile";
                SetForm(dcuLoadProfileOfMeterForm_PrisaVexInstantaneousValuesProfile);
            }

            ShowForm(dcuLoadProfileOfMeterForm_PrisaVexInstantaneousValuesProfile);

            Global.InitFormLanguage(dcuLoadProfileOfMeterForm_PrisaVexInstantaneousValuesProfile);
        }

        public void ShowDcuLoadProfileOfMeterForm_PrisaVexAverageVoltagesAndCurrentsProfile()
        {
            if (dcuLoadProfileOfMeterForm_PrisaVexAverageVoltagesAndCurrentsProfile != null && !dcuLoadProfileOfMeterForm_PrisaVexAverageVoltagesAndCurrentsProfile.IsDisposed)
            {
                BringToFront(dcuLoadProfileOfMeterForm_PrisaVexAverageVoltagesAndCurrentsProfile);
                return;
            }

            if (dcuclass != null)
            {
                MultiBillingProfileClass profileClass = new MultiBillingProfileClass(dcuclass);
                // Menu code 21.
                profileClass.SetOBIS("000063010EFF");
                dcuLoadProfileOfMeterForm_PrisaVexAverageVoltagesAndCurrentsProfile = new CamelDcuLoadProfileOfMeterForm(dlmsOper, profileClass, dcuclass as DeviceClass);
                dcuLoadProfileOfMeterForm_PrisaVexAverageVoltagesAndCurrentsProfile.Text = "Average Voltages and Currents Profile";
                SetForm(dcuLoadProfileOfMeterForm_PrisaVexAverageVoltagesAndCurrentsProfile);
            }

            ShowForm(dcuLoadProfileOfMeterForm_PrisaVexAverageVoltagesAndCurrentsProfile);

            Global.InitFormLanguage(dcuLoadProfileOfMeterForm_PrisaVexAverageVoltagesAndCurrentsProfile);
        }

        public void ShowDcuLoadProfileOfMeterForm_PrisaVexPowerFailureEventLog()
        {
            if (dcuLoadProfileOfMeterForm_PrisaVexPowerFailureEventLog != null && !dcuLoadProfileOfMeterForm_PrisaVexPowerFailureEventLog.IsDisposed)
            {
                BringToFront(dcuLoadProfileOfMeterForm_PrisaVexPowerFailureEventLog);
                return;
            }

            if (dcuclass != null)
            {
                MultiBillingProfileClass profileClass = new MultiBillingProfileClass(dcuclass);
                // Menu code 22. Like codes 23 to 26, it sets no window Text.
                profileClass.SetOBIS("0000630106FF");
                dcuLoadProfileOfMeterForm_PrisaVexPowerFailureEventLog = new CamelDcuLoadProfileOfMeterForm(dlmsOper, profileClass, dcuclass as DeviceClass);
                SetForm(dcuLoadProfileOfMeterForm_PrisaVexPowerFailureEventLog);
            }

            ShowForm(dcuLoadProfileOfMeterForm_PrisaVexPowerFailureEventLog);

            Global.InitFormLanguage(dcuLoadProfileOfMeterForm_PrisaVexPowerFailureEventLog);
        }

        public void ShowDcuLoadProfileOfMeterForm_PrisaVexPowerRestoreEventLog()
        {
            if (dcuLoadProfileOfMeterForm_PrisaVexPowerRestoreEventLog != null && !dcuLoadProfileOfMeterForm_PrisaVexPowerRestoreEventLog.IsDisposed)
            {
                BringToFront(dcuLoadProfileOfMeterForm_PrisaVexPowerRestoreEventLog);
                return;
            }

            if (dcuclass != null)
            {
                MultiBillingProfileClass profileClass = new MultiBillingProfileClass(dcuclass);
                // Menu code 23, built the same way as code 22 with its own OBIS code.
                profileClass.SetOBIS("0000630107FF");
                dcuLoadProfileOfMeterForm_PrisaVexPowerRestoreEventLog = new CamelDcuLoadProfileOfMeterForm(dlmsOper, profileClass, dcuclass as DeviceClass);
                SetForm(dcuLoadProfileOfMeterForm_PrisaVexPowerRestoreEventLog);
            }

            ShowForm(dcuLoadProfileOfMeterForm_PrisaVexPowerRestoreEventLog);

            Global.InitFormLanguage(dcuLoadProfileOfMeterForm_PrisaVexPowerRestoreEventLog);
        }

        public void ShowDcuLoadProfileOfMeterForm_PrisaVexTimeBeforeChangeEventLog()
        {
            if (dcuLoadProfileOfMeterForm_PrisaVexTimeBeforeChangeEventLog != null && !dcuLoadProfileOfMeterForm_PrisaVexTimeBeforeChangeEventLog.IsDisposed)
            {
                BringToFront(dcuLoadProfileOfMeterForm_PrisaVexTimeBeforeChangeEventLog);
                return;
            }

            if (dcuclass != null)
            {
                MultiBillingProfileClass profileClass = new MultiBillingProfileClass(dcuclass);
                // Menu code 24.
                profileClass.SetOBIS("0000630108FF");
                dcuLoadProfileOfMeterForm_PrisaVexTimeBeforeChangeEventLog = new CamelDcuLoadProfileOfMeterForm(dlmsOper, profileClass, dcuclass as DeviceClass);
                SetForm(dcuLoadProfileOfMeterForm_PrisaVexTimeBeforeChangeEventLog);
            }

            ShowForm(dcuLoadProfileOfMeterForm_PrisaVexTimeBeforeChangeEventLog);

            Global.InitFormLanguage(dcuLoadProfileOfMeterForm_PrisaVexTimeBeforeChangeEventLog);
        }

        public void ShowDcuLoadProfileOfMeterForm_PrisaVexTamper1EventLog()
        {
            if (dcuLoadProfileOfMeterForm_PrisaVexTamper1EventLog != null && !dcuLoadProfileOfMeterForm_PrisaVexTamper1EventLog.IsDisposed)
            {
                BringToFront(dcuLoadProfileOfMeterForm_PrisaVexTamper1EventLog);
                return;
            }

            if (dcuclass != null)
            {
                MultiBillingProfileClass profileClass = new MultiBillingProfileClass(dcuclass);
                // The Tamper 1 and Tamper 2 windows, codes 25 and 26, differ only by their OBIS
                // code.
                profileClass.SetOBIS("0000630109FF");
                dcuLoadProfileOfMeterForm_PrisaVexTamper1EventLog = new CamelDcuLoadProfileOfMeterForm(dlmsOper, profileClass, dcuclass as DeviceClass);
                SetForm(dcuLoadProfileOfMeterForm_PrisaVexTamper1EventLog);
            }

            ShowForm(dcuLoadProfileOfMeterForm_PrisaVexTamper1EventLog);

            Global.InitFormLanguage(dcuLoadProfileOfMeterForm_PrisaVexTamper1EventLog);
        }

        public void ShowDcuLoadProfileOfMeterForm_PrisaVexTamper2EventLog()
        {
            if (dcuLoadProfileOfMeterForm_PrisaVexTamper2EventLog != null && !dcuLoadProfileOfMeterForm_PrisaVexTamper2EventLog.IsDisposed)
            {
                BringToFront(dcuLoadProfileOfMeterForm_PrisaVexTamper2EventLog);
                return;
            }

            if (dcuclass != null)
            {
                MultiBillingProfileClass profileClass = new MultiBillingProfileClass(dcuclass);
                profileClass.SetOBIS("000063010AFF");
                dcuLoadProfileOfMeterForm_PrisaVexTamper2EventLog = new CamelDcuLoadProfileOfMeterForm(dlmsOper, profileClass, dcuclass as DeviceClass);
                SetForm(dcuLoadProfileOfMeterForm_PrisaVexTamper2EventLog);
            }

            ShowForm(dcuLoadProfileOfMeterForm_PrisaVexTamper2EventLog);

            Global.InitFormLanguage(dcuLoadProfileOfMeterForm_PrisaVexTamper2EventLog);
        }
        /// <summary>
        /// Menu code 10 opens the schedule window. It needs only the DLMS operator, so it opens
        /// even without a device.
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

        public void ShowDcuIPv4Form()
        {
            if (dcuIPv4Form != null && !dcuIPv4Form.IsDisposed)
            {
                BringToFront(dcuIPv4Form);
                return;
            }

            NewDcuIPv4Form();
            ShowForm(dcuIPv4Form);

            Global.InitFormLanguage(dcuIPv4Form);
        }

        private void NewDcuIPv4Form()
        {
            if (dcuclass != null && dcuclass is DeviceClass)
            {
                // Reads the IPv4 setup object from DeviceClass; without a DeviceClass the field is
                // not assigned.
                dcuIPv4Form = new DcuIPv4Form(((DeviceClass)dcuclass).dcuIPv4SetupClass, dlmsOper);
                SetForm(dcuIPv4Form);
            }
        }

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
            if (dcuclass != null && dcuclass is DeviceClass)
            {
                DeviceClass devClass = dcuclass as DeviceClass;
                // The seven filter objects are passed by position, so their order must match the
                // DcuFilterForm constructor: sP monthly, sP daily, alarm, sP load profile, then pP
                // monthly, pP daily and pP load profile.
                dcuFilterForm = new DcuFilterForm(dlmsOper, devClass.sPMonthlyDataFilterClass,
                    devClass.sPDailyDataFilterClass,
                    devClass.alarmFilterClass,
                    devClass.sPLoadProfileFilterClass,
                    devClass.pPMonthlyDataFilterClass,
                    devClass.pPDailyDataFilterClass,
                    devClass.pPloadProfileFilterClass);
                SetForm(dcuFilterForm);
            }
        }

        public void ShowStatusWordForm()
        {
            if (dcuStatusWordForm != null && !dcuStatusWordForm.IsDisposed)
            {
                BringToFront(dcuStatusWordForm);
                return;
            }

            NewDcuStatusWordForm();
            ShowForm(dcuStatusWordForm);

            Global.InitFormLanguage(dcuStatusWordForm);
        }

        private void NewDcuStatusWordForm()
        {
            if (dcuclass != null)
            {
                // DCUStatusWordClass is read from the MeterClass itself, so no DeviceClass check
                // is needed.
                dcuStatusWordForm = new DCUStatusWordForm(dlmsOper, dcuclass.DCUStatusWordClass);
                SetForm(dcuStatusWordForm);
            }
        }

        public void ShowCommunicatioLogForm()
        {
            if (dcuCommLogForm != null && !dcuCommLogForm.IsDisposed)
            {
                BringToFront(dcuCommLogForm);
                return;
            }

            NewDcuCommLogForm();
            ShowForm(dcuCommLogForm);

            Global.InitFormLanguage(dcuCommLogForm);
        }
        private void NewDcuCommLogForm()
        {
            if (dcuclass != null)
            {
                // Same shape as the status-word window, using the device's communication log
                // object.
                dcuCommLogForm = new DCUCommLogForm(dlmsOper, dcuclass.DcuCommLogClass);
                SetForm(dcuCommLogForm);
            }
        }

        public void ShowEventLogForm()
        {
            if (dcuEventLogForm != null && !dcuEventLogForm.IsDisposed)
            {
                BringToFront(dcuEventLogForm);
                return;
            }

            NewDcuEventLogForm();
            ShowForm(dcuEventLogForm);

            Global.InitFormLanguage(dcuEventLogForm);
        }
        private void NewDcuEventLogForm()
        {
            if (dcuclass != null)
            {
                // Same shape again, using the device's event log object.
                dcuEventLogForm = new DCUEventLogForm(dlmsOper, dcuclass.DcuEventLogClass);
                SetForm(dcuEventLogForm);
            }
        }

        public void ShowMeterConnInfo()
        {
            if (meterConnectInfoForm != null && !meterConnectInfoForm.IsDisposed)
            {
                BringToFront(meterConnectInfoForm);
                return;
            }

            NewMeterConnectInfoForm();
            ShowForm(meterConnectInfoForm);

            Global.InitFormLanguage(meterConnectInfoForm);
        }
        private void NewMeterConnectInfoForm()
        {
            if (dcuclass != null)
            {
                // This is a direct cast, unlike the as casts elsewhere. A device that is not a
                // DeviceClass throws InvalidCastException, which reaches treeView1_AfterSelect and
                // is shown as an error in the status bar. The field is typed MeterConnectInfoForm
                // but holds the MeterConnInfoExForm variant.
                meterConnectInfoForm = new MeterConnInfoExForm(dlmsOper, (DeviceClass)(dcuclass));
                SetForm(meterConnectInfoForm);
            }
        }
        public void ShowBasicStatus()
        {
            if (basicStatusForm != null && !basicStatusForm.IsDisposed)
            {
                BringToFront(basicStatusForm);
                return;
            }

            NewBasicStatusForm();
            ShowForm(basicStatusForm);

            Global.InitFormLanguage(basicStatusForm);
        }
        private void NewBasicStatusForm()
        {
            if (dcuclass != null)
            {
                // Same direct cast as the connection window, with the same exception path when the
                // device is not a DeviceClass.
                basicStatusForm = new BasicStatusForm(dlmsOper, (DeviceClass)(dcuclass));
                SetForm(basicStatusForm);
            }
        }

        /// <summary>
        /// Runs the handler for the selected entry. AfterSelect fires when the selection changes,
        /// so clicking the entry that is already selected does not run it again.
        /// </summary>
        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // Tags hold the code strings from the configuration. For example, "13" converts to 13
            // and runs ShowEnergyLoadProfileForm. This conversion sits before the try block.
            int methodIndex = Convert.ToInt32(e.Node.Tag);
            // The wait cursor stays on for the whole handler call.
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (methods != null)
                {
                    MethodEvent method = null;
                    // A code with no handler, such as one missing from InitMethodList, leaves
                    // nothing to run.
                    if (methods.TryGetValue(methodIndex, out method))
                    {
                        if (method != null)
                        {
                            method.Invoke();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception from a handler becomes an error message in the status bar instead
                // of escaping the event.
                ShowStatusMessage(ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs on success and on error, so the cursor is restored after every handler
                // call.
                this.Cursor = Cursors.Default;
            }
        }
        #endregion

        #region DESIGNER CODE
        /// <summary>
        /// Releases the designer container when present, then lets the base dispose the form.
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
        /// Adjusts controls the base declares, the tree and the split container, and wires the
        /// tree's AfterSelect event and the form's Load event. Each constructor calls it exactly
        /// once, so each instance has its handlers attached a single time.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ReadDcuForm));
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            this.treeView1.LineColor = System.Drawing.Color.Black;
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // ReadDcuForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.ClientSize = new System.Drawing.Size(842, 586);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "ReadDcuForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DCU Read";
            this.Load += new System.EventHandler(this.ReadDcuForm_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
