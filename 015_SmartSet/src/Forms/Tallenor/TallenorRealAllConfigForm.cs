/*
 * Builds checkable filter panels for a meter read configuration and writes the user's choices back
 * into it. LoadFilterPanels fills filterpnllist with five flag panels keyed "1" to "5" and eight
 * profile panels keyed by hex OBIS codes, prefilling each from readConfig. SavePanel walks the
 * same list, writing keys "1" to "5" into boolean flags and passing checked profile panels to
 * SaveOBISList. Keys set here must match SavePanel's switch cases, or a panel's choice is saved as
 * a profile instead. On load the form hides and disposes btn_sethhu and moves btn_save into its
 * place.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using SmartSet.Forms;
using SmartSet.Common;
using SmartSet.Forms.DbAcs;
using BLL;
using DataExchange_PC;
using System.Drawing;

namespace SmartSet.Forms.Tallenor
{
    public class TallenorRealAllConfigForm : DownloadReadToHHUForm
    {
        private System.ComponentModel.IContainer components = null;

        public TallenorRealAllConfigForm()
        {
            InitializeComponent();
        }
        #region TallenorRealAllConfigForm
        /// <summary>
        /// InitializeComponent runs after the base constructor because it suspends and resumes
        /// tabControl1, which belongs to the base form.
        /// </summary>
        public TallenorRealAllConfigForm(XMLConfig _xmlconfig, PC_ConfigManager _pcconfigmanager, MeterDataManager _meterdatamanager)
            : base( _xmlconfig,  _pcconfigmanager,  _meterdatamanager)
        {
           
            this.InitializeComponent();
        }
        #endregion

        #region LoadFilterPanels
        /// <summary>
        /// Panels are added in a fixed order, and SavePanel later visits them in this same list
        /// order. Flag panels take their checked state from the IsRead helpers, while profile
        /// panels are checked only when their OBIS code is found among the saved profiles.
        /// </summary>
        protected override void LoadFilterPanels()
        {
            #region 观测对象
            // Every flag panel passes false to OBISFilterStruct and every profile panel passes
            // true.
            OBISFilterStruct ofs1 = new OBISFilterStruct(false);
            ofs1.OBIS = "1";//OBIS关联码
            // Panel "1" is checked from the meter-parameter flag, which SavePanel writes it back
            // into; panel "2" does the same with the basic-status flag.
            ofs1.IsChecked = this.IsReadMeterParameter(this.pcconfigmanager);//配置是否读写
            ofs1.Description = "Meter information";//观测对象描述
            // Every panel goes onto tabPage1 with the same final argument 1; only the title and
            // the filter struct differ between them.
            FilterPanel filterpnl01 = new FilterPanel("Meter information", ofs1, this.tabPage1, 1);
            this.filterpnllist.Add(filterpnl01);

            OBISFilterStruct ofs2 = new OBISFilterStruct(false);
            ofs2.OBIS = "2";
            ofs2.IsChecked = this.IsReadBasicStatus(this.pcconfigmanager);
            ofs2.Description = "Basic parameters";
            FilterPanel fpnlModulePara = new FilterPanel("Basic parameters", ofs2, this.tabPage1, 1);
            this.filterpnllist.Add(fpnlModulePara);

            OBISFilterStruct ofs3 = new OBISFilterStruct(false);
            ofs3.OBIS = "3";
            // Panel "3" reads readConfig.bCumulativeActive through IsReadCumulativeActiveEnergy,
            // and SavePanel's case "3" writes the same flag back, so the setting round-trips.
            ofs3.IsChecked = this.IsReadCumulativeActiveEnergy(this.pcconfigmanager);
            ofs3.Description = "Cumulative active energy";
            FilterPanel fpnlCumulativeActiveEnergy = new FilterPanel("Cumulative active energy", ofs3, this.tabPage1, 1);
            this.filterpnllist.Add(fpnlCumulativeActiveEnergy);

            OBISFilterStruct ofs4 = new OBISFilterStruct(false);
            ofs4.OBIS = "4";
            // Panel "4" round-trips the same way through bTariff via IsReadTariff2 and SavePanel's
            // case "4".
            ofs4.IsChecked = this.IsReadTariff2(this.pcconfigmanager);
            ofs4.Description = "Tariff";
            FilterPanel fpnlTariff = new FilterPanel("Tariff", ofs4, this.tabPage1, 1);
            this.filterpnllist.Add(fpnlTariff);

            // The variable is named ofs6, but its key is "5", and the key is what SavePanel's case
            // "5" matches to bErrorStatus.
            OBISFilterStruct ofs6 = new OBISFilterStruct(false);
            ofs6.OBIS = "5";
            ofs6.IsChecked = this.IsReadErrorStatus(this.pcconfigmanager);
            ofs6.Description = "Error status";
            FilterPanel fpnlErrorStatus = new FilterPanel("Error status", ofs6, this.tabPage1, 1);
            this.filterpnllist.Add(fpnlErrorStatus);

            #endregion
            #region 负荷曲线

            // IsReadProfile's result is used as a position in readConfig.OBISCodeList, and -1 or
            // less leaves the panel unchecked. If the saved list holds this code at position 2,
            // index is 2 and the panel is checked. Its date and entry ranges are then copied from
            // OBISCodeList[2], so it reopens with the last saved range.
            OBISFilterStruct ofs9 = new OBISFilterStruct(true);
            string ss9 = "0100620100FF";
            // The monthly billing constant serves as both the panel title and its description.
            string dd9 = Const.S_MonthlyBillingData;
            ofs9.OBIS = ss9;
            int index = this.IsReadProfile(this.pcconfigmanager, ss9);
            ofs9.IsChecked = index > -1;
            if (ofs9.IsChecked)
            {
                // If any link in this chain is null, the panel stays checked but keeps whatever
                // default ranges OBISFilterStruct gives it.
                if (this.pcconfigmanager != null && this.pcconfigmanager.configManager != null && this.pcconfigmanager.configManager.readConfig != null && this.pcconfigmanager.configManager.readConfig.OBISCodeList != null)
                {
                    // Both the time range and the entry range held in EntryDescrip are copied onto
                    // the panel.
                    PublicClass.ReadProfileStruct obis = this.pcconfigmanager.configManager.readConfig.OBISCodeList[index];
                    ofs9.FromDateTime = obis.FromDateTime;
                    ofs9.ToDateTime = obis.ToDateTime;
                    ofs9.FromEntry = obis.EntryDescrip.From_entry;
                    ofs9.ToEntry = obis.EntryDescrip.To_entry;
                }
            }
            ofs9.Description = dd9;
            FilterPanel fpnlMonthlyBillingData = new FilterPanel(dd9, ofs9, this.tabPage1, 1);
            this.filterpnllist.Add(fpnlMonthlyBillingData);


            // From here on the OBIS code is written twice as a literal, once as the key and once
            // for the lookup; both copies must change together.
            OBISFilterStruct ofs10 = new OBISFilterStruct(true);
            ofs10.OBIS = "0100620200FF";
            // index is shared by every profile block and overwritten here, so each block must call
            // IsReadProfile before it indexes OBISCodeList.
            index = this.IsReadProfile(this.pcconfigmanager, "0100620200FF");
            ofs10.IsChecked = index > -1;
            if (ofs10.IsChecked)
            {
                if (this.pcconfigmanager != null && this.pcconfigmanager.configManager != null && this.pcconfigmanager.configManager.readConfig != null && this.pcconfigmanager.configManager.readConfig.OBISCodeList != null)
                {
                    PublicClass.ReadProfileStruct obis = this.pcconfigmanager.configManager.readConfig.OBISCodeList[index];
                    ofs10.FromDateTime = obis.FromDateTime;
                    ofs10.ToDateTime = obis.ToDateTime;
                    ofs10.FromEntry = obis.EntryDescrip.From_entry;
                    ofs10.ToEntry = obis.EntryDescrip.To_entry;
                }
            }
            ofs10.Description = Const.S_DailyBillingData;
            FilterPanel fpnlDailyBillingData = new FilterPanel(Const.S_DailyBillingData, ofs10, this.tabPage1, 1);
            this.filterpnllist.Add(fpnlDailyBillingData);


            // ss11 feeds both the key and the lookup, so the two cannot drift apart.
            OBISFilterStruct ofs11 = new OBISFilterStruct(true);
            string ss11 = "0100630100FF";
            ofs11.OBIS = ss11;
            index = this.IsReadProfile(this.pcconfigmanager, ss11);
            ofs11.IsChecked = index > -1;
            if (ofs11.IsChecked)
            {
                if (this.pcconfigmanager != null && this.pcconfigmanager.configManager != null && this.pcconfigmanager.configManager.readConfig != null && this.pcconfigmanager.configManager.readConfig.OBISCodeList != null)
                {
                    PublicClass.ReadProfileStruct obis = this.pcconfigmanager.configManager.readConfig.OBISCodeList[index];
                    ofs11.FromDateTime = obis.FromDateTime;
                    ofs11.ToDateTime = obis.ToDateTime;
                    ofs11.FromEntry = obis.EntryDescrip.From_entry;
                    ofs11.ToEntry = obis.EntryDescrip.To_entry;
                }
            }
            ofs11.Description = "Energy load profile";
            FilterPanel fpnlEnergyLoadProfile = new FilterPanel("Energy load profile", ofs11, this.tabPage1, 1);
            this.filterpnllist.Add(fpnlEnergyLoadProfile);

            OBISFilterStruct ofs12 = new OBISFilterStruct(true);
            ofs12.OBIS = "0100630200FF";
            index = this.IsReadProfile(this.pcconfigmanager, "0100630200FF");
            ofs12.IsChecked = index > -1;
            if (ofs12.IsChecked)
            {
                if (this.pcconfigmanager != null && this.pcconfigmanager.configManager != null && this.pcconfigmanager.configManager.readConfig != null && this.pcconfigmanager.configManager.readConfig.OBISCodeList != null)
                {
                    PublicClass.ReadProfileStruct obis = this.pcconfigmanager.configManager.readConfig.OBISCodeList[index];
                    ofs12.FromDateTime = obis.FromDateTime;
                    ofs12.ToDateTime = obis.ToDateTime;
                    ofs12.FromEntry = obis.EntryDescrip.From_entry;
                    ofs12.ToEntry = obis.EntryDescrip.To_entry;
                }
            }
            ofs12.Description = Const.S_PQLoadProfile;
            FilterPanel fpnlPQLoadProfile = new FilterPanel(Const.S_PQLoadProfile, ofs12, this.tabPage1, 1);
            this.filterpnllist.Add(fpnlPQLoadProfile);

            // The four event-log panels from here differ only in the fifth byte pair of their
            // codes, 00 to 03, and each is looked up separately.
            OBISFilterStruct ofs13 = new OBISFilterStruct(true);
            ofs13.OBIS = "0000636200FF";
            index = this.IsReadProfile(this.pcconfigmanager, "0000636200FF");
            ofs13.IsChecked = index > -1;
            if (ofs13.IsChecked)
            {
                if (this.pcconfigmanager != null && this.pcconfigmanager.configManager != null && this.pcconfigmanager.configManager.readConfig != null && this.pcconfigmanager.configManager.readConfig.OBISCodeList != null)
                {
                    PublicClass.ReadProfileStruct obis = this.pcconfigmanager.configManager.readConfig.OBISCodeList[index];
                    ofs13.FromDateTime = obis.FromDateTime;
                    ofs13.ToDateTime = obis.ToDateTime;
                    ofs13.FromEntry = obis.EntryDescrip.From_entry;
                    ofs13.ToEntry = obis.EntryDescrip.To_entry;
                }
            }
            ofs13.Description = "Standard event log";
            FilterPanel fpnlStandardEventLog = new FilterPanel("Standard event log", ofs13, this.tabPage1, 1);
            this.filterpnllist.Add(fpnlStandardEventLog);

            OBISFilterStruct ofs14 = new OBISFilterStruct(true);
            ofs14.OBIS = "0000636201FF";
            index = this.IsReadProfile(this.pcconfigmanager, "0000636201FF");
            ofs14.IsChecked = index > -1;
            if (ofs14.IsChecked)
            {
                if (this.pcconfigmanager != null && this.pcconfigmanager.configManager != null && this.pcconfigmanager.configManager.readConfig != null && this.pcconfigmanager.configManager.readConfig.OBISCodeList != null)
                {
                    PublicClass.ReadProfileStruct obis = this.pcconfigmanager.configManager.readConfig.OBISCodeList[index];
                    ofs14.FromDateTime = obis.FromDateTime;
                    ofs14.ToDateTime = obis.ToDateTime;
                    ofs14.FromEntry = obis.EntryDescrip.From_entry;
                    ofs14.ToEntry = obis.EntryDescrip.To_entry;
                }
            }
            ofs14.Description = "Power quality event log";
            FilterPanel fpnlPQEventLog = new FilterPanel("Power quality event log", ofs14, this.tabPage1, 1);
            this.filterpnllist.Add(fpnlPQEventLog);


            OBISFilterStruct ofs15 = new OBISFilterStruct(true);
            ofs15.OBIS = "0000636202FF";
            index = this.IsReadProfile(this.pcconfigmanager, "0000636202FF");
            ofs15.IsChecked = index > -1;
            if (ofs15.IsChecked)
            {
                if (this.pcconfigmanager != null && this.pcconfigmanager.configManager != null && this.pcconfigmanager.configManager.readConfig != null && this.pcconfigmanager.configManager.readConfig.OBISCodeList != null)
                {
                    PublicClass.ReadProfileStruct obis = this.pcconfigmanager.configManager.readConfig.OBISCodeList[index];
                    ofs15.FromDateTime = obis.FromDateTime;
                    ofs15.ToDateTime = obis.ToDateTime;
                    ofs15.FromEntry = obis.EntryDescrip.From_entry;
                    ofs15.ToEntry = obis.EntryDescrip.To_entry;
                }
            }
            ofs15.Description = "Power failure event log";
            FilterPanel fpnlPowerFailureEventLog = new FilterPanel("Power failure event log", ofs15, this.tabPage1, 1);
            this.filterpnllist.Add(fpnlPowerFailureEventLog);

            // This is the last panel added, so it is also the last one SavePanel visits.
            OBISFilterStruct ofs16 = new OBISFilterStruct(true);
            ofs16.OBIS = "0000636203FF";
            index = this.IsReadProfile(this.pcconfigmanager, "0000636203FF");
            ofs16.IsChecked = index > -1;
            if (ofs16.IsChecked)
            {
                if (this.pcconfigmanager != null && this.pcconfigmanager.configManager != null && this.pcconfigmanager.configManager.readConfig != null && this.pcconfigmanager.configManager.readConfig.OBISCodeList != null)
                {
                    PublicClass.ReadProfileStruct obis = this.pcconfigmanager.configManager.readConfig.OBISCodeList[index];
                    ofs16.FromDateTime = obis.FromDateTime;
                    ofs16.ToDateTime = obis.ToDateTime;
                    ofs16.FromEntry = obis.EntryDescrip.From_entry;
                    ofs16.ToEntry = obis.EntryDescrip.To_entry;
                }
            }
            ofs16.Description = "Fraud event log";
            FilterPanel fpnlFraudEventLog = new FilterPanel("Fraud event log", ofs16, this.tabPage1, 1);
            this.filterpnllist.Add(fpnlFraudEventLog);
            #endregion
        }
        #endregion
        #region IsReadErrorStatus
        /// <summary>
        /// 是否需抓取状态字
        /// </summary>
        /// <param name="pcconfigmanager"></param>
        /// <returns></returns>
        protected bool IsReadErrorStatus(PC_ConfigManager pcconfigmanager)
        {
            // Returns false when pcconfigmanager, configManager or readConfig is null, so a
            // missing configuration shows panel "5" unchecked. Otherwise it returns bErrorStatus,
            // the flag SavePanel's case "5" writes.
            if (pcconfigmanager != null && pcconfigmanager.configManager != null && pcconfigmanager.configManager.readConfig != null)
            {
                return pcconfigmanager.configManager.readConfig.bErrorStatus;
            }
            return false;
        }
        #endregion
        #region IsReadTariff2
        /// <summary>
        /// 是否需抓取费率
        /// </summary>
        /// <param name="pcconfigmanager"></param>
        /// <returns></returns>
        protected bool IsReadTariff2(PC_ConfigManager pcconfigmanager)
        {
            // Same false fallback on any null link; otherwise it reports bTariff for panel "4".
            if (pcconfigmanager != null && pcconfigmanager.configManager != null && pcconfigmanager.configManager.readConfig != null)
            {
                return pcconfigmanager.configManager.readConfig.bTariff;
            }
            return false;
        }
        #endregion
        #region IsReadCumulativeActiveEnergy
        /// <summary>
        /// 是否需读取当前组合有功电能
        /// </summary>
        /// <param name="pcconfigmanager"></param>
        /// <returns></returns>
        protected bool IsReadCumulativeActiveEnergy(PC_ConfigManager pcconfigmanager)
        {
            // Same false fallback on any null link; otherwise it reports bCumulativeActive for
            // panel "3".
            if (pcconfigmanager != null && pcconfigmanager.configManager != null && pcconfigmanager.configManager.readConfig != null)
            {
                return pcconfigmanager.configManager.readConfig.bCumulativeActive;
            }
            return false;
        }
        #endregion
        #region SavePanel
        /// <summary>
        /// 保存Panel参数
        /// </summary>
        /// <param name="readConfig"></param>
        protected override void SavePanel(PublicClass.ReadConfig readConfig)
        {
            // intervalDefault starts empty and is passed by ref to each SaveOBISList call, so any
            // value one call assigns is what the next checked profile in list order receives.
            string intervalDefault = "";
            // A null panel list saves nothing and leaves readConfig as it was; null entries inside
            // the list are skipped one by one.
            if (this.filterpnllist != null)
            {
                foreach (FilterPanel filterpnl in this.filterpnllist)
                {
                    if (filterpnl != null)
                    {
                        OBISFilterStruct ofs = filterpnl.obisfilter;
                        // Keys "0" to "5" end with continue and never reach the profile step
                        // below; any other key, such as a hex OBIS code, falls out of the switch.
                        switch (ofs.OBIS)
                        {
                            // A panel keyed "0" changes nothing in readConfig.
                            case "0":
                                continue;
                            case "1":
                                #region 观测表信息
                                // Flags are assigned whether the panel is checked or not, so
                                // unticking a flag panel clears the saved flag.
                                readConfig.bReadMeterParamData = ofs.IsChecked;
                                #endregion
                                continue;
                            case "2":
                                #region 观测通用模块(模块基本参数)
                                readConfig.bReadMeterBasicStatusData = ofs.IsChecked;
                                #endregion
                                continue;
                            case "3":
                                #region 读取当前组合有功
                                readConfig.bCumulativeActive = ofs.IsChecked;
                                #endregion
                                continue;
                            case "4":
                                #region 费率
                                readConfig.bTariff = ofs.IsChecked;
                                #endregion
                                continue;
                            case "5":
                                #region 观测整体状态
                                readConfig.bErrorStatus = ofs.IsChecked;
                                #endregion
                                continue;
                        }
                        #region 负荷曲线
                        // Only checked profile panels reach SaveOBISList; this method passes
                        // nothing on for unchecked ones.
                        if (ofs.IsChecked)
                        {
                            this.SaveOBISList(readConfig, ofs, ref intervalDefault);
                        }
                        #endregion
                    }
                }
            }

        }
        #endregion
        /// <summary>
        /// Hooked to Load in InitializeComponent. Save takes the hidden button's place, and its
        /// location is read before that button is disposed.
        /// </summary>
        private void TallenorRealAllConfigForm_Load(object sender, EventArgs e)
        {
            //Coco集中器配置隐藏
            this.btn_sethhu.Visible = false;
            this.btn_save.Location = this.btn_sethhu.Location;
            this.btn_sethhu.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only form-level size, scaling and double buffering, and hooks the Load handler; the
        /// panels come from LoadFilterPanels and the other controls from the base form.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TallenorRealAllConfigForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(612, 506);
            this.DoubleBuffered = true;
            this.Name = "TallenorRealAllConfigForm";
            this.Load += new System.EventHandler(this.TallenorRealAllConfigForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }
}
