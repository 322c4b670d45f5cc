/*
 * Wraps an extended register on the meter. Get and both Set overloads write OBISCode and
 * AttributeID onto the shared DLMS._classDLMS.ClassExtenderRegister object, stage any outgoing
 * value on it, and then send the request; Get copies the answer back into this object's fields.
 * Every refused request copies DLMS._classDLMS.ResultMessage into the static ClassDLMS._errMessage
 * and returns false, so callers read the reason from there. Reset runs method 1 with an argument
 * chosen from the static ClassDLMS.projectType.
 */
using System;
using Melsazo.DLMS;

namespace BLL
{
    public class ClassExtendRegister : ClassRegister
    {
        /// <summary>
        /// Holds attribute 4 as read by Get. Set() sends it only for attribute 4, while
        /// Set(RegisterType) sends it whatever the attribute is.
        /// </summary>
        private object _status;
        private CustomDateTime captureTime;

        public CustomDateTime CaptureTime
        {
            get { return captureTime; }
            set { captureTime = value; }
        }

        public object Status
        {
            get { return _status; }
            set { _status = value; }
        }
        public ClassExtendRegister(ClassDLMS dlms)
            : base(dlms)
        {
            // Starts with seven "FF" fields so that CaptureTime returns an object before attribute
            // 5 has been read.
            captureTime = new CustomDateTime("FF", "FF", "FF", "FF", "FF", "FF", "FF");
        }

        /// <summary>
        /// Reads the attribute as a class 4 register: 1 the logical name, 3 the scaler and unit,
        /// 4 the status, 5 the capture time, any other the value.
        /// </summary>
        public override bool Get()
        {
            // The shared object is reused by every call, so the OBIS code and attribute must be
            // written before each GetRequest. Exceptions from the request are not caught here and
            // reach the caller.
            DLMS._classDLMS.ClassExtenderRegister.OBISCode = OBISCode;
            DLMS._classDLMS.ClassExtenderRegister.AttributeID = AttributeID;
            if (!DLMS._classDLMS.ClassExtenderRegister.GetRequest())
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            if (AttributeID == 1)
                LogicName = DLMS._classDLMS.ClassExtenderRegister.LogicalName;
            else if (AttributeID == 3)
            {
                scaler = DLMS._classDLMS.ClassExtenderRegister.ScalerUnit.Scaler;
                unitid = DLMS._classDLMS.ClassExtenderRegister.ScalerUnit.Unit;
                // Resolves the numeric unit into a Units entry through the DAL lookup, keyed by
                // unitid.ToString().
                Units = new DAL.IUnit().GetUnitByEnumID(unitid.ToString());
            }
            else if (AttributeID == 4)
                _status = DLMS._classDLMS.ClassExtenderRegister.Status;
            else if (AttributeID == 5)
                captureTime = DLMS._classDLMS.ClassExtenderRegister.CaptureTime;
            else
                Value = DLMS._classDLMS.ClassExtenderRegister.Value;
            return true;
        }

        public virtual bool Set()
        {
            DLMS._classDLMS.ClassExtenderRegister.OBISCode = OBISCode;
            DLMS._classDLMS.ClassExtenderRegister.AttributeID = AttributeID;
            // Only IDs 2, 3 and 4 stage a value. For any other ID the request is sent with nothing
            // new written to the shared object.
            if (AttributeID != 1)
            {
                if (AttributeID == 2)
                {
                    DLMS._classDLMS.ClassExtenderRegister.Value = Value;
                }
                else if (AttributeID == 3)
                {
                    ScalerUnit su = new ScalerUnit();
                    su.Scaler = scaler;
                    su.Unit = unitid;
                    DLMS._classDLMS.ClassExtenderRegister.ScalerUnit = su;
                }
                else if (AttributeID == 4)
                {
                    DLMS._classDLMS.ClassExtenderRegister.Status = _status;
                }
            }
            // This overload always sends RegisterType.Undefined; Set(RegisterType) is the overload
            // that lets the caller name the data type.
            DLMS._classDLMS.ClassExtenderRegister.DataType = RegisterType.Undefined;
            if (DLMS._classDLMS.ClassExtenderRegister.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
        public virtual bool Set(RegisterType dataType)
        {
            DLMS._classDLMS.ClassExtenderRegister.OBISCode = OBISCode;
            DLMS._classDLMS.ClassExtenderRegister.AttributeID = AttributeID;
            // Value and Status are both staged whatever AttributeID is, and the caller's dataType
            // goes with them.
            DLMS._classDLMS.ClassExtenderRegister.Value = Value;
            DLMS._classDLMS.ClassExtenderRegister.Status = _status;
            DLMS._classDLMS.ClassExtenderRegister.DataType = dataType;
            if (DLMS._classDLMS.ClassExtenderRegister.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
        public override bool Reset()
        {
            try
            {
                DLMS._classDLMS.ClassExtenderRegister.OBISCode = OBISCode;
                DLMS._classDLMS.ClassExtenderRegister.MethodID = 1;
                bool bln;
                // Project types 0, 5 and 6 pass 1 to the library Reset, and all others pass 0. For
                // example, projectType 5 sends Reset(1) and projectType 2 sends Reset(0).
                if (ClassDLMS.projectType == 0 || ClassDLMS.projectType == 5
                     || ClassDLMS.projectType == 6)
                {
                    bln = DLMS._classDLMS.ClassExtenderRegister.Reset(1);
                }
                else
                {
                    bln = DLMS._classDLMS.ClassExtenderRegister.Reset(0);
                }
                if (bln)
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
                // Any exception ends as false without setting ClassDLMS._errMessage, so the
                // message left there may come from an earlier call.
                return false;
            }
        }
    }
}
