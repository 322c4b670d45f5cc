/*
 * Models a charge object as local fields that mirror its attributes 2 to 13, and moves them to and
 * from a device as XML requests over the ClassDLMS link passed to the constructor. GetRequest
 * reads the one attribute named by AttributeID into its field. SetRequest sends one field,
 * choosing the encoding per attribute, and builds the nested XML structure here for the two
 * unit-charge attributes. The action methods set MethodID before building their XML, because the
 * builders here copy MethodID into an action request. Every request goes through
 * ProtocolManager.SendRecvXml, and some failures also leave a message in the static
 * ClassDLMS.resMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    public class ClassCharge : ClassBase
    {
        #region field
        /// <summary>
        /// These fields hold attributes 2 to 13 in that order, and attribute 1 lives in
        /// LogicalName. They change only through the properties or a GetRequest, and nothing
        /// reaches the device until SetRequest is called.
        /// </summary>
        private int totalAmountPaid;
        private byte chargeType;
        private byte priority ;
        /// <summary>
        /// Active and passive unit charges are read back as UnitCharge objects unchanged and
        /// written with the UnitCharge overload of BuildXmlTextFromObjectType.
        /// </summary>
        private UnitCharge unitChargeActive;
        private UnitCharge unitChargePassive;
        /// <summary>
        /// Attribute 7 arrives as a string and is parsed in GetRequest, while attribute 10 arrives
        /// already as a CustomDateTime. Both are written with SetDateTimeRequest.
        /// </summary>
        private CustomDateTime unitChargeActivationTime;
        private UInt32 period;
        private string chargeConfiguration;
        private CustomDateTime lastCollectionTime;
        private Int32 lastCollectionAmount;
        private Int32 totalAmountRemaining;
        private UInt16 proportion;


        #endregion

        #region properties
        /// <summary>
        /// The setters change only the local copy. To write a value to the device, set AttributeID
        /// and call SetRequest.
        /// </summary>
        public int TotalAmountPaid
        {
            get { return totalAmountPaid; }
            set { totalAmountPaid = value; }
        }

        public byte ChargeType
        {
            get { return chargeType; }
            set { chargeType = value; }
        }

        public byte Priority
        {
            get { return priority; }
            set { priority = value; }
        }

        public UnitCharge UnitChargeActive
        {
            get { return unitChargeActive; }
            set { unitChargeActive = value; }
        }

        public UnitCharge UnitChargePassive
        {
            get { return unitChargePassive; }
            set { unitChargePassive = value; }
        }

        
        public CustomDateTime UnitChargeActivationTime
        {
            get { return unitChargeActivationTime; }
            set { unitChargeActivationTime = value; }
        }

        
        public uint Period
        {
            get { return period; }
            set { period = value; }
        }

        
        public string ChargeConfiguration
        {
            get { return chargeConfiguration; }
            set { chargeConfiguration = value; }
        }

        
        public CustomDateTime LastCollectionTime
        {
            get { return lastCollectionTime; }
            set { lastCollectionTime = value; }
        }

        
        public int LastCollectionAmount
        {
            get { return lastCollectionAmount; }
            set { lastCollectionAmount = value; }
        }

        
        public int TotalAmountRemaining
        {
            get { return totalAmountRemaining; }
            set { totalAmountRemaining = value; }
        }

        
        public UInt16 Proportion
        {
            get { return proportion; }
            set { proportion = value; }
        }

        #endregion

        #region consturctor
        /// <summary>
        /// classId is fixed at 113, the value placed in CLSID of every request this object builds.
        /// </summary>
        public ClassCharge(ClassDLMS cdlms)
            : base(cdlms)
        {
            this.classId = 113;
        }

        /// <summary>
        /// Builds an instance with no ClassDLMS argument. classId is not assigned here, so it keeps
        /// whatever the base class gives it.
        /// </summary>
        public ClassCharge()
        {

        }
        #endregion

        #region get set and action
        /// <summary>
        /// Reads the attribute selected by AttributeID. The reply is parsed into a Hashtable, and
        /// when parsing succeeds the table is handed to GetBlockData and its result is used
        /// instead. A null result, a missing or null Data1, or a Data1 starting with
        /// DataAccessError yields false.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objs = new List<ObjectInstance>();
            ObjectInstance objIns = new ObjectInstance();
            objIns.CLSID = classId;
            objIns.OBISCode = this.OBISCode;
            objIns.AttrID = AttributeID;
            objs.Add(objIns);
			// 0xC1 and 0x81 differ only in bit 0x40, which is set when ConfirmService is true. The
			// same choice is made before every request in this class.
			byte invoke_id_and_priority;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invoke_id_and_priority = 0xC1;
            else 
                invoke_id_and_priority = 0x81;
            string strReq = ParseXML.BuildGetRequestNormal((byte)invoke_id_and_priority, objIns);

            string strRes = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(strReq, ref strRes))
                return false;
            Hashtable outData = new Hashtable();
            Hashtable _outData = new Hashtable();

            // A false return from ParseXmlToData does not stop the read, because the unprocessed
            // outData is still searched for Data1.
            if (ParseXML.ParseXmlToData(ref strRes, objs, ref outData))
            {
                _outData = ClDLMS.ProtocolManager.GetBlockData(outData, objs, false);
            }
            else _outData = outData;

            if (_outData == null)
            {
                return false;
            }
            else
            {
                string err;
                string dataAccessError = "DataAccessError";
                if (_outData.ContainsKey("Data1"))
                {
                    if (_outData["Data1"] == null) return false;
                    err = _outData["Data1"].ToString();
                    // Compares only the first 15 characters, ignoring case. "DataAccessError:
                    // object unavailable" and "dataaccesserror" both match, and any such text is
                    // copied to resMessage.
                    if (string.Compare(dataAccessError, 0, err, 0, dataAccessError.Length, true) == 0)
                    {
                        ClassDLMS.resMessage = err;
                        return false;
                    }
                    else
                    {
                        // Each cast unboxes Data1 directly, so the parser must return exactly the
                        // type expected for that attribute, or an InvalidCastException is thrown.
                        // An AttrID outside 1 to 13 falls through every branch and returns true
                        // with no field changed.
                        if (objIns.AttrID == 1)
                        {
                            this.LogicalName = (string)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 2)
                        {
                            this.totalAmountPaid = (int)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 3)
                        {
                            this.chargeType = (byte)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 4)
                        {
                            this.priority = (byte)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 5)
                        {
                            this.unitChargeActive = (UnitCharge)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 6)
                        {
                            this.unitChargePassive = (UnitCharge)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 7)
                        {
                            // Only attribute 7 is converted from text, through
                            // CustomDateTime.Parse.
                            string u_c_a_t = (string)_outData["Data1"];
                            this.unitChargeActivationTime = CustomDateTime.Parse(u_c_a_t);
                        }
                        else if (objIns.AttrID == 8)
                        {
                            this.period = (uint)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 9)
                        {
                            this.chargeConfiguration = (string)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 10)
                        {
                            this.lastCollectionTime = (CustomDateTime)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 11)
                        {
                            this.lastCollectionAmount = (int)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 12)
                        {
                            this.totalAmountRemaining = (int)_outData["Data1"];
                        }
                        else if (objIns.AttrID == 13)
                        {
                            this.proportion = (UInt16)_outData["Data1"];
                        }
                    }
                }
                else
                {
                    // Data1 absent means the reply held no value, and this is reported through
                    // resMessage.
                    ClassDLMS.resMessage = "No Data Response!";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the field matching AttributeID with the DLMS type shown in each branch. For
        /// example, the signed amount attributes 2, 11 and 12 go as DoubleLong and period 8 goes as
        /// DoubleLongUnsigned. Attribute 1 and any ID outside 2 to 13 return false without sending
        /// anything.
        /// </summary>
        public override bool SetRequest()
        {
            if (this.AttributeID == 2)
            {
                return this.SetIntegerRequest(this.totalAmountPaid, RegisterType.DoubleLong);
            }
            else if (this.AttributeID == 3)
            {
                return this.SetIntegerRequest(this.chargeType, RegisterType.Enum);
            }
            else if (this.AttributeID == 4)
            {
                return this.SetIntegerRequest(this.priority, RegisterType.Unsigned);
            }
            else if (this.AttributeID == 5)
            {
                return this.SetUnitChargeRequest(this.unitChargeActive);
            }
            else if (this.AttributeID == 6)
            {
                return this.SetUnitChargeRequest(this.unitChargePassive);
            }
            else if (this.AttributeID == 7)
            {
                return this.SetDateTimeRequest(this.unitChargeActivationTime, 9);
            }
            else if (this.AttributeID == 8)
            {
                return this.SetIntegerRequest(this.period, RegisterType.DoubleLongUnsigned);
            }
            else if (this.AttributeID == 9)
            {
                // chargeConfiguration is sent as a BitString through the simple-value helper,
                // taking the string as it is stored.
                return this.SetSimpleValueRequest(this.chargeConfiguration, RegisterType.BitString);
            }
            else if (this.AttributeID == 10)
            {
                return this.SetDateTimeRequest(this.lastCollectionTime, 9);
            }
            else if (this.AttributeID == 11)
            {
                return this.SetIntegerRequest(this.lastCollectionAmount, RegisterType.DoubleLong);
            }
            else if (this.AttributeID == 12)
            {
                return this.SetIntegerRequest(this.totalAmountRemaining, RegisterType.DoubleLong);
            }
            else if (this.AttributeID == 13)
            {
                return this.SetIntegerRequest(this.proportion, RegisterType.LongUnsigned);
            }
            return false;
        }

        /// <summary>
        /// Sends one UnitCharge as a Set request. A failed send returns false, an empty reply
        /// counts as success, and otherwise ParseSetResponse decides.
        /// </summary>
        private bool SetUnitChargeRequest(UnitCharge unitCharge)
        {
            string inData = "";
            string outData = "";
            if (this.BuildXmlTextFromObjectType(unitCharge, ref inData, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(inData, ref outData))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (outData.Length > 0)
            {
                return ParseXML.ParseSetResponse(outData);
            }
            return true;
        }

        /// <summary>
        /// Builds a three-member Structure. Its first member is a two-member Structure of commodity
        /// scale and price scale. The second is a three-member Structure naming the commodity
        /// object by class id, OBIS and attribute index. The third is an Array of charge-table
        /// rows. Numbers are written as upper-case hex of fixed minimum width, so a price scale of
        /// 2 becomes "02" and a class id of 10 becomes "000A". The method always returns true, and
        /// an xmlType other than SetRequestNormal or ActionRequestNormal leaves outXmlText
        /// unchanged.
        /// </summary>
        private bool BuildXmlTextFromObjectType(UnitCharge data,ref string outXmlText, XmlType xmlType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement eleStr1 = xmlDoc.CreateElement("Structure");
            XmlAttribute attQty = xmlDoc.CreateAttribute("Qty");
            attQty.Value = "0003";
            eleStr1.SetAttributeNode(attQty);

            XmlElement eleStr2 = xmlDoc.CreateElement("Structure");
            attQty = xmlDoc.CreateAttribute("Qty");
            attQty.Value = "0002";
            eleStr2.SetAttributeNode(attQty);
            XmlElement eleValue = xmlDoc.CreateElement("Integer");
            XmlAttribute attValue = xmlDoc.CreateAttribute("Value");
            // X2 sets a minimum of two digits, so a value too wide for two digits is written with
            // more digits, not truncated.
            attValue.Value = data.cpus.CommodityScale.ToString("X2");
            eleValue.SetAttributeNode(attValue);
            eleStr2.AppendChild((XmlNode)eleValue);
            eleValue = xmlDoc.CreateElement("Integer");
            attValue = xmlDoc.CreateAttribute("Value");
            attValue.Value = data.cpus.PriceScale.ToString("X2");
            eleValue.SetAttributeNode(attValue);
            eleStr2.AppendChild((XmlNode)eleValue);
            eleStr1.AppendChild((XmlNode)eleStr2);

            eleStr2 = xmlDoc.CreateElement("Structure");
            attQty = xmlDoc.CreateAttribute("Qty");
            attQty.Value = "0003";
            eleStr2.SetAttributeNode(attQty);
            eleValue = xmlDoc.CreateElement("LongUnsigned");
            attValue = xmlDoc.CreateAttribute("Value");
            attValue.Value = data.dlmsObject.ClassId.ToString("X4");
            eleValue.SetAttributeNode(attValue);
            eleStr2.AppendChild((XmlNode)eleValue);
            eleValue = xmlDoc.CreateElement("OctetString");
            attValue = xmlDoc.CreateAttribute("Value");
            attValue.Value = data.dlmsObject.OBIS;
            eleValue.SetAttributeNode(attValue);
            eleStr2.AppendChild((XmlNode)eleValue);
            eleValue = xmlDoc.CreateElement("Integer");
            attValue = xmlDoc.CreateAttribute("Value");
            attValue.Value = data.dlmsObject.AttributeIndex.ToString("X2");
            eleValue.SetAttributeNode(attValue);
            eleStr2.AppendChild((XmlNode)eleValue);
            eleStr1.AppendChild((XmlNode)eleStr2);

            XmlElement eleArray = xmlDoc.CreateElement("Array");
            attValue = xmlDoc.CreateAttribute("Qty");
            // Qty is the row count in four hex digits, so 3 rows give "0003" and 20 rows give
            // "0014". It comes from the same list the loop walks, which keeps the count and the
            // members equal.
            attValue.Value = data.chargeTable.Count.ToString("X4");
            eleArray.SetAttributeNode(attValue);
            foreach (ChargeTableRow row in data.chargeTable)
            {
                eleStr2 = xmlDoc.CreateElement("Structure");
                attQty = xmlDoc.CreateAttribute("Qty");
                attQty.Value = "0002";
                eleStr2.SetAttributeNode(attQty);
                eleValue = xmlDoc.CreateElement("OctetString");
                attValue = xmlDoc.CreateAttribute("Value");
                // row.Index goes into the OctetString as stored, with no conversion. ChargePerUnit
                // is rendered as hex, so 300 becomes "012C".
                attValue.Value = row.Index;
                eleValue.SetAttributeNode(attValue);
                eleStr2.AppendChild((XmlNode)eleValue);
                eleValue = xmlDoc.CreateElement("Long");
                attValue = xmlDoc.CreateAttribute("Value");
                attValue.Value = row.ChargePerUnit.ToString("X4");
                eleValue.SetAttributeNode(attValue);
                eleStr2.AppendChild((XmlNode)eleValue);
                eleArray.AppendChild((XmlNode)eleStr2);
            }
            eleStr1.AppendChild((XmlNode)eleArray);
            byte invoke_id_and_priority;

            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invoke_id_and_priority = 0xC1;
            else
                invoke_id_and_priority = 0x81;
            // A Set request addresses the object by attribute and an Action request by method, so
            // only the matching ID is copied into the ObjectInstance.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objIns = new ObjectInstance();
                objIns.CLSID = classId;
                objIns.OBISCode = this.OBISCode;
                objIns.AttrID = AttributeID;

                outXmlText = ParseXML.BuildSetRequestNormal((byte)invoke_id_and_priority, objIns, xmlDoc, eleStr1);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objIns = new ObjectInstance();
                objIns.CLSID = classId;
                objIns.OBISCode = this.OBISCode;
                objIns.MethodID = MethodID;
                outXmlText = ParseXML.BuildActionRequestNormal((byte)invoke_id_and_priority, objIns, xmlDoc, eleStr1);
            }
            return true;
        }

        /// <summary>
        /// Uses the same row encoding as the Array inside the UnitCharge structure, but here the
        /// Array is the whole payload. UpdatePrice sends it as the argument of method 1. This
        /// overload also always returns true.
        /// </summary>
        private bool BuildXmlTextFromObjectType(List<ChargeTableRow> data, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement eleArray = xmlDoc.CreateElement("Array");
            XmlAttribute attValue = xmlDoc.CreateAttribute("Qty");
            attValue.Value = data.Count.ToString("X4");
            eleArray.SetAttributeNode(attValue);
            foreach (ChargeTableRow row in data)
            {
                XmlElement eleStr2 = xmlDoc.CreateElement("Structure");
                XmlAttribute attQty = xmlDoc.CreateAttribute("Qty");
                attQty.Value = "0002";
                eleStr2.SetAttributeNode(attQty);
                XmlElement eleValue = xmlDoc.CreateElement("OctetString");
                attValue = xmlDoc.CreateAttribute("Value");
                attValue.Value = row.Index;
                eleValue.SetAttributeNode(attValue);
                eleStr2.AppendChild((XmlNode)eleValue);
                eleValue = xmlDoc.CreateElement("Long");
                attValue = xmlDoc.CreateAttribute("Value");
                attValue.Value = row.ChargePerUnit.ToString("X4");
                eleValue.SetAttributeNode(attValue);
                eleStr2.AppendChild((XmlNode)eleValue);
                eleArray.AppendChild((XmlNode)eleStr2);
            }
            byte invoke_id_and_priority;

            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invoke_id_and_priority = 0xC1;
            else
                invoke_id_and_priority = 0x81;
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objIns = new ObjectInstance();
                objIns.CLSID = classId;
                objIns.OBISCode = this.OBISCode;
                objIns.AttrID = AttributeID;

                outXmlText = ParseXML.BuildSetRequestNormal((byte)invoke_id_and_priority, objIns, xmlDoc, eleArray);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objIns = new ObjectInstance();
                objIns.CLSID = classId;
                objIns.OBISCode = this.OBISCode;
                objIns.MethodID = MethodID;
                outXmlText = ParseXML.BuildActionRequestNormal((byte)invoke_id_and_priority, objIns, xmlDoc, eleArray);
            }
            return true;
        }

        /// <summary>
        /// Sets MethodID to 1 before building, because the builder copies MethodID into the action
        /// request, and the value stays set on the object afterward. An empty reply counts as
        /// success, and otherwise ParseActionResponseNoData decides.
        /// </summary>
        public bool UpdatePrice(List<ChargeTableRow> data)
        {
            this.MethodID = 1;
            string inData = "";
            string outData = "";
            if (this.BuildXmlTextFromObjectType(data, ref inData, XmlType.ActionRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(inData, ref outData))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (outData.Length > 0)
            {
                return ParseXML.ParseActionResponseNoData(outData);
            }
            return true;
        }

        /// <summary>
        /// Invokes method 2 through the base helper ActionDataWithInteger0.
        /// </summary>
        public bool ActivatePassiveUnitCharge()
        {
            return this.ActionDataWithInteger0((byte)2);
        }

        /// <summary>
        /// Invokes method 3 through the same base helper.
        /// </summary>
        public bool CollectCharge()
        {
            return this.ActionDataWithInteger0((byte)3);
        }

        /// <summary>
        /// Calls method 4 with the amount as a signed 32-bit DoubleLong. X8 writes it in two's
        /// complement, so 1000 becomes "000003E8" and -1 becomes "FFFFFFFF". The reply is handled
        /// as in UpdatePrice.
        /// </summary>
        public bool UpdateAmountRemaining(int data)
        {
            this.MethodID = 4;
            string inData = "";
            string outData = "";

            if (this.BuildXmlTextFromObjectType(data.ToString("X8"), ref inData, XmlType.ActionRequestNormal, RegisterType.DoubleLong))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(inData, ref outData))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            if (outData.Length > 0)
            {
                return ParseXML.ParseActionResponseNoData(outData);
            }
            return true;
        }

        /// <summary>
        /// Method 5 sets the remaining amount and returns the previous one in the reply. previously
        /// stays 0 on any failure, and a reply is accepted only when its Data1 is a boxed int.
        /// </summary>
        public bool SetAmountRemaining(int data, out int previously)
        {
            // An out parameter must be assigned before any return, so it is set to 0 first.
            previously = 0;
            // MethodID is set before building because the action request is assembled from it.
            this.MethodID = 5;
            string inData = "";
            string outData = "";

            if (this.BuildXmlTextFromObjectType(data.ToString("X8"), ref inData, XmlType.ActionRequestNormal, RegisterType.DoubleLong))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(inData, ref outData))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // The parser needs an ObjectInstance naming method 5 to match the reply against. It is
            // built apart from the request, which the builder assembled on its own.
            List<ObjectInstance> objs = new List<ObjectInstance>();
            ObjectInstance objIns = new ObjectInstance();
            objIns.CLSID = classId;
            objIns.OBISCode = this.OBISCode;
            objIns.MethodID = 5;
            objs.Add(objIns);

            // As with the other actions, an empty reply counts as success; previously stays 0.
            // LoadXml throws on malformed text instead of returning false.
            if (outData.Length == 0)
            {
                return true;
            }
            XmlDocument xmldoc = new XmlDocument();
            xmldoc.LoadXml(outData);

            // A null table means the reply could not be read as an action response.
            Hashtable h = ParseXML.ParseActionNormalResponse(xmldoc, objs);
            if (h == null)
            {
                return false;
            }
            if (h.ContainsKey("Data1"))
            {
                object obj = h["Data1"];
                if (obj == null)
                {
                    return false;
                }
                else
                {
                    if (obj is int)
                    {
                        previously = (int)obj;
                        return true;
                    }
                    else return false;
                }
            }
            else return false;
        }
        #endregion
    }
}
