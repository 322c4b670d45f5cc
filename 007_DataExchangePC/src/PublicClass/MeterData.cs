/*
 * Defines meter readings, meter parameters, calendars, special days and read/set configuration as
 * public fields, so XmlSerializer can write and read whole object trees. ConfigManager and
 * MeterData have static SaveXML/LoadXML pairs that store one object tree per file, so every nested
 * type needs a public parameterless constructor. Most classes derive from MeterDataBasic, which
 * adds a free-form list of OBIS/description/value entries alongside the named fields. Constructors
 * create most child lists and objects up front, and many string fields start as "--" until
 * assigned.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace PublicClass
{
    public class ClockData : MeterDataBasic
    {
        /// <summary>
        /// Holds one date-time value plus the inherited key/value list; the constructor creates it,
        /// so it is not null on a new instance.
        /// </summary>
        public Melsazo.DLMS.CustomDateTime realTime;

        public ClockData()
        {
            realTime = new Melsazo.DLMS.CustomDateTime();
        }
    }

    public class ConfigManager
    {
        /// <summary>
        /// The constructor writes "1.0" here, and it is saved with the file; on load, a value in
        /// the file replaces it.
        /// </summary>
        public string ClassVer;
        public ReadConfig readConfig;
        public SetConfig setConfig;

        public ConfigManager()
        {
            ClassVer = "1.0";
            // Both sections are created here, so a new ConfigManager is saved with empty sections
            // rather than with missing ones.
            readConfig = new ReadConfig();
            setConfig = new SetConfig();
        }

        /// <summary>
        /// Writes the whole configuration to _XmlFile, overwriting any existing file. Any
        /// exception, including a missing directory, is passed on to the caller.
        /// </summary>
        public static void SaveXML(PublicClass.ConfigManager _configManager, string _XmlFile)
        {
            try
            {
                XmlSerializer formatter = new XmlSerializer(typeof(ConfigManager));
                StreamWriter writer = new StreamWriter(_XmlFile);
                formatter.Serialize(writer, _configManager);
                writer.Close();
            }
            catch (Exception ex)
            {
                ex.ToString();
                throw;
            }
        }

        /// <summary>
        /// Returns null instead of throwing when the file does not exist. A file that exists but
        /// cannot be parsed makes Deserialize throw InvalidOperationException.
        /// </summary>
        public static ConfigManager LoadXML(string _XmlFile)
        {
            if (File.Exists(_XmlFile))
            {
                XmlSerializer formatter = new XmlSerializer(typeof(ConfigManager));
                FileStream fs = new FileStream(_XmlFile, FileMode.Open);
                ConfigManager configManager = (ConfigManager)formatter.Deserialize(fs);
                fs.Close();
                return configManager;
            }
            return null;
        }
    }

    public class MeterActivityCalendar : MeterDataBasic
    {
        /// <summary>
        /// Keeps two parallel sets, active and passive, each made of a name and season, week and
        /// day tables; the constructor creates all six tables empty.
        /// </summary>
        public string activeCalendarName = "--";
        public List<Melsazo.DLMS.SeasonProfile> activeSeasonProfileTable;//季节表
        public List<Melsazo.DLMS.WeekProfile> activeWeekProfileTable;//周表
        public List<DayProfileEx> activeDayProfileTable;//日表

        public string passiveCalendarName = "--";
        public List<Melsazo.DLMS.SeasonProfile> passiveSeasonProfileTable;//季节表
        public List<Melsazo.DLMS.WeekProfile> passiveWeekProfileTable;//周表
        public List<DayProfileEx> passiveDayProfileTable;//日表

        public Melsazo.DLMS.CustomDateTime activePassiveCalendarTime;

        public MeterActivityCalendar()
        {
            activeSeasonProfileTable = new List<Melsazo.DLMS.SeasonProfile>();
            activeWeekProfileTable = new List<Melsazo.DLMS.WeekProfile>();
            activeDayProfileTable = new List<DayProfileEx>();

            passiveSeasonProfileTable = new List<Melsazo.DLMS.SeasonProfile>();
            passiveWeekProfileTable = new List<Melsazo.DLMS.WeekProfile>();
            passiveDayProfileTable = new List<DayProfileEx>();

            activePassiveCalendarTime = new Melsazo.DLMS.CustomDateTime();
        }
    }
        
     /// <summary>
     /// Wraps one DayProfile in its own class; with no constructor, dayProfile stays null until it
     /// is assigned.
     /// </summary>
     public class DayProfileEx
    {
        public Melsazo.DLMS.DayProfile dayProfile;
    }

    /// <summary>
    /// MeterBasicStatusData的摘要说明
    /// </summary>
    //仪表基本信息类
    public class MeterBasicStatusData : MeterDataBasic
    {
        /// <summary>
        /// Each reading is kept as a string starting at "--", except sCurrentN, which starts empty.
        /// </summary>
        public string sVoltageA = "--";
        public string sVoltageB = "--";
        public string sVoltageC = "--";
        public string sCurrentA = "--";
        public string sCurrentB = "--";
        public string sCurrentC = "--";
        public string sCurrentN = "";
        public string sTotalActivepower = "--";
        public string sPlusActivepowerA = "--";
        public string sPlusActivepowerB = "--";
        public string sPlusActivepowerC = "--";
        public string sTotalNegativeActivepower = "--";
        public string sNegativeActivepowerA = "--";
        public string sNegativeActivepowerB = "--";
        public string sNegativeActivepowerC = "--";
        public string sTotalPlusReactivepower = "--";
        public string sPlusReactivepowerA = "--";
        public string sPlusReactivepowerB = "--";
        public string sPlusReactivepowerC = "--";
        public string sTotalNegativeReactivepower = "--";
        public string sNegativeReactivepowerA = "--";
        public string sNegativeReactivepowerB = "--";
        public string sNegativeReactivepowerC = "--";
        public string sTotalPlusApparentpower = "--";
        public string sPlusApparentpowerA = "--";
        public string sPlusApparentpowerB = "--";
        public string sPlusApparentpowerC = "--";
        public string sTotalNegativeApparentpower = "--";
        public string sNegativeApparentpowerA = "--";
        public string sNegativeApparentpowerB = "--";
        public string sNegativeApparentpowerC = "--";
        public string sTotalPowerfactor = "--";
        public string sPowerfactorA = "--";
        public string sPowerfactorB = "--";
        public string sPowerfactorC = "--";
        public string sFrequency = "--";
        public string sCumulativeEnergykWh = "--";
        public string sCumulativeEnergykvarhLag = "--";
        public string sCumulativeEnergykvarhLead = "--";
        public string sCumulativeEnergykVAh = "--";
        public string sNumberofPowerFailures = "--";
        public string sCumulativePowerFailureDuration = "--";
        public string sCumulativeTamperCount = "--";
        public string sCumulativeBillingCount = "--";
        public string sCumulativeProgrammingCount = "--";
        public string sBillingDate = "--";
        public string sActiveEnergy = "--";
        public string sImportActiveEnergy = "--";
        public string sExportActiveEnergy = "--";
        public string sImportReactiveEnergy = "--";
        public string sExportReactiveEnergy = "--";
        public string sCurrentEnergyTariff = "--";
        public string sCurrentDemandTariff = "--";
        public string sEnergyReverseCount = "--";
        public string sPowerFailCount = "--";
        public string sMeasureChnlStatus = "--";
        public Melsazo.DLMS.CustomDateTime timeDate;

        public MeterBasicStatusData()
        {
            timeDate = new Melsazo.DLMS.CustomDateTime();
        }
    }

    //保存仪表基本数据的节点
    public class MeterData : MeterDataBasic
    {
        /// <summary>
        /// SaveXML sets this to the path it writes to, so a loaded object carries the path it was
        /// saved under, which may differ from the path it was read from.
        /// </summary>
        public string XmlFile;
        public Melsazo.DLMS.CustomDateTime ReadMeterDateTime;
        public string ClassVer;
        public MeterParamData meterParamData;
        public MeterBasicStatusData meterBasicStatusData;
        public List<MeterDataProfile> MeterDataProfileList;//支持的读表数据项的个数和顺序和配置文件中定义的 CaptureOBISList 个数和顺序一致
        public MeterActivityCalendar meterActivityCalendar;
        public MeterSpecialDaysTable meterSpecialDaysTable;
        /// <summary>
        /// SetResult starts empty and isSinglePhase starts true; both are saved with the rest of
        /// the object.
        /// </summary>
        public string SetResult = "";
        public bool isSinglePhase = true;
        public MeterData()
        {
            // Every child object and list is created here, so a new MeterData can be filled and
            // saved without null checks.
            ReadMeterDateTime = new Melsazo.DLMS.CustomDateTime();
            XmlFile = "";
            ClassVer = "1.0"; //版本
            meterParamData = new MeterParamData();
            meterBasicStatusData = new MeterBasicStatusData();
            MeterDataProfileList = new List<MeterDataProfile>();
            meterActivityCalendar = new MeterActivityCalendar();
            meterSpecialDaysTable = new MeterSpecialDaysTable();
        }

        /// <summary>
        /// Stamps the target path into XmlFile before serializing, so the saved file records its
        /// own location. Errors are passed on to the caller, as in ConfigManager.SaveXML.
        /// </summary>
        public static void SaveXML(PublicClass.MeterData _meterData, string _XmlFile)
        {
            try
            {
                _meterData.XmlFile = _XmlFile;
                XmlSerializer formatter = new XmlSerializer(typeof(MeterData));
                StreamWriter writer = new StreamWriter(_XmlFile);
                formatter.Serialize(writer, _meterData);
                writer.Close();
            }
            catch (Exception ex)
            {
                ex.ToString();
                throw;
            }
        }

        /// <summary>
        /// Unlike ConfigManager.LoadXML, this does not check that the file exists: a missing file
        /// makes the FileStream constructor throw FileNotFoundException, and a malformed file makes
        /// Deserialize throw.
        /// </summary>
        public static MeterData LoadXML(string _XmlFile)
        {
            XmlSerializer formatter = new XmlSerializer(typeof(MeterData));
            FileStream fs = new FileStream(_XmlFile, FileMode.Open);
            MeterData meterData = (MeterData)formatter.Deserialize(fs);
            fs.Close();
            return meterData;
        }
    }

    //保存仪表数据项键值对
    public class MeterDataBasic
    {
        public List<MeterDataObject> meterDataObjectList;//仪表数据列表， key=value

        public MeterDataBasic()
        {
            meterDataObjectList = new List<MeterDataObject>();
        }

        /// <summary>
        /// Appends a new entry on every call without checking for an existing OBIS, so adding the
        /// same code twice keeps both entries, in order.
        /// </summary>
        public void AddMeterDataObject(string OBIS, string Description, string Val)
        {
            MeterDataObject meterDataObject = new MeterDataObject();
            meterDataObject.OBIS = OBIS;
            meterDataObject.Description = Description;
            meterDataObject.Val = Val;
            meterDataObjectList.Add(meterDataObject);
        }
    }

    //保存仪表数据项键值对
    public class MeterDataObject
    {
        /// <summary>
        /// All three fields default to empty strings, so an entry that is never filled is written
        /// with empty elements; XmlSerializer would leave out null strings.
        /// </summary>
        public string OBIS = "";
        public string Description = "";
        public string Val = "";
    }

    //保存仪表数据项
    public class MeterDataProfile : MeterDataBasic
    {
        public string OBISCode;       // CaptureOBIS编码
        public List<CapturePointList> capturePoints;//设定的所有采集点信息（没有数目限制 主要是把 id 的 1 和 2 相加 得到 commonID；然后根据 commonID 判定值是有效的还是无效的）
        public List<BLL.DefineCaptureObject> captureObjs;//仪表冻结数据一共需要采集的数据项的索引（一个冻结数据项可能出现多次）
     
        /// <summary>
        /// OBISCode has no initializer and stays null until set, unlike the two lists created here.
        /// </summary>
        public MeterDataProfile()
        {
            capturePoints = new List<CapturePointList>();
            captureObjs = new List<BLL.DefineCaptureObject>();
        }
    }

    /// <summary>
    /// Has no constructor, so lsCapturePoint is null until a caller assigns a list.
    /// </summary>
    public class CapturePointList
    {
        //不同区域（serial NO）（不同寄存器）设定的采集点信息
        public List<BLL.CapturePoint> lsCapturePoint;
    }

    //保存仪表数据项
    public class MeterParamData : MeterDataBasic
    {
        /// <summary>
        /// Every string field starts as "--", calendar is an int that defaults to 0, and the empty
        /// constructor adds nothing beyond the base list.
        /// </summary>
        public string sMeterSerialNumber = "--";
        public string sMeterType = "--";
        public string sManufacturerName = "--";
        public string sYearOfManufacture = "--";
        public string sFirmwareVersion = "--";
        public string sInternalCTRatio = "--";
        public string sInternalPTRatio = "--";
        public string sDemandPeriod = "--";
        public string sLoadProfilePeriod = "--";
        public string sBillingDay = "--";
        public string sEnergyProfilePeriod = "--";
        public string sPQProfilePeriod = "--";
        public string sCOSEMLogicalDeviceName = "--";
        public string sDataParameterVersion = "--";
        public int calendar;

        public MeterParamData()
        {

        }
    }

    public class MeterSpecialDaysTable : MeterDataBasic
    {
        public List<Melsazo.DLMS.SpecialDay> specialDays;

        public MeterSpecialDaysTable()
        {
            specialDays = new List<Melsazo.DLMS.SpecialDay>();
        }
    }

    public class ReadConfig
    {
        /// <summary>
        /// Every switch starts false, so a new ReadConfig selects nothing and OBISCodeList starts
        /// empty.
        /// </summary>
        public bool bReadMeterParamData;
        public bool bReadMeterBasicStatusData;
        public bool bReadActivityCalendar;
        public bool bReadSpecialDaysTable;

        //准备传递到方法中 获取所有数据值用的
        public List<ReadProfileStruct> OBISCodeList;

        //准备传递到方法中 获取单项或例外情况数据值用的
        public string ReadItemsInfo;
        /// <summary>
        /// ReadItemsInfo and ReadItemsIndex have no initializer and stay null until set.
        /// </summary>
        public string ReadItemsIndex;
        public bool bCumulativeActive = false;
        public bool bTariff = false;
        public bool bErrorStatus = false;
        public bool bDemandAccumulation = false;

        public ReadConfig()
        {
            bReadMeterParamData = false;
            bReadMeterBasicStatusData = false;
            bReadActivityCalendar = false;
            bReadActivityCalendar = false;

            OBISCodeList = new List<ReadProfileStruct>();

            bCumulativeActive = false;
            bTariff = false;
            bErrorStatus = false;
            bDemandAccumulation = false;
        }
    }

    //date time (0,0,96,8,0,255)、Activity Calendar(0,0,13,0,0,255) 、demand period 和 Load Profile Period 在不同厂家仪表中对应的 obis 值都是相同的
    //剩下的未知
    public class SetConfig
    {
        /// <summary>
        /// Initialized inline, so the list exists on a new SetConfig even before any constructor
        /// code runs.
        /// </summary>
        public List<ConfigClass> configClassList = new List<ConfigClass>();
    }

    public class ConfigClass
    {
        /// <summary>
        /// Settings come in groups: a b-prefixed bool, the setting's value for every group except
        /// the date-time one, and a matching _CommandSucceed bool. All bools start false,
        /// activityCalendar and billingDate start null, and meterSerialNO and the two display
        /// strings start empty.
        /// </summary>
        public string meterSerialNO = "";

        //设置时间
        public bool bDateTime;
        public bool bDateTime_CommandSucceed;

        //设置Active 日历
        public bool bActivityCalendar;
        public  Melsazo.DLMS.ClassActivityCalendar activityCalendar;// 含 season Profile、week Profile、day Profile 信息
        public bool bActivityCalendar_CommandSucceed;

        //设置最大需量周期
        public bool bDemandPeriod;
        public int demandPeriod;
        public bool bDemandPeriod_CommandSucceed;

        //设置负荷曲线的时间间隔
        public bool bProfileCapturePeriod;
        public int profileCapturePeriod;
        public bool bProfileCapturePeriod_CommandSucceed;

        //设置结算日
        public bool bBillingDate;
        public List<Melsazo.DLMS.ExecutionDateTime> billingDate;
        public bool bBillingDate_CommandSucceed;

        //command 模式结算
        public bool bCommandBillingControl;
        public bool CommandBillingControl;
        public bool bCommandBillingControl_CommandSucceed;

        //按键结算
        public bool bButtonBillingControl;
        public bool ButtonBillingControl;
        public bool bButtonBillingControl_CommandSucceed;

        #region 滚动显示[({0.0.C.55.0.255};)]   点显显示 [({0.0.C.56.12.255};)]

        //滚动显示
        public bool bScrollingDiplay;
        public string ScrollingDiplay = "";
        public bool bScrollingDiplay_CommandSucceed;

        //点显显示
        public bool bButtonPushDisplay;
        public string ButtonPushDisplay = "";
        public bool bButtonPushDisplay_CommandSucceed;

        #endregion

        #region 滚动显示时间[({0.0.E.55.d.255};)]   点显显示时间 [({0.0.E.56.d.255};)]

        //滚动显示时间
        public bool bScrollingDiplayTime;
        public int ScrollingDiplayTime;
        public bool bScrollingDiplayTime_CommandSucceed;

        //点显显示时间
        public bool bButtonPushDisplayTime;
        public int ButtonPushDisplayTime;
        public bool bButtonPushDisplayTime_CommandSucceed;

        #endregion
    }
}
