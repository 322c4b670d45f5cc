/*
 * Prepends an 8-byte header to a payload, passes the result to an IProtocolProvider's DL_DATA and
 * returns what that link replies. The source and destination ports are set separately through the
 * two setters and stay zero until set.
 */
using Melsazo.DLMS.Layer.ProtocolLayer;
using System;

namespace Melsazo.DLMS.Layer.WrapLayer
{
    public class WrapProvider
    {
        ushort _SrcPort;
        ushort _DestPort;
        IProtocolProvider _ProtocolProvider;

        protected CommunicationLog dlSentData;
        protected CommunicationLog dlRecData;
        protected DLMSStateChange dlStateChange;

        public CommunicationLog DlSentData
        {
            get { return dlSentData; }
            set { dlSentData = value; }
        }
        public CommunicationLog DlRecData
        {
            get { return dlRecData; }
            set { dlRecData = value; }
        }
        public DLMSStateChange DlStateChange
        {
            get { return dlStateChange; }
            set { dlStateChange = value; }
        }

        public WrapProvider(IProtocolProvider ProtocolProvider)
        {
            _ProtocolProvider = ProtocolProvider;
        }
        public void SetSourcePort(ushort port)
        {
            _SrcPort = port;
        }
        public void SetDestinaPort(ushort port)
        {
            _DestPort = port;
        }
        /// <summary>
        /// Sends the 8-byte wrap header followed by the payload through the protocol link; the
        /// reply bytes from the link are returned in recv.
        /// </summary>
        public bool SendAndRecv(byte[] send, out byte[] recv)
        {
            recv = null;
            byte[] byteDataField = new byte[8];
            byte byteTemp = 0x00;
            byteDataField[0] = 0x00;
            byteDataField[1] = 0x01;
            byteTemp = (byte)((this._SrcPort >> 8) & 0xFF);
            byteDataField[2] = byteTemp;
            byteTemp = (byte)(this._SrcPort & 0xFF);
            byteDataField[3] = byteTemp;
            byteTemp = (byte)((this._DestPort >> 8) & 0xFF);
            byteDataField[4] = byteTemp;
            byteTemp = (byte)(this._DestPort & 0xFF);
            byteDataField[5] = byteTemp;
            // This check runs after the port bytes are filled. An empty or null payload returns
            // false without calling the link.
            if (send == null || send.Length == 0) return false;
            // The length goes into bytes 6–7 big-endian, so a 260-byte payload gives 0x01 0x04.
            ushort length = (ushort)send.Length;
            byteTemp = (byte)((length >> 8) & 0xFF);
            byteDataField[6] = byteTemp;
            byteTemp = (byte)(length & 0xFF);
            byteDataField[7] = byteTemp;
            // Staging buffer of 8242 bytes, so payloads over 8234 bytes make Array.Copy throw. The
            // exact-size copy below drops the unused tail.
            byte[] byteDataField1 = new byte[1024 * 8 + 50];

            int nIndex = 0;
            Array.Copy(byteDataField, 0, byteDataField1, nIndex, 8);
            nIndex = nIndex + 8;
            Array.Copy(send, 0, byteDataField1, nIndex, send.Length);
            nIndex = nIndex + send.Length;

            byte[] byteSend = new byte[nIndex];
            Array.Copy(byteDataField1, byteSend, nIndex);

            byte[] bRet = null;
            // recv stays null when DL_DATA reports failure. On success it is the link's reply as
            // returned, with no header removed.
            if (!_ProtocolProvider.DL_DATA(byteSend, out bRet))
                return false;
            recv = bRet;
            return true;
        }

    }
}
