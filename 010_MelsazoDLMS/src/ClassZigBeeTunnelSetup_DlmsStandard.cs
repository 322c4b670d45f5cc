using System;
using System.Collections;
using System.Collections.Generic;
using Melsazo.DLMS;

namespace Melsazo.DLMS
{
    /// <summary>
    /// IC 105
    /// </summary>
    public class ClassZigBeeTunnelSetup_DlmsStandard : ClassBase
    {
        // IC = 105。是在启动与智能电能表的数据通信之前，要被客户端使用来建立 ZigBee MAC / DLMS IF 连接，客户端必须首先发送一个包含 IC 105 特定的实例参数给相应的服务器

        // classId = 105.
        // regalDataType = dtNone.

        /// <summary>
        /// This attribute contains the size of the largest data block the UID can accommodate. This property is used to indicate the maximum size of the data blocks that will be sent from the server to the client  
        /// </summary>
        public UInt16 MaximumIncomingTransferSize;

        /// <summary>
        /// This attribute contains the size of the largest data block the server can accommodate. This property is used to indicate the maximum size of the data blocks that will be sent from the client to the server  (in bytes)
        /// </summary>
        public UInt16 MaximumOutgoingTransferSize;
        
        /// <summary>
        /// The value is carried as an octet string and written with SetOctectStringRequest.
        /// </summary>
        public string ProtocolAddress; // OCTET_STRING (EXPLICIT)
        
        /// <summary>
        /// If the tunnel isn’t closed properly, the server’s buffer will be fi lled with unknown data, starving the server of buffer space. The Close Tunnel Timeout value indicates how much time (in seconds) must lapse prior to the tunnel being considered fully closed
        /// </summary>
        public UInt16 CloseTunnelTimeout; 

        /// <summary>
        /// Create
        /// </summary>
        /// <param name="cdlms"></param>
        public ClassZigBeeTunnelSetup_DlmsStandard(ClassDLMS cdlms)
            : base(cdlms)
        {
            // Only this constructor sets class id 105, so instances made with the parameterless
            // constructor have no class id.
            classId = 105;
        }

        public ClassZigBeeTunnelSetup_DlmsStandard() {}

        #region GetRequest

        /// <summary>
        /// 获取一个属性或一块数据的内代码或缓冲区. [Get a property /a block data]
        /// </summary>
        /// <returns>
        /// 
        /// </returns>
        public override bool GetRequest()
        {
            // One instance in the list; its reply value is read back as Data1.
            List<ObjectInstance> oiL = new List<ObjectInstance>();
            ObjectInstance oi = new ObjectInstance();
            oi.CLSID = this.classId;
            oi.OBISCode = OBISCode;
            oi.AttrID = AttributeID;
            oiL.Add(oi);

            byte serialno;
            // The first byte depends on ConfirmService, 0xC1 for confirmed and 0x81 for
            // unconfirmed.
            if (ClDLMS.CommunicationParam.AARQParam.ConfirmService) serialno = 0xC1;
            else serialno = 0x81;

            string sendBuf = ParseXML.BuildGetRequestNormal(serialno, oi);
            string recvBuf = "";
            // The first task, send & receive from meter.
            if (!ClDLMS.ProtocolManager.SendRecvXml(sendBuf, ref recvBuf))
            {
                return false;
            }

            //提交数据到实体，通过反射实现Get，再次从实体各属性中提取各个数据值
            //Submit the data into the entities, through the reflection of Get
            //values again from the physical attributes of the various data extraction
            Hashtable dataFromXmlNode = new Hashtable();
            Hashtable blockDataH = new Hashtable();

            // On a failed parse, block reassembly is skipped and the raw table is checked as it
            // is.
            bool bParseSucc = ParseXML.ParseXmlToData(ref recvBuf, oiL, ref dataFromXmlNode);

            if (bParseSucc)
            {
                blockDataH = ClDLMS.ProtocolManager.GetBlockData(dataFromXmlNode, oiL, false);
            }
            else
            {
                blockDataH = dataFromXmlNode;
            }

            if (blockDataH == null)
            {
                return false;
            }

            string xString;
            string refString = "DataAccessError";

            if (blockDataH.ContainsKey("Data1"))
            {
                // A null value under Data1 counts as a failed read before ToString is called.
                if (blockDataH["Data1"] == null)
                    return false;

                xString = blockDataH["Data1"].ToString();

                // Any value beginning with "DataAccessError", ignoring case, is a refusal from the
                // meter and is copied into the shared resMessage.
                if (String.Compare(refString, 0, xString, 0, refString.Length, true) == 0)
                {
                    ClassDLMS.resMessage = xString;
                    return false;
                }

                //LogicalName
                if (oi.AttrID == 1) LogicalName = (String)blockDataH["Data1"];

                // MaximumIncomingTransferSize
                else if (oi.AttrID == 2)
                {
                    // UInt16       0～65535
                    MaximumIncomingTransferSize = (UInt16)blockDataH["Data1"];
                }
                
                // MaximumOutgoingTransferSize
                else if (oi.AttrID == 3)
                {
                    // UInt16       0～65535
                    MaximumOutgoingTransferSize = (UInt16)blockDataH["Data1"];
                }

                // ProtocolAddress
                else if (oi.AttrID == 4) ProtocolAddress = (String)blockDataH["Data1"];

                // CloseTunnelTimeout
                else if (oi.AttrID == 5)
                {
                    // UInt16       0～65535
                    CloseTunnelTimeout = (UInt16)blockDataH["Data1"];
                }
            }
            else
            {
                // A reply with no Data1 sets the static resMessage that all instances share.
                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }

            return true;
        }

        #endregion


        /// <summary>
        /// 设置一个属性或一块数据. [Set a Property or a block of data]
        /// 构造数据组件。SetRequest
        /// </summary>
        /// <returns></returns>
        public override bool SetRequest()
        {
            // MaximumIncomingTransferSize
            if (AttributeID == 2) return SetIntegerRequest(MaximumIncomingTransferSize, RegisterType.LongUnsigned);
            
            // MaximumOutgoingTransferSize
            if (AttributeID == 3) return SetIntegerRequest(MaximumOutgoingTransferSize, RegisterType.LongUnsigned);
            
            // ProtocolAddress
            if (AttributeID == 4) return SetOctectStringRequest(ProtocolAddress);

            // CloseTunnelTimeout
            if (AttributeID == 5) return SetIntegerRequest(CloseTunnelTimeout, RegisterType.LongUnsigned);

            // Attribute 1 is read-only here, so it and any unknown id return false without sending
            // anything.
            return false;
        }

    }
}
