/*
 * Turns XML element trees describing meter data into typed objects, and builds or reads the XML
 * for association and get requests. Each parser walks its node's children by position, using
 * either FirstChild/NextSibling or ChildNodes indexes, and converts each "Value" attribute to a
 * field. Most values are parsed as hexadecimal, but some methods parse decimal. List parsers hand
 * each child to a per-element helper, which either returns one object or appends to a list passed
 * by ref when the child's "Qty" matches. BuildAssociationRequest and BuildGetRequestNormal create
 * a fresh XmlDocument and return its InnerXml. ParseAssociationResponse reads a response document
 * into a Hashtable of strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;


namespace Melsazo.DLMS
{
    internal partial class ParseXML
    {
        /// <summary>
        /// Reads eleven children strictly in sibling order, so the XML must list them in exactly
        /// the field order below. A missing child or Value attribute throws NullReferenceException.
        /// Every value is hex text bounded by its Convert width: for example, "10000" for a UInt16
        /// field throws OverflowException.
        /// </summary>
        private static Object XmlToLTE_qos_type11(XmlNode Child)
        {
            LTE_qos_type11 temp = new LTE_qos_type11();
            XmlNode node = Child.FirstChild;
            temp.T3402 = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            temp.T3412 = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            temp.T3412ext2 = Convert.ToUInt32(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            temp.T3324 = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            temp.TeDRX = Convert.ToUInt32(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            temp.TPTW = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            temp.RSRQ = Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            temp.RSRP = Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            // The signed fields use two's-complement hex parsing, so "F0" becomes -16, "80"
            // becomes -128 and "7F" stays 127, instead of being rejected as out of range.
            temp.qRxlevMin = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            temp.qRxlevMinCE_r13 = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            temp.qRxlevMinCE1_r13 = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            return temp;
        }

        /// <summary>
        /// Reads three positional children: the class id as a hex UInt16, the OBIS text copied
        /// unchanged, and the attribute index as a hex signed byte, so "FF" yields -1.
        /// </summary>
        private static Object XmlToValueObject(XmlNode Child)
        {
            ValueObject temp = new ValueObject();
            XmlNode node = Child.FirstChild;
            temp.ClassId = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            temp.OBIS = node.Attributes["Value"].Value;
            node = node.NextSibling;
            temp.AttributeIndex = Convert.ToSByte(node.Attributes["Value"].Value, 16);
            return temp;
        }

        /// <summary>
        /// Appends one ImageToActivateInfo only when the element's hex Qty attribute equals 3. Any
        /// other count, such as "02" or "04", adds nothing and raises no error. The size is hex,
        /// the identification goes through UsefulFunction.OctetStringToString, and the signature
        /// stays as raw attribute text.
        /// </summary>
        private static void XmlToImageToActivateInfo(XmlNode value, ref List<ImageToActivateInfo> infos)
        {
            if (Convert.ToUInt32(value.Attributes["Qty"].Value, 16) == 3)
            {
                ImageToActivateInfo info = new ImageToActivateInfo();
                XmlNode node = value.FirstChild;
                info.imageSize = Convert.ToUInt32(node.Attributes["Value"].Value, 16);
                node = node.NextSibling;
                info.imageIdentification = UsefulFunction.OctetStringToString(node.Attributes["Value"].Value);
                node = node.NextSibling;
                info.imageSignature = node.Attributes["Value"].Value;
                infos.Add(info);
            }
        }

        /// <summary>
        /// Passes every child to XmlToImageToActivateInfo with one shared list. Children without a
        /// Qty of 3 are dropped, so the result can be shorter than ChildNodes.Count, and an empty
        /// node gives an empty list.
        /// </summary>
        private static Object XmlToImageToActivateInfos(XmlNode value)
        {
            List<ImageToActivateInfo> infos = new List<ImageToActivateInfo>();
            foreach (XmlNode child in value.ChildNodes)
            {
                XmlToImageToActivateInfo(child, ref infos);
            }
            return infos;
        }

        /// <summary>
        /// Same pattern for demand parameters: each child goes to XmlToDemandParam, which adds to
        /// the shared list only for three-field structures.
        /// </summary>
        private static Object XmlToDemandParams(XmlNode value)
        {
            List<DemandParams> result = new List<DemandParams>();
            foreach (XmlNode child in value.ChildNodes)
            {
                ParseXML.XmlToDemandParam(child, ref result);
            }
            return result;
        }

        /// <summary>
        /// Accepts a structure only when its hex Qty is 3. Demand type, period and period number
        /// are each one hex byte, so "0F" gives 15 and "100" throws OverflowException.
        /// </summary>
        private static void XmlToDemandParam(XmlNode Value, ref List<DemandParams> result)
        {
            if (Convert.ToUInt32(Value.Attributes["Qty"].Value, 16) == 3)
            {
                DemandParams tempResult = new DemandParams();
                XmlNode node = Value.FirstChild;
                tempResult.DemandType = Convert.ToByte(node.Attributes["Value"].Value, 16);
                node = node.NextSibling;
                tempResult.Period = Convert.ToByte(node.Attributes["Value"].Value, 16);
                node = node.NextSibling;
                tempResult.PeriodNum = Convert.ToByte(node.Attributes["Value"].Value, 16);
                result.Add(tempResult);
            }
        }

        /// <summary>
        /// Reads exactly Qty values, with Qty in hex, walking siblings instead of iterating
        /// ChildNodes. With Qty "02" and three children the third is ignored, and "00" gives an
        /// empty list. A Qty above the child count leaves child null, and the next read throws.
        /// Values are kept as raw strings.
        /// </summary>
        private static Object XmlToTableCellsValue(XmlNode Value)
        {
            List<String> result = new List<string>();
            uint Qty = Convert.ToUInt32(Value.Attributes["Qty"].Value, 16);
            XmlNode child = Value.FirstChild;
            for (int counter = 0; counter < Qty; counter++)
            {
                result.Add(child.Attributes["Value"].Value);
                child = child.NextSibling;
            }
            return result;
        }

        /// <summary>
        /// Accepts only a six-field structure (hex Qty of 6) and reads the fields in order. Entity
        /// and type are hex bytes and the serial number is raw text. Issuer, subject and
        /// subject_alt_name pass through UsefulFunction.OctetStringToString.
        /// </summary>
        private static void XmlTocertificate_info(XmlNode Value, ref List<certificate_info> result)
        {
            if (Convert.ToUInt32(Value.Attributes["Qty"].Value, 16) == 6)
            {
                certificate_info tempResult = new certificate_info();
                XmlNode Child = Value.FirstChild;
                string temp = Child.Attributes["Value"].Value;
                tempResult.certificate_entity = Convert.ToByte(temp, 16);
                Child = Child.NextSibling;
                temp = Child.Attributes["Value"].Value;
                tempResult.certificate_type = Convert.ToByte(temp, 16);
                Child = Child.NextSibling;
                temp = Child.Attributes["Value"].Value;
                tempResult.serial_number = temp;
                Child = Child.NextSibling;
                temp = Child.Attributes["Value"].Value;
                tempResult.issuer = UsefulFunction.OctetStringToString(temp);
                Child = Child.NextSibling;
                temp = Child.Attributes["Value"].Value;
                tempResult.subject = UsefulFunction.OctetStringToString(temp);
                Child = Child.NextSibling;
                temp = Child.Attributes["Value"].Value;
                tempResult.subject_alt_name = UsefulFunction.OctetStringToString(temp);
                result.Add(tempResult);
            }
        }

        /// <summary>
        /// Runs each child through XmlTocertificate_info with one shared list. Children that are
        /// not six-field structures are dropped, so an empty node, or one holding only such
        /// children, yields an empty list.
        /// </summary>
        private static Object XmlToListcertificate_info(XmlNode Value)
        {
            List<certificate_info> result = new List<certificate_info>();
            foreach (XmlNode child in Value.ChildNodes)
            {
                XmlTocertificate_info(child, ref result);
            }
            return result;
        }

        /// <summary>
        /// Reads a cell definition from four positional children. Unlike most parsers here, the
        /// class id, each cell identifier and the attribute id have no base argument and parse as
        /// decimal, while the identifier array's Qty is hex. So a Qty of "0A" reads ten
        /// identifiers, and an identifier written as "FF" throws FormatException.
        /// </summary>
        private static Object XmlToTableCellDefinition(XmlNode Child)
        {
            CellsDefinition result = new CellsDefinition();
            XmlNode child = Child.FirstChild;
            result.ClassID = Convert.ToUInt16(child.Attributes["Value"].Value);
            child = child.NextSibling;
            result.LogicName = UsefulFunction.OctetStringToString(child.Attributes["Value"].Value);
            child = child.NextSibling;
            // The third child is an array. Its hex Qty, not its child count, sets how many nested
            // identifiers are read, so too few nested children end in a NullReferenceException.
            int qty = Convert.ToInt32(child.Attributes["Qty"].Value, 16);
            List<GroupEvalue> tempResult = new List<GroupEvalue>();
            XmlNode temp = child.FirstChild;
            for (int counter = 0; counter < qty; counter++)
            {
                GroupEvalue tempValue = new GroupEvalue();
                tempValue.CellIdentfier = Convert.ToByte(temp.Attributes["Value"].Value);
                tempResult.Add(tempValue);
                temp = temp.NextSibling;
            }
            result.cellIdentifiers = tempResult;
            // The loop walked temp, not child, so child still points at the array and this step
            // reaches the fourth sibling, the attribute id.
            child = child.NextSibling;
            result.AttributeID = Convert.ToByte(child.Attributes["Value"].Value);
            return result;
        }

        /// <summary>
        /// Expects the time as the first child and the date as the second, and delegates both to
        /// XmlToTimeType and XmlToDateType, casting their results. The CustomDate and CustomTime
        /// created first are replaced by those results. Children after the second are ignored.
        /// </summary>
        private static ExecutionDateTime XmlToExecutionDateTime(XmlNode Value)
        {
            ExecutionDateTime temp = new ExecutionDateTime();
            CustomDate tempDate = new CustomDate();
            CustomTime tempTime = new CustomTime();
            XmlNode Child = Value.FirstChild;
            tempTime = (CustomTime)ParseXML.XmlToTimeType(Child);
            
            temp.ExecuteTime = tempTime;

            tempDate = (CustomDate)ParseXML.XmlToDateType(Child.NextSibling);

            temp.ExecuteDate = tempDate;
            return temp;
        }

        /// <summary>
        /// Builds one ExecutionDateTime per child with no count check, so every child must hold a
        /// time followed by a date. An empty node gives an empty list.
        /// </summary>
        private static Object XmlToExecuteDateTimes(XmlNode Value)
        {
            List<ExecutionDateTime> result = new List<ExecutionDateTime>();
            foreach (XmlNode child in Value.ChildNodes)
            {
                result.Add(ParseXML.XmlToExecutionDateTime(child));
            }
            return result;
        }

        /// <summary>
        /// Takes the channel count from the first child as a decimal UInt16, so "FF" throws
        /// FormatException. The second child's value is kept as raw text.
        /// </summary>
        private static Object XmlToRegChannelExclusions(XmlNode Child)
        {
            RegChannelExclusions temp = new RegChannelExclusions();
            temp.NumChannels = Convert.ToUInt16(Child.ChildNodes[0].Attributes["Value"].Value);
            temp.ExcludedChannels = Child.ChildNodes[1].Attributes["Value"].Value.ToString();
            return temp;
        }

        /// <summary>
        /// Reads only the first two children by index and ignores any others. With fewer than two
        /// children the XmlNodeList indexer returns null and the attribute access throws.
        /// </summary>
        private static Object XmlToChannelPlan(XmlNode Child)
        {
            ChannelPlan temp = new ChannelPlan();
            // Both identifiers are parsed as hex bytes, as they are written.
            temp.RegulatoryDomainIdentifier = Convert.ToByte(Child.ChildNodes[0].Attributes["Value"].Value, 16);
            temp.OperatingClassDesignator = Convert.ToByte(Child.ChildNodes[1].Attributes["Value"].Value, 16);
            return temp;
        }

        /// <summary>
        /// Maps eight indexed children onto SchcFrParam, with every numeric field in hex. The
        /// eighth child is a list of rule elements handed to XmlToRuleParams and cast back to its
        /// list type.
        /// </summary>
        private static Object XmlToSchcFrParam(XmlNode Child)
        {
            SchcFrParam temp = new SchcFrParam();
            temp.RuleIdScheme = Convert.ToByte(Child.ChildNodes[0].Attributes["Value"].Value, 16);
            temp.MaxPacketSize = Convert.ToUInt16(Child.ChildNodes[1].Attributes["Value"].Value, 16);
            temp.PaddingL2WordSize = Convert.ToByte(Child.ChildNodes[2].Attributes["Value"].Value, 16);
            temp.PaddingBitsValue = Convert.ToByte(Child.ChildNodes[3].Attributes["Value"].Value, 16);
            temp.DelayAfterTransmission = Convert.ToUInt16(Child.ChildNodes[4].Attributes["Value"].Value, 16);
            // The flag is true only for the exact text "01". Values such as "00", "1" or "FF" all
            // give false without any parse error.
            temp.InterleavedPacketTran = (Child.ChildNodes[5].Attributes["Value"].Value == "01") ? true : false;
            temp.WindowSize = Convert.ToByte(Child.ChildNodes[6].Attributes["Value"].Value, 16);
            temp.RuleParams = (List<RuleParamElement>)XmlToRuleParams(Child.ChildNodes[7]);
            return temp;
        }

        /// <summary>
        /// Three counters are parsed as decimal UInt16 with no base, so "65535" is the largest
        /// accepted value and hex text such as "1A" throws FormatException.
        /// </summary>
        private static Object XmlToDeviceOperation(XmlNode Child)
        {
            DeviceOperation temp = new DeviceOperation();
            temp.TotalJoinRequestCounter = Convert.ToUInt16(Child.ChildNodes[0].Attributes["Value"].Value);
            temp.TimeSinceLastJoinRequest = Convert.ToUInt16(Child.ChildNodes[1].Attributes["Value"].Value);
            temp.TimeSinceLastJoinAccept = Convert.ToUInt16(Child.ChildNodes[2].Attributes["Value"].Value);
            return temp;
        }

        /// <summary>
        /// Copies four version strings unchanged, by child position.
        /// </summary>
        private static Object XmlToModemVersions(XmlNode Child)
        {
            Versions temp = new Versions();
            temp.HardwareVersion = Child.ChildNodes[0].Attributes["Value"].Value;
            temp.SoftwareVersion = Child.ChildNodes[1].Attributes["Value"].Value;
            temp.RegionalParametersVersion = Child.ChildNodes[2].Attributes["Value"].Value;
            temp.ProtocolVersion = Child.ChildNodes[3].Attributes["Value"].Value;
            return temp;
        }

        /// <summary>
        /// Creates one RuleParamElement per child, in document order. Each child must have at least
        /// ten fields, read by index in the order below. The two timers are hex UInt16 and every
        /// other field is a hex byte.
        /// </summary>
        private static Object XmlToRuleParams(XmlNode Child)
        {
            List<RuleParamElement> temp = new List<RuleParamElement>();
            foreach (XmlNode child in Child.ChildNodes)
            {
                RuleParamElement resulttemp = new RuleParamElement();
                resulttemp.RuleId = Convert.ToByte(child.ChildNodes[0].Attributes["Value"].Value, 16);
                resulttemp.RuleIdLen = Convert.ToByte(child.ChildNodes[1].Attributes["Value"].Value, 16);
                resulttemp.DtagLen = Convert.ToByte(child.ChildNodes[2].Attributes["Value"].Value, 16);
                resulttemp.WLen = Convert.ToByte(child.ChildNodes[3].Attributes["Value"].Value, 16);
                resulttemp.FcnLen = Convert.ToByte(child.ChildNodes[4].Attributes["Value"].Value, 16);
                resulttemp.RcsAlgorithm = Convert.ToByte(child.ChildNodes[5].Attributes["Value"].Value, 16);
                resulttemp.ReliabilityMode = Convert.ToByte(child.ChildNodes[6].Attributes["Value"].Value, 16);
                resulttemp.RetransmissionTimer = Convert.ToUInt16(child.ChildNodes[7].Attributes["Value"].Value, 16);
                resulttemp.InactivityTimer = Convert.ToUInt16(child.ChildNodes[8].Attributes["Value"].Value, 16);
                resulttemp.MaxAckRequest = Convert.ToByte(child.ChildNodes[9].Attributes["Value"].Value, 16);
                temp.Add(resulttemp);
            }
            return temp;
        }

        /// <summary>
        /// Sizes RangesList from the second child's actual element count, not from NumberOfRanges,
        /// and the two are never compared. A count of "3" with two range elements yields a
        /// two-element array while NumberOfRanges still reads 3.
        /// </summary>
        private static Object XmlToExcludedChannelRanges(XmlNode Child)
        {
            ExcludedChannelRanges temp = new ExcludedChannelRanges();
            // NumberOfRanges is a decimal signed byte, so text above "127" throws
            // OverflowException.
            temp.NumberOfRanges = Convert.ToSByte(Child.ChildNodes[0].Attributes["Value"].Value);
            XmlNode ChildTemp = Child.ChildNodes[1];
            temp.RangesList = new ChannelRange[ChildTemp.ChildNodes.Count];
            for (int i = 0; i < ChildTemp.ChildNodes.Count; i++)
            {
                temp.RangesList[i] = (ChannelRange)XmlToChannelRange(ChildTemp.ChildNodes[i]);
            }
            return temp;
        }

        /// <summary>
        /// Start and end are decimal UInt16 and are not compared, so an end below the start is kept
        /// as given.
        /// </summary>
        private static Object XmlToChannelRange(XmlNode Child)
        {
            ChannelRange temp = new ChannelRange();
            temp.StartChannelNumber = Convert.ToUInt16(Child.ChildNodes[0].Attributes["Value"].Value);
            temp.EndChannelNumber = Convert.ToUInt16(Child.ChildNodes[1].Attributes["Value"].Value);
            return temp;
        }

        /// <summary>
        /// Delegates each child to XmlToWhiteListParam; the list keeps document order and is empty
        /// for a node without children.
        /// </summary>
        private static Object XmlToWhiteLists(XmlNode Child)
        {
            List<WhiteListParam> temp = new List<WhiteListParam>();
            foreach (XmlNode child in Child.ChildNodes)
            {
                temp.Add(ParseXML.XmlToWhiteListParam(child));
            }
            return temp;
        }

        /// <summary>
        /// Creates one Ifentry per child, in document order.
        /// </summary>
        private static Object XmlToIftable(XmlNode Child)
        {
            List<Ifentry> temp = new List<Ifentry>();
            foreach (XmlNode child in Child.ChildNodes)
            {
                temp.Add((Ifentry)XmlToIfentry(child));
            }
            return temp;
        }

        /// <summary>
        /// Reads twelve positional fields: the description and physical address as text, and the
        /// ten counters as decimal UInt32, so a counter above 4294967295 throws OverflowException.
        /// </summary>
        private static Object XmlToIfentry(XmlNode Child)
        {
            Ifentry temp = new Ifentry();
            temp.Ifdescr = Child.ChildNodes[0].Attributes["Value"].Value.ToString();
            temp.Ifphysaddress = Child.ChildNodes[1].Attributes["Value"].Value.ToString();
            temp.Ifinoctets = Convert.ToUInt32(Child.ChildNodes[2].Attributes["Value"].Value);
            temp.Ifinucastpackets = Convert.ToUInt32(Child.ChildNodes[3].Attributes["Value"].Value);
            temp.Ifinnucastpackets = Convert.ToUInt32(Child.ChildNodes[4].Attributes["Value"].Value);
            temp.Ifinerrors = Convert.ToUInt32(Child.ChildNodes[5].Attributes["Value"].Value);
            temp.Ifinunknownprotos = Convert.ToUInt32(Child.ChildNodes[6].Attributes["Value"].Value);
            temp.Ifoutoctets = Convert.ToUInt32(Child.ChildNodes[7].Attributes["Value"].Value);
            temp.Ifoutucastpackets = Convert.ToUInt32(Child.ChildNodes[8].Attributes["Value"].Value);
            temp.Ifoutnucastpackets = Convert.ToUInt32(Child.ChildNodes[9].Attributes["Value"].Value);            
            temp.Ifouterrors = Convert.ToUInt32(Child.ChildNodes[10].Attributes["Value"].Value);
            temp.IfoutQlen = Convert.ToUInt32(Child.ChildNodes[11].Attributes["Value"].Value);
            return temp;
        }

        /// <summary>
        /// Creates one Neighbour per child, in document order.
        /// </summary>
        private static Object XmlToNeighbourTableInformation(XmlNode Child)
        {
            List<Neighbour> temp = new List<Neighbour>();
            foreach (XmlNode child in Child.ChildNodes)
            {
                temp.Add((Neighbour)XmlToNeighbour(child));
            }
            return temp;
        }

        /// <summary>
        /// The neighbour id is kept as text. Type and rank are decimal bytes (0 to 255). Rssi is a
        /// decimal UInt16, so negative text such as "-70" throws OverflowException.
        /// </summary>
        private static Object XmlToNeighbour(XmlNode Child)
        {
            Neighbour temp = new Neighbour();
            temp.NeighbourId = Child.ChildNodes[0].Attributes["Value"].Value.ToString();
            temp.NeighbourType = Convert.ToByte(Child.ChildNodes[1].Attributes["Value"].Value);
            temp.DeviceRank = Convert.ToByte(Child.ChildNodes[2].Attributes["Value"].Value);
            temp.Rssi = Convert.ToUInt16(Child.ChildNodes[3].Attributes["Value"].Value);
            temp.EtxToParent = Convert.ToUInt32(Child.ChildNodes[4].Attributes["Value"].Value);
            return temp;
        }

        /// <summary>
        /// Creates one TransmissionElement per child, in document order.
        /// </summary>
        private static Object XmlToTransmissionInformation(XmlNode Child)
        {
            List<TransmissionElement> temp = new List<TransmissionElement>();
            foreach (XmlNode child in Child.ChildNodes)
            {
                temp.Add((TransmissionElement)XmlToTransmissionElement(child));
            }
            return temp;
        }

        /// <summary>
        /// Reads the neighbour id as text and three decimal UInt32 counters, by index.
        /// </summary>
        private static Object XmlToTransmissionElement(XmlNode Child)
        {
            TransmissionElement temp = new TransmissionElement();
            temp.NeighbourId = Child.ChildNodes[0].Attributes["Value"].Value.ToString();
            temp.NumberOfReceptions = Convert.ToUInt32(Child.ChildNodes[1].Attributes["Value"].Value);
            temp.NumberOfSucessfulTrans = Convert.ToUInt32(Child.ChildNodes[2].Attributes["Value"].Value);
            temp.NumberOfFailedTrans = Convert.ToUInt32(Child.ChildNodes[3].Attributes["Value"].Value);
            return temp;
        }

        /// <summary>
        /// The first child is the meter number, converted from octet-string text. The second child
        /// is a nested structure whose first five children are read by index. The hex numbers are
        /// cast straight to the enums, and C# enum casts do not check that a value is defined, so
        /// unknown codes pass through as undefined enum values. LLS is converted via
        /// OctetStringToString.
        /// </summary>
        private static WhiteListParam XmlToWhiteListParam(XmlNode aNode)
        {
            WhiteListParam i = new WhiteListParam();
            XmlNode Child = aNode.FirstChild;
            i.MeterNo = UsefulFunction.OctetStringToString(Child.Attributes["Value"].Value);
            Child = Child.NextSibling;
            XmlNodeList examinenode = Child.ChildNodes;
            i.Manufactor = (CamelDCUManufactor)(Convert.ToByte(examinenode[0].Attributes["Value"].Value, 16));
            i.MeterModel = (CamelDCUModel)(Convert.ToUInt32(examinenode[1].Attributes["Value"].Value, 16));
            i.CurrentSpecification = (CamelDCUCurrentSpecification)(Convert.ToUInt32(examinenode[2].Attributes["Value"].Value, 16));
            i.MeterType = (CamelDCUType)(Convert.ToByte(examinenode[3].Attributes["Value"].Value, 16));
            i.LLS = UsefulFunction.OctetStringToString(examinenode[4].Attributes["Value"].Value);
            return i;
        }

        /// <summary>
        /// The output puts ApplicationContextName first, then the optional SenderACSERequirements,
        /// then MechanismName and CallingAuthenticationValue when a mechanism applies, then
        /// InitiateRequest. MechanismName is compared after ToUpper, so "High Security" and "high
        /// security" both take the first branch. A null MechanismName throws
        /// NullReferenceException.
        /// </summary>
        internal static string BuildAssociationRequest(AARQParameters Params)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode Response;
            XmlElement AssociationRequest = doc.CreateElement("AssociationRequest");
            Response = doc.AppendChild(AssociationRequest);

            XmlElement appContextName = doc.CreateElement("ApplicationContextName");
            XmlAttribute _attValue = doc.CreateAttribute("Value");
            _attValue.Value = Params.ApplicationContextName;
            appContextName.SetAttributeNode(_attValue);
            Response.AppendChild(appContextName);

            // The high-security branch writes HIGH_SECURITY and copies CtosValue unchanged as the
            // calling authentication value, without the octet-string conversion used for low
            // security.
            if (Params.MechanismName.ToUpper() == "HIGH SECURITY")
            {
                if (Params.SenderACSERequirements)
                {
                    XmlElement senderACSE = doc.CreateElement("SenderACSERequirements");
                    _attValue = doc.CreateAttribute("Value");
                    _attValue.Value = "1";
                    senderACSE.SetAttributeNode(_attValue);
                    Response.AppendChild(senderACSE);
                }
                XmlElement mechanismName = doc.CreateElement("MechanismName");
                _attValue = doc.CreateAttribute("Value");
                _attValue.Value = "HIGH_SECURITY";
                mechanismName.SetAttributeNode(_attValue);
                Response.AppendChild(mechanismName);

                XmlElement callAuthen = doc.CreateElement("CallingAuthenticationValue");
                _attValue = doc.CreateAttribute("Value");
                _attValue.Value = Params.CtosValue;
                callAuthen.SetAttributeNode(_attValue);
                Response.AppendChild(callAuthen);
            }
            else
            {
                // SenderACSERequirements is written before MechanismName in both branches, so the
                // element order does not depend on the mechanism.
                if (Params.SenderACSERequirements)
                {
                    XmlElement senderACSE = doc.CreateElement("SenderACSERequirements");
                    _attValue = doc.CreateAttribute("Value");
                    _attValue.Value = "1";
                    senderACSE.SetAttributeNode(_attValue);
                    Response.AppendChild(senderACSE);
                }
                // Any name other than "NO SECURITY" lands here. Both "LOW SECURITY" and an
                // unrecognised string such as "PASSWORD" produce LOW_SECURITY, and the
                // authentication value goes through UsefulFunction.StringToOctetString. With "NO
                // SECURITY", neither element is written.
                if (Params.MechanismName.ToUpper() != "NO SECURITY")
                {
                    XmlElement mechanismName = doc.CreateElement("MechanismName");
                    _attValue = doc.CreateAttribute("Value");
                    _attValue.Value = "LOW_SECURITY";
                    mechanismName.SetAttributeNode(_attValue);
                    Response.AppendChild(mechanismName);

                    XmlElement callAuthen = doc.CreateElement("CallingAuthenticationValue");
                    _attValue = doc.CreateAttribute("Value");
                    _attValue.Value = UsefulFunction.StringToOctetString(Params.CallingAuthenticationValue);
                    callAuthen.SetAttributeNode(_attValue);
                    Response.AppendChild(callAuthen);
                }
            }

            // node keeps the InitiateRequest element, so the version, conformance and PDU size
            // elements nest inside it rather than under the root.
            XmlElement initiatePDU = doc.CreateElement("InitiateRequest");
            XmlNode node = Response.AppendChild(initiatePDU);

            XmlElement DLMSVersionNumber = doc.CreateElement("ProposedDlmsVersionNumber");
            _attValue = doc.CreateAttribute("Value");
            // The proposed version is fixed at "06" and does not depend on Params.
            _attValue.Value = "06";
            DLMSVersionNumber.SetAttributeNode(_attValue);
            node.AppendChild(DLMSVersionNumber);

            // Adds one ConformanceBit per enabled flag, in the fixed order of the checks below. If
            // no flag is set, ProposedConformance stays an empty element. It is attached after the
            // version and before the maximum PDU size.
            XmlElement DLMSConformance = doc.CreateElement("ProposedConformance");
            if (Params.DlmsConformance.GeneralProtection)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "GeneralProtection";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.GeneralBlockTransfer)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "GeneralBlockTransfer";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.DataNotification)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "DataNotification";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.Access)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "Access";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.Action)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "Action";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.Attribute0SupportedWithGet)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "Attribute0SupportedWithGet";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.Attribute0SupportedWithSet)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "Attribute0SupportedWithSet";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.BlockTransferWithAction)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "BlockTransferWithAction";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.BlockTransferWithGet)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "BlockTransferWithGet";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.BlockTransferWithSet)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "BlockTransferWithSet";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.EventNotification)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "EventNotification";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.Get)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "Get";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.InformationReport)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "InformationReport";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.MultipleReferences)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "MultipleReferences";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.ParameterizedAccess)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "ParameterizedAccess";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.PriorityMgmtSupported)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "PriorityMgmtSupported";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.Read)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "Read";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.SelectiveAccess)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "SelectiveAccess";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.Set)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "Set";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.UnconfirmedWrite)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "UnconfirmedWrite";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            if (Params.DlmsConformance.Write)
            {
                XmlElement DlmsConformanceBitXml = doc.CreateElement("ConformanceBit");
                _attValue = doc.CreateAttribute("Name");
                _attValue.Value = "Write";
                DlmsConformanceBitXml.SetAttributeNode(_attValue);
                DLMSConformance.AppendChild(DlmsConformanceBitXml);
            }
            // The conformance element is attached only after all bits are added;
            // ProposedMaxPduSize is appended after it and so follows it in the output.
            node.AppendChild(DLMSConformance);

            XmlElement clientMaxReceivePduSize = doc.CreateElement("ProposedMaxPduSize");
            _attValue = doc.CreateAttribute("Value");
            // Written as at least four uppercase hex digits, so 1024 becomes "0400" and 65535
            // becomes "FFFF".
            _attValue.Value = Params.ClientMaxReceivePDUSize.ToString("X4");
            clientMaxReceivePduSize.SetAttributeNode(_attValue);
            node.AppendChild(clientMaxReceivePduSize);

            // InnerXml serialises only the built tree; no XML declaration is created, so none is
            // emitted.
            return doc.InnerXml;
        }

        /// <summary>
        /// Each of the six keys is added once whether or not its element exists, with "" for a
        /// missing element, so every key can be read without checking. An element that is present
        /// but lacks a Value attribute throws NullReferenceException. The paths assume a root named
        /// AssociationResponse; any other root leaves all six values empty.
        /// </summary>
        private static Hashtable ParseAssociationResponse(XmlDocument XmlDoc)
        {
            Hashtable result = new Hashtable();
            string AP;
            XmlNode nodeTemp;
            nodeTemp = XmlDoc.SelectSingleNode("AssociationResponse/ApplicationContextName");
            if (nodeTemp != null)
            {
                AP = nodeTemp.Attributes["Value"].Value;
            }
            else
            {
                AP = "";
            }	        
            result.Add("ApplicationContextName",AP);
            
            nodeTemp = XmlDoc.SelectSingleNode("AssociationResponse/RespondingAuthenticationValue");
            if (nodeTemp!=null)
            {
                AP = nodeTemp.Attributes["Value"].Value;
            }
            else
            {
                AP = "";
            }
            result.Add("RespondingAuthenticationValue",AP);
            
            nodeTemp = XmlDoc.SelectSingleNode("AssociationResponse/AssociationResult");
            if (nodeTemp!=null)
            {
                AP = nodeTemp.Attributes["Value"].Value;
            }
            else
            {
                AP = "";
            }
            result.Add("AssociationResult", AP);

            nodeTemp = XmlDoc.SelectSingleNode("AssociationResponse/CipheredInitiateResponse");
            if (nodeTemp != null)
            {
                AP = nodeTemp.Attributes["Value"].Value;
            }
            else
            {
                AP = "";
            }
            result.Add("CipheredInitiateResponse", AP);
          
            nodeTemp = XmlDoc.SelectSingleNode("AssociationResponse/RespondingAPTitle");
            if (nodeTemp != null)
            {
                AP = nodeTemp.Attributes["Value"].Value;
            }
            else
            {
                AP = "";
            }
            result.Add("RespondingAPTitle", AP);
            // Only this value is read from inside InitiateResponse. When the response carries
            // CipheredInitiateResponse and no InitiateResponse, this lookup finds nothing and the
            // key holds an empty string.
            nodeTemp = XmlDoc.SelectSingleNode("AssociationResponse/InitiateResponse/NegotiatedMaxPduSize");
            if (nodeTemp != null)
            {
                AP = nodeTemp.Attributes["Value"].Value;
            }
            else
            {
                AP = "";
            }
            result.Add("NegotiatedMaxPduSize", AP);
            return result;
        }

        /// <summary>
        /// Request is reassigned to each newly appended element, so the tree descends GetRequest,
        /// then GetRequestNormal, then AttributeDescriptor. The invoke id therefore sits under
        /// GetRequestNormal, and the class, instance and attribute ids sit under the descriptor.
        /// For example, iIAP 0xC1, CLSID 3 and AttrID 2 give "C1", "0003" and "02".
        /// </summary>
        internal static string BuildGetRequestNormal(byte iIAP, ObjectInstance ObjInst)
        {
            XmlDocument doc = new XmlDocument();
            XmlNode Request;
            XmlElement GetRequest = doc.CreateElement("GetRequest");
            Request = doc.AppendChild(GetRequest);
            XmlElement GetRequestNormal = doc.CreateElement("GetRequestNormal");
            Request = Request.AppendChild(GetRequestNormal);
            XmlElement InvokedIAP = doc.CreateElement("InvokeIdAndPriority");
            XmlAttribute attValue = doc.CreateAttribute("Value");
            attValue.Value = iIAP.ToString("X2");
            InvokedIAP.SetAttributeNode(attValue);
            Request.AppendChild(InvokedIAP);

            XmlElement AttributeDscr = doc.CreateElement("AttributeDescriptor");
            Request = Request.AppendChild(AttributeDscr);
            // The class id is written as at least four uppercase hex digits, matching the "X4"
            // width used for the PDU size in BuildAssociationRequest.
            string tempValue = ObjInst.CLSID.ToString("X4");
            XmlElement ClassId = doc.CreateElement("ClassId");
            attValue = doc.CreateAttribute("Value");
            attValue.Value = tempValue;
            ClassId.SetAttributeNode(attValue);
            Request.AppendChild(ClassId);

            XmlElement InstanceId = doc.CreateElement("InstanceId");
            attValue = doc.CreateAttribute("Value");
            // The OBIS code is copied as given, with no formatting or validation.
            attValue.Value = ObjInst.OBISCode;
            InstanceId.SetAttributeNode(attValue);
            Request.AppendChild(InstanceId);

            // The attribute id uses at least two uppercase hex digits, so 10 becomes "0A".
            tempValue = ObjInst.AttrID.ToString("X2");
            XmlElement AttributeId = doc.CreateElement("AttributeId");
            attValue = doc.CreateAttribute("Value");
            attValue.Value = tempValue;
            AttributeId.SetAttributeNode(attValue);
            Request.AppendChild(AttributeId);
            return doc.InnerXml;
        }
    }
}
