/*
 * Holds a meter's payment settings and moves them one at a time between public fields and a meter
 * over DLMS. Each threshold, balance, calendar and UTRN method points the operator's payment
 * parameters object at the OBIS code given at construction and at one attribute number, then
 * transfers one value. A Read calls Get and, only on success, copies the matching property into
 * the field. A Set copies the field into the parameters object and calls Set. Every such method
 * returns false when the operator is null or the transfer fails.
 */
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The public fields serve as a local copy: Read methods fill them from the meter and Set
    /// methods send their current contents, so callers may edit fields between a Read and a Set.
    /// Nothing ties the fields together, and each one moves on its own.
    /// </summary>
    public class PaymentConfigClass : BaseClass
    {
        #region Private Member Variables

        private readonly MeterClass meterClass;

        #endregion

        #region Public Member Variables

        public uint[,] Block_energy_threshold_matrix;

        public ushort[,] Block_pricing_matrix;

        /// <summary>
        /// Disablement_threshold, Emergency_credit_limit, Emergency_credit_threshold and
        /// Low_credit_threshold travel as attributes 9, 8, 7 and 10. Each is a 16-bit unsigned
        /// value, so it ranges from 0 to 65535.
        /// </summary>
        public ushort Disablement_threshold;

        public ushort Emergency_credit_limit;

        public ushort Emergency_credit_threshold;

        public ushort Low_credit_threshold;

        public int MatrixUse;

        /// <summary>
        /// Travels as attribute 6. It stays null until ReadNoDisconnectCalendar succeeds or a
        /// caller assigns it, and SetNoDisconnectCalendar passes whatever it holds at that moment,
        /// null included.
        /// </summary>
        public List<WindowElement> No_disconnect_calendar;

        public PaymentMode Payment_mode;

        public StandingCharge Standing_charge;

        public TouMode Tou_mode;

        public ushort[] Tou_price_matrix;

        public string Utrn_value;

        /// <summary>
        /// Attribute 4 carries this typed value; ReadUTRNValue and SetUTRNValue use it and leave
        /// the string Utrn_value above untouched.
        /// </summary>
        public UTRN_Value UtrnValue;


        /// <summary>
        /// Attribute 3, an unsigned 32-bit value.
        /// </summary>
        public uint Holiday_Balance;


        /// <summary>
        /// Attribute 2. Unlike the holiday and weekend balances this is a signed int, so it is the
        /// only balance field here that can hold a negative number.
        /// </summary>
        public int Normal_Balance;


        /// <summary>
        /// Attribute 5, an unsigned 32-bit value like the holiday balance.
        /// </summary>
        public uint Weekend_Balance;

        /// <summary>
        /// Weekend_alarm_threshold is attribute 12 and Holiday_alarm_threshold is attribute 11;
        /// both are 16-bit unsigned.
        /// </summary>
        public ushort Weekend_alarm_threshold;
        public ushort Holiday_alarm_threshold;

        #endregion

        #region Public Member Functions

        /// <summary>
        /// Only stores its arguments and reads nothing from the device, so every field keeps its C#
        /// default (zero or null) until a Read method succeeds or a caller assigns it.
        /// </summary>
        public PaymentConfigClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            // oBis is inherited from BaseClass and is written into OBISCode by every transfer
            // method below, so one instance always addresses the same COSEM object.
            oBis = obis;
        }

        #endregion

        internal bool ReadPriceMatrix(DLMSOperator dlmsOper)
        {
            return false;
        }

        internal bool SetPriceMatrix(DLMSOperator dlmsOper)
        {
            return false;
        }



        /// <summary>
        /// 下载Emergency credit threshold 
        /// </summary>
        internal bool ReadEmergencyCreditThreshold(DLMSOperator dlmsOper)
        {
            // A null operator skips the transfer and reaches the final return false, which is also
            // where a failed Get ends, so the result alone does not tell the two apart.
            if (dlmsOper != null)
            {
                // The OBIS code and the attribute number both go onto the parameters object before
                // Get because together they select which value Get fetches. The methods below
                // repeat this pair on every call instead of relying on a previous call's settings.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                // Attribute 7 holds the emergency credit threshold. Across this class the numbers
                // run from 2 to 12, since attribute 1 of a COSEM object is its logical name.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 7;
                if (dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Get())
                {
                    // Copied only after Get returns true; if Get fails, the field keeps its
                    // earlier value.
                    Emergency_credit_threshold = dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Emergency_credit_threshold;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 配置Emergency credit threshold 
        /// </summary>
        internal bool SetEmergencyCreditThreshold(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 7;
                // Whatever the field holds now is sent, so the caller must assign it before
                // calling. With no prior read or assignment, it sends 0.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Emergency_credit_threshold = Emergency_credit_threshold;
                // Set's result is returned directly, and the field is not read back to confirm
                // what the meter stored.
                return dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// 下载Emergenty credit limit 
        /// </summary>
        internal bool ReadEmergenctyCreditLimit(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                // Attribute 8 goes through the same parameters object as attribute 7, so calling
                // this after ReadEmergencyCreditThreshold replaces the attribute number that call
                // left.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 8;
                if (dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Get())
                {
                    // Updated only on a successful Get; otherwise the previous limit remains.
                    Emergency_credit_limit = dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Emergency_credit_limit;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 配置Emergenty credit limit 
        /// </summary>
        internal bool SetEmergenctyCreditLimit(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 8;
                // The limit is sent as it stands in the field; a value never read or assigned goes
                // out as 0.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Emergency_credit_limit = Emergency_credit_limit;
                return dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// 下载Disablenment Threshold
        /// </summary>
        internal bool ReadDisablementThreshold(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                // Attribute 9 selects the disablement threshold.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 9;
                if (dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Get())
                {
                    // A failed Get leaves this field unchanged and returns false below.
                    Disablement_threshold = dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Disablement_threshold;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 配置Disablenment Threshold
        /// </summary>
        internal bool SetDisablementThreshold(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 9;
                // The current field value is written before Set, so assign it first.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Disablement_threshold = Disablement_threshold;
                return dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// 下载Low credit threshold 
        /// </summary>
        internal bool ReadLowCreditThreshold(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                // Attribute 10 selects the low credit threshold.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 10;
                if (dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Get())
                {
                    // Copied only on success, like the other reads.
                    Low_credit_threshold = dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Low_credit_threshold;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 配置Low credit threshold
        /// </summary>
        internal bool SetLowCreditThreshold(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 10;
                // Sends the field's present value; the meter's answer is the only result returned.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Low_credit_threshold = Low_credit_threshold;
                return dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// 下载No disconnect calendar
        /// </summary>
        internal bool ReadNoDisconnectCalendar(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                // Attribute 6 selects the no-disconnect calendar, a list of WindowElement entries.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 6;
                if (dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Get())
                {
                    // On success this replaces the field with the list held by the parameters
                    // object; on failure the old list, or null, remains.
                    No_disconnect_calendar = dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.No_disconnect_calendar;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 配置No disconnect calendar
        /// </summary>
        internal bool SetNoDisconnectCalendar(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 6;
                // The list is handed to the parameters object as it stands, so any edits the
                // caller made to it are what Set sends.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.No_disconnect_calendar = No_disconnect_calendar;
                return dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// 下载UTRN value 
        /// </summary>
        internal bool ReadUTRNValue(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                // Attribute 4 selects the UTRN value.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Get())
                {
                    // Only the typed UtrnValue is filled; the string Utrn_value is not changed by
                    // this read.
                    UtrnValue = dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.UtrnValue;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 配置UTRN value 
        /// </summary>
        internal bool SetUTRNValue(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 4;
                // Sends the typed UtrnValue; the string field plays no part in the request.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.UtrnValue = UtrnValue;
                return dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// 下载holiday balance 
        /// </summary>
        internal bool ReadHolidayBalance(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                // Attribute 3 selects the holiday balance.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Get())
                {
                    // An unsigned value, so it is never negative here.
                    Holiday_Balance = dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Holiday_Balance;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 配置holiday balance 
        /// </summary>
        internal bool SetHolidayBalance(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 3;
                // Sends the field as it stands; a balance never read or set goes out as 0.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Holiday_Balance = Holiday_Balance;
                return dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// 下载normal balance 
        /// </summary>
        internal bool ReadNormalBalance(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                // Attribute 2 selects the normal balance.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 2;
                if (dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Get())
                {
                    // Stored as a signed int, so a negative balance read from the meter keeps its
                    // sign.
                    Normal_Balance = dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Normal_Balance;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 配置normal balance 
        /// </summary>
        internal bool SetNormalBalance(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 2;
                // A negative Normal_Balance is sent with its sign, unlike the unsigned holiday and
                // weekend balances.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Normal_Balance = Normal_Balance;
                return dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Set();
            }
            return false;
        }


        /// <summary>
        /// 下载weekend balance 
        /// </summary>
        internal bool ReadWeekendBalance(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                // Attribute 5 selects the weekend balance.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 5;
                if (dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Get())
                {
                    // Copied only when Get succeeds.
                    Weekend_Balance = dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Weekend_Balance;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 配置weekend balance 
        /// </summary>
        internal bool SetWeekendBalance(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 5;
                // The weekend balance sent is whatever the field holds at call time.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Weekend_Balance = Weekend_Balance;
                return dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Set();
            }
            return false;
        }


        /// <summary>
        /// 下载holiday_alarm_threshold
        /// </summary>
        internal bool ReadHolidayAlarmThreshold(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                // Attribute 11 selects the holiday alarm threshold.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 11;
                if (dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Get())
                {
                    // Left unchanged if Get fails.
                    Holiday_alarm_threshold = dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Holiday_alarm_threshold;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 配置holiday_alarm_threshold
        /// </summary>
        internal bool SetHolidayAlarmThreshold(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 11;
                // Write the field before calling, since its present value is what Set sends.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Holiday_alarm_threshold = Holiday_alarm_threshold;
                return dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// 下载Weekend_alarm_threshold
        /// </summary>
        internal bool ReadWeekendAlarmThreshold(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                // Attribute 12, the highest attribute number this class uses, selects the weekend
                // alarm threshold.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 12;
                if (dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Get())
                {
                    // Copied only on a successful Get, like every other read here.
                    Weekend_alarm_threshold = dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Weekend_alarm_threshold;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 配置Weekend_alarm_threshold
        /// </summary>
        internal bool SetWeekendAlarmThreshold(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.AttributeID = 12;
                // Sends the current field value, 0 if it was never read or assigned.
                dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Weekend_alarm_threshold = Weekend_alarm_threshold;
                // Returns the meter's Set result unchanged; the field is not re-read afterwards.
                return dlmsOper.GetClassDLMS.classPaymentFunctionalParameters.Set();
            }
            return false;
        }
    }
}
