/*
 * Reads the identifiers of two SIMs, an ICCID, IMSI and IMEI for each, from XML into a DcuSimInfo
 * value, using one of two layouts. LoadFromXml expects a flat six-element structure holding the
 * six values in field order. LoadFromXml_Cusk instead expects a five-element structure whose last
 * child holds two SIM sub-structures, and it picks three values from each by fixed index. Both
 * paths keep the values as raw Value text.
 */
using System;
using System.Xml;

namespace Melsazo.DLMS
{
    public struct DcuSimInfo
    {
        public string sim0_ICCID;
        public string sim0_IMSI;
        public string sim0_IMEI;

        public string sim1_ICCID;
        public string sim1_IMSI;
        public string sim1_IMEI;

        public static DcuSimInfo LoadFromXml(string xmlText)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlText);

            XmlNode node = xmlDoc.DocumentElement;

            if (node.Name != "Structure")
            {
                throw new Exception("Parse fail, expected Structure");
            }
            // Qty is hex, so this layout needs "0006". The children's element names are not
            // checked, only their order.
            if (System.Convert.ToInt32(node.Attributes["Qty"].Value, 16) != 6)
            {
                throw new Exception("Parse fail, expected Qty=6");
            }

            DcuSimInfo dcuSimInfo = new DcuSimInfo();

            // sim0_ICCID
            node = node.FirstChild;
            dcuSimInfo.sim0_ICCID = node.Attributes["Value"].Value;

            // sim0_IMSI
            node = node.NextSibling;
            dcuSimInfo.sim0_IMSI = node.Attributes["Value"].Value;

            // sim0_IMEI
            node = node.NextSibling;
            dcuSimInfo.sim0_IMEI = node.Attributes["Value"].Value;

            // sim1_ICCID
            node = node.NextSibling;
            dcuSimInfo.sim1_ICCID = node.Attributes["Value"].Value;

            // sim1_IMSI
            node = node.NextSibling;
            dcuSimInfo.sim1_IMSI = node.Attributes["Value"].Value;

            // sim1_IMEI
            node = node.NextSibling;
            dcuSimInfo.sim1_IMEI = node.Attributes["Value"].Value;

            return dcuSimInfo;
        }

        public static DcuSimInfo LoadFromXml_Cusk(string xmlText)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlText);
            XmlElement rootElement = xmlDoc.DocumentElement;

            if (rootElement.Name != "Structure")
            {
                throw new Exception("Parse fail, expected Structure");
            }
            int rootElementQty=System.Convert.ToInt32(rootElement.Attributes["Qty"].Value, 16);
            if (rootElementQty != 5)
            {
                throw new Exception("Parse fail, expected Qty=5");
            }

            DcuSimInfo dcuSimInfo = new DcuSimInfo();

            // The SIM pair is taken from the last child by index Qty - 1 = 4 rather than by name,
            // so the first four children are skipped.
            XmlNode netNode = rootElement.ChildNodes[rootElementQty - 1];//net node

            XmlNode sim1Node = netNode.FirstChild;//first sim node

            // Within each SIM structure, child 4 fills the ICCID field, child 3 the IMEI field and
            // child 5 the IMSI field. With fewer than six children, ChildNodes returns null for
            // the missing index and the attribute read throws.
            dcuSimInfo.sim0_ICCID = sim1Node.ChildNodes[4].Attributes["Value"].Value;
            dcuSimInfo.sim0_IMEI = sim1Node.ChildNodes[3].Attributes["Value"].Value;
            dcuSimInfo.sim0_IMSI = sim1Node.ChildNodes[5].Attributes["Value"].Value;

            // The second SIM is the second child of the same node. Only the outer Qty is checked,
            // so a missing second child also ends in a NullReferenceException.
            XmlNode sim2Node = netNode.ChildNodes[1];//second sim node

            dcuSimInfo.sim1_ICCID = sim2Node.ChildNodes[4].Attributes["Value"].Value;
            dcuSimInfo.sim1_IMEI = sim2Node.ChildNodes[3].Attributes["Value"].Value;
            dcuSimInfo.sim1_IMSI = sim2Node.ChildNodes[5].Attributes["Value"].Value;

            return dcuSimInfo;
        }
    }
}
