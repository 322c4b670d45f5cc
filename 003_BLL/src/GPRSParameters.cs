/*
 * Keeps the GPRS/IP link settings, such as accounts, server and local ports, UDP notification
 * flags, device addresses, timeout and the serial port used to simulate GPRS. Each public setter
 * first stores the value in its private field and then writes it into the matching member of
 * DLMS._classDLMS.CommunicationParam.GprsParam. That second object is what the DLMS side sees.
 * Field initializers and the constructor set only the private fields, so those defaults reach
 * GprsParam only when the corresponding property is assigned.
 */
namespace BLL
{
    public class GprsParameters : ParamsBase
    {
        /// <summary>
        /// 本地账号
        /// </summary>
        private byte masterAddress;
        /// <summary>
        /// 本地账号
        /// </summary>
        public byte MasterAddress
        {
            get { return masterAddress; }
            // Uses base.DLMS while the other setters write DLMS. Both resolve to the same
            // inherited member because member lookup comes before type names.
            set
            {
                masterAddress = value;
                base.DLMS._classDLMS.CommunicationParam.GprsParam.MasterAddress = value;
            }
        }
        /// <summary>
        /// 本地密码
        /// </summary>
        private string masterPassword = "111111";
        /// <summary>
        /// 本地密码
        /// </summary>
        public string MasterPassword
        {
            get { return masterPassword; }
            set
            {
                masterPassword = value;
                DLMS._classDLMS.CommunicationParam.GprsParam.MasterPassword = value;
            }
        }
        /// <summary>
        /// 服务端IP地址
        /// </summary>
        private string serverIpAddress = "";
        /// <summary>
        /// 服务端IP地址
        /// </summary>
        public string ServerIpAddress
        {
            get { return serverIpAddress; }
            set
            {
                serverIpAddress = value;
                DLMS._classDLMS.CommunicationParam.GprsParam.ServerIpAddress = value;
            }
        }
        /// <summary>
        /// 端口号
        /// </summary>
        private string serverIpPort = "";
        /// <summary>
        /// 端口号
        /// </summary>
        public string ServerIpPort
        {
            get { return serverIpPort; }
            set
            {
                serverIpPort = value;
                DLMS._classDLMS.CommunicationParam.GprsParam.ServerIpPort = value;
            }
        }

        /// <summary>
        /// 本地端口号
        /// </summary>
        private int localPort;
        /// <summary>
        /// 本地端口号
        /// </summary>
        public int LocalPort
        {
            get { return localPort; }
            set
            {
                localPort = value;
                DLMS._classDLMS.CommunicationParam.GprsParam.LocalPort = value;
            }
        }

        /// <summary>
        /// 是否使用IPV4通知（UDP）
        /// </summary>
        private bool _isIPv4UDP;
        /// <summary>
        /// 是否使用IPV4通知（UDP）
        /// </summary>
        public bool isIPv4UDP
        {
            get { return _isIPv4UDP; }
            set
            {
                _isIPv4UDP = value;
                DLMS._classDLMS.CommunicationParam.GprsParam.isIPv4UDP = value;
            }
        }

        /// <summary>
        /// 是否使用IPV6通知（UDP）
        /// </summary>
        private bool _isIPv6UDP = true;

        /// <summary>
        /// 是否使用IPV6通知（UDP）
        /// </summary>
        public bool isIPv6UDP
        {
            get { return _isIPv6UDP; }
            set
            {
                _isIPv6UDP = value;
                DLMS._classDLMS.CommunicationParam.GprsParam.isIPv6UDP = value;
            }
        }
        /// <summary>
        /// 通信设备地址
        /// </summary>
        private string communicationDeviceAddress = "";
        /// <summary>
        /// 通信设备地址
        /// </summary>
        public string CommunicationDeviceAddress
        {
            get { return communicationDeviceAddress; }
            set
            {
                communicationDeviceAddress = value;
                DLMS._classDLMS.CommunicationParam.GprsParam.CommunicationDeviceAddress = value;
            }
        }

        /// <summary>
        /// 源地址
        /// </summary>
        private ushort sourceAddr;
        /// <summary>
        /// 源地址
        /// </summary>
        public ushort SourceAddr
        {
            get { return sourceAddr; }
            set
            {
                sourceAddr = value;
                DLMS._classDLMS.CommunicationParam.GprsParam.SourceAddr = value;
            }
        }
        /// <summary>
        /// 目的地址
        /// </summary>
        private ushort destinedAddr;
        /// <summary>
        /// 目的地址
        /// </summary>
        public ushort DestinedAddr
        {
            get { return destinedAddr; }
            set
            {
                destinedAddr = value;
                DLMS._classDLMS.CommunicationParam.GprsParam.DestinedAddr = value;
            }
        }

        /// <summary>
        /// 响应超时
        /// </summary>
        private int responseTimeout;
        /// <summary>
        /// 响应超时
        /// </summary>
        public int ResponseTimeout
        {
            get { return responseTimeout; }
            // Writes into GprsParam.Timeout, not a member named ResponseTimeout, so search for
            // Timeout when tracing this setting on the DLMS side.
            set
            {
                responseTimeout = value;
                DLMS._classDLMS.CommunicationParam.GprsParam.Timeout = value;
            }
        }

        /// <summary>
        /// 远程设备地址
        /// </summary>
        private string remoteDeviceAddress;
        /// <summary>
        /// 远程设备地址
        /// </summary>
        public string RemoteDeviceAddress
        {
            get { return remoteDeviceAddress; }
            set
            {
                remoteDeviceAddress = value;
                DLMS._classDLMS.CommunicationParam.GprsParam.RemoteDeviceAddress = value;
            }
        }
        /// <summary>
        /// 远程操作方式（GPRS方式为拨号）
        /// </summary>
        private byte remoteActionType;
        /// <summary>
        /// 远程操作方式（GPRS方式为拨号）
        /// </summary>
        public byte RemoteActionType
        {
            get { return remoteActionType; }
            set
            {
                remoteActionType = value;
                DLMS._classDLMS.CommunicationParam.GprsParam.RemoteActionType = value;
            }
        }
        /// <summary>
        /// 模拟Gprs通信端口
        /// </summary>
        private string feignGprsCommPort;
        /// <summary>
        /// 模拟Gprs通信端口
        /// </summary>
        public string FeignGprsCommPort
        {
            get { return feignGprsCommPort; }
            set
            {
                feignGprsCommPort = value;
                DLMS._classDLMS.CommunicationParam.GprsParam.FeignGprsCommPort = value;
            }
        }
        /// <summary>
        /// 模拟Gprs通信波特率
        /// </summary>
        private int feignGprsCommBaud;
        /// <summary>
        /// 模拟Gprs通信波特率
        /// </summary>
        public int FeignGprsCommBaud
        {
            get { return feignGprsCommBaud; }
            set
            {
                feignGprsCommBaud = value;
                DLMS._classDLMS.CommunicationParam.GprsParam.FeignGprsCommBaud = value;
            }
        }
        /// <summary>
        /// Assigns fields rather than properties. After construction MasterAddress reads 1 and
        /// ResponseTimeout reads 10000 here, while GprsParam still holds whatever it had. All other
        /// fields keep their initializers or type defaults.
        /// </summary>
        public GprsParameters(ClassDLMS dlms)
            : base(dlms)
        {
            masterAddress = 1;
            masterPassword = "111111";
            responseTimeout = 10000;
        }
    }
}
