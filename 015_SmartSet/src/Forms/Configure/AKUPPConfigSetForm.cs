/*
 * Edits a list of per-meter setting records held in a SetConfig, persists them through
 * PC_ConfigManager, and can push them to a handheld unit through MeterDataManager. Selecting a row
 * in listView1 copies that record into the editor controls (ShowConfigClass), and Add or Modify
 * copies the controls back into a record (FillConfigClass), then refreshes the row and saves.
 * Display lists are chosen from a catalog loaded from an XML file and stored on the record as one
 * hex string. GetDisplayStr builds that string and ShowDisplayListItem parses it. The Load handler
 * must fill the catalog lists before FillDisplayListView and ShowConfigClass can resolve item
 * descriptions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using SmartSet.Common;
using System.IO;
using System.Xml;
using DataExchange_PC;
using PublicClass;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    public partial class AKUPPConfigSetForm : TabPageForm
    {
        /// <summary>
        /// Leaves pcConfigManager and meterDataManager null, so only the null-guarded save and send
        /// paths do anything; Add still calls SaveXML directly.
        /// </summary>
        public AKUPPConfigSetForm() 
        {
            InitializeComponent(); 
            // Every constructor binds the tariff helper to pnl_tariff, which holds the eight TOD
            // rows that the helper shows, fills and reads.
            dayTariffPanelShowClass = new DayTariffPanelShowClass(pnl_tariff); 
        }
        
        public AKUPPConfigSetForm(PC_ConfigManager PcConfigManager, MeterDataManager MeterDataManager)
        {
            InitializeComponent();
            pcConfigManager = PcConfigManager;
            meterDataManager = MeterDataManager;
            // Shares the manager's own SetConfig instance, so list edits here change the data that
            // SaveXML writes.
            setConfigClass = PcConfigManager.configManager.setConfig; 
            dayTariffPanelShowClass = new DayTariffPanelShowClass(pnl_tariff); 
        }

        public AKUPPConfigSetForm(SetConfig setconfig)
        {
            InitializeComponent();
            setConfigClass = setconfig; 
            dayTariffPanelShowClass = new DayTariffPanelShowClass(pnl_tariff); 
        }

        /// <summary>
        /// The initializer runs before any constructor body, so the two constructors that take
        /// arguments replace this default instance.
        /// </summary>
        public SetConfig setConfigClass = new SetConfig();
        private XmlDocument xmlDoc; //Display Item Config File
        private PC_ConfigManager pcConfigManager;
        private MeterDataManager meterDataManager;
        public DayTariffPanelShowClass dayTariffPanelShowClass; //Tariff control
        /// <summary>
        /// Catalog of selectable scrolling-display items read from the XML file; it is also the
        /// lookup table used to resolve IDs back to descriptions.
        /// </summary>
        private List<AKUPPDisplayItem> scrolingList = new List<AKUPPDisplayItem>();
        private List<AKUPPDisplayItem> buttonList = new List<AKUPPDisplayItem>(); 

        /// <summary>
        /// Shows the records first, then fills both tariff-count combos with Global.tariffnum-1 as
        /// the limit, and loads the XML catalog before building the catalog view that depends on
        /// it.
        /// </summary>
        private void AKUPPConfigSetForm_Load(object sender, EventArgs e)
        {
            ShowSetConfigList(); 
            Global.FillTariffCombox(cb_todnum, Global.tariffnum-1); 
            Global.FillTariffCombox(cb_tnum, Global.tariffnum-1);
            // cb_tnum is hidden in the layout, so it is set here from the global tariff count
            // rather than by the user.
            cb_tnum.Text = (Global.tariffnum-1).ToString(); 
            LoadDisplayList();
            FillDisplayListView(); 
        }

        /// <summary>
        /// 显示表计设置
        /// </summary>
        private void ShowSetConfigList()
        {
            listView1.Items.Clear(); 
            if (setConfigClass != null && setConfigClass.configClassList != null)
            {
                foreach (ConfigClass configClass in setConfigClass.configClassList)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = configClass;
                    listView1.Items.Add(item);
                    // The item is added to the view before it is filled, so it already belongs to
                    // the list when its subitems are written.
                    FillListItem(item); 
                }
            }
        }


        /// <summary>
        /// 填充表计表和子项
        /// </summary>
        /// <param name="item"></param>
        private void FillListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                ConfigClass configClass = (ConfigClass)item.Tag;
                string billingdate = "";
                if (configClass.billingDate != null && configClass.billingDate.Count > 0)
                {
                    // Only the first execution date counts; its day-of-month string is what the
                    // Demand Reset Day column shows.
                    billingdate = configClass.billingDate[0].ExecuteDate.DayofMonth; 
                }

                // Clearing first lets the same item be refilled after Modify without the columns
                // piling up.
                item.SubItems.Clear();
                item.Text = configClass.meterSerialNO;
                item.SubItems.Add(configClass.bDateTime ? "√" : "X");
                item.SubItems.Add(configClass.bBillingDate ? billingdate : "X");
                item.SubItems.Add(configClass.bCommandBillingControl ? "√" : "X");
                item.SubItems.Add(configClass.bButtonBillingControl ? "√" : "X");
                // Unlike the other flags, this column shows the scrolling time value itself, for
                // example "10", when the flag is set, and "X" otherwise.
                item.SubItems.Add(configClass.bScrollingDiplayTime ? configClass.ScrollingDiplayTime.ToString() : "X");
                item.SubItems.Add(configClass.bActivityCalendar ? "√" : "X");
                item.SubItems.Add(configClass.bScrollingDiplay ? "√" : "X");
                item.SubItems.Add(configClass.bButtonPushDisplay ? "√" : "X");
            }
        }

        /// <summary>
        /// Returns the day-of-month string of the first execution date, or an empty string when the
        /// list is null or empty.
        /// </summary>
        private string GetBillingDate(List<ExecutionDateTime> list)
        {
            if (list != null && list.Count > 0)
            {
                return list[0].ExecuteDate.DayofMonth;
            }
            return ""; 
        }

        /// <summary>
        /// Returns the number of switch entries in the first passive day profile as text, for
        /// example "4" for four TOD entries, or an empty string when there is no calendar or
        /// profile.
        /// </summary>
        private string GetActivityCalendar(ClassActivityCalendar classActivityCalendar)
        {
            if (classActivityCalendar != null)
            {
                List<DayProfile> list = classActivityCalendar.PassiveDayProfileTable; 
                if (list != null && list.Count > 0)
                {
                    return list[0].Schedule.Count.ToString();
                }
            }
            return ""; 
        }

        /// <summary>
        /// Copies one record into the editor; setting each check box also fires its CheckedChanged
        /// handler, which shows or hides the related input.
        /// </summary>
        private void ShowConfigClass(ConfigClass configclass)
        {
            if (configclass != null)
            {
                tb_MeterSerialNo.Text = configclass.meterSerialNO;
                ck_DateTime.Checked = configclass.bDateTime;
                ck_DemandPeriod.Checked = configclass.bBillingDate;
                ck_ProfileCapturePeriod.Checked = configclass.bCommandBillingControl;
                // The Enable/Disable choice is only copied when the item's own flag is set, so a
                // cleared flag leaves the combo showing whatever it held before.
                if (ck_ProfileCapturePeriod.Checked)
                {
                    if (configclass.CommandBillingControl)
                    {
                        cb_CommandBillingControl.Text = "Enable";
                    }
                    else
                    {
                        cb_CommandBillingControl.Text = "Disable";
                    }
                }

                ck_ButtonBilling.Checked = configclass.bButtonBillingControl;
                if (ck_ButtonBilling.Checked)
                {
                    if (configclass.ButtonBillingControl)
                    {
                        cb_ButtonBillingControl.Text = "Enable";
                    }
                    else
                    {
                        cb_ButtonBillingControl.Text = "Disable";
                    }
                }

                cbxScrollingDisplayTime.Checked = configclass.bScrollingDiplayTime;
                ck_ButtonDisplayTime.Checked = configclass.bButtonPushDisplayTime;
                ck_ActivityCalendar.Checked = configclass.bActivityCalendar;
                // The form has one display-list switch for two stored flags, so it is checked when
                // either the button or the scrolling list is enabled.
                ck_displayList.Checked = (configclass.bButtonPushDisplay || configclass.bScrollingDiplay); 

                if (cbxScrollingDisplayTime.Checked)
                {
                    // Setting Text on a NumericUpDown goes through its parsing and range limits
                    // rather than assigning Value directly.
                    txtSrollingDisplayTime.Text = configclass.ScrollingDiplayTime.ToString();
                }
                if (ck_ButtonDisplayTime.Checked)
                {
                    txtButtonDisplayTime.Text = configclass.ButtonPushDisplayTime.ToString();
                }

                if (ck_DemandPeriod.Checked && configclass.billingDate != null && configclass.billingDate.Count > 0)
                {
                    tb_DemandResetDay.Text = configclass.billingDate[0].ExecuteDate.DayofMonth; 
                }

                if (ck_ActivityCalendar.Checked && configclass.activityCalendar != null)
                {
                    List<DayProfile> list = configclass.activityCalendar.PassiveDayProfileTable; 
                    if (list != null && list.Count > 0)
                    {
                        // The TOD count comes from how many switch entries the first passive day
                        // profile holds; changing the combo text may also trigger
                        // cb_todnum_SelectedIndexChanged and resize the visible rows.
                        cb_todnum.Text = list[0].Schedule.Count.ToString();
                    }
                    dayTariffPanelShowClass.FillTariffPanel(list);
                    ShowActivatePassiveTime(configclass.activityCalendar.ActivePassiveCalendarTime);
                }

                if (ck_displayList.Checked)
                {
                    // The views are only rebuilt when the stored string is non-empty, so an empty
                    // string leaves the view with its current rows.
                    if (configclass.ScrollingDiplay != null && configclass.ScrollingDiplay.Length > 0)
                    {
                        ShowDisplayListItem(configclass.ScrollingDiplay, scrolingList, lv_ScrollDisplay);
                    }
                    if (configclass.ButtonPushDisplay != null && configclass.ButtonPushDisplay.Length > 0)
                    {
                        ShowDisplayListItem(configclass.ButtonPushDisplay, buttonList, lv_BtnDisplay);
                    }
                }
            }
        }

        /// <summary>
        /// The date parts use "FFFF"/"FF" as an unspecified marker; when year, month and day all
        /// carry it, the activation check box is cleared and the pickers are left alone.
        /// </summary>
        private void ShowActivatePassiveTime(CustomDateTime customDateTime)
        {
            try
            {
                ck_actdate.Checked = !(customDateTime.Year.ToUpper() == "FFFF" && customDateTime.Month.ToUpper() == "FF" && customDateTime.Dayofmonth.ToUpper() == "FF");
                
                DateTime tempDateTime = new DateTime(); 
                if (ck_actdate.Checked)
                {
                    // Month and day text must parse as decimal numbers; the time picker gets a
                    // fixed date, because only its hour and minute are read back later.
                    tempDateTime = new DateTime(Convert.ToInt32(customDateTime.Year), Convert.ToInt16(customDateTime.Month), Convert.ToInt16(customDateTime.Dayofmonth), 0, 0, 0); 
                    Global.SetCalendarTime(fdp_actdate, tempDateTime);
                    dtp_acttime.Value = new DateTime(2011, 1, 1, Convert.ToInt16(customDateTime.Hour), Convert.ToInt16(customDateTime.Minute), 0);
                }
            }
            catch (Exception ex)
            {
                // Any parse or range error from the conversions above is reported in the status
                // bar with the raw stored fields, instead of being thrown.
                ShowStatusText("Show activate passive tariff time failed (" + customDateTime.Year + "/" + customDateTime.Month + "/" + customDateTime.Dayofmonth + " " + customDateTime.Hour + ":" + customDateTime.Minute + "): " + ex.Message, en_state.en_error);
            }
        }

        #region Event

        private void cb_todnum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Shows as many TOD rows as the chosen count; Convert.ToInt16 expects the combo text
            // to be numeric.
            dayTariffPanelShowClass.SetTariffPnlVisible(Convert.ToInt16(cb_todnum.Text)); 
        }

        private void cb_tnum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Fills the eight combos named cb_t1 to cb_t8 with choices up to the chosen tariff
            // count.
            dayTariffPanelShowClass.FillCombox(8, "cb_t", Convert.ToInt16(cb_tnum.Text));
        }

        private void ck_DemandPeriod_CheckedChanged(object sender, EventArgs e)
        {
            // Hiding the input only changes visibility; FillConfigClass still reads its value into
            // the billing date.
            tb_DemandResetDay.Visible = ck_DemandPeriod.Checked; 
        }

        private void cbxDisplayTime_CheckedChanged(object sender, EventArgs e)
        {
            txtSrollingDisplayTime.Visible = cbxScrollingDisplayTime.Checked;
        }

        /// <summary>
        /// Only the first selected row is loaded; during a selection change the count can briefly
        /// be zero, which the guard skips.
        /// </summary>
        private void listView1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                ConfigClass configClass = (ConfigClass)listView1.SelectedItems[0].Tag;
                ShowConfigClass(configClass);
            }
        }

        private void tb_MeterSerialNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e); 
        }

        #endregion

        #region Button Event
        private void btn_Add_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the action for this button, and End sits in
            // finally so it runs even after an error.
            Global.Start((Button)sender, this); 
            try
            {
                // Passing null as the existing record means every stored serial number counts as a
                // duplicate.
                if (CheckValid(null, tb_MeterSerialNo.Text))
                {
                    ConfigClass configClass = new ConfigClass();
                    FillConfigClass(configClass);
                    if (setConfigClass != null && setConfigClass.configClassList != null)
                    {
                        setConfigClass.configClassList.Add(configClass);
                    
                    }
                    ListViewItem item = new ListViewItem();
                    item.Tag = configClass;
                    listView1.Items.Add(item);
                    FillListItem(item);
                    // The new record is written out at once, so an added row survives closing the
                    // form without pressing Save.
                    pcConfigManager.SaveXML();
                }
            }
            catch (Exception ex)
            {
                DialogForm.Msg(ex.Message);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Copies the editor into a record; every *_CommandSucceed flag is reset to false, so each
        /// edit marks all of the record's items afresh.
        /// </summary>
        private void FillConfigClass(ConfigClass configclass)
        {
            configclass.meterSerialNO = tb_MeterSerialNo.Text;
            configclass.bCommandBillingControl = ck_ProfileCapturePeriod.Checked;
            configclass.bCommandBillingControl_CommandSucceed = false; 
            if (ck_ProfileCapturePeriod.Checked)
            {
                if (cb_CommandBillingControl.Text.Equals("Enable"))
                {
                    configclass.CommandBillingControl = true;
                }
                else
                {
                    configclass.CommandBillingControl = false;
                }
            }
            configclass.bButtonBillingControl = ck_ButtonBilling.Checked;
            configclass.bButtonBillingControl_CommandSucceed = false;
            if (ck_ButtonBilling.Checked)
            {
                if (cb_ButtonBillingControl.Text.Equals("Enable"))
                {
                    configclass.ButtonBillingControl = true;
                }
                else
                {
                    configclass.ButtonBillingControl = false;
                }
            }

            configclass.bDateTime = ck_DateTime.Checked;
            configclass.bDateTime_CommandSucceed = false; 

            configclass.bBillingDate = ck_DemandPeriod.Checked; 
            configclass.bBillingDate_CommandSucceed = false;
            List<ExecutionDateTime> list = new List<ExecutionDateTime>(); 
            // The billing date is always rebuilt from the spinner, even when its flag is off: FFFF
            // year, FF month, the chosen day, for example "15", FF weekday, and a zero time.
            list.Add(new ExecutionDateTime(new CustomDate("FFFF", "FF", tb_DemandResetDay.Value.ToString(), "FF"), new CustomTime("0", "0", "0", "0"))); 
            configclass.billingDate = list; 

            configclass.bScrollingDiplayTime = cbxScrollingDisplayTime.Checked;
            configclass.bScrollingDiplayTime_CommandSucceed = false; 
            // Value is a decimal with no fraction digits in the layout, so its text parses as an
            // int; for example 10 becomes 10.
            configclass.ScrollingDiplayTime = int.Parse(txtSrollingDisplayTime.Value.ToString());
            configclass.bButtonPushDisplayTime = ck_ButtonDisplayTime.Checked;
            configclass.bButtonPushDisplayTime_CommandSucceed = false;
            configclass.ButtonPushDisplayTime = int.Parse(txtButtonDisplayTime.Value.ToString());
            configclass.bActivityCalendar = ck_ActivityCalendar.Checked;
            configclass.bActivityCalendar_CommandSucceed = false; 
            // When the calendar flag is cleared, any existing calendar on the record is kept
            // rather than removed.
            if (configclass.bActivityCalendar)
            {
                ClassActivityCalendar classActivityCalendar = new ClassActivityCalendar();
                // Only reached if the helper is missing; the constructors always create one over
                // pnl_tariff.
                if (dayTariffPanelShowClass == null)
                {
                    dayTariffPanelShowClass = new DayTariffPanelShowClass(pnl_ActivtyCalendar); 
                }
                // Reads as many day-tariff rows as the TOD count shows; the combo text must be
                // numeric.
                classActivityCalendar.PassiveDayProfileTable = dayTariffPanelShowClass.GetDayTariff(Convert.ToInt16(cb_todnum.Text)); 
                FillActivatePassiveTime(classActivityCalendar); 
                configclass.activityCalendar = classActivityCalendar;
            }

            // Both display flags follow the single display-list check box, which is why
            // ShowConfigClass ORs them back together.
            configclass.bButtonPushDisplay = ck_displayList.Checked;
            configclass.bButtonPushDisplay_CommandSucceed = false;
            if (ck_displayList.Checked)
            {
                string displaystr = GetDisplayStr(lv_BtnDisplay); 
                configclass.ButtonPushDisplay = displaystr; 
            }

            configclass.bScrollingDiplay = ck_displayList.Checked;
            configclass.bScrollingDiplay_CommandSucceed = false;
            if (ck_displayList.Checked)
            {
                string displaystr = GetDisplayStr(lv_ScrollDisplay);
                configclass.ScrollingDiplay = displaystr; 
            }
        }

        /// <summary>
        /// Starts from the all-FF "unspecified" date with a zero time, which
        /// ShowActivatePassiveTime reads as unchecked, and overwrites the date and time only when
        /// activation is ticked.
        /// </summary>
        private void FillActivatePassiveTime(ClassActivityCalendar classactivitycalendar)
        {
            if (classactivitycalendar != null)
            {
                CustomDateTime time = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0"); 

                if (ck_actdate.Checked)
                {
                    DateTime d = fdp_actdate.SelectedDateTime;
                    // Values are written as plain decimal text without padding, for example month
                    // 4 becomes "4", matching how ShowActivatePassiveTime parses them back.
                    time.Year = d.Year.ToString();
                    time.Month = d.Month.ToString();
                    time.Dayofmonth = d.Day.ToString();
                    time.Hour = dtp_acttime.Value.Hour.ToString();
                    time.Minute = dtp_acttime.Value.Minute.ToString();
                }

                classactivitycalendar.ActivePassiveCalendarTime = time; 
            }
        }

        /// <summary>
        /// Edits the selected record in place through its Tag, so the list entry and the row stay
        /// the same object; the record itself is passed so that its own serial is not reported as a
        /// duplicate.
        /// </summary>
        private void btn_modifiy_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                ListViewItem item = listView1.SelectedItems[0];
                ConfigClass configClass = (ConfigClass)item.Tag;
                if (CheckValid(configClass, tb_MeterSerialNo.Text))
                {
                    FillConfigClass(configClass);
                    FillListItem(item);
                    if (pcConfigManager != null)
                    {
                        pcConfigManager.SaveXML();
                    }
                }
            }
        }

        /// <summary>
        /// Checks run in order and stop at the first failure, which gets a message and focus on the
        /// offending control.
        /// </summary>
        private bool CheckValid(ConfigClass configclass, string meterno)
        {
            if (string.IsNullOrEmpty(tb_MeterSerialNo.Text))
            {
                DialogForm.Msg("Please enter meter serial no."); 
                tb_MeterSerialNo.Focus(); 
                return false; 
            }

            if (setConfigClass != null && FindMeterSerialNo(configclass, meterno))
            {
                DialogForm.Msg("Meter serial No has exist."); 
                tb_MeterSerialNo.Focus(); 
                return false; 
            }

            // A NumericUpDown's text can be empty while the user is typing, so these checks catch
            // a cleared spinner.
            if (ck_DemandPeriod.Checked && string.IsNullOrEmpty(tb_DemandResetDay.Text))
            {
                DialogForm.Msg("Please enter demand integrate period."); 
                tb_DemandResetDay.Focus();
                return false;
            }

            if (cbxScrollingDisplayTime.Checked && string.IsNullOrEmpty(txtSrollingDisplayTime.Text))
            {
                DialogForm.Msg("Please enter display list show interval time."); 
                cbxScrollingDisplayTime.Focus();
                return false;
            }
            return true; 
        }

        /// <summary>
        /// Sorts the shared list by serial number, which changes the stored order, and then
        /// binary-searches it; a match at the position of the record being edited is not counted.
        /// </summary>
        private bool FindMeterSerialNo(ConfigClass configclass, string meterno)
        {
            if (setConfigClass != null && setConfigClass.configClassList != null)
            {
                // The binary search below is only valid because the list was just sorted with the
                // same CompareTo ordering.
                setConfigClass.configClassList.Sort(SortByMeterSerialNo); 
                int index = -1; 
                if (configclass != null)
                {
                    index = setConfigClass.configClassList.IndexOf(configclass);
                }
                int low = 0;
                int high = setConfigClass.configClassList.Count - 1;
                while (low <= high)
                {
                    // For example, with five records and a match in slot 3, mid is 2, then low
                    // becomes 3 and mid 3 finds it, unless slot 3 is the record being edited.
                    int mid = (low + high) / 2;
                    if (setConfigClass.configClassList[mid].meterSerialNO.CompareTo(meterno) == 0 && mid != index)
                    {
                        return true;
                    }
                    else if (setConfigClass.configClassList[mid].meterSerialNO.CompareTo(meterno) > 0)
                    {
                        high = mid - 1; 
                    }
                    else
                    {
                        low = mid + 1; 
                    }
                }
            }
            return false; 
        }

        /// <summary>
        /// Null records compare as equal, so they stay where the sort puts them rather than
        /// throwing.
        /// </summary>
        private int SortByMeterSerialNo(ConfigClass x, ConfigClass y)
        {
            if (x != null && y != null)
            {
                return x.meterSerialNO.CompareTo(y.meterSerialNO); 
            }
            return 0; 
        }

        /// <summary>
        /// Removes the row and the record after confirmation; the file is only rewritten by the
        /// next Save, Add, Modify or Send.
        /// </summary>
        private void btn_delete_Click(object sender, EventArgs e)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                if (Global.GetAnswered("Warning", "Are you sure to delete the item?", "Yes", "No"))
                {
                    ConfigClass configClass = (ConfigClass)listView1.SelectedItems[0].Tag;
                    listView1.SelectedItems[0].Remove();
                    setConfigClass.configClassList.Remove(configClass); 
                }
            }
        }

        #endregion

        private void btn_exit_Click(object sender, EventArgs e)
        {
            Close(); 
        }

        /// <summary>
        /// Saves the XML first, so the handheld receives the current file, then loads the download
        /// library and uploads the config and then the database, in that order.
        /// </summary>
        private void btn_sethhu_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this); 
            try
            {
                //新增的到配置文件中
                if (pcConfigManager != null)
                {
                    pcConfigManager.SaveXML(); 
                }

                if (meterDataManager != null)
                {
                    meterDataManager.LoadDownloadFileDLL();
                    meterDataManager.UploadConfig();
                    meterDataManager.UploadDataBase(); 
                }
            }
            catch(Exception ex)
            {
                DialogForm.Msg(ex.Message); 
            }
            finally
            {
                Global.End((Button)sender, this); 
            }
            // This sits after the finally block, so it also appears when an error message was
            // shown.
            DialogForm.Msg("Send to hhu finished");
        }

        private void btn_save_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this); 
            try
            {
                if (pcConfigManager != null)
                {
                    pcConfigManager.SaveXML(); 
                }
            }
            catch(Exception ex)
            {
                DialogForm.Msg(ex.Message); 
            }
            finally
            {
                Global.End((Button)sender, this); 
            }
        }

        #region Display List
        /// <summary>
        /// Rebuilds the catalog view from whichever list the radio buttons select.
        /// </summary>
        private void rb_AllParam_CheckedChanged(object sender, EventArgs e)
        {
            FillDisplayListView();
        }

        /// <summary>
        /// Reads the catalog XML from the Configure folder under the program directory; both the
        /// ScrollingDiplay and ButtonPushDisplay nodes are expected to exist.
        /// </summary>
        private void LoadDisplayList()
        {
            xmlDoc = new XmlDocument();
            // With no resolver, the document loads without fetching external DTDs or entities.
            xmlDoc.XmlResolver = null;
            xmlDoc.Load(AppDomain.CurrentDomain.BaseDirectory + "Configure\\XMLDisplayLists_CYDELIN(PP).xml");
            XmlNode displayListNode = xmlDoc.SelectSingleNode("AKUPPDisplayList/ScrollingDiplay");
            scrolingList.Clear();
            LoadNodeList(displayListNode, scrolingList); 
            displayListNode = xmlDoc.SelectSingleNode("AKUPPDisplayList/ButtonPushDisplay");
            buttonList.Clear();
            LoadNodeList(displayListNode, buttonList); 
        }

        /// <summary>
        /// Each non-comment child becomes one item, with its ID and Description taken from child
        /// elements of those names; other children are ignored.
        /// </summary>
        private void LoadNodeList(XmlNode root, List<AKUPPDisplayItem> list)
        {
            foreach (XmlNode node in root.ChildNodes)
            {
                if (node.NodeType != XmlNodeType.Comment)
                {
                    AKUPPDisplayItem displayitem = new AKUPPDisplayItem();
                    foreach (XmlNode childnode in node.ChildNodes)
                    {
                        if (childnode.Name == "ID")
                        {
                            displayitem.ID = childnode.InnerText;
                        }
                        else if (childnode.Name == "Description")
                        {
                            displayitem.Description = childnode.InnerText;
                        }
                    }
                    list.Add(displayitem);
                }
            }
        }

        /// <summary>
        /// Parses a stored display string: two hex digits give the item count, then four characters
        /// per item ID with its two byte pairs swapped. For example, "0202010B0A" gives count 2 and
        /// length 8, which equals 2*4, so the IDs are "0102" and "0A0B".
        /// </summary>
        private void ShowDisplayListItem(string displaystr, List<AKUPPDisplayItem> basicdisplayitem, ListView listview)
        {
            if (listview != null)
            {
                listview.Items.Clear();
                // A non-hex prefix makes Convert.ToByte throw here, and nothing in this method
                // catches it.
                byte parameternum = Convert.ToByte(displaystr.Substring(0,2), 16);
                // A count of zero, or a length that does not match the count, leaves the view
                // empty after the Clear above.
                if (parameternum > 0 && displaystr.Length - 2 == parameternum * 4)
                {
                    for (int i = 0; i < parameternum; i ++)
                    {
                        string id = displaystr.Substring(2 + i * 4, 4);
                        id = id.Substring(2, 2) + id.Substring(0, 2);
                        AKUPPDisplayItem displayitem = new AKUPPDisplayItem(); 
                        displayitem.ID = id;
                        ListViewItem item = new ListViewItem();
                        // When the ID is not in the catalog, the item keeps only its ID and shows
                        // no description.
                        GetDisplayItem(id, basicdisplayitem, ref displayitem);
                        item.Tag = displayitem;
                        listview.Items.Add(item);
                        FillListViewItem(item); 
                    }
                }
            }
        }

        /// <summary>
        /// Compares IDs without regard to case, the same way Search does, so the sort order matches
        /// the search.
        /// </summary>
        private int CompareByID(AKUPPDisplayItem x, AKUPPDisplayItem y)
        {
            return x.ID.ToUpper().CompareTo(y.ID.ToUpper()); 
        }

        private bool GetDisplayItem(string id, List<AKUPPDisplayItem> basicdisplayitem, ref AKUPPDisplayItem displayitem)
        {
            // Sorts the catalog in place on every lookup so that Search can bisect it.
            basicdisplayitem.Sort(CompareByID);
            if (Search(basicdisplayitem, id, ref displayitem))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Binary search on the sorted catalog; on a hit, the reference is replaced by the shared
        /// catalog item itself.
        /// </summary>
        private bool Search(List<AKUPPDisplayItem> list, string id, ref AKUPPDisplayItem displayitem)
        {
            if (list != null)
            {
                int low = 0; 
                int high = list.Count - 1; 
                while (low <= high)
                {
                    int mid = (low + high) / 2;
                    if (list[mid].ID.ToUpper().CompareTo(id.ToUpper()) == 0)
                    {
                        displayitem = list[mid];
                        return true;
                    }
                    else if (list[mid].ID.ToUpper().CompareTo(id.ToUpper()) < 0)
                    {
                        low = mid + 1; 
                    }
                    else
                    {
                        high = mid - 1; 
                    }
                }
            }
            return false;
        }

        private void FillDisplayListView()
        {
            // BeginUpdate and EndUpdate stop the view from redrawing for each added row, and
            // EndUpdate runs in finally.
            lvDisplayListItems.BeginUpdate();
            try
            {
                lvDisplayListItems.Items.Clear();
                // With the programmable/event radio button selected, neither branch runs and the
                // catalog view stays empty.
                if (rb_ScrollDisplay.Checked)
                {
                    FillDispalyListView(scrolingList);
                }
                else if (rb_BtnDisplay.Checked)
                {
                    FillDispalyListView(buttonList); 
                }
            }
            finally
            {
                lvDisplayListItems.EndUpdate();
            }
        }

        private void FillDispalyListView(List<AKUPPDisplayItem> list)
        {
            if (list != null)
            {
                foreach (AKUPPDisplayItem item in list)
                {
                    ListViewItem listViewItem = new ListViewItem();
                    listViewItem.Tag = item;
                    lvDisplayListItems.Items.Add(listViewItem);
                    FillListViewItem(listViewItem);
                }
            }
        }

        /// <summary>
        /// 全选
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Sel_CheckedChanged(object sender, EventArgs e)
        {
            // Ticks or clears every catalog row; ticked rows are what AddItemToDisplayList copies.
            foreach (ListViewItem item in lvDisplayListItems.Items)
            {
                item.Checked = cb_Sel.Checked;
            }
        }
        /// <summary>
        /// 增加选中项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_addDisplay_Click(object sender, EventArgs e)
        {
            AddItemToDisplayList(); 
        }

        /// <summary>
        /// 删除选中项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_delDisplay_Click(object sender, EventArgs e)
        {
            // Same behaviour as btnDelDisplay_Click, which is the handler the layout wires to the
            // delete button.
            if (rb_ScrollDisplay.Checked)
            {
                if (lv_ScrollDisplay.Items.Count > 0)
                {
                    foreach (ListViewItem item in lv_ScrollDisplay.SelectedItems)
                    {
                        lv_ScrollDisplay.Items.Remove(item);
                    }
                }
            }
            else if (rb_BtnDisplay.Checked)
            {
                // For the button list, deletion only proceeds while it holds more than one row.
                if (lv_BtnDisplay.Items.Count > 1)
                {
                    foreach (ListViewItem item in lv_BtnDisplay.SelectedItems)
                    {
                        lv_BtnDisplay.Items.Remove(item);
                    }
                }
            }
        }

        /// <summary>
        /// Copies each ticked catalog item into the target list unless its ID is already there or
        /// the list is at its cap (15 scrolling, 24 button).
        /// </summary>
        private void AddItemToDisplayList()
        {
            foreach (ListViewItem item in lvDisplayListItems.Items)
            {
                if (item.Checked && item.Tag != null)
                {
                    AKUPPDisplayItem displayitem = (AKUPPDisplayItem)item.Tag;
                    ListViewItem listviewitem = new ListViewItem();
                    listviewitem.Tag = displayitem; 
                    if (rb_ScrollDisplay.Checked)
                    {
                        if (!ExistInScrollDisplayList(lv_ScrollDisplay, displayitem) && lv_ScrollDisplay.Items.Count < ScrollDisplayCount())
                        {
                            lv_ScrollDisplay.Items.Add(listviewitem); 
                        }
                    }
                    else if (rb_BtnDisplay.Checked)
                    {
                        if (!ExistInScrollDisplayList(lv_BtnDisplay, displayitem) && lv_BtnDisplay.Items.Count < ButtonDisplayCount())
                        {
                            lv_BtnDisplay.Items.Add(listviewitem);
                        }
                    }
                    // Runs whether or not the row was added; a row not in a list has Index -1, so
                    // its number text becomes "0".
                    FillListViewItem(listviewitem); 
                }
            }
        }

        private void FillListViewItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                AKUPPDisplayItem displayitem = (AKUPPDisplayItem)item.Tag; 
                // The number column is the row's position plus one, so it is only right if the row
                // was added before this call.
                item.Text = (item.Index + 1).ToString(); 
                item.SubItems.Add(displayitem.ID);
                item.SubItems.Add(displayitem.Description); 
            }
        }

        /// <summary>
        /// Matches on exact, case-sensitive ID against every row in the given view, scrolling or
        /// button.
        /// </summary>
        private bool ExistInScrollDisplayList(ListView listview, AKUPPDisplayItem displayitem)
        {
            if (listview != null)
            {
                foreach (ListViewItem item in listview.Items)
                {
                    if (item.Tag != null && ((AKUPPDisplayItem)item.Tag).ID.CompareTo(displayitem.ID) == 0)
                    {
                        return true; 
                    }
                }
            }
            return false; 
        }

        /// <summary>
        /// The caps are virtual, so a derived form can allow a different number of items.
        /// </summary>
        protected virtual int ScrollDisplayCount()
        {
            return 15; 
        }

        protected virtual int ButtonDisplayCount()
        {
            return 24; 
        }

        /// <summary>
        /// Both radio buttons use this handler, so it runs once for the button being cleared and
        /// once for the one being set; the two group boxes overlap, and BringToFront makes the
        /// selected one visible.
        /// </summary>
        private void rb_ScrollDisplay_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_ScrollDisplay.Checked)
            {
                gb_ScrollDisplay.BringToFront();
            }
            else if (rb_BtnDisplay.Checked)
            {
                gb_BtnDisplay.BringToFront();
            }

            FillDisplayListView();
        }

        private void btnDelDisplay_Click(object sender, EventArgs e)
        {
            if (rb_ScrollDisplay.Checked)
            {
                if (lv_ScrollDisplay.Items.Count > 0)
                {
                    foreach (ListViewItem item in lv_ScrollDisplay.SelectedItems)
                    {
                        lv_ScrollDisplay.Items.Remove(item);
                    }
                }
            }
            else if (rb_BtnDisplay.Checked)
            {
                if (lv_BtnDisplay.Items.Count > 1)
                {
                    foreach (ListViewItem item in lv_BtnDisplay.SelectedItems)
                    {
                        lv_BtnDisplay.Items.Remove(item);
                    }
                }
            }
        }

        private void btnAddDisplay_Click(object sender, EventArgs e)
        {
            AddItemToDisplayList();
        }

        /// <summary>
        /// Builds the stored form: the row count as two hex digits, then each 4-character ID with
        /// its byte pairs swapped. For example, IDs "0102" and "0A0B" give "02" + "0201" + "0B0A".
        /// The caps of 15 and 24 keep the count within two digits.
        /// </summary>
        private string GetDisplayStr(ListView listview)
        {
            string str = ""; 
            if (listview != null)
            {
                str = str + listview.Items.Count.ToString("X2"); 
                foreach (ListViewItem item in listview.Items)
                {
                    AKUPPDisplayItem displayitem = (AKUPPDisplayItem)item.Tag; 
                    str = str + displayitem.ID.Substring(2, 2) + displayitem.ID.Substring(0, 2); 
                }
            }
            return str; 
        }

        #endregion

        private void ck_ActivityCalendar_CheckedChanged(object sender, EventArgs e)
        {
            // Only hides the panel; FillConfigClass checks the box itself before reading the
            // calendar.
            pnl_ActivtyCalendar.Visible = ck_ActivityCalendar.Checked; 
        }

        private void ck_displayList_CheckedChanged(object sender, EventArgs e)
        {
            // Hides the whole display-list area, both the catalog and the chosen lists.
            pnl_displaylist.Visible = ck_displayList.Checked; 
        }
    }
}
