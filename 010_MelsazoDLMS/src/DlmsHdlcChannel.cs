/*
 * Adapts the byte-array SendRecvPDU of IDlmsPhysicalChannel to an HdlcLayer call that works on
 * unmanaged pointers and lengths.
 */
using System;
using Melsazo.DLMS.Interface;

namespace Melsazo.DLMS
{
    public class DlmsHdlcChannel : IDlmsPhysicalChannel
        {
        HdlcLayer hdlcLy;

        public DlmsHdlcChannel(HdlcLayer _hdlcly)
        {
            hdlcLy = _hdlcly;
        }

        /// <summary>
        /// Copies SendBuf to unmanaged memory and passes it to the HDLC layer. When that call
        /// returns 0, recvLen bytes are copied from the returned pointer into RecvBuf; any other
        /// return gives false with RecvBuf null.
        /// </summary>
        public bool SendRecvPDU(byte[] SendBuf, out byte[] RecvBuf)
        {

            RecvBuf = null;
            IntPtr pSendBuf, pRecvBuf;

            pSendBuf = UsefulFunction.ByteArrayToIntPtr(SendBuf);

            int recvLen;
            int sendlen = SendBuf.Length;
            pRecvBuf = IntPtr.Zero;
            recvLen = 0;

            int ret = hdlcLy.SendRecvPDU(pSendBuf, sendlen, ref pRecvBuf, ref recvLen, false, 0);
            if (ret == 0)
            {
                RecvBuf = UsefulFunction.IntPtrToByteArray(pRecvBuf, recvLen);

                return true;
            }

            return false;
        }

        public CommunicationLog DlSentData { get;  set; }
        public CommunicationLog DlRecData { get;  set; }
        public DLMSStateChange DlStateChange { get;  set; }

        }
}
