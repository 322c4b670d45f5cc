/*
 * Reads one node record, or an Array of them, from a Structure that must report Qty 8. Its eight
 * children are taken by position into identifier, address, level and serial-number fields. Numeric
 * values are parsed as hex. The address child goes through GetEUI48Address, and the serial number
 * through UsefulFunction.OctetStringToString. ListLoadFromXml reparses each child of an Array root
 * through LoadFromXml.
 */
using System;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    public struct PrimeNodeType
    {
        public byte LocalSwitchIdentifier;
        public byte SwitchIdentifier;
        public ushort Reserved;
        public ushort LocalNodeIdentifier;
        public string EUI48Address;
        public ushort CL432AddressOfSN;
        public byte SnLevelInPrimeNetwork;
        public string SerialNumber;

        public static PrimeNodeType LoadFromXml(string xmlText)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlText);
            System.Xml.XmlNode node = xmlDoc.DocumentElement;
            if (node.Name != "Structure")
            {
                throw new System.Exception("Parse fail, expected Structure");
            }
            // Parsed in base 16, so "0008" and "8" pass; a missing Qty attribute throws.
            if (System.Convert.ToInt32(node.Attributes["Qty"].Value, 16) != 8)
            {
                throw new System.Exception("Parse fail, expected Qty=8");
            }
            PrimeNodeType gnt = new PrimeNodeType();
            // Children are read by position only, and fewer than eight leave node null so that a
            // later access throws.
            node = node.FirstChild;
            gnt.LocalSwitchIdentifier = System.Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            gnt.SwitchIdentifier = System.Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            // Even this field must hold valid hex that fits in 16 bits, or parsing throws.
            gnt.Reserved = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            gnt.LocalNodeIdentifier = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            // Converted to hex only when the Value is exactly 48 characters; otherwise it is kept
            // as given.
            gnt.EUI48Address = GetEUI48Address(node.Attributes["Value"].Value);
            node = node.NextSibling;
            gnt.CL432AddressOfSN = System.Convert.ToUInt16(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            gnt.SnLevelInPrimeNetwork = System.Convert.ToByte(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            // Unlike the other string fields, this one is passed through
            // UsefulFunction.OctetStringToString instead of being stored as raw text.
            gnt.SerialNumber = UsefulFunction.OctetStringToString(node.Attributes["Value"].Value);
            return gnt;
        }

        /// <summary>
        /// Splits a 48-character binary string into groups of eight and appends each as two hex
        /// digits. For example, "00000001" followed by "11111111" starts "01FF", giving 12
        /// characters in total. Any other trimmed length returns the input unchanged.
        /// </summary>
        private static String GetEUI48Address(String src)
        {
            if (src.Trim().Length != 48)
            {
                return src;
            }
            String result = String.Empty;
            while(true)
            {
                if (String.IsNullOrEmpty(src) || src.Length < 8)
                {
                        break;
                }
                // Convert with base 2 throws on any character other than 0 or 1.
                result += Convert.ToByte(src.Substring(0, 8), 2).ToString("X2");
                src = src.Substring(8);
            }
            return result;
        }

        public static List<PrimeNodeType> ListLoadFromXml(string xmlText)
        {
            System.Xml.XmlDocument xmlDoc = new System.Xml.XmlDocument();
            xmlDoc.LoadXml(xmlText);
            System.Xml.XmlElement rootElt = xmlDoc.DocumentElement;
            if (rootElt.Name != "Array")
            {
                throw new System.Exception("Parse fail, expected Array");
            }
            System.Xml.XmlNodeList Childrens = rootElt.ChildNodes;
            List<PrimeNodeType> gnts = new List<PrimeNodeType>();
            // The root's Qty is not checked. An empty Array gives an empty list, and one bad child
            // aborts the call.
            foreach (System.Xml.XmlNode xn in Childrens)
            {
                PrimeNodeType gnt = LoadFromXml(xn.OuterXml);
                gnts.Add(gnt);
            }
            return gnts;
        }
    }
}
