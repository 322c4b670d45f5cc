using System;

namespace Melsazo.DLMS.Layer.PhysicalLayer
{
    /// <summary>
    /// TCP/UDP link to a meter reached by its GPRS address, carrying HDLC frames; the link is
    /// made by DirectlyGprsApiNew from GprsParams, like GprsPhyLayer's.
    /// </summary>
    public class GPRSforHDLCPhyLayer : IPhyLayerProvider
    {
        private readonly GprsParameters gprsParams;
        private DirectlyGprsApiNew _DirGprs;

        public GPRSforHDLCPhyLayer(GprsParameters _GprsParams)
        {
            gprsParams = _GprsParams;
        }

        public override bool PH_CONNECT()
        {
            _DirGprs = new DirectlyGprsApiNew(gprsParams.ServerIpAddress, Convert.ToInt32(gprsParams.ServerIpPort), 0, gprsParams.LocalPort, gprsParams.isIPv4UDP, gprsParams.isIPv6UDP);
            IsOpen = _DirGprs.ConnectServer();
            if (dlStateChange != null)
                dlStateChange(IsOpen ? StateType.Connected : StateType.Disconnected);
            return IsOpen;
        }

        public override int PH_DATA(byte[] inData, out byte[] outData)
        {
            outData = new byte[0];
            PH_WRITE(inData, 0, inData.Length);
            byte[] buf;
            int len = PH_READ(out buf, 0, 8192);
            if (len <= 0)
                return 0;
            outData = new byte[len];
            Array.Copy(buf, outData, len);
            return len;
        }

        public override void PH_ABORT()
        {
            if (_DirGprs != null)
                _DirGprs.DisConnectServer();
            IsOpen = false;
            if (dlStateChange != null)
                dlStateChange(StateType.Disconnected);
        }

        public override void PH_WRITE(byte[] data, int offset, int len)
        {
            byte[] send = new byte[len];
            Array.Copy(data, offset, send, 0, len);
            if (dlSentData != null)
                dlSentData("Send:" + DateTime.Now.ToString("HH:mm:ss.fff") + "]" + UsefulFunction.OctetStringToSpaceOctetString(UsefulFunction.ByteArrayToOctetString(send)) + "\r\n");
            _DirGprs.SendData(send, len);
        }

        public override int PH_READ(out byte[] data, int offset, int len)
        {
            data = new byte[offset + len];
            byte[] recv = new byte[len];
            int count = _DirGprs.RecvData(recv, len, gprsParams.Timeout);
            if (count <= 0)
                return 0;
            Array.Copy(recv, 0, data, offset, count);
            if (dlRecData != null)
            {
                byte[] got = new byte[count];
                Array.Copy(recv, got, count);
                dlRecData("Recv:" + DateTime.Now.ToString("HH:mm:ss.fff") + "]" + UsefulFunction.OctetStringToSpaceOctetString(UsefulFunction.ByteArrayToOctetString(got)) + "\r\n");
            }
            return count;
        }

        /// <summary>Nothing is buffered on this side of the socket.</summary>
        public override void PH_CLEAR()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (!disposed)
            {
                if (disposing && _DirGprs != null)
                    _DirGprs.DisConnectServer();
                disposed = true;
            }
        }
    }
}
