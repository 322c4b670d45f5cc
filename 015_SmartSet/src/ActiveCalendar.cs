/*
 * Wraps a meter's DLMS activity calendar. It holds an active and a passive TariffClass, a Holiday
 * table of special days, the time at which the passive calendar should take over, and a pair of
 * default tariff bytes. The constructor that takes a MeterClass builds both tariffs through the
 * overridable CreateTariffClass, plus the holiday object. The parameterless one leaves them null
 * for XML deserialization, and until they are filled most wrappers return false, null, -1 or 0xFF.
 * Meter reads and writes go through a DLMSOperator: each method first loads its shared calendar or
 * data object with an OBIS code and attribute ID, then calls Get or Set. Editing helpers for days,
 * weeks, seasons and holidays mostly forward to the passive tariff or the holiday, and the HHU
 * copy methods move tables to and from MeterActivityCalendar and MeterSpecialDaysTable objects.
 */
using System;
using System.Xml;
using Melsazo.DLMS;
using BLL;
using System.Collections.Generic;
using Usercontrol;
using System.Xml.Serialization;
using SmartSet.Common;
using System.Windows.Forms;
using PublicClass;
using SmartSet.Forms.Configure.Amber;
namespace SmartSet
{
    /// <summary>
    /// XmlInclude lets XmlSerializer read and write AmberActiveCalendar instances wherever an
    /// ActiveCalendar is expected; the subclass can also supply its own tariff type through
    /// CreateTariffClass.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(AmberActiveCalendar))]
    public class ActiveCalendar : BaseClass
    {
        /// <summary>
        /// Owning meter, used to build tariffs and holidays and to show status text; null after the
        /// parameterless constructor, in which case status messages are dropped and calendar
        /// returns -1.
        /// </summary>
        [XmlIgnore]
        protected MeterClass meter;
        /// <summary>
        /// This XmlIgnore applies to SeasonProfileStartTimeDataType below, because the region
        /// directive in between does not detach an attribute from its member.
        /// </summary>
        [XmlIgnore]
        #region DayProfile time startup datatype

        public int SeasonProfileStartTimeDataType
        {
            // Prefers the active tariff's value and falls back to the passive one. With neither
            // tariff present it reports 9.
            get
            {
                if (activetariff != null)
                    return activetariff.SeasonProfileStartTimeDataType;
                if (passivetariff != null)
                    return passivetariff.SeasonProfileStartTimeDataType;
                return 9;
            }

            // Writes to both tariffs so they stay in step; with no tariffs the value is discarded,
            // and the getter goes back to 9.
            set
            {
                if (activetariff != null)
                    activetariff.SeasonProfileStartTimeDataType = value;
                if (passivetariff != null)
                    passivetariff.SeasonProfileStartTimeDataType = value;
            }
        }

        [XmlIgnore]
        public int DayProfileStartTimeDataType
        {
            // Same lookup order as SeasonProfileStartTimeDataType: active tariff, then passive
            // tariff, then 9.
            get
            {
                if (activetariff != null)
                    return activetariff.DayProfileStartTimeDataType;
                if (passivetariff != null)
                    return passivetariff.DayProfileStartTimeDataType;
                return 9;
            }
            // Writes to both tariffs when present; nothing is stored on the calendar itself.
            set
            {
                if (activetariff != null)
                    activetariff.DayProfileStartTimeDataType = value;
                if (passivetariff != null)
                    passivetariff.DayProfileStartTimeDataType = value;
            }
        }

        #endregion

        #region 默认费率类型

        /// <summary>
        /// Energy half of the default tariff pair; ReadDefaultTariff fills it from the first two
        /// hex characters of the meter value, and SetDefaultTariff writes it first.
        /// </summary>
        [XmlIgnore]
        private byte defaultTariffEnergy = 3;
        public byte DefaultTariffEnergy
        {
            get { return defaultTariffEnergy; }
            set { defaultTariffEnergy = value; }
        }

        /// <summary>
        /// Demand half of the default tariff pair, taken from and written as the second pair of hex
        /// characters.
        /// </summary>
        [XmlIgnore]
        private byte defaultTariffDemand = 3;
        public byte DefaultTariffDemand
        {
            get { return defaultTariffDemand; }
            set { defaultTariffDemand = value; }
        }
        #endregion

        [XmlIgnore]
        private TariffClass activetariff;
        [XmlIgnore]
        private TariffClass passivetariff;

        /// <summary>
        /// Starts with every field set to the same FF text that SetActivePassiveTariffTime treats
        /// as an unspecified year, month or day.
        /// </summary>
        [XmlIgnore]
        private CustomDateTime activepassivecalendartime = new CustomDateTime("FFFF", "FF", "FF", "FF", "FF", "FF", "FF");

        [XmlIgnore]
        private Holiday holiday;

        /// <summary>
        /// Set by ReadTariff on the normal path before any read happens, so it stays true even if
        /// that read later fails.
        /// </summary>
        [XmlIgnore]
        private bool bHasRead;

        /// <summary>
        /// 是否已经读取过有效费率了
        /// </summary>
        [XmlIgnore]
        public bool HasRead
        {
            get { return bHasRead; }
        }

        /// <summary>
        /// Passes through the meter's calendar value; -1 means no meter is attached.
        /// </summary>
        public int calendar
        {
            get
            {
                if (meter != null) return meter.calendar;
                return -1;
            }
        }

        [XmlElement(ElementName = "ActiveTariff")]
        public TariffClass ActiveTariff
        {
            get { return activetariff; }
            set { activetariff = value; }
        }

        [XmlElement(ElementName = "PassiveTariff")]
        public TariffClass PassiveTariff
        {
            get { return passivetariff; }
            set { passivetariff = value; }
        }

        public CustomDateTime ActivatePassiveTime
        {
            get { return activepassivecalendartime; }
            set { activepassivecalendartime = value; }
        }
        /// <summary>
        /// 对象标识
        /// </summary>
        public string OBIS
        {
            get { return oBis; }
            // Pushes the new code into both tariffs so their DLMS requests use it, but not into
            // the holiday, which keeps the code the constructor gave it.
            set
            {
                oBis = value;
                if (activetariff != null)
                {
                    activetariff.oBis = value;
                }
                if (passivetariff != null)
                {
                    passivetariff.oBis = value;
                }
            }
        }

        /// <summary>
        /// 节假日
        /// </summary>
        [XmlElement(ElementName = "Holiday")]
        public Holiday Holiday
        {
            get { return holiday; }
            set { holiday = value; }
        }

        #region Attribute10 输入开关属性

        /// <summary>
        /// UI flags and overrides for attribute 10 (the passive activation time);
        /// SetActivePassiveTariffTime reads them, while
        /// GetXML_SetWithList_SetActivePassiveTariffTime ignores them.
        /// </summary>
        [XmlIgnore]
        public bool showMehtod = false;//是否加入输入设置方式。页面绑定时使用。—— 用于判断是否显示价格页面的设置方式

        [XmlIgnore]
        public string Attr10_FixSetDeviationVal = "8000";
        [XmlIgnore]
        public bool Attr10_IsFixSetDeviation = false;

        [XmlIgnore]
        public string Attr10_FixSetStatusVal = "FF";
        [XmlIgnore]
        public bool Attr10_IsFixSetStatus = false;

        /// <summary>
        /// Handed to the calendar object as its DateTimeDataType before each attribute 10 write.
        /// </summary>
        [XmlIgnore]
        public int DateTimeDataType = 9;

        /// <summary>
        /// When true, SetActivePassiveTariffTime recomputes the day-of-week byte from the stored
        /// date before writing.
        /// </summary>
        [XmlIgnore]
        public bool Attr10_IsFixSetWeek = false;

        #endregion

        [XmlIgnore]
        public bool bShowMonthFeFdInSeason = false;
        /// <summary>
        /// Used by XmlSerializer; tariffs and holiday stay null until the ActiveTariff,
        /// PassiveTariff and Holiday elements are read.
        /// </summary>
        public ActiveCalendar()
        {
        }
        /// <summary>
        /// Builds the active tariff first, so when the data-type properties are read at the next
        /// steps they already return the active tariff's own values. The passive tariff therefore
        /// copies the active tariff's data types, not the fallback 9. Both tariffs get whatever
        /// oBis holds at this moment; a later OBIS assignment updates them again.
        /// </summary>
        public ActiveCalendar(MeterClass _meter)
        {
            meter = _meter;
            activetariff = CreateTariffClass();
            activetariff.oBis = oBis;
            activetariff.SeasonProfileStartTimeDataType = SeasonProfileStartTimeDataType;
            activetariff.DayProfileStartTimeDataType = DayProfileStartTimeDataType;

            passivetariff = CreateTariffClass();
            passivetariff.oBis = oBis;
            // Marks the second tariff as passive, so the two TariffClass instances can tell which
            // calendar tables they stand for.
            passivetariff.IsActiveTariff = false;
            passivetariff.SeasonProfileStartTimeDataType = SeasonProfileStartTimeDataType;
            passivetariff.DayProfileStartTimeDataType = DayProfileStartTimeDataType;

            holiday = new Holiday(meter);
            // The holiday table gets its own fixed object identifier, separate from the calendar's
            // oBis.
            holiday.oBis = "00000B0000FF";
        }

        /// <summary>
        /// Factory hook: subclasses override it to build a derived tariff type; it runs inside the
        /// constructor after meter is set.
        /// </summary>
        protected virtual TariffClass CreateTariffClass()
        {
            return new TariffClass(meter);
        }

        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }
        /// <summary>
        /// 添加节假日
        /// </summary>
        /// <param name="_specday"></param>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public bool AddHoliday(SpecialDay _specday, DLMSOperator dlmsoper)
        {
            // Writes the special day to the meter through the holiday object; returns false
            // without a holiday.
            if (holiday != null)
            {
                return holiday.AddHoliday(_specday, dlmsoper);
            }
            return false;
        }

        /// <summary>
        /// 添加节假日
        /// </summary>
        /// <param name="_specday"></param>
        public void AddHoliday(SpecialDay _specday)
        {
            // Changes only the local holiday list; no meter traffic.
            if (holiday != null)
            {
                holiday.AddHoliday(_specday);
            }
        }
        /// <summary>
        /// 移除节假日
        /// </summary>
        /// <param name="_specday"></param>
        public void RemoveHoliday(SpecialDay _specday)
        {
            // Local-only removal, the counterpart of the one-argument AddHoliday.
            if (holiday != null)
            {
                holiday.RemoveHoliday(_specday);
            }
        }

        /// <summary>
        /// 移除节假日
        /// </summary>
        /// <param name="_specday"></param>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public bool RemoveHoliday(SpecialDay _specday, DLMSOperator dlmsoper)
        {
            // Meter-side removal through the holiday object; false when no holiday exists.
            if (holiday != null)
            {
                return holiday.RemoveHoliday(_specday, dlmsoper);
            }
            return false;
        }

        /// <summary>
        /// 获取节假日序号
        /// </summary>
        /// <param name="_specday"></param>
        /// <returns></returns>
        public int IndexofHolidays(SpecialDay _specday)
        {
            // Returns -1 when there is no holiday table, matching the usual not-found index.
            if (holiday != null)
            {
                return holiday.IndexofHolidays(_specday);
            }
            return -1;
        }
        /// <summary>
        /// 设置节假日
        /// </summary>
        /// <param name="index"></param>
        /// <param name="_specday"></param>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public bool SetHolidayItem(int index, SpecialDay _specday, DLMSOperator dlmsoper)
        {
            // Replaces the entry at index and writes it to the meter via the holiday object.
            if (holiday != null)
            {
                return holiday.SetHolidayItem(index, _specday, dlmsoper);
            }
            return false;
        }
        /// <summary>
        /// 设置节假日时刻表
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public bool SetHoliday(DLMSOperator dlmsoper)
        {
            // Sends the whole holiday table to the meter.
            if (holiday != null)
            {
                return holiday.SetHoliday(dlmsoper);
            }
            return false;
        }

        /// <summary>
        /// Reads the holiday table from the meter into the holiday object.
        /// </summary>
        public bool GetHoliday(DLMSOperator dlmsoper)
        {
            if (holiday != null)
            {
                return holiday.GetHoliday(dlmsoper);
            }
            return false;
        }

        /// <summary>
        /// Returns the holiday's own entry list, so changes to it change the holiday; null when no
        /// holiday exists.
        /// </summary>
        public List<SpecialDay> GetHolidaySepcDay()
        {
            if (holiday != null)
            {
                return holiday.spec_day_entry;
            }
            return null;
        }

        /// <summary>
        /// 读取默认费率
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public bool ReadDefaultTariff(DLMSOperator dlmsoper)
        {
            // Reads attribute 2 of the default-tariff data object. The value text is split into
            // two hex byte pairs: for "0302", the energy tariff becomes 3 and the demand tariff 2.
            // A value shorter than four characters makes Substring throw, and non-hex text makes
            // Convert.ToByte throw, so neither case reaches the false return.
            if (dlmsoper != null)
            {

                dlmsoper.GetClassDLMS.classData.OBISCode = Const.DiBDefaultTariff;
                dlmsoper.GetClassDLMS.classData.AttributeID = 2;
                if (dlmsoper.GetClassDLMS.classData.Get())
                {
                    string _val = dlmsoper.GetClassDLMS.classData.Value.ToString();

                    defaultTariffEnergy = Convert.ToByte(_val.Substring(0, 2), 16); 
                    defaultTariffDemand = Convert.ToByte(_val.Substring(2, 2), 16);  

                    return true;
                }
                // On a failed Get, the stored bytes keep their old values and the error text from
                // the DLMS layer is shown.
                ShowStatusText("Read default tariff " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            return false;
        }
        /// <summary>
        /// 设置默认费率
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public bool SetDefaultTariff(DLMSOperator dlmsoper)
        {
            // Builds the value as two upper-case hex bytes, energy then demand, so the defaults of
            // 3 and 3 are written as "0303". ReadDefaultTariff splits this layout back apart. This
            // path uses the _classDLMS.ClassData object and SetRequest, not the classData/Get pair
            // used for reading.
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS._classDLMS.ClassData.OBISCode = Const.DiBDefaultTariff;
                dlmsoper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
                string _val = defaultTariffEnergy.ToString("X2") + defaultTariffDemand.ToString("X2");
                dlmsoper.GetClassDLMS._classDLMS.ClassData.Value = _val;
                // Assigns the default RegisterType value as the data type for this write.
                dlmsoper.GetClassDLMS._classDLMS.ClassData.DataType = default(RegisterType);
                if (dlmsoper.GetClassDLMS._classDLMS.ClassData.SetRequest())
                {
                    return true;
                }
                ShowStatusText("Set default tariff " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            return false;
        }

        /// <summary>
        /// 下载费率，包括有效费率，无效费率
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public bool ReadTariff(DLMSOperator dlmsoper)
        {
            // For the India EDMI V2 subtype, only the active tariff is read, with no status
            // messages and without setting HasRead. A missing active tariff counts as failure
            // here.
            if (Global.metertype == EN_MeterType.Mt_India && Global.meterSubType == EN_MeterSubType.Meter_IndiaEDMI_V2)
            {
                if (activetariff != null)
                {
                    if (!activetariff.ReadTariff(dlmsoper))
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            else
            {
                // On all other meters, the active tariff, then the passive tariff, then the
                // activation time are read in that order, stopping at the first failure. A null
                // tariff is skipped and counts as success.
                bHasRead = true;
                if (activetariff != null)
                {
                    if (activetariff.ReadTariff(dlmsoper))
                    {
                        ShowStatusText(Const.S_ReadActiveTariff + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadActiveTariff + Const.S_Fail, en_state.en_error);
                        return false;
                    }
                }

                if (passivetariff != null)
                {
                    if (passivetariff.ReadTariff(dlmsoper))
                    {
                        ShowStatusText(Const.S_ReadPassiveTariff + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadPassiveTariff + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return false;
                    }
                }

                // Loads the passive activation time into activepassivecalendartime, replacing
                // whatever was there.
                if (ReadActivePassiveTariffTime(dlmsoper))
                {
                    ShowStatusText(Const.S_ReadActPassiveSucc);
                }
                else
                {
                    ShowStatusText(Const.S_ReadActPassiveFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 设置输费率
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public bool SetPassiveTariff(DLMSOperator dlmsoper)
        {
            // Reports progress before the null check, so progress moves even when there is no
            // passive tariff to write.
            UpdateProgress(1);
            if (passivetariff != null)
            {
                return passivetariff.SetTariff(dlmsoper);
            }
            return false;
        }

        /// <summary>
        /// 下载有效/无效时间, 使用固定Attr_ID10
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public bool SetActivePassiveTariffTime(DLMSOperator dlmsoper, bool IsDoSaveToBinFile = false)
        {
            // Writes attribute 10 (the passive activation time). When the Attr10 overrides are on,
            // they are written into activepassivecalendartime itself, so they stay in place after
            // the call.
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                dlmsoper.GetClassDLMS.classActivityCalendar.AttributeID = 10;
                if (Attr10_IsFixSetDeviation)
                {
                    activepassivecalendartime.Deviation = Attr10_FixSetDeviationVal;
                }
                if (Attr10_IsFixSetStatus)
                {
                    activepassivecalendartime.ClockStatus = Attr10_FixSetStatusVal;
                }
                if (Attr10_IsFixSetWeek)
                {
                    // A year of "FFFF", or a month or day of "FF", leaves the date unspecified, so
                    // the day of week becomes "FF" as well. Otherwise the parts are parsed as
                    // decimal text; text that is not a number, or an impossible date, throws
                    // instead of returning false.
                    if (activepassivecalendartime.Year == "FFFF" || activepassivecalendartime.Month == "FF" || activepassivecalendartime.Dayofmonth == "FF")
                    {
                        activepassivecalendartime.Dayofweek = "FF";
                    }
                    else
                    {
                        System.DateTime dt = new DateTime(Convert.ToInt32(activepassivecalendartime.Year),
                                                      Convert.ToInt32(activepassivecalendartime.Month),
                                                      Convert.ToInt32(activepassivecalendartime.Dayofmonth));
                        activepassivecalendartime.Dayofweek = Global.GetDayOfWeekByDlms(dt.DayOfWeek).ToString("X2");//根据日期计算出周几。API中的周几是0~6且0是周日且带下划线，与dlms规范的周是0是周一
                
                    }
                }
                dlmsoper.GetClassDLMS.classActivityCalendar.ActivePassiveCalendarTime = activepassivecalendartime;
                dlmsoper.GetClassDLMS.classActivityCalendar.DateTimeDataType = DateTimeDataType;
                // In save-to-file mode, the Set call only builds the request PDU, which is then
                // written into the bin file. The flag is cleared on both outcomes so that later
                // Set calls talk to the meter again.
                if (IsDoSaveToBinFile)
                {
                    dlmsoper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    if (dlmsoper.GetClassDLMS.classActivityCalendar.Set())
                    {
                        SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsoper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;//存文件第二次开后有通讯方式，会判断errormsg
                        ShowStatusText(Const.S_SaveToBinFile + "active passive calendar time" + Const.S_Succ, en_state.en_normal);
                        return true;
                    }
                    else
                    {
                        dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "active passive calendar time Failed:" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_normal);
                        return false;
                    }
                }
                else
                {
                    // Normal mode: the write goes to the meter and its result is returned
                    // directly, with no status text.
                    return dlmsoper.GetClassDLMS.classActivityCalendar.Set();
                }
            }
            return false;
        }

        /// <summary>
        /// 生成设置有效/无效时间的XML
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public XmlElement GetXML_SetWithList_SetActivePassiveTariffTime(DLMSOperator dlmsoper, XmlDocument xmldoc)
        {
            // Builds the attribute 10 write as an XML element for a set-with-list request. Unlike
            // SetActivePassiveTariffTime, it applies none of the Attr10 overrides and does not set
            // DateTimeDataType.
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                dlmsoper.GetClassDLMS.classActivityCalendar.AttributeID = 10;
                dlmsoper.GetClassDLMS.classActivityCalendar.ActivePassiveCalendarTime = activepassivecalendartime;
                return dlmsoper.GetClassDLMS.classActivityCalendar.GetXML_SetWithList(xmldoc);
            }
            return null;
        }

        public bool ReadActivePassiveTariffTime(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                // Reads attribute 10. On success the stored time is replaced with the object the
                // calendar class holds; on failure the stored time is left as it was.
                dlmsoper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                dlmsoper.GetClassDLMS.classActivityCalendar.AttributeID = 10;
                if (dlmsoper.GetClassDLMS.classActivityCalendar.Get())
                {
                    activepassivecalendartime = dlmsoper.GetClassDLMS.classActivityCalendar.ActivePassiveCalendarTime;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// 使能——激活费率
        /// </summary>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public bool ActivatePassiveCalendar(DLMSOperator dlmsoper)
        {
            // Only the OBIS code is set before the activation call; no attribute ID is assigned
            // here.
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                if (dlmsoper.GetClassDLMS.classActivityCalendar.ActivatePassiveCalendar())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Status output goes through the meter; with no meter the message is silently dropped.
        /// </summary>
        private void ShowStatusText(string p)
        {
            if (meter != null)
            {

                meter.ShowStatusText(p);
            }
        }
        /// <summary>
        /// Same as above, but the message also carries its state, such as en_error.
        /// </summary>
        private void ShowStatusText(string p, en_state state)
        {
            if (meter != null)
            {

                meter.ShowStatusText(p, state);
            }
        }

        /// <summary>
        /// Loads holiday data from a file; false when there is no holiday object.
        /// </summary>
        public bool ImportHoliday(string filename)
        {
            if (holiday != null)
            {
                return holiday.ImportXML(filename);
            }
            return false;
        }
        /// <summary>
        /// Loads the passive tariff from a file. The calendar's own ImportXML does not take this
        /// route.
        /// </summary>
        public bool ImportPassiveTariff(string filename)
        {
            if (passivetariff != null)
            {
                return passivetariff.ImportXML(filename);
            }
            return false;
        }

        /// <summary>
        /// Returns 0xFF when there is no passive tariff; otherwise the ID comes from the passive
        /// tariff's GetDayID.
        /// </summary>
        public byte GetPassiveDayID()
        {
            if (passivetariff != null)
            {
                return passivetariff.GetDayID();
            }
            return 0xFF;
        }

        public void AddPassiveDayProfile(DayProfile dayprofile)
        {
            if (passivetariff != null)
            {
                passivetariff.AddDayProfile(dayprofile);
            }
        }
        public bool PassiveIsUseDayID(DayProfile dayprofile)
        {
            if (passivetariff != null)
            {
                return passivetariff.IsUseDayID(dayprofile);
            }
            return false;
        }
        /// <summary>
        /// Checks by the day profile's Id, whereas the passive check passes the whole profile.
        /// </summary>
        public bool HolidayIsUseDayID(DayProfile dayprofile)
        {
            if (holiday != null)
            {
                return holiday.IsUseDayID(dayprofile.Id);
            }
            return false;
        }
        public void RemovePassiveDayProfile(DayProfile dayprofile)
        {
            if (passivetariff != null)
            {
                passivetariff.RemoveDayProfile(dayprofile);
            }
        }

        /// <summary>
        /// Returns the passive tariff's DayList, or null when there is no passive tariff.
        /// </summary>
        public List<DayProfile> GetPassiveDayList()
        {
            if (passivetariff != null)
            {
                return passivetariff.DayList;
            }
            return null;
        }

        public bool IsPassiveUseWeekName(string weekname)
        {
            if (passivetariff != null)
            {
                return passivetariff.IsUseWeekName(weekname);
            }
            return false;
        }

        public void AddPassiveWeekProfile(WeekProfile week)
        {
            if (passivetariff != null)
            {
                passivetariff.AddWeekProfile(week);
            }
        }

        public List<WeekProfile> GetPassiveWeekList()
        {
            if (passivetariff != null)
            {
                return passivetariff.WeekList;
            }
            return null;
        }

        public int IndexOfPassiveWeekList(WeekProfile week)
        {
            if (passivetariff != null)
            {
                return passivetariff.IndexOfWeekList(week);
            }
            return -1;
        }

        /// <summary>
        /// The index overload passes the position along to the passive tariff, so the tariff can
        /// check the name against the other entries while editing one.
        /// </summary>
        public bool IsPassiveUseWeekName(string weekname, int index)
        {
            if (passivetariff != null)
            {
                return passivetariff.IsUseWeekName(weekname, index);
            }
            return false;
        }
        public void SetPassiveWeekItem(int index, WeekProfile week)
        {
            if (passivetariff != null)
            {
                passivetariff.SetWeekItem(index,week);
            }
        }

        public bool PassiveSeasonUseWeekName(string weekname)
        {
            if (passivetariff != null)
            {
                return passivetariff.SeasonUseWeekName(weekname);
            }
            return false;
        }

        public void RemovePassiveWeekProfile(WeekProfile week)
        {
            if (passivetariff != null)
            {
                passivetariff.RemoveWeekProfile(week);
            }
        }

        public bool PassiveSeasonNameExist(string seasonname)
        {
            if (passivetariff != null)
            {
                return passivetariff.SeasonNameExist(seasonname);
            }
            return false;
        }
        public void AddPassiveSeasonProfile(SeasonProfile season)
        {
            if (passivetariff != null)
            {
                passivetariff.AddSeasonProfile(season);
            }
        }

        public int IndexOfPassiveSeasonList(SeasonProfile season)
        {
            if (passivetariff != null)
            {
                return passivetariff.IndexOfSeasonList(season);
            }
            return -1;
        }

        /// <summary>
        /// Index-aware variant of the season-name check, forwarded unchanged to the passive tariff.
        /// </summary>
        public bool PassiveSeasonNameExist(int index,string seasonname)
        {
            if (passivetariff != null)
            {
                return passivetariff.SeasonNameExist(index,seasonname);
            }
            return false;
        }
        public void SetPassiveSeasonItem(int index, SeasonProfile season)
        {
            if (passivetariff != null)
            {
                passivetariff.SetSeasonItem(index, season);
            }
        }
        public void RemovePassiveSeasonProfile(SeasonProfile season)
        {
            if (passivetariff != null)
            {
                passivetariff.RemoveSeasonProfile(season);
            }
        }

        /// <summary>
        /// Both this and IsPassiveSeasonFormFirst only inspect the passive tariff and return false
        /// without one.
        /// </summary>
        public bool IsExistZeroDayID()
        {
            if (passivetariff != null)
            {
                return passivetariff.IsExistZeroDayID();
            }
            return false;
        }

        public bool IsPassiveSeasonFormFirst()
        {
            if (passivetariff != null)
            {
                return passivetariff.IsSeasonFromFirst();
            }
            return false;
        }

        /// <summary>
        /// Day tables arrive as DayProfileEx wrappers and are unwrapped in order; week and season
        /// tables are assigned as they come. The activation time is copied even when both tariffs
        /// are null.
        /// </summary>
        public void CopyFromHHU(MeterActivityCalendar meterActivityCalendar)
        {
            if (activetariff != null)
            {
                activetariff.DayList = ConverToDayList(meterActivityCalendar.activeDayProfileTable);
                activetariff.WeekList = meterActivityCalendar.activeWeekProfileTable;
                activetariff.SeasonList = meterActivityCalendar.activeSeasonProfileTable;
            }
            if (passivetariff != null)
            {
                passivetariff.DayList = ConverToDayList(meterActivityCalendar.passiveDayProfileTable);
                passivetariff.WeekList = meterActivityCalendar.passiveWeekProfileTable;
                passivetariff.SeasonList = meterActivityCalendar.passiveSeasonProfileTable;
            }
            activepassivecalendartime = meterActivityCalendar.activePassiveCalendarTime;
        }

        /// <summary>
        /// One DayProfile per wrapper, in the same order; an empty list gives an empty list.
        /// </summary>
        private List<DayProfile> ConverToDayList(List<DayProfileEx> list)
        {
            List<DayProfile> _listdayp = new List<DayProfile>();
            foreach (DayProfileEx oData in list)
            {
                _listdayp.Add(oData.dayProfile);
            }
            return _listdayp;
        }
        /// <summary>
        /// A null target is ignored. Otherwise each present tariff's tables are written into the
        /// target, day profiles wrapped in new DayProfileEx objects, and the activation time
        /// always.
        /// </summary>
        public void CopyToHHU(MeterActivityCalendar meterActivityCalendar)
        {
            if (meterActivityCalendar == null)
            {
                return;
            }
            if (activetariff != null)
            {
                meterActivityCalendar.activeDayProfileTable = ConverToDayExList(activetariff.DayList);
                meterActivityCalendar.activeWeekProfileTable = activetariff.WeekList;
                meterActivityCalendar.activeSeasonProfileTable = activetariff.SeasonList;
            }
            if (passivetariff != null)
            {
                meterActivityCalendar.passiveDayProfileTable = ConverToDayExList(passivetariff.DayList);
                meterActivityCalendar.passiveWeekProfileTable = passivetariff.WeekList;
                meterActivityCalendar.passiveSeasonProfileTable = passivetariff.SeasonList;
            }
            meterActivityCalendar.activePassiveCalendarTime = activepassivecalendartime;
        }

        /// <summary>
        /// Wraps each DayProfile in a new DayProfileEx, preserving order.
        /// </summary>
        private List<DayProfileEx> ConverToDayExList(List<DayProfile> list)
        {
            List<DayProfileEx> _listdayp = new List<DayProfileEx>();
            foreach (DayProfile oData in list)
            {
                DayProfileEx _endayp = new DayProfileEx();
                _endayp.dayProfile = oData;
                _listdayp.Add(_endayp);
            }
            return _listdayp;
        }

        public List<DayProfile> GetActiveDayList()
        {
            if (activetariff != null)
            {
                return activetariff.DayList;
            }
            return null;
        }
        /// <summary>
        /// The overload with a SpecialDay passes that entry along with the ID to the holiday's
        /// DayIDExist; the other passes the ID alone.
        /// </summary>
        public bool HolidayDayIDExist(byte dayid, SpecialDay specday)
        {
            if (holiday != null)
            {
                return holiday.DayIDExist(dayid, specday);
            }
            return false;
        }
        public bool HolidayDayIDExist(byte dayid)
        {
            if (holiday != null)
            {
                return holiday.DayIDExist(dayid);
            }
            return false;
        }

        /// <summary>
        /// Both name helpers return an empty string when there is no passive tariff.
        /// </summary>
        public string GetPassiveWeekName()
        {
            if (passivetariff != null)
            {
                return passivetariff.GetWeekName();
            }
            return string.Empty;
        }
        public string GetPassiveSeasonName()
        {
            if (passivetariff != null)
            {
                return passivetariff.GetSeasonName();
            }
            return string.Empty;
        }

        /// <summary>
        /// Returns 0xFF as a UInt16 when there is no holiday table.
        /// </summary>
        public UInt16 GetHolidayIndex()
        {
            if (holiday != null)
            {
                return holiday.GetHolidayIndex();
            }
            return 0xFF;
        }

        /// <summary>
        /// 拷贝节假日文件到Meter房产功能
        /// </summary>
        /// <param name="meterSpecialDaysTable"></param>
        public void CopyHolidayToHHU(MeterSpecialDaysTable meterSpecialDaysTable)
        {
            // Hands the holiday's entry list to the table; nothing happens if either object is
            // missing.
            if (meterSpecialDaysTable != null)
            {
                if (holiday != null)
                {
                    meterSpecialDaysTable.specialDays = holiday.spec_day_entry;
                }
            }
        }

        public void CopyHolidayFromHHU(MeterSpecialDaysTable meterSpecialDaysTable)
        {
            // Replaces the holiday's entry list with the table's list; skipped if either side is
            // null.
            if (meterSpecialDaysTable != null)
            {
                if (holiday !=null)
                {
                    holiday.spec_day_entry = meterSpecialDaysTable.specialDays;
                }
            }
        }

        internal bool IsExistZeroHolidayIndex()
        {
            if (holiday != null)
            {
                return holiday.IsExistZeroIndex();
            }
            return false;
        }

        /// <summary>
        /// Passes false as the third argument to the holiday's three-argument HolidayHasExist.
        /// </summary>
        internal bool HolidayHasExist(CustDateTime _dt, SpecialDay specday)
        {
            if (holiday!=null)
            {
                return holiday.HolidayHasExist(_dt,specday,false);
            }
            return false;
        }

        internal bool HolidayHasExist(CustDateTime _dt)
        {
            if (holiday != null)
            {
                return holiday.HolidayHasExist(_dt);
            }
            return false;
        }

        /// <summary>
        /// Local-only replacement of the entry at index, with no DLMS operator involved.
        /// </summary>
        internal void SetHolidayItem(int i, SpecialDay specday)
        {
            if (holiday != null)
            {
                holiday.SetHolidayItem(i, specday);
            }
        }

        internal void Copy(ActiveCalendar activeCalendar)
        {
            if (activeCalendar != null)
            {
                passivetariff.Copy(activeCalendar.passivetariff);
            }
        }

        internal void CopyPassiveTariff(ActiveCalendar activeCalendar)
        {
            if (activeCalendar != null)
            {
                passivetariff.Copy(activeCalendar.passivetariff);
            }
        }

        /// <summary>
        /// Copies only the two default tariff bytes; a null source leaves them unchanged.
        /// </summary>
        internal void CopyDefaultTariff(ActiveCalendar activeCalendar)
        {
            if (activeCalendar != null)
            {
                defaultTariffEnergy = activeCalendar.DefaultTariffEnergy;
                defaultTariffDemand = activeCalendar.DefaultTariffDemand;
            }
        }

        /// <summary>
        /// Takes over the other calendar's activation time object as this calendar's activation
        /// time.
        /// </summary>
        internal void CopyTariffSwitchTime(ActiveCalendar activeCalendar)
        {
            if (activeCalendar != null)
            {
                activepassivecalendartime = activeCalendar.ActivatePassiveTime;
            }
        }

        /// <summary>
        /// Copies holidays only when both the source and this calendar's holiday exist.
        /// </summary>
        internal void CopyHoliday(ActiveCalendar activeCalendar)
        {
            if (activeCalendar != null)
            {
                if (holiday != null)
                {
                    holiday.Copy(activeCalendar.Holiday);
                }
            }
        }
        /// <summary>
        /// 实现IComparable接口
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override int CompareTo(object obj)
        {
            // Any argument that is not an ActiveCalendar yields 1. A calendar with no active
            // tariff yields -1. Otherwise the result comes from the active tariff's CompareTo.
            if (obj != null && obj is ActiveCalendar)
            {
                ActiveCalendar ac = (ActiveCalendar)obj;
                if (activetariff != null)
                {
                    return activetariff.CompareTo(ac.PassiveTariff);
                }
                else
                {
                    return -1;
                }
            }
            return 1;
        }
    }
}
