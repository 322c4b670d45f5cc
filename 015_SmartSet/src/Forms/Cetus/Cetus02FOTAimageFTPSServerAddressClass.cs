/*
 * Holds a server IP address string and a TCP port, and moves them to and from the meter as one
 * attribute: interface class 1, attribute 2, at the OBIS code given to the constructor. Read
 * expects a two-element structure and decodes an octet string followed by a hex port. Set builds
 * the same structure as XML and sends it. When both IsShowSaveToBinFile and the caller's flag are
 * true, Set keeps the resulting set PDU and writes it into a bin file instead.
 */
using System;
using System.Xml;
using BLL;
using Newtonsoft.Json.Linq;

namespace SmartSet.Forms.Cetus
{
    public class Cetus02FOTAimageFTPSServerAddressClass : BaseClass
    {
        private MeterClass meterClass;
        private ushort Classid = 1;
        private byte AttrIndex = 2;

        public string FSTP_Server_IP_Address;
        public ushort FSTP_Server_TCP_Port;

        public Cetus02FOTAimageFTPSServerAddressClass(MeterClass meter, string obis)
            : base()
        {

            // Classid and AttrIndex are assigned the same values as their initializers; the
            // parameterless constructor leaves oBis and meterClass unset.
            this.meterClass = meter;
            this.oBis = obis;
            this.Classid = 1;
            this.AttrIndex = 2;
        }

        public Cetus02FOTAimageFTPSServerAddressClass()
        {
        }

        //执行数据提取的动作
        public bool Read(BLL.DLMSOperator dlmsOper)
        {
            bool OK = true;
            try
            {
                XmlNode temp = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, this.oBis, Classid, AttrIndex)[0];//接收数据

                //解析返回值
                if (Convert.ToUInt32(temp.Attributes["Qty"].Value, 16) == 2)
                {
                    // Elements are taken by position: first the octet string address, then its
                    // next sibling as the port. A Qty other than 2 (read as hex) throws rather
                    // than returning false.
                    XmlNode xnItem = temp.FirstChild;
                    this.FSTP_Server_IP_Address = Global.OctetStringToString(xnItem.Attributes["Value"].Value);
                    xnItem = xnItem.NextSibling;
                    // Value holds hex text, so a value of 1F90 becomes port 8080.
                    this.FSTP_Server_TCP_Port= Convert.ToUInt16(xnItem.Attributes["Value"].Value, 16);
                }
                else
                {
                    throw (new Exception("GetResponse Data error."));
                }
            }
            catch (Exception e)
            {
                OK = false;
                throw e;
            }
            return OK;
        }

        //执行数据设置的动作
        public bool Set(BLL.DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false)
        {
            bool ok = false;
            try
            {
                XmlDocument newXml = new XmlDocument();

                
                 XmlElement new_Structure1 = newXml.CreateElement("Structure");
                new_Structure1.SetAttribute("Qty", "0002");
                XmlElement new_E6_50_1 = newXml.CreateElement("OctetString");
                new_E6_50_1.SetAttribute("Value", Global.StringToOctetString(this.FSTP_Server_IP_Address));
                new_Structure1.AppendChild(new_E6_50_1);
                XmlElement new_E6_50_2 = newXml.CreateElement("LongUnsigned");
                // X4 writes the port as four hex digits (8080 becomes 1F90), which is the format
                // Read parses back.
                new_E6_50_2.SetAttribute("Value", this.FSTP_Server_TCP_Port.ToString("X4"));
                new_Structure1.AppendChild(new_E6_50_2);

                // This flag on the shared DLMS object makes the send only produce the set PDU; it
                // is cleared again after the PDU is written to the bin file.
                dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsShowSaveToBinFile && IsDoSaveToBinFile;
                if (Global.Set_DirectlySendAndRecvXml(newXml, dlmsOper, this.oBis, Classid, AttrIndex, new_Structure1))
                {
                    if (IsShowSaveToBinFile && IsDoSaveToBinFile)
                    {
                        SmartSet.Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                    }
                    return true;
                }

            }
            catch (Exception e)
            {
                throw e;
            }
            return ok;
        }
    }
}
