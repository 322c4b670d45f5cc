/*
 * Parses an XML structure describing two SIM slots plus position data into a CamelDcuSimInfo
 * value. The one static method walks the children strictly by position: four leading scalar
 * elements, then a nested structure that holds two SIM sub-structures of six values each. Element
 * names below the root are never checked, so only the order of the children and their Value
 * attributes matter. Every field keeps the raw Value text, and nothing is converted.
 */
using System;
using System.Xml;

namespace Melsazo.DLMS
{
    public struct CamelDcuSimInfo
    {
        public string slot;
        public string IMEI;
        public string GPSlatitude;
        public string GPSlogitude;
        public string sim1_Sig;
        public string sim1_nettype;
        public string sim1_freqband;
        public string sim1_IMSI;
        public string sim1_ICCID;
        public string sim1_MSISD;
        public string sim2_Sig;
        public string sim2_nettype;
        public string sim2_freqband;
        public string sim2_IMSI;
        public string sim2_ICCID;
        public string sim2_MSISD;


        public static CamelDcuSimInfo LoadFromXml(string xmlText)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // Clearing the resolver stops the parser from fetching external DTDs or entities named
            // in the text.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlText);

            XmlNode node = xmlDoc.DocumentElement;

            if (node.Name != "Structure")
            {
                throw new Exception("Parse fail, expected Structure");
            }
            // Qty is read as hexadecimal, so the root must carry a value such as "0005". A missing
            // Qty attribute throws a NullReferenceException before this comparison is reached.
            if (System.Convert.ToInt32(node.Attributes["Qty"].Value, 16) != 5)
            {
                throw new Exception("Parse fail, expected Qty=5");
            }

            CamelDcuSimInfo dcuSimInfo = new CamelDcuSimInfo();

            // From here each step moves to the next sibling. If the structure has fewer children
            // than expected, node becomes null and the following attribute read throws.
            node = node.FirstChild;
            dcuSimInfo.slot = node.Attributes["Value"].Value;

            node = node.NextSibling;
            dcuSimInfo.IMEI = node.Attributes["Value"].Value;

            node = node.NextSibling;
            dcuSimInfo.GPSlatitude = node.Attributes["Value"].Value;

            node = node.NextSibling;
            dcuSimInfo.GPSlogitude = node.Attributes["Value"].Value;

            node = node.NextSibling;
            // The fifth child must hold exactly two entries, one per SIM. The count inside each
            // SIM sub-structure is not checked.
            if (System.Convert.ToInt32(node.Attributes["Qty"].Value, 16) != 2)
            {
                throw new Exception("Parse fail, expected Qty=2");
            }

            // Both SIM nodes are captured first because node is reused to walk the first SIM's
            // children, and after that walk it could not reach the second SIM.
            XmlNode sim1Node = node.FirstChild;
            XmlNode sim2Node = node.FirstChild.NextSibling;

            node = sim1Node.FirstChild;
            dcuSimInfo.sim1_Sig = node.Attributes["Value"].Value;

            node = node.NextSibling;
            dcuSimInfo.sim1_nettype = node.Attributes["Value"].Value;

            node = node.NextSibling;
            dcuSimInfo.sim1_freqband = node.Attributes["Value"].Value;

            node = node.NextSibling;
            dcuSimInfo.sim1_IMSI = node.Attributes["Value"].Value;

            node = node.NextSibling;
            dcuSimInfo.sim1_ICCID = node.Attributes["Value"].Value;

            node = node.NextSibling;
            dcuSimInfo.sim1_MSISD = node.Attributes["Value"].Value;

            node = sim2Node.FirstChild;
            dcuSimInfo.sim2_Sig = node.Attributes["Value"].Value;

            node = node.NextSibling;
            dcuSimInfo.sim2_nettype = node.Attributes["Value"].Value;

            node = node.NextSibling;
            dcuSimInfo.sim2_freqband = node.Attributes["Value"].Value;

            node = node.NextSibling;
            dcuSimInfo.sim2_IMSI = node.Attributes["Value"].Value;

            node = node.NextSibling;
            dcuSimInfo.sim2_ICCID = node.Attributes["Value"].Value;

            node = node.NextSibling;
            dcuSimInfo.sim2_MSISD = node.Attributes["Value"].Value;
            return dcuSimInfo;
        }
    }
}
