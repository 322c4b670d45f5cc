/*
 * Reads and writes single structured attributes of meter objects, with each object addressed by
 * the OBIS code given to its constructor, class id 1 and attribute 2. Read requests the attribute
 * through Global.Read_GetXmlNodeList_BySendXML and takes the first returned node. It checks that
 * node's hex Qty count, then walks the children by position, parsing their hex Value attributes
 * into the public fields. Set, which only the association setup class has, does the reverse. It
 * builds a Structure element from the current field values in the same order and sends it through
 * Global.Set_DirectlySendAndRecvXml, so values filled by Read can be edited and written back.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using BLL;
using Utils;
using SmartSet.Common;

namespace SmartSet.Forms.Cetus
{
    #region Security

    /// <summary>
    /// Holds the four-element structure of service id, class id, logical name and index read from
    /// the meter; it has no Set, so it is read-only here.
    /// </summary>
    public class Cetus02ConfigurationEventIdClass : BaseClass
    {
        #region 字段

        MeterClass meterClass;

        /// <summary>
        /// Filled only by a successful Read; until then they keep their default values.
        /// </summary>
        public byte service_id;
        public ushort class_id;
        public string logical_name;
        public sbyte index;

        /// <summary>
        /// Class id and attribute index sent with every request; the two-argument constructor
        /// assigns the same values again.
        /// </summary>
        ushort Classid = 1;
        byte AttrIndex = 2;
        #endregion

        #region 构造函数

        /// <summary>
        /// Assigns neither meterClass nor oBis, so Read on an instance built this way sends
        /// whatever oBis already holds.
        /// </summary>
        public Cetus02ConfigurationEventIdClass()
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="meter">当前电表信息</param>
        /// <param name="obis">对象OBIS</param>
        public Cetus02ConfigurationEventIdClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            this.oBis = obis;

            this.Classid = 1;
            this.AttrIndex = 2;
        }
        #endregion
        #region 实现方法
        /// <summary>
        /// 读取信息
        /// </summary>
        public bool Read(DLMSOperator dlmsOper)
        {
            var result = true;

            try
            {
                // An empty result list makes the indexer throw, and that exception reaches the
                // caller through the catch below.
                var node_events_configuration_data = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex)[0];
                // Qty is a hex count of child elements, so "0004" gives 4; any other count is
                // treated as a malformed response.
                if (Convert.ToUInt32( node_events_configuration_data.Attributes["Qty"].Value, 16) == 4)
                {
                    // The children are read strictly by position, and each Value is hex, so "0007"
                    // for the class id becomes 7.
                    var node_service_id = node_events_configuration_data.FirstChild;
                    service_id = Convert.ToByte(node_service_id.Attributes["Value"].Value, 16);
                    var node_class_id = node_service_id.NextSibling;
                    class_id = Convert.ToUInt16(node_class_id.Attributes["Value"].Value, 16);
                    var node_logical_name = node_class_id.NextSibling;
                    // The logical name arrives as hex and is turned into OBIS notation by
                    // Common.Hex2OBISCode.
                    logical_name = Common.Common.Hex2OBISCode(node_logical_name.Attributes["Value"].Value);

                    var node_index = node_logical_name.NextSibling;
                    // With base 16, ToSByte reads the two digits as two's complement, so "FF"
                    // gives -1 and "7F" gives 127.
                    index = Convert.ToSByte(node_index.Attributes["Value"].Value, 16);
                }
                else
                {
                    throw new Exception("GetResponse Data error.");
                }
            }
            catch (Exception ex)
            {
                // Every failure is rethrown, so callers get an exception rather than false; true
                // comes back only when all fields were parsed.
                result = false;
                throw ex;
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
        #endregion
    }
    #endregion


    #region Application objects

    /// <summary>
    /// Holds the five-element structure of association retries, wait step, alternate PAN flag, LQI
    /// threshold and scan duration, which can be both read and written.
    /// </summary>
    public class Cetus02AdpLBPAssociationSetupClass : BaseClass
    {
        #region 字段

        MeterClass meterClass;

        /// <summary>
        /// The field order matches the child order that Read parses and the element order that Set
        /// builds.
        /// </summary>
        public byte Association_max_retry;
        public byte Association_rand_wait_time_step;
        public bool Association_alt_PAN;
        public byte Join_LQI_threshold;
        public byte Active_scan_duration;

        ushort Classid = 1;
        byte AttrIndex = 2;
        #endregion

        #region 构造函数
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="meter">当前电表信息</param>
        /// <param name="obis">对象OBIS</param>
        public Cetus02AdpLBPAssociationSetupClass(MeterClass meter, string obis)
        {
            this.meterClass = meter;
            this.oBis = obis;

            this.Classid = 1;
            this.AttrIndex = 2;
        }
        #endregion
        #region 实现方法
        /// <summary>
        /// 读取信息
        /// </summary>
        public bool Read(DLMSOperator dlmsOper)
        {
            var result = true;

            try
            {
                var node_Daily_Execution_Time = Global.Read_GetXmlNodeList_BySendXML(dlmsOper, oBis, Classid, AttrIndex)[0];
                // A Qty other than 5 is treated as a malformed response and raises an exception.
                if ((Convert.ToUInt32(node_Daily_Execution_Time.Attributes["Qty"].Value, 16)) == 5)
                {
                    var node_Association_max_retry = node_Daily_Execution_Time.FirstChild;
                    Association_max_retry = Convert.ToByte(node_Association_max_retry.Attributes["Value"].Value, 16);
                    var node_Association_rand_wait_time_step = node_Association_max_retry.NextSibling;
                    Association_rand_wait_time_step = Convert.ToByte(node_Association_rand_wait_time_step.Attributes["Value"].Value, 16);
                    var node_Association_alt_PAN = node_Association_rand_wait_time_step.NextSibling;
                    // Parsed without a base, so only a Value equal to 1 (for example "01") yields
                    // true; any other number gives false.
                    Association_alt_PAN = (Convert.ToByte(node_Association_alt_PAN.Attributes["Value"].Value) == 1) ? true : false;
                    var node_Join_LQI_threshold = node_Association_alt_PAN.NextSibling;
                    Join_LQI_threshold = Convert.ToByte(node_Join_LQI_threshold.Attributes["Value"].Value, 16);
                    var node_Active_scan_duration = node_Join_LQI_threshold.NextSibling;
                    Active_scan_duration = Convert.ToByte(node_Active_scan_duration.Attributes["Value"].Value, 16);
                }
                else
                {
                    throw new Exception("GetResponse Data error.");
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
        /// Returns true only when the send reports success and false otherwise; exceptions from
        /// building or sending are rethrown to the caller.
        /// </summary>
        public bool Set(DLMSOperator dlmsOper)
        {
            var result = false;

            try
            {
                var xmlDoc = new XmlDocument();
                var xmlelem_st = xmlDoc.CreateElement("Structure");
                // The count is written as four hex digits and must equal the five elements
                // appended below.
                xmlelem_st.SetAttribute("Qty", "0005");

                var xmlelem_Association_max_retry = xmlDoc.CreateElement("Unsigned");
                // "X2" gives two upper-case hex digits, so 10 becomes "0A", the same form Read
                // parses back with base 16.
                xmlelem_Association_max_retry.SetAttribute("Value", Association_max_retry.ToString("X2"));
                xmlelem_st.AppendChild(xmlelem_Association_max_retry);

                var xmlelem_Association_rand_wait_time_step = xmlDoc.CreateElement("Unsigned");
                xmlelem_Association_rand_wait_time_step.SetAttribute("Value", Association_rand_wait_time_step.ToString("X2"));
                xmlelem_st.AppendChild(xmlelem_Association_rand_wait_time_step);

                var xmlelem_Association_alt_PAN = xmlDoc.CreateElement("Bool");
                // The flag is encoded as "01" or "00", which Read turns back into true or false.
                xmlelem_Association_alt_PAN.SetAttribute("Value", Association_alt_PAN ? "01" : "00");
                xmlelem_st.AppendChild(xmlelem_Association_alt_PAN);

                var xmlelem_Join_LQI_threshold = xmlDoc.CreateElement("Unsigned");
                xmlelem_Join_LQI_threshold.SetAttribute("Value", Join_LQI_threshold.ToString("X2"));
                xmlelem_st.AppendChild(xmlelem_Join_LQI_threshold);

                var xmlelem_Active_scan_duration = xmlDoc.CreateElement("Unsigned");
                xmlelem_Active_scan_duration.SetAttribute("Value", Active_scan_duration.ToString("X2"));
                xmlelem_st.AppendChild(xmlelem_Active_scan_duration);

                // The Structure element is passed separately and is not appended to xmlDoc here.
                if (Global.Set_DirectlySendAndRecvXml(xmlDoc, dlmsOper, oBis, Classid, AttrIndex, xmlelem_st))
                {
                    return true;
                }
            }
            catch (Exception ex)
            {
                throw ex;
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
        #endregion
    }
    #endregion
}
