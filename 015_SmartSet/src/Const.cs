/*
 * Holds the meter tool's shared constants: numeric ids for four function groups (read, configure,
 * command and DCU test), COSEM object identifiers (OBIS codes) and the message texts shown to the
 * user. The ints and the OBIS strings in the first regions are compile-time consts, so callers
 * copy their values in at build time. The messages and a few trailing codes are static fields, set
 * once during type initialization. Some of them pass through SmartSet.Common.Lang.Get, and many
 * are built by concatenating fields declared earlier, so the order in which they are written
 * matters.
 */
using System;
using System.Linq;
using System.IO;

namespace SmartSet
{
    public partial class Const
    {
        /// <summary>
        /// Kind of a line in a tool's message log; it picks the line's background (error light
        /// yellow, received azure, sent gray), as the tools that pass plain 0, 1 and 2 do.
        /// </summary>
        public enum Status { error = 0, Recv = 1, Send = 2 }

        /// <summary>
        /// COSEM interface classes by id, as the tools compare them.
        /// </summary>
        public enum eClass { TimeClock = 8 }

        /// <summary>
        /// Attributes of the clock (class 8) by index.
        /// </summary>
        public enum eAtrribID { Time = 2, TimeZone = 3, DayLightBegin = 5, DayLightEnd = 6, Deviation = 7, DaylightEnable = 8 }

        #region 常量
        /// <summary>
        /// User and Group are four-digit ints. Every function id below has six digits, so no value
        /// in this class collides with either of them.
        /// </summary>
        public const int User = 3100;
        public const int Group = 3200;

        /// <summary>
        /// Base ids of the four function groups. Each item below keeps its base's leading digits,
        /// so dividing an item id by 10000 and multiplying back gives its group: 130040 / 10000 =
        /// 13, and 13 × 10000 = 130000, the configure base. Because these are const, a changed
        /// value only reaches other assemblies after they are rebuilt.
        /// </summary>
        public const int ReadMeter = 100000;
        public const int CnfigureMeter = 130000;
        public const int MeterCommand = 140000;
        public const int DcuTest = 150000;

        /// <summary>
        /// Read items run from 100010 to 100190 in steps of 10, nineteen entries with no gap or
        /// repeat. Every one of them falls under the 100000 base by the division rule above.
        /// </summary>
        public const int ReadMeterSerialNO = 100010;
        public const int ReadSoftwareSerialNO = 100020;
        public const int ReadMeterParameter = 100030;
        public const int ReadBasicStatus = 100040;
        public const int ReadMonthlyBillingData = 100050;
        public const int ReadDailyBillingData = 100060;
        public const int ReadTariff = 100070;
        public const int ReadRegisters = 100080;
        public const int ReadEnergyLoadProfile = 100090;
        public const int ReadPowerQualityLoadProfile = 100100;
        public const int ReadGasLoadProfile = 100110;
        public const int ReadWaterLoadProfile = 100120;
        public const int ReadLogFile = 100130;
        public const int ReadMeterStautsWord = 100140;
        public const int ReadMeterSetting = 100150;
        public const int ReadEnergyAccumulation = 100160;
        public const int ReadDemandAccumulation = 100170;
        public const int ReadMultiMonthlyBillingData = 100180;
        public const int ReadMultiDailyBillingData = 100190;

        /// <summary>
        /// Configure items step by 10 from 130010 to 130220. The time setup entry is the one
        /// exception: its two sub-items take the next unit values, so 130031 and 130032 sit between
        /// 130030 and 130040 and still reduce to the 130000 base.
        /// </summary>
        public const int ConfigMeterSerialNO = 130010;
        public const int ConfigSoftwareSerialNO = 130020;
        public const int ConfigTimeSetup = 130030;
        public const int ConfigDateTime = 130031;
        public const int ConfigDaylightSaving = 130032;
        public const int ConfigTariff = 130040;
        public const int ConfigDisplayControl = 130050;
        public const int ConfigBillingManagement = 130060;
        public const int ConfigDemandManagent = 130070;
        public const int ConfigEnergyLoadProfileParameter = 130080;
        public const int ConfigPowerQualityLoadProfileParameter = 130090;
        public const int ConfigMetrologyParameter = 130100;
        public const int ConfigLoadControl = 130110;
        public const int ConfigLogFile = 130120;
        public const int ConfigUpgradeFirmware = 130130;
        public const int ConfigSynchronise = 130140;
        public const int ConfigExchangeKey = 130150;
        public const int ConfigIECHDLCSetup = 130160;
        public const int ConfigTCPUDPSetup = 130170;
        public const int ConfigPLCRelated = 130180;
        public const int ConfigMBusClientSetup = 130190;
        public const int ConfigMBusPortSetup = 130200;
        public const int ConfigMBusSwitchSingleAction = 130210;
        public const int ConfigAlarmRegister = 130220;

        /// <summary>
        /// Command items run from 140010 to 140100 in steps of 10, all under the 140000 base.
        /// </summary>
        public const int CommandRelayCtrl = 140010;
        public const int CommandCaptureMonthBillingData = 140020;
        public const int CommandResetBillingData = 140030;
        public const int CommandResetEventLog = 140040;
        public const int CommandResetMeterStatusWord = 140050;
        public const int CommandResetPowerQualityLoadProfile = 140060;
        public const int CommandResetEnergyLoadProfile = 140070;
        public const int CommandMBusDisconnectCtrl = 140080;
        public const int CommandMBusDisconnectScript = 140090;
        public const int CommandDisconnectScript = 140100;

        /// <summary>
        /// DCU test items run from 150010 to 150060. Across the whole class every int const holds a
        /// distinct value, so a switch over these ids can list them all as case labels without a
        /// duplicate-label error.
        /// </summary>
        public const int DcuMeterParameterTable = 150010;
        public const int DcuStatusWord = 150020;
        public const int DcuEventLog = 150030;
        public const int DcuCommunicationLog = 150040;
        public const int DcuSelfParameter = 150050;
        public const int DcuMeterTest = 150060;

        /// <summary>
        /// OBIS codes in compact hex form: twelve hex digits, two per byte, giving value groups A
        /// to F in order. For example "0000010000FF" splits into 00 00 01 00 00 FF, which is
        /// 0.0.1.0.0.255 in dotted notation. Each hex code in this class ends in FF, that is 255.
        /// </summary>
        public const string indiainstantousprofile = "01005E5B00FF";
        /// <summary>
        /// Holds exactly the same string as amberBlockProfile in the shared region below. Code that
        /// looks up a name from an OBIS string cannot tell the two apart.
        /// </summary>
        public const string indiablockprofile = "0100630100FF";
        public const string indiaeventlog = "0000636200FF";
        public const string indiabillprofile = "0100620100FF";
        public const string indiatariff = "00000D0000FF";
        public const string indiasingleactionschdule = "00000F0000FF";
        /// <summary>
        /// These two use dotted decimal instead of hex, so an equality test against a hex string
        /// never matches even when the bytes agree. "1.0.13.0.0.255" written in hex is
        /// "01000D0000FF", since 13 is 0x0D.
        /// </summary>
        public const string indiaMeterTypeOct = "0.0.94.91.9.255";
        public const string indiaCapObj_PowerFactorOct = "1.0.13.0.0.255";

        /// <summary>
        /// This scaler code and the India bill and block scaler codes below share the bytes 01 00
        /// 5E 5B and differ only in the fifth byte: 03, 06 and 04.
        /// </summary>
        public const string InstantantousProfileScaler = "01005E5B03FF";

        public const string indiaBillProfileScaler = "01005E5B06FF";
        public const string indiaBlockProfileScaler = "01005E5B04FF";
        public const string pakistanSingleActionSchedule = "01000E0803FF";
        /// <summary>
        /// DiBClock has the same value as ClockOBIS further down. Editing one leaves the other
        /// unchanged, and a single switch cannot use both as case labels, because C# rejects
        /// duplicate constant labels.
        /// </summary>
        public const string DiBClock = "0000010000FF";
        public const string DiBblockprofile = "0100630101FF";
        public const string DiBpqprofile = "0100630102FF";
        public const string DiBbillprofile = "0100620101FF";
        public const string DiBDailybillprofile = "0100620201FF";
        public const string DiBspecialday = "00000B0000FF";
        public const string DiBresetlocktime = "010000090CFF";
        public const string DiBVoltageEvent = "0100636200FF";
        /// <summary>
        /// Dotted form, unlike the hex codes around it. Written in hex it would read
        /// "01005E6229FF", since 94 is 0x5E, 98 is 0x62 and 41 is 0x29. That places it in the same
        /// 01 00 5E 62 family as the display and version codes.
        /// </summary>
        public const string DiBMeterTypeOct = "1.0.94.98.41.255";
        public const string DiBeventlog = "";

        /// <summary>
        /// These three codes equal amberMBus1Profile, amberMBus2Profile and amberMBus3Profile byte
        /// for byte, and they differ from each other only in the second byte: 01, 02, 03.
        /// </summary>
        public const string DiBGasProfile = "0001180300FF";
        public const string DiBWaterProfile = "0002180300FF";
        public const string heatLoadProfile = "0003180300FF";

        /// <summary>
        /// Scaler codes share the bytes 01 00 5E 62 and differ in the fifth byte only. Block uses
        /// 02, bill uses 01 and power quality uses 03.
        /// </summary>
        public const string DiBBlockProfileScaler = "01005E6202FF";
        public const string DiBBillProfileScaler = "01005E6201FF";
        public const string DiBPqProfileScaler = "01005E6203FF";

        /// <summary>
        /// Same string as DiBClock above. The two consts are kept in step only by their literal
        /// text.
        /// </summary>
        public const string ClockOBIS = "0000010000FF";

        public const string StatusOBIS = "0000600500FF";

        /// <summary>
        /// The water and gas serial codes follow the same second-byte split as the water and gas
        /// profiles: gas uses 01 and water uses 02, with the remaining bytes shared within each
        /// pair.
        /// </summary>
        public const string DiBWaterSerial= "0002600100FF";
        public const string DiBGasSerial="0001600100FF";
        /// <summary>
        /// The short and long text message codes differ only in the fifth byte, 01 for short and 00
        /// for long.
        /// </summary>
        public const string DiBShortTextMessage="0000600D01FF";
        public const string DiBLongTextMessage = "0000600D00FF";

        public const string DiBUpdateFirmware = "00002C0000FF";

        /// <summary>
        /// Test mode and normal mode codes differ only in the fifth byte: 0x65 and 0x66, which are
        /// 101 and 102.
        /// </summary>
        public const string DiBDCUActivateTestMode = "00000A0065FF";
        public const string DiBDCUActivateNormalMode = "00000A0066FF";

        /// <summary>
        /// Unlike the gas and water pairs, these two differ in two places. The second byte is 01
        /// against 02, and the fifth byte is 0x67 against 0x66.
        /// </summary>
        public const string DiBDCUConnD01 = "00010A0067FF";
        public const string DiBDCUConnD02 = "00020A0066FF";

        public const string DiBDiscoverMeter = "00000A017DFF";
        public const string DiBDcuIPv4Setup = "0004190100FF";
        public const string DiBDcuParameterReset = "00000A0000FF";
        public const string DiBDcuDetectPhase = "00000A0081FF";


        /// <summary>
        /// Identical to DiBDCUPowerONOFF further down. Any dictionary keyed by OBIS string would
        /// reject the second of the two as a duplicate key.
        /// </summary>
        public const string DiBDcuPLC485CollectControl = "00030A0067FF";


        public const string DiBDcuDiskSpace = "000060328AFF";

        public const string DiBDcuGprsCommunicationStatistics = "0001603719FF";
        public const string DiBDcuCollectProcess = "0000603289FF";
        public const string DiBDcuSchedule = "00000C0000FF";

        /// <summary>
        /// DiBDcuEnergyLoadProfile holds the same string as dcuLoadProfile below. The power quality
        /// code follows it with fifth byte 0x33.
        /// </summary>
        public const string DiBDcuEnergyLoadProfile = "0100630232FF";
        public const string DiBDcuPqLoadProfile = "0100630233FF";

        public const string DiBDCUWatchTimerTigger = "0000603300FF";

        /// <summary>
        /// See DiBDcuPLC485CollectControl: the power on/off code shares that constant's exact
        /// value.
        /// </summary>
        public const string DiBDCUPowerONOFF = "00030A0067FF";
        public const string DiBDCUHardReset = "00000A0082FF";

        /// <summary>
        /// DCU monthly billing codes all start 01 00 63 01 and run the fifth byte from 0x10 to 0x1D
        /// without a gap, fourteen entries in all. The daily set below repeats this layout with
        /// fourth byte 02. For example, the daily counterpart of "0100630113FF" is "0100630213FF".
        /// </summary>
        public const string dcuMonthlyBillingImportApp = "0100630110FF";
        public const string dcuMonthlyBillingExportApp = "0100630111FF";
        public const string dcuMonthlyBillingActive = "0100630112FF";
        public const string dcuMonthlyBillingImportActive = "0100630113FF";
        public const string dcuMonthlyBillingExportActive = "0100630114FF";
        public const string dcuMonthlyBillingImportReactive = "0100630115FF";
        public const string dcuMonthlyBillingExportReactive = "0100630116FF";
        public const string dcuMonthlyBillingReactive1 = "0100630117FF";
        public const string dcuMonthlyBillingReactive2 = "0100630118FF";
        public const string dcuMonthlyBillingReactive3 = "0100630119FF";
        public const string dcuMonthlyBillingReactive4 = "010063011AFF";
        public const string dcuMonthlyBillingDemandDevi = "010063011BFF";
        public const string dcuMonthlyBillingMD1 = "010063011CFF";
        public const string dcuMonthlyBillingMD2 = "010063011DFF";
        public const string dcuLoadProfile = "0100630232FF";

        /// <summary>
        /// Daily DCU billing: the same fifth-byte sequence, 0x10 to 0x1D, as the monthly set above,
        /// with fourth byte 02 instead of 01.
        /// </summary>
        public const string dcuDailyBillingImportApp = "0100630210FF";
        public const string dcuDailyBillingExportApp = "0100630211FF";
        public const string dcuDailyBillingActive = "0100630212FF";
        public const string dcuDailyBillingImportActive = "0100630213FF";
        public const string dcuDailyBillingExportActive = "0100630214FF";
        public const string dcuDailyBillingImportReactive = "0100630215FF";
        public const string dcuDailyBillingExportReactive = "0100630216FF";
        public const string dcuDailyBillingReactive1 = "0100630217FF";
        public const string dcuDailyBillingReactive2 = "0100630218FF";
        public const string dcuDailyBillingReactive3 = "0100630219FF";
        public const string dcuDailyBillingReactive4 = "010063021AFF";
        public const string dcuDailyBillingDemandDevi = "010063021BFF";
        public const string dcuDailyBillingMD1 = "010063021CFF";
        public const string dcuDailyBillingMD2 = "010063021DFF";

        /// <summary>
        /// Meter-side monthly billing codes use third byte 0x62 where the DCU set uses 0x63.
        /// Entries 0x10 to 0x1A line up with the DCU set. Demand deviation and the two maximum
        /// demand entries jump to 0x30, 0x31 and 0x32, so swapping only the third byte does not map
        /// a DCU code to its meter code for those three.
        /// </summary>
        public const string DiBMonthlyBillingImportApp = "0100620110FF";
        public const string DiBMonthlyBillingExportApp = "0100620111FF";
        public const string DiBMonthlyBillingActive = "0100620112FF";
        public const string DiBMonthlyBillingImportActive = "0100620113FF";
        public const string DiBMonthlyBillingExportActive = "0100620114FF";
        public const string DiBMonthlyBillingImportReactive = "0100620115FF";
        public const string DiBMonthlyBillingExportReactive = "0100620116FF";
        public const string DiBMonthlyBillingReactive1 = "0100620117FF";
        public const string DiBMonthlyBillingReactive2 = "0100620118FF";
        public const string DiBMonthlyBillingReactive3 = "0100620119FF";
        public const string DiBMonthlyBillingReactive4 = "010062011AFF";
        public const string DiBMonthlyBillingDemandDevi = "0100620130FF";
        public const string DiBMonthlyBillingMD1 = "0100620131FF";
        public const string DiBMonthlyBillingMD2 = "0100620132FF";

        /// <summary>
        /// Daily meter billing codes mirror the monthly set with fourth byte 02, including the jump
        /// to 0x30–0x32 for deviation and the two maximum demand entries.
        /// </summary>
        public const string DiBDailyBillingImportApp = "0100620210FF";
        public const string DiBDailyBillingExportApp = "0100620211FF";
        public const string DiBDailyBillingActive = "0100620212FF";
        public const string DiBDailyBillingImportActive = "0100620213FF";
        public const string DiBDailyBillingExportActive = "0100620214FF";
        public const string DiBDailyBillingImportReactive = "0100620215FF";
        public const string DiBDailyBillingExportReactive = "0100620216FF";
        public const string DiBDailyBillingReactive1 = "0100620217FF";
        public const string DiBDailyBillingReactive2 = "0100620218FF";
        public const string DiBDailyBillingReactive3 = "0100620219FF";
        public const string DiBDailyBillingReactive4 = "010062021AFF";
        public const string DiBDailyBillingDemandDevi = "0100620230FF";
        public const string DiBDailyBillingMD1 = "0100620231FF";
        public const string DiBDailyBillingMD2 = "0100620232FF";

        /// <summary>
        /// Among all codes in this class of the form 01 00 5E 62 xx FF, including those written
        /// dotted as 1.0.94.98.xx.255, each uses a different fifth byte. Here that is 0x20, 0x21,
        /// 0x1F, 0x1E, 0x27, 0x24, 0x25, 0x26 and 0x28. A new member of that family needs an unused
        /// value.
        /// </summary>
        public const string DiBStandardDisplayList = "01005E6220FF";
        public const string DiBSecondDisplayList = "01005E6221FF";
        public const string DiBScrollDisplayList = "01005E621FFF";
        public const string DiBDisplayParameter = "01005E621EFF";
        public const string DiBPowerOffMode = "01005E6227FF";
        public const string DiBEmergencyTime = "01005E6224FF";
        public const string DiBPermanentOpen = "01005E6225FF";
        public const string DiBButtonConnect = "01001F2300FF";
        public const string DiBConfigLogFile = "01005E6226FF";
        public const string DiBVersion = "01005E6228FF";
        public const string DiBSyncLimit = "010000090BFF";

        /// <summary>
        /// The RS485 and IR HDLC setup codes differ only in the second byte, 00 against 01.
        /// </summary>
        public const string DiBIecHdlcSetupForRs485 = "0000160000FF";
        public const string DiBIecHdlcSetupForIR = "0001160000FF";
        /// <summary>
        /// Same string as generalReadoutListOBIS in the shared region below.
        /// </summary>
        public const string DiBConcentratorTable = "0000150001FF";

        /// <summary>
        /// The two DCU meter tables share the prefix 00 00 15 00 with the concentrator table and
        /// the readout lists. They are told apart by fifth bytes 0x0C and 0x0A.
        /// </summary>
        public const string DiBDcuNewMeterStatusTable = "000015000CFF";
        public const string DiBDcuNewMeterParamTable = "000015000AFF";
        public const string DiBDcuAssoLNPublicClient = "0000280001FF";
        public const string DiBDcuAssoLNReadClient = "0000280002FF";
        public const string DiBDcuAssoLNWriteClient = "0000280003FF";
        public const string DiBDcuWhiteLists = "0000603601FF";

        /// <summary>
        /// Phase A, B and C setups differ only in the second byte: 00, 01 and 02. The remaining
        /// SFSK codes share 00 00 1A and step the fourth byte through 01, 02, 03, 05 and 06.
        /// </summary>
        public const string DiBSFSKPhyMACsetupPhaseA = "00001A0000FF";
        public const string DiBSFSKPhyMACsetupPhaseB = "00011A0000FF";
        public const string DiBSFSKPhyMACsetupPhaseC = "00021A0000FF";
        public const string DiBSFSKActiveInitiator = "00001A0100FF";
        public const string DiBSFSKMACSynTimeouts = "00001A0200FF";
        public const string DiBSFSKMACCounters = "00001A0300FF";
        public const string DiBIEC61334_4_32LLCsetup = "00001A0500FF";
        public const string DiBSFSKReportingSystemList = "00001A0600FF";

        /// <summary>
        /// DiBExchangeKey has the same value as alternateReadoutListOBIS below.
        /// </summary>
        public const string DiBExchangeKey = "0000150002FF";
        public const string DiBMeterKey = "00002B0000FF";
        #endregion
        #region 用于MRIOI4共用常量

        #region india
        /// <summary>
        /// amberBlockProfile repeats indiablockprofile's value. amberMonthlyBillingProfile starts
        /// 00 where indiabillprofile starts 01, so those two differ in their first byte.
        /// </summary>
        public const string amberMonthlyBillingProfile = "0000620100FF";
        public const string amberDailyBillingProfile = "0100630200FF";
        public const string amberSwitchSingleAction = "00000F0001FF";
        public const string amberGPRSSwitchSingleAction = "00000F0004FF";
        public const string amberLimiter = "0000110000FF";
        public const string amberBlockProfile = "0100630100FF";

        /// <summary>
        /// The four MBus channels are numbered by the second byte, 01 to 04. The client setups,
        /// disconnects, master port setups and MBus profile status codes below use the same channel
        /// numbering. The first three profile codes equal DiBGasProfile, DiBWaterProfile and
        /// heatLoadProfile.
        /// </summary>
        public const string amberMBus1Profile = "0001180300FF";
        public const string amberMBus2Profile = "0002180300FF";
        public const string amberMBus3Profile = "0003180300FF";
        public const string amberMBus4Profile = "0004180300FF";
        public const string amberDefinableProfile = "00015E1F06FF";

        /// <summary>
        /// The readout lists share 00 00 15 00 and use fifth bytes 00 to 03. General (01) and
        /// alternate (02) coincide with DiBConcentratorTable and DiBExchangeKey.
        /// </summary>
        public const string p1PortReadoutListOBIS = "0000150000FF";
        public const string generalReadoutListOBIS = "0000150001FF";
        public const string alternateReadoutListOBIS = "0000150002FF";
        public const string serviceReadoutListOBIS = "0000150003FF";
        public const string amberConfigObj = "00015E1F03FF";
        public const string amberGPRSModernSetup = "0000190400FF";
        public const string amberPPPSetup = "0000190300FF";

        /// <summary>
        /// Client setups use 18 01 in the third and fourth bytes, disconnects use 18 04, and the
        /// channel is again the second byte.
        /// </summary>
        public const string amberMBusClientSetup_Ch1 = "0001180100FF";
        public const string amberMBusClientSetup_Ch2 = "0002180100FF";
        public const string amberMBusClientSetup_Ch3 = "0003180100FF";
        public const string amberMBusClientSetup_Ch4 = "0004180100FF";
        public const string amberMBusDisconnect_Ch1 = "0001180400FF";
        public const string amberMBusDisconnect_Ch2 = "0002180400FF";
        public const string amberMBusDisconnect_Ch3 = "0003180400FF";
        public const string amberMBusDisconnect_Ch4 = "0004180400FF";
        public const string autoAnswerOBIS = "0000020200FF";

        /// <summary>
        /// The four master port setups differ only in the second byte, 01 to 04. The slave port
        /// setup takes 00 there, with its fourth byte also 00.
        /// </summary>
        public const string mBusMasterPort1SetupOBIS = "0001180600FF";
        public const string mBusMasterPort2SetupOBIS = "0002180600FF";
        public const string mBusMasterPort3SetupOBIS = "0003180600FF";
        public const string mBusMasterPort4SetupOBIS = "0004180600FF";
        public const string mBusSlavePortSetupOBIS = "0000180000FF";

        /// <summary>
        /// The three push setups share 19 09 00 FF and differ in the second byte: scheduler 00,
        /// alarm 01 and CSD/SMS 02.
        /// </summary>
        public const string pushSetupSchedulerOBIS = "0000190900FF";
        public const string pushSetupAlarmOBIS = "0001190900FF";
        public const string pushSetupCsdSmsOBIS = "0002190900FF";

        public const string messageHandleOBIS = "0000020300FF";

        /// <summary>
        /// The MBus disconnector script and the plain disconnector script differ only in the second
        /// byte, 01 against 00.
        /// </summary>
        public const string mbusSingleActionOBIS = "00010F0001FF";
        public const string mbusDisconnectorScriptOBIS = "00010A006AFF";
        public const string disconnectorScriptOBIS = "00000A006AFF";
        public const string gprsScriptOBIS = "00000A006CFF";

        public const string p0LocalPortSetupOBIS = "0000140000FF";

        public const string amberRegisterMonitrorOBIS = "0000100100FF";

        public const string amberMeterResetToFactroySetting = "00015E1F05FF";

        /// <summary>
        /// The general profile status code uses fifth byte 02. The MBus variants use 03, with the
        /// channel again in the second byte.
        /// </summary>
        public const string amberProfileStatusCodeOBIS = "0000600A02FF";
        public const string amberProfileStatusCodeMBus1OBIS = "0001600A03FF";
        public const string amberProfileStatusCodeMBus2OBIS = "0002600A03FF";
        public const string amberProfileStatusCodeMBus3OBIS = "0003600A03FF";
        public const string amberProfileStatusCodeMBus4OBIS = "0004600A03FF";
        /// <summary>
        /// The CDMA codes share their last four bytes with the GPRS modem setup and
        /// diagnostic-style 19 xx 00 FF codes, but use second byte 01 where amberGPRSModernSetup
        /// uses 00.
        /// </summary>
        public const string amberCDMADiagnosticObis = "0001190600FF";
        public const string amberCDMAModemSetupObis = "0001190400FF";
        public const string amberPHYRandomisationObjectObis = "00015E1F0CFF";
        /// <summary>
        /// iPv4SetupOBIS differs from DiBDcuIPv4Setup only in the second byte, 00 against 04, so
        /// the DCU and the meter form are separate strings.
        /// </summary>
        public const string ScriptOBIS ="00000A0064FF";
        public const string tcpUdpSetupOBIS = "0000190000FF";
        public const string iPv4SetupOBIS = "0000190100FF";
        public const string cmCsnOBIS = "0000600107FF";
        public const string cmMsnOBIS = "0000600108FF";
        public const string cmTypeOBIS = "000060010AFF";
        #endregion

        /// <summary>
        /// Under and over voltage share the prefix of amberLimiter ("0000110000FF") and differ only
        /// in the fifth byte, 01 and 02.
        /// </summary>
        public const string pakUnderVoltageOBIS = "0000110001FF";
        public const string pakOverVoltageOBIS = "0000110002FF";
        public const string pakClearOpenedOBIS = "01005E622AFF";

        public const string tunaCommandBillingControl = "01005E6231FF";


        public const string opalResetDisconnectControl = "0000636202FF";

        /// <summary>
        /// Ivory codes are in dotted form. "1.0.96.50.20.255" in hex would be "0100603214FF" (96 is
        /// 0x60, 50 is 0x32, 20 is 0x14). The fifth value runs 20–25, 28–40, 42 and 43. The timeout
        /// and power factor entries use 60 in the fourth place instead of 50.
        /// </summary>
        public const string IvoryHKBillingResetLockoutEnable = "1.0.96.50.20.255";
        public const string IvoryHKDemandConfiguration = "1.0.96.50.21.255";
        public const string IvoryHKCalendarConfiguration = "1.0.96.50.22.255";
        public const string IvoryHKMeterChConfiguration = "1.0.96.50.23.255";
        public const string IvoryHKLED1Configuration = "1.0.96.50.24.255";
        public const string IvoryHKElecConfiguration = "1.0.96.50.25.255";
        public const string IvoryHKMeasureChStatus = "1.0.96.50.28.255";
        public const string IvoryHKDefaultTariff = "1.0.96.50.29.255";
        public const string IvoryHKDisplayControl = "1.0.96.50.30.255";
        public const string IvoryHKScrollModeDisplayItem = "1.0.96.50.31.255";
        public const string IvoryHKStdModeDisplayItem = "1.0.96.50.32.255";
        public const string IvoryHKSecModeDisplayItem = "1.0.96.50.33.255";
        public const string IvoryHKPowerCtrlAlg = "1.0.96.50.34.255";
        public const string IvoryHKRelayCtrlRelated = "1.0.96.50.35.255";
        public const string IvoryHKEmergencyStartAndEndTime = "1.0.96.50.36.255";
        public const string IvoryHKEnablePermanentlyOpen = "1.0.96.50.37.255";
        public const string IvoryHKLogFileConfiguration = "1.0.96.50.38.255";
        public const string IvoryHKPowerOffConfiguration = "1.0.96.50.39.255";
        public const string IvoryHKDataParameterVersion = "1.0.96.50.40.255";
        public const string IvoryHKImageActiveTime = "1.0.96.50.42.255";
        public const string IvoryHKNoOfEnergyReverse = "1.0.96.50.43.255";
        public const string IvoryHKConstantConfigTimeout = "1.0.96.60.27.255";
        public const string IvoryHKPowerFactorThrehold = "1.0.96.60.44.255";

        /// <summary>
        /// Each Dory entry that has an Ivory namesake holds the identical string; only 45, 46 and
        /// 47 are Dory-only. A lookup from OBIS text back to a constant name therefore cannot tell
        /// the two families apart.
        /// </summary>
        public const string DoryHKBllingResetLockoutEnable = "1.0.96.50.20.255";
        public const string DoryHKDemandConfiguration = "1.0.96.50.21.255";
        public const string DoryHKCalendarConfiguration = "1.0.96.50.22.255";
        public const string DoryHKMeterChConfiguration = "1.0.96.50.23.255";
        public const string DoryHKLED1Configuration = "1.0.96.50.24.255";
        public const string DoryHKElecConfiguration = "1.0.96.50.25.255";
        public const string DoryHKMeasureChStatus = "1.0.96.50.28.255";
        public const string DoryHKDefaultTariff = "1.0.96.50.29.255";
        public const string DoryHKDisplayControl = "1.0.96.50.30.255";
        public const string DoryHKScrollModeDisplayItem = "1.0.96.50.31.255";
        public const string DoryHKStdModeDisplayItem = "1.0.96.50.32.255";
        public const string DoryHKSecModeDisplayItem = "1.0.96.50.33.255";
        public const string DoryHKPowerCtrlAlg = "1.0.96.50.34.255";
        public const string DoryHKRelayCtrlRelated = "1.0.96.50.35.255";
        public const string DoryHKEmergencyStartAndEndTime = "1.0.96.50.36.255";
        public const string DoryHKEnablePermanentlyOpen = "1.0.96.50.37.255";
        public const string DoryHKLogFileConfiguration = "1.0.96.50.38.255";
        public const string DoryHKPowerOffConfiguration = "1.0.96.50.39.255";
        public const string DoryHKDataParameterVersion = "1.0.96.50.40.255";
        public const string DoryHKImageActiveTime = "1.0.96.50.42.255";
        public const string DoryHKNoOfEnergyReverse = "1.0.96.50.43.255";
        public const string DoryHKButtonControlSwitch = "1.0.96.50.45.255";
        public const string DoryHKTariffNumber = "1.0.96.50.46.255";
        public const string DoryHKCurrentDayTariffId = "1.0.96.50.47.255";

        public const string DoryHKConstantConfigTimeout = "1.0.96.60.27.255";
        public const string DoryHKPowerFactorThrehold = "1.0.96.60.44.255";

        public const string CrotPrepayBillingData = "0000620102FF";
       
        #endregion
        #region Get常量

        /// <summary>
        /// From here down the fields are static, not const. Each is assigned once during type
        /// initialization, in the order written, and read at run time. They are public and not
        /// readonly, so other code can overwrite them.
        /// </summary>
        public static string S_SmartSet = "SmartSet";
        public static string S_LicName = "SmartSet.Lic";
        public static string S_RawName = "SmartSet.Raw";

        /// <summary>
        /// Several texts end in a space so a caller can append an item name directly: S_ReadAll +
        /// "tariff" gives "Read all tariff".
        /// </summary>
        public static string S_ReadAll = "Read all ";
        public static string S_ReadNullValue = "/";
        /// <summary>
        /// The first Lang.Get call in these initializers. All of them run together during type
        /// initialization, before the first read of one of these static fields; reading a const
        /// does not trigger this, because its value is inlined. The translated text is fixed at
        /// that moment, and an exception here surfaces as TypeInitializationException and leaves
        /// Const unusable.
        /// </summary>
        public static string S_Warn =SmartSet.Common.Lang.Get(  "Warning");
        public static string S_DelItem = SmartSet.Common.Lang.Get("Are you sure to delete the item?");
        public static string S_SureChangeUser = SmartSet.Common.Lang.Get("Are you sure to change user?");
        public static string S_SureToDo = SmartSet.Common.Lang.Get("Are you sure to do ");
        public static string S_PleaseEnterIndex = SmartSet.Common.Lang.Get("Please enter Index.");
        public static string S_PleaseEnterDayID = SmartSet.Common.Lang.Get("Please enter Day ID");
        public static string S_PleaseInputControlModeValue = SmartSet.Common.Lang.Get("Please input control mode value.");

        /// <summary>
        /// S_Succ and S_Fail are spliced into dozens of later messages. The splice happens at
        /// initialization, so those messages carry the translated OK/Failed word while their
        /// English lead text stays untranslated.
        /// </summary>
        public static string S_Yes = SmartSet.Common.Lang.Get("Yes");
        public static string S_No = SmartSet.Common.Lang.Get("No");
        public static string S_New = SmartSet.Common.Lang.Get("New");
        public static string S_Edit = SmartSet.Common.Lang.Get("Edit");
        public static string S_Succ = SmartSet.Common.Lang.Get("OK");
        public static string S_Fail = SmartSet.Common.Lang.Get("Failed");
        public static string S_Error = SmartSet.Common.Lang.Get("Error");
        public static string S_ReadFailed = SmartSet.Common.Lang.Get("Read Failed");
        public static string S_ReadSuccess = SmartSet.Common.Lang.Get("Read Success");
        public static string S_SetSuccess = SmartSet.Common.Lang.Get("Set Success");
        public static string S_SetFail = SmartSet.Common.Lang.Get("Set Fail");
        public static string S_Setting = SmartSet.Common.Lang.Get("Setting...");
        /// <summary>
        /// The trailing space is added outside Lang.Get, so the lookup key stays "Set". S_Set +
        /// "software serial number " + S_Succ then reads "Set software serial number OK" when
        /// Lang.Get returns its key unchanged.
        /// </summary>
        public static string S_Set = SmartSet.Common.Lang.Get("Set") + " ";
        public static string S_SaveToBinFile = SmartSet.Common.Lang.Get("Save to Bin File -- ");

        public static string S_Write = SmartSet.Common.Lang.Get("Write") + " ";
        /// <summary>
        /// S_Read is used by later initializers, so it must stay above them. Like S_Set, its
        /// trailing space sits outside the translation call.
        /// </summary>
        public static string S_Reading = SmartSet.Common.Lang.Get("Reading") + " ";
        public static string S_Read = SmartSet.Common.Lang.Get("Read") + " ";
        public static string S_Collect = SmartSet.Common.Lang.Get("Collecting...");
        public static string S_Load = SmartSet.Common.Lang.Get("Loading...");


        /// <summary>
        /// Plain literals like this skip Lang.Get, so they show the same English text whatever
        /// translation Lang.Get would apply.
        /// </summary>
        public static string S_Finish = "Read end";
        public static string S_CheckConn = SmartSet.Common.Lang.Get("Please check if meter is connected");
        public static string S_IsInvalid = SmartSet.Common.Lang.Get("is invalid");
        public static string S_Save = SmartSet.Common.Lang.Get("Save");

        public static string S_ValueIsNull = "Parameter is null";
        public static string S_Compare = "Compare ";
        public static string S_UndefinedArea = "Undefine";

        /// <summary>
        /// Reads Global.XMLFunctionListsFilePath once, during initialization. If that path is set
        /// or changed afterwards, the message still holds the earlier value. A null path
        /// concatenates as nothing, leaving "Initialized Error with ".
        /// </summary>
        public static string S_InitializedErrorwithXMLFunctionLists = "Initialized Error with " + Global.XMLFunctionListsFilePath;
        public static string S_HasExist = " has existed";
        public static string S_NeedInput = SmartSet.Common.Lang.Get("need be entered.");

        // 权限
        public static string S_LoginError = SmartSet.Common.Lang.Get("User name or password is invalid.");
        /// <summary>
        /// Security level labels and the default user name are plain literals compared or shown as
        /// written, with no translation step.
        /// </summary>
        public static string S_LowestLevel = "No Security";
        public static string S_LowLevel = "Low Security";
        public static string S_HighLevel = "High Security";
        public static string S_FwUpgrade = "FW Upgrade";

        public static string S_None = SmartSet.Common.Lang.Get("[None]");
        public static string S_User = "User";
        public static string S_Group = "Group";
        public static string S_EditUser = "Edit user";
        public static string S_EditGroup = "Edit group";
        public static string S_DefaultUser = "Admin";

        /// <summary>
        /// The suffixes (a space, "...") are appended after Lang.Get, so translation keys stay
        /// "Disconnect", "Connecting" and "Disconnecting" without punctuation.
        /// </summary>
        public static string S_ConnSucc =SmartSet.Common.Lang.Get(  "Connected");
        public static string S_ConnFail = SmartSet.Common.Lang.Get("Disconnect") + " ";
        public static string S_Conning = SmartSet.Common.Lang.Get("Connecting") + "...";
        public static string S_Disconn = SmartSet.Common.Lang.Get("Disconnecting") + "...";
        public static string S_DisconnSucc = SmartSet.Common.Lang.Get("Disconnected");
        public static string S_ConnectServer = "Connecting to server...";
        /// <summary>
        /// The embedded \r\n splits the text into two lines wherever it is displayed as-is, with
        /// the question on the second line.
        /// </summary>
        public static string S_MeterSerialDiff = "The actual meter serial number is different from the listed meter serial number,\r\nWould you like to change listed meter serial number to actual one?";
        public static string S_MeterParam = "Meter parameter";
        public static string S_SetDemandPeriod = "Set demand capture period ";
        public static string S_SetLoadProfilePeriod = "Set Load profile capture period ";
        public static string S_DemandPeriod = "demand capture period ";
        public static string S_LoadProfilePeriod = "load profile capture period ";
        public static string S_CTRatio = "Internal CT ratio";
        public static string S_PTRatio = "Internal PT ratio";

        public static string S_BasicStatus = "Meter basic status";
        public static string S_MeterDateTime = "Meter datetime";
        public static string S_ReadBillDate = "Read billing date ";
        public static string S_ReadBillCount = "Reading billing count ";
        public static string S_BillDate = "Billing date";
        public static string S_BillCount = "Billing count";
        public static string S_TamperCount = "Tamper count";
        public static string S_PowerFailCount = "Power failure count";
        public static string S_ProgramCount = "Programming count";
        public static string S_PowerFailDuration = "Power failure duration";
        public static string S_ActiveEnergy = "Active energy";
        public static string S_AppEnergy = "Apparent energy";
        public static string S_ReactiveEnergyLag = "Reactive energy lag";
        public static string S_ReactiveEnergyLead = "Reactive energy lead";
        public static string S_Frequency = "Frequency";
        public static string S_ReadBasicStatusEnd = "Read basic status end";
        public static string S_ApparentPower = "Active power";
        public static string S_PlusActivePower = "Signed active power+";
        public static string S_PlusReactivePower = "Signed reactive power+";
       
        /// <summary>
        /// The T1 to T4 variants repeat the base text with a tariff suffix rather than
        /// concatenating S_CumulativeEnergy, so editing the base text does not change them.
        /// </summary>
        public static string S_CumulativeEnergy = "Cumulative energy";
        public static string S_CumulativeEnergyT1 = "Cumulative energy T1";
        public static string S_CumulativeEnergyT2 = "Cumulative energy T2";
        public static string S_CumulativeEnergyT3 = "Cumulative energy T3";
        public static string S_CumulativeEnergyT4 = "Cumulative energy T4";

        public static string S_CumulativeReaEnergy = "Cumulative Rea-energy";
        public static string S_CumulativeReaEnergyT1 = "Cumulative Rea-energy T1";
        public static string S_CumulativeReaEnergyT2 = "Cumulative Rea-energy T2";
        public static string S_CumulativeReaEnergyT3 = "Cumulative Rea-energy T3";
        public static string S_CumulativeReaEnergyT4 = "Cumulative Rea-energy T4";

        public static string S_PlusActiveMaximumDemand = "Maximum demand - kW";
        public static string S_PlusApparentMaximumDemand = "Maximum demand - kVA";
        public static string S_SelCalendar = "Please select calendar.";
        public static string S_ReadMeterDateTime = "Read meter datetime ";
        public static string S_InvalidValue = "Invalid value";
        public static string S_DoubtValue = "Doubtful value";
        public static string S_HardRTCInvalid = "Soft RTC activated";
        public static string S_ClockSyn = "Sync flag";
        public static string S_Daylightactiv = "Daylight saving active";
        public static string S_MeterCalendar = "Meter calendar";
        public static string S_SyncLimit = "Sync limit";
        public static string S_DayLightSaving = "Daylight saving";
        public static string S_TimeZone = "Time zone";
        #endregion

        #region 剖面常量
        /// <summary>
        /// Profile messages rely on S_Succ and S_Fail being declared above them in this file.
        /// Static initializers run top to bottom, and a field read before its own initializer still
        /// holds null. Concatenation turns that null into nothing, so moving S_Succ below these
        /// lines would drop the OK/Failed word without any error.
        /// </summary>
        public static string S_ReadEnergyLoadProfileSucc = "Read  energy load profile " + S_Succ;
        public static string S_ReadEnergyLoadProfileFail = "Read  energy load profile " + S_Fail;
        public static string S_ReadCapObjSucc = "Read capture objects " + S_Succ;
        public static string S_ReadCapObjFail = "Read capture objects " + S_Fail;

        public static string S_ReadBlockProfileSucc = "Read load profile " + S_Succ;
        public static string S_ReadBlockProfileFail = "Read load profile " + S_Fail;
        public static string S_ReadPQProfileSucc = "Read power quality load profile " + S_Succ;
        public static string S_ReadPQProfileFail = "Read power quality load profile " + S_Fail;

        public static string S_ReadBillDataSucc = "Read billing data " + S_Succ;
        public static string S_ReadBillDataFail = "Read billing data " + S_Fail;

        public static string S_ReadDailyBillingDataSucc = "Read daily billing data " + S_Succ;
        public static string S_ReadDailyBillingDataFail = "Read daily billing data " + S_Fail;

        public static string S_ReadEventLogSucc = "Read event log " + S_Succ;
        public static string S_ReadEventLogFail = "Read event log " + S_Fail;

        public static string S_SelPeriod = "Please select measuring period.";
        public static string S_SetPeriod = "Setting measuring period...";
        public static string S_ReadCapPerSucc =
            "Read capture period " + S_Succ;
        public static string S_ReadCapPerFail = "Read capture period " + S_Fail;
        public static string S_CaptureObj = "capture object";
        public static string S_SetCapObj = "Set capture object ";
        /// <summary>
        /// Built from S_SetCapObj on the line before, which must therefore initialize first. The
        /// result is "Set capture object " + "OK".
        /// </summary>
        public static string S_SetCapObjSucc = S_SetCapObj + S_Succ;
        public static string S_SetCapObjFail = S_SetCapObj + S_Fail;
        public static string S_SetCapPerSucc = "Set capture period " + S_Succ;
        public static string S_SetCapPerFail = "Set capture period " + S_Fail;

        public static string S_GasLoadProfile = "Gas load profile";
        public static string S_WaterLoadProfile = "Water load profile";

        /// <summary>
        /// Traced with Lang.Get returning its key: S_Read is "Read ", plus "Gas load profile", plus
        /// " ", plus "OK", gives "Read Gas load profile OK".
        /// </summary>
        public static string S_ReadGasProfileSucc = S_Read + S_GasLoadProfile + " " + S_Succ;
        public static string S_ReadGasProfileFail = S_Read + S_GasLoadProfile + " " + S_Fail;

        public static string S_ReadWaterProfileSucc = S_Read + S_WaterLoadProfile + " " + S_Succ;
        public static string S_ReadWaterProfileFail = S_Read + S_WaterLoadProfile + " " + S_Fail;

        public static string S_billingData = "Meter billing data";
        public static string S_MonthlyBillingData = "Monthly billing data";
        public static string S_DailyBillingData = "Daily billing data";
        public static string S_EnergyLoadProfile = "Energy load profile";
        public static string S_PQLoadProfile = "Power quality load profile";
        public static string S_EventLog = "Event log";
        public static string S_CapturePeriod = "capture period";
        public static string S_LoadProfile = "Load profile";
        public static string S_ProfileListNull = "Profile list is null";
        public static string S_ReadTotEntryFail
            = "Read total entries "+ S_Fail;
        public static string S_GetScalerUnit = "Read scaler unit ";
        public static string S_StartTime = "Start time";
        public static string S_EndTime = "End time";
        public static string S_DLSSwitch ="DLS Activated";
        public static string S_NoClock = "Invalid time";
        public static string S_NoSyn = "Doubtful time";
        public static string S_DtSet = "Setting time";
        public static string S_AtSetPeriod = "Setting profile interval";
        public static string S_Poweroff = "Power down";
        public static string S_Poweron = "Power on";
        public static string S_MethodDis = "Method disturbed";
        #endregion

        #region 费率常量
        /// <summary>
        /// Tariff and holiday messages follow the "&lt;action&gt; &lt;item&gt; " + S_Succ/S_Fail
        /// pattern. Each pair differs only in the appended word.
        /// </summary>
        public static string S_Tariff = "Tariff";
        public static string S_TariffAndHoliday = "Tariff and Holiday";
        public static string S_ReadTariffSucc = "Read tariff " + S_Succ;
        public static string S_ReadTariffFail = "Read tariff " + S_Fail;
        public static string S_ReadDayTarSucc = "Read day tariff " + S_Succ;
        public static string S_ReadDayTarFail = "Read day tariff " + S_Fail;
        public static string S_ReadWeekTarSucc = "Read week tariff " + S_Succ;
        public static string S_ReadWeekTarFail = "Read week tariff " + S_Fail;
        public static string S_ReadSeaTarSucc = "Read season tariff " + S_Succ;
        public static string S_ReadSeaTarFail = "Read season tariff " + S_Fail;
        public static string S_ReadHolidaySucc = "Read holiday list " + S_Succ;
        public static string S_ReadHolidayFail = "Read holiday list " + S_Fail;
        public static string S_SetTariffSucc =
            "Set tariff " + S_Succ;
        public static string S_SetTariffFail =
            "Set tariff " + S_Fail;
        public static string S_SetDayTarSucc =
            "Set day tariff " + S_Succ;
        public static string S_SetDayTarFail =
            "Set day tariff " + S_Fail;
        public static string S_SetWeekSucc = "Set week tariff " + S_Succ;
        public static string S_SetWeekFail = "Set week tariff " + S_Fail;
        public static string S_SetSeaTarSucc =
            "Set season tariff " + S_Succ;
        public static string S_SetSeaTarFail =
            "Set season tariff " + S_Fail;
        public static string S_SetHolidaySucc = "Set holiday list " + S_Succ;
        public static string S_SetHolidayFail = "Set holiday list " + S_Fail;

        public static string S_ExpHolSucc = "Export holiday file " + S_Succ;
        public static string S_ExpHolFail = "Export holiday file " + S_Fail;

        public static string S_ImpHolSucc =
            "Import holiday file " + S_Succ;
        public static string S_ImpHolFail =
            "Import holiday file " + S_Fail;
        public static string S_ExpTouSucc =
            "Export tou file " + S_Succ;
        public static string S_ExpTouFail =
            "Export tou file " + S_Fail;
        public static string S_ImpTouSucc = "Import tou file " + S_Succ;
        public static string S_ImpTouFail = "Import tou file " + S_Fail;
        public static string S_HolidayDayIDExits = "Same day ID has exist.";
        public static string S_ActPassiveTime = "tariff switch time";
        /// <summary>
        /// A three-step chain: S_ActPassiveTime feeds S_SetActPassive ("Set tariff switch time "),
        /// which feeds the Succ and Fail texts. The same chain holds for the read variants below,
        /// so these fields must keep this order.
        /// </summary>
        public static string S_SetActPassive =
            "Set " + S_ActPassiveTime + " ";
        public static string S_SetActPassiveSucc =
            S_SetActPassive + S_Succ;
        public static string S_SetActPassiveFail = S_SetActPassive + S_Fail;
        public static string S_ReadActPassive =
            "Read " + S_ActPassiveTime + " ";
        public static string S_ReadActPassiveSucc =
            S_ReadActPassive + S_Succ;
        public static string S_ReadActPassiveFail =
            S_ReadActPassive + S_Fail;
        /// <summary>
        /// Unlike S_Set, the trailing space here is inside the Lang.Get argument, so the
        /// translation key itself ends with a space.
        /// </summary>
        public static string S_SetPassTariff =
            SmartSet.Common.Lang.Get("Set passive tariff ");
        public static string S_SetPassTariffSucc =
            S_SetPassTariff + S_Succ;
        public static string S_SetPassTariffFail =
            S_SetPassTariff + S_Fail;
        public static string S_ReadActiveTariff =
            "Read active tariff ";
        public static string S_ReadPassiveTariff =
            "Read passive tariff ";
        public static string S_ReadPassTariffSucc =
            S_ReadPassiveTariff + S_Succ;
        public static string S_ReadPassTariffFail =
            S_ReadPassiveTariff + S_Fail;
        public static string S_Holiday = "Holiday";
        public static string S_AddHoliday =
            "Add holiday to meter ";
        public static string S_ModiHoliday =
            "Update holiday to meter ";
        public static string S_DelHoliday =
        "Delete holiday in meter ";
        public static string S_HolidayExist =
            SmartSet.Common.Lang.Get("The holiday has existed.");
        public static string S_DefaultTariff =
        "Default tariff";


        /// <summary>
        /// Maximum demand and billing date messages chain off their "Set"/"Get"/"Read" base fields
        /// declared just above each pair, the same order rule as the tariff chain.
        /// </summary>
        public static string S_MaxDemand =
            "maximum demand parameter";
        public static string S_SetMaxDemand =
            "Set maximum demand parameter ";
        public static string S_SetMaxDemandSucc =
            S_SetMaxDemand + S_Succ;
        public static string S_SetMaxDemandFail = S_SetMaxDemand + S_Fail;
        public static string S_GetMaxDemand =
            "Get maximum demand parameter ";
        public static string S_GetMaxDemandSucc =
            S_GetMaxDemand + S_Succ;
        public static string S_GetMaxDemandFail =
            S_GetMaxDemand + S_Fail;
        public static string S_DemandReset =
        "Billing date";
        public static string S_SetDemandReset =
        "Set billing date ";
        public static string S_SetDemandResetSucc =
       S_SetDemandReset + S_Succ;
        public static string S_SetDemandResetFail =
        S_SetDemandReset + S_Fail;
        public static string S_ResetLockTime =
        "Reset lock time";
        public static string S_SetResetLockTime =
       "Set reset lock time ";
        public static string S_SetResetLockTimeSucc =
       S_SetResetLockTime + S_Succ;
        public static string S_SetResetLockTimeFail =
        S_SetResetLockTime + S_Fail;
        public static string S_EnableResetLockTime =
        "if lock time is cancelled by power off";
        public static string S_SetEnableResetLockTime =
        "Set if lock time is cancelled by power off ";
        public static string S_SetEnableResetLockTimeSucc =
        S_SetEnableResetLockTime + S_Succ;
        public static string S_SetEnableResetLockTimeFail =
        S_SetEnableResetLockTime + S_Fail;
        public static string S_ReadResetLockTime =
        "Read reset lock time ";
        public static string S_ReadResetLockTimeSucc =
            S_ReadResetLockTime + S_Succ;
        public static string S_ReadResetLockTimeFail =
            S_ReadResetLockTime + S_Fail;
        public static string S_ReadEnableResetLockTime =
        "Read if lock time is cancelled by power off ";
        public static string S_ReadEnableResetLockTimeSucc =
            S_ReadEnableResetLockTime + S_Succ;
        public static string S_ReadEnableResetLockTimeFail =
            S_ReadEnableResetLockTime + S_Fail;
        public static string S_ReadDemandReset =
        "Read billing date ";
        public static string S_ReadDemandResetSucc =
            S_ReadDemandReset + S_Succ;
        public static string S_ReadDemandResetFail =
            S_ReadDemandReset + S_Fail;

        /// <summary>
        /// Each meter serial message pairs a base text ending in a space with S_Succ or S_Fail,
        /// giving for example "Read meter serial number Failed".
        /// </summary>
        public static string S_ReadMeterNO =
            "Read meter serial number ";
        public static string S_ReadMeterNOSucc =
            S_ReadMeterNO + S_Succ;
        public static string S_ReadMeterNOFail =
           S_ReadMeterNO + S_Fail;
        public static string S_SetMeterNo =
            "Set meter serial number ";
        public static string S_SetMeterNoSucc =
            S_SetMeterNo + S_Succ;
        public static string S_SetMeterNoFail =
           S_SetMeterNo + S_Fail;
        /// <summary>
        /// The four software serial messages repeat the literal "software serial number " rather
        /// than reusing S_SoftwareSerialNO, so changing that field alone leaves these texts as they
        /// were.
        /// </summary>
        public static string S_SoftwareSerialNO =
            "software serial number ";
        public static string S_ReadSoftwareSerialNOSucc =
        S_Read + "software serial number " + S_Succ;
        public static string S_ReadSoftwareSerialNOFail =
        S_Read + "software serial number " + S_Fail;
        public static string S_SetSoftwareSerialNOSucc =
        S_Set + "software serial number " + S_Succ;
        public static string S_SetSoftwareSerialNOFail =
        S_Set + "software serial number " + S_Fail;
        /// <summary>
        /// The Emerge limit messages repeat their literal in the same way, independent of
        /// S_EmergeLimit.
        /// </summary>
        public static string S_EmergeLimit =
            "Emerge limit ";
        public static string S_ReadEmergeLimitSucc =
        S_Read + "Emerge limit " + S_Succ;
        public static string S_ReadEmergeLimitFail =
        S_Read + "Emerge limit " + S_Fail;
        public static string S_SetEmergeLimitSucc =
        S_Set + "Emerge limit " + S_Succ;
        public static string S_SetEmergeLimitFail =
        S_Set + "Emerge limit " + S_Fail;
        /// <summary>
        /// Status word labels have no trailing space and no Succ/Fail variants; only the status
        /// word read itself has those.
        /// </summary>
        public static string S_WorkState =
            "State of work";
        public static string S_ErrorState =
            "State of error";
        public static string S_InterErrState =
            "The internal state of error";
        public static string S_ExterErrState =
            "The external state of error";
        public static string S_TheftPPState =
            "Theft state(poly phase)";
        public static string S_TheftSPState =
            "Theft state(single phase)";
        public static string S_TheftSPHistState =
            "History theft state(single phase)";
        public static string S_TheftPPHistState =
            "History theft state(poly phase)";
        public static string S_ReadStatusWordSucc =
            "Read status word " + S_Succ;
        public static string S_ReadStatusWordFail =
            "Read status word " + S_Fail;
        public static string S_Reset =
            "Reset";
        /// <summary>
        /// This base text has no trailing space, so the Succ and Fail variants insert " "
        /// themselves: "Read switch execute time OK".
        /// </summary>
        public static string S_ReadSwitchExecuteTime =
        "Read switch execute time";
        public static string S_ReadSwitchExecuteTimeSucc =
        S_ReadSwitchExecuteTime + " " + S_Succ;
        public static string S_ReadSwitchExecuteTimeFail =
        S_ReadSwitchExecuteTime + " " + S_Fail;
        public static string S_SetSwitchExecuteTime =
        "Set switch execute time";
        public static string S_SetSwitchExecuteTimeSucc =
        S_SetSwitchExecuteTime + " " + S_Succ;
        public static string S_SetSwitchExecuteTimeFail =
        S_SetSwitchExecuteTime + " " + S_Fail;
        /// <summary>
        /// Display item names end with a space so they can be joined to S_Read, S_Set or S_Succ
        /// without an extra separator.
        /// </summary>
        public static string S_StandardDisplayList =
        "manual scrolling display list ";
        public static string S_ScrollDisplayList =
        "automatic scrolling display list ";
        public static string S_SecondDisplayList =
        "second manual scrolling display list ";
        public static string S_DisplayParameter =
            "display parameter ";
        public static string S_PowerOffMode =
        "power off mode ";

        public static string S_MetrologyParameter =
        "Metrology parameter";
        public static string S_ControlAlgorithmConfig =
        "Control algorithm config";
        public static string S_EmergencyTime =
        "Emergency time";
        public static string S_PermanentlyOpen =
        "Permanently open";
        public static string S_ButtonConnect =
        "Button connect";
        public static string S_Disable =
        "Disable";
        /// <summary>
        /// The _SP and _PP texts come in pairs for the same label slot, and each one states its
        /// unit (percent or 0.1 A) inside the text.
        /// </summary>
        public static string S_LabelText1_SP =
        "Earthling tamper unbalanced percentage(%):";
        public static string S_LabelText1_PP =
        "Voltage Unbalance(%):";
        public static string S_LabelText2_SP =
        "Earthling tamper start current(0.1A):";
        public static string S_LabelText2_PP =
        "Current Unbalance(%):";

        /// <summary>
        /// Load limit and threshold labels are standalone texts with no Succ/Fail pairs built from
        /// them.
        /// </summary>
        public static string S_LogFileConfig =
        "Log file configure";
        public static string S_ReadMonValue =
        "Read monitored value";
        public static string S_ReadThresholdActive =
        "Read threshold active";
        public static string S_ReadThresholdNormal =
        "Read threshold normal";
        public static string S_SetThresholdNormal =
        "Set threshold normal";
        public static string S_ReadThresholdEmergency =
        "Read threshold emergency";
        public static string S_SetThresholdEmergency =
        "Set threshold emergency";
        public static string S_ReadMinOverThresholdDuration =
        "Read min over threshold duration";
        public static string S_SetMinOverThresholdDuration =
        "Set min over threshold duration";
        public static string S_ReadMinUnderThresholdDuration =
        "Read min under threshold duration";
        public static string S_SetMinUnderThresholdDuration =
        "Set min under threshold duration";
        public static string S_ReadEmergencyProfile =
        "Read emergency profile";
        public static string S_SetEmergencyProfile =
        "Set emergency profile";
        public static string S_ReadEmergencyProfileGroupIDList =
        "Read emergency profile group id list";
        public static string S_SetEmergencyProfileGroupIDList =
        "Set emergency profile group id list";
        public static string S_ReadEmergencyProfileActive =
        "Read emergency profile active";
        public static string S_ReadActions =
        "Read actions";
        public static string S_SetActions =
        "Set actions";
        #endregion

        #region 配置常量
        /// <summary>
        /// Configuration object messages follow the same S_Succ/S_Fail splice and so depend on
        /// those two fields initializing first.
        /// </summary>
        public static string S_ObjNull = "Not find dlms object.";
        public static string S_ReadConfigObjSucc =
            "Read configuration object " + S_Succ;
        public static string S_ReadConfigObjFail = "Read configuration object " + S_Fail;
        public static string S_SetConfigObjSucc = "Set configuration object " + S_Succ;
        public static string S_SetConfigObjFail = "Set configuration object " + S_Fail;

        /// <summary>
        /// Communication setup messages use one fixed lead text per item, paired as read/set and
        /// success/failure.
        /// </summary>
        public static string S_ReadGPRSModernSetupSucc = "Read GPRS modern setup " + S_Succ;
        public static string S_ReadGPRSModernSetupFail = "Read GPRS modern setup " + S_Fail;
        public static string S_SetGPRSModernSetupSucc = "Set GPRS modern setup " + S_Succ;
        public static string S_SetGPRSModernSetupFail = "Set GPRS modern setup " + S_Fail;

        public static string S_ReadPPPSetupSucc = "Read PPP setup " + S_Succ;
        public static string S_ReadPPPSetupFail = "Read PPP setup " + S_Fail;
        public static string S_SetPPPSetupSucc = "Set PPP setup " + S_Succ;
        public static string S_SetPPPSetupFail = "Set PPP setup " + S_Fail;

        public static string S_ReadPhyReferenceSucc = "Read PHY Reference " + S_Succ;
        public static string S_ReadPhyReferenceFail = "Read PHY Reference " + S_Fail;
        public static string S_SetPhyReferenceSucc = "Set PHY Reference " + S_Succ;
        public static string S_SetPhyReferenceFail = "Set PHY Reference " + S_Fail;

        public static string S_ReadPAPLoginSucc = "Read PPP authentication " + S_Succ;
        public static string S_ReadPAPLoginFail = "Read PPP authentication " + S_Fail;
        public static string S_SetPAPLoginSucc = "Set PPP authentication " + S_Succ;
        public static string S_SetPAPLoginFail = "Set PPP authentication " + S_Fail;

        public static string S_ReadAPNSucc = "Read APN " + S_Succ;
        public static string S_ReadAPNFail = "Read APN " + S_Fail;
        public static string S_SetAPNSucc = "Set APN " + S_Succ;
        public static string S_SetAPNFail = "Set APN " + S_Fail;

        public static string S_ReadPinCodeSucc = "Read PIN code " + S_Succ;
        public static string S_ReadPinCodeFail = "Read PIN code " + S_Fail;
        public static string S_ReadTPTypeSucc = "Read IP type " + S_Succ;
        public static string S_ReadTPTypeFail = "Read IP type " + S_Fail;
        public static string S_SetPinCodeSucc = "Set PIN code " + S_Succ;
        public static string S_SetPinCodeFail = "Set PIN code " + S_Fail;

        public static string S_ReadQualityOfServiceSucc = "Read quality of service " + S_Succ;
        public static string S_ReadQualityOfServiceFail = "Read quality of service " + S_Fail;
        public static string S_SetQualityOfServiceSucc = "Set quality of service " + S_Succ;
        public static string S_SetQualityOfServiceFail = "Set quality of service " + S_Fail;

        /// <summary>
        /// The meter parameter table and white list messages are split across two lines but are
        /// still single concatenations of a literal and S_Succ or S_Fail.
        /// </summary>
        public static string S_GetMeterTableSucc =
        "Read meter parameter table " + S_Succ;
        public static string S_GetMeterTableFail =
        "Read meter parameter table " + S_Fail;
        public static string S_SetMeterTableSucc =
        "Set meter parameter table " + S_Succ;
        public static string S_SetMeterTableFail =
        "Set meter parameter table " + S_Fail;

        public static string S_ClearWhiteListsSucc =
        "Clear White lists " + S_Succ;
        public static string S_ClearWhiteListsFail =
        "Clear White lists " + S_Fail;
        public static string S_GetWhiteListsSucc =
        "Read meter white lists " + S_Succ;
        public static string S_GetWhiteListsFail =
        "Read meter white lists " + S_Fail;
        public static string S_SetWhiteListsSucc =
        "Set meter white lists " + S_Succ;
        public static string S_SetWhiteListsFail =
        "Set meter white lists " + S_Fail;

        /// <summary>
        /// Script, type, error code and alarm messages use the same four-way pattern: read or set,
        /// each with success or failure.
        /// </summary>
        public static string S_ReadScriptSucc = "Read executed script " + S_Succ;
        public static string S_ReadScriptFail = "Read executed script " + S_Fail;
        public static string S_SetScriptSucc = "Set executed script " + S_Succ;
        public static string S_SetScriptFail = "Set executed script " + S_Fail;

        public static string S_ReadTypeSucc =
        "Read type " + S_Succ;
        public static string S_ReadTypeFail =
        "Read type " + S_Fail;
        public static string S_SetTypeSucc =
        "Set type " + S_Succ;
        public static string S_SetTypeFail =
        "Set type " + S_Fail;
        public static string S_ReadErrorCodeSucc =
        "Read normal error codes " + S_Succ;
        public static string S_ReadErrorCodeFail =
        "Read normal error codes " + S_Fail;
        public static string S_SetErrorCodeSucc =
        "Set normal error codes " + S_Succ;
        public static string S_SetErrorCodeFail =
        "Set normal error codes " + S_Fail;
        public static string S_ReadAlarmCodeSucc =
        "Read alarm codes " + S_Succ;
        public static string S_ReadAlarmCodeFail =
        "Read alarm codes " + S_Fail;
        public static string S_ReadAlarmFilterSucc =
        "Read alarm filter " + S_Succ;
        public static string S_ReadAlarmFilterFail =
        "Read alarm filter " + S_Fail;
        public static string S_SetAlarmCodeSucc =
        "Set alarm codes " + S_Succ;
        public static string S_SetAlarmCodeFail =
        "Set alarm codes " + S_Fail;
        public static string S_SetAlarmFilterSucc =
        "Set alarm filter " + S_Succ;
        public static string S_SetAlarmFilterFail =
        "Set alarm filter " + S_Fail;

        /// <summary>
        /// Push setup and script table names are plain labels with no translation and no status
        /// suffix.
        /// </summary>
        public static string S_PushSetupAlarm = "Push setup alarm";
        public static string S_PushSetupCsdSms = "Push setup CSD/SMS";
        public static string S_PushSetupScheduler = "Push setup scheduler";
        public static string S_GprsScriptTable = "GPRS script table";

        /// <summary>
        /// The PLC phase and gain messages follow the read/set and success/failure pattern. The
        /// delta phase has only read variants.
        /// </summary>
        public static string S_ReadInitElecPhaseSucc =
        "Read initiator electrical phase " + S_Succ;
        public static string S_ReadInitElecPhaseFail =
        "Read initiator electrical phase " + S_Fail;
        public static string S_SetInitElecPhaseSucc =
        "Set initiator electrical phase " + S_Succ;
        public static string S_SetInitElecPhaseFail =
        "Set initiator electrical phase " + S_Fail;
        public static string S_ReadDeltaElecPhaseSucc =
        "Read delta electrical phase " + S_Succ;
        public static string S_ReadDeltaElecPhaseFail =
        "Read delta electrical phase " + S_Fail;
        public static string S_ReadMaxRecvGainSucc =
        "Read max receiving gain " + S_Succ;
        public static string S_ReadMaxRecvGainFail =
        "Read max receiving gain " + S_Fail;
        public static string S_SetMaxRecvGainSucc =
        "Set max receiving gain " + S_Succ;
        public static string S_SetMaxRecvGainFail =
        "Set max receiving gain " + S_Fail;
        public static string S_ReadMaxTransGainSucc =
        "Read " + S_Succ;
        #endregion

        #region 操作常量
        /// <summary>
        /// Field labels for parameter tables are plain English literals that skip Lang.Get.
        /// </summary>
        public static string S_ScalerUnit =
        "scaler unit";
        public static string S_MeterParameterTable = "Meter parameter table";
        public static string S_ReportList =
        "Report list";
        public static string S_Meter_NO =
        "Meter Serial Number";
        public static string S_Logical_Device_Name =
        "Logical Device Name";
        public static string S_Meter_Type =
        "Meter Type";
        public static string S_Firmware_Version =
        "Firmware Version";
        public static string S_Power_Load_Period =
        "Power Quality Load Profile Capture Period";
        public static string S_Energy_Load_Period =
        "Energy Load Profile Capture Period";
       

     
        #endregion
        #region 内部
        #region 能源表
        /// <summary>
        /// These OBIS codes are static fields, unlike the consts above. They are read at run time,
        /// cannot be switch case labels, and can be reassigned. Both share the 01 00 5E 62 family,
        /// with fifth bytes 0x15 and 0x14.
        /// </summary>
        public static string DiBmaxdemand = "01005E6215FF";
        public static string DiBenableresetlocktime = "01005E6214FF";

        #endregion
        #region 通用
        /// <summary>
        /// More 01 00 5E 62 codes, with fifth bytes 0x18, 0x19, 0x1D, 0x1B and 0x23, each unused
        /// elsewhere in that family.
        /// </summary>
        public static string DiBLED1Configuration = "01005E6218FF";
        public static string DiBElecConfiguration = "01005E6219FF";
        public static string DiBDefaultTariff = "01005E621DFF";
        public static string DiBConstantConfigTimeout = "01005E621BFF";
        /// <summary>
        /// Dotted forms of 01 00 5E 62 codes: "1.0.94.98.43.255" is "01005E622BFF" and
        /// "1.0.94.98.44.255" is "01005E622CFF" in hex.
        /// </summary>
        public static string DiBNoOfEnergyReverseOct = "1.0.94.98.43.255";
        public static string DiBReactivePowerLimitExceedThresholdOct = "1.0.94.98.44.255";
        public static string DiBLoadControl = "01005E6223FF";
        #endregion
        #endregion
    }
}
