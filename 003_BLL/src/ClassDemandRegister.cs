/*
 * Wraps a demand-register object. Each operation copies this instance's OBIS code, plus an
 * attribute or method ID, onto the shared DLMS._classDLMS.ClassDemandRegister object and then
 * triggers a request there. Get then copies the returned attribute back into a local field, while
 * Set, NextPeriod and Reset only report success. Because every instance uses that one shared
 * object, the IDs are written immediately before each request. When a request fails, the method
 * returns false and copies the protocol's result message into the static ClassDLMS._errMessage.
 */
using System;
using Melsazo.DLMS;
namespace BLL
{
    /// <summary>
    /// 需量储存类
    /// </summary>
    public class ClassDemandRegister : ClassRegister
    {
        /// <summary>
        /// Holds the current-average value exactly as the protocol object returns it, with no
        /// conversion, which is why it is typed object.
        /// </summary>
        private object currentAverageValue;
        private object lastAverageValue;
        private object status;
        /// <summary>
        /// Capture time and start time are filled only by Get for their attribute IDs; Set never
        /// sends them.
        /// </summary>
        private CustomDateTime captureTime;
        private CustomDateTime startTimeCurrent;
        /// <summary>
        /// Period and NumberOfPeriods are the only values Set copies out, so assign the property,
        /// set AttributeID, then call Set.
        /// </summary>
        private uint period;
        private ushort numberOfPeriods;
   

        public object CurrentAverageValue
        {
            get { return currentAverageValue; }
            set { currentAverageValue = value; }
        }
        public object LastAverageValue
        {
            get { return lastAverageValue; }
            set { lastAverageValue = value; }
        }
        public object Status
        {
            get { return status; }
            set { status = value; }
        }
        public CustomDateTime CaptureTime
        {
            get { return captureTime; }
            set { captureTime = value; }
        }
        public CustomDateTime StartTimeCurrent
        {
            get { return startTimeCurrent; }
            set { startTimeCurrent = value; }
        }
        public uint Period
        {
            get { return period; }
            set { period = value; }
        }
        public ushort NumberOfPeriods
        {
            get { return numberOfPeriods; }
            set { numberOfPeriods = value; }
        }


        /// <summary>
        /// Fixes the COSEM class ID to the demand-register class; the DLMS connection is passed on
        /// to the base constructor.
        /// </summary>
        public ClassDemandRegister(ClassDLMS dlms)
            : base(dlms)
        {
            classId = (int)CosemClassId.DemandRegister;
        }

        /// <summary>
        /// 复位，从当前周期，进入下一周期
        /// </summary>
        /// <returns></returns>
        public bool NextPeriod()
        {
            try
            {
                // OBIS code and method ID are rewritten on every call because the protocol object
                // is shared; method 2 of a demand register is the next_period action.
                DLMS._classDLMS.ClassDemandRegister.OBISCode = this.OBISCode;
                DLMS._classDLMS.ClassDemandRegister.MethodID = 2;

                // The three listed project types invoke the action with argument 1 and every other
                // project type with 0; both branches record the result message on failure.
                if (ClassDLMS.projectType == (byte)ENUM_PROJECT_TYPE.file || ClassDLMS.projectType == (byte)ENUM_PROJECT_TYPE.userDef
                    || ClassDLMS.projectType == (byte)ENUM_PROJECT_TYPE.userDefNew)
                {
                    if (!DLMS._classDLMS.ClassDemandRegister.NextPeriod(1))
                    {
                        ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                        return false;
                    }
                }
                else if (!DLMS._classDLMS.ClassDemandRegister.NextPeriod(0))
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                // An exception ends as false without touching _errMessage, so the message seen by
                // the caller may be left over from an earlier call.
                return false;
            }
        }

        /// <summary>
        /// Reads the attribute as a class 5 demand register into the field of the same name; 4 is
        /// the scaler and unit.
        /// </summary>
        public override bool Get()
        {
            DLMS._classDLMS.ClassDemandRegister.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassDemandRegister.AttributeID = this.AttributeID;
            // There is no try/catch in Get, so communication exceptions reach the caller instead
            // of becoming false.
            if (!DLMS._classDLMS.ClassDemandRegister.GetRequest())
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            // Exactly one branch runs per call; an attribute ID matching none of them still
            // returns true after a successful read, with no field changed.
            if (AttributeID == (int)AttrID.LogicalName)
                LogicName = DLMS._classDLMS.ClassDemandRegister.LogicalName;
            else if (AttributeID == (int)AttrID.CurrentAverageValue)
                currentAverageValue = DLMS._classDLMS.ClassDemandRegister.CurrentAverageValue;
            else if (AttributeID == (int)AttrID.LastAverageValue)
                lastAverageValue = DLMS._classDLMS.ClassDemandRegister.LastAverageValue;
            else if (AttributeID == (int)AttrID.Scaler_unit)
            {
                scaler = DLMS._classDLMS.ClassDemandRegister.ScalerUnit.Scaler;
                unitid = DLMS._classDLMS.ClassDemandRegister.ScalerUnit.Unit;
                // Besides scaler and unit, Units is filled by looking up the unit's string form
                // through DAL.IUnit.
                Units = new DAL.IUnit().GetUnitByEnumID(unitid.ToString());
            }
            else if (AttributeID == (int)AttrID.Status)
                status = DLMS._classDLMS.ClassDemandRegister.Status;
            else if (AttributeID == (int)AttrID.CaptureTime)
                captureTime = DLMS._classDLMS.ClassDemandRegister.CaptureTime;
            else if (AttributeID == (int)AttrID.StartTimeCurrent)
                startTimeCurrent = DLMS._classDLMS.ClassDemandRegister.StartTimeCurrent;
            else if (AttributeID == (int)AttrID.Period)
                period = DLMS._classDLMS.ClassDemandRegister.Period;
            else if (AttributeID == (int)AttrID.NumberOfPeriods)
                numberOfPeriods = DLMS._classDLMS.ClassDemandRegister.NumberOfPeriods;
            return true;
        }

        /// <summary>
        /// 写需量参数
        /// </summary>
        /// <returns></returns>
        public override bool Set()
        {
            DLMS._classDLMS.ClassDemandRegister.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassDemandRegister.AttributeID = this.AttributeID;

            // Only Period and NumberOfPeriods are staged from this object; for any other attribute
            // ID the request goes out without a value copied from here.
            if (AttributeID == (int)AttrID.Period)              //周期
            {
                DLMS._classDLMS.ClassDemandRegister.Period = period;
            }
            else if (AttributeID == (int)AttrID.NumberOfPeriods)    //滑差周期数
            {
                DLMS._classDLMS.ClassDemandRegister.NumberOfPeriods
                    = numberOfPeriods;
            }

            // Like Get, Set has no try/catch, so exceptions from the request propagate to the
            // caller.
            if (!DLMS._classDLMS.ClassDemandRegister.SetRequest())
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            else
            {
                return true;

            }
        }

        /// <summary>
        /// 复位,使当前需量数值为0。	
        /// </summary>
        public override bool Reset()
        {
            try
            {
                DLMS._classDLMS.ClassDemandRegister.OBISCode = this.OBISCode;
                // Method 1 of a demand register is the reset action; the project-type branch below
                // works the same way as in NextPeriod.
                DLMS._classDLMS.ClassDemandRegister.MethodID = 1;

                if (ClassDLMS.projectType == (byte)ENUM_PROJECT_TYPE.file || ClassDLMS.projectType == (byte)ENUM_PROJECT_TYPE.userDef
                    || ClassDLMS.projectType == (byte)ENUM_PROJECT_TYPE.userDefNew)
                {
                    if (!DLMS._classDLMS.ClassDemandRegister.Reset(1))
                    {
                        ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                        return false;
                    }
                }
                else if (!DLMS._classDLMS.ClassDemandRegister.Reset(0))
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
                return true;
            }
            catch (Exception)
            {
                // As in NextPeriod, an exception gives false without updating _errMessage.
                return false;
            }
        }

      
    }
}
