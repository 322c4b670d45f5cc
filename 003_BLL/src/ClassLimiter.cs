using System;
using System.Collections.Generic;
using System.Linq;
using Melsazo.DLMS;

namespace BLL
{
    /// <summary>
    /// Represents the Limiter class.
    /// </summary>
    public class ClassLimiter : ClassBase
    {
        /// <summary>
        /// The BLL monitoredObj attribute
        /// </summary>
        public ValueObject MonitoredObj;

        /// <summary>
        /// The BLL thresholdActive attribute
        /// </summary>
        public UInt32 ThresholdActive;

        /// <summary>
        /// The BLL thresholdNormal attribute
        /// </summary>
        public UInt32 ThresholdNormal;

        /// <summary>
        /// The BLL thresholdEmergency attribute
        /// </summary>
        public UInt32 ThresholdEmergency;

        /// <summary>
        /// The BLL minOverThresholdDuration attribute
        /// </summary>
        public UInt32 MinOverThresholdDuration;

        /// <summary>
        /// The BLL minUnderThresholdDuration attribute
        /// </summary>
        public UInt32 MinUnderThresholdDuration;

        /// <summary>
        /// The BLL emergencyProfile attribute
        /// </summary>
        public EmergencyProfileType EmergencyProfile;

        /// <summary>
        /// The BLL emergencyProfileGroupIdList attribute
        /// </summary>
        public List<UInt16> EmergencyProfileGroupIdList;

        /// <summary>
        /// The BLL emergencyProfileActive attribute
        /// </summary>
        public bool EmergencyProfileActive;

        /// <summary>
        /// The BLL actionOverThreshold attribute
        /// </summary>
        public ActionItem OverThreshold;

        /// <summary>
        /// The BLL actionUnderThreshold attribute
        /// </summary>
        public ActionItem UnderThreshold;

        /// <summary>
        /// Class constructor
        /// </summary>
        /// <param name="dlms"></param>
        public ClassLimiter(ClassDLMS dlms)
            : base(dlms)
        {
        }

        #region Methods Implemented from Abastrct class

        /// <summary>
        /// Retrieves the current values of the attributes
        /// </summary>
        /// <returns>Boolean value indicating success or failure of the overall operation</returns>
        public override bool Get()
        {
            //call the dlms class, assign the OBIS code
            DLMS._classDLMS.ClassLimiter.OBISCode = this.OBISCode;
            // The OBIS code and attribute id must be set on the shared protocol object before
            // every request.
            DLMS._classDLMS.ClassLimiter.AttributeID = this.AttributeID;
            try
            {
                //call the GetRequest method to get teh attributes
                if (DLMS._classDLMS.ClassLimiter.GetRequest())
                {
                    // Attribute 1 is checked separately, and the following checks are independent
                    // ifs, so only the matching field changes.
                    if (this.AttributeID == 1)//logical_name
                    {
                        this.LogicName = DLMS._classDLMS.ClassLimiter.LogicalName;

                    }

                    if (this.AttributeID == 2)
                    {
                        MonitoredObj = DLMS._classDLMS.ClassLimiter.MonitoredObj;
                    }
                    if (this.AttributeID == 3)
                    {
                        // Thresholds here are UInt32 values. ClassLimiter1 holds the active and
                        // normal thresholds as floats.
                        ThresholdActive = DLMS._classDLMS.ClassLimiter.ThresholdActive;
                    }
                    if (this.AttributeID == 4)
                    {
                        ThresholdNormal = DLMS._classDLMS.ClassLimiter.ThresholdNormal;
                    }
                    if (this.AttributeID == 5)
                    {
                        ThresholdEmergency = DLMS._classDLMS.ClassLimiter.ThresholdEmergency;
                    }
                    if (this.AttributeID == 6)
                    {
                        MinOverThresholdDuration = DLMS._classDLMS.ClassLimiter.MinOverThresholdDuration;
                    }
                    if (this.AttributeID == 7)
                    {
                        MinUnderThresholdDuration = DLMS._classDLMS.ClassLimiter.MinUnderThresholdDuration;
                    }
                    if (this.AttributeID == 8)
                    {
                        EmergencyProfile = DLMS._classDLMS.ClassLimiter.EmergencyProfile;
                    }
                    if (this.AttributeID == 9)
                    {
                        EmergencyProfileGroupIdList = DLMS._classDLMS.ClassLimiter.EmergencyProfileGroupIdList;
                    }
                    if (this.AttributeID == 10)
                    {
                        EmergencyProfileActive = DLMS._classDLMS.ClassLimiter.EmergencyProfileActive;
                    }
                    if (this.AttributeID == 11)
                    {
                        // Attribute 11 carries both the over and the under threshold actions, so
                        // both are read together.
                        OverThreshold = DLMS._classDLMS.ClassLimiter.OverThreshold;
                        UnderThreshold = DLMS._classDLMS.ClassLimiter.UnderThreshold;
                    }


                    // Ids outside 1 to 11 still return true with no field changed.
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException hdlcex)
            {
                // Link layer failures propagate. Other exceptions are logged and turned into
                // false.
                throw hdlcex;
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Writes the attributes to the device
        /// </summary>
        /// <returns>Boolean value indicating the success or failure of the operation</returns>
        public override bool Set()
        {
            //pass the OBIS code to the DLMS class and set the OBIS code for the page
            DLMS._classDLMS.ClassLimiter.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassLimiter.AttributeID = this.AttributeID;

            if (this.AttributeID == 2)
            {
                DLMS._classDLMS.ClassLimiter.MonitoredObj = MonitoredObj;
            }
            else if (this.AttributeID == 3)
            {
                DLMS._classDLMS.ClassLimiter.ThresholdActive = ThresholdActive;
            }
            else if (this.AttributeID == 4)
            {
                DLMS._classDLMS.ClassLimiter.ThresholdNormal = ThresholdNormal;
            }
            else if (this.AttributeID == 5)
            {
                DLMS._classDLMS.ClassLimiter.ThresholdEmergency = ThresholdEmergency;
            }
            else if (this.AttributeID == 6)
            {
                DLMS._classDLMS.ClassLimiter.MinOverThresholdDuration = MinOverThresholdDuration;
            }
            else if (this.AttributeID == 7)
            {
                DLMS._classDLMS.ClassLimiter.MinUnderThresholdDuration = MinUnderThresholdDuration;
            }
            else if (this.AttributeID == 8)
            {
                DLMS._classDLMS.ClassLimiter.EmergencyProfile = EmergencyProfile;
            }
            else if (this.AttributeID == 9)
            {
                DLMS._classDLMS.ClassLimiter.EmergencyProfileGroupIdList = EmergencyProfileGroupIdList;
            }
            else if (this.AttributeID == 10)
            {
                DLMS._classDLMS.ClassLimiter.EmergencyProfileActive = EmergencyProfileActive;
            }
            else if (this.AttributeID == 11)
            {
                // Both actions go out in one write of attribute 11, so the unchanged one must
                // still hold a valid value.
                DLMS._classDLMS.ClassLimiter.OverThreshold = OverThreshold;
                DLMS._classDLMS.ClassLimiter.UnderThreshold = UnderThreshold;
            }

            //if none of the attributes were passed
            else
            {
                // Attribute 1 and unknown ids are refused without sending a request.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            //call SetRequest method to override the values of the attributes
            if (DLMS._classDLMS.ClassLimiter.SetRequest())
            {
                return true;
            }
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        /// <summary>
        /// Read the class properties from rls file
        /// </summary>
        /// <param name="classobj">Class Object</param>
        /// <returns></returns>
        public override bool ReadFromHHU(object classobj)
        {
            // Returns true without reading classobj.
            return true;
        }

        #endregion
    }
}
