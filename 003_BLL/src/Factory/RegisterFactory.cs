/*
 * Wraps the library's register object (classRegister) for ObjectData callers, and RegisterFactory
 * creates the wrapper. Only attributes 2 and 3 can be read; others give null. An attribute-2 read
 * fetches attribute 3 next on the same OBIS code and turns the raw value into value × 10^scaler,
 * followed by a space and the units. One fixed OBIS code is exempt and is returned raw. Writes
 * always target attribute 2.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Melsazo.DLMS;

namespace BLL.Factory
{
    class RegisterClass : ObjectData
    {
        private static object obj = new object();
        private ClassDLMS _dlms;
        private StringBuilder sb = new StringBuilder();
        public RegisterClass(ClassDLMS dlms)
        {
            this._dlms = dlms;
        }

        public override string Get(string obis, byte attrid)
        {
            // Reading attribute 3 returns Convert.ToString of Value after that exchange.
            if (attrid == 2 || attrid == 3)
            {
                if (sb.Length > 0)
                    sb.Remove(0, sb.Length);
                _dlms.classRegister.OBISCode = obis;
                _dlms.classRegister.AttributeID = attrid;
                if (_dlms.classRegister.Get())
                {
                    string tep = Convert.ToString(_dlms.classRegister.Value);
                    if (attrid == 2 && obis !="0000000102FF")
                    {
                        _dlms.classRegister.OBISCode = obis;
                        _dlms.classRegister.AttributeID = 3;
                        if (_dlms.classRegister.Get())
                        {
                            tep = Convert.ToString(Convert.ToDouble(tep) * Math.Pow(10, Convert.ToDouble(_dlms.classRegister.Scaler))) + " " + _dlms.classRegister.Units;
                        }
                    }
                    sb.Append(tep);
                    return sb.ToString();
                }
                else
                    return null;
            }
            else
                return null;
        }

        /// <summary>
        /// Same reads as the two-argument Get, with success reported through rlt; unsupported
        /// attributes return null with rlt false.
        /// </summary>
        public override string Get(string obis, byte attrid, ref bool rlt)
        {
            rlt = false;
            if (attrid == 2 || attrid == 3)
            {
                if (sb.Length > 0)
                    sb.Remove(0, sb.Length);
                _dlms.classRegister.OBISCode = obis;
                _dlms.classRegister.AttributeID = attrid;
                if (_dlms.classRegister.Get())
                {
                    string tep = Convert.ToString(_dlms.classRegister.Value);
                    if (attrid == 2 && obis != "0000000102FF")
                    {
                        _dlms.classRegister.OBISCode = obis;
                        _dlms.classRegister.AttributeID = 3;
                        if (_dlms.classRegister.Get())
                        {
                            // An attribute-2 read sets rlt only after a successful scaler read. An
                            // attribute-3 read, or the excluded OBIS code, sets rlt once the
                            // value is read.
                            rlt = true;
                            tep = Convert.ToString(Convert.ToDouble(tep) * Math.Pow(10, Convert.ToDouble(_dlms.classRegister.Scaler))) + " " + _dlms.classRegister.Units;
                        }
                    }
                    else
                        rlt = true;
                    sb.Append(tep);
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
        /// The value always goes to attribute 2 whatever attrid is, and any exception returns
        /// false.
        /// </summary>
        public override bool Set(string obis, object value, byte attrid)
        {
            try
            {
                _dlms.classRegister.OBISCode = obis;
                _dlms.classRegister.AttributeID = 2;
                _dlms.classRegister.Value = value;
                return _dlms.classRegister.Set();
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Same as the plain Set, but dataType is passed on to classRegister.Set.
        /// </summary>
        public override bool Set(string obis, object value, byte attrid, Melsazo.DLMS.RegisterType dataType)
        {
            try
            {
                _dlms.classRegister.OBISCode = obis;
                _dlms.classRegister.AttributeID = 2;
                _dlms.classRegister.Value = value;
                return _dlms.classRegister.Set(dataType);
            }
            catch (Exception ex)
            {
                return false;
            }
        }
    }
    class RegisterFactory : ObjectFactory
    {
        public override ObjectData ObjectCreate(ClassDLMS dlms)
        {
            return new RegisterClass(dlms);
        }
    }
}
