using System;
using System.Data.SqlClient;
using Utils.DBUtility;

namespace Utils.Params
{
    /// <summary>
    /// Class HDLCUtil.
    /// </summary>
    public class HDLCUtil
    {
        /// <summary>
        /// Every field here has no initializer, so a new instance starts with zero timeouts, zero
        /// addresses and OpeningUsesIEC false; callers must fill in each one before opening a link.
        /// </summary>
        private int _baudrate;			//baudrate
        private ushort _clientMACaddress;	//Client MAC address
        private int _discToNDMTimeout;		//typical Mode E timeout in normal disconnect mode
        private int _inactivityTimeout;	//typical Mode E inactivity timeout
        private int _interFrameTimeout;	//HDLC dependent timeout between frames
        private int _responseTimeout;		//typical Mode E response timeout
        /// <summary>
        /// Nothing in this class enforces the value 4; the setter stores whatever is assigned.
        /// </summary>
        private int _serverAddressSize;	//fixed at 4 (Single Address) for DLMS/COSEM
        /// <summary>
        /// Lower and upper server MAC values are kept as separate ushorts, and no combined address
        /// is computed here.
        /// </summary>
        private ushort _serverLowerMACAddressValue;	//MAC for Addresses 1,2, and 3
        private ushort _serverUpperMACAddressValue;	//Upper MAC for Addresses 0 and 4(Broadcast)
        /// <summary>
        /// False by default, so unless set the opening is treated as not going via IEC.
        /// </summary>
        private bool _openingUsesIEC;		//Does the HDLC requestUA went pushUI or via IEC?

        /// <summary>
        /// baudrate
        /// </summary>
        public int Baudrate
        {
            get { return _baudrate; }
            set { _baudrate = value; }
        }

        /// <summary>
        /// Client MAC address
        /// </summary>
        public ushort ClientMACAddress
        {
            get { return _clientMACaddress; }
            set { _clientMACaddress = value; }
        }

        /// <summary>
        /// typical Mode E timeout in normal disconnect mode
        /// </summary>
        public int DiscToNDMTimeout
        {
            get { return _discToNDMTimeout; }
            set { _discToNDMTimeout = value; }
        }

        /// <summary>
        /// typical Mode E inactivity timeout
        /// </summary>
        public int InactivityTimeout
        {
            get { return _inactivityTimeout; }
            set { _inactivityTimeout = value; }
        }

        /// <summary>
        /// HDLC dependent timeout between frames
        /// </summary>
        public int InterFrameTimeout
        {
            get { return _interFrameTimeout; }
            set { _interFrameTimeout = value; }
        }
        
        /// <summary>
        /// typical Mode E response timeout
        /// </summary>
        public int ResponseTimeout
        {
            get { return _responseTimeout; }
            set { _responseTimeout = value; }
        }
        
        /// <summary>
        /// fixed at 4 (Single Address) for DLMS/COSEM
        /// </summary>
        public int ServerAddressSize
        {
            get { return _serverAddressSize; }
            set { _serverAddressSize = value; }
        }
        
        /// <summary>
        /// MAC for Addresses 1,2, and 3
        /// </summary>
        public ushort ServerLowerMACAddressValue
        {
            get { return _serverLowerMACAddressValue; }
            set { _serverLowerMACAddressValue = value; }
        }

        /// <summary>
        /// Upper MAC for Addresses 0 and 4(Broadcast)
        /// </summary>
        public ushort ServerUpperMACAddressValue
        {
            get { return _serverUpperMACAddressValue; }
            set { _serverUpperMACAddressValue = value; }
        }

        /// <summary>
        /// Does the HDLC requestUA went pushUI or via IEC?
        /// </summary>
        public bool OpeningUsesIEC
        {
            // Plain flag with no side effects; setting it does not change the baudrate or any
            // timeout in this class.
            get { return _openingUsesIEC; }
            set { _openingUsesIEC = value; }
        }
    }
}
