/*
 * Supplies IParse converters for hex octet strings, BCD strings, dates, times, flags and numbers:
 * Encode turns a raw value into display text, and Decode turns edited text back. Every Encode and
 * Decode outside DecToHexClass returns null for a null input. The date and time Decode methods
 * check the text against a regular expression and build a CustomDate, CustomDateTime or CustomTime
 * from the captured groups. They return Global's XML string for that value, or throw an Exception
 * when the text does not match. When Global selects Russian, OctetStringToDateClass.Encode and the
 * year-first parsers use day-first order.
 */
using System;
using DAL;
using System.Text.RegularExpressions;
using Melsazo.DLMS;

namespace SmartSet.Forms.Opal
{//将流转换成十六进制字符串
    public class OctetStringToStringClass : IParse
    {
        #region IParse 成员

        /// <summary>
        /// Works on value.ToString(), so any object is accepted; the hex conversion itself is done
        /// in Global.OctetStringToString.
        /// </summary>
        public object Encode(object value)
        {
            if (value != null)
            {
                return Global.OctetStringToString(value.ToString());
            }
            else
            {
                return null;
            }
        }
        //将十六进制字符串转换成流
        public object Decode(object value)
        {
            if (value != null)
            {
                return Global.StringToOctetString(value.ToString());
            }
            else
            {
                return null;
            }

        }
        #endregion
    }
    //将流转换成Bcd码的字符串
    public class OctetStringToBcdStringClass : IParse
    {
        #region IParse 成员

        /// <summary>
        /// Like the hex converter, but Global reads the octet string as BCD digits.
        /// </summary>
        public object Encode(object value)
        {
            if (value != null)
            {
                return Global.OctetStringToBcdString(value.ToString());
            }
            else
            {
                return null;
            }
        }
        //将BCD码字符串转换成流
        public object Decode(object value)
        {
            if (value != null)
            {
                return Global.BcdStringToOctetString(value.ToString());
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
    /// <summary>
    /// 将流转换成DateTimeString//传入十六进制的时间流转换成年月日//格式ddMMyyyyWWHHmmss
    /// </summary>
    public class OctetStringToDateTime_ddMMyyyyWWHHmmss_Class : IParse
    {
        #region IParse 成员

        /// <summary>
        /// Goes through CustomDateTime, so the octet string is first split into date and time
        /// fields before being formatted.
        /// </summary>
        public object Encode(object value)
        {
            if (value != null)
            {
                return Global.CustomDateTimeToddMMyyyyWWHHmmssFormatString(Global.OctStringToCustomDateTime(value.ToString()));
            }
            else
            {
                return null;
            }
        }

        public object Decode(object value)
        {
            if (value != null)
            {
                try
                {
                    // Day and month accept 0-9, D, E or F; year, hour, minute and second accept
                    // 0-9 or F; week accepts 0-7 or F. For 05-03-2024 02 14:30:00 the groups are
                    // day 05, month 03, year 2024 and week 02, passed on in year-month-day order.
                    // Ranges are not checked here, so 99-99-2024 also matches.
                    Regex reg = new Regex("^(?<day>[0-9DEF]{1,2})-(?<month>[0-9DEF]{1,2})-(?<year>[0-9F]{4}) (?<week>[0-7F]{1,2}) (?<hour>[0-9F]{1,2}):(?<minute>[0-9F]{1,2}):(?<second>[0-9F]{1,2})$");
                    if (reg.IsMatch(value.ToString()))
                    {
                        Match match = reg.Match(value.ToString());
                        return Global.CustomDateTimeToXmlString(new CustomDateTime(
                            match.Groups["year"].Value,
                            match.Groups["month"].Value,
                            match.Groups["day"].Value,
                            match.Groups["week"].Value,
                            match.Groups["hour"].Value,
                            match.Groups["minute"].Value,
                            match.Groups["second"].Value));

                    }
                    else
                    {
                        throw (new Exception("DateTime Format is Invalid."));
                    }
                }
                catch (Exception err)
                {
                    // Both the format error above and any error from building the value reach the
                    // caller.
                    throw (err);
                }
            }
            else
            {
                return null;
            }
        }
        #endregion
    }
    /// <summary>
    /// 将流转换成 DateTimeString
    /// </summary>
    public class OctetStringToDateTimeClass : IParse
    {
        #region IParse 成员

        public object Encode(object value)
        {
            if (value != null)
            {
                return Global.CustomDateTimeToDateTimeFormatString(Global.OctStringToCustomDateTime(value.ToString()));
            }
            else
            {
                return null;
            }
        }

        public object Decode(object value)
        {
            if (value != null)
            {
                try
                {
                    // Same fields as the day-first parser but in year-first order, for example
                    // 2024-03-05 02 14:30:00. With Russian display the day-first form produced by
                    // Encode is accepted too.
                    Regex reg = new Regex("^(?<year>[0-9F]{4})-(?<month>[0-9DEF]{1,2})-(?<day>[0-9DEF]{1,2}) (?<week>[0-7F]{1,2}) (?<hour>[0-9F]{1,2}):(?<minute>[0-9F]{1,2}):(?<second>[0-9F]{1,2})$");
                    // The day-first pattern replaces the year-first one only when the year-first
                    // one fails and Russian display is on. In every other language, day-first
                    // input is rejected.
                    if (Global.IsUseLanguage && Global.LanguageType == "Russian" && !reg.IsMatch(value.ToString()))
                    {
                        reg = new Regex("^(?<day>[0-9DEF]{1,2})-(?<month>[0-9DEF]{1,2})-(?<year>[0-9F]{4}) (?<week>[0-7F]{1,2}) (?<hour>[0-9F]{1,2}):(?<minute>[0-9F]{1,2}):(?<second>[0-9F]{1,2})$");
                    }
                    if (reg.IsMatch(value.ToString()))
                    {
                        Match match = reg.Match(value.ToString());
                        return Global.CustomDateTimeToXmlString(new CustomDateTime(
                            match.Groups["year"].Value,
                            match.Groups["month"].Value,
                            match.Groups["day"].Value,
                            match.Groups["week"].Value,
                            match.Groups["hour"].Value,
                            match.Groups["minute"].Value,
                            match.Groups["second"].Value));

                    }
                    else
                    {
                        throw (new Exception("DateTime Format is Invalid."));
                    }
                }
                catch (Exception err)
                {
                    throw (err);
                }
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
    /// <summary>
    /// 将流转换成 DateString
    /// </summary>
    public class OctetStringToDateClass : IParse
    {
        #region IParse 成员

        public object Encode(object value)
        {
            if (value != null)
            {
                CustomDate customdate = Global.OctStringToCustomDate(value.ToString());
                if (Global.IsUseLanguage && Global.LanguageType == "Russian")
                {
                    // Month, day and week are padded to two characters, so month 3 becomes 03,
                    // while the year is copied as given: 05-03-2024 02 for Russian and 2024-03-05
                    // 02 otherwise.
                    return customdate.DayofMonth.PadLeft(2, '0') + "-" + customdate.Month.PadLeft(2, '0') + "-" + customdate.Year + " " + customdate.DayofWeek.PadLeft(2, '0');
                }
                else
                {
                    return customdate.Year + "-" + customdate.Month.PadLeft(2, '0') + "-" + customdate.DayofMonth.PadLeft(2, '0') + " " + customdate.DayofWeek.PadLeft(2, '0');
                }
            }
            else
            {
                return null;
            }
        }

        public object Decode(object value)
        {
            if (value != null)
            {
                try
                {
                    // The year-first form is accepted, and with Russian display the day-first form
                    // produced by Encode is accepted too. Month and day allow F but not D or E.
                    Regex reg = new Regex("^(?<year>[0-9F]{4})-(?<month>[0-9F]{1,2})-(?<day>[0-9F]{1,2}) (?<week>[0-7F]{1,2})$");
                    if (Global.IsUseLanguage && Global.LanguageType == "Russian" && !reg.IsMatch(value.ToString()))
                    {
                        // Week still allows only 0-7 or F, so a week digit of 8 or 9 fails both
                        // patterns.
                        reg = new Regex("^(?<day>[0-9F]{1,2})-(?<month>[0-9F]{1,2})-(?<year>[0-9F]{4}) (?<week>[0-7F]{1,2})$");
                    }
                    if (reg.IsMatch(value.ToString()))
                    {
                        Match match = reg.Match(value.ToString());
                        return Global.CustomDateToXmlString(new CustomDate(
                            match.Groups["year"].Value,
                            match.Groups["month"].Value,
                            match.Groups["day"].Value,
                            match.Groups["week"].Value));

                    }
                    else
                    {
                        throw (new Exception("DateTime Format is Invalid."));
                    }
                }
                catch (Exception err)
                {
                    throw (err);
                }
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
    /// <summary>
    /// 将流转换成 TimeString
    /// </summary>
    public class OctetStringToTimeClass : IParse
    {
        #region IParse 成员

        public object Encode(object value)
        {
            if (value != null)
            {
                CustomTime customtime = Global.OctStringToCustomTime(value.ToString());
                // Each part is padded to two characters, so hour 9, minute 5 and second 0 give
                // 09:05:00.
                return customtime.Hour.PadLeft(2, '0') + ":" + customtime.Minute.PadLeft(2, '0') + ":" + customtime.Second.PadLeft(2, '0');
            }
            else
            {
                return null;
            }
        }

        public object Decode(object value)
        {
            if (value != null)
            {
                try
                {
                    // Unlike the date parsers, this accepts only decimal digits, one or two per
                    // part, so F is rejected. 7:5:0 matches, and no ranges are checked.
                    Regex reg = new Regex(@"^(?<hour>\d{1,2}):(?<minute>\d{1,2}):(?<second>\d{1,2})$");
                    if (reg.IsMatch(value.ToString()))
                    {
                        Match match = reg.Match(value.ToString());
                        // The fourth CustomTime field is always "0".
                        return Global.CustomTimeToXmlString(new CustomTime(
                            match.Groups["hour"].Value,
                            match.Groups["minute"].Value,
                            match.Groups["second"].Value,
                            "0"));

                    }
                    else
                    {
                        throw (new Exception("DateTime Format is Invalid."));
                    }
                }
                catch (Exception err)
                {
                    throw (err);
                }
            }
            else
            {
                return null;
            }
        }

        #endregion
    }
    /// <summary>
    /// 将流转换成Bool值
    /// </summary>
    public class BoolParseClass : IParse
    {
        #region IParse 成员

        /// <summary>
        /// Returns the value unchanged, including null.
        /// </summary>
        public object Encode(object value)
        {
            return value;
        }

        public object Decode(object value)
        {
            if (value != null)
            {
                try
                {
                    // ToUpper makes the match case-insensitive, so True, TRUE and 1 give true.
                    // Text such as yes, or an empty string, throws.
                    switch (value.ToString().ToUpper())
                    {
                        case "FALSE":
                        case "0":
                            return false;
                        case "TRUE":
                        case "1":
                            return true;
                        default:
                            throw (new Exception("Data Format is Invalid."));
                    }
                }
                catch (Exception err)
                {
                    throw (err);
                }

            }
            else
            {
                return null;
            }
        }

        #endregion
    }
    /// <summary>
    /// Dec to Hex
    /// </summary>
    public class DecToHexClass : IParse
    {
        #region IParse 成员

        /// <summary>
        /// 255 becomes FF, uppercase with no padding or prefix. Null converts to 0 and gives "0",
        /// while negative or non-numeric input throws.
        /// </summary>
        public object Encode(object value)
        {
            return Convert.ToUInt64(value).ToString("X");
        }

        /// <summary>
        /// Reads the text as base 16, so FF gives "255". Null input throws because ToString is
        /// called on it, and more than 16 hex digits overflows.
        /// </summary>
        public object Decode(object value)
        {
            return Convert.ToUInt64(value.ToString(), 16).ToString();
        }

        #endregion
    }
}
