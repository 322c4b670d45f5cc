/*
 * Static helpers on the shared Global class cover several jobs. They look up per-meter keys with
 * global fallbacks, format image identifiers and PDU text for display, and write several kinds of
 * log files. They also connect and disconnect a DLMSOperator, directly or through FEP and DCU
 * retries, and convert between octet-string hex and CustomDate/CustomTime fields. The file loggers
 * follow one pattern: build a path under the application base directory, create the folder, create
 * or append the file, and swallow any exception. Most of them do nothing unless isSimpleVersion is
 * set. The connect helpers read commType, connectkey and the IsAutoConnDiscFEP/IsAutoConnDiscDCU
 * flags, which GetIsAutoConnDiscFEPandDCU fills from the config ini.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Threading;
using Melsazo.DLMS;
using EncryDecryLib;
using BLL;
using SmartSet.VO;
using SmartSet.Common;
using System.Management;
using System.Net.NetworkInformation;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read.DiB;

namespace SmartSet
{
    public partial class Global
    {
        /// <summary>
        /// 根据表号获取KEK、EK、AK、MK、Low level、HLSKey、Upgrade key
        /// </summary>
        /// <param name="serialNo">表号</param>
        /// <param name="eN_KeyType">密钥类型</param>
        /// <returns>密钥</returns>
        public static string GetMeterKey(string serialNo, EN_KeyType eN_KeyType)
        {
            // Starts empty, so a key type not matched by any case returns "" through the default
            // branch.
            string returnValue = "";
            string messageContent = "";
            // When keys are loaded per user, userman's client MAC address is passed to every
            // database lookup below as messageContent; otherwise an empty string is passed.
            if (IsLoadKeyByUser)
            {
                messageContent = userman.clientMacAddr;
            }
            DBObjectLists dBObjectLists = DBObjectLists.GetInstance();
            switch (eN_KeyType)
            {
                // Every key case uses the same two-step fallback: if the lookup returns false, or
                // returns true with a null or empty key, the matching static global key is used
                // instead (sKEK here).
                case EN_KeyType.kt_KEK:
                    if (!dBObjectLists.GetMeterKek(serialNo, out returnValue, messageContent))
                    {
                        returnValue = sKEK;
                    }
                    // Covers a lookup that succeeds but yields a blank stored value, which the
                    // false-return check above does not catch.
                    if (string.IsNullOrEmpty(returnValue))
                    {
                        returnValue = sKEK;
                    }
                    break;

                case EN_KeyType.kt_AKey:
                    if (!dBObjectLists.GetMeterAKey(serialNo, out returnValue, messageContent))
                    {
                        returnValue = sAKey;
                    }
                    if (string.IsNullOrEmpty(returnValue))
                    {
                        returnValue = sAKey;
                    }
                    break;

                case EN_KeyType.kt_BKey:
                    if (!dBObjectLists.GetMeterBKey(serialNo, out returnValue, messageContent))
                    {
                        returnValue = sBKey;
                    }
                    if (string.IsNullOrEmpty(returnValue))
                    {
                        returnValue = sBKey;
                    }
                    break;

                case EN_KeyType.kt_EKey:
                    if (!dBObjectLists.GetMeterEKey(serialNo, out returnValue, messageContent))
                    {
                        returnValue = sEKey;
                    }
                    if (string.IsNullOrEmpty(returnValue))
                    {
                        returnValue = sEKey;
                    }
                    break;

                case EN_KeyType.kt_HLSKey_Global:
                    if (!dBObjectLists.GetMeterHlsGlobalKey(serialNo, out returnValue, messageContent))
                    {
                        returnValue = sHlsGlobalKey;
                    }
                    if (string.IsNullOrEmpty(returnValue))
                    {
                        returnValue = sHlsGlobalKey;
                    }
                    break;

                case EN_KeyType.kt_HLSKey_Unicast:
                    if (!dBObjectLists.GetMeterHlsUnicastKey(serialNo, out returnValue, messageContent))
                    {
                        returnValue = sHlsUnicastKey;
                    }
                    if (string.IsNullOrEmpty(returnValue))
                    {
                        returnValue = sHlsUnicastKey;
                    }
                    break;

                case EN_KeyType.kt_LLSKey:
                    if (!dBObjectLists.GetMeterLowKey(serialNo, out returnValue, messageContent))
                    {
                        returnValue = sLlsKey;
                    }
                    if (string.IsNullOrEmpty(returnValue))
                    {
                        returnValue = sLlsKey;
                    }
                    break;

                case EN_KeyType.kt_UpgradeKey:
                    if (!dBObjectLists.GetMeterUpgradeKey(serialNo, out returnValue, messageContent))
                    {
                        returnValue = sUpgradeKey;
                    }
                    if (string.IsNullOrEmpty(returnValue))
                    {
                        returnValue = sUpgradeKey;
                    }
                    break;

                // Key types without a case get an empty string rather than a global key.
                default:
                    returnValue = "";
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// 获取展示给操作员查看的image名称（例：用OctetString表示后的image名称）
        /// </summary>
        /// <param name="imagId">用0x11开始的octetstring型bytestring字符串后的imageId名称</param>
        /// <param name="iChangeRule">80还是81，改变规则</param>
        /// <returns></returns>
        public static string GetImageIdetifier(string imagId, int iChangeRule)
        {
            // Rule 0 returns the id unchanged, and rule 1 converts the whole id with
            // OctetStringToString. Rule 2 converts only the segment after the first underscore.
            // Any other rule value falls through to the final return and comes back unchanged.
            switch (iChangeRule)
            {
                case 0:
                    return imagId;
                case 1:
                    return Global.OctetStringToString(imagId);
                case 2:
                    //特殊的，因为含下划线"_"，所以需要分段进行处理
                    string[] splitIds = imagId.Split(new char[] { '_' });
                    // With exactly three parts, "X_Y_Z" becomes X + "_" + converted Y + "_" + Z.
                    if (splitIds.Length == 3)
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(splitIds[0]);
                        sb.Append("_");
                        sb.Append(Global.OctetStringToString(splitIds[1]));
                        sb.Append("_");
                        sb.Append(splitIds[2]);

                        return sb.ToString();
                    }
                    else if ((IsOpalVersion) && (splitIds.Length >= 4))
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append(splitIds[0]);
                        sb.Append("_");
                        sb.Append(Global.OctetStringToString(splitIds[1]));
                        for (int iIndex = 2; iIndex < splitIds.Length; iIndex++)
                        {
                            sb.Append("_");
                            sb.Append(splitIds[iIndex]);
                        }
                        return sb.ToString();
                    }

                    // Rule 2 with one or two segments, or four or more without IsOpalVersion,
                    // returns the input unchanged through the final return.
                    break;
            }
            return imagId;
        }

        internal static string GetFormatPduString(string srcPdu)
        {
            // Null or empty input gives "".
            if (srcPdu == null || srcPdu == "") return "";
            String destStr = String.Empty;
            // Uppercasing and stripping spaces first means already-spaced input is re-formatted
            // the same way as raw hex.
            srcPdu = srcPdu.ToUpper().Replace(" ", "");
            // Takes two characters at a time, joined by single spaces; for "0a1b2" the result is
            // "0A 1B", because an odd trailing character fails the length test and is dropped.
            while (srcPdu.Length > 1)
            {
                if (destStr == String.Empty)
                    destStr = srcPdu.Substring(0, 2);
                else
                    destStr = destStr + " " + srcPdu.Substring(0, 2);
                if (srcPdu.Length > 2) srcPdu = srcPdu.Substring(2);
                else break;
            }
            return destStr;
        }

        internal static void UnselectGv(DataGridView gv)
        {
            // Walking from the highest index down keeps each index valid while the re-read
            // SelectedCells collection shrinks as cells are deselected.
            for (int i = gv.SelectedCells.Count - 1; i >= 0; i--)
                gv.SelectedCells[i].Selected = false;
        }

        internal static List<ReadModel> getReadParamList(string[] myParams)
        {
            List<ReadModel> list = new List<ReadModel>();
            for (int i = 0; i < myParams.Length; i++)
            {
                // A record must split into exactly six comma fields (name, obis, classid,
                // attribute, datatype, result); any other count is skipped without error.
                if (myParams[i].Split(new char[] { ',' }).Length != 6) continue;
                ReadModel item = new ReadModel();

                string name = myParams[i].Split(new char[] { ',' })[0];
                item.setName(name);

                string obis = myParams[i].Split(new char[] { ',' })[1];
                item.setObis(obis);

                // An empty class id field becomes 0. Non-numeric text makes int.Parse throw, and
                // nothing here catches it. The attribute field below is handled the same way.
                int classid = myParams[i].Split(new char[] { ',' })[2].Length > 0 ? int.Parse(myParams[i].Split(new char[] { ',' })[2]) : 0;
                item.setClassid(classid);

                int attribute = myParams[i].Split(new char[] { ',' })[3].Length > 0 ? int.Parse(myParams[i].Split(new char[] { ',' })[3]) : 0;
                item.setAttribute(attribute);

                // Only the two exact texts are recognised; any other datatype text leaves the
                // register type as Undefined.
                string datatype = myParams[i].Split(new char[] { ',' })[4].Trim();
                RegisterType regType = RegisterType.Undefined;
                if (datatype.Equals("RegisterType.Undefined")) regType = RegisterType.Undefined;
                else if (datatype.Equals("RegisterType.OctetString")) regType = RegisterType.OctetString;


                item.setRegistertype(regType);
                // The sixth field is stored as the result without trimming.
                item.setResult(myParams[i].Split(new char[] { ',' })[5]);
                list.Add(item);
            }
            return list;
        }

        internal static string GetSharkLoadProfileCaptureObjName(string obis, ushort classId)
        {
            // The defined capture-object list is refreshed before every lookup, so each call sees
            // its current contents.
            SharkLoadProfileCapObjs.RefreshSharkLoadProfileCapObjs();
            foreach (CaptureObjectEx item in SharkLoadProfileCapObjs.definedCapObjList)
            {
                // Returns the name of the first item whose obis compares equal to the argument.
                if (item.obis.CompareTo(obis) == 0) return item.name;
            }

            // Without a match, the OBIS code itself serves as the display name.
            return obis;

        }

        public static string GetMacbyNetworkInterface()
        {
            try
            {
                // The loop returns on its first pass, so the result is the physical address of the
                // first listed interface. BitConverter formats it as hyphen-separated hex pairs.
                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();
                for (int i = 0; i < interfaces.Length; i++)
                {
                    return BitConverter.ToString(interfaces[i].GetPhysicalAddress().GetAddressBytes());
                }
            }
            catch (Exception)
            {
                
            }
            // Reached when no interface exists or enumeration throws; the caller then logs this
            // fixed placeholder.
            return "00-00-00-00-00-00";
        }

        /// <summary>
        /// 关键操作记录防止用户通过修改系统时间制造假日志
        /// </summary>
        /// <param name="MeterNo"></param>
        /// <param name="dt"></param>
        /// <param name="rlt"></param>
        /// <param name="cmd"></param>
        internal static void SaveIvySimpleLog(string MeterNo, DateTime dt, string OperContent, bool rlt, string cmd)
        {
            // The MAC is read once and used in both the CSV record and the text line.
            string mac = GetMacbyNetworkInterface();
            // The CSV copy is written first and checks isSimpleVersion on its own.
            SaveIvySimpleLogCSV(MeterNo, dt, OperContent, rlt, cmd, mac);
            if (isSimpleVersion)
            {
                try
                {
                    // Rebuilds cmd as one fixed-width line, with the meter number padded to 15 and
                    // the date to 22. Placeholder {6} (mac) is written before {5} (the original
                    // detail text), so the MAC appears ahead of DetailInfo.
                    cmd = string.Format("MeterNo:{0} OperDT: {1} {2} Result:{3} UserName:{4} MAC:{6} DetailInfo:{5}", MeterNo.PadRight(15), dt.ToString("dd/MM/yyyy HH:mm:ss").PadRight(22),
                            OperContent.PadRight(14), (rlt ? "Success" : "Failed").PadRight(10), userman.UserName, cmd,mac);
                    // The daily file name comes from DateTime.Now, not from dt, so the file date
                    // is the current clock while the line records dt.
                    String pth = System.AppDomain.CurrentDomain.BaseDirectory + @"logs\OperateLogs\" + DateTime.Now.ToString("yyyyMMdd") + @".enc";
                    String PathName = pth.Substring(0, pth.LastIndexOf(@"\"));
                    if (!Directory.Exists(PathName))
                    {
                        Directory.CreateDirectory(PathName);
                    }

                    StreamWriter sw = null; //用于输出日志到文本文件
                    FileInfo f = new FileInfo(pth);
                    if (!f.Exists)
                    {
                        sw = f.CreateText();
                    }
                    else
                    {
                        // For an existing file, the folder and file attributes are reset to Normal
                        // before appending; both are set to Hidden again after the writer closes.
                        File.SetAttributes(PathName, FileAttributes.Normal);
                        f.Attributes = FileAttributes.Normal;

                        sw = f.AppendText();
                    }
                    // Each line is encrypted separately with AES128Encrypt, so the .enc file holds
                    // one ciphertext per line.
                    sw.WriteLine(EncryDecryLib.EncryDecry.AES128Encrypt(cmd));
                    sw.Flush();
                    sw.Close();
                    f.Attributes = FileAttributes.Hidden;
                    File.SetAttributes(PathName, FileAttributes.Hidden);
                    sw = null;


                    // The same plain line is then copied to daily .txt files under C:, D: and E:.
                    // Each copy has its own try, so a missing drive or a denied folder skips only
                    // that copy.
                    try
                    {
                        if (!Directory.Exists(@"C:\OperateLogs"))
                            Directory.CreateDirectory(@"C:\OperateLogs");

                        FileInfo filefrc = new FileInfo(@"C:\OperateLogs\" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
                        if (!filefrc.Exists)
                        {
                            sw = filefrc.CreateText();
                        }
                        else
                        {
                            File.SetAttributes(@"C:\OperateLogs", FileAttributes.Normal);
                            filefrc.Attributes = FileAttributes.Normal;

                            sw = filefrc.AppendText();

                        }
                        sw.WriteLine(cmd);
                        filefrc.Attributes = FileAttributes.Hidden;
                        File.SetAttributes(@"C:\OperateLogs", FileAttributes.Hidden);
                    }
                    catch
                    {
                    }
                    finally
                    {
                        // The finally closes whatever writer that copy opened, even if setting
                        // attributes threw.
                        if (sw != null)
                        {
                            sw.Flush();
                            sw.Close();
                        }
                    }
                    // Clearing sw between copies stops the next block's finally from closing the
                    // previous, already-closed writer if its own open fails.
                    sw = null;
                    try
                    {
                        if (!Directory.Exists(@"D:\OperateLogs"))
                            Directory.CreateDirectory(@"D:\OperateLogs");

                        FileInfo fileB = new FileInfo(@"D:\OperateLogs\" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
                        if (!fileB.Exists)
                        {
                            sw = fileB.CreateText();
                        }
                        else
                        {
                            fileB.Attributes = FileAttributes.Normal;
                            File.SetAttributes(@"D:\OperateLogs", FileAttributes.Normal);

                            sw = fileB.AppendText();
                        }
                        sw.WriteLine(cmd);
                        File.SetAttributes(@"D:\OperateLogs", FileAttributes.Hidden);
                        fileB.Attributes = FileAttributes.Hidden;
                    }
                    catch { }
                    finally
                    {
                        if (sw != null)
                        {
                            sw.Flush();
                            sw.Close();
                        }
                    }
                    sw = null;
                    try
                    {
                        if (!Directory.Exists(@"E:\OperateLogs"))
                            Directory.CreateDirectory(@"E:\OperateLogs");

                        FileInfo ftest = new FileInfo(@"E:\OperateLogs\" + DateTime.Now.ToString("yyyyMMdd") + ".txt");
                        if (!ftest.Exists)
                        {
                            sw = ftest.CreateText();
                        }
                        else
                        {
                            ftest.Attributes = FileAttributes.Normal;
                            File.SetAttributes(@"E:\OperateLogs", FileAttributes.Normal);

                            sw = ftest.AppendText();
                        }
                        sw.WriteLine(cmd);
                        File.SetAttributes(@"E:\OperateLogs", FileAttributes.Hidden);
                        ftest.Attributes = FileAttributes.Hidden;
                    }
                    catch { }
                    finally
                    {
                        if (sw != null)
                        {
                            sw.Flush();
                            sw.Close();
                        }
                    }
                }
                catch (Exception)
                {
                }
            }
        }


        /// <summary>
        /// 关键操作日志存csv,使用加密解密工具使用
        /// </summary>
        /// <param name="MeterNo"></param>
        /// <param name="dt"></param>
        /// <param name="rlt"></param>
        internal static void SaveIvySimpleLogCSV(string MeterNo, DateTime dt, string OperContent, bool rlt, string Detail,string mac)
        {
            // Does nothing unless isSimpleVersion is set; all failures are swallowed.
            if (isSimpleVersion)
            {
                try
                {

                    // The header row is written only when the file is created, so appended calls
                    // add data rows alone.
                    string firstLine = "MeterNo,OperDT,OperateType,Result,User,MAC,DetailInfo";
                    // Fields are joined with plain commas in the same order as the header; the
                    // date uses dd/MM/yyyy HH:mm:ss.
                    string secondLine = string.Format("{0},{1},{2},{3},{4},{5},{6}", MeterNo, dt.ToString("dd/MM/yyyy HH:mm:ss")
                        , OperContent, rlt ? "Success" : "Failed", userman.UserName, mac, Detail);
                    // A single OperateLogs.csv in the base directory; PathName is that directory
                    // without its trailing backslash.
                    String pth = System.AppDomain.CurrentDomain.BaseDirectory + "OperateLogs.csv";
                    String PathName = pth.Substring(0, pth.LastIndexOf(@"\"));
                    if (!Directory.Exists(PathName))
                    {
                        Directory.CreateDirectory(PathName);
                    }

                    FileInfo f = new FileInfo(pth);
                    StreamWriter sw = null; //用于输出日志到文本文件

                    if (!f.Exists)
                    {
                        sw = f.CreateText();
                        sw.WriteLine(firstLine);
                    }
                    else
                    {
                        sw = f.AppendText();
                       
                    }
                    sw.WriteLine(secondLine);

                    // The file is marked Hidden before the writer is flushed and closed.
                    f.Attributes = FileAttributes.Hidden;
                    sw.Flush();
                    sw.Close();

                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// 关键操作记录防止用户通过修改系统时间制造假日志
        /// </summary>
        /// <param name="MeterNo"></param>
        /// <param name="dt"></param>
        /// <param name="rlt"></param>
        /// <param name="cmd"></param>
        internal static void SaveIvyLog(string MeterNo, DateTime dt, bool rlt, string cmd)
        {
            if (isSimpleVersion)
            {
                try
                {
                    // Same column layout as the encrypted operation log, but without the MAC and
                    // the operation text. The line is written in plain text.
                    cmd = string.Format("MeterNo:{0} OperDT:{1} Result:{2} UserName:{3} DetailInfo:{4} ", MeterNo.PadRight(15), dt.ToString("dd/MM/yyyy HH:mm:ss").PadRight(22),
                         (rlt ? "Success" : "Failed").PadRight(10), userman.UserName, cmd);
                    // Daily file in the img folder under the base directory, named from the
                    // current clock.
                    String pth = System.AppDomain.CurrentDomain.BaseDirectory + @"img\" + DateTime.Now.ToString("yyyyMMdd") + @".txt";
                    String PathName = pth.Substring(0, pth.LastIndexOf(@"\"));
                    if (!Directory.Exists(PathName))
                    {
                        Directory.CreateDirectory(PathName);
                    }

                    FileInfo f = new FileInfo(pth);
                    StreamWriter sw = null; //用于输出日志到文本文件

                    if (!f.Exists)
                    {
                        sw = f.CreateText();
                    }
                    else
                    {
                        sw = f.AppendText();
                    }
                    sw.WriteLine(cmd);

                    sw.Flush();
                    sw.Close();

                }
                catch (Exception)
                {
                }
            }
        }

        internal static void SaveLog(string cmd)
        {
            if (isSimpleVersion)
            {
                try
                {
                    // Each entry is prefixed with the current time to the second.
                    cmd = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss : ") + cmd;
                    DateTime dt = DateTime.Now;
                    string year = dt.ToString("yyyy");
                    // Connection logs are grouped by year: logs\yyyy\yyyyMMddConn.log.
                    String pth = System.AppDomain.CurrentDomain.BaseDirectory + @"logs\" + year + @"\" + DateTime.Now.ToString("yyyyMMdd") + @"Conn.log";
                    String PathName = pth.Substring(0, pth.LastIndexOf(@"\"));
                    if (!Directory.Exists(PathName))
                    {
                        Directory.CreateDirectory(PathName);
                    }

                    FileInfo f = new FileInfo(pth);
                    StreamWriter sw = null; //用于输出日志到文本文件

                    if (!f.Exists)
                    {
                        sw = f.CreateText();
                    }
                    else
                    {
                        sw = f.AppendText();
                    }
                    // The semicolon and extra CRLF leave a blank line after every entry.
                    sw.WriteLine(cmd + ";" + "\r\n");

                    sw.Flush();
                    sw.Close();

                }
                catch (Exception)
                {
                }
            }
        }

        internal static void ParseXml(string xmlValue, ref string obis, ref ushort classid, ref byte attrindex, ref RegisterType datatype)
        {
            XmlDocument doc = new XmlDocument();
            // With no resolver, loading does not fetch external entities or DTDs.
            doc.XmlResolver = null;
            doc.LoadXml(xmlValue);
            // Only the children of the root's first child are read. Names are matched
            // case-insensitively. Unknown names are ignored, and any ref argument not found keeps
            // the caller's value.
            foreach (XmlNode node in doc.DocumentElement.FirstChild) // obis
            {
                switch (node.Name.ToUpper())
                {
                    case "OBIS":
                        // The text OBIS code is stored in hex form through OBISCode2Hex.
                        obis = Common.Common.OBISCode2Hex(node.InnerText);
                        break;
                    case "CLASSID":
                        // Convert throws on non-numeric text or on values above 65535 (class id)
                        // or 255 (attribute id); the exception is not caught here.
                        classid = Convert.ToUInt16(node.InnerText);
                        break;
                    case "ATTRIBUTEID":
                        attrindex = Convert.ToByte(node.InnerText);
                        break;
                    case "DATATYPE":
                        {
                            // The data type text is mapped by GetDateType.
                            datatype = GetDateType(node.InnerText);
                            break;
                        }
                }
            }
        }


        #region 测试功能的增强

        #region 测试（各模块的通信测试）时，在读、写、升级的每次连接/断开时，是否自动连接/断开（用于绕过DCU采集器）
        /// <summary>
        /// 获取测试（各模块的通信测试）时，在读、写、升级的每次连接/断开时，是否通过GPRS远程自动连接/断开FEP服务器的操作
        /// </summary>
        /// <returns>true/false</returns>
        private static bool GetIsAutoConnDiscFEP()
        {
            // Reads key IsAutoConnDiscFEP in section CommunicationTest of the system config.ini; a
            // missing key reads as true.
            IniFile ini = new IniFile(Global.ConfigIniFilePath); //系统config.ini文件
            try
            {
                return ini.ReadBool("CommunicationTest", "IsAutoConnDiscFEP", true);
            }
            finally
            {
                // The finally only drops the reference; nothing is closed here.
                ini = null;
            }
        }


        /// <summary>
        /// 获取测试（各模块的通信测试）时，在读、写、升级的每次连接/断开时，是否通过GPRS远程自动连接/断开DCU采集器的操作
        /// </summary>
        /// <returns>true/false</returns>
        private static bool GetIsAutoConnDiscDCU()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath); //系统config.ini文件
            try
            {
                return ini.ReadBool("CommunicationTest", "IsAutoConnDiscDCU", true);
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        ///  获取测试（各模块的通信测试）时，在读、写、升级的每次连接/断开时，是否通过GPRS远程自动连接/断开DCU和FEP的操作
        /// </summary>
        public static void GetIsAutoConnDiscFEPandDCU()
        {
            // Fills the shared flags that the FEP and DCU connect and disconnect helpers below
            // read on every call.
            IsAutoConnDiscFEP = GetIsAutoConnDiscFEP();
            IsAutoConnDiscDCU = GetIsAutoConnDiscDCU();
        }

        /// <summary>
        /// 连接FEP（FEP_IP和Port在 配置操作-》系统设置 中设定）
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public static bool ConnectFEP_InCommunicationTest(DLMSOperator dlmsOper)
        {
            // Only GPRS with the FEP flag set actually connects. Every other case returns true at
            // once, so callers carry on as if connected.
            if (commType == EN_CommType.ct_GPRS && IsAutoConnDiscFEP)
            {
                bool isSuccess = false;
                // Up to five ConnectServer attempts with connectkey, pausing 500 ms after each
                // failure; five failures add about 2.5 s of sleep and return false.
                for (int i = 0; i < 5; i++)
                {
                    if (dlmsOper.ConnectServer(connectkey) == ConnectResult.ConnectOk) { isSuccess = true; break; }
                    Thread.Sleep(500);
                }
                if (!isSuccess)
                {
                    return false;
                }
                else
                    return true;
            }
            else
                return true;

        }

       


        public static void DisConnectFEP_InCommunicationTest(DLMSOperator dlmsOper)
        {
            // Uses the same condition as the connect helper, so the server is only disconnected
            // when a connect would have been attempted.
            if (commType == EN_CommType.ct_GPRS && IsAutoConnDiscFEP)
            {
                dlmsOper.DisconnectServer();
            }
        }

        /// <summary>
        /// Each round disconnects first, then runs the five-attempt connect. maxyear serves both as
        /// the round count and as the pause in milliseconds. If maxyear is 3, there are at most 15
        /// ConnectServer calls; if it is 0 or less, the method returns false without trying.
        /// </summary>
        public static bool AutoConnectFEP(DLMSOperator dlmsOper)
        {
            bool isSuccess = false;
            for (int i = 0; i < maxyear; i++)
            {
                DisConnectFEP_InCommunicationTest(dlmsOper);
                if (ConnectFEP_InCommunicationTest(dlmsOper))
                {
                    isSuccess = true;
                    break;
                }
                Thread.Sleep(maxyear);
            }
            return isSuccess;
        }

        /// <summary>
        /// 连接DCU（从系统中生效使用的终端管理中获取）
        /// </summary>
        /// <param name="_conCentrator">终端设备/采集器DeviceClass</param>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public static bool ConnectDCU_InCommunicationTest(SmartSet.Forms.Configure.DeviceClass _conCentrator, DLMSOperator dlmsOper)
        {
            // Depends only on the DCU flag, not on commType; with the flag off it returns true
            // without connecting.
            if (IsAutoConnDiscDCU)
            {
                bool isSuccess = false;
                for (int i = 0; i < 5; i++)
                {
                    // Success is read from the concentrator's connected field after each connect
                    // call; there are up to five tries with 500 ms pauses.
                    _conCentrator.connect(dlmsOper, Global.commType);
                    if (_conCentrator.connected == ConnectResult.ConnectOk) { isSuccess = true; break; }
                    Thread.Sleep(500);
                }
                if (!isSuccess)
                {
                    return false;
                }
                else
                    return true;
            }
            else
                return true;
        }

        internal static void SaveLog(string msg, string path, bool TimeStamp = true)
        {
            //保存log
            try
            {
                // The timestamp has millisecond precision and is followed by two spaces; callers
                // that already stamped the message pass false.
                if (TimeStamp)
                {
                    msg = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + msg;
                }
                // The path must contain a backslash. Otherwise Substring receives -1 and throws,
                // the catch swallows it, and nothing is written.
                string PathName = path.Substring(0, path.LastIndexOf(@"\"));
                if (!Directory.Exists(PathName))
                {
                    Directory.CreateDirectory(PathName);
                }

                FileInfo f = new FileInfo(path);
                StreamWriter sw = null; //用于输出日志到文本文件

                if (!f.Exists)
                {
                    sw = f.CreateText();
                }
                else
                {
                    sw = f.AppendText();
                }
                // WriteLine plus the extra CRLF leaves a blank line after each entry.
                sw.WriteLine(msg + "\r\n");
                sw.Flush();
                sw.Close();

            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 添加CommunicationTestFailed接受报文的截止符
        /// </summary>
        internal static void SaveCommunicationTestFailedTag()
        {
            try
            {
                // The message is stamped once, so every copy below carries the same time; SaveLog
                // is called with TimeStamp false to avoid a second stamp.
                string msg = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff  ") + "====================CommunicationTestFailed EndTag====================";
                // The PDU log file gets the tag only when a path is set.
                if (!string.IsNullOrEmpty(PduLogPathFileName))
                {
                    SaveLog(msg, PduLogPathFileName, false);//SendAndRecv.log
                }
                // With DLMS logging on, the tag also goes into the two daily PDU logs so that a
                // failed test can be found in them.
                if (bWriteDlmsLog)
                {
                    String path1 = AppDomain.CurrentDomain.BaseDirectory + "logs\\" + "SendRecvPDU" + DateTime.Now.ToString("yyyyMMdd") + ".log";
                    SaveLog(msg, path1, false);  //SendRecvPDU20150215.log 
                    String path2 = AppDomain.CurrentDomain.BaseDirectory + "logs\\" + "PduLog" + DateTime.Now.ToString("yyyyMMdd") + ".log";
                    SaveLog(msg, path2, false);  //PduLog20150215.log
                }
                // The monthly tag file is always written, whatever the settings above.
                String path3 = AppDomain.CurrentDomain.BaseDirectory + "logs\\" + "CommunicationTestFailedTag_" + DateTime.Now.ToString("yyyyMM") + ".log";
                SaveLog(msg, path3, false);  //CommunicationTestFailedTag_201502.log                
            }
            catch { }
        }
        #endregion

        internal static void SaveExceptionLog(string cmd)
        {
            try
            {
                cmd = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss : ") + cmd;
                // Daily file under LogFiles\ExceptionLog; unlike SaveLog(string), this method is
                // not gated by isSimpleVersion.
                String pth = AppDomain.CurrentDomain.BaseDirectory + "LogFiles" + "\\" + "ExceptionLog" + "\\" + DateTime.Now.ToString("yyyy-MM-dd") + @".log";
                String PathName = pth.Substring(0, pth.LastIndexOf(@"\"));
                if (!Directory.Exists(PathName))
                {
                    Directory.CreateDirectory(PathName);
                }

                FileInfo f = new FileInfo(pth);
                StreamWriter sw = null; //用于输出日志到文本文件

                if (!f.Exists)
                {
                    sw = f.CreateText();
                }
                else
                {
                    sw = f.AppendText();
                }
                sw.WriteLine(cmd + ";" + "\r\n");

                sw.Flush();
                sw.Close();

            }
            catch (Exception)
            {
            }
        }
        #endregion


        #region 09规约表读取时的引○用DLMS
        internal static string GetUnitName(string unitId)
        {
            // Looks up the unit text for the id in the database.
            string unit = SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(unitId);
            // For the project version compared here, the looked-up text is returned even if empty;
            // otherwise an empty or null lookup falls back to the id itself.
            if (ProjectVersion == "Camel") return unit;
            if (!String.IsNullOrEmpty(unit)) return unit;
            return unitId;
        }

        internal static int GetUnitId(ComboBox cb)
        {

            if (cb != null)
            {
                // A selected index maps to an id offset by 248: index 0 gives 248 and index 5
                // gives 253. With nothing selected, typed text is parsed, and non-numeric text
                // throws. A null box or empty text gives 0.
                if (cb.SelectedIndex != -1)
                    return (cb.SelectedIndex + 248);
                else if (!string.IsNullOrEmpty(cb.Text))
                    return Convert.ToInt32(cb.Text);
            }
            return 0;
        }


        internal static bool Disconnect(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                try
                {
                    // The default EN_CommType value uses the DisConnected path, and _connected is
                    // set to failed only if the operator then reports that it is not connected.
                    // Other comm types call DeviceDisconnect and set failed when it returns true.
                    if (commType == default(EN_CommType))
                    {
                        dlmsOper.DisConnected(IsNeedDlmsDisconnect);
                        if (!dlmsOper.GetClassDLMS.Connected)
                            _connected = ConnectResult.ConnectFailed;
                    }
                    else
                    {
                        if (dlmsOper.DeviceDisconnect())
                            _connected = ConnectResult.ConnectFailed;
                    }
                    // The frame counter is incremented and saved after every disconnect attempt,
                    // whatever its outcome. The current-connect device number is then cleared.
                    dlmsOper.GetClassDLMS.FrameCounter += 1;
                    SaveFrameCounter(dlmsOper);
                    Global.FrameCounterDeviceNo_CurrentConnect = "";
                    return true;
                }
                catch (Exception ex)
                {
                    // Any failure above is passed to the caller; false is returned only for a null
                    // operator.
                    throw ex;
                }
            }
            else
                return false;
        }

        /// <summary>
        /// Disconnects first (which also saves the frame counter), then reconnects using the
        /// PLC-module client address. That address goes into the HDLC client MAC for the default
        /// comm type, or into the GPRS source address otherwise.
        /// </summary>
        internal static bool SwitchToModuleConnection(DLMSOperator dlms)
        {
            if (Disconnect(dlms))
            {
                ConnectResult result = ConnectResult.ConnectFailed;
                if (commType == default(EN_CommType))
                {
                    dlms.GetClassDLMS.communicationParameters.HDLCParam.ClientMACAddress = GetClientMacAddr(EN_ConnectType.ct_PLCModule);
                    result = dlms.Connected(connectkey);
                }
                else
                {
                    dlms.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = GetClientMacAddr(EN_ConnectType.ct_PLCModule);
                    result = dlms.DeviceConnect();
                }
                // True only when the reconnect reports ConnectOk.
                if (result == ConnectResult.ConnectOk)
                    return true;
                else return false;
            }
            else
                return false;
        }

        /// <summary>
        /// Same sequence as the module switch, but with the meter client address.
        /// </summary>
        internal static bool SwitchToMeterConnection(DLMSOperator dlms)
        {
            if (Disconnect(dlms))
            {
                ConnectResult result = ConnectResult.ConnectFailed;
                if (commType == default(EN_CommType))
                {
                    dlms.GetClassDLMS.communicationParameters.HDLCParam.ClientMACAddress = GetClientMacAddr(EN_ConnectType.ct_Meter);
                    result = dlms.Connected(connectkey);
                }
                else
                {
                    dlms.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = GetClientMacAddr(EN_ConnectType.ct_Meter);
                    result = dlms.DeviceConnect();
                }

                if (result == ConnectResult.ConnectOk)
                    return true;
                else return false;
            }
            else
                return false;
        }

        internal static string TunaSystemTitleToSerialNumber(string systemTitle)
        {
            // Only 16-character titles are converted. The first six characters are dropped, and
            // the remaining ten are read as hex into an Int64, so "00000000FF" gives "255". That
            // decimal text is passed to StringToOctetString. Any other length gives "".
            if (systemTitle.Length == 16)
            {
                return StringToOctetString(Convert.ToInt64(systemTitle.Substring(6), 16).ToString());
            }
            return "";
        }

        internal static void ShowUnitName(ComboBox cb, int Unit)
        {
            if (cb != null)
            {
                // Inverse of GetUnitId: unit 250 selects index 2 when the list is long enough; an
                // out-of-range value is shown as its number in the text field.
                int nIndex = Unit - 248;
                if (nIndex < cb.Items.Count && nIndex > -1)
                {
                    cb.SelectedIndex = nIndex;
                }
                else
                {
                    cb.Text = Unit.ToString();
                }
            }
        }
        #endregion

    
        #region  CustomerDateTime出来和CustomerDateTime类型转换
        /// <summary>
        /// Sets Deviation to "0000" and ClockStatus to "255", then returns the result.
        /// </summary>
        internal static CustomDateTime UTCFormatCustomDateTime(CustomDateTime Time)
        {
            CustomDateTime newTime = Time;
            newTime.Deviation = "0000";
            newTime.ClockStatus = "255";
            return newTime;
        }
        /// <summary>
        /// Sets Deviation to "8000" and ClockStatus to "255".
        /// </summary>
        internal static CustomDateTime LocalFormatCustomDateTime(CustomDateTime Time)
        {
            CustomDateTime newTime = Time;
            newTime.Deviation = "8000";
            newTime.ClockStatus = "255";
            return newTime;
        }
        /// <summary>
        /// Sets Deviation to "8000" and ClockStatus to "00".
        /// </summary>
        internal static CustomDateTime NormalFormatCustomDateTime(CustomDateTime Time)
        {
            CustomDateTime newTime = Time;
            newTime.Deviation = "8000";
            newTime.ClockStatus = "00";
            return newTime;
        }
        internal static string ParseCydelinScaleUnit(string value, DefineCaptureObject defineCaptureObject)
        {
            // The divisor depends on which list holds the capture object's OBIS code. Voltage is
            // divided by 10 with one decimal: "2305" gives "230.5". Current is divided by 1000
            // with two decimals: "1234" gives "1.23". Power factor and the three energy lists are
            // divided by 1000 with three decimals. Unlisted codes return the value unchanged.
            // Parsing and output use the current culture.
            string sObis = defineCaptureObject.OBISCode;
            if (SmartSet.Forms.TUNA.TunaLoadProfileDataFormat.voltageObisList.Contains(sObis))
            {
                return (Convert.ToDouble(value) / 10).ToString("F1");
            }
            else if (SmartSet.Forms.TUNA.TunaLoadProfileDataFormat.currentObisList.Contains(sObis))
            {
                return (Convert.ToDouble(value) / 1000).ToString("F2");
            }
            else if (SmartSet.Forms.TUNA.CydelinLoadProfileDataFormat.powerFactorObisList.Contains(sObis))
            {
                return (Convert.ToDouble(value) / 1000).ToString("F3");
            }
            else if (SmartSet.Forms.TUNA.CydelinLoadProfileDataFormat.activeEnergyObisList.Contains(sObis))
            {
                return (Convert.ToDouble(value) / 1000).ToString("F3");
            }
            else if (SmartSet.Forms.TUNA.CydelinLoadProfileDataFormat.reactiveEnergyObisList.Contains(sObis))
            {
                return (Convert.ToDouble(value) / 1000).ToString("F3");
            }
            else if (SmartSet.Forms.TUNA.CydelinLoadProfileDataFormat.apparentEnergyObisList.Contains(sObis))
            {
                return (Convert.ToDouble(value) / 1000).ToString("F3");
            }
            return value;
        }
       

        internal static CustomDate OctStringToCustomDate(string value)
        {
            CustomDate customDate = new CustomDate();
            // Splits the hex text into two-character byte strings.
            string[] ss = Global.StringSplitWithDivLength(value, 2);
            // Five or more bytes: the first two form a big-endian year ("0100" gives "0256"),
            // followed by month, day of month and day of week. An "FF" byte keeps the field as
            // "FF".
            if (ss.Length > 4)
            {
                if (ss[0] != "FF")
                    customDate.Year = Convert.ToUInt16(ss[0] + ss[1], 16).ToString("D4");
                else
                    customDate.Year = "FFFF";
                if (ss[2] != "FF")
                    customDate.Month = Convert.ToByte(ss[2], 16).ToString("D2");
                else
                    customDate.Month = "FF";
                if (ss[3] != "FF")
                {
                    // "FD" and "FE" are checked before numeric conversion, so they stay as marker
                    // text instead of becoming decimal numbers.
                    if (ss[3] == "FD") customDate.DayofMonth = "FD";
                    else if (ss[3] == "FE") customDate.DayofMonth = "FE";
                    else customDate.DayofMonth = Convert.ToByte(ss[3], 16).ToString("D2");
                }
                else
                    customDate.DayofMonth = "FF";
                if (ss[4] != "FF")
                    customDate.DayofWeek = Convert.ToByte(ss[4], 16).ToString("D2");
                else
                    customDate.DayofWeek = "FF";
            }
            else if (ss.Length == 4)
            {
                if (ss[0] != "FF")
                    customDate.Year = "20" + Convert.ToUInt16(ss[0], 16).ToString("D2");
                else
                    customDate.Year = "FFFF";
                if (ss[1] != "FF")
                    customDate.Month = Convert.ToByte(ss[1], 16).ToString("D2");
                else
                    customDate.Month = "FF";
                if (ss[2] != "FF")
                {
                    if (ss[2] == "FD") customDate.DayofMonth = "FD";
                    else if (ss[2] == "FE") customDate.DayofMonth = "FE";
                    else customDate.DayofMonth = Convert.ToByte(ss[2], 16).ToString("D2");
                }
                else
                    customDate.DayofMonth = "FF";
                if (ss[3] != "FF")
                    customDate.DayofWeek = Convert.ToByte(ss[3], 16).ToString("D2");
                else
                    customDate.DayofWeek = "FF";
            }
            return customDate;
        }
        internal static object CustomDateToXmlString(CustomDate value)
        {
            StringBuilder sb = new StringBuilder();

            // Reverse of OctStringToCustomDate. The year becomes four hex digits ("0256" gives
            // "0100"), and the other fields two each. The output is always five bytes, so reading
            // it back uses the five-byte branch.
            if (value.Year.ToUpper() == "FFFF")
                sb.Append("FFFF");
            else
                sb.Append(Convert.ToInt32(value.Year).ToString("X4"));

            if (value.Month.ToUpper() == "FF")
                sb.Append("FF");
            else
                sb.Append(Convert.ToByte(value.Month).ToString("X2"));

            // Marker days FD, FE and FF are copied as-is; any other day must parse as a byte, and
            // values above 255 throw.
            if (value.DayofMonth.ToUpper() == "FD")
                sb.Append("FD");
            else if (value.DayofMonth.ToUpper() == "FE")
                sb.Append("FE");
            else if (value.DayofMonth.ToUpper() == "FF")
                sb.Append("FF");
            else
                sb.Append(Convert.ToByte(value.DayofMonth).ToString("X2"));

            if (value.DayofWeek.ToUpper() == "FF")
                sb.Append("FF");
            else
                sb.Append(Convert.ToByte(value.DayofWeek).ToString("X2"));
            return sb.ToString();
        }
        internal static CustomTime OctStringToCustomTime(string value)
        {
            CustomTime customTime = new CustomTime();
            string[] ss = Global.StringSplitWithDivLength(value, 2);
            // Needs at least four bytes: hour, minute, second and hundredths each become two
            // decimal digits ("0A" gives "10"), and "FF" is kept. Shorter input returns a
            // CustomTime as constructed.
            if (ss.Length > 3)
            {
                if (ss[0] != "FF")
                    customTime.Hour = Convert.ToByte(ss[0], 16).ToString("D2");
                else
                    customTime.Hour = "FF";

                if (ss[1] != "FF")
                    customTime.Minute = Convert.ToByte(ss[1], 16).ToString("D2");
                else
                    customTime.Minute = "FF";

                if (ss[2] != "FF")
                    customTime.Second = Convert.ToByte(ss[2], 16).ToString("D2");
                else
                    customTime.Second = "FF";

                if (ss[3] != "FF")
                    customTime.Hundredths = (Convert.ToByte(ss[3], 16)).ToString("D2");
                else
                    customTime.Hundredths = "FF";
            }
            return customTime;
        }
        internal static object CustomTimeToXmlString(CustomTime value)
        {
            StringBuilder sb = new StringBuilder();
            if (value.Hour.ToUpper() == "FF")
                sb.Append("FF");
            else
                sb.Append(Convert.ToByte(value.Hour).ToString("X2"));

            if (value.Minute.ToUpper() == "FF")
                sb.Append("FF");
            else
                sb.Append(Convert.ToByte(value.Minute).ToString("X2"));

            if (value.Second.ToUpper() == "FF")
                sb.Append("FF");
            else
                sb.Append(Convert.ToByte(value.Second).ToString("X2"));

            // Empty hundredths are written as "00"; other fields must be "FF" or numeric text. The
            // result is always eight hex characters.
            if (value.Hundredths == "")
                sb.Append("00");
            else if (value.Hundredths.ToUpper() == "FF")
                sb.Append("FF");
            else
                sb.Append(Convert.ToInt32(value.Hundredths).ToString("X2"));
            return sb.ToString();
        }

        #endregion
    }
}
