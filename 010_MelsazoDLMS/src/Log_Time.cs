/*
 * Converts a log start and end datetime pair to and from an XML Structure element with a Qty
 * attribute and two children that each carry a Value attribute. LoadFromXml reads the children by
 * position and keeps both values as raw strings. ToXmlString writes them back as OctetString
 * elements, so its output is accepted by LoadFromXml.
 */
using System;
using System.Xml;
namespace Melsazo.DLMS
{
    /// <summary>
    /// the struct of "log_time" in method 22 of Class 96
    /// log_time ::= structure{
    /// log_start_datetime:octet-string,
    /// log_end_datetime:octet-string
    /// }
    /// </summary>
    public struct Log_Time
    {
        public string log_start_datetime;
        public string log_end_datetime;

        public static Log_Time LoadFromXml(string xmlText)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xmlText);
            XmlNode nd = doc.DocumentElement;

            if (nd.Name != "Structure")
                throw new Exception("Parse fail, expected Structure");
            // Qty is read as hexadecimal, so the "0002" written by ToXmlString parses to 2. A
            // missing Qty attribute fails with a NullReferenceException before this check runs.
            if (Convert.ToInt32(nd.Attributes["Qty"].Value, 16) != 2)   //exactly 2 elements
                throw new Exception("Parse fail, expected Qty=2");
            Log_Time lt = new Log_Time(); //a clean one
            // Children are taken by position only, and their element names are not checked.
            nd = nd.FirstChild;
            lt.log_start_datetime = nd.Attributes["Value"].Value;
            nd = nd.NextSibling;
            lt.log_end_datetime = nd.Attributes["Value"].Value;
            return lt;
        }

        public static string ToXmlString(Log_Time fc)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlElement nd = xmlDoc.CreateElement("Structure");  //root node
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0002";
            nd.SetAttributeNode(attr);

            XmlElement sub = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = fc.log_start_datetime;
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            sub = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = fc.log_end_datetime;
            sub.SetAttributeNode(attr);
            nd.AppendChild(sub);

            return nd.OuterXml;
        }
    }
}
