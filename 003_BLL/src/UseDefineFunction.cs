/*
 * Turns a hex text form of a DLMS date-time into a CustomDateTime whose parts are decimal strings.
 * The input is cut into two-character pieces by StringSplitWithDivLength, which rejects lengths
 * that are not a multiple of the piece size. Each piece is then mapped to one date-time field,
 * with the special byte values kept as literal text.
 */
using Melsazo.DLMS;
using System;

namespace BLL
{
    public class UseDefineFunction
    {
        /// <summary>
        /// Needs at least 24 hex characters (12 pieces), otherwise indexing temp throws. Pieces 0–1
        /// form the year, 2 the month, 3 the day of month, 4 the weekday, 5–8 the time, 9–10 the
        /// deviation and 11 the clock status.
        /// </summary>
        public static object XmlToDateTimeType(string value)
        {
            CustomDateTime dateTime;

            dateTime = new CustomDateTime();
            string[] temp = UseDefineFunction. StringSplitWithDivLength(value, 2);
            // Only the first year byte is tested, so any input starting with FF gives "FFFF".
            // Otherwise "0064" parses to 100 and prints as "0100".
            if (temp[0] != "FF")
            {
                dateTime.Year = Convert.ToUInt16((temp[0] + temp[1]), 16).ToString("D4");
            }
            else
            {
                dateTime.Year = "FFFF";
            }
            // The checks are case-sensitive, so a lowercase "ff" is parsed as 255 and comes out as
            // "255" instead of "FF".
            if (temp[2] != "FF")
            {
                dateTime.Month = Convert.ToByte(temp[2], 16).ToString("D2");
            }
            else
            {
                dateTime.Month = "FF";
            }
            if (temp[3] != "FF")
            {
                // FD and FE are kept as text rather than converted, like FF. Any other day byte,
                // for example "1F", becomes "31".
                if (temp[3] == "FD")
                {
                    dateTime.Dayofmonth = "FD";
                }
                else if (temp[3] == "FE")
                {
                    dateTime.Dayofmonth = "FE";
                }
                else
                {
                    dateTime.Dayofmonth = Convert.ToByte(temp[3], 16).ToString("D2");

                }
            }
            else
            {
                dateTime.Dayofmonth = "FF";
            }
            if (temp[4] != "FF")
            {
                dateTime.Dayofweek = Convert.ToByte(temp[4], 16).ToString("D2");
            }
            else
            {
                dateTime.Dayofweek = "FF";
            }
            if (temp[5] != "FF")
            {
                dateTime.Hour = Convert.ToByte(temp[5], 16).ToString("D2");
            }
            else
            {
                dateTime.Hour = "FF";
            }
            if (temp[6] != "FF")
            {
                dateTime.Minute = Convert.ToByte(temp[6], 16).ToString("D2");
            }
            else
            {
                dateTime.Minute = "FF";
            }
            if (temp[7] != "FF")
            {
                dateTime.Seconds = Convert.ToByte(temp[7], 16).ToString("D2");
            }
            else
            {
                dateTime.Seconds = "FF";
            }
            if (temp[8] != "FF")
            {
                dateTime.Hundredseconds = Convert.ToByte(temp[8], 16).ToString("D2");
            }
            else
            {
                dateTime.Hundredseconds = "FF";
            }
            // Deviation and clock status are copied as raw hex text with no conversion.
            dateTime.Deviation = temp[9] + temp[10];
            dateTime.ClockStatus = temp[11];
            return dateTime;
        }

        /// <summary>
        /// 以指定长度分隔字符串
        /// </summary>
        /// <param name="Source">要分隔的原始字符串</param>
        /// <param name="DivLength">以几位长度分隔</param>
        /// <returns></returns>
        public static string[] StringSplitWithDivLength(string Source, int DivLength)
        {
            if (Source.Length == 0)
                return new string[0];

            // The decimal quotient is truncated by the cast; for "07E80C" with length 2 this gives
            // 3 pieces, "07", "E8" and "0C".
            int leng = (int)decimal.Divide(Source.Length, DivLength);//以几位分隔分个数
            // IEEERemainder rounds the quotient to the nearest integer, so it can return a
            // negative value. Length 7 with 2 gives −1 and length 5 gives 1, and both throw, so
            // only exact multiples pass.
            if ((int)Math.IEEERemainder((double)Source.Length, (double)DivLength) != 0)
                throw new ArgumentException("长度不正确", "Source");

            string[] strArray = new string[leng];
            for (int i = 0; i < leng; i++)
            {
                string temp = Source.Substring(i * DivLength, DivLength);
                strArray[i] = temp;
            }
            return strArray;
        }
    }
}
