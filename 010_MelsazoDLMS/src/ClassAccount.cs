/*
 * Reads, writes and acts on one account object of class 111, keeping each of its attributes 2 to
 * 20 in a field of matching type. GetRequest sends one get request, may pass the parsed table
 * through ProtocolManager.GetBlockData, and unboxes 'Data1' into the field chosen by AttributeID.
 * SetRequest sends the field that AttributeID selects. It uses base-class Set helpers for scalars,
 * string lists and small structures, and private XML builders for the currency and the two
 * configuration lists. ActivateAccount, CloseAccount and ResetAccount run an action on the same
 * object. OBISCode and AttributeID must be set before a read or write.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;

namespace Melsazo.DLMS
{
    public class ClassAccount : ClassBase
    {
        /// <summary>
        /// Attribute 2. SetRequest sends its PaymentMode and AccountStatus as a two-element
        /// structure of Enum values.
        /// </summary>
        private AccountModeStatus accountModeAndStatus;
        /// <summary>
        /// Attribute 3, sent as Unsigned.
        /// </summary>
        private byte currentCreditInUse;
        /// <summary>
        /// Attribute 4, kept as text and sent as a BitString.
        /// </summary>
        private string currentCreditStatus;
        /// <summary>
        /// Attributes 5 to 8 are read as boxed int and written as DoubleLong.
        /// </summary>
        private int availableCredit;
        private int amountToClear;
        private int clearanceThreshold;
        private int aggregatedDebt;
        /// <summary>
        /// Attributes 9 and 10 are lists of reference strings, written as arrays of OctetString
        /// through SetSimpleArrayRequest.
        /// </summary>
        private List<string> creditReferenceList;
        private List<string> chargeReferenceList;
        /// <summary>
        /// Attributes 11 and 12, written through the private array builders below.
        /// </summary>
        private List<CreditChargeConfigurationItem> creditChargeConfigurations;
        private List<TokenGatewayConfigurationItem> tokenGatewayConfigurations;
        /// <summary>
        /// Attributes 13 and 14 arrive from the parser as text and are converted with
        /// CustomDateTime.Parse, so the field never holds the raw string.
        /// </summary>
        private CustomDateTime accountActivationTime;
        private CustomDateTime accountClosureTime;
        /// <summary>
        /// Attribute 15, written as a three-element structure by SetAccountCurrency.
        /// </summary>
        private AccountCurrency currency;
        /// <summary>
        /// Attributes 16, 17 and 19 are int and written as DoubleLong. Attribute 18, maxProvision,
        /// is the only ushort and is written as LongUnsigned.
        /// </summary>
        private int lowCreditThreshold;
        private int nextCreditAvailableThreshold;
        private ushort maxProvision;
        private int maxProvisionPeriod;
        /// <summary>
        /// Attribute 20, written as two DoubleLong values, vend limit first and then credit limit.
        /// </summary>
        private CreditVendLimit creditvendLimits;

        public AccountModeStatus AccountModeAndStatus
        { get { return accountModeAndStatus; } set { accountModeAndStatus = value; } }
        public byte CurrentCreditInUse
        { get { return currentCreditInUse; } set { currentCreditInUse = value; } }
        public string CurrentCreditStatus
        { get { return currentCreditStatus; } set { currentCreditStatus = value; } }
        public int AvailableCredit
        { get { return availableCredit; } set { availableCredit = value; } }
        public int AmountToClear
        { get { return amountToClear; } set { amountToClear = value; } }
        public int ClearanceThreshold
        { get { return clearanceThreshold; } set { clearanceThreshold = value; } }
        public int AggregatedDebt
        { get { return aggregatedDebt; } set { aggregatedDebt = value; } }
        public List<string> CreditReferenceList
        { get { return creditReferenceList; } set { creditReferenceList = value; } }
        public List<string> ChargeReferenceList
        { get { return chargeReferenceList; } set { chargeReferenceList = value; } }
        public List<CreditChargeConfigurationItem> CreditChargeConfigurations
        { get { return creditChargeConfigurations; } set { creditChargeConfigurations = value; } }
        public List<TokenGatewayConfigurationItem> TokenGatewayConfigurations
        { get { return tokenGatewayConfigurations; } set { tokenGatewayConfigurations = value; } }
        public CustomDateTime AccountActivationTime
        { get { return accountActivationTime; } set { accountActivationTime = value; } }
        public CustomDateTime AccountClosureTime
        { get { return accountClosureTime; } set { accountClosureTime = value; } }
        public AccountCurrency Currency
        { get { return currency; } set { currency = value; } }
        public int LowCreditThreshold
        { get { return lowCreditThreshold; } set { lowCreditThreshold = value; } }
        public int NextCreditAvailableThreshold
        { get { return nextCreditAvailableThreshold; } set { nextCreditAvailableThreshold = value; } }
        public ushort MaxProvision
        { get { return maxProvision; } set { maxProvision = value; } }
        public int MaxProvisionPeriod
        { get { return maxProvisionPeriod; } set { maxProvisionPeriod = value; } }
        public CreditVendLimit CreditvendLimits
        { get { return creditvendLimits; } set { creditvendLimits = value; } }

        /// <summary>
        /// Sets classId to 111, which every request built in this class copies into CLSID. The
        /// parameterless constructor below leaves both unset here.
        /// </summary>
        public ClassAccount(ClassDLMS cdlms)
            : base (cdlms)
        {
            this.classId = 111;
        }
        #region 空构造函数
        public ClassAccount() { }
        #endregion
        /// <summary>
        /// Reads one attribute identified by classId, OBISCode and AttributeID. It fails on a
        /// failed exchange, a null table, a missing or null 'Data1', or a value beginning with
        /// DataAccessError. Otherwise it returns true.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objectInstanceArray = new List<ObjectInstance>();
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = this.classId;
            objectInstance.OBISCode = this.OBISCode;
            objectInstance.AttrID = this.AttributeID;
            objectInstanceArray.Add(objectInstance);
            byte iPriority;
            // The priority byte depends only on ConfirmService in the association parameters. Both
            // XML builders below make the same choice.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                iPriority = 193; //根据消息确认等级设置具体字典
            }
            else
            {
                iPriority = 129; //根据消息确认等级设置具体字典
            }
            string sendXml = ParseXML.BuildGetRequestNormal(iPriority, objectInstance);
            string receiveXml = "";
            if (ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref receiveXml) == false)
            {
                return false;
            }
            Hashtable returnValue = new Hashtable();
            Hashtable retValue = new Hashtable();
            // When ParseXmlToData reports true, the table goes to ProtocolManager.GetBlockData
            // with the request list and false, and that call's return replaces it. When parsing
            // reports false, the parsed table is used as it is.
            if (ParseXML.ParseXmlToData(ref receiveXml, objectInstanceArray, ref returnValue))
            {
                retValue = ClDLMS.ProtocolManager.GetBlockData(returnValue, objectInstanceArray, false);
            }
            else
            {
                retValue = returnValue;
            }

            // A null table fails the read before any key is looked up.
            if (retValue == null)
            {
                return false;
            }
            if (retValue.ContainsKey("Data1"))
            {
                if (retValue["Data1"] == null)
                {
                    return false;
                }
                string strRet = retValue["Data1"].ToString();
                string searchString = "DataAccessError";
                // This is a case-insensitive prefix match. A value whose text begins with
                // DataAccessError counts as a device error; its text goes to resMessage and the
                // read fails.
                if (String.Compare(searchString, 0, strRet, 0, searchString.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strRet;
                    return false;
                }
                // Each branch casts to the field's exact type. A value of another boxed type, such
                // as an int where maxProvision expects a ushort, throws InvalidCastException
                // instead of returning false. IDs outside 1 to 20 change no field, and the read
                // still succeeds.
                if (objectInstance.AttrID == 1)
                {
                    this.LogicalName = (string)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 2)
                {
                    this.accountModeAndStatus = (AccountModeStatus)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 3)
                {
                    this.currentCreditInUse = (byte)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 4)
                {
                    this.currentCreditStatus = (string)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 5)
                {
                    this.availableCredit = (int)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 6)
                {
                    this.amountToClear = (int)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 7)
                {
                    this.clearanceThreshold = (int)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 8)
                {
                    this.aggregatedDebt = (int)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 9)
                {
                    this.creditReferenceList = (List<string>)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 10)
                {
                    this.chargeReferenceList = (List<string>)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 11)
                {
                    this.creditChargeConfigurations = (List<CreditChargeConfigurationItem>)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 12)
                {
                    this.tokenGatewayConfigurations = (List<TokenGatewayConfigurationItem>)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 13)
                {
                    string strAt = (string)retValue["Data1"];
                    this.accountActivationTime = CustomDateTime.Parse(strAt);
                }
                else if (objectInstance.AttrID == 14)
                {
                    string strAt = (string)retValue["Data1"];
                    this.accountClosureTime = CustomDateTime.Parse(strAt);
                }
                else if (objectInstance.AttrID == 15)
                {
                    this.currency = (AccountCurrency)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 16)
                {
                    this.lowCreditThreshold = (int)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 17)
                {
                    this.nextCreditAvailableThreshold = (int)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 18)
                {
                    this.maxProvision = (ushort)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 19)
                {
                    this.maxProvisionPeriod = (int)retValue["Data1"];
                }
                else if (objectInstance.AttrID == 20)
                {
                    this.creditvendLimits = (CreditVendLimit)retValue["Data1"];
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the field selected by AttributeID. Unlike the read path, any ID not handled here,
        /// including 1, returns false without sending anything.
        /// </summary>
        public override bool SetRequest()
        {
            if (this.AttributeID == 2)
            {
                List<string> strArray = new List<string>();
                // Each value is formatted as two upper-case hex digits, so PaymentMode 1 becomes
                // 01 and AccountStatus 10 becomes 0A. The pair is sent as one structure of Enum
                // elements, payment mode first.
                strArray.Add(accountModeAndStatus.PaymentMode.ToString("X2"));
                strArray.Add(accountModeAndStatus.AccountStatus.ToString("X2"));
                return this.SetSimpleStructureRequest(strArray, RegisterType.Enum);
            }
            if (this.AttributeID == 3)
            {
                return this.SetIntegerRequest(currentCreditInUse, RegisterType.Unsigned);
            }
            if (this.AttributeID == 4)
            {
                return this.SetSimpleValueRequest(this.currentCreditStatus, RegisterType.BitString);
            }
            if (this.AttributeID == 5)
            {
                return this.SetIntegerRequest(this.availableCredit, RegisterType.DoubleLong);
            }
            if (this.AttributeID == 6)
            {
                return this.SetIntegerRequest(this.amountToClear, RegisterType.DoubleLong);
            }
            if (this.AttributeID == 7)
            {
                return this.SetIntegerRequest(this.clearanceThreshold, RegisterType.DoubleLong);
            }
            if (this.AttributeID == 8)
            {
                return this.SetIntegerRequest(this.aggregatedDebt, RegisterType.DoubleLong);
            }
            if (this.AttributeID == 9)
            {
                // The list is handed to the helper as given; each string is its OctetString
                // element text.
                return this.SetSimpleArrayRequest(this.creditReferenceList,RegisterType.OctetString);
            }
            if (this.AttributeID == 10)
            {
                return this.SetSimpleArrayRequest(this.chargeReferenceList, RegisterType.OctetString);
            }
            if (this.AttributeID == 11)
            {
                return this.SetCreditChargeConfiguration(this.creditChargeConfigurations);
            }
            if (this.AttributeID == 12)
            {
                return this.SetTokenGatewayConfiguration(this.tokenGatewayConfigurations);
            }

            if (this.AttributeID == 13)
            {
                // Both date attributes go through SetDateTimeRequest with the same second
                // argument, 9, so activation and closure times are encoded alike.
                return this.SetDateTimeRequest(this.accountActivationTime, 9);
            }

            if (this.AttributeID == 14)
            {
                return this.SetDateTimeRequest(this.accountClosureTime, 9);
            }

            if (this.AttributeID == 15)
            {
                return this.SetAccountCurrency(this.currency);
            }

            if (this.AttributeID == 16)
            {
                return this.SetIntegerRequest(this.lowCreditThreshold, RegisterType.DoubleLong);
            }

            if (this.AttributeID == 17)
            {
                return this.SetIntegerRequest(this.nextCreditAvailableThreshold, RegisterType.DoubleLong);
            }

            if (this.AttributeID == 18)
            {
                return this.SetIntegerRequest(this.maxProvision, RegisterType.LongUnsigned);
            }

            if (this.AttributeID == 19)
            {
                return this.SetIntegerRequest(this.maxProvisionPeriod, RegisterType.DoubleLong);
            }
            if (this.AttributeID == 20)
            {
                List<string> strArray = new List<string>();
                // Each limit is formatted as eight upper-case hex digits, so 1000 becomes
                // 000003E8. The two are sent as one structure of DoubleLong values, vend limit
                // first.
                strArray.Add(creditvendLimits.MaxVendLimit.ToString("X8"));
                strArray.Add(creditvendLimits.MaxCreditLimit.ToString("X8"));

                return this.SetSimpleStructureRequest(strArray, RegisterType.DoubleLong);
            }
            return false;
        }
        #region 设置账户货币单元
        /// <summary>
        /// Returns false when building or the exchange fails. An empty reply counts as success
        /// without parsing. Any other reply is judged by ParseSetResponse.
        /// SetTokenGatewayConfiguration and SetCreditChargeConfiguration follow this same sequence.
        /// </summary>
        private bool SetAccountCurrency(AccountCurrency accountCurrency)
        {
            string sendXML = "";
            string recvXML = "";
            if (this.BuildXmlTextFromObjectType(accountCurrency, ref sendXML, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(sendXML, ref recvXML))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (recvXML.Length > 0)//解析响应帧
            {
                return ParseXML.ParseSetResponse(recvXML);
            }
            return true;
        }
        /// <summary>
        /// Builds a three-element Structure from the currency: the name, the scale as an Integer
        /// and the unit as an Enum. A scale of 2 is written as 02. A null CurrencyName makes the
        /// UTF-8 GetBytes call throw. Once built, the method returns true.
        /// </summary>
        private bool BuildXmlTextFromObjectType(AccountCurrency data, ref string outXmlText, XmlType xmlType)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement xmlStru = xmlDoc.CreateElement("Structure");


            // Qty is the child count as four hex digits. It must stay 0003 as long as exactly
            // three elements are appended below.
            System.Xml.XmlAttribute xmlAtt = xmlDoc.CreateAttribute("Qty");
            xmlAtt.Value = "0003";
            xmlStru.SetAttributeNode(xmlAtt);
            System.Xml.XmlElement xmlElem;

            //货币名称
            xmlElem = xmlDoc.CreateElement("Utf8String");
            xmlAtt = xmlDoc.CreateAttribute("Value");
            // The name is converted to its UTF-8 bytes and then to octet-string text with
            // ByteArrayToOctetString, so non-ASCII characters take several bytes each.
            byte[] ctx = UTF8Encoding.UTF8.GetBytes(data.CurrencyName);
            xmlAtt.Value = UsefulFunction.ByteArrayToOctetString(ctx);
            xmlElem.SetAttributeNode(xmlAtt);
            xmlStru.AppendChild(xmlElem);

            xmlElem = xmlDoc.CreateElement("Integer");
            xmlAtt = xmlDoc.CreateAttribute("Value");
            xmlAtt.Value = data.CurrencyScale.ToString("X2");
            xmlElem.SetAttributeNode(xmlAtt);
            xmlStru.AppendChild(xmlElem);

            xmlElem = xmlDoc.CreateElement("Enum");
            xmlAtt = xmlDoc.CreateAttribute("Value");
            xmlAtt.Value = data.CurrencyUnit.ToString("X2");
            xmlElem.SetAttributeNode(xmlAtt);
            xmlStru.AppendChild(xmlElem);
            // The target is the same classId, OBISCode and AttributeID as the read path; when
            // reached from SetRequest, AttributeID is 15.
            ObjectInstance obj = new ObjectInstance();
            obj.CLSID = this.classId;
            obj.OBISCode = this.OBISCode;
            obj.AttrID = this.AttributeID;
            byte iPriority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                iPriority = 193; //根据消息确认等级设置具体字典
            }
            else
            {
                iPriority = 129; //根据消息确认等级设置具体字典
            }
            outXmlText = ParseXML.BuildSetRequestNormal(iPriority, obj, xmlDoc, xmlStru);
            return true;
        }
        #endregion
        #region 设置供电单位标记
        /// <summary>
        /// Sends attribute 12 through the same build, exchange and reply check as
        /// SetAccountCurrency.
        /// </summary>
        private bool SetTokenGatewayConfiguration(List<TokenGatewayConfigurationItem> data)
        {
            string sendXML = "";
            string recvXML = "";
            if (this.BuildXmlTextFromObjectType(data, ref sendXML, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(sendXML, ref recvXML))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (recvXML.Length > 0)//解析响应帧
            {
                return ParseXML.ParseSetResponse(recvXML);
            }
            return true;
        }
        /// <summary>
        /// Builds an Array whose Qty is the item count in four hex digits, so 3 items give 0003 and
        /// 20 give 0014. An empty list gives 0000 with no children, and a null list throws at
        /// data.Count. Each item becomes a two-element Structure. TokenProportion is written as two
        /// hex digits, so 50 gives 32.
        /// </summary>
        private bool BuildXmlTextFromObjectType(List<TokenGatewayConfigurationItem> data, ref string outXmlText, XmlType xmlType)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement xmlArray = xmlDoc.CreateElement("Array");


            System.Xml.XmlAttribute xmlAtt = xmlDoc.CreateAttribute("Qty");
            xmlAtt.Value = data.Count.ToString("X4");
            xmlArray.SetAttributeNode(xmlAtt);

            System.Xml.XmlElement xmlElem;
            foreach (TokenGatewayConfigurationItem item in data)
            {
                System.Xml.XmlElement xmlStru = xmlDoc.CreateElement("Structure");


                xmlAtt = xmlDoc.CreateAttribute("Qty");
                xmlAtt.Value = "0002";
                xmlStru.SetAttributeNode(xmlAtt);

                xmlElem = xmlDoc.CreateElement("OctetString");
                xmlAtt = xmlDoc.CreateAttribute("Value");
                // CreditReference is copied as is, unlike the currency name, which is converted
                // with ByteArrayToOctetString. It must already be in the text form the request
                // builder takes.
                xmlAtt.Value = item.CreditReference;
                xmlElem.SetAttributeNode(xmlAtt);
                xmlStru.AppendChild(xmlElem);

                xmlElem = xmlDoc.CreateElement("Unsigned");
                xmlAtt = xmlDoc.CreateAttribute("Value");
                xmlAtt.Value = item.TokenProportion.ToString("X2");
                xmlElem.SetAttributeNode(xmlAtt);
                xmlStru.AppendChild(xmlElem);

                xmlArray.AppendChild(xmlStru);
            }


            ObjectInstance obj = new ObjectInstance();
            obj.CLSID = this.classId;
            obj.OBISCode = this.OBISCode;
            obj.AttrID = this.AttributeID;
            byte iPriority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                iPriority = 193; //根据消息确认等级设置具体字典
            }
            else
            {
                iPriority = 129; //根据消息确认等级设置具体字典
            }
            outXmlText = ParseXML.BuildSetRequestNormal(iPriority, obj, xmlDoc, xmlArray);
            return true;
        }
        #endregion
        #region 设置信用/投币参考号配置
        /// <summary>
        /// Sends attribute 11 through the same build, exchange and reply check as
        /// SetAccountCurrency.
        /// </summary>
        private bool SetCreditChargeConfiguration(List<CreditChargeConfigurationItem> data)
        {
            string sendXML="";
            string recvXML = "";
            if (this.BuildXmlTextFromObjectType(data, ref sendXML, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(sendXML, ref recvXML))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (recvXML.Length > 0)//解析响应帧
            {
                return ParseXML.ParseSetResponse(recvXML);
            }
            return true;
        }
        /// <summary>
        /// Uses the same array layout as the token gateway builder, with Qty for 2 items being
        /// 0002. Each Structure has three elements: CreditReference and ChargeReference as
        /// OctetString, and CollectionConfiguration as BitString. All three are copied as the given
        /// text without conversion.
        /// </summary>
        private bool BuildXmlTextFromObjectType(List<CreditChargeConfigurationItem> data, ref string outXmlText, XmlType xmlType)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            System.Xml.XmlElement xmlArray = xmlDoc.CreateElement("Array");

            
            System.Xml.XmlAttribute xmlAtt = xmlDoc.CreateAttribute("Qty");
            xmlAtt.Value = data.Count.ToString("X4");
            xmlArray.SetAttributeNode(xmlAtt);

            System.Xml.XmlElement xmlElem;
            foreach(CreditChargeConfigurationItem item in data)
            {
                System.Xml.XmlElement xmlStru = xmlDoc.CreateElement("Structure");

                
                xmlAtt = xmlDoc.CreateAttribute("Qty");
                // Fixed at 0003 to match the three elements appended for every item.
                xmlAtt.Value = "0003";
                xmlStru.SetAttributeNode(xmlAtt);

                xmlElem = xmlDoc.CreateElement("OctetString");
                xmlAtt = xmlDoc.CreateAttribute("Value");
                xmlAtt.Value = item.CreditReference;
                xmlElem.SetAttributeNode(xmlAtt);
                xmlStru.AppendChild(xmlElem);

                xmlElem = xmlDoc.CreateElement("OctetString");
                xmlAtt = xmlDoc.CreateAttribute("Value");
                xmlAtt.Value = item.ChargeReference;
                xmlElem.SetAttributeNode(xmlAtt);
                xmlStru.AppendChild(xmlElem);

                xmlElem = xmlDoc.CreateElement("BitString");
                xmlAtt = xmlDoc.CreateAttribute("Value");
                xmlAtt.Value = item.CollectionConfiguration;
                xmlElem.SetAttributeNode(xmlAtt);
                xmlStru.AppendChild(xmlElem);

                xmlArray.AppendChild(xmlStru);
            }


            ObjectInstance obj = new ObjectInstance();
            obj.CLSID = this.classId;
            obj.OBISCode = this.OBISCode;
            obj.AttrID = this.AttributeID;
            byte iPriority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                iPriority = 193; //根据消息确认等级设置具体字典
            }
            else
            {
                iPriority = 129; //根据消息确认等级设置具体字典
            }
            outXmlText = ParseXML.BuildSetRequestNormal(iPriority,obj,xmlDoc,xmlArray);
            return true;
        }
        #endregion

        #region 方法——账户状态
        /// <summary>
        /// Each account method calls ActionDataWithInteger0 with its own byte and returns that
        /// call's result: 1 for activate, 2 for close, 3 for reset. These methods change no field
        /// themselves; reading attribute 2 afterwards refreshes accountModeAndStatus.
        /// </summary>
        public bool ActivateAccount()
        {
            return this.ActionDataWithInteger0((byte)1);
        }
        public bool CloseAccount()
        {
            return this.ActionDataWithInteger0((byte)2);
        }
        public bool ResetAccount()
        {
            return this.ActionDataWithInteger0((byte)3);
        }
        #endregion
    }
}
