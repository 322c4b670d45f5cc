/*
 * Mirrors attributes 2 to 6 of a DLMS object, identified by the inherited oBis, in local fields,
 * and moves them to and from the device through the shared dlmsOper.GetClassDLMS.classExtendedData
 * object. Each method first writes the OBIS code into that shared object, and for attribute access
 * the attribute ID too, because the object still holds whatever the previous request left. Read
 * methods copy the result fields back only when Get succeeds, so the local fields keep their old
 * values on failure. Set methods copy the local fields in before calling Set. Each method returns
 * false for a null operator without touching the device.
 */
using System;
using SmartSet.Common;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Attribute map: 2 is the active value with its type, 3 the active scaler and unit, 4 the
    /// passive value with its type, 5 the passive scaler and unit, and 6 the activation time.
    /// </summary>
    public class ExtendedDataClass : BaseClass
    {
        /// <summary>
        /// 激活被动费率价格时间
        /// </summary>
        public CustomDateTime ActivatePassiveValueTime;
        /// <summary>
        /// 货币尺度
        /// </summary>
        public ScalerUnit ScalerUnitActive;
        /// <summary>
        /// 货币尺度
        /// </summary>
        public ScalerUnit ScalerUnitPassive;
        /// <summary>
        ///有效Value
        /// </summary>
        public Object ValueActive;
        /// <summary>
        /// Type tag that is read and written together with ValueActive under attribute 2.
        /// </summary>
        public RegisterType ValueActiveType;
        /// <summary>
        /// 无效Value
        /// </summary>
        public Object ValuePassive;
        /// <summary>
        /// Type tag paired with ValuePassive under attribute 4.
        /// </summary>
        public RegisterType ValuePassiveType;
        private MeterClass meterClass;

        /// <summary>
        /// The OBIS string goes into the inherited oBis, which every request in this class writes
        /// to the shared object.
        /// </summary>
        public ExtendedDataClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        internal bool ReadValueActive(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // OBIS code and attribute ID are set on the shared object before Get; otherwise
                // the request would use values left by an earlier call.
                dlmsOper.GetClassDLMS.classExtendedData.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classExtendedData.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classExtendedData.Get())
                {
                    ValueActive = dlmsOper.GetClassDLMS.classExtendedData.ValueActive;
                    ValueActiveType = dlmsOper.GetClassDLMS.classExtendedData.ValueActiveType;
                    return true;
                }
            }
            return false;
        }

        internal bool SetValueActive(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classExtendedData.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classExtendedData.AttributeID = 2;
                // Value and type are written together, so the shared object receives the value
                // along with the type read earlier or assigned by the caller.
                dlmsOper.GetClassDLMS.classExtendedData.ValueActive = ValueActive;
                dlmsOper.GetClassDLMS.classExtendedData.ValueActiveType = ValueActiveType;
                return  dlmsOper.GetClassDLMS.classExtendedData.Set();
            }
            return false;
        }

        internal bool ReadFundCurrencyActive(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classExtendedData.OBISCode = oBis;
                // Attribute 3 fills only ScalerUnitActive here; the value fields are not touched.
                dlmsOper.GetClassDLMS.classExtendedData.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classExtendedData.Get())
                {
                    ScalerUnitActive = dlmsOper.GetClassDLMS.classExtendedData.ScalerUnitActive;
                    return true;
                }
            }
            return false;
        }

        internal bool SetFundCurrencyActive(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classExtendedData.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classExtendedData.AttributeID = 3;
                dlmsOper.GetClassDLMS.classExtendedData.ScalerUnitActive = ScalerUnitActive;
                return dlmsOper.GetClassDLMS.classExtendedData.Set();
            }
            return false;
        }

        internal bool ReadValuePassive(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classExtendedData.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classExtendedData.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classExtendedData.Get())
                {
                    ValuePassive = dlmsOper.GetClassDLMS.classExtendedData.ValuePassive;
                    ValuePassiveType = dlmsOper.GetClassDLMS.classExtendedData.ValuePassiveType;
                    return true;
                }
            }
            return false;
        }

        internal bool SetValuePassive(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classExtendedData.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classExtendedData.AttributeID = 4;
                dlmsOper.GetClassDLMS.classExtendedData.ValuePassive = ValuePassive;
                // Writes the passive value and its type into the shared object before Set, in the
                // same way as attribute 2.
                dlmsOper.GetClassDLMS.classExtendedData.ValuePassiveType = ValuePassiveType;
                return dlmsOper.GetClassDLMS.classExtendedData.Set();
            }
            return false;
        }

        internal bool ReadScalerUnitPassive(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classExtendedData.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classExtendedData.AttributeID = 5;
                if (dlmsOper.GetClassDLMS.classExtendedData.Get())
                {
                    ScalerUnitPassive = dlmsOper.GetClassDLMS.classExtendedData.ScalerUnitPassive;
                    return true;
                }
            }
            return false;
        }

        internal bool SetScalerUnitPassive(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classExtendedData.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classExtendedData.AttributeID = 5;
                dlmsOper.GetClassDLMS.classExtendedData.ScalerUnitPassive = ScalerUnitPassive;
                return dlmsOper.GetClassDLMS.classExtendedData.Set();
            }
            return false;
        }

        internal bool ReadActivatePassiveValueTime(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classExtendedData.OBISCode = oBis;
                // Attribute 6 carries the time kept in ActivatePassiveValueTime.
                dlmsOper.GetClassDLMS.classExtendedData.AttributeID = 6;
                if (dlmsOper.GetClassDLMS.classExtendedData.Get())
                {
                    ActivatePassiveValueTime = dlmsOper.GetClassDLMS.classExtendedData.ActivatePassiveValueTime;
                    return true;
                }
            }
            return false;
        }

        internal bool SetActivatePassiveValueTime(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classExtendedData.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classExtendedData.AttributeID = 6;
                dlmsOper.GetClassDLMS.classExtendedData.ActivatePassiveValueTime = ActivatePassiveValueTime;
                return dlmsOper.GetClassDLMS.classExtendedData.Set();
            }
            return false;
        }

        /// <summary>
        /// Unlike the attribute methods, Reset sets only the OBIS code before calling the shared
        /// object's Reset, and it returns that result.
        /// </summary>
        internal bool Reset(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classExtendedData.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classExtendedData.Reset();
            }
            return false;
        }

        /// <summary>
        /// Public overload that passes a ZigBeeCancelMessage through to the shared object's Reset
        /// after setting the OBIS code.
        /// </summary>
        public bool Reset(ZigBeeCancelMessage cancelMessage, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classExtendedData.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classExtendedData.Reset(cancelMessage);
            }
            return false;
        }
        /// <summary>
        /// Sets only the OBIS code and returns the result of the shared object's
        /// ActivatePassiveValue. None of the fields here change, so they show the new state only
        /// after the Read methods run again.
        /// </summary>
        internal bool ActivatePassiveValue(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classExtendedData.OBISCode = oBis;
                return dlmsOper.GetClassDLMS.classExtendedData.ActivatePassiveValue();
            }
            return false;
        }
    }
}
