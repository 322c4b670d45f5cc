/*
 * Connects the DLMS link over TCP/IP instead of a serial port, using the address, port and timeout
 * in PhyGprsParameters. The connection state comes straight from the TcpClient, so it does not
 * need a flag of its own. PhyGprsParameters must be set before Connect.
 */
using Melsazo.DLMS;
using System.Net.Sockets;


namespace Melsazo.DLMS
{
    internal class PhysicalLayerGprs
    {
        #region 物理层协议
        /// <summary>
        /// One client is created with the instance, and Connect and Disconnect both work on this
        /// same object.
        /// </summary>
        private TcpClient _tcpClient = new TcpClient() ;
        private PhyGprsParameter phyGprsParameters;

        /// <summary>
        /// 连接状态标志
        /// </summary>
        internal bool Connected
        {
            get { return _tcpClient.Connected; }
        }

        /// <summary>
        /// Gprs参数
        /// </summary>
        internal PhyGprsParameter PhyGprsParameters
        {
            get { return phyGprsParameters; }
            set { phyGprsParameters = value; }
        }
        #endregion
        #region


        public PhysicalLayerGprs()
        {
            
        }

        /// <summary>
        /// 物理层连接
        /// </summary>
        /// <returns></returns>
        internal bool Connect()
        {
            // The receive timeout is in milliseconds and must be set before connecting; the
            // receive buffer is 1024 bytes.
            _tcpClient.ReceiveBufferSize = 1024;
            _tcpClient.ReceiveTimeout = phyGprsParameters.TimeOut;
            // Blocks until connected, and throws a SocketException when the host can't be reached
            // instead of returning false.
            _tcpClient.Connect(phyGprsParameters.IPAddr, phyGprsParameters.Port);
            return _tcpClient.Connected;
        }

        /// <summary>
        /// 物理层断开
        /// </summary>
        internal bool Disconnect()
        {
            _tcpClient.Close();
            // After Close the client reports it is not connected, so this returns true.
            return !Connected;
        }
        #endregion
    }
}
