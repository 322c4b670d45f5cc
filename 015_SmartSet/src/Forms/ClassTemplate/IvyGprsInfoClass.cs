/*
 * Reads a seven-element structure from the meter and copies its elements into the public fields,
 * strictly by position. The request goes through Global.Read_GetXmlNodeList_BySendXML with
 * dataItem's OBIS code, class ID and attribute, and only the first returned node is used. The
 * first two elements are parsed as hexadecimal bytes, and the last five are octet strings
 * converted to text by Global.OctetStringToString. Construct with the two-argument constructor
 * before calling Read, because Read depends on dataItem.
 */
using System;
using BLL;
using System.Xml;
using SmartSet.Forms.Read;
using SmartSet.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public class IvyGprsInfoClass : BaseClass
    {
        private MeterClass meterClass;
        public DataItem dataItem;

        public byte MeterType;// 表型号
        public byte ModuleType;// 通信模块类型
        public string MeterSerialNo;// 表出厂编号
        public string ModuleSerialNo;// 通讯模块产品序列号
        public string AppFirmwareVersion;// 应用层固件版本号
        public string modFirmwareVersion;// 通讯模块固件版本号
        public string ModuleSimCardNo;// 通讯模块SIM卡号
        public IvyGprsInfoClass()
        {
        }

        public IvyGprsInfoClass(MeterClass meter, DataItem item)
        {
            meterClass = meter;
            dataItem = item;
        }

        public bool Read(BLL.DLMSOperator dlmsOper)
        {
            bool isOK = true;
            try
            {
                // If the reply holds no node, or an element lacks a Value attribute, the attribute
                // access throws and the exception reaches the caller.
                XmlNode node = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, dataItem.oBis, Convert.ToUInt16(dataItem.ClassID), Convert.ToByte(dataItem.Attribute))[0] ;
                // Qty is parsed as hex, so "7" or "07" gives 7. Any other count skips the whole
                // block and leaves all seven fields at their earlier values, yet Read still
                // returns true.
                if (Convert.ToUInt32(node.Attributes["Qty"].Value, 16) == 7)
                {
                    // Each field comes from a sibling position, so this order must match the
                    // element order of the structure the meter returns.
                    XmlNode child = node.FirstChild;
                    // The Value text is read as hexadecimal; for example, "0A" gives 10, and text
                    // above FF throws OverflowException.
                    MeterType = Convert.ToByte(child.Attributes["Value"].Value, 16);
                    child = child.NextSibling;
                    ModuleType = Convert.ToByte(child.Attributes["Value"].Value, 16);
                    child = child.NextSibling;
                    MeterSerialNo = Global.OctetStringToString(child.Attributes["Value"].Value);
                    child = child.NextSibling;
                    ModuleSerialNo = Global.OctetStringToString(child.Attributes["Value"].Value);
                    child = child.NextSibling;
                    AppFirmwareVersion = Global.OctetStringToString(child.Attributes["Value"].Value);
                    child = child.NextSibling;
                    modFirmwareVersion = Global.OctetStringToString(child.Attributes["Value"].Value);
                    child = child.NextSibling;
                    ModuleSimCardNo = Global.OctetStringToString(child.Attributes["Value"].Value);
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
