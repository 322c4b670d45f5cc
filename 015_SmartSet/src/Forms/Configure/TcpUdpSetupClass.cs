using System;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// One TCP-UDP setup object (class 41) on the meter, selected by its OBIS code: attribute 2
    /// port, 3 IP reference, 4 MSS, 5 number of simultaneous connections, 6 inactivity time-out.
    /// Read and Set return false when the operator is null or the transfer fails.
    /// </summary>
    public class TcpUdpSetupClass : BaseClass
    {
        private MeterClass meterClass;
        public UInt16 PortTcpUdp;
        public string IpReference;
        public UInt16 Mss;
        public byte NbOfSimConn;
        public UInt16 InactivityTimeOut;

        public TcpUdpSetupClass()
        {
        }

        public TcpUdpSetupClass(MeterClass meterclass, String obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        private bool Read(DLMSOperator dlmsOper, byte attrId)
        {
            if (dlmsOper == null)
                return false;
            BLL.ClassTcpUdpSetup tcp = dlmsOper.GetClassDLMS.classTcpUdpSetup;
            tcp.OBISCode = this.oBis;
            tcp.AttributeID = attrId;
            if (!tcp.Get())
                return false;
            switch (attrId)
            {
                case 2: PortTcpUdp = tcp.PortTcpUdp; break;
                case 3: IpReference = tcp.IpReference; break;
                case 4: Mss = tcp.Mss; break;
                case 5: NbOfSimConn = tcp.NbOfSimConn; break;
                case 6: InactivityTimeOut = tcp.InactivityTimeOut; break;
            }
            return true;
        }

        private bool Write(DLMSOperator dlmsOper, byte attrId, bool IsDoSaveToBinFile)
        {
            if (dlmsOper == null)
                return false;
            BLL.ClassTcpUdpSetup tcp = dlmsOper.GetClassDLMS.classTcpUdpSetup;
            tcp.OBISCode = this.oBis;
            tcp.AttributeID = attrId;
            tcp.PortTcpUdp = PortTcpUdp;
            tcp.IpReference = IpReference;
            tcp.Mss = Mss;
            tcp.NbOfSimConn = NbOfSimConn;
            tcp.InactivityTimeOut = InactivityTimeOut;
            return SmartSet.Forms.Configure.SetRequestHelper.Send(dlmsOper, tcp.Set, IsDoSaveToBinFile);
        }

        internal bool ReadTcpUdpPort(DLMSOperator dlmsOper) { return Read(dlmsOper, 2); }
        internal bool ReadIPReference(DLMSOperator dlmsOper) { return Read(dlmsOper, 3); }
        internal bool ReadMSS(DLMSOperator dlmsOper) { return Read(dlmsOper, 4); }
        internal bool ReadNbOfSimConn(DLMSOperator dlmsOper) { return Read(dlmsOper, 5); }
        internal bool ReadInactivityTimeOut(DLMSOperator dlmsOper) { return Read(dlmsOper, 6); }

        internal bool SetTcpUdpPort(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 2, IsDoSaveToBinFile); }
        internal bool SetIPReference(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 3, IsDoSaveToBinFile); }
        internal bool SetMSS(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 4, IsDoSaveToBinFile); }
        internal bool SetNbOfSimConn(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 5, IsDoSaveToBinFile); }
        internal bool SetInactivityTimeOut(DLMSOperator dlmsOper, bool IsDoSaveToBinFile = false) { return Write(dlmsOper, 6, IsDoSaveToBinFile); }
    }
}
