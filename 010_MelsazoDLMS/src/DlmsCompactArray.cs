/*
 * Converts a DLMS compact array between three forms: an object holding a type template and its
 * items, XML text, and a hex string of the encoded PDU. The template lives in contentDescription.
 * When the template is missing but items exist, ToXml and ToPduStringInHex adopt the first item as
 * the template and keep it. Writing walks the template through a pair of recursive type-to-tag
 * switches, then asks each item to write itself. Reading runs the matching recursive parsers,
 * which consume the ref string from the front, so the caller's string is left at whatever follows
 * the array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Pairs a type template with the element values. The template is written once, ahead of all
    /// elements, in both output forms, and it is never checked against the individual items.
    /// </summary>
    public class DlmsCompactArray
    {
        /// <summary>
        /// Element values in order. When no template is set, null and empty are both treated as
        /// having no elements.
        /// </summary>
        private DlmsDataItem[] items;
        /// <summary>
        /// 获取或设置用于保存并访问 DlmsDataItem 对象序列的属性
        /// </summary>
        public DlmsDataItem[] Items
        {
            get { return items; }
            set { items = value; }
        }

        /// <summary>
        /// Type template. It may stay null until ToXml or ToPduStringInHex copies items[0] into it,
        /// or until one of the parsers sets it.
        /// </summary>
        private DlmsDataItem contentDescription;

        /// <summary>
        /// 获取或设置属性,表示 CompactArray 类型的内容描述
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DlmsDataItem ContentDescription
        {
            get { return contentDescription; }
            set { contentDescription = value; }
        }

        public string ToXml()
        {

            string hexOfQty;
            string qty = "";

            StringBuilder sbRet = new StringBuilder();
            sbRet.Append("<CompactArray>");
            // With no template, the first item stands in for it. An array with neither a template
            // nor items is written as NullData and nothing else.
            if (contentDescription == null)
            {
                if (items == null || items.Length == 0)
                {
                    sbRet.Append("<NullData />");
                    sbRet.Append("</CompactArray>");
                    return sbRet.ToString();
                }
                else
                {
                    // Stores the first item permanently, so later calls reuse it even if Items is
                    // replaced afterwards.
                    contentDescription = items[0];
                }
            }

            sbRet.Append("<ContentsDescription>");
            sbRet.Append(ToXml_ContentDescription(contentDescription));
            sbRet.Append("</ContentsDescription>");

            // Qty is the item count, encoded by EncodeVarLength, the same helper the PDU form uses
            // for its byte length. Items must be non-null here once a template has been set.
            hexOfQty = UsefulFunction.EncodeVarLength(Items.Length);
            qty = string.Format("\"{0}\"", hexOfQty);
            sbRet.Append("<ArrayContents Qty=" + qty + " >");
            // Each item writes its own full XML, so the elements carry their values while the
            // template carries only types.
            foreach (var item in items)
            {
                sbRet.Append(item.ToXml());
            }
            sbRet.Append("</ArrayContents>");

            sbRet.Append("</CompactArray>");

            return sbRet.ToString();
        }

        /// <summary>
        /// Expects srcXml to begin at &lt;ContentsDescription&gt;, meaning the caller has already
        /// consumed the opening &lt;CompactArray&gt; tag. On success, srcXml is left just past
        /// &lt;/CompactArray&gt;. Returns false when nothing follows the template; a missing
        /// ContentsDescription tag throws instead.
        /// </summary>
        public bool ParseXml(ref string srcXml)
        {
            //trans to ContenDescription

            int index = srcXml.IndexOf('>') + 1;
            // For "<ContentsDescription><TypeDescription ...", index is 21. After the leading '<'
            // is dropped, the first 21 characters are "ContentsDescription><", which passes the
            // prefix test. Substring(20) below then starts at "<TypeDescription".
            srcXml = srcXml.Substring(1);
            if (!srcXml.Substring(0, index).StartsWith("ContentsDescription", StringComparison.OrdinalIgnoreCase))
            {
                throw new Exception("Can't found [ContentsDescription] tag node");
            }
            else
            {
                srcXml = srcXml.Substring(index - 1).Trim();

                DlmsDataItem contentDiscription = this.ParseXml_ContentDescription(ref srcXml);
                if (contentDiscription == null)
                    return false;

                this.contentDescription = contentDiscription;

                // Skips everything up to and including </ContentsDescription>, which also passes
                // over the closing Array and Structure tags that ParseXml_ContentDescription
                // leaves unread.
                srcXml = srcXml.Substring(srcXml.IndexOf("</ContentsDescription>") + "</ContentsDescription>".Length).Trim();
                if (String.IsNullOrEmpty(srcXml))
                    return false;
            }

            //Qty attribute
            int qty = UsefulFunction.GetQtyFromXml(ref srcXml);
            // The Qty of the ArrayContents tag sets the element count. Each DlmsDataItem.ParseXml
            // call consumes one element from the front of srcXml.
            this.items = new DlmsDataItem[qty];

            for (int i = 0; i < qty; i++)
            {
                this.items[i] = new DlmsDataItem();
                this.items[i].ParseXml(ref srcXml);
            }

            // </ArrayContents> is not matched separately; searching for </CompactArray> steps over
            // it.
            srcXml = srcXml.Substring(srcXml.IndexOf("</CompactArray>") + "</CompactArray>".Length);
            return true;
        }

        /// <summary>
        /// Builds tag "13", then the hex template, then the content length, then the concatenated
        /// item encodings. Returns an empty string when there is neither a template nor any items.
        /// </summary>
        public string ToPduStringInHex()
        {
            //check for ContentDescription
            if (contentDescription == null)
            {
                if (items == null || items.Length == 0)
                    return "";
                else
                {
                    contentDescription = items[0];
                }
            }
            StringBuilder result = new StringBuilder();


            result.Append("13"); //add tag of compact array;

            result.Append(GetContentDescription(contentDescription));

            StringBuilder content = new StringBuilder();

            foreach (DlmsDataItem item in items)
            {
                content.Append(item.ToPduStringInHexWithinCompactArray());
            }
            // Two hex characters make one byte, so the length counts bytes of item content rather
            // than items. For example, three items encoding to "0001" each give 12 characters and
            // a length of 6. PduStringInHexConstructor uses this length to find where the content
            // ends.
            int size = content.ToString().Length / 2;

            result.Append(UsefulFunction.EncodeVarLength(size));

            result.Append(content.ToString());

            return result.ToString();
        }

        /// <summary>
        /// Recursively renders the template as XML, matching type names case-insensitively; both
        /// Bool and Boolean become Bool. For Structure and Array, Value must hold a DlmsStructure
        /// or DlmsArray respectively. Any other type name throws.
        /// </summary>
        private string ToXml_ContentDescription(DlmsDataItem ddi)
        {
            string typeName = ddi.TypeName.ToUpper();

            switch (typeName)
            {
                case "BOOL":
                case "BOOLEAN":
                    return "<TypeDescription Value=\"Bool\" />";
                case "BITSTRING":
                    return "<TypeDescription Value=\"BitString\" />";
                case "DOUBLELONG":
                    return "<TypeDescription Value=\"DoubleLong\" />";
                case "DOUBLELONGUNSIGNED":
                    return "<TypeDescription Value=\"DoubleLongUnsigned\" />";
                case "OCTETSTRING":
                    return "<TypeDescription Value=\"OctetString\" />";
                case "VISIBLESTRING":
                    return "<TypeDescription Value=\"VisibleString\" />";
                case "INTEGER":
                    return "<TypeDescription Value=\"Integer\" />";
                case "LONG":
                    return "<TypeDescription Value=\"Long\" />";
                case "UNSIGNED":
                    return "<TypeDescription Value=\"Unsigned\" />";
                case "LONGUNSIGNED":
                    return "<TypeDescription Value=\"LongUnsigned\" />";
                case "LONG64":
                    return "<TypeDescription Value=\"Long64\" />";
                case "LONG64UNSIGNED":
                    return "<TypeDescription Value=\"Long64Unsigned\" />";
                case "ENUM":
                    return "<TypeDescription Value=\"Enum\" />";
                case "FLOAT32":
                    return "<TypeDescription Value=\"Float32\" />";
                case "FLOAT64":
                    return "<TypeDescription Value=\"Float64\" />";
                case "STRUCTURE":
                    {
                        StringBuilder sb = new StringBuilder();
                        DlmsStructure dsst = (DlmsStructure)ddi.Value;
                        string hexOfQty = UsefulFunction.EncodeVarLength(dsst.Items.Length);
                        string qty = string.Format("\"{0}\"", hexOfQty);
                        sb.Append("<Structure Qty=" + qty + " >");
                        foreach (var dditem in dsst.Items)
                        {
                            sb.Append(ToXml_ContentDescription(dditem));
                        }
                        sb.Append("</Structure>");

                        return sb.ToString();
                    }
                case "ARRAY":
                    {
                        StringBuilder sb = new StringBuilder();
                        // Unlike the PDU form, which keeps only the first element's type, every
                        // array element is described here. ParseXml_ContentDescription therefore
                        // reads Qty descriptions back.
                        DlmsArray dsst = (DlmsArray)ddi.Value;
                        string hexOfQty = UsefulFunction.EncodeVarLength(dsst.Items.Length);
                        string qty = string.Format("\"{0}\"", hexOfQty);
                        sb.Append("<Array Qty=" + qty + " >");
                        foreach (var dditem in dsst.Items)
                        {
                            sb.Append(ToXml_ContentDescription(dditem));
                        }
                        sb.Append("</Array>");

                        return sb.ToString();
                    }
                case "NULL":
                    return "<TypeDescription Value=\"Null\" />";
                default:
                    throw new Exception("Unrecognized Type");
            }
        }

        /// <summary>
        /// Reads one type description from the front of srcXml, which must start at its '&lt;', and
        /// recurses for Array and Structure using their Qty. The element name is taken up to the
        /// first space, so every tag needs an attribute after its name. For &lt;TypeDescription
        /// Value="Long" /&gt;, the default branch passes Value="Long" /&gt; to GetValueFromXml, and
        /// the result becomes TypeName.
        /// </summary>
        private DlmsDataItem ParseXml_ContentDescription(ref string srcXml)
        {
            DlmsDataItem data = new DlmsDataItem();
            srcXml = srcXml.Substring(1).Trim();
            int sp = srcXml.IndexOf(' ');

            string str = "";
            string sType = srcXml.Substring(0, sp).ToLower();
            srcXml = srcXml.Substring(sp + 1).Trim();
            switch (sType)
            {
                case "array":
                    sp = srcXml.IndexOf('>') + 1;
                    str = srcXml.Substring(0, sp);
                    srcXml = srcXml.Substring(sp);
                    int qtyArray = UsefulFunction.GetQtyFromXml(str);
                    data.TypeName = "Array";
                    DlmsArray varr = new DlmsArray();
                    varr.Items = new DlmsDataItem[qtyArray];
                    for (int i = 0; i < qtyArray; i++)
                    {
                        varr.Items[i] = this.ParseXml_ContentDescription(ref srcXml);
                    }
                    // Closing </Array> and </Structure> tags are not consumed here.
                    data.Value = varr;
                    break;
                case "structure":
                    sp = srcXml.IndexOf('>') + 1;
                    str = srcXml.Substring(0, sp);
                    srcXml = srcXml.Substring(sp);
                    int qtyStruct = UsefulFunction.GetQtyFromXml(str);
                    data.TypeName = "Structure";
                    DlmsStructure vStruct = new DlmsStructure();
                    vStruct.Items = new DlmsDataItem[qtyStruct];

                    for (int i = 0; i < qtyStruct; i++)
                    {
                        vStruct.Items[i] = this.ParseXml_ContentDescription(ref srcXml);
                    }
                    data.Value = vStruct;
                    break;
                default:
                    sp = srcXml.IndexOf('>') + 1;
                    str = srcXml.Substring(0, sp);
                    srcXml = srcXml.Substring(sp);
                    data.TypeName = UsefulFunction.GetValueFromXml(str);
                    break;
            }

            return data;
        }

        /// <summary>
        /// Recursively renders the template as hex type tags, one two-digit tag per simple type.
        /// Structure writes "02", its member count and each member's tags; Array writes "01", its
        /// element count and only the first element's tags. A structure of Long and Unsigned
        /// becomes "02", the encoded count 2, then "10" and "11". Unknown type names throw.
        /// </summary>
        private string GetContentDescription(DlmsDataItem ddi)
        {
            string typeName = ddi.TypeName.ToUpper();

            switch (typeName)
            {
                case "BOOL":
                case "BOOLEAN":
                    return "03";
                case "BITSTRING":
                    return "04";
                case "DOUBLELONG":
                    return "05";
                case "DOUBLELONGUNSIGNED":
                    return "06";
                case "OCTETSTRING":
                    return "09";
                case "VISIBLESTRING":
                    return "0A";
                case "INTEGER":
                    return "0F";
                case "LONG":
                    return "10";
                case "UNSIGNED":
                    return "11";
                case "LONGUNSIGNED":
                    return "12";
                case "LONG64":
                    return "14";
                case "LONG64UNSIGNED":
                    return "15";
                case "ENUM":
                    return "16";
                case "FLOAT32":
                    return "17";
                case "FLOAT64":
                    return "18";
                case "STRUCTURE":
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("02");
                        DlmsStructure dsst = (DlmsStructure)ddi.Value;
                        sb.Append(UsefulFunction.EncodeVarLength(dsst.Items.Length));

                        foreach (var dditem in dsst.Items)
                        {
                            sb.Append(GetContentDescription(dditem));
                        }
                        return sb.ToString();
                    }
                case "ARRAY":
                    {
                        StringBuilder sb = new StringBuilder();
                        sb.Append("01");
                        DlmsArray dsst = (DlmsArray)ddi.Value;
                        sb.Append(UsefulFunction.EncodeVarLength(dsst.Items.Length));
                        // An array with zero elements gets only its tag and count, with no element
                        // type.
                        if (dsst.Items != null && dsst.Items.Length != 0)
                        {
                            sb.Append(GetContentDescription(dsst.Items[0]));
                        }
                        return sb.ToString();
                    }
                case "NULL":
                    return "00";
                default:
                    throw new Exception("Unrecognized Type");
            }
        }

        /// <summary>
        /// Rebuilds the array from a hex PDU string that starts at the template, after the "13" tag
        /// has been consumed, and consumes the string through the last item. Returns false when the
        /// template does not parse or the declared length exceeds what remains. The template is
        /// stored before the length check, so a false return can still leave it replaced.
        /// </summary>
        public bool PduStringInHexConstructor(ref string pduStringInHex)
        {
            DlmsDataItem strDescHead = this.ContentDescriptionConstructor(ref pduStringInHex);
            if (strDescHead == null)
                return false;
            this.contentDescription = strDescHead;

            int dataLen = UsefulFunction.DecodeVarLength(ref pduStringInHex);

            // Turns the byte length into the string length expected once the content is consumed.
            // With 20 characters left and a length of 6 bytes, items are read until 8 characters
            // remain; those belong to whatever follows the array.
            dataLen = pduStringInHex.Length - dataLen * 2; // hex strs length

            if (dataLen < 0)
            {
                return false;
            }
            else
            {
                List<DlmsDataItem> itemList = new List<DlmsDataItem>();
                // The item count is not stored in the PDU, so items are read until the declared
                // byte length is used up.
                while (pduStringInHex.Length > dataLen)
                {
                    DlmsDataItem item = new DlmsDataItem();
                    // Every item takes its type name from the template and parses against it.
                    item.TypeName = strDescHead.TypeName;
                    item.PduStringIndexWhithinCompactArrayConstructor(strDescHead, ref pduStringInHex);
                    itemList.Add(item);
                }
                this.items = itemList.ToArray();
                return true;
            }

        }

        /// <summary>
        /// Reads one type description from the front of a hex string and consumes it. Returns null
        /// on a null, empty or one-character string, or on any tag not listed. Tags are matched as
        /// exact text, so lowercase hex such as "0a" is rejected. On a null return, anything
        /// already consumed by nested calls stays consumed.
        /// </summary>
        private DlmsDataItem ContentDescriptionConstructor(ref string pduStringInHex)
        {
            DlmsDataItem ddi = new DlmsDataItem();

            if (pduStringInHex == null || pduStringInHex.Length < 2)
                return null;

            string sTag = pduStringInHex.Substring(0, 2);
            switch (sTag)
            {
                case "00"://NULL
                    {
                        ddi.TypeName = "Null";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                case "01"://Array
                    {
                        ddi.TypeName = "Array";
                        pduStringInHex = pduStringInHex.Substring(2);
                        DlmsArray dsat = new DlmsArray();
                        int arrLen = UsefulFunction.DecodeVarLength(ref pduStringInHex);
                        // Rejects counts larger than the number of bytes left, which keeps a
                        // damaged count from allocating a huge array.
                        if (arrLen < 0 || arrLen > pduStringInHex.Length / 2)
                            return null;
                        DlmsDataItem arrContent = this.ContentDescriptionConstructor(ref pduStringInHex);
                        if (arrContent == null)
                            return null;
                        dsat.Items = new DlmsDataItem[arrLen];
                        for (int i = 0; i < arrLen; i++)
                        {
                            // Each slot holds the same template object, so a change made through
                            // one element's description shows in all of them.
                            dsat.Items[i] = arrContent;
                        }
                        ddi.Value = dsat;
                    }
                    break;
                case "02"://Structure
                    {
                        ddi.TypeName = "Structure";
                        pduStringInHex = pduStringInHex.Substring(2);
                        DlmsStructure dsst = new DlmsStructure();
                        int arrLen = UsefulFunction.DecodeVarLength(ref pduStringInHex);
                        if (arrLen < 0 || arrLen > pduStringInHex.Length / 2)
                            return null;
                        dsst.Items = new DlmsDataItem[arrLen];
                        for (int i = 0; i < arrLen; i++)
                        {
                            // Each member description needs at least a two-character tag.
                            if (pduStringInHex.Length < 2)
                                return null;
                            dsst.Items[i] = this.ContentDescriptionConstructor(ref pduStringInHex);
                            if (dsst.Items[i] == null)
                                return null;
                        }
                        ddi.Value = dsst;
                    }
                    break;
                case "03"://Bool
                    {
                        // Tag "03" yields "Boolean", which GetContentDescription and
                        // ToXml_ContentDescription also accept.
                        ddi.TypeName = "Boolean";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                case "04"://BitString
                    {
                        ddi.TypeName = "BitString";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                case "05"://DoubleLong
                    {
                        ddi.TypeName = "DoubleLong";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                case "06"://DoubleLongUnsigned
                    {
                        ddi.TypeName = "DoubleLongUnsigned";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                case "09"://OctetString
                    {
                        ddi.TypeName = "OctetString";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                case "0A"://VisibleString
                    {
                        ddi.TypeName = "VisibleString";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                case "0F"://Integer
                    {
                        ddi.TypeName = "Integer";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                case "10"://Long
                    {
                        ddi.TypeName = "Long";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                case "11":
                    {
                        ddi.TypeName = "Unsigned";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                case "12"://LongUnsigned
                    {
                        ddi.TypeName = "LongUnsigned";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                case "14"://Long64
                    {
                        ddi.TypeName = "Long64";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                case "15"://Long64Unsigned
                    {
                        ddi.TypeName = "Long64Unsigned";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                case "16"://Enum
                    {
                        ddi.TypeName = "Enum";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                case "17"://Float32
                    {
                        ddi.TypeName = "Float32";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                case "18"://Float64
                    {
                        ddi.TypeName = "Float64";
                        pduStringInHex = pduStringInHex.Substring(2);
                    }
                    break;
                default:
                    return null;
            }
            return ddi;
        }

    }
}
