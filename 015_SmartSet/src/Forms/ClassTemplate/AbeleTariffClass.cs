/*
 * Reads and writes the tariff attributes of one device object, and keeps a file-backed list of
 * passive tariffs per meter. AbeleTariffClass sends each read through Global with a fixed instance
 * id and an attribute number from 1 to 6, then parses the returned XML nodes into its public
 * fields. Its Set_ methods build a SetRequest XML tree from the passive fields, pass the request
 * text to the operator, and judge the reply with getSetResponseResult. A passive tariff can be
 * seeded from a stored AbelePassiveTariffClass through the two-argument constructor before
 * writing. AbelePassiveTariffListClass holds those stored entries, replaces duplicates by name and
 * meter, and saves or loads them as one XML file under the application folder.
 */
#region

using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;

#endregion

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Mirrors attributes 1 to 6 of one object: the Read_ methods fill the fields from the device,
    /// and the Set_ methods write only attributes 4, 5 and 6 (the passive ones) from the fields.
    /// </summary>
    [Serializable]
    public class AbeleTariffClass : BaseClass
    {
        public string logical_name;
        public struct_tariff_parameter_active tariff_parameter_active;
        public string tariff_name_active;
        public struct_tariff_parameter_active tariff_parameter_passive;
        public string tariff_name_passive;
        /// <summary>
        /// Written as attribute 6 through Global.CustomDateTimeToXmlString and read back through
        /// Global.OctStringToCustomDateTime.
        /// </summary>
        public CustomDateTime activate_passive_value_time;
        /// <summary>
        /// Every read and write goes through this operator, so an instance built with the
        /// parameterless constructor has none and cannot talk to the device.
        /// </summary>
        private DLMSOperator dlmsOper;

        public AbeleTariffClass()
        {
        }

        public AbeleTariffClass(DLMSOperator _dlmsOper)
        {
            dlmsOper = _dlmsOper;
        }

        /// <summary>
        /// Copies the three passive fields from a stored entry so that the Set_ methods can send
        /// them straight away; the active fields stay unset.
        /// </summary>
        public AbeleTariffClass(DLMSOperator _dlmsOper, AbelePassiveTariffClass abelePassiveTariffClass)
        {
            dlmsOper = _dlmsOper;
            tariff_parameter_passive = abelePassiveTariffClass.tariff_parameter_passive;
            tariff_name_passive = abelePassiveTariffClass.tariff_name_passive;
            activate_passive_value_time = abelePassiveTariffClass.activate_passive_value_time;
        }

        #region 读取命令

        //读取logical_name属性
        internal bool Read_logical_name()
        {
            bool rtVal = true;
            // Returns true on success. On any failure the field is cleared and the exception is
            // rethrown, so a caller sees either true or an exception.
            try
            {
                // Attribute 1 of the object. The first attribute of the first returned node holds
                // the hex value, which Hex2OBISCode converts into the stored text.
                XmlNodeList xnl = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, "00800D0000FF", 9000, 1);
                logical_name = Common.Common.Hex2OBISCode(xnl[0].Attributes[0].Value);
            }
            catch (Exception err)
            {
                rtVal = false;
                logical_name = "";
                throw err;
            }
            return rtVal;
        }

        //读取tariff_parameter_active属性
        internal bool Read_tariff_parameter_active()
        {
            bool rtVal = true;
            try
            {
                // Attribute 2 goes through the shared structure parser below.
                tariff_parameter_active = Read_struct_tariff_parameter_active(2);
            }
            catch (Exception err)
            {
                rtVal = false;
                throw err;
            }
            return rtVal;
        }

        //读取tariff_name_active属性
        internal bool Read_tariff_name_active()
        {
            bool rtVal = true;
            try
            {
                // Attribute 3 arrives as an octet string and is turned into text by
                // Global.OctetStringToString.
                XmlNodeList xnl = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, "00800D0000FF", 9000, 3);
                tariff_name_active = Global.OctetStringToString(xnl[0].Attributes[0].Value);
            }
            catch (Exception err)
            {
                rtVal = false;
                logical_name = "";
                throw err;
            }
            return rtVal;
        }

        //读取tariff_parameter_passive属性
        internal bool Read_tariff_parameter_passive()
        {
            bool rtVal = true;
            try
            {
                // Attribute 4 has the same eight-member layout as attribute 2, so it uses the same
                // parser as the active set.
                tariff_parameter_passive = Read_struct_tariff_parameter_active(4);
            }
            catch (Exception err)
            {
                rtVal = false;
                throw err;
            }
            return rtVal;
        }

        //读取tariff_name_passive属性
        internal bool Read_tariff_name_passive()
        {
            bool rtVal = true;
            try
            {
                // Attribute 5, decoded the same way as the active name read from attribute 3.
                XmlNodeList xnl = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, "00800D0000FF", 9000, 5);
                tariff_name_passive = Global.OctetStringToString(xnl[0].Attributes[0].Value);
            }
            catch (Exception err)
            {
                rtVal = false;
                logical_name = "";
                throw err;
            }
            return rtVal;
        }

        //读取activate_passive_value_time属性
        internal bool Read_activate_passive_value_time()
        {
            bool rtVal = true;
            try
            {
                // Attribute 6, converted from the octet string into a CustomDateTime.
                XmlNodeList xnl = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, "00800D0000FF", 9000, 6);
                activate_passive_value_time = Global.OctStringToCustomDateTime(xnl[0].Attributes[0].Value);
            }
            catch (Exception err)
            {
                rtVal = false;
                logical_name = "";
                throw err;
            }
            return rtVal;
        }

        /// <summary>
        /// Reads one tariff parameter structure from the given attribute and maps its members by
        /// position. Any parse error, such as a non-hex value or a short time string, surfaces as
        /// an exception to the caller.
        /// </summary>
        private struct_tariff_parameter_active Read_struct_tariff_parameter_active(byte AttributeId)
        {
            struct_tariff_parameter_active rtVal = new struct_tariff_parameter_active();
            try
            {
                // Takes the members of the first returned node. An empty reply makes the indexing
                // throw before the count check is reached.
                XmlNodeList xnl = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, "00800D0000FF", 9000, AttributeId)[0]
                    .ChildNodes;
                // The order is fixed: mode, fixed total, deduction time, mains free total, DG free
                // total, penalty array, mains unit-charge array and DG unit-charge array. Any
                // other count is rejected, because the positions below would then be wrong.
                if (xnl.Count != 8)
                {
                    throw new Exception("Read tariff parameter error:Received xml structure error");
                }
                rtVal.Charges_mode = Convert.ToByte(xnl[0].Attributes[0].Value, 16);
                rtVal.Fixed_charges_total = Convert.ToUInt32(xnl[1].Attributes[0].Value, 16);
                // The time is eight hex digits, two per field. For example, "0C1E00FF" gives hour
                // "12", minute "30", second "0" and hundredths "255".
                string strTemp = xnl[2].Attributes[0].Value;
                uint iTemp = Convert.ToUInt32(strTemp.Substring(0, 2), 16);
                string hour = iTemp.ToString();
                iTemp = Convert.ToUInt32(strTemp.Substring(2, 2), 16);
                string minute = iTemp.ToString();
                iTemp = Convert.ToUInt32(strTemp.Substring(4, 2), 16);
                string second = iTemp.ToString();
                iTemp = Convert.ToUInt32(strTemp.Substring(6, 2), 16);
                string hundredths = iTemp.ToString();
                rtVal.Fixed_charges_total_Deduction = new CustomTime(hour, minute, second, hundredths);
                // Convert with base 16 reads the digits as two's complement, so "FFFFFFFF" becomes
                // -1. The X8 format on the write side gives back the same text, so a value
                // survives a read and write round trip.
                rtVal.Mains_free_total = Convert.ToInt32(xnl[3].Attributes[0].Value, 16);
                rtVal.DG_free_total = Convert.ToInt32(xnl[4].Attributes[0].Value, 16);
                // The lists are only assigned when the array has entries, so an empty array leaves
                // the list field as the new object created it.
                if (xnl[5].ChildNodes.Count > 0)
                {
                    rtVal.Penalty = new List<struct_Penalty_profile>();
                    foreach (XmlNode xn in xnl[5].ChildNodes)
                    {
                        struct_Penalty_profile temp = new struct_Penalty_profile();
                        // Each penalty entry is a two-member structure of an unsigned 16-bit day
                        // count and a signed 16-bit balance. For example, "FFF6" reads as -10.
                        temp.Days_count = Convert.ToUInt16(xn.ChildNodes[0].Attributes[0].Value, 16);
                        temp.Negative_balance = Convert.ToInt16(xn.ChildNodes[1].Attributes[0].Value, 16);
                        rtVal.Penalty.Add(temp);
                    }
                }

                if (xnl[6].ChildNodes.Count > 0)
                {
                    rtVal.Mains_unit_charges = new List<struct_Unit_charges_profile>();
                    foreach (XmlNode xn in xnl[6].ChildNodes)
                    {
                        struct_Unit_charges_profile temp = new struct_Unit_charges_profile();
                        // Range is read as unsigned and Price as signed, the same split that the
                        // writer uses with LongUnsigned and Long.
                        temp.Range = Convert.ToUInt16(xn.ChildNodes[0].Attributes[0].Value, 16);
                        temp.Price = Convert.ToInt16(xn.ChildNodes[1].Attributes[0].Value, 16);
                        rtVal.Mains_unit_charges.Add(temp);
                    }
                }

                if (xnl[7].ChildNodes.Count > 0)
                {
                    rtVal.DG_unit_charges = new List<struct_Unit_charges_profile>();
                    foreach (XmlNode xn in xnl[7].ChildNodes)
                    {
                        struct_Unit_charges_profile temp = new struct_Unit_charges_profile();
                        temp.Range = Convert.ToUInt16(xn.ChildNodes[0].Attributes[0].Value, 16);
                        temp.Price = Convert.ToInt16(xn.ChildNodes[1].Attributes[0].Value, 16);
                        rtVal.DG_unit_charges.Add(temp);
                    }
                }
            }
            catch (Exception err)
            {
                // Rethrows so that the Read_ wrappers can clear state and pass the error on.
                throw err;
            }
            return rtVal;
        }

        #endregion

        #region 写命令

        //判断设备返回的设置结果
        private bool getSetResponseResult(string strSetResponse)
        {
            // Turns the raw reply text into a pass or fail result. An empty or null reply,
            // malformed XML and a reply with no Result node all give false rather than an
            // exception.
            bool success = true;
            if (String.IsNullOrEmpty(strSetResponse))
            {
                success = false;
                return success;
            }
            try
            {
                XmlDocument Doc = new XmlDocument();
                // With no resolver, loading the reply does not fetch any external resource that
                // the XML refers to.
                Doc.XmlResolver = null;
                Doc.LoadXml(strSetResponse);
                XmlNodeList xnls = Doc.DocumentElement.ChildNodes;
                XmlNode Node = null;
                // This walks down one level per pass, following the first SetResponse,
                // SetResponseNormal or Result child. It stops once the last node visited is named
                // Result. Any exception on the way, including a null Node from a level with no
                // matching child, is
                // caught below and reported as failure.
                do
                {
                    Node = null;
                    foreach (XmlNode one_node in xnls)
                    {
                        if (one_node.Name.Equals("SetResponse") || one_node.Name.Equals("SetResponseNormal") ||
                            one_node.Name.Equals("Result"))
                        {
                            Node = one_node;
                            xnls = one_node.ChildNodes;
                            break;
                        }
                    }
                } while (!Node.Name.Equals("Result"));

                // Only the first attribute of Result is checked, compared with "Success" without
                // regard to case. Any other value, such as an error code, counts as failure.
                if (Node.Attributes[0].Value.Equals("Success", StringComparison.OrdinalIgnoreCase))
                {
                    success = true;
                }
                else
                {
                    success = false;
                }
            }
            catch
            {
                success = false;
            }
            return success;
        }

        /// <summary>
        /// Writes the passive tariff structure (attribute 4) as one SetRequestNormal and returns
        /// the device's verdict. Exceptions from the conversions or from the operator are not
        /// caught here.
        /// </summary>
        internal bool Set_tariff_parameter_passive()
        {
            XmlDocument newDoc = new XmlDocument();

            XmlElement SetRequest_Element = newDoc.CreateElement("SetRequest");

            XmlElement SetRequestNormal_Element = newDoc.CreateElement("SetRequestNormal");
            SetRequest_Element.AppendChild(SetRequestNormal_Element);

            XmlElement InvokeIdAndPriority_Element = newDoc.CreateElement("InvokeIdAndPriority");
            // The invoke id and priority come from shared Global state, so every request carries
            // the same value.
            InvokeIdAndPriority_Element.SetAttribute("Value", Global.InvokeIdAndPriority);
            SetRequestNormal_Element.AppendChild(InvokeIdAndPriority_Element);

            XmlElement AttributeDescriptor_Element = newDoc.CreateElement("AttributeDescriptor");
            XmlElement ClassId_Element = newDoc.CreateElement("ClassId");
            // The class id and instance id match the ones the read methods use, and attribute "04"
            // is the attribute that Read_tariff_parameter_passive reads.
            ClassId_Element.SetAttribute("Value", "2328");
            AttributeDescriptor_Element.AppendChild(ClassId_Element);

            XmlElement InstanceId_Element = newDoc.CreateElement("InstanceId");
            InstanceId_Element.SetAttribute("Value", "00800D0000FF");
            AttributeDescriptor_Element.AppendChild(InstanceId_Element);

            XmlElement AttributeId_Element = newDoc.CreateElement("AttributeId");
            AttributeId_Element.SetAttribute("Value", "04");
            AttributeDescriptor_Element.AppendChild(AttributeId_Element);

            SetRequestNormal_Element.AppendChild(AttributeDescriptor_Element);

            XmlElement Value_Element = newDoc.CreateElement("Value");

            XmlElement Structure_Element = newDoc.CreateElement("Structure");
            // The count must equal the eight children appended below, the same count the parser
            // insists on when reading.
            Structure_Element.SetAttribute("Qty", "0008");

            XmlElement Unsigned_Element = newDoc.CreateElement("Unsigned");
            Unsigned_Element.SetAttribute("Value", tariff_parameter_passive.Charges_mode.ToString("00"));
            Structure_Element.AppendChild(Unsigned_Element);

            XmlElement DoubleLongUnsigned_Element = newDoc.CreateElement("DoubleLongUnsigned");
            DoubleLongUnsigned_Element.SetAttribute("Value", tariff_parameter_passive.Fixed_charges_total.ToString("X8"));
            Structure_Element.AppendChild(DoubleLongUnsigned_Element);
            XmlElement OctetString_Element = newDoc.CreateElement("OctetString");
            // Only the hour and minute are sent, as two hex digits each, with seconds and
            // hundredths fixed to "00" and "FF". Hour "12" and Minute "30" give "0C1E00FF". A
            // non-numeric hour or minute throws FormatException.
            OctetString_Element.SetAttribute("Value",
                Convert.ToUInt32(tariff_parameter_passive.Fixed_charges_total_Deduction.Hour).ToString("X2") +
                Convert.ToUInt32(tariff_parameter_passive.Fixed_charges_total_Deduction.Minute).ToString("X2") +
                "00FF");
            Structure_Element.AppendChild(OctetString_Element);
            XmlElement DoubleLong_Element = newDoc.CreateElement("DoubleLong");
            // A negative int is written as its 32-bit two's complement, so -1 becomes "FFFFFFFF".
            DoubleLong_Element.SetAttribute("Value", tariff_parameter_passive.Mains_free_total.ToString("X8"));
            Structure_Element.AppendChild(DoubleLong_Element);
            XmlElement DoubleLong_Element2 = newDoc.CreateElement("DoubleLong");
            DoubleLong_Element2.SetAttribute("Value", tariff_parameter_passive.DG_free_total.ToString("X8"));
            Structure_Element.AppendChild(DoubleLong_Element2);
            XmlElement Penalty_Array_Element = newDoc.CreateElement("Array");
            // A null list is sent as an empty array. The count is written as four decimal digits,
            // so 12 entries give "0012".
            int iTemp = 0;
            if (tariff_parameter_passive.Penalty == null)
                iTemp = 0;
            else
                iTemp = tariff_parameter_passive.Penalty.Count;
            Penalty_Array_Element.SetAttribute("Qty", iTemp.ToString("0000"));
            if (iTemp > 0)
            {
                foreach (struct_Penalty_profile temp in tariff_parameter_passive.Penalty)
                {
                    XmlElement Penalty_Element = newDoc.CreateElement("Structure");
                    Penalty_Element.SetAttribute("Qty", "0002");
                    XmlElement LongUnsigned_Element = newDoc.CreateElement("LongUnsigned");
                    LongUnsigned_Element.SetAttribute("Value", temp.Days_count.ToString("X4"));
                    Penalty_Element.AppendChild(LongUnsigned_Element);
                    XmlElement Long_Element = newDoc.CreateElement("Long");
                    // X4 on a signed short writes the 16-bit two's complement, so -10 becomes
                    // "FFF6".
                    Long_Element.SetAttribute("Value", temp.Negative_balance.ToString("X4"));
                    Penalty_Element.AppendChild(Long_Element);
                    Penalty_Array_Element.AppendChild(Penalty_Element);
                }
            }
            Structure_Element.AppendChild(Penalty_Array_Element);

            XmlElement Mains_unit_charges_array_Element = newDoc.CreateElement("Array");
            // Reset before each array so that an earlier count is never carried over.
            iTemp = 0;
            if (tariff_parameter_passive.Mains_unit_charges == null)
                iTemp = 0;
            else
                iTemp = tariff_parameter_passive.Mains_unit_charges.Count;
            Mains_unit_charges_array_Element.SetAttribute("Qty", iTemp.ToString("0000"));
            if (iTemp > 0)
            {
                foreach (struct_Unit_charges_profile temp in tariff_parameter_passive.Mains_unit_charges)
                {
                    XmlElement Mains_unit_charges_element = newDoc.CreateElement("Structure");
                    Mains_unit_charges_element.SetAttribute("Qty", "0002");
                    XmlElement LongUnsigned_Element = newDoc.CreateElement("LongUnsigned");
                    LongUnsigned_Element.SetAttribute("Value", temp.Range.ToString("X4"));
                    Mains_unit_charges_element.AppendChild(LongUnsigned_Element);
                    XmlElement Long_Element = newDoc.CreateElement("Long");
                    Long_Element.SetAttribute("Value", temp.Price.ToString("X4"));
                    Mains_unit_charges_element.AppendChild(Long_Element);
                    Mains_unit_charges_array_Element.AppendChild(Mains_unit_charges_element);
                }
            }
            Structure_Element.AppendChild(Mains_unit_charges_array_Element);

            XmlElement DG_unit_charges_array_Element = newDoc.CreateElement("Array");
            iTemp = 0;
            if (tariff_parameter_passive.DG_unit_charges == null)
                iTemp = 0;
            else
                iTemp = tariff_parameter_passive.DG_unit_charges.Count;
            DG_unit_charges_array_Element.SetAttribute("Qty", iTemp.ToString("0000"));
            if (iTemp > 0)
            {
                foreach (struct_Unit_charges_profile temp in tariff_parameter_passive.DG_unit_charges)
                {
                    XmlElement DG_unit_charges_element = newDoc.CreateElement("Structure");
                    DG_unit_charges_element.SetAttribute("Qty", "0002");
                    XmlElement LongUnsigned_Element = newDoc.CreateElement("LongUnsigned");
                    LongUnsigned_Element.SetAttribute("Value", temp.Range.ToString("X4"));
                    DG_unit_charges_element.AppendChild(LongUnsigned_Element);
                    XmlElement Long_Element = newDoc.CreateElement("Long");
                    Long_Element.SetAttribute("Value", temp.Price.ToString("X4"));
                    DG_unit_charges_element.AppendChild(Long_Element);
                    DG_unit_charges_array_Element.AppendChild(DG_unit_charges_element);
                }
            }
            Structure_Element.AppendChild(DG_unit_charges_array_Element);

            Value_Element.AppendChild(Structure_Element);
            SetRequestNormal_Element.AppendChild(Value_Element);

            // Only the element's markup text is sent; the element is never attached to newDoc,
            // which serves as a node factory only.
            string strSetResponse = dlmsOper.DirectlySendAndRecvXml(SetRequest_Element.OuterXml);
            return getSetResponseResult(strSetResponse);
        }

        /// <summary>
        /// Writes attribute 5, the passive tariff name, encoded as an octet string by
        /// Global.StringToOctetString.
        /// </summary>
        internal bool Set_tariff_name_passive()
        {
            XmlDocument newDoc = new XmlDocument();

            XmlElement SetRequest_Element = newDoc.CreateElement("SetRequest");

            XmlElement SetRequestNormal_Element = newDoc.CreateElement("SetRequestNormal");
            SetRequest_Element.AppendChild(SetRequestNormal_Element);

            XmlElement InvokeIdAndPriority_Element = newDoc.CreateElement("InvokeIdAndPriority");
            InvokeIdAndPriority_Element.SetAttribute("Value", Global.InvokeIdAndPriority);
            SetRequestNormal_Element.AppendChild(InvokeIdAndPriority_Element);

            XmlElement AttributeDescriptor_Element = newDoc.CreateElement("AttributeDescriptor");
            XmlElement ClassId_Element = newDoc.CreateElement("ClassId");
            ClassId_Element.SetAttribute("Value", "2328");
            AttributeDescriptor_Element.AppendChild(ClassId_Element);

            XmlElement InstanceId_Element = newDoc.CreateElement("InstanceId");
            InstanceId_Element.SetAttribute("Value", "00800D0000FF");
            AttributeDescriptor_Element.AppendChild(InstanceId_Element);

            XmlElement AttributeId_Element = newDoc.CreateElement("AttributeId");
            AttributeId_Element.SetAttribute("Value", "05");
            AttributeDescriptor_Element.AppendChild(AttributeId_Element);

            SetRequestNormal_Element.AppendChild(AttributeDescriptor_Element);

            XmlElement Value_Element = newDoc.CreateElement("Value");

            XmlElement OctetString_Element = newDoc.CreateElement("OctetString");
            // A null name goes straight to StringToOctetString, so its handling depends on that
            // helper.
            OctetString_Element.SetAttribute("Value", Global.StringToOctetString(tariff_name_passive));
            Value_Element.AppendChild(OctetString_Element);

            SetRequestNormal_Element.AppendChild(Value_Element);

            string strSetResponse = dlmsOper.DirectlySendAndRecvXml(SetRequest_Element.OuterXml);
            return getSetResponseResult(strSetResponse);
        }

        /// <summary>
        /// Writes attribute 6, the activation time for the passive set, and returns the device's
        /// verdict from getSetResponseResult.
        /// </summary>
        internal bool Set_activate_passive_value_time()
        {
            XmlDocument newDoc = new XmlDocument();

            XmlElement SetRequest_Element = newDoc.CreateElement("SetRequest");

            XmlElement SetRequestNormal_Element = newDoc.CreateElement("SetRequestNormal");
            SetRequest_Element.AppendChild(SetRequestNormal_Element);

            XmlElement InvokeIdAndPriority_Element = newDoc.CreateElement("InvokeIdAndPriority");
            InvokeIdAndPriority_Element.SetAttribute("Value", Global.InvokeIdAndPriority);
            SetRequestNormal_Element.AppendChild(InvokeIdAndPriority_Element);

            XmlElement AttributeDescriptor_Element = newDoc.CreateElement("AttributeDescriptor");
            XmlElement ClassId_Element = newDoc.CreateElement("ClassId");
            ClassId_Element.SetAttribute("Value", "2328");
            AttributeDescriptor_Element.AppendChild(ClassId_Element);

            XmlElement InstanceId_Element = newDoc.CreateElement("InstanceId");
            InstanceId_Element.SetAttribute("Value", "00800D0000FF");
            AttributeDescriptor_Element.AppendChild(InstanceId_Element);

            XmlElement AttributeId_Element = newDoc.CreateElement("AttributeId");
            AttributeId_Element.SetAttribute("Value", "06");
            AttributeDescriptor_Element.AppendChild(AttributeId_Element);

            SetRequestNormal_Element.AppendChild(AttributeDescriptor_Element);

            XmlElement Value_Element = newDoc.CreateElement("Value");

            XmlElement OctetString_Element = newDoc.CreateElement("OctetString");
            // The same CustomDateTime encoding that the attribute 6 read decodes.
            OctetString_Element.SetAttribute("Value", Global.CustomDateTimeToXmlString(activate_passive_value_time));
            Value_Element.AppendChild(OctetString_Element);
            SetRequestNormal_Element.AppendChild(Value_Element);

            string strSetResponse = dlmsOper.DirectlySendAndRecvXml(SetRequest_Element.OuterXml);
            return getSetResponseResult(strSetResponse);
        }

        #endregion

        #region 从基类继承，没用的方法

        /// <summary>
        /// Importing, exporting and comparing are unsupported, so any base-class path that calls
        /// them, including sorting a list of these objects, throws NotSupportedException.
        /// </summary>
        public override bool ImportXML(string filename)
        {
            throw new NotSupportedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotSupportedException();
        }

        public override int CompareTo(object obj)
        {
            throw new NotSupportedException();
        }

        #endregion
    }

    /// <summary>
    /// Stores passive tariffs keyed by tariff name and meter number, and persists them as a
    /// serialized list in one XML file.
    /// </summary>
    [Serializable]
    public class AbelePassiveTariffListClass
    {
        /// <summary>
        /// Replaced as a whole by a load, so references taken to the old list before loading stop
        /// tracking the data.
        /// </summary>
        public List<AbelePassiveTariffClass> abelePassiveTariffList = new List<AbelePassiveTariffClass>();

        public AbelePassiveTariffListClass()
        {
        }

        /// <summary>
        /// When isLoadXml is true the file is loaded at once, and any load exception escapes from
        /// the constructor.
        /// </summary>
        public AbelePassiveTariffListClass(bool isLoadXml)
        {
            if (isLoadXml)
            {
                LoadPassiveTariffList_FromXML();
            }
        }

        /// <summary>
        /// Keeps at most one entry per name and meter pair. Every existing match is removed,
        /// compared without regard to case, and then the new entry is appended at the end of the
        /// list.
        /// </summary>
        public bool Add(AbelePassiveTariffClass abelePassiveTariff)
        {
            bool rtValue = true;
            try
            {
                //删除旧的被动时间定义
                bool isDeleted;
                // The scan restarts after each removal, because removing from the list inside a
                // foreach breaks the enumerator. It ends on the first pass that removes nothing.
                do
                {
                    isDeleted = false;
                    foreach (AbelePassiveTariffClass tmp in abelePassiveTariffList)
                    {
                        // A stored entry with a null name or meter number throws
                        // NullReferenceException here, which is rethrown to the caller.
                        if (tmp.tariff_name_passive.Equals(abelePassiveTariff.tariff_name_passive,
                            StringComparison.OrdinalIgnoreCase)
                            && tmp.MeterNo.Equals(abelePassiveTariff.MeterNo, StringComparison.OrdinalIgnoreCase))
                        {
                            abelePassiveTariffList.Remove(tmp);
                            isDeleted = true;
                            break;
                        }
                    }
                } while (isDeleted);

                //添加新的被动时间定义
                abelePassiveTariffList.Add(abelePassiveTariff);
            }
            catch (Exception err)
            {
                rtValue = false;
                throw err;
            }
            return rtValue;
        }

        /// <summary>
        /// Writes the whole list to the application data folder, creating the folder first if
        /// needed. It returns true or throws.
        /// </summary>
        public bool SavePassiveTariffList_ToXML()
        {
            bool rtValue = true;
            //把被动时间表保存到文件中
            try
            {
                string FolderPath = AppDomain.CurrentDomain.BaseDirectory;
                string FilePath = "";
                string FileName = "AbelePassiveTariffList.xml";
                // Adds the separator only when the base directory lacks one. For example,
                // "...\App\" and "...\App" both become "...\App\SmartSet Data\".
                if (FolderPath.Substring(FolderPath.Length - 1, 1) == "\\")
                {
                    FilePath = FolderPath + "SmartSet Data\\";
                }
                else
                {
                    FilePath = FolderPath + "\\SmartSet Data\\";
                }
                if (!Directory.Exists(FilePath))
                {
                    Directory.CreateDirectory(FilePath);
                }
                FilePath += FileName;

                // The bare list type is serialized rather than this wrapper, and the load method
                // must use the same type to read the file back.
                System.Xml.Serialization.XmlSerializer serializer =
                    new System.Xml.Serialization.XmlSerializer(typeof (List<AbelePassiveTariffClass>));
                // This writer overwrites any existing file, so the file always holds just the
                // current list.
                System.IO.StreamWriter writer = new System.IO.StreamWriter(FilePath);
                serializer.Serialize(writer, abelePassiveTariffList);
                writer.Close();
            }
            catch (Exception err)
            {
                rtValue = false;
                throw err;
            }
            return rtValue;
        }

        /// <summary>
        /// Replaces the list with the file's content. A missing folder returns false without an
        /// exception, while a missing file returns true and leaves the list as it was.
        /// </summary>
        public bool LoadPassiveTariffList_FromXML()
        {
            bool rtValue = true;
            //把被动时间表从文件中读出
            try
            {
                string FolderPath = AppDomain.CurrentDomain.BaseDirectory;
                string FilePath = "";
                string FileName = "AbelePassiveTariffList.xml";
                if (FolderPath.Substring(FolderPath.Length - 1, 1) == "\\")
                {
                    FilePath = FolderPath + "SmartSet Data\\";
                }
                else
                {
                    FilePath = FolderPath + "\\SmartSet Data\\";
                }
                if (!Directory.Exists(FilePath))
                {
                    return false;
                }
                FilePath += FileName;
                if (File.Exists(FilePath))
                {
                    System.Xml.Serialization.XmlSerializer deserializer =
                        new System.Xml.Serialization.XmlSerializer(typeof (List<AbelePassiveTariffClass>));
                    // Opening the file fails if it cannot be read, and the exception is rethrown
                    // by the catch below.
                    FileStream fstream = new FileStream(FilePath, FileMode.Open);
                    abelePassiveTariffList = (List<AbelePassiveTariffClass>) deserializer.Deserialize(fstream);
                    fstream.Close();
                }
            }
            catch (Exception err)
            {
                rtValue = false;
                throw err;
            }
            return rtValue;
        }
    }
}
