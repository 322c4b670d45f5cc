/*
 * Edits a meter's activity calendar (tariff, holidays and activation time) in a Windows Forms
 * screen, moving data between list views, dialogs and the shared activecalendar object that reads
 * and writes the meter through dlmsoper. Reads pull the whole tariff from the meter, optionally
 * convert day IDs, then reload the controls through cb_seltariff_SelectedIndexChanged. Writes go
 * one way only, to the passive tariff, in a fixed order: the tariff itself, then the calendar
 * name, then the activation time, with each step stopping the chain on failure. Day profiles are
 * edited in the passive tariff, and every change refreshes the seven weekday day-ID combo boxes.
 * Holidays are split across two list views by the text their rows are given. Saving and loading go
 * to XML or tariff files, with separate paths for some product variants chosen through Global
 * flags.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Collections.Generic;
using BLL;
using Melsazo;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.XML;
using SmartSet.Common.Forms;
using Usercontrol;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Non-IDIS meter tariff form, common for active tariff, [passive tariff,] holiday, [reception period.]
    /// create_time 2011-9-27 1:58
    /// </summary>
    public partial class TariffForm : BasicForm
    {
        /// <summary>
        /// Writes the edited date and day ID of the selected holiday back to the meter. The two
        /// branches are the same except for the list: tab 0 works on lv_holiday, any other tab on
        /// lv_holidayRec, matching how FillHolidayView splits rows between the two lists.
        /// </summary>
        private void btn_accepttometer_Click(object sender, EventArgs e)
        {
            // The selected tab picks which list view holds the holiday being edited, so the date
            // picker and day combo are applied to the row selected on the visible tab.
            if (tabControlHoliday.SelectedIndex == 0)
            {

                if (lv_holiday.SelectedIndices.Count > 0)
                {
                    // Only the first selected row is edited, even if several are selected.
                    ListViewItem item = lv_holiday.Items[lv_holiday.SelectedIndices[0]];
                    if (item.Tag != null)
                    {
                        SpecialDay holiday = (SpecialDay)item.Tag;
                        CustDateTime h_time = cdp_holiday.date;
                        // The holiday argument does not affect CheckValid, so this condition rests
                        // on the parameterless form check and on a calendar having been loaded.
                        if (CheckValid(holiday) && activecalendar != null)
                        {
                            // The new date from cdp_holiday is checked against the calendar's
                            // holiday list first, so a duplicate date is reported in a message box
                            // and nothing is written.
                            if (activecalendar.HolidayHasExist(h_time, holiday))
                            {
                                DialogForm.Msg(Const.S_HolidayExist);
                                return;
                            }

                            // The holiday must still be found in the calendar's list; with an
                            // index of -1 nothing is changed and no status is shown.
                            int index = activecalendar.IndexofHolidays(holiday);
                            if (index > -1)
                            {
                                // Convert.ToByte throws on empty or non-numeric combo text, or a
                                // value above 255, and nothing in this handler catches it.
                                holiday.DayId = Convert.ToByte(cb_day.Text);
                                holiday.Year = h_time.year;
                                holiday.Month = h_time.month;
                                holiday.DayOfMonth = h_time.dayofmonth;
                                holiday.DayOfWeek = h_time.dayofweek;
                                // The meter write happens at the found index. Only when it
                                // succeeds is the row's tag reassigned and its columns redrawn; a
                                // failure shows the DLMS error message in the status bar.
                                if (activecalendar.SetHolidayItem(index, holiday, dlmsoper))
                                {
                                    item.Tag = holiday;
                                    FillHolidayItem(item);
                                    ShowStatusText(Const.S_ModiHoliday + Const.S_Succ);
                                }
                                else
                                    ShowStatusText(Const.S_ModiHoliday + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            }
                        }
                    }
                }
            }
            else
            {
                // Same steps as the tab-0 branch, applied to the list of rows whose date fields
                // contain '*'.
                if (lv_holidayRec.SelectedIndices.Count > 0)
                {
                    ListViewItem item = lv_holidayRec.Items[lv_holidayRec.SelectedIndices[0]];
                    if (item.Tag != null)
                    {
                        SpecialDay holiday = (SpecialDay)item.Tag;
                        CustDateTime h_time = cdp_holiday.date;
                        if (CheckValid(holiday) && activecalendar != null)
                        {
                            if (activecalendar.HolidayHasExist(h_time, holiday))
                            {
                                DialogForm.Msg(Const.S_HolidayExist);
                                return;
                            }

                            int index = activecalendar.IndexofHolidays(holiday);
                            if (index > -1)
                            {
                                holiday.DayId = Convert.ToByte(cb_day.Text);
                                holiday.Year = h_time.year;
                                holiday.Month = h_time.month;
                                holiday.DayOfMonth = h_time.dayofmonth;
                                holiday.DayOfWeek = h_time.dayofweek;
                                if (activecalendar.SetHolidayItem(index, holiday, dlmsoper))
                                {
                                    item.Tag = holiday;
                                    FillHolidayItem(item);
                                    ShowStatusText(Const.S_ModiHoliday + Const.S_Succ);
                                }
                                else
                                    ShowStatusText(Const.S_ModiHoliday + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 检查节日的合法性
        /// </summary>
        /// <returns></returns>
        bool CheckValid(SpecialDay holiday)
        {
            // Validity depends only on the parameterless CheckValid; the holiday passed in is not
            // inspected here.
            if (!CheckValid())
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Removes the selected holiday from the meter and, only when that succeeds, from the
        /// visible list. Nothing happens when no calendar has been loaded.
        /// </summary>
        private void btn_delfrommeter_Click(object sender, EventArgs e)
        {
            if (activecalendar != null)
            {
                if (tabControlHoliday.SelectedIndex == 0)
                {
                    // The confirmation is asked before the selection is checked, so with no row
                    // selected the user still answers the question and nothing is deleted.
                    if (!Global.GetAnswered("Warning", Const.S_DelItem, "Yes", "No"))
                        return;
                    if (lv_holiday.SelectedIndices.Count > 0)
                    {
                        ListViewItem item = lv_holiday.Items[lv_holiday.SelectedIndices[0]];
                        SpecialDay holiday = (SpecialDay)item.Tag;
                        // The tag is cast without a null check, and the list row is only removed
                        // after the meter accepts the removal, so a failed write leaves the list
                        // as it was.
                        if (activecalendar.RemoveHoliday(holiday, dlmsoper))
                        {
                            lv_holiday.Items.Remove(item);
                            ShowStatusText(Const.S_DelHoliday + Const.S_Succ);
                        }
                        else
                            ShowStatusText(Const.S_DelHoliday + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                }
                else
                {
                    if (!Global.GetAnswered("Warning", Const.S_DelItem, "Yes", "No"))
                        return;
                    if (lv_holidayRec.SelectedIndices.Count > 0)
                    {
                        ListViewItem item = lv_holidayRec.Items[lv_holidayRec.SelectedIndices[0]];
                        SpecialDay holiday = (SpecialDay)item.Tag;
                        if (activecalendar.RemoveHoliday(holiday, dlmsoper))
                        {
                            lv_holidayRec.Items.Remove(item);
                            ShowStatusText(Const.S_DelHoliday + Const.S_Succ);
                        }
                        else
                            ShowStatusText(Const.S_DelHoliday + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
        }

        /// <summary>
        /// create_time 2011-8-1 2:51
        /// </summary>
        public void btn_Set_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the whole operation; End runs in finally, so it
            // runs even when a step returns early or throws.
            Global.Start((Button)sender, this);
            ShowStatusText(btn_Set.Text);
            try
            {
                // Only selector index 1 (the passive tariff) leads to any writing; with index 0
                // the button only toggles the busy state and status text.
                if (cb_seltariff.SelectedIndex == 1)//set passive tariff
                {
                    if (!SetPassiveTariff())
                    {
                        return;
                    }
                    if (!SetCalendarName(false))
                    {
                        return;
                    }
                    // Runs only after both earlier steps succeed, and its result is not checked
                    // here, because SetActivePassiveTariffTime reports its own status.
                    SetActivePassiveTariffTime(false);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
                // When another form has called this one, a blocking message box is shown and the
                // error flag is set so the calling form can see that the set failed.
                if (Global.CamelNextFormNow)//called by others! 急召窗口 make other form messagebox exit
                {
                    MessageBox.Show(Const.S_SetTariffFail, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Global.CamelNextFormNowWithError = true;
                }
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Hook for derived forms to write the calendar name after the passive tariff; the base
        /// form has nothing to write and lets the chain continue with true.
        /// </summary>
        protected virtual bool SetCalendarName(bool savetobin)
        {
            return true;
        }

        /// <summary>
        /// Hook called before the passive tariff is written so derived forms can copy a name from
        /// their controls into the calendar; the base form does nothing.
        /// </summary>
        protected virtual void FillCalendarName()
        {
        }
        /// <summary>
        /// 设置被动
        /// </summary>
        /// <returns></returns>
        bool SetPassiveTariff()
        {
            // Returns true only when a calendar is loaded, the validity checks pass and the meter
            // accepts the passive tariff. Every other path, including an exception, ends at the
            // final return false.
            if (activecalendar != null)
            {
                if (CheckPassiveTariffValid())
                {
                    try
                    {
                        // Runs before the meter write so that any name taken from the controls is
                        // part of the tariff that is sent.
                        FillCalendarName();

                        if (activecalendar.SetPassiveTariff(dlmsoper))
                        {
                            ShowStatusText(Const.S_SetTariffSucc);
                            return true;
                        }
                        else
                        {
                            ShowStatusText(Const.S_SetTariffFail, en_state.en_error);
                            if (Global.CamelNextFormNow)//called by others! 急召窗口 make other form messagebox exit
                            {
                                MessageBox.Show(Const.S_SetTariffFail, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                Global.CamelNextFormNowWithError = true;
                            }
                        }
                        // Reached only when the meter write returned false, because success
                        // returns earlier; an exception skips it too.
                        bEditPassiveTariff = false;
                    }
                    catch (Exception ex)
                    {
                        ShowStatusText(ex.Message, en_state.en_error);
                        if (Global.CamelNextFormNow)//called by others! 急召窗口 make other form messagebox exit
                        {
                            MessageBox.Show(Const.S_SetTariffFail, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            Global.CamelNextFormNowWithError = true;
                        }
                    }
                    finally
                    {
                        UpdateProgress(0);
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the activation time from the meter, shows it in the controls through
        /// LoadActivatePassiveTime, and reports success through a hook derived forms can override.
        /// </summary>
        protected bool ReadActivePassiveTariffTime()
        {
            if (activecalendar != null)
            {
                if (activecalendar.ReadActivePassiveTariffTime(dlmsoper))
                {
                    LoadActivatePassiveTime(activecalendar.ActivatePassiveTime);
                    ShowReadActPassiveSucc();
                    return true;
                }
                else
                    ShowStatusText(Const.S_ReadActPassiveFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Separate from ReadActivePassiveTariffTime so that derived forms can change or hide the
        /// success message.
        /// </summary>
        protected virtual void ShowReadActPassiveSucc()
        {
            ShowStatusText(Const.S_ReadActPassiveSucc, en_state.en_normal);
        }
        
        /// <summary>
        /// set active/passive tariff time
        /// </summary>
        protected virtual bool SetActivePassiveTariffTime(bool IsDoSaveToBinFile = false)
        {
            // Copies the date and time from the controls into the calendar before writing, so the
            // meter gets what is on screen at the moment of the call.
            if (activecalendar != null)
            {
                FillActivatePassiveTime();
                if (activecalendar.SetActivePassiveTariffTime(dlmsoper, IsDoSaveToBinFile))
                {
                    ShowStatusText(Const.S_SetActPassiveSucc, en_state.en_normal);
                    return true;
                }
                else
                    ShowStatusText(Const.S_SetActPassiveFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);

                if (Global.CamelNextFormNow)//called by others! 急召窗口 make other form messagebox exit
                {
                    MessageBox.Show(Const.S_SetActPassiveFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Global.CamelNextFormNowWithError = true;
                }

                // Reached only after a failed write, because success returns true earlier.
                bEditSwitchTime = false;
            }

            return false;
        }
        /// <summary>
        /// check passive tariff valid
        /// </summary>
        /// <returns></returns>
        protected virtual bool CheckPassiveTariffValid()
        {
            //check dayid is exist
            if (!activecalendar.IsExistZeroDayID())
            {
                // The check relies on the calendar reporting a day profile with ID 0. If it does
                // not, the day tariff tab (index 0) is brought forward for the user to fix, and
                // the set is cancelled.
                DialogForm.Msg("Day ID must start from 0");
                tc_tariff.SelectedIndex = 0;
                return false;
            }

            // A season table that does not start on January 1 is allowed only after the user
            // agrees. Answering No brings forward the season tab (index 2) and cancels the set.
            if (!activecalendar.IsPassiveSeasonFormFirst())
            {
                if (!Global.GetAnswered("Warning", "Season tariff is not from January 1,\r\n" +
                "The last season tariff will be used,\r\n" +
                "Are you sure to continue?", "Yes", "No"))
                {
                    tc_tariff.SelectedIndex = 2;
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// get active/passive time from controls
        /// </summary>
        protected virtual void FillActivatePassiveTime()
        {
            if (activecalendar != null)
            {
                // Starts from the fixed field values given to the constructor; they are sent
                // unchanged when the activation date checkbox is off.
                CustomDateTime aptime = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                if (ck_actdate.Checked)
                {
                    DateTime dt = fdp_actdate.SelectedDateTime;
                    // When the calendar is set to 1, the picked date is converted to the Persian
                    // calendar before its year, month and day are stored, so the meter gets
                    // Persian date parts.
                    if (activecalendar.calendar == 1)
                    {
                        FarsiLibrary.Utils.PersianDate pd = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate(dt);

                        aptime.Year = pd.Year.ToString();
                        aptime.Month = pd.Month.ToString();
                        aptime.Dayofmonth = pd.Day.ToString();
                    }
                    else
                    {
                        aptime.Year = dt.Year.ToString();
                        aptime.Month = dt.Month.ToString();
                        aptime.Dayofmonth = dt.Day.ToString();
                    }
                    // Hour and minute always come from the time picker, whichever calendar is
                    // used; seconds stay at the constructor's "0".
                    aptime.Hour = dtp_acttime.Value.Hour.ToString();
                    aptime.Minute = dtp_acttime.Value.Minute.ToString();
                    if (Global.IsIvoryVersion)
                    {
                        aptime.Deviation = "8000";
                        aptime.ClockStatus = "FF";
                    }
                }

                // A new CustomDateTime replaces the previous activation time on every call.
                activecalendar.ActivatePassiveTime = aptime;
            }
        }

        /// <summary>
        /// Writes the calendar's holiday list to the meter. Any exception is swallowed, which
        /// leaves the status bar as it was.
        /// </summary>
        private void SetHoliday()
        {
            if (activecalendar != null)
            {
                try
                {
                    // The status shows only success or failure text, without the DLMS error
                    // message the other writes add.
                    if (activecalendar.SetHoliday(dlmsoper))
                        ShowStatusText(Const.S_SetHolidaySucc);
                    else
                        ShowStatusText(Const.S_SetHolidayFail);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Reads the holidays from the meter and, only on success, rebuilds both holiday lists; a
        /// failed read leaves the lists and status unchanged.
        /// </summary>
        private void GetHoliday()
        {
            if (activecalendar != null)
            {
                if (activecalendar.GetHoliday(dlmsoper))
                {
                    ShowStatusText(Const.S_ReadHolidaySucc);
                    // The list passed in decides the contents of both holiday views.
                    FillHolidayView(activecalendar.GetHolidaySepcDay());
                }
            }
        }
        /// <summary>
        /// 显示节假日
        /// </summary>
        /// <param name="_specialDays"></param>
        private void FillHolidayView(List<SpecialDay> _specialDays)
        {
            // Both views are cleared even when the list is null, so a null list leaves two empty
            // views.
            lv_holiday.Items.Clear();
            lv_holidayRec.Items.Clear();
            if (_specialDays != null)
            {
                foreach (SpecialDay holiday in _specialDays)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = holiday;
                    FillHolidayItem(item);

                    // The row is placed by looking at its own text: a '*' in sub-item 2, 3 or 4
                    // (as FillHolidayItem wrote them) puts it in lv_holidayRec, otherwise in
                    // lv_holiday. This is why the holiday handlers pick the list from the selected
                    // tab.
                    if (
                        item.SubItems[2].Text.IndexOf("*") != -1 ||
                        item.SubItems[3].Text.IndexOf("*") != -1 ||
                        item.SubItems[4].Text.IndexOf("*") != -1
                       )//*
                        lv_holidayRec.Items.Add(item);
                    else
                        lv_holiday.Items.Add(item);//不带*
                }
            }
        }

        /// <summary>
        /// Reads the whole tariff, picks the active or passive tariff by the selector, optionally
        /// converts its day IDs, then reloads the calendar into the controls. The calendar is
        /// reloaded even after a failed read.
        /// </summary>
        protected virtual void ReadAll()
        {
            // activecalendar is used without a null check; btn_read_Click only calls this when it
            // is not null.
            bool readOk = activecalendar.ReadTariff(dlmsoper);
            if (readOk)
                ShowStatusText(Const.S_ReadTariffSucc);
            else
                ShowStatusText(Const.S_ReadTariffFail+ ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            TariffClass tariff = null;
            if (cb_seltariff.SelectedIndex == 0)
            {
                tariff = activecalendar.ActiveTariff;
            }
            else if (cb_seltariff.SelectedIndex == 1)
            {
                tariff = activecalendar.PassiveTariff;
            }

            // The BCD conversion runs only after a successful read, and it needs a tariff:
            // any selector index other than 0 or 1 leaves tariff null and the loop throws, which
            // the caller's catch then reports.
            if (readOk && Global.IsTariffUseBCDCode)
            {
                List<DayProfile> list = new List<DayProfile>();
                // Each day ID is read as two 4-bit digits. For Id 0x12 (18): 18 / 16 = 1, times 10
                // = 10, plus 18 % 16 = 2, gives 12. The new list reuses each original Schedule and
                // replaces the tariff's DayList.
                for (int i = 0; i < tariff.DayList.Count; i++)
                {
                    DayProfile item = new DayProfile()
                    {
                        Id = Convert.ToByte((tariff.DayList[i].Id / 16) * 10 + tariff.DayList[i].Id % 16),//BCD code
                        Schedule = tariff.DayList[i].Schedule
                    };
                    list.Add(item);
                }
                tariff.DayList = list;
            }
            // Runs whether or not the read succeeded, so the controls always show whatever the
            // calendar holds now.
            LoadActiveCalendar();
        }
        #region 控件事件
        /// <summary>
        /// create_time 2011-8-2 11:23
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            if (activecalendar != null)
            {
                // The calendar reports progress through the form's delegate during the read;
                // UpdateProgress(0) in finally resets the bar afterwards.
                activecalendar.onDelegateProgress = onDelegateProgress;
                Global.Start((Button)sender, this);
                ShowStatusText(Const.S_Reading + Const.S_Tariff);//reading tariff
                try
                {
                    ReadAll();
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
                // Called after finally, even if the read threw, so the enabled state and the shown
                // tariff follow the current selector.
                cb_seltariff_SelectedIndexChanged(null, null);
            }

        }

        /// <summary>
        /// create_time 2011-8-3 14:21
        /// </summary>
        /// <param name="tariff"></param>
        private void ReadTariff(TariffClass tariff)
        {
            // Reads the day, week and season parts one after another with a splash screen shown; a
            // failure in one part does not stop the next, but an exception ends the sequence and
            // closes the splash in finally.
            if (tariff != null)
            {
                Splasher.Show();
                Splasher.Status = Const.S_Reading;
                try
                {
                    if (ReadDayTariff(tariff))
                        ShowStatusText(Const.S_ReadDayTarSucc);
                    else
                        ShowStatusText(Const.S_ReadDayTarFail);

                    if (ReadWeekTariff(tariff))
                        ShowStatusText(Const.S_ReadWeekTarSucc);
                    else
                        ShowStatusText(Const.S_ReadWeekTarFail);

                    if (ReadSeasonTariff(tariff))
                        ShowStatusText(Const.S_ReadSeaTarSucc);
                    else
                        ShowStatusText(Const.S_ReadWeekTarFail);
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message);
                }
                finally
                {
                    Splasher.Close();
                }
            }
            else
                ShowStatusText(Const.S_ObjNull);
        }



        /// <summary>
        /// Saves the calendar. Rose builds store the calendar in the default XML config; other
        /// builds export the tariff picked by the selector to a file of the user's choosing.
        /// </summary>
        protected virtual void btn_save_Click(object sender, EventArgs e)
        {
            // For Deer builds the export context menu opens at the button's right edge and the
            // handler returns before any saving.
            if (Global.IsDeerVersion)
            {
                cMSExport.Show(sender as Control, (sender as Button).Size.Width, 5);
                return;
            }

            Global.Start((Button)sender, this);
            try
            {
                if (Global.IsRoseVersion)
                {
                    if (activecalendar != null)
                    {
                        // The whole calendar object is put into the singleton config, and Save
                        // then writes the config to the default XML path shown in the status bar.
                        SmartConfigRose config = SmartSetXMLRose.GetInstant().dConfig;
                        ShowStatusText("");
                        config._Tariff = activecalendar;
                        SmartSetXMLRose.Save();
                        ShowStatusText("Save OK(Path:" + SmartSetXMLRose.GetDefXMLPath() + ")");
                    }
                }
                else if (Global.IsDeerVersion)
                {
                    if (activecalendar != null)
                    {
                        SmartConfigDeer config = SmartSetXMLDeer.GetInstant().dConfig;
                        ShowStatusText("");
                        // Only the passive tariff, its activation time and the OBIS code are
                        // copied into the config, not the active tariff or holidays.
                        PassiveTariffClass tariff = new PassiveTariffClass();
                        tariff.ActivatePassiveTime = activecalendar.ActivatePassiveTime;
                        tariff.PassiveTariff = activecalendar.PassiveTariff;
                        tariff.oBis = activecalendar.oBis;
                        config._PassiveTariff = tariff;
                        SmartSetXMLDeer.Save();
                        ShowStatusText("Save OK(Path:" + SmartSetXMLDeer.GetDefXMLPath() + ")");
                    }
                }
                else
                {
                    if (activecalendar != null)
                    {
                        // Index 0 exports the active tariff; any other index exports the passive
                        // one.
                        if (cb_seltariff.SelectedIndex == 0)
                        {
                            ExportTariff(activecalendar.ActiveTariff);
                        }
                        else
                        {
                            ExportTariff(activecalendar.PassiveTariff);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message + (ex.InnerException != null ? ":" + ex.InnerException.Message : ""), en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Asks for a .hol file name and exports the holiday list as XML. A null holiday does
        /// nothing.
        /// </summary>
        private void ExportHoliday(Holiday holiday)
        {
            if (holiday != null)
            {
                // An empty "FilePath/Tariff" ini entry falls back to the program's base directory;
                // any other value gets a backslash added.
                string Path = Global.GetStringFromIni("FilePath", "Tariff", "");
                if (Path == "") { Path = System.AppDomain.CurrentDomain.BaseDirectory; }
                else { Path += "\\"; }
                SaveFileDialog sfd = new SaveFileDialog();
                // The default name is the serial number, a space, the current time formatted
                // yyyy-MM-dd HHmmss in brackets, and the .hol extension.
                sfd.FileName = holiday.SerialNo + " (" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ")" + ".hol";
                sfd.DefaultExt = "hol";
                sfd.Filter = "Holiday files (*.hol)|*.hol";
                sfd.InitialDirectory = Path;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    if (holiday.ExportXML(sfd.FileName))
                        ShowStatusText(Const.S_ExpHolSucc);
                    else
                        ShowStatusText(Const.S_ExpHolFail);
                }
            }
        }

        /// <summary>
        /// Asks for a .tou or .xml file name and exports the tariff as XML; a null tariff does
        /// nothing, and cancelling the dialog writes nothing.
        /// </summary>
        private void ExportTariff(TariffClass tariff)
        {
            if (tariff != null)
            {
                // Same folder rule as ExportHoliday: the ini path plus a backslash, or the base
                // directory when the entry is empty.
                string Path = Global.GetStringFromIni("FilePath", "Tariff", "");
                if (Path == "") { Path = AppDomain.CurrentDomain.BaseDirectory; }
                else { Path += "\\"; }
                SaveFileDialog sfd = new SaveFileDialog();
                string SerialNo = tariff.SerialNo;
                // An empty or "--" serial in the tariff is replaced by the serial read from the
                // meter, if that is not empty; otherwise the tariff's value is kept.
                if (string.IsNullOrEmpty(SerialNo) || SerialNo == "--")
                    if (!string.IsNullOrEmpty(dlmsoper.GetClassDLMS.SerialNumberInMeter))
                        SerialNo = dlmsoper.GetClassDLMS.SerialNumberInMeter;
                
                // The default name is the serial, "_Tariff", the current time formatted yyyy-MM-dd
                // HHmmss in brackets, and the .tou extension.
                sfd.FileName = SerialNo + "_Tariff (" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ")" + ".tou";
                sfd.DefaultExt = "tou";
                sfd.Filter = "Tariff files (*.tou)|*.tou|XML files (*.xml)|*.xml";
                sfd.InitialDirectory = Path;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    if (tariff.ExportXML(sfd.FileName))
                    {
                        ShowStatusText(Const.S_ExpTouSucc + "(" + sfd.FileName + ")"); 
                    }
                    else
                        ShowStatusText(Const.S_ExpTouFail);
                }
            }
        }

        /// <summary>
        /// create_time 2011-8-2 14:43
        /// </summary>

        private void btn_load_Click(object sender, EventArgs e)
        {
            // For Deer builds the import context menu opens at the button's right edge and the
            // handler returns before any loading.
            if (Global.IsDeerVersion)
            {
                cMSImport.Show(sender as Control, (sender as Button).Size.Width, 5);
                return;
            }

            Global.Start((Button)sender, this);
            try
            {
                if (Global.IsRoseVersion)
                {
                    MeterClass meter = new MeterClass();
                    SmartConfigRose config = SmartSetXMLRose.LoadXml(meter).dConfig;
                    // The loaded config's calendar replaces the form's calendar object, and only
                    // its passive tariff is shown.
                    activecalendar = config._Tariff;
                    LoadTariff(activecalendar.PassiveTariff);
                    ShowStatusText("Load from XML OK(Path:" + SmartSetXMLRose.GetDefXMLPath() + ")");
                }
                else if (Global.IsDeerVersion)
                {
                    MeterClass meter = new MeterClass();
                    PassiveTariffClass tariff = SmartSetXMLDeer.LoadXml(meter).dConfig._PassiveTariff;
                    activecalendar.PassiveTariff = tariff.PassiveTariff;
                    activecalendar.ActivatePassiveTime = tariff.ActivatePassiveTime;
                    
                    LoadTariff(activecalendar.PassiveTariff);
                    ShowStatusText("Load from XML OK(Path:" + SmartSetXMLDeer.GetDefXMLPath() + ")");
                }
                else
                {
                    // With the active tariff selected (index 0) nothing is imported; the return
                    // still passes through finally, so Global.End runs.
                    if (cb_seltariff.SelectedIndex == 0)
                        return;
                    OpenFileDialog fd = new OpenFileDialog();
                    fd.Filter = "Tariff files(*.tou)|*.tou|XML files (*.xml)|*.xml";
                    if (fd.ShowDialog() == DialogResult.OK)
                    {
                        if (activecalendar != null)
                        {
                            // The file is read into the calendar's passive tariff, and the
                            // controls are reloaded only when the import succeeds.
                            if (activecalendar.ImportPassiveTariff(fd.FileName))
                            {
                                LoadTariff(activecalendar.PassiveTariff);
                                ShowStatusText(Const.S_ImpTouSucc);
                            }
                            else
                                ShowStatusText(Const.S_ImpTouFail);
                        }
                    }
                }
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
        #endregion

        #region day tariff
        /// <summary>
        /// create_time 2011-8-2 14:44
        /// </summary>
        private void btn_daynew_Click(object sender, EventArgs e)
        {
            // New day profiles are only added to the passive tariff (selector index 1).
            if (cb_seltariff.SelectedIndex == 1)//设置被动
            {
                if (activecalendar != null)
                {
                    Cursor.Current = Cursors.WaitCursor;
                    try
                    {
                        // The calendar hands out the next free day ID; 255 means none is left, and
                        // nothing is added.
                        byte dayid = activecalendar.GetPassiveDayID();
                        if (dayid == 255)
                        {
                            DialogForm.Msg(Common.Lang.Get("No Day ID can be used!"));
                            return;
                        }
                        // Rose custom builds allow only day IDs 0 to 3, so a free ID of 4 or any
                        // other value above 3 is refused before anything is added.
                        if (Global.IsRoseVersion_Custom)
                        {
                            if (dayid == 4)
                            {
                                DialogForm.Msg("No Day ID can be used! Day ID must be 0,1,2 or 3.");
                                return;
                            }
                            if (dayid != 0 && dayid != 1 && dayid != 2 && dayid != 3)
                            {
                                DialogForm.Msg("Day ID must be 0,1,2 or 3.");
                                return;
                            }
                        }
                        ListViewItem item = new ListViewItem();
                        // The row and the profile are added before the dialog opens; cancelling
                        // the dialog removes both again through ShowDayTariffDialog.
                        lv_daytariff.Items.Add(item);
                        DayProfile dayprofile = new DayProfile();
                        dayprofile.Id = dayid;
                        dayprofile.ClassID = ((BLL.ClassBase)dlmsoper.GetClassDLMS.classActivityCalendar).ClassID.ToString();
                        // The attribute is "5" when the passive tariff object reports
                        // IsActiveTariff, else "9"; the class ID comes from the meter's activity
                        // calendar class and the OBIS from the tariff's oBis in text form.
                        dayprofile.AttributeID = activecalendar.PassiveTariff.IsActiveTariff ? "5" : "9";
                        dayprofile.OBIS = Common.Common.Hex2OBISCode(activecalendar.PassiveTariff.oBis);
                        activecalendar.AddPassiveDayProfile(dayprofile);

                        // The edit flag is set whether the dialog was confirmed or cancelled.
                        ShowDayTariffDialog(activecalendar.PassiveTariff, item, dayprofile, true);
                        bEditPassiveTariff = true;
                    }
                    catch
                    {
                        // Any exception is swallowed; the cursor is reset here and again in
                        // finally.
                        Cursor.Current = Cursors.Default;
                    }
                    finally
                    {
                        Cursor.Current = Cursors.Default;
                    }
                }
            }
        }
        /// <summary>
        /// create_time 2011-8-10 17:19
        /// </summary>
        private void ShowDayTariffDialog(TariffClass tariff,ListViewItem item, DayProfile dayprofile, bool IsNew)
        {
            if (tariff != null)
            {
                // The dialog is built by an overridable method, so derived forms can supply a
                // different dialog; a null dialog skips editing entirely.
                DayTariffForm dialog = GetDayTariffForm(tariff, dayprofile);
                if (dialog != null)
                {
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // The dialog's day profile replaces the row's tag, the row's columns are
                        // redrawn, and the weekday combos are rebuilt from the tariff's day list
                        // so they list the current IDs.
                        item.Tag = dialog.dayprofile;
                        FillListItem(item);

                        RefreshDayIDCombox(tariff.DayList);
                    }
                    else
                    {
                        // Only a newly added profile is rolled back on cancel; cancelling an edit
                        // of an existing row leaves it untouched.
                        if (IsNew)
                        {
                            activecalendar.RemovePassiveDayProfile(dayprofile);
                            lv_daytariff.Items.Remove(item);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// get day profile form
        /// </summary>
        /// <param name="tariff"></param>
        /// <param name="dayprofile"></param>
        /// <returns></returns>
        protected virtual DayTariffForm GetDayTariffForm(TariffClass tariff, DayProfile dayprofile)
        {
            // Cetus02 builds pass the OBIS code and, when the global lookup gives a positive
            // tariff count for it, that count as well. Other builds pass an empty OBIS string. A
            // null tariff returns null.
            if (tariff != null)
            {
                if (Global.IsCetus02Version)
                {
                    int ntariffs = Global.GetTariffNumByObis(activecalendar.oBis);
                    if (ntariffs > 0)
                    {
                        return new DayTariffForm(tariff.DayList, dayprofile, ntariffs, activecalendar.oBis);
                    }
                    else
                    {
                        return new DayTariffForm(tariff.DayList, dayprofile, activecalendar.oBis);
                    }
                }
                else
                {
                    return new DayTariffForm(tariff.DayList, dayprofile, "");
                }
            }
            return null;
        }
        /// <summary>
        /// The edit and delete buttons are enabled together, only while a row is selected and only
        /// for the passive tariff; with the active tariff selected their state is left unchanged.
        /// </summary>
        private void lv_daytariff_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (cb_seltariff.SelectedIndex == 1)
            {
                btn_dayacpt.Enabled = lv_daytariff.SelectedIndices.Count > 0;
                btn_daydel.Enabled = btn_dayacpt.Enabled;
            }
        }
        /// <summary>
        /// create_time 2011-8-2 14:44
        /// </summary>
        private void btn_dayacpt_Click(object sender, EventArgs e)
        {
            //accept
            if (cb_seltariff.SelectedIndex == 1)
            {
                if (activecalendar != null)
                {
                    if (lv_daytariff.SelectedIndices.Count > 0)
                    {
                        Cursor.Current = Cursors.WaitCursor;
                        try
                        {
                            // Edits the first selected row's day profile in place (IsNew is
                            // false), so cancelling the dialog keeps the row.
                            ListViewItem item = lv_daytariff.Items[lv_daytariff.SelectedIndices[0]];
                            DayProfile dayprofile = (DayProfile)item.Tag;
                            ShowDayTariffDialog(activecalendar.PassiveTariff, item, dayprofile, false);
                            bEditPassiveTariff = true;
                        }
                        catch (Exception ex)
                        {
                            ShowStatusText(ex.Message, en_state.en_error);
                        }
                        finally
                        {
                            Cursor.Current = Cursors.Default;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// create_time 2011-8-2 14:45
        /// </summary>
        private void ShowTariffDialog(ListView lv_daytariff,ListViewItem item)
        {
            // Opens the dialog on the list view and row, and redraws the row only when the user
            // confirms.
            DayTariffForm dialog = new DayTariffForm(lv_daytariff,item);
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                FillListItem(item);
            }
        }
        /// <summary>
        /// create_time 2011-8-10 17:59
        /// </summary>
        /// <param name="item"></param>
        private void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                if (item.Tag != null)
                {
                    DayProfile dayprofile = (DayProfile)item.Tag;

                    // The row is rebuilt from its tag: the first column shows the day ID, then one
                    // column per schedule action in schedule order.
                    item.SubItems.Clear();
                    item.Text = dayprofile.Id.ToString();
                    if (dayprofile.Schedule != null)
                    {
                        // The loop counts from 1 but reads index i - 1, so every action from the
                        // first to the last is added.
                        for (int i = 1; i <= dayprofile.Schedule.Count; i++)
                        {
                            DayProfileAction action = dayprofile.Schedule[i - 1];
                            item.SubItems.Add(GetDayTariffActionString(action));
                        }
                    }
                }
            }
        }

        protected virtual string GetDayTariffActionString(DayProfileAction action)
        {
            // The low byte of scriptSelector is the tariff number after "T". For start 8:05 and
            // selector 0x0203 the text is "8:5 T3"; minutes are not zero-padded.
            string result = action.StartTime.Hour + ":" + action.StartTime.Minute + " T" + (action.scriptSelector & 0xFF);

            if (Global.IsBeryl06Version)
            {
                // Beryl06 builds replace the whole text: low byte values 1 to 8 become letters A
                // to H (3 gives "Rate C"), and any other value leaves a blank after "Rate".
                int _tariff = (action.scriptSelector & 0xFF);
                string tariff = " ";
                switch (_tariff)
                {
                    case 1: tariff = "A"; break;
                    case 2: tariff = "B"; break;
                    case 3: tariff = "C"; break;
                    case 4: tariff = "D"; break;
                    case 5: tariff = "E"; break;
                    case 6: tariff = "F"; break;
                    case 7: tariff = "G"; break;
                    case 8: tariff = "H"; break;
                    default: break;
                }
                result = action.StartTime.Hour + ":" + action.StartTime.Minute + " Rate " + tariff;
                return result;
            }

            if (!Global.IsIvoryVersion)
            {
                // && binds tighter than ||, so the short form is returned for Opal meters of
                // DoryHK subtype, or for any Deer build. Ivory builds skip this check.
                if (Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_DoryHK || Global.IsDeerVersion)
                    return result;
            }

            switch (Global.metertype)
            {
                case EN_MeterType.Mt_DiB:
                    {
                        if ((Global.meterSubType == EN_MeterSubType.ms_DiB) ||
                            (Global.meterSubType == EN_MeterSubType.ms_Diamond)
                            )
                        {
                            // The high byte of scriptSelector is added after "M"; with selector
                            // 0x0203 this makes "8:5 T3 M2". DiB meters get it only for the DiB
                            // and Diamond subtypes.
                            result += " M" + ((action.scriptSelector & 0xFF00) >> 8);
                        }

                        break;
                    }
                case EN_MeterType.Mt_India:
                case EN_MeterType.Mt_Opal:
                    {
                        result += " M" + ((action.scriptSelector & 0xFF00) >> 8);
                        break;
                    }
            }
            return result;
        }

        /// <summary>
        /// create_time 2011-8-2 14:45
        /// </summary>
        private void btn_daydel_Click(object sender, EventArgs e)
        {

            if (cb_seltariff.SelectedIndex == 1)
            {
                if (activecalendar != null)
                {
                    if (lv_daytariff.SelectedIndices.Count > 0)
                    {
                        // Confirmation comes first; the checks below can then still refuse or ask
                        // again.
                        if (!Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
                            return;
                        ListViewItem item = lv_daytariff.Items[lv_daytariff.SelectedIndices[0]];
                        DayProfile dayprofile = (DayProfile)item.Tag;
                        // A day ID still used by the passive week or season tables blocks the
                        // delete outright.
                        if (activecalendar.PassiveIsUseDayID(dayprofile))
                        {
                            DialogForm.Msg("The Day ID has been used!");
                            return;
                        }
                        // Use by the holiday list only warns, so the user may delete a day ID that
                        // holidays still point to.
                        if (activecalendar.HolidayIsUseDayID(dayprofile))
                        {
                            if (!Global.GetAnswered(Const.S_Warn, "The Day ID has been used by Holiday list,\r\n" +
                                "Are you sure to delete the item?", "Yes", "No"))
                                return;
                        }
                        activecalendar.RemovePassiveDayProfile(dayprofile);
                        lv_daytariff.Items.Remove(item);

                        // The weekday combos are rebuilt from the calendar's passive day list so
                        // the deleted ID can no longer be picked.
                        RefreshDayIDCombox(activecalendar.GetPassiveDayList());

                        bEditPassiveTariff = true;
                    }
                }
            }
        }
        #endregion

        #region week tariff
        /// <summary>
        /// Gives all seven weekday combo boxes the same list of day IDs.
        /// </summary>
        private void RefreshDayIDCombox(List<DayProfile> daylist)
        {
            RefreshDayIDCombox(daylist, cb_w1);
            RefreshDayIDCombox(daylist, cb_w2);
            RefreshDayIDCombox(daylist, cb_w3);
            RefreshDayIDCombox(daylist, cb_w4);
            RefreshDayIDCombox(daylist, cb_w5);
            RefreshDayIDCombox(daylist, cb_w6);
            RefreshDayIDCombox(daylist, cb_w7);
        }

        /// <summary>
        /// A null list or combo leaves the combo untouched; otherwise its items are replaced by the
        /// day IDs as text, in list order, duplicates included.
        /// </summary>
        protected void RefreshDayIDCombox(List<DayProfile> daylist, ComboBox cb)
        {
            if (cb != null && daylist != null)
            {
                cb.Items.Clear();
                foreach (DayProfile dp in daylist)
                {
                    cb.Items.Add(dp.Id.ToString());
                }
            }
        }

        #endregion

        #region ComboBox Change
        /// <summary>
        /// create_time 2011-8-2 14:46
        /// </summary>
        private void FillDayTariff(TariffClass tariff)
        {
            if (tariff != null)
            {
                // Rows without a tag are skipped, so the new day list follows the list view's
                // display order.
                List<DayProfile> daylist = new List<DayProfile>();
                foreach (ListViewItem item in lv_daytariff.Items)
                {
                    if (item.Tag != null)
                    {
                        DayProfile dayprofile = (DayProfile)item.Tag;
                        daylist.Add(dayprofile);
                    }
                }
                // The tariff's day list is replaced by a new list, not merged with the old one.
                tariff.DayList = daylist;
            }
        }
        #endregion

        /// <summary>
        /// create_time 2011-8-2 14:55
        /// </summary>
        private void cb_seltariff_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The controls are enabled for the new selector first, then the matching tariff is
            // loaded into them; btn_read_Click also calls this to refresh the screen.
            MakeComponetsEnable();
            LoadTariff();
        }
    }
}
