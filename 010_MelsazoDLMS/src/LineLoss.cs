/*
 * Parses line-loss records from XML into LineLoss values, either from one Structure or from an
 * Array of them. Each record is a timestamp followed by eleven numeric totals. Each record must be
 * a Structure whose hex Qty equals 12, and its children are read strictly in field order without
 * checking their element names. Both methods only load; there is no writer for this struct.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS
{
    public struct LineLoss
    {
        public string datatime;
        public ulong SuppliedImportActive;
        public ulong SuppliedExportActive;
        public ulong SuppliedImportReactive;
        public ulong SuppliedExportReactive;
        public ulong ConsumedImportActive;
        public ulong ConsumedExportActive;
        public ulong ConsumedImportReactive;
        public ulong ConsumedExportReactive;
        public ulong SuppliedAll;
        public ulong ConsumedAll;
        public long Lineloss;

        public static LineLoss LoadFromXml(string xmlText)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlText);

            XmlNode node = xmlDoc.DocumentElement;

            if (node.Name != "Structure")
            {
                throw new Exception("Parse fail, expected Structure");
            }
            // The decimal 12 is compared against a hexadecimal reading, so the attribute must be
            // "000C". The text "0012" would parse as 18 and fail.
            if (System.Convert.ToInt32(node.Attributes["Qty"].Value, 16) != 12)
            {
                throw new Exception("Parse fail, expected Qty=12");
            }

            LineLoss lineLoss = new LineLoss();
            node = node.FirstChild;
            // datatime keeps the raw Value text, and no date parsing is done.
            lineLoss.datatime = node.Attributes["Value"].Value;
            node = node.NextSibling;
            // The counters are unsigned 64-bit hex values. Text longer than sixteen significant
            // digits throws an OverflowException.
            lineLoss.SuppliedImportActive = System.Convert.ToUInt64(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            lineLoss.SuppliedExportActive = System.Convert.ToUInt64(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            lineLoss.SuppliedImportReactive = System.Convert.ToUInt64(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            lineLoss.SuppliedExportReactive = System.Convert.ToUInt64(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            lineLoss.ConsumedImportActive = System.Convert.ToUInt64(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            lineLoss.ConsumedExportActive = System.Convert.ToUInt64(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            lineLoss.ConsumedImportReactive = System.Convert.ToUInt64(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            lineLoss.ConsumedExportReactive = System.Convert.ToUInt64(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            lineLoss.SuppliedAll = System.Convert.ToUInt64(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            lineLoss.ConsumedAll = System.Convert.ToUInt64(node.Attributes["Value"].Value, 16);
            node = node.NextSibling;
            // Lineloss alone is parsed as signed. Sixteen-digit hex is read as two's complement,
            // so "FFFFFFFFFFFFFFFF" gives -1 and "0000000000000005" gives 5.
            lineLoss.Lineloss = System.Convert.ToInt64(node.Attributes["Value"].Value, 16);
            return lineLoss;
        }

        public static List<LineLoss> ListLoadFromXml(string xmlText)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlText);

            XmlElement rootElement = xmlDoc.DocumentElement;

            // The Array's Qty is not checked. Each child present is re-serialised and run through
            // LoadFromXml, so one malformed record fails the whole list. An empty Array gives an
            // empty list.
            if (rootElement.Name != "Array")
            {
                throw new Exception("Parse fail, expected Array");
            }

            XmlNodeList xmlNodeList = rootElement.ChildNodes;
            List<LineLoss> lineLoss = new List<LineLoss>();
            foreach (var xmlNode in xmlNodeList)
            {
                LineLoss value = LineLoss.LoadFromXml(((XmlNode)xmlNode).OuterXml);
                lineLoss.Add(value);
            }

            return lineLoss;
        }
    }
}
