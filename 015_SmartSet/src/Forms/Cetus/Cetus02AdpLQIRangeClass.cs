/*
 * Reads and sets a pair of bytes, a low and a high LQI value, stored at attribute 2 of interface
 * class 1 for the supplied OBIS code. Read takes the first node of the XML response from Global,
 * checks that it holds two elements and parses each as a hex byte into the public fields. Set
 * wraps the current field values in a Structure of two Unsigned elements and sends it through
 * Global. In both directions the low value comes first and the high value second.
 */
using System;
using System.Xml;

namespace SmartSet.Forms.Cetus
{
  public  class Cetus02AdpLQIRangeClass:BaseClass
    {
      /// <summary>
      /// Nothing here checks that the low value is at most the high value; both are stored exactly
      /// as received or assigned.
      /// </summary>
      public byte adp_low_LQI_value;
      public byte adp_high_LQI_value;

      MeterClass meterClass;
      ushort Classid = 1;
      byte AttrIndex = 2;
        public Cetus02AdpLQIRangeClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            this.oBis = obis;
            this.Classid = 1;
            this.AttrIndex = 2;

        }

        public bool Read(BLL.DLMSOperator dlmsOper)
        {
            bool bRet = true;
            try
            {
                XmlNode nodeList = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, this.oBis, this.Classid, this.AttrIndex)[0];
                // The count is hexadecimal, so "0002" is 2. Any other count raises "GetResponse
                // Data error." before either field is changed.
                if (Convert.ToUInt32(nodeList.Attributes["Qty"].Value, 16) == 2)
                {
                    XmlNode node2 = nodeList.FirstChild;
                    this.adp_low_LQI_value = Convert.ToByte(node2.Attributes["Value"].Value, 16);
                    node2 = node2.NextSibling;
                    this.adp_high_LQI_value = Convert.ToByte(node2.Attributes["Value"].Value, 16);
                    node2 = node2.NextSibling;
                }
                else
                {
                    throw new Exception("GetResponse Data error.");
                }
            }
            catch (Exception exception)
            {
                bRet = false;
                throw exception;
            }
            return bRet;
        }

      public bool Set(BLL.DLMSOperator dlmsOper)
        {
          bool result = false;
             try
            {
                XmlDocument myDoc = new XmlDocument();
                XmlElement node1 = myDoc.CreateElement("Structure");
                node1.SetAttribute("Qty", "0002");
                XmlElement node2 = myDoc.CreateElement("Unsigned");
                node2.SetAttribute("Value", adp_low_LQI_value.ToString("X2"));
                node1.AppendChild(node2);
                node2 = myDoc.CreateElement("Unsigned");
                // Written as two uppercase hex digits, so 200 becomes "C8", matching the base that
                // Read parses.
                node2.SetAttribute("Value", adp_high_LQI_value.ToString("X2"));
                node1.AppendChild(node2);
                
                // A true result from the helper returns true; a false result gives false, and
                // exceptions go on to the caller.
                if (Global.Set_DirectlySendAndRecvXml(myDoc, dlmsOper, this.oBis, this.Classid, this.AttrIndex, node1)){
                    return true;
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return result;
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
