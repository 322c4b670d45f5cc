/*
 * Holds three unsigned threshold values, L1 to L3, for one meter object and moves them to and from
 * the meter as a three-element structure described in XML. The constructor stores the OBIS text,
 * its hex form in the inherited oBis field, the register type, and the class and attribute index.
 * Read and Set both address the meter through oBis, Classid and AttrIndex. Read fills L1 to L3
 * from the meter and Set sends their current values, so a form can read the values, edit them and
 * write them back.
 */
using System;
using System.Xml;
using SmartSet.Common.Forms;
namespace SmartSet.Forms.Configure.Rose
{
    public class RoseThresholdClass : BaseClass
    {
        public ushort Classid;
        public byte AttrIndex;
        public string name;
        public string OBIS;
        public Melsazo.DLMS.RegisterType RegType;
        public uint L1;
        public uint L2;
        public uint L3;

        public RoseThresholdClass() { }

        /// <summary>
        /// Classid defaults to 3 and AttrIndex to 2 when they are not given; RegType decides which
        /// element type Set writes.
        /// </summary>
        public RoseThresholdClass(string obis, Melsazo.DLMS.RegisterType registerType, string _name, ushort classid = 3, byte attrindex = 2)
        {
            this.OBIS = obis;
            this.oBis = SmartSet.Common.Common.OBISCode2Hex(obis); ;
            this.name = _name;
            this.RegType = registerType;
            Classid = classid;
            AttrIndex = attrindex;
        }

        public bool Read(BLL.DLMSOperator dlmsOper)
        {
            bool ret = true;
            try
            {
                // Only the first node of the response list is used.
                XmlNode xmlResp = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex)[0];

                // Qty is hex text and must equal 3; any other count throws before L1 to L3 are
                // touched.
                if (Convert.ToUInt32(xmlResp.Attributes["Qty"].Value, 16) != 3)
                    throw new Exception("GetResponse Data error.");

                // The three children are taken in document order as L1, L2 and L3, each Value
                // parsed as hex, so "0000012C" gives 300; if a later parse throws, the earlier
                // fields have already changed.
                XmlNode thenode = xmlResp.FirstChild;
                L1 = Convert.ToUInt32(thenode.Attributes["Value"].Value, 16);
                thenode = thenode.NextSibling;
                L2 = Convert.ToUInt32(thenode.Attributes["Value"].Value, 16);
                thenode = thenode.NextSibling;
                L3 = Convert.ToUInt32(thenode.Attributes["Value"].Value, 16);

            }
            catch (Exception e)
            {
                ret = false;
                // Read either returns true or lets the exception reach the caller.
                throw e;
            }

            return ret;
        }

        public bool Set(BLL.DLMSOperator dlmsOper)
        {
            bool ret = false;
            try
            {
                XmlDocument xmlSetData = new XmlDocument();

                XmlElement xmlStructure = xmlSetData.CreateElement("Structure");
                xmlStructure.SetAttribute("Qty", "0003");

                // DoubleLongUnsigned values are written as eight hex digits, so L1 = 300 becomes
                // "0000012C".
                if (RegType == Melsazo.DLMS.RegisterType.DoubleLongUnsigned)
                {
                    XmlElement DouLL = xmlSetData.CreateElement("DoubleLongUnsigned");
                    DouLL.SetAttribute("Value", L1.ToString("X8"));
                    xmlStructure.AppendChild(DouLL);

                    DouLL = xmlSetData.CreateElement("DoubleLongUnsigned");
                    DouLL.SetAttribute("Value", L2.ToString("X8"));
                    xmlStructure.AppendChild(DouLL);

                    DouLL = xmlSetData.CreateElement("DoubleLongUnsigned");
                    DouLL.SetAttribute("Value", L3.ToString("X8"));
                    xmlStructure.AppendChild(DouLL);
                }
                else if (RegType == Melsazo.DLMS.RegisterType.LongUnsigned)
                {
                    // LongUnsigned values use X4, so 300 becomes "012C"; X4 only pads, so a value
                    // above 65535 gives more than four digits.
                    XmlElement DouLL = xmlSetData.CreateElement("LongUnsigned");
                    DouLL.SetAttribute("Value", L1.ToString("X4"));
                    xmlStructure.AppendChild(DouLL);

                    DouLL = xmlSetData.CreateElement("LongUnsigned");
                    DouLL.SetAttribute("Value", L2.ToString("X4"));
                    xmlStructure.AppendChild(DouLL);

                    DouLL = xmlSetData.CreateElement("LongUnsigned");
                    DouLL.SetAttribute("Value", L3.ToString("X4"));
                    xmlStructure.AppendChild(DouLL);
                }


                // Returns true only when Set_DirectlySendAndRecvXml reports success, and false
                // otherwise; a RegType other than the two above sends the structure with no child
                // elements, and exceptions go to the caller.
                if (SmartSet.Global.Set_DirectlySendAndRecvXml(xmlSetData, dlmsOper, oBis, Classid, AttrIndex, xmlStructure))
                {
                    return true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return ret;
        }
    }
}
