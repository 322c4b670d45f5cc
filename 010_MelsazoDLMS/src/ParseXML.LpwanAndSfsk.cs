/*
 * Turns XML configuration nodes into typed DLMS value objects. Each reader takes one element and
 * walks its children in a fixed order with FirstChild and NextSibling, taking each value from the
 * child's "Value" attribute. Child names are checked only where the code branches on them. Most
 * numbers are parsed as hexadecimal, and nested structures are handed down to smaller readers.
 * Array readers either trust a hexadecimal "Qty" count or loop over every child node. Some readers
 * catch every exception and return what they have built so far; the rest let parsing errors reach
 * the caller.
 */
using System;
using System.Xml;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    partial class ParseXML
    {

        /// <summary>
        /// The first child must be the hex protection type and the second the options structure.
        /// Children are matched by position only, so swapping them in the file misreads values
        /// silently or throws.
        /// </summary>
        private static protection_parameters_element XmlTo_protection_parameters_element(XmlNode aNode)
        {
            protection_parameters_element ele = new protection_parameters_element();
            XmlNode xmlTmp = aNode.FirstChild;
            ele.protection_type = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.protection_options = XmlTo_protection_options_element(xmlTmp);
            return ele;
        }
        /// <summary>
        /// The four identifier fields are copied as raw attribute text with no hex decoding. The
        /// fifth child is handed to the key-info reader, so options depend on the key-info rules
        /// below.
        /// </summary>
        private static protection_options_element XmlTo_protection_options_element(XmlNode aNode)
        {
            protection_options_element ele = new protection_options_element();
            XmlNode xmlTmp = aNode.FirstChild;
            ele.transaction_id = xmlTmp.Attributes["Value"].Value;
            xmlTmp = xmlTmp.NextSibling;
            ele.originator_system_title = xmlTmp.Attributes["Value"].Value;
            xmlTmp = xmlTmp.NextSibling;
            ele.recipient_system_title = xmlTmp.Attributes["Value"].Value;
            xmlTmp = xmlTmp.NextSibling;
            ele.other_information = xmlTmp.Attributes["Value"].Value;
            xmlTmp = xmlTmp.NextSibling;
            ele.key_info = XmlTo_key_info_element(xmlTmp);
            return ele;
        }
        private static key_info_element XmlTo_key_info_element(XmlNode aNode)
        {
            key_info_element ele = new key_info_element();
            // The type must be read first, because it decides how the second child is read.
            XmlNode xmlTmp = aNode.FirstChild;
            ele.key_info_type = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            // For a type value not listed here, key_info_options is never assigned and the second
            // child is never read.
            switch (ele.key_info_type)
            {
                case (byte)KeyInfoType.IDENTITY:
                    // For IDENTITY the options slot holds a single byte, not a structure, so the
                    // runtime type of key_info_options depends on key_info_type.
                    ele.key_info_options = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
                    break;
                case (byte)KeyInfoType.IdentifyBlockCipher:
                    ele.key_info_options = XmlTo_wrapped_key_info_options(xmlTmp);
                    break;
                case (byte)KeyInfoType.IdentifyKeyAgreement:
                    ele.key_info_options = XmlTo_agreed_key_info_options(xmlTmp);
                    break;
            }
            return ele;
        }
        /// <summary>
        /// Two children in order: a hex key-encryption key id such as "01" giving 1, then the
        /// ciphered key data kept as text.
        /// </summary>
        private static wrapped_key_info_options XmlTo_wrapped_key_info_options(XmlNode aNode)
        {
            wrapped_key_info_options ele = new wrapped_key_info_options();
            XmlNode xmlTmp = aNode.FirstChild;
            ele.kek_id = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.key_ciphered_data = xmlTmp.Attributes["Value"].Value;
            return ele;
        }
        /// <summary>
        /// Same two-child layout as the wrapped variant, except the first child is key parameters
        /// kept as text rather than a parsed byte.
        /// </summary>
        private static agreed_key_info_options XmlTo_agreed_key_info_options(XmlNode aNode)
        {
            agreed_key_info_options ele = new agreed_key_info_options();
            XmlNode xmlTmp = aNode.FirstChild;
            ele.key_parameters = xmlTmp.Attributes["Value"].Value;
            xmlTmp = xmlTmp.NextSibling;
            ele.key_ciphered_data = xmlTmp.Attributes["Value"].Value;
            return ele;
        }

        //从配置文件中解析字节数组
        private static object XmlToByteArray(XmlNode Child)
        {
            List<byte> tmpList = new List<byte>();
            // Qty is hexadecimal, so Qty="0A" runs the loop 10 times. The loop trusts this count,
            // not ChildNodes. If Qty exceeds the number of children, xmlTmp becomes null and
            // reading Attributes throws NullReferenceException. If Qty is smaller, trailing
            // children are ignored.
            int size = Convert.ToInt32(Child.Attributes["Qty"].Value, 16);
            XmlNode xmlTmp = Child.FirstChild;
            for (int idx = 0; idx < size; idx++)
            {
                // Each item goes through Convert.ToByte with base 16, so "FF" gives 255 and "100"
                // throws OverflowException.
                tmpList.Add(Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16));
                xmlTmp = xmlTmp.NextSibling;
            }

            // Returned as object; the real type is List<byte>.
            return tmpList;
        }
        //从配置文件中解析整数数组
        private static object XmlToUInt32Array(XmlNode Child)
        {
            List<UInt32> tmpList = new List<UInt32>();
            // Same Qty-driven walk as the byte array reader; values above FFFFFFFF overflow the
            // UInt32 conversion and throw.
            int size = Convert.ToInt32(Child.Attributes["Qty"].Value, 16);
            XmlNode xmlTmp = Child.FirstChild;
            for (int idx = 0; idx < size; idx++)
            {
                tmpList.Add(Convert.ToUInt32(xmlTmp.Attributes["Value"].Value, 16));
                xmlTmp = xmlTmp.NextSibling;
            }

            return tmpList;
        }


        //从配置文件中解析users_and_actions
        private static object XmlToUsersAndActions(XmlNode Child)
        {
            // Every child node counts as an entry; no Qty is read. Each element reader catches its
            // own errors, so a malformed entry still adds a partly filled element. The outer catch
            // mainly covers a null Child, which yields an empty list.
            List<UsersAndActionsElement> eleList = new List<UsersAndActionsElement>();
            try
            {
                foreach (XmlNode aNode in Child.ChildNodes)
                {
                    eleList.Add(XmlToUsersAndActionsElement(aNode));
                }
                return eleList;
            }
            catch { return eleList; }

        }
        private static UsersAndActionsElement XmlToUsersAndActionsElement(XmlNode aNode)
        {
            UsersAndActionsElement ele = new UsersAndActionsElement();
            try
            {
                // The first child is the user id as text. The second child is a nested structure
                // whose own two children give the script logical name and the hex script selector.
                XmlNode xmlTmp = aNode.FirstChild;
                ele.UserId = xmlTmp.Attributes["Value"].Value;
                xmlTmp = xmlTmp.NextSibling;

                XmlNode ScriptNode = xmlTmp.FirstChild;
                ele.Script.LogicalName = ScriptNode.Attributes["Value"].Value;
                ScriptNode = ScriptNode.NextSibling;
                // The selector is hex, so "0A" gives 10. If this fails, UserId and LogicalName
                // stay set and Selector keeps the value it had before.
                ele.Script.Selector = Convert.ToUInt16(ScriptNode.Attributes["Value"].Value, 16);

                return ele;
            }
            catch { return ele; }
        }


        //从配置文件中解析communication_windows
        private static object XmlToCommunicationWindows(XmlNode Child)
        {
            // Builds one WindowElement per child node. Failures inside an entry are absorbed by
            // XmlToWindowElement, so the count equals the number of child nodes unless Child
            // itself is null.
            List<WindowElement> eleList = new List<WindowElement> ();
            try
            {
                foreach (XmlNode aNode in Child.ChildNodes)
                {
                    eleList.Add(XmlToWindowElement(aNode));
                }
                return eleList;
            }
            catch { return eleList; }

        }
        private static WindowElement XmlToWindowElement(XmlNode aNode)
        {
            WindowElement ele = new WindowElement();
            try
            {
                // Start and end times are both parsed with CustomDateTime.Parse. If the end time
                // fails, the element is returned with only StartTime set.
                XmlNode xmlTmp = aNode.FirstChild;
                ele.StartTime= CustomDateTime.Parse(xmlTmp.Attributes["Value"].Value);
                xmlTmp = xmlTmp.NextSibling;
                ele.EndTime = CustomDateTime.Parse(xmlTmp.Attributes["Value"].Value);

                return ele;
            }
            catch
            {
                return ele;
            }
        }

        private static RepetitionDelayType XmlToRepetitionDelay(XmlNode aNode)
        {
            // Reads three hex UInt16 values in the order minimum, exponent, maximum. A parse error
            // stops at that field and returns the fields read before it.
            RepetitionDelayType ele = new RepetitionDelayType();
            try
            {
                XmlNode xmlTmp = aNode.FirstChild;
                ele.RepetitionDelayMin = Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16);
                xmlTmp = xmlTmp.NextSibling;
                ele.RepetitionDelayExponent = Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16);
                xmlTmp = xmlTmp.NextSibling;
                ele.RepetitionDelayMax = Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16);

                return ele;
            }
            catch
            {
                return ele;
            }
        }


        private static ConfirmationParametersType XmlToConfirmationParameters(XmlNode aNode)
        {
            ConfirmationParametersType ele = new ConfirmationParametersType();
            try
            {
                // The first child is a start date for CustomDateTime.Parse. The second is a hex
                // interval, so "3C" gives 60.
                XmlNode xmlTmp = aNode.FirstChild;
                ele.ConfirmationStartDate = CustomDateTime.Parse(xmlTmp.Attributes["Value"].Value);
                xmlTmp = xmlTmp.NextSibling;
                ele.ConfirmationInterval = Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16);

                return ele;
            }
            catch
            {
                return ele;
            }
        }

        //从配置文件中解析schc_cd_rules
        private static object XmlToSchcCdRules(XmlNode Child)
        {
            // Flattens nested rules into one list. Each rule node's first child is its hex rule
            // id, and its last child holds the field descriptors. Each descriptor becomes its own
            // element stamped with that rule id, so a rule "02" with three fields yields three
            // entries, all with RuleId 2.
            List<SchcCdRulesElement> eleList = new List<SchcCdRulesElement>();
            foreach (XmlNode RuleNode in Child.ChildNodes)
            {
                byte ruleID = Convert.ToByte(RuleNode.FirstChild.Attributes["Value"].Value, 16);
                foreach (XmlNode aNode in RuleNode.LastChild.ChildNodes)
                {
                    SchcCdRulesElement ele = new SchcCdRulesElement();
                    ele.RuleId = ruleID;
                    // Descriptor children are read by index 0 to 6. XmlNodeList returns null for a
                    // missing index, so a descriptor with fewer than seven children throws
                    // NullReferenceException. No try block here, so the exception propagates.
                    ele.FieldId = Convert.ToByte(aNode.ChildNodes[0].Attributes["Value"].Value, 16);
                    ele.FieldLength = Convert.ToByte(aNode.ChildNodes[1].Attributes["Value"].Value, 16);
                    ele.FieldPosition = Convert.ToByte(aNode.ChildNodes[2].Attributes["Value"].Value, 16);
                    ele.DirectionIndicator = Convert.ToByte(aNode.ChildNodes[3].Attributes["Value"].Value, 16);
                    // TargetValue is the only descriptor field kept as raw text; the other six are
                    // hex bytes.
                    ele.TargetValue = aNode.ChildNodes[4].Attributes["Value"].Value;
                    ele.MatchingOperator = Convert.ToByte(aNode.ChildNodes[5].Attributes["Value"].Value, 16);
                    ele.CompressionDecompressionAction = Convert.ToByte(aNode.ChildNodes[6].Attributes["Value"].Value, 16);

                    eleList.Add(ele);
                }


            }
            return eleList;
        }


        //从配置文件中解析Multicasts_Parameters
        private static object XmlToMulticastsParameters(XmlNode Child)
        {
            // One entry per child node, read by index 0 to 8.
            List<MulticastParameters> eleList = new List<MulticastParameters>();
            foreach (XmlNode aNode in Child.ChildNodes)
            {
                MulticastParameters ele = new MulticastParameters();
                // Unlike most readers in this class, these numeric fields use Convert without a
                // base, so they are decimal: "10" gives 10, not 16, and a hex value such as "1A"
                // throws FormatException.
                ele.McAddr = Convert.ToUInt32(aNode.ChildNodes[0].Attributes["Value"].Value);
                ele.McKey = aNode.ChildNodes[1].Attributes["Value"].Value;
                ele.McMinFcount = Convert.ToUInt32(aNode.ChildNodes[2].Attributes["Value"].Value);
                ele.McMaxFcount = Convert.ToUInt32(aNode.ChildNodes[3].Attributes["Value"].Value);
                // The start time goes through CustomDateTime.Parse rather than Convert, and
                // McClass and McDownlinkDatarate must fit in a byte (0 to 255 decimal).
                ele.McStartTime = CustomDateTime.Parse(aNode.ChildNodes[4].Attributes["Value"].Value);
                ele.McDuration = Convert.ToUInt16(aNode.ChildNodes[5].Attributes["Value"].Value);
                ele.McClass = Convert.ToByte(aNode.ChildNodes[6].Attributes["Value"].Value);
                ele.McDownlinkDatarate = Convert.ToByte(aNode.ChildNodes[7].Attributes["Value"].Value);
                ele.McDownlinkFrequency = Convert.ToUInt32(aNode.ChildNodes[8].Attributes["Value"].Value);

                eleList.Add(ele);

            }
            return eleList;
        }

        //从配置文件中解析authentication_keys
        private static object XmlToAuthenticationKeys(XmlNode Child)
        {
            // Two indexed children per key. KeyID is parsed as decimal, not hex, and the key
            // itself is kept as text.
            List<AuthenticationKey> eleList = new List<AuthenticationKey>();
            foreach (XmlNode aNode in Child.ChildNodes)
            {
                AuthenticationKey ele = new AuthenticationKey();
                ele.KeyID = Convert.ToUInt32(aNode.ChildNodes[0].Attributes["Value"].Value);
                ele.Key = aNode.ChildNodes[1].Attributes["Value"].Value;

                eleList.Add(ele);
            }
            return eleList;
        }


        //从配置文件中解析send_destination_and_method_type
        private static object XmlToSendDestinationAndMethodType(XmlNode Child)
        {
            // Reads three children: hex service type, destination as text, then hex message type.
            // On any exception the object is returned with whatever fields were set before the
            // failure.
            SendDestinationAndMethodType DMType = new SendDestinationAndMethodType();
            try
            {
                XmlNode node = Child.FirstChild;
                DMType.ServiceType = Convert.ToByte(node.Attributes["Value"].Value, 16);
                node = node.NextSibling;
                DMType.Destination = node.Attributes["Value"].Value;
                node = node.NextSibling;
                DMType.MessageType = Convert.ToByte(node.Attributes["Value"].Value, 16);

                return DMType;
            }
            catch { return DMType; }
        }


        //从配置文件中解析capture_definitions
        private static object XmlToCaptureDefinitions(XmlNode aNode)
        {
            List<CaptureDefinitionElement> eleList = new List<CaptureDefinitionElement>();
            // Every child node becomes one capture definition; no Qty attribute is consulted and
            // errors are not caught.
            foreach (XmlNode node in aNode.ChildNodes)
            {
                eleList.Add(XmlToCaptureDefinitionElement(node));
            }
            return eleList;
        }
        private static CaptureDefinitionElement XmlToCaptureDefinitionElement(XmlNode aNode)
        {
            CaptureDefinitionElement ele = new CaptureDefinitionElement();
            // Both information blocks are copied as raw attribute text with no conversion.
            XmlNode xmlTmp = aNode.FirstChild;
            ele.DataInformationBlock =xmlTmp.Attributes["Value"].Value;
            xmlTmp = xmlTmp.NextSibling;
            ele.ValueInformationBlock = xmlTmp.Attributes["Value"].Value ;

            return ele;
        }


        //从配置文件中解析BroadcastFrameCounterDefinitionList
        private static object XmlToBroadcastFrameCounterDefinitionList(XmlNode aNode)
        {
            // One definition per child node; a malformed entry throws and aborts the whole list.
            List<BroadcastFrameCounterDefinition> eleList = new List<BroadcastFrameCounterDefinition>();
            foreach (XmlNode node in aNode.ChildNodes)
            {
                eleList.Add(XmlToBroadcastFrameCounterDefinition(node));
            }
            return eleList;
        }
        private static BroadcastFrameCounterDefinition XmlToBroadcastFrameCounterDefinition(XmlNode aNode)
        {
            BroadcastFrameCounterDefinition ele = new BroadcastFrameCounterDefinition();
            XmlNode xmlTmp = aNode.FirstChild;
            // Hex client id byte, hex 32-bit counter (for example "000000FF" gives 255), then a
            // timestamp parsed by CustomDateTime.Parse.
            ele.ClientID = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.Counter = Convert.ToUInt32(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.TimeStamp = CustomDateTime.Parse(xmlTmp.Attributes["Value"].Value);

            return ele;
        }


        //从配置文件中解析CaptureTime
        private static CaptureTime XmlToCaptureTime(XmlNode aNode)
        {
            CaptureTime ele = new CaptureTime();
            // The first child is a hex attribute id and the second a timestamp in CustomDateTime
            // format.
            XmlNode xmlTmp = aNode.FirstChild;
            ele.AttributeID = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.TimeStamp = CustomDateTime.Parse(xmlTmp.Attributes["Value"].Value);

            return ele;
        }


        //从配置文件中解析updated_mac_and_tonemask_new
        private static Struct_mac_freqband_and_tonemask_new XmlToStruct_mac_freqband_and_tonemask_new(XmlNode aNode)
        {
            Struct_mac_freqband_and_tonemask_new ele = new Struct_mac_freqband_and_tonemask_new();
            // The first child is a hex frequency-band byte. The two tone masks that follow are
            // kept as text in the same order as the fields.
            XmlNode xmlTmp = aNode.FirstChild;
            ele.mac_frequency_band_new = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.mac_tone_mask_cen_a_new = xmlTmp.Attributes["Value"].Value;
            xmlTmp = xmlTmp.NextSibling;
            ele.mac_tone_mask_fcc_new = xmlTmp.Attributes["Value"].Value;
            return ele;
        }



        //从配置文件中解析网络参数
        private static object XmlToGprsNetworkInformation(XmlNode Child)
        {
            GprsNetworkInformation ele = new GprsNetworkInformation();
            XmlNode xmlTmp = Child.FirstChild;

            // Convert.ToSByte with base 16 reads the text as two's complement, so "FF" gives -1
            // and "80" gives -128, while "7F" gives 127.
            ele.SignalStrength = Convert.ToSByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.NumberOfBaseStations = Convert.ToSByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            // The network id text is passed through UsefulFunction.OctetStringToString before it
            // is stored.
            ele.NetworkId = UsefulFunction.OctetStringToString(xmlTmp.Attributes["Value"].Value);
            return ele;
        }


        private static Object XmlToPppAuthenticationComplex(XmlNode Child)
        {
            PppAuthenticationComplex ele = new PppAuthenticationComplex();
            // Returns null, not a partly filled object, when either child is missing. The first
            // child is always the user name, read before the authentication kind is known.
            XmlNode xmlTmp = Child.FirstChild;
            if (xmlTmp == null) return null;
            string userName = UsefulFunction.OctetStringToString(xmlTmp.Attributes["Value"].Value);

            xmlTmp = xmlTmp.NextSibling;
            if (xmlTmp == null) return null;
            // The second child's element name picks the variant. OctetString means a PAP password
            // and Unsigned means a CHAP algorithm id. Any other name returns null and discards the
            // user name already read.
            if (xmlTmp.Name == "OctetString")
            {
                ele.Type = PppAuthenticationType.PapLogin;
                ele.PapLogin.UserName = userName;
                ele.PapLogin.PapPassword = UsefulFunction.OctetStringToString(xmlTmp.Attributes["Value"].Value);
            }
            else if (xmlTmp.Name == "Unsigned")
            {
                ele.Type = PppAuthenticationType.ChapAlgorithm;
                ele.ChapAlgorithm.UserName = userName;
                // The CHAP algorithm id is hex, so "05" gives 5.
                ele.ChapAlgorithm.AlgorithmId = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            }
            else
            {
                return null;
            }

            return ele;
        }


        private static Object XmlToFrequenciesType(XmlNode Child)
        {
            // Two hex UInt32 values in order, mark then space frequency. "0000C350" gives 50000.
            FrequenciesType ele = new FrequenciesType();
            XmlNode xmlTmp = Child.FirstChild;

            ele.MarkFrequency = Convert.ToUInt32(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.SpaceFrequency = Convert.ToUInt32(xmlTmp.Attributes["Value"].Value, 16);

            return ele;
        }



        //从配置文件中解析数组
        private static object XmlToStringArray(XmlNode Child)
        {
            List<string> tmpList = new List<string>();
            // Same Qty-driven walk as the numeric arrays, but values are kept as text unchanged.
            int size = Convert.ToInt32(Child.Attributes["Qty"].Value, 16);
            XmlNode xmlTmp = Child.FirstChild;
            for (int idx = 0; idx < size; idx++)
            {
                tmpList.Add(xmlTmp.Attributes["Value"].Value);
                xmlTmp = xmlTmp.NextSibling;
            }

            return tmpList;
        }


        //从配置文件中解析desynchronization_listing
        private static object XmlToDesynchronizationListingType(XmlNode Child)
        {
            // Five hex UInt32 counters read strictly in the listed order. Any missing child makes
            // the next NextSibling null and throws.
            DesynchronizationListingType desyncListing=new DesynchronizationListingType ();
            XmlNode xmlTmp= Child.FirstChild;
            desyncListing.NbPhysicalLayerDesynchronization = Convert.ToUInt32(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp= xmlTmp.NextSibling;
            desyncListing.NbTimeoutNotAddressedDesynchronization = Convert.ToUInt32(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            desyncListing.NbTimeoutFrameNotOKDesynchronization = Convert.ToUInt32(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            desyncListing.NbWriteRequestDesynchronization = Convert.ToUInt32(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            desyncListing.NbWrongInitiatorDesynchronization  = Convert.ToUInt32(xmlTmp.Attributes["Value"].Value, 16);

            return desyncListing;
        }


        //从配置文件中解析broadcast_couples
        private static object XmlToBroadcastCouples(XmlNode Child)
        {
            List<BroadcastCouplesType> bcList = new List<BroadcastCouplesType>();
            // Qty is hex and bounds the loop. Each child holds a hex 16-bit source MAC address
            // followed by a hex 32-bit frame counter.
            int size = Convert.ToInt32(Child.Attributes["Qty"].Value, 16);
            XmlNode xmlTmp = Child.FirstChild;
            for (int idx = 0; idx < size; idx++)
            {
                bcList.Add(XmlToBroadcastCouplesTypeType(xmlTmp));
                xmlTmp = xmlTmp.NextSibling;
            }

            return bcList;
        }
        /// <summary>
        /// A source address above FFFF overflows the UInt16 conversion and throws; nothing is
        /// caught here.
        /// </summary>
        private static BroadcastCouplesType XmlToBroadcastCouplesTypeType(XmlNode Child)
        {
            BroadcastCouplesType ele = new BroadcastCouplesType();

            XmlNode xmlTmp = Child.FirstChild;
            ele.SourceMacAddress = Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.FramesCounter = Convert.ToUInt32(xmlTmp.Attributes["Value"].Value, 16);

            return ele;
        }


        //从配置文件中解析synchronization_couples
        private static object XmlToSynchronizationCouples(XmlNode Child)
        {
            List<SynchronizationCouples> bcList = new List<SynchronizationCouples>();
            // Same layout as the broadcast couples: a hex count, then children of MAC address plus
            // counter.
            int size = Convert.ToInt32(Child.Attributes["Qty"].Value, 16);
            XmlNode xmlTmp = Child.FirstChild;
            for (int idx = 0; idx < size; idx++)
            {
                bcList.Add(XmlToSynchronizationCouplesType(xmlTmp));
                xmlTmp = xmlTmp.NextSibling;
            }

            return bcList;
        }
        private static SynchronizationCouples XmlToSynchronizationCouplesType(XmlNode Child)
        {
            SynchronizationCouples ele = new SynchronizationCouples();

            XmlNode xmlTmp = Child.FirstChild;
            // The MAC address is a hex UInt16, so "0A01" gives 2561. The synchronization counter
            // is a hex UInt32.
            ele.MacAddress = Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.SynchronizationsCounter = Convert.ToUInt32(xmlTmp.Attributes["Value"].Value, 16);

            return ele;
        }





        //从配置文件中解析initiators_descriptor
        private static object XmlToInitiatorDescriptor(XmlNode Child)
        {
            InitiatorDescriptor initiatorDsptor = new InitiatorDescriptor();

            // Three children in order: system title as text, hex 16-bit MAC address, hex LSAP
            // selector byte.
            XmlNode xmlTmp = Child.FirstChild;
            initiatorDsptor.SystemTitle = xmlTmp.Attributes["Value"].Value;
            xmlTmp = xmlTmp.NextSibling;
            initiatorDsptor.MacAddress = Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            initiatorDsptor.LSapSelector = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);

          
            return initiatorDsptor;
        }


        private static object XmlToReplyStatusList(XmlNode Child)
        {
            List<ReplyStatus> replyStatus = new List<ReplyStatus>();
            // Qty-driven like the other arrays. Each status holds two hex bytes, selector then
            // waiting LSDU length.
            int size = Convert.ToInt32(Child.Attributes["Qty"].Value, 16);
            XmlNode xmlTmp = Child.FirstChild;
            for (int idx = 0; idx < size; idx++)
            {
                replyStatus.Add(XmlToReplyStatus(xmlTmp));
                xmlTmp = xmlTmp.NextSibling;
            }

            return replyStatus;
        }

        private static ReplyStatus XmlToReplyStatus(XmlNode Child)
        {
            ReplyStatus status = new ReplyStatus();

            XmlNode xmlTmp = Child.FirstChild;
            status.LSapSelector = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            status.LengthOfWaitingLSdu = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);

            return status;
        }

        /// <summary>
        /// ScriptType
        /// </summary>
        private static object XmlToScriptType(XmlNode Child)
        {
            // The logical name stays as text; the second child is a hex UInt16 selector, so "01"
            // gives 1.
            ScriptType des = new ScriptType();

            XmlNode xmlTmp = Child.FirstChild;
            des.LogicalName = xmlTmp.Attributes["Value"].Value;
            xmlTmp = xmlTmp.NextSibling;
            des.Selector = Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16);
            return des;
        }

        //从配置文件中解析MeterParamEntrys
        private static object XmlToMeterParamEntrys(XmlNode Child)
        {
            List<MeterParamEntry> deviceList = new List<MeterParamEntry>();
            // Qty is hex and sets how many meter entries are read from consecutive children.
            int size = Convert.ToInt32(Child.Attributes["Qty"].Value, 16);
            XmlNode xmlTmp = Child.FirstChild;
            for (int idx = 0; idx < size; idx++)
            {
                deviceList.Add(XmlToMeterParamEntry(xmlTmp));
                xmlTmp = xmlTmp.NextSibling;
            }

            return deviceList;
        }

        private static MeterParamEntry XmlToMeterParamEntry(XmlNode aNode)
        {
            MeterParamEntry ele = new MeterParamEntry();

            // Twelve children are read in a fixed order. An entry with fewer than twelve children
            // throws NullReferenceException once NextSibling runs out; extra children are ignored.
            XmlNode xmlTmp = aNode.FirstChild;
            ele.SapId = Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.LogicalDevName = xmlTmp.Attributes["Value"].Value;
            xmlTmp = xmlTmp.NextSibling;
            ele.CommunicationType = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.CommunicationAddress = xmlTmp.Attributes["Value"].Value;

            xmlTmp = xmlTmp.NextSibling;
            ele.DevUpId = Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.ClientAddress = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.ApplicationContextId = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.AuthenticationMechanismId = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.DevType = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.DevEnable = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            // The last two fields are kept as raw text, with no hex decoding.
            ele.DevSecret = xmlTmp.Attributes["Value"].Value;
            xmlTmp = xmlTmp.NextSibling;
            ele.DevCryphering = xmlTmp.Attributes["Value"].Value;
            return ele;
        }
        //从配置文件中解析QosElements
        private static object XmlToQoss(XmlNode Child)
        {
            // Always reads exactly two QoS children. A third is ignored, and a single child passes
            // null into XmlToQos, which then throws.
            List<QosElement> deviceList = new List<QosElement>();
            XmlNode xmlTmp = Child.FirstChild;
            deviceList.Add(XmlToQos(xmlTmp));
            xmlTmp = xmlTmp.NextSibling;
            deviceList.Add(XmlToQos(xmlTmp));
            return deviceList;
        }
        private static QosElement XmlToQos(XmlNode nodeTmp)
        {
            QosElement ele = new QosElement();
            // Five hex bytes read in order: precedence, delay, reliability, peak throughput, mean
            // throughput.
            XmlNode xmlTmp = nodeTmp.FirstChild;
            ele.Precedence = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.Delay = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.Reliability = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.PeakThroughPut = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            ele.MeanThroughPut = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            return ele;
        }
        private static object XmlToConfigurationObj(XmlNode Child)
        {
            ConfigurationObj configObj = new ConfigurationObj();
            // The first child is a hex operation-mode byte; the flags in the second child are kept
            // as text.
            XmlNode xmlTmp = Child.FirstChild;

            configObj.GPRSOperationMode = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            configObj.Flags = xmlTmp.Attributes["Value"].Value;

            return configObj;
        }
        private static List<ConfigurationObj_MessageContent> XmlToConfigurationObjMsgContent(XmlNode nodeTmp)
        {
            List<ConfigurationObj_MessageContent> configObjMsg = new List<ConfigurationObj_MessageContent>();
            // Qty is hex and bounds the loop. Each entry wraps one inner element whose name
            // selects the content kind.
            int size = Convert.ToInt32(nodeTmp.Attributes["Qty"].Value, 16);
            XmlNode xmlTmp = nodeTmp.FirstChild;
            ConfigurationObj_MessageContent ele;
            for (int idx = 0; idx < size; idx++)
            {
                ele = new ConfigurationObj_MessageContent();
                XmlNode xmlTmp2 = xmlTmp.FirstChild;
                // A Structure holds an OBIS logical name and a hex attribute id. Any other element
                // name is treated as an octet string and converted to text through
                // UsefulFunction.OctetStringToString.
                if (xmlTmp2.Name == "Structure")
                {
                    ele.OctetStringOrStruct = ConfigurationObj_MessageContent.MessageContentType.Structure;
                    XmlNode xmlTmp3 = xmlTmp2.FirstChild;

                    ele.Obis = xmlTmp3.Attributes["Value"].Value;
                    xmlTmp3 = xmlTmp3.NextSibling;
                    ele.AttributeId = Convert.ToByte(xmlTmp3.Attributes["Value"].Value, 16);
                }
                else
                {
                    ele.OctetStringOrStruct = ConfigurationObj_MessageContent.MessageContentType.OctetString;
                    ele.Text = UsefulFunction.OctetStringToString(xmlTmp2.Attributes["Value"].Value);
                }
                configObjMsg.Add(ele);
                xmlTmp = xmlTmp.NextSibling;
            }
            return configObjMsg;
        }
        private static IPMsgTargetAddr XmlToMsgTargetAddr(XmlNode xmlNode)
        {
            IPMsgTargetAddr ele = new IPMsgTargetAddr();
            // The domain name passes through OctetStringToString. The port is hex, so "1F90" gives
            // 8080.
            XmlNode xmlTmp = xmlNode.FirstChild;
            ele.DomainName = UsefulFunction.OctetStringToString(xmlTmp.Attributes["Value"].Value);
            xmlTmp = xmlTmp.NextSibling;
            ele.PortNumber = Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16);
            return ele;
        }

        private static ActionItem XmlToActionItem(XmlNode Child)
        {
            ActionItem item = new ActionItem();
            XmlNode xmlTmp = Child.FirstChild;
            item.ScriptName = xmlTmp.Attributes["Value"].Value;
            xmlTmp = xmlTmp.NextSibling;
            // A NullData element instead of a number makes the selector 0, so an absent selector
            // and an explicit selector of 0 end up the same.
            if (xmlTmp.Name == "NullData")
            {
                item.ScriptSelector = 0;
            }
            else
            {
                item.ScriptSelector = Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16);
            }
            return item;
        }
        private static object XmlToActionList(XmlNode Child)
        {
            List<ActionItem> Actionlist = new List<ActionItem>();
            // Always reads exactly two action items, the first child and its next sibling. Any
            // further children are ignored.
            XmlNode xmlTmp = Child.FirstChild;
            Actionlist.Add(XmlToActionItem(xmlTmp));
            Actionlist.Add(XmlToActionItem(xmlTmp.NextSibling));
            return Actionlist;
        }

        private static object XmlToActivationStatus(XmlNode Child)
        {
            List<FunctionStatusType> list = new List<FunctionStatusType>();
            // One status per child node, with no Qty check. The cast is needed because the
            // per-item reader returns object.
            foreach (XmlNode node in Child.ChildNodes)
            {
                list.Add((FunctionStatusType)XmlmToFunctionStatusType(node));
            }


            return list;
        }
        private static object XmlmToFunctionStatusType(XmlNode Child)
        {
            FunctionStatusType type = new FunctionStatusType();
            type.FunctionName = Child.ChildNodes[0].Attributes["Value"].Value.ToString();
            // Only a parsed value of exactly 1 becomes true. "01" gives true, while "00" and "02"
            // both give false.
            type.FunctionStatus = Convert.ToByte(Child.ChildNodes[1].Attributes["Value"].Value, 16) == 1 ? true : false;

            return type;
        }


        private static object XmlToFunctionList(XmlNode Child)
        {
            // Each child node becomes one functional block; an error in any block aborts the whole
            // list.
            List<FunctionalBlock> list = new List<FunctionalBlock>();
            foreach (XmlNode node in Child.ChildNodes)
            {
                list.Add((FunctionalBlock)XmlToFunctionalBlock(node));
            }


            return list;
        }
        private static object XmlToFunctionalBlock(XmlNode Child)
        {
            FunctionalBlock type = new FunctionalBlock();
            // The first child is the function name. The second child's children are each turned
            // into one FunctionDefinition.
            type.FunctionName = Child.ChildNodes[0].Attributes["Value"].Value.ToString();

            type.FunctionSpecification = new List<FunctionDefinition>();

            foreach (XmlNode node in Child.ChildNodes[1].ChildNodes)
            {
                type.FunctionSpecification.Add((FunctionDefinition)XmlToFunctionDefinition(node));
            }

            return type;
        }

        private static object XmlToFunctionDefinition(XmlNode Child)
        {
            FunctionDefinition type = new FunctionDefinition();

            // The class id is a hex UInt16, so "0008" gives 8; the logical name follows as text.
            type.ClassId = Convert.ToUInt16(Child.ChildNodes[0].Attributes["Value"].Value, 16);

            type.LogicalName = Child.ChildNodes[1].Attributes["Value"].Value.ToString();


            return type;
        }

        //从配置文件中解析UInt16数组
        private static object XmlToUInt16Array(XmlNode Child)
        {
            List<UInt16> tmpList = new List<UInt16>();
            // Same Qty-driven walk as the other arrays; each value must fit an unsigned 16-bit
            // number in hex, up to FFFF.
            int size = Convert.ToInt32(Child.Attributes["Qty"].Value, 16);
            XmlNode xmlTmp = Child.FirstChild;
            for (int idx = 0; idx < size; idx++)
            {
                tmpList.Add(Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16));
                xmlTmp = xmlTmp.NextSibling;
            }

            return tmpList;
        }


        private static object XmlToEmergencyProfile(XmlNode Child)
        {
            EmergencyProfileType profile = new EmergencyProfileType();

            // Reads three children in order: hex profile id, an activation time for
            // CustomDateTime.Parse, and a hex UInt32 duration.
            XmlNode xmlTmp = Child.FirstChild;
            profile.ProfileId = Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            profile.ActivationTime = CustomDateTime.Parse(xmlTmp.Attributes["Value"].Value);
            xmlTmp = xmlTmp.NextSibling;
            profile.Duration = Convert.ToUInt32(xmlTmp.Attributes["Value"].Value, 16);

            return profile;
        }



        //从配置文件中解析LTE_qos_type
        private static object XmlToLTE_qos_type(XmlNode Child)
        {
            LTE_qos_type lteQos = new LTE_qos_type();
            XmlNode xmlTmp = Child.FirstChild;

            // Two hex UInt16 timer values come first, then two hex bytes for RSRQ and RSRP.
            lteQos.T3402 = Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            lteQos.T3412 = Convert.ToUInt16(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            lteQos.RSRQ = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            lteQos.RSRP = Convert.ToByte(xmlTmp.Attributes["Value"].Value, 16);
            xmlTmp = xmlTmp.NextSibling;
            // qRxlevMin goes through ToSByte, so the hex text is two's complement: "E0" gives -32.
            lteQos.qRxlevMin = Convert.ToSByte(xmlTmp.Attributes["Value"].Value, 16);

            return lteQos;
        }

    }
}
