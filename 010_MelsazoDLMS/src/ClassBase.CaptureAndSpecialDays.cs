/*
 * Encodes one attribute value or method argument of a DLMS object into the XML text of a
 * SetRequest.Normal or ActionRequest.Normal, with one BuildXmlTextFromObjectType overload per
 * value shape. Each overload builds a fresh XmlDocument holding a tree of DLMS data nodes
 * (Structure, Array or a single typed element) whose Value attributes are uppercase hex strings or
 * caller-supplied strings. It then picks an invoke byte from
 * clDLMS.CommunicationParam.AARQParam.ConfirmService. The tree, the document and an ObjectInstance
 * built from the instance fields classId, the logical name and attributeID or methodid go to
 * ParseXML, whose string becomes the ref output. Callers must set those fields first, and the
 * overloads report problems only by throwing, since they return true.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Melsazo.DLMS
{
    /// <summary>
    ///  作用：所有DLMS接口类实现的基类，包括ClassData类和ClassDataRequest类
    ///  日期：2009.05.19 
    /// </summary>
    public abstract partial class ClassBase : ICloneable
    {
        #region 受保护的方法

        /// <summary>
        /// 将输入的object类型数据按照标准转换成相应的xmlText，用于GL,TL的SetRequest.Normal,ActionRequest.Normal报文流
        /// </summary>
        /// <param name="lte_quality_of_service">如果是SetReq或者ActReq，需要编码输出的数据</param>
        /// <param name="outXmlText">转换成Xml形式输出的字符串</param>
        /// <param name="xmlType">需要转换的数据报文流类型</param>
        /// <returns>转换是否成功的标志</returns>
        protected bool BuildXmlTextFromObjectType(LTE_qos_type11 lte_quality_of_service, ref string outXmlText, XmlType xmlType)
        {
            // A new document per call keeps node state from carrying over between requests. Every
            // node below is created through this xmlDoc because XmlNode.AppendChild rejects nodes
            // owned by another document, which is also why the same xmlDoc travels to ParseXML
            // with the root element.
            XmlDocument xmlDoc = new XmlDocument();

            // The root is a Structure whose Qty is a fixed four-digit hex count that must equal
            // the number of children appended below; adding or removing a field here means
            // changing that literal too.
            XmlElement xmlE_t = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlA_t = xmlDoc.CreateAttribute("Qty");
            xmlA_t.Value = "000B"; //11个元素
            xmlE_t.SetAttributeNode(xmlA_t);

            XmlElement xmlE = xmlDoc.CreateElement("LongUnsigned");//Struct第一个元素LongUnsigned
            XmlAttribute xmlA = xmlDoc.CreateAttribute("Value");
            // X4 writes at least four uppercase hex digits with leading zeros, e.g. T3402 = 60
            // gives "003C". The order of the AppendChild calls below fixes the member order of the
            // encoded structure, so it must follow the target attribute's layout.
            xmlA.Value = lte_quality_of_service.T3402.ToString("X4");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("LongUnsigned");//Struct第二个元素LongUnsigned
            xmlA = xmlDoc.CreateAttribute("Value");
            xmlA.Value = lte_quality_of_service.T3412.ToString("X4");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("DoubleLongUnsigned");//Struct第三个元素DoubleLongUnsigned
            xmlA = xmlDoc.CreateAttribute("Value");
            // Double-long-unsigned members use eight hex digits, e.g. a value of 3600 becomes
            // "00000E10".
            xmlA.Value = lte_quality_of_service.T3412ext2.ToString("X8");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("LongUnsigned");//Struct第四个元素LongUnsigned
            xmlA = xmlDoc.CreateAttribute("Value");
            xmlA.Value = lte_quality_of_service.T3324.ToString("X4");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("DoubleLongUnsigned");//Struct第五个元素DoubleLongUnsigned
            xmlA = xmlDoc.CreateAttribute("Value");
            // TeDRX is the second eight-digit member; the LongUnsigned and DoubleLongUnsigned
            // members alternate by width, so swapping two of them changes both the tag and the
            // digit count.
            xmlA.Value = lte_quality_of_service.TeDRX.ToString("X8");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("LongUnsigned");//Struct第六个元素LongUnsigned
            xmlA = xmlDoc.CreateAttribute("Value");
            xmlA.Value = lte_quality_of_service.TPTW.ToString("X4");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("Unsigned");//Struct第七个元素Unsigned
            xmlA = xmlDoc.CreateAttribute("Value");
            // Unsigned members are two hex digits, e.g. 255 becomes "FF".
            xmlA.Value = lte_quality_of_service.RSRQ.ToString("X2");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("Unsigned");//Struct第八个元素Unsigned
            xmlA = xmlDoc.CreateAttribute("Value");
            xmlA.Value = lte_quality_of_service.RSRP.ToString("X2");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("Integer");//Struct第九个元素Integer
            xmlA = xmlDoc.CreateAttribute("Value");
            // The three Integer members reuse the two-digit X2 format, written in the same
            // one-byte hex form as the Unsigned members above.
            xmlA.Value = lte_quality_of_service.qRxlevMin.ToString("X2");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("Integer");//Struct第十个元素Integer
            xmlA = xmlDoc.CreateAttribute("Value");
            xmlA.Value = lte_quality_of_service.qRxlevMinCE_r13.ToString("X2");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("Integer");//Struct第十一个元素Integer
            xmlA = xmlDoc.CreateAttribute("Value");
            xmlA.Value = lte_quality_of_service.qRxlevMinCE1_r13.ToString("X2");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            // The two invoke bytes differ only in bit 0x40: 0xC1 when the association uses
            // ConfirmService, 0x81 otherwise. Every overload in this file makes the same choice.
            byte initInvokeId;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                initInvokeId = 0xC1;
            else
                initInvokeId = 0x81;

            // SetRequestNormal addresses the target by attributeID, while ActionRequestNormal uses
            // methodid. Any other XmlType matches neither branch, so outXmlText keeps whatever the
            // caller passed in and the method still returns true.
            if (xmlType == XmlType.SetRequestNormal)
            {
                // The ObjectInstance is built anew from the instance fields classId and obISCode,
                // so those must already describe the target object when this runs.
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.AttrID = attributeID;
                // ParseXML gets the owning document and the Structure root, which was never
                // appended to xmlDoc itself; its returned text becomes the ref output.
                outXmlText = ParseXML.BuildSetRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }

            // True is returned on every path, so a caller cannot tell from the result whether a
            // branch produced text.
            return true;
        }

        /// <summary>
        /// 将输入的object类型数据按照标准转换成相应的xmlText，用于SetRequest.Normal,ActionRequest.Normal报文流
        /// </summary>
        /// <param name="GdCellInfoType">如果是SetReq或者ActReq，需要编码输出的数据</param>
        /// <param name="outXmlText">转换成Xml形式输出的字符串</param>
        /// <param name="xmlType">需要转换的数据报文流类型</param>
        /// <returns>转换是否成功的标志</returns>
        protected bool BuildXmlTextFromObjectType(CellInfoTypeV1 GdCellInfoType, ref string outXmlText, XmlType xmlType)
        {
            // Follows the same steps as the LTE overload, but with a seven-member Structure.
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlE_t = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlA_t = xmlDoc.CreateAttribute("Qty");
            // The literal "0007" must match the seven members appended below.
            xmlA_t.Value = "0007"; //7个元素
            xmlE_t.SetAttributeNode(xmlA_t);

            XmlElement xmlE = xmlDoc.CreateElement("DoubleLongUnsigned");//Struct第一个元素DoubleLongUnsigned
            XmlAttribute xmlA = xmlDoc.CreateAttribute("Value");
            // The first and third members are read through the nested AdjacentCellInfo, and the
            // rest straight from GdCellInfoType. This interleaving, not the source object, is what
            // sets the wire order.
            xmlA.Value = GdCellInfoType.AdjacentCellInfo.CellID.ToString("X8");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("LongUnsigned");//Struct第二个元素LongUnsigned
            xmlA = xmlDoc.CreateAttribute("Value");
            // LocationID uses X4, e.g. 4660 becomes "1234".
            xmlA.Value = GdCellInfoType.LocationID.ToString("X4");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("Unsigned");//Struct第三个元素Unsigned
            xmlA = xmlDoc.CreateAttribute("Value");
            xmlA.Value = GdCellInfoType.AdjacentCellInfo.SignalQuality.ToString("X2");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("Unsigned");//Struct第四个元素Unsigned
            xmlA = xmlDoc.CreateAttribute("Value");
            xmlA.Value = GdCellInfoType.Ber.ToString("X2");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("LongUnsigned");//Struct第五个元素LongUnsigned
            xmlA = xmlDoc.CreateAttribute("Value");
            // mcc and mnc are each written as four hex digits, so a value of 460 becomes "01CC".
            xmlA.Value = GdCellInfoType.mcc.ToString("X4");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("LongUnsigned");//Struct第六个元素LongUnsigned
            xmlA = xmlDoc.CreateAttribute("Value");
            xmlA.Value = GdCellInfoType.mnc.ToString("X4");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("DoubleLongUnsigned");//Struct第七个元素double-long-unsigned
            xmlA = xmlDoc.CreateAttribute("Value");
            // channel_number gets eight hex digits like the first member, e.g. 1234 becomes
            // "000004D2".
            xmlA.Value = GdCellInfoType.channel_number.ToString("X8");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            byte initInvokeId;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                initInvokeId = 0xC1;
            else
                initInvokeId = 0x81;

            // The Set and Action branches differ only in whether attributeID or methodid goes into
            // the ObjectInstance.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }

            return true;
        }

        /// <summary>
        /// 将输入的object类型数据按照标准转换成相应的xmlText，用于CGT中INT类型的SetRequest.Normal,ActionRequest.Normal报文流
        /// </summary>
        /// <param name="data">如果是SetReq或者ActReq，需要编码输出的数据</param>
        /// <param name="xmlText">转换成Xml形式输出的字符串</param>
        /// <param name="buildType">需要转换的数据报文流类型</param>
        /// <returns>转换是否成功的标志</returns>
        protected bool BuildXmlTextFromObjectType(sbyte data, ref string xmlText, XmlType buildType)
        {
            // Builds a lone Integer element with no surrounding Structure, and that element is
            // handed to ParseXML as the root data node.
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlE = xmlDoc.CreateElement("Integer");
            XmlAttribute xmlA = xmlDoc.CreateAttribute("Value");
            // X2 on an sbyte prints its two's-complement byte, so -5 becomes "FB" and 127 becomes
            // "7F"; every sbyte fits in exactly two digits.
            xmlA.Value = data.ToString("X2");
            xmlE.SetAttributeNode(xmlA);

            // This overload builds a SetRequest.Normal on every call, with the ObjectInstance
            // addressed by attributeID.
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = classId;
            objectInstance.OBISCode = obISCode;
            objectInstance.AttrID = attributeID;
            byte initInvokeId;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                initInvokeId = 0xC1;
            else
                initInvokeId = 0x81;
            xmlText = ParseXML.BuildSetRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE);

            return true;
        }


        /// <summary>
        /// 将输入的object类型数据按照标准转换成相应的xmlText，用于GT中BOOLEAN类型的SetRequest.Normal,ActionRequest.Normal报文流
        /// </summary>
        /// <param name="data">如果是SetReq或者ActReq，需要编码输出的数据</param>
        /// <param name="xmlText">转换成Xml形式输出的字符串</param>
        /// <param name="buildType">需要转换的数据报文流类型</param>
        /// <returns>转换是否成功的标志</returns>
        protected bool BuildXmlTextFromObjectType(bool data, ref string xmlText, XmlType buildType)
        {
            // Like the sbyte overload, this one produces a single bare element and always a
            // SetRequest.Normal.
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlE = xmlDoc.CreateElement("Bool");
            XmlAttribute xmlA = xmlDoc.CreateAttribute("Value");
            // The boolean is written as one hex byte: true gives "01" and false gives "00".
            if (data)
                xmlA.Value = "01";
            else
                xmlA.Value = "00";
            xmlE.SetAttributeNode(xmlA);

            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = classId;
            objectInstance.OBISCode = obISCode;
            objectInstance.AttrID = attributeID;
            byte initInvokeId;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                initInvokeId = 0xC1;
            else
                initInvokeId = 0x81;
            // The Bool element itself is the root passed to ParseXML, with no Structure around it.
            xmlText = ParseXML.BuildSetRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE);

            return true;
        }


        /// <summary>
        /// 将输入的object类型数据按照标准转换成相应的xmlText，用于AARQ的SetRequest.Normal,ActionRequest.Normal报文流
        /// </summary>
        /// <param name="data">如果是SetReq或者ActReq，需要编码输出的数据</param>
        /// <param name="xmlText">转换成Xml形式输出的字符串</param>
        /// <param name="buildType">需要转换的数据报文流类型</param>
        /// <returns>转换是否成功的标志</returns>
        protected bool BuildXmlTextFromObjectType(List<QosElement> data, ref string xmlText, XmlType buildType)
        {
            // Each QosElement becomes an inner Structure of five Unsigned members, appended in
            // list order under one outer Structure.
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlE_t = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlA_t = xmlDoc.CreateAttribute("Qty");
            xmlA_t.Value = "0002";
            xmlE_t.SetAttributeNode(xmlA_t);

            // A null list throws when the foreach starts, and the list order is kept in the
            // output.
            foreach (QosElement temp in data)
            {
                XmlElement xmlE_a = xmlDoc.CreateElement("Structure");
                XmlAttribute xmlA_a = xmlDoc.CreateAttribute("Qty");
                // "0005" matches the five Unsigned members appended below: precedence, delay,
                // reliability, peak throughput and mean throughput, in that order.
                xmlA_a.Value = "0005";
                xmlE_a.SetAttributeNode(xmlA_a);

                XmlElement xmlE = xmlDoc.CreateElement("Unsigned");
                XmlAttribute xmlA = xmlDoc.CreateAttribute("Value");
                // Each QoS field is two hex digits, e.g. a Precedence of 3 is written "03".
                xmlA.Value = temp.Precedence.ToString("X2");
                xmlE.SetAttributeNode(xmlA);
                xmlE_a.AppendChild(xmlE);

                xmlE = xmlDoc.CreateElement("Unsigned");
                xmlA = xmlDoc.CreateAttribute("Value");
                xmlA.Value = temp.Delay.ToString("X2");
                xmlE.SetAttributeNode(xmlA);
                xmlE_a.AppendChild(xmlE);

                xmlE = xmlDoc.CreateElement("Unsigned");
                xmlA = xmlDoc.CreateAttribute("Value");
                xmlA.Value = temp.Reliability.ToString("X2");
                xmlE.SetAttributeNode(xmlA);
                xmlE_a.AppendChild(xmlE);

                xmlE = xmlDoc.CreateElement("Unsigned");
                xmlA = xmlDoc.CreateAttribute("Value");
                xmlA.Value = temp.PeakThroughPut.ToString("X2");
                xmlE.SetAttributeNode(xmlA);
                xmlE_a.AppendChild(xmlE);

                xmlE = xmlDoc.CreateElement("Unsigned");
                xmlA = xmlDoc.CreateAttribute("Value");
                xmlA.Value = temp.MeanThroughPut.ToString("X2");
                xmlE.SetAttributeNode(xmlA);
                xmlE_a.AppendChild(xmlE);

                // The inner Structure is attached only after all five members are in it, so each
                // pass adds one complete entry.
                xmlE_t.AppendChild(xmlE_a);
            }
            byte initInvokeId;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                initInvokeId = 0xC1;
            else
                initInvokeId = 0x81;

            // The choice between attributeID and methodid follows buildType, as in the other list
            // overloads.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }

            return true;
        }

        /// <summary>
        /// 秘钥传输时将输入的object类型数据按照标准转换成相应的xmlText，用于AARQ的SetRequest.Normal,ActionRequest.Normal报文流
        /// </summary>
        /// <param name="encryptKeyDatas">如果是SetReq或者ActReq，需要编码输出的数据</param>
        /// <param name="xmlText">转换成Xml形式输出的字符串</param>
        /// <param name="xmlType">需要转换的数据报文流类型</param>
        /// <returns>转换是否成功的标志</returns>
        protected bool BuildXmlTextFromObjectType(List<KeyData> encryptKeyDatas, ref string xmlText, XmlType xmlType)
        {
            // The root here is an Array rather than a Structure, and its Qty follows the list
            // length, e.g. three keys give "0003".
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlE_t = xmlDoc.CreateElement("Array");
            XmlAttribute xmlA_t = xmlDoc.CreateAttribute("Qty");
            // An empty list yields "0000" and an Array with no children. A null list throws here,
            // before any entry is built.
            xmlA_t.Value = encryptKeyDatas.Count.ToString("X4");
            xmlE_t.SetAttributeNode(xmlA_t);

            foreach (KeyData temp in encryptKeyDatas)
            {
                XmlElement xmlE_a = xmlDoc.CreateElement("Structure");
                XmlAttribute xmlA_a = xmlDoc.CreateAttribute("Qty");
                // Each array entry is a two-member Structure: the key type as Enum, then the key
                // value as OctetString.
                xmlA_a.Value = "0002";
                xmlE_a.SetAttributeNode(xmlA_a);

                XmlElement xmlE_temp = xmlDoc.CreateElement("Enum");
                XmlAttribute xmlA_temp = xmlDoc.CreateAttribute("Value");
                // Convert.ToByte narrows the key type to one byte before formatting, so the Enum
                // is always two hex digits, e.g. 1 becomes "01". A value outside 0–255 makes
                // Convert.ToByte throw an OverflowException instead of wrapping.
                xmlA_temp.Value = Convert.ToByte(temp.KeyType).ToString("X2");    //ToByte方法，将密钥类型转换成byte类型
                xmlE_temp.SetAttributeNode(xmlA_temp);
                xmlE_a.AppendChild(xmlE_temp);

                xmlE_temp = xmlDoc.CreateElement("OctetString");
                xmlA_temp = xmlDoc.CreateAttribute("Value");
                // KeyValue goes into the attribute exactly as given, with no formatting or length
                // check here, so the caller must supply it in the text form ParseXML expects.
                xmlA_temp.Value = temp.KeyValue;
                xmlE_temp.SetAttributeNode(xmlA_temp);
                xmlE_a.AppendChild(xmlE_temp);

                xmlE_t.AppendChild(xmlE_a);
            }
            byte initInvokeId;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                initInvokeId = 0xC1;
            else
                initInvokeId = 0x81;

            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }

            return true;
        }


        /// <summary>
        /// 将输入的object类型数据按照标准转换成相应的xmlText，用于Push.SetUp的SetRequest.Normal,ActionRequest.Normal报文流
        /// </summary>
        /// <param name="captureObject">如果是SetReq或者ActReq，需要编码输出的数据</param>
        /// <param name="outXmlText">转换成Xml形式输出的字符串</param>
        /// <param name="xmlType">需要转换的数据报文流类型</param>
        /// <returns>转换是否成功的标志</returns>
        protected bool BuildXmlTextFromObjectType(CaptureObject captureObject, ref string outXmlText, XmlType xmlType)
        {
            // Encodes one capture object as a four-member Structure: class id, logical name,
            // attribute index, data index.
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlE_t = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlA_t = xmlDoc.CreateAttribute("Qty");
            xmlA_t.Value = "0004"; //4个元素
            xmlE_t.SetAttributeNode(xmlA_t);

            XmlElement xmlE = xmlDoc.CreateElement("LongUnsigned");//Struct第一个元素LongUnsigned
            XmlAttribute xmlA = xmlDoc.CreateAttribute("Value");
            // The class id is four hex digits, e.g. 3 becomes "0003".
            xmlA.Value = captureObject.ClassId.ToString("X4");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("OctetString");//Struct第二个元素OctetString
            xmlA = xmlDoc.CreateAttribute("Value");
            // OBIS is copied verbatim, and no conversion from another notation happens here.
            xmlA.Value = captureObject.OBIS;
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("Integer");//Struct第三个元素Integer
            xmlA = xmlDoc.CreateAttribute("Value");
            // AttributeIndex is written as an Integer in two hex digits, e.g. 2 becomes "02".
            xmlA.Value = captureObject.AttributeIndex.ToString("X2");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("LongUnsigned");//Struct第四个元素LongUnsigned
            xmlA = xmlDoc.CreateAttribute("Value");
            // DataIndex uses X4, so 0 gives "0000".
            xmlA.Value = captureObject.DataIndex.ToString("X4");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            // This overload builds a SetRequest.Normal on every call, addressed by attributeID.
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = classId;
            objectInstance.OBISCode = obISCode;
            objectInstance.AttrID = attributeID;
            byte initInvokeId;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                initInvokeId = 0xC1;
            else
                initInvokeId = 0x81;
            outXmlText = ParseXML.BuildSetRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);

            return true;
        }

        /// <summary>
        /// 将输入的object类型数据按照标准转换成相应的xmlText，用于Push.SetUp的SetRequest.Normal,ActionRequest.Normal报文流
        /// </summary>
        /// <param name="data">如果是SetReq或者ActReq，需要编码输出的数据</param>
        /// <param name="xmlText">转换成Xml形式输出的字符串</param>
        /// <param name="buildType">需要转换的数据报文流类型</param>
        /// <returns>转换是否成功的标志</returns>
        protected bool BuildXmlTextFromObjectType(List<CaptureObject> data, ref string xmlText, XmlType buildType)
        {
            // Wraps the same four-member layout used for a single CaptureObject in an Array, with
            // one Structure per list item in list order.
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlE_t = xmlDoc.CreateElement("Array");
            XmlAttribute xmlA_t = xmlDoc.CreateAttribute("Qty");
            // Qty is the list length in at least four hex digits, e.g. 12 objects give "000C".
            xmlA_t.Value = data.Count.ToString("X4");
            xmlE_t.SetAttributeNode(xmlA_t);

            foreach (CaptureObject captureObject in data)
            {
                XmlElement xmlE_a = xmlDoc.CreateElement("Structure");
                XmlAttribute xmlA_a = xmlDoc.CreateAttribute("Qty");
                xmlA_a.Value = "0004";
                xmlE_a.SetAttributeNode(xmlA_a);

                XmlElement xmlE_temp = xmlDoc.CreateElement("LongUnsigned");
                XmlAttribute xmlA_temp = xmlDoc.CreateAttribute("Value");
                xmlA_temp.Value = captureObject.ClassId.ToString("X4");
                xmlE_temp.SetAttributeNode(xmlA_temp);
                xmlE_a.AppendChild(xmlE_temp);

                xmlE_temp = xmlDoc.CreateElement("OctetString");
                xmlA_temp = xmlDoc.CreateAttribute("Value");
                xmlA_temp.Value = captureObject.OBIS;
                xmlE_temp.SetAttributeNode(xmlA_temp);
                xmlE_a.AppendChild(xmlE_temp);

                xmlE_temp = xmlDoc.CreateElement("Integer");
                xmlA_temp = xmlDoc.CreateAttribute("Value");
                xmlA_temp.Value = captureObject.AttributeIndex.ToString("X2");
                xmlE_temp.SetAttributeNode(xmlA_temp);
                xmlE_a.AppendChild(xmlE_temp);

                xmlE_temp = xmlDoc.CreateElement("LongUnsigned");
                xmlA_temp = xmlDoc.CreateAttribute("Value");
                xmlA_temp.Value = captureObject.DataIndex.ToString("X4");
                xmlE_temp.SetAttributeNode(xmlA_temp);
                xmlE_a.AppendChild(xmlE_temp);

                // Each Structure joins the Array only after its four members, so a throw partway
                // through an item never leaves a half-built entry attached.
                xmlE_t.AppendChild(xmlE_a);
            }
            // Like the single-object overload, this one builds a SetRequest.Normal on every call,
            // addressed by attributeID.
            ObjectInstance objectInstance = new ObjectInstance();
            objectInstance.CLSID = classId;
            objectInstance.OBISCode = obISCode;
            objectInstance.AttrID = attributeID;
            byte initInvokeId;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                initInvokeId = 0xC1;
            else
                initInvokeId = 0x81;
            xmlText = ParseXML.BuildSetRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);

            return true;
        }

        /// <summary>
        /// 将输入的uint类型数据按照标准转换成相应的xmlText，用于CGT中的DoubleLongUnsigned类型的SetRequest.Normal,ActionRequest.Normal报文流
        /// </summary>
        /// <param name="data">如果是SetReq或者ActReq，需要编码输出的数据</param>
        /// <param name="xmlText">转换成Xml形式输出的字符串</param>
        /// <param name="buildType">需要转换的数据报文流类型</param>
        /// <returns>转换是否成功的标志</returns>
        protected bool BuildXmlTextFromObjectType(uint data, ref string xmlText, XmlType buildType)
        {
            // Encodes one uint as a bare DoubleLongUnsigned element and can produce either request
            // kind depending on buildType.
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlE = xmlDoc.CreateElement("DoubleLongUnsigned");
            XmlAttribute xmlA = xmlDoc.CreateAttribute("Value");
            // X8 always fits a uint, so the value is exactly eight digits, e.g. 86400 becomes
            // "00015180".
            xmlA.Value = data.ToString("X8");
            xmlE.SetAttributeNode(xmlA);

            byte initInvokeId;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                initInvokeId = 0xC1;
            else
                initInvokeId = 0x81;

            // A buildType other than the two listed leaves xmlText unchanged, and the method still
            // returns true.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE);
            }

            return true;
        }

        /// <summary>
        /// 将输入的List类型数据按照标准转换成相应的xmlText，用于TL的SetRequest.Normal,ActionRequest.Normal报文流
        /// </summary>
        /// <param name="list">如果是SetReq或者ActReq，需要编码输出的数据</param>
        /// <param name="outXmlText">转换成Xml形式输出的字符串</param>
        /// <param name="xmlType">需要转换的数据报文流类型</param>
        /// <returns>转换是否成功的标志</returns>
        protected bool BuildXmlTextFromObjectType(List<UsersAndActionsElement> list, ref string outXmlText, XmlType xmlType)
        {
            // Each element becomes a two-member Structure: the user id as OctetString, then a
            // nested two-member Structure with the script's logical name and selector.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlE_t = xmlDoc.CreateElement("Array");
            XmlAttribute xmlA_t = xmlDoc.CreateAttribute("Qty");
            // X4 is a minimum width, not a cap: 300 entries give "012C", and a count above 0xFFFF
            // would print more than four digits, e.g. 70000 gives "11170".
            xmlA_t.Value = list.Count.ToString("X4");
            xmlE_t.SetAttributeNode(xmlA_t);

            foreach (UsersAndActionsElement usersAndActions in list)
            {
                XmlElement xmlE_a = xmlDoc.CreateElement("Structure");
                XmlAttribute xmlA_a = xmlDoc.CreateAttribute("Qty");
                xmlA_a.Value = "0002"; //2个元素
                xmlE_a.SetAttributeNode(xmlA_a);

                XmlElement xmlE_temp20 = xmlDoc.CreateElement("OctetString");
                XmlAttribute xmlA_temp20 = xmlDoc.CreateAttribute("Value");
                // UserId is copied into the OctetString unchanged.
                xmlA_temp20.Value = usersAndActions.UserId;
                xmlE_temp20.SetAttributeNode(xmlA_temp20);
                xmlE_a.AppendChild(xmlE_temp20);

                // The nested Structure holds the script reference and is filled before it becomes
                // the entry's second member.
                XmlElement xmlE_temp21 = xmlDoc.CreateElement("Structure");
                XmlAttribute xmlA_temp21 = xmlDoc.CreateAttribute("Qty");
                xmlA_temp21.Value = "0002"; //2个元素
                xmlE_temp21.SetAttributeNode(xmlA_temp21);

                XmlElement xmlE_temp212 = xmlDoc.CreateElement("OctetString");
                XmlAttribute xmlA_temp212 = xmlDoc.CreateAttribute("Value");
                // Script.LogicalName is copied as-is into the first member of the nested
                // Structure.
                xmlA_temp212.Value = usersAndActions.Script.LogicalName;
                xmlE_temp212.SetAttributeNode(xmlA_temp212);
                xmlE_temp21.AppendChild(xmlE_temp212);

                XmlElement xmlE_temp213 = xmlDoc.CreateElement("LongUnsigned");
                XmlAttribute xmlA_temp213 = xmlDoc.CreateAttribute("Value");
                // Selector uses four hex digits, e.g. 1 becomes "0001".
                xmlA_temp213.Value = usersAndActions.Script.Selector.ToString("X4");
                xmlE_temp213.SetAttributeNode(xmlA_temp213);
                xmlE_temp21.AppendChild(xmlE_temp213);
                // The script Structure becomes the entry's second member, and the finished entry
                // is then appended to the Array in list order.
                xmlE_a.AppendChild(xmlE_temp21);
                xmlE_t.AppendChild(xmlE_a);
            }

            byte initInvokeId;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                initInvokeId = 0xC1;
            else
                initInvokeId = 0x81;

            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }

            return true;
        }

        /// <summary>
        /// 将输入的List类型数据按照标准转换成相应的xmlText，用于TL的SetRequest.Normal,ActionRequest.Normal报文流
        /// </summary>
        /// <param name="list">如果是SetReq或者ActReq，需要编码输出的数据</param>
        /// <param name="outXmlText">转换成Xml形式输出的字符串</param>
        /// <param name="xmlType">需要转换的数据报文流类型</param>
        /// <returns>转换是否成功的标志</returns>
        protected bool BuildXmlTextFromObjectType(List<AllowedCallersElement> list, ref string outXmlText, XmlType xmlType)
        {
            // Encodes the list as an Array of two-member Structures: the caller id as OctetString,
            // then the call type as Enum.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlE_t = xmlDoc.CreateElement("Array");
            XmlAttribute xmlA_t = xmlDoc.CreateAttribute("Qty");
            // Qty is the list length, so an empty list gives "0000" and an Array with no entries.
            xmlA_t.Value = list.Count.ToString("X4");
            xmlE_t.SetAttributeNode(xmlA_t);

            foreach (AllowedCallersElement temp in list)
            {
                XmlElement xmlE_a = xmlDoc.CreateElement("Structure");
                XmlAttribute xmlA_a = xmlDoc.CreateAttribute("Qty");
                xmlA_a.Value = "0002"; //2个元素
                xmlE_a.SetAttributeNode(xmlA_a);

                XmlElement xmlE_temp20 = xmlDoc.CreateElement("OctetString");
                XmlAttribute xmlA_temp20 = xmlDoc.CreateAttribute("Value");
                // CallerId is copied unchanged into the OctetString.
                xmlA_temp20.Value = temp.CallerId;
                xmlE_temp20.SetAttributeNode(xmlA_temp20);
                xmlE_a.AppendChild(xmlE_temp20);

                XmlElement xmlE_temp21 = xmlDoc.CreateElement("Enum");
                XmlAttribute xmlA_temp21 = xmlDoc.CreateAttribute("Value");
                // CallType is written as two hex digits, e.g. 0 becomes "00".
                xmlA_temp21.Value = temp.CallType.ToString("X2");
                xmlE_temp21.SetAttributeNode(xmlA_temp21);
                xmlE_a.AppendChild(xmlE_temp21);
                xmlE_t.AppendChild(xmlE_a);
            }

            byte initInvokeId;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                initInvokeId = 0xC1;
            else
                initInvokeId = 0x81;

            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.AttrID = attributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.MethodID = methodid;
                outXmlText = ParseXML.BuildActionRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }
            return true;
        }

        /// <summary>
        /// 将输入的list类型数据按照标准转换成相应的xmlText，用于Calendar的SetRequest.Normal,ActionRequest.Normal报文流
        /// </summary>
        /// <param name="data">如果是SetReq或者ActReq，需要编码输出的数据</param>
        /// <param name="xmlText">转换成Xml形式输出的字符串</param>
        /// <param name="buildType">需要转换的数据报文流类型</param>
        /// <param name="SpecialDayFieldDataType">日期类型</param>
        /// <returns>转换是否成功的标志</returns>
        protected bool BuildXmlTextFromObjectType(List<SpecialDay> data, ref string xmlText, XmlType buildType, int SpecialDayFieldDataType = 9)
        {
            // Each SpecialDay becomes a three-member Structure (index, date, day id) inside an
            // Array whose Qty is the list length.
            XmlDocument xmlDoc = new XmlDocument();

            XmlElement xmlE_t = xmlDoc.CreateElement("Array");
            XmlAttribute xmlA_t = xmlDoc.CreateAttribute("Qty");
            xmlA_t.Value = data.Count.ToString("X4");
            xmlE_t.SetAttributeNode(xmlA_t);

            foreach (SpecialDay specialDay in data)
            {
                XmlElement xmlE_a = xmlDoc.CreateElement("Structure");
                XmlAttribute xmlA_a = xmlDoc.CreateAttribute("Qty");
                xmlA_a.Value = "0003";
                xmlE_a.SetAttributeNode(xmlA_a);

                XmlElement xmlE = xmlDoc.CreateElement("LongUnsigned");
                XmlAttribute xmlA = xmlDoc.CreateAttribute("Value");
                // Index uses four hex digits, e.g. 10 becomes "000A".
                xmlA.Value = specialDay.Index.ToString("X4");
                xmlE.SetAttributeNode(xmlA);
                xmlE_a.AppendChild(xmlE);

                // Only 26 selects the Date tag; 9, the default, and any other value give
                // OctetString.
                string tagName = "OctetString";
                switch (SpecialDayFieldDataType)
                {
                    case 9:
                        tagName = "OctetString";
                        break;
                    case 26:
                        tagName = "Date";
                        break;
                    default:
                        tagName = "OctetString";
                        break;
                }

                xmlE = xmlDoc.CreateElement(tagName);
                xmlA = xmlDoc.CreateAttribute("Value");
                // SpecialDay2Hex supplies the date text. SpecialDayFieldDataType changes only the
                // element tag around it, never this value.
                xmlA.Value = SpecialDay2Hex(specialDay);
                xmlE.SetAttributeNode(xmlA);
                xmlE_a.AppendChild(xmlE);

                xmlE = xmlDoc.CreateElement("Unsigned");
                xmlA = xmlDoc.CreateAttribute("Value");
                // DayId is one hex byte, e.g. 2 becomes "02".
                xmlA.Value = specialDay.DayId.ToString("X2");
                xmlE.SetAttributeNode(xmlA);
                xmlE_a.AppendChild(xmlE);
                // Entries are appended in list order, so the Array keeps the sequence of data.
                xmlE_t.AppendChild(xmlE_a);
            }

            byte initInvokeId;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                initInvokeId = 0xC1;
            else
                initInvokeId = 0x81;

            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }

            return true;
        }

        /// <summary>
        /// 将输入的TransferBlock类型数据按照标准转换成相应的xmlText，用于Push.SetUp的SetRequest.Normal,ActionRequest.Normal报文流
        /// </summary>
        /// <param name="xmlText">输出的Xml数据流</param>
        /// <param name="data">Image数据块(包含序号)</param>
        /// <param name="buildType">需要转换的数据报文流类型</param>
        /// <param name="isLastBlock">是否为最后一个数据块</param>
        /// <returns>转换是否成功的标志</returns>
        protected bool BuildXmlTextFromObjectType(TransferBlock data, ref string xmlText, XmlType buildType, bool isLastBlock = false)
        {
            // Encodes one image block as a two-member Structure: the block number, then the block
            // data.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlE_t = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlA_t = xmlDoc.CreateAttribute("Qty");
            xmlA_t.Value = "0002";
            xmlE_t.SetAttributeNode(xmlA_t);

            XmlElement xmlE = xmlDoc.CreateElement("DoubleLongUnsigned");
            XmlAttribute xmlA = xmlDoc.CreateAttribute("Value");
            // BlockNumber is eight hex digits, e.g. block 5 becomes "00000005".
            xmlA.Value = data.BlockNumber.ToString("X8");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("OctetString");
            xmlA = xmlDoc.CreateAttribute("Value");
            // BlockBuffer is placed in the OctetString as given, with no length or format check
            // here.
            xmlA.Value = data.BlockBuffer;
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            byte initInvokeId;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                initInvokeId = 0xC1;
            else
                initInvokeId = 0x81;

            // A SetRequestNormal is addressed by attributeID and an ActionRequestNormal by
            // methodid.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = OBISCode;
                objectInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }

            return true;
        }

        /// <summary>
        /// 将输入的TransferInitiateInfo类型数据按照标准转换成相应的xmlText，用于Push.SetUp的SetRequest.Normal,ActionRequest.Normal报文流
        /// </summary>
        /// <param name="xmlText">输出的Xml数据流</param>
        /// <param name="data">Image传输初始化信息</param>
        /// <param name="buildType">需要转换的数据报文流类型</param>
        /// <returns>转换是否成功的标志</returns>
        protected bool BuildXmlTextFromObjectType(TransferInitiateInfo data, ref string xmlText, XmlType buildType)
        {
            // A two-member Structure carries the image identifier as OctetString, then the image
            // size as DoubleLongUnsigned.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlE_t = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlA_t = xmlDoc.CreateAttribute("Qty");
            xmlA_t.Value = "0002";
            xmlE_t.SetAttributeNode(xmlA_t);

            XmlElement xmlE = xmlDoc.CreateElement("OctetString");
            XmlAttribute xmlA = xmlDoc.CreateAttribute("Value");
            // ImageIdentifier is copied unchanged.
            xmlA.Value = data.ImageIdentifier;
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("DoubleLongUnsigned");
            xmlA = xmlDoc.CreateAttribute("Value");
            // ImageSize is eight hex digits, e.g. 1048576 becomes "00100000".
            xmlA.Value = data.ImageSize.ToString("X8");
            xmlE.SetAttributeNode(xmlA);
            xmlE_t.AppendChild(xmlE);

            byte initInvokeId;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                initInvokeId = 0xC1;
            else
                initInvokeId = 0x81;

            // As in the other Structure overloads, buildType decides between the attribute and
            // method addressing, and any other value leaves xmlText unchanged.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_t);
            }

            return true;
        }

        /// <summary>
        /// 将输入的SpecialDay对象数据按照标准转换成相应的xmlText，用于Calendar的SetRequest.Normal,ActionRequest.Normal报文流
        /// </summary>
        /// <param name="data">如果是SetReq或者ActReq，需要编码输出的数据</param>
        /// <param name="buildType">需要转换的数据报文流类型</param>
        /// <param name="SpecialDayFieldDataType">日期类型</param>
        /// <param name="xmlText">转换成Xml形式输出的字符串</param>
        /// <returns>转换是否成功的标志</returns>
        protected bool BuildXmlTextFromObjectType(SpecialDay data, ref string xmlText, XmlType buildType, int SpecialDayFieldDataType = 9)
        {
            // Encodes one SpecialDay in the same three-member layout as an entry of the list
            // overload, but this Structure is itself the root, with no Array around it.
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement xmlE_a = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlA_a = xmlDoc.CreateAttribute("Qty");
            xmlA_a.Value = "0003";
            xmlE_a.SetAttributeNode(xmlA_a);

            XmlElement xmlE = xmlDoc.CreateElement("LongUnsigned");
            XmlAttribute xmlA = xmlDoc.CreateAttribute("Value");
            // Index is four hex digits, matching the list overload so a single entry and a list
            // entry encode alike.
            xmlA.Value = data.Index.ToString("X4");
            xmlE.SetAttributeNode(xmlA);
            xmlE_a.AppendChild(xmlE);

            string tagName = "OctetString";
            // Uses the same tag rule as the list overload: only 26 gives Date, and everything else
            // gives OctetString.
            switch (SpecialDayFieldDataType)
            {
                case 9:
                    tagName = "OctetString";
                    break;
                case 26:
                    tagName = "Date";
                    break;
                default:
                    tagName = "OctetString";
                    break;
            }
            xmlE = xmlDoc.CreateElement(tagName);
            xmlA = xmlDoc.CreateAttribute("Value");
            xmlA.Value = SpecialDay2Hex(data);
            xmlE.SetAttributeNode(xmlA);
            xmlE_a.AppendChild(xmlE);

            xmlE = xmlDoc.CreateElement("Unsigned");
            xmlA = xmlDoc.CreateAttribute("Value");
            // DayId is the third member in two hex digits, e.g. 7 becomes "07".
            xmlA.Value = data.DayId.ToString("X2");
            xmlE.SetAttributeNode(xmlA);
            xmlE_a.AppendChild(xmlE);

            byte initInvokeId;
            if (clDLMS.CommunicationParam.AARQParam.ConfirmService)
                initInvokeId = 0xC1;
            else
                initInvokeId = 0x81;

            // The root passed to ParseXML is the Structure xmlE_a, since there is no outer
            // container here.
            if (buildType == XmlType.SetRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.AttrID = attributeID;
                xmlText = ParseXML.BuildSetRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_a);
            }
            else if (buildType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();
                objectInstance.CLSID = classId;
                objectInstance.OBISCode = obISCode;
                objectInstance.MethodID = methodid;
                xmlText = ParseXML.BuildActionRequestNormal(initInvokeId, objectInstance, xmlDoc, xmlE_a);
            }

            return true;
        }

        #endregion
    }
}
