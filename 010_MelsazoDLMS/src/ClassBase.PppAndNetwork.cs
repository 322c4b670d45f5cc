/*
 * Turns lists of typed items (PPP LCP and IPCP options, interface entries, neighbours,
 * transmission counters, neighbour discovery settings, MAC keys) and a few protected-access
 * objects into DLMS request XML text. Each list overload builds an "Array" element whose Qty is
 * the item count, adds one fixed-size "Structure" per item, and gives each field a typed child
 * element whose Value is written as uppercase hex. Every overload then reads the confirm flag from
 * clDLMS.CommunicationParam and copies this instance's classId, obISCode and either attributeID or
 * methodid into an ObjectInstance. It passes that instance to the matching ParseXML builder, so
 * those fields must be set before any overload is called.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Melsazo.DLMS;

namespace Melsazo.DLMS
{
    public abstract partial class ClassBase : ICloneable
    {
        /// <summary>
        /// Encodes PPP LCP options. Each option becomes a Structure holding its type byte and
        /// length byte, followed by a data element whose XML type depends on the option type. The
        /// result goes into outXmlText as a set or action request, depending on xmlType.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<LCP_options_type_element> list, ref string outXmlText, XmlType xmlType)
        {
            #region Building Xml text
            //create an xml
            XmlDocument doc = new XmlDocument();
            // The outer Array is the attribute value itself; every option structure is appended to
            // it, and it is handed to the request builder at the end.
            XmlElement objElement = doc.CreateElement("Array");
            XmlAttribute objAttr = doc.CreateAttribute("Qty");
            // The count is written as four uppercase hex digits, so 12 options give "000C" and an
            // empty list gives "0000" with no children.
            objAttr.Value = list.Count.ToString("X4");
            objElement.SetAttributeNode(objAttr);
            //loop on array...
            foreach (LCP_options_type_element item in list)
            {
                //LCP
                XmlElement apduElement = doc.CreateElement("Structure");
                objAttr = doc.CreateAttribute("Qty");
                // Qty is fixed at three members: option type, option length and option data.
                objAttr.Value = "0003";
                apduElement.SetAttributeNode(objAttr);
                XmlElement attrElement = doc.CreateElement("Unsigned");
                objAttr = doc.CreateAttribute("Value");
                // The enum is cast to a byte and written as two hex digits, so a byte value of 3
                // becomes "03".
                objAttr.Value = ((Byte)item.LCP_Option_Type).ToString("X2");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                //create element attribute
                attrElement = doc.CreateElement("Unsigned");
                objAttr = doc.CreateAttribute("Value");
                // The length comes from the element as stored and is not recalculated from the
                // data written below.
                objAttr.Value = ((Byte)item.LCP_Option_Length).ToString("X2");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                // The option type decides which data field of the element is read and which DLMS
                // type wraps it. Each case reads only its own field, so the other data fields of
                // the element are ignored.
                switch (item.LCP_Option_Type)
                {
                    
                    // Reads the 32-bit field and writes it as eight hex digits, for example
                    // 0x000A0000 gives "000A0000".
                    case Enum_PPPSetup_LCP_Option_Type.e2_Async_Control_Character_Map:
                        attrElement = doc.CreateElement("DoubleLongUnsigned");
                        objAttr = doc.CreateAttribute("Value");
                        objAttr.Value = item.LCP_Option_Data_UInt32.ToString("X8");
                        attrElement.SetAttributeNode(objAttr);
                        apduElement.AppendChild(attrElement);

                        break;
                    // Both option types share the 16-bit field and four-digit hex output, so a
                    // value of 1500 gives "05DC".
                    case Enum_PPPSetup_LCP_Option_Type.e1_Maximum_Receive_Unit:
                    case Enum_PPPSetup_LCP_Option_Type.e3_Authentication_Protocol:
                        attrElement = doc.CreateElement("LongUnsigned");
                        objAttr = doc.CreateAttribute("Value");
                        objAttr.Value = item.LCP_Option_Data_UInt16.ToString("X4");
                        attrElement.SetAttributeNode(objAttr);
                        apduElement.AppendChild(attrElement);
                        break;

                    // Both compression flags read the bool field and write "01" for true and "00"
                    // for false.
                    case Enum_PPPSetup_LCP_Option_Type.e7_Protocol_Field_Compression:
                    case Enum_PPPSetup_LCP_Option_Type.e8_Address_and_Control_Field_Compression:
                        attrElement = doc.CreateElement("Bool");
                        objAttr = doc.CreateAttribute("Value");
                        objAttr.Value = (item.LCP_Option_Data_Bool == true ? 1 : 0).ToString("X2");
                        attrElement.SetAttributeNode(objAttr);
                        apduElement.AppendChild(attrElement);

                        break;
                    // Reads the single-byte field and writes two hex digits.
                    case Enum_PPPSetup_LCP_Option_Type.e9_FCS_Alternatives:
                        //fcs
                        attrElement = doc.CreateElement("Unsigned");
                        objAttr = doc.CreateAttribute("Value");
                        objAttr.Value = item.LCP_Option_Data_Byte.ToString("X2");
                        attrElement.SetAttributeNode(objAttr);
                        apduElement.AppendChild(attrElement);

                        break;
                    // Uses the same 32-bit layout as the character map case but reads it from the
                    // same UInt32 field, so the element must carry the magic number there.
                    case Enum_PPPSetup_LCP_Option_Type.e5_Magic_Number:
                        attrElement = doc.CreateElement("DoubleLongUnsigned");
                        objAttr = doc.CreateAttribute("Value");
                        objAttr.Value = item.LCP_Option_Data_UInt32.ToString("X8");
                        attrElement.SetAttributeNode(objAttr);
                        apduElement.AppendChild(attrElement);

                        break;
                    // The callback data is a nested four-member Structure that holds a flag, a
                    // length, an operation byte and a message, all taken from
                    // LCP_Option_Data_Callback.
                    case Enum_PPPSetup_LCP_Option_Type.e13_Callback:
                        XmlElement temp = doc.CreateElement("Structure");
                        objAttr = doc.CreateAttribute("Qty");
                        objAttr.Value = "0004";
                        temp.SetAttributeNode(objAttr);
                        XmlElement temp2 = doc.CreateElement("Bool");
                        objAttr = doc.CreateAttribute("Value");
                        // The active flag is encoded like the other booleans, "01" or "00".
                        objAttr.Value = (item.LCP_Option_Data_Callback.callback_active == true ? 1 : 0).ToString("X2");
                        temp2.SetAttributeNode(objAttr);
                        temp.AppendChild(temp2);

                        temp2 = doc.CreateElement("Unsigned");
                        objAttr = doc.CreateAttribute("Value");
                        // The callback data length is written as stored, in two hex digits, and is
                        // not derived from the message length.
                        objAttr.Value = item.LCP_Option_Data_Callback.callback_data_length.ToString("X2");
                        temp2.SetAttributeNode(objAttr);
                        temp.AppendChild(temp2);

                        temp2 = doc.CreateElement("Unsigned");
                        objAttr = doc.CreateAttribute("Value");
                        objAttr.Value = item.LCP_Option_Data_Callback.callback_operation.ToString("X2");
                        temp2.SetAttributeNode(objAttr);
                        temp.AppendChild(temp2);

                        temp2 = doc.CreateElement("OctetString");
                        objAttr = doc.CreateAttribute("Value");
                        // The message string is copied into the Value attribute unchanged, with no
                        // hex formatting applied here, so the caller must supply it in the form
                        // the XML parser expects for an OctetString.
                        objAttr.Value = item.LCP_Option_Data_Callback.callback_message;
                        temp2.SetAttributeNode(objAttr);
                        temp.AppendChild(temp2);

                        // The nested structure becomes the third child of the option structure, in
                        // the same place the scalar data element takes in the other cases.
                        apduElement.AppendChild(temp);

                        break;
                }
                // The option structure is appended only after its data element, so children keep
                // the order type, length, data.
                objElement.AppendChild(apduElement);
            }       //end of loop

            //set confirmed mode 
            Byte confirm;
            // 0xC1 is used when the confirmed service is enabled and 0x81 otherwise. The flag is
            // read at build time, so changing it afterwards does not affect text that has already
            // been built.
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirm = 0xC1;
            }
            else
            {
                confirm = 0x81;
            }

            // A set request addresses the object by attributeID, and an action request uses
            // methodid instead. For any other xmlType neither branch runs, outXmlText keeps its
            // incoming value, and the method still returns true.
            if (xmlType == XmlType.SetRequestNormal)
            {
                //make a structure based on class to pass to the builder
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.AttrID = attributeID;
                // The builder receives the same XmlDocument that created objElement, which lets it
                // adopt the element into the request it builds.
                outXmlText = ParseXML.BuildSetRequestNormal(confirm, s, doc, objElement);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(confirm, s, doc, objElement);
            }
            #endregion

            // There is no failure path here, so callers cannot rely on the return value to detect
            // an unsupported xmlType.
            return true;
        }

        /// <summary>
        /// Encodes PPP IPCP options in the same three-member layout as the LCP overload: type byte,
        /// length byte, then a data element chosen by option type.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<IPCP_options_type_element> list, ref string outXmlText, XmlType xmlType)
        {
            #region Building Xml text
            //create an xml
            XmlDocument doc = new XmlDocument();
            XmlElement objElement = doc.CreateElement("Array");
            XmlAttribute objAttr = doc.CreateAttribute("Qty");
            // The item count is written as four hex digits in the outer Array's Qty.
            objAttr.Value = list.Count.ToString("X4");
            objElement.SetAttributeNode(objAttr);
            //loop on array...
            foreach (IPCP_options_type_element item in list)
            {
                //IPCP
                XmlElement apduElement = doc.CreateElement("Structure");
                objAttr = doc.CreateAttribute("Qty");
                objAttr.Value = "0003";
                apduElement.SetAttributeNode(objAttr);
                XmlElement attrElement = doc.CreateElement("Unsigned");
                objAttr = doc.CreateAttribute("Value");
                // The IPCP enum is cast to a byte for its two-digit hex code.
                objAttr.Value = ((Byte)item.IPCP_Option_Type).ToString("X2");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                //create element attribute
                attrElement = doc.CreateElement("Unsigned");
                objAttr = doc.CreateAttribute("Value");
                // The length is taken as stored and is not checked against the data that follows.
                objAttr.Value = ((Byte)item.IPCP_Option_Length).ToString("X2");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                // Each case reads one data field of the element. The peer address list is the only
                // case that produces a nested Array rather than a scalar.
                switch (item.IPCP_Option_Type)
                {
                    case Enum_PPPSetup_IPCP_Option_Type.e2_IP_Compression_Protocol:
                        attrElement = doc.CreateElement("LongUnsigned");
                        objAttr = doc.CreateAttribute("Value");
                        // The compression protocol is written as a 16-bit value in four hex
                        // digits, so 0x002D gives "002D".
                        objAttr.Value = item.IPCP_Option_Data_UInt16.ToString("X4");
                        attrElement.SetAttributeNode(objAttr);
                        apduElement.AppendChild(attrElement);
                        break;

                    case Enum_PPPSetup_IPCP_Option_Type.e3_Preferred_Local_IP_Address:
                        attrElement = doc.CreateElement("DoubleLongUnsigned");
                        objAttr = doc.CreateAttribute("Value");
                        // The address is written as one 32-bit value, so a value of 0xC0A80001
                        // becomes "C0A80001"; its byte order follows the uint as stored.
                        objAttr.Value = item.IPCP_Option_Data_UInt32.ToString("X8");
                        attrElement.SetAttributeNode(objAttr);
                        apduElement.AppendChild(attrElement);

                        break;
                    case Enum_PPPSetup_IPCP_Option_Type.e20_Preferred_Peer_IP_Addresses:
                        attrElement = doc.CreateElement("Array");
                        objAttr = doc.CreateAttribute("Qty");
                        // The inner Array carries its own Qty from the address list count, so an
                        // empty list gives "0000" and no children.
                        objAttr.Value = item.IPCP_Option_Data_Array.Count.ToString("X4");
                        attrElement.SetAttributeNode(objAttr);

                        XmlElement tempInside;
                        // Each address gets its own DoubleLongUnsigned entry, in list order.
                        foreach (uint temp in item.IPCP_Option_Data_Array)
                        {
                            tempInside = doc.CreateElement("DoubleLongUnsigned");
                            objAttr = doc.CreateAttribute("Value");
                            objAttr.Value = temp.ToString("X8");
                            tempInside.SetAttributeNode(objAttr);
                            attrElement.AppendChild(tempInside);
                        }
                        // The inner Array is appended only after all its addresses have been
                        // added, which makes it the third member of the option structure.
                        apduElement.AppendChild(attrElement);

                        break;
                    case Enum_PPPSetup_IPCP_Option_Type.e21_Grant_Access_Only_to_Pref_Peer_on_List:
                    case Enum_PPPSetup_IPCP_Option_Type.e22_Use_Static_IP_Pool:
                        attrElement = doc.CreateElement("Bool");
                        objAttr = doc.CreateAttribute("Value");
                        // Both flags write "01" for true and "00" for false.
                        objAttr.Value = (item.IPCP_Option_Data_Bool == true ? 1 : 0).ToString("X2");
                        attrElement.SetAttributeNode(objAttr);
                        apduElement.AppendChild(attrElement);

                        break;
                }

                // The finished option structure is added to the outer Array in list order.
                objElement.AppendChild(apduElement);
            }       //end of loop
            //set confirmed mode 
            Byte confirm;
            // The confirm byte is chosen the same way as in every other overload, 0xC1 when
            // confirmed and 0x81 when not.
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirm = 0xC1;
            }
            else
            {
                confirm = 0x81;
            }

            // attributeID is used for a set request and methodid for an action request. For other
            // xmlType values outXmlText is left untouched.
            if (xmlType == XmlType.SetRequestNormal)
            {
                //make a structure based on class to pass to the builder
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(confirm, s, doc, objElement);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(confirm, s, doc, objElement);
            }
            #endregion

            // Always returns true once the loop finishes.
            return true;
        }

        /// <summary>
        /// Accepts an untyped object and sends it to the matching ToXmlClass.ObjectToXml overload,
        /// picked by its runtime type. Unlike the list overloads, this is the only one here that
        /// can report failure.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(object obj, ref string outXmlText, XmlType xmlType)
        {
            //create an xml
            XmlDocument doc = new XmlDocument();
            // objElement stays null until one of the type checks below matches and builds it in
            // doc.
            XmlElement objElement = null;

            // The checks are tried in order and the first match wins. A null obj fails every is
            // test and ends up in the final else.
            if (obj is List<protection_parameters_element>)
            {
                // The element layout for each type is decided by ToXmlClass. This method only adds
                // the request wrapper around it.
                objElement = ToXmlClass.ObjectToXml(doc, (List<protection_parameters_element>)obj);
            }
            else if (obj is List<object_definition>)
            {
                objElement = ToXmlClass.ObjectToXml(doc, (List<object_definition>)obj);
            }
            else if (obj is get_protected_attributes_request)
            {
                objElement = ToXmlClass.ObjectToXml(doc, (get_protected_attributes_request)obj);
            }
            else if (obj is set_protected_attributes_request)
            {
                objElement = ToXmlClass.ObjectToXml(doc, (set_protected_attributes_request)obj);
            }
            else if (obj is invoke_protected_method_request)
            {
                objElement = ToXmlClass.ObjectToXml(doc, (invoke_protected_method_request)obj);
            }
            else if (obj is List<PushObject>)
            {
                objElement = ToXmlClass.ObjectToXml(doc, (List<PushObject>)obj);
            }
            else
            {
                // Returns false before outXmlText is touched, so an unsupported type leaves the
                // caller's string unchanged.
                return false;
            }

            //set confirmed mode 
            Byte confirm;
            // The confirm flag is read only after a supported type has been converted.
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirm = 0xC1;
            }
            else
            {
                confirm = 0x81;
            }

            // As in the other overloads, set requests carry attributeID, action requests carry
            // methodid, and any other xmlType leaves outXmlText as it was.
            if (xmlType == XmlType.SetRequestNormal)
            {
                //make a structure based on class to pass to the builder
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(confirm, s, doc, objElement);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                //make a structure based on class to pass to the builder
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(confirm, s, doc, objElement);
            }

            // Reaching this point means the object type was recognised; it says nothing about
            // whether xmlType matched a branch.
            return true;
        }

        /// <summary>
        /// Encodes interface table entries. Each entry becomes a twelve-member Structure (Qty
        /// "000C"): two octet strings followed by ten 32-bit counters.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<Ifentry> list, ref string outXmlText, XmlType xmlType)
        {
            #region Building Xml text
            //create an xml
            XmlDocument doc = new XmlDocument();
            XmlElement objElement = doc.CreateElement("Array");
            XmlAttribute objAttr = doc.CreateAttribute("Qty");
            // An empty list gives Qty "0000" and an Array with no structures.
            objAttr.Value = list.Count.ToString("X4");
            objElement.SetAttributeNode(objAttr);
            //loop on array...
            foreach (Ifentry item in list)
            {
                XmlElement apduElement = doc.CreateElement("Structure");
                objAttr = doc.CreateAttribute("Qty");
                // "000C" is twelve: description, physical address and the ten counters appended
                // below.
                objAttr.Value = "000C";
                apduElement.SetAttributeNode(objAttr);
                XmlElement attrElement = doc.CreateElement("OctetString");
                objAttr = doc.CreateAttribute("Value");
                // The description and physical address strings are copied unchanged into their
                // Value attributes, with no hex conversion done here.
                objAttr.Value = item.Ifdescr;
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                //create element attribute
                attrElement = doc.CreateElement("OctetString");
                objAttr = doc.CreateAttribute("Value");
                objAttr.Value = item.Ifphysaddress;
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);


                // Each counter is written with eight hex digits, so a count of 255 gives
                // "000000FF". The order of the ten counters below fixes their position in the
                // structure.
                attrElement = doc.CreateElement("DoubleLongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                objAttr.Value = item.Ifinoctets.ToString("X8");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("DoubleLongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                objAttr.Value = item.Ifinucastpackets.ToString("X8");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("DoubleLongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                objAttr.Value = item.Ifinnucastpackets.ToString("X8");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("DoubleLongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                objAttr.Value = item.Ifinerrors.ToString("X8");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("DoubleLongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                objAttr.Value = item.Ifinunknownprotos.ToString("X8");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("DoubleLongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                objAttr.Value = item.Ifoutoctets.ToString("X8");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("DoubleLongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                objAttr.Value = item.Ifoutucastpackets.ToString("X8");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("DoubleLongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                objAttr.Value = item.Ifoutnucastpackets.ToString("X8");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("DoubleLongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                objAttr.Value = item.Ifouterrors.ToString("X8");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("DoubleLongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                // The output queue length is the twelfth and last member.
                objAttr.Value = item.IfoutQlen.ToString("X8");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                // Structures are appended in list order, so the list order is the order of the
                // array on the wire.
                objElement.AppendChild(apduElement);
            }       //end of loop
            //set confirmed mode 
            Byte confirm;
            // The confirm byte is 0xC1 when the confirmed service is on and 0x81 when it is off.
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirm = 0xC1;
            }
            else
            {
                confirm = 0x81;
            }

            // The request type picks attributeID or methodid. For an unmatched xmlType the output
            // string is not assigned.
            if (xmlType == XmlType.SetRequestNormal)
            {
                //make a structure based on class to pass to the builder
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(confirm, s, doc, objElement);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(confirm, s, doc, objElement);
            }
            #endregion

            // Always returns true.
            return true;
        }

        /// <summary>
        /// Encodes neighbour entries as five-member Structures: identifier, type, rank, signal
        /// value and ETX to parent, each with its own DLMS type.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<Neighbour> list, ref string outXmlText, XmlType xmlType)
        {
            #region Building Xml text
            //create an xml
            XmlDocument doc = new XmlDocument();
            XmlElement objElement = doc.CreateElement("Array");
            XmlAttribute objAttr = doc.CreateAttribute("Qty");
            // The outer Array count is written as four hex digits.
            objAttr.Value = list.Count.ToString("X4");
            objElement.SetAttributeNode(objAttr);
            //loop on array...
            foreach (Neighbour item in list)
            {
                XmlElement apduElement = doc.CreateElement("Structure");
                objAttr = doc.CreateAttribute("Qty");
                objAttr.Value = "0005";
                apduElement.SetAttributeNode(objAttr);

                //create element attribute
                XmlElement attrElement = doc.CreateElement("OctetString");
                objAttr = doc.CreateAttribute("Value");
                // The neighbour identifier string is written as is.
                objAttr.Value = item.NeighbourId;
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("Enum");
                objAttr = doc.CreateAttribute("Value");
                // The neighbour type goes into an Enum element as two hex digits, so 2 gives "02".
                objAttr.Value = item.NeighbourType.ToString("X2");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("Unsigned");
                objAttr = doc.CreateAttribute("Value");
                // Device rank is an Unsigned of two hex digits.
                objAttr.Value = item.DeviceRank.ToString("X2");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("LongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                // Rssi is written as a LongUnsigned in four hex digits, so 60 gives "003C".
                objAttr.Value = item.Rssi.ToString("X4");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("DoubleLongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                // ETX to parent is a 32-bit value in eight hex digits.
                objAttr.Value = item.EtxToParent.ToString("X8");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                objElement.AppendChild(apduElement);
            }       //end of loop
            //set confirmed mode 
            Byte confirm;
            // The confirm byte comes from the current communication parameters, 0xC1 or 0x81.
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirm = 0xC1;
            }
            else
            {
                confirm = 0x81;
            }

            // For a set request the ObjectInstance carries attributeID, and for an action request
            // it carries methodid.
            if (xmlType == XmlType.SetRequestNormal)
            {
                //make a structure based on class to pass to the builder
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(confirm, s, doc, objElement);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(confirm, s, doc, objElement);
            }
            #endregion

            // Always returns true.
            return true;
        }

        /// <summary>
        /// Encodes per-neighbour transmission statistics as four-member Structures: the neighbour
        /// id string followed by three 32-bit counters for receptions, successful transmissions and
        /// failed transmissions.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<TransmissionElement> list, ref string outXmlText, XmlType xmlType)
        {
            #region Building Xml text
            //create an xml
            XmlDocument doc = new XmlDocument();
            XmlElement objElement = doc.CreateElement("Array");
            XmlAttribute objAttr = doc.CreateAttribute("Qty");
            // An empty list gives Qty "0000".
            objAttr.Value = list.Count.ToString("X4");
            objElement.SetAttributeNode(objAttr);
            //loop on array...
            foreach (TransmissionElement item in list)
            {
                XmlElement apduElement = doc.CreateElement("Structure");
                objAttr = doc.CreateAttribute("Qty");
                objAttr.Value = "0004";
                apduElement.SetAttributeNode(objAttr);
                XmlElement attrElement = doc.CreateElement("OctetString");
                objAttr = doc.CreateAttribute("Value");
                // The identifier string is copied unchanged.
                objAttr.Value = item.NeighbourId;
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                //create element attribute
                attrElement = doc.CreateElement("DoubleLongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                // The counters are written in eight hex digits, so 1000 receptions give
                // "000003E8".
                objAttr.Value = item.NumberOfReceptions.ToString("X8");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("DoubleLongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                objAttr.Value = item.NumberOfSucessfulTrans.ToString("X8");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("DoubleLongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                objAttr.Value = item.NumberOfFailedTrans.ToString("X8");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                // Each statistics structure is appended in list order.
                objElement.AppendChild(apduElement);
            }       //end of loop
            //set confirmed mode 
            Byte confirm;
            // The confirm byte is 0xC1 when the confirmed service is on and 0x81 when it is off.
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirm = 0xC1;
            }
            else
            {
                confirm = 0x81;
            }

            // Builds a set request with attributeID or an action request with methodid. Other
            // xmlType values leave outXmlText unchanged.
            if (xmlType == XmlType.SetRequestNormal)
            {
                //make a structure based on class to pass to the builder
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(confirm, s, doc, objElement);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(confirm, s, doc, objElement);
            }
            #endregion

            // Always returns true.
            return true;
        }


        /// <summary>
        /// Encodes neighbour discovery settings as three-member Structures: retry count as
        /// Unsigned, retry wait time as LongUnsigned and send period as DoubleLongUnsigned.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<NeighborDiscoverySetupItem> list, ref string outXmlText, XmlType xmlType)
        {
            #region Building Xml text
            //create an xml
            XmlDocument doc = new XmlDocument();
            XmlElement objElement = doc.CreateElement("Array");
            XmlAttribute objAttr = doc.CreateAttribute("Qty");
            // The Array Qty is the item count in four hex digits.
            objAttr.Value = list.Count.ToString("X4");
            objElement.SetAttributeNode(objAttr);
            //loop on array...
            foreach (NeighborDiscoverySetupItem item in list)
            {
                XmlElement apduElement = doc.CreateElement("Structure");
                objAttr = doc.CreateAttribute("Qty");
                objAttr.Value = "0003";
                apduElement.SetAttributeNode(objAttr);
                XmlElement attrElement = doc.CreateElement("Unsigned");
                objAttr = doc.CreateAttribute("Value");
                // The retry count is written with two hex digits, so 3 gives "03".
                objAttr.Value = item.RsMaxRetry.ToString("X2");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                //create element attribute
                attrElement = doc.CreateElement("LongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                // The wait time is written with four hex digits, so 500 gives "01F4".
                objAttr.Value = item.RsRetryWaitTime.ToString("X4");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("DoubleLongUnsigned");
                objAttr = doc.CreateAttribute("Value");
                // The send period is written with eight hex digits.
                objAttr.Value = item.RaSendPeriod.ToString("X8");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                objElement.AppendChild(apduElement);
            }       //end of loop
            //set confirmed mode 
            Byte confirm;
            // The confirm byte is 0xC1 or 0x81, depending on the current confirmed service
            // setting.
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirm = 0xC1;
            }
            else
            {
                confirm = 0x81;
            }

            // The set or action branch decides whether attributeID or methodid addresses the
            // object.
            if (xmlType == XmlType.SetRequestNormal)
            {
                //make a structure based on class to pass to the builder
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(confirm, s, doc, objElement);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(confirm, s, doc, objElement);
            }
            #endregion

            // Always returns true.
            return true;
        }

        /// <summary>
        /// Encodes MAC group keys as two-member Structures, each holding a key id byte and the key
        /// as an octet string.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(List<MacGmk> list, ref string outXmlText, XmlType xmlType)
        {
            #region Building Xml text
            //create an xml
            XmlDocument doc = new XmlDocument();
            XmlElement objElement = doc.CreateElement("Array");
            XmlAttribute objAttr = doc.CreateAttribute("Qty");
            // The number of keys becomes the Array Qty in four hex digits.
            objAttr.Value = list.Count.ToString("X4");
            objElement.SetAttributeNode(objAttr);
            //loop on array...
            foreach (MacGmk item in list)
            {
                XmlElement apduElement = doc.CreateElement("Structure");
                objAttr = doc.CreateAttribute("Qty");
                objAttr.Value = "0002";
                apduElement.SetAttributeNode(objAttr);

                //create element attribute
                XmlElement attrElement = doc.CreateElement("Unsigned");
                objAttr = doc.CreateAttribute("Value");
                // The key id is written with two hex digits.
                objAttr.Value = item.KeyId.ToString("X2");
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                attrElement = doc.CreateElement("OctetString");
                objAttr = doc.CreateAttribute("Value");
                // The key string is placed in the Value attribute exactly as held by the item.
                objAttr.Value = item.Key;
                attrElement.SetAttributeNode(objAttr);
                apduElement.AppendChild(attrElement);

                objElement.AppendChild(apduElement);
            }       //end of loop
            //set confirmed mode 
            Byte confirm;
            // The confirm byte is 0xC1 when the confirmed service is on and 0x81 when it is off.
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                confirm = 0xC1;
            }
            else
            {
                confirm = 0x81;
            }

            // Set requests use attributeID and action requests use methodid. An unmatched xmlType
            // leaves outXmlText unchanged.
            if (xmlType == XmlType.SetRequestNormal)
            {
                //make a structure based on class to pass to the builder
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(confirm, s, doc, objElement);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance s = new ObjectInstance();
                s.CLSID = classId;
                s.OBISCode = obISCode;
                s.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(confirm, s, doc, objElement);
            }
            #endregion

            // Always returns true.
            return true;
        }
    }
}
