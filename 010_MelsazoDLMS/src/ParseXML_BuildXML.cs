/*
 * Translates between the XML text form of COSEM/DLMS messages and program values. The parse
 * methods load a response with XmlDocument, check a fixed element path and return success as a
 * bool, writing any failure reason into the shared static ClassDLMS.resMessage. The build methods
 * assemble request documents node by node and return them as InnerXml. The selective-get builders
 * share one skeleton (InvokeIdAndPriority, then an AttributeDescriptor of class, instance and
 * attribute, then AccessSelection) and differ in the selector and parameter tree. Block transfer
 * uses three methods: ChangeNormalRequestToDataBlockRequest encodes a normal set request's value
 * into raw data, BuildSetNextBlockDataRequest wraps a numbered block, and
 * ParseSetDataBlockResponse checks the reply against the block sent.
 */
using System;
using System.Xml;
using System.Windows.Forms;

namespace Melsazo.DLMS
{

    internal partial class ParseXML
    {

        /// <summary>
        /// Reads an action response that must be ActionResponseNormal. It returns true only when
        /// Result is Success and the OctetString in ReturnParameters has a non-empty Value, which
        /// is then copied into data. On every other outcome data keeps whatever the caller passed
        /// in.
        /// </summary>
        internal static bool ParseActionResponseNoDataWithResult(string xmlText, ref string data)
        {

            XmlDocument doc = new XmlDocument();
            // LoadXml throws XmlException on malformed text, so a broken response comes out as an
            // exception, not as false.
            doc.LoadXml(xmlText);


            // Any other response kind returns false without touching resMessage, so the caller's
            // earlier message is left in place.
            XmlType type = GetXmlType(doc);

            if (type != XmlType.ActionResponseNormal)
            {
                return false;
            }

            // The outcome is the text of the Result element's Value attribute, and it is compared
            // below as a plain string.
            XmlNode nodeResult = doc.SelectSingleNode("ActionResponse/ActionResponseNormal/Result");

            if (nodeResult.Attributes["Value"].Value == "Success")
            {
                // Success alone is not enough: the return value must also be present and non-empty
                // for the call to count as successful.
                nodeResult = doc.SelectSingleNode("ActionResponse/ActionResponseNormal/ReturnParameters/OctetString ");
                string dataTmp = nodeResult.Attributes["Value"].Value;
                // An empty octet string returns false with resMessage unchanged, so the message
                // can't tell it apart from a wrong response kind.
                if (!String.IsNullOrEmpty(dataTmp))
                {
                    data = dataTmp;
                    return true;
                }
                else
                    return false;
            }
            else
                if (nodeResult.Attributes["Value"].Value == "TemporaryFailure")
                {
                    // Both this branch and the next store the Result text itself. TemporaryFailure
                    // is singled out but ends with the same message the general branch would
                    // write.
                    ClassDLMS.resMessage = "TemporaryFailure";
                    return false;
                }
                else
                {
                    ClassDLMS.resMessage = nodeResult.Attributes["Value"].Value;
                    return false;
                }

        }


        /// <summary>
        /// Checks the reply to one block of a block-wise set. A non-final block must be
        /// acknowledged with a BlockNumber equal to the one sent. The final block must instead
        /// carry a Result of Success. On any failure the reason goes into ClassDLMS.resMessage and
        /// false is returned.
        /// </summary>
        internal static bool ParseSetDataBlockResponse(string xmlText, uint currentBlockNumber,bool isLastBlock)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlText);
            XmlNode node;
            // isLastBlock must match the flag the matching request carried, because it decides
            // which reply element is looked for; a mismatch finds no node and reports failure.
            if (!isLastBlock)
            {
                // A reply without a BlockNumber element, such as one of another kind, gives null
                // here and is reported as a failure at this block.
                node = doc.SelectSingleNode("SetResponse/SetResponseForDataBlock/BlockNumber");
                if (node == null)
                {
                    // The message gives the block number in decimal, not in the hex form used in
                    // the XML.
                    ClassDLMS.resMessage = "Set data block fail at "+currentBlockNumber.ToString()+" block";
                    return false;
                }
                // The block number comes back as hexadecimal text, matching the X8 format
                // BuildSetNextBlockDataRequest writes: "0000000A" parses to 10 and passes only
                // when currentBlockNumber is 10. A Value that is not valid hex throws
                // FormatException instead of returning false.
                if (Convert.ToUInt32(node.Attributes["Value"].Value, 16) != currentBlockNumber)
                {
                    ClassDLMS.resMessage = "Set data block fail at " + currentBlockNumber.ToString()+" block";
                    return false;
                }
                return true;
            }
            else
            {
                // The final reply carries no block number to check, only an outcome.
                node = doc.SelectSingleNode("SetResponse/SetResponseForLastDataBlock/Result");
                if (node == null)
                {
                    ClassDLMS.resMessage = "The format of [SetResponseForLastDataBlock] is error";
                    return false;
                }
                if (node.Attributes["Value"].Value == "Success")
                {
                    return true;
                }
                else
                {
                    // Any result text other than Success is passed through unchanged as the
                    // failure message.
                    ClassDLMS.resMessage = node.Attributes["Value"].Value;
                    return false;
                }
            }
 
        }

        /// <summary>
        /// Builds a GetRequestNormal for one attribute of the given object with selective access.
        /// AccessSelector is fixed at "01", and the single access parameter is an Unsigned holding
        /// selector. Numbers are written as upper-case hex padded to fixed widths; for example iIAP
        /// 0xC1 gives "C1", CLSID 7 gives "0007" and selector 5 gives "05".
        /// </summary>
        internal static string BuildGetMeterConnectInfo(byte iIAP, byte selector, ObjectInstance ObjInst)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement element0 = doc.CreateElement("GetRequest");
            // The root element has to be appended to the document first, since every later element
            // hangs below it.
            XmlNode getRequest = doc.AppendChild(element0);

            element0 = doc.CreateElement("GetRequestNormal");
            XmlNode getRequestNormal = getRequest.AppendChild(element0);

            element0 = doc.CreateElement("InvokeIdAndPriority");
            // Each value goes in a Value attribute, not in element text. The same create, fill,
            // attach and append sequence repeats for every field below.
            XmlAttribute att_Value = doc.CreateAttribute("Value");
            att_Value.Value = iIAP.ToString("X2");
            element0.SetAttributeNode(att_Value);
            getRequestNormal.AppendChild(element0);


            element0 = doc.CreateElement("AttributeDescriptor");
            XmlNode atributeDescriptor = getRequestNormal.AppendChild(element0);


            string classId = ObjInst.CLSID.ToString("X4");
            element0 = doc.CreateElement("ClassId");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = classId;
            element0.SetAttributeNode(att_Value);
            atributeDescriptor.AppendChild(element0);


            element0 = doc.CreateElement("InstanceId");
            att_Value = doc.CreateAttribute("Value");
            // The OBIS code is copied as given, so whatever text form the caller used reaches the
            // XML unchanged.
            att_Value.Value = ObjInst.OBISCode;
            element0.SetAttributeNode(att_Value);
            atributeDescriptor.AppendChild(element0);


            // AttrID takes two hex digits; for example attribute 2 gives "02".
            string attrId = ObjInst.AttrID.ToString("X2");
            element0 = doc.CreateElement("AttributeId");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = attrId;
            element0.SetAttributeNode(att_Value);
            atributeDescriptor.AppendChild(element0);

            element0 = doc.CreateElement("AccessSelection");
            XmlNode accessSelection = getRequestNormal.AppendChild(element0);

            element0 = doc.CreateElement("AccessSelector");
            att_Value = doc.CreateAttribute("Value");
            // AccessSelector is constant here; only the Unsigned parameter below changes with the
            // selector argument.
            att_Value.Value = "01";
            element0.SetAttributeNode(att_Value);
            accessSelection.AppendChild(element0);

            element0 = doc.CreateElement("AccessParameters");
            // accessSelection is reassigned to the new AccessParameters node, so the Unsigned
            // below becomes its child rather than a sibling of AccessSelector.
            accessSelection = accessSelection.AppendChild(element0);

            element0 = doc.CreateElement("Unsigned");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = selector.ToString("X2"); 
            element0.SetAttributeNode(att_Value);
            accessSelection.AppendChild(element0);

            // InnerXml returns the tree as one string with no XML declaration, since none was
            // added.
            return doc.InnerXml;

        }


        /// <summary>
        /// Builds a get by range (AccessSelector "01") from a RangeDescriptorEx. AccessParameters
        /// holds one Structure of four items: a four-field structure for the restricting object,
        /// the From and To values, and an Array of the columns to return.
        /// </summary>
        internal static string BuildGetProfileBufferRequest(byte iIAP, RangeDescriptorEx range, ObjectInstance objInst)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement element0 = doc.CreateElement("GetRequest");
            XmlNode getRequest = doc.AppendChild(element0);

            element0 = doc.CreateElement("GetRequestNormal");
            XmlNode getRequestNormal = getRequest.AppendChild(element0);

            element0 = doc.CreateElement("InvokeIdAndPriority");
            XmlAttribute att_Value = doc.CreateAttribute("Value");
            att_Value.Value = iIAP.ToString("X2");
            element0.SetAttributeNode(att_Value);
            getRequestNormal.AppendChild(element0);


            element0 = doc.CreateElement("AttributeDescriptor");
            XmlNode atributeDescriptor = getRequestNormal.AppendChild(element0);


            string classId = objInst.CLSID.ToString("X4");
            element0 = doc.CreateElement("ClassId");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = classId;
            element0.SetAttributeNode(att_Value);
            atributeDescriptor.AppendChild(element0);


            element0 = doc.CreateElement("InstanceId");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = objInst.OBISCode;
            element0.SetAttributeNode(att_Value);
            atributeDescriptor.AppendChild(element0);


            string attrId = objInst.AttrID.ToString("X2");
            element0 = doc.CreateElement("AttributeId");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = attrId;
            element0.SetAttributeNode(att_Value);
            atributeDescriptor.AppendChild(element0);

            element0 = doc.CreateElement("AccessSelection");
            XmlNode accessSelection = getRequestNormal.AppendChild(element0);

            element0 = doc.CreateElement("AccessSelector");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = "01";
            element0.SetAttributeNode(att_Value);
            accessSelection.AppendChild(element0);

            element0 = doc.CreateElement("AccessParameters");
            accessSelection = accessSelection.AppendChild(element0);


            // Qty "0004" counts this structure's four children, added below: the
            // restricting-object structure, the from value, the to value and the selected-objects
            // array.
            element0 = doc.CreateElement("Structure");
            att_Value = doc.CreateAttribute("Qty");
            att_Value.Value = "0004";
            element0.SetAttributeNode(att_Value);
            accessSelection = accessSelection.AppendChild(element0);

            // The restricting object is described by four fields in fixed order: class id as
            // LongUnsigned, OBIS as OctetString, attribute index as Integer and data index as
            // LongUnsigned. The selected-object entries below repeat the same layout.
            element0 = doc.CreateElement("Structure");
            att_Value = doc.CreateAttribute("Qty");
            att_Value.Value = "0004";
            element0.SetAttributeNode(att_Value);
            XmlNode structueDescription = accessSelection.AppendChild(element0);

            element0 = doc.CreateElement("LongUnsigned");
            att_Value = doc.CreateAttribute("Value");
            // ClassId and DataIndex use four hex digits and AttributeIndex uses two; for example
            // class 8 gives "0008" and attribute 2 gives "02".
            att_Value.Value = range.RestrictingObject.ClassId.ToString("X4");
            element0.SetAttributeNode(att_Value);
            structueDescription.AppendChild(element0);

            element0 = doc.CreateElement("OctetString");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = range.RestrictingObject.OBIS;
            element0.SetAttributeNode(att_Value);
            structueDescription.AppendChild(element0);

            element0 = doc.CreateElement("Integer");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = range.RestrictingObject.AttributeIndex.ToString("X2");
            element0.SetAttributeNode(att_Value);
            structueDescription.AppendChild(element0);

            element0 = doc.CreateElement("LongUnsigned");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = range.RestrictingObject.DataIndex.ToString("X4");
            element0.SetAttributeNode(att_Value);
            structueDescription.AppendChild(element0);


            // The element name is the string form of FromValue.DataType, so the tag written
            // depends on that type, and the value is its DataInOctetString text. ToValue below is
            // handled the same way.
            element0 = doc.CreateElement(range.FromValue.DataType.ToString());
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = range.FromValue.DataInOctetString;
            element0.SetAttributeNode(att_Value);
            accessSelection.AppendChild(element0);

            element0 = doc.CreateElement(range.ToValue.DataType.ToString());
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = range.ToValue.DataInOctetString;
            element0.SetAttributeNode(att_Value);
            accessSelection.AppendChild(element0);

            // A null SelectedObjects is written as an empty Array with Qty "0000".
            if (range.SelectedObjects == null)
            {
                element0 = doc.CreateElement("Array");

                att_Value = doc.CreateAttribute("Qty");
                att_Value.Value = "0000";
                element0.SetAttributeNode(att_Value);

                element0.InnerText = "";
                accessSelection = accessSelection.AppendChild(element0);

            }
            else
            {
                // Qty is the array length in four hex digits; for example 3 objects give "0003"
                // and 20 give "0014".
                int qty=range.SelectedObjects.Length;
                    element0 = doc.CreateElement("Array");
                    att_Value = doc.CreateAttribute("Qty");
                    att_Value.Value = qty.ToString("X4");
                    element0.SetAttributeNode(att_Value);
                    // accessSelection now points at the Array, so each capture-object structure in
                    // the loop is appended inside it.
                    accessSelection = accessSelection.AppendChild(element0);

                    // Entries are written in array order, one four-field Structure for each.
                    foreach (CaptureObject obj in range.SelectedObjects)
                    {
                        element0 = doc.CreateElement("Structure");
                        att_Value = doc.CreateAttribute("Qty");
                        att_Value.Value = "0004";
                        element0.SetAttributeNode(att_Value);
                        XmlNode structureCaptureObject = accessSelection.AppendChild(element0);

                        element0 = doc.CreateElement("LongUnsigned");
                        att_Value = doc.CreateAttribute("Value");
                        att_Value.Value = obj.ClassId.ToString("X4");
                        element0.SetAttributeNode(att_Value);
                        structureCaptureObject.AppendChild(element0);

                        element0 = doc.CreateElement("OctetString");
                        att_Value = doc.CreateAttribute("Value");
                        att_Value.Value = obj.OBIS;
                        element0.SetAttributeNode(att_Value);
                        structureCaptureObject.AppendChild(element0);

                        element0 = doc.CreateElement("Integer");
                        att_Value = doc.CreateAttribute("Value");
                        att_Value.Value = obj.AttributeIndex.ToString("X2");
                        element0.SetAttributeNode(att_Value);
                        structureCaptureObject.AppendChild(element0);

                        element0 = doc.CreateElement("LongUnsigned");
                        att_Value = doc.CreateAttribute("Value");
                        att_Value.Value = obj.DataIndex.ToString("X4");
                        element0.SetAttributeNode(att_Value);
                        structureCaptureObject.AppendChild(element0);
                    }

            }
            return doc.InnerXml;
        }

        /// <summary>
        /// Overload for a DCU range. It uses AccessSelector "03" and a seven-item parameter
        /// Structure that extends the range layout with a check flag, a second object description
        /// and a list of logical device names.
        /// </summary>
        internal static string BuildGetProfileBufferRequest(byte iIAP, DCURangeDescriptor range, ObjectInstance objInst)
        {

            XmlDocument doc = new XmlDocument();
            XmlElement element0 = doc.CreateElement("GetRequest");
            XmlNode getRequest = doc.AppendChild(element0);

            element0 = doc.CreateElement("GetRequestNormal");
            XmlNode getRequestNormal = getRequest.AppendChild(element0);

            element0 = doc.CreateElement("InvokeIdAndPriority");
            XmlAttribute att_Value = doc.CreateAttribute("Value");
            att_Value.Value = iIAP.ToString("X2");
            element0.SetAttributeNode(att_Value);
            getRequestNormal.AppendChild(element0);


            element0 = doc.CreateElement("AttributeDescriptor");
            XmlNode atributeDescriptor = getRequestNormal.AppendChild(element0);


            string classId = objInst.CLSID.ToString("X4");
            element0 = doc.CreateElement("ClassId");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = classId;
            element0.SetAttributeNode(att_Value);
            atributeDescriptor.AppendChild(element0);


            element0 = doc.CreateElement("InstanceId");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = objInst.OBISCode;
            element0.SetAttributeNode(att_Value);
            atributeDescriptor.AppendChild(element0);


            string attrId = objInst.AttrID.ToString("X2");
            element0 = doc.CreateElement("AttributeId");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = attrId;
            element0.SetAttributeNode(att_Value);
            atributeDescriptor.AppendChild(element0);

            element0 = doc.CreateElement("AccessSelection");
            XmlNode accessSelection = getRequestNormal.AppendChild(element0);

            element0 = doc.CreateElement("AccessSelector");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = "03";
            element0.SetAttributeNode(att_Value);
            accessSelection.AppendChild(element0);

            element0 = doc.CreateElement("AccessParameters");
            accessSelection = accessSelection.AppendChild(element0);


            // Qty "0007" matches the seven children appended below, in order: clock-object
            // structure, from date, to date, selected-objects array, CheckFlag, logical-name
            // structure and logical-device array.
            element0 = doc.CreateElement("Structure");
            att_Value = doc.CreateAttribute("Qty");
            att_Value.Value = "0007";
            element0.SetAttributeNode(att_Value);
            accessSelection = accessSelection.AppendChild(element0);

            element0 = doc.CreateElement("Structure");
            att_Value = doc.CreateAttribute("Qty");
            att_Value.Value = "0004";
            element0.SetAttributeNode(att_Value);
            XmlNode structueDescription = accessSelection.AppendChild(element0);


            element0 = doc.CreateElement("LongUnsigned");
            att_Value = doc.CreateAttribute("Value");
            // The clock-object description follows the same four-field order as a restricting
            // object.
            att_Value.Value = range.MustBeClockObject.ClassId.ToString("X4");
            element0.SetAttributeNode(att_Value);
            structueDescription.AppendChild(element0);

            element0 = doc.CreateElement("OctetString");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = range.MustBeClockObject.OBIS;
            element0.SetAttributeNode(att_Value);
            structueDescription.AppendChild(element0);

            element0 = doc.CreateElement("Integer");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = range.MustBeClockObject.AttributeIndex.ToString("X2");
            element0.SetAttributeNode(att_Value);
            structueDescription.AppendChild(element0);

            element0 = doc.CreateElement("LongUnsigned");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = range.MustBeClockObject.DataIndex.ToString("X4");
            element0.SetAttributeNode(att_Value);
            structueDescription.AppendChild(element0);

            element0 = doc.CreateElement("OctetString");
            att_Value = doc.CreateAttribute("Value");
            // Both dates are written as OctetString from their own ToString output, in whatever
            // format that produces.
            att_Value.Value = range.FromDate.ToString();
            element0.SetAttributeNode(att_Value);
            accessSelection.AppendChild(element0);

            element0 = doc.CreateElement("OctetString");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = range.ToDate.ToString();
            element0.SetAttributeNode(att_Value);
            accessSelection.AppendChild(element0);

            if (range.SelectedObjects == null)
            {
                element0 = doc.CreateElement("Array");

                att_Value = doc.CreateAttribute("Qty");
                att_Value.Value = "0000";
                element0.SetAttributeNode(att_Value);

                // As in the other overloads, a null list still yields an Array element, with Qty
                // "0000" and no entries.
                element0.InnerText = "";
                accessSelection.AppendChild(element0);
            }
            else
            {
                int qty=range.SelectedObjects.Length;
                    element0 = doc.CreateElement("Array");
                    att_Value = doc.CreateAttribute("Qty");
                    att_Value.Value = qty.ToString("X4");
                    element0.SetAttributeNode(att_Value);
                    // The array is kept in its own variable so accessSelection stays on the outer
                    // structure. The items appended after the loop therefore become siblings of
                    // the array, which the seven-item count depends on.
                    XmlNode node = accessSelection.AppendChild(element0);

                    foreach (CaptureObject obj in range.SelectedObjects)
                    {
                        element0 = doc.CreateElement("Structure");
                        att_Value = doc.CreateAttribute("Qty");
                        att_Value.Value = "0004";
                        element0.SetAttributeNode(att_Value);
                        XmlNode structureCaptureObject = node.AppendChild(element0);

                        element0 = doc.CreateElement("LongUnsigned");
                        att_Value = doc.CreateAttribute("Value");
                        att_Value.Value = obj.ClassId.ToString("X4");
                        element0.SetAttributeNode(att_Value);
                        structureCaptureObject.AppendChild(element0);

                        element0 = doc.CreateElement("OctetString");
                        att_Value = doc.CreateAttribute("Value");
                        att_Value.Value = obj.OBIS;
                        element0.SetAttributeNode(att_Value);
                        structureCaptureObject.AppendChild(element0);

                        element0 = doc.CreateElement("Integer");
                        att_Value = doc.CreateAttribute("Value");
                        att_Value.Value = obj.AttributeIndex.ToString("X2");
                        element0.SetAttributeNode(att_Value);
                        structureCaptureObject.AppendChild(element0);

                        element0 = doc.CreateElement("LongUnsigned");
                        att_Value = doc.CreateAttribute("Value");
                        att_Value.Value = obj.DataIndex.ToString("X4");
                        element0.SetAttributeNode(att_Value);
                        structureCaptureObject.AppendChild(element0);
                    }

            }

            // CheckFlag is written as two hex digits; for example 1 gives "01".
            element0 = doc.CreateElement("Unsigned");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = range.CheckFlag.ToString("X2");
            element0.SetAttributeNode(att_Value);
            accessSelection.AppendChild(element0);


            element0 = doc.CreateElement("Structure");
            att_Value = doc.CreateAttribute("Qty");
            att_Value.Value = "0004";
            element0.SetAttributeNode(att_Value);
            XmlNode structueDescription1 = accessSelection.AppendChild(element0);

            element0 = doc.CreateElement("LongUnsigned");
            att_Value = doc.CreateAttribute("Value");
            // This second description, from MustBeLogicalName, uses the same four-field layout and
            // sits between CheckFlag and the device list.
            att_Value.Value = range.MustBeLogicalName.ClassId.ToString("X4");
            element0.SetAttributeNode(att_Value);
            structueDescription1.AppendChild(element0);

            element0 = doc.CreateElement("OctetString");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = range.MustBeLogicalName.OBIS;
            element0.SetAttributeNode(att_Value);
            structueDescription1.AppendChild(element0);

            element0 = doc.CreateElement("Integer");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = range.MustBeLogicalName.AttributeIndex.ToString("X2");
            element0.SetAttributeNode(att_Value);
            structueDescription1.AppendChild(element0);

            element0 = doc.CreateElement("LongUnsigned");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = range.MustBeLogicalName.DataIndex.ToString("X4");
            element0.SetAttributeNode(att_Value);
            structueDescription1.AppendChild(element0);

            // Each logical device name becomes an OctetString inside the Array, and Qty is the
            // list Count in four hex digits. A null list gives an empty Array with Qty "0000".
            if (range.LogicalDeviceList != null)
            {
                element0 = doc.CreateElement("Array");
                att_Value = doc.CreateAttribute("Qty");
                att_Value.Value = range.LogicalDeviceList.Count.ToString("X4");
                element0.SetAttributeNode(att_Value);
                XmlNode tmpNode0 = accessSelection.AppendChild(element0);
                foreach (string iEDevLogicalName in range.LogicalDeviceList)
                {
                    element0 = doc.CreateElement("OctetString");
                    att_Value = doc.CreateAttribute("Value");
                    att_Value.Value = iEDevLogicalName;
                    element0.SetAttributeNode(att_Value);
                    tmpNode0.AppendChild(element0);
                }
            }
            else
            {
                element0 = doc.CreateElement("Array");
                att_Value = doc.CreateAttribute("Qty");
                att_Value.Value = "0000";
                element0.SetAttributeNode(att_Value);
                accessSelection.AppendChild(element0);
            }

            return doc.InnerXml;
        }


        /// <summary>
        /// Overload for a plain RangeDescriptor. Its layout matches the RangeDescriptorEx version,
        /// except that the element type of the from and to bounds depends on the restricting
        /// object's OBIS string.
        /// </summary>
        internal static string BuildGetProfileBufferRequest(byte iIAP, RangeDescriptor rangeDescr, ObjectInstance ObjInst)
        {

            XmlDocument doc = new XmlDocument();
            XmlElement element0 = doc.CreateElement("GetRequest");
            XmlNode getRequest = doc.AppendChild(element0);

            element0 = doc.CreateElement("GetRequestNormal");
            XmlNode getRequestNormal = getRequest.AppendChild(element0);

            element0 = doc.CreateElement("InvokeIdAndPriority");
            XmlAttribute att_Value = doc.CreateAttribute("Value");
            att_Value.Value = iIAP.ToString("X2");
            element0.SetAttributeNode(att_Value);
            getRequestNormal.AppendChild(element0);


            element0 = doc.CreateElement("AttributeDescriptor");
            XmlNode atributeDescriptor = getRequestNormal.AppendChild(element0);


            string classId = ObjInst.CLSID.ToString("X4");
            element0 = doc.CreateElement("ClassId");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = classId;
            element0.SetAttributeNode(att_Value);
            atributeDescriptor.AppendChild(element0);


            element0 = doc.CreateElement("InstanceId");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = ObjInst.OBISCode;
            element0.SetAttributeNode(att_Value);
            atributeDescriptor.AppendChild(element0);


            string attrId = ObjInst.AttrID.ToString("X2");
            element0 = doc.CreateElement("AttributeId");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = attrId;
            element0.SetAttributeNode(att_Value);
            atributeDescriptor.AppendChild(element0);

            element0 = doc.CreateElement("AccessSelection");
            XmlNode accessSelection = getRequestNormal.AppendChild(element0);

            element0 = doc.CreateElement("AccessSelector");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = "01";
            element0.SetAttributeNode(att_Value);
            accessSelection.AppendChild(element0);

            element0 = doc.CreateElement("AccessParameters");
            accessSelection = accessSelection.AppendChild(element0);


            element0 = doc.CreateElement("Structure");
            att_Value = doc.CreateAttribute("Qty");
            att_Value.Value = "0004";
            element0.SetAttributeNode(att_Value);
            accessSelection = accessSelection.AppendChild(element0);

            element0 = doc.CreateElement("Structure");
            att_Value = doc.CreateAttribute("Qty");
            att_Value.Value = "0004";
            element0.SetAttributeNode(att_Value);
            XmlNode structueDescription = accessSelection.AppendChild(element0);

            element0 = doc.CreateElement("LongUnsigned");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = rangeDescr.RestrictingObject.ClassId.ToString("X4");
            element0.SetAttributeNode(att_Value);
            structueDescription.AppendChild(element0);

            element0 = doc.CreateElement("OctetString");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = rangeDescr.RestrictingObject.OBIS;
            element0.SetAttributeNode(att_Value);
            structueDescription.AppendChild(element0);

            element0 = doc.CreateElement("Integer");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = rangeDescr.RestrictingObject.AttributeIndex.ToString("X2");
            element0.SetAttributeNode(att_Value);
            structueDescription.AppendChild(element0);

            element0 = doc.CreateElement("LongUnsigned");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = rangeDescr.RestrictingObject.DataIndex.ToString("X4");
            element0.SetAttributeNode(att_Value);
            structueDescription.AppendChild(element0);

            // For that one OBIS string the bounds are sent as DoubleLongUnsigned numbers taken
            // from ClockStatus_Or. For every other restricting object they are sent as OctetString
            // dates.
            if (rangeDescr.RestrictingObject.OBIS == "0000010100FF")
            {
                element0 = doc.CreateElement("DoubleLongUnsigned");
                att_Value = doc.CreateAttribute("Value");
                // The "X8" format pads to at least 8 hex digits, the four-byte width of the type.
                // For example, 0x12345 becomes "00012345".
                att_Value.Value = Convert.ToUInt64(rangeDescr.FromDate.ClockStatus_Or).ToString("X8");
            }
            else
            {
                // The date's own ToString output is used as the octet string text.
                element0 = doc.CreateElement("OctetString");
                att_Value = doc.CreateAttribute("Value");
                att_Value.Value = rangeDescr.FromDate.ToString();
            }
            // Attaching the attribute and appending are shared by both branches, so each branch
            // only creates the element and fills in the value.
            element0.SetAttributeNode(att_Value);
            accessSelection.AppendChild(element0);
            // The upper bound repeats the same test, so both bounds always use the same element
            // type.
            if (rangeDescr.RestrictingObject.OBIS == "0000010100FF")
            {
                element0 = doc.CreateElement("DoubleLongUnsigned");
                att_Value = doc.CreateAttribute("Value");
                // Same conversion as the lower bound; a value above 0xFFFFFFFF would print with
                // more than eight digits, because X8 sets only a minimum width.
                att_Value.Value = Convert.ToUInt64(rangeDescr.ToDate.ClockStatus_Or).ToString("X8");
            }
            else
            {
                element0 = doc.CreateElement("OctetString");
                att_Value = doc.CreateAttribute("Value");
                att_Value.Value = rangeDescr.ToDate.ToString();
            }
            element0.SetAttributeNode(att_Value);
            accessSelection.AppendChild(element0);

            // A null SelectedObjects again yields an empty array; otherwise the array and its
            // entries follow the RangeDescriptorEx layout.
            if (rangeDescr.SelectedObjects == null)
            {
                element0 = doc.CreateElement("Array");

                att_Value = doc.CreateAttribute("Qty");
                att_Value.Value = "0000";
                element0.SetAttributeNode(att_Value);

                element0.InnerText = "";
                accessSelection = accessSelection.AppendChild(element0);
            }
            else
            {
                int qty=rangeDescr.SelectedObjects.Length;
                    element0 = doc.CreateElement("Array");
                    att_Value = doc.CreateAttribute("Qty");
                    att_Value.Value = qty.ToString("X4");
                    element0.SetAttributeNode(att_Value);
                    accessSelection = accessSelection.AppendChild(element0);

                    foreach (CaptureObject obj in rangeDescr.SelectedObjects)
                    {
                        element0 = doc.CreateElement("Structure");
                        att_Value = doc.CreateAttribute("Qty");
                        att_Value.Value = "0004";
                        element0.SetAttributeNode(att_Value);
                        XmlNode structureCaptureObject = accessSelection.AppendChild(element0);

                        element0 = doc.CreateElement("LongUnsigned");
                        att_Value = doc.CreateAttribute("Value");
                        att_Value.Value = obj.ClassId.ToString("X4");
                        element0.SetAttributeNode(att_Value);
                        structureCaptureObject.AppendChild(element0);

                        element0 = doc.CreateElement("OctetString");
                        att_Value = doc.CreateAttribute("Value");
                        att_Value.Value = obj.OBIS;
                        element0.SetAttributeNode(att_Value);
                        structureCaptureObject.AppendChild(element0);

                        element0 = doc.CreateElement("Integer");
                        att_Value = doc.CreateAttribute("Value");
                        att_Value.Value = obj.AttributeIndex.ToString("X2");
                        element0.SetAttributeNode(att_Value);
                        structureCaptureObject.AppendChild(element0);

                        element0 = doc.CreateElement("LongUnsigned");
                        att_Value = doc.CreateAttribute("Value");
                        att_Value.Value = obj.DataIndex.ToString("X4");
                        element0.SetAttributeNode(att_Value);
                        structureCaptureObject.AppendChild(element0);
                    }
            }
            return doc.InnerXml;
        }


        /// <summary>
        /// Builds one SetRequestWithDataBlock message. LastBlock is "01" for the final block and
        /// "00" otherwise, and rawData goes into the RawData Value attribute unchanged. The caller
        /// supplies each chunk and its number, and ParseSetDataBlockResponse checks the reply
        /// against the same number and last-block flag.
        /// </summary>
        internal static string BuildSetNextBlockDataRequest(byte iIAP, string rawData, uint blockNumber, bool isLastBlock)
        {

            XmlDocument doc = new XmlDocument();
            XmlElement element0 = doc.CreateElement("SetRequest");
            XmlNode setRequest = doc.AppendChild(element0);

            element0 = doc.CreateElement("SetRequestWithDataBlock");
            XmlNode setRequestWithDataBlock = setRequest.AppendChild(element0);

            element0 = doc.CreateElement("InvokeIdAndPriority");
            XmlAttribute att_Value = doc.CreateAttribute("Value");
            att_Value.Value = iIAP.ToString("X2");
            element0.SetAttributeNode(att_Value);
            setRequestWithDataBlock.AppendChild(element0);


            element0 = doc.CreateElement("DataBlock");
            XmlNode dataBlock = setRequestWithDataBlock.AppendChild(element0);

            element0 = doc.CreateElement("LastBlock");
            att_Value = doc.CreateAttribute("Value");
            if (isLastBlock)
                att_Value.Value = "01";
            else
                att_Value.Value = "00";
            element0.SetAttributeNode(att_Value);
            dataBlock.AppendChild(element0);

            element0 = doc.CreateElement("BlockNumber");
            att_Value = doc.CreateAttribute("Value");
            // Eight hex digits cover the whole uint range, so the field width never grows; block
            // 10 gives "0000000A" and uint.MaxValue gives "FFFFFFFF".
            att_Value.Value = blockNumber.ToString("X8");
            element0.SetAttributeNode(att_Value);
            dataBlock.AppendChild(element0);

            element0 = doc.CreateElement("RawData");
            att_Value = doc.CreateAttribute("Value");
            att_Value.Value = rawData;
            element0.SetAttributeNode(att_Value);
            dataBlock.AppendChild(element0);

            return doc.InnerXml;
        }

        /// <summary>
        /// Turns a SetRequestNormal or SetRequestNormalWithList into raw encoded data for block
        /// transfer. The value elements are copied into a new &lt;Data&gt; document, encoded by
        /// CosemAPI.KFCosem_XmlToPdu and converted to text. On an encoder error the message is
        /// stored in ClassDLMS.resMessage and false is returned.
        /// </summary>
        internal static bool ChangeNormalRequestToDataBlockRequest(string xmlNormalDoc, ref string rawData)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlNormalDoc);

            // A second document is needed for the <Data> wrapper. Nodes from doc can't be appended
            // to doc1 directly, so ImportNode below makes copies owned by doc1.
            XmlDocument doc1 = new XmlDocument();
            XmlElement element0 = doc1.CreateElement("Data");
            XmlNode root = doc1.AppendChild(element0);

            XmlNode nodeValue = doc.SelectSingleNode("SetRequest/SetRequestNormal/Value");
            if (nodeValue != null)
            {
                // Every child of Value is copied, so if there are several they are all encoded
                // together in one call.
                foreach (XmlNode childNode in nodeValue.ChildNodes)
                {
                    XmlNode node1 = childNode.Clone();
                    root.AppendChild(doc1.ImportNode(node1, true));
                }
                string xmlInner = doc1.InnerXml; // "<Data><Unsigned Value=\"05\" /></Data>"
                IntPtr xmlBuffer = new IntPtr();
                CosemAPI.XmlPduStatus xmlStatus = new CosemAPI.XmlPduStatus();
                CosemAPI.KFCosem_XmlToPdu(xmlInner, ref xmlBuffer, ref xmlStatus);
                // The encoder reports problems through xmlStatus, and ErrorKind 0 is treated as
                // success.
                if (xmlStatus.ErrorKind != 0)
                {
                    ClassDLMS.resMessage = xmlStatus.ErrorMessage;
                    return false;
                }
                // The buffer is turned into text and passed through StringToOctetString, and the
                // first two characters of the result are dropped before it is returned in rawData.
                rawData = CosemAPI.IntPtrToString(ref xmlBuffer);
                rawData = UsefulFunction.StringToOctetString(rawData);
                rawData = rawData.Remove(0, 2);
                return true;

            }
            else
            {
                // The list form has no Value element, so it is recognised by its name in the raw
                // request text.
                if (nodeValue == null && xmlNormalDoc.Contains("SetRequestNormalWithList"))
                {
                    nodeValue = doc.SelectSingleNode("SetRequest/SetRequestNormalWithList/ValueList");
                    XmlNodeList valueList = nodeValue.ChildNodes;
                    // rawData starts with the value count in hex, for example "03" for three
                    // values, and each value's encoding is appended after it in list order. A
                    // count of 256 or more takes three or more digits.
                    rawData = valueList.Count.ToString("X2");
                    foreach (XmlNode node0 in valueList)
                    {
                        // root is cleared before each value, so every encoder call sees exactly
                        // one value.
                        root.RemoveAll();

                        XmlNode node1 = node0.Clone();
                        root.AppendChild(doc1.ImportNode(node1, true));
                        string xmlInner = doc1.InnerXml; // "<Data><Unsigned Value=\"05\" /></Data>"
                        IntPtr xmlBuffer=new IntPtr();
                        CosemAPI.XmlPduStatus xmlStatus = new CosemAPI.XmlPduStatus();

                        CosemAPI.KFCosem_XmlToPdu(xmlInner, ref xmlBuffer, ref xmlStatus);
                        if (xmlStatus.ErrorKind != 0)
                        {
                            ClassDLMS.resMessage = xmlStatus.ErrorMessage;
                            // An error on any value stops the loop, and rawData then holds only
                            // the count and the values encoded so far.
                            return false;
                        }
                        string rawData0=CosemAPI.IntPtrToString(ref xmlBuffer);
                        rawData0 = UsefulFunction.StringToOctetString(rawData0);
                        rawData0 = rawData0.Remove(0, 2);
                        rawData += rawData0;

                    }
                    return true;

                }
                else
                {
                    // Any other request shape, including a normal request with no Value element,
                    // ends in an exception instead of false.
                    throw new Exception("PDU Too Large,Try Select Less Data.");
                }
            }
        }
    }
}
