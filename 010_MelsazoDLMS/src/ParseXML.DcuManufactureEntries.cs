/*
 * Turns a DLMS/COSEM set of a device's named manufacture entries into the XML request text that
 * the rest of ParseXML passes to the protocol layer. Both builders make a
 * SetRequest/SetRequestNormal tree carrying the invoke ID, the class ID, OBIS code and attribute
 * ID of the target object, and a Value. The first overload puts the data name and entry name in an
 * access selection and writes one typed value. The second overload puts both names and the value
 * inside one nested structure. Each builder works on its own XmlDocument and returns its markup as
 * a string.
 */
using System;
using System.Xml;
using System.Numerics;

namespace Melsazo.DLMS
{
    internal  partial class ParseXML
    {
        /// <summary>
        /// Builds the selective form: the data name and entry name go into AccessParameters, and
        /// only the value is written under Value; when rt is Complex, dataValue is taken as XML and
        /// not as a scalar.
        /// </summary>
        internal static string BuildSetDcuManufacture(byte iIAP, string dataName, string entryName, ObjectInstance objInst, RegisterType rt, string dataValue)
        {
            //生成XML
            XmlDocument xmlNew = new XmlDocument();
            XmlElement pdu = xmlNew.CreateElement("SetRequest");
            XmlNode nodeSetRequest = xmlNew.AppendChild(pdu);


            //设置SetNormalRequest
            pdu = xmlNew.CreateElement("SetRequestNormal");
            XmlNode nodeSetRequestNormal = nodeSetRequest.AppendChild(pdu);

            //添加InvokeIdAndPriority
            pdu = xmlNew.CreateElement("InvokeIdAndPriority");
            XmlAttribute attr = xmlNew.CreateAttribute("Value");
            // The byte is written as two uppercase hex digits, so 0xC1 becomes "C1"; ClassId below
            // uses four digits (class 1 gives "0001"), and AttributeId uses two.
            attr.Value = iIAP.ToString("X2");
            pdu.SetAttributeNode(attr);
            nodeSetRequestNormal.AppendChild(pdu);

            //创建节点
            pdu = xmlNew.CreateElement("AttributeDescriptor");
            XmlNode nodeAttrDes = nodeSetRequestNormal.AppendChild(pdu);

            //设置ClassID
            string sZ = objInst.CLSID.ToString("X4");
            pdu = xmlNew.CreateElement("ClassId");
            attr = xmlNew.CreateAttribute("Value");
            attr.Value = sZ;
            pdu.SetAttributeNode(attr);
            nodeAttrDes.AppendChild(pdu);

            //设置OBIS
            pdu = xmlNew.CreateElement("InstanceId");
            attr = xmlNew.CreateAttribute("Value");
            attr.Value = objInst.OBISCode;
            pdu.SetAttributeNode(attr);
            nodeAttrDes.AppendChild(pdu);

            //添加请求属性
            sZ = objInst.AttrID.ToString("X2");
            pdu = xmlNew.CreateElement("AttributeId");
            attr = xmlNew.CreateAttribute("Value");
            attr.Value = sZ;
            pdu.SetAttributeNode(attr);
            nodeAttrDes.AppendChild(pdu);

            //SelectiveAccessDescriptor
            pdu = xmlNew.CreateElement("AccessSelection");
            XmlNode nodeSelect = nodeSetRequestNormal.AppendChild(pdu);

            // The selector is fixed at "02", and its parameters are always the two-member
            // structure built below.
            pdu = xmlNew.CreateElement("AccessSelector");
            attr = xmlNew.CreateAttribute("Value");
            attr.Value = "02";
            pdu.SetAttributeNode(attr);
            nodeSelect.AppendChild(pdu);

            pdu = xmlNew.CreateElement("AccessParameters");
            XmlNode nodePara = nodeSelect.AppendChild(pdu);

            pdu = xmlNew.CreateElement("Structure");
            attr = xmlNew.CreateAttribute("Qty");
            attr.Value = "0002";
            pdu.SetAttributeNode(attr);
            XmlNode StructNode = nodePara.AppendChild(pdu);

            pdu = xmlNew.CreateElement("OctetString");
            attr = xmlNew.CreateAttribute("Value");
            // Only the data name goes through StringToOctetString; entryName is written into the
            // second OctetString exactly as the caller passes it.
            attr.Value = UsefulFunction.StringToOctetString(dataName);
            pdu.SetAttributeNode(attr);
            StructNode.AppendChild(pdu);

            pdu = xmlNew.CreateElement("OctetString");
            attr = xmlNew.CreateAttribute("Value");
            attr.Value = entryName;
            pdu.SetAttributeNode(attr);
            StructNode.AppendChild(pdu);

            pdu = xmlNew.CreateElement("Value");
            XmlNode dataSetNode = nodeSetRequestNormal.AppendChild(pdu);

            // For Complex, dataValue must be a well-formed XML fragment with a single root, or
            // LoadXml throws; that root and all its children are copied into this document,
            // because a node from another XmlDocument can't be appended directly.
            if (rt == RegisterType.Complex)
            {
                XmlDocument xplx = new XmlDocument();
                // A null resolver stops LoadXml from fetching any external DTD or entity named in
                // dataValue.
                xplx.XmlResolver = null;
                xplx.LoadXml(dataValue);
                dataSetNode.AppendChild(xmlNew.ImportNode(xplx.DocumentElement, true));
            }
            else
            {
                // The element name is the enum member's name, so RegisterType.LongUnsigned
                // produces <LongUnsigned Value="..."/>; dataValue must already be in the text form
                // that element expects.
                pdu = xmlNew.CreateElement(rt.ToString());
                attr = xmlNew.CreateAttribute("Value");
                attr.Value = dataValue;

                pdu.SetAttributeNode(attr);
                dataSetNode.AppendChild(pdu);
            }
            
            // InnerXml of the whole document is returned, with no XML declaration because none was
            // added.
            return xmlNew.InnerXml;
        }

        /// <summary>
        /// Builds the form with no access selection: Value holds Structure(2){OctetString dataName,
        /// Structure(2){entry, data}}, where entry and data are each LongUnsigned or OctetString as
        /// their type arguments choose.
        /// </summary>
        internal static string BuildSetDcuManufacture(byte iIAP, string dataName, object entryName, RegisterType entryDataType, object dataValue, RegisterType dataDataType, ObjectInstance objInst)
        {
            //生成XML
            XmlDocument xmlNew = new XmlDocument();
            XmlElement pdu = xmlNew.CreateElement("SetRequest");
            XmlNode nodeSetRequest = xmlNew.AppendChild(pdu);


            //设置SetNormalRequest
            pdu = xmlNew.CreateElement("SetRequestNormal");
            // nodeSetRequest is reused to point at SetRequestNormal, so every later append in this
            // method goes under that node, not the outer SetRequest.
            nodeSetRequest = nodeSetRequest.AppendChild(pdu);

            //添加InvokeIdAndPriority
            pdu = xmlNew.CreateElement("InvokeIdAndPriority");
            XmlAttribute attr = xmlNew.CreateAttribute("Value");
            attr.Value = iIAP.ToString("X2");
            pdu.SetAttributeNode(attr);
            nodeSetRequest.AppendChild(pdu);

            //创建节点
            pdu = xmlNew.CreateElement("AttributeDescriptor");
            XmlNode nodeAttrDes = nodeSetRequest.AppendChild(pdu);

            //设置ClassID
            string sZ = objInst.CLSID.ToString("X4");
            pdu = xmlNew.CreateElement("ClassId");
            attr = xmlNew.CreateAttribute("Value");
            attr.Value = sZ;
            pdu.SetAttributeNode(attr);
            nodeAttrDes.AppendChild(pdu);

            //设置OBIS
            pdu = xmlNew.CreateElement("InstanceId");
            attr = xmlNew.CreateAttribute("Value");
            attr.Value = objInst.OBISCode;
            pdu.SetAttributeNode(attr);
            nodeAttrDes.AppendChild(pdu);

            //添加请求属性
            sZ = objInst.AttrID.ToString("X2");
            pdu = xmlNew.CreateElement("AttributeId");
            attr = xmlNew.CreateAttribute("Value");
            attr.Value = sZ;
            pdu.SetAttributeNode(attr);
            nodeAttrDes.AppendChild(pdu);

            pdu = xmlNew.CreateElement("Value");
            XmlNode dataSetNode = nodeSetRequest.AppendChild(pdu);


            // The outer structure always has two members: the converted data name, then the inner
            // entry/data pair.
            pdu = xmlNew.CreateElement("Structure");
            attr = xmlNew.CreateAttribute("Qty");
            attr.Value = "0002";
            pdu.SetAttributeNode(attr);
            XmlNode StructNode = dataSetNode.AppendChild(pdu);

            pdu = xmlNew.CreateElement("OctetString");
            attr = xmlNew.CreateAttribute("Value");
            attr.Value = UsefulFunction.StringToOctetString(dataName);
            pdu.SetAttributeNode(attr);
            StructNode.AppendChild(pdu);

            pdu = xmlNew.CreateElement("Structure");
            attr = xmlNew.CreateAttribute("Qty");
            attr.Value = "0002";
            pdu.SetAttributeNode(attr);
            XmlNode StructInnerNode = StructInnerNode = StructNode.AppendChild(pdu);

            //替换为传入的类型，如传入的类型为LongUnsigned每个entry占两个字节
            if (entryDataType == RegisterType.LongUnsigned)
            {
                // The cast is an unbox, so entryName must be a boxed UInt16, or it throws
                // InvalidCastException (a boxed int fails too); 300 is written as "012C".
                pdu = xmlNew.CreateElement("LongUnsigned");
                attr = xmlNew.CreateAttribute("Value");
                attr.Value = ((UInt16)entryName).ToString("X4");
                pdu.SetAttributeNode(attr);
                StructInnerNode.AppendChild(pdu);
            }
            else
            {
                pdu = xmlNew.CreateElement("OctetString");
                attr = xmlNew.CreateAttribute("Value");
                // Any other entry type is written as text through ToString and then
                // StringToOctetString, the same conversion used for the data name.
                attr.Value = UsefulFunction.StringToOctetString(entryName.ToString());
                pdu.SetAttributeNode(attr);
                StructInnerNode.AppendChild(pdu);
            }

            //替换为传入的类型
            if (dataDataType == RegisterType.LongUnsigned)
            {
                // As with the entry, dataValue must be a boxed UInt16 here; 10 gives "000A".
                pdu = xmlNew.CreateElement("LongUnsigned");
                attr = xmlNew.CreateAttribute("Value");
                attr.Value = ((UInt16)dataValue).ToString("X4");
                pdu.SetAttributeNode(attr);
                StructInnerNode.AppendChild(pdu);
            }
            else
            {
                pdu = xmlNew.CreateElement("OctetString");
                attr = xmlNew.CreateAttribute("Value");
                // Here dataValue's ToString text is written unconverted, unlike the entry's octet
                // string, so the caller supplies it already in octet-string form.
                attr.Value = (dataValue).ToString();
                pdu.SetAttributeNode(attr);
                StructInnerNode.AppendChild(pdu);
            }

            return xmlNew.InnerXml;
        }
    }
}
