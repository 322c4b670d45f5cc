/*
 * Reads and writes a two-element DLMS structure, a boolean flag followed by a seven-byte octet
 * string, and mirrors its bytes in seven per-day boolean fields. Read parses the meter's XML reply
 * into these fields, and Set rebuilds the same structure from them. Both address the object
 * through the OBIS code and the class and attribute fields set at construction.
 */
using System;
using System.Xml;
using BLL;

namespace SmartSet.Forms.Configure.Beryl06
{
    public class Beryl06FriendlyWeekClass : BaseClass
    {
        private MeterClass meterClass;
        private UInt16 Classid = 1;
        private byte AttrIndex = 2;

        /// <summary>
        /// Holds the first element of the structure; it is written as "01" or "00".
        /// </summary>
        public bool bFlag;
        /// <summary>
        /// Raw hex text of the octet string, two characters per byte, so seven bytes give 14
        /// characters.
        /// </summary>
        public string weekFlag;
        public bool bFlagW1;
        public bool bFlagW2;
        public bool bFlagW3;
        public bool bFlagW4;
        public bool bFlagW5;
        public bool bFlagW6;
        public bool bFlagW7;

        public Beryl06FriendlyWeekClass()
        {
        }

        public Beryl06FriendlyWeekClass(MeterClass meter, string obis, UInt16 classid = 1, byte attrindex = 2)
        {
            meterClass = meter;
            oBis = obis;
            Classid = 1;
            AttrIndex = 2;
        }

        public bool Read(BLL.DLMSOperator dlmsOper)
        {
            bool bReturn = true;
            try
            {
                XmlNodeList nodes = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex);
                XmlNode node = nodes[0];
                // Qty is hex text, so "0002" parses to 2; any other element count throws.
                if (Convert.ToUInt32(node.Attributes["Qty"].Value, 16) == 2)
                {
                    XmlNode tempNode = node.FirstChild;

                    // The hex byte becomes a boolean: "00" gives false and any nonzero byte, such
                    // as "01", gives true.
                    bFlag = Convert.ToBoolean(Convert.ToByte(tempNode.Attributes["Value"].Value, 16));
                    tempNode = tempNode.NextSibling;
                    weekFlag = tempNode.Attributes["Value"].Value.ToString();

                    // If the string is not exactly 14 characters, the seven day flags keep their
                    // earlier values and only weekFlag changes.
                    if (weekFlag.Length == 2 * 7)
                    {
                        // Each hex pair maps to one flag; "00" is false and any other pair is
                        // true, so "01" and "FF" both set it.
                        bFlagW1 = weekFlag.Substring(0, 2) == "00" ? false : true;
                        bFlagW2 = weekFlag.Substring(2, 2) == "00" ? false : true;
                        bFlagW3 = weekFlag.Substring(4, 2) == "00" ? false : true;
                        bFlagW4 = weekFlag.Substring(6, 2) == "00" ? false : true;
                        bFlagW5 = weekFlag.Substring(8, 2) == "00" ? false : true;
                        bFlagW6 = weekFlag.Substring(10, 2) == "00" ? false : true;
                        bFlagW7 = weekFlag.Substring(12, 2) == "00" ? false : true;
                    }
                }
                else
                {
                    // The catch block rethrows this, so Read reports failure only by exception; a
                    // normal return is always true.
                    throw new Exception("GetResponse Data error.");
                }
            }
            catch (Exception ex)
            {
                bReturn = false;
                throw ex;
            }
            return bReturn;
        }

        public bool Set(BLL.DLMSOperator dlmsOper)
        {
            bool bReturn = false;
            try
            {
                // Flags are written in W1 to W7 order, so W1 and W3 set gives "01000100000000".
                weekFlag = string.Empty;
                weekFlag += bFlagW1 ? "01" : "00";
                weekFlag += bFlagW2 ? "01" : "00";
                weekFlag += bFlagW3 ? "01" : "00";
                weekFlag += bFlagW4 ? "01" : "00";
                weekFlag += bFlagW5 ? "01" : "00";
                weekFlag += bFlagW6 ? "01" : "00";
                weekFlag += bFlagW7 ? "01" : "00";

                XmlDocument nodeTemp = new XmlDocument();

                XmlElement newStructure = nodeTemp.CreateElement("Structure");
                // Bool then OctetString, the same order Read expects when parsing.
                newStructure.SetAttribute("Qty", "0002");
                XmlElement newBool = nodeTemp.CreateElement("Bool");
                newBool.SetAttribute("Value", bFlag ? "01" : "00");
                newStructure.AppendChild(newBool);
                newBool = nodeTemp.CreateElement("OctetString");
                newBool.SetAttribute("Value", weekFlag);
                newStructure.AppendChild(newBool);
                if (Global.Set_DirectlySendAndRecvXml(nodeTemp, dlmsOper, oBis, Classid, AttrIndex, newStructure))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            // Reached only when the send reports failure, so Set returns false.
            return bReturn;
        }
    }
}
