using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Forms.Opal;

namespace SmartSet
{
    /// <summary>
    /// The settings and helpers that Global's readers use: PopulateProjectType, InitMainFormConfig,
    /// PopulateFrameCounter and the main forms fill them from the ini files and the login.
    /// </summary>
    public partial class Global
    {
        #region ini sections
        public const string DriverBySec = "DriverBy";
        public const string DriverByDiscoverMeterSec = "DriverByDiscoverMeter";
        public const string EthernetSec = "Ethernet";
        public const string SecuritySetupSec = "SecuritySetup";
        public const string ModemSec = "Modem";
        public const string TCPIPSec = "TCPIP";
        public const string ByIECmanyFEPs = "ByIECmanyFEPs";
        public const string CommProfileType = "CommProfileType";
        public const string DcuProfileObisParam = "DcuProfileObisParam";
        /// <summary>
        /// Key of the serial port number in the DriverBy section, named as in ComPortParams.
        /// </summary>
        public const string ComPortIdent = "ComPortNumber";
        public static string AutoGetIpParam_Section;
        #endregion

        #region project and version (PopulateProjectType, InitMainFormConfig)
        public static string ProjectVersion;
        public static EN_MeterSubType meterSubType;
        public static int iToolType;
        public static bool IsShowChooseMainForm;
        public static int MainFormType;
        public static bool IsShowChooseNBIoTForm;
        public static bool IsShowChooseSpPPForm;
        public static bool IsShowCoummunicationLog;
        public static string ChargePerUnit;
        public static bool IsNeedDlmsDisconnect;
        public static bool IsUseGbtInPublicConnWhenGbtConn;
        public static bool IsNeedDlmsDisconnectInPublicConn;
        public static string LoadProfileReadbyRangeTotalTime_StartTime;
        public static string LoadProfileReadbyRangeTotalTime_EndTime;
        public static bool IsDisconnectControlMethodRemoveOutputstate;
        public static bool IsCetus02CustomTransfer;
        public static bool IsKeyPlaintext;
        public static bool UseOtherDefaultKey;
        public static bool IsRoseVersion;
        public static bool IsRoseVersion_UTEModem;
        public static bool IsRoseVersion_Custom;
        public static bool IsRoseVersion_Rose02;
        public static bool IsRoseVersion_CustomOnlySetMAC;
        public static bool IsRoseVersion_DcuUpgrade;
        public static string strDefaultLoginUser;
        public static bool HideSmartSetDB;
        public static bool IsDeerVersion;
        public static bool IsIvyVersion;
        public static bool IsDolphinVersion;
        public static bool IsDolphinFCCVersion;
        public static bool IsBeryl06Version;
        public static bool IsBeryl06VersionOnSite;
        public static bool IsOpalVersion;
        public static bool IsSMR5Version;
        public static bool IsCuskVersion;
        public static bool IsMars02Version;
        public static bool IsCetus02Version;
        public static bool IsCetus02BEVVersion;
        public static bool IsCetus02ETSVersion;
        public static bool IsCetus02VersionCustom;
        public static bool IsCetus02NoABC;
        public static bool IsCetus05Version;
        public static bool IsAbeleVersion;
        public static bool IsAbeleVersionSpecialOption;
        public static bool IsIvoryVersion;
        public static bool IsCusk01KeypadVersion;
        public static bool IsCamelDcuTestVersion;
        public static bool IsCusk01DINRailVersion;
        public static bool IsCamelSuperClient;
        /// <summary>
        /// The simple edition: no file or setting names it, so it stays off (the full edition).
        /// </summary>
        public static bool isSimpleVersion;
        public static EN_CamelMeterType CamelMeterType;
        public static EN_IvoryType ivoryType;
        public static EN_PrepayMode prepayMode;
        public static EN_TigerMeterType TigerMeterType;
        public static string productCode;
        public static bool IsLicense;
        public static bool IsLicInID;
        public static string LicGuid;
        public static DateTime UnLicEndDate;
        #endregion

        #region connection
        public static EN_CommType commType;
        public static EN_ConnectType connectType;
        public static ConnectResult _connected;
        public static bool bDedicatedKey;
        public static bool bGeneral_block_transfer;
        public static bool bPreEstablished;
        public static bool bPreEstablished_WithHdlcConn;
        public static bool bGbtAfterAARQ;
        public static bool bGeneralProtectionAfterAARQ;
        public static bool bOption_HLS67_GeneralProtection;
        public static GeneralProtection GeneralProtectionType;
        public static bool IsGeneralSigning;
        public static bool IsShowENCS;
        public static bool IsSetByENCS;
        public static int SecuritySuiteId;
        public static string CallingAeQualifier;
        public static bool isSecuritySetupVersion0;
        public static bool IsPublicConnFirst;
        public static bool IsPublicHideOther;
        public static bool IsAutoConnDiscFEP;
        public static bool IsAutoConnDiscDCU;
        public static bool IsNotCheckRespond;
        public static bool bWriteDlmsLog;
        public static bool bShowSetGbtPduSize;
        public static int GbtPduSize;
        public static int gModemActived;
        public static bool AutoGetIpParam_IsShow;
        public static bool AutoGetIpParam_IsDo;
        public static bool AutoGetIpParam_bUseBackup;
        public static string AutoGetIpParam_DefaultPort;
        public static bool IsGetClientMacAddrFromDBUser;
        public static ushort MeterPublicMacAddr;
        public static ushort MeterLLSMacAddr;
        public static ushort MeterHLSMacAddr;
        public static ushort MeterUpgradeFwMacAddr;
        public static ushort DcuPublicMacAddr;
        public static ushort DcuLLSMacAddr;
        public static ushort DcuHLSMacAddr;
        public static ushort DcuUpgradeFwMacAddr;
        public static ushort CmPublicMacAddr;
        public static ushort CmLLSMacAddr;
        public static ushort CmHLSMacAddr;
        public static ushort CmUpgradeFwMacAddr;
        public static AutoResetEvent autoResetEvent = new AutoResetEvent(false);
        /// <summary>
        /// Invoke id and priority of the requests built from XML, as the Get and Set builders send it.
        /// </summary>
        public static string InvokeIdAndPriority = "C1";
        #endregion

        #region keys and frame counter
        public static string sAKey;
        public static string sBKey;
        public static string sEKey;
        public static string sKEK;
        public static string sLlsKey;
        public static string sHlsGlobalKey;
        public static string sHlsUnicastKey;
        public static string sUpgradeKey;
        public static string UseOtherDefaultKey_AKey;
        public static string UseOtherDefaultKey_EKey;
        public static string UseOtherDefaultKey_HLS;
        public static string A_SaveTransfer_WrapKey1;
        public static string A_SaveTransfer_WrapKey2;
        public static string B_SaveTransfer_WrapKey2;
        public static string C_SaveTransfer_WrapKey2;
        /// <summary>
        /// The value a status-word bit starts at before it is read: clear ('0'; '1' is set).
        /// </summary>
        public static char C_Default = '0';
        public static int MaxLength_HlsKey;
        public static int KeySetSubfield;
        public static bool IsGetMeterKeysFromHes;
        public static bool IsNeedSaveToDBWhenSetKeyToMeter;
        public static Dictionary<string, string> Keylable_TransportKey_dic = new Dictionary<string, string>();
        public static bool bShowSetFrameCounter;
        public static bool bLoadFrameCounterByMeterUser;
        public static bool IsActionFrameCounter;
        public static bool bReadFrameCounterWhenPublicConn;
        public static uint FrameCounter;
        public static string FrameCounterText;
        public static string FrameCounterDeviceNo_CurrentConnect;
        public static string FrameCounterDeviceNo_CurrentSelect;
        public static bool IsBinFileEncrypted;
        #endregion

        #region profiles, billing and tariffs
        public static bool IsReadProfile;
        public static int CapObjIndex;
        public static bool IsAllClassAttribute;
        public static bool IsInitColumnsByItems;
        public static bool IsDevicationClockStatusReadOnly;
        public static bool bDealCaptureObjsInCaptureObj;
        public static bool bProfileClockStatus;
        public static bool bProfileClockDeviation;
        public static bool bProfileReadByTimeDetail;
        public static bool bProfileReadBySelectObjs;
        public static bool bProfilebyRangeCustomCaptureObject;
        public static bool bProfileShowValueWithScalerUnit;
        public static bool isCamelLoadProfileSpecial;
        public static bool isCamelPrisaVexLoadProfileSpecial;
        public static int tariffnum;
        public static int DemandTariffNum;
        public static int DiBTotalTariffNum = 13;
        public static int IndiaTotalTariffNum = 9;
        public static int DiBBillingDataCaptureObjCount;
        /// <summary>
        /// The class rows of the billing tables (A, +A, -A ...), set apart from the period rows.
        /// </summary>
        public static Color BillClassColor = Color.LightBlue;
        /// <summary>
        /// The year a count of seconds (format "st") starts at, as the program's other time counts (2000).
        /// </summary>
        public static int SecondToDateTime_YearStart = 2000;
        public static bool IsShowDcuBillingDirect;
        public static bool IsLoadDcuConfigByXML;
        public static bool IsVisiableDcuConfigByXML;
        /// <summary>
        /// The name of DCU communication type 7, as the archive form's designer names it.
        /// </summary>
        public static string DcuCommTypeDesc_7 = "RF_OAK3";
        public static string DcuLoadProfile;
        public static string DcuDailyBillingActiveEnergy_Active;
        public static string DcuDailyBillingActiveEnergy_ImportActive;
        public static string DcuDailyBillingActiveEnergy_ExportActive;
        public static string DcuDailyBillingReactiveEnergy_ImportReactive;
        public static string DcuDailyBillingReactiveEnergy_ExportReactive;
        public static string DcuDailyBillingReactiveEnergy_Reactive1;
        public static string DcuDailyBillingReactiveEnergy_Reactive2;
        public static string DcuDailyBillingReactiveEnergy_Reactive3;
        public static string DcuDailyBillingReactiveEnergy_Reactive4;
        public static string DcuDailyBillingApparentEnergy_ImportS;
        public static string DcuDailyBillingApparentEnergy_ExportS;
        public static string DcuDailyBillingMaximumDemand_Channel1;
        public static string DcuDailyBillingMaximumDemand_Channel2;
        public static string DcuDailyBillingDemandDeviation;
        public static string DcuMonthlyBillingActiveEnergy_Active;
        public static string DcuMonthlyBillingActiveEnergy_ImportActive;
        public static string DcuMonthlyBillingActiveEnergy_ExportActive;
        public static string DcuMonthlyBillingReactiveEnergy_ImportReactive;
        public static string DcuMonthlyBillingReactiveEnergy_ExportReactive;
        public static string DcuMonthlyBillingReactiveEnergy_Reactive1;
        public static string DcuMonthlyBillingReactiveEnergy_Reactive2;
        public static string DcuMonthlyBillingReactiveEnergy_Reactive3;
        public static string DcuMonthlyBillingReactiveEnergy_Reactive4;
        public static string DcuMonthlyBillingApparentEnergy_ImportS;
        public static string DcuMonthlyBillingApparentEnergy_ExportS;
        public static string DcuMonthlyBillingMaximumDemand_Channel1;
        public static string DcuMonthlyBillingMaximumDemand_Channel2;
        public static string DcuMonthlyBillingDemandDeviation;
        #endregion

        #region files, language and interface
        public static string XMLFunctionListsFilePath;
        public static string XMLFunctionListsFilePathDCU;
        public static string mars_xml_path;
        public static string PduLogPathFileName;
        public static bool IsUseLanguage;
        public static string LanguageType;
        public static bool LanguageXml;
        public static string[] LanguageList;
        public static Language.LanguageClass myLanguageClass;
        /// <summary>
        /// The order CustomDateTimeToString writes a meter time in, shown beside it.
        /// </summary>
        public static string dateymd = "yyyy/mm/dd hh:mm:ss";
        public static string datedmy = "dd/mm/yyyy hh:mm:ss";
        /// <summary>
        /// Sections of the program's .config whose children make the configure, read and command
        /// trees (ConfigForm, MeterRead, MeterAllForm).
        /// </summary>
        public const string Sys_Config = "Config";
        public const string Sys_Read = "Read";
        public const string Sys_Command = "Command";
        public static string LoginName;
        public static string DeviceNo;
        public static List<AccessRight.FunctionClass> functionList;
        public static MeterClass meterFromXml;
        public static Dictionary<object, object> GlobalDictionary;
        public static bool DBModify;
        public static bool IsSaveWhenOpen;
        public static bool IsSetUserTreeNodesItemClickAdd;
        public static bool CamelNextFormNow;
        public static bool CamelNextFormNowWithError;
        public static bool bCGIOptionForm;
        public static bool bRefreshDevices;
        public static bool bShowConfigTreeViewHelp;
        public static bool bShowConfigTreeViewSearch;
        public static int RefreshInterval;
        #endregion

        public static string OBISCode2Hex(string OBISCodeNumber)
        {
            return SmartSet.Common.Common.OBISCode2Hex(OBISCodeNumber);
        }

        public static string Hex2OBISCode(string HexCode)
        {
            return SmartSet.Common.Common.Hex2OBISCode(HexCode);
        }

        /// <summary>
        /// True for a logical name of six decimal parts from 0 to 255, separated as
        /// Common.OBISCode2Hex accepts them ('.', '-' or ':'), e.g. "0.0.10.0.100.255".
        /// </summary>
        public static bool CheckOBISFormat(string obis)
        {
            string[] parts = obis.Replace(" ", "").Replace("-", ".").Replace(":", ".").Split('.');
            if (parts.Length != 6)
                return false;
            foreach (string part in parts)
            {
                byte b;
                if (!byte.TryParse(part, System.Globalization.NumberStyles.None, null, out b))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Pushes the communication settings of config.ini into the operator's DLMS layer.
        /// </summary>
        public static void PopulateParam(DLMSOperator dlmsOper)
        {
            new ParamsGet().GetAllCommunicationParams(dlmsOper.GetClassDLMS);
            PopulateCommProfile(new IniFile(AppDomain.CurrentDomain.BaseDirectory + "config.ini"), dlmsOper);
        }

        /// <summary>
        /// The GPRS-family link that the option form saves (where config.ini has no CommProfileType
        /// section, commType stays the serial port): CommProfileType/Value picks the serial
        /// port (0 with IEC opening, 1 direct HDLC), the front-end server over TCP/IP (2), the
        /// network (3) or IEC through several FEPs (4); the TCPIP section holds the server's address,
        /// the master address and password the link logs in with, and the device refresh.
        /// </summary>
        public static void PopulateCommProfile(IniFile inifile, DLMSOperator dlmsOper)
        {
            int profile = inifile.ReadInteger(CommProfileType, "Value", 2);
            if (inifile.IsExistsSection(CommProfileType))
                commType = profile <= 1 ? EN_CommType.ct_Comport : profile == 2 ? EN_CommType.ct_GPRS
                         : profile == 3 ? EN_CommType.ct_Ethernet : EN_CommType.ct_ByIECmanyFEPs;
            bRefreshDevices = inifile.ReadBool(TCPIPSec, "RefreshDevices", false);
            RefreshInterval = Math.Max(1, inifile.ReadInteger(TCPIPSec, "RefreshInterval", 30));
            if (dlmsOper != null && commType == EN_CommType.ct_GPRS)
            {
                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress = inifile.ReadString(TCPIPSec, "ServerIpAddress", "127.0.0.1");
                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpPort = inifile.ReadString(TCPIPSec, "ServerIpPort", "4059");
                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ResponseTimeout = inifile.ReadInteger(TCPIPSec, "ResponseTimeout", 20000);
                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.MasterAddress = (byte)inifile.ReadInteger(TCPIPSec, "MasterAddress", 1);
                dlmsOper.GetClassDLMS.communicationParameters.GprsParam.MasterPassword = inifile.ReadString(TCPIPSec, "MasterPassword", "111111");
            }
        }

        /// <summary>
        /// Client addresses per user level, from the MacAddress section; each key is named as its
        /// field, and an absent key gives the public client address 16.
        /// </summary>
        public static void PopulateMacAddr(IniFile inifile)
        {
            MeterPublicMacAddr = (ushort)inifile.ReadInteger("MacAddress", "MeterPublicMacAddr", 16);
            MeterLLSMacAddr = (ushort)inifile.ReadInteger("MacAddress", "MeterLLSMacAddr", 16);
            MeterHLSMacAddr = (ushort)inifile.ReadInteger("MacAddress", "MeterHLSMacAddr", 16);
            MeterUpgradeFwMacAddr = (ushort)inifile.ReadInteger("MacAddress", "MeterUpgradeFwMacAddr", 16);
            DcuPublicMacAddr = (ushort)inifile.ReadInteger("MacAddress", "DcuPublicMacAddr", 16);
            DcuLLSMacAddr = (ushort)inifile.ReadInteger("MacAddress", "DcuLLSMacAddr", 16);
            DcuHLSMacAddr = (ushort)inifile.ReadInteger("MacAddress", "DcuHLSMacAddr", 16);
            DcuUpgradeFwMacAddr = (ushort)inifile.ReadInteger("MacAddress", "DcuUpgradeFwMacAddr", 16);
            CmPublicMacAddr = (ushort)inifile.ReadInteger("MacAddress", "CmPublicMacAddr", 16);
            CmLLSMacAddr = (ushort)inifile.ReadInteger("MacAddress", "CmLLSMacAddr", 16);
            CmHLSMacAddr = (ushort)inifile.ReadInteger("MacAddress", "CmHLSMacAddr", 16);
            CmUpgradeFwMacAddr = (ushort)inifile.ReadInteger("MacAddress", "CmUpgradeFwMacAddr", 16);
        }

        /// <summary>
        /// Meter default keys from the DefaultKey section, stored encrypted like the DCU keys in
        /// DCUDefaultKey; each key is named as its field, and an absent key leaves the field as it
        /// is.
        /// </summary>
        public static void PopulateDefaultKey(IniFile inifile)
        {
            sKEK = ReadDefaultKey(inifile, "sKEK", sKEK);
            sLlsKey = ReadDefaultKey(inifile, "sLlsKey", sLlsKey);
            sHlsUnicastKey = ReadDefaultKey(inifile, "sHlsUnicastKey", sHlsUnicastKey);
            sHlsGlobalKey = ReadDefaultKey(inifile, "sHlsGlobalKey", sHlsGlobalKey);
            sEKey = ReadDefaultKey(inifile, "sEKey", sEKey);
            sAKey = ReadDefaultKey(inifile, "sAKey", sAKey);
            sBKey = ReadDefaultKey(inifile, "sBKey", sBKey);
            sUpgradeKey = ReadDefaultKey(inifile, "sUpgradeKey", sUpgradeKey);
        }

        /// <summary>
        /// The DCU default keys in DCUDefaultKey are named this prefix and the key's number, 0 to 7.
        /// </summary>
        public static string GetDefaultKeyPrefix()
        {
            return "skeybox";
        }

        /// <summary>
        /// The phase an S-FSK PLC meter (communication type 4) sits on, from characters 6-7 of its
        /// communication address, between the Delta and Repeater fields that GetCommAttrDiscription
        /// shows; other links have none.
        /// </summary>
        static internal string GetPhaseDiscription(string commAttr, byte commType)
        {
            if (commType != 0x04 || commAttr == null || commAttr.Length < 8)
                return "";
            string phase = commAttr.Substring(6, 2);
            switch (Convert.ToByte(phase))
            {
                case 0x01: return "L1";
                case 0x02: return "L2";
                case 0x03: return "L3";
                default: return phase;
            }
        }

        private static string ReadDefaultKey(IniFile inifile, string name, string current)
        {
            if (!inifile.ValueExists("DefaultKey", name))
                return current;
            return EncryDecryLib.EncryDecry.AES128Decrypt(inifile.ReadString("DefaultKey", name, ""));
        }

        /// <summary>
        /// Reads one attribute with a GetRequest built from the XML form and returns the children
        /// of the reply's Data element. The shared data object gets its class back afterwards (as
        /// DLMSService's Read and Set give it), so the data objects read after it keep class 1.
        /// </summary>
        public static XmlNodeList Read_GetXmlNodeList_BySendXML(DLMSOperator dlmsOper, string obis, int classId, int attrId)
        {
            Melsazo.DLMS.ClassData classData = dlmsOper.GetClassDLMS._classDLMS.ClassData;
            ushort previous = classData.ClassID;
            try
            {
                classData.ClassID = (ushort)classId;
                classData.OBISCode = obis;
                classData.AttributeID = (byte)attrId;
                return classData.Read_GetXmlNodeList_BySendXML();
            }
            finally
            {
                classData.ClassID = previous;
            }
        }

        /// <summary>
        /// Writes data (an element of xmldoc) to one attribute with a SetRequest; the shared data
        /// object gets its class back afterwards, as above.
        /// </summary>
        public static bool Set_DirectlySendAndRecvXml(XmlDocument xmldoc, DLMSOperator dlmsOper, string obis, int classId, int attrId, XmlElement data)
        {
            Melsazo.DLMS.ClassData classData = dlmsOper.GetClassDLMS._classDLMS.ClassData;
            ushort previous = classData.ClassID;
            try
            {
                classData.ClassID = (ushort)classId;
                classData.OBISCode = obis;
                classData.AttributeID = (byte)attrId;
                return classData.Set_DirectlySendAndRecvXml(xmldoc, data);
            }
            finally
            {
                classData.ClassID = previous;
            }
        }

        /// <summary>
        /// The register type named by a DATATYPE text: the part before any '%' (which GetStrFormat
        /// reads) is a RegisterType member name, in any case; an unknown name gives Undefined.
        /// </summary>
        public static RegisterType GetDateType(string DataType)
        {
            int end = DataType.IndexOf('%');
            string name = (end > -1 ? DataType.Substring(0, end) : DataType).Trim();
            RegisterType type;
            if (Enum.TryParse(name, true, out type))
                return type;
            return RegisterType.Undefined;
        }

        /// <summary>
        /// Reads a RIGHTS element: one child per attribute (ATTR) or method (METHOD), with its id
        /// in the Id attribute, its right in Right by the first letter as for RIGHT (R, S, V, A;
        /// anything else gives ST_All) and an optional Special, e.g.
        /// &lt;RIGHTS&gt;&lt;ATTR Id="2" Right="R"/&gt;&lt;METHOD Id="1" Right="S"/&gt;&lt;/RIGHTS&gt;.
        /// </summary>
        internal static List<RightInfo> ParseXmlOfRights(XmlNode node)
        {
            List<RightInfo> lstRight = new List<RightInfo>();
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType != XmlNodeType.Element)
                    continue;
                RightInfo right = new RightInfo();
                right.Type = child.Name.ToUpper() == "METHOD" ? en_AttrMethod.en_Method : en_AttrMethod.en_Attribute;
                right.Id = Convert.ToInt32(child.Attributes["Id"].Value);
                string strRight = child.Attributes["Right"] == null ? "" : child.Attributes["Right"].Value.Trim().ToUpper();
                switch (strRight.Length > 0 ? strRight.Substring(0, 1) : "")
                {
                    case "R": right.Right = EN_ShowType.ST_Read; break;
                    case "S": right.Right = EN_ShowType.ST_Set; break;
                    case "V": right.Right = EN_ShowType.ST_View; break;
                    default: right.Right = EN_ShowType.ST_All; break;
                }
                right.Special = child.Attributes["Special"] == null ? null : child.Attributes["Special"].Value;
                lstRight.Add(right);
            }
            return lstRight;
        }

        /// <summary>
        /// Reads a list of choices: one element per choice, its number in the Value attribute and
        /// its text as content, e.g. &lt;Item Value="1"&gt;Active energy&lt;/Item&gt;.
        /// </summary>
        internal static List<OptionValueInfo> ParseXmlOfOptionValues(XmlNode node)
        {
            List<OptionValueInfo> list = new List<OptionValueInfo>();
            foreach (KeyValuePair<int, string> item in ParseXmlOfEnumItems(node))
            {
                list.Add(new OptionValueInfo { Value = item.Key, Desc = item.Value });
            }
            return list;
        }

        /// <summary>
        /// Reads an ENUMITEMS element in the form that ParseXmlOfOptionValues reads.
        /// </summary>
        internal static List<KeyValuePair<int, string>> ParseXmlOfEnumItems(XmlNode node)
        {
            List<KeyValuePair<int, string>> list = new List<KeyValuePair<int, string>>();
            foreach (XmlNode child in node.ChildNodes)
            {
                if (child.NodeType == XmlNodeType.Element)
                    list.Add(new KeyValuePair<int, string>(Convert.ToInt32(child.Attributes["Value"].Value), child.InnerText.Trim()));
            }
            return list;
        }

        /// <summary>
        /// Reads a function element as the five-argument ParseXml does (but for its DATATYPE), and
        /// also its RIGHTS, its per-attribute DATATYPES (ATTR children with Id and DataType, the DATATYPE text) and
        /// ISSHOWSAVETOBINFILE.
        /// </summary>
        internal static void ParseXml(string xmlValue, ref string obis, ref ushort classid, ref byte attrindex, ref List<RightInfo> lstRight, ref List<AttributeDataTypeInfo> lstAttrDataType, ref bool bShowSaveToBin)
        {
            RegisterType datatype = RegisterType.Undefined;
            ParseXml(xmlValue, ref obis, ref classid, ref attrindex, ref datatype);
            foreach (XmlNode node in FunctionElements(xmlValue))
            {
                switch (node.Name.ToUpper())
                {
                    case "RIGHTS":
                        lstRight = ParseXmlOfRights(node);
                        break;
                    case "DATATYPES":
                        lstAttrDataType = new List<AttributeDataTypeInfo>();
                        foreach (XmlNode child in node.ChildNodes)
                        {
                            if (child.NodeType != XmlNodeType.Element)
                                continue;
                            string dataType = child.Attributes["DataType"].Value;
                            lstAttrDataType.Add(new AttributeDataTypeInfo
                            {
                                AttrId = Convert.ToInt32(child.Attributes["Id"].Value),
                                DataType = GetDateType(dataType),
                                ParseClass = GetParseClass(GetStrFormat(dataType))
                            });
                        }
                        break;
                    case "ISSHOWSAVETOBINFILE":
                        bShowSaveToBin = GetBoolValueFromXml(node.InnerText);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads a function element as the five-argument ParseXml does, and also its NAME and
        /// RIGHTS.
        /// </summary>
        internal static void ParseXml(string xmlValue, ref string obis, ref ushort classid, ref byte attrindex, ref RegisterType datatype, ref string name, ref List<RightInfo> lstRight)
        {
            ParseXml(xmlValue, ref obis, ref classid, ref attrindex, ref datatype);
            foreach (XmlNode node in FunctionElements(xmlValue))
            {
                switch (node.Name.ToUpper())
                {
                    case "NAME":
                        name = node.InnerText;
                        break;
                    case "RIGHTS":
                        lstRight = ParseXmlOfRights(node);
                        break;
                }
            }
        }

        /// <summary>
        /// Reads OBIS, CLASSID, ATTRIBUTEID, DATATYPE (its register type and the parser its
        /// format names) and RIGHTS; what the element lacks comes out empty, 0 or null.
        /// </summary>
        internal static void ParseXml(string xmlValue, out string obis, out ushort classid, out byte attrindex, out RegisterType datatype, out IParse parse, out List<RightInfo> lstRight)
        {
            obis = "";
            classid = 0;
            attrindex = 0;
            datatype = RegisterType.Undefined;
            parse = null;
            lstRight = null;
            ParseXml(xmlValue, ref obis, ref classid, ref attrindex, ref datatype);
            foreach (XmlNode node in FunctionElements(xmlValue))
            {
                switch (node.Name.ToUpper())
                {
                    case "DATATYPE":
                        parse = GetParseClass(GetStrFormat(node.InnerText));
                        break;
                    case "RIGHTS":
                        lstRight = ParseXmlOfRights(node);
                        break;
                }
            }
        }

        /// <summary>
        /// The settings of a function element: the children of the root's first child, as the
        /// five-argument ParseXml reads them.
        /// </summary>
        private static XmlNodeList FunctionElements(string xmlValue)
        {
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            doc.LoadXml(xmlValue);
            return doc.DocumentElement.FirstChild.ChildNodes;
        }

        /// <summary>
        /// Marks a function form as embedded, so it shows inside its host and not as a window of
        /// its own.
        /// </summary>
        internal static void SetChildForm(BasicForm form)
        {
            if (form != null && !form.IsDisposed)
            {
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
            }
        }

        /// <summary>
        /// Adds childform as a new tab page titled title on parentform, creating the parent's tab
        /// control with its first child. The child takes the parent's show type and hands its
        /// callbacks on to the parent's as they stand when called: the hosts give the parent its
        /// callbacks (SetForm) after adding its pages. Returns the number of tabs, 0 when either
        /// form is null.
        /// </summary>
        internal static int AddChildToParentForm(BasicForm childform, BasicForm parentform, string title)
        {
            if (null == childform || null == parentform)
                return 0;

            TabControl tabControl = FindTabControlInForm(parentform);
            if (tabControl == null)
            {
                tabControl = new TabControl();
                tabControl.Dock = DockStyle.Fill;
                parentform.Controls.Add(tabControl);
            }
            TabPage page = new TabPage(title);
            tabControl.TabPages.Add(page);

            childform.FormBorderStyle = FormBorderStyle.None;
            childform.TopLevel = false;
            childform.onDelagateClose = () => parentform.onDelagateClose?.Invoke();
            childform.onDelegateRec = message => parentform.onDelegateRec?.Invoke(message);
            childform.onDelegateRecState = (message, state) => parentform.onDelegateRecState?.Invoke(message, state);
            childform.showType = parentform.showType;
            childform.Parent = page;
            childform.Dock = DockStyle.Fill;
            childform.Show();

            return tabControl.TabPages.Count;
        }

        /// <summary>
        /// The tab control that AddChildToParentForm placed on the form, or null.
        /// </summary>
        internal static TabControl FindTabControlInForm(BasicForm form)
        {
            if (form == null)
                return null;
            foreach (Control control in form.Controls)
            {
                if (control is TabControl)
                    return (TabControl)control;
            }
            return null;
        }
    }
}
