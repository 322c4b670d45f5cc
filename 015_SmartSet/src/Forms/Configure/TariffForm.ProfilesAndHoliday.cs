/*
 * Handles the tariff form's day, week, season and holiday actions on the calendar held in
 * activecalendar: reading from the meter through dlmsoper, editing locally, and sending back.
 * Reads work on the active or passive tariff chosen in cb_seltariff (index 0 or 1). Adding,
 * accepting, deleting and sending are allowed only for the passive tariff (index 1). Each edit
 * updates both the calendar's passive lists and the ListView rows, whose Tag holds the profile
 * object, and sets bEditPassiveTariff. When Global.IsTariffUseBCDCode is set, day Ids are turned
 * into BCD before sending and back to decimal after reading.
 */
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Usercontrol;
namespace SmartSet.Forms.Configure
{
    public partial class TariffForm : BasicForm
    {
        /// <summary>
        /// 初始化控件有效状态
        /// </summary>
        protected virtual void MakeComponetsEnable()
        {
            // Every edit and send button below is tied to index 1 of cb_seltariff, the passive
            // tariff. With index 0 (active) selected they are all disabled. The read buttons are
            // not touched here, so reading stays possible for both tariffs.
            btn_daynew.Enabled = cb_seltariff.SelectedIndex == 1;  //Added a new day profile
            btn_dayacpt.Enabled = cb_seltariff.SelectedIndex == 1;  //Apply... Day Tariff
            btn_daydel.Enabled = cb_seltariff.SelectedIndex == 1;   //Delete...Day Tariff
            btn_setday.Enabled = cb_seltariff.SelectedIndex == 1;   //Apply Day Tariff

            btn_weeknew.Enabled = cb_seltariff.SelectedIndex == 1;  //Added a new Week profile
            btn_weekacpt.Enabled = cb_seltariff.SelectedIndex == 1;  //Apply... Week Tariff
            btn_weekdel.Enabled = cb_seltariff.SelectedIndex == 1;  //Delete...Week Tariff
            btn_setweek.Enabled = cb_seltariff.SelectedIndex == 1;  //Apply Week Tariff

            btn_seasonnew.Enabled = cb_seltariff.SelectedIndex == 1;  //Added a new Season profile
            btn_seasonacpt.Enabled = cb_seltariff.SelectedIndex == 1;  //Apply... Season Tariff
            btn_seasondel.Enabled = cb_seltariff.SelectedIndex == 1;   //Delete...Season Tariff
            btn_setseason.Enabled = cb_seltariff.SelectedIndex == 1;   //Apply Season Tariff

            // The activation-time panel also needs the form to be in ForServer mode. Other show
            // types keep it disabled even when the passive tariff is selected.
            pnl_acttime.Enabled = iShowType == EN_ShowType.ForServer && cb_seltariff.SelectedIndex == 1;  //Apply Calendar

            // Sending the whole calendar needs more than the passive selection. activecalendar
            // must also exist and report HasRead, so Set stays off until that flag is true.
            btn_Set.Enabled = cb_seltariff.SelectedIndex == 1 && activecalendar != null && activecalendar.HasRead;
            btn_load.Enabled = cb_seltariff.SelectedIndex == 1;
        }

        #region 设置当前Active/Passive 的Day/Week/Season Profile
        /// <summary>
        /// 设置日类别
        /// </summary>
        private void btn_setday_Click(object sender, EventArgs e)
        {
            // Only the passive tariff is ever sent. With the active tariff selected, or no
            // calendar loaded, the click does nothing.
            if ((cb_seltariff.SelectedIndex == 1) && activecalendar != null)
            {
                // origDayList stays null unless the BCD branch swaps the day list. The finally
                // block uses this to know whether anything must be put back.
                List<DayProfile> origDayList = null;
                try
                {
                    if (Global.IsTariffUseBCDCode)
                    {
                        List<DayProfile> daylist = new List<DayProfile>();
                        // Each Id's decimal text is reread as hexadecimal, which yields its BCD
                        // byte: Id 12 becomes "12" and then 0x12 (18). An Id of 100 or more gives
                        // a value above 0xFF ("100" is 256), so Convert.ToByte throws. The catch
                        // below shows that message, and the calendar's list has not been replaced
                        // at that point.
                        for (int i = 0; i < activecalendar.PassiveTariff.DayList.Count; i++)
                        {
                            DayProfile day = new DayProfile();

                            string sDayID = activecalendar.PassiveTariff.DayList[i].Id.ToString();
                            day.Id = System.Convert.ToByte(sDayID, 16);

                            day.Schedule = activecalendar.PassiveTariff.DayList[i].Schedule;
                            daylist.Add(day);
                        }
                        // The whole list is replaced for sending; the decimal Ids are put back
                        // afterwards unless the bin-file menu sends the list later.
                        origDayList = new List<DayProfile>(activecalendar.PassiveTariff.DayList);
                        activecalendar.PassiveTariff.DayList = daylist;
                    }

                    if (this.IsShowSaveToBinFile_9_DayProfileTblePassive)
                    {
                        // With the bin-file option on, nothing is sent here. A context menu opens
                        // at the button's right edge, 5 pixels down, and the list keeps its BCD
                        // Ids.
                        this.cmsSetOption_9_DayProfileTblePassive.Show(sender as Button, (sender as Button).Size.Width, 5);
                    }
                    else
                    {
                        if (SetDayTariff(activecalendar.PassiveTariff))
                        {
                            ShowStatusText(Const.S_SetDayTarSucc);
                        }
                        else
                        {
                            // SetDayTariff returns false without calling the meter when the list
                            // is empty and empty day tariffs are not allowed. That case therefore
                            // gets its own "count is 0" text instead of the DLMS error message.
                            if (activecalendar.PassiveTariff.DayList.Count == 0)
                            {
                                ShowStatusText(Const.S_SetDayTarFail + ":" + "count is 0", en_state.en_error);
                            }
                            else
                            {
                                ShowStatusText(Const.S_SetDayTarFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            }
                        }
                    }
                }
                catch (Exception ee)
                {
                    ShowStatusText(ee.Message);
                }
                finally
                {
                    // After a direct send the decimal list goes back into the calendar, whether
                    // the send succeeded, failed or threw. Skipping this would leave BCD Ids in
                    // the passive tariff, and a second send would encode them again.
                    if (origDayList != null && !this.IsShowSaveToBinFile_9_DayProfileTblePassive)
                    {
                        activecalendar.PassiveTariff.DayList = origDayList;
                    }
                }
            }
        }
        /// <summary>
        /// 下载Day
        /// </summary>
        /// <param name="tariff"></param>        /// 
        /// <returns></returns>
        private bool SetDayTariff(TariffClass tariff, bool IsDoSaveToBinFile = false)
        {
            // A null tariff returns false. An empty day list also returns false, unless
            // Global.Get_FormInitParam_bCanSetNullDayTariff allows it. Otherwise the call and the
            // IsDoSaveToBinFile flag go to TariffClass.SetDayTariff, whose result is returned.
            if (tariff != null)
            {
                if (tariff.DayList.Count == 0 && !Global.Get_FormInitParam_bCanSetNullDayTariff())
                {
                    return false;
                }
                return tariff.SetDayTariff(dlmsoper, IsDoSaveToBinFile);
            }
            return false;
        }
        /// <summary>
        /// 更新Active/Passive Day Profile
        /// </summary>
        private void btn_readday_Click(object sender, EventArgs e)
        {
            // The tariff comes from cb_seltariff. With any index other than 0 or 1, tariff stays
            // null and nothing is read.
            if (activecalendar == null) return;

            TariffClass tariff = null;
            if (cb_seltariff.SelectedIndex == 0)    //Active Tariff
            {
                tariff = activecalendar.ActiveTariff;
            }
            else if (cb_seltariff.SelectedIndex == 1)   //Passive tariff
            {
                tariff = activecalendar.PassiveTariff;
            }

            if (tariff != null)
            {
                // The splash screen covers the whole read. It is closed in finally, so an
                // exception from the reader or the view fill cannot leave it open.
                Splasher.Show();
                Splasher.Status = Const.S_Reading;
                try
                {
                    if (ReadDayTariff(tariff))
                    {
                        // This undoes the BCD coding used when sending: high nibble times ten plus
                        // low nibble. 0x12 (18) becomes 1*10+2 = 12. A byte such as 0x1A (26)
                        // gives 1*10+10 = 20. The list is rebuilt from new DayProfile objects and
                        // replaces tariff.DayList.
                        if (Global.IsTariffUseBCDCode)
                        {
                            List<DayProfile> daylist = new List<DayProfile>();
                            for (int i = 0; i < tariff.DayList.Count; i++)
                            {
                                DayProfile day = new DayProfile()
                                {
                                    Id = Convert.ToByte(((tariff.DayList[i].Id / 16) * 10 + tariff.DayList[i].Id % 16)),
                                    Schedule = tariff.DayList[i].Schedule
                                };
                                daylist.Add(day);
                            }
                            tariff.DayList = daylist;
                        }
                        ShowStatusText(Const.S_ReadDayTarSucc, en_state.en_normal);
                        // The view and the day-ID combos are filled only after the conversion, so
                        // they show decimal Ids. cb_day is refreshed only when the active tariff
                        // was read.
                        FillDayView(tariff);
                        //将Day列表导入到星期下拉列表之中
                        RefreshDayIDCombox(tariff.DayList);
                        if (cb_seltariff.SelectedIndex == 0) RefreshDayIDCombox(tariff.DayList, this.cb_day);
                    }
                    else
                    {
                        // A failed day read shows only the fixed failure text. Unlike the week
                        // read, it does not append the DLMS error message.
                        ShowStatusText(Const.S_ReadDayTarFail, en_state.en_error);
                    }
                }
                catch (Exception ee)
                {
                    ShowStatusText(ee.Message, en_state.en_error);
                }
                finally
                {
                    Splasher.Close();
                }
            }
        }
        /// <summary>
        /// 下载当前Tariffflg属性 Day
        /// </summary>
        /// <param name="tariff"></param>
        /// <returns></returns>
        private bool ReadDayTariff(TariffClass tariff)
        {
            // Null gives false. Otherwise TariffClass.GetDayTariff reads through dlmsoper and its
            // result is returned unchanged.
            if (tariff != null)
            {
                return tariff.GetDayTariff(dlmsoper);
            }
            return false;
        }
        /// <summary>
        /// 增加一个星期类别至passive
        /// </summary>
        private void btn_weeknew_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the work with the clicked button and this form.
            // End sits in finally, so it runs even when NewWeekPrfile throws.
            Global.Start(sender as Button, this);
            try
            {
                NewWeekPrfile();
            }
            catch (Exception ee)
            {
                ShowStatusText(ee.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        /// <summary>
        /// 新增加一个星期Profile
        /// </summary>
        protected virtual void NewWeekPrfile()
        {
            // All three conditions must hold: the passive tariff is selected, a calendar is
            // loaded, and the editors pass CheckWeekValid. CheckWeekValid runs last, so its
            // dialogs appear only when the first two conditions hold.
            if (cb_seltariff.SelectedIndex == 1 && activecalendar != null && CheckWeekValid())
            {
                // Eight rows in lv_week is the limit. With eight already listed, a ninth is
                // refused. The count comes from the list view, not from the calendar.
                if (lv_week.Items.Count >= 8)
                {
                    DialogForm.Msg("Week profile count can't exceed " + 8.ToString());
                    return;
                }
                // The new name comes from the calendar, not from tb_weekname. An empty result ends
                // the call with nothing added and bEditPassiveTariff unchanged.
                string weekname = activecalendar.GetPassiveWeekName();
                if (weekname == string.Empty) return;
                NewWeekProfileItem(weekname);
                bEditPassiveTariff = true;
            }
        }
        /// <summary>
        /// wp goes both to AddPassiveWeekProfile and into the new row's Tag. The accept and delete
        /// handlers later find the calendar entry from that Tag. Day Ids are read from cb_w1 to
        /// cb_w7 (Monday to Sunday) through GetComboxValue. cb_week is then rebuilt from the
        /// calendar's passive week list, so seasons can choose the new week.
        /// </summary>
        protected void NewWeekProfileItem(string weekname)
        {
            if (activecalendar != null)
            {
                WeekProfile wp = new WeekProfile();
                // Names are stored in the form returned by GetTariffWeekSeasonName(..., false) and
                // displayed with the true variant. This pairing is used throughout the file.
                wp.Name = Global.GetTariffWeekSeasonName(weekname, false);
                wp.Monday = GetComboxValue(cb_w1);
                wp.Tuesday = GetComboxValue(cb_w2);
                wp.Wednesday = GetComboxValue(cb_w3);
                wp.Thursday = GetComboxValue(cb_w4);
                wp.Friday = GetComboxValue(cb_w5);
                wp.Saturday = GetComboxValue(cb_w6);
                wp.Sunday = GetComboxValue(cb_w7);
                activecalendar.AddPassiveWeekProfile(wp);

                ListViewItem li = new ListViewItem();
                li.Tag = wp;
                this.lv_week.Items.Add(li);
                //显示控件的tag之中的信息
                FillWeekListItem(li);
                //将Week列表导入到列表之中
                RefreshWeekCombox(activecalendar.GetPassiveWeekList());
            }
        }
        /// <summary>
        /// 刷新星期类别名称列表
        /// </summary>
        /// <param name="list"></param>
        private void RefreshWeekCombox(List<WeekProfile> list)
        {
            RefreshWeekCombox(this.cb_week, list);
        }
        /// <summary>
        /// 刷新星期类别名称列表
        /// </summary>
        /// <param name="cb"></param>
        /// <param name="list"></param>
        private void RefreshWeekCombox(ComboBox cb, List<WeekProfile> list)
        {
            // A null combo or null list leaves the combo untouched. Otherwise the items are
            // cleared and rebuilt in list order using display names, so combo index i matches list
            // entry i.
            if (cb != null && list != null)
            {
                cb.Items.Clear();
                foreach (WeekProfile wp in list)
                {
                    cb.Items.Add(Global.GetTariffWeekSeasonName(wp.Name, true));
                }
            }
        }
        /// <summary>
        /// 获取cb的值
        /// </summary>
        /// <param name="cb"></param>
        /// <returns></returns>
        byte GetComboxValue(ComboBox cb)
        {
            // The result depends on cb.Text, not the selected item. Empty text gives 0 and text
            // from "0" to "255" gives that byte. Anything else gives 0xFF plus a status message:
            // "300" overflows and "ab" is not a number.
            byte day = 0xff;    //index out of range
            try
            {
                if (String.IsNullOrEmpty(cb.Text)) //null
                {
                    day = 0;
                }
                else
                {
                    day = Convert.ToByte(cb.Text);
                }
            }
            catch (Exception ee) { ShowStatusText(ee.Message); }
            return day;
        }
        /// <summary>
        /// 检测当前星期profile是否准备好
        /// </summary>
        /// <returns></returns>
        protected bool CheckWeekValid()
        {
            // Empty or non-numeric text is refused with the same range message.
            if (Global.ProjectVersion == "Camel")
            {
                ushort weekNo;
                // A TryParse failure short-circuits the range test. "42" passes, while "100" and
                // "-1" are refused with the same dialog.
                if (!UInt16.TryParse(tb_weekname.Text, out weekNo) || weekNo > 99)
                {
                    DialogForm.Msg("Weekname:0 - 99");
                    return false;
                }
            }
            // For these two builds the name only has to be non-blank after trimming. This warning
            // goes to the status bar rather than a dialog, and focus moves to the name box.
            if (Global.IsRoseVersion_Custom || Global.IsBeryl06Version)
            {
                if (this.tb_weekname.Text.Trim() == "")
                {
                    ShowStatusText("Week name must be filled!", en_state.en_error);
                    tb_weekname.Focus();
                    return false;
                }
            }
            // Days are checked from Monday to Sunday. The first combo with no selected item gets
            // the message and the focus, and the remaining days are not examined.
            if (cb_w1.SelectedIndex == -1)
            {
                DialogForm.Msg("The Day ID of Monday is invalid!");
                cb_w1.Focus();
                return false;
            }
            if (cb_w2.SelectedIndex == -1)
            {
                DialogForm.Msg("The Day ID of Tuesday is invalid!");
                cb_w2.Focus();
                return false;
            }
            if (cb_w3.SelectedIndex == -1)
            {
                DialogForm.Msg("The Day ID of Wednesday is invalid!");
                cb_w3.Focus();
                return false;
            }
            if (cb_w4.SelectedIndex == -1)
            {
                DialogForm.Msg("The Day ID of Thursday is invalid!");
                cb_w4.Focus();
                return false;
            }
            if (cb_w5.SelectedIndex == -1)
            {
                DialogForm.Msg("The Day ID of Friday is invalid!");
                cb_w5.Focus();
                return false;
            }
            if (cb_w6.SelectedIndex == -1)
            {
                DialogForm.Msg("The Day ID of Saturday is invalid!");
                cb_w6.Focus();
                return false;
            }
            if (cb_w7.SelectedIndex == -1)
            {
                DialogForm.Msg("The Day ID of Sunday is invalid!");
                cb_w7.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 接受当前的星期Profile
        /// </summary>
        private void btn_weekacpt_Click(object sender, EventArgs e)
        {
            // Every guard must hold, including CheckWeekValid. If several rows are selected, only
            // the first one is edited.
            if (lv_week.SelectedIndices.Count > 0 && cb_seltariff.SelectedIndex == 1 && activecalendar != null && CheckWeekValid())
            {
                ListViewItem li = lv_week.Items[lv_week.SelectedIndices[0]];
                if (li.Tag != null)
                {
                    WeekProfile wp = (WeekProfile)li.Tag;
                    string newWeekName = this.tb_weekname.Text.Trim();

                    // IndexOfPassiveWeekList returns -1 when the row's profile is not in the
                    // calendar's passive list. In that case nothing is changed and no message is
                    // shown.
                    int index = activecalendar.IndexOfPassiveWeekList(wp);
                    if (index != -1)
                    {

                        // The duplicate check receives the trimmed raw name and the row's own
                        // index. On a duplicate the method returns before any field of wp is
                        // touched.
                        if (activecalendar.IsPassiveUseWeekName(newWeekName, index))
                        {
                            DialogForm.Msg("Week name is existed");
                            return;
                        }
                        // wp is changed in place, written back with SetPassiveWeekItem at the same
                        // index, and left in the row's Tag. FillWeekListItem then redraws the row
                        // from it.
                        wp.Name = Global.GetTariffWeekSeasonName(newWeekName, false);
                        wp.Monday = GetComboxValue(cb_w1);
                        wp.Tuesday = GetComboxValue(cb_w2);
                        wp.Wednesday = GetComboxValue(cb_w3);
                        wp.Thursday = GetComboxValue(cb_w4);
                        wp.Friday = GetComboxValue(cb_w5);
                        wp.Saturday = GetComboxValue(cb_w6);
                        wp.Sunday = GetComboxValue(cb_w7);
                        activecalendar.SetPassiveWeekItem(index, wp);
                        li.Tag = wp;
                        FillWeekListItem(li);
                        //将Week列表导入到列表之中
                        RefreshWeekCombox(activecalendar.GetPassiveWeekList());
                        bEditPassiveTariff = true;
                    }
                }
            }
        }
        /// <summary>
        /// 删除当前的星期Profile
        /// </summary>
        private void btn_weekdel_Click(object sender, EventArgs e)
        {
            if (lv_week.SelectedIndices.Count > 0 && cb_seltariff.SelectedIndex == 1 && activecalendar != null)
            {
                ListViewItem li = lv_week.Items[lv_week.SelectedIndices[0]];
                if (li.Tag != null)
                {
                    // A week still named by any passive season cannot be deleted. That check runs
                    // before the confirmation, so in that case the user is not asked.
                    WeekProfile wp = (WeekProfile)li.Tag;

                    //检测当前Week是否已经被Season所使用
                    if (activecalendar.PassiveSeasonUseWeekName(wp.Name))
                    {
                        DialogForm.Msg(Lang.Get("Week") + "(" + Global.GetTariffWeekSeasonName(wp.Name, true) + ") " + Lang.Get("has been used in Season Tariff!"));
                        return;
                    }
                    if (!Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
                    {
                        return;
                    }
                    // Removal order is calendar, then list view, then cb_week. This way the combo
                    // mirrors the calendar after the delete.
                    activecalendar.RemovePassiveWeekProfile(wp);
                    lv_week.Items.Remove(li);
                    RefreshWeekCombox(activecalendar.GetPassiveWeekList());
                    bEditPassiveTariff = true;
                }
            }
        }
        /// <summary>
        /// 更新Active/Passive Week Profile
        /// </summary>
        private void btn_readweek_Click(object sender, EventArgs e)
        {
            // Tariff choice matches the day read. Week data is shown exactly as read; no BCD
            // conversion is applied here, unlike the day read.
            if (activecalendar == null) return;
            TariffClass tariff = null;
            if (cb_seltariff.SelectedIndex == 0)    //Active tariff
            {
                tariff = activecalendar.ActiveTariff;
            }
            else if (cb_seltariff.SelectedIndex == 1)   //Passive tariff
            {
                tariff = activecalendar.PassiveTariff;
            }
            if (tariff != null)
            {
                // This read uses Global.Start/End around the button instead of the splash screen
                // used by the day and season reads.
                Global.Start(sender as Button, this);
                try
                {
                    if (ReadWeekTariff(tariff))
                    {
                        ShowStatusText(Const.S_ReadWeekTarSucc);
                        FillWeekView(tariff);
                        // cb_week is filled straight from tariff.WeekList. After reading the
                        // active tariff, the combo therefore lists the active weeks.
                        RefreshWeekCombox(tariff.WeekList);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadWeekTarFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (Exception ee)
                {
                    ShowStatusText(ee.Message, en_state.en_error);
                }
                finally
                {
                    Global.End(sender as Button, this);
                }
            }
        }
        /// <summary>
        /// 更新星期Profile
        /// </summary>
        /// <param name="tariff"></param>
        /// <returns></returns>
        private bool ReadWeekTariff(TariffClass tariff)
        {
            if (tariff != null)
            {
                return tariff.GetWeekTariff(dlmsoper);
            }
            return false;
        }
        /// <summary>
        /// 发送星期类别
        /// </summary>
        private void btn_setweek_Click(object sender, EventArgs e)
        {
            if ((cb_seltariff.SelectedIndex == 1) && activecalendar != null)
            {
                try
                {
                    // Week sending follows the day pattern. The bin-file option shows a context
                    // menu under the button instead of sending. Otherwise the passive week list is
                    // sent, and the DLMS error text is appended on failure. Unlike day sending, an
                    // empty week list is not refused before the call.
                    if (this.IsShowSaveToBinFile_8_WeekProfileTablePassive)
                    {
                        this.cmsSetOption_8_WeekProfileTablePassive.Show(sender as Button, (sender as Button).Size.Width, 5);
                    }
                    else
                    {
                        if (SetWeekTariff(activecalendar.PassiveTariff))
                        {
                            ShowStatusText(Const.S_SetWeekSucc);
                        }
                        else
                        {
                            ShowStatusText(Const.S_SetWeekFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                }
                catch (Exception ee)
                {
                    ShowStatusText(ee.Message);
                }
            }
        }
        /// <summary>
        /// 下载当前tariffflg的week
        /// </summary>
        /// <param name="tariff"></param>
        /// <returns></returns>
        private bool SetWeekTariff(TariffClass tariff, bool IsDoSaveToBinFile = false)
        {
            // Null gives false. Otherwise TariffClass.SetWeekTariff does the work with dlmsoper
            // and the bin-file flag.
            if (tariff != null)
            {
                return tariff.SetWeekTariff(dlmsoper, IsDoSaveToBinFile);
            }
            return false;
        }
        /// <summary>
        /// 增加一个新的季节profile
        /// </summary>
        private void btn_seasonnew_Click(object sender, EventArgs e)
        {
            // As with adding a week, the button is bracketed by Global.Start/End, and any
            // exception is shown in the status bar.
            Global.Start(sender as Button, this);
            try
            {
                NewSeasonProfile();
            }
            catch (Exception ee)
            {
                ShowStatusText(ee.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        /// <summary>
        /// 新增一个季节profile
        /// </summary>
        protected virtual void NewSeasonProfile()
        {
            // Adding a season mirrors adding a week. It needs the passive tariff and a passing
            // CheckSeasonValid, allows at most eight rows in lv_season, takes the name from the
            // calendar, and reads the start from cdp_start through GetSeasonStart.
            if (cb_seltariff.SelectedIndex == 1 && activecalendar != null && CheckSeasonValid())
            {
                if (lv_season.Items.Count >= 8)
                {
                    DialogForm.Msg("Season profile num can't exceed " + 8.ToString());
                    return;
                }
                string seasonname = activecalendar.GetPassiveSeasonName();
                if (seasonname == string.Empty) return;
                // Adding does not call CheckSeasonMustIncrease. Only the accept handler below
                // checks the order of starts.
                CustomDateTime dt = GetSeasonStart();
                NewSeasonProfileItem(seasonname, dt);
                bEditPassiveTariff = true;
            }
        }
        /// <summary>
        /// 新增加季节Profile表项
        /// </summary>
        /// <param name="dt"></param>
        protected void NewSeasonProfileItem(string seasonname, CustomDateTime dt)
        {
            if (activecalendar != null)
            {
                // The season refers to its week by name: the trimmed cb_week text, converted for
                // storage. The profile object is passed to the calendar and kept in the new row's
                // Tag, as for weeks.
                SeasonProfile sp = new SeasonProfile();
                sp.Name = Global.GetTariffWeekSeasonName(seasonname, false);
                sp.StartTime = dt;
                sp.WeekProfileName = Global.GetTariffWeekSeasonName(this.cb_week.Text.Trim(), false);

                activecalendar.AddPassiveSeasonProfile(sp);
                ListViewItem li = new ListViewItem();
                li.Tag = sp;
                lv_season.Items.Add(li);
                FillSeasonListItem(li);
            }
        }
        /// <summary>
        /// 检测添加的季节开始时间是否合法
        /// </summary>
        /// <param name="dt"></param>
        /// <returns></returns>
        protected bool CheckSeasonMustIncrease(CustomDateTime dt, int preIndex = -1)
        {
            // Ordering is enforced only in the Ivory build. Other builds, and an empty list,
            // accept any start.
            if (Global.IsIvoryVersion == false)
            {
                return true;
            }
            if (this.lv_season.Items.Count == 0)
            {
                return true;
            }
            // By default the new start is compared with the last row's start. A preIndex of 0 or
            // more picks that row instead; the accept handler passes the row directly above the
            // one being edited.
            SeasonProfile item = (SeasonProfile)this.lv_season.Items[this.lv_season.Items.Count - 1].Tag;
            if (preIndex >= 0)
            {
                item = (SeasonProfile)this.lv_season.Items[preIndex].Tag;
            }

            // These month and day codes are special DLMS date values and cannot form a DateTime.
            // If either start uses one, only an exact duplicate of the whole date string is
            // refused.
            if ((item.StartTime.Month).Equals("FF", StringComparison.OrdinalIgnoreCase) ||
                 (item.StartTime.Dayofmonth).Equals("FF", StringComparison.OrdinalIgnoreCase) ||
                (item.StartTime.Dayofmonth).Equals("FE", StringComparison.OrdinalIgnoreCase) ||
                 (item.StartTime.Dayofmonth).Equals("FD", StringComparison.OrdinalIgnoreCase) ||

                (dt.Month).Equals("FF", StringComparison.OrdinalIgnoreCase) ||
                 (dt.Dayofmonth).Equals("FF", StringComparison.OrdinalIgnoreCase) ||
                   (dt.Dayofmonth).Equals("FE", StringComparison.OrdinalIgnoreCase) ||
                 (dt.Dayofmonth).Equals("FD", StringComparison.OrdinalIgnoreCase)
                )
            {
                if (item.StartTime.ToString() == dt.ToString())
                {
                    DialogForm.Msg("Current add season start is exists!");
                    cdp_start.Focus();
                    return false;
                }
                else
                {
                    return true;
                }
            }
            else
            {
                // Both dates use the same leap year, so only month and day are compared and a
                // start like 29 Feb is valid.
                DateTime dt1 = new DateTime(2000, System.Convert.ToInt32(item.StartTime.Month), Convert.ToInt32(item.StartTime.Dayofmonth));
                // Month and day strings are parsed as decimal ("04" gives 4). The new start must
                // be strictly later. Previous 03-01 with new 03-01 gives CompareTo 0 and is
                // refused. New 04-15 gives 1 and is accepted.
                DateTime dt2 = new DateTime(2000, System.Convert.ToInt32(dt.Month), Convert.ToInt32(dt.Dayofmonth));
                if (dt2.CompareTo(dt1) > 0)
                {
                    return true;
                }
                else
                {
                    DialogForm.Msg("Current add season start must larger than previous season start!");
                    cdp_start.Focus();
                    return false;
                }
            }

        }
        /// <summary>
        /// 检测当前像添加的季节表是否合法
        /// </summary>
        /// <returns></returns>
        protected virtual bool CheckSeasonValid()
        {
            // In the Camel build the season name must be at most 99. For every build, a month of
            // "FF" in cdp_start is refused; only the month is tested here. A week must also be
            // selected in cb_week.
            if (Global.ProjectVersion == "Camel")
            {
                if (Convert.ToUInt16(tb_seasonname.Text) > 99)
                {
                    DialogForm.Msg("Season Name:0 - 99");
                    return false;
                }
            }
            if (cdp_start.date.month == "FF")
            {
                DialogForm.Msg("Season start is invalid!");
                return false;
            }
            if (cb_week.SelectedIndex == -1)
            {
                DialogForm.Msg("Week name is invalid");
                cb_week.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// 接受当前的季节表项
        /// </summary>
        private void btn_seasonacpt_Click(object sender, EventArgs e)
        {
            // As with weeks, only the first selected row is edited, after CheckSeasonValid passes.
            // The calendar index comes from the object held in the row's Tag.
            if (lv_season.SelectedIndices.Count > 0 && cb_seltariff.SelectedIndex == 1 && activecalendar != null && CheckSeasonValid())
            {
                ListViewItem li = lv_season.Items[lv_season.SelectedIndices[0]];
                if (li.Tag != null)
                {
                    SeasonProfile sp = (SeasonProfile)li.Tag;
                    int index = activecalendar.IndexOfPassiveSeasonList(sp);
                    if (index != -1)
                    {
                        string newSeasonName = this.tb_seasonname.Text.Trim();
                        // PassiveSeasonNameExist receives the row's index and the trimmed new
                        // name. A duplicate ends the call with a dialog.
                        if (activecalendar.PassiveSeasonNameExist(index, newSeasonName))
                        {
                            DialogForm.Msg("Season name is existed");
                            return;
                        }
                        sp.Name = Global.GetTariffWeekSeasonName(newSeasonName, false);
                        CustomDateTime dt = GetSeasonStart();
                        // Row 0 has nothing above it, so only rows 1 and higher are checked, and
                        // only against the row directly above. Editing row 2 compares with row 1's
                        // start; the row below is never checked.
                        if (this.lv_season.SelectedIndices[0] > 0)
                        {
                            if (!CheckSeasonMustIncrease(dt, this.lv_season.SelectedIndices[0] - 1))
                            {
                                return;
                            }
                        }
                        // The new start and week name go into the same object, which is written
                        // back with SetPassiveSeasonItem and redrawn in its row.
                        sp.StartTime = dt;
                        sp.WeekProfileName = Global.GetTariffWeekSeasonName(cb_week.Text.Trim(), false);
                        activecalendar.SetPassiveSeasonItem(index, sp);
                        li.Tag = sp;
                        FillSeasonListItem(li);
                        bEditPassiveTariff = true;
                    }
                }
            }
        }
        /// <summary>
        /// 获取当前的Season Time
        /// </summary>
        /// <returns></returns>
        protected virtual CustomDateTime GetSeasonStart()
        {
            // Only month and day come from the picker, and the year is always "FFFF". Non-Ivory
            // builds fill the other four fields with "FF", Ivory builds with "00".
            CustDateTime dt = cdp_start.date;
            if (Global.IsIvoryVersion == false)
            {
                return new CustomDateTime("FFFF", dt.month, dt.dayofmonth, "FF", "FF", "FF", "FF");
            }
            else
            {
                return new CustomDateTime("FFFF", dt.month, dt.dayofmonth, "00", "00", "00", "00");
            }
        }
        /// <summary>
        /// 删除当前选择的季节表项并保存到passive tariff
        /// </summary>
        private void btn_seasondel_Click(object sender, EventArgs e)
        {
            if (lv_season.SelectedIndices.Count > 0 && cb_seltariff.SelectedIndex == 1 && activecalendar != null)
            {
                // The confirmation comes before the row is even read. Unlike week deletion, no
                // usage check is made; the season is removed from the calendar and then from the
                // list.
                if (!Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
                {
                    return;
                }
                ListViewItem li = lv_season.Items[lv_season.SelectedIndices[0]];
                if (li.Tag != null)
                {
                    SeasonProfile sp = (SeasonProfile)li.Tag;
                    activecalendar.RemovePassiveSeasonProfile(sp);
                    lv_season.Items.Remove(li);
                    bEditPassiveTariff = true;
                }
            }
        }
        /// <summary>
        /// read season
        /// </summary>
        private void btn_readseason_Click(object sender, EventArgs e)
        {
            // Tariff choice and splash handling match the day read. Seasons are shown exactly as
            // read, with no conversion.
            if (activecalendar == null) return;
            TariffClass tariff = null;
            if (cb_seltariff.SelectedIndex == 0)    //Active Tariff
            {
                tariff = activecalendar.ActiveTariff;
            }
            else if (cb_seltariff.SelectedIndex == 1)   //Passive tariff
            {
                tariff = activecalendar.PassiveTariff;
            }
            if (tariff != null)
            {
                Splasher.Show();
                Splasher.Status = Const.S_Reading;
                try
                {
                    if (ReadSeasonTariff(tariff))
                    {
                        ShowStatusText(Const.S_ReadSeaTarSucc, en_state.en_normal);
                        // FillSeasonView receives the tariff that was read, so with the active
                        // tariff selected the season list shows active seasons.
                        FillSeasonView(tariff);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadWeekTarFail, en_state.en_error);
                    }
                }
                catch (Exception ee)
                {
                    ShowStatusText(ee.Message, en_state.en_error);
                }
                finally
                {
                    Splasher.Close();
                }
            }
        }
        /// <summary>
        /// 读取tariff下的sesaon
        /// </summary>
        /// <param name="tariff"></param>
        /// <returns></returns>
        private bool ReadSeasonTariff(TariffClass tariff)
        {
            if (tariff != null)
            {
                return tariff.GetSeasonTariff(dlmsoper);
            }
            return false;
        }
        /// <summary>
        /// 下传Season Profile
        /// </summary>
        private void btn_setseason_Click(object sender, EventArgs e)
        {
            if ((cb_seltariff.SelectedIndex == 1) && activecalendar != null)
            {
                try
                {
                    // Season sending follows the week pattern, using the season bin-file option
                    // and its context menu.
                    if (this.IsShowSaveToBinFile_7_SeasonProfilePassive)
                    {
                        this.cmsSetOption_7_SeasonProfilePassive.Show(sender as Button, (sender as Button).Size.Width, 5);
                    }
                    else
                    {
                        if (SetSeasonTariff(activecalendar.PassiveTariff))
                        {
                            ShowStatusText(Const.S_SetSeaTarSucc);
                        }
                        else
                        {
                            ShowStatusText(Const.S_SetSeaTarFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        }
                    }
                }
                catch (Exception ee)
                {
                    ShowStatusText(ee.Message);
                }
            }
        }
        /// <summary>
        /// 下载当前tariffflg的season
        /// </summary>
        /// <param name="tariff"></param>
        /// <returns></returns>
        private bool SetSeasonTariff(TariffClass tariff, bool IsDoSaveToBinFile = false)
        {
            // Null gives false. Otherwise TariffClass.SetSeasonTariff sends the seasons, or
            // prepares them for the bin file when the flag is set.
            if (tariff != null)
            {
                return tariff.SetSeasonTariff(dlmsoper, IsDoSaveToBinFile);
            }
            return false;
        }
        #endregion

        /// <summary>
        /// 星期类别列表点击selectedIndexChanged事件
        /// </summary>
        private void lv_week_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Selection changes act only for the passive tariff. With the active tariff selected,
            // the editors and the accept/delete buttons are left as they were.
            if (cb_seltariff.SelectedIndex == 1)
            {
                if (lv_week.SelectedIndices.Count > 0)
                {
                    ListViewItem li = lv_week.Items[lv_week.SelectedIndices[0]];
                    ShowWeekItemContent(li);
                }
                // Accept and Delete are enabled exactly when at least one row is selected, so
                // clearing the selection disables both.
                btn_weekacpt.Enabled = lv_week.SelectedIndices.Count > 0;
                btn_weekdel.Enabled = btn_weekacpt.Enabled;
            }
        }
        /// <summary>
        /// 将选中的星期资料放入到编辑控件
        /// </summary>
        /// <param name="item"></param>
        private void ShowWeekItemContent(ListViewItem item)
        {
            // Rows without a Tag are ignored. The name is converted for display, and each day Id
            // is written as decimal text into cb_w1 (Monday) to cb_w7 (Sunday), the reverse of
            // GetComboxValue.
            if (item == null || item.Tag == null) return;
            WeekProfile wp = (WeekProfile)item.Tag;
            tb_weekname.Text = Global.GetTariffWeekSeasonName(wp.Name, true);
            cb_w1.Text = wp.Monday.ToString();
            cb_w2.Text = wp.Tuesday.ToString();
            cb_w3.Text = wp.Wednesday.ToString();
            cb_w4.Text = wp.Thursday.ToString();
            cb_w5.Text = wp.Friday.ToString();
            cb_w6.Text = wp.Saturday.ToString();
            cb_w7.Text = wp.Sunday.ToString();
        }
        /// <summary>
        /// 选中SeasonProfile中的项
        /// </summary>
        private void lv_season_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Works like the week selection handler: it applies only to the passive tariff, loads
            // the first selected row, and ties Accept and Delete to having a selection.
            if (cb_seltariff.SelectedIndex == 1)
            {
                if (lv_season.SelectedIndices.Count > 0)
                {
                    ListViewItem li = lv_season.Items[lv_season.SelectedIndices[0]];
                    ShowSeasonItemContent(li);
                }
                btn_seasonacpt.Enabled = lv_season.SelectedIndices.Count > 0;
                btn_seasondel.Enabled = btn_seasonacpt.Enabled;
            }
        }
        /// <summary>
        /// 将选中的SeasonProfile资料显示到编辑控件
        /// </summary>
        /// <param name="item"></param>
        private void ShowSeasonItemContent(ListViewItem item)
        {
            // The name and week name are converted for display. The start is handed to the virtual
            // ShowSeasonStart so derived forms can show it differently.
            if (item == null || item.Tag == null || activecalendar == null)
                return;
            SeasonProfile sp = (SeasonProfile)item.Tag;
            this.tb_seasonname.Text = Global.GetTariffWeekSeasonName(sp.Name, true);
            ShowSeasonStart(sp);
            this.cb_week.Text = Global.GetTariffWeekSeasonName(sp.WeekProfileName, true);
        }
        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="seasonprofile"></param>
        protected virtual void ShowSeasonStart(SeasonProfile seasonprofile)
        {
            // Only the month and day of the stored start reach the picker. The other fields of
            // StartTime are not shown.
            CustDateTime dt = new CustDateTime();
            dt.month = seasonprofile.StartTime.Month;
            dt.dayofmonth = seasonprofile.StartTime.Dayofmonth;
            cdp_start.date = dt;
        }
        /// <summary>
        /// 按键快捷删除
        /// </summary>
        private void lv_daytariff_KeyDown(object sender, KeyEventArgs e)
        {
            // The Delete key reuses the day delete button's handler, passing null for its
            // EventArgs.
            if (e.KeyCode == Keys.Delete)
            {
                btn_daydel_Click(sender, null);
            }
        }
        /// <summary>
        /// 按键删除
        /// </summary>
        private void lv_week_KeyDown(object sender, KeyEventArgs e)
        {
            // Null EventArgs is passed here; btn_weekdel_Click never reads e, so it behaves as a
            // click on the button.
            if (e.KeyCode == Keys.Delete)
            {
                btn_weekdel_Click(sender, null);
            }
        }
        /// <summary>
        /// 按键删除
        /// </summary>
        private void lv_season_KeyDown(object sender, KeyEventArgs e)
        {
            // Null EventArgs is passed here; btn_seasondel_Click never reads e.
            if (e.KeyCode == Keys.Delete)
            {
                btn_seasondel_Click(sender, null);
            }
        }
        /// <summary>
        /// 加载Holiday
        /// </summary>
        private void btn_loadholiday_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // Only *.hol files are offered. If the dialog is cancelled, or no calendar is
                // loaded, nothing changes.
                OpenFileDialog ofd = new OpenFileDialog();
                ofd.Filter = "Holiday files (*.hol)|*.hol";
                if (ofd.ShowDialog() == DialogResult.OK && activecalendar != null)
                {
                    if (activecalendar.ImportHoliday(ofd.FileName))
                    {
                        // The view is reloaded from activecalendar.Holiday only after
                        // ImportHoliday reports success. A failed import leaves the shown table as
                        // it was.
                        LoadHoliday(activecalendar.Holiday);
                        ShowStatusText(Const.S_ImpHolSucc);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ImpHolFail);
                    }
                }
            }
            catch (Exception ee)
            {
                ShowStatusText(ee.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        /// <summary>
        /// 保存Holiday
        /// </summary>
        protected virtual void btn_saveHoliday_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // Exporting uses the calendar's Holiday data, and ExportHoliday chooses where it
                // goes. With no calendar loaded the click does nothing.
                if (activecalendar != null)
                {
                    ExportHoliday(activecalendar.Holiday);
                }
            }
            catch (Exception ee)
            {
                ShowStatusText(ee.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        /// <summary>
        /// 设置Holiday
        /// </summary>
        private void btn_setholiday_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // CheckHolidayValid must pass before anything is sent. bEditHoliday is cleared
                // after any send attempt that returns, success or failure. It is not cleared if
                // SetHoliday throws.
                if (activecalendar != null && CheckHolidayValid())
                {
                    if (activecalendar.SetHoliday(dlmsoper))
                    {
                        ShowStatusText(Const.S_SetHolidaySucc);
                    }
                    else
                    {
                        ShowStatusText(Const.S_SetHolidayFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                    bEditHoliday = false;
                }
            }
            catch (Exception ee)
            {
                ShowStatusText(ee.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        /// <summary>
        /// 检测当前的Holiday资料是否合法
        /// </summary>
        /// <returns></returns>
        private bool CheckHolidayValid()
        {
            // Sending is refused when the calendar's IsExistZeroHolidayIndex returns false; the
            // dialog then asks the user to add a holiday. With no calendar this check passes, but
            // the caller already requires one.
            if ((activecalendar != null && !activecalendar.IsExistZeroHolidayIndex()))
            {
                DialogForm.Msg("Holiday Index must start from 1. Please new a holiday.");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 读取Holiday
        /// </summary>
        private void btn_readholiday_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // A missing calendar also takes the failure branch, which appends the DLMS error
                // text. The view is filled from GetHolidaySepcDay, not from the Holiday property
                // used by import and export.
                if (activecalendar != null && activecalendar.GetHoliday(dlmsoper))
                {
                    FillHolidayView(activecalendar.GetHolidaySepcDay());
                    ShowStatusText(Const.S_ReadHolidaySucc);
                }
                else
                {
                    ShowStatusText(Const.S_ReadHolidayFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ee)
            {
                ShowStatusText(ee.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        /// <summary>
        /// 协议层退出
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing goes through the onDelagateClose delegate. When nothing is attached, the
            // button does nothing.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }
        /// <summary>
        /// 退出holiday
        /// </summary>
        private void btn_holexit_Click(object sender, EventArgs e)
        {
            // The holiday page's exit button shares the same close path.
            btn_exit_Click(sender, e);
        }
    }
}
