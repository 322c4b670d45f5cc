/*
 * Keeps a local copy of one limiter object's attributes, identified by its OBIS code, and moves
 * each attribute between that copy and a meter through the DLMS library's limiter object. Each
 * Read method points the operator's classLimiter at this object's OBIS code and an attribute
 * number, calls Get, and copies the returned value into the matching field. Each Set method does
 * the same, but it loads the field into classLimiter before calling Set. Because classLimiter is
 * one object reached through the operator, every call first rewrites its OBIS code and attribute
 * ID, so no call depends on what an earlier call left there. Every method returns false when the
 * operator is null or the OBIS code is empty, and on a failed Get or Set it copies the library's
 * error text into ErrorMessage.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Inherits from BaseClass. The fields hold attribute values only as they were last read from
    /// the meter or last prepared for it, and nothing here keeps them in step with the device on
    /// its own.
    /// </summary>
    public class LimiterClass : BaseClass
    {
        /// <summary>
        /// Owning meter, set by the two-argument constructor or by the Meter property; none of the
        /// read or write methods in this class use it.
        /// </summary>
        private MeterClass meterClass;
        /// <summary>
        /// OBIS code of the limiter on the meter. It starts empty, and while it is empty every Read
        /// and Set method returns false without touching the operator.
        /// </summary>
        private string oBIS = "";
        
        /// <summary>
        /// XmlIgnore keeps XmlSerializer from writing the meter into saved limiter settings, so
        /// after deserialization Meter is null until it is assigned.
        /// </summary>
        [XmlIgnore]
        public MeterClass Meter
        {
            get { return meterClass; }
            set { meterClass = value; }
        }

        public string OBIS
        {
            get { return oBIS; }
            set { oBIS = value; }
        }
        
        
        // Attribute 2 setting value
        private ValueObject monitoredValue;

        /// <summary>
        /// Holds whatever ValueObject the library returned for attribute 2. SetMonitorValue passes
        /// this field on as it stands, which is null if nothing was read or assigned.
        /// </summary>
        public ValueObject MonitoredValue
        {
            get { return monitoredValue; }
            set { monitoredValue = value; }
        }

        /// <summary>
        /// Text of the last library failure. Successful calls and calls stopped by the null or
        /// empty check leave it unchanged, so it can still hold a message from an earlier call.
        /// </summary>
        private string errorMessage= "";
        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; }
        }

        // Attribute 3 active threshold value
        private uint thresholdActive;
        /// <summary>
        /// Getter only: ReadThresholdActive is the one place this value changes, and because the
        /// property is read-only XmlSerializer does not save it.
        /// </summary>
        public uint ThresholdActive
        {
            get { return thresholdActive; }
        }

        // Attribute 4 cumulative counting normal threshold value
        private uint thresholdNormal;
        public uint ThresholdNormal
        {
            get { return thresholdNormal; }
            set { thresholdNormal = value; }
        }
        // Attribute 5 cumulative counting emergency threshold value
        private uint thresholdEmergency;

        
        public uint ThresholdEmergency
        {
            get { return thresholdEmergency; }
            set { thresholdEmergency = value; }
        }

        // Attribute 6 minimum overrun time in seconds
        private uint minOverThresholdDuration;
        public uint MinOverThresholdDuration
        {
            get { return minOverThresholdDuration; }
            set { minOverThresholdDuration = value; }
        }

        // Attribute 7 minimum Underrun time in seconds
        private uint minUnderThresholdDuration;
        public uint MinUnderThresholdDuration
        {
            get { return minUnderThresholdDuration; }
            set { minUnderThresholdDuration = value; }
        }

        // Attribute 8 emergency profile value
        private EmergencyProfileType emergencyProfile;
        public EmergencyProfileType EmergencyProfile
        {
            get { return emergencyProfile; }
            set { emergencyProfile = value; }
        }

         
        // Attribute 9 representation of the emergency profile list group ID
        private List<ushort> emergencyProfileGroupIdList = new List<ushort>();
        /// <summary>
        /// The public setter can replace the list, including with null, which is why
        /// ReadEmergencyProfileGroupIDList recreates it when it finds null.
        /// </summary>
        public List<ushort> EmergencyProfileGroupIdList
        {
            get { return emergencyProfileGroupIdList; }
            set { emergencyProfileGroupIdList = value; }
        }

        // Attribute 10 if true then you can enter an emergency profile
        private bool emergencyProfileActive;
        /// <summary>
        /// Filled by ReadEmergencyProfileActive; no method in this class writes attribute 10 back
        /// to the meter.
        /// </summary>
        public bool EmergencyProfileActive
        {
            get { return emergencyProfileActive; }
            set { emergencyProfileActive = value; }
        }

        // Attribute 11 parameter of script table aggregate object action
        private ActionItem underThresholdAction;
        /// <summary>
        /// Both actions belong to attribute 11, so ReadActions and SetActions always move them
        /// together in a single Get or Set.
        /// </summary>
        public ActionItem UnderThresholdAction
        {
            get { return underThresholdAction; }
            set { underThresholdAction = value; }
        }
        private ActionItem overThresholdAction;
        public ActionItem OverThresholdAction
        {
            get { return overThresholdAction; }
            set { overThresholdAction = value; }
        }


        /// <summary>
        /// Parameterless constructor, which XmlSerializer requires. It leaves Meter null and OBIS
        /// empty, so the read and write methods return false until OBIS is set.
        /// </summary>
        public LimiterClass()
        {
        }

        /// <summary>
        /// Binds the limiter to a meter and an OBIS code. A null or empty obis still makes every
        /// read and write method return false.
        /// </summary>
        public LimiterClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            this.oBIS = obis;
        }

        /// <summary>
        /// Reads attribute 2. The null and empty checks run before classLimiter is touched. On
        /// success MonitoredObj is copied in; on failure only errorMessage changes, and the
        /// previous monitoredValue stays.
        /// </summary>
        internal bool ReadMonitorValue(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                // OBISCode and AttributeID must both be set before Get, because classLimiter is
                // shared and otherwise keeps whatever object and attribute a previous call
                // targeted.
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classLimiter.Get())
                {
                    this.monitoredValue = dlmsOper.GetClassDLMS.classLimiter.MonitoredObj;

                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes attribute 2. Unlike the other methods here it is public. MonitoredObj is loaded
        /// after the target is set and before Set, so Set sends this object's value to this
        /// object's OBIS code.
        /// </summary>
        public bool SetMonitorValue(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 2;

                dlmsOper.GetClassDLMS.classLimiter.MonitoredObj = this.monitoredValue;
              
                if (dlmsOper.GetClassDLMS.classLimiter.Set())
                {
                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }
  
        /// <summary>
        /// Reads attribute 3 into thresholdActive, the only way that field gets a value; this class
        /// has no matching Set method.
        /// </summary>
        internal bool ReadThresholdActive(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classLimiter.Get())
                {
                    this.thresholdActive = dlmsOper.GetClassDLMS.classLimiter.ThresholdActive;

                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 4, the normal threshold, following the same guard, target, Get and copy
        /// steps as the other Read methods.
        /// </summary>
        internal bool ReadThresholdNormal(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classLimiter.Get())
                {
                    this.thresholdNormal = dlmsOper.GetClassDLMS.classLimiter.ThresholdNormal;

                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Writes thresholdNormal as attribute 4. OBISCode, AttributeID and ThresholdNormal must
        /// all be in place before Set. When Set returns false, errorMessage takes the library's
        /// text.
        /// </summary>
        internal bool SetThresholdNormal(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 4;

                dlmsOper.GetClassDLMS.classLimiter.ThresholdNormal = this.thresholdNormal;

                if (dlmsOper.GetClassDLMS.classLimiter.Set())
                {
                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 5, the emergency threshold, into thresholdEmergency; on failure the
        /// field keeps its old value.
        /// </summary>
        internal bool ReadThresholdEmergency(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 5;
                if (dlmsOper.GetClassDLMS.classLimiter.Get())
                {
                    this.thresholdEmergency = dlmsOper.GetClassDLMS.classLimiter.ThresholdEmergency;

                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes thresholdEmergency as attribute 5 in the same order: target first, then value,
        /// then Set.
        /// </summary>
        internal bool SetThresholdEmergency(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 5;

                dlmsOper.GetClassDLMS.classLimiter.ThresholdEmergency = this.thresholdEmergency;

                if (dlmsOper.GetClassDLMS.classLimiter.Set())
                {
                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 6, the minimum over-threshold duration. The existing field comment gives
        /// its unit as seconds.
        /// </summary>
        internal bool ReadMinOverThresholdDuration(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 6;
                if (dlmsOper.GetClassDLMS.classLimiter.Get())
                {
                    this.minOverThresholdDuration = dlmsOper.GetClassDLMS.classLimiter.MinOverThresholdDuration;

                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes minOverThresholdDuration as attribute 6. The uint value is passed to the library
        /// unchanged, with no range check here.
        /// </summary>
        internal bool SetMinOverThresholdDuration(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 6;

                dlmsOper.GetClassDLMS.classLimiter.MinOverThresholdDuration = this.minOverThresholdDuration;

                if (dlmsOper.GetClassDLMS.classLimiter.Set())
                {
                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 7, the minimum under-threshold duration, into its field.
        /// </summary>
        internal bool ReadMinUnderThresholdDuration(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 7;
                if (dlmsOper.GetClassDLMS.classLimiter.Get())
                {
                    this.minUnderThresholdDuration = dlmsOper.GetClassDLMS.classLimiter.MinUnderThresholdDuration;

                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes minUnderThresholdDuration as attribute 7, following the same sequence as the
        /// other Set methods.
        /// </summary>
        internal bool SetMinUnderThresholdDuration(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 7;

                dlmsOper.GetClassDLMS.classLimiter.MinUnderThresholdDuration = this.minUnderThresholdDuration;

                if (dlmsOper.GetClassDLMS.classLimiter.Set())
                {
                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 8 and stores the library's EmergencyProfileType object as it comes back.
        /// </summary>
        internal bool ReadEmergencyProfile(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 8;
                if (dlmsOper.GetClassDLMS.classLimiter.Get())
                {
                    this.emergencyProfile = dlmsOper.GetClassDLMS.classLimiter.EmergencyProfile;

                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes emergencyProfile as attribute 8, passing the field's current object to
        /// classLimiter.
        /// </summary>
        internal bool SetEmergencyProfile(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 8;

                dlmsOper.GetClassDLMS.classLimiter.EmergencyProfile = this.emergencyProfile;

                if (dlmsOper.GetClassDLMS.classLimiter.Set())
                {
                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 9, the emergency profile group ID list.
        /// </summary>
        internal bool ReadEmergencyProfileGroupIDList(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 9;
                if (dlmsOper.GetClassDLMS.classLimiter.Get())
                {
                    // The public setter can leave the field null, so a new list is created instead
                    // of calling Clear on null.
                    if (null == this.emergencyProfileGroupIdList)
                    {
                        this.emergencyProfileGroupIdList = new List<ushort>();
                    }
                    // Clear followed by AddRange refills the same list instance, so code that
                    // already holds the list from EmergencyProfileGroupIdList sees the new IDs;
                    // for example, a list holding 1 and 2 becomes just 5 when the meter returns 5.
                    this.emergencyProfileGroupIdList.Clear();
                    this.emergencyProfileGroupIdList.AddRange(dlmsOper.GetClassDLMS.classLimiter.EmergencyProfileGroupIdList);

                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the group ID list as attribute 9.
        /// </summary>
        internal bool SetEmergencyProfileGroupIDList(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 9;

                // The field's list is assigned to the limiter property as the value that Set
                // sends.
                dlmsOper.GetClassDLMS.classLimiter.EmergencyProfileGroupIdList = this.emergencyProfileGroupIdList;

                if (dlmsOper.GetClassDLMS.classLimiter.Set())
                {
                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 10, which the field comment describes as whether an emergency profile
        /// may be entered.
        /// </summary>
        internal bool ReadEmergencyProfileActive(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 10;
                if (dlmsOper.GetClassDLMS.classLimiter.Get())
                {
                    this.emergencyProfileActive = dlmsOper.GetClassDLMS.classLimiter.EmergencyProfileActive;

                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// A single Get on attribute 11 fills both OverThreshold and UnderThreshold. Both fields
        /// are therefore updated together on success, and neither changes on failure.
        /// </summary>
        internal bool ReadActions(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 11;
                if (dlmsOper.GetClassDLMS.classLimiter.Get())
                {
                    // The over-threshold action is copied before the under-threshold one; the two
                    // assignments are independent, so their order has no effect.
                    this.overThresholdAction = dlmsOper.GetClassDLMS.classLimiter.OverThreshold;
                    this.underThresholdAction = dlmsOper.GetClassDLMS.classLimiter.UnderThreshold;

                    return true;
                }
                else
                {
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Loads both action fields into classLimiter before one Set on attribute 11. Any field
        /// that was never read or assigned is passed to classLimiter as null.
        /// </summary>
        internal bool SetActions(DLMSOperator dlmsOper)
        {
            if ((null != dlmsOper) && (!string.IsNullOrEmpty(this.oBIS)))
            {
                dlmsOper.GetClassDLMS.classLimiter.OBISCode = this.oBIS;
                dlmsOper.GetClassDLMS.classLimiter.AttributeID = 11;

                dlmsOper.GetClassDLMS.classLimiter.OverThreshold = this.overThresholdAction;
                dlmsOper.GetClassDLMS.classLimiter.UnderThreshold = this.underThresholdAction;

                if (dlmsOper.GetClassDLMS.classLimiter.Set())
                {
                    return true;
                }
                else
                {
                    // A failed Set leaves both local action fields as they were and records only
                    // the library's error text.
                    this.errorMessage = dlmsOper.GetClassDLMS.ErrorMessage;
                    return false;
                }
            }
            return false;
        }
    }



}
