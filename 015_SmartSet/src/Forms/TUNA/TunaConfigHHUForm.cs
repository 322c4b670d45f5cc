/*
 * Sets up the read-selection panels on tabPage1 of a form derived from DownloadReadToHHUForm.
 * LoadEventType lets the base fill eventtypes, then appends the entries loaded from the xml config
 * under "TunaTamperEventType". LoadFilterPanels creates one FilterPanel per readable item in a
 * fixed order. It presets each check box from the PC config and, for the load profile and event
 * log, copies the stored date and entry ranges. The event-type panels are built from eventtypes,
 * so they reflect whatever LoadEventType put there.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DataExchange_PC;
using BLL;

namespace SmartSet.Forms.TUNA
{
    public class TunaConfigHHUForm : SmartSet.DownloadReadToHHUForm
    {
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 設計器需要無參數的構造函數
        /// </summary>
        public TunaConfigHHUForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 正常執行期間會調用的構造函數
        /// </summary>
        public TunaConfigHHUForm(XMLConfig _xmlconfig, PC_ConfigManager _pcconfigmanager, MeterDataManager _meterdatamanager)
            : base(_xmlconfig, _pcconfigmanager, _meterdatamanager)
        {
            this.InitializeComponent();
        }

        #region 界面逻辑代码(数据填充显示以及用户控制权控制)
        protected override void LoadEventType()
        {
            // The base entries go in first. Dictionary.Add throws ArgumentException on a repeated
            // key, so the base set and the "TunaTamperEventType" set must not share keys.
            base.LoadEventType();
            Dictionary<string, string> dict = new Dictionary<string, string>();
            Global.LoadEventType(this.xmlconfig, dict,"TunaTamperEventType");
            foreach (KeyValuePair<string, string> kvp in dict)
            {
                this.eventtypes.Add(kvp.Key, kvp.Value);
            }
        }

        /// <summary>
        /// Panels are appended to filterpnllist in this order: meter information, basic parameters,
        /// tariff and holiday, monthly, daily, load profile. Event types go to eventpnllist
        /// instead, and the event-log parent is kept in eventpnl.
        /// </summary>
        protected override void LoadFilterPanels()
        {
            // 读电表信息
            OBISFilterStruct tmpmeterinfoorbis = new OBISFilterStruct(false);
            // The first three items use the short markers "1", "2" and "3" as OBIS. Their check
            // state comes from a dedicated IsRead helper, not from a lookup in the profile list.
            tmpmeterinfoorbis.OBIS = "1";
            tmpmeterinfoorbis.IsChecked = IsReadMeterParameter(this.pcconfigmanager);
            tmpmeterinfoorbis.Description = "Meter information";
            FilterPanel meterinfofltpnl = new FilterPanel("Meter information", tmpmeterinfoorbis, this.tabPage1, 1);
            this.filterpnllist.Add(meterinfofltpnl);

            // 讀基本參數
            OBISFilterStruct tmpbasicfloprs = new OBISFilterStruct(false);
            tmpbasicfloprs.OBIS = "2";
            tmpbasicfloprs.IsChecked = IsReadBasicStatus(this.pcconfigmanager);
            tmpbasicfloprs.Description = "Basic parameters";
            FilterPanel basicfltpnl = new FilterPanel("Basic parameters", tmpbasicfloprs, this.tabPage1, 1);
            this.filterpnllist.Add(basicfltpnl);

            // 讀費率，Holiday
            OBISFilterStruct tmpfeecodeorholiorhistor = new OBISFilterStruct(false);
            tmpfeecodeorholiorhistor.OBIS = "3";
            tmpfeecodeorholiorhistor.IsChecked = IsReadTariff(this.pcconfigmanager);
            tmpfeecodeorholiorhistor.Description = Const.S_TariffAndHoliday;
            FilterPanel feecodefltpnl = new FilterPanel(Const.S_TariffAndHoliday, tmpfeecodeorholiorhistor, this.tabPage1, 1);
            this.filterpnllist.Add(feecodefltpnl);           
            
            string strobis;
            string strdesc;
            int idx;
            // Monthly reading
            OBISFilterStruct tmpmonthlyorbisex = new OBISFilterStruct(false);
            strobis = "0100620101FF";
            strdesc = Const.S_MonthlyBillingData;
            tmpmonthlyorbisex.OBIS = strobis;
            // Any idx above -1 counts as a hit and is later used as a position in OBISCodeList.
            // idx is reused by every following lookup, so it only holds the current item's result.
            idx = IsReadProfile(this.pcconfigmanager, strobis);
            tmpmonthlyorbisex.IsChecked = (idx > -1);
            tmpmonthlyorbisex.Description = strdesc;
            FilterPanel monthlyorbisexfltpnl = new FilterPanel(strdesc, tmpmonthlyorbisex, this.tabPage1, 1);
            this.filterpnllist.Add(monthlyorbisexfltpnl);

            // Daily reading
            OBISFilterStruct tmpdailyorbisp2 = new OBISFilterStruct(false);
            tmpdailyorbisp2.OBIS = "0100620201FF";
            idx = IsReadProfile(this.pcconfigmanager, "0100620201FF");
            tmpdailyorbisp2.IsChecked = (idx > -1);
            tmpdailyorbisp2.Description = Const.S_DailyBillingData;
            FilterPanel dailyorbisp2fltpnl = new FilterPanel(Const.S_DailyBillingData, tmpdailyorbisp2, this.tabPage1, 1);
            this.filterpnllist.Add(dailyorbisp2fltpnl);

            // Load profile 每個OBISCode設一個，因為"Meter時間"是非連續的，為"歸類"做准備
            OBISFilterStruct tmpobs1 = new OBISFilterStruct(true);
            strobis = "0100630101FF";
            tmpobs1.OBIS = strobis;
            idx = IsReadProfile(this.pcconfigmanager, strobis);
            tmpobs1.IsChecked = (idx > -1);
            // Of the profile panels, only the load profile copies a stored range. When it is
            // checked, its from/to date-time and from/to entry come from the OBISCodeList entry at
            // idx. If no PC config or read list is loaded, this step is skipped and the struct
            // keeps its defaults.
            if ((tmpobs1.IsChecked) && this.pcconfigmanager != null && this.pcconfigmanager.configManager != null && this.pcconfigmanager.configManager.readConfig!=null
                && this.pcconfigmanager.configManager.readConfig.OBISCodeList != null)
            {
                PublicClass.ReadProfileStruct rps = this.pcconfigmanager.configManager.readConfig.OBISCodeList[idx];
                tmpobs1.FromDateTime = rps.FromDateTime;
                tmpobs1.ToDateTime = rps.ToDateTime;
                tmpobs1.FromEntry = rps.EntryDescrip.From_entry;
                tmpobs1.ToEntry = rps.EntryDescrip.To_entry;
            }
            tmpobs1.Description = Const.S_LoadProfile;
            FilterPanel obs1fltpnl = new FilterPanel(Const.S_LoadProfile, tmpobs1, this.tabPage1, 1);
            this.filterpnllist.Add(obs1fltpnl);

            // 事件記錄Panel
            OBISFilterStruct tmpevent = new OBISFilterStruct(false);
            // The event-log parent uses the marker "0", and its CheckedChanged is wired to
            // AllEventCheckedChanged.
            tmpevent.OBIS = "0";
            this.eventpnl = new FilterPanel(Const.S_EventLog, tmpevent, this.tabPage1, 1);
            this.eventpnl.CheckedChanged += new EventHandler(AllEventCheckedChanged);
            // 各類事件Panel,只有在有設定值時才顯示
            if ((this.pcconfigmanager!= null)&& this.pcconfigmanager.configManager!=null && this.pcconfigmanager.configManager.readConfig!=null
                && this.pcconfigmanager.configManager.readConfig.OBISCodeList != null)
            {
                foreach (KeyValuePair<string, string> kvp in this.eventtypes)
                {
                    OBISFilterStruct tmpevt = new OBISFilterStruct(false);
                    tmpevt.OBIS = kvp.Key;
                    idx = IsReadProfile(this.pcconfigmanager, kvp.Key);
                    tmpevt.IsChecked = (idx > -1);
                    // Each checked event type replaces eventpnl.OBISFilter with a new range struct
                    // built from its own stored entry. When several are checked, the parent ends
                    // up with the range of the last one enumerated.
                    if ((tmpevt.IsChecked) && this.eventpnl != null)
                    {
                        PublicClass.ReadProfileStruct rps = this.pcconfigmanager.configManager.readConfig.OBISCodeList[idx];
                        OBISFilterStruct tmpparentevt = new OBISFilterStruct(true);
                        tmpparentevt.OBIS = tmpevt.OBIS;
                        tmpparentevt.FromDateTime = rps.FromDateTime;
                        tmpparentevt.ToDateTime = rps.ToDateTime;
                        tmpparentevt.FromEntry = rps.EntryDescrip.From_entry;
                        tmpparentevt.ToEntry = rps.EntryDescrip.To_entry;
                        this.eventpnl.OBISFilter = tmpparentevt;
                    }
                    tmpevt.Description = kvp.Value;
                    // Event-type panels pass 2 as the last FilterPanel argument, where every other
                    // panel here passes 1.
                    FilterPanel evtfltpnl = new FilterPanel(kvp.Value, tmpevt, this.tabPage1, 2);
                    this.eventpnllist.Add(evtfltpnl);
                }
            }
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Designer supported code-DONT modify
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
