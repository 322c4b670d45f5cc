/*
 * Holds the settings used to build the association request and mirrors each one into the AARQ
 * parameter object reached through DLMS._classDLMS, so the protocol layer sees a change as soon as
 * a property is assigned. Each setter stores the value in its backing field and then copies it to
 * the matching member of CommunicationParam.AARQParam. Most getters return the backing field, but
 * RespondingApTitle and HighSecurityKey read straight from the DLMS objects. The constructor fills
 * in defaults, among them LN naming, no security, a 65535-byte receive size and a conformance
 * block, and writes them only to the backing fields.
 */
using System;
using Melsazo.DLMS;

namespace BLL
{
    public class AARQParameters : ParamsBase
    {
        #region AARQ parameters
        /// <summary>
        /// Backing fields: each one is written by its property setter together with the AARQ
        /// parameter object, and the getters return it except where noted.
        /// </summary>
        private AlgorithmTypeInHighSecurity algorithmType;
        private string callingApTitle;
        private string callingAeQualifier;
        private string respondingApTitle;
        private string applicationContextName;
        private string callingAuthenticationValue;
        private ushort clientMaxReceivePDUSize;
        private string mechanismName;
        private Boolean senderACSERequirements;
        private Boolean userIdCheck;
        private byte callingAeInvocationId;
        private ConformanceDLMS _conformanceDLMS;
        private Boolean usageDedicatedKey;
        private GeneralProtection generalProtectionType;
        private bool usingGbtTrans;

        /// <summary>
        /// 高级安全级别算法类型
        /// </summary>
        public AlgorithmTypeInHighSecurity AlgorithmType
        {
            get { return algorithmType; }
            set
            {
                // This setter and the ones below follow the same two steps: keep the value
                // locally, then copy it to AARQParam. Assigning a field directly, as the
                // constructor does, skips the copy.
                algorithmType = value;
                DLMS._classDLMS.CommunicationParam.AARQParam.AlgorithmType = value;
            }
        }
        /// <summary>
        /// 呼叫触发者标识符
        /// </summary>
        public string CallingApTitle
        {
            get
            {
                return callingApTitle;
            }
            set
            {
                callingApTitle = value;
                DLMS._classDLMS.CommunicationParam.AARQParam.CallingApTitle = value;
            }
        }
        /// <summary>
        /// 呼叫触发者应用程序限定符
        /// </summary>
        public string CallingAeQualifier
        {
            get
            {
                return callingAeQualifier;
            }
            set
            {
                callingAeQualifier = value;
                DLMS._classDLMS.CommunicationParam.AARQParam.CallingAeQualifier = value;
            }
        }
        /// <summary>
        /// 响应触发者标识
        /// </summary>
        public string RespondingApTitle
        {
            get
            {
                // Returns the AARQ parameter object's value, not respondingApTitle, so a value set
                // there by other code is what callers see here. The local field is written but
                // never read in this class.
                return DLMS._classDLMS.CommunicationParam.AARQParam.RespondingApTitle;
            }
            set
            {
                respondingApTitle = value;
                DLMS._classDLMS.CommunicationParam.AARQParam.RespondingApTitle = value;
            }
        }
        /// <summary>
        /// 显示是否采用LN模式还是SN模式
        /// </summary>
        public string ApplicationContextName
        {
            get { return applicationContextName; }
            set
            {
                // Starts as "LN" from the constructor, but AARQParam only gets a value once this
                // setter runs.
                applicationContextName = value;
                DLMS._classDLMS.CommunicationParam.AARQParam.ApplicationContextName = applicationContextName;
            }
        }
        /// <summary>
        /// 身份验证信息
        /// </summary>
        public string CallingAuthenticationValue
        {
            get { return callingAuthenticationValue; }
            set
            {
                callingAuthenticationValue = value;
                DLMS._classDLMS.CommunicationParam.AARQParam.CallingAuthenticationValue = callingAuthenticationValue;
            }
        }

        /// <summary>
        /// 客户端（集中器）一次可以接收的最大数据包长度，默认65535
        /// </summary>
        public ushort ClientMaxReceivePDUSize
        {
            get
            {
                return clientMaxReceivePDUSize;
            }
            set
            {
                // As a ushort the size is limited to 0..65535. The constructor default of 65535 is
                // already the largest value it can hold.
                clientMaxReceivePDUSize = value;
                DLMS._classDLMS.CommunicationParam.AARQParam.ClientMaxReceivePDUSize = clientMaxReceivePDUSize;
            }
        }

        /// <summary>
        /// 验证机制名称，只有LOWLEVEL和HIGHLEVEL两种情况为enable
        /// </summary>
        public string MechanismName
        {
            get { return mechanismName; }
            set
            {
                // Starts as "NO SECURITY", and like the other defaults it reaches AARQParam only
                // through this setter.
                mechanismName = value;
                DLMS._classDLMS.CommunicationParam.AARQParam.MechanismName = mechanismName;
            }
        }
        /// <summary>
        /// 是否需要Ack， true--需要ack ，  此值需要为false
        /// </summary>
        public Boolean SenderACSERequirements
        {
            get { return senderACSERequirements; }
            set
            {
                senderACSERequirements = value;
                DLMS._classDLMS.CommunicationParam.AARQParam.SenderACSERequirements = senderACSERequirements;
            }
        }
        /// <summary>
        /// 是否用户id检查
        /// </summary>
        public Boolean UserIdCheck
        {
            get { return userIdCheck; }
            set
            {
                userIdCheck = value;
                DLMS._classDLMS.CommunicationParam.AARQParam.UserIdCheck = userIdCheck;
            }
        }
        /// <summary>
        /// 呼叫触发者 invocation identifier
        /// </summary>
        public byte CallingAeInvocationId
        {
            get { return callingAeInvocationId; }
            set
            {
                callingAeInvocationId = value;
                DLMS._classDLMS.CommunicationParam.AARQParam.CallingAeInvocationId = callingAeInvocationId;
            }
        }

        public ConformanceDLMS ConformanceDLMS
        {
            get { return _conformanceDLMS; }
            set
            {
                // On the AARQ side this is stored under the name DlmsConformance, which differs
                // from the property name.
                _conformanceDLMS = value;
                DLMS._classDLMS.CommunicationParam.AARQParam.DlmsConformance = _conformanceDLMS;
            }
        }

        /// <summary>
        /// 高级安全H验证密钥
        /// </summary>
        public string HighSecurityKey
        {
            get
            {
                // Read-only, with no local copy. The key comes from SecInfo.UsingHlsKey, so it
                // changes only where SecInfo is set.
                return DLMS._classDLMS.CommunicationParam.SecInfo.UsingHlsKey;
            }
        }
        /// <summary>
        /// 是否采用专用密钥模式
        /// </summary>
        public Boolean UsageDedicatedKey
        {
            get { return usageDedicatedKey; }
            set
            {
                usageDedicatedKey = value;
                DLMS._classDLMS.CommunicationParam.AARQParam.UsageDedicatedKey = value;
            }
        }
        /// <summary>
        /// 高级安全级别中通用服务的类别
        /// </summary>
        public GeneralProtection GeneralProtectionType
        {
            get { return generalProtectionType; }
            set
            {
                generalProtectionType = value;
                DLMS._classDLMS.CommunicationParam.AARQParam.GeneralProtectionType = value;
            }
        }

        /// <summary>
        /// 分块传输 开关
        /// </summary>
        public bool UsingGbtTrans
        {
            get { return usingGbtTrans; }
            // Stored on the AARQ side as UsageGBT, so look for that name when tracing the block
            // transfer switch.
            set { usingGbtTrans = value; DLMS._classDLMS.CommunicationParam.AARQParam.UsageGBT = value; }
        }
        #endregion
        /// <summary>
        /// Defaults go only into the backing fields, so AARQParam receives them when the matching
        /// property is next assigned. Fields not set here keep C# defaults: null strings, false
        /// flags and a zero invocation id.
        /// </summary>
        public AARQParameters(ClassDLMS dlms) : base(dlms)
        {            
            applicationContextName = "LN";
            mechanismName = "NO SECURITY";
            callingAuthenticationValue = "";
            senderACSERequirements = false;
            clientMaxReceivePDUSize = 65535;
            // The conformance block turns on get, set and action with their block-transfer forms,
            // selective access, multiple references, event notification and information report. It
            // turns off read, write, unconfirmed write, attribute-0 access with get or set,
            // parameterized access and priority management.
            _conformanceDLMS = new ConformanceDLMS();
            _conformanceDLMS.Action = true;
            _conformanceDLMS.Get = true;
            _conformanceDLMS.Set = true;
            _conformanceDLMS.BlockTransferWithAction = true;
            _conformanceDLMS.BlockTransferWithGet = true;
            _conformanceDLMS.BlockTransferWithSet = true;
            _conformanceDLMS.Attribute0SupportedWithGet = false;
            _conformanceDLMS.Attribute0SupportedWithSet = false;
            _conformanceDLMS.EventNotification = true;
            _conformanceDLMS.InformationReport = true;
            _conformanceDLMS.MultipleReferences = true;
            _conformanceDLMS.ParameterizedAccess = false;
            _conformanceDLMS.PriorityMgmtSupported = false;
            _conformanceDLMS.Read = false;
            _conformanceDLMS.SelectiveAccess = true;
            _conformanceDLMS.UnconfirmedWrite = false;
            _conformanceDLMS.Write = false;
        }
    }
}
