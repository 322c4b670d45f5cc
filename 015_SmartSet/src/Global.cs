/*
 * Static helpers shared across the application: IP validation and IPv6 lookup by host name,
 * date-picker culture setup, year lists, random strings, and typed reads and writes of the INI
 * file at Global.ConfigIniFilePath. Each INI helper opens a new IniFile on every call, so it
 * always reads the file as it is now and keeps no cached state. GetIPv6Address builds device host
 * names from INI suffixes and resolves them through getIPAddress, falling back to a backup suffix
 * pair. ConnectByIECmanyFEPs asks an HTTP service for a device's FEP address through
 * GetFepIpPort_ByIECmanyFEPs and GetKpayApiData, which first fetches a token and signs the request
 * with GetSignature, and then connects the DLMS operator.
 */
using System;
using System.IO;
using System.Text;
using FarsiLibrary.Resources;
using System.Linq;
using BLL;
using Melsazo.DLMS;
using System.Runtime.CompilerServices;
using Melsazo;
namespace SmartSet
{
    public partial class Global
    {

        #region Variable
        public static System.Threading.Thread t_CheckLic;
        /// <summary>
        /// Number of consecutive years FillYearCb adds after its "[None]" entry, so each year list
        /// holds 101 items in all.
        /// </summary>
        public const int maxyear = 100;
        public const int MaxDayNum = 56;
        public const int MaxWeekNum = 8;
        public const int MaxSeasonNum = 8;
        public const byte MaxHolidayNum = 49;
        /// <summary>
        /// Key passed to ConnectServer on both port attempts in ConnectByIECmanyFEPs.
        /// </summary>
        public static byte[] connectkey;
        public static DateTime LimitDateTime;
        public static bool IsTariffUseBCDCode = false;

        /// <summary>
        /// Serial number is fixed length(16 bits) or not
        /// </summary>
        public static bool? bSerialNumberOctstring = null;

        /// <summary>
        /// frame counter plus or time stamp
        /// </summary>
        public static Enum_FrameCounterPlusTime FrameCounterPlusTime = Enum_FrameCounterPlusTime.PlusInSend;

        public static SmartSet.Forms.Configure.CamelNextForm Camelnextform;
        public static LicenceInfo CamelLicInfo;
        public static EN_GetMeterKeysMode GetMeterKeysMode;
        public static string GetMeterkeys_HESAddress;
        public static string GetMeterkeys_UserName;
        public static string GetMeterkeys_UserPassword;
        public static string CustomName;
        public static int GetMeterkeys_ExpiryTime;
        public static string GetMeterkeys_RequestpathA;
        public static string GetMeterkeys_RequestpathB;
        public static string GetMeterkeys_RequestpathC;

        public static SmartSet.BatchSetting.Enum_TreeNodeType BatchOperateType;
        #endregion

        #region

        /// <summary>
        /// Validates dotted IPv4 text with cheap string checks first and IPAddress.Parse last,
        /// putting the reason for the first failed check into msg. It returns true only when every
        /// check passes, in which case msg stays empty.
        /// </summary>
        internal static bool CheckIpValid(string ip, out string msg)
        {
            msg = string.Empty;
            if (string.IsNullOrEmpty(ip))
            {
                msg = "IP is null";
                return false;
            }
            if (ip.StartsWith("."))
            {
                msg = "IP is starts with . ";
                return false;
            }
            if (ip.EndsWith("."))
            {
                msg = "IP is end with . ";
                return false;
            }
            if (ip.Contains(".."))
            {
                msg = "IP is contains .. ";
                return false;
            }
            // The earlier checks rule out empty groups, so Split returns exactly the dot-separated
            // groups. For example, "1.2.3" gives 3 parts and fails here.
            string[] parts = ip.Split(new char[] { '.' });
            if (parts.Length != 4)
            {
                msg = "IP format is error";
                return false;
            }
            // Any group longer than three characters fails before parsing, for example
            // "1234.1.1.1".
            if (parts[0].Length >= 4 || parts[1].Length >= 4 || parts[2].Length >= 4 || parts[3].Length >= 4)
            {
                msg = "IP format is error";
                return false;
            }
            try
            {
                // Final numeric check, and its exception message becomes msg. Only four-part
                // dotted text reaches this line, so IPv6 text is always rejected earlier as a
                // format error.
                System.Net.IPAddress.Parse(ip);
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Sets FALocalizeManager's static culture and localizer before assigning the date, so the
        /// picker shows the date in the active calendar. Calendar 0 uses en-GB, or ru-RU with
        /// RULocalizer when Russian is the chosen language; any other value uses fa-IR. These
        /// settings are static, so they also affect later FarsiLibrary controls. Any exception is
        /// swallowed.
        /// </summary>
        public static void SetCalendarTime(FarsiLibrary.Win.Controls.FADatePicker fdp, DateTime _dt)
        {
            try
            {
                if (Global.calendar == 0)
                {
                    FALocalizeManager.CustomCulture = new System.Globalization.CultureInfo("en-GB");
                    FALocalizeManager.CustomLocalizer = new ENLocalizer();

                    if (Global.IsUseLanguage && Global.LanguageType == "Russian")
                    {
                        FALocalizeManager.CustomCulture = new System.Globalization.CultureInfo("ru-RU");
                        FALocalizeManager.CustomLocalizer = new SmartSet.Common.RULocalizer();
                    }
                }
                else
                {
                    FALocalizeManager.CustomCulture = new System.Globalization.CultureInfo("fa-IR");
                    FALocalizeManager.CustomLocalizer = new FALocalizer();
                }
                fdp.SelectedDateTime = _dt;
            }
            catch
            {
                //do nothing
            }
        }

        /// <summary>
        /// Works like the two-argument overload, except that the Russian branch keeps ENLocalizer
        /// and calls UpdateTextValue right after switching to ru-RU, so the picker redraws its text
        /// in the new culture.
        /// </summary>
        public static void SetCalendarTime(FarsiLibrary.Win.Controls.FADatePicker fdp, System.Windows.Forms.DateTimePicker dtp, DateTime _dt)
        {
            try
            {
                if (Global.calendar == 0)
                {
                    FALocalizeManager.CustomCulture = new System.Globalization.CultureInfo("en-GB");
                    FALocalizeManager.CustomLocalizer = new ENLocalizer();

                    if (Global.IsUseLanguage && Global.LanguageType == "Russian")
                    {
                        FALocalizeManager.CustomCulture = new System.Globalization.CultureInfo("ru-RU");
                        fdp.UpdateTextValue();
                    }
                }
                else
                {
                    FALocalizeManager.CustomCulture = new System.Globalization.CultureInfo("fa-IR");
                    FALocalizeManager.CustomLocalizer = new FALocalizer();
                }
                fdp.SelectedDateTime = _dt;
            }
            catch (Exception)
            {
                //do nothing...
            }
        }

        public static string GetOBISByFun(en_energy fun)
        {
            return "";
        }

        /// <summary>
        /// Shows a modal DialogForm with the given title, text and button captions. It returns true
        /// only when the dialog closes with DialogResult.Yes, so closing it any other way counts as
        /// No.
        /// </summary>
        public static bool GetAnswered(string _title, string _content, string _captionYes, string _captionNo)
        {
            SmartSet.Common.Forms.DialogForm df
        = new SmartSet.Common.Forms.DialogForm(_title, _content, _captionYes, _captionNo);
            return (df.ShowDialog() == System.Windows.Forms.DialogResult.Yes);
        }

        /// <summary>
        /// Builds a string of the given length by drawing each character with a cryptographic RNG
        /// from an alphabet made of custom followed by the character classes that are switched on.
        /// </summary>
        public static string GetRandomString(int length, bool useNum, bool useLow, bool useUpp, bool useSpe, string custom)
        {
            // Each draw fills these four bytes, which are read as one UInt32.
            byte[] b = new byte[4];
            System.Security.Cryptography.RNGCryptoServiceProvider rng = new System.Security.Cryptography.RNGCryptoServiceProvider();
            // s starts as null, so a length of 0 returns null rather than an empty string. If
            // custom is empty and every flag is false, the alphabet is empty and the modulo below
            // throws DivideByZeroException. If custom is null in that case, str.Length throws
            // NullReferenceException.
            string s = null, str = custom;

            if (useNum == true) { str += "0123456789"; }

            if (useLow == true) { str += "abcdefghijklmnopqrstuvwxyz"; }

            if (useUpp == true) { str += "ABCDEFGHIJKLMNOPQRSTUVWXYZ"; }

            if (useSpe == true) { str += "!\"#$%&'()*+,-./:;<=>?@[\\]^_`{|}~"; }

            for (int i = 0; i < length; i++)
            {
                rng.GetBytes(b);
                // Index is the random UInt32 modulo the alphabet size. For example, with digits
                // only, 4294967295 % 10 = 5, which picks '5'.
                int index = (int)(BitConverter.ToUInt32(b, 0) % (uint)str.Length);
                s += str.Substring(index, 1);
            }
            return s;
        }
        #endregion

        /// <summary>
        /// Refills the combo box with "[None]" followed by Global.maxyear years in the active
        /// calendar, and always leaves "[None]" selected.
        /// </summary>
        public static void FillYearCb(System.Windows.Forms.ComboBox cb)
        {
            cb.Items.Clear();
            cb.Items.Add("[None]");//缺省option

            // Calendar 0 lists 2011 through 2110.
            if (Global.calendar == 0)
            {
                int start = 2011;
                for (int i = 0; i < Global.maxyear; i++)
                {
                    cb.Items.Add(start.ToString());
                    start++;
                }
            }
            else if (Global.calendar == 1)
            {
                // Calendar 1 lists 1389 through 1488. Any other calendar value leaves only
                // "[None]" in the list.
                int start = 1389;
                for (int i = 0; i < Global.maxyear; i++)
                {
                    cb.Items.Add(start.ToString());
                    start++;
                }
            }
            cb.SelectedIndex = 0;
        }
        /// <summary>
        /// Resolves hostName through DNS and returns the first IPv6 address in the result. It
        /// returns null when the OS lacks IPv6 support or the name is empty, and an empty string
        /// when the host has no IPv6 record. Resolution errors go to the caller.
        /// </summary>
        public static string getIPAddress(string hostName)
        {
            try
            {
                string addr = "";
                if (!System.Net.Sockets.Socket.OSSupportsIPv6)
                {
                    return null;
                }
                if (string.IsNullOrEmpty(hostName))
                {
                    return null;
                }

                // Records are checked in DNS order, and the loop stops at the first InterNetworkV6
                // entry, so IPv4 records are skipped.
                foreach (var item in System.Net.Dns.GetHostEntry(hostName).AddressList)
                {
                    if (item.AddressFamily == System.Net.Sockets.AddressFamily.InterNetworkV6)
                    {
                        addr = item.ToString();
                        break;
                    }
                }
                return addr;
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
        }

        #region operate dcu profile obis config file - ini file

        #region 取dcu的profile的那些被设置成对电表抄的obis, Get the profile obis that set to get from meters

        /// <summary>
        /// Loads the OBIS codes for each DCU profile column from the DcuProfileObisParam section.
        /// Each field gets the INI value, or its hex default when the key is missing.
        /// </summary>
        public static void InitDcuProfileObisFromIni()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // The same rule applies to every key below: a value containing '.' is taken as
                // dotted OBIS notation and converted to hex by OBISCode2Hex, and any other value
                // is kept as read.
                DcuMonthlyBillingApparentEnergy_ImportS = ini.ReadString(DcuProfileObisParam, "DcuMonthlyBillingApparentEnergy_ImportS", "0100630110FF");
                if (DcuMonthlyBillingApparentEnergy_ImportS.Contains("."))
                    DcuMonthlyBillingApparentEnergy_ImportS = Common.Common.OBISCode2Hex(DcuMonthlyBillingApparentEnergy_ImportS);

                DcuMonthlyBillingApparentEnergy_ExportS = ini.ReadString(DcuProfileObisParam, "DcuMonthlyBillingApparentEnergy_ExportS", "0100630111FF");
                if (DcuMonthlyBillingApparentEnergy_ExportS.Contains("."))
                    DcuMonthlyBillingApparentEnergy_ExportS = Common.Common.OBISCode2Hex(DcuMonthlyBillingApparentEnergy_ExportS);

                DcuMonthlyBillingActiveEnergy_Active = ini.ReadString(DcuProfileObisParam, "DcuMonthlyBillingActiveEnergy_Active", "0100630112FF");
                if (DcuMonthlyBillingActiveEnergy_Active.Contains("."))
                    DcuMonthlyBillingActiveEnergy_Active = Common.Common.OBISCode2Hex(DcuMonthlyBillingActiveEnergy_Active);

                DcuMonthlyBillingActiveEnergy_ImportActive = ini.ReadString(DcuProfileObisParam, "DcuMonthlyBillingActiveEnergy_ImportActive", "0100630113FF");
                if (DcuMonthlyBillingActiveEnergy_ImportActive.Contains("."))
                    DcuMonthlyBillingActiveEnergy_ImportActive = Common.Common.OBISCode2Hex(DcuMonthlyBillingActiveEnergy_ImportActive);

                DcuMonthlyBillingActiveEnergy_ExportActive = ini.ReadString(DcuProfileObisParam, "DcuMonthlyBillingActiveEnergy_ExportActive", "0100630114FF");
                if (DcuMonthlyBillingActiveEnergy_ExportActive.Contains("."))
                    DcuMonthlyBillingActiveEnergy_ExportActive = Common.Common.OBISCode2Hex(DcuMonthlyBillingActiveEnergy_ExportActive);

                DcuMonthlyBillingReactiveEnergy_ImportReactive = ini.ReadString(DcuProfileObisParam, "DcuMonthlyBillingReactiveEnergy_ImportReactive", "0100630115FF");
                if (DcuMonthlyBillingReactiveEnergy_ImportReactive.Contains("."))
                    DcuMonthlyBillingReactiveEnergy_ImportReactive = Common.Common.OBISCode2Hex(DcuMonthlyBillingReactiveEnergy_ImportReactive);

                DcuMonthlyBillingReactiveEnergy_ExportReactive = ini.ReadString(DcuProfileObisParam, "DcuMonthlyBillingReactiveEnergy_ExportReactive", "0100630116FF");
                if (DcuMonthlyBillingReactiveEnergy_ExportReactive.Contains("."))
                    DcuMonthlyBillingReactiveEnergy_ExportReactive = Common.Common.OBISCode2Hex(DcuMonthlyBillingReactiveEnergy_ExportReactive);

                DcuMonthlyBillingReactiveEnergy_Reactive1 = ini.ReadString(DcuProfileObisParam, "DcuMonthlyBillingReactiveEnergy_Reactive1", "0100630117FF");
                if (DcuMonthlyBillingReactiveEnergy_Reactive1.Contains("."))
                    DcuMonthlyBillingReactiveEnergy_Reactive1 = Common.Common.OBISCode2Hex(DcuMonthlyBillingReactiveEnergy_Reactive1);

                DcuMonthlyBillingReactiveEnergy_Reactive2 = ini.ReadString(DcuProfileObisParam, "DcuMonthlyBillingReactiveEnergy_Reactive2", "0100630118FF");
                if (DcuMonthlyBillingReactiveEnergy_Reactive2.Contains("."))
                    DcuMonthlyBillingReactiveEnergy_Reactive2 = Common.Common.OBISCode2Hex(DcuMonthlyBillingReactiveEnergy_Reactive2);

                DcuMonthlyBillingReactiveEnergy_Reactive3 = ini.ReadString(DcuProfileObisParam, "DcuMonthlyBillingReactiveEnergy_Reactive3", "0100630119FF");
                if (DcuMonthlyBillingReactiveEnergy_Reactive3.Contains("."))
                    DcuMonthlyBillingReactiveEnergy_Reactive3 = Common.Common.OBISCode2Hex(DcuMonthlyBillingReactiveEnergy_Reactive3);

                DcuMonthlyBillingReactiveEnergy_Reactive4 = ini.ReadString(DcuProfileObisParam, "DcuMonthlyBillingReactiveEnergy_Reactive4", "010063011AFF");
                if (DcuMonthlyBillingReactiveEnergy_Reactive4.Contains("."))
                    DcuMonthlyBillingReactiveEnergy_Reactive4 = Common.Common.OBISCode2Hex(DcuMonthlyBillingReactiveEnergy_Reactive4);

                DcuMonthlyBillingDemandDeviation = ini.ReadString(DcuProfileObisParam, "DcuMonthlyBillingDemandDeviation", "010063011BFF");
                if (DcuMonthlyBillingDemandDeviation.Contains("."))
                    DcuMonthlyBillingDemandDeviation = Common.Common.OBISCode2Hex(DcuMonthlyBillingDemandDeviation);

                DcuMonthlyBillingMaximumDemand_Channel1 = ini.ReadString(DcuProfileObisParam, "DcuMonthlyBillingMaximumDemand_Channel1", "010063011CFF");
                if (DcuMonthlyBillingMaximumDemand_Channel1.Contains("."))
                    DcuMonthlyBillingMaximumDemand_Channel1 = Common.Common.OBISCode2Hex(DcuMonthlyBillingMaximumDemand_Channel1);
                DcuMonthlyBillingMaximumDemand_Channel2 = ini.ReadString(DcuProfileObisParam, "DcuMonthlyBillingMaximumDemand_Channel2", "010063011DFF");
                if (DcuMonthlyBillingMaximumDemand_Channel2.Contains("."))
                    DcuMonthlyBillingMaximumDemand_Channel2 = Common.Common.OBISCode2Hex(DcuMonthlyBillingMaximumDemand_Channel2);

                DcuLoadProfile = ini.ReadString(DcuProfileObisParam, "DcuLoadProfile", "0100630232FF");
                if (DcuLoadProfile.Contains("."))
                    DcuLoadProfile = Common.Common.OBISCode2Hex(DcuLoadProfile);

                // The daily keys follow the monthly keys in the same order and use the same
                // read-then-convert rule.
                DcuDailyBillingApparentEnergy_ImportS = ini.ReadString(DcuProfileObisParam, "DcuDailyBillingApparentEnergy_ImportS", "0100630210FF");
                if (DcuDailyBillingApparentEnergy_ImportS.Contains("."))
                    DcuDailyBillingApparentEnergy_ImportS = Common.Common.OBISCode2Hex(DcuDailyBillingApparentEnergy_ImportS);

                DcuDailyBillingApparentEnergy_ExportS = ini.ReadString(DcuProfileObisParam, "DcuDailyBillingApparentEnergy_ExportS", "0100630211FF");
                if (DcuDailyBillingApparentEnergy_ExportS.Contains("."))
                    DcuDailyBillingApparentEnergy_ExportS = Common.Common.OBISCode2Hex(DcuDailyBillingApparentEnergy_ExportS);

                DcuDailyBillingActiveEnergy_Active = ini.ReadString(DcuProfileObisParam, "DcuDailyBillingActiveEnergy_Active", "0100630212FF");
                if (DcuDailyBillingActiveEnergy_Active.Contains("."))
                    DcuDailyBillingActiveEnergy_Active = Common.Common.OBISCode2Hex(DcuDailyBillingActiveEnergy_Active);

                DcuDailyBillingActiveEnergy_ImportActive = ini.ReadString(DcuProfileObisParam, "DcuDailyBillingActiveEnergy_ImportActive", "0100630213FF");
                if (DcuDailyBillingActiveEnergy_ImportActive.Contains("."))
                    DcuDailyBillingActiveEnergy_ImportActive = Common.Common.OBISCode2Hex(DcuDailyBillingActiveEnergy_ImportActive);

                DcuDailyBillingActiveEnergy_ExportActive = ini.ReadString(DcuProfileObisParam, "DcuDailyBillingActiveEnergy_ExportActive", "0100630214FF");
                if (DcuDailyBillingActiveEnergy_ExportActive.Contains("."))
                    DcuDailyBillingActiveEnergy_ExportActive = Common.Common.OBISCode2Hex(DcuDailyBillingActiveEnergy_ExportActive);

                DcuDailyBillingReactiveEnergy_ImportReactive = ini.ReadString(DcuProfileObisParam, "DcuDailyBillingReactiveEnergy_ImportReactive", "0100630215FF");
                if (DcuDailyBillingReactiveEnergy_ImportReactive.Contains("."))
                    DcuDailyBillingReactiveEnergy_ImportReactive = Common.Common.OBISCode2Hex(DcuDailyBillingReactiveEnergy_ImportReactive);

                DcuDailyBillingReactiveEnergy_ExportReactive = ini.ReadString(DcuProfileObisParam, "DcuDailyBillingReactiveEnergy_ExportReactive", "0100630216FF");
                if (DcuDailyBillingReactiveEnergy_ExportReactive.Contains("."))
                    DcuDailyBillingReactiveEnergy_ExportReactive = Common.Common.OBISCode2Hex(DcuDailyBillingReactiveEnergy_ExportReactive);

                DcuDailyBillingReactiveEnergy_Reactive1 = ini.ReadString(DcuProfileObisParam, "DcuDailyBillingReactiveEnergy_Reactive1", "0100630217FF");
                if (DcuDailyBillingReactiveEnergy_Reactive1.Contains("."))
                    DcuDailyBillingReactiveEnergy_Reactive1 = Common.Common.OBISCode2Hex(DcuDailyBillingReactiveEnergy_Reactive1);

                DcuDailyBillingReactiveEnergy_Reactive2 = ini.ReadString(DcuProfileObisParam, "DcuDailyBillingReactiveEnergy_Reactive2", "0100630218FF");
                if (DcuDailyBillingReactiveEnergy_Reactive2.Contains("."))
                    DcuDailyBillingReactiveEnergy_Reactive2 = Common.Common.OBISCode2Hex(DcuDailyBillingReactiveEnergy_Reactive2);

                DcuDailyBillingReactiveEnergy_Reactive3 = ini.ReadString(DcuProfileObisParam, "DcuDailyBillingReactiveEnergy_Reactive3", "0100630219FF");
                if (DcuDailyBillingReactiveEnergy_Reactive3.Contains("."))
                    DcuDailyBillingReactiveEnergy_Reactive3 = Common.Common.OBISCode2Hex(DcuDailyBillingReactiveEnergy_Reactive3);

                DcuDailyBillingReactiveEnergy_Reactive4 = ini.ReadString(DcuProfileObisParam, "DcuDailyBillingReactiveEnergy_Reactive4", "010063021AFF");
                if (DcuDailyBillingReactiveEnergy_Reactive4.Contains("."))
                    DcuDailyBillingReactiveEnergy_Reactive4 = Common.Common.OBISCode2Hex(DcuDailyBillingReactiveEnergy_Reactive4);

                DcuDailyBillingDemandDeviation = ini.ReadString(DcuProfileObisParam, "DcuDailyBillingDemandDeviation", "010063021BFF");
                if (DcuDailyBillingDemandDeviation.Contains("."))
                    DcuDailyBillingDemandDeviation = Common.Common.OBISCode2Hex(DcuDailyBillingDemandDeviation);

                DcuDailyBillingMaximumDemand_Channel1 = ini.ReadString(DcuProfileObisParam, "DcuDailyBillingMaximumDemand_Channel1", "010063021CFF");
                if (DcuDailyBillingMaximumDemand_Channel1.Contains("."))
                    DcuDailyBillingMaximumDemand_Channel1 = Common.Common.OBISCode2Hex(DcuDailyBillingMaximumDemand_Channel1);

                DcuDailyBillingMaximumDemand_Channel2 = ini.ReadString(DcuProfileObisParam, "DcuDailyBillingMaximumDemand_Channel2", "010063021DFF");
                if (DcuDailyBillingMaximumDemand_Channel2.Contains("."))
                    DcuDailyBillingMaximumDemand_Channel2 = Common.Common.OBISCode2Hex(DcuDailyBillingMaximumDemand_Channel2);


            }
            finally
            {
                // This only drops the local reference. Nothing is caught, so a failed read or
                // conversion reaches the caller, and fields assigned before the failure keep their
                // new values.
                ini = null;
            }
        }
        #endregion
        /// <summary>
        /// Joins the two main host-name suffixes from AutoGetIpParam_Section with a dot, giving
        /// "deviceid.leva" when both defaults apply. If either stored value is empty, it throws
        /// with a message naming where the setting is changed.
        /// </summary>
        public static string GetParameter_IPhostName()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                string name1 = ini.ReadString(AutoGetIpParam_Section, "IPv6HostNameSuffix_1", "deviceid"), name2 = ini.ReadString(AutoGetIpParam_Section, "IPv6HostNameSuffix_2", "leva");

                if (string.IsNullOrEmpty(name1))
                {
                    throw new Exception("Hostname_deviceid(Main) is null.Setting Path:Option-Setting-Connect to Device");
                }
                if (string.IsNullOrEmpty(name2))
                {
                    throw new Exception("Hostname_leva(Main) is null.Setting Path:Option-Setting-Connect to Device");
                }
                return name1 + "." + name2;
            }
            finally
            {
                ini = null;
            }
        }
        /// <summary>
        /// Backup counterpart of GetParameter_IPhostName, reading the "bak" keys. Unlike the main
        /// version it never throws.
        /// </summary>
        public static string GetParameter_IPhostNameBackup()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                string name1 = ini.ReadString(AutoGetIpParam_Section, "IPv6HostNameSuffix_1bak", "deviceid"), name2 = ini.ReadString(AutoGetIpParam_Section, "IPv6HostNameSuffix_2bak", "leva");

                if (string.IsNullOrEmpty(name1))
                {
                    throw new Exception("Hostname_deviceid(Backup) is null.Setting Path:Option-Setting-Connect to Device");
                }
                if (string.IsNullOrEmpty(name2))
                {
                    throw new Exception("Hostname_leva(Backup) is null.Setting Path:Option-Setting-Connect to Device");
                }
                return name1 + "." + name2;
            }
            catch { }
            finally
            {
                ini = null;
            }

            // Reached only when something in the try threw, including the two empty-value checks
            // above, because the empty catch swallows them. Empty backup suffixes therefore fall
            // back to the default pair without any error.
            return "deviceid.leva";//缺省
        }
        #region 先根据集中器的tariff obis得到tariff num, 再通过tariff num格式化电表需要设置成的费率obis code

        /// <summary>
        /// Looks up the tariff number for a DCU tariff OBIS. The key is "TariffNum_" + obisHex in
        /// the Version section, so obisHex must match the key text exactly. A missing key or any
        /// read error gives 0.
        /// </summary>
        public static int GetTariffNumByObis(string obisHex)
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                int val = ini.ReadInteger("Version", "TariffNum_" + obisHex, 0);

                return val;
            }
            catch { }
            finally
            {
                ini = null;
            }

            return 0;
        }
        #endregion
        #endregion

        /// <summary>
        /// Resolves a device's IPv6 address from the host name deviceNo.suffix1.suffix2. It tries
        /// the main suffix pair up to three times and, if AutoGetIpParam_bUseBackup is set and
        /// nothing was found, tries the backup pair up to three times. It returns "" when
        /// AutoGetIpParam_IsDo is off.
        /// </summary>
        public static string GetIPv6Address(string deviceNo)
        {
            if (!AutoGetIpParam_IsDo) return "";

            string IPv6Address = string.Empty;
            for (int i = 0; i < 3; i++)
            {
                IPv6Address = string.Empty;

                string strHostName = string.Empty;
                // GetParameter_IPhostName runs outside the try, so an empty main suffix throws
                // straight to the caller without being logged. With the default suffixes and
                // deviceNo "123", the name is "123.deviceid.leva".
                strHostName = string.Format("{0}.{1}", deviceNo, GetParameter_IPhostName());
                try
                {
                    IPv6Address = getIPAddress(strHostName);

                }
                catch (Exception ex)
                {
                    SaveExceptionLog("GetIPv6Address(" + strHostName + ") Exception - " + ex.Message);

                    // Without a backup, any resolution error is logged and ends the method. With a
                    // backup it is only logged, and the next attempt runs.
                    if (!AutoGetIpParam_bUseBackup)
                        throw new Exception("GetIPv6Address(" + strHostName + ") Exception - " + ex.Message);
                }
                // Both null (no OS IPv6 support) and "" (no IPv6 record) count as failure and lead
                // to another attempt.
                if (!string.IsNullOrEmpty(IPv6Address)) break;
            }

            
            // The backup pair is tried only when all main attempts came back empty and a backup is
            // enabled.
            if (string.IsNullOrEmpty(IPv6Address) && AutoGetIpParam_bUseBackup)
            {
                for (int i = 0; i < 3; i++)
                {
                    IPv6Address = string.Empty;

                    string strHostName = string.Empty;
                    strHostName = string.Format("{0}.{1}", deviceNo, GetParameter_IPhostNameBackup());
                    try
                    {
                        IPv6Address = getIPAddress(strHostName);

                    }
                    catch (Exception ex)
                    {
                        SaveExceptionLog("GetIPv6Address(" + strHostName + ") Exception - " + ex.Message);
                        // In the backup loop any error is logged and rethrown, so the remaining
                        // backup attempts do not run.
                        throw new Exception("GetIPv6Address(" + strHostName + ") Exception - " + ex.Message);
                    }
                    if (!string.IsNullOrEmpty(IPv6Address)) break;
                }
            }

            // Can be null when the OS lacks IPv6 support, or empty when no attempt found an IPv6
            // address.
            return IPv6Address;
        }

        /// <summary>
        /// Reads Other/SystemTitleToLogicalDeviceName and returns "" when the key is missing or the
        /// read throws.
        /// </summary>
        public static string GetSystemTitleToLogicalDeviceNameType()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                return ini.ReadString("Other", "SystemTitleToLogicalDeviceName", "");
            }
            catch { }
            finally
            {
                ini = null;
            }

            return "";
        }

        /// <summary>
        /// Builds the request signature: the characters of timeStamp, token and user are joined and
        /// sorted by code point, then UTF-8 encoded, hashed with MD5 and written as uppercase hex.
        /// For example, "21", "ab" and "c" sort to "12abc" before hashing. The order of characters
        /// in the inputs therefore does not affect the result.
        /// </summary>
        private static string GetSignature(string timeStamp, string token, string user)
        {
            // 创建哈希算法
            System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create();
            // 从传入的参数中获得单个字符串
            string signature = new string(
                    (timeStamp + token + user).OrderBy(c => c).ToArray()
                );
            // 将单个字符串转化为字节数组
            byte[] data = Encoding.UTF8.GetBytes(signature);
            // 获得加密后的字节流
            byte[] hash = md5.ComputeHash(data);

            StringBuilder strBuilder = new StringBuilder();
            foreach (byte b in hash)
            {
                // X2 writes each of the 16 hash bytes as two hex digits, giving a 32-character
                // result.
                strBuilder.Append(b.ToString("X2"));
            }
            return strBuilder.ToString().ToUpper();
        }
        /// <summary>
        /// Fetches a token for user from the token endpoint at addr (host:port) over plain HTTP and
        /// returns the whole response body, decoded as UTF-8, as the token text.
        /// </summary>
        private static string GetKpayToken_ByWebKPay(string addr, string user)
        {
            try
            {
                System.Net.WebClient wc = new System.Net.WebClient();
                // Sends the current Windows credentials with the token request.
                wc.Credentials = System.Net.CredentialCache.DefaultCredentials;
                string url = string.Format("http://{0}/KPTariffApi/GetToken?user={1}", addr, user);
                byte[] resByte = wc.DownloadData(url);
                return System.Text.Encoding.UTF8.GetString(resByte);
            }
            catch (System.Net.WebException webEx)
            {
                throw webEx;
            }
        }

        /// <summary>
        /// GETs url with the four authentication headers (user, timestamp, token, signature) and
        /// returns the body as UTF-8 text. Each call fetches a new token first, so every data
        /// request costs two HTTP round trips.
        /// </summary>
        public static string GetKpayApiData(string url, string addr)
        {
            System.Net.WebClient wc = new System.Net.WebClient();

            string user = userman.UserName;
            // The timestamp is local time in ticks, as decimal text. The same value goes into the
            // header and into the signature, and the server side can only match them if both use
            // this one value.
            string timeStamp = DateTime.Now.Ticks.ToString();

            // The token must be fetched before the headers are built, because it is part of the
            // signature. Errors from this call reach the caller.
            string _tokenA = GetKpayToken_ByWebKPay(addr, user);

            wc.Headers.Add("user", user);
            wc.Headers.Add("timestamp", timeStamp);
            wc.Headers.Add("token", _tokenA);
            wc.Headers.Add("signature", Global.GetSignature(timeStamp, _tokenA, user));

            // The data request goes to url exactly as given. addr is used only for the token.
            byte[] resByte = wc.DownloadData(url);
            string resJson = System.Text.Encoding.UTF8.GetString(resByte);

            return resJson;
        }
        /// <summary>
        /// Gets the FEP address for DeviceNo from the HTTP service, opens the socket on the
        /// reported port plus one and then on the port minus one, sets the DLMS addressing for the
        /// device and returns the result of DeviceConnect. It throws if no FEP address is found or
        /// neither port connects.
        /// </summary>
        internal static ConnectResult ConnectByIECmanyFEPs(DLMSOperator dlmsOper, string DeviceNo)
        {
            try
            {
                string fepIP = "";
                string fepPort = "";
                EN_DeviceType DeviceType = EN_DeviceType.dt_Concentrator;
                ushort SapId = 1;
                if (!GetFepIpPort_ByIECmanyFEPs(DeviceNo, ref fepIP, ref fepPort, ref DeviceType, ref SapId))
                {
                    throw new Exception("Get Fep IP,Port error by Interface-FepOnlineDevices(DeviceNo=" + DeviceNo + ")");
                }
                // For example, "4059" is tried as "4060" first and then as "4058" below. A
                // non-numeric or out-of-range port makes Convert.ToUInt16 throw before any connect
                // attempt.
                string fepPort_Plus = (Convert.ToUInt16(fepPort) + 1).ToString();
                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress = fepIP;
                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpPort = fepPort_Plus;
                if (dlmsOper.ConnectServer(connectkey) != ConnectResult.ConnectOk)
                {
                    string fepPort_Reduce = (Convert.ToUInt16(fepPort) - 1).ToString();
                    dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress = fepIP;
                    dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpPort = fepPort_Reduce;
                    if (dlmsOper.ConnectServer(connectkey) != ConnectResult.ConnectOk)
                    {
                        throw new Exception("Connect to FEP failed(DeviceNo=" + DeviceNo + ",FepIP=" + fepIP + ",FepPort=" + fepPort_Plus + "or" + fepPort_Reduce + "FepPort_Decrease)");
                    }
                }
                // Addressing is set only after the socket connect succeeds and before
                // DeviceConnect, which uses it. SapId is always 1 and DeviceType always
                // dt_Concentrator here, because GetFepIpPort_ByIECmanyFEPs resets them and never
                // changes them.
                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = Global.GetClientMacAddr(DeviceType);
                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.DestinedAddr = SapId;
                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.CommunicationDeviceAddress = DeviceNo;
                return dlmsOper.DeviceConnect();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the service IP and port from the ByIECmanyFEPs section, queries the device-status
        /// endpoint for DeviceNo and fills FepIP and FepPort from the reply. It returns true on
        /// success, and every failure throws instead of returning false.
        /// </summary>
        internal static bool GetFepIpPort_ByIECmanyFEPs(string DeviceNo, ref string FepIP, ref string FepPort, ref EN_DeviceType DeviceType, ref ushort SapId)
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                string addrIp = ini.ReadString(Global.ByIECmanyFEPs, "ByIECmanyFEPs_IP", "");
                string addrPort = ini.ReadString(Global.ByIECmanyFEPs, "ByIECmanyFEPs_Port", "");
                // Outputs are reset before any check, so a thrown exception leaves them cleared
                // rather than holding the caller's old values.
                FepIP = "";
                FepPort = "";
                DeviceType = EN_DeviceType.dt_Concentrator;
                SapId = 1;
                if (string.IsNullOrEmpty(addrIp.Trim()))
                {
                    throw new Exception("Please Fill IEC IP(By IECmany FEPs) in Option-Setting");
                }
                if (string.IsNullOrEmpty(addrPort.Trim()))
                {
                    throw new Exception("Please Fill IEC Port(By IECmany FEPs) in Option-Setting");
                }
                // The same host:port serves both the token request (addr) and the status query
                // (url), which passes DeviceNo as dcuNo.
                string addr = addrIp + ":" + addrPort;
                string url = string.Format("http://{0}:{1}/api/rose-service/smartSet/device/status?dcuNo={2}", addrIp, addrPort, DeviceNo);

                string resJson = GetKpayApiData(url, addr);
                Global.SaveLog(resJson);
                ImportMeterKeyPage.HesResult hesRes = Newtonsoft.Json.JsonConvert.DeserializeObject<ImportMeterKeyPage.HesResult>(resJson);
                // Any reply code other than 200 throws, with the service's Describe text in the
                // message.
                if (hesRes.Code != 200)
                {
                    throw new Exception("Get fep and ip error:" + hesRes.Describe);
                }

                // Data is turned back into JSON text with ToString and parsed a second time into
                // GetFEPData.
                ImportMeterKeyPage.GetFEPData gfd = Newtonsoft.Json.JsonConvert.DeserializeObject<ImportMeterKeyPage.GetFEPData>(hesRes.Data.ToString());

                FepIP = gfd.FepIp;
                FepPort = gfd.FepPort;
                Global.SaveLog("FepIP:" + FepIP);
                Global.SaveLog("FepPort:" + FepPort);

                if (string.IsNullOrEmpty(FepIP.Trim()))
                {
                    throw new Exception("Get Fep IP is null by Interface-FepOnlineDevices(DeviceNo=" + DeviceNo + ")");
                }
                if (string.IsNullOrEmpty(FepPort.Trim()))
                {
                    throw new Exception("Get Fep Port is null by Interface-FepOnlineDevices(DeviceNo=" + DeviceNo + ")");
                }
                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                ini = null;
            }
        }

        #region ini config
        /// <summary>
        /// Reads one string from the config INI and returns defaultVal when the key is missing.
        /// Read errors reach the caller.
        /// </summary>
        public static string GetStringFromIni(string sect, string ident, string defaultVal = "")
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                return ini.ReadString(sect, ident, defaultVal);
            }
            finally
            {
                ini = null;
            }
        }
        /// <summary>
        /// Writes one string to the config INI. Since readers open a new IniFile on each call,
        /// later reads see this value.
        /// </summary>
        public static void SaveStringToConfigIni(string sect, string ident, string val)
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                ini.WriteString(sect, ident, val);
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// Number of time-of-day entries per day tariff, 8 when the key is missing. Read errors
        /// reach the caller.
        /// </summary>
        public static int Get_FormInitParam_DayTariffTODnum()
        {
            BLL.IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                return ini.ReadInteger("FormInitParam", "DayTariffTODnum", 8);
            }
            finally
            {
                ini = null;
            }
        }

        /// <summary>
        /// Reads FormInitParam/DayTariffChangeTime, true when the key is missing.
        /// </summary>
        public static bool Get_FormInitParam_DayTariffChangeTime()
        {
            BLL.IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                return ini.ReadBool("FormInitParam", "DayTariffChangeTime", true);
            }
            finally
            {
                ini = null;
            }
        }
        /// <summary>
        /// Reads FormInitParam/IsShowOptionMeterKey, true when the key is missing.
        /// </summary>
        public static bool GetIsShowOptionMeterKey()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                return ini.ReadBool("FormInitParam", "IsShowOptionMeterKey", true);
            }
            finally
            {
                ini = null;
            }
        }
        #endregion
    }
}
