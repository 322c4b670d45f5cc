using System;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The meter's M-Bus ports: four M-Bus master port setup objects (class 74, attribute 2 comm
    /// speed) and one M-Bus slave port setup object (class 25, attributes 2 default baud, 3
    /// available baud, 4 address state, 5 bus address), each selected by its own OBIS code.
    /// Each Read returns false when the operator is null or the transfer fails.
    /// </summary>
    public class MBusPortSetupClass : BaseClass
    {
        private MeterClass meterClass;
        private string[] portObis;
        private string slaveObis;
        public byte Port1CommSpeed;
        public byte Port2CommSpeed;
        public byte Port3CommSpeed;
        public byte Port4CommSpeed;
        public byte SlaveDefalutBaud;
        public byte SlaveAvailBaud;
        public byte SlaveAddrState;
        public byte SlaveBusAddress;

        /// <summary>
        /// The slave port (the meter's own DLMS port) first, then master port channels 1 to 4, as
        /// the M-Bus port lists of the function list give them.
        /// </summary>
        public MBusPortSetupClass(MeterClass meterclass, string slaveObis, string port1Obis, string port2Obis, string port3Obis, string port4Obis)
        {
            this.meterClass = meterclass;
            this.portObis = new string[] { port1Obis, port2Obis, port3Obis, port4Obis };
            this.slaveObis = slaveObis;
            this.oBis = port1Obis;
        }

        private bool ReadPortCommSpeed(DLMSOperator dlmsOper, int port, ref byte speed)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassMBusMasterPortSetup master = dlmsOper.GetClassDLMS._classDLMS.ClassMBusMasterPortSetup;
            master.OBISCode = portObis[port - 1];
            master.AttributeID = 2;
            if (!master.GetRequest())
            {
                BLL.ClassDLMS._errMessage = dlmsOper.GetClassDLMS._classDLMS.ResultMessage;
                return false;
            }
            speed = (byte)master.CommSpeed;
            return true;
        }

        private bool ReadSlave(DLMSOperator dlmsOper, byte attrId)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassMBusSlavePortSetup slave = dlmsOper.GetClassDLMS._classDLMS.ClassMBusSlavePortSetup;
            slave.OBISCode = slaveObis;
            slave.AttributeID = attrId;
            if (!slave.GetRequest())
            {
                BLL.ClassDLMS._errMessage = dlmsOper.GetClassDLMS._classDLMS.ResultMessage;
                return false;
            }
            switch (attrId)
            {
                case 2: SlaveDefalutBaud = (byte)slave.DefaultBaudrate; break;
                case 3: SlaveAvailBaud = (byte)slave.AvailBaudrate; break;
                case 4: SlaveAddrState = slave.AddrState; break;
                case 5: SlaveBusAddress = slave.BusAddress; break;
            }
            return true;
        }

        internal bool ReadPort1CommSpeed(DLMSOperator dlmsOper) { return ReadPortCommSpeed(dlmsOper, 1, ref Port1CommSpeed); }
        internal bool ReadPort2CommSpeed(DLMSOperator dlmsOper) { return ReadPortCommSpeed(dlmsOper, 2, ref Port2CommSpeed); }
        internal bool ReadPort3CommSpeed(DLMSOperator dlmsOper) { return ReadPortCommSpeed(dlmsOper, 3, ref Port3CommSpeed); }
        internal bool ReadPort4CommSpeed(DLMSOperator dlmsOper) { return ReadPortCommSpeed(dlmsOper, 4, ref Port4CommSpeed); }
        internal bool ReadSlaveDefaultBaud(DLMSOperator dlmsOper) { return ReadSlave(dlmsOper, 2); }
        internal bool ReadSlaveAvailBaud(DLMSOperator dlmsOper) { return ReadSlave(dlmsOper, 3); }
        internal bool ReadSlaveAddrState(DLMSOperator dlmsOper) { return ReadSlave(dlmsOper, 4); }
        internal bool ReadSlaveBusAddress(DLMSOperator dlmsOper) { return ReadSlave(dlmsOper, 5); }
    }
}
