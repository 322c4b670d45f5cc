/*
 * Converts between DLMS/COSEM encodings and in-memory values. PduXmlProcessor takes a hex PDU and
 * has the native Cosem library turn it into XML. It then walks that XML into a tree of
 * DlmsPduValue nodes, leaving the outcome in ParseResult, ParseMessage and DlmsDatas.
 * DlmsInitiateRequest serialises association request bytes, and DlmsReleaseRequest wraps those
 * bytes, plain or ciphered through a SecurityContext, into a release request. GeneralBlockTransfer
 * packs and unpacks block-control flags. The small structs round-trip fixed-shape values through
 * the XML or tagged hex text that their own load and ToXmlString methods exchange.
 */
namespace Melsazo.DLMS
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Xml;

    /// <summary>
    /// Pair of signed byte thresholds exchanged as a two-element Structure in the COSEM XML form.
    /// </summary>
    public struct RFJoinThreshold
    {
        public sbyte RSSI;

        public sbyte SNR;

        /// <summary>
        /// Expects a Structure root whose Qty, read as hex, is 2. RSSI and SNR come from the first
        /// two children by position; child element names are not checked. A missing attribute or
        /// child raises NullReferenceException, and text that is not hex raises FormatException.
        /// </summary>
        public static RFJoinThreshold LoadFromXml(string xmlText)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xmlText);
            XmlNode root = doc.DocumentElement;
            if (root.Name != "Structure")
            {
                throw new Exception("Parse fail, expected Structure");
            }
            if (Convert.ToInt32(root.Attributes["Qty"].Value, 16) != 2)
            {
                throw new Exception("Parse fail, expected Qty=2");
            }
            RFJoinThreshold retValue = new RFJoinThreshold();
            XmlNode child = root.FirstChild;
            // Convert.ToSByte with base 16 reads two's-complement text, so "A6" yields -90.
            retValue.RSSI = Convert.ToSByte(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            retValue.SNR = Convert.ToSByte(child.Attributes["Value"].Value, 16);
            return retValue;
        }

        /// <summary>
        /// Writes the shape LoadFromXml reads. X2 on an sbyte formats the two's-complement byte, so
        /// RSSI -90 is written as A6 and reads back as -90.
        /// </summary>
        public static string ToXmlString(RFJoinThreshold fc)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            XmlElement root = doc.CreateElement("Structure");
            XmlAttribute attr = doc.CreateAttribute("Qty");
            attr.Value = "0002";
            root.SetAttributeNode(attr);
            XmlElement element = doc.CreateElement("Integer");
            attr = doc.CreateAttribute("Value");
            attr.Value = fc.RSSI.ToString("X2");
            element.SetAttributeNode(attr);
            root.AppendChild(element);
            element = doc.CreateElement("Integer");
            attr = doc.CreateAttribute("Value");
            attr.Value = fc.SNR.ToString("X2");
            element.SetAttributeNode(attr);
            root.AppendChild(element);
            // Returns only the element's markup, with no XML declaration.
            return root.OuterXml;
        }
    }
    

    #region DLMS PDU
    /// <summary>
    /// One node of a parsed COSEM data value. Scalars carry text in Value, while Array and
    /// Structure nodes carry an empty Value and hold their items in ChildValues.
    /// </summary>
    public class DlmsPduValue
    {
        private RegisterType valueType;

        public RegisterType ValueType
        {
            get { return valueType; }
            set { valueType = value; }
        }

        /// <summary>
        /// Decimal text for integer types and the raw attribute text for string-like types, as
        /// filled in by AnalyseValue_Data.
        /// </summary>
        private string value;

        public string Value
        {
            get { return this.value; }
            set { this.value = value; }
        }

        /// <summary>
        /// Initialised so ChildValues starts as an empty list. If a caller assigns null,
        /// HasChildren throws.
        /// </summary>
        private List<DlmsPduValue> childValues = new List<DlmsPduValue>();

        public List<DlmsPduValue> ChildValues
        {
            get { return childValues; }
            set { childValues = value; }
        }

        /// <summary>
        /// 是否有数组或结构子元素
        /// </summary>
        public bool HasChildren
        {
            get { return (0 < childValues.Count); }
        }
    }

    #endregion

    #region 数据--PDU格式转XML解析
    /// <summary>
    /// Instances come only from the two static factories, because the constructor is private.
    /// Parsing state lives in fields, so results are read back from the properties rather than
    /// returned.
    /// </summary>
    public class PduXmlProcessor
    {
        private string dataPduString;

        /// <summary>
        /// DataPdu
        /// </summary>
        public string DataPduString
        {
            get { return dataPduString; }
            set { dataPduString = value; }
        }

        private string cosemPduString;

        /// <summary>
        /// COSEM PDU
        /// </summary>
        public string CosemPduString
        {
            get { return cosemPduString; }
            set { cosemPduString = value; }
        }

        private string xmlString;

        /// <summary>
        /// XML 数据原文
        /// </summary>
        public string XmlString
        {
            get { return xmlString; }
            set { xmlString = value; }
        }

        /// <summary>
        /// Stays false until AnalyseValue converts a JustData document. No other path sets it true.
        /// </summary>
        private bool parseResult = false;

        /// <summary>
        /// 解析结果
        /// </summary>
        public bool ParseResult
        {
            get { return parseResult; }
        }

        private string parseMessage;

        /// <summary>
        /// 解析结果描述
        /// </summary>
        public string ParseMessage
        {
            get { return parseMessage; }
        }

        private List<DlmsPduValue> dlmsDatas = new List<DlmsPduValue>();

        /// <summary>
        /// 解析出的数据
        /// </summary>
        public List<DlmsPduValue> DlmsDatas
        {
            get { return dlmsDatas; }
            set { dlmsDatas = value; }
        }

        private PduXmlProcessor()
        { }

        /// <summary>
        /// 从原始报文获得XML
        /// </summary>
        /// <param name="pduBinStr">16进制的原始报文</param>
        /// <returns></returns>
        private bool GetXmlFromPdu(string pduBinStr)
        {
            #region 字符串转成字节数组
            // On a non-zero ErrorKind this records the native message and returns false, leaving
            // xmlString untouched. On success xmlString holds the converted XML text.
            int length = pduBinStr.Length;       //获得字符数组长度
            byte[] temp = UsefulFunction.StringToByteArray(pduBinStr);
            #endregion
            #region 设置参数
            // The native call reads unmanaged memory, so the bytes are copied into an HGlobal
            // block that is freed as soon as the call returns. The XML result lives in the
            // separate buffer xmlPduBuffer.
            IntPtr ipPdu = Marshal.AllocHGlobal(length);//将字节数组转成指针
            Marshal.Copy(temp, 0, ipPdu, length);
            IntPtr xmlPduBuffer = new IntPtr();
            CosemAPI.XmlPduStatus status = new CosemAPI.XmlPduStatus();
            CosemAPI.KFCosem_PduToXml(ipPdu, length, ref xmlPduBuffer, ref status);//COSEM解析
            Marshal.FreeHGlobal(ipPdu);//释放指针
            #endregion
            #region 获得XML值
            if (status.ErrorKind != 0)
            {
                parseMessage = status.ErrorMessage;
                parseResult = false;
                return false;
            }

            // IntPtrToString also releases the native XML buffer, so xmlPduBuffer must not be used
            // after this line.
            xmlString = CosemAPI.IntPtrToString(ref xmlPduBuffer);
            GC.Collect();
            #endregion
            return true;
        }

        /// <summary>
        /// 解析数据类型的XML格式数据
        /// </summary>
        /// <param name="dataNode">数据节点</param>
        private DlmsPduValue AnalyseValue_Data(XmlNode dataNode)
        {
            // The element name selects the type. Enum.Parse, ignoring case, maps it to
            // RegisterType, so a name with no matching member throws ArgumentException before the
            // switch runs.
            DlmsPduValue pduValue = new DlmsPduValue();
            string valueTypeString = dataNode.Name;
            pduValue.ValueType = (RegisterType)Enum.Parse(typeof(RegisterType), valueTypeString, true);
            // Numeric Value attributes are hex and are stored as decimal text of the matching
            // width. Long "FF85" becomes "-123", while LongUnsigned "FF85" becomes "65413". A name
            // that parses as a RegisterType but has no case here leaves Value null.
            switch (valueTypeString)
            {
                case "Unsigned":
                    byte unsignedValue = Convert.ToByte(dataNode.Attributes["Value"].Value, 16);
                    pduValue.Value = unsignedValue.ToString();
                    break;

                case "Long":
                    short longValue = Convert.ToInt16(dataNode.Attributes["Value"].Value, 16);
                    pduValue.Value = longValue.ToString();
                    break;

                case "Integer":
                    sbyte integerValue = Convert.ToSByte(dataNode.Attributes["Value"].Value, 16);
                    pduValue.Value = integerValue.ToString();
                    break;

                case "LongUnsigned":
                    ushort longUnsignedValue = Convert.ToUInt16(dataNode.Attributes["Value"].Value, 16);
                    pduValue.Value = longUnsignedValue.ToString();
                    break;

                case "DoubleLong":
                    int doubleLongValue = Convert.ToInt32(dataNode.Attributes["Value"].Value, 16);
                    pduValue.Value = doubleLongValue.ToString();
                    break;

                case "DoubleLongUnsigned":
                    uint doubleLongUnsignedValue = Convert.ToUInt32(dataNode.Attributes["Value"].Value, 16);
                    pduValue.Value = doubleLongUnsignedValue.ToString();
                    break;

                case "Long64":
                    long Long64Value = Convert.ToInt64(dataNode.Attributes["Value"].Value, 16);
                    pduValue.Value = Long64Value.ToString();
                    break;

                case "Long64Unsigned":
                    ulong Long64UnsignedValue = Convert.ToUInt64(dataNode.Attributes["Value"].Value, 16);
                    pduValue.Value = Long64UnsignedValue.ToString();
                    break;
                // String-like types keep the attribute text exactly as written, with no hex
                // decoding.
                case "BitString":
                case "VisibleString":
                case "OctetString":
                    pduValue.Value = dataNode.Attributes["Value"].Value;
                    break;
                case "Bool":
                    pduValue.Value = dataNode.Attributes["Value"].Value;
                    break;
                case "Enum":
                    pduValue.Value = dataNode.Attributes["Value"].Value;
                    break;
                case "NullData":
                    pduValue.Value = "";
                    break;
                // Recurses on every child node, so nested arrays and structures become nested
                // ChildValues in document order.
                case "Array":
                case "Structure":
                    pduValue.Value = "";
                    foreach (XmlNode childNode in dataNode.ChildNodes)
                    {
                        pduValue.ChildValues.Add(AnalyseValue_Data(childNode));
                    }
                    break;
                case "Bcd":
                    pduValue.Value = dataNode.Attributes["Value"].Value;
                    break;
            }
            return pduValue;
        }

        /// <summary>
        /// 解析返回值
        /// </summary>
        private void AnalyseValue()
        {
            // Clears earlier results first, so each call reflects only the current xmlString.
            dlmsDatas.Clear();
            XmlDocument doc = new XmlDocument();
            try
            {
                doc.LoadXml(xmlString);
            }
            catch (XmlException ex)
            {
                parseResult = false;
                parseMessage = ex.Message;
                return;
            }

            // Only the JustData shape is converted, taking the root's first child as the single
            // value. For any other type, ParseResult keeps its previous value and ParseMessage is
            // not set.
            if (ParseXML.GetXmlType(doc) == XmlType.JustData)
            {
                dlmsDatas.Add(AnalyseValue_Data(doc.DocumentElement.FirstChild));
                parseResult = true;
                return;
            }
        }


        /// <summary>
        /// 解析Data部分
        /// </summary>
        private void ParseDataPduString()
        {
            // An empty string is reported as "No Data"; a null string would throw on Length.
            if (dataPduString.Length <= 0)
            {
                parseResult = false;
                parseMessage = "No Data";
                return;
            }

            // The data bytes get an FF prefix before conversion. ParseCosemPduString passes its
            // string without this prefix.
            string pduStr = UsefulFunction.OctetStringToString(@"FF" + dataPduString);
            if (GetXmlFromPdu(pduStr))
            {
                AnalyseValue();
            }
        }

        /// <summary>
        /// 解析cosem Pdu部分
        /// </summary>
        internal void ParseCosemPduString()
        {
            if (cosemPduString.Length <= 0)
            {
                parseResult = false;
                parseMessage = "No Data";
                return;
            }

            // Unlike the data path, the string is converted as is, with no leading byte added.
            string pduStr = UsefulFunction.OctetStringToString(cosemPduString);
            if (GetXmlFromPdu(pduStr))
            {
                AnalyseValue();
            }
        }


        /// <summary>
        /// 创建PDU-XML解析器
        /// </summary>
        /// <param name="dataPdu">DataPdu</param>
        /// <returns></returns>
        public static PduXmlProcessor CreateProcessorFormDataPduString(string dataPdu)
        {
            // Spaces are removed, so "09 04 01 02" is parsed as "09040102". Parsing runs
            // immediately, so the returned object already holds its results.
            PduXmlProcessor pduXmlProcessor = new PduXmlProcessor();

            string DataPduString = dataPdu.Replace(" ", "");
            pduXmlProcessor.DataPduString = DataPduString;
            pduXmlProcessor.ParseDataPduString();
            return pduXmlProcessor;
        }

        /// <summary>
        /// 创建PDU-XML解析器
        /// </summary>
        /// <param name="cosemPdu">CosemPdu</param>
        /// <returns></returns>
        public static PduXmlProcessor CreateProcessorFromCosemPduString(string cosemPdu)
        {
            // Strips spaces and stores the string but does not parse it. ParseCosemPduString has
            // to run before ParseResult, ParseMessage or DlmsDatas hold results, and that method
            // is internal, so only code in this assembly can trigger it.
            PduXmlProcessor pduXmlProcessor = new PduXmlProcessor();

            string cosemPduString = cosemPdu.Replace(" ", "");
            pduXmlProcessor.cosemPduString = cosemPduString;
            
            return pduXmlProcessor;
        }
    }
    #endregion
 
    #region PDU类

    #region 应用关联请求APDU的属性

    /// <summary>
    /// 应用关联请求APDU
    /// </summary>
    public class DlmsInitiateRequest
    {

        /// <summary>
        /// If the conformance string is empty or under 24 characters after removing spaces, a fixed
        /// default set of flags is used, with the two protection and block-transfer flags taken
        /// from the parameters. Otherwise each flag is read from one character, where "1" means
        /// set; positions 0, 6 and 7 are never read. The version is fixed at 6 and the receive size
        /// at 0xFFFF.
        /// </summary>
        public DlmsInitiateRequest(string conformanceBlock = "",
            bool GeneralProtection = false, bool GeneralBlockTransfer = false)
        {
            UsageDedicatedKey = false;
            UsageResponseAllowed = false;
            UsageProposedQualityOfService = false;
            ProposedDlmsVersionNumber = 6;
            if (string.IsNullOrEmpty(conformanceBlock) || (conformanceBlock.Replace(" ", "").Length < 24))
            {
                ProposedConformance = new ConformanceDLMS();
                ProposedConformance.GeneralProtection = GeneralProtection;
                ProposedConformance.GeneralBlockTransfer = GeneralBlockTransfer;
                ProposedConformance.Read = false;
                ProposedConformance.Write = false;
                ProposedConformance.UnconfirmedWrite = false;
                ProposedConformance.Attribute0SupportedWithSet = false;
                ProposedConformance.PriorityMgmtSupported = false;
                ProposedConformance.Attribute0SupportedWithGet = false;
                ProposedConformance.BlockTransferWithGet = true;
                ProposedConformance.BlockTransferWithSet = true;
                ProposedConformance.BlockTransferWithAction = true;
                ProposedConformance.MultipleReferences = true;
                ProposedConformance.InformationReport = true;
                ProposedConformance.DataNotification = false;
                ProposedConformance.Access = false;
                ProposedConformance.ParameterizedAccess = false;
                ProposedConformance.Get = true;
                ProposedConformance.Set = true;
                ProposedConformance.SelectiveAccess = true;
                ProposedConformance.EventNotification = true;
                ProposedConformance.Action = true;
            }
            else
            {
                // 固定从第一位前开始
                conformanceBlock = conformanceBlock.Replace(" ", "");
                ProposedConformance = new ConformanceDLMS();
                // The conditional applies to the whole OR, so the flag is set when the parameter
                // is true or character 1 is "1". GeneralProtection false with a string starting
                // "01" still yields true.
                ProposedConformance.GeneralProtection = GeneralProtection || conformanceBlock.Substring(1, 1) == "1" ? true : false;
                ProposedConformance.GeneralBlockTransfer = GeneralBlockTransfer || conformanceBlock.Substring(2, 1) == "1" ? true : false;
                ProposedConformance.Read = conformanceBlock.Substring(3, 1) == "1" ? true : false;
                ProposedConformance.Write = conformanceBlock.Substring(4, 1) == "1" ? true : false;
                ProposedConformance.UnconfirmedWrite = conformanceBlock.Substring(5, 1) == "1" ? true : false;
                ProposedConformance.Attribute0SupportedWithSet = conformanceBlock.Substring(8, 1) == "1" ? true : false;
                ProposedConformance.PriorityMgmtSupported = conformanceBlock.Substring(9, 1) == "1" ? true : false;
                ProposedConformance.Attribute0SupportedWithGet = conformanceBlock.Substring(10, 1) == "1" ? true : false;
                ProposedConformance.BlockTransferWithGet = conformanceBlock.Substring(11, 1) == "1" ? true : false;
                ProposedConformance.BlockTransferWithSet = conformanceBlock.Substring(12, 1) == "1" ? true : false;
                ProposedConformance.BlockTransferWithAction = conformanceBlock.Substring(13, 1) == "1" ? true : false;
                ProposedConformance.MultipleReferences = conformanceBlock.Substring(14, 1) == "1" ? true : false;
                ProposedConformance.InformationReport = conformanceBlock.Substring(15, 1) == "1" ? true : false;
                ProposedConformance.DataNotification = conformanceBlock.Substring(16, 1) == "1" ? true : false;
                ProposedConformance.Access = conformanceBlock.Substring(17, 1) == "1" ? true : false;
                ProposedConformance.ParameterizedAccess = conformanceBlock.Substring(18, 1) == "1" ? true : false;
                ProposedConformance.Get = conformanceBlock.Substring(19, 1) == "1" ? true : false;
                ProposedConformance.Set = conformanceBlock.Substring(20, 1) == "1" ? true : false;
                ProposedConformance.SelectiveAccess = conformanceBlock.Substring(21, 1) == "1" ? true : false;
                ProposedConformance.EventNotification = conformanceBlock.Substring(22, 1) == "1" ? true : false;
                ProposedConformance.Action = conformanceBlock.Substring(23, 1) == "1" ? true : false;
            }
            ClientMaxReceivePduSize = 0xFFFF;
        }
        /// <summary>
        /// When true, ToPdu converts DedicatedKey with OctetStringToByteArray and writes its length
        /// and bytes.
        /// </summary>
        public bool UsageDedicatedKey;

        public string DedicatedKey;
        /// <summary>
        /// 使用响应许可
        /// </summary>
        public bool UsageResponseAllowed;
        /// <summary>
        /// 响应许可
        /// </summary>
        public bool ResponseAllowed;
        /// <summary>
        /// 使用的服务质量
        /// </summary>
        public bool UsageProposedQualityOfService;
        /// <summary>
        /// 用户端指定的质量
        /// </summary>
        public int ProposedQualityOfService;
        /// <summary>
        /// 协议版本号
        /// </summary>
        public int ProposedDlmsVersionNumber;
        /// <summary>
        /// 该协议涉及的功能集合以及相应大PDU尺寸
        /// </summary>
        public ConformanceDLMS ProposedConformance;
        /// <summary>
        /// 发送给服务端的最大的PDU
        /// </summary>
        public int ClientMaxReceivePduSize;

        /// <summary>
        /// 将应用关联请求信息转化为字节流
        /// </summary>
        /// <returns></returns>
        public byte[] ToPdu()
        {
            // The working buffer is 100 bytes plus the key's text length and is trimmed to the
            // bytes written at the end. Its size follows DedicatedKey even when UsageDedicatedKey
            // is false.
            byte[] result;
            if (string.IsNullOrEmpty(this.DedicatedKey))
            {
                result = new byte[100];
            }
            else
            {
                result = new byte[100 + this.DedicatedKey.Length];
            }
            int index = 0;
            // Byte order: a leading 01, then the dedicated key (01, length, bytes, or a single
            // 00). Next come the response-allowed flag (01 plus value, or 00) and a 00 for quality
            // of service. The version, the 5F 1F 04 00 header, the conformance bits and the
            // two-byte receive size follow.
            result[index++] = 1;
            if (!this.UsageDedicatedKey)
            {
                result[index++] = 0;
            }
            else
            {
                result[index++] = 1;
                byte[] dedKey = UsefulFunction.OctetStringToByteArray(DedicatedKey);
                UsefulFunction.EncodeLength(dedKey.Length,
                    ref result, ref index);
                Array.Copy(dedKey, 0, result, index, dedKey.Length);
                index += dedKey.Length;
            }
            if (!this.UsageResponseAllowed)
            {
                result[index++] = 0;
            }
            else
            {
                result[index++] = 1;
                result[index++] = (byte)(this.ResponseAllowed ? 1 : 0);
            }
            // A zero is written here in every case; UsageProposedQualityOfService and
            // ProposedQualityOfService are not read by this method.
            result[index++] = 0;
            result[index++] = ((byte)(this.ProposedDlmsVersionNumber));
            result[index++] = ((byte)0x5F);
            result[index++] = ((byte)0x1F);
            result[index++] = ((byte)4);
            result[index++] = ((byte)0);
            this.ProposedConformance.ToPdu(ref result, ref index);
            // Big-endian, keeping only the low 16 bits: 0xFFFF gives FF FF and 0x0400 gives 04 00.
            result[index++] =
                (byte)((this.ClientMaxReceivePduSize >> 8) & 0xFF);
            result[index++] =
                (byte)(this.ClientMaxReceivePduSize & 0xFF);
            byte[] Current_result = new byte[index];
            Array.Copy(result, 0, Current_result, 0, index);
            return Current_result;
        }
    }

    #endregion

    #region 释放APDU属性
    /// <summary>
    /// 释放APDU属性
    /// </summary>
    public class DlmsReleaseRequest
    {
        /// <summary>
        /// Written as a single byte, so only its low 8 bits reach the PDU.
        /// </summary>
        public int Reason;
        /// <summary>
        /// Has to be assigned before ToPdu or ToPduCarryCipher is called, since this class never
        /// creates it.
        /// </summary>
        public DlmsInitiateRequest InitiateRequest;

        /// <summary>
        /// 将释放请求信息转化为字节流
        /// </summary>
        /// <returns></returns>
        public byte[] ToPdu(bool isContainReason = true)
        {
            byte[] result;
            int index;

            // Builds three layers from the inside out: the initiate request bytes under tag 04,
            // that result under tag BE, and the whole under tag 62. Each layer gets spare bytes
            // for what EncodeLength writes and is then trimmed to its exact size.
            byte[] initiateRequest = this.InitiateRequest.ToPdu();
            result = new byte[initiateRequest.Length + 10];
            index = 0;
            result[index++] = ((byte)4);
            UsefulFunction.EncodeLength(initiateRequest.Length,
                ref result, ref index);
            Array.Copy(initiateRequest, 0, result, index,
                initiateRequest.Length);
            index += initiateRequest.Length;
            byte[] installBytes = new byte[index];
            Array.Copy(result, 0, installBytes, 0, index);

            result = new byte[installBytes.Length + 10];
            index = 0;
            result[index++] = ((byte)0xBE);
            UsefulFunction.EncodeLength(installBytes.Length, ref result,
                ref index);
            Array.Copy(installBytes, 0, result, index, installBytes.Length);
            index += installBytes.Length;
            byte[] completeBytes = new byte[index];
            Array.Copy(result, 0, completeBytes, 0, index);

            result = new byte[completeBytes.Length + 20];
            index = 0;
            result[index++] = ((byte)0x62);
            // The outer length also covers the optional 80 01 reason field, hence the extra 3 when
            // isContainReason is true.
            UsefulFunction.EncodeLength(completeBytes.Length + (isContainReason == true ? 3 : 0),
                ref result, ref index);
            //  0x80 （ Reason）
            if (isContainReason)
            {
                result[index++] = ((byte)0x80);
                //      LEN = 01
                result[index++] = ((byte)0x01);
                //      VALUE = 00 normal
                result[index++] = ((byte)this.Reason);
            }

            Array.Copy(completeBytes, 0, result, index, completeBytes.Length);
            index += completeBytes.Length;
            byte[] sendDatas = new byte[index];
            Array.Copy(result, 0, sendDatas, 0, index);

            return sendDatas;
        }

        /// <summary>
        /// 将释放请求信息转化为字节流（带密文）
        /// </summary>
        /// <returns></returns>
        internal byte[] ToPduCarryCipher(SecurityContext secuObj, string encryptionKey, string authenticationKey, string systemTitleClient, 
                                string systemTitleServer,byte sc_SecurityControl, bool isContainReason = true)
        {
            byte[] result;
            int index;

            byte[] apdu = InitiateRequest.ToPdu();


            // CipheringApdu reads the plain bytes from unmanaged memory, so they are copied into
            // an HGlobal block that is freed right after ciphering.
            IntPtr apduSendData = Marshal.AllocHGlobal(apdu.Length);

            Marshal.Copy(apdu, 0, apduSendData, apdu.Length);

            IntPtr cosemPdu = IntPtr.Zero;
            byte dedicatedKey=0;
            int cipherRealLength
                    = secuObj.CipheringApdu(encryptionKey
                                , authenticationKey
                                , systemTitleClient
                                , systemTitleServer, "", apduSendData, apdu.Length, sc_SecurityControl,
                                ref cosemPdu, false, GeneralProtection.Service_Specific_Ciphering,ref dedicatedKey, 0);

            Marshal.FreeHGlobal(apduSendData);

            // A zero length from CipheringApdu makes this method return null instead of a PDU, so
            // callers must check for null.
            if (cipherRealLength == 0)
                return null;//加密失败

            byte[] apduCipherdata = new byte[cipherRealLength];
            // The ciphered bytes are copied out before the native buffer cosemPdu is freed.
            Marshal.Copy(cosemPdu, apduCipherdata, 0, cipherRealLength);
            Marshal.FreeHGlobal(cosemPdu);

            // From here the layering matches ToPdu, with the ciphered bytes in place of the plain
            // initiate request.
            result = new byte[apduCipherdata.Length + 10];
            index = 0;
            result[index++] = ((byte)4);
            UsefulFunction.EncodeLength(apduCipherdata.Length, ref result, ref index);
            Array.Copy(apduCipherdata, 0, result, index, apduCipherdata.Length);
            index += apduCipherdata.Length;
            byte[] installBytes = new byte[index];
            Array.Copy(result, 0, installBytes, 0, index);

            result = new byte[installBytes.Length + 10];
            index = 0;
            result[index++] = ((byte)0xBE);
            UsefulFunction.EncodeLength(installBytes.Length, ref result,
                ref index);
            Array.Copy(installBytes, 0, result, index, installBytes.Length);
            index += installBytes.Length;
            byte[] completeBytes = new byte[index];
            Array.Copy(result, 0, completeBytes, 0, index);

            result = new byte[completeBytes.Length + 20];
            index = 0;
            result[index++] = ((byte)0x62);
            UsefulFunction.EncodeLength(completeBytes.Length + (isContainReason == true ? 3 : 0),
                ref result, ref index);
            //  0x80 （ Reason）
            if (isContainReason)
            {
                result[index++] = ((byte)0x80);
                //      LEN = 01
                result[index++] = ((byte)0x01);
                //      VALUE = 00 normal
                result[index++] = ((byte)this.Reason);
            }

            Array.Copy(completeBytes, 0, result, index, completeBytes.Length);
            index += completeBytes.Length;
            byte[] sendDatas = new byte[index];
            Array.Copy(result, 0, sendDatas, 0, index);

            return sendDatas;
        }
    }
    #endregion

    #region GBT通信返回结果
    public class GBTResult
    {
        public int ErrorCode;
        public string Message = "";
        public GBTResult(int code, string message)
        {
            this.ErrorCode = code;
            this.Message = message;
        }
    }
    #endregion

    #region 基于块传输的通信--GBT报文格式
    public class GeneralBlockTransfer
    {
        public GeneralBlockTransfer()
        {
            BlockNumber = 0;
            BlockNumberAck = 0;
            BlockData = "";
            STR = 0;//0超过最大块传输--后续块
            W = 0;//无窗口大小
            LB = 0;//不是最后一块
        }
        /// <summary>
        /// The three flags keep their bit positions inside the control byte. If assigned directly,
        /// values outside those bits end up in another flag once BlockControl ORs them together.
        /// </summary>
        public byte STR;
        public byte W;
        public byte LB;
        /// <summary>
        /// Packs the flags into one byte: LB uses bit 0x80, STR bit 0x40 and W the low six bits.
        /// Setting 0xC1 gives LB 0x80, STR 0x40 and W 1, and reading it back ORs them to 0xC1
        /// again.
        /// </summary>
        public byte BlockControl
        {
            get { return (byte)(LB | STR | W); }
            set
            {
                LB = (byte)(value & 0x80);
                STR = (byte)(value & 0x40);
                W = (byte)(value & 0x3F);
            }
        }

        public UInt16 BlockNumber;

        public UInt16 BlockNumberAck;

        public string BlockData;


        /// <summary>
        /// Flags are copied through BlockControl, so the copy's fields are re-masked to their bit
        /// positions. The copy refers to the same BlockData string.
        /// </summary>
        public GeneralBlockTransfer Clone()
        {
            GeneralBlockTransfer obj = new GeneralBlockTransfer();
            obj.BlockControl = this.BlockControl;
            obj.BlockData = this.BlockData;
            obj.BlockNumber = this.BlockNumber;
            obj.BlockNumberAck = this.BlockNumberAck;
            return obj;
        }
    }


    #endregion

    #region 重合闸配置 0207
    /// <summary>
    /// Seven-field structure exchanged as tagged hex text that starts with 0207.
    /// </summary>
    public struct ReclosingConfiguration
    {
        /// <summary>
        /// 重合闸次数
        /// </summary>
        public byte NumberofReclosing;

        /// <summary>
        /// 中间间隔时间
        /// </summary>
        public UInt16 MiddleTimeoutNorm;

        /// <summary>
        /// 最终状态
        /// </summary>
        public byte NormalfinalState;

        /// <summary>
        /// 保留
        /// </summary>
        public byte NumberofReclosingNumber;

        /// <summary>
        /// 中间间隔时间
        /// </summary>
        public UInt16 MiddleTimeoutEmg;

        /// <summary>
        /// 最终状态
        /// </summary>
        public byte EmergencyfinalState;

        /// <summary>
        /// 20%到80%时间
        /// </summary>
        public UInt16 EndTimeout;

        /// <summary>
        /// Checks the 0207 prefix, then reads tag/value pairs: tag 12 takes four hex characters,
        /// tag 11 takes two, and tags 03 and 16 take two. Fields are filled by position only, so
        /// any tag sequence yielding exactly seven values is accepted. Example (spaced here,
        /// unspaced in input): "0207 1103 12003C 1601 1100 120078 1600 120014" gives 3, 60, 1, 0,
        /// 120, 0 and 20.
        /// </summary>
        public static ReclosingConfiguration LoadFromOctString(string s)
        {
            if (String.IsNullOrEmpty(s))
            {
                throw new Exception("Null Value");
            }

            // A string of exactly "0207" or shorter stops here. Truncated pairs later make
            // Substring throw ArgumentOutOfRangeException.
            if (s.Length <= 4)
            {
                throw new Exception("Invalid Data length");
            }

            if (s.Substring(0, 4) != "0207")
            {
                throw new Exception("Error struct Tag");
            }

            int len = s.Length;

            s = s.Substring(4, len-4);

            List<string> data = new List<string>();
            try
            {
                // Each pass removes a tag and its value from the front of s, so the loop ends once
                // the text is consumed.
                while (s.Length > 0)
                {
                    string tag = s.Substring(0, 2);
                    s = s.Substring(2, s.Length - 2);
                    byte tagByte = Convert.ToByte(tag, 16);
                    switch (tagByte)
                    {
                        case 0x12:
                            // word
                            string wordValue = s.Substring(0, 4);
                            s = s.Substring(4, s.Length - 4);
                            data.Add(wordValue);
                            break;
                        case 0x11:
                            // uint8
                            string byteValue = s.Substring(0, 2);
                            s = s.Substring(2, s.Length - 2);
                            data.Add(byteValue);
                            break;
                        // The reader accepts both 0x03 and 0x16; ToXmlString writes 0x16 for
                        // both final-state fields.
                        case 0x03:
                        case 0x16:
                            string octValue = s.Substring(0, 2);
                            s = s.Substring(2, s.Length - 2);
                            data.Add(octValue);
                            break;
                        default:
                            throw new Exception("Error data type:" + tag);
                    }
                }

                // Any count other than seven is rejected even when every tag was valid.
                if (data.Count != 7)
                {
                    throw new Exception("Error data num:" + data.Count.ToString());
                }

                ReclosingConfiguration rc = new ReclosingConfiguration();
                rc.NumberofReclosing = Convert.ToByte(data[0], 16);
                rc.MiddleTimeoutNorm = Convert.ToUInt16(data[1], 16);
                rc.NormalfinalState = Convert.ToByte(data[2], 16);
                rc.NumberofReclosingNumber = Convert.ToByte(data[3], 16);
                rc.MiddleTimeoutEmg = Convert.ToUInt16(data[4], 16);
                rc.EmergencyfinalState = Convert.ToByte(data[5], 16);
                rc.EndTimeout = Convert.ToUInt16(data[6], 16);
                return rc;
            }
            catch (SystemException exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Produces the text LoadFromOctString reads, writing tag 16 for both final states and X4
        /// for the 16-bit fields. MiddleTimeoutNorm 60 is therefore written as 12003C.
        /// </summary>
        public static string ToXmlString(ReclosingConfiguration rc)
        {
            string ret = "0207";
            ret += ((byte)0x11).ToString("X2") + rc.NumberofReclosing.ToString("X2");
            ret += ((byte)0x12).ToString("X2") + rc.MiddleTimeoutNorm.ToString("X4");
            ret += ((byte)0x16).ToString("X2") + rc.NormalfinalState.ToString("X2");
            ret += ((byte)0x11).ToString("X2") + rc.NumberofReclosingNumber.ToString("X2");
            ret += ((byte)0x12).ToString("X2") + rc.MiddleTimeoutEmg.ToString("X4");
            ret += ((byte)0x16).ToString("X2") + rc.EmergencyfinalState.ToString("X2");
            ret += ((byte)0x12).ToString("X2") + rc.EndTimeout.ToString("X4");
            return ret;
        }
    }
    #endregion

    #region 频率信道结构体 0208H
    public struct FrequencyChannel
    {
        public UInt32 Frequency;

        public UInt16 RfChannel;

        /// <summary>
        /// Applies the same Structure and Qty=2 checks as RFJoinThreshold. It then reads the first
        /// child as the 32-bit Frequency and the second as the 16-bit RfChannel, ignoring element
        /// names.
        /// </summary>
        public static FrequencyChannel LoadFromXml(string xmlText)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.LoadXml(xmlText);
            XmlNode root = doc.DocumentElement;
            if (root.Name != "Structure")
            {
                throw new Exception("Parse fail, expected Structure");
            }
            if (Convert.ToInt32(root.Attributes["Qty"].Value, 16) != 2)
            {
                throw new Exception("Parse fail, expected Qty=2");
            }
            FrequencyChannel retValue = new FrequencyChannel();
            XmlNode child = root.FirstChild;
            retValue.Frequency = Convert.ToUInt32(child.Attributes["Value"].Value, 16);
            child = child.NextSibling;
            retValue.RfChannel = Convert.ToUInt16(child.Attributes["Value"].Value, 16);
            return retValue;
        }

        /// <summary>
        /// Writes Frequency as eight hex digits and RfChannel as four, so Frequency 1000 becomes
        /// 000003E8 and RfChannel 5 becomes 0005.
        /// </summary>
        public static string ToXmlString(FrequencyChannel fc)
        {
            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            XmlElement root = doc.CreateElement("Structure");
            XmlAttribute attr = doc.CreateAttribute("Qty");
            attr.Value = "0002";
            root.SetAttributeNode(attr);
            XmlElement element = doc.CreateElement("DoubleLongUnsigned");
            attr = doc.CreateAttribute("Value");
            attr.Value = fc.Frequency.ToString("X8");
            element.SetAttributeNode(attr);
            root.AppendChild(element);
            element = doc.CreateElement("LongUnsigned");
            attr = doc.CreateAttribute("Value");
            attr.Value = fc.RfChannel.ToString("X4");
            element.SetAttributeNode(attr);
            root.AppendChild(element);
            return root.OuterXml;
        }
    }
    #endregion
    #endregion
}
