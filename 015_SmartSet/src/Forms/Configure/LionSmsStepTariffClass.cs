/*
 * Keeps a list of step tariff entries (threshold, active tariff, price) and moves it to and from a
 * meter through DLMSOperator as an XML-described array. Read asks Global for the object at oBis,
 * Classid and AttrIndex, then parses the hex Value attributes in the reply into lstTariff. ListAdd
 * fills lstTariff locally. Set turns lstTariff back into an Array of three-element Structures and
 * sends it. Read and Set share lstTariff, so a caller can read, edit and write back, and the field
 * order in Set must match the child positions that Read uses.
 */
using System;
using System.Collections.Generic;

using System.Xml;

using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// 狮子牌短信阶梯电价
    /// </summary>
    public class LionSmsStepTariffClass : BaseClass
    {
        /// <summary>
        /// These defaults are the DLMS Data interface class and its value attribute; the second
        /// constructor can override both.
        /// </summary>
        private ushort Classid = 1;
        private byte AttrIndex = 2;

        /// <summary>
        /// Null means no entries: Read leaves it null when the meter reports a zero count, and Set
        /// treats null and empty alike.
        /// </summary>
        public List<StructLionSmsStepTariff> lstTariff;

        public LionSmsStepTariffClass() { }
        public LionSmsStepTariffClass(string obis, ushort classid = 1, byte attrindex = 2)
        {
            this.oBis = obis;
            this.Classid = classid;
            this.AttrIndex = attrindex;
        }

        public bool Read(DLMSOperator dlmsOper)
        {
            bool result = true;

            try
            {
                // Cleared before the request so entries from an earlier read or from ListAdd do
                // not survive this read.
                lstTariff = null;

                XmlNodeList oNodes = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex);
                // Only the first returned node is used; its Qty attribute holds the entry count
                // and its children are the entries.
                XmlNode oNode = oNodes[0];

                // Qty is hex text, so "000A" means ten entries; after this check the children are
                // walked directly rather than Qty times.
                if (Convert.ToUInt32(oNode.Attributes["Qty"].Value, 16) > 0)
                {
                    lstTariff = new List<StructLionSmsStepTariff>();

                    foreach (XmlNode node in oNode.ChildNodes)
                    {
                        StructLionSmsStepTariff oStruct;
                        // Each entry's children are read by position (0 threshold, 1 current
                        // active tariff, 2 price), each as hex, so "000003E8" gives a threshold of
                        // 1000.
                        oStruct.threshold = Convert.ToUInt32(node.ChildNodes[0].Attributes["Value"].Value, 16);
                        oStruct.CurrentActiveTariff = Convert.ToUInt16(node.ChildNodes[1].Attributes["Value"].Value, 16);
                        oStruct.price = Convert.ToUInt32(node.ChildNodes[2].Attributes["Value"].Value, 16);
                        lstTariff.Add(oStruct);
                    }
                }
                else
                {
                    lstTariff = null;
                }
            }
            catch (Exception ex)
            {
                result = false;
                throw ex;
            }

            return result;
        }

        /// <summary>
        /// Sends the current lstTariff and returns what Global.Set_DirectlySendAndRecvXml reports;
        /// exceptions from building or sending reach the caller.
        /// </summary>
        public bool Set(DLMSOperator dlmsOper)
        {
            bool result = false;

            // Set always writes attribute 2, whatever index the constructor received.
            this.AttrIndex = 2;

            try
            {
                XmlDocument XmlSendDoc = new XmlDocument();
                XmlElement XmlDataNode = XmlSendDoc.CreateElement("Array");
                if (lstTariff != null && lstTariff.Count > 0)
                {
                    // Counts are written as four hex digits, so 3 entries become "0003".
                    XmlDataNode.SetAttribute("Qty", lstTariff.Count.ToString("X4"));

                    for (int i = 0; i < lstTariff.Count; i++)
                    {
                        XmlElement StructureNode = XmlSendDoc.CreateElement("Structure");
                        // Every structure declares three members, matching the three child
                        // elements appended below in the order Read expects.
                        StructureNode.SetAttribute("Qty", 3.ToString("X4"));

                        XmlElement DoubleLongUnsignedNode = XmlSendDoc.CreateElement("DoubleLongUnsigned");
                        // Thirty-two-bit values take eight hex digits, so 1000 becomes "000003E8";
                        // the sixteen-bit tariff below takes four.
                        DoubleLongUnsignedNode.SetAttribute("Value", lstTariff[i].threshold.ToString("X8"));
                        StructureNode.AppendChild(DoubleLongUnsignedNode);

                        XmlElement LongUnsignedNode = XmlSendDoc.CreateElement("LongUnsigned");
                        LongUnsignedNode.SetAttribute("Value", lstTariff[i].CurrentActiveTariff.ToString("X4"));
                        StructureNode.AppendChild(LongUnsignedNode);

                        DoubleLongUnsignedNode = XmlSendDoc.CreateElement("DoubleLongUnsigned");
                        DoubleLongUnsignedNode.SetAttribute("Value", lstTariff[i].price.ToString("X8"));
                        StructureNode.AppendChild(DoubleLongUnsignedNode);

                        XmlDataNode.AppendChild(StructureNode);
                    }
                }
                else
                {
                    // A null or empty list is sent as an array with Qty "0000" and no children.
                    XmlDataNode.SetAttribute("Qty", (0).ToString("X4"));
                }

                // XmlSendDoc is passed along with XmlDataNode, which was created from it but never
                // appended to it.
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
        /// Creates lstTariff on first use and appends one entry; duplicates are kept, and nothing
        /// reaches the meter until Set is called.
        /// </summary>
        public void ListAdd(uint threshold, ushort CurrentActiveTariff, uint price)
        {
            if (lstTariff == null)
            {
                lstTariff = new List<StructLionSmsStepTariff>();
            }

            StructLionSmsStepTariff oStruct;

            oStruct.threshold = threshold;
            oStruct.CurrentActiveTariff = CurrentActiveTariff;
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
