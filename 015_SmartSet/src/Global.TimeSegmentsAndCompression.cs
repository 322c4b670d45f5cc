/*
 * Static helpers for the whole application: appending result rows to CSV or text files, exporting
 * a ListView through a save dialog, mapping the clock to hourly or five-minute segments and their
 * labels, reordering date strings, right-padding strings to 16 characters, loading the authorized
 * product and its function tree, gzip compression with Base64 wrappers, reading per-meter key
 * files, logging key writes to the database, and keeping form sizes in an INI file. The segment
 * index methods produce the numbers that the label methods take. SelectAuthorzedProduct sets the
 * static productCode before GetFunctionListFromDB reads it. RecordFormSizeToIni writes the
 * "width,height" value that SetFormSizeFromIni parses.
 */
using System;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using System.Management;
using System.Data;
using OleDbSqlite;
using System.Collections.Generic;
using System.Web.Script.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using EncryDecryLib;
using SmartSet.Tools;

namespace SmartSet
{
    /// <summary>
    /// 全局数据类及函数集合
    /// </summary>
    public partial class Global
    {
        /// <summary>
        /// Appends one line to the file per call and creates the folder and file when they are
        /// missing. The folder is everything before the last backslash. A path without a backslash
        /// makes Substring throw, the empty catch swallows that, and nothing is written. Any other
        /// IO error is also dropped without notice.
        /// </summary>
        public static void SaveExportResult(string[] lstStr, string path_ResultExport, int width = 0)
        {
            try
            {
                if (string.IsNullOrEmpty(path_ResultExport)) return;
                string path;
                path = path_ResultExport.Substring(0, path_ResultExport.LastIndexOf("\\"));
                if (!Directory.Exists(path))
                {
                    Directory.CreateDirectory(path);
                }
                FileInfo fileInfo = new FileInfo(path_ResultExport);
                StreamWriter sw = null;
                if (!fileInfo.Exists)
                {
                    sw = fileInfo.CreateText();
                }
                else
                {
                    sw = fileInfo.AppendText();
                }
                // A null array still writes a line holding a single space, so each successful call
                // adds one line.
                string express = string.Empty;
                if (lstStr == null)
                {
                    express = " ";
                }
                //csv格式 导出是需要符合CSV格式 中 用“,”符合隔开的格式
                else if (path_ResultExport.EndsWith(".csv", StringComparison.OrdinalIgnoreCase))
                {
                    foreach (string item in lstStr)
                    {
                        express += "\"" + item + "\",";
                    }
                    express = express.Trim(',');
                }
                else
                {
                    foreach (string item in lstStr)
                    {
                        // With width 0, each item gets four leading spaces, so {"a","b"} gives "
                        // a    b". Otherwise each item gets two spaces and is padded on the right
                        // to width characters; longer items are not cut.
                        if (width == 0)
                        {
                            express += "    " + item;
                        }
                        else
                        {
                            express += "  " + item.PadRight(width);
                        }
                    }
                }

                // Closing releases the file so the next call can open it again for append.
                sw.WriteLine(express);
                sw.Flush();
                sw.Close();
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Lets the user pick a target file, exports the ListView there and reports the outcome in
        /// rtxMemo. Cancelling the dialog does nothing. Any exception is caught and its full text
        /// is shown in the memo instead of propagating.
        /// </summary>
        internal static void ExportByChooseTypeAndShowInfo(ListView lv, string fileName, RichTextBox rtxMemo)
        {
            try
            {
                SaveFileDialog od = new SaveFileDialog();
                od.FileName = fileName;
                od.DefaultExt = "xls";
                od.Filter = "CSV files (*.csv)|*.csv|Excel files (*.xls)|*.xls|TXT files (*.txt)|*.txt";
                od.InitialDirectory = System.Windows.Forms.Application.StartupPath;
                if (od.ShowDialog() == DialogResult.OK)
                {
                    // The format comes from the last three characters of the chosen name, and the
                    // test is case-sensitive. Only a lowercase "xls" ending goes to the Excel
                    // writer; csv, txt and any other ending, including "XLS", take the CSV/TXT
                    // path.
                    string strType = od.FileName.Substring(od.FileName.Length - 3);
                    if (strType == "xls")
                    {
                        Common.NPOIExportExcel.WriteToExcel(lv, od.FileName, fileName);

                        showInformation(rtxMemo, "Export " + fileName + " Success.Path:"+ od.FileName, en_state.en_normal, 1, 10000);
                    }
                    else
                    {
                        Forms.Read.ExportExcelClass exportExcelClass = new Forms.Read.ExportExcelClass(null);
                        // The exporter reports success as a bool, which picks the normal or the
                        // error message.
                        if (exportExcelClass.ExportListViewToCSVorTXT(lv, od.FileName))
                            showInformation(rtxMemo, "Export " + fileName + " Success.Path:" + od.FileName, en_state.en_normal, 1, 10000);
                        else
                            showInformation(rtxMemo, "Export " + fileName + " failed.", en_state.en_error, 0, 10000);
                    }
                }


            }
            catch (Exception ex)
            {
                showInformation(rtxMemo, "Export Error:" + ex.ToString(), en_state.en_error, 0, 10000);
            }
        }

        /// <summary>
        /// Turns an hour index 0..23 into the current month and day (format MMdd) plus that hour's
        /// span. For example, 13 gives the four date digits followed by " 13:00:00-13:59:59". Entry
        /// n covers n:00:00 to n:59:59, the same window LocalTimeToSegTimeIndex tests for index n.
        /// </summary>
        internal static string GetTimeSegByIndex(int n)
        {
            string timeSeg = "";
            string[] strTimeSeg =
            {
                "00:00:00-00:59:59", "01:00:00-01:59:59", "02:00:00-02:59:59", "03:00:00-03:59:59", "04:00:00-04:59:59",
                "05:00:00-05:59:59", "06:00:00-06:59:59", "07:00:00-07:59:59", "08:00:00-08:59:59", "09:00:00-09:59:59",
                "10:00:00-10:59:59", "11:00:00-11:59:59", "12:00:00-12:59:59", "13:00:00-13:59:59", "14:00:00-14:59:59",
                "15:00:00-15:59:59", "16:00:00-16:59:59", "17:00:00-17:59:59", "18:00:00-18:59:59", "19:00:00-19:59:59",
                "20:00:00-20:59:59", "21:00:00-21:59:59", "22:00:00-22:59:59", "23:00:00-23:59:59"
            };
            // The guard stops out-of-range indexes, such as the -1 that LocalTimeToSegTimeIndex
            // can return, from throwing. They yield only the date digits and a trailing space.
            if (n >= 0 && n < 24)
                timeSeg = strTimeSeg[n];

            // The date part comes from the clock at call time, not from the index, so a label
            // built just after midnight for an earlier hour carries the new day.
            return DateTime.Now.ToString("MMdd") + " " + timeSeg;
        }

        /// <summary>
        /// Five-minute counterpart of GetTimeSegByIndex with 288 entries, where entry n covers
        /// minutes 5n to 5n+4 of the day. For example, 161 gives " 13:25:00-13:29:59" after the
        /// date digits, since 13*12+5 = 161.
        /// </summary>
        internal static string GetTimeSegPer5MinutesByIndex(int n)
        {
            string timeSeg = "";
            string[] strTimeSeg =
            {
                "00:00:00-00:04:59", "00:05:00-00:09:59", "00:10:00-00:14:59", "00:15:00-00:19:59", "00:20:00-00:24:59",
                "00:25:00-00:29:59", "00:30:00-00:34:59", "00:35:00-00:39:59", "00:40:00-00:44:59", "00:45:00-00:49:59",
                "00:50:00-00:54:59", "00:55:00-00:59:59", "01:00:00-01:04:59", "01:05:00-01:09:59", "01:10:00-01:14:59",
                "01:15:00-01:19:59", "01:20:00-01:24:59", "01:25:00-01:29:59", "01:30:00-01:34:59", "01:35:00-01:39:59",
                "01:40:00-01:44:59", "01:45:00-01:49:59", "01:50:00-01:54:59", "01:55:00-01:59:59", "02:00:00-02:04:59",
                "02:05:00-02:09:59", "02:10:00-02:14:59", "02:15:00-02:19:59", "02:20:00-02:24:59", "02:25:00-02:29:59",
                "02:30:00-02:34:59", "02:35:00-02:39:59", "02:40:00-02:44:59", "02:45:00-02:49:59", "02:50:00-02:54:59",
                "02:55:00-02:59:59", "03:00:00-03:04:59", "03:05:00-03:09:59", "03:10:00-03:14:59", "03:15:00-03:19:59",
                "03:20:00-03:24:59", "03:25:00-03:29:59", "03:30:00-03:34:59", "03:35:00-03:39:59", "03:40:00-03:44:59",
                "03:45:00-03:49:59", "03:50:00-03:54:59", "03:55:00-03:59:59", "04:00:00-04:04:59", "04:05:00-04:09:59",
                "04:10:00-04:14:59", "04:15:00-04:19:59", "04:20:00-04:24:59", "04:25:00-04:29:59", "04:30:00-04:34:59",
                "04:35:00-04:39:59", "04:40:00-04:44:59", "04:45:00-04:49:59", "04:50:00-04:54:59", "04:55:00-04:59:59",
                "05:00:00-05:04:59", "05:05:00-05:09:59", "05:10:00-05:14:59", "05:15:00-05:19:59", "05:20:00-05:24:59",
                "05:25:00-05:29:59", "05:30:00-05:34:59", "05:35:00-05:39:59", "05:40:00-05:44:59", "05:45:00-05:49:59",
                "05:50:00-05:54:59", "05:55:00-05:59:59", "06:00:00-06:04:59", "06:05:00-06:09:59", "06:10:00-06:14:59",
                "06:15:00-06:19:59", "06:20:00-06:24:59", "06:25:00-06:29:59", "06:30:00-06:34:59", "06:35:00-06:39:59",
                "06:40:00-06:44:59", "06:45:00-06:49:59", "06:50:00-06:54:59", "06:55:00-06:59:59", "07:00:00-07:04:59",
                "07:05:00-07:09:59", "07:10:00-07:14:59", "07:15:00-07:19:59", "07:20:00-07:24:59", "07:25:00-07:29:59",
                "07:30:00-07:34:59", "07:35:00-07:39:59", "07:40:00-07:44:59", "07:45:00-07:49:59", "07:50:00-07:54:59",
                "07:55:00-07:59:59", "08:00:00-08:04:59", "08:05:00-08:09:59", "08:10:00-08:14:59", "08:15:00-08:19:59",
                "08:20:00-08:24:59", "08:25:00-08:29:59", "08:30:00-08:34:59", "08:35:00-08:39:59", "08:40:00-08:44:59",
                "08:45:00-08:49:59", "08:50:00-08:54:59", "08:55:00-08:59:59", "09:00:00-09:04:59", "09:05:00-09:09:59",
                "09:10:00-09:14:59", "09:15:00-09:19:59", "09:20:00-09:24:59", "09:25:00-09:29:59", "09:30:00-09:34:59",
                "09:35:00-09:39:59", "09:40:00-09:44:59", "09:45:00-09:49:59", "09:50:00-09:54:59", "09:55:00-09:59:59",
                "10:00:00-10:04:59", "10:05:00-10:09:59", "10:10:00-10:14:59", "10:15:00-10:19:59", "10:20:00-10:24:59",
                "10:25:00-10:29:59", "10:30:00-10:34:59", "10:35:00-10:39:59", "10:40:00-10:44:59", "10:45:00-10:49:59",
                "10:50:00-10:54:59", "10:55:00-10:59:59", "11:00:00-11:04:59", "11:05:00-11:09:59", "11:10:00-11:14:59",
                "11:15:00-11:19:59", "11:20:00-11:24:59", "11:25:00-11:29:59", "11:30:00-11:34:59", "11:35:00-11:39:59",
                "11:40:00-11:44:59", "11:45:00-11:49:59", "11:50:00-11:54:59", "11:55:00-11:59:59", "12:00:00-12:04:59",
                "12:05:00-12:09:59", "12:10:00-12:14:59", "12:15:00-12:19:59", "12:20:00-12:24:59", "12:25:00-12:29:59",
                "12:30:00-12:34:59", "12:35:00-12:39:59", "12:40:00-12:44:59", "12:45:00-12:49:59", "12:50:00-12:54:59",
                "12:55:00-12:59:59", "13:00:00-13:04:59", "13:05:00-13:09:59", "13:10:00-13:14:59", "13:15:00-13:19:59",
                "13:20:00-13:24:59", "13:25:00-13:29:59", "13:30:00-13:34:59", "13:35:00-13:39:59", "13:40:00-13:44:59",
                "13:45:00-13:49:59", "13:50:00-13:54:59", "13:55:00-13:59:59", "14:00:00-14:04:59", "14:05:00-14:09:59",
                "14:10:00-14:14:59", "14:15:00-14:19:59", "14:20:00-14:24:59", "14:25:00-14:29:59", "14:30:00-14:34:59",
                "14:35:00-14:39:59", "14:40:00-14:44:59", "14:45:00-14:49:59", "14:50:00-14:54:59", "14:55:00-14:59:59",
                "15:00:00-15:04:59", "15:05:00-15:09:59", "15:10:00-15:14:59", "15:15:00-15:19:59", "15:20:00-15:24:59",
                "15:25:00-15:29:59", "15:30:00-15:34:59", "15:35:00-15:39:59", "15:40:00-15:44:59", "15:45:00-15:49:59",
                "15:50:00-15:54:59", "15:55:00-15:59:59", "16:00:00-16:04:59", "16:05:00-16:09:59", "16:10:00-16:14:59",
                "16:15:00-16:19:59", "16:20:00-16:24:59", "16:25:00-16:29:59", "16:30:00-16:34:59", "16:35:00-16:39:59",
                "16:40:00-16:44:59", "16:45:00-16:49:59", "16:50:00-16:54:59", "16:55:00-16:59:59", "17:00:00-17:04:59",
                "17:05:00-17:09:59", "17:10:00-17:14:59", "17:15:00-17:19:59", "17:20:00-17:24:59", "17:25:00-17:29:59",
                "17:30:00-17:34:59", "17:35:00-17:39:59", "17:40:00-17:44:59", "17:45:00-17:49:59", "17:50:00-17:54:59",
                "17:55:00-17:59:59", "18:00:00-18:04:59", "18:05:00-18:09:59", "18:10:00-18:14:59", "18:15:00-18:19:59",
                "18:20:00-18:24:59", "18:25:00-18:29:59", "18:30:00-18:34:59", "18:35:00-18:39:59", "18:40:00-18:44:59",
                "18:45:00-18:49:59", "18:50:00-18:54:59", "18:55:00-18:59:59", "19:00:00-19:04:59", "19:05:00-19:09:59",
                "19:10:00-19:14:59", "19:15:00-19:19:59", "19:20:00-19:24:59", "19:25:00-19:29:59", "19:30:00-19:34:59",
                "19:35:00-19:39:59", "19:40:00-19:44:59", "19:45:00-19:49:59", "19:50:00-19:54:59", "19:55:00-19:59:59",
                "20:00:00-20:04:59", "20:05:00-20:09:59", "20:10:00-20:14:59", "20:15:00-20:19:59", "20:20:00-20:24:59",
                "20:25:00-20:29:59", "20:30:00-20:34:59", "20:35:00-20:39:59", "20:40:00-20:44:59", "20:45:00-20:49:59",
                "20:50:00-20:54:59", "20:55:00-20:59:59", "21:00:00-21:04:59", "21:05:00-21:09:59", "21:10:00-21:14:59",
                "21:15:00-21:19:59", "21:20:00-21:24:59", "21:25:00-21:29:59", "21:30:00-21:34:59", "21:35:00-21:39:59",
                "21:40:00-21:44:59", "21:45:00-21:49:59", "21:50:00-21:54:59", "21:55:00-21:59:59", "22:00:00-22:04:59",
                "22:05:00-22:09:59", "22:10:00-22:14:59", "22:15:00-22:19:59", "22:20:00-22:24:59", "22:25:00-22:29:59",
                "22:30:00-22:34:59", "22:35:00-22:39:59", "22:40:00-22:44:59", "22:45:00-22:49:59", "22:50:00-22:54:59",
                "22:55:00-22:59:59", "23:00:00-23:04:59", "23:05:00-23:09:59", "23:10:00-23:14:59", "23:15:00-23:19:59",
                "23:20:00-23:24:59", "23:25:00-23:29:59", "23:30:00-23:34:59", "23:35:00-23:39:59", "23:40:00-23:44:59",
                "23:45:00-23:49:59", "23:50:00-23:54:59", "23:55:00-23:59:59"
            };


            // Indexes outside 0..287 yield only the date digits and a trailing space.
            if (n >= 0 && n < 288)
                timeSeg = strTimeSeg[n];

            return DateTime.Now.ToString("MMdd") + " " + timeSeg;
        }

        /// <summary>
        /// Finds which hour of the day the local clock is in by walking 24 inclusive one-hour
        /// windows of seconds. For 13:25:10 the seconds are 48310, which falls in window 13
        /// (46800..50399), so 13 is returned.
        /// </summary>
        internal static int LocalTimeToSegTimeIndex()
        {
            int localTime = 0;
            int segIndex = -1;//00:00-00:59
            int _t0 = 0;
            int _t9 = 3599;
            TimeSpan t = DateTime.Now.TimeOfDay;
            // Convert.ToInt32 rounds to the nearest whole second rather than truncating. In the
            // last half second of the day the value becomes 86400, which lies past every window,
            // so segIndex stays -1.
            localTime = Convert.ToInt32(t.TotalSeconds);
            for (int i = 0; i < 24; i++)
            {
                if (localTime >= _t0 && localTime <= _t9)
                {
                    segIndex = i;
                    break;
                }
                // Both bounds move together, so each window stays inclusive and 3600 seconds wide.
                _t0 += 3600;
                _t9 += 3600;
            }
            return segIndex;
        }

        /// <summary>
        /// Runs the same walk over 288 windows of 300 seconds. For example, 48310 seconds falls in
        /// 48300..48599, window 161, which GetTimeSegPer5MinutesByIndex labels 13:25:00-13:29:59.
        /// </summary>
        internal static int LocalTimeToSegTimeIndexPer5Minutes()
        {
            int localTime = 0;
            int segIndex = -1;//00:00-00:04
            int _t0 = 0;
            int _t9 = 299;
            TimeSpan t = DateTime.Now.TimeOfDay;
            // The same rounding applies here, so -1 comes back in the final half second of the
            // day.
            localTime = Convert.ToInt32(t.TotalSeconds);
            for (int i = 0; i < 288; i++)
            {
                if (localTime >= _t0 && localTime <= _t9)
                {
                    segIndex = i;
                    break;
                }
                _t0 += 300;
                _t9 += 300;
            }
            return segIndex;
        }

        /// <summary>
        /// </summary>
        /// <param name="p"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        internal static string ParseDateII(string p, int type)
        {
            // Values of four characters or fewer come back unchanged. Longer values starting with
            // "FFFF" are shown as "-", and all others go to ParseDate. A null p throws here.
            if (p.Length>4)
            {
                if (p.Substring(0,4).CompareTo("FFFF")==0)
                {
                    return "-";
                }
                return ParseDate(p, type);
            }

            return p;
        }

        /// <summary>
        /// Reorders a "first-second-third[ time]" date string into slash form. Types 1 and 4
        /// reverse the three parts, and other types keep their order. For "A-B-C T", type 1 gives
        /// "C/B/A T" and type 0 gives "A/B/C T".
        /// </summary>
        public static string ParseDate(string value, int type)
        {
            // Empty input, the read placeholder Const.S_ReadNullValue and "--" pass through
            // untouched.
            if (value == string.Empty || value == Const.S_ReadNullValue || value == "--")
            {
                return value;
            }
            else
            {
                // Only the text after the first space is kept as the time; anything after a second
                // space is dropped.
                string[] strTemp = value.Split(' ');
                string strTime = "";
                if (strTemp.Length > 1)
                {
                    strTime = strTemp[1];
                }
                string[] strDate = strTemp[0].Split('-');
                // A date part that does not split into exactly three pieces is returned as given,
                // so unrecognized text is left alone.
                if (strDate.Length != 3)
                {
                    return value;
                }
                // The time is appended after a space even when it is empty, so a date with no time
                // ends in a trailing space.
                if ((type == 1) || (type == 4))
                {
                    return strDate[2] + "/" + strDate[1] + "/" + strDate[0] + " " + strTime;
                }
                else
                {
                    return strDate[0] + "/" + strDate[1] + "/" + strDate[2] + " " + strTime;
                }
            }
        }

        /// <summary>
        /// 把字符串按4字节一组隔开
        /// </summary>
        /// <param name="sValue"></param>
        /// <returns></returns>
        public static string SplitBySpace(string sValue)
        {
            // Breaks the string into 8-character groups, each followed by a space, so
            // "0011223344556677" becomes "00112233 44556677 ". The length must be a multiple of 8,
            // because a shorter final group makes Substring throw ArgumentOutOfRangeException.
            string sResult = "";
            for (int i = 0; i < sValue.Length; i += 8)
            {
                sResult = sResult + sValue.Substring(i, 8) + " ";
            }
            return sResult;
        }
        /// <summary>
        /// 补16长度
        /// </summary>
        /// <param name="tb"></param>
        public static void Zeroize(TextBox tb)
        {
            // Pads the trimmed text with '0' on the right to 16 characters, so "ABCD" becomes
            // "ABCD000000000000". Empty boxes and text already 16 characters or longer are left
            // alone, and longer text is not cut. When no padding is needed, the untrimmed text
            // stays in the box.
            int minLen = 16;

            if (tb.Text != string.Empty)
            {

                string source = tb.Text.Trim();
                int len = source.Length;
                if (len < minLen)
                {
                    for (int i = 0; i < minLen - len; i++)
                    {
                        source += "0";
                    }
                    tb.Text = source;
                }

            }
        }

        public static string Zeroize(string source)
        {
            // Applies the same right padding to a plain string but without trimming, so
            // surrounding spaces count toward the 16. An empty string is returned as it is.
            int minLen = 16;

            string str = source;
            if (str != string.Empty)
            {

                int len = str.Length;
                if (len < minLen)
                {
                    for (int i = 0; i < minLen - len; i++)
                    {
                        str += "0";
                    }
                }

            }


            return str;
        }

        /// <summary>
        /// 选择授权表型，返回成功或失败 
        /// </summary>
        /// <returns></returns>
        public static bool SelectAuthorzedProduct()
        {
            // HideSmartSetDB decides which Access file is opened. Both candidates sit under the
            // application base directory.
            AuthorizeDBAccess.AuthorizeDBAccessClass dbAccess;
            if (HideSmartSetDB == true)
                dbAccess = new AuthorizeDBAccess.AuthorizeDBAccessClass(AppDomain.CurrentDomain.BaseDirectory + "FarsiLibrary.mdb", "<db-password>");
            else
                dbAccess = new AuthorizeDBAccess.AuthorizeDBAccessClass(AppDomain.CurrentDomain.BaseDirectory + @"DB/SmartSet.mdb", "<db-password>");
            List<AccessRight.ProductClass> l = null;
            // Super users get every product authorized for the current meter type; other users get
            // only the products granted to their userID.
            if (userman.isSuper == true)
            {
                l = dbAccess.QueryAuthorizedProduct((int)Global.metertype);
            }
            else
            {
                l = userman.QueryAuthorizedUserProduct((int)Global.metertype, userman.userID);
            }
            if (l != null && l.Count > 0)
            {
                // A single product is taken without asking. Several products open a picker, and
                // cancelling it returns false without touching productCode or functionList.
                if (l.Count == 1)
                {
                    productCode = l[0].productCode;

                }
                else
                {
                    SelectAuthorizedProductForm frm = new SelectAuthorizedProductForm(l);
                    if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                    {
                        productCode = frm.productCode;

                    }
                    else
                    {
                        return false;
                    }
                }
                // productCode must be set before this point. The top-level query uses parent code
                // "0", and GetFunctionListFromDB reads the static productCode for every child
                // query.
                functionList = dbAccess.QueryAuthorizedFunction("0", productCode, ((int)Global.metertype).ToString());
                GetFunctionListFromDB(dbAccess, functionList);
            }
            else
            {
                // A null or empty product list also returns false, leaving productCode and
                // functionList as they were.
                return false;
            }
            return true;
        }

        /// <summary>
        /// Fills the function tree depth-first: each item's children are queried with its
        /// functionCode as the parent code and then filled the same way. Recursion stops at items
        /// whose query returns null or an empty list.
        /// </summary>
        private static void GetFunctionListFromDB(AuthorizeDBAccess.AuthorizeDBAccessClass authorizeDBAccessClass, List<AccessRight.FunctionClass> list)
        {
            if (list != null)
            {
                foreach (AccessRight.FunctionClass item in list)
                {
                    item.functionList = authorizeDBAccessClass.QueryAuthorizedFunction(item.functionCode, productCode, ((int)Global.metertype).ToString());
                    GetFunctionListFromDB(authorizeDBAccessClass, item.functionList);
                }
            }
        }

        /// <summary>
        /// 压缩数据
        /// </summary>
        /// <param name="data">输入流</param>
        /// <returns>输出流</returns>
        public static byte[] Compress(byte[] data)
        {
            try
            {
                //压缩数据
                MemoryStream ms = new MemoryStream();
                // leaveOpen true lets the MemoryStream stay readable after the GZipStream closes.
                // Closing the GZipStream writes the final block and the gzip trailer, so reading
                // ms before that Close would give incomplete output.
                GZipStream zipStream = new GZipStream(ms, CompressionMode.Compress, true);
                zipStream.Write(data, 0, data.Length);
                zipStream.Close();
                // ms.Length is taken after the close, so the buffer holds the complete compressed
                // stream.
                byte[] buffer = new byte[ms.Length];
                ms.Position = 0;
                ms.Read(buffer, 0, buffer.Length);
                ms.Close();

                return buffer;
            }
            catch (Exception e)
            {
                // Failures are rethrown as a plain Exception carrying only the original message,
                // so callers cannot catch them by the original exception type.
                throw new Exception(e.Message);
            }
        }

        /// <summary>
        /// 解压数据
        /// </summary>
        /// <param name="data">输入流</param>
        /// <returns>输出流</returns>
        public static byte[] Decompress(byte[] data)
        {
            try
            {
                //解压数据
                MemoryStream ms = new MemoryStream(data);
                // leaveOpen true keeps ms open after zipStream.Close; ms is then closed
                // explicitly.
                GZipStream zipStream = new GZipStream(ms, CompressionMode.Decompress, true);
                MemoryStream outBuffer = new MemoryStream();

                byte[] block = new byte[1024 * 4];
                // Reads in 4 KB blocks until Read returns 0, which marks the end of the
                // decompressed data, so the output size need not be known in advance.
                while (true)
                {
                    int bytesRead = zipStream.Read(block, 0, block.Length);
                    if (bytesRead <= 0)
                        break;
                    else
                        outBuffer.Write(block, 0, bytesRead);
                }

                zipStream.Close();
                ms.Close();

                outBuffer.Position = 0;
                // ToArray copies the whole stream regardless of Position, so the result is the
                // full decompressed data.
                block = outBuffer.ToArray();

                outBuffer.Close();

                return block;
            }
            catch (Exception e)
            {
                // Corrupt or non-gzip input surfaces here as the same message-only Exception.
                throw new Exception(e.Message);
            }
        }

        public static string CompressString(string str)
        {
            // Encodes the text as UTF-8, gzips it, then converts it to Base64 so the result is
            // plain ASCII text. DecompressString undoes these steps in reverse order.
            return Convert.ToBase64String(Compress(Encoding.GetEncoding("UTF-8").GetBytes(str)));
        }
        public static string DecompressString(string str)
        {
            // The input must be Base64 of gzip data, such as CompressString produces. Invalid
            // Base64 throws FormatException here, outside the wrapping that Decompress applies.
            byte[] outByte = Decompress(Convert.FromBase64String(str));
            return Encoding.GetEncoding("UTF-8").GetString(outByte);
        }

        /// <summary>
        /// 从指定文件获取用户+明文秘钥
        /// </summary>
        /// <param name="filePath"></param>
        internal static List<Struct_Beryl06KeyInfo> GetBeryl06KeyInfoListFromEncryptFile(string filePath)
        {
            // Reads one meter per line: the meter number, then comma-separated entries whose first
            // character selects the key and whose text after the first two characters is
            // decrypted. For a line "M1,1=X,3=Y", the result has MeterNo "M1", Admin_1_HlsKey
            // decrypted from "X" and Programmer_3_HlsKey decrypted from "Y".
            List<Struct_Beryl06KeyInfo> list = new List<Struct_Beryl06KeyInfo>();
            StreamReader sr = null;
            // A file that cannot be opened yields an empty list rather than an error, and the
            // reader is closed in finally either way.
            try
            {
                sr = new StreamReader(filePath);
                int i = 0;
                do
                {
                    // An exception while parsing or decrypting drops only the current line, and
                    // the loop moves on to the next one.
                    try
                    {
                        i++;
                        string sString = sr.ReadLine();
                        // The first empty line ends reading, just like the end of the file, so
                        // lines after a blank one are never read.
                        if (string.IsNullOrEmpty(sString)) break;
                        // Outer commas are trimmed, full-width commas become ASCII commas, and all
                        // tabs and spaces are removed before splitting.
                        string[] strs = sString.Trim(',').Replace("，", ",").Replace("\t", "").Replace(" ", "").Split(',');
                        // Lines with no entry after the meter number are skipped. In this
                        // do-while, continue goes back to the always-true condition, so reading
                        // goes on.
                        if (strs.Length < 2) continue;
                        Struct_Beryl06KeyInfo keyInfo = new Struct_Beryl06KeyInfo();
                        keyInfo.MeterNo = strs[0];
                        for (int j = 1; j < strs.Length; j++)
                        {
                            // Entries without "=" are ignored, as are entries whose first
                            // character is not 1, 2 or 3. A repeated digit overwrites the earlier
                            // key.
                            if (strs[j].Contains("=") == false) continue;
                            if (strs[j].Substring(0, 1) == "1")
                            {
                                keyInfo.Admin_1_HlsKey = EncryDecry.AES128Decrypt(strs[j].Substring(2));
                            }
                            else if (strs[j].Substring(0, 1) == "2")
                            {
                                keyInfo.Reader_2_LlsKey = EncryDecry.AES128Decrypt(strs[j].Substring(2));
                            }
                            else if (strs[j].Substring(0, 1) == "3")
                            {
                                keyInfo.Programmer_3_HlsKey = EncryDecry.AES128Decrypt(strs[j].Substring(2));
                            }
                        }
                        list.Add(keyInfo);
                    }
                    catch (Exception)
                    {
                    }
                } while (true);

            }
            catch (Exception)
            {
            }
            finally { if (sr != null) sr.Close(); }

            return list;
        }

        /// <summary>
        /// 设置电表密钥成功后 存储到数据库里
        /// </summary>
        /// <param name="MeterNo"></param>
        /// <param name="KeyClientMacAddr"></param>
        /// <param name="KeyValue"></param>
        /// <param name="Result"></param>
        internal static bool SaveToDB_tb_Beryl06SetMeterKeyLog(string MeterNo, string KeyClientMacAddr, string KeyValue, string Result)
        {
            // The date goes as a parameter, so no culture's date text is read back by the database.
            string sql = @"Insert into tb_Beryl06SetMeterKeyLog(UserName,MeterNo,KeyClientMacAddr,KeyValue,Result,DTime) Values('{0}','{1}','{2}','{3}','{4}',?)";
            try
            {
                // Each text value has its single quotes doubled and is placed inside a quoted
                // literal. The key is encrypted with AES128Encrypt before storing, so the plain
                // key is not written to the log.
                string sql1 = string.Format(sql, EscapeSqlText(Global.userman.UserName), EscapeSqlText(MeterNo), EscapeSqlText(KeyClientMacAddr), EscapeSqlText(EncryDecry.AES128Encrypt(KeyValue)), EscapeSqlText(Result));

                // OleDb matches parameters by position, so this one parameter fills the single
                // "?". The method returns true only when at least one row was inserted; any
                // exception, including one from encryption, gives false.
                if (dbaccess.ExecuteSQL(sql1, new IDataParameter[] { new OleDbParameter("@DTime", OleDbType.Date) { Value = DateTime.Now } }) > 0)
                {
                    return true;
                }
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private static string EscapeSqlText(string value)
        {
            // Doubling each ' keeps a quote inside a value from ending the SQL literal, so it's
            // becomes it''s. A null stays null, which string.Format renders as empty text.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// 读取窗体大小
        /// </summary>
        /// <param name="form"></param>
        /// <param name="keyName"></param>
        public static void SetFormSizeFromIni(Form form, string keyName)
        {
            // Reads the "width,height" pair stored under section FormSize. A missing key gives the
            // empty default and leaves the form as it is.
            string s = new BLL.IniFile(ConfigIniFilePath).ReadString("FormSize", keyName, "");
            if (string.IsNullOrEmpty(s) == false)
            {
                string[] strs = s.Split(',');
                int w = 0, h = 0;
                // If the first field parses but there is no comma, strs[1] throws
                // IndexOutOfRangeException, which is not caught here. Non-numeric parts leave the
                // size unchanged, and fields after the second are ignored.
                if (int.TryParse(strs[0], out w) && int.TryParse(strs[1], out h))
                {
                    form.Size = new System.Drawing.Size(w, h);
                }
            }
        }
        /// <summary>
        /// 存储窗体大小到配置文件
        /// </summary>
        /// <param name="form"></param>
        /// <param name="keyName"></param>
        public static void RecordFormSizeToIni(Form form, string keyName)
        {
            // Stores the current size as "width,height" under FormSize and keyName, the format
            // SetFormSizeFromIni parses.
            new BLL.IniFile(ConfigIniFilePath).WriteString("FormSize", keyName, form.Size.Width.ToString() + "," + form.Size.Height.ToString());
        }

    }

}
