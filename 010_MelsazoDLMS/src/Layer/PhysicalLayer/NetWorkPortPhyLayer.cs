/*
 * Implements the physical layer over a TCP socket by passing connect, read, write, clear and abort
 * through to an IPort chosen from the socket type. Bytes pass through raw with no framing, and
 * PH_DATA is not supported.
 */
using System;

namespace Melsazo.DLMS.Layer.PhysicalLayer
{
    public class NetWorkPortPhyLayer:IPhyLayerProvider
    {
        IPort _NetWorkPort;
        /// <summary>
        /// TCPV4 and TCPV6 both create NetWorkPortTCP with the given type, and any other value
        /// throws, so _NetWorkPort is never null after construction.
        /// </summary>
        public NetWorkPortPhyLayer(ScoketType sType)
        {
            if (sType == ScoketType.TCPV4)
            { 
                _NetWorkPort=new NetWorkPortTCP(sType);
            }
            else if(sType==ScoketType.TCPV6)
            { 
                _NetWorkPort=new NetWorkPortTCP(sType);
            }
            else
            {
                throw new NotSupportedException();
 
            }
 
        }

        #region IPhyLayerProvider 成员

        public override void PH_ABORT()
        {
            if (_NetWorkPort != null)
            {
                _NetWorkPort.Close();
            }
        }

        public override void PH_CLEAR()
        {
            if (_NetWorkPort != null)
            {
                _NetWorkPort.PurgeComm();
            }
         }

        public override bool PH_CONNECT()
        {
            if (_NetWorkPort != null)
            {
                _NetWorkPort.Open();
                return _NetWorkPort.IsOpen();
            }
            return false;
        }

        public override int PH_DATA(byte[] inData, out byte[] outData)
        {
            throw new NotSupportedException();
        }

        public override int PH_READ(out byte[] data, int offset, int len)
        {
            // The buffer is exactly len bytes and Read fills it from offset, so only offset 0
            // leaves room for len bytes; when the port is closed the zero-filled buffer comes back
            // with 0.
            data = new byte[len];
            if (_NetWorkPort.IsOpen())
            {
                return _NetWorkPort.Read(data, offset, len); ;
            }
            return 0;
        }

        public override void PH_WRITE(byte[] data, int offset, int len)
        {
            // Writes are dropped without error while the port is not open.
            if (_NetWorkPort.IsOpen())
            {
                _NetWorkPort.Write(data, offset, len);
            }
        }

        #endregion

        #region
        /// <summary>
        /// Marks the object disposed and closes the network port.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    PH_ABORT();
                }
                this.disposed = true;
            }
        }

        #endregion



    }
}
