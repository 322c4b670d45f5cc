using System;
using Melsazo.DLMS.Layer.PhysicalLayer;

namespace Melsazo.DLMS.Layer.ProtocolLayer
{
    /// <summary>
    /// DLMS wrapper (IEC 62056-47) over a physical layer: each APDU goes with an 8-byte header of
    /// version 0x0001, source port, destination port and length, all big-endian.
    /// </summary>
    public class WrapProtocol : IProtocolProvider
    {
        private readonly IPhyLayerProvider _PhyLayerObj;

        public ushort SrcPort;
        public ushort DestPort;

        public WrapProtocol(IPhyLayerProvider phyLayerObj)
        {
            _PhyLayerObj = phyLayerObj;
        }

        public override bool DL_CONNECT()
        {
            _Connected = _PhyLayerObj.PH_CONNECT();
            return _Connected;
        }

        /// <summary>
        /// Sends one wrapped APDU; true only for a reply whose header names this pair of ports
        /// (swapped) and whose length matches, with recvData the APDU without its header.
        /// </summary>
        public override bool DL_DATA(byte[] sentData, out byte[] recvData)
        {
            recvData = null;
            byte[] frame = new byte[8 + sentData.Length];
            frame[1] = 0x01;
            frame[2] = (byte)(SrcPort >> 8); frame[3] = (byte)SrcPort;
            frame[4] = (byte)(DestPort >> 8); frame[5] = (byte)DestPort;
            frame[6] = (byte)(sentData.Length >> 8); frame[7] = (byte)sentData.Length;
            Array.Copy(sentData, 0, frame, 8, sentData.Length);
            byte[] reply;
            if (_PhyLayerObj.PH_DATA(frame, out reply) <= 0 || reply == null || reply.Length < 8)
                return false;
            int version = (reply[0] << 8) | reply[1];
            int src = (reply[2] << 8) | reply[3];
            int dest = (reply[4] << 8) | reply[5];
            int len = (reply[6] << 8) | reply[7];
            if (version != 1 || src != DestPort || dest != SrcPort || len != reply.Length - 8)
                return false;
            recvData = new byte[len];
            Array.Copy(reply, 8, recvData, 0, len);
            return true;
        }

        /// <summary>Point-to-point exchange without the wrapper header.</summary>
        public bool DL_DATA_UnProtocol(byte[] sentData, out byte[] recvData)
        {
            return _PhyLayerObj.PH_DATA(sentData, out recvData) > 0;
        }

        public override void DL_ABORT()
        {
            _PhyLayerObj.PH_ABORT();
            _Connected = false;
        }

        protected override void Dispose(bool disposing)
        {
            _PhyLayerObj.Dispose();
        }
    }
}
