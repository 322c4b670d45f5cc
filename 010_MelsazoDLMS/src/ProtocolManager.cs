/*
 * Runs a DLMS/COSEM client session over one of several transport layers, chosen by an integer
 * communication type (0 to 7). A connect method builds the association request, ciphers its user
 * information when the context is "LNC", and sends it. It then checks the response and keeps the
 * negotiated maximum PDU size, the server challenge and the responding system title. After that
 * every APDU goes through SendRecvPDU, which may add a mother/child meter prefix, ciphers, sends
 * on the selected layer, deciphers and strips the prefix. XML requests go through
 * SendRecvXmlNormal, which encodes them with the CosemAPI codec, switches to block-wise Set when
 * the PDU is larger than the negotiated size minus cipher overhead, and decodes the reply. The
 * shared state (frame counter, ciphering flags, dedicated key, GBT and connection-finished flags)
 * is set by a connect method before data exchange and reset by DeviceDisconnect.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using Org.BouncyCastle.Asn1.X9;
using Org.BouncyCastle.Crypto;
using Org.BouncyCastle.Crypto.Digests;
using Org.BouncyCastle.Crypto.Generators;
using Org.BouncyCastle.Crypto.Parameters;
using Org.BouncyCastle.Crypto.Signers;
using Org.BouncyCastle.Math;
using Org.BouncyCastle.Math.EC;
using Org.BouncyCastle.Security;
using Melsazo.DLMS.Interface;

namespace Melsazo.DLMS
{
    public partial class ProtocolManager
    {
        /// <summary>
        /// Outcome categories carried by Result. The GBT helpers compare ResultCode against 0, so
        /// Success must stay the first member, with value 0.
        /// </summary>
        public enum ErrorCode
        {
            Success,
            ParameterInvalid,
            HardwareError,
            CommunicationError,
            FrameError,
            UnexpectedError
        }
        public enum RecvType
        {
            ResponseNormal,
            ResponseGBTAck,
            ResponseGBTData
        }
        /// <summary>
        /// Pairs an ErrorCode with a readable message. The GBT send and receive helpers return it
        /// so callers can branch on ResultCode and log Message.
        /// </summary>
        public class Result
        {
            private ProtocolManager.ErrorCode resultCode;

            private string message;
            public ProtocolManager.ErrorCode ResultCode
            {
                get
                {
                    return resultCode;
                }
                set
                {
                    resultCode = value;
                }
            }
            public string Message
            {
                get
                {
                    return message;
                }
                set
                {
                    message = value;
                }
            }
            /// <summary>
            /// Leaves ResultCode at its default, Success (0), and Message at null.
            /// </summary>
            public Result()
            {
            }
            public Result(ProtocolManager.ErrorCode code, string msg)
            {
                resultCode = code;
                message = msg;
            }
        }

        /// <summary>
        /// Name of the file that CosemAPI.LargePtrToFile writes the decoded XML of a reassembled
        /// multi-block response to. The ParseXML routines in GetBlockData then read that same file
        /// back, so changing the name moves both the write and the read.
        /// </summary>
        public string CosemXmlName = "CosemXml.Xml";
        /// <summary>
        /// Largest APDU the server accepts, as parsed in hexadecimal from the association response.
        /// SendRecvXmlNormal subtracts cipher overhead from it to decide when to fall back to
        /// block-wise Set, and the first GBT send after a connection copies it into gbtPduSize.
        /// </summary>
        private ushort maxInfoLengthToSend;
        public ushort MaxInfoLengthToSend
        {
            get
            {
                return this.maxInfoLengthToSend;
            }
        }
        /// <summary>
        /// Holds the size in force before the last association response. DlmsConnect seeds both
        /// fields from the client's proposed receive size, and each association request restores
        /// maxInfoLengthToSend from this field, so an old negotiated limit is not applied to the
        /// new AARQ.
        /// </summary>
        private ushort maxInfoLengthToSendBefore;
        /// <summary>
        /// Shared with the caller. The connect methods write values back into it: the responding AP
        /// title, the generated dedicated key, the calling authentication value and the internal
        /// mechanism type.
        /// </summary>
        private CommunicationParameters communicationParam; //通信参数

        //为客户端的通信层准备的
        private HdlcLayer hdlcLy;
        /// <summary>
        /// Two separate GprsLayerFepNew instances: gprsLy serves communication type 3 and
        /// gprsLyFepNew serves type 1. Each gets its own parameters and timeout settings.
        /// </summary>
        private GprsLayerFepNew gprsLy;
        private GprsLayerFepNew gprsLyFepNew;
        private DirectlyGprs directlyGprsLy;
        private FeignGprs feignGprsLy;
        public DriverByClass driverBy;
        public GPRSforHDLCClass gprsHDLC;
        public HDLCDongleClass hdlcDongle;

        /// <summary>
        /// Channel used for confirmed HDLC exchanges without GBT, in both the plain and the
        /// ciphered branch of SendRecvPDU.
        /// </summary>
        private IDlmsPhysicalChannel _dlmsPhysicalChannel;
        /// <summary>
        /// Assigning a channel also points its state, sent and received callbacks at this manager,
        /// so logging and disconnect tracking follow whichever channel is current. A null value
        /// throws, because the setter dereferences it straight away.
        /// </summary>
        public IDlmsPhysicalChannel dlmsPhysicalChannel
        {
            get { return _dlmsPhysicalChannel; }
            set
            {
                _dlmsPhysicalChannel = value;
                _dlmsPhysicalChannel.DlStateChange = new DLMSStateChange(this.StateChange);
                _dlmsPhysicalChannel.DlSentData = new CommunicationLog(OnCommunicationSendEvent);
                _dlmsPhysicalChannel.DlRecData = new CommunicationLog(OnCommunicationRecvEvent);
            }
        }

        /// <summary>
        /// Copied into hdlcLy each time an HDLC link is opened, so a change only takes effect on
        /// the next connect.
        /// </summary>
        private bool _PollingThreadTerminate;

        public bool PollingThreadTerminate
        {
            get { return _PollingThreadTerminate; }
            set { _PollingThreadTerminate = value; }
        }

        /// <summary>
        /// Copied into hdlcLy.NotCheckRespond at connect time. The send and association paths read
        /// the hdlcLy copy, even for non-HDLC transports.
        /// </summary>
        private bool _NotCheckRespond; //是否检查响应

        public bool NotCheckRespond
        {
            get { return _NotCheckRespond; }
            set { _NotCheckRespond = value; }
        }
        /// <summary>
        /// Server and client challenges as visible strings. randomCTOS is filled when a HIGH
        /// SECURITY request is built, randomSTOC from the response's RespondingAuthenticationValue.
        /// Both are read back through GetRandomSTOC and GetRandomCTOS.
        /// </summary>
        private string randomSTOC;
        private string randomCTOS;
        private DLMSStateChange onStateChange;

        /// <summary>
        /// Selects the transport in every dispatch: 0 HDLC, 1 FEP, 2 direct GPRS, 3 GPRS through
        /// gprsLy, 4 FeignGprs, 5 GPRSforHDLC, 6 driverBy, 7 HDLC dongle. It must be set through
        /// SetCommunicationType before DeviceConnect.
        /// </summary>
        private int communicationType;
        private bool serverConnected;
        public bool ServerConnected
        {
            get
            {
                return this.serverConnected;
            }
        }
        private bool deviceConnected;
        public bool DeviceConnected
        {
            get
            {
                return this.deviceConnected;
            }
        }

        /// <summary>
        /// Set from the mechanism name while an association request is built. Unknown mechanism
        /// names leave it at its previous value.
        /// </summary>
        private ApplicationConnectType connectType;

        internal ApplicationConnectType ConnectType
        {
            get
            {
                return this.connectType;
            }
        }
        /// <summary>
        /// Holds the frame counter and performs APDU ciphering and deciphering. It is created once
        /// in the constructor and kept across reconnects.
        /// </summary>
        internal SecurityContext securityObject; //安全机制上下文

        /// <summary>
        /// Set by SetFrameCounter. While true, a new association increments the stored counter
        /// (except when iConnectType is 3) instead of resetting it to 1, and DeviceConnect keeps
        /// the counter instead of loading its start value.
        /// </summary>
        private bool bUseHistoryFrameCounter; //是否使用之前保存的FrameCounter

        /// <summary>
        /// SendRecvPDU ciphers only while this is true, the context is "LNC" and the caller asks
        /// for encryption. SetupSecurityObject is the only place that sets it true, and only when
        /// apduNeedCiphered is set.
        /// </summary>
        private bool securityRunning; //是否使用安全机制上下文
        private bool apduNeedCiphered; //是否需要加密

        public bool ApduNeedCiphered
        {
            get { return apduNeedCiphered; }
            set { apduNeedCiphered = value; }
        }

        /// <summary>
        /// Managed copy of the last PDU reassembled by GetBlockData(Hashtable, List). It is cleared
        /// at the start of each call and filled just before decoding.
        /// </summary>
        private byte[] pduData_GetBlockData;

        public byte[] PduData_GetBlockData
        {
            get { return pduData_GetBlockData; }
            set { pduData_GetBlockData = value; }
        }
        /// <summary>
        /// Native pointer to the XML decoded from the last reassembled PDU. GetBlockData stores it
        /// but does not free it.
        /// </summary>
        private IntPtr xmlBuffer_GetBlockData = IntPtr.Zero;
        public IntPtr XmlBuffer_GetBlockData
        {
            get { return xmlBuffer_GetBlockData; }
            set { xmlBuffer_GetBlockData = value; }
        }
        /// <summary>
        /// 0 means not yet set. The first confirmed GBT exchange after the connection is finished
        /// copies maxInfoLengthToSend into it, later exchanges reuse it, and DeviceDisconnect puts
        /// it back to 0.
        /// </summary>
        private int gbtPduSize; //GBT发送时的压缩区大小
        public int GbtPduSize
        {
            get { return gbtPduSize; }
            set { gbtPduSize = value; }
        }

        /// <summary>
        /// Connection variant. 1 skips the AARQ and dedicated-key generation. 2 turns APDU
        /// ciphering on at the end of DlmsConnect. 3 keeps the frame counter from being incremented
        /// on reconnect and always releases before an HDLC disconnect. 4 stops direct GPRS connects
        /// after the TCP stage and sends raw PDUs through SendRecvPduDirectlyGprs.
        /// </summary>
        private int iconnectType;

        public int iConnectType
        {
            get { return iconnectType; }
            set { iconnectType = value; }
        }

        /// <summary>
        /// Only matters for pre-established connections (client MAC 102 or bPreEstablished). True
        /// opens and closes a normal HDLC link; false uses the hdlcLy pre-established connect and
        /// disconnect calls.
        /// </summary>
        private bool _bPreEstablished_WithHdlcConn = false; //预连接方式是否使用hdlc链路方式

        public bool bPreEstablished_WithHdlcConn
        {
            get { return _bPreEstablished_WithHdlcConn; }
            set { _bPreEstablished_WithHdlcConn = value; }
        }

        /// <summary>
        /// 0 turns mother/child addressing off. 1 addresses the mother meter number, any other
        /// non-zero value the child meter number. The E6/E7 prefix is applied only on communication
        /// types 1, 2 and 3, and only once deviceConnected is set.
        /// </summary>
        private int motherChildMeterType; //从母表(1)或子表(2)发送请求

        public int MotherChildMeterType
        {
            get { return motherChildMeterType; }
            set { motherChildMeterType = value; }
        }

        private string meterNo_Mother = string.Empty;

        public string MeterNo_Mother
        {
            get { return meterNo_Mother; }
            set { meterNo_Mother = value; }
        }

        private string meterNo_Child = string.Empty;

        public string MeterNo_Child
        {
            get { return meterNo_Child; }
            set { meterNo_Child = value; }
        }

        /// <summary>
        /// Passes straight through to the direct GPRS layer.
        /// </summary>
        public string CuskLoraOneUpgradeAddress
        {
            get { return directlyGprsLy.CuskLoraOneUpgradeAddress; }
            set { directlyGprsLy.CuskLoraOneUpgradeAddress = value; }
        }

        /// <summary>
        /// When true and the AARQ asked for a dedicated key, DlmsConnect switches to dedicated-key
        /// ciphering right after the association. It also saves the global frame counter and
        /// restarts counting at 1.
        /// </summary>
        private bool _bDedKeyAfterAARQ = true;

        public bool bDedKeyAfterAARQ
        {
            get { return _bDedKeyAfterAARQ; }
            set { _bDedKeyAfterAARQ = value; }
        }
        /// <summary>
        /// When true, a successful association copies the configured GeneralProtectionType into
        /// force. Otherwise it stays at the service-specific ciphering set at connect.
        /// </summary>
        private bool _bGeneralProtectionAfterAARQ = true;

        public bool bGeneralProtectionAfterAARQ
        {
            get { return _bGeneralProtectionAfterAARQ; }
            set { _bGeneralProtectionAfterAARQ = value; }
        }
        /// <summary>
        /// When true, a successful association turns GBT on as configured and marks the connection
        /// finished, which enables gbtPduSize and the 9-byte GBT overhead in SendRecvXmlNormal.
        /// </summary>
        private bool _bGbtAfterAARQ = true;

        public bool bGbtAfterAARQ
        {
            get { return _bGbtAfterAARQ; }
            set { _bGbtAfterAARQ = value; }
        }

        /// <summary>
        /// Interval passed to hdlcLy.SendPDU for unconfirmed HDLC sends, in whatever unit that
        /// method uses.
        /// </summary>
        private int hdlcFrameInterval = 500;

        public int HdlcFrameInterval
        {
            get { return hdlcFrameInterval; }
            set { hdlcFrameInterval = value; }
        }
        internal GeneralCiphering GeneralCipheringType = GeneralCiphering.C0e2s;

        /// <summary>
        /// Gates OnCommunicationSendRecvEvent_Decrypt. When false, plaintext PDUs are neither
        /// formatted nor logged.
        /// </summary>
        private bool _bSaveDecryptPduLog = false;

        public bool bSaveDecryptPduLog
        {
            get { return _bSaveDecryptPduLog; }
            set { _bSaveDecryptPduLog = value; }
        }

        /// <summary>
        /// Global-key frame counter saved when DlmsConnect switches to the dedicated key.
        /// DlmsDisconnect() restores it, so the release is ciphered under the global counter.
        /// </summary>
        private uint frameCounter_BeforeDedicated;

        public uint FrameCounter_BeforeDedicated
        {
            get { return frameCounter_BeforeDedicated; }
            set { frameCounter_BeforeDedicated = value; }
        }
        /// <summary>
        /// Optional UI hooks. OnCommunicationSendEvent and OnCommunicationRecvEvent always write
        /// the log file first and then call these only when they are not null.
        /// </summary>
        private CommunicationLog onSentData;
        internal CommunicationLog OnSentData
        {
            get
            {
                return onSentData;
            }
            set
            {
                onSentData = value;
            }
        }
        private CommunicationLog onRecvData;

        internal CommunicationLog OnRecvData
        {
            get
            {
                return onRecvData;
            }
            set
            {
                onRecvData = value;
            }
        }

        internal DLMSStateChange OnStateChange
        {
            get
            {
                return this.onStateChange;
            }
            set
            {
                this.onStateChange = value;
            }
        }
        /// <summary>
        /// Called by DlmsReconnect after a successful re-association. Its result becomes the
        /// reconnect result, and a null hook makes the reconnect report failure.
        /// </summary>
        internal Identification OnIdentify;

        /// <summary>
        /// Replacement keys tried by SendRecvPDU when deciphering with the current keys fails. A
        /// key that works replaces the current one and its slot is cleared; a key that fails stays
        /// for the next response.
        /// </summary>
        string eKeyTemp = string.Empty;

        internal string EKeyTemp
        {
            get { return eKeyTemp; }
            set { eKeyTemp = value; }
        }

        string aKeyTemp = string.Empty;

        internal string AKeyTemp
        {
            get { return aKeyTemp; }
            set { aKeyTemp = value; }
        }

        /// <summary>
        /// Security control byte passed to every ciphering call, and to deciphering when current
        /// keys are used. DlmsConnect only reads bit 6 to choose which key to log; the default 0x10
        /// has bit 6 clear.
        /// </summary>
        private byte sc_SecurityControl = 0x10;

        public byte SC_SecurityControl
        {
            get { return sc_SecurityControl; }
            set { sc_SecurityControl = value; }
        }
        /// <summary>
        /// Passed to every DlmsInitiateRequest this class builds.
        /// </summary>
        private string conformanceBlock = "";

        public string ConformanceBlock
        {
            get { return conformanceBlock; }
            set { conformanceBlock = value; }
        }
        private bool isCipherBySC = false;

        public bool IsCipherBySC
        {
            get { return isCipherBySC; }
            set { isCipherBySC = value; }
        }
        /// <summary>
        /// When true, CipheringApdu is asked to sign, and SendRecvXmlNormal reserves 98 more bytes
        /// of overhead per APDU.
        /// </summary>
        private bool isGeneralSigning = false;

        public bool IsGeneralSigning
        {
            get { return isGeneralSigning; }
            set { isGeneralSigning = value; }
        }
        /// <summary>
        /// Only the signing pair is read here: its client private key for ciphering, its server
        /// public key for deciphering. It must be assigned before any ciphered exchange, because
        /// the code dereferences it without a null check.
        /// </summary>
        private KeyPairInfo keyPair_Agreement;

        public KeyPairInfo KeyPair_Agreement
        {
            get { return keyPair_Agreement; }
            set { keyPair_Agreement = value; }
        }

        private KeyPairInfo keyPair_Signing;

        public KeyPairInfo KeyPair_Signing
        {
            get { return keyPair_Signing; }
            set { keyPair_Signing = value; }
        }
        private KeyPairInfo keyPair_Ephemeral;

        public KeyPairInfo KeyPair_Ephemeral
        {
            get { return keyPair_Ephemeral; }
            set { keyPair_Ephemeral = value; }
        }
        /// <summary>
        /// True once DlmsConnect has switched to the dedicated key. It is passed to every cipher
        /// call and cleared by DeviceDisconnect.
        /// </summary>
        internal bool usingDedicatedCipher; //是否使用专用密钥加密

        /// <summary>
        /// Reset to service-specific ciphering at construction, by DlmsConnect_GetXMLorPDU and by
        /// DeviceDisconnect. The configured type is applied only after a successful association.
        /// </summary>
        internal GeneralProtection GeneralProtectionType;

        /// <summary>
        /// GBT is used only when this is on. The release paths turn it off for the duration of the
        /// release exchange.
        /// </summary>
        internal bool usingGbtTrans;
        /// <summary>
        /// Treated like client MAC address 102: DlmsConnect skips the AARQ, and disconnects skip
        /// the release.
        /// </summary>
        internal bool bPreEstablished = false;
        /// <summary>
        /// Set only after the post-association flags are applied. Until then, GBT sends pass a size
        /// of 0 and the GBT overhead is not reserved.
        /// </summary>
        internal bool bFinishedConnectOK = false;
        internal bool bLLSwithCallingAPTitle = false; //LLS是否使用与4BLK相同的07称谓
        /// <summary>
        /// When true, SendRecvXmlNormal encodes the request but does not send it. It stores the PDU
        /// hex in JustReturnSetPduValue and returns a canned Success response.
        /// </summary>
        private bool isJustReturnSetPdu = false; //是否只返回SetPdu
        public bool IsJustReturnSetPdu
        {
            get { return isJustReturnSetPdu; }
            set { isJustReturnSetPdu = value; }
        }

        private string justReturnSetPduValue = "";

        public string JustReturnSetPduValue
        {
            get { return justReturnSetPduValue; }
            set { justReturnSetPduValue = value; }
        }
        /// <summary>
        /// Passed unchanged to every hdlcLy connect and disconnect call.
        /// </summary>
        internal int ModemActived = 0;
        /// <summary>
        /// Static, so every ProtocolManager instance shares it. 0 is set after an association, 1
        /// after a release. DlmsDisconnect() does nothing unless it is 0.
        /// </summary>
        internal static int dlmsLineState = 1; //1断开，0连接
        /// <summary>
        /// Static time of the last successful association, shared by all instances.
        /// </summary>
        internal static DateTime linkTime = DateTime.Now; //链路连接时间


        /// <summary>
        /// Both hooks pass straight through to the direct GPRS layer, which applies them to
        /// outgoing and incoming bytes.
        /// </summary>
        public Func<byte[], byte[]> SendDataChange
        {
            get { return directlyGprsLy.SendDataChange; }
            set { directlyGprsLy.SendDataChange = value; }
        }
        public Func<byte[], byte[]> ReceiveDataChange
        {
            get { return directlyGprsLy.ReceiveDataChange; }
            set { directlyGprsLy.ReceiveDataChange = value; }
        }
        private string projectVersion;

        public string ProjectVersion
        {
            get { return projectVersion; }
            set { projectVersion = value; }
        }
        /// <summary>
        /// Length in bytes of the random client challenge in DlmsConnect. HIGH SECURITY with ECDSA
        /// overrides it to 32.
        /// </summary>
        private int callingAuthenticationValueLength = 16;

        public int CallingAuthenticationValueLength
        {
            get { return callingAuthenticationValueLength; }
            set { callingAuthenticationValueLength = value; }
        }

        /// <summary>
        /// Release request built by the last connect, carrying that association's initiate request.
        /// While it is null, no association was made and the release paths return without sending.
        /// </summary>
        private DlmsReleaseRequest drr;

        /// <summary>
        /// Native buffer holding the last prefixed mother/child PDU. Each prefixed send frees the
        /// previous buffer and allocates a new one, so the pointer given to the transport stays
        /// valid until the next send.
        /// </summary>
        private IntPtr motherChildSendBuf = IntPtr.Zero; //母子表发送缓冲区

        /// <summary>
        /// Creates every transport layer up front and points their state and logging callbacks at
        /// this manager. Both FEP-style layers call DlmsReconnect when they ask for a reconnect.
        /// HDLC over hdlcLy is the default physical channel.
        /// </summary>
        internal ProtocolManager(CommunicationParameters CommPrama)
        {
            this.communicationParam = CommPrama;
            this.gprsLy = new GprsLayerFepNew();

            this.gprsLy.OnReconnect = new NeedReconnect(this.DlmsReconnect);
            this.gprsLyFepNew = new GprsLayerFepNew();
            this.gprsLyFepNew.OnReconnect = new NeedReconnect(this.DlmsReconnect);
            this.hdlcLy = new HdlcLayer();
            this.directlyGprsLy = new DirectlyGprs();
            this.feignGprsLy = new FeignGprs();
            this.driverBy = new DriverByClass();
            this.gprsHDLC = new GPRSforHDLCClass();
            this.hdlcDongle = new HDLCDongleClass();

            // Assigned through the property so the channel's callbacks are wired like the layers
            // below.
            this.dlmsPhysicalChannel = new DlmsHdlcChannel(hdlcLy);

            this.gprsLyFepNew.DlStateChange = new DLMSStateChange(this.StateChange);
            this.gprsLyFepNew.DlSentData = new CommunicationLog(OnCommunicationSendEvent);
            this.gprsLyFepNew.DlRecData = new CommunicationLog(OnCommunicationRecvEvent);


            this.hdlcLy.DlStateChange = new DLMSStateChange(this.StateChange);
            this.hdlcLy.DlSentData = new CommunicationLog(OnCommunicationSendEvent);
            this.hdlcLy.DlRecData = new CommunicationLog(OnCommunicationRecvEvent);

            this.directlyGprsLy.DlStateChange = new DLMSStateChange(this.StateChange);
            this.directlyGprsLy.DlSentData = new CommunicationLog(OnCommunicationSendEvent);
            this.directlyGprsLy.DlRecData = new CommunicationLog(OnCommunicationRecvEvent);

            this.feignGprsLy.DlStateChange = new DLMSStateChange(this.StateChange);
            this.feignGprsLy.DlSentData = new CommunicationLog(OnCommunicationSendEvent);
            this.feignGprsLy.DlRecData = new CommunicationLog(OnCommunicationRecvEvent);

            this.driverBy.DlStateChange = new DLMSStateChange(this.StateChange);
            this.driverBy.DlSentData = new CommunicationLog(OnCommunicationSendEvent);
            this.driverBy.DlRecData = new CommunicationLog(OnCommunicationRecvEvent);

            this.gprsHDLC.DlStateChange = new DLMSStateChange(this.StateChange);
            this.gprsHDLC.DlSentData = new CommunicationLog(OnCommunicationSendEvent);
            this.gprsHDLC.DlRecData = new CommunicationLog(OnCommunicationRecvEvent);

            this.hdlcDongle.DlStateChange = new DLMSStateChange(this.StateChange);
            this.hdlcDongle.DlSentData = new CommunicationLog(OnCommunicationSendEvent);
            this.hdlcDongle.DlRecData = new CommunicationLog(OnCommunicationRecvEvent);

            // Starts with global-key, service-specific ciphering and no GBT, matching the state
            // DeviceDisconnect restores.
            this.securityObject = new SecurityContext(); //安全机制上下文

            this.usingDedicatedCipher = false; //是否使用专用密钥加密
            this.GeneralProtectionType = GeneralProtection.Service_Specific_Ciphering;
            this.usingGbtTrans = false;

            this.aKeyTemp = string.Empty;
            this.eKeyTemp = string.Empty;
        }
        //为了保存Logger日志文件
        private void OnCommunicationSendEvent(string commData)
        {
            // Every sent frame is written to the log file before the optional UI hook sees it.
            UsefulFunction.SaveLog(commData, "", false);
            if (onSentData != null)
            {
                onSentData(commData);
            }
        }
        private void OnCommunicationRecvEvent(string commData)
        {
            UsefulFunction.SaveLog(commData, "", false);
            if (onRecvData != null)
            {
                onRecvData(commData);
            }
        }
        /// <summary>
        /// Logs a plaintext PDU, before ciphering when sending and after deciphering when
        /// receiving, as space-separated hex with a timestamp. Any exception is swallowed so
        /// logging cannot break an exchange.
        /// </summary>
        private void OnCommunicationSendRecvEvent_Decrypt(IntPtr pdu, int len, bool isSend = false)
        {
            if (!_bSaveDecryptPduLog)
                return;
            try
            {
                StringBuilder sb = new StringBuilder();
                // A zero or negative length leaves the hex part empty, so only the label and the
                // time are logged.
                if (len > 0)
                {
                    byte[] srcbuf = new byte[len];
                    Marshal.Copy(pdu, srcbuf, 0, len);
                    foreach (byte d in srcbuf)
                    {
                        sb.Append(d.ToString("X2") + " ");
                    }
                }
                string strDecrypt = "";
                if (isSend)
                {
                    // The ']' is a literal in the time format. Bytes C0 01 at 14:03:07.125 log as
                    // "Send Decrypt:14:03:07.125]C0 01 " followed by CRLF.
                    strDecrypt = "Send Decrypt:" + DateTime.Now.ToString("HH:mm:ss.fff]") + sb.ToString() + "\r\n";
                    OnCommunicationSendEvent(strDecrypt);
                }
                else
                {
                    strDecrypt = "Recv Decrypt:" + DateTime.Now.ToString("HH:mm:ss.fff]") + sb.ToString() + "\r\n";
                    OnCommunicationRecvEvent(strDecrypt);
                }
            }
            catch (Exception) { }
        }



        /// <summary>
        /// Must be called before DeviceConnect, DeviceDisconnect or any send, since all of them
        /// dispatch on this value.
        /// </summary>
        internal void SetCommunicationType(int communicationType)
        {
            this.communicationType = communicationType;
        }
        public void SetFEPWrapLayerDeviceAddress(string DeviceAddress)
        {
            this.gprsLyFepNew.SetFEPWrapLayerDeviceAddress(DeviceAddress);
        }

        /// <summary>
        /// Connects gprsLy, the layer used by communication type 3, and records serverConnected. No
        /// DLMS traffic is sent here.
        /// </summary>
        internal ConnectResult ConnectServer()
        {
            this.gprsLy.GprsParams = this.communicationParam.GprsParam;
            if (!this.gprsLy.GprsLayerConnect())
            {
                return ConnectResult.GprsError;
            }
            this.serverConnected = true;
            return ConnectResult.ConnectOk;
        }

        internal ConnectResult ConnectServerFepNew()
        {
            this.gprsLyFepNew.GprsParams = this.communicationParam.GprsParam;
            if (!this.gprsLyFepNew.GprsLayerConnect())
            {
                return ConnectResult.GprsError;
            }
            this.serverConnected = true;
            return ConnectResult.ConnectOk;
        }

        /// <summary>
        /// Returns an empty list, never null, when the layer cannot fetch its information.
        /// </summary>
        internal List<ConInfo> GetOnlineServer()
        {
            if (gprsLy.GetInformations())
                return gprsLy.OnlineCon;
            else
                return new List<ConInfo>();
        }

        internal List<ConInfo> GetOnlineServerFepNew()
        {
            if (gprsLyFepNew.GetInformations())
                return gprsLyFepNew.OnlineCon;
            else
                return new List<ConInfo>();
        }

        /// <summary>
        /// Deciphers the CipheredInitiateResponse taken from a parsed association response, using
        /// the global keys and the server signing public key. It then checks that VAA name and DLMS
        /// version are "0007" and "06", that negotiated conformance is present and non-empty, and
        /// that a max PDU size exists. That size is copied back into ValueList, overwriting the
        /// outer value the caller checks next. Native buffers are freed in the finally block.
        /// </summary>
        private bool UserInfoDecipher(Hashtable ValueList)
        {
            // An empty string means the response carried no ciphered part, which is a failure
            // whenever ciphering was requested.
            if ((string)ValueList["CipheredInitiateResponse"] == "")
            {
                return false;
            }

            string pdu = (string)ValueList["CipheredInitiateResponse"];

            IntPtr inBuf = IntPtr.Zero;
            IntPtr outBuf = IntPtr.Zero;

            try
            {
                pdu = UsefulFunction.OctetStringToString(pdu);
                byte[] pduData = UsefulFunction.StringToByteArray(pdu);

                inBuf = Marshal.AllocHGlobal(pduData.Length);
                Marshal.Copy(pduData, 0, inBuf, pduData.Length);

                int iResult = 0;

                // The literal 0x21 is passed where the data path passes the careTag returned by
                // ciphering.
                iResult = this.securityObject.DecipheringApdu(this.communicationParam.SecInfo.UsingEncryptionKey,
                    this.communicationParam.SecInfo.UsingAuthenticationKey,
                    this.communicationParam.AARQParam.CallingApTitle,
                    this.communicationParam.AARQParam.RespondingApTitle,
                    this.keyPair_Signing.PublicKeyServer,
                    inBuf,
                    pduData.Length,
                    ref outBuf,
                    this.usingDedicatedCipher,
                    this.GeneralProtectionType,
                    0x21, false, this.sc_SecurityControl);

                // A return length of 0 signals decipher failure.
                if (iResult == 0)
                {
                    return false;
                }
                OnCommunicationSendRecvEvent_Decrypt(outBuf, iResult);
                IntPtr xmlIntPtr = IntPtr.Zero;
                CosemAPI.XmlPduStatus XmlPduStatus = new CosemAPI.XmlPduStatus();
                CosemAPI.KFCosem_PduToXml(outBuf, iResult, ref xmlIntPtr, ref XmlPduStatus);
                if (XmlPduStatus.ErrorKind != 0)
                {
                    ClassDLMS.resMessage = XmlPduStatus.ErrorMessage;
                    return false;
                }

                string xmlData = CosemAPI.IntPtrToString(ref xmlIntPtr);
                UsefulFunction.SaveLog(("InitiateResponse Xml: \n" + UsefulFunction.ShowFormatXml(xmlData) + "\n"));

                XmlDocument xmlObj = new XmlDocument();
                xmlObj.LoadXml(xmlData);
                if (xmlObj.SelectSingleNode("InitiateResponse/VaaName").Attributes["Value"].Value.ToString() != "0007")
                {
                    return false;
                }
                if (xmlObj.SelectSingleNode("InitiateResponse/NegotiatedDlmsVersionNumber").Attributes["Value"].Value.ToString() != "06")
                {
                    return false;
                }
                XmlNode NegotiatedConformanceNode = xmlObj.SelectSingleNode("InitiateResponse/NegotiatedConformance");
                if (NegotiatedConformanceNode == null || NegotiatedConformanceNode.ChildNodes.Count == 0)
                {
                    return false;
                }
                XmlNode NegotiatedMaxPduSizeNode = xmlObj.SelectSingleNode("InitiateResponse/NegotiatedMaxPduSize");
                if (NegotiatedMaxPduSizeNode == null)
                {
                    return false;
                }
                // Replaces the outer value so the caller's max PDU size check uses the deciphered
                // one.
                ValueList["NegotiatedMaxPduSize"] = NegotiatedMaxPduSizeNode.Attributes["Value"].Value;
                return true;
            }
            finally
            {
                Marshal.FreeHGlobal(inBuf);
                Marshal.FreeHGlobal(outBuf);
            }
        }
        /// <summary>
        /// Returns 0 when no security context exists.
        /// </summary>
        public uint GetFrameCounter()
        {
            if (securityObject != null)
            {
                return this.securityObject.FrameCounter;
            }
            return 0;
        }

        /// <summary>
        /// A requested value of 0 is stored as 1. Any call also sets bUseHistoryFrameCounter, so
        /// the next association increments from here instead of restarting at 1.
        /// </summary>
        public void SetFrameCounter(uint framecounter)
        {
            if (securityObject != null)
            {
                if (framecounter == 0)                      //frameCounter初始值为0时置为1
                    framecounter = 1;
                this.securityObject.FrameCounter = framecounter;
                bUseHistoryFrameCounter = true;
            }
        }

        /// <summary>
        /// Builds the AARQ XML, encodes its user-information part, and ciphers that part with the
        /// global keys, the system titles and the client signing private key. The ciphered bytes
        /// are written back into the AARQ, and the resulting AARQ text is returned. It throws when
        /// the user-information XML cannot be encoded.
        /// </summary>
        private string UserInfoCipher(AssociationRequest assObject)
        {
            assObject.CreateXml(bLLSwithCallingAPTitle);
            string misData = assObject.GetUserInfoText();
            UsefulFunction.SaveLog(("InitiateRequest Xml: \n" + UsefulFunction.ShowFormatXml(misData) + "\n"));

            IntPtr pdu = IntPtr.Zero;
            CosemAPI.XmlPduStatus XmlPduStatus = new CosemAPI.XmlPduStatus();
            CosemAPI.KFCosem_XmlToPdu(misData, ref pdu, ref XmlPduStatus);
            if (XmlPduStatus.ErrorKind != 0)
            {
                throw new Exception("User-Information Error");
            }

            IntPtr outPdu = IntPtr.Zero;
            byte certExit = 0;
            int iResult = 0;
            // The codec buffer is read in place and released only after ciphering has copied it
            // into outPdu.
            IntPtr pdu_toCal = CosemAPI.KFCosem_XmlPduBufferData(pdu);
            int pdu_toCal_len = CosemAPI.KFCosem_XmlPduBufferSize(pdu);
            OnCommunicationSendRecvEvent_Decrypt(pdu_toCal, pdu_toCal_len, true);
            iResult = securityObject.CipheringApdu(this.communicationParam.SecInfo.UsingEncryptionKey,
                this.communicationParam.SecInfo.UsingAuthenticationKey, communicationParam.AARQParam.CallingApTitle, communicationParam.AARQParam.RespondingApTitle, this.keyPair_Signing.PrivateKeyClient, pdu_toCal, pdu_toCal_len, sc_SecurityControl, ref outPdu, false,
                this.GeneralProtectionType, ref certExit, 0, false, false);

            CosemAPI.KFCosem_XmlPduBufferRelease(ref pdu);

            byte[] array = new byte[iResult];
            Marshal.Copy(outPdu, array, 0, iResult);
            Marshal.FreeHGlobal(outPdu);

            string strApdu = UsefulFunction.BytesToVisibleString(array);

            // Returns the AARQ text with its user-information replaced by the ciphered bytes.
            return assObject.UpdateUserInfoToCipher(strApdu);
        }

        /// <summary>
        /// Builds an AARQ without sending it and returns either its XML or its PDU as
        /// space-separated hex. The result is meant for DlmsConnect_SendXMLorPDU. Callers may
        /// supply the challenge and dedicated key; null or empty arrays are replaced with random
        /// bytes. On an encoding failure the result is an empty string, or an exception message.
        /// </summary>
        internal string DlmsConnect_GetXMLorPDU(byte[] ctos, byte[] dekBuf, bool bGetXml)
        {
            // Same frame counter rule as DlmsConnect: restart at 1 unless a stored counter exists,
            // then advance it except for iConnectType 3.
            if (!bUseHistoryFrameCounter)
                this.securityObject.FrameCounter = 1;
            else
            {
                if (iConnectType != 3)
                {
                    this.securityObject.FrameCounter++;
                }
            }
            string ApplicationContextName = communicationParam.AARQParam.ApplicationContextName;
            // Resets protection, the finished flag and GBT so the AARQ exchange itself uses plain
            // service-specific handling.
            GeneralProtectionType = GeneralProtection.Service_Specific_Ciphering;
            bFinishedConnectOK = false;
            usingGbtTrans = false;
            // Only the "LNC" context ciphers the AARQ user information and later APDUs.
            if (communicationParam.AARQParam.ApplicationContextName == "LNC")
            {
                apduNeedCiphered = true;
            }
            else
            {
                apduNeedCiphered = false;
            }

            // Challenge length is fixed at 16 here, not callingAuthenticationValueLength; ECDSA
            // raises it to 32. The dedicated key generated below uses the same length.
            int wCtoSLen = 16;
            // Compared case-insensitively. Any other name maps to NO_SECURITY internally but
            // leaves connectType unchanged, and an unknown algorithm type leaves the internal
            // mechanism unchanged.
            switch (communicationParam.AARQParam.MechanismName.ToUpper())
            {
                case "HIGH SECURITY":
                    switch ((AlgorithmTypeInHighSecurity)communicationParam.AARQParam.AlgorithmType)
                    {
                        case AlgorithmTypeInHighSecurity.AT_Default:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY;
                            break;
                        case AlgorithmTypeInHighSecurity.AT_MD5:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY_MD5;
                            break;
                        case AlgorithmTypeInHighSecurity.AT_SHA1:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY_SHA1;
                            break;
                        case AlgorithmTypeInHighSecurity.AT_GMAC:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY_GMAC;
                            break;
                        case AlgorithmTypeInHighSecurity.AT_SHA256:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY_SHA256;
                            break;
                        case AlgorithmTypeInHighSecurity.AT_ECDSA:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY_ECDSA;
                            wCtoSLen = 32;
                            break;
                    }

                    //产生（或得到） CtoS
                    RandomNumberGenerator r = RandomNumberGenerator.Create();
                    // A caller-supplied challenge is used as is, so an AARQ can be reproduced with
                    // known bytes.
                    if (ctos == null || ctos.Length == 0)
                    {
                        ctos = new Byte[wCtoSLen];
                        r.GetBytes(ctos);
                    }
                    // Stored both in the AARQ parameters and in randomCTOS, for later reads
                    // through GetRandomCTOS.
                    communicationParam.AARQParam.CallingAuthenticationValue = UsefulFunction.BytesToVisibleString(ctos);
                    randomCTOS = UsefulFunction.BytesToVisibleString(ctos);

                    //产生（或得到） DekBuf
                    if (communicationParam.AARQParam.UsageDedicatedKey && iconnectType != 1)
                    {
                        // Reached only for UsageDedicatedKey with iconnectType other than 1. The
                        // key has the challenge's length, so it is 32 bytes under ECDSA.
                        if (dekBuf == null || dekBuf.Length == 0)
                        {
                            dekBuf = new Byte[wCtoSLen];
                            r.GetBytes(dekBuf);
                        }
                        communicationParam.AARQParam.DedicatedKey = UsefulFunction.BytesToVisibleString(dekBuf);
                    }
                    break;
                // Unlike DlmsConnect, LOW SECURITY here can also carry a dedicated key, with 16
                // random bytes when none is supplied.
                case "LOW SECURITY":
                    connectType = ApplicationConnectType.LowSecurity;
                    communicationParam.AARQParam.MechanismName4Internal = MechanismType.LOW_SECURITY;
                    communicationParam.AARQParam.CallingAuthenticationValue =
                        UsefulFunction.StringToOctetString(communicationParam.SecInfo.UsingLlsKey);

                    RandomNumberGenerator r1 = RandomNumberGenerator.Create();
                    //产生（或得到） DekBuf
                    if (communicationParam.AARQParam.UsageDedicatedKey)
                    {
                        if (dekBuf == null || dekBuf.Length == 0)
                        {
                            dekBuf = new Byte[wCtoSLen];
                            r1.GetBytes(dekBuf);
                        }
                        communicationParam.AARQParam.DedicatedKey = UsefulFunction.BytesToVisibleString(dekBuf);
                    }
                    break;
                case "NO SECURITY":
                    connectType = ApplicationConnectType.LowestSecurity;
                    communicationParam.AARQParam.MechanismName4Internal = MechanismType.NO_SECURITY;
                    break;
                default:
                    communicationParam.AARQParam.MechanismName4Internal = MechanismType.NO_SECURITY;
                    break;
            }

            // The second argument is true whenever a general protection type is configured; GBT
            // use follows the AARQ parameters.
            DlmsInitiateRequest initReqObj = new DlmsInitiateRequest(this.conformanceBlock, communicationParam.AARQParam.GeneralProtectionType != 0, communicationParam.AARQParam.UsageGBT);
            initReqObj.ClientMaxReceivePduSize = communicationParam.AARQParam.ClientMaxReceivePDUSize;
            initReqObj.ProposedConformance = communicationParam.AARQParam.DlmsConformance;
            initReqObj.ProposedDlmsVersionNumber = 6;
            initReqObj.UsageDedicatedKey = communicationParam.AARQParam.UsageDedicatedKey;
            initReqObj.UsageProposedQualityOfService = false;
            initReqObj.UsageResponseAllowed = false;
            initReqObj.DedicatedKey = communicationParam.AARQParam.DedicatedKey;
            // Kept so a later release can reuse this association's initiate request.
            this.drr = new DlmsReleaseRequest();
            this.drr.InitiateRequest = initReqObj;

            AssociationRequest assObject = new AssociationRequest();
            assObject.AarqParams = communicationParam.AARQParam;
            string strXmlOrPdu = "";
            // Ciphered user information is built only for the "LNC" context; other contexts send
            // the plain AARQ XML.
            if (apduNeedCiphered)
            {
                strXmlOrPdu = UserInfoCipher(assObject);
            }
            else
            {
                strXmlOrPdu = assObject.CreateXml(bLLSwithCallingAPTitle);
            }
            try
            {
                string ret1 = string.Empty;
                GetXmlorPduByXml(bGetXml, strXmlOrPdu, ref ret1);
                return ret1;
            }
            catch (Exception err)
            {
                return err.Message;
            }
        }

        /// <summary>
        /// Sends an AARQ built by DlmsConnect_GetXMLorPDU, either as XML or as a hex PDU, and
        /// checks the response. The checks match DlmsConnect, apart from the ACSE requirement and
        /// AP title checks. It does not mark the device connected or switch to the dedicated key;
        /// those steps are left to the caller.
        /// </summary>
        internal ConnectResult DlmsConnect_SendXMLorPDU(string sendInfo, bool bXml, ref string recvInfo)
        {
            string xmlOrPdu = string.Empty;
            try
            {
                // Restores the pre-association size so the AARQ is not judged against a limit
                // negotiated earlier.
                maxInfoLengthToSend = maxInfoLengthToSendBefore;

                if (bXml)
                {
                    if (!SendRecvXml(sendInfo, ref recvInfo))
                    {
                        return ConnectResult.DlmsConnectFail;
                    }
                    xmlOrPdu = recvInfo;
                }
                else
                {
                    // On the PDU path, recvInfo receives the response as hex and xmlOrPdu the
                    // decoded XML. On the XML path, the XML response is parsed directly.
                    if (!SendRecvXmlNormal_byPdu(sendInfo, ref recvInfo, ref xmlOrPdu))
                    {
                        return ConnectResult.DlmsConnectFail;
                    }
                }
            }
            catch (Exception)
            {
                return ConnectResult.DlmsConnectFail;
            }

            Hashtable ValueList = new Hashtable();
            ParseXML.ParseXmlToData(ref xmlOrPdu, null, ref ValueList);
            if (ValueList.Count == 0)
            {
                return ConnectResult.DlmsConnectFail;
            }
            // A non-empty responding title replaces the configured one before deciphering, which
            // needs it.
            if ((string)ValueList["RespondingAPTitle"] != "")
            {
                communicationParam.AARQParam.RespondingApTitle = (string)ValueList["RespondingAPTitle"];
            }
            if (apduNeedCiphered && !UserInfoDecipher(ValueList))
            {
                return ConnectResult.DlmsConnectFail;
            }
            // Checks run in order: context name, association result "00", then max PDU size. The
            // first mismatch sets resMessage and fails.
            if (((string)ValueList["ApplicationContextName"]).ToUpper() != communicationParam.AARQParam.ApplicationContextName.ToUpper())
            {
                ClassDLMS.resMessage = "Application context name not supported";
                return ConnectResult.DlmsConnectFail;
            }
            if ((string)ValueList["AssociationResult"] != "00")
            {
                ClassDLMS.resMessage = "Association rejected";
                return ConnectResult.DlmsConnectFail;
            }
            if ((string)ValueList["NegotiatedMaxPduSize"] == "")
            {
                ClassDLMS.resMessage = "No max pdu size information";
                return ConnectResult.DlmsConnectFail;
            }

            // Keeps the client's proposed size so the next association can restore it.
            maxInfoLengthToSendBefore = maxInfoLengthToSend;
            // The size arrives as hex: "0400" gives 1024. Values of 21 or less are rejected, so
            // "0014" (20) fails.
            maxInfoLengthToSend = System.Convert.ToUInt16((string)ValueList["NegotiatedMaxPduSize"], 16);
            if (maxInfoLengthToSend <= 21)
            {
                ClassDLMS.resMessage = "Max pdu size is " + maxInfoLengthToSend + " too small";
                return ConnectResult.DlmsConnectFail;
            }
            if ((string)ValueList["RespondingAuthenticationValue"] != "")
            {
                this.randomSTOC = (string)ValueList["RespondingAuthenticationValue"];
            }
            // Only the protection type is applied here; GBT and the finished flag are left as
            // DlmsConnect_GetXMLorPDU reset them.
            if (_bGeneralProtectionAfterAARQ)
            {
                GeneralProtectionType = communicationParam.AARQParam.GeneralProtectionType;
            }
            return ConnectResult.ConnectOk;
        }

        /// <summary>
        /// Builds, sends and checks the association request, then sets the post-association
        /// security state. Ciphering is turned off first so the AARQ travels as plaintext, with
        /// only its user information ciphered. After a valid response the device is marked
        /// connected. The dedicated key, protection type and GBT are then applied according to the
        /// mechanism, the *AfterAARQ flags and iconnectType. It returns ConnectOk unless the
        /// response is invalid and NotCheckRespond is off.
        /// </summary>
        internal ConnectResult DlmsConnect()
        {
            // A fresh session starts at 1. A stored counter is advanced by one, e.g. 41 becomes
            // 42, except under iConnectType 3, which keeps it.
            if (!bUseHistoryFrameCounter)
                this.securityObject.FrameCounter = 1;
            else
            {
                if (iConnectType != 3)
                {
                    this.securityObject.FrameCounter++;
                }
            }
            // With securityRunning false, the AARQ goes through SendRecvPDU's plaintext branch.
            SetupSecurityObject(false);

            bFinishedConnectOK = false;
            string ApplicationContextName = communicationParam.AARQParam.ApplicationContextName;
            if (communicationParam.AARQParam.ApplicationContextName == "LNC")
            {
                apduNeedCiphered = true;
            }
            else
            {
                apduNeedCiphered = false;
            }
            // Both sizes start from the client's proposed receive size, so the AARQ can be as
            // large as that.
            this.maxInfoLengthToSend = maxInfoLengthToSendBefore = communicationParam.AARQParam.ClientMaxReceivePDUSize;
            // Defaults to 16 bytes; HIGH SECURITY with ECDSA overrides it to 32.
            int wCtoSLen = this.callingAuthenticationValueLength;
            switch (communicationParam.AARQParam.MechanismName.ToUpper())
            {
                case "HIGH SECURITY":
                    switch ((AlgorithmTypeInHighSecurity)communicationParam.AARQParam.AlgorithmType)
                    {
                        case AlgorithmTypeInHighSecurity.AT_Default:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY;
                            break;
                        case AlgorithmTypeInHighSecurity.AT_MD5:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY_MD5;
                            break;
                        case AlgorithmTypeInHighSecurity.AT_SHA1:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY_SHA1;
                            break;
                        case AlgorithmTypeInHighSecurity.AT_GMAC:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY_GMAC;
                            break;
                        case AlgorithmTypeInHighSecurity.AT_SHA256:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY_SHA256;
                            break;
                        case AlgorithmTypeInHighSecurity.AT_ECDSA:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY_ECDSA;
                            wCtoSLen = 32;
                            break;
                    }

                    // A new client challenge is drawn on every association.
                    RandomNumberGenerator r = RandomNumberGenerator.Create();
                    //产生客户端的随机数
                    byte[] myCtoS = new Byte[wCtoSLen];
                    r.GetBytes(myCtoS);
                    communicationParam.AARQParam.CallingAuthenticationValue = UsefulFunction.BytesToVisibleString(myCtoS);
                    this.randomCTOS = UsefulFunction.BytesToVisibleString(myCtoS);
                    break;
                case "LOW SECURITY":
                    connectType = ApplicationConnectType.LowSecurity;
                    communicationParam.AARQParam.MechanismName4Internal = MechanismType.LOW_SECURITY;
                    communicationParam.AARQParam.CallingAuthenticationValue =
                        UsefulFunction.StringToOctetString(communicationParam.SecInfo.UsingLlsKey);
                    break;
                case "NO SECURITY":
                    connectType = ApplicationConnectType.LowestSecurity;
                    communicationParam.AARQParam.MechanismName4Internal = MechanismType.NO_SECURITY;
                    break;
                default:
                    communicationParam.AARQParam.MechanismName4Internal = MechanismType.NO_SECURITY;
                    break;
            }

            // Dedicated key generation needs all three: the "LNC" context, UsageDedicatedKey and
            // iconnectType other than 1. The key is always 16 bytes, whatever the challenge
            // length.
            if (communicationParam.AARQParam.ApplicationContextName == "LNC" && communicationParam.AARQParam.UsageDedicatedKey && iconnectType != 1)
            {
                RandomNumberGenerator r = RandomNumberGenerator.Create();
                //产生 DekBuf
                byte[] DekBuf = new Byte[16];
                r.GetBytes(DekBuf);
                communicationParam.AARQParam.DedicatedKey = UsefulFunction.BytesToVisibleString(DekBuf);
                UsefulFunction.SaveLog("DedKey generated");
            }

            // Unlike the prebuilt path, ProposedConformance is not copied in from the parameters
            // here.
            DlmsInitiateRequest initReqObj = new DlmsInitiateRequest(this.conformanceBlock, communicationParam.AARQParam.GeneralProtectionType != 0, communicationParam.AARQParam.UsageGBT);
            initReqObj.ClientMaxReceivePduSize = communicationParam.AARQParam.ClientMaxReceivePDUSize;
            initReqObj.ProposedDlmsVersionNumber = 6;
            initReqObj.UsageDedicatedKey = communicationParam.AARQParam.UsageDedicatedKey;
            initReqObj.UsageProposedQualityOfService = false;
            initReqObj.UsageResponseAllowed = false;
            initReqObj.DedicatedKey = communicationParam.AARQParam.DedicatedKey;
            this.drr = new DlmsReleaseRequest();
            this.drr.InitiateRequest = initReqObj;

            // Copies the initiate request's proposed conformance back into the AARQ parameters,
            // which AssociationRequest reads when it builds the XML.
            communicationParam.AARQParam.DlmsConformance = initReqObj.ProposedConformance;
            AssociationRequest assObject = new AssociationRequest();
            assObject.AarqParams = communicationParam.AARQParam;
            // Pre-established and iconnectType 1 connections skip the AARQ exchange entirely. The
            // session is still marked connected below.
            if (!bPreEstablished && (iconnectType != 1))
            {
                string strXmlOrPdu = "";
                string misLog = "";
                if (apduNeedCiphered)
                {
                    // Bit 6 of the security control byte only chooses which key name is logged.
                    if ((this.sc_SecurityControl >> 6 & 0x1) == 1)     //broadcastEncryptionKey bit
                    {
                        UsefulFunction.SaveLog("B Key in use");
                    }
                    else
                    {
                        UsefulFunction.SaveLog("E Key in use");
                    }
                    UsefulFunction.SaveLog("A Key in use");
                    strXmlOrPdu = UserInfoCipher(assObject);
                }
                else
                {
                    strXmlOrPdu = assObject.CreateXml(bLLSwithCallingAPTitle);
                }
                try
                {
                    // Restores the pre-association size before the request is encoded and checked
                    // against it.
                    maxInfoLengthToSend = maxInfoLengthToSendBefore;
                    if (!SendRecvXml(strXmlOrPdu, ref misLog))
                    {
                        return ConnectResult.DlmsConnectFail;
                    }
                }
                catch (Exception)
                {
                    return ConnectResult.DlmsConnectFail;
                }

                // When hdlcLy.NotCheckRespond is set, an invalid response or a parse exception is
                // ignored and the association is treated as successful.
                bool responseInvalid = false;
                try
                {
                    string pdu = misLog;
                    Hashtable ValueList = new Hashtable();
                    try
                    {

                        // A parse failure is rethrown only when the raw response contains
                        // "ServiceNotAllowed". Other parse errors fall through to the empty-table
                        // check.
                        ParseXML.ParseXmlToData(ref misLog, null, ref ValueList);
                    }
                    catch
                    {
                        if (pdu.Contains("ServiceNotAllowed"))
                        {
                            throw new Exception(pdu);
                        }
                    }
                    if (ValueList.Count == 0)
                    {
                        responseInvalid = true;
                    }
                    else
                    {
                        if ((string)ValueList["RespondingAPTitle"] != "")
                        {
                            communicationParam.AARQParam.RespondingApTitle = (string)ValueList["RespondingAPTitle"];
                        }
                        else
                        {
                            // An empty title is cleared so a title left over from an earlier
                            // association is not used for ciphering.
                            communicationParam.AARQParam.RespondingApTitle = "";
                        }
                        // Checks run in order: deciphered user information (for "LNC"), context
                        // name, association result "00", max PDU size. The first failure stops the
                        // checks.
                        if (apduNeedCiphered && !UserInfoDecipher(ValueList))
                        {
                            responseInvalid = true;
                        }
                        else if (((string)ValueList["ApplicationContextName"]).ToUpper() != communicationParam.AARQParam.ApplicationContextName.ToUpper())
                        {
                            ClassDLMS.resMessage = "Application context name not supported";
                            responseInvalid = true;
                        }
                        else if ((string)ValueList["AssociationResult"] != "00")
                        {
                            ClassDLMS.resMessage = "Association rejected";
                            responseInvalid = true;
                        }
                        else if ((string)ValueList["NegotiatedMaxPduSize"] == "")
                        {
                            ClassDLMS.resMessage = "No max pdu size information";
                            responseInvalid = true;
                        }
                        else
                        {
                            // Keeps the client's proposed size before the negotiated hex value,
                            // e.g. "0400" = 1024, replaces it. Sizes of 21 or less are rejected.
                            maxInfoLengthToSendBefore = maxInfoLengthToSend;
                            maxInfoLengthToSend = System.Convert.ToUInt16((string)ValueList["NegotiatedMaxPduSize"], 16);
                            if (maxInfoLengthToSend <= 21)
                            {
                                ClassDLMS.resMessage = "Max pdu size is " + maxInfoLengthToSend + " too small";
                                responseInvalid = true;
                            }
                            else if (System.Convert.ToUInt16(ValueList["ResponderACSERequirement"]) != 0 && (string)ValueList["MechanismName"] == "")
                            {
                                ClassDLMS.resMessage = "MechanismName can not be null when ResponderACSERequirement != 0";
                                responseInvalid = true;
                            }
                            else if (((string)ValueList["ApplicationContextName"]).ToUpper() == "LNC" && string.IsNullOrEmpty((string)ValueList["RespondingAPTitle"]))
                            {
                                ClassDLMS.resMessage = "RespondingAPTitle error";
                                responseInvalid = true;
                            }
                            else if ((string)ValueList["RespondingAuthenticationValue"] != "")
                            {
                                this.randomSTOC = (string)ValueList["RespondingAuthenticationValue"];
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions reach the caller unless responses are not being checked.
                    if (!hdlcLy.NotCheckRespond)
                        throw ex;
                }
                if (responseInvalid && !hdlcLy.NotCheckRespond)
                {
                    return ConnectResult.DlmsConnectFail;
                }
            }
            // Marks the association up, both for this instance and in the static line state that
            // DlmsDisconnect() checks.
            deviceConnected = true;
            dlmsLineState = 0;
            linkTime = DateTime.Now;

            // From here on, DedicatedKey holds the key SendRecvPDU ciphers with. It is set to the
            // global encryption key, and the generated key is parked in DedicatedKeyTemp until a
            // dedicated branch below restores it.
            communicationParam.AARQParam.DedicatedKeyTemp = communicationParam.AARQParam.DedicatedKey;
            communicationParam.AARQParam.DedicatedKey = communicationParam.SecInfo.UsingEncryptionKey;
            // Switches to dedicated-key ciphering when requested. For iConnectType other than 1,
            // the global counter is saved for the release and counting restarts at 1, e.g. 57 is
            // saved and the next APDU uses 1.
            if (bDedKeyAfterAARQ && communicationParam.AARQParam.UsageDedicatedKey)
            {
                SetupSecurityObject(true);
                this.usingDedicatedCipher = true;

                communicationParam.AARQParam.DedicatedKey = communicationParam.AARQParam.DedicatedKeyTemp;

                if (iConnectType != 1)
                {
                    FrameCounter_BeforeDedicated = GetFrameCounter();

                    // SetFrameCounter also sets bUseHistoryFrameCounter, so the next association
                    // advances from the stored counter.
                    SetFrameCounter(1);
                }
            }

            if (_bGeneralProtectionAfterAARQ)
            {
                GeneralProtectionType = communicationParam.AARQParam.GeneralProtectionType;
            }

            // LOW SECURITY with a dedicated key switches to it whatever bDedKeyAfterAARQ says,
            // without resetting the frame counter.
            if (communicationParam.AARQParam.MechanismName.ToUpper() == "LOW SECURITY" && communicationParam.AARQParam.UsageDedicatedKey)
            {
                SetupSecurityObject(true);
                this.usingDedicatedCipher = true;
                communicationParam.AARQParam.DedicatedKey = communicationParam.AARQParam.DedicatedKeyTemp;
            }


            // LOW and NO SECURITY apply protection and GBT and mark the connection finished at
            // once. For HIGH SECURITY, only the *AfterAARQ flags set them here.
            switch (communicationParam.AARQParam.MechanismName.ToUpper())
            {
                case "LOW SECURITY":
                case "NO SECURITY":
                    GeneralProtectionType = communicationParam.AARQParam.GeneralProtectionType;
                    usingGbtTrans = communicationParam.AARQParam.UsageGBT;
                    bFinishedConnectOK = true;
                    break;
            }

            if (_bGbtAfterAARQ)
            {
                usingGbtTrans = communicationParam.AARQParam.UsageGBT;
                bFinishedConnectOK = true;
            }

            // iconnectType 2 turns APDU ciphering on for "LNC" even without a dedicated key. Apart
            // from the dedicated-key branches above, DlmsConnect leaves securityRunning false.
            if (iconnectType == 2)
            {
                if (communicationParam.AARQParam.ApplicationContextName == "LNC")
                {
                    apduNeedCiphered = true;
                    SetupSecurityObject(true);
                }
            }

            return ConnectResult.ConnectOk;
        }

        /// <summary>
        /// Sends an unciphered request made of two fixed leading bytes. The second byte is 0
        /// without data and 1 when data follows, and the data is appended after both bytes. The
        /// response is ignored and the method always returns true.
        /// </summary>
        internal bool Unregister(byte[] data = null)
        {
            IntPtr inPdu = new IntPtr(0);
            int inLength = 0;
            List<byte> unregister_data = new List<byte> { 0x1B, 0x00 };
            IntPtr pOut = Marshal.AllocHGlobal(2 + (data != null ? data.Length : 0));
            if (data != null)
            {
                unregister_data[1] = 0x01;
                unregister_data.AddRange(data);
            }

            try
            {
                Marshal.Copy(unregister_data.ToArray(), 0, pOut, unregister_data.Count);
                SendRecvPDU(pOut, unregister_data.Count, ref inPdu, ref inLength, false);
            }
            finally
            {
                Marshal.FreeHGlobal(inPdu);
                Marshal.FreeHGlobal(pOut);
            }
            return true;
        }
        internal bool Unregister_RF(int waitTime, int IntervalTime = 1000, int retryTimes = 3)
        {
            // The wait time becomes four big-endian bytes: 60 gives "0000003C", that is 00 00 00
            // 3C.
            byte[] data = UsefulFunction.OctetStringToByteArray(waitTime.ToString("X8"));
            byte[] recData = new byte[1024];
            driverBy.PhysicalParameterDriverBy.DcuAddress = communicationParam.DriverByParam.PhysicalParameterDriverBy.DcuAddress;
            driverBy.PhysicalParameterDriverBy.EndAddress = communicationParam.DriverByParam.PhysicalParameterDriverBy.EndAddress;

            OnCommunicationRecvEvent("UnRegister Repeater-RF(Interval Time Per Times=" + IntervalTime + ", Retry Times=" + retryTimes + ")......\n");
            // Sends the request retryTimes times, pausing IntervalTime after each and ignoring
            // replies, then closes driverBy. It always returns true.
            for (int i = 0; i < retryTimes; i++)
            {
                OnCommunicationRecvEvent("UnRegister Repeater-RF(" + (i + 1) + ")...\n");
                driverBy.SendRecvData_UnWrap(data, out recData, 0x0f);
                Thread.Sleep(IntervalTime);
            }
            OnCommunicationRecvEvent("End of UnRegister Repeater-RF.\n");
            driverBy.DisConnect();
            return true;
        }

        /// <summary>
        /// Copies the DCU and end addresses from the parameters before each transfer, and closes
        /// driverBy afterwards whatever the result.
        /// </summary>
        public bool DriverByTransfer(byte[] fileBuffer, ref string VerBefore, ref string VerAfter, byte transferSize = 128)
        {
            driverBy.PhysicalParameterDriverBy.DcuAddress = communicationParam.DriverByParam.PhysicalParameterDriverBy.DcuAddress;
            driverBy.PhysicalParameterDriverBy.EndAddress = communicationParam.DriverByParam.PhysicalParameterDriverBy.EndAddress;
            bool result = driverBy.DriverByTransfer(fileBuffer, ref VerBefore, ref VerAfter, transferSize);
            driverBy.DisConnect();
            return result;
        }

        /// <summary>
        /// Unlike the transfer and repeater methods, this leaves driverBy connected after the
        /// exchange.
        /// </summary>
        public byte[] DriverBySendAndRecv(byte[] sendBuffer)
        {
            driverBy.PhysicalParameterDriverBy.DcuAddress = communicationParam.DriverByParam.PhysicalParameterDriverBy.DcuAddress;
            driverBy.PhysicalParameterDriverBy.EndAddress = communicationParam.DriverByParam.PhysicalParameterDriverBy.EndAddress;
            return driverBy.DriverBySendAndRecv(sendBuffer);
        }
        /// <summary>
        /// Fills lstRepeaters from the driverBy layer and closes the layer afterwards.
        /// </summary>
        internal bool FindRepeater(ref List<string> lstRepeaters, int ResponseTime = 30000, int retryTimes = 3)
        {
            driverBy.PhysicalParameterDriverBy.DcuAddress = communicationParam.DriverByParam.PhysicalParameterDriverBy.DcuAddress;
            driverBy.PhysicalParameterDriverBy.EndAddress = communicationParam.DriverByParam.PhysicalParameterDriverBy.EndAddress;
            bool result = driverBy.SendRecvData_FindRepeater(out lstRepeaters, ResponseTime, retryTimes);
            driverBy.DisConnect();
            return result;
        }

        internal bool DiscoverMeterByRepeater(ProtocolParameterHDLC proHdlc, out List<string> lstDevNo, int ResponseTime = 6000, int retryTimes = 6,
                                              byte InPduOfResponseProbability = 100, ushort InPduOfAllowedTimeSlots = 20)
        {
            return driverBy.SendRecvData_DiscoverMeterByRepeater(proHdlc, out lstDevNo, ResponseTime, retryTimes, InPduOfResponseProbability, InPduOfAllowedTimeSlots);
        }
        internal bool UnRegisterMeterByRepeater(ProtocolParameterHDLC proHdlc, int IntervalTime = 1000, int retryTimes = 3)
        {
            return driverBy.SendRecvData_UnRegisterMeterByRepeater(proHdlc, IntervalTime, retryTimes);
        }

        /// <summary>
        /// Sends a release request, with or without its reason field, ciphered when the context
        /// requires. GBT and the finished flag are turned off for the exchange so it goes as a
        /// single APDU, then restored. The response is ignored, and neither deviceConnected nor the
        /// static line state changes.
        /// </summary>
        internal bool DlmsDisconnect(bool isContainReason)
        {
            if (this.drr == null)
            {
                return true;
            }

            // The same request object from the last association is reused, so drr must come from a
            // completed connect.
            this.drr.Reason = 0;
            byte[] relData;
            if (apduNeedCiphered)
            {
                relData = this.drr.ToPduCarryCipher(this.securityObject, communicationParam.SecInfo.UsingEncryptionKey, communicationParam.SecInfo.UsingAuthenticationKey,
                 communicationParam.AARQParam.CallingApTitle, communicationParam.AARQParam.RespondingApTitle, sc_SecurityControl, isContainReason);
            }
            else
            {
                relData = this.drr.ToPdu(isContainReason);
            }
            if (relData == null)
            {
                return false;
            }
            IntPtr inPdu = IntPtr.Zero;
            IntPtr outPdu = Marshal.AllocHGlobal(relData.Length);
            try
            {
                bool bTemp1 = bFinishedConnectOK;
                bool bTemp2 = usingGbtTrans;
                usingGbtTrans = false;
                bFinishedConnectOK = false;
                int inLength = 0;
                Marshal.Copy(relData, 0, outPdu, relData.Length);
                SendRecvPDU(outPdu, relData.Length, ref inPdu, ref inLength, false);
                bFinishedConnectOK = bTemp1;
                usingGbtTrans = bTemp2;
            }
            finally
            {
                Marshal.FreeHGlobal(inPdu);
                Marshal.FreeHGlobal(outPdu);
            }
            return true;
        }

        internal bool Cetus02ForceGPRSDisconnect(string esn, string ident = "")
        {
            // Builds the responding system title from the ESN: a fixed prefix, the two characters
            // at index 4, then the decimal digits from index 6 as 7 hex digits. For "ABCD12345"
            // that is "12" and 345 = 0x159, giving "0000159". The ESN needs at least 7 characters.
            string respondingAPTitle = "4B464D1" + esn.Substring(4, 2) + Convert.ToInt64(esn.Substring(6)).ToString("X7");
            this.communicationParam.AARQParam.RespondingApTitle = respondingAPTitle;

            uint oldFrameCounter;
            Inifile inf = new Inifile(AppDomain.CurrentDomain.BaseDirectory.ToString() + "config.ini");
            // A non-null ident reads a per-ident counter in the FrameCounter section, default 0.
            // Null reads the DedicatedKey/FrameCounter entry, default 3000.
            if (ident != null)     //手抄器
                oldFrameCounter = Convert.ToUInt32(inf.ReadInteger("FrameCounter", ident, 0000));
            else
                oldFrameCounter = Convert.ToUInt32(inf.ReadInteger("DedicatedKey", "FrameCounter", 3000));

            // Up to four attempts, each on a fresh TCP connection. The counter is the stored value
            // plus i*100 (3000, 3100, 3200, 3300) and is written to config.ini before the release
            // is sent.
            for (int i = 0; i < 4; i++)
            {
                ConnectWithDirectlyGprs_OnlyPhy();
                // The sum is computed as an integer before conversion, so a stored value near the
                // top of the range overflows into a negative sum that Convert.ToUInt32 rejects.
                uint newFrameCounter = Convert.ToUInt32(oldFrameCounter + i * 100);
                if (ident != null)     //手抄器
                    inf.WriteString("FrameCounter", ident, newFrameCounter.ToString());
                else
                    inf.WriteString("DedicatedKey", "FrameCounter", newFrameCounter.ToString());

                SetFrameCounter(newFrameCounter);

                DlmsInitiateRequest initReqObj = new DlmsInitiateRequest(this.conformanceBlock, communicationParam.AARQParam.GeneralProtectionType != 0, communicationParam.AARQParam.UsageGBT);
                initReqObj.ClientMaxReceivePduSize = communicationParam.AARQParam.ClientMaxReceivePDUSize;
                initReqObj.ProposedConformance = communicationParam.AARQParam.DlmsConformance;
                initReqObj.ProposedDlmsVersionNumber = 6;
                initReqObj.UsageDedicatedKey = communicationParam.AARQParam.UsageDedicatedKey;
                initReqObj.UsageProposedQualityOfService = false;
                initReqObj.UsageResponseAllowed = false;
                initReqObj.DedicatedKey = communicationParam.AARQParam.DedicatedKey;
                drr = new DlmsReleaseRequest();
                drr.InitiateRequest = initReqObj;
                communicationType = 2;


                drr.Reason = 0;
                byte[] relData = drr.ToPduCarryCipher(securityObject,
                    communicationParam.SecInfo.UsingEncryptionKey,
                    communicationParam.SecInfo.UsingAuthenticationKey,
                    communicationParam.AARQParam.CallingApTitle,
                    communicationParam.AARQParam.RespondingApTitle,
                    sc_SecurityControl,
                    true);

                if (relData == null)
                {
                    return false;
                }

                IntPtr inPdu = IntPtr.Zero;
                IntPtr outPdu = Marshal.AllocHGlobal(relData.Length);
                try
                {
                    int inLength = 0;
                    Marshal.Copy(relData, 0, outPdu, relData.Length);
                    if (communicationType == 1)
                    {
                        this.gprsLyFepNew.NeedCheckTimeout = false;
                    }
                    if (communicationType == 3)
                    {
                        this.gprsLy.NeedCheckTimeout = false;
                    }

                    bool usingGbtTrans_Old = this.usingGbtTrans;
                    this.usingGbtTrans = false;

                    SendRecvPDU(outPdu, relData.Length, ref inPdu, ref inLength, false);

                    // The fifth byte of a reply longer than five bytes is checked for 0. A match
                    // closes the TCP connection and reports success.
                    if (inLength > 5)
                    {
                        byte[] inBuf = new byte[inLength];
                        Marshal.Copy(inPdu, inBuf, 0, inLength);
                        if (inBuf[4] == 0)  //Associate_Release_RSP
                        {
                            this.directlyGprsLy.DisconnectServer();
                            return true;
                        }
                    }

                    // Waits 2 seconds before the next attempt. The finally block closes the TCP
                    // connection after every attempt.
                    Thread.Sleep(2000);
                    this.usingGbtTrans = usingGbtTrans_Old;
                }
                finally
                {
                    Marshal.FreeHGlobal(inPdu);
                    Marshal.FreeHGlobal(outPdu);
                    this.directlyGprsLy.DisconnectServer();
                }
            }
            return false;
        }

        /// <summary>
        /// Sends the release for the current association and marks the line down. It does nothing
        /// unless the static line state says an association is up and a release request exists.
        /// With a dedicated key, the saved global counter is restored first so the release is
        /// ciphered under the global key's counter.
        /// </summary>
        internal bool DlmsDisconnect()
        {
            if (dlmsLineState != 0)
                return true;

            if (this.drr == null)
            {
                return true;
            }

            this.drr.Reason = 0;
            byte[] relData;
            if (apduNeedCiphered)
            {
                if (communicationParam.AARQParam.UsageDedicatedKey)
                {
                    SetFrameCounter(this.FrameCounter_BeforeDedicated);
                }
                relData = this.drr.ToPduCarryCipher(this.securityObject, communicationParam.SecInfo.UsingEncryptionKey, communicationParam.SecInfo.UsingAuthenticationKey,
                 communicationParam.AARQParam.CallingApTitle, communicationParam.AARQParam.RespondingApTitle, this.sc_SecurityControl, true);
            }
            else
            {
                relData = this.drr.ToPdu(true);
            }
            if (relData == null)
            {
                return false;
            }
            IntPtr inPdu = IntPtr.Zero;
            IntPtr outPdu = Marshal.AllocHGlobal(relData.Length);
            try
            {
                int inLength = 0;
                Marshal.Copy(relData, 0, outPdu, relData.Length);
                // The GPRS layers' timeout check is turned off for the release. ConnectWithGprs,
                // ConnectWithGprsFepNew and ConnectRemoteDcuViaGprs turn it back on after a later
                // successful association.
                if (communicationType == 1)
                {
                    this.gprsLyFepNew.NeedCheckTimeout = false;
                }
                if (communicationType == 3)
                {
                    this.gprsLy.NeedCheckTimeout = false;
                }
                bool usingGbtTrans_Old = usingGbtTrans;
                usingGbtTrans = false;

                // The reply is only inspected when the send returned a non-negative code and a
                // buffer came back.
                if (SendRecvPDU(outPdu, relData.Length, ref inPdu, ref inLength, false) >= 0 && inPdu != IntPtr.Zero)
                {
                    byte[] recvDataBuf = new byte[inLength];
                    Marshal.Copy(inPdu, recvDataBuf, 0, inLength);
                    string recvDataStr = UsefulFunction.ByteArrayToOctetString(recvDataBuf);

                    // A reply shorter than 10 characters, or with "01" at characters 8 and 9, is
                    // logged as a failed release. The exact reply "6300" is not logged.
                    if (recvDataStr.Length < 10 || recvDataStr.Substring(8, 2) == "01")
                    {
                        if (recvDataStr != "6300")
                        {
                            UsefulFunction.SaveLog("DlmsDisconnect fail      : ", recvDataStr, true);
                            UsefulFunction.SaveExceptionLog("DlmsDisconnect fail      : " + recvDataStr);
                        }
                    }
                }
                usingGbtTrans = usingGbtTrans_Old;

                // Advances the counter once more after an "LNC" release, so the next association
                // continues beyond the value used here.
                if (communicationParam.AARQParam.ApplicationContextName == "LNC")
                {
                    SetFrameCounter(GetFrameCounter() + 1);
                }
            }
            finally
            {
                Marshal.FreeHGlobal(inPdu);
                Marshal.FreeHGlobal(outPdu);
            }
            // Pauses 100 ms before the session is marked down.
            Thread.Sleep(100);

            deviceConnected = false;
            dlmsLineState = 1;

            return true;
        }

        /// <summary>
        /// Sends the release without checking the line state, restoring the global counter,
        /// changing GBT flags or reading the reply. It then marks the session down.
        /// </summary>
        internal void JustReleaseDlms()    //仅仅发送DlmsReleaseRequest
        {
            if (drr == null)
            {
                return;
            }

            drr.Reason = 0;
            byte[] relData;
            if (apduNeedCiphered)
            {
                relData = drr.ToPduCarryCipher(securityObject, communicationParam.SecInfo.UsingEncryptionKey, communicationParam.SecInfo.UsingAuthenticationKey,
                communicationParam.AARQParam.CallingApTitle, communicationParam.AARQParam.RespondingApTitle, sc_SecurityControl, true);
            }
            else
            {
                relData = drr.ToPdu(true);
            }

            if (relData == null)
            {
                return;
            }
            IntPtr inPdu = IntPtr.Zero;
            IntPtr outPdu = Marshal.AllocHGlobal(relData.Length);
            try
            {
                int inLength = 0;
                Marshal.Copy(relData, 0, outPdu, relData.Length);
                if (communicationType == 1)
                {
                    gprsLyFepNew.NeedCheckTimeout = false;
                }
                if (communicationType == 3)
                {
                    gprsLy.NeedCheckTimeout = false;
                }
                SendRecvPDU(outPdu, relData.Length, ref inPdu, ref inLength, false);
            }
            finally
            {
                Marshal.FreeHGlobal(inPdu);
                Marshal.FreeHGlobal(outPdu);
            }
            Thread.Sleep(100);

            deviceConnected = false;
            dlmsLineState = 1;
        }

        /// <summary>
        /// Sends a fixed five-byte PDU without ciphering, even when no drr exists, ignores the
        /// reply, and marks the session down.
        /// </summary>
        internal bool DlmsDisconnect_Ex()
        {
            IntPtr inPdu = new IntPtr(0);
            int inLength = 0;
            byte[] data = { 0x62, 0x03, 0x80, 0x01, 0x00 };
            IntPtr pOut = Marshal.AllocHGlobal(5);
            try
            {
                if (communicationType == 1)
                {
                    this.gprsLyFepNew.NeedCheckTimeout = false;
                }
                if (communicationType == 3)
                {
                    this.gprsLy.NeedCheckTimeout = false;
                }
                Marshal.Copy(data, 0, pOut, 5);
                SendRecvPDU(pOut, 5, ref inPdu, ref inLength, false);
            }
            finally
            {
                Marshal.FreeHGlobal(inPdu);
                Marshal.FreeHGlobal(pOut);
            }

            deviceConnected = false;
            dlmsLineState = 1;

            return true;
        }

        /// <summary>
        /// Closes the session for the current transport. The release is sent as needed, then the
        /// link is closed, and the cipher state is reset so the next connect starts with
        /// global-key, service-specific ciphering. On HDLC, release is skipped for pre-established
        /// links (MAC 102 or bPreEstablished). Otherwise it is sent when iConnectType is 3 or when
        /// needDlmsDisconnect is set.
        /// </summary>
        internal bool DeviceDisconnect(bool needDlmsDisconnect)
        {
            deviceConnected = false;
            securityRunning = false;
            bool result = false;
            if (communicationType == 0)
            {
                // Client MAC address 102 marks a pre-established association, which has no AARQ
                // and therefore no release.
                if (this.communicationParam.HDLCParam.ClientMACAddress != 102 && (!this.bPreEstablished))
                {
                    if (this.iConnectType == 3)
                    {
                        DlmsDisconnect();
                    }
                    else if (needDlmsDisconnect)
                    {
                        DlmsDisconnect();
                    }
                }

                if (this.communicationParam.HDLCParam.ClientMACAddress == 102 || bPreEstablished)
                {
                    // Pre-established links close either as a normal HDLC link or with the
                    // pre-established teardown, following _bPreEstablished_WithHdlcConn.
                    if (_bPreEstablished_WithHdlcConn)
                    {
                        //预连接方式使用Hdlc链路方式
                        result = this.hdlcLy.Disconnect(ModemActived);
                    }
                    else
                    {
                        //预连接方式不使用Hdlc链路方式
                        result = this.hdlcLy.Disconnect_PreEstablished();
                    }
                }
                else
                {
                    result = this.hdlcLy.Disconnect(ModemActived);
                }
            }
            else if (communicationType == 1 || communicationType == 3)
            {
                // FEP and GPRS transports always try a release, whatever needDlmsDisconnect says.
                // DlmsDisconnect() still skips it when the line is already down.
                DlmsDisconnect();
                result = true;
            }
            else if (communicationType == 2)
            {
                if (needDlmsDisconnect && (!this.bPreEstablished))
                {
                    DlmsDisconnect();
                }
                // Waits a second between the release and closing the TCP connection.
                System.Threading.Thread.Sleep(1000);

                this.directlyGprsLy.DisconnectServer();
                result = true;
            }
            else if (communicationType == 4)
            {
                DlmsDisconnect();
                this.feignGprsLy.DisconnectServer();
                result = true;
            }
            else if (communicationType == 5)
            {
                if (needDlmsDisconnect)
                {
                    DlmsDisconnect();
                }
                this.gprsHDLC.DisConnect();
                result = true;
            }
            else if (communicationType == 6)
            {
                // driverBy sends a DLMS release only when its parameters asked for a DLMS
                // association. Exceptions are reported through the receive hook and the link is
                // closed anyway.
                try
                {
                    if (this.communicationParam.DriverByParam.PhysicalParameterDriverBy.IsNeedDlmsConn)
                    {
                        if (needDlmsDisconnect)
                        {
                            DlmsDisconnect();
                        }
                    }
                }
                catch (Exception e)
                {
                    onRecvData("DLMS DisConnect Exception:" + e.Message.ToString() + "\n");
                }
                driverBy.DisConnect();
                result = true;
            }
            else if (communicationType == 7)
            {
                if (needDlmsDisconnect)
                {
                    // Release errors on the dongle are swallowed, so the dongle is always closed.
                    try
                    {
                        DlmsDisconnect();
                    }
                    catch { }
                }
                hdlcDongle.DisConnect();
                result = true;
            }
            else
            {
                result = true;
            }

            // Runs for every transport, so the next session starts without the dedicated key, with
            // a cleared last received counter and with gbtPduSize unset.
            this.usingDedicatedCipher = false; //是否使用专用密钥加密
            this.securityObject.LastReceiveFrameCounter = 0;
            this.GeneralProtectionType = GeneralProtection.Service_Specific_Ciphering;

            this.gbtPduSize = 0;

            return result;
        }

        internal void ResetConnectStatus()
        {
            deviceConnected = false;
        }

        internal string GetRandomSTOC()
        {
            return this.randomSTOC;
        }

        internal string GetRandomCTOS()
        {
            return this.randomCTOS;
        }

        internal string GetSystemTitle_C()
        {
            return communicationParam.AARQParam.CallingApTitle;
        }

        internal string GetSystemTitle_S()
        {
            return communicationParam.AARQParam.RespondingApTitle;
        }

        /// <summary>
        /// The requested state takes effect only when apduNeedCiphered is already set. Otherwise
        /// ciphering stays off, so this must be called after a connect method has set the context.
        /// </summary>
        public void SetupSecurityObject(bool isRun)
        {
            if (apduNeedCiphered)
            {
                securityRunning = isRun;
            }
            else
            {
                securityRunning = false;
            }
        }

        /// <summary>
        /// Sends a large Set value in blocks. The first request also carries the attribute
        /// descriptor, so it holds maxBlockSize-24 bytes; later blocks hold maxBlockSize-11.
        /// Lengths are doubled because rawData is hex text. With maxBlockSize 200 and 900
        /// characters, the first block takes 352 characters and 548 remain: 548/378 truncates to 1,
        /// the remainder is 170, so two more blocks of 378 and 170 follow. rawData must be at least
        /// the first-block length, or Substring throws.
        /// </summary>
        internal bool SendSetDataBlock(byte iIAP, string sourceXml, string rawData, int maxBlockSize, ref string responseXml)
        {
            uint blockSeq = 0x01;
            string dataLeft = rawData;
            uint dataIndex = 0;

            XmlDocument xmlDataNode = new XmlDocument();
            XmlElement SetRequestElement = xmlDataNode.CreateElement("SetRequest");
            XmlNode xmlNode = xmlDataNode.AppendChild(SetRequestElement);

            SetRequestElement = xmlDataNode.CreateElement("SetRequestWithFirstDataBlock");
            xmlNode = xmlNode.AppendChild(SetRequestElement);
            SetRequestElement = xmlDataNode.CreateElement("InvokeIdAndPriority");
            XmlAttribute xmlAttribute = xmlDataNode.CreateAttribute("Value");

            xmlAttribute.Value = iIAP.ToString("X2");
            SetRequestElement.SetAttributeNode(xmlAttribute);
            xmlNode.AppendChild(SetRequestElement);

            XmlDocument xmlDataNode1 = new XmlDocument();
            xmlDataNode1.LoadXml(sourceXml);
            // The source must be a SetRequestNormal whose descriptor is cloned into the
            // first-block request. Without one, the call fails before anything is sent.
            XmlNode ndTemp = xmlDataNode1.SelectSingleNode("SetRequest/SetRequestNormal/AttributeDescriptor");
            if (ndTemp == null)
            {
                ClassDLMS.resMessage = "[SetRequest] no attribute descriptor contained";
                return false;
            }
            xmlNode.AppendChild(xmlDataNode.ImportNode(ndTemp.Clone(), true));

            //DataBlock
            SetRequestElement = xmlDataNode.CreateElement("DataBlock");
            xmlNode = xmlNode.AppendChild(SetRequestElement);
            SetRequestElement = xmlDataNode.CreateElement("LastBlock");
            xmlAttribute = xmlDataNode.CreateAttribute("Value");

            // The first block is always marked as not last; the final flag comes from the loop
            // below.
            xmlAttribute.Value = "00";
            SetRequestElement.SetAttributeNode(xmlAttribute);
            xmlNode.AppendChild(SetRequestElement);
            SetRequestElement = xmlDataNode.CreateElement("BlockNumber");
            xmlAttribute = xmlDataNode.CreateAttribute("Value");

            xmlAttribute.Value = blockSeq.ToString("X8");
            SetRequestElement.SetAttributeNode(xmlAttribute);
            xmlNode.AppendChild(SetRequestElement);
            SetRequestElement = xmlDataNode.CreateElement("RawData");
            xmlAttribute = xmlDataNode.CreateAttribute("Value");

            xmlAttribute.Value = dataLeft.Substring(0, (maxBlockSize - 24) * 2);
            SetRequestElement.SetAttributeNode(xmlAttribute);
            xmlNode.AppendChild(SetRequestElement);

            dataIndex = (uint)((maxBlockSize - 24) * 2);

            // The first block is sent once, with no retry. Later blocks go through
            // SendNextBlockData, which retries.
            if (!SendRecvXml(xmlDataNode.InnerXml, ref responseXml))
            {
                ClassDLMS.resMessage = "Set request fail at [1] block";
                return false;
            }
            if (!ParseXML.ParseSetDataBlockResponse(responseXml, blockSeq, false))
            {
                return false;
            }
            blockSeq++;

            int i2 = dataLeft.Length - (maxBlockSize - 24) * 2;
            // Integer quotient plus one for any non-zero remainder gives the number of remaining
            // blocks.
            uint val1 = (uint)(decimal.Divide((uint)i2, (decimal)((maxBlockSize - 11) * 2)));
            if ((uint)(Math.IEEERemainder((uint)i2, (double)((maxBlockSize - 11) * 2))) != 0)
            {
                val1++;
            }

            for (int i1 = 0; i1 < val1; i1++)
            {
                bool LastBlock = false;
                string rawStr = "";

                // The last block takes whatever is left, so it may be shorter or longer than a
                // full block.
                if (i1 == (val1 - 1))
                {
                    rawStr = dataLeft.Substring((int)dataIndex);
                    LastBlock = true;
                }
                else
                {
                    rawStr = dataLeft.Substring((int)dataIndex, (maxBlockSize - 11) * 2);
                    dataIndex += (uint)((maxBlockSize - 11) * 2);
                }

                if (!SendNextBlockData(rawStr, blockSeq, LastBlock, ref responseXml))
                {
                    return false;
                }
                blockSeq++;
            }
            return true;
        }
        /// <summary>
        /// Block-wise Set for a request with several attributes. The first block gives up 10 more
        /// bytes for each descriptor after the first. With 3 descriptors and maxBlockSize 200, it
        /// carries (200-24-20)*2 = 312 characters. Later blocks use the same maxBlockSize-11 size
        /// and rounding as SendSetDataBlock.
        /// </summary>
        internal bool SendSetDataBlockWithList(byte iIAP, string sourceXml, string rawData, int maxBlockSize, ref string responseXml)
        {
            uint blockSeq = 0x01;
            string dataLeft = rawData;
            uint dataIndex = 0;

            XmlDocument xmlDataNode = new XmlDocument();
            XmlElement SetRequestElement = xmlDataNode.CreateElement("SetRequest");
            XmlNode xmlNode = xmlDataNode.AppendChild(SetRequestElement);

            SetRequestElement = xmlDataNode.CreateElement("SetRequestWithListAndWithFirstDatablock");
            xmlNode = xmlNode.AppendChild(SetRequestElement);
            SetRequestElement = xmlDataNode.CreateElement("InvokeIdAndPriority");
            XmlAttribute xmlAttribute = xmlDataNode.CreateAttribute("Value");

            xmlAttribute.Value = iIAP.ToString("X2");
            SetRequestElement.SetAttributeNode(xmlAttribute);
            xmlNode.AppendChild(SetRequestElement);

            XmlDocument xmlDataNode1 = new XmlDocument();
            xmlDataNode1.LoadXml(sourceXml);
            int extraLength = 0;
            XmlNode ndTemp = xmlDataNode1.SelectSingleNode("SetRequest/SetRequestNormalWithList/AttributeDescriptorList");
            if (ndTemp == null)
            {
                // Unlike SendSetDataBlock, the error text is also returned in responseXml.
                responseXml = "[SetRequest] no attribute descriptor contained";
                ClassDLMS.resMessage = "[SetRequest] no attribute descriptor contained";
                return false;
            }
            // A descriptor list with no children would give -10, so it is clamped to 0.
            extraLength = (ndTemp.ChildNodes.Count - 1) * 10;
            if (extraLength < 0)
            {
                extraLength = 0;
            }
            xmlNode.AppendChild(xmlDataNode.ImportNode(ndTemp.Clone(), true));

            //DataBlock
            SetRequestElement = xmlDataNode.CreateElement("DataBlock");
            xmlNode = xmlNode.AppendChild(SetRequestElement);
            SetRequestElement = xmlDataNode.CreateElement("LastBlock");
            xmlAttribute = xmlDataNode.CreateAttribute("Value");

            xmlAttribute.Value = "00";
            SetRequestElement.SetAttributeNode(xmlAttribute);
            xmlNode.AppendChild(SetRequestElement);
            SetRequestElement = xmlDataNode.CreateElement("BlockNumber");
            xmlAttribute = xmlDataNode.CreateAttribute("Value");

            xmlAttribute.Value = blockSeq.ToString("X8");
            SetRequestElement.SetAttributeNode(xmlAttribute);
            xmlNode.AppendChild(SetRequestElement);
            SetRequestElement = xmlDataNode.CreateElement("RawData");
            xmlAttribute = xmlDataNode.CreateAttribute("Value");

            xmlAttribute.Value = dataLeft.Substring(0, (maxBlockSize - 24 - extraLength) * 2);
            SetRequestElement.SetAttributeNode(xmlAttribute);
            xmlNode.AppendChild(SetRequestElement);

            dataIndex = (uint)((maxBlockSize - 24 - extraLength) * 2);

            if (!SendRecvXml(xmlDataNode.InnerXml, ref responseXml))
            {
                ClassDLMS.resMessage = "Set request fail at [1] block";
                return false;
            }
            if (!ParseXML.ParseSetDataBlockResponse(responseXml, blockSeq, false))
            {
                return false;
            }
            blockSeq++;

            int i2 = dataLeft.Length - (maxBlockSize - 24 - extraLength) * 2;

            uint val1 = (uint)(decimal.Divide((uint)i2, (decimal)((maxBlockSize - 11) * 2)));
            if ((uint)(Math.IEEERemainder((uint)i2, (double)((maxBlockSize - 11) * 2))) != 0)
            {
                val1++;
            }

            for (int i1 = 0; i1 < val1; i1++)
            {
                bool LastBlock = false;
                string rawStr = "";

                if (i1 == (val1 - 1))
                {
                    rawStr = dataLeft.Substring((int)dataIndex);
                    LastBlock = true;
                }
                else
                {
                    rawStr = dataLeft.Substring((int)dataIndex, (maxBlockSize - 11) * 2);
                    dataIndex += (uint)((maxBlockSize - 11) * 2);
                }

                if (!SendNextBlockData(rawStr, blockSeq, LastBlock, ref responseXml))
                {
                    return false;
                }
                blockSeq++;
            }
            return true;
        }

        /// <summary>
        /// Sends a hex-string PDU with no ciphering and no mother/child prefix, and returns the
        /// reply as a visible string. Any non-zero code, including -2 for communication types
        /// outside 0 to 6, yields an empty string.
        /// </summary>
        internal string DirectlySendAndRecvPdu_NonSecurity(string pduSend)
        {
            IntPtr inPdu = IntPtr.Zero;
            IntPtr outPdu = IntPtr.Zero;
            try
            {
                int inLength = 0;

                byte[] outBuf = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(pduSend));
                outPdu = Marshal.AllocHGlobal(outBuf.Length);
                Marshal.Copy(outBuf, 0, outPdu, outBuf.Length);

                int ret = SendRecvPDU_NonSecurity(outPdu, outBuf.Length, ref inPdu, ref inLength, true);
                if (ret != 0)
                {
                    return "";
                }
                byte[] recvBuf = new Byte[inLength];
                Marshal.Copy(inPdu, recvBuf, 0, inLength);

                return UsefulFunction.BytesToVisibleString(recvBuf);
            }
            finally
            {
                Marshal.FreeHGlobal(inPdu);
                Marshal.FreeHGlobal(outPdu);
            }
        }
        /// <summary>
        /// Sends a hex-string PDU and returns the reply as a visible string, or "" on a non-zero
        /// code. iconnectType 4 uses the headerless direct GPRS path. Otherwise SendRecvPDU ciphers
        /// when encryptRequired is true and the session allows it.
        /// </summary>
        internal string DirectlySendAndRecvPdu(string pduSend, bool encryptRequired = true)
        {
            IntPtr inPdu = IntPtr.Zero;
            IntPtr outPdu = IntPtr.Zero;
            try
            {
                int inLength = 0;

                byte[] outBuf = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(pduSend));
                outPdu = Marshal.AllocHGlobal(outBuf.Length);
                Marshal.Copy(outBuf, 0, outPdu, outBuf.Length);

                int ret = -1;
                if (iconnectType == 4)
                {
                    ret = SendRecvPduDirectlyGprs(outPdu, outBuf.Length, ref inPdu, ref inLength);
                }
                else
                {
                    ret = SendRecvPDU(outPdu, outBuf.Length, ref inPdu, ref inLength, encryptRequired);
                }

                if (ret != 0)
                {
                    return "";
                }
                byte[] recvBuf = new Byte[inLength];
                Marshal.Copy(inPdu, recvBuf, 0, inLength);

                return UsefulFunction.BytesToVisibleString(recvBuf);
            }
            finally
            {
                Marshal.FreeHGlobal(inPdu);
                Marshal.FreeHGlobal(outPdu);
            }
        }

        /// <summary>
        /// Sends one follow-on Set block with up to three attempts and no delay between them, then
        /// checks that the response acknowledges this block number and last-block flag. The invoke
        /// byte depends only on whether the service is confirmed.
        /// </summary>
        private bool SendNextBlockData(string rawData, uint blockNumber, bool isLastBlock, ref string responseXml)
        {
            byte iInvoke;
            if (this.communicationParam.AARQParam.ConfirmService)
            {
                iInvoke = 0xc1;
            }
            else
            {
                iInvoke = 0x81;
            }

            string requestXml = ParseXML.BuildSetNextBlockDataRequest(iInvoke, rawData, blockNumber, isLastBlock);
            int i = 3;
            while (i > 0)
            {
                if (SendRecvXml(requestXml, ref responseXml))
                {
                    break;
                }
                i--;
            }

            // The counter reaches 0 only after three failed exchanges.
            if (i == 0)
            {
                ClassDLMS.resMessage = "Set request fail at [" + blockNumber + "] block";
                return false;
            }

            if (!ParseXML.ParseSetDataBlockResponse(responseXml, blockNumber, isLastBlock))
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        /// <summary>
        /// Handles only the oversized case. A Set whose PDU exceeds maxInfoLengthToSend is resent
        /// block-wise, without subtracting cipher overhead. Anything that fits returns false
        /// without being sent.
        /// </summary>
        internal bool SendRecvXml_Ex(string outXml, ref string inXml)
        {
            IntPtr outPdu = IntPtr.Zero;
            CosemAPI.XmlPduStatus XmlPduStatus = new CosemAPI.XmlPduStatus();
            CosemAPI.KFCosem_XmlToPdu(outXml, ref outPdu, ref XmlPduStatus);
            if (XmlPduStatus.ErrorKind != 0)
            {
                ClassDLMS.resMessage = XmlPduStatus.ErrorMessage;
                return false;
            }

            if (CosemAPI.KFCosem_XmlPduBufferSize(outPdu) > maxInfoLengthToSend && maxInfoLengthToSend > 0)
            {
                CosemAPI.KFCosem_XmlPduBufferRelease(ref outPdu);

                string strData = GetRawDataFromXml(outXml);

                return SendSetDataBlock(this.communicationParam.AARQParam.ConfirmService ? (byte)0xc1 : (byte)0x81, outXml, strData, maxInfoLengthToSend, ref inXml);
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Extracts the Value children of a SetRequestNormal and wraps them in a Data element. It
        /// encodes that element and returns the encoding, minus its first character, as an octet
        /// string. An encoding failure returns "" with resMessage set.
        /// </summary>
        private string GetRawDataFromXml(string xmlText)
        {
            XmlDocument docXml = new XmlDocument();
            XmlNode nodeRoot = docXml.CreateElement("Data");

            XmlDocument docXmlTmp = new XmlDocument();
            docXmlTmp.LoadXml(xmlText);
            // Throws NullReferenceException when the XML has no SetRequest/SetRequestNormal/Value
            // node.
            foreach (XmlNode xmlNode in docXmlTmp.SelectSingleNode("SetRequest/SetRequestNormal/Value").ChildNodes)
            {
                nodeRoot.AppendChild(docXml.ImportNode(xmlNode, true));
            }
            docXml.AppendChild(nodeRoot);

            string strXml = docXml.InnerXml;
            IntPtr outPdu = IntPtr.Zero;
            CosemAPI.XmlPduStatus XmlPduStatus = new CosemAPI.XmlPduStatus();
            CosemAPI.KFCosem_XmlToPdu(strXml, ref outPdu, ref XmlPduStatus);
            if (XmlPduStatus.ErrorKind != 0)
            {
                ClassDLMS.resMessage = "Raw to pdu fail." + XmlPduStatus.ErrorMessage;
                return "";
            }

            string CosemText = CosemAPI.IntPtrToString(ref outPdu);
            CosemText = CosemText.Remove(0, 1);
            string strRet = UsefulFunction.StringToOctetString(CosemText);

            GC.Collect();
            return strRet;
        }

        /// <summary>
        /// Encodes one GBT block from its XML form and sends it on hdlcLy without waiting for a
        /// reply, so these GBT helpers work only over HDLC. The codec buffer is released on both
        /// the success and the failure path.
        /// </summary>
        private Result GBTDataSend(GeneralBlockTransfer gbt)
        {
            string strxml = ParseXML.BuildGBTSendRequest(gbt);
            IntPtr TempBuffer = new IntPtr();
            CosemAPI.XmlPduStatus XmlPduStatus = new CosemAPI.XmlPduStatus();
            CosemAPI.KFCosem_XmlToPdu(strxml, ref TempBuffer, ref XmlPduStatus);
            if (XmlPduStatus.ErrorKind != 0)
            {
                ClassDLMS.resMessage = XmlPduStatus.ErrorMessage;
                return new Result(ErrorCode.FrameError, "KFCosem_XmlToPdu，格式错误");
            }

            if (hdlcLy.SendPDU(CosemAPI.KFCosem_XmlPduBufferData(TempBuffer), CosemAPI.KFCosem_XmlPduBufferSize(TempBuffer), 500) != 0)
            {
                CosemAPI.KFCosem_XmlPduBufferRelease(ref TempBuffer);
                return new Result(ErrorCode.CommunicationError, "SendPDU，发送错误");
            }
            CosemAPI.KFCosem_XmlPduBufferRelease(ref TempBuffer);
            return new Result(ErrorCode.Success, "发送成功");
        }

        /// <summary>
        /// Receives one PDU from hdlcLy, frees the layer buffer after decoding, and parses the XML
        /// into gbt. Any failure is reported as FrameError.
        /// </summary>
        private Result GBTDataRecv(ref GeneralBlockTransfer gbt)
        {
            IntPtr TempPDU = IntPtr.Zero;
            int TempLen = 0;
            CosemAPI.XmlPduStatus XmlPduStatus = new CosemAPI.XmlPduStatus();
            if (hdlcLy.RecvPDU(ref TempPDU, ref TempLen) != 0)
            {
                return new Result(ErrorCode.FrameError, "RecvPDU Fail");
            }
            IntPtr TempBuffer = new IntPtr();
            CosemAPI.KFCosem_PduToXml(TempPDU, TempLen, ref TempBuffer, ref XmlPduStatus);

            Marshal.FreeHGlobal(TempPDU);

            if (!ParseXML.ParseXMLToGbt(CosemAPI.IntPtrToString(ref TempBuffer), ref gbt))
                return new Result(ErrorCode.FrameError, "Parse Xml To GBT Failed");

            return new Result(ErrorCode.Success, "RecvPDU OK");
        }

        /// <summary>
        /// Tries w receives. Failed receives are dropped, so the list can be shorter than w.
        /// </summary>
        private List<GeneralBlockTransfer> GBTGetWindowData(int w)
        {
            int windowsize = w;
            List<GeneralBlockTransfer> GBT_OUT = new List<GeneralBlockTransfer>();
            for (int i = 0; i < windowsize; i++)
            {
                GeneralBlockTransfer gbt_tmp = new GeneralBlockTransfer();
                Result R = GBTDataRecv(ref gbt_tmp);
                if (R.ResultCode == ErrorCode.Success)
                {
                    GBT_OUT.Add(gbt_tmp);
                }
            }

            return GBT_OUT;
        }

        private List<List<GeneralBlockTransfer>> CreateGbtDataWindowList(string[] blocks)
        {
            int blockcnt = blocks.Length;
            ushort blocknumber = 0;
            List<List<GeneralBlockTransfer>> allBlocks = new List<List<GeneralBlockTransfer>>();

            do
            {
                if (blockcnt == 1)
                {
                    List<GeneralBlockTransfer> blockSend1 = new List<GeneralBlockTransfer>();
                    GeneralBlockTransfer gbt1 = new GeneralBlockTransfer()
                    {
                        BlockData = blocks[blocknumber++],
                        BlockNumber = blocknumber
                    };
                    blockSend1.Add(gbt1);
                    allBlocks.Add(blockSend1);
                }
                else if (blockcnt == 2)
                {
                    for (int i = 0; i < 2; i++)
                    {
                        List<GeneralBlockTransfer> blockSend1 = new List<GeneralBlockTransfer>();
                        GeneralBlockTransfer gbt1 = new GeneralBlockTransfer()
                        {
                            BlockData = blocks[blocknumber++],
                            BlockNumber = blocknumber
                        };
                        blockSend1.Add(gbt1);
                        allBlocks.Add(blockSend1);
                    }
                }
                else
                {
                    for (int i = 0; i < 3; i++)
                    {
                        List<GeneralBlockTransfer> blockSend1 = new List<GeneralBlockTransfer>();
                        GeneralBlockTransfer gbt1 = new GeneralBlockTransfer()
                        {
                            BlockData = blocks[blocknumber++],
                            BlockNumber = blocknumber
                        };
                        blockSend1.Add(gbt1);
                        allBlocks.Add(blockSend1);
                    }
                }
                blockcnt--;
            } while (blockcnt > 0);
            return null;
        }

        /// <summary>
        /// Sends a window of GBT blocks, each acknowledging block LNA. Bit 7 of each block's
        /// existing control is kept, bit 6 is set and the window size is 3. A control byte of 0x80
        /// becomes 0xC3. The first failed send stores a CommunicationError in GBT_Result and stops.
        /// </summary>
        private void GBT_Send_windows(List<GeneralBlockTransfer> GBT_IN, ref List<GeneralBlockTransfer> GBT_OUT, GBTType GT, ref Result GBT_Result, ushort LNA)
        {
            int winSize = 0;
            List<GeneralBlockTransfer> GBT_Has_Send = new List<GeneralBlockTransfer>();
            if (GT == GBTType.Normal)//发送压缩gbt
            {
                winSize = GBT_IN.Count;
                byte control = 0x00;
                byte requestType = 0x40;
                byte windowSize = 0x03;

                int block_Cur = 0;
                for (int i = 0; i < winSize - 1; i++)//发送第一个到倒数第二个的块
                {
                    requestType = 0x40;
                    control = (byte)(GBT_IN[block_Cur].BlockControl & 0x80);
                    GBT_IN[block_Cur].BlockControl = (byte)(control | requestType | windowSize);
                    GBT_IN[block_Cur].BlockNumberAck = LNA;
                    if (GBTDataSend(GBT_IN[block_Cur]).ResultCode != 0)
                    {
                        GBT_Result = new Result(ErrorCode.CommunicationError, "CommunicationError");
                        return;
                    }
                    GBT_Has_Send.Add(GBT_IN[block_Cur]);
                    block_Cur++;
                }
                requestType = 0x40;
                control = (byte)(GBT_IN[block_Cur].BlockControl & 0x80);
                GBT_IN[block_Cur].BlockControl = (byte)(control | requestType | windowSize);
                GBT_IN[block_Cur].BlockNumberAck = LNA;
                if (GBTDataSend(GBT_IN[block_Cur]).ResultCode != 0)
                {
                    GBT_Result = new Result(ErrorCode.CommunicationError, "CommunicationError");
                    return;
                }
                GBT_Has_Send.Add(GBT_IN[block_Cur]);
            }
        }

        private void GBT_Recv_Windows(List<GeneralBlockTransfer> GBT_Revc, List<GeneralBlockTransfer> GBT_Has_Sends, ref Result GBT_Result)
        {
            byte control_linkType = 0x00;
            byte control_requestType = 0x00;
            byte control_windowsize = 0x00;
            do
            {
                GeneralBlockTransfer gbt_t = new GeneralBlockTransfer();
                if (GBTDataRecv(ref gbt_t).ResultCode != 0)
                {
                    GBT_Result = new Result(ErrorCode.CommunicationError, "CommunicationError");
                    return;
                }
                // Splits the control byte into bit 7, bit 6 and the window size in the low six
                // bits, e.g. 0x43 gives 0x00, 0x40 and 3.
                control_linkType = (byte)(gbt_t.BlockControl & 0x80);
                control_requestType = (byte)(gbt_t.BlockControl & 0x40);
                control_windowsize = (byte)(gbt_t.BlockControl & 0x3F);
                GBT_Revc.Add(gbt_t);
            } while (!(control_linkType == 1 || control_requestType == 0));
        }

        private bool GBTBlockSendAndRevc(string[] blocks, StringBuilder sbRevc)
        {
            int blockcnt = blocks.Length;
            int windowsize = 3;
            ushort blocknumber = 1;
            ushort blocknumberack = 0;
            do
            {
                if (blockcnt < windowsize)
                {
                    int window = blockcnt;
                    GeneralBlockTransfer gbt_t = null;
                    byte control_linkType = 0x00;
                    byte control_requestType = 0x00;
                    byte control_windowsize = (byte)window;

                    for (int i = 0; i < window - 1; i++)
                    {
                        gbt_t = new GeneralBlockTransfer();
                        control_linkType = 0x00;
                        control_requestType = 0x40;
                        gbt_t.BlockControl = (byte)(control_linkType | control_requestType | control_windowsize);
                        gbt_t.BlockData = blocks[blocknumber];
                        gbt_t.BlockNumber = blocknumber++;
                        gbt_t.BlockNumberAck = blocknumberack;
                        if (GBTDataSend(gbt_t).ResultCode != 0)
                        {
                            return false;
                        }
                    }
                    gbt_t = new GeneralBlockTransfer();
                    control_linkType = 0x01;
                    control_requestType = 0x00;
                    gbt_t.BlockControl = (byte)(control_linkType | control_requestType | control_windowsize);

                    gbt_t.BlockNumber = blocknumber++;
                    gbt_t.BlockNumberAck = blocknumberack;
                    if (GBTDataSend(gbt_t).ResultCode != 0)
                    {
                        return false;
                    }
                }
                else
                {
                    GeneralBlockTransfer gbt_t = null;
                    byte control_linkType = 0x00;
                    byte control_requestType = 0x00;
                    byte control_windowsize = (byte)windowsize;

                    for (int i = 0; i < windowsize - 1; i++)
                    {
                        gbt_t = new GeneralBlockTransfer();
                        control_linkType = 0x00;
                        control_requestType = 0x40;
                        gbt_t.BlockControl = (byte)(control_linkType | control_requestType | control_windowsize);
                        gbt_t.BlockData = blocks[blocknumber];
                        gbt_t.BlockNumber = blocknumber++;
                        gbt_t.BlockNumberAck = blocknumberack;
                        if (GBTDataSend(gbt_t).ResultCode != 0)
                        {
                            return false;
                        }
                    }
                    gbt_t = new GeneralBlockTransfer();
                    control_linkType = 0x01;
                    control_requestType = 0x00;
                    gbt_t.BlockControl = (byte)(control_linkType | control_requestType | control_windowsize);

                    gbt_t.BlockNumber = blocknumber++;
                    gbt_t.BlockNumberAck = blocknumberack;
                    if (GBTDataSend(gbt_t).ResultCode != 0)
                    {
                        return false;
                    }
                }

                byte windowmove = 0;
                do
                {
                } while (windowmove == 0);
                blocknumberack++;
            } while (blockcnt > 0);
            return false;
        }
        internal bool GBTSendRecvXml_Ex(string OutXml, ref string InXml)
        {
            return false;
        }
        /// <summary>
        /// Sends an XML request through GBT and returns the decoded reply. The encoded PDU becomes
        /// an octet string, cut into 128-character pieces: 300 characters give 128, 128 and 44.
        /// GBTClassData then runs the window exchange on hdlcLy, and the BlockData of all received
        /// blocks is joined and decoded back into XML.
        /// </summary>
        internal bool GBTSendRecvXml(string OutXml, ref string InXml)
        {
            //处理消息
            IntPtr outPdu = IntPtr.Zero;
            CosemAPI.XmlPduStatus XmlPduStatus = new CosemAPI.XmlPduStatus();
            CosemAPI.KFCosem_XmlToPdu(OutXml, ref outPdu, ref XmlPduStatus);
            if (XmlPduStatus.ErrorKind != 0)
            {
                ClassDLMS.resMessage = XmlPduStatus.ErrorMessage;
                return false;
            }

            int PduLen = CosemAPI.KFCosem_XmlPduBufferSize(outPdu);
            ushort SendMaxLen = (ushort)maxInfoLengthToSend;
            if (apduNeedCiphered)
            {
                SendMaxLen = (ushort)(SendMaxLen - 21);
            }
            GeneralBlockTransfer gbt_tmp = new GeneralBlockTransfer();

            // The codec buffer is released as soon as its content has been copied into the string.
            string pdu_Gbt = UsefulFunction.StringToOctetString(CosemAPI.IntPtrToString(ref outPdu));     //将HEX转换为ASCII
            CosemAPI.KFCosem_XmlPduBufferRelease(ref outPdu);

            int pdubufferlen = pdu_Gbt.Length;
            List<string> windows_str = new List<string>();
            int offset = 0;
            do
            {
                string windows_block = "";
                if (pdubufferlen > 128)  //最大分区大小128
                {
                    windows_block = pdu_Gbt.Substring(offset, 128);
                    offset += 128;
                    pdubufferlen -= 128;
                }
                else
                {
                    windows_block = pdu_Gbt.Substring(offset, pdubufferlen);
                    pdubufferlen = 0;
                    offset += pdubufferlen;
                }
                windows_str.Add(windows_block);
            } while (pdubufferlen > 0);
            // A failed exchange or an empty block list returns false and leaves InXml unchanged.
            GBTClassData gdc = new GBTClassData(hdlcLy, windows_str.ToArray());
            if (!gdc.SendAnaRevcWindow()) //transform GBT 数据段
            {
                return false;
            }
            List<GeneralBlockTransfer> gbt = gdc.GBT;
            if (gbt.Count == 0)
            {
                return false;
            }
            string gbtData = "";
            foreach (GeneralBlockTransfer gbtd in gbt)
            {
                gbtData += gbtd.BlockData;
            }

            IntPtr TempBuffer = IntPtr.Zero;
            try
            {
                byte[] bytes = UsefulFunction.OctetStringToByteArray(gbtData);
                int outLen = bytes.Length;
                TempBuffer = Marshal.AllocHGlobal(outLen);
                Marshal.Copy(bytes, 0, TempBuffer, outLen);
                IntPtr xmlIntPtr = new IntPtr();
                CosemAPI.KFCosem_PduToXml(TempBuffer, outLen, ref xmlIntPtr, ref XmlPduStatus);
                InXml = CosemAPI.IntPtrToString(ref xmlIntPtr);
            }
            catch
            {
                return false;
            }
            finally
            {
                if (TempBuffer != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(TempBuffer);
                }
            }
            return true;
        }

        /// <summary>
        /// Sends a hex PDU, with spaces allowed, and returns the reply twice: as hex in recv and as
        /// decoded XML in InXml. A non-zero code sets resMessage, with the mapping depending on the
        /// transport, and returns false. Codes from types 5 to 7 fall through to the decode step.
        /// </summary>
        internal bool SendRecvXmlNormal_byPdu(string pduSend, ref string recv, ref string InXml)
        {
            try
            {
                IntPtr outPdu;
                byte[] outData = UsefulFunction.OctetStringToByteArray(pduSend.Replace(" ", ""));
                outPdu = Marshal.AllocHGlobal(outData.Length);
                Marshal.Copy(outData, 0, outPdu, outData.Length);

                IntPtr inPdu = new IntPtr(0);
                int inLength = 0;
                int retCode = SendRecvPDU(outPdu, outData.Length, ref inPdu, ref inLength, true);
                byte[] inData = new byte[inLength];
                Marshal.Copy(inPdu, inData, 0, inLength);
                recv = UsefulFunction.ByteArrayToOctetString(inData);
                if (retCode != 0)
                {
                    CosemAPI.KFCosem_XmlPduBufferRelease(ref outPdu);
                    if (communicationType == 0)
                    {
                        if (retCode == (-11))
                            ClassDLMS.resMessage = "Send Recv Heart Block Now.";
                        else if (retCode == -4)
                            ClassDLMS.resMessage = "ERR_DECIPHER";
                        else if (retCode == -3)
                            ClassDLMS.resMessage = "ERR_CIPHER";
                        else if (retCode == -2)
                            ClassDLMS.resMessage = "ERR_DATALINK";
                        else if (retCode == -1)
                            ClassDLMS.resMessage = "ERR_INVLAID";
                        else if (retCode == 65535)
                            ClassDLMS.resMessage = "ERR_FRONT_UNKNOWN";
                        else
                            ClassDLMS.resMessage = "HDLC Error:" + retCode;
                        return false;
                    }
                    else if (communicationType == 1 || communicationType == 3)
                    {
                        // The numeric code is mapped onto CommunicationResultCode by name. Every
                        // case ends in false; only the message differs.
                        CommunicationResultCode commu = (CommunicationResultCode)Enum.Parse(typeof(CommunicationResultCode), retCode.ToString(), true);
                        switch (commu)
                        {
                            case CommunicationResultCode.ERR_INVLAID:
                            case CommunicationResultCode.ERR_01:
                            case CommunicationResultCode.ERR_02:
                            case CommunicationResultCode.ERR_03:
                            case CommunicationResultCode.ERR_04:
                            case CommunicationResultCode.ERR_05:
                            case CommunicationResultCode.ERR_06:
                            case CommunicationResultCode.ERR_08:
                            case CommunicationResultCode.ERR_09:
                                ClassDLMS.resMessage = "Invalid Data";
                                break;
                            case CommunicationResultCode.ERR_10:
                                ClassDLMS.resMessage = "Receive Timeout";
                                break;
                            case CommunicationResultCode.ERR_11:
                                ClassDLMS.resMessage = "Recv Frame Not Match Send";
                                break;
                            case CommunicationResultCode.ERR_12:
                                ClassDLMS.resMessage = "Incompleteness Query Frame";
                                break;
                            case CommunicationResultCode.ERR_13:
                                ClassDLMS.resMessage = "GPRS Layer Exception";
                                break;
                            case CommunicationResultCode.ERR_DATALINK:
                                ClassDLMS.resMessage = "Logic Error";
                                break;
                            case CommunicationResultCode.ERR_FRONT_01:
                            case CommunicationResultCode.ERR_FRONT_02:
                            case CommunicationResultCode.ERR_FRONT_03:
                            case CommunicationResultCode.ERR_FRONT_04:
                            case CommunicationResultCode.ERR_FRONT_05:
                            case CommunicationResultCode.ERR_FRONT_11:
                            case CommunicationResultCode.ERR_FRONT_12:
                            case CommunicationResultCode.ERR_FRONT_13:
                                ClassDLMS.resMessage = "FEP Notify Error";
                                break;
                            case CommunicationResultCode.ERR_FRONT_A0:
                                ClassDLMS.resMessage = "Device Not Online Now";
                                return false;
                            case CommunicationResultCode.ERR_FRONT_A1:
                                ClassDLMS.resMessage = "Device Busy Now";
                                return false;
                            default:
                                ClassDLMS.resMessage = "Unknown Error";
                                break;
                        }
                        return false;
                    }
                    else if (communicationType == 2 || communicationType == 4)
                    {
                        ClassDLMS.resMessage = "GPRS Error";
                        return false;
                    }
                }

                CosemAPI.XmlPduStatus XmlPduStatus = new CosemAPI.XmlPduStatus();
                IntPtr TempBuffer = new IntPtr();
                CosemAPI.KFCosem_PduToXml(inPdu, inLength, ref TempBuffer, ref XmlPduStatus);
                Marshal.FreeHGlobal(inPdu);
                if (XmlPduStatus.ErrorKind != 0)
                {
                    ClassDLMS.resMessage = XmlPduStatus.ErrorMessage;
                    return false;
                }
                InXml = CosemAPI.IntPtrToString(ref TempBuffer);
            }
            catch (Exception e)
            {
                ClassDLMS.resMessage = e.Message.ToString();
                return false;
            }
            return true;

        }

        /// <summary>
        /// Core XML request path. It encodes the request, optionally intercepts it, and subtracts
        /// cipher overhead from the negotiated size. An oversized PDU without GBT switches to
        /// block-wise Set; otherwise the PDU goes through SendRecvPDU. A confirmed reply is
        /// decoded, and its invoke byte must mark a confirmed service. Most failures return false
        /// with InXml holding the message. A frame counter error always reaches the caller as an
        /// exception.
        /// </summary>
        internal bool SendRecvXmlNormal(string OutXml, ref string InXml)
        {
            try
            {
                IntPtr outPdu = IntPtr.Zero;
                CosemAPI.XmlPduStatus XmlPduStatus = new CosemAPI.XmlPduStatus();
                CosemAPI.KFCosem_XmlToPdu(OutXml, ref outPdu, ref XmlPduStatus);
                if (XmlPduStatus.ErrorKind != 0)
                {
                    ClassDLMS.resMessage = XmlPduStatus.ErrorMessage;
                    return false;
                }

                // Only Action requests get a canned ActionResponse. Every other request, Get
                // included, gets the canned SetResponse while interception is on.
                if (OutXml.Contains("ActionRequest"))
                {
                    if (DeadJustReturnSetPdu(CosemAPI.KFCosem_XmlPduBufferData(outPdu), CosemAPI.KFCosem_XmlPduBufferSize(outPdu), ref InXml, true))
                    {
                        return true;
                    }
                }
                else if (DeadJustReturnSetPdu(CosemAPI.KFCosem_XmlPduBufferData(outPdu), CosemAPI.KFCosem_XmlPduBufferSize(outPdu), ref InXml))
                {
                    return true;
                }

                int PduLen = CosemAPI.KFCosem_XmlPduBufferSize(outPdu);
                IntPtr TempBuffer = outPdu;

                ushort SendMaxLen = (ushort)maxInfoLengthToSend;
                // Overhead is 21 bytes for service-specific ciphering, 30 for global or dedicated
                // general ciphering and 52 for general ciphering. Signing adds 98 and an active
                // GBT session adds 9. With 1024 negotiated, general-glo with signing and GBT
                // leaves 1024-137 = 887.
                int GeneralExtraLen = 21;
                GeneralProtection generalProtectionType = this.GeneralProtectionType;
                switch (generalProtectionType)
                {
                    case GeneralProtection.General_Glo_Ciphering:
                    case GeneralProtection.General_Ded_Ciphering:
                        GeneralExtraLen = 30;
                        break;
                    case GeneralProtection.General_Ciphering:
                        GeneralExtraLen = 52;
                        break;
                }
                if (isGeneralSigning)
                {
                    GeneralExtraLen += 98;      //签名长度
                }
                if (bFinishedConnectOK && usingGbtTrans)
                {
                    GeneralExtraLen += 9;
                }
                if (apduNeedCiphered)
                {
                    SendMaxLen = (ushort)(SendMaxLen - GeneralExtraLen);
                }

                // With GBT on, an oversized PDU is passed to SendRecvPDU unchanged.
                if (PduLen > SendMaxLen && SendMaxLen > 0 && !usingGbtTrans)
                {
                    try
                    {
                        CosemAPI.KFCosem_XmlPduBufferRelease(ref outPdu);

                        //大块设置的统一修改
                        string rawData = "";
                        // When the request cannot be turned into a data-block request, "NeedBlock"
                        // in InXml tells the caller that block transfer is required.
                        if (ParseXML.ChangeNormalRequestToDataBlockRequest(OutXml, ref rawData))
                        {
                            byte iInvoke;
                            if (this.communicationParam.AARQParam.ConfirmService)
                            {
                                iInvoke = 0xc1;
                            }
                            else
                            {
                                iInvoke = 0x81;
                            }
                            if (OutXml.Contains("SetRequestNormalWithList"))
                            {
                                if (SendSetDataBlockWithList(iInvoke, OutXml, rawData, SendMaxLen, ref InXml))
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                            else
                            {
                                if (SendSetDataBlock(iInvoke, OutXml, rawData, SendMaxLen, ref InXml))
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                        else
                        {
                            InXml = "NeedBlock";
                            return false;
                        }
                    }
                    catch (Exception e)
                    {
                        UsefulFunction.SaveLog(TempBuffer, PduLen, true, "Not Send :" + e.Message + "\n");
                        InXml = e.Message;
                        return false;
                    }

                }
                // TempBuffer aliases outPdu, so the send reads the same codec buffer.
                IntPtr ppReadPtr = new IntPtr(0);
                int AckNumberRecv = 0;
                int retCode = SendRecvPDU(CosemAPI.KFCosem_XmlPduBufferData(TempBuffer), CosemAPI.KFCosem_XmlPduBufferSize(TempBuffer), ref ppReadPtr, ref AckNumberRecv, true);

                if (retCode != 0)
                {
                    CosemAPI.KFCosem_XmlPduBufferRelease(ref TempBuffer);
                    if (communicationType == 0 || communicationType == 7)
                    {
                        if (retCode == (-11))
                            ClassDLMS.resMessage = "Send Recv Heart Block Now.";
                        else if (retCode == -4)
                            ClassDLMS.resMessage = "ERR_DECIPHER";
                        else if (retCode == -3)
                            ClassDLMS.resMessage = "ERR_CIPHER";
                        else if (retCode == -2)
                            ClassDLMS.resMessage = "ERR_DATALINK";
                        else if (retCode == -1)
                            ClassDLMS.resMessage = "ERR_INVLAID";
                        else if (retCode == 65535)
                            ClassDLMS.resMessage = "ERR_FRONT_UNKNOWN";
                        else if (retCode == -5)
                        {
                            // -5 is turned into an exception. The outer catch rethrows it under
                            // the same message instead of returning false.
                            throw new Exception("ERR_FRAMECOUNTER");
                        }
                        else
                            ClassDLMS.resMessage = "HDLC Error:" + retCode;
                        return false;
                    }
                    else if (communicationType == 1 || communicationType == 3) //gprs
                    {
                        CommunicationResultCode commu = (CommunicationResultCode)Enum.Parse(typeof(CommunicationResultCode), retCode.ToString(), true);
                        switch (commu)
                        {
                            case CommunicationResultCode.ERR_INVLAID:
                            case CommunicationResultCode.ERR_01:
                            case CommunicationResultCode.ERR_02:
                            case CommunicationResultCode.ERR_03:
                            case CommunicationResultCode.ERR_04:
                            case CommunicationResultCode.ERR_05:
                            case CommunicationResultCode.ERR_06:
                            case CommunicationResultCode.ERR_08:
                            case CommunicationResultCode.ERR_09:
                                ClassDLMS.resMessage = "Invalid Data";
                                break;
                            case CommunicationResultCode.ERR_10:
                                ClassDLMS.resMessage = "Receive Timeout";
                                break;
                            case CommunicationResultCode.ERR_11:
                                ClassDLMS.resMessage = "Recv Frame Not Match Send";
                                break;
                            case CommunicationResultCode.ERR_12:
                                ClassDLMS.resMessage = "Incompleteness Query Frame";
                                break;
                            case CommunicationResultCode.ERR_13:
                                ClassDLMS.resMessage = "GPRS Layer Exception";
                                break;
                            case CommunicationResultCode.ERR_DATALINK:
                                ClassDLMS.resMessage = "Logic Error";
                                break;
                            case CommunicationResultCode.ERR_FRONT_01:
                            case CommunicationResultCode.ERR_FRONT_02:
                            case CommunicationResultCode.ERR_FRONT_03:
                            case CommunicationResultCode.ERR_FRONT_04:
                            case CommunicationResultCode.ERR_FRONT_05:
                            case CommunicationResultCode.ERR_FRONT_11:
                            case CommunicationResultCode.ERR_FRONT_12:
                            case CommunicationResultCode.ERR_FRONT_13:
                                ClassDLMS.resMessage = "FEP Notify Error";
                                break;
                            case CommunicationResultCode.ERR_FRONT_A0:
                                ClassDLMS.resMessage = "Device Not Online Now";
                                return false;
                            case CommunicationResultCode.ERR_FRONT_A1:
                                ClassDLMS.resMessage = "Device Busy Now";
                                return false;
                            default:
                                ClassDLMS.resMessage = "Unknown Error";
                                break;
                        }
                        return false;
                    }
                    else if (communicationType == 2 || communicationType == 4)
                    {
                        ClassDLMS.resMessage = "GPRS Error";
                        return false;
                    }
                    else if (communicationType == 6)
                    {
                        ClassDLMS.resMessage = "Receive Failure";
                        return false;
                    }
                }

                // Unconfirmed services have no reply, so success is reported without decoding
                // anything.
                if (!this.communicationParam.AARQParam.ConfirmService)
                {
                    return true;
                }

                try
                {
                    CosemAPI.KFCosem_XmlPduBufferRelease(ref outPdu);
                    //解析
                    IntPtr tempX = new IntPtr();
                    CosemAPI.KFCosem_PduToXml(ppReadPtr, AckNumberRecv, ref tempX, ref XmlPduStatus);
                    Marshal.FreeHGlobal(ppReadPtr);
                    if (XmlPduStatus.ErrorKind != 0)
                    {
                        ClassDLMS.resMessage = XmlPduStatus.ErrorMessage;
                        if (hdlcLy.NotCheckRespond)
                        {
                            return true;
                        }
                        else
                        {
                            return false;
                        }
                    }

                    InXml = CosemAPI.IntPtrToString(ref tempX);
                    if (!string.IsNullOrEmpty(InXml))
                    {
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(InXml);
                        // Takes the first element of the service element, e.g. InvokeIdAndPriority
                        // inside GetResponse/GetResponseNormal.
                        XmlNode nodeServiceClass = doc.ChildNodes[0].FirstChild.FirstChild;
                        if (nodeServiceClass != null)
                        {
                            if (nodeServiceClass.Name == "InvokeIdAndPriority")
                            {
                                // Reads the second binary digit of the unpadded byte. "C1" gives
                                // "11000001" and passes; "81" gives "10000001", so its second
                                // digit is 0 and the reply is rejected.
                                if (Convert.ToString(Convert.ToByte(nodeServiceClass.Attributes[0].Value.ToString(), 16), 2).Substring(1, 1) == "0")
                                {
                                    throw new Exception("InvokeIdAndPriority error:service-class unconfirmed");
                                }
                                else
                                {
                                    InXml = ResetTheResponseInfoByLenthInformation(InXml);
                                }
                            }
                        }
                    }
                }
                catch (Exception e)
                {
                    if (hdlcLy.NotCheckRespond)
                    {
                        return true;
                    }
                    else
                    {
                        throw e;
                    }
                }
            }
            catch (Exception e)
            {
                InXml = e.Message.ToString();
                // Only the frame counter error escapes as an exception; every other error becomes
                // false with InXml holding the message.
                if (InXml == "ERR_FRAMECOUNTER")
                {
                    throw new Exception("ERR_FRAMECOUNTER");
                }
                return false;
            }


            return true;
        }

        /// <summary>
        /// Every XML exchange, the association request included, passes here. resMessage is cleared
        /// first, so any error text afterwards belongs to this exchange.
        /// </summary>
        internal bool SendRecvXml(string OutXml, ref string InXml)
        {
            bool result;
            ClassDLMS.resMessage = "";
            UsefulFunction.SaveLog(("Send Xml: \n" + UsefulFunction.ShowFormatXml(OutXml) + "\n"));

            result = SendRecvXmlNormal(OutXml, ref InXml);

            UsefulFunction.SaveLog("Recv Xml: \n" + UsefulFunction.ShowFormatXml(InXml) + "\n");

            return result;
        }

        /// <summary>
        /// Returns the XML unchanged, or its encoding as space-separated hex: C0 01 81 becomes "C0
        /// 01 81 ". An empty encoding or a codec error returns false. Exceptions are returned as
        /// the message text.
        /// </summary>
        public bool GetXmlorPduByXml(bool bXml, string xml, ref string strXmlorPdu)
        {
            try
            {
                if (bXml)
                {
                    strXmlorPdu = xml;
                    return true;
                }
                else
                {
                    CosemAPI.XmlPduStatus XmlPduStatus = new CosemAPI.XmlPduStatus();
                    IntPtr outPdu = IntPtr.Zero;

                    CosemAPI.KFCosem_XmlToPdu(xml, ref outPdu, ref XmlPduStatus);
                    if (XmlPduStatus.ErrorKind != 0)
                    {
                        ClassDLMS.resMessage = XmlPduStatus.ErrorMessage;
                        return false;
                    }
                    IntPtr TempBuffer = CosemAPI.KFCosem_XmlPduBufferData(outPdu);
                    int PduLen = CosemAPI.KFCosem_XmlPduBufferSize(outPdu);
                    StringBuilder stringBuilder = new StringBuilder();
                    if (PduLen > 0)
                    {
                        byte[] srcbuf = new byte[PduLen];
                        Marshal.Copy(TempBuffer, srcbuf, 0, PduLen);
                        foreach (byte d in srcbuf)
                        {
                            stringBuilder.Append(d.ToString("X2") + " ");
                        }
                        strXmlorPdu = stringBuilder.ToString();
                        return true;
                    }
                    return false;
                }
            }
            catch (Exception ex)
            {
                ClassDLMS.resMessage = ex.Message;
                strXmlorPdu = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// The transport decides who frees a receive buffer. HDLC frees its own internal buffer;
        /// types 2 and 4 handed over a global-heap block that is freed here; other types are not
        /// freed here.
        /// </summary>
        private void ReleasePduBuf(IntPtr TempBuffer)
        {
            if (communicationType == 0)
            {
                hdlcLy.ReleaseBufData();
            }
            else if (communicationType == 2 || communicationType == 4)
            {
                Marshal.FreeHGlobal(TempBuffer);
            }
        }

        /// <summary>
        /// While interception is on, this stores the encoded PDU as hex in justReturnSetPduValue,
        /// returns a canned Success response with invoke byte C1, and reports true so nothing is
        /// sent.
        /// </summary>
        private bool DeadJustReturnSetPdu(IntPtr pdu, int len, ref string InXml, bool isAction = false)
        {
            if (isJustReturnSetPdu)
            {
                if (len > 0)
                {
                    byte[] srcbuf = new byte[len];
                    Marshal.Copy(pdu, srcbuf, 0, len);
                    justReturnSetPduValue = UsefulFunction.ByteArrayToOctetString(srcbuf);
                }

                if (isAction)
                {
                    InXml = "<ActionResponse><ActionResponseNormal><InvokeIdAndPriority Value=\"C1\" /><Result Value=\"Success\" /></ActionResponseNormal></ActionResponse>";
                }
                else
                {
                    InXml = "<SetResponse><SetResponseNormal><InvokeIdAndPriority Value=\"C1\" /><Result Value=\"Success\" /></SetResponseNormal></SetResponse>";
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Headerless exchange on the direct GPRS layer. The reply is copied into a new global-heap
        /// block that the caller must free, the layer buffer is released, and exceptions become -2.
        /// </summary>
        private int SendRecvPduDirectlyGprs(IntPtr outPdu, int outLength, ref IntPtr inPdu, ref int inLength)    //无头尾
        {
            IntPtr bufTemp = IntPtr.Zero;
            int retTemp = 0;

            try
            {
                retTemp = directlyGprsLy.SendRecvDataDirectly(outPdu, outLength, ref bufTemp, ref inLength);
            }
            catch (Exception)
            {
                return -2;
            }
            if (retTemp == 0)
            {
                byte[] bytesTemp = new Byte[inLength];
                Marshal.Copy(bufTemp, bytesTemp, 0, inLength);
                inPdu = Marshal.AllocHGlobal(inLength);
                Marshal.Copy(bytesTemp, 0, inPdu, inLength);
                ReleasePduBuf(bufTemp);
            }
            return retTemp;
        }
        /// <summary>
        /// Same dispatch as SendRecvPDU's plaintext branch, but without ciphering, mother/child
        /// prefixing or the NotCheckRespond override. Type 0 always sends without GBT, and types
        /// outside 0 to 6 return -2.
        /// </summary>
        private int SendRecvPDU_NonSecurity(IntPtr outPdu, int outLength, ref IntPtr inPdu, ref int inLength, bool encryptRequired)   //无头尾
        {
            IntPtr bufTemp = IntPtr.Zero;
            int retTemp = 0;

            if (communicationType == 0)
            {
                retTemp = hdlcLy.SendRecvPDU(outPdu, outLength, ref bufTemp, ref inLength, false, 0);
            }
            else if (communicationType == 1)
            {
                retTemp = gprsLyFepNew.SendRecvData(outPdu, outLength, ref bufTemp, ref inLength);
            }
            else if (communicationType == 3)
            {
                retTemp = gprsLy.SendRecvData(outPdu, outLength, ref bufTemp, ref inLength);
            }
            else if (communicationType == 2)
            {
                try
                {
                    retTemp = directlyGprsLy.SendRecvData(outPdu, outLength, ref bufTemp, ref inLength, false, 0);
                }
                catch (Exception)
                {
                    return -2;
                }
            }
            else if (communicationType == 4)
            {
                retTemp = feignGprsLy.SendRecvData(outPdu, outLength, ref bufTemp, ref inLength, false, 0);
            }
            else if (communicationType == 5)
            {
                retTemp = gprsHDLC.SendRecvData(outPdu, outLength, ref bufTemp, ref inLength);
            }
            else if (communicationType == 6)
            {
                retTemp = driverBy.SendRecvData(outPdu, outLength, ref bufTemp, ref inLength);
            }
            else
            {
                return -2;
            }

            if (retTemp == 0)
            {
                byte[] bytesTemp = new Byte[inLength];
                Marshal.Copy(bufTemp, bytesTemp, 0, inLength);
                int offSet = 0;

                inPdu = Marshal.AllocHGlobal(inLength);
                Marshal.Copy(bytesTemp, offSet, inPdu, inLength);
                ReleasePduBuf(bufTemp);
            }
            return retTemp;
        }


        /// <summary>
        /// Sends one APDU on the selected transport. When the session ciphers, it ciphers the
        /// request and deciphers the reply. It returns 0 with inPdu pointing at a new global-heap
        /// reply the caller frees. Other returns: the layer's own code, -1 for no security context,
        /// -2 for an unknown transport or thrown send, -3 for a cipher failure, -4 for an empty
        /// deciphered reply, -5 for a frame counter exception and 45 for any other exception.
        /// </summary>
        private int SendRecvPDU(IntPtr outPdu, int outLength, ref IntPtr inPdu, ref int inLength, bool encryptRequired)
        {
            IntPtr bufTemp = IntPtr.Zero;
            int retTemp = 0;

            // For one specific ProjectVersion value, the first byte of every outgoing PDU is
            // written to config.ini before sending.
            if (projectVersion == "Cervantes")
            {
                byte[] buffer_tmp = new Byte[outLength];
                Marshal.Copy(outPdu, buffer_tmp, 0, outLength);
                Inifile inf = new Inifile(AppDomain.CurrentDomain.BaseDirectory + "config.ini");
                inf.WriteInteger("EthernetParam", "MsgCode", buffer_tmp[0]);
            }

            //母子表发送Pdu前格式：E6 00 LL <AddressList> <Apdu>（ AddressList包含母或子电表地址,需自添加）
            //母子表接收Pdu前格式：E7 00 LL <AddressList> <Apdu> （ AddressList包含母或子电表地址,需截取）
            IntPtr outPduCS4BUp = outPdu;
            int outLengthCS4BUp = outLength;
            // Adds the mother/child prefix E6 00 LL <meter number bytes> on types 1 to 3 once
            // connected. Meter "12345" is padded to "012345" and becomes 01 23 45, so a 10-byte
            // APDU grows to 16 bytes: E6 00 03 01 23 45 and then the APDU.
            if (this.motherChildMeterType != 0 && deviceConnected)
            {
                if (communicationType == 1 || communicationType == 2 || communicationType == 3)
                {
                    //动态组合发送缓冲区Pdu
                    UsefulFunction.SaveLog(outPdu, outLength, true, "before add Pre-fixed fields ");

                    byte[] outBufLs = new byte[outLengthCS4BUp];
                    Marshal.Copy(outPduCS4BUp, outBufLs, 0, outLengthCS4BUp);

                    byte[] ToGprsBytes = null;
                    string strMeterNo = string.Empty;
                    if (this.motherChildMeterType == 1)
                    {
                        strMeterNo = meterNo_Mother;
                    }
                    else
                    {
                        strMeterNo = meterNo_Child;
                    }
                    if ((strMeterNo.Length % 2) > 0)
                    {
                        strMeterNo = "0" + strMeterNo;
                    }
                    outLengthCS4BUp = outLengthCS4BUp + 3 + (strMeterNo.Length / 2);
                    ToGprsBytes = new byte[outLengthCS4BUp];
                    ToGprsBytes[0] = 0xe6;
                    ToGprsBytes[1] = 0x00;
                    ToGprsBytes[2] = (byte)(strMeterNo.Length / 2);

                    for (int i = 0; i < strMeterNo.Length; i = i + 2)
                    {
                        ToGprsBytes[3 + i / 2] = Convert.ToByte(strMeterNo.Substring(i, 2), 16);
                    }
                    Array.Copy(outBufLs, 0, ToGprsBytes, 3 + strMeterNo.Length / 2, outLength);

                    if (motherChildSendBuf != IntPtr.Zero)
                    {
                        Marshal.FreeHGlobal(motherChildSendBuf);
                    }
                    motherChildSendBuf = Marshal.AllocHGlobal(outLengthCS4BUp);
                    outPduCS4BUp = motherChildSendBuf;
                    Marshal.Copy(ToGprsBytes, 0, outPduCS4BUp, outLengthCS4BUp);
                }
            }

            // The plaintext branch is taken when any of these holds: ciphering not running,
            // context not "LNC", or the caller asked for no encryption.
            if (!securityRunning || (communicationParam.AARQParam.ApplicationContextName != "LNC") || (!encryptRequired))
            {
                if (communicationType == 0)   //hdlc 的发送
                {
                    // Unconfirmed HDLC sends return the SendPDU code at once; no reply is read and
                    // inPdu is left unchanged.
                    if (communicationParam.AARQParam.ConfirmService)
                    {
                        if (this.usingGbtTrans)
                        {
                            if (bFinishedConnectOK)
                            {
                                // gbtPduSize is set lazily on the first GBT exchange after the
                                // connection is finished, and reused until DeviceDisconnect clears
                                // it.
                                if (this.gbtPduSize == 0)     //不用重复设置
                                    this.gbtPduSize = this.maxInfoLengthToSend;
                                retTemp = hdlcLy.SendRecvPDU(outPduCS4BUp, outLengthCS4BUp, ref bufTemp, ref inLength, this.usingGbtTrans, this.gbtPduSize);
                            }
                            else
                            {
                                retTemp = hdlcLy.SendRecvPDU(outPduCS4BUp, outLengthCS4BUp, ref bufTemp, ref inLength, this.usingGbtTrans, 0);
                            }
                        }
                        else
                        {
                            byte[] vSByteAkaPduSend = UsefulFunction.IntPtrToByteArray(outPduCS4BUp, outLengthCS4BUp);
                            byte[] vStreamByte = null;
                            if (_dlmsPhysicalChannel.SendRecvPDU(vSByteAkaPduSend, out vStreamByte))
                            {
                                bufTemp = UsefulFunction.ByteArrayToIntPtr(vStreamByte);
                                inLength = vStreamByte.Length;
                                retTemp = 0;
                            }
                            else
                            {
                                retTemp = -1;
                            }

                        }
                    }
                    else
                    {
                        return hdlcLy.SendPDU(outPduCS4BUp, outLengthCS4BUp, hdlcFrameInterval);  //Release
                    }
                }
                else if (communicationType == 1)   // Fep
                {
                    retTemp = this.gprsLyFepNew.SendRecvData(outPduCS4BUp, outLengthCS4BUp, ref bufTemp, ref inLength);
                }
                else if (communicationType == 3)   // Gprs
                {
                    retTemp = gprsLy.SendRecvData(outPduCS4BUp, outLengthCS4BUp, ref bufTemp, ref inLength);
                }
                else if (communicationType == 2)
                {
                    try
                    {
                        if (communicationParam.AARQParam.ConfirmService)
                        {
                            if (this.bFinishedConnectOK)
                            {
                                if (this.gbtPduSize == 0)     //不用重复设置
                                    this.gbtPduSize = this.maxInfoLengthToSend;
                                retTemp = directlyGprsLy.SendRecvData(outPduCS4BUp, outLengthCS4BUp, ref bufTemp, ref inLength, this.usingGbtTrans, this.gbtPduSize);
                            }
                            else
                            {
                                retTemp = directlyGprsLy.SendRecvData(outPduCS4BUp, outLengthCS4BUp, ref bufTemp, ref inLength, this.usingGbtTrans, 0);
                            }
                        }
                        else
                        {
                            return this.directlyGprsLy.SendPDU(outPduCS4BUp, outLengthCS4BUp);  //Release
                        }
                    }
                    catch (Exception)
                    {
                        return -2;
                    }
                }
                else if (communicationType == 4)   // FeignGprs
                {
                    retTemp = this.feignGprsLy.SendRecvData(outPduCS4BUp, outLengthCS4BUp, ref bufTemp, ref inLength, false, 0);
                }
                else if (communicationType == 5) // GPRSforHDLC
                {
                    retTemp = this.gprsHDLC.SendRecvData(outPduCS4BUp, outLengthCS4BUp, ref bufTemp, ref inLength);
                }
                else if (communicationType == 6)
                {
                    retTemp = driverBy.SendRecvData(outPduCS4BUp, outLengthCS4BUp, ref bufTemp, ref inLength);
                }
                else if (communicationType == 7)  //hdlc dongle
                {
                    retTemp = hdlcDongle.SendRecvData(outPduCS4BUp, outLengthCS4BUp, ref bufTemp, ref inLength);
                }
                else
                {
                    return -2;
                }

                if (retTemp == 0)
                {
                    byte[] bytesTemp = new Byte[inLength];
                    Marshal.Copy(bufTemp, bytesTemp, 0, inLength);
                    int offSet = 0;              //为了区分母表，子表发送        
                    if (this.motherChildMeterType != 0)
                    {
                        if (communicationType == 1 || communicationType == 2 || communicationType == 3)
                        {
                            // Strips a reply prefix E7 00 LL when its declared length fits. LL = 3
                            // in a 20-byte reply skips 6 bytes and leaves a 14-byte APDU.
                            if (inLength >= 3 && bytesTemp[0] == 0xE7 && 3 + bytesTemp[2] <= inLength)
                            {
                                offSet = offSet + 3 + bytesTemp[2];
                                inLength = inLength - offSet;
                            }
                        }
                    }

                    inPdu = Marshal.AllocHGlobal(inLength);
                    Marshal.Copy(bytesTemp, offSet, inPdu, inLength);
                    if (this.motherChildMeterType != 0)
                    {
                        if (communicationType == 1 || communicationType == 2 || communicationType == 3)
                        {
                            UsefulFunction.SaveLog(inPdu, inLength, false, "After remove Pre-fixed fields ");
                        }
                    }
                    ReleasePduBuf(bufTemp);
                }
                // With NotCheckRespond set on hdlcLy, failures still report 0 on every transport.
                if (this.hdlcLy.NotCheckRespond)
                {
                    return 0;
                }
                else
                {
                    return retTemp;
                }
            }
            else
            {
                //解/加密
                this.OnCommunicationSendRecvEvent_Decrypt(outPduCS4BUp, outLengthCS4BUp, true);

                // In this branch, the mother/child prefix added above is ciphered as part of the
                // APDU.
                if (this.securityObject == null)
                {
                    return -1;
                }

                //加密
                IntPtr encryPdu = IntPtr.Zero;
                // Filled by ciphering and handed back to deciphering, so the reply is checked with
                // the same tag handling.
                byte careTag = 0; //包含Tag标记
                int encryLen = 0;

                // The key argument is DedicatedKey, which after DlmsConnect holds the global
                // encryption key. Once a dedicated branch has restored the generated key, it holds
                // that key instead.
                encryLen = this.securityObject.CipheringApdu(communicationParam.AARQParam.DedicatedKey,
                    communicationParam.SecInfo.UsingAuthenticationKey,
                    communicationParam.AARQParam.CallingApTitle,
                    communicationParam.AARQParam.RespondingApTitle,
                    this.KeyPair_Signing.PrivateKeyClient,
                    outPduCS4BUp,
                    outLengthCS4BUp,
                    sc_SecurityControl,
                    ref encryPdu,
                    usingDedicatedCipher,
                    this.GeneralProtectionType,
                    ref careTag,
                    0,
                    this.isGeneralSigning,
                    false);
                if (encryLen == 0)
                {

                    return -3;//"ERR_CIPHER";
                }
                // Unconfirmed sends get no reply, so the counter is advanced here. For confirmed
                // services this method does not advance it.
                if (!communicationParam.AARQParam.ConfirmService)
                {
                    //如果是无确认
                    this.securityObject.FrameCounter++;
                }

                int recvLen = 0;
                try
                {
                    //发送
                    if (communicationType == 0)   //hdlc 的发送
                    {
                        // Same per-transport dispatch as the plaintext branch, but on the ciphered
                        // buffer.
                        if (communicationParam.AARQParam.ConfirmService)
                        {
                            if (this.usingGbtTrans)
                            {
                                if (bFinishedConnectOK)
                                {
                                    if (this.gbtPduSize == 0)     //不用重复设置
                                        this.gbtPduSize = this.maxInfoLengthToSend;
                                    retTemp = hdlcLy.SendRecvPDU(encryPdu, encryLen, ref bufTemp, ref recvLen, this.usingGbtTrans, this.gbtPduSize);
                                }
                                else
                                {
                                    retTemp = hdlcLy.SendRecvPDU(encryPdu, encryLen, ref bufTemp, ref recvLen, this.usingGbtTrans, 0);
                                }
                            }
                            else
                            {
                                byte[] vSByteAkaPduSend = UsefulFunction.IntPtrToByteArray(encryPdu, encryLen);
                                byte[] vStreamByte = null;
                                if (_dlmsPhysicalChannel.SendRecvPDU(vSByteAkaPduSend, out vStreamByte))
                                {
                                    bufTemp = UsefulFunction.ByteArrayToIntPtr(vStreamByte);
                                    recvLen = vStreamByte.Length;
                                    retTemp = 0;
                                }
                                else
                                {
                                    retTemp = -1;
                                }
                            }
                        }
                        else
                        {
                            return hdlcLy.SendPDU(encryPdu, encryLen, hdlcFrameInterval);  //Release
                        }
                    }
                    else if (communicationType == 1)   // Fep
                    {
                        retTemp = this.gprsLyFepNew.SendRecvData(encryPdu, encryLen, ref bufTemp, ref recvLen);
                    }
                    else if (communicationType == 3)   // Gprs
                    {
                        retTemp = gprsLy.SendRecvData(encryPdu, encryLen, ref bufTemp, ref recvLen);
                    }
                    else if (communicationType == 2)
                    {
                        try
                        {
                            if (communicationParam.AARQParam.ConfirmService)
                            {
                                if (this.bFinishedConnectOK)
                                {
                                    if (this.gbtPduSize == 0)     //不用重复设置
                                        this.gbtPduSize = this.maxInfoLengthToSend;
                                    retTemp = directlyGprsLy.SendRecvData(encryPdu, encryLen, ref bufTemp, ref recvLen, this.usingGbtTrans, this.gbtPduSize);
                                }
                                else
                                {
                                    retTemp = directlyGprsLy.SendRecvData(encryPdu, encryLen, ref bufTemp, ref recvLen, this.usingGbtTrans, 0);
                                }
                            }
                            else
                            {
                                return this.directlyGprsLy.SendPDU(encryPdu, encryLen);  //Release
                            }
                        }
                        catch (Exception)
                        {
                            return -2;
                        }
                    }
                    else if (communicationType == 4)   // FeignGprs
                    {
                        retTemp = this.feignGprsLy.SendRecvData(encryPdu, encryLen, ref bufTemp, ref recvLen, false, 0);
                    }
                    else if (communicationType == 5)
                    {
                        retTemp = this.gprsHDLC.SendRecvData(encryPdu, encryLen, ref bufTemp, ref recvLen);
                    }
                    else if (communicationType == 6)
                    {
                        retTemp = driverBy.SendRecvData(encryPdu, encryLen, ref bufTemp, ref recvLen);
                    }
                    else if (communicationType == 7)  //hdlc dongle
                    {
                        retTemp = hdlcDongle.SendRecvData(encryPdu, encryLen, ref bufTemp, ref recvLen);
                    }
                    else
                    {
                        return -2;
                    }

                    if (retTemp != 0)
                    {
                        return retTemp;
                    }

                    //解密
                    inLength = securityObject.DecipheringApdu(communicationParam.AARQParam.DedicatedKey,
                        communicationParam.SecInfo.UsingAuthenticationKey,
                        communicationParam.AARQParam.CallingApTitle,
                        communicationParam.AARQParam.RespondingApTitle,
                        this.keyPair_Signing.PublicKeyServer,
                        bufTemp,
                        recvLen,
                        ref inPdu,
                        usingDedicatedCipher,
                        GeneralProtectionType,
                        careTag,
                        false,
                        this.sc_SecurityControl);

                    // Fallback keys are tried only when deciphering with the current keys yields
                    // nothing. A pending AKey is tried first, and the EKey only when no AKey is
                    // pending. Both retries pass security control 0x30 instead of
                    // sc_SecurityControl.
                    if (inLength == 0)      //解密失败，尝试用临时密钥解密
                    {
                        if (!string.IsNullOrEmpty(aKeyTemp))
                        {
                            UsefulFunction.SaveLog("DecipheringApdu Failed with current keys.");
                            UsefulFunction.SaveLog("DecipheringApdu - trying new AKey.");
                            inLength = securityObject.DecipheringApdu(communicationParam.AARQParam.DedicatedKey,
                                aKeyTemp,
                                communicationParam.AARQParam.CallingApTitle,
                                communicationParam.AARQParam.RespondingApTitle,
                                this.keyPair_Signing.PublicKeyServer, bufTemp, recvLen, ref inPdu, usingDedicatedCipher, GeneralProtectionType, careTag, false, 0x30);

                            if (inLength > 0)
                            {
                                UsefulFunction.SaveLog("DecipheringApdu Success with new AKey.");
                                communicationParam.SecInfo.UsingAuthenticationKey = aKeyTemp;
                                aKeyTemp = string.Empty;
                            }
                            else
                            {
                                UsefulFunction.SaveLog("DecipheringApdu Failed with new AKey.");
                            }
                        }
                        else if (!string.IsNullOrEmpty(eKeyTemp))
                        {
                            UsefulFunction.SaveLog("DecipheringApdu Failed with current keys.");
                            UsefulFunction.SaveLog("DecipheringApdu - trying new EKey.");
                            inLength = securityObject.DecipheringApdu(eKeyTemp,
                                                   communicationParam.SecInfo.UsingAuthenticationKey,
                                                   communicationParam.AARQParam.CallingApTitle,
                                                   communicationParam.AARQParam.RespondingApTitle,
                                                   this.keyPair_Signing.PublicKeyServer,
                                                   bufTemp,
                                                   recvLen,
                                                   ref inPdu,
                                                   usingDedicatedCipher,
                                                   GeneralProtectionType,
                                                   careTag,
                                                   false,
                                                   0x30);
                            if (inLength > 0)
                            {
                                UsefulFunction.SaveLog("DecipheringApdu Success with new EKey.");
                                communicationParam.AARQParam.DedicatedKey = eKeyTemp;
                                eKeyTemp = string.Empty;
                            }
                            else
                            {
                                UsefulFunction.SaveLog("DecipheringApdu Failed with new EKey.");
                            }
                        }
                    }

                    OnCommunicationSendRecvEvent_Decrypt(inPdu, inLength, false);

                    // In the ciphered branch the E7 prefix is removed after deciphering, because
                    // it travelled inside the ciphered APDU.
                    if (this.motherChildMeterType != 0)
                    {
                        if (communicationType == 1 || communicationType == 2 || communicationType == 3)
                        {
                            byte[] bytesTemp = new Byte[inLength];
                            Marshal.Copy(inPdu, bytesTemp, 0, inLength);
                            int offSet = 0;              //为了区分母表，子表发送
                            if (inLength >= 3 && bytesTemp[0] == 0xE7 && 3 + bytesTemp[2] <= inLength)
                            {
                                offSet = offSet + 3 + bytesTemp[2];
                                inLength = inLength - offSet;

                                inPdu = Marshal.AllocHGlobal(inLength);
                                Marshal.Copy(bytesTemp, offSet, inPdu, inLength);

                                UsefulFunction.SaveLog(inPdu, inLength, false, "After remove Pre-fixed fields ");
                            }
                        }
                    }

                    //释放接收到的数据所占用的空间
                    ReleasePduBuf(bufTemp);
                    // Reads config.ini on every ciphered reply. IsNotCheckRespond=true reports 0
                    // even when deciphering produced nothing.
                    Inifile inf = new Inifile(AppDomain.CurrentDomain.BaseDirectory.ToString() + "config.ini");
                    if (inf.ReadBool("Other", "IsNotCheckRespond", false))
                    {
                        return 0;
                    }
                    else if (inLength == 0)
                    {
                        return -4;
                    }
                    else
                    {
                        return 0;
                    }
                }
                catch (Exception e)
                {
                    // Exceptions whose message starts with "FrameCounter Exception" become -5; any
                    // other exception becomes 45.
                    if (e.Message.StartsWith("FrameCounter Exception"))
                        return -5;
                    return 45;
                }
                finally
                {
                    Marshal.FreeHGlobal(encryPdu);
                }
            }
        }

        /// <summary>
        /// Requests the next Get block with up to three attempts, waiting a second after each
        /// failure. On success xml holds the response XML.
        /// </summary>
        internal bool GetNextBlockData(ref string xml, int blockNumber)
        {
            byte iInvoke;
            if (this.communicationParam.AARQParam.ConfirmService)
            {
                iInvoke = 0xc1;
            }
            else
            {
                iInvoke = 0x81;
            }

            string requestXml = ParseXML.BuildGetNextBlockRequest(iInvoke, blockNumber);
            int i = 3;
            while (i > 0)
            {
                if (SendRecvXml(requestXml, ref xml))
                {
                    break;
                }
                i--;
                System.Threading.Thread.Sleep(1000);
            }

            if (i == 0)
            {
                UsefulFunction.SaveLog("GetNextBlockData-SendRecvXml error:" + ClassDLMS.resMessage);
                return false;
            }

            return true;
        }
        /// <summary>
        /// Like the XML overload, but the response is parsed into ValueList. After three failures
        /// it adds an "Error" entry, which GetBlockData uses to tell a failed transfer from a
        /// normal end.
        /// </summary>
        internal bool GetNextBlockData(ref Hashtable ValueList, int BlockNumber)
        {
            byte iInvoke;
            if (this.communicationParam.AARQParam.ConfirmService)
            {
                iInvoke = 0xc1;
            }
            else
            {
                iInvoke = 0x81;
            }

            string requestXml = ParseXML.BuildGetNextBlockRequest(iInvoke, BlockNumber);
            string responseXml = "";
            int i = 3;
            while (i > 0)
            {
                if (SendRecvXml(requestXml, ref responseXml))
                {
                    break;
                }
                i--;
                System.Threading.Thread.Sleep(1000);
            }

            if (i == 0)
            {
                ValueList.Add("Error", ClassDLMS.resMessage);
                UsefulFunction.SaveLog("GetNextBlockData-SendRecvXml error:" + ClassDLMS.resMessage);
                return false;
            }

            return ParseXML.ParseXmlToData(ref responseXml, null, ref ValueList);
        }

        /// <summary>
        /// Reassembles a block-wise Get starting from the parsed first response. Each block's
        /// RawData is stored by block number and the next is requested, until GetNextBlockData
        /// first returns false; that last set of values is still stored. An "Error" entry means the
        /// transfer failed and null is returned. Otherwise the joined PDU is decoded, written to
        /// CosemXmlName and parsed against ObjInstList.
        /// </summary>
        internal Hashtable GetBlockData(Hashtable ValueList, List<ObjectInstance> ObjInstList, bool isGetWithList = false)
        {
            int blockNumber = 1;
            Hashtable values = ValueList;
            List<string> rawDataList = new List<string>();
            bool lastBlock = false;
            pduData_GetBlockData = null;
            xmlBuffer_GetBlockData = IntPtr.Zero;

            while (true)
            {
                if (values != null)
                {
                    // A block number above the current count is appended; otherwise it is inserted
                    // at position blockNumber-1. Blocks 1, 2, 3 arriving in order are simply
                    // appended.
                    blockNumber = System.Convert.ToInt32((string)values["BlockNumber"], 16);
                    if (blockNumber > rawDataList.Count)
                    {
                        rawDataList.Add((string)values["RawData"]);
                    }
                    else
                    {
                        rawDataList.Insert(blockNumber - 1, (string)values["RawData"]);
                    }
                }
                else
                {
                    ClassDLMS.resMessage = "Read fail at block [" + blockNumber + "]";
                    UsefulFunction.SaveLog("Read fail at block [" + blockNumber + "]");
                    return null;
                }

                if (lastBlock)
                {
                    break;
                }

                lastBlock = !GetNextBlockData(ref values, blockNumber);
            }
            GC.Collect();
            if (values == null)
            {
                return null;
            }
            if (values.ContainsKey("Error"))
            {
                return null;
            }

            UsefulFunction.SaveLog("Start execute UsefulFunction.RawDataToPdu");
            Hashtable ret = new Hashtable();
            byte[] pduBuffer = UsefulFunction.RawDataToPdu(rawDataList);
            // For Get-with-list, a reassembled PDU starting with 0xFF gets two leading bytes C4 03
            // and the original buffer copied from index 2. That copied first byte is then replaced
            // with C1.
            if (isGetWithList && pduBuffer[0] == 0xFF)
            {
                byte[] buffertmp = new byte[pduBuffer.Length + 3];
                buffertmp[0] = 0xC4;
                buffertmp[1] = 0x03;
                pduBuffer.CopyTo(buffertmp, 2);
                buffertmp[2] = 0xC1;
                pduBuffer = buffertmp;
                UsefulFunction.SaveLog("IsGetWithList,Add:C403C1");
            }

            UsefulFunction.SaveLog("Start execute CosemAPI.KFCosem_PduToXml");
            rawDataList.Clear();
            rawDataList = null;
            int pduLen = pduBuffer.Length;
            // The managed PDU is kept in pduData_GetBlockData and the decoded XML pointer in
            // xmlBuffer_GetBlockData, for callers to read afterwards.
            IntPtr tempPtr = Marshal.AllocHGlobal(pduLen + 10);
            try
            {
                Marshal.Copy(pduBuffer, 0, tempPtr, pduLen);
                pduData_GetBlockData = pduBuffer;
                pduBuffer = null;
                GC.Collect();
                IntPtr tempXIntPtr = new IntPtr();
                CosemAPI.XmlPduStatus XmlPduStatus = new CosemAPI.XmlPduStatus();
                CosemAPI.KFCosem_PduToXml(tempPtr, pduLen, ref tempXIntPtr, ref XmlPduStatus);
                xmlBuffer_GetBlockData = tempXIntPtr;
                Marshal.FreeHGlobal(tempPtr);
                tempPtr = IntPtr.Zero;

                if (XmlPduStatus.ErrorKind != 0)
                {
                    ClassDLMS.resMessage = XmlPduStatus.ErrorMessage;
                    UsefulFunction.SaveLog("KFCosem_PduToXml Error:".PadRight(30) + XmlPduStatus.ErrorMessage);
                    return null;
                }
                else
                {
                    UsefulFunction.SaveLog("Start execute ParseXML.ParseJustData");
                    try
                    {
                        // The decoded XML goes to a file rather than a string, and the returned
                        // path is what the parser reads.
                        string pt = CosemAPI.LargePtrToFile(ref tempXIntPtr, CosemXmlName);
                        System.GC.GetTotalMemory(false);
                        try
                        {
                            UsefulFunction.SaveLog(string.Format("ParseXML.ParseJustData StartTime: {0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                            ParseXML.ParseJustDataFromXml(ObjInstList, ref ret, pt);
                            UsefulFunction.SaveLog(string.Format("ParseXML.ParseJustData EndTime: {0}", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss.fff")));
                        }
                        catch (Exception e)
                        {
                            ClassDLMS.resMessage = e.Message;
                            UsefulFunction.SaveLog("Execute ParseXML.ParseJustData error:" + e.Message);
                            ret = null;
                        }
                    }
                    catch (Exception e)
                    {
                        UsefulFunction.SaveLog("error1:" + e.StackTrace);
                        UsefulFunction.SaveLog("error1:" + e.Message);
                    }
                }
            }
            catch (Exception e)
            {
                UsefulFunction.SaveLog("error2:" + e.Message);
            }
            finally
            {
                if (tempPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(tempPtr);
                }
            }
            System.GC.GetTotalMemory(false);
            return ret;
        }

        /// <summary>
        /// Delegates to ClassGetBlockDataThread with the same inputs and returns whatever it leaves
        /// in Result.
        /// </summary>
        internal Hashtable GetBlockData_ThreadTest(Hashtable ValueList, List<ObjectInstance> ObjInstList)
        {
            ClassGetBlockDataThread thread = new ClassGetBlockDataThread(this, ValueList, ObjInstList);

            thread.GetBlockDataThread();

            return thread.Result;
        }


        /// <summary>
        /// Reassembles a block-wise Get by requesting blocks from number 0 onwards. It stops when a
        /// response's first child node carries a last-block value other than "00", storing RawData
        /// by block number. The joined PDU is then decoded and written to a file.
        /// </summary>
        internal bool GetBlockData(ref string xml)
        {
            XmlDocument tempXml = new XmlDocument();
            List<string> rawDataList = new List<string>();
            int blockNumber = 0;
            do
            {
                if (!GetNextBlockData(ref xml, blockNumber))
                {
                    return false;
                }

                tempXml.LoadXml(xml);
                bool lastBlock = tempXml.ChildNodes[0].Attributes["Value"].Value != "00";
                blockNumber = System.Convert.ToInt32(tempXml.ChildNodes[1].Attributes["Value"].Value, 16);
                string rawData = tempXml.ChildNodes[2].Attributes["Value"].Value;

                if (blockNumber > rawDataList.Count)
                {
                    rawDataList.Add(rawData);
                }
                else
                {
                    rawDataList.Insert(blockNumber - 1, rawData);
                }
                if (lastBlock)
                {
                    break;
                }
            } while (true);
            GC.Collect();
            byte[] pduBuffer = UsefulFunction.RawDataToPdu(rawDataList);
            int pduLen = pduBuffer.Length;

            IntPtr tempPtr = Marshal.AllocHGlobal(pduLen + 10);
            try
            {
                Marshal.Copy(pduBuffer, 0, tempPtr, pduLen);

                pduBuffer = null;
                GC.Collect();
                IntPtr tempXIntPtr = new IntPtr();
                CosemAPI.XmlPduStatus XmlPduStatus = new CosemAPI.XmlPduStatus();
                CosemAPI.KFCosem_PduToXml(tempPtr, pduLen, ref tempXIntPtr, ref XmlPduStatus);
                Marshal.FreeHGlobal(tempPtr);
                tempPtr = IntPtr.Zero;
                if (XmlPduStatus.ErrorKind != 0)
                {
                    ClassDLMS.resMessage = XmlPduStatus.ErrorMessage;
                    return false;
                }
                else
                {
                    CosemAPI.LargePtrToFile(ref tempXIntPtr, xml);
                    System.GC.GetTotalMemory(false);
                    return true;
                }
            }
            catch
            {
                return false;
            }
            finally
            {
                if (tempPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(tempPtr);
                }
                System.GC.GetTotalMemory(false);
            }
        }

        /// <summary>
        /// Same reassembly as the ObjectInstance overload, without the Get-with-list prefix. The
        /// decoded XML is parsed with ParseJustData into a new table. A codec error or parse
        /// exception returns null; other exceptions are swallowed and the table is returned as far
        /// as it was filled.
        /// </summary>
        internal Hashtable GetBlockData(Hashtable ValueList)
        {
            int blockNumber = 1;
            Hashtable values = ValueList;
            List<string> rawDataList = new List<string>();
            bool lastBlock = false;
            while (true)
            {
                if (values != null)
                {
                    blockNumber = System.Convert.ToInt32((string)values["BlockNumber"], 16);
                    if (blockNumber > rawDataList.Count)
                    {
                        rawDataList.Add((string)values["RawData"]);
                    }
                    else
                    {
                        rawDataList.Insert(blockNumber - 1, (string)values["RawData"]);
                    }
                }
                else
                {
                    ClassDLMS.resMessage = "Read fail at block [" + blockNumber + "]";
                    return null;
                }

                if (lastBlock)
                {
                    break;
                }

                lastBlock = !GetNextBlockData(ref values, blockNumber);
            }
            GC.Collect();
            if (values == null)
            {
                return null;
            }
            if (values.ContainsKey("Error"))
            {
                return null;
            }

            Hashtable returnValues = new Hashtable();
            byte[] pduBuffer = UsefulFunction.RawDataToPdu(rawDataList);
            rawDataList.Clear();
            rawDataList = null;
            int pduLen = pduBuffer.Length;
            IntPtr tempPtr = Marshal.AllocHGlobal(pduLen + 10);
            try
            {
                Marshal.Copy(pduBuffer, 0, tempPtr, pduLen);
                pduBuffer = null;
                GC.Collect();
                IntPtr tempXIntPtr = new IntPtr();
                CosemAPI.XmlPduStatus XmlPduStatus = new CosemAPI.XmlPduStatus();
                CosemAPI.KFCosem_PduToXml(tempPtr, pduLen, ref tempXIntPtr, ref XmlPduStatus);
                Marshal.FreeHGlobal(tempPtr);
                tempPtr = IntPtr.Zero;

                if (XmlPduStatus.ErrorKind != 0)
                {
                    ClassDLMS.resMessage = XmlPduStatus.ErrorMessage;
                    return null;
                }
                else
                {
                    try
                    {
                        CosemAPI.LargePtrToFile(ref tempXIntPtr, CosemXmlName);
                        System.GC.GetTotalMemory(false);
                        try
                        {
                            ParseXML.ParseJustData(ref returnValues, CosemXmlName);
                        }
                        catch (Exception e)
                        {
                            ClassDLMS.resMessage = e.Message;
                            returnValues = null;
                        }
                    }
                    catch
                    {
                    }
                }
            }
            catch
            {
            }
            finally
            {
                if (tempPtr != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(tempPtr);
                }
            }
            System.GC.GetTotalMemory(false);
            return returnValues;
        }

        /// <summary>
        /// Forwards only Connecting and Disconnected to the hook; other states are dropped.
        /// Disconnected also clears deviceConnected, whichever layer reported it.
        /// </summary>
        private void StateChange(StateType state)
        {
            if (state == StateType.Connecting)
            {
                if (onStateChange != null)
                {
                    onStateChange(state);
                }
            }
            else if (state == StateType.Disconnected)
            {
                deviceConnected = false;
                if (onStateChange != null)
                {
                    onStateChange(state);
                }
            }
        }

        /// <summary>
        /// Opens the link and, where the transport allows, the association, for the current
        /// communication type. Without a stored counter the frame counter is set to its start value
        /// first. Types 0 and 2 close the link on a failed result or an exception, rethrowing the
        /// exception. The other types leave the link as it is, and unknown types return
        /// ConnectInvalid.
        /// </summary>
        internal ConnectResult DeviceConnect()
        {
            DateTime now = DateTime.Now;
            Random rd = new Random(unchecked((int)now.Ticks));
            if (!bUseHistoryFrameCounter)
            {
                this.securityObject.FrameCounter = 19088743u;
            }

            if (communicationType == 0)
            {
                try
                {
                    ConnectResult iTemp = DirectConnectWithHdlc();
                    if (iTemp != ConnectResult.ConnectOk)
                    {
                        HdlcDisconnect();
                    }
                    return iTemp;
                }
                catch (Exception ex)
                {
                    try { HdlcDisconnect(); }
                    catch { }
                    throw ex;
                }
            }
            else if (communicationType == 1)
            {
                return ConnectWithGprsFepNew();
            }
            else if (communicationType == 2)
            {
                try
                {
                    ConnectResult iTemp = ConnectWithDirectlyGprs();
                    if (iTemp != ConnectResult.ConnectOk)
                    { 
                        this.directlyGprsLy.DisconnectServer();
                    }
                    return iTemp;
                }
                catch (Exception ex)
                {
                    try { this.directlyGprsLy.DisconnectServer(); }
                    catch { }
                    throw ex;
                }
            }
            else if (communicationType == 3)
            {
                return ConnectRemoteDcuViaGprs();
            }
            else if (communicationType == 4)
            {
                return ConnectWithFeignGprs();
            }
            else if (communicationType == 5)
            {
                return ConnectWithGprsHDLC();
            }
            else if (communicationType == 6)
            {
                return ConnectWithDriverBy();
            }
            else if (communicationType == 7)
            {
                return ConnectWithHdlcDongle();
            }
            else
            {
                return ConnectResult.ConnectInvalid;
            }
        }
        /// <summary>
        /// Copies the HDLC addressing into the GPRSforHDLC layer, connects it, then runs the
        /// association.
        /// </summary>
        private ConnectResult ConnectWithGprsHDLC()
        {
            IniGprsHDLCParameter();
            if (!this.gprsHDLC.Connect())
            {
                return ConnectResult.GprsError;
            }
            return this.DlmsConnect();
        }

        public void IniGprsHDLCParameter()
        {
            ProtocolParameterHDLC HdlcPar = new ProtocolParameterHDLC();
            HdlcPar.ClientMacAddress = communicationParam.HDLCParam.ClientMACAddress;
            HdlcPar.UseIEC = communicationParam.HDLCParam.OpeningUsesIEC;
            HdlcPar.ServerAddressSize = communicationParam.HDLCParam.ServerAddressSize;
            HdlcPar.ServerUpperMACAddressValue = communicationParam.HDLCParam.ServerUpperMACAddressValue;
            HdlcPar.ServerLowerMACAddressValue = communicationParam.HDLCParam.ServerLowerMACAddressValue;
            this.gprsHDLC.ProtocolParameterHDLC = HdlcPar;
            this.gprsHDLC.GprsParams = communicationParam.GprsParam;
        }

        /// <summary>
        /// The DLMS association runs only when the driverBy parameters ask for it. Otherwise the
        /// device is marked connected after the link alone.
        /// </summary>
        private ConnectResult ConnectWithDriverBy()
        {
            InitDriverByParameter();
            if (!this.driverBy.Connect())
            {
                return ConnectResult.GprsError;
            }
            if (communicationParam.DriverByParam.PhysicalParameterDriverBy.IsNeedDlmsConn)
            {
                return this.DlmsConnect();
            }
            else
            {
                deviceConnected = true;
                return ConnectResult.ConnectOk;
            }
        }

        public void InitDriverByParameter()
        {
            driverBy.PhysicalParameterSerialPort = communicationParam.DriverByParam.PhysicalParameterSerialPort;
            driverBy.PhysicalParameterDriverBy = communicationParam.DriverByParam.PhysicalParameterDriverBy;
            driverBy.ProtocolParameterWrap = communicationParam.DriverByParam.ProtocolParameterWrap;
            driverBy.ProtocolParameterHDLC = communicationParam.DriverByParam.ProtocolParameterHDLC;
            driverBy.DriverByConnObject = communicationParam.DriverByParam.DriverByConnObject;
            driverBy.DriverByConnType = communicationParam.DriverByParam.DriverByConnType;
        }

        private ConnectResult ConnectWithFeignGprs()
        {
            this.feignGprsLy.GprsParams = this.communicationParam.GprsParam;
            if (!this.feignGprsLy.ConnectServer())
            {
                return ConnectResult.GprsError;
            }
            return this.DlmsConnect();
        }

        /// <summary>
        /// iconnectType 1 skips the TCP connect and goes straight to the association. Type 4 stops
        /// after TCP, and mother/child mode marks the device connected without an association.
        /// Exceptions are rethrown.
        /// </summary>
        private ConnectResult ConnectWithDirectlyGprs()
        {
            try
            {
                if (this.iconnectType != 1)
                {
                    this.directlyGprsLy.GprsParams = this.communicationParam.GprsParam;
                    if (!this.directlyGprsLy.ConnectServer())
                    {
                        return ConnectResult.GprsError;
                    }
                    if(this.iConnectType == 4)
                        return ConnectResult.ConnectOk;
                    if (this.motherChildMeterType != 0)
                    { 
                        deviceConnected = true;
                        return ConnectResult.ConnectOk;
                    }
                }
                this.hdlcLy.NotCheckRespond = this._NotCheckRespond;
                return this.DlmsConnect();
            }
            catch (Exception ex)
            {
                throw ex;//连接不成功直接抛出异常 
            }
        }
        /// <summary>
        /// Same as ConnectWithDirectlyGprs without the association. It reports ConnectOk even when
        /// iconnectType 1 skipped the TCP connect.
        /// </summary>
        internal ConnectResult ConnectWithDirectlyGprs_OnlyPhy()
        {
            try
            {
                if (this.iconnectType != 1)
                {
                    this.directlyGprsLy.GprsParams = this.communicationParam.GprsParam;
                    if (!this.directlyGprsLy.ConnectServer())
                    {
                        return ConnectResult.GprsError;
                    }
                    if (this.iConnectType == 4)
                        return ConnectResult.ConnectOk;
                    if (this.motherChildMeterType != 0)
                    {
                        deviceConnected = true;
                        return ConnectResult.ConnectOk;
                    }
                }
                return ConnectResult.ConnectOk;  //不进行Dlms链路建立
            }
            catch (Exception ex)
            {
                throw ex;//连接不成功直接抛出异常
            }
        }

        /// <summary>
        /// The link timeout comes from the HDLC inactivity timeout divided by 1000, so 120000 gives
        /// 120. The layer's timeout check is turned on only after a successful association.
        /// </summary>
        private ConnectResult ConnectWithGprs()
        {
            gprsLy.linkTimeout = this.communicationParam.HDLCParam.InactivityTimeout / 1000;
            if (!this.gprsLy.SelectDevice())
            {
                return ConnectResult.GprsError;
            }

            if (this.motherChildMeterType != 0)
            {
                deviceConnected = true;
                return ConnectResult.ConnectOk;
            }

            ConnectResult result = DlmsConnect();
            if (result == ConnectResult.ConnectOk)
            {
                this.gprsLy.NeedCheckTimeout = true;
            }
            return result;
        }

        /// <summary>
        /// Uses the GPRS parameter Timeout divided by 1000, unlike the type 3 paths, which use the
        /// HDLC inactivity timeout.
        /// </summary>
        private ConnectResult ConnectWithGprsFepNew()
        {
            gprsLyFepNew.linkTimeout = communicationParam.GprsParam.Timeout / 1000;
            if (!this.gprsLyFepNew.SelectDevice())
            {
                return ConnectResult.GprsError;
            }

            if (this.motherChildMeterType != 0)
            {
                deviceConnected = true;
                return ConnectResult.ConnectOk;
            }

            ConnectResult result = DlmsConnect();
            if (result == ConnectResult.ConnectOk)
            {
                this.gprsLyFepNew.NeedCheckTimeout = true;
            }
            return result;
        }

        /// <summary>
        /// Selects the device, then connects the remote DCU; either failure returns GprsError.
        /// Mother/child mode stops there as connected; otherwise the association runs and then the
        /// timeout check is turned on.
        /// </summary>
        private ConnectResult ConnectRemoteDcuViaGprs()
        {
            gprsLy.linkTimeout = this.communicationParam.HDLCParam.InactivityTimeout / 1000;
            if (!this.gprsLy.SelectDevice())
            {
                return ConnectResult.GprsError;
            }
            if (!this.gprsLy.ConnectRemoteDcu())
            {
                return ConnectResult.GprsError;
            }
            if (this.motherChildMeterType != 0)
            {
                deviceConnected = true;
                return ConnectResult.ConnectOk;
            }
            ConnectResult result = DlmsConnect();
            if (result == ConnectResult.ConnectOk)
            {
                this.gprsLy.NeedCheckTimeout = true;
            }
            return result;
        }

        internal ConnectResult DirectConnectWithHdlcOnly()     //仅HDLC提供连接
        {
            //初始化端口，波特率，参数以及认证方式
            this.hdlcLy.CommPortParameters = communicationParam.CommPortParam;
            // Opens only the HDLC link, with no association. Pre-established links are marked
            // connected before the attempt.
            this.hdlcLy.IECParameters = communicationParam.IECParam;
            this.hdlcLy.HDLCParameters = communicationParam.HDLCParam;
            this.hdlcLy.PollingThreadTerminate = this._PollingThreadTerminate;
            this.hdlcLy.NotCheckRespond = this._NotCheckRespond;
            //连接物理层
            if (communicationParam.HDLCParam.ClientMACAddress == 102 || bPreEstablished)
            {
                deviceConnected = true;
                return this.hdlcLy.Conncet_PreEstablished(this.ModemActived, "");
            }
            else
            {
                return this.hdlcLy.Conncet(this.ModemActived, "");
            }
        }
        internal void HdlcDisconnect()
        {
            hdlcLy.Disconnect(ModemActived);
        }
        /// <summary>
        /// Opens the HDLC link and, except for client MAC 102, runs DlmsConnect. iconnectType 1
        /// only adjusts the link parameters and relies on DlmsConnect skipping the AARQ. A
        /// pre-established link without HDLC framing ciphers with the global encryption key as
        /// DedicatedKey. MAC 102 only sets apduNeedCiphered from the context and returns.
        /// </summary>
        private ConnectResult DirectConnectWithHdlc()
        {
            //初始化端口，波特率，参数以及认证方式
            this.hdlcLy.CommPortParameters = communicationParam.CommPortParam;
            this.hdlcLy.IECParameters = communicationParam.IECParam;
            this.hdlcLy.HDLCParameters = communicationParam.HDLCParam;
            this.hdlcLy.PollingThreadTerminate = this._PollingThreadTerminate;
            this.hdlcLy.NotCheckRespond = this._NotCheckRespond;
            if (this.iconnectType == 1)
            {
                this.deviceConnected = true;
                this.hdlcLy.Conncet_ModifyConnectParameters(this.ModemActived, communicationParam.GprsParam.RemoteDeviceAddress);
                return this.DlmsConnect();
            }
            else
            {
                ConnectResult ires = ConnectResult.ConnectInvalid;
                if (communicationParam.HDLCParam.ClientMACAddress == 102 || bPreEstablished)   
                {
                    //102表示预连接方式
                    if (_bPreEstablished_WithHdlcConn)            // 预连接方式使用Hdlc链路方式
                    {
                        // Marked connected regardless of the HDLC result, which is checked just
                        // below.
                        ires = this.hdlcLy.Conncet(ModemActived, communicationParam.GprsParam.RemoteDeviceAddress);
                        deviceConnected = true;
                    }
                    else
                    {
                        this.deviceConnected = true;

                        this.communicationParam.AARQParam.DedicatedKey = this.communicationParam.SecInfo.UsingEncryptionKey;

                        ires = this.hdlcLy.Conncet_PreEstablished(this.ModemActived, communicationParam.GprsParam.RemoteDeviceAddress);
                    }
                }
                else
                {
                    ires = this.hdlcLy.Conncet(this.ModemActived, communicationParam.GprsParam.RemoteDeviceAddress);
                }

                if (ires != ConnectResult.ConnectOk)
                {
                    ClassDLMS.resMessage = "Hdlc connect fail";
                    return ires;
                }
                if (communicationParam.HDLCParam.ClientMACAddress == 102)
                {
                    if (communicationParam.AARQParam.ApplicationContextName == "LNC")
                    {
                        apduNeedCiphered = true;
                    }
                    else
                    {
                        apduNeedCiphered = false;
                    }
                    return ires;
                }
                else
                {
                    return this.DlmsConnect();
                }
            }
        }

        /// <summary>
        /// Sets up and opens the dongle, then runs the association. A failed open returns its code,
        /// and an association exception closes the dongle before rethrowing.
        /// </summary>
        private ConnectResult ConnectWithHdlcDongle()
        {
            InitHDLCDongleParameter();

            ConnectResult iTemp = ConnectResult.ConnectInvalid;

            iTemp = hdlcDongle.Connect();
            if (iTemp != ConnectResult.ConnectOk)
            {
                ClassDLMS.resMessage = "Hdlc connect fail";
                return iTemp;
            }
            try
            {
                return this.DlmsConnect();
            }
            catch (Exception ex)
            {
                hdlcDongle.DisConnect();
                throw ex;
            }
        }

        /// <summary>
        /// Builds the serial port name from the port number, so 3 becomes "COM3". The dongle uses
        /// the same HDLC addressing as a direct link, plus the meter ESN.
        /// </summary>
        private void InitHDLCDongleParameter()
        {
            this.hdlcDongle.PhysicalParameterSerialPort = new PhysicalParameterSerialPort();
            this.hdlcDongle.PhysicalParameterSerialPort.PortName = "COM" + communicationParam.CommPortParam.PortNumber;
            this.hdlcDongle.PhysicalParameterSerialPort.BaudRate = communicationParam.HDLCParam.Baud;

            this.hdlcDongle.ProtocolParameterHDLC = new ProtocolParameterHDLC();
            this.hdlcDongle.ProtocolParameterHDLC.ClientMacAddress = communicationParam.HDLCParam.ClientMACAddress;
            this.hdlcDongle.ProtocolParameterHDLC.UseIEC = communicationParam.HDLCParam.OpeningUsesIEC;
            this.hdlcDongle.ProtocolParameterHDLC.ServerAddressSize = communicationParam.HDLCParam.ServerAddressSize;
            this.hdlcDongle.ProtocolParameterHDLC.ServerUpperMACAddressValue = communicationParam.HDLCParam.ServerUpperMACAddressValue;
            this.hdlcDongle.ProtocolParameterHDLC.ServerLowerMACAddressValue = communicationParam.HDLCParam.ServerLowerMACAddressValue;
            this.hdlcDongle.ProtocolParameterHDLC.DongleEsn = communicationParam.MeterEsn;

            this.hdlcLy.NotCheckRespond = this._NotCheckRespond;
        }

        /// <summary>
        /// Clears both connection flags for every type, but closes a server layer only for types 1
        /// and 3; other types just return true.
        /// </summary>
        internal bool ServerDisconect()
        {
            serverConnected = false;
            deviceConnected = false;
            if (communicationType == 1)
            {
                return this.gprsLyFepNew.GprsLayerDisconnect();
            }
            else if (communicationType == 3)
            {
                return this.gprsLy.GprsLayerDisconnect();
            }
            return true;
        }

        /// <summary>
        /// The system title must be exactly 16 hex characters. It is copied as 8 bytes after two
        /// fixed leading bytes, the second being 1, so "0102030405060708" fills bytes 2 to 9. The
        /// request is sent unciphered, the reply is ignored, and the method returns true.
        /// </summary>
        internal bool Unregister(string systemTitle)
        {
            IntPtr inPdu = new IntPtr(0);
            int inLength = 0;
            if (systemTitle.Length != 16)
            {
                ClassDLMS.resMessage = "system title length error";
                return false;
            }
            byte[] stBytes = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(systemTitle));
            byte[] unregister_data = new byte[] { 0x1B, 0x01, 0, 0, 0, 0, 0, 0, 0, 0 };
            Array.Copy(stBytes, 0, unregister_data, 2, 8);
            IntPtr pOut = Marshal.AllocHGlobal(10);
            try
            {
                Marshal.Copy(unregister_data, 0, pOut, 10);
                SendRecvPDU(pOut, 10, ref inPdu, ref inLength, false);
            }
            finally
            {
                Marshal.FreeHGlobal(inPdu);
                Marshal.FreeHGlobal(pOut);
            }
            return true;
        }

        /// <summary>
        /// Called by the FEP-style layers. It releases, turns ciphering off so the AARQ goes plain,
        /// re-associates, and turns ciphering on again. The result is that of OnIdentify, and a
        /// missing hook means failure.
        /// </summary>
        internal bool DlmsReconnect()
        {
            DlmsDisconnect();

            SetupSecurityObject(false);

            if (DlmsConnect() == ConnectResult.ConnectOk)
            {
                SetupSecurityObject(true);

                return OnIdentify != null && OnIdentify();
            }
            return false;
        }


        internal ConnectResult DeviceConnectCGI()
        {
            //AARQ目前均强制使用dedicatedkey
            this.usingDedicatedCipher = true;
            // Dedicated-key ciphering is forced on before the link opens. A failed link returns
            // its code without an association.
            ConnectResult iTemp = this.DataLinkConnect();
            if (iTemp != ConnectResult.ConnectOk)
            {
                return iTemp;
            }
            return this.DlmsConnectCGI();
        }

        /// <summary>
        /// Association variant that takes the frame counter from the parameters plus one, so 41
        /// gives 42. HIGH SECURITY always generates a 16-byte dedicated key, while LOW and NO
        /// SECURITY turn ciphering off. It creates no release request, does not call
        /// SetupSecurityObject and leaves maxInfoLengthToSendBefore as it was. With a dedicated
        /// key, the counter restarts at 1 after success.
        /// </summary>
        internal ConnectResult DlmsConnectCGI()
        {
            this.securityObject.FrameCounter = this.communicationParam.AARQParam.FrameCounter + 1;

            if (communicationParam.AARQParam.ApplicationContextName == "LNC")
            {
                apduNeedCiphered = true;
            }
            else
            {
                apduNeedCiphered = false;
            }
            int wCtoSLen = 16;
            switch (communicationParam.AARQParam.MechanismName.ToUpper())
            {
                case "HIGH SECURITY":
                    switch ((AlgorithmTypeInHighSecurity)communicationParam.AARQParam.AlgorithmType)
                    {
                        case AlgorithmTypeInHighSecurity.AT_Default:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY;
                            break;
                        case AlgorithmTypeInHighSecurity.AT_MD5:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY_MD5;
                            break;
                        case AlgorithmTypeInHighSecurity.AT_SHA1:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY_SHA1;
                            break;
                        case AlgorithmTypeInHighSecurity.AT_GMAC:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY_GMAC;
                            break;
                        case AlgorithmTypeInHighSecurity.AT_SHA256:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY_SHA256;
                            break;
                        case AlgorithmTypeInHighSecurity.AT_ECDSA:
                            connectType = ApplicationConnectType.HighSecurity;
                            communicationParam.AARQParam.MechanismName4Internal = MechanismType.HIGH_SECURITY_ECDSA;
                            wCtoSLen = 32;
                            break;
                    }
                    //产生客户端的随机数
                    RandomNumberGenerator r = RandomNumberGenerator.Create();
                    byte[] myCtoS = new Byte[wCtoSLen];
                    r.GetBytes(myCtoS);
                    communicationParam.AARQParam.CallingAuthenticationValue = UsefulFunction.BytesToVisibleString(myCtoS);
                    this.randomCTOS = UsefulFunction.BytesToVisibleString(myCtoS);
                    //产生DekBuf
                    byte[] myDekBuf = new Byte[16];
                    r.GetBytes(myDekBuf);
                    communicationParam.AARQParam.DedicatedKey = UsefulFunction.BytesToVisibleString(myDekBuf);
                    break;
                case "LOW SECURITY":
                    connectType = ApplicationConnectType.LowSecurity;
                    communicationParam.AARQParam.MechanismName4Internal = MechanismType.LOW_SECURITY;
                    communicationParam.AARQParam.CallingAuthenticationValue =
                        UsefulFunction.StringToOctetString(communicationParam.SecInfo.UsingLlsKey);
                    apduNeedCiphered = false;
                    break;
                case "NO SECURITY":
                    connectType = ApplicationConnectType.LowestSecurity;
                    communicationParam.AARQParam.MechanismName4Internal = MechanismType.NO_SECURITY;
                    apduNeedCiphered = false;
                    break;
                default:
                    communicationParam.AARQParam.MechanismName4Internal = MechanismType.NO_SECURITY;
                    break;
            }

            AssociationRequestCGI assObject = new AssociationRequestCGI();
            assObject.AarqParams = communicationParam.AARQParam;
            string misData = "";
            string misLog = "";
            if (apduNeedCiphered)
            {
                misData = UserInfoCipher(assObject);
            }
            else
            {
                misData = assObject.CreateXml(bLLSwithCallingAPTitle);
            }
            try
            {
                if (!SendRecvXml(misData, ref misLog))
                {
                    return ConnectResult.DlmsConnectFail;
                }
            }
            catch (Exception)
            {
                return ConnectResult.DlmsConnectFail;
            }

            Hashtable ValueList = new Hashtable();
            ParseXML.ParseXmlToData(ref misLog, null, ref ValueList);
            if (ValueList.Count == 0)
            {
                return ConnectResult.DlmsConnectFail;
            }
            if ((string)ValueList["RespondingAPTitle"] != "")
            {
                communicationParam.AARQParam.RespondingApTitle = (string)ValueList["RespondingAPTitle"];
            }
            if (apduNeedCiphered && !UserInfoDecipher(ValueList))
            {
                return ConnectResult.DlmsConnectFail;
            }
            if (((string)ValueList["ApplicationContextName"]).ToUpper() != communicationParam.AARQParam.ApplicationContextName.ToUpper())
            {
                ClassDLMS.resMessage = "Application context name not supported";
                return ConnectResult.DlmsConnectFail;
            }
            if ((string)ValueList["AssociationResult"] != "00")
            {
                ClassDLMS.resMessage = "Association rejected";
                return ConnectResult.DlmsConnectFail;
            }
            if ((string)ValueList["NegotiatedMaxPduSize"] == "")
            {
                ClassDLMS.resMessage = "No max pdu size information";
                return ConnectResult.DlmsConnectFail;
            }
            // Parsed as hex, so "0400" gives 1024; values of 21 or less are rejected.
            maxInfoLengthToSend = System.Convert.ToUInt16((string)ValueList["NegotiatedMaxPduSize"], 16);
            if (maxInfoLengthToSend <= 21)
            {
                ClassDLMS.resMessage = "Max pdu size is " + maxInfoLengthToSend + " too small";
                return ConnectResult.DlmsConnectFail;
            }
            if ((string)ValueList["RespondingAuthenticationValue"] != "")
            {
                this.randomSTOC = (string)ValueList["RespondingAuthenticationValue"];
            }
            deviceConnected = true;
            dlmsLineState = 0;
            linkTime = DateTime.Now;

            if (communicationParam.AARQParam.UsageDedicatedKey)
            {
                securityObject.FrameCounter = 1;
            }
            return ConnectResult.ConnectOk;
        }
        /// <summary>
        /// Opens only the link for the current type, with no association. Types 5 and 7 are not
        /// handled and return ConnectInvalid. Pre-established HDLC links and driverBy links are
        /// marked connected here.
        /// </summary>
        private ConnectResult DataLinkConnect()
        {
            if (communicationType == 0)
            {
                this.hdlcLy.CommPortParameters = communicationParam.CommPortParam;
                this.hdlcLy.IECParameters = communicationParam.IECParam;
                this.hdlcLy.HDLCParameters = communicationParam.HDLCParam;
                this.hdlcLy.PollingThreadTerminate = this._PollingThreadTerminate;
                this.hdlcLy.NotCheckRespond = this._NotCheckRespond;
                if (communicationParam.HDLCParam.ClientMACAddress == 102 || bPreEstablished)     //预建立关联
                {
                    deviceConnected = true;
                    return this.hdlcLy.Conncet_PreEstablished(this.ModemActived, communicationParam.GprsParam.RemoteDeviceAddress);
                }
                else
                {
                    return this.hdlcLy.Conncet(this.ModemActived, communicationParam.GprsParam.RemoteDeviceAddress);
                }
            }
            else if (communicationType == 1)
            {
                this.gprsLyFepNew.linkTimeout = this.communicationParam.HDLCParam.InactivityTimeout / 1000;
                if (!this.gprsLyFepNew.SelectDevice())
                {
                    return ConnectResult.GprsError;
                }
                return ConnectResult.ConnectOk;
            }
            else if (communicationType == 2)
            {
                this.directlyGprsLy.GprsParams = this.communicationParam.GprsParam;
                if (!this.directlyGprsLy.ConnectServer())
                {
                    return ConnectResult.GprsError;
                }
                return ConnectResult.ConnectOk;
            }
            else if (communicationType == 3)
            {
                this.gprsLy.linkTimeout = this.communicationParam.HDLCParam.InactivityTimeout / 1000;
                if (!this.gprsLy.SelectDevice())
                {
                    return ConnectResult.GprsError;
                }
                if (!this.gprsLy.ConnectRemoteDcu())
                {
                    return ConnectResult.GprsError;
                }
                return ConnectResult.ConnectOk;
            }
            else if (communicationType == 4)
            {
                this.feignGprsLy.GprsParams = this.communicationParam.GprsParam;
                if (!this.feignGprsLy.ConnectServer())
                {
                    return ConnectResult.GprsError;
                }
                return ConnectResult.ConnectOk;
            }
            else if (communicationType == 6)
            {
                driverBy.PhysicalParameterSerialPort = communicationParam.DriverByParam.PhysicalParameterSerialPort;
                driverBy.PhysicalParameterDriverBy = communicationParam.DriverByParam.PhysicalParameterDriverBy;
                driverBy.ProtocolParameterWrap = communicationParam.DriverByParam.ProtocolParameterWrap;
                driverBy.ProtocolParameterHDLC = communicationParam.DriverByParam.ProtocolParameterHDLC;
                driverBy.DriverByConnObject = communicationParam.DriverByParam.DriverByConnObject;
                driverBy.DriverByConnType = communicationParam.DriverByParam.DriverByConnType;

                if (!this.driverBy.Connect())
                {
                    return ConnectResult.GprsError;
                }
                deviceConnected = true;
                return ConnectResult.ConnectOk;
            }
            else
            {
                return ConnectResult.ConnectInvalid;
            }
        }
    }

}
