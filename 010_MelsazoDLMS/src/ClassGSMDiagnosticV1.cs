/*
 * Reads and writes the attributes of a class 47 object through the ClassDLMS passed in, with
 * attribute 6 held as a CellInfoTypeV1. GetRequest sends a normal GET, gathers block data when the
 * reply parses, rejects data-access errors and stores Data1 in the field chosen by AttributeID.
 * SetRequest sends ids 2 to 5 through SetObjectValue, attribute 6 through SetCellInfoType and
 * attribute 7 through SetAdjacentCellInfoTypeList. The capture time goes as an octet string. Both
 * list and cell-info writes build their XML, send it with ProtocolManager.SendRecvXml and judge
 * the reply with ParseSetResponse.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;


namespace Melsazo.DLMS
{
    public class ClassGSMDiagnosticV1 : ClassBase
    {
        public string GdOperator;

        public byte Status;

        public byte CsAttachment;

        public byte PsStatus;

        public CellInfoTypeV1 GdCellInfoType;

        public List<AdjacentCellInfoType> AdjacentCellInfos;

        public CustomDateTime CaptureTime;


        public ClassGSMDiagnosticV1(ClassDLMS cdlms)
            : base(cdlms)
        {
            this.classId = 47;
        }
        /// <summary>
        /// The body does not set classId, unlike the public constructor.
        /// </summary>
        internal ClassGSMDiagnosticV1() { }


        public override bool GetRequest()
        {
            List<ObjectInstance> objlist = new List<ObjectInstance>();

            ObjectInstance objInst = new ObjectInstance();
            objInst.CLSID = this.classId;
            objInst.OBISCode = this.OBISCode;
            objInst.AttrID = this.AttributeID;

            objlist.Add(objInst);

            byte invokeID;
            // The invoke byte tracks ConfirmService; 0xC1 and 0x81 differ only in bit 0x40.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeID = 0xC1;
            else
                invokeID = 0x81;

            string reqText = ParseXML.BuildGetRequestNormal(
                invokeID, objInst);
            string recvText = "";
            if (!(ClDLMS.ProtocolManager.SendRecvXml(reqText, ref recvText)))
                return false;
            Hashtable recvList = new Hashtable();
            Hashtable blockDataList = new Hashtable();


            // The parsed reply goes through GetBlockData only when ParseXmlToData succeeds;
            // otherwise recvList is searched directly.
            if (ParseXML.ParseXmlToData(ref recvText, objlist, ref recvList))
                blockDataList = ClDLMS.ProtocolManager.GetBlockData(recvList, objlist, false);
            else
                blockDataList = recvList;
            if (blockDataList == null)
                return false;

            string sDataValue = "";
            string sTag = "DataAccessError";
            if (blockDataList.ContainsKey("Data1"))
            {
                if (blockDataList["Data1"] == null) return false;
                sDataValue = blockDataList["Data1"].ToString();

                // Only the first 15 characters are compared, ignoring case; a value starting with
                // DataAccessError becomes resMessage, and the read fails.
                if (String.Compare(sTag, 0, sDataValue, 0, sTag.Length, true) == 0)
                {
                    ClassDLMS.resMessage = sDataValue;
                    return false;
                }
                // Ids 2 and 8 accept any stored type through ToString; the other cases throw
                // InvalidCastException when Data1 holds a different type. Ids above 8 leave every
                // field unchanged, and the call still returns true.
                switch (objInst.AttrID)
                {
                    case 1:
                        this.LogicalName = (string)blockDataList["Data1"];
                        break;
                    case 2:
                        this.GdOperator = blockDataList["Data1"].ToString();
                        break;
                    case 3:
                        this.Status = (byte)blockDataList["Data1"];
                        break;
                    case 4:
                        this.CsAttachment = (byte)blockDataList["Data1"];
                        break;
                    case 5:
                        this.PsStatus = (byte)blockDataList["Data1"];
                        break;
                    case 6:
                        this.GdCellInfoType = (CellInfoTypeV1)blockDataList["Data1"];
                        break;
                    case 7:
                        this.AdjacentCellInfos = (List<AdjacentCellInfoType>)blockDataList["Data1"];
                        break;
                    case 8:
                        // Relies on the received value's text being a form CustomDateTime.Parse
                        // accepts.
                        this.CaptureTime = CustomDateTime.Parse(blockDataList["Data1"].ToString());
                        break;
                }//end switch
            }// end if(ContainKey)
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// Attribute 1 and ids above 8 return false without contacting the device.
        /// </summary>
        public override bool SetRequest()
        {
            if (this.AttributeID == 2)
            {
                return this.SetObjectValue(this.GdOperator, RegisterType.VisibleString);
            }
            else if (this.AttributeID == 3)
            {
                return this.SetObjectValue(this.Status, RegisterType.Enum);
            }
            else if (this.AttributeID == 4)
            {
                return this.SetObjectValue(this.CsAttachment, RegisterType.Enum);
            }
            else if (this.AttributeID == 5)
            {
                return this.SetObjectValue(this.PsStatus, RegisterType.Enum);
            }
            else if (this.AttributeID == 6)
            {
                return this.SetCellInfoType();
            }
            else if (this.AttributeID == 7)
            {
                return this.SetAdjacentCellInfoTypeList(this.AdjacentCellInfos);
            }
            else if (this.AttributeID == 8)
            {
                return this.SetOctectStringRequest(this.CaptureTime.ToString());
            }
            return false;
        }

        /// <summary>
        /// Sends GdCellInfoType as a normal SET for the current attribute, using a
        /// BuildXmlTextFromObjectType overload not declared in this class. A failed build or send
        /// returns false; an empty reply counts as success.
        /// </summary>
        private bool SetCellInfoType()
        {
            string xmlReqText = ""; string xmlres = "";
            if (this.BuildXmlTextFromObjectType(this.GdCellInfoType, ref xmlReqText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlReqText, ref xmlres))
                    return false;
            }
            else return false;
            return (xmlres.Length <= 0 || ParseXML.ParseSetResponse(xmlres));
        }

        /// <summary>
        /// Resolves to the private list builder below, because its parameter type matches exactly;
        /// the reply is judged the same way as in SetCellInfoType.
        /// </summary>
        private bool SetAdjacentCellInfoTypeList(List<AdjacentCellInfoType> adjacents)
        {
            string xmlReqText = ""; string xmlres = "";
            if (this.BuildXmlTextFromObjectType(adjacents, ref xmlReqText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(xmlReqText, ref xmlres))
                    return false;
            }
            else return false;
            return (xmlres.Length <= 0 || ParseXML.ParseSetResponse(xmlres));
        }


        /// <summary>
        /// Qty on the Array is the entry count in four hex digits, for example 3 becomes "0003".
        /// Each entry is a Structure of Qty 0002 with CellID in four hex digits and SignalQuality
        /// in two, so (300, 31) gives "012C" and "1F". adjacents must not be null.
        /// </summary>
        private bool BuildXmlTextFromObjectType(List<AdjacentCellInfoType> adjacents, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement xeArr = doc.CreateElement("Array"); XmlAttribute xa = doc.CreateAttribute("Qty"); xa.Value = adjacents.Count.ToString("X4"); xeArr.SetAttributeNode(xa);
            XmlElement xeStruct, xeData;
            foreach (AdjacentCellInfoType acit in adjacents)
            {
                xeStruct = doc.CreateElement("Structure"); xa = doc.CreateAttribute("Qty"); xa.Value = "0002"; xeStruct.SetAttributeNode(xa);
                xeData = doc.CreateElement("LongUnsigned"); xa = doc.CreateAttribute("Value"); xa.Value = acit.CellID.ToString("X4"); xeData.SetAttributeNode(xa); xeStruct.AppendChild(xeData);
                xeData = doc.CreateElement("Unsigned"); xa = doc.CreateAttribute("Value"); xa.Value = acit.SignalQuality.ToString("X2"); xeData.SetAttributeNode(xa); xeStruct.AppendChild(xeData);
                xeArr.AppendChild(xeStruct);
            }

            byte invokeID;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService) invokeID = 0xC1; else invokeID = 0x81;

            // SET requests carry AttributeID and ACTION requests carry MethodID. Any other XmlType
            // leaves outXmlText unchanged but still returns true.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance obj = new ObjectInstance();
                obj.CLSID = this.classId; obj.OBISCode = this.OBISCode; obj.AttrID = this.AttributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeID, obj, doc, xeArr);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance obj = new ObjectInstance();
                obj.CLSID = this.classId; obj.OBISCode = this.OBISCode; obj.MethodID = this.MethodID;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeID, obj, doc, xeArr);
            }
            return true;

        }

    }
}
