/*
 * Converts in-memory value collections (multicast parameters, excluded channel ranges, SCHC rule
 * and fragmentation settings, mark and space frequencies, plain value lists, demand settings,
 * season profiles and object access lists) into XML trees of Array, Structure and typed leaf
 * elements, then hands each tree to ParseXML to become request text. Each
 * BuildXmlTextFromObjectType overload creates its own XmlDocument and builds a root element that
 * is never attached to that document, with numbers written as zero-padded upper-case hex in Value
 * and Qty attributes. Once the tree is built, the overload picks a confirm-service byte from the
 * ConfirmService flag under clDLMS. It then fills an ObjectInstance from the instance fields
 * classId, obISCode and attributeID or methodid, so those must be set before any call. The
 * season-profile and access-list overloads delegate tree building to BuildXmlTextFromData, which
 * builds into an XmlDocument the caller passes in and returns the detached element.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    /// <summary>
    /// DLMS类的抽象类型
    /// </summary>
    public abstract partial class ClassBase : ICloneable
    {
        #region 函数
        /// <summary>
        /// 构造 多播参数组XML报文
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<MulticastParameters> multicastsParameters,ref string xmlText,XmlType buildType)
        {
            // Builds one top-level Array holding one nine-field Structure per MulticastParameters
            // entry, in list order, then wraps that Array in a set or action request depending on
            // buildType.
            XmlDocument xmldoc;
            XmlElement xmlelem;
            XmlAttribute xmlattr;
            XmlElement arrayMulticastParameters;
            xmldoc = new XmlDocument();
            xmlelem = xmldoc.CreateElement("Array");
            xmlattr = xmldoc.CreateAttribute("Qty");
            // Element counts are written as four hex digits: 2 entries give "0002" and 300 give
            // "012C". An empty list still produces a valid Array with Qty "0000" and no children,
            // and the request is built as usual.
            xmlattr.Value = multicastsParameters.Count.ToString("X4");
            xmlelem.SetAttributeNode(xmlattr);
            foreach (MulticastParameters mcParams in multicastsParameters)
            {
                arrayMulticastParameters = xmldoc.CreateElement("Structure");
                xmlattr = xmldoc.CreateAttribute("Qty");
                // The literal 9 has to match the nine leaf elements appended below. Adding or
                // removing a field means updating this count too.
                xmlattr.Value = "0009";
                arrayMulticastParameters.SetAttributeNode(xmlattr);
                XmlElement XMLEle1 = xmldoc.CreateElement("DoubleLongUnsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                // "X8" pads to eight hex digits, so an address of 26 becomes "0000001A". The
                // format sets a minimum width, so wider values are never cut short.
                xmlattr.Value = mcParams.McAddr.ToString("X8");
                XMLEle1.SetAttributeNode(xmlattr);
                arrayMulticastParameters.AppendChild(XMLEle1);
                XMLEle1 = xmldoc.CreateElement("OctetString");
                xmlattr = xmldoc.CreateAttribute("Value");
                // The key is copied into Value exactly as given, with no hex formatting, so the
                // caller must supply it already in the text form the OctetString builder accepts.
                xmlattr.Value = mcParams.McKey;
                XMLEle1.SetAttributeNode(xmlattr);
                arrayMulticastParameters.AppendChild(XMLEle1);
                XMLEle1 = xmldoc.CreateElement("DoubleLongUnsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = mcParams.McMinFcount.ToString("X8");
                XMLEle1.SetAttributeNode(xmlattr);
                arrayMulticastParameters.AppendChild(XMLEle1);
                XMLEle1 = xmldoc.CreateElement("DoubleLongUnsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = mcParams.McMaxFcount.ToString("X8");
                XMLEle1.SetAttributeNode(xmlattr);
                arrayMulticastParameters.AppendChild(XMLEle1);
                XMLEle1 = xmldoc.CreateElement("DateTime");
                xmlattr = xmldoc.CreateAttribute("Value");
                // Unlike the neighbouring fields, the start time uses plain ToString() with no
                // format, so its text is whatever that value's type produces.
                xmlattr.Value = mcParams.McStartTime.ToString();
                XMLEle1.SetAttributeNode(xmlattr);
                arrayMulticastParameters.AppendChild(XMLEle1);
                XMLEle1 = xmldoc.CreateElement("LongUnsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                // Four hex digits, so a duration of 60 becomes "003C".
                xmlattr.Value = mcParams.McDuration.ToString("X4");
                XMLEle1.SetAttributeNode(xmlattr);
                arrayMulticastParameters.AppendChild(XMLEle1);
                XMLEle1 = xmldoc.CreateElement("Enum");
                xmlattr = xmldoc.CreateAttribute("Value");
                // "X2" is a minimum of two hex digits, so 5 becomes "05". A value above 0xFF would
                // still print in full, with more than two digits.
                xmlattr.Value = mcParams.McClass.ToString("X2");
                XMLEle1.SetAttributeNode(xmlattr);
                arrayMulticastParameters.AppendChild(XMLEle1);
                XMLEle1 = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = mcParams.McDownlinkDatarate.ToString("X2");
                XMLEle1.SetAttributeNode(xmlattr);
                arrayMulticastParameters.AppendChild(XMLEle1);
                XMLEle1 = xmldoc.CreateElement("DoubleLongUnsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = mcParams.McDownlinkFrequency.ToString("X8");
                XMLEle1.SetAttributeNode(xmlattr);
                arrayMulticastParameters.AppendChild(XMLEle1);
                // The Structure is attached to the Array only after all nine children are in
                // place. AppendChild order fixes the field order inside each entry.
                xmlelem.AppendChild(arrayMulticastParameters);
            }           
            // The two constant bytes are selected only by the ConfirmService flag and passed
            // unchanged to the request builders.
            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirmService = 0xC1;
            }
            else
            {
                confirmService = 0x81;
            }
            // SetRequestNormal addresses the target by attribute id and ActionRequestNormal by
            // method id. For any other buildType, xmlText keeps the value the caller passed in and
            // the method still returns true.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance classInfo = new ObjectInstance();
                classInfo.CLSID = classId;
                classInfo.OBISCode = obISCode;
                classInfo.AttrID = attributeID;
                // xmlelem was created by xmldoc but never appended to it, so the builder receives
                // the document and the detached root together.
                xmlText = ParseXML.BuildSetRequestNormal(confirmService, classInfo, xmldoc, xmlelem);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance classInfo = new ObjectInstance();
                classInfo.CLSID = classId;
                classInfo.OBISCode = obISCode;
                classInfo.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(confirmService, classInfo, xmldoc, xmlelem);
            }
            // The result is true on every path that reaches here. Only the builders' output in
            // xmlText distinguishes a set from an action.
            return true;
        }

        /// <summary>
        /// 构造 准备取消频段数据块XML报文
        /// </summary>
        protected bool BuildXmlTextFromObjectType(ExcludedChannelRanges excludedChannelRanges, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmldoc;
            XmlElement xmlelem;
            XmlAttribute xmlattr;
            xmldoc = new XmlDocument();
            // The root is a two-field Structure: an Integer count followed by an Array of channel
            // ranges.
            xmlelem = xmldoc.CreateElement("Structure");
            xmlattr = xmldoc.CreateAttribute("Qty");
            xmlattr.Value = "0002";
            xmlelem.SetAttributeNode(xmlattr);

            XmlElement XMLEle1 = xmldoc.CreateElement("Integer");
            xmlattr = xmldoc.CreateAttribute("Value");
            // The count comes from NumberOfRanges itself, not from RangesList.Length, so each
            // value is written exactly as it was set.
            xmlattr.Value = excludedChannelRanges.NumberOfRanges.ToString("X2");
            XMLEle1.SetAttributeNode(xmlattr);
            xmlelem.AppendChild(XMLEle1);

            XMLEle1 = xmldoc.CreateElement("Array");
            xmlattr = xmldoc.CreateAttribute("Qty");
            // A null RangesList still yields an empty Array whose Qty is "0000", and the Integer
            // count is written regardless.
            if (excludedChannelRanges.RangesList != null)
            {
                // This Qty uses eight hex digits, so three ranges give "00000003".
                xmlattr.Value = excludedChannelRanges.RangesList.Length.ToString("X8");
                for (int index = 0; index < excludedChannelRanges.RangesList.Length; index++)
                {
                    // Each range becomes a two-field Structure holding its start channel and then
                    // its end channel, both as LongUnsigned.
                    XmlElement structRange = xmldoc.CreateElement("Structure");
                    XmlAttribute structRangeAttr = xmldoc.CreateAttribute("Qty");
                    structRangeAttr.Value = "0002";
                    structRange.SetAttributeNode(structRangeAttr);
                    XmlElement LongUnsigned = xmldoc.CreateElement("LongUnsigned");
                    XmlAttribute LongUnsignedAttr = xmldoc.CreateAttribute("Value");
                    // Channel numbers use four hex digits, so channel 10 becomes "000A" and
                    // channel 300 becomes "012C".
                    LongUnsignedAttr.Value = excludedChannelRanges.RangesList[index].StartChannelNumber.ToString("X4");
                    LongUnsigned.SetAttributeNode(LongUnsignedAttr);
                    structRange.AppendChild(LongUnsigned);

                    LongUnsigned = xmldoc.CreateElement("LongUnsigned");
                    LongUnsignedAttr = xmldoc.CreateAttribute("Value");
                    LongUnsignedAttr.Value = excludedChannelRanges.RangesList[index].EndChannelNumber.ToString("X4");
                    LongUnsigned.SetAttributeNode(LongUnsignedAttr);
                    structRange.AppendChild(LongUnsigned);
                    XMLEle1.AppendChild(structRange);
                }
            }
            else
            {
                xmlattr.Value = "0000";
            }
            // The Qty attribute is attached only after the branch above, because its value depends
            // on whether RangesList was null.
            XMLEle1.SetAttributeNode(xmlattr);
            xmlelem.AppendChild(XMLEle1);

            // The confirm byte is chosen the same way as in the other overloads, from the
            // ConfirmService flag.
            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirmService = 0xC1;
            }
            else
            {
                confirmService = 0x81;
            }
            // The same dispatch applies: a set request uses the attribute id, an action request
            // uses the method id, and other types leave xmlText untouched.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance classInfo = new ObjectInstance();
                classInfo.CLSID = classId;
                classInfo.OBISCode = obISCode;
                classInfo.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(confirmService, classInfo, xmldoc, xmlelem);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance classInfo = new ObjectInstance();
                classInfo.CLSID = classId;
                classInfo.OBISCode = obISCode;
                classInfo.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(confirmService, classInfo, xmldoc, xmlelem);
            }
            return true;
        }

        /// <summary>
        /// 构造 SCHC-CD规则XML报文
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<SchcCdRulesElement> schcCdRules, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmldoc;
            XmlElement xmlelem;
            XmlAttribute xmlattr;
            XmlElement arraySchcCDRules;
            xmldoc = new XmlDocument();
            // Each SchcCdRulesElement becomes a Structure of a rule id plus a one-entry Array
            // wrapping a seven-field content Structure, so three rules produce three such nested
            // groups.
            xmlelem = xmldoc.CreateElement("Array");
            xmlattr = xmldoc.CreateAttribute("Qty");
            // The outer count equals the list length in four hex digits, so 12 rules give "000C".
            xmlattr.Value = schcCdRules.Count.ToString("X4");
            xmlelem.SetAttributeNode(xmlattr);
            foreach (SchcCdRulesElement item in schcCdRules)
            {
                arraySchcCDRules = xmldoc.CreateElement("Structure");
                xmlattr = xmldoc.CreateAttribute("Qty");
                // There are two children: the RuleId Unsigned and the ruleItem Array appended at
                // the end of the iteration.
                xmlattr.Value = "0002";
                arraySchcCDRules.SetAttributeNode(xmlattr);

                XmlElement ruleId = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = item.RuleId.ToString("X2");
                ruleId.SetAttributeNode(xmlattr);
                arraySchcCDRules.AppendChild(ruleId);

                XmlElement ruleItem = xmldoc.CreateElement("Array");
                xmlattr = xmldoc.CreateAttribute("Qty");
                // The inner Array always declares exactly one entry, because each list item
                // contributes a single content Structure.
                xmlattr.Value = "0001";
                ruleItem.SetAttributeNode(xmlattr);

                XmlElement content = xmldoc.CreateElement("Structure");
                xmlattr = xmldoc.CreateAttribute("Qty");
                // Seven fields are declared. TargetValue adds one only when it is a string or a
                // byte, so any other type builds nothing and returns false.
                xmlattr.Value = "0007";
                content.SetAttributeNode(xmlattr);

                // Field order is fixed by the append sequence: FieldId, FieldLength,
                // FieldPosition, DirectionIndicator, TargetValue, MatchingOperator, then
                // CompressionDecompressionAction.
                XmlElement data = xmldoc.CreateElement("Enum");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = item.FieldId.ToString("X2");
                data.SetAttributeNode(xmlattr);
                content.AppendChild(data);

                data = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = item.FieldLength.ToString("X2");
                data.SetAttributeNode(xmlattr);
                content.AppendChild(data);

                data = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = item.FieldPosition.ToString("X2");
                data.SetAttributeNode(xmlattr);
                content.AppendChild(data);

                data = xmldoc.CreateElement("Enum");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = item.DirectionIndicator.ToString("X2");
                data.SetAttributeNode(xmlattr);
                content.AppendChild(data);

                 // The element type is chosen from the runtime type of TargetValue. A null
                 // TargetValue makes GetType throw a NullReferenceException before anything is
                 // returned.
                 switch (item.TargetValue.GetType())
                {
                    case System.Type t when t == typeof(string):
                        data = xmldoc.CreateElement("OctetString");
                        xmlattr = xmldoc.CreateAttribute("Value");
                        // A string target is written verbatim as an OctetString value, with no
                        // conversion.
                        xmlattr.Value = item.TargetValue.ToString();
                        data.SetAttributeNode(xmlattr);
                        content.AppendChild(data);
                        break;
                    case System.Type t when t == typeof(byte):
                        data = xmldoc.CreateElement("Unsigned");
                        xmlattr = xmldoc.CreateAttribute("Value");
                        // A byte target is converted and written as two hex digits, so 5 becomes
                        // "05" and 200 becomes "C8".
                        xmlattr.Value = Convert.ToByte(item.TargetValue).ToString("X2");
                        data.SetAttributeNode(xmlattr);
                        content.AppendChild(data);
                        break;
                    default:
                        // Leaving here abandons the whole document, including rules already built
                        // in earlier iterations, and xmlText keeps whatever value the caller
                        // passed.
                        return false;
                }

                data = xmldoc.CreateElement("Enum");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = item.MatchingOperator.ToString("X2");
                data.SetAttributeNode(xmlattr);
                content.AppendChild(data);

                data = xmldoc.CreateElement("Enum");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = item.CompressionDecompressionAction.ToString("X2");
                data.SetAttributeNode(xmlattr);
                content.AppendChild(data);
                // Nesting is completed from the inside out: content into ruleItem, ruleItem into
                // the rule Structure, then that Structure into the outer Array.
                ruleItem.AppendChild(content);
                arraySchcCDRules.AppendChild(ruleItem);
                xmlelem.AppendChild(arraySchcCDRules);
            }
            // The confirm byte is chosen from the ConfirmService flag only after every rule has
            // been built successfully.
            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirmService = 0xC1;
            }
            else
            {
                confirmService = 0x81;
            }
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance classInfo = new ObjectInstance();
                classInfo.CLSID = classId;
                classInfo.OBISCode = obISCode;
                classInfo.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(confirmService, classInfo, xmldoc, xmlelem);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance classInfo = new ObjectInstance();
                classInfo.CLSID = classId;
                classInfo.OBISCode = obISCode;
                classInfo.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(confirmService, classInfo, xmldoc, xmlelem);
            }
            return true;
        }

        /// <summary>
        /// 构造 SCHC-FR参数XML报文
        /// </summary>
        protected bool BuildXmlTextFromObjectType(SchcFrParam schcFrParam, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmldoc;
            XmlElement xmlelem;
            XmlAttribute xmlattr;
            xmldoc = new XmlDocument();
            // The root Structure holds eight fields: seven scalars appended in order, then the
            // RuleParams Array appended last.
            xmlelem = xmldoc.CreateElement("Structure");
            xmlattr = xmldoc.CreateAttribute("Qty");
            xmlattr.Value = "0008";
            xmlelem.SetAttributeNode(xmlattr);

            XmlElement XMLEle1 = xmldoc.CreateElement("Enum");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = schcFrParam.RuleIdScheme.ToString("X2");
            XMLEle1.SetAttributeNode(xmlattr);
            xmlelem.AppendChild(XMLEle1);

            XMLEle1 = xmldoc.CreateElement("LongUnsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            // MaxPacketSize is written as four hex digits, so 1280 becomes "0500".
            xmlattr.Value = schcFrParam.MaxPacketSize.ToString("X4");
            XMLEle1.SetAttributeNode(xmlattr);
            xmlelem.AppendChild(XMLEle1);

            XMLEle1 = xmldoc.CreateElement("Unsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = schcFrParam.PaddingL2WordSize.ToString("X2");
            XMLEle1.SetAttributeNode(xmlattr);
            xmlelem.AppendChild(XMLEle1);

            XMLEle1 = xmldoc.CreateElement("Unsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = schcFrParam.PaddingBitsValue.ToString("X2");
            XMLEle1.SetAttributeNode(xmlattr);
            xmlelem.AppendChild(XMLEle1);

            XMLEle1 = xmldoc.CreateElement("LongUnsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = schcFrParam.DelayAfterTransmission.ToString("X4");
            XMLEle1.SetAttributeNode(xmlattr);
            xmlelem.AppendChild(XMLEle1);

            XMLEle1 = xmldoc.CreateElement("Bool");
            xmlattr = xmldoc.CreateAttribute("Value");
            // The boolean becomes the text "01" or "00" rather than true or false.
            xmlattr.Value = schcFrParam.InterleavedPacketTran == true ? "01" : "00";
            XMLEle1.SetAttributeNode(xmlattr);
            xmlelem.AppendChild(XMLEle1);

            XMLEle1 = xmldoc.CreateElement("Unsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = schcFrParam.WindowSize.ToString("X2");
            XMLEle1.SetAttributeNode(xmlattr);
            xmlelem.AppendChild(XMLEle1);

            XmlElement arrayRuleParams;
            arrayRuleParams = xmldoc.CreateElement("Array");
            xmlattr = xmldoc.CreateAttribute("Qty");
            // Reading Count means a null RuleParams throws here. An empty list gives an Array with
            // Qty "0000".
            xmlattr.Value = schcFrParam.RuleParams.Count.ToString("X4");
            arrayRuleParams.SetAttributeNode(xmlattr);
            foreach (RuleParamElement ruleParam in schcFrParam.RuleParams)
            {
                XmlElement xmlelemItems = xmldoc.CreateElement("Structure");
                xmlattr = xmldoc.CreateAttribute("Qty");
                // "000A" is ten in hex and matches the ten leaf elements appended for each rule
                // parameter set.
                xmlattr.Value = "000A";
                xmlelemItems.SetAttributeNode(xmlattr);

                XmlElement xmlelemItem = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = ruleParam.RuleId.ToString("X2");
                xmlelemItem.SetAttributeNode(xmlattr);
                xmlelemItems.AppendChild(xmlelemItem);

                xmlelemItem = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = ruleParam.RuleIdLen.ToString("X2");
                xmlelemItem.SetAttributeNode(xmlattr);
                xmlelemItems.AppendChild(xmlelemItem);

                xmlelemItem = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = ruleParam.DtagLen.ToString("X2");
                xmlelemItem.SetAttributeNode(xmlattr);
                xmlelemItems.AppendChild(xmlelemItem);

                xmlelemItem = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = ruleParam.WLen.ToString("X2");
                xmlelemItem.SetAttributeNode(xmlattr);
                xmlelemItems.AppendChild(xmlelemItem);

                xmlelemItem = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = ruleParam.FcnLen.ToString("X2");
                xmlelemItem.SetAttributeNode(xmlattr);
                xmlelemItems.AppendChild(xmlelemItem);

                xmlelemItem = xmldoc.CreateElement("Enum");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = ruleParam.RcsAlgorithm.ToString("X2");
                xmlelemItem.SetAttributeNode(xmlattr);
                xmlelemItems.AppendChild(xmlelemItem);

                xmlelemItem = xmldoc.CreateElement("Enum");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = ruleParam.ReliabilityMode.ToString("X2");
                xmlelemItem.SetAttributeNode(xmlattr);
                xmlelemItems.AppendChild(xmlelemItem);

                xmlelemItem = xmldoc.CreateElement("LongUnsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                // Both timers use four hex digits, so 3600 becomes "0E10".
                xmlattr.Value = ruleParam.RetransmissionTimer.ToString("X4");
                xmlelemItem.SetAttributeNode(xmlattr);
                xmlelemItems.AppendChild(xmlelemItem);

                xmlelemItem = xmldoc.CreateElement("LongUnsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = ruleParam.InactivityTimer.ToString("X4");
                xmlelemItem.SetAttributeNode(xmlattr);
                xmlelemItems.AppendChild(xmlelemItem);

                xmlelemItem = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = ruleParam.MaxAckRequest.ToString("X2");
                xmlelemItem.SetAttributeNode(xmlattr);
                xmlelemItems.AppendChild(xmlelemItem);

                arrayRuleParams.AppendChild(xmlelemItems);
            }
            // Appending the Array last makes it the eighth field, in line with the "0008" declared
            // on the root.
            xmlelem.AppendChild(arrayRuleParams);

            // The confirm byte is picked from ConfirmService exactly as in the other overloads.
            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirmService = 0xC1;
            }
            else
            {
                confirmService = 0x81;
            }
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance classInfo = new ObjectInstance();
                classInfo.CLSID = classId;
                classInfo.OBISCode = obISCode;
                classInfo.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(confirmService, classInfo, xmldoc, xmlelem);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance classInfo = new ObjectInstance();
                classInfo.CLSID = classId;
                classInfo.OBISCode = obISCode;
                classInfo.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(confirmService, classInfo, xmldoc, xmlelem);
            }
            return true;
        }

        /// <summary>
        /// 构造 标记与空位频率XML报文
        /// </summary>
        protected bool BuildXmlTextFromObjectType(FrequenciesType data, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmldoc;
            XmlElement xmlelem;
            XmlAttribute xmlattr;
            xmldoc = new XmlDocument();
            // A fixed two-field Structure: mark frequency first, then space frequency.
            xmlelem = xmldoc.CreateElement("Structure");
            xmlattr = xmldoc.CreateAttribute("Qty");
            xmlattr.Value = "0002";
            xmlelem.SetAttributeNode(xmlattr);

            XmlElement XMLEle1 = xmldoc.CreateElement("DoubleLongUnsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            // Frequencies are written as eight hex digits, so 72000 becomes "00011940".
            xmlattr.Value = data.MarkFrequency.ToString("X8");
            XMLEle1.SetAttributeNode(xmlattr);
            xmlelem.AppendChild(XMLEle1);

            XMLEle1 = xmldoc.CreateElement("DoubleLongUnsigned");
            xmlattr = xmldoc.CreateAttribute("Value");
            xmlattr.Value = data.SpaceFrequency.ToString("X8");
            XMLEle1.SetAttributeNode(xmlattr);
            xmlelem.AppendChild(XMLEle1);

            // The confirm byte and the set/action dispatch below match the other overloads, so any
            // other buildType leaves xmlText unchanged.
            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirmService = 0xC1;
            }
            else
            {
                confirmService = 0x81;
            }
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance classInfo = new ObjectInstance();
                classInfo.CLSID = classId;
                classInfo.OBISCode = obISCode;
                classInfo.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(confirmService, classInfo, xmldoc, xmlelem);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance classInfo = new ObjectInstance();
                classInfo.CLSID = classId;
                classInfo.OBISCode = obISCode;
                classInfo.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(confirmService, classInfo, xmldoc, xmlelem);
            }
            return true;
        }

        /// <summary>
        /// 构造XML报文
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<string> data,
            ref string xmlText,XmlType buildType,RegisterType objType, int dataFormat)
        {
            XmlDocument xmldoc;
            XmlElement xmlelem = null;
            XmlAttribute xmlattr = null;
            xmldoc = new XmlDocument();
            // dataFormat picks the container: 1 gives an Array and 2 gives a Structure. Any other
            // value returns false before the confirm byte or xmlText is touched.
            if (dataFormat == 1)
            {
                xmlelem = xmldoc.CreateElement("Array");
                xmlattr = xmldoc.CreateAttribute("Qty");
                xmlattr.Value = data.Count.ToString("X4");
                xmlelem.SetAttributeNode(xmlattr);
            }
            else if (dataFormat == 2)
            {
                xmlelem = xmldoc.CreateElement("Structure");
                xmlattr = xmldoc.CreateAttribute("Qty");
                // Both containers declare the item count in four hex digits, so five strings give
                // "0005".
                xmlattr.Value = data.Count.ToString("X4");
                xmlelem.SetAttributeNode(xmlattr);
            }
            else
            {
                return false;
            }
            foreach (string obj in data)
            {
                // The element name is the RegisterType value's ToString() text, so every child
                // shares one element type named after that enum member.
                XmlElement XMLEle1 = xmldoc.CreateElement(objType.ToString());
                xmlattr = xmldoc.CreateAttribute("Value");
                // Each string goes into Value verbatim, so the caller must pass text already
                // formatted for the chosen element type.
                xmlattr.Value = obj;
                XMLEle1.SetAttributeNode(xmlattr);
                xmlelem.AppendChild(XMLEle1);
            }
            // The object instance is prepared before dispatch, and only the id that matches
            // buildType is filled in afterwards.
            ObjectInstance classInfo = new ObjectInstance();
            classInfo.CLSID = classId;
            classInfo.OBISCode = obISCode;
            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirmService = 0xC1;
            }
            else
            {
                confirmService = 0x81;
            }
            if (buildType == XmlType.SetRequestNormal)
            {
                classInfo.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(confirmService, classInfo, xmldoc, xmlelem);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                classInfo.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(confirmService, classInfo, xmldoc, xmlelem);
            }
            return true;
        }

        /// <summary>
        /// 构造 需量设置XML报文
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<DemandParams> data,
            ref string xmlText, XmlType buildType)
        {
            XmlDocument xmldoc;
            XmlElement xmlelem;
            XmlAttribute xmlattr;
            xmldoc = new XmlDocument();
            // Each DemandParams becomes a three-field Structure inside a counted Array, kept in
            // list order.
            xmlelem = xmldoc.CreateElement("Array");
            xmlattr = xmldoc.CreateAttribute("Qty");
            xmlattr.Value = data.Count.ToString("X4");
            xmlelem.SetAttributeNode(xmlattr);
            foreach (DemandParams obj in data)
            {
                XmlElement xmlelem2 = xmldoc.CreateElement("Structure");
                xmlattr = xmldoc.CreateAttribute("Qty");
                // The three fields are all Unsigned: DemandType, Period, then PeriodNum.
                xmlattr.Value = "0003";
                xmlelem2.SetAttributeNode(xmlattr);
                XmlElement XMLEle1 = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                // Each is written as two hex digits, so a period of 15 becomes "0F".
                xmlattr.Value = obj.DemandType.ToString("X2");
                XMLEle1.SetAttributeNode(xmlattr);
                xmlelem2.AppendChild(XMLEle1);
                XMLEle1 = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = obj.Period.ToString("X2");
                XMLEle1.SetAttributeNode(xmlattr);
                xmlelem2.AppendChild(XMLEle1);
                XMLEle1 = xmldoc.CreateElement("Unsigned");
                xmlattr = xmldoc.CreateAttribute("Value");
                xmlattr.Value = obj.PeriodNum.ToString("X2");
                XMLEle1.SetAttributeNode(xmlattr);
                xmlelem2.AppendChild(XMLEle1);
                xmlelem.AppendChild(xmlelem2);
            }
            ObjectInstance classInfo = new ObjectInstance();
            classInfo.CLSID = classId;
            classInfo.OBISCode = obISCode;
            classInfo.AttrID = attributeID;
            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirmService = 0xC1;
            }
            else
            {
                confirmService = 0x81;
            }
            // buildType is not consulted here, so this overload only ever produces a set request
            // addressed by attributeID.
            xmlText = ParseXML.BuildSetRequestNormal(confirmService, classInfo, xmldoc, xmlelem);
            return true;
        }

        /// <summary>
        /// 构造 季时区XML报文
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<SeasonProfile> data,
            ref string xmlText, XmlType buildType, int SeasonProfileStartTimeDataType = 0x09)
        {
            XmlDocument xmldoc;
            xmldoc = new XmlDocument();
            // The tree is built into this method's own xmldoc, so the returned element belongs to
            // the document that is passed on to the builder.
            XmlElement xmlelem = BuildXmlTextFromData(data, xmldoc, SeasonProfileStartTimeDataType);
            ObjectInstance classInfo = new ObjectInstance();
            classInfo.CLSID = classId;
            classInfo.OBISCode = obISCode;
            classInfo.AttrID = attributeID;
            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirmService = 0xC1;
            }
            else
            {
                confirmService = 0x81;
            }
            // As with demand settings, buildType is ignored and only a set request is produced.
            xmlText = ParseXML.BuildSetRequestNormal(confirmService, classInfo, xmldoc, xmlelem);
            return true;
        }

        /// <summary>
        /// 构造 季时区XML报文
        /// </summary>
        protected XmlElement BuildXmlTextFromData(List<SeasonProfile> data, XmlDocument xmlDoc, int SeasonProfileStartTimeDataType = 0x09)
        {
            // The Array is created by xmlDoc but not appended to it. The caller decides where the
            // returned element goes.
            XmlElement xmlelem = xmlDoc.CreateElement("Array");
            XmlAttribute xmlattr;
            xmlattr = xmlDoc.CreateAttribute("Qty");
            xmlattr.Value = data.Count.ToString("X4");
            xmlelem.SetAttributeNode(xmlattr);
            foreach (SeasonProfile obj in data)
            {
                XmlElement xmlelem2 = xmlDoc.CreateElement("Structure");
                xmlattr = xmlDoc.CreateAttribute("Qty");
                // Each season becomes three fields in order: Name, StartTime, then
                // WeekProfileName.
                xmlattr.Value = "0003";
                xmlelem2.SetAttributeNode(xmlattr);
                XmlElement XMLEle1 = xmlDoc.CreateElement("OctetString");
                xmlattr = xmlDoc.CreateAttribute("Value");
                // The season name is written verbatim as OctetString text.
                xmlattr.Value = obj.Name;
                XMLEle1.SetAttributeNode(xmlattr);
                xmlelem2.AppendChild(XMLEle1);
                string strSeasonProfileStartTimeDataType = "OctetString";
                // The choice depends only on the parameter, so it is the same on every pass. The
                // default 0x09 and any unrecognised value give OctetString, while 25 (0x19) gives
                // DateTime.
                switch (SeasonProfileStartTimeDataType)
                {
                    case 9:
                        strSeasonProfileStartTimeDataType = "OctetString";
                        break;
                    case 25:
                        strSeasonProfileStartTimeDataType = "DateTime";
                        break;
                    default:
                        strSeasonProfileStartTimeDataType = "OctetString";
                        break;
                }
                XMLEle1 = xmlDoc.CreateElement(strSeasonProfileStartTimeDataType);
                xmlattr = xmlDoc.CreateAttribute("Value");
                // The start time uses plain ToString(), so its text form is whatever its type
                // produces, whichever element name was chosen.
                xmlattr.Value = obj.StartTime.ToString();
                XMLEle1.SetAttributeNode(xmlattr);
                xmlelem2.AppendChild(XMLEle1);

                XMLEle1 = xmlDoc.CreateElement("OctetString");
                xmlattr = xmlDoc.CreateAttribute("Value");
                // The week profile name is copied as given, like Name.
                xmlattr.Value = obj.WeekProfileName;
                XMLEle1.SetAttributeNode(xmlattr);
                xmlelem2.AppendChild(XMLEle1);

                xmlelem.AppendChild(xmlelem2);
            }
            return xmlelem;
        }

        /// <summary>
        /// 构造 用于配置配置对象属性访问权限数据XML报文
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<array_object_list_definition> data,
           ref string xmlText, XmlType buildType)
        {
            XmlDocument xmldoc;
            xmldoc = new XmlDocument();
            // The List type selects the access-list overload of BuildXmlTextFromData, which builds
            // into this xmldoc.
            XmlElement xmlelem = BuildXmlTextFromData(data, xmldoc);
            ObjectInstance classInfo = new ObjectInstance();
            classInfo.CLSID = classId;
            classInfo.OBISCode = obISCode;
            classInfo.AttrID = attributeID;
            byte confirmService;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirmService = 0xC1;
            }
            else
            {
                confirmService = 0x81;
            }
            // buildType is not consulted, so the access list is only ever sent as a set request
            // addressed by attributeID.
            xmlText = ParseXML.BuildSetRequestNormal(confirmService, classInfo, xmldoc, xmlelem);
            return true;
        }

        /// <summary>
        /// 构造 用于配置配置对象属性访问权限数据XML报文
        /// </summary>       
        protected XmlElement BuildXmlTextFromData(List<array_object_list_definition> data, XmlDocument xmlDoc)
        {
            // Builds a counted Array in which each entry pairs an id with a three-field object
            // description, and returns it without attaching it to xmlDoc.
            XmlElement xmlelem = xmlDoc.CreateElement("Array");
            XmlAttribute xmlattr;
            xmlattr = xmlDoc.CreateAttribute("Qty");
            // The count is four hex digits, so 20 entries give "0014".
            xmlattr.Value = data.Count.ToString("X4");
            xmlelem.SetAttributeNode(xmlattr);
            foreach (array_object_list_definition objPermissionAccess in data)
            {
                array_object_list_definition obj = objPermissionAccess;
                XmlElement xmlelem1 = xmlDoc.CreateElement("Structure");
                xmlattr = xmlDoc.CreateAttribute("Qty");
                // Each entry is a two-field Structure: the Unsigned array_object_id, then a nested
                // Structure describing the object.
                xmlattr.Value = "0002";
                xmlelem1.SetAttributeNode(xmlattr);
                XmlElement XMLEle1 = xmlDoc.CreateElement("Unsigned");
                xmlattr = xmlDoc.CreateAttribute("Value");
                xmlattr.Value = obj.array_object_id.ToString("X2");
                XMLEle1.SetAttributeNode(xmlattr);
                xmlelem1.AppendChild(XMLEle1);
                XmlElement xmlelem2 = xmlDoc.CreateElement("Structure");
                xmlattr = xmlDoc.CreateAttribute("Qty");
                // The nested Structure holds, in order, class_id as LongUnsigned, logical_name as
                // OctetString and attribute_index as Integer.
                xmlattr.Value = "0003";
                xmlelem2.SetAttributeNode(xmlattr);
                XmlElement XMLEle2 = xmlDoc.CreateElement("LongUnsigned");
                xmlattr = xmlDoc.CreateAttribute("Value");
                // class_id is written as four hex digits, so 8 becomes "0008".
                xmlattr.Value = obj.array_object_list_element.class_id.ToString("X4");
                XMLEle2.SetAttributeNode(xmlattr);
                xmlelem2.AppendChild(XMLEle2);

                XMLEle2 = xmlDoc.CreateElement("OctetString");
                xmlattr = xmlDoc.CreateAttribute("Value");
                // logical_name is written through its own ToString(), with no hex formatting
                // applied here.
                xmlattr.Value = obj.array_object_list_element.logical_name.ToString();
                XMLEle2.SetAttributeNode(xmlattr);
                xmlelem2.AppendChild(XMLEle2);

                XMLEle2 = xmlDoc.CreateElement("Integer");
                xmlattr = xmlDoc.CreateAttribute("Value");
                // attribute_index is written as two hex digits, so 2 becomes "02".
                xmlattr.Value = obj.array_object_list_element.attribute_index.ToString("X2");
                XMLEle2.SetAttributeNode(xmlattr);
                xmlelem2.AppendChild(XMLEle2);
                xmlelem1.AppendChild(xmlelem2);
                xmlelem.AppendChild(xmlelem1);
            }
            // The finished Array is returned detached, to be passed with its document to the
            // request builder.
            return xmlelem;
        }

       #endregion

    }
}
