/*
 * Mirrors a payment parameters object on a meter: balances, a last-payment value, a no-disconnect
 * calendar and several credit thresholds. Values are read and written one at a time, with
 * AttributeID 2 to 12 choosing which one. Get and Set copy the inherited OBISCode and AttributeID
 * onto the protocol-level object under DLMS._classDLMS, then issue a get or set request and copy
 * the single value between that object and this one. Two properties here are second names for
 * existing thresholds, so they share storage with them. Failures return false and leave text in
 * ClassDLMS._errMessage.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;

namespace BLL
{
    public class ClassPaymentFunctionalParameters : ClassBase
    {
        /// <summary>
        /// Starts as an empty list rather than null. A successful Get with AttributeID 6 replaces
        /// the list reference with the one from the protocol object.
        /// </summary>
        private List<WindowElement> no_disconnect_calendar = new List<WindowElement>();
        /// <summary>
        /// List of dates of no disconnection.
        ///</summary>/    
        public List<WindowElement> No_disconnect_calendar
        {
            get { return no_disconnect_calendar; }
            set { no_disconnect_calendar = value; }
        }
        /// <summary>
        /// Last payment.
        ///</summary>/
        public UTRN_Value UtrnValue;
        /// <summary>
        /// Normal credits.
        ///</summary>/
        public Int32 Normal_Balance;
        /// <summary>
        /// Holiday credits.
        ///</summary>/
        public UInt32 Holiday_Balance;
        /// <summary>
        /// Weekend credits.
        ///</summary>/
        public UInt32 Weekend_Balance;
        /// <summary>
        /// The thresholds are UInt16, so each holds 0 to 65535 and starts at 0 until a Get or a
        /// setter changes it.
        /// </summary>
        private UInt16 emergency_credit_threshold = 0;
        /// <summary>
        /// Trigger for emergency credit. 
        ///</summary>/
        public UInt16 Emergency_credit_threshold
        {
            set { emergency_credit_threshold = value; }
            get { return emergency_credit_threshold; }
        }
        private UInt16 emergency_credit_limit = 0;
        /// <summary>
        /// Load limit for emergency credit.
        ///</summary>/
        public UInt16 Emergency_credit_limit
        {
            set { emergency_credit_limit = value; }
            get { return emergency_credit_limit; }
        }
        /// <summary>
        /// Attribute 9 reads and writes this field, whichever of its two properties was used to
        /// change it.
        /// </summary>
        private UInt16 disablement_threshold = 0;
        /// <summary>
        /// Holiday credit threshold.
        ///</summary>/
        public UInt16 Disablement_threshold
        {
            set { disablement_threshold = value; }
            get { return disablement_threshold; }
        }
        /// <summary>
        /// This property shares disablement_threshold. For example, setting
        /// Holiday_credit_threshold_1 to 500 makes Disablement_threshold return 500, and a Set with
        /// AttributeID 9 then writes 500.
        /// </summary>
        public UInt16 Holiday_credit_threshold_1
        {
            set { disablement_threshold = value; }
            get { return disablement_threshold; }
        }
        /// <summary>
        /// Attribute 10 reads and writes this field.
        /// </summary>
        private UInt16 low_credit_threshold = 0;
        /// <summary>
        /// Touching the credit level connects the relay.
        ///</summary>/
        public UInt16 Low_credit_threshold
        {
            set { low_credit_threshold = value; }
            get { return low_credit_threshold; }
        }
        /// <summary>
        /// This property shares low_credit_threshold, so setting it changes Low_credit_threshold
        /// and the value Set writes for AttributeID 10.
        /// </summary>
        public UInt16 Weekend_credit_threshold_2
        {
            set { low_credit_threshold = value; }
            get { return low_credit_threshold; }
        }
        /// <summary>
        /// Emergency alarm threshold for holiday credit.
        ///</summary>/
        public UInt16 Holiday_alarm_threshold;
        /// <summary>
        /// Emergency alarm threshold for weekend credit.
        ///</summary>/
        public UInt16 Weekend_alarm_threshold;

        public ClassPaymentFunctionalParameters(ClassDLMS cDlms) : base(cDlms) { }

        public override bool Get()
        {
            // These must be copied before each request, since the protocol object is shared and
            // keeps whatever object and attribute it was last given.
            DLMS._classDLMS.ClassPaymentFunctionalParameters.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPaymentFunctionalParameters.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassPaymentFunctionalParameters.GetRequest())
                {
                    if (AttributeID == 1) this.LogicName = DLMS._classDLMS.ClassPaymentFunctionalParameters.LogicalName;
                    // The IDs do not follow the field order: 2 is the normal balance, 3 the
                    // holiday balance, 4 the last payment value and 5 the weekend balance. Only
                    // the matched field is updated, and an unmatched ID still returns true.
                    if (AttributeID == 2) Normal_Balance = DLMS._classDLMS.ClassPaymentFunctionalParameters.Normal_Balance;
                    else if (AttributeID == 3) Holiday_Balance = DLMS._classDLMS.ClassPaymentFunctionalParameters.Holiday_Balance;
                    else if (AttributeID == 4) UtrnValue = DLMS._classDLMS.ClassPaymentFunctionalParameters.UtrnValue;
                    else if (AttributeID == 5) Weekend_Balance = DLMS._classDLMS.ClassPaymentFunctionalParameters.Weekend_Balance;
                    else if (AttributeID == 6) No_disconnect_calendar = DLMS._classDLMS.ClassPaymentFunctionalParameters.No_disconnect_calendar;
                    else if (AttributeID == 7) emergency_credit_threshold = DLMS._classDLMS.ClassPaymentFunctionalParameters.Emergency_credit_threshold;
                    else if (AttributeID == 8) emergency_credit_limit = DLMS._classDLMS.ClassPaymentFunctionalParameters.Emergency_credit_limit;
                    else if (AttributeID == 9) disablement_threshold = DLMS._classDLMS.ClassPaymentFunctionalParameters.Disablement_threshold;
                    else if (AttributeID == 10) low_credit_threshold = DLMS._classDLMS.ClassPaymentFunctionalParameters.Low_credit_threshold;
                    else if (AttributeID == 11) Holiday_alarm_threshold = DLMS._classDLMS.ClassPaymentFunctionalParameters.Holiday_alarm_threshold;
                    else if (AttributeID == 12) Weekend_alarm_threshold = DLMS._classDLMS.ClassPaymentFunctionalParameters.Weekend_alarm_threshold;
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException dlmsex)
            {
                // HDLC exceptions go to the caller unchanged.
                throw dlmsex;
            }
            catch (Exception ex)
            {
                // Other exceptions are logged and end as false without new error text.
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        public override bool Set()
        {
            DLMS._classDLMS.ClassPaymentFunctionalParameters.OBISCode = OBISCode;
            DLMS._classDLMS.ClassPaymentFunctionalParameters.AttributeID = AttributeID;
            // Each branch hands one local value to the protocol object. For example, AttributeID
            // 11 sends Holiday_alarm_threshold and nothing else.
            if (AttributeID == 2) DLMS._classDLMS.ClassPaymentFunctionalParameters.Normal_Balance = Normal_Balance;
            else if (AttributeID == 3) DLMS._classDLMS.ClassPaymentFunctionalParameters.Holiday_Balance = Holiday_Balance;
            else if (AttributeID == 4) DLMS._classDLMS.ClassPaymentFunctionalParameters.UtrnValue = UtrnValue;
            else if (AttributeID == 5) DLMS._classDLMS.ClassPaymentFunctionalParameters.Weekend_Balance = Weekend_Balance;
            else if (AttributeID == 6) DLMS._classDLMS.ClassPaymentFunctionalParameters.No_disconnect_calendar = no_disconnect_calendar;
            else if (AttributeID == 7) DLMS._classDLMS.ClassPaymentFunctionalParameters.Emergency_credit_threshold = emergency_credit_threshold;
            else if (AttributeID == 8) DLMS._classDLMS.ClassPaymentFunctionalParameters.Emergency_credit_limit = emergency_credit_limit;
            else if (AttributeID == 9) DLMS._classDLMS.ClassPaymentFunctionalParameters.Disablement_threshold = disablement_threshold;
            else if (AttributeID == 10) DLMS._classDLMS.ClassPaymentFunctionalParameters.Low_credit_threshold = low_credit_threshold;
            else if (AttributeID == 11) DLMS._classDLMS.ClassPaymentFunctionalParameters.Holiday_alarm_threshold = Holiday_alarm_threshold;
            else if (AttributeID == 12) DLMS._classDLMS.ClassPaymentFunctionalParameters.Weekend_alarm_threshold = Weekend_alarm_threshold;
            else
            {
                // Attribute 1 and IDs outside 2 to 12 are refused with this message, and no
                // request is made.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassPaymentFunctionalParameters.SetRequest()) return true;
            // When the device or link rejects the write, the result message from the protocol
            // layer becomes the error text.
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }
    }
}
