/*
 * Holds a list of two-field time range tariff entries and writes them to a meter through
 * DLMSOperator as an XML-described array. Entries come from ListAdd or from direct assignment to
 * the public lstTariff field. Set turns the list into an Array of two-element Structures and hands
 * it to Global for sending, then returns the send result.
 */
using System;
using System.Collections.Generic;

using System.Xml;

using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// 时间段费率表
    /// </summary>
    public class Octopus03TimeRangeTariffClass : BaseClass
    {
        private ushort Classid = 1;
        private byte AttrIndex = 2;

        /// <summary>
        /// Set treats null and empty alike; ListAdd creates the list on first use.
        /// </summary>
        public List<StructOctopus03TimeRangeTariff> lstTariff;

        public Octopus03TimeRangeTariffClass() { }
        /// <summary>
        /// oBis addresses the object on the meter; Classid and AttrIndex default to 1 and 2.
        /// </summary>
        public Octopus03TimeRangeTariffClass(string obis, ushort classid = 1, byte attrindex = 2)
        {
            this.oBis = obis;
            this.Classid = classid;
            this.AttrIndex = attrindex;
        }

        /// <summary>
        /// Returns the result of Global.Set_DirectlySendAndRecvXml; exceptions reach the caller
        /// instead of becoming false.
        /// </summary>
        public bool Set(DLMSOperator dlmsOper)
        {
            bool result = false;

            // Resets the attribute to 2 on every call, overriding any index given to the
            // constructor.
            this.AttrIndex = 2;

            try
            {
                XmlDocument XmlSendDoc = new XmlDocument();
                XmlElement XmlDataNode = XmlSendDoc.CreateElement("Array");
                if (lstTariff != null && lstTariff.Count > 0)
                {
                    // The entry count goes out as four hex digits, so 12 entries give "000C".
                    XmlDataNode.SetAttribute("Qty", lstTariff.Count.ToString("X4"));

                    for (int i = 0; i < lstTariff.Count; i++)
                    {
                        XmlElement StructureNode = XmlSendDoc.CreateElement("Structure");
                        // Two members per structure, matching the two LongUnsigned children
                        // appended below.
                        StructureNode.SetAttribute("Qty", 2.ToString("X4"));

                        XmlElement LongUnsignedNode = XmlSendDoc.CreateElement("LongUnsigned");
                        // Both fields are sixteen-bit and written as four hex digits, so a price
                        // of 250 becomes "00FA"; timeRange goes first, then price.
                        LongUnsignedNode.SetAttribute("Value", lstTariff[i].timeRange.ToString("X4"));
                        StructureNode.AppendChild(LongUnsignedNode);

                        LongUnsignedNode = XmlSendDoc.CreateElement("LongUnsigned");
                        LongUnsignedNode.SetAttribute("Value", lstTariff[i].price.ToString("X4"));
                        StructureNode.AppendChild(LongUnsignedNode);

                        XmlDataNode.AppendChild(StructureNode);
                    }
                }
                else
                {
                    // A null or empty list still produces an array element, with Qty "0000" and no
                    // children.
                    XmlDataNode.SetAttribute("Qty", (0).ToString("X4"));
                }

                if (Global.Set_DirectlySendAndRecvXml(XmlSendDoc, dlmsOper, oBis, Classid, AttrIndex, XmlDataNode))
                {
                    result = true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Appends one entry, creating the list if needed; entries are not checked or deduplicated,
        /// and they stay local until Set runs.
        /// </summary>
        public void ListAdd(ushort timeRange, ushort price)
        {
            if (lstTariff == null)
            {
                lstTariff = new List<StructOctopus03TimeRangeTariff>();
            }

            StructOctopus03TimeRangeTariff oStruct;

            oStruct.timeRange = timeRange;
            oStruct.price = price;

            lstTariff.Add(oStruct);
        }


        #region public override bool ImportXML(string filename)
        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }
        #endregion public override bool ImportXML(string filename)


        #region public override bool ExportXML(string filename)

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }
        #endregion public override bool ExportXML(string filename)



        #region 检查比较指定类的值是否相等

        public override int CompareTo(object obj)
        {
            throw new NotImplementedException();
        }
        #endregion 检查比较指定类的值是否相等
    }
}
