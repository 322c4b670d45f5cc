using System;
using System.Xml;
using BLL;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Limiter periods: three (power limit, start time) pairs, a structure of three structures of
    /// a DoubleLongUnsigned power and an OctetString time; the times are kept as hex time text.
    /// </summary>
    public class RoseLimiterPeriodClass : BaseClass
    {
        private MeterClass meterClass;
        private ushort Classid = 1;
        private byte AttrIndex = 2;

        public uint Power1;
        public string sTime1;
        public uint Power2;
        public string sTime2;
        public uint Power3;
        public string sTime3;

        public RoseLimiterPeriodClass()
        {
        }

        public RoseLimiterPeriodClass(MeterClass meter, string obis, ushort classid = 1, byte attrindex = 2)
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
            XmlNode period = node.FirstChild;
            ReadPeriod(period, out Power1, out sTime1);
            period = period.NextSibling;
            ReadPeriod(period, out Power2, out sTime2);
            period = period.NextSibling;
            ReadPeriod(period, out Power3, out sTime3);
            return true;
        }

        private static void ReadPeriod(XmlNode period, out uint power, out string time)
        {
            power = Convert.ToUInt32(period.FirstChild.Attributes["Value"].Value, 16);
            time = period.FirstChild.NextSibling.Attributes["Value"].Value;
        }

        public bool Set(DLMSOperator dlmsOper)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement structure = doc.CreateElement("Structure");
            structure.SetAttribute("Qty", "0003");
            structure.AppendChild(PeriodElement(doc, Power1, sTime1));
            structure.AppendChild(PeriodElement(doc, Power2, sTime2));
            structure.AppendChild(PeriodElement(doc, Power3, sTime3));
            return Global.Set_DirectlySendAndRecvXml(doc, dlmsOper, oBis, Classid, AttrIndex, structure);
        }

        private static XmlElement PeriodElement(XmlDocument doc, uint power, string time)
        {
            XmlElement period = doc.CreateElement("Structure");
            period.SetAttribute("Qty", "0002");
            XmlElement item = doc.CreateElement("DoubleLongUnsigned");
            item.SetAttribute("Value", power.ToString("X8"));
            period.AppendChild(item);
            item = doc.CreateElement("OctetString");
            item.SetAttribute("Value", time ?? "FFFFFFFF");
            period.AppendChild(item);
            return period;
        }
    }
}
