/*
 * Converts between the XML form of a DLMS General Block Transfer frame and the
 * GeneralBlockTransfer fields. ParseXMLToGbt reads an incoming frame's four child elements by
 * position into the caller's struct. BuildGBTSendRequest writes the same four elements in the same
 * order for sending. ParseGBTRecvResponse takes a received frame's block data and hands its bytes
 * to the native CosemAPI decoder, so the caller gets the inner PDU back as XML. Both readers first
 * check the document type with GetXmlType.
 */
using System;
using System.Xml;
using System.Runtime.InteropServices;

namespace Melsazo.DLMS
{
    internal partial class ParseXML
    {
        /// <summary>
        /// Returns true only when the root is GeneralBlockTransfer and it has at least four
        /// children. Fields of gbt that are read before a missing child stay set even when false is
        /// returned.
        /// </summary>
        internal static bool ParseXMLToGbt(string xmlText, ref GeneralBlockTransfer gbt)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlText);
            xmlText = null; //释放内存
            XmlType xmlType = ParseXML.GetXmlType(xmlDoc);
            if (xmlType == XmlType.GeneralBlockTransfer)
            {
                XmlNode gbt_node = xmlDoc.SelectSingleNode("GeneralBlockTransfer");
                if (gbt_node != null)
                {
                    XmlNode node_node = gbt_node.FirstChild;
                    if (node_node != null)
                    {
                        // The children are matched by order, not by name: block control, block
                        // number, acknowledged block number, then data, all read from their hex
                        // Value attributes. A child that has no Value attribute throws.
                        gbt.BlockControl = Convert.ToByte(node_node.Attributes["Value"].Value, 16);
                        node_node = node_node.NextSibling;
                        if (node_node != null)
                        {
                            gbt.BlockNumber = Convert.ToUInt16(node_node.Attributes["Value"].Value, 16);
                            node_node = node_node.NextSibling;
                            if (node_node != null)
                            {
                                gbt.BlockNumberAck = Convert.ToUInt16(node_node.Attributes["Value"].Value, 16);
                                node_node = node_node.NextSibling;
                                if (node_node != null)
                                {
                                    string value = node_node.Attributes["Value"].Value;
                                    // The block data is stored as the hex string itself, not
                                    // decoded to bytes.
                                    gbt.BlockData = value;
                                    return true;
                                }
                            }
                        }
                    }
                }

                return false;
            }
            return false;
        }

        internal static string ParseGBTRecvResponse(string xmlText)
        {
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(xmlText);
            xmlText = null; //释放内存
            XmlType xmlType = ParseXML.GetXmlType(xmlDoc);
            if (xmlType == XmlType.GeneralBlockTransfer)
            {
                // A frame with no OctetString child is treated as empty data, which gives a
                // zero-length buffer below.
                XmlNode os_node = xmlDoc.SelectSingleNode("GeneralBlockTransfer/OctetString");
                string os;
                if (os_node != null)
                    os = os_node.Attributes["Value"].Value;
                else
                    os = "";
                // The hex text is decoded to raw PDU bytes and copied into unmanaged memory,
                // because the native decoder takes a pointer and a length.
                byte[] pdubuffer = UsefulFunction.OctetStringToByteArray(os);
                IntPtr iptrPdu = new IntPtr();
                int nLen = pdubuffer.Length;
                iptrPdu = Marshal.AllocHGlobal(nLen);
                Marshal.Copy(pdubuffer, 0, iptrPdu, nLen);
                IntPtr iptrXML = new IntPtr();
                CosemAPI.XmlPduStatus pst = new CosemAPI.XmlPduStatus();
                // The decoder returns its XML through iptrXML, and its status through pst.
                CosemAPI.KFCosem_PduToXml(iptrPdu, nLen, ref iptrXML, ref pst);
                // The input buffer is freed right after the call, so the decoder must not keep the
                // pointer.
                Marshal.FreeHGlobal(iptrPdu);
                os = CosemAPI.IntPtrToString(ref iptrXML);
                return os;
            }
            else
            {
                // Any other root type is an error for this method, unlike ParseXMLToGbt, which
                // returns false.
                throw new Exception("No Xml Response Type Define!");
            }
        }

        /// <summary>
        /// Writes the elements in the order ParseXMLToGbt reads them, so one method's output can be
        /// parsed back by the other: control as Unsigned in two hex digits, the block numbers as
        /// LongUnsigned in four (block 10 becomes "000A"), and the data as an OctetString.
        /// </summary>
        internal static string BuildGBTSendRequest(GeneralBlockTransfer Gbt)
        {
            XmlDocument xmlDoc = new XmlDocument();
            XmlAttribute attr = null;
            XmlElement pdu = xmlDoc.CreateElement("GeneralBlockTransfer");
            XmlNode gbt_node = xmlDoc.AppendChild(pdu);

            XmlElement unsigned_node = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = Gbt.BlockControl.ToString("X2");
            unsigned_node.SetAttributeNode(attr);
            gbt_node.AppendChild(unsigned_node);


            unsigned_node = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = Gbt.BlockNumber.ToString("X4");
            unsigned_node.SetAttributeNode(attr);
            gbt_node.AppendChild(unsigned_node);

            unsigned_node = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = Gbt.BlockNumberAck.ToString("X4");
            unsigned_node.SetAttributeNode(attr);
            gbt_node.AppendChild(unsigned_node);

            unsigned_node = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = Gbt.BlockData;
            unsigned_node.SetAttributeNode(attr);
            gbt_node.AppendChild(unsigned_node);

            return xmlDoc.InnerXml;
        }
    }
}
