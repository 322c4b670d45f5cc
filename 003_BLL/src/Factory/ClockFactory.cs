/*
 * Wraps the DLMS library's clock object so ObjectData callers can read and write clock attributes
 * by OBIS code and attribute number. Each call first points the shared classClock on the ClassDLMS
 * session at an OBIS code and attribute, then calls its Get or Set. Those two properties must be
 * set before every exchange. Reads turn the returned date-time into text, and writes cast the
 * boxed value to the type the chosen attribute needs. ClockFactory builds this wrapper.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Melsazo.DLMS;

namespace BLL.Factory
{
    class ClockClass : ObjectData
    {
        private static object obj = new object();
        private ClassDLMS _dlms;
        /// <summary>
        /// Reused by every read and cleared at the start of each Get, so text from an earlier read
        /// never leaks into the next string.
        /// </summary>
        private StringBuilder sb;

        public ClockClass(ClassDLMS dlms)
        {
            this._dlms = dlms;
            sb = new StringBuilder();
        }

        /// <summary>
        /// Attribute 2 (RealTimeClock) is read for any attrid and formatted as year-month-day
        /// hour:minute:second with no zero padding, so a minute of 7 is written as 7. Returns null
        /// when the exchange fails.
        /// </summary>
        public override string Get(string obis, byte attrid)
        {
            if (sb.Length > 0)
                sb.Remove(0, sb.Length);
            _dlms.classClock.OBISCode = obis;
            _dlms.classClock.AttributeID = 2;
            if (_dlms.classClock.Get())
            {
                sb.Append(_dlms.classClock.RealTimeClock.Year);
                sb.Append("-");
                sb.Append(_dlms.classClock.RealTimeClock.Month);
                sb.Append("-");
                sb.Append(_dlms.classClock.RealTimeClock.Dayofmonth);
                sb.Append(" ");
                sb.Append(_dlms.classClock.RealTimeClock.Hour);
                sb.Append(":");
                sb.Append(_dlms.classClock.RealTimeClock.Minute);
                sb.Append(":");
                sb.Append(_dlms.classClock.RealTimeClock.Seconds);
                return sb.ToString();
            }
            else
                return null;
        }

        /// <summary>
        /// Same read and format as the two-argument Get; rlt is true only when the exchange
        /// succeeds.
        /// </summary>
        public override string Get(string obis, byte attrid, ref bool rlt)
        { 
            rlt=false;
            if (sb.Length > 0)
                sb.Remove(0, sb.Length);
            _dlms.classClock.OBISCode = obis;
            _dlms.classClock.AttributeID = 2;
            if (_dlms.classClock.Get())
            {
                sb.Append(_dlms.classClock.RealTimeClock.Year);
                sb.Append("-");
                sb.Append(_dlms.classClock.RealTimeClock.Month);
                sb.Append("-");
                sb.Append(_dlms.classClock.RealTimeClock.Dayofmonth);
                sb.Append(" ");
                sb.Append(_dlms.classClock.RealTimeClock.Hour);
                sb.Append(":");
                sb.Append(_dlms.classClock.RealTimeClock.Minute);
                sb.Append(":");
                sb.Append(_dlms.classClock.RealTimeClock.Seconds);
                rlt = true;
                return sb.ToString();
            }
            else
            {
                rlt = false;
                return null;
            }
        }

        /// <summary>
        /// The target is the fixed OBIS code on the next line, not obis. attrid picks the property
        /// that receives value: 2, 5 and 6 need a CustomDateTime, 3 and 7 anything Convert.ToInt64
        /// accepts, and 8 a value Convert.ToBoolean accepts. Other numbers assign no property
        /// before Set.
        /// </summary>
        public override bool Set(string obis, object value, byte attrid)
        {
            try
            {
                _dlms.classClock.OBISCode = "0000010000FF";
                _dlms.classClock.AttributeID = attrid;
                if (attrid == 2)
                    _dlms.classClock.RealTimeClock = (CustomDateTime)value;
                if (attrid == 3)
                    _dlms.classClock.TimeZone = Convert.ToInt64(value);
                if (attrid == 5)
                    _dlms.classClock.DaylightBegin = (CustomDateTime)value;
                if (attrid == 6)
                    _dlms.classClock.DaylightEnd = (CustomDateTime)value;
                if (attrid == 7)
                    _dlms.classClock.DaylightDeviation = Convert.ToInt64(value);
                if (attrid == 8)
                    _dlms.classClock.DaylightEnable = Convert.ToBoolean(value);
                // Any exception from a cast, a conversion or the write itself is turned into false
                // by the catch.
                return _dlms.classClock.Set();
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// The typed overload reports false for the clock without any exchange.
        /// </summary>
        public override bool Set(string obis, object value, byte attrid, RegisterType dataType)
        {
            return false;
        }
    }
    class ClockFactory : ObjectFactory
    {
        public override ObjectData ObjectCreate(ClassDLMS dlms)
        { 
            return new ClockClass(dlms);
        }
    }
}
