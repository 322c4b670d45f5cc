/*
 * Static helpers on Global that turn CustomDateTime values into text and back, map the .NET day of
 * week to a 1..7 code, pick a client address from the current user, meter type and device or
 * connection type, enable or hide controls tagged 2, fill date-picker pairs with last-week,
 * last-month or whole-span ranges, and turn firmware update states and result codes into messages.
 * The address helpers share the global userman, metertype, connectType and the per-level address
 * fields. When userman is null they fall back to 16. The range helpers branch on the global
 * calendar, where 1 selects the Persian path.
 */
using System;
using System.Windows.Forms;
using BLL;
using System.IO;
using FarsiLibrary.Utils;
using FarsiLibrary.Win.Controls;
using FarsiLibrary.Win.Enums;
using System.Text.RegularExpressions;
using Microsoft.Win32;

using Melsazo.DLMS;
using System.Security.Cryptography;
using DAL;

namespace SmartSet
{ 
    public partial class Global
    {
        /// <summary>
        /// Joins the parts as year-month-day hour:minute:second. Month, day, hour, minute and
        /// second are left-padded with '0' to two characters, so a month of "3" becomes "03", while
        /// the year is used as it stands. The day-of-week part is not written, so this output does
        /// not match the pattern DateTimeFormatStringToCustomDateTime expects.
        /// </summary>
        public static string CustomDateTimeToYYYYMMDDHHNNSS(CustomDateTime customDateTime)
        {
            return customDateTime.Year + "-" + customDateTime.Month.PadLeft(2, '0') + "-" + customDateTime.Dayofmonth.PadLeft(2, '0') + " " + customDateTime.Hour.PadLeft(2, '0') + ":" + customDateTime.Minute.PadLeft(2, '0') + ":" + customDateTime.Seconds.PadLeft(2, '0');
        }

        /// <summary>
        /// Accepts only text shaped as "year-month-day week hour:minute:second", with the week
        /// field between the date and the time. Any text that does not match throws, and the
        /// exception is passed on to the caller.
        /// </summary>
        public static CustomDateTime DateTimeFormatStringToCustomDateTime(string dateTimeString)
        {
            try
            {
                // The anchors force the whole string to match. The year must be exactly four
                // characters and every other field one or two. Digits or F/f are allowed in each
                // field, but the week field takes only the digits 0-7.
                Regex regDateTimeFormat = new Regex("^((?<year>[0-9fF]{4})-(?<month>[0-9fF]{1,2})-(?<day>[0-9fF]{1,2}) (?<week>[0-7fF]{1,2}) (?<hour>[0-9fF]{1,2}):(?<minute>[0-9fF]{1,2}):(?<second>[0-9fF]{1,2}))$");
                if (regDateTimeFormat.IsMatch(dateTimeString))
                {
                    Match matchDateTime = regDateTimeFormat.Match(dateTimeString);
                    return new CustomDateTime(matchDateTime.Groups["year"].Value, matchDateTime.Groups["month"].Value, matchDateTime.Groups["day"].Value, matchDateTime.Groups["week"].Value, matchDateTime.Groups["hour"].Value, matchDateTime.Groups["minute"].Value, matchDateTime.Groups["second"].Value);
                }
                else
                    throw new Exception("DateTime Format is Invalid.");
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// Reads local time once, so every part comes from the same instant. The week part is the
        /// DLMS code in two hex digits, so Sunday gives 7 and "07". The other parts are not padded,
        /// so month 3 is passed as "3".
        /// </summary>
        public static CustomDateTime GetCustomDateTime_ByNow()
        {
            DateTime dateTimeNow = DateTime.Now;
            string strDayOfWeek = Global.GetDayOfWeekByDlms(dateTimeNow.DayOfWeek).ToString("X2");
            return new CustomDateTime(dateTimeNow.Year.ToString(), dateTimeNow.Month.ToString(), dateTimeNow.Day.ToString(), strDayOfWeek, dateTimeNow.Hour.ToString(), dateTimeNow.Minute.ToString(), dateTimeNow.Second.ToString());
        }

        /// <summary>
        /// Monday (1) to Saturday (6) keep their .NET values, and Sunday (0) fails the first test
        /// and becomes 7, so Wednesday gives 3 and Sunday gives 7.
        /// </summary>
        public static int GetDayOfWeekByDlms(DayOfWeek week)
        {
            int result = 255;
            try
            {
                if ((byte)week >= 1 && (byte)week <= 6)
                {
                    result = (int)week;
                }
                else if ((byte)week < 1 || (byte)week > 6)
                {
                    result = 7;
                }
                else
                {
                    result = 255;
                }
            }
            catch
            {
                result = 255;
            }
            return result;
        }

        /// <summary>
        /// With no user, or with a user level outside the four listed, the result is 16. For Opal
        /// or Amber meters, or when IsGetClientMacAddrFromDBUser is set, the stored user address is
        /// used. Otherwise the address comes from the fields for the user's level. A concentrator
        /// always takes the Dcu field, and any other device takes the Meter or Cm field depending
        /// on the global connectType.
        /// </summary>
        public static ushort GetClientMacAddr(EN_DeviceType DeviceType)
        {
            ushort addr = 16;
            if (userman != null)
            {
                if (metertype == EN_MeterType.Mt_Opal || metertype == EN_MeterType.Mt_Amber || IsGetClientMacAddrFromDBUser)
                {
                    try
                    {
                        // Convert.ToUInt16 throws on non-numeric text or values above 65535. The
                        // error is logged and addr stays 16.
                        addr = Convert.ToUInt16(userman.clientMacAddr);
                    }
                    catch (Exception ex)
                    {
                        Utils.LoggingService.Error("GetClientMacAdd:[" + userman.clientMacAddr + "]" + ex.Message);
                    }
                }
                else
                {
                    // The level fields are read on each call, so changes to them take effect on
                    // the next lookup.
                    switch (userman.UserLevel)
                    {
                        case (int)EN_UserLevel.PublicLevel:
                            if (DeviceType == EN_DeviceType.dt_Concentrator)
                            {
                                addr = DcuPublicMacAddr;
                            }
                            else
                            {
                                if (connectType == EN_ConnectType.ct_Meter)
                                    addr = MeterPublicMacAddr;
                                else
                                    addr = CmPublicMacAddr;
                            }
                            break;
                        case (int)EN_UserLevel.LLsLevel:
                            if (DeviceType == EN_DeviceType.dt_Concentrator)
                            {
                                addr = DcuLLSMacAddr;
                            }
                            else
                            {
                                if (connectType == EN_ConnectType.ct_Meter)
                                    addr = MeterLLSMacAddr;
                                else
                                    addr = CmLLSMacAddr;
                            }
                            break;
                        case (int)EN_UserLevel.HLsLevel:
                            if (DeviceType == EN_DeviceType.dt_Concentrator)
                            {
                                addr = DcuHLSMacAddr;
                            }
                            else
                            {
                                if (connectType == EN_ConnectType.ct_Meter)
                                    addr = MeterHLSMacAddr;
                                else
                                    addr = CmHLSMacAddr;
                            }
                            break;
                        case (int)EN_UserLevel.UpgradeFWLevel:
                            if (DeviceType == EN_DeviceType.dt_Concentrator)
                            {
                                addr = DcuUpgradeFwMacAddr;
                            }
                            else
                            {
                                if (connectType == EN_ConnectType.ct_Meter)
                                    addr = MeterUpgradeFwMacAddr;
                                else
                                    addr = CmUpgradeFwMacAddr;
                            }
                            break;
                        default:
                            break;
                    }
                }
            }
            return addr;
        }

        /// <summary>
        /// Ignores the user level and always resolves the public address. It uses the same
        /// concentrator, meter and Cm choice as the public-level branch of GetClientMacAddr.
        /// </summary>
        public static ushort GetPublicAddress(EN_DeviceType DeviceType)
        {
            ushort retAddr = 16;
            if (DeviceType == EN_DeviceType.dt_Concentrator)
            {
                retAddr = DcuPublicMacAddr;
            }
            else
            {
                if (connectType == EN_ConnectType.ct_Meter)
                {
                    retAddr = MeterPublicMacAddr;
                }
                else
                {
                    retAddr = CmPublicMacAddr;
                }
            }
            return retAddr;
        }

        /// <summary>
        /// A null operator is skipped. userman is read without a check, so a user must be logged in
        /// before this is called.
        /// </summary>
        public static void PopulateMacAddrToBLLLayer(DLMSOperator dlmsOper, EN_DeviceType DeviceType)
        {
            if(dlmsOper!=null)
            {
                dlmsOper.ClientType = userman.UserLevel;
                dlmsOper.PublicAddress = GetPublicAddress(DeviceType);
            }
        }

        /// <summary>
        /// Same lookup as the device-type overload, but keyed by the given connection type instead
        /// of the global connectType. It has no concentrator branch, and only Opal meters read the
        /// stored user address, so Amber meters and IsGetClientMacAddrFromDBUser fall through to
        /// the level switch here.
        /// </summary>
        internal static ushort GetClientMacAddr(EN_ConnectType connType)
        {
            ushort addr = 16;

            if (userman != null)
            {
                if (metertype == EN_MeterType.Mt_Opal)
                {
                    try
                    {
                        addr = Convert.ToUInt16(userman.clientMacAddr);
                    }
                    catch (Exception ex)
                    {
                        Utils.LoggingService.Error("GetClientMacAdd:[" + userman.clientMacAddr + "]" + ex.Message);
                    }
                }
                else
                {
                    switch (userman.UserLevel)
                    {
                        case (int)EN_UserLevel.PublicLevel:
                            if (connType == EN_ConnectType.ct_Meter)
                                addr = MeterPublicMacAddr;
                            else
                                addr = CmPublicMacAddr;
                            break;
                        case (int)EN_UserLevel.LLsLevel:
                            if (connType == EN_ConnectType.ct_Meter)
                                addr = MeterLLSMacAddr;
                            else
                                addr = CmLLSMacAddr;
                            break;
                        case (int)EN_UserLevel.HLsLevel:
                            if (connType == EN_ConnectType.ct_Meter)
                                addr = MeterHLSMacAddr;
                            else
                                addr = CmHLSMacAddr;
                            break;
                        case (int)EN_UserLevel.UpgradeFWLevel:
                            if (connType == EN_ConnectType.ct_Meter)
                                addr = MeterUpgradeFwMacAddr;
                            else
                                addr = CmUpgradeFwMacAddr;
                            break;
                        default:
                            break;
                    }
                }
            }
            return addr;
        }


        /// <summary>
        /// Only the direct children of parent are visited, not nested ones. A Tag that cannot be
        /// converted to Int16 throws, and the loop stops there, so the remaining controls keep
        /// their old state and the error is only logged.
        /// </summary>
        internal static void SetButtonEnable(Control parent, bool enable)
        {
            try
            {
                foreach (Control ctrl in parent.Controls)
                {
                    if (ctrl.Tag != null && Convert.ToInt16(ctrl.Tag) == 2)
                    {
                        ctrl.Enabled = enable;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Utils.LoggingService.Error("SetButtonEnable:" + ex.Message);
            }
        }

        /// <summary>
        /// Works like SetButtonEnable, but changes Visible. An unconvertible Tag likewise stops the
        /// loop partway through.
        /// </summary>
        internal static void SetButtonVisible(Control parent, bool visible)
        {
            try
            {
                foreach (Control ctrl in parent.Controls)
                {
                    if (ctrl.Tag != null && Convert.ToInt16(ctrl.Tag) == 2)
                    {
                        ctrl.Visible = visible;
                    }
                }
            }
            catch (System.Exception ex)
            {
                Utils.LoggingService.Error("SetButtonVisible:" + ex.Message);
            }
        }

        internal static string ParseCommunicationType(string type)
        {
            return OctetStringToString(type);
        }

        /// <summary>
        /// Returns the first day of the previous week, and callers add six days to get its end. On
        /// the Gregorian path, .NET numbers Sunday as 0, so on a Wednesday (i = 3) the result goes
        /// back 3 + 7 = 10 days from today at midnight, landing on the Sunday of the week before.
        /// The Persian path instead goes back ((i + 1) % 7) + 7 days from the converted current
        /// moment.
        /// </summary>
        internal static System.DateTime GetLastWeek()
        {
            System.DateTime dlastWeek = new DateTime();
            if (calendar == 1)
            {
                PersianDate date = new PersianDate(System.DateTime.Now);
                int i = (int)date.DayOfWeek;
                dlastWeek = PersianDateConverter.ToGregorianDateTime(date).AddDays(-1 * ((i + 1) % 7) + -7);
            }
            else
            {
                System.Globalization.GregorianCalendar gc = new System.Globalization.GregorianCalendar();
                int i = (int)gc.GetDayOfWeek(DateTime.Now);
                dlastWeek = gc.AddDays(System.DateTime.Today, -1 * i + -7);
            }
            return dlastWeek;
        }

        /// <summary>
        /// Both ref values are overwritten on every path, so whatever the caller passed in is
        /// discarded.
        /// </summary>
        private static void GetLastMonthDateRange(ref System.DateTime dlastMonthBegin, ref System.DateTime dlastMonthEnd)
        {
            if (calendar == 1)
            {
                // On the Persian path the range is not a calendar month. The end is today's date
                // with the time dropped, and the begin is the same day one month earlier.
                System.DateTime now = FarsiLibrary.Utils.PersianDateConverter.ToGregorianDateTime(new FarsiLibrary.Utils.PersianDate(System.DateTime.Now));
                dlastMonthEnd = new System.DateTime(now.Year, now.Month, now.Day);

                System.DateTime dlastMonthNow = now.AddMonths(-1);
                dlastMonthBegin = new System.DateTime(dlastMonthNow.Year, dlastMonthNow.Month, dlastMonthNow.Day);


            }
            else
            {
                System.Globalization.Calendar gc = new System.Globalization.GregorianCalendar();

                System.DateTime dlastMonthNow = gc.AddMonths(System.DateTime.Today, -1);
                // The Gregorian path gives the whole previous calendar month. In March, the begin
                // is the first of February, and the end is one month later minus one day, which is
                // the last day of February, leap years included.
                dlastMonthBegin = new System.DateTime(gc.GetYear(dlastMonthNow), gc.GetMonth(dlastMonthNow), 1, gc);
                dlastMonthEnd = gc.AddMonths(dlastMonthBegin, 1).AddDays(-1);
            }
        }

        internal static void SetLastMonth(FADatePicker fdp_from, FADatePicker fdp_to)
        {
            // These starting values are replaced by GetLastMonthDateRange. They only satisfy the
            // ref parameters.
            System.DateTime dt1 = System.DateTime.Now.AddMonths(-1);
            System.DateTime dt2 = System.DateTime.Now;
            GetLastMonthDateRange(ref dt1, ref dt2);

            SetCalendarTime(fdp_from, dt1);
            SetCalendarTime(fdp_to, dt2);
        }

        /// <summary>
        /// Same range as the two-picker overload, but each date is also passed with its
        /// DateTimePicker so both kinds of picker are set.
        /// </summary>
        internal static void SetLastMonth(FADatePicker fdp_from, FADatePicker fdp_to, DateTimePicker dtp_from, DateTimePicker dtp_to)
        {
            System.DateTime dt1 = System.DateTime.Now.AddMonths(-1);
            System.DateTime dt2 = System.DateTime.Now;
            GetLastMonthDateRange(ref dt1, ref dt2);

            SetCalendarTime(fdp_from, dtp_from, dt1);
            SetCalendarTime(fdp_to, dtp_to, dt2);
        }
        /// <summary>
        /// Sets fixed, far-apart bounds so that a filter on this range takes in every record,
        /// whatever the current calendar.
        /// </summary>
        internal static void SetAllYear(FADatePicker fdp_from,FADatePicker fdp_to, DateTimePicker dtp_from, DateTimePicker dtp_to)
        {
            DateTime allBeginTime = new DateTime(2000, 1, 1);
            DateTime allEndTime = new DateTime(2999, 12, 30);
           
            SetCalendarTime(fdp_from, dtp_from, allBeginTime);
            SetCalendarTime(fdp_to, dtp_to, allEndTime);

        }

        /// <summary>
        /// From the week's first day through six days later, which gives seven days inclusive.
        /// </summary>
        internal static void SetLastWeek(FADatePicker fdp_from, FADatePicker fdp_to)
        {
            System.DateTime dt = GetLastWeek();
            SetCalendarTime(fdp_from, dt);
            SetCalendarTime(fdp_to, dt.AddDays(6));
        }

        internal static void SetLastWeek(FADatePicker fdp_from, FADatePicker fdp_to, DateTimePicker dtp_from, DateTimePicker dtp_to)
        {
            System.DateTime dt = GetLastWeek();
            SetCalendarTime(fdp_from, dtp_from, dt);
            SetCalendarTime(fdp_to, dtp_to, dt.AddDays(6));
        }

        /// <summary>
        /// Any state not listed, including values added later, falls back to "Unknown status".
        /// </summary>
        public static string GetActivateStatusDescription(FirmwareUpdateState status)
        {
            switch (status)
            {
                case FirmwareUpdateState.ActivateFail:
                    return "Activate Fail";
                case FirmwareUpdateState.Initializing:
                    return "Initializing...";
                case FirmwareUpdateState.Transfering:
                    return "Transfering...";
                case FirmwareUpdateState.IntactnessChecking:
                    return "Intactness checking...";
                case FirmwareUpdateState.Verifying:
                    return "Verifying...";
                case FirmwareUpdateState.TransferOver:
                    return "Transfer over";
                case FirmwareUpdateState.Activating:
                    return "Firmware activating...";
                case FirmwareUpdateState.Activated:
                    return "Firmware activated";
                default:
                    return "Unknown status";
            }
        }

        /// <summary>
        /// Maps the stored client address to a two-character key id. The table depends on
        /// IsIvoryVersion. For Ivory, 16, 48 and 32 map to "01", "02" and "03". Otherwise 2, 1 and
        /// 3 map to "01", "02" and "03". Any other address gives "00". Convert.ToByte throws on
        /// text that is not numeric or is above 255, and that exception is not caught here.
        /// </summary>
        public static string GetChangeGlobalKey_IVY()
        {
            string globalId = "";
            if (Global.IsIvoryVersion)
            {
                switch (Convert.ToByte(Global.userman.clientMacAddr))
                {
                    case 16:
                        globalId = "01";
                        break;
                    case 48:
                        globalId = "02";
                        break;
                    case 32:
                        globalId = "03";
                        break;
                    default:
                        globalId = "00";
                        break;
                }
            }
            else
            {
                switch (Convert.ToByte(Global.userman.clientMacAddr))
                {
                    case 0x02:
                        globalId = "01";
                        break;
                    case 0x01:
                        globalId = "02";
                        break;
                    case 0x03:
                        globalId = "03";
                        break;
                    default:
                        globalId = "00";
                        break;
                }
            }
            return globalId;
        }

        /// <summary>
        /// The address is compared as text, so only the exact string "16" matches; "016" does not.
        /// All four conditions must hold, and the null check comes first, so a missing user gives
        /// false without reading its fields.
        /// </summary>
        public static bool GetIsPublicHideOther()
        {
            return (Global.userman != null && Global.userman.clientMacAddr == "16" && Global.userman.UserLevel == (int)EN_UserLevel.PublicLevel && IsPublicHideOther);
        }

        /// <summary>
        /// Negative codes are failures before transfer: -1 for a missing file and -2 for a failed
        /// enable. Codes 1 to 9 cover the stages from permission through activation time. Any other
        /// code, including 0, returns an empty string, so callers can treat empty as "no message".
        /// </summary>
        public static string GetUpdateErrInfo(int res)
        {
            string errInfo = "";
            switch (res)
            {
                case -2:
                    errInfo = "Image transfer enable failed";
                    break;
                case -1:
                    errInfo = "File is not exist";
                    break;
                case 1:
                    errInfo = "Image transfer is not allowed";
                    break;
                case 2:
                    errInfo = "Read transfer block failed";
                    break;
                case 3:
                    errInfo = "Transfer initiate failed";
                    break;
                case 4:
                    errInfo = "Transfer failed";
                    break;
                case 5:
                    errInfo = "Data Intactness check failed";
                    break;
                case 6:
                    errInfo = "Verifing failed";
                    break;
                case 7:
                    errInfo = "Image error";
                    break;
                case 8:
                    errInfo = "Activate image failed";
                    break;
                case 9:
                    errInfo = "Set activation time failed";
                    break;
            }
            return errInfo;
        }
    }
}
