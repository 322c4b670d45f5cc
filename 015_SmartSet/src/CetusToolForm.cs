/*
 * Serves as the base form for a meter tool. The constructor reads the INI file into Global values
 * and into a DLMS operator, sends that operator's traffic to a timestamped log file, and loads the
 * PC configuration. The Load handler then sets the title, tree, calendar and status bar. NewMeter
 * adds a Meter element under the XmlNode held by the selected tree node, builds a matching
 * MeterClass and pairs the two in a ListObject on a new list item. Many hooks (connect, read,
 * stop, tree fill, state change) are empty virtual methods and do nothing unless a derived form
 * overrides them.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using Melsazo.DLMS;
using BLL;
using Utils;
using SmartSet.Forms;
using SmartSet.Common.Forms;
using System.Xml.Serialization;
using SmartSet.Forms.Configure;
using DataExchange_PC;

namespace SmartSet
{
    public partial class CetusToolForm : Form
    {

        #region Variables

        /// <summary>
        /// Image list indexes. Only img_disconn is read in this class: NewMeterItem gives it to
        /// every new meter item.
        /// </summary>
        protected const int img_top = 0;
        protected const int img_lv = 2;
        protected const int img_selectedlv = 3;
        protected const int img_disconn = 1;
        protected const int img_conn = 4;
        protected const int img_hhu = 5;
        /// <summary>
        /// Local settings stored under the application's Setting folder. NewMeter writes new Meter
        /// elements into it.
        /// </summary>
        protected SmartSet.Forms.XMLConfig xmlconfig = null;
        /// <summary>
        /// NewMeter casts this node's Tag to XmlNode, so a Tag of any other type raises
        /// InvalidCastException there.
        /// </summary>
        protected TreeNode CurrentNode;
        protected ListViewItem CurrentItem;
        /// <summary>
        /// Created in the constructor before GetParameters and PopulateDefaultKeys, because both
        /// write straight into GetClassDLMS.
        /// </summary>
        protected DLMSOperator dlmsOper;

        protected LogManager _log;
        protected MeterDataManager dataexchange;
        protected PC_ConfigManager pcconfigmanager;
        protected List<ListObject> MeterConnList;

        protected SmartSet.Forms.XMLConfig appconfig = null;
        protected bool bReadAll = false;
        /// <summary>
        /// AddLog calls this after every successful log write. AddLog handles both sent and
        /// received data, so it fires once per logged frame in either direction.
        /// </summary>
        public ShowPrgress OnShowProgress;
        protected bool isLoadConfigFile;

        ListViewSorterClass listViewSorter;
        protected ToolStripMenuItem tsmi_SetKey = new ToolStripMenuItem();
        #endregion

        #region Functions

        public CetusToolForm()
        {
            // Runs first so the designer controls, including Status_User, exist before later steps
            // touch them.
            InitializeComponent();

            this.xmlconfig = new SmartSet.Forms.XMLConfig(System.AppDomain.CurrentDomain.BaseDirectory + "Setting", "Local");
            this.appconfig = new SmartSet.Forms.XMLConfig(Application.ExecutablePath + ".config");

            this.dlmsOper = new DLMSOperator();
            // Sent and received frames both go to AddLog. AddLog writes through _log, which is
            // assigned further down; anything logged before that fails inside AddLog and is
            // reported to LoggingService.
            this.dlmsOper.GetClassDLMS.OnSendData = new CommunicationLog(this.AddLog);
            this.dlmsOper.GetClassDLMS.OnReceivedData = new CommunicationLog(this.AddLog);
            this.dlmsOper.GetClassDLMS.OnStateChange = new DLMSStateChange(this.ConnectState);
            // GetParameters fills Global keys through Global.PopulateDefaultKey, so it must run
            // before PopulateDefaultKeys copies those Global values into the DLMS object.
            GetParameters();
            PopulateDefaultKeys();

            this.listViewSorter = new ListViewSorterClass();
            this.listViewSorter.SortColumn = 0;

            MeterConnList = new List<ListObject>();

            // The timestamp's colons become hyphens so the name is valid on Windows, giving a
            // date, a space, then HH-mm-ss.
            string logFileName = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss").Replace(":", "-");
            string logFilePath = System.AppDomain.CurrentDomain.BaseDirectory + "LogFiles\\" + logFileName + ".log";
            this._log = LogManager.GetInstance(logFilePath);

            this.dataexchange = new MeterDataManager();
            this.pcconfigmanager = new PC_ConfigManager();
            // Must follow the construction of pcconfigmanager; with a null manager the load is
            // silently skipped.
            InitConfigManager();

            Global.connectkey = Global.GetEncryptKey();
        }

        protected virtual void DisconnAllMeter()
        {

        }

        protected virtual void settingToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The default dialog. For Amber meters with the Poplar subtype it is replaced by a
            // PoplarOptionForm, and the first instance is dropped.
            OptionNewForm optionform = new OptionNewForm(dlmsOper);
            if ((Global.metertype == EN_MeterType.Mt_Amber)
                  && (Global.meterSubType == EN_MeterSubType.ms_Poplar))
            {
                optionform = new PoplarOptionForm(dlmsOper);
            }
            if (optionform.ShowDialog() == DialogResult.OK)
            {
                // Meters are disconnected and command visibility refreshed only when the dialog
                // returns OK and asks for a reload.
                if (optionform.bReLoad)
                {
                    DisconnAllMeter();
                    CommandFuncVisible();
                }
            }
        }
        protected virtual void ShowFormText()
        {
            this.Text = Const.S_SmartSet + " V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
        }
        private void CetusToolForm_Load(object sender, EventArgs e)
        {
            // Skips all initialisation while the form is hosted in the designer, where Global and
            // the INI file are not set up.
            if (!this.DesignMode)
            {
                this.ShowFormText();
                this.FillTreeView();

                this.GetCalendar();
                this.ShowUserInf();
                this.ViewLogBtnVisible();
                CommandFuncVisible();
            }
        }
        private void ViewLogBtnVisible()
        {
        }
        protected virtual void CommandFuncVisible()
        {
        }

        protected virtual void FillTreeView()
        {

        }

        private void ShowUserInf()
        {
            if (Global.userman != null)
            {
                // With user "a", level "b" and group "c", this builds "User:a     Level:b
                // Group:c". The group part is added only when GroupName is not the empty string.
                string status = "User:" + Global.userman.UserName + "     Level:" + Global.GetUserLevel(Global.userman.UserLevel);
                if (Global.userman.GroupName != string.Empty)
                {
                    status += "    Group:" + Global.userman.GroupName;
                }
                this.Status_User.Text = status;
            }
        }

        private void GetCalendar()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // A missing key or section leaves the calendar index at 0.
                Global.calendar = ini.ReadInteger("Calendar", "Current", 0);
            }
            finally { ini = null; }
        }

        protected virtual void Toolbtnconfig()
        {

        }

        protected void PopulateDefaultKeys()
        {
            dlmsOper.GetClassDLMS.DefaultAKey = Global.sAKey;
            dlmsOper.GetClassDLMS.DefaultBKey = Global.sBKey;
            dlmsOper.GetClassDLMS.DefaultEKey = Global.sEKey;
            dlmsOper.GetClassDLMS.DefaultMasterKey = Global.sKEK;
            // Unlike the other keys, which are copied from Global fields, the LLS and HLS keys
            // come from Global helper methods.
            dlmsOper.GetClassDLMS.DefaultLlsKey = Global.GetLLSDefaultKey();
            dlmsOper.GetClassDLMS.DefaultHlsKey = Global.GetHighSecurityKey();
            dlmsOper.GetClassDLMS.DefaultUKey = Global.sUpgradeKey;
        }

        protected virtual void GetParameters()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // Integers are cast to the enums unchecked, so an unknown number passes through as
                // an unnamed enum value.
                Global.metertype = (EN_MeterType)ini.ReadInteger("Version", "MeterType", 0);
                Global.meterSubType = (EN_MeterSubType)ini.ReadInteger("Version", "MeterSubType", 0);
                this.dlmsOper.GetClassDLMS.ProjectType = (int)Global.metertype;
                this.dlmsOper.GetClassDLMS.ProjectSubType = (int)Global.meterSubType;
                // For meter types other than Amber and India, CapObjIndex keeps whatever value it
                // already had.
                if (Global.metertype == EN_MeterType.Mt_Amber)
                {
                    Global.CapObjIndex = 0;
                }
                else if (Global.metertype == EN_MeterType.Mt_India)
                {
                    Global.CapObjIndex = 1;
                }

                // Defaults when keys are missing: 9 tariffs, COM port 1, no echo, 9600 baud,
                // server address size 2, lower MAC 0, upper MAC 1.
                Global.tariffnum = ini.ReadInteger("Version", "TariffNum", 9);
                //default comm params
                this.dlmsOper.GetClassDLMS.communicationParameters.CommPortParam.PortNumber = ini.ReadInteger("ComPortParams", "ComPortNumber", 1);
                this.dlmsOper.GetClassDLMS.communicationParameters.CommPortParam.Echoing = ini.ReadBool("ComPortParams", "Echoing", false);
                this.dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.Baud = ini.ReadInteger("HDLCParams", "Baudrate", 9600);
                this.dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerAddressSize = ini.ReadInteger("HDLCParams", "ServerAddressSize", 2);
                this.dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerLowerMACAddressValue = (UInt16)ini.ReadInteger("HDLCParams", "ServerLowerMACAddressValue", 0);
                this.dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerUpperMACAddressValue = (UInt16)ini.ReadInteger("HDLCParams", "ServerUpperMACAddressValue", 1);
                this.dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.InactivityTimeout = ini.ReadInteger("HDLCParams", "InactivityTimeout", 20000);
                this.dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.DiscToNDMTimeout = ini.ReadInteger("HDLCParams", "DiscToNDMTimeout", 1000);
                this.dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.InterFrameTimeout = ini.ReadInteger("HDLCParams", "InterFrameTimeout", 40);
                this.dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ResponseTimeout = ini.ReadInteger("HDLCParams", "ResponseTimeout", 3000);
                this.dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.OpeningUsesIEC = ini.ReadBool("HDLCParams", "OpeningUsesIEC", false);
                // The cast to UInt16 is unchecked, so 65535 fits but an INI value of 65536 would
                // become 0.
                this.dlmsOper.GetClassDLMS.communicationParameters.AARQParam.ClientMaxReceivePDUSize = (UInt16)ini.ReadInteger("AARQParams", "ClientMaxReceivePDUSize", 65535);
                Global.connectType = (EN_ConnectType)ini.ReadInteger("ComPortParams", "ConnectType", 0);
                //Initialize the mac addr
                Global.PopulateMacAddr(ini);
                Global.PopulateDefaultKey(ini);
                // Defaults to true when the key is absent.
                this.dlmsOper.GetClassDLMS.ChangeKeyNeedEncrypt = ini.ReadBool("Other", "ChangeKeyNeedEncrypt", true);
            }
            finally { ini = null; }
        }


        protected virtual void ConnectState(StateType type)
        {
        }

        /// <summary>
        /// recv child form message
        /// </summary>
        /// <param name="message"></param>
        protected void RecvSubFormMessage(String message)
        {
            // Plain messages are forwarded with the normal state. The target is empty here, so
            // messages are dropped unless a derived form overrides it.
            this.RecvSubFormMessageState(message, en_state.en_normal);
        }

        /// <summary>
        /// recv child form message, add state
        /// </summary>
        /// <param name="message"></param>
        protected void RecvSubFormMessageState(string message, en_state state)
        {

        }

        private void InitConfigManager()
        {
            if (this.pcconfigmanager != null)
            {
                try
                {
                    // A load failure does not stop construction. Its message is routed to
                    // RecvSubFormMessageState as an error.
                    this.pcconfigmanager.LoadXML();
                }
                catch (Exception ex)
                {
                    this.RecvSubFormMessageState(ex.Message, en_state.en_error);
                }
            }
        }

        protected virtual UserManForm GetGroupManForm()
        {
            return new UserManForm(3200);
        }

        protected virtual UserManForm GetUserManForm()
        {
            return new UserManForm(3100);
        }

        protected void AddLog(string cmdData)
        {
            try
            {
                // Exceptions are caught and sent to LoggingService instead of being rethrown, so a
                // logging failure never reaches the DLMS send or receive callback that called it.
                _log.WriteLog(cmdData);

                if (OnShowProgress != null)
                {
                    OnShowProgress();
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
            }
        }

        protected virtual Melsazo.DLMS.ConnectResult Connectmeter(ListViewItem item, string p)
        {
            // With no override, callers get the default value of ConnectResult.
            return default(Melsazo.DLMS.ConnectResult);
        }

        protected virtual MeterClass GetMeterClass()
        {
            // Only the Amber meter type with the IvoryHK subtype gets a plain MeterClass. Every
            // other combination gets a DeviceClass, which is returned as a MeterClass.
            if ((Global.metertype == EN_MeterType.Mt_Amber) && (Global.meterSubType == EN_MeterSubType.ms_IvoryHK))
            {
                return new MeterClass(appconfig);
            }
            return new DeviceClass(appconfig);
        }

        protected virtual void NewMeter()
        {
            // Returns silently when no tree node is selected or no local configuration exists.
            if (this.CurrentNode == null || this.xmlconfig == null)
                return;
            MeterClass m = GetMeterClass();
            m.onDelegateRec = new DelegateRecv(this.RecvSubFormMessage);
            m.onDelegateRecState = new DelegateRecvState(this.RecvSubFormMessageState);
            // Defaults written both to the XML and to the meter object, so the stored node and the
            // list item start out identical.
            string meter_name = "New meter";
            string serial_Number = "000000000";
            string lowerAddr = "256";
            string upperAddr = "1";

            XmlNode tmpnode = (XmlNode)CurrentNode.Tag;
            if (tmpnode != null)
            {
                // The new Meter element is a child of the selected node's XmlNode. Its name,
                // serialno, LowerAddr and UpperAddr children are created in that order.
                XmlNode tmpnodechd = this.xmlconfig.NewNode(tmpnode, "Meter");

                XmlNode node = this.xmlconfig.NewNode(tmpnodechd, "name");
                this.xmlconfig.WriteString(node, meter_name);
                XmlNode node1 = this.xmlconfig.NewNode(tmpnodechd, "serialno");
                this.xmlconfig.WriteString(node1, serial_Number);
                XmlNode node2 = this.xmlconfig.NewNode(tmpnodechd, "LowerAddr");
                this.xmlconfig.WriteString(node2, lowerAddr);
                XmlNode node4 = this.xmlconfig.NewNode(tmpnodechd, "UpperAddr");
                this.xmlconfig.WriteString(node4, upperAddr);

                // GetMeterClass never returns null here, but an override could. In that case the
                // XML node is still written and no list item is built.
                if (m != null)
                {
                    m.name = meter_name;
                    m.serialno = serial_Number;
                    m.LowerAddr = lowerAddr;
                    m.UpperAddr = upperAddr;
                    NewMeterItem(tmpnodechd, m);
                }
            }
        }

        protected void NewMeterItem(XmlNode tmpnode, MeterClass meterclass)
        {
            // Builds and fills the item but does not add it to any list view.
            ListViewItem item = new ListViewItem();
            ListObject lob = new ListObject();
            lob.node = tmpnode;
            lob.meter = meterclass;
            item.ImageIndex = img_disconn;
            item.Tag = lob;
            this.SetListItem(item);
        }

        protected virtual void SetListItem(ListViewItem item)
        {
            // Items without a ListObject tag or without a meter are left unchanged.
            if (item == null || item.Tag == null)
            {
                return;
            }
            ListObject lob = (ListObject)item.Tag;
            if (lob.meter == null)
            {
                return;
            }
            MeterClass meter = lob.meter;
            // Clearing first keeps repeated calls from appending a second set of subitems. The
            // item text and four subitems come out in this order: name, serialno, LowerAddr,
            // UpperAddr, SerialInMeter.
            item.SubItems.Clear();
            item.Text = meter.name;
            item.SubItems.Add(meter.serialno);
            item.SubItems.Add(meter.LowerAddr);
            item.SubItems.Add(meter.UpperAddr);
            item.SubItems.Add(meter.SerialInMeter);
        }

        protected virtual void Menu_Conn_Click(object sender, EventArgs e)
        {

        }

        #region for read all

        public bool IsShowState = true;

        #endregion

        protected virtual void buttonRead_Click(object sender, EventArgs e)
        {

        }

        protected virtual void buttonStop_Click(object sender, EventArgs e)
        {

        }
        #endregion
    }
}
