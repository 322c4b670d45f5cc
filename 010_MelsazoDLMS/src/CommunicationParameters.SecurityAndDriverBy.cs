/*
 * Groups the settings needed to reach a meter: port, HDLC, AARQ, IEC, GPRS, key and driver
 * settings, plus the meter number. The settings sit in nested objects under
 * CommunicationParameters. Its constructor builds every sub-object, so a new instance can be read
 * without null checks until a caller replaces a member. DriverByParameters is the one class that
 * builds its protocol settings conditionally. It creates either HDLC or Wrap protocol settings,
 * never both, based on a constructor flag.
 */
namespace Melsazo.DLMS
{
    using System.IO.Ports;
    using System.Windows.Forms;

    /// <summary>
    /// Holds key material as plain strings. Every field starts empty, and nothing here checks the
    /// format or length of a key.
    /// </summary>
    public class SecurityInfoParameters
    {
        public SecurityInfoParameters()
        {
        }

        /// <summary>
        /// 下次使用的密码（ LLS用）
        /// </summary>
        public string UsingLlsKey = "";

        /// <summary>
        /// 下次使用的密钥（ HLS用）
        /// </summary>
        public string UsingHlsKey = "";

        /// <summary>
        /// 主密钥
        /// </summary>
        public string UsingMasterKey = "";

        /// <summary>
        /// 加密key
        /// </summary>
        public string UsingEncryptionKey = "";

        /// <summary>
        /// 认证key
        /// </summary>
        public string UsingAuthenticationKey = "";


    }
    #region 电表通道参数
    /// <summary>
    /// 驱动基本连接方式的参数
    /// </summary>
    public class DriverByParameters
    {
        private PhysicalParameterSerialPort _PhysicalParameterSerialPort;
        /// <summary>
        /// 串口物理连接方式参数
        /// </summary>
        public PhysicalParameterSerialPort PhysicalParameterSerialPort
        {
            get { return _PhysicalParameterSerialPort; }
            set { _PhysicalParameterSerialPort = value; }
        }

        private PhysicalParameterDriverBy _PhysicalParameterDriverBy;
        /// <summary>
        /// 驱动方式物理连接方式参数
        /// </summary>
        public PhysicalParameterDriverBy PhysicalParameterDriverBy
        {
            get { return _PhysicalParameterDriverBy; }
            set { _PhysicalParameterDriverBy = value; }
        }

        private ProtocolParameterWrap _ProtocolParameterWrap;
        /// <summary>
        /// WRAP协议参数
        /// </summary>
        public ProtocolParameterWrap ProtocolParameterWrap
        {
            get { return _ProtocolParameterWrap; }
            set { _ProtocolParameterWrap = value; }
        }

        private ProtocolParameterHDLC _ProtocolParameterHDLC;
        /// <summary>
        /// HDLC协议参数
        /// </summary>
        public ProtocolParameterHDLC ProtocolParameterHDLC
        {
            get { return _ProtocolParameterHDLC; }
            set { _ProtocolParameterHDLC = value; }
        }



        /// <summary>
        /// Defaults to HDLC, which pairs with the constructor's default of building HDLC protocol
        /// settings. Switching this to another type does not create the matching protocol object.
        /// </summary>
        private EN_DriverByConnType driverByConnType = EN_DriverByConnType.ConnByHDLC;
        /// <summary>
        /// 驱动类型
        /// </summary>
        public EN_DriverByConnType DriverByConnType
        {
            get { return driverByConnType; }
            set { driverByConnType = value; }
        }

        /// <summary>
        /// Has no initializer, so it holds the enum's zero value until a caller assigns it.
        /// </summary>
        private EN_DriverByConnObject driverByConnObject;

        public EN_DriverByConnObject DriverByConnObject
        {
            get { return driverByConnObject; }
            set { driverByConnObject = value; }
        }
        /// <summary>
        /// 初始化
        /// </summary>
        public DriverByParameters(bool isHdlcProtocol = true)
        {
            // Both physical-connection objects are created whatever the flag says, so those two
            // properties are non-null after construction.
            _PhysicalParameterSerialPort = new PhysicalParameterSerialPort();
            _PhysicalParameterDriverBy = new PhysicalParameterDriverBy();
            // Only one protocol object is built. With the default true, ProtocolParameterWrap
            // stays null; with false, ProtocolParameterHDLC stays null. Code that reads the
            // unchosen property has to handle null.
            if(isHdlcProtocol)
            {
                _ProtocolParameterHDLC = new ProtocolParameterHDLC();
            }else
            {
                _ProtocolParameterWrap = new ProtocolParameterWrap();
            }
        }


    }



    #endregion
    #region 通道配置总参数

    // 电表通讯参数
    /// <summary>
    /// 电表通讯参数
    /// </summary>
    public class CommunicationParameters
    {
        HDLCParameters hDLCParam;

        /// <summary>
        /// HDLC参数
        /// </summary>
        public HDLCParameters HDLCParam
        {
            get { return hDLCParam; }
            set { hDLCParam = value; }
        }

        CommPortParameters commPortParam;

        /// <summary>
        /// 端口参数
        /// </summary>
        public CommPortParameters CommPortParam
        {
            get { return commPortParam; }
            set { commPortParam = value; }
        }

        AARQParameters aARQParam;
        /// <summary>
        /// AARQ参数
        /// </summary>
        public AARQParameters AARQParam
        {
            get { return aARQParam; }
            set { aARQParam = value; }
        }

        IECParameters iECParam;

        /// <summary>
        /// IEC参数
        /// </summary>
        public IECParameters IECParam
        {
            get { return iECParam; }
            set { iECParam = value; }
        }

        GprsParameters gprsParam;

        /// <summary>
        /// GPRS参数
        /// </summary>
        public GprsParameters GprsParam
        {
            get { return gprsParam; }
            set { gprsParam = value; }
        }

        SecurityInfoParameters secInfo;

        /// <summary>
        /// 密钥参数
        /// </summary>
        public SecurityInfoParameters SecInfo
        {
            get { return secInfo; }
            set { secInfo = value; }
        }

        DriverByParameters driverByParam;

        /// <summary>
        /// 驱动参数
        /// </summary>
        public DriverByParameters DriverByParam
        {
            get { return driverByParam; }
            set { driverByParam = value; }
        }

        string meterEsn;

        /// <summary>
        /// 表号
        /// </summary>
        public string MeterEsn
        {
            get { return meterEsn; }
            set { meterEsn = value; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public CommunicationParameters()
        {
            // Each sub-parameter object is created here, so a fresh instance has no null members.
            // The setters can still replace any of them, including with null.
            hDLCParam = new HDLCParameters();
            commPortParam = new CommPortParameters();
            aARQParam = new AARQParameters();
            iECParam = new IECParameters();
            gprsParam = new GprsParameters();
            secInfo = new SecurityInfoParameters();
            // Uses the default flag, so the driver settings carry HDLC protocol parameters and a
            // null Wrap object.
            driverByParam = new DriverByParameters();
            meterEsn = "";
        }
    }
    #endregion
}
