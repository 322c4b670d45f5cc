/*
 * Reads and writes the funds table object through the shared
 * DLMS._classDLMS.ClassFundsFunctionalTables object. Its attributes 2 to 8 are three debt amounts,
 * an emergency credit balance, a meter balance, an emergency credit flag and an emergency credit
 * status. Get and Set first write OBISCode and AttributeID onto the shared object, then send the
 * request and copy between it and the private field of the same attribute. Adjustment invokes
 * method 1 with two caller arguments. Refused requests copy DLMS._classDLMS.ResultMessage into the
 * static ClassDLMS._errMessage and return false.
 */
using System;
using Melsazo.DLMS;

namespace BLL
{
    public class ClassFundsFunctionalTables : ClassBase
    {
        /// <summary>
        /// Attributes 2 to 6 are held as uint, so none of these amounts can be negative here. Each
        /// one changes only through Get for its attribute or through its property setter.
        /// </summary>
        private uint ndc_debt;

        public uint Ndc_debt
        {
            get { return ndc_debt; }
            set { ndc_debt = value; }
        }
        private uint sc_debt;

        public uint Sc_debt
        {
            get { return sc_debt; }
            set { sc_debt = value; }
        }
        private uint ecb_debt;

        public uint Ecb_debt
        {
            get { return ecb_debt; }
            set { ecb_debt = value; }
        }
        private uint emergency_credit_balance;

        public uint Emergency_credit_balance
        {
            get { return emergency_credit_balance; }
            set { emergency_credit_balance = value; }
        }
        private uint meter_balance;

        public uint Meter_balance
        {
            get { return meter_balance; }
            set { meter_balance = value; }
        }
        /// <summary>
        /// Attribute 7 is a plain bool, and attribute 8 below uses the library's
        /// emergency_credit_status_type.
        /// </summary>
        private bool emergency_credit_enabled;

        public bool Emergency_credit_enabled
        {
            get { return emergency_credit_enabled; }
            set { emergency_credit_enabled = value; }
        }
        private emergency_credit_status_type emergency_credit_status;

        public emergency_credit_status_type Emergency_credit_status
        {
            get { return emergency_credit_status; }
            set { emergency_credit_status = value; }
        }
         
        public ClassFundsFunctionalTables(ClassDLMS cDlms):base(cDlms)
        { 
        }

        public override bool Get()
        {
            // The shared object is reused across calls, so the OBIS code and attribute must be
            // written before each request.
            DLMS._classDLMS.ClassFundsFunctionalTables.OBISCode = OBISCode;
            DLMS._classDLMS.ClassFundsFunctionalTables.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassFundsFunctionalTables.GetRequest())
                {
                    // Attribute 1 is checked separately from the chain. Any ID above 8 still
                    // returns true after a successful request, with no field updated.
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassFundsFunctionalTables.LogicalName;
                    }
                    if (AttributeID == 2)
                    {
                        ndc_debt = DLMS._classDLMS.ClassFundsFunctionalTables.Ndc_debt;
                    }
                    else if (AttributeID == 3)
                    {
                        sc_debt = DLMS._classDLMS.ClassFundsFunctionalTables.Sc_debt;
                    }
                    else if (AttributeID == 4)
                    {
                        ecb_debt = DLMS._classDLMS.ClassFundsFunctionalTables.Ecb_debt;
                    }
                    else if (AttributeID == 5)
                    {
                        emergency_credit_balance = DLMS._classDLMS.ClassFundsFunctionalTables.Emergency_credit_balance;
                    }
                    else if (AttributeID == 6)
                    {
                        meter_balance = DLMS._classDLMS.ClassFundsFunctionalTables.Meter_balance;
                    }
                    else if (AttributeID == 7)
                    {
                        emergency_credit_enabled = DLMS._classDLMS.ClassFundsFunctionalTables.Emergency_credit_enabled;
                    }
                    else if (AttributeID == 8)
                    {
                        emergency_credit_status = DLMS._classDLMS.ClassFundsFunctionalTables.Emergency_credit_status;
                    }
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Melsazo.DLMS.HDLCException ex)
            {
                // HDLCException goes up to the caller. Any other exception is logged below and
                // becomes false without setting ClassDLMS._errMessage.
                throw ex;
            }
            catch (Exception ex)
            {
                Utils.LoggingService.Info(ex.Message);
                return false;
            }
        }
        public override bool Set()
        {
            DLMS._classDLMS.ClassFundsFunctionalTables.OBISCode = OBISCode;
            DLMS._classDLMS.ClassFundsFunctionalTables.AttributeID = AttributeID;
            // Only attributes 2 to 8 are staged. For example, AttributeID 6 copies meter_balance
            // onto the shared object and then sends SetRequest.
            if (AttributeID == 2)
            {
                DLMS._classDLMS.ClassFundsFunctionalTables.Ndc_debt = ndc_debt;
            }
            else if (AttributeID == 3)
            {
                DLMS._classDLMS.ClassFundsFunctionalTables.Sc_debt = sc_debt;
            }
            else if (AttributeID == 4)
            {
                DLMS._classDLMS.ClassFundsFunctionalTables.Ecb_debt = ecb_debt;
            }
            else if (AttributeID == 5)
            {
                DLMS._classDLMS.ClassFundsFunctionalTables.Emergency_credit_balance = emergency_credit_balance;
            }
            else if (AttributeID == 6)
            {
                DLMS._classDLMS.ClassFundsFunctionalTables.Meter_balance = meter_balance;
            }
            else if (AttributeID == 7)
            {
                DLMS._classDLMS.ClassFundsFunctionalTables.Emergency_credit_enabled = emergency_credit_enabled;
            }
            else if (AttributeID == 8)
            {
                DLMS._classDLMS.ClassFundsFunctionalTables.Emergency_credit_status = emergency_credit_status;
            }
            else
            {
                // Attribute 1 and any ID above 8 are refused before anything is sent.
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            // A refused set leaves the local field holding the value that was sent, so a Get is
            // needed to see what the meter kept.
            if (DLMS._classDLMS.ClassFundsFunctionalTables.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }

        }
        /// <summary>
        /// Invokes method 1 and passes attrIndex and shiftValue through unchanged; for example,
        /// Adjustment(6, 500) sends 6 and 500. It neither records ClassDLMS._errMessage nor catches
        /// exceptions, so the caller gets the library result or exception directly.
        /// </summary>
        public bool Adjustment(int attrIndex, int shiftValue)
        {
            DLMS._classDLMS.ClassFundsFunctionalTables.OBISCode = OBISCode;
            DLMS._classDLMS.ClassFundsFunctionalTables.MethodID = 1;
            return DLMS._classDLMS.ClassFundsFunctionalTables.Adjustment(attrIndex, shiftValue);
        }
        public override bool ReadFromHHU(object classobj)
        {
            // Reading from a hand-held unit is not offered here, and every call throws.
            throw new NotSupportedException();
        }
    }
}
