/*
 * Reads a DLMS table from the meter into a list of rows holding a short address, forward LQI and
 * POS valid time. Read requests attribute 2 of the class-1 object at the given OBIS code, takes
 * the first returned node and keeps only children whose hex "Qty" equals 3.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.XPath;

namespace SmartSet.Forms.Cetus
{
    public class Cetus02MacPOSTableClass : BaseClass
    {
        private MeterClass meterClass;
        public List<Struct_Cetus02POS_entry> lstRlt = null;

        private ushort Classid = 1;
        private byte AttrIndex = 2;

        public Cetus02MacPOSTableClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            oBis = obis;
            Classid = 1;
            AttrIndex = 2;
        }

        public bool Read(BLL.DLMSOperator dlmsOper)
        {
            bool result = true;
            try
            {
                //获取表格数据，如果有这个OBIS，应该只有一行
                XmlNode rooNode = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, this.oBis, this.Classid, this.AttrIndex)[0];
                //读取数据
                //序列化列表
                this.lstRlt = new List<Struct_Cetus02POS_entry>();

                #region 解析
                // The list is empty if the root has no children, and holds partial rows if parsing
                // throws partway.
                if (rooNode.ChildNodes != null && rooNode.ChildNodes.Count > 0)
                {
                    // A row whose Qty is "0A" (10) or anything other than 3 is skipped silently.
                    foreach (XmlNode node in rooNode.ChildNodes)
                    {
                        //循环 ： 解析每一行
                        if (System.Convert.ToUInt32(node.Attributes["Qty"].Value, 16) == 3)
                        {
                            Struct_Cetus02POS_entry onRow;
                            onRow = new Struct_Cetus02POS_entry();

                            XmlNode cnode = node.FirstChild;
                            onRow.Short_address = System.Convert.ToUInt16(cnode.Attributes["Value"].Value, 16);

                            cnode = cnode.NextSibling;
                            // The LQI and valid time are bytes, so a hex value above "FF", such as
                            // "1FF" (511), makes Convert throw an OverflowException.
                            onRow.foward_lqi = System.Convert.ToByte(cnode.Attributes["Value"].Value, 16);

                            cnode = cnode.NextSibling;
                            onRow.POS_valid_time = System.Convert.ToByte(cnode.Attributes["Value"].Value, 16);

                            this.lstRlt.Add(onRow);
                        }//验证长度
                    }//循环每一行
                }
                #endregion

            }
            catch (Exception ex)
            {
                result = false;
                throw ex;
            }
            return result;
        }

    }
}
