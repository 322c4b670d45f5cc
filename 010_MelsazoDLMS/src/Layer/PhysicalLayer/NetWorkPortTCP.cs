using System;
using System.Net;
using System.Net.Sockets;

namespace Melsazo.DLMS.Layer.PhysicalLayer
{
    /// <summary>TCP port (IPv4 or IPv6 by the socket type) to IPAddress:Port.</summary>
    public class NetWorkPortTCP : IPort
    {
        private readonly ScoketType socketType;
        private TcpClient client;

        public string IPAddress = "";
        public int Port;
        public int ReadTimeout = 3000;

        public NetWorkPortTCP(ScoketType sType)
        {
            socketType = sType;
        }

        public void Open()
        {
            client = new TcpClient(socketType == ScoketType.TCPV6 ? AddressFamily.InterNetworkV6 : AddressFamily.InterNetwork);
            client.ReceiveTimeout = ReadTimeout;
            client.Connect(System.Net.IPAddress.Parse(IPAddress), Port);
        }

        public void Close()
        {
            if (client != null)
                client.Close();
            client = null;
        }

        public bool IsOpen()
        {
            return client != null && client.Connected;
        }

        public void Write(byte[] data, int offset, int len)
        {
            client.GetStream().Write(data, offset, len);
        }

        /// <summary>What has arrived, up to len bytes; 0 when nothing comes within ReadTimeout.</summary>
        public int Read(byte[] data, int offset, int len)
        {
            try
            {
                return client.GetStream().Read(data, offset, len);
            }
            catch (System.IO.IOException)
            {
                return 0;
            }
        }

        public void PurgeComm()
        {
            NetworkStream stream = client.GetStream();
            byte[] buffer = new byte[1024];
            while (stream.DataAvailable)
                stream.Read(buffer, 0, buffer.Length);
        }
    }
}
