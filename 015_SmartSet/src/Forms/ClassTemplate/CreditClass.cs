/*
 * Keeps a local copy of one meter credit object's attributes, selected by an OBIS code, and moves
 * each attribute to or from the meter through the ClassCredit object reached via a DLMSOperator.
 * Each Read/Set pair follows the same steps: point ClassCredit at this instance's oBis, pick the
 * attribute number, then send a get or set request. A read copies ClassCredit's matching property
 * into the field only when the request succeeds. The amount and invoke methods set only the OBIS
 * code and call a ClassCredit method directly. Because ClassCredit is reached through the operator
 * rather than owned here, every method re-sends oBis before each request.
 */
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The public fields act as a cache of meter values, and each Set method sends the field's
    /// current value. To change an attribute, assign the field first and then call its Set method;
    /// to refresh it, call the Read method. oBis is not declared here and comes from BaseClass.
    /// </summary>
    public class CreditClass : BaseClass
    {
        /// <summary>
        /// Filled from attribute 1 by ReadLogicName; no method writes it back to the meter.
        /// </summary>
        public string LogicName;
        private MeterClass meterClass;
        /// <summary>
        /// Attribute 2; the amount methods further down do not update this field, so it reflects
        /// only the last read or the value assigned locally.
        /// </summary>
        public int CurrentCreditAmount;
        /// <summary>
        /// Attribute 3, held as a raw byte with no range check before it is sent.
        /// </summary>
        public byte CreditType;
        /// <summary>
        /// Attribute 4, raw byte.
        /// </summary>
        public byte Priority;
        /// <summary>
        /// Attribute 5.
        /// </summary>
        public int WarningThreshold;
        /// <summary>
        /// Attribute 6.
        /// </summary>
        public int Limit;
        /// <summary>
        /// Attribute 7, kept as a string and handed to ClassCredit unchanged in both directions.
        /// </summary>
        public string CreditConfiguration;
        /// <summary>
        /// Attribute 8, raw byte.
        /// </summary>
        public byte CreditStatus;
        /// <summary>
        /// Attribute 9.
        /// </summary>
        public int PresetCreditAmount;
        /// <summary>
        /// Attribute 10; the Read/Set methods for it are spelled "Avaliable".
        /// </summary>
        public int CreditAvailableThreshold;
        /// <summary>
        /// Attribute 11; null until ReadPeriod succeeds or a value is assigned.
        /// </summary>
        public CustomDateTime Period;

        /// <summary>
        /// Leaves oBis as BaseClass initialises it, so it must hold the target OBIS code before any
        /// request, since every method sends it as the address.
        /// </summary>
        public CreditClass()
        {

        }
        /// <summary>
        /// Binds this instance to one credit object: every later request uses the obis passed here.
        /// </summary>
        public CreditClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }
        /// <summary>
        /// Returns false and leaves LogicName unchanged when dlmsOper is null or the get request
        /// fails; true only after the value has been copied.
        /// </summary>
        internal bool ReadLogicName(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // OBIS code and attribute ID are set on every call because ClassCredit keeps
                // whatever the previous request left there.
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(1);
                // The property is read only after GetRequest returns true, so a failed read never
                // overwrites the cached field with stale data.
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCredit.GetRequest())
                {
                    LogicName = dlmsOper.GetClassDLMS._classDLMS.ClassCredit.LogicalName;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same pattern with attribute 2; on failure CurrentCreditAmount keeps its previous value.
        /// </summary>
        internal bool ReadCurrentCreditAmount(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(2);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCredit.GetRequest())
                {
                    CurrentCreditAmount = dlmsOper.GetClassDLMS._classDLMS.ClassCredit.CurrentCreditAmount;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Loads the cached CurrentCreditAmount into ClassCredit before SetRequest, because the
        /// request sends whatever ClassCredit holds; the result is SetRequest's own bool, and the
        /// field is not re-read afterwards.
        /// </summary>
        internal bool SetCurrentCreditAmount(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(2);
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.CurrentCreditAmount = CurrentCreditAmount;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCredit.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Attribute 3 read; returns false for a null operator or a failed request.
        /// </summary>
        internal bool ReadCreditType(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(3);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCredit.GetRequest())
                {
                    CreditType = dlmsOper.GetClassDLMS._classDLMS.ClassCredit.CreditType;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends the byte currently in CreditType as attribute 3.
        /// </summary>
        internal bool SetCreditType(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(3);
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.CreditType = CreditType;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCredit.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Attribute 4 read.
        /// </summary>
        internal bool ReadPriority(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(4);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCredit.GetRequest())
                {
                    Priority = dlmsOper.GetClassDLMS._classDLMS.ClassCredit.Priority;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends Priority as attribute 4; returns SetRequest's result, or false for a null
        /// operator.
        /// </summary>
        internal bool SetPriority(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(4);
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.Priority = Priority;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCredit.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Attribute 5 read into WarningThreshold.
        /// </summary>
        internal bool ReadWarningThreshold(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(5);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCredit.GetRequest())
                {
                    WarningThreshold = dlmsOper.GetClassDLMS._classDLMS.ClassCredit.WarningThreshold;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends WarningThreshold as attribute 5.
        /// </summary>
        internal bool SetWarningThreshold(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(5);
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.WarningThreshold = WarningThreshold;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCredit.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Attribute 6 read into Limit.
        /// </summary>
        internal bool ReadLimit(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(6);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCredit.GetRequest())
                {
                    Limit = dlmsOper.GetClassDLMS._classDLMS.ClassCredit.Limit;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends Limit as attribute 6.
        /// </summary>
        internal bool SetLimit(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(6);
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.Limit = Limit;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCredit.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Attribute 7 read; the string is stored as ClassCredit returns it.
        /// </summary>
        internal bool ReadCreditConfiguration(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(7);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCredit.GetRequest())
                {
                    CreditConfiguration = dlmsOper.GetClassDLMS._classDLMS.ClassCredit.CreditConfiguration;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends CreditConfiguration as attribute 7, null included if it was never assigned.
        /// </summary>
        internal bool SetCreditConfiguration(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(7);
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.CreditConfiguration = CreditConfiguration;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCredit.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Attribute 8 read into CreditStatus.
        /// </summary>
        internal bool ReadCreditStatus(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(8);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCredit.GetRequest())
                {
                    CreditStatus = dlmsOper.GetClassDLMS._classDLMS.ClassCredit.CreditStatus;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends CreditStatus as attribute 8.
        /// </summary>
        internal bool SetCreditStatus(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(8);
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.CreditStatus = CreditStatus;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCredit.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Attribute 9 read into PresetCreditAmount.
        /// </summary>
        internal bool ReadPresetCreditAmount(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(9);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCredit.GetRequest())
                {
                    PresetCreditAmount = dlmsOper.GetClassDLMS._classDLMS.ClassCredit.PresetCreditAmount;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends PresetCreditAmount as attribute 9.
        /// </summary>
        internal bool SetPresetCreditAmount(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(9);
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.PresetCreditAmount = PresetCreditAmount;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCredit.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Attribute 10 read into CreditAvailableThreshold.
        /// </summary>
        internal bool ReadCreditAvaliableThreshold(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(10);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCredit.GetRequest())
                {
                    CreditAvailableThreshold = dlmsOper.GetClassDLMS._classDLMS.ClassCredit.CreditAvailableThreshold;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends CreditAvailableThreshold as attribute 10.
        /// </summary>
        internal bool SetCreditAvaliableThreshold(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(10);
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.CreditAvailableThreshold = CreditAvailableThreshold;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCredit.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Attribute 11 read; Period is replaced by whatever ClassCredit.Period holds after a
        /// successful get.
        /// </summary>
        internal bool ReadPeriod(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(11);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCredit.GetRequest())
                {
                    Period = dlmsOper.GetClassDLMS._classDLMS.ClassCredit.Period;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends Period as attribute 11; if Period is null, null is what ClassCredit receives.
        /// </summary>
        internal bool SetPeriod(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.AttributeID = (byte)(11);
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.Period = Period;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCredit.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Unlike the attribute methods, this sets no AttributeID, only the OBIS code, and leaves
        /// the choice of request to ClassCredit.UpdateAmount. The value goes through unchanged and
        /// no local field is touched, so CurrentCreditAmount stays as before until
        /// ReadCurrentCreditAmount runs again.
        /// </summary>
        internal bool UpdateAmount(int value, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCredit.UpdateAmount(value))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sets only the OBIS code and passes value unchanged to ClassCredit.SetAmountToValue,
        /// returning its result.
        /// </summary>
        internal bool SetAmountToValue(int value, out int returnValue, BLL.DLMSOperator dlmsOper)
        {
            // An out parameter must be assigned on every path, so this zero is what the caller
            // sees when dlmsOper is null. Otherwise returnValue is whatever
            // ClassCredit.SetAmountToValue writes, even when that call returns false.
            returnValue = 0;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCredit.SetAmountToValue(value, out returnValue))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Same request as SetAmountToValue, but through ClassCredit's variant that gives back no
        /// value; only success or failure reaches the caller.
        /// </summary>
        internal bool SetAmountToValueNotReturn(int value, BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCredit.SetAmountToValueNotReturn(value))
                {
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Takes no arguments beyond the operator; the target is chosen only by the OBIS code set
        /// below, and the result is ClassCredit.InvokeCredit's bool, or false for a null operator.
        /// </summary>
        internal bool InvokeCredit(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCredit.OBISCode = oBis;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCredit.InvokeCredit())
                {
                    return true;
                }
            }
            return false;
        }
    }
}
