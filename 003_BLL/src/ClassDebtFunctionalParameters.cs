/*
 * Mirrors a debt object of the meter one attribute at a time: attribute 1 is the logical name and
 * attributes 2–10 map to the fields below, moved by Get and Set through the lower-layer
 * DLMS._classDLMS.ClassDebtFunctionalParameters object. Both calls first write OBISCode and
 * AttributeID to that object. Get then copies the single returned attribute into its field after
 * GetRequest, while Set stages the single field and then calls SetRequest. A false result copies
 * DLMS._classDLMS.ResultMessage into the static ClassDLMS._errMessage.
 */
using System;
using Utils;
namespace BLL
{
    public class ClassDebtFunctionalParameters : ClassBase
    {
        /// <summary>
        /// Fields are declared in reverse attribute order: this one is attribute 10 and debt_name
        /// is attribute 2; the switches in Get and Set hold the mapping.
        /// </summary>
        private sbyte debt_recovery_rate_cap;
        public sbyte Debt_recovery_rate_cap { get { return debt_recovery_rate_cap; } set { debt_recovery_rate_cap = value; } }

        private ushort debt_recovery_vend_percentage;
        public ushort Debt_recovery_vend_percentage { get { return debt_recovery_vend_percentage; } set { debt_recovery_vend_percentage = value; } }

        private uint debt_recovery_amount;
        public uint Debt_recovery_amount { get { return debt_recovery_amount; } set { debt_recovery_amount = value; } }

        private ushort debt_recovery_collection_time;
        public ushort Debt_recovery_collection_time { get { return debt_recovery_collection_time; } set { debt_recovery_collection_time = value; } }

        private byte debt_recovery_frequency;
        public byte Debt_recovery_frequency { get { return debt_recovery_frequency; } set { debt_recovery_frequency = value; } }

        private Melsazo.DLMS.CustomDateTime debt_recovery_time;
        public Melsazo.DLMS.CustomDateTime Debt_recovery_time { get { return debt_recovery_time; } set { debt_recovery_time = value; } }

        private byte debt_recovery_type;
        public byte Debt_recovery_type { get { return debt_recovery_type; } set { debt_recovery_type = value; } }

        private int debt_amount;
        public int Debt_amount { get { return debt_amount; } set { debt_amount = value; } }

        private string debt_name;
        public string Debt_name { get { return debt_name; } set { debt_name = value; } }

        /// <summary>
        /// Passes cDlms to ClassBase and nothing else; the fields keep their type defaults until
        /// Get or a property setter fills them.
        /// </summary>
        public ClassDebtFunctionalParameters(ClassDLMS cDlms)
            : base(cDlms)
        {
            
        }

        public override bool Get()
        {
            DLMS._classDLMS.ClassDebtFunctionalParameters.OBISCode = OBISCode;
            DLMS._classDLMS.ClassDebtFunctionalParameters.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassDebtFunctionalParameters.GetRequest())
                {
                    // Attribute 1 fills LogicName and then reaches the switch's default, so it
                    // returns true with no debt field changed; numbers above 10 also return true
                    // with nothing copied.
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassDebtFunctionalParameters.LogicalName;
                    }

                    // Only the field matching AttributeID is refreshed; for example AttributeID 8
                    // copies Debt_recovery_amount and leaves the other eight fields as they were.
                    switch (AttributeID)
                    {
                        case 2:
                            debt_name = DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_name;
                            break;
                        case 3:
                            debt_amount = DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_amount;
                            break;
                        case 4:
                            debt_recovery_type = DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_recovery_type;
                            break;
                        case 5:
                            debt_recovery_time = DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_recovery_time;
                            break;
                        case 6:
                            debt_recovery_frequency = DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_recovery_frequency;
                            break;
                        case 7:
                            debt_recovery_collection_time = DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_recovery_collection_time;
                            break;
                        case 8:
                            debt_recovery_amount = DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_recovery_amount;
                            break;
                        case 9:
                            debt_recovery_vend_percentage = DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_recovery_vend_percentage;
                            break;
                        case 10:
                            debt_recovery_rate_cap = DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_recovery_rate_cap;
                            break;
                        default:
                            break;
                    }
                    return true;
                }
                else
                {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (Melsazo.DLMS.HDLCException ex) { throw ex; }
            catch(Exception ex)
            {
                // HDLC exceptions are rethrown by the catch above; anything else is logged at Info
                // level and turned into false.
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        public override bool Set()
        {
            DLMS._classDLMS.ClassDebtFunctionalParameters.OBISCode = OBISCode;
            DLMS._classDLMS.ClassDebtFunctionalParameters.AttributeID = AttributeID;

            // Set has no try block, so lower-layer exceptions reach the caller.
            switch (AttributeID)
            {
                case 2:
                    DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_name = debt_name;
                    break;
                case 3:
                    DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_amount = debt_amount;
                    break;
                case 4:
                    DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_recovery_type = debt_recovery_type;
                    break;
                case 5:
                    DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_recovery_time = debt_recovery_time;
                    break;
                case 6:
                    DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_recovery_frequency = debt_recovery_frequency;
                    break;
                case 7:
                    DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_recovery_collection_time = debt_recovery_collection_time;
                    break;
                case 8:
                    DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_recovery_amount = debt_recovery_amount;
                    break;
                case 9:
                    DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_recovery_vend_percentage = debt_recovery_vend_percentage;
                    break;
                case 10:
                    DLMS._classDLMS.ClassDebtFunctionalParameters.Debt_recovery_rate_cap = debt_recovery_rate_cap;
                    break;
                // Attribute 1 and numbers outside 2–10 are refused before any request goes out, so
                // the logical name cannot be written here.
                default:
                    ClassDLMS._errMessage = "Service not supported";
                    return false;
            }

            // Only the one attribute staged above is sent; writing several fields takes one Set
            // call per AttributeID.
            if (DLMS._classDLMS.ClassDebtFunctionalParameters.SetRequest())
            {
                return true;
            }
            else
            {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }
    }
}
