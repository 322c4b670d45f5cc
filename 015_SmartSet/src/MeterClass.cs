/*
 * Models one DLMS meter for SmartSet: its addressing, identity strings and many sub-objects
 * (clock, tariff calendar, profiles, event logs, configuration groups), each bound to an OBIS
 * code. The constructor creates only the sub-objects that Global.metertype and Global.meterSubType
 * call for, so most members may be null and methods check before use. Read flows walk those
 * objects over a DLMSOperator in a fixed order, stop at the first fatal failure, report through
 * status and progress callbacks and save a MeterData record. Configuration is exported to and
 * loaded from DES-encrypted XML, merged by Copy, written by BatchSetting and checked by CompareTo.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Xml.Serialization;
using Melsazo.DLMS;
using BLL;
using DataExchange_PC;
using Utils;
using Util = SmartSet.Util;
namespace SmartSet
{
	/// <summary>
	/// MeterClass overrides ImportXML, ExportXML and CompareTo from BaseClass. XmlSerializer, used
	/// by EncryptToXml and DecryptMeterFromXml, writes only public read-write fields and properties
	/// that are not marked XmlIgnore. It does not honour [Serializable] or [NonSerialized], which
	/// affect binary serialization only. Copy and CompareTo read their values from an instance
	/// loaded from file: BatchSettingClass, tariff, timeclock, demandreset, profiles and the
	/// configuration groups. Those members must therefore stay public, writable and visible to XML.
	/// </summary>
	[Serializable]
	public class MeterClass : BaseClass
	{
		/// <summary>
		/// Holds the connection outcome shared by connect, PublicConnect and DisConnect. DisConnect
		/// resets it to NotConnected only when Global.Disconnect reports success.
		/// </summary>
		protected ConnectResult _connected;
		#region 公共属性
		private bool _hhuOk;
		/// <summary>
		/// Raw SAP value. Writing this field directly leaves _upperaddr untouched; only the SapId
		/// property keeps the two in step.
		/// </summary>
		public int sapId;
		public string MeterTypeForAmber;
		/// <summary>
		/// GPRS server address and port, copied as strings into GprsParam by connect and
		/// PublicConnect. They are used only when Global.commType is ct_GPRS.
		/// </summary>
		public string ipAddr = "";
		public string port = "";
        public byte remoteConnType;
        public EN_DeviceType DeviceType;
		private string phoneNo;
		/// <summary>
		/// Configuration document given to the main constructor and passed on to profiles, status
		/// words and event logs. It is XmlIgnore and the parameterless constructor never sets it,
		/// so it is always null in an instance built by DecryptMeterFromXml.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Forms.XMLConfig _xmlconfig;
        /// <summary>
        /// Setting SapId also rewrites UpperAddr as its decimal text: SapId = 17 makes UpperAddr
        /// "17". connect later parses that text back with Convert.ToUInt16 for the HDLC server
        /// upper MAC address. For GPRS, connect casts SapId itself to UInt16 as the destination
        /// address.
        /// </summary>
        public int SapId
		{ get { return sapId; } set { sapId = value; _upperaddr = sapId.ToString(); } }

        public string PhoneNo
		{
			get { return phoneNo; }
			set { phoneNo = value; }
		}

		/// <summary>
		/// Public and writable, so the last connection result is also written into the exported
		/// XML.
		/// </summary>
		public ConnectResult connected
		{
			get { return _connected; }
			set { _connected = value; }
		}

		public bool hhuOk
		{ get { return _hhuOk; } set { _hhuOk = value; } }
		#endregion
		#region 表的基本信息（来自于表头中的第一部分 170 1142）属性
		private string _name;
		/// <summary>
		/// Serial number as known on the PC side, with "--" meaning not yet known. IsSrDiffer
		/// compares it with _serialinmeter, and SynMeterNo overwrites it with the meter's value.
		/// </summary>
		private string _serialno = "--";
		private string _loweraddr;
		private string _upperaddr;
        /// <summary>
        /// Serial number as read from the meter by ReadMeterNo, or as reported during the
        /// association in connect. SaveFiles and CopyToHHU use it to name the record files.
        /// </summary>
        private string _serialinmeter = "--";
		/// <summary>
		/// Software serial text cached by ReadSoftwareSerialNO and sent back unchanged by
		/// SetSoftwareSerialNO.
		/// </summary>
		private string softwareSerialNO = "--";
		/// <summary>
		/// Water and gas serials are public fields holding "--" until ReadWaterSerial or
		/// ReadGasSerial fill them. SetWaterSerial and SetGasSerial write them back.
		/// </summary>
		public string waterSerial = "--";
		public string gasSerial = "--";
		/// <summary>
		/// Kept as text because ReadEmergeLimit stores whatever GetOBISValue returns, and
		/// SetEmergeLimit sends the string as VisibleString.
		/// </summary>
		private string emergeLimit = "0";
		/// <summary>
		/// Calendar code taken from Global.calendar. The main constructor copies it again and
		/// ReadMeterCalendar can replace it. ReadSetting passes it to Global.CheckPersianCalendar
		/// for every requested date range.
		/// </summary>
		private int _calendar = Global.calendar;
		/// <summary>
		/// Single-phase flag, true by default. ReadBasicStatus uses it to choose between the TuNa
		/// single-phase and three-phase instantaneous lists. It also travels to and from
		/// MeterData.isSinglePhase.
		/// </summary>
		private bool _issp = true;
		private string _setresult = "--";
		private string _version = "--";
		private EN_PPMeterType ppMeterType;

		public string name
		{ get { return _name; } set { _name = value; } }

		public string serialno
		{ get { return _serialno; } set { _serialno = value; } }

		public string SerialInMeter
		{ get { return _serialinmeter; } set { _serialinmeter = value; } }
		public string SoftwareSerialNO
		{ get { return softwareSerialNO; } set { softwareSerialNO = value; } }

		public string EmergeLimit
		{ get { return emergeLimit; } set { emergeLimit = value; } }

		public string LowerAddr
		{ get { return _loweraddr; } set { _loweraddr = value; } }

		public string UpperAddr
		{ get { return _upperaddr; } set { _upperaddr = value; } }

		public int calendar
		{ get { return _calendar; } set { _calendar = value; } }

		public bool issp
		{ get { return _issp; } set { _issp = value; } }
		public EN_PPMeterType PpMeterType
		{ get { return ppMeterType; } set { ppMeterType = value; } }
		/// <summary>
		/// Get-only, so XmlSerializer skips it. It yields an empty string until meterparam exists;
		/// LogicalDeviceName follows the same rule.
		/// </summary>
		public string metertype
		{ get { return (meterparam != null) ? meterparam.metertype : ""; } }

		public string LogicalDeviceName
		{ get { return (meterparam != null) ? meterparam.LogicalDeviceName : ""; } }
		#endregion

		#region 表的基本信息（来自于表当前状态中的关键寄存器和基本状态字，包括从表当前状态）属性
		/// <summary>
		/// Time at which ReadSetting started, taken from the PC clock. It stamps saved records and
		/// their file names, and it stays null until ReadSetting or CopyFromHHU sets it.
		/// </summary>
		private CustomDateTime _copydatetime;
		public CustomDateTime copydatetime
		{ get { return _copydatetime; } set { _copydatetime = value; } }
		public string Setresult
		{ get { return _setresult; } set { _setresult = value; } }

		/// <summary>
		/// Delegates to the time clock. Reading returns CustomDateTime.Zero and writing is silently
		/// dropped while no TimeClock exists.
		/// </summary>
		public CustomDateTime metertime
		{ get { return (_timeclock != null) ? _timeclock.meterdatetime : CustomDateTime.Zero; }
			set { if(_timeclock != null) _timeclock.meterdatetime = value; } }

		public string version
		{ get { return _version; } set { _version = value; } }
		#endregion

		#region 表的表头中的工作状态
		/// <summary>
		/// Time clock created in the main constructor, where its OBIS is set. FillTimeClock,
		/// ReadConfiguration, BatchSetting, Copy and CompareTo all go through it.
		/// </summary>
		private Forms.Configure.TimeClock _timeclock;
		public Forms.Configure.TimeClock timeclock
		{ get { return _timeclock; } set { _timeclock = value; } }
		private Forms.Read.MeterParam _meterparam;
		/// <summary>
		/// The tariff calendar and the energy and power-quality profiles are exposed read-write.
		/// They are therefore part of the exported XML and available to Copy and CompareTo.
		/// </summary>
		private ActiveCalendar _tariff;
		private Forms.LoadProfileExtend _loadprofile;
		private Forms.LoadProfileExtend _pqprofile;
		public ActiveCalendar tariff
		{ get { return _tariff; } set { _tariff = value; } }
		public Forms.LoadProfileExtend loadprofile
		{ get { return _loadprofile; } set { _loadprofile = value; } }

		/// <summary>
		/// [NonSerialized] has no effect on XML output. This object stays out of the XML because
		/// its property is internal and get-only. CopyFromHHU dereferences it without a check, so
		/// CreateBasicStatusInstance must have created it.
		/// </summary>
		[NonSerialized]
		protected Forms.Read.MeterBasicStatus _meterbasicstatus;
		public Forms.Read.MeterParam meterparam
		{ get { return _meterparam; } set { _meterparam = value; } }
		internal Forms.Read.MeterBasicStatus meterbasicstatus
		{ get { return _meterbasicstatus; } }
		/// <summary>
		/// Get-only views of profiles that the constructor creates only for some meter types, so
		/// callers must expect null. XmlIgnore, together with the missing setter, keeps them out of
		/// the exported XML.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Forms.LoadProfileClass logprofile
		{ get { return _logprofile; } }
		[System.Xml.Serialization.XmlIgnore]
		public Forms.LoadProfileClass billingprofile
		{ get { return _billingprofile; } }
		[System.Xml.Serialization.XmlIgnore]
        public Forms.LoadProfileClass dailybillingprofile
		{ get { return _dailybillingprofile; } }
		[System.Xml.Serialization.XmlIgnore]
		public Forms.LoadProfileClass AmberMonthlyBillingProfile
		{ get { return _amberMonthlyBillingProfile; } }
		[System.Xml.Serialization.XmlIgnore]
		public Forms.LoadProfileClass AmberDailyBillingProfile
		{ get { return _amberDailyBillingProfile; } }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.LoadProfileClass DiBGasLoadProfile
        { get { return _DiBGasLoadProfile; } }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.LoadProfileClass HeatLoadProfile
        { get { return heatLoadProfile; } }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.LoadProfileClass DiBWaterLoadProfile
        { get { return _DiBWaterLoadProfile; } }

		public Forms.LoadProfileExtend pqprofile
		{ get { return _pqprofile; } set { _pqprofile = value; } }
		[System.Xml.Serialization.XmlIgnore]
		public Forms.LoadProfileClass instantousprofile
		{ get { return _Instantousprofile; } }
		/// <summary>
		/// Single action schedule used for demand reset. The constructor picks its OBIS according
		/// to whether the meter is an India Diamond. Its first schedule entry carries the India
		/// billing day to and from MeterData.
		/// </summary>
		private Forms.Configure.SingleActionSchedule _demandreset;
		public Forms.Configure.SingleActionSchedule demandreset
		{ get { return _demandreset; } set { _demandreset = value; } }
		[System.Xml.Serialization.XmlIgnore]
		public EventLogsClass eventlogs
		{ get { return _eventlogs; } }
		[System.Xml.Serialization.XmlIgnore]
		public Forms.Read.StatusWordClass statuswords
		{ get { return _statuswords; } }

        #region amber
        /// <summary>
        /// Amber-family M-Bus profiles, the definable profile and the Amber status word. The
        /// constructor fills them only for Amber, Mars and DoryHK, except the status word, which
        /// every non-India type gets.
        /// </summary>
        [NonSerialized]
        private Forms.LoadProfileExtend amberMBus1Profile;
        [NonSerialized]
        private Forms.LoadProfileExtend amberMBus2Profile;
        [NonSerialized]
        private Forms.LoadProfileExtend amberMBus3Profile;
        [NonSerialized]
        private Forms.LoadProfileExtend amberMBus4Profile;
        [NonSerialized]
        private Forms.LoadProfileExtend amberDefinableProfile;
        [NonSerialized]
        private Forms.Read.AmberStatusWordClass amberStatusWord;

		/// <summary>
		/// Amber switch schedule and limiter, created only in the Amber-family branch; the getters
		/// return null for other meter types.
		/// </summary>
		[System.Xml.Serialization.XmlIgnore]
		public Forms.Configure.SingleActionSchedule AmberSwitchSingleAction
		{ get { return _amberSwitchSingleAction; } }

        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.LimiterClass AmberLimiter
        { get { return _amberLimter; } }

        [System.Xml.Serialization.XmlIgnore]
		public Forms.LoadProfileExtend AmberMBus1Profile
		{
			get { return amberMBus1Profile; }
			set { amberMBus1Profile = value; }
		}
        [System.Xml.Serialization.XmlIgnore]
        public Forms.LoadProfileExtend AmberMBus2Profile
		{
			get { return amberMBus2Profile; }
			set { amberMBus2Profile = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.LoadProfileExtend AmberMBus3Profile
		{
			get { return amberMBus3Profile; }
			set { amberMBus3Profile = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.LoadProfileExtend AmberMBus4Profile
		{
			get { return amberMBus4Profile; }
			set { amberMBus4Profile = value; }
		}

        [System.Xml.Serialization.XmlIgnore]
		public Forms.LoadProfileExtend AmberDefinableProfile
		{
			get { return amberDefinableProfile; }
			set { amberDefinableProfile = value; }
		}

        [System.Xml.Serialization.XmlIgnore]
		public Forms.Read.AmberStatusWordClass AmberStatusWord
		{
			get
			{
				return amberStatusWord;
			}
			set
			{
				amberStatusWord = value;
			}
		}
        #endregion


        #region Octopus2.0
        private Forms.LoadProfileExtend octopus2DailyBillingprofile;
        public Forms.LoadProfileExtend Octopus2DailyBillingprofile
        {
            get { return octopus2DailyBillingprofile; }
            set { octopus2DailyBillingprofile = value; }
        }
        private Forms.LoadProfileExtend octopus2MonthyBillingprofile;
        public Forms.LoadProfileExtend Octopus2MonthyBillingprofile
        {
            get { return octopus2MonthyBillingprofile; }
            set { octopus2MonthyBillingprofile = value; }
        }
        #endregion

		#endregion


		#region Amber
		/// <summary>
		/// IEC HDLC setup object. Its OBIS is chosen in the constructor by meter type and may be
		/// switched by UpdateIecHdlcOBIS. For India meters it is never created.
		/// </summary>
		private Forms.Configure.IecHdlcSetupClass iecHdlcSetupClass;
        [System.Xml.Serialization.XmlIgnore]
		public Forms.Configure.IecHdlcSetupClass IecHdlcSetupClass
		{
			get { return iecHdlcSetupClass; }
			set { iecHdlcSetupClass = value; }
		}
        private Forms.Configure.TcpUdpSetupClass tcpUdpSetupClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.TcpUdpSetupClass TcpUdpSetupClass
		{
			get { return tcpUdpSetupClass; }
			set { tcpUdpSetupClass = value; }
		}
        private Forms.Configure.IPv4SetupClass iPv4SetupClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.IPv4SetupClass IPv4SetupClass
        {
            get { return iPv4SetupClass; }
            set { iPv4SetupClass = value; }
        }
        private Forms.Configure.IPv6SetupClass iPv6SetupClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.IPv6SetupClass IPv6SetupClass
        {
            get { return iPv6SetupClass; }
            set { iPv6SetupClass = value; }
        }

        #region gprs
        /// <summary>
        /// GPRS modem and PPP setup objects. They are internal, so they are neither exposed
        /// publicly nor written to XML.
        /// </summary>
        [NonSerialized]
        private Forms.Configure.GPRSModernSetupClass gPRSModernSetup;
        internal Forms.Configure.GPRSModernSetupClass GPRSModernSetup
        {
            get { return gPRSModernSetup; }
            set { gPRSModernSetup = value; }
        }

        [NonSerialized]
        private Forms.Configure.PPPSetupClass pPPSetup;
        internal Forms.Configure.PPPSetupClass PPPSetup
        {
            get { return pPPSetup; }
            set { pPPSetup = value; }
        }
        #endregion

		#region amber m-bus setting

        [NonSerialized]
        private Forms.Configure.SingleActionSchedule _amberSwitchSingleAction;
        [NonSerialized]
		private Forms.LoadProfileClass _amberMonthlyBillingProfile;
        [NonSerialized]
		private Forms.LoadProfileClass _amberDailyBillingProfile;
        [NonSerialized]
		private Forms.Configure.LimiterClass _amberLimter;
		/// <summary>
		/// M-Bus client setup, one object per channel 1 to 4. Each is bound to its own OBIS in the
		/// non-India branch of the constructor.
		/// </summary>
		private Forms.Configure.MBusClientSetupClass mBusClientSetupClass_Ch1;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.MBusClientSetupClass MBusClientSetupClass_Ch1
		{
			get { return mBusClientSetupClass_Ch1; }
			set { mBusClientSetupClass_Ch1 = value; }
		}
		private Forms.Configure.MBusClientSetupClass mBusClientSetupClass_Ch2;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.MBusClientSetupClass MBusClientSetupClass_Ch2
		{
			get { return mBusClientSetupClass_Ch2; }
			set { mBusClientSetupClass_Ch2 = value; }
		}
		private Forms.Configure.MBusClientSetupClass mBusClientSetupClass_Ch3;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.MBusClientSetupClass MBusClientSetupClass_Ch3
		{
			get { return mBusClientSetupClass_Ch3; }
			set { mBusClientSetupClass_Ch3 = value; }
		}
		private Forms.Configure.MBusClientSetupClass mBusClientSetupClass_Ch4;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.MBusClientSetupClass MBusClientSetupClass_Ch4
		{
			get { return mBusClientSetupClass_Ch4; }
			set { mBusClientSetupClass_Ch4 = value; }
		}

		/// <summary>
		/// Per-channel M-Bus disconnect objects, paired one to one with the client setup channels
		/// above.
		/// </summary>
		private Forms.DisconnectClass amberMBusDisconnectClass_Ch1;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.DisconnectClass AmberMBusDisconnectClass_Ch1
		{
			get { return amberMBusDisconnectClass_Ch1; }
			set { amberMBusDisconnectClass_Ch1 = value; }
		}
		private Forms.DisconnectClass amberMBusDisconnectClass_Ch2;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.DisconnectClass AmberMBusDisconnectClass_Ch2
		{
			get { return amberMBusDisconnectClass_Ch2; }
			set { amberMBusDisconnectClass_Ch2 = value; }
		}
		private Forms.DisconnectClass amberMBusDisconnectClass_Ch3;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.DisconnectClass AmberMBusDisconnectClass_Ch3
		{
			get { return amberMBusDisconnectClass_Ch3; }
			set { amberMBusDisconnectClass_Ch3 = value; }
		}
		private Forms.DisconnectClass amberMBusDisconnectClass_Ch4;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.DisconnectClass AmberMBusDisconnectClass_Ch4
		{
			get { return amberMBusDisconnectClass_Ch4; }
			set { amberMBusDisconnectClass_Ch4 = value; }
		}

		#endregion

		private Forms.Configure.AutoAnswerClass autoAnswerClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.AutoAnswerClass AutoAnswerClass
		{
			get { return autoAnswerClass; }
			set { autoAnswerClass = value; }
        }

		private Forms.Configure.MBusPortSetupClass mbusPortSetupClass;
        [System.Xml.Serialization.XmlIgnore]
		public Forms.Configure.MBusPortSetupClass MbusPortSetupClass
		{
			get { return mbusPortSetupClass; }
			set { mbusPortSetupClass = value; }
		}

		/// <summary>
		/// Three push setup objects (alarm, scheduler, CSD/SMS), each with its own OBIS. They are
		/// created for every non-India meter type.
		/// </summary>
		private Forms.Configure.PushSetupClass pushSetupAlarmClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.PushSetupClass PushSetupAlarmClass
		{
			get { return pushSetupAlarmClass; }
			set { pushSetupAlarmClass = value; }
		}
		private Forms.Configure.PushSetupClass pushSetupSchedulerClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.PushSetupClass PushSetupSchedulerClass
		{
			get { return pushSetupSchedulerClass; }
			set { pushSetupSchedulerClass = value; }
		}
		private Forms.Configure.PushSetupClass pushSetupCsdSmsClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.PushSetupClass PushSetupCsdSmsClass
		{
			get { return pushSetupCsdSmsClass; }
			set { pushSetupCsdSmsClass = value; }
		}

		private Forms.Configure.MessageHandleClass messageHandleClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.MessageHandleClass MessageHandleClass
		{
			get { return messageHandleClass; }
			set { messageHandleClass = value; }
		}
		private Forms.Configure.SingleActionSchedule mbusSingleActionClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.SingleActionSchedule MbusSingleActionClass
		{
			get { return mbusSingleActionClass; }
			set { mbusSingleActionClass = value; }
		}
		/// <summary>
		/// Readout list profiles, created only in the Amber-family branch of the constructor.
		/// </summary>
		private Forms.LoadProfileExtend p1PortReadoutListClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.LoadProfileExtend P1PortReadoutListClass
		{
			get { return p1PortReadoutListClass; }
			set { p1PortReadoutListClass = value; }
		}
		private Forms.LoadProfileExtend generalReadoutListClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.LoadProfileExtend GeneralReadoutListClass
		{
			get { return generalReadoutListClass; }
			set { generalReadoutListClass = value; }
		}
		private Forms.LoadProfileExtend alternateReadoutListClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.LoadProfileExtend AlternateReadoutListClass
		{
			get { return alternateReadoutListClass; }
			set { alternateReadoutListClass = value; }
		}
		private Forms.LoadProfileExtend serviceReadoutListClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.LoadProfileExtend ServiceReadoutListClass
		{
			get { return serviceReadoutListClass; }
			set { serviceReadoutListClass = value; }
		}
        /// <summary>
        /// Script tables for the M-Bus disconnector, the main disconnector and GPRS. The first two
        /// differ only in their OBIS code.
        /// </summary>
        private Forms.Commands.ScriptTableClass mbusDisconnectorSriptClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Commands.ScriptTableClass MbusDisconnectorSriptClass
		{
			get { return mbusDisconnectorSriptClass; }
			set { mbusDisconnectorSriptClass = value; }
		}
		private Forms.Commands.ScriptTableClass disconnectorSriptClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Commands.ScriptTableClass DisconnectorSriptClass
		{
			get { return disconnectorSriptClass; }
			set { disconnectorSriptClass = value; }
		}

        private Forms.Commands.ScriptTableClass gprsScriptClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Commands.ScriptTableClass GprsScriptClass
		{
			get { return gprsScriptClass; }
			set { gprsScriptClass = value; }
		}
		private Forms.Configure.IECLocalPortSetupClass iecLocalPortSetupClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.IECLocalPortSetupClass IecLocalPortSetupClass
		{
			get { return iecLocalPortSetupClass; }
			set { iecLocalPortSetupClass = value; }
		}

		private Forms.Configure.RegisterMonitorClass registerMonitroClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.RegisterMonitorClass RegisterMonitroClass
		{
			get { return registerMonitroClass; }
			set { registerMonitroClass = value; }
		}
		private Forms.Configure.SingleActionSchedule gprsSwitchSingleActionClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.SingleActionSchedule GprsSwitchSingleActionClass
		{
			get { return gprsSwitchSingleActionClass; }
			set { gprsSwitchSingleActionClass = value; }
		}
		private Forms.Commands.ScriptTableClass meterResetToFactorySettingScriptClass;
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Commands.ScriptTableClass MeterResetToFactorySettingScriptClass
		{
			get { return meterResetToFactorySettingScriptClass; }
			set { meterResetToFactorySettingScriptClass = value; }
		}

        /// <summary>
        /// Contract demand register, created for every meter type. ReadConfiguration reads it and
        /// BatchSetting writes it under bDemandManagement. Copy replaces it wholesale with the
        /// source's object.
        /// </summary>
        private Forms.Read.DataItem digitalPPDCcontractDemand;
		public Forms.Read.DataItem DigitalPPDCcontractDemand
		{
			get
			{
				return digitalPPDCcontractDemand;
			}
			set
			{
				digitalPPDCcontractDemand = value;
			}
		}
        /// <summary>
        /// Demand deviation duration register, created for every meter type and read by
        /// ReadConfiguration next to the contract demand.
        /// </summary>
        private Forms.Read.DataItem digitalPPDCdeviationDuration;
		public Forms.Read.DataItem DigitalPPDCdeviationDuration
		{
			get
			{
				return digitalPPDCdeviationDuration;
			}
			set
			{
				digitalPPDCdeviationDuration = value;
			}
		}

        /// <summary>
        /// Creator tag of a configuration file. BatchSetting writes it to the meter first, before
        /// any flagged group, whenever its Result is non-empty.
        /// </summary>
        private Forms.Read.DataItem configFileCreator;
        public Forms.Read.DataItem ConfigFileCreator
        {
            get { return configFileCreator; }
            set { configFileCreator = value; }
        }

        #region Octopus2.0
        /// <summary>
        /// Monthly billing profiles built by CreateOctopus2MonthBillingData for TuNa meters; null
        /// for other types. Positions in the list follow the order of the Add calls there.
        /// </summary>
        [NonSerialized]
        private List<Forms.LoadProfileExtend> _octopusMonthBilingData;
        public List<Forms.LoadProfileExtend> OctopusMonthBilingData
        {
            get
            {
                return _octopusMonthBilingData;
            }
            set
            {
                _octopusMonthBilingData = value;
            }
        }


        #endregion

		#region IndiaMeter
        /// <summary>
        /// Profiles, event logs and status words that the constructor creates according to meter
        /// type. [NonSerialized] matters only to binary serialization; their public getters are
        /// XmlIgnore.
        /// </summary>
        [NonSerialized]
		private Forms.LoadProfileClass _logprofile;
        [NonSerialized]
        private Forms.LoadProfileClass _billingprofile;
        [NonSerialized]
        private Forms.LoadProfileClass _dailybillingprofile;
        [NonSerialized]
        private Forms.LoadProfileClass _Instantousprofile;
        [NonSerialized]
        private EventLogsClass _eventlogs;
        [NonSerialized]
        private Forms.Read.StatusWordClass _statuswords;
        #region DiBGas

        /// <summary>
        /// Gas, water and heat profiles, created together with the daily billing profile in the
        /// DoryHK branch and the general non-Amber branch.
        /// </summary>
        [NonSerialized]
		private Forms.LoadProfileClass _DiBGasLoadProfile;
        [NonSerialized]
        private Forms.LoadProfileClass _DiBWaterLoadProfile;
        [NonSerialized]
        private Forms.LoadProfileClass heatLoadProfile;

		#endregion

		/// <summary>
		/// Configuration groups used by ReadConfiguration, BatchSetting, Copy and CompareTo. They
		/// exist only in the DoryHK branch and the general non-Amber branch. For India, Amber and
		/// Mars they stay null, and those steps are skipped.
		/// </summary>
		private Forms.Configure.MetrologyConfigure _metrologyConfig;
		private Forms.Configure.DisplayListClass displayListClass;
		private Forms.Configure.LoadControlClass loadControlClass;
		private Forms.Configure.ConfigLogFileClass configLogFileClass;
		private Forms.Configure.MiscClass miscClass;
		/// <summary>
		/// Holds the per-group flags for batch work. Only the general non-Amber branch creates it,
		/// DoryHK included, so for every other type BatchSetting returns false and Copy does
		/// nothing until one is assigned.
		/// </summary>
		private Forms.Configure.BatchSettingClass batchSettingClass;
		/// <summary>
		/// DCU logs, alarm objects, GPRS state word, multi-billing profiles and DCU status word,
		/// all created only in the general non-Amber branch.
		/// </summary>
		private EventLogsClass dcuEventLogClass;
        private EventLogsClass dcuCommLogClass;
        private Forms.Read.AlarmFilterClass alarmRegisterClass;
        private Forms.Read.AlarmFilterClass alarmFilterClass;
        private Forms.Read.GPRSStateWordClass gprsStateWordClass;
		private Forms.Read.MultiBillingProfileClass multiMonthlyBillingClass;
        private Forms.Read.MultiBillingProfileClass multiDailyBillingClass;
        private Forms.Read.MultiBillingProfileClass multiLoadProfileClass;
        private Forms.Configure.DCUStatusWordClass dCUStatusWordClass;
        /// <summary>
        /// S-FSK and IEC 61334-4-32 LLC setup objects, created for every meter type at the end of
        /// the constructor without an OBIS argument.
        /// </summary>
        [NonSerialized]
        private Forms.Configure.S_FSKPhyMACSetupClass s_FSKPhyMACSetupClass;
        [NonSerialized]
        private Forms.Configure.S_FSKMACCountersClass s_FSKMACCountersClass;
        [NonSerialized]
        private Forms.Configure.S_FSKActiveInitiatorClass s_FSKActiveInitiatorClass;
        [NonSerialized]
        private Forms.Configure.S_FSKMACSynchronizationTimeoutsClass s_FSKMACSynchronizationTimeoutsClass;
        [NonSerialized]
        private Forms.Configure.IEC61334_4_32LLCSetupClass iec61334_4_32LLCSetupClass;
        [NonSerialized]
        private Forms.Configure.S_FSKReportingSystemListClass s_FSKReportingSystemListClass;
        /// <summary>
        /// Under-voltage and over-voltage limiters, created only for India meters.
        /// </summary>
        private Forms.Configure.LimiterClass pakUnderVoltageClass;
        private Forms.Configure.LimiterClass pakOverVoltageClass;

        /// <summary>
        /// The configuration group properties from here on are public and read-write. Unlike the
        /// XmlIgnore members, they go into the exported XML and come back through
        /// DecryptMeterFromXml for Copy and CompareTo.
        /// </summary>
        public Forms.Configure.MetrologyConfigure MetrologyConfig
        {
            get { return _metrologyConfig; }
            set { _metrologyConfig = value; }
        }
        public Forms.Configure.DisplayListClass DisplayListClass
        {
            get { return displayListClass; }
            set { displayListClass = value; }
        }
        public Forms.Configure.LoadControlClass LoadControlClass
        {
            get { return loadControlClass; }
            set { loadControlClass = value; }
        }
        public Forms.Configure.ConfigLogFileClass ConfigLogFileClass
        {
            get { return configLogFileClass; }
            set { configLogFileClass = value; }
        }
        public Forms.Configure.MiscClass MiscClass
        {
            get { return miscClass; }
            set { miscClass = value; }
        }
        public Forms.Configure.BatchSettingClass BatchSettingClass
        {
            get { return batchSettingClass; }
            set { batchSettingClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public EventLogsClass DcuEventLogClass
        {
            get { return dcuEventLogClass; }
            set { dcuEventLogClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public EventLogsClass DcuCommLogClass
        {
            get { return dcuCommLogClass; }
            set { dcuCommLogClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Read.AlarmFilterClass AlarmRegisterClass
        {
            get { return alarmRegisterClass; }
            set { alarmRegisterClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Read.AlarmFilterClass AlarmFilterClass
        {
            get { return alarmFilterClass; }
            set { alarmFilterClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Read.GPRSStateWordClass GprsStateWordClass
        {
            get { return gprsStateWordClass; }
            set { gprsStateWordClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Read.MultiBillingProfileClass MultiMonthlyBillingClass
        {
            get { return multiMonthlyBillingClass; }
            set { multiMonthlyBillingClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Read.MultiBillingProfileClass MultiDailyBillingClass
        {
            get { return multiDailyBillingClass; }
            set { multiDailyBillingClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Read.MultiBillingProfileClass MultiLoadProfileClass
        {
            get { return multiLoadProfileClass; }
            set { multiLoadProfileClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.DCUStatusWordClass DCUStatusWordClass
        {
            get { return dCUStatusWordClass; }
            set { dCUStatusWordClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.S_FSKPhyMACSetupClass S_FSKPhyMACSetupClass
        {
            get { return s_FSKPhyMACSetupClass; }
            set { s_FSKPhyMACSetupClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.S_FSKMACCountersClass S_FSKMACCountersClass
        {
            get { return s_FSKMACCountersClass; }
            set { s_FSKMACCountersClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.S_FSKActiveInitiatorClass S_FSKActiveInitiatorClass
        {
            get { return s_FSKActiveInitiatorClass; }
            set { s_FSKActiveInitiatorClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.S_FSKMACSynchronizationTimeoutsClass S_FSKMACSynchronizationTimeoutsClass
        {
            get { return s_FSKMACSynchronizationTimeoutsClass; }
            set { s_FSKMACSynchronizationTimeoutsClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.IEC61334_4_32LLCSetupClass IEC61334_4_32LLCSetupClass
        {
            get { return iec61334_4_32LLCSetupClass; }
            set { iec61334_4_32LLCSetupClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.S_FSKReportingSystemListClass S_FSKReportingSystemListClass
        {
            get { return s_FSKReportingSystemListClass; }
            set { s_FSKReportingSystemListClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.LimiterClass PakUnderVoltageClass
        {
            get { return pakUnderVoltageClass; }
            set { pakUnderVoltageClass = value; }
        }
        [System.Xml.Serialization.XmlIgnore]
        public Forms.Configure.LimiterClass PakOverVoltageClass
        {
            get { return pakOverVoltageClass; }
            set { pakOverVoltageClass = value; }
        }
        #endregion
        #endregion

        /// <summary>
        /// Trace listener shared by the tracing ReadSetting overload and SaveFiles. Both point its
        /// LogFileName at ReadSetting.log in the application base folder.
        /// </summary>
        private System.Diagnostics.DefaultTraceListener debugInfo = new System.Diagnostics.DefaultTraceListener();

        /// <summary>
        /// Required by XmlSerializer when DecryptMeterFromXml rebuilds an instance. It runs no
        /// set-up, so every sub-object comes only from the XML, and anything absent there stays
        /// null.
        /// </summary>
        public MeterClass() : base() { }
        /// <summary>
        /// Builds the sub-object graph once, from Global.metertype and Global.meterSubType as they
        /// stand now. Changing those globals later adds or removes nothing; only ChangeOBIS and
        /// ReloadLoadProfileCapObj adjust the existing objects. The virtual factories called here
        /// run any derived override before the derived constructor body. Such overrides must not
        /// rely on state that body sets.
        /// </summary>
        public MeterClass(Forms.XMLConfig xmlConfig)
            : base()
        {
            // Set before anything else because the profile factories, the status words and
            // InitVersionDailyBillingOBISList at the end all read _xmlconfig.
            _xmlconfig = xmlConfig;
            _calendar = Global.calendar;
			_timeclock = new Forms.Configure.TimeClock(this);
			_timeclock.oBis = "0000010000FF";
            _meterparam = CreateMeterParam();

            CreateBasicStatusInstance();
            CreateTariffClass();
            CreateLoadProfileClass(xmlConfig);
            // These three registers exist for every meter type. ReadConfiguration therefore always
            // tries the contract demand and deviation reads when demandreset exists, and
            // BatchSetting always considers the creator tag.
            configFileCreator = new Forms.Read.DataItem("Configure File Creator", "0.0.96.2.128.255", 1, 2, RegisterType.VisibleString, "--");
            digitalPPDCcontractDemand = new Forms.Read.DataItem("Contract demand", "1.0.1.35.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "");
            digitalPPDCdeviationDuration = new Forms.Read.DataItem("Demand deviation duration", "1.0.1.37.0.255", 3, 2, RegisterType.DoubleLongUnsigned, "");
			// The power-quality profile comes from a virtual factory and is a TunaLoadProfileClass
			// unless overridden, even for India meters. ReadParameter, SaveFiles, CopyToHHU and
			// CopyProfileFromHHU all dereference it.
			_pqprofile = CreatePowerQualityLoadProfile(xmlConfig);
			_logprofile = new Forms.LoadProfileClass(this);
			// The billing profile exists for every type, and each branch below fixes its OBIS.
			// CopyProfileFromHHU checks saved entries against it before any other profile.
			_billingprofile = new Forms.LoadProfileClass(this);
            // India meters get only the billing OBIS and the two voltage limiters here. None of
            // the M-Bus, communication or configuration objects from the other branch are created
            // for them.
            if (Global.metertype == EN_MeterType.Mt_India)
            {
				_billingprofile.OBIS = "0100620100FF";
                pakUnderVoltageClass = new Forms.Configure.LimiterClass(this, "0000110001FF");
                pakOverVoltageClass = new Forms.Configure.LimiterClass(this, "0000110002FF");
			}
			else
			{
				// Every non-India type gets the four M-Bus channels, the communication setups, the
				// push setups and the script tables.
				mBusClientSetupClass_Ch1 = new Forms.Configure.MBusClientSetupClass(this, "0001180100FF");
				mBusClientSetupClass_Ch2 = new Forms.Configure.MBusClientSetupClass(this, "0002180100FF");
				mBusClientSetupClass_Ch3 = new Forms.Configure.MBusClientSetupClass(this, "0003180100FF");
				mBusClientSetupClass_Ch4 = new Forms.Configure.MBusClientSetupClass(this, "0004180100FF");
				amberMBusDisconnectClass_Ch1 = new Forms.DisconnectClass(this, "0001180400FF");
				amberMBusDisconnectClass_Ch2 = new Forms.DisconnectClass(this, "0002180400FF");
				amberMBusDisconnectClass_Ch3 = new Forms.DisconnectClass(this, "0003180400FF");
				amberMBusDisconnectClass_Ch4 = new Forms.DisconnectClass(this, "0004180400FF");
				iecHdlcSetupClass = new Forms.Configure.IecHdlcSetupClass("0001160000FF");
				if (Global.metertype == EN_MeterType.Mt_Amber)
				{
					// Amber replaces the HDLC setup OBIS chosen just above. UpdateIecHdlcOBIS can
					// later switch it back when the link opens through IEC.
					iecHdlcSetupClass.oBis = "0000160000FF";
				}
				tcpUdpSetupClass = new Forms.Configure.TcpUdpSetupClass(this, "0000190000FF");
				iPv4SetupClass = new Forms.Configure.IPv4SetupClass(this, "0000190100FF");
				// One port setup OBIS followed by four per-channel codes, in channel order 1 to 4.
				mbusPortSetupClass = new Forms.Configure.MBusPortSetupClass(this, "0000180000FF", "0001180600FF", "0002180600FF", "0003180600FF", "0004180600FF");

				mbusDisconnectorSriptClass = new Forms.Commands.ScriptTableClass(this, "00010A006AFF");
				disconnectorSriptClass = new Forms.Commands.ScriptTableClass(this, "00000A006AFF");
				mbusSingleActionClass = new Forms.Configure.SingleActionSchedule(this, "00010F0001FF");
				registerMonitroClass = new Forms.Configure.RegisterMonitorClass(this, "0000100100FF");
				pushSetupAlarmClass = new Forms.Configure.PushSetupClass(this, "0001190900FF");
				pushSetupSchedulerClass = new Forms.Configure.PushSetupClass(this, "0000190900FF");
				pushSetupCsdSmsClass = new Forms.Configure.PushSetupClass(this, "0002190900FF");
				pPPSetup = new Forms.Configure.PPPSetupClass(this, "0000190300FF");
				gPRSModernSetup = new Forms.Configure.GPRSModernSetupClass(this, "0000190400FF");
				autoAnswerClass = new Forms.Configure.AutoAnswerClass(this, "0000020200FF");
				messageHandleClass = new Forms.Configure.MessageHandleClass(this, "0000020300FF");
				iecLocalPortSetupClass = new Forms.Configure.IECLocalPortSetupClass(this, "0000140000FF");
				gprsScriptClass = new Forms.Commands.ScriptTableClass(this, "00000A006CFF");
				gprsSwitchSingleActionClass = new Forms.Configure.SingleActionSchedule(this, "00000F0004FF");
                if (Global.metertype == EN_MeterType.Mt_TuNa)
                {
                    // For TuNa this fills OctopusMonthBilingData. TuNa then also falls into the
                    // general branch below for its status words and configuration groups.
                    CreateOctopus2MonthBillingData(xmlConfig);
                }
				AmberStatusWord = new Forms.Read.AmberStatusWordClass(this, xmlConfig);
				// Amber, Mars and DoryHK share the Amber-family profiles, readout lists and
				// factory reset script. DoryHK additionally gets daily billing, utility profiles
				// and configuration groups, but not batchSettingClass.
				if (Global.metertype == EN_MeterType.Mt_Amber || Global.metertype == EN_MeterType.Mt_Mars || Global.metertype == EN_MeterType.Mt_DoryHK)
				{
					_amberMonthlyBillingProfile = new Forms.LoadProfileClass(this);
					_amberMonthlyBillingProfile.OBIS = "0000620100FF";
					_amberDailyBillingProfile = new Forms.LoadProfileClass(this);
					_amberDailyBillingProfile.OBIS = "0100630200FF";
                    _amberSwitchSingleAction = new Forms.Configure.SingleActionSchedule(this, "00000F0001FF");
                    _amberLimter = new Forms.Configure.LimiterClass(this, "0000110000FF");
					amberMBus1Profile = new Forms.LoadProfileExtend(this, "0001180300FF", xmlConfig);
					amberMBus2Profile = new Forms.LoadProfileExtend(this, "0002180300FF", xmlConfig);
					amberMBus3Profile = new Forms.LoadProfileExtend(this, "0003180300FF", xmlConfig);
					amberMBus4Profile = new Forms.LoadProfileExtend(this, "0004180300FF", xmlConfig);
					amberDefinableProfile = new Forms.LoadProfileExtend(this, "00015E1F06FF", xmlConfig);
					AmberStatusWord = new Forms.Read.AmberStatusWordClass(this, xmlConfig);
					p1PortReadoutListClass = new Forms.LoadProfileExtend(this, "0000150000FF", xmlConfig);
					generalReadoutListClass = new Forms.LoadProfileExtend(this, "0000150001FF", xmlConfig);
					alternateReadoutListClass = new Forms.LoadProfileExtend(this, "0000150002FF", xmlConfig);
					serviceReadoutListClass = new Forms.LoadProfileExtend(this, "0000150003FF", xmlConfig);

					meterResetToFactorySettingScriptClass = new Forms.Commands.ScriptTableClass(this, "00015E1F05FF");
					if (Global.metertype == EN_MeterType.Mt_DoryHK)
					{
						// DoryHK moves its monthly billing profile to the same OBIS as the general
						// branch. ReadSetting and CopyProfileToHHU can then treat both alike.
						_billingprofile.OBIS = "0100620101FF";
						_dailybillingprofile = new Forms.LoadProfileClass(this);
						_dailybillingprofile.OBIS = "0100620201FF";
						_DiBGasLoadProfile = new Forms.LoadProfileClass(this);
						_DiBGasLoadProfile.OBIS = "0001180300FF";
						_DiBWaterLoadProfile = new Forms.LoadProfileClass(this);
						_DiBWaterLoadProfile.OBIS = "0002180300FF";
						heatLoadProfile = new Forms.LoadProfileClass(this);
						heatLoadProfile.OBIS = "0003180300FF";
						// the configuration objects whose OBIS codes ChangeDoryHKOBIS moves to DoryHK's
						_metrologyConfig = new Forms.Configure.MetrologyConfigure(this);
						displayListClass = new Forms.Configure.DisplayListClass(this);
						loadControlClass = new Forms.Configure.LoadControlClass(this);
						configLogFileClass = new Forms.Configure.ConfigLogFileClass(this);
						miscClass = new Forms.Configure.MiscClass(this);
					}
				}
				else
				{

					// All remaining non-India, non-Amber-family types (TuNa, IvoryHK and the rest)
					// land here. They receive the full configuration, DCU and multi-billing set.
					_billingprofile.OBIS = "0100620101FF";
					_dailybillingprofile = new Forms.LoadProfileClass(this);
					_dailybillingprofile.OBIS = "0100620201FF";
					_DiBGasLoadProfile = new Forms.LoadProfileClass(this);
					_DiBGasLoadProfile.OBIS = "0001180300FF";
					_DiBWaterLoadProfile = new Forms.LoadProfileClass(this);
					_DiBWaterLoadProfile.OBIS = "0002180300FF";
					heatLoadProfile = new Forms.LoadProfileClass(this);
					heatLoadProfile.OBIS = "0003180300FF";

					if (Global.metertype == EN_MeterType.Mt_TuNa)
					{
						// TuNa gets its own status word subclass and every other type gets the
						// base StatusWordClass. Both read their definitions from _xmlconfig.
						_statuswords = new Forms.TUNA.TunaStatusWordClass(this, _xmlconfig);
					}
					else
					{
						_statuswords = new Forms.Read.StatusWordClass(this, _xmlconfig);
					}
					_metrologyConfig = new Forms.Configure.MetrologyConfigure(this);
					displayListClass = new Forms.Configure.DisplayListClass(this);
					loadControlClass = new Forms.Configure.LoadControlClass(this);
					configLogFileClass = new Forms.Configure.ConfigLogFileClass(this);
					miscClass = new Forms.Configure.MiscClass(this);
					batchSettingClass = new Forms.Configure.BatchSettingClass(this);
					multiMonthlyBillingClass = new Forms.Read.MultiBillingProfileClass(this);
					// Fourteen OBIS codes passed in a fixed order. Any change must keep that order
					// in step with whatever reads the multi-billing entries by position.
					multiMonthlyBillingClass.SetOBIS("0100620110FF",
													"0100620111FF",
													"0100620112FF",
													"0100620113FF",
													"0100620114FF",
													"0100620115FF",
													"0100620116FF",
													"0100620117FF",
													"0100620118FF",
													"0100620119FF",
													"010062011AFF",
													"0100620130FF",
													"0100620131FF",
													"0100620132FF");
                    multiDailyBillingClass = new Forms.Read.MultiBillingProfileClass(this);
                    multiDailyBillingClass.SetOBIS("0100620210FF",
                                                    "0100620211FF",
                                                    "0100620212FF",
                                                    "0100620213FF",
                                                    "0100620214FF",
                                                    "0100620215FF",
                                                    "0100620216FF",
                                                    "0100620217FF",
                                                    "0100620218FF",
                                                    "0100620219FF",
                                                    "010062021AFF",
                                                    "0100620230FF",
                                                    "0100620231FF",
                                                    "0100620232FF");
                    multiLoadProfileClass = new Forms.Read.MultiBillingProfileClass(this);
                    multiLoadProfileClass.SetOBIS("0100620110FF",
													"0100620111FF",
													"0100620112FF",
													"0100620113FF",
													"0100620114FF",
													"0100620115FF",
													"0100620116FF",
													"0100620117FF",
													"0100620118FF",
													"0100620119FF",
													"010062011AFF",
													"0100620130FF",
													"0100620131FF",
													"0100620132FF");
					// The DCU status word and both DCU logs take their layout from xmlConfig.
					dCUStatusWordClass = new Forms.Configure.DCUStatusWordClass(this, xmlConfig);
                    dcuCommLogClass = new DCUCommLogClass(this, xmlConfig);
                    dcuEventLogClass = new DCUEventLogsClass(this, xmlConfig);
					// Two alarm filter objects that differ only in their dotted OBIS code, one for
					// the alarm register and one for the alarm filter.
					alarmRegisterClass = new Forms.Read.AlarmFilterClass(this, xmlConfig, "0.0.97.98.0.255");
					AlarmFilterClass = new Forms.Read.AlarmFilterClass(this, xmlConfig, "0.0.97.98.10.255");
					// The GPRS state word wraps a DataItem, then loads its bit list from the
					// "GPRSModemStatusWord" section of the configuration.
					gprsStateWordClass = new Forms.Read.GPRSStateWordClass(this, new Forms.Read.DataItem("GPRS modem state word", "0.0.96.3.0.255", 3, 2, RegisterType.Undefined, "--"));
					gprsStateWordClass.InitStateWordList(xmlConfig, "GPRSModemStatusWord");
				}
			}
			_Instantousprofile = new Forms.LoadProfileClass(this);
			// India Diamond uses a different demand reset schedule OBIS from every other type.
			// ReadConfiguration, BatchSetting, ReadParameter and SaveFiles all work with whichever
			// one is chosen here.
			if (Global.metertype == EN_MeterType.Mt_India && Global.meterSubType == EN_MeterSubType.ms_Diamond)
				_demandreset = new Forms.Configure.SingleActionSchedule(this, "01000E0803FF");
			else
				_demandreset = new Forms.Configure.SingleActionSchedule(this, "00000F0000FF");
			// Event logs exist for every type. CopyProfileFromHHU and CopyProfileToHHU rely on
			// that and dereference them without a check.
			_eventlogs = new EventLogsClass(this, _xmlconfig);

			s_FSKPhyMACSetupClass = new Forms.Configure.S_FSKPhyMACSetupClass();
			s_FSKMACCountersClass = new Forms.Configure.S_FSKMACCountersClass();
			s_FSKActiveInitiatorClass = new Forms.Configure.S_FSKActiveInitiatorClass();
			s_FSKMACSynchronizationTimeoutsClass = new Forms.Configure.S_FSKMACSynchronizationTimeoutsClass();
			iec61334_4_32LLCSetupClass = new Forms.Configure.IEC61334_4_32LLCSetupClass();
			s_FSKReportingSystemListClass = new Forms.Configure.S_FSKReportingSystemListClass();

            // Runs last, after _xmlconfig is set. It fills versionDailyBillingOBISDict, which
            // UpdateVersionOBIS consults later.
            InitVersionDailyBillingOBISList();
		}

        /// <summary>
        /// Builds 22 TuNa monthly billing profiles, each from a dotted OBIS converted with
        /// Global.OBISCode2Hex. The list is created only if absent and never cleared, so a second
        /// call appends another 22 entries. List positions follow the Add calls below, not the OBIS
        /// numbering. The entries ending in 16 and 17 come tenth and eleventh, after those ending
        /// in 18 to 26.
        /// </summary>
        private void CreateOctopus2MonthBillingData(Forms.XMLConfig xmlConfig)
        {
            if (OctopusMonthBilingData == null)
            {
                OctopusMonthBilingData = new List<Forms.LoadProfileExtend>();
            }
            Forms.LoadProfileExtend _channel1MonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.18.255"), xmlConfig);
            Forms.LoadProfileExtend _channel2MonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.19.255"), xmlConfig);
            Forms.LoadProfileExtend _channel3MonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.20.255"), xmlConfig);
            Forms.LoadProfileExtend _totalActiveEnergyMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.21.255"), xmlConfig);
            Forms.LoadProfileExtend _totalReactiveEnergyMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.22.255"), xmlConfig);
            Forms.LoadProfileExtend _rateAchargeMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.23.255"), xmlConfig);
            Forms.LoadProfileExtend _rateBchargeMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.24.255"), xmlConfig);
            Forms.LoadProfileExtend _rateCChargeMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.25.255"), xmlConfig);
            Forms.LoadProfileExtend _activeEnergyChargeMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.26.255"), xmlConfig);
            Forms.LoadProfileExtend _billingPowerMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.16.255"), xmlConfig);
            Forms.LoadProfileExtend _billingPowerTimeMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.17.255"), xmlConfig);
            Forms.LoadProfileExtend _billingPowerChargeMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.27.255"), xmlConfig);
            Forms.LoadProfileExtend _totalDemandMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.28.255"), xmlConfig);
            Forms.LoadProfileExtend _billingTotalDemandTimeMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.29.255"), xmlConfig);
            Forms.LoadProfileExtend _reactivePowerChargeMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.35.255"), xmlConfig);
            Forms.LoadProfileExtend _apparentPowerMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.36.255"), xmlConfig);
            Forms.LoadProfileExtend _apparentPowerChargeMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.37.255"), xmlConfig);
            Forms.LoadProfileExtend _reactiveEnergyChargeMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.52.255"), xmlConfig);
            Forms.LoadProfileExtend _tOUAReactiveEnergyChargeMonthlyData = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.53.255"), xmlConfig);
            Forms.LoadProfileExtend _billingOfTotalActiveEnergyExport = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.64.255"), xmlConfig);
            Forms.LoadProfileExtend _billingOfTotalActiveEnergyExportCharge = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.65.255"), xmlConfig);
            Forms.LoadProfileExtend _billingOfTotalReactiveEnergyExportCharge = new Forms.LoadProfileExtend(this, Global.OBISCode2Hex("1.0.98.1.66.255"), xmlConfig);
            OctopusMonthBilingData.Add(_channel1MonthlyData);
            OctopusMonthBilingData.Add(_channel2MonthlyData);
            OctopusMonthBilingData.Add(_channel3MonthlyData);
            OctopusMonthBilingData.Add(_totalActiveEnergyMonthlyData);
            OctopusMonthBilingData.Add(_totalReactiveEnergyMonthlyData);
            OctopusMonthBilingData.Add(_rateAchargeMonthlyData);
            OctopusMonthBilingData.Add(_rateBchargeMonthlyData);
            OctopusMonthBilingData.Add(_rateCChargeMonthlyData);
            OctopusMonthBilingData.Add(_activeEnergyChargeMonthlyData);
            OctopusMonthBilingData.Add(_billingPowerMonthlyData);
            OctopusMonthBilingData.Add(_billingPowerTimeMonthlyData);
            OctopusMonthBilingData.Add(_billingPowerChargeMonthlyData);
            OctopusMonthBilingData.Add(_totalDemandMonthlyData);
            OctopusMonthBilingData.Add(_billingTotalDemandTimeMonthlyData);
            OctopusMonthBilingData.Add(_reactivePowerChargeMonthlyData);
            OctopusMonthBilingData.Add(_apparentPowerMonthlyData);
            OctopusMonthBilingData.Add(_apparentPowerChargeMonthlyData);
            OctopusMonthBilingData.Add(_reactiveEnergyChargeMonthlyData);
            OctopusMonthBilingData.Add(_tOUAReactiveEnergyChargeMonthlyData);
            OctopusMonthBilingData.Add(_billingOfTotalActiveEnergyExport);
            OctopusMonthBilingData.Add(_billingOfTotalActiveEnergyExportCharge);
            OctopusMonthBilingData.Add(_billingOfTotalReactiveEnergyExportCharge);
        }

        /// <summary>
        /// Creates the tariff calendar through the overridable factory, then fixes its OBIS here.
        /// An override of CreateActiveCalendarClass therefore cannot choose a different code.
        /// </summary>
        protected virtual void CreateTariffClass()
        {
            _tariff = CreateActiveCalendarClass();
            _tariff.OBIS = "00000D0000FF";
        }

        /// <summary>
        /// Overridable so a derived meter can supply its own MeterParam. It is called from the
        /// constructor, before any derived constructor body runs.
        /// </summary>
        protected virtual Forms.Read.MeterParam CreateMeterParam()
        {
            return new Forms.Read.MeterParam(this);
        }
        protected virtual ActiveCalendar CreateActiveCalendarClass()
        {
            return new ActiveCalendar(this);
        }
        /// <summary>
        /// India meters get a plain LoadProfileExtend. Every other type goes through
        /// CreateEnergyLoadProfile, which a subclass may override.
        /// </summary>
        protected virtual void CreateLoadProfileClass(Forms.XMLConfig xmlConfig)
        {
            if (Global.metertype == EN_MeterType.Mt_India)
            {
				_loadprofile = new Forms.LoadProfileExtend(this, "0100630100FF", xmlConfig);
			}
			else
			{
				_loadprofile = CreateEnergyLoadProfile(xmlConfig);
			}
		}

        /// <summary>
        /// By default this uses TunaLoadProfileClass with the DoryHK power-quality capture object
        /// set named in the configuration. ReloadLoadProfileCapObj loads that same set again for
        /// the DoryHK sub-type.
        /// </summary>
        protected virtual Forms.LoadProfileExtend CreatePowerQualityLoadProfile(Forms.XMLConfig xmlConfig)
		{
			return new Forms.TUNA.TunaLoadProfileClass(this, "0100630102FF", xmlConfig, "DoryHKPowerQualityCaptureObject");
		}

        /// <summary>
        /// Starts with the IvoryHK energy capture object set. For the DoryHK sub-type,
        /// ReloadLoadProfileCapObj later replaces it with the DoryHK set.
        /// </summary>
        protected virtual Forms.LoadProfileExtend CreateEnergyLoadProfile(Forms.XMLConfig xmlConfig)
		{
			return new Forms.TUNA.TunaLoadProfileClass(this, "0100630101FF", xmlConfig, "IvoryHKEnergyCaptureObject");
		}
        /// <summary>
        /// 根据表类型创建节点
        /// </summary>
        public virtual void CreateBasicStatusInstance()
        {
            // Public and virtual, so callers and subclasses can recreate the basic status object;
            // the constructor calls it once.
            _meterbasicstatus = new Forms.Read.MeterBasicStatus(this);
        }

        /// <summary>
        /// For each root child named DubaiDailyBillingProfileOBIS, maps every grandchild's name
        /// attribute to its value attribute converted by Global.OBISCode2Hex. Grandchildren missing
        /// either attribute are skipped. Dictionary.Add throws on a repeated name, ending the whole
        /// loop in the catch: entries before the duplicate stay and later ones are never loaded. A
        /// null _xmlconfig or root element leaves the dictionary empty.
        /// </summary>
        private void InitVersionDailyBillingOBISList()
        {
            try
            {
                if (_xmlconfig != null)
                {
                    if (_xmlconfig.RootElement != null)
                    {
                        foreach (System.Xml.XmlNode node in _xmlconfig.RootElement.ChildNodes)
                        {
                            if (node.Name == "DubaiDailyBillingProfileOBIS")
                            {
                                foreach (System.Xml.XmlNode cn in node.ChildNodes)
                                {
                                    if (cn.Attributes != null)
                                    {
                                        System.Xml.XmlAttribute name = cn.Attributes["name"];
                                        if (name != null)
                                        {
                                            System.Xml.XmlAttribute val = cn.Attributes["value"];
                                            if (val != null)
                                            {
                                                versionDailyBillingOBISDict.Add(name.Value, Global.OBISCode2Hex(val.Value));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            catch (Exception e)
            {
                LoggingService.Error("InitVersionDailyBillingOBISList:" + e.Message);
            }
        }

		#region 读取基本信息（基本模式）
		/// <summary>
		/// 读取表的时间
		/// </summary>
		public bool FillTimeClock(DLMSOperator _dlmsoper)
		{
			// Passes on the time clock's own result. Without a TimeClock it returns false, which
			// makes ReadSetting stop at its first step.
			if (_timeclock != null)
				return _timeclock.ReadTimeClock(_dlmsoper);
			return false;
		}
		/// <summary>
		/// 读取上一次读表日期
		/// </summary>
		public bool FillDateTime(DLMSOperator _dlmsoper)
		{
			// Same null rule as FillTimeClock, delegating to TimeClock.FillDateTime.
			if (_timeclock != null)
				return _timeclock.FillDateTime(_dlmsoper);
			return false;
		}
   
		/// <summary>
		/// Read capture object
		/// </summary>
        public bool FillLoadProfile(DLMSOperator dlmsoper)
        {
            // Reads only the capture object definitions of the energy load profile, not its
            // entries; returns false when no profile exists.
            if (_loadprofile != null)
			{
				return _loadprofile.FillCaptureObject(dlmsoper, false);
			}
            return false;
        }

            #endregion
            
		#region 读参数（基本模式）
        /// <summary>
        /// Full read: time clock, then, as the read options allow, parameters, basic status, the
        /// requested profiles and logs, and the tariff calendar. It then reads the meter number and
        /// saves a history record. A fatal step shows an error and returns false at once, so later
        /// data is neither read nor saved. If pccofigmanager or any nested object is null, the
        /// optional part is skipped and the method still reads the number, saves and returns true.
        /// </summary>
        public virtual bool ReadSetting(DLMSOperator _dlmsoper, PC_ConfigManager pccofigmanager)
        {
            DateTime currentTime = DateTime.Now;
			// Stamps the read with the PC clock as fixed-width text: a time of 9:07:02 gives "09",
			// "07", "02", and "FF" fills the fourth field. This stamp later forms the saved file
			// name.
			_copydatetime = new CustomDateTime(currentTime.Year.ToString("D4"), currentTime.Month.ToString("D2"), currentTime.Day.ToString("D2"), "FF", currentTime.Hour.ToString("D2"),
												currentTime.Minute.ToString("D2"),currentTime.Second.ToString("D2"));

			// The clock is read first, and its failure aborts everything else, including the save.
			if (!FillTimeClock(_dlmsoper))
                {
                ShowStatusText("Read time clock failed", en_state.en_error);
                    return false;
                }
            ShowStatusText("Read time clock OK");
            UpdateProgress(10);
            // The three nested null checks guard only the optional reads; the meter number read
            // and the save after them run in any case.
            if (pccofigmanager != null)
            {
                if (pccofigmanager.configManager != null)
                {
                    if (pccofigmanager.configManager.readConfig != null)
                    {
                        // Parameters are read only when enabled, and a failure aborts the read.
                        // Progress advances by 5 after this block whether or not it ran.
                        if (pccofigmanager.configManager.readConfig.bReadMeterParamData)//参数
                        {
							if (ReadParameter(_dlmsoper))
                            {
                                ShowStatusText("Read meter parameter OK");
                            }
                            else
                            {
                                ShowStatusText("Read meter parameter failed", en_state.en_error);
                                return false;
                            }
                        }
                        UpdateProgress(5);
                        // Progress for the basic status advances only when that read actually ran.
                        if (pccofigmanager.configManager.readConfig.bReadMeterBasicStatusData)//基本状态
                        {
                            if (!ReadBasicStatus(_dlmsoper))
                            {
                                ShowStatusText("Read basic status failed", en_state.en_error);
                                return false;
                            }
                            ShowStatusText("Read basic status OK");
                            UpdateProgress(5);
                        }
                        // Profiles and event logs are read only when the read configuration
                        // supplies its list of requested OBIS codes. Each profile is read only if
                        // its own OBIS appears in that list.
                        if (pccofigmanager.configManager.readConfig.OBISCodeList != null)//块负荷数据
                        {
                            CustomDateTime from = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                            CustomDateTime to = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");
                            #region 电量块负荷数据及其块负荷数据
                            if (_loadprofile != null)
                            {
                                // A matching code gives the position of its ReadProfileStruct.
                                // Anything below 0 means the profile was not requested, and it is
                                // skipped without progress.
                                int index = Global.GetOBISIndex(_loadprofile.OBIS, pccofigmanager.configManager.readConfig.OBISCodeList);
                                if (index > -1)
                                {
                                    PublicClass.ReadProfileStruct profileStruct = pccofigmanager.configManager.readConfig.OBISCodeList[index];
                                    ShowStatusText(Const.S_Reading);
                                    UpdateProgress(5);
                                    // Non-India entries carry a date range, which is first
                                    // adjusted to the meter's calendar. India entries select
                                    // records by an entry descriptor instead.
                                    if (!profileStruct.IsIndia)
                                    {
                                        Global.CheckPersianCalendar(calendar, ref profileStruct.FromDateTime, ref profileStruct.ToDateTime);
                                        if (_loadprofile.GetProfileList(_dlmsoper, profileStruct.FromDateTime, profileStruct.ToDateTime, null))
                                        {
                                            ShowStatusText(Const.S_ReadBlockProfileSucc);
                                        }
                                        else
                                        {
                                            ShowStatusText(Const.S_ReadBlockProfileFail, en_state.en_error);
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        if (_loadprofile.GetProfileList(_dlmsoper, profileStruct.EntryDescrip))
                                        {
                                            ShowStatusText(Const.S_ReadBlockProfileSucc);
                                        }
                                        else
                                        {
                                            ShowStatusText(Const.S_ReadBlockProfileFail, en_state.en_error);
                                            return false;
                                        }
                                    }
                                    UpdateProgress(10);
                                }
                            }

							// Gas and water profiles are read only for the India Diamond sub-type,
							// and only when those profile objects exist and are listed.
							if (Global.metertype == EN_MeterType.Mt_India && Global.meterSubType == EN_MeterSubType.ms_Diamond)
							{
								if (_DiBGasLoadProfile != null)
								{
									int index = Global.GetOBISIndex(_DiBGasLoadProfile.OBIS, pccofigmanager.configManager.readConfig.OBISCodeList);
									if (index > -1)
									{
										PublicClass.ReadProfileStruct profileStruct = pccofigmanager.configManager.readConfig.OBISCodeList[index];
										Global.CheckPersianCalendar(calendar, ref profileStruct.FromDateTime, ref profileStruct.ToDateTime);
										if (_DiBGasLoadProfile.GetProfileList(_dlmsoper, profileStruct.FromDateTime, profileStruct.ToDateTime, 2, false))
										{
											ShowStatusText(Const.S_ReadGasProfileSucc);
										}
										else
										{
											ShowStatusText(Const.S_ReadGasProfileFail, en_state.en_error);
											return false;
										}
										UpdateProgress(5);
									}
								}
								if (_DiBWaterLoadProfile != null)
								{
									int index = Global.GetOBISIndex(_DiBWaterLoadProfile.OBIS, pccofigmanager.configManager.readConfig.OBISCodeList);
									if (index > -1)
									{
										PublicClass.ReadProfileStruct profileStruct = pccofigmanager.configManager.readConfig.OBISCodeList[index];
										Global.CheckPersianCalendar(calendar, ref profileStruct.FromDateTime, ref profileStruct.ToDateTime);
										if (_DiBWaterLoadProfile.GetProfileList(_dlmsoper, profileStruct.FromDateTime, profileStruct.ToDateTime, 2, false))
										{
											ShowStatusText(Const.S_ReadWaterProfileSucc);
										}
										else
										{
											ShowStatusText(Const.S_ReadWaterProfileFail, en_state.en_error);
											return false;
										}
										UpdateProgress(5);
									}
								}
							}

							#endregion
							#region 月结算及结算模式端点
							// The billing profile exists for every type, so this block always
							// runs. Progress advances by 5 even when the profile was not
							// requested.
							if (_billingprofile != null)
                            {
                                int index = Global.GetOBISIndex(billingprofile.OBIS, pccofigmanager.configManager.readConfig.OBISCodeList);
                                if (index > -1)
                                {
                                    ShowStatusText(Const.S_Reading);
                                    UpdateProgress(5);
                                    PublicClass.ReadProfileStruct profileStruct = pccofigmanager.configManager.readConfig.OBISCodeList[index];
                                    if (!profileStruct.IsIndia)
                                    {
                                        Global.CheckPersianCalendar(calendar, ref profileStruct.FromDateTime, ref profileStruct.ToDateTime);
                                        if (billingprofile.GetProfileList(_dlmsoper, profileStruct.FromDateTime, profileStruct.ToDateTime, 2, false))
                                        {
                                            ShowStatusText(Const.S_ReadBillDataSucc);
                                        }
                                        else
                                        {
                                            ShowStatusText(Const.S_ReadBillDataFail, en_state.en_error);
                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        // India-style entries read the billing profile through the
                                        // overload that takes neither range nor descriptor.
                                        if (billingprofile.GetProfileList(_dlmsoper))
                                        {
                                            ShowStatusText(Const.S_ReadBillDataSucc);
                                        }
                                        else
                                        {
                                            ShowStatusText(Const.S_ReadBillDataFail, en_state.en_error);
                                            return false;
                                        }
                                    }
                                }
                                UpdateProgress(5);
                            }
                            #endregion
							#region 质量块负荷数据及其块负荷数据

							// Power-quality and daily billing profiles are considered only for
							// India, TuNa, DoryHK and IvoryHK.
							if (Global.metertype == EN_MeterType.Mt_India || Global.metertype == EN_MeterType.Mt_TuNa || Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK)
							{
								if (_pqprofile != null)
								{
									int index = Global.GetOBISIndex(_pqprofile.OBIS, pccofigmanager.configManager.readConfig.OBISCodeList);
									if (index > -1)
									{
										PublicClass.ReadProfileStruct profileStruct = pccofigmanager.configManager.readConfig.OBISCodeList[index];

										Global.CheckPersianCalendar(calendar, ref profileStruct.FromDateTime, ref profileStruct.ToDateTime);
										if (_pqprofile.GetProfileList(_dlmsoper, profileStruct.FromDateTime, profileStruct.ToDateTime, null))
										{
											ShowStatusText(Const.S_ReadPQProfileSucc);
										}
										else
										{
											ShowStatusText(Const.S_ReadPQProfileFail, en_state.en_error);
											return false;
										}
										UpdateProgress(5);
									}
								}
								#endregion
								#region 日结算及结算模式端点
								if (_dailybillingprofile != null)
								{
									// The daily billing entry is looked up by a fixed OBIS, not by
									// _dailybillingprofile.OBIS, so a retarget by
									// UpdateVersionOBIS does not change which list entry applies.
									// An India-style entry (IsIndia true) reads nothing here, yet
									// progress still advances.
									int index = Global.GetOBISIndex("0100620201FF", pccofigmanager.configManager.readConfig.OBISCodeList);
									if (index > -1)
									{
										ShowStatusText(Const.S_Reading);
										UpdateProgress(5);
										PublicClass.ReadProfileStruct profileStruct = pccofigmanager.configManager.readConfig.OBISCodeList[index];
										if (!profileStruct.IsIndia)
										{
											Global.CheckPersianCalendar(calendar, ref profileStruct.FromDateTime, ref profileStruct.ToDateTime);
											if (_dailybillingprofile.GetProfileList(_dlmsoper, profileStruct.FromDateTime, profileStruct.ToDateTime, 2, false))
											{
												ShowStatusText(Const.S_ReadDailyBillingDataSucc);
											}
											else
											{
												ShowStatusText(Const.S_ReadDailyBillingDataFail, en_state.en_error);
												return false;
											}
										}
									}
									UpdateProgress(5);
								}
							}
								#endregion
								#region 事件日志
							// Event logs pick their own entries from the requested OBIS list. A
							// failed log read aborts the flow before the tariff step.
							if (eventlogs != null)
                            {
                                ShowStatusText(Const.S_Read + "Event log...");
                                UpdateProgress(5);
                                if (eventlogs.ReadProfile(_dlmsoper, 2, pccofigmanager.configManager.readConfig.OBISCodeList))
                                {
                                    ShowStatusText(Const.S_ReadEventLogSucc);
                                }
                                else
                                {
                                    ShowStatusText(Const.S_ReadEventLogFail, en_state.en_error);
                                    return false;
                                }
                                UpdateProgress(10);
                            }
                            #endregion
                            #region 非标准事件日志
                            // Hook for meter-specific logs. The base version reports success; an
                            // override returning false aborts before the tariff read and the save.
                            if (!ReadOtherEventLog(_dlmsoper, pccofigmanager))
                            {
                                return false;
                            }
                            #endregion
                        }
                        #region 时段表和特殊日表
                        // The tariff block depends only on bReadActivityCalendar, not on the OBIS
                        // list being present.
                        if (pccofigmanager.configManager.readConfig.bReadActivityCalendar)
                        {
                            ShowStatusText(Const.S_Read + "Tariff...");
                            UpdateProgress(5);
							// India Diamond reads the day tariffs of both the active and passive
							// calendars, then the switch time; a null ActiveTariff or
							// PassiveTariff counts as failure. Other types read the whole tariff
							// and then the holidays.
							if (Global.metertype == EN_MeterType.Mt_India && Global.meterSubType == EN_MeterSubType.ms_Diamond)
							{
								if (tariff != null)
								{
									if (tariff.ActiveTariff != null && tariff.ActiveTariff.GetDayTariff(_dlmsoper))
									{
										if (tariff.PassiveTariff != null && tariff.PassiveTariff.GetDayTariff(_dlmsoper))
										{
											ShowStatusText(Const.S_ReadTariffSucc);
										}
										else
										{
											ShowStatusText(Const.S_ReadTariffFail, en_state.en_error);
											return false;
										}
									}
									else
									{
										ShowStatusText(Const.S_ReadTariffFail, en_state.en_error);
										return false;
									}
									if (tariff.ReadActivePassiveTariffTime(_dlmsoper))
									{
										ShowStatusText(Const.S_ReadActPassive + Const.S_Succ);
									}
									else
									{
										ShowStatusText(Const.S_ReadActPassive + Const.S_Fail, en_state.en_error);
										return false;
									}
								}
							}
							else
							{
								if (tariff != null)
								{
									if (tariff.ReadTariff(_dlmsoper))
									{
										ShowStatusText(Const.S_ReadTariffSucc);
									}
									else
									{
										ShowStatusText(Const.S_ReadTariffFail, en_state.en_error);
										return false;
									}
									if (tariff.GetHoliday(_dlmsoper))
									{
										ShowStatusText(Const.S_ReadHolidaySucc);
									}
									else
									{
										ShowStatusText(Const.S_ReadHolidayFail, en_state.en_error);
										return false;
									}
								}
							}
							UpdateProgress(10);
                        }
                        #endregion
					}
                }
            }
            #region 读表号
            // The meter number is read even when the optional reads were skipped. Its result is
            // not checked, but on success it updates _serialinmeter, which names the saved file.
            ReadMeterNo(_dlmsoper);
            UpdateProgress(5);
            #endregion

            #region 保存数据
            // Overridable save step. Its outcome is only shown as status and does not change the
            // return value.
            SaveMeterHistory();
            ShowStatusText(Const.S_ReadAll + Const.S_Succ);
            UpdateProgress(5);
            #endregion
            return true;
        }

        /// <summary>
        /// Follows the same order and failure rules as the two-argument overload. It also writes a
        /// trace line around each major step and saves through SaveFiles instead of
        /// SaveMeterHistory.
        /// </summary>
        public virtual bool ReadSetting(DLMSOperator _dlmsoper, PC_ConfigManager pccofigmanager, string cydelin04)
        {
            // Clearing Trace.Listeners affects every trace writer in the process. Afterwards only
            // debugInfo remains, writing to ReadSetting.log in the application base folder.
            System.Diagnostics.Trace.Listeners.Clear();
            debugInfo.LogFileName = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "ReadSetting.log";
            System.Diagnostics.Trace.Listeners.Add(debugInfo);
            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + " ---------Read start--------------------");
            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "   read date time...");

            DateTime currentTime = DateTime.Now;
            _copydatetime = new CustomDateTime(currentTime.Year.ToString("D4"), currentTime.Month.ToString("D2"), currentTime.Day.ToString("D2"), "FF", currentTime.Hour.ToString("D2"),
                                                currentTime.Minute.ToString("D2"), currentTime.Second.ToString("D2"));

            if (!FillTimeClock(_dlmsoper))
            {
                System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "   read date time failed");
                ShowStatusText("Read time clock failed", en_state.en_error);
                return false;
            }
            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "   read date time ok");
            ShowStatusText("Read time clock OK");
            UpdateProgress(10);
            if (pccofigmanager != null)
            {
                if (pccofigmanager.configManager != null)
                {
                    if (pccofigmanager.configManager.readConfig != null)
                    {
                        if (pccofigmanager.configManager.readConfig.bReadMeterParamData)//参数
                        {
                            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "   read parameter...");
                            if (ReadParameter(_dlmsoper))
                            {
                                System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "   read parameter ok");
                                ShowStatusText("Read meter parameter OK");
                            }
                            else
                            {
                                System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "   read parameter failed");
                                ShowStatusText("Read meter parameter failed", en_state.en_error);
                                return false;
                            }
                        }
                        UpdateProgress(5);
                        if (pccofigmanager.configManager.readConfig.bReadMeterBasicStatusData)//基本状态
                        {
                            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "   read status ...");
                            if (!ReadBasicStatus(_dlmsoper))
                            {
                                System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "   read status failed");
                                ShowStatusText("Read basic status failed", en_state.en_error);
                                return false;
                            }
                            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "   read status ok");
                            ShowStatusText("Read basic status OK");
                            UpdateProgress(5);
                        }
                        if (pccofigmanager.configManager.readConfig.OBISCodeList != null)//块负荷数据
                        {
                            CustomDateTime from = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                            CustomDateTime to = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");
                            #region 电量块负荷数据及其块负荷数据
                            if (_loadprofile != null)
                            {
                                int index = Global.GetOBISIndex(_loadprofile.OBIS, pccofigmanager.configManager.readConfig.OBISCodeList);
                                if (index > -1)
                                {
                                    System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "   read load profile ...");
                                    PublicClass.ReadProfileStruct profileStruct = pccofigmanager.configManager.readConfig.OBISCodeList[index];
                                    ShowStatusText(Const.S_Reading);
                                    UpdateProgress(5);
                                    if (!profileStruct.IsIndia)
                                    {
                                        Global.CheckPersianCalendar(calendar, ref profileStruct.FromDateTime, ref profileStruct.ToDateTime);
                                        if (_loadprofile.GetProfileList(_dlmsoper, profileStruct.FromDateTime, profileStruct.ToDateTime, null))
                                        {
                                            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "   read load profile ok.");
                                            ShowStatusText(Const.S_ReadBlockProfileSucc);
                                        }
                                        else
                                        {
                                            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "   read load profile failed.");
                                            ShowStatusText(Const.S_ReadBlockProfileFail, en_state.en_error);

                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        if (_loadprofile.GetProfileList(_dlmsoper, profileStruct.EntryDescrip))
                                        {
                                            ShowStatusText(Const.S_ReadBlockProfileSucc);
                                        }
                                        else
                                        {
                                            ShowStatusText(Const.S_ReadBlockProfileFail, en_state.en_error);
                                            return false;
                                        }
                                    }
                                    UpdateProgress(10);
                                }
                            }

							if (Global.metertype == EN_MeterType.Mt_India && Global.meterSubType == EN_MeterSubType.ms_Diamond)
							{
								if (_DiBGasLoadProfile != null)
								{
									int index = Global.GetOBISIndex(_DiBGasLoadProfile.OBIS, pccofigmanager.configManager.readConfig.OBISCodeList);
									if (index > -1)
									{
										PublicClass.ReadProfileStruct profileStruct = pccofigmanager.configManager.readConfig.OBISCodeList[index];
										Global.CheckPersianCalendar(calendar, ref profileStruct.FromDateTime, ref profileStruct.ToDateTime);
										if (_DiBGasLoadProfile.GetProfileList(_dlmsoper, profileStruct.FromDateTime, profileStruct.ToDateTime, 2, false))
										{
											ShowStatusText(Const.S_ReadGasProfileSucc);
										}
										else
										{
											ShowStatusText(Const.S_ReadGasProfileFail, en_state.en_error);
											return false;
										}
										UpdateProgress(5);
									}
								}
								if (_DiBWaterLoadProfile != null)
								{
									int index = Global.GetOBISIndex(_DiBWaterLoadProfile.OBIS, pccofigmanager.configManager.readConfig.OBISCodeList);
									if (index > -1)
									{
										PublicClass.ReadProfileStruct profileStruct = pccofigmanager.configManager.readConfig.OBISCodeList[index];
										Global.CheckPersianCalendar(calendar, ref profileStruct.FromDateTime, ref profileStruct.ToDateTime);
										if (_DiBWaterLoadProfile.GetProfileList(_dlmsoper, profileStruct.FromDateTime, profileStruct.ToDateTime, 2, false))
										{
											ShowStatusText(Const.S_ReadWaterProfileSucc);
										}
										else
										{
											ShowStatusText(Const.S_ReadWaterProfileFail, en_state.en_error);
											return false;
										}
										UpdateProgress(5);
									}
								}
							}

							#endregion
							#region 月结算及结算模式端点
							if (_billingprofile != null)
                            {
                                int index = Global.GetOBISIndex(billingprofile.OBIS, pccofigmanager.configManager.readConfig.OBISCodeList);
                                if (index > -1)
                                {
                                    ShowStatusText(Const.S_Reading);
                                    UpdateProgress(5);
                                    PublicClass.ReadProfileStruct profileStruct = pccofigmanager.configManager.readConfig.OBISCodeList[index];
                                    if (!profileStruct.IsIndia)
                                    {
                                        Global.CheckPersianCalendar(calendar, ref profileStruct.FromDateTime, ref profileStruct.ToDateTime);
                                        if (billingprofile.GetProfileList(_dlmsoper, profileStruct.FromDateTime, profileStruct.ToDateTime, 2, false))
                                        {
                                            ShowStatusText(Const.S_ReadBillDataSucc);
                                        }
                                        else
                                        {
                                            ShowStatusText(Const.S_ReadBillDataFail, en_state.en_error);

                                            return false;
                                        }
                                    }
                                    else
                                    {
                                        if (billingprofile.GetProfileList(_dlmsoper))
                                        {
                                            ShowStatusText(Const.S_ReadBillDataSucc);
                                        }
                                        else
                                        {
                                            ShowStatusText(Const.S_ReadBillDataFail, en_state.en_error);
                                            return false;
                                        }
                                    }
                                }
                                UpdateProgress(5);
                            }
                            #endregion
							#region 质量块负荷数据及其块负荷数据

							if (Global.metertype == EN_MeterType.Mt_India || Global.metertype == EN_MeterType.Mt_TuNa || Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK)
							{
								if (_pqprofile != null)
								{
									int index = Global.GetOBISIndex(_pqprofile.OBIS, pccofigmanager.configManager.readConfig.OBISCodeList);
									if (index > -1)
									{
										PublicClass.ReadProfileStruct profileStruct = pccofigmanager.configManager.readConfig.OBISCodeList[index];

										Global.CheckPersianCalendar(calendar, ref profileStruct.FromDateTime, ref profileStruct.ToDateTime);
										if (_pqprofile.GetProfileList(_dlmsoper, profileStruct.FromDateTime, profileStruct.ToDateTime, null))
										{
											ShowStatusText(Const.S_ReadPQProfileSucc);
										}
										else
										{
											ShowStatusText(Const.S_ReadPQProfileFail, en_state.en_error);
											return false;
										}
										UpdateProgress(5);
									}
								}
								#endregion
								#region 日结算及结算模式端点
								if (_dailybillingprofile != null)
								{
									int index = Global.GetOBISIndex("0100620201FF", pccofigmanager.configManager.readConfig.OBISCodeList);
									if (index > -1)
									{
										ShowStatusText(Const.S_Reading);
										UpdateProgress(5);
										PublicClass.ReadProfileStruct profileStruct = pccofigmanager.configManager.readConfig.OBISCodeList[index];
										if (!profileStruct.IsIndia)
										{
											Global.CheckPersianCalendar(calendar, ref profileStruct.FromDateTime, ref profileStruct.ToDateTime);
											if (_dailybillingprofile.GetProfileList(_dlmsoper, profileStruct.FromDateTime, profileStruct.ToDateTime, 2, false))
											{
												ShowStatusText(Const.S_ReadDailyBillingDataSucc);
											}
											else
											{
												ShowStatusText(Const.S_ReadDailyBillingDataFail, en_state.en_error);
												return false;
											}
										}
									}
									UpdateProgress(5);
								}
							}
								#endregion
								#region 事件日志
							if (eventlogs != null)
                            {
                                System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "   read Event log...");
                                ShowStatusText(Const.S_Read + "Event log...");
                                UpdateProgress(5);
                                if (eventlogs.ReadProfile(_dlmsoper, 2, pccofigmanager.configManager.readConfig.OBISCodeList))
                                {
                                    System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "   read Event log ok.");
                                    ShowStatusText(Const.S_ReadEventLogSucc);
                                }
                                else
                                {
                                    System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "   read Event log failed.");
                                    ShowStatusText(Const.S_ReadEventLogFail, en_state.en_error);
                                    return false;
                                }
                                UpdateProgress(10);
                            }
                            #endregion
                            #region 非标准事件日志
                            if (!ReadOtherEventLog(_dlmsoper, pccofigmanager))
                            {
                                return false;
                            }
                            #endregion
                        }
                        #region 时段表和特殊日表
                        if (pccofigmanager.configManager.readConfig.bReadActivityCalendar)
                        {
                            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "  Tariff...");
                            ShowStatusText(Const.S_Read + "Tariff...");
                            UpdateProgress(5);
							if (Global.metertype == EN_MeterType.Mt_India && Global.meterSubType == EN_MeterSubType.ms_Diamond)
							{
								if (tariff != null)
								{
									if (tariff.ActiveTariff != null && tariff.ActiveTariff.GetDayTariff(_dlmsoper))
									{
										if (tariff.PassiveTariff != null && tariff.PassiveTariff.GetDayTariff(_dlmsoper))
										{
											ShowStatusText(Const.S_ReadTariffSucc);
										}
										else
										{
											ShowStatusText(Const.S_ReadTariffFail, en_state.en_error);
											return false;
										}
									}
									else
									{
										ShowStatusText(Const.S_ReadTariffFail, en_state.en_error);
										return false;
									}
									if (tariff.ReadActivePassiveTariffTime(_dlmsoper))
									{
										ShowStatusText(Const.S_ReadActPassive + Const.S_Succ);
									}
									else
									{
										ShowStatusText(Const.S_ReadActPassive + Const.S_Fail, en_state.en_error);
										return false;
									}
								}
							}
							else
							{
								if (tariff != null)
								{
									if (tariff.ReadTariff(_dlmsoper))
									{
										ShowStatusText(Const.S_ReadTariffSucc);
									}
									else
									{
										ShowStatusText(Const.S_ReadTariffFail, en_state.en_error);
										return false;
									}
									if (tariff.GetHoliday(_dlmsoper))
									{
										ShowStatusText(Const.S_ReadHolidaySucc);
									}
									else
									{
										ShowStatusText(Const.S_ReadHolidayFail, en_state.en_error);
										return false;
									}
								}
							}
							UpdateProgress(10);
                        }
                        #endregion
                    }
                }
            }
            #region 读表号
            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "  meterno...");
            ReadMeterNo(_dlmsoper);
            UpdateProgress(5);
            #endregion

            #region 保存数据
            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "  save files...");
            // SaveFiles writes the record under a dated folder and registers its path with
            // SaveXmlPath. Its result is not checked here, so this overload returns true even if
            // the save failed.
            SaveFiles();
            ShowStatusText(Const.S_ReadAll + Const.S_Succ);
            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + "  save files ok");
            UpdateProgress(5);
            #endregion
            System.Diagnostics.Trace.WriteLine(System.DateTime.Now.ToString() + " ---------Read end--------------------");
            return true;
        }

        /// <summary>
        /// Returns BaseDirectory plus "Meter Data Record\" plus today's short date in the current
        /// culture, creating the folder first if it is missing. The date is taken afresh on each
        /// call, so a read running past midnight lands in the new day's folder.
        /// </summary>
        private string GetXmlSavedPath()
        {
            if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + "Meter Data Record\\" + DateTime.Now.ToShortDateString()))
            {
                Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + "Meter Data Record\\" + DateTime.Now.ToShortDateString());
            }
            return AppDomain.CurrentDomain.BaseDirectory + "Meter Data Record\\" + DateTime.Now.ToShortDateString();
        }
        /// <summary>
        /// Builds a MeterData record from this meter, writes it as XML under the dated folder and
        /// registers the file path in the meter history. Errors while filling the record are only
        /// logged, and saving continues with whatever was filled. Errors while saving return false.
        /// </summary>
        private bool SaveFiles()
        {
            // Repeats the listener set-up of the tracing ReadSetting overload, clearing every
            // other listener again.
            System.Diagnostics.Trace.Listeners.Clear();
            debugInfo.LogFileName = System.AppDomain.CurrentDomain.SetupInformation.ApplicationBase + "ReadSetting.log";
            System.Diagnostics.Trace.Listeners.Add(debugInfo);

            PublicClass.MeterData _meterData = new PublicClass.MeterData();
            if (_meterData == null)
                return false;

            try
            {
                // The file name is the meter serial, an underscore and the stamp digits. For
                // example, serial "1234" read at 09:07:02 gives "1234_" followed by year, month
                // and day, then "090702.xml". A null _copydatetime throws here into the catch,
                // leaving XmlFile unset.
                _meterData.XmlFile = GetXmlSavedPath() + "\\" + _serialinmeter + "_" + _copydatetime.Year + _copydatetime.Month + _copydatetime.Dayofmonth + _copydatetime.Hour + _copydatetime.Minute + _copydatetime.Seconds + ".xml";
                _meterData.ReadMeterDateTime = _copydatetime;
                _meterData.ClassVer = _version;
                _meterData.isSinglePhase = issp;
                // The status and parameter sections are filled only if the new MeterData already
                // holds them.
                if (_meterData.meterBasicStatusData != null)
                {
                    _meterData.meterBasicStatusData.timeDate = metertime;
                    _meterbasicstatus.CopyToHHU(_meterData.meterBasicStatusData);
                }
				if (_meterData.meterParamData != null)
				{
					_meterData.meterParamData.calendar = calendar;
					_meterData.meterParamData.sMeterSerialNumber = _serialinmeter;
					_meterparam.CopyToHHU(_meterData.meterParamData);
					// For India, the billing day comes from the day-of-month of the first demand
					// reset schedule entry. Other types store the energy and power-quality capture
					// periods converted with Global.SecToMin.
					if (Global.metertype == EN_MeterType.Mt_India)
					{
						if (demandreset != null && demandreset.scheduletime != null && demandreset.scheduletime.Count > 0)
						{
							ExecutionDateTime exDatetimt = demandreset.scheduletime[0];
							_meterData.meterParamData.sBillingDay = exDatetimt.ExecuteDate.DayofMonth;
						}
					}
					else
					{
						// uint.MaxValue marks a capture period that has not been read, and such a
						// period is left out of the record.
						if (loadprofile != null && loadprofile.CapturePeriod != uint.MaxValue)
						{
							_meterData.meterParamData.sEnergyProfilePeriod = Global.SecToMin(loadprofile.CapturePeriod).ToString();
						}
						if (pqprofile != null && pqprofile.CapturePeriod != uint.MaxValue)
						{
							_meterData.meterParamData.sPQProfilePeriod = Global.SecToMin(pqprofile.CapturePeriod).ToString();
						}
					}
				}
				// Profiles and event logs are appended to the record's profile list; tariff and
				// holidays follow when a tariff exists.
				CopyProfileToHHU(_meterData.MeterDataProfileList);
                if (tariff != null)
                {
                    tariff.CopyToHHU(_meterData.meterActivityCalendar);
                    tariff.CopyHolidayToHHU(_meterData.meterSpecialDaysTable);
                }
            }
            catch (Exception e)
            {
                LoggingService.Error(e.Message);
            }

            // Writes the XML file first, then records its path. A false from SaveXmlPath, or any
            // exception, returns false; an exception is also shown as a status error.
            try
            {
                MeterHistory _meterhis = MeterHistory.GetInstance(Global.dbaccess);
                PublicClass.MeterData.SaveXML(_meterData, _meterData.XmlFile);
                if (!_meterhis.SaveXmlPath(_meterData))
                {
                    System.Diagnostics.Trace.Write("Save file failed");
                    return false;

                }
            }
            catch (Exception ex)
            {
                LoggingService.Error("Save to db failed");
                ShowStatusText(ex.Message, en_state.en_error);
                return false;
            }

            return true;
        }
		/// <summary>
		/// Extension point for meter-specific event logs, read after the standard ones. The base
		/// has none and reports success.
		/// </summary>
		protected virtual bool ReadOtherEventLog(DLMSOperator dlmsOper, PC_ConfigManager pccofigManager)
		{
			return true;
		}

		#endregion

        #region 读配置
        /// <summary>
        /// Reads the configuration groups from the meter into this instance in a fixed order. The
        /// order is clock, display lists, tariff calendar, demand reset with contract demand,
        /// profiles, metrology, load control, then log file. A group whose object is null is
        /// skipped; the first fatal failure returns false. CompareMeterParameter relies on this to
        /// fill the values it compares.
        /// </summary>
        public bool ReadConfiguration(DLMSOperator dlmsOper)
        {
			// IvoryHK and DoryHK go through ReadSharkConfiguration, which leaves out the calendar
			// read and the two contract demand registers.
			if (Global.metertype == EN_MeterType.Mt_IvoryHK || Global.metertype == EN_MeterType.Mt_DoryHK)
			{
				return ReadSharkConfiguration(dlmsOper);
			}
            #region 时钟
            // Clock settings in order: calendar, time zone, sync limit, daylight saving. Each one
            // is fatal on failure.
            if (timeclock != null)
            {
                if (timeclock.FillCalendar(dlmsOper))
                {
                    ShowStateText(Const.S_Read + Const.S_MeterCalendar.ToLower() + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStateText(Const.S_Read + Const.S_MeterCalendar.ToLower() + " " + Const.S_Fail, en_state.en_error);
                    return false;
                }
                if (timeclock.FillTimeZone(dlmsOper))
                {
                    ShowStateText(Const.S_Read + Const.S_TimeZone.ToLower() + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStateText(Const.S_Read + Const.S_TimeZone.ToLower() + " " + Const.S_Fail, en_state.en_normal);
                    return false;
                }
                if (timeclock.ReadSyncLimit(dlmsOper))
                {
                    ShowStateText(Const.S_Read + Const.S_SyncLimit.ToLower() + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStateText(Const.S_Read + Const.S_SyncLimit.ToLower() + " " + Const.S_Fail, en_state.en_error);
                    return false;
                }
                if (timeclock.ReadDayLightSaving(dlmsOper))
                {
                    ShowStateText(Const.S_Read + Const.S_DayLightSaving.ToLower() + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStateText(Const.S_Read + Const.S_DayLightSaving.ToLower() + " " + Const.S_Fail, en_state.en_error);
                    return false;
                }
            }
            #endregion
            #region 显示
            // All five display items are read in turn, and each failure is fatal.
            if (displayListClass != null)
            {
                if (displayListClass.ReadStandardDisplayList(dlmsOper))
                {
                    ShowStatusText(Const.S_Read + Const.S_StandardDisplayList + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + Const.S_StandardDisplayList + Const.S_Fail, en_state.en_error);
                    return false;
                }
                if (displayListClass.ReadScrollDisplayList(dlmsOper))
                {
                    ShowStatusText(Const.S_Read + Const.S_ScrollDisplayList + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + Const.S_ScrollDisplayList + Const.S_Fail, en_state.en_error);
                    return false;
                }
                if (displayListClass.ReadSecondDisplayList(dlmsOper))
                {
                    ShowStatusText(Const.S_Read + Const.S_SecondDisplayList + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + Const.S_SecondDisplayList + Const.S_Fail, en_state.en_error);
                    return false;
                }
                if (displayListClass.ReadDisplayParameter(dlmsOper))
                {
                    ShowStatusText(Const.S_Read + Const.S_DisplayParameter + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText (Const.S_Read + Const.S_DisplayParameter + Const.S_Fail, en_state.en_error);
                    return false;
                }
                if (displayListClass.ReadPowerOffMode(dlmsOper))
                {
                    ShowStatusText(Const.S_Read + Const.S_PowerOffMode + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + Const.S_PowerOffMode + Const.S_Fail, en_state.en_error);
                    return false;
                }
            }
            #endregion
            #region 激活费率表、被动费率表
            // Only the passive tariff, switch time, default tariff and holidays are read here. The
            // active tariff is read separately by ReadActiveTariff, and a null PassiveTariff
            // counts as failure.
            if (tariff != null)
            {
                if (tariff.PassiveTariff != null && tariff.PassiveTariff.ReadTariff(dlmsOper))
				{
					ShowStatusText(Const.S_ReadPassTariffSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_ReadPassTariffFail, en_state.en_error);
                    return false;
                }
                if (tariff.ReadActivePassiveTariffTime(dlmsOper))
				{
					ShowStatusText(Const.S_ReadActPassiveSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_ReadActPassiveFail, en_state.en_error);
                    return false;
                }
                if (tariff.ReadDefaultTariff(dlmsOper))
                {
                    ShowStatusText(Const.S_Read + Const.S_DefaultTariff + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + Const.S_DefaultTariff + " " + Const.S_Fail, en_state.en_error);
                    return false;
                }
                if (tariff.GetHoliday(dlmsOper))
				{
					ShowStatusText(Const.S_ReadHolidaySucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_ReadHolidayFail, en_state.en_error);
                    return false;
                }
            }
            #endregion
            #region 需量周期
            // Schedule, reset lock time and max demand channels are fatal on failure. A failed
            // enable-reset-lock-time read is only reported, and the flow continues.
            if (demandreset != null)
            {
                if (demandreset.GetScheduleTime(dlmsOper))
                {
                    ShowStatusText(Const.S_ReadDemandResetSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ReadDemandResetFail, en_state.en_error);
                    return false;
                }
                if (demandreset.GetResetLockTime(dlmsOper))
                {
                    ShowStatusText(Const.S_ReadResetLockTimeSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ReadResetLockTimeFail, en_state.en_error);
                    return false;
                }
                if (demandreset.ReadEnableResetLockTime(dlmsOper))
                {
                    ShowStatusText(Const.S_ReadEnableResetLockTimeSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ReadEnableResetLockTimeFail, en_state.en_error);
                }
                if (demandreset.GetMaxDemandChannels(dlmsOper))
                {
                    ShowStatusText(Const.S_GetMaxDemandSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_GetMaxDemandFail, en_state.en_error);
                    return false;
                }
				// DataItem.Read gives no result code, so success is judged from Result: null,
				// empty or "--" counts as failure.
				if (DigitalPPDCcontractDemand != null)
				{
					DigitalPPDCcontractDemand.Read(dlmsOper);
					if (!string.IsNullOrEmpty(DigitalPPDCcontractDemand.Result) && DigitalPPDCcontractDemand.Result != "--")
					{
						ShowStatusText("Read contract demand " + Const.S_Succ, en_state.en_normal);
					}
					else
					{
						ShowStatusText("Read contract demand " + Const.S_Fail, en_state.en_error);
						return false;
					}
				}
				if (DigitalPPDCdeviationDuration != null)
				{
					DigitalPPDCdeviationDuration.Read(dlmsOper);
					if (!string.IsNullOrEmpty(DigitalPPDCdeviationDuration.Result) && DigitalPPDCdeviationDuration.Result != "--")
					{
						ShowStatusText(Const.S_Read + " " + DigitalPPDCdeviationDuration.Name.ToLower() + " " + Const.S_Succ, en_state.en_normal);
					}
					else
					{
						ShowStatusText(Const.S_Read + " " + DigitalPPDCdeviationDuration.Name.ToLower() + " " + Const.S_Fail, en_state.en_error);
						return false;
					}
				}
			}
            #endregion
            #region 块负荷表
            // A failed capture object read of the energy profile aborts. A failed capture period
            // read is only reported.
            if (_loadprofile != null)
            {
				if (_loadprofile.FillCaptureObject(dlmsOper, false))
				{
					ShowStatusText("Energy load profile:" + Const.S_ReadCapObjSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText("Energy load profile:" + Const.S_ReadCapObjFail, en_state.en_error);
					return false;
				}
				if (_loadprofile.ReadCapturePeriod(dlmsOper))
				{
					ShowStatusText("Energy load profile:" + Const.S_ReadCapPerSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText("Energy load profile:" + Const.S_ReadCapPerFail, en_state.en_error);
				}
			}
            // For the power-quality profile, both the capture object read and the capture period
            // read are fatal.
            if (_pqprofile != null)
            {
				if (_pqprofile.FillCaptureObject(dlmsOper, false))
				{
					ShowStatusText("Power quality load profile:" + Const.S_ReadCapObjSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText("Power quality load profile:" + Const.S_ReadCapObjFail, en_state.en_error);
					return false;
				}
				if (_pqprofile.ReadCapturePeriod(dlmsOper))
				{
					ShowStatusText("Power quality load profile:" + Const.S_ReadCapPerSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText("Power quality load profile:" + Const.S_ReadCapPerFail, en_state.en_error);
					return false;
				}
            }
            #endregion
			#region 参数配置
			if (_metrologyConfig != null)
			{
				if (_metrologyConfig.GetAllConfigure(dlmsOper))
				{
					ShowStatusText(Const.S_Read + Const.S_MetrologyParameter.ToLower() + " " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + Const.S_MetrologyParameter.ToLower() + " " + Const.S_Fail, en_state.en_normal);
					return false;
				}
			}
			#endregion
			#region 负载控制
			// ReadLoadControl picks the routine by meter type and shows its own messages; this
			// method only passes on a failure.
			if (!ReadLoadControl(dlmsOper))
			{
				return false;
			}
			#endregion
			#region 日志配置
			if (configLogFileClass != null)
			{
				if (configLogFileClass.ReadConfigLogFile(dlmsOper))
				{
					ShowStatusText(Const.S_Read + Const.S_LogFileConfig + " " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + Const.S_LogFileConfig + " " + Const.S_Fail, en_state.en_error);
					return false;
				}
			}
			#endregion
            return true;
        }

		/// <summary>
		/// Every type except DoryHK ends in ReadDiBLoadControl, through either the default case or
		/// the return after the switch. DoryHK reads only the load control config and the button
		/// connect setting.
		/// </summary>
		private bool ReadLoadControl(DLMSOperator dlmsOper)
		{
			switch (Global.metertype)
			{
				case EN_MeterType.Mt_Amber:
				case EN_MeterType.Mt_Mars:
					break;
				case EN_MeterType.Mt_India:
					break;
				case EN_MeterType.Mt_IvoryHK:
					return ReadDiBLoadControl(dlmsOper);
				case EN_MeterType.Mt_DoryHK:
					return ReadDoryLoadControl(dlmsOper);
				case EN_MeterType.Mt_TuNa:
					break;
				case EN_MeterType.Mt_Opal:
					break;
				case EN_MeterType.Mt_Opal_st_binding:
					break;
				case EN_MeterType.Mt_Max:
					break;
				case EN_MeterType.Mt_Beyond:
					break;
				default:
					return ReadDiBLoadControl(dlmsOper);
			}
			return ReadDiBLoadControl(dlmsOper);
		}

		/// <summary>
		/// Reads four load control items in order, each fatal on failure. With no loadControlClass
		/// it reports success.
		/// </summary>
		private bool ReadDiBLoadControl(DLMSOperator dlmsOper)
		{
			if (loadControlClass != null)
			{
				if (loadControlClass.ReadLoadControlConfig(dlmsOper))
				{
					ShowStatusText(Const.S_Read + Const.S_ControlAlgorithmConfig + " " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + Const.S_ControlAlgorithmConfig + " " + Const.S_Fail, en_state.en_error);
					return false;
				}
				if (loadControlClass.ReadEmergencyTime(dlmsOper))
				{
					ShowStatusText(Const.S_Read + Const.S_EmergencyTime + " " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + Const.S_EmergencyTime + " " + Const.S_Fail, en_state.en_error);
					return false;
				}
				if (loadControlClass.ReadPermanentlyOpen(dlmsOper))
				{
					ShowStatusText(Const.S_Read + Const.S_PermanentlyOpen + " " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + Const.S_PermanentlyOpen + " " + Const.S_Fail, en_state.en_error);
					return false;
				}
				if (loadControlClass.ReadButtonConnect(dlmsOper))
				{
					ShowStatusText(Const.S_Read + Const.S_ButtonConnect + " " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + Const.S_ButtonConnect + " " + Const.S_Fail, en_state.en_error);
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// DoryHK variant: reads only the load control config and the relay (button connect)
		/// setting.
		/// </summary>
		private bool ReadDoryLoadControl(DLMSOperator dlmsOper)
		{
			if (loadControlClass != null)
			{
				if (loadControlClass.ReadLoadControlConfig(dlmsOper))
				{
					ShowStatusText(Const.S_Read + "load control " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + "load control " + Const.S_Fail, en_state.en_error);
					return false;
				}
				if (loadControlClass.ReadButtonConnect(dlmsOper))
				{
					ShowStatusText(Const.S_Read + "relay control " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + "relay contrl " + Const.S_Fail, en_state.en_error);
					return false;
				}
			}
			return true;
		}
		/// <summary>
		/// Same sequence as ReadConfiguration for IvoryHK and DoryHK, with two differences: the
		/// clock block starts at the time zone, and the contract demand registers are not read.
		/// </summary>
		public bool ReadSharkConfiguration(DLMSOperator dlmsOper)
		{
			#region 时钟
			// The calendar read of ReadConfiguration is absent here.
			if (timeclock != null)
			{
				if (timeclock.FillTimeZone(dlmsOper))
				{
					ShowStateText(Const.S_Read + Const.S_TimeZone.ToLower() + " " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStateText(Const.S_Read + Const.S_TimeZone.ToLower() + " " + Const.S_Fail, en_state.en_normal);
					return false;
				}
				if (timeclock.ReadSyncLimit(dlmsOper))
				{
					ShowStateText(Const.S_Read + Const.S_SyncLimit.ToLower() + " " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStateText(Const.S_Read + Const.S_SyncLimit.ToLower() + " " + Const.S_Fail, en_state.en_error);
					return false;
				}
				if (timeclock.ReadDayLightSaving(dlmsOper))
				{
					ShowStateText(Const.S_Read + Const.S_DayLightSaving.ToLower() + " " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStateText(Const.S_Read + Const.S_DayLightSaving.ToLower() + " " + Const.S_Fail, en_state.en_error);
					return false;
				}
			}
			#endregion
			#region 显示
			if (displayListClass != null)
			{
				if (displayListClass.ReadStandardDisplayList(dlmsOper))
				{
					ShowStatusText(Const.S_Read + Const.S_StandardDisplayList + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + Const.S_StandardDisplayList + Const.S_Fail, en_state.en_error);
					return false;
				}
				if (displayListClass.ReadScrollDisplayList(dlmsOper))
				{
					ShowStatusText(Const.S_Read + Const.S_ScrollDisplayList + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + Const.S_ScrollDisplayList + Const.S_Fail, en_state.en_error);
					return false;
				}
				if (displayListClass.ReadSecondDisplayList(dlmsOper))
				{
					ShowStatusText(Const.S_Read + Const.S_SecondDisplayList + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + Const.S_SecondDisplayList + Const.S_Fail, en_state.en_error);
					return false;
				}
				if (displayListClass.ReadDisplayParameter(dlmsOper))
				{
					ShowStatusText(Const.S_Read + Const.S_DisplayParameter + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + Const.S_DisplayParameter + Const.S_Fail, en_state.en_error);
					return false;
				}
				if (displayListClass.ReadPowerOffMode(dlmsOper))
				{
					ShowStatusText(Const.S_Read + Const.S_PowerOffMode + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + Const.S_PowerOffMode + Const.S_Fail, en_state.en_error);
					return false;
				}
			}
			#endregion
			#region 激活费率表、被动费率表
			if (tariff != null)
			{
				if (tariff.PassiveTariff != null && tariff.PassiveTariff.ReadTariff(dlmsOper))
				{
					ShowStatusText(Const.S_ReadPassTariffSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_ReadPassTariffFail, en_state.en_error);
					return false;
				}
				if (tariff.ReadActivePassiveTariffTime(dlmsOper))
				{
					ShowStatusText(Const.S_ReadActPassiveSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_ReadActPassiveFail, en_state.en_error);
					return false;
				}
				if (tariff.ReadDefaultTariff(dlmsOper))
				{
					ShowStatusText(Const.S_Read + Const.S_DefaultTariff + " " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + Const.S_DefaultTariff + " " + Const.S_Fail, en_state.en_error);
					return false;
				}
				if (tariff.GetHoliday(dlmsOper))
				{
					ShowStatusText(Const.S_ReadHolidaySucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_ReadHolidayFail, en_state.en_error);
					return false;
				}
			}
			#endregion
			#region 需量周期
			if (demandreset != null)
			{
				if (demandreset.GetScheduleTime(dlmsOper))
				{
					ShowStatusText(Const.S_ReadDemandResetSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_ReadDemandResetFail, en_state.en_error);
					return false;
				}
				if (demandreset.GetResetLockTime(dlmsOper))
				{
					ShowStatusText(Const.S_ReadResetLockTimeSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_ReadResetLockTimeFail, en_state.en_error);
					return false;
				}
				if (demandreset.ReadEnableResetLockTime(dlmsOper))
				{
					ShowStatusText(Const.S_ReadEnableResetLockTimeSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_ReadEnableResetLockTimeFail, en_state.en_error);
				}
				if (demandreset.GetMaxDemandChannels(dlmsOper))
				{
					ShowStatusText(Const.S_GetMaxDemandSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_GetMaxDemandFail, en_state.en_error);
					return false;
				}
			}
			#endregion
			#region 块负荷表
			if (_loadprofile != null)
			{
				if (_loadprofile.FillCaptureObject(dlmsOper, false))
				{
					ShowStatusText("Energy load profile:" + Const.S_ReadCapObjSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText("Energy load profile:" + Const.S_ReadCapObjFail, en_state.en_error);
					return false;
				}
				if (_loadprofile.ReadCapturePeriod(dlmsOper))
				{
					ShowStatusText("Energy load profile:" + Const.S_ReadCapPerSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText("Energy load profile:" + Const.S_ReadCapPerFail, en_state.en_error);
				}
			}
			if (_pqprofile != null)
			{
				if (_pqprofile.FillCaptureObject(dlmsOper, false))
				{
					ShowStatusText("Power quality load profile:" + Const.S_ReadCapObjSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText("Power quality load profile:" + Const.S_ReadCapObjFail, en_state.en_error);
					return false;
				}
				if (_pqprofile.ReadCapturePeriod(dlmsOper))
				{
					ShowStatusText("Power quality load profile:" + Const.S_ReadCapPerSucc, en_state.en_normal);
				}
				else
				{
					ShowStatusText("Power quality load profile:" + Const.S_ReadCapPerFail, en_state.en_error);
					return false;
				}
			}
			#endregion
			#region 参数配置
			if (_metrologyConfig != null)
			{
				if (_metrologyConfig.GetAllConfigure(dlmsOper))
				{
					ShowStatusText(Const.S_Read + Const.S_MetrologyParameter.ToLower() + " " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + Const.S_MetrologyParameter.ToLower() + " " + Const.S_Fail, en_state.en_normal);
					return false;
				}
			}
			#endregion
			#region 负载控制
			if (!ReadLoadControl(dlmsOper))
			{
                return false;
            }
            #endregion
			#region 日志配置
			if (configLogFileClass != null)
			{
				if (configLogFileClass.ReadConfigLogFile(dlmsOper))
				{
					ShowStatusText(Const.S_Read + Const.S_LogFileConfig + " " + Const.S_Succ, en_state.en_normal);
				}
				else
				{
					ShowStatusText(Const.S_Read + Const.S_LogFileConfig + " " + Const.S_Fail, en_state.en_error);
					return false;
				}
			}
			#endregion
			return true;
		}

        #endregion

        #region 读基本状态
        /// <summary>
        /// Picks the read style by meter type: a list read for India Diamond, a preloaded
        /// instantaneous list for TuNa, and the general Read otherwise. It returns false when no
        /// basic status object exists or the chosen read fails.
        /// </summary>
        private bool ReadBasicStatus(DLMSOperator dlmsoper)
        {
            if (_meterbasicstatus != null)
            {
                if (Global.metertype == EN_MeterType.Mt_India && Global.meterSubType == EN_MeterSubType.ms_Diamond)
                {
                    return _meterbasicstatus.ReadWithList(dlmsoper);
                }
                else if (Global.metertype == EN_MeterType.Mt_TuNa)
                {
                    string[] instesops;
                    // TuNa takes the single-phase or three-phase instantaneous list according to
                    // issp. The method returns true once the list read has been issued, without
                    // looking at its outcome.
                    if (issp)
                    {
                        instesops = SmartSet.Util.ReadParamsConst.TutaInstParamsSP;
                    }
                    else
                    {
                        instesops = SmartSet.Util.ReadParamsConst.TutaInstParamsTP;
                    }
                    _meterbasicstatus.LoadMeterBasicStatusList(instesops);
                    _meterbasicstatus.readMeterBasicStatusList(dlmsoper);
                    return true;
                }

                return _meterbasicstatus.Read(dlmsoper);
            }
            return false;
        }
        #endregion
		/// <summary>
		/// Prefers the plain message callback. Only when that is absent does the state callback
		/// receive the message as normal, so at most one of them fires.
		/// </summary>
		public void ShowStatusText(string message)
		{
			if (onDelegateRec != null)
			{
				onDelegateRec(message);
                return;
			}
			if (onDelegateRecState != null)
				onDelegateRecState(message,en_state.en_normal);
		}
		/// <summary>
		/// Goes only to the state callback; nothing is shown if it is not set.
		/// </summary>
		public void ShowStatusText(string message, en_state state)
		{
			if (onDelegateRecState != null)
				onDelegateRecState(message, state);
		}
		/// <summary>
		/// Reads the serial number register into _serialinmeter. A reply that, once trimmed, equals
		/// Const.S_ReadNullValue is a failed read and leaves the cached serial unchanged. With
		/// IsOctetStr true, some meters convert the reply with Global.OctetStringToString before
		/// storing it: Mars, Opal with the DoryHK sub-type, and Deer or Opal versions.
		/// </summary>
		public bool ReadMeterNo(DLMSOperator dlmsoper, bool IsOctetStr = true)
		{
			if (dlmsoper != null)
			{
				string value = Global.GetOBISValue(dlmsoper, "0.0.96.1.0.255", "1", 2);//读表号
				if (value.Trim() == Const.S_ReadNullValue)
				{
					ShowStatusText(Const.S_ReadMeterNOFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
					return false;
				}
				if (value.CompareTo("") == 0)
				{
					value = "";
				}
				if (IsOctetStr)
				{
					if (Global.metertype == EN_MeterType.Mt_Mars ||
						(Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_DoryHK) ||
						Global.IsDeerVersion || Global.IsOpalVersion)
					{
						value = Global.OctetStringToString(value);
					}
				}
				_serialinmeter = value;
				// Normalises the stored serial after the optional octet-string conversion.
				HandleMeterNo();
				ShowStatusText(Const.S_ReadMeterNOSucc);
				return true;
			}
			ShowStatusText(Const.S_ObjNull, en_state.en_error);
			return false;
		}

        /// <summary>
        /// For India Diamond, a non-empty serial is left-padded with zeros to 8 characters, so
        /// "1234" becomes "00001234"; longer serials stay as they are. Other types keep the value
        /// as read.
        /// </summary>
        private void HandleMeterNo()
        {
			if (Global.metertype == EN_MeterType.Mt_India && Global.meterSubType == EN_MeterSubType.ms_Diamond)
			{
                if (!String.IsNullOrEmpty(_serialinmeter))
                {
                    _serialinmeter = _serialinmeter.PadLeft(8, '0');
                }
			}
        }

        /// <summary>
        /// Writes the serial to the meter and updates _serialinmeter only after the meter accepts
        /// it. A null operator shows the null-object message at normal state.
        /// </summary>
        public bool SetMeterNo(DLMSOperator dlmsoper, string meterno)
        {
			if (dlmsoper != null)
			{
				if (Global.SetOBISValue(dlmsoper, "0.0.96.1.0.255", "1", 2, meterno))
				{
					_serialinmeter = meterno;
					ShowStatusText(Const.S_SetMeterNoSucc);
					return true;
				}
				ShowStatusText(Const.S_SetMeterNoFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
				return false;
			}
			ShowStatusText(Const.S_ObjNull);
			return false;
		}
        #region 从hhudata得到信息
        /// <summary>
        /// Rebuilds this meter from a saved HHU record, the reverse of CopyToHHU: stamps and
        /// identity first, then basic status, parameters, profiles and tariff.
        /// hhudata.meterBasicStatusData and meterParamData are both read before the later null
        /// check, so both must be present. Both serial fields take the record's serial, so
        /// IsSrDiffer reports no difference right after loading.
        /// </summary>
        public virtual void CopyFromHHU(PublicClass.MeterData hhudata)
        {
            _copydatetime = hhudata.ReadMeterDateTime;
            metertime = hhudata.meterBasicStatusData.timeDate;
            //HHU的SerialNumber为表号
            _serialno = hhudata.meterParamData.sMeterSerialNumber;
            _serialinmeter = _serialno;
            _calendar = hhudata.meterParamData.calendar;
            _version = hhudata.ClassVer;
            issp = hhudata.isSinglePhase;
            _setresult = hhudata.SetResult;

            // _meterbasicstatus must exist; the constructor always creates it, but an instance
            // built by XmlSerializer does not have it.
            _meterbasicstatus.CopyFromHHU(hhudata.meterBasicStatusData);
			if (hhudata.meterParamData != null)
			{
				_meterparam.CopyFromHHU(hhudata.meterParamData);
				try
				{
					if (Global.metertype == EN_MeterType.Mt_India)
					{
						if (demandreset != null)
						{
							// India records store only the billing day. It becomes the single
							// schedule entry: every date and time field is a wildcard
							// ("FFFF"/"FF") except the day and the last two time fields, which are
							// "0".
							ExecutionDateTime exDatetimt = new ExecutionDateTime(new CustomDate("FFFF", "FF", hhudata.meterParamData.sBillingDay, "FF"), new CustomTime("FF", "FF", "0", "0"));
							demandreset.scheduletime = new List<ExecutionDateTime>();
							demandreset.scheduletime.Add(exDatetimt);
						}
					}
					else
					{
						// "--" marks a period that was not saved; any other value is taken as
						// minutes and converted to seconds. Non-numeric text throws, is logged in
						// the catch, and every step after it in this block, such as the PQ period,
						// is skipped.
						if (loadprofile != null && hhudata.meterParamData.sEnergyProfilePeriod.CompareTo("--") != 0)
						{
							loadprofile.CapturePeriod = Global.MinToSec(System.Convert.ToUInt32(hhudata.meterParamData.sEnergyProfilePeriod));
						}
						if (pqprofile != null && hhudata.meterParamData.sPQProfilePeriod.CompareTo("--") != 0)
						{
							pqprofile.CapturePeriod = Global.MinToSec(System.Convert.ToUInt32(hhudata.meterParamData.sPQProfilePeriod));
						}
					}
				}
				catch (Exception ex)
				{
					LoggingService.Error(ex.Message);
				}
			}

			// Runs whether or not the parameter section was present.
			CopyProfileFromHHU(hhudata.MeterDataProfileList);
            if (tariff != null)
            {
                tariff.CopyFromHHU(hhudata.meterActivityCalendar);
                tariff.CopyHolidayFromHHU(hhudata.meterSpecialDaysTable);
            }
        }

        /// <summary>
        /// Routes each saved profile by OBIS, compared case-insensitively, checking billing, daily
        /// billing, energy load profile and power-quality profile in that order. An entry matching
        /// none of them goes to both the event logs and the CopyOtherEventLogFromHHU hook.
        /// billingprofile, _loadprofile and _pqprofile are dereferenced without checks.
        /// </summary>
        private void CopyProfileFromHHU(List<PublicClass.MeterDataProfile> list)
        {
            foreach (PublicClass.MeterDataProfile meterdataprofile in list)
            {
                if (meterdataprofile.OBISCode.ToUpper().CompareTo(billingprofile.OBIS.ToUpper()) == 0)
                {
                    _billingprofile.CopyFromHHU(meterdataprofile);
                }
                else if (_dailybillingprofile != null && _dailybillingprofile.OBIS.ToUpper().CompareTo(meterdataprofile.OBISCode.ToUpper()) == 0)
                {
                    _dailybillingprofile.CopyFromHHU(meterdataprofile);
                }
                else if (_loadprofile.OBIS.ToUpper().CompareTo(meterdataprofile.OBISCode.ToUpper()) == 0)
                {
                    _loadprofile.CopyFromHHU(meterdataprofile);
                }
                else if (_pqprofile.OBIS.ToUpper().CompareTo(meterdataprofile.OBISCode.ToUpper()) == 0)
                {
                    _pqprofile.CopyFromHHU(meterdataprofile);
                }
                else
                {
                    _eventlogs.CopyFromHHU(meterdataprofile);
					CopyOtherEventLogFromHHU(meterdataprofile);
                }
            }
        }

		/// <summary>
		/// Extension point for meter-specific logs. The base ignores entries that matched no
		/// profile.
		/// </summary>
		protected virtual void CopyOtherEventLogFromHHU(PublicClass.MeterDataProfile meterdataprofile)
		{
			
		}

        #endregion
        #region copy 到hhudata
        /// <summary>
        /// Fills a MeterData record from this meter, ignoring a null record. An exception while
        /// filling is logged and the record keeps whatever was set before it, so the caller gets no
        /// failure signal.
        /// </summary>
        public void CopyToHHU(PublicClass.MeterData hhudata)
        {
            if (hhudata == null)
            {
                return;
            }
            try
            {
                // Unlike SaveFiles, this name has no underscore and uses Global.GetXmlPath() as
                // its folder. SaveMeterHistory writes to this path.
                hhudata.XmlFile = Global.GetXmlPath() + "\\" + _serialinmeter + _copydatetime.Year + _copydatetime.Month + _copydatetime.Dayofmonth + _copydatetime.Hour + _copydatetime.Minute + _copydatetime.Seconds + ".xml";
                hhudata.ReadMeterDateTime = _copydatetime;
                hhudata.ClassVer = _version;
                hhudata.isSinglePhase = issp;
                if (hhudata.meterBasicStatusData != null)
                {
                    hhudata.meterBasicStatusData.timeDate = metertime;
                    _meterbasicstatus.CopyToHHU(hhudata.meterBasicStatusData);
                }
				if (hhudata.meterParamData != null)
				{
					hhudata.meterParamData.calendar = calendar;
					hhudata.meterParamData.sMeterSerialNumber = _serialinmeter;
					_meterparam.CopyToHHU(hhudata.meterParamData);
					if (Global.metertype == EN_MeterType.Mt_India)
					{
						if (demandreset != null && demandreset.scheduletime != null && demandreset.scheduletime.Count > 0)
						{
							ExecutionDateTime exDatetimt = demandreset.scheduletime[0];
							hhudata.meterParamData.sBillingDay = exDatetimt.ExecuteDate.DayofMonth;
						}
					}
					else
					{
						if (loadprofile != null && loadprofile.CapturePeriod != uint.MaxValue)
						{
							hhudata.meterParamData.sEnergyProfilePeriod = Global.SecToMin(loadprofile.CapturePeriod).ToString();
						}
						if (pqprofile != null && pqprofile.CapturePeriod != uint.MaxValue)
						{
							hhudata.meterParamData.sPQProfilePeriod = Global.SecToMin(pqprofile.CapturePeriod).ToString();
						}
					}
				}
				CopyProfileToHHU(hhudata.MeterDataProfileList);
                if (tariff != null)
                {
                    tariff.CopyToHHU(hhudata.meterActivityCalendar);
                    tariff.CopyHolidayToHHU(hhudata.meterSpecialDaysTable);
                }
            }
            catch (Exception e)
            {
                LoggingService.Error(e.Message);
            }
        }

        /// <summary>
        /// India adds the billing and energy load profiles. TuNa, DoryHK and IvoryHK add billing,
        /// daily billing, energy and power-quality profiles. Other types add no profiles at all.
        /// Event logs and the CopyOtherEventLogsToHHU hook are always appended last.
        /// </summary>
        private void CopyProfileToHHU(List<PublicClass.MeterDataProfile> list)
        {
            if (Global.metertype == EN_MeterType.Mt_India)
            {
                // The OBIS string is passed in explicitly rather than taken from the profile's
                // OBIS property, so the saved entries keep these fixed codes.
                PublicClass.MeterDataProfile _billingprofile_DI = _billingprofile.CopyToHHU("0100620100FF");
                if (_billingprofile_DI != null)
                {
                    list.Add(_billingprofile_DI);
                }
                PublicClass.MeterDataProfile _loadprofile_DI = _loadprofile.CopyToHHU("0100630100FF");
                if (_loadprofile_DI != null)
                {
                    list.Add(_loadprofile_DI);
                }
            }
			else if (Global.metertype == EN_MeterType.Mt_India || Global.metertype == EN_MeterType.Mt_TuNa || Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK)
            {
                PublicClass.MeterDataProfile _loadprofile_ES = _billingprofile.CopyToHHU("0100620101FF");
                if (_loadprofile_ES != null)
                {
                    list.Add(_loadprofile_ES);
                }
                // These types always have a daily billing profile, because all of them pass
                // through either the general or the DoryHK branch of the constructor.
                PublicClass.MeterDataProfile _dailybillingprofile_ES = _dailybillingprofile.CopyToHHU("0100620201FF");
                if (_dailybillingprofile_ES != null)
                {
                    list.Add(_dailybillingprofile_ES);
                }
                PublicClass.MeterDataProfile _billingprofile_ES = _loadprofile.CopyToHHU("0100630101FF");
                if (_billingprofile_ES != null)
                {
                    list.Add(_billingprofile_ES);
                }
                PublicClass.MeterDataProfile _pqprofile_ES = _pqprofile.CopyToHHU("0100630102FF");
                if (_pqprofile_ES != null)
                {
                    list.Add(_pqprofile_ES);
                }
            }
            _eventlogs.CopyToHHU(list);
			CopyOtherEventLogsToHHU(list);
        }

		/// <summary>
		/// Extension point for meter-specific logs; the base adds nothing.
		/// </summary>
		protected virtual void CopyOtherEventLogsToHHU(List<PublicClass.MeterDataProfile> list)
		{
			
		}
        #endregion

        #region XML操作
        public override bool ImportXML(String filename)
        {
            return true;
        }

        /// <summary>
        /// Writes this meter's configuration as encrypted XML. An empty filename gives a .conf file
        /// in the application base folder, named from BatchSettingClass.SerialNo plus the current
        /// time in parentheses as "yyyy-MM-dd HHmmss". A missing batchSettingClass then throws. Any
        /// exception is shown as an error and yields false.
        /// </summary>
        public override bool ExportXML(String filename)
        {
            try
            {
                String xmlpath = filename;
                if (xmlpath == "")
                {
                    xmlpath = AppDomain.CurrentDomain.BaseDirectory + batchSettingClass.SerialNo + " (" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").conf";
                }
                EncryptToXml(xmlpath);
            }
            catch (Exception e)
            {
                ShowStatusText(e.Message, en_state.en_error);
                return false;
            }
            return true;
        }
        /// <summary>
        /// 将电表数据加密到XML
        /// </summary>
        public void EncryptToXml(string outXmlFilePath)
        {
            // Serializes this instance through a DES CryptoStream into the file, which is created
            // or overwritten. Global.DESKey serves as both key and IV, and DecryptMeterFromXml
            // must use the same pair to read the file back.
            DESCryptoServiceProvider dSACrypto = new DESCryptoServiceProvider();
            FileStream fileStream = new FileStream(outXmlFilePath, FileMode.Create, FileAccess.Write);
            StreamWriter sw = new StreamWriter(new CryptoStream(fileStream,
                dSACrypto.CreateEncryptor(Global.DESKey, Global.DESKey), CryptoStreamMode.Write));

            // The file receives only public read-write members without XmlIgnore. The get-only and
            // XmlIgnore profiles, logs and communication objects are not part of it.
            XmlSerializer serializer = new XmlSerializer(typeof(MeterClass));
			//序列化对象
			serializer.Serialize(sw, this);
			// Closing the writer closes the CryptoStream, which emits the final padded block. That
			// happens before the file stream itself is closed, so the block reaches the file.
			sw.Close();
            fileStream.Close();
            fileStream.Dispose();
        }
		/// <summary>
		/// 从XML解密电表数据
		/// </summary>
		public static MeterClass DecryptMeterFromXml(string inXmlFilePath)
		{
			// Reverses EncryptToXml: decrypts with Global.DESKey as key and IV, then deserializes
			// a new MeterClass through the parameterless constructor. Members absent from the file
			// stay null and _xmlconfig is always null. A wrong key or damaged file surfaces as an
			// exception to the caller.
			DESCryptoServiceProvider dSACrypto = new DESCryptoServiceProvider();
			FileStream fileStream = new FileStream(inXmlFilePath, FileMode.Open, FileAccess.Read);
			StreamReader sr = new StreamReader(new CryptoStream(fileStream,
				dSACrypto.CreateDecryptor(Global.DESKey, Global.DESKey), CryptoStreamMode.Read));

			XmlSerializer serializer = new XmlSerializer(typeof(MeterClass));
			System.Xml.XmlReaderSettings readerSettings = new System.Xml.XmlReaderSettings();
			// DTD processing is prohibited and no resolver is set, so the decrypted XML cannot
			// pull in external entities or documents.
			readerSettings.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
			readerSettings.XmlResolver = null;
			MeterClass meter = (MeterClass)serializer.Deserialize(System.Xml.XmlReader.Create(sr, readerSettings));
			sr.Close();
			return meter;
		}
        #endregion


        /// <summary>
        /// Default save used by the two-argument ReadSetting: fills a MeterData via CopyToHHU,
        /// writes it to its XmlFile and adds it to the meter history. A rejected Add, or any
        /// exception, shows an error and returns false.
        /// </summary>
        protected virtual bool SaveMeterHistory()
        {
            PublicClass.MeterData _meterData = new PublicClass.MeterData();
            CopyToHHU(_meterData);
            try
            {
                MeterHistory _meterhis = MeterHistory.GetInstance(Global.dbaccess);
                PublicClass.MeterData.SaveXML(_meterData, _meterData.XmlFile);
                if (!_meterhis.Add(_meterData))
                {
                    ShowStatusText("Save meter data failed", en_state.en_error);
                    return false;
                }
            }
            catch (Exception e)
            {
                ShowStatusText(e.Message, en_state.en_error);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Opens the DLMS association with the configured authentication. The mechanism name comes
        /// from Global.GetMechanismName, and sender ACSE requirements are on for anything but the
        /// lowest level. Serial port links set the client MAC plus UpperAddr and LowerAddr; GPRS
        /// links set IP, port and SAP. Any other comm type leaves _connected unchanged, and a null
        /// operator sets NotConnected.
        /// </summary>
        public void connect(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                String s = Global.GetMechanismName();
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.MechanismName = s;
                dlmsoper.GetClassDLMS.communicationParameters.AARQParam.SenderACSERequirements = (s.CompareTo(Const.S_LowestLevel) != 0);

                if (Global.commType == EN_CommType.ct_Comport)
                {
                    dlmsoper.GetClassDLMS.communicationParameters.HDLCParam.ClientMACAddress = Global.GetClientMacAddr();
                    // Convert.ToUInt16 throws on text that is not a number from 0 to 65535. A null
                    // address converts to 0.
                    dlmsoper.GetClassDLMS.communicationParameters.HDLCParam.ServerUpperMACAddressValue = System.Convert.ToUInt16(UpperAddr);
                    dlmsoper.GetClassDLMS.communicationParameters.HDLCParam.ServerLowerMACAddressValue = System.Convert.ToUInt16(LowerAddr);
					_connected = dlmsoper.Connected(Global.connectkey);
                    // When the association succeeds and the meter reported its serial while
                    // connecting, that serial replaces SerialInMeter.
                    if (_connected != ConnectResult.NotConnected && !string.IsNullOrEmpty(dlmsoper.GetClassDLMS.SerialNumberInMeter))
                    {
                        SerialInMeter = dlmsoper.GetClassDLMS.SerialNumberInMeter;
                    }
                }
                else if (Global.commType == EN_CommType.ct_GPRS)
                {
                    dlmsoper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress = ipAddr;
                    dlmsoper.GetClassDLMS.communicationParameters.GprsParam.ServerIpPort = port;
                    dlmsoper.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = Global.GetClientMacAddr();
                    // In the default unchecked context, the cast keeps only the low 16 bits, so
                    // SapId 65537 becomes 1.
                    dlmsoper.GetClassDLMS.communicationParameters.GprsParam.DestinedAddr = (UInt16)SapId;
                    _connected = dlmsoper.GprsDirectlyConnect();
                }
            }
            else
            {
                _connected = ConnectResult.NotConnected;
            }
        }

        /// <summary>
        /// Releases the link through Global.Disconnect. Only a successful disconnect resets
        /// _connected, and any exception is swallowed and returned as false.
        /// </summary>
        public bool DisConnect(DLMSOperator dlmsOper)
        {
            try
            {
                if (Global.Disconnect(dlmsOper))
                {
                    _connected = ConnectResult.NotConnected;
                    return true;
                }
                return false;
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// True when the PC-side and meter serials differ after trimming and lower-casing; " ABC1 "
        /// and "abc1" therefore count as equal.
        /// </summary>
        public bool IsSrDiffer()
        {
            return _serialno.Trim().ToLower().CompareTo(_serialinmeter.Trim().ToLower()) != 0;
        }
        public void SynMeterNo()
        {
            _serialno = _serialinmeter;
        }
        /// <summary>
        /// When the two serials differ, asks the user through Global.GetAnswered whether to adopt
        /// the meter's serial.
        /// </summary>
        public void CheckMeterNo()
        {
            if (IsSrDiffer() && Global.GetAnswered(Const.S_Warn, Const.S_MeterSerialDiff, "Yes","No"))
            {
                SynMeterNo();
            }
        }
        /// <summary>
        /// Reads meter parameters by meter type. India Diamond reads a list, copies it into values
        /// and also reads the serial. TuNa reads its basic list without checking the outcome. Other
        /// types call MeterParam.Read with the progress callback. India, DoryHK and IvoryHK then
        /// also read the PQ and energy capture periods. India meters finally read the demand reset
        /// schedule.
        /// </summary>
        public virtual bool ReadParameter(DLMSOperator dlmsoper)
        {
            if (meterparam != null)
            {
				if (Global.metertype == EN_MeterType.Mt_India && Global.meterSubType == EN_MeterSubType.ms_Diamond)
				{
					if (!meterparam.ReadWithList(dlmsoper))
					{
						return false;
					}
					meterparam.CopyDlmsListToValue();
					if (!ReadMeterNo(dlmsoper))
					{
						return false;
					}
				}
				else if (Global.metertype == EN_MeterType.Mt_TuNa)
				{
					string[] meterParams = SmartSet.Util.ReadParamsConst.TutaBasicParams;
					_meterparam.LoadMeterParamList(meterParams);
					_meterparam.readMeterParamList(dlmsoper);
					UpdateProgress(10);
				}
				else
				{
                    // Forwards the progress callback so MeterParam.Read can report its own steps.
                    meterparam.onDelegateProgress = onDelegateProgress;
					if (!meterparam.Read(dlmsoper))
					{
						return false;
					}
					if (Global.metertype == EN_MeterType.Mt_India
						|| Global.metertype == EN_MeterType.Mt_DoryHK || Global.metertype == EN_MeterType.Mt_IvoryHK)
					{
						// Reads the PQ period first, then the energy period. A missing profile
						// counts as success.
						if (!ReadProfilePeriod(pqprofile, dlmsoper))
						{
							return false;
						}
						UpdateProgress(10);
						if (!ReadProfilePeriod(loadprofile, dlmsoper))
						{
							return false;
						}
						UpdateProgress(10);
					}
				}
			}
			#region 读需量周期
			// Applies to every India sub-type. A null demandreset skips the read but still
			// advances progress.
			if(Global.metertype == EN_MeterType.Mt_India)
			{
				if(demandreset != null && !demandreset.GetScheduleTime(dlmsoper))
				{
					return false;
				}
				UpdateProgress(10);
			}
			#endregion
            return true;
        }

        /// <summary>
        /// A null profile counts as success, so callers can pass profiles that do not exist for the
        /// current type.
        /// </summary>
        private bool ReadProfilePeriod(Forms.LoadProfileExtend loadProfileExtend, DLMSOperator dlmsoper)
        {
            if (loadProfileExtend != null)
            {
                if (!loadProfileExtend.ReadCapturePeriod(dlmsoper))
                {
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// 读取表类型 更改读数数据OBIS码
        /// </summary>
        public void ReadMeterType(DLMSOperator dlmsOper)
        {
			// Reads the meter type, then switches OBIS codes and capture object sets to match.
			// Both follow-ups act on Global.metertype and Global.meterSubType, not on a value
			// returned here.
			if (meterparam != null)
			{
                meterparam.ReadMeterType(dlmsOper);
			}
			ChangeOBIS();
            ReloadLoadProfileCapObj();
        }
        /// <summary>
        /// Reads attribute 2 of a fixed object through classData and caches Value.ToString() in
        /// exchangeKey. A failed Get leaves the cache unchanged.
        /// </summary>
        internal bool ReadExchangeKey(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classData.OBISCode = "0000150002FF";
                dlmsOper.GetClassDLMS.classData.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classData.Get())
                {
                    exchangeKey = dlmsOper.GetClassDLMS.classData.Value.ToString();
                    return true;
                }
                return false;
            }
            else
            {
                return false;
            }
        }
        [NonSerialized]
        private string exchangeKey = "";
        public string ExchangeKey
        {
            get { return exchangeKey; }
            set { exchangeKey = value; }
        }
        /// <summary>
        /// Writes the cached value back to the same object. The hex code is first turned into
        /// dotted form with Global.Hex2OBISCode, the form SetOBISValue is given elsewhere.
        /// </summary>
        internal bool SetExchangeKey(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                return Global.SetOBISValue(dlmsOper, Global.Hex2OBISCode("0000150002FF"), "1", 2, exchangeKey, RegisterType.Undefined);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reads the software serial into softwareSerialNO. On failure the field is left holding
        /// the null-value text returned by GetOBISValue.
        /// </summary>
        internal bool ReadSoftwareSerialNO(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                softwareSerialNO = Global.GetOBISValue(dlmsOper, "0.0.96.1.3.255", "1", 2);//读软件序列号
                if (softwareSerialNO.Trim() == Const.S_ReadNullValue)
                {
                    ShowStatusText(Const.S_ReadSoftwareSerialNOFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                if (softwareSerialNO.CompareTo("") == 0)
                {
                    softwareSerialNO = "";
                }
                ShowStatusText(Const.S_ReadSoftwareSerialNOSucc);
                return true;
            }
            ShowStatusText(Const.S_ObjNull, en_state.en_error);
            return false;
        }
        /// <summary>
        /// Writes softwareSerialNO as VisibleString. A null operator returns false without a
        /// message.
        /// </summary>
        internal bool SetSoftwareSerialNO(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                if (Global.SetOBISValue(dlmsOper, "0.0.96.1.3.255", "1", 2, softwareSerialNO, RegisterType.VisibleString))
                {
                    ShowStatusText(Const.S_SetSoftwareSerialNOSucc);
                    return true;
                }
                ShowStatusText(Const.S_SetSoftwareSerialNOFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }

            return false;
        }

        /// <summary>
        /// Reads the emergency limit as text. On failure emergeLimit is left holding the null-value
        /// reply.
        /// </summary>
        internal bool ReadEmergeLimit(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                emergeLimit = Global.GetOBISValue(dlmsOper, "1.0.94.98.79.255", "1", 2);//读EmergeLimit
                if (emergeLimit.Trim() == Const.S_ReadNullValue)
                {
                    ShowStatusText(Const.S_ReadEmergeLimitFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                if (emergeLimit.CompareTo("") == 0)
                {
                    emergeLimit = "";
                }
                ShowStatusText(Const.S_ReadEmergeLimitSucc);
                return true;
            }

            ShowStatusText(Const.S_ObjNull, en_state.en_error);
            return false;
        }
        /// <summary>
        /// Writes emergeLimit as VisibleString. A null operator returns false without a message.
        /// </summary>
        internal bool SetEmergeLimit(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                if (Global.SetOBISValue(dlmsOper, "1.0.94.98.79.255", "1", 2, emergeLimit, RegisterType.VisibleString))
                {
                    ShowStatusText(Const.S_SetEmergeLimitSucc);
                    return true;
                }
                ShowStatusText(Const.S_SetEmergeLimitFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            return false;
        }
        #region 批量设置 比较操作
        /// <summary>
        /// Writes the groups selected by batchSettingClass flags to the meter in a fixed order. The
        /// order is creator tag, clock, display, tariff, demand reset, contract demand, energy and
        /// PQ profiles, metrology, load control, then log file. The first fatal failure returns
        /// false and leaves earlier groups already written. Without batchSettingClass nothing is
        /// written and the result is false.
        /// </summary>
        public bool BatchSetting(DLMSOperator dlmsOper)
        {
            if (batchSettingClass != null)
            {
                // The creator tag is written whenever it holds a value, independent of every flag.
                if (ConfigFileCreator != null && !string.IsNullOrEmpty(ConfigFileCreator.Result))
                {
                    string val = ConfigFileCreator.Result;
                    if (!string.IsNullOrEmpty(val) && ConfigFileCreator.Set(dlmsOper, val, false))
                    {
                        ShowStateText("Set creator of config " + Const.S_Succ, en_state.en_normal);
                    }
                    else
                    {
                        ShowStateText("Set creator of config " + Const.S_Fail, en_state.en_error);
                        return false;
                    }
                }
				#region batch
                // Clock items each have their own flag. A missing timeclock silently skips them,
                // counting as success.
                if (batchSettingClass.bCalendar)
                {
                    if (timeclock != null)
                    {
                        if (timeclock.SetCalendar(dlmsOper))
                        {
                            ShowStateText(Const.S_Set + Const.S_MeterCalendar.ToLower() + " " + Const.S_Succ, en_state.en_normal);
                        }
                        else
                        {
                            ShowStateText(Const.S_Set + Const.S_MeterCalendar.ToLower() + " " + Const.S_Fail, en_state.en_error);
                            return false;
                        }
                    }
                }
                if (batchSettingClass.bTimeZone)
                {
                    if (timeclock != null)
                    {
                        if (timeclock.SetTimeZone(dlmsOper))
                        {
                            ShowStateText(Const.S_Set + Const.S_TimeZone.ToLower() + " " + Const.S_Succ, en_state.en_normal);
                        }
                        else
                        {
                            ShowStateText(Const.S_Set + Const.S_TimeZone.ToLower() + " " + Const.S_Fail, en_state.en_normal);
                            return false;
                        }
                    }
                }
                if (batchSettingClass.bSyncLimit)
                {
                    if (timeclock != null)
                    {
                        if (timeclock.SetSyncLimit(dlmsOper))
                        {
                            ShowStateText(Const.S_Set + Const.S_SyncLimit.ToLower() + " " + Const.S_Succ, en_state.en_normal);
                        }
                        else
                        {
                            ShowStateText(Const.S_Set + Const.S_SyncLimit.ToLower() + " " + Const.S_Fail, en_state.en_error);
                            return false;
                        }
                    }
                }
                if (batchSettingClass.bDayLightSaving)
                {
                    if (timeclock != null)
                    {
                        if (timeclock.SetDayLightSaving(dlmsOper))
                        {
                            ShowStateText(Const.S_Set + Const.S_DayLightSaving.ToLower() + " " + Const.S_Succ, en_state.en_normal);
                        }
                        else
                        {
                            ShowStateText(Const.S_Set + Const.S_DayLightSaving.ToLower() + " " + Const.S_Fail, en_state.en_error);
                            return false;
                        }
                    }
                }
                // Each display item is written only when present. The second display list is
                // written only for India meters.
                if (displayListClass != null)
                {
                    if (batchSettingClass.bDisplayList)
                    {
                        if (displayListClass.StandardDisplayList != null)
                        {
                            if (displayListClass.SetStandardDisplayList(dlmsOper))
                            {
                                ShowStatusText(Const.S_Set + Const.S_StandardDisplayList + Const.S_Succ);
                            }
                            else
                            {
                                ShowStatusText(Const.S_Set + Const.S_StandardDisplayList + Const.S_Fail, en_state.en_error);
                                return false;
                            }
                        }
                        if (displayListClass.ScrollDisplayList != null)
                        {
                            if (displayListClass.SetScrollDisplayList(dlmsOper))
                            {
                                ShowStatusText(Const.S_Set + Const.S_ScrollDisplayList + Const.S_Succ);
                            }
                            else
                            {
                                ShowStatusText(Const.S_Set +Const.S_ScrollDisplayList+ Const.S_Fail, en_state.en_error);
                                return false;
                            }
                        }
                        if (Global.metertype == EN_MeterType.Mt_India)
                        {
                            if (displayListClass.SecondDisplayList != null)
                            {
                                if (displayListClass.SetSecondDisplayList(dlmsOper))
                                {
                                    ShowStatusText(Const.S_Set + Const.S_SecondDisplayList + Const.S_Succ);
                                }
                                else
                                {
                                    ShowStatusText(Const.S_Set + Const.S_SecondDisplayList + Const.S_Fail, en_state.en_error);
                                    return false;
                                }
                            }
                        }
                        if (displayListClass.DisplayParameter != null)
                        {
                            if (displayListClass.SetDisplayParamter(dlmsOper))
                            {
                                ShowStatusText(Const.S_Set + Const.S_DisplayParameter + Const.S_Succ);
                            }
                            else
                            {
                                ShowStatusText(Const.S_Set +Const.S_DisplayParameter + Const.S_Fail, en_state.en_error);
                                return false;
                            }
                        }
                        if (displayListClass.PowerOffMode != null)
                        {
                            if (displayListClass.SetPowerOffMode(dlmsOper))
                            {
                                ShowStatusText(Const.S_Set + Const.S_PowerOffMode + Const.S_Succ);
                            }
                            else
                            {
                                ShowStatusText(Const.S_Set + Const.S_PowerOffMode + Const.S_Fail, en_state.en_error);
                                return false;
                            }
                        }
                    }
                }
                if (tariff != null)
                {
                    if (batchSettingClass.bPassiveTariff)
                    {
                        // A null PassiveTariff counts as a failed write.
                        if (tariff.PassiveTariff != null && tariff.PassiveTariff.SetTariff(dlmsOper))
                        {
                            ShowStatusText(Const.S_SetPassTariffSucc);
                        }
                        else
                        {
                            ShowStatusText(Const.S_SetPassTariffFail, en_state.en_error);
                            return false;
                        }
                    }
                    if (batchSettingClass.bTariffSwitchTime)
                    {
                        if (tariff.SetActivePassiveTariffTime(dlmsOper))
                        {
                            ShowStatusText(Const.S_SetActPassiveSucc);
                        }
                        else
                        {
                            ShowStatusText(Const.S_SetActPassiveFail, en_state.en_error);
                            return false;
                        }
                    }
                    if (batchSettingClass.bDefaultTariff)
                    {
                        if (tariff.SetDefaultTariff(dlmsOper))
                        {
                            ShowStatusText(Const.S_Set+Const.S_DefaultTariff.ToLower()+ " " + Const.S_Succ);
                        }
                        else
                        {
                            ShowStatusText(Const.S_Set +Const.S_DefaultTariff.ToLower()+ " " + Const.S_Fail, en_state.en_error);
                            return false;
                        }
                    }
                    if (batchSettingClass.bHoliday)
                    {
                        if (tariff.SetHoliday(dlmsOper))
                        {
                            ShowStatusText(Const.S_SetHolidaySucc);
                        }
                        else
                        {
                            ShowStatusText(Const.S_SetHolidayFail, en_state.en_error);
                            return false;
                        }
                    }
                }
                // Billing management writes the schedule, the reset lock time and the enable flag.
                // Only a failed enable flag write is non-fatal.
                if (demandreset != null)
                {
                    if (batchSettingClass.bBillingManagement)
                    {
                        if (demandreset.SetScheduleTime(dlmsOper))
                        {
                            ShowStatusText(Const.S_SetDemandResetSucc);
                        }
                        else
                        {
                            ShowStatusText(Const.S_SetDemandResetFail, en_state.en_error);
                            return false;
                        }
                        if (demandreset.SetResetLockTime(dlmsOper))
                        {
                            ShowStatusText(Const.S_SetResetLockTimeSucc);
                        }
                        else
                        {
                            ShowStatusText(Const.S_SetResetLockTimeFail, en_state.en_error);
                            return false;
                        }
                        if (demandreset.SetEnableResetLockTime(dlmsOper))
                        {
                            ShowStatusText(Const.S_SetEnableResetLockTimeSucc);
                        }
                        else
                        {
                            ShowStatusText(Const.S_SetEnableResetLockTimeFail, en_state.en_error);
                        }
                    }
                    if (batchSettingClass.bDemandManagement)
                    {
                        // An empty or missing max demand channel list fails the step rather than
                        // skipping it.
                        if (demandreset.Maxdemand != null && demandreset.Maxdemand.ChannelList != null && demandreset.Maxdemand.ChannelList.Count > 0)
                        {
                            if (demandreset.SetMaxDemandChannels(dlmsOper))
                            {
                                ShowStatusText(Const.S_SetMaxDemandSucc);
                            }
                            else
                            {
                                ShowStatusText(Const.S_SetMaxDemandFail, en_state.en_error);
                                return false;
                            }
                        }
                        else
                        {
                            ShowStatusText(Const.S_SetMaxDemandFail + ":" + Const.S_ValueIsNull, en_state.en_error);
                            return false;
                        }
                    }
                    // The same flag also writes the contract demand register, converting
                    // ResultNoUnit with Convert.ToUInt32. Non-numeric text throws out of
                    // BatchSetting. A missing register or empty value fails the step.
                    if (batchSettingClass.bDemandManagement)
                    {
							if (DigitalPPDCcontractDemand != null && !string.IsNullOrEmpty(DigitalPPDCcontractDemand.ResultNoUnit))
							{
								if (DigitalPPDCcontractDemand.Set(dlmsOper, Convert.ToUInt32(DigitalPPDCcontractDemand.ResultNoUnit), false))
								{
									ShowStateText("Set demand deviation duration " + Const.S_Succ, en_state.en_normal);
								}
								else
								{
									ShowStatusText(Const.S_Set + " demand deviation duration " + Const.S_Fail, en_state.en_error);
									return false;
								}
							}
							else
							{
								ShowStatusText(Const.S_Set + " demand deviation duration " + Const.S_Fail, en_state.en_error);
								return false;
							}
                    }
				}
				// A failed energy capture period write is reported without stopping. For the PQ
				// profile, both writes are fatal.
				if (_loadprofile != null && batchSettingClass.bEnergyLoadProfile)
				{
					if (_loadprofile.SetCaptureChannel(dlmsOper))
					{
						ShowStatusText("Energy load profile:" + Const.S_SetCapObjSucc);
					}
					else
					{
						ShowStatusText("Energy load profile:" + Const.S_SetCapObjFail, en_state.en_error);
						return false;
					}
					if (_loadprofile.SetCapturePeriod(dlmsOper))
					{
						ShowStatusText("Energy load profile:" + Const.S_SetCapPerSucc);
					}
					else
					{
						ShowStatusText("Energy load profile:" + Const.S_SetCapPerFail, en_state.en_error);
					}
				}
				if (_pqprofile != null && batchSettingClass.bPowerQualityLoadProfile)
				{
					if (_pqprofile.SetCaptureChannel(dlmsOper))
					{
						ShowStatusText("Power quality load profile:" + Const.S_SetCapObjSucc);
					}
					else
					{
						ShowStatusText("Power quality load profile:" + Const.S_SetCapObjFail, en_state.en_error);
						return false;
					}
					if (_pqprofile.SetCapturePeriod(dlmsOper))
					{
						ShowStatusText("Power quality load profile:" + Const.S_SetCapPerSucc);
					}
					else
					{
						ShowStatusText("Power quality load profile:" + Const.S_SetCapPerFail, en_state.en_error);
						return false;
					}
				}
				if (_metrologyConfig != null && batchSettingClass.bMetrology)
                {
                    if (_metrologyConfig.SetAllConfigure(dlmsOper))
                    {
                        ShowStatusText(Const.S_Set + Const.S_MetrologyParameter.ToLower() + " " + Const.S_Succ, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Set + Const.S_MetrologyParameter.ToLower() + " " + Const.S_Fail, en_state.en_error);
                        return false;
                    }
                }
				// Picks the load control writer by meter type; each writer checks bLoadControl
				// itself.
				if (!SetLoadControlParam(dlmsOper))
				{
					return false;
                }
                // If the log file group is enabled but has no LogFile value, the step fails.
                if (configLogFileClass != null && batchSettingClass.bLogFile)
                {
                    if (configLogFileClass.LogFile != null)
                    {
                        if (configLogFileClass.SetConfigLogFile(dlmsOper))
                        {
                            ShowStatusText(Const.S_Set+Const.S_LogFileConfig.ToLower()+ " " + Const.S_Succ, en_state.en_normal);
                        }
                        else
                        {
                            ShowStatusText(Const.S_Set+Const.S_LogFileConfig.ToLower() + " " + Const.S_Fail, en_state.en_error);
                            return false;
                        }
                    }
                    else
                    {
                        ShowStatusText(Const.S_Set+Const.S_LogFileConfig.ToLower() + " " + Const.S_Fail + ":" + Const.S_ValueIsNull, en_state.en_error);
                        return false;
                    }
                }
				#endregion
                return true;

			}
            return false;
        }
		/// <summary>
		/// 设置当前表所有配置好的负载控制公共参数入口
		/// 先设置负载逻辑，再设置其他公共参数
		/// </summary>
		private bool SetLoadControlParam(DLMSOperator dlmsOper)
		{
			// Every type except DoryHK ends in SetDiBLoadControlParam, through either the default
			// case or the return after the switch.
			switch (Global.metertype)
			{
				case EN_MeterType.Mt_Amber:
				case EN_MeterType.Mt_Mars:
					break;
				case EN_MeterType.Mt_India:
					break;
				case EN_MeterType.Mt_IvoryHK:
					return SetDiBLoadControlParam(dlmsOper);
				case EN_MeterType.Mt_DoryHK:
					return SetSharkDoryLoadControlParam(dlmsOper);
				case EN_MeterType.Mt_TuNa:
					break;
				case EN_MeterType.Mt_Opal:
					break;
				case EN_MeterType.Mt_Opal_st_binding:
					break;
				case EN_MeterType.Mt_Max:
					break;
				case EN_MeterType.Mt_Beyond:
					break;
				default:
					return SetDiBLoadControlParam(dlmsOper);
			}
			return SetDiBLoadControlParam(dlmsOper);
		}
		/// <summary>
		/// DoryHK writes only the load control config and the relay (button connect) setting. Each
		/// value must be present, and a missing one fails the step. Without the flag,
		/// loadControlClass or batchSettingClass it reports success.
		/// </summary>
		private bool SetSharkDoryLoadControlParam(DLMSOperator dlmsOper)
		{
			if (loadControlClass != null && batchSettingClass != null && batchSettingClass.bLoadControl)
			{
				if (loadControlClass.LoadControlConfig != null)
				{
					if (loadControlClass.SetLoadControlConfig(dlmsOper))
					{
						ShowStatusText(Const.S_Set + "load control " + Const.S_Succ, en_state.en_normal);
					}
					else
					{
						ShowStatusText(Const.S_Set + "load control " + Const.S_Fail, en_state.en_error);
						return false;
					}
				}
				else
				{
					ShowStatusText(Const.S_Set + "load control " + Const.S_Fail + ":" + Const.S_ValueIsNull, en_state.en_error);
					return false;
				}
				if (loadControlClass.ButtonConnect != null)
				{
					if (loadControlClass.SetButtonConnect(dlmsOper))
					{
						ShowStatusText(Const.S_Set + "relay control " + Const.S_Succ, en_state.en_normal);
					}
					else
					{
						ShowStatusText(Const.S_Set + "relay control " + Const.S_Fail, en_state.en_error);
						return false;
					}
				}
				else
				{
					ShowStatusText(Const.S_Set + "relay control " + Const.S_Fail + ":" + Const.S_ValueIsNull, en_state.en_error);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Writes four load control items in order. A missing value or a failed write stops with
		/// false. Without the flag or the objects it reports success.
		/// </summary>
		private bool SetDiBLoadControlParam(DLMSOperator dlmsOper)
		{
			if (loadControlClass != null && batchSettingClass != null && batchSettingClass.bLoadControl)
			{
				if (loadControlClass.LoadControlConfig != null)
				{
					if (loadControlClass.SetLoadControlConfig(dlmsOper))
					{
						ShowStatusText(Const.S_Set + Const.S_ControlAlgorithmConfig.ToLower() + " " + Const.S_Succ, en_state.en_normal);
					}
					else
					{
						ShowStatusText(Const.S_Set + Const.S_ControlAlgorithmConfig.ToLower() + " " + Const.S_Fail, en_state.en_error);
						return false;
					}
				}
				else
				{
					ShowStatusText(Const.S_Set + Const.S_ControlAlgorithmConfig.ToLower() + " " + Const.S_Fail + ":" + Const.S_ValueIsNull, en_state.en_error);
					return false;
				}
				if (loadControlClass.EmergencyTime != null)
				{
					if (loadControlClass.SetEmergencyTime(dlmsOper))
					{
						ShowStatusText(Const.S_Set + Const.S_EmergencyTime.ToLower() + " " + Const.S_Succ, en_state.en_normal);
					}
					else
					{
						ShowStatusText(Const.S_Set + Const.S_EmergencyTime.ToLower() + " " + Const.S_Fail, en_state.en_error);
						return false;
					}
				}
				else
				{
					ShowStatusText(Const.S_Set + Const.S_EmergencyTime.ToLower() + " " + Const.S_Fail + ":" + Const.S_ValueIsNull, en_state.en_error);
					return false;
				}
				if (loadControlClass.PermanentlyOpen != null)
				{
					if (loadControlClass.SetPermanentlyOpen(dlmsOper))
					{
						ShowStatusText(Const.S_Set + Const.S_PermanentlyOpen.ToLower() + " " + Const.S_Succ, en_state.en_normal);
					}
					else
					{
						ShowStatusText(Const.S_Set + Const.S_PermanentlyOpen.ToLower() + " " + Const.S_Fail, en_state.en_error);
						return false;
					}
				}
				else
				{
					ShowStatusText(Const.S_Set + Const.S_PermanentlyOpen.ToLower() + " " + Const.S_Fail + ":" + Const.S_ValueIsNull, en_state.en_error);
					return false;
				}
				if (loadControlClass.ButtonConnect != null)
				{
					if (loadControlClass.SetButtonConnect(dlmsOper))
					{
						ShowStatusText(Const.S_Set + Const.S_ButtonConnect.ToLower() + " " + Const.S_Succ, en_state.en_normal);
					}
					else
					{
						ShowStatusText(Const.S_Set + Const.S_ButtonConnect.ToLower() + " " + Const.S_Fail, en_state.en_error);
						return false;
					}
				}
				else
				{
					ShowStatusText(Const.S_Set + Const.S_ButtonConnect.ToLower() + " " + Const.S_Fail + ":" + Const.S_ValueIsNull, en_state.en_error);
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Copies configuration from another instance, normally one loaded from an encrypted file,
		/// into this meter's existing sub-objects. Groups whose local object is null are skipped.
		/// </summary>
		internal void Copy(MeterClass meterfromxml)
		{
			if (meterfromxml != null)
			{
				if (batchSettingClass != null)
				{
					// The flags are copied first, so every check after this uses the source's
					// flags rather than the previous local ones.
					batchSettingClass.Copy(meterfromxml.batchSettingClass);
					if (timeclock != null)
					{
						if (batchSettingClass.bCalendar)
						{
							timeclock.CopyCalendar(meterfromxml.timeclock);
						}
						if (batchSettingClass.bTimeZone)
						{
							timeclock.CopyTimeZone(meterfromxml.timeclock);
						}
						if (batchSettingClass.bSyncLimit)
						{
							timeclock.CopySyncLimit(meterfromxml.timeclock);
						}
						if (batchSettingClass.bDayLightSaving)
						{
							timeclock.CopyDayLightSaving(meterfromxml.timeclock);
						}
					}
					if (tariff != null)
					{
						if (batchSettingClass.bPassiveTariff)
						{
							tariff.CopyPassiveTariff(meterfromxml.tariff);
						}
						if (batchSettingClass.bDefaultTariff)
						{
							tariff.CopyDefaultTariff(meterfromxml.tariff);
						}
						if (batchSettingClass.bTariffSwitchTime)
						{
							tariff.CopyTariffSwitchTime(meterfromxml.tariff);
						}
						if (batchSettingClass.bHoliday)
						{
							tariff.CopyHoliday(meterfromxml.tariff);
						}
					}
					if (demandreset != null)
					{
						if (batchSettingClass.bBillingManagement)
						{
							demandreset.CopyBillingManagement(meterfromxml.demandreset);
						}
						if (batchSettingClass.bDemandManagement)
						{
							demandreset.CopyDemandManagement(meterfromxml.demandreset);
						}
					}
					if (DigitalPPDCcontractDemand != null)
					{
						// The contract demand and creator items are replaced by the source's
						// objects rather than merged, and may become null if the file had none.
						DigitalPPDCcontractDemand = meterfromxml.DigitalPPDCcontractDemand;
					}
					if (batchSettingClass.bDisplayList && displayListClass!=null)
					{
						displayListClass.Copy(meterfromxml.DisplayListClass);
					}
					if (batchSettingClass.bMetrology && _metrologyConfig != null)
					{
						_metrologyConfig.Copy(meterfromxml.MetrologyConfig);
					}
					if (batchSettingClass.bEnergyLoadProfile && _loadprofile != null)
					{
						_loadprofile.Copy(meterfromxml.loadprofile);
					}
					if (batchSettingClass.bPowerQualityLoadProfile && _pqprofile != null)
					{
						_pqprofile.Copy(meterfromxml.pqprofile);
					}
					if (batchSettingClass.bLoadControl && loadControlClass != null)
					{
						loadControlClass.Copy(meterfromxml.LoadControlClass);
					}
					if (batchSettingClass.bLogFile && configLogFileClass != null)
					{
						configLogFileClass.Copy(meterfromxml.ConfigLogFileClass);
					}
                    if (ConfigFileCreator != null)
                    {
                        ConfigFileCreator = meterfromxml.ConfigFileCreator;
                    }
				}
			}
		}

		/// <summary>
		/// Reads the version through miscClass. Returns false when that group does not exist for
		/// the meter type.
		/// </summary>
		internal bool ReadVersion(DLMSOperator dlmsOper)
		{
			if (miscClass != null)
			{
				return miscClass.ReadVersion(dlmsOper);
			}
			return false;
		}

		/// <summary>
		/// Reads the water serial. A null-value reply leaves waterSerial unchanged and returns
		/// false.
		/// </summary>
		internal bool ReadWaterSerial(DLMSOperator dlmsoper)
		{
			if (dlmsoper != null)
			{
				string s = Global.GetOBISValue(dlmsoper, Global.Hex2OBISCode("0002600100FF"), "1", 2);
				if (s.CompareTo(Const.S_ReadNullValue) != 0)
				{
					waterSerial = s;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Same rule for the gas serial: gasSerial changes only on a real reply.
		/// </summary>
		internal bool ReadGasSerial(DLMSOperator dlmsoper)
		{
			if (dlmsoper != null)
			{
				string s = Global.GetOBISValue(dlmsoper, Global.Hex2OBISCode("0001600100FF"), "1", 2);
				if (s.CompareTo(Const.S_ReadNullValue) != 0)
				{
					gasSerial = s;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Writes waterSerial with an undefined register type and returns the write result; a null
		/// operator gives false.
		/// </summary>
		internal bool SetWaterSerial(DLMSOperator dlmsoper)
		{
			if (dlmsoper != null)
			{
				if (Global.SetOBISValue(dlmsoper, Global.Hex2OBISCode("0002600100FF"), "1", 2, waterSerial, RegisterType.Undefined))
				{
					return true;
				}
			}
			return false;
		}

		internal bool SetGasSerial(DLMSOperator dlmsoper)
		{
			if (dlmsoper != null)
			{
				if (Global.SetOBISValue(dlmsoper, Global.Hex2OBISCode("0001600100FF"), "1", 2, gasSerial, RegisterType.Undefined))
				{
					return true;
				}
			}
			return false;
		}

        /// <summary>
        /// Maps a data parameter version text to a daily billing profile OBIS. It is filled from
        /// configuration by InitVersionDailyBillingOBISList and stays empty without it.
        /// </summary>
        private Dictionary<string, string> versionDailyBillingOBISDict = new Dictionary<string, string>();

        /// <summary>
        /// Reads the meter's data parameter version. If the map holds an entry for that exact
        /// Result text, the daily billing profile is retargeted to the mapped OBIS. With an empty
        /// map or no match, the OBIS stays as it was. Any exception is logged and not rethrown.
        /// </summary>
        public void UpdateVersionOBIS(DLMSOperator dlmsOper)
        {
            if (meterparam != null && meterparam.DataParameterVersion != null)
            {
                try
                {
                    meterparam.DataParameterVersion.Read(dlmsOper);
                    if (versionDailyBillingOBISDict.Count > 0)
                    {
                        string obis = "";
                        if (versionDailyBillingOBISDict.TryGetValue(meterparam.DataParameterVersion.Result, out obis))
                        {
                            dailybillingprofile.OBIS = obis;
                        }
                    }
                }
                catch(Exception e)
                {
                    LoggingService.Error(e.Message);
                }
            }
        }
		/// <summary>
		/// Switches the HDLC setup object to the IEC code when the operator's link opens through
		/// IEC. Otherwise the code set in the constructor stays.
		/// </summary>
		internal void UpdateIecHdlcOBIS(DLMSOperator dlmsOper)
		{
			if (dlmsOper != null && dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.OpeningUsesIEC)
			{
				iecHdlcSetupClass.oBis = "0001160000FF";
			}
		}

        internal void ReadLogicalDeviceName(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                if (meterparam != null)
                {
                    meterparam.ReadLogicalDeviceName(dlmsoper);
                }
            }
        }

        /// <summary>
        /// Parses the meter type, then reloads capture object sets and OBIS codes. This is the
        /// reverse order of ReadMeterType; the two follow-ups touch different objects.
        /// </summary>
        internal void ParseMeterType(DLMSOperator dlmsOper)
        {
            if (meterparam != null)
            {
                meterparam.ParseMeterType(dlmsOper);
				ReloadLoadProfileCapObj();
				ChangeOBIS();
			}
        }
		/// <summary>
		/// 读取表类型后更新相应表的obis码
		/// </summary>
		public void ChangeOBIS()
		{
			// Only IvoryHK and DoryHK change codes; other types keep those set at construction.
			switch (Global.metertype)
			{
				case EN_MeterType.Mt_IvoryHK:
					ChangeIvoryHKOBIS();
					break;
				case EN_MeterType.Mt_DoryHK:
					ChangeDoryHKOBIS();
					break;
			}
		}

		/// <summary>
		/// Moves codes to the DoryHK layout. Shared Const values change first, then the OBIS codes
		/// of parameter version, basic status, display, load control, log file and version objects.
		/// Const fields are static, so the change reaches every meter instance in the process. A
		/// null container object is skipped, but its nested members are assumed present. Some
		/// values are stored in hex via OBISCode2Hex, others in dotted form.
		/// </summary>
		private void ChangeDoryHKOBIS()
		{
			Const.DiBenableresetlocktime = Global.OBISCode2Hex("1.0.96.50.20.255");
			Const.DiBmaxdemand = Global.OBISCode2Hex("1.0.96.50.21.255");
			Const.DiBLED1Configuration = Global.OBISCode2Hex("1.0.96.50.24.255");
			if (meterparam != null)
			{
				meterparam.dataParameterVersionForList.Obis = Global.OBISCode2Hex("1.0.96.50.40.255");
				meterparam.DataParameterVersion.OBIS = "1.0.96.50.40.255";
			}
			if (meterbasicstatus != null)
			{
				meterbasicstatus.measureChnlStatusList.OBIS = "1.0.96.50.28.255";
				meterbasicstatus.energyReverseCount.OBIS = "1.0.96.50.43.255";
			}
			if (displayListClass != null)
			{
				displayListClass.DisplayParameterClass.oBis = Global.OBISCode2Hex("1.0.96.50.30.255");
				displayListClass.ScrollDisplayListClass.oBis = Global.OBISCode2Hex("1.0.96.50.31.255");
				displayListClass.StandardDisplayListClass.oBis = Global.OBISCode2Hex("1.0.96.50.32.255");
				displayListClass.SecondDisplayListClass.oBis = Global.OBISCode2Hex("1.0.96.50.33.255");
				displayListClass.PowerOffModeClass.oBis = Global.OBISCode2Hex("1.0.96.50.39.255");

			}
			Const.DiBLoadControl = Global.OBISCode2Hex("1.0.96.50.35.255");
			if (loadControlClass != null)
			{
				loadControlClass.LoadControlConfigClass.oBis = Global.OBISCode2Hex("1.0.96.50.35.255");
				loadControlClass.EmergencyTimeClass.oBis = Global.OBISCode2Hex("1.0.96.50.36.255");
				loadControlClass.PermanentlyOpenClass.oBis = Global.OBISCode2Hex("1.0.96.50.37.255");
			}
			if (configLogFileClass != null)
			{
				configLogFileClass.LogFileClass.oBis = Global.OBISCode2Hex("1.0.96.50.38.255");
			}
			if (miscClass != null)
			{
				miscClass.VersionClass.oBis = Global.OBISCode2Hex("1.0.96.50.40.255");
				
			}
			Const.DiBConstantConfigTimeout = Global.OBISCode2Hex("1.0.96.60.27.255");
			Const.DiBNoOfEnergyReverseOct = "1.0.96.50.43.255";
			Const.DiBReactivePowerLimitExceedThresholdOct = "1.0.96.60.44.255";
			Const.DiBDefaultTariff = Global.OBISCode2Hex("1.0.96.50.29.255");
		}

		/// <summary>
		/// Sets exactly the same codes as ChangeDoryHKOBIS, for IvoryHK meters.
		/// </summary>
		private void ChangeIvoryHKOBIS()
		{
			Const.DiBenableresetlocktime = Global.OBISCode2Hex("1.0.96.50.20.255");
			Const.DiBmaxdemand = Global.OBISCode2Hex("1.0.96.50.21.255");
			Const.DiBLED1Configuration = Global.OBISCode2Hex("1.0.96.50.24.255");
			if (meterparam != null)
			{
				meterparam.dataParameterVersionForList.Obis = Global.OBISCode2Hex("1.0.96.50.40.255");
				meterparam.DataParameterVersion.OBIS = "1.0.96.50.40.255";
			}
			if (meterbasicstatus != null)
			{
				meterbasicstatus.measureChnlStatusList.OBIS = "1.0.96.50.28.255";
				meterbasicstatus.energyReverseCount.OBIS = "1.0.96.50.43.255";
			}
			if (displayListClass != null)
			{
				displayListClass.DisplayParameterClass.oBis = Global.OBISCode2Hex("1.0.96.50.30.255");
				displayListClass.ScrollDisplayListClass.oBis = Global.OBISCode2Hex("1.0.96.50.31.255");
				displayListClass.StandardDisplayListClass.oBis = Global.OBISCode2Hex("1.0.96.50.32.255");
				displayListClass.SecondDisplayListClass.oBis = Global.OBISCode2Hex("1.0.96.50.33.255");
				displayListClass.PowerOffModeClass.oBis = Global.OBISCode2Hex("1.0.96.50.39.255");

			}
			Const.DiBLoadControl = Global.OBISCode2Hex("1.0.96.50.35.255");
			if (loadControlClass != null)
			{
				loadControlClass.LoadControlConfigClass.oBis = Global.OBISCode2Hex("1.0.96.50.35.255");
				loadControlClass.EmergencyTimeClass.oBis = Global.OBISCode2Hex("1.0.96.50.36.255");
				loadControlClass.PermanentlyOpenClass.oBis = Global.OBISCode2Hex("1.0.96.50.37.255");
			}
			if (configLogFileClass != null)
			{
				configLogFileClass.LogFileClass.oBis = Global.OBISCode2Hex("1.0.96.50.38.255");
			}
			if (miscClass != null)
			{
				miscClass.VersionClass.oBis = Global.OBISCode2Hex("1.0.96.50.40.255");
				
			}
			Const.DiBConstantConfigTimeout = Global.OBISCode2Hex("1.0.96.60.27.255");
			Const.DiBNoOfEnergyReverseOct = "1.0.96.50.43.255";
			Const.DiBReactivePowerLimitExceedThresholdOct = "1.0.96.60.44.255";
			Const.DiBDefaultTariff = Global.OBISCode2Hex("1.0.96.50.29.255");
		}

		/// <summary>
		/// For the DoryHK sub-type only, replaces the default capture object sets of TUNA-based
		/// energy and PQ profiles with the DoryHK sets. Other profile classes are left alone.
		/// </summary>
		private void ReloadLoadProfileCapObj()
		{
			if (_loadprofile != null && _loadprofile is Forms.TUNA.TunaLoadProfileClass &&
				Global.meterSubType == EN_MeterSubType.ms_DoryHK)
			{
				(_loadprofile as Forms.TUNA.TunaLoadProfileClass).LoadDefinedCapObjList("DoryHKEnergyCaptureObject");
			}

			if (_pqprofile != null && _pqprofile is Forms.TUNA.TunaLoadProfileClass &&
				Global.meterSubType == EN_MeterSubType.ms_DoryHK)
			{
				(_pqprofile as Forms.TUNA.TunaLoadProfileClass).LoadDefinedCapObjList("DoryHKPowerQualityCaptureObject");
			}
		}

		/// <summary>
		/// Compares this meter, usually freshly read, with another, usually loaded from file, group
		/// by group as the other's batch flags select. Returns 0 when every selected group matches;
		/// otherwise it shows an error and returns the first non-zero group result. A null
		/// argument, a non-MeterClass argument or one without BatchSettingClass returns 1.
		/// </summary>
		public override int CompareTo(object obj)
		{
			if (obj != null)
			{
				if (obj is MeterClass)
				{
					MeterClass meterClass = (MeterClass)obj;
					// The flags come from the other instance, so the file decides what is
					// compared.
					SmartSet.Forms.Configure.BatchSettingClass batchSetting = meterClass.BatchSettingClass;
					if (batchSetting != null)
					{

						if (batchSetting.bCalendar)
						{
							if (timeclock != null)
							{
								int i = timeclock.CompareCalendar(meterClass.timeclock);
								if (i == 0)
								{
									ShowStateText(Const.S_Compare + Const.S_MeterCalendar.ToLower() + " " + Const.S_Succ, en_state.en_normal);
								}
								else
								{
									ShowStateText(Const.S_Compare + Const.S_MeterCalendar.ToLower() + " " + Const.S_Fail, en_state.en_error);
									return i;
								}
							}
						}
						if (batchSetting.bTimeZone)
						{
							if (timeclock != null)
							{
								int i = timeclock.CompareTimeZone(meterClass.timeclock);
								if (i == 0)
								{
									ShowStateText(Const.S_Compare + Const.S_TimeZone.ToLower() + " " + Const.S_Succ, en_state.en_normal);
								}
								else
								{
									ShowStateText(Const.S_Compare + Const.S_TimeZone.ToLower() + " " + Const.S_Fail, en_state.en_normal);
									return i;
								}
							}
						}
						if (batchSetting.bSyncLimit)
						{
							if (timeclock != null)
							{
								int i = timeclock.CompareSyncLimit(meterClass.timeclock);
								if (i == 0)
								{
									ShowStateText(Const.S_Compare + Const.S_SyncLimit.ToLower() + " " + Const.S_Succ, en_state.en_normal);
								}
								else
								{
									ShowStateText(Const.S_Compare + Const.S_SyncLimit.ToLower() + " " + Const.S_Fail, en_state.en_error);
									return i;
								}
							}
						}
						if (batchSetting.bDayLightSaving)
						{
							if (timeclock != null)
							{
								int i = timeclock.CompareDayLightSaving(meterClass.timeclock);
								if (i == 0)
								{
									ShowStateText(Const.S_Compare + Const.S_DayLightSaving.ToLower() + " " + Const.S_Succ, en_state.en_normal);
								}
								else
								{
									ShowStateText(Const.S_Compare + Const.S_DayLightSaving.ToLower() + " " + Const.S_Fail, en_state.en_error);
									return i;
								}
							}
						}
						if (displayListClass != null)
						{
							if (batchSetting.bDisplayList)
							{
								if (displayListClass.StandardDisplayList != null)
								{
									int i = displayListClass.CompareStandardDisplayList(meterClass.displayListClass);
									if (i == 0)
									{
										ShowStatusText(Const.S_Compare + Const.S_StandardDisplayList + Const.S_Succ);
									}
									else
									{
										ShowStatusText(Const.S_Compare + Const.S_StandardDisplayList + Const.S_Fail, en_state.en_error);
										return i;
									}
								}
								if (displayListClass.ScrollDisplayList != null)
								{
									int i = displayListClass.CompareScrollDisplayList(meterClass.displayListClass);
									if (i == 0)
									{
										ShowStatusText(Const.S_Compare + Const.S_ScrollDisplayList + Const.S_Succ);
									}
									else
									{
										ShowStatusText(Const.S_Compare + Const.S_ScrollDisplayList + Const.S_Fail, en_state.en_error);
										return i;
									}
								}
								if (Global.metertype == EN_MeterType.Mt_India)
								{
									if (displayListClass.SecondDisplayList != null)
									{
										int i = displayListClass.CompareSecondDisplayList(meterClass.displayListClass);
										if (i == 0)
										{
											ShowStatusText(Const.S_Compare + Const.S_SecondDisplayList + Const.S_Succ);
										}
										else
										{
											ShowStatusText(Const.S_Compare + Const.S_SecondDisplayList + Const.S_Fail, en_state.en_error);
											return i;
										}
									}
								}
								if (displayListClass.DisplayParameter != null)
								{
									int i = displayListClass.CompareDisplayParameter(meterClass.displayListClass);
									if (i == 0)
									{
										ShowStatusText(Const.S_Compare + Const.S_DisplayParameter + Const.S_Succ);
									}
									else
									{
										ShowStatusText(Const.S_Compare + Const.S_DisplayParameter + Const.S_Fail, en_state.en_error);
										return i;
									}
								}
								if (displayListClass.PowerOffMode != null)
								{
									int i = displayListClass.ComparePowerOffMode(meterClass.displayListClass);
									if (i == 0)
									{
										ShowStatusText(Const.S_Compare + Const.S_PowerOffMode + Const.S_Succ);
									}
									else
									{
										ShowStatusText(Const.S_Compare + Const.S_PowerOffMode + Const.S_Fail, en_state.en_error);
										return i;
									}
								}
							}
						}
						if (tariff != null)
						{
							if (batchSetting.bPassiveTariff)
							{
								int i = tariff.CompareTo(meterClass.tariff);
								if (i == 0)
								{
									ShowStatusText(Const.S_Compare + Const.S_Tariff + " " + Const.S_Succ, en_state.en_normal);
								}
								else
								{
									ShowStatusText(Const.S_Compare + Const.S_Tariff + " " + Const.S_Fail, en_state.en_error);
									return i;
								}
							}
							// The default tariff matches only when both the demand and energy
							// defaults match. A missing tariff on the other side gives 1.
							if (batchSetting.bDefaultTariff)
							{
								if (meterClass.tariff != null)
								{
									int i = tariff.DefaultTariffDemand.CompareTo(meterClass.tariff.DefaultTariffDemand);
									if (i == 0)
									{
										i = tariff.DefaultTariffEnergy.CompareTo(meterClass.tariff.DefaultTariffEnergy);
										if (i == 0)
										{
											ShowStatusText(Const.S_Compare + Const.S_DefaultTariff.ToLower() + " " + Const.S_Succ, en_state.en_normal);
										}
										else
										{
											ShowStatusText(Const.S_Compare + Const.S_DefaultTariff.ToLower() + " " + Const.S_Fail, en_state.en_error);
											return i;
										}
									}
									else
									{
										ShowStatusText(Const.S_Compare + Const.S_DefaultTariff.ToLower() + " " + Const.S_Fail, en_state.en_error);
										return i;
									}
								}
								else
								{
									return 1;
								}
							}
							// A missing local holiday table gives -1 and a missing remote tariff
							// gives 1, both without a message.
							if (batchSetting.bHoliday)
							{
								if (tariff.Holiday != null)
								{
									if (meterClass.tariff != null)
									{
										int i = tariff.Holiday.CompareTo(meterClass.tariff.Holiday);
										if (i == 0)
										{
											ShowStatusText(Const.S_Compare + Const.S_Holiday + " " + Const.S_Succ, en_state.en_normal);
										}
										else
										{
											ShowStatusText(Const.S_Compare + Const.S_Holiday + " " + Const.S_Fail, en_state.en_error);
											return i;
										}
									}
									else
									{
										return 1;
									}
								}
								else
								{
									return -1;
								}
							}
						}
						if (demandreset != null)
						{
							if (batchSetting.bBillingManagement)
							{
								int i = demandreset.CompareScheduleTime(meterClass.demandreset);
								if (i == 0)
								{
									ShowStatusText(Const.S_Compare + Const.S_DemandReset + " " + Const.S_Succ, en_state.en_normal);
								}
								else
								{
									ShowStatusText(Const.S_Compare + Const.S_DemandReset + " " + Const.S_Fail, en_state.en_error);
									return i;
								}
								i = demandreset.CompareResetLockTime(meterClass.demandreset);
								if (i == 0)
								{
									ShowStatusText(Const.S_Compare + Const.S_ResetLockTime + " " + Const.S_Succ, en_state.en_normal);
								}
								else
								{
									ShowStatusText(Const.S_Compare + Const.S_ResetLockTime + " " + Const.S_Fail, en_state.en_error);
									return i;
								}
								i = demandreset.CompareEnableResetLockTime(meterClass.demandreset);
								if (i == 0)
								{
									ShowStatusText(Const.S_Compare + Const.S_EnableResetLockTime + " " + Const.S_Succ, en_state.en_normal);
								}
								else
								{
									ShowStatusText(Const.S_Compare + Const.S_EnableResetLockTime + " " + Const.S_Fail, en_state.en_error);
									return i;
								}
							}
							if (batchSetting.bDemandManagement)
							{
								int i = demandreset.CompareMaxDemandChannels(meterClass.demandreset);
								if (i == 0)
								{
									ShowStatusText(Const.S_Compare + Const.S_MaxDemand + " " + Const.S_Succ, en_state.en_normal);
								}
								else
								{
									ShowStatusText(Const.S_Compare + Const.S_MaxDemand + " " + Const.S_Fail, en_state.en_error);
									return i;
								}
							}
						}
						// A differing energy capture period is reported but does not change the
						// result. For the PQ profile it does.
						if (_loadprofile != null && batchSetting.bEnergyLoadProfile)
						{
							int i = _loadprofile.CompareCaptureObjects(meterClass.loadprofile);
							if (i == 0)
							{
								ShowStatusText("Energy load profile:" + Const.S_Compare + Const.S_CaptureObj + " " + Const.S_Succ, en_state.en_normal);
							}
							else
							{
								ShowStatusText("Energy load profile:" + Const.S_Compare + Const.S_CaptureObj + " " + Const.S_Fail, en_state.en_error);
								return i;
							}
							i = _loadprofile.CompareCapturePeriod(meterClass.loadprofile);
							if (i == 0)
							{
								ShowStatusText("Energy load profile:" + Const.S_Compare + Const.S_CapturePeriod + " " + Const.S_Succ, en_state.en_normal);
							}
							else
							{
								ShowStatusText("Energy load profile:" + Const.S_Compare + Const.S_CapturePeriod + " " + Const.S_Fail, en_state.en_error);
							}
						}
						if (_pqprofile != null && batchSetting.bPowerQualityLoadProfile)
						{
							int i = _pqprofile.CompareCaptureObjects(meterClass.pqprofile);
							if (i == 0)
							{
								ShowStatusText("Power quality load profile:" + Const.S_Compare + Const.S_CaptureObj + " " + Const.S_Succ, en_state.en_normal);
							}
							else
							{
								ShowStatusText("Power quality load profile:" + Const.S_Compare + Const.S_CaptureObj + " " + Const.S_Fail, en_state.en_error);
								return i;
							}
							i = _pqprofile.CompareCapturePeriod(meterClass.pqprofile);
							if (i == 0)
							{
								ShowStatusText("Power quality load profile:" + Const.S_Compare + Const.S_CapturePeriod + " " + Const.S_Succ, en_state.en_normal);
							}
							else
							{
								ShowStatusText("Power quality load profile:" + Const.S_Compare + Const.S_CapturePeriod + " " + Const.S_Fail, en_state.en_error);
								return i;
							}
						}
						if (_metrologyConfig != null && batchSetting.bMetrology)
						{
							int i = _metrologyConfig.CompareTo(meterClass.MetrologyConfig);
							if (i == 0)
							{
								ShowStatusText(Const.S_Compare + Const.S_MetrologyParameter.ToLower() + " " + Const.S_Succ, en_state.en_normal);
							}
							else
							{
								ShowStatusText(Const.S_Compare + Const.S_MetrologyParameter.ToLower() + " " + Const.S_Fail, en_state.en_error);
								return i;
							}
						}
                        // CompareLoadControl dispatches by meter type and returns 0 when load
                        // control is not selected.
                        int ret = CompareLoadControl(batchSetting, meterClass);
                        if (ret != 0)
                        {
                            return ret;
                        }

                        if (configLogFileClass != null && batchSetting.bLogFile)
                        {
                            int i = configLogFileClass.CompareTo(meterClass.ConfigLogFileClass);
                            if (i == 0)
                            {
                                ShowStatusText(Const.S_Compare+Const.S_LogFileConfig.ToLower()  + " " + Const.S_Succ, en_state.en_normal);
                            }
                            else
                            {
                                ShowStatusText(Const.S_Compare+Const.S_LogFileConfig.ToLower()+ " " + Const.S_Fail, en_state.en_error);
                                return i;
                            }
                        }
						// Reached only when every selected group matched.
						return 0;
                    }
                    return 1;
                }
                return 1;
            }
            return 1;
        }

        /// <summary>
        /// Every type except DoryHK uses CompareDiBLoadControlParam, through either the default
        /// case or the return after the switch.
        /// </summary>
        private int CompareLoadControl(SmartSet.Forms.Configure.BatchSettingClass batchSetting, MeterClass meterClass)
        {
            switch (Global.metertype)
            {
                case EN_MeterType.Mt_Amber:
                    break;
                case EN_MeterType.Mt_Mars:
                    break;
                case EN_MeterType.Mt_India:
                    break;
                case EN_MeterType.Mt_IvoryHK:
                    return CompareDiBLoadControlParam(batchSetting, meterClass);
                case EN_MeterType.Mt_DoryHK:
                    return CompareSharkDoryLoadControlParam(batchSetting, meterClass);
                case EN_MeterType.Mt_TuNa:
                    break;
                case EN_MeterType.Mt_Opal:
                    break;
                case EN_MeterType.Mt_Opal_st_binding:
                    break;
                case EN_MeterType.Mt_Max:
                    break;
                case EN_MeterType.Mt_Beyond:
                    break;
                default:
                    return CompareDiBLoadControlParam(batchSetting, meterClass);
            }
            return CompareDiBLoadControlParam(batchSetting, meterClass);
        }

        /// <summary>
        /// DoryHK compares only the load control config and the button connect setting.
        /// </summary>
        private int CompareSharkDoryLoadControlParam(SmartSet.Forms.Configure.BatchSettingClass batchSetting, MeterClass meterClass)
        {
            if (loadControlClass != null && batchSetting.bLoadControl)
            {
                int i = loadControlClass.CompareLoadControlConfig(meterClass.loadControlClass);
                if (i == 0)
                {
                    ShowStatusText(Const.S_Compare + Const.S_ControlAlgorithmConfig.ToLower() + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Compare + Const.S_ControlAlgorithmConfig.ToLower() + " " + Const.S_Fail, en_state.en_error);
                    return i;
                }

                i = loadControlClass.CompareButtonConnect(meterClass.loadControlClass);
                if (i == 0)
                {
                    ShowStatusText(Const.S_Compare + Const.S_ButtonConnect.ToLower() + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Compare + Const.S_ButtonConnect.ToLower() + " " + Const.S_Fail, en_state.en_error);
                    return i;
                }

            }
            return 0;
        }

        /// <summary>
        /// Compares four load control items in order and stops at the first difference.
        /// </summary>
        private int CompareDiBLoadControlParam(SmartSet.Forms.Configure.BatchSettingClass batchSetting, MeterClass meterClass)
        {
            if (loadControlClass != null && batchSetting.bLoadControl)
            {
                int i = loadControlClass.CompareLoadControlConfig(meterClass.loadControlClass);
                if (i == 0)
                {
                    ShowStatusText(Const.S_Compare + Const.S_ControlAlgorithmConfig.ToLower() + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Compare + Const.S_ControlAlgorithmConfig.ToLower() + " " + Const.S_Fail, en_state.en_error);
                    return i;
                }

                i = loadControlClass.CompareEmergencyTime(meterClass.loadControlClass);
                if (i == 0)
                {
                    ShowStatusText(Const.S_Compare + Const.S_EmergencyTime.ToLower() + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Compare + Const.S_EmergencyTime.ToLower() + " " + Const.S_Fail, en_state.en_error);
                    return i;
                }

                i = loadControlClass.ComparePermanentlyOpen(meterClass.loadControlClass);
                if (i == 0)
                {
                    ShowStatusText(Const.S_Compare + Const.S_PermanentlyOpen.ToLower() + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Compare + Const.S_PermanentlyOpen.ToLower() + " " + Const.S_Fail, en_state.en_error);
                    return i;
                }

                i = loadControlClass.CompareButtonConnect(meterClass.loadControlClass);
                if (i == 0)
                {
                    ShowStatusText(Const.S_Compare + Const.S_ButtonConnect.ToLower() + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Compare + Const.S_ButtonConnect.ToLower() + " " + Const.S_Fail, en_state.en_error);
                    return i;
                }
            }
            return 0;
        }
				
        #endregion


        #region 接口操作
        /// <summary>
        /// Checks a meter against a configuration file. It decrypts the file and sets the state
        /// callback. It then reads the configuration and the active tariff from the meter into this
        /// instance. Finally it compares with the file under the file's batch flags. Any failure or
        /// difference returns false; exceptions from decryption or reading propagate.
        /// </summary>
        public bool CompareMeterParameter(string filePath, DLMSOperator dlmsOper, SmartSet.Common.Forms.DelegateRecvState delegateRecv)
        {

            try
            {
                MeterClass _meterClass = MeterClass.DecryptMeterFromXml(filePath);
                onDelegateRecState = delegateRecv;
                if (!ReadConfiguration(dlmsOper))
                {
                    return false;
                }

                if (!ReadActiveTariff(dlmsOper))
                {
                    return false;
                }
                if (CompareTo(_meterClass) != 0)
                {
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads the active tariff calendar. A missing tariff or ActiveTariff counts as failure.
        /// </summary>
        public bool ReadActiveTariff(DLMSOperator dlmsOper)
        {
            if (tariff != null)
            {
                if (tariff.ActiveTariff != null && tariff.ActiveTariff.ReadTariff(dlmsOper))
                {
                    ShowStatusText(Const.S_ReadActiveTariff + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ReadActiveTariff + Const.S_Fail, en_state.en_error);
                    return false;
                }
            }
            else
            {
                ShowStatusText(Const.S_ReadActPassiveFail, en_state.en_error);
                return false;
            }
            return true;
        }
        #endregion

        /// <summary>
        /// -1 from ReadMeterCalenderDisplay means no value. Any other result replaces _calendar.
        /// </summary>
        public void ReadMeterCalendar(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                int i = dlmsOper.GetDLMSService.ReadMeterCalenderDisplay();
                if (i != -1)
                {
                    _calendar = i;
                }
            }
        }

		/// <summary>
		/// Opens an association at the lowest authentication level with the public client address,
		/// after Global.SetDLMSOperatorValue. Addressing otherwise matches connect. It does not
		/// take over the meter's serial, and it returns the result.
		/// </summary>
		internal ConnectResult PublicConnect(DLMSOperator dlmsOper)
		{
			if (dlmsOper != null)
			{
				Global.SetDLMSOperatorValue(dlmsOper);
				dlmsOper.GetClassDLMS.communicationParameters.AARQParam.MechanismName = Const.S_LowestLevel;
				dlmsOper.GetClassDLMS.communicationParameters.AARQParam.SenderACSERequirements = false;

				if (Global.commType == EN_CommType.ct_Comport)
				{
					dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ClientMACAddress = Global.GetPublicAddress();
					dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerUpperMACAddressValue = System.Convert.ToUInt16(this.UpperAddr);
					dlmsOper.GetClassDLMS.communicationParameters.HDLCParam.ServerLowerMACAddressValue = System.Convert.ToUInt16(this.LowerAddr);
					_connected = dlmsOper.Connected(Global.connectkey);
				}
				else if (Global.commType == EN_CommType.ct_GPRS)
				{
					dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpAddress = ipAddr;
					dlmsOper.GetClassDLMS.communicationParameters.GprsParam.ServerIpPort = port;
					dlmsOper.GetClassDLMS.communicationParameters.GprsParam.SourceAddr = Global.GetPublicAddress();
					dlmsOper.GetClassDLMS.communicationParameters.GprsParam.DestinedAddr = (UInt16)SapId;
					_connected = dlmsOper.GprsDirectlyConnect();
				}
			}
			else
			{
				_connected = ConnectResult.NotConnected;
			}
			return _connected;
		}

	}
}
