/*
 * Builds DLMS requests for the object identified by the shared classId, obISCode, attributeID and
 * methodid fields. The ActionDataWith... helpers put one typed parameter element into an action
 * request with ParseXML.BuildActionRequestNormal. They send it with ProtocolManager.SendRecvXml
 * and reduce the reply to a bool through ParseXML.ParseActionResponseNoData. The
 * BuildXmlTextFromObjectType overloads only produce request text: they turn lists and records into
 * nested Array/Structure elements and wrap them as a set request keyed by attributeID or an action
 * request keyed by methodid, and sending is left to the caller. Action_SendAndReceivePDU skips XML
 * and sends a hand-built hex PDU, and every XML request takes its invoke byte from the
 * association's confirm-service flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace Melsazo.DLMS
{
    /// <summary>
    /// 抽象抽象出对象都有的操作。
    /// </summary>
    public abstract partial class ClassBase : ICloneable
    {
        #region 方法
        /// <summary>
        /// Turns a SpecialDay into a 10-hex-digit date string: year as 4 digits, then month, day of
        /// month and day of week as 2 digits each. Each part is either a wildcard or a decimal
        /// number converted to hex. For example Year "2024", Month "3", DayOfMonth "*", DayOfWeek
        /// "5" gives "07E8" + "03" + "FF" + "05" = "07E803FF05". A null part throws at
        /// ToUpper/Trim, and a non-numeric part throws FormatException from Convert.
        /// </summary>
        private string SpecialDay2Hex(SpecialDay day)
        {
            StringBuilder result = new StringBuilder();

            // "FFFF" is matched case-insensitively and "*" after trimming; both become the year
            // wildcard "FFFF".
            if (day.Year.ToUpper() == "FFFF" || day.Year.Trim() == "*")
            {
                result.Append("FFFF");
            }
            else
            {
                // The year is parsed as decimal and X4 is only a minimum width, so it must lie in
                // 0..65535 to stay exactly four digits and keep the later fields aligned.
                result.Append(Convert.ToInt32(day.Year).ToString("X4"));
            }

            if (day.Month.ToUpper() == "FF" || day.Month.Trim() == "*")
            {
                result.Append("FF");
            }
            else
            {
                // Convert.ToByte bounds the month to 0..255 and throws OverflowException beyond
                // it; no calendar range is checked here.
                result.Append(Convert.ToByte(day.Month).ToString("X2"));
            }

            // Day of month accepts three literal hex markers, FF, FD and FE, which are copied
            // unchanged. Only "*" is translated, to FF.
            if (day.DayOfMonth.ToUpper() == "FF")
            {
                result.Append("FF");
            }
            else if (day.DayOfMonth.ToUpper() == "FD")
            {
                result.Append("FD");
            }
            else if (day.DayOfMonth.ToUpper() == "FE")
            {
                result.Append("FE");
            }
            else if (day.DayOfMonth.Trim() == "*")
            {
                result.Append("FF");
            }
            else
            {
                // Any other day-of-month text is read as decimal, so "31" becomes "1F"; text such
                // as "FC" is not recognised and throws FormatException.
                result.Append(Convert.ToByte(day.DayOfMonth).ToString("X2"));
            }

            if (day.DayOfWeek.ToUpper() == "FF" || day.DayOfWeek.Trim() == "*")
            {
                result.Append("FF");
            }
            else
            {
                // Day of week follows the same pattern as month: "FF" or "*" gives the wildcard,
                // otherwise a decimal byte such as "7" becomes "07".
                result.Append(Convert.ToByte(day.DayOfWeek).ToString("X2"));
            }

            return result.ToString();
        }
        /// <summary>
        /// Invokes method methodIndex on this object with a NullData parameter. It returns false if
        /// the send/receive exchange fails; otherwise it returns whatever ParseActionResponseNoData
        /// makes of the reply.
        /// </summary>
        protected bool ActionDataWithNull(byte methodIndex)
        {
            List<ObjectInstance> objects = new List<ObjectInstance>();
            // The request carries this object's class id and logical name, and the method id comes
            // from the argument rather than the methodid field.
            ObjectInstance request = new ObjectInstance();
            request.CLSID = classId;
            request.OBISCode = obISCode;
            request.MethodID = methodIndex;
            objects.Add(request);

            XmlDocument doc = new XmlDocument();
            // NullData carries no Value attribute; it is the empty parameter for methods that take
            // no argument.
            XmlElement elem = doc.CreateElement("NullData");
            byte invokeid;
            // The invoke byte differs only in bit 0x40: 0xC1 when the association's ConfirmService
            // flag is set, 0x81 otherwise. Every request builder in this file repeats this choice.
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeid = 0xC1;
            }
            else
            {
                invokeid = 0x81;
            }
            string sendXml = ParseXML.BuildActionRequestNormal(invokeid, request, doc, elem);
            string recvXml = "";
            // A transport failure returns false before any parsing, so a false result does not say
            // whether the meter rejected the action or the exchange itself failed.
            if (!this.ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref recvXml))
            {
                return false;
            }
            return ParseXML.ParseActionResponseNoData(recvXml);
        }
        /// <summary>
        /// Same as the other NullData overload, but also hands back the raw response XML. RecvXml
        /// is assigned only after a successful exchange, so on a transport failure it keeps the
        /// caller's value.
        /// </summary>
        protected bool ActionDataWithNull(byte methodIndex, ref string RecvXml)
        {
            List<ObjectInstance> objects = new List<ObjectInstance>();
            ObjectInstance request = new ObjectInstance();
            request.CLSID = classId;
            request.OBISCode = obISCode;
            request.MethodID = methodIndex;
            objects.Add(request);

            XmlDocument doc = new XmlDocument();
            XmlElement elem = doc.CreateElement("NullData");
            byte invokeid;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeid = 0xC1;
            }
            else
            {
                invokeid = 0x81;
            }
            string sendXml = ParseXML.BuildActionRequestNormal(invokeid, request, doc, elem);
            string recvXml = "";
            if (!this.ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref recvXml))
            {
                return false;
            }

            // The reply is copied out before parsing, so the caller gets the XML even when
            // ParseActionResponseNoData reports failure.
            RecvXml = recvXml;
            return ParseXML.ParseActionResponseNoData(recvXml);
        }
        /// <summary>
        /// Invokes method methodIndex with an OctetString parameter whose Value is the caller's
        /// data string, placed unchanged. The caller must already supply it in the form
        /// BuildActionRequestNormal expects.
        /// </summary>
        protected bool ActionDataWithOctetString(string data, byte methodIndex)
        {
            List<ObjectInstance> objects = new List<ObjectInstance>();
            ObjectInstance request = new ObjectInstance();
            request.CLSID = classId;
            request.OBISCode = obISCode;
            request.MethodID = methodIndex;
            objects.Add(request);

            XmlDocument doc = new XmlDocument();
            XmlElement elem = doc.CreateElement("OctetString");
            XmlAttribute attr = doc.CreateAttribute("Value");
            attr.Value = data;
            elem.SetAttributeNode(attr);
            byte invokeid;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeid = 0xC1;
            }
            else
            {
                invokeid = 0x81;
            }
            string sendXml = ParseXML.BuildActionRequestNormal(invokeid, request, doc, elem);
            string recvXml = "";
            if (!this.ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref recvXml))
            {
                return false;
            }
            return ParseXML.ParseActionResponseNoData(recvXml);
        }
        /// <summary>
        /// Invokes method methodIndex with the Integer parameter 0, written as the two hex digits
        /// "00". It returns false on a transport failure, otherwise the parsed action result.
        /// </summary>
        protected bool ActionDataWithInteger0(byte methodIndex)
        {
            List<ObjectInstance> objects = new List<ObjectInstance>();
            ObjectInstance request = new ObjectInstance();
            request.CLSID = classId;
            request.OBISCode = obISCode;
            request.MethodID = methodIndex;
            objects.Add(request);

            XmlDocument doc = new XmlDocument();
            XmlElement elem = doc.CreateElement("Integer");
            XmlAttribute attri = doc.CreateAttribute("Value");
            // The value is a fixed hex literal, not a formatted number, so this overload always
            // sends zero.
            attri.Value = "00";
            elem.SetAttributeNode(attri);

            byte invokeid;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeid = 0xC1;
            }
            else
            {
                invokeid = 0x81;
            }
            string sendXml = ParseXML.BuildActionRequestNormal(invokeid, request, doc, elem);
            string recvXml = "";
            if (!this.ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref recvXml))
            {
                return false;
            }

            return ParseXML.ParseActionResponseNoData(recvXml);
        }
        /// <summary>
        /// Variant of the Integer-0 action that also returns the raw reply in resultXml. resultXml
        /// is set only when SendRecvXml succeeds.
        /// </summary>
        protected bool ActionDataWithInteger0(byte methodIndex, ref string resultXml)
        {
            List<ObjectInstance> objects = new List<ObjectInstance>();
            ObjectInstance request = new ObjectInstance();
            request.CLSID = classId;
            request.OBISCode = obISCode;
            request.MethodID = methodIndex;
            objects.Add(request);

            XmlDocument doc = new XmlDocument();
            XmlElement elem = doc.CreateElement("Integer");
            XmlAttribute attri = doc.CreateAttribute("Value");
            attri.Value = "00";
            elem.SetAttributeNode(attri);

            byte invokeid;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeid = 0xC1;
            }
            else
            {
                invokeid = 0x81;
            }
            string sendXml = ParseXML.BuildActionRequestNormal(invokeid, request, doc, elem);
            string recvXml = "";
            if (!this.ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref recvXml))
            {
                return false;
            }
            resultXml = recvXml;
            return ParseXML.ParseActionResponseNoData(recvXml);
        }
        /// <summary>
        /// Invokes method methodIndex with one typed parameter whose element name and hex width
        /// follow regType. resultXml receives the raw reply only when the exchange succeeds.
        /// </summary>
        protected bool ActionDataWithData(object param, RegisterType regType, byte methodIndex, ref string resultXml)
        {
            List<ObjectInstance> objects = new List<ObjectInstance>();
            ObjectInstance request = new ObjectInstance();
            request.CLSID = classId;
            request.OBISCode = obISCode;
            request.MethodID = methodIndex;
            objects.Add(request);

            XmlDocument doc = new XmlDocument();
            XmlElement elem;
            XmlAttribute attri;
            switch (regType)
            {
                // Each cast below unboxes, so param must be boxed as exactly that type. A boxed
                // int passed for Unsigned throws InvalidCastException even when the value would
                // fit.
                case RegisterType.Unsigned:
                    elem = doc.CreateElement("Unsigned");
                    attri = doc.CreateAttribute("Value");
                    attri.Value = ((Byte)param).ToString("X2");
                    break;
                case RegisterType.LongUnsigned:
                    elem = doc.CreateElement("LongUnsigned");
                    attri = doc.CreateAttribute("Value");
                    // A UInt16 is padded to four digits, e.g. 18 becomes "0012".
                    attri.Value = ((UInt16)param).ToString("X4");
                    break;
                case RegisterType.DoubleLongUnsigned:
                    elem = doc.CreateElement("DoubleLongUnsigned");
                    attri = doc.CreateAttribute("Value");
                    // A UInt32 is padded to eight digits, e.g. 300 becomes "0000012C".
                    attri.Value = ((UInt32)param).ToString("X8");
                    break;
                case RegisterType.VisibleString:
                    // For VisibleString the text is converted with StringToOctetString and the
                    // element name used is "VisibleString".
                    elem = doc.CreateElement("VisibleString");
                    attri = doc.CreateAttribute("Value");
                    attri.Value = UsefulFunction.StringToOctetString(param.ToString());
                    break;
                case RegisterType.Enum:
                    // Enum values are carried as a byte, formatted the same way as Unsigned.
                    elem = doc.CreateElement("Enum");
                    attri = doc.CreateAttribute("Value");
                    attri.Value = ((Byte)param).ToString("X2");
                    break;
                // Every regType not listed above, not just Integer, falls through to an Integer
                // element built from an SByte. Negative values print as their 8-bit pattern, so -1
                // becomes "FF".
                default:
                    elem = doc.CreateElement("Integer");
                    attri = doc.CreateAttribute("Value");
                    attri.Value = ((SByte)param).ToString("X2");
                    break;
            }


            // Every switch branch assigns both elem and attri, which is what lets this single line
            // attach the attribute for all of them.
            elem.SetAttributeNode(attri);

            byte invokeid;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeid = 0xC1;
            }
            else
            {
                invokeid = 0x81;
            }
            string sendXml = ParseXML.BuildActionRequestNormal(invokeid, request, doc, elem);
            string recvXml = "";
            if (!this.ClDLMS.ProtocolManager.SendRecvXml(sendXml, ref recvXml))
            {
                return false;
            }
            resultXml = recvXml;
            return ParseXML.ParseActionResponseNoData(recvXml);
        }
        /// <summary>
        /// Sends a raw hex action PDU for this object through DirectlySendAndRecvPdu and reports
        /// success from a byte of the reply. The method id comes from the methodid field, not a
        /// parameter, so it must be set before calling.
        /// </summary>
        protected bool Action_SendAndReceivePDU(string pdu)
        {
            // Raw PDU built by hand: fixed "C301C100" header, class id as 4 hex digits, the
            // logical name text as held, method id as 2 hex digits, a "01" flag, then the
            // caller's pdu hex.
            string request = "C301C100" + classId.ToString("X4") + this.obISCode + this.methodid.ToString("X2") + "01" + pdu;
            // An empty or null reply is treated as failure.
            string result = ClDLMS.ProtocolManager.DirectlySendAndRecvPdu(request, true);
            if (string.IsNullOrEmpty(result))
            {
                return false;
            }
            // Success is judged only by hex characters 6..7, the fourth byte of the reply, being
            // "00". A reply shorter than 8 characters makes Substring throw
            // ArgumentOutOfRangeException rather than return false.
            if (result.Substring(6, 2) == "00")
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Encodes a list of capture definitions as an Array of two-member Structures, each a pair
        /// of OctetStrings. It then wraps the array as set-request or action-request text in
        /// outXmlText. Nothing is sent.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<CaptureDefinitionElement> list, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement arrayElem = doc.CreateElement("Array");
            XmlAttribute attr = doc.CreateAttribute("Qty");
            // The Array count is four hex digits, e.g. 3 elements give Qty "0003"; an empty list
            // gives "0000" and no children.
            attr.Value = list.Count.ToString("X4");
            arrayElem.SetAttributeNode(attr);
            foreach (CaptureDefinitionElement element in list)
            {
                XmlElement structElem = doc.CreateElement("Structure");
                attr = doc.CreateAttribute("Qty");
                // The fixed Qty "0002" must match the two OctetString children appended below;
                // adding a member requires changing this count.
                attr.Value = "0002";
                structElem.SetAttributeNode(attr);

                XmlElement dataInformationElem = doc.CreateElement("OctetString");
                attr = doc.CreateAttribute("Value");
                // Both information blocks are copied as the element holds them, with no formatting
                // or length check.
                attr.Value = element.DataInformationBlock;
                dataInformationElem.SetAttributeNode(attr);
                structElem.AppendChild(dataInformationElem);

                XmlElement valueInformationElem = doc.CreateElement("OctetString");
                attr = doc.CreateAttribute("Value");
                attr.Value = element.ValueInformationBlock;
                valueInformationElem.SetAttributeNode(attr);
                structElem.AppendChild(valueInformationElem);

                arrayElem.AppendChild(structElem);
            }
            byte invokeid;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeid = 0xC1;
            }
            else
            {
                invokeid = 0x81;
            }
            // A set request addresses the attribute in attributeID, and an action request
            // addresses the method in methodid. Both fields must hold the intended target before
            // this is called.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeid, request, doc, arrayElem);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeid, request, doc, arrayElem);
            }
            // The result is always true; for any other xmlType outXmlText is left as the caller
            // passed it.
            return true;
        }
        /// <summary>
        /// Encodes broadcast frame counter definitions as an Array of three-member Structures:
        /// client id, counter and timestamp. It then wraps the array as set or action request text
        /// without sending it.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<BroadcastFrameCounterDefinition> list, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement arrayElem = doc.CreateElement("Array");
            XmlAttribute attr = doc.CreateAttribute("Qty");
            attr.Value = list.Count.ToString("X4");
            arrayElem.SetAttributeNode(attr);
            foreach (BroadcastFrameCounterDefinition element in list)
            {
                XmlElement structElem = doc.CreateElement("Structure");
                attr = doc.CreateAttribute("Qty");
                attr.Value = "0003";
                structElem.SetAttributeNode(attr);
                XmlElement elem = doc.CreateElement("Unsigned");
                attr = doc.CreateAttribute("Value");
                // The client id is written as two hex digits.
                attr.Value = element.ClientID.ToString("X2");
                elem.SetAttributeNode(attr);
                structElem.AppendChild(elem);

                elem = doc.CreateElement("DoubleLongUnsigned");
                attr = doc.CreateAttribute("Value");
                // The counter is written as eight hex digits, e.g. 256 becomes "00000100".
                attr.Value = element.Counter.ToString("X8");
                elem.SetAttributeNode(attr);
                structElem.AppendChild(elem);

                elem = doc.CreateElement("OctetString");
                attr = doc.CreateAttribute("Value");
                // The timestamp goes in as whatever its ToString yields; its text form must
                // already suit an OctetString value.
                attr.Value = element.TimeStamp.ToString();
                elem.SetAttributeNode(attr);
                structElem.AppendChild(elem);

                arrayElem.AppendChild(structElem);
            }
            byte invokeid;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeid = 0xC1;
            }
            else
            {
                invokeid = 0x81;
            }
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeid, request, doc, arrayElem);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeid, request, doc, arrayElem);
            }
            // Always returns true; outXmlText is only assigned for SetRequestNormal or
            // ActionRequestNormal.
            return true;
        }
        /// <summary>
        /// Encodes a list of function activation states as an Array of two-member Structures, each
        /// a name OctetString followed by a Bool. It returns the wrapped set or action request
        /// text.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(
                                                List<FunctionStatusType> activationStatus, 
                                                ref string outXmlText, 
                                                XmlType xmlType)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement arrayElem = doc.CreateElement("Array");
            XmlAttribute attr = doc.CreateAttribute("Qty");
            attr.Value = activationStatus.Count.ToString("X4");
            arrayElem.SetAttributeNode(attr);
            foreach (FunctionStatusType element in activationStatus)
            {
                XmlElement structElem = doc.CreateElement("Structure");
                attr = doc.CreateAttribute("Qty");
                attr.Value = "0002";
                structElem.SetAttributeNode(attr);
                XmlElement elem = doc.CreateElement("OctetString");
                attr = doc.CreateAttribute("Value");
                attr.Value = element.FunctionName;
                elem.SetAttributeNode(attr);
                structElem.AppendChild(elem);

                elem = doc.CreateElement("Bool");
                attr = doc.CreateAttribute("Value");
                // The Bool is written as the byte text "01" for true and "00" for false.
                attr.Value = (element.FunctionStatus) ? "01" : "00";
                elem.SetAttributeNode(attr);
                structElem.AppendChild(elem);

                arrayElem.AppendChild(structElem);
            }
            byte invokeid;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeid = 0xC1;
            }
            else
            {
                invokeid = 0x81;
            }
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeid, request, doc, arrayElem);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeid, request, doc, arrayElem);
            }
            // Always returns true; for any other xmlType outXmlText is left unchanged.
            return true;
        }
        /// <summary>
        /// Encodes a list of functional blocks as nested Arrays. Each block becomes a Structure
        /// holding its name and an inner Array of (class id, logical name) Structures. The outer
        /// array is then wrapped as set or action request text.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(
                                                 List<FunctionalBlock> functionList, 
                                                 ref string outXmlText, 
                                                 XmlType xmlType)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement arrayElem = doc.CreateElement("Array");
            XmlAttribute attr = doc.CreateAttribute("Qty");
            attr.Value = functionList.Count.ToString("X4");
            arrayElem.SetAttributeNode(attr);
            foreach (FunctionalBlock block in functionList)
            {
                XmlElement block_elem = doc.CreateElement("Structure");
                attr = doc.CreateAttribute("Qty");
                attr.Value = "0002";
                block_elem.SetAttributeNode(attr);

                XmlElement functionNameElem = doc.CreateElement("OctetString");
                attr = doc.CreateAttribute("Value");
                attr.Value = block.FunctionName;
                functionNameElem.SetAttributeNode(attr);
                block_elem.AppendChild(functionNameElem);

                XmlElement functionSpecification = doc.CreateElement("Array");
                attr = doc.CreateAttribute("Qty");
                // The inner Array's Qty counts that block's own definitions, so one block with two
                // definitions gives "0002". An empty specification gives "0000" with no children.
                attr.Value = block.FunctionSpecification.Count.ToString("X4");
                functionSpecification.SetAttributeNode(attr);
                //FunctionSpecification
                foreach (FunctionDefinition definition in block.FunctionSpecification)
                {
                    XmlElement definition_elem = doc.CreateElement("Structure");
                    attr = doc.CreateAttribute("Qty");
                    attr.Value = "0002";
                    definition_elem.SetAttributeNode(attr);
                    XmlElement attrElem = doc.CreateElement("LongUnsigned");
                    attr = doc.CreateAttribute("Value");
                    // Class id is a LongUnsigned padded to four hex digits, e.g. 8 becomes "0008".
                    attr.Value = definition.ClassId.ToString("X4");
                    attrElem.SetAttributeNode(attr);
                    definition_elem.AppendChild(attrElem);
                    XmlElement logicalNameElem = doc.CreateElement("OctetString");
                    attr = doc.CreateAttribute("Value");
                    attr.Value = definition.LogicalName;
                    logicalNameElem.SetAttributeNode(attr);
                    definition_elem.AppendChild(logicalNameElem);

                    functionSpecification.AppendChild(definition_elem);
                }
                // The inner array is attached only after it is filled, so the block Structure
                // keeps its two children in order: name first, specification second.
                block_elem.AppendChild(functionSpecification);

                arrayElem.AppendChild(block_elem);
            }
            byte invokeid;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeid = 0xC1;
            }
            else
            {
                invokeid = 0x81;
            }
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeid, request, doc, arrayElem);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeid, request, doc, arrayElem);
            }
            return true;
        }
        /// <summary>
        /// Single-block form of the functional-block encoder. The root is the block's own Structure
        /// instead of an Array of blocks, so it targets a value that holds just one block.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(
                                                FunctionalBlock functionalBlock, 
                                                ref string outXmlText, 
                                                XmlType xmlType)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement blockElem = doc.CreateElement("Structure");
            XmlAttribute attr = doc.CreateAttribute("Qty");
            attr.Value = "0002";
            blockElem.SetAttributeNode(attr);

            XmlElement functionNameElem = doc.CreateElement("OctetString");
            attr = doc.CreateAttribute("Value");
            attr.Value = functionalBlock.FunctionName;
            functionNameElem.SetAttributeNode(attr);
            blockElem.AppendChild(functionNameElem);

            XmlElement functionSpecification = doc.CreateElement("Array");
            attr = doc.CreateAttribute("Qty");
            attr.Value = functionalBlock.FunctionSpecification.Count.ToString("X4");
            functionSpecification.SetAttributeNode(attr);
            //FunctionSpecification
            foreach (FunctionDefinition definition in functionalBlock.FunctionSpecification)
            {
                XmlElement definition_elem = doc.CreateElement("Structure");
                attr = doc.CreateAttribute("Qty");
                attr.Value = "0002";
                definition_elem.SetAttributeNode(attr);
                XmlElement attrElem = doc.CreateElement("LongUnsigned");
                attr = doc.CreateAttribute("Value");
                attr.Value = definition.ClassId.ToString("X4");
                attrElem.SetAttributeNode(attr);
                definition_elem.AppendChild(attrElem);
                XmlElement logicalNameElem = doc.CreateElement("OctetString");
                attr = doc.CreateAttribute("Value");
                attr.Value = definition.LogicalName;
                logicalNameElem.SetAttributeNode(attr);
                definition_elem.AppendChild(logicalNameElem);

                functionSpecification.AppendChild(definition_elem);
            }
            // The specification array is the second and last child, matching the Qty "0002" set on
            // the block Structure.
            blockElem.AppendChild(functionSpecification);

            byte invokeid;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeid = 0xC1;
            }
            else
            {
                invokeid = 0x81;
            }
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeid, request, doc, blockElem);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeid, request, doc, blockElem);
            }
            // Always returns true; outXmlText stays unchanged for any other xmlType.
            return true;
        }
        /// <summary>
        /// Encodes a channel plan as a two-member Structure of Unsigned values and wraps it as set
        /// or action request text.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(ChannelPlan channelPlan, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement rootElem = doc.CreateElement("Structure");
            XmlAttribute attr = doc.CreateAttribute("Qty");
            attr.Value = "0002";
            rootElem.SetAttributeNode(attr);
            XmlElement customElem = doc.CreateElement("Unsigned");
            attr = doc.CreateAttribute("Value");
            // Regulatory domain id and the operating class below are both written as 2 hex
            // digits.
            attr.Value = channelPlan.RegulatoryDomainIdentifier.ToString("X2");
            customElem.SetAttributeNode(attr);
            rootElem.AppendChild(customElem);
            customElem = doc.CreateElement("Unsigned");
            attr = doc.CreateAttribute("Value");
            // The operating class must fit two hex digits for the Unsigned element to stay one
            // byte wide.
            attr.Value = channelPlan.OperatingClassDesignator.ToString("X2");
            customElem.SetAttributeNode(attr);
            rootElem.AppendChild(customElem);

            byte invokeid;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeid = 0xC1;
            }
            else
            {
                invokeid = 0x81;
            }
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeid, request, doc, rootElem);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeid, request, doc, rootElem);
            }
            // Always returns true; nothing is sent here.
            return true;
        }
        /// <summary>
        /// Encodes a capture time as a Structure of an Unsigned attribute id followed by an
        /// OctetString timestamp. It then wraps it as set or action request text.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(CaptureTime captureTime, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement rootElem = doc.CreateElement("Structure");
            XmlAttribute attr = doc.CreateAttribute("Qty");
            attr.Value = "0002";
            rootElem.SetAttributeNode(attr);
            XmlElement customElem = doc.CreateElement("Unsigned");
            attr = doc.CreateAttribute("Value");
            // The attribute id is two hex digits, e.g. 2 becomes "02".
            attr.Value = captureTime.AttributeID.ToString("X2");
            customElem.SetAttributeNode(attr);
            rootElem.AppendChild(customElem);
            customElem = doc.CreateElement("OctetString");
            attr = doc.CreateAttribute("Value");
            // As with the frame counter timestamp, the value is the timestamp's ToString text,
            // inserted unchanged.
            attr.Value = captureTime.TimeStamp.ToString();
            customElem.SetAttributeNode(attr);
            rootElem.AppendChild(customElem);

            byte invokeid;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeid = 0xC1;
            }
            else
            {
                invokeid = 0x81;
            }
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeid, request, doc, rootElem);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeid, request, doc, rootElem);
            }
            return true;
        }
        /// <summary>
        /// Encodes IP option elements as an Array of three-member Structures (type, length, data).
        /// It then wraps the array as set or action request text without sending it.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<IpOptionElement> list, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement arrayElem = doc.CreateElement("Array");
            XmlAttribute attr = doc.CreateAttribute("Qty");
            attr.Value = list.Count.ToString("X4");
            arrayElem.SetAttributeNode(attr);
            foreach (IpOptionElement element in list)
            {
                XmlElement structElem = doc.CreateElement("Structure");
                attr = doc.CreateAttribute("Qty");
                attr.Value = "0003";
                structElem.SetAttributeNode(attr);

                XmlElement attrElem = doc.CreateElement("Unsigned");
                attr = doc.CreateAttribute("Value");
                attr.Value = element.Type.ToString("X2");
                attrElem.SetAttributeNode(attr);
                structElem.AppendChild(attrElem);

                attrElem = doc.CreateElement("Unsigned");
                attr = doc.CreateAttribute("Value");
                // Length is written as held by the element; nothing here derives it from Data, so
                // keeping the two consistent is up to the caller.
                attr.Value = element.Length.ToString("X2");
                attrElem.SetAttributeNode(attr);
                structElem.AppendChild(attrElem);

                attrElem = doc.CreateElement("OctetString");
                attr = doc.CreateAttribute("Value");
                // Data is inserted as given into the OctetString value.
                attr.Value = element.Data;
                attrElem.SetAttributeNode(attr);
                structElem.AppendChild(attrElem);

                arrayElem.AppendChild(structElem);
            }
            byte invokeid;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeid = 0xC1;
            }
            else
            {
                invokeid = 0x81;
            }
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeid, request, doc, arrayElem);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance request = new ObjectInstance();
                request.CLSID = classId;
                request.OBISCode = obISCode;
                request.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeid, request, doc, arrayElem);
            }
            // Always returns true; outXmlText is assigned only for the two handled request types.
            return true;
        }
        #endregion
    }
}
