/*
 * Lets the user choose which meter data a handheld unit should read, keeps that choice in the PC
 * read configuration, and can push the configuration to the handheld. On load, LoadEventType fills
 * eventtypes, and LoadFilterPanels then turns the current readConfig into check panels on
 * tabPage1. The markers "1", "2" and "3" stand for boolean flags, hex OBIS strings stand for
 * profile entries, and one master event panel heads a panel for each event type. Save rebuilds
 * readConfig from the panels through SaveReadType, SavePanel and SaveOBISList and then writes XML;
 * Send to HHU does the same save before uploading. Two small EventLogsClass subclasses that pass a
 * fixed category key to Global.LoadEventType sit beside the form.
 */
using DataExchange_PC;
using SmartSet.Common.Forms;
using Melsazo.DLMS;
using SmartSet.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using PublicClass;
using Utils;

namespace SmartSet
{
    /// <summary>
    /// An event log variant that differs only in the key it passes to Global.LoadEventType; both
    /// constructors hand straight over to EventLogsClass.
    /// </summary>
    internal class DCUCommLogClass : EventLogsClass
    {
        public DCUCommLogClass() : base() { }
        public DCUCommLogClass(MeterClass _meter, XMLConfig _xmlconfig) : base(_meter, _xmlconfig) { }
        /// <summary>
        /// Fills the inherited eventtypes through Global.LoadEventType, passing
        /// "DCUCommunicationLog" as the extra argument.
        /// </summary>
        protected override void LoadEventType()
        {
            Global.LoadEventType(xmlconfig, eventtypes, "DCUCommunicationLog");
        }
    }

    /// <summary>
    /// Same pattern as DCUCommLogClass, with "DCUEventLog" as the key.
    /// </summary>
    internal class DCUEventLogsClass : EventLogsClass
    {
        public DCUEventLogsClass() : base() { }
        public DCUEventLogsClass(MeterClass _meter, XMLConfig _xmlconfig) : base(_meter, _xmlconfig) { }
        protected override void LoadEventType()
        {
            Global.LoadEventType(xmlconfig, eventtypes, "DCUEventLog");
        }
    }

    public partial class DownloadReadToHHUForm : Form
    {
        /// <summary>
        /// Handed to Global.LoadEventType; only the three-argument constructor sets it.
        /// </summary>
        protected XMLConfig xmlconfig;

        /// <summary>
        /// Keyed by the OBIS string, with the display description as the value; LoadFilterPanels
        /// builds one event panel for each pair, in dictionary enumeration order.
        /// </summary>
        protected Dictionary<string, string> eventtypes;                //讀表後得到的“Voltage Profile”, "Power Failure Event Profile"等各Event的類型
        /// <summary>
        /// Its configManager.readConfig is the object every panel is read from and saved back to;
        /// when it is null, every panel starts unchecked and saving writes nothing.
        /// </summary>
        protected PC_ConfigManager pcconfigmanager;
        /// <summary>
        /// Used only by Send to HHU for the upload; when null, that button only saves.
        /// </summary>
        protected MeterDataManager meterdatamanager;

        /// <summary>
        /// Each panel's OBISFilter.OBIS is either a marker "1", "2" or "3" or a profile OBIS, and
        /// SavePanel switches on that value.
        /// </summary>
        protected List<FilterPanel> filterpnllist;
        /// <summary>
        /// One panel per event type, all driven together by eventpnl.
        /// </summary>
        protected List<FilterPanel> eventpnllist;
        /// <summary>
        /// Carries the marker OBIS "0" and is kept outside filterpnllist; its filter supplies the
        /// date and entry range for every event entry that gets saved.
        /// </summary>
        protected FilterPanel eventpnl;                                        //事件類型


        /// <summary>
        /// 默認Constructor
        /// </summary>
        public DownloadReadToHHUForm()
        {
            // The designer path: the collections stay null, so Load skips LoadFilterPanels and no
            // panels appear.
            InitializeComponent();
        }

        /// <summary>
        /// 初始化對象
        /// </summary>
        /// <param name="_xmlconfig"></param>
        /// <param name="_pcconfigmanager"></param>
        /// <param name="_meterdatamanager"></param>
        public DownloadReadToHHUForm(XMLConfig _xmlconfig, PC_ConfigManager _pcconfigmanager, MeterDataManager _meterdatamanager)
        {
            InitializeComponent();

            xmlconfig = _xmlconfig;
            pcconfigmanager = _pcconfigmanager;
            meterdatamanager = _meterdatamanager;

            // These must exist before Load fires, because LoadFilterPanels adds to them and is
            // skipped while filterpnllist is null.
            eventtypes = new Dictionary<string, string>();
            filterpnllist = new List<FilterPanel>();
            eventpnllist = new List<FilterPanel>();

        }
        private void DownloadReadToHHUForm_Load(object sender, EventArgs e)
        {
            // Skips all config loading in the designer, where the constructor arguments are never
            // set.
            if (!this.DesignMode)
            {
                // Must run before LoadFilterPanels, which enumerates eventtypes to build the event
                // panels.
                LoadEventType();

                if (filterpnllist != null)
                {
                    LoadFilterPanels();
                }
                // For this meter type and sub type, Send to HHU is hidden and Save is moved into
                // its position.
                if (Global.metertype == EN_MeterType.Mt_TuNa && Global.meterSubType == EN_MeterSubType.ms_Diamond)
                {
                    btn_save.Location = btn_sethhu.Location;
                    btn_sethhu.Visible = false;
                }
            }
        }
        /// <summary>
        /// Each checkbox starts from the saved config: markers read their flag, and profiles check
        /// whether their OBIS appears in OBISCodeList through IsReadProfile. The method is virtual,
        /// so a derived form can offer other panels.
        /// </summary>
        protected virtual void LoadFilterPanels()
        {
            // Reused for each IsReadProfile lookup; -1 means the OBIS is not in OBISCodeList.
            int index = -1;


            #region //基本信息类

            // "1" is a marker rather than an OBIS code: SavePanel maps it back to
            // bReadMeterParamData instead of adding a list entry.
            OBISFilterStruct filter1 = new OBISFilterStruct(false);
            filter1.OBIS = "1";
            filter1.IsChecked = IsReadMeterParameter(pcconfigmanager);
            filter1.Description = Const.S_MeterParam;
            FilterPanel filterpnl1 = new FilterPanel(Const.S_MeterParam, filter1, tabPage1,1);
            filterpnllist.Add(filterpnl1);

            // Marker "2" maps to bReadMeterBasicStatusData.
            OBISFilterStruct filter2 = new OBISFilterStruct(false);
            filter2.OBIS = "2";
            filter2.IsChecked = IsReadBasicStatus(pcconfigmanager);
            filter2.Description = Const.S_BasicStatus;
            FilterPanel filterpnl2 = new FilterPanel(Const.S_BasicStatus, filter2, tabPage1,1);
            filterpnllist.Add(filterpnl2);

            // Marker "3" maps to bReadActivityCalendar, and on save for TuNa meters also to
            // bReadSpecialDaysTable.
            OBISFilterStruct filter3 = new OBISFilterStruct(false);
            filter3.OBIS = "3";
            filter3.IsChecked = IsReadTariff(pcconfigmanager);

            string strTariff;
            // Only the label depends on the meter type; the flag behind it is the same.
            if (Global.metertype == EN_MeterType.Mt_India)
            {
                strTariff = Const.S_Tariff;
            }
            else
            {
                strTariff = Const.S_TariffAndHoliday;
            }
            filter3.Description = strTariff;
            FilterPanel filterpnl3 = new FilterPanel(strTariff, filter3, tabPage1,1);
            filterpnllist.Add(filterpnl3);

            OBISFilterStruct filter4 = new OBISFilterStruct(false);
            string strBillingOBIS = "";
            string strBillingName = "";

            // The panel looks up only the OBIS chosen here. An entry saved under the other billing
            // OBIS therefore shows as unchecked, and it is dropped on the next save because
            // SaveReadType clears the list.
            if (Global.metertype == EN_MeterType.Mt_India)
            {
                strBillingOBIS = "0100620100FF";
                strBillingName = Const.S_billingData;
            }
            else
            {
                strBillingOBIS = "0100620101FF";
                strBillingName = Const.S_MonthlyBillingData;
            }

            filter4.OBIS = strBillingOBIS;
            index = IsReadProfile(pcconfigmanager, strBillingOBIS);

            filter4.IsChecked = (index > -1);
            filter4.Description = strBillingName;
            FilterPanel filterpnl4 = new FilterPanel(strBillingName, filter4, tabPage1,1);
            filterpnllist.Add(filterpnl4);

            // The daily billing panel appears only for these three meter types.
            if (Global.metertype == EN_MeterType.Mt_TuNa || Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK)
            {
                OBISFilterStruct filter5 = new OBISFilterStruct(false);
                filter5.OBIS = "0100620201FF";
                index = IsReadProfile(pcconfigmanager, "0100620201FF");
                filter5.IsChecked = (index > -1);
                filter5.Description = Const.S_DailyBillingData;
                FilterPanel filterpnl5 = new FilterPanel(Const.S_DailyBillingData, filter5, tabPage1,1);
                filterpnllist.Add(filterpnl5);
            }

            OBISFilterStruct filter7 = new OBISFilterStruct(true);
            string strLoadProfileObis = "";
            // For any other meter type the OBIS stays "", and the lookup and the saved entry both
            // use that empty string.
            if (Global.metertype == EN_MeterType.Mt_India)
            {
                strLoadProfileObis = "0100630100FF";
            }
            else if (Global.metertype == EN_MeterType.Mt_TuNa || Global.metertype == EN_MeterType.Mt_IvoryHK || Global.metertype == EN_MeterType.Mt_DoryHK)
            {
                strLoadProfileObis = "0100630101FF";
            }
            filter7.OBIS = strLoadProfileObis;
            index = IsReadProfile(pcconfigmanager, strLoadProfileObis);
            filter7.IsChecked = (index > -1);
            // A configured profile starts with its saved date and entry range, so saving without
            // edits keeps them. IsChecked implies index > -1, so the list access is in range.
            if (filter7.IsChecked && pcconfigmanager != null
                && pcconfigmanager.configManager!=null
                && pcconfigmanager.configManager.readConfig != null
                && pcconfigmanager.configManager.readConfig.OBISCodeList != null)
            {
                PublicClass.ReadProfileStruct tmpbilling = pcconfigmanager.configManager.readConfig.OBISCodeList[index];
                filter7.FromDateTime = tmpbilling.FromDateTime;
                filter7.ToDateTime = tmpbilling.ToDateTime;
                filter7.FromEntry = tmpbilling.EntryDescrip.From_entry;
                filter7.ToEntry = tmpbilling.EntryDescrip.To_entry;
            }
            filter7.Description = Const.S_EnergyLoadProfile;
            FilterPanel filterpnl7 = new FilterPanel(Const.S_EnergyLoadProfile, filter7, tabPage1,1);
            filterpnllist.Add(filterpnl7);

            // The PQ profile panel appears for the same three meter types as daily billing.
            if (Global.metertype == EN_MeterType.Mt_TuNa 
                || Global.metertype == EN_MeterType.Mt_IvoryHK 
                || Global.metertype == EN_MeterType.Mt_DoryHK)
            {

                OBISFilterStruct filter8 = new OBISFilterStruct(true);
                filter8.OBIS = "0100630102FF";
                index = IsReadProfile(pcconfigmanager, "0100630102FF");
                filter8.IsChecked = (index > -1);
                if (filter8.IsChecked && pcconfigmanager != null
                    && pcconfigmanager.configManager != null
                    && pcconfigmanager.configManager.readConfig != null
                    && pcconfigmanager.configManager.readConfig.OBISCodeList != null)
                {
                    PublicClass.ReadProfileStruct tmpbilling = pcconfigmanager.configManager.readConfig.OBISCodeList[index];
                    filter8.FromDateTime = tmpbilling.FromDateTime;
                    filter8.ToDateTime = tmpbilling.ToDateTime;
                    filter8.FromEntry = tmpbilling.EntryDescrip.From_entry;
                    filter8.ToEntry = tmpbilling.EntryDescrip.To_entry;
                }
                filter8.Description = Const.S_PQLoadProfile;
                FilterPanel filterpnl8 = new FilterPanel(Const.S_PQLoadProfile, filter8, tabPage1,1);
                filterpnllist.Add(filterpnl8);

            }

            // Two more profile panels appear only for TuNa Diamond, and they copy the saved range
            // in the same way.
            if (Global.metertype == EN_MeterType.Mt_TuNa && Global.meterSubType == EN_MeterSubType.ms_Diamond)
            {

                OBISFilterStruct filter9 = new OBISFilterStruct(true);
                filter9.OBIS = "0001180300FF";
                index = IsReadProfile(pcconfigmanager, "0001180300FF");
                filter9.IsChecked = (index > -1);
                if (filter9.IsChecked && pcconfigmanager != null
                    && pcconfigmanager.configManager != null
                    && pcconfigmanager.configManager.readConfig != null
                    && pcconfigmanager.configManager.readConfig.OBISCodeList != null)
                {
                    PublicClass.ReadProfileStruct tmpbilling = pcconfigmanager.configManager.readConfig.OBISCodeList[index];
                    filter9.FromDateTime = tmpbilling.FromDateTime;
                    filter9.ToDateTime = tmpbilling.ToDateTime;
                    filter9.FromEntry = tmpbilling.EntryDescrip.From_entry;
                    filter9.ToEntry = tmpbilling.EntryDescrip.To_entry;
                }
                filter9.Description = Const.S_GasLoadProfile;
                FilterPanel filterpnl9 = new FilterPanel(Const.S_GasLoadProfile, filter9, tabPage1,1);
                filterpnllist.Add(filterpnl9);



                OBISFilterStruct filter10 = new OBISFilterStruct(true);
                filter10.OBIS = "0002180300FF";
                index = IsReadProfile(pcconfigmanager, "0002180300FF");
                filter10.IsChecked = (index > -1);
                if (filter10.IsChecked && pcconfigmanager != null
                    && pcconfigmanager.configManager != null
                    && pcconfigmanager.configManager.readConfig != null
                    && pcconfigmanager.configManager.readConfig.OBISCodeList != null)
                {
                    PublicClass.ReadProfileStruct tmpbilling = pcconfigmanager.configManager.readConfig.OBISCodeList[index];
                    filter10.FromDateTime = tmpbilling.FromDateTime;
                    filter10.ToDateTime = tmpbilling.ToDateTime;
                    filter10.FromEntry = tmpbilling.EntryDescrip.From_entry;
                    filter10.ToEntry = tmpbilling.EntryDescrip.To_entry;
                }
                filter10.Description = Const.S_WaterLoadProfile;
                FilterPanel filterpnl10 = new FilterPanel(Const.S_WaterLoadProfile, filter10, tabPage1, 1);
                filterpnllist.Add(filterpnl10);




            }

            #endregion

            #region  //事件日志类
            OBISFilterStruct filter = new OBISFilterStruct(true);
            filter.OBIS = "0";
            eventpnl = new FilterPanel(Const.S_EventLog, filter, tabPage1,1);
            // Toggling the master panel checks or unchecks every event panel through
            // AllEventCheckedChanged.
            eventpnl.CheckedChanged += new EventHandler(AllEventCheckedChanged);
            // Event panels are built only when readConfig already has an OBISCodeList; otherwise
            // only the master panel appears.
            if (pcconfigmanager != null
                && pcconfigmanager.configManager != null
                && pcconfigmanager.configManager.readConfig != null
                && pcconfigmanager.configManager.readConfig.OBISCodeList != null)//如果未设置读取内容，则不加载
            {
                foreach (KeyValuePair<string, string> module in eventtypes)
                {
                    OBISFilterStruct filtertmp = new OBISFilterStruct(false);
                    filtertmp.OBIS = module.Key;
                    index = IsReadProfile(pcconfigmanager, module.Key);
                    filtertmp.IsChecked = (index > -1);

                    // Each checked event replaces the master's filter with its own saved range, so
                    // the master ends up with the range of the last checked event. For example, if
                    // A with range rA and then B with range rB are both checked, the master shows
                    // rB.
                    if (filtertmp.IsChecked && eventpnl != null)
                    {
                        PublicClass.ReadProfileStruct tmpEvent = pcconfigmanager.configManager.readConfig.OBISCodeList[index];
                        OBISFilterStruct eventstruct = new OBISFilterStruct(true);
                        eventstruct.OBIS = filtertmp.OBIS;
                        eventstruct.FromDateTime = tmpEvent.FromDateTime;
                        eventstruct.ToDateTime = tmpEvent.ToDateTime;
                        eventstruct.FromEntry = tmpEvent.EntryDescrip.From_entry;
                        eventstruct.ToEntry = tmpEvent.EntryDescrip.To_entry;
                        eventpnl.OBISFilter = eventstruct;

                    }

                    filtertmp.Description = module.Value;
                    FilterPanel filterpnltmp = new FilterPanel(module.Value, filtertmp, tabPage1,2);
                    eventpnllist.Add(filterpnltmp);
                }
            }

            #endregion

        }

        /// <summary>
        /// Copies the master panel's checked state to every event panel. It reads
        /// eventpnl.obisfilter directly rather than using sender.
        /// </summary>
        protected void AllEventCheckedChanged(object sender,EventArgs e)
        {
            if (eventpnl != null)
            {
                OBISFilterStruct allEvent = eventpnl.obisfilter;
                foreach (FilterPanel filterpnl in eventpnllist)
                {
                    filterpnl.IsChecked = allEvent.IsChecked;
                }
            }
        }

        /// <summary>
        /// 判断是否读了Load Profile里面的某一个数据
        /// </summary>
        /// <param name="pcconfigmanager"></param>
        /// <param name="obis"></param>
        /// <returns></returns>
        protected int IsReadProfile(PC_ConfigManager pcconfigmanager, string obis)
        {
            // Returns the position of obis in OBISCodeList as found by Global.GetOBISIndex, or -1
            // when any link in the config chain is null. Callers use the index to fetch the saved
            // range.
            int iReadObisIndex = -1;
            if (pcconfigmanager != null
                && pcconfigmanager.configManager!=null
                && pcconfigmanager.configManager.readConfig != null
                && pcconfigmanager.configManager.readConfig.OBISCodeList != null)//如果未设置读取内容，则不加载
            {
                iReadObisIndex = Global.GetOBISIndex(obis, pcconfigmanager.configManager.readConfig.OBISCodeList);
            }
            return iReadObisIndex;
        }
        protected bool IsReadTariff(PC_ConfigManager pcconfigmanager)
        {
            // Returns the saved activity calendar flag, or false when there is no readConfig; the
            // two methods below follow the same pattern for their own flags.
            if (pcconfigmanager != null
                && pcconfigmanager.configManager != null
                && pcconfigmanager.configManager.readConfig != null)//如果未设置读取内容，则不加载
            {
                return pcconfigmanager.configManager.readConfig.bReadActivityCalendar;
            }
            return false;

        }
        protected bool IsReadBasicStatus(PC_ConfigManager pcconfigmanager)
        {
            if (pcconfigmanager != null
                && pcconfigmanager.configManager != null
                && pcconfigmanager.configManager.readConfig != null)//如果未设置读取内容，则不加载
            {
                return pcconfigmanager.configManager.readConfig.bReadMeterBasicStatusData;
            }
            return false;

        }
        protected bool IsReadMeterParameter(PC_ConfigManager pcconfigmanager)
        {
            if (pcconfigmanager != null
                && pcconfigmanager.configManager != null
                && pcconfigmanager.configManager.readConfig != null)//如果未设置读取内容，则不加载
            {
                return pcconfigmanager.configManager.readConfig.bReadMeterParamData;
            }
            return false;

        }
        protected virtual void LoadEventType()
        {
            // Virtual so a derived form can fill eventtypes another way; Load runs it before the
            // panels are built.
            Global.LoadEventType(xmlconfig, eventtypes);
        }

        private void ck_sel_CheckedChanged(object sender, EventArgs e)
        {
            AllReadTypeChecked(ck_sel.Checked);
        }

        /// <summary>
        /// Sets every panel in filterpnllist and the master panel. Event panels are not set here
        /// directly; they follow eventpnl through AllEventCheckedChanged whenever its
        /// CheckedChanged fires.
        /// </summary>
        protected void AllReadTypeChecked(bool bChecked)
        {
            foreach (FilterPanel filterpnl in filterpnllist)
            {
                if (filterpnl == null)
                    continue;
                filterpnl.IsChecked = bChecked;
            }
            if (eventpnl != null)
            {
                eventpnl.IsChecked = bChecked;
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            // Start and End bracket the work for this button and form, and End sits in finally so
            // it also runs after an error. Any exception from the save is logged and shown to the
            // user instead of propagating.
            Global.Start((Button)sender, this);
            try
            {
                SaveToXml();//保存
                DialogForm.Msg("Save OK");
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                DialogForm.Msg(ex.Message);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void SaveToXml()
        {
            // When pcconfigmanager is null nothing is saved and no exception is raised, so the
            // caller still reports success. A missing configManager is created first; if its
            // readConfig is null, SaveReadType leaves it alone and only SaveXML runs.
            if (pcconfigmanager != null)
            {
                try
                {
                    if (pcconfigmanager.configManager == null)
                        pcconfigmanager.configManager = new PublicClass.ConfigManager();

                    SaveReadType(pcconfigmanager.configManager.readConfig);
                    pcconfigmanager.SaveXML();
                    return;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        private void SaveReadType(ReadConfig readConfig)
        {
            if (readConfig != null)
            {
                if (readConfig.OBISCodeList == null)
                    readConfig.OBISCodeList = new List<PublicClass.ReadProfileStruct>();
                // Clearing first means the list is rebuilt entirely from the panels. Any entry
                // without a checked panel is removed, including one for an OBIS this form does not
                // show.
                readConfig.OBISCodeList.Clear();

                SavePanel(readConfig);
            }
        }

        /// <summary>
        /// Marker flags are written whether or not they are checked, while profiles are added only
        /// when checked. For example, with "1" unchecked and "0100620101FF" checked,
        /// bReadMeterParamData becomes false and one list entry is added.
        /// </summary>
        protected virtual void SavePanel(ReadConfig readConfig)
        {
            string description = "";
            if (filterpnllist != null)
            {
                foreach (FilterPanel filterpnl in filterpnllist)
                {
                    if (filterpnl == null)
                        continue;

                    OBISFilterStruct filter = filterpnl.obisfilter;
                    switch (filter.OBIS)
                    {
                        case "0":
                            break;
                        case "1":
                            readConfig.bReadMeterParamData = filter.IsChecked;
                            break;
                        case "2":
                            readConfig.bReadMeterBasicStatusData = filter.IsChecked;
                            break;
                        case "3":
                            readConfig.bReadActivityCalendar = filter.IsChecked;
                            // For TuNa meters the special days table follows the same checkbox as
                            // the calendar.
                            if (Global.metertype == EN_MeterType.Mt_TuNa)
                            { readConfig.bReadSpecialDaysTable = filter.IsChecked; }
                            break;
                        default:
                            if (filter.IsChecked)
                            {
                                SaveOBISList(readConfig, filter, ref description);
                            }
                            break;
                    }
                }
            }

            if (eventpnllist != null && eventpnl!=null)
            {
                // Each checked event is saved by writing its OBIS and description into the
                // master's filter and saving that filter. Every event entry therefore carries the
                // master panel's date and entry range rather than its own.
                OBISFilterStruct allEvent = eventpnl.obisfilter;
                foreach (FilterPanel filterpnl in eventpnllist)
                {
                    OBISFilterStruct filter = filterpnl.obisfilter;
                    if (filter.IsChecked)
                    {
                        allEvent.OBIS = filter.OBIS;
                        allEvent.Description = filter.Description;
                        SaveOBISList(readConfig, allEvent);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the entry and then appends its description plus "、" to descrption; with "A" then
        /// "B", the string grows from "" to "A、B、".
        /// </summary>
        protected void SaveOBISList(ReadConfig readConfig, OBISFilterStruct filter, ref string descrption)
        {
            SaveOBISList(readConfig, filter);
            descrption += filter.Description + "、";
        }
        private void SaveOBISList(ReadConfig readConfig, OBISFilterStruct filter)
        {
            // Does nothing when the list is null, although SaveReadType has already created it by
            // this point.
            if (readConfig != null && readConfig.OBISCodeList!=null)
            {
                // Copies the filter's OBIS, date range and entry range into a new entry. The
                // select values are fixed at "0", and IsIndia comes from the current meter type.
                ReadProfileStruct readprofilestruct = new ReadProfileStruct();
                readprofilestruct.OBIS = filter.OBIS;
                readprofilestruct.IsIndia = (Global.metertype == EN_MeterType.Mt_India);
                readprofilestruct.FromDateTime = filter.FromDateTime;
                readprofilestruct.ToDateTime = filter.ToDateTime;
                readprofilestruct.EntryDescrip = new EntryDescriptor();
                readprofilestruct.EntryDescrip.From_entry = filter.FromEntry;
                readprofilestruct.EntryDescrip.To_entry = filter.ToEntry;
                readprofilestruct.EntryDescrip.From_select_value = "0";
                readprofilestruct.EntryDescrip.To_select_value = "0";

                readConfig.OBISCodeList.Add(readprofilestruct);
            }
        }

        private void btn_sethhu_Click(object sender, EventArgs e)
        {
            try
            {
                // Saves first so the upload carries the current selection. A save error only shows
                // a message and returns before Global.Start, so no upload is tried.
                SaveToXml();
            }
            catch (Exception ex)
            {
                DialogForm.Msg(ex.Message);
                return;
            }
            // With no meterdatamanager, the click only saves, without any message.
            if (meterdatamanager != null)
            {
                Global.Start((Button)sender, this);
                try
                {
                    // The three calls run in this order: the DLL is loaded, then the config is
                    // uploaded, then the database. A failure at any step shows a message and skips
                    // the success message, while finally still runs End.
                    meterdatamanager.LoadDownloadFileDLL();

                    meterdatamanager.UploadConfig();
                    meterdatamanager.UploadDataBase();
                }
                catch (Exception ex)
                {
                    DialogForm.Msg("Send to hhu failed:" +
                            ex.Message);
                    return;
                }
                finally
                {
                    Global.End((Button)sender, this);
                }
                // Reached only when all three steps have succeeded, after End has already run.
                DialogForm.Msg("Send to hhu finished");
            }

        }
    }
}
