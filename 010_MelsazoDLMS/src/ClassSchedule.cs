/*
 * Manages a schedule table on a DLMS meter. It reads the table's entries and writes the whole
 * table. It also calls the methods that enable or disable index ranges, insert an entry and delete
 * a range. GetRequest reads attribute 1 or 2 into LogicalName or Entries. SetRequest and Insert
 * build their XML payloads locally through two BuildXmlTextFromObjectType overloads, which write
 * each entry as a ten-field structure, then send through the protocol manager and parse the reply.
 * The range methods pass hex-formatted 16-bit indices to base-class structure helpers. MethodID is
 * object state: each method call sets it first, and it stays set afterwards.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Melsazo.DLMS;
using System.Xml;
using System.Windows.Forms;

namespace Melsazo.DLMS
{
    public class ClassSchedule : ClassBase
    {
        /// <summary>
        /// Holds the table read by GetRequest or to be written by SetRequest. It is null until one
        /// of them, or the Entries setter, assigns it, and SetRequest needs it non-null.
        /// </summary>
        private List<ScheduleTableEntry> entries;

        public List<ScheduleTableEntry> Entries
        {
            get
            {
                return entries;
            }
            set
            {
                entries = value;
            }
        }

        public ClassSchedule(ClassDLMS DLMS)
            : base(DLMS)//constructor pass the communication components (in_xml,out_xml)
        {
            classId = 10;
        }
    
        /// <summary>
        /// classId is not assigned in this constructor.
        /// </summary>
        public ClassSchedule()
        {
            
        }
        /// <summary>
        /// GetRequestNormal服务
        /// </summary>
        public override bool GetRequest()
        {
            List<Melsazo.DLMS.ObjectInstance> pList = new List<Melsazo.DLMS.ObjectInstance>();
            Melsazo.DLMS.ObjectInstance obj = new Melsazo.DLMS.ObjectInstance();
            obj.CLSID = this.classId;
            obj.OBISCode = this.OBISCode;
            obj.AttrID = this.AttributeID;
            pList.Add(obj);

            //2013-11-22 确认服务
            byte ServiceType;
            // Confirmed (193) or normal (129) get, chosen from the association's ConfirmService
            // flag.
            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                ServiceType = 193;
            }
            else
            {
                ServiceType = 129;
            }

            string strInXml =ParseXML.BuildGetRequestNormal(ServiceType, obj);
            string strOutXml = "";
            bool ret =this.ClDLMS.ProtocolManager.SendRecvXml(strInXml, ref strOutXml);
            if (ret == false)
            {
                return ret;
            }

            //2013-11-22
            Hashtable XMLDataValue = new Hashtable();
            Hashtable ht = new Hashtable();
            // GetBlockData produces the table only when ParseXmlToData returns true; otherwise the
            // parsed table is used as is, and null from either path fails.
            if (Melsazo.DLMS.ParseXML.ParseXmlToData(ref strOutXml, pList, ref XMLDataValue) == true)
            {
                ht =this.ClDLMS.ProtocolManager.GetBlockData(XMLDataValue, pList, false);
            }
            else
            {
                ht = XMLDataValue;
            }
            if (ht == null)
            {
                return false;
            }

            //字典中包含Data1
            if (ht.ContainsKey("Data1"))
            {
                //值为空
                if (ht["Data1"] == null)
                {
                    return false;
                }
                //访问错误
                string strErr = ht["Data1"].ToString();
                // A case-insensitive DataAccessError prefix stores the text in the static
                // resMessage and fails the read.
                if (string.Compare("DataAccessError", 0, strErr, 0, "DataAccessError".Length, true) == 0)
                {
                    ClassDLMS.resMessage = strErr;
                    return false;
                }
                //设置本类属性值
                if (obj.AttrID == 1)
                {
                    this.LogicalName = (string)ht["Data1"];
                }
                else if (obj.AttrID == 2)
                {
                    // Takes the list object from the reply table directly, so the cast needs a
                    // List of ScheduleTableEntry. AttrID values other than 1 and 2 return true
                    // with nothing stored.
                    entries = (List<ScheduleTableEntry>)ht["Data1"];
                }
            }
            //无Data1
            else
            {

                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }

        /// <summary>
        /// SetRequestNormal服务
        /// </summary>
        public override bool SetRequest()
        {
            string inXmlText = "";
            string outXmlText = "";

            // Serialises the whole entries list for attribute AttributeID, which must be set by
            // the caller. A builder result of false returns before anything is sent.
            if (this.BuildXmlTextFromObjectType(entries, ref inXmlText, XmlType.SetRequestNormal))
            {
                if (!ClDLMS.ProtocolManager.SendRecvXml(inXmlText, ref outXmlText))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }


            // An empty reply is treated as success; otherwise ParseSetResponse decides the result.
            if(outXmlText.Length>0)
            {
                return ParseXML.ParseSetResponse(outXmlText);
            }            
            return true;
        }

        /// <summary>
        /// 构建Xml数据
        /// </summary>
        private bool BuildXmlTextFromObjectType(List<ScheduleTableEntry> list, ref string outXmlText, XmlType xmlType)
        {
            
            // Builds an Array whose Qty is the entry count in four hex digits, holding one
            // Structure per entry in list order. For example, 2 entries give 0002 and 300 give
            // 012C. A null list throws at list.Count.
            XmlDocument xmlDoc = new XmlDocument();
            //<Array Qty=”0002”>
            XmlElement xmlRootElem = xmlDoc.CreateElement("Array");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            xmlAttr.Value = list.Count.ToString("X4");
            xmlRootElem.SetAttributeNode(xmlAttr);
            foreach (ScheduleTableEntry aEntry in list)
            {
                //<Structure Qty=”000A”>
                XmlElement xmlStructureElem = xmlDoc.CreateElement("Structure");
                xmlAttr = xmlDoc.CreateAttribute("Qty");
                // 000A is ten, matching the ten child elements appended below in this fixed order:
                // index, enable, script name, selector, switch time, validity window, weekdays,
                // special days, begin date, end date. Adding or removing a field means changing
                // this count and the single-entry overload too.
                xmlAttr.Value = "000A";
                xmlStructureElem.SetAttributeNode(xmlAttr);
                //<LongUnsigned Value=”0001”/>
                XmlElement xmlDataElem1 = xmlDoc.CreateElement("LongUnsigned");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                // Index, ScriptSelector and ValidityWindow are written as four upper-case hex
                // digits, so index 1 gives 0001. The string fields below are copied verbatim with
                // no checking.
                xmlAttr.Value = aEntry.Index.ToString("X4");
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlStructureElem.AppendChild(xmlDataElem1);
                //<Bool Value=”01”/>
                xmlDataElem1 = xmlDoc.CreateElement("Bool");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                // The enable flag is written as 01 or 00.
                xmlAttr.Value = (aEntry.Enable) ? "01" : "00";
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlStructureElem.AppendChild(xmlDataElem1);
                //<OctetString Value=”0000FF0400FF”/>
                xmlDataElem1 = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.ScriptLogicName;
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlStructureElem.AppendChild(xmlDataElem1);
                //<LongUnsigned Value=”0001”/>
                xmlDataElem1 = xmlDoc.CreateElement("LongUnsigned");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.ScriptSelector.ToString("X4");
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlStructureElem.AppendChild(xmlDataElem1);
                //<OctetString Value=”131400000003”/>
                xmlDataElem1 = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.SwitchTime;
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlStructureElem.AppendChild(xmlDataElem1);
                //<LongUnsigned Value=”0000”/>
                xmlDataElem1 = xmlDoc.CreateElement("LongUnsigned");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.ValidityWindow.ToString("X4");
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlStructureElem.AppendChild(xmlDataElem1);
                //<BitString Value=”FE”/>
                xmlDataElem1 = xmlDoc.CreateElement("BitString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.ExecWeekdays;
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlStructureElem.AppendChild(xmlDataElem1);
                //<BitString Value=”3C000000”/>
                xmlDataElem1 = xmlDoc.CreateElement("BitString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.ExecSpecdays;
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlStructureElem.AppendChild(xmlDataElem1);
                //<OctetString Value=”FFFFFFFFFFFFFFFFFF”/>
                xmlDataElem1 = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.BeginDate;
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlStructureElem.AppendChild(xmlDataElem1);
                //<OctetString Value=”FFFFFFFFFFFFFFFFFF”/>
                xmlDataElem1 = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.EndDate;
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlStructureElem.AppendChild(xmlDataElem1);

                xmlRootElem.AppendChild(xmlStructureElem);

                //</Structure>
                
            }
            //</Array>


            //Request[确认服务标识] 0xC1  ;  Request[普通请求]   0x81
            byte ServiceType;
            // Chosen per call from the association's ConfirmService flag, so a change to that flag
            // takes effect on the next build.
            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                ServiceType = 193;                  
            }
            else
            {
                ServiceType= 129;
            }

            // Set requests address the attribute through AttrID and action requests the method
            // through MethodID, so the caller must set the matching property first. For any other
            // XmlType, outXmlText keeps its incoming value, yet true is still returned.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();

                objectInstance.CLSID = classId;
                objectInstance.OBISCode = OBISCode;
                objectInstance.AttrID = AttributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(ServiceType, objectInstance, xmlDoc, xmlRootElem);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();

                objectInstance.CLSID = classId;
                objectInstance.OBISCode = OBISCode;
                objectInstance.MethodID = MethodID;
                outXmlText = ParseXML.BuildActionRequestNormal(ServiceType, objectInstance, xmlDoc, xmlRootElem);
            }

            return true;
        }

        /// <summary>
        /// 设置时间表中脚本任务 Enabled or Disabled状态
        /// </summary>
        /// <param name="firstIndexEnable">first index to enable</param>
        /// <param name="lastIndexEnable">last index to enable</param>
        /// <param name="firstIndexDisable">first index to disable</param>
        /// <param name="lastIndexDisable">last index to disable</param>
        /// <returns>true if succeed</returns>
        public bool SetScheduleEnableDisableRange(UInt16 firstIndexEnable, UInt16 lastIndexEnable, UInt16 firstIndexDisable, UInt16 lastIndexDisable)
        {
            // Method 1 takes the four indices in a different order from the parameters: the
            // disable range first, then the enable range. Each index goes as four hex digits, so
            // 10 becomes 000A. The id reaches the helper only through MethodID, which stays 1
            // after the call.
            this.MethodID = 1;
            List<string> strValues = new List<string>();
            strValues.Add(firstIndexDisable.ToString("X4"));
            strValues.Add(lastIndexDisable.ToString("X4"));
            strValues.Add(firstIndexEnable.ToString("X4"));
            strValues.Add(lastIndexEnable.ToString("X4"));

            return this.ActionSimpleStructureRequest(strValues,RegisterType.LongUnsigned);
        }
        /// <summary>
        /// 插入一个Entry
        /// </summary>
        /// <param name="aEntry">ScheduleTableEntry对象</param>
        /// <returns>true if succeed</returns>
        public bool Insert(ScheduleTableEntry aEntry)
        {
            // MethodID must be 2 before the builder runs, because its action branch copies
            // MethodID into the request.
            this.MethodID = 2;
            string inXmlText = "";
            string outXmlText = "";

            // Uses the single-entry overload, which sends one ten-field Structure without a
            // surrounding Array.
            if (this.BuildXmlTextFromObjectType(aEntry, ref inXmlText, XmlType.ActionRequestNormal))
            {
                // A send failure returns false, and the reply text is not examined.
                if (!ClDLMS.ProtocolManager.SendRecvXml(inXmlText, ref outXmlText))
                {
                    return false;
                }
            }
            else
            {
                return false;
            }


            // An empty reply counts as success; otherwise ParseActionResponseNoData judges the
            // action result.
            if (outXmlText.Length > 0)
            {
                return ParseXML.ParseActionResponseNoData(outXmlText);
            }
            return true;
        }
        /// <summary>
        /// 构建Xml数据
        /// </summary>
        private bool BuildXmlTextFromObjectType(ScheduleTableEntry aEntry, ref string outXmlText, XmlType xmlType)
        {

            // Same field layout and encoding as the list overload, but the root element is the
            // Structure itself, so it forms a single method parameter.
            XmlDocument xmlDoc = new XmlDocument();
            //<Structure Qty=”000A”>
            XmlElement xmlRootElem = xmlDoc.CreateElement("Structure");
            XmlAttribute xmlAttr = xmlDoc.CreateAttribute("Qty");
            // Ten fields, as in the list overload; the count must match the children appended
            // below.
            xmlAttr.Value = "000A";
            xmlRootElem.SetAttributeNode(xmlAttr);

            //<LongUnsigned Value=”0001”/>
            XmlElement xmlDataElem1 = xmlDoc.CreateElement("LongUnsigned");
            xmlAttr = xmlDoc.CreateAttribute("Value");
            xmlAttr.Value = aEntry.Index.ToString("X4");
            xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlRootElem.AppendChild(xmlDataElem1);
            //<Bool Value=”01”/>
                xmlDataElem1 = xmlDoc.CreateElement("Bool");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = (aEntry.Enable) ? "01" : "00";
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlRootElem.AppendChild(xmlDataElem1);

            //<OctetString Value=”0000FF0400FF”/>
                xmlDataElem1 = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.ScriptLogicName;
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlRootElem.AppendChild(xmlDataElem1);

            //<LongUnsigned Value=”0001”/>
                xmlDataElem1 = xmlDoc.CreateElement("LongUnsigned");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.ScriptSelector.ToString("X4");
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlRootElem.AppendChild(xmlDataElem1);

            //<OctetString Value=”131400000003”/>
                xmlDataElem1 = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.SwitchTime;
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlRootElem.AppendChild(xmlDataElem1);

            //<LongUnsigned Value=”0000”/>
                xmlDataElem1 = xmlDoc.CreateElement("LongUnsigned");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.ValidityWindow.ToString("X4");
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlRootElem.AppendChild(xmlDataElem1);

            //<BitString Value=”FE”/>
                xmlDataElem1 = xmlDoc.CreateElement("BitString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.ExecWeekdays;
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlRootElem.AppendChild(xmlDataElem1);

            //<BitString Value=”3C000000”/>
                xmlDataElem1 = xmlDoc.CreateElement("BitString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.ExecSpecdays;
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlRootElem.AppendChild(xmlDataElem1);

            //<OctetString Value=”FFFFFFFFFFFFFFFFFF”/>
                xmlDataElem1 = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.BeginDate;
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlRootElem.AppendChild(xmlDataElem1);

            //<OctetString Value=”FFFFFFFFFFFFFFFFFF”/>
                xmlDataElem1 = xmlDoc.CreateElement("OctetString");
                xmlAttr = xmlDoc.CreateAttribute("Value");
                xmlAttr.Value = aEntry.EndDate;
                xmlDataElem1.SetAttributeNode(xmlAttr);
                xmlRootElem.AppendChild(xmlDataElem1);

                //</Structure>


            //Request[确认服务标识] 0xC1  ;  Request[普通请求]   0x81
            byte ServiceType;
            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                ServiceType = 193;
            }
            else
            {
                ServiceType = 129;
            }


            // The same dispatch as the list overload: only SetRequestNormal or ActionRequestNormal
            // fill outXmlText, and true is returned in every case.
            if (xmlType == XmlType.SetRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();

                objectInstance.CLSID = classId;
                objectInstance.OBISCode = OBISCode;
                objectInstance.AttrID = AttributeID;
                outXmlText = ParseXML.BuildSetRequestNormal(ServiceType, objectInstance, xmlDoc, xmlRootElem);
            }
            else if (xmlType == XmlType.ActionRequestNormal)
            {
                ObjectInstance objectInstance = new ObjectInstance();

                objectInstance.CLSID = classId;
                objectInstance.OBISCode = OBISCode;
                objectInstance.MethodID = MethodID;
                outXmlText = ParseXML.BuildActionRequestNormal(ServiceType, objectInstance, xmlDoc, xmlRootElem);
            }

            return true;
        }
        /// <summary>
        /// 删除指定索引范围的Entry
        /// </summary>
        /// <param name="firstIndex">要删除的起始索引</param>
        /// <param name="lastIndex">要删除的结束索引</param>
        /// <returns>true if succeed</returns>
        public bool Delete(UInt16 firstIndex, UInt16 lastIndex)
        {
            // Method 3 receives the range as first index, then last index, each as four hex
            // digits. For example, deleting 5 to 8 sends 0005 and 0008. MethodID stays 3
            // afterwards.
            this.MethodID = 3;
            List<string> strValues = new List<string>();
            strValues.Add(firstIndex.ToString("X4"));
            strValues.Add(lastIndex.ToString("X4"));
            return this.ActionSimpleStructureRequest(strValues, RegisterType.LongUnsigned);
        }
    }

}
