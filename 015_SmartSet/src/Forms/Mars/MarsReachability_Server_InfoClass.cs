/*
 * Holds the six fields of a server-reachability structure and moves them to and from a meter
 * through a DLMSOperator. Read fetches the attribute as XML through Global, checks that the
 * structure holds six elements, and parses them in order into the public fields. Set rebuilds the
 * same six-element XML from those fields and sends it. Both use the obis, class id and attribute
 * index fixed by the constructor, and both rely on one element order: name, port, attempt period,
 * response timeout, retries, info-to-send.
 */
using System;
using System.Xml;
using System.Windows.Forms;



using BLL;
using DAL;
using Utils;

namespace SmartSet.Forms.Mars
{
    public class MarsReachability_Server_InfoClass : BaseClass
    {
        private MeterClass meterClass;
        private UInt16 Classid;
        private Byte AttrIndex;

        public string ServerName;
        public UInt16 ServerIPport;
        public UInt16 AttemptPeriod;
        public Byte ResponseTimeout;
        public Byte NumberOfRetries;
        public Byte InfoToSend;

        /// <summary>
        /// Class id defaults to 1 and attribute index to 2, so a caller that passes only meter and
        /// obis targets attribute 2 of class 1.
        /// </summary>
        public MarsReachability_Server_InfoClass(MeterClass meter, string obis, UInt16 classid = 1, Byte attrindex = 2)
        {
            this.meterClass = meter;
            this.oBis = obis;
            this.Classid = classid;
            this.AttrIndex = attrindex;
        }

        /// <summary>
        /// Returns true on success; any failure, including a wrong element count, is rethrown
        /// rather than returned as false.
        /// </summary>
        public bool Read(DLMSOperator dlmsOper)
        {
            bool result = true;
            try
            {
                XmlNode xmlGetRead = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, this.oBis, this.Classid, this.AttrIndex)[0];
                // Qty is hex text, so "0006" parses to 6; any other count rejects the response.
                UInt32 val2 = Convert.ToUInt32(xmlGetRead.Attributes["Qty"].Value, 16);
                if (val2 == 6)
                { 
                    // Fields are taken by position from the first child onward, so the response
                    // order must match the order Set builds.
                    XmlNode xn = xmlGetRead.FirstChild;

                    this.ServerName = Global.OctetStringToString(xn.Attributes["Value"].Value);
                    xn = xn.NextSibling;
                    // Numeric values arrive as hex text: "0050" gives port 80, and the same hex
                    // parsing applies to the single-byte fields below.
                    this.ServerIPport = Convert.ToUInt16(xn.Attributes["Value"].Value, 16);
                    xn = xn.NextSibling;
                    this.AttemptPeriod = Convert.ToUInt16(xn.Attributes["Value"].Value, 16);
                    xn = xn.NextSibling;
                    this.ResponseTimeout = Convert.ToByte(xn.Attributes["Value"].Value, 16);
                    xn = xn.NextSibling;
                    this.NumberOfRetries = Convert.ToByte(xn.Attributes["Value"].Value, 16);
                    xn = xn.NextSibling;
                    this.InfoToSend = Convert.ToByte(xn.Attributes["Value"].Value, 16);
                }
                else
                { 
                    throw new Exception("GetResponse Data error."); 
                }
            }
            catch (Exception e)
            {
                result = false;
                throw e;
            }

            return result;
        }

        /// <summary>
        /// Returns true only when the send helper reports success; a false result falls through to
        /// return false, while exceptions propagate to the caller.
        /// </summary>
        public bool Set(DLMSOperator dlmsOper)
        {
            bool IsWriteSucc = false;
            try
            {
                XmlDocument doc = new XmlDocument();
                XmlNode node = doc.CreateElement("Structure");
                ((XmlElement)node).SetAttribute("Qty", "0006");

                XmlNode _dataNode = doc.CreateElement("VisibleString");
                ((XmlElement)_dataNode).SetAttribute("Value", Global.StringToOctetString(ServerName.ToString()));
                node.AppendChild(_dataNode);

                _dataNode = doc.CreateElement("LongUnsigned");
                ((XmlElement)_dataNode).SetAttribute("Value", ServerIPport.ToString("X4"));
                node.AppendChild(_dataNode);

                _dataNode = doc.CreateElement("LongUnsigned");
                ((XmlElement)_dataNode).SetAttribute("Value", AttemptPeriod.ToString("X4"));
                node.AppendChild(_dataNode);

                _dataNode = doc.CreateElement("Unsigned");
                ((XmlElement)_dataNode).SetAttribute("Value", ResponseTimeout.ToString("X2"));
                node.AppendChild(_dataNode);

                _dataNode = doc.CreateElement("Unsigned");
                ((XmlElement)_dataNode).SetAttribute("Value", NumberOfRetries.ToString("X2"));
                node.AppendChild(_dataNode);

                _dataNode = doc.CreateElement("Unsigned");
                ((XmlElement)_dataNode).SetAttribute("Value", InfoToSend.ToString("X2"));
                node.AppendChild(_dataNode);

                // Send Xml Data
                if (Global.Set_DirectlySendAndRecvXml(doc, dlmsOper, this.oBis, this.Classid, this.AttrIndex, (XmlElement)node) == true)
                {                    
                    return true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }

            return IsWriteSucc;
        }
    }

}
