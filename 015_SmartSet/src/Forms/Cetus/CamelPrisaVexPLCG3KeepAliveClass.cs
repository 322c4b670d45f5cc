/*
 * Reads and writes a three-item keep-alive structure on the meter object named by the OBIS string
 * given to the constructor. The structure holds an enable flag and two 16-bit values. Read gets
 * the attribute as XML through Global, checks that it has three items and copies them into the
 * public fields. Set builds the same structure from those fields and sends it. A caller can Read,
 * change the fields and then Set, so both methods depend on the same item order.
 */
using BLL;
using Licence;
using System;
using System.Xml;

namespace SmartSet.Forms.Cetus
{
    public class CamelPrisaVexPLCG3KeepAliveClass : BaseClass
    {
        private ushort Classid = 1;
        private byte AttrIndex = 2;
        private MeterClass meterClass;

        public bool keep_alive_enable;
        public UInt16 keep_alive_ideal_time;
        public UInt16 keep_alive_delay_retry_interval_value;

        public CamelPrisaVexPLCG3KeepAliveClass(MeterClass meter, string obis)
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
                // Qty is a hex string, so "0003" gives 3. Any other count throws, and the catch
                // rethrows the exception to the caller.
                if (Convert.ToUInt32(sNode.Attributes["Qty"].Value, 16) == 3)
                {
                    XmlNode xn = sNode.FirstChild;
                    // The flag is parsed in base 10, which reads "01" as 1 and "00" as 0. Only 1
                    // counts as enabled.
                    keep_alive_enable = Convert.ToByte(xn.Attributes["Value"].Value) == 1;
                    xn = xn.NextSibling;
                    keep_alive_ideal_time = Convert.ToUInt16(xn.Attributes["Value"].Value, 16);
                    xn = xn.NextSibling;
                    keep_alive_delay_retry_interval_value = Convert.ToUInt16(xn.Attributes["Value"].Value, 16); ;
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
                // Children must follow the order Read expects: a Bool, then two LongUnsigned
                // values.
                structElt.SetAttribute("Qty", "0003");

                XmlElement boolElt1 = xDoc.CreateElement("Bool");
                boolElt1.SetAttribute("Value", keep_alive_enable ? "01" : "00");
                structElt.AppendChild(boolElt1);

                XmlElement unsignedElt1 = xDoc.CreateElement("LongUnsigned");
                // X4 writes four upper-case hex digits, so 300 becomes "012C". This matches the
                // base-16 parse in Read.
                unsignedElt1.SetAttribute("Value", keep_alive_ideal_time.ToString("X4"));
                structElt.AppendChild(unsignedElt1);

                unsignedElt1 = xDoc.CreateElement("LongUnsigned");
                unsignedElt1.SetAttribute("Value", keep_alive_delay_retry_interval_value.ToString("X4"));
                structElt.AppendChild(unsignedElt1);

                // Set returns true only when the send reports success. Otherwise Flag stays false
                // and is returned below.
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
