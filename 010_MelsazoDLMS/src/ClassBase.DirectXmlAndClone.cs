/*
 * Turns this object's typed payloads into request XML, sends get, set and action requests through
 * ClDLMS and reads the XML replies, and makes reflection-based copies of the object. The three
 * BuildXmlTextFromObjectType overloads build an element tree in a fresh XmlDocument. Each passes
 * that tree, with classId, obISCode and attributeID or methodid, to ParseXML and returns
 * SetRequestNormal or ActionRequestNormal text through xmlText. Read_GetXmlNodeList_BySendXML
 * sends a GetRequestNormal and walks the reply down to the children of Data. Set_ and
 * Acion_DirectlySendAndRecvXml build their request in the caller's document, send it, and let
 * getSetResponseResult walk the reply to its Result. Every request path picks its invoke byte from
 * CommunicationParam.AARQParam.ConfirmService.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections;
namespace Melsazo.DLMS
{
    abstract public partial class ClassBase : System.ICloneable
    {
        /// <summary>
        /// Builds a two-member Structure: an Unsigned holding array_object_id, then a nested
        /// two-member Structure. The nested one holds the entry number as LongUnsigned and the
        /// entry payload, whose encoding depends on the runtime type of data.entry.entry. Numbers
        /// are written as uppercase hex padded to the format width, so entry_number 300 becomes
        /// "012C" and array_object_id 5 becomes "05".
        /// </summary>
        protected bool BuildXmlTextFromObjectType(Struct_C123_EntryData data, ref string xmlText,XmlType buildType)
        {
            XmlDocument xmlDoc_Send = new XmlDocument();
            XmlElement ArrayElement = xmlDoc_Send.CreateElement("Structure");
            // Qty is the member count in four hex digits; here it matches the Unsigned and the
            // nested Structure appended below.
            XmlAttribute qty = xmlDoc_Send.CreateAttribute("Qty"); qty.Value = "0002";
            ArrayElement.SetAttributeNode(qty);

            XmlElement array_objid = xmlDoc_Send.CreateElement("Unsigned");
            XmlAttribute att_array_objid = xmlDoc_Send.CreateAttribute("Value"); att_array_objid.Value = data.array_object_id.ToString("X2");
            array_objid.SetAttributeNode(att_array_objid);
            ArrayElement.AppendChild(array_objid);

            XmlElement ee_ele = xmlDoc_Send.CreateElement("Structure");
            XmlAttribute qty2 = xmlDoc_Send.CreateAttribute("Qty"); qty2.Value = "0002";
            ee_ele.SetAttributeNode(qty2);
            XmlElement tmpEle = xmlDoc_Send.CreateElement("LongUnsigned");
            XmlAttribute att_een = xmlDoc_Send.CreateAttribute("Value"); att_een.Value = data.entry.entry_number.ToString("X4");
            tmpEle.SetAttributeNode(att_een);
            ee_ele.AppendChild(tmpEle);

            // entryData is tested by runtime type: a boxed byte takes the third branch, and each
            // of the two struct types selects its own layout.
            Object entryData = data.entry.entry;
            if (entryData is Struct_Cervantes_DispNaviItem)
            {
                Struct_Cervantes_DispNaviItem sub_nt = (Struct_Cervantes_DispNaviItem)entryData;
                tmpEle = xmlDoc_Send.CreateElement("Structure");
                // Qty 0005 counts the five Unsigned members appended below, in the order
                // MessageID, E_SP, E_LP, E_TimeOut, ControlWord; adding or removing a member means
                // changing this count too.
                XmlAttribute tmp = xmlDoc_Send.CreateAttribute("Qty"); tmp.Value = "0005";
                tmpEle.SetAttributeNode(tmp);

                XmlElement sub_ee = xmlDoc_Send.CreateElement("Unsigned");
                XmlAttribute tt = xmlDoc_Send.CreateAttribute("Value"); tt.Value = sub_nt.MessageID.ToString("X2");
                sub_ee.SetAttributeNode(tt);
                tmpEle.AppendChild(sub_ee);

                sub_ee = xmlDoc_Send.CreateElement("Unsigned");
                tt = xmlDoc_Send.CreateAttribute("Value"); tt.Value = sub_nt.E_SP.ToString("X2");
                sub_ee.SetAttributeNode(tt);
                tmpEle.AppendChild(sub_ee);

                sub_ee = xmlDoc_Send.CreateElement("Unsigned");
                tt = xmlDoc_Send.CreateAttribute("Value"); tt.Value = sub_nt.E_LP.ToString("X2");
                sub_ee.SetAttributeNode(tt);
                tmpEle.AppendChild(sub_ee);

                sub_ee = xmlDoc_Send.CreateElement("Unsigned");
                tt = xmlDoc_Send.CreateAttribute("Value"); tt.Value = sub_nt.E_TimeOut.ToString("X2");
                sub_ee.SetAttributeNode(tt);
                tmpEle.AppendChild(sub_ee);

                sub_ee = xmlDoc_Send.CreateElement("Unsigned");
                tt = xmlDoc_Send.CreateAttribute("Value"); tt.Value = sub_nt.ControlWord.ToString("X2");
                sub_ee.SetAttributeNode(tt);
                tmpEle.AppendChild(sub_ee);
            }
            else if (entryData is Struct_Cervantes_DispFormat)
            {
                Struct_Cervantes_DispFormat sub_nt = (Struct_Cervantes_DispFormat)entryData;
                tmpEle = xmlDoc_Send.CreateElement("Structure");
                // Qty 0009 counts the nine members below: four Unsigned, the text OctetString, two
                // LongUnsigned, the OBIS OctetString and a final Unsigned.
                XmlAttribute qyt = xmlDoc_Send.CreateAttribute("Qty"); qyt.Value ="0009";
                tmpEle.SetAttributeNode(qyt);

                XmlElement sub_ee = xmlDoc_Send.CreateElement("Unsigned");
                XmlAttribute tt = xmlDoc_Send.CreateAttribute("Value"); tt.Value = sub_nt.MessageID.ToString("X2");
                sub_ee.SetAttributeNode(tt);
                tmpEle.AppendChild(sub_ee);

                sub_ee = xmlDoc_Send.CreateElement("Unsigned");
                tt = xmlDoc_Send.CreateAttribute("Value"); tt.Value = sub_nt.SpecialMessage.ToString("X2");
                sub_ee.SetAttributeNode(tt);
                tmpEle.AppendChild(sub_ee);

                sub_ee = xmlDoc_Send.CreateElement("Unsigned");
                tt = xmlDoc_Send.CreateAttribute("Value"); tt.Value = sub_nt.Divide.ToString("X2");
                sub_ee.SetAttributeNode(tt);
                tmpEle.AppendChild(sub_ee);

                sub_ee = xmlDoc_Send.CreateElement("Unsigned");
                tt = xmlDoc_Send.CreateAttribute("Value"); tt.Value = sub_nt.SpecialInstruction.ToString("X2");
                sub_ee.SetAttributeNode(tt);
                tmpEle.AppendChild(sub_ee);

                sub_ee = xmlDoc_Send.CreateElement("OctetString");
                // arrText is written as two-digit hex bytes joined with no separator, so {0x41,
                // 0x0A} becomes "410A" and an empty array gives an empty Value.
                System.Text.StringBuilder tmptext = new System.Text.StringBuilder();
                foreach (byte b in sub_nt.arrText)
                {
                    tmptext.Append(b.ToString("X2"));
                }
                tt = xmlDoc_Send.CreateAttribute("Value"); tt.Value = tmptext.ToString();
                sub_ee.SetAttributeNode(tt);
                tmpEle.AppendChild(sub_ee);

                sub_ee = xmlDoc_Send.CreateElement("LongUnsigned");
                tt = xmlDoc_Send.CreateAttribute("Value"); tt.Value = sub_nt.SpecialSymbol.ToString("X4");
                sub_ee.SetAttributeNode(tt);
                tmpEle.AppendChild(sub_ee);

                sub_ee = xmlDoc_Send.CreateElement("LongUnsigned");
                tt = xmlDoc_Send.CreateAttribute("Value"); tt.Value = sub_nt.Object_ClassID.ToString("X4");
                sub_ee.SetAttributeNode(tt);
                tmpEle.AppendChild(sub_ee);

                sub_ee = xmlDoc_Send.CreateElement("OctetString");
                // Object_ObisCode is a string and goes into the attribute unchanged, unlike
                // arrText above, so any formatting it needs is up to whoever filled the struct.
                tt = xmlDoc_Send.CreateAttribute("Value"); tt.Value = sub_nt.Object_ObisCode;
                sub_ee.SetAttributeNode(tt);
                tmpEle.AppendChild(sub_ee);

                sub_ee = xmlDoc_Send.CreateElement("Unsigned");
                tt = xmlDoc_Send.CreateAttribute("Value"); tt.Value = sub_nt.Object_AttrID.ToString("X2");
                sub_ee.SetAttributeNode(tt);
                tmpEle.AppendChild(sub_ee);
            }
            else if (entryData is byte)
            {
                // A plain byte payload takes the place of the inner Structure as a single
                // Unsigned, so 7 becomes "07".
                tmpEle = xmlDoc_Send.CreateElement("Unsigned");
                XmlAttribute att = xmlDoc_Send.CreateAttribute("Value"); att.Value = ((byte)entryData).ToString("X2");
                tmpEle.SetAttributeNode(att);
            }

            // tmpEle now holds the payload element chosen above; it becomes the second member of
            // ee_ele, and ee_ele becomes the second member of the outer Structure.
            ee_ele.AppendChild(tmpEle);
            ArrayElement.AppendChild(ee_ele);

            
            // The invoke byte is 0xC1 when ConfirmService is set and 0x81 otherwise; the two
            // differ only in bit 0x40. Every request builder in this file repeats this choice.
            byte invokeId = 0x00;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeId = 0xC1;
            }
            else
            { invokeId = 0x81; }            
            // xmlText is set only for SetRequestNormal and ActionRequestNormal. For any other XmlType
            // it keeps the caller's value, yet the method still returns true.
            if(buildType==XmlType.SetRequestNormal)
            {
                // A set request addresses an attribute, so AttrID is filled alongside class and
                // OBIS code.
                Melsazo.DLMS.ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.AttrID = attributeID;
                // The document that created the elements is passed along with the root, so
                // ParseXML receives nodes that all belong to one document.
                xmlText = Melsazo.DLMS.ParseXML.BuildSetRequestNormal(invokeId, objInstance, xmlDoc_Send, ArrayElement);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                // An action request addresses a method, so MethodID is filled instead of AttrID.
                Melsazo.DLMS.ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.MethodID = methodid;
                xmlText = Melsazo.DLMS.ParseXML.BuildActionRequestNormal(invokeId, objInstance, xmlDoc_Send, ArrayElement);
            }
            return true;
        }

        /// <summary>
        /// Encodes ConfirmationParametersType as a two-member Structure: a DateTime holding
        /// ConfirmationStartDate.ToString(), then a DoubleLongUnsigned holding ConfirmationInterval
        /// in eight hex digits, so 86400 becomes "00015180". There is no outer wrapper here, so
        /// ee_ele itself is the value handed to ParseXML.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(ConfirmationParametersType data, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc_Send = new XmlDocument();
            XmlElement ee_ele = xmlDoc_Send.CreateElement("Structure");
            XmlAttribute qty2 = xmlDoc_Send.CreateAttribute("Qty"); qty2.Value = "0002";
            ee_ele.SetAttributeNode(qty2);
            XmlElement tmpEle = xmlDoc_Send.CreateElement("DateTime");
            // The DateTime value is whatever ToString() yields for the start date's type, not a
            // hex encoding, so its text form decides what reaches the request.
            XmlAttribute att_een = xmlDoc_Send.CreateAttribute("Value"); att_een.Value = data.ConfirmationStartDate.ToString();
            tmpEle.SetAttributeNode(att_een);
            ee_ele.AppendChild(tmpEle);

            tmpEle = xmlDoc_Send.CreateElement("DoubleLongUnsigned");
            XmlAttribute att_ConfirmationInterval = xmlDoc_Send.CreateAttribute("Value"); att_ConfirmationInterval.Value = data.ConfirmationInterval.ToString("X8");
            tmpEle.SetAttributeNode(att_ConfirmationInterval);
            ee_ele.AppendChild(tmpEle);

            byte invokeId = 0x00;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeId = 0xC1;
            }
            else
            { invokeId = 0x81; }            
            if(buildType==XmlType.SetRequestNormal)
            {
                Melsazo.DLMS.ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.AttrID = attributeID;
                xmlText = Melsazo.DLMS.ParseXML.BuildSetRequestNormal(invokeId, objInstance, xmlDoc_Send, ee_ele);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                Melsazo.DLMS.ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.MethodID = methodid;
                xmlText = Melsazo.DLMS.ParseXML.BuildActionRequestNormal(invokeId, objInstance, xmlDoc_Send, ee_ele);
            }
            return true;
        }

        /// <summary>
        /// Encodes RepetitionDelayType as a three-member Structure of LongUnsigned values in the
        /// order minimum, exponent, maximum, each in four hex digits, so a minimum of 60 becomes
        /// "003C". The append order fixes the member order, and Qty 0003 must match it.
        /// </summary>
        protected bool BuildXmlTextFromObjectType(RepetitionDelayType data, ref string xmlText, XmlType buildType)
        {
            XmlDocument xmlDoc_Send = new XmlDocument();
            XmlElement ee_ele = xmlDoc_Send.CreateElement("Structure");
            XmlAttribute qty2 = xmlDoc_Send.CreateAttribute("Qty"); qty2.Value = "0003";
            ee_ele.SetAttributeNode(qty2);
            XmlElement tmpEle = xmlDoc_Send.CreateElement("LongUnsigned");
            XmlAttribute att_een = xmlDoc_Send.CreateAttribute("Value"); att_een.Value = data.RepetitionDelayMin.ToString("X4");
            tmpEle.SetAttributeNode(att_een);
            ee_ele.AppendChild(tmpEle);
            // tmpEle and att_een are reused for each member, but every CreateElement call makes a
            // fresh node, so earlier members are not overwritten.
            tmpEle = xmlDoc_Send.CreateElement("LongUnsigned");
            att_een = xmlDoc_Send.CreateAttribute("Value"); att_een.Value = data.RepetitionDelayExponent.ToString("X4");
            tmpEle.SetAttributeNode(att_een);
            ee_ele.AppendChild(tmpEle);
            tmpEle = xmlDoc_Send.CreateElement("LongUnsigned");
            att_een = xmlDoc_Send.CreateAttribute("Value"); att_een.Value = data.RepetitionDelayMax.ToString("X4");
            tmpEle.SetAttributeNode(att_een);
            ee_ele.AppendChild(tmpEle);

            byte invokeId = 0x00;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                invokeId = 0xC1;
            }
            else
            { invokeId = 0x81; }            
            if(buildType==XmlType.SetRequestNormal)
            {
                Melsazo.DLMS.ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.AttrID = attributeID;
                xmlText = Melsazo.DLMS.ParseXML.BuildSetRequestNormal(invokeId, objInstance, xmlDoc_Send, ee_ele);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                Melsazo.DLMS.ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.MethodID = methodid;
                xmlText = Melsazo.DLMS.ParseXML.BuildActionRequestNormal(invokeId, objInstance, xmlDoc_Send, ee_ele);
            }
            return true;
        }


        /// <summary>
        /// Reads this object's attribute with a GetRequestNormal and returns the child nodes of the
        /// reply's Data element. Transport failure, a DataAccessError or a reply that never reaches
        /// Data raises an exception.
        /// </summary>
        public XmlNodeList Read_GetXmlNodeList_BySendXML()
        {
            try
            {
                XmlDocument xDoc_recv = new XmlDocument();
                Melsazo.DLMS.ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = classId;
                objInstance.OBISCode = obISCode;
                objInstance.AttrID = attributeID;

                byte invokeId = 0x00;
                if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                {
                    invokeId = 0xC1;
                }
                else
                { invokeId = 0x81; }
                string strGetRequest = Melsazo.DLMS.ParseXML.BuildGetRequestNormal(invokeId, objInstance);
                // This one-argument DirectlySendAndRecvXml returns the reply text; a null or empty
                // reply becomes an exception rather than a null list.
                string strGetRespond = ClDLMS.DirectlySendAndRecvXml(strGetRequest);
                if (string.IsNullOrEmpty(strGetRespond))
                {
                    throw new Exception("GetRequest_SendXml-DirectlySendAndRecvXml failed.");
                }
                xDoc_recv.LoadXml(strGetRespond);
                XmlElement eleRoot_recv = xDoc_recv.DocumentElement;
                // When Data is already the root, its children are returned at once without the
                // descent loop.
                if (eleRoot_recv.Name.Equals("Data"))
                    return eleRoot_recv.ChildNodes;
                XmlNodeList nodeList_recv = eleRoot_recv.ChildNodes;
                XmlNode refNode = null;

                // Each pass scans one level and descends into the first child named GetResponse,
                // GetResponseNormal, Result or Data. Trace: root GetResponse holding
                // GetResponseNormal(InvokeIdAndPriority, Result(Data(Structure))). Pass 1 enters
                // GetResponseNormal, pass 2 skips InvokeIdAndPriority and enters Result, and pass
                // 3 enters Data and stops, returning Data's children.
                int GetRequest_Cnt = 0;
                do
                {
                    foreach (XmlNode node in nodeList_recv)
                    {
                        // refNode ends each pass as either the matched node or, when nothing
                        // matched, the last child scanned; only a matched Data ends the loop.
                        refNode = node;
                        if (node.Name.Equals("GetResponse") || node.Name.Equals("GetResponseNormal")
                            || node.Name.Equals("Result") || node.Name.Equals("Data"))
                        {
                            nodeList_recv = node.ChildNodes;
                            break;
                        }
                        else if(node.Name.Equals("DataAccessError"))
                        {
                            // A DataAccessError at any scanned level stops the read, with its
                            // Value attribute in the message.
                            throw new Exception("DataAccessError:" + node.Attributes["Value"].Value.ToString());
                        }
                    }
                    GetRequest_Cnt++;

                    if (refNode.Name.Equals("Data") )
                    {
                        break;
                    }
                    else
                    {
                        // Twenty passes without reaching Data end the read with an exception
                        // instead of looping forever.
                        if (GetRequest_Cnt == 20)
                        {
                            throw new Exception("Read_GetXmlNodeList_BySendXML:XML error.");
                        }
                    }
                } while (true);

                return nodeList_recv;
            }
            catch (Exception ex)
            {
                // Exceptions from sending, parsing or the descent pass on to the caller.
                throw ex;
            }
        }

        /// <summary>
        /// Builds SetRequest/SetRequestNormal for this object's attribute inside the caller's
        /// xmldoc, sends its OuterXml and checks the reply. xmlEle_Data must be created by the same
        /// xmldoc, because AppendChild rejects a node from another document. The request element is
        /// never inserted into xmldoc itself.
        /// </summary>
        public bool Set_DirectlySendAndRecvXml(XmlDocument xmldoc, XmlElement xmlEle_Data)
        {
            try
            {
                byte invokeId = 0x00;
                if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                {
                    invokeId = 0xC1;
                }
                else
                { invokeId = 0x81; } 

                XmlElement eleSetRequestNormal = xmldoc.CreateElement("SetRequest");
                XmlElement ele = xmldoc.CreateElement("SetRequestNormal");
                eleSetRequestNormal.AppendChild(ele);

                XmlElement eleInvokeIdAndPriority = xmldoc.CreateElement("InvokeIdAndPriority");
                // The invoke byte goes in as two hex digits, "C1" or "81".
                eleInvokeIdAndPriority.SetAttribute("Value", invokeId.ToString("X2"));
                ele.AppendChild(eleInvokeIdAndPriority);

                XmlElement eleAttributeDescriptor = xmldoc.CreateElement("AttributeDescriptor");
                XmlElement ele1 = xmldoc.CreateElement("ClassId");
                // ClassId is written in four hex digits and AttributeId in two; InstanceId takes
                // obISCode as stored.
                ele1.SetAttribute("Value", classId.ToString("X4"));
                eleAttributeDescriptor.AppendChild(ele1);
                XmlElement ele2 = xmldoc.CreateElement("InstanceId");
                ele2.SetAttribute("Value", obISCode);
                eleAttributeDescriptor.AppendChild(ele2);
                XmlElement ele3 = xmldoc.CreateElement("AttributeId");
                ele3.SetAttribute("Value", this.attributeID.ToString("X2"));
                eleAttributeDescriptor.AppendChild(ele3);
                ele.AppendChild(eleAttributeDescriptor);

                // For a set, the payload is wrapped in a Value element; the action builder below
                // appends its payload without this wrapper.
                XmlElement eleAcessSelector = xmldoc.CreateElement("Value");
                // AppendChild moves xmlEle_Data, so any parent it already had in xmldoc loses it.
                eleAcessSelector.AppendChild(xmlEle_Data);
                ele.AppendChild(eleAcessSelector);

                string strSetResponse = "";
                // This two-argument DirectlySendAndRecvXml reports transport success as its return
                // value and passes the reply text back by reference.
                bool result = ClDLMS.DirectlySendAndRecvXml(eleSetRequestNormal.OuterXml, ref strSetResponse);
                // An empty or whitespace-only reply leaves nothing to parse, so the transport
                // result alone is returned. Otherwise && short-circuits: a false result skips
                // parsing, and a true one lets getSetResponseResult return true or throw.
                if (string.IsNullOrEmpty(strSetResponse.Trim()))
                {
                    return result;
                }
                return result && getSetResponseResult(strSetResponse);
            }
            catch (Exception ex)
            { throw ex; }
        }

        /// <summary>
        /// Follows the same flow as the set builder, but wraps the payload in
        /// ActionRequest/ActionRequestNormal with a MethodDescriptor whose MethodId comes from
        /// methodid. The reply goes through the same getSetResponseResult, which also accepts
        /// ActionResponseNormal.
        /// </summary>
        public bool Acion_DirectlySendAndRecvXml(XmlDocument xmldoc, XmlElement xmlEle_Data)
        {
            try
            {
                byte invokeId = 0x00;
                if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
                {
                    invokeId = 0xC1;
                }
                else
                { invokeId = 0x81; } 

                XmlElement eleSetRequestNormal = xmldoc.CreateElement("ActionRequest");
                XmlElement ele = xmldoc.CreateElement("ActionRequestNormal");
                eleSetRequestNormal.AppendChild(ele);

                XmlElement eleInvokeIdAndPriority = xmldoc.CreateElement("InvokeIdAndPriority");
                eleInvokeIdAndPriority.SetAttribute("Value", invokeId.ToString("X2"));
                ele.AppendChild(eleInvokeIdAndPriority);
                XmlElement eleAttributeDescriptor = xmldoc.CreateElement("MethodDescriptor");
                XmlElement ele1 = xmldoc.CreateElement("ClassId");
                ele1.SetAttribute("Value", classId.ToString("X4"));
                eleAttributeDescriptor.AppendChild(ele1);
                XmlElement ele2 = xmldoc.CreateElement("InstanceId");
                ele2.SetAttribute("Value", obISCode);
                eleAttributeDescriptor.AppendChild(ele2);
                XmlElement ele3 = xmldoc.CreateElement("MethodId");
                ele3.SetAttribute("Value", this.methodid.ToString("X2"));
                eleAttributeDescriptor.AppendChild(ele3);
                ele.AppendChild(eleAttributeDescriptor);

                // The action payload is appended straight after the descriptor with no Value
                // wrapper, so xmlEle_Data is sent exactly as the element given.
                ele.AppendChild(xmlEle_Data);

                string strSetResponse = "";
                bool result = ClDLMS.DirectlySendAndRecvXml(eleSetRequestNormal.OuterXml, ref strSetResponse);
                if (string.IsNullOrEmpty(strSetResponse.Trim()))
                {
                    return result;
                }
                return result && getSetResponseResult(strSetResponse);
            }
            catch (Exception ex)
            { throw ex; }
        }


        /// <summary>
        /// Walks a set or action reply down to its Result element and checks it for success. It
        /// returns false only for a null or empty string; any other failure, parse errors included,
        /// reaches the caller as an exception because the catch rethrows. Trace:
        /// ActionResponse(ActionResponseNormal(InvokeIdAndPriority, Result Value="Success")). Pass
        /// 1 enters ActionResponseNormal and pass 2 reaches Result, so the method returns true.
        /// </summary>
        private static bool getSetResponseResult(string strSetResponse)
        {
            bool result = true;
            if (string.IsNullOrEmpty(strSetResponse))
            {
                result = false;
            }
            else
            {
                try
                {
                    XmlDocument xDoc_recv = new XmlDocument();
                    xDoc_recv.LoadXml(strSetResponse);
                    XmlNodeList nodeList_recv = xDoc_recv.DocumentElement.ChildNodes;

                    XmlNode RevNode = null;
                    // The loop stops once the last node examined in a pass is named Result, so
                    // RevNode is that Result element when the loop ends.
                    do
                    {
                        foreach (XmlNode node in nodeList_recv)
                        {
                            RevNode = node;
                            // Names are matched exactly, except for the setresponsefor test, which
                            // lowercases the name and looks for that text anywhere in it.
                            if (node.Name.Equals("SetResponse") || node.Name.Equals("SetResponseNormal")
                                || node.Name.Equals("ActionResponseNormal")
                                || node.Name.ToLower().Contains("setresponsefor")
                                || node.Name.Equals("Result"))
                            {
                                nodeList_recv = node.ChildNodes;
                                break;
                            }
                        }
                    } while (!RevNode.Name.Equals("Result"));

                    // Only the first attribute of Result is checked, whatever its name; "Success"
                    // in any letter case passes, and any other value becomes the exception
                    // message.
                    if (RevNode.Attributes[0].Value.ToString().Equals("Success",StringComparison.OrdinalIgnoreCase))
                        result = true;
                    else
                        throw new Exception(RevNode.Attributes[0].Value.ToString());
                }
                catch (Exception ex)
                {
                    result = false;
                    throw ex;
                }
            }
            return result;
        }
        /// <summary>
        /// Clone函数，实现创建对象新副本，可以将所有对象的值拷贝过来
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // The copy is created from the runtime type, so a derived class is cloned as itself;
            // that type needs a public parameterless constructor or Activator throws.
            Object o = System.Activator.CreateInstance(GetType());
            // GetFields() without binding flags returns public fields only, so non-public fields
            // of the copy keep whatever its constructor set. Both arrays come from the same
            // runtime type and are walked in step by index i.
            System.Reflection.FieldInfo[] myObjectFields = o.GetType().GetFields();
            int i = 0;
            System.Reflection.FieldInfo[] fi = GetType().GetFields();
            foreach (System.Reflection.FieldInfo f in fi)
            {
                // Fields whose type implements ICloneable get the result of Clone(). Strings land
                // here, and their Clone returns the same instance. All other fields are copied by
                // assignment, so reference fields are shared, apart from lists and dictionaries,
                // which are copied below.
                if (f.FieldType.GetInterface("ICloneable", true) != null)
                {
                    ICloneable tmp1 = (ICloneable)f.GetValue(this);
                    myObjectFields[i].SetValue(o, tmp1 == null ? null : tmp1.Clone());
                }
                else
                {
                    myObjectFields[i].SetValue(o, f.GetValue(this));
                }

                // A second step handles collection fields. An array already got a new shallow copy
                // from Array.Clone, so only its cloneable elements are replaced. A List or
                // Dictionary is not ICloneable and is still shared after assignment;
                // ReferenceEquals detects this and a new instance is filled first. Strings are
                // IEnumerable but neither IList nor IDictionary, so they skip both branches.
                if (f.FieldType.GetInterface("IEnumerable", true) != null && f.GetValue(this) != null)
                {
                    IEnumerable tmp2 = (IEnumerable)f.GetValue(this);
                    Type typeList = myObjectFields[i].FieldType.GetInterface("IList", true);
                    Type typeDic = myObjectFields[i].FieldType.GetInterface("IDictionary", true);

                    int j = 0;
                    if (typeList != null)
                    {
                        IList list = (IList)myObjectFields[i].GetValue(o);
                        if (object.ReferenceEquals(list, tmp2))
                        {
                            // The rebuild uses the source collection's own type, which needs a
                            // parameterless constructor; items are added in source order so that
                            // index j below lines up with the copy.
                            list = (IList)System.Activator.CreateInstance(tmp2.GetType());
                            foreach (object item in tmp2)
                            {
                                list.Add(item);
                            }
                            myObjectFields[i].SetValue(o, list);
                        }
                        // The loop reads from the source tmp2 and writes into the copy, so the
                        // collection being enumerated is never modified. A List of two ICloneable
                        // items ends up as a new list holding two new clones.
                        foreach (object obj in tmp2)
                        {
                            if (obj.GetType().GetInterface("ICloneable", true) != null)
                            {
                                ICloneable tmp3 = (ICloneable)obj;
                                list[j] = tmp3.Clone();
                            }
                            j++;
                        }
                    }
                    else if (typeDic != null)
                    {
                        IDictionary dict = (IDictionary)myObjectFields[i].GetValue(o);
                        if (object.ReferenceEquals(dict, tmp2))
                        {
                            // Entries are copied into a new instance of the source's dictionary
                            // type before any values are cloned.
                            dict = (IDictionary)System.Activator.CreateInstance(tmp2.GetType());
                            foreach (DictionaryEntry entry in (IDictionary)tmp2)
                            {
                                dict.Add(entry.Key, entry.Value);
                            }
                            myObjectFields[i].SetValue(o, dict);
                        }
                        j = 0;
                        // Only values are cloned and keys are reused as they are; writing through
                        // dict[de.Key] replaces values in the copy while tmp2 is being enumerated.
                        foreach (DictionaryEntry de in (IDictionary)tmp2)
                        {
                            if (de.Value.GetType().GetInterface("ICloneable", true) != null)
                            {
                                ICloneable tmp3 = (ICloneable)(de.Value);
                                dict[de.Key] = tmp3.Clone();
                            }
                            j++;
                        }
                    }
                }
                i++;

            }
            // The copy is returned as object, so callers cast it back to the concrete class.
            return o;
        }

    }
}
