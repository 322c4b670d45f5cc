using Melsazo.DLMS;

namespace BLL
{
    /// <summary>
    /// Settings of the link through a driver unit; each property reads and writes the engine's.
    /// </summary>
    public class DriverByParameters : ParamsBase
    {
        public DriverByParameters(ClassDLMS dlms)
            : base(dlms)
        {
        }

        private Melsazo.DLMS.DriverByParameters Engine
        {
            get { return DLMS._classDLMS.CommunicationParam.DriverByParam; }
        }

        public PhysicalParameterSerialPort PhysicalParameterSerialPort { get { return Engine.PhysicalParameterSerialPort; } set { Engine.PhysicalParameterSerialPort = value; } }
        public PhysicalParameterDriverBy PhysicalParameterDriverBy { get { return Engine.PhysicalParameterDriverBy; } set { Engine.PhysicalParameterDriverBy = value; } }
        public ProtocolParameterWrap ProtocolParameterWrap { get { return Engine.ProtocolParameterWrap; } set { Engine.ProtocolParameterWrap = value; } }
        public ProtocolParameterHDLC ProtocolParameterHDLC { get { return Engine.ProtocolParameterHDLC; } set { Engine.ProtocolParameterHDLC = value; } }
        public EN_DriverByConnType DriverByConnType { get { return Engine.DriverByConnType; } set { Engine.DriverByConnType = value; } }
        public EN_DriverByConnObject DriverByConnObject { get { return Engine.DriverByConnObject; } set { Engine.DriverByConnObject = value; } }
    }
}
