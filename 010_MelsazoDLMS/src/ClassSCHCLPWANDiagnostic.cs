/*
 * Reads and writes the six 32-bit SCHC packet, fragment and acknowledgement counters of an LPWAN
 * diagnostic object, one attribute per call, picked by AttributeID. GetRequest sends a get request
 * and collects the reply table. It rejects missing, null or DataAccessError values and unboxes
 * Data1 into the matching counter. SetRequest writes a counter back as an eight-digit hex
 * double-long-unsigned value, and Reset invokes method 1.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using Melsazo.DLMS;
using System.Windows.Forms;



namespace Melsazo.DLMS
{
    public class ClassSCHCLPWANDiagnostic : ClassBase
    {
        

        /// <summary>
        /// This is the only constructor, so every instance has a DLMS link and classId 127.
        /// </summary>
        public ClassSCHCLPWANDiagnostic(ClassDLMS cdlms): base(cdlms)
        {
            this.classId = 127;
        }

        public UInt32 SchcPacketsTxCounter { get; set; }

        public UInt32 SchcPacketsRxCounter { get; set; }

        public UInt32 SchcFragmentsTxCounter { get; set; }

        public UInt32 SchcFragmentsRxCounter { get; set; }

        public UInt32 SchcAckTxCounter { get; set; }

        public UInt32 SchcAckRxCounter { get; set; }

        /// <summary>
        /// GetRequestNormal服务
        /// </summary>
        public override bool GetRequest()
        {
            List<Melsazo.DLMS.ObjectInstance> pList = new List<Melsazo.DLMS.ObjectInstance>();
            Melsazo.DLMS.ObjectInstance obj = new Melsazo.DLMS.ObjectInstance();
            obj.CLSID = this.classId;
            obj.OBISCode = this.OBISCode;
            obj.AttrID = this.AttributeID;
            pList.Add(obj);

            //2013-11-22 确认服务
            byte ServiceType;
            // The same confirmed (193) versus normal (129) choice as the other get requests, taken
            // from the association setting.
            if (this.ClDLMS.CommunicationParam.AARQParam.ConfirmService == true)
            {
                ServiceType = 193;
            }
            else
            {
                ServiceType = 129;
            }

            string strInXml =ParseXML.BuildGetRequestNormal(ServiceType, obj);
            string strOutXml = "";
            bool ret =this.ClDLMS.ProtocolManager.SendRecvXml(strInXml, ref strOutXml);
            if (ret == false)
            {
                return ret;
            }

            //2013-11-22
            Hashtable XMLDataValue = new Hashtable();
            Hashtable ht = new Hashtable();
            // A true result from ParseXmlToData routes the values through GetBlockData; otherwise
            // the parsed table is used directly. A null table from either path means failure.
            if (Melsazo.DLMS.ParseXML.ParseXmlToData(ref strOutXml, pList, ref XMLDataValue) == true)
            {
                ht =this.ClDLMS.ProtocolManager.GetBlockData(XMLDataValue, pList, false);
            }
            else
            {
                ht = XMLDataValue;
            }

            if (ht == null)
            {
                return false;
            }

            //字典中包含Data1
            if (ht.ContainsKey("Data1"))
            {
                //值为空
                if (ht["Data1"] == null)
                {
                    return false;
                }
                //访问错误
                string strErr = ht["Data1"].ToString();
                // The error text is matched as a case-insensitive prefix and kept in the static
                // resMessage.
                if (string.Compare("DataAccessError", 0, strErr, 0, "DataAccessError".Length, true) == 0)
                {                    
                    ClassDLMS.resMessage = strErr;
                    return false;
                }
                //设置本类属性值
                if (obj.AttrID == 1)
                {
                    this.LogicalName = (string)ht["Data1"];
                }
                else if (obj.AttrID == 2)
                {
                    // Each counter cast needs a boxed UInt32, and a value stored as another
                    // integer type throws InvalidCastException. An AttrID of 0 or above 7 returns
                    // true with nothing set.
                    this.SchcPacketsTxCounter = (UInt32)ht["Data1"];
                }
                else if (obj.AttrID == 3)
                {
                    this.SchcPacketsRxCounter = (UInt32)ht["Data1"];
                }
                else if (obj.AttrID == 4)
                {
                    this.SchcFragmentsTxCounter = (UInt32)ht["Data1"];
                }
                else if (obj.AttrID == 5)
                {
                    this.SchcFragmentsRxCounter = (UInt32)ht["Data1"];
                }
                else if (obj.AttrID == 6)
                {
                    this.SchcAckTxCounter = (UInt32)ht["Data1"];
                }
                else if (obj.AttrID == 7)
                {
                    this.SchcAckRxCounter = (UInt32)ht["Data1"];
                }
            }
            //无Data1
            else
            {

                ClassDLMS.resMessage = "No Data Response!";
                return false;
            }

            return true;
        }

        /// <summary>
        /// SetRequestNormal服务
        /// </summary>
        public override bool SetRequest()
        {

            if (AttributeID == 2)
            {
                // X8 pads to eight upper-case hex digits: 300 becomes 0000012C and 4294967295
                // becomes FFFFFFFF.
                return SetSimpleValueRequest(SchcPacketsTxCounter.ToString("X8"), RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 3)
            {
                return SetSimpleValueRequest(SchcPacketsRxCounter.ToString("X8"), RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 4)
            {
                return SetSimpleValueRequest(SchcFragmentsTxCounter.ToString("X8"), RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 5)
            {
                return SetSimpleValueRequest(SchcFragmentsRxCounter.ToString("X8"), RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 6)
            {
                return SetSimpleValueRequest(SchcAckTxCounter.ToString("X8"), RegisterType.DoubleLongUnsigned);
            }
            else if (AttributeID == 7)
            {
                return SetSimpleValueRequest(SchcAckRxCounter.ToString("X8"), RegisterType.DoubleLongUnsigned);
            }
            // Any attribute other than 2 to 7, the logical name included, returns true without
            // sending a request.
            return true;
        }
        /// <summary>
        /// 服务端应用进程应将LPWAN DLMS SCHC LPWAN_DIAGNOSTIC的属性复位为其初始值
        /// </summary>
        public bool Reset()
        {
            // Invokes method 1 through ActionDataWithInteger0. The local counters keep their old
            // values until they are read again.
            return this.ActionDataWithInteger0(1);
        }

       
    }
}
