/*
 * Reads and writes a tariff held as a two-element structure: a signed tariff_type followed by a
 * body whose shape that type selects. Type 0 is a single rate, 1 a list of time periods and 2 a
 * list of energy steps. GetRequest reads the first reply node from Read_GetXmlNodeList_BySendXML
 * and dispatches to the XmlToStruct readers. SetRequest dispatches on the same type to the
 * ObjectToXml overloads and sends the result with Set_DirectlySendAndRecvXml. Readers and writers
 * share child order and hex widths, and errors surface as rethrown exceptions rather than false.
 */
using System;
using System.Collections.Generic;
using System.Xml;

namespace Melsazo.DLMS.SelfDefineClass
{
    public class ClassLionSmsTariff : ClassBase
    {
        #region Gets and Sets Properties and fields
        /// <summary>
        /// GetRequest fills this struct and SetRequest reads it. tariff_type decides which body
        /// type tariff.tariff must hold.
        /// </summary>
        private Struct_LionSms_Tariff_Structure tariff;
        public Struct_LionSms_Tariff_Structure Tariff
        {
            set { this.tariff = value; }
            get { return this.tariff; }
        }
        #endregion


        #region Constructor
        public ClassLionSmsTariff()
            : base()
        {
        }

        public ClassLionSmsTariff(ClassDLMS DLMS)
            : base(DLMS)
        {
            // Binds instances built with a ClassDLMS to class id 1, attribute 2.
            this.classId = 1;
            this.AttributeID = 2;
        }
        #endregion

        public override bool GetRequest()
        {
            bool result = true;
            try
            {
                XmlNodeList xnlResultRules = Read_GetXmlNodeList_BySendXML();
                XmlNode xnBasesInformationusb = xnlResultRules[0];
                // Qty is parsed as hex and must equal 2. Anything else throws, and the catch block
                // rethrows it.
                if (Convert.ToUInt32(xnBasesInformationusb.Attributes["Qty"].Value, 16) == 2)
                {
                    tariff = new Struct_LionSms_Tariff_Structure();
                    XmlNode Child = xnBasesInformationusb.FirstChild;
                    // Parsed as a signed hex byte: "01" gives 1 and "FF" gives -1.
                    tariff.tariff_type = Convert.ToSByte(Child.Attributes["Value"].Value, 16);
                    Child = Child.NextSibling;
                    // A tariff_type other than 0, 1 or 2 leaves tariff.tariff as the freshly
                    // created struct left it, and no error is raised.
                    switch (tariff.tariff_type)
                    {
                        case 0:
                            tariff.tariff = XmlToStruct_LionSms_Single(Child);
                            break;
                        case 1:
                            tariff.tariff = XmlToStruct_LionSms_Tou(Child);
                            break;
                        case 2:
                            tariff.tariff = XmlToStruct_LionSms_Step(Child);
                            break;
                    }
                }
                else
                {
                    throw new Exception("GetResponse Data error.");
                }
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
        /// Expects three children in order: name, rate and price. price is a signed 16-bit hex
        /// value, so "FFFB" reads as -5.
        /// </summary>
        public Struct_LionSms_Single XmlToStruct_LionSms_Single(XmlNode aNode)
        {
            Struct_LionSms_Single obj = new Struct_LionSms_Single();
            XmlNode Child = aNode.FirstChild;
            obj.name = Child.Attributes["Value"].Value;
            Child = Child.NextSibling;
            obj.rate = Convert.ToSByte(Child.Attributes["Value"].Value, 16);
            Child = Child.NextSibling;
            obj.price = Convert.ToInt16(Child.Attributes["Value"].Value, 16);
            return obj;
        }

        /// <summary>
        /// Expects the name and then an array node whose children are the time periods.
        /// </summary>
        public Struct_LionSms_Tou XmlToStruct_LionSms_Tou(XmlNode aNode)
        {
            Struct_LionSms_Tou obj = new Struct_LionSms_Tou();
            XmlNode Child = aNode.FirstChild;
            obj.name = Child.Attributes["Value"].Value;
            Child = Child.NextSibling;
            obj.tou_period = XmlToListStruct_LionSms_Tou_data(Child); ;
            return obj;
        }

        /// <summary>
        /// Produces one entry per child node and ignores the array's Qty attribute. An array with
        /// no children gives an empty list.
        /// </summary>
        public List<Struct_LionSms_Tou_data> XmlToListStruct_LionSms_Tou_data(XmlNode Child)
        {
            List<Struct_LionSms_Tou_data> TableList = new List<Struct_LionSms_Tou_data>();
            foreach (XmlNode StructNode in Child.ChildNodes)
            {
                TableList.Add(XmlToStruct_LionSms_Tou_data(StructNode));
            }
            return TableList;
        }

        /// <summary>
        /// Reads rate, price and minute in that order. minute is unsigned and ranges over 0–65535.
        /// </summary>
        public Struct_LionSms_Tou_data XmlToStruct_LionSms_Tou_data(XmlNode aNode)
        {
            Struct_LionSms_Tou_data obj = new Struct_LionSms_Tou_data();
            XmlNode Child = aNode.FirstChild;
            obj.rate = Convert.ToSByte(Child.Attributes["Value"].Value, 16);
            Child = Child.NextSibling;
            obj.price = Convert.ToInt16(Child.Attributes["Value"].Value, 16);
            Child = Child.NextSibling;
            obj.minute = Convert.ToUInt16(Child.Attributes["Value"].Value, 16);
            return obj;
        }

        /// <summary>
        /// Expects the name and then an array node whose children are the energy steps.
        /// </summary>
        public Struct_LionSms_Step XmlToStruct_LionSms_Step(XmlNode aNode)
        {
            Struct_LionSms_Step obj = new Struct_LionSms_Step();
            XmlNode Child = aNode.FirstChild;
            obj.name = Child.Attributes["Value"].Value;
            Child = Child.NextSibling;
            obj.step_period = XmlToListStruct_LionSms_Step_data(Child); ;
            return obj;
        }

        public List<Struct_LionSms_Step_data> XmlToListStruct_LionSms_Step_data(XmlNode Child)
        {
            List<Struct_LionSms_Step_data> TableList = new List<Struct_LionSms_Step_data>();
            foreach (XmlNode StructNode in Child.ChildNodes)
            {
                TableList.Add(XmlToStruct_LionSms_Step_data(StructNode));
            }
            return TableList;
        }

        /// <summary>
        /// Reads rate, price and energy_threshold in that order. The threshold is an unsigned
        /// 32-bit hex value.
        /// </summary>
        public Struct_LionSms_Step_data XmlToStruct_LionSms_Step_data(XmlNode aNode)
        {
            Struct_LionSms_Step_data obj = new Struct_LionSms_Step_data();
            XmlNode Child = aNode.FirstChild;
            obj.rate = Convert.ToSByte(Child.Attributes["Value"].Value, 16);
            Child = Child.NextSibling;
            obj.price = Convert.ToInt16(Child.Attributes["Value"].Value, 16);
            Child = Child.NextSibling;
            obj.energy_threshold = Convert.ToUInt32(Child.Attributes["Value"].Value, 16);
            return obj;
        }
        #endregion

        #region SetRequest
        /// <summary>
        /// Builds the outer structure from the tariff field and sends it. Returns true only when
        /// Set_DirectlySendAndRecvXml reports success.
        /// </summary>
        public override bool SetRequest()
        {
            bool result = false;
            try
            {
                XmlDocument xmldoc = new XmlDocument();
                XmlElement Child = xmldoc.CreateElement("Structure");
                Child.SetAttribute("Qty", "0002");

                XmlElement tariff_type = xmldoc.CreateElement("Integer");
                // Negative types are written in two's complement: -1 becomes "FF", which ToSByte
                // in GetRequest reads back as -1.
                tariff_type.SetAttribute("Value", tariff.tariff_type.ToString("X2"));
                Child.AppendChild(tariff_type);    

                XmlElement Child_Child = tariff_type;
                // tariff.tariff must hold the struct that tariff_type names. Any other content
                // makes the cast throw InvalidCastException, which is rethrown.
                switch (tariff.tariff_type)
                {
                    case 0:
                        Struct_LionSms_Single obj_single= (Struct_LionSms_Single)tariff.tariff;
                        Child_Child = this.ObjectToXml(xmldoc,obj_single);
                        break;
                    case 1:
                        Struct_LionSms_Tou obj_tou= (Struct_LionSms_Tou)tariff.tariff;
                        Child_Child = this.ObjectToXml(xmldoc, obj_tou);
                        break;
                    case 2:
                        Struct_LionSms_Step obj_step= (Struct_LionSms_Step)tariff.tariff;
                        Child_Child = this.ObjectToXml(xmldoc, obj_step);
                        break;
                }
                // The body becomes the second child, after the type element.
                Child.AppendChild(Child_Child);

                if (Set_DirectlySendAndRecvXml(xmldoc, Child))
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
        /// Structure-0003
        /// {
        ///    OctetString-name,
        ///    Integer-rate,
        ///    Long-price
        /// }
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        internal XmlElement ObjectToXml(XmlDocument xmlDoc, Struct_LionSms_Single obj)
        {
            // Qty "0003" must match the three elements appended below.
            XmlElement xmlelem_single = xmlDoc.CreateElement("Structure");
            XmlElement xelem;
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0003";
            xmlelem_single.SetAttributeNode(attr);
            
            //name
            xelem = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = obj.name;
            xelem.SetAttributeNode(attr);
            xmlelem_single.AppendChild(xelem);

            //rate
            xelem = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = obj.rate.ToString("X2");
            xelem.SetAttributeNode(attr);
            xmlelem_single.AppendChild(xelem);

            //price
            xelem = xmlDoc.CreateElement("Long");
            attr = xmlDoc.CreateAttribute("Value");
            // A price is four hex digits in two's complement: 300 gives "012C" and -5 gives
            // "FFFB".
            attr.Value = obj.price.ToString("X4");
            xelem.SetAttributeNode(attr);
            xmlelem_single.AppendChild(xelem);

            return xmlelem_single;
        }

        /// <summary>
        /// Produces Structure{name, Array of periods}, mirroring what XmlToStruct_LionSms_Tou
        /// reads.
        /// </summary>
        internal XmlElement ObjectToXml(XmlDocument xmlDoc, Struct_LionSms_Tou obj)
        {
            XmlElement xmlelem_tou = xmlDoc.CreateElement("Structure");
            XmlElement xelem;
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0002";
            xmlelem_tou.SetAttributeNode(attr);

            //name
            xelem = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = obj.name;
            xelem.SetAttributeNode(attr);
            xmlelem_tou.AppendChild(xelem);

            // The period array becomes the second child, after the name.
            xmlelem_tou.AppendChild(this.ObjectToXml(xmlDoc, obj.tou_period));
            return xmlelem_tou;
        }


        internal XmlElement ObjectToXml(XmlDocument xmlDoc, List<Struct_LionSms_Tou_data> list)
        {
            XmlElement xmlelem_array = xmlDoc.CreateElement("Array");
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            // The entry count is written as four hex digits: 12 periods give "000C" and an empty
            // list gives "0000" with no children.
            attr.Value = list.Count.ToString("X4");
            xmlelem_array.SetAttributeNode(attr);

            foreach (Struct_LionSms_Tou_data obj in list)
            {
                xmlelem_array.AppendChild(this.ObjectToXml(xmlDoc, obj));
            }
            return xmlelem_array;
        }

        /// <summary>
        /// Structure-0003
        /// {
        ///    Integer-rate,
        ///    Long-price,
        ///    LongUnsigned-minute
        /// }
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        internal XmlElement ObjectToXml(XmlDocument xmlDoc, Struct_LionSms_Tou_data obj)
        {
            // Qty "0003" must match the rate, price and minute elements appended below.
            XmlElement xmlelem_tou_data = xmlDoc.CreateElement("Structure");
            XmlElement xelem;
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0003";
            xmlelem_tou_data.SetAttributeNode(attr);

            xelem = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = obj.rate.ToString("X2");
            xelem.SetAttributeNode(attr);
            xmlelem_tou_data.AppendChild(xelem);

            xelem = xmlDoc.CreateElement("Long");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = obj.price.ToString("X4");
            xelem.SetAttributeNode(attr);
            xmlelem_tou_data.AppendChild(xelem);

            // minute
            xelem = xmlDoc.CreateElement("LongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // minute is written as four hex digits, so 90 becomes "005A".
            attr.Value = obj.minute.ToString("X4");
            xelem.SetAttributeNode(attr);
            xmlelem_tou_data.AppendChild(xelem);

            return xmlelem_tou_data;
        }

        /// <summary>
        /// Produces Structure{name, Array of steps}, mirroring what XmlToStruct_LionSms_Step reads.
        /// </summary>
        internal XmlElement ObjectToXml(XmlDocument xmlDoc, Struct_LionSms_Step obj)
        {
            XmlElement xmlelem_tou = xmlDoc.CreateElement("Structure");
            XmlElement xelem;
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0002";
            xmlelem_tou.SetAttributeNode(attr);

            //name
            xelem = xmlDoc.CreateElement("OctetString");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = obj.name;
            xelem.SetAttributeNode(attr);
            xmlelem_tou.AppendChild(xelem);

            xmlelem_tou.AppendChild(this.ObjectToXml(xmlDoc, obj.step_period));
            return xmlelem_tou;
        }


        internal XmlElement ObjectToXml(XmlDocument xmlDoc, List<Struct_LionSms_Step_data> list)
        {
            XmlElement xmlelem_array = xmlDoc.CreateElement("Array");
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            // The entry count is written as four hex digits, the same as for the period array.
            attr.Value = list.Count.ToString("X4");
            xmlelem_array.SetAttributeNode(attr);

            foreach (Struct_LionSms_Step_data obj in list)
            {
                xmlelem_array.AppendChild(this.ObjectToXml(xmlDoc, obj));
            }
            return xmlelem_array;
        }

        /// <summary>
        /// Structure-0003
        /// {
        ///    Integer-rate,
        ///    Long-price,
        ///    DoubleLongUnsigned-energy_threshold
        /// }
        /// </summary>
        /// <param name="xmlDoc"></param>
        /// <param name="obj"></param>
        /// <returns></returns>
        internal XmlElement ObjectToXml(XmlDocument xmlDoc, Struct_LionSms_Step_data obj)
        {
            // Qty "0003" must match the rate, price and energy_threshold elements appended below.
            XmlElement xmlelem_tou_data = xmlDoc.CreateElement("Structure");
            XmlElement xelem;
            XmlAttribute attr = xmlDoc.CreateAttribute("Qty");
            attr.Value = "0003";
            xmlelem_tou_data.SetAttributeNode(attr);

            xelem = xmlDoc.CreateElement("Integer");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = obj.rate.ToString("X2");
            xelem.SetAttributeNode(attr);
            xmlelem_tou_data.AppendChild(xelem);

            xelem = xmlDoc.CreateElement("Long");
            attr = xmlDoc.CreateAttribute("Value");
            attr.Value = obj.price.ToString("X4");
            xelem.SetAttributeNode(attr);
            xmlelem_tou_data.AppendChild(xelem);

            xelem = xmlDoc.CreateElement("DoubleLongUnsigned");
            attr = xmlDoc.CreateAttribute("Value");
            // The threshold is written as eight hex digits: 100000 becomes "000186A0".
            attr.Value = obj.energy_threshold.ToString("X8");
            xelem.SetAttributeNode(attr);
            xmlelem_tou_data.AppendChild(xelem);

            return xmlelem_tou_data;
        }
        #endregion 
        #endregion
    }
}
