/*
 * Mirrors a meter contract parameter object in fields. Attributes 2 to 6 are an active set of
 * consumer/supplier names, price matrix, standing charge, operating mode and currency, and 7 is a
 * status. Attributes 8 to 12 are a passive set of the same five items, 13 is a passive activation
 * time and 14 is a billing period list. Get reads one attribute, selected by AttributeID, through
 * the shared protocol object at DLMS._classDLMS.ClassContractFunctionalParameters, and turns the
 * three name fields from octet strings into text. Set writes only attributes 8 to 14 and converts
 * the names back. ActivatePassiveContract invokes method 1 on the same object.
 */
using Melsazo.DLMS;
using Utils;
using System.Collections.Generic;

namespace BLL
{
    /// <summary>
    /// 表计费参数
    /// </summary>
    public class ClassContractFunctionalParameters : ClassBase
    {
        /// <summary>
        /// The backing fields are replaced one attribute at a time by Get and read by Set. Callers
        /// prepare values for Set through the properties below.
        /// </summary>
        private ConsumerSupplierPartner consumer_supplier_partner_active;
        private PriceMatrixStore price_matrix_active;
        private StandingCharge standing_charge_active;
        private OperatingModeDefinition operation_mode_active;
        private ScalerUnit fund_currency_active;
        private ContractActiveStatus contract_active_status;
        /// <summary>
        /// The passive set is what Set sends as attributes 8 to 12; each field sits in the same
        /// position as its active counterpart in 2 to 6.
        /// </summary>
        private ConsumerSupplierPartner consumer_supplier_partner_passive;
        private PriceMatrixStore price_matrix_passive;
        private StandingCharge standing_charge_passive;
        private OperatingModeDefinition operation_mode_passive;
        private ScalerUnit fund_currency_passive;
        /// <summary>
        /// Attributes 13 and 14 are also writable through Set.
        /// </summary>
        private CustomDateTime activate_passive_contract_time;
        private List<CustomDateTime> billing_passive_period;

        /// <summary>
        /// These are pass-through properties with no conversion or checks, so whatever is assigned
        /// here reaches Set unchanged.
        /// </summary>
        public ConsumerSupplierPartner Consumer_supplier_partner_active
        {
            get { return consumer_supplier_partner_active; }
            set { consumer_supplier_partner_active = value; }
        }

        public PriceMatrixStore Price_matrix_active
        {
            get { return price_matrix_active; }
            set { price_matrix_active = value; }
        }

        public StandingCharge Standing_charge_active
        {
            get { return standing_charge_active; }
            set { standing_charge_active = value; }
        }

        public OperatingModeDefinition Operation_mode_active
        {
            get { return operation_mode_active; }
            set { operation_mode_active = value; }
        }

        public ScalerUnit Fund_currency_active
        {
            get { return fund_currency_active; }
            set { fund_currency_active = value; }
        }

        /// <summary>
        /// Attribute 7 can only be read: Set has no branch for it.
        /// </summary>
        public ContractActiveStatus Contract_active_status
        {
            get { return contract_active_status; }
            set { contract_active_status = value; }
        }

        public ConsumerSupplierPartner Consumer_supplier_partner_passive
        {
            get { return consumer_supplier_partner_passive; }
            set { consumer_supplier_partner_passive = value; }
        }

        public PriceMatrixStore Price_matrix_passive
        {
            get { return price_matrix_passive; }
            set { price_matrix_passive = value; }
        }

        public StandingCharge Standing_charge_passive
        {
            get { return standing_charge_passive; }
            set { standing_charge_passive = value; }
        }

        public OperatingModeDefinition Operation_mode_passive
        {
            get { return operation_mode_passive; }
            set { operation_mode_passive = value; }
        }

        public ScalerUnit Fund_currency_passive
        {
            get { return fund_currency_passive; }
            set { fund_currency_passive = value; }
        }
        public CustomDateTime Activate_passive_contract_time
        {
            get { return activate_passive_contract_time; }
            set { activate_passive_contract_time = value; }
        }

        public List<CustomDateTime> Billing_passive_period
        {
            get { return billing_passive_period; }
            set { billing_passive_period = value; }
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="cDlms"></param>
        public ClassContractFunctionalParameters(ClassDLMS cDlms)
            : base(cDlms)
        {
        }

        /// <summary>
        /// 读取表计费参数
        /// </summary>
        /// <returns></returns>
        public override bool Get()
        {
            // The protocol object is shared, so the address and attribute must be set before every
            // request or an earlier call's values would be used.
            DLMS._classDLMS.ClassContractFunctionalParameters.OBISCode = OBISCode;
            DLMS._classDLMS.ClassContractFunctionalParameters.AttributeID = AttributeID;
            try
            {
                if (DLMS._classDLMS.ClassContractFunctionalParameters.GetRequest())
                {
                    // Attribute 1 is tested separately, then 2 to 14 as one chain. An AttributeID
                    // outside 1 to 14 returns true after a successful request without changing any
                    // field.
                    if (AttributeID == 1)
                    {
                        LogicName = DLMS._classDLMS.ClassContractFunctionalParameters.LogicalName;
                    }
                    if (AttributeID == 2)
                    {
                        // The three name fields arrive as octet strings and are converted to text
                        // in a new object, so the field never holds the raw form. A null response
                        // throws at the first conversion, and the catch below returns false.
                        ConsumerSupplierPartner temp = DLMS._classDLMS.ClassContractFunctionalParameters.Consumer_supplier_partner_active;
                        consumer_supplier_partner_active = new ConsumerSupplierPartner();
                        this.consumer_supplier_partner_active.ConsumerName = UsefulFunction.OctetStringToString(temp.ConsumerName);
                        this.consumer_supplier_partner_active.SupplierName = UsefulFunction.OctetStringToString(temp.SupplierName);
                        this.consumer_supplier_partner_active.SupplierCallerId = UsefulFunction.OctetStringToString(temp.SupplierCallerId);
                    }
                    else if (AttributeID == 3)
                    {
                        // Attributes 3 to 7 are stored as returned, with no conversion.
                        this.price_matrix_active = DLMS._classDLMS.ClassContractFunctionalParameters.Price_matrix_active;
                    }
                    else if (AttributeID == 4)
                    {
                        this.standing_charge_active = DLMS._classDLMS.ClassContractFunctionalParameters.Standing_charge_active;
                    }
                    else if (AttributeID == 5)
                    {
                        this.operation_mode_active = DLMS._classDLMS.ClassContractFunctionalParameters.Operation_mode_active;
                    }
                    else if (AttributeID == 6)
                    {
                        this.fund_currency_active = DLMS._classDLMS.ClassContractFunctionalParameters.Fund_currency_active;
                    }
                    else if (AttributeID == 7)
                    {
                        this.contract_active_status = DLMS._classDLMS.ClassContractFunctionalParameters.Contract_active_status;
                    }
                    else if (AttributeID == 8)
                    {
                        // The passive names get the same octet-to-text conversion as attribute 2,
                        // which Set reverses when it sends attribute 8.
                        ConsumerSupplierPartner temp = DLMS._classDLMS.ClassContractFunctionalParameters.Consumer_supplier_partner_passive;
                        consumer_supplier_partner_passive = new ConsumerSupplierPartner();
                        this.consumer_supplier_partner_passive.ConsumerName = UsefulFunction.OctetStringToString(temp.ConsumerName);
                        this.consumer_supplier_partner_passive.SupplierName = UsefulFunction.OctetStringToString(temp.SupplierName);
                        this.consumer_supplier_partner_passive.SupplierCallerId = UsefulFunction.OctetStringToString(temp.SupplierCallerId);
                    }
                    else if (AttributeID == 9)
                    {
                        this.price_matrix_passive = DLMS._classDLMS.ClassContractFunctionalParameters.Price_matrix_passive;
                    }
                    else if (AttributeID == 10)
                    {
                        this.standing_charge_passive = DLMS._classDLMS.ClassContractFunctionalParameters.Standing_charge_passive;
                    }
                    else if (AttributeID == 11)
                    {
                        this.operation_mode_passive = DLMS._classDLMS.ClassContractFunctionalParameters.Operation_mode_passive;
                    }
                    else if (AttributeID == 12)
                    {
                        this.fund_currency_passive = DLMS._classDLMS.ClassContractFunctionalParameters.Fund_currency_passive;
                    }
                    else if (AttributeID == 13)
                    {
                        activate_passive_contract_time = DLMS._classDLMS.ClassContractFunctionalParameters.Activate_passive_contract_time;
                    }
                    else if (AttributeID == 14)
                    {
                        billing_passive_period = DLMS._classDLMS.ClassContractFunctionalParameters.Billing_passive_period;
                    }

                    return true;
                }
                // A rejected request leaves the protocol layer's result text in the static error
                // message.
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
            catch (HDLCException hde)
            {
                // HDLC link errors propagate to the caller instead of becoming false.
                throw hde;
            }
            catch (System.Exception ex)
            {
                // Other exceptions are only logged; _errMessage is left as it was.
                LoggingService.Info(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 设置(下装)表计费参数
        /// </summary>
        /// <returns></returns>
        public override bool Set()
        {
            DLMS._classDLMS.ClassContractFunctionalParameters.OBISCode = OBISCode;
            DLMS._classDLMS.ClassContractFunctionalParameters.AttributeID = AttributeID;

            // Only attributes 8 to 14 are writable. Attributes 1 to 7, which include the whole
            // active set and the status, fail with "Service not supported" before any request.
            if (AttributeID == 8)//consumer_supplier_partner_passive
            {
                // The text names are converted back to octet strings in a new object, so this
                // instance keeps its readable text. consumer_supplier_partner_passive must be
                // assigned first, because a null here throws and Set has no catch.
                ConsumerSupplierPartner consumer_supplier_partner_passive_value = new ConsumerSupplierPartner();
                consumer_supplier_partner_passive_value.ConsumerName = UsefulFunction.StringToOctetString(this.consumer_supplier_partner_passive.ConsumerName);
                consumer_supplier_partner_passive_value.SupplierCallerId = UsefulFunction.StringToOctetString(this.consumer_supplier_partner_passive.SupplierCallerId);
                consumer_supplier_partner_passive_value.SupplierName = UsefulFunction.StringToOctetString(this.consumer_supplier_partner_passive.SupplierName);
                DLMS._classDLMS.ClassContractFunctionalParameters.Consumer_supplier_partner_passive = consumer_supplier_partner_passive_value;
            }
            else if (AttributeID == 9)//price_matrix_passive
            {
                // The remaining passive values are handed over unconverted.
                DLMS._classDLMS.ClassContractFunctionalParameters.Price_matrix_passive = this.price_matrix_passive;
            }
            else if (AttributeID == 10)//standing_charge_passive
            {
                DLMS._classDLMS.ClassContractFunctionalParameters.Standing_charge_passive = this.standing_charge_passive;
            }
            else if (AttributeID == 11)//operation_mode_passive
            {
                DLMS._classDLMS.ClassContractFunctionalParameters.Operation_mode_passive = this.operation_mode_passive;
            }
            else if (AttributeID == 12)//fund_currency_passive
            {
                DLMS._classDLMS.ClassContractFunctionalParameters.Fund_currency_passive = this.fund_currency_passive;
            }
            else if (AttributeID == 13)//activate_passive_contract_time
            {
                DLMS._classDLMS.ClassContractFunctionalParameters.Activate_passive_contract_time = this.activate_passive_contract_time;
            }
            else if (AttributeID == 14)//billing_passive_period
            {
                DLMS._classDLMS.ClassContractFunctionalParameters.Billing_passive_period = this.billing_passive_period;
            }
            else
            {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }


            // The request is sent only after a supported branch has stored its value in the shared
            // object.
            if (DLMS._classDLMS.ClassContractFunctionalParameters.SetRequest())
            {
                return true;
            }
            ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
            return false;
        }

        /// <summary>
        /// 提交生效合约方法
        /// </summary>
        /// <returns></returns>
        public bool ActivatePassiveContract()
        {
            DLMS._classDLMS.ClassContractFunctionalParameters.OBISCode = OBISCode;
            // Method 1 is invoked at this instance's OBISCode. Its result is returned directly,
            // without copying ResultMessage into _errMessage.
            DLMS._classDLMS.ClassContractFunctionalParameters.MethodID = 1;
            return DLMS._classDLMS.ClassContractFunctionalParameters.ActivatePassiveContract();
        }
    }
}
