/*
 * Wraps the library's Data object (classData) for ObjectData callers, and DataFactory creates the
 * wrapper. Reads set OBISCode and AttributeID on the shared classData, call Get, then turn the
 * result into text with Convert.ToString. Writes always target attribute 2 and hand the boxed
 * value over unchanged.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Melsazo.DLMS;

namespace BLL.Factory
{
    public class DataFactory : ObjectFactory
    {
        public override ObjectData ObjectCreate(ClassDLMS dlms)
        {
            return new DataClass(dlms);
        }
    }
    class DataClass : ObjectData
    {
        private static object obj = new object();
        private ClassDLMS _dlms;

        private StringBuilder sb = new StringBuilder();

        public DataClass(ClassDLMS dlms)
        {
            this._dlms = dlms;
        }

        /// <summary>
        /// Returns Value as text for any attrid, or null when the exchange fails.
        /// </summary>
        public override string Get(string obis, byte attrid)
        {
            if (sb.Length > 0)
                sb.Remove(0, sb.Length);

            _dlms.classData.OBISCode = obis;
            _dlms.classData.AttributeID = attrid;
            if (_dlms.classData.Get())
            {
                sb.Append(Convert.ToString(_dlms.classData.Value));
                return sb.ToString();
            }
            else
                return null;
        }

        public override string Get(string obis, byte attrid, ref bool rlt)
        {
            rlt = false;
            if (sb.Length > 0)
                sb.Remove(0, sb.Length);

            _dlms.classData.OBISCode = obis;
            _dlms.classData.AttributeID = attrid;
            if (_dlms.classData.Get())
            {
                rlt = true;
                // Attribute 1 is the logical name, held in LogicName rather than Value; every
                // other attribute is read from Value.
                if (attrid == 1)
                {
                    sb.Append(Convert.ToString(_dlms.classData.LogicName));
                    return sb.ToString();
                }
                else
                {
                    sb.Append(Convert.ToString(_dlms.classData.Value));
                    return sb.ToString();
                }
            }
            else
            {
                rlt = false;
                return null;
            }
        }

        /// <summary>
        /// The value always goes to attribute 2 whatever attrid is, and any exception from the
        /// library returns false.
        /// </summary>
        public override bool Set(string obis, object value, byte attrid)
        {
            try
            {
                _dlms.classData.OBISCode = obis;
                _dlms.classData.AttributeID = 2;
                _dlms.classData.Value = value;
                return _dlms.classData.Set();
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same as the plain Set, but dataType is passed on to classData.Set.
        /// </summary>
        public override bool Set(string obis, object value, byte attrid, RegisterType dataType)
        {
            try
            {
                _dlms.classData.OBISCode = obis;
                _dlms.classData.AttributeID = 2;
                _dlms.classData.Value = value;
                return _dlms.classData.Set(dataType);
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
}
