/*
 * Writes a G3Route, a device name plus a routing path, as a nested XML structure, and reads a path
 * structure back into a MeterPathStruct. The path structure holds a LongUnsigned validity time, an
 * Unsigned lock mode and one OctetString per hop, and its Qty counts all of these. ToXmlString
 * passes the device name and each hop through UsefulFunction.StringToOctetString, while
 * LoadFromXML stores each hop's Value text as it stands. LoadFromXML takes only the inner path
 * structure, not the two-element outer structure that ToXmlString produces.
 */
using System;
using System.Xml;

namespace Melsazo.DLMS
{
    public struct G3Route
    {
        public string meter_device_name;
        public MeterPathStruct meter_path;

        public static string ToXmlString(G3Route gr)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement node = xmlDoc.CreateElement("Structure");
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0002";
            node.SetAttributeNode(attr);

            XmlElement childNode = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = UsefulFunction.StringToOctetString(gr.meter_device_name);
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            // path_number starts at two, for the validity time and the lock mode, and grows by one
            // per hop. Three hops give 5, which is written as Qty "0005".
            int path_number = 2;
            int realpath = 0;
            if (gr.meter_path.meter_device_name != null)
            {
                if (gr.meter_path.meter_device_name.Length > 0)
                {
                    path_number += gr.meter_path.meter_device_name.Length;
                }
            }

            //构造meter_path子结构
            childNode = xmlDoc.CreateElement("Structure");
            // Structure qty属性后期补上
            attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = path_number.ToString("X4");
            childNode.SetAttributeNode(attr);
            node.AppendChild(childNode);

            XmlElement sub_child_node = xmlDoc.CreateElement("LongUnsigned");
            XmlAttribute sub_attr = xmlDoc.CreateAttribute("Value");
            // validtimeinmin is written as four hex digits and lockmodu below it as two, so a time
            // of 90 becomes "005A".
            sub_attr.Value = gr.meter_path.validtimeinmin.ToString("X4");
            sub_child_node.SetAttributeNode(sub_attr);
            childNode.AppendChild(sub_child_node);

            sub_child_node = xmlDoc.CreateElement("Unsigned");
            sub_attr = xmlDoc.CreateAttribute("Value");
            sub_attr.Value = gr.meter_path.lockmodu.ToString("X2");
            sub_child_node.SetAttributeNode(sub_attr);
            childNode.AppendChild(sub_child_node);

            realpath = path_number - 2;
            // A null or empty hop list gives zero iterations, so only the validity time and the
            // lock mode are written.
            for (int i = 0; i < realpath; i++)
            {
                sub_child_node = xmlDoc.CreateElement("OctetString");
                sub_attr = xmlDoc.CreateAttribute("Value");
                sub_attr.Value = UsefulFunction.StringToOctetString(gr.meter_path.meter_device_name[i]);
                sub_child_node.SetAttributeNode(sub_attr);
                childNode.AppendChild(sub_child_node);
            }

            return node.OuterXml;
        }

        /// <summary>
        /// Parses a path structure: the validity time and the lock mode, then the hop names. Qty less
        /// the first two sizes the array, and each later child's Value text fills the next slot in order.
        /// </summary>
        public static MeterPathStruct LoadFromXML(string xmlText)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlText);

            XmlNode xmlNode = xmlDoc.DocumentElement;
            int i = 0;

            if (xmlNode.Name != "Structure")
            {
                throw new Exception("Parse fail, expected Structure");
            }

            // count is the hex Qty. With "0005" the hop array gets 5 - 2 = 3 slots. A Qty of 1 or
            // 2 still yields an empty array rather than a negative size.
            int count = System.Convert.ToInt32(xmlNode.Attributes["Qty"].Value, 16);
            MeterPathStruct path = new MeterPathStruct();
            // A Qty of zero or below, or a structure with no children, returns a path with default
            // numbers and a null hop array.
            if (count > 0)
            {
                if (xmlNode.ChildNodes.Count > 0)
                {
                    path.meter_device_name = new String[Math.Max(count - 2, 0)];
                    foreach (XmlNode tmpNoe in xmlNode.ChildNodes)
                    {
                        // Children are matched by position only. More children than Qty allows run
                        // past the end of the array and throw an IndexOutOfRangeException, and
                        // fewer children leave the trailing slots null. A child without a Value
                        // attribute throws a NullReferenceException.
                        string value = tmpNoe.Attributes["Value"].Value;
                        if (i == 0)
                            path.validtimeinmin = System.Convert.ToUInt16(value, 16);
                        else if (i == 1)
                            path.lockmodu = System.Convert.ToByte(value, 16);
                        else
                            path.meter_device_name[i - 2] = value;
                        i++;
                    }
                }
            }
            return path;
        }
    }
}
