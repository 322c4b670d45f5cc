using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Xml;
using BLL;

namespace SmartSet.Forms.FID2
{
    /// <summary>
    /// Reads and writes a structure of unsigned numbers at one attribute through the data object's
    /// XML get and set, keeping each element's DLMS type so a write sends back what the meter gave.
    /// </summary>
    internal static class FID2Struct
    {
        internal static List<KeyValuePair<string, ulong>> Read(DLMSOperator dlmsOper, string obis, byte attrId)
        {
            if (dlmsOper == null)
                return null;
            Melsazo.DLMS.ClassData data = dlmsOper.GetClassDLMS._classDLMS.ClassData;
            data.OBISCode = obis;
            data.AttributeID = attrId;
            string xml = "";
            if (!data.GetRequest_XML(ref xml) || string.IsNullOrEmpty(xml))
                return null;
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            XmlNode structure = doc.SelectSingleNode("//Structure");
            if (structure == null)
                return null;
            List<KeyValuePair<string, ulong>> items = new List<KeyValuePair<string, ulong>>();
            foreach (XmlNode node in structure.ChildNodes)
            {
                if (node.Attributes == null || node.Attributes["Value"] == null)
                    return null;
                items.Add(new KeyValuePair<string, ulong>(node.Name, ulong.Parse(node.Attributes["Value"].Value, NumberStyles.HexNumber)));
            }
            return items;
        }

        internal static bool Write(DLMSOperator dlmsOper, string obis, byte attrId, string[] types, ulong[] values)
        {
            if (dlmsOper == null)
                return false;
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("<Structure Qty=\"{0:X4}\">", values.Length);
            for (int i = 0; i < values.Length; i++)
                sb.AppendFormat("<{0} Value=\"{1}\"/>", types[i], values[i].ToString("X" + HexDigits(types[i])));
            sb.Append("</Structure>");
            Melsazo.DLMS.ClassData data = dlmsOper.GetClassDLMS._classDLMS.ClassData;
            data.OBISCode = obis;
            data.AttributeID = attrId;
            return data.SetRequest_XML(sb.ToString());
        }

        private static int HexDigits(string type)
        {
            switch (type)
            {
                case "UInt8": case "Enum": case "Boolean": return 2;
                case "UInt16": return 4;
                case "UInt64": return 16;
                default: return 8;
            }
        }
    }
}
