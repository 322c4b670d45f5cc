/*
 * Builds XML element trees that mirror DLMS typed data for protected get/set/invoke requests,
 * protection parameters, object definitions, push objects and capture objects. Each ObjectToXml
 * overload creates nodes in the caller's XmlDocument and returns a subtree that is not yet
 * attached, so the caller must append it. Composite overloads call the list and item overloads:
 * request structures hand their object lists and protection parameters to those overloads, and
 * PushObject hands off its restriction and column elements. Every Array and Structure carries a
 * Qty attribute holding its child count as four uppercase hex digits. Scalars other than NullData
 * carry a Value attribute, either hex-formatted numbers or strings copied as they are.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Holds only static overloads and no state. C# overload resolution on the second argument's
    /// type picks the shape, so a new serialisable type needs its own overload with a matching
    /// parameter type.
    /// </summary>
    class ToXmlClass
    {
        /// <summary>
        /// Wraps the list in an Array whose Qty is the item count in hex, for example 3 items give
        /// "0003" and 26 give "001A", and serialises the items in list order through the
        /// single-element overload. An empty list yields an Array with Qty "0000" and no children.
        /// X4 only sets a minimum width, so a count above 0xFFFF produces five or more digits.
        /// </summary>
        internal static XmlElement ObjectToXml(XmlDocument xmlDoc, List<protection_parameters_element> list)
        {
            XmlElement element = xmlDoc.CreateElement("Array");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = list.Count.ToString("X4");
            element.SetAttributeNode(xmlAttr);
            foreach (var c in list)
            {
                element.AppendChild(ObjectToXml(xmlDoc, c));
            }
            return element;
        }
        /// <summary>
        /// Produces Structure(2): an Enum holding protection_type, then a Structure(5) of
        /// protection options. The options are four OctetStrings (transaction id, originator system
        /// title, recipient system title, other information) followed by a Structure(2) for key
        /// info. Child order is the field order a reader of this XML relies on, so appends must not
        /// be reordered.
        /// </summary>
        internal static XmlElement ObjectToXml(XmlDocument xmlDoc, protection_parameters_element obj)
        {
            XmlElement element = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0002";
            element.SetAttributeNode(xmlAttr);
            XmlElement elSub = xmlDoc.CreateElement("Enum");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            // X2 formats the code as two uppercase hex digits, for example 1 becomes "01" and 12
            // becomes "0C".
            xmlAttr.Value = obj.protection_type.ToString("X2");
            elSub.SetAttributeNode(xmlAttr);
            element.AppendChild(elSub);
            elSub = xmlDoc.CreateElement("Structure");
            xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0005";
            elSub.SetAttributeNode(xmlAttr);
            XmlElement elSubData = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            // Octet-string fields are strings assigned as they are, with no hex conversion here,
            // so they must already be in the text form the consumer expects.
            xmlAttr.Value = obj.protection_options.transaction_id;
            elSubData.SetAttributeNode(xmlAttr);
            elSub.AppendChild(elSubData);
            elSubData = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = obj.protection_options.originator_system_title;
            elSubData.SetAttributeNode(xmlAttr);
            elSub.AppendChild(elSubData);
            elSubData = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = obj.protection_options.recipient_system_title;
            elSubData.SetAttributeNode(xmlAttr);
            elSub.AppendChild(elSubData);
            elSubData = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = obj.protection_options.other_information;
            elSubData.SetAttributeNode(xmlAttr);
            elSub.AppendChild(elSubData);
            // Key info is a choice: an Enum with the type code, followed by a second child whose
            // shape depends on that code.
            elSubData = xmlDoc.CreateElement("Structure");
            xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0002";
            elSubData.SetAttributeNode(xmlAttr);
            // Reusing xmlAttr is possible because each CreateAttribute call returns a new
            // attribute and the previous one is already attached to its element.
            XmlElement element2 = xmlDoc.CreateElement("Enum");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = obj.protection_options.key_info.key_info_type.ToString("X2");
            element2.SetAttributeNode(xmlAttr);
            elSubData.AppendChild(element2);
            XmlElement element3;
            // Type 0 yields a single Enum holding the options value. Type 1 yields a Structure(2)
            // with a kek_id Enum and a ciphered-key OctetString. Type 2 yields a Structure(2) with
            // a key-parameters OctetString and a ciphered-key OctetString. The runtime type of
            // key_info_options must match the code, or the cast in that branch fails.
            switch (obj.protection_options.key_info.key_info_type)
            {
                case 0:
                    element2 = xmlDoc.CreateElement("Enum");
                    xmlAttr = xmlDoc.CreateAttribute("Value");
                    // The options value is cast to byte and written as two hex digits, for example
                    // 2 becomes "02".
                    xmlAttr.Value = ((byte)obj.protection_options.key_info.key_info_options).ToString("X2");
                    element2.SetAttributeNode(xmlAttr);
                    break;
                case 1:
                    element2 = xmlDoc.CreateElement("Structure");
                    xmlAttr = xmlDoc.CreateAttribute("Qty");
                    xmlAttr.Value = "0002";
                    element2.SetAttributeNode(xmlAttr);
                    element3 = xmlDoc.CreateElement("Enum");
                    xmlAttr = xmlDoc.CreateAttribute("Value");
                    // Both fields come from the same options object cast to
                    // wrapped_key_info_options: kek_id is formatted with X2 and the ciphered data
                    // is copied as a string.
                    xmlAttr.Value = ((wrapped_key_info_options)obj.protection_options.key_info.key_info_options).kek_id.ToString("X2");
                    element3.SetAttributeNode(xmlAttr);
                    element2.AppendChild(element3);
                    element3 = xmlDoc.CreateElement("OctetString");
                    xmlAttr = xmlDoc.CreateAttribute("Value");
                    xmlAttr.Value = ((wrapped_key_info_options)obj.protection_options.key_info.key_info_options).key_ciphered_data;
                    element3.SetAttributeNode(xmlAttr);
                    element2.AppendChild(element3);
                    break;
                case 2:
                    element2 = xmlDoc.CreateElement("Structure");
                    xmlAttr = xmlDoc.CreateAttribute("Qty");
                    xmlAttr.Value = "0002";
                    element2.SetAttributeNode(xmlAttr);
                    element3 = xmlDoc.CreateElement("OctetString");
                    xmlAttr = xmlDoc.CreateAttribute("Value");
                    // Both members of the agreed-key variant are strings, so neither is
                    // hex-formatted here.
                    xmlAttr.Value = ((agreed_key_info_options)obj.protection_options.key_info.key_info_options).key_parameters;
                    element3.SetAttributeNode(xmlAttr);
                    element2.AppendChild(element3);
                    element3 = xmlDoc.CreateElement("OctetString");
                    xmlAttr = xmlDoc.CreateAttribute("Value");
                    xmlAttr.Value = ((agreed_key_info_options)obj.protection_options.key_info.key_info_options).key_ciphered_data;
                    element3.SetAttributeNode(xmlAttr);
                    element2.AppendChild(element3);
                    break;
            }
            // For codes 0–2, element2 now refers to the new choice element. For any other code it
            // still refers to the type Enum appended earlier. XmlNode.AppendChild moves a node
            // that is already in the tree instead of copying it, so in that case the structure
            // keeps a single child.
            elSubData.AppendChild(element2);
            // Children were added to elSubData and elSub before these appends. DOM nodes are live,
            // so the completed subtree is what gets nested.
            elSub.AppendChild(elSubData);
            element.AppendChild(elSub);
            return element;
        }
        /// <summary>
        /// Builds an Array of Structure(5) entries, one per object_definition: class_id as
        /// LongUnsigned, logical_name as OctetString, attribute_index as Integer, data_index as
        /// LongUnsigned, and a Structure(2) restriction. The restriction is built inline with the
        /// same shape the restriction_element overload produces.
        /// </summary>
        internal static XmlElement ObjectToXml(XmlDocument xmlDoc, List<object_definition> list)
        {
            XmlElement element = xmlDoc.CreateElement("Array");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = list.Count.ToString("X4");
            element.SetAttributeNode(xmlAttr);
            foreach (var obj in list)
            {
                XmlElement elSub = xmlDoc.CreateElement("Structure");
                xmlAttr = xmlDoc.CreateAttribute("Qty");
                xmlAttr.Value = "0005";
                elSub.SetAttributeNode(xmlAttr);
                XmlElement elSubData = xmlDoc.CreateElement("LongUnsigned");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                // X4 gives four hex digits, for example class id 7 becomes "0007" and 64 becomes
                // "0040".
                xmlAttr.Value = obj.class_id.ToString("X4");
                elSubData.SetAttributeNode(xmlAttr);
                elSub.AppendChild(elSubData);
                elSubData = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = obj.logical_name;
                elSubData.SetAttributeNode(xmlAttr);
                elSub.AppendChild(elSubData);
                elSubData = xmlDoc.CreateElement("Integer");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                // The attribute index is written with two hex digits, for example 2 becomes "02".
                xmlAttr.Value = obj.attribute_index.ToString("X2");
                elSubData.SetAttributeNode(xmlAttr);
                elSub.AppendChild(elSubData);
                elSubData = xmlDoc.CreateElement("LongUnsigned");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = obj.data_index.ToString("X4");
                elSubData.SetAttributeNode(xmlAttr);
                elSub.AppendChild(elSubData);
                elSubData = xmlDoc.CreateElement("Structure");
                xmlAttr = xmlDoc.CreateAttribute("Qty");
                xmlAttr.Value = "0002";
                elSubData.SetAttributeNode(xmlAttr);
                XmlElement element2 = xmlDoc.CreateElement("Enum");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                // The restriction type Enum is appended first. The switch below then adds the
                // matching value as the second child.
                xmlAttr.Value = obj.restriction.restriction_type.ToString("X2");
                element2.SetAttributeNode(xmlAttr);
                elSubData.AppendChild(element2);
                XmlElement element3;
                XmlElement element4;
                // Code 0 adds NullData. Code 1 adds two OctetString dates taken from
                // restriction_by_date. Code 2 adds two DoubleLongUnsigned entry numbers taken from
                // restriction_by_entry. Any other code leaves the Structure with only its Enum,
                // even though Qty still says "0002".
                switch (obj.restriction.restriction_type)
                {
                    case 0:
                        element3 = xmlDoc.CreateElement("NullData");
                        elSubData.AppendChild(element3);
                        break;
                    case 1:
                        element3 = xmlDoc.CreateElement("Structure");
                        xmlAttr = xmlDoc.CreateAttribute("Qty");
                        xmlAttr.Value = "0002";
                        element3.SetAttributeNode(xmlAttr);
                        element4 = xmlDoc.CreateElement("OctetString");
                        xmlAttr = xmlDoc.CreateAttribute("Value");
                        // The date values are strings copied as they are. The cast requires
                        // restriction_value to hold a restriction_by_date whenever the code is 1.
                        xmlAttr.Value = ((restriction_by_date)obj.restriction.restriction_value).from_date;
                        element4.SetAttributeNode(xmlAttr);
                        element3.AppendChild(element4);
                        element4 = xmlDoc.CreateElement("OctetString");
                        xmlAttr = xmlDoc.CreateAttribute("Value");
                        xmlAttr.Value = ((restriction_by_date)obj.restriction.restriction_value).to_date;
                        element4.SetAttributeNode(xmlAttr);
                        element3.AppendChild(element4);
                        elSubData.AppendChild(element3);
                        break;
                    case 2:
                        element3 = xmlDoc.CreateElement("Structure");
                        xmlAttr = xmlDoc.CreateAttribute("Qty");
                        xmlAttr.Value = "0002";
                        element3.SetAttributeNode(xmlAttr);
                        element4 = xmlDoc.CreateElement("DoubleLongUnsigned");
                        xmlAttr = xmlDoc.CreateAttribute("Value");
                        // X8 pads entry numbers to eight hex digits, for example from_entry 1
                        // becomes "00000001" and 300 becomes "0000012C".
                        xmlAttr.Value = ((restriction_by_entry)obj.restriction.restriction_value).from_entry.ToString("X8");
                        element4.SetAttributeNode(xmlAttr);
                        element3.AppendChild(element4);
                        element4 = xmlDoc.CreateElement("DoubleLongUnsigned");
                        xmlAttr = xmlDoc.CreateAttribute("Value");
                        xmlAttr.Value = ((restriction_by_entry)obj.restriction.restriction_value).to_entry.ToString("X8");
                        element4.SetAttributeNode(xmlAttr);
                        element3.AppendChild(element4);
                        elSubData.AppendChild(element3);
                        break;
                }
                // The restriction Structure is attached last, so it stays the fifth child after
                // the four scalars.
                elSub.AppendChild(elSubData);
                element.AppendChild(elSub);
            }
            return element;
        }
        /// <summary>
        /// Produces Structure(2): the object_list Array followed by the protection_parameters
        /// Array. Each one comes from its list overload.
        /// </summary>
        internal static XmlElement ObjectToXml(XmlDocument xmlDoc, get_protected_attributes_request request)
        {
            XmlElement element = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0002";
            element.SetAttributeNode(xmlAttr);
            element.AppendChild(ObjectToXml(xmlDoc, request.object_list));//object_list
            element.AppendChild(ObjectToXml(xmlDoc, request.protection_parameters));//protection_parameters
            return element;
        }
        /// <summary>
        /// Same as the get request, plus a third OctetString holding protected_attributes, which is
        /// why Qty is "0003".
        /// </summary>
        internal static XmlElement ObjectToXml(XmlDocument xmlDoc, set_protected_attributes_request request)
        {
            XmlElement element = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0003";
            element.SetAttributeNode(xmlAttr);
            element.AppendChild(ObjectToXml(xmlDoc, request.object_list));//object_list
            element.AppendChild(ObjectToXml(xmlDoc, request.protection_parameters));//protection_parameters
            XmlElement xmlSubEl = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            // protected_attributes is copied as a string with no conversion.
            xmlAttr.Value = request.protected_attributes;
            xmlSubEl.SetAttributeNode(xmlAttr);
            element.AppendChild(xmlSubEl);
            return element;
        }
        /// <summary>
        /// Produces Structure(3): a single object_method Structure rather than an Array, then the
        /// protection_parameters Array, then the invocation parameters as an OctetString.
        /// </summary>
        internal static XmlElement ObjectToXml(XmlDocument xmlDoc, invoke_protected_method_request request)
        {
            XmlElement element = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0003";
            element.SetAttributeNode(xmlAttr);
            // The request's object_method resolves to the object_method_definition overload, which
            // returns one Structure.
            element.AppendChild(ObjectToXml(xmlDoc, request.object_method));//object_method
            element.AppendChild(ObjectToXml(xmlDoc, request.protection_parameters));//protection_parameters
            XmlElement xmlSubEl = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = request.protected_method_invocation_parameters;
            xmlSubEl.SetAttributeNode(xmlAttr);
            element.AppendChild(xmlSubEl);
            return element;
        }
        /// <summary>
        /// Produces Structure(3): class_id as LongUnsigned in four hex digits, logical_name as a
        /// copied string, and method_index as Integer in two hex digits. For example, class 64 with
        /// method 1 gives "0040" and "01".
        /// </summary>
        internal static XmlElement ObjectToXml(XmlDocument xmlDoc, object_method_definition obj)
        {
            XmlElement element = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0003";
            element.SetAttributeNode(xmlAttr);
            XmlElement xmlSubEl = xmlDoc.CreateElement("LongUnsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = obj.class_id.ToString("X4");
            xmlSubEl.SetAttributeNode(xmlAttr);
            element.AppendChild(xmlSubEl);
            xmlSubEl = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = obj.logical_name;
            xmlSubEl.SetAttributeNode(xmlAttr);
            element.AppendChild(xmlSubEl);
            xmlSubEl = xmlDoc.CreateElement("Integer");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = obj.method_index.ToString("X2");
            xmlSubEl.SetAttributeNode(xmlAttr);
            element.AppendChild(xmlSubEl);
            return element;
        }
        /// <summary>
        /// Same Array wrapper as the other list overloads: Qty is the count in hex, and each
        /// PushObject is serialised in list order.
        /// </summary>
        internal static XmlElement ObjectToXml(XmlDocument xmlDoc, List<PushObject> list)
        {
            XmlElement element = xmlDoc.CreateElement("Array");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = list.Count.ToString("X4");
            element.SetAttributeNode(xmlAttr);
            foreach (var c in list)
            {
                element.AppendChild(ObjectToXml(xmlDoc, c));
            }
            return element;
        }
        /// <summary>
        /// Produces Structure(6): four scalars (ClassId, LogicalName, AttributeIndex, DataIndex),
        /// then the restriction Structure, then the column element. These last two come from
        /// whichever overloads match the types of RestrictionElement and ColumnElement.
        /// </summary>
        internal static XmlElement ObjectToXml(XmlDocument xmlDoc, PushObject obj)
        {
            XmlElement element = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0006";
            element.SetAttributeNode(xmlAttr);
            XmlElement xmlSubEl = xmlDoc.CreateElement("LongUnsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = obj.ClassId.ToString("X4");
            xmlSubEl.SetAttributeNode(xmlAttr);
            element.AppendChild(xmlSubEl);
            xmlSubEl = xmlDoc.CreateElement("OctetString");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = obj.LogicalName;
            xmlSubEl.SetAttributeNode(xmlAttr);
            element.AppendChild(xmlSubEl);
            xmlSubEl = xmlDoc.CreateElement("Integer");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = obj.AttributeIndex.ToString("X2");
            xmlSubEl.SetAttributeNode(xmlAttr);
            element.AppendChild(xmlSubEl);
            xmlSubEl = xmlDoc.CreateElement("LongUnsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = obj.DataIndex.ToString("X4");
            xmlSubEl.SetAttributeNode(xmlAttr);
            element.AppendChild(xmlSubEl);
            // Restriction and column are delegated rather than built inline, so any change to
            // those overloads also changes the push-object output.
            element.AppendChild(ObjectToXml(xmlDoc, obj.RestrictionElement));
            element.AppendChild(ObjectToXml(xmlDoc, obj.ColumnElement));
            return element;
        }
        /// <summary>
        /// Produces Structure(2): an Enum with restriction_type, then a value chosen by that code,
        /// using the same mapping as the inline restriction in the object_definition overload.
        /// </summary>
        internal static XmlElement ObjectToXml(XmlDocument xmlDoc, restriction_element obj)
        {
            XmlElement element = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = "0002";
            element.SetAttributeNode(xmlAttr);
            XmlElement elSub = xmlDoc.CreateElement("Enum");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = obj.restriction_type.ToString("X2");
            elSub.SetAttributeNode(xmlAttr);
            element.AppendChild(elSub);
            switch (obj.restriction_type)
            {
                case 0:
                    // For code 0 the value is an empty NullData element with no attributes.
                    elSub = xmlDoc.CreateElement("NullData");
                    element.AppendChild(elSub);
                    break;
                case 1:
                    // The cast requires restriction_value to hold a restriction_by_date when the
                    // code is 1. Both dates are copied as strings.
                    restriction_by_date data = (restriction_by_date)obj.restriction_value;
                    elSub = xmlDoc.CreateElement("Structure");
                    xmlAttr = xmlDoc.CreateAttribute("Qty");
                    xmlAttr.Value = "0002";
                    elSub.SetAttributeNode(xmlAttr);
                    XmlElement elSubData = xmlDoc.CreateElement("OctetString");
                    xmlAttr = xmlDoc.CreateAttribute("Value");
                    xmlAttr.Value = data.from_date;
                    elSubData.SetAttributeNode(xmlAttr);
                    elSub.AppendChild(elSubData);
                    elSubData = xmlDoc.CreateElement("OctetString");
                    xmlAttr = xmlDoc.CreateAttribute("Value");
                    xmlAttr.Value = data.to_date;
                    elSubData.SetAttributeNode(xmlAttr);
                    elSub.AppendChild(elSubData);
                    element.AppendChild(elSub);
                    break;
                case 2:
                    // For code 2 the entries are formatted with X8, for example 10 becomes
                    // "0000000A".
                    restriction_by_entry data2 = (restriction_by_entry)obj.restriction_value;
                    elSub = xmlDoc.CreateElement("Structure");
                    xmlAttr = xmlDoc.CreateAttribute("Qty");
                    xmlAttr.Value = "0002";
                    elSub.SetAttributeNode(xmlAttr);
                    elSubData = xmlDoc.CreateElement("DoubleLongUnsigned");
                    xmlAttr = xmlDoc.CreateAttribute("Value");
                    xmlAttr.Value = data2.from_entry.ToString("X8");
                    elSubData.SetAttributeNode(xmlAttr);
                    elSub.AppendChild(elSubData);
                    elSubData = xmlDoc.CreateElement("DoubleLongUnsigned");
                    xmlAttr = xmlDoc.CreateAttribute("Value");
                    xmlAttr.Value = data2.to_entry.ToString("X8");
                    elSubData.SetAttributeNode(xmlAttr);
                    elSub.AppendChild(elSubData);
                    element.AppendChild(elSub);
                    break;
            }
            // elSub has already been appended inside each case. AppendChild moves an existing
            // child to the end rather than duplicating it, so for codes 0–2 the Structure still
            // has two children. For other codes elSub is still the type Enum, so the result has
            // that one child.
            element.AppendChild(elSub);
            return element;
        }

        /// <summary>
        /// Builds an Array of Structure(4) entries: ClassId as LongUnsigned, OBIS as OctetString,
        /// AttributeIndex as Integer, DataIndex as LongUnsigned. Unlike object definitions, capture
        /// objects carry no restriction member.
        /// </summary>
        internal static XmlElement ObjectToXml(XmlDocument xmlDoc, List<CaptureObject> data)
        {
            XmlElement element = xmlDoc.CreateElement("Array");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = data.Count.ToString("X4");
            element.SetAttributeNode(xmlAttr);
            XmlElement xmlSub, xmlSubEl;
            // xmlSub and xmlSubEl are reused across iterations, but each iteration creates new
            // elements, so earlier entries are not affected.
            foreach (var obj in data)
            {
                xmlSub = xmlDoc.CreateElement("Structure");
                xmlAttr = xmlDoc.CreateAttribute("Qty");
                xmlAttr.Value = "0004";
                xmlSub.SetAttributeNode(xmlAttr);
                xmlSubEl = xmlDoc.CreateElement("LongUnsigned");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = obj.ClassId.ToString("X4");
                xmlSubEl.SetAttributeNode(xmlAttr);
                xmlSub.AppendChild(xmlSubEl);
                xmlSubEl = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                // The OBIS value is a string copied into Value as it is, with no hex formatting
                // here.
                xmlAttr.Value = obj.OBIS;
                xmlSubEl.SetAttributeNode(xmlAttr);
                xmlSub.AppendChild(xmlSubEl);
                xmlSubEl = xmlDoc.CreateElement("Integer");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = obj.AttributeIndex.ToString("X2");
                xmlSubEl.SetAttributeNode(xmlAttr);
                xmlSub.AppendChild(xmlSubEl);
                xmlSubEl = xmlDoc.CreateElement("LongUnsigned");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                // DataIndex uses four hex digits, for example 0 becomes "0000".
                xmlAttr.Value = obj.DataIndex.ToString("X4");
                xmlSubEl.SetAttributeNode(xmlAttr);
                xmlSub.AppendChild(xmlSubEl);
                element.AppendChild(xmlSub);
            }
            return element;
        }
    }
}
