using System;
using System.Xml;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Friendly period: a structure of the invalid flag (Bool) and the start and end times
    /// (OctetString time), read and written like the friendly week and special day objects.
    /// </summary>
    public class Beryl06FriendlyPeriodClass : BaseClass
    {
        private MeterClass meterClass;
        private ushort Classid = 1;
        private byte AttrIndex = 2;

        public bool bFlag;
        public CustomTime startTime;
        public CustomTime endTime;

        public Beryl06FriendlyPeriodClass()
        {
        }

        public Beryl06FriendlyPeriodClass(MeterClass meter, string obis, ushort classid = 1, byte attrindex = 2)
        {
            meterClass = meter;
            oBis = obis;
            Classid = classid;
            AttrIndex = attrindex;
        }

        public bool Read(DLMSOperator dlmsOper)
        {
            XmlNode node = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex)[0];
            if (Convert.ToUInt32(node.Attributes["Qty"].Value, 16) != 3)
            {
                throw new Exception("GetResponse Data error.");
            }
            XmlNode item = node.FirstChild;
            bFlag = Convert.ToBoolean(Convert.ToByte(item.Attributes["Value"].Value, 16));
            item = item.NextSibling;
            startTime = Global.OctStringToCustomTime(item.Attributes["Value"].Value);
            item = item.NextSibling;
            endTime = Global.OctStringToCustomTime(item.Attributes["Value"].Value);
            return true;
        }

        public bool Set(DLMSOperator dlmsOper)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement structure = doc.CreateElement("Structure");
            structure.SetAttribute("Qty", "0003");
            XmlElement item = doc.CreateElement("Bool");
            item.SetAttribute("Value", bFlag ? "01" : "00");
            structure.AppendChild(item);
            item = doc.CreateElement("OctetString");
            item.SetAttribute("Value", Global.CustomTimeToXmlString(startTime).ToString());
            structure.AppendChild(item);
            item = doc.CreateElement("OctetString");
            item.SetAttribute("Value", Global.CustomTimeToXmlString(endTime).ToString());
            structure.AppendChild(item);
            return Global.Set_DirectlySendAndRecvXml(doc, dlmsOper, oBis, Classid, AttrIndex, structure);
        }
    }
}
