namespace BLL
{
    /// <summary>
    /// HDLC link settings; each property reads and writes the engine's HDLC parameters.
    /// </summary>
    public class HDLCParameters : ParamsBase
    {
        public HDLCParameters(ClassDLMS dlms)
            : base(dlms)
        {
        }

        private Melsazo.DLMS.HDLCParameters Engine
        {
            get { return DLMS._classDLMS.CommunicationParam.HDLCParam; }
        }

        public int Baud { get { return Engine.Baud; } set { Engine.Baud = value; } }
        public ushort ClientMACAddress { get { return Engine.ClientMACAddress; } set { Engine.ClientMACAddress = value; } }
        public int DiscToNDMTimeout { get { return Engine.DiscToNDMTimeout; } set { Engine.DiscToNDMTimeout = value; } }
        public int InactivityTimeout { get { return Engine.InactivityTimeout; } set { Engine.InactivityTimeout = value; } }
        public int InterFrameTimeout { get { return Engine.InterFrameTimeout; } set { Engine.InterFrameTimeout = value; } }
        public bool OpeningUsesIEC { get { return Engine.OpeningUsesIEC; } set { Engine.OpeningUsesIEC = value; } }
        public int ResponseTimeout { get { return Engine.ResponseTimeout; } set { Engine.ResponseTimeout = value; } }
        public int ServerAddressSize { get { return Engine.ServerAddressSize; } set { Engine.ServerAddressSize = value; } }
        public ushort ServerLowerMACAddressValue { get { return Engine.ServerLowerMACAddressValue; } set { Engine.ServerLowerMACAddressValue = value; } }
        public ushort ServerUpperMACAddressValue { get { return Engine.ServerUpperMACAddressValue; } set { Engine.ServerUpperMACAddressValue = value; } }
    }
}
