/*
 * Static helpers on the shared Global class for a program that reads and sets meter objects over
 * DLMS. They read flags from the INI configuration, export grid contents to text and PDF, look up
 * OBIS and event descriptions in a database, format dates, numbers and hex strings, and encrypt
 * strings with DES. Shared static state (config path, calendar choice, data folder, database
 * handle, current user and OBIS dictionary) is set elsewhere and must be in place before the
 * helpers that read it are called. Exports run from a save dialog into writers that emit only
 * visible columns, while description lookups run a query on a lazily created database handle and
 * pass the first row through Lang.Get.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Text;
using System.Security.Cryptography;

using Melsazo.DLMS;
using SmartSet.Forms;
using XMLConfig = SmartSet.Forms.XMLConfig;
using SmartSet.Common;
using BLL;
using Utils;

using iTextSharp.text.pdf;

namespace SmartSet
{
    public partial class Global
    {
        /// <summary>
        /// 配置文件路径
        /// </summary>
        public static string ConfigIniFilePath;

        /// <summary>
        /// 电表类型
        /// </summary>
        public static EN_MeterType metertype;

        /// <summary>
        /// 日历，0：公历，1：波斯历
        /// </summary>
        public static int calendar = 0;

        /// <summary>
        /// 电表数据文件夹
        /// </summary>
        public static string meterdatadir;

        /// <summary>
        /// 数据库对象
        /// </summary>
        public static DBInterface dbaccess;

        /// <summary>
        /// Current user session. Its clientMacAddr picks the per-machine key-type setting, and its
        /// UserLevel and group lookup drive the level and group names. Null means no user, which
        /// those helpers show as lowest level or none.
        /// </summary>
        public static IUser userman;

        /// <summary>
        /// OBIS Code 字典集合索引
        /// </summary>
        public static Dictionary<string, string> dicOBIS;

        /// <summary>
        /// When true, GetShowKeyType reads a setting suffixed with the client MAC address of the
        /// current user instead of the shared one, so each machine can keep its own list.
        /// </summary>
        public static bool IsLoadKeyByUser = false;
        
        /// <summary>
        /// 账号密码加密解密KEY
        /// </summary>
        public static byte[] DESKey = EncryDecryLib.EncryDecry.DESKey;

        /// <summary>
        /// 滚动条动态曲线颜色
        /// </summary>
        public static Color[] colors = new Color[]{ Color.Red, Color.BlueViolet, Color.Black, Color.Brown, Color.Blue, 
            Color.DarkCyan, Color.DarkGoldenrod, Color.DarkGray, Color.DarkOrange, Color.LimeGreen, Color.DarkSlateGray };

        ///   <summary>
        ///   获取该用户设置中 允许查看的密钥类型
        ///   </summary>
        ///   <returns> 字符串组,为密钥类型的数字</returns>
        public static List<int> GetShowKeyType()
        {
            // Default result is key types 0 through 7 inclusive, eight entries in all.
            List<int> list = new List<int>();
            for (int i = 0; i <= 7; i++)
            {
                list.Add(i);
            }

            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // The key is ShowKeyType, or ShowKeyType_ followed by the MAC address when
                // per-user loading is on, always read from the FormInitParam section.
                string strsection = "ShowKeyType";
                if (IsLoadKeyByUser)
                {
                    strsection = strsection + "_" + Global.userman.clientMacAddr;
                }

                string strshowkey = ini.ReadString("FormInitParam", strsection, "");

                // An absent or empty setting keeps the default list of all eight types.
                if (string.IsNullOrEmpty(strshowkey)) return list;

                string[] keys = strshowkey.Split(',');
                if (keys == null || keys.Length == 0) return list;

                // The default is dropped before parsing, so "1, 3,5" yields [1, 3, 5]. A
                // non-number stops the parse and the entries before it are kept: "1,x" yields [1]
                // through the catch below.
                list = new List<int>();
                foreach (string key in keys)
                {
                    list.Add(Convert.ToInt32(key.Trim()));
                }
                return list;
            }
            catch
            {
                return list;
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// Reads the bCanSetNullDayTariff flag from the FormInitParam section of the configuration
        /// file; it is false when the key is absent.
        /// </summary>
        public static bool Get_FormInitParam_bCanSetNullDayTariff()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                return ini.ReadBool("FormInitParam", "bCanSetNullDayTariff", false);
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// Reads MaxHolidayNum from FormInitParam, falling back to Global.MaxHolidayNum, and caps
        /// it at 255: a setting of 300 becomes 255, while smaller values pass unchanged with no
        /// lower bound.
        /// </summary>
        public static int Get_FormInitParam_MaxHolidayNum()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                int result = Global.MaxHolidayNum;
                result = ini.ReadInteger("FormInitParam", "MaxHolidayNum", Global.MaxHolidayNum);
                if (result > 255)
                {
                    result = 255;
                }
                return result;
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// Reads the IsDayIdCanModify flag from FormInitParam; it is false when the key is absent.
        /// </summary>
        public static bool Get_FormInitParam_IsDayIdCanModify()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                return ini.ReadBool("FormInitParam", "IsDayIdCanModify", false);
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// 导出数据格式化到CSV
        /// </summary>
        /// <param name="listview"></param>
        /// <param name="title"></param>
        /// <param name="sType"></param>
        /// <returns></returns>
        public static bool ExportToCSVorTXT(ListView listview, string title = "", string sType = "txt")
        {
            try
            {
                // A null view exports nothing and returns false without showing a dialog.
                if (listview != null)
                {
                    if (string.IsNullOrEmpty(title))
                    {
                        title = "SmartsetExportData";
                    }

                    SaveFileDialog sfd = new SaveFileDialog();
                    // The suggested name is the title plus a timestamp, such as
                    // SmartsetExportData(yyyy-MM-dd HHmmss).txt filled with the clock's digits.
                    // The content is written the same way whichever of the two filter types the
                    // user picks.
                    sfd.FileName = title + "(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ")." + sType;
                    sfd.DefaultExt = sType;
                    sfd.Filter = "TXT files (*.txt)|*.txt|CSV files (*.csv)|*.csv";
                    sfd.InitialDirectory = Application.StartupPath;
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        // Cancel returns false. OK hands the chosen path to the writer, and the
                        // writer's own true or false becomes the result.
                        return ExportListViewToCSVorTXT(listview, sfd.FileName);
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 导出数据格式化到CSV
        /// </summary>
        /// <param name="listview"></param>
        /// <param name="title"></param>
        /// <param name="sType"></param>
        /// <returns></returns>
        public static bool ExportToCSVorTXT(DataGridView listview, string title = "", string sType = "txt")
        {
            try
            {
                // Same flow as the ListView overload, but the chosen path goes to the DataGridView
                // writer, which reads header text and cell values instead of item text.
                if (listview != null)
                {
                    if (string.IsNullOrEmpty(title))
                    {
                        title = "SmartsetExportData";
                    }

                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.FileName = title + "(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ")." + sType;
                    sfd.DefaultExt = sType;
                    sfd.Filter = "TXT files (*.txt)|*.txt|CSV files (*.csv)|*.csv";
                    sfd.InitialDirectory = Application.StartupPath;
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        return ExportDataGridViewToCSVorTXT(listview, sfd.FileName);
                    }
                    else
                    {
                        return false;
                    }
                }
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// The font file for PDF export: the PdfFont setting where it is given, else the Windows font
        /// where it is present, else DejaVu Sans (Debian's fonts-dejavu-core).
        /// </summary>
        public static string PdfFontPath(string windowsFont)
        {
            // The app setting wins even if the file it names does not exist.
            string font = System.Configuration.ConfigurationManager.AppSettings["PdfFont"];
            if (!string.IsNullOrEmpty(font))
                return font;
            // Only the part before the first comma is tested, so a spec with a trailing ",index"
            // (the form iTextSharp accepts for font collections) is checked by its file. The whole
            // spec is returned, suffix included.
            return File.Exists(windowsFont.Split(',')[0]) ? windowsFont : "/usr/share/fonts/truetype/dejavu/DejaVuSans.ttf";
        }

        /// <summary>
        /// TXT 转为 PDF
        /// </summary>
        /// <param name="txtpath"></param>
        /// <param name="pdfpath"></param>
        /// <returns></returns>
        public static bool RxportTxtToPdf(string txtpath, string pdfpath, iTextSharp.text.Rectangle rectangle)  //文件路径，文件名称 
        {
            try
            {
                // All lines are read as UTF-8 up front. A missing file throws here, and the method
                // then returns false.
                string[] TxtLines = File.ReadAllLines(txtpath, Encoding.GetEncoding("utf-8"));
                // Margins are 50 points on the left and 20 on the right, top and bottom.
                iTextSharp.text.Document doc = new iTextSharp.text.Document(rectangle, 50, 20, 20, 20);
                // The writer binds the document to a new or truncated file at pdfpath. The
                // document must be opened before content is added and closed to finish the file.
                PdfWriter.GetInstance(doc, new FileStream(pdfpath, FileMode.Create));
                doc.Open();
                // Identity-H encoding lets any Unicode glyph the font holds be drawn, and the
                // false flag leaves the font unembedded in the PDF.
                BaseFont Songti = BaseFont.CreateFont(PdfFontPath("c:\\windows\\fonts\\Arial.TTF"), "Identity-H", false);
                iTextSharp.text.Font textfont = new iTextSharp.text.Font(Songti, 11, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);
                iTextSharp.text.Paragraph p;
                foreach (string line in TxtLines)
                {
                    // Each source line becomes its own 11-point paragraph, so the text file's line
                    // breaks are kept.
                    p = new iTextSharp.text.Paragraph(line, textfont);
                    doc.Add(p);
                }
                doc.Close();
                Console.WriteLine("txt轉換PDF完成！");
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, whether in reading, font loading or writing, is reported only as
                // false.
                return false;
            }

        }

        /// <summary>
        /// Listview 导出到CSV
        /// </summary>
        /// <param name="listview"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static bool ExportListViewToCSVorTXT(ListView listview, string filename)
        {
            if (listview != null)
            {
                // The wait cursor shows during the write and is reset in the finally block,
                // whether or not the write succeeds.
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    FileStream fstream = new FileStream(filename, FileMode.Create);
                    StreamWriter strwrite = new StreamWriter(fstream);

                    string title = string.Empty;

                    // Zero-width columns count as hidden and are left out of both the header and
                    // the rows. Each kept value is followed by a comma, so visible columns A and B
                    // give the header line "A,B,".
                    for (int i = 0; i < listview.Columns.Count; i++)
                    {
                        if (listview.Columns[i].Width > 0)
                        {
                            title = title + listview.Columns[i].Text + ",";
                        }
                    }
                    strwrite.Write(title + Environment.NewLine);

                    string content = string.Empty;
                    for (int i = 0; i < listview.Items.Count; i++)
                    {
                        content = string.Empty;
                        for (int j = 0; j < listview.Columns.Count; j++)
                        {
                            if (listview.Columns[j].Width > 0)
                            {
                                // This relies on each item having one sub-item per column, as
                                // FillListViewItem creates.
                                content = content + listview.Items[i].SubItems[j].Text + ",";
                            }
                        }
                        strwrite.Write(content + Environment.NewLine);
                    }

                    // Flush and Close write out the buffered text. If a write throws they are
                    // skipped, and the method reports false.
                    strwrite.Flush();
                    strwrite.Close();

                    fstream.Close();
                }
                catch (Exception ex)
                {
                    // Any I/O failure returns false; the finally block still resets the cursor.
                    return false;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Listview 导出到CSV
        /// </summary>
        /// <param name="listview"></param>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static bool ExportDataGridViewToCSVorTXT(DataGridView listview, string filename)
        {
            if (listview != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // FileMode.Create truncates an existing file of the same name.
                    FileStream fstream = new FileStream(filename, FileMode.Create);
                    StreamWriter strwrite = new StreamWriter(fstream);

                    string title = string.Empty;

                    for (int i = 0; i < listview.Columns.Count; i++)
                    {
                        if (listview.Columns[i].Width > 0)
                        {
                            // The header uses each visible column's HeaderText, with the same
                            // trailing-comma layout as the ListView writer.
                            title = title + listview.Columns[i].HeaderText + ",";
                        }
                    }
                    strwrite.Write(title + Environment.NewLine);

                    string content = string.Empty;
                    if (listview.Rows != null && listview.Rows.Count > 0)
                    {
                        for (int i = 0; i < listview.Rows.Count; i++)
                        {
                            content = string.Empty;
                            for (int j = 0; j < listview.Columns.Count; j++)
                            {
                                if (listview.Columns[j].Width > 0)
                                {
                                    string temp = "";
                                    // Empty cells (a null Value) are written as empty fields.
                                    if (listview.Rows[i].Cells[j].Value == null)
                                    {
                                        temp = "";
                                    }
                                    else
                                    {
                                        temp = listview.Rows[i].Cells[j].Value.ToString();
                                    }

                                    content = content + temp + ",";
                                }
                            }
                            // A row whose fields are all empty or spaces is skipped: two blank
                            // cells give ",", which becomes "" once commas and spaces are removed,
                            // so the row is dropped. This also drops the grid's blank new row when
                            // its cells are unset.
                            if (content.Replace(",", "").Replace(" ", "") != string.Empty)
                            {
                                strwrite.Write(content + Environment.NewLine);
                            }
                        }
                    }


                    strwrite.Flush();
                    strwrite.Close();

                    fstream.Close();
                }
                catch (Exception ex)
                {
                    return false;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
                return true;
            }
            return false;
        }

        #region 库表OBIS Code相关的读取及设置方法
        /// <summary>
        /// 读取指定OBIS Code的值
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <param name="obis"></param>
        /// <param name="classid"></param>
        /// <param name="attr"></param>
        /// <returns></returns>
        public static string GetOBISValue(DLMSOperator dlmsoper, string obis, string classid, byte attr)
        {
            try
            {
                if (dlmsoper != null)
                {
                    // The OBIS text is turned to hex by OBISCode2Hex before the read, and classid
                    // and attr pick the interface class and attribute.
                    SingleRegisterData data = dlmsoper.GetDLMSService.Read(Common.Common.OBISCode2Hex(obis), classid, attr);
                    // A missing reply, a reply with no Result and a null operator all map to
                    // Const.S_ReadNullValue.
                    if (data != null)
                    {
                        if (data.Result != null)
                        {
                            return data.Result;
                        }
                        else
                        {
                            return Const.S_ReadNullValue;
                        }
                    }
                    else
                    {
                        return Const.S_ReadNullValue;
                    }
                }
                return Const.S_ReadNullValue;
            }
            catch (Melsazo.DLMS.HDLCException ex)
            {
                // HDLC link errors are rethrown to the caller. Any other exception is logged and
                // mapped to the read-null value.
                throw ex;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return Const.S_ReadNullValue;
            }
        }

        /// <summary>
        /// Same as the overload above, but rlt is passed by reference into the service's Read so
        /// the service can update it alongside the returned text.
        /// </summary>
        public static string GetOBISValue(DLMSOperator dlmsoper, string obis, string classid, byte attr, ref bool rlt)
        {
            try
            {
                if (dlmsoper != null)
                {
                    SingleRegisterData data = dlmsoper.GetDLMSService.Read(Common.Common.OBISCode2Hex(obis), classid, attr, ref rlt);
                    if (data != null)
                    {
                        if (data.Result != null)
                        {
                            return data.Result;
                        }
                        else
                        {
                            return Const.S_ReadNullValue;
                        }
                    }
                    else
                    {
                        return Const.S_ReadNullValue;
                    }
                }
                return Const.S_ReadNullValue;
            }
            catch (Melsazo.DLMS.HDLCException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return Const.S_ReadNullValue;
            }
        }

        /// <summary>
        /// 设置指定OBIS Code的值
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <param name="obis"></param>
        /// <param name="classid"></param>
        /// <param name="attr"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool SetOBISValue(DLMSOperator dlmsoper, string obis, string classid, byte attr, Object value)
        {
            try
            {
                if (dlmsoper != null)
                {
                    // The service's Set takes classid before the hex OBIS, the reverse of Read's
                    // order. The result is whatever Set reports. A null operator gives false, and
                    // any exception gives false after logging.
                    return dlmsoper.GetDLMSService.Set(classid, Common.Common.OBISCode2Hex(obis), attr, value);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Same as the overload above, with an explicit RegisterType passed through to the
        /// service's Set.
        /// </summary>
        public static bool SetOBISValue(DLMSOperator dlmsoper, string obis, string classid, byte attr, Object value, RegisterType type)
        {
            try
            {
                if (dlmsoper != null)
                {
                    return dlmsoper.GetDLMSService.Set(classid, Common.Common.OBISCode2Hex(obis), attr, value,type);
                }
                else
                {
                    return false;
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return false;
            }
        }
        #endregion

        /// <summary>
        /// 将时间结构体转为字符串。可以基于电表日历作日期格式化
        /// </summary>
        /// <param name="isdmyfmt">日期格式为：dd/mm/yyyy hh:mm:ss ? yyyy/MM/dd hh:mm:ss</param>
        /// <param name="cdt"></param>
        /// <param name="metercalendar"></param>
        /// <returns></returns>
        public static string CustomDateTimeToString(bool isdmyfmt, CustomDateTime cdt, int metercalendar)
        {
            if (isdmyfmt)
            {
                // The day/month/year form uses the raw fields with no calendar conversion and no
                // zero padding: day 5 and month 3 give "5/3/" followed by the year.
                return cdt.Dayofmonth + "/" + cdt.Month + "/" + cdt.Year + " " + cdt.Hour + ":" + cdt.Minute + ":" + cdt.Seconds;
            }
            else
            {
                // The year-first text is built from the raw fields and stays the result when the
                // calendars match or conversion fails.
                String ret = cdt.Year + "/" + cdt.Month + "/" + cdt.Dayofmonth + " " + cdt.Hour + ":" + cdt.Minute + ":" + cdt.Seconds;
                if (metercalendar != calendar)
                {
                    try
                    {
                        // With the application on Gregorian, the meter's fields are read as a
                        // Persian date and converted to Gregorian. Otherwise they are read as
                        // Gregorian and converted to Persian.
                        if (Global.calendar == 0)
                        {
                            System.DateTime dt = FarsiLibrary.Utils.PersianDateConverter.ToGregorianDateTime(
                                new FarsiLibrary.Utils.PersianDate(Convert.ToInt32(cdt.Year), Convert.ToInt32(cdt.Month), Convert.ToInt32(cdt.Dayofmonth), Convert.ToInt32(cdt.Hour), Convert.ToInt32(cdt.Minute), Convert.ToInt32(cdt.Seconds)));

                            // Converted results are zero padded, with a four-digit year and two
                            // digits for the rest, unlike the unconverted path.
                            ret = dt.Year.ToString("D4") + "/" + dt.Month.ToString("D2") + "/" + dt.Day.ToString("D2") + " " + dt.Hour.ToString("D2") + ":" + dt.Minute.ToString("D2") + ":" + dt.Second.ToString("D2");
                        }
                        else
                        {
                            FarsiLibrary.Utils.PersianDate dt = FarsiLibrary.Utils.PersianDateConverter.ToPersianDate(new System.DateTime(Convert.ToInt32(cdt.Year), Convert.ToInt32(cdt.Month), Convert.ToInt32(cdt.Dayofmonth), Convert.ToInt32(cdt.Hour), Convert.ToInt32(cdt.Minute), Convert.ToInt32(cdt.Seconds)));

                            ret = dt.Year.ToString("D4") + "/" + dt.Month.ToString("D2") + "/" + dt.Day.ToString("D2") + " " + dt.Hour.ToString("D2") + ":" + dt.Minute.ToString("D2") + ":" + dt.Second.ToString("D2");
                        }
                    }
                    catch (Exception ex)
                    {
                        // An impossible date such as month 13 throws in the date constructors. It
                        // is logged, and the unconverted year-first text is returned.
                        LoggingService.Error(ex.Message);
                    }
                }
                return ret;
            }
        }

        /// <summary>
        /// Formats a CustomDateTime without calendar conversion: year/month/day by default, or
        /// day/month/year when isdmyfmt is true, with fields unpadded.
        /// </summary>
        public static string CustomDateTimeToString(bool isdmyfmt, Melsazo.DLMS.CustomDateTime cdt)
        {
            string ret = cdt.Year + "/" + cdt.Month + "/" + cdt.Dayofmonth + " " + cdt.Hour + ":" + cdt.Minute + ":" + cdt.Seconds;
            if (isdmyfmt)
            {
                ret = cdt.Dayofmonth + "/" + cdt.Month + "/" + cdt.Year + " " + cdt.Hour + ":" + cdt.Minute + ":" + cdt.Seconds;
            }

            return ret;
        }

        public static string GetXmlPath()
        {
            // The base directory and meterdatadir are joined by plain concatenation, relying on
            // BaseDirectory ending with a separator. The folder is created if missing, so callers
            // get a path that exists.
            if(!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + Global.meterdatadir))   
            {
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + Global.meterdatadir);  
            }
            
            return AppDomain.CurrentDomain.BaseDirectory + Global.meterdatadir;
        }

        /// <summary>
        /// 按照OBIS Code和Class ID读取OBIS描述
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <param name="obis"></param>
        /// <param name="classid"></param>
        /// <returns></returns>
        public static string GetDescription(DLMSOperator dlmsoper, string obis, ushort classid)
        {
            if (dlmsoper != null)
            {
                // The description comes from the DLMS service by OBIS and class id text and is
                // passed through Lang.Get. Without an operator the result is empty.
                return Lang.Get(dlmsoper.GetDLMSService.GetOBISDescription(obis, classid.ToString()));
            }
            return "";
        }

        /// <summary>
        /// SQL 字符串值转义
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private static string EscapeSql(string value)
        {
            // Doubles single quotes for use inside a quoted SQL literal: a'b becomes a''b. Null
            // passes through unchanged.
            if (value == null)
            {
                return value;
            }
            return value.Replace("'", "''");
        }

        /// <summary>
        /// 按照OBIS Code和Class ID读取OBIS描述
        /// </summary>
        /// <param name="obis"></param>
        /// <param name="classid"></param>
        /// <returns></returns>
        public static string GetDescription(string obis, ushort classid)
        {
            string desc = "";
            // The class id is a number and is inserted as is; only the OBIS text needs quote
            // doubling.
            string sql = "select obj_name from tb_obis_definition where obis='" + EscapeSql(obis) + "' and pro_class_id='" + classid + "'";
            DataSet oDataSet = null;
            try
            {
                // The shared database handle is created on first use and kept in Global.dbaccess
                // for later calls.
                if (Global.dbaccess == null)
                {
                    Global.dbaccess = DAL.AccessDB.GetInstance();
                }

                oDataSet = Global.dbaccess.GetDataSetBySQL(sql, "tb_obis_definition");
                // Only the first matching row is used; no match leaves desc empty.
                if (oDataSet != null && oDataSet.Tables[0].Rows.Count > 0)
                {
                    desc = Convert.ToString(oDataSet.Tables[0].Rows[0]["obj_name"].ToString());
                }
            }
            catch (Exception ex)
            {
                
            }
            finally
            {
                // Any query error is swallowed and leaves desc empty. The DataSet is disposed
                // either way.
                if (oDataSet != null)
                {
                    oDataSet.Dispose();
                }
                
            }
            // The stored name goes through Lang.Get even when it is empty.
            desc = Lang.Get(desc);
            
            return desc;
        }

        /// <summary>
        /// Like GetDescription, with two more filters: pro_alt_class_id must equal attrIndex and
        /// usetypeid must equal typeid. The first matching row wins, and errors leave the text
        /// empty before Lang.Get.
        /// </summary>
        public static string GetDescriptionByIdAndAttrusetypeid(string obis, ushort classid,sbyte attrIndex,int typeid)
        {
            string desc = "";
            string sql = "select obj_name from tb_obis_definition where obis='" + EscapeSql(obis) + "' and pro_class_id='" + classid + "' and pro_alt_class_id='" + attrIndex + "' and usetypeid=" + typeid;
            DataSet oDataSet = null;
            try
            {
                if (Global.dbaccess == null)
                {
                    Global.dbaccess = DAL.AccessDB.GetInstance();
                }

                oDataSet = Global.dbaccess.GetDataSetBySQL(sql, "tb_obis_definition");
                if (oDataSet != null && oDataSet.Tables[0].Rows.Count > 0)
                {
                    desc = Convert.ToString(oDataSet.Tables[0].Rows[0]["obj_name"].ToString());
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                if (oDataSet != null)
                {
                    oDataSet.Dispose();
                }

            }
            desc = Lang.Get(desc);

            return desc;
        }

        /// <summary>
        /// Like GetDescription, but it also matches the attrIndex argument against the usetypeid
        /// column. There is no pro_alt_class_id filter here.
        /// </summary>
        public static string GetDescriptionByIdAndAttr(string obis, ushort classid, sbyte attrIndex)
        {
            string desc = "";
            string sql = "select obj_name from tb_obis_definition where obis='" + EscapeSql(obis) + "' and pro_class_id='" + classid + "' and usetypeid=" + attrIndex;
            DataSet oDataSet = null;
            try
            {
                if (Global.dbaccess == null)
                {
                    Global.dbaccess = DAL.AccessDB.GetInstance();
                }

                oDataSet = Global.dbaccess.GetDataSetBySQL(sql, "tb_obis_definition");
                if (oDataSet != null && oDataSet.Tables[0].Rows.Count > 0)
                {
                    desc = Convert.ToString(oDataSet.Tables[0].Rows[0]["obj_name"].ToString());
                }
            }
            catch (Exception ex)
            {

            }
            finally
            {
                if (oDataSet != null)
                {
                    oDataSet.Dispose();
                }

            }
            desc = Lang.Get(desc);

            return desc;
        }


        /// <summary>
        /// 按照事件代码查找事件描述
        /// </summary>
        /// <param name="eventid"></param>
        /// <param name="metertype"></param>
        /// <returns></returns>
        public static string GetEventCodeDescription(string eventid, string metertype)
        {
            string desc = "";
            int meterTypeId;
            // A non-numeric metertype becomes the SQL literal NULL. Since dlmsmeter=NULL is never
            // true in SQL, such a call finds no row and yields Lang.Get of an empty string.
            string meterTypeSql = int.TryParse(metertype, out meterTypeId) ? meterTypeId.ToString() : "NULL";
            string sql = "select descriptions from tb_eventlog where eventid='" + EscapeSql(eventid) + "' and dlmsmeter=" + meterTypeSql;
            DataSet oDataSet = null;
            try
            {
                if (Global.dbaccess == null)
                {
                    Global.dbaccess = DAL.AccessDB.GetInstance();
                }

                oDataSet = Global.dbaccess.GetDataSetBySQL(sql, "tb_eventlog");
                if (oDataSet != null && oDataSet.Tables[0].Rows.Count > 0)
                {
                    desc = oDataSet.Tables[0].Rows[0]["descriptions"].ToString();
                }
            }
            catch (Exception)
            {
                // Unlike the OBIS lookups, query errors are rethrown to the caller; the finally
                // block still disposes the DataSet.
                throw;
            }
            finally
            {
                if (oDataSet != null)
                {
                    oDataSet.Dispose();
                    oDataSet = null;
                }
            }
            desc = Lang.Get(desc);
            return desc;
        }

        /// <summary>
        /// 内置颜色
        /// </summary>
        /// <param name="j"></param>
        /// <returns></returns>
        public static Color GetColor(Int32 j)
        {
            // Indexes 0 to 10 map onto the 11 entries of colors, so index 3 is Brown. Any index
            // outside that range is drawn in Black.
            if (j >= 0 && j < 11)
            {
                return Global.colors[j];
            }
            return Color.Black;
        }

        /// <summary>
        /// Integer division truncates: 119 seconds gives 1 minute.
        /// </summary>
        public static uint SecToMin(uint sec)
        {
            try
            {
                return sec / 60;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// Converts minutes to seconds: 5 gives 300.
        /// </summary>
        public static uint MinToSec(uint min)
        {
            try
            {
                return min * 60;
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return 0;
            }
        }

        /// <summary>
        /// 基本的通用的数据按钮和窗体处理
        /// </summary>
        /// <param name="btn"></param>
        public static void Start(Button btn, Form form)
        {
            // Invoke runs these changes on the button's UI thread and waits for them, so a worker
            // thread can call this. Focus moves to the button's parent, and End reverses each step
            // afterwards.
            btn.Invoke(new System.Action(() =>
                {
                    btn.Enabled = false;
                    btn.Parent.Focus();
                    form.Cursor = Cursors.WaitCursor;

                })
            );
        }

        /// <summary>
        /// Undoes Start on the UI thread: it re-enables the button, resets the form's cursor and
        /// gives the button focus again.
        /// </summary>
        public static void End(Button btn, Form form)
        {
            btn.Invoke(new System.Action(() =>
            {
                btn.Enabled = true;
                form.Cursor = Cursors.Default;

                btn.Focus();
            })
            );
        }

        /// <summary>
        /// A control is shown by rights unless it, or a parent up to the form, was hidden by them.
        /// Unlike Visible, this does not turn false for a control on a tab page that is not selected.
        /// </summary>
        public static bool IsShownByRights(Control ctl, Form form, HashSet<Control> hiddenByRights)
        {
            // Walks up the parent chain starting at the control itself; a hit in the hidden set at
            // any level hides it.
            Control c = ctl;
            while (c != null && c != form)
            {
                if (hiddenByRights.Contains(c)) return false;
                c = c.Parent;
            }
            // True only when the walk reached the form. A control outside this form ends at a null
            // parent and yields false.
            return c == form;
        }

        /// <summary>
        /// Runs a tool form's worker thread. Once the form is closed its handle is gone, and the
        /// worker's next call to the form throws: that ends the run, not the program.
        /// </summary>
        public static void RunWhileOpen(Control form, System.Threading.ThreadStart work)
        {
            try
            {
                // Any other exception, and an InvalidOperationException while the form still has
                // its handle, reaches the caller.
                work();
            }
            catch (InvalidOperationException)
            {
                // A closed form has no handle, so the exception is swallowed and the run simply
                // ends.
                if (form.IsHandleCreated)
                    throw;
            }
        }

        /// <summary>
        /// Fills eventtypes from the child elements of the XML node chosen by Global.metertype.
        /// Each child's value attribute, converted by OBISCode2Hex, becomes the key, and its name
        /// attribute becomes the text.
        /// </summary>
        public static void LoadEventType(XMLConfig xmlconfig, Dictionary<string, string> eventtypes)
        {
            try
            {
                // The dictionary is cleared first, so a call with no config or no matching node
                // leaves it empty.
                eventtypes.Clear();
                if (xmlconfig != null && xmlconfig.RootElement != null)
                {
                    string nodename = "";
                    switch (Global.metertype)
                    {
                        case EN_MeterType.Mt_India:
                            nodename = "IndiaEventType";
                            break;
                        case EN_MeterType.Mt_DiB:
                            nodename = "DubaiEventType";
                            break;
                        case EN_MeterType.Mt_IvoryHK:
                            nodename = "IvoryHKEventType";
                            break;
                        case EN_MeterType.Mt_DoryHK:
                            nodename = "DoryHKEventType";
                            break;
                        case EN_MeterType.Mt_Amber:
                            nodename = "AmberEventType";
                            break;
                        case EN_MeterType.Mt_Mars:
                            nodename = "MarsEventType";
                            break;
                        case EN_MeterType.Mt_Tallenor:
                            nodename = "TallenorEventType";
                            break;
                        case EN_MeterType.Mt_TuNa:
                            nodename = "TunaStandardEventType";
                            break;
                            // A meter type with no case leaves nodename empty, which no element
                            // name matches, so nothing is loaded.
                            default:
                            break;
                    }

                    foreach (XmlNode child in xmlconfig.RootElement.ChildNodes)
                    {
                        if (child.Name == nodename)
                        {
                            foreach (XmlNode onechild in child.ChildNodes)
                            {
                                // Nodes whose Attributes is null, such as comments and text, are
                                // skipped, as are children lacking either attribute.
                                if (onechild.Attributes != null)
                                {
                                    XmlAttribute xattr = onechild.Attributes["name"];
                                    if (xattr != null)
                                    {
                                        XmlAttribute xattrvalue = onechild.Attributes["value"];
                                        if (xattrvalue != null)
                                        {
                                            // Add throws on a repeated key. The catch below logs
                                            // it and keeps the entries added before it.
                                            eventtypes.Add(Common.Common.OBISCode2Hex(xattrvalue.Value), xattr.Value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error("Global.LoadEventType:" + ex.Message);
            }
        }

        /// <summary>
        /// Same loading as the overload above, but the caller names the XML node directly instead
        /// of deriving it from the meter type.
        /// </summary>
        public static void LoadEventType(XMLConfig xmlconfig, Dictionary<string, string> eventtypes, string nodename)
        {
            try
            {
                eventtypes.Clear();
                if (xmlconfig != null && xmlconfig.RootElement != null)
                {
                    foreach (XmlNode child in xmlconfig.RootElement.ChildNodes)
                    {
                        if (child.Name == nodename)
                        {
                            foreach (XmlNode onechild in child.ChildNodes)
                            {
                                if (onechild.Attributes != null)
                                {
                                    XmlAttribute xattr = onechild.Attributes["name"];
                                    if (xattr != null)
                                    {
                                        XmlAttribute xattrvalue = onechild.Attributes["value"];
                                        if (xattrvalue != null)
                                        {
                                            eventtypes.Add(Common.Common.OBISCode2Hex(xattrvalue.Value), xattr.Value);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error("Global.LoadEventType:" + ex.Message);
            }
        }


        /// <summary>
        /// Appends a row whose first column shows p and whose other columns hold empty sub-items,
        /// so the row has one sub-item per column as ExportListViewToCSVorTXT expects. Returns the
        /// new item for filling, or null for a null view.
        /// </summary>
        public static ListViewItem FillListViewItem(ListView lv, string p, Color color)
        {
            if (lv != null)
            {
                ListViewItem lvi = new ListViewItem();
                lvi.Text = p;
                for (int i = 1; i < lv.Columns.Count; i++)
                {
                    lvi.SubItems.Add("");
                }
                lvi.BackColor = color;
                lv.Items.Add(lvi);
                return lvi;
            }
            return null;
        }

        /// <summary>
        /// Builds a blob from a fresh random DES key and IV. Sixteen random bytes are encrypted
        /// with that key, and the result lays out the IV, the ciphertext, the same 16 bytes in the
        /// clear, then the key.
        /// </summary>
        public static byte[] GetEncryptKey()
        {
            DESCryptoServiceProvider desp = new DESCryptoServiceProvider();
            MemoryStream memstream = new MemoryStream();
            CryptoStream cptstream = new CryptoStream(memstream, desp.CreateEncryptor(), CryptoStreamMode.Write);
            StreamWriter stwriter = new StreamWriter(cptstream);
            byte[] barray = new byte[16];
            using (RNGCryptoServiceProvider rng = new RNGCryptoServiceProvider())
            {
                rng.GetBytes(barray);
            }
            char[] carray = new char[16];
            for (int i = 0; i < 16; i++)
            {
                // Each byte becomes the char with the same code, 0 to 255. The writer's UTF-8
                // encoding turns codes of 128 and above into two bytes, so the plaintext is 16 to
                // 32 bytes and the padded ciphertext 24 to 40 bytes.
                carray[i] = Convert.ToChar(barray[i]);
            }
            stwriter.Write(carray);
            // Closing the writer and then the crypto stream flushes the final padded block, so
            // ToArray must come after both.
            stwriter.Close();
            cptstream.Close();
            byte[] arryEncrypt = memstream.ToArray();
            memstream.Close();
            // The length is 8 for the IV, plus the ciphertext, plus 16, plus 8 for the key. A
            // 24-byte ciphertext gives 56 bytes, and the offsets below follow that order.
            byte[] result = new byte[desp.Key.GetLength(0) + desp.IV.GetLength(0) + barray.GetLength(0) + arryEncrypt.GetLength(0)];
            desp.IV.CopyTo(result, 0);
            arryEncrypt.CopyTo(result, desp.IV.GetLength(0));
            barray.CopyTo(result, arryEncrypt.GetLength(0) + desp.IV.GetLength(0));
            desp.Key.CopyTo(result, barray.GetLength(0) + arryEncrypt.GetLength(0) + desp.IV.GetLength(0));
            return result;


        }


        /// <summary>
        /// Renders bytes as upper-case hex pairs, each followed by a space: {0x0A, 0xFF} gives "0A
        /// FF " with a trailing space. Null or empty input gives empty text.
        /// </summary>
        internal static string GetFormatPduString(byte[] srcPdu)
        {
            if (srcPdu == null || srcPdu.Length == 0)
            {
                return "";
            }
            string retStr = string.Empty;
            foreach (byte bar in srcPdu)
            {
                retStr = retStr + bar.ToString("X2") + " ";
            }
            return retStr;
        }

        /// <summary>
        /// Reverses GetFormatPduString: spaces are removed and each two hex digits become one byte,
        /// so "0A FF " gives {0x0A, 0xFF}. Null or empty input returns null.
        /// </summary>
        internal static byte[] GetArrayBytePdu(string srcPdu)
        {
            if (string.IsNullOrEmpty(srcPdu))
            {
                return null;
            }
            srcPdu = srcPdu.Replace(" ", "").ToUpper();
            byte[] array = new byte[srcPdu.Length / 2 + (srcPdu.Length % 2)];
            for (int i = 0; i < srcPdu.Length; i += 2)
            {
                array[i / 2] = Convert.ToByte(srcPdu.Substring(i, 2), 16);
            }
            return array;
        }

        /// <summary>
        /// Re-indents an XML string for display. Empty input and parse errors return a message
        /// instead of throwing, and the parse-error message echoes the input.
        /// </summary>
        public static string ShowFormatXml(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                return "XML is null.";
            }
            StringBuilder sb = new StringBuilder();
            XmlTextWriter xw = null;
            try
            {
                XmlDocument xd = new XmlDocument();
                xd.LoadXml(xml);
                xw = new XmlTextWriter(new StringWriter(sb));
                // Indented formatting puts each element on its own line, nested by depth.
                xw.Formatting = Formatting.Indented;
                xd.WriteTo(xw);
            }
            catch (Exception ex)
            {
                return "XML error: " + xml + " ; Exception: " + ex.Message;
            }
            finally
            {
                // The writer is closed before sb is read; closing flushes any buffered output into
                // the builder.
                if (xw != null)
                {
                    xw.Close();
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Encrypts str with DES using DESKey as both key and IV and returns the raw bytes.
        /// WriteLine appends a line break that DecryptString's ReadLine removes.
        /// </summary>
        public static byte[] EncryptString(string str)
        {
            DESCryptoServiceProvider desp = new DESCryptoServiceProvider();
            MemoryStream memstream = new MemoryStream();
            CryptoStream cptstream = new CryptoStream(memstream, desp.CreateEncryptor(DESKey, DESKey), CryptoStreamMode.Write);
            StreamWriter stwriter = new StreamWriter(cptstream);
            stwriter.WriteLine(str);
            stwriter.Close();
            cptstream.Close();
            byte[] arryEncrypt = memstream.ToArray();
            memstream.Close();
            return arryEncrypt;
        }

        /// <summary>
        /// Decrypts bytes from EncryptString with the same key and IV. ReadLine returns text up to
        /// the first line break, so a string that held a line break comes back cut at it.
        /// </summary>
        public static string DecryptString(byte[] CypherText)
        {
            MemoryStream memstream = new MemoryStream(CypherText);
            DESCryptoServiceProvider desp = new DESCryptoServiceProvider();
            CryptoStream cptstream = new CryptoStream(memstream, desp.CreateDecryptor(DESKey, DESKey), CryptoStreamMode.Read);
            StreamReader rd = new StreamReader(cptstream);
            string retStr = rd.ReadLine();
            rd.Close();
            cptstream.Close();
            memstream.Close();
            return retStr;
        }

        /// <summary>
        /// Text form of EncryptString, with the ciphertext Base64-encoded. The empty string is
        /// returned as is, and on any failure the input is logged and returned unencrypted.
        /// </summary>
        public static string EncryptStr(string str)
        {
            if (str.CompareTo("") == 0)
                return str;
            else
            {
                try
                {
                    DESCryptoServiceProvider desp = new DESCryptoServiceProvider();
                    MemoryStream memstream = new MemoryStream();
                    CryptoStream cptstream = new CryptoStream(memstream, desp.CreateEncryptor(DESKey, DESKey), CryptoStreamMode.Write);
                    StreamWriter stwriter = new StreamWriter(cptstream);

                    stwriter.WriteLine(str);
                    stwriter.Close();
                    cptstream.Close();
                    byte[] arryEncrypt = memstream.ToArray();
                    memstream.Close();

                    return Convert.ToBase64String(arryEncrypt);
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                    return str;
                }

            }
        }

        /// <summary>
        /// Reverses EncryptStr by Base64-decoding, decrypting and returning the first line. Empty
        /// input comes back as is. On any failure, including text that is not Base64, the input is
        /// logged and returned unchanged.
        /// </summary>
        public static string DecryptStr(string str)
        {
            if (str.CompareTo("") == 0)
                return str;
            else
            {
                try
                {
                    MemoryStream memstream = new MemoryStream(Convert.FromBase64String(str));
                    DESCryptoServiceProvider desp = new DESCryptoServiceProvider();
                    CryptoStream cptstream = new CryptoStream(memstream, desp.CreateDecryptor(DESKey, DESKey), CryptoStreamMode.Read);
                    StreamReader rd = new StreamReader(cptstream);
                    string retStr = rd.ReadLine();
                    rd.Close();
                    cptstream.Close();
                    memstream.Close();
                    return retStr;
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                    return str;
                }
            }
        }

        /// <summary>
        /// Looks up the OBIS code upper-cased, so dicOBIS keys must be stored in upper case to
        /// match. A miss yields null, because TryGetValue writes the default; the empty string
        /// comes back only when dicOBIS is null.
        /// </summary>
        public static string GetScalerUnitOBIS(string obis)
        {
            string scalerstr = string.Empty;
            if (dicOBIS != null)
            {
                dicOBIS.TryGetValue(obis.ToUpper(), out scalerstr);
            }
            return scalerstr;
        }

        /// <summary>
        /// Scales the numeric text by ten to the power of the scaler and appends the unit name:
        /// "25" with scaler -1 gives 2.5 followed by the unit text. Non-numeric input is logged and
        /// returned unchanged.
        /// </summary>
        public static string GetScalerUnitValue(string value, ScalerUnit scalerUnit)
        {
            try
            {
                return Convert.ToString((Convert.ToDouble(value) * Math.Pow(10, Convert.ToDouble(scalerUnit.Scaler)))) + new DAL.IUnit().GetUnitByEnumID(scalerUnit.Unit.ToString());
            }
            catch (Exception ex)
            {
                LoggingService.Error(ex.Message);
                return value;
            }
        }

        /// <summary>
        /// Wraps a unit in parentheses: kWh gives (kWh).
        /// </summary>
        internal static string Bracketed(string unit)
        {
            return "(" + unit + ")";
        }

        /// <summary>
        /// Returns the position of the first entry whose OBIS equals the given code, or -1 when
        /// none matches or the list is null.
        /// </summary>
        public static int GetOBISIndex(string obis, List<PublicClass.ReadProfileStruct> list)
        {
            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].OBIS.CompareTo(obis) == 0)
                    {
                        return i;
                    }
                }
            }
            return -1;
        }

        /// <summary>
        /// Strings longer than four characters that start with 2000 count as an unset date and show
        /// as the read-null value. Others are cut after the minutes: "D 12:30:45" splits on colons
        /// and gives "D 12:30". Text without a colon, or of four characters or fewer, is returned
        /// as is.
        /// </summary>
        public static string ParseIllegalDate(string p)
        {
            if (p.Length > 4)
            {
                if (p.Substring(0, 4).CompareTo("2000") == 0)
                {
                    return Const.S_ReadNullValue;
                }
                else
                {
                    string[] ss = p.Split(":".ToCharArray());
                    if (ss.Length > 1)
                    {
                        return ss[0] + ":" + ss[1];
                    }
                    return p;
                }
            }
            return p;
        }
        /// <summary>
        /// Adds thousands separators to the integer part only, keeping a leading sign and the
        /// decimal part: "-1234567.89" splits into "-", "1234567" and ".89" and gives
        /// "-1,234,567.89".
        /// </summary>
        internal static string ParseThusandPos(string p)
        {
            if (string.IsNullOrEmpty(p))
            {
                return "";
            }
            // Text of three characters or fewer cannot need a separator and is returned unchanged.
            if (p.Length > 3)
            {
                string pre = "";
                string next = p;
                string post = "";
                // Everything up to and including the first minus sign is kept as the prefix.
                int siteminus = p.IndexOf('-');
                if (siteminus != -1)
                {
                    pre = p.Substring(0, siteminus + 1);
                    next = p.Substring(siteminus + 1);
                }
                int sitepost = next.IndexOf('.');
                if (sitepost != -1)
                {
                    post = next.Substring(sitepost);
                    next = next.Substring(0, sitepost);
                }
                return pre + ParseIntThusandPos(next) + post;
            }
            return p;
        }

        /// <summary>
        /// Groups digits in threes from the right by recursion: "1234567" keeps "567" and recurses
        /// on "1234", which gives "1,234", so the result is "1,234,567".
        /// </summary>
        public static string ParseIntThusandPos(string p)
        {
            if (p.Length > 3)
            {
                string right = p.Substring(p.Length - 3, 3);
                string left = ParseIntThusandPos(p.Substring(0, p.Length - 3));

                return left + "," + right;
            }
            return p;
        }

        /// <summary>
        /// Maps the current user's level to a level name. Levels 2 and 3 both show as high level,
        /// and unknown levels or no user show as lowest.
        /// </summary>
        public static string GetMechanismName()
        {
            if (Global.userman != null)
            {
                switch(Global.userman.UserLevel)
                {
                    case 0:
                        return Const.S_LowestLevel;
                    case 1:
                        return Const.S_LowLevel;
                    case 2:
                    case 3:
                        return Const.S_HighLevel;
                    default:
                        return Const.S_LowestLevel;
                }    
            }

            return Const.S_LowestLevel;
        }


        /// <summary>
        /// Unlike GetMechanismName, level 3 maps to its own firmware-upgrade name here; anything
        /// above 3 shows as lowest.
        /// </summary>
        public static string GetUserLevel(byte level)
        {
            switch(level)
            {
                case 0:
                    return Const.S_LowestLevel;
                case 1:
                    return Const.S_LowLevel;
                case 2:
                    return Const.S_HighLevel;
                case 3:
                    return Const.S_FwUpgrade;
                default:
                    return Const.S_LowestLevel;
            }
        }

        internal static string GetGroupName(int groupid)
        {
            if (Global.userman != null)
            {
                string groupname;
                byte level;

                // GetGroupInf reports success and fills groupname. The level it also returns is
                // not used here, and a failed lookup gives Const.S_None.
                if(Global.userman.GetGroupInf(groupid, out level, out groupname))
                    return groupname;
                else
                    return Const.S_None;
            }
            return Const.S_None;
        }


        /// <summary>
        /// Takes a 256-character bit string and reverses the order within each 8-character group
        /// while keeping the groups in place, so "10000000" becomes "00000001". Any other length
        /// gives an empty string.
        /// </summary>
        public static string EventLogFilterDetail_GetReverseBitString(string src)
        {
            string retstr = string.Empty;
            if (src.Length == 256)
            {
                for (int i = 0; i < 256; i += 8)
                {
                    string subsrc = src.Substring(i, 8);
                    for (int index = 7; index >= 0; index--)
                    {
                        retstr += subsrc.Substring(index, 1);
                    }
                }
            }
            return retstr;
        }

        /// <summary>
        /// Reverses hex text byte by byte. Spaces are removed and two-character pairs taken from
        /// the front are prepended, so "01 02 03" becomes "030201". A leftover odd character goes
        /// first, so "12345" gives "53412".
        /// </summary>
        public static string GetReverseStringByByte(string src)
        {
            string retstr = string.Empty;
            src = src.Replace(" ", "");
            while(src.Length > 2)
            {
                retstr = src.Substring(0, 2) + retstr;
                src = src.Substring(2);
            }
            retstr = src + retstr;
            return retstr;
        }
    }
}
