/*
 * Reads and writes one attribute of a COSEM object on a device, or invokes one of its methods,
 * through a shared ClassDLMS connection. Each request is built as XML that names the class ID, the
 * OBIS instance and an attribute or method ID. It is sent with ClDLMS.ProtocolManager.SendRecvXml,
 * and ParseXML helpers check the XML reply. Reads go through GetRequestEx, which accepts either a
 * plain GetResponseNormal or a block-transfer reply; for the latter it fetches the remaining
 * blocks and decodes the joined raw data with the native CosemAPI converter. Writes and actions
 * pass typed values to BuildXmlTextFromObjectType overloads, which wrap the value element in a Set
 * or Action request. Failures return false, and some paths also leave a text in the static
 * ClassDLMS.resMessage.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Runtime.InteropServices;

namespace Melsazo.DLMS
{
	public abstract partial class ClassBase : ICloneable
	{
		/// <summary>
		/// The COSEM interface class ID.
		/// </summary>
        protected ushort classId;
        /// <summary>
        /// Connection context, set only by the ClassDLMS constructor. Its CommunicationParam
        /// chooses the invoke-id byte and its ProtocolManager carries every exchange, so an
        /// instance made with the parameterless constructor cannot send requests.
        /// </summary>
        private ClassDLMS clDLMS;
        /// <summary>
        /// Copied unchanged into InstanceId and ObjectInstance.OBISCode, so it must already be in
        /// the text form the XML builders and the device expect.
        /// </summary>
        private string obISCode;
        /// <summary>
        /// Addresses the attribute in Get and Set requests and is written as two hex digits in the
        /// get request. A value of 0 makes GetTypeFromTerminal give up before sending anything.
        /// </summary>
        private byte attributeID;
        private string logicalName;
        /// <summary>
        /// Read only by the Action branches of the builders; the Set branches use attributeID
        /// instead. MethodNoData takes its method ID as a parameter and does not use this field.
        /// </summary>
        private byte methodid;

        /// <summary>
        /// Subclasses can read the context but not replace it, because there is no setter and the
        /// field is private.
        /// </summary>
        protected ClassDLMS ClDLMS {
            get { return clDLMS; }
        }

        public byte AttributeID {
            get { return attributeID; }
            set { attributeID = value; }
        }

        public string OBISCode
        {
            get { return obISCode; }
            set { obISCode = value; }
        }

        public string LogicalName
        {
            get { return logicalName; }
            set { logicalName = value; }
        }

        public byte MethodID
        {
            get { return methodid; }
            set { methodid = value; }
        }

        public ushort ClassID
        {
            get { return classId; }
            set { classId = value; }
        }

        /// <summary>
        /// classId starts at 0, and every request carries that value until ClassID is set.
        /// </summary>
        internal ClassBase(ClassDLMS DLMS)
        {
            clDLMS = DLMS;
            classId =0;
        }

        /// <summary>
        /// Leaves clDLMS null, so any method that reaches clDLMS or ClDLMS would fail on such an
        /// instance.
        /// </summary>
        internal ClassBase()
        { }

		#region Abstract method
        
        /// <summary>
        /// Each subclass supplies its own read of its attribute, returning false on failure in line
        /// with the helpers below.
        /// </summary>
        public abstract bool GetRequest();

        /// <summary>
        /// Each subclass supplies its own write, usually by calling one of the protected Set
        /// helpers with its own value type.
        /// </summary>
        public abstract bool SetRequest();
               
		#endregion

        /// <summary>
        /// Treats the presence of an "Error" key as failure no matter what it holds, and copies its
        /// value, cast to string, into the shared resMessage. A table without that key counts as
        /// success, even if it is empty.
        /// </summary>
        protected bool CheckResultIsOk(Hashtable ValueList)
        {
            if (ValueList.ContainsKey("Error")){
                ClassDLMS.resMessage = (string)ValueList["Error"];
                return false;
            }
            return true;
        }

        protected int GetDataFromDeviceNormal(byte attribute)
        {
            return 0;
        }

        /// <summary>
        /// Builds the GetRequest/GetRequestNormal XML for the current class, instance and
        /// attribute. The result looks like
        /// &lt;GetRequest&gt;&lt;GetRequestNormal&gt;&lt;InvokeIdAndPriority
        /// Value="C1"/&gt;&lt;AttributeDescriptor&gt;&lt;ClassId Value="0003"/&gt;&lt;InstanceId
        /// Value=obis/&gt;&lt;AttributeId
        /// Value="02"/&gt;&lt;/AttributeDescriptor&gt;&lt;/GetRequestNormal&gt;&lt;/GetRequest&gt;.
        /// </summary>
        private string BuildGetRequestNormalXml(byte iIAP)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlNode xmlNode;

            XmlElement getRequestElement = xmlDoc.CreateElement("GetRequest");
            xmlNode = xmlDoc.AppendChild(getRequestElement);

            getRequestElement = xmlDoc.CreateElement("GetRequestNormal");
            // xmlNode now points at GetRequestNormal, so the following elements become its
            // children rather than siblings of the root.
            xmlNode = xmlNode.AppendChild(getRequestElement);

            /*invoke-id-and-priority*/
            XmlElement requestElement = xmlDoc.CreateElement("InvokeIdAndPriority");
            XmlAttribute valueAttribute = xmlDoc.CreateAttribute("Value");
            // Two upper-case hex digits, so 0xC1 becomes "C1".
            valueAttribute.Value = iIAP.ToString("X2");
            requestElement.SetAttributeNode(valueAttribute);
            xmlNode.AppendChild(requestElement);

            /*AttributeDescriptor*/
            XmlElement attributeDesciprtor = xmlDoc.CreateElement("AttributeDescriptor");
            // xmlNode moves down again, so ClassId, InstanceId and AttributeId all nest inside
            // AttributeDescriptor.
            xmlNode = xmlNode.AppendChild(attributeDesciprtor);
            
                requestElement = xmlDoc.CreateElement("ClassId");
                valueAttribute = xmlDoc.CreateAttribute("Value");
                // Four hex digits, padded with zeros: class ID 3 becomes "0003" and 64 becomes
                // "0040".
                valueAttribute.Value = this.classId.ToString("X4");
                requestElement.SetAttributeNode(valueAttribute);
                xmlNode.AppendChild(requestElement);

                requestElement = xmlDoc.CreateElement("InstanceId");
                valueAttribute = xmlDoc.CreateAttribute("Value");
                valueAttribute.Value = this.obISCode;
                requestElement.SetAttributeNode(valueAttribute);
                xmlNode.AppendChild(requestElement);

                requestElement = xmlDoc.CreateElement("AttributeId");
                valueAttribute = xmlDoc.CreateAttribute("Value");
                valueAttribute.Value = attributeID.ToString("X2");
                requestElement.SetAttributeNode(valueAttribute);
                xmlNode.AppendChild(requestElement);

            // InnerXml of a document with no declaration node is just the element markup, and that
            // text is what SendRecvXml receives.
            return xmlDoc.InnerXml;
        }

        /// <summary>
        /// Pulls the last-block flag, the block number and the raw data out of a
        /// GetResponsewithDataBlock reply. The ref values are written one at a time, so after a
        /// false return, values read before the failing step may already have changed; isLast, for
        /// example, is set before BlockNumber is looked up.
        /// </summary>
        private bool GetResponseBlockData(string inXml, ref int blockNumber, ref string rawData, ref bool isLast)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                // Malformed XML is turned into a false return instead of an exception.
                xmlDoc.LoadXml(inXml);
            }
            catch (XmlException)
            {
                return false;
            }
            XmlNode getResultNode;

            if ((getResultNode = xmlDoc.SelectSingleNode("GetResponse/GetResponsewithDataBlock/Result/LastBlock")) == null)
                return false;
            // Only the exact text "00" means more blocks follow; "01" or any other value marks
            // this block as the last one.
            isLast = getResultNode.Attributes["Value"].Value == "00" ? false : true;

            if ((getResultNode = xmlDoc.SelectSingleNode("GetResponse/GetResponsewithDataBlock/Result/BlockNumber")) == null)
                return false;
            // The block number is read as hex, so "0000000A" gives 10. Writing it back through ref
            // lets GetAllResponseData ask for the block after it.
            blockNumber = Convert.ToInt32(getResultNode.Attributes["Value"].Value, 16);

            // The raw data sits under a nested Result/Result path, one level deeper than LastBlock
            // and BlockNumber.
            if ((getResultNode = xmlDoc.SelectSingleNode("GetResponse/GetResponsewithDataBlock/Result/Result/RawData")) == null)
                return false;
            rawData = getResultNode.Attributes["Value"].Value;

            return true;
        }

        /// <summary>
        /// Classifies the first reply to a get request. A normal reply sets blockNumber to -1 and
        /// returns the Data element. A block reply returns the first block's raw data and its
        /// number. Any other reply type, or a missing node, gives false.
        /// </summary>
        private bool GetRequestNormalResult(string inXml, ref int blockNumber, ref string data)
        {
            XmlDocument xmlDoc = new XmlDocument();
            try
            {
                xmlDoc.LoadXml(inXml);
            }
            catch (XmlException)
            {
                return false;
            }
            XmlType getResponseType = ParseXML.GetXmlType(xmlDoc);
            XmlNode getResultNode = null;
            
            if (getResponseType == XmlType.GetResponseNormal)
            {
                // -1 tells GetRequestEx that no further blocks need to be fetched.
                blockNumber = -1;
                if ((getResultNode = xmlDoc.SelectSingleNode("GetResponse/GetResponseNormal/Result/Data")) == null)
                    return false;
                // OuterXml keeps the Data element's own tag, so the caller receives the whole
                // element, not only its contents.
                data = getResultNode.OuterXml;
                return true;
            }
            else if (getResponseType == XmlType.GetResponsewithDataBlock)
            {
                int iBlockNumber = -1;
                string strRawData = "";
                bool isLast = false;

                // The same text is parsed again inside GetResponseBlockData, which reads the block
                // fields by path.
                if (GetResponseBlockData(inXml, ref iBlockNumber, ref strRawData, ref isLast))
                {
                    // Only an opening block is accepted here: a block number above 1, a block
                    // already flagged as last, or empty raw data all give false. A single-block
                    // reply is therefore rejected.
                    if (iBlockNumber > 1) return false;
                    if (isLast) return false;
                    if (strRawData.Length == 0) return false;
                    blockNumber = iBlockNumber;
                    data = strRawData;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Turns concatenated raw block text into a PDU byte array and has the native CosemAPI
        /// converter render it as XML. On a converter error the message goes to resMessage and data
        /// is left unchanged.
        /// </summary>
        private bool GetResultFromRawData(string rawData, ref string data)
        {
            byte[] rowDataBytes = UsefulFunction.RawDataToPdu(rawData);
            // The unmanaged buffer is sized to the exact byte count, and the same length is passed
            // to the native call, which reads only from this copy.
            IntPtr inPtr = Marshal.AllocHGlobal(rowDataBytes.Length);
            try
            {
                IntPtr outPtr = IntPtr.Zero;
                CosemAPI.XmlPduStatus cStatus = new CosemAPI.XmlPduStatus();
                Marshal.Copy(rowDataBytes, 0, inPtr, rowDataBytes.Length);

                // The converter fills outPtr and reports problems in cStatus instead of throwing,
                // so the status must be checked before outPtr is read.
                CosemAPI.KFCosem_PduToXml(inPtr, rowDataBytes.Length, ref outPtr, ref cStatus);

                // Any nonzero ErrorKind counts as failure; only zero lets the output pointer be
                // read.
                if (cStatus.ErrorKind != 0)
                {
                    ClassDLMS.resMessage = cStatus.ErrorMessage;
                    return false;
                }
                data = CosemAPI.IntPtrToString(ref outPtr);
                return true;
            }
            finally
            {
                // The input buffer is freed on every path, including the error return. Only the
                // buffer allocated here is released.
                Marshal.FreeHGlobal(inPtr);
            }
        }

        /// <summary>
        /// Keeps requesting the next block until a reply is flagged last, appending each block's
        /// raw text after firstPacketData. It then decodes the whole joined string in one call. Any
        /// send or parse failure along the way stops the loop with false and discards what was
        /// gathered.
        /// </summary>
        private bool GetAllResponseData(int blockNumber, string firstPacketData, ref string allData)
        {
            StringBuilder responseData = new StringBuilder();
            responseData.Append(firstPacketData);
            bool isLast = false;
            while (!isLast)
            {
                byte iIAP;
                // The invoke-id byte is worked out again on each pass. The two values differ only
                // in bit 6 (0x40), which is set when ConfirmService is true.
                if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                    iIAP = 0xc1;
                else
                    iIAP = 0x81;
                // Each next-block request carries the number from the most recent reply, starting
                // with the first block's number from GetRequestEx.
                string bGetNextBlockXml = ParseXML.BuildGetNextBlockRequest(iIAP, blockNumber);
                string bGetnextResponseXml = "";
                if (!clDLMS.ProtocolManager.SendRecvXml(bGetNextBlockXml, ref bGetnextResponseXml))
                    return false;
                string blockData = "";
                // Updates blockNumber and isLast through ref, which is what moves the loop forward
                // and ends it.
                if (!GetResponseBlockData(bGetnextResponseXml, ref blockNumber, ref blockData, ref isLast))
                    return false;
                // Blocks are joined in the order they arrive; the raw text is not decoded until
                // every block is in.
                responseData.Append(blockData);
            }
            // A decode failure here still fails the whole read, even after every block arrived.
            return this.GetResultFromRawData(responseData.ToString(), ref allData);
        }

        /// <summary>
        /// Public read of the current attribute. It sends one GetRequestNormal, then either returns
        /// the Data XML from a normal reply or gathers every block of a block reply and returns the
        /// decoded XML. data is changed only on success.
        /// </summary>
        public bool GetRequestEx(ref string data)
        {
            byte iIAP;
            // 0xC1 when confirmed service is on, 0x81 otherwise; they differ only in bit 6.
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                iIAP = 0xc1;
            else
                iIAP = 0x81;
            string bRequestXml = BuildGetRequestNormalXml(iIAP);
            string rResponseXml = "";
            if (!clDLMS.ProtocolManager.SendRecvXml(bRequestXml, ref rResponseXml))
                return false;

            int blockNumber = -1;
            string firstPacketData = "";
            if (!GetRequestNormalResult(rResponseXml, ref blockNumber, ref firstPacketData))
                return false;
            // Only a positive block number starts block collection. The -1 from a normal reply
            // hands back the Data element as it is.
            if (blockNumber > 0)
            {
                string allData = "";
                if (!GetAllResponseData(blockNumber, firstPacketData, ref allData))
                    return false;
                data = allData;
            }
            else
            {
                data = firstPacketData;
            }
            return true;
        }

        /// <summary>
        /// Every Set helper from here on follows the same pattern: build the request text from the
        /// value, send it, and, if a reply came back, require ParseSetResponse to accept it. A
        /// build or send failure gives false before any reply is checked.
        /// </summary>
        protected bool SetIntegerRequest(object data, RegisterType regType)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(data, ref originalXml, XmlType.SetRequestNormal, regType))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            // An empty reply counts as success; only a non-empty reply is parsed.
            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Same pattern as SetIntegerRequest, but with the value passed as a string.
        /// </summary>
        protected bool SetSimpleValueRequest(string data, RegisterType regType)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(data, ref originalXml, XmlType.SetRequestNormal, regType))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// The date-time type code, 9 by default, goes to the builder as an int instead of a
        /// RegisterType, which selects a different overload.
        /// </summary>
        protected bool SetDateTimeRequest(CustomDateTime data, int DateTimeDataType = 9)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(data, ref originalXml, XmlType.SetRequestNormal, DateTimeDataType))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Sends the two-element structure built by the RegChannelExclusions overload below.
        /// </summary>
        protected bool SetRegChannelExclusionsRequest(RegChannelExclusions regChannelExclusions)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(regChannelExclusions, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Sends the three LongUnsigned counters built by the DeviceOperation overload below.
        /// </summary>
        protected bool SetDeviceOperationRequest(DeviceOperation deviceOperation)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(deviceOperation, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Sends the four OctetString versions built by the Versions overload below.
        /// </summary>
        protected bool SetModemVersionsRequest(Versions modemVersions)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(modemVersions, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// The list goes to the builder as it is; its layout is decided by the overload that
        /// accepts it.
        /// </summary>
        protected bool SetMulticastsParametersRequest(List<MulticastParameters> multicastsParameters)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(multicastsParameters, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        protected bool SetSimpleStructureRequest(List<string> data, RegisterType regType)
        {
            string originalXml = "";
            string recvXml = "";
            // The extra int tells the builder to wrap the list items in a structure; an array is
            // requested the same way further down.
            if (BuildXmlTextFromObjectType(data, ref originalXml, XmlType.SetRequestNormal, regType, (int)RegisterTypeEx.Structure))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Same shape as the structure Set, but built as ActionRequestNormal, so it is addressed by
        /// methodid, and a non-empty reply is checked with ParseActionResponseNoData.
        /// </summary>
        protected bool ActionSimpleStructureRequest(List<string> data, RegisterType regType)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(data, ref originalXml, XmlType.ActionRequestNormal, regType, (int)RegisterTypeEx.Structure))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseActionResponseNoData(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Public unlike its neighbours; the items are sent as an array of the given register type.
        /// </summary>
        public bool SetSimpleArrayRequest(List<string> data, RegisterType regType)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(data, ref originalXml, XmlType.SetRequestNormal, regType, (int)RegisterTypeEx.Array))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Sends a boolean value through the builder overload that takes no register type.
        /// </summary>
        protected bool SetBooleanRequest(bool data)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(data, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Writes a null value to the current attribute. Unlike the other Set helpers, it always
        /// parses the reply, so an empty reply counts as failure here.
        /// </summary>
        protected bool SetNullTypeRequest()
        {
            List<ObjectInstance> objLst = new List<ObjectInstance>();
            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = classId;
            objInstance.OBISCode = obISCode;
            objInstance.AttrID = attributeID;
            objLst.Add(objInstance);
            XmlDocument xmlDoc = new XmlDocument();
            // An empty NullData element with no Value attribute, handed to the request builder as
            // the value.
            XmlElement xmlEle = xmlDoc.CreateElement("NullData");
            byte iIAP;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                iIAP = 0xc1;
            else
                iIAP = 0x81;
            string bMeterNumberXml = ParseXML.BuildSetRequestNormal(iIAP, objInstance, xmlDoc, xmlEle);
            string rMeterNumberXml = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(bMeterNumberXml, ref rMeterNumberXml))
                return false;

            if (!ParseXML.ParseSetResponse(rMeterNumberXml))
                return false;

            return true;
        }

        /// <summary>
        /// Sends the list of activation statuses through the matching builder overload; the reply
        /// check is the shared one.
        /// </summary>
        protected bool SetActivationStatusRequest(List<FunctionStatusType> activationStatus)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(activationStatus, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Sends the list of functional blocks through the matching builder overload.
        /// </summary>
        protected bool SetFunctionListRequest(List<FunctionalBlock> functionList)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(functionList, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Same send-and-check pattern, with a ChannelPlan value.
        /// </summary>
        protected bool SetChannelPlanRequest(ChannelPlan channelPlan)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(channelPlan, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Same pattern, with an ExcludedChannelRanges value.
        /// </summary>
        protected bool SetExcludedChannelRangesRequest(ExcludedChannelRanges excludedChannelRanges)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(excludedChannelRanges, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Same pattern, with the list of rule elements.
        /// </summary>
        protected bool SetSchcCdRulesRequest(List<SchcCdRulesElement> schcCdRules)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(schcCdRules, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Same pattern, with a single SchcFrParam value.
        /// </summary>
        protected bool SetSchcFrParam(SchcFrParam schcFrParam)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(schcFrParam, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Passes the text without a register type, so the overload chosen for a plain string
        /// decides how it is encoded.
        /// </summary>
        protected bool SetOctectStringRequest(string data)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(data, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// This helper and those after it reach the connection through the ClDLMS property; it
        /// refers to the same object as clDLMS.
        /// </summary>
        protected bool SetCaptureObjectsRequest(List<CaptureObject> objs)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(objs, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        protected bool SetPushObjectsRequest(List<PushObject> objs)
        {
            string originalXml = "";
            string recvXml = "";
            // The cast to object picks the object overload of the builder instead of one specific
            // to the list type.
            if (BuildXmlTextFromObjectType((object)objs, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Encodes the value with the given register type, so RegisterType.Undefined makes the
        /// builder ask the device for the attribute's type first.
        /// </summary>
        protected bool SetObjectValue(object value, RegisterType valueType)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(value, ref originalXml, XmlType.SetRequestNormal, valueType))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Same pattern, with a list of window elements.
        /// </summary>
        protected bool SetListOfWindows(List<WindowElement> data)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(data, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Same pattern, with a list of interface entries.
        /// </summary>
        protected bool SetIftableRequest(List<Ifentry> data)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(data, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Same pattern, with a list of neighbour entries.
        /// </summary>
        protected bool SetNeighbourTableInformationRequest(List<Neighbour> data)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(data, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Same pattern, with a list of transmission elements.
        /// </summary>
        protected bool SetTransmissionInformationRequest(List<TransmissionElement> data)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(data, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Same pattern, with a list of user-and-action elements.
        /// </summary>
        protected bool SetListOfUsersAndActions(List<UsersAndActionsElement> data)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(data, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Same pattern, with a scaler-unit pair.
        /// </summary>
        protected bool SetScalerUnitRequest(ScalerUnit su)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(su, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Same pattern, with a single ValueObject.
        /// </summary>
        protected bool SetValueObjectRequest(ValueObject monitoredObj)
        {
            string originalXml = "";
            string recvXml = "";
            if (BuildXmlTextFromObjectType(monitoredObj, ref originalXml, XmlType.SetRequestNormal))
            {
                if (!clDLMS.ProtocolManager.SendRecvXml(originalXml, ref recvXml))
                    return false;
            }
            else
            {
                return false;
            }

            if (recvXml.Length > 0 && !(ParseXML.ParseSetResponse(recvXml)))
                return false;

            return true;
        }

        /// <summary>
        /// Reads the attribute from the device to learn its current data type, then formats objData
        /// as that type into xmlData. It returns Undefined if the type could not be learned or the
        /// value could not be formatted.
        /// </summary>
        public RegisterType GetRegisterType(object objData, ref string xmlData)
        {
            RegisterType type = RegisterType.Undefined;
            if(GetTypeFromTerminal(ref type))
            {
                try
                {
                    xmlData = UsefulFunction.GetObjValueString(objData, type);
                }
                catch
                {
                    // A formatting exception is swallowed and reported only as Undefined; xmlData
                    // may then still hold its earlier content.
                    type = RegisterType.Undefined;
                }
            }
            return type;
        }

        /// <summary>
        /// Sends a GetRequestNormal for the current attribute and takes the value type from the
        /// reply. It returns false if no attribute is set, the exchange fails, or the type cannot
        /// be recognised.
        /// </summary>
        private bool GetTypeFromTerminal(ref RegisterType dataType)
        {
            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = classId;
            objInstance.OBISCode = OBISCode;
            // An attribute ID of 0 is treated as "not set", and the method stops before sending
            // anything.
            if (AttributeID != 0)
                objInstance.AttrID = AttributeID;
            else
            {
                return false;
            }
            byte iIAP;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                iIAP = 0xc1;
            else
                iIAP = 0x81;
            string getRequesXml = ParseXML.BuildGetRequestNormal(iIAP, objInstance);
            string resXml = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(getRequesXml, ref resXml))
            {
                return false;
            }
            XmlDocument xmlDoc = new XmlDocument();
            // A malformed reply raises XmlException here; nothing in this method or in
            // GetRegisterType catches it.
            xmlDoc.LoadXml(resXml);

            dataType = ParseXML.ParseXmlToValueType(xmlDoc, objInstance);
            if (dataType == RegisterType.Undefined)
                return false;
            return true;
        }

        /// <summary>
        /// Invokes a method that takes no parameter data. An actionType of 1 selects the KFSp
        /// variant of the request builder, and any other value selects the standard one. The reply
        /// must be accepted by ParseActionResponseNoData even if it is empty.
        /// </summary>
        protected bool MethodNoData(byte methodId, int actionType)
        {

            List<ObjectInstance> objLst = new List<ObjectInstance>();
            ObjectInstance objInstance = new ObjectInstance
            {
                CLSID = this.classId,
                OBISCode = this.obISCode,
                MethodID = methodId
            };
            objLst.Add(objInstance);
            byte iIAP;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                iIAP = 0xc1;
            else
                iIAP = 0x81;
            string bMeterNumberXml;
            if(actionType == 1)
                bMeterNumberXml = ParseXML.BuildActionRequestNormalNoDataInKFSp(iIAP, objInstance);
            else
                bMeterNumberXml = ParseXML.BuildActionRequestNormalNoData(iIAP, objInstance);
            string rMeterNumberXml = "";
            if (!ClDLMS.ProtocolManager.SendRecvXml(bMeterNumberXml, ref rMeterNumberXml))
                return false;

            if (!ParseXML.ParseActionResponseNoData(rMeterNumberXml))
                return false;

            return true;
        }

        /// <summary>
        /// Chooses the encoding type and then wraps the value. Null data becomes NullData.
        /// Undefined asks the device for the type. A code below 100 is used as given. A code of 100
        /// or more is encoded as a complex value by UsefulFunction.GetComplexValue.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(object data, ref string xmlText, XmlType buildType, RegisterType objType)
        {
            string dataString = "";
            RegisterType regType;
            if (data == null)
            {
                regType = RegisterType.NullData;
            }
            else if (objType == RegisterType.Undefined)
            {
                // Costs an extra round trip to the device before the actual request is built.
                regType = GetRegisterType(data, ref dataString);
            }
            else if ((int)objType < 100)
            {
                // Codes below 100 are taken as simple types, and the value is formatted as text
                // for a Value attribute.
                regType = objType;
                dataString = UsefulFunction.GetObjValueString(data, regType);
            }
            else
            {
                // Complex codes leave dataString empty; objType is passed on to GetComplexValue,
                // which builds the element itself.
                regType = RegisterType.Complex;
            }

            // Reached when the device lookup failed, either on the exchange or on formatting; the
            // message is written to the shared resMessage.
            if (regType == RegisterType.Undefined)
            {
                ClassDLMS.resMessage = "Get the type of this attribute failed";
                return false;
            }

            if (regType == RegisterType.Complex)
            {
                XmlDocument xmlDoc = new XmlDocument();
                
                XmlElement xmlEle = UsefulFunction.GetComplexValue(data, objType, xmlDoc);
                byte iIAP;
                if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                    iIAP = 0xc1;
                else
                    iIAP = 0x81;
                // A buildType other than SetRequestNormal or ActionRequestNormal leaves xmlText
                // unchanged, yet the method still returns true.
                if (buildType == XmlType.SetRequestNormal)
                {
                    ObjectInstance objInstance = new ObjectInstance();
                    objInstance.CLSID = this.classId;
                    objInstance.OBISCode = this.obISCode;
                    objInstance.AttrID = this.attributeID;
                    xmlText = ParseXML.BuildSetRequestNormal(iIAP, objInstance, xmlDoc, xmlEle);
                }
                else if (buildType == XmlType.ActionRequestNormal) {
                    ObjectInstance objInstance = new ObjectInstance();
                    objInstance.CLSID = this.classId;
                    objInstance.OBISCode = this.obISCode;
                    objInstance.MethodID = this.methodid;
                    xmlText = ParseXML.BuildActionRequestNormal(iIAP, objInstance, xmlDoc, xmlEle);
                }
                return true;
            }
            else
            {
                XmlDocument xmlDoc = new XmlDocument();
                // The element name is the enum member's name, so LongUnsigned with dataString
                // "0010" becomes <LongUnsigned Value="0010"/>, and null data becomes <NullData
                // Value=""/>.
                XmlElement xmlEle = xmlDoc.CreateElement(regType.ToString());
                XmlAttribute xmlAttri = xmlDoc.CreateAttribute("Value");
                xmlAttri.Value = dataString;
                xmlEle.SetAttributeNode(xmlAttri);
                byte iIAP;
                if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                    iIAP = 0xc1;
                else
                    iIAP = 0x81;

                // Set requests address the attribute with attributeID; Action requests address the
                // method with methodid.
                if (buildType == XmlType.SetRequestNormal)
                {
                    ObjectInstance objInstance = new ObjectInstance();
                    objInstance.CLSID = this.classId;
                    objInstance.OBISCode = this.obISCode;
                    objInstance.AttrID = this.attributeID;
                    xmlText = ParseXML.BuildSetRequestNormal(iIAP, objInstance, xmlDoc, xmlEle);
                }
                else if (buildType == XmlType.ActionRequestNormal)
                {
                    ObjectInstance objInstance = new ObjectInstance();
                    objInstance.CLSID = this.classId;
                    objInstance.OBISCode = this.obISCode;
                    objInstance.MethodID = this.methodid;
                    xmlText = ParseXML.BuildActionRequestNormal(iIAP, objInstance, xmlDoc, xmlEle);
                }
                return true;
            }

        }
        
        /// <summary>
        /// Encodes the value as a two-element Structure, a channel count followed by the exclusion
        /// bit string, then wraps it in a Set or Action request. The same wrapping rules apply as
        /// in the object overload.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(RegChannelExclusions regChannelExclusions, ref string xmlText, XmlType buildType)
        {
            /*数据结构*/

            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlEle = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlAttri = xmlDoc.CreateAttribute("Qty");
            // Qty is the child count as four hex digits, and it must match the two elements
            // appended below.
            xmlAttri.Value = "0002";
            xmlEle.SetAttributeNode(xmlAttri);

            XmlElement complexValueEle = xmlDoc.CreateElement("LongUnsigned");
            xmlAttri = xmlDoc.CreateAttribute("Value");
            // The channel count is written as four hex digits, so 16 channels becomes "0010".
            xmlAttri.Value = regChannelExclusions.NumChannels.ToString("X4");
            complexValueEle.SetAttributeNode(xmlAttri);
            xmlEle.AppendChild(complexValueEle);

            complexValueEle = xmlDoc.CreateElement("BitString");
            xmlAttri = xmlDoc.CreateAttribute("Value");
            // The bit string is copied as it is; no check or conversion is done on it here.
            xmlAttri.Value = regChannelExclusions.ExcludedChannels;
            complexValueEle.SetAttributeNode(xmlAttri);
            xmlEle.AppendChild(complexValueEle);


            byte iIAP;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                iIAP = 0xc1;
            else
                iIAP = 0x81;

            // The same Set or Action addressing as the object overload; any other buildType leaves
            // xmlText unchanged and returns true.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = this.attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(iIAP, objInstance, xmlDoc, xmlEle);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = this.methodid;
                xmlText = ParseXML.BuildActionRequestNormal(iIAP, objInstance, xmlDoc, xmlEle);
            }
            return true;
        }

        /// <summary>
        /// Encodes the three join counters as a Structure of three LongUnsigned values, in the
        /// order shown, then wraps it in a Set or Action request.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(DeviceOperation deviceOperation, ref string xmlText, XmlType buildType)
        {
            /*数据结构*/

            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlEle = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlAttri = xmlDoc.CreateAttribute("Qty");
            // "0003" matches the three LongUnsigned children appended below.
            xmlAttri.Value = "0003";
            xmlEle.SetAttributeNode(xmlAttri);

            XmlElement complexValueEle = xmlDoc.CreateElement("LongUnsigned");
            xmlAttri = xmlDoc.CreateAttribute("Value");
            // Each counter is formatted with at least four hex digits, matching the LongUnsigned
            // element it fills.
            xmlAttri.Value = deviceOperation.TotalJoinRequestCounter.ToString("X4");
            complexValueEle.SetAttributeNode(xmlAttri);
            xmlEle.AppendChild(complexValueEle);

            complexValueEle = xmlDoc.CreateElement("LongUnsigned");
            xmlAttri = xmlDoc.CreateAttribute("Value");
            xmlAttri.Value = deviceOperation.TimeSinceLastJoinRequest.ToString("X4");
            complexValueEle.SetAttributeNode(xmlAttri);
            xmlEle.AppendChild(complexValueEle);

            complexValueEle = xmlDoc.CreateElement("LongUnsigned");
            xmlAttri = xmlDoc.CreateAttribute("Value");
            xmlAttri.Value = deviceOperation.TimeSinceLastJoinAccept.ToString("X4");
            complexValueEle.SetAttributeNode(xmlAttri);
            xmlEle.AppendChild(complexValueEle);

            byte iIAP;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                iIAP = 0xc1;
            else
                iIAP = 0x81;

            // Request addressing follows the same rule as the other overloads.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = this.attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(iIAP, objInstance, xmlDoc, xmlEle);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = this.methodid;
                xmlText = ParseXML.BuildActionRequestNormal(iIAP, objInstance, xmlDoc, xmlEle);
            }
            return true;
        }

        /// <summary>
        /// Encodes the hardware, software, regional-parameters and protocol versions as a Structure
        /// of four OctetStrings, in that order, then wraps it in a Set or Action request.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(Versions versions, ref string xmlText, XmlType buildType)
        {
            /*数据结构*/

            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlEle = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlAttri = xmlDoc.CreateAttribute("Qty");
            // "0004" matches the four OctetString children appended below.
            xmlAttri.Value = "0004";
            xmlEle.SetAttributeNode(xmlAttri);

            XmlElement complexValueEle = xmlDoc.CreateElement("OctetString");
            xmlAttri = xmlDoc.CreateAttribute("Value");
            // Version strings go into the Value attribute unchanged, so they must already be in
            // the form the XML converter accepts for OctetString.
            xmlAttri.Value = versions.HardwareVersion;
            complexValueEle.SetAttributeNode(xmlAttri);
            xmlEle.AppendChild(complexValueEle);

            complexValueEle = xmlDoc.CreateElement("OctetString");
            xmlAttri = xmlDoc.CreateAttribute("Value");
            xmlAttri.Value = versions.SoftwareVersion;
            complexValueEle.SetAttributeNode(xmlAttri);
            xmlEle.AppendChild(complexValueEle);

            complexValueEle = xmlDoc.CreateElement("OctetString");
            xmlAttri = xmlDoc.CreateAttribute("Value");
            xmlAttri.Value = versions.RegionalParametersVersion;
            complexValueEle.SetAttributeNode(xmlAttri);
            xmlEle.AppendChild(complexValueEle);

            complexValueEle = xmlDoc.CreateElement("OctetString");
            xmlAttri = xmlDoc.CreateAttribute("Value");
            xmlAttri.Value = versions.ProtocolVersion;
            complexValueEle.SetAttributeNode(xmlAttri);
            xmlEle.AppendChild(complexValueEle);

            byte iIAP;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                iIAP = 0xc1;
            else
                iIAP = 0x81;

            // Addressing and the unmatched-buildType behaviour are the same as in the other
            // overloads.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.AttrID = this.attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(iIAP, objInstance, xmlDoc, xmlEle);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = this.classId;
                objInstance.OBISCode = this.obISCode;
                objInstance.MethodID = this.methodid;
                xmlText = ParseXML.BuildActionRequestNormal(iIAP, objInstance, xmlDoc, xmlEle);
            }
            return true;
        }
	}
}
