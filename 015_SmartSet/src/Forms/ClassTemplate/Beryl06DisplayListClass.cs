/*
 * Reads and writes a meter display list over DLMS, converting between
 * CaptureObjDetailOfDefineCombox items and an XML tree. Read fetches the node for the object's
 * OBIS code and turns each child structure into an item holding decimal strings. Set builds the
 * same shape back from DefineDisplayList, re-encoding those strings as hex, and sends it. Both
 * methods share DefineDisplayList from CamelDisplayListClass: Read replaces its contents and Set
 * sends whatever it holds.
 */
using System;
using System.Collections.Generic;
using BLL;
using SmartSet.Forms.Camel;
using System.Xml;
using SmartSet.Common; 
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.ClassTemplate
{
    public class Beryl06DisplayListClass : CamelDisplayListClass
    {
        public Beryl06DisplayListClass(): base() { }
        public Beryl06DisplayListClass(MeterClass meter, string obis) : base(meter, obis) { }

        #region NooRead接口函数
        public override bool Read(DLMSOperator dlmsOper)
        {
            bool OpOk = true;
            // Clearing first keeps a read from appending to items left by an earlier read, so if
            // the meter returns no entries the list ends empty, or stays null.
            if (DefineDisplayList != null && DefineDisplayList.Count > 0)
            {
                DefineDisplayList.Clear();
            }
            try
            {
                // The OBIS code is converted to hex for this call, and only the first returned
                // node is used.
                XmlNode pDataNode = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, Common.Common.OBISCode2Hex(oBis),
                    1, 2)[0];
                if (pDataNode.ChildNodes != null && pDataNode.ChildNodes.Count > 0)
                {
                    foreach (XmlNode childNode in pDataNode.ChildNodes)//读取列表中的多个选项
                    {
                        CaptureObjDetailOfDefineCombox defineDisplayObj = new CaptureObjDetailOfDefineCombox();
                        // Each child is expected to be a description octet string followed by a
                        // four-member structure, reached by position through FirstChild and
                        // NextSibling. A missing member throws, and the exception is rethrown
                        // below.
                        defineDisplayObj.Description = Global.OctetStringToString(childNode.FirstChild.Attributes["Value"].Value.ToString());
                        // Hex values become decimal strings, for example a class id of "0007"
                        // becomes "7" and an attribute "02" becomes "2"; the OBIS text is kept as
                        // it is.
                        defineDisplayObj.ClassId  = Convert.ToUInt32(childNode.FirstChild.NextSibling.FirstChild.Attributes["Value"].Value,16).ToString();
                        defineDisplayObj.Obis = childNode.FirstChild.NextSibling.FirstChild.NextSibling.Attributes["Value"].Value.ToString();
                        defineDisplayObj.AttributeId = Convert.ToUInt16(childNode.FirstChild.NextSibling.FirstChild.NextSibling.NextSibling.Attributes["Value"].Value, 16).ToString();
                        defineDisplayObj.DataIndex = Convert.ToUInt16(childNode.FirstChild.NextSibling.FirstChild.NextSibling.NextSibling.NextSibling.Attributes["Value"].Value, 16).ToString();
                        if (DefineDisplayList == null)
                        {
                            DefineDisplayList = new List<CaptureObjDetailOfDefineCombox>();
                        }
                        DefineDisplayList.Add(defineDisplayObj);
                    }
                }
            }
            catch (Exception ex)
            {
                // Because the exception is rethrown, Read only ever returns true, and failures
                // reach the caller as exceptions.
                OpOk = false;
                throw ex;
            }
            return OpOk;
        }
        #endregion

        #region NooWrite接口函数
        public override bool Set(DLMSOperator dlmsOper)
        {
            bool OpOk = false;

            try
            {
                XmlDocument newOBisNode = new XmlDocument();
                XmlElement pDataElement = newOBisNode.CreateElement("Array");
                // Qty is the entry count as four hex digits, so 12 entries give "000C"; a null
                // list sends an empty array with "0000".
                pDataElement.SetAttribute("Qty", (DefineDisplayList == null) ? "0000" : DefineDisplayList.Count.ToString("X4"));
                if (DefineDisplayList != null && DefineDisplayList.Count > 0)//遍历类型并构建请求包
                {
                    foreach (var descitemObj in DefineDisplayList)
                    {
                        XmlElement pDataItem = newOBisNode.CreateElement("Structure");
                        pDataItem.SetAttribute("Qty", "0002");

                        XmlElement OctetstringStrEle = newOBisNode.CreateElement("OctetString");
                        OctetstringStrEle.SetAttribute("Value", Global.StringToOctetString(descitemObj.Description));
                        pDataItem.AppendChild(OctetstringStrEle);

                        XmlElement struEle = newOBisNode.CreateElement("Structure");
                        struEle.SetAttribute("Qty", "0004");

                        XmlElement longtypeClassId = newOBisNode.CreateElement("LongUnsigned");
                        // This reverses Read's conversion, so class id "7" is written as "0007".
                        longtypeClassId.SetAttribute("Value", Convert.ToUInt16(descitemObj.ClassId).ToString("X4"));
                        struEle.AppendChild(longtypeClassId);

                        XmlElement octetstrStrTypeEle = newOBisNode.CreateElement("OctetString");
                        octetstrStrTypeEle.SetAttribute("Value", descitemObj.Obis);
                        struEle.AppendChild(octetstrStrTypeEle);

                        XmlElement longonetypeStrEle = newOBisNode.CreateElement("Integer");
                        // The attribute id is written as one byte, so "2" becomes "02". Values
                        // above 255 throw OverflowException, which is rethrown.
                        longonetypeStrEle.SetAttribute("Value", Convert.ToByte(descitemObj.AttributeId).ToString("X2"));
                        struEle.AppendChild(longonetypeStrEle);

                        XmlElement longtypeAttrEle = newOBisNode.CreateElement("LongUnsigned");
                        longtypeAttrEle.SetAttribute("Value", Convert.ToUInt16(descitemObj.DataIndex).ToString("X4"));
                        struEle.AppendChild(longtypeAttrEle);

                        pDataItem.AppendChild(struEle);                    
                        pDataElement.AppendChild(pDataItem);
                    }
                }         

                // Unlike Read, this passes oBis without hex conversion. Set returns true only when
                // the send-and-receive call reports success; otherwise it returns false.
                if (Global.Set_DirectlySendAndRecvXml(newOBisNode, dlmsOper, oBis,
                    1, 2, pDataElement))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return OpOk;
        }
        #endregion
    }
}
