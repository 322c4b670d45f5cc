/*
 * Holds an array's element list and converts it between an XML fragment, a hex PDU string that
 * starts with tag 01 and an element count, and the untagged payload used inside a compact array.
 * Each element is handed to DlmsDataItem in order, which recurses into nested containers. Parsing
 * consumes a shared string passed by ref, which starts just after the part the calling
 * DlmsDataItem has already removed.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Melsazo.DLMS
{
	public class DlmsArray
    {
        private DlmsDataItem[] items;

		public DlmsDataItem[] Items
        {
            get
            {
                return items;
            }
            set
            {
                this.items = value;
            }
        }

        public string ToXml()
        {
            string qtyHexString;
            string qtyOutString = "";
            StringBuilder itemsStr = new StringBuilder();

            if (items == null)
            {
                itemsStr.Append("<Array Qty=\"0000\" />");
            }
            else
            {
                // Qty holds the count as EncodeVarLength produces it, the same text that
                // ToPduStringInHex writes after tag 01.
                qtyHexString = UsefulFunction.EncodeVarLength(items.Length);
                qtyOutString = string.Format("\"{0}\"", qtyHexString);
                itemsStr.Append("<Array Qty=" + qtyOutString + " >");
                foreach (DlmsDataItem item in items)
                {
                    itemsStr.Append(item.ToXml());
                }
                itemsStr.Append("</Array>");
            }
             return itemsStr.ToString();
        }
        
        public bool ParseXml(ref string srcXml)
        {
            // srcXml arrives with the element name already cut by DlmsDataItem.ParseXml, so the
            // text up to the first '>' is the rest of the opening tag, which carries Qty.
            int index = srcXml.IndexOf('>') + 1;
            string tag = srcXml.Substring(0, index);
            srcXml = srcXml.Substring(index);
            
            int qty = UsefulFunction.GetQtyFromXml(tag);
            items = new DlmsDataItem[qty];
            for (int i = 0; i < qty; i++)
            {
                items[i] = new DlmsDataItem();
                items[i].ParseXml(ref srcXml);
            }

            // A self-closing tag has no closing element. Otherwise the text through the first
            // "</Array>" is dropped; it belongs to this array because nested children have already
            // consumed their own closing tags.
            srcXml = (tag.EndsWith("/>") ? srcXml : srcXml.Substring(srcXml.IndexOf("</Array>") + "</Array>".Length)).Trim();
            return true;

        }

        public string ToPduStringInHex()
        {
            string s = "01";
            if (items == null)
            {
                string tqNil = "00";
                return s + tqNil;
            }
            string tq = UsefulFunction.EncodeVarLength(items.Length);
            StringBuilder itemsStringBuilder = new StringBuilder();
            foreach (DlmsDataItem di in items)
            {
                itemsStringBuilder.Append(di.ToPduStringInHex());
            }
            return s + tq + itemsStringBuilder.ToString();
        }

        public string ToPduStringInHexWithinCompactArray()
        {
            StringBuilder itemsStringBuilder = new StringBuilder();
            foreach (DlmsDataItem di in items)
            {
                itemsStringBuilder.Append(di.ToPduStringInHexWithinCompactArray());
            }
            return itemsStringBuilder.ToString();
        }

        public bool PduStringInHexConstructor(ref string pduStringInHex)
        {
            // The string starts after the 01 tag that DlmsDataItem removed, and the count is read
            // from its front by ref. After a false return, items may be only partly filled and the
            // string stays partly consumed.
            int length = UsefulFunction.DecodeVarLength(ref pduStringInHex);
            // every item takes at least one byte (two hex characters) of the remaining PDU
            if (length < 0 || length > pduStringInHex.Length / 2)
            {
                return false;
            }
            items = new DlmsDataItem[length];
            for (int i = 0; i < length; i++)
            {
                items[i] = new DlmsDataItem();
                if (!items[i].PduStringInHexConstructor(ref pduStringInHex))
                { return false; }
            }
            return true;
        }

        public bool PduStringIndexWhithinCompactArrayConstructor(DlmsDataItem caDescription, ref string pduStringInHex)
        {
            // The description's Value is the template: one element per template child, each
            // decoded with that child's type and no tag bytes. Any other Value returns false
            // without touching items or the string.
            if (caDescription.Value is DlmsArray)
            {
                DlmsArray ca = caDescription.Value as DlmsArray;
                items = new DlmsDataItem[ca.Items.Length];
                for (int i = 0; i < items.Length; i++)
                {
                    items[i] = new DlmsDataItem();
                    items[i].TypeName = ca.Items[i].TypeName;
                    items[i].PduStringIndexWhithinCompactArrayConstructor(ca.Items[i], ref pduStringInHex);
                }
                return true;
            }
            return false;
        }
	}
}
