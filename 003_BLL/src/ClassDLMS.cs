using System;
using System.Collections.Generic;
using System.Data;
using Melsazo.DLMS;

namespace BLL
{
    /// <summary>
    /// BLL's session over one protocol engine (_classDLMS): the per-class wrappers that act on it,
    /// the link parameters, the keys the program hands in, and the connect that first reads the
    /// meter's serial number and frame counter over the public client when asked to.
    /// </summary>
    public class ClassDLMS
    {
        public delegate void DGetMeterKeysFromHES(string MeterNo);

        // Last error of any wrapper; wrappers write it, ErrorMessage reads it.
        public static string _errMessage = "";
        public static string errorMessageEx = "";
        public static int projectType;
        public static bool bProfileClockStatus;
        public static bool bProfileClockDeviation;
        public static bool bReadFrameCounterWhenPublicConn;
        // OBIS (hex) of the serial number read over the public client.
        public static string bReadFrameCounterOBIS = "0000600100FF";
        // true: the serial number comes as an octet string of ASCII codes.
        public static bool? bSerialNumberOctstring;
        public static bool bGetMeterKeysFromHES;
        public static bool bActionFrameCounter;
        public static string FrameCounterObisHex = "";
        public static bool bBatchTool;
        public static bool IsLoadKeyByUser;
        public static DataSet dsBatchToolKey;

        public Melsazo.DLMS.ClassDLMS _classDLMS;
        public CommunicationParameters communicationParameters;

        public ClassData classData;
        public ClassRegister classRegister;
        public ClassExtendRegister classExtendRegister;
        public ClassDemandRegister classDemandRegister;
        public ClassClock classClock;
        public ClassProfileGeneric classProfileGeneric;
        public ClassCompactData classCompactData;
        public ClassAssociationLN classAssociationLN;
        public ClassRegisterActivation classRegisterActivation;
        public ClassRegisterMonitor classRegisterMonitor;
        public ClassSpecialDaysTable classSepcialDaysTable;
        public ClassSchedule classSchedule;
        public ClassScriptTable classScriptTable;
        public ClassActivityCalendar classActivityCalendar;
        public ClassDisconnect classDisconnect;
        public ClassImageTransfer classImageTransfer;
        public ClassLimiter classLimiter;
        public ClassLimiter1 classLimiter1;
        public ClassAutoAnswer classAutoAnswer;
        public ClassAutoConnect classAutoConnect;
        public ClassCommunicationPortProtection classCommunicationPortProtection;
        public ClassDebtFunctionalParameters classDebtFunctionalParameters;
        public ClassPaymentFunctionalParameters classPaymentFunctionalParameters;
        public ClassExtendedData classExtendedData;
        public ClassIECHDLCSetup classIECHDLCSetup;
        public ClassIECLocalPortSetup classIecLocalPortSetup;
        public ClassIEC61334432LLCSetup classIEC61334432LLCSetup;
        public ClassGPRSModemSetup classGPRSModemSetup;
        public ClassGSMDiagnosticV1 classGSMDiagnosticV1;
        public ClassModemConfiguration classModemConfiguration;
        public ClassPPPSetup classPppSetup;
        public ClassTcpUdpSetup classTcpUdpSetup;
        public ClassIpv4Setup classIpv4Setup;
        public ClassIPv6Setup classIpv6Setup;
        public ClassMacAddressSetup classMacAddressSetup;
        public ClassMessageHandler classMessageHandler;
        public ClassMBusClient classMBusClient;
        public ClassLTEmonitoring11 classLTEmonitoring11;
        public ClassPushSetupV2 classPushSetupV2;
        public ClassSFSKActiveInitiator classSFSKActiveInitiator;
        public ClassSFSKMACCounters classSFSKMACCounters;
        public ClassSFSKMACSynchronizationTimeouts classSFSKMACSynchronizationTimeouts;
        public ClassSFSKPhyNMACSetUp classSFSKPhyNMACSetUp;
        public ClassSFSKReportingSystemList classSFSKReportingSystemList;
        public ClassG3Plc6LoWPANAdaptationLayerSetup classG3Plc6LoWPANAdaptationLayerSetup;
        public ClassG3PlcMacLayerCounters classG3PlcMacLayerCounters;
        public ClassG3PlcMacSetup classG3PlcMacSetup;
        public Class30040_PLCG3_MacBandAndToneControl class30040_PLCG3_MacBandAndToneControl;
        public ClassPrimePlcApplicationIdentification classPrimePlcApplicationIdentification;
        public ClassZigBeeSASFragmentation classZigBeeSASFragmentation;
        public ClassZigBeeSASJoin classZigBeeSASJoin;
        public ClassZigBeeSASStartUp classZigBeeSASStartUp;
        public ClassZigBeeSETCControl classZigBeeSETCControl;
        public ClassZigBeeTunnelSetup classZigBeeTunnelSetup;

        public ushort PublicAddress = 0x10;
        public int ClientType;
        public int ProjectSubType;
        public string CurrentUsingKey = "";
        public string DefaultBKey = "";
        public string DefaultUKey = "";
        public string Aes256EncryptKey = "";
        public string SerialNumberInMeter = "";
        public int ChangeKeyMode;
        public bool ChangeKeyNeedEncrypt = true;
        public bool UsingSecretEKey;
        public bool IsNeedDlmsDisconnectInPublicConn;
        public bool IsUseGbtInPublicConnWhenGbtConn;
        public DGetMeterKeysFromHES GetMeterKeysFromHES;

        private string defaultAKey = "", defaultEKey = "", defaultHlsKey = "", defaultLlsKey = "", defaultMasterKey = "";

        public ClassDLMS()
        {
            _classDLMS = new Melsazo.DLMS.ClassDLMS();
            communicationParameters = new CommunicationParameters(this);
            classData = new ClassData(this);
            classRegister = new ClassRegister(this);
            classExtendRegister = new ClassExtendRegister(this);
            classDemandRegister = new ClassDemandRegister(this);
            classClock = new ClassClock(this);
            classProfileGeneric = new ClassProfileGeneric(this);
            classCompactData = new ClassCompactData(this);
            classAssociationLN = new ClassAssociationLN(this);
            classRegisterActivation = new ClassRegisterActivation(this);
            classRegisterMonitor = new ClassRegisterMonitor(this);
            classSepcialDaysTable = new ClassSpecialDaysTable(this);
            classSchedule = new ClassSchedule(this);
            classScriptTable = new ClassScriptTable(this);
            classActivityCalendar = new ClassActivityCalendar(this);
            classDisconnect = new ClassDisconnect(this);
            classImageTransfer = new ClassImageTransfer(this);
            classLimiter = new ClassLimiter(this);
            classLimiter1 = new ClassLimiter1(this);
            classAutoAnswer = new ClassAutoAnswer(this);
            classAutoConnect = new ClassAutoConnect(this);
            classCommunicationPortProtection = new ClassCommunicationPortProtection(this);
            classDebtFunctionalParameters = new ClassDebtFunctionalParameters(this);
            classPaymentFunctionalParameters = new ClassPaymentFunctionalParameters(this);
            classExtendedData = new ClassExtendedData(this);
            classIECHDLCSetup = new ClassIECHDLCSetup(this);
            classIecLocalPortSetup = new ClassIECLocalPortSetup(this);
            classIEC61334432LLCSetup = new ClassIEC61334432LLCSetup(this);
            classGPRSModemSetup = new ClassGPRSModemSetup(this);
            classGSMDiagnosticV1 = new ClassGSMDiagnosticV1(this);
            classModemConfiguration = new ClassModemConfiguration(this);
            classPppSetup = new ClassPPPSetup(this);
            classTcpUdpSetup = new ClassTcpUdpSetup(this);
            classIpv4Setup = new ClassIpv4Setup(this);
            classIpv6Setup = new ClassIPv6Setup(this);
            classMacAddressSetup = new ClassMacAddressSetup(this);
            classMessageHandler = new ClassMessageHandler(this);
            classMBusClient = new ClassMBusClient(this);
            classLTEmonitoring11 = new ClassLTEmonitoring11(this);
            classPushSetupV2 = new ClassPushSetupV2(this);
            classSFSKActiveInitiator = new ClassSFSKActiveInitiator(this);
            classSFSKMACCounters = new ClassSFSKMACCounters(this);
            classSFSKMACSynchronizationTimeouts = new ClassSFSKMACSynchronizationTimeouts(this);
            classSFSKPhyNMACSetUp = new ClassSFSKPhyNMACSetUp(this);
            classSFSKReportingSystemList = new ClassSFSKReportingSystemList(this);
            classG3Plc6LoWPANAdaptationLayerSetup = new ClassG3Plc6LoWPANAdaptationLayerSetup(this);
            classG3PlcMacLayerCounters = new ClassG3PlcMacLayerCounters(this);
            classG3PlcMacSetup = new ClassG3PlcMacSetup(this);
            class30040_PLCG3_MacBandAndToneControl = new Class30040_PLCG3_MacBandAndToneControl(this);
            classPrimePlcApplicationIdentification = new ClassPrimePlcApplicationIdentification(this);
            classZigBeeSASFragmentation = new ClassZigBeeSASFragmentation(this);
            classZigBeeSASJoin = new ClassZigBeeSASJoin(this);
            classZigBeeSASStartUp = new ClassZigBeeSASStartUp(this);
            classZigBeeSETCControl = new ClassZigBeeSETCControl(this);
            classZigBeeTunnelSetup = new ClassZigBeeTunnelSetup(this);
        }

        public string ErrorMessage { get { return _errMessage; } }
        public string ErrorMessageEx { get { return errorMessageEx; } set { errorMessageEx = value; } }
        // The profile reads choose their scaler table by it (ClassProfileGeneric hands it to its helper).
        public int ProjectType { get { return projectType; } set { projectType = value; classProfileGeneric.ProjectType = value; } }
        public bool Connected { get { return _classDLMS.DeviceConnected; } }
        public bool DeviceConnected { get { return _classDLMS.DeviceConnected; } }
        public Melsazo.DLMS.CommunicationParameters CommunicationParam { get { return _classDLMS.CommunicationParam; } }

        // The default keys are the engine's keys at once; a caller may still override one
        // in the engine after setting it here. No key (a default key no setting gives) is an empty one.
        private SecurityInfoParameters SecInfo { get { return _classDLMS.CommunicationParam.SecInfo; } }
        public string DefaultAKey { get { return defaultAKey; } set { defaultAKey = value ?? ""; SecInfo.UsingAuthenticationKey = defaultAKey; } }
        public string DefaultEKey { get { return defaultEKey; } set { defaultEKey = value ?? ""; SecInfo.UsingEncryptionKey = defaultEKey; } }
        public string DefaultHlsKey { get { return defaultHlsKey; } set { defaultHlsKey = value ?? ""; SecInfo.UsingHlsKey = defaultHlsKey; } }
        public string DefaultLlsKey { get { return defaultLlsKey; } set { defaultLlsKey = value ?? ""; SecInfo.UsingLlsKey = defaultLlsKey; } }
        public string DefaultMasterKey { get { return defaultMasterKey; } set { defaultMasterKey = value ?? ""; SecInfo.UsingMasterKey = defaultMasterKey; } }

        public CommunicationLog OnSendData { get { return _classDLMS.OnSentData; } set { _classDLMS.OnSentData = value; } }
        public CommunicationLog OnReceivedData { get { return _classDLMS.OnReceivedData; } set { _classDLMS.OnReceivedData = value; } }
        public DLMSStateChange OnStateChange { get { return _classDLMS.OnStateChange; } set { _classDLMS.OnStateChange = value; } }
        public string ConformanceBlock { get { return _classDLMS.ConformanceBlock; } set { _classDLMS.ConformanceBlock = value; } }
        public string CuskLoraOneUpgradeAddress { get { return _classDLMS.CuskLoraOneUpgradeAddress; } set { _classDLMS.CuskLoraOneUpgradeAddress = value; } }
        public uint FrameCounter { get { return _classDLMS.FrameCounter; } set { _classDLMS.FrameCounter = value; } }
        public int GbtPduSize { get { return _classDLMS.GbtPduSize; } set { _classDLMS.GbtPduSize = value; } }
        public bool IsCipherBySC { get { return _classDLMS.IsCipherBySC; } set { _classDLMS.IsCipherBySC = value; } }
        public bool IsDcuXmlToProfileBuffer { set { _classDLMS.IsDcuXmlToProfileBuffer = value; } }
        public bool IsGeneralSigning { get { return _classDLMS.IsGeneralSigning; } set { _classDLMS.IsGeneralSigning = value; } }
        public bool IsJustReturnSetPdu { get { return _classDLMS.IsJustReturnSetPdu; } set { _classDLMS.IsJustReturnSetPdu = value; } }
        public string JustReturnSetPduValue { get { return _classDLMS.JustReturnSetPduValue; } set { _classDLMS.JustReturnSetPduValue = value; } }
        public bool KeyAgreementEnable { get { return _classDLMS.KeyAgreementEnable; } set { _classDLMS.KeyAgreementEnable = value; } }
        public KeyPairInfo KeyPair_Signing { get { return _classDLMS.KeyPair_Signing; } set { _classDLMS.KeyPair_Signing = value; } }
        public string MeterNo_Child { get { return _classDLMS.MeterNo_Child; } set { _classDLMS.MeterNo_Child = value; } }
        public string MeterNo_Mother { get { return _classDLMS.MeterNo_Mother; } set { _classDLMS.MeterNo_Mother = value; } }
        public int ModemActived { get { return _classDLMS.ModemActived; } set { _classDLMS.ModemActived = value; } }
        public byte SC_SecurityControl { get { return _classDLMS.SC_SecurityControl; } set { _classDLMS.SC_SecurityControl = value; } }
        public bool bDedKeyAfterAARQ { get { return _classDLMS.bDedKeyAfterAARQ; } set { _classDLMS.bDedKeyAfterAARQ = value; } }
        public bool bGbtAfterAARQ { get { return _classDLMS.bGbtAfterAARQ; } set { _classDLMS.bGbtAfterAARQ = value; } }
        public bool bGeneralProtectionAfterAARQ { get { return _classDLMS.bGeneralProtectionAfterAARQ; } set { _classDLMS.bGeneralProtectionAfterAARQ = value; } }
        public bool bPreEstablished { get { return _classDLMS.bPreEstablished; } set { _classDLMS.bPreEstablished = value; } }
        public bool bPreEstablished_WithHdlcConn { get { return _classDLMS.bPreEstablished_WithHdlcConn; } set { _classDLMS.bPreEstablished_WithHdlcConn = value; } }
        public int iConnectType { get { return _classDLMS.iConnectType; } set { _classDLMS.iConnectType = value; } }

        /// <summary>Connects with the key check of the engine (encryptKey).</summary>
        public ConnectResult Open(byte[] encryptKey)
        {
            return Connect(() => _classDLMS.DeviceConnect(encryptKey));
        }

        public ConnectResult DeviceConnect()
        {
            return Connect(() => _classDLMS.DeviceConnect());
        }

        public ConnectResult DeviceConnectCGI()
        {
            return Connect(() => _classDLMS.DeviceConnectCGI());
        }

        public ConnectResult DlmsConnect()
        {
            UseCurrentKey();
            return Result(_classDLMS.DlmsConnect());
        }

        public string DlmsConnect_GetXMLorPDU(byte[] ctos, byte[] dekBuf, bool bGetXml)
        {
            UseCurrentKey();
            return _classDLMS.DlmsConnect_GetXMLorPDU(ctos, dekBuf, bGetXml);
        }

        public void Close(bool needDlmsDisconnect)
        {
            _classDLMS.DeviceDisconnect(needDlmsDisconnect);
        }

        /// <summary>
        /// Hands new global keys to the security setup object (method 2) under the master key, as
        /// ChangeKeyMode picks (as for the engine's secret change: 0 key wrap then CRC form, 1 key
        /// wrap only, 2 CRC form only); a key the meter took becomes the default key of its kind
        /// (0 E, 2 A).
        /// </summary>
        public bool ChangeGlobalKey(List<KeyData> keyList, string meterNo, string obis, string ivy = null)
        {
            Melsazo.DLMS.ClassSecuritySetup security = _classDLMS.ClassSecuritySetup;
            security.OBISCode = obis;
            security.MethodID = 2;
            bool ok;
            if (ChangeKeyMode == 1)
                ok = ivy == null ? security.GlobalKeyTransfer_UseWrap(DefaultMasterKey, keyList) : security.GlobalKeyTransfer_UseWrap(DefaultMasterKey, keyList, ivy);
            else if (ChangeKeyMode == 2)
                ok = ivy == null ? security.GlobalKeyTransfer_UseCrc(DefaultMasterKey, keyList) : security.GlobalKeyTransfer_UseCrc(DefaultMasterKey, keyList, ivy);
            else
                ok = ivy == null ? security.GlobalKeyTransfer(DefaultMasterKey, keyList) : security.GlobalKeyTransfer(DefaultMasterKey, keyList, ivy);
            if (!ok)
            {
                _errMessage = _classDLMS.ResultMessage;
                return false;
            }
            foreach (KeyData key in keyList)
            {
                if (key.KeyType == (byte)FC_Transfer_Key.FC_Ek) DefaultEKey = key.KeyValue;
                else if (key.KeyType == (byte)FC_Transfer_Key.FC_Ak) DefaultAKey = key.KeyValue;
            }
            return true;
        }

        // The key the user connects with is the LLS secret or the HLS key, by mechanism.
        private void UseCurrentKey()
        {
            if (string.IsNullOrEmpty(CurrentUsingKey)) return;
            string mechanism = (_classDLMS.CommunicationParam.AARQParam.MechanismName ?? "").ToUpper();
            if (mechanism.StartsWith("LOW")) SecInfo.UsingLlsKey = CurrentUsingKey;
            else if (mechanism.StartsWith("HIGH")) SecInfo.UsingHlsKey = CurrentUsingKey;
        }

        private ConnectResult Result(ConnectResult result)
        {
            if (result != ConnectResult.ConnectOk) _errMessage = _classDLMS.ResultMessage;
            return result;
        }

        private ConnectResult Connect(Func<ConnectResult> connect)
        {
            _errMessage = "";
            SerialNumberInMeter = "";
            if (bReadFrameCounterWhenPublicConn && _classDLMS.CommunicationParam.HDLCParam.ClientMACAddress != PublicAddress)
            {
                ConnectResult pub = PublicConnect(connect);
                if (pub != ConnectResult.ConnectOk) return pub;
            }
            UseCurrentKey();
            return Result(connect());
        }

        /// <summary>
        /// Connects as the public client (no security, no ciphering) to read the serial number and
        /// the frame counter of the client that follows, then loads that meter's keys.
        /// </summary>
        private ConnectResult PublicConnect(Func<ConnectResult> connect)
        {
            Melsazo.DLMS.CommunicationParameters param = _classDLMS.CommunicationParam;
            ushort client = param.HDLCParam.ClientMACAddress;
            string mechanism = param.AARQParam.MechanismName;
            string context = param.AARQParam.ApplicationContextName;
            bool gbt = param.AARQParam.UsageGBT;
            param.HDLCParam.ClientMACAddress = PublicAddress;
            param.AARQParam.MechanismName = "No Security";
            param.AARQParam.ApplicationContextName = context == "SNC" || context == "SN" ? "SN" : "LN";
            param.AARQParam.UsageGBT = gbt && IsUseGbtInPublicConnWhenGbtConn;
            try
            {
                ConnectResult result = Result(connect());
                if (result != ConnectResult.ConnectOk) return result;
                SerialNumberInMeter = ReadSerialNumber();
                uint counter;
                if (!string.IsNullOrEmpty(FrameCounterObisHex) && ReadFrameCounter(out counter))
                    _classDLMS.FrameCounter = counter + 1;
                _classDLMS.DeviceDisconnect(IsNeedDlmsDisconnectInPublicConn);
            }
            finally
            {
                param.HDLCParam.ClientMACAddress = client;
                param.AARQParam.MechanismName = mechanism;
                param.AARQParam.ApplicationContextName = context;
                param.AARQParam.UsageGBT = gbt;
            }
            LoadMeterKeys(client.ToString());
            return ConnectResult.ConnectOk;
        }

        private string ReadSerialNumber()
        {
            _classDLMS.ClassData.OBISCode = bReadFrameCounterOBIS;
            _classDLMS.ClassData.AttributeID = 2;
            if (!_classDLMS.ClassData.GetRequest()) return "";
            string value = Convert.ToString(_classDLMS.ClassData.Value);
            return bSerialNumberOctstring == true ? UsefulFunction.OctetStringToString(value) : value;
        }

        private bool ReadFrameCounter(out uint counter)
        {
            counter = 0;
            if (bActionFrameCounter)
            {
                _classDLMS.ClassActionFrameCounter.OBISCode = FrameCounterObisHex;
                _classDLMS.ClassActionFrameCounter.MethodID = 1;
                if (!_classDLMS.ClassActionFrameCounter.ExcuteCommand()) return false;
                counter = _classDLMS.ClassActionFrameCounter.FrameCounter;
                return true;
            }
            _classDLMS.ClassData.OBISCode = FrameCounterObisHex;
            _classDLMS.ClassData.AttributeID = 2;
            return _classDLMS.ClassData.GetRequest() && uint.TryParse(Convert.ToString(_classDLMS.ClassData.Value), out counter);
        }

        // Keys of the meter just identified: the program's HES hook, the batch tool's key set or
        // the key table; keys the user loaded stay.
        private void LoadMeterKeys(string clientMacAddress)
        {
            if (string.IsNullOrEmpty(SerialNumberInMeter) || IsLoadKeyByUser) return;
            if (GetMeterKeysFromHES != null)
            {
                GetMeterKeysFromHES(SerialNumberInMeter);
                return;
            }
            if (!bBatchTool && !bGetMeterKeysFromHES) return;
            SecurityInfoParameters secInfo = SecInfo;
            DBObjectLists db = DBObjectLists.GetInstance();
            db.Aes256EncryptKey = Aes256EncryptKey;
            if (bBatchTool)
                db.GetMeterCurrentKey(dsBatchToolKey, SerialNumberInMeter, clientMacAddress, false, ref secInfo);
            else
                db.GetMeterCurrentKey(SerialNumberInMeter, clientMacAddress, false, ref secInfo);
        }
    }
}
