/*
 * Reads and writes two meter objects over DLMS as XML structures: a GPRS configuration value with
 * a 16-bit flag word, and GPRS network information. Each class keeps an OBIS code, class id 1 and
 * attribute index 2, and exposes Read and Set that take a DLMSOperator. Read sends a get through
 * Global, checks the element count of the returned structure and copies its child values into
 * public fields. Set builds the same structure from those fields and sends it through Global. For
 * the configuration object, the bit string is split into a named flag array after a read and
 * rebuilt from that array before a set.
 */
using System;
using System.Drawing.Design;
using System.Windows.Forms;
using System.Xml;
using BLL;


namespace SmartSet.Forms.Configure
{
    internal class NodeListClass
    {
        public NodeListClass()
        { }
    }
    public class NormaGprsConfigurationObjectClass : BaseClass
    {
        MeterClass meterClass = null;

        /// <summary>
        /// Class id and attribute index go with the OBIS code on every read and set of this object.
        /// </summary>
        ushort Classid = 1;
        byte AttrIndex = 2;

        /// <summary>
        /// First element of the structure, parsed from hex on read and written as four hex digits
        /// on set.
        /// </summary>
        public ushort vUint16;
        public uint gprsOperationMode;
        /// <summary>
        /// Sixteen entries where position i holds bit i of the bit string, with iValue 1 for a set
        /// bit and 0 otherwise.
        /// </summary>
        public Struct_NormaGprsConfigurationObject_Flag[] arrflags = null;
        /// <summary>
        /// Raw bit string of '0' and '1' characters, whose first character is bit index 0.
        /// </summary>
        public string strFlags = String.Empty;
     
        public NormaGprsConfigurationObjectClass(MeterClass meter, string obis, ushort classid = 1, byte attrindex = 2)
        {
            meterClass = meter;
            this.oBis = obis;
            this.Classid = 1;
            this.AttrIndex = 2;
            InitParameters();
        }

        /// <summary>
        /// Clears the scalars and restores every flag name with iValue 0. The array is allocated
        /// only on the first call, and later calls overwrite it in place. It runs from the
        /// constructor and after a failed read.
        /// </summary>
        private void InitParameters()
        {
            vUint16 = 0;
            gprsOperationMode = 0;
            strFlags = String.Empty;
            if (arrflags == null)
            {
                arrflags = new Struct_NormaGprsConfigurationObject_Flag[16];
            }
            Struct_NormaGprsConfigurationObject_Flag flag = new Struct_NormaGprsConfigurationObject_Flag();
            flag.bitIndex = 0;
            flag.sName = "Discover_on_open_cover";
            flag.iValue = 0;
            this.arrflags[0] = flag;
            flag.bitIndex = 1;
            flag.sName = "Discover_on_power_on";
            flag.iValue = 0;
            this.arrflags[1] = flag;
            flag.bitIndex = 2;
            flag.sName = "Dynamic_mbus_address";
            flag.iValue = 0;
            this.arrflags[2] = flag;
            flag.bitIndex = 3;
            flag.sName = "P0_enable";
            flag.iValue = 0;
            this.arrflags[3] = flag;
            flag.bitIndex = 4;
            flag.sName = "HLS_3_on_p3_Enable";
            flag.iValue = 0;
            this.arrflags[4] = flag;
            flag.bitIndex = 5;
            flag.sName = "HLS_4_on_p3_Enable";
            flag.iValue = 0;
            this.arrflags[5] = flag;
            flag.bitIndex = 6;
            flag.sName = "HLS_5_on_p3_Enable";
            flag.iValue = 0;
            this.arrflags[6] = flag;
            flag.bitIndex = 7;
            flag.sName = "HLS_3_on_p0_Enable";
            flag.iValue = 0;
            this.arrflags[7] = flag;
            flag.bitIndex = 8;
            flag.sName = "HLS_4_on_p0_Enable";
            flag.iValue = 0;
            this.arrflags[8] = flag;
            flag.bitIndex = 9;
            flag.sName = "HLS_5_on_p0_Enable";
            flag.iValue = 0;
            this.arrflags[9] = flag;
            flag.bitIndex = 10;
            flag.sName = "Activate_Voltage_Interruption";
            flag.iValue = 0;
            this.arrflags[10] = flag;
            flag.bitIndex = 11;
            flag.sName = "HAN_Interface_Enable";
            flag.iValue = 0;
            this.arrflags[11] = flag;
            flag.bitIndex = 12;
            // Positions 12 to 15 carry a placeholder name but are still written by Set like the
            // other bits.
            flag.sName = "reversed";
            flag.iValue = 0;
            this.arrflags[12] = flag;
            flag.bitIndex = 13;
            flag.sName = "reversed";
            flag.iValue = 0;
            this.arrflags[13] = flag;
            flag.bitIndex = 14;
            flag.sName = "reversed";
            flag.iValue = 0;
            this.arrflags[14] = flag;
            flag.bitIndex = 15;
            flag.sName = "reversed";
            flag.iValue = 0;
            this.arrflags[15] = flag;

        }

        /// <summary>
        /// Returns true or throws: the catch sets false but then rethrows, so false never reaches
        /// the caller.
        /// </summary>
        public bool Read(DLMSOperator dlmsOper)
        {
            bool return_b = true;

            try
            {
                XmlNode xml = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex)[0];
                // Qty is read as hex, so the outer structure must report exactly 2 elements, for
                // example "0002".
                if (Convert.ToUInt32(xml.Attributes["Qty"].Value, 16) == 2)
                {
                    XmlNode node = xml.FirstChild;
                    // The value is hex text, so "001E" gives 30.
                    vUint16 = Convert.ToUInt16(node.Attributes["Value"].Value, 16);
                    node = node.NextSibling;
                    // The second element must itself be a 2-element structure holding the
                    // operation mode and then the flag bit string.
                    if (Convert.ToUInt32(node.Attributes["Qty"].Value, 16) == 2)
                    {
                        XmlNode node1 = node.FirstChild;
                        gprsOperationMode = Convert.ToUInt16(node1.Attributes["Value"].Value, 16);
                        node1 = node1.NextSibling;
                        // The flags are kept as the raw string and then spread into arrflags.
                        strFlags = node1.Attributes["Value"].Value;
                        FillListFlags();
                    }
                    else
                    {
                        throw new Exception("GetResponse Data error.");
                    }
                }
                else
                {
                    throw new Exception("GetResponse Data error.");
                }
            }
            catch (Exception ex)
            {
                return_b = false;
                // Resets before rethrowing so the fields do not mix old values with partly read
                // ones.
                InitParameters();
                throw ex;
            }
            return return_b;
        }

        public bool Set(DLMSOperator dlmsOper)
        {
            bool return_b = false;
            strFlags = String.Empty;
            // The string is rebuilt from arrflags, so edits made to the flag array take effect. It
            // always has 16 characters, and any iValue other than 1 is written as "0".
            foreach (Struct_NormaGprsConfigurationObject_Flag f in arrflags)
            {
                strFlags += f.iValue == 1 ? "1" : "0";
            }
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement ele = doc.CreateElement("Structure");
                // Qty is written as four hex digits, matching the counts that Read checks.
                ele.SetAttribute("Qty", "0002");
                XmlElement ele1 = doc.CreateElement("LongUnsigned");
                ele1.SetAttribute("Value", vUint16.ToString("X4"));
                ele.AppendChild(ele1);
                ele1 = doc.CreateElement("Structure");
                ele1.SetAttribute("Qty", "0002");
                XmlElement ele2 = doc.CreateElement("Enum");
                ele2.SetAttribute("Value", gprsOperationMode.ToString("D2"));
                ele1.AppendChild(ele2);
                ele2 = doc.CreateElement("BitString");
                ele2.SetAttribute("Value", strFlags);
                ele1.AppendChild(ele2);
                ele.AppendChild(ele1);
                // Gives true only when Global reports success and false otherwise; exceptions
                // propagate to the caller.
                if (Global.Set_DirectlySendAndRecvXml(doc, dlmsOper, oBis, Classid, AttrIndex, ele))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return return_b;
        }

        /// <summary>
        /// Character i sets arrflags[i]: "1010" makes flags 0 and 2 equal 1 and flags 1 and 3 equal
        /// 0, and flags past the string's length keep their values. An empty string changes
        /// nothing.
        /// </summary>
        private void FillListFlags()
        {
            if (strFlags != String.Empty)
            {
                for (int i = 0; i < strFlags.Length; i++)
                {
                    ref Struct_NormaGprsConfigurationObject_Flag m = ref arrflags[i];
                    m.iValue = (ushort)(strFlags.Substring(i, 1) == "1" ? 1 : 0);
                }
            }
        }

    }

    /// <summary>
    /// Holds GPRS network information as a three-element structure read and written at the same
    /// class id and attribute index.
    /// </summary>
    public class NormaGprsNetworkInforClass : BaseClass
    {
        MeterClass meterClass = null;
        ushort Classid = 1;
        byte AttrIndex = 2;

        public byte bValue;
        public byte Signal_Strength;
        public byte Number_Base_Stations;
        public string Network_Id = String.Empty;

        public NormaGprsNetworkInforClass(MeterClass meter, string obis, ushort classid = 1, byte attrindex = 2)
        {
            meterClass = meter;
            this.oBis = obis;
            this.Classid = 1;
            this.AttrIndex = 2;
        }

        public bool Read(DLMSOperator dlmsOper)
        {
            bool return_b = true;

            try
            {
                XmlNode xml = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex)[0];
                // Expects three elements in order: signal strength, number of base stations and
                // network id. Each byte is parsed from hex, so "1F" gives 31.
                if (Convert.ToUInt32(xml.Attributes["Qty"].Value, 16) == 3)
                {
                    XmlNode node = xml.FirstChild;
                    Signal_Strength = Convert.ToByte(node.Attributes["Value"].Value, 16);
                    node = node.NextSibling;
                    Number_Base_Stations = Convert.ToByte(node.Attributes["Value"].Value, 16);
                    node = node.NextSibling;
                    // The network id is kept as the raw value text without conversion.
                    Network_Id = node.Attributes["Value"].Value;
                }
                else
                {
                    throw new Exception("GetResponse Data error.");
                }
            }
            catch (Exception ex)
            {
                // Unlike the configuration class, nothing is reset here, so fields assigned before
                // the failure keep their new values.
                return_b = false;
                throw ex;
            }
            return return_b;
        }

        /// <summary>
        /// Writes the fields in the same order Read expects, with each byte as two hex digits. It
        /// returns true only when Global reports success.
        /// </summary>
        public bool Set(DLMSOperator dlmsOper)
        {
            bool return_b = false;
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlElement ele = doc.CreateElement("Structure");
                ele.SetAttribute("Qty", "0003");
                XmlElement ele1 = doc.CreateElement("Integer");
                ele1.SetAttribute("Value", Signal_Strength.ToString("X2"));
                ele.AppendChild(ele1);
                ele1 = doc.CreateElement("Integer");
                ele1.SetAttribute("Value", Number_Base_Stations.ToString("X2"));
                ele.AppendChild(ele1);
                ele1 = doc.CreateElement("OctetString");
                ele1.SetAttribute("Value", Network_Id);
                ele.AppendChild(ele1);
                if (Global.Set_DirectlySendAndRecvXml(doc, dlmsOper, oBis, Classid, AttrIndex, ele))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return return_b;
        }
    }
}
