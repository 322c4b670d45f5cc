/*
 * Reads and writes the attributes of a contract object over a DLMS association. Attributes 2 to 7
 * are the active partner names, price matrix, standing charge, operating mode, currency
 * scaler-unit and status. Attributes 8 to 12 are passive copies of the first five, 13 is the
 * passive activation time and 14 is a list of billing dates. GetRequest fetches the attribute
 * named by AttributeID and casts the parsed reply into the matching field. SetRequest writes only
 * the passive attributes 8 to 14, choosing an encoder per attribute: shared structure, array and
 * scaler-unit helpers, or XML built here for the block price matrix, standing charge and billing
 * period. ActivatePassiveContract invokes method 1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    public class ClassContractFunctionalParameters : ClassBase
    {
       
        #region Properties

        /// <summary>
        /// The active fields (attributes 2 to 7) are filled only by GetRequest; SetRequest never
        /// sends them.
        /// </summary>
        ConsumerSupplierPartner consumer_supplier_partner_active;

        public ConsumerSupplierPartner Consumer_supplier_partner_active
        {
            get { return consumer_supplier_partner_active; }
            set { consumer_supplier_partner_active = value; }
        }

        PriceMatrixStore price_matrix_active;

        public PriceMatrixStore Price_matrix_active
        {
            get { return price_matrix_active; }
            set { price_matrix_active = value; }
        }

        StandingCharge standing_charge_active;

        public StandingCharge Standing_charge_active
        {
            get { return standing_charge_active; }
            set { standing_charge_active = value; }
        }

        OperatingModeDefinition operation_mode_active;

        public OperatingModeDefinition Operation_mode_active
        {
            get { return operation_mode_active; }
            set { operation_mode_active = value; }
        }

        ScalerUnit fund_currency_active;

        public ScalerUnit Fund_currency_active
        {
            get { return fund_currency_active; }
            set { fund_currency_active = value; }
        }
        ContractActiveStatus contract_active_status;

        public ContractActiveStatus Contract_active_status
        {
            get { return contract_active_status; }
            set { contract_active_status = value; }
        }
        /// <summary>
        /// The passive fields are what SetRequest sends. Set the field for the chosen AttributeID
        /// before calling it, since each encoder reads its field directly.
        /// </summary>
        ConsumerSupplierPartner consumer_supplier_partner_passive;

        public ConsumerSupplierPartner Consumer_supplier_partner_passive
        {
            get { return consumer_supplier_partner_passive; }
            set { consumer_supplier_partner_passive = value; }
        }

        PriceMatrixStore price_matrix_passive;

        public PriceMatrixStore Price_matrix_passive
        {
            get { return price_matrix_passive; }
            set { price_matrix_passive = value; }
        }

        StandingCharge standing_charge_passive;

        public StandingCharge Standing_charge_passive
        {
            get { return standing_charge_passive; }
            set { standing_charge_passive = value; }
        }

        /// <summary>
        /// SetRequest reads PaymentMode and TouMode from this field for attribute 11.
        /// </summary>
        OperatingModeDefinition operation_mode_passive;

        public OperatingModeDefinition Operation_mode_passive
        {
            get { return operation_mode_passive; }
            set { operation_mode_passive = value; }
        }

        /// <summary>
        /// Sent through SetScalerUnitRequest for attribute 12.
        /// </summary>
        ScalerUnit fund_currency_passive;

        public ScalerUnit Fund_currency_passive
        {
            get { return fund_currency_passive; }
            set { fund_currency_passive = value; }
        }

        CustomDateTime activate_passive_contract_time;

        public CustomDateTime Activate_passive_contract_time
        {
            get { return activate_passive_contract_time; }
            set { activate_passive_contract_time = value; }
        }

        /// <summary>
        /// Attribute 14. Each entry is sent as its time string followed by its date string.
        /// </summary>
        List<CustomDateTime> billing_passive_period;

        public List<CustomDateTime> Billing_passive_period
        {
            get { return billing_passive_period; }
            set { billing_passive_period = value; }
        }
    
        #endregion
        #region Constructors

        /// <summary>
        /// classId 253 is copied into every request this instance builds.
        /// </summary>
        public ClassContractFunctionalParameters(ClassDLMS DLMS)
            : base(DLMS)
        {
            classId = 253;
        }

        /// <summary>
        /// This constructor does not set classId; only the DLMS overload assigns 253.
        /// </summary>
        public ClassContractFunctionalParameters()
            : base()
        {
        }


        #endregion


        public override bool GetRequest()
        {
            List<ObjectInstance> objList = new List<ObjectInstance>();
            ObjectInstance objInst = new ObjectInstance();

            objInst.CLSID = this.classId;
            objInst.OBISCode = this.OBISCode;
            objInst.AttrID = this.AttributeID;

            objList.Add(objInst);

            // Bit 0x40 is set (0xC1) when ConfirmService is on and clear (0x81) otherwise; the
            // same choice is made by every request builder in this file.
            byte invokeId;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeId = 0xC1;
            else
                invokeId = 0x81;

            string xmlSend = ParseXML.BuildGetRequestNormal(invokeId, objInst);
            string xmlRecv = "";

            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlSend, ref xmlRecv))
                return false;

            Hashtable responseList = new Hashtable();
            Hashtable blocList = new Hashtable();

            // On a successful parse the table goes through GetBlockData, which may return null. On
            // a failed parse, whatever ParseXmlToData left in responseList is checked below.
            if (ParseXML.ParseXmlToData(ref xmlRecv, objList, ref responseList))
                blocList = ClDLMS.ProtocolManager.GetBlockData(responseList, objList, false);
            else
                blocList = responseList;


            #region Parse Data
            if (blocList == null)
                return false;

            string strResult;
            string strRowResult = "DataAccessError";

            if (blocList.ContainsKey("Data1"))
            {
                if (blocList["Data1"] == null)
                    return false;

                strResult = blocList["Data1"].ToString();

                // This is a case-insensitive prefix test on the 15 characters of
                // "DataAccessError". A match stores the text in the static resMessage and returns
                // false.
                if ((string.Compare(strRowResult, 0, strResult, 0, strRowResult.Length, true) == 0))
                {

                    ClassDLMS.resMessage = strResult;
                    return false;
                }

                // Each case unboxes the reply straight to the field's type, so a value the parser
                // boxed as something else throws InvalidCastException. An AttrID outside 1 to 14
                // assigns nothing yet still returns true.
                if (objInst.AttrID == 1)
                    this.LogicalName = ((string)blocList["Data1"]);
                else if (objInst.AttrID == 2)
                    this.consumer_supplier_partner_active = (ConsumerSupplierPartner)blocList["Data1"];
                else if (objInst.AttrID == 3)
                    this.price_matrix_active = (PriceMatrixStore)blocList["Data1"];
                else if (objInst.AttrID == 4)
                    this.standing_charge_active = (StandingCharge)blocList["Data1"];
                else if (objInst.AttrID == 5)
                    this.operation_mode_active = (OperatingModeDefinition)blocList["Data1"];
                else if (objInst.AttrID == 6)
                    this.fund_currency_active = (ScalerUnit)blocList["Data1"];
                else if (objInst.AttrID == 7)
                    this.contract_active_status = (ContractActiveStatus)blocList["Data1"];
                else if (objInst.AttrID == 8)
                    this.consumer_supplier_partner_passive = (ConsumerSupplierPartner)blocList["Data1"];
                else if (objInst.AttrID == 9)
                    this.price_matrix_passive = (PriceMatrixStore)blocList["Data1"];
                else if (objInst.AttrID == 10)
                    this.standing_charge_passive = (StandingCharge)blocList["Data1"];
                else if (objInst.AttrID == 11)
                    this.operation_mode_passive = (OperatingModeDefinition)blocList["Data1"];
                else if (objInst.AttrID == 12)
                    this.fund_currency_passive = (ScalerUnit)blocList["Data1"];
                else if (objInst.AttrID == 13)
                {
                    // Here the reply must already be a string: the (string) cast throws for any
                    // other type before CustomDateTime.Parse runs.
                    string temp = (string)blocList["Data1"];
                    this.activate_passive_contract_time = CustomDateTime.Parse(temp);
                }
                else if (objInst.AttrID == 14)
                    this.billing_passive_period = (List<CustomDateTime>)blocList["Data1"];
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            #endregion

            return true;

        }

        /// <summary>
        /// Dispatches on AttributeID to one encoder per passive attribute. Attributes 1 to 7 and
        /// anything above 14 return false without sending.
        /// </summary>
        public override bool SetRequest()
        {
            if (this.AttributeID == 8)
            {
                // Attribute 8 goes out as a structure of three octet strings in a fixed order:
                // ConsumerName, SupplierName, SupplierCallerId. consumer_supplier_partner_passive
                // must be non-null.
                List<string> dataList = new List<string>();
                dataList.Add(consumer_supplier_partner_passive.ConsumerName);
                dataList.Add(consumer_supplier_partner_passive.SupplierName);
                dataList.Add(consumer_supplier_partner_passive.SupplierCallerId);

                return this.SetSimpleStructureRequest(dataList, RegisterType.OctetString);
            }
            else if (this.AttributeID == 9)
            {
                // Attribute 9 is encoded according to price_matrix_passive.MatrixType.
                return this.SetPriceMatrix(price_matrix_passive);
            }
            else if (this.AttributeID == 10)
            {
                return this.SetStandingCharge(standing_charge_passive);
            }
            else if (this.AttributeID == 11)
            {
                // Attribute 11 sends two enums, PaymentMode then TouMode. Each is narrowed with
                // Convert.ToByte and written as two hex digits, so a mode of 2 becomes "02"; each
                // value must fit in a byte.
                List<string> dataList = new List<string>();
                byte data;
                data = Convert.ToByte(operation_mode_passive.PaymentMode);
                dataList.Add(data.ToString("X2"));
                data = Convert.ToByte(operation_mode_passive.TouMode);
                dataList.Add(data.ToString("X2"));

                return this.SetSimpleStructureRequest(dataList, RegisterType.Enum);
            }
            else if (this.AttributeID == 12)
            {
                return this.SetScalerUnitRequest(fund_currency_passive);
            }
            else if (this.AttributeID == 13)
            {
                // The activation time is sent as the octet-string form produced by
                // CustomDateTime.ToString.
                return this.SetOctectStringRequest(this.activate_passive_contract_time.ToString());
            }
            else if (this.AttributeID == 14)
            {
                // Attribute 14 is built here from billing_passive_period.
                return this.SetBillingPassivePeriod();
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// MatrixType selects the encoding. 0 sends a null-data value, 1 sends TouPriceMatrix as an
        /// array of LongUnsigned, and 2 sends the two-array structure built by SetComplexMatrix.
        /// Any other type returns false without sending.
        /// </summary>
        private bool SetPriceMatrix(PriceMatrixStore pms)
        {
            if (pms.MatrixType == 0)
            {
                return this.SetNullTypeRequest();
            }
            else if (pms.MatrixType == 1)
            {
                List<string> dataList = new List<string>();

                foreach (ushort i in pms.TouPriceMatrix)
                    dataList.Add(i.ToString("X4"));

                return this.SetSimpleArrayRequest(dataList, RegisterType.LongUnsigned);
            }
            else if (pms.MatrixType == 2)
            {
                return this.SetComplexMatrix(pms);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Sends a Structure holding two Arrays: BlockPricingMatrix as LongUnsigned values, then
        /// BlockEnergyThresholdMatrix as DoubleLongUnsigned values. The Qty counts are fixed rather
        /// than taken from the lists, so the lists must hold 36 and 27 entries for the declared
        /// counts to match the elements written. The reply goes straight to ParseSetResponse, with
        /// no shortcut for an empty reply.
        /// </summary>
        private bool SetComplexMatrix(PriceMatrixStore pms)
        {
            List<ObjectInstance> objList = new List<ObjectInstance>();
            ObjectInstance objInst = new ObjectInstance();

            objInst.CLSID = this.classId;
            objInst.OBISCode = this.OBISCode;
            objInst.AttrID = this.AttributeID;

            objList.Add(objInst);

            XmlDocument oXmlDoc = new XmlDocument();

            // This outer Structure is the value sent; its two arrays are appended in order,
            // pricing first and thresholds second.
            XmlElement oXmlElement = oXmlDoc.CreateElement("Structure");
            XmlAttribute oXmlAttr = oXmlDoc.CreateAttribute("Qty");
            oXmlAttr.Value = "0002";
            oXmlElement.SetAttributeNode(oXmlAttr);

            XmlElement oMainElement = oXmlDoc.CreateElement("Array");
            oXmlAttr = oXmlDoc.CreateAttribute("Qty");
            // Hex "0024" declares 36 elements.
            oXmlAttr.Value = "0024";
            oMainElement.SetAttributeNode(oXmlAttr);
            oXmlElement.AppendChild(oMainElement);

            foreach (ushort i in pms.BlockPricingMatrix)
            {
                XmlElement oChildElement = oXmlDoc.CreateElement("LongUnsigned");
                oXmlAttr = oXmlDoc.CreateAttribute("Value");
                // A price of 1000 becomes "03E8".
                oXmlAttr.Value = i.ToString("X4");
                oChildElement.SetAttributeNode(oXmlAttr);

                oMainElement.AppendChild(oChildElement);
            }

            // oMainElement is reused for the second array. The first array is already attached to
            // the structure, so reassigning the variable does not drop it.
            oMainElement = oXmlDoc.CreateElement("Array");
            oXmlAttr = oXmlDoc.CreateAttribute("Qty");
            // Hex "001B" declares 27 elements.
            oXmlAttr.Value = "001B";
            oMainElement.SetAttributeNode(oXmlAttr);
            oXmlElement.AppendChild(oMainElement);

            foreach (uint i in pms.BlockEnergyThresholdMatrix)
            {
                XmlElement oChildElement = oXmlDoc.CreateElement("DoubleLongUnsigned");
                oXmlAttr = oXmlDoc.CreateAttribute("Value");
                // Thresholds use eight hex digits, so 100000 gives "000186A0".
                oXmlAttr.Value = i.ToString("X8");
                oChildElement.SetAttributeNode(oXmlAttr);

                oMainElement.AppendChild(oChildElement);
            }

            byte invokeId;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeId = 0xC1;
            else
                invokeId = 0x81;

            // The structure is wrapped as a set-request addressed by classId, OBISCode and
            // AttributeID.
            string xmlSend = ParseXML.BuildSetRequestNormal(invokeId, objInst, oXmlDoc, oXmlElement);

            string xmlRecv = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlSend, ref xmlRecv))
                return false;

            return ParseXML.ParseSetResponse(xmlRecv);
        }

        /// <summary>
        /// Sends billing_passive_period as an Array of two-element Structures, one per date. Qty is
        /// the list count in four hex digits, so 12 dates give "000C". The list must be non-null.
        /// As in SetComplexMatrix, every reply goes to ParseSetResponse, including an empty one.
        /// </summary>
        private bool SetBillingPassivePeriod()
        {
            List<ObjectInstance> objList = new List<ObjectInstance>();
            ObjectInstance objInst = new ObjectInstance();

            objInst.CLSID = this.classId;
            objInst.OBISCode = this.OBISCode;
            objInst.AttrID = this.AttributeID;

            objList.Add(objInst);

            XmlDocument oXmlDoc = new XmlDocument();

            XmlElement oXmlElement = oXmlDoc.CreateElement("Array");
            XmlAttribute oXmlAttr = oXmlDoc.CreateAttribute("Qty");
            oXmlAttr.Value = this.billing_passive_period.Count.ToString("X4");
            oXmlElement.SetAttributeNode(oXmlAttr);

            foreach (CustomDateTime dt in this.billing_passive_period)
            {
                XmlElement oMainElement = oXmlDoc.CreateElement("Structure");
                oXmlAttr = oXmlDoc.CreateAttribute("Qty");
                oXmlAttr.Value = "0002";
                oMainElement.SetAttributeNode(oXmlAttr);
                oXmlElement.AppendChild(oMainElement);

                XmlElement oChildElement = oXmlDoc.CreateElement("OctetString");
                oXmlAttr = oXmlDoc.CreateAttribute("Value");
                // The time octet string is added first and the date second; swapping these lines
                // would swap the element order in each structure.
                CustomTime time = dt.GetTime();
                oXmlAttr.Value = time.ToString();
                oChildElement.SetAttributeNode(oXmlAttr);
                oMainElement.AppendChild(oChildElement);

                oChildElement = oXmlDoc.CreateElement("OctetString");
                oXmlAttr = oXmlDoc.CreateAttribute("Value");
                CustomDate date = dt.GetDate();
                oXmlAttr.Value = date.ToString();
                oChildElement.SetAttributeNode(oXmlAttr);
                oMainElement.AppendChild(oChildElement);
            }

            byte invokeId;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeId = 0xC1;
            else
                invokeId = 0x81;

            string xmlSend = ParseXML.BuildSetRequestNormal(invokeId, objInst, oXmlDoc, oXmlElement);

            string xmlRecv = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlSend, ref xmlRecv))
                return false;

            return ParseXML.ParseSetResponse(xmlRecv);
        }

        /// <summary>
        /// Builds and sends the standing charge. An empty reply is taken as success; otherwise
        /// ParseSetResponse decides. A build or send failure returns false.
        /// </summary>
        private bool SetStandingCharge(StandingCharge sc)
        {
            string outXmlText = "";
            string xmlRecv = "";
            if (this.BuildXmlTextFromObjectType(sc, ref outXmlText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(outXmlText, ref xmlRecv))
                    return false;
            }
            else
                return false;

            if (xmlRecv.Length == 0)
                return true;

            return ParseXML.ParseSetResponse(xmlRecv);
        }

        /// <summary>
        /// Encodes a StandingCharge as a Structure of an Enum for Operation_Period and a
        /// LongUnsigned for Charges. It then wraps the Structure as a set-request for AttributeID
        /// or an action-request for MethodID, depending on xmlType. Any other xmlType leaves
        /// outXmlText as the caller passed it, yet still returns true.
        /// </summary>
        private bool BuildXmlTextFromObjectType(StandingCharge sc, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument oXmlDoc = new XmlDocument();
            XmlElement oMainElement;
            XmlElement oChildElement;
            XmlAttribute oXmlAttr;

            //setup data
            //<Structure Qty="0002">
            oMainElement = oXmlDoc.CreateElement("Structure");
            oXmlAttr = oXmlDoc.CreateAttribute("Qty");
            oXmlAttr.Value = "0002";
            oMainElement.SetAttributeNode(oXmlAttr);

            // <Enum Value="00"/>
            oChildElement = oXmlDoc.CreateElement("Enum");
            oXmlAttr = oXmlDoc.CreateAttribute("Value");
            // Operation_Period is cast to int and written as hex, so 3 gives "03"; a value above
            // 255 produces more than two digits.
            oXmlAttr.Value = ((int)sc.Operation_Period).ToString("X2");

            oChildElement.SetAttributeNode(oXmlAttr);
            oMainElement.AppendChild(oChildElement);

            // <LongUnsigned Value="0000"/>  
            oChildElement = oXmlDoc.CreateElement("LongUnsigned");
            oXmlAttr = oXmlDoc.CreateAttribute("Value");
            // Charges is written as four hex digits, so 1000 becomes "03E8".
            oXmlAttr.Value = sc.Charges.ToString("X4");

            oChildElement.SetAttributeNode(oXmlAttr);
            oMainElement.AppendChild(oChildElement);

            byte requestType;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                requestType = 0xC1;
            else
                requestType = 0x81;

            #region SET-REQUEST-NORMAL
            // The set form addresses the attribute through AttrID. The action form below addresses
            // a method through MethodID, which must already be set on this instance.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance cObjInst = new ObjectInstance();

                cObjInst.CLSID = this.classId;
                cObjInst.OBISCode = this.OBISCode;
                cObjInst.AttrID = this.AttributeID;

                outXmlText = ParseXML.BuildSetRequestNormal(requestType, cObjInst, oXmlDoc, oMainElement);
            }
            #endregion
            #region ACTION-REQUEST-NORMAL
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance cObjInst = new ObjectInstance();

                cObjInst.CLSID = this.classId;
                cObjInst.OBISCode = this.OBISCode;
                cObjInst.MethodID = this.MethodID;

                outXmlText = ParseXML.BuildActionRequestNormal(requestType, cObjInst, oXmlDoc, oMainElement);
            }
            #endregion

            return true;
        }

        /// <summary>
        /// Passes method number 1 to ActionDataWithInteger0 and returns its result.
        /// </summary>
        public bool ActivatePassiveContract()
        {
            return ActionDataWithInteger0(0x01);
        }
    }
}
