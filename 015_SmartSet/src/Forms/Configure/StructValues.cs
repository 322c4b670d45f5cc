using System;
using System.Collections.Generic;
using System.Xml;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Reads and writes one structure attribute as a list of members, each its DLMS type (the XML
    /// element name, e.g. LongUnsigned) and its value (the element's Value text, hex for numbers).
    /// </summary>
    internal static class StructValues
    {
        public static List<KeyValuePair<string, string>> Read(DLMSOperator dlmsOper, string hexObis, int classId, int attr)
        {
            XmlNodeList nodes = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, hexObis, classId, attr);
            if (nodes.Count != 1 || nodes[0].Name != "Structure")
                throw new Exception("Parse fail, expected Structure");
            return Members(nodes[0]);
        }

        public static List<KeyValuePair<string, string>> Members(XmlNode structure)
        {
            List<KeyValuePair<string, string>> members = new List<KeyValuePair<string, string>>();
            foreach (XmlNode child in structure.ChildNodes)
                members.Add(new KeyValuePair<string, string>(child.Name, child.Attributes["Value"] == null ? "" : child.Attributes["Value"].Value));
            return members;
        }

        public static XmlElement Build(XmlDocument doc, List<KeyValuePair<string, string>> members)
        {
            XmlElement structure = doc.CreateElement("Structure");
            structure.SetAttribute("Qty", members.Count.ToString("X4"));
            foreach (KeyValuePair<string, string> m in members)
            {
                XmlElement item = doc.CreateElement(m.Key);
                item.SetAttribute("Value", m.Value);
                structure.AppendChild(item);
            }
            return structure;
        }

        public static bool Write(DLMSOperator dlmsOper, string hexObis, int classId, int attr, List<KeyValuePair<string, string>> members)
        {
            XmlDocument doc = new XmlDocument();
            return Global.Set_DirectlySendAndRecvXml(doc, dlmsOper, hexObis, classId, attr, Build(doc, members));
        }

        /// <summary>Members in the order of info (name to type), each value taken from cell(i) and put back into hex.</summary>
        public static List<KeyValuePair<string, string>> Collect(Dictionary<string, string> info, Func<int, object> cell)
        {
            List<KeyValuePair<string, string>> members = new List<KeyValuePair<string, string>>();
            int i = 0;
            foreach (KeyValuePair<string, string> kv in info)
            {
                string type = kv.Value.Split('%')[0];
                members.Add(new KeyValuePair<string, string>(type, Parse(type, Convert.ToString(cell(i++)))));
            }
            return members;
        }

        /// <summary>A number's hex text shown in decimal; other types as they come.</summary>
        public static string Show(string type, string value)
        {
            if (type == "VisibleString" || type == "OctetString" || type == "DateTime" || type == "BitString" || value == "")
                return value;
            try
            {
                long v = Convert.ToInt64(value, 16);
                if (type == "Integer") v = (sbyte)v;
                else if (type == "Long") v = (short)v;
                else if (type == "DoubleLong") v = (int)v;
                return v.ToString();
            }
            catch (FormatException)
            {
                return value;
            }
        }

        /// <summary>The reverse of Show: a decimal entry back to hex of the member's width.</summary>
        public static string Parse(string type, string text)
        {
            switch (type)
            {
                case "Integer": case "Unsigned": case "Enum": return ((byte)Convert.ToInt64(text)).ToString("X2");
                case "Long": case "LongUnsigned": return ((ushort)Convert.ToInt64(text)).ToString("X4");
                case "DoubleLong": case "DoubleLongUnsigned": return ((uint)Convert.ToInt64(text)).ToString("X8");
                case "Long64": case "Long64Unsigned": return Convert.ToInt64(text).ToString("X16");
                case "Bool": return text == "1" || text.ToLower() == "true" ? "01" : "00";
                default: return text;
            }
        }
    }
}
