/*
 * Caches nine counter attributes (2–10) of one COSEM object, with the inherited logical name as
 * attribute 1, and exchanges them with the meter. GetRequest sends a Get for this object's class
 * id, OBIS code and AttributeID through ClDLMS.ProtocolManager and stores the returned value in
 * the matching property. SetRequest writes the property named by AttributeID back as
 * DoubleLongUnsigned. Reset runs an action through the inherited ActionDataWithInteger0. OBISCode
 * and AttributeID must be set before a Get or Set.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    /// <summary>
    /// All nine counters are unchecked auto-properties. GetRequest overwrites one of them per
    /// successful call, and SetRequest sends whatever value it holds.
    /// </summary>
    public class ClassG3PlcMacLayerCounters:ClassBase
    {
        #region 数据属性

        #region Attribute 2  mac_tx_data_packet_count(Mac层数据帧发送次数)
        /// <summary>
        /// mac_tx_data_packet_count Mac层数据帧发送次数
        /// </summary>
        public UInt32 MacTxDataPacketCount { get; set; }
        #endregion

        #region Attribute 3  Mac_rx_data_packet_count(Mac层数据帧接收次数)
        /// <summary>
        /// Mac_rx_data_packet_count Mac层数据帧接收次数
        /// </summary>
        public UInt32 MacRxDataPacketCount { get; set; }
        #endregion

        #region Attribute 4  mac_tx_cmd_packet_count(Mac层命令帧发送次数)
        /// <summary>
        /// mac_tx_cmd_packet_count Mac层命令帧发送次数
        /// </summary>
        public UInt32 MacTxCmdPacketCount { get; set; }
        #endregion

        #region Attribute 5  mac_rx_cmd_packet_count(Mac层命令帧接收次数)
        /// <summary>
        /// mac_rx_cmd_packet_count Mac层命令帧接收次数
        /// </summary>
        public UInt32 MacRxCmdPacketCount { get; set; }
        #endregion

        #region Attribute 6  csma_fail_count(链路层CSMA发送失败次数统计)
        /// <summary>
        /// csma_fail_count 链路层CSMA发送失败次数统计
        /// </summary>
        public UInt32 MacCsmaFailCount { get; set; }
        #endregion

        #region Attribute 7  csma_no_ack_count(链路层CSMA无应答次数统计)
        /// <summary>
        /// csma_no_ack_count 链路层CSMA无应答次数统计
        /// </summary>
        public UInt32 MacCsmaNoAckCount { get; set; }
        #endregion

        #region Attribute 8  bad_crc_count(MAC层CRC校验失败次数统计)
        /// <summary>
        /// bad_crc_count MAC层CRC校验失败次数统计
        /// </summary>
        public UInt32 MacBadCrcCount { get; set; }
        #endregion

        #region Attribute 9  mac_tx_data_broadcast_count(Mac层广播数据帧发送次数)
        /// <summary>
        /// mac_tx_data_broadcast_count Mac层广播数据帧发送次数
        /// </summary>
        public UInt32 MacTxDataBroadcastCount { get; set; }
        #endregion

        #region Attribute 10  mac_rx_data_broadcast_count(Mac层广播数据帧接收次数)
        /// <summary>
        /// mac_rx_data_broadcast_count Mac层广播数据帧接收次数
        /// </summary>
        public UInt32 MacRxDataBroadcastCount { get; set; }
        #endregion
        #endregion

        #region 构造函数
        public ClassG3PlcMacLayerCounters(ClassDLMS dlms)
            : base(dlms)
        {
            // The class id is taken from CosemClassId.G3PlcMacLayerCounters and narrowed to
            // ushort. It is copied into every ObjectInstance that GetRequest builds.
            classId = (ushort)CosemClassId.G3PlcMacLayerCounters;
        }
        #endregion

        #region 基本方法
        #region GET请求方法
        /// <summary>
        /// Reads the attribute chosen by AttributeID into its property. It fails on a failed
        /// exchange, a null parsed table, or a missing or null Data1. It also fails on a reply that
        /// begins with DataAccessError in any letter case, which is stored in ClassDLMS.resMessage.
        /// Ids outside 1–10 succeed without changing anything.
        /// </summary>
        public override bool GetRequest()
        {
            List<ObjectInstance> objList = new List<ObjectInstance>();

            ObjectInstance obj = new ObjectInstance();
            obj.CLSID = classId;
            obj.OBISCode = OBISCode;
            obj.AttrID = AttributeID;
            objList.Add(obj);

            byte highPriority;
            // ConfirmService alone picks the priority byte passed to BuildGetRequestNormal: 0xC1
            // when it is set, 0x81 otherwise.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService)
            {
                highPriority = 0xC1;
            }
            else
            {
                highPriority = 0x81;
            }

            string strXmlSend = ParseXML.BuildGetRequestNormal(highPriority, obj);
            string strXmlReply = "";

            if (!ClDLMS.ProtocolManager.SendRecvXml(strXmlSend, ref strXmlReply))
            {
                return false;
            }

            Hashtable htValue = new Hashtable();
            Hashtable htValue2 = null;

            // A true parse result routes the table through GetBlockData, whose result replaces it.
            // A false result keeps the table as the parser filled it. A null outcome fails the
            // request.
            if (ParseXML.ParseXmlToData(ref strXmlReply, objList, ref htValue))
            {
                htValue2 = ClDLMS.ProtocolManager.GetBlockData(htValue, objList, false);
            }
            else
            {
                htValue2 = htValue;
            }

            if (htValue2 == null)
            {
                return false;
            }

            string strDAR;
            string strDAR_Key = "DataAccessError";

            if (htValue2.ContainsKey("Data1"))
            {
                if (htValue2["Data1"] == null)
                {
                    return false;
                }

                strDAR = htValue2["Data1"].ToString();
                //如果返回DataAccessError:***代表返回数据错误
                if (string.Compare(strDAR_Key, 0, strDAR, 0, strDAR_Key.Length, true) == 0)
                {
                    ClassDLMS.resMessage = strDAR;
                    return false;
                }

                // Counters are unboxed as uint, so the parsed value for attributes 2–10 must be a
                // boxed uint. A boxed int or long throws InvalidCastException instead of returning
                // false.
                if (obj.AttrID == 1)
                {
                    this.LogicalName = (string)htValue2["Data1"];
                }
                else if (obj.AttrID == 2)
                {
                    this.MacTxDataPacketCount = (uint)htValue2["Data1"];
                }
                else if (obj.AttrID == 3)
                {
                    this.MacRxDataPacketCount = (uint)htValue2["Data1"];
                }
                else if (obj.AttrID == 4)
                {
                    this.MacTxCmdPacketCount = (uint)htValue2["Data1"];
                }
                else if (obj.AttrID == 5)
                {
                    this.MacRxCmdPacketCount = (uint)htValue2["Data1"];
                }
                else if (obj.AttrID == 6)
                {
                    this.MacCsmaFailCount = (uint)htValue2["Data1"];
                }
                else if (obj.AttrID == 7)
                {
                    this.MacCsmaNoAckCount = (uint)htValue2["Data1"];
                }
                else if (obj.AttrID == 8)
                {
                    this.MacBadCrcCount = (uint)htValue2["Data1"];
                }
                else if (obj.AttrID == 9)
                {
                    this.MacTxDataBroadcastCount = (uint)htValue2["Data1"];
                }
                else if (obj.AttrID == 10)
                {
                    this.MacRxDataBroadcastCount = (uint)htValue2["Data1"];
                }
            }
            else
            {
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }
            return true;
        }
        #endregion

        #region SET请求方法
        /// <summary>
        /// Sends the property named by AttributeID as DoubleLongUnsigned. Attribute 1 and ids
        /// outside 2–10 return false without sending anything.
        /// </summary>
        public override bool SetRequest()
        {
            if (this.AttributeID == 2)//Attribute 2  mac_tx_data_packet_count/Mac层数据帧发送次数
            {
                return this.SetIntegerRequest(this.MacTxDataPacketCount, RegisterType.DoubleLongUnsigned);
            }

            if (this.AttributeID == 3)//Attribute 3  Mac_rx_data_packet_count/Mac层数据帧接收次数
            {
                return this.SetIntegerRequest(this.MacRxDataPacketCount, RegisterType.DoubleLongUnsigned);
            }

            if (this.AttributeID == 4)//Attribute 4  mac_tx_cmd_packet_count(Mac层命令帧发送次数)
            {
                return this.SetIntegerRequest(this.MacTxCmdPacketCount, RegisterType.DoubleLongUnsigned);
            }

            if (this.AttributeID == 5)//Attribute 5  mac_rx_cmd_packet_count(Mac层命令帧接收次数)
            {
                return this.SetIntegerRequest(this.MacRxCmdPacketCount, RegisterType.DoubleLongUnsigned);
            }

            if (this.AttributeID == 6)//Attribute 6  csma_fail_count(链路层CSMA发送失败次数统计)
            {
                return this.SetIntegerRequest(this.MacCsmaFailCount, RegisterType.DoubleLongUnsigned);
            }

            if (this.AttributeID == 7)//Attribute 7  csma_no_ack_count(链路层CSMA无应答次数统计)
            {
                return this.SetIntegerRequest(this.MacCsmaNoAckCount, RegisterType.DoubleLongUnsigned);
            }

            if (this.AttributeID == 8)//Attribute 8  bad_crc_count(MAC层CRC校验失败次数统计)
            {
                return this.SetIntegerRequest(this.MacBadCrcCount, RegisterType.DoubleLongUnsigned);
            }

            if (this.AttributeID == 9)//Attribute 9  mac_tx_data_broadcast_count(Mac层广播数据帧发送次数)
            {
                return this.SetIntegerRequest(this.MacTxDataBroadcastCount, RegisterType.DoubleLongUnsigned);
            }

            if (this.AttributeID == 10)//Attribute 10  mac_rx_data_broadcast_count(Mac层广播数据帧接收次数)
            {
                return this.SetIntegerRequest(this.MacRxDataBroadcastCount, RegisterType.DoubleLongUnsigned);
            }
            return false;
        }
        #endregion

        #region ACTION请求方法 
        /// <summary>
        /// Passes 1 to the inherited ActionDataWithInteger0 and returns its result. The cached
        /// counter properties are not changed here.
        /// </summary>
        public bool Reset()
        {
            return this.ActionDataWithInteger0(1);
        }

        #endregion
        #endregion
    }
}
