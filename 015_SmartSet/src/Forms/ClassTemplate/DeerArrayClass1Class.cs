/*
 * Reads one array attribute from the meter through the DLMS operator and keeps each element's text
 * in lstRlt. Global.Read_GetXmlNodeList_BySendXML is called with the OBIS code, class ID and
 * attribute from dataItem, and only its first returned node is used. That node's children are
 * taken in document order, and each child's Value text may first be transformed by
 * dataItem.ParseClass. Build the object with the two-argument constructor before calling Read,
 * because Read depends on dataItem.
 */
using System;
using System.Collections.Generic;
using BLL;
using System.Xml;
using SmartSet.Forms.Read;
using SmartSet.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public class DeerArrayClass1Class : BaseClass
    {
        private MeterClass meterClass;
        public DataItem dataItem;
        public List<string> lstRlt;
        public DeerArrayClass1Class() { }
        public DeerArrayClass1Class(MeterClass meter, DataItem item)
        {
            meterClass = meter;
            dataItem = item;
        }
        public bool Read(BLL.DLMSOperator dlmsOper)
        {
            bool isOK = true;
            try
            {
                XmlNode arrayNode = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, dataItem.oBis, Convert.ToUInt16(dataItem.ClassID), Convert.ToByte(dataItem.Attribute))[0];
                // The list is recreated on every call, so a new read replaces earlier results
                // instead of adding to them.
                lstRlt = new List<string>();
                foreach (XmlNode node in arrayNode.ChildNodes)
                {
                    string buf = node.Attributes["Value"].Value;
                    if (dataItem.ParseClass != null)
                    {
                        buf = (string)dataItem.ParseClass.Encode(buf);
                    }
                    lstRlt.Add(buf);
                }
            }
            catch (Exception ex)
            {
                isOK = false;
                throw ex;
            }
            return isOK;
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
