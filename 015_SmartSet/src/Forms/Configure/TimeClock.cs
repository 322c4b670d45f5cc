using System;
using System.IO;
using System.Xml.Serialization;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The meter's clock object (interface class 8, 0.0.1.0.0.255): date and time, time zone,
    /// daylight saving, and the clock time shift limit (1.0.0.9.11.255, class 3). The calendar
    /// (Gregorian or Persian) is the meter record's own setting, kept in MeterClass.calendar.
    /// Each Fill/Read/Set returns false when the meter refuses, with the reason in
    /// ClassDLMS.ErrorMessage, and leaves the fields as they were.
    /// </summary>
    [Serializable]
    public class TimeClock : BaseClass
    {
        [NonSerialized]
        private MeterClass meter;
        public CustomDateTime meterdatetime = CustomDateTime.Zero;
        public int timezone;
        public int calendar = Global.calendar;
        public int deviation;
        public CustomDateTime daylightbegin = CustomDateTime.Zero;
        public CustomDateTime daylightend = CustomDateTime.Zero;
        public bool daylightenable;
        public byte? SyncLimit;
        public byte StatusCode;
        public string SyncLimitObis = "010000090BFF";
        // When set, a write of the date-time (attribute 2) or daylight begin/end (5, 6) sends
        // these deviation, clock-status and hundredths values instead of the ones in the value,
        // and the weekday worked out from the date.
        public bool Attr2_IsFixSetDeviation;
        public bool Attr2_IsFixSetStatus;
        public string Attr2_FixSetDeviationVal = "8000";
        public string Attr2_FixSetStatusVal = "FF";
        public bool Attr2_IsFixSetWeek;
        public bool Attr5_IsFixSetDeviation;
        public bool Attr5_IsFixSetStatus;
        public string Attr5_FixSetDeviationVal = "8000";
        public string Attr5_FixSetStatusVal = "FF";
        public bool Attr5_IsFixSetWeek;
        public string Attr5_FixSetHundredsecondsVal;
        public bool Attr6_IsFixSetDeviation;
        public bool Attr6_IsFixSetStatus;
        public string Attr6_FixSetDeviationVal = "8000";
        public string Attr6_FixSetStatusVal = "FF";
        public bool Attr6_IsFixSetWeek;
        public string Attr6_FixSetHundredsecondsVal;

        public TimeClock()
        {
            oBis = "0000010000FF";
        }

        public TimeClock(MeterClass _meter) : this()
        {
            meter = _meter;
            if (meter != null)
                calendar = meter.calendar;
        }

        private BLL.ClassClock Clock(DLMSOperator dlmsOper, byte attr)
        {
            BLL.ClassClock clock = dlmsOper.GetClassDLMS.classClock;
            clock.OBISCode = oBis;
            clock.AttributeID = attr;
            return clock;
        }

        private bool Get(DLMSOperator dlmsOper, byte attr)
        {
            return dlmsOper != null && Clock(dlmsOper, attr).Get();
        }

        public bool FillLogicalName(DLMSOperator dlmsOper)
        {
            if (!Get(dlmsOper, 1)) return false;
            LogicalName = dlmsOper.GetClassDLMS.classClock.LogicName;
            return true;
        }

        public bool FillDateTime(DLMSOperator dlmsOper)
        {
            if (!Get(dlmsOper, 2)) return false;
            meterdatetime = dlmsOper.GetClassDLMS.classClock.RealTimeClock;
            return true;
        }

        public bool ReadTimeClock(DLMSOperator dlmsOper)
        {
            return FillDateTime(dlmsOper);
        }

        public bool FillTimeZone(DLMSOperator dlmsOper)
        {
            if (!Get(dlmsOper, 3)) return false;
            timezone = (int)dlmsOper.GetClassDLMS.classClock.TimeZone;
            return true;
        }

        public bool ReadStatus(DLMSOperator dlmsOper)
        {
            if (!Get(dlmsOper, 4)) return false;
            StatusCode = dlmsOper.GetClassDLMS.classClock.StatusCode;
            meterdatetime.ClockStatus_Or = StatusCode.ToString("X2");
            return true;
        }

        public bool FillDayLightBegin(DLMSOperator dlmsOper)
        {
            if (!Get(dlmsOper, 5)) return false;
            daylightbegin = dlmsOper.GetClassDLMS.classClock.DaylightBegin;
            return true;
        }

        public bool FillDayLightEnd(DLMSOperator dlmsOper)
        {
            if (!Get(dlmsOper, 6)) return false;
            daylightend = dlmsOper.GetClassDLMS.classClock.DaylightEnd;
            return true;
        }

        public bool FillDeviation(DLMSOperator dlmsOper)
        {
            if (!Get(dlmsOper, 7)) return false;
            deviation = (int)dlmsOper.GetClassDLMS.classClock.DaylightDeviation;
            return true;
        }

        public bool FillDayLightEnable(DLMSOperator dlmsOper)
        {
            if (!Get(dlmsOper, 8)) return false;
            daylightenable = dlmsOper.GetClassDLMS.classClock.DaylightEnable;
            return true;
        }

        public bool ReadDayLightSaving(DLMSOperator dlmsOper)
        {
            return FillDayLightEnable(dlmsOper) && FillDayLightBegin(dlmsOper)
                && FillDayLightEnd(dlmsOper) && FillDeviation(dlmsOper);
        }

        public bool FillCalendar(DLMSOperator dlmsOper)
        {
            if (meter == null) return false;
            calendar = meter.calendar;
            return true;
        }

        public bool SetCalendar(DLMSOperator dlmsOper)
        {
            if (meter == null) return false;
            meter.calendar = calendar;
            return true;
        }

        public bool SetDateTime(DLMSOperator dlmsOper, CustomDateTime dt)
        {
            if (dlmsOper == null) return false;
            BLL.ClassClock clock = Clock(dlmsOper, 2);
            FixDateTime(ref dt, Attr2_IsFixSetDeviation, Attr2_FixSetDeviationVal, Attr2_IsFixSetStatus, Attr2_FixSetStatusVal, Attr2_IsFixSetWeek, null);
            clock.RealTimeClock = dt;
            if (!clock.Set()) return false;
            meterdatetime = dt;
            return true;
        }

        private static void FixDateTime(ref CustomDateTime value, bool isFixDeviation, string deviation, bool isFixStatus, string status, bool isFixWeek, string hundredths)
        {
            if (isFixDeviation && !string.IsNullOrEmpty(deviation))
                value.Deviation = deviation;
            if (isFixStatus && !string.IsNullOrEmpty(status))
                value.ClockStatus = status;
            if (!string.IsNullOrEmpty(hundredths))
                value.Hundredseconds = hundredths;
            if (isFixWeek)
            {
                if (value.Year == "FFFF" || value.Month == "FF" || value.Dayofmonth == "FF")
                {
                    value.Dayofweek = "FF";
                }
                else
                {
                    DateTime date = new DateTime(Convert.ToInt32(value.Year), Convert.ToInt32(value.Month), Convert.ToInt32(value.Dayofmonth));
                    value.Dayofweek = ((byte)Global.GetDayOfWeekByDlms(date.DayOfWeek)).ToString("X2");
                }
            }
        }

        public bool SetTimeZone(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null) return false;
            BLL.ClassClock clock = Clock(dlmsOper, 3);
            clock.TimeZone = timezone;
            return clock.Set();
        }

        public bool SetDayLightBegin(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null) return false;
            BLL.ClassClock clock = Clock(dlmsOper, 5);
            CustomDateTime begin = daylightbegin;
            FixDateTime(ref begin, Attr5_IsFixSetDeviation, Attr5_FixSetDeviationVal, Attr5_IsFixSetStatus, Attr5_FixSetStatusVal, Attr5_IsFixSetWeek, Attr5_FixSetHundredsecondsVal);
            clock.DaylightBegin = begin;
            return clock.Set();
        }

        public bool SetDayLightEnd(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null) return false;
            BLL.ClassClock clock = Clock(dlmsOper, 6);
            CustomDateTime end = daylightend;
            FixDateTime(ref end, Attr6_IsFixSetDeviation, Attr6_FixSetDeviationVal, Attr6_IsFixSetStatus, Attr6_FixSetStatusVal, Attr6_IsFixSetWeek, Attr6_FixSetHundredsecondsVal);
            clock.DaylightEnd = end;
            return clock.Set();
        }

        public bool SetDeviation(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null) return false;
            BLL.ClassClock clock = Clock(dlmsOper, 7);
            clock.DaylightDeviation = deviation;
            return clock.Set();
        }

        public bool SetDayLightEnable(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null) return false;
            BLL.ClassClock clock = Clock(dlmsOper, 8);
            clock.DaylightEnable = daylightenable;
            return clock.Set();
        }

        public bool SetDayLightSaving(DLMSOperator dlmsOper)
        {
            return SetDayLightEnable(dlmsOper) && SetDayLightBegin(dlmsOper)
                && SetDayLightEnd(dlmsOper) && SetDeviation(dlmsOper);
        }

        public bool ReadSyncLimit(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null) return false;
            BLL.ClassRegister reg = dlmsOper.GetClassDLMS.classRegister;
            reg.OBISCode = SyncLimitObis;
            reg.AttributeID = 2;
            if (!reg.Get()) return false;
            SyncLimit = Convert.ToByte(reg.Value);
            return true;
        }

        public bool SetSyncLimit(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null || SyncLimit == null) return false;
            BLL.ClassRegister reg = dlmsOper.GetClassDLMS.classRegister;
            reg.OBISCode = SyncLimitObis;
            reg.AttributeID = 2;
            reg.Value = SyncLimit.Value;
            return reg.Set();
        }

        public bool AdjustToPresetTime(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null) return false;
            BLL.ClassClock clock = dlmsOper.GetClassDLMS.classClock;
            clock.OBISCode = oBis;
            return clock.AdjustToPresetTime();
        }

        public bool PresetAdjustingTime(DLMSOperator dlmsOper, CustomDateTime[] data)
        {
            if (dlmsOper == null) return false;
            BLL.ClassClock clock = dlmsOper.GetClassDLMS.classClock;
            clock.OBISCode = oBis;
            return clock.PresetAdjustingTime(data);
        }

        public void CopyCalendar(TimeClock src) { calendar = src.calendar; }
        public void CopyTimeZone(TimeClock src) { timezone = src.timezone; }
        public void CopySyncLimit(TimeClock src) { SyncLimit = src.SyncLimit; }
        public void CopyDayLightSaving(TimeClock src)
        {
            daylightenable = src.daylightenable;
            daylightbegin = src.daylightbegin;
            daylightend = src.daylightend;
            deviation = src.deviation;
        }

        public int CompareCalendar(TimeClock other) { return calendar.CompareTo(other.calendar); }
        public int CompareTimeZone(TimeClock other) { return timezone.CompareTo(other.timezone); }
        public int CompareSyncLimit(TimeClock other) { return Nullable.Compare(SyncLimit, other.SyncLimit); }
        public int CompareDayLightSaving(TimeClock other)
        {
            if (daylightenable != other.daylightenable) return daylightenable ? 1 : -1;
            if (daylightbegin != other.daylightbegin || daylightend != other.daylightend)
                return string.CompareOrdinal(daylightbegin.ToString() + daylightend.ToString(),
                    other.daylightbegin.ToString() + other.daylightend.ToString());
            return deviation.CompareTo(other.deviation);
        }

        public override int CompareTo(object obj)
        {
            TimeClock other = obj as TimeClock;
            if (other == null) return 1;
            int i = CompareCalendar(other);
            if (i == 0) i = CompareTimeZone(other);
            if (i == 0) i = CompareSyncLimit(other);
            if (i == 0) i = CompareDayLightSaving(other);
            return i;
        }

        public override bool ExportXML(string filename)
        {
            using (StreamWriter sw = new StreamWriter(filename))
                new XmlSerializer(typeof(TimeClock)).Serialize(sw, this);
            return true;
        }

        public override bool ImportXML(string filename)
        {
            TimeClock tc;
            using (StreamReader sr = new StreamReader(filename))
                tc = (TimeClock)new XmlSerializer(typeof(TimeClock)).Deserialize(sr);
            CopyCalendar(tc);
            CopyTimeZone(tc);
            CopySyncLimit(tc);
            CopyDayLightSaving(tc);
            return true;
        }
    }
}
