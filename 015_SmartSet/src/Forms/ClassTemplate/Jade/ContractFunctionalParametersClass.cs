using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// One contract functional parameters object (class 253) on the meter, selected by its OBIS
    /// code: attributes 2 to 6 the active contract (consumer/supplier partner, price matrix,
    /// standing charge, operation mode, fund currency), 7 the contract status, 8 to 12 the passive
    /// contract, 13 its activation time and 14 the billing periods; method 1 activates the passive
    /// contract. Each call returns false when the operator is null or the transfer fails.
    /// </summary>
    public class ContractFunctionalParametersClass : BaseClass
    {
        private MeterClass meterClass;
        public ConsumerSupplierPartner Consumer_supplier_partner_active;
        public PriceMatrixStore Price_matrix_active;
        public StandingCharge Standing_charge_active;
        public OperatingModeDefinition Operation_mode_active;
        public ScalerUnit Fund_currency_active;
        public ContractActiveStatus Contract_active_status;
        public ConsumerSupplierPartner Consumer_supplier_partner_passive;
        public PriceMatrixStore Price_matrix_passive;
        public StandingCharge Standing_charge_passive;
        public OperatingModeDefinition Operation_mode_passive;
        public ScalerUnit Fund_currency_passive;
        public CustomDateTime Activate_passive_contract_time;
        public List<CustomDateTime> Billing_passive_period = new List<CustomDateTime>();

        public ContractFunctionalParametersClass(MeterClass meterclass, String obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        private Melsazo.DLMS.ClassContractFunctionalParameters Select(DLMSOperator dlmsOper, byte attrId)
        {
            Melsazo.DLMS.ClassContractFunctionalParameters contract = dlmsOper.GetClassDLMS._classDLMS.ClassContractFunctionalParameters;
            contract.OBISCode = this.oBis;
            contract.AttributeID = attrId;
            return contract;
        }

        private bool Done(DLMSOperator dlmsOper, bool ok)
        {
            if (!ok)
                BLL.ClassDLMS._errMessage = dlmsOper.GetClassDLMS._classDLMS.ResultMessage;
            return ok;
        }

        private bool Read(DLMSOperator dlmsOper, byte attrId)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassContractFunctionalParameters contract = Select(dlmsOper, attrId);
            if (!Done(dlmsOper, contract.GetRequest()))
                return false;
            switch (attrId)
            {
                case 2: Consumer_supplier_partner_active = contract.Consumer_supplier_partner_active; break;
                case 3: Price_matrix_active = contract.Price_matrix_active; break;
                case 4: Standing_charge_active = contract.Standing_charge_active; break;
                case 5: Operation_mode_active = contract.Operation_mode_active; break;
                case 6: Fund_currency_active = contract.Fund_currency_active; break;
                case 7: Contract_active_status = contract.Contract_active_status; break;
                case 8: Consumer_supplier_partner_passive = contract.Consumer_supplier_partner_passive; break;
                case 9: Price_matrix_passive = contract.Price_matrix_passive; break;
                case 10: Standing_charge_passive = contract.Standing_charge_passive; break;
                case 11: Operation_mode_passive = contract.Operation_mode_passive; break;
                case 12: Fund_currency_passive = contract.Fund_currency_passive; break;
                case 13: Activate_passive_contract_time = contract.Activate_passive_contract_time; break;
                case 14: Billing_passive_period = contract.Billing_passive_period; break;
            }
            return true;
        }

        private bool Write(DLMSOperator dlmsOper, byte attrId)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassContractFunctionalParameters contract = Select(dlmsOper, attrId);
            contract.Consumer_supplier_partner_passive = Consumer_supplier_partner_passive;
            contract.Price_matrix_passive = Price_matrix_passive;
            contract.Standing_charge_passive = Standing_charge_passive;
            contract.Operation_mode_passive = Operation_mode_passive;
            contract.Fund_currency_passive = Fund_currency_passive;
            contract.Activate_passive_contract_time = Activate_passive_contract_time;
            contract.Billing_passive_period = Billing_passive_period;
            return Done(dlmsOper, contract.SetRequest());
        }

        internal bool ReadConsumerSupplierPartnerActive(DLMSOperator dlmsOper) { return Read(dlmsOper, 2); }
        internal bool ReadPriceMatrixActive(DLMSOperator dlmsOper) { return Read(dlmsOper, 3); }
        internal bool ReadOperationModeActive(DLMSOperator dlmsOper) { return Read(dlmsOper, 5); }
        internal bool ReadStandingChargeActive(DLMSOperator dlmsOper) { return Read(dlmsOper, 4); }
        internal bool ReadFundCurrencyActive(DLMSOperator dlmsOper) { return Read(dlmsOper, 6); }
        internal bool ReadContractActiveStatus(DLMSOperator dlmsOper) { return Read(dlmsOper, 7); }
        internal bool ReadConsumerSupplierPartnerPassive(DLMSOperator dlmsOper) { return Read(dlmsOper, 8); }
        internal bool ReadPriceMatrixPassive(DLMSOperator dlmsOper) { return Read(dlmsOper, 9); }
        internal bool ReadStandingChargePassive(DLMSOperator dlmsOper) { return Read(dlmsOper, 10); }
        internal bool ReadOperationModePassive(DLMSOperator dlmsOper) { return Read(dlmsOper, 11); }
        internal bool ReadFundCurrencyPassive(DLMSOperator dlmsOper) { return Read(dlmsOper, 12); }
        internal bool ReadActivatePassiveContractTime(DLMSOperator dlmsOper) { return Read(dlmsOper, 13); }
        internal bool ReadBillingPassivePeriod(DLMSOperator dlmsOper) { return Read(dlmsOper, 14); }

        internal bool SetConsumerSupplierPartnerPassive(DLMSOperator dlmsOper) { return Write(dlmsOper, 8); }
        internal bool SetPriceMatrixPassive(DLMSOperator dlmsOper) { return Write(dlmsOper, 9); }
        internal bool SetStandingChargePassive(DLMSOperator dlmsOper) { return Write(dlmsOper, 10); }
        internal bool SetOperationModePassive(DLMSOperator dlmsOper) { return Write(dlmsOper, 11); }
        internal bool SetFundCurrencyPassive(DLMSOperator dlmsOper) { return Write(dlmsOper, 12); }
        internal bool SetActivatePassiveContractTime(DLMSOperator dlmsOper) { return Write(dlmsOper, 13); }
        internal bool SetBillingPassivePeriod(DLMSOperator dlmsOper) { return Write(dlmsOper, 14); }

        /// <summary>
        /// Method 1: the passive contract becomes the active one.
        /// </summary>
        internal bool ActivatePassiveContract(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassContractFunctionalParameters contract = dlmsOper.GetClassDLMS._classDLMS.ClassContractFunctionalParameters;
            contract.OBISCode = this.oBis;
            return Done(dlmsOper, contract.ActivatePassiveContract());
        }
    }
}
