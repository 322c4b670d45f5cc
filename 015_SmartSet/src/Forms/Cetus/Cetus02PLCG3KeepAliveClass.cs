/*
 * Reads and writes a three-item keep-alive structure on the meter object named by the OBIS string
 * passed in. The items are an enable flag, a 16-bit start time and an 8-bit send period. Read
 * parses the XML that Global returns into the public fields, and Set builds the same structure
 * from them. Both methods must keep the Bool, LongUnsigned, Unsigned order. Read throws when the
 * item count is not three, and Set returns false when the send does not report success.
 */
using BLL;
using Licence;
using System;
using System.Xml;

namespace SmartSet.Forms.Cetus
{
    public class Cetus02PLCG3KeepAliveClass : BaseClass
    {
        private ushort Classid = 1;
        private byte AttrIndex = 2;
        private MeterClass meterClass;

        public bool keep_alive_enable;
        public UInt16 keep_alive_start_time;
        public byte keep_alive_send_period;

        public Cetus02PLCG3KeepAliveClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            this.oBis = obis;
            this.Classid = 1;
            this.AttrIndex = 2;
        }

        public bool Read(DLMSOperator dlmsOper)
        {
            bool Flag = true;

            try
            {
                XmlNode sNode = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex)[0];
                if (Convert.ToUInt32(sNode.Attributes["Qty"].Value, 16) == 3)
                {
                    XmlNode xn = sNode.FirstChild;
                    // The flag is parsed in base 10, unlike the hex fields that follow; "01"
                    // yields true.
                    keep_alive_enable = Convert.ToByte(xn.Attributes["Value"].Value) == 1;
                    xn = xn.NextSibling;
                    keep_alive_start_time = Convert.ToUInt16(xn.Attributes["Value"].Value, 16);
                    xn = xn.NextSibling;
                    // Convert.ToByte with base 16 overflows above "FF", so the third item must fit
                    // in one byte.
                    keep_alive_send_period = Convert.ToByte(xn.Attributes["Value"].Value, 16); ;
                }
                else
                {
                    throw new Exception("GetResponse Data error.");
                }
            }
            catch (Exception ex)
            {
                Flag = false;
                throw ex;
            }

            return Flag;
        }


        public bool Set(DLMSOperator dlmsOper)
        {
            bool Flag = false;

            try
            {
                XmlDocument xDoc = new XmlDocument();
                XmlElement structElt = xDoc.CreateElement("Structure");
                structElt.SetAttribute("Qty", "0003");

                XmlElement boolElt1 = xDoc.CreateElement("Bool");
                boolElt1.SetAttribute("Value", keep_alive_enable ? "01" : "00");
                structElt.AppendChild(boolElt1);

                XmlElement unsignedElt1 = xDoc.CreateElement("LongUnsigned");
                unsignedElt1.SetAttribute("Value", keep_alive_start_time.ToString("X4"));
                structElt.AppendChild(unsignedElt1);

                // The third element is a one-byte Unsigned written as two hex digits, so 15
                // becomes "0F".
                unsignedElt1 = xDoc.CreateElement("Unsigned");
                unsignedElt1.SetAttribute("Value", keep_alive_send_period.ToString("X2"));
                structElt.AppendChild(unsignedElt1);

                // Flag stays false and is returned when this call reports failure.
                if (Global.Set_DirectlySendAndRecvXml(xDoc, dlmsOper, oBis, Classid, AttrIndex, structElt))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return Flag;
        }
    }
}
