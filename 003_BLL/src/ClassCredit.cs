/*
 * Mirrors one credit object of the meter: each attribute number 2–11 has a local field, and Get
 * and Set move one attribute at a time between that field and the lower-layer
 * DLMS._classDLMS.ClassCredit object, which performs the request. Every call first writes OBISCode
 * and then AttributeID or MethodID onto that object, so the request is addressed to this wrapper's
 * object. UpdateAmount, SetAmountToValue, SetAmountToValueNotReturn and InvokeCredit run methods
 * 1, 2, 2 and 3 instead of reading or writing attributes. A false result from the lower layer
 * copies DLMS._classDLMS.ResultMessage into the static ClassDLMS._errMessage.
 */
using System;
using Utils;
namespace BLL
{
    public class ClassCredit : ClassBase
    {
        /// <summary>
        /// Each backing field below holds one attribute, from 2 for this one through 11 for period;
        /// Get overwrites only the field matching AttributeID, so the rest keep whatever they held
        /// before.
        /// </summary>
        private int currentCreditAmount;
        public int CurrentCreditAmount { get { return currentCreditAmount; } set { currentCreditAmount = value; } }

        private byte creditType;
        public byte CreditType { get { return creditType; } set { creditType = value; } }

        private byte priority;
        public byte Priority { get { return priority; } set { priority = value; } }

        private int warningThreshold;
        public int WarningThreshold { get { return warningThreshold; } set { warningThreshold = value; } }

        private int limit;
        public int Limit { get { return limit; } set { limit = value; } }

        private string creditConfiguration;
        public string CreditConfiguration { get { return creditConfiguration; } set { creditConfiguration = value; } }

        private byte creditStatus;
        public byte CreditStatus { get { return creditStatus; } set { creditStatus = value; } }

        private int presetCreditAmount;
        public int PresetCreditAmount { get { return presetCreditAmount; } set { presetCreditAmount = value; } }

        private int creditAvailableThreshold;
        public int CreditAvailableThreshold { get { return creditAvailableThreshold; } set { creditAvailableThreshold = value; } }

        private Melsazo.DLMS.CustomDateTime period;
        public Melsazo.DLMS.CustomDateTime Period { get { return period; } set { period = value; } }

        /// <summary>
        /// Passes dlms to ClassBase and nothing else; the fields start at their type defaults (0 or
        /// null) until Get or a property setter fills them.
        /// </summary>
        public ClassCredit(ClassDLMS dlms):base(dlms)
        {  }

        public override bool Get()
        {
            // The request is built on the lower-layer object, so OBISCode and AttributeID are
            // written to it before GetRequest is called.
            DLMS._classDLMS.ClassCredit.OBISCode = OBISCode;
            DLMS._classDLMS.ClassCredit.AttributeID = AttributeID;
            try
            {
                // On success the matching value is read back from the lower layer into its field;
                // for example AttributeID 6 copies Limit into limit and leaves the other nine
                // fields as they were.
                if (DLMS._classDLMS.ClassCredit.GetRequest())
                {
                    switch (AttributeID) 
                    {
                        case 2:
                            currentCreditAmount = DLMS._classDLMS.ClassCredit.CurrentCreditAmount;
                            break;
                        case 3:
                            creditType = DLMS._classDLMS.ClassCredit.CreditType;
                            break;
                        case 4:
                            priority = DLMS._classDLMS.ClassCredit.Priority;
                            break;
                        case 5:
                            warningThreshold = DLMS._classDLMS.ClassCredit.WarningThreshold;
                            break;
                        case 6:
                            limit = DLMS._classDLMS.ClassCredit.Limit;
                            break;
                        case 7:
                            creditConfiguration = DLMS._classDLMS.ClassCredit.CreditConfiguration;
                            break;
                        case 8:
                            creditStatus = DLMS._classDLMS.ClassCredit.CreditStatus;
                            break;
                        case 9:
                            presetCreditAmount = DLMS._classDLMS.ClassCredit.PresetCreditAmount;
                            break;
                        case 10:
                            creditAvailableThreshold = DLMS._classDLMS.ClassCredit.CreditAvailableThreshold;
                            break;
                        case 11:
                            period = DLMS._classDLMS.ClassCredit.Period;
                            break;
                        // Attribute 1 and any number outside 2–11 change no field, yet Get still
                        // returns true after a successful request.
                        default:
                            break;
                    }
                    return true;
                }
                else
                {
                    // Callers read the failure text from the static ClassDLMS._errMessage after a
                    // false result.
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Melsazo.DLMS.HDLCException ex) { throw ex; }
            catch (Exception ex)
            {
                // HDLC exceptions are rethrown by the catch above so link failures reach the
                // caller; any other exception is logged at Info level and turned into false.
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        public override bool Set()
        {
            DLMS._classDLMS.ClassCredit.OBISCode = OBISCode;
            DLMS._classDLMS.ClassCredit.AttributeID = AttributeID;

            // The value is staged on the lower-layer object before SetRequest; there is no try
            // block here, so exceptions from the lower layer reach the caller.
            switch (AttributeID)
            {
                case 2:
                    DLMS._classDLMS.ClassCredit.CurrentCreditAmount = (int)this.currentCreditAmount;
                    break;
                case 3:
                    DLMS._classDLMS.ClassCredit.CreditType = (byte)creditType;
                    break;
                case 4:
                    DLMS._classDLMS.ClassCredit.Priority = (byte)priority;
                    break;
                case 5:
                    DLMS._classDLMS.ClassCredit.WarningThreshold = (int)warningThreshold;
                    break;
                case 6:
                    DLMS._classDLMS.ClassCredit.Limit = (int)limit;
                    break;
                case 7:
                    DLMS._classDLMS.ClassCredit.CreditConfiguration = (string)creditConfiguration;
                    break;
                case 8:
                    DLMS._classDLMS.ClassCredit.CreditStatus = (byte)creditStatus;
                    break;
                case 9:
                    DLMS._classDLMS.ClassCredit.PresetCreditAmount = (int)presetCreditAmount;
                    break;
                case 10:
                    DLMS._classDLMS.ClassCredit.CreditAvailableThreshold = (int)creditAvailableThreshold;
                    break;
                case 11:
                    DLMS._classDLMS.ClassCredit.Period = period;
                    break;
                // Attribute 1 and any number outside 2–11 are refused before any request is sent.
                default:
                    ClassDLMS._errMessage = "Service not supported";
                    return false;
            }

            // Returns true as soon as the lower layer accepts the write; the local field is not
            // read back from the meter.
            if (DLMS._classDLMS.ClassCredit.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public bool UpdateAmount(int data)
        {
            try
            {
                DLMS._classDLMS.ClassCredit.OBISCode = OBISCode;
                // Method 1 is run with data as its argument; AttributeID is not written for method
                // calls.
                DLMS._classDLMS.ClassCredit.MethodID = 1;
                if (DLMS._classDLMS.ClassCredit.UpdateAmount(data))
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception ex)
            {
                // Any exception here becomes false without logging.
                return false;
            }
        }

        public bool SetAmountToValue(int data,out int previously)
        {
            // The out parameter must be assigned on every path, so it starts at 0; callers see 0
            // whenever the method returns false.
            previously = 0;
            try
            {
                DLMS._classDLMS.ClassCredit.OBISCode = OBISCode;
                DLMS._classDLMS.ClassCredit.MethodID = 2;
                int va;
                if (DLMS._classDLMS.ClassCredit.SetAmountToValue(data, out va))
                {
                    // On success, previously receives the value the lower layer reported back from
                    // method 2.
                    previously = va;
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool SetAmountToValueNotReturn(int data)
        {
            try
            {
                DLMS._classDLMS.ClassCredit.OBISCode = OBISCode;
                // Same method 2 as SetAmountToValue, but the lower-layer call used here hands back
                // no previous amount.
                DLMS._classDLMS.ClassCredit.MethodID = 2;
                if (DLMS._classDLMS.ClassCredit.SetAmountToValueNotReturn(data))
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

        public bool InvokeCredit()
        {
            try
            {
                DLMS._classDLMS.ClassCredit.OBISCode = OBISCode;
                // Method 3 takes no argument from this layer.
                DLMS._classDLMS.ClassCredit.MethodID = 3;
                if (DLMS._classDLMS.ClassCredit.InvokeCredit())
                {
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Exception ex)
            {
                return false;
            }
        }

    }
}
