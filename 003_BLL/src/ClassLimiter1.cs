using System;
using System.Collections.Generic;
using System.Linq;
using Melsazo.DLMS;

namespace BLL
{
    /// <summary>
    /// Represents the Limiter (Ver1) class.
    /// </summary>
    public class ClassLimiter1 : ClassBase
    {
        /// <summary>
        /// The BLL monitoredObj attribute
        /// </summary>
        public ValueObject MonitoredObj;

        /// <summary>
        /// The BLL thresholdActive attribute
        /// </summary>
        public float ThresholdActive;

        /// <summary>
        /// The BLL thresholdNormal attribute
        /// </summary>
        public float ThresholdNormal;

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
        public ClassLimiter1(ClassDLMS dlms)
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
            DLMS._classDLMS.ClassLimiter1.OBISCode = this.OBISCode;
            // The OBIS code and attribute id go to the shared protocol object before each request.
            // No classId is set in this class's constructor.
            DLMS._classDLMS.ClassLimiter1.AttributeID = this.AttributeID;
            try
            {
                //call the GetRequest method to get teh attributes
                if (DLMS._classDLMS.ClassLimiter1.GetRequest())
                {
                    // Attribute 1 is checked separately, and the following checks are independent
                    // ifs, so exactly one field changes for a given AttributeID.
                    if (this.AttributeID == 1)//logical_name
                    {
                        this.LogicName = DLMS._classDLMS.ClassLimiter1.LogicalName;

                    }

                    if (this.AttributeID == 2)
                    {
                        MonitoredObj = DLMS._classDLMS.ClassLimiter1.MonitoredObj;
                    }
                    if (this.AttributeID == 3)
                    {
                        // In this version the active and normal thresholds are floats, while
                        // ClassLimiter keeps them as UInt32. The emergency threshold is a UInt32
                        // in both.
                        ThresholdActive = DLMS._classDLMS.ClassLimiter1.ThresholdActive;
                    }
                    if (this.AttributeID == 4)
                    {
                        ThresholdNormal = DLMS._classDLMS.ClassLimiter1.ThresholdNormal;
                    }
                    if (this.AttributeID == 5)
                    {
                        ThresholdEmergency = DLMS._classDLMS.ClassLimiter1.ThresholdEmergency;
                    }
                    if (this.AttributeID == 6)
                    {
                        MinOverThresholdDuration = DLMS._classDLMS.ClassLimiter1.MinOverThresholdDuration;
                    }
                    if (this.AttributeID == 7)
                    {
                        MinUnderThresholdDuration = DLMS._classDLMS.ClassLimiter1.MinUnderThresholdDuration;
                    }
                    if (this.AttributeID == 8)
                    {
                        EmergencyProfile = DLMS._classDLMS.ClassLimiter1.EmergencyProfile;
                    }
                    if (this.AttributeID == 9)
                    {
                        EmergencyProfileGroupIdList = DLMS._classDLMS.ClassLimiter1.EmergencyProfileGroupIdList;
                    }
                    if (this.AttributeID == 10)
                    {
                        EmergencyProfileActive = DLMS._classDLMS.ClassLimiter1.EmergencyProfileActive;
                    }
                    if (this.AttributeID == 11)
                    {
                        // Attribute 11 holds both actions, so a single read fills the over and the
                        // under threshold action together.
                        OverThreshold = DLMS._classDLMS.ClassLimiter1.OverThreshold;
                        UnderThreshold = DLMS._classDLMS.ClassLimiter1.UnderThreshold;
                    }


                    // Ids outside 1 to 11 return true with no field changed.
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
            DLMS._classDLMS.ClassLimiter1.OBISCode = this.OBISCode;
            // Only the field matching AttributeID is written, so it must be filled before Set is
            // called.
            DLMS._classDLMS.ClassLimiter1.AttributeID = this.AttributeID;

            if (this.AttributeID == 2)
            {
                DLMS._classDLMS.ClassLimiter1.MonitoredObj = MonitoredObj;
            }
            else if (this.AttributeID == 3)
            {
                DLMS._classDLMS.ClassLimiter1.ThresholdActive = ThresholdActive;
            }
            else if (this.AttributeID == 4)
            {
                DLMS._classDLMS.ClassLimiter1.ThresholdNormal = ThresholdNormal;
            }
            else if (this.AttributeID == 5)
            {
                DLMS._classDLMS.ClassLimiter1.ThresholdEmergency = ThresholdEmergency;
            }
            else if (this.AttributeID == 6)
            {
                DLMS._classDLMS.ClassLimiter1.MinOverThresholdDuration = MinOverThresholdDuration;
            }
            else if (this.AttributeID == 7)
            {
                DLMS._classDLMS.ClassLimiter1.MinUnderThresholdDuration = MinUnderThresholdDuration;
            }
            else if (this.AttributeID == 8)
            {
                DLMS._classDLMS.ClassLimiter1.EmergencyProfile = EmergencyProfile;
            }
            else if (this.AttributeID == 9)
            {
                DLMS._classDLMS.ClassLimiter1.EmergencyProfileGroupIdList = EmergencyProfileGroupIdList;
            }
            else if (this.AttributeID == 10)
            {
                DLMS._classDLMS.ClassLimiter1.EmergencyProfileActive = EmergencyProfileActive;
            }
            else if (this.AttributeID == 11)
            {
                // Both actions are sent in one write of attribute 11. Both must be set, as the one
                // not being changed is sent as well.
                DLMS._classDLMS.ClassLimiter1.OverThreshold = OverThreshold;
                DLMS._classDLMS.ClassLimiter1.UnderThreshold = UnderThreshold;
            }

            //if none of the attributes were passed
            else
            {
                // Attribute 1 and ids outside 2 to 11 are refused locally with no request made.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            //call SetRequest method to override the values of the attributes
            if (DLMS._classDLMS.ClassLimiter1.SetRequest())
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
