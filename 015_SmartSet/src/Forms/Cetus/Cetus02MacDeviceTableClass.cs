/*
 * Reads a DLMS table from the meter into a list of rows holding a PAN id, short address and frame
 * counter. Read requests attribute 2 of the class-1 object at the OBIS code given to the
 * constructor, takes the first returned XML node and parses its children into rows.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace SmartSet.Forms.Cetus
{
    public class Cetus02MacDeviceTableClass : BaseClass
    {
        private MeterClass meterClass;
        public List<Struct_Cetus02MacDeviceTable> lstMacDeviceTable = null;

        private ushort Classid = 1;
        private byte AttrIndex = 2;

        public Cetus02MacDeviceTableClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            oBis = obis;
            Classid = 1;
            AttrIndex = 2;
        }

        /// <summary>
        /// Returns true when parsing finishes; any exception, such as a hex value too large for its
        /// field, is rethrown to the caller.
        /// </summary>
        public bool Read(BLL.DLMSOperator dlmsOper)
        {
            bool result = true;
            try
            {
                //获取表格数据，如果有这个OBIS，应该只有一行
                XmlNode rooNode = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, this.oBis, this.Classid, this.AttrIndex)[0];
                //读取数据
                //序列化列表
                this.lstMacDeviceTable = new List<Struct_Cetus02MacDeviceTable>();

                #region 解析
                // The list was replaced before this check, so a root with no children leaves it
                // empty, and a failure midway leaves the rows added so far.
                if (rooNode.ChildNodes != null && rooNode.ChildNodes.Count > 0)
                {
                    foreach (XmlNode node in rooNode.ChildNodes)
                    {
                        //循环 ： 解析每一行
                        if (System.Convert.ToUInt32(node.Attributes["Qty"].Value, 16) == 3)
                        {
                            Struct_Cetus02MacDeviceTable onRow;
                            onRow = new Struct_Cetus02MacDeviceTable();

                            // Fields are taken by position: PAN id, short address, then frame
                            // counter, each parsed from hex, so "00FF" gives 255.
                            XmlNode cnode = node.FirstChild;
                            onRow.PANId = System.Convert.ToUInt16(cnode.Attributes["Value"].Value, 16);

                            cnode = cnode.NextSibling;
                            onRow.Short_address = System.Convert.ToUInt16(cnode.Attributes["Value"].Value, 16);

                            cnode = cnode.NextSibling;
                            onRow.Frame_counter = System.Convert.ToUInt32(cnode.Attributes["Value"].Value, 16);

                            this.lstMacDeviceTable.Add(onRow);
                        }//验证长度
                    }//循环每一行
                }
                #endregion

            }
            catch (Exception ex)
            {
                result = false;
                // Setting result has no effect on the caller, because the exception propagates
                // instead of returning.
                throw ex;
            }
            return result;
        }

    }
}
