/*
 * Loads application settings from the configuration INI file into static Global fields. It also
 * turns meter status words into readable text, compares custom date and time values, and parses
 * demand-register XML. Each INI reader opens the file at Global.ConfigIniFilePath when it runs.
 * InitMainFormConfig can change that path, so it has to run before PopulateProjectType and the
 * other readers if they are to see the chosen file. PopulateProjectType sets iToolType and then
 * the AutoGetIpParam section name before it reads keys from that section. It also hands its open
 * INI reader to PopulateFrameCounter. GetFrameCounter and GetFrameCounterObis read the INI again
 * on every call, keyed by the current userman client address.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate;
using Melsazo.DLMS;

namespace SmartSet
{
    public partial class Global
    {
        /// <summary>
        /// Decodes a 16-bit hex status word into a list of the flags that are set, appended in
        /// brackets after the input. Bits 0–6 and 14–15 are named and bits 7–13 are skipped. For
        /// example, "12340041" keeps "0041" (0x41 = bits 0 and 6) and returns "12340041(Bit0-RAM
        /// error;Bit6-Low battery;)". A null or empty input returns "", and a non-hex input throws
        /// from Convert.ToUInt16.
        /// </summary>
        internal static string LayOutParseError(string s)
        {
            string s2 = s;
            string strText = "";
            if (string.IsNullOrEmpty(s2))
            {
                return "";
            }

            // Only the last four hex digits are decoded, so any higher-order prefix is ignored,
            // but the full original string is still echoed in the result.
            if (s2.Length > 4)
            {
                s2 = s2.Substring(s2.Length - 4, 4);
            }
            else
            {
                int iLen = 0;
                iLen = s2.Length;
                if (iLen < 4)
                {
                    s2 = s2.PadLeft(4 - iLen, '0');
                }
            }

            ushort usValue = Convert.ToUInt16(s2, 16);

            string[] strVal = new string[]{
                        "RAM error" , 
                        "NVM error" , 
                        "Program memory error" , 
                        "Measurement system error" , 
                        "RTC error" , 
                        "Main relay abnormal" , 
                        "Low battery" , 
                        "Reserved" , 
                        "Reserved" , 
                        "Reserved" , 
                        "Reserved" , 
                        "Reserved" , 
                        "Reserved" , 
                        "Reserved" , 
                        "Unlock meter", 
                        "Not calibrated"
                    };

            // Walks a single-bit mask from bit 0 up to bit 15, and strVal[i] names bit i.
            ushort usCompare = 1;
            for (int i = 0; i < 16; i++)
            {
                if ((usCompare & usValue) > 0)
                {
                    if (i < 7 || i > 13)
                    {
                        strText += "Bit" + i + "-" + strVal[i] + ";";
                    }
                }
                usCompare <<= 1;
            }

            return s + "(" + strText + ")";
        }

        /// <summary>
        /// Decodes a 32-bit hex running-status word into the named flags that are set, appended in
        /// brackets after the input. Inputs longer than eight digits keep only their last eight,
        /// and shorter ones are left-padded with zeros. For example, "9" becomes "00000009", bits 0
        /// and 3 are set, and the result is "9(Bit0-Main cover open;Bit3-Main relay open;)". An
        /// empty input returns "", and non-hex text throws.
        /// </summary>
        internal static string LayoutParasRunning(string s)
        {
            string s2 = s;
            string strText = "";
            if (string.IsNullOrEmpty(s2))
            {
                return "";
            }

            if (s2.Length > 8)
            {
                s2 = s2.Substring(s2.Length - 8, 8);
            }
            else
            {
                int iLen = 0;
                iLen = s2.Length;
                if (iLen < 8)
                {
                    s2 = s2.PadLeft(8, '0');
                }
            }

            uint uiValue = Convert.ToUInt32(s2, 16);

            string[] strVal = new string[]{
                        "Main cover open" , 
                        "Terminal cover open" , 
                        "Magnetic disturb" , 
                        "Main relay open" , 
                        "Run software RTC" , 
                        "Infrared port lock" , 
                        "Run default tariff" , 
                        "Voltage missing L1" , 
                        "Voltage missing L2" , 
                        "Voltage missing L3" , 
                        "Over voltage L1" , 
                        "Over voltage L2" , 
                        "Over voltage L3" , 
                        "Under voltage L1" , 
                        "Under voltage L2" , 
                        "Under voltage L3" , 
                        "Voltage unbalance" , 
                        "Current reversal L1" , 
                        "Current reversal L2" , 
                        "Current reversal L3" , 
                        "Wrong phase sequence" , 
                        "Reserved" , 
                        "Reserved" , 
                        "Reserved" , 
                        "Reserved" , 
                        "Reserved" , 
                        "Reserved" , 
                        "Reserved" , 
                        "Reserved" , 
                        "Reserved" , 
                        "Reserved" , 
                        "Reserved" , 
                    };

            // Only bits 0–20 carry names. Bits 21–31 map to "Reserved" entries and never appear in
            // the output.
            uint usCompare = 1;
            for (int i = 0; i < 32; i++)
            {
                if ((usCompare & uiValue) > 0)
                {
                    if (i < 21 || i > 31)
                    {
                        strText += "Bit" + i + "-" + strVal[i] + ";";
                    }
                }
                usCompare <<= 1;
            }

            return s + "(" + strText + ")";
        }

        /// <summary>
        /// Orders two times by hour, then minute, then second, and returns the first non-zero
        /// string comparison. Each field is left-padded to two characters so that "9" sorts as
        /// "09", before "10" and not after it. Uppercasing makes letter case irrelevant to the
        /// order.
        /// </summary>
        internal static int CompareCustomTime(CustomTime customTime1, CustomTime customTime2)
        {
            int ret = 0;
            ret = customTime1.Hour.PadLeft(2, '0').ToUpper().CompareTo(customTime2.Hour.PadLeft(2, '0').ToUpper());
            if (ret != 0)
            {
                return ret;
            }
            ret = customTime1.Minute.PadLeft(2, '0').ToUpper().CompareTo(customTime2.Minute.PadLeft(2, '0').ToUpper());
            if (ret != 0)
            {
                return ret;
            }
            ret = customTime1.Second.PadLeft(2, '0').ToUpper().CompareTo(customTime2.Second.PadLeft(2, '0').ToUpper());

            return ret;
        }

        /// <summary>
        /// Orders two dates by year, month, day of month and finally day of week, returning at the
        /// first field that differs. Month, day and weekday are zero-padded to two characters so
        /// that "2" and "11" compare as "02" &lt; "11". Year is compared unpadded, so years of
        /// different lengths compare as plain strings.
        /// </summary>
        internal static int CompareCustomDate(CustomDate customDate1, CustomDate customDate2)
        {
            int ret = 0;
            ret = customDate1.Year.ToUpper().CompareTo(customDate2.Year.ToUpper());
            if (ret != 0)
            {
                return ret;
            }
            ret = customDate1.Month.PadLeft(2, '0').ToUpper().CompareTo(customDate2.Month.PadLeft(2, '0').ToUpper());
            if (ret != 0)
            {
                return ret;
            }
            ret = customDate1.DayofMonth.PadLeft(2, '0').ToUpper().CompareTo(customDate2.DayofMonth.PadLeft(2, '0').ToUpper());
            if (ret != 0)
            {
                return ret;
            }
            ret = customDate1.DayofWeek.PadLeft(2, '0').ToUpper().CompareTo(customDate2.DayofWeek.PadLeft(2, '0').ToUpper());
            return ret;
        }

        /// <summary>
        /// Builds one DemandRegisterClass for each child of the XML root element. The NAME and OBIS
        /// children of each entry give its Name and its hex OBIS value, and Xml keeps the entry's
        /// full outer XML. Child names match case-insensitively after trimming, and unknown
        /// children are ignored. A missing NAME leaves Name empty. Malformed XML throws from
        /// LoadXml. A non-numeric CLASSID or ATTRIBUTEID throws from Convert and ends the whole
        /// parse, so one bad entry yields no list at all.
        /// </summary>
        internal static System.Collections.Generic.List<DemandRegisterClass> ParseDemandRegisterXml(string XmlValue)
        {
            System.Collections.Generic.List<DemandRegisterClass> DemandRegisterList = new System.Collections.Generic.List<DemandRegisterClass>();

            XmlDocument xml = new XmlDocument();
            // LoadXml throws XmlException on malformed input, and nothing here catches it, so the
            // caller receives the exception.
            xml.LoadXml(XmlValue);

            System.Xml.XmlNodeList nodelist3;

            nodelist3 = xml.DocumentElement.ChildNodes;
            foreach (XmlNode cnode3 in nodelist3)
            {
                string strName = "";
                string strOBIS = "";

                foreach (XmlNode cCNode in cnode3.ChildNodes)
                {
                    string strCName;

                    strCName = cCNode.Name.ToUpper().Trim();

                    switch (strCName)
                    {
                        case "OBIS":
                            strOBIS = cCNode.InnerText;
                            break;
                        case "CLASSID":
                            Convert.ToUInt16(cCNode.InnerText);
                            break;
                        case "ATTRIBUTEID":
                            Convert.ToByte(cCNode.InnerText);
                            break;
                        case "DATATYPE":
                            if (GetDateType(cCNode.InnerText) != RegisterType.OctetString)
                            {
                                break;
                            }
                            else
                            {
                                GetStrFormat(cCNode.InnerText);
                            }
                            break;
                        case "NAME":
                            strName = cCNode.InnerText;
                            break;
                        default:
                            break;
                    }
                }

                // An entry is added even when it had no OBIS or NAME child, in which case the
                // empty strings are passed on.
                DemandRegisterClass drc = new DemandRegisterClass();
                drc.Name = strName;
                drc.oBis = SmartSet.Common.Common.OBISCode2Hex(strOBIS);
                drc.Xml = cnode3.OuterXml;
                DemandRegisterList.Add(drc);
            }
            return DemandRegisterList;
        }

        /// <summary>
        /// Moves one file between its .dll and .mdb names in the application folder, then deletes
        /// DB\SmartSet.mdb. The whole method does nothing unless HideSmartSetDB was loaded as true.
        /// When bHideEx is true, the .mdb copy is restored to the .dll name, or simply deleted if
        /// the .dll already exists. When it is false, the .dll is moved to the .mdb name, or
        /// deleted if the .mdb already exists. Every exception is swallowed, so a locked or missing
        /// file leaves the remaining steps undone without notice.
        /// </summary>
        public static void Rename_HideSmartSetDB(bool bHideEx)
        {
            #region 恢复
            if (HideSmartSetDB)
            {
                try
                {
                    string strPathSmartSetDB = AppDomain.CurrentDomain.BaseDirectory + @"DB\SmartSet.mdb";

                    string strPathFarsiLibrary = AppDomain.CurrentDomain.BaseDirectory + "FarsiLibrary.dll";
                    string strPathFarsiLibraryNew = AppDomain.CurrentDomain.BaseDirectory + "FarsiLibrary.mdb";
                    if (bHideEx)
                    {
                        if (System.IO.File.Exists(strPathFarsiLibraryNew))
                        {
                            if (System.IO.File.Exists(strPathFarsiLibrary))
                            {
                                System.IO.File.Delete(strPathFarsiLibraryNew);
                            }
                            else
                            {
                                // In this branch the shared dbaccess object is closed and set to
                                // null after the copy. Any later code that uses dbaccess has to be
                                // able to cope with it being null.
                                System.IO.File.Copy(strPathFarsiLibraryNew, strPathFarsiLibrary);
                                dbaccess.Close();
                                dbaccess = null;
                                System.IO.File.Delete(strPathFarsiLibraryNew);
                            }
                        }
                    }
                    else
                    {
                        if (System.IO.File.Exists(strPathFarsiLibrary))
                        {
                            if (System.IO.File.Exists(strPathFarsiLibraryNew))
                            {
                                System.IO.File.Delete(strPathFarsiLibrary);
                            }
                            else
                            {
                                System.IO.File.Copy(strPathFarsiLibrary, strPathFarsiLibraryNew);
                                System.IO.File.Delete(strPathFarsiLibrary);
                            }
                        }
                    }

                    // This deletion runs in both directions, and it runs even if neither library
                    // file existed.
                    if (System.IO.File.Exists(strPathSmartSetDB))
                    {
                        System.IO.File.Delete(strPathSmartSetDB);
                    }
                }
                catch
                {

                }
            }
            #endregion
        }

        public static void GetCalendar()
        {
            // Loads the calendar selection from the Calendar section's Current key. A missing key
            // gives 0. PopulateProjectType calls this first, using its own reader.
            BLL.IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                Global.calendar = inifile.ReadInteger("Calendar", "Current", 0);
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// Checks the length of a key typed into a text box, measured after trimming surrounding
        /// whitespace. Opal builds accept any length. Otherwise, a ProjectVersion containing one
        /// particular marker is always rejected, and without any message. Cetus02 builds need 32 or
        /// 64 characters, and all other builds need 16 or 32. For example, a 24-character entry
        /// fails in both cases. On failure the method shows a message naming keyName, moves focus
        /// back to the box and returns false.
        /// </summary>
        public static bool CheckKeyLengthVaild(TextBox tb_ps, string keyName)
        {
            if (!Global.IsOpalVersion)
            {
                if (ProjectVersion.Contains("Leo"))
                {
                    return false;
                }
                else if (Global.IsCetus02Version)
                {
                    if (tb_ps.Text.Trim().Length != 32 && tb_ps.Text.Trim().Length != 64)
                    {
                        DialogForm.Msg("Length of " + keyName + " " + Const.S_IsInvalid);
                        tb_ps.Focus();
                        return false;
                    }
                }
                else
                {
                    if (tb_ps.Text.Trim().Length != 32 && tb_ps.Text.Trim().Length != 16)
                    {
                        DialogForm.Msg("Length of " + keyName + " " + Const.S_IsInvalid);
                        tb_ps.Focus();
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Loads the language settings from the Language section. When IsUseLanguage is false, only
        /// myLanguageClass is cleared. LanguageType, LanguageList and LanguageXml keep whatever
        /// values they had before.
        /// </summary>
        public static void InitLanguageClass()
        {
            BLL.IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                Global.IsUseLanguage = inifile.ReadBool("Language", "IsUseLanguage", false);
                if (Global.IsUseLanguage)
                {
                    Global.LanguageType = inifile.ReadString("Language", "LanguageType", "English");
                    // An empty LanguageType value in the INI is replaced with English, which is
                    // the same result a missing key gives.
                    if (string.IsNullOrEmpty(Global.LanguageType))
                    {
                        Global.LanguageType = "English";
                    }
                    string languageList = inifile.ReadString("Language", "LanguageList", "English");
                    // The list is split on commas without trimming, so "A, B" yields "A" and " B"
                    // with a leading space.
                    Global.LanguageList = languageList.Split(',');
                    Global.IsSaveWhenOpen = inifile.ReadBool("Language", "IsSaveWhenOpen", false);
                    Global.LanguageXml = inifile.ReadBool("Language", "LanguageXml", false);
                    if (Global.LanguageXml)
                    {
                        // The XML-based language class is created with English as its starting
                        // language, whatever LanguageType was read.
                        Global.myLanguageClass = new Language.LanguageClass(Language.LanguageType.English);
                    }
                }
                else
                {
                    Global.myLanguageClass = null;
                }
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// Applies the configured language to a control and its contents. The XML path is used when
        /// LanguageXml is set, and LanguageHelper otherwise when IsUseLanguage is set. In the XML
        /// path, the control's current texts are saved first when IsSaveWhenOpen is set, and then
        /// the translations are loaded, so the saved file reflects the form before translation.
        /// Errors in the XML path are silently ignored. Errors from LanguageHelper are reported in
        /// a message box.
        /// </summary>
        public static void InitFormLanguage(Control ctr)
        {
            try
            {
                if (Global.LanguageXml)
                {
                    try
                    {
                        if (Global.myLanguageClass != null)
                        {
                            BLL.IniFile inifile = new IniFile(Global.ConfigIniFilePath);
                            try
                            {
                                // IsSaveWhenOpen is re-read from the INI on every call, not taken
                                // from the Global field, so editing the file affects the next form
                                // without a restart.
                                bool isSaveWhenOpen = inifile.ReadBool("Language", "IsSaveWhenOpen", false);
                                if (isSaveWhenOpen)
                                {
                                    myLanguageClass.SaveLanguage(ctr);
                                }
                            }
                            finally
                            {
                                inifile = null;
                            }

                            myLanguageClass.LoadLanguage(ctr);
                        }
                    }
                    catch
                    { }
                }
                else

                    if (Global.IsUseLanguage)
                    {
                        SmartSet.Common.LanguageHelper.LoadLanguage(ctr);
                    }
            }
            catch (Exception e)
            {
                MessageBox.Show("Load Language Error:\n\n" + e.ToString(), "Load Language Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }

        /// <summary>
        /// Reads IsLowSecurityWithCiphering from the Other section on every call, with no caching.
        /// A missing key gives false.
        /// </summary>
        public static bool GetLowSecurityWithCiphering()
        {
            BLL.IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                return inifile.ReadBool("Other", "IsLowSecurityWithCiphering", false);
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// Reads the MultiSuccRateByFep_LowerAddress setting as a ushort. A missing key gives 0. A
        /// value outside 0–65535 throws OverflowException to the caller, because there is only a
        /// finally block here and no catch.
        /// </summary>
        public static ushort GetMultiSuccRateByFep_LowerAddress()
        {
            BLL.IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                return Convert.ToUInt16(inifile.ReadInteger("Other", "MultiSuccRateByFep_LowerAddress", 0000));
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// Decides whether this copy is licensed. It starts as licensed and becomes unlicensed only
        /// when the decrypted IsLicense value equals "false", ignoring case. An unlicensed copy
        /// then decodes UnLicEndDate through AES decryption, key unwrapping and two octet-string
        /// conversions. The first eight characters are read as yyyyMMdd, so "20240131" would give
        /// 31 January 2024. Any failure in that chain sets the end date to one day before now.
        /// </summary>
        public static void InitIsLicense()
        {
            Global.IsLicense = true;
            BLL.IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                string strIsLicense = inifile.ReadString("Other", "IsLicense", "");
                // A missing or empty IsLicense key leaves the copy licensed without any decryption
                // being tried.
                if (!string.IsNullOrEmpty(strIsLicense))
                {
                    strIsLicense = EncryDecryLib.EncryDecry.AES128Decrypt(strIsLicense);
                    if (strIsLicense.ToLower().Equals("false"))
                    {
                        Global.IsLicense = false;
                        try
                        {
                            string strUnLicEndDate = inifile.ReadString("Other", "UnLicEndDate", "");
                            strUnLicEndDate = EncryDecryLib.EncryDecry.AES128Decrypt(strUnLicEndDate);
                            strUnLicEndDate = Melsazo.DLMS.UsefulFunction.RFC3394_UnwrapKey(strUnLicEndDate, "0".PadLeft(64, '0'));
                            strUnLicEndDate = OctetStringToString(OctetStringToString(strUnLicEndDate));
                            Global.UnLicEndDate = new DateTime(Convert.ToInt32(strUnLicEndDate.Substring(0, 4)), Convert.ToInt32(strUnLicEndDate.Substring(4, 2)), Convert.ToInt32(strUnLicEndDate.Substring(6, 2)));
                        }
                        catch
                        {
                            Global.UnLicEndDate = DateTime.Now.AddDays(-1);
                        }
                    }
                }
                // IsLicInID is true when the assembly version string ends in "471" or the assembly
                // has one particular name. Because this runs inside the try block, an earlier
                // exception skips it and leaves IsLicInID unchanged.
                System.Reflection.AssemblyName mAssemblyName = Assembly.GetExecutingAssembly().GetName();
                Global.IsLicInID = mAssemblyName.Version.ToString().EndsWith("471") || mAssemblyName.Name == "BelriDor";
                if (mAssemblyName.Name == "BelriDor")
                {
                    Global.LicGuid = "PB7/0ddpBo8ZUY0pLyAL5UlVNKS5P2s1E2jOoZXIVMbsCgOijk22EqDSFnfLU13Gr+59tL8p4+OsSFuy5R0wvA==";
                }
            }
            catch
            {
                // Any failure outside the end-date block, such as a decryption error on IsLicense,
                // falls back to licensed.
                Global.IsLicense = true;
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// Builds the main window title from Const.S_SmartSet and the assembly version. Three
        /// groups are handled differently. Ivy builds, Cetus02 builds except one ProjectVersion,
        /// and one other ProjectVersion append LimitDateTime when licensed. Rose builds with the
        /// UTE modem flag append "UTE Modem". All other builds append UnLicEndDate only when
        /// unlicensed. Dates are formatted as yyyy-MM-dd HH:mm:ss.
        /// </summary>
        public static string ShowFormText()
        {
            string strTitle = "";

            if (IsIvyVersion || (IsCetus02Version && ProjectVersion != "Cepheus") || ProjectVersion == "Norma16")
            {
                if (IsLicense)
                {
                    strTitle = Const.S_SmartSet + " V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "        (Licence Expire Datetime:" + LimitDateTime.ToString("yyyy-MM-dd HH:mm:ss") + ")";
                }
                else
                {
                    strTitle = Const.S_SmartSet + " V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
            }
            else if (IsRoseVersion && IsRoseVersion_UTEModem)
            {
                strTitle = Const.S_SmartSet + " V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "    " + "UTE Modem";
            }
            else
                if (IsLicense)
                {
                    strTitle = Const.S_SmartSet + " V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                }
                else
                {
                    strTitle = Const.S_SmartSet + " V" + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString() + "        (Expire Datetime:" + Global.UnLicEndDate.ToString("yyyy-MM-dd HH:mm:ss") + ")";
                }
            return strTitle;
        }

        /// <summary>
        /// Reads the main-form choice and then repoints Global.ConfigIniFilePath at configRF.ini
        /// when that choice is on and MainFormType is 1, and at config.ini otherwise. The keys
        /// after the switch are still read from the file that was opened at the start. Only later
        /// readers see the new path.
        /// </summary>
        public static void InitMainFormConfig()
        {
            BLL.IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                Global.IsShowChooseMainForm = inifile.ReadBool("Other", "IsShowChooseMainForm", false);
                Global.MainFormType = inifile.ReadInteger("Other", "MainFormType", 0);
                if (Global.IsShowChooseMainForm && Global.MainFormType == 1)
                {
                    Global.ConfigIniFilePath = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "configRF.ini";
                }
                else
                {
                    Global.ConfigIniFilePath = System.AppDomain.CurrentDomain.BaseDirectory.ToString() + "config.ini";
                }

                Global.IsShowChooseNBIoTForm = inifile.ReadBool("Other", "IsShowChooseNBIoTForm", false);
                if (Global.IsShowChooseNBIoTForm)
                {
                    // This tool type, which defaults to 10 here, is overwritten by
                    // PopulateProjectType, which reads the same key with a default of 0.
                    Global.iToolType = inifile.ReadInteger("Version", "iToolType", 10);
                }
                Global.IsShowCoummunicationLog = inifile.ReadBool("Other", "IsShowCoummunicationLog", true);
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// Maps iToolType to the INI section that holds the automatic IP parameters. For example,
        /// 10 maps to "MultiReadPerTimeRange_LoadProfile". Types 3, 4 and 9–14 have their own
        /// sections, and every other value, 5 for instance, uses "AutoGetIpParam".
        /// PopulateProjectType calls this after reading iToolType and before it reads the
        /// section-dependent keys.
        /// </summary>
        public static void InitAutoGetIpParam_Section_byiToolType()
        {
            switch (iToolType)
            {
                case 3:
                    AutoGetIpParam_Section = "ImageTransferUpgrade";
                    break;
                case 4:
                    AutoGetIpParam_Section = "MultiSetLoadProfile";
                    break;
                case 9:
                    AutoGetIpParam_Section = "MultiReadObis";
                    break;
                case 10:
                    AutoGetIpParam_Section = "MultiReadPerTimeRange_LoadProfile";
                    break;
                case 11:
                    AutoGetIpParam_Section = "MultiReadPerTimeRange_Transfer";
                    break;
                case 12:
                    AutoGetIpParam_Section = "MultiReadPerTimeRange_ReadSimpleData";
                    break;
                case 13:
                    AutoGetIpParam_Section = "MultiReadPerTimeRange_SetTime";
                    break;
                case 14:
                    AutoGetIpParam_Section = "MultiReadPerTimeRange_Method";
                    break;
                default:
                    AutoGetIpParam_Section = "AutoGetIpParam";
                    break;
            }
        }

        /// <summary>
        /// Loads most build, protocol and UI options from the INI into Global fields, in a single
        /// pass with one reader. The first exception is logged and ends the pass, so every setting
        /// after the failing read keeps its previous value.
        /// </summary>
        public static void PopulateProjectType()
        {
            BLL.IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                Global.GetCalendar();

                // The meter type, subtype and tool type are cast straight from integers, so a
                // value that no enum member matches is stored as it is.
                Global.metertype = (EN_MeterType)inifile.ReadInteger("Version", "MeterType", 0);
                Global.meterSubType = (EN_MeterSubType)(inifile.ReadInteger("Version", "MeterSubType", 0));
                Global.iToolType = inifile.ReadInteger("Version", "iToolType", 0);

                Global.ChargePerUnit = inifile.ReadString("Other", "ChargePerUnit", "Taka");
                Global.IsShowChooseSpPPForm = inifile.ReadBool("Other", "IsShowChooseSpPPForm", false);
                Global.IsNeedDlmsDisconnect = inifile.ReadBool("Other", "IsNeedDlmsDisconnect", false);
                Global.IsUseGbtInPublicConnWhenGbtConn = inifile.ReadBool("Other", "IsUseGbtInPublicConnWhenGbtConn", false);
                Global.IsNeedDlmsDisconnectInPublicConn = inifile.ReadBool("Other", "IsNeedDlmsDisconnectInPublicConn", false);

                Global.LoadProfileReadbyRangeTotalTime_StartTime = inifile.ReadString("LoadProfileReadParameters", "byRangeTotalTime_StartTime", "");
                Global.LoadProfileReadbyRangeTotalTime_EndTime = inifile.ReadString("LoadProfileReadParameters", "byRangeTotalTime_EndTime", "");

                Global.IsDisconnectControlMethodRemoveOutputstate = inifile.ReadBool("Other", "IsDisconnectControlMethodRemoveOutputstate", false);

                Global.IsCetus02CustomTransfer = inifile.ReadBool("Other", "IsCetus02CustomTransfer", false);

                Global.IsKeyPlaintext = inifile.ReadBool("Other", "IsKeyPlaintext", false);

                Global.UseOtherDefaultKey = inifile.ReadBool("Other", "UseOtherDefaultKey", false);

                // This has to follow the iToolType read above and come before the AutoGetIpParam
                // section reads further down, because it chooses the section those reads use.
                InitAutoGetIpParam_Section_byiToolType();

                // The Rose flag is stored under the IsR24Version key. Its sub-flags are read only
                // when it is set and are forced to false otherwise, so they can never be true on
                // their own.
                Global.IsRoseVersion = inifile.ReadBool("Version", "IsR24Version", false);
                if (Global.IsRoseVersion)
                {
                    Global.IsRoseVersion_UTEModem = inifile.ReadBool("Version", "IsRoseVersion_UTEModem", false);
                    Global.IsRoseVersion_Custom = inifile.ReadBool("Version", "IsRoseVersion_Custom", true);
                    Global.IsRoseVersion_Rose02 = inifile.ReadBool("Version", "IsRoseVersion_Rose02", false);
                    Global.IsRoseVersion_CustomOnlySetMAC = inifile.ReadBool("Version", "IsRoseVersion_CustomOnlySetMAC", false);
                    Global.IsRoseVersion_DcuUpgrade = inifile.ReadBool("Version", "IsRoseVersion_DcuUpgrade", false);
                }
                else
                {
                    Global.IsRoseVersion_UTEModem = false;
                    Global.IsRoseVersion_Custom = false;
                    Global.IsRoseVersion_Rose02 = false;
                    Global.IsRoseVersion_CustomOnlySetMAC = false;
                    Global.IsRoseVersion_DcuUpgrade = false;
                }

                Global.strDefaultLoginUser = inifile.ReadString("Other", "DefaultLoginUser", "");

                Global.HideSmartSetDB = inifile.ReadBool("Version", "IsHideSmartSetDB", false);

                Global.IsDeerVersion = inifile.ReadBool("Version", "IsDeerVersion", false);

                Global.IsIvyVersion = inifile.ReadBool("Version", "IsIvyVersion", false);

                Global.IsDolphinVersion = inifile.ReadBool("Version", "IsDolphinVersion", false);

                ProjectVersion = inifile.ReadString("Version", "ProjectVersion", "");

                Global.IsDolphinFCCVersion = inifile.ReadBool("Version", "IsDolphinFCCVersion", false);

                Global.IsBeryl06Version = inifile.ReadBool("Version", "IsBeryl06Version", false);

                Global.IsBeryl06VersionOnSite = inifile.ReadBool("Version", "IsBeryl06VersionOnSite", false);

                Global.IsOpalVersion = inifile.ReadBool("Version", "IsOpalVersion", false);

                Global.IsSMR5Version = inifile.ReadBool("Version", "IsSMR5Version", false);

                Global.IsCuskVersion = inifile.ReadBool("Version", "IsCuskVersion", false);

                Global.IsMars02Version = inifile.ReadBool("Version", "IsMars02Version", false);

                Global.IsCetus02Version = inifile.ReadBool("Version", "IsCetus02Version", false);

                Global.IsCetus02BEVVersion = inifile.ReadBool("Version", "IsCetus02BEVVersion", false);

                Global.IsCetus02ETSVersion = inifile.ReadBool("Version", "IsCetus02ETSVersion", false);

                Global.IsCetus02VersionCustom = inifile.ReadBool("Version", "IsCetus02VersionCustom", false);
                Global.IsCetus02NoABC = inifile.ReadBool("Version", "IsCetus02NoABC", false);

                Global.IsCetus05Version = inifile.ReadBool("Version", "IsCetus05Version", false);

                Global.IsAbeleVersion = inifile.ReadBool("Version", "IsAbeleVersion", false);
                // The Abele special option is read only for Abele builds. It is not reset
                // otherwise, so it keeps any earlier value.
                if (Global.IsAbeleVersion)
                {
                    Global.IsAbeleVersionSpecialOption = inifile.ReadBool("Version", "IsAbeleVersionSpecialOption", false);
                }

                Global.IsIvoryVersion = inifile.ReadBool("Version", "IsIvoryVersion", false);

                Global.IsCusk01KeypadVersion = inifile.ReadBool("Version", "IsCusk01KeypadVersion", false);

                Global.IsCamelDcuTestVersion = inifile.ReadBool("Version", "IsCamelDcuTestVersion", false);
                Global.IsCusk01DINRailVersion = inifile.ReadBool("Version", "IsCusk01DINRailVersion", false);

                Global.bDedicatedKey = inifile.ReadBool("DedicatedKey", "isDedicatedKey", false);
                Global.bGeneral_block_transfer = inifile.ReadBool("DedicatedKey", "bGeneral_block_transfer", false);

                Global.bPreEstablished = inifile.ReadBool("DedicatedKey", "bPreEstablished", false);
                Global.bPreEstablished_WithHdlcConn = inifile.ReadBool("DedicatedKey", "bPreEstablished_WithHdlcConn", false);

                // Reads the frame-counter settings with the same open reader. That method handles
                // its own exceptions, so a failure inside it does not end this pass.
                PopulateFrameCounter(inifile);

                Global.MaxLength_HlsKey = inifile.ReadInteger("Other", "HlsKeyMaxLength", 32);

                #region GetMeterKeysMode等
                Global.IsGetMeterKeysFromHes = inifile.ReadBool("GetMeterKeys", "IsGetMeterKeysFromHes", false);

                // GetMeterKeysMode defaults to 1 and is cast to the enum without any range check.
                Global.GetMeterKeysMode = (EN_GetMeterKeysMode)(inifile.ReadInteger("GetMeterKeys", "GetMeterKeysMode", 1));
                Global.GetMeterkeys_HESAddress = inifile.ReadString("GetMeterKeys", "GetMeterkeys_HESAddress", "");
                Global.GetMeterkeys_UserName = inifile.ReadString("GetMeterKeys", "GetMeterkeys_UserName", "");
                try
                {
                    // A password that fails to decrypt leaves GetMeterkeys_UserPassword at its
                    // previous value.
                    Global.GetMeterkeys_UserPassword = EncryDecryLib.EncryDecry.AES128Decrypt(inifile.ReadString("GetMeterKeys", "GetMeterkeys_UserPassword", ""));
                }
                catch
                {

                }
                try
                {
                    // The expiry time is stored encrypted, and even its default is an encrypted
                    // string. Any decrypt or integer-parse failure sets it to 14.
                    Global.GetMeterkeys_ExpiryTime = Convert.ToInt32(EncryDecryLib.EncryDecry.AES128Decrypt(inifile.ReadString("GetMeterKeys", "GetMeterkeys_ExpiryTime", "EUY/RVHXOBoa5G7quWh27hb62VA6HuTOtOHHTVvqJ/A=")));
                }
                catch
                {
                    Global.GetMeterkeys_ExpiryTime = 14;
                }
                Global.GetMeterkeys_RequestpathA = inifile.ReadString("GetMeterKeys", "GetMeterkeys_RequestpathA", "");
                Global.GetMeterkeys_RequestpathB = inifile.ReadString("GetMeterKeys", "GetMeterkeys_RequestpathB", "");
                Global.GetMeterkeys_RequestpathC = inifile.ReadString("GetMeterKeys", "GetMeterkeys_RequestpathC", "");

                Global.CustomName = inifile.ReadString("GetMeterKeys", "CustomName", "");

                Global.A_SaveTransfer_WrapKey1 = inifile.ReadString("GetMeterKeys", "A_SaveTransfer_WrapKey1", "");
                Global.A_SaveTransfer_WrapKey2 = inifile.ReadString("GetMeterKeys", "A_SaveTransfer_WrapKey2", "");
                Global.B_SaveTransfer_WrapKey2 = inifile.ReadString("GetMeterKeys", "B_SaveTransfer_WrapKey2", "");
                Global.C_SaveTransfer_WrapKey2 = inifile.ReadString("GetMeterKeys", "C_SaveTransfer_WrapKey2", "");
                Global.UseOtherDefaultKey_HLS = inifile.ReadString("GetMeterKeys", "UseOtherDefaultKey_HLS", "");
                Global.UseOtherDefaultKey_AKey = inifile.ReadString("GetMeterKeys", "UseOtherDefaultKey_AKey", "");
                Global.UseOtherDefaultKey_EKey = inifile.ReadString("GetMeterKeys", "UseOtherDefaultKey_EKey", "");
                #endregion

                // Codes 1–3 select global, dedicated and general ciphering. Code 0 and any unknown
                // number select no general protection.
                switch (inifile.ReadInteger("GeneralProtection", "GeneralProtectionType", 0))
                {
                    case 0:
                        {
                            Global.GeneralProtectionType = GeneralProtection.General_None;
                        }
                        break;
                    case 1:
                        {
                            Global.GeneralProtectionType = GeneralProtection.General_Glo_Ciphering;
                        }
                        break;
                    case 2:
                        {
                            Global.GeneralProtectionType = GeneralProtection.General_Ded_Ciphering;
                        }
                        break;
                    case 3:
                        {
                            Global.GeneralProtectionType = GeneralProtection.General_Ciphering;
                        }
                        break;
                    default:
                        {
                            Global.GeneralProtectionType = GeneralProtection.General_None;
                        }
                        break;
                }
                Global.IsGeneralSigning = inifile.ReadBool("GeneralProtection", "IsGeneralSigning", false);
                Global.bOption_HLS67_GeneralProtection = inifile.ReadBool("GeneralProtection", "bOption_HLS67_GeneralProtection", false);
                Global.IsShowENCS = inifile.ReadBool("Version", "IsShowENCS", false);

                Global.AutoGetIpParam_IsShow = inifile.ReadBool("AutoGetIpParam", "AutoGetIpParam_IsShow", false);
                Global.AutoGetIpParam_IsDo = inifile.ReadBool("AutoGetIpParam", "AutoGetIpParam_IsDo", false);
                // These two keys come from the section chosen by tool type, so each tool can have
                // its own backup flag. The default port is 4059 when the key is missing.
                Global.AutoGetIpParam_bUseBackup = inifile.ReadBool(AutoGetIpParam_Section, "IPv6HostName_bUseBackup", false);
                Global.AutoGetIpParam_DefaultPort = inifile.ReadString(AutoGetIpParam_Section, "DefaultPort", "4059");

                Global.IsShowDcuBillingDirect = inifile.ReadBool("Other", "IsShowDcuBillingDirect", false);
                Global.IsVisiableDcuConfigByXML = inifile.ReadBool("Other", "IsVisiableDcuConfigByXML", false);
                Global.IsLoadDcuConfigByXML = inifile.ReadBool("Other", "IsLoadDcuConfigByXML", false);
                // The concentrators' function list, as the multi-batch form names it.
                Global.XMLFunctionListsFilePathDCU = System.AppDomain.CurrentDomain.BaseDirectory + "XMLFunctionListsDCU.xml";

                Global.DBModify = inifile.ReadBool("Other", "DBModify", false);

                Global.IsNotCheckRespond = inifile.ReadBool("Other", "IsNotCheckRespond", false);
                Global.IsPublicHideOther = inifile.ReadBool("Other", "IsPublicHideOther", false);
                Global.IsGetClientMacAddrFromDBUser = inifile.ReadBool("Other", "IsGetClientMacAddrFromDBUser", false);
                Global.bWriteDlmsLog = inifile.ReadBool("Other", "bWriteDlmsLog", false);
                Global.bCGIOptionForm = inifile.ReadBool("Other", "bCGIOptionForm", false);
                Global.bShowConfigTreeViewHelp = inifile.ReadBool("Other", "bShowConfigTreeViewHelp", false);
                Global.bShowConfigTreeViewSearch = inifile.ReadBool("Other", "bShowConfigTreeViewSearch", false);
                Global.DiBBillingDataCaptureObjCount = inifile.ReadInteger("Other", "DiBBillingDataCaptureObjCount", 0);
                Global.bProfileClockStatus = inifile.ReadBool("Other", "bProfileClockStatus", false);
                Global.bProfileClockDeviation = inifile.ReadBool("Other", "bProfileClockDeviation", false);
                Global.bProfileReadByTimeDetail = inifile.ReadBool("Other", "bProfileReadByTimeDetail", false);
                Global.bProfileReadBySelectObjs = inifile.ReadBool("Other", "bProfileReadBySelectObjs", false);
                Global.bProfilebyRangeCustomCaptureObject = inifile.ReadBool("Other", "bProfilebyRangeCustomCaptureObject", false);
                Global.bProfileShowValueWithScalerUnit = inifile.ReadBool("Other", "bProfileShowValueWithScalerUnit", false);
                Global.isSecuritySetupVersion0 = inifile.ReadBool("Other", "isSecuritySetupVersion0", false);
                Global.IsInitColumnsByItems = inifile.ReadBool("Other", "IsInitColumnsByItems", false);

                Global.bDealCaptureObjsInCaptureObj = inifile.ReadBool("Other", "bDealCaptureObjsInCaptureObj", false);

                Global.IsDevicationClockStatusReadOnly = inifile.ReadBool("Other", "IsDevicationClockStatusReadOnly", true);

                Global.IsAllClassAttribute = inifile.ReadBool("Other", "IsAllClassAttribute", false);
                Global.IsTariffUseBCDCode = inifile.ReadBool("Other", "IsTariffUseBCDCode", false);

                Global.isCamelLoadProfileSpecial = inifile.ReadBool("Other", "isCamelLoadProfileSpecial", false);
                Global.isCamelPrisaVexLoadProfileSpecial = inifile.ReadBool("Other", "isCamelPrisaVexLoadProfileSpecial", false);

                //special source license for dcu which permits access to SuperClient meter parameters
                try
                {
                    // The value must decrypt to text that Convert.ToBoolean accepts. Any failure
                    // leaves IsCamelSuperClient unchanged.
                    Global.IsCamelSuperClient = Convert.ToBoolean(EncryDecryLib.EncryDecry.AES128Decrypt(inifile.ReadString("Other", "IsCamelSuperClient", "")));
                }
                catch
                {
                }
            }
            catch (Exception ep)
            {
                Utils.LoggingService.Error(ep.Message);
            }
            finally
            {
                inifile = null;
            }
        }

        /// <summary>
        /// Loads the frame-counter display and GBT PDU settings from a reader the caller has
        /// already opened. The stored counter is loaded only when the counter is shown and is not
        /// kept per meter user. If any of the first reads fails, the show and per-user flags are
        /// reset to false and the counter to 0.
        /// </summary>
        public static void PopulateFrameCounter(BLL.IniFile inifile)
        {
            try
            {
                bShowSetFrameCounter = inifile.ReadBool("DedicatedKey", "bShowSetFrameCounter", false);
                FrameCounterText = inifile.ReadString("DedicatedKey", "FrameCounterText", "Frame Counter");
                bShowSetGbtPduSize = inifile.ReadBool("DedicatedKey", "bShowSetGbtPduSize", false);
                GbtPduSize = inifile.ReadInteger("DedicatedKey", "GbtPduSize", 0);

                bLoadFrameCounterByMeterUser = inifile.ReadBool("FrameCounter", "bLoadFrameCounterByMeterUser", false);

                IsActionFrameCounter = inifile.ReadBool("FrameCounter", "IsActionFrameCounter", false);

                FrameCounter = 0;
            }
            catch
            {
                bShowSetFrameCounter = false;
                bLoadFrameCounterByMeterUser = false;
                FrameCounter = 0;
            }
            try
            {
                if (bShowSetFrameCounter && !bLoadFrameCounterByMeterUser)
                {
                    // The counter is read as text and converted, so a negative value such as "-1"
                    // or non-numeric text leaves FrameCounter at 0.
                    FrameCounter = Convert.ToUInt32(inifile.ReadString("DedicatedKey", "FrameCounter", "0"));
                }
            }
            catch (System.Exception)
            {
                FrameCounter = 0;
            }
        }

        /// <summary>
        /// Returns the frame counter for a device, read fresh from the INI on each call, or 0 when
        /// counters are not shown. In per-meter-user mode the key is DeviceNo, then "_", then the
        /// mechanism name, "_" and the client address, with spaces removed only from the part after
        /// DeviceNo. For example, "0001", "A B" and "3" give "0001_AB_3". A missing key gives 0,
        /// and a bad value is logged and gives 0.
        /// </summary>
        public static uint GetFrameCounter(string DeviceNo)
        {
            if (bShowSetFrameCounter)
            {
                BLL.IniFile inifile = new IniFile(Global.ConfigIniFilePath);
                try
                {
                    if (bLoadFrameCounterByMeterUser)
                    {
                        string keyName = DeviceNo + "_" + (Global.GetMechanismName() + "_" + userman.clientMacAddr).Replace(" ", "");
                        return Convert.ToUInt32(inifile.ReadString("FrameCounter", keyName, "0"));
                    }
                    else
                    {
                        return Convert.ToUInt32(inifile.ReadString("DedicatedKey", "FrameCounter", "0"));
                    }
                }
                catch (Exception e)
                {
                    Utils.LoggingService.Error(e.Message);
                    return 0;
                }
                finally
                {
                    inifile = null;
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the hex OBIS value of the frame-counter object for the current client. The value
        /// comes from a per-client FrameCounterObis key, or from GetFrameCounterObis_Default when
        /// that key is empty or missing. Any error is logged and gives "", so callers need to
        /// handle an empty result.
        /// </summary>
        public static string GetFrameCounterObis()
        {
            BLL.IniFile inifile = new IniFile(Global.ConfigIniFilePath);
            try
            {
                //IDIS 2.0 meter: Frame Counter OBIS per client in config.ini
                string fcobis = "FrameCounterObis_" + userman.clientMacAddr.Trim();
                string strObis = inifile.ReadString("FrameCounter", fcobis, "").Trim();
                if (string.IsNullOrEmpty(strObis))
                {
                    return GetFrameCounterObis_Default();
                }
                else
                {
                    return SmartSet.Common.Common.OBISCode2Hex(strObis);
                }
            }
            catch (Exception e)
            {
                Utils.LoggingService.Error(e.Message);
                return "";
            }
            finally
            {
                inifile = null;
            }
        }
        /// <summary>
        /// Picks a built-in frame-counter OBIS value. Only builds with both IsActionFrameCounter
        /// and Cetus02 get a client-specific value, and only for client addresses 1, 2 and 4–7.
        /// Client 3, any other address and all other builds get the shared default. The address is
        /// matched exactly and is not trimmed, unlike the key in the caller, so " 1" falls through
        /// to the default.
        /// </summary>
        private static string GetFrameCounterObis_Default()
        {
            if (IsActionFrameCounter && IsCetus02Version)
            {
                switch (userman.clientMacAddr)
                {
                    case "1":
                        return "00002B0101FF";
                    case "2":
                        return "00002B0102FF";
                    case "4":
                        return "00002B0104FF";
                    case "5":
                        return "00002B0105FF";
                    case "6":
                        return "00002B0106FF";
                    case "7":
                        return "00002B0107FF";
                    default:
                        return "00002B0100FF";
                }
            }
            return "00002B0100FF";

        }
    }
}
