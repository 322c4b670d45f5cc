/*
 * Reads and writes the object list attribute of an array manager object and calls its entry
 * methods over XML exchanges through ClDLMS.ProtocolManager. GetRequest and SetRequest work on
 * attribute 2 through _array_object_list, after the caller sets AttributeID and OBISCode. Each
 * action method sets MethodID before building its request, then sends it. retrieve_entries also
 * walks the returned XML tree and turns each node into a typed entry, choosing the type by node
 * name and field count.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Xml;

namespace Melsazo.DLMS
{
    public class ClassArrayManager : ClassBase
    {
        #region Variable
       
        /// <summary>
        /// Holds the attribute 2 list. GetRequest replaces it with the decoded list and SetRequest
        /// sends it as it stands; it stays null until assigned or read.
        /// </summary>
        private List<array_object_list_definition> _array_object_list = null;

        #endregion
        #region Public Properties
        public List<array_object_list_definition> array_object_list
        {
            get { return _array_object_list; }
            set { _array_object_list = value; }
        }

        #endregion
        public ClassArrayManager(ClassDLMS cdlms)
            : base(cdlms)
        {
            classId = 0x7B;
        }
        public ClassArrayManager()
        { }

        #region Get request
        /// <summary>
        /// Single-attribute get: attribute 1 fills LogicalName and attribute 2 fills
        /// _array_object_list. Any other number, including 0, returns true having stored nothing.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> lstobIns = new List<ObjectInstance>();
            ObjectInstance obIns = new ObjectInstance();
            obIns.CLSID = classId;
            obIns.OBISCode = OBISCode;
            obIns.AttrID = AttributeID;
            lstobIns.Add(obIns);

            byte invokeId;
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                invokeId = 0xC1;
            else
                invokeId = 0x81;

            string strRequest = ParseXML.BuildGetRequestNormal(invokeId, obIns);

            //Send XML request and receive response
            string resXml = "";
            bool res = ClDLMS.ProtocolManager.SendRecvXml(strRequest, ref resXml);
            if (!res)
            {
                return false;
            }
            Hashtable htDataResult = new Hashtable();
            Hashtable htData = new Hashtable();
            if (ParseXML.ParseXmlToData(ref resXml, lstobIns, ref htDataResult))
            {
                htData = ClDLMS.ProtocolManager.GetBlockData(htDataResult, lstobIns, false);
            }
            else
            {
                htData = htDataResult;
            }

            if (htData == null)
            {
                return false;
            }
            string errString;
            string errDataAccess = "DataAccessError";
            if (htData.ContainsKey("Data1"))
            {
                if (htData["Data1"] == null)
                {
                    return false;
                }
                errString = htData["Data1"].ToString();
                // Case-insensitive comparison against the first 15 characters of the value; a
                // match ends the get with the text in resMessage.
                if (String.Compare(errDataAccess, 0, errString, 0, errDataAccess.Length, true) == 0)
                {
                    ClassDLMS.resMessage = errString;
                    return false;
                }
               
                if (obIns.AttrID == (byte)AttributeType.AttrType1)
                {
                    LogicalName = (string)htData["Data1"];
                }
                else if (obIns.AttrID == (byte)AttributeType.AttrType2)
                {
                    // Cast directly; the parser must return a List of array_object_list_definition
                    // here or the cast throws.
                    _array_object_list = (List<array_object_list_definition>)htData["Data1"];
                }

            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }

            return true;
        }
        #endregion
        #region Set Request
        public override bool SetRequest()
        {           
            return SetRequestNormalPlus();
        }

        /// <summary>
        /// Only attribute 2 can be written; any other number returns false without setting
        /// resMessage.
        /// </summary>
        private bool SetRequestNormalPlus()
        {           
            if (AttributeID == (byte)AttributeType.AttrType2)
            {
                return SetListarray_object_list_definition(_array_object_list);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// An empty reply counts as success; otherwise ParseSetResponse decides.
        /// </summary>
        private bool SetListarray_object_list_definition(List<array_object_list_definition> data)
        {
            string txtSetInit = "";
            string txtRes = "";
            //build set request
            if (BuildXmlTextFromObjectType(data, ref txtSetInit, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(txtSetInit, ref txtRes))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
            if (txtRes != "")
            {
                return ParseXML.ParseSetResponse(txtRes);
            }
            return true;
        }
        #endregion
        #region Action Request
        /* 
        service Function
        */

        public bool retrieve_number_of_entries(byte array_object_id, ref ushort entry_number)
        {
            // entry_number is reset to 0 first, so any failure leaves it at 0. The count is read
            // from the first child of ReturnParameters in the action reply.
            entry_number = 0;
            string resXml = String.Empty;
            bool res = ActionDataWithData(array_object_id, RegisterType.Unsigned, 1, ref resXml);
            if (res)
            {
                XmlDocument xmlnode = new XmlDocument();
                // LoadXml runs outside the try, so a malformed reply throws XmlException to the
                // caller instead of returning false.
                xmlnode.LoadXml(resXml);
                XmlNode objListNode = xmlnode.SelectSingleNode("ActionResponse/ActionResponseNormal/ReturnParameters");
                // A missing ReturnParameters node or Value attribute, a non-hex value, or one
                // above 0xFFFF lands in the catch and returns false.
                try
                {
                    // The hex value is parsed as a ushort to match the output. For example, "1A" gives
                    // 26.
                    entry_number = Convert.ToUInt16(objListNode.FirstChild.Attributes["Value"].Value, 16);
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return res;
            }

            return true;
        }
        /// <param name="entries">entries is array of any like Struct_Cervantes_DispNaviItem and so on</param>
        public bool retrieve_entries(ArrayManagerMethodEntriesInfo entries_to_retrieve, ref List<object> entries)
        {
            // entries is null after a build or transport failure. After a parse failure it is left
            // as the empty list created below, because the later assignment never completes.
            entries = null;
            string txtInit = "";
            string resXml = "";
            // Method 2 is set before the request is built, the same order each action method here
            // keeps.
            MethodID = 0x02;

            if (BuildXmlTextFromObjectType(entries_to_retrieve, ref txtInit, XmlType.ActionRequestNormal))
            {

                if (!ClDLMS.ProtocolManager.SendRecvXml(txtInit, ref resXml))
                {
                    return false;
                }
                XmlDocument xmlnode = new XmlDocument();
                xmlnode.LoadXml(resXml);
                XmlNode objectListNode = xmlnode.SelectSingleNode("ActionResponse/ActionResponseNormal/ReturnParameters");
                try
                {
                    entries = new List<object>();
                    // Only the first child of ReturnParameters is read, and each of its children
                    // becomes one entry.
                    entries = XmlToListEntries(objectListNode.FirstChild);
                    return true;
                }
                catch { return false; }

            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Returns one object per child node, in document order; an unrecognised child adds a null
        /// entry rather than being skipped.
        /// </summary>
        private List<object> XmlToListEntries(XmlNode anode)
        {
            List<object> entries = new List<object>();
            foreach (XmlNode item in anode.ChildNodes)
            {
                entries.Add(XmlToEntryAttributeSpecific(item));
            }

            return entries;
        }
        /// <summary>
        /// Chooses the entry type by node name and the hex Qty attribute. A Structure with Qty 5
        /// becomes the naviItem struct, Qty 9 becomes the format struct, an Unsigned node becomes a
        /// byte, and anything else returns null. Fields are read by position, so children must come
        /// in the listed order.
        /// </summary>
        private object XmlToEntryAttributeSpecific(XmlNode anode)
        {
            // Qty is parsed as hex, so "5" and "9" match here, while "10" would mean 16.
            if (anode.Name == "Structure" && Convert.ToUInt16(anode.Attributes["Qty"].Value, 16) == 0x0005)
            {
                Struct_Cervantes_DispNaviItem naviItem = new Struct_Cervantes_DispNaviItem();
                XmlNode naviNode = anode.FirstChild;
                // Each of the five children carries one hex byte, for example Value "0A" gives 10.
                // Fewer than five children leave naviNode null and throw.
                naviItem.MessageID = Convert.ToByte(naviNode.Attributes["Value"].Value, 0x10);
                naviNode = naviNode.NextSibling;
                naviItem.E_SP = Convert.ToByte(naviNode.Attributes["Value"].Value, 0x10);
                naviNode = naviNode.NextSibling;
                naviItem.E_LP = Convert.ToByte(naviNode.Attributes["Value"].Value, 0x10);
                naviNode = naviNode.NextSibling;
                naviItem.E_TimeOut = Convert.ToByte(naviNode.Attributes["Value"].Value, 0x10);
                naviNode = naviNode.NextSibling;
                naviItem.ControlWord = Convert.ToByte(naviNode.Attributes["Value"].Value, 0x10);
                return naviItem;
            }
            else if (anode.Name == "Structure" && Convert.ToUInt16(anode.Attributes["Qty"].Value, 16) == 0x0009)
            {
                Struct_Cervantes_DispFormat format = new Struct_Cervantes_DispFormat();
                XmlNode formatNode = anode.FirstChild;
                format.MessageID = Convert.ToByte(formatNode.Attributes["Value"].Value, 16);
                formatNode = formatNode.NextSibling;
                format.SpecialMessage = Convert.ToByte(formatNode.Attributes["Value"].Value, 16);
                formatNode = formatNode.NextSibling;
                format.Divide = Convert.ToByte(formatNode.Attributes["Value"].Value, 16);
                formatNode = formatNode.NextSibling;
                format.SpecialInstruction = Convert.ToByte(formatNode.Attributes["Value"].Value, 16);
                formatNode = formatNode.NextSibling;
                // The fifth child is a byte array, read from either a 16-element Array or an
                // OctetString; any other node gives null.
                format.arrText = XmlToArrayByte(formatNode);
                formatNode = formatNode.NextSibling;
                format.SpecialSymbol = Convert.ToUInt16(formatNode.Attributes["Value"].Value, 16);
                formatNode = formatNode.NextSibling;
                format.Object_ClassID = Convert.ToUInt16(formatNode.Attributes["Value"].Value, 16);
                formatNode = formatNode.NextSibling;
                // The OBIS code is kept as the raw Value text, not converted.
                format.Object_ObisCode = formatNode.Attributes["Value"].Value;
                formatNode = formatNode.NextSibling;
                format.Object_AttrID = Convert.ToByte(formatNode.Attributes["Value"].Value, 16);
                return format;
            }
            else if (anode.Name == "Unsigned")
            {
                return Convert.ToByte(anode.Attributes["Value"].Value, 0x10);
            }
            return null;
        }
        /// <summary>
        /// An Array with Qty 0x10 gives a 16-byte array filled in child order, and more than 16
        /// children overrun it and throw IndexOutOfRangeException. For an OctetString, each pair of
        /// hex characters becomes one byte, for example "4142" gives 0x41 then 0x42.
        /// </summary>
        private byte[] XmlToArrayByte(XmlNode anode)
        {
            if (anode.Name == "Array" && Convert.ToUInt16(anode.Attributes["Qty"].Value, 16) == 0x0010)
            {
                byte[] arr = new byte[0x10];
                int incValue = 0;
                foreach (XmlNode item in anode.ChildNodes)
                {
                    arr[incValue++] = Convert.ToByte(item.Attributes["Value"].Value, 0x10);
                }
                return arr;
            }
            else if (anode.Name == "OctetString")
            {
                byte[] str8 = new byte[anode.Attributes["Value"].Value.Length];
                int incValue = 0;
                for (incValue = 0; incValue < anode.Attributes["Value"].Value.Length / 2; incValue++)
                {
                    str8[incValue] = Convert.ToByte(anode.Attributes["Value"].Value.Substring(2 * incValue, 2), 16);
                }
                return str8;
            }
            return null;
        }
        /// <summary>
        /// Reads a two-child node: the first child's hex value is the array object id, and the
        /// second is a structure of from and to entry numbers.
        /// </summary>
        private ArrayManagerMethodEntriesInfo XmlToArrayManagerMethodEntriesInfo(XmlNode anode)
        {
            ArrayManagerMethodEntriesInfo data = new ArrayManagerMethodEntriesInfo();
            XmlNode anodelocal = anode.FirstChild;
            data.array_object_id = Convert.ToByte(anodelocal.Attributes["Value"].Value, 0x10);
            anodelocal = anodelocal.NextSibling;
            data.list_of_entries = XmlToStruct_list_of_entries(anodelocal);
            return data;
        }
        /// <summary>
        /// from_entry and to_entry are the first two children, each parsed as a hex ushort; for
        /// example "0001" and "000A" give 1 and 10.
        /// </summary>
        private Struct_list_of_entries XmlToStruct_list_of_entries(XmlNode anode)
        {
            Struct_list_of_entries data = new Struct_list_of_entries();
            XmlNode anodelocal = anode.FirstChild;
            data.from_entry = Convert.ToUInt16(anodelocal.Attributes["Value"].Value, 0x10);
            anodelocal = anodelocal.NextSibling;
            data.to_entry = Convert.ToUInt16(anodelocal.Attributes["Value"].Value, 0x10);
            return data;
        }
        /// <summary>
        /// Uses method 3. It sends the entry, treats an empty reply as success, and otherwise lets
        /// ParseActionResponseNoData decide.
        /// </summary>
        public bool insert_entry(Struct_C123_EntryData data)
        {
            MethodID = 0x03;
            string txtInit = "";
            string resXml = "";
            if (BuildXmlTextFromObjectType(data, ref txtInit, XmlType.ActionRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(txtInit, ref resXml))
                {
                    return false;
                }                
            }
            else
            {
                return false;
            }
            if (resXml.Length > 0)
            {
                return ParseXML.ParseActionResponseNoData(resXml);
            }
            return true;
        }
        /// <summary>
        /// Same flow as insert_entry, but with method 4.
        /// </summary>
        public bool update_entry(Struct_C123_EntryData data)
        {
            MethodID = 0x04;
            string txtInit = "";
            string resXml = "";
            if (BuildXmlTextFromObjectType(data, ref txtInit, XmlType.ActionRequestNormal))
            {
                 if (!ClDLMS.ProtocolManager.SendRecvXml(txtInit, ref resXml))
                {
                    return false;
                }                
            }
            else
            {
                return false;
            }
            if (resXml.Length > 0)
            {
                return ParseXML.ParseActionResponseNoData(resXml);
            }
            return true;
        }
        /// <summary>
        /// Same send-and-check flow with method 5, using the array id and entry range held in data.
        /// </summary>
        public bool remove_entries(ArrayManagerMethodEntriesInfo data)
        {
            MethodID = 0x05;
            string txtInit = "";
            string resXml = "";
            if (BuildXmlTextFromObjectType(data, ref txtInit, XmlType.ActionRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(txtInit, ref resXml))
                {
                    return false;
                }
                
            }
            else
            {
                return false;
            }
            if (resXml.Length > 0)
            {
                return ParseXML.ParseActionResponseNoData(resXml);
            }
            return true;
        }
        #endregion
    }
}
