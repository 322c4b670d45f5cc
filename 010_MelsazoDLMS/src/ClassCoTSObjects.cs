/*
 * Reads and writes the attributes of one meter object over a DLMS association. The object holds an
 * active set of values (start time, executed scripts, tenant and supplier references and ids), a
 * passive copy of that set, and an activation time. GetRequest sends a get-request for the
 * attribute named by AttributeID and stores the reply in the matching field. SetRequest takes that
 * field and sends a set-request, building the XML itself for script lists and calling
 * SetOctectStringRequest or SetIntegerRequest for everything else. Before either call the caller
 * sets OBISCode and AttributeID, and for a write also the field itself. Reset and
 * ActivatePassiveValue invoke methods 1 and 2.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    public class ClassCoTSObjects : ClassBase
    {
      
        #region Properties
         /// <summary>
         /// Attributes 2 to 7 map in declaration order to StartDateTime through SupplierId, and 8
         /// to 13 map to the passive copies in the same order. Attribute 14 is ActivationTime, and
         /// attribute 1 goes to the inherited LogicalName.
         /// </summary>
         public CustomDateTime StartDateTime;
         public List<ScriptType> ScriptExecuted;
        public string TenantReference;
        public ushort TenantId;
         public string SupplierReference;
        public ushort SupplierId;
        public CustomDateTime PassiveDateTime;
          public List<ScriptType> PassiveScriptExecuted;
        public string PassiveTenantReference;
        public ushort PassiveTenantId;
         public string PassiveSupplierReference;
        public ushort PassiveSupplierId;
        public CustomDateTime ActivationTime;
        #endregion
        #region Constructors

        /// <summary>
        /// classId 9100 is copied into every request this instance builds, so the target is
        /// addressed by that class id together with OBISCode.
        /// </summary>
        public ClassCoTSObjects(ClassDLMS cDlms)
            : base(cDlms)
        {
            classId = 9100;
        }

        /// <summary>
        /// This constructor does not set classId; only the ClDLMS overload assigns 9100.
        /// </summary>
        public ClassCoTSObjects()
            : base()
        {
        }

        #endregion

        #region Method
        public override bool GetRequest()
        {
            // The target object is described by a single ObjectInstance. The same one-element list
            // is later handed to ParseXmlToData and GetBlockData along with the reply.
            List<ObjectInstance> objList = new List<ObjectInstance>();
            ObjectInstance objInst = new ObjectInstance();
            
            objInst.CLSID = this.classId;
            objInst.OBISCode = this.OBISCode;
            objInst.AttrID = this.AttributeID;

            objList.Add(objInst);

            // The two values differ only in bit 0x40, which is set when the association's
            // ConfirmService flag is on; the same choice is repeated for every request in this
            // file.
            byte invokeId;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeId = 0xC1;
            else
                invokeId = 0x81;

            string xmlSend = ParseXML.BuildGetRequestNormal(invokeId, objInst);
            string xmlRecv = "";

            // A failed exchange returns false before any field is touched.
            if (!ClDLMS.ProtocolManager.SendRecvXml(xmlSend, ref xmlRecv))
                return false;

            Hashtable responseList = new Hashtable();
            Hashtable blocList = new Hashtable();

            // When ParseXmlToData succeeds, the table goes through GetBlockData, which may return
            // null. When it fails, whatever it left in responseList is inspected directly by the
            // checks below.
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

                // This is a case-insensitive prefix match on at most 15 characters:
                // "dataaccesserror" matches, while "DataAccess" does not because the shorter text
                // cannot equal the full prefix.
                if ((string.Compare(strRowResult, 0, strResult, 0, strRowResult.Length, true) == 0))
                {

                    // resMessage is static, so it is shared by every instance and is overwritten
                    // by the next failing call; read it right after a false return.
                    ClassDLMS.resMessage = strResult;
                    return false;
                }

                // An AttrID outside 1 to 14 assigns nothing but still returns true. Unboxing casts
                // such as (ushort) or (List<ScriptType>) throw InvalidCastException if the parser
                // boxed a different type.
                if (objInst.AttrID == 1)
                    this.LogicalName = ((string)blocList["Data1"]);
                else if (objInst.AttrID == 2)
                {
                    string temp = blocList["Data1"].ToString();
                    // Date-time attributes are turned into text with ToString before
                    // CustomDateTime.Parse, so any non-null boxed value reaches the parser.
                    this.StartDateTime = CustomDateTime.Parse(temp);
                }
                else if (objInst.AttrID == 3)
                    this.ScriptExecuted = (List<ScriptType>)blocList["Data1"];
                else if (objInst.AttrID == 4)
                    this.TenantReference = blocList["Data1"].ToString();
                else if (objInst.AttrID == 5)
                    this.TenantId = (ushort)blocList["Data1"];
                else if (objInst.AttrID == 6)
                    this.SupplierReference = blocList["Data1"].ToString();
                else if (objInst.AttrID == 7)
                    this.SupplierId = (ushort)blocList["Data1"];
                else if (objInst.AttrID == 8)
                {
                    string temp = blocList["Data1"].ToString();
                    this.PassiveDateTime = CustomDateTime.Parse(temp);
                }
                else if (objInst.AttrID == 9)
                    this.PassiveScriptExecuted = (List<ScriptType>)blocList["Data1"];
                else if (objInst.AttrID == 10)
                    this.PassiveTenantReference = blocList["Data1"].ToString();
                else if (objInst.AttrID == 11)
                    this.PassiveTenantId = (ushort)blocList["Data1"];
                else if (objInst.AttrID == 12)
                    this.PassiveSupplierReference = blocList["Data1"].ToString();
                else if (objInst.AttrID == 13)
                    this.PassiveSupplierId = (ushort)blocList["Data1"];
                else if (objInst.AttrID == 14)
                {
                    string temp = blocList["Data1"].ToString();
                    this.ActivationTime = CustomDateTime.Parse(temp);
                }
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
        /// Only attributes 2 to 14 are writable; attribute 1 and any other number fall through to
        /// false without sending. For example, AttributeID 5 sends TenantId as a LongUnsigned.
        /// Reference-typed fields such as the date-times and script lists must be non-null, because
        /// they are used directly.
        /// </summary>
        public override bool SetRequest()
        {
            if (this.AttributeID == 2)
            {
                return this.SetOctectStringRequest(this.StartDateTime.ToString());
            }
            else if (this.AttributeID == 3)
            {
                return this.SetScriptTypesRequest(this.ScriptExecuted);
            }
            else if (this.AttributeID == 4)
            {
                return this.SetOctectStringRequest(this.TenantReference);
            }
            else if (this.AttributeID == 5)
            {
                return this.SetIntegerRequest(this.TenantId,RegisterType.LongUnsigned);
            }
            else if (this.AttributeID == 6)
            {
                return this.SetOctectStringRequest(this.SupplierReference);
            }
            else if (this.AttributeID == 7)
            {
                return this.SetIntegerRequest(this.SupplierId, RegisterType.LongUnsigned);
            }
            else if (this.AttributeID == 8)
            {
                return this.SetOctectStringRequest(this.PassiveDateTime.ToString());
            }
            else if (this.AttributeID == 9)
            {
                return this.SetScriptTypesRequest(this.PassiveScriptExecuted);
            }
            else if (this.AttributeID == 10)
            {
                return this.SetOctectStringRequest(this.PassiveTenantReference);
            }
            else if (this.AttributeID == 11)
            {
                return this.SetIntegerRequest(this.PassiveTenantId, RegisterType.LongUnsigned);
            }
            else if (this.AttributeID == 12)
            {
                return this.SetOctectStringRequest(this.PassiveSupplierReference);
            }
            else if (this.AttributeID == 13)
            {
                return this.SetIntegerRequest(this.PassiveSupplierId, RegisterType.LongUnsigned);
            }
            else if (this.AttributeID == 14)
            {
                return this.SetOctectStringRequest(this.ActivationTime.ToString());
            }
            return false;
        }

        /// <summary>
        /// An empty reply counts as success; any other reply is judged by ParseSetResponse. A build
        /// or send failure returns false.
        /// </summary>
        private bool SetScriptTypesRequest(List<ScriptType> scripts)
        {
            string outXmlText = "";
            string xmlRecv = "";
            if (this.BuildXmlTextFromObjectType(scripts, ref outXmlText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(outXmlText, ref xmlRecv))
                    return false;
            }
            else
                return false;

            if (xmlRecv.Length <= 0)
                return true;

            return ParseXML.ParseSetResponse(xmlRecv);
        }

        /// <summary>
        /// Builds an Array of two-element Structures, each pairing a script's logical name
        /// (OctetString) with its selector (LongUnsigned), and wraps the Array as a set-request for
        /// the current attribute. The list must be non-null because its Count is read first. This
        /// method always returns true and always builds a set-request.
        /// </summary>
        private bool BuildXmlTextFromObjectType(List<ScriptType> data, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument oXmlDoc = new XmlDocument();
            XmlElement oMainElement;
            XmlElement oChildElement;
            XmlAttribute oXmlAttr;

            oMainElement = oXmlDoc.CreateElement("Array");
            oXmlAttr = oXmlDoc.CreateAttribute("Qty");
            // Qty is the element count in four hex digits: 3 scripts give "0003" and 20 give
            // "0014".
            oXmlAttr.Value = data.Count.ToString("X4");

            oMainElement.SetAttributeNode(oXmlAttr);

            foreach (ScriptType dt in data)
            {
                XmlElement oListElement =  oXmlDoc.CreateElement("Structure");
                oXmlAttr = oXmlDoc.CreateAttribute("Qty");
                oXmlAttr.Value = "0002";
                oListElement.SetAttributeNode(oXmlAttr);


                oChildElement = oXmlDoc.CreateElement("OctetString");
                oXmlAttr = oXmlDoc.CreateAttribute("Value");
                oXmlAttr.Value = dt.LogicalName;
                oChildElement.SetAttributeNode(oXmlAttr);
                oListElement.AppendChild(oChildElement);

                // <LongUnsigned Value="0000"/>  
                oChildElement = oXmlDoc.CreateElement("LongUnsigned");
                oXmlAttr = oXmlDoc.CreateAttribute("Value");
                // The selector is written as four hex digits: selector 1 becomes "0001" and 300
                // becomes "012C".
                oXmlAttr.Value = dt.Selector.ToString("X4");
                oChildElement.SetAttributeNode(oXmlAttr);
                oListElement.AppendChild(oChildElement);
                oMainElement.AppendChild(oListElement);
            }

            byte requestType;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                requestType = 0xC1;
            else
                requestType = 0x81;

            #region SET-REQUEST-NORMAL
            {
                ObjectInstance cObjInst = new ObjectInstance();
                cObjInst.CLSID = this.classId;
                cObjInst.OBISCode = this.OBISCode;
                cObjInst.AttrID = this.AttributeID;

                // The Array element is passed as the value of a set-request addressed by classId,
                // OBISCode and AttributeID.
                outXmlText = ParseXML.BuildSetRequestNormal(requestType, cObjInst, oXmlDoc, oMainElement);
            }
            #endregion
            return true;
        }

        /// <summary>
        /// Passes method number 1 to ActionDataWithInteger0 and returns its result.
        /// </summary>
        public bool Reset()
        {
            return ActionDataWithInteger0(0x01);
        }

        /// <summary>
        /// Same pattern with method number 2.
        /// </summary>
        public bool ActivatePassiveValue()
        {
            return ActionDataWithInteger0(0x02);
        }
        #endregion
    }
}
