/*
 * Holds five table attributes of a meter object whose class id is 85; each attribute is a list,
 * either of structures or of Int16 values, and is read or written as a whole. GetRequest sends a
 * normal get for AttributeID through ClDLMS.ProtocolManager and stores the list found under
 * "Data1" in the matching field. SetRequest picks one of five private BuildXmlTextFromObjectType
 * overloads according to the compile-time type of the chosen property. Each overload turns its
 * list into an XML Array of Structure or Long elements with hex-encoded counts and values, then
 * wraps it with ParseXML.BuildSetRequestNormal. SetRequest exchanges the text and checks the
 * reply; Reset calls ActionDataWithInteger0(1).
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Collections;

namespace Melsazo.DLMS
{
    public class ClassPrimePlcMacNetworkAdministrationData : ClassBase
    {
        /// <summary>
        /// Attribute 2, written as two-field structures. Every list field starts null under both
        /// constructors and must be assigned, by GetRequest or the setter, before SetRequest for
        /// that attribute, because each builder reads list.Count.
        /// </summary>
        private List<MacListMulticastEntriesElement> macListMulticastEntries;
        /// <summary>
        /// Attribute 3, plain Int16 values written as bare Long elements.
        /// </summary>
        private List<Int16> macListSwitchTable;
        /// <summary>
        /// Attribute 4, written as seven-field structures.
        /// </summary>
        private List<MacListDirectTableElement> macListDirectTable;
        /// <summary>
        /// Attribute 5, written as five-field structures.
        /// </summary>
        private List<MacListAvailableSwitchesElement> macListAvailableSwitches;
        /// <summary>
        /// Attribute 6, written as nine-field structures.
        /// </summary>
        private List<MacListPhyCommElement> macListPhyComm;

        //Class Attribute group start
        public List<MacListMulticastEntriesElement> MacListMulticastEntries
        {
            get { return macListMulticastEntries; }
            set { macListMulticastEntries = value; }
        }
        public List<Int16> MacListSwitchTable
        {
            get { return macListSwitchTable; }
            set { macListSwitchTable = value; }
        }
        public List<MacListDirectTableElement> MacListDirectTable
        {
            get { return macListDirectTable; }
            set { macListDirectTable = value; }
        }
        public List<MacListAvailableSwitchesElement> MacListAvailableSwitches
        {
            get { return macListAvailableSwitches; }
            set { macListAvailableSwitches = value; }
        }
        public List<MacListPhyCommElement> MacListPhyComm
        {
            get { return macListPhyComm; }
            set { macListPhyComm = value; }
        }

        /// <summary>
        /// Unlike the public constructor, this one neither takes a ClassDLMS nor assigns classId;
        /// being internal, it can only be called from within this assembly.
        /// </summary>
        internal ClassPrimePlcMacNetworkAdministrationData()
            : base()
        {
        }

        public ClassPrimePlcMacNetworkAdministrationData(ClassDLMS cDlms)
            : base(cDlms)
        {
            // Copied into the ObjectInstance built by GetRequest and by every set builder.
            classId = 85;
        }

        /// <summary>
        /// the function sends a Request type 1, normal, get request to the meter.
        /// Then it saves the object to its own attributes.
        /// In case of a Block Get, the code requests more blocks
        /// </summary>
        /// <returns>True / False</returns>
        public override bool GetRequest()
        {
            // The single requested instance goes into a list because ParseXmlToData and
            // GetBlockData both take the list of requested objects.
            List<ObjectInstance> returnObjs = new List<ObjectInstance>();

            ObjectInstance instance = new ObjectInstance();
            instance.CLSID = classId;
            instance.OBISCode = OBISCode;
            instance.AttrID = AttributeID;

            returnObjs.Add(instance);
            byte invokeId;
            // 193 and 129 differ only by 64, the bit present when ConfirmService is true; each set
            // builder repeats the same choice.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeId = 193;
            }
            else
            {
                invokeId = 129;
            }
            string requestMessage = ParseXML.BuildGetRequestNormal(invokeId, instance);
            string responseMessage = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(requestMessage, ref responseMessage))
            {
                return false;
            }
            Hashtable table = new Hashtable();
            Hashtable newTable = new Hashtable();
            // When ParseXmlToData returns true, its table is handed to GetBlockData and that
            // result is used; otherwise the parsed table is used directly. A null result ends the
            // call with false.
            if (ParseXML.ParseXmlToData(ref responseMessage, returnObjs, ref table))
            {
                newTable = ClDLMS.ProtocolManager.GetBlockData(table, returnObjs, false);
            }
            else
            {
                newTable = table;
            }
            if (newTable == null)
            {
                return false;
            }
            string responseText;
            string errText = "DataAccessError";
            // "Data1" is the key under which the one requested value is read. A missing key sets
            // "No Data Response!", while a null value returns false with no message.
            if (newTable.ContainsKey("Data1"))
            {
                if (newTable["Data1"] == null)
                {
                    return false;
                }
                responseText = newTable["Data1"].ToString();
                // Matches any reply text that begins with "DataAccessError", ignoring case; that
                // text is left in ClassDLMS.resMessage for the caller.
                if (String.Compare(errText, 0, responseText, 0, errText.Length, true) == 0)
                {
                    ClassDLMS.resMessage = responseText;
                    return false;
                }
                // The casts require the parser to have stored a list of exactly the field's type,
                // otherwise InvalidCastException is thrown. AttrID values above 6 store nothing
                // yet still return true.
                if (instance.AttrID == 1)
                {
                    LogicalName = (string)newTable["Data1"];
                }
                else if (instance.AttrID == 2)
                {
                    macListMulticastEntries = (List<MacListMulticastEntriesElement>)newTable["Data1"];
                }
                else if (instance.AttrID == 3)
                {
                    macListSwitchTable = (List<Int16>)newTable["Data1"];
                }
                else if (instance.AttrID == 4)
                {
                    macListDirectTable = (List<MacListDirectTableElement>)newTable["Data1"];
                }
                else if (instance.AttrID == 5)
                {
                    macListAvailableSwitches = (List<MacListAvailableSwitchesElement>)newTable["Data1"];
                }
                else if (instance.AttrID == 6)
                {
                    macListPhyComm = (List<MacListPhyCommElement>)newTable["Data1"];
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
        /// The function build a Set Request basing on the class' attributes
        /// </summary>
        /// <returns>False/True</returns>
        public override bool SetRequest()
        {
            string requestMessage = "";
            string responseMessage = "";
            // Only attributes 2 to 6 can be written; any other value, including 1, returns false
            // without contacting the meter or setting ClassDLMS.resMessage.
            if (AttributeID == 2)
            {
                // Each call is bound at compile time to the overload for that property's list
                // type, so changing a property's type changes which encoder runs.
                if (!BuildXmlTextFromObjectType(MacListMulticastEntries, ref requestMessage, XmlType.SetRequestNormal))
                {
                    return false;
                }
            }
            else if (AttributeID == 3)
            {
                if (!BuildXmlTextFromObjectType(MacListSwitchTable, ref requestMessage, XmlType.SetRequestNormal))
                {
                    return false;
                }
            }
            else if (AttributeID == 4)
            {
                if (!BuildXmlTextFromObjectType(MacListDirectTable, ref requestMessage, XmlType.SetRequestNormal))
                {
                    return false;
                }
            }
            else if (AttributeID == 5)
            {
                if (!BuildXmlTextFromObjectType(MacListAvailableSwitches, ref requestMessage, XmlType.SetRequestNormal))
                {
                    return false;
                }
            }
            else if (AttributeID == 6)
            {
                if (!BuildXmlTextFromObjectType(MacListPhyComm, ref requestMessage, XmlType.SetRequestNormal))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }

            // The request text is fully built before this exchange; a failed send or receive
            // returns false.
            if (!ClDLMS.ProtocolManager.SendRecvXml(requestMessage, ref responseMessage))
            {
                return false;
            }
            // An empty reply is taken as success; a non-empty one is judged by ParseSetResponse.
            return (responseMessage.Length > 0 ? ParseXML.ParseSetResponse(responseMessage) : true);
        }

        /// <summary>
        /// This function build set request text from macListPhyComm list
        /// </summary>
        /// <param name="list">the list you will build text from</param>
        /// <param name="outXmlText">the out xml text</param>
        /// <returns></returns>
        private bool BuildXmlTextFromObjectType(List<MacListPhyCommElement> list, ref string outXmlText, XmlType xmlType)
        {
            // Encodes attribute 6. The Array's Qty is the element count in four uppercase hex
            // digits, so 3 entries give "0003" and 20 give "0014". An empty list gives "0000" with
            // no children.
            XmlDocument setDoc = new XmlDocument();
            XmlElement setDataArray = setDoc.CreateElement("Array");
            XmlAttribute arrayAttr = setDoc.CreateAttribute("Qty");
            arrayAttr.Value = (list.Count).ToString("X4");
            setDataArray.SetAttributeNode(arrayAttr);

            foreach (MacListPhyCommElement element in list)
            {
                XmlElement structData = setDoc.CreateElement("Structure");
                arrayAttr = setDoc.CreateAttribute("Qty");
                // Fixed at nine to match the one OctetString and eight Integer children appended
                // below; adding or removing a field means changing this count.
                arrayAttr.Value = "0009";
                structData.SetAttributeNode(arrayAttr);

                XmlElement infoElement = setDoc.CreateElement("OctetString");
                arrayAttr = setDoc.CreateAttribute("Value");
                // The EUI string is placed as given; no formatting or length check happens here.
                arrayAttr.Value = element.PhyCommEui;
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Integer");
                arrayAttr = setDoc.CreateAttribute("Value");
                // Integer values use at least two uppercase hex digits, so 10 becomes "0A"; X2
                // sets only a minimum width, so a larger value produces more digits.
                arrayAttr.Value = element.PhyCommTxPwr.ToString("X2");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Integer");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.PhyCommTxCod.ToString("X2");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Integer");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.PhyCommRxCod.ToString("X2");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Integer");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.PhyCommRxMvi.ToString("X2");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Integer");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.PhyCommSnr.ToString("X2");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Integer");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.PhyCommTxPwrMod.ToString("X2");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Integer");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.PhyCommTxCodMod.ToString("X2");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Integer");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.PhyCommRxCodMod.ToString("X2");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                // Structures are appended in list order, so the list order is the order sent.
                setDataArray.AppendChild(structData);
            }

            // AttributeID is read again here; SetRequest reaches this overload only when it is 6.
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            info.AttrID = AttributeID;
            byte invokeId;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeId = 193;
            }
            else
            {
                invokeId = 129;
            }
            // Combines the invoke byte, the instance and the Array held in setDoc into the request
            // text; the method returns true whenever it gets this far.
            outXmlText = ParseXML.BuildSetRequestNormal(invokeId, info, setDoc, setDataArray);
            return true;       
        }

        /// <summary>
        /// This function build set request text from macListAvailableSwitches list
        /// </summary>
        /// <param name="list">the list you will build text from</param>
        /// <param name="outXmlText">the out xml text</param>
        /// <returns></returns>
        private bool BuildXmlTextFromObjectType(List<MacListAvailableSwitchesElement> list, ref string outXmlText, XmlType xmlType)
        {
            // Encodes attribute 5 as an Array of structures, each holding one OctetString, then
            // one Long, then three Integer values.
            XmlDocument setDoc = new XmlDocument();
            XmlElement setDataArray = setDoc.CreateElement("Array");
            XmlAttribute arrayAttr = setDoc.CreateAttribute("Qty");
            arrayAttr.Value = (list.Count).ToString("X4");
            setDataArray.SetAttributeNode(arrayAttr);

            foreach (MacListAvailableSwitchesElement element in list)
            {
                XmlElement structData = setDoc.CreateElement("Structure");
                arrayAttr = setDoc.CreateAttribute("Qty");
                // Must equal the five children appended for each element.
                arrayAttr.Value = "0005";
                structData.SetAttributeNode(arrayAttr);

                XmlElement infoElement = setDoc.CreateElement("OctetString");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.SlistEntrySna;
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Long");
                arrayAttr = setDoc.CreateAttribute("Value");
                // Long values use at least four hex digits, so 1 gives "0001" and 4660 gives
                // "1234".
                arrayAttr.Value = element.SlistEntryLsid.ToString("X4");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Integer");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.SlistEntryLevel.ToString("X2");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Integer");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.SlistEntryRssi.ToString("X2");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Integer");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.SlistEntryRxSNR.ToString("X2");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                setDataArray.AppendChild(structData);
            }

            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            info.AttrID = AttributeID;
            byte invokeId;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeId = 193;
            }
            else
            {
                invokeId = 129;
            }
            // Same wrapping as the attribute 6 builder; SetRequest reaches this overload only when
            // AttributeID is 5.
            outXmlText = ParseXML.BuildSetRequestNormal(invokeId, info, setDoc, setDataArray);
            return true;
        }

        /// <summary>
        /// This function build set request text from macListDirectTable list
        /// </summary>
        /// <param name="list">the list you will build text from</param>
        /// <param name="outXmlText">the out xml text</param>
        /// <returns></returns>
        private bool BuildXmlTextFromObjectType(List<MacListDirectTableElement> list, ref string outXmlText, XmlType xmlType)
        {
            // Encodes attribute 4. Each structure carries a source triple and a destination triple
            // of Long, Long, Integer, followed by the DconnEntryDid octet string.
            XmlDocument setDoc = new XmlDocument();
            XmlElement setDataArray = setDoc.CreateElement("Array");
            XmlAttribute arrayAttr = setDoc.CreateAttribute("Qty");
            arrayAttr.Value = (list.Count).ToString("X4");
            setDataArray.SetAttributeNode(arrayAttr);

            foreach (MacListDirectTableElement element in list)
            {
                XmlElement structData = setDoc.CreateElement("Structure");
                arrayAttr = setDoc.CreateAttribute("Qty");
                // Seven, matching the two Long, one Integer, two Long, one Integer and one
                // OctetString children below.
                arrayAttr.Value = "0007";
                structData.SetAttributeNode(arrayAttr);

                XmlElement infoElement = setDoc.CreateElement("Long");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.DconnEntrySrcSid.ToString("X4");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Long");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.DconnEntrySrcLnid.ToString("X4");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Integer");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.DconnEntrySrcLcid.ToString("X2");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Long");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.DconnEntryDstSid.ToString("X4");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Long");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.DconnEntryDstLnid.ToString("X4");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Integer");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.DconnEntryDstLcid.ToString("X2");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("OctetString");
                arrayAttr = setDoc.CreateAttribute("Value");
                // Placed as given, like the other octet strings.
                arrayAttr.Value = element.DconnEntryDid;
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                setDataArray.AppendChild(structData);
            }

            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            info.AttrID = AttributeID;
            byte invokeId;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeId = 193;
            }
            else
            {
                invokeId = 129;
            }
            // Reached from SetRequest only when AttributeID is 4.
            outXmlText = ParseXML.BuildSetRequestNormal(invokeId, info, setDoc, setDataArray);
            return true;
        }

        /// <summary>
        /// This function build set request text from macListSwitchTable list
        /// </summary>
        /// <param name="list">the list you will build text from</param>
        /// <param name="outXmlText">the out xml text</param>
        /// <returns></returns>
        private bool BuildXmlTextFromObjectType(List<Int16> list, ref string outXmlText, XmlType xmlType)
        {
            // Encodes attribute 3 as an Array of bare Long elements, one per Int16, with no
            // Structure wrapper.
            XmlDocument setDoc = new XmlDocument();
            XmlElement setDataArray = setDoc.CreateElement("Array");
            XmlAttribute arrayAttr = setDoc.CreateAttribute("Qty");
            arrayAttr.Value = (list.Count).ToString("X4");
            setDataArray.SetAttributeNode(arrayAttr);

            foreach (Int16 element in list)
            {
                XmlElement infoElement = setDoc.CreateElement("Long");
                arrayAttr = setDoc.CreateAttribute("Value");
                // Int16 is formatted as its 16-bit pattern, so 300 gives "012C" and -1 gives
                // "FFFF".
                arrayAttr.Value = element.ToString("X4");
                infoElement.SetAttributeNode(arrayAttr);
                setDataArray.AppendChild(infoElement);
            }
           
            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            info.AttrID = AttributeID;
            byte invokeId;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeId = 193;
            }
            else
            {
                invokeId = 129;
            }
            // Reached from SetRequest only when AttributeID is 3.
            outXmlText = ParseXML.BuildSetRequestNormal(invokeId, info, setDoc, setDataArray);
            return true;       
        }

        /// <summary>
        /// This function build set request text from macListMulticastEntries list
        /// </summary>
        /// <param name="list">the list you will build text from</param>
        /// <param name="outXmlText">the out xml text</param>
        /// <returns></returns>
        private bool BuildXmlTextFromObjectType(List<MacListMulticastEntriesElement> list, ref string outXmlText, XmlType xmlType)
        {
            // Encodes attribute 2; each structure holds McastEntryLcid and McastEntryMembers as
            // two Long values.
            XmlDocument setDoc = new XmlDocument();
            XmlElement setDataArray = setDoc.CreateElement("Array");
            XmlAttribute arrayAttr = setDoc.CreateAttribute("Qty");
            arrayAttr.Value = (list.Count).ToString("X4");
            setDataArray.SetAttributeNode(arrayAttr);

            foreach (MacListMulticastEntriesElement element in list)
            {
                XmlElement structData = setDoc.CreateElement("Structure");
                arrayAttr = setDoc.CreateAttribute("Qty");
                // Two, matching the two Long children below.
                arrayAttr.Value = "0002";
                structData.SetAttributeNode(arrayAttr);

                XmlElement infoElement = setDoc.CreateElement("Long");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.McastEntryLcid.ToString("X4");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                infoElement = setDoc.CreateElement("Long");
                arrayAttr = setDoc.CreateAttribute("Value");
                arrayAttr.Value = element.McastEntryMembers.ToString("X4");
                infoElement.SetAttributeNode(arrayAttr);
                structData.AppendChild(infoElement);

                setDataArray.AppendChild(structData);
            }

            ObjectInstance info = new ObjectInstance();
            info.CLSID = classId;
            info.OBISCode = OBISCode;
            info.AttrID = AttributeID;
            byte invokeId;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeId = 193;
            }
            else
            {
                invokeId = 129;
            }
            // Reached from SetRequest only when AttributeID is 2.
            outXmlText = ParseXML.BuildSetRequestNormal(invokeId, info, setDoc, setDataArray);
            return true;        
        }

        /// <summary>
        /// Calls ActionDataWithInteger0 for method 1; no AttributeID or list field is involved.
        /// </summary>
        public bool Reset()
        {
            return ActionDataWithInteger0(1);          
        }
    }
}
