/*
 * Edits a meter's clock settings over DLMS on a three-tab WinForms screen. The first tab covers
 * date, time, calendar, time zone and sync limit; the second covers daylight-saving enable, begin,
 * end and deviation; the third covers a preset adjusting time with its validity interval. A shared
 * timeclock object sits between the controls and the meter: each Load* method asks it to read one
 * item through dlmsoper and then copies the cached value into controls, and each Set* method first
 * copies controls into the cache through a Fill* method and then asks it to write. The Read and
 * Set buttons act on the selected tab and run their steps in a fixed order, stopping at the first
 * failed step. The meter calendar decides whether year, month and day are handled as Persian or
 * Gregorian values, so it is read and written before the date and time. Protected virtual hooks
 * let derived forms change the time zone list, status strings, deviation strings and extra reads.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using Melsazo.DLMS;
using BLL;
using Usercontrol;
using System.Globalization;
using FarsiLibrary.Resources;
using FarsiLibrary.Utils;

namespace SmartSet.Forms.Commands
{
    /// <summary>
    /// Progress and messages go through UpdateProgress and ShowStatusText from BasicForm; meter
    /// operations return bools, and exceptions from parsing or control ranges are caught by the
    /// click handlers.
    /// </summary>
    public class DateTimeForm_FarsiDate : SmartSet.Common.Forms.BasicForm
    {
        /// <summary>
        /// Only tested for null in this form; when it is null, SetMeter skips the calendar and time
        /// zone comparisons and ReadMeter returns at once.
        /// </summary>
        MeterClass meter;
        /// <summary>
        /// Cache of the meter's clock values shared by every Load, Fill and Set step; with the
        /// parameterless constructor it stays null, so FillInterface shows nothing and writes
        /// report failure or do nothing.
        /// </summary>
        protected SmartSet.Forms.Configure.TimeClock timeclock;

        /// <summary>
        /// Channel passed to every timeclock read and write; its GetClassDLMS.ErrorMessage supplies
        /// the text appended to failure messages.
        /// </summary>
        protected DLMSOperator dlmsoper;

        #region winform control
        /// <summary>
        /// Decides whether SetMeter finishes with the daylight-saving writes.
        /// </summary>
        bool ischange = false;

        /// <summary>
        /// Designer constructor: timeclock and dlmsoper stay null and the time zone combo keeps its
        /// designer string items.
        /// </summary>
        public DateTimeForm_FarsiDate()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The time zone list is rebuilt only after InitializeComponent has created the combo;
        /// copying cached values into the controls waits for the Load event.
        /// </summary>
        public DateTimeForm_FarsiDate(SmartSet.Forms.Configure.TimeClock _timeclock, DLMSOperator _dlmsoper)
        {
            InitializeComponent();
            timeclock = _timeclock;
            dlmsoper = _dlmsoper;
            FillTimeZoneCb();
        }

        /// <summary>
        /// Chooses the FarsiLibrary culture and localizer from the application calendar before
        /// FillInterface runs, so the date pickers format with it; SetDateValue may switch the
        /// culture again to match the meter calendar. In read mode all write buttons are disabled
        /// and hidden, and Deer builds lose the preset time tab.
        /// </summary>
        private void DateTimeForm_Load(object sender, EventArgs e)
        {
            if (Global.calendar == (int)EN_Calendar.EN_Gregorian)
            {
                FALocalizeManager.CustomCulture = new CultureInfo("en-GB");
                FALocalizeManager.CustomLocalizer = new ENLocalizer();
            }
            else//persion is default
            {
                FALocalizeManager.CustomCulture = new CultureInfo("fa-IR");
                FALocalizeManager.CustomLocalizer = new FALocalizer();
            }
            FillInterface();
            if (showType == EN_ShowType.ST_Read)
            {
                SetButtonEnable(false);
                SetButtonVisible(false);
            }
            if (Global.IsDeerVersion)
            {
                tabControl1.TabPages.Remove(tab_PresetTime);
            }
        }

        

        /// <summary>
        /// Mirrors a standard picker's value into fdp_date_new so both show the same instant.
        /// </summary>
        private void dtp_new_ValueChanged(object sender, EventArgs e)
        {
            DateTimePicker dtp = (DateTimePicker)sender;
            fdp_date_new.SelectedDateTime = dtp.Value;
        }

        /// <summary>
        /// Switches all seven write buttons together; SetButtonVisible below does the same for
        /// visibility, and the load handler calls both only in read mode.
        /// </summary>
        private void SetButtonEnable(bool enable)
        {
            btn_datetime.Enabled = enable;
            btn_calendar.Enabled = enable;
            btn_timezone.Enabled = enable;
            btn_Set.Enabled = enable;
            btn_SetSynLimit.Enabled = enable;
            btn_AdjustToPresetTime.Enabled = enable;
            btn_PresetAdjustingTime.Enabled = enable;
        }

        private void SetButtonVisible(bool enable)
        {
            btn_datetime.Visible = enable;
            btn_calendar.Visible = enable;
            btn_timezone.Visible = enable;
            btn_Set.Visible = enable;
            btn_SetSynLimit.Visible = enable;
            btn_AdjustToPresetTime.Visible = enable;
            btn_PresetAdjustingTime.Visible = enable;
        }
        #endregion

        #region read/save

        /// <summary>
        /// Fills every control from the cached timeclock without talking to the meter. The calendar
        /// combo and sync limit exist only for Mt_DiB meters. Any exception is shown as a normal
        /// status, not an error.
        /// </summary>
        private void FillInterface()
        {
            // Without a cache the controls keep their designer values.
            if (timeclock == null)
            {
                return;
            }
            try
            {
                // Only the format label follows the application calendar; the picker value itself
                // comes from FillDateTime.
                if (Global.calendar == (int)EN_Calendar.EN_Persion)
                {
                    lab_datefmt.Text = "(Year / Month / Day )";
                }
                else
                {
                    lab_datefmt.Text = "(Day / Month / Year )";
                }

                // Date, time and time zone are shown for every meter type; calendar and sync limit
                // only for Mt_DiB.
                FillDateTime();
                SelectTimeZone(timeclock.timezone);

                if (Global.metertype == EN_MeterType.Mt_DiB)
                {
                    cb_calendar.SelectedIndex = timeclock.calendar;
                    ShowSyncLimit();
                }

                ck_daylight.Checked = timeclock.daylightenable;
                // Begin and end are flagged Persian or not from the cached meter calendar, not
                // from the application calendar.
                FillDayLight(cdp_begin, timeclock.daylightbegin, timeclock.calendar);
                FillDayLight(cdp_end, timeclock.daylightend, timeclock.calendar);
                // ud_deviation accepts -120 to 120; a cached value outside that range makes the
                // control throw, and the catch below turns that into a status line.
                ud_deviation.Value = timeclock.deviation;

                Global.InitCustomDatePicker(cdp_PresetTime);
                Global.InitCustomDatePicker(cdp_ValidityIntervalStart);
                Global.InitCustomDatePicker(cdp_ValidityIntervalEnd);
            }
            catch (Exception ex)
            {
                // Failures here use the normal state, so a partly filled form does not open with
                // an error status.
                ShowStatusText(ex.Message, en_state.en_normal);
            }
        }

        protected void ShowSyncLimit()
        {
            // A null SyncLimit leaves the control at its current value, 1 by default; a cached
            // value outside 1 to 30 makes the control throw.
            if (timeclock.SyncLimit != null)
            {
                ud_SyncLimit.Value = Convert.ToByte(timeclock.SyncLimit);
            }
        }

        /// <summary>
        /// Copies a cached CustomDateTime field by field into the picker's CustDateTime. The
        /// ispersion flag is true only for EN_Persion, and false for any other calendar value
        /// including -1, so a Persian meter's begin and end are shown in Persian terms.
        /// </summary>
        protected void FillDayLight(CustomDatePicker cdp, CustomDateTime _dt, int calendar)
        {
            CustDateTime cust = new CustDateTime();
            cust.ispersion = calendar == (int)EN_Calendar.EN_Persion;
            cust.year     = _dt.Year;
            cust.month    = _dt.Month;
            cust.dayofmonth  = _dt.Dayofmonth;
            cust.dayofweek   = _dt.Dayofweek;
            cust.hour     = _dt.Hour;
            cust.minute   = _dt.Minute;
            cust.seconds  = _dt.Seconds;
            cdp.date = cust;
        }


        /// <summary>
        /// The Year check also keeps ShowClockStatus from filling the status label and check boxes
        /// before any date has been read.
        /// </summary>
        protected virtual void FillDateTime()
        {
            if (timeclock == null || string.IsNullOrEmpty(timeclock.meterdatetime.Year)) // nothing read yet
            {
                return;
            }
            ShowDateTime();
            ShowClockStatus(timeclock.meterdatetime);
        }

        /// <summary>
        /// Fills the date picker and the time-of-day picker from the cached meter time; it runs
        /// after reads and again after a successful write, so the screen shows what was sent.
        /// </summary>
        private void ShowDateTime()
        {
            if (timeclock != null)
            {
                SetDateValue(fdp_date_new, timeclock.meterdatetime, timeclock.calendar);
                ShowTimeValue(dtp_time, timeclock.meterdatetime);
            }
        }

        /// <summary>
        /// Turns the hex status string into one label line per set flag. For "C1" the byte is 0xC1,
        /// so bits 0x01, 0x40 and 0x80 are set: the invalid-value, clock-sync and daylight-active
        /// lines appear and both check boxes are ticked. For "00" or "04" no tested bit is set and
        /// the label reads Normal. A null string leaves the label empty and the check boxes
        /// untouched.
        /// </summary>
        private void ShowClockStatus(CustomDateTime customDateTime)
        {
            string strClockStatus_Or = customDateTime.ClockStatus_Or;
            lab_status.Text = "";
            if (strClockStatus_Or != null)
            {
                try
                {
                    // Non-hex text or a value above FF throws here and is reported as an error.
                    byte clockstatus = Convert.ToByte(strClockStatus_Or, 16);
                    if ((clockstatus & (byte)0x01) == (byte)0x01)
                    {
                        lab_status.Text = lab_status.Text + Const.S_InvalidValue + "\r\n";
                    }
                    if ((clockstatus & (byte)0x02) == (byte)0x02)
                    {
                        lab_status.Text = lab_status.Text + Const.S_DoubtValue + "\r\n";
                    }
                    if ((clockstatus & (byte)0x20) == (byte)0x20)
                    {
                        lab_status.Text = lab_status.Text + Const.S_HardRTCInvalid + "\r\n";
                    }
                    // The check boxes take their state from the bits, so a later write passes
                    // these bits back through GetClockStatus unchanged unless the user changes the
                    // boxes.
                    ck_syn.Checked = (clockstatus & (byte)0x40) == (byte)0x40;
                    if (ck_syn.Checked)
                    {
                        lab_status.Text = lab_status.Text + Const.S_ClockSyn + "\r\n";
                    }
                    ck_daylightactive.Checked = (clockstatus & (byte)0x80) == (byte)0x80;
                    if (ck_daylightactive.Checked)
                    {
                        lab_status.Text = lab_status.Text + Const.S_Daylightactiv + "\r\n";
                    }
                    if (string.IsNullOrEmpty(lab_status.Text))
                    {
                        lab_status.Text = "Normal";
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Converts the meter's string fields to a DateTime, because the FarsiLibrary picker holds
        /// Gregorian values. With a Persian meter calendar the fields, for example Year "1402",
        /// Month "7", Day "15", are read as a Persian date and converted to Gregorian; otherwise
        /// they are used directly. The global FarsiLibrary culture is switched to match the meter
        /// calendar, and that setting outlasts this call.
        /// </summary>
        private void SetDateValue(FarsiLibrary.Win.Controls.FADatePicker fdp, CustomDateTime _dt, int metercalendar)
        {
            try
            {
                // An empty year means no date was read; the picker keeps its value.
                if (string.IsNullOrEmpty(_dt.Year))
                {
                    return;
                }
                DateTime date = new DateTime();
                if (metercalendar == (int)EN_Calendar.EN_Persion)
                {
                    // Each field goes through Convert; any non-numeric or out-of-range part throws
                    // and lands in the catch below as an error status.
                    PersianDate pdate = new PersianDate(Convert.ToInt32(_dt.Year), Convert.ToInt16(_dt.Month), Convert.ToInt16(_dt.Dayofmonth),
                        Convert.ToInt16(_dt.Hour), Convert.ToInt16(_dt.Minute), (int)Convert.ToInt16(_dt.Seconds));
                    FALocalizeManager.CustomCulture = new CultureInfo("fa-IR");
                    FALocalizeManager.CustomLocalizer = new FALocalizer();
                    date = FarsiLibrary.Utils.PersianDateConverter.ToGregorianDateTime(pdate);
                }
                else
                {
                    FALocalizeManager.CustomCulture = new CultureInfo("en-GB");
                    FALocalizeManager.CustomLocalizer = new ENLocalizer();
                    date = new DateTime(Convert.ToInt32(_dt.Year), Convert.ToInt32(_dt.Month), Convert.ToInt32(_dt.Dayofmonth),
                       Convert.ToInt32(_dt.Hour), Convert.ToInt32(_dt.Minute), Convert.ToInt32(_dt.Seconds));
                }
                fdp.SelectedDateTime = date;
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Write sequence for the selected tab. India meters first need a picker year from 2000 to
        /// 2099. On the time tab the order is calendar, time zone, date and time, then sync limit.
        /// The calendar goes first because SetDateTime reads timeclock.calendar, which SetCalendar
        /// has just updated, to decide whether to send Persian date fields. Any other tab writes
        /// daylight saving. Each failed step returns at once, and finally still runs.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (Global.metertype == EN_MeterType.Mt_India)
            {
                if (false == this.CheckIndiaTimeValid())
                {
                    return;
                }
            }

            // Global.Start and Global.End bracket the whole operation; End sits in finally so it
            // also runs after an early return or an exception.
            Global.Start((Button)sender, this);
            ShowStatusText(((Button)sender).Text);
            UpdateProgress(1);

            try
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    // Visibility of a panel or button switches each optional step on or off, so a
                    // derived form that hides one also skips its write.
                    if (pnl_calendar.Visible)
                    {
                        if (!SetCalendar())
                        {
                            return;
                        }
                        UpdateProgress(30);
                    }
                    if (btn_timezone.Visible)
                    {
                        if (!CompareAndSetTimeZone())
                        {
                            return;
                        }
                        UpdateProgress(30);
                    }
                    if (!SetDateTime())
                    {
                        return;
                    }
                    UpdateProgress(30);
                    if (pnl_SyncLimit.Visible)
                    {
                        SetSyncLimit();
                    }
                }
                else
                {
                    // Reached on the daylight tab; tabControl1_SelectedIndexChanged hides this
                    // button on the preset tab, whose writes use their own buttons.
                    SetDayLight();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
                UpdateProgress(0);
            }
        }

        /// <summary>
        /// Same 2000 to 2099 year rule as CheckIndiaTimeValid, but virtual so derived forms can
        /// replace it; 2024 passes, and 2100 is rejected with a message.
        /// </summary>
        protected virtual bool CheckTallenorTimeValid()
        {
            DateTime now = fdp_date_new.SelectedDateTime;
            if (now.Year < 2000 || now.Year > 2099)
            {
                DialogForm.Msg("Meter date time should between 2000 and 2099.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sends the time zone only when it looks changed: a selected item whose value differs from
        /// the cached timeclock.timezone, or, with no item selected, any non-empty typed text. It
        /// returns true when nothing needs sending or the panel is hidden, so btn_Set_Click goes on
        /// to the date and time.
        /// </summary>
        protected virtual bool CompareAndSetTimeZone()
        {
            if (pnl_TimeZone.Visible && timeclock != null)
            {
                if (cb_timezone.SelectedItem != null)
                {
                    if ((int)((ComboBoxItem)cb_timezone.SelectedItem).value != timeclock.timezone)
                    {
                        if (!SetTimeZone())
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(cb_timezone.Text))
                    {
                        if (!SetTimeZone())
                        {
                            return false;
                        }
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Reads the picker value, not GetCurrentDateTime, so the check applies to fdp_date_new
        /// even when ck_pctime is ticked; 1999 and 2100 fail, while 2000 and 2099 pass.
        /// </summary>
        private bool CheckIndiaTimeValid()
        {
            DateTime now = fdp_date_new.SelectedDateTime;
            if (now.Year < 2000 || now.Year > 2099)
            {
                DialogForm.Msg("Meter date time should between 2000 and 2099.");
                return false;
            }
            return true;
        }

        /// <summary>
        /// Write order when a meter object exists: calendar only when the selection differs from
        /// meter.calendar, then date and time, then time zone when the selected value differs from
        /// the cache, then daylight saving when ischange is set. A failed step ends the sequence.
        /// </summary>
        private void SetMeter()
        {
            if (meter != null)
            {
                if (cb_calendar.SelectedIndex != meter.calendar)
                {
                    if (!SetCalendar())
                    {
                        return;
                    }
                }
            }

            if (!SetDateTime())
            {
                return;
            }

            if (meter != null)
            {
                if (cb_timezone.SelectedItem != null)
                {
                    if ((int)((ComboBoxItem)cb_timezone.SelectedItem).value != timeclock.timezone)
                    {
                        if (!SetTimeZone())
                        {
                            return;
                        }
                    }
                }
            }

            if (ischange)
            {
                SetDayLight();
            }
        }

        /// <summary>
        /// Daylight writes go in the order enable, begin, end, deviation, and deviation is sent
        /// only when ck_deviation is ticked. It returns false at the first failure, leaving later
        /// items unsent.
        /// </summary>
        private bool SetDayLight()
        {
            UpdateProgress(1);
            if (!SetDayLightEnable())
            {
                return false;
            }
            UpdateProgress(20);
            if (!SetDayLightBegin())
            {
                return false;
            }
            UpdateProgress(20);
            if (!SetDayLightEnd())
            {
                return false;
            }
            UpdateProgress(20);
            if (ck_deviation.Checked && !SetDayLightDevi())
            {
                return false;
            }
            UpdateProgress(20);
            return true;
        }

        /// <summary>
        /// Rebuilds the combo with ComboBoxItem objects in place of the designer's plain strings,
        /// because SelectTimeZone and FillTimeZone cast every item to ComboBoxItem. Values are
        /// minutes east of GMT, as the labels show: Tehran at 3 h 30 min is 210, Amsterdam 60,
        /// BeiJing 480. The first item depends on the meter type, and BeiJing is added for all
        /// types.
        /// </summary>
        protected virtual void FillTimeZoneCb()
        {
            cb_timezone.Items.Clear();
            if (Global.metertype == EN_MeterType.Mt_DiB)
            {
                ComboBoxItem cbi_EUtime = new ComboBoxItem();
                cbi_EUtime.text = "(GMT+03:30)Tehran";
                cbi_EUtime.value = 210;
                cb_timezone.Items.Add(cbi_EUtime);
            }
            else if (Global.metertype == EN_MeterType.Mt_Amber
                || Global.metertype == EN_MeterType.Mt_Mars)
            {
                ComboBoxItem cbi_Globetime = new ComboBoxItem();
                cbi_Globetime.text = "(GMT+01:00)Amsterdam";
                cbi_Globetime.value = 60;
                cb_timezone.Items.Add(cbi_Globetime);
            }
            ComboBoxItem cbi_Ctime = new ComboBoxItem();
            cbi_Ctime.text = "(GMT+08:00)BeiJing";
            cbi_Ctime.value = 480;
            cb_timezone.Items.Add(cbi_Ctime);
        }

        /// <summary>
        /// Reads calendar, clock and daylight saving in that order, ignoring each step's result;
        /// the calendar comes first so the date shown by LoadMeterClock uses the fresh calendar
        /// value.
        /// </summary>
        private void ReadMeter()
        {
            if (meter == null || dlmsoper == null)
            {
                return;
            }
            LoadMeterCalendar();
            LoadMeterClock();
            LoadDayLight();
        }

        /// <summary>
        /// On failure the selection is cleared to -1, so a later SetCalendar asks the user to
        /// choose instead of sending a stale calendar.
        /// </summary>
        private bool LoadMeterCalendar()
        {
            ShowStatusText("Read calendar...");
            if (timeclock != null && timeclock.FillCalendar(dlmsoper))
            {
                cb_calendar.SelectedIndex = timeclock.calendar;
                ShowStatusText("Read meter calendar OK");
                return true;
            }
            cb_calendar.SelectedIndex = -1;
            ShowStatusText("Read meter calendar failed", en_state.en_error);
            return false;
        }

        /// <summary>
        /// Reads enable, begin, end and deviation in order and stops at the first failure.
        /// </summary>
        private bool LoadDayLight()
        {
            UpdateProgress(1);
            if (!LoadDayLightEnable())
            {
                return false;
            }
            UpdateProgress(10);
            if (!LoadDaylightBegin())
            {
                return false;
            }
            UpdateProgress(10);
            if (!LoadDayLightEnd())
            {
                return false;
            }
            UpdateProgress(10);
            if (!LoadDayLightDevi())
            {
                return false;
            }
            UpdateProgress(10);
            return true;
        }

        protected bool LoadDayLightEnable()
        {
            ShowStatusText("Read daylight saving enable...");
            if (timeclock != null && timeclock.FillDayLightEnable(dlmsoper))
            {
                // The check box shows the value just read, so an unchanged Set sends the same flag
                // back.
                ck_daylight.Checked = timeclock.daylightenable;
                ShowStatusText("Read daylight saving enable OK");
                return true;
            }
            ShowStatusText("Read daylight saving enable failed", en_state.en_error);
            return false;
        }

        protected bool LoadDayLightDevi()
        {
            ShowStatusText("Read daylight saving deviation...");
            if (timeclock != null && timeclock.FillDeviation(dlmsoper))
            {
                // The read deviation is written as text into the up-down.
                ud_deviation.Text = timeclock.deviation.ToString();
                ShowStatusText("Read daylight deviation OK");
                return true;
            }
            ShowStatusText("Read daylight deviation failed", en_state.en_error);
            return false;
        }

        protected bool LoadDayLightEnd()
        {
            ShowStatusText("Read daylight saving end...");
            if (timeclock != null && timeclock.FillDayLightEnd(dlmsoper))
            {
                // The end picker is marked Persian or not from the cached calendar, so reading the
                // calendar first makes this display match the meter.
                FillDayLight(cdp_end, timeclock.daylightend, timeclock.calendar);
                ShowStatusText("Read daylight saving end OK");
                return true;
            }
            ShowStatusText("Read daylight saving end failed", en_state.en_error);
            return false;
        }

        protected bool LoadDaylightBegin()
        {
            ShowStatusText("Read daylight saving begin...");
            if (timeclock != null && timeclock.FillDayLightBegin(dlmsoper))
            {
                FillDayLight(cdp_begin, timeclock.daylightbegin, timeclock.calendar);
                ShowStatusText("Read daylight saving begin OK");
                return true;
            }
            ShowStatusText("Read daylight saving begin failed", en_state.en_error);
            return false;
        }
        #endregion

        /// <summary>
        /// Only hour, minute and second matter to dtp_time, so the date part is a fixed placeholder
        /// day; SetDateTime reads back only the time parts.
        /// </summary>
        private void ShowTimeValue(DateTimePicker dtp, CustomDateTime _dt)
        {
            DateTime date = new DateTime(2011, 1, 1,
                Convert.ToInt16(_dt.Hour), Convert.ToInt16(_dt.Minute), Convert.ToInt16(_dt.Seconds));
            dtp.Value = date;
        }

        private void SetYearCB(int iyear, ComboBox cb)
        {
            if (iyear != 0xFFFF)
            {
                if (iyear >= 2011 && iyear < 100)
                {
                    foreach (ComboBoxItem cbi in cb.Items)
                    {
                        if (cbi.text.CompareTo(iyear.ToString()) == 0)
                        {
                            cb.SelectedItem = cbi;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Same culture choice as DateTimeForm_Load, then sets the hidden fdp_date picker to the
        /// PC's current time.
        /// </summary>
        private void SetGUICalendar()
        {
            if (Global.calendar == (int)EN_Calendar.EN_Gregorian)
            {
                FALocalizeManager.CustomCulture = new CultureInfo("en-GB");
                FALocalizeManager.CustomLocalizer = new ENLocalizer();
            }
            else//persion is default
            {
                FALocalizeManager.CustomCulture = new CultureInfo("fa-IR");
                FALocalizeManager.CustomLocalizer = new FALocalizer();
            }
            fdp_date.SelectedDateTime = System.DateTime.Now;
        }

        /// <summary>
        /// After a successful read, FillDateTime redisplays the cached time and refreshes the clock
        /// status label and check boxes.
        /// </summary>
        protected bool LoadMeterClock()
        {
            ShowStatusText("Read datetime...");
            if (timeclock != null && timeclock.FillDateTime(dlmsoper))
            {
                FillDateTime();
                ShowStatusText("Read datetime OK");
                return true;
            }
            ShowStatusText("Read datetime failed", en_state.en_error);
            return false;
        }

        /// <summary>
        /// On failure the selection is cleared, so the combo no longer shows a zone the meter did
        /// not confirm.
        /// </summary>
        private bool LoadMeterTimezone()
        {
            ShowStatusText("Read timezone...");
            if (timeclock != null && timeclock.FillTimeZone(dlmsoper))
            {
                SelectTimeZone(timeclock.timezone);
                ShowStatusText("Read timezone OK");
                return true;
            }
            cb_timezone.SelectedIndex = -1;
            ShowStatusText("Read timezone failed", en_state.en_error);
            return false;
        }

        /// <summary>
        /// For every meter type except Mt_DiB with the Normal subtype, the meter stores the offset
        /// with the opposite sign to the combo item. A meter value of -480 therefore selects the
        /// BeiJing item (480). FillTimeZone applies the same negation on write, so a read then set
        /// leaves the value unchanged.
        /// </summary>
        protected virtual void SelectTimeZone(int _timezone)
        {
            // For Mt_DiB with ms_Standard no sign change happens, so a read value of 210 selects
            // Tehran directly.
            int v_timezone = _timezone;
            if (Global.metertype != EN_MeterType.Mt_DiB ||
                Global.meterSubType != EN_MeterSubType.ms_Standard)
            {
                v_timezone = -1 * _timezone;
            }
            foreach (ComboBoxItem cbi in cb_timezone.Items)
            {
                if ((int)cbi.value == v_timezone)
                {
                    cb_timezone.SelectedItem = cbi;
                    return;
                }
            }
            // When no item matches, the raw meter value becomes free text, not the negated one.
            // FillTimeZone sends free text unchanged, so a read of 330 is written back as 330.
            cb_timezone.Text = _timezone.ToString();
        }

        /// <summary>
        /// Loads meter fields into a picker through Global.SetCalendarTime, converting from Persian
        /// when the cached calendar says so. It returns false when the calendar is -1 or a field
        /// does not parse; only the Gregorian branch also shows the error text.
        /// </summary>
        private bool ConvertCalendar(FarsiLibrary.Win.Controls.FADatePicker fdp,CustomDateTime _dt)
        {
            if (timeclock == null || timeclock.calendar == -1)
            {
                return false;
            }
            if (timeclock.calendar == (int)EN_Calendar.EN_Persion)//1
            {
                try
                {
                    PersianDate pdate = new PersianDate(Convert.ToInt32(_dt.Year), Convert.ToInt32(_dt.Month), Convert.ToInt32(_dt.Dayofmonth),
                        Convert.ToInt32(_dt.Hour), Convert.ToInt32(_dt.Minute), Convert.ToInt32(_dt.Seconds));
                    Global.SetCalendarTime(fdp, FarsiLibrary.Utils.PersianDateConverter.ToGregorianDateTime(pdate));
                    return true;
                }
                catch
                {
                    return false;
                }
            }
            else//0
            {
                try
                {
                    DateTime gdate = new DateTime(Convert.ToInt32(_dt.Year), Convert.ToInt32(_dt.Month), Convert.ToInt32(_dt.Dayofmonth),
                        Convert.ToInt32(_dt.Hour), Convert.ToInt32(_dt.Minute), Convert.ToInt32(_dt.Seconds));
                    Global.SetCalendarTime(fdp, gdate);
                    return true;
                }
                catch (Exception ex)
                {
                    ShowStatusText("Convert datetime fail:"+ex.Message, en_state.en_error);
                    return false;
                }
            }
        }

        /// <summary>
        /// Read counterpart of btn_Set_Click: the time tab runs ReadClock, and any other tab reads
        /// daylight saving.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    ReadClock();
                }
                else
                {
                    LoadDayLight();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
                UpdateProgress(0);
            }
        }

        /// <summary>
        /// The order is calendar, time zone, clock, sync limit, then the ReadOthers hook. Reading
        /// the calendar before the clock lets FillDateTime convert the fetched date with the fresh
        /// calendar. A failed calendar, time zone or clock read stops the sequence; a failed sync
        /// limit read does not.
        /// </summary>
        private void ReadClock()
        {
            ShowStatusText("Read meter clock...");

            if (pnl_calendar.Visible)
            {
                UpdateProgress(1);
                if (!LoadMeterCalendar())
                {
                    return;
                }
                UpdateProgress(10);
            }

            if (pnl_TimeZone.Visible)
            {
                if (!LoadMeterTimezone())
                {
                    return;
                }
                UpdateProgress(10);
            }
            if (!LoadMeterClock())
            {
                return;
            }
            if (pnl_SyncLimit.Visible)
            {
                ReadSyncLimit();
            }

            UpdateProgress(10);
            ReadOthers();
        }

        /// <summary>
        /// Empty hook for derived forms; it runs only after the clock read has succeeded.
        /// </summary>
        protected virtual void ReadOthers()
        {
        }

        /// <summary>
        /// Messages use lab_SyncLimit's text, so the status names the item as the user sees it.
        /// </summary>
        private void ReadSyncLimit()
        {
            if (timeclock != null)
            {
                if (timeclock.ReadSyncLimit(dlmsoper))
                {
                    ShowSyncLimit();
                    ShowStatusText(Const.S_Read + lab_SyncLimit.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_SyncLimit.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// A disabled check box means the enable flag is left alone; returning true lets
        /// SetDayLight go on to begin and end.
        /// </summary>
        protected bool SetDayLightEnable()
        {
            if (!ck_daylight.Enabled)
            {
                return true;
            }
            ShowStatusText("Set daylight saving enable...");
            FillDayLightEnable();
            if (timeclock != null && timeclock.SetDayLightEnable(dlmsoper))
            {
                ShowStatusText("Set daylight saving enable OK");
                return true;
            }
            ShowStatusText("Set daylight saving enable failed:" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            return false;
        }

        /// <summary>
        /// Copies the UI into the cache only; nothing is sent here, which is why DateTimeForm_Leave
        /// can call it.
        /// </summary>
        private void FillDayLightEnable()
        {
            if (timeclock != null)
            {
                timeclock.daylightenable = ck_daylight.Checked;
            }
        }

        protected bool SetDayLightBegin()
        {
            ShowStatusText("Set daylight saving begin...");
            FillDayLightBegin();
            if (timeclock != null && timeclock.SetDayLightBegin(dlmsoper))
            {
                ShowStatusText("Set daylight saving begin OK");
            }
            else
            {
                ShowStatusText("Set daylight saving begin failed:" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Cache-only update, like FillDayLightEnable; SetDayLightBegin sends it.
        /// </summary>
        protected void FillDayLightBegin()
        {
            if (timeclock != null)
            {
                timeclock.daylightbegin = DaylightBeginValue();
            }
        }

        /// <summary>
        /// Builds the begin value from the picker's strings, then adds the clock status and
        /// deviation strings from the virtual hooks, "0" and "8000" unless overridden.
        /// </summary>
        private CustomDateTime DaylightBeginValue()
        {
            CustDateTime dt = cdp_begin.date;
            CustomDateTime cdt = new CustomDateTime(dt.year, dt.month, dt.dayofmonth, dt.dayofweek, dt.hour, dt.minute, dt.seconds);
            cdt.ClockStatus = GetDayLightSavingClockStatus();
            cdt.Deviation = GetDayLightSavingDeviation();
            return cdt;
        }

        /// <summary>
        /// One overridable status string shared by daylight begin and end values.
        /// </summary>
        protected virtual string GetDayLightSavingClockStatus()
        {
            return "0";
        }

        protected virtual string GetDayLightSavingDeviation()
        {
            return "8000";
        }

        protected bool SetDayLightEnd()
        {
            ShowStatusText("Set daylight saving end...");
            FillDayLightEnd();
            if (timeclock != null && timeclock.SetDayLightEnd(dlmsoper))
            {
                ShowStatusText("Set daylight saving end OK");
            }
            else
            {
                ShowStatusText("Set daylight saving end failed:" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            return true;
        }

        protected void FillDayLightEnd()
        {
            if (timeclock != null)
            {
                timeclock.daylightend = DayLightEndValue();
            }
        }

        /// <summary>
        /// Same construction as DaylightBeginValue, taken from cdp_end.
        /// </summary>
        private CustomDateTime DayLightEndValue()
        {
            CustDateTime dt = cdp_end.date;
            CustomDateTime cdt = new CustomDateTime(dt.year, dt.month, dt.dayofmonth, dt.dayofweek, dt.hour, dt.minute, dt.seconds);
            cdt.ClockStatus = GetDayLightSavingClockStatus();
            cdt.Deviation = GetDayLightSavingDeviation();
            return cdt;
        }

        /// <summary>
        /// Fills the cache from the UI before writing, so the value sent is the one FillTimeZone
        /// produced; a FormatException from typed text is not caught here and reaches the calling
        /// handler.
        /// </summary>
        protected bool SetTimeZone()
        {
            if (dlmsoper != null)
            {
                ShowStatusText("Set timezone...", en_state.en_normal);
                FillTimeZone();
                if (timeclock != null && timeclock.SetTimeZone(dlmsoper))
                {
                    ShowStatusText("Set timezone OK", en_state.en_normal);
                    return true;
                }
                ShowStatusText("Set timezone failed:" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            // Without a DLMS channel nothing is filled or sent.
            ShowStatusText("Set timezone failed" + ": Not find dlms object", en_state.en_error);
            return false;
        }

        /// <summary>
        /// Converts the UI selection into timeclock.timezone without sending it. A selected item is
        /// negated for non-DiB or non-Normal meters; for example, BeiJing 480 becomes -480.
        /// Free text is sent as typed. Text that is not a number throws FormatException, which the
        /// calling click handler reports.
        /// </summary>
        protected virtual void FillTimeZone()
        {
            if (timeclock != null)
            {
                if (cb_timezone.SelectedItem != null)
                {
                    ComboBoxItem cbi = (ComboBoxItem)cb_timezone.SelectedItem;

                    if (Global.metertype != EN_MeterType.Mt_DiB ||
                        Global.meterSubType != EN_MeterSubType.ms_Standard)
                    {
                        timeclock.timezone = 0 - (int)cbi.value;
                    }
                    else
                    {
                        timeclock.timezone = (int)cbi.value;
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(cb_timezone.Text))
                    {
                        timeclock.timezone = Convert.ToInt32(cb_timezone.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Sends cb_calendar's index as the calendar value: in the designer list index 0 is the
        /// Gregorian item and 1 the Persian item. With no selection the user is prompted and focus
        /// moves to the combo; with no cache, S_ObjNull is shown.
        /// </summary>
        private bool SetCalendar()
        {
            if (timeclock != null)
            {
                ShowStatusText(btn_calendar.Text, en_state.en_normal);
                if (cb_calendar.SelectedIndex != -1)
                {
                    FillCalendar();
                    if (timeclock.SetCalendar(dlmsoper))
                    {
                        ShowStatusText(btn_calendar.Text + " " + Const.S_Succ, en_state.en_normal);
                        return true;
                    }
                    ShowStatusText(btn_calendar.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                else
                {
                    DialogForm.Msg(Const.S_SelCalendar);
                    cb_calendar.Focus();
                    return false;
                }
            }
            ShowStatusText(Const.S_ObjNull, en_state.en_error);
            return false;
        }

        /// <summary>
        /// The combo index is stored as the calendar number that the rest of the form compares with
        /// EN_Calendar, so the item order must stay in step with that enum.
        /// </summary>
        private void FillCalendar()
        {
            if (timeclock != null)
            {
                timeclock.calendar = cb_calendar.SelectedIndex;
            }
        }

        /// <summary>
        /// Builds the value to send. With ck_pctime ticked it uses GetCurrentDateTime with
        /// two-digit fields, so 9:05:07 becomes "09", "05", "07". Otherwise the date comes from
        /// fdp_date_new and the hour, minute and second from dtp_time, without padding. Day of
        /// week, clock status and deviation come from the virtual hooks, and after a successful
        /// write the cache is shown again.
        /// </summary>
        private bool SetDateTime()
        {
            ShowStatusText(btn_datetime.Text, en_state.en_normal);
            DateTime now = GetCurrentDateTime();
            CustomDateTime customDateTime = new CustomDateTime(now.Year.ToString(), now.Month.ToString("D2"), now.Day.ToString("D2"),
                GetWeekOfDateTime(), now.Hour.ToString("D2"), now.Minute.ToString("D2"), now.Second.ToString("D2"));

            if (!ck_pctime.Checked)
            {
                now = fdp_date_new.SelectedDateTime;
                customDateTime = new CustomDateTime(now.Year.ToString(), now.Month.ToString(), now.Day.ToString(), 
                    GetWeekOfDateTime(), now.Hour.ToString(), now.Minute.ToString(), now.Second.ToString());
                customDateTime.Hour = dtp_time.Value.Hour.ToString();
                customDateTime.Minute = dtp_time.Value.Minute.ToString();
                customDateTime.Seconds = dtp_time.Value.Second.ToString();
            }
            // For a Persian meter calendar only year, month and day are replaced, using the same
            // now as above: the picker date in manual mode, the PC time otherwise. The time fields
            // stay as built.
            if (timeclock != null && (int)timeclock.calendar == (int)EN_Calendar.EN_Persion)
            {
                PersianDate persianDate = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate(now);
                customDateTime.Year = persianDate.Year.ToString();
                customDateTime.Month = persianDate.Month.ToString();
                customDateTime.Dayofmonth = persianDate.Day.ToString();
            }

            // Starts from the status the constructor set and adjusts only the bits whose check
            // boxes are visible.
            customDateTime.ClockStatus = GetClockStatus(customDateTime.ClockStatus);
            customDateTime.Deviation = GetDeviation();

            if (timeclock != null && timeclock.SetDateTime(dlmsoper, customDateTime))
            {
                ShowStatusText(btn_datetime.Text + " " + Const.S_Succ, en_state.en_normal);
                ShowDateTime();
                return true;
            }

            ShowStatusText(btn_datetime.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            return false;
        }

        /// <summary>
        /// Virtual so derived forms can supply another time source for the PC-time path.
        /// </summary>
        protected virtual DateTime GetCurrentDateTime()
        {
            return DateTime.Now;
        }

        /// <summary>
        /// Sets or clears the sync and daylight-active bits through Global.GetClockStatus from the
        /// check boxes; a hidden check box leaves its bit as passed in.
        /// </summary>
        protected virtual string GetClockStatus(string status)
        {
            string cs = status;
            if (ck_syn.Visible)
            {
                if (ck_syn.Checked)
                {
                    cs = Global.GetClockStatus(cs, (int)EN_ClockStatus_Or_Dir.ECSOD_SynClock, true);
                }
                else
                {
                    cs = Global.GetClockStatus(cs, (int)EN_ClockStatus_Or_Dir.ECSOD_SynClock, false);
                }
            }
            if (ck_daylightactive.Visible)
            {
                if (ck_daylightactive.Checked)
                {
                    cs = Global.GetClockStatus(cs, (int)EN_ClockStatus_Or_Dir.ECSOD_InDaylightSaving, true);
                }
                else
                {
                    cs = Global.GetClockStatus(cs, (int)EN_ClockStatus_Or_Dir.ECSOD_InDaylightSaving, false);
                }
            }
            return cs;
        }

        /// <summary>
        /// Fixed day-of-week string sent with every date and time write unless a derived form
        /// overrides it.
        /// </summary>
        protected virtual string GetWeekOfDateTime()
        {
            
            return "FF";
        }

        protected virtual string GetDeviation()
        {
            return "8000";
        }

        /// <summary>
        /// Returns true without sending when either the check box or the up-down is disabled, so a
        /// form that locks deviation still completes SetDayLight.
        /// </summary>
        protected bool SetDayLightDevi()
        {
            if (!ck_deviation.Enabled || !ud_deviation.Enabled)
            {
                return true;
            }
            ShowStatusText("Set daylight saving deviation...", en_state.en_normal);
            FillDayLightDevi();
            if (timeclock != null && timeclock.SetDeviation(dlmsoper))
            {
                ShowStatusText("Set daylight deviation OK", en_state.en_normal);
                return true;
            }
            ShowStatusText("Set daylight deviation failed:" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            return false;
        }

        private void FillDayLightDevi()
        {
            if (timeclock != null)
            {
                // ud_deviation is limited to -120 to 120, so the stored int stays in that range.
                timeclock.deviation = (int)ud_deviation.Value;
            }
        }

        /// <summary>
        /// Tab indexes follow designer order: 0 time, 1 daylight, 2 preset.
        /// </summary>
        public void ShowTabPage(int index)
        {
            tabControl1.SelectedIndex = index;
        }

        /// <summary>
        /// This handler only disables its own button during the write; the other single-item
        /// handlers use Global.Start and Global.End instead.
        /// </summary>
        private void btn_calendar_Click(object sender, EventArgs e)
        {
            ShowStatusText(btn_calendar.Text, en_state.en_normal);
            btn_calendar.Enabled = false;
            try
            {
                SetCalendar();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                btn_calendar.Enabled = true;
            }
        }

        /// <summary>
        /// Time zone only: it does not run the change check in CompareAndSetTimeZone, so the
        /// current selection is always sent.
        /// </summary>
        private void btn_timezone_Click(object sender, EventArgs e)
        {
            ShowStatusText(btn_timezone.Text, en_state.en_normal);
            Global.Start((Button)sender, this);
            try
            {
                SetTimeZone();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Date and time only, with the same calendar and clock-status handling as the full Set
        /// sequence.
        /// </summary>
        private void btn_datetime_Click(object sender, EventArgs e)
        {
            ShowStatusText(btn_datetime.Text, en_state.en_normal);
            Global.Start((Button)sender, this);
            try
            {
                SetDateTime();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Closing is left to whoever subscribed to onDelagateClose; with no subscriber the button
        /// does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// Loads the EU pattern into both pickers: begin month 03 at hour 2 and end month 10 at
        /// hour 3, each with year FFFF and the same day-of-month and weekday codes. Each picker
        /// keeps its own ispersion flag.
        /// </summary>
        private void btn_eu_Click(object sender, EventArgs e)
        {
            CustDateTime cust = new CustDateTime();
            cust.ispersion = cdp_begin.ispersion;
            cust.year = "FFFF";
            cust.month = "03";
            cust.dayofmonth = "FE";
            cust.dayofweek = "7";
            cust.hour = "2";
            cust.minute = "0";
            cust.seconds = "0";
            cdp_begin.date = cust;
            cust.ispersion = cdp_end.ispersion;
            cust.year = "FFFF";
            cust.month = "10";
            cust.dayofmonth = "FE";
            cust.dayofweek = "7";
            cust.hour = "3";
            cust.minute = "0";
            cust.seconds = "0";
            cdp_end.date = cust;
        }

        /// <summary>
        /// Iran pattern: begin month 01 day 02 and end month 06 day 31, both at 0:00:00 with year
        /// FFFF and weekday FF. Month 06 with day 31 exists only in the Persian calendar, where the
        /// first six months have 31 days, so this pattern fits a picker flagged Persian.
        /// </summary>
        private void btn_iran_Click(object sender, EventArgs e)
        {

            CustDateTime cust = new CustDateTime();
            cust.ispersion = cdp_begin.ispersion;
            cust.year = "FFFF";
            cust.month = "01";
            cust.dayofmonth = "02";
            cust.dayofweek = "FF";
            cust.hour = "0";
            cust.minute = "0";
            cust.seconds = "0";
            cdp_begin.date = cust;
            cust.ispersion = cdp_end.ispersion;
            cust.year = "FFFF";
            cust.month = "06";
            cust.dayofmonth = "31";
            cust.dayofweek = "FF";
            cust.hour = "0";
            cust.minute = "0";
            cust.seconds = "0";
            cdp_end.date = cust;
        }

        private void btn_SetSynLimit_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetSyncLimit();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// A failure shows the DLMS error but returns nothing, so btn_Set_Click treats the sync
        /// limit step as finished either way.
        /// </summary>
        private void SetSyncLimit()
        {
            if (timeclock != null)
            {
                FillSyncLimit();
                if (timeclock.SetSyncLimit(dlmsoper))
                {
                    ShowStatusText(btn_SetSynLimit.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_SetSynLimit.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void FillSyncLimit()
        {
            if (timeclock != null)
            {
                // ud_SyncLimit is limited to 1 to 30, so the byte conversion stays in range.
                timeclock.SyncLimit = Convert.ToByte(ud_SyncLimit.Value);
            }
        }

        /// <summary>
        /// On leaving the form, a DiB meter's cache is refreshed from every control without
        /// sending anything, so other screens see the edited values.
        /// </summary>
        private void DateTimeForm_Leave(object sender, EventArgs e)
        {
            if (Global.metertype == EN_MeterType.Mt_DiB)
            {
                FillCalendar();
                // Only FillTimeZone is guarded, because non-numeric typed time zone text throws;
                // the other Fill calls copy values from bounded controls.
                try
                {
                    FillTimeZone();
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
                FillSyncLimit();
                FillDayLightEnable();
                FillDayLightBegin();
                FillDayLightEnd();
                FillDayLightDevi();
            }
        }

        /// <summary>
        /// Read and Set apply only to the time and daylight tabs; the preset tab has its own two
        /// buttons.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            btn_read.Visible = tabControl1.SelectedTab == tab_Time || tabControl1.SelectedTab == tab_daylight;
            btn_Set.Visible = tabControl1.SelectedTab == tab_Time || tabControl1.SelectedTab == tab_daylight;
        }

        private void btn_AdjustToPresetTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                AdjustToPresetTime();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Sends a single command through timeclock with no values taken from the form; without a
        /// cache or a channel nothing happens and no status is shown.
        /// </summary>
        private void AdjustToPresetTime()
        {
            if (timeclock != null && dlmsoper != null) 
            {
                if (timeclock.AdjustToPresetTime(dlmsoper))
                {
                    ShowStatusText(btn_AdjustToPresetTime.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_AdjustToPresetTime.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_PresetAdjustingTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                PresetAdjustingTime();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Collects three values in a fixed order, preset time, validity interval start and
        /// validity interval end, each with the same overridable status and deviation strings, and
        /// passes them as one array. Swapping the additions changes which picker fills which slot.
        /// Without a cache or a channel nothing happens.
        /// </summary>
        private void PresetAdjustingTime()
        {
            if (timeclock != null && dlmsoper != null)
            {
                List<CustomDateTime> cdts = new List<CustomDateTime>();
                CustDateTime custDateTime = cdp_PresetTime.date;
                CustomDateTime cdt = new CustomDateTime(custDateTime.year, custDateTime.month, custDateTime.dayofmonth, 
                    custDateTime.dayofweek, custDateTime.hour, custDateTime.minute, custDateTime.seconds);
                cdt.ClockStatus = GetPresetTimeClockStatus();
                cdt.Deviation = GetPresetTimeDeviation();
                cdts.Add(cdt);
                custDateTime = cdp_ValidityIntervalStart.date;
                cdt = new CustomDateTime(custDateTime.year, custDateTime.month, custDateTime.dayofmonth,
                    custDateTime.dayofweek, custDateTime.hour, custDateTime.minute, custDateTime.seconds);
                cdt.ClockStatus = GetPresetTimeClockStatus();
                cdt.Deviation = GetPresetTimeDeviation();
                cdts.Add(cdt);
                custDateTime = cdp_ValidityIntervalEnd.date;
                cdt = new CustomDateTime(custDateTime.year, custDateTime.month, custDateTime.dayofmonth,
                    custDateTime.dayofweek, custDateTime.hour, custDateTime.minute, custDateTime.seconds);
                cdt.ClockStatus = GetPresetTimeClockStatus();
                cdt.Deviation = GetPresetTimeDeviation();
                cdts.Add(cdt);
                if (timeclock.PresetAdjustingTime(dlmsoper, cdts.ToArray()))
                {
                    ShowStatusText(btn_PresetAdjustingTime.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(btn_PresetAdjustingTime.Text + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Defaults match the daylight-saving hooks: status "0" and deviation "8000".
        /// </summary>
        protected virtual string GetPresetTimeClockStatus()
        {
            return "0";
        }

        protected virtual string GetPresetTimeDeviation()
        {
            return "8000";
        }

        /// <summary>
        /// Any key press on the picker pops up a message box with its current value.
        /// </summary>
        private void fdp_date_new_KeyPress(object sender, KeyPressEventArgs e)
        {
            MessageBox.Show(fdp_date_new.SelectedDateTime.ToString());
        }

        /// <summary>
        /// Releases the designer components before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: three tabs (time, daylight, preset) above a bottom bar with Read, Set
        /// and Exit. It sets the limits the code relies on: sync limit 1 to 30 starting at 1,
        /// deviation -120 to 120, ck_deviation ticked, and calendar items Gregorian then Persian.
        /// It also hides fdp_date and the radio buttons, and wires the click, tab-change, Load and
        /// Leave handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_Time = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.pnl_status = new System.Windows.Forms.Panel();
            this.lab_status = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.gb_clockstatus = new System.Windows.Forms.GroupBox();
            this.pnl_cal = new System.Windows.Forms.Panel();
            this.pnl_SyncLimit = new System.Windows.Forms.Panel();
            this.btn_SetSynLimit = new System.Windows.Forms.Button();
            this.lab_SyncLimit = new System.Windows.Forms.Label();
            this.ud_SyncLimit = new System.Windows.Forms.NumericUpDown();
            this.pnl_TimeZone = new System.Windows.Forms.Panel();
            this.label1 = new System.Windows.Forms.Label();
            this.cb_timezone = new System.Windows.Forms.ComboBox();
            this.btn_timezone = new System.Windows.Forms.Button();
            this.pnl_calendar = new System.Windows.Forms.Panel();
            this.label13 = new System.Windows.Forms.Label();
            this.cb_calendar = new System.Windows.Forms.ComboBox();
            this.btn_calendar = new System.Windows.Forms.Button();
            this.panel2 = new System.Windows.Forms.Panel();
            this.fdp_date_new = new FarsiLibrary.Win.Controls.FADatePicker();
            this.pnl_ckstatus = new System.Windows.Forms.Panel();
            this.ck_syn = new System.Windows.Forms.CheckBox();
            this.ck_daylightactive = new System.Windows.Forms.CheckBox();
            this.lab_datefmt = new System.Windows.Forms.Label();
            this.lab_time = new System.Windows.Forms.Label();
            this.ck_pctime = new System.Windows.Forms.CheckBox();
            this.dtp_time = new System.Windows.Forms.DateTimePicker();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_datetime = new System.Windows.Forms.Button();
            this.lab_date = new System.Windows.Forms.Label();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.fdp_date = new FarsiLibrary.Win.Controls.FADatePicker();
            this.tab_daylight = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.gb_begin = new System.Windows.Forms.GroupBox();
            this.btn_iran = new System.Windows.Forms.Button();
            this.btn_eu = new System.Windows.Forms.Button();
            this.rb_userdefine = new System.Windows.Forms.RadioButton();
            this.rb_iran = new System.Windows.Forms.RadioButton();
            this.rb_eu = new System.Windows.Forms.RadioButton();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cdp_end = new Usercontrol.CustomDatePicker();
            this.cdp_begin = new Usercontrol.CustomDatePicker();
            this.groupBox6 = new System.Windows.Forms.GroupBox();
            this.ck_deviation = new System.Windows.Forms.CheckBox();
            this.lab_devi = new System.Windows.Forms.Label();
            this.ud_deviation = new System.Windows.Forms.NumericUpDown();
            this.ck_daylight = new System.Windows.Forms.CheckBox();
            this.tab_PresetTime = new System.Windows.Forms.TabPage();
            this.btn_AdjustToPresetTime = new System.Windows.Forms.Button();
            this.btn_PresetAdjustingTime = new System.Windows.Forms.Button();
            this.gb_PresetAdjustTime = new System.Windows.Forms.GroupBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cdp_ValidityIntervalStart = new Usercontrol.CustomDatePicker();
            this.cdp_ValidityIntervalEnd = new Usercontrol.CustomDatePicker();
            this.cdp_PresetTime = new Usercontrol.CustomDatePicker();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_Time.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.pnl_status.SuspendLayout();
            this.pnl_cal.SuspendLayout();
            this.pnl_SyncLimit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_SyncLimit)).BeginInit();
            this.pnl_TimeZone.SuspendLayout();
            this.pnl_calendar.SuspendLayout();
            this.panel2.SuspendLayout();
            this.pnl_ckstatus.SuspendLayout();
            this.tab_daylight.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.gb_begin.SuspendLayout();
            this.groupBox6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_deviation)).BeginInit();
            this.tab_PresetTime.SuspendLayout();
            this.gb_PresetAdjustTime.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 519);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(633, 46);
            this.panel1.TabIndex = 1;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(511, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(111, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(265, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(388, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_Time);
            this.tabControl1.Controls.Add(this.tab_daylight);
            this.tabControl1.Controls.Add(this.tab_PresetTime);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(633, 519);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tab_Time
            // 
            this.tab_Time.BackColor = System.Drawing.SystemColors.Control;
            this.tab_Time.Controls.Add(this.groupBox1);
            this.tab_Time.Controls.Add(this.fdp_date);
            this.tab_Time.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tab_Time.Location = new System.Drawing.Point(4, 24);
            this.tab_Time.Name = "tab_Time";
            this.tab_Time.Padding = new System.Windows.Forms.Padding(3);
            this.tab_Time.Size = new System.Drawing.Size(625, 491);
            this.tab_Time.TabIndex = 0;
            this.tab_Time.Text = "Date and Time";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox1.Controls.Add(this.pnl_status);
            this.groupBox1.Controls.Add(this.pnl_cal);
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.radioButton2);
            this.groupBox1.Controls.Add(this.radioButton1);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.groupBox1.Location = new System.Drawing.Point(20, 16);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.groupBox1.Size = new System.Drawing.Size(583, 447);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Date time";
            // 
            // pnl_status
            // 
            this.pnl_status.Controls.Add(this.lab_status);
            this.pnl_status.Controls.Add(this.label3);
            this.pnl_status.Controls.Add(this.gb_clockstatus);
            this.pnl_status.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_status.Location = new System.Drawing.Point(3, 279);
            this.pnl_status.Name = "pnl_status";
            this.pnl_status.Size = new System.Drawing.Size(577, 152);
            this.pnl_status.TabIndex = 40;
            // 
            // lab_status
            // 
            this.lab_status.AutoSize = true;
            this.lab_status.Font = new System.Drawing.Font("Arial", 9.5F, System.Drawing.FontStyle.Bold);
            this.lab_status.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_status.Location = new System.Drawing.Point(176, 8);
            this.lab_status.Name = "lab_status";
            this.lab_status.Size = new System.Drawing.Size(154, 32);
            this.lab_status.TabIndex = 32;
            this.lab_status.Text = "Invalid data\r\nShow clock status here";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(71, 8);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(78, 15);
            this.label3.TabIndex = 31;
            this.label3.Text = "Clock status:";
            // 
            // gb_clockstatus
            // 
            this.gb_clockstatus.Location = new System.Drawing.Point(583, 97);
            this.gb_clockstatus.Name = "gb_clockstatus";
            this.gb_clockstatus.Size = new System.Drawing.Size(186, 88);
            this.gb_clockstatus.TabIndex = 30;
            this.gb_clockstatus.TabStop = false;
            this.gb_clockstatus.Text = "Clock status";
            // 
            // pnl_cal
            // 
            this.pnl_cal.Controls.Add(this.pnl_SyncLimit);
            this.pnl_cal.Controls.Add(this.pnl_TimeZone);
            this.pnl_cal.Controls.Add(this.pnl_calendar);
            this.pnl_cal.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_cal.Location = new System.Drawing.Point(3, 158);
            this.pnl_cal.Name = "pnl_cal";
            this.pnl_cal.Size = new System.Drawing.Size(577, 121);
            this.pnl_cal.TabIndex = 39;
            // 
            // pnl_SyncLimit
            // 
            this.pnl_SyncLimit.Controls.Add(this.btn_SetSynLimit);
            this.pnl_SyncLimit.Controls.Add(this.lab_SyncLimit);
            this.pnl_SyncLimit.Controls.Add(this.ud_SyncLimit);
            this.pnl_SyncLimit.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_SyncLimit.Location = new System.Drawing.Point(0, 81);
            this.pnl_SyncLimit.Name = "pnl_SyncLimit";
            this.pnl_SyncLimit.Size = new System.Drawing.Size(577, 41);
            this.pnl_SyncLimit.TabIndex = 39;
            // 
            // btn_SetSynLimit
            // 
            this.btn_SetSynLimit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetSynLimit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_SetSynLimit.Location = new System.Drawing.Point(371, 8);
            this.btn_SetSynLimit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetSynLimit.Name = "btn_SetSynLimit";
            this.btn_SetSynLimit.Size = new System.Drawing.Size(103, 27);
            this.btn_SetSynLimit.TabIndex = 38;
            this.btn_SetSynLimit.Text = "Set sync limit";
            this.btn_SetSynLimit.UseVisualStyleBackColor = true;
            this.btn_SetSynLimit.Click += new System.EventHandler(this.btn_SetSynLimit_Click);
            // 
            // lab_SyncLimit
            // 
            this.lab_SyncLimit.AutoSize = true;
            this.lab_SyncLimit.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_SyncLimit.Location = new System.Drawing.Point(71, 14);
            this.lab_SyncLimit.Name = "lab_SyncLimit";
            this.lab_SyncLimit.Size = new System.Drawing.Size(91, 15);
            this.lab_SyncLimit.TabIndex = 35;
            this.lab_SyncLimit.Text = "Sync limit(min):";
            // 
            // ud_SyncLimit
            // 
            this.ud_SyncLimit.Location = new System.Drawing.Point(176, 11);
            this.ud_SyncLimit.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.ud_SyncLimit.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_SyncLimit.Name = "ud_SyncLimit";
            this.ud_SyncLimit.Size = new System.Drawing.Size(170, 21);
            this.ud_SyncLimit.TabIndex = 37;
            this.ud_SyncLimit.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // pnl_TimeZone
            // 
            this.pnl_TimeZone.Controls.Add(this.label1);
            this.pnl_TimeZone.Controls.Add(this.cb_timezone);
            this.pnl_TimeZone.Controls.Add(this.btn_timezone);
            this.pnl_TimeZone.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_TimeZone.Location = new System.Drawing.Point(0, 42);
            this.pnl_TimeZone.Name = "pnl_TimeZone";
            this.pnl_TimeZone.Size = new System.Drawing.Size(577, 39);
            this.pnl_TimeZone.TabIndex = 34;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(71, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 15);
            this.label1.TabIndex = 24;
            this.label1.Text = "Time zone:";
            // 
            // cb_timezone
            // 
            this.cb_timezone.FormattingEnabled = true;
            this.cb_timezone.Items.AddRange(new object[] {
            "(GMT+03:30)Tehran",
            "(GMT+08:00)BeiJing"});
            this.cb_timezone.Location = new System.Drawing.Point(176, 10);
            this.cb_timezone.Name = "cb_timezone";
            this.cb_timezone.Size = new System.Drawing.Size(171, 23);
            this.cb_timezone.TabIndex = 0;
            // 
            // btn_timezone
            // 
            this.btn_timezone.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_timezone.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_timezone.Location = new System.Drawing.Point(371, 8);
            this.btn_timezone.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_timezone.Name = "btn_timezone";
            this.btn_timezone.Size = new System.Drawing.Size(103, 27);
            this.btn_timezone.TabIndex = 1;
            this.btn_timezone.Text = "Set time zone";
            this.btn_timezone.UseVisualStyleBackColor = true;
            this.btn_timezone.Click += new System.EventHandler(this.btn_timezone_Click);
            // 
            // pnl_calendar
            // 
            this.pnl_calendar.Controls.Add(this.label13);
            this.pnl_calendar.Controls.Add(this.cb_calendar);
            this.pnl_calendar.Controls.Add(this.btn_calendar);
            this.pnl_calendar.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnl_calendar.Location = new System.Drawing.Point(0, 0);
            this.pnl_calendar.Name = "pnl_calendar";
            this.pnl_calendar.Size = new System.Drawing.Size(577, 42);
            this.pnl_calendar.TabIndex = 33;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label13.Location = new System.Drawing.Point(71, 13);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(91, 15);
            this.label13.TabIndex = 27;
            this.label13.Text = "Meter calendar:";
            // 
            // cb_calendar
            // 
            this.cb_calendar.FormattingEnabled = true;
            this.cb_calendar.Items.AddRange(new object[] {
            "Gregorian calendar",
            "Persian calendar"});
            this.cb_calendar.Location = new System.Drawing.Point(176, 10);
            this.cb_calendar.Name = "cb_calendar";
            this.cb_calendar.Size = new System.Drawing.Size(171, 23);
            this.cb_calendar.TabIndex = 0;
            // 
            // btn_calendar
            // 
            this.btn_calendar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_calendar.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_calendar.Location = new System.Drawing.Point(371, 8);
            this.btn_calendar.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_calendar.Name = "btn_calendar";
            this.btn_calendar.Size = new System.Drawing.Size(103, 27);
            this.btn_calendar.TabIndex = 1;
            this.btn_calendar.Tag = "2";
            this.btn_calendar.Text = "Set calendar";
            this.btn_calendar.UseVisualStyleBackColor = true;
            this.btn_calendar.Click += new System.EventHandler(this.btn_calendar_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.fdp_date_new);
            this.panel2.Controls.Add(this.pnl_ckstatus);
            this.panel2.Controls.Add(this.lab_datefmt);
            this.panel2.Controls.Add(this.lab_time);
            this.panel2.Controls.Add(this.ck_pctime);
            this.panel2.Controls.Add(this.dtp_time);
            this.panel2.Controls.Add(this.label2);
            this.panel2.Controls.Add(this.btn_datetime);
            this.panel2.Controls.Add(this.lab_date);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel2.Location = new System.Drawing.Point(3, 18);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(577, 140);
            this.panel2.TabIndex = 34;
            // 
            // fdp_date_new
            // 
            this.fdp_date_new.IsNull = false;
            this.fdp_date_new.Location = new System.Drawing.Point(179, 28);
            this.fdp_date_new.Name = "fdp_date_new";
            this.fdp_date_new.Readonly = true;
            this.fdp_date_new.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_date_new.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_date_new.Size = new System.Drawing.Size(170, 20);
            this.fdp_date_new.TabIndex = 31;
            this.fdp_date_new.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            // 
            // pnl_ckstatus
            // 
            this.pnl_ckstatus.Controls.Add(this.ck_syn);
            this.pnl_ckstatus.Controls.Add(this.ck_daylightactive);
            this.pnl_ckstatus.Location = new System.Drawing.Point(358, 20);
            this.pnl_ckstatus.Name = "pnl_ckstatus";
            this.pnl_ckstatus.Size = new System.Drawing.Size(200, 56);
            this.pnl_ckstatus.TabIndex = 1;
            // 
            // ck_syn
            // 
            this.ck_syn.AutoSize = true;
            this.ck_syn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ck_syn.Location = new System.Drawing.Point(17, 8);
            this.ck_syn.Name = "ck_syn";
            this.ck_syn.Size = new System.Drawing.Size(79, 19);
            this.ck_syn.TabIndex = 0;
            this.ck_syn.Text = "Sync time";
            this.ck_syn.UseVisualStyleBackColor = true;
            // 
            // ck_daylightactive
            // 
            this.ck_daylightactive.AutoSize = true;
            this.ck_daylightactive.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ck_daylightactive.Location = new System.Drawing.Point(17, 33);
            this.ck_daylightactive.Name = "ck_daylightactive";
            this.ck_daylightactive.Size = new System.Drawing.Size(143, 19);
            this.ck_daylightactive.TabIndex = 1;
            this.ck_daylightactive.Text = "Daylight saving active";
            this.ck_daylightactive.UseVisualStyleBackColor = true;
            // 
            // lab_datefmt
            // 
            this.lab_datefmt.AutoSize = true;
            this.lab_datefmt.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_datefmt.Location = new System.Drawing.Point(175, 9);
            this.lab_datefmt.Name = "lab_datefmt";
            this.lab_datefmt.Size = new System.Drawing.Size(114, 15);
            this.lab_datefmt.TabIndex = 30;
            this.lab_datefmt.Text = "(Month / Day / Year )";
            // 
            // lab_time
            // 
            this.lab_time.AutoSize = true;
            this.lab_time.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_time.Location = new System.Drawing.Point(71, 87);
            this.lab_time.Name = "lab_time";
            this.lab_time.Size = new System.Drawing.Size(38, 15);
            this.lab_time.TabIndex = 23;
            this.lab_time.Text = "Time:";
            // 
            // ck_pctime
            // 
            this.ck_pctime.AutoSize = true;
            this.ck_pctime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ck_pctime.Location = new System.Drawing.Point(176, 117);
            this.ck_pctime.Name = "ck_pctime";
            this.ck_pctime.Size = new System.Drawing.Size(120, 19);
            this.ck_pctime.TabIndex = 4;
            this.ck_pctime.Text = "Use PC datetime";
            this.ck_pctime.UseVisualStyleBackColor = true;
            // 
            // dtp_time
            // 
            this.dtp_time.CustomFormat = "HH:    mm:    ss";
            this.dtp_time.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtp_time.Location = new System.Drawing.Point(176, 84);
            this.dtp_time.Name = "dtp_time";
            this.dtp_time.ShowUpDown = true;
            this.dtp_time.Size = new System.Drawing.Size(171, 21);
            this.dtp_time.TabIndex = 3;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label2.Location = new System.Drawing.Point(175, 65);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(94, 15);
            this.label2.TabIndex = 2;
            this.label2.Text = "(Hour: Min: Sec)";
            // 
            // btn_datetime
            // 
            this.btn_datetime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_datetime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_datetime.Location = new System.Drawing.Point(371, 81);
            this.btn_datetime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_datetime.Name = "btn_datetime";
            this.btn_datetime.Size = new System.Drawing.Size(103, 27);
            this.btn_datetime.TabIndex = 5;
            this.btn_datetime.Tag = "2";
            this.btn_datetime.Text = "Set datetime";
            this.btn_datetime.UseVisualStyleBackColor = true;
            this.btn_datetime.Click += new System.EventHandler(this.btn_datetime_Click);
            // 
            // lab_date
            // 
            this.lab_date.AutoSize = true;
            this.lab_date.ForeColor = System.Drawing.SystemColors.ControlText;
            this.lab_date.Location = new System.Drawing.Point(71, 31);
            this.lab_date.Name = "lab_date";
            this.lab_date.Size = new System.Drawing.Size(36, 15);
            this.lab_date.TabIndex = 22;
            this.lab_date.Text = "Date:";
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Checked = true;
            this.radioButton2.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioButton2.Location = new System.Drawing.Point(389, 263);
            this.radioButton2.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(129, 19);
            this.radioButton2.TabIndex = 20;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "use actual PC time\r\n";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.Visible = false;
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.radioButton1.Location = new System.Drawing.Point(437, 213);
            this.radioButton1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(167, 19);
            this.radioButton1.TabIndex = 19;
            this.radioButton1.Text = "user manually edited time";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.Visible = false;
            // 
            // fdp_date
            // 
            this.fdp_date.IsNull = false;
            this.fdp_date.Location = new System.Drawing.Point(363, 419);
            this.fdp_date.Name = "fdp_date";
            this.fdp_date.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.fdp_date.SelectedDateTime = new System.DateTime(2011, 1, 3, 0, 0, 0, 0);
            this.fdp_date.Size = new System.Drawing.Size(175, 21);
            this.fdp_date.TabIndex = 29;
            this.fdp_date.Theme = FarsiLibrary.Win.Enums.ThemeTypes.WindowsXP;
            this.fdp_date.Visible = false;
            // 
            // tab_daylight
            // 
            this.tab_daylight.BackColor = System.Drawing.SystemColors.Control;
            this.tab_daylight.Controls.Add(this.groupBox4);
            this.tab_daylight.Location = new System.Drawing.Point(4, 24);
            this.tab_daylight.Name = "tab_daylight";
            this.tab_daylight.Padding = new System.Windows.Forms.Padding(3);
            this.tab_daylight.Size = new System.Drawing.Size(625, 491);
            this.tab_daylight.TabIndex = 1;
            this.tab_daylight.Text = "Daylight Saving";
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox4.Controls.Add(this.gb_begin);
            this.groupBox4.Controls.Add(this.groupBox6);
            this.groupBox4.Location = new System.Drawing.Point(11, 23);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(606, 412);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Daylight saving time";
            // 
            // gb_begin
            // 
            this.gb_begin.Controls.Add(this.btn_iran);
            this.gb_begin.Controls.Add(this.btn_eu);
            this.gb_begin.Controls.Add(this.rb_userdefine);
            this.gb_begin.Controls.Add(this.rb_iran);
            this.gb_begin.Controls.Add(this.rb_eu);
            this.gb_begin.Controls.Add(this.label5);
            this.gb_begin.Controls.Add(this.label4);
            this.gb_begin.Controls.Add(this.cdp_end);
            this.gb_begin.Controls.Add(this.cdp_begin);
            this.gb_begin.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.gb_begin.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gb_begin.Location = new System.Drawing.Point(19, 127);
            this.gb_begin.Name = "gb_begin";
            this.gb_begin.Size = new System.Drawing.Size(564, 258);
            this.gb_begin.TabIndex = 1;
            this.gb_begin.TabStop = false;
            this.gb_begin.Text = "Time definition";
            // 
            // btn_iran
            // 
            this.btn_iran.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_iran.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btn_iran.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btn_iran.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_iran.Location = new System.Drawing.Point(331, 186);
            this.btn_iran.Name = "btn_iran";
            this.btn_iran.Size = new System.Drawing.Size(162, 23);
            this.btn_iran.TabIndex = 3;
            this.btn_iran.TabStop = false;
            this.btn_iran.Text = "Iran-standard";
            this.btn_iran.UseVisualStyleBackColor = false;
            this.btn_iran.Click += new System.EventHandler(this.btn_iran_Click);
            // 
            // btn_eu
            // 
            this.btn_eu.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btn_eu.FlatAppearance.BorderSize = 2;
            this.btn_eu.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btn_eu.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btn_eu.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btn_eu.Location = new System.Drawing.Point(79, 186);
            this.btn_eu.Name = "btn_eu";
            this.btn_eu.Size = new System.Drawing.Size(162, 23);
            this.btn_eu.TabIndex = 2;
            this.btn_eu.TabStop = false;
            this.btn_eu.Text = "EU-standard";
            this.btn_eu.UseVisualStyleBackColor = false;
            this.btn_eu.Click += new System.EventHandler(this.btn_eu_Click);
            // 
            // rb_userdefine
            // 
            this.rb_userdefine.AutoSize = true;
            this.rb_userdefine.Checked = true;
            this.rb_userdefine.Location = new System.Drawing.Point(442, 188);
            this.rb_userdefine.Name = "rb_userdefine";
            this.rb_userdefine.Size = new System.Drawing.Size(96, 19);
            this.rb_userdefine.TabIndex = 28;
            this.rb_userdefine.TabStop = true;
            this.rb_userdefine.Text = "User defined";
            this.rb_userdefine.UseVisualStyleBackColor = true;
            this.rb_userdefine.Visible = false;
            // 
            // rb_iran
            // 
            this.rb_iran.AutoSize = true;
            this.rb_iran.Location = new System.Drawing.Point(439, 217);
            this.rb_iran.Name = "rb_iran";
            this.rb_iran.Size = new System.Drawing.Size(99, 19);
            this.rb_iran.TabIndex = 29;
            this.rb_iran.Text = "Iran-standard";
            this.rb_iran.UseVisualStyleBackColor = true;
            this.rb_iran.Visible = false;
            // 
            // rb_eu
            // 
            this.rb_eu.AutoSize = true;
            this.rb_eu.Location = new System.Drawing.Point(443, 204);
            this.rb_eu.Name = "rb_eu";
            this.rb_eu.Size = new System.Drawing.Size(95, 19);
            this.rb_eu.TabIndex = 27;
            this.rb_eu.Text = "EU-standard";
            this.rb_eu.UseVisualStyleBackColor = true;
            this.rb_eu.Visible = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(10, 135);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(32, 15);
            this.label5.TabIndex = 37;
            this.label5.Text = "End:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(10, 66);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 15);
            this.label4.TabIndex = 36;
            this.label4.Text = "Begin:";
            // 
            // cdp_end
            // 
            this.cdp_end.DayWildCard = true;
            this.cdp_end.HourWildCard = true;
            this.cdp_end.ispersion = false;
            this.cdp_end.Location = new System.Drawing.Point(52, 111);
            this.cdp_end.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdp_end.MaxDay = 31;
            this.cdp_end.MinWildCard = true;
            this.cdp_end.Name = "cdp_end";
            this.cdp_end.ShowDay = true;
            this.cdp_end.ShowMonth = true;
            this.cdp_end.ShowTime = true;
            this.cdp_end.ShowWeek = true;
            this.cdp_end.ShowYear = true;
            this.cdp_end.Size = new System.Drawing.Size(492, 48);
            this.cdp_end.TabIndex = 1;
            this.cdp_end.YearNumber = 20;
            // 
            // cdp_begin
            // 
            this.cdp_begin.DayWildCard = true;
            this.cdp_begin.HourWildCard = true;
            this.cdp_begin.ispersion = false;
            this.cdp_begin.Location = new System.Drawing.Point(52, 45);
            this.cdp_begin.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdp_begin.MaxDay = 31;
            this.cdp_begin.MinWildCard = true;
            this.cdp_begin.Name = "cdp_begin";
            this.cdp_begin.ShowDay = true;
            this.cdp_begin.ShowMonth = true;
            this.cdp_begin.ShowTime = true;
            this.cdp_begin.ShowWeek = true;
            this.cdp_begin.ShowYear = true;
            this.cdp_begin.Size = new System.Drawing.Size(492, 48);
            this.cdp_begin.TabIndex = 0;
            this.cdp_begin.YearNumber = 20;
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.ck_deviation);
            this.groupBox6.Controls.Add(this.lab_devi);
            this.groupBox6.Controls.Add(this.ud_deviation);
            this.groupBox6.Controls.Add(this.ck_daylight);
            this.groupBox6.Location = new System.Drawing.Point(19, 29);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(564, 69);
            this.groupBox6.TabIndex = 0;
            this.groupBox6.TabStop = false;
            // 
            // ck_deviation
            // 
            this.ck_deviation.AutoSize = true;
            this.ck_deviation.Checked = true;
            this.ck_deviation.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ck_deviation.Location = new System.Drawing.Point(328, 29);
            this.ck_deviation.Name = "ck_deviation";
            this.ck_deviation.Size = new System.Drawing.Size(109, 19);
            this.ck_deviation.TabIndex = 1;
            this.ck_deviation.Text = "Deviation(min):";
            this.ck_deviation.UseVisualStyleBackColor = true;
            // 
            // lab_devi
            // 
            this.lab_devi.Location = new System.Drawing.Point(338, 29);
            this.lab_devi.Name = "lab_devi";
            this.lab_devi.Size = new System.Drawing.Size(98, 19);
            this.lab_devi.TabIndex = 9;
            this.lab_devi.Text = "Deviation(min):";
            // 
            // ud_deviation
            // 
            this.ud_deviation.Location = new System.Drawing.Point(442, 27);
            this.ud_deviation.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.ud_deviation.Minimum = new decimal(new int[] {
            120,
            0,
            0,
            -2147483648});
            this.ud_deviation.Name = "ud_deviation";
            this.ud_deviation.Size = new System.Drawing.Size(87, 21);
            this.ud_deviation.TabIndex = 2;
            // 
            // ck_daylight
            // 
            this.ck_daylight.AutoSize = true;
            this.ck_daylight.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ck_daylight.Location = new System.Drawing.Point(39, 29);
            this.ck_daylight.Name = "ck_daylight";
            this.ck_daylight.Size = new System.Drawing.Size(156, 19);
            this.ck_daylight.TabIndex = 0;
            this.ck_daylight.Text = "Enable daylight savings";
            this.ck_daylight.UseVisualStyleBackColor = true;
            // 
            // tab_PresetTime
            // 
            this.tab_PresetTime.BackColor = System.Drawing.SystemColors.Control;
            this.tab_PresetTime.Controls.Add(this.btn_AdjustToPresetTime);
            this.tab_PresetTime.Controls.Add(this.btn_PresetAdjustingTime);
            this.tab_PresetTime.Controls.Add(this.gb_PresetAdjustTime);
            this.tab_PresetTime.Location = new System.Drawing.Point(4, 24);
            this.tab_PresetTime.Name = "tab_PresetTime";
            this.tab_PresetTime.Padding = new System.Windows.Forms.Padding(3);
            this.tab_PresetTime.Size = new System.Drawing.Size(625, 491);
            this.tab_PresetTime.TabIndex = 2;
            this.tab_PresetTime.Text = "Preset Time";
            // 
            // btn_AdjustToPresetTime
            // 
            this.btn_AdjustToPresetTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_AdjustToPresetTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_AdjustToPresetTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_AdjustToPresetTime.Location = new System.Drawing.Point(257, 379);
            this.btn_AdjustToPresetTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_AdjustToPresetTime.Name = "btn_AdjustToPresetTime";
            this.btn_AdjustToPresetTime.Size = new System.Drawing.Size(144, 32);
            this.btn_AdjustToPresetTime.TabIndex = 6;
            this.btn_AdjustToPresetTime.Tag = "2";
            this.btn_AdjustToPresetTime.Text = "Adjust to preset time";
            this.btn_AdjustToPresetTime.UseVisualStyleBackColor = true;
            this.btn_AdjustToPresetTime.Click += new System.EventHandler(this.btn_AdjustToPresetTime_Click);
            // 
            // btn_PresetAdjustingTime
            // 
            this.btn_PresetAdjustingTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_PresetAdjustingTime.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_PresetAdjustingTime.ForeColor = System.Drawing.SystemColors.ControlText;
            this.btn_PresetAdjustingTime.Location = new System.Drawing.Point(439, 379);
            this.btn_PresetAdjustingTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_PresetAdjustingTime.Name = "btn_PresetAdjustingTime";
            this.btn_PresetAdjustingTime.Size = new System.Drawing.Size(144, 32);
            this.btn_PresetAdjustingTime.TabIndex = 7;
            this.btn_PresetAdjustingTime.Tag = "2";
            this.btn_PresetAdjustingTime.Text = "Preset adjusting time";
            this.btn_PresetAdjustingTime.UseVisualStyleBackColor = true;
            this.btn_PresetAdjustingTime.Click += new System.EventHandler(this.btn_PresetAdjustingTime_Click);
            // 
            // gb_PresetAdjustTime
            // 
            this.gb_PresetAdjustTime.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.gb_PresetAdjustTime.Controls.Add(this.label8);
            this.gb_PresetAdjustTime.Controls.Add(this.label7);
            this.gb_PresetAdjustTime.Controls.Add(this.label6);
            this.gb_PresetAdjustTime.Controls.Add(this.cdp_ValidityIntervalStart);
            this.gb_PresetAdjustTime.Controls.Add(this.cdp_ValidityIntervalEnd);
            this.gb_PresetAdjustTime.Controls.Add(this.cdp_PresetTime);
            this.gb_PresetAdjustTime.Location = new System.Drawing.Point(36, 30);
            this.gb_PresetAdjustTime.Name = "gb_PresetAdjustTime";
            this.gb_PresetAdjustTime.Size = new System.Drawing.Size(546, 321);
            this.gb_PresetAdjustTime.TabIndex = 0;
            this.gb_PresetAdjustTime.TabStop = false;
            this.gb_PresetAdjustTime.Text = "Preset adjusting time";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label8.Location = new System.Drawing.Point(36, 218);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(113, 15);
            this.label8.TabIndex = 6;
            this.label8.Text = "Validity interval end:";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label7.Location = new System.Drawing.Point(36, 125);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(116, 15);
            this.label7.TabIndex = 5;
            this.label7.Text = "Validity interval start:";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.SystemColors.Control;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label6.Location = new System.Drawing.Point(36, 32);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 15);
            this.label6.TabIndex = 4;
            this.label6.Text = "Preset time:";
            // 
            // cdp_ValidityIntervalStart
            // 
            this.cdp_ValidityIntervalStart.DayWildCard = true;
            this.cdp_ValidityIntervalStart.HourWildCard = true;
            this.cdp_ValidityIntervalStart.ispersion = false;
            this.cdp_ValidityIntervalStart.Location = new System.Drawing.Point(36, 147);
            this.cdp_ValidityIntervalStart.Margin = new System.Windows.Forms.Padding(3, 8, 3, 8);
            this.cdp_ValidityIntervalStart.MaxDay = 31;
            this.cdp_ValidityIntervalStart.MinWildCard = true;
            this.cdp_ValidityIntervalStart.Name = "cdp_ValidityIntervalStart";
            this.cdp_ValidityIntervalStart.ShowDay = true;
            this.cdp_ValidityIntervalStart.ShowMonth = true;
            this.cdp_ValidityIntervalStart.ShowTime = true;
            this.cdp_ValidityIntervalStart.ShowWeek = true;
            this.cdp_ValidityIntervalStart.ShowYear = true;
            this.cdp_ValidityIntervalStart.Size = new System.Drawing.Size(480, 52);
            this.cdp_ValidityIntervalStart.TabIndex = 3;
            this.cdp_ValidityIntervalStart.YearNumber = 20;
            // 
            // cdp_ValidityIntervalEnd
            // 
            this.cdp_ValidityIntervalEnd.DayWildCard = true;
            this.cdp_ValidityIntervalEnd.HourWildCard = true;
            this.cdp_ValidityIntervalEnd.ispersion = false;
            this.cdp_ValidityIntervalEnd.Location = new System.Drawing.Point(36, 241);
            this.cdp_ValidityIntervalEnd.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.cdp_ValidityIntervalEnd.MaxDay = 31;
            this.cdp_ValidityIntervalEnd.MinWildCard = true;
            this.cdp_ValidityIntervalEnd.Name = "cdp_ValidityIntervalEnd";
            this.cdp_ValidityIntervalEnd.ShowDay = true;
            this.cdp_ValidityIntervalEnd.ShowMonth = true;
            this.cdp_ValidityIntervalEnd.ShowTime = true;
            this.cdp_ValidityIntervalEnd.ShowWeek = true;
            this.cdp_ValidityIntervalEnd.ShowYear = true;
            this.cdp_ValidityIntervalEnd.Size = new System.Drawing.Size(480, 52);
            this.cdp_ValidityIntervalEnd.TabIndex = 2;
            this.cdp_ValidityIntervalEnd.YearNumber = 20;
            // 
            // cdp_PresetTime
            // 
            this.cdp_PresetTime.DayWildCard = true;
            this.cdp_PresetTime.HourWildCard = true;
            this.cdp_PresetTime.ispersion = false;
            this.cdp_PresetTime.Location = new System.Drawing.Point(36, 53);
            this.cdp_PresetTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.cdp_PresetTime.MaxDay = 31;
            this.cdp_PresetTime.MinWildCard = true;
            this.cdp_PresetTime.Name = "cdp_PresetTime";
            this.cdp_PresetTime.ShowDay = true;
            this.cdp_PresetTime.ShowMonth = true;
            this.cdp_PresetTime.ShowTime = true;
            this.cdp_PresetTime.ShowWeek = true;
            this.cdp_PresetTime.ShowYear = true;
            this.cdp_PresetTime.Size = new System.Drawing.Size(480, 52);
            this.cdp_PresetTime.TabIndex = 1;
            this.cdp_PresetTime.YearNumber = 20;
            // 
            // groupBox2
            // 
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(200, 100);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            // 
            // DateTimeForm_FarsiDate
            // 
            this.AcceptButton = this.btn_Set;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "DateTimeForm_FarsiDate";
            this.Text = "DateTimeForm";
            this.Load += new System.EventHandler(this.DateTimeForm_Load);
            this.Leave += new System.EventHandler(this.DateTimeForm_Leave);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tab_Time.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.pnl_status.ResumeLayout(false);
            this.pnl_status.PerformLayout();
            this.pnl_cal.ResumeLayout(false);
            this.pnl_SyncLimit.ResumeLayout(false);
            this.pnl_SyncLimit.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_SyncLimit)).EndInit();
            this.pnl_TimeZone.ResumeLayout(false);
            this.pnl_TimeZone.PerformLayout();
            this.pnl_calendar.ResumeLayout(false);
            this.pnl_calendar.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.pnl_ckstatus.ResumeLayout(false);
            this.pnl_ckstatus.PerformLayout();
            this.tab_daylight.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.gb_begin.ResumeLayout(false);
            this.gb_begin.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_deviation)).EndInit();
            this.tab_PresetTime.ResumeLayout(false);
            this.gb_PresetAdjustTime.ResumeLayout(false);
            this.gb_PresetAdjustTime.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Designer container released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.RadioButton radioButton2;
        private System.Windows.Forms.RadioButton radioButton1;
        private FarsiLibrary.Win.Controls.FADatePicker fdp_date;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.RadioButton rb_eu;
        private System.Windows.Forms.RadioButton rb_iran;
        private System.Windows.Forms.RadioButton rb_userdefine;
        private System.Windows.Forms.Label lab_devi;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox6;
        private System.Windows.Forms.GroupBox gb_clockstatus;
        /// <summary>
        /// Its selected index doubles as the calendar number sent to the meter.
        /// </summary>
        protected System.Windows.Forms.ComboBox cb_calendar;
        protected System.Windows.Forms.Label label13;
        private System.Windows.Forms.Button btn_exit;
        protected System.Windows.Forms.Button btn_eu;
        private System.Windows.Forms.GroupBox gb_PresetAdjustTime;
        private Usercontrol.CustomDatePicker cdp_ValidityIntervalStart;
        private Usercontrol.CustomDatePicker cdp_ValidityIntervalEnd;
        private Usercontrol.CustomDatePicker cdp_PresetTime;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btn_AdjustToPresetTime;
        protected System.Windows.Forms.Button btn_PresetAdjustingTime;
        protected System.Windows.Forms.Panel pnl_status;
        protected System.Windows.Forms.Label lab_status;
        protected System.Windows.Forms.Label label3;
        protected System.Windows.Forms.Panel panel2;
        /// <summary>
        /// Holds ComboBoxItem objects after FillTimeZoneCb; its Text doubles as free entry for a
        /// time zone value.
        /// </summary>
        protected System.Windows.Forms.ComboBox cb_timezone;
        protected System.Windows.Forms.TabControl tabControl1;
        protected System.Windows.Forms.TabPage tab_Time;
        protected System.Windows.Forms.GroupBox groupBox1;
        protected System.Windows.Forms.Panel pnl_cal;
        protected System.Windows.Forms.Panel pnl_TimeZone;
        protected System.Windows.Forms.Panel pnl_calendar;
        protected System.Windows.Forms.Panel pnl_SyncLimit;
        protected System.Windows.Forms.Button btn_datetime;
        protected System.Windows.Forms.TabPage tab_daylight;
        protected System.Windows.Forms.TabPage tab_PresetTime;
        protected System.Windows.Forms.Label lab_datefmt;
        protected System.Windows.Forms.Panel pnl_ckstatus;
        protected System.Windows.Forms.Button btn_iran;
        protected System.Windows.Forms.CheckBox ck_syn;
        protected System.Windows.Forms.CheckBox ck_daylightactive;
        protected System.Windows.Forms.Button btn_read;
        protected System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Button btn_calendar;
        protected System.Windows.Forms.Button btn_timezone;
        protected System.Windows.Forms.Button btn_SetSynLimit;
        protected System.Windows.Forms.Label lab_SyncLimit;
        protected System.Windows.Forms.GroupBox gb_begin;
        protected Usercontrol.CustomDatePicker cdp_end;
        protected Usercontrol.CustomDatePicker cdp_begin;
        protected System.Windows.Forms.Label label1;
        protected System.Windows.Forms.CheckBox ck_daylight;
        /// <summary>
        /// Daylight-saving deviation in minutes, -120 to 120.
        /// </summary>
        protected System.Windows.Forms.NumericUpDown ud_deviation;
        protected System.Windows.Forms.Label label5;
        protected System.Windows.Forms.Label label4;
        protected System.Windows.Forms.CheckBox ck_deviation;
        /// <summary>
        /// Sync limit in minutes, 1 to 30.
        /// </summary>
        protected System.Windows.Forms.NumericUpDown ud_SyncLimit;
        protected System.Windows.Forms.Label lab_date;
        protected System.Windows.Forms.Label lab_time;
        protected System.Windows.Forms.Label label2;
        protected System.Windows.Forms.DateTimePicker dtp_time;
        /// <summary>
        /// When ticked, SetDateTime sends GetCurrentDateTime instead of the picker values.
        /// </summary>
        protected System.Windows.Forms.CheckBox ck_pctime;
        /// <summary>
        /// Public, so code outside the form can read it; it also receives the converted meter date.
        /// </summary>
        public FarsiLibrary.Win.Controls.FADatePicker fdp_date_new;
        protected System.Windows.Forms.Panel panel1;
    }
}
