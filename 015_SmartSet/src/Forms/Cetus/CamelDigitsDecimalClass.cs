/*
 * Reads and writes a two-byte setting, a digit count and a decimal count, held at attribute 2 of
 * interface class 1 under the given OBIS code. Read asks Global for the response XML and fills the
 * public Digits and Decimal fields; Set packs those same fields into a Structure element and sends
 * it back. Both use the same element order, Digits first then Decimal, so a value that was read
 * can be written back unchanged.
 */
using System;
using System.Xml;

namespace SmartSet.Forms.Cetus
{
    public class CamelDigitsDecimalClass : BaseClass
    {
        /// <summary>
        /// Read fills this from the second child of the response structure, and Set sends it as the
        /// second element.
        /// </summary>
        public byte Decimal;
        public byte Digits;

        private MeterClass meterClass;

        private ushort Classid = 1;

        private byte AttrIndex = 2;

        /// <summary>
        /// Both target values are assigned again here with the same values as the field
        /// initializers.
        /// </summary>
        public CamelDigitsDecimalClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            this.oBis = obis;
            this.Classid = 1;
            this.AttrIndex = 2;
        }

        public bool Read(BLL.DLMSOperator dlmsOper)
        {
            bool bRet = true;
            try
            {
                XmlNode nodeList = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, this.oBis, this.Classid, this.AttrIndex)[0];
                // Qty is parsed as hexadecimal, so "0002" gives 2; any other count throws instead
                // of reading partial data.
                if (Convert.ToUInt32(nodeList.Attributes["Qty"].Value, 16) == 2)
                {
                    XmlNode node2 = nodeList.FirstChild;
                    this.Digits = Convert.ToByte(node2.Attributes["Value"].Value, 16);
                    node2 = node2.NextSibling;
                    this.Decimal = Convert.ToByte(node2.Attributes["Value"].Value, 16);
                    node2 = node2.NextSibling;
                }
                else
                {
                    throw new Exception("GetResponse Data error.");
                }
            }
            catch (Exception exception)
            {
                bRet = false;
                throw exception;
            }
            return bRet;
        }


        public bool Set(BLL.DLMSOperator dlmsOper)
        {
            bool result = false;
            try
            {
                XmlDocument myDoc = new XmlDocument();
                XmlElement node1 = myDoc.CreateElement("Structure");
                node1.SetAttribute("Qty", "0002");
                XmlElement node2 = myDoc.CreateElement("Unsigned");
                // X2 gives two uppercase hex digits, so 10 becomes "0A", which is the base Read
                // parses back.
                node2.SetAttribute("Value", Digits.ToString("X2"));
                node1.AppendChild(node2);
                node2 = myDoc.CreateElement("Unsigned");
                node2.SetAttribute("Value", Decimal.ToString("X2"));
                node1.AppendChild(node2);

                // Returns true only when the helper reports success; otherwise falls through to
                // false, while exceptions reach the caller.
                if (Global.Set_DirectlySendAndRecvXml(myDoc, dlmsOper, this.oBis, this.Classid, this.AttrIndex, node1)){
                    return true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;
        }

        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }
    }
}
