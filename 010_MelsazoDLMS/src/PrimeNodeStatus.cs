/*
 * Reads one status record, or an Array of them, from a Structure whose children are taken by
 * position into nine fields. Numeric children are parsed as hex, the modem identifier passes
 * through GetEUI48Address, and the time and status children are kept as their raw Value text.
 * ListLoadFromXml reparses each child of an Array root through LoadFromXml.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    public struct PrimeNodeStatus
    {
        public ushort Sap_id;
        public String MeterName;
        public byte CommType;
        public String ModenId;
        public byte ModenStatus;
        public String RegisterTime;
        public String LeaveTime;
        public String ReceivTime;
        public String MeterStatus;

        public static PrimeNodeStatus LoadFromXml(string xmlText)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlText);
            System.Xml.XmlNode node = xmlDoc.DocumentElement;
            if (node.Name != "Structure")
            {
                throw new System.Exception("Parse fail, expected Structure");
            }
            // Qty must exist and be valid hex or this throws, but any count is accepted. Only
            // children with a Value attribute in the nine expected positions matter.
            System.Convert.ToInt32(node.Attributes["Qty"].Value, 16);
            PrimeNodeStatus gnt = new PrimeNodeStatus();
            node = node.FirstChild;
            gnt.Sap_id = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            gnt.MeterName = node.Attributes["Value"].Value;
            node = node.NextSibling;
            gnt.CommType = System.Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            // A 48-character value is converted to hex; any other length is stored unchanged.
            gnt.ModenId = GetEUI48Address(node.Attributes["Value"].Value);
            node = node.NextSibling;
            gnt.ModenStatus = System.Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            // The three times and MeterStatus are stored exactly as the Value text, with no
            // parsing.
            gnt.RegisterTime = node.Attributes["Value"].Value;
            node = node.NextSibling;
            gnt.LeaveTime = node.Attributes["Value"].Value;
            node = node.NextSibling;
            gnt.ReceivTime = node.Attributes["Value"].Value;
            node = node.NextSibling;
            gnt.MeterStatus = node.Attributes["Value"].Value;
            node = node.NextSibling;

            return gnt;
        }

        /// <summary>
        /// Treats a 48-character input as 48 binary digits and emits two hex digits per group of
        /// eight. For example, "00000000000100011010101111111111..." begins "0011ABFF", and 48 bits
        /// give 12 hex characters. Any other trimmed length returns the input as it is.
        /// </summary>
        private static String GetEUI48Address(String src)
        {
            if (src.Trim().Length != 48)
            {
                return src;
            }
            String result = String.Empty;
            while (true)
            {
                if (String.IsNullOrEmpty(src) || src.Length < 8)
                {
                    break;
                }
                // Base-2 conversion throws if a group holds a character other than 0 or 1.
                result += Convert.ToByte(src.Substring(0, 8), 2).ToString("X2");
                src = src.Substring(8);
            }
            return result;
        }

        public static List<PrimeNodeStatus> ListLoadFromXml(string xmlText)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlText);
            System.Xml.XmlElement rootElt = xmlDoc.DocumentElement;
            if (rootElt.Name != "Array")
            {
                throw new System.Exception("Parse fail, expected Array");
            }
            System.Xml.XmlNodeList Childrens = rootElt.ChildNodes;
            List<PrimeNodeStatus> gnts = new List<PrimeNodeStatus>();
            // The root's Qty is not checked. Each child is reparsed alone, so one malformed record
            // aborts the whole list.
            foreach (System.Xml.XmlNode xn in Childrens)
            {
                PrimeNodeStatus gnt = LoadFromXml(xn.OuterXml);
                gnts.Add(gnt);
            }
            return gnts;
        }
    }
}
