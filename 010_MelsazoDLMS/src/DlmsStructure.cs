/*
 * Holds a structure's members and converts them between an XML fragment, a hex PDU string that
 * starts with tag 02 and a member count, and the untagged layout used inside a compact array. Each
 * member is handed to DlmsDataItem in order, which recurses into nested structures and arrays
 * while consuming a shared string passed by ref.
 */
using System;
using System.Linq;
using System.Text;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace Melsazo.DLMS
{
	public class DlmsStructure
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
                itemsStr.Append("<Structure Qty=\"0000\" />");
            }
            else
            {
                // Qty carries the count as EncodeVarLength produces it, the same text that follows
                // tag 02 in the PDU.
                qtyHexString = UsefulFunction.EncodeVarLength(items.Length);
                qtyOutString = string.Format("\"{0}\"", qtyHexString);
                itemsStr.Append("<Structure Qty=" + qtyOutString + " >");
                foreach (DlmsDataItem item in items)
                {
                    itemsStr.Append(item.ToXml());
                }
                itemsStr.Append("</Structure>");
            }

            return itemsStr.ToString();
        }

        public bool ParseXml(ref string srcXml)
        {
            // srcXml starts after the element name, so the text up to the first '>' is the rest of
            // the opening tag, which holds Qty.
            int index = srcXml.IndexOf('>') + 1;
            string tag = srcXml.Substring(0, index);
            srcXml = srcXml.Substring(index);
            
            // Qty tells how many child elements to consume. After them, unless the tag is
            // self-closing, everything up to and including the first "</Structure>" is dropped,
            // which is the closing tag of this structure because nested children have already
            // consumed their own.
            int qty = UsefulFunction.GetQtyFromXml(tag);
            items = new DlmsDataItem[qty];
            for (int i = 0; i < qty; i++)
            {
                items[i] = new DlmsDataItem();
                items[i].ParseXml(ref srcXml);
            }

            srcXml = tag.EndsWith("/>") ? srcXml.Trim() : srcXml.Substring(srcXml.IndexOf("</Structure>") + "</Structure>".Length).Trim();
            return true;

        }

        public string ToPduStringInHex()
        {
            string s = "02";
            // items must be set here; a null list throws at items.Length, whereas DlmsArray writes
            // an empty value for it.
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
            // Members are concatenated with no tag and no count, the layout
            // PduStringIndexWhithinCompactArrayConstructor reads back from a template.
            StringBuilder itemsStringBuilder = new StringBuilder();
            foreach (DlmsDataItem di in items)
            {
                itemsStringBuilder.Append(di.ToPduStringInHexWithinCompactArray());
            }
            return itemsStringBuilder.ToString();
        }


        public bool PduStringInHexConstructor(ref string pduStringInHex)
        {
            // The string starts after the 02 tag that DlmsDataItem removed, and the count is read
            // from its front by ref.
            int length = UsefulFunction.DecodeVarLength(ref pduStringInHex);
            // every item takes at least one byte (two hex characters) of the remaining PDU
            if (length < 0 || length > pduStringInHex.Length / 2)
            {
                return false;
            }
            // All members are created before any is decoded, so after a false return the undecoded
            // ones remain as empty items with no type name, and the string stays partly consumed.
            items = new DlmsDataItem[length];
            for (int i = 0; i < length; i++)
            {
                items[i] = new DlmsDataItem();
            }
            foreach (DlmsDataItem item in items)
            {
                if(!item.PduStringInHexConstructor(ref pduStringInHex))
                {return false;}
            }
            return true;

        }

        public bool PduStringIndexWhithinCompactArrayConstructor(DlmsDataItem caDescription, ref string pduStringInHex)
        {
            // The description's Value must be a DlmsStructure whose members give, in order, the
            // type of each member to read; anything else returns false with nothing consumed.
            if (caDescription.Value is DlmsStructure)
            {
                DlmsStructure ca = caDescription.Value as DlmsStructure;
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
