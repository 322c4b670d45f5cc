/*
 * Keeps a local copy of nine debt settings for one meter object and moves each one to or from the
 * device, one attribute at a time, through the DLMS operator's debt-parameters helper. Each value
 * has a Read method, which requests one attribute and copies the result into the matching public
 * field. Each also has a Set method, which copies the field into the helper and writes it. Every
 * method first points the helper at this object's OBIS code and an attribute number from 2 to 10,
 * so the calls can come in any order. A failed or skipped call leaves the local fields as they
 * were.
 */
namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// Callers fill or read the public fields directly. Only the Read and Set methods connect those
    /// fields to the device, and nothing is sent until a Set method runs.
    /// </summary>
    public class DebtFunctionalParametersClass : BaseClass
    {
        /// <summary>
        /// The fields are listed alphabetically, not by attribute number. Attributes map as name 2,
        /// amount 3, recovery type 4, recovery time 5, frequency 6, collection time 7, recovery
        /// amount 8, vend percentage 9 and rate cap 10.
        /// </summary>
        public int Debt_amount;
        public string Debt_name;
        public uint Debt_recovery_amount;
        public ushort Debt_recovery_collection_time;
        public byte Debt_recovery_frequency;
        public sbyte Debt_recovery_rate_cap;
        public Melsazo.DLMS.CustomDateTime Debt_recovery_time;
        public byte Debt_recovery_type;
        public ushort Debt_recovery_vend_percentage;
        private MeterClass meterClass;

        /// <summary>
        /// The OBIS string goes into the inherited oBis field, and every Read and Set method here
        /// sends it with its request.
        /// </summary>
        public DebtFunctionalParametersClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        /// <summary>
        /// Returns false without contacting the device when the operator is null, and also when Get
        /// fails. In both cases Debt_name keeps its previous value.
        /// </summary>
        internal bool ReadDebtName(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // OBIS code and attribute number are written before every request, so the helper
                // never carries over the target left by whichever Read or Set ran before.
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 2;
                // Debt_name is copied from the helper only after Get reports success, so a failed
                // read cannot overwrite the local value.
                if (dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Get())
                {
                    this.Debt_name = dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_name;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the current Debt_name to attribute 2 and returns whatever Set returns. The local
        /// field is not changed on either outcome.
        /// </summary>
        internal bool SetDebtName(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 2;
                // The helper's value is loaded after its OBIS code and attribute are set and just
                // before Set is called, the same order used by every Set method here.
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_name = this.Debt_name;
                return dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// Same pattern as ReadDebtName, for attribute 3 into Debt_amount. On a false return the
        /// old amount remains.
        /// </summary>
        internal bool ReadDebtAmount(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 3;
                if (dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Get())
                {
                    this.Debt_amount = dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_amount;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Debt_amount is a signed int, and this class hands it to the helper without any range
        /// check.
        /// </summary>
        internal bool SetDebtAmount(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 3;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_amount = this.Debt_amount;
                return dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 4 into the byte Debt_recovery_type. The raw number is stored; no meaning
        /// is mapped to it here.
        /// </summary>
        internal bool ReadDebtRecoveryType(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 4;
                if (dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Get())
                {
                    this.Debt_recovery_type = dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_recovery_type;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes Debt_recovery_type to attribute 4 as a raw byte. This method does not validate
        /// the value, so callers must supply one the device accepts.
        /// </summary>
        internal bool SetDebtRecoveryType(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 4;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_recovery_type = this.Debt_recovery_type;
                return dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// Attribute 5 holds a CustomDateTime from the DLMS library, and the helper's value is
        /// assigned directly with no conversion.
        /// </summary>
        internal bool ReadDebtRecoveryTime(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 5;
                if (dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Get())
                {
                    this.Debt_recovery_time = dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_recovery_time;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes Debt_recovery_time to attribute 5, following the same null-operator and
        /// Set-result rules as the other Set methods.
        /// </summary>
        internal bool SetDebtRecoveryTime(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 5;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_recovery_time = this.Debt_recovery_time;
                return dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 6 into Debt_recovery_frequency. As a byte, it holds values from 0 to
        /// 255.
        /// </summary>
        internal bool ReadDebtRecoveryFequency(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 6;
                if (dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Get())
                {
                    this.Debt_recovery_frequency = dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_recovery_frequency;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Pairs with the Read method above on attribute 6. Reading after this Set is the only way
        /// in this class to see what the device stored.
        /// </summary>
        internal bool SetDebtRecoveryFequency(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 6;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_recovery_frequency = this.Debt_recovery_frequency;
                return dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// Attribute 7 is held as a ushort, with a range of 0 to 65535.
        /// </summary>
        internal bool ReadDebtRecoveryCollectionTime(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 7;
                if (dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Get())
                {
                    this.Debt_recovery_collection_time = dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_recovery_collection_time;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes Debt_recovery_collection_time to attribute 7. A null operator returns false
        /// before the helper is touched.
        /// </summary>
        internal bool SetDebtRecoveryCollectionTime(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 7;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_recovery_collection_time = this.Debt_recovery_collection_time;
                return dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 8 into the uint Debt_recovery_amount, with a range of 0 to 4294967295.
        /// Unlike Debt_amount, it cannot be negative.
        /// </summary>
        internal bool ReadDebtRecoveryAmount(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 8;
                if (dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Get())
                {
                    this.Debt_recovery_amount = dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_recovery_amount;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 8 and returns the result of Set directly.
        /// </summary>
        internal bool SetDebtRecoveryAmount(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 8;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_recovery_amount = this.Debt_recovery_amount;
                return dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// Reads attribute 9 into the ushort Debt_recovery_vend_percentage. The number is not
        /// scaled or checked against 100 here.
        /// </summary>
        internal bool ReadDebtRecoveryVendPercentage(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 9;
                if (dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Get())
                {
                    this.Debt_recovery_vend_percentage = dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_recovery_vend_percentage;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 9 as a raw number, without scaling or limits.
        /// </summary>
        internal bool SetDebtRecoveryVendPercentage(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 9;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_recovery_vend_percentage = this.Debt_recovery_vend_percentage;
                return dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Set();
            }
            return false;
        }

        /// <summary>
        /// Attribute 10 is the only sbyte field, with a range of -128 to 127.
        /// </summary>
        internal bool ReadDebtRecoveryRateCap(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 10;
                if (dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Get())
                {
                    this.Debt_recovery_rate_cap = dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_recovery_rate_cap;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 10, the highest attribute number handled. Together with ReadDebtName at
        /// 2, this class covers attributes 2 through 10.
        /// </summary>
        internal bool SetDebtRecoveryRateCap(BLL.DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.AttributeID = 10;
                dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Debt_recovery_rate_cap = this.Debt_recovery_rate_cap;
                return dlmsOper.GetClassDLMS.classDebtFunctionalParameters.Set();
            }
            return false;
        }

    }
}
