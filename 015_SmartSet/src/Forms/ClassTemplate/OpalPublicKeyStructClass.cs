/*
 * Writes four octet strings (IV, ephemeral key, public key and authentication tag) as one
 * structure to the meter attribute described by dataItem. Set builds an XML tree with one
 * OctetString element per field and passes it, with the item's OBIS code, class id and attribute,
 * to Global.Set_DirectlySendAndRecvXml. Set reads dataItem, so the item must be supplied through
 * the two-argument constructor or the public field first.
 */
using System;
using System.Xml;

namespace SmartSet.Forms.ClassTemplate
{
    public class OpalPublicKeyStructClass : BaseClass
    {
        MeterClass meterClass;

        public SmartSet.Forms.Read.DataItem dataItem;

        public string IV;//octet-string
        public string EphemeralKey;//octet-string
        public string PublicKey;//octet-string
        public string AuthenticationTag;//octet-string

        public OpalPublicKeyStructClass()
        { }

        public OpalPublicKeyStructClass(MeterClass meter, SmartSet.Forms.Read.DataItem item)
        {
            this.meterClass = meter;
            this.dataItem = item;
        }

        /// <summary>
        /// send these data to meter
        /// </summary>
        public bool Set(BLL.DLMSOperator dlmsOper)
        {
            bool b = false;
            try
            {
                XmlDocument xmlDoc = new XmlDocument();
                XmlElement root = xmlDoc.CreateElement("Structure");
                // The Qty value 0004 matches the four OctetString children appended below, so keep
                // the two in step if an element is added or removed.
                root.SetAttribute("Qty", "0004");
                // Append order fixes each value's position in the structure: IV first, then
                // ephemeral key, public key and authentication tag.
                XmlElement elem = xmlDoc.CreateElement("OctetString");
                elem.SetAttribute("Value", this.IV);
                root.AppendChild(elem);

                elem = xmlDoc.CreateElement("OctetString");
                elem.SetAttribute("Value", this.EphemeralKey);
                root.AppendChild(elem);

                elem = xmlDoc.CreateElement("OctetString");
                elem.SetAttribute("Value", this.PublicKey);
                root.AppendChild(elem);

                elem = xmlDoc.CreateElement("OctetString");
                elem.SetAttribute("Value", this.AuthenticationTag);
                root.AppendChild(elem);

                // ClassID and Attribute are converted here, so a non-numeric or out-of-range value
                // throws, and the catch passes that exception on to the caller.
                if (Global.Set_DirectlySendAndRecvXml(xmlDoc,
                    dlmsOper,
                    this.dataItem.oBis,
                    Convert.ToUInt16(this.dataItem.ClassID),
                    Convert.ToByte(this.dataItem.Attribute),
                    root)
                    )
                {
                    return true;
                }
            }
            catch (System.Exception ex)
            { throw ex; }

            // b is never changed, so this returns false whenever the send reports failure.
            return b;
        }

        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }
    }
}
