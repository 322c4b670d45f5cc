/*
 * Static helpers on the partial Global class that load display lists and meter configuration from
 * XML, pick which function-list XML file to use, and fill DLMS connection keys for a meter. The
 * path-choosing methods write the shared XMLFunctionListsFilePath field and read switches from the
 * INI file at ConfigIniFilePath. Key lookups go to DBObjectLists or userman by serial number,
 * scoped by the client MAC address when IsLoadKeyByUser is set. Any empty or missing key falls
 * back to a global default such as sAKey or sKEK. The Populate methods then copy the resolved keys
 * onto the DLMSOperator's DLMS object. The two time converters map between a DateTime and a count
 * of seconds from the start of the year SecondToDateTime_YearStart.
 */
namespace SmartSet
{
    using BLL;
    using DAL;
    using iTextSharp.text.pdf;
    using Melsazo.DLMS;
    using SmartSet.Forms;
    using SmartSet.Forms.Configure;
    using SmartSet.Forms.DbAcs;
    using SmartSet.Forms.TUNA;
    using System;
    using System.Collections.Generic;
    using System.Configuration;
    using System.IO;
    using System.IO.Ports;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Xml;

    public partial class Global
    {
        /// <summary>
        /// Reads Configure\XMLDisplayLists.xml under the application base directory and appends one
        /// DisplayOptions per child of the DisplayAll, DisplaySP and DisplayPP sections to the
        /// matching list. Items are appended, not replaced, so calling it twice on the same lists
        /// duplicates every entry. A null list, or a missing section, skips only that section. A
        /// missing or malformed file makes XmlDocument.Load throw, and the exception is not caught
        /// here.
        /// </summary>
        internal static void LoadALLDisplayListItems(List<DisplayOptions> displayAllList, List<DisplayOptions> displaySpList, List<DisplayOptions> displayPpList)
        {
            string baseDirectory = AppDomain.CurrentDomain.BaseDirectory;
            XmlDocument document = new XmlDocument();
            document.Load(baseDirectory + @"Configure\XMLDisplayLists.xml");
            XmlNode node = document.SelectSingleNode("DisplayList/DisplayAll");
            if ((node != null) && (displayAllList != null))
            {
                foreach (XmlNode node2 in node.ChildNodes)
                {
                    // XML comments inside a section are child nodes too, so they are skipped here
                    // to avoid building empty DisplayOptions from them. The DisplaySP and
                    // DisplayPP loops below use the same filter.
                    if (node2.NodeType != XmlNodeType.Comment)
                    {
                        DisplayOptions item = FillDisplayOption(node2);
                        displayAllList.Add(item);
                    }
                }
            }
            node = document.SelectSingleNode("DisplayList/DisplaySP");
            if ((node != null) && (displaySpList != null))
            {
                foreach (XmlNode node3 in node.ChildNodes)
                {
                    if (node3.NodeType != XmlNodeType.Comment)
                    {
                        DisplayOptions options2 = FillDisplayOption(node3);
                        displaySpList.Add(options2);
                    }
                }
            }
            node = document.SelectSingleNode("DisplayList/DisplayPP");
            if ((node != null) && (displayPpList != null))
            {
                foreach (XmlNode node4 in node.ChildNodes)
                {
                    if (node4.NodeType != XmlNodeType.Comment)
                    {
                        DisplayOptions options3 = FillDisplayOption(node4);
                        displayPpList.Add(options3);
                    }
                }
            }
        }

        /// <summary>
        /// Turns a count of seconds into a date and time, counting from 1 January 00:00:00 of
        /// SecondToDateTime_YearStart. Every year is first treated as 365 days. Then one day is
        /// taken back for each year divisible by four from the start year up to, but not including,
        /// the computed year. Worked example: Value 90061 gives 0 years, 1 day, 1 hour, 1 minute
        /// and 1 second, with no leap years counted. The result is 2 January 01:01:01 of the start
        /// year.
        /// </summary>
        public static DateTime ConvertSecondToDateTime(uint Value)
        {
            long YearOffset = SecondToDateTime_YearStart;
            long MonthOffset = 1L;
            long DayOffset = 1L;
            long HourOffset = 0L;
            long MinOffset = 0L;
            long SecOffset = 0L;
            long offsetYearTotal = 0L;
            long offsetMonthTotal = 0L;
            long offsetDayTotal = 0L;
            long offsetHourTotal = 0L;
            long offsetMinTotal = 0L;
            long offsetSecTotal = 0L;
            // 0x1e13380 is 31,536,000, the seconds in a 365-day year, so this quotient is the
            // number of whole 365-day years.
            offsetYearTotal = Value / 0x1e13380L;
            YearOffset += offsetYearTotal;
            // 0x15180 is 86,400 seconds per day. This is the whole-day count left inside the last
            // partial 365-day year.
            offsetDayTotal = (Value % 0x1e13380L) / 0x15180L;
            int days = 0;
            // Leap days are counted with a plain divisible-by-four test. The count is later
            // subtracted from the day offset, which moves the result back one day per leap year
            // passed.
            for (int i = SecondToDateTime_YearStart; i < YearOffset; i++)
            {
                if ((i % 4) == 0)
                {
                    days++;
                }
            }
            // 0xe10 is 3,600 seconds per hour. The hour, minute and second parts are each taken
            // from the remainder left by the larger unit before them.
            offsetHourTotal = ((Value % 0x1e13380L) % 0x15180L) / 0xe10L;
            HourOffset += offsetHourTotal;
            offsetMinTotal = (((Value % 0x1e13380L) % 0x15180L) % 0xe10L) / 60L;
            MinOffset += offsetMinTotal;
            offsetSecTotal = (((Value % 0x1e13380L) % 0x15180L) % 0xe10L) % 60L;
            SecOffset += offsetSecTotal;
            // The date starts at 1 January of the computed year with the time of day already set,
            // so only the day offset is left to apply.
            DateTime DesTime = new DateTime((int) YearOffset, (int) MonthOffset, (int) DayOffset, (int) HourOffset, (int) MinOffset, (int) SecOffset);
            // offsetDayTotal minus the leap-day count can be negative, in which case AddDays moves
            // back into the year before.
            return DesTime.AddDays((double) (offsetDayTotal - days));
        }

        /// <summary>
        /// Inverse of ConvertSecondToDateTime in form: it returns, as a decimal string, the seconds
        /// from 1 January 00:00:00 of SecondToDateTime_YearStart to dt. Here leap years follow
        /// DateTime.IsLeapYear. Worked example: 1 March 00:00:00 of a leap start year gives Day-1 =
        /// 0 and DayNormal[2] + 1 = 60 days. That is 60 × 86,400, so the result is "5184000". A dt
        /// before the start year gives a negative years value, the loop does not run, and the year
        /// term becomes negative.
        /// </summary>
        public static string ConvertDateTimeToSeconds(DateTime dt)
        {
            long Value = 0L;
            DateTime time1 = dt;
            long MinInSec = 60L;
            long HourInSec = 0xe10L;
            long DayInSec = 0x15180L;
            long YearOffset = SecondToDateTime_YearStart;
            // Days before the first of each month in a non-leap year (0, 31, 59, 90, …, 334),
            // indexed by Month - 1.
            long[] DayNormal = new long[] { 0L, 0x1fL, 0x3bL, 90L, 120L, 0x97L, 0xb5L, 0xd4L, 0xf3L, 0x111L, 0x130L, 0x14eL };
            // Lengths of a common year and a leap year: 365 and 366 days.
            long[] DayInYear = new long[] { 0x16dL, 0x16eL };
            long leapYears = 0L;
            Value += time1.Second;
            Value += time1.Minute * MinInSec;
            Value += time1.Hour * HourInSec;
            Value += (time1.Day - 1) * DayInSec;
            // In a leap year, one day is added for every month after February, to count
            // February 29.
            if (DateTime.IsLeapYear(time1.Year) && (time1.Month > 2))
            {
                Value += (DayNormal[time1.Month - 1] + 1L) * DayInSec;
            }
            else
            {
                Value += DayNormal[time1.Month - 1] * DayInSec;
            }
            // Each full year between the start year and dt's year adds 365 or 366 days, depending
            // on whether that year is a leap year.
            long years = time1.Year - YearOffset;
            for (int i = 0; i < years; i++)
            {
                if (DateTime.IsLeapYear((int) YearOffset + i))
                {
                    leapYears++;
                }
            }
            Value += (((years - leapYears) * DayInYear[0]) + (leapYears * DayInYear[1])) * DayInSec;
            return Value.ToString();
        }

        /// <summary>
        /// Builds one DisplayOptions from the child elements of a display-list node, matching
        /// element names exactly and case-sensitively. Unknown elements are ignored. If an element
        /// appears more than once, the last one wins. Fields with no matching element keep the
        /// DisplayOptions defaults.
        /// </summary>
        public static DisplayOptions FillDisplayOption(XmlNode node)
        {
            DisplayOptions options;
            options = new DisplayOptions();
            foreach (XmlNode node2 in node.ChildNodes)
            {
                string name = node2.Name;
                if (name != null)
                {
                    // Every name other than DataIndex is handled in this branch and then skips to
                    // the next child via continue. Only DataIndex falls through to set the ID
                    // below.
                    if (!(name == "DataIndex"))
                    {
                        if (name == "Description")
                        {
                            options.Description = node2.InnerText;
                        }
                        else if (name == "DecimalBit")
                        {
                            options.DecimalBit = node2.InnerText;
                        }
                        else if (name == "AttributeIndex")
                        {
                            options.AttributeID = node2.InnerText;
                        }
                        else if (name == "UnitLength")
                        {
                            options.UnitID = node2.InnerText;
                        }
                        else if (name == "OBISLength")
                        {
                            options.OBISLen = node2.InnerText;
                        }
                        else if (name == "OBISCode")
                        {
                            options.OBISCode = node2.InnerText;
                        }
                        continue;
                    }
                    // The ID is stored upper-cased, so lookups against it should use upper-case
                    // text.
                    options.ID = node2.InnerText.ToUpper();
                }
            }
            return options;
        }

        /// <summary>
        /// Refills the combo box with the serial port names currently reported by the system.
        /// Setting Sorted afterwards orders them alphabetically. A null box is ignored.
        /// </summary>
        internal static void FillComport(ComboBox cb)
        {
            if (cb != null)
            {
                cb.Items.Clear();
                string[] portNames = SerialPort.GetPortNames();
                cb.Items.AddRange(portNames);
                cb.Sorted = true;
            }
        }

        /// <summary>
        /// Parses an XML string in which each child of the root element describes one register.
        /// Each child becomes a ConfigureClass holding a name, OBIS bytes, class ID and attribute.
        /// Child element names are matched case-insensitively through ToUpper. A register with no
        /// DATATYPE stays RegisterType.Undefined and takes the default branch. Malformed XML makes
        /// LoadXml throw.
        /// </summary>
        internal static List<ConfigureClass> ConfigListXml(string xmlValue)
        {
            List<ConfigureClass> list = new List<ConfigureClass>();
            XmlDocument document = new XmlDocument();
            document.LoadXml(xmlValue);
            XmlNodeList childNodes = document.DocumentElement.ChildNodes;
            foreach (XmlNode node in childNodes)
            {
                string obis = "";
                string name = "";
                ushort classId = 0;
                byte attribute = 0;
                RegisterType typeOctString = RegisterType.Undefined;
                foreach (XmlNode node2 in node.ChildNodes)
                {
                    switch (node2.Name.ToUpper())
                    {
                        case "OBIS":
                            obis = node2.InnerText;
                            break;

                        case "CLASSID":
                            // Convert.ToUInt16 and Convert.ToByte throw on non-numeric text or on
                            // values outside 0–65535 and 0–255. Any such throw aborts the whole
                            // list.
                            classId = Convert.ToUInt16(node2.InnerText);
                            break;

                        case "ATTRIBUTEID":
                            attribute = Convert.ToByte(node2.InnerText);
                            break;

                        case "DATATYPE":
                            typeOctString = GetDateType(node2.InnerText);
                            if (typeOctString == RegisterType.OctetString)
                            {
                                GetStrFormat(node2.InnerText);
                            }
                            break;

                        case "NAME":
                            name = node2.InnerText;
                            break;
                    }
                }
                ConfigureClass item = null;
                // Only OctetString registers get a ConfigureClass built around a
                // DataClass_GetOctString. The Bcd and default branches both build a plain
                // ConfigureClass with the same four fields.
                switch (typeOctString)
                {
                    case RegisterType.OctetString:
                        item = new ConfigureClass(new DataClass_GetOctString()) {
                            name = name,
                            oBis = Common.Common.OBISCode2Hex(obis),
                            classId = classId,
                            attribute = attribute
                        };
                        break;

                    case RegisterType.Bcd:
                        item = new ConfigureClass();
                        item.name = name;
                        item.oBis = Common.Common.OBISCode2Hex(obis);
                        item.classId = classId;
                        item.attribute = attribute;
                        break;

                    default:
                        item = new ConfigureClass();
                        item.name = name;
                        item.oBis = Common.Common.OBISCode2Hex(obis);
                        item.classId = classId;
                        item.attribute = attribute;
                        break;
                }
                list.Add(item);
            }
            return list;
        }

        /// <summary>
        /// Returns strings of four characters or fewer unchanged. It returns "-" when the text
        /// starts with "FFFF", and otherwise hands the text to ParseDate.
        /// </summary>
        internal static string ParseDateII(string p)
        {
            if (p.Length <= 4)
            {
                return p;
            }
            if (p.Substring(0, 4).CompareTo("FFFF") == 0)
            {
                return "-";
            }
            return ParseDate(p);
        }

        internal static string ParseValueTwoDecKUnit(string value, ScalerUnit scalerunit)
        {
            string unit = DbAcsClass.GetUnit(scalerunit.Unit.ToString());
            if ((scalerunit.Unit >= 0x1b) && (scalerunit.Unit <= 0x20))
            {
                value = (((Convert.ToDouble(value) * Math.Pow(10.0, Convert.ToDouble(scalerunit.Scaler))) / Math.Pow(10.0, 3.0))).ToString("F2");
                unit = "k" + unit;
            }
            else
            {
                // Outside that unit range no rounding is applied, so the number keeps whatever
                // digits the double ToString gives.
                value = (Convert.ToDouble(value) * Math.Pow(10.0, Convert.ToDouble(scalerunit.Scaler))).ToString();
            }
            return (ParseThusandPos(value) + " " + unit);
        }

        /// <summary>
        /// Chooses the function-list file and stores it in XMLFunctionListsFilePath, returning
        /// whether it can be used. Order of precedence: the test user's FullFunctionMeter.dll, then
        /// tool type 2's ReadAll file, then the INI-driven choices when bLoadByUser is set, and
        /// otherwise the default XMLFunctionLists.xml. Any exception while reading the INI or
        /// showing the dialog is swallowed, leaving whatever path was set before it.
        /// </summary>
        internal static bool LoadXMLFunctionListsByUser()
        {
            // The test user returns true without checking that the file exists.
            if (userman.IsTestUser == true)
            {
                XMLFunctionListsFilePath = AppDomain.CurrentDomain.BaseDirectory + "FullFunctionMeter.dll";
                return true;
            }
            XMLFunctionListsFilePath = AppDomain.CurrentDomain.BaseDirectory + "XMLFunctionLists.xml";
            if (iToolType == 2)
            {
                XMLFunctionListsFilePath = AppDomain.CurrentDomain.BaseDirectory + "XMLFunctionListsReadAll.xml";
            }
            else
            {
                IniFile iniFile = new IniFile(ConfigIniFilePath);
                try
                {
                    if (iniFile.ReadBool("LoadXMLFunctionListsParams", "bLoadByUser", false))
                    {
                        // The per-client INI key is the mechanism name, "_" and the client MAC
                        // address, with every space removed.
                        string str = (GetMechanismName() + "_" + userman.clientMacAddr).Replace(" ", "");
                        string str2 = iniFile.ReadString("LoadXMLFunctionListsParams", str, "");
                        string str3 = iniFile.ReadString("LoadXMLFunctionListsParams", "AllUserUse", "");
                        if (!string.IsNullOrEmpty(str2))
                        {
                            XMLFunctionListsFilePath = AppDomain.CurrentDomain.BaseDirectory + str2 + ".xml";
                        }
                        // AllUserUse is applied after the per-client entry, so when both are set
                        // it overrides that entry.
                        if (!string.IsNullOrEmpty(str3))
                        {
                            XMLFunctionListsFilePath = AppDomain.CurrentDomain.BaseDirectory + str3 + ".xml";
                        }
                        // A Configure\<username>.userconfig file, with the user name lower-cased,
                        // overrides both INI entries. Only when no such file exists, the path is
                        // still the default and the project is Camel does the WC/CT choice below
                        // apply.
                        if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + @"Configure\" + userman.UserName.ToLower() + ".userconfig"))
                        {
                            XMLFunctionListsFilePath = AppDomain.CurrentDomain.BaseDirectory + @"Configure\" + userman.UserName.ToLower() + ".userconfig";
                        }
                        else if ((XMLFunctionListsFilePath == (AppDomain.CurrentDomain.BaseDirectory + "XMLFunctionLists.xml")) && (ProjectVersion == EN_ProjectVersionType.Camel.ToString()))
                        {
                            // With CamelLicInfo already present, this returns true with the
                            // default path and skips the File.Exists check.
                            if (CamelLicInfo != null)
                            {
                                return true;
                            }
                            ChooseTwoForm form = new ChooseTwoForm("WC", "CT");
                            if (form.ShowDialog() == DialogResult.OK)
                            {
                                // ChooseIndex 1 selects the WC file and sets CamelMeterType to WC.
                                // Any other index selects CT. Cancelling the dialog returns false.
                                if (form.ChooseIndex == 1)
                                {
                                    CamelMeterType = EN_CamelMeterType.WC;
                                    XMLFunctionListsFilePath = AppDomain.CurrentDomain.BaseDirectory + "XMLFunctionLists_WC.xml";
                                }
                                else
                                {
                                    CamelMeterType = EN_CamelMeterType.CT;
                                    XMLFunctionListsFilePath = AppDomain.CurrentDomain.BaseDirectory + "XMLFunctionLists_CT.xml";
                                }
                            }
                            else
                            {
                                return false;
                            }
                        }
                    }
                }
                catch
                {
                }
                finally
                {
                    iniFile = null;
                }
            }
            // Every path that reaches this point is reported usable only if the chosen file
            // actually exists.
            return File.Exists(XMLFunctionListsFilePath);
        }

        /// <summary>
        /// Returns the XML path for batch reading. It uses BatchSetting/XmlFileName from the INI as
        /// "&lt;base dir&gt;&lt;name&gt;.xml" without checking that the file exists. When that
        /// entry is empty or unreadable, it falls back to the LoadXMLFunctionListsByUser choice,
        /// which also rewrites XMLFunctionListsFilePath. It returns an empty string if that
        /// fallback fails.
        /// </summary>
        internal static string LoadXMLFunctionLists_BatchReadSetting()
        {
            string str = "";
            IniFile iniFile = new IniFile(ConfigIniFilePath);
            try
            {
                str = iniFile.ReadString("BatchSetting", "XmlFileName", "");
            }
            catch
            {
                str = "";
            }
            finally
            {
                iniFile = null;
            }
            if (string.IsNullOrEmpty(str))
            {
                if (LoadXMLFunctionListsByUser() == true)
                {
                    str = XMLFunctionListsFilePath;
                }
            }
            else
            {
                str = AppDomain.CurrentDomain.BaseDirectory + str + ".xml";
            }
            return str;
        }

        /// <summary>
        /// Reads the bLoadByUser switch, default false, from the given INI file. Exceptions from
        /// the read reach the caller.
        /// </summary>
        internal static bool IsLoadXmlByUser(IniFile inifile)
        {
            return inifile.ReadBool("LoadXMLFunctionListsParams", "bLoadByUser", false);
        }

        /// <summary>
        /// Same as the overload above but opens ConfigIniFilePath itself and turns any exception
        /// into false.
        /// </summary>
        internal static bool IsLoadXmlByUser()
        {
            IniFile iniFile = new IniFile(ConfigIniFilePath);
            try
            {
                return IsLoadXmlByUser(iniFile);
            }
            catch
            {
                return false;
            }
            finally
            {
                iniFile = null;
            }
        }

        /// <summary>
        /// INI switch FormInitParam/DcuMacAddressSetup_IsShowSet. It is false when the switch is
        /// absent or the read throws.
        /// </summary>
        internal static bool DcuMacAddressSetup_IsShowSet()
        {
            IniFile iniFile = new IniFile(ConfigIniFilePath);
            try
            {
                return iniFile.ReadBool("FormInitParam", "DcuMacAddressSetup_IsShowSet", false);
            }
            catch
            {
                return false;
            }
            finally
            {
                iniFile = null;
            }
        }

        /// <summary>
        /// Reads the three ECDSA signing keys, namely the client private key, the client public key
        /// and the meter public key. They come first from a section named after the mechanism and
        /// client ID. Each key that is empty there falls back, one at a time, to the shared
        /// ECDSA_DigitalSigningKey section.
        /// </summary>
        internal static KeyPairInfo LoadECDSA_DigitalSigningKeyByUser(string MechanismName, string ClientID)
        {
            string Section = "ECDSA_DigitalSigningKey";
            IniFile iniFile = new IniFile(ConfigIniFilePath);
            try
            {
                // An empty ClientID throws on purpose, so the catch block below reads all three
                // keys from the shared section only.
                if (string.IsNullOrEmpty(ClientID))
                {
                    throw new Exception("ClientID is null");
                }
                // Spaces are stripped from the mechanism and client ID part. For example,
                // mechanism "M A" with client "1" gives section "ECDSA_DigitalSigningKey_MA_1".
                string str = Section + "_" + (MechanismName + "_" + ClientID).Replace(" ", "");
                string str2 = "";
                KeyPairInfo info = new KeyPairInfo();
                
                str2 = iniFile.ReadString(str, "Digital_Signing_Private_Key_Smartset", "");
                if (string.IsNullOrEmpty(str2))
                {
                    str2 = iniFile.ReadString(Section, "Digital_Signing_Private_Key_Smartset", "");
                }
                info.PrivateKeyClient = str2;
                
                str2 = iniFile.ReadString(str, "Digital_Signing_Public_Key_Smartset", "");
                if (string.IsNullOrEmpty(str2))
                {
                    str2 = iniFile.ReadString(Section, "Digital_Signing_Public_Key_Smartset", "");
                }
                info.PublicKeyClient = str2;

                str2 = iniFile.ReadString(str, "Digital_Signing_Public_Key_Meter", "");
                if (string.IsNullOrEmpty(str2))
                {
                    str2 = iniFile.ReadString(Section, "Digital_Signing_Public_Key_Meter", "");
                }
                info.PublicKeyServer = str2;
                
                return info;
            }
            catch
            {
                // Any failure in the per-client reads also lands here, and the three keys are
                // re-read from the shared section. An exception thrown by these reads is not
                // caught.
                KeyPairInfo info2 = new KeyPairInfo();
                string str3 = iniFile.ReadString(Section, "Digital_Signing_Private_Key_Smartset", "");
                info2.PrivateKeyClient = str3;
                str3 = iniFile.ReadString(Section, "Digital_Signing_Public_Key_Smartset", "");
                info2.PublicKeyClient = str3;
                str3 = iniFile.ReadString(Section, "Digital_Signing_Public_Key_Meter", "");
                info2.PublicKeyServer = str3;
                return info2;
            }
            finally
            {
                iniFile = null;
            }
        }

        internal static KeyPairInfo LoadECDSA_DigitalSigningKeyByUser()
        {
            // With no logged-in user, an empty client ID is passed, which sends the lookup to the
            // shared section.
            if (userman == null)
            {
                return LoadECDSA_DigitalSigningKeyByUser(GetMechanismName(), "");
            }
            return LoadECDSA_DigitalSigningKeyByUser(GetMechanismName(), userman.clientMacAddr);
        }

        /// <summary>
        /// Reads one boolean from ConfigIniFilePath. It returns Default when the entry is absent or
        /// the read throws.
        /// </summary>
        internal static bool GetBoolValueFromConfigIniFile(string Section, string Ident, bool Default)
        {
            bool Result = Default;
            IniFile inifile = new IniFile(ConfigIniFilePath);
            try
            {
                Result = inifile.ReadBool(Section, Ident, Default);
            }
            catch
            {
                Result = Default;
            }
            finally
            {
                inifile = null;
            }
            return Result;
        }

        /// <summary>
        /// Resets XMLFunctionListsFilePath to the default XMLFunctionLists.xml and returns the
        /// bLoadByUser switch. When that switch is on, it first shows an error box that names the
        /// default path. A failing INI read returns false without a message.
        /// </summary>
        internal static bool LoadXMLFunctionListsByUserException()
        {
            bool bLoadByUser = false;
            XMLFunctionListsFilePath = AppDomain.CurrentDomain.BaseDirectory + "XMLFunctionLists.xml";
            IniFile inifile = new IniFile(ConfigIniFilePath);
            try
            {
                bLoadByUser = inifile.ReadBool("LoadXMLFunctionListsParams", "bLoadByUser", false);
                if (bLoadByUser)
                {
                    MessageBox.Show("Configuration file(" + XMLFunctionListsFilePath + ") is not exists.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
            catch
            {
                bLoadByUser = false;
            }
            finally
            {
                inifile = null;
            }
            return bLoadByUser;
        }

        /// <summary>
        /// Scales a Tuna load-profile value by the OBIS list that contains the capture object's
        /// OBIS code, checking the lists in this order. The first matching list wins. An OBIS code
        /// found in none of the lists is returned unchanged.
        /// </summary>
        internal static string ParseTunaScaleUnit(string value, DefineCaptureObject defineCaptureObject)
        {
            string strCapObj = defineCaptureObject.OBISCode;
            // Voltage is divided by 10 and shown with one decimal, for example "2301" becomes
            // "230.1".
            if (TunaLoadProfileDataFormat.voltageObisList.Contains(strCapObj))
            {
                value = (Convert.ToDouble(value) / 10.0).ToString("F1");
                return value;
            }
            // Current and power factor are divided by 100 and returned without passing through
            // ParseThusandPos. The energy and power lists below also pass through ParseThusandPos.
            if (TunaLoadProfileDataFormat.currentObisList.Contains(strCapObj))
            {
                value = (Convert.ToDouble(value) / 100.0).ToString("F2");
                return value;
            }
            if (TunaLoadProfileDataFormat.activeEnergyObisList.Contains(strCapObj))
            {
                value = (Convert.ToDouble(value) / Math.Pow(10.0, 2.0)).ToString("F2");
                return ParseThusandPos(value);
            }
            if (TunaLoadProfileDataFormat.powerFactorObisList.Contains(strCapObj))
            {
                value = (Convert.ToDouble(value) / 100.0).ToString("F2");
                return value;
            }
            if (TunaLoadProfileDataFormat.reactiveEnergyObisList.Contains(strCapObj))
            {
                value = (Convert.ToDouble(value) / Math.Pow(10.0, 2.0)).ToString("F2");
                return ParseThusandPos(value);
            }
            if (TunaLoadProfileDataFormat.apparentEnergyObisList.Contains(strCapObj))
            {
                value = (Convert.ToDouble(value) / Math.Pow(10.0, 2.0)).ToString("F2");
                return ParseThusandPos(value);
            }
            if (TunaLoadProfileDataFormat.activePowerObisList.Contains(strCapObj))
            {
                value = (Convert.ToDouble(value) / Math.Pow(10.0, 2.0)).ToString("F2");
                return ParseThusandPos(value);
            }
            if (TunaLoadProfileDataFormat.apparentPowerObisList.Contains(strCapObj))
            {
                value = (Convert.ToDouble(value) / Math.Pow(10.0, 2.0)).ToString("F2");
                return ParseThusandPos(value);
            }
            return value;
        }

        /// <summary>
        /// Finds the display name of a Tuna energy load-profile capture object by OBIS code, using
        /// a linear search that returns the first match. When no entry matches, the OBIS code
        /// itself is returned as the name.
        /// </summary>
        internal static string GetTunaEnergyLoadProfileCaptureObjName(string obis, ushort classId)
        {
            foreach (CaptureObjectEx ex in TunaEnergyLoadProfileCapObjs.definedCapObjList)
            {
                if (ex.obis.CompareTo(obis) == 0)
                {
                    return ex.name;
                }
            }
            return obis;
        }

        /// <summary>
        /// Loads all DLMS keys for the meter into dlmsOper, one database lookup per key type. When
        /// IsSetByENCS is set, it returns at once and leaves the keys already on dlmsOper
        /// untouched. A null dlmsOper is ignored.
        /// </summary>
        public static void PopulateMeterKeys(MeterClass meterClass, DLMSOperator dlmsOper)
        {
            if (IsSetByENCS)
            {
                return;
            }
            if (dlmsOper != null)
            {
                // CurrentUsingKey is the LLS or HLS unicast key chosen by the mechanism name, or
                // empty for any other mechanism.
                dlmsOper.GetClassDLMS.CurrentUsingKey = GetCurrentUsingKey(meterClass);
                dlmsOper.GetClassDLMS.DefaultAKey = GetMeterKey(meterClass, EN_KeyType.kt_AKey);
                dlmsOper.GetClassDLMS.DefaultBKey = GetMeterKey(meterClass, EN_KeyType.kt_BKey);
                dlmsOper.GetClassDLMS.DefaultEKey = GetMeterKey(meterClass, EN_KeyType.kt_EKey);
                dlmsOper.GetClassDLMS.DefaultHlsKey = GetMeterKey(meterClass, EN_KeyType.kt_HLSKey_Unicast);
                dlmsOper.GetClassDLMS.DefaultLlsKey = GetMeterKey(meterClass, EN_KeyType.kt_LLSKey);
                dlmsOper.GetClassDLMS.DefaultMasterKey = GetMeterKey(meterClass, EN_KeyType.kt_KEK);
                dlmsOper.GetClassDLMS.DefaultUKey = GetMeterKey(meterClass, EN_KeyType.kt_UpgradeKey);
            }
        }

        /// <summary>
        /// Fills the DLMS keys for a device number from one combined lookup. bUnModifyKey defaults
        /// to true, so IsSetByENCS normally blocks any change. Passing false lets the keys load
        /// even when IsSetByENCS is set.
        /// </summary>
        public static void MainForm_PopulateMeterKeys(string DeviceNo, DLMSOperator dlmsOper, bool bUnModifyKey = true)
        {
            if (IsSetByENCS && bUnModifyKey)
            {
                return;
            }
            if (dlmsOper != null)
            {
                // On the Deer version with client address "16" and the "public" user (any case),
                // only CurrentUsingKey is cleared. The method then returns, leaving the default
                // keys as they were.
                if (IsDeerVersion && (Global.userman.clientMacAddr == "16") && Global.userman.UserName.Equals("public", StringComparison.OrdinalIgnoreCase))
                {
                    dlmsOper.GetClassDLMS.CurrentUsingKey = "";
                    return;
                }
                // IsPublicConnFirst clears only CurrentUsingKey. The default keys below are still
                // loaded.
                if (IsPublicConnFirst)
                {
                    dlmsOper.GetClassDLMS.CurrentUsingKey = "";
                }
                else
                {
                    dlmsOper.GetClassDLMS.CurrentUsingKey = GetCurrentUsingKey(DeviceNo);
                }
                string Str = sKEK;
                string str2 = sLlsKey;
                string str3 = sEKey;
                string str4 = sAKey;
                string str5 = sHlsUnicastKey;
                string str6 = sBKey;
                string str7 = sUpgradeKey;
                // The out parameters overwrite the local values. Each key ends up as the stored
                // key or, when that is empty, its global fallback.
                GetMeterKey(DeviceNo, out Str, out str2, out str3, out str4, out str5, out str6, out str7);
                dlmsOper.GetClassDLMS.DefaultAKey = str4;
                dlmsOper.GetClassDLMS.DefaultBKey = str6;
                dlmsOper.GetClassDLMS.DefaultEKey = str3;
                dlmsOper.GetClassDLMS.DefaultHlsKey = str5;
                dlmsOper.GetClassDLMS.DefaultLlsKey = str2;
                dlmsOper.GetClassDLMS.DefaultMasterKey = Str;
                dlmsOper.GetClassDLMS.DefaultUKey = str7;

                // The Cervantes project also copies the keys into the live communication
                // parameters, so the next association uses them directly.
                if (ProjectVersion == EN_ProjectVersionType.Cervantes.ToString())//Cervantes
                {
                    // Bit 6 of the security control byte picks the authentication key. For
                    // example, 0x40 gives (0x40 >> 6) & 1 = 1 and selects the B-key, while 0x30
                    // gives 0 and selects the A-key.
                    if (((dlmsOper.GetClassDLMS._classDLMS.SC_SecurityControl >> 6) & 0x01) == 1)
                    {
                        dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingAuthenticationKey = str6;//B-Key
                    }
                    else
                    {
                        dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingAuthenticationKey = str4;//A-Key
                    }
                    // The E-key serves as both the dedicated key in the AARQ and the encryption
                    // key.
                    dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.AARQParam.DedicatedKey = str3;//E-Key
                    dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingEncryptionKey = str3;//E-Key
                    dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingHlsKey = str5;
                    dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingLlsKey = str2;
                    dlmsOper.GetClassDLMS._classDLMS.CommunicationParam.SecInfo.UsingMasterKey = Str;
                }
            }
        }

        /// <summary>
        /// Returns the key for the active mechanism. A name equal to Const.S_LowLevel gives the LLS
        /// key and Const.S_HighLevel gives the HLS unicast key, both looked up for the MeterClass.
        /// Any other mechanism returns "".
        /// </summary>
        public static string GetCurrentUsingKey(MeterClass meterClass)
        {
            string str = GetMechanismName();
            if (str.CompareTo(Const.S_LowLevel) == 0)
            {
                return GetMeterKey(meterClass, EN_KeyType.kt_LLSKey);
            }
            if (str.CompareTo(Const.S_HighLevel) == 0)
            {
                return GetMeterKey(meterClass, EN_KeyType.kt_HLSKey_Unicast);
            }
            return "";
        }

        /// <summary>
        /// Same mechanism choice, but the keys come from userman by serial number through
        /// GetMeterKeyEx.
        /// </summary>
        public static string GetCurrentUsingKeyEx(string serialNo)
        {
            string str = GetMechanismName();
            if (str.CompareTo(Const.S_LowLevel) == 0)
            {
                return GetMeterKeyEx(serialNo, EN_KeyType.kt_LLSKey);
            }
            if (str.CompareTo(Const.S_HighLevel) == 0)
            {
                return GetMeterKeyEx(serialNo, EN_KeyType.kt_HLSKey_Unicast);
            }
            return "";
        }

        /// <summary>
        /// Same mechanism choice, with keys looked up by serial number through the
        /// GetMeterKey(string, EN_KeyType) overload.
        /// </summary>
        public static string GetCurrentUsingKey(string serialNo)
        {
            string str = GetMechanismName();
            if (str.CompareTo(Const.S_LowLevel) == 0)
            {
                return GetMeterKey(serialNo, EN_KeyType.kt_LLSKey);
            }
            if (str.CompareTo(Const.S_HighLevel) == 0)
            {
                return GetMeterKey(serialNo, EN_KeyType.kt_HLSKey_Unicast);
            }
            return "";
        }

        /// <summary>
        /// Looks up one key of the given type for the meter's serial number in DBObjectLists. A
        /// failed lookup or an empty result falls back to the matching global key, so a known type
        /// never yields "" unless the global key is empty. A null meterClass returns "" rather than
        /// a global key, and so does an unlisted key type.
        /// </summary>
        internal static string GetMeterKey(MeterClass meterClass, EN_KeyType eN_KeyType)
        {
            DBObjectLists lists;
            string str = "";
            string userMacID = "";
            // With IsLoadKeyByUser set, lookups are scoped to the client MAC address. Otherwise
            // the empty scope is passed.
            if (IsLoadKeyByUser)
            {
                userMacID = userman.clientMacAddr;
            }
            if (meterClass != null)
            {
                lists = DBObjectLists.GetInstance();
                switch (eN_KeyType)
                {
                    case EN_KeyType.kt_BKey:
                        if (!lists.GetMeterBKey(meterClass.serialno, out str, userMacID))
                        {
                            str = sBKey;
                        }
                        // This check also covers a lookup that succeeds but stores an empty key.
                        // Each case below follows the same two-step fallback.
                        if (string.IsNullOrEmpty(str))
                        {
                            return sBKey;
                        }
                        return str;

                    case EN_KeyType.kt_KEK:
                        if (!lists.GetMeterKek(meterClass.serialno, out str, userMacID))
                        {
                            str = sKEK;
                        }
                        if (string.IsNullOrEmpty(str))
                        {
                            return sKEK;
                        }
                        return str;

                    case EN_KeyType.kt_AKey:
                        if (!lists.GetMeterAKey(meterClass.serialno, out str, userMacID))
                        {
                            str = sAKey;
                        }
                        if (string.IsNullOrEmpty(str))
                        {
                            return sAKey;
                        }
                        return str;

                    case EN_KeyType.kt_EKey:
                        if (!lists.GetMeterEKey(meterClass.serialno, out str, userMacID))
                        {
                            str = sEKey;
                        }
                        if (string.IsNullOrEmpty(str))
                        {
                            return sEKey;
                        }
                        return str;

                    case EN_KeyType.kt_HLSKey_Global:
                        if (!lists.GetMeterHlsGlobalKey(meterClass.serialno, out str, userMacID))
                        {
                            str = sHlsGlobalKey;
                        }
                        if (string.IsNullOrEmpty(str))
                        {
                            return sHlsGlobalKey;
                        }
                        return str;

                    case EN_KeyType.kt_HLSKey_Unicast:
                        if (!lists.GetMeterHlsUnicastKey(meterClass.serialno, out str, userMacID))
                        {
                            str = sHlsUnicastKey;
                        }
                        if (string.IsNullOrEmpty(str))
                        {
                            return sHlsUnicastKey;
                        }
                        return str;

                    case EN_KeyType.kt_LLSKey:
                        if (!lists.GetMeterLowKey(meterClass.serialno, out str, userMacID))
                        {
                            str = sLlsKey;
                        }
                        if (string.IsNullOrEmpty(str))
                        {
                            return sLlsKey;
                        }
                        return str;

                    case EN_KeyType.kt_UpgradeKey:
                        if (!lists.GetMeterUpgradeKey(meterClass.serialno, out str, userMacID))
                        {
                            str = sUpgradeKey;
                        }
                        if (string.IsNullOrEmpty(str))
                        {
                            return sUpgradeKey;
                        }
                        return str;

                    default:
                        return "";
                }
            }
            return str;
        }

        /// <summary>
        /// Like GetMeterKey(MeterClass, …) but asks userman by serial number, with no MAC scoping
        /// and no null check on userman. Each known type falls back to its global key when the
        /// lookup fails or returns empty. Any other type returns "".
        /// </summary>
        public static string GetMeterKeyEx(string serialNo, EN_KeyType eN_KeyType)
        {
            string str = "";
            switch (eN_KeyType)
            {
                case EN_KeyType.kt_BKey:
                    if (!userman.GetMeterBKey(serialNo, out str))
                    {
                        str = sBKey;
                    }
                    if (string.IsNullOrEmpty(str))
                    {
                        str = sBKey;
                    }
                    return str;

                case EN_KeyType.kt_KEK:
                    if (!userman.GetMeterKek(serialNo, out str))
                    {
                        str = sKEK;
                    }
                    if (string.IsNullOrEmpty(str))
                    {
                        str = sKEK;
                    }
                    return str;

                case EN_KeyType.kt_AKey:
                    if (!userman.GetMeterAKey(serialNo, out str))
                    {
                        str = sAKey;
                    }
                    if (string.IsNullOrEmpty(str))
                    {
                        str = sAKey;
                    }
                    return str;

                case EN_KeyType.kt_EKey:
                    if (!userman.GetMeterEKey(serialNo, out str))
                    {
                        str = sEKey;
                    }
                    if (string.IsNullOrEmpty(str))
                    {
                        str = sEKey;
                    }
                    return str;

                case EN_KeyType.kt_HLSKey_Global:
                    if (!userman.GetMeterHlsGlobalKey(serialNo, out str))
                    {
                        str = sHlsGlobalKey;
                    }
                    if (string.IsNullOrEmpty(str))
                    {
                        str = sHlsGlobalKey;
                    }
                    return str;

                case EN_KeyType.kt_HLSKey_Unicast:
                    if (!userman.GetMeterHlsUnicastKey(serialNo, out str))
                    {
                        str = sHlsUnicastKey;
                    }
                    if (string.IsNullOrEmpty(str))
                    {
                        str = sHlsUnicastKey;
                    }
                    return str;

                case EN_KeyType.kt_LLSKey:
                    if (!userman.GetMeterLowKey(serialNo, out str))
                    {
                        str = sLlsKey;
                    }
                    if (string.IsNullOrEmpty(str))
                    {
                        str = sLlsKey;
                    }
                    return str;

                case EN_KeyType.kt_UpgradeKey:
                    if (!userman.GetMeterUpgradeKey(serialNo, out str))
                    {
                        str = sUpgradeKey;
                    }
                    if (string.IsNullOrEmpty(str))
                    {
                        str = sUpgradeKey;
                    }
                    return str;
            }
            return "";
        }

        /// <summary>
        /// Fetches all seven keys for a serial number in one DBObjectLists call, scoped by client
        /// MAC when IsLoadKeyByUser is set. Each empty result is then replaced by its global
        /// default.
        /// </summary>
        public static bool GetMeterKey(string serialNo, out string MasterKey, out string LlsKey, out string EKey, out string AKey, out string HLSKey, out string BKey, out string UpgradeKey)
        {
            string userMacID = "";
            if (IsLoadKeyByUser)
            {
                userMacID = userman.clientMacAddr;
            }
            bool found = DBObjectLists.GetInstance().GetMeterKey(serialNo, out MasterKey, out LlsKey, out EKey, out AKey, out HLSKey, out BKey, out UpgradeKey, userMacID);
            // The defaults are applied whether or not the record was found, so callers always
            // receive usable keys and must check the return value to know if any came from the
            // database.
            if (string.IsNullOrEmpty(MasterKey))
            {
                MasterKey = sKEK;
            }
            if (string.IsNullOrEmpty(LlsKey))
            {
                LlsKey = sLlsKey;
            }
            if (string.IsNullOrEmpty(EKey))
            {
                EKey = sEKey;
            }
            if (string.IsNullOrEmpty(AKey))
            {
                AKey = sAKey;
            }
            if (string.IsNullOrEmpty(HLSKey))
            {
                // The HLS slot falls back to the unicast HLS key, not the global one.
                HLSKey = sHlsUnicastKey;
            }
            if (string.IsNullOrEmpty(BKey))
            {
                BKey = sBKey;
            }
            if (string.IsNullOrEmpty(UpgradeKey))
            {
                UpgradeKey = sUpgradeKey;
            }
            // True only when DBObjectLists reported the meter's key record as found. The
            // substitutions above do not change it.
            return found;
        }
    }
}
