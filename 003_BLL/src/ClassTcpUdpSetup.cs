/*
 * Reads and writes a TCP-UDP setup object on a device, where attributes 2 to 6 hold the port, IP
 * reference, Mss, NbOfSimConn and inactivity timeout. The logical name can also be read as
 * attribute 1. Each call writes this wrapper's OBIS code and attribute id onto the session's
 * shared TCP-UDP protocol object. It then runs a get or a set and moves the single selected value
 * between the private field and that object. A failed request leaves the protocol layer's result
 * message in ClassDLMS._errMessage.
 */
using System;
using Melsazo.DLMS;
using Utils;

namespace BLL {
    public class ClassTcpUdpSetup : ClassBase {
        private UInt16 portTcpUdp;
        private string ipReference;
        private UInt16 mss;
        private byte nbOfSimConn;
        private UInt16 inactivityTimeOut;

        /// <summary>
        /// 端口
        /// </summary>
        public UInt16 PortTcpUdp {
            get { return portTcpUdp; }
            set { portTcpUdp = value; }
        }

        /// <summary>
        /// ip地址
        /// </summary>
        public string IpReference {
            get { return ipReference; }
            set { ipReference = value; }
        }

        /// <summary>
        /// 报文最大长度
        /// </summary>
        public UInt16 Mss {
            get { return mss; }
            set { mss = value; }
        }

        /// <summary>
        /// 最大连接数
        /// </summary>
        public byte NbOfSimConn {
            get { return nbOfSimConn; }
            set { nbOfSimConn = value; }
        }

        /// <summary>
        /// 超时时间
        /// </summary>
        public UInt16 InactivityTimeOut {
            get { return inactivityTimeOut; }
            set { inactivityTimeOut = value; }
        }

        public ClassTcpUdpSetup(ClassDLMS dlms)
            : base(dlms) {
            // Class id 41 is fixed here at construction.
            classId = 41;
        }

        public override bool Get() {
            DLMS._classDLMS.ClassTcpUdpSetup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassTcpUdpSetup.AttributeID = AttributeID;

            try {
                // Only the attribute named by AttributeID is fetched, so the other fields keep
                // their earlier values. An id above 6 returns true with nothing copied.
                if (DLMS._classDLMS.ClassTcpUdpSetup.GetRequest()) {
                    if (AttributeID == 1) {
                        // get logicalName
                        LogicName = DLMS._classDLMS.ClassTcpUdpSetup.LogicalName;
                    }

                    if (AttributeID == 2) {
                        // get PortTcpUdp
                        portTcpUdp = DLMS._classDLMS.ClassTcpUdpSetup.PortTcpUdp;
                    }
                    else if (AttributeID == 3) {
                        // get IpReference
                        ipReference = DLMS._classDLMS.ClassTcpUdpSetup.IpReference;
                    }
                    else if (AttributeID == 4) {
                        // get Mss
                        mss = DLMS._classDLMS.ClassTcpUdpSetup.Mss;
                    }
                    else if (AttributeID == 5) {
                        // get NbOfSimConn
                        nbOfSimConn = DLMS._classDLMS.ClassTcpUdpSetup.NbOfSimConn;
                    }
                    else if (AttributeID == 6) {
                        // get InactivityTimeOut
                        inactivityTimeOut = DLMS._classDLMS.ClassTcpUdpSetup.InactivityTimeOut;
                    }
                }
                else {
                    ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                    return false;
                }
            }
            catch (HDLCException e) {
                // HDLC errors go to the caller. Any other exception is logged and becomes false,
                // leaving _errMessage as it was.
                throw e;
            }
            catch (Exception e) {
                LoggingService.Info(e.Message);
                return false;
            }

            return true;
        }

        public override bool Set() {
            DLMS._classDLMS.ClassTcpUdpSetup.OBISCode = OBISCode;
            DLMS._classDLMS.ClassTcpUdpSetup.AttributeID = AttributeID;


            // Values are copied from the private fields, so the matching property must be set
            // before Set. Attribute 1 is read-only here and gets "Service not supported" without
            // any request.
            if (AttributeID == 2) {
                // set PortTcpUdp
                DLMS._classDLMS.ClassTcpUdpSetup.PortTcpUdp = portTcpUdp;
            }
            else if (AttributeID == 3) {
                // set IpReference
                DLMS._classDLMS.ClassTcpUdpSetup.IpReference = ipReference;
            }
            else if (AttributeID == 4) {
                // set Mss
                DLMS._classDLMS.ClassTcpUdpSetup.Mss = mss;
            }
            else if (AttributeID == 5) {
                // set NbOfSimConn
                DLMS._classDLMS.ClassTcpUdpSetup.NbOfSimConn = nbOfSimConn;
            }
            else if (AttributeID == 6) {
                // set InactivityTimeOut
                DLMS._classDLMS.ClassTcpUdpSetup.InactivityTimeOut = inactivityTimeOut;
            }
            else {
                ClassDLMS._errMessage = "Service not supported";
                return false;
            }

            // SetRequest sends whatever value was placed on the protocol object above.
            if (DLMS._classDLMS.ClassTcpUdpSetup.SetRequest()) {
                return true;
            }
            else {
                ClassDLMS._errMessage = DLMS._classDLMS.ResultMessage;
                return false;
            }
        }

        public override bool ReadFromHHU(object classobj) {
            throw new NotSupportedException();
        }
    }
}
