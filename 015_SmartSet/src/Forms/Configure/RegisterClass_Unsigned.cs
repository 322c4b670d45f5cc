/*
 * Four Strategy subclasses that read and write attribute 2 of one DLMS object, named by its OBIS
 * code, through the DLMSOperator they are handed. Two work on a register object and two on a data
 * object; each also sets the data type used when writing and compares two values in its own way.
 * Every ReadItem and SetItem first loads the OBIS code and attribute id into the operator's shared
 * object and only then sends the request, so these properties must be set first. When the operator
 * is null, a read gives no value and a set gives false; Compare returns 1 whenever either value is
 * null.
 */
using System;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Reads and writes a register's value attribute, tags writes as Unsigned and compares values
    /// as bytes.
    /// </summary>
    public class Register_Unsigned : Strategy
    {

        public Register_Unsigned()
        {

        }
        #region 对基类虚函数的重写


        public override object ReadItem(string obis, DLMSOperator dlmsoper)
        {
            try
            {
                if (dlmsoper != null)
                {
                    // The register object belongs to the operator and is reused by every call, so
                    // the OBIS code and attribute from any earlier call are overwritten here
                    // before GetRequest uses them.
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = obis;
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = 2;

                    // On success the value is taken from the register's Value property; if
                    // GetRequest fails, null is returned, and ConfigureClass.ReadItem stores that
                    // null in objValue.
                    if (dlmsoper.GetClassDLMS._classDLMS.ClassRegister.GetRequest())
                    {
                        return dlmsoper.GetClassDLMS._classDLMS.ClassRegister.Value;
                    }
                    return null;
                }

                return null;
            }
            catch (System.Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// 用于写无符号数
        /// </summary>
        /// <param name="obis"></param>
        /// <param name="value"></param>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public override bool SetItem(string obis, object value, DLMSOperator dlmsoper)
        {
            try
            {
                if (dlmsoper != null)
                {
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = obis;
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = 2;
                    // Value and DataType are both set before SetRequest, which sends the value as
                    // Unsigned.
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.DataType = Melsazo.DLMS.RegisterType.Unsigned;
                    if (dlmsoper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                    {
                        return true;
                    }
                    // A refused set prints the operator's ResultMessage to the console and then
                    // returns false; it does not throw.
                    System.Console.WriteLine(dlmsoper.GetClassDLMS._classDLMS.ResultMessage);
                    return false;
                }
                return false;
            }
            catch (System.Exception error)
            {
                // Exceptions are printed to the console and turned into false, so the caller of
                // ConfigureClass.SetItem only sees a bool.
                System.Console.WriteLine(error.Message);
                return false;
            }
        }
        /// <summary>
        /// 比较大小
        /// </summary>
        /// <param name="obj1"></param>
        /// <param name="obj2"></param>
        /// <returns></returns>
        public override int Compare(object obj1, object obj2)
        {
            if (obj1 != null && obj2 != null)
            {
                // Both values go through Convert.ToByte, so they must fit 0..255: 5 against 200
                // gives a negative result, while 300 throws OverflowException and a non-numeric
                // string throws FormatException, neither of which is caught here.
                return Convert.ToByte(obj1).CompareTo(Convert.ToByte(obj2));
            }

            // A null on either side gives 1, the same answer as "greater", which matches
            // ConfigureClass.CompareTo returning 1 when it has no strategy.
            return 1;
        }


        #endregion

    }

    /// <summary>
    /// Reads and writes a data object's value, tags writes as OctetString and compares values by
    /// their text.
    /// </summary>
    public class DataClass_GetOctString : Strategy
    {
        public DataClass_GetOctString()
        {
        }

        /// <summary>
        /// 对基类虚函数的重写
        /// </summary>
        /// <param name="obis"></param>
        /// <returns></returns>
        public override object ReadItem(string obis, DLMSOperator dlmsoper)
        {
            try
            {
                if (dlmsoper != null)
                {
                    // Reading goes through GetClassDLMS.classData with Get(), while SetItem below
                    // uses GetClassDLMS._classDLMS.ClassData with SetRequest().
                    dlmsoper.GetClassDLMS.classData.OBISCode = obis;
                    dlmsoper.GetClassDLMS.classData.AttributeID = 2;

                    if (dlmsoper.GetClassDLMS.classData.Get())
                    {
                        return dlmsoper.GetClassDLMS.classData.Value;
                    }
                    return null;
                }

                return null;
            }
            catch (System.Exception)
            {
                return null;
            }

        }

        public override bool SetItem(string obis, object value, DLMSOperator dlmsoper)
        {
            try
            {
                if (dlmsoper != null)
                {
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.OBISCode = obis;
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.Value = value;
                    // OctetString makes the value be encoded as an octet string when it is
                    // written.
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.OctetString;
                    if (dlmsoper.GetClassDLMS._classDLMS.ClassData.SetRequest())
                    {
                        return true;
                    }
                    System.Console.WriteLine(dlmsoper.GetClassDLMS._classDLMS.ResultMessage);
                    return false;
                }

                return false;
            }
            catch (System.Exception error)
            {
                System.Console.WriteLine(error.Message);
                return false;
            }

        }
        public override int Compare(object obj1, object obj2)
        {
            if (obj1 != null && obj2 != null)
            {
                // string.CompareTo compares by culture, not numerically, so "10" sorts before "9";
                // both values are turned into strings with ToString first.
                return obj1.ToString().CompareTo(obj2.ToString());
            }

            return 1;
        }
    }

    /// <summary>
    /// 数据类uint16的设置和读取
    /// </summary>
    public class DataClass_GetUint16 : Strategy
    {

        public DataClass_GetUint16()
        { 
        }


        /// <summary>
        /// 对基类虚函数的重写
        /// </summary>
        /// <param name="obis"></param>
        /// <returns></returns>
        public override object ReadItem(string obis, DLMSOperator dlmsoper)
        {
            try
            {
                if (dlmsoper != null)
                {
                    // Unlike the octet-string read above, this read uses _classDLMS.ClassData and
                    // GetRequest, the same object and request style as this class's SetItem.
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.OBISCode = obis;
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;

                    if (dlmsoper.GetClassDLMS._classDLMS.ClassData.GetRequest())
                    {
                        return dlmsoper.GetClassDLMS._classDLMS.ClassData.Value;
                    }
                    return null;
                }

                return false;
            }
            catch (System.Exception)
            {
                return null;
            }

        }

        public override bool SetItem(string obis, object value, DLMSOperator dlmsoper)
        {
            try
            {
                if (dlmsoper != null)
                {
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.OBISCode = obis;
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.Value = value;
                    // LongUnsigned makes the value be encoded as a 16-bit unsigned number; values must
                    // fit 0..65535.
                    dlmsoper.GetClassDLMS._classDLMS.ClassData.DataType = Melsazo.DLMS.RegisterType.LongUnsigned;
                    if (dlmsoper.GetClassDLMS._classDLMS.ClassData.SetRequest())
                    {
                        return true;
                    }
                    System.Console.WriteLine(dlmsoper.GetClassDLMS._classDLMS.ResultMessage);
                    return false;
                }

                return false;
            }
            catch (System.Exception error)
            {
                System.Console.WriteLine(error.Message);
                return false;
            }

        }
        public override int Compare(object obj1, object obj2)
        {
            if (obj1 != null && obj2 != null)
            {
                // Values are compared as UInt16 after Convert.ToUInt16: 1000 against 65535 gives a
                // negative result, and -1 or 70000 throws OverflowException, which is not caught
                // here.
                return Convert.ToUInt16(obj1).CompareTo(Convert.ToUInt16(obj2));
            }

            return 1;
        }
    }

    /// <summary>
    /// Reads and writes a register's value attribute, sends writes with the Undefined data type and
    /// compares values as 16-bit unsigned numbers.
    /// </summary>
    public class RegisterClass_GetUint16 : Strategy
    {

        public RegisterClass_GetUint16()
        {

        }
        #region 对基类虚函数的重写


        public override object ReadItem(string obis, DLMSOperator dlmsoper)
        {
            try
            {
                if (dlmsoper != null)
                {
                    // As in Register_Unsigned, the shared register object's OBIS code and
                    // attribute must be set before GetRequest sends the read.
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = obis;
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = 2;

                    if (dlmsoper.GetClassDLMS._classDLMS.ClassRegister.GetRequest())
                    {
                        return dlmsoper.GetClassDLMS._classDLMS.ClassRegister.Value;
                    }
                    return null;
                }

                return null;
            }
            catch (System.Exception)
            {
                // Exceptions are swallowed and turned into null, just as when GetRequest reports
                // failure.
                return null;
            }
        }


        /// <summary>
        /// 用于写串
        /// </summary>
        /// <param name="obis"></param>
        /// <param name="value"></param>
        /// <param name="dlmsoper"></param>
        /// <returns></returns>
        public override bool SetItem(string obis, object value, DLMSOperator dlmsoper)
        {
            try
            {
                if (dlmsoper != null)
                {
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.OBISCode = obis;
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.AttributeID = 2;
                    // Value is assigned before DataType, and both come before SetRequest, which
                    // sends whatever these properties hold at that moment.
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.Value = value;
                    // The data type is left as Undefined here rather than fixed to a specific type.
                    dlmsoper.GetClassDLMS._classDLMS.ClassRegister.DataType = Melsazo.DLMS.RegisterType.Undefined;
                    if (dlmsoper.GetClassDLMS._classDLMS.ClassRegister.SetRequest())
                    {
                        return true;
                    }
                    // On a refused set the operator's ResultMessage is written to the console
                    // before false is returned.
                    System.Console.WriteLine(dlmsoper.GetClassDLMS._classDLMS.ResultMessage);
                    return false;
                }
                return false;
            }
            catch (System.Exception error)
            {
                System.Console.WriteLine(error.Message);
                return false;
            }
        }
        /// <summary>
        /// 比较大小
        /// </summary>
        /// <param name="obj1"></param>
        /// <param name="obj2"></param>
        /// <returns></returns>
        public override int Compare(object obj1, object obj2)
        {
            if (obj1 != null && obj2 != null)
            {
                // Reads from this register are compared as UInt16, so a value above 65535 or below
                // 0 makes Convert.ToUInt16 throw instead of returning a result.
                return Convert.ToUInt16(obj1).CompareTo(Convert.ToUInt16(obj2));
            }

            return 1;
        }


        #endregion

    }
}
