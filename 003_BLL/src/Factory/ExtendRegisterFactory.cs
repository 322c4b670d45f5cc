/*
 * Wraps the library's extended register object (classExtendRegister) for ObjectData callers, and
 * ExtendRegisterFactory creates the wrapper. Reads accept only attributes 2, 3 and 5; any other
 * attribute returns null. Reading attribute 2 takes two exchanges: first the raw value, then
 * attribute 3 on the same OBIS code for the scaler and units. The value is scaled by ten to the
 * power of the scaler. Writes handle attributes 2 and 5, and a typed write always targets
 * attribute 2.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Melsazo.DLMS;

namespace BLL.Factory
{
    class ExtendRegisterClass : ObjectData
    {
        private static object obj = new object();
        private ClassDLMS _dlms;
        /// <summary>
        /// Cleared at the start of each supported read and reused; ToString copies its content out,
        /// so strings already returned are not changed by later reads.
        /// </summary>
        private StringBuilder sb;
        public ExtendRegisterClass(ClassDLMS dlms)
        {
            this._dlms = dlms;
            sb = new StringBuilder();
        }

        /// <summary>
        /// Attribute 3 yields only the units text. Attribute 5 yields the capture time as
        /// year/month/day hour:minute:second with no zero padding.
        /// </summary>
        public override string Get(string obis, byte attrid)
        {
            if (attrid == 2 || attrid == 3 || attrid == 5)
            {
                if (sb.Length > 0)
                    sb.Remove(0, sb.Length);
                _dlms.classExtendRegister.OBISCode = obis;
                _dlms.classExtendRegister.AttributeID = attrid;
                if (_dlms.classExtendRegister.Get())
                {
                    if (attrid == 2)
                    {
                        // The raw value is saved as text before the second exchange reuses
                        // classExtendRegister.
                        string tep = Convert.ToString(_dlms.classExtendRegister.Value);
                        _dlms.classExtendRegister.OBISCode = obis;
                        _dlms.classExtendRegister.AttributeID = 3;
                        if (_dlms.classExtendRegister.Get())
                        {
                            tep = Convert.ToString(Convert.ToDouble(tep) * Math.Pow(10, Convert.ToDouble(_dlms.classExtendRegister.Scaler))) + _dlms.classExtendRegister.Units;
                        }
                        sb.Append(tep);
                    }
                    else if (attrid == 5)
                    {
                        sb.Append(_dlms.classExtendRegister.CaptureTime.Year);
                        sb.Append("/");
                        sb.Append(_dlms.classExtendRegister.CaptureTime.Month);
                        sb.Append("/");
                        sb.Append(_dlms.classExtendRegister.CaptureTime.Dayofmonth);
                        sb.Append(" ");
                        sb.Append(_dlms.classExtendRegister.CaptureTime.Hour);
                        sb.Append(":");
                        sb.Append(_dlms.classExtendRegister.CaptureTime.Minute);
                        sb.Append(":");
                        sb.Append(_dlms.classExtendRegister.CaptureTime.Seconds);
                    }
                    else if (attrid == 3)
                    {
                        sb.Append(_dlms.classExtendRegister.Units);
                    }
                    return sb.ToString();
                }
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Same reads as the two-argument Get. rlt becomes true once the first exchange succeeds,
        /// even if the scaler read then fails, and it stays false for unsupported attributes.
        /// </summary>
        public override string Get(string obis, byte attrid, ref bool rlt)
        {
            rlt = false;
            if (attrid == 2 || attrid == 3 || attrid == 5)
            {
                if (sb.Length > 0)
                    sb.Remove(0, sb.Length);
                _dlms.classExtendRegister.OBISCode = obis;
                _dlms.classExtendRegister.AttributeID = attrid;
                if (_dlms.classExtendRegister.Get())
                {
                    if (attrid == 2)
                    {
                        string tep = Convert.ToString(_dlms.classExtendRegister.Value);
                        _dlms.classExtendRegister.OBISCode = obis;
                        _dlms.classExtendRegister.AttributeID = 3;
                        if (_dlms.classExtendRegister.Get())
                        {
                            tep = Convert.ToString(Convert.ToDouble(tep) * Math.Pow(10, Convert.ToDouble(_dlms.classExtendRegister.Scaler))) + _dlms.classExtendRegister.Units;
                        }
                        sb.Append(tep);
                    }
                    else if (attrid == 5)
                    {
                        sb.Append(_dlms.classExtendRegister.CaptureTime.Year);
                        sb.Append("/");
                        sb.Append(_dlms.classExtendRegister.CaptureTime.Month);
                        sb.Append("/");
                        sb.Append(_dlms.classExtendRegister.CaptureTime.Dayofmonth);
                        sb.Append(" ");
                        sb.Append(_dlms.classExtendRegister.CaptureTime.Hour);
                        sb.Append(":");
                        sb.Append(_dlms.classExtendRegister.CaptureTime.Minute);
                        sb.Append(":");
                        sb.Append(_dlms.classExtendRegister.CaptureTime.Seconds);
                    }
                    else if (attrid == 3)
                    {
                        sb.Append(_dlms.classExtendRegister.Units);
                    }
                    rlt = true;
                    return sb.ToString();
                }
                else
                {
                    rlt = false;
                    return null;
                }
            }
            else
                return null;
        }

        /// <summary>
        /// attrid picks what is written: 2 sends value as Value, and 5 casts it to CustomDateTime
        /// for CaptureTime. For other numbers no property is assigned before Set. Any exception,
        /// such as a failed cast, returns false.
        /// </summary>
        public override bool Set(string obis, object value, byte attrid)
        {
            try
            {
                _dlms.classExtendRegister.OBISCode = obis;
                _dlms.classExtendRegister.AttributeID = attrid;
                if (attrid == 2)
                    _dlms.classExtendRegister.Value = value;
                if (attrid == 5)
                    _dlms.classExtendRegister.CaptureTime = (Melsazo.DLMS.CustomDateTime)value;
                return _dlms.classExtendRegister.Set();
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Always writes attribute 2, handing dataType to the library's typed Set.
        /// </summary>
        public override bool Set(string obis, object value, byte attrid, RegisterType dataType)
        {
            try
            {
                _dlms.classExtendRegister.OBISCode = obis;
                _dlms.classExtendRegister.AttributeID = 2;
                _dlms.classExtendRegister.Value = value;
                return _dlms.classExtendRegister.Set(dataType);
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
    class ExtendRegisterFactory : ObjectFactory
    {
        public override ObjectData ObjectCreate(ClassDLMS dlms)
        {
            return new ExtendRegisterClass(dlms);
        }
    }
}
