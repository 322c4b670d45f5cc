/*
 * Reads, writes and invokes the charge object of a meter through the shared ClassDLMS protocol
 * object. Attributes 2 to 13 each map to one local field, which Get fills after a successful read
 * and Set copies out before writing. Methods 1 to 5 each set the OBIS code and method number on
 * the shared object and pass the call through. The method wrappers turn any exception into false,
 * whereas Get rethrows HDLCException and Set catches nothing.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using Utils;
using Utils.DBUtility;

namespace BLL
{
    public class ClassCharge : ClassBase
    {
        public ClassCharge(ClassDLMS dlms)
            : base(dlms)
        {

        }

        private int totalAmountPaid;

        public int TotalAmountPaid
        {
            get { return totalAmountPaid; }
            set { totalAmountPaid = value; }
        }
        private byte chargeType;

        public byte ChargeType
        {
            get { return chargeType; }
            set { chargeType = value; }
        }
        private byte priority;

        public byte Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        /// <summary>
        /// The unit-charge values hold whatever UnitCharge objects the protocol object returned,
        /// and Set hands them back as they are.
        /// </summary>
        private UnitCharge unitChargeActive;

        public UnitCharge UnitChargeActive
        {
            get { return unitChargeActive; }
            set { unitChargeActive = value; }
        }

        UnitCharge unitChargePassive;

        public UnitCharge UnitChargePassive
        {
            get { return unitChargePassive; }
            set { unitChargePassive = value; }
        }

        CustomDateTime unitChargeActivationTime;

        public CustomDateTime UnitChargeActivationTime
        {
            get { return unitChargeActivationTime; }
            set { unitChargeActivationTime = value; }
        }

        uint period;

        public uint Period
        {
            get { return period; }
            set { period = value; }
        }

        string chargeConfiguration;

        public string ChargeConfiguration
        {
            get { return chargeConfiguration; }
            set { chargeConfiguration = value; }
        }

        CustomDateTime lastCollectionTime;

        public CustomDateTime LastCollectionTime
        {
            get { return lastCollectionTime; }
            set { lastCollectionTime = value; }
        }

        int lastCollectionAmount;

        public int LastCollectionAmount
        {
            get { return lastCollectionAmount; }
            set { lastCollectionAmount = value; }
        }

        int totalAmountRemaining;

        public int TotalAmountRemaining
        {
            get { return totalAmountRemaining; }
            set { totalAmountRemaining = value; }
        }

        ushort proportion;

        public ushort Proportion
        {
            get { return proportion; }
            set { proportion = value; }
        }



        /// <summary>
        /// Fills one field for each attribute from 2 to 13. Attribute 1 is not mapped here, so a
        /// successful read of it returns true and LogicName stays as it was. Some branches write
        /// through properties and some through fields; both reach the same backing field.
        /// </summary>
        public override bool Get()
        {
            DLMS._classDLMS.ClassCharge.OBISCode = OBISCode;
            DLMS._classDLMS.ClassCharge.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassCharge.GetRequest())
                {
                    if (AttributeID == 2)
                    {
                        totalAmountPaid = DLMS._classDLMS.ClassCharge.TotalAmountPaid;
                    }
                    else if (AttributeID == 3)
                    {
                        chargeType = DLMS._classDLMS.ClassCharge.ChargeType;
                    }
                    else if (AttributeID == 4)
                    {
                        priority = DLMS._classDLMS.ClassCharge.Priority;
                    }
                    else if (AttributeID == 5)
                    {
                        unitChargeActive = DLMS._classDLMS.ClassCharge.UnitChargeActive;
                    }
                    else if (AttributeID == 6)
                    {
                        UnitChargePassive = DLMS._classDLMS.ClassCharge.UnitChargePassive;
                    }
                    else if (AttributeID == 7)
                    {
                        UnitChargeActivationTime = DLMS._classDLMS.ClassCharge.UnitChargeActivationTime;
                    }
                    else if (AttributeID == 8)
                    {
                        Period = DLMS._classDLMS.ClassCharge.Period;
                    }
                    else if (AttributeID == 9)
                    {
                        ChargeConfiguration = DLMS._classDLMS.ClassCharge.ChargeConfiguration;
                    }
                    else if (AttributeID == 10)
                    {
                        LastCollectionTime = DLMS._classDLMS.ClassCharge.LastCollectionTime;

                    }
                    else if (AttributeID == 11)
                    {
                        LastCollectionAmount = DLMS._classDLMS.ClassCharge.LastCollectionAmount;

                    }
                    else if (AttributeID == 12)
                    {
                        TotalAmountRemaining = DLMS._classDLMS.ClassCharge.TotalAmountRemaining;

                    }
                    else if (AttributeID == 13)
                    {
                        Proportion = DLMS._classDLMS.ClassCharge.Proportion;

                    }
                    return true;                    
                }
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (HDLCException ex)
            {
                throw ex;
            }
            catch (Exception ex)
            {
                // Non-link exceptions are logged at info level, and the read reports failure.
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Attributes 2 to 13 are writable; any other number sets "Service not supported" and
        /// returns before a request is made. The chosen value is copied onto the shared object
        /// first, and SetRequest then writes what that object holds for the attribute.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassCharge.OBISCode = OBISCode;
            DLMS._classDLMS.ClassCharge.AttributeID = AttributeID;            

            if (AttributeID == 2)
            {
                DLMS._classDLMS.ClassCharge.TotalAmountPaid = TotalAmountPaid;
            }
            else if (AttributeID == 3)
            {
                DLMS._classDLMS.ClassCharge.ChargeType = ChargeType;
            }
            else if (AttributeID == 4)
            {
                DLMS._classDLMS.ClassCharge.Priority = Priority;
            }
            else if (AttributeID == 5)
            {
                DLMS._classDLMS.ClassCharge.UnitChargeActive = UnitChargeActive;
            }
            else if (AttributeID == 6)
            {
                DLMS._classDLMS.ClassCharge.UnitChargePassive = UnitChargePassive;
            }
            else if (AttributeID == 7)
            {
                DLMS._classDLMS.ClassCharge.UnitChargeActivationTime = UnitChargeActivationTime;
            }
            else if (AttributeID == 8)
            {
                DLMS._classDLMS.ClassCharge.Period = Period;
            }
            else if (AttributeID == 9)
            {
                DLMS._classDLMS.ClassCharge.ChargeConfiguration =ChargeConfiguration;
            }
            else if (AttributeID == 10)
            {
                DLMS._classDLMS.ClassCharge.LastCollectionTime = LastCollectionTime;

            }
            else if (AttributeID == 11)
            {
                DLMS._classDLMS.ClassCharge.LastCollectionAmount = LastCollectionAmount;

            }
            else if (AttributeID == 12)
            {
                DLMS._classDLMS.ClassCharge.TotalAmountRemaining = TotalAmountRemaining;

            }
            else if (AttributeID == 13)
            {
                DLMS._classDLMS.ClassCharge.Proportion = Proportion;

            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            if (DLMS._classDLMS.ClassCharge.SetRequest())
            {
                return true;
            }
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        public override bool ReadFromHHU(object classobj)
        {
            throw new Exception("The method or operation is not implemented.");
        }

        /// <summary>
        /// Invokes method 1 with the price table rows. Like every method wrapper below, it reports
        /// any exception, including HDLCException, as false, and it sets ClassDLMS._errMessage only
        /// when the protocol call itself returns false.
        /// </summary>
        public bool UpdatePrice(List<ChargeTableRow> data)
        {
            try
            {
                DLMS._classDLMS.ClassCharge.OBISCode = OBISCode;
                DLMS._classDLMS.ClassCharge.MethodID = 1;
                if (DLMS._classDLMS.ClassCharge.UpdatePrice(data))
                {
                    return true;
                }
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Invokes method 2, which takes no argument.
        /// </summary>
        public bool ActivatePassiveUnitCharge()
        {
            try
            {
                DLMS._classDLMS.ClassCharge.OBISCode = OBISCode;
                DLMS._classDLMS.ClassCharge.MethodID = 2;
                if (DLMS._classDLMS.ClassCharge.ActivatePassiveUnitCharge())
                {
                    return true;
                }
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Invokes method 3, which takes no argument.
        /// </summary>
        public bool CollectCharge()
        {
            try
            {
                DLMS._classDLMS.ClassCharge.OBISCode = OBISCode;
                DLMS._classDLMS.ClassCharge.MethodID = 3;
                if (DLMS._classDLMS.ClassCharge.CollectCharge())
                {
                    return true;
                }
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Invokes method 4, passing the given amount.
        /// </summary>
        public bool UpdateAmountRemaining(int data)
        {
            try
            {
                DLMS._classDLMS.ClassCharge.OBISCode = OBISCode;
                DLMS._classDLMS.ClassCharge.MethodID = 4;
                if (DLMS._classDLMS.ClassCharge.UpdateAmountRemaining(data))
                {
                    return true;
                }
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Invokes method 5 with the new amount. previously receives the value the protocol object
        /// reports, but only on success; after a failure or an exception it stays 0, because tmp is
        /// copied into it only when the call succeeds.
        /// </summary>
        public bool SetAmountRemaining(int data,out int previously)
        {
            previously = 0;
            try
            {
                DLMS._classDLMS.ClassCharge.OBISCode = OBISCode;
                DLMS._classDLMS.ClassCharge.MethodID = 5;
                int tmp;
                if (DLMS._classDLMS.ClassCharge.SetAmountRemaining(data,out tmp))
                {
                    previously = tmp;
                    return true;
                }
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
