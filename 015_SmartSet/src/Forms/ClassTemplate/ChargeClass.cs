/*
 * Mirrors one charge object on a meter as public fields and moves them to and from the meter one
 * attribute at a time through a DLMS operator. Each Read method aims the operator's shared
 * ClassCharge object at this instance's OBIS code and an attribute number, sends a get request
 * and, only on success, copies the matching property into the field. Each Set method reverses
 * this, loading the field into ClassCharge before a set request. The last four methods call
 * charge-object actions addressed by OBIS code alone. Since ClassCharge is shared by every call,
 * its OBIS code and attribute number are rewritten right before each request.
 */
using System;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Holds no connection of its own: every operation takes the DLMSOperator as an argument, and
    /// when that argument is null it returns false at once and leaves all fields as they were.
    /// </summary>
    public class ChargeClass : BaseClass
    {
        /// <summary>
        /// Meter this charge object was created for, stored by the constructor.
        /// </summary>
        MeterClass meterClass;        
        /// <summary>
        /// The fields map to attribute numbers as follows: 2 TotalAmountPaid, 3 ChargeType, 4
        /// Priority, 5 UnitChargeActive, 6 UnitChargePassive, 7 UnitChargeActivationTime, 8 Period,
        /// 9 ChargeConfiguration, 10 LastCollectionTime, 11 LastCollectionAmount, 12
        /// TotalAmountRemaining, 13 Proportion. Each field holds its default, zero or null, until
        /// its Read method succeeds or the caller assigns it.
        /// </summary>
        public int TotalAmountPaid;
        public byte ChargeType;
        public byte Priority;
        /// <summary>
        /// Active and passive unit charges share one type but are read and written separately,
        /// through attributes 5 and 6.
        /// </summary>
        public Melsazo.DLMS.UnitCharge UnitChargeActive;
        public Melsazo.DLMS.UnitCharge UnitChargePassive;
        /// <summary>
        /// CustomDateTime comes from the DLMS library, and this class passes it between the field
        /// and ClassCharge without any conversion.
        /// </summary>
        public Melsazo.DLMS.CustomDateTime UnitChargeActivationTime;
        public UInt32 Period;
        public string ChargeConfiguration;
        public Melsazo.DLMS.CustomDateTime LastCollectionTime;
        public int LastCollectionAmount;
        public int TotalAmountRemaining;
        public UInt16 Proportion;

        /// <summary>
        /// Only stores the meter and the OBIS code. Nothing is read from the meter until a Read
        /// method is called.
        /// </summary>
        public ChargeClass(MeterClass meter, string obis)
        {            
            this.meterClass = meter;
            // oBis is declared in BaseClass. Every method copies it into ClassCharge.OBISCode
            // before its request, so it selects which charge object on the meter is addressed. It
            // is not checked here, so the library receives a null or malformed code exactly as
            // given.
            this.oBis = obis;
        }


        #region GetMethods

        /// <summary>
        /// Handles attribute 2 and returns true only when the get request succeeds. On failure
        /// TotalAmountPaid keeps its earlier value, so callers must check the result before
        /// trusting the field.
        /// </summary>
        internal bool ReadTotalAmountPaid(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                // Both the OBIS code and the attribute number are written before GetRequest
                // because the request uses whatever target the shared ClassCharge object currently
                // holds. Skipping either line would query the previous call's target.
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(2);
                // The library fills ClassCharge's properties from the response, and only the one
                // matching this attribute is copied out below.
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCharge.GetRequest() == true)
                {
                    TotalAmountPaid = dlmsOper.GetClassDLMS._classDLMS.ClassCharge.TotalAmountPaid;
                    return true;
                }
            }
            // Reached both when the operator is null and when the request fails, so a false result
            // does not tell the two cases apart.
            return false;
        }

        /// <summary>
        /// Handles attribute 4 in the same way: Priority is updated only on a successful get.
        /// </summary>
        internal bool ReadPriority(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(4);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCharge.GetRequest() == true)
                {
                    Priority = dlmsOper.GetClassDLMS._classDLMS.ClassCharge.Priority;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Handles attribute 8 in the same way as ReadTotalAmountPaid, and Period is left unchanged
        /// on failure.
        /// </summary>
        internal bool ReadPeriod(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(8);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCharge.GetRequest() == true)
                {
                    Period = dlmsOper.GetClassDLMS._classDLMS.ClassCharge.Period;
                    return true;
                }
            }
            return false;
        }

        internal bool ReadLastCollectionAmount(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(11);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCharge.GetRequest() == true)
                {
                    LastCollectionAmount = dlmsOper.GetClassDLMS._classDLMS.ClassCharge.LastCollectionAmount;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Handles attribute 12. UpdateTotalAmountRemaining and SetTotalAmountRemainingMethod do
        /// not write TotalAmountRemaining themselves, so this read is also the way to refresh the
        /// field after either of them.
        /// </summary>
        internal bool ReadTotalAmountRemaining(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(12);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCharge.GetRequest() == true)
                {
                    TotalAmountRemaining = dlmsOper.GetClassDLMS._classDLMS.ClassCharge.TotalAmountRemaining;
                    return true;
                }
            }
            return false;
        }

        internal bool ReadProportion(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(13);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCharge.GetRequest() == true)
                {
                    Proportion = dlmsOper.GetClassDLMS._classDLMS.ClassCharge.Proportion;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Handles attribute 3, although it appears after attribute 13; the methods are not ordered
        /// by attribute number.
        /// </summary>
        internal bool ReadChargeType(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(3);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCharge.GetRequest() == true)
                {
                    ChargeType = dlmsOper.GetClassDLMS._classDLMS.ClassCharge.ChargeType;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Handles attribute 9. A failed read leaves ChargeConfiguration as it was, which is null
        /// on a fresh instance.
        /// </summary>
        internal bool ReadChargeConfiguration(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(9);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCharge.GetRequest() == true)
                {
                    // The configuration travels as a string, and its layout comes from the
                    // Melsazo.DLMS charge object. It is copied unchanged in both directions.
                    ChargeConfiguration = dlmsOper.GetClassDLMS._classDLMS.ClassCharge.ChargeConfiguration;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Handles attribute 7; the time is stored exactly as the library returns it.
        /// </summary>
        internal bool ReadUnitChargeActivationTime(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(7);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCharge.GetRequest() == true)
                {
                    UnitChargeActivationTime = dlmsOper.GetClassDLMS._classDLMS.ClassCharge.UnitChargeActivationTime;
                    return true;
                }
            }
            return false;
        }

        internal bool ReadLastCollectionTime(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(10);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCharge.GetRequest() == true)
                {
                    LastCollectionTime = dlmsOper.GetClassDLMS._classDLMS.ClassCharge.LastCollectionTime;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Handles attribute 5. It pairs with ReadUnitChargePassive, which reads attribute 6 into a
        /// field of the same type.
        /// </summary>
        internal bool ReadUnitChargeActive(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(5);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCharge.GetRequest() == true)
                {
                    UnitChargeActive = dlmsOper.GetClassDLMS._classDLMS.ClassCharge.UnitChargeActive;
                    return true;
                }
            }
            return false;
        }

        internal bool ReadUnitChargePassive(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(6);
                if (dlmsOper.GetClassDLMS._classDLMS.ClassCharge.GetRequest() == true)
                {
                    UnitChargePassive = dlmsOper.GetClassDLMS._classDLMS.ClassCharge.UnitChargePassive;
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region SetMethods

        /// <summary>
        /// Set methods send the current field value, so the field must be assigned or read first.
        /// Example: after ReadTotalAmountPaid returns 500, setting TotalAmountPaid to 600 and
        /// calling this sends 600 to attribute 2.
        /// </summary>
        internal bool SetTotalAmountPaid(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(2);
                // The value is loaded after the OBIS code and attribute number and before
                // SetRequest, which sends whatever ClassCharge holds at that moment.
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.TotalAmountPaid = TotalAmountPaid;                
                // The result is the library's own verdict, and the field is not read back. A
                // failed set therefore leaves the field holding a value the meter does not have.
                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.SetRequest();                
            }
            return false;
        }

        internal bool SetPriority(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(4);
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.Priority = Priority;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.SetRequest();
            }
            return false;
        }

        /// <summary>
        /// Handles attribute 8. On an instance whose Period was never read or assigned, the field
        /// is 0, and 0 is what gets sent.
        /// </summary>
        internal bool SetPeriod(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(8);
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.Period = Period;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.SetRequest();
            }
            return false;
        }

        internal bool SetLastCollectionAmount(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(11);
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.LastCollectionAmount = LastCollectionAmount;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.SetRequest();
            }
            return false;
        }

        /// <summary>
        /// Writes attribute 12 directly with a set request, unlike UpdateTotalAmountRemaining and
        /// SetTotalAmountRemainingMethod, which call library methods instead.
        /// </summary>
        internal bool SetTotalAmountRemaining(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(12);
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.TotalAmountRemaining = TotalAmountRemaining;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.SetRequest();
            }
            return false;
        }

        internal bool SetProportion(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(13);
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.Proportion = Proportion;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.SetRequest();
            }
            return false;
        }

        internal bool SetChargeType(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(3);
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.ChargeType = ChargeType;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.SetRequest();
            }
            return false;
        }

        /// <summary>
        /// Handles attribute 9. A null ChargeConfiguration is handed to the library unchanged.
        /// </summary>
        internal bool SetChargeConfiguration(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(9);
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.ChargeConfiguration = ChargeConfiguration;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.SetRequest();
            }
            return false;
        }

        internal bool SetUnitChargeActivationTime(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(7);
                // Sends the activation time held in UnitChargeActivationTime. The Melsazo.DLMS layer
                // decides when it takes effect on the meter.
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.UnitChargeActivationTime = UnitChargeActivationTime;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.SetRequest();
            }
            return false;
        }

        internal bool SetLastCollectionTime(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(10);
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.LastCollectionTime = LastCollectionTime;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.SetRequest();
            }
            return false;
        }

        /// <summary>
        /// Attributes 5 and 6 are written by separate calls, each one a single set request.
        /// </summary>
        internal bool SetUnitChargeActive(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(5);
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.UnitChargeActive = UnitChargeActive;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.SetRequest();
            }
            return false;
        }

        internal bool SetUnitChargePassive(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.AttributeID = (byte)(6);
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.UnitChargePassive = UnitChargePassive;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.SetRequest();
            }
            return false;
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets only the OBIS code, because the action carries no attribute number or field value;
        /// any AttributeID left on ClassCharge by an earlier call stays as it was. No local field
        /// changes here, so attributes 5 and 6 must be read again to see the outcome.
        /// </summary>
        internal bool ActivatePassiveUnitCharge(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;                
                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.ActivatePassiveUnitCharge();
            }
            return false;
        }

        /// <summary>
        /// Passes value straight to the library's UpdateAmountRemaining. The TotalAmountRemaining
        /// field is not changed, so ReadTotalAmountRemaining is needed to see the meter's new
        /// total.
        /// </summary>
        internal bool UpdateTotalAmountRemaining(int value , DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.UpdateAmountRemaining(value);
            }
            return false;
        }

        /// <summary>
        /// Runs the library's collect action for this OBIS code. LastCollectionTime,
        /// LastCollectionAmount and TotalAmountRemaining stay as they were here until they are read
        /// again.
        /// </summary>
        internal bool Collect(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.CollectCharge();
            }
            return false;
        }

        /// <summary>
        /// Calls the library's SetAmountRemaining with value. The returned bool reports only that
        /// call's success, and the TotalAmountRemaining field is left unchanged.
        /// </summary>
        internal bool SetTotalAmountRemainingMethod(int value, DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                int Returned_TotalAmountRemaining = 0;

                // The target object is given only through ClassCharge.OBISCode, so it has to be
                // set before the call.
                dlmsOper.GetClassDLMS._classDLMS.ClassCharge.OBISCode = oBis;

                return dlmsOper.GetClassDLMS._classDLMS.ClassCharge.SetAmountRemaining(
                                             value, out Returned_TotalAmountRemaining);
            }
            return false;
        }

        #endregion

    }
}
