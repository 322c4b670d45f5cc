using System;
using System.Net.Sockets;

namespace Melsazo.DLMS
{
    /// <summary>
    /// Parameters of serial port
    /// </summary>
    public class CommPortParameters
    {

        // Fields
        private bool echoing;
        /// <summary>
        /// Zero is used as the initial handle, meaning no port is open yet.
        /// </summary>
        private IntPtr handle;
        private int portNumber;

        // Properties
        /// <summary>
        /// Comm port Echoing
        /// </summary>
        public bool Echoing
        {
            get { return echoing; }
            set { echoing = value; }
        }
        /// <summary>
        /// Comm port handle
        /// </summary>
        public IntPtr Handle
        {
            get { return handle; }
            set { handle = value; }
        }
        /// <summary>
        /// Comm port number
        /// </summary>
        public int PortNumber
        {
            get { return portNumber; }
            set { portNumber = value; }
        }


        // Constructor
        internal CommPortParameters()
        {
            echoing = false;
            // Port numbers start at 1 here, so the default is COM1 and not an index of 0.
            portNumber = 1;
            handle = new System.IntPtr(0); // Init.
        }
    }

    public class PhyGprsParameter
    {
        public string IPAddr;
        public int Port;
        public int TimeOut;
        public PhyGprsParameter()
        {
            IPAddr = "127.0.0.1";
            Port = 5050;
            // The timeout is in milliseconds, so 5*1000 is 5 seconds.
            TimeOut = 5*1000;
        }

    }

    /// <summary>
    /// Parameters of AARQ.
    /// </summary>
    public class AARQParameters
    {
        private String acseProtocolVersion;
        private String applicationContextName;
        private String callingAuthenticationValue;
        private String ctosValue;
        private UInt16 clientMaxReceivePDUSize;

        private String dedicatedKeyTemp;
        private String dedicatedKey;
        private ConformanceDLMS dlmsConformance;
        /// <summary>
        /// This property is used to copy the this.MechanismName. After Get, it will
        /// convert to this.MechanismName.
        /// </summary>
        #pragma warning disable 649
        internal MechanismType MechanismName4Internal;
        private String mechanismName;
        private AlgorithmTypeInHighSecurity algorithmType;

        private bool responseAllowed;
        private bool senderACSERequirements;
        private String highSecurityLevelKey;

        private String callingApTitle;
        private String callingAeQualifier;
        private Boolean userIdCheck;
        private Byte callingAeInvocationId;
        private String respondingApTitle;
        private bool confirmService;

        private UInt32 frameCounter; // Added on 07, March, 2012.

        // Properties
        internal String AcseProtocolVersion
        {
            get { return acseProtocolVersion; }
            set { acseProtocolVersion = value; }
        }
        /// <summary>
        /// Application context name of AARQ. This value set to "LN";
        /// </summary>
        public String ApplicationContextName
        {
            get { return applicationContextName; }
            set
            {
                // The value is stored in uppercase, so "ln" is accepted and kept as "LN"; a null
                // value throws NullReferenceException before the check.
                String str = value.ToUpper();
                // The C forms mean ciphered contexts; any other name throws and leaves the old
                // value in place.
                if ((str != "LN") && (str != "SN") && (str != "LNC") && (str != "SNC")) // No encrypting : (LN, SN); With encrypting : (LNC, SNC)
                {
                    throw new System.Exception("Application context name must be \"LN\" or \"SN\" or \"LNC\" or \"SNC\"!");
                }
                applicationContextName = str;
            }
        }
        /// <summary>
        /// Calling Authentication Value
        /// </summary>
        public String CallingAuthenticationValue
        {
            get { return callingAuthenticationValue; }
            set { callingAuthenticationValue = value; }
        }
        /// <summary>
        /// CtoS challenge
        /// </summary>
        internal String CtosValue
        {
            get { return ctosValue; }
            set { ctosValue = value; }
        }
        /// <summary>
        /// Client max receive PDU size for sending to Server in AARQ message.
        /// </summary>
        public UInt16 ClientMaxReceivePDUSize
        {
            get { return clientMaxReceivePDUSize; }
            set { clientMaxReceivePDUSize = value; }
        }

        /// <summary>
        /// DedicatedKe temporary, this temporary DedicatedKey is used to copy the originated dedicatedKey.
        /// </summary>
        internal String DedicatedKeyTemp
        {
            get { return dedicatedKeyTemp; }
            set { dedicatedKeyTemp = value; }
        }
        /// <summary>
        /// DedicatedKey. It's optional (For encrypting)
        /// </summary>
        public String DedicatedKey
        {
            get { return dedicatedKey; }
            set
            {
                dedicatedKey = value; 
            }
        }
        /// <summary>
        /// DLMS conformance
        /// </summary>
        public ConformanceDLMS DlmsConformance
        {
            get { return dlmsConformance; }
            set { dlmsConformance = value; }
        }
        /// <summary>
        /// Mechanism name, but when handling, the MechanismName4Internal will be used.
        /// </summary>
        public String MechanismName
        {
            get { return mechanismName; }
            set
            {
                this.mechanismName = value; 
            }
        }
        /// <summary>
        /// Algorithm type in high security mechanism. Supported algorithm type now: AES-GCM-128.
        /// Mechanism name in AARQ: HIGH_SECURITY_GMAC.
        /// </summary>
        public AlgorithmTypeInHighSecurity AlgorithmType
        {
            get { return algorithmType; }
            set { algorithmType = value; }
        }

        private string currentUsingEKey = "";
        private string currentUsingAKey = "";
        private string currentUsingIV = "";

        /// <summary>
        /// CurrentUsingEKey
        /// </summary>
        public string CurrentUsingEKey
        {
            get
            {
                return currentUsingEKey;
            }
            set
            {
                currentUsingEKey = value;
            }
        }

        /// <summary>
        /// CurrentUsingAKey
        /// </summary>
        public string CurrentUsingAKey
        {
            get
            {
                return currentUsingAKey;
            }
            set
            {
                currentUsingAKey = value;
            }
        }

        /// <summary>
        /// CurrentUsingIV
        /// </summary>
        public string CurrentUsingIV
        {
            get
            {
                return currentUsingIV;
            }
            set
            {
                currentUsingIV = value;
            }
        }


        /// <summary>
        /// Server's response AARE is wrapped with SecuritySuite.ApTitleAeQualifierAllowed switch.
        /// </summary>
        public bool ResponseAllowed
        {
            get { return responseAllowed; }
            set { responseAllowed = value; }
        }
        /// <summary>
        /// Sender Acse Requirements. 当认证机制设置为“高级认证”时，会存在该字段；否则，认证机制设置为“低级认证”时，不存在该字段。
        /// </summary>
        public bool SenderACSERequirements
        {
            get { return senderACSERequirements; }
            set { senderACSERequirements = value; }
        }
        /// <summary>
        /// High security level key.
        /// </summary>
        public String HighSecurityLevelKey
        {
            get { return highSecurityLevelKey; }
            set { highSecurityLevelKey = value; }
        }
        /// <summary>
        /// Calling AP title
        /// </summary>
        public String CallingApTitle
        {
            get { return callingApTitle; }
            set { callingApTitle = value; }
        }
        /// <summary>
        /// Calling AE qualifier
        /// </summary>
        public String CallingAeQualifier
        {
            get { return callingAeQualifier; }
            set { callingAeQualifier = value; }
        }
        /// <summary>
        /// UserID check
        /// </summary>
        public Boolean UserIdCheck
        {
            get { return userIdCheck; }
            set { userIdCheck = value; }
        }
        /// <summary>
        /// Calling AE invocation ID, this value set to "0"
        /// </summary>
        public Byte CallingAeInvocationId
        {
            get { return callingAeInvocationId; }
            set { callingAeInvocationId = value; }
        }
        /// <summary>
        /// Responding AP title
        /// </summary>
        public String RespondingApTitle
        {
            get { return respondingApTitle; }
            set { respondingApTitle = value; }
        }
        /// <summary>
        /// Confirmed Service
        /// </summary>
        public bool ConfirmService
        {
            get { return confirmService; }
            set { confirmService = value; }
        }
        /// <summary>
        /// 计帧数。从 0 开始。
        /// </summary>
        public UInt32 FrameCounter
        {
            get { return frameCounter; }
            set { frameCounter = value; }
        }
        /// <summary>
        /// Using the dedicated Key ?
        /// </summary>
        public bool UsageDedicatedKey { get; set; }

        /// <summary>
        /// Transfer the data use GeneralProtection type
        /// </summary>
        public GeneralProtection GeneralProtectionType { get; set; }

        /// <summary>
        /// Transfer the data use GeneralBlockTransfer
        /// </summary>
        public bool UsageGBT { get; set; }


        // Constructor
        internal AARQParameters()
        {
            // Default values

            this.applicationContextName = "LN";
            // This is the default high-security key; it should be replaced before a real
            // association.
            this.highSecurityLevelKey = "00112233445566778899AABBCCDDEEFF";
            this.callingApTitle = "4D4D4D0000BC614E";
            this.callingAeQualifier = "";            
            this.userIdCheck = false;
            this.callingAeInvocationId = (byte)0;

            this.mechanismName = "NO SECURITY";
            this.callingAuthenticationValue = "00000000";
            // This defaults to true even though the mechanism is "NO SECURITY".
            this.senderACSERequirements = true;
            // A true value makes every request builder use 0xC1, the confirmed form.
            this.confirmService = true;

            //Using the dedicate key ?
            this.UsageDedicatedKey = false;
            this.GeneralProtectionType = GeneralProtection.Service_Specific_Ciphering;    //use Service_Specific_Ciphering,you must confim that the meter can support
            this.UsageGBT = false;
            
            this.responseAllowed = false;
            // 65535 is the largest value a UInt16 can hold, which is the maximum PDU size the
            // client announces.
            this.clientMaxReceivePDUSize = 65535;

            this.dlmsConformance = new ConformanceDLMS();
            // The conformance bits are copied once from the defaults set above, so changing
            // GeneralProtectionType or UsageGBT later does not update them.
            this.dlmsConformance.GeneralProtection = (this.GeneralProtectionType == 0 ? false : true);
            this.dlmsConformance.GeneralBlockTransfer = this.UsageGBT;
            this.dlmsConformance.Read = false;
            this.dlmsConformance.Write = false;
            this.dlmsConformance.UnconfirmedWrite = false;
            this.dlmsConformance.Attribute0SupportedWithSet = false;
            this.dlmsConformance.PriorityMgmtSupported = false;
            this.dlmsConformance.Attribute0SupportedWithGet = false;
            this.dlmsConformance.BlockTransferWithGet = true;
            this.dlmsConformance.BlockTransferWithSet = true;
            this.dlmsConformance.BlockTransferWithAction = true;
            this.dlmsConformance.MultipleReferences = true;
            this.dlmsConformance.InformationReport = true;
            this.dlmsConformance.DataNotification = false;
            this.dlmsConformance.Access = false;
            this.dlmsConformance.ParameterizedAccess = false;
            this.dlmsConformance.Get = true;
            this.dlmsConformance.Set = true;
            this.dlmsConformance.SelectiveAccess = true;
            this.dlmsConformance.EventNotification = true;
            this.dlmsConformance.Action = true;
        }
    }

    /// <summary>
    /// Parameters for IEC
    /// </summary>
    public class IECParameters
    {
        

        // Fields
        private int maxBaud;
        private String modeEDeviceAddress;
        private int openingBaud;
        private int swapBaudDelay;

        // Properties
        /// <summary>
        /// Max baud on COMM port
        /// </summary>
        public int MaxBaud
        {
            get { return maxBaud; }
            set { maxBaud = value; }
        }
        /// <summary>
        /// Mode E address, the length <= 32.
        /// </summary>
        public String ModeEDeviceAddress
        {
            get { return modeEDeviceAddress; }
            set
            {
                // A null value throws NullReferenceException on Length; lengths up to and
                // including 32 are accepted.
                if (value.Length > 32)
                {
                    throw new System.Exception("The length of \"Mode E Device Address\" is > 32!");
                }
                modeEDeviceAddress = value;
            }
        }
        /// <summary>
        /// First baut to be used for opening. Default = 300
        /// </summary>
        public int OpeningBaud
        {
            get { return openingBaud; }
            set { openingBaud = value; }
        }
        /// <summary>
        /// Delay between sending last Request Character and switch to new baud rate. Default 100
        /// </summary>
        public int SwapBaudDelay
        {
            get { return swapBaudDelay; }
            set { swapBaudDelay = value; }
        }

        // Constructor
        internal IECParameters()
        {
            // Initialize default values
            this.openingBaud = 300;
            this.maxBaud = 9600;
            this.modeEDeviceAddress = "";
            this.swapBaudDelay = 100;
        }
    }
    /// <summary>
    /// Parameters of HDLC
    /// </summary>
    public class HDLCParameters
    {
        

        // Fields
        private int baud;
        private UInt16 clientMACAddress;
        private int discToNDMTimeout;
        private int inactivityTimeout;
        private int interFrameTimeout;
        private bool openingUsesIEC;
        private int responseTimeout;
        private int serverAddressSize;
        private UInt16 serverLowerMACAddressValue;
        private UInt16 serverUpperMACAddressValue;

        // Properties
        /// <summary>
        /// Max baud on COMM port
        /// </summary>
        public int Baud
        {
            get { return baud; }
            set { baud = value; }
        }
        /// <summary>
        /// Client MAC address
        /// </summary>
        public UInt16 ClientMACAddress
        {
            get { return clientMACAddress; }
            set { clientMACAddress = value; }
        }
        /// <summary>
        /// Disconnection response timeout, ms
        /// </summary>
        public int DiscToNDMTimeout
        {
            get { return discToNDMTimeout; }
            set { discToNDMTimeout = value; }
        }
        /// <summary>
        /// Inactivity timeout, ms
        /// </summary>
        public int InactivityTimeout
        {
            get { return inactivityTimeout; }
            set { inactivityTimeout = value; }
        }
        /// <summary>
        /// Time between frames, ms
        /// </summary>
        public int InterFrameTimeout
        {
            get { return interFrameTimeout; }
            set { interFrameTimeout = value; }
        }
        /// <summary>
        /// Opening uses IEC61107
        /// </summary>
        public bool OpeningUsesIEC
        {
            get { return openingUsesIEC; }
            set { openingUsesIEC = value; }
        }
        /// <summary>
        /// Response timeout, ms
        /// </summary>
        public int ResponseTimeout
        {
            get { return responseTimeout; }
            set { responseTimeout = value; }
        }
        /// <summary>
        /// Server Address Size. The value means the length(bytes) of server MAC Address.
        /// </summary>
        public int ServerAddressSize
        {
            get { return serverAddressSize; }
            set { serverAddressSize = value; }
        }
        /// <summary>
        /// Server MAC address lower border
        /// </summary>
        public UInt16 ServerLowerMACAddressValue
        {
            get { return serverLowerMACAddressValue; }
            set { serverLowerMACAddressValue = value; }
        }
        /// <summary>
        /// Server MAC address upper border
        /// </summary>
        public UInt16 ServerUpperMACAddressValue
        {
            get { return serverUpperMACAddressValue; }
            set { serverUpperMACAddressValue = value; }
        }
        
        // Constructor
        internal HDLCParameters()
        {
            // Initialize default values
            this.baud = 9600;
            // 0x10 is the default client address, which is 16 in decimal.
            this.clientMACAddress = 0x10;
            // The server address is two bytes long, made up of the upper and lower parts below.
            this.serverAddressSize = 0x02;
            this.serverLowerMACAddressValue = 0;
            this.serverUpperMACAddressValue = 1;
            // All HDLC timeouts are in milliseconds.
            this.responseTimeout = 3000; // 3 seconds
            this.interFrameTimeout = 40; // 40 ms
            this.inactivityTimeout = 20000; // 20 seconds
            this.discToNDMTimeout = 500; // 500 ms
            this.openingUsesIEC = false; // No
        }
    }

    /// <summary>
    /// Parameters of GPRS.
    /// </summary>
    /// <remarks>
    /// # 通信标识编码 CommunicationDeviceAddress 
    ///   开启中继 RelayAddress 
    ///   余下的为 RemoteDeviceAddress   
    /// 
    /// 
    /// # 2013-08-12 add 通信端口号 ServerIpPort 
    /// 
    /// 
    ///  -
    ///  * 2013-08-21 add RemoteActionType -- 0:使用中继模式 1: 使用直接连接模式(Socket模式GprsParameters有用) 
    ///  * 
    ///  * 2013-08-21 IP地址和端口改成使用
    ///  * 
    ///  *          为了保持从数据库或从界面上传入的数据与以前兼容，
    ///  *          当IP地址使用16进制编码时，还是从CommunicationDeviceAddress中取，
    ///  *          当为字符形式编码时，使用ServerIpAddress或ServerIpPort接收
    ///  *          
    ///  *          在构建连接时，需要判断两个地址都有数据，则使用新的，其它情况使用旧的
    ///  *          在传输数据时，根据RemoteActionType 分类处理
    /// </remarks>
    public class GprsParameters
    {
        /// <summary>
        /// Public fields with inline defaults: the IP address and port strings are used only when
        /// both are non-empty; otherwise the address comes from CommunicationDeviceAddress.
        /// </summary>
        public byte MasterAddress = 1;

        public string CommunicationDeviceAddress = "";

        public Int32 Timeout = 10000;

        public string RemoteDeviceAddress = "";

        //using server ip and port
        public String ServerIpAddress = "";
        public String ServerIpPort = "";

        /// <summary>
        /// IPv6 UDP is on and IPv4 UDP is off by default, so both flags need to be set when the
        /// transport changes.
        /// </summary>
        public bool isIPv6UDP = true;

        public Int32 LocalPort;
        public bool isIPv4UDP = false;


        public String FeignGprsCommPort = "";       // Feign GPRS COMM port name
        /// <summary>
        /// The serial port that stands in for GPRS runs at 115200 baud by default, separate from
        /// the HDLC Baud setting.
        /// </summary>
        public int FeignGprsCommBaud = 115200;        // Feign GPRS COMM port baud
        public ushort SourceAddr;
        public ushort DestinedAddr;
        /// <summary>
        /// According to the class remarks, 0 means the relay mode and 1 means a direct socket
        /// connection.
        /// </summary>
        public byte RemoteActionType;

        public string MasterPassword = "111111";

    }
    #pragma warning restore 649
}
