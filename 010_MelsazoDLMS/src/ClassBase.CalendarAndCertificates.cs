/*
 * Turns calendar, certificate, script, scaler-unit, date-time and radio-parameter values into DLMS
 * XML request text by building an XmlDocument tree and handing it to ParseXML. Each
 * BuildXmlTextFromObjectType overload creates a fresh document and shapes the value as nested
 * Array, Structure and typed leaf elements, whose Qty counts and numeric Value attributes are
 * written in upper-case hex. It then wraps the tree with the instance's classId, obISCode and
 * attributeID, or with methodid for action requests. The week-profile, day-profile and date-time
 * shapes live in BuildXmlTextFromData helpers that return only the element. Every overload reads
 * clDLMS.CommunicationParam.AARQParam.ConfirmService and the object identity fields on each call,
 * so these must hold the target's values before calling.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Melsazo;

namespace Melsazo.DLMS
{
    public abstract partial class ClassBase : ICloneable
    {
        /// <summary>
        /// Encodes a certificate list as an Array whose Qty is the list length in four hex digits.
        /// Each entry is a six-member Structure: two Enums for entity and type, then four
        /// OctetStrings for serial number, issuer, subject and alternative name. The result is
        /// always a set-request on the current attribute. The list must not be null, because its
        /// Count is read first.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<certificate_info> data, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlData = xmlDoc.CreateElement("Array");
            XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("Qty");
            // Qty is a minimum-width hex count: 3 certificates give "0003" and 26 give "001A". X4
            // only pads, so a count above 65535 would print five digits.
            xmlAttribute.Value = data.Count.ToString("X4");
            xmlData.SetAttributeNode(xmlAttribute);
            XmlElement xmlDataChild;
            XmlElement xmlDataSubChild;
            foreach(certificate_info certificate_entity in data)
            {
                xmlDataChild = xmlDoc.CreateElement("Structure");
                xmlAttribute = xmlDoc.CreateAttribute("Qty");
                // Fixed at six because exactly six leaf elements are appended below; adding or
                // removing a field means changing this count as well.
                xmlAttribute.Value = "0006";
                xmlDataChild.SetAttributeNode(xmlAttribute);

                xmlDataSubChild = xmlDoc.CreateElement("Enum");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                // The numeric value is written as two hex digits, so 2 becomes "02".
                xmlAttribute.Value = certificate_entity.certificate_entity.ToString("X2");
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                xmlDataSubChild = xmlDoc.CreateElement("Enum");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = certificate_entity.certificate_type.ToString("X2");
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                xmlDataSubChild = xmlDoc.CreateElement("OctetString");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                // The serial number goes in as its own ToString text. The issuer, subject and
                // alternative name below pass through UsefulFunction.StringToOctetString first.
                xmlAttribute.Value = certificate_entity.serial_number.ToString();
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);
             
                xmlDataSubChild = xmlDoc.CreateElement("OctetString");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = UsefulFunction.StringToOctetString(certificate_entity.issuer.ToString());
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                xmlDataSubChild = xmlDoc.CreateElement("OctetString");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = UsefulFunction.StringToOctetString(certificate_entity.subject.ToString());
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);
                
                xmlDataSubChild = xmlDoc.CreateElement("OctetString");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = UsefulFunction.StringToOctetString(certificate_entity.subject_alt_name.ToString());
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                xmlData.AppendChild(xmlDataChild);
            }
            // The request targets the attribute named by the fields shared across this class, so
            // obj carries no method id here.
            ObjectInstance obj = new ObjectInstance();
            obj.CLSID = classId;
            obj.OBISCode = obISCode;
            obj.AttrID = attributeID;
            byte invokeID;
            // The two invoke values differ only in bit 0x40 (0xC1 versus 0x81), which is set when
            // the association uses confirmed service. The same choice recurs in every builder
            // below.
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xc1;
            }
            else
            {
                invokeID = 0x81;
            }
            // xmlDoc is passed alongside xmlData because the element was created by that document
            // and can only be placed inside nodes of the same document.
            xmlText = ParseXML.BuildSetRequestNormal(invokeID, obj, xmlDoc, xmlData);
            return true;
        }
        /// <summary>
        /// Encodes capture definitions as an Array of three-member Structures. Each holds the data
        /// information block and the value information block as OctetStrings, followed by the
        /// element's data under a tag named after its DataType. Depending on xmlType, the tree
        /// becomes a set-request on attributeID or an action-request on methodid.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<DataDefinitionElement> data, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlData = xmlDoc.CreateElement("Array");
            XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("Qty");
            xmlAttribute.Value = data.Count.ToString("X4");
            xmlData.SetAttributeNode(xmlAttribute);
            XmlElement xmlDataChild;
            XmlElement xmlDataSubChild;
            // Reused across iterations; each pass overwrites it before use.
            String obString = "";
            foreach (DataDefinitionElement dataDefinition in data)
            {
                DataDefinitionElement dde = dataDefinition;
                xmlDataChild = xmlDoc.CreateElement("Structure");
                xmlAttribute = xmlDoc.CreateAttribute("Qty");
                xmlAttribute.Value = "0003";
                xmlDataChild.SetAttributeNode(xmlAttribute);

                xmlDataSubChild = xmlDoc.CreateElement("OctetString");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                // Written verbatim with no hex formatting, so the string must already hold the
                // exact text to send.
                xmlAttribute.Value = dde.CaptureDefinition.DataInformationBlock;
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                xmlDataSubChild = xmlDoc.CreateElement("OctetString");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = dde.CaptureDefinition.ValueInformationBlock;
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                // The same DataType field decides both the value text returned by
                // GetObjValueString and the element name on the next line, so tag and content
                // always come from one source.
                obString = UsefulFunction.GetObjValueString(dde.Data, dde.DataType);

                // The type's ToString output becomes the element name. A name that is not a valid
                // XML name makes CreateElement throw XmlException.
                xmlDataSubChild = xmlDoc.CreateElement(dde.DataType.ToString());
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = obString;
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);
                xmlData.AppendChild(xmlDataChild);
            }

            byte invokeID;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xc1;
            }
            else
            {
                invokeID = 0x81;
            }
            // Any XmlType other than these two leaves outXmlText as the caller passed it, while
            // the method still returns true.
            if(xmlType==XmlType.SetRequestNormal)
            {
                ObjectInstance obj = new ObjectInstance();
                obj.CLSID = classId;
                obj.OBISCode = obISCode;
                obj.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeID, obj, xmlDoc, xmlData);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance obj = new ObjectInstance();
                obj.CLSID = classId;
                obj.OBISCode = obISCode;
                // Action requests identify a method instead of an attribute, so AttrID stays unset
                // and MethodID carries methodid.
                obj.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeID, obj, xmlDoc, xmlData);
            }
            return true;
        }
        /// <summary>
        /// Sends a week-profile table as a set-request on attributeID. The tree comes from the
        /// List&lt;WeekProfile&gt; helper below, so the shape stays the same as for any other
        /// caller of that helper.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<WeekProfile> data, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // The helper must receive this same xmlDoc, because the nodes it creates belong to
            // that document.
            XmlElement xmlData = BuildXmlTextFromData(data, xmlDoc);

            ObjectInstance obj = new ObjectInstance();
            obj.CLSID = classId;
            obj.OBISCode = obISCode;
            obj.AttrID = attributeID;
            byte invokeID;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xc1;
            }
            else
            {
                invokeID = 0x81;
            }
            xmlText = ParseXML.BuildSetRequestNormal(invokeID, obj, xmlDoc, xmlData);
            return true;
        }
        /// <summary>
        /// Builds, inside the given document, an Array with one eight-member Structure per week
        /// profile: the name as an OctetString, then seven Unsigned day-profile ids from Monday to
        /// Sunday. The element is returned unattached, so the caller decides where to append it. It
        /// cannot be appended into a different XmlDocument without ImportNode.
        /// </summary>
        protected XmlElement BuildXmlTextFromData(List<WeekProfile> data, XmlDocument xmlDoc)
        {
            XmlElement xmlData = xmlDoc.CreateElement("Array");
            XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("Qty");
            xmlAttribute.Value = data.Count.ToString("X4");
            xmlData.SetAttributeNode(xmlAttribute);
            XmlElement xmlDataChild;
            XmlElement xmlDataSubChild;
            foreach (WeekProfile weekProfile in data)
            {
                xmlDataChild = xmlDoc.CreateElement("Structure");
                xmlAttribute = xmlDoc.CreateAttribute("Qty");
                // Eight is one name plus seven weekdays, matching the children appended below.
                xmlAttribute.Value = "0008";
                xmlDataChild.SetAttributeNode(xmlAttribute);

                xmlDataSubChild = xmlDoc.CreateElement("OctetString");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                // The name is copied as given, with no hex conversion, unlike the day ids.
                xmlAttribute.Value = weekProfile.Name;
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                xmlDataSubChild = xmlDoc.CreateElement("Unsigned");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                // Each weekday holds a day-profile id printed as two hex digits, so id 10 becomes
                // "0A". The members are appended Monday first and Sunday last.
                xmlAttribute.Value = weekProfile.Monday.ToString("X2");
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                xmlDataSubChild = xmlDoc.CreateElement("Unsigned");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = weekProfile.Tuesday.ToString("X2");
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                xmlDataSubChild = xmlDoc.CreateElement("Unsigned");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = weekProfile.Wednesday.ToString("X2");
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                xmlDataSubChild = xmlDoc.CreateElement("Unsigned");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = weekProfile.Thursday.ToString("X2");
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                xmlDataSubChild = xmlDoc.CreateElement("Unsigned");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = weekProfile.Friday.ToString("X2");
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                xmlDataSubChild = xmlDoc.CreateElement("Unsigned");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = weekProfile.Saturday.ToString("X2");
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                xmlDataSubChild = xmlDoc.CreateElement("Unsigned");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = weekProfile.Sunday.ToString("X2");
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                xmlData.AppendChild(xmlDataChild);
            }
            return xmlData;
        }
        /// <summary>
        /// Sends a day-profile table as a set-request on attributeID. DayProfileStartTimeDataType
        /// is forwarded to the helper and decides how each start time is tagged; the default 9
        /// yields OctetString.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<DayProfile> data, ref string xmlText, XmlType buildType, int DayProfileStartTimeDataType = 9)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlData = BuildXmlTextFromData(data, xmlDoc, DayProfileStartTimeDataType);
            ObjectInstance obj = new ObjectInstance();
            obj.CLSID = classId;
            obj.OBISCode = obISCode;
            obj.AttrID = attributeID;
            byte invokeID;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xc1;
            }
            else
            {
                invokeID = 0x81;
            }
            xmlText = ParseXML.BuildSetRequestNormal(invokeID, obj, xmlDoc, xmlData);
            return true;
        }
        /// <summary>
        /// Builds an Array with one two-member Structure per day profile: the Unsigned id, then a
        /// nested Array of three-member action Structures (start time, script name, script
        /// selector). Unlike the other list builders, it accepts null or empty input; in that case
        /// it returns an Array with Qty "0000" and no children.
        /// </summary>
        protected XmlElement BuildXmlTextFromData(List<DayProfile> data, XmlDocument xmlDoc, int DayProfileStartTimeDataType=9)
        {
            XmlElement xmlData = xmlDoc.CreateElement("Array");
            XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("Qty");
            // Null and empty are both reported as zero entries. Count is guarded here and again
            // before the loop, so a null list never reaches the foreach.
            if(data == null ||data.Count==0)
            {
                xmlAttribute.Value = 0.ToString("X4");
            }
            else
            {
                xmlAttribute.Value = data.Count.ToString("X4");
            }
            xmlData.SetAttributeNode(xmlAttribute);
            if (data != null && data.Count > 0)
            {
                XmlElement xmlDataChild;
                XmlElement xmlDataSubChild;
                foreach (DayProfile dayProfile in data)
                {
                    xmlDataChild = xmlDoc.CreateElement("Structure");
                    xmlAttribute = xmlDoc.CreateAttribute("Qty");
                    xmlAttribute.Value = "0002";
                    xmlDataChild.SetAttributeNode(xmlAttribute);

                    xmlDataSubChild = xmlDoc.CreateElement("Unsigned");
                    xmlAttribute = xmlDoc.CreateAttribute("Value");
                    // The profile id is written as two hex digits, so id 1 becomes "01".
                    xmlAttribute.Value = dayProfile.Id.ToString("X2");
                    xmlDataSubChild.SetAttributeNode(xmlAttribute);
                    xmlDataChild.AppendChild(xmlDataSubChild);

                    XmlElement xmlDataChildSchedule = xmlDoc.CreateElement("Array");
                    xmlAttribute = xmlDoc.CreateAttribute("Qty");
                    // Schedule is read without a null check, so each profile must carry a schedule
                    // list, possibly empty. Two actions give Qty "0002".
                    xmlAttribute.Value = dayProfile.Schedule.Count.ToString("X4");
                    xmlDataChildSchedule.SetAttributeNode(xmlAttribute);
                    xmlDataChild.AppendChild(xmlDataChildSchedule);

                    XmlElement xmlDataItem;
                    foreach (DayProfileAction dayProfileAction in dayProfile.Schedule)
                    {
                        xmlDataItem = xmlDoc.CreateElement("Structure");
                        xmlAttribute = xmlDoc.CreateAttribute("Qty");
                        xmlAttribute.Value = "0003";
                        xmlDataItem.SetAttributeNode(xmlAttribute);

                        string strDataType = "OctetString";
                        // Maps the numeric type code to a tag: 27 gives Time, while 9 and every
                        // other value give OctetString. The code is the same for every action, so
                        // all start times in one call share one tag.
                        switch (DayProfileStartTimeDataType)
                        {
                            case 9:
                                {
                                    strDataType = "OctetString";
                                }
                                break;
                            case 27:
                                {
                                    strDataType = "Time";
                                }
                                break;
                            default:
                                strDataType = "OctetString";
                                break;
                        }
                        xmlDataSubChild = xmlDoc.CreateElement(strDataType);
                        xmlAttribute = xmlDoc.CreateAttribute("Value");
                        // The Value text comes from StartTime's ToString whichever tag was chosen;
                        // only the element name changes with the type code.
                        xmlAttribute.Value = dayProfileAction.StartTime.ToString();
                        xmlDataSubChild.SetAttributeNode(xmlAttribute);
                        xmlDataItem.AppendChild(xmlDataSubChild);

                        xmlDataSubChild = xmlDoc.CreateElement("OctetString");
                        xmlAttribute = xmlDoc.CreateAttribute("Value");
                        // The script name is written verbatim, without hex conversion.
                        xmlAttribute.Value = dayProfileAction.scriptName;
                        xmlDataSubChild.SetAttributeNode(xmlAttribute);
                        xmlDataItem.AppendChild(xmlDataSubChild);

                        xmlDataSubChild = xmlDoc.CreateElement("LongUnsigned");
                        xmlAttribute = xmlDoc.CreateAttribute("Value");
                        // The selector is written as four hex digits, so 1 becomes "0001" and 300
                        // becomes "012C".
                        xmlAttribute.Value = dayProfileAction.scriptSelector.ToString("X4");
                        xmlDataSubChild.SetAttributeNode(xmlAttribute);
                        xmlDataItem.AppendChild(xmlDataSubChild);

                        // Each action goes into the nested schedule Array, not into the profile
                        // structure, so the profile keeps exactly its two declared members.
                        xmlDataChildSchedule.AppendChild(xmlDataItem);
                    }
                    xmlDataChild.AppendChild(xmlDataChildSchedule);

                    xmlData.AppendChild(xmlDataChild);
                }
            }
            return xmlData;
        }
        /// <summary>
        /// Encodes a scaler-unit pair as a two-member Structure, an Integer scaler followed by an
        /// Enum unit, and sends it as a set-request on attributeID.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(ScalerUnit data, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlData = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("Qty");
            xmlAttribute.Value = "0002";
            xmlData.SetAttributeNode(xmlAttribute);

            XmlElement xmlDataChild = xmlDoc.CreateElement("Integer");
            xmlAttribute = xmlDoc.CreateAttribute("Value");
            // Convert.ToSByte limits the scaler to -128..127 and throws OverflowException outside
            // that range. A negative sbyte prints in two's complement, so -3 becomes "FD", while 2
            // becomes "02".
            xmlAttribute.Value = Convert.ToSByte(data.Scaler).ToString("X2");
            xmlDataChild.SetAttributeNode(xmlAttribute);
            xmlData.AppendChild(xmlDataChild);

            xmlDataChild = xmlDoc.CreateElement("Enum");
            xmlAttribute = xmlDoc.CreateAttribute("Value");
            // The unit is written as its numeric value in one byte; Convert.ToByte throws
            // OverflowException outside 0..255. A unit value of 30 prints as "1E".
            xmlAttribute.Value = Convert.ToByte(data.Unit).ToString("X2");
            xmlDataChild.SetAttributeNode(xmlAttribute);
            xmlData.AppendChild(xmlDataChild);
            ObjectInstance obj = new ObjectInstance();
            obj.CLSID = classId;
            obj.OBISCode = obISCode;
            obj.AttrID = attributeID;
            byte invokeID;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xc1;
            }
            else
            {
                invokeID = 0x81;
            }
            xmlText = ParseXML.BuildSetRequestNormal(invokeID, obj, xmlDoc, xmlData);
            return true;
        }
        /// <summary>
        /// Sends one date-time value as a set-request on attributeID. DateTimeDataType chooses the
        /// element tag through the helper and defaults to 9, which yields OctetString.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(CustomDateTime data, ref string xmlText, XmlType buildType, int DateTimeDataType = 9)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlData = BuildXmlTextFromData(data, xmlDoc, DateTimeDataType);
            ObjectInstance obj = new ObjectInstance();
            obj.CLSID = classId;
            obj.OBISCode = obISCode;
            obj.AttrID = attributeID;
            byte invokeID;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xc1;
            }
            else
            {
                invokeID = 0x81;
            }
            xmlText = ParseXML.BuildSetRequestNormal(invokeID, obj, xmlDoc, xmlData);
            return true;
        }
        /// <summary>
        /// Wraps a single date-time in one leaf element whose Value is data.ToString(). Code 25
        /// selects a DateTime tag, while 9 and any other value select OctetString; the text is the
        /// same either way and only the tag differs.
        /// </summary>
        protected XmlElement BuildXmlTextFromData(CustomDateTime data, XmlDocument xmlDoc, int DateTimeDataType = 9)
        {
            string strDataType = "OctetString";
            switch (DateTimeDataType)
            {
                case 9:
                    {
                        strDataType = "OctetString";
                    }
                    break;
                case 25:
                    {
                        strDataType = "DateTime";
                    }
                    break;
                default:
                    strDataType = "OctetString";
                    break;
            }
            XmlElement xmlData = xmlDoc.CreateElement(strDataType);
            XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("Value");
            xmlAttribute.Value = data.ToString();
            xmlData.SetAttributeNode(xmlAttribute);
            return xmlData;
        }
        /// <summary>
        /// Encodes execution times as an Array of two-member Structures, each holding the time and
        /// then the date as OctetStrings, and sends it as a set-request on attributeID. The list
        /// must not be null, because its Count is read first.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<ExecutionDateTime> data, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlData = xmlDoc.CreateElement("Array");
            XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("Qty");
            xmlAttribute.Value = data.Count.ToString("X4");
            xmlData.SetAttributeNode(xmlAttribute);
            XmlElement xmlDataChild;
            XmlElement xmlDataSubChild;
            foreach (ExecutionDateTime executiondatetime in data)
            {
                xmlDataChild = xmlDoc.CreateElement("Structure");
                xmlAttribute = xmlDoc.CreateAttribute("Qty");
                xmlAttribute.Value = "0002";
                xmlDataChild.SetAttributeNode(xmlAttribute);

                xmlDataSubChild = xmlDoc.CreateElement("OctetString");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                // Time precedes date in every entry. Both use the values' own ToString text and
                // are tagged OctetString whatever their type.
                xmlAttribute.Value = executiondatetime.ExecuteTime.ToString();
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                xmlDataSubChild = xmlDoc.CreateElement("OctetString");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                xmlAttribute.Value = executiondatetime.ExecuteDate.ToString();
                xmlDataSubChild.SetAttributeNode(xmlAttribute);
                xmlDataChild.AppendChild(xmlDataSubChild);

                xmlData.AppendChild(xmlDataChild);
            }
            ObjectInstance obj = new ObjectInstance();
            obj.CLSID = classId;
            obj.OBISCode = obISCode;
            obj.AttrID = attributeID;
            byte invokeID;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xc1;
            }
            else
            {
                invokeID = 0x81;
            }
            xmlText = ParseXML.BuildSetRequestNormal(invokeID, obj, xmlDoc, xmlData);
            return true;
        }

        /// <summary>
        /// Sends one execution time without an Array wrapper, so the bare two-member Structure is
        /// the request data. Here xmlDataChild is the root and xmlData holds the leaves, the
        /// reverse of the naming in the list overloads.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(ExecutionDateTime exc, ref string xmlText)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlData;
            XmlAttribute xmlAttribute;
            XmlElement xmlDataChild;
            xmlDataChild = xmlDoc.CreateElement("Structure");
            xmlAttribute = xmlDoc.CreateAttribute("Qty");
            xmlAttribute.Value = "0002";
            xmlDataChild.SetAttributeNode(xmlAttribute);

            xmlData = xmlDoc.CreateElement("OctetString");
            xmlAttribute = xmlDoc.CreateAttribute("Value");
            xmlAttribute.Value = exc.ExecuteTime.ToString();
            xmlData.SetAttributeNode(xmlAttribute);
            xmlDataChild.AppendChild(xmlData);

            xmlData = xmlDoc.CreateElement("OctetString");
            xmlAttribute = xmlDoc.CreateAttribute("Value");
            xmlAttribute.Value = exc.ExecuteDate.ToString();
            xmlData.SetAttributeNode(xmlAttribute);
            xmlDataChild.AppendChild(xmlData);

            ObjectInstance obj = new ObjectInstance();
            obj.CLSID = classId;
            obj.OBISCode = obISCode;
            obj.AttrID = attributeID;
            byte invokeID;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xc1;
            }
            else
            {
                invokeID = 0x81;
            }
            // The Structure itself, not a leaf, is passed as the data element.
            xmlText = ParseXML.BuildSetRequestNormal(invokeID, obj, xmlDoc, xmlDataChild);
            return true;
        }

        /// <summary>
        /// Encodes the frequency band and tone masks as a three-member Structure: an Enum band
        /// followed by two OctetString masks. It is sent as a set-request on attributeID.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(Struct_mac_freqband_and_tonemask_new exc, ref string xmlText)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlData;
            XmlAttribute xmlAttribute;
            XmlElement xmlDataChild;
            xmlDataChild = xmlDoc.CreateElement("Structure");
            xmlAttribute = xmlDoc.CreateAttribute("Qty");
            xmlAttribute.Value = "0003";
            xmlDataChild.SetAttributeNode(xmlAttribute);

            xmlData = xmlDoc.CreateElement("Enum");
            xmlAttribute = xmlDoc.CreateAttribute("Value");
            // The band number is written as two hex digits, so 1 becomes "01".
            xmlAttribute.Value = exc.mac_frequency_band_new.ToString("X2");
            xmlData.SetAttributeNode(xmlAttribute);
            xmlDataChild.AppendChild(xmlData);

            xmlData = xmlDoc.CreateElement("OctetString");
            xmlAttribute = xmlDoc.CreateAttribute("Value");
            // Both tone masks go in as their ToString text without further conversion; the cen_a
            // mask comes before the fcc mask.
            xmlAttribute.Value = exc.mac_tone_mask_cen_a_new.ToString();
            xmlData.SetAttributeNode(xmlAttribute);
            xmlDataChild.AppendChild(xmlData);

            xmlData = xmlDoc.CreateElement("OctetString");
            xmlAttribute = xmlDoc.CreateAttribute("Value");
            xmlAttribute.Value = exc.mac_tone_mask_fcc_new.ToString();
            xmlData.SetAttributeNode(xmlAttribute);
            xmlDataChild.AppendChild(xmlData);

            ObjectInstance obj = new ObjectInstance();
            obj.CLSID = classId;
            obj.OBISCode = obISCode;
            obj.AttrID = attributeID;
            byte invokeID;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xc1;
            }
            else
            {
                invokeID = 0x81;
            }
            xmlText = ParseXML.BuildSetRequestNormal(invokeID, obj, xmlDoc, xmlDataChild);
            return true;
        }

        /// <summary>
        /// Encodes one ushort as a LongUnsigned leaf. Depending on buildType, it is wrapped as a
        /// set-request on attributeID or an action-request on methodid; any other build type leaves
        /// xmlText unchanged.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(ushort data, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlData = xmlDoc.CreateElement("LongUnsigned");
            XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("Value");
            // Four hex digits cover the whole ushort range, so 1000 becomes "03E8" and 65535
            // becomes "FFFF", and the output is never wider.
            xmlAttribute.Value = data.ToString("X4");
            xmlData.SetAttributeNode(xmlAttribute);
            byte invokeID;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeID = 0xc1;
            }
            else
            {
                invokeID = 0x81;
            }
            if(buildType==XmlType.SetRequestNormal)
            {
                ObjectInstance obj = new ObjectInstance();
                obj.CLSID = classId;
                obj.OBISCode = obISCode;
                obj.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(invokeID, obj, xmlDoc, xmlData);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance obj = new ObjectInstance();
                obj.CLSID = classId;
                obj.OBISCode = obISCode;
                obj.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(invokeID, obj, xmlDoc, xmlData);
            }
            return true;
        }
        /// <summary>
        /// Encodes a script table as an Array of two-member Structures: a LongUnsigned script id
        /// and a nested Array of five-member action Structures (service id, class id, OBIS text,
        /// index, parameter). The result becomes a set-request or an action-request depending on
        /// xmlType.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<ScriptDescription> list, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootData = xmlDoc.CreateElement("Array");
            XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("Qty");
            xmlAttribute.Value = list.Count.ToString("X4");
            rootData.SetAttributeNode(xmlAttribute);
            XmlElement xmlItem, xmlChild;
            foreach (ScriptDescription scriptDescription in list)
            {
                xmlItem = xmlDoc.CreateElement("Structure");
                xmlAttribute = xmlDoc.CreateAttribute("Qty");
                xmlAttribute.Value = "0002";
                xmlItem.SetAttributeNode(xmlAttribute);

                xmlChild = xmlDoc.CreateElement("LongUnsigned");
                xmlAttribute = xmlDoc.CreateAttribute("Value");
                // The script id is written as four hex digits, so 5 becomes "0005".
                xmlAttribute.Value = scriptDescription.ScriptId.ToString("X4");
                xmlChild.SetAttributeNode(xmlAttribute);
                xmlItem.AppendChild(xmlChild);

                xmlChild = xmlDoc.CreateElement("Array");
                xmlAttribute = xmlDoc.CreateAttribute("Qty");
                // The nested Array's Qty is taken from the same list the inner loop walks, so it
                // always equals the number of action Structures appended.
                xmlAttribute.Value = scriptDescription.ActionSpecifications.Count.ToString("X4");
                xmlChild.SetAttributeNode(xmlAttribute);
                // AppendChild returns the node it attached, here the nested Array. Keeping it in
                // parentNode matters because xmlChild is reassigned for every action below.
                XmlNode parentNode=xmlItem.AppendChild(xmlChild);
                foreach (ActionSpecification actionSpec in scriptDescription.ActionSpecifications)
                {
                    xmlChild = xmlDoc.CreateElement("Structure");
                    xmlAttribute = xmlDoc.CreateAttribute("Qty");
                    xmlAttribute.Value = "0005";
                    xmlChild.SetAttributeNode(xmlAttribute);
                    // leafNode keeps the action Structure for the same reason: the five members
                    // are appended to it while xmlChild moves on to each new leaf.
                    XmlNode leafNode = parentNode.AppendChild(xmlChild);

                    xmlChild = xmlDoc.CreateElement("Enum");
                    xmlAttribute = xmlDoc.CreateAttribute("Value");
                    // The service id is written as two hex digits, so 2 becomes "02".
                    xmlAttribute.Value = actionSpec.ServiceId.ToString("X2");
                    xmlChild.SetAttributeNode(xmlAttribute);
                    leafNode.AppendChild(xmlChild);
                    
                    xmlChild = xmlDoc.CreateElement("LongUnsigned");
                    xmlAttribute = xmlDoc.CreateAttribute("Value");
                    xmlAttribute.Value = actionSpec.ClassId.ToString("X4");
                    xmlChild.SetAttributeNode(xmlAttribute);
                    leafNode.AppendChild(xmlChild);

                    xmlChild = xmlDoc.CreateElement("OctetString");
                    xmlAttribute = xmlDoc.CreateAttribute("Value");
                    // The OBIS value is written as the string it holds, with no formatting.
                    xmlAttribute.Value = actionSpec.Obis;
                    xmlChild.SetAttributeNode(xmlAttribute);
                    leafNode.AppendChild(xmlChild);

                    xmlChild = xmlDoc.CreateElement("Integer");
                    xmlAttribute = xmlDoc.CreateAttribute("Value");
                    // The index is written as two hex digits, so 2 becomes "02".
                    xmlAttribute.Value = actionSpec.Index.ToString("X2");
                    xmlChild.SetAttributeNode(xmlAttribute);
                    leafNode.AppendChild(xmlChild);

                    // A NullData parameter gets an empty element with no Value attribute. Every
                    // other type gets a tag named after the type and the Parameter string as its
                    // Value, so the structure always ends up with five members.
                    if (actionSpec.ParameterType == RegisterType.NullData)
                    {
                        xmlChild = xmlDoc.CreateElement("NullData");
                        leafNode.AppendChild(xmlChild);
                    }
                    else
                    {
                        // The parameter type's name becomes the element name. A name that is not
                        // valid in XML makes CreateElement throw XmlException.
                        xmlChild = xmlDoc.CreateElement(actionSpec.ParameterType.ToString());
                        xmlAttribute = xmlDoc.CreateAttribute("Value");
                        xmlAttribute.Value = actionSpec.Parameter;
                        xmlChild.SetAttributeNode(xmlAttribute);
                        leafNode.AppendChild(xmlChild);
                    }
                }
                rootData.AppendChild(xmlItem);
            }

            byte invokeIdAndPriority;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                // 193 and 129 are the decimal forms of the 0xC1 and 0x81 used by the other
                // builders, chosen by the same confirmed-service flag.
                invokeIdAndPriority = 193;
            }
            else
            {
                invokeIdAndPriority = 129;
            }

            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance obj = new ObjectInstance();
                obj.CLSID = classId;
                obj.OBISCode = obISCode;
                obj.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeIdAndPriority, obj, xmlDoc, rootData);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance obj = new ObjectInstance();
                obj.CLSID = classId;
                obj.OBISCode = obISCode;
                obj.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeIdAndPriority, obj, xmlDoc, rootData);
            }
            return true;
        }
        /// <summary>
        /// Encodes the quality-of-service values as a five-member Structure, in this order: T3402
        /// and T3412 as LongUnsigned, RSRQ and RSRP as Unsigned, and qRxlevMin as Integer. It is
        /// then wrapped as a set-request or an action-request depending on xmlType.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(LTE_qos_type lte_quality_of_service, ref string outXmlText, XmlType xmlType)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement rootData = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlAttribute = xmlDoc.CreateAttribute("Qty");
            xmlAttribute.Value = "0005";
            rootData.SetAttributeNode(xmlAttribute);
            XmlElement xmlChild;
            xmlChild = xmlDoc.CreateElement("LongUnsigned");
            xmlAttribute = xmlDoc.CreateAttribute("Value");
            // Each timer prints as four hex digits, so 3600 becomes "0E10".
            xmlAttribute.Value = lte_quality_of_service.T3402.ToString("X4");
            xmlChild.SetAttributeNode(xmlAttribute);
            rootData.AppendChild(xmlChild);

            xmlChild = xmlDoc.CreateElement("LongUnsigned");
            xmlAttribute = xmlDoc.CreateAttribute("Value");
            xmlAttribute.Value = lte_quality_of_service.T3412.ToString("X4");
            xmlChild.SetAttributeNode(xmlAttribute);
            rootData.AppendChild(xmlChild);

            xmlChild = xmlDoc.CreateElement("Unsigned");
            xmlAttribute = xmlDoc.CreateAttribute("Value");
            // RSRQ and RSRP take two hex digits each, so 40 becomes "28".
            xmlAttribute.Value = lte_quality_of_service.RSRQ.ToString("X2");
            xmlChild.SetAttributeNode(xmlAttribute);
            rootData.AppendChild(xmlChild);

            xmlChild = xmlDoc.CreateElement("Unsigned");
            xmlAttribute = xmlDoc.CreateAttribute("Value");
            xmlAttribute.Value = lte_quality_of_service.RSRP.ToString("X2");
            xmlChild.SetAttributeNode(xmlAttribute);
            rootData.AppendChild(xmlChild);

            xmlChild = xmlDoc.CreateElement("Integer");
            xmlAttribute = xmlDoc.CreateAttribute("Value");
            // qRxlevMin is the only member tagged Integer; its Value is still the X2 hex text of
            // the stored number.
            xmlAttribute.Value = lte_quality_of_service.qRxlevMin.ToString("X2");
            xmlChild.SetAttributeNode(xmlAttribute);
            rootData.AppendChild(xmlChild);

            byte invokeIdAndPriority;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeIdAndPriority = 193;
            }
            else
            {
                invokeIdAndPriority = 129;
            }

            // Set requests address attributeID and the action branch below addresses methodid
            // instead. Any other xmlType leaves outXmlText untouched, while true is still
            // returned.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance obj = new ObjectInstance();
                obj.CLSID = classId;
                obj.OBISCode = obISCode;
                obj.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(invokeIdAndPriority, obj, xmlDoc, rootData);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance obj = new ObjectInstance();
                obj.CLSID = classId;
                obj.OBISCode = obISCode;
                obj.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(invokeIdAndPriority, obj, xmlDoc, rootData);
            }
            return true;
        }
    }
}
