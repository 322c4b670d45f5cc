/*
 * Keeps a local copy of one account object on a meter in public fields and moves those values to
 * and from the device over DLMS. Each Read method points the shared account object reached through
 * the operator at this instance's OBIS code and an attribute number. It sends a get request and
 * copies the returned value into the matching field only when the request succeeds. Each Set
 * method pushes the field into the shared object and returns the set request's result. The last
 * three methods invoke activate, close and reset on the same object, and every method returns
 * false when no operator is passed.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Melsazo.DLMS;
using ClassAccount = BLL.DLMSOperator;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Each field is only as fresh as the last successful Read of its attribute. A Set call sends
    /// whatever the field holds at that moment, so callers normally read first, or fill the field
    /// themselves, before setting.
    /// </summary>
    public class AccountClass : BaseClass
    {
        MeterClass meterClass;

        #region Public properties

        /// <summary>
        /// Attribute 2 of the account object. Until ReadAccountModeAndStatus succeeds it holds its
        /// type's default value, and SetAccountModeAndStatus would send that default.
        /// </summary>
        public AccountModeStatus AccountModeAndStatus;
        /// <summary>
        /// Attribute 3. Being a byte, any value written here and sent by SetCurrentCreditInUse lies
        /// between 0 and 255.
        /// </summary>
        public byte CurrentCreditInUse;
        /// <summary>
        /// Attribute 4. It starts as an empty string rather than null, so displaying it before the
        /// first read shows blank text instead of failing.
        /// </summary>
        public string CurrentCreditStatus = "";
        /// <summary>
        /// Attribute 5. The field name is spelled as it stands, but it maps to the AvailableCredit
        /// property of the shared account object.
        /// </summary>
        public int AvaliableCredit;
        /// <summary>
        /// Attribute 6, read and written by ReadAmountToClear and SetAmountToClear.
        /// </summary>
        public int AmountToClear;
        /// <summary>
        /// Attribute 7, read and written by ReadClearanceThreshold and SetClearanceThreshold.
        /// </summary>
        public int ClearanceThreshold;
        /// <summary>
        /// Attribute 8, read and written by ReadAggregatedDebt and SetAggregatedDebt.
        /// </summary>
        public int AggregatedDebt;
        /// <summary>
        /// Attribute 9. It stays null until a read succeeds or a caller assigns a list, so code
        /// that walks it must allow for null.
        /// </summary>
        public List<string> CreditReferenceList;
        /// <summary>
        /// Attribute 10, null until ReadChargeReferenceList succeeds or a list is assigned.
        /// </summary>
        public List<string> ChargeReferenceList;
        /// <summary>
        /// Attribute 11, filled from and sent to the CreditChargeConfigurations property of the
        /// shared object.
        /// </summary>
        public List<CreditChargeConfigurationItem> CreditChargeConfigurationList;
        /// <summary>
        /// Attribute 12, filled from and sent to the TokenGatewayConfigurations property of the
        /// shared object.
        /// </summary>
        public List<TokenGatewayConfigurationItem> TokenGatewayConfigurationList;
        /// <summary>
        /// Attribute 13, moved by ReadAccountActiveationTime and SetAccountActiveationTime.
        /// </summary>
        public CustomDateTime AccountActivationTime;
        /// <summary>
        /// Attribute 14, moved by ReadAccountClosureTime and SetAccountClosureTime.
        /// </summary>
        public CustomDateTime AccountClosureTime;
        /// <summary>
        /// Attribute 15. After a successful read its name is blanked whenever it contains a NUL
        /// character.
        /// </summary>
        public AccountCurrency Currency;
        /// <summary>
        /// Attribute 16, the low credit threshold.
        /// </summary>
        public int LowCreditThreshold;
        /// <summary>
        /// Attribute 17. It maps to the NextCreditAvailableThreshold property of the shared object
        /// despite the field's spelling.
        /// </summary>
        public int NextCreditAvaliableThreshold;
        /// <summary>
        /// Attribute 18. As a ushort it holds 0 to 65535, narrower than the int fields around it.
        /// </summary>
        public ushort MaxProvision;
        /// <summary>
        /// Attribute 19, the max provision period.
        /// </summary>
        public int MaxProvisionPeriod;

        #endregion

        #region Constructors

        /// <summary>
        /// This Construstor is used to create Account Values only by one class 
        /// </summary>
        public AccountClass()
        {

        }
        /// <summary>
        /// Binds the instance to one account object on the meter. The obis string is written into
        /// the shared account object before every request, so it selects which object each Read,
        /// Set and account method talks to.
        /// </summary>
        public AccountClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
        }

        #endregion
        /// <summary>
        /// Steps are address, attribute 2, then get. A false result means either no operator or a
        /// failed get, and in both cases AccountModeAndStatus keeps its earlier value.
        /// </summary>
        internal bool ReadAccountModeAndStatus(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                // The account object is shared by all callers of this operator. The address is
                // therefore rewritten on every call; relying on a value left by an earlier call
                // could target another OBIS code.
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 2;
                // The field is copied only inside this branch, so a failed get never overwrites
                // good data with whatever the shared object holds.
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    AccountModeAndStatus = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AccountModeAndStatus;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// The field is copied into the shared object before SetRequest so the request carries it.
        /// The value stays in the shared object even when the request fails, and the method returns
        /// the request's own result.
        /// </summary>
        internal bool SetAccountModeAndStatus(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 2;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AccountModeAndStatus = AccountModeAndStatus;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 3 into CurrentCreditInUse. On failure the byte keeps its previous value.
        /// </summary>
        internal bool ReadCurrentCreditInUse(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 3;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    CurrentCreditInUse = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.CurrentCreditInUse;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes CurrentCreditInUse to attribute 3 using the same address, copy, then send order
        /// as the other Set methods.
        /// </summary>
        internal bool SetCurrentCreditInUse(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 3;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.CurrentCreditInUse = CurrentCreditInUse;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 4. A failed read leaves the status text unchanged, which is still empty
        /// if no read has ever succeeded.
        /// </summary>
        internal bool ReadCurrentCreditStatus(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 4;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    CurrentCreditStatus = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.CurrentCreditStatus;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends CurrentCreditStatus as attribute 4. The initial empty string is sent if the field
        /// was never read or assigned.
        /// </summary>
        internal bool SetCurrentCreditStatus(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 4;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.CurrentCreditStatus = CurrentCreditStatus;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 5 from the AvailableCredit property into AvaliableCredit.
        /// </summary>
        internal bool ReadAvaliableCredit(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 5;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    AvaliableCredit = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AvailableCredit;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes AvaliableCredit to attribute 5 through the AvailableCredit property of the shared
        /// object.
        /// </summary>
        internal bool SetAvaliableCredit(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 5;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AvailableCredit = AvaliableCredit;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 6 into AmountToClear; the field is untouched on failure.
        /// </summary>
        internal bool ReadAmountToClear(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 6;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    AmountToClear = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AmountToClear;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes AmountToClear to attribute 6 and returns the set request's result.
        /// </summary>
        internal bool SetAmountToClear(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 6;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AmountToClear = AmountToClear;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 7 into ClearanceThreshold.
        /// </summary>
        internal bool ReadClearanceThreshold(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 7;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    ClearanceThreshold = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.ClearanceThreshold;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes ClearanceThreshold to attribute 7.
        /// </summary>
        internal bool SetClearanceThreshold(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 7;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.ClearanceThreshold = ClearanceThreshold;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 8 into AggregatedDebt.
        /// </summary>
        internal bool ReadAggregatedDebt(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 8;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    AggregatedDebt = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AggregatedDebt;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes AggregatedDebt to attribute 8.
        /// </summary>
        internal bool SetAggregatedDebt(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 8;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AggregatedDebt = AggregatedDebt;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 9. On success the field takes whatever list the shared object returns;
        /// on failure it keeps its earlier list or null.
        /// </summary>
        internal bool ReadCreditReferenceList(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 9;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    CreditReferenceList = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.CreditReferenceList;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends CreditReferenceList as attribute 9. If the list was never read or assigned, null
        /// is handed to the shared object.
        /// </summary>
        internal bool SetCreditReferenceList(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 9;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.CreditReferenceList = CreditReferenceList;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 10 into ChargeReferenceList.
        /// </summary>
        internal bool ReadChargeReferenceList(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 10;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    ChargeReferenceList = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.ChargeReferenceList;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends ChargeReferenceList as attribute 10, null if it was never filled.
        /// </summary>
        internal bool SetChargeReferenceList(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 10;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.ChargeReferenceList = ChargeReferenceList;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 11 from CreditChargeConfigurations into CreditChargeConfigurationList.
        /// </summary>
        internal bool ReadCreditChargeConfiguration(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 11;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    CreditChargeConfigurationList = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.CreditChargeConfigurations;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends CreditChargeConfigurationList as attribute 11.
        /// </summary>
        internal bool SetCreditChargeConfiguration(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 11;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.CreditChargeConfigurations = CreditChargeConfigurationList;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 12 from TokenGatewayConfigurations into TokenGatewayConfigurationList.
        /// </summary>
        internal bool ReadTokenGatewayConfiguration(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 12;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    TokenGatewayConfigurationList = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.TokenGatewayConfigurations;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends TokenGatewayConfigurationList as attribute 12.
        /// </summary>
        internal bool SetTokenGatewayConfiguration(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 12;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.TokenGatewayConfigurations = TokenGatewayConfigurationList;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 13 into AccountActivationTime; the method name keeps its spelling as it
        /// stands.
        /// </summary>
        internal bool ReadAccountActiveationTime(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 13;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    AccountActivationTime = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AccountActivationTime;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes AccountActivationTime to attribute 13.
        /// </summary>
        internal bool SetAccountActiveationTime(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 13;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AccountActivationTime = AccountActivationTime;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 14 into AccountClosureTime.
        /// </summary>
        internal bool ReadAccountClosureTime(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 14;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    AccountClosureTime = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AccountClosureTime;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes AccountClosureTime to attribute 14.
        /// </summary>
        internal bool SetAccountClosureTime(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 14;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AccountClosureTime = AccountClosureTime;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 15 into Currency and then cleans its name before reporting success. This
        /// is the one Read method that changes the value after copying it.
        /// </summary>
        internal bool ReadCurrency(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 15;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    Currency = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.Currency;
                    // A name holding any NUL character is replaced as a whole by an empty string.
                    // For example, text followed by zero padding becomes "", so the readable part
                    // before the padding is dropped too.
                    if (Currency.CurrencyName.Contains("\0"))
                    {
                        Currency.CurrencyName = "";
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Sends Currency as attribute 15 as it stands, so a name blanked by ReadCurrency goes back
        /// to the meter as empty unless the caller sets it again.
        /// </summary>
        internal bool SetCurrency(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 15;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.Currency = Currency;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 16 into LowCreditThreshold.
        /// </summary>
        internal bool ReadLowCreditThreshold(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 16;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    LowCreditThreshold = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.LowCreditThreshold;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes LowCreditThreshold to attribute 16.
        /// </summary>
        internal bool SetLowCreditThreshold(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 16;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.LowCreditThreshold = LowCreditThreshold;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 17 into NextCreditAvaliableThreshold.
        /// </summary>
        internal bool ReadNextCreditAvailableThreshold(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 17;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    NextCreditAvaliableThreshold = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.NextCreditAvailableThreshold;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes NextCreditAvaliableThreshold to attribute 17.
        /// </summary>
        internal bool SetNextCreditAvailableThreshold(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 17;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.NextCreditAvailableThreshold = NextCreditAvaliableThreshold;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 18 into the ushort MaxProvision.
        /// </summary>
        internal bool ReadMaxProvision(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 18;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    MaxProvision = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.MaxProvision;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes MaxProvision to attribute 18.
        /// </summary>
        internal bool SetMaxProvision(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 18;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.MaxProvision = MaxProvision;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Reads attribute 19, the last attribute number this class handles, into
        /// MaxProvisionPeriod.
        /// </summary>
        internal bool ReadMaxProvisionPeriod(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 19;
                if (dlmsOper.GetClassDLMS._classDLMS.ClassAccount.GetRequest())
                {
                    MaxProvisionPeriod = dlmsOper.GetClassDLMS._classDLMS.ClassAccount.MaxProvisionPeriod;
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Writes MaxProvisionPeriod to attribute 19.
        /// </summary>
        internal bool SetMaxProvisionPeriod(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.AttributeID = 19;
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.MaxProvisionPeriod = MaxProvisionPeriod;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.SetRequest();
            }
            return false;
        }
        /// <summary>
        /// Calls the account object's activate method at this instance's OBIS code. Only OBISCode
        /// is set beforehand, because no attribute is being read or written, and the call's result
        /// is returned directly.
        /// </summary>
        internal bool ActivateAccount(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.ActivateAccount();
            }
            return false;
        }
        /// <summary>
        /// Calls the account object's close method at this instance's OBIS code. No field here is
        /// updated; AccountClosureTime, for example, changes only after a later
        /// ReadAccountClosureTime.
        /// </summary>
        internal bool CloseAccount(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.CloseAccount();
            }
            return false;
        }
        /// <summary>
        /// Calls the account object's reset method at this instance's OBIS code. The local fields
        /// keep their old values until they are read again.
        /// </summary>
        internal bool ResetAccount(ClassAccount dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassAccount.OBISCode = oBis;
                return dlmsOper.GetClassDLMS._classDLMS.ClassAccount.ResetAccount();
            }
            return false;
        }
    }
}
