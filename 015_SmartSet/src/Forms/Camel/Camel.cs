/*
 * Two classes read and write a display list of capture entries stored at the OBIS in oBis,
 * addressed through the DLMSOperator together with the values 1 and 2. CamelDisplayListClass2
 * reads the XML returned by Global.Read_GetXmlNodeList_BySendXML into CheckDisplayList and writes
 * that list back as an XML Array. CamelDisplayListClass reads typed CaptureObject values through
 * ReadValueNormal into DefineDisplayList and writes DefineDisplayList back the same way. Both fill
 * each entry's Description by matching it against DefineDisplayList. That list must be set before
 * CamelDisplayListClass2.Read runs, or the lookup throws.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Xml;
using System.Xml.Serialization;
using Excel = Microsoft.Office.Interop.Excel;

using Melsazo.DLMS;

using BLL;

using SmartSet.Common;

using SmartSet.Forms.Opal;

namespace SmartSet.Forms.Camel
{
    /// <summary>
    /// Variant whose entries carry a fourth display_date_time field; it reads and writes
    /// CheckDisplayList and uses DefineDisplayList only to look up descriptions.
    /// </summary>
    public class CamelDisplayListClass2 : BaseClass
    {
        #region 声明 私有变量、常量
        private MeterClass meterClass;
        #endregion

        #region 公共变量、常量
        /// <summary>
        /// XmlIgnore keeps this dictionary out of XML serialization, while CheckDisplayList, being
        /// a public field without the attribute, is serialized.
        /// </summary>
        [XmlIgnore]
        public List<CaptureObjDetailOfDefineComboxTime> DefineDisplayList = null;	        //预定义字典表
        /// <summary>
        /// Null until Read replaces it; Set writes whatever this holds, including edits made after
        /// Read.
        /// </summary>
        public List<CaptureObjDetailOfDefineComboxTime> CheckDisplayList = null;			//当前需要读取或下装的数据表
        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public CamelDisplayListClass2()
        {
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="meter"></param>
        /// <param name="obis"></param>
        public CamelDisplayListClass2(MeterClass meter, string obis)
        {
            meterClass = meter;
            // oBis comes from BaseClass and is the address used by both Read and Set.
            this.oBis = obis;
        }
        #endregion


        #region 公共方法

        #region 读
        /// <summary>
        /// 读取配置
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool Read(DLMSOperator dlmsOper)
        {
            // Read never returns false: every failure leaves through the rethrown exception.
            bool success = true;
            try
            {
                // Indexing [0] assumes at least one node comes back; an empty result throws, and
                // the catch rethrows it.
                XmlNode node = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, 1, 2)[0];
                // The list is replaced even when the reply has no children, so a later Set would
                // write an empty Array.
                CheckDisplayList = new List<CaptureObjDetailOfDefineComboxTime>();
                if (node.ChildNodes != null && node.ChildNodes.Count > 0)
                {
                    foreach (XmlNode captureObj in node.ChildNodes)
                    {
                        // Qty is parsed as hex ("0004" gives 4); only four-element structures
                        // become entries, and any other child is skipped silently.
                        if ((Convert.ToUInt32(captureObj.Attributes["Qty"].Value, 16) == 4))
                        {
                            CaptureObjDetailOfDefineComboxTime newItem = new CaptureObjDetailOfDefineComboxTime();
                            // Children are read by position: class id, then OBIS, then attribute
                            // id, then the display value. Hex becomes decimal text, e.g. a class
                            // id of "0003" is stored as "3".
                            XmlNode itemNode = captureObj.FirstChild;
                            newItem.ClassId = Convert.ToUInt16(itemNode.Attributes["Value"].Value, 16).ToString();
                            itemNode = itemNode.NextSibling;
                            newItem.Obis = itemNode.Attributes["Value"].Value;
                            newItem.ObisCode = SmartSet.Common.Common.Hex2OBISCode(newItem.Obis);
                            itemNode = itemNode.NextSibling;
                            newItem.AttributeId = Convert.ToByte(itemNode.Attributes["Value"].Value, 16).ToString() ;
                            // A missing fourth node, or a value that is not a hex byte, leaves
                            // display_date_time at its default "0".
                            try
                            {
                                newItem.display_date_time = "0";
                                itemNode = itemNode.NextSibling;
                                newItem.display_date_time = Convert.ToByte(itemNode.Attributes["Value"].Value, 16).ToString();
                            }
                            catch
                            {
                                newItem.display_date_time = "0";
                            }

                            // Throws if DefineDisplayList is null; the exception propagates out of
                            // Read.
                            GetDescription(newItem);
                            CheckDisplayList.Add(newItem);
                        }
                    }
                }
            }
            catch (Exception ee)
            {
                success = false;
                throw ee;
            }
            return success;
        }

        /// <summary>
        /// 根据ClassId，Obis，AttributeId获得对应的显示数据名称
        /// </summary>
        /// <param name="item"></param>
        public void GetDescription(CaptureObjDetailOfDefineComboxTime item)
        {
            // Linear search on exact string equality of ClassId, AttributeId and Obis; the first
            // match wins, so Obis must use the same hex text as the dictionary.
            foreach (CaptureObjDetailOfDefineComboxTime _item in this.DefineDisplayList)
            {
                if (item.ClassId == _item.ClassId && item.AttributeId == _item.AttributeId && item.Obis == _item.Obis)
                {
                    item.Description = _item.Description;
                    break;
                }
            }
            // With no match, any Description already on the item is kept; only null or empty
            // becomes "".
            if (string.IsNullOrEmpty(item.Description))
            {
                item.Description = "";
            }
        }
        #endregion
        #region 写
        /// <summary>
        /// 写配置
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public bool Set(DLMSOperator dlmsOper)
        {
            // Returns true only when the send reports success, false otherwise; exceptions are
            // rethrown.
            bool success = false;
            try
            {
                #region 创建XML数据
                XmlDocument doc = new XmlDocument();
                XmlElement captureObjs = doc.CreateElement("Array");
                // The count is written as four hex digits, e.g. 12 entries give "000C"; a null
                // list gives "0000" and an empty Array.
                captureObjs.SetAttribute("Qty", (this.CheckDisplayList == null) ? "0000" :
                this.CheckDisplayList.Count.ToString("X4"));

                if (this.CheckDisplayList != null && this.CheckDisplayList.Count > 0)
                {
                    foreach (CaptureObjDetailOfDefineComboxTime item in this.CheckDisplayList)
                    {
                        XmlElement structure = doc.CreateElement("Structure");
                        // Each entry is written as a four-element structure in the same order Read
                        // expects.
                        structure.SetAttribute("Qty", "0004");
                        XmlElement Longunsigned = doc.CreateElement("LongUnsigned");
                        // Decimal text back to hex, e.g. "3" becomes "0003"; non-numeric text or a
                        // value above 65535 throws.
                        Longunsigned.SetAttribute("Value", Convert.ToUInt16(item.ClassId).ToString("X4"));
                        structure.AppendChild(Longunsigned);

                        XmlElement OctetString = doc.CreateElement("OctetString");
                        // The OBIS is sent as the raw hex text kept by Read, not the converted
                        // ObisCode.
                        OctetString.SetAttribute("Value", item.Obis);
                        structure.AppendChild(OctetString);

                        XmlElement Unsigned = doc.CreateElement("Unsigned");
                        // Must be 0 to 255; "2" becomes "02".
                        Unsigned.SetAttribute("Value", Convert.ToByte(item.AttributeId).ToString("X2"));
                        structure.AppendChild(Unsigned);

                        string display_date_time = "";
                        // An empty display value is sent as an OctetString with an empty value.
                        if (string.IsNullOrEmpty(item.display_date_time))
                        {
                            display_date_time = "";
                        }
                        else
                        {
                            // The byte is padded to twelve hex digits, e.g. "5" becomes
                            // "000000000005"; values above 255 throw.
                            display_date_time = Convert.ToByte(item.display_date_time).ToString("X12");
                        }

                        XmlElement OctetString1 = doc.CreateElement("OctetString");
                        OctetString1.SetAttribute("Value", display_date_time);
                        structure.AppendChild(OctetString1);

                        captureObjs.AppendChild(structure);
                    } 
                }
                #endregion

                // Sends the document with captureObjs as the value; the send result alone decides
                // the return value.
                if (Global.Set_DirectlySendAndRecvXml(doc, dlmsOper, oBis, 1, 2, captureObjs))
                {
                    return true;
                }
            }
            catch (Exception ee)
            {
                throw ee;
            }

            return success;
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Variant whose entries carry a DataIndex; both Read and Set use DefineDisplayList, which
    /// therefore serves as dictionary and working list at once.
    /// </summary>
    public class CamelDisplayListClass : BaseClass
    {
        #region 声明 私有变量、常量
        private MeterClass meterClass;
        #endregion

        #region 公共变量、常量
        /// <summary>
        /// Because Read and Set use this list here, the data they handle is not part of XML
        /// serialization.
        /// </summary>
        [XmlIgnore]
        public List<CaptureObjDetailOfDefineCombox> DefineDisplayList = null;	        //预定义字典表
        public List<CaptureObjDetailOfDefineCombox> CheckDisplayList = null;			//当前需要读取或下装的数据表
        #endregion

        #region 构造方法
        /// <summary>
        /// 构造方法
        /// </summary>
        public CamelDisplayListClass()
        {
        }
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="meter"></param>
        /// <param name="obis"></param>
        public CamelDisplayListClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            this.oBis = obis;
        }
        #endregion


        #region 公共方法

        #region 读
        /// <summary>
        /// 读取配置
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public virtual bool Read(DLMSOperator dlmsOper)
        {
            // Returns false only when the device read fails or yields no value; exceptions are
            // rethrown.
            bool success = true;
            try
            {
                // The instance is built from the values 1 and 2 around oBis, matching the pair
                // used by Set.
                DlmsObjectInstantce inst = new DlmsObjectInstantce((ushort)1, this.oBis, 2);

                // A nonzero result or a null value clears DefineDisplayList to null and returns
                // false.
                if (dlmsOper.GetDLMSService.ReadValueNormal(inst) == 0 && inst.Value != null)
                {
                    success = true;
                    // The cast goes through object and assumes Value holds a List<CaptureObject>;
                    // anything else throws InvalidCastException, which is rethrown.
                    List<CaptureObject> con = (List<CaptureObject>)(object)inst.Value;	//转换

                    // Entries are gathered in a new list that replaces DefineDisplayList after the
                    // loop, so GetDescription looks each entry up in the loaded dictionary.
                    List<CaptureObjDetailOfDefineCombox> readList = new List<CaptureObjDetailOfDefineCombox>();
                    // With no dictionary loaded, lookups run against readList itself. It holds
                    // only entries from this read, whose descriptions are all "", so every
                    // description ends up "".
                    if (this.DefineDisplayList == null)
                    {
                        this.DefineDisplayList = readList;
                    }
                    foreach (CaptureObject cap in con)
                    {
                        CaptureObjDetailOfDefineCombox item = new CaptureObjDetailOfDefineCombox();
                        item.ClassId = (cap.ClassId).ToString();
                        item.Obis = (cap.OBIS).ToString();
                        item.ObisCode = SmartSet.Common.Common.Hex2OBISCode(item.Obis);
                        item.AttributeId = (cap.AttributeIndex).ToString();
                        // DataIndex is kept as decimal text and Set writes it back as four hex
                        // digits.
                        item.DataIndex = (cap.DataIndex).ToString();

                        // Looks the entry up in the previous dictionary, so descriptions carry
                        // over to matching entries before that dictionary is replaced.
                        GetDescription(item);

                        readList.Add(item);
                    }
                    // Replaces the dictionary only after the loop, so no entry is looked up
                    // against the list being built.
                    this.DefineDisplayList = readList;
                }
                else
                {
                    this.DefineDisplayList = null;
                    success = false;
                }
            }
            catch (Exception ee)
            {
                success = false;
                throw ee;
            }
            return success;
        }

        /// <summary>
        /// 根据ClassId，Obis，AttributeId获得对应的显示数据名称
        /// </summary>
        /// <param name="item"></param>
        public void GetDescription(CaptureObjDetailOfDefineCombox item)
        {
            // Same matching as the other class; a null DefineDisplayList throws here.
            foreach (CaptureObjDetailOfDefineCombox _item in this.DefineDisplayList)
            {
                if (item.ClassId == _item.ClassId && item.AttributeId == _item.AttributeId && item.Obis == _item.Obis)
                {
                    item.Description = _item.Description;
                    break;
                }
            }
            if (string.IsNullOrEmpty(item.Description))
            {
                item.Description = "";
            }
        }
        #endregion
        #region 写
        /// <summary>
        /// 写配置
        /// </summary>
        /// <param name="dlmsOper"></param>
        /// <returns></returns>
        public virtual bool Set(DLMSOperator dlmsOper)
        {
            bool success = false;
            try
            {
                #region 创建XML数据
                XmlDocument doc = new XmlDocument();
                XmlElement captureObjs = doc.CreateElement("Array");
                // Counts DefineDisplayList, the list Read filled, as four hex digits; null gives
                // "0000".
                captureObjs.SetAttribute("Qty", (this.DefineDisplayList == null) ? "0000" :
                this.DefineDisplayList.Count.ToString("X4"));

                if (this.DefineDisplayList != null && this.DefineDisplayList.Count > 0)
                {
                    foreach (CaptureObjDetailOfDefineCombox item in this.DefineDisplayList)
                    {
                        XmlElement structure = doc.CreateElement("Structure");
                        structure.SetAttribute("Qty", "0004");
                        XmlElement Longunsigned = doc.CreateElement("LongUnsigned");
                        Longunsigned.SetAttribute("Value", Convert.ToUInt16(item.ClassId).ToString("X4"));
                        structure.AppendChild(Longunsigned);

                        XmlElement OctetString = doc.CreateElement("OctetString");
                        OctetString.SetAttribute("Value", item.Obis);
                        structure.AppendChild(OctetString);

                        XmlElement Unsigned = doc.CreateElement("Unsigned");
                        Unsigned.SetAttribute("Value", Convert.ToByte(item.AttributeId).ToString("X2"));
                        structure.AppendChild(Unsigned);

                        XmlElement LongUnsigned1 = doc.CreateElement("LongUnsigned");
                        // DataIndex 0 to 65535 becomes four hex digits, e.g. "1" becomes "0001";
                        // larger or non-numeric text throws.
                        LongUnsigned1.SetAttribute("Value", Convert.ToUInt16(item.DataIndex).ToString("X4"));
                        structure.AppendChild(LongUnsigned1);

                        captureObjs.AppendChild(structure);
                    }
                }
                #endregion

                // Same send as CamelDisplayListClass2; returns true only when it reports success.
                if (Global.Set_DirectlySendAndRecvXml(doc, dlmsOper, oBis, 1, 2, captureObjs))
                {
                    return true;
                }
            }
            catch (Exception ee)
            {
                throw ee;
            }

            return success;
        }
        #endregion

        #endregion
    }
}
