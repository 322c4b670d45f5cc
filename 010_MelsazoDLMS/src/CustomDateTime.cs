/*
 * Holds a date-time as text fields and converts it to and from a 24-character hex string in which
 * each field has a fixed width. Parse reads the hex form into decimal text fields and keeps each
 * raw hex slice in the matching _Or field. ToString rebuilds the hex form from the decimal fields,
 * so a parsed value goes back out unchanged. Sentinel values such as "FF", "FFFF" and "8000" pass
 * through both directions as literal text rather than numbers. Equality and hashing use only the
 * ten value fields. The empty Zero value maps to and from an empty string.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Serialization;

namespace Melsazo.DLMS
{
    [Serializable]
    public struct CustomDateTime
    {
        /// <summary>
        /// Takes the seven date and time parts as given, with no conversion. Hundredths get "FF",
        /// deviation "8000" and clock status "0", which ToString writes out as "FF", "8000" and
        /// "00". No value is read back from the _Or fields here.
        /// </summary>
        public CustomDateTime(string year, string month, string day, string dayofweek, string hour, string minute, string seconds)
        {
            this.Year = year;
            this.Month = month;
            this.Dayofmonth = day;
            this.Dayofweek = dayofweek;
            this.Hour = hour;
            this.Minute = minute;
            this.Seconds = seconds;
            this.Hundredseconds = "FF";
            this.Deviation = "8000";
            this.ClockStatus = "0";
            this.Year_Or = "";
            this.Month_Or = "";
            this.Dayofmonth_Or = "";
            this.Dayofweek_Or = "";
            this.Hour_Or = "";
            this.Minute_Or = "";
            this.Seconds_Or = "";
            this.Hundredseconds_Or = "";
            this.Deviation_Or = "";
            this.ClockStatus_Or = "";
        }
        /// <summary>
        /// With true, every value field is empty and the result equals Zero. With false, every
        /// field holds its "FF", "FFFF" or "8000" sentinel and clock status is "0".
        /// </summary>
        CustomDateTime(bool isZero)
        {
            if (isZero)
            {
                this.Year = "";
                this.Month = "";
                this.Dayofmonth = "";
                this.Dayofweek = "";
                this.Hour = "";
                this.Minute = "";
                this.Seconds = "";
                this.Hundredseconds = "";
                this.Deviation = "";
                this.ClockStatus = "";
            }
            else
            {
                this.Year = "FFFF";
                this.Month = "FF";
                this.Dayofmonth = "FF";
                this.Dayofweek = "FF";
                this.Hour = "FF";
                this.Minute = "FF";
                this.Seconds = "FF";
                this.Hundredseconds = "FF";
                this.Deviation = "8000";
                this.ClockStatus = "0";
            }
            this.Year_Or = "";
            this.Month_Or = "";
            this.Dayofmonth_Or = "";
            this.Dayofweek_Or = "";
            this.Hour_Or = "";
            this.Minute_Or = "";
            this.Seconds_Or = "";
            this.Hundredseconds_Or = "";
            this.Deviation_Or = "";
            this.ClockStatus_Or = "";
        }


        /// <summary>
        /// After Parse these fields hold decimal text, for example Month "05", or a sentinel kept
        /// as text. ToString and GetDateTime(false) read them in that form.
        /// </summary>
        public string Year;
        public string Month;
        public string Dayofmonth;
        public string Dayofweek;
        public string Hour;
        public string Minute;
        public string Seconds;
        public string Hundredseconds;
        public string Deviation;
        public string ClockStatus;

        /// <summary>
        /// The _Or fields keep the exact hex slice that Parse read for each field. ToString,
        /// equality and hashing never read them.
        /// </summary>
        public string Year_Or;


        public string Month_Or;

        public string Dayofmonth_Or;

        public string Dayofweek_Or;

        public string Hour_Or;

        public string Minute_Or;

        public string Seconds_Or;

        public string Hundredseconds_Or;

        public string Deviation_Or;

        public string ClockStatus_Or;



        /// <summary>
        /// Zero has every value field empty. ToString returns "" for it and Parse("") returns it,
        /// so the empty value round-trips.
        /// </summary>
        static public readonly CustomDateTime Zero = new CustomDateTime(true);

        /// <summary>
        /// Reads fixed offsets: year at 0–3, month 4–5, day 6–7, weekday 8–9, hour 10–11, minute
        /// 12–13, second 14–15, hundredths 16–17, deviation 18–21 and clock status 22–23. Input
        /// shorter than 24 characters makes Substring throw.
        /// </summary>
        public static CustomDateTime Parse(string dlmsDateTime)
        {
            if (dlmsDateTime == "")
            {
                return Zero;
            }
            // The default struct starts with every field null, so a field that no branch below
            // assigns stays null.
            CustomDateTime cd = new CustomDateTime();
            string item = "";
            item = dlmsDateTime.Substring(0, 4);
            // Year and month test only the first character for 'F'. For example "07E8" gives
            // 0x07E8 = 2024 and is stored as "2024".
            if (item[0] != 'F')
            {
                cd.Year = Convert.ToUInt16(item, 16).ToString("D4");
            }
            else
            {
                cd.Year = "FFFF";
            }
            cd.Year_Or = item;
            item = dlmsDateTime.Substring(4, 2);
            if (item[0] != 'F')
                cd.Month = Convert.ToByte(item, 16).ToString("D2");
            else
            {
                // Any month slice starting with 'F' is kept as raw text, for example "FE", and
                // ToString writes it back as is.
                cd.Month = item;
            }
            cd.Month_Or = item;
            item = dlmsDateTime.Substring(6, 2);
            if (item[0] != 'F')
                cd.Dayofmonth = Convert.ToByte(item, 16).ToString("D2");
            else
            {
                // Only "FD", "FE" and "FF" are stored. Any other slice starting with 'F' leaves
                // Dayofmonth null.
                if (item[1] == 'D')
                {
                    cd.Dayofmonth = "FD";
                }
                else if (item[1] == 'E')
                {
                    cd.Dayofmonth = "FE";
                }
                else if (item[1] == 'F')
                {
                    cd.Dayofmonth = "FF";
                }
            }
            cd.Dayofmonth_Or = item;
            item = dlmsDateTime.Substring(8, 2);
            // From here on, the sentinel test compares with uppercase "FF" only, so "ff" is parsed
            // as the number 255.
            if (item != "FF")
                cd.Dayofweek = Convert.ToByte(item, 16).ToString("D2");
            else
            {
                cd.Dayofweek = "FF";
            }
            cd.Dayofweek_Or = item;
            item = dlmsDateTime.Substring(10, 2);
            if (item != "FF")
                cd.Hour = Convert.ToByte(item, 16).ToString("D2");
            else
            {
                cd.Hour = "FF";
            }
            cd.Hour_Or = item;
            item = dlmsDateTime.Substring(12, 2);
            if (item != "FF")
                cd.Minute = Convert.ToByte(item, 16).ToString("D2");
            else
            {
                cd.Minute = "FF";
            }
            cd.Minute_Or = item;
            item = dlmsDateTime.Substring(14, 2);
            if (item != "FF")
                cd.Seconds = Convert.ToByte(item, 16).ToString("D2");
            else
            {
                cd.Seconds = "FF";
            }
            cd.Seconds_Or = item;
            item = dlmsDateTime.Substring(16, 2);
            if (item != "FF")
            {
                cd.Hundredseconds = Convert.ToByte(item, 16).ToString("D2");
            }
            else
            {
                cd.Hundredseconds = "FF";

            }
            cd.Hundredseconds_Or = item;
            item = dlmsDateTime.Substring(18, 4);
            // Deviation is read as a signed 16-bit value. For example "FF88" gives -120, "FFFF"
            // gives -1 and "8000" gives -32768. ToString turns each of these back into its
            // original hex.
            cd.Deviation = Convert.ToInt16(item, 16).ToString();
            cd.Deviation_Or = item;
            item = dlmsDateTime.Substring(22, 2);
            if (item != "FF")
            {
                cd.ClockStatus = Convert.ToByte(item, 16).ToString("D2");
            }
            else
            {
                cd.ClockStatus = "FF";
            }
            cd.ClockStatus_Or = item;
            return cd;
        }

        /// <summary>
        /// Converts each decimal field back to hex of the width Parse read. For example Year "2024"
        /// gives "07E8" and Dayofmonth "17" gives "11".
        /// </summary>
        public override string ToString()
        {
            // This check runs first so that the all-empty Zero value yields "" instead of a string
            // of "FF" fields.
            if (this == CustomDateTime.Zero)
            {
                return "";
            }
            StringBuilder sb = new StringBuilder();
            // An empty year, like any empty date or time field below, is written as its "not
            // specified" pattern.
            if (this.Year.ToUpper() == "FFFF" || string.IsNullOrEmpty(this.Year))
                sb.Append("FFFF");
            else
                sb.Append(Convert.ToInt16(this.Year).ToString("X4"));
            if (this.Month.ToUpper() == "FF" || string.IsNullOrEmpty(this.Month))
                sb.Append("FF");
            else if (this.Month.ToUpper() == "FE")
            {
                sb.Append("FE");
            }
            else if (this.Month.ToUpper() == "FD")
            {
                sb.Append("FD");
            }
            else
                sb.Append(Convert.ToByte(this.Month).ToString("X2"));
            if (this.Dayofmonth.ToUpper() == "FD")
            {
                sb.Append("FD");
            }
            else if (this.Dayofmonth.ToUpper() == "FE")
            {
                sb.Append("FE");
            }
            else if (this.Dayofmonth.ToUpper() == "FF" || string.IsNullOrEmpty(this.Dayofmonth))
                sb.Append("FF");
            else
            {
                sb.Append(Convert.ToByte(this.Dayofmonth).ToString("X2"));
            }
            if (this.Dayofweek.ToUpper() == "FF" || string.IsNullOrEmpty(this.Dayofweek))
                sb.Append("FF");
            else
                sb.Append(Convert.ToByte(this.Dayofweek).ToString("X2"));
            if (this.Hour.ToUpper() == "FF" || string.IsNullOrEmpty(this.Hour))
                sb.Append("FF");
            else
                sb.Append(Convert.ToByte(this.Hour).ToString("X2"));
            if (this.Minute.ToUpper() == "FF" || string.IsNullOrEmpty(this.Minute))
                sb.Append("FF");
            else
                sb.Append(Convert.ToByte(this.Minute).ToString("X2"));
            if (this.Seconds.ToUpper() == "FF" || string.IsNullOrEmpty(this.Seconds))
                sb.Append("FF");
            else
                sb.Append(Convert.ToByte(this.Seconds).ToString("X2"));
            // Unlike the date and time fields, an empty hundredths value is written as "00", not
            // "FF".
            if (string.IsNullOrEmpty(this.Hundredseconds))
                sb.Append("00");
            else if (this.Hundredseconds.ToUpper() == "FF")
                sb.Append("FF");
            else
                sb.Append(Convert.ToByte(this.Hundredseconds).ToString("X2"));
            // An empty deviation or one outside ±1440 is written as "8000". The parsed "-32768"
            // lands here through the range check. A value in range, such as "-120", is written
            // with X4 as the 16-bit two's complement "FF88".
            if (string.IsNullOrEmpty(this.Deviation) || this.Deviation == "8000")
                sb.Append("8000");
            else if (this.Deviation == "FFFF")
            {
                sb.Append("FFFF");
            }
            else if (Convert.ToInt16(this.Deviation) > 1440 || Convert.ToInt16(this.Deviation) < -1440)
                sb.Append("8000");
            else
                sb.Append(Convert.ToInt16(this.Deviation).ToString("X4"));
            // An empty clock status is written as "00". A parsed status such as "08" is turned
            // back into the byte "08".
            if (string.IsNullOrEmpty(this.ClockStatus))
                sb.Append("00");
            else if (this.ClockStatus == "FF")
                sb.Append("FF");
            else
                sb.Append(Convert.ToByte(this.ClockStatus).ToString("X2"));
            return sb.ToString();
        }

        /// <summary>
        /// Passes the four date fields unchanged, in whatever form they currently hold.
        /// </summary>
        public CustomDate GetDate()
        {
            return new CustomDate(this.Year, this.Month, this.Dayofmonth, this.Dayofweek);
        }

        public CustomTime GetTime()
        {
            return new CustomTime(this.Hour, this.Minute, this.Seconds, this.Hundredseconds);
        }

        /// <summary>
        /// When isHex is true, each field is read as hex text. When it is false, each field is read
        /// as decimal text, which is the form Parse stores. A sentinel such as "FF" either fails to
        /// convert or gives an out-of-range part, and DateTime throws. Deviation and clock status
        /// are ignored.
        /// </summary>
        public DateTime GetDateTime(bool isHex)
        {
            // The DateTime.Now value is always replaced by one of the two branches.
            DateTime dt = DateTime.Now;
            if (isHex)
            {
                dt = new DateTime(
                    Convert.ToInt32(this.Year, 16),
                    Convert.ToInt32(this.Month, 16),
                    Convert.ToInt32(this.Dayofmonth, 16),
                    Convert.ToInt32(this.Hour, 16),
                    Convert.ToInt32(this.Minute, 16),
                    Convert.ToInt32(this.Seconds, 16));
            }
            else
            {
                dt = new DateTime(
                    Convert.ToInt32(this.Year),
                    Convert.ToInt32(this.Month),
                    Convert.ToInt32(this.Dayofmonth),
                    Convert.ToInt32(this.Hour),
                    Convert.ToInt32(this.Minute),
                    Convert.ToInt32(this.Seconds));
            }
            return dt;
        }
        /// <summary>
        /// Compares only the ten value fields, so two values parsed from different raw text compare
        /// equal when their decoded fields match.
        /// </summary>
        public static bool operator ==(CustomDateTime a, CustomDateTime b)
        {
            if (a.Year == b.Year && a.Month == b.Month
                && a.Dayofmonth == b.Dayofmonth && a.Dayofweek == b.Dayofweek
                && a.Hour == b.Hour && a.Minute == b.Minute
                && a.Seconds == b.Seconds && a.Hundredseconds == b.Hundredseconds
                && a.Deviation == b.Deviation && a.ClockStatus == b.ClockStatus)
            {
                return true;
            }
            return false;
        }
        public static bool operator !=(CustomDateTime a, CustomDateTime b)
        {
            return (!(a == b));
        }
        public override bool Equals(object obj)
        {
            // Boxed values of any other type, and null, are never equal.
            if (obj == null || this.GetType() != obj.GetType())
                return false;
            CustomDateTime other = (CustomDateTime)obj;
            return this == other;
        }
        /// <summary>
        /// XORs the hash of each of the same ten fields that == compares, using 0 for a null field,
        /// so equal values get equal hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int hy = 0;
            if (this.Year != null)
            {
                hy = this.Year.GetHashCode();
            }
            int hm = 0;
            if (this.Month != null)
            {
                hm = this.Month.GetHashCode();
            }
            int hdm = 0;
            if (this.Dayofmonth != null)
            {
                hdm = this.Dayofmonth.GetHashCode();
            }
            int hdw = 0;
            if (this.Dayofweek != null)
            {
                hdw = this.Dayofweek.GetHashCode();
            }
            int hh = 0;
            if (this.Hour != null)
            {
                hh = this.Hour.GetHashCode();
            }
            int hmi = 0;
            if (this.Minute != null)
            {
                hmi = this.Minute.GetHashCode();
            }
            int hs = 0;
            if (this.Seconds != null)
            {
                hs = this.Seconds.GetHashCode();
            }
            int hhs = 0;
            if (this.Hundredseconds != null)
            {
                hhs = this.Hundredseconds.GetHashCode();
            }
            int hd = 0;
            if (this.Deviation != null)
            {
                hd = this.Deviation.GetHashCode();
            }
            int hc = 0;
            if (this.ClockStatus != null)
            {
                hc = this.ClockStatus.GetHashCode();
            }
            return hy ^ hm ^ hdm ^ hdw ^ hh ^ hmi ^ hs ^ hhs ^ hd ^ hc;
        }
        /// <summary>
        /// Returns true when the decimal fields form a real calendar date-time and the weekday
        /// either is "FF" or matches that date. It returns false on a weekday mismatch and when any
        /// conversion or the DateTime constructor throws.
        /// </summary>
        public bool CheckTimeInvalid()
        {
            try
            {
                DateTime dt = new DateTime(
                       Convert.ToInt32(this.Year),
                       Convert.ToInt32(this.Month),
                       Convert.ToInt32(this.Dayofmonth),
                       Convert.ToInt32(this.Hour),
                       Convert.ToInt32(this.Minute),
                       Convert.ToInt32(this.Seconds));
                // The date is built before this test, so "FF" skips only the weekday check and
                // does not skip date validation.
                if (this.Dayofweek.ToUpper() == "FF")
                {
                    return true;
                }
                else
                {
                    if (Convert.ToInt16(Dayofweek) != (int)dt.DayOfWeek)
                    {
                        // DateTime counts Sunday as 0, while this field may give 7. For example
                        // 2024-05-19 accepts either "00" or "07", and 2024-05-17 needs "05".
                        if (Convert.ToInt16(this.Dayofweek) == 7 && ((int)dt.DayOfWeek) == 0)
                        {
                            return true;
                        }
                        return false;
                    }
                    return true;
                }
            }
            catch
            {
                // Non-numeric text, null fields and out-of-range parts all end here as false.
                return false;
            }
        }
    }
}
