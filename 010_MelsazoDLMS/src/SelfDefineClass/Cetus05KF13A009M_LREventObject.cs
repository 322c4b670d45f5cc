/*
 * Reads and writes a six-field event record held as one structure attribute; the ClassDLMS
 * constructor sets class id 1 and attribute 2. GetRequest takes the first node of the reply from
 * Read_GetXmlNodeList_BySendXML and maps its children, by position, into the struct. SetRequest
 * turns the struct back into a Structure element and sends it with Set_DirectlySendAndRecvXml.
 * XmlToStruct and ObjectToXml use the same field order and hex widths, so a record that was read
 * can be written back in the same layout.
 */
using System;
using System.Xml;

namespace Melsazo.DLMS.SelfDefineClass
{
    #region Structure
    /// <summary>
    /// Numeric fields travel as hex text in the XML, while lr_version and client_system_title stay
    /// as the raw Value strings.
    /// </summary>
    public struct Struct_Cetus05KF13A009M_LREventObject
    {
        public byte event_code;
        public UInt32 lr_crc;
        public string lr_version;
        public string client_system_title;
        public UInt16 trial_counter;
        public byte status;
    }
    #endregion

    public class ClassCetus05KF13A009M_LREventObject : ClassBase
    {
        #region Gets and Sets Properties and fields
        /// <summary>
        /// GetRequest fills this field and SetRequest serializes it. Because it is a struct,
        /// EventObject returns a copy, so a changed field only takes effect after the whole struct
        /// is assigned back through the setter.
        /// </summary>
        private Struct_Cetus05KF13A009M_LREventObject eventObject;
        public Struct_Cetus05KF13A009M_LREventObject EventObject
        {
            set { this.eventObject = value; }
            get { return this.eventObject; }
        }
        #endregion

        #region Constructor
        public ClassCetus05KF13A009M_LREventObject()
            : base()
        {
        }

        public ClassCetus05KF13A009M_LREventObject(ClassDLMS DLMS)
            : base(DLMS)
        {
            this.classId = 1;
            this.AttributeID = 2;
        }
        #endregion

        /// <summary>
        /// Failures surface as exceptions rethrown from the catch block, not as a false return. On
        /// success the struct is replaced as a whole.
        /// </summary>
        public override bool GetRequest()
        {
            bool result = true;
            try
            {
                XmlNodeList xnlResultRules = Read_GetXmlNodeList_BySendXML();
                XmlNode xnBasesInformationusb = xnlResultRules[0];
                eventObject = XmlToStruct_Cetus05KF13A009M_LREventObject(xnBasesInformationusb);
            }
            catch (Exception err)
            {
                result = false;
                throw err;
            }
            return result;
        }

        #region XmlToStruct
        /// <summary>
        /// Walks the children by position, not by element name, expecting six siblings in the order
        /// of the struct. Values such as "012C" parse as hex to 300. If fewer than six children
        /// exist, reading Attributes on a null node throws NullReferenceException.
        /// </summary>
        public Struct_Cetus05KF13A009M_LREventObject XmlToStruct_Cetus05KF13A009M_LREventObject(XmlNode aNode)
        {
            Struct_Cetus05KF13A009M_LREventObject obj = new Struct_Cetus05KF13A009M_LREventObject();

            XmlNode Child = aNode.FirstChild;
            obj.event_code = Convert.ToByte(Child.Attributes["Value"].Value, 16);
            Child = Child.NextSibling;
            obj.lr_crc = Convert.ToUInt32(Child.Attributes["Value"].Value, 16);
            Child = Child.NextSibling;
            obj.lr_version = Child.Attributes["Value"].Value;
            Child = Child.NextSibling;
            obj.client_system_title = Child.Attributes["Value"].Value;
            Child = Child.NextSibling;
            obj.trial_counter = Convert.ToUInt16(Child.Attributes["Value"].Value, 16);
            Child = Child.NextSibling;
            obj.status = Convert.ToByte(Child.Attributes["Value"].Value, 16);

            return obj;
        }
        #endregion

        /// <summary>
        /// Returns true only when Set_DirectlySendAndRecvXml reports success; exceptions from
        /// building or sending are rethrown.
        /// </summary>
        public override bool SetRequest()
        {
            bool result = false;
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                XmlElement xmlelem = this.ObjectToXml(xmldoc, eventObject);

                if (Set_DirectlySendAndRecvXml(xmldoc, xmlelem))
                {
                  return true;
                }
            }
            catch (Exception err)
            {
                throw err;
            }
            return result;
        }

        #region ObjectToXml
        /// <summary>
        /// Structure-0006
        /// {
        /// Unsigned-event_code,
        /// DoubleLongUnsigned-lr_crc,
        /// OctetString-lr_version,
        /// OctetString-client_system_title,
        /// LongUnsigned-trial_counter,
        /// Unsigned-status
        /// }
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        internal XmlElement ObjectToXml(XmlDocument xmlDoc, Struct_Cetus05KF13A009M_LREventObject obj)
        {
            XmlElement xmlelem = xmlDoc.CreateElement("Structure");
            XmlElement xelem;
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            // Qty is the child count as four hex digits and must match the six elements appended
            // below.
            attr.Value = "0006";
            xmlelem.SetAttributeNode(attr);

            //event_code
            xelem = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // Hex widths follow each element type: two digits for Unsigned, eight for
            // DoubleLongUnsigned and four for LongUnsigned.
            attr.Value = obj.event_code.ToString("X2");
            xelem.SetAttributeNode(attr);
            xmlelem.AppendChild(xelem);

            //lr_crc
            xelem = xmlDoc.CreateElement("DoubleLongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = obj.lr_crc.ToString("X8");
            xelem.SetAttributeNode(attr);
            xmlelem.AppendChild(xelem);

            //lr_version
            xelem = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = obj.lr_version;
            xelem.SetAttributeNode(attr);
            xmlelem.AppendChild(xelem);

            //client_system_title
            xelem = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = obj.client_system_title;
            xelem.SetAttributeNode(attr);
            xmlelem.AppendChild(xelem);

            //trial_counter
            xelem = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // A trial_counter of 300 is written as "012C", which XmlToStruct reads back as 300.
            attr.Value = obj.trial_counter.ToString("X4");
            xelem.SetAttributeNode(attr);
            xmlelem.AppendChild(xelem);

            //status
            xelem = xmlDoc.CreateElement("Unsigned");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = obj.status.ToString("X2");
            xelem.SetAttributeNode(attr);
            xmlelem.AppendChild(xelem);

            return xmlelem;
        }
        #endregion
    }
}
