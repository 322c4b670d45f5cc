/*
 * Reads and writes a two-element DLMS structure on attribute 2 of a class-1 object at the given
 * OBIS code: a failed-association-attempt count and a lockout period. Read parses the reply's
 * first two child nodes as hex values into the public fields. Set builds the same structure from
 * those fields and sends it. Only the two-argument constructor sets oBis, which both calls use.
 */
using System;
using System.Xml;
using BLL;
using System.Windows.Forms;

namespace SmartSet.Forms.Cetus
{
    /// <summary>
    /// Cetus02OpticalPortLockoutClass 的摘要说明
    /// Class_id:1
    /// </summary>
    public class Cetus02OpticalPortLockoutClass : BaseClass
    {
        private ushort Classid = 1;
        private byte AttrIndex = 2;
        private MeterClass meterClass;

        public Cetus02OpticalPortLockoutClass()
        { }

        public Cetus02OpticalPortLockoutClass(MeterClass meter, string obis)
        {
            meterClass = meter;
            oBis = obis;
            Classid = 1;
            AttrIndex = 2;
        }

        public byte failed_association_attempts;
        public UInt16 lockout_period;
        public bool Read(DLMSOperator dlmsOper)
        {
            bool st = true;

            try
            {
                // 1. Read DLMS data
                XmlNode xn_back = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, this.oBis, Classid, AttrIndex)[0];
                // The Qty attribute is hex; any reply whose structure does not report exactly two
                // elements is rejected with an exception.
                if (System.Convert.ToUInt32(xn_back.Attributes["Qty"].Value, 16) == 2)
                {
                    XmlNode xn = (XmlNode)xn_back.FirstChild;
                    // Child order matters: the first child is the attempt count and the second is
                    // the period, both hex strings, so "0A" gives 10.
                    failed_association_attempts = Convert.ToByte(xn.Attributes["Value"].Value,16);
                    xn = xn.NextSibling;
                    lockout_period = Convert.ToUInt16(xn.Attributes["Value"].Value, 16);
                }
                else
                { throw new Exception("GetResponse Data error."); }
            }
            catch (Exception ex)
            {
                st = false;
                // Failures propagate as exceptions, so callers get either true or an exception
                // from Read, never false.
                throw ex;
            }

            return st;
        }

        public bool Set(DLMSOperator dlmsOper)
        {
            bool st = false;

            try
            {
                XmlDocument xmldoc = new XmlDocument();
                XmlElement xe = xmldoc.CreateElement("Structure");
                xe.SetAttribute("Qty", "0002");
                XmlElement xeSub = xmldoc.CreateElement("OctetString");
                // The values are written back as fixed-width hex: 5 attempts becomes "05" and a
                // period of 300 becomes "012C".
                xeSub.SetAttribute("Value", failed_association_attempts.ToString("X2"));
                xe.AppendChild(xeSub);
                xeSub = xmldoc.CreateElement("LongUnsigned");
                xeSub.SetAttribute("Value", lockout_period.ToString("X4"));
                xe.AppendChild(xeSub);
                // Returns true only when the send reports success; otherwise the method falls
                // through to false.
                if (Global.Set_DirectlySendAndRecvXml(xmldoc, dlmsOper, this.oBis, Classid, AttrIndex, xe))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return st;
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
