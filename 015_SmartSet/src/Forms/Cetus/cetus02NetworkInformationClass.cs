/*
 * Reads one network-information value from a meter and stores its eight parts in public fields.
 * Read sends a get request for the object named by oBis, parsing the first node of the reply. That
 * node must report eight child elements, which are read strictly in order. Numbers are parsed from
 * hex text, and the four identity strings are converted by Global.OctetStringToString.
 */
using System;
using System.Xml;

using BLL;

namespace SmartSet.Forms.Cetus
{
    /// <summary>
    /// 網路資訊
    /// </summary>
    public class Cetus02NetworkInformationClass : BaseClass
    {
        private MeterClass meterClass;

        public sbyte signal_strength;          //信号强度
        public sbyte bit_error_rate;           //误比特率
        public sbyte number_of_base_stations;  //基站附近可见的基站个数
        public string IMSI;                   //OctetString
        public string IMEI;                   //OctetString
        public string MSISDN;                  //OctetString
        public string ICCID;                  //OctetString
        public uint Main_Cell_ID;              //本地ID编号

        /// <summary>
        /// Together with AttrIndex, this selects interface class 1, attribute 2 for the request.
        /// </summary>
        private ushort Classid = 1;
        private byte AttrIndex = 2;

        public Cetus02NetworkInformationClass(MeterClass meter, string obis, ushort classid= 1, byte attrindex= 2)
        {
            meterClass = meter;
            this.oBis = obis;
            Classid = 1;
            AttrIndex = 2;
        }

        /// <summary>
        /// This leaves oBis unset, so it must be assigned before Read is called.
        /// </summary>
        public Cetus02NetworkInformationClass()
        { }

        public bool Read(DLMSOperator dlmsOper)
        {
            // The method either returns true or throws, so callers must catch exceptions to detect
            // a failed read.
            bool isReadOK = true;

            try
            {
                //Get.request IC[#1] Attr(2)
                XmlNode node = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex)[0];
                // Qty is hex text, so "08" gives 8. Exactly eight elements are required because
                // the code below advances through eight siblings without checking for nulls.
                if (System.Convert.ToUInt32(node.Attributes["Qty"].Value, 16) == 8) //0x08;Qty=08
                {
                    XmlNode nodetemp = node.FirstChild;

                    // With base 16, two-digit hex is read as two's complement, so "FF" gives -1
                    // and "1A" gives 26.
                    signal_strength = System.Convert.ToSByte(nodetemp.Attributes["Value"].Value, 16);
                    nodetemp = nodetemp.NextSibling;
                    bit_error_rate = System.Convert.ToSByte(nodetemp.Attributes["Value"].Value, 16);
                    nodetemp = nodetemp.NextSibling;
                    number_of_base_stations = System.Convert.ToSByte(nodetemp.Attributes["Value"].Value, 16);
                    nodetemp = nodetemp.NextSibling;
                    IMSI = Global.OctetStringToString(nodetemp.Attributes["Value"].Value);
                    nodetemp = nodetemp.NextSibling;
                    IMEI = Global.OctetStringToString(nodetemp.Attributes["Value"].Value);
                    nodetemp = nodetemp.NextSibling;
                    MSISDN = Global.OctetStringToString(nodetemp.Attributes["Value"].Value);
                    nodetemp = nodetemp.NextSibling;
                    ICCID = Global.OctetStringToString(nodetemp.Attributes["Value"].Value);
                    nodetemp = nodetemp.NextSibling;
                    // The cell ID is parsed as unsigned hex, so "0000ABCD" gives 43981.
                    Main_Cell_ID = System.Convert.ToUInt32(nodetemp.Attributes["Value"].Value, 16);
                }
                else
                {
                    throw new System.Exception("GetResponse Data error.");
                }
            }
            catch (System.Exception e)
            {
                isReadOK = false;
                // Any failure is passed on to the caller, including a wrong count, a missing node
                // or attribute, or text that is not hex.
                throw e;
            }
            return isReadOK;
        }
    }
}
