/*
 * Reads and writes an extended data object that holds an active value and a passive value, each
 * with its own scaler and unit, plus a time value at attribute 6. Get and Set route through the
 * shared DLMS._classDLMS.ClassExtendedData object. OBISCode and AttributeID are written there
 * first; the request is then sent, and the answer is copied into the matching public field. Reset
 * and ActivatePassiveValue invoke methods by MethodID instead of attributes. Refused requests put
 * DLMS._classDLMS.ResultMessage into the static ClassDLMS._errMessage and return false.
 */
using System;
using Melsazo.DLMS;

namespace BLL
{
    public class ClassExtendedData : ClassBase
    {
        /// <summary>
        /// These public fields mirror attributes 2 to 6. Get fills each one only for its own
        /// attribute, and Set sends only the one that matches AttributeID.
        /// </summary>
        public object ValueActive;
        /// <summary>
        /// Sent together with ValueActive when attribute 2 is written. Get does not fill it, so
        /// assign it before calling Set.
        /// </summary>
        public RegisterType ValueActiveType;
        public ScalerUnit ScalerUnitActive;
        public object ValuePassive;
        /// <summary>
        /// Like ValueActiveType, this goes out only with attribute 4 and must be assigned by the
        /// caller.
        /// </summary>
        public RegisterType ValuePassiveType;
        public ScalerUnit ScalerUnitPassive;
        public CustomDateTime ActivatePassiveValueTime;

        public ClassExtendedData(ClassDLMS dlms) : base(dlms) { }

        public override bool Get()
        {
            DLMS._classDLMS.ClassExtendedData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassExtendedData.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassExtendedData.GetRequest())
                {
                    // Attribute 1 is tested on its own, and the else-if chain after it then
                    // matches nothing. An ID above 6 is still reported as success with no field
                    // changed.
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassExtendedData.LogicalName; 
                    }
                    if (AttributeID == 2)
                    {
                        ValueActive = DLMS._classDLMS.ClassExtendedData.ValueActive;
                    }
                    else if (AttributeID == 3)
                    {
                        ScalerUnitActive = DLMS._classDLMS.ClassExtendedData.ScalerUnitActive;
                    }
                    else if (AttributeID == 4)
                    {
                        ValuePassive = DLMS._classDLMS.ClassExtendedData.ValuePassive;
                    }
                    else if (AttributeID == 5)
                    {
                        ScalerUnitPassive = DLMS._classDLMS.ClassExtendedData.ScalerUnitPassive;
                    }
                    else if (AttributeID == 6)
                    {
                        ActivatePassiveValueTime = DLMS._classDLMS.ClassExtendedData.ActivatePassiveValueTime;
                    }

                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Melsazo.DLMS.HDLCException ex)
            {
                // HDLCException is passed up to the caller. Every other exception is logged and
                // turned into false.
                throw ex;
            }
            catch (Exception ex)
            {
                // Other exceptions are only logged, and ClassDLMS._errMessage keeps whatever it
                // held before.
                Utils.LoggingService.Info(ex.Message);
                return false;
            }
        }
        public override bool Set()
        {
            DLMS._classDLMS.ClassExtendedData.OBISCode = OBISCode;
            DLMS._classDLMS.ClassExtendedData.AttributeID = AttributeID;
            // Attributes 2 and 4 send a value together with its RegisterType, while 3, 5 and 6
            // send one field each. For example, AttributeID 4 stages ValuePassive and
            // ValuePassiveType and then calls SetRequest.
            if (AttributeID == 2)
            {
                DLMS._classDLMS.ClassExtendedData.ValueActive = ValueActive;
                DLMS._classDLMS.ClassExtendedData.ValueActiveType = ValueActiveType;
            }
            else if (AttributeID == 3)
            {
                DLMS._classDLMS.ClassExtendedData.ScalerUnitActive = ScalerUnitActive;
            }
            else if (AttributeID == 4)
            {
                DLMS._classDLMS.ClassExtendedData.ValuePassive = ValuePassive;
                DLMS._classDLMS.ClassExtendedData.ValuePassiveType = ValuePassiveType;
            }
            else if (AttributeID == 5)
            {
                DLMS._classDLMS.ClassExtendedData.ScalerUnitPassive = ScalerUnitPassive;
            }
            else if (AttributeID == 6)
            {
                DLMS._classDLMS.ClassExtendedData.ActivatePassiveValueTime = ActivatePassiveValueTime;
            }
            else
            {
                // Attribute 1 and any ID above 6 are refused here, before any request goes out.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassExtendedData.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }

        }
        public bool Reset()
        {
            try
            {
                DLMS._classDLMS.ClassExtendedData.OBISCode= OBISCode;
                // Method 1 is the reset. Any exception returns false without an error message.
                DLMS._classDLMS.ClassExtendedData.MethodID = 1;
                if (DLMS._classDLMS.ClassExtendedData.Reset())
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Uses the same method ID 1 as Reset(), but hands the cancel message to the library call.
        /// </summary>
        public bool Reset(ZigBeeCancelMessage cancelMessage)
        {
            try
            {
                DLMS._classDLMS.ClassExtendedData.OBISCode = OBISCode;
                DLMS._classDLMS.ClassExtendedData.MethodID = 1;
                if (DLMS._classDLMS.ClassExtendedData.Reset(cancelMessage))
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        public bool ActivatePassiveValue()
        {
            try
            {
                DLMS._classDLMS.ClassExtendedData.OBISCode = OBISCode;
                // Uses method 2, whereas both reset overloads use method 1.
                DLMS._classDLMS.ClassExtendedData.MethodID = 2;
                if (DLMS._classDLMS.ClassExtendedData.ActivatePassiveValue())
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }
        public override bool ReadFromHHU(object classobj)
        {
            // Reading from a hand-held unit is not offered for this class, and every call throws.
            throw new NotSupportedException();
        }
    }
}
