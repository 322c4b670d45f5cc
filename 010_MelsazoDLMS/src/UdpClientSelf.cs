/*
 * Wraps UdpClient so callers can read its protected Active state through bActive and call its
 * protected Dispose(bool) through DisposeSelf; each constructor only forwards to the matching base
 * constructor.
 */
namespace Melsazo.DLMS
{
	using System.Net;
	using System.Net.Sockets;

    public class UdpClientSelf : UdpClient
    {
        public UdpClientSelf()
        {
        }

        public UdpClientSelf(AddressFamily family)
            : base(family)
        {
        }

        public UdpClientSelf(int port)
            : base(port)
        {
        }

        public UdpClientSelf(IPEndPoint localEP)
            : base(localEP)
        {
        }

        public UdpClientSelf(int port, AddressFamily family)
            : base(port, family)
        {
        }

        public UdpClientSelf(string hostname, int port)
            : base(hostname, port)
        {
        }

        public bool bActive
        {
            get { return base.Active; }
        }

        /// <summary>
        /// Public entry to the protected Dispose(bool), which the override below passes unchanged
        /// to UdpClient.
        /// </summary>
        public void DisposeSelf(bool disposing)
        {
            Dispose(disposing);
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }
    }
}
