/*
 * Reads a configured list of meter objects one after another and writes what it gets into the
 * lvReadMeter list view. MultiRead walks multiReadClass.lstReadItem in order and picks a branch
 * from the item's lowercased sType. Each branch runs a fixed sequence of read calls on the object
 * stored in that item and passes every step's boolean result to ShowReadResultInfo. The form field
 * bStop is checked between steps, and dlmsOper is the connection object handed to the reads that
 * take one. Load-profile items also build a date range from acsSelectorCtrl and pass the returned
 * rows to ShowProfileList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using FarsiLibrary.Utils;


using AccessRight;


using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;
using SmartSet.Forms.Commands;
using SmartSet.Forms.ClassTemplate.Jade;

namespace SmartSet.Forms.ClassTemplate
{


    public partial class MultiReadForm:BasicForm
    {
        /// <summary>
        /// Runs the whole multi-item read on the UI thread, because every branch writes to
        /// lvReadMeter or reads acsSelectorCtrl. Items are handled strictly in list order, and
        /// within an item the steps run in the order written. A failed step is reported and the
        /// next step still runs, so one bad attribute does not end the item. Only bStop cuts a
        /// sequence short. Once it is set, every remaining item reaches an `if (bStop) continue;`
        /// before it reads anything, so the loop drains without further reads.
        /// </summary>
        private void MultiRead()
        {

            // When a worker thread calls this method, the same method is re-entered on the thread
            // that owns the form. The body below then never touches controls from the wrong
            // thread.
            if (this.InvokeRequired)
            {
                // Invoke is synchronous. The calling thread blocks until the complete read has
                // finished on the UI thread, and it returns only after that.
                this.Invoke(new MethodInvoker(() =>
                {
                    MultiRead();
                }));
                // Without this return, the worker thread would go on to run the loop a second
                // time, off the UI thread, once the marshalled call has finished.
                return;
            }

            // Holds the last result from the common-list branches. Each item.Read overwrites it,
            // and it does not change which branch runs or whether the loop continues.
            bool bResult = true;
            // Null list object, null list or zero items all lead to the single initialization
            // error at the end. The loop only runs when there is at least one item.
            if (multiReadClass != null && multiReadClass.lstReadItem != null
                 && multiReadClass.lstReadItem.Count > 0)
            {
                // One variable is shared across every step of every item and starts as true. Each
                // step normally overwrites it just before ShowReadResultInfo reads it.
                bool bRet = true;
                // Items run strictly in list order. An item that throws outside the try/catch
                // blocks below ends the whole method, and the later items are not read.
                foreach (Struct_ReadItemInfo structInfo in multiReadClass.lstReadItem)
                {
                    // Lets the form handle its waiting messages, so a Stop pressed during the read
                    // sets bStop before this item.
                    Application.DoEvents();
                    // Reset to null for each item. Only the load-profile branch assigns it.
                    LoadProfileExtend loadProfileEx = null;
                    // The match ignores case. For example, "TimeClock" and "timeclock" both reach
                    // the clock branch. A type string that matches no case falls to default and
                    // adds nothing to the view.
                    switch (structInfo.sType.ToLower())
                    {

                        // These three type names share one handling: daylight-saving, status, time
                        // and time-zone reads, followed by a decoded clock status.
                        case "clock":
                        case "timeclock":
                        case "clocknodaylight":
                            // Inside the switch, `continue` moves the foreach on to the next item.
                            // It skips the rest of this item, including the AutoResizeColumns call
                            // at the end of the case.
                            if (bStop) continue;
                            // The item name is written to lvReadMeter before any read, so the
                            // heading appears even if the object turns out to be missing.
                            ListViewAddTitle(structInfo.sName, lvReadMeter);


                            // When the item has no TimeClock object, no read is attempted. Only
                            // the "Initialized Error" message is shown, along with the item's name
                            // and type.
                            TimeClock clockClass = structInfo.timeClock;
                            if (clockClass != null)
                            {
                                if (bStop) continue;
                                // ReadDayLightSaving runs only if CheckRight_Attribute allows
                                // ST_Read for at least one of attributes 5, 6, 7 or 8 in lstRight.
                                // Otherwise the call is skipped, and the following
                                // ShowReadResultInfo reports the value bRet already holds.
                                if (Global.CheckRight_Attribute(clockClass.lstRight, 5, EN_ShowType.ST_Read)
                                            || Global.CheckRight_Attribute(clockClass.lstRight, 6, EN_ShowType.ST_Read)
                                            || Global.CheckRight_Attribute(clockClass.lstRight, 7, EN_ShowType.ST_Read)
                                            || Global.CheckRight_Attribute(clockClass.lstRight, 8, EN_ShowType.ST_Read))
                                {
                                    bRet = clockClass.ReadDayLightSaving(dlmsOper);
                                }
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadDayLightSaving");
                                if (bStop) continue;
                                // The four clock reads run in a fixed order, and each one is
                                // preceded by a stop check. A failure in one does not prevent the
                                // next.
                                bRet = clockClass.ReadStatus(dlmsOper);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadStatus");
                                if (bStop) continue;
                                bRet = clockClass.ReadTimeClock(dlmsOper);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadTimeClock");
                                if (bStop) continue;
                                bRet = clockClass.FillTimeZone(dlmsOper);
                                ShowReadResultInfo(bRet, structInfo.sName, "FillTimeZone");

                                // These three rows are written from whatever the clock object
                                // holds after the reads. They appear even when ReadTimeClock or
                                // FillTimeZone reported failure.
                                ListViewAddDetail("Date Time", Global.CustomDateTimeToDateTimeFormatString(clockClass.meterdatetime), lvReadMeter);
                                ListViewAddDetail("Week", clockClass.meterdatetime.Dayofweek, lvReadMeter);
                                ListViewAddDetail("Time Zone", clockClass.timezone.ToString(), lvReadMeter);
                                // The status arrives as a hex string. When it is null, no Status
                                // or daylight rows are added for this item.
                                string clock_status_or = clockClass.meterdatetime.ClockStatus_Or;
                                string clockStatus = string.Empty;
                                if (clock_status_or != null)
                                {
                                    try
                                    {
                                        // The string is parsed as base-16 into one byte. "A1"
                                        // gives 0xA1 = 1010 0001, which sets the 0x01, 0x20 and
                                        // 0x80 tests below but not 0x02. A non-hex string, or a
                                        // value above "FF", throws and lands in the catch.
                                        byte t = System.Convert.ToByte(clock_status_or, 16);
                                        if ((t & (byte)0x01) == 0x01)
                                            clockStatus = clockStatus + Const.S_InvalidValue + "  ";
                                        if ((t & (byte)0x02) == 0x02)
                                            clockStatus = clockStatus + Const.S_DoubtValue + "  ";
                                        if ((t & (byte)0x20) == 0x20)
                                            clockStatus = clockStatus + Const.S_HardRTCInvalid + "  ";

                                        // Bit 0x80 feeds two rows: it appends S_Daylightactiv to
                                        // the status text, and it also sets the separate "Is Day
                                        // Light Active" row.
                                        bool daylightactive = (t & (byte)0x80) == 0x80;
                                        if (daylightactive)

                                            clockStatus = clockStatus + Const.S_Daylightactiv + "  ";

                                        // Each set bit appends its label followed by two spaces.
                                        // If none of the four tested bits is set, for example "00"
                                        // or "04", the row reads "Normal" instead of being empty.
                                        if (string.IsNullOrEmpty(clockStatus))
                                            clockStatus = "Normal";

                                        ListViewAddDetail("Status", clockStatus, lvReadMeter);
                                        ListViewAddDetail("Is Day Light Active", (daylightactive ? "True" : "False"), lvReadMeter);
                                    }
                                    catch (Exception exc)
                                    {
                                        // A parse failure becomes an error message naming the
                                        // item. Neither the Status row nor the daylight row is
                                        // added, and the loop carries on with the next item.
                                        showInformation("Parse Error.(Read Item:" + structInfo.sName + "):" + exc.Message,
                                       en_state.en_error,
                                      2);


                                    }
                                }
                            }
                            else
                            {
                                // Raised when the item's TimeClock object is null. The item name
                                // and type are included so the configuration entry can be traced.
                                showInformation("Initialized Error.(Read Item Name:" + structInfo.sName + ",Type:" + structInfo.sType + ")",
                                                                  en_state.en_error,
                                                                  2);
                            }

                            // The columns are resized once per item, after all of its rows are in.
                            // A `continue` taken earlier in the case skips this step.
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // In this branch each data item is read with the unit flag false, and its
                        // unit-less result is displayed.
                        case "commonlist":
                        case "commonlistform":

                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);

                            CommonListClass commClass = structInfo.commonListClass;
                            if (commClass != null)
                            {
                                // Each data item is read and displayed in turn. A stop breaks only
                                // this inner loop: the columns are still resized, and the outer
                                // loop then skips every later item at its own stop check.
                                foreach (DataItem item in commClass.dataItemList)
                                {
                                    if (bStop)
                                        break;
                                    // The second argument is false here and true in the with-unit
                                    // branch. The display takes ResultNoUnit or Result to match.
                                    bResult = item.Read(dlmsOper, false);
                                    ShowReadResultInfo(bResult, structInfo.sName, item.Name + "(" + item.OBIS + ")");
                                    string result = item.ResultNoUnit;
                                    // The result for exactly these three OBIS strings is
                                    // reformatted by LayOutParseError. Every other OBIS string is
                                    // displayed as returned, except the one handled just below.
                                    if (item.OBIS == "0.0.97.98.10.255" || item.OBIS == "0.0.97.98.0.255" || item.OBIS == "0.0.97.97.0.255")
                                    {
                                        try
                                        {
                                            // A SystemException from the formatter does not stop
                                            // the loop. Its message takes the place of the value
                                            // in this item's row.
                                            result = Global.LayOutParseError(item.ResultNoUnit);
                                        }
                                        catch (System.SystemException exc)
                                        {
                                            result = exc.Message;
                                        }
                                    }
                                    else if (item.OBIS == "0.0.97.97.1.255")
                                    {
                                        try
                                        {
                                            // The same pattern applies to this single OBIS string:
                                            // it is formatted with LayoutParasRunning, and on a
                                            // SystemException the exception message is shown as
                                            // the value instead.
                                            result = Global.LayoutParasRunning(item.ResultNoUnit);

                                        }
                                        catch (System.SystemException exc)
                                        {
                                            result = exc.Message;
                                        }
                                    }
                                    // The row label pairs the item name with its OBIS code, for
                                    // example "Name(0.0.97.97.1.255)". Items with the same name
                                    // but different codes therefore stay distinguishable.
                                    ListViewAddDetail(item.Name + "(" + item.OBIS + ")", result, lvReadMeter);
                                }
                            }
                            else
                            {
                                showInformation("Initialized Error.(Read Item Name:" + structInfo.sName + ",Type:" + structInfo.sType + ")",
                                                                  en_state.en_error,
                                                                  2);
                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Three type names share this branch. Here each data item is read with the
                        // unit flag set and displayed with its unit.
                        case "readcommonlistwithunit":
                        case "readcommonlistwithunitform":
                        case "readcommonlistwithunitexform":
                            if (bStop) continue;
                            
                            ListViewAddTitle(structInfo.sName, lvReadMeter);

                            CommonListClass commClass1 = structInfo.commonListClass;
                            if (commClass1 != null)
                            {
                                foreach (DataItem item in commClass1.dataItemList)
                                {
                                    if (bStop)
                                        break;
                                    // True asks the read to include the unit. The row then shows
                                    // item.Result, not ResultNoUnit, and no OBIS-specific
                                    // formatting is applied.
                                    bResult = item.Read(dlmsOper, true);
                                    ShowReadResultInfo(bResult, structInfo.sName, item.Name + "(" + item.OBIS + ")");
                                    string result = item.Result;
                                    ListViewAddDetail(item.Name + "(" + item.OBIS + ")", result, lvReadMeter);
                                }
                            }
                            else
                            {
                                showInformation("Initialized Error.(Read Item Name:" + structInfo.sName + ",Type:" + structInfo.sType + ")",
                                                                  en_state.en_error,
                                                                  2);
                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Each extended register in the item's list is read. One row per register
                        // combines value, unit, status and capture time.
                        case "extendedregisterlistform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            // The list object is used without a null test. A stop breaks out of
                            // the register loop, and the later items are skipped at their own stop
                            // checks.
                            foreach (ExtendedRegisterClass item in structInfo.extendedRegisterListClass.extendedRegisterList)
                            {
                                if (bStop)
                                    break;
                                bRet = item.Read(dlmsOper);
                                // oBis is passed through Hex2OBISCode before being shown, so the
                                // label and the status message use the same converted code text.
                                ShowReadResultInfo(bRet, structInfo.sName, item.Name + "(" + SmartSet.Common.Common.Hex2OBISCode(item.oBis) + ")");
                                // All four fields go into one detail cell, separated by
                                // semicolons. The row is added after every read, whether it
                                // succeeded or not.
                                ListViewAddDetail(item.Name + "(" + SmartSet.Common.Common.Hex2OBISCode(item.oBis) + ")", "Value:" + item.Value.ToString() + ";"
                                                                                   + "  Unit:" + item.Unit + ";"
                                                                                   + " Status:" + item.Status + ";"
                                                                                   + " CaptureTime:" + Global.CustomDateTimeToDateTimeFormatString(item.CaptureTime),
                                                                                   lvReadMeter);
                            }
                            break;
                        // Each data object in the list is asked for its coordinate, and one row
                        // shows latitude and longitude.
                        case "gpscoordinatesform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);

                            List<DataClass> lstData = structInfo.dataListClass.dataList;
                            // A null data list moves on to the next item. The heading from
                            // ListViewAddTitle has already been added, and the column resize is
                            // skipped.
                            if (lstData == null) continue;
                            foreach (DataClass item in lstData)
                            {
                                if (bStop)
                                    break;
                                // GetGpsCoordinate is a separate call from the Get used by the
                                // event-log branch. Its result goes to ShowReadResultInfo like the
                                // other reads.
                                bRet = item.GetGpsCoordinate(dlmsOper);
                                ShowReadResultInfo(bRet, structInfo.sName, item.Name + "(" + SmartSet.Common.Common.Hex2OBISCode(item.oBis) + ")");

                                // item.Value is cast straight to GpsCoordinate. The coordinate row
                                // therefore relies on Value holding that type after the call.
                                Melsazo.DLMS.GpsCoordinate result = (Melsazo.DLMS.GpsCoordinate)item.Value;
                                ListViewAddDetail(item.Name + "(" + SmartSet.Common.Common.Hex2OBISCode(item.oBis) + ")", "Latitude:" + result.Latitude.ToString() + ";" + "  Longitude:" + result.Longitude.ToString(), lvReadMeter);
                            }
                            break;
                        // All thirteen type names share one load-profile routine: read the capture
                        // objects, read the entry count, then fetch rows for a time range.
                        case "loadprofilewithdescription":
                        case "loadprofileextend":
                        case "readloadprofilewithdescription":
                        case "readloadprofile":
                        case "loadprofilewithdescriptionnoresetnocapture":
                        case "loadprofilewithdescriptionnoresetshowcapture":
                        case "loadprofilewithdescriptionshowresetnocapture":
                        case "loadprofilewithdescriptioncombox":
                        case "readloadprofilewithdescriptionnoresetnocapture":
                        case "readloadprofilewithdescriptionnoresetshowcapture":
                        case "readloadprofilewithdescriptionshowresetnocapture":
                        case "readloadprofilewithdescriptionwithoutreset":
                        case "readloadprofilewithoutresetform":
                            if (bStop) continue;
                            // Unlike the other branches, this case does not call ListViewAddTitle.
                            // Output only comes from ShowProfileList or ShowReadResultInfo.
                            loadProfileEx = structInfo.LoadProfileEx;
                            if (loadProfileEx != null)
                            {
                                if (bStop) continue;
                                // The capture objects are read before the rows are requested.
                                // DefCaptureObjects, used later by ShowProfileList, belongs to the
                                // same loadProfileEx.
                                bRet = loadProfileEx.FillCaptureObject(dlmsOper, false);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadCaptureObj");
                                if (bStop) continue;
                                // ReadTotalEntry is given loadProfileEx.LoadProfile. The next line
                                // reads the count back from loadProfileEx.TotalEntry for the
                                // message.
                                bRet = Global.ReadTotalEntry(loadProfileEx.LoadProfile, dlmsOper);


                                ShowReadResultInfo(bRet, structInfo.sName, "ReadTotalEntry(Count:" + loadProfileEx.TotalEntry + ")");
                                if (bStop) continue;
                                // bSuccess stays false unless GetProfileList runs and returns
                                // true. Any other path ends in the failure message further down.
                                bool bSuccess = false;
                                showInformation("Read " + structInfo.sName + "......", en_state.en_normal, 2);
                                try
                                {
                                    // The flag is raised only around the profile read and always
                                    // cleared in the finally block. It is cleared even when an
                                    // exception is thrown or the time check leads to `continue`.
                                    Global.IsReadProfile = true;
                                    // Rows are requested only when the By-Time tab is selected.
                                    // With any other tab, bSuccess stays false and the item
                                    // reports the block-read failure.
                                    if (acsSelectorCtrl.tc_SelectAccess.SelectedTab == acsSelectorCtrl.tab_ByTime)
                                    {
                                        // An invalid range skips this item through `continue`. The
                                        // finally block still clears IsReadProfile and resets the
                                        // progress before the loop moves on.
                                        if (CheckTimeValid())
                                        {
                                            // These initial date strings are what is sent when
                                            // rb_total is checked, because the code below then
                                            // leaves every date part unchanged.
                                            string fromYear = "FFFF";
                                            string fromMonth = "FF";
                                            string fromDay = "FF";

                                            string toYear = "FFFF";
                                            string toMonth = "FF";
                                            string toDay = "FF";

                                            // The time bounds start at 0:0:0 and 23:59:59. In
                                            // total mode they stay at these values and cover a
                                            // whole day.
                                            string fromHour = "0";
                                            string fromMinute = "0";
                                            string fromSecond = "0";


                                            string toHour = "23";
                                            string toMinute = "59";
                                            string toSecond = "59";
                                            // With rb_total cleared, the date parts come from
                                            // fdp_from and fdp_to and the time parts from
                                            // dtp_TimeFrom and dtp_TimeTo.
                                            if (!acsSelectorCtrl.rb_total.Checked)
                                            {
                                                // The profile's calendar value decides how the
                                                // picked dates are expressed. 1 converts them to
                                                // Persian dates, and 0 or any other value uses the
                                                // DateTime fields directly.
                                                switch (loadProfileEx.calendar)
                                                {
                                                    case 1:
                                                        // PersianDateConverter turns the chosen DateTime
                                                        // into Persian year, month and day. The two ends of
                                                        // the range are converted separately.
                                                        PersianDate pFrom = PersianDateConverter.ToPersianDate(acsSelectorCtrl.fdp_from.SelectedDateTime);

                                                        fromYear = pFrom.Year.ToString();
                                                        fromMonth = pFrom.Month.ToString();
                                                        fromDay = pFrom.Day.ToString();

                                                        PersianDate pTo = PersianDateConverter.ToPersianDate(acsSelectorCtrl.fdp_to.SelectedDateTime);
                                                        toYear = pTo.Year.ToString();
                                                        toMonth = pTo.Month.ToString();
                                                        toDay = pTo.Day.ToString();
                                                        break;
                                                    case 0:
                                                    default:

                                                        // Gregorian parts are taken straight from
                                                        // SelectedDateTime. They are written without zero
                                                        // padding: 5 March becomes "3" and "5".
                                                        fromYear = acsSelectorCtrl.fdp_from.SelectedDateTime.Year.ToString();
                                                        fromMonth = acsSelectorCtrl.fdp_from.SelectedDateTime.Month.ToString();
                                                        fromDay = acsSelectorCtrl.fdp_from.SelectedDateTime.Day.ToString();

                                                        toYear = acsSelectorCtrl.fdp_to.SelectedDateTime.Year.ToString();
                                                        toMonth = acsSelectorCtrl.fdp_to.SelectedDateTime.Month.ToString();
                                                        toDay = acsSelectorCtrl.fdp_to.SelectedDateTime.Day.ToString();
                                                        break;
                                                }

                                                // The time parts come from the time pickers for both
                                                // calendars. They also have no padding, so 09:05:00
                                                // gives "9", "5" and "0".
                                                fromHour = acsSelectorCtrl.dtp_TimeFrom.Value.Hour.ToString();
                                                fromMinute = acsSelectorCtrl.dtp_TimeFrom.Value.Minute.ToString();
                                                fromSecond = acsSelectorCtrl.dtp_TimeFrom.Value.Second.ToString();

                                                toHour = acsSelectorCtrl.dtp_TimeTo.Value.Hour.ToString();
                                                toMinute = acsSelectorCtrl.dtp_TimeTo.Value.Minute.ToString();
                                                toSecond = acsSelectorCtrl.dtp_TimeTo.Value.Second.ToString();
                                            }
                                            // Both range ends are built from the same seven-part
                                            // layout, with the fourth argument fixed to "FF".
                                            Melsazo.DLMS.CustomDateTime fromvalue = new Melsazo.DLMS.CustomDateTime(fromYear, fromMonth, fromDay, "FF", fromHour, fromMinute, fromSecond);
                                            Melsazo.DLMS.CustomDateTime toValue = new Melsazo.DLMS.CustomDateTime(toYear, toMonth, toDay, "FF", toHour, toMinute, toSecond);
                                            // ClockStatus is changed only when the daylight
                                            // checkbox is both visible and checked. A hidden but
                                            // checked box leaves both ends unchanged.
                                            if (acsSelectorCtrl.ck_daylightactive.Visible && acsSelectorCtrl.ck_daylightactive.Checked)
                                            {
                                                fromvalue.ClockStatus = Global.GetClockStatus(fromvalue.ClockStatus, (byte)0x07, true);
                                                toValue.ClockStatus = Global.GetClockStatus(toValue.ClockStatus, (byte)0x07, true);
                                            }

                                            // Both range ends, null and the byte 2 are passed in.
                                            // On success, the rows are left in
                                            // loadProfileEx.profilelists for the code below.
                                            bSuccess = loadProfileEx.GetProfileList(dlmsOper, fromvalue, toValue, null, (byte)2);

                                        }
                                        else
                                        {
                                            // Reached when CheckTimeValid fails. The item gets no
                                            // result message; the finally block below still runs
                                            // before the next item.
                                            continue;
                                        }
                                    }
                                }
                                catch (System.Exception exc)
                                {
                                    // Any exception during the request goes to the status text.
                                    // bSuccess remains false, so the failure message below is
                                    // shown as well.
                                    ShowStatusText(exc.Message, en_state.en_error);
                                }
                                finally
                                {
                                    // The reset runs on every exit from the try block, so a later
                                    // item never starts with IsReadProfile still true or a stale
                                    // progress value.
                                    Global.IsReadProfile = false;
                                    UpdateProgress(0);
                                }
                                // There are three outcomes. Rows present go to ShowProfileList, an
                                // empty list gives a " Count:0" result, and a null list on success
                                // adds nothing.
                                if (bSuccess)
                                {
                                    if (loadProfileEx.profilelists != null)
                                    {
                                        if (loadProfileEx.profilelists.Count > 0)
                                        {
                                            // The rows are passed together with the capture
                                            // objects read at the start of this item and the item
                                            // itself.
                                            ShowProfileList(loadProfileEx.profilelists, loadProfileEx.DefCaptureObjects, structInfo, loadProfileEx);
                                        }
                                        else
                                        {
                                            ShowReadResultInfo(bSuccess, structInfo.sName, " Count:0");
                                        }
                                    }

                                }
                                else
                                {
                                    // The message appends the connection's ErrorMessage to the
                                    // block-read failure text, so the cause reported by dlmsOper
                                    // is shown.
                                    ShowReadResultInfo(bSuccess, structInfo.sName, Const.S_ReadBlockProfileFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage);
                                }



                            }
                            else
                            {
                                // Reached when the item carries no LoadProfileExtend object.
                                // Nothing is read for it.
                                showInformation("Initialized Error.(Read Item Name:" + structInfo.sName + ",Type:" + structInfo.sType + ")",
                                                                  en_state.en_error,
                                                                  2);
                            }
                            break;

                        // Four security attributes are read in turn. A row is added only when its
                        // read succeeded, so failures leave gaps rather than stale values.
                        case "securitysetupform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            SecuritySetupClass securitysetup = structInfo.securitySetup;
                            if (securitysetup != null)
                            {
                                if (bStop) continue;
                                // A policy row appears only after a successful read.
                                bRet = securitysetup.ReadSecurityPolicy(dlmsOper);
                                ShowReadResultInfo(bRet, structInfo.sName, "SecurityPolicy");
                                if (bRet)
                                {
                                    string value = "";
                                    // Policies 0 to 3 are shown with their number and a
                                    // description. Any other number is shown as bare digits; 5,
                                    // for example, shows as "5".
                                    switch (securitysetup.SecurityPolicy)
                                    {
                                        case 0:
                                            value = "(0)nothing";
                                            break;
                                        case 1:
                                            value = "(1)all messages to be authenticated";
                                            break;
                                        case 2:
                                            value = "(2)all messages to be encrypted";
                                            break;
                                        case 3:
                                            value = "(3)all messages to be authenticated and encrypted";
                                            break;
                                        default:
                                            value = securitysetup.SecurityPolicy.ToString();
                                            break;
                                    }
                                    ListViewAddDetail("Security Policy", value, lvReadMeter);
                                }
                                if (bStop) continue;
                                // Suite 0 has a fixed description; any other suite value is shown
                                // as its number.
                                bRet = securitysetup.ReadSecuritySuite(dlmsOper);
                                ShowReadResultInfo(bRet, structInfo.sName, "SecuritySuite");
                                if (bRet)
                                {
                                    string value = "";
                                    switch (securitysetup.SecuritySuite)
                                    {
                                        case 0:
                                            value = "(0)AES-GCM-128 for authenticated encryption and AES-128 for key wrapping";
                                            break;
                                        default:
                                            value = securitysetup.SecuritySuite.ToString();
                                            break;
                                    }
                                    ListViewAddDetail("Security Suite", value, lvReadMeter);
                                }
                                if (bStop) continue;
                                // The two system titles are shown exactly as held in
                                // ClientSystemTitle and ServerSystemTitle, with no reformatting in
                                // this method.
                                bRet = securitysetup.ReadClientSystemTitle(dlmsOper);
                                ShowReadResultInfo(bRet, structInfo.sName, "ClientSystemTitle");
                                if (bRet)
                                {
                                    ListViewAddDetail("Client System Title", securitysetup.ClientSystemTitle, lvReadMeter);
                                }
                                if (bStop) continue;
                                bRet = securitysetup.ReadServerSystemTitle(dlmsOper);
                                ShowReadResultInfo(bRet, structInfo.sName, "ServerSystemTitle");
                                if (bRet)
                                {
                                    ListViewAddDetail("Server System Title", securitysetup.ServerSystemTitle, lvReadMeter);
                                }

                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // The active calendar is read with ReadTariff, and LoadActiveCalendar
                        // fills the view only after a successful read.
                        case "tariffschedule":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);


                            ActiveCalendar calendartable = structInfo.activecalendar;
                            if (calendartable != null)
                            {
                                if (bStop) continue;
                                bRet = calendartable.ReadTariff(dlmsOper);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadTariff");
                                if (bRet)
                                {
                                    // Called only on success, so a failed read leaves just the
                                    // heading and the status message for this item.
                                    LoadActiveCalendar(calendartable);

                                }
                            }

                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // The holiday table is read with GetHoliday, and its spec_day_entry list
                        // goes to FillHolidayView on success.
                        case "holiday":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);

                            Holiday book = structInfo.holidayClass;
                            if (book != null)
                            {
                                if (bStop) continue;
                                bRet = book.GetHoliday(dlmsOper);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadHoliday");
                                if (bRet)
                                {
                                    FillHolidayView(book.spec_day_entry);

                                }
                            }

                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Three reads run, each followed by its own display call. A failed read
                        // skips only its own display; the next read still runs.
                        case "registeractivationform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);

                            RegisterActivationClass registerActivation = structInfo.registerActivationClass;
                            if (registerActivation != null)
                            {
                                if (bStop) continue;
                                // ReadRegisterAssignment and the two reads after it take the class
                                // object rather than dlmsOper. Only their boolean result is used
                                // in this method.
                                bRet = ReadRegisterAssignment(registerActivation);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadRegisterAssignment");
                                if (bRet)
                                {
                                    ShowRegisterAssignment(registerActivation);
                                }
                                if (bStop) continue;
                                bRet = ReadMaskList(registerActivation);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMaskList");
                                if (bRet)
                                {
                                    ShowMaskList(registerActivation);
                                }
                                if (bStop) continue;
                                bRet = ReadActiveMask(registerActivation);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadActiveMask");
                                if (bRet)
                                {
                                    ShowActiveMask(registerActivation);
                                }

                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Both script-table type names share one read followed by ShowScriptTable.
                        // There is no stop check between the item heading and the read.
                        case "scripttableform":
                        case "scripttableexform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);

                            ScriptTableClass scripttable = structInfo.scriptTableClass;
                            if (scripttable != null)
                            {
                                bRet = ReadScriptTable(scripttable);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadScriptTable");
                                if (bRet)
                                {
                                    ShowScriptTable(scripttable);
                                }
                            }

                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // The script, type and execution time are each read and then shown. The
                        // values displayed come from the ScriptType and ExecutedType properties
                        // and the object passed to ShowExecuteTime.
                        case "singleactionscheduleform":
                        case "singleactionscheduleshowweekform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);

                            SingleActionSchedule singleaction = structInfo.singleAction;
                            if (singleaction != null)
                            {
                                if (bStop) continue;
                                // FillInterfaceScriptType receives singleaction.ScriptType only
                                // after ReadScript succeeds. ReadType and ReadExecTime follow the
                                // same pattern.
                                bRet = ReadScript(singleaction);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadScript");

                                if (bRet)
                                {
                                    FillInterfaceScriptType(singleaction.ScriptType);
                                }
                                if (bStop) continue;
                                bRet = ReadType(singleaction);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadType");
                                if (bRet)
                                {
                                    FillInterfaceType(singleaction.ExecutedType);
                                }
                                if (bStop) continue;
                                bRet = ReadExecTime(singleaction);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadExecTime");

                                if (bRet)
                                {
                                    ShowExecuteTime(singleaction);
                                }

                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Ten limiter attributes are read in sequence. Here only the pass/fail
                        // result of each read is reported, and this method adds no detail rows of
                        // its own.
                        case "limiterform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);

                            LimiterClass limiter = structInfo.limiterClass;
                            if (limiter != null)
                            {
                                // The first read has no stop check of its own. It relies on the
                                // one at the top of the case.
                                bRet = ReadMonValue(limiter);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMonValue");
                                if (bStop) continue;
                                bRet = ReadThresholdActive(limiter);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadThresholdActive");
                                if (bStop) continue;
                                bRet = ReadThresholdNormal(limiter);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadThresholdNormal");
                                if (bStop) continue;
                                bRet = ReadThresholdEmergency(limiter);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadThresholdEmergency");
                                if (bStop) continue;
                                bRet = ReadMinOverThresholdDuration(limiter);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMinOverThresholdDuration");
                                if (bStop) continue;
                                bRet = ReadMinUnderThresholdDuration(limiter);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMinUnderThresholdDuration");
                                if (bStop) continue;
                                bRet = ReadEmergencyProfile(limiter);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadEmergencyProfile");
                                if (bStop) continue;
                                bRet = ReadEmergencyProfileGroupIDList(limiter);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadEmergencyProfileGroupIDList");
                                if (bStop) continue;
                                bRet = ReadEmergencyProfileActive(limiter);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadEmergencyProfileActive");
                                if (bStop) continue;
                                bRet = ReadActions(limiter);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadActions");

                            }

                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Output, control state and control mode are read in that order, with a
                        // stop check between each.
                        case "disconnectcontrolform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);

                            DisconnectClass disconnectControl = structInfo.disconnControlClass;
                            if (disconnectControl != null)
                            {
                                bRet = ReadOutput(disconnectControl);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadOutput");
                                if (bStop) continue;
                                bRet = ReadControlState(disconnectControl);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadControlState");
                                if (bStop) continue;
                                bRet = ReadControlMode(disconnectControl);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadControlMode");
                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Threshold, monitored value and actions are read in that order, with a
                        // stop check between reads.
                        case "registermonitorform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);

                            RegisterMonitorClass registermonitor = structInfo.registerMonitorClass;
                            if (registermonitor != null)
                            {
                                bRet = ReadThreshold(registermonitor);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadThreshold");
                                if (bStop) continue;
                                bRet = ReadMonitorValue(registermonitor);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMonitorValue");
                                if (bStop) continue;
                                bRet = ReadActions(registermonitor);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadActions");
                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // A port setup object is built from the OBIS codes in portList. The port
                        // speeds, baud and address attributes are then read through it.
                        case "mbusportform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);

                            SmartSet.Forms.ClassTemplate.Jade.ConfigListClass portList = structInfo.portList;

                            MBusPortSetupClass m_MBus = null;
                            if (portList != null)
                            {
                                string Port_OBIS_Ch1 = "";
                                string Port_OBIS_Ch2 = "";
                                string Port_OBIS_Ch3 = "";
                                string Port_OBIS_Ch4 = "";
                                string Port_OBIS_DLMS = "";
                                // The item count maps positionally: index 0 is the DLMS port and
                                // indices 1 to 4 are channels 1 to 4. With 3 items, DLMS, Ch1 and
                                // Ch2 are set and Ch3 and Ch4 stay "". A count of 0 or above 5
                                // leaves all five empty.
                                switch (portList.dataItemList.Count)
                                {
                                    case 1:
                                        Port_OBIS_DLMS = portList.dataItemList[0].oBis;
                                        break;
                                    case 2:
                                        Port_OBIS_DLMS = portList.dataItemList[0].oBis;
                                        Port_OBIS_Ch1 = portList.dataItemList[1].oBis;
                                        break;
                                    case 3:
                                        Port_OBIS_DLMS = portList.dataItemList[0].oBis;
                                        Port_OBIS_Ch1 = portList.dataItemList[1].oBis;
                                        Port_OBIS_Ch2 = portList.dataItemList[2].oBis;
                                        break;
                                    case 4:
                                        Port_OBIS_DLMS = portList.dataItemList[0].oBis;
                                        Port_OBIS_Ch1 = portList.dataItemList[1].oBis;
                                        Port_OBIS_Ch2 = portList.dataItemList[2].oBis;
                                        Port_OBIS_Ch3 = portList.dataItemList[3].oBis;
                                        break;
                                    case 5:
                                        Port_OBIS_DLMS = portList.dataItemList[0].oBis;
                                        Port_OBIS_Ch1 = portList.dataItemList[1].oBis;
                                        Port_OBIS_Ch2 = portList.dataItemList[2].oBis;
                                        Port_OBIS_Ch3 = portList.dataItemList[3].oBis;
                                        Port_OBIS_Ch4 = portList.dataItemList[4].oBis;
                                        break;
                                    default:
                                        break;
                                }
                                // A new MBusPortSetupClass is built for each such item, with null
                                // as the first argument and the five OBIS strings after it.
                                m_MBus = new MBusPortSetupClass(null, Port_OBIS_DLMS, Port_OBIS_Ch1, Port_OBIS_Ch2, Port_OBIS_Ch3, Port_OBIS_Ch4);




                                if (bStop) continue;
                                // All four port speeds are read whatever number of channel codes
                                // was filled. Reads for unset channels get an MBusPortSetupClass
                                // whose channel OBIS string is "".
                                bRet = ReadPort1CommSpeed(m_MBus);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadPort1CommSpeed");
                                if (bStop) continue;
                                bRet = ReadPort2CommSpeed(m_MBus);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadPort2CommSpeed");
                                if (bStop) continue;
                                bRet = ReadPort3CommSpeed(m_MBus);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadPort3CommSpeed");
                                if (bStop) continue;
                                bRet = ReadPort4CommSpeed(m_MBus);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadPort4CommSpeed");
                                if (bStop) continue;
                                bRet = ReadDefaultBaud(m_MBus);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadDefaultBaud");
                                if (bStop) continue;
                                bRet = ReadAvailBaud(m_MBus);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAvailBaud");
                                if (bStop) continue;
                                bRet = ReadAddrState(m_MBus);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAddrState");
                                if (bStop) continue;
                                bRet = ReadBusAddress(m_MBus);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadBusAddress");

                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // A single status read is made on the item's data object.
                        case "cetusstatusform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);

                            DataClass dataBis = structInfo.dataClass;
                            if (dataBis != null)
                            {
                                if (bStop) continue;
                                bRet = ReadCetusStatus(dataBis);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadCetusStatus");
                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Every demand register in the list gets its own indented sub-heading and
                        // seven detail rows.
                        case "demandregisterlistform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            DemandRegisterListClass listItem = structInfo.demandRegisterListClass;
                            if (listItem != null)
                            {

                                foreach (DemandRegisterClass reg in listItem.demandRegisterList)
                                {
                                    if (bStop)
                                        break;

                                    // The read result is reported, but the rows below are written
                                    // after every read, so a failed read still shows whatever
                                    // values the register object holds.
                                    bRet = reg.Read(dlmsOper);

                                    ShowReadResultInfo(bRet, structInfo.sName, reg.Name + "(" + SmartSet.Common.Common.Hex2OBISCode(reg.oBis) + ")");
                                    // Four leading spaces indent each register name under the item
                                    // heading. The ipv4, 6LoWPAN and event-log branches indent
                                    // their sub-headings the same way.
                                    ListViewAddTitle("    " + reg.Name + "(" + SmartSet.Common.Common.Hex2OBISCode(reg.oBis) + ")", lvReadMeter);
                                    // The average values are followed by a space and the unit, for
                                    // example "12.5 kW" when the register's Unit is "kW".
                                    ListViewAddDetail("Current Average Value", reg.CurrentAverageValue.ToString() + " " + reg.Unit, lvReadMeter);
                                    ListViewAddDetail("Last Average Value", reg.LastAverageValue.ToString() + " " + reg.Unit, lvReadMeter);
                                    ListViewAddDetail("Status", reg.Status.ToString(), lvReadMeter);
                                    ListViewAddDetail("Capture Time", Global.CustomDateTimeToDateTimeFormatString(reg.CaptureTime), lvReadMeter);
                                    ListViewAddDetail("Start Time Current", Global.CustomDateTimeToDateTimeFormatString(reg.StartTimeCurrent), lvReadMeter);
                                    ListViewAddDetail("Period(Sec)", reg.Period.ToString(), lvReadMeter);
                                    ListViewAddDetail("Number Of Periods", reg.NumberOfPeriods.ToString(), lvReadMeter);

                                }

                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Eight HDLC setup attributes are read in sequence, each followed by its
                        // status report.
                        case "iechdlcsetupform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            IecHdlcSetupClass IechdlcSetup = structInfo.iecHdlcSetupClass;
                            if (IechdlcSetup != null)
                            {
                                if (bStop) continue;
                                bRet = ReadCommSpeed(IechdlcSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadCommSpeed");
                                if (bStop) continue;
                                bRet = ReadWindowSizeTransmit(IechdlcSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadWindowSizeTransmit");
                                if (bStop) continue;
                                bRet = ReadWindowSizeReceive(IechdlcSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadWindowSizeReceive");
                                if (bStop) continue;
                                bRet = ReadMaxInfoLengthTransmit(IechdlcSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMaxInfoLengthTransmit");
                                if (bStop) continue;
                                bRet = ReadMaxInfoLengthReceive(IechdlcSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMaxInfoLengthReceive");
                                if (bStop) continue;
                                bRet = ReadInterOctetTimeOut(IechdlcSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadInterOctetTimeOut");
                                if (bStop) continue;
                                bRet = ReadInactivityTimeOut(IechdlcSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadInactivityTimeOut");
                                if (bStop) continue;
                                bRet = ReadDeviceAddress(IechdlcSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadDeviceAddress");

                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Port, IP reference, MSS, number of simultaneous connections and
                        // inactivity timeout are read in that order.
                        case "tcpudpsetupform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            TcpUdpSetupClass tcpUdpSetup = structInfo.tcpUdpSetupClass;
                            if (tcpUdpSetup != null)
                            {
                                if (bStop) continue;
                                bRet = ReadTcpUdpPort(tcpUdpSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadTcpUdpPort");
                                if (bStop) continue;
                                bRet = ReadIPReference(tcpUdpSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadIPReference");
                                if (bStop) continue;
                                bRet = ReadMSS(tcpUdpSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMSS");
                                if (bStop) continue;
                                bRet = ReadNbOfSimConn(tcpUdpSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadNbOfSimConn");
                                if (bStop) continue;
                                // This ReadInactivityTimeOut call is chosen by its
                                // TcpUdpSetupClass argument. It is a different overload from the
                                // one used in the HDLC branch.
                                bRet = ReadInactivityTimeOut(tcpUdpSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadInactivityTimeOut");

                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Seven IPv4 attributes are read under a "General" sub-heading.
                        case "ipv4setupform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            IPv4SetupClass ipv4Setup = structInfo.iPv4SetupClass;
                            if (ipv4Setup != null)
                            {
                                // The sub-heading is added only when the setup object exists,
                                // after the item heading and before any read.
                                ListViewAddTitle("    General", lvReadMeter);
                                if (bStop) continue;
                                bRet = ReadDLReference(ipv4Setup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadDLReference");
                                if (bStop) continue;
                                bRet = ReadIPAddress(ipv4Setup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadIPAddress");
                                if (bStop) continue;
                                bRet = ReadSubnetMask(ipv4Setup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadSubnetMask");
                                if (bStop) continue;
                                bRet = ReadGatewayIPAddress(ipv4Setup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadGatewayIPAddress");
                                if (bStop) continue;
                                bRet = ReadUseDHCPFlag(ipv4Setup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadUseDHCPFlag");
                                if (bStop) continue;
                                bRet = ReadPrimaryDNSAddress(ipv4Setup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadPrimaryDNSAddress");
                                if (bStop) continue;
                                bRet = ReadSecondaryDNSAddress(ipv4Setup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadSecondaryDNSAddress");

                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Six push setup attributes are read in order: communication window,
                        // object list, destination and method, randomisation interval, repetition
                        // delay and retries.
                        case "pushsetupform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            PushSetupClass pushSetup = structInfo.pushSetupClass;
                            if (pushSetup != null)
                            {
                                if (bStop) continue;
                                bRet = ReadCommunicationWindow(pushSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadCommunicationWindow");
                                if (bStop) continue;
                                bRet = ReadPushObjectList(pushSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadPushObjectList");
                                if (bStop) continue;
                                bRet = ReadSendDestAndMeth(pushSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadSendDestAndMeth");
                                if (bStop) continue;
                                bRet = ReadRandStartIntvl(pushSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadRandStartIntvl");
                                if (bStop) continue;
                                bRet = ReadRepetitionDelay(pushSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadRepetitionDelay");
                                if (bStop) continue;
                                bRet = ReadNumberOfRetries(pushSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadNumberOfRetries");
                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // A single MAC address read is made on the item's setup object.
                        case "macaddresssetupform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            MacAddressSetupClass macAddressSetup = structInfo.macAddressSetupClass;
                            if (macAddressSetup != null)
                            {
                                if (bStop) continue;
                                bRet = ReadMACAddress(macAddressSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMACAddress");
                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Five auto-connect attributes are read in sequence, each followed by its
                        // status report.
                        case "autoconnectform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            AutoConnectClass autoConnectSetup = structInfo.autoConnectClass;
                            if (autoConnectSetup != null)
                            {
                                if (bStop) continue;
                                bRet = ReadMode(autoConnectSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMode");
                                if (bStop) continue;
                                bRet = ReadRepetitions(autoConnectSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadRepetitions");
                                if (bStop) continue;
                                // This ReadRepetitionDelay call is chosen by its AutoConnectClass
                                // argument, not the PushSetupClass one above.
                                bRet = ReadRepetitionDelay(autoConnectSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadRepetitionDelay");
                                if (bStop) continue;
                                bRet = ReadDestinationList(autoConnectSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadDestinationList");
                                if (bStop) continue;
                                bRet = ReadCallingWindow(autoConnectSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadCallingWindow");
                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;

                        // Nine MAC-layer counters are read in sequence. Each read has its own stop
                        // check.
                        case "g3plcmaccountersform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            G3PlcMacLayerCounters g3PlcMaclayerCountersClass = structInfo.g3PlcMacLayerCountersClss;
                            if (g3PlcMaclayerCountersClass != null)
                            {
                                if (bStop) continue;
                                bRet = ReadMacTxDataPacketCount(g3PlcMaclayerCountersClass);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacTxDataPacketCount");
                                if (bStop) continue;
                                bRet = ReadMacRxDataPacketCount(g3PlcMaclayerCountersClass);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacRxDataPacketCount");
                                if (bStop) continue;
                                bRet = ReadMacTxCmdPacketCount(g3PlcMaclayerCountersClass);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacTxCmdPacketCount");
                                if (bStop) continue;
                                bRet = ReadMacRxCmdPacketCount(g3PlcMaclayerCountersClass);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacRxCmdPacketCount");
                                if (bStop) continue;
                                bRet = ReadMacCsmaFailCount(g3PlcMaclayerCountersClass);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacCsmaFailCount");
                                if (bStop) continue;
                                bRet = ReadMacCsmaNoAckCount(g3PlcMaclayerCountersClass);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacCsmaNoAckCount");
                                if (bStop) continue;
                                bRet = ReadMacBadCrcCount(g3PlcMaclayerCountersClass);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacBadCrcCount");
                                if (bStop) continue;
                                bRet = ReadMacTxDataBroadcastCount(g3PlcMaclayerCountersClass);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacTxDataBroadcastCount");
                                if (bStop) continue;
                                bRet = ReadMacRxDataBroadcastCount(g3PlcMaclayerCountersClass);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacRxDataBroadcastCount");

                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Nineteen MAC setup attributes are read in a fixed order. A stop check
                        // before each read lets a long sequence end early.
                        case "g3plcmacsetup":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            G3PlcMacSetupClass g3PlcMacSetup = structInfo.g3PlcMacSetupClass;
                            if (g3PlcMacSetup != null)
                            {
                                if (bStop) continue;
                                bRet = ReadMacShortAddress(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacShortAddress");
                                if (bStop) continue;
                                bRet = ReadMacRcCoord(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacRcCoord");
                                if (bStop) continue;
                                bRet = ReadMacPanId(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacPanId");
                                if (bStop) continue;
                                bRet = ReadMacFrameCounter(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacFrameCounter");
                                if (bStop) continue;
                                bRet = ReadMacToneMask(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacToneMask");
                                if (bStop) continue;
                                bRet = ReadMacTmrTtl(g3PlcMacSetup); 
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacTmrTtl");
                                if (bStop) continue;
                                bRet = ReadMacMaxFrameRetries(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacMaxFrameRetries");
                                if (bStop) continue;
                                bRet = ReadMacNeighbourTableEntryTtl(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacNeighbourTableEntryTtl");
                                if (bStop) continue;
                                bRet = ReadMacHighPriorityWindowSize(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacHighPriorityWindowSize");
                                if (bStop) continue;
                                bRet = ReadMacCsmaFairnessLimit(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacCsmaFairnessLimit");
                                if (bStop) continue;
                                bRet = ReadMacBeaconRandomizationWindowLength(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacBeaconRandomizationWindowLength");
                                if (bStop) continue;
                                bRet = ReadMacA(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacA");
                                if (bStop) continue;
                                bRet = ReadMacK(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacK");
                                if (bStop) continue;
                                bRet = ReadMacMinCwAttempts(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacMinCwAttempts");
                                if (bStop) continue;
                                bRet = ReadMacCenelecLegacyMode(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacCenelecLegacyMode");
                                if (bStop) continue;
                                bRet = ReadMacFccLegacyMode(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacFccLegacyMode");
                                if (bStop) continue;
                                bRet = ReadMacMaxBe(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacMaxBe");
                                if (bStop) continue;
                                bRet = ReadMacMaxCsmaBackoffs(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacMaxCsmaBackoffs");
                                if (bStop) continue;
                                bRet = ReadMacMinBe(g3PlcMacSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMacMinBe");

                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Eighteen adaptation-layer attributes are read under a "General"
                        // sub-heading, with a stop check between reads.
                        case "g3plc6lowpanadaptationlayersetup":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            G3Plc6LoWPANAdaptationLayerSetupClass g3PlcAdaptionLayerSetup = structInfo.g3Plc6LoWPANAdaptationLayerSetupClass;
                            if (g3PlcAdaptionLayerSetup != null)
                            {
                                ListViewAddTitle("    General", lvReadMeter);
                                if (bStop) continue;
                                bRet = ReadAdpMaxHops(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpMaxHops");
                                if (bStop) continue;
                                bRet = ReadAdpWeakLQIValue(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpWeakLQIValue");
                                if (bStop) continue;
                                bRet = ReadAdpSecurityLevel(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpSecurityLevel");
                                if (bStop) continue;
                                bRet = ReadAdpBroadcastLogTableEntryTTL(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpBroadcastLogTableEntryTTL");
                                if (bStop) continue;
                                bRet = ReadAdpMaxJoinWaitTime(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpMaxJoinWaitTime");
                                if (bStop) continue;
                                bRet = ReadAdpPathDiscoveryTime(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpPathDiscoveryTime");
                                if (bStop) continue;
                                bRet = ReadAdpActiveKeyIndex(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpActiveKeyIndex");
                                if (bStop) continue;
                                bRet = ReadAdpMetricType(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpMetricType");
                                if (bStop) continue;
                                bRet = ReadAdpCoordShortAddress(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpCoordShortAddress");
                                if (bStop) continue;
                                bRet = ReadAdpDisableDefaultRouting(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpDisableDefaultRouting");
                                if (bStop) continue;
                                bRet = ReadAdpDeviceType(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpDeviceType");
                                if (bStop) continue;
                                bRet = ReadAdpPrefixTable(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpPrefixTable");
                                if (bStop) continue;
                                bRet = ReadAdpRoutingConfiguration(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpRoutingConfiguration");
                                if (bStop) continue;
                                bRet = ReadAdpRoutingTable(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpRoutingTable");
                                if (bStop) continue;
                                bRet = ReadAdpContextInformationTable(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpContextInformationTable");
                                if (bStop) continue;
                                bRet = ReadAdpBlackListTable(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpBlackListTable");
                                if (bStop) continue;
                                bRet = ReadAdpBroadcastLogTable(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpBroadcastLogTable");
                                if (bStop) continue;
                                bRet = ReadAdpGroupTable(g3PlcAdaptionLayerSetup);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAdpGroupTable");

                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;

                        // The status word is read once from the item's setup object.
                        case "normastatuswordform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            NormaStatusWordClass normaStatusWord = structInfo.normaStatusWordClass;
                            if (normaStatusWord != null)
                            {
                                if (bStop) continue;
                                bRet = ReadStatusWord(normaStatusWord);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadStatusWord");
                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // For each filter object the value is fetched, and its first two strings
                        // become the "Event Occur:" and "Event Sent:" rows.
                        case "eventlogfilterform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);

                            List<DataClass> lstBisData = structInfo.dataListClass.dataList;
                            // A null list moves on to the next item, after its heading has been
                            // added.
                            if (lstBisData == null) continue;

                            foreach (DataClass item in lstBisData)
                            {
                                if (bStop)
                                    break;
                                ListViewAddTitle("    " + item.Name, lvReadMeter);
                                // This branch uses the plain Get, not a type-specific read. Its
                                // result is reported under the item name and converted OBIS code.
                                bRet = item.Get(dlmsOper);
                                ShowReadResultInfo(bRet, structInfo.sName, item.Name + "(" + SmartSet.Common.Common.Hex2OBISCode(item.oBis) + ")");

                                // item.Value is cast to a list of strings. With fewer than two
                                // entries no event rows are added, and only the sub-heading for
                                // that object remains.
                                List<string> result = (List<string>)item.Value;
                                if (result.Count > 1)
                                {
                                    // Only the first two entries are used. Each goes through
                                    // SplitBySpace before display, and any entries after index 1
                                    // are ignored.
                                    ListViewAddDetail("Event Occur:", Global.SplitBySpace(result[0]), lvReadMeter);
                                    ListViewAddDetail("Event Sent:", Global.SplitBySpace(result[1]), lvReadMeter);
                                }
                            }
                            // This case ends without AutoResizeColumns; the next item's resize
                            // adjusts the columns.
                            break;
                        // Ten credit attributes are read in sequence, each followed by its status
                        // report.
                        case "creditform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            CreditClass credit = structInfo.creditClass;
                            if (credit != null)
                            {
                                if (bStop) continue;
                                bRet = ReadCurrentCreditAmount(credit);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadCurrentCreditAmount");
                                if (bStop) continue;
                                bRet = ReadCreditType(credit);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadCreditType");
                                if (bStop) continue;
                                bRet = ReadPriority(credit);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadPriority");
                                if (bStop) continue;
                                bRet = ReadWarningThreshold(credit);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadWarningThreshold");
                                if (bStop) continue;
                                bRet = ReadLimit(credit);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadLimit");
                                if (bStop) continue;
                                bRet = ReadCreditStatus(credit);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadCreditStatus");
                                if (bStop) continue;
                                bRet = ReadPresetCreditAmount(credit);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadPresetCreditAmount");
                                if (bStop) continue;
                                bRet = ReadCreditAvaliableThreshold(credit);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadCreditAvaliableThreshold");
                                if (bStop) continue;
                                bRet = ReadPeriod(credit);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadPeriod");
                                if (bStop) continue;
                                bRet = ReadCreditConfiguration(credit);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadCreditConfiguration");

                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Thirteen account attributes are read in sequence, each followed by its
                        // status report.
                        case "accountform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            AccountClass account = structInfo.accountClass;
                            if (account != null)
                            {
                                if (bStop) continue;
                                // Called with an AccountClass, so the overload taken differs from
                                // the CreditClass one in the credit branch.
                                bRet = ReadCurrentCreditAmount(account);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadCurrentCreditAmount");
                                if (bStop) continue;
                                bRet = ReadCurrency(account);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadCurrency");
                                if (bStop) continue;
                                bRet = ReadAccountActiveationTime(account);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAccountActiveationTime");
                                if (bStop) continue;
                                bRet = ReadAccountClosureTime(account);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAccountClosureTime");
                                if (bStop) continue;
                                bRet = ReadCurrentCreditInUse(account);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadCurrentCreditInUse");
                                if (bStop) continue;
                                bRet = ReadAvaliableCredit(account);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAvaliableCredit");
                                if (bStop) continue;
                                bRet = ReadAmountToClear(account);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAmountToClear");
                                if (bStop) continue;
                                bRet = ReadClearanceThreshold(account);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadClearanceThreshold");
                                if (bStop) continue;
                                bRet = ReadAggregatedDebt(account);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAggregatedDebt");
                                if (bStop) continue;
                                bRet = ReadLowCreditThreshold(account);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadLowCreditThreshold");
                                if (bStop) continue;
                                bRet = ReadNextCreditAvailableThreshold(account);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadNextCreditAvailableThreshold");
                                if (bStop) continue;
                                bRet = ReadMaxProvision(account);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMaxProvision");
                                if (bStop) continue;
                                bRet = ReadMaxProvisionPeriod(account);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadMaxProvisionPeriod");
                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Five token gateway attributes are read: token, time, delivery method,
                        // status and description.
                        case "tokengatewayform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            TokenGatewayClass TokenGateway = structInfo.tokenGatewayClass;
                            if (TokenGateway != null)
                            {
                                if (bStop) continue;
                                bRet = ReadToken(TokenGateway);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadToken");
                                if (bStop) continue;
                                bRet = ReadTokenTime(TokenGateway);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadTokenTime");
                                if (bStop) continue;
                                bRet = ReadTokenDeliveryMethod(TokenGateway);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadTokenDeliveryMethod");
                                if (bStop) continue;
                                bRet = ReadTokenStatus(TokenGateway);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadTokenStatus");
                                if (bStop) continue;
                                bRet = ReadTokenDescription(TokenGateway);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadTokenDescription");
                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Seven association attributes are read in order, from the object list
                        // through to the association status.
                        case "associationlnform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            AssociationLNClass associationLN = structInfo.associationLNClass;
                            if (associationLN != null)
                            {
                                if (bStop) continue;
                                bRet = ReadObjectList(associationLN);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadObjectList");
                                if (bStop) continue;
                                bRet = ReadXDLMSContextInfo(associationLN);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadXDLMSContextInfo");
                                if (bStop) continue;
                                bRet = ReadAssociatedPartnersId(associationLN);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAssociatedPartnersId");
                                if (bStop) continue;
                                bRet = ReadSecret(associationLN);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadSecret");
                                if (bStop) continue;
                                bRet = ReadApplicationContextName(associationLN);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadApplicationContextName");
                                if (bStop) continue;
                                bRet = ReadAuthenticationMechanismName(associationLN);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAuthenticationMechanismName");
                                if (bStop) continue;
                                bRet = ReadAssociationStatus(associationLN);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadAssociationStatus");                                
                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // All three MBus client type names share these eleven reads.
                        case "mbusclientform":
                        case "mbusclientsmr5form":
                        case "mbusclientsmr5detailivform":
                            if (bStop) continue;
                             ListViewAddTitle(structInfo.sName, lvReadMeter);
                             MBusClientSetupClass mbusClientSetup = structInfo.mbusClientSetupClass;
                             if (mbusClientSetup != null)
                             {
                                 if (bStop) continue;
                                 bRet = ReadMBusPortRefer(mbusClientSetup);
                                 ShowReadResultInfo(bRet, structInfo.sName, "ReadMBusPortRefer");
                                 if (bStop) continue;
                                 bRet = ReadCapturePeriod(mbusClientSetup);
                                 ShowReadResultInfo(bRet, structInfo.sName, "ReadCapturePeriod");
                                 if (bStop) continue;
                                 bRet = ReadPrimaryAddress(mbusClientSetup);
                                 ShowReadResultInfo(bRet, structInfo.sName, "ReadPrimaryAddress");
                                 if (bStop) continue;
                                 bRet = ReadIdentificationNumber(mbusClientSetup);
                                 ShowReadResultInfo(bRet, structInfo.sName, "ReadIdentificationNumber");
                                 if (bStop) continue;
                                 bRet = ReadManufacturerId(mbusClientSetup);
                                 ShowReadResultInfo(bRet, structInfo.sName, "ReadManufacturerId");
                                 if (bStop) continue;
                                 bRet = ReadDeviceType(mbusClientSetup);
                                 ShowReadResultInfo(bRet, structInfo.sName, "ReadDeviceType");
                                 if (bStop) continue;
                                 bRet = ReadVersion(mbusClientSetup);
                                 ShowReadResultInfo(bRet, structInfo.sName, "ReadVersion");
                                 if (bStop) continue;
                                 bRet = ReadAccessNumber(mbusClientSetup);
                                 ShowReadResultInfo(bRet, structInfo.sName, "ReadAccessNumber");
                                 if (bStop) continue;
                                 bRet = ReadAlarm(mbusClientSetup);
                                 ShowReadResultInfo(bRet, structInfo.sName, "ReadAlarm");
                                 if (bStop) continue;
                                 bRet = ReadStatus(mbusClientSetup);
                                 ShowReadResultInfo(bRet, structInfo.sName, "ReadStatus");
                                 if (bStop) continue;
                                 bRet = ReadConfiguration(mbusClientSetup);
                                 ShowReadResultInfo(bRet, structInfo.sName, "ReadConfiguration");
                             }
                             lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // Six tariff attributes are read through an object built here.
                        case "abeletariffform":
                            if (bStop) continue;
                            ListViewAddTitle(structInfo.sName, lvReadMeter);
                            // Unlike the other branches, this object is created for the item from
                            // dlmsOper instead of being taken from structInfo.
                            AbeleTariffClass abeleTariff = new AbeleTariffClass(dlmsOper);
                            if (abeleTariff != null)
                            {
                                if (bStop) continue;
                                bRet = ReadLogicalName(abeleTariff);
                                ShowReadResultInfo(bRet, structInfo.sName, "ReadLogicalName");
                                if (bStop) continue;
                                bRet = Read_tariff_parameter_active(abeleTariff);
                                ShowReadResultInfo(bRet, structInfo.sName, "Read_tariff_parameter_active");
                                if (bStop) continue;
                                bRet = Read_tariff_name_active(abeleTariff);
                                ShowReadResultInfo(bRet, structInfo.sName, "Read_tariff_name_active");
                                if (bStop) continue;
                                bRet = Read_tariff_parameter_passive(abeleTariff);
                                ShowReadResultInfo(bRet, structInfo.sName, "Read_tariff_parameter_passive");
                                if (bStop) continue;
                                bRet = Read_tariff_name_passive(abeleTariff);
                                ShowReadResultInfo(bRet, structInfo.sName, "Read_tariff_name_passive");
                                if (bStop) continue;
                                bRet = Read_activate_passive_value_time(abeleTariff);
                                ShowReadResultInfo(bRet, structInfo.sName, "Read_activate_passive_value_time");
                            }
                            lvReadMeter.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
                            break;
                        // An unknown type adds nothing: no heading, no message and no resize.
                        default:
                            break;
                    }


                }
                // Runs once after the loop, even when a stop ended the reads early.
                Global.InitFormLanguage(this);
            }
            else
            {
                // Shown when multiReadClass or its item list is null, or when the list has zero
                // items. Nothing is read in that case.
                showInformation(Const.S_InitializedErrorwithXMLFunctionLists,
                                                    en_state.en_error,
                                                    2);
            }
           
        }
    }
}
