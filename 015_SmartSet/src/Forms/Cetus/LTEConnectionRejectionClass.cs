/*
 * Reads a meter object's attribute through the DLMS operator and stores the last connection
 * rejection's cause, MCC, MNC and timestamp in public fields. Read sends the oBis set by the
 * two-argument constructor, with class id 1 and attribute index 2, and takes the first returned
 * XML node.
 */
using BLL;
using Licence;
using System;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;
using System.Xml;
using Melsazo.DLMS;

namespace SmartSet.Forms.Cetus
{
    public class LTEConnectionRejectionClass : BaseClass
    {
        private MeterClass meterClass;
        public byte last_reject_cause;
        public ushort last_rejected_mcc;
        public ushort last_rejected_mnc;
        public string timestamp_last_rejection;

        /// <summary>
        /// Class id 1 and attribute 2 are the pair Read requests, and both constructors leave them
        /// at these values.
        /// </summary>
        private ushort Classid = 1;
        private byte AttrIndex = 2;

        public LTEConnectionRejectionClass()
        {

        }

        public LTEConnectionRejectionClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
            Classid = 1;
            AttrIndex = 2;
        }

        public bool Read(DLMSOperator dlmsOper)
        {
            // Read returns true on success, and any failure reaches the caller as an exception
            // rather than a false result.
            bool ret = true;
            try
            {
                XmlNode xmlNode = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid,AttrIndex)[0];

                //判断qty
                if (Convert.ToUInt32(xmlNode.Attributes["Qty"].Value, 16) == 4)
                {
                    // Children are read by position in the order cause, MCC, MNC and timestamp,
                    // each value as hex, so an MCC value of "01C2" becomes 450.
                    XmlNode ndItem = xmlNode.FirstChild;
                    //reject cause
                    last_reject_cause = Convert.ToByte(ndItem.Attributes["Value"].Value, 16);
                    //MCC
                    ndItem = ndItem.NextSibling;
                    last_rejected_mcc = Convert.ToUInt16(ndItem.Attributes["Value"].Value, 16);
                    
                    //MNC
                    ndItem = ndItem.NextSibling;
                    last_rejected_mnc = Convert.ToUInt16(ndItem.Attributes["Value"].Value, 16);
                    
                    //timestamp
                    ndItem = ndItem.NextSibling;
                    // The timestamp is parsed as a CustomDateTime and stored as a formatted
                    // string, not as a date.
                    timestamp_last_rejection = Global.CustomDateTimeToDateTimeFormatString( CustomDateTime.Parse(ndItem.Attributes["Value"].Value));
                }
                else
                {
                    // Any other item count raises here, and the catch below rethrows it.
                    throw new Exception("GetResponse Data error.");
                }

            }
            catch (Exception ex)
            {

                ret = false;
                throw ex;
            }
            return ret;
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
