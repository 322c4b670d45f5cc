/*
 * Declares the XML-serializable data classes for meter configuration. The XmlElement and XmlArray
 * names set the element names in the files, so they must match them exactly, including their
 * spelling and case. Most classes are plain public string fields that default to empty.
 * LoadProfileSetup is the only class with methods beyond constructors: it queries and removes
 * capture objects and imports or exports itself as a whole file. SmartConfigRose and
 * SmartConfigDeer group these sections into one document. Rose creates every section up front,
 * while Deer leaves all of them null.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using SmartSet;
using System.Collections.Generic;
using Melsazo.DLMS;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Opal;

namespace SmartSet.XML
{

	/// <summary>
	/// The constructor starts every list empty and not null, so callers can add items without first
	/// checking for null.
	/// </summary>
	public class ActivePassiveTariff
	{
		[XmlElement(ElementName = "CalendarName")]
		public string _CalendarName;
		
		[XmlArray("DayTariffItems")]
		public List<DayTariff> _DayTariffItems;
		
		[XmlArray("WeekTariffItems")]
		public List<WeekTariff> _WeekTariffItems;
		
		[XmlArray("SeasonTariffItems")]
		public List<SeasonTariff> _SeasonTariffItems;
		
		
		public ActivePassiveTariff()
		{
			_CalendarName = "";
			_DayTariffItems = new List<DayTariff>();
			_WeekTariffItems = new List<WeekTariff>();
			_SeasonTariffItems = new List<SeasonTariff>();
		}
	}
	
	/// <summary>
	/// _Value is a single character defaulting to '0', not a bool, so it is written as a character
	/// in the XML.
	/// </summary>
	public class AlarmStateWord
	{
		[XmlElement(ElementName = "Bit")]
		public byte _Bit;
		
		[XmlElement(ElementName = "IsReserved")]
		public bool _IsReserved;
		
		[XmlElement(ElementName = "Name")]
		public string _Name;
		
		[XmlElement(ElementName = "Value")]
		public char _Value;
		
		
		public AlarmStateWord()
		{
			_Bit = 0;
			_IsReserved = false;
			_Name = "";
			_Value = '0';
		}
	}
	
	public class AssociationLN
	{
		[XmlElement(ElementName = "Admin")]
		public string _Admin = "";
		
		[XmlElement(ElementName = "Program")]
		public string _Program = "";
		
		[XmlElement(ElementName = "Read")]
		public string _Read = "";
	}
	
	/// <summary>
	/// Every field is a string, so no numeric check happens on load. LoadProfileSetup identifies
	/// entries by _OBIS alone.
	/// </summary>
	public class CaptureObis
	{
		[XmlElement(ElementName = "NO")]
		public string _NO = "";
		
		[XmlElement(ElementName = "OBIS")]
		public string _OBIS = "";
		
		[XmlElement(ElementName = "ClassID")]
		public string _ClassID = "";
		
		[XmlElement(ElementName = "Attribute")]
		public string _Attribute = "";
		
		[XmlElement(ElementName = "DataIndex")]
		public string _DataIndex = "";

        [XmlElement(ElementName = "Description")]
        public string _Description = "";
	}
	
	/// <summary>
	/// Both values default to empty strings, so a fresh instance serializes both elements with no
	/// content.
	/// </summary>
	public class ClassXmlInfo
	{
		[XmlElement(ElementName = "ClassVer")]
		public string _ClassVer;
		
		[XmlElement(ElementName = "ClassTime")]
		public string _ClassTime;
		
		
		public ClassXmlInfo()
		{
			_ClassTime = "";
			_ClassVer = "";
		}
	}
	
	/// <summary>
	/// XmlSerializer does not need [Serializable]. Only the XmlElement names matter for the file.
	/// _id starts as "0" while all eight TOD slots start empty.
	/// </summary>
	[Serializable]
	public class DayTariff
	{
		[XmlElement(ElementName = "ID")]
		public string _id;
		
		[XmlElement(ElementName = "TOD1")]
		public string _tod1;
		
		[XmlElement(ElementName = "TOD2")]
		public string _tod2;
		
		[XmlElement(ElementName = "TOD3")]
		public string _tod3;
		
		[XmlElement(ElementName = "TOD4")]
		public string _tod4;
		
		[XmlElement(ElementName = "TOD5")]
		public string _tod5;
		
		[XmlElement(ElementName = "TOD6")]
		public string _tod6;
		
		[XmlElement(ElementName = "TOD7")]
		public string _tod7;
		
		[XmlElement(ElementName = "TOD8")]
		public string _tod8;
		
		
		public DayTariff()
		{
			_id = "0";
			_tod1 = "";
			_tod2 = "";
			_tod3 = "";
			_tod4 = "";
			_tod5 = "";
			_tod6 = "";
			_tod7 = "";
			_tod8 = "";
		}
	}
	
	public class DemandLock
	{
		[XmlElement(ElementName = "LockOutTime")]
		public string _LockOutTime = "";
	}
	
	/// <summary>
	/// SmartConfigDeer uses SmartSet.Holiday and not this type, so the two are separate classes
	/// that share a name.
	/// </summary>
	public class Holiday
	{
		[XmlArray("HolidayItems")]
		public List<HolidayParameter> _HolidayItems;
		public Holiday()
		{
			_HolidayItems = new List<HolidayParameter>();
		}
	}
	
	public class HolidayParameter
	{
		[XmlElement(ElementName = "Index")]
		public string _Index;
		
		[XmlElement(ElementName = "DayID")]
		public string _DayID;
		
		[XmlElement(ElementName = "Year")]
		public string _Year;
		
		[XmlElement(ElementName = "Month")]
		public string _Month;
		
		[XmlElement(ElementName = "Day")]
		public string _Day;
		
		
		public HolidayParameter()
		{
			_Index = "";
			_DayID = "";
			_Day = "";
			_Year = "";
			_Month = "";
		}
	}
	
	/// <summary>
	/// The element is spelled "COmmSpeed". XmlSerializer matches names case-sensitively, so a file
	/// that uses "CommSpeed" loads with this field empty.
	/// </summary>
	public class IECHDLCSetup
	{
		[XmlElement(ElementName = "COmmSpeed")]
		public string _CommSpeed = "";
	}
	
	public class LoadProfileSetup : BaseClass
	{
        [XmlArray("CaptureObisItems")]
        public List<CaptureObis> _CaptureObisItems;

		[XmlElement(ElementName = "ProfileParameter")]
		public ProfileParameter _ProfileParameter;
        /// <summary>
        /// Returns on the first exact, case-sensitive string match, so "1.0.1.8.0.255" does not
        /// match "1.0.1.8.0.255 " with a trailing space.
        /// </summary>
        public bool IsCaptureObisExits(string obis)
        {
            foreach (CaptureObis c in _CaptureObisItems)
            {
                if (c._OBIS == obis)
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Matches are collected into a separate list first, because removing from
        /// _CaptureObisItems inside its own foreach would throw InvalidOperationException.
        /// CaptureObis does not override Equals, so each List.Remove drops that exact instance, and
        /// every duplicate with the same OBIS is removed.
        /// </summary>
        public void Remove(string cap_obis)
        {
            List<CaptureObis> list = new List<CaptureObis>();

            foreach (CaptureObis c in _CaptureObisItems)
            {
                if (c._OBIS == cap_obis)
                    list.Add(c);
            }

            foreach (CaptureObis ca in list)
            {
                _CaptureObisItems.Remove(ca);
            }
 
        }

		public LoadProfileSetup()
		{
            _CaptureObisItems = new List<CaptureObis>();
			_ProfileParameter = new ProfileParameter();
		}

        /// <summary>
        /// Reads into a temporary object and then copies its two fields onto this, so anything that
        /// already references this instance sees the new data. Any failure is rethrown as a plain
        /// Exception whose message carries a prefix, and the original exception is not attached.
        /// The method never returns false.
        /// </summary>
        public override bool ImportXML(string filename)
        {
            try
            {
                FileStream fs = new FileStream(filename, FileMode.Open);

                // 构造XmlSerializer对象容器对象
                XmlSerializer serializer = new XmlSerializer(typeof(LoadProfileSetup));
                /*反序列化：就是讲xml转换为类的对象*/
                /*用反序列化方法来读取制定的文件*/
                LoadProfileSetup scl = (LoadProfileSetup)serializer.Deserialize(fs);

                //将从指定XML文件中读取出来的配置数据赋给当前对象，及更新当前对象
                this._CaptureObisItems = scl._CaptureObisItems;
                // The stream is closed only on the success path.
                this._ProfileParameter = scl._ProfileParameter;
                fs.Close();
            }
            catch (Exception ex)
            {
                throw new Exception("LoadProfileSetup ImportXML Exception:" + ex.Message);
            }

            return true;
        }

        /// <summary>
        /// Writes this whole object, both the capture list and the profile parameters, and
        /// overwrites the target file. Failures are wrapped the same way as in ImportXML.
        /// </summary>
        public override bool ExportXML(string filename)
        {
            try
            {
                XmlSerializer cfgserializer = new XmlSerializer(typeof(LoadProfileSetup));

                StreamWriter myWriter = new StreamWriter(filename);
                //将类转换为相应的xml文件
                cfgserializer.Serialize(myWriter, this);

                myWriter.Close();
            }
            catch (Exception ex)
            {
                throw new Exception("LoadProfileSetup ExportXML Exception:" + ex.Message);
            }

            return true;
        }
	}
	
	public class LongPowerFailureTime
	{
		[XmlElement(ElementName = "TimeThresholdTime")]
		public string _TimeThresholdTime = "";
	}
	
	/// <summary>
	/// Eleven independent string slots, N1 to N11, each defaulting to empty.
	/// </summary>
	public class NumberOfInstantaneous
	{
		[XmlElement(ElementName = "N1")]
		public string _N1 = "";
		
		[XmlElement(ElementName = "N2")]
		public string _N2 = "";
		
		[XmlElement(ElementName = "N3")]
		public string _N3 = "";
		
		[XmlElement(ElementName = "N4")]
		public string _N4 = "";
		
		[XmlElement(ElementName = "N5")]
		public string _N5 = "";
		
		[XmlElement(ElementName = "N6")]
		public string _N6 = "";
		
		[XmlElement(ElementName = "N7")]
		public string _N7 = "";
		
		[XmlElement(ElementName = "N8")]
		public string _N8 = "";
		
		[XmlElement(ElementName = "N9")]
		public string _N9 = "";
		
		[XmlElement(ElementName = "N10")]
		public string _N10 = "";
		
		[XmlElement(ElementName = "N11")]
		public string _N11 = "";
	}
	
	/// <summary>
	/// The field names only number the thresholds, while the element names describe them. The
	/// element names must be kept exactly as written, spelling included, or existing files no
	/// longer bind.
	/// </summary>
	public class PowerQualityParameterSetup
	{
		[XmlElement(ElementName = "T1_ThresholdForVoltageReducation")]
		public string _T1 = "";
		
		[XmlElement(ElementName = "T2_TimeThresholdForVoltageReducation")]
		public string _T2 = "";
		
		[XmlElement(ElementName = "T3_ThresholdForVoltageIncrease")]
		public string _T3 = "";
		
		[XmlElement(ElementName = "T4_TimeThresholdForVoltageIncrease")]
		public string _T4 = "";
		
		[XmlElement(ElementName = "T5_ThresholdForVoltageUnbalance")]
		public string _T5 = "";
		
		[XmlElement(ElementName = "T6_TimeThresholdForVoltageUnbalance")]
		public string _T6 = "";
		
		[XmlElement(ElementName = "T7_ThresholdForCurrentAbsence")]
		public string _T7 = "";
		
		[XmlElement(ElementName = "T8_TimeThresholdForCurrentAbsence")]
		public string _T8 = "";
		
		[XmlElement(ElementName = "T9_ThresholdForCurrentUnbalance")]
		public string _T9 = "";
		
		[XmlElement(ElementName = "T10_TimeThresholdForCurrentUnbalance")]
		public string _T10 = "";
		
		[XmlElement(ElementName = "T11_TimeThresholdForCurrentInversion")]
		public string _T11 = "";
		
		[XmlElement(ElementName = "T12_ThresholdForVoltageTHDUpper")]
		public string _T12 = "";
		
		[XmlElement(ElementName = "T13_TimeThresholdForVoltageTHDUpper")]
		public string _T13 = "";
		
		[XmlElement(ElementName = "T14_ThresholdForCurrentTHDUpper")]
		public string _T14 = "";
		
		[XmlElement(ElementName = "T15_TimeThresholdForCurrentTHDUpper")]
		public string _T15 = "";
		
		[XmlElement(ElementName = "T16_ThresholdPowerLower")]
		public string _T16 = "";
		
		[XmlElement(ElementName = "T17_TimeThresholdPowerLower")]
		public string _T17 = "";
	}
	
	/// <summary>
	/// _EntriesInUse maps to the element "EntriesInUs", so files must use that shorter name.
	/// </summary>
	public class ProfileParameter
	{
		[XmlElement(ElementName = "Periods")]
		public string _Periods = "";
		
		[XmlElement(ElementName = "ProfileEntries")]
		public string _ProfileEntries = "";
		
		[XmlElement(ElementName = "EntriesInUs")]
		public string _EntriesInUse = "";
		
		[XmlElement(ElementName = "SortMethod")]
		public string _SortMethod = "";
		
		[XmlElement(ElementName = "ClassID")]
		public string _ClassID = "";
		
		[XmlElement(ElementName = "ObisCode")]
		public string _ObisCode = "";
	}
	
	public class SeasonTariff
	{
		[XmlElement(ElementName = "SeasonName")]
		public string _SeasonName;
		
		[XmlElement(ElementName = "SeasonStart")]
		public string _SeasonStart;
		
		[XmlElement(ElementName = "WeekName")]
		public string _WeekName;
		
		
		public SeasonTariff()
		{
			_SeasonName = "";
			_SeasonStart = "";
			_WeekName = "";
		}
	}
	
	/// <summary>
	/// The constructor creates every section, so a fresh instance serializes all elements with
	/// empty contents. The display modes reuse LoadProfileSetup. _OtherParameters is written under
	/// the element "CurrentLimiter".
	/// </summary>
	public class SmartConfigRose
	{
		[XmlElement(ElementName = "ClassXmlInfo")]
		public ClassXmlInfo _ClassXmlInfo;
		
		[XmlElement(ElementName = "ScrollDisplayMode1")]
		public LoadProfileSetup _ScrollDisplayMode1;
		
		[XmlElement(ElementName = "ScrollDisplayMode2")]
		public LoadProfileSetup _ScrollDisplayMode2;
		
		[XmlElement(ElementName = "ButtonDisplayMode")]
		public LoadProfileSetup _ButtonDisplayMode;
		
		[XmlElement(ElementName = "MonthlyProfile")]
		public LoadProfileSetup _MonthlyProfile;
		
		[XmlElement(ElementName = "DailyProfile")]
		public LoadProfileSetup _DailyProfile;
		
		[XmlElement(ElementName = "EnergyProfile")]
		public LoadProfileSetup _EnergyProfile;
		
		[XmlElement(ElementName = "PowerQualityProfile")]
		public LoadProfileSetup _PowerQualityProfile;
		
		[XmlElement(ElementName = "Tariff")]
		public ActiveCalendar _Tariff;
		
		[XmlElement(ElementName = "MonthlyBillingDateCurrent")]
		public SingleActionSchedule _MonthlyBillingDate_Current;
		
		[XmlElement(ElementName = "MonthlyBillingDatePassive")]
		public SingleActionSchedule _MonthlyBillingDate_Passive;
		
		[XmlElement(ElementName = "CurrentLimiter")]
		public CommonListClass _OtherParameters;
		
		public SmartConfigRose()
		{
			_ClassXmlInfo = new ClassXmlInfo();
			_ScrollDisplayMode1 = new LoadProfileSetup();
			_ScrollDisplayMode2 = new LoadProfileSetup();
			_ButtonDisplayMode = new LoadProfileSetup();
			_MonthlyProfile = new LoadProfileSetup();
			_DailyProfile = new LoadProfileSetup();
			_EnergyProfile = new LoadProfileSetup();
			_PowerQualityProfile = new LoadProfileSetup();
			_Tariff = new ActiveCalendar();
			_MonthlyBillingDate_Current = new SingleActionSchedule();
			_MonthlyBillingDate_Passive = new SingleActionSchedule();
			_OtherParameters = new CommonListClass();
		}
	}
	
	/// <summary>
	/// Every section starts as null. XmlSerializer leaves out null fields when writing, and sets
	/// only the sections that are present when reading. Code that uses a loaded or new instance
	/// must therefore check each section for null.
	/// </summary>
	public class SmartConfigDeer
	{
		[XmlElement(ElementName = "ScrollDisplayMode")]
		public LoadProfileSetup _ScrollDisplayMode;
		
		[XmlElement(ElementName = "ButtonDisplayMode")]
		public LoadProfileSetup _ButtonDisplayMode;
		
		[XmlElement(ElementName = "TimeClock")]
		public TimeClock _TimeClock;
		
		[XmlElement(ElementName = "PassiveTariff")]
		public PassiveTariffClass _PassiveTariff;
		
		[XmlElement(ElementName = "PassiveSpecialDay")]
		public SmartSet.Holiday _PassiveHoliday;
		
		[XmlElement(ElementName = "DCMonthlyBillingData")]
		public LoadProfileSetup _DCMonthlyBillingData;
		
		[XmlElement(ElementName = "CTMonthlyBillingData")]
		public LoadProfileSetup _CTMonthlyBillingData;
		
		[XmlElement(ElementName = "DCDailyBillingData")]
		public LoadProfileSetup _DCDailyBillingData;
		
		[XmlElement(ElementName = "CTDailyBillingData")]
		public LoadProfileSetup _CTDailyBillingData;
		
		[XmlElement(ElementName = "LoadProfile")]
		public LoadProfileSetup _LoadProfile;
		
		[XmlElement(ElementName = "OtherParameters")]
		public CommonListClass _OtherParameters;
		
		public SmartConfigDeer()
		{
			_ScrollDisplayMode = null;
			_ButtonDisplayMode = null;
			_PassiveTariff = null;
			_DCMonthlyBillingData = null;
			_CTMonthlyBillingData = null;
			_DCDailyBillingData = null;
			_CTDailyBillingData = null;
			_LoadProfile = null;
			_OtherParameters = null;
			_PassiveHoliday = null;
			_TimeClock = null;
		}
	}


    /// <summary>
    /// These fields have no XmlElement attribute, so they serialize under their own field names.
    /// The empty public constructor satisfies XmlSerializer and leaves both fields null.
    /// </summary>
    public class PassiveTariffClass : BaseClass
    {
        public TariffClass PassiveTariff;
        public CustomDateTime ActivatePassiveTime;
        public PassiveTariffClass()
        {
        }
    }
}
