/*
 * Builds and parses the XML form of DLMS request and response messages. Builders take an
 * invoke-id/priority byte and ObjectInstance fields and return GetRequest, SetRequest and
 * ActionRequest XML strings, writing numbers as fixed-width uppercase hex. Parsers load response
 * XML and turn it into Hashtables keyed "InvokeIdAndPriority", "Data1".."DataN", "BlockNumber" or
 * "RawData". GetXmlType classifies a document by its root element, and for GetResponse and
 * SetResponse by that root's first child. ParseXmlToData then dispatches on that type to the
 * matching private parser. Typed values are decoded by GetObData with the ObjectInstance at the
 * same position as the response item, and several parsers report device-side failure through
 * ClassDLMS.resMessage rather than through their return value.
 */
namespace Melsazo.DLMS
{    
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using System.Xml;

    internal partial class ParseXML
    {
        /// <summary>
        /// Builds a standalone ActionRequest/ActionRequestNormal document with InvokeIdAndPriority
        /// and a MethodDescriptor but no parameter element. Numbers become uppercase fixed-width
        /// hex: iIAP 0xC1 gives "C1", CLSID 15 gives "000F", MethodID 2 gives "02", while OBISCode
        /// is copied as given. Only elements are added, so the returned InnerXml carries no XML
        /// declaration.
        /// </summary>
        internal static string BuildActionRequestNormalNoData(byte iIAP, ObjectInstance ObjInst)
        {
            ObjectInstance objInst = ObjInst;
            XmlDocument document = new XmlDocument();
            XmlElement newChild = document.CreateElement("ActionRequest");
            XmlNode node = document.AppendChild(newChild);
            newChild = document.CreateElement("ActionRequestNormal");
            XmlNode node2 = node.AppendChild(newChild);
            newChild = document.CreateElement("InvokeIdAndPriority");
            XmlAttribute attribute = document.CreateAttribute("Value");
            attribute.Value = iIAP.ToString("X2");
            newChild.SetAttributeNode(attribute);
            node2.AppendChild(newChild);
            newChild = document.CreateElement("MethodDescriptor");
            node = node2.AppendChild(newChild);
            string str = objInst.CLSID.ToString("X4");
            newChild = document.CreateElement("ClassId");
            attribute = document.CreateAttribute("Value");
            attribute.Value = str;
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            newChild = document.CreateElement("InstanceId");
            attribute = document.CreateAttribute("Value");
            attribute.Value = objInst.OBISCode;
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            str = objInst.MethodID.ToString("X2");
            newChild = document.CreateElement("MethodId");
            attribute = document.CreateAttribute("Value");
            attribute.Value = str;
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            return document.InnerXml;
        }

        /// <summary>
        /// Produces the same request as BuildActionRequestNormalNoData, plus an empty NullData
        /// element appended after MethodDescriptor as its sibling inside ActionRequestNormal. The
        /// result therefore ends "...&lt;/MethodDescriptor&gt;&lt;NullData
        /// /&gt;&lt;/ActionRequestNormal&gt;&lt;/ActionRequest&gt;".
        /// </summary>
        internal static string BuildActionRequestNormalNoDataInKFSp(byte iIAP, ObjectInstance ObjInst)
        {
            ObjectInstance objInst = ObjInst;
            XmlDocument document = new XmlDocument();
            XmlElement newChild = document.CreateElement("ActionRequest");
            XmlNode node = document.AppendChild(newChild);
            newChild = document.CreateElement("ActionRequestNormal");
            XmlNode node2 = node.AppendChild(newChild);
            newChild = document.CreateElement("InvokeIdAndPriority");
            XmlAttribute attribute = document.CreateAttribute("Value");
            attribute.Value = iIAP.ToString("X2");
            newChild.SetAttributeNode(attribute);
            node2.AppendChild(newChild);
            newChild = document.CreateElement("MethodDescriptor");
            node = node2.AppendChild(newChild);
            string str = objInst.CLSID.ToString("X4");
            newChild = document.CreateElement("ClassId");
            attribute = document.CreateAttribute("Value");
            attribute.Value = str;
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            newChild = document.CreateElement("InstanceId");
            attribute = document.CreateAttribute("Value");
            attribute.Value = objInst.OBISCode;
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            str = objInst.MethodID.ToString("X2");
            newChild = document.CreateElement("MethodId");
            attribute = document.CreateAttribute("Value");
            attribute.Value = str;
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            newChild = document.CreateElement("NullData");
            node2.AppendChild(newChild);
            return document.InnerXml;
        }

        /// <summary>
        /// Builds into the caller's xmlDoc instead of a new document, because AppendChild only
        /// accepts a dataNode created by that same document and throws ArgumentException for a node
        /// from another XmlDocument. xmlDoc must not yet have a root element, since a document
        /// holds only one and appending ActionRequest as a second root throws
        /// InvalidOperationException. The returned string is the whole of xmlDoc.InnerXml.
        /// </summary>
        internal static string BuildActionRequestNormal(byte iIAP, ObjectInstance ObjInst, XmlDocument xmlDoc, XmlNode dataNode)
        {
            ObjectInstance objInst = ObjInst;
            XmlElement newChild = xmlDoc.CreateElement("ActionRequest");
            XmlNode node = xmlDoc.AppendChild(newChild);
            newChild = xmlDoc.CreateElement("ActionRequestNormal");
            XmlNode node2 = node.AppendChild(newChild);
            newChild = xmlDoc.CreateElement("InvokeIdAndPriority");
            XmlAttribute attribute = xmlDoc.CreateAttribute("Value");
            attribute.Value = iIAP.ToString("X2");
            newChild.SetAttributeNode(attribute);
            node2.AppendChild(newChild);
            newChild = xmlDoc.CreateElement("MethodDescriptor");
            XmlNode node3 = node2.AppendChild(newChild);
            string str = objInst.CLSID.ToString("X4");
            newChild = xmlDoc.CreateElement("ClassId");
            attribute = xmlDoc.CreateAttribute("Value");
            attribute.Value = str;
            newChild.SetAttributeNode(attribute);
            node3.AppendChild(newChild);
            newChild = xmlDoc.CreateElement("InstanceId");
            attribute = xmlDoc.CreateAttribute("Value");
            attribute.Value = objInst.OBISCode;
            newChild.SetAttributeNode(attribute);
            node3.AppendChild(newChild);
            str = objInst.MethodID.ToString("X2");
            newChild = xmlDoc.CreateElement("MethodId");
            attribute = xmlDoc.CreateAttribute("Value");
            attribute.Value = str;
            newChild.SetAttributeNode(attribute);
            node3.AppendChild(newChild);
            newChild = xmlDoc.CreateElement("MethodInvocationParameters");
            XmlNode node4 = node2.AppendChild(newChild);
            // If dataNode already sits elsewhere in xmlDoc's tree, AppendChild first removes it
            // from there and then places it under MethodInvocationParameters.
            node4.AppendChild(dataNode);
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Builds the first block of a block-wise action: MethodDescriptor and PBlock are created
        /// empty, then found again by position and filled. LastBlock is fixed at "00", so a block
        /// built here is never flagged as final. blockNumber is written as eight hex digits, e.g. 1
        /// gives "00000001", and rawData is stored in RawData unchanged.
        /// </summary>
        internal static string BuildActionRequestWithFirstPBlock(byte iIAP, ObjectInstance ObjInst, string rawData, uint blockNumber)
        {
            ObjectInstance objInst = ObjInst;
            XmlDocument document = new XmlDocument();
            XmlElement newChild = document.CreateElement("ActionRequest");
            XmlNode node = document.AppendChild(newChild);
            newChild = document.CreateElement("ActionRequestWithFirstPBlock");
            node = node.AppendChild(newChild);
            newChild = document.CreateElement("InvokeIdAndPriority");
            XmlAttribute attribute = document.CreateAttribute("Value");
            attribute.Value = iIAP.ToString("X2");
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            newChild = document.CreateElement("MethodDescriptor");
            node.AppendChild(newChild);
            newChild = document.CreateElement("PBlock");
            node.AppendChild(newChild);
            // The index path runs through root ActionRequest and its child
            // ActionRequestWithFirstPBlock to child 1. Child 1 is MethodDescriptor only because
            // InvokeIdAndPriority was appended before it, so reordering the appends above would
            // make these lookups fill the wrong element.
            node = document.ChildNodes[0].ChildNodes[0].ChildNodes[1];
            newChild = document.CreateElement("ClassId");
            attribute = document.CreateAttribute("Value");
            attribute.Value = objInst.CLSID.ToString("X4");
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            newChild = document.CreateElement("InstanceId");
            attribute = document.CreateAttribute("Value");
            attribute.Value = objInst.OBISCode;
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            newChild = document.CreateElement("MethodId");
            attribute = document.CreateAttribute("Value");
            attribute.Value = objInst.MethodID.ToString("X2");
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            // Child 2 is PBlock, the third element appended under ActionRequestWithFirstPBlock.
            node = document.ChildNodes[0].ChildNodes[0].ChildNodes[2];
            newChild = document.CreateElement("LastBlock");
            attribute = document.CreateAttribute("Value");
            attribute.Value = "00";
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            newChild = document.CreateElement("BlockNumber");
            attribute = document.CreateAttribute("Value");
            attribute.Value = blockNumber.ToString("X8");
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            newChild = document.CreateElement("RawData");
            attribute = document.CreateAttribute("Value");
            attribute.Value = rawData;
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            return document.InnerXml;
        }

        /// <summary>
        /// Builds a follow-on block of an action. Unlike the first block it carries no
        /// MethodDescriptor, only InvokeIdAndPriority and a PBlock whose LastBlock is "01" when
        /// isLastBlock is true and "00" otherwise.
        /// </summary>
        internal static string BuildActionRequestWidthPBlock(byte iIAP, ObjectInstance ObjInst, bool isLastBlock, string rawData, uint blockNumber)
        {
            ObjectInstance objInst = ObjInst;
            XmlDocument document = new XmlDocument();
            XmlElement newChild = document.CreateElement("ActionRequest");
            XmlNode node = document.AppendChild(newChild);
            newChild = document.CreateElement("ActionRequestWithPBlock");
            node = node.AppendChild(newChild);
            newChild = document.CreateElement("InvokeIdAndPriority");
            XmlAttribute attribute = document.CreateAttribute("Value");
            attribute.Value = iIAP.ToString("X2");
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            newChild = document.CreateElement("PBlock");
            node = node.AppendChild(newChild);
            newChild = document.CreateElement("LastBlock");
            attribute = document.CreateAttribute("Value");
            attribute.Value = isLastBlock ? "01" : "00";
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            newChild = document.CreateElement("BlockNumber");
            attribute = document.CreateAttribute("Value");
            attribute.Value = blockNumber.ToString("X8");
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            newChild = document.CreateElement("RawData");
            attribute = document.CreateAttribute("Value");
            attribute.Value = rawData;
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            return document.InnerXml;
        }

        /// <summary>
        /// Builds ActionRequestForNextPBlock with only InvokeIdAndPriority and BlockNumber. For
        /// example, blockNumber 0x1A is written as "0000001A".
        /// </summary>
        internal static string BuildActionRequestWithNextPBlock(byte iIAP, string rawData, uint blockNumber)
        {
            XmlDocument document = new XmlDocument();
            XmlElement newChild = document.CreateElement("ActionRequest");
            XmlNode node = document.AppendChild(newChild);
            newChild = document.CreateElement("ActionRequestForNextPBlock");
            node = node.AppendChild(newChild);
            newChild = document.CreateElement("InvokeIdAndPriority");
            XmlAttribute attribute = document.CreateAttribute("Value");
            attribute.Value = iIAP.ToString("X2");
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            newChild = document.CreateElement("BlockNumber");
            attribute = document.CreateAttribute("Value");
            attribute.Value = blockNumber.ToString("X8");
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            return document.InnerXml;
        }

        /// <summary>
        /// Pairs each child of GetResponseNormal/Result with the ObjectInstance at the same
        /// position, decodes it with GetObData and stores it under "Data1", "Data2" and so on.
        /// InvokeIdAndPriority is always added, as an empty string when that element is absent. A
        /// null ObjInstList or an absent Result yields a table holding only InvokeIdAndPriority.
        /// ObjInstList needs at least as many entries as Result has children, otherwise indexing
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        private static Hashtable ParseGetNormalResponse(XmlDocument XmlDoc, List<ObjectInstance> ObjInstList)
        {
            Hashtable hashtable = new Hashtable();
            XmlNode node = XmlDoc.SelectSingleNode("GetResponse/GetResponseNormal/InvokeIdAndPriority");
            string str = "";
            if (node != null)
            {
                // The element is expected to carry a Value attribute; without one the indexer
                // yields null and reading .Value throws NullReferenceException.
                str = node.Attributes["Value"].Value;
            }
            hashtable.Add("InvokeIdAndPriority", str);
            node = XmlDoc.SelectSingleNode("GetResponse/GetResponseNormal/Result");
            if ((node != null) && (ObjInstList != null))
            {
                int itemNumber = 0;
                foreach (XmlNode node2 in node.ChildNodes)
                {
                    itemNumber++;
                    string key = "Data" + itemNumber.ToString();
                    // itemNumber is already incremented here, so itemNumber - 1 is the zero-based
                    // index into the list.
                    ObjectInstance inst = ObjInstList[itemNumber - 1];
                    object data = GetObData(node2, inst);
                    hashtable.Add(key, data);
                }
            }
            return hashtable;
        }

        /// <summary>
        /// Variant without instances that returns raw strings and reads only the first child of
        /// Result. A DataAccessError stores its Value under "DataAccessError". A Data element
        /// stores its first child under "Data1": the child's Value attribute for simple types, or
        /// the child's full OuterXml for Array and Structure. Any other first child, an empty
        /// Result, or a simple type without Value leaves only InvokeIdAndPriority in the table.
        /// </summary>
        private static Hashtable ParseGetNormalResponse(XmlDocument XmlDoc)
        {
            Hashtable hashtable = new Hashtable();
            XmlNode node = XmlDoc.SelectSingleNode("GetResponse/GetResponseNormal/InvokeIdAndPriority");
            string str = "";
            if (node != null)
            {
                str = node.Attributes["Value"].Value;
            }
            hashtable.Add("InvokeIdAndPriority", str);
            node = XmlDoc.SelectSingleNode("GetResponse/GetResponseNormal/Result");
            if (node != null)
            {
                XmlNode firstChild = node.FirstChild;
                if (firstChild == null)
                {
                    return hashtable;
                }
                string str2;
                string str4;
                if (firstChild.Name == "DataAccessError")
                {
                    str2 = "DataAccessError";
                    str4 = firstChild.Attributes["Value"].Value;
                    hashtable.Add(str2, str4);
                    return hashtable;
                }
                if (firstChild.Name == "Data")
                {
                    // Data is expected to have a child element; an empty Data makes firstChild
                    // null and the Name checks below throw.
                    firstChild = firstChild.FirstChild;
                    str2 = "Data1";
                    if ((firstChild.Name != "Array") && (firstChild.Name != "Structure"))
                    {
                        if (firstChild.Attributes["Value"] != null)
                        {
                            str4 = firstChild.Attributes["Value"].Value;
                            hashtable.Add(str2, str4);
                        }
                        return hashtable;
                    }
                    // OuterXml keeps the Array or Structure tag itself, so the stored string can
                    // be loaded again as a document with that element as its root.
                    hashtable.Add(str2, firstChild.OuterXml);
                }
            }
            return hashtable;
        }

        /// <summary>
        /// Returns the first child of Result, for example Data or DataAccessError, still attached
        /// to xmlDoc. Returns null when Result is absent or has no children.
        /// </summary>
        private static XmlNode ParseGetNormalResponseXml(XmlDocument xmlDoc)
        {
            XmlNode node = xmlDoc.SelectSingleNode("GetResponse/GetResponseNormal/Result");
            if (node != null)
            {
                return node.FirstChild;
            }
            return null;
        }

        /// <summary>
        /// Returns null, discarding the InvokeIdAndPriority already collected, when Result is
        /// absent, when Result's Value is anything other than "Success", or when ReturnParameters
        /// is absent. On success the ReturnParameters element itself, not its child, is passed to
        /// GetObData together with ObjInstList[0] and stored as "Data1". Only the first instance is
        /// used, so the list must be non-empty.
        /// </summary>
        internal static Hashtable ParseActionNormalResponse(XmlDocument xmlDoc, List<ObjectInstance> ObjInstList)
        {
            Hashtable hashtable = new Hashtable();
            XmlNode node = xmlDoc.SelectSingleNode("ActionResponse/ActionResponseNormal/InvokeIdAndPriority");
            string str = "";
            if (node != null)
            {
                str = node.Attributes["Value"].Value;
            }
            hashtable.Add("InvokeIdAndPriority", str);
            node = xmlDoc.SelectSingleNode("ActionResponse/ActionResponseNormal/Result");
            if (node == null)
            {
                return null;
            }
            // The comparison is exact and case-sensitive, so a Value of "success" counts as a
            // failure and yields null.
            if (node.Attributes["Value"].Value != "Success")
            {
                return null;
            }
            node = xmlDoc.SelectSingleNode("ActionResponse/ActionResponseNormal/ReturnParameters");
            if (node == null)
            {
                return null;
            }
            string key = "Data1";
            ObjectInstance inst = ObjInstList[0];
            object data = GetObData(node, inst);
            hashtable.Add(key, data); 
            return hashtable;
        }

        /// <summary>
        /// Builds one GetRequestWithList covering every instance, in list order. Each instance
        /// becomes an _AttributeDescriptorWithSelection wrapping an AttributeDescriptor of ClassId,
        /// InstanceId and AttributeId, with no selective-access element. ParseGetListResponse pairs
        /// response items with its list by position, so the same list in the same order should be
        /// passed there.
        /// </summary>
        internal static string BuildGetRequestList(byte iIAP, List<ObjectInstance> ObjInstList)
        {
            XmlDocument document = new XmlDocument();
            XmlElement newChild = document.CreateElement("GetRequest");
            XmlNode node = document.AppendChild(newChild);
            newChild = document.CreateElement("GetRequestWithList");
            node = node.AppendChild(newChild);
            newChild = document.CreateElement("InvokeIdAndPriority");
            XmlAttribute attribute = document.CreateAttribute("Value");
            attribute.Value = iIAP.ToString("X2");
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            // Qty is the count written as four hex digits, e.g. 3 instances give "0003". In an
            // unchecked context the ushort cast keeps only the low 16 bits, so 65536 instances
            // would be written as "0000".
            ushort qty = (ushort) ObjInstList.Count;
            newChild = document.CreateElement("AttributeDescriptorList");
            attribute = document.CreateAttribute("Qty");
            attribute.Value = qty.ToString("X4");
            newChild.SetAttributeNode(attribute);
            node = node.AppendChild(newChild);
            foreach (ObjectInstance instance in ObjInstList)
            {
                newChild = document.CreateElement("_AttributeDescriptorWithSelection");
                XmlNode node2 = node.AppendChild(newChild);
                newChild = document.CreateElement("AttributeDescriptor");
                XmlNode node3 = node2.AppendChild(newChild);
                newChild = document.CreateElement("ClassId");
                attribute = document.CreateAttribute("Value");
                attribute.Value = instance.CLSID.ToString("X4");
                newChild.SetAttributeNode(attribute);
                node3.AppendChild(newChild);
                newChild = document.CreateElement("InstanceId");
                attribute = document.CreateAttribute("Value");
                attribute.Value = instance.OBISCode;
                newChild.SetAttributeNode(attribute);
                node3.AppendChild(newChild);
                newChild = document.CreateElement("AttributeId");
                attribute = document.CreateAttribute("Value");
                attribute.Value = instance.AttrID.ToString("X2");
                newChild.SetAttributeNode(attribute);
                node3.AppendChild(newChild);
            }
            return document.InnerXml;
        }

        /// <summary>
        /// Uses the same positional pairing as the list-based ParseGetNormalResponse, but reads
        /// from GetResponseWithList. The third child becomes "Data3", decoded with ObjInstList[2].
        /// ObjInstList is not tested for null here, so a null list throws as soon as Result has a
        /// child.
        /// </summary>
        private static Hashtable ParseGetListResponse(XmlDocument XmlDoc, List<ObjectInstance> ObjInstList)
        {
            Hashtable hashtable = new Hashtable();
            XmlNode node = XmlDoc.SelectSingleNode("GetResponse/GetResponseWithList/InvokeIdAndPriority");
            string str = "";
            if (node != null)
            {
                str = node.Attributes["Value"].Value;
            }
            hashtable.Add("InvokeIdAndPriority", str);
            node = XmlDoc.SelectSingleNode("GetResponse/GetResponseWithList/Result");
            if (node != null)
            {
                int itemNumber = 0;
                foreach (XmlNode node2 in node.ChildNodes)
                {
                    itemNumber++;
                    string key = "Data" + itemNumber.ToString();
                    ObjectInstance inst = ObjInstList[itemNumber - 1];
                    object data = GetObData(node2, inst);
                    hashtable.Add(key, data);
                }
            }
            return hashtable;
        }

        /// <summary>
        /// Classifies a parsed response by the name of its root element. GetResponse and
        /// SetResponse are resolved further by their first child, while ActionResponse maps
        /// straight to ActionResponseNormal whatever its child is. Names are matched
        /// case-sensitively, and any other root gives NoDefine. GC.Collect forces a full collection
        /// on every call. xmlDoc must have a root element, since a null DocumentElement throws on
        /// .Name.
        /// </summary>
        internal static XmlType GetXmlType(XmlDocument xmlDoc)
        {
            GC.Collect();
            XmlNode documentElement = xmlDoc.DocumentElement;
            switch (documentElement.Name)
            {
                case "GetResponse":
                    return GetResponseXmlType(documentElement);

                case "AssociationResponse":
                    return XmlType.AssociationResponse;

                case "SetResponse":
                    return GetResponseXmlType(documentElement);

                case "Data":
                    return XmlType.JustData;

                case "ConfirmedServiceError":
                    return XmlType.ConfirmedServiceError;

                case "ActionResponse":
                    return XmlType.ActionResponseNormal;

                case "GeneralBlockTransfer":
                    return XmlType.GeneralBlockTransfer;
            }
            return XmlType.NoDefine;
        }

        /// <summary>
        /// Looks only at the first child node, so a comment node placed ahead of the element gives
        /// NoDefine, and xmlNd must have at least one child. The match is exact, so
        /// "GetResponsewithDataBlock" must keep its lowercase "with" to be recognised.
        /// </summary>
        private static XmlType GetResponseXmlType(XmlNode xmlNd)
        {
            XmlNode firstChild = xmlNd.FirstChild;
            switch (firstChild.Name)
            {
                case "GetResponseNormal":
                    return XmlType.GetResponseNormal;

                case "GetResponsewithDataBlock":
                    return XmlType.GetResponsewithDataBlock;

                case "GetResponseWithList":
                    return XmlType.GetResponseWithList;

                case "SetResponseNormal":
                    return XmlType.SetResponseNormal;

                case "ActionResponseNormal":
                    return XmlType.ActionResponseNormal;

                case "GeneralBlockTransfer":
                    return XmlType.GeneralBlockTransfer;
            }
            return XmlType.NoDefine;
        }

        /// <summary>
        /// Loads a response from the file cosemname, read as ASCII, logs it formatted, then decodes
        /// the root element with the first ObjectInstance into Data under "Data1". Setting
        /// XmlResolver to null stops the load from fetching external DTDs or entities. A missing
        /// file throws FileNotFoundException from the StreamReader. The method always returns
        /// false.
        /// </summary>
        internal static bool ParseJustData(List<ObjectInstance> ObjInstList, ref Hashtable Data, string cosemname = "CosemXml.Xml")
        {
            GC.Collect();
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            using (StreamReader reader = new StreamReader(cosemname, Encoding.ASCII))
            {
                document.Load(reader);
                reader.Close();
            }
            GC.Collect();
            UsefulFunction.SaveLog(string.Format("ParseXML.ParseJustData: {0}", UsefulFunction.ShowFormatXml(document.InnerXml)), "", true);
            Data = ParseJustData(document, ObjInstList);
            document = null;
            GC.Collect();
            return false;
        }

        /// <summary>
        /// Works like the file overload, except that the XML text comes from the xml argument and
        /// is parsed with LoadXml.
        /// </summary>
        internal static bool ParseJustDataFromXml(List<ObjectInstance> ObjInstList, ref Hashtable Data, string xml)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(xml);
            UsefulFunction.SaveLog(string.Format("ParseXML.ParseJustData: {0}", UsefulFunction.ShowFormatXml(document.InnerXml)), "", true);
            Data = ParseJustData(document, ObjInstList);
            document = null;
            GC.Collect();
            return false;
        }

        /// <summary>
        /// Instance-free file reader that only handles a root Data element. It adds the first
        /// child's Value under "Data1", or the child's OuterXml for Array and Structure. Data must
        /// already be a Hashtable, because entries are added rather than the table replaced, and a
        /// second call with the same table throws ArgumentException on the duplicate "Data1" key.
        /// Any other root leaves Data unchanged, and the method always returns false.
        /// </summary>
        internal static bool ParseJustData(ref Hashtable Data, string cosemname = "CosemXml.Xml")
        {
            GC.Collect();
            Trace.Write("Enter-" + DateTime.Now.ToString());
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            using (StreamReader reader = new StreamReader(cosemname, Encoding.ASCII))
            {
                document.Load(reader);
                reader.Close();
            }
            GC.Collect();
            GC.GetTotalMemory(false);
            Trace.Write("Leave-" + DateTime.Now.ToString());
            XmlNode documentElement = document.DocumentElement;
            if (documentElement.Name == "Data")
            {
                documentElement = documentElement.FirstChild;
                string str;
                if ((documentElement.Name == "Array") || (documentElement.Name == "Structure"))
                {
                    Data.Add("Data1", documentElement.OuterXml);
                }
                else if (documentElement.Attributes["Value"] != null)
                {
                    str = documentElement.Attributes["Value"].Value;
                    Data.Add("Data1", str);
                }
            }
            document = null;
            GC.Collect();
            return false;
        }

        /// <summary>
        /// Main dispatcher: parses xmlText, classifies it with GetXmlType and passes it to the
        /// matching parser, whose table replaces Data. Returns true when a data-block response says
        /// more blocks follow, or when an unrecognised type is tolerated by configuration, and
        /// false in the other handled cases. xmlText is cleared through ref once parsed. Data is
        /// reset to null first, so a ConfirmedServiceError, or a parser returning null, leaves the
        /// caller with null Data.
        /// </summary>
        internal static bool ParseXmlToData(ref string xmlText, List<ObjectInstance> ObjInstList, ref Hashtable Data)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(xmlText);
            // The original text is kept here for the exception message below, because xmlText
            // itself is nulled.
            string message = xmlText;
            xmlText = null;
            Data = null;
            GC.Collect();
            XmlType xmlType = GetXmlType(document);
            if (xmlType == XmlType.AssociationResponse)
            {
                Data = ParseAssociationResponse(document);
                return false;
            }
            if (xmlType == XmlType.GetResponseNormal)
            {
                Data = ParseGetNormalResponse(document, ObjInstList);
                return false;
            }
            if (xmlType == XmlType.GetResponseWithList)
            {
                Data = ParseGetListResponse(document, ObjInstList);
                return false;
            }
            if (xmlType == XmlType.GetResponsewithDataBlock)
            {
                bool isLastBlock;
                Data = ParseBlockData(document, out isLastBlock);
                // The result is inverted to mean "more blocks follow".
                return !isLastBlock;
            }
            if (xmlType == XmlType.JustData)
            {
                Data = ParseJustData(document, ObjInstList);
                return false;
            }
            if (xmlType == XmlType.ActionResponseNormal)
            {
                Data = ParseActionNormalResponse(document, ObjInstList);
                return false;
            }
            // The error details in the document are not read; only the fixed text
            // "ConfirmedServiceError" is stored in ClassDLMS.resMessage.
            if (xmlType == XmlType.ConfirmedServiceError)
            {
                ClassDLMS.resMessage = "ConfirmedServiceError";
                return false;
            }
            // Unknown types throw unless config.ini in the application base directory sets
            // IsNotCheckRespond in section Other to true; an absent key counts as false. When the
            // type is tolerated, true is returned and Data stays null.
            Inifile ini = new Inifile(AppDomain.CurrentDomain.BaseDirectory + "config.ini");
            if (!ini.ReadBool("Other", "IsNotCheckRespond", false))
            {
                throw new Exception("No Xml Response Type Define!" + message);
            }
            return true;
        }

        /// <summary>
        /// Narrower dispatcher for Get responses decoded without instances. It accepts
        /// GetResponseNormal, data-block responses and ConfirmedServiceError, and throws for every
        /// other type with no configuration escape. As above, true means another block follows.
        /// </summary>
        internal static bool ParseXmlToData(ref string xmlText, ref Hashtable Data)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(xmlText);
            xmlText = null;
            Data = null;
            GC.Collect();
            XmlType xmlType = GetXmlType(document);
            if (xmlType == XmlType.GetResponseNormal)
            {
                Data = ParseGetNormalResponse(document);
                return false;
            }
            if (xmlType == XmlType.GetResponsewithDataBlock)
            {
                bool isLastBlock;
                Data = ParseBlockData(document, out isLastBlock);
                return !isLastBlock;
            }
            if (xmlType == XmlType.ConfirmedServiceError)
            {
                ClassDLMS.resMessage = "ConfirmedServiceError";
                return false;
            }
            throw new Exception("Xml Response Type Unmatch!");
        }

        /// <summary>
        /// Returns the raw first child of Result for a normal Get response instead of decoding it.
        /// Data-block and ConfirmedServiceError responses yield a null dataXml, and here
        /// ConfirmedServiceError does not set ClassDLMS.resMessage. Other types throw, and every
        /// path that returns gives false.
        /// </summary>
        internal static bool ParseXmlGetData(string xmlText, out XmlNode dataXml)
        {
            dataXml = null;
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(xmlText);
            // xmlText is passed by value, so assigning null clears only the local parameter and
            // not the caller's string.
            xmlText = null;
            XmlType xmlType = GetXmlType(document);
            if (xmlType == XmlType.GetResponseNormal)
            {
                XmlNode node = ParseGetNormalResponseXml(document);
                if (node != null)
                {
                    dataXml = node;
                }
                else
                {
                    dataXml = null;
                }
                return false;
            }
            if (xmlType == XmlType.GetResponsewithDataBlock)
            {
                dataXml = null;
                return false;
            }
            if (xmlType == XmlType.ConfirmedServiceError)
            {
                dataXml = null;
                return false;
            }
            throw new Exception("Xml Response Type Unmatch!");
        }

        /// <summary>
        /// Requests the next block of a Get. BlockNumber is an int, so 5 becomes "00000005" and a
        /// negative value prints its two's-complement form, e.g. -1 becomes "FFFFFFFF".
        /// </summary>
        internal static string BuildGetNextBlockRequest(byte iIAP, int BlockNumber)
        {
            XmlDocument document = new XmlDocument();
            XmlElement newChild = document.CreateElement("GetRequest");
            XmlNode node = document.AppendChild(newChild);
            newChild = document.CreateElement("GetRequestForNextDataBlock");
            node = node.AppendChild(newChild);
            newChild = document.CreateElement("InvokeIdAndPriority");
            XmlAttribute attribute = document.CreateAttribute("Value");
            attribute.Value = iIAP.ToString("X2");
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            newChild = document.CreateElement("BlockNumber");
            attribute = document.CreateAttribute("Value");
            attribute.Value = BlockNumber.ToString("X8");
            newChild.SetAttributeNode(attribute);
            node.AppendChild(newChild);
            return document.InnerXml;
        }

        /// <summary>
        /// Reads Result/LastBlock, Result/BlockNumber and Result/Result/RawData under
        /// GetResponsewithDataBlock, and returns "BlockNumber" and "RawData" as the hex strings
        /// found. If any of the three is absent it returns null. IsLastOne starts true, so a null
        /// return also reports the transfer as finished and ParseXmlToData then returns false
        /// rather than asking for another block.
        /// </summary>
        private static Hashtable ParseBlockData(XmlDocument XmlDoc, out bool IsLastOne)
        {
            IsLastOne = true;
            XmlNode node = XmlDoc.SelectSingleNode("GetResponse/GetResponsewithDataBlock/Result");
            if (node != null)
            {
                Hashtable hashtable = new Hashtable();
                XmlNode node2 = node.SelectSingleNode("LastBlock");
                if (node2 != null)
                {
                    // Only "00" means more blocks follow; "01" or any other value marks this as
                    // the last block.
                    IsLastOne = node2.Attributes["Value"].Value != "00";
                }
                else
                {
                    return null;
                }
                node2 = node.SelectSingleNode("BlockNumber");
                if (node2 != null)
                {
                    hashtable.Add("BlockNumber", node2.Attributes["Value"].Value);
                }
                else
                {
                    return null;
                }
                // The raw bytes sit in a second Result element nested inside the outer Result.
                node2 = node.SelectSingleNode("Result");
                if (node2 != null)
                {
                    XmlNode node3 = node2.SelectSingleNode("RawData");
                    if (node3 != null)
                    {
                        hashtable.Add("RawData", node3.Attributes["Value"].Value);
                    }
                    else
                    {
                        return null;
                    }
                }
                else
                {
                    return null;
                }
                return hashtable;
            }
            return null;
        }

        /// <summary>
        /// Decodes the document's root element with the first ObjectInstance and stores the result
        /// as "Data1". IsDcuXmlToProfileBuffer is set to false after every decode, whatever
        /// GetObData returned. ObjInstList must be non-empty.
        /// </summary>
        private static Hashtable ParseJustData(XmlDocument XmlDoc, List<ObjectInstance> ObjInstList)
        {
            Hashtable hashtable = new Hashtable();
            object data = GetObData(XmlDoc.DocumentElement, ObjInstList[0]);
            IsDcuXmlToProfileBuffer = false;
            hashtable.Add("Data1", data);
            return hashtable;
        }

        /// <summary>
        /// Builds a SetRequestNormal into the caller's xmlDoc under the same ownership and
        /// single-root rules as BuildActionRequestNormal. The descriptor carries AttrID as two hex
        /// digits instead of a method id, and dataNode is placed under a Value element.
        /// </summary>
        internal static string BuildSetRequestNormal(byte iIAP, ObjectInstance ObjInst, XmlDocument xmlDoc, XmlNode dataNode)
        {
            ObjectInstance objInst = ObjInst;
            XmlElement newChild = xmlDoc.CreateElement("SetRequest");
            XmlNode node = xmlDoc.AppendChild(newChild);
            newChild = xmlDoc.CreateElement("SetRequestNormal");
            XmlNode node2 = node.AppendChild(newChild);
            newChild = xmlDoc.CreateElement("InvokeIdAndPriority");
            XmlAttribute attribute = xmlDoc.CreateAttribute("Value");
            attribute.Value = iIAP.ToString("X2");
            newChild.SetAttributeNode(attribute);
            node2.AppendChild(newChild);
            newChild = xmlDoc.CreateElement("AttributeDescriptor");
            XmlNode node3 = node2.AppendChild(newChild);
            string str = objInst.CLSID.ToString("X4");
            newChild = xmlDoc.CreateElement("ClassId");
            attribute = xmlDoc.CreateAttribute("Value");
            attribute.Value = str;
            newChild.SetAttributeNode(attribute);
            node3.AppendChild(newChild);
            newChild = xmlDoc.CreateElement("InstanceId");
            attribute = xmlDoc.CreateAttribute("Value");
            attribute.Value = objInst.OBISCode;
            newChild.SetAttributeNode(attribute);
            node3.AppendChild(newChild);
            str = objInst.AttrID.ToString("X2");
            newChild = xmlDoc.CreateElement("AttributeId");
            attribute = xmlDoc.CreateAttribute("Value");
            attribute.Value = str;
            newChild.SetAttributeNode(attribute);
            node3.AppendChild(newChild);
            newChild = xmlDoc.CreateElement("Value");
            XmlNode node4 = node2.AppendChild(newChild);
            node4.AppendChild(dataNode);
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Reports the value type of a normal Get response by parsing the element name under
        /// Result/Data as a RegisterType member, ignoring case. Any other response type, an absent
        /// or empty Data, or a name that matches no member gives RegisterType.Undefined. The catch
        /// turns the exception from Enum.Parse into that default.
        /// </summary>
        internal static RegisterType ParseXmlToValueType(XmlDocument xmlDoc, ObjectInstance ObjInst)
        {
            if (GetXmlType(xmlDoc) != XmlType.GetResponseNormal)
            {
                return RegisterType.Undefined;
            }
            XmlNode node = xmlDoc.SelectSingleNode("GetResponse/GetResponseNormal/Result/Data");
            RegisterType type;
            if (node != null)
            {
                node = node.FirstChild;
                if (node != null)
                {
                    try
                    {
                        type = (RegisterType)Enum.Parse(typeof(RegisterType), node.Name, true);
                    }
                    catch
                    {
                        type = RegisterType.Undefined;
                    }
                }
                else
                {
                    return RegisterType.Undefined;
                }
            }
            else
            {
                return RegisterType.Undefined;
            }
            return type;
        }

        /// <summary>
        /// Returns true only when a Result's Value is exactly "Success". A SetResponseNormal is
        /// read directly. Any other document falls back to
        /// SetResponse/SetResponseForLastDataBlock/Result, and if that is absent the method returns
        /// false without setting ClassDLMS.resMessage. A non-success value is copied into
        /// ClassDLMS.resMessage.
        /// </summary>
        internal static bool ParseSetResponse(string xmlText)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(xmlText);
            if (GetXmlType(document) != XmlType.SetResponseNormal)
            {
                XmlNode node2 = document.SelectSingleNode("SetResponse/SetResponseForLastDataBlock/Result");
                if (node2 == null)
                {
                    return false;
                }
                if (node2.Attributes["Value"].Value == "Success")
                {
                    return true;
                }
                ClassDLMS.resMessage = node2.Attributes["Value"].Value;
                return false;
            }
            // Result is assumed present here, because the document was classified as
            // SetResponseNormal.
            XmlNode node = document.SelectSingleNode("SetResponse/SetResponseNormal/Result");
            if (node.Attributes["Value"].Value == "Success")
            {
                return true;
            }
            ClassDLMS.resMessage = node.Attributes["Value"].Value;
            return false;
        }

        /// <summary>
        /// Reads a root Array whose items each hold at least two child elements. The first child's
        /// Value is converted by UsefulFunction.OctetStringToString into Name; the second's Value
        /// is parsed as a hex byte into ConnType, so "0A" gives 10. Elements are appended to elems
        /// in document order. Returns true when Array has at least one item, false when Array is
        /// absent or empty, and parsing exceptions propagate to the caller.
        /// </summary>
        internal static bool ParseDcuSelectData(string xmlText, List<Discover_Element> elems)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(xmlText);
            try
            {
                XmlNode node = document.SelectSingleNode("Array");
                if ((node != null) && (node.ChildNodes.Count > 0))
                {
                    foreach (XmlNode node2 in node.ChildNodes)
                    {
                        Discover_Element element = new Discover_Element();
                        element.Name = node2.ChildNodes[0].Attributes["Value"].Value;
                        element.Name = UsefulFunction.OctetStringToString(element.Name);
                        // Convert.ToByte with base 0x10 throws OverflowException for values above
                        // "FF" and FormatException for text that is not hex.
                        element.ConnType = Convert.ToByte(node2.ChildNodes[1].Attributes["Value"].Value, 0x10);
                        elems.Add(element);
                    }
                    return true;
                }
            }
            catch (SystemException ex)
            {
                throw ex;
            }
            return false;
        }

        /// <summary>
        /// Accepts only ActionResponseNormal documents; any other type returns false without
        /// touching ClassDLMS.resMessage. A Result of "Success" returns true. Any other Value,
        /// "TemporaryFailure" included, is stored in ClassDLMS.resMessage and the method returns
        /// false.
        /// </summary>
        internal static bool ParseActionResponseNoData(string xmlText)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.LoadXml(xmlText);
            if (GetXmlType(document) != XmlType.ActionResponseNormal)
            {
                return false;
            }
            XmlNode node = document.SelectSingleNode("ActionResponse/ActionResponseNormal/Result");
            if (node.Attributes["Value"].Value == "Success")
            {
                return true;
            }
            if (node.Attributes["Value"].Value == "TemporaryFailure")
            {
                ClassDLMS.resMessage = "TemporaryFailure";
                return false;
            }
            ClassDLMS.resMessage = node.Attributes["Value"].Value;
            return false;
        }
    }
}
