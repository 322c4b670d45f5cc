/*
 * Represents one account object and moves its attributes between this class and the matching
 * account object under DLMS._classDLMS. Get and Set work by attribute number. Both first copy
 * OBISCode and AttributeID onto the inner object. Get then sends the request and copies one of
 * attributes 2 to 20 into its backing field, while Set copies one backing field out and then
 * sends. ActivateAccount, CloseAccount and ResetAccount invoke methods 1, 2 and 3 of the object.
 * Get rethrows HDLC exceptions and logs the rest, Set catches nothing, and the three methods turn
 * any exception into false.
 */
using System;
using System.Collections.Generic;
using Utils;
using DAL;
using Melsazo.DLMS;

namespace BLL
{
    public class ClassAccount : ClassBase
    {
        /// <summary>
        /// There is one backing field per attribute, numbered 2 to 20 in declaration order. Get and
        /// Set use the same mapping, so adding an attribute means adding a branch to both.
        /// </summary>
        private AccountModeStatus accountModeAndStatus;
        private Byte currentCreditInUse;
        private string currentCreditStatus;
        private Int32 availableCredit;
        private Int32 amountToClear;
        private Int32 clearanceThreshold;
        private Int32 aggregatedDebt;
        /// <summary>
        /// The list and object fields start as null until Get fills them or a caller assigns them.
        /// Set forwards whatever is held, null included.
        /// </summary>
        private List<string> creditReferenceList;
        private List<string> chargeReferenceList;
        private List<CreditChargeConfigurationItem> creditChargeConfigurations;
        private List<TokenGatewayConfigurationItem> tokenGatewayConfigurations;
        private CustomDateTime accountActivationTime;
        private CustomDateTime accountClosureTime;
        private AccountCurrency currency;
        private Int32 lowCreditThreshold;
        private Int32 nextCreditAvailableThreshold;
        private ushort maxProvision;
        private Int32 maxProvisionPeriod;
        private CreditVendLimit creditvendLimits;

        /// <summary>
        /// The properties only store values. No request is sent until Get or Set runs with the
        /// matching AttributeID.
        /// </summary>
        public AccountModeStatus AccountModeAndStatus
        {
            get { return accountModeAndStatus; }
            set { accountModeAndStatus = value; }
        }
        public Byte CurrentCreditInUse
        {
            get { return currentCreditInUse; }
            set { currentCreditInUse = value; }
        }
        public string CurrentCreditStatus
        {
            get { return currentCreditStatus; }
            set { currentCreditStatus = value; }
        }
        public Int32 AvailableCredit
        {
            get { return availableCredit; }
            set { availableCredit = value; }
        }
        public Int32 AmountToClear
        {
            get { return amountToClear; }
            set { amountToClear = value; }
        }
        public Int32 ClearanceThreshold
        {
            get { return clearanceThreshold; }
            set { clearanceThreshold = value; }
        }
        public Int32 AggregatedDebt
        {
            get { return aggregatedDebt; }
            set { aggregatedDebt = value; }
        }
        public List<string> CreditReferenceList
        {
            get { return creditReferenceList; }
            set { creditReferenceList = value; }
        }
        public List<string> ChargeReferenceList
        {
            get { return chargeReferenceList; }
            set { chargeReferenceList = value; }
        }
        public List<CreditChargeConfigurationItem> CreditChargeConfigurations
        {
            get { return creditChargeConfigurations; }
            set { creditChargeConfigurations = value; }
        }
        public List<TokenGatewayConfigurationItem> TokenGatewayConfigurations
        {
            get { return tokenGatewayConfigurations; }
            set { tokenGatewayConfigurations = value; }
        }
        public CustomDateTime AccountActivationTime
        {
            get { return accountActivationTime; }
            set { accountActivationTime = value; }
        }
        public CustomDateTime AccountClosureTime
        {
            get { return accountClosureTime; }
            set { accountClosureTime = value; }
        }
        public AccountCurrency Currency
        {
            get { return currency; }
            set { currency = value; }
        }
        public Int32 LowCreditThreshold
        {
            get { return lowCreditThreshold; }
            set { lowCreditThreshold = value; }
        }
        public Int32 NextCreditAvailableThreshold
        {
            get { return nextCreditAvailableThreshold; }
            set { nextCreditAvailableThreshold = value; }
        }
        /// <summary>
        /// MaxProvision is a ushort, unlike the Int32 amounts around it, so it holds only 0 to
        /// 65535.
        /// </summary>
        public ushort MaxProvision
        {
            get { return maxProvision; }
            set { maxProvision = value; }
        }
        public Int32 MaxProvisionPeriod
        {
            get { return maxProvisionPeriod; }
            set { maxProvisionPeriod = value; }
        }
        public CreditVendLimit CreditvendLimits
        {
            get { return creditvendLimits; }
            set { creditvendLimits = value; }
        }

        /// <summary>
        /// No field is initialised here, so values stay at their defaults (null or zero) until Get
        /// or a caller sets them.
        /// </summary>
        public ClassAccount(ClassDLMS dlms)
            : base(dlms)
        {
        }

        /// <summary>
        /// 特定属性的读操作，对应attribute
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            // GetRequest reads its target from these two assignments, so they must come before it.
            DLMS._classDLMS.ClassAccount.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassAccount.AttributeID = this.AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassAccount.GetRequest())
                {

                    // Each branch refreshes one field. For AttributeID 5, only availableCredit
                    // changes and every other field keeps its earlier value.
                    if (this.AttributeID == 2)
                    {
                        accountModeAndStatus = DLMS._classDLMS.ClassAccount.AccountModeAndStatus;
                    }
                    else if (this.AttributeID == 3)
                    {
                        currentCreditInUse = DLMS._classDLMS.ClassAccount.CurrentCreditInUse;
                    }
                    else if (this.AttributeID == 4)
                    {
                        currentCreditStatus = DLMS._classDLMS.ClassAccount.CurrentCreditStatus;
                    }
                    else if (this.AttributeID == 5)
                    {
                        availableCredit = DLMS._classDLMS.ClassAccount.AvailableCredit;
                    }
                    else if (this.AttributeID == 6)
                    {
                        amountToClear = DLMS._classDLMS.ClassAccount.AmountToClear;
                    }
                    else if (this.AttributeID == 7)
                    {
                        clearanceThreshold = DLMS._classDLMS.ClassAccount.ClearanceThreshold;
                    }
                    else if (this.AttributeID == 8)
                    {
                        aggregatedDebt = DLMS._classDLMS.ClassAccount.AggregatedDebt;
                    }
                    else if (this.AttributeID == 9)
                    {
                        creditReferenceList = DLMS._classDLMS.ClassAccount.CreditReferenceList;
                    }
                    else if (this.AttributeID == 10)
                    {
                        chargeReferenceList = DLMS._classDLMS.ClassAccount.ChargeReferenceList;
                    }
                    else if (this.AttributeID == 11)
                    {
                        creditChargeConfigurations = DLMS._classDLMS.ClassAccount.CreditChargeConfigurations;
                    }
                    else if (this.AttributeID == 12)
                    {
                        tokenGatewayConfigurations = DLMS._classDLMS.ClassAccount.TokenGatewayConfigurations;
                    }
                    else if (this.AttributeID == 13)
                    {
                        accountActivationTime = DLMS._classDLMS.ClassAccount.AccountActivationTime;
                    }
                    else if (this.AttributeID == 14)
                    {
                        accountClosureTime = DLMS._classDLMS.ClassAccount.AccountClosureTime;
                    }
                    else if (this.AttributeID == 15)
                    {
                        currency = DLMS._classDLMS.ClassAccount.Currency;
                    }
                    else if (this.AttributeID == 16)
                    {
                        lowCreditThreshold = DLMS._classDLMS.ClassAccount.LowCreditThreshold;
                    }
                    else if (this.AttributeID == 17)
                    {
                        nextCreditAvailableThreshold = DLMS._classDLMS.ClassAccount.NextCreditAvailableThreshold;
                    }
                    else if (this.AttributeID == 18)
                    {
                        maxProvision = DLMS._classDLMS.ClassAccount.MaxProvision;
                    }
                    else if (this.AttributeID == 19)
                    {
                        maxProvisionPeriod = DLMS._classDLMS.ClassAccount.MaxProvisionPeriod;
                    }
                    else if (this.AttributeID == 20)
                    {
                        creditvendLimits = DLMS._classDLMS.ClassAccount.CreditvendLimits;
                    }

                    // True means the request succeeded and the value now sits in the property that
                    // matches AttributeID.
                    return true;
                }
                else
                {
                    // ResultMessage holds the DLMS layer's text for the failed request, and it is
                    // kept for the caller.
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException ee)
            {
                // HDLC link exceptions propagate. Other exceptions are logged at info level and
                // reported as false without touching ClassDLMS._errMessage.
                throw ee;
            }
            catch (Exception ex)
            {
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Set copies one backing field out before sending. AttributeID 1, or any value above 20,
        /// reaches the final else with "Service not supported" and sends no request.
        /// </summary>
        public override bool Set()
        {
            DLMS._classDLMS.ClassAccount.OBISCode = this.OBISCode;
            DLMS._classDLMS.ClassAccount.AttributeID = this.AttributeID;
            if (this.AttributeID == 2)
            {
                // This chain mirrors the one in Get: attribute 2 writes accountModeAndStatus, 3
                // writes currentCreditInUse, and so on up to 20 for creditvendLimits.
                DLMS._classDLMS.ClassAccount.AccountModeAndStatus = accountModeAndStatus;
            }
            else if (this.AttributeID == 3)
            {
                DLMS._classDLMS.ClassAccount.CurrentCreditInUse = currentCreditInUse;
            }
            else if (this.AttributeID == 4)
            {
                DLMS._classDLMS.ClassAccount.CurrentCreditStatus = currentCreditStatus;
            }
            else if (this.AttributeID == 5)
            {
                DLMS._classDLMS.ClassAccount.AvailableCredit = availableCredit;
            }
            else if (this.AttributeID == 6)
            {
                DLMS._classDLMS.ClassAccount.AmountToClear  = amountToClear;
            }
            else if (this.AttributeID == 7)
            {
                DLMS._classDLMS.ClassAccount.ClearanceThreshold  = clearanceThreshold;
            }
            else if (this.AttributeID == 8)
            {
                DLMS._classDLMS.ClassAccount.AggregatedDebt  = aggregatedDebt;
            }
            else if (this.AttributeID == 9)
            {
                DLMS._classDLMS.ClassAccount.CreditReferenceList  = creditReferenceList;
            }
            else if (this.AttributeID == 10)
            {
                DLMS._classDLMS.ClassAccount.ChargeReferenceList  = chargeReferenceList;
            }
            else if (this.AttributeID == 11)
            {
                DLMS._classDLMS.ClassAccount.CreditChargeConfigurations  = creditChargeConfigurations;
            }
            else if (this.AttributeID == 12)
            {
                DLMS._classDLMS.ClassAccount.TokenGatewayConfigurations  = tokenGatewayConfigurations;
            }
            else if (this.AttributeID == 13)
            {
                DLMS._classDLMS.ClassAccount.AccountActivationTime  = accountActivationTime;
            }
            else if (this.AttributeID == 14)
            {
                DLMS._classDLMS.ClassAccount.AccountClosureTime  = accountClosureTime;
            }
            else if (this.AttributeID == 15)
            {
                DLMS._classDLMS.ClassAccount.Currency  = currency;
            }
            else if (this.AttributeID == 16)
            {
                DLMS._classDLMS.ClassAccount.LowCreditThreshold  = lowCreditThreshold;
            }
            else if (this.AttributeID == 17)
            {
                DLMS._classDLMS.ClassAccount.NextCreditAvailableThreshold  = nextCreditAvailableThreshold;
            }
            else if (this.AttributeID == 18)
            {
                DLMS._classDLMS.ClassAccount.MaxProvision  = maxProvision;
            }
            else if (this.AttributeID == 19)
            {
                DLMS._classDLMS.ClassAccount.MaxProvisionPeriod  = maxProvisionPeriod;
            }
            else if (this.AttributeID == 20)
            {
                DLMS._classDLMS.ClassAccount.CreditvendLimits  = creditvendLimits;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }
            // There is no try/catch here, so any exception from SetRequest reaches the caller.
            if (DLMS._classDLMS.ClassAccount.SetRequest())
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
        /// Needs only OBISCode. AttributeID is not used, and MethodID is set to 1 before the inner
        /// ActivateAccount call, which sends the method invocation.
        /// </summary>
        public bool ActivateAccount()
        {
            try
            {                 
                DLMS._classDLMS.ClassAccount.OBISCode = this.OBISCode;
                DLMS._classDLMS.ClassAccount.MethodID = 1;               

                if (DLMS._classDLMS.ClassAccount.ActivateAccount())
                {
                    return true;
                }
                // Reached when the inner call returns false, and its result text is saved for the
                // caller.
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }

            catch (Exception)
            {
                // Every exception, HDLC ones included, becomes false here without logging and
                // without a new error message, unlike Get.
                return false;
            }

        }

        /// <summary>
        /// Follows the same pattern as ActivateAccount, with MethodID 2 and the inner CloseAccount
        /// call.
        /// </summary>
        public bool CloseAccount()
        {
            try
            {
                DLMS._classDLMS.ClassAccount.OBISCode = this.OBISCode;
                DLMS._classDLMS.ClassAccount.MethodID = 2;
                if (DLMS._classDLMS.ClassAccount.CloseAccount())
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
        /// Follows the same pattern with MethodID 3. The three methods differ only in this number
        /// and in which inner method they call.
        /// </summary>
        public bool ResetAccount()
        {
            try
            {
                DLMS._classDLMS.ClassAccount.OBISCode = this.OBISCode;
                DLMS._classDLMS.ClassAccount.MethodID = 3;
                if (DLMS._classDLMS.ClassAccount.ResetAccount())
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


    }
}
