using Melsazo.DLMS.Layer.PhysicalLayer;

namespace Melsazo.DLMS.Layer.ProtocolLayer
{
    /// <summary>
    /// HDLC link to the hardware dongle on the serial port; the dongle carries the DLMS APDUs
    /// for the meter whose ESN it is given.
    /// </summary>
    public class HDLCDongleProtocol : MelsazoHDLCProcotol
    {
        public string dongleESN = "";

        public HDLCDongleProtocol(IPhyLayerProvider phyLayerObj) : base(phyLayerObj)
        {
        }

        public bool SendAndRecvDLMS(byte[] sentData, out byte[] recvData)
        {
            return DL_DATA(sentData, out recvData);
        }
    }
}
