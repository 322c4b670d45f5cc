/*
 * Client-side facade for a DLMS/COSEM meter session. It owns one CommunicationParameters and the
 * ProtocolManager built from it, creates one helper object per interface class (each given this
 * instance), and forwards most settings straight to the ProtocolManager. A session normally runs
 * in this order: SetCommunicationType, then a connect method (gated by a one-time license check
 * and, on some paths, an encrypted-key check), then Identification. Identification performs the
 * HLS step the AARQ parameters select and then copies the wrapper flags onto the protocol. Reads,
 * direct XML/PDU exchanges and secret-key changes come after that, and key changes require a
 * high-security association. Failures are reported through return values plus the static
 * resMessage, and disconnects and reconnects are signalled through the OnStateChange delegate.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.IO;
using System.Text;
using System.Xml;
using System.Diagnostics;
using System.Security.Cryptography;
using System.Windows.Forms;
using License;
using Melsazo.DLMS.Algorithm;

namespace Melsazo.DLMS
{
    public class ClassDLMS
    {
        /// <summary>
        /// Central protocol engine, created in the constructor from communicationParam. Most
        /// properties of this class read and write its state directly, so nothing here works until
        /// the constructor has assigned it.
        /// </summary>
        private ProtocolManager protocolManager;
        /// <summary>
        /// Parameter set created first in the constructor and handed to the ProtocolManager
        /// constructor. The AARQ, security, HDLC and driver settings read throughout this class all
        /// come from it.
        /// </summary>
        private CommunicationParameters communicationParam;
        /// <summary>
        /// From here on, one helper per interface class. Each is built in the constructor with this
        /// instance as its only argument and is exposed through a property below.
        /// </summary>
        private ClassData classData;
        private ClassRegister classRegister;
        private ClassExtendedRegister classExtenderRegister;
        private ClassDemandRegister classDemandRegister;
        private ClassClock classClock;
        private ClassProfileGeneric classProfileGeneric;
        private ClassCompactData classCompactData;
        /// <summary>
        /// Association LN helper used for every HLS reply and every secret change. Callers set its
        /// OBISCode and MethodID just before each call, so those members hold whatever the last
        /// caller left there.
        /// </summary>
        private ClassAssociationLN classAssociationLN;
        private ClassAssociationSN classAssociationSN;
        private ClassActionFrameCounter classActionFrameCounter;
        private ClassRegisterMonitor classRegisterMonitor;
        private ClassRegisterActivation classRegisterActivation;
        private ClassSpecialDaysTable classSpecialDaysTable;
        private ClassIECTwistedPair1Setup classIECTwistedPair1Setup;
        private ClassPSTNModemConfig classPSTNModemConfig;
        private ClassSingleActionSchedule classSingleActionSchedule;
        private ClassSchedule classSchedule;
        private ClassPSTNAutoAnswer classPSTNAutoAnswer;
        private ClassPSTNAutoDial classPSTNAutoDial;
        private ClassIECHDLCSetup classIECHDLCSetup;
        private ClassUtilityTables classUtilityTable;
        private ClassSAPAssignment classSAPAssignment;
        private ClassScriptTable classScriptTable;
        private ClassLTEmonitoring classLTEmonitoring;
        private ClassLTEmonitoring11 classLTEmonitoring11;
        private ClassIECLocalPortSetup classIecLocalPortSetup;
        private ClassIECOpticalSetup classIECOpticalSetup;
        private ClassActivityCalendar classActivityCalendar;
        private ClassDisconnect classDisconnect;
        private ClassRegisterTable classRegisterTable;
        private ClassImageTransfer classImageTransfer;
        private ClassLimiter classLimiter;
        private ClassLimiter1 classLimiter1;
        private ClassGPRSModemSetup classGprsModemSetup;
        private ClassSFSKPhyNMACSetUp classSfkPhyNMacSetup;
        /// <summary>
        /// Security Setup helper used for global key transfer (method 2) and key agreement (method
        /// 3). Its OBISCode and MethodID are set right before each use.
        /// </summary>
        private ClassSecuritySetup classSecuritySetup;
        private ClassMBusSlavePortSetup classMBusSlavePortSetup;
        private ClassMBusMasterPortSetup classMBusMasterPortSetup;
        private ClassMBusClient classMBusClient;
        private ClassMBusDiagnostic classMBusDiagnostic;
        private ClassSFSKActiveInitiator classSfkActiveInitiator;
        private ClassSFSKMACCounters classSFSKMACCounters;
        private ClassSFSKMACSynchronizationTimeouts classSFSKMACSynchronizationTimeouts;
        private ClassSFSKReportingSystemList classSFSKReportingSystemList;
        private ClassIEC61334432LLCSetup classIEC61334432LLCSetup;
        private ClassPPPSetup classPppSetup;
        private ClassPushSetup classPushSetup;
        private ClassPushSetupV2 classPushSetupV2;
        private ClassAutoAnswer classAutoAnswer;
        private ClassMessageHandler classMessageHandler;
        private ClassTcpUdpSetup classTcpUdpSetup;
        private ClassIPv4Setup classIpv4Setup;
        private ClassFunctionControl classFunctionControl;
        private ClassWiSUNSetup classWiSUNSetup;
        private ClassSCHCLPWANSetup classSCHCLPWANSetup;
        private ClassSCHCLPWANDiagnostic classSCHCLPWANDiagnostic;
        private ClassLoRaWANSetup classLoRaWANSetup;
        private ClassLoRaWANDiagnostic classLoRaWANDiagnostic;
        private ClassServerMBusPortSetup classServerMBusPortSetup;
        private ClassRPLDiagnostic classRPLDiagnostic;
        private ClassMPLDiagnostic classMPLDiagnostic;
        private ClassWiSUNDiagnostic classWiSUNDiagnostic;
        private ClassMacAddressSetup classMacAddressSetup;
        /// <summary>
        /// Delegate raised by ProtocolStateChange for Disconnected and by Reconnect for Connected.
        /// It may be null, and both callers test for that before invoking it.
        /// </summary>
        private DLMSStateChange stateChangeEvent;

        /// <summary>
        /// Read-only, because the instance is fixed for the life of this object and every
        /// forwarding property below depends on it.
        /// </summary>
        public ProtocolManager ProtocolManager
        {
            get { return protocolManager; }
        }

        /// <summary>
        /// Exposes the shared parameter object. Replacing it here changes only this class's
        /// reference; the ProtocolManager received its own reference in the constructor.
        /// </summary>
        public CommunicationParameters CommunicationParam
        {
            get { return communicationParam; }
            set { communicationParam = value; }
        }

        /// <summary>
        /// This getter/setter pair and the ones that follow only return or replace the helper built
        /// in the constructor. Nothing is created lazily, so a getter returns null only if a caller
        /// has set it so.
        /// </summary>
        public ClassData ClassData
        {
            get { return classData; }
            set { classData = value; }
        }

        public ClassRegister ClassRegister
        {
            get { return classRegister; }
            set { classRegister = value; }
        }

        public ClassExtendedRegister ClassExtenderRegister
        {
            get { return classExtenderRegister; }
            set { classExtenderRegister = value; }
        }

        public ClassDemandRegister ClassDemandRegister
        {
            get { return classDemandRegister; }
            set { classDemandRegister = value; }
        }

        public ClassClock ClassClock
        {
            get { return classClock; }
            set { classClock = value; }
        }

        public ClassProfileGeneric ClassProfileGeneric
        {
            get { return classProfileGeneric; }
            set { classProfileGeneric = value; }
        }

        public ClassCompactData ClassCompactData
        {
            get { return classCompactData; }
            set { classCompactData = value; }
        }

        /// <summary>
        /// The HLS routines in this class use the field behind this property directly, so replacing
        /// it here also changes which instance they call.
        /// </summary>
        public ClassAssociationLN ClassAssociationLN
        {
            get { return classAssociationLN; }
            set { classAssociationLN = value; }
        }

        public ClassAssociationSN ClassAssociationSN
        {
            get { return classAssociationSN; }
            set { classAssociationSN = value; }
        }

        public ClassActionFrameCounter ClassActionFrameCounter
        {
            get { return classActionFrameCounter; }
            set { classActionFrameCounter = value; }
        }

        public ClassRegisterMonitor ClassRegisterMonitor
        {
            get { return classRegisterMonitor; }
            set { classRegisterMonitor = value; }
        }

        public ClassRegisterActivation ClassRegisterActivation
        {
            get { return classRegisterActivation; }
            set { classRegisterActivation = value; }
        }

        public ClassSpecialDaysTable ClassSpecialDaysTable
        {
            get { return classSpecialDaysTable; }
            set { classSpecialDaysTable = value; }
        }

        public ClassIECTwistedPair1Setup ClassIECTwistedPair1Setup
        {
            get { return classIECTwistedPair1Setup; }
            set { classIECTwistedPair1Setup = value; }
        }

        public ClassPSTNModemConfig ClassPSTNModemConfig
        {
            get { return classPSTNModemConfig; }
            set { classPSTNModemConfig = value; }
        }

        public ClassSingleActionSchedule ClassSingleActionSchedule
        {
            get { return classSingleActionSchedule; }
            set { classSingleActionSchedule = value; }
        }

        public ClassSchedule ClassSchedule
        {
            get { return classSchedule; }
            set { classSchedule = value; }
        }

        public ClassPSTNAutoAnswer ClassPSTNAutoAnswer
        {
            get { return classPSTNAutoAnswer; }
            set { classPSTNAutoAnswer = value; }
        }

        public ClassPSTNAutoDial ClassPSTNAutoDial
        {
            get { return classPSTNAutoDial; }
            set { classPSTNAutoDial = value; }
        }

        public ClassIECHDLCSetup ClassIECHDLCSetup
        {
            get { return classIECHDLCSetup; }
            set { classIECHDLCSetup = value; }
        }

        public ClassUtilityTables ClassUtilityTable
        {
            get { return classUtilityTable; }
            set { classUtilityTable = value; }
        }

        public ClassSAPAssignment ClassSAPAssignment
        {
            get { return classSAPAssignment; }
            set { classSAPAssignment = value; }
        }

        public ClassScriptTable ClassScriptTable
        {
            get { return classScriptTable; }
            set { classScriptTable = value; }
        }

        public ClassLTEmonitoring ClassLTEmonitoring
        {
            get { return classLTEmonitoring; }
            set { classLTEmonitoring = value; }
        }

        public ClassLTEmonitoring11 ClassLTEmonitoring11
        {
            get { return classLTEmonitoring11; }
            set { classLTEmonitoring11 = value; }
        }

        public ClassIECLocalPortSetup ClassIecLocalPortSetup
        {
            get { return classIecLocalPortSetup; }
            set { classIecLocalPortSetup = value; }
        }

        public ClassIECOpticalSetup ClassIECOpticalSetup
        {
            get { return classIECOpticalSetup; }
            set { classIECOpticalSetup = value; }
        }

        public ClassActivityCalendar ClassActivityCalendar
        {
            get { return classActivityCalendar; }
            set { classActivityCalendar = value; }
        }

        /// <summary>
        /// The property name differs in case from the field (ClassDisConnect versus
        /// classDisconnect); both refer to the same disconnect helper.
        /// </summary>
        public ClassDisconnect ClassDisConnect
        {
            get { return classDisconnect; }
            set { classDisconnect = value; }
        }

        public ClassRegisterTable ClassRegisterTables
        {
            get { return classRegisterTable; }
            set { classRegisterTable = value; }
        }

        /// <summary>
        /// The property is spelled ClassIamgeTransfer and must be used under that exact name.
        /// </summary>
        public ClassImageTransfer ClassIamgeTransfer
        {
            get { return classImageTransfer; }
            set { classImageTransfer = value; }
        }

        public ClassLimiter ClassLimiter
        {
            get { return classLimiter; }
            set { classLimiter = value; }
        }

        public ClassLimiter1 ClassLimiter1
        {
            get { return classLimiter1; }
            set { classLimiter1 = value; }
        }
        public ClassGPRSModemSetup ClassGprsModemSetup
        {
            get 
            { 
                return classGprsModemSetup; 
            }
            set
            {
                classGprsModemSetup = value;
            }
        }
        public ClassSFSKPhyNMACSetUp ClassSfkPhyNMacSetup
        {
            get { return classSfkPhyNMacSetup; }
            set { classSfkPhyNMacSetup = value; }
        }
        /// <summary>
        /// The key-agreement and key-transfer routines call the field behind this property after
        /// setting its OBISCode and MethodID.
        /// </summary>
        public ClassSecuritySetup ClassSecuritySetup
        {
            get { return classSecuritySetup; }
            set { classSecuritySetup = value; }
        }

        public ClassMBusSlavePortSetup ClassMBusSlavePortSetup
        {
            get { return classMBusSlavePortSetup; }
            set { classMBusSlavePortSetup = value; }
        }
        public ClassMBusMasterPortSetup ClassMBusMasterPortSetup
        {
            get { return classMBusMasterPortSetup; }
            set { classMBusMasterPortSetup = value; }
        }
        public ClassMBusClient ClassMBusClient
        {
            get { return classMBusClient; }
            set { classMBusClient = value; }
        }
        public ClassMBusDiagnostic ClassMBusDiagnostic
        {
            get { return classMBusDiagnostic; }
            set { classMBusDiagnostic = value; }
        }
        public ClassSFSKActiveInitiator ClassSfkActiveInitiator
        {
            get { return classSfkActiveInitiator; }
            set { classSfkActiveInitiator = value; }
        }
        public ClassSFSKMACCounters ClassSFSKMACCounters
        {
            get { return classSFSKMACCounters; }
            set { classSFSKMACCounters = value; }
        }
        public ClassSFSKMACSynchronizationTimeouts ClassSFSKMACSynchronizationTimeouts
        {
            get { return classSFSKMACSynchronizationTimeouts; }
            set { classSFSKMACSynchronizationTimeouts = value; }
        }
        public ClassSFSKReportingSystemList ClassSFSKReportingSystemList
        {
            get { return classSFSKReportingSystemList; }
            set { classSFSKReportingSystemList = value; }
        }
        public ClassIEC61334432LLCSetup ClassIEC61334432LLCSetup
        {
            get { return classIEC61334432LLCSetup; }
            set { classIEC61334432LLCSetup = value; }
        }
        public ClassPPPSetup ClassPppSetup
        {
            get { return classPppSetup; }
            set { classPppSetup = value; }
        }
        public ClassPushSetup ClassPushSetup
        {
            get { return classPushSetup; }
            set { classPushSetup = value; }
        }

        /// <summary>
        /// V2.0 - 2018.02.01
        /// </summary>
        public ClassPushSetupV2 ClassPushSetupV2
        {
            get { return classPushSetupV2 ; }
            set { classPushSetupV2 = value; }
        }
        public ClassAutoAnswer ClassAutoAnswer
        {
            get { return classAutoAnswer; }
            set { classAutoAnswer = value; }
        }
        public ClassMessageHandler ClassMessageHandler
        {
            get { return classMessageHandler; }
            set { classMessageHandler = value; }
        }
        public ClassTcpUdpSetup ClassTcpUdpSetup
        {
            get { return classTcpUdpSetup; }
            set { classTcpUdpSetup = value; }
        }
        public ClassIPv4Setup ClassIpv4Setup
        {
            get { return classIpv4Setup; }
            set { classIpv4Setup = value; }
        }

        public ClassFunctionControl ClassFunctionControl
        {
            get { return classFunctionControl; }
            set { classFunctionControl = value; }
        }
    
        public ClassWiSUNSetup ClassWiSUNSetup
        {
            get { return classWiSUNSetup; }
            set { classWiSUNSetup = value; }
        }

        public ClassSCHCLPWANSetup ClassSCHCLPWANSetup
        {
            get { return classSCHCLPWANSetup; }
            set { classSCHCLPWANSetup = value; }
        }
        public ClassSCHCLPWANDiagnostic ClassSCHCLPWANDiagnostic
        {
            get { return classSCHCLPWANDiagnostic; }
            set { classSCHCLPWANDiagnostic = value; }
        }

        public ClassLoRaWANSetup ClassLoRaWANSetup
        {
            get { return classLoRaWANSetup; }
            set { classLoRaWANSetup = value; }
        }
        public ClassLoRaWANDiagnostic ClassLoRaWANDiagnostic
        {
            get { return classLoRaWANDiagnostic; }
            set { classLoRaWANDiagnostic = value; }
        }
        public ClassServerMBusPortSetup ClassServerMBusPortSetup
        {
            get { return classServerMBusPortSetup; }
            set { classServerMBusPortSetup = value; }
        }

        public ClassRPLDiagnostic ClassRPLDiagnostic
        {
            get { return classRPLDiagnostic; }
            set { classRPLDiagnostic = value; }
        }
        public ClassMPLDiagnostic ClassMPLDiagnostic
        {
            get { return classMPLDiagnostic; }
            set { classMPLDiagnostic = value; }
        }
        public ClassWiSUNDiagnostic ClassWiSUNDiagnostic
        {
            get { return classWiSUNDiagnostic; }
            set { classWiSUNDiagnostic = value; }
        }

        public ClassMacAddressSetup ClassMacAddressSetup
        {
            get { return classMacAddressSetup; }
            set { classMacAddressSetup = value; }
        }

        /// <summary>
        /// Public access to stateChangeEvent. Assigning null silences both the disconnect and the
        /// reconnect notifications.
        /// </summary>
        public DLMSStateChange OnStateChange
        {
            get { return stateChangeEvent; }
            set { stateChangeEvent = value; }
        }

        /// <summary>
        /// The PLC helper properties read fields declared further down. Those fields are filled in
        /// the constructor together with the others.
        /// </summary>
        public ClassPrimePlcCl432Setup ClassPrimePlcCl432Setup
        {
            get { return classPrimePlcCl432Setup; }
            set { classPrimePlcCl432Setup = value; }
        }
        public ClassPrimePlcPhysicalLayerCounters ClassPrimePlcPhysicalLayerCounters
        {
            get { return classPrimePlcPhysicalLayerCounters; }
            set { classPrimePlcPhysicalLayerCounters = value; }
        }
        public ClassPrimePlcMacSetup ClassPrimePlcMacSetup
        {
            get { return classPrimePlcMacSetup; }
            set { classPrimePlcMacSetup = value; }
        }
        public ClassPrimePlcMacFunctionalParameters ClassPrimePlcMacFunctionalParameters
        {
            get { return classPrimePlcMacFunctionalParameters; }
            set { classPrimePlcMacFunctionalParameters = value; }
        }
        public ClassPrimePlcMacCounters ClassPrimePlcMacCounters
        {
            get { return classPrimePlcMacCounters; }
            set { classPrimePlcMacCounters = value; }
        }
        public ClassPrimePlcMacNetworkAdministrationData ClassPrimePlcMacNetworkAdministrationData
        {
            get { return classPrimePlcMacNetworkAdministrationData; }
            set { classPrimePlcMacNetworkAdministrationData = value; }
        }
        public ClassPrimePlcApplicationIdentification ClassPrimePlcApplicationIdentification
        {
            get { return classPrimePlcApplicationIdentification; }
            set { classPrimePlcApplicationIdentification = value; }
        }

        /// <summary>
        /// Payment-related helpers, also filled in the constructor.
        /// </summary>
        public ClassPaymentFunctionalParameters ClassPaymentFunctionalParameters
        {
            get { return classPaymentFunctionalParameters; }
            set { classPaymentFunctionalParameters = value; }
        }
        public ClassFundsFunctionalTables ClassFundsFunctionalTables
        {
            get { return classFundsFunctionalTables; }
            set { classFundsFunctionalTables = value; }
        }
        public ClassContractFunctionalParameters ClassContractFunctionalParameters
        {
            get { return classContractFunctionalParameters; }
            set { classContractFunctionalParameters = value; }
        }
        public ClassDebtFunctionalParameters ClassDebtFunctionalParameters
        {
            get { return classDebtFunctionalParameters; }
            set { classDebtFunctionalParameters = value; }
        }

        /// <summary>
        /// The NTP helper field is declared further down and created in the constructor just after
        /// the payment helpers.
        /// </summary>
        public ClassNTPSetup ClassNtpSetup
        {
            get { return classNtpSetup; }
            set { classNtpSetup = value; }
        }

        /// <summary>
        /// From here on the helpers are public fields with no property wrapper. The constructor
        /// still assigns every one of them.
        /// </summary>
        public ClassSMTPSetup ClassSMTPSetup;
        public ClassExtendedData ClassExtendedData;

        public ClassZigBeeTunnelSetup ClassZigBeeTunnelSetup;
        public ClassZigBeeSASJoin ClassZigBeeSASJoin;
        public ClassZigBeeSASFragmentation ClassZigBeeSASFragmentation;
        public ClassZigBeeSETCControl ClassZigBeeSETCControl;
        public ClassCoTSObjects ClassCoTSObjects;
        public ClassZigBeeDRLCCluster ClassZigBeeDRLCCluster;
        public ClassZigBeeSASStartUp ClassZigBeeSASStartUp;

        public ClassModemConfiguration ClassModemConfiguration;
        public ClassAutoConnect ClassAutoConnect;
        public ClassGSMDiagnostic ClassGSMDiagnostic;
        public ClassGSMDiagnosticV1 ClassGSMDiagnosticV1;

        public ClassAccount ClassAccount;
        public ClassCharge ClassCharge;
        public ClassCredit ClassCredit;
        public ClassArrayManager ClassArrayManager;
        public ClassDataProtection ClassDataProtection;
        public ClassTokenGateway ClassTokenGateway;

        /// <summary>
        /// Dlms 14 Standard
        /// </summary>
        public ClassZigBeeSASStartUp_DlmsStandard ClassZigBeeSASStartUpDlmsStandard;
        public ClassZigBeeSASFragmentation_DlmsStandard ClassZigBeeSASFragmentationDlmsStandard;
        /// <summary>
        /// FWZN
        /// </summary>
        public ClassZigBeeNetworkControl ClassZigBeeNetworkControl;
        public ClassZigBeeSASJoin_DlmsStandard ClassZigBeeSASJoinDlmsStandard;
        public ClassZigBeeTunnelSetup_DlmsStandard ClassZigBeeTunnelSetupDlmsStandard;

        public ClassIPv6Setup ClassIPv6Setup;
        public ClassG3PlcMacLayerCounters ClassG3PlcMacLayerCounters;
        public ClassG3PlcMacSetup ClassG3PlcMacSetup;
        public ClassG3Plc6LoWPANAdaptationLayerSetup ClassG3Plc6LoWPANAdaptationLayerSetup;
        public Class30040_PLCG3_MacBandAndToneControl Class30040_PLCG3_MacBandAndToneControl;
        /// <summary>
        /// Self-defined helpers are referenced through their full namespace, and the constructor
        /// creates them with this instance like the standard ones.
        /// </summary>
        public Melsazo.DLMS.SelfDefineClass.ClassLionSmsTariff ClassLionSmsTariff;
        public Melsazo.DLMS.SelfDefineClass.ClassCetus05KF13A009M_LREventObject ClassCetus05KF13A009M_LREventObject;
        public ClassCommunicationPortProtection ClassCommunicationPortProtection;

        /// <summary>
        /// Static, so the last error text is shared by every instance in the process. Failing paths
        /// set it, and the ResultMessage getter hands it out and clears it.
        /// </summary>
        internal static string resMessage; //for java call this dll 

        #region PLC接口类

        /// <summary>
        /// Backing fields for the PLC helper properties declared above.
        /// </summary>
        private ClassPrimePlcCl432Setup classPrimePlcCl432Setup;
        private ClassPrimePlcPhysicalLayerCounters classPrimePlcPhysicalLayerCounters;
        private ClassPrimePlcMacSetup classPrimePlcMacSetup;
        private ClassPrimePlcMacFunctionalParameters classPrimePlcMacFunctionalParameters;
        private ClassPrimePlcMacCounters classPrimePlcMacCounters;
        private ClassPrimePlcMacNetworkAdministrationData classPrimePlcMacNetworkAdministrationData;
        private ClassPrimePlcApplicationIdentification classPrimePlcApplicationIdentification;
        #endregion

        #region  Adruino
        /// <summary>
        /// Backing fields for the payment helper properties declared above.
        /// </summary>
        private ClassPaymentFunctionalParameters classPaymentFunctionalParameters;
        private ClassFundsFunctionalTables classFundsFunctionalTables;
        private ClassContractFunctionalParameters classContractFunctionalParameters;
        private ClassDebtFunctionalParameters classDebtFunctionalParameters;
        #endregion

        /// <summary>
        /// Backing field for ClassNtpSetup.
        /// </summary>
        private ClassNTPSetup classNtpSetup;

        /// <summary>
        /// Local copy of the value passed to SetCommunicationType. DeviceConnect() and
        /// Identification test this copy, while the ProtocolManager keeps its own.
        /// </summary>
        private int communicationType;

        /// <summary>
        /// Identification uses key agreement instead of a mechanism-specific HLS exchange only when
        /// this is true and keyAgreementKeyIdList holds at least one id.
        /// </summary>
        private bool keyAgreementEnable = false;
        /// <summary>
        /// Null by default. A null or empty list disables key agreement even if keyAgreementEnable
        /// is true.
        /// </summary>
        private List<byte> keyAgreementKeyIdList = null;

        private bool isMeterNo10R;
        /// <summary>
        /// Defaults to true. When set, each HLS routine checks the value the server returns against
        /// a locally computed one instead of accepting any successful reply.
        /// </summary>
        private bool isVerifyFctos = true;

        #region License String
        /// <summary>
        /// Folder in which DeviceConnect looks for license.dll, DLMS.lic and DLMS.Rawx. It starts
        /// as the application base directory and must be changed before the first connect if the
        /// files live elsewhere.
        /// </summary>
        public string LicDir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// Static, so once any instance passes the license check, later DeviceConnect calls on
        /// every instance in the process skip it.
        /// </summary>
        public static bool IsCheckedLic = false;
        #endregion

        /// <summary>
        /// Read-and-clear. The getter returns the last error text and resets it to an empty string,
        /// so a second read straight afterwards returns empty.
        /// </summary>
        public string ResultMessage
        {
            get
            {
                string str = resMessage;
                resMessage = "";
                return str;
            }
        }

        /// <summary>
        /// Read-only here. Change it through SetCommunicationType so the ProtocolManager copy
        /// changes at the same time.
        /// </summary>
        public int CommunicationType
        {
            get
            {
                return communicationType;
            }
        }

        /// <summary>
        /// The send and receive logging callbacks are stored on the ProtocolManager, not in this
        /// class.
        /// </summary>
        public CommunicationLog OnSentData
        {
            get
            {
                return protocolManager.OnSentData;
            }
            set
            {
                protocolManager.OnSentData = value;
            }
        }

        public CommunicationLog OnReceivedData
        {
            get
            {
                return protocolManager.OnRecvData;
            }
            set
            {
                protocolManager.OnRecvData = value;
            }
        }

        /// <summary>
        /// Connection state is always read from the ProtocolManager and never cached here.
        /// </summary>
        public bool ServerConnected
        {
            get
            {
                return protocolManager.ServerConnected;
            }
        }

        /// <summary>
        /// ChangeSecretKey and Unregister test this flag and return false without sending anything
        /// when it is false.
        /// </summary>
        public bool DeviceConnected
        {
            get
            {
                return protocolManager.DeviceConnected;
            }
        }

        #region PreEstablished 相关

        /// <summary>
        /// When true, Identification skips the HLS exchange but still copies the wrapper flags and
        /// marks the association finished.
        /// </summary>
        public bool bPreEstablished
        {
            get
            {
                return protocolManager.bPreEstablished;
            }
            set
            {
                protocolManager.bPreEstablished = value;
            }
        }

        /// <summary>
        /// Pass-through to the ProtocolManager; this class never reads it.
        /// </summary>
        public bool bLLSwithCallingAPTitle
        {
            get
            {
                return protocolManager.bLLSwithCallingAPTitle;
            }
            set
            {
                protocolManager.bLLSwithCallingAPTitle = value;
            }
        }

        /// <summary>
        /// Pass-through to the ProtocolManager; this class never reads it.
        /// </summary>
        public int ModemActived
        {
            get
            {
                return protocolManager.ModemActived;
            }
            set
            {
                protocolManager.ModemActived = value;
            }
        }

        #endregion

        /// <summary>
        /// frame counter当前需要填写的。不能有错。
        /// 因为在general该字段一直主要改动，所以这里不能缓存，必须实时在protocol里获取
        /// </summary>
        public uint FrameCounter
        {
            // Reads the counter through GetFrameCounter each time. GMAC identification also reads
            // this value and then sets it one higher after building its request.
            get
            {
                return protocolManager.GetFrameCounter();
            }
            set
            {
                protocolManager.SetFrameCounter(value);
            }
        }

        /// <summary>
        /// The log switch, log path and the flags below live in statics on UsefulFunction, so
        /// setting them through any instance affects all instances.
        /// </summary>
        public bool bWriteDlmsLog
        {
            get
            {
                return UsefulFunction.bWriteLog;
            }
            set
            {
                UsefulFunction.bWriteLog = value;
            }
        }

        public string WriteDlmsLogPath
        {
            get
            {
                return UsefulFunction.LogPath;
            }
            set
            {
                UsefulFunction.LogPath = value;
            }
        }

        public bool IsCheckWrapHeader
        {
            get
            {
                return UsefulFunction.IsCheckWrapHeader;
            }
            set
            {
                UsefulFunction.IsCheckWrapHeader = value;
            }
        }
        public bool IsSendNormalWhenGBTConn
        {
            get
            {
                return UsefulFunction.IsSendNormalWhenGBTConn;
            }
            set
            {
                UsefulFunction.IsSendNormalWhenGBTConn = value;
            }
        }
        /// <summary>
        /// The window value lives in a static on GbtCommon and is shared process-wide. The getter
        /// casts the stored value to byte.
        /// </summary>
        public byte GBT_Send_W
        {
            get
            {
                return (byte)GbtCommon.GBT_Send_W;
            }
            set
            {
                GbtCommon.GBT_Send_W = value;
            }
        }

        /// <summary>
        /// Security control byte stored on the ProtocolManager. GMAC identification puts it as two
        /// hex digits at the front of both the AAD and the authentication value.
        /// </summary>
        public byte SC_SecurityControl
        {
            get
            {
                return protocolManager.SC_SecurityControl;
            }
            set
            {
                protocolManager.SC_SecurityControl = value;
            }
        }

        public Enum_FrameCounterPlusTime FrameCounterPlusTime
        {
            get
            {
                return UsefulFunction.FrameCounterPlusTime;
            }
            set
            {
                UsefulFunction.FrameCounterPlusTime = value;
            }
        }

        /// <summary>
        /// Pass-through switches for ciphering and signing behaviour, kept on the ProtocolManager.
        /// </summary>
        public bool IsCipherBySC
        {
            get { return protocolManager.IsCipherBySC; }
            set { protocolManager.IsCipherBySC = value; }
        }


        public bool IsGeneralSigning
        {
            get { return protocolManager.IsGeneralSigning; }
            set { protocolManager.IsGeneralSigning = value; }
        }

        /// <summary>
        /// Conformance block text kept on the ProtocolManager; this class only forwards it.
        /// </summary>
        public string ConformanceBlock
        {
            get { return protocolManager.ConformanceBlock; }
            set { protocolManager.ConformanceBlock = value; }
        }

        /// <summary>
        /// Connection type kept on the ProtocolManager. The value 1 makes the keyed DeviceConnect
        /// skip CheckEncrypt and makes Identification skip the HLS step.
        /// </summary>
        public int iConnectType   //连接类型
        {
            get { return protocolManager.iConnectType; }
            set { protocolManager.iConnectType = value; }
        }
        /// <summary>
        /// HDLC连接时是否要先进行协商串口参数(TCP下有效)
        /// 当需要协调HDLC参数时，需要保证HDLC协议是ForTest，以便能去读取修改HDLC协调参数
        /// </summary>
        public bool bPreEstablished_WithHdlcConn
        {
            get
            {
                return protocolManager.bPreEstablished_WithHdlcConn;
            }
            set
            {
                protocolManager.bPreEstablished_WithHdlcConn = value;
            }
        }

        /// <summary>
        /// 用于 Dlms.dll 电表套 MotherChildMeterType
        /// </summary>
        public int MotherChildMeterType
        {
            // Identification tests this value: a non-zero value combined with communication type
            // 1, 2 or 3 makes it return true at once.
            get
            {
                return protocolManager.MotherChildMeterType;
            }
            set
            {
                protocolManager.MotherChildMeterType = value;
            }
        }
        /// <summary>
        /// 用于NEW_YJQ MeterNo_Mother
        /// </summary>
        public string MeterNo_Mother
        {
            get
            {
                return protocolManager.MeterNo_Mother;
            }
            set
            {
                protocolManager.MeterNo_Mother = value;
            }
        }
        /// <summary>
        /// 用于NEW_YJQ MeterNo_Child
        /// </summary>
        public string MeterNo_Child
        {
            get
            {
                return protocolManager.MeterNo_Child;
            }
            set
            {
                protocolManager.MeterNo_Child = value;
            }
        }
        /// <summary>
        /// 用于Dlms.dll 电表套 CuskLoraOneUpgradeAddress
        /// </summary>
        public string CuskLoraOneUpgradeAddress
        {
            get
            {
                return protocolManager.CuskLoraOneUpgradeAddress;
            }
            set
            {
                protocolManager.CuskLoraOneUpgradeAddress = value;
            }
        }

        /// <summary>
        /// 是否在AARQ后的HLS认证后立即发送DedKey.
        /// 该值和AARQParam. UsageDedicatedKey需要设置为true
        ///            true./false为其他功能类下标志
        /// </summary>
        public bool bDedKeyAfterAARQ
        {
            // Identification reads this flag. When it is false and a dedicated key is in use, the
            // frame counter is saved and restarted at 1 after HLS.
            get
            {
                return protocolManager.bDedKeyAfterAARQ;
            }
            set
            {
                protocolManager.bDedKeyAfterAARQ = value;
            }
        }
        /// <summary>
        /// 是否在AARQ后的HLS认证后立即发送GeneralProtection.
        /// 该值和AARQParam. UsageGeneralProtection需要设置为true
        ///            true./false为其他功能类下标志
        /// </summary>
        public bool bGeneralProtectionAfterAARQ
        {
            get
            {
                return protocolManager.bGeneralProtectionAfterAARQ;
            }
            set
            {
                protocolManager.bGeneralProtectionAfterAARQ = value;
            }
        }
        /// <summary>
        /// 是否在AARQ后的HLS认证后立即发送GeneralBlockTransfer.
        /// 该值和AARQParam. UsageGBT需要设置为true
        ///            true./false为其他功能类下标志
        /// </summary>
        public bool bGbtAfterAARQ
        {
            get
            {
                return protocolManager.bGbtAfterAARQ;
            }
            set
            {
                protocolManager.bGbtAfterAARQ = value;
            }
        }

        /// <summary>
        /// HDLC帧响应间隔
        /// </summary>
        public int HdlcFrameInterval
        {
            get
            {
                return protocolManager.HdlcFrameInterval;
            }
            set
            {
                protocolManager.HdlcFrameInterval = value;
            }
        }
        /// <summary>
        /// 对于Modules.2.3支持预先建立连接的情况，
        /// 底表支持HdlcHeart心跳的包，这个参数用来设置是否连接成功后是否发送HDLC心跳包（在TCP连接下）
        /// 当进行ota升级过程中使用
        /// </summary>
        public bool IsSendHdlcHeartBlock
        {
            // Inverted mapping. Setting true clears PollingThreadTerminate, and setting false sets
            // it.
            get
            {
                return !(protocolManager.PollingThreadTerminate);
            }
            set
            {
                protocolManager.PollingThreadTerminate = !value;
            }
        }
        /// <summary>
        /// V2.5 不检查帧计数器后面的数据，在BuildAndDecipheringInvoke中使用。
        /// </summary>
        public bool NotCheckRespond
        {
            get { return protocolManager.NotCheckRespond; }
            set { protocolManager.NotCheckRespond = value; }
        }

        /// <summary>
        /// V2.5 vs.3由于应用初始化(AARQ)加密数据会发生变化，
        /// 提供参数让上层应用判断是否进行解密日志的保存
        /// 默认值为true,即保存
        /// </summary>
        public bool bSaveDecryptPduLog
        {
            get { return protocolManager.bSaveDecryptPduLog; }
            set { protocolManager.bSaveDecryptPduLog = value; }
        }

        /// <summary>
        /// 签名
        /// </summary>
        public KeyPairInfo KeyPair_Signing
        {
            // Signing key pair. The ECDSA mechanism signs with PrivateKeyClient and checks the
            // server with PublicKeyServer, and the parameterless key agreement also reads both, so
            // this must be set before those paths run.
            get { return protocolManager.KeyPair_Signing; }
            set { protocolManager.KeyPair_Signing = value; }
        }

        /// <summary>
        /// 直接发给设备不解析
        /// </summary>
        public bool IsJustReturnSetPdu
        {
            get { return protocolManager.IsJustReturnSetPdu; }
            set { protocolManager.IsJustReturnSetPdu = value; }
        }
        /// <summary>
        /// 直接发给设备不解析
        /// </summary>
        public string JustReturnSetPduValue
        {
            get { return protocolManager.JustReturnSetPduValue; }
            set { protocolManager.JustReturnSetPduValue = value; }
        }

        /// <summary>
        /// GeneralProtection
        /// </summary>
        public GeneralProtection GeneralProtectionType
        {
            // Identification overwrites this with AARQParam.GeneralProtectionType after every
            // successful path, so a value set here before connecting does not survive
            // identification.
            get { return protocolManager.GeneralProtectionType; }
            set { protocolManager.GeneralProtectionType = value; }
        }

        /// <summary>
        /// GeneralCiphering
        /// </summary>
        public GeneralCiphering GeneralCipheringType
        {
            get { return protocolManager.GeneralCipheringType; }
            set { protocolManager.GeneralCipheringType = value; }
        }

        /// <summary>
        /// Key_Agreement
        /// </summary>
        public bool KeyAgreementEnable
        {
            // Identification reads this flag. Together with a non-empty KeyAgreementKeyIdList it
            // replaces the mechanism-specific HLS step.
            get { return keyAgreementEnable; }
            set { keyAgreementEnable = value; }
        }
        /// <summary>
        /// Key_Agreement
        /// </summary>
        public List<byte> KeyAgreementKeyIdList
        {
            // Ids of the keys to agree on. KeyAgreement stores results for types 0, 2 and 3, and
            // ignores other types.
            get { return keyAgreementKeyIdList; }
            set { keyAgreementKeyIdList = value; }
        }

        /// <summary>
        /// FCTOS
        /// </summary>
        public bool IsVerifyFctos   //是否计算验证返回的固件签名值 (FCtoS)
        {
            // Checked by every live HLS mechanism before it decides whether to verify the server's
            // reply value.
            get { return isVerifyFctos; }
            set { isVerifyFctos = value; }
        }

        /// <summary>
        /// 计算验证返回的认证过程中 FC 是否正确
        /// </summary>
        public bool IsVerifyFrameCounter
        {
            // Forwarded to the protocol's security object, which must already exist when this is
            // read or written.
            get { return protocolManager.securityObject.IsVerifyFrameCounter; }
            set { protocolManager.securityObject.IsVerifyFrameCounter = value; }
        }

        /// <summary>
        /// u-gb的每次发送的数据大小
        /// </summary>
        public int GbtPduSize
        {
            // Pass-through to the ProtocolManager.
            get { return protocolManager.GbtPduSize; }
            set { protocolManager.GbtPduSize = value; }
        }


        public bool IsMeterNo10R
        {
            // Stored here only; nothing in this class reads it.
            get { return  isMeterNo10R; }
            set { isMeterNo10R = value; }
        }
        
        /// <summary>
        /// Write-only. It sets a static flag on ParseXML, so it affects every instance and every
        /// later parse.
        /// </summary>
        public bool IsDcuXmlToProfileBuffer
        {
            set { ParseXML.IsDcuXmlToProfileBuffer = value;  }
        }
        /// <summary>
        /// 项目期间要进行的下载的版本号。可能存在一个项目一直下载的一个文件内容，但会不断的生产出一个新的版本进行下载，避免文件冲突。
        /// </summary>
        private string projectVersion;
        public string ProjectVersion
        {
            get { return projectVersion; }
            // The setter keeps this field and the ProtocolManager copy equal. A value set directly
            // on the ProtocolManager would not show up in this getter.
            set
            {
                projectVersion = value;
                protocolManager.ProjectVersion = projectVersion;
            }
        }

        /// <summary>
        /// 认证后跟的数据以字符数计算，而如果在编码时，Tag是1字节，Length也是1字节，则正常情况下数据字符数应该是4
        /// 但某些标准要求8.
        /// </summary>
        private int callingAuthenticationValueLength;
        public int CallingAuthenticationValueLength
        {
            get { return callingAuthenticationValueLength; }
            // The setter mirrors the value into the ProtocolManager. This getter returns only the
            // copy held here.
            set
            { 
                callingAuthenticationValueLength = value;
                protocolManager.CallingAuthenticationValueLength = callingAuthenticationValueLength;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public ClassDLMS()
        {
            // Order matters: the parameters must exist before the ProtocolManager that takes them,
            // and the two callbacks are wired before any helper is built.
            communicationParam = new CommunicationParameters();
            protocolManager = new ProtocolManager(communicationParam);
            // Protocol state changes go through ProtocolStateChange, which passes on only
            // Disconnected.
            protocolManager.OnStateChange = new DLMSStateChange(ProtocolStateChange);
            // Hands this class's Identification method to the ProtocolManager as its OnIdentify
            // callback.
            protocolManager.OnIdentify = new Identification(Identification);

            // Each helper receives this instance as its constructor argument.
            classData = new ClassData(this);
            classRegister = new ClassRegister(this);
            classExtenderRegister = new ClassExtendedRegister(this);
            classDemandRegister = new ClassDemandRegister(this);
            classClock = new ClassClock(this);
            classProfileGeneric = new ClassProfileGeneric(this);
            classAssociationLN = new ClassAssociationLN(this);
            classCompactData = new ClassCompactData(this);
            classAssociationSN = new ClassAssociationSN(this);
            classActionFrameCounter = new ClassActionFrameCounter(this);
            classRegisterMonitor = new ClassRegisterMonitor(this);
            classRegisterTable = new ClassRegisterTable(this);
            classRegisterActivation = new ClassRegisterActivation(this);
            classSpecialDaysTable = new ClassSpecialDaysTable(this);
            classIECTwistedPair1Setup = new ClassIECTwistedPair1Setup(this);
            classPSTNModemConfig = new ClassPSTNModemConfig(this);
            classSingleActionSchedule = new ClassSingleActionSchedule(this);
            classSchedule = new ClassSchedule(this);
            classPSTNAutoAnswer = new ClassPSTNAutoAnswer(this);
            classPSTNAutoDial = new ClassPSTNAutoDial(this);
            classIECHDLCSetup = new ClassIECHDLCSetup(this);
            classUtilityTable = new ClassUtilityTables(this);
            classSAPAssignment = new ClassSAPAssignment(this);
            classScriptTable = new ClassScriptTable(this);
            classLTEmonitoring = new ClassLTEmonitoring(this);
            classLTEmonitoring11 = new ClassLTEmonitoring11(this);
            classIECOpticalSetup = new ClassIECOpticalSetup(this);
            classActivityCalendar = new ClassActivityCalendar(this);
            classDisconnect = new ClassDisconnect(this);
            classImageTransfer = new ClassImageTransfer(this);
            classLimiter = new ClassLimiter(this);
            classLimiter1 = new ClassLimiter1(this);
            classGprsModemSetup = new ClassGPRSModemSetup(this);
            classSfkPhyNMacSetup = new ClassSFSKPhyNMACSetUp(this);
            classSfkActiveInitiator = new ClassSFSKActiveInitiator(this);
            classSFSKMACCounters = new ClassSFSKMACCounters(this);
            classSFSKMACSynchronizationTimeouts = new ClassSFSKMACSynchronizationTimeouts(this);
            classSFSKReportingSystemList = new ClassSFSKReportingSystemList(this);
            classIEC61334432LLCSetup = new ClassIEC61334432LLCSetup(this);
            classPppSetup = new ClassPPPSetup(this);
            classMBusClient = new ClassMBusClient(this);
            classMBusDiagnostic = new ClassMBusDiagnostic(this);
            classMBusMasterPortSetup = new ClassMBusMasterPortSetup(this);
            classMBusSlavePortSetup = new ClassMBusSlavePortSetup(this);
            classSecuritySetup = new ClassSecuritySetup(this);
            classPushSetup = new ClassPushSetup(this);
            classPushSetupV2 = new ClassPushSetupV2(this);
            classAutoAnswer = new ClassAutoAnswer(this);
            classMessageHandler = new ClassMessageHandler(this);
            classTcpUdpSetup = new ClassTcpUdpSetup(this);
            classIpv4Setup = new ClassIPv4Setup(this);
            classFunctionControl = new ClassFunctionControl(this);
            classWiSUNSetup = new ClassWiSUNSetup(this);
            classSCHCLPWANSetup = new ClassSCHCLPWANSetup(this);
            classSCHCLPWANDiagnostic = new ClassSCHCLPWANDiagnostic(this);
            classLoRaWANDiagnostic = new ClassLoRaWANDiagnostic(this);
            classLoRaWANSetup = new ClassLoRaWANSetup(this);
            classServerMBusPortSetup = new ClassServerMBusPortSetup(this);
            classRPLDiagnostic = new ClassRPLDiagnostic(this);       
            // Assigned through the property instead of the field. The setter stores into
            // classMPLDiagnostic, so the result is the same.
            ClassMPLDiagnostic = new ClassMPLDiagnostic(this);
            classWiSUNDiagnostic = new ClassWiSUNDiagnostic(this);
            
            classMacAddressSetup = new ClassMacAddressSetup(this);
            classIecLocalPortSetup = new ClassIECLocalPortSetup(this);

            #region PLC接口类
            // The PLC helpers are created in a different order from their declarations; the order
            // has no bearing on the fields they fill.
            classPrimePlcCl432Setup = new ClassPrimePlcCl432Setup(this);
            classPrimePlcApplicationIdentification = new ClassPrimePlcApplicationIdentification(this);
            classPrimePlcMacCounters = new ClassPrimePlcMacCounters(this);
            classPrimePlcMacFunctionalParameters = new ClassPrimePlcMacFunctionalParameters(this);
            classPrimePlcMacNetworkAdministrationData = new ClassPrimePlcMacNetworkAdministrationData(this);
            classPrimePlcMacSetup = new ClassPrimePlcMacSetup(this);
            classPrimePlcPhysicalLayerCounters = new ClassPrimePlcPhysicalLayerCounters(this);
            #endregion

            #region  Adruino
            classFundsFunctionalTables = new ClassFundsFunctionalTables(this);
            classPaymentFunctionalParameters = new ClassPaymentFunctionalParameters(this);
            classContractFunctionalParameters = new ClassContractFunctionalParameters(this);
            classDebtFunctionalParameters = new ClassDebtFunctionalParameters(this);
            #endregion
            // NTP, SMTP and extended-data helpers. The last two are public fields.
            classNtpSetup = new ClassNTPSetup(this);
            ClassSMTPSetup = new ClassSMTPSetup(this);
            ClassExtendedData = new ClassExtendedData(this);
            
            ClassZigBeeTunnelSetup = new ClassZigBeeTunnelSetup(this);
            ClassZigBeeSASJoin = new ClassZigBeeSASJoin(this);
            ClassZigBeeSASFragmentation = new ClassZigBeeSASFragmentation(this);
            ClassZigBeeSETCControl = new ClassZigBeeSETCControl(this);
            ClassCoTSObjects = new ClassCoTSObjects(this);
            ClassZigBeeDRLCCluster = new ClassZigBeeDRLCCluster(this);
            ClassZigBeeSASStartUp = new ClassZigBeeSASStartUp(this);
            ClassModemConfiguration = new ClassModemConfiguration(this);
            ClassAutoConnect = new ClassAutoConnect(this);
            ClassGSMDiagnostic = new ClassGSMDiagnostic(this);
            ClassGSMDiagnosticV1 = new ClassGSMDiagnosticV1(this);
            ClassAccount = new ClassAccount(this);
            ClassTokenGateway = new ClassTokenGateway(this);
            ClassCharge = new ClassCharge(this);
            ClassCredit = new ClassCredit(this);

            ClassArrayManager = new ClassArrayManager(this);
            ClassDataProtection = new ClassDataProtection(this);

            // Standard-conforming variants of the ZigBee helpers, created next to the older
            // variants so both stay available.
            ClassZigBeeSASStartUpDlmsStandard = new ClassZigBeeSASStartUp_DlmsStandard(this);
            ClassZigBeeSASFragmentationDlmsStandard = new ClassZigBeeSASFragmentation_DlmsStandard(this);
            ClassZigBeeSASJoinDlmsStandard = new ClassZigBeeSASJoin_DlmsStandard(this);
            ClassZigBeeTunnelSetupDlmsStandard = new ClassZigBeeTunnelSetup_DlmsStandard(this);
            ClassZigBeeNetworkControl = new ClassZigBeeNetworkControl(this);
            ClassIPv6Setup = new ClassIPv6Setup(this);
            ClassG3PlcMacLayerCounters = new ClassG3PlcMacLayerCounters(this);
            ClassG3PlcMacSetup = new ClassG3PlcMacSetup(this);
            ClassG3Plc6LoWPANAdaptationLayerSetup = new ClassG3Plc6LoWPANAdaptationLayerSetup(this);
            Class30040_PLCG3_MacBandAndToneControl = new Class30040_PLCG3_MacBandAndToneControl(this);
            // The self-defined helpers come from a nested namespace but take this instance like
            // the rest.
            this.ClassLionSmsTariff = new SelfDefineClass.ClassLionSmsTariff(this);
            this.ClassCetus05KF13A009M_LREventObject = new SelfDefineClass.ClassCetus05KF13A009M_LREventObject(this);
            this.ClassCommunicationPortProtection = new ClassCommunicationPortProtection(this);
        }

        /// <summary>
        /// Returns the file's MD5 as 32 lowercase hex digits, or an empty string when the file does
        /// not exist. The result is also written to the console in both cases.
        /// </summary>
        public static string ComputeMD5(string fileName)
        {
            string hashMD5 = String.Empty;

            //检查文件是否存在
            if (File.Exists(fileName))
            {
                //使用FileStream读取文件
                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    // The whole file stream is hashed in one call; Clear then releases the hash
                    // object.
                    MD5 md5 = MD5.Create();
                    //将文件流传入哈希算法中计算哈希值
                    byte[] fileMD5Bytes = md5.ComputeHash(fs);
                    md5.Clear();

                    //拼接哈希字符串
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < fileMD5Bytes.Length; i++)
                    {
                        // Two lowercase hex digits per byte, so byte 0x0A becomes "0a" and the
                        // 16-byte digest becomes 32 characters.
                        sb.Append(fileMD5Bytes[i].ToString("x2"));
                    }

                    //转换为小写的文件哈希
                    hashMD5 = sb.ToString();
                }
            }
            // Printed even when the file is missing, in which case only the prefix appears.
            Console.WriteLine("md5" + hashMD5);  
            return hashMD5;
        }

        /// <summary>
        /// Opens Explorer with the given file selected. It returns silently when the file does not
        /// exist. The license check uses it to point the user at the .Rawx file.
        /// </summary>
        public static void PositionFile(string sFileFullName)
        {
            if (!File.Exists(sFileFullName))
            {
                return;
            }
            ProcessStartInfo processInfo = new ProcessStartInfo("Explorer.exe");
            // The /select switch makes Explorer open the containing folder and highlight the file.
            processInfo.Arguments = " /select," + sFileFullName;
            System.Diagnostics.Process.Start(processInfo);
        }

        /// <summary>
        /// 设置前置机的通信方式
        /// </summary>
        /// <param name="communicationType">
        /// 通信方式。GPRS,GSM,TCP or UDP
        /// =0 控制台通信（只用于前置机工作）
        /// =1 KFSetupGPRSModem 工作
        /// =2 KFSetupGSMModem
        /// =3 TCP
        /// =4 UDP</param>
        public void SetCommunicationType(int communicationType)
        {
            // Stores the type here for the local checks and also passes it to the ProtocolManager.
            // Both copies must agree, which is why the getter has no setter.
            this.communicationType = communicationType;
            protocolManager.SetCommunicationType(communicationType);
        }

        /// <summary>
        /// Front-end connection that first validates encryptKey with CheckEncrypt. An invalid key
        /// returns ConnectInvalid before any network activity.
        /// </summary>
        public ConnectResult ConnectServer(byte[] encryptKey)
        {
            // Check Decrypt of "KAIFAWT"
            if (!CheckEncrypt(encryptKey))
            {
                return ConnectResult.ConnectInvalid;
            }

            return protocolManager.ConnectServerFepNew();
        }

        /// <summary>
        /// Same front-end connection without the key check.
        /// </summary>
        public ConnectResult ConnectServer()
        {
            return protocolManager.ConnectServerFepNew();
        }

        /// <summary>
        /// Asks the front end for its list of connected devices.
        /// </summary>
        public List<ConInfo> GetOnlineServer()
        {
            return protocolManager.GetOnlineServerFepNew();
        }

        /// <summary>
        /// 用于远程抄表的接口
        /// 目前是通过前置机通过侦听模式来实现的
        /// 满足前提是设置好communicationType。
        /// GPRS,GSM,TCP or UDP
        ///  =0 控制台通信（只用于前置机工作）
        ///  =1 KFSetupGPRSModem 工作
        ///  =2 KFSetupGSMModem
        ///  =3 TCP
        ///  =4 UDP
        /// </summary>
        /// <param name="encryptKey">加密后的串。如果传入空则认为不加密</param>
        /// <returns></returns>
        public ConnectResult DeviceConnect(byte[] encryptKey)
        {
            //正常情况下使用license验证
            if (!IsCheckedLic)
            {

#region Check License
                // License gate, run at most once per process. license.dll must match a fixed
                // digest, then DLMS.lic is read with a fixed application identifier, and DayLeft
                // receives the remaining days.
                string filename = "DLMS"; 
                int DayLeft = 0;
                string path = LicDir + @"\license.dll";
                Console.WriteLine(path);
                // A missing license.dll gives an empty digest from ComputeMD5, so it also returns
                // LicError here. No dialog is shown, and the check runs again on the next call.
                if ( ComputeMD5(path)  !=  "604a6fffe05a6bc0864e82758d79029b")
                { 
                    return ConnectResult.LicError;
                }
                License.Lic lic = new Lic("6ACE12AE-BB0F-44C5-9264-C7E26708AB85");
                // ReadLicenceFile fills DayLeft by reference, and only LicState.VALID lets the
                // connect continue.
                LicState nState = lic.ReadLicenceFile(LicDir + @"\" + filename + ".lic", ref DayLeft);
                if (nState != LicState.VALID)
                {
                    // On an invalid license the user may open the folder containing DLMS.Rawx,
                    // after which Environment.Exit ends the whole process with code -1; the
                    // following return is only reached if Exit does not end it.
                    if (MessageBox.Show("Please send the file [" + filename + ".Rawx] to the provider and apply for license\r\n" +
                        "Do you want to open .Rawx file directory", Lic.GetDescription(nState), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    { PositionFile(LicDir + @"\" + filename + ".Rawx"); }
                    System.Environment.Exit(-1);
                    return ConnectResult.LicError;
                }
                else
                {
                    // Warns but continues when fewer than 30 days remain. For example, DayLeft 12
                    // shows the tip and DayLeft 30 does not.
                    if (DayLeft < 30)
            MessageBox.Show("License will be expired in [" + DayLeft + "] days", "Tip");
                }
#endregion

                // Set only after a valid license, so a failed digest check is repeated on the next
                // call.
                IsCheckedLic = true;
            }

            try
            {
                // Connection type 1 skips the encrypted-key check; every other type must pass
                // CheckEncrypt before the device connect.
                if (iConnectType != 1)
                {
                    // Check Decrypt of "KAIFAWT"
                    if (!CheckEncrypt(encryptKey))
                    {
                        return ConnectResult.ConnectInvalid;
                    }
                }

                // The ProtocolManager performs the actual connect and returns its result
                // unchanged.
                return protocolManager.DeviceConnect();
            }
            catch (System.Exception ex)
            {
                // The message is kept for ResultMessage and the exception is then thrown on to the
                // caller.
                resMessage = ex.Message;
                throw ex;
            }
        }

        /// <summary>
        /// 直接通过192的IP地址连接电表进行抄表的接口函数
        /// 1.0.0.5    1.0.0.6
        /// </summary>
        public ConnectResult DeviceConnect()
        {
            // Same license gate as the keyed overload, but with a different identifier passed to
            // Lic, and with no encrypted-key check afterwards.
            if (!IsCheckedLic)
            {

#region Check License
                string filename = "DLMS";
                int DayLeft = 0;
                string path = LicDir + @"\license.dll";
                Console.WriteLine(path);
                if (ComputeMD5(path) != "604a6fffe05a6bc0864e82758d79029b")
                {
                    return ConnectResult.LicError;
                }
                License.Lic lic = new Lic("1FAE5891-E457-4D19-92F9-1D307C756100");
                LicState nState = lic.ReadLicenceFile(LicDir + @"\" + filename + ".lic", ref DayLeft);
                if (nState != LicState.VALID)
                {
                    if (MessageBox.Show("Please send the file [" + filename + ".Rawx] to the provider and apply for license\r\n" +
                        "Do you want to open .Rawx file directory", Lic.GetDescription(nState), MessageBoxButtons.YesNo) == DialogResult.Yes)
                    { PositionFile(LicDir + @"\" + filename + ".Rawx"); }
                    System.Environment.Exit(-1);
                    return ConnectResult.LicError;
                }
                else
                {
                    if (DayLeft < 30)
                        MessageBox.Show("License will be expired in [" + DayLeft + "] days", "Tip");
                }
#endregion

                IsCheckedLic = true;
            }

            try
            {
                // Only communication types 0, 1, 2, 3, 5, 6 and 7 may connect this way. Type 4 and
                // any other value return ConnectInvalid without touching the link.
                if ((communicationType == 0) ||
                    (communicationType == 1) ||
                    (communicationType == 2) ||
                    (communicationType == 3) ||
                    (communicationType == 5) ||
                    (communicationType == 6) ||
                    (communicationType == 7))
                {
                    return protocolManager.DeviceConnect();
                }
                else
                {
                    return ConnectResult.ConnectInvalid;
                }
            }
            catch (System.Exception ex)
            {
                // Rethrown to the caller; unlike the keyed overload, resMessage is not updated.
                throw ex;
            }
        }
        /// <summary>
        /// 通过CGI进行连接，包括移往GPRS，Narrow，TDD的连接方式
        /// </summary>
        public ConnectResult DeviceConnectCGI()
        {
            // Pure forward to the ProtocolManager, with no license or key check.
            return protocolManager.DeviceConnectCGI();
        }

        /// <summary>
        /// 直接HDLC连接电表的接口
        /// </summary>
        public ConnectResult HdlcConnect()
        {
            // Forces communication type 0 through SetCommunicationType, overwriting any earlier
            // choice, before the direct HDLC connect.
            SetCommunicationType(0);    //初始化通信方式为前置机工作
            
            //不需要进行加密验证
            return protocolManager.DirectConnectWithHdlcOnly();
        }

        /// <summary>
        /// 利用GPRS方式连接电表进行通信（采用GT串口类来连接GPRS模块）
        /// </summary>
        /// <returns></returns>
        public ConnectResult GprsConnect_OnlyPhy()
        {
            // Forces communication type 2 before the GPRS physical connect, again replacing any
            // earlier setting.
            SetCommunicationType(2);    //初始化通信方式为GPRS
            
            //不需要进行加密验证
            return protocolManager.ConnectWithDirectlyGprs_OnlyPhy();
        }

        public void GprsDisconnect_OnlyPhy()
        {
            // Closes the physical GPRS link through ServerDisconect; no DLMS release is sent from
            // here.
            protocolManager.ServerDisconect();
        }

        /// <summary>
        /// 通过基础连接成功后，再建立DLMS的应用连接
        /// </summary>
        /// <returns></returns>
        public ConnectResult DlmsConnect()
        {
            // Second stage after a physical connection succeeded: opens the DLMS application
            // association.
            return protocolManager.DlmsConnect();
        }

        public string DlmsConnect_GetXMLorPDU(byte[] ctos, byte[] dekBuf, bool bGetXml)
        {
            // Builds the association request without sending it. bGetXml selects XML or PDU text,
            // and ctos and dekBuf go to the ProtocolManager unchanged.
            return protocolManager.DlmsConnect_GetXMLorPDU(ctos, dekBuf, bGetXml);

        }

        /// <summary>
        /// Counterpart of DlmsConnect_GetXMLorPDU. It sends caller-prepared request text, with bXml
        /// telling which form sendInfo is in, and recvInfo receives the reply.
        /// </summary>
        public ConnectResult DlmsConnect_SendXMLorPDU(string sendInfo, bool bXml, ref string recvInfo)
        {
            //直接将accociation.lls的最外层的Security Setup Reference设置为传入的0000280000FF
            protocolManager.SetupSecurityObject(false);

            //需要根据传入的参数中的类别判断传入的是pdu还是xml
            //无法进行连贯性操作
            return protocolManager.DlmsConnect_SendXMLorPDU(sendInfo, bXml, ref recvInfo);
        }
        /// <summary>
        /// 不用发送disconnect request命令直接强制关闭dlms协议
        /// </summary>
        /// <param name="isContainReason"></param>
        public void DlmsDisconnect(bool isContainReason)
        {
            // Pure forward; the flag tells the ProtocolManager whether to include a reason.
            protocolManager.DlmsDisconnect(isContainReason);
        }

        /// <summary>
        /// cetus2 的GPRS定制 强制断开GPRS连接
        /// </summary>
        /// <param name="esn">为与产品类型协商，如果为空，则回落至之前的协议断开方式，否则为通过写digitalnodeidentif的方式启动强制断开，需要传入8位设备号</param>
        /// <param name="ident">与esn二选一，固定传入3字节，“KFT”</param>
        public void Cetus02ForceGPRSDisconnect(string esn, string ident="")
        {
            // Pure forward of esn and ident to the ProtocolManager.
            protocolManager.Cetus02ForceGPRSDisconnect(esn, ident);
        }

        /// <summary>
        /// 与设备发送DlmsDisconnect应用断开
        /// </summary>
        public void DlmsDisconnect()
        {
            // Sends the application-level release through the ProtocolManager.
            protocolManager.DlmsDisconnect();
        }

        /// <summary>
        /// 与设备发送HDLC基础断开
        /// </summary>
        public void HdlcDisconnect()
        {
            // Sends the HDLC-level disconnect through the ProtocolManager.
            protocolManager.HdlcDisconnect();
        }

        /// <summary>
        /// 与Device断开连接。仅在前置机通信方式需要断开前置机时才用到。其他通信方式相当于直接调用ServerDisconnect()
        /// Ori : HdlcDisconnect() ("Client", "Server")
        /// </summary>
        /// <param name="needDlmsDisconnect">是否需要发送 Hdlc disconnect 命令。（适用于控制台工作方式）</param>
        /// <returns></returns>
        public bool DeviceDisconnect( bool needDlmsDisconnect)
        {
            // The flag decides whether a disconnect command goes out before the link is dropped.
            // Reconnect calls the ProtocolManager version with true.
            return protocolManager.DeviceDisconnect(needDlmsDisconnect);
        }
        /// <summary>
        /// 与Server断开连接。
        /// </summary>
        /// <returns></returns>
        public bool ServerDisconect()
        {
            // Pure forward; the return value is the ProtocolManager's.
            return protocolManager.ServerDisconect();
        }

        /// <summary>
        /// 采集系统模拟断电及恢复，让设备重新建立一个链路
        /// 将Logical Device和客户机连接状态设为Closed。等待客户机重新连接。
        /// </summary>
        public void ResetConnectStatus()
        {
            // Pure forward; the link state is reset on the ProtocolManager without sending
            // anything from here.
            protocolManager.ResetConnectStatus();
        }
        
        /// <summary>
        /// 常规读取请求，读取某个对象的某个属性
        /// </summary>
        /// <param name="dlmsObj"></param>
        /// <returns></returns>
        public int ReadValueNormal(DlmsObjectInstantce dlmsObj)
        {
            //生成传入的请求对象
            List<ObjectInstance> objInstanceList = new List<ObjectInstance>();
            // Return codes: 0 when the exchange finished (dlmsObj.Value may still be null), 1 when
            // send or receive failed, and 2 when no usable data came back.
            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = dlmsObj.ClassId;
            objInstance.OBISCode = dlmsObj.Obis;
            objInstance.AttrID = dlmsObj.AttributeId;
            objInstanceList.Add(objInstance);

            byte apduTag;
            // The tag byte depends on ConfirmService: 0xC1 when it is set and 0x81 otherwise.
            // Every request builder in this class uses the same rule.
            if (this.communicationParam.AARQParam.ConfirmService)   //需要整个block都是确认的，那么这些都是确认的
            {
                apduTag = 0xC1;	//Confirmed Variable length
            }
            else
            {
                apduTag = 0x81; //Variable length 
            }

            // Builds a get-normal request for the single object from its class id, OBIS code and
            // attribute id.
            string rqXML = ParseXML.BuildGetRequestNormal(apduTag, objInstance);
            string rspXML = "";
            // SendRecvXml performs framing, ciphering and the reply exchange; a false result ends
            // the read with code 1.
            if (!ProtocolManager.SendRecvXml(rqXML, ref rspXML))
            {
                return 1;   //发送报文出错
            }

            Hashtable hashReceiveBuffer = new Hashtable();
            Hashtable hashRealData = new Hashtable();

            // When the parser returns true, the raw table goes through GetBlockData to produce the
            // final values; otherwise the parsed table is used as it is.
            if (ParseXML.ParseXmlToData(ref rspXML, objInstanceList, ref hashReceiveBuffer))
            {
                hashRealData = ProtocolManager.GetBlockData(hashReceiveBuffer, objInstanceList);
            }
            else
            {
                hashRealData = hashReceiveBuffer;
            }

            // GetBlockData can return null, which is reported as code 2.
            if (hashRealData == null)
            {
                return 2;   //接收数据发现有误
            }

            string strTemp;
            string strDataAccessError = "DataAccessError";
            // Results are keyed Data1, Data2 and so on, and a single request only uses Data1. A
            // missing or null entry leaves Value null.
            if (hashRealData.ContainsKey("Data1") && hashRealData["Data1"] != null)
            {
                strTemp = hashRealData["Data1"].ToString();
                // Case-insensitive prefix test over the length of "DataAccessError". Any text
                // starting with it, in any letter case, counts as an access error, and Value is
                // set to null.
                if (string.Compare(strDataAccessError, 0, strTemp, 0, strDataAccessError.Length, true) == 0)
                    dlmsObj.Value = null;
                else
                    dlmsObj.Value = hashRealData["Data1"];
            }
            else
                dlmsObj.Value = null;
            // Also returned when Value ended up null, so callers must check Value as well as the
            // code.
            return 0;
        }


        /// <summary>
        /// 常规读取请求，读取若以一个对象的某个属性
        /// </summary>
        /// <param name="dlmsObjs"></param>
        /// <returns></returns>
        public int ReadValueWithList(DlmsObjectInstantce[] dlmsObjs)
        {
            //生成传入的请求对象
            if (dlmsObjs.Length == 0) return 0;
            // All objects go into one get-with-list request, and the answers map back by position.
            List<ObjectInstance> objInstanceList = new List<ObjectInstance>();
            foreach (DlmsObjectInstantce dlmsObj in dlmsObjs)
            {
                ObjectInstance objInstance = new ObjectInstance();
                objInstance.CLSID = dlmsObj.ClassId;
                objInstance.OBISCode = dlmsObj.Obis;
                objInstance.AttrID = dlmsObj.AttributeId;
                objInstanceList.Add(objInstance);
            }

            // Same confirmed/unconfirmed tag rule as in ReadValueNormal.
            byte apduTag;
            if (this.communicationParam.AARQParam.ConfirmService)   //需要整个block都是确认的，那么这些都是确认的
            {
                apduTag = 0xC1;	//Confirmed Variable length
            }
            else
            {
                apduTag = 0x81; //Variable length 
            }

            // One request carries the whole list in the order of dlmsObjs, which the key loop
            // below relies on.
            string rqXML = ParseXML.BuildGetRequestList(apduTag, objInstanceList);
            string rspXML = "";
            if (!ProtocolManager.SendRecvXml(rqXML, ref rspXML))
            {
                return 1;   //发送报文出错
            }

            Hashtable hashReceiveBuffer = new Hashtable();
            Hashtable hashRealData = new Hashtable();

            // Same block-data rule as in ReadValueNormal, applied to the whole list at once.
            if (ParseXML.ParseXmlToData(ref rspXML, objInstanceList, ref hashReceiveBuffer))
            {
                hashRealData = ProtocolManager.GetBlockData(hashReceiveBuffer, objInstanceList);
            }
            else
            {
                hashRealData = hashReceiveBuffer;
            }

            if (hashRealData == null)
            {
                return 2;   //接收数据发现有误
            }

            string strTemp = "";
            string strKey = "";
            string strDataAccessError = "DataAccessError";
            for (int i = 0; i < dlmsObjs.Length; i++)
            {
                // Position i maps to key Data{i+1}. With three objects the answers are Data1,
                // Data2 and Data3, and a missing key or null entry leaves that object's Value
                // null.
                strKey = "Data" + (i + 1).ToString();             //字段名就是Data1 ~ Data{N}
                if (hashRealData.ContainsKey(strKey))
                {
                    if (hashRealData[strKey] == null)
                    {
                        dlmsObjs[i].Value = null;
                        continue;
                    }
                    strTemp = hashRealData[strKey].ToString();
                    // Same case-insensitive DataAccessError prefix test, applied per element.
                    if (string.Compare(strDataAccessError, 0, strTemp, 0, strDataAccessError.Length, true) == 0)
                        dlmsObjs[i].Value = null;
                    else
                        dlmsObjs[i].Value = hashRealData[strKey];
                }
                else
                    dlmsObjs[i].Value = null;
            }

            // Returns 0 even when some or all values are null, so callers must check each Value.
            return 0;
        }

        /// <summary>
        /// 取得指定ClassId对象上ScalerUnit属性的值
        /// </summary>
        /// <param name="classId"></param>
        /// <param name="obis"></param>
        /// <param name="scalerUnit"></param>
        /// <returns></returns>
        public bool GetScalerUnitWithClassIdAndOBIS(ushort classId, string obis, ref ScalerUnit scalerUnit)
        {
            //生成传入的请求对象
            List<ObjectInstance> objInstanceList = new List<ObjectInstance>();
            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = classId;
            objInstance.OBISCode = obis;
            // Attribute 3 is always requested; classId and obis pick the object.
            objInstance.AttrID = 3;
            objInstanceList.Add(objInstance);

            // Same confirmed/unconfirmed tag rule as the other readers.
            byte apduTag;
            if (this.communicationParam.AARQParam.ConfirmService)   //需要整个block都是确认的，那么这些都是确认的
            {
                apduTag = 0xC1;	//Confirmed Variable length
            }
            else
            {
                apduTag = 0x81; //Variable length 
            }
   
            string rqXML = ParseXML.BuildGetRequestNormal(apduTag, objInstance);
            string rspXML = "";
            if (!ProtocolManager.SendRecvXml(rqXML, ref rspXML))
            {
                return false;   //发送报文出错
            }

            Hashtable hashRealData = new Hashtable();     //里面一般都是结构体，pdu解析后是相关的类
            // Unlike the other readers, the parse result is used directly: there is no
            // GetBlockData step, and the parser's return value is ignored.
            ParseXML.ParseXmlToData(ref rspXML, objInstanceList, ref hashRealData);

            string strTemp;
            string strDataAccessError = "DataAccessError";
            if (hashRealData.ContainsKey("Data1"))
            {
                if (hashRealData["Data1"] == null)
                {
                    return false;
                }

                strTemp = hashRealData["Data1"].ToString();
                if (string.Compare(strDataAccessError, 0, strTemp, 0, strDataAccessError.Length, true) == 0)
                {
                    // The error text itself becomes the ResultMessage so the caller can see which
                    // access error came back.
                    resMessage = strTemp;
                    return false;
                }
                else
                {
                    // A non-error entry is cast to ScalerUnit; an entry of any other type makes
                    // this cast throw.
                    scalerUnit = (ScalerUnit)hashRealData["Data1"];
                    return true;
                }
            }
            else
            {
                // An answer without Data1 is treated as no data.
                resMessage = "No Data Response!";
                return false;
            }
        }

        /// <summary>
        /// 发送XMl并得到返回的xml,返回的字符串用于显示，如果有错误则报错
        /// </summary>
        /// <param name="xml"></param>
        /// <returns></returns>
        public string DirectlySendAndRecvXml(string xml)
        {
            // Returns display text: empty when the exchange fails, the raw reply when it cannot be
            // parsed or formatting throws, and otherwise a formatted document read from the file
            // named by ProtocolManager.CosemXmlName.
            string tempStr = "";
            string rspString = "";
            if (protocolManager.SendRecvXml(xml, ref tempStr))
            {   //如果正确
                // The raw reply is kept as the fallback result for every later failure.
                rspString = tempStr;    //用于记录日志
                try
                {
                    Hashtable hashReceiveBuffer = new Hashtable();
                    Hashtable hashRealData = new Hashtable();
                    if (ParseXML.ParseXmlToData(ref tempStr, null, ref hashReceiveBuffer))
                    {
                        // Requests containing <GetRequestWithList> are passed to GetBlockData with
                        // the extra true argument; all other replies use the two-argument form.
                        if (xml.Contains("<GetRequestWithList>"))
                        {
                            ProtocolManager.GetBlockData(hashReceiveBuffer, null, true);
                        }
                        else
                        {
                            ProtocolManager.GetBlockData(hashReceiveBuffer, null);
                        }                        

                        GC.Collect();
                        XmlDocument xmlDoc = new XmlDocument();
                        // A null resolver stops the loaded document from resolving external
                        // resources such as DTDs.
                        xmlDoc.XmlResolver = null;
                        // The file is read as ASCII, after the block-data step has run.
                        using (StreamReader rdr = new StreamReader(ProtocolManager.CosemXmlName, Encoding.ASCII))
                        {
                            xmlDoc.Load(rdr);

                            // For a get-normal request, the stored root element is wrapped as
                            // GetResponse, GetResponseNormal, InvokeIdAndPriority C1 and Result,
                            // so the text reads like a complete get response.
                            if (xml.Contains("<GetRequestNormal>"))
                            {
                                XmlElement messNode = xmlDoc.DocumentElement; //工作节点
                                XmlElement respond = xmlDoc.CreateElement("GetResponse");
                                XmlElement normal = xmlDoc.CreateElement("GetResponseNormal");
                                respond.AppendChild(normal);
                                XmlElement invokeID = xmlDoc.CreateElement("InvokeIdAndPriority");
                                invokeID.SetAttribute("Value", "C1");
                                normal.AppendChild(invokeID);
                                XmlElement result = xmlDoc.CreateElement("Result");
                                // AppendChild moves the document's root under Result. respond is
                                // never attached to xmlDoc, so only its OuterXml is used.
                                result.AppendChild(messNode);
                                normal.AppendChild(result);

                                rspString = UsefulFunction.ShowFormatXml(respond.OuterXml);  //For GBT Format
                            }
                            else
                            {
                                // Any other request shows the whole stored document.
                                rspString = UsefulFunction.ShowFormatXml(xmlDoc.OuterXml);  //For GBT Format
                                rdr.Close();
                            }
                        }
                        GC.Collect();
                    }
                }
                catch
                {
                    // Any failure during parsing or formatting is swallowed, and whatever
                    // rspString held at that moment is returned, normally the raw reply.
                    return rspString;
                }
            }
            return rspString;
        }

        /// <summary>
        /// 发送XMl并得到返回的xml,返回的字符串用于显示，
        /// </summary>
        /// <returns>是否成功</returns>
        /// <param name="xml">Xml.</param>
        /// <param name="result">Result.</param>
        public bool DirectlySendAndRecvXml(string xml, ref string result)
        {
            // Returns whether the exchange succeeded. result receives the formatted document, or
            // the raw reply if parsing or formatting fails, or on a failed exchange whatever text
            // SendRecvXml left.
            string tempStr = "";
            bool IsSuccessed = protocolManager.SendRecvXml(xml, ref tempStr);
            if (IsSuccessed)
            {
                result = tempStr;
                try
                {
                    Hashtable hashReceiveBuffer = new Hashtable();
                    Hashtable hashRealData = new Hashtable();
                    if (ParseXML.ParseXmlToData(ref tempStr, null, ref hashReceiveBuffer))
                    {
                        // Unlike the string-returning overload, there is no special case for
                        // get-with-list or get-normal requests.
                        ProtocolManager.GetBlockData(hashReceiveBuffer, null);
                        
                        GC.Collect();
                        XmlDocument xmlDoc = new XmlDocument();
                        xmlDoc.XmlResolver = null;
                        using (StreamReader rdr = new StreamReader(ProtocolManager.CosemXmlName, Encoding.ASCII))
                        {
                            xmlDoc.Load(rdr);

                            result =  UsefulFunction.ShowFormatXml(xmlDoc.OuterXml);  //For GBT Format
                            rdr.Close();
                        }
                        GC.Collect();
                    }
                }
                catch
                {
                    // Exceptions keep the success flag and leave result holding the raw reply.
                    return IsSuccessed;
                }
            }
            else
            {
                result =  tempStr;
            }
            return IsSuccessed;
        }

        /// <summary>
        /// 发送Pdu并得到返回的Pdu
        /// </summary>
        /// <param name="pduSend"></param>
        /// <returns></returns>
        public string DirectlySendAndRecvPdu(string pduSend, bool encryptRequired = true)
        {
            // encryptRequired defaults to true and is passed on unchanged.
            return protocolManager.DirectlySendAndRecvPdu(pduSend, encryptRequired);
        }

        public string DirectlySendAndRecvPdu_NonSecurity(string pduSend)
        {
            // Sends the PDU through the ProtocolManager's non-security path.
            return protocolManager.DirectlySendAndRecvPdu_NonSecurity(pduSend);
        }

        /// <summary>
        /// 常规请求，通过xml字符串，得到对象ID，属性ID，对象方法ID得到相应的请求等。
        /// </summary>
        /// <param name="classid"></param>
        /// <param name="obis"></param>
        /// <param name="attributeid"></param>
        /// <returns></returns>
        public string GeneralDlmsGetRequest(ushort classid, string obis, byte attributeid)
        {
            // Reads one attribute and returns the inner XML of the reply's Data node. It returns
            // null when the exchange fails, when no node is found, or when the node has another
            // name.
            List<ObjectInstance> objInstanceList = new List<ObjectInstance>();
            ObjectInstance objInstance = new ObjectInstance();
            objInstance.CLSID = classid;
            objInstance.OBISCode = obis;
            objInstance.AttrID = attributeid;
            objInstanceList.Add(objInstance);
            byte apduTag;

            // Same confirmed/unconfirmed tag rule, read here through the public property.
            if (this.CommunicationParam.AARQParam.ConfirmService)
            {
                apduTag = 0xC1;	//Confirmed Variable length
            }
            else
            {
                apduTag = 0x81; //Variable length 
            }

            string Request_xml = ParseXML.BuildGetRequestNormal(apduTag, objInstance);
            string response_xml = "";
            if (!this.ProtocolManager.SendRecvXml(Request_xml, ref response_xml))
            {
                return null;
            }

            XmlNode xmlnode;
            // ParseXmlGetData returns through its out argument the node the answer is taken from.
            ParseXML.ParseXmlGetData(response_xml, out  xmlnode);

            if (null != xmlnode)
            {
                if (xmlnode.Name == "Data")
                {
                    return xmlnode.InnerXml;
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Encrypts StoC with HighSecurityLevelKey through Security and sends it as the method 1
        /// reply to the Association LN object. It returns only whether that call succeeded, without
        /// checking the server's answer.
        /// </summary>
        public bool Identification_Invalid()
        {
            // For TC1004 Code Through
            // Call GetRandomSTOC and encrypt it, the send AARQ and receive AARE,
            //   but do nothing else after receive data successfully

            string str = protocolManager.GetRandomSTOC();
            // The key comes from AARQParam.HighSecurityLevelKey, not from SecInfo.UsingHlsKey as
            // in the regular AES mechanism.
            Security MySecurity = new Security(communicationParam.AARQParam.HighSecurityLevelKey, EncryptType.AES);
            try
            {
                // Init runs only when the object is not initialised yet, and a failed init returns
                // false.
                if (!MySecurity.IsInit && !MySecurity.Init())
                {
                    return false;
                }

                string CT = "";
                if (!MySecurity.EncryptWithAES(str, ref CT))
                {
                    return false;
                }

                //  Send AARQ
                classAssociationLN.OBISCode = "0000280000FF";
                classAssociationLN.MethodID = 1;

                if (classAssociationLN.ReplyToHLSAuthentication(CT))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                // Destroy runs on every exit path, including exceptions from the send.
                MySecurity.Destroy();
                MySecurity = null;
            }
        }

        public bool Identification_GetXMLorPDU(bool bXml, ref string sendInfo)
        {
            // Offline counterpart of Identification: it builds the HLS reply for the configured
            // mechanism into sendInfo instead of sending it. A mechanism without a case leaves
            // sendInfo untouched and returns true, and exceptions are stored in resMessage with
            // false returned.
            try
            {
                //直接将accociation.lls的最外层的Security Setup Reference设置为传入的0000280000FF
                protocolManager.SetupSecurityObject(true);

                // MechanismName4Internal picks the builder, and each builder fills sendInfo as XML
                // or PDU text according to bXml.
                switch (communicationParam.AARQParam.MechanismName4Internal)
                {
                    case MechanismType.HIGH_SECURITY:
                        return MechanismTypeHighSecurity_GetXMLorPDU(bXml, ref sendInfo);

                    case MechanismType.HIGH_SECURITY_MD5:
                        return MechanismTypeHighSecurityMD5_GetXMLorPDU(bXml, ref sendInfo);

                    case MechanismType.HIGH_SECURITY_SHA1:
                        return MechanismTypeHighSecuritySHA1_GetXMLorPDU(bXml, ref sendInfo);

                    case MechanismType.HIGH_SECURITY_GMAC:
                        return MechanismTypeHighSecurityGMAC_GetXMLorPDU(bXml, ref sendInfo);
                       
                    case MechanismType.HIGH_SECURITY_SHA256:
                        return MechanismTypeHighSecuritySHA256_GetXMLorPDU(bXml, ref sendInfo);

                    case MechanismType.HIGH_SECURITY_ECDSA:
                        return MechanismTypeHighSecurityECDSA_GetXMLorPDU(bXml, ref sendInfo);
                    default:
                        break;
                }
                return true;

            }
            catch (Exception ex)
            {
                resMessage = ex.Message.ToString();
                return false;
            }
        }

        public bool Identification_SendXMLorPDU(string sendInfo, bool bXml, ref string recvInfo)
        {
            try
            {
                // The dedicated key is primed with the current global encryption key before
                // sending. After a successful exchange it may be replaced by DedicatedKeyTemp.
                this.communicationParam.AARQParam.DedicatedKey = this.communicationParam.SecInfo.UsingEncryptionKey;

                bool bReturnValue = false;
                // XML text goes through SendRecvXml, which handles framing and parsing of the
                // reply.
                if (bXml)
                {
                    //对报文进行发送，封装和解析过程都在这里
                    bReturnValue = protocolManager.SendRecvXml(sendInfo, ref recvInfo);
                }
                else
                {
                    string pdu_Used = string.Empty;
                    // PDU text goes through SendRecvXmlNormal_byPdu. The PDU actually used is
                    // returned in pdu_Used and discarded.
                    bReturnValue = protocolManager.SendRecvXmlNormal_byPdu(sendInfo, ref recvInfo, ref pdu_Used);
                }

                #region 连接后的步骤

                // The post-connect steps run only on success. On failure the protocol's wrapper
                // flags and bFinishedConnectOK keep their earlier values.
                if (bReturnValue)
                {
                    if (communicationParam.AARQParam.UsageDedicatedKey)
                    {
                        communicationParam.AARQParam.DedicatedKey = communicationParam.AARQParam.DedicatedKeyTemp;
                        protocolManager.usingDedicatedCipher = communicationParam.AARQParam.UsageDedicatedKey;
                    }

                    // For New Wrapper
                    protocolManager.GeneralProtectionType = this.communicationParam.AARQParam.GeneralProtectionType;
                    // Taken from the AARQ parameters, so whatever was set on GeneralProtectionType
                    // beforehand is overwritten.
                    protocolManager.usingGbtTrans = this.communicationParam.AARQParam.UsageGBT;

                    // Marks the association as completed on the ProtocolManager.
                    protocolManager.bFinishedConnectOK = true;

                }
                #endregion

                return bReturnValue;

            }
            catch (Exception ex)
            {
                resMessage = ex.Message.ToString();
                return false;
            }
        }


        /// <summary>
        /// 通过应用连接协议进行加密认证
        /// 支持不同的认证模式进行初始化操作。
        /// </summary>
        /// <returns></returns>
        public bool Identification()
        {
            try
            {
                // When the physical driver needs no DLMS association, identification returns true
                // at once and none of the later steps run.
                if (!communicationParam.DriverByParam.PhysicalParameterDriverBy.IsNeedDlmsConn)
                {
                    return true;
                }

                //直接将accociation.lls的最外层的Security Setup Reference设置为传入的0000280000FF
                protocolManager.SetupSecurityObject(true);

                //存在一种特殊情况。它没有AARQ。只是在基础通信连接后。直接使用HLS类的认证
                //为其他支持的0001类以外的场合提供
                if ((this.MotherChildMeterType != 0) && 
                    ((this.communicationType == 1) || (this.communicationType == 2) ||(this.communicationType == 3)))   //模块式CetusII，在GPRS或者GSM的情况下，不需要认证。
                {
                    // This early return also skips the post-connect steps, so
                    // GeneralProtectionType, usingGbtTrans and bFinishedConnectOK are not updated
                    // on this path.
                    return true;
                }
                // Starts as true, so a mechanism with no case in the switch, such as one without
                // HLS, counts as success.
                bool result4Identification = true;

                //针对无线超表，Client MAC address>=0x66（102）表示 超表，或者后台选择预先建立模式
                if ((this.communicationParam.HDLCParam.ClientMACAddress == 0x66) || (bPreEstablished == true) || (this.iConnectType == 1))
                {
                    // Client MAC 0x66, a pre-established association or connection type 1 skip HLS
                    // entirely. The post-connect steps below still run.
                    result4Identification = true;
                }
                else
                {
                    //外部向量Key Agreement功能
                    if (keyAgreementEnable && keyAgreementKeyIdList != null && keyAgreementKeyIdList.Count > 0)
                    {
                        // Key agreement replaces the HLS exchange: the derived keys overwrite the
                        // session's encryption, authentication and master keys, and the
                        // dedicated-key handling below is skipped.
                        result4Identification = KeyAgreement();
                    }
                    else
                    {
                        // Each mechanism below sends its own reply to the Association LN object
                        // and returns whether the exchange, and the optional server check,
                        // succeeded.
                        switch (communicationParam.AARQParam.MechanismName4Internal)
                        {
                            case MechanismType.HIGH_SECURITY:
                                result4Identification = MechanismTypeHighSecurity();
                                break;
                            case MechanismType.HIGH_SECURITY_MD5:
                                result4Identification = MechanismTypeHighSecurityMD5();
                                break;
                            case MechanismType.HIGH_SECURITY_SHA1:
                                result4Identification = MechanismTypeHighSecuritySHA1();
                                break;
                            case MechanismType.HIGH_SECURITY_GMAC:
                                result4Identification = MechanismTypeHighSecurityGMAC();
                                break;
                            case MechanismType.HIGH_SECURITY_SHA256:
                                result4Identification = MechanismTypeHighSecuritySHA256();
                                break;
                            case MechanismType.HIGH_SECURITY_ECDSA:
                                result4Identification = MechanismTypeHighSecurityECDSA();
                                break;
                            default:
                                break;
                        }

                        // Dedicated-key handling runs only on the mechanism path, after HLS: the
                        // temporary dedicated key becomes the active one.
                        if (communicationParam.AARQParam.UsageDedicatedKey)
                        {
                            communicationParam.AARQParam.DedicatedKey = communicationParam.AARQParam.DedicatedKeyTemp;
                            protocolManager.usingDedicatedCipher = communicationParam.AARQParam.UsageDedicatedKey;
                            if (!bDedKeyAfterAARQ)
                            {
                                // Saves the downlink counter in FrameCounter_BeforeDedicated
                                // before it restarts at 1 for the dedicated cipher context. This
                                // is skipped when bDedKeyAfterAARQ is set.
                                protocolManager.FrameCounter_BeforeDedicated = protocolManager.GetFrameCounter();    //获取记录下当前的下行帧计数器
                                protocolManager.SetFrameCounter(1);     // 更换成另一个Ciper Suite之后，Frame Counter 清零
                            }
                        }
                    }
                }
                #region 连接后的步骤

                // For New Wrapper
                protocolManager.GeneralProtectionType = this.communicationParam.AARQParam.GeneralProtectionType;
                // The wrapper flags are taken from the AARQ parameters on every path that reaches
                // here, whether HLS passed or failed.
                protocolManager.usingGbtTrans = this.communicationParam.AARQParam.UsageGBT;

                // Set even when result4Identification is false; the return value is what reports
                // failure.
                protocolManager.bFinishedConnectOK = true;
                #endregion
                // The caller sees the mechanism's result even though the association flags were
                // already set.
                return result4Identification;

            }
            catch (Exception ex)
            {
                resMessage = ex.Message.ToString();
                // A frame-counter error is thrown again as a new exception with the same message
                // so the caller can resynchronise. Every other error returns false with its text
                // in resMessage.
                if (ex.Message == "ERR_FRAMECOUNTER")
                {
                    throw new Exception("ERR_FRAMECOUNTER");    //FC同步 由于通过浏览器重置采集器状态导致设备FC重置
                }
                return false;
            }
        }

        #region 认证及密钥相关
        private bool TransferEKeyAndAKey()
        {
            // Sends the current encryption key (type 0) and authentication key (type 2) through
            // the Security Setup global key transfer, wrapped with the master key, and returns
            // that call's result.
            List<KeyData> transKeyList = new List<KeyData>();
            KeyData key2Transfer = new KeyData();
            key2Transfer.KeyType = 0;
            key2Transfer.KeyValue = communicationParam.SecInfo.UsingEncryptionKey;
            transKeyList.Add(key2Transfer);

            key2Transfer = new KeyData();
            key2Transfer.KeyType = 2;
            key2Transfer.KeyValue = communicationParam.SecInfo.UsingAuthenticationKey;
            transKeyList.Add(key2Transfer);

            // Security Setup object at 00002B0000FF, method 2.
            classSecuritySetup.OBISCode = "00002B0000FF";
            classSecuritySetup.MethodID = 2;

            return classSecuritySetup.GlobalKeyTransfer(communicationParam.SecInfo.UsingMasterKey, transKeyList);
        }

        private bool MechanismTypeHighSecurityGMAC()
        {
            // HLS-GMAC: the authentication value is SC, then the frame counter, then the GMAC tag.
            // The IV is the calling AP title plus the counter as 8 hex digits, the AAD is SC, the
            // authentication key and StoC, and the tag is computed under the encryption key.
            uint encodeInvocation = protocolManager.GetFrameCounter();

            // Example: frame counter 26 gives "0000001A", appended to the calling AP title to form
            // the IV text.
            string strIV = communicationParam.AARQParam.CallingApTitle + encodeInvocation.ToString("X8");
            UsefulFunction.SaveLog("Identification-GMAC-IV  : " + strIV);
            strIV = UsefulFunction.OctetStringToString(strIV);
            byte[] IV = UsefulFunction.StringToByteArray(strIV);

            byte secControl = SC_SecurityControl;

            // If SC_SecurityControl is 0x10, the AAD text starts with "10", followed by the
            // authentication key and StoC as hex.
            string strAAD = secControl.ToString("X2") + communicationParam.SecInfo.UsingAuthenticationKey + protocolManager.GetRandomSTOC();
            UsefulFunction.SaveLog("Identification-GMAC-AAD : ***");
            strAAD = UsefulFunction.OctetStringToString(strAAD);
            byte[] AAD = UsefulFunction.StringToByteArray(strAAD);

            EncryptAlgorithm enAlg = new EncryptAlgorithm();
            // The encryption key, not the HLS key, is the GCM key here.
            string strGmTag = communicationParam.SecInfo.UsingEncryptionKey;
            UsefulFunction.SaveLog("Identification-GMAC-EKey: ***");
            strGmTag = UsefulFunction.OctetStringToString(strGmTag);
            byte[] GmTag = UsefulFunction.StringToByteArray(strGmTag);

            string CT = "";
            // Called with a null first argument; CT receives the value appended as the tag.
            enAlg.GCMEncryptData(null, GmTag, IV, AAD, ref CT);

            // Layout example: SC 0x10, frame counter 26 and tag T give "10" + "0000001A" + T.
            string AuthenticationValue = secControl.ToString("X2") + encodeInvocation.ToString("X8") + CT;
            UsefulFunction.SaveLog("Identification-GMAC-Tag : " + CT);
            UsefulFunction.SaveLog("Identification-GMAC-Rlt : " + AuthenticationValue);

            //  Send AARQ
            protocolManager.SetFrameCounter(encodeInvocation + 1);  //Frame Counter update
            // Association LN object at 0000280000FF, method 1.
            classAssociationLN.OBISCode = "0000280000FF";
            classAssociationLN.MethodID = 1;
            protocolManager.securityObject.LastReceiveFrameCounter++;   // Frame Counter update 补全接收到对方的计数器
            // With verification on, the server's returned value is rebuilt locally and must match
            // exactly. With it off, any successful reply is accepted.
            if (isVerifyFctos)
            {
                string outCT = "";
                // outCT is the server's reply value: 2 hex characters of SC, 8 of frame counter,
                // then its tag.
                if (classAssociationLN.ReplyToHLSAuthentication(AuthenticationValue, ref outCT))    
                {
                    // Substring throws if outCT is shorter than 10 characters; Identification's
                    // catch then turns this into false.
                    string outSecControl = outCT.Substring(0, 2);
                    string outFrameCounter = outCT.Substring(2, 8);
                    // The server-side IV uses the responding AP title and the server's frame
                    // counter, and the AAD uses CtoS in place of StoC.
                    byte[] outIV = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(communicationParam.AARQParam.RespondingApTitle + outFrameCounter));
                    byte[] outAAD = UsefulFunction.OctetStringToByteArray(outSecControl + communicationParam.SecInfo.UsingAuthenticationKey+protocolManager.GetRandomCTOS()); //GET CTOS
                    string VerifyCT = "";
                    enAlg.GCMEncryptData(null,GmTag, outIV, outAAD, ref VerifyCT);
                    // Accepted only when the whole rebuilt string equals outCT. The comparison is
                    // case-sensitive, so the hex letter case must match too.
                    if ((outSecControl+outFrameCounter+VerifyCT).Equals(outCT))
                    {
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            else
            {
                if (classAssociationLN.ReplyToHLSAuthentication(AuthenticationValue)) return true;
                else return false;
            }
        }

        private bool MechanismTypeHighSecurityGMAC_GetXMLorPDU(bool bXml, ref string sendInfo)
        {
            // Builds the same GMAC authentication value but passes it to
            // ReplyToHLSAuthentication_GetXMLorPDU, so nothing is verified. The frame counter
            // still moves up by one, while LastReceiveFrameCounter is left alone.
            uint encodeInvocation = protocolManager.GetFrameCounter();

            string strIV = communicationParam.AARQParam.CallingApTitle + encodeInvocation.ToString("X8");
            UsefulFunction.SaveLog("Identification-GMAC-IV  : " + strIV);
            strIV = UsefulFunction.OctetStringToString(strIV);
            byte[] IV = UsefulFunction.StringToByteArray(strIV);

            byte secControl = SC_SecurityControl;

            string strAAD = secControl.ToString("X2") + communicationParam.SecInfo.UsingAuthenticationKey + protocolManager.GetRandomSTOC();
            UsefulFunction.SaveLog("Identification-GMAC-AAD : ***");
            strAAD = UsefulFunction.OctetStringToString(strAAD);
            byte[] AAD = UsefulFunction.StringToByteArray(strAAD);

            EncryptAlgorithm enAlg = new EncryptAlgorithm();
            string strGmTag = communicationParam.SecInfo.UsingEncryptionKey;
            UsefulFunction.SaveLog("Identification-GMAC-EKey: ***");
            strGmTag = UsefulFunction.OctetStringToString(strGmTag);
            byte[] GmTag = UsefulFunction.StringToByteArray(strGmTag);

            string CT = "";
            enAlg.GCMEncryptData(null,GmTag, IV, AAD, ref CT);

            string AuthenticationValue = secControl.ToString("X2") + encodeInvocation.ToString("X8") + CT;
            UsefulFunction.SaveLog("Identification-GMAC-Tag : " + CT);
            UsefulFunction.SaveLog("Identification-GMAC-Rlt : " + AuthenticationValue);

            //  Send AARQ
            protocolManager.SetFrameCounter(encodeInvocation + 1);  //Frame Counter update
            classAssociationLN.OBISCode = "0000280000FF";
            classAssociationLN.MethodID = 1;
            if (classAssociationLN.ReplyToHLSAuthentication_GetXMLorPDU(AuthenticationValue,bXml,ref sendInfo)) return true;
            else return false;
        }

        private bool MechanismTypeHighSecuritySHA256()
        {
            // HLS-SHA256: the client value is SHA-256 over HLS key, client system title, server
            // system title, StoC and CtoS, joined as hex text in that order.
            string strTemp = communicationParam.SecInfo.UsingHlsKey + protocolManager.GetSystemTitle_C()+protocolManager.GetSystemTitle_S() + protocolManager.GetRandomSTOC() + protocolManager.GetRandomCTOS();
            // The digest bytes are sent below as an octet string.
            byte[] result = Melsazo.DLMS.Algorithm.AlgKdf.CalculateKey_Sha256(null, UsefulFunction.OctetStringToByteArray(strTemp));
            
            UsefulFunction.SaveLog("Identification-SHA256-HlsKey : ***");
            UsefulFunction.SaveLog("Identification-SHA256-SysTitC: " + protocolManager.GetSystemTitle_C());
            UsefulFunction.SaveLog("Identification-SHA256-SysTitS: " + protocolManager.GetSystemTitle_S());
            UsefulFunction.SaveLog("Identification-SHA256-StoC   : " + protocolManager.GetRandomSTOC());
            UsefulFunction.SaveLog("Identification-SHA256-CtoS   : " + protocolManager.GetRandomCTOS());
            // The key is masked in the log, while titles, challenges and the result are written in
            // clear.
            UsefulFunction.SaveLog("Identification-SHA256-Rlt    : ",result);

            //  Send AARQ
            classAssociationLN.OBISCode = "0000280000FF";
            classAssociationLN.MethodID = 1;
            if (isVerifyFctos)
            {
                string outCT = "";
                if (classAssociationLN.ReplyToHLSAuthentication(UsefulFunction.ByteArrayToOctetString(result), ref outCT))   
                {
                    // The expected server value swaps both pairs: HLS key, server title, client
                    // title, CtoS, then StoC.
                    strTemp = communicationParam.SecInfo.UsingHlsKey + protocolManager.GetSystemTitle_S() + protocolManager.GetSystemTitle_C() + protocolManager.GetRandomCTOS() + protocolManager.GetRandomSTOC();
                    result = Melsazo.DLMS.Algorithm.AlgKdf.CalculateKey_Sha256(null, UsefulFunction.OctetStringToByteArray(strTemp));
                    // Compared as hex text, case-sensitive, against the server's returned value.
                    if (UsefulFunction.ByteArrayToOctetString(result).Equals(outCT))
                    {
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            else
            {
                if (classAssociationLN.ReplyToHLSAuthentication(UsefulFunction.ByteArrayToOctetString(result))) return true;
                else return false;
            }
        }

        private bool MechanismTypeHighSecuritySHA256_GetXMLorPDU(bool bXml, ref string sendInfo)
        {
            // Same digest as MechanismTypeHighSecuritySHA256, but only the request text is built
            // and no check follows.
            string strTemp = communicationParam.SecInfo.UsingHlsKey + protocolManager.GetSystemTitle_C() + protocolManager.GetSystemTitle_S() + protocolManager.GetRandomSTOC() + protocolManager.GetRandomCTOS();
            byte[] result = Melsazo.DLMS.Algorithm.AlgKdf.CalculateKey_Sha256(null, UsefulFunction.OctetStringToByteArray(strTemp));   

            //  Send AARQ
            classAssociationLN.OBISCode = "0000280000FF";
            classAssociationLN.MethodID = 1;
            if (classAssociationLN.ReplyToHLSAuthentication_GetXMLorPDU(UsefulFunction.ByteArrayToOctetString(result), bXml, ref sendInfo)) return true;
            else return false;
        }

        private bool ECDSA_SignatureVarify()
        {
            // Self-test with fixed titles and challenges. It hashes them, signs the digest with
            // the configured client private key and checks that signature against a fixed public
            // key; nothing is sent.
            string SysTitle_C4key = "4D4D4D0000BC614E";
            string SysTitle_S = "4D4D4D0000000001";
            string StoC = @"18E95FFE3AD0DCABDC5D0D141DC987E270CB0A395948D4231B09DE6579883657";
            string CtoS = @"2CA1FC2DE9CD03B5E8E234CEA16F2853F6DC5F54526F4F4995772A50FB7E63B3";

            UsefulFunction.SaveLog("ECDSA- SystemTitle_C:".PadRight(20) + SysTitle_C4key);
            UsefulFunction.SaveLog("ECDSA- SystemTitle_S:".PadRight(20) + SysTitle_S);
            UsefulFunction.SaveLog("ECDSA- StoC:".PadRight(20) + StoC);
            UsefulFunction.SaveLog("ECDSA- CtoS:".PadRight(20) + CtoS);
            string strTemp = SysTitle_C4key + SysTitle_S + StoC + CtoS;

            UsefulFunction.SaveLog("ECDSA- Content:".PadRight(20) + strTemp);   
            byte[] result = Melsazo.DLMS.Algorithm.AlgKdf.CalculateKey_Sha256(null, UsefulFunction.OctetStringToByteArray(strTemp));
            UsefulFunction.SaveLog("ECDSA- SHA256:".PadRight(20), result);

            #region Signature
            UsefulFunction.SaveLog("ECDSA- SmartSetPrivateKey:".PadRight(20) + "***");
            AlgEcdsaP256WithSha256 alg = new AlgEcdsaP256WithSha256();
            byte[] privateKey = UsefulFunction.OctetStringToByteArray(KeyPair_Signing.PrivateKeyClient);
            alg.SetPrivateKey(privateKey);
            // GenerateSignatureRS signs the precomputed digest here, whereas the live ECDSA path
            // signs the raw joined input with GenerateSignature.
            byte[] signature = alg.GenerateSignatureRS(result);
            UsefulFunction.SaveLog("ECDSA- Signature:".PadRight(20), signature);

            string publicKey = "917DBFECA43307375247989F07CC23F53D4B963AF8026C749DB33852011056DFDBE8327BD69CC149F018A8E446DDA6C55BCD78E596A56D403236233F93CC89B3";
            AlgEcdsaP256WithSha256 algPubl = new AlgEcdsaP256WithSha256();
            algPubl.SetPublicKey(publicKey);
            
            return algPubl.VerifySignature(result, signature);
            #endregion
        }


        private bool MechanismTypeHighSecurityECDSA()
        {
            // HLS-ECDSA: signs client title, server title, StoC and CtoS with
            // KeyPair_Signing.PrivateKeyClient and sends the signature as the authentication
            // value.
            string SysTitle_C4key = protocolManager.GetSystemTitle_C();
            UsefulFunction.SaveLog("ECDSA- SystemTitle_C:".PadRight(20) + SysTitle_C4key);
            string SysTitle_S = protocolManager.GetSystemTitle_S();
            UsefulFunction.SaveLog("ECDSA- SystemTitle_S:".PadRight(20) + SysTitle_S);
            string StoC = protocolManager.GetRandomSTOC();
            UsefulFunction.SaveLog("ECDSA- StoC:".PadRight(20) + StoC);
            string CtoS = protocolManager.GetRandomCTOS();
            UsefulFunction.SaveLog("ECDSA- CtoS:".PadRight(20) + CtoS);
            string strTemp = SysTitle_C4key + SysTitle_S + StoC + CtoS;
            
            UsefulFunction.SaveLog("ECDSA- Content:".PadRight(20) + strTemp);   

            #region Signature
            UsefulFunction.SaveLog("ECDSA- SmartSetPrivateKey:".PadRight(20) + "***");
            AlgEcdsaP256WithSha256 alg = new AlgEcdsaP256WithSha256();
            // KeyPair_Signing must be set before identification; a null pair throws here, and
            // Identification returns false.
            byte[] privateKey = UsefulFunction.OctetStringToByteArray(KeyPair_Signing.PrivateKeyClient);
            alg.SetPrivateKey(privateKey);
            byte[] signature = alg.GenerateSignature(UsefulFunction.OctetStringToByteArray(strTemp));
            UsefulFunction.SaveLog("ECDSA- Signature:".PadRight(20), signature);
            #endregion

            //  Send AARQ
            classAssociationLN.OBISCode = "0000280000FF";
            classAssociationLN.MethodID = 1;
            if (isVerifyFctos)
            {
                string outCT = "";
                if (classAssociationLN.ReplyToHLSAuthentication(UsefulFunction.ByteArrayToOctetString(signature), ref outCT))
                {
                    // The server's signature is expected over the mirrored order: server title,
                    // client title, CtoS, then StoC.
                    strTemp = SysTitle_S + SysTitle_C4key + CtoS + StoC;
                    UsefulFunction.SaveLog("ECDSA- Content:".PadRight(20) + strTemp);
                    UsefulFunction.SaveLog("ECDSA- PublicKeyServer:".PadRight(20) + KeyPair_Signing.PublicKeyServer);

                    AlgEcdsaP256WithSha256 algPubl = new AlgEcdsaP256WithSha256();
                    // The server key comes from KeyPair_Signing.PublicKeyServer, so both halves of
                    // the pair must be filled.
                    algPubl.SetPublicKey(KeyPair_Signing.PublicKeyServer);
                    if (algPubl.VerifySignature(UsefulFunction.OctetStringToByteArray(strTemp),
                        UsefulFunction.OctetStringToByteArray(outCT)))
                    {
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            else
            {
                if (classAssociationLN.ReplyToHLSAuthentication(UsefulFunction.ByteArrayToOctetString(signature))) return true;
                else return false;
            }
        }



        private void KDF_Z_Test()
        {
            // Runs CalculateKey_KDF on fixed inputs and discards the result. partyVInfo is empty,
            // so only partyUInfo and suppPubInfo carry the titles.
            string Z = "1BA9A9A93EBB92A9EC6CF73FD0FEBD26543CB86A686288AC90B51CFC11196543";
            string DatakeyPair_Signing = "95F41066009B185B074F5FFFF736B71C325FCADB2BC0CF1A4F4B17BBE7AB81D62946506BC8169C7B539B39A5D8463787F449C9BD2583FA67A1075B0DBFC638BA";
            string algorithmID = "60857405080300";
            string partyUInfo = "4D4D4D0000BC614E";
            string partyVInfo = "";
            string suppPubInfo = "4D4D4D0000000001";

            Melsazo.DLMS.Algorithm.AlgKdf.CalculateKey_KDF(UsefulFunction.OctetStringToByteArray(Z), UsefulFunction.OctetStringToByteArray(DatakeyPair_Signing), algorithmID, partyUInfo, partyVInfo, suppPubInfo);
        }


        private bool KeyAgreement()
        {
            // otherInfo is a fixed algorithm id followed by the client and server system titles.
            string otherInfo = "60857405080300" + protocolManager.GetSystemTitle_C() + protocolManager.GetSystemTitle_S();
            List<KeyPairInfo> keyAgreementKeyPair = null;
            classSecuritySetup.OBISCode = "00002B0000FF";
            classSecuritySetup.MethodID = 3;
            // Key_Agreement (method 3 on the Security Setup object at 00002B0000FF) takes the
            // requested ids and the signing key pair, and returns the agreed key pairs in
            // keyAgreementKeyPair.
            if (classSecuritySetup.Key_Agreement(keyAgreementKeyIdList, 
                KeyPair_Signing.PrivateKeyClient, KeyPair_Signing.PublicKeyServer, 
                otherInfo, ref keyAgreementKeyPair))
            {
                foreach (KeyPairInfo kp in keyAgreementKeyPair)
                {
                    // Each pair's client private key and server public key go through
                    // CalculateKey_KDF with the same algorithm id and both system titles. The
                    // result is the new key as hex text.
                    string strZ = Melsazo.DLMS.Algorithm.AlgKdf.CalculateKey_KDF(UsefulFunction.OctetStringToByteArray(kp.PrivateKeyClient),
                        UsefulFunction.OctetStringToByteArray(kp.PublicKeyServer), 
                        "60857405080300", 
                        protocolManager.GetSystemTitle_C(), 
                        "",
                        protocolManager.GetSystemTitle_S());

                    UsefulFunction.SaveLog(("KeyID:").PadRight(40) + kp.KeyType + "   enum:(0) global unicast encryption key,(1) global broadcast encryption key,(2) authentication key,(3) master key(KEK)");
                    UsefulFunction.SaveLog(("Key Agreement Result:").PadRight(40) + "***");
                    // Type 0 sets both the global encryption key and the dedicated key, type 2 the
                    // authentication key, and type 3 the master key. Type 1 and any other type are
                    // derived but not stored.
                    switch (kp.KeyType)
                    {
                        case 0:    //global unicast encryption key
                            communicationParam.SecInfo.UsingEncryptionKey = strZ;
                            communicationParam.AARQParam.DedicatedKey = strZ;
                            break;
                        case 2:       //authentication key
                            communicationParam.SecInfo.UsingAuthenticationKey = strZ;
                            break;
                        case 3:       //master key(KEK)
                            communicationParam.SecInfo.UsingMasterKey = strZ;
                            break;
                        default:
                            break;
                    }
                }

                // Returns true once the exchange succeeds, even if no pair came back and no key
                // changed.
                return true;
            }
            else return false;
        }


        public static string KeyAgreementTest_CalculateKey_KDF()
        {
            // Fixed-vector check of the two-step derivation: the ECDH shared secret Z, then
            // SHA-256 over Z and otherInfo.
            byte[] privateKey = UsefulFunction.OctetStringToByteArray("1BA9A9A93EBB92A9EC6CF73FD0FEBD26543CB86A686288AC90B51CFC11196543");
            byte[] publicKey = UsefulFunction.OctetStringToByteArray("95F41066009B185B074F5FFFF736B71C325FCADB2BC0CF1A4F4B17BBE7AB81D62946506BC8169C7B539B39A5D8463787F449C9BD2583FA67A1075B0DBFC638BA");
            // The empty string keeps the party-V slot empty, so otherInfo is the algorithm id
            // followed by the two titles.
            string otherInfo = "60857405080300" + "4D4D4D0000BC614E" + "" + "4D4D4D0000000001";

            UsefulFunction.SaveLog("[ECDH] PrivateKey:".PadRight(40), privateKey);
            UsefulFunction.SaveLog("[ECDH] PublicKeyS:".PadRight(40), publicKey);

            // The shared secret, stored in a variable named sha256, is the Z value that feeds the
            // hash.
            byte[] sha256 = Melsazo.DLMS.Algorithm.AlgEcdh.CalculateShareZ_P256(privateKey, publicKey);
            string strZ = UsefulFunction.ByteArrayToOctetString(sha256);
            UsefulFunction.SaveLog("[ECDH] Z:".PadRight(40) + strZ);
            UsefulFunction.SaveLog("[KDF] OtherInput:".PadRight(40) + otherInfo);

            byte[] hashResult = Melsazo.DLMS.Algorithm.AlgKdf.CalculateKey_Sha256(sha256, UsefulFunction.OctetStringToByteArray(otherInfo),1);
            UsefulFunction.SaveLog("[KDF] Result:".PadRight(40), hashResult);

            // The hex result is cut to its first 32 characters. For example, a 64-character
            // SHA-256 digest becomes a 16-byte key.
            return UsefulFunction.ByteArrayToOctetString(hashResult).Substring(0,32);
        }

        public List<KeyData> KeyAgreement(string ObisHex, List<byte> lstKeyId, string ClientID_Conn, string ClientID_KeyAgreement,KeyPairInfo KeyPair_KeyAgreement)
        {
            // Public variant: targets the Security Setup object at ObisHex with the supplied key
            // pair and returns every derived key as KeyData, or null when the exchange fails.
            string otherInfo = "60857405080300" + protocolManager.GetSystemTitle_C() + protocolManager.GetSystemTitle_S();
            List<KeyPairInfo> keyAgreementKeyPair = null;
            List<KeyData> KeyData_Agreement = null;
            classSecuritySetup.OBISCode = ObisHex;  
            classSecuritySetup.MethodID = 3;
            if (classSecuritySetup.Key_Agreement(lstKeyId, 
                KeyPair_KeyAgreement.PrivateKeyClient, KeyPair_KeyAgreement.PublicKeyServer,
                otherInfo, ref keyAgreementKeyPair))
            {
                KeyData_Agreement = new List<KeyData>();
                
                foreach (KeyPairInfo kp in keyAgreementKeyPair)
                {
                    string strZ = "";
                    // The master key (type 3) is derived with a different fixed algorithm id from
                    // the other key types.
                    if (kp.KeyType == 3)
                    {
                        strZ = Melsazo.DLMS.Algorithm.AlgKdf.CalculateKey_KDF(UsefulFunction.OctetStringToByteArray(kp.PrivateKeyClient),
                         UsefulFunction.OctetStringToByteArray(kp.PublicKeyServer),
                         "60857405080302",
                         protocolManager.GetSystemTitle_C(),
                         "",
                         protocolManager.GetSystemTitle_S());
                    }
                    else
                    {
                        strZ = Melsazo.DLMS.Algorithm.AlgKdf.CalculateKey_KDF(UsefulFunction.OctetStringToByteArray(kp.PrivateKeyClient),
                    UsefulFunction.OctetStringToByteArray(kp.PublicKeyServer),
                    "60857405080300", 
                    protocolManager.GetSystemTitle_C(), 
                    "",
                    protocolManager.GetSystemTitle_S());
                    }
                    
                    UsefulFunction.SaveLog(("KeyID:").PadRight(40) + kp.KeyType + "   enum:(0) global unicast encryption key,(1) global broadcast encryption key,(2) authentication key,(3) master key(KEK)");
                    UsefulFunction.SaveLog(("Key Agreement Result:").PadRight(40) + "***");

                    // Every derived key is returned, whatever its type, in the order the pairs
                    // came back.
                    KeyData keydata = new KeyData();
                    keydata.KeyType = kp.KeyType;
                    keydata.KeyValue = strZ;
                    KeyData_Agreement.Add(keydata);

                    // Derived keys update this session only when the connecting client id equals
                    // the key-agreement client id; otherwise they are only returned.
                    if(ClientID_Conn == ClientID_KeyAgreement)
                    {
                        switch (kp.KeyType)
                        {
                            case 0:    //global unicast encryption key
                                // While a dedicated key is in use, an agreed encryption key is
                                // returned but does not replace the session's encryption or
                                // dedicated key.
                                if (communicationParam.AARQParam.UsageDedicatedKey)
                                {
                                    break;
                                }
                                
                                communicationParam.SecInfo.UsingEncryptionKey = strZ;
                                communicationParam.AARQParam.DedicatedKey = strZ;
                                break;
                            case 2:       //authentication key
                                communicationParam.SecInfo.UsingAuthenticationKey = strZ;
                                break;
                            case 3:       //master key(KEK)
                                communicationParam.SecInfo.UsingMasterKey = strZ;
                                break;
                            default:
                                break;
                        }
                    }
                }
                return KeyData_Agreement;
            }
            else return null;
        }



        private bool MechanismTypeHighSecurityECDSA_GetXMLorPDU(bool bXml, ref string sendInfo)
        {
            // Builds the ECDSA signature exactly as MechanismTypeHighSecurityECDSA does, then only
            // produces the request text, so no server signature is checked.
            string SysTitle_C4key = protocolManager.GetSystemTitle_C();
            UsefulFunction.SaveLog("ECDSA- SystemTitle_C:".PadRight(20) + SysTitle_C4key);
            string SysTitle_S = protocolManager.GetSystemTitle_S();
            UsefulFunction.SaveLog("ECDSA- SystemTitle_S:".PadRight(20) + SysTitle_S);
            string StoC = protocolManager.GetRandomSTOC();
            UsefulFunction.SaveLog("ECDSA- StoC:".PadRight(20) + StoC);
            string CtoS = protocolManager.GetRandomCTOS();
            UsefulFunction.SaveLog("ECDSA- CtoS:".PadRight(20) + CtoS);
            string strTemp = SysTitle_C4key + SysTitle_S + StoC + CtoS;
            
            UsefulFunction.SaveLog("ECDSA- Content:".PadRight(20) + strTemp);   

            #region Signature
            UsefulFunction.SaveLog("ECDSA- SmartSetPrivateKey:".PadRight(20) + "***");
            AlgEcdsaP256WithSha256 alg = new AlgEcdsaP256WithSha256();
            byte[] privateKey = UsefulFunction.OctetStringToByteArray(KeyPair_Signing.PrivateKeyClient);
            alg.SetPrivateKey(privateKey);
            byte[] signature = alg.GenerateSignature(UsefulFunction.OctetStringToByteArray(strTemp));
            UsefulFunction.SaveLog("ECDSA- Signature:".PadRight(20), signature);
            #endregion

            //  Send AARQ
            classAssociationLN.OBISCode = "0000280000FF";
            classAssociationLN.MethodID = 1;
            if (classAssociationLN.ReplyToHLSAuthentication_GetXMLorPDU(UsefulFunction.ByteArrayToOctetString(signature), bXml, ref sendInfo)) return true;
             else return false;
        }


        private bool MechanismTypeHighSecuritySHA1()
        {
            // HLS-SHA1: the client value is SHA-1 over StoC followed by the HLS key. The server's
            // value must equal SHA-1 over CtoS followed by the HLS key.
            EncryptAlgorithm EncryptAlgorithm = new EncryptAlgorithm();

            string str = protocolManager.GetRandomSTOC();

            UsefulFunction.SaveLog("Identification-SHA1-StoC: " + str);
            string str2 = communicationParam.SecInfo.UsingHlsKey;
            // The hex strings are joined before conversion, so the input bytes are StoC's bytes
            // followed by the key's bytes.
            byte[] bytes = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(str + str2));
            string CT = EncryptAlgorithm.SHA1Compute(bytes);
            UsefulFunction.SaveLog("Identification-SHA1-HlsKey: ***");
            UsefulFunction.SaveLog("Identification-SHA1-Rlt: " + CT);
            //  Send AARQ
            classAssociationLN.OBISCode = "0000280000FF";
            classAssociationLN.MethodID = 1;
            if (isVerifyFctos)
            {
                string outCT = "";
                if (classAssociationLN.ReplyToHLSAuthentication(CT, ref outCT))
                {
                    bytes = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(protocolManager.GetRandomCTOS() + str2));
                    // String equality, so SHA1Compute's hex case must match the reply text
                    // exactly.
                    if (EncryptAlgorithm.SHA1Compute(bytes).Equals(outCT)) return true;
                    else return false;
                }
                else return false;
            }
            else
            {
                if (classAssociationLN.ReplyToHLSAuthentication(CT)) return true;
                else return false;
            }
        }

        private bool MechanismTypeHighSecuritySHA1_GetXMLorPDU(bool bXml,ref string sendInfo)
        {
            // Request-only SHA-1 variant: the same value as MechanismTypeHighSecuritySHA1, with no
            // server check.
            EncryptAlgorithm EncryptAlgorithm = new EncryptAlgorithm();

            string str = protocolManager.GetRandomSTOC();

            UsefulFunction.SaveLog("Identification-SHA1-StoC: " + str);
            string str2 = communicationParam.SecInfo.UsingHlsKey;
            byte[] bytes = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(str + str2));
            string CT = EncryptAlgorithm.SHA1Compute(bytes);
            UsefulFunction.SaveLog("Identification-SHA1-HlsKey: ***");
            UsefulFunction.SaveLog("Identification-SHA1-Rlt: " + CT);
            //  Send AARQ
            classAssociationLN.OBISCode = "0000280000FF";
            classAssociationLN.MethodID = 1;
            if (classAssociationLN.ReplyToHLSAuthentication_GetXMLorPDU(CT,bXml,ref sendInfo)) return true;
            else return false;
        }

        private bool MechanismTypeHighSecurityMD5()
        {
            // Same shape as the SHA-1 mechanism with MD5Compute in place of SHA1Compute. The
            // verification input is CtoS followed by the HLS key.
            EncryptAlgorithm EncryptAlgorithm = new EncryptAlgorithm();

            string str = protocolManager.GetRandomSTOC();

            UsefulFunction.SaveLog("Identification-MD5-StoC: " + str);
            string str2 = communicationParam.SecInfo.UsingHlsKey;
            byte[] bytes = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(str + str2));
            string CT = EncryptAlgorithm.MD5Compute(bytes);

            UsefulFunction.SaveLog("Identification-MD5-HlsKey: ***");
            UsefulFunction.SaveLog("Identification-MD5-Rlt: " + CT);

            //  Send AARQ
            classAssociationLN.OBISCode = "0000280000FF";
            classAssociationLN.MethodID = 1;
            if (isVerifyFctos)
            {
                string outCT = "";
                if (classAssociationLN.ReplyToHLSAuthentication(CT, ref outCT))
                {
                    bytes = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(protocolManager.GetRandomCTOS() + str2));
                    // Case-sensitive comparison of the recomputed digest with the server's value.
                    if (EncryptAlgorithm.MD5Compute(bytes).Equals(outCT)) return true;
                    else return false;
                }
                else return false;
            }
            else
            {
                if (classAssociationLN.ReplyToHLSAuthentication(CT)) return true;
                else return false;
            }
        }

        private bool MechanismTypeHighSecurityMD5_GetXMLorPDU(bool bXml, ref string sendInfo)
        {
            // Request-only MD5 variant with no server check.
            EncryptAlgorithm EncryptAlgorithm = new EncryptAlgorithm();

            string str = protocolManager.GetRandomSTOC();

            UsefulFunction.SaveLog("Identification-MD5-StoC: " + str);
            string str2 = communicationParam.SecInfo.UsingHlsKey;
            byte[] bytes = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(str + str2));
            string CT = EncryptAlgorithm.MD5Compute(bytes);

            UsefulFunction.SaveLog("Identification-MD5-HlsKey: ***");
            UsefulFunction.SaveLog("Identification-MD5-Rlt: " + CT);

            //  Send AARQ
            classAssociationLN.OBISCode = "0000280000FF";
            classAssociationLN.MethodID = 1;
            if (classAssociationLN.ReplyToHLSAuthentication_GetXMLorPDU(CT,bXml,ref sendInfo)) return true;
            else return false;
        }


        /// <summary>
        /// 当需要进行 high security 通讯时执行的相关操作。
        /// 可能涉及到多种不同的认证方式
        /// 
        /// 参考OMS-V0.32.doc ---- 附录1: DLMS HLS相应的GMAC认证方式流程
        /// </summary>
        /// <returns></returns>        
        private bool MechanismTypeHighSecurity()
        {
            // AES mechanism: StoC is encrypted with the HLS key, and with verification on, the
            // server must return CtoS encrypted the same way.
            EncryptAlgorithm EncryptAlgorithm = new EncryptAlgorithm();

            string str = protocolManager.GetRandomSTOC();

            UsefulFunction.SaveLog("Identification-AES-StoC: " + str);    
            string strCT = "";      
            byte[] IN = null;
            byte[] Key = null;

            str = UsefulFunction.OctetStringToString(str);
            // StoC hex text becomes the input bytes; the HLS key below goes through the same
            // conversion.
            IN = UsefulFunction.StringToByteArray(str);
            str = communicationParam.SecInfo.UsingHlsKey;   
            UsefulFunction.SaveLog("Identification-AES-HlsKey: ***");   
            str = UsefulFunction.OctetStringToString(str);
            Key = UsefulFunction.StringToByteArray(str);
            strCT = EncryptAlgorithm.AESEncryptData(IN, Key, null,0x04);    //n = 0和0x10都是符合DLMS协议的CTR模式
            UsefulFunction.SaveLog("Identification-AES-Rlt: " + strCT);

            //  Send AARQ
            classAssociationLN.OBISCode = "0000280000FF";
            classAssociationLN.MethodID = 1;
            if (isVerifyFctos)
            {
                string outCT = "";
                if (classAssociationLN.ReplyToHLSAuthentication(strCT, ref outCT))
                {
                    // 再使用ENCRYPT算法，对返回报文中的加密后的随机数据进行验证
                    string outStr = protocolManager.GetRandomCTOS();
                    UsefulFunction.SaveLog("Identification-AES-CtoS: " + outStr);

                    outStr = UsefulFunction.OctetStringToString(outStr);
                    IN = UsefulFunction.StringToByteArray(outStr);

                    // The key from the request step is reused to encrypt CtoS, and the hex result
                    // must match outCT exactly.
                    if (EncryptAlgorithm.AESEncryptData(IN, Key, null, 0x04).Equals(outCT)) return true;
                    else return false;
                }
                else return false;
            }
            else
            {
                if (classAssociationLN.ReplyToHLSAuthentication(strCT)) return true;
                else return false;
            }
        }

        private bool MechanismTypeHighSecurity_GetXMLorPDU(bool bXml, ref string sendInfo)
        {
            // Request-only AES variant: the same encryption of StoC, with no server check.
            EncryptAlgorithm EncryptAlgorithm = new EncryptAlgorithm();

            string str = protocolManager.GetRandomSTOC();

            UsefulFunction.SaveLog("Identification-AES-StoC: " + str);
            string strCT = "";
            byte[] IN = null;
            byte[] Key = null;

            str = UsefulFunction.OctetStringToString(str);
            IN = UsefulFunction.StringToByteArray(str);
            str = communicationParam.SecInfo.UsingHlsKey;
            UsefulFunction.SaveLog("Identification-AES-HlsKey: ***");
            str = UsefulFunction.OctetStringToString(str);
            Key = UsefulFunction.StringToByteArray(str);
            strCT = EncryptAlgorithm.AESEncryptData(IN, Key, null, 0x04);    //n = 0和0x10都是符合DLMS协议的CTR模式
            UsefulFunction.SaveLog("Identification-AES-Rlt: " + strCT);

            //  Send AARQ
            classAssociationLN.OBISCode = "0000280000FF";
            classAssociationLN.MethodID = 1;
            if (classAssociationLN.ReplyToHLSAuthentication_GetXMLorPDU(strCT, bXml, ref sendInfo)) return true;
            else return false;
        }
        #endregion


        /// <summary>
        /// Handle the StateChange event from the Protocol Layer.
        /// To pass the event to DLMS UI Layer.
        /// </summary>
        internal void ProtocolStateChange(StateType state)
        {
            // Only Disconnected is passed on to OnStateChange. Connected is raised by Reconnect
            // instead, and every other state is dropped.
            if (state == StateType.Disconnected && stateChangeEvent != null)
                stateChangeEvent(state);
        }

        private bool ChangeHlsKeyWrap(string newKey, string masterKey)
        {
            // Defaults to the Association LN object at 0000280000FF.
            return ChangeHlsKeyWrap(newKey, masterKey, "0000280000FF");
        }

        /// <summary>
        /// 通过 AES key wrap 的方式来进行密钥的修改操作
        /// </summary> 
        /// <param name="newKey">要设置的新密钥・</param>
        /// <param name="masterKey">用于进行AES加密的主密钥</param>
        /// <returns></returns>
        private bool ChangeHlsKeyWrap(string newKey, string masterKey,string uObis,string ivy)
        {
            // Both keys arrive as hex text and are converted to bytes before wrapping.
            byte[] newKeyBytes = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(newKey));
            byte[] masterKeyBytes = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(masterKey));
            
            EncryptAlgorithm EncryptAlgorithm = new EncryptAlgorithm();
            // AESWrapData wraps the new key under the master key; null is passed as its third
            // argument.
            string strValue = EncryptAlgorithm.AESWrapData(newKeyBytes, masterKeyBytes, null);
            
            classAssociationLN.OBISCode = uObis;
            // Method 2 of the Association LN object, called through ChangeHLSSecret.
            classAssociationLN.MethodID = 2;

            // ivy is prepended as hex text to the wrapped key; an empty ivy sends the wrapped key
            // alone.
            if (classAssociationLN.ChangeHLSSecret( ivy + strValue))
            {
                return true;
            }
            // The helper's own failure text is replaced by this generic message.
            resMessage = "Change key fail!";
            return false;
        }

        private bool ChangeHlsKeyWrap(string newKey, string masterKey, string uObis)
        {
            byte[] newKeyBytes = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(newKey));
            byte[] masterKeyBytes = UsefulFunction.StringToByteArray(UsefulFunction.OctetStringToString(masterKey));

            EncryptAlgorithm EncryptAlgorithm = new EncryptAlgorithm();
            // Same wrapping without any prefix.
            string strValue = EncryptAlgorithm.AESWrapData(newKeyBytes, masterKeyBytes, null);

            classAssociationLN.OBISCode = uObis;
            classAssociationLN.MethodID = 2;

            if (classAssociationLN.ChangeHLSSecret(strValue))
            {
                return true;
            }
            resMessage = "Change key fail!";
            return false;
        }

        private bool ChangeHlsKeyNew(string newKey, string masterKey)
        {
            // Defaults to the Association LN object at 0000280000FF.
            return ChangeHlsKeyNew(newKey, masterKey, "0000280000FF");
        }
        /// <summary>
        /// 通过 AES 加密加校验的方式来进行密钥的修改操作
        /// </summary> 
        /// <param name="newKey">要设置的新密钥・</param>
        /// <param name="masterKey">用于进行AES加密的主密钥</param>
        /// <returns></returns>
        private bool ChangeHlsKeyNew(string newKey, string masterKey,string uObis,string ivy)
        {
            // Encrypts the new key with the master key, appends a CRC through GetKeyValueWithCrc
            // and sends ivy plus the result. Security is destroyed on every path.
            Security Security = new Security(masterKey, EncryptType.AES);
            try
            {
                if (!Security.Init())
                {
                    resMessage = "Security initialize failed";
                    return false;
                }

                string CT = "";
                if (!Security.EncryptWithAES(newKey, ref CT))
                {
                    resMessage = "Encrypt the key fail!";
                    return false;
                }

                // The CRC is added to the ciphertext text before the prefix is attached.
                CT = UsefulFunction.GetKeyValueWithCrc(CT);

                classAssociationLN.OBISCode = uObis;
                classAssociationLN.MethodID = 2;

                if (classAssociationLN.ChangeHLSSecret( ivy + CT))
                {
                    return true;
                }

                resMessage = "Change key fail!";
                return false;
            }
            finally
            {
                Security.Destroy();
                Security = null;
            }
        }

        private bool ChangeHlsKeyNew(string newKey, string masterKey, string uObis)
        {
            // Same as the four-argument form without the ivy prefix.
            Security Security = new Security(masterKey, EncryptType.AES);
            try
            {
                if (!Security.Init())
                {
                    resMessage = "Security initialize failed";
                    return false;
                }

                string CT = "";
                if (!Security.EncryptWithAES(newKey, ref CT))
                {
                    resMessage = "Encrypt the key fail!";
                    return false;
                }

                CT = UsefulFunction.GetKeyValueWithCrc(CT);

                classAssociationLN.OBISCode = uObis;
                classAssociationLN.MethodID = 2;

                if (classAssociationLN.ChangeHLSSecret(CT))
                {
                    return true;
                }

                resMessage = "Change key fail!";
                return false;
            }
            finally
            {
                Security.Destroy();
                Security = null;
            }
        }

        private bool ChangeHlsKeyOld(string newKey)
        {
            // Defaults to the Association LN object at 0000280000FF.
            return ChangeHlsKeyOld(newKey, "0000280000FF");
        }

        
        /// <summary>
        /// 通过 old AES 的序列化加密方式，对密钥进行修改。
        /// 
        /// 测试用。
        /// </summary>
        /// <param name="newKey">要修改的新密钥</param>
        /// <returns></returns>
        private bool ChangeHlsKeyOld(string newKey, string uObis, string ivy)
        {
            // Encrypts the new key under the current HLS key instead of a master key, and no CRC
            // is appended.
            Security Security = new Security(communicationParam.SecInfo.UsingHlsKey, EncryptType.AES);
            try
            {
                if (!Security.Init())
                {
                    resMessage = "Security initialize failed";
                    return false;
                }

                string CT = "";
                if (!Security.EncryptWithAES(newKey, ref CT))
                {
                    resMessage = "Encrypt the key fail!";
                    return false;
                }

                classAssociationLN.OBISCode = uObis;
                classAssociationLN.MethodID = 2;

                if (classAssociationLN.ChangeHLSSecret(ivy + CT))
                {
                    return true;
                }

                resMessage = "Change key fail!";
                return false;
            }
            finally
            {
                Security.Destroy();
                Security = null;
            }
        }

        /// <summary>
        /// 通过 old AES 的序列化加密方式，对密钥进行修改。
        /// 
        /// 测试用。
        /// </summary>
        /// <param name="newKey">要修改的新密钥</param>
        /// <returns></returns>
        private bool ChangeHlsKeyOld(string newKey, string uObis)
        {
            // Same as the three-argument form without the ivy prefix.
            Security Security = new Security(communicationParam.SecInfo.UsingHlsKey, EncryptType.AES);
            try
            {
                if (!Security.Init())
                {
                    resMessage = "Security initialize failed";
                    return false;
                }

                string CT = "";
                if (!Security.EncryptWithAES(newKey, ref CT))
                {
                    resMessage = "Encrypt the key fail!";
                    return false;
                }

                classAssociationLN.OBISCode = uObis;
                classAssociationLN.MethodID = 2;

                if (classAssociationLN.ChangeHLSSecret(CT))
                {
                    return true;
                }

                resMessage = "Change key fail!";
                return false;
            }
            finally
            {
                Security.Destroy();
                Security = null;
            }
        }

        public bool ChangeSecretKey(string newKey, string masterKey, bool needEncrypt, int mode)
        {
           // Default overload: targets the Association LN object at 0000280000FF and uses the
           // variant that reconnects after the change.
           return  ChangeSecretKey(newKey, masterKey, needEncrypt, mode,"0000280000FF");
        }

        /// <summary>
        /// 用于在当前链路下，修改密钥操作。
        /// 
        /// 这里主要有两种工作模式
        /// 
        /// 基于HLS认证的模式，可以通过AES_WARP(RFC3394)的方式，也可以
        /// 通过普通的加密方式进行加密（plaintext + result（checkcode）
        /// 
        /// 也可以不需要利用认证机制，在Association LN的最高一级的Access Rights中配置的change secret的权限
        /// 
        /// 可能涉及事物，所以里面大部分用了private来整理
        /// </summary>
        /// <param name="newKey"></param>
        /// <param name="needEncrypt"></param>
        /// <returns></returns>
        public bool ChangeSecretKey(string newKey, string masterKey, bool needEncrypt, int mode, string uObis, string ivy)
        {
            // Needs an open device link and a HighSecurity association; otherwise it returns
            // false, and only the second case sets resMessage.
            if (!protocolManager.DeviceConnected)
            {
                return false;
            }
            if (protocolManager.ConnectType != ApplicationConnectType.HighSecurity)
            {
                resMessage = "It needs high security connection!";
                return false;
            }

            string oldKey = "";
            // needRetryConnect never becomes true in this overload, so Reconnect is skipped and
            // every accepted change below returns true with UsingHlsKey already updated.
            bool needRetryConnect = false;

            if (!needEncrypt)
            {
                // Plain mode sends ivy + newKey, but only newKey is stored as the local HLS key.
                if (!ChangeHlsKeyNoEncrypt(ivy + newKey, uObis))
                {
                    return false;
                }

                oldKey = communicationParam.SecInfo.UsingHlsKey;

                communicationParam.SecInfo.UsingHlsKey = newKey;

                bool cnntd = true;
                if (needRetryConnect)
                {
                    cnntd = Reconnect();
                }

                if (cnntd)
                {
                    return true;
                }

                communicationParam.SecInfo.UsingHlsKey = oldKey;
                return false;
            }

            // Mode 0 tries the three encodings in order (key wrap, encrypt plus CRC, then old AES)
            // and stops at the first the meter accepts. For example, if wrap fails and encrypt
            // plus CRC succeeds, the old method is never sent.
            if (mode == 0)
            {
                if (ChangeHlsKeyWrap(newKey, masterKey, uObis, ivy))
                {
                    oldKey = communicationParam.SecInfo.UsingHlsKey;

                    communicationParam.SecInfo.UsingHlsKey = newKey;
                    bool cnntd = true;
                    if (needRetryConnect)
                    {
                        cnntd = Reconnect();
                    }
                    if (cnntd)
                    {
                        return true;
                    }
                    communicationParam.SecInfo.UsingHlsKey = oldKey;
                    return false;
                }

                if (ChangeHlsKeyNew(newKey, masterKey,uObis,ivy))
                {
                    oldKey = communicationParam.SecInfo.UsingHlsKey;

                    communicationParam.SecInfo.UsingHlsKey = newKey;
                    bool cnntd = true;
                    if (needRetryConnect)
                    {
                        cnntd = Reconnect();
                    }
                    if (cnntd)
                    {
                        return true;
                    }
                    communicationParam.SecInfo.UsingHlsKey = oldKey;
                    return false;
                }

                if (ChangeHlsKeyOld(newKey,uObis,ivy))
                {
                    oldKey = communicationParam.SecInfo.UsingHlsKey;

                    communicationParam.SecInfo.UsingHlsKey = newKey;
                    bool cnntd = true;
                    if (needRetryConnect)
                    {
                        cnntd = Reconnect();
                    }
                    if (cnntd)
                    {
                        return true;
                    }
                    communicationParam.SecInfo.UsingHlsKey = oldKey;
                    return false;
                }
                return false;
            }

            // Modes 1, 2 and 3 each try one encoding: 1 key wrap, 2 encrypt plus CRC, 3 old AES.
            if (mode == 1)
            {

                if (ChangeHlsKeyWrap(newKey, masterKey, uObis, ivy))
                {
                    oldKey = communicationParam.SecInfo.UsingHlsKey;

                    communicationParam.SecInfo.UsingHlsKey = newKey;
                    bool cnntd = true;
                    if (needRetryConnect)
                    {
                        cnntd = Reconnect();
                    }
                    if (cnntd)
                    {
                        return true;
                    }
                    communicationParam.SecInfo.UsingHlsKey = oldKey;
                    return false;
                }
                return false;
            }

            if (mode == 2)
            {

                if (ChangeHlsKeyNew(newKey, masterKey,uObis,ivy))
                {
                    oldKey = communicationParam.SecInfo.UsingHlsKey;

                    communicationParam.SecInfo.UsingHlsKey = newKey;
                    bool cnntd = true;
                    if (needRetryConnect)
                    {
                        cnntd = Reconnect();
                    }
                    if (cnntd)
                    {
                        return true;
                    }
                    communicationParam.SecInfo.UsingHlsKey = oldKey;
                    return false;
                }
                return false;
            }

            if (mode == 3)
            {

                if (ChangeHlsKeyOld(newKey, uObis, ivy))
                {
                    oldKey = communicationParam.SecInfo.UsingHlsKey;

                    communicationParam.SecInfo.UsingHlsKey = newKey;
                    bool cnntd = true;
                    if (needRetryConnect)
                    {
                        cnntd = Reconnect();
                    }
                    if (cnntd)
                    {
                        return true;
                    }
                    communicationParam.SecInfo.UsingHlsKey = oldKey;
                    return false;
                }
                return false;
            }
            // Any other mode returns false without contacting the meter.
            return false;
        }

        public bool ChangeSecretKey(string newKey, string masterKey, bool needEncrypt, int mode, string uObis)
        {
            // Same preconditions as the six-argument form.
            if (!protocolManager.DeviceConnected)
            {
                return false;
            }
            if (protocolManager.ConnectType != ApplicationConnectType.HighSecurity)
            {
                resMessage = "It needs high security connection!";
                return false;
            }

            string oldKey = "";

            if (!needEncrypt)
            {
                // Same mode handling without the ivy prefix. After each accepted change it
                // reconnects with the new key.
                if (!ChangeHlsKeyNoEncrypt(newKey, uObis))
                {
                    return false;
                }
                oldKey = communicationParam.SecInfo.UsingHlsKey;

                // The new key is stored before Reconnect so the next association attempt uses it.
                // The old one is kept so it can be put back if the reconnect fails.
                communicationParam.SecInfo.UsingHlsKey = newKey;
                if (Reconnect())
                {
                    return true;
                }
                // Only the local copy is rolled back; the command to the meter had already been
                // accepted.
                communicationParam.SecInfo.UsingHlsKey = oldKey;
                return false;
            }

            // Mode 0 again tries key wrap, then encrypt plus CRC, then old AES, reconnecting after
            // whichever is accepted first.
            if (mode == 0)
            {
                if (ChangeHlsKeyWrap(newKey, masterKey, uObis))
                {
                    oldKey = communicationParam.SecInfo.UsingHlsKey;

                    communicationParam.SecInfo.UsingHlsKey = newKey;
                    if (Reconnect())
                    {
                        return true;
                    }
                    communicationParam.SecInfo.UsingHlsKey = oldKey;
                    return false;
                }

                if (ChangeHlsKeyNew(newKey, masterKey, uObis))
                {
                    oldKey = communicationParam.SecInfo.UsingHlsKey;

                    communicationParam.SecInfo.UsingHlsKey = newKey;
                    if (Reconnect())
                    {
                        return true;
                    }
                    communicationParam.SecInfo.UsingHlsKey = oldKey;
                    return false;
                }

                if (ChangeHlsKeyOld(newKey, uObis))
                {
                    oldKey = communicationParam.SecInfo.UsingHlsKey;

                    communicationParam.SecInfo.UsingHlsKey = newKey;
                    if (Reconnect())
                    {
                        return true;
                    }
                    communicationParam.SecInfo.UsingHlsKey = oldKey;
                    return false;
                }
                return false;
            }

            if (mode == 1)
            {

                if (ChangeHlsKeyWrap(newKey, masterKey, uObis))
                {
                    oldKey = communicationParam.SecInfo.UsingHlsKey;

                    communicationParam.SecInfo.UsingHlsKey = newKey;
                    if (Reconnect())
                    {
                        return true;
                    }
                    communicationParam.SecInfo.UsingHlsKey = oldKey;
                    return false;
                }
                return false;
            }

            if (mode == 2)
            {

                if (ChangeHlsKeyNew(newKey, masterKey, uObis))
                {
                    oldKey = communicationParam.SecInfo.UsingHlsKey;

                    communicationParam.SecInfo.UsingHlsKey = newKey;
                    if (Reconnect())
                    {
                        return true;
                    }
                    communicationParam.SecInfo.UsingHlsKey = oldKey;
                    return false;
                }
                return false;
            }

            if (mode == 3)
            {

                if (ChangeHlsKeyOld(newKey, uObis))
                {
                    oldKey = communicationParam.SecInfo.UsingHlsKey;

                    communicationParam.SecInfo.UsingHlsKey = newKey;
                    if (Reconnect())
                    {
                        return true;
                    }
                    communicationParam.SecInfo.UsingHlsKey = oldKey;
                    return false;
                }
                return false;
            }
            // Any other mode returns false without contacting the meter.
            return false;
        }


        /// <summary>
        /// 不需要认证的方式来修改密钥操作
        /// </summary>
        /// <param name="newKey">新的密钥</param>
        /// <returns></returns>
        private bool ChangeHlsKeyNoEncrypt(string newKey)
        {
            // Defaults to the Association LN object at 0000280000FF.
            return ChangeHlsKeyNoEncrypt(newKey, "0000280000FF");
        }

        /// <summary>
        /// 不需要认证的方式来修改密钥操作
        /// </summary>
        /// <param name="newKey">新的密钥</param>
        /// <returns></returns>
        private bool ChangeHlsKeyNoEncrypt(string newKey, string uObis)
        {
            // Sends the key text as given to method 2, so any prefix must already be part of
            // newKey.
            classAssociationLN.OBISCode = uObis;
            classAssociationLN.MethodID = 2;

            if (classAssociationLN.ChangeHLSSecret(newKey))
            {
                return true;
            }
            
            resMessage = "Change key fail!";
            return false;         
        }


        /// <summary>
        /// 对一个APDU进行加密处理
        /// 
        /// 不同的sc有不同的方式。
        /// sc == 1,表示需要对 Authentication 进行加密
        /// sc == 2,表示需要对Encrypt进行加密，采用 encrypt ->      then Authenticate 的方式进行处理
        /// sc == 3,表示需要对Authentication + Encrypt 进行加密
        /// </summary>
        /// <param name="apdu">传入未加密前的Dlms整个PDU数据,['01 C1 ...'形式]</param>
        /// <param name="sc">标识是否进行认证或加密</param>
        /// <returns>加密后的Dlms整个PDU数据 ['01 C1 ...'形式]</returns>
        public byte[] CipheringApdu(string encryptionKey, string authenticationKey, string systemTitleClient, string systemTitleServer, string privateKeySigning,string apdu, byte sc, uint frameCounter, bool isDedicatedCipher, GeneralProtection generalProtectionType, bool _bGeneralCiphering_Signing)
        {
            // Converts the hex APDU to bytes, copies them to unmanaged memory and lets
            // SecurityContext cipher them. The returned length tells how many bytes to copy back
            // from apduBufOut.
            byte[] apduInput = UsefulFunction.OctetStringToByteArray(apdu);
            IntPtr apduPtr = IntPtr.Zero;
            apduPtr = Marshal.AllocHGlobal(apduInput.Length);
            Marshal.Copy(apduInput, 0, apduPtr, apduInput.Length);

            byte apduTagType = 0x00;
            IntPtr apduBufOut = IntPtr.Zero;

            SecurityContext sc_Object = new SecurityContext();
            // apduTagType is filled by the call but not returned. The keys, titles, frame counter
            // and protection choices come from the arguments, not from this session.
            int apduBufOutLen = sc_Object.CipheringApdu(encryptionKey, authenticationKey, systemTitleClient,
                systemTitleServer, privateKeySigning, apduPtr, apduInput.Length, sc, ref apduBufOut, isDedicatedCipher, generalProtectionType, ref apduTagType, frameCounter, _bGeneralCiphering_Signing, true);

            byte[] outputApduBuf = new byte[apduBufOutLen];
            // A zero length gives an empty array.
            Marshal.Copy(apduBufOut, outputApduBuf, 0, apduBufOutLen);

            return outputApduBuf;
        }

        public byte[] CipheringApdu_GereralSigning(string systemTitleClient, string systemTitleServer, string privateKey, string apdu)
        {
            // Signing-only variant: only the system titles and the private key are passed along
            // with the APDU.
            byte[] apduInput = UsefulFunction.OctetStringToByteArray(apdu);
            IntPtr apduPtr = IntPtr.Zero;
            apduPtr = Marshal.AllocHGlobal(apduInput.Length);
            Marshal.Copy(apduInput, 0, apduPtr, apduInput.Length);

            byte apduTagType = 0x00;
            IntPtr apduBufOut = IntPtr.Zero;

            SecurityContext sc_Object = new SecurityContext();
            int apduBufOutLen = sc_Object.CipheringApdu_GereralSigning(systemTitleClient,
                systemTitleServer, privateKey, apduPtr, apduInput.Length, ref apduBufOut, ref apduTagType);

            byte[] outputApduBuf = new byte[apduBufOutLen];
            Marshal.Copy(apduBufOut, outputApduBuf, 0, apduBufOutLen);

            return outputApduBuf;
        }


        /// <summary>
        /// 解析加密后的Dlms整个PDU数据,['01 C1 ...'形式]
        /// </summary>
        /// <param name="cipheredApdu"></param>
        public byte[] DecipheringApdu(string encryptionKey, string authenticationKey, string systemTitleClient, string systemTitleServer, string publicKeySigning, string cipheredApdu)
        {
            //根据Ciphered APDU判断类型是 Glo or Ded ？  因为两者使用的Key不一样
            /*   
                 Ciphered Codes   
                BYTE Glo_Initiate_Request_8[] = {0xDB};     97      219
                BYTE Glo_Initiate_Response_8[] = {0xDB};    114     219
                BYTE Ded_Initiate_Request_8[] = {0xDC};     210     220
                BYTE Ded_Initiate_Response_8[] = {0xDC};    212     220
                Ciphered Bytes
                BYTE GlobalGetRequest_8[] = {0xDB};     90      219
                BYTE GlobalGetResponse_8[] = {0xDB};    78      219
                BYTE DedicatedGetRequest_8[] = {0xDC};  104     220
                BYTE DedicatedGetResponse_8[] = {0xDC}; 128     220
             */ 
            bool isDedicatedCipher = false;
            // Defaults apply to any tag not listed below: global keys with service-specific
            // ciphering.
            GeneralProtection generalProtectionType = GeneralProtection.Service_Specific_Ciphering;

            // The first byte of the hex string picks the key family. 0xD4, 0xD5 and 0xD7 mark
            // dedicated ciphering, 0xDB general-global, 0xDC general-dedicated, and 0xDD general
            // ciphering.
            byte ctTag = System.Convert.ToByte(cipheredApdu.Substring(0, 2), 16);
            switch (ctTag)
            {
                case 0xD4:
                case 0xD5:
                case 0xD7:
                    isDedicatedCipher = true;
                    break;
                case 0xDB:
                    generalProtectionType = GeneralProtection.General_Glo_Ciphering;
                    break;
                case 0xDC:
                    isDedicatedCipher = true;
                    generalProtectionType = GeneralProtection.General_Ded_Ciphering;
                    break;
                case 0xDD:
                    generalProtectionType = GeneralProtection.General_Ciphering;
                    break;
                default:
                    break;
            }
            byte[] apduInput = UsefulFunction.OctetStringToByteArray(cipheredApdu);
            IntPtr apduPtr = IntPtr.Zero;
            apduPtr = Marshal.AllocHGlobal(apduInput.Length);
            Marshal.Copy(apduInput, 0, apduPtr, apduInput.Length);

            IntPtr apduBufOut = IntPtr.Zero;

            SecurityContext sc_Object = new SecurityContext();
            // The last three arguments are fixed (0, true, 0x30) and do not come from this
            // session's settings.
            int apduBufOutLen = sc_Object.DecipheringApdu(
                encryptionKey, authenticationKey,
                systemTitleClient, systemTitleServer, publicKeySigning,
                apduPtr, apduInput.Length, ref apduBufOut, isDedicatedCipher,
                generalProtectionType, 0,true,0x30);

            byte[] outputApduBuf = new byte[apduBufOutLen];
            Marshal.Copy(apduBufOut, outputApduBuf, 0, apduBufOutLen);

            return outputApduBuf;
        }

        /// <summary>
        /// 解密时链路
        /// 解析加密后的Dlms整个PDU数据,['01 C1 ...'形式]
        /// </summary>
        /// <param name="cipheredApdu"></param>

             public byte[] DecipheringApdu_GereralSigning(string systemTitleClient, string systemTitleServer, string publicKey, string cipheredApdu)
        {
    
            // General-signing variant: the APDU is copied to unmanaged memory the same way and
            // checked with the given public key.
            byte[] apduInput = UsefulFunction.OctetStringToByteArray(cipheredApdu);
            IntPtr apduPtr = IntPtr.Zero;
            apduPtr = Marshal.AllocHGlobal(apduInput.Length);
            Marshal.Copy(apduInput, 0, apduPtr, apduInput.Length);

            IntPtr apduBufOut = IntPtr.Zero;

            SecurityContext sc_Object = new SecurityContext();
            int apduBufOutLen = sc_Object.DecipheringApdu_GereralSigning(
                systemTitleClient, systemTitleServer, publicKey, apduPtr, apduInput.Length, ref apduBufOut, true);

            byte[] outputApduBuf = new byte[apduBufOutLen];
            Marshal.Copy(apduBufOut, outputApduBuf, 0, apduBufOutLen);

            return outputApduBuf;
        }


        /// <summary>
        /// 在低层断开前调用
        /// </summary>
        /// <returns></returns>
        private bool Reconnect()
        {
            // Drops the association with a disconnect command, rebuilds it with the security
            // object switched off during the connect and on again after success, then raises
            // Connected.
            protocolManager.DeviceDisconnect(true);

            protocolManager.SetupSecurityObject(false);
            if (protocolManager.DeviceConnect() == ConnectResult.ConnectOk)
            {
                // Security is restored only after a successful connect.
                protocolManager.SetupSecurityObject(true);
                // If connection build, then call the associtated function
                if (stateChangeEvent != null)
                    stateChangeEvent(StateType.Connected);

                return true;
            }
            // On failure the security object stays in the state SetupSecurityObject(false) left it
            // in, and no event is raised.
            return false;
        }

        /// <summary>
        /// unregister a meter
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public bool Unregister(byte[] data = null)
        {
            // Returns false without sending anything when no device is connected. data defaults to
            // null and is passed on as is.
            if (!protocolManager.DeviceConnected)
            {
                return false;
            }

            return protocolManager.Unregister(data);
        }

        public bool Unregister(string systemTitle)
        {
            // Same connection check, then the meter is unregistered by system title.
            if (!protocolManager.DeviceConnected)
            {
                return false;
            }

            return protocolManager.Unregister(systemTitle);
        }


        /// <summary>
        /// 用于给指定电表发送622的unregister命令
        /// 
        /// waitTime：
        /// 
        /// 等待第一次537等回包时间
        /// Open_Request
        /// Login_Request
        /// and All requests.
        /// </summary>
        /// <returns></returns>
        public bool Unregister_RF(int waitTime, int IntervalTime = 1000, int retryTimes = 3)
        {
            // No connection check here, unlike Unregister. The wait, interval and retry values go
            // straight to the ProtocolManager.
            return  protocolManager.Unregister_RF(waitTime, IntervalTime, retryTimes);
        }


        /// <summary>
        /// 发送固件升级
        /// </summary>
        /// <param name="fileBuffer"></param>
        /// <returns></returns>
        public bool DriverByTransfer(byte[] fileBuffer, ref string VerBefore,ref string VerAfter,byte transferSize=128)
        {
            // Driver parameters are reinitialised before every transfer. transferSize defaults to
            // 128 per block, and the version strings come back by reference.
            protocolManager.InitDriverByParameter();
            return protocolManager.DriverByTransfer(fileBuffer, ref VerBefore, ref VerAfter, transferSize);
        }


        /// <summary>
        /// 发送命令
        /// </summary>
        /// <param name="sendBuffer"></param>
        public byte[] DriverBySendAndRecv(byte[] sendBuffer)
        {
            // Driver parameters are reinitialised before each raw exchange.
            protocolManager.InitDriverByParameter();
            return protocolManager.DriverBySendAndRecv(sendBuffer);
        }


        /// <summary>
        /// 搜索中继器并返回中继器MAC
        /// </summary>
        /// <param name="lstRepeaters"></param>
        /// <param name="retryTimes"></param>
        /// <returns></returns>
        public bool FindRepeater( ref List<string> lstRepeaters, int ResponseTime = 30000, int retryTimes = 3)
        {
            // Driver parameters are reinitialised first. The defaults are 30000 for ResponseTime
            // and 3 retries.
            protocolManager.InitDriverByParameter();
            return protocolManager.FindRepeater(ref lstRepeaters, ResponseTime, retryTimes);
        }

        public bool DiscoverMeterByRepeater(ProtocolParameterHDLC proHdlc, out List<string> lstDevNo,
            int ResponseTime = 6000, int retryTimes=6, byte InPduOfResponseProbability = 100, ushort InPduOfAllowedTimeSlots = 20)
        {
            // Unlike the transfer and search calls, this does not reinitialise driver parameters
            // first.
            return protocolManager.DiscoverMeterByRepeater(proHdlc, out lstDevNo, ResponseTime, retryTimes, InPduOfResponseProbability, InPduOfAllowedTimeSlots);
        }

        public bool UnRegisterMeterByRepeater(ProtocolParameterHDLC proHdlc, int IntervalTime = 2000, int retryTimes = 3)
        {
            // Also forwards directly without reinitialising driver parameters.
            return protocolManager.UnRegisterMeterByRepeater(proHdlc, IntervalTime,retryTimes);
        }

        public void TestEncrpt(string plaintext, string key, ref string cipphertext)
        {
            // The results of Init and EncryptWithAES are not checked, and Destroy runs only if
            // neither throws.
            Security sec = new Security(key, EncryptType.AES);
            sec.Init();
            sec.EncryptWithAES(plaintext, ref cipphertext);
            sec.Destroy();
        }

        #region Check encryption key

        // sizeof(communicationParam.SecInfo.EncryptionKey) + 8 + communicationParam.SecInfo.UsingDormantKey.Length
        private bool CheckEncrypt(byte[] encryptKey)
        {
            // Init(with 8 bytes NULL) + Buffer(0~?) + Encrypt of "KAIFAWT"(16 bytes) + Final(with 8 bytes NULL)
            byte[] byteInit = new byte[8];
            // Layout: 8 bytes used as the DES IV, a variable-length ciphertext, 16 expected
            // plaintext bytes, then 8 bytes used as the DES key.
            byte[] byteFinal = new byte[8];
            byte[] byteEncrypt = new byte[16];
            // For example, a 48-byte input leaves len = 48 - 32 = 16 bytes of ciphertext. An input
            // shorter than 32 bytes gives a negative length, and the allocation below throws.
            int len = encryptKey.GetLength(0) - 8 - 8 - 16;
            byte[] byteBuffer = new byte[len];

            Array.Copy(encryptKey, 0, byteInit, 0, 8);
            Array.Copy(encryptKey, 8, byteBuffer, 0, len);
            Array.Copy(encryptKey, 8 + len, byteEncrypt, 0, 16);
            Array.Copy(encryptKey, 8 + len + 16, byteFinal, 0, 8);

            // DES/CBC/NoPadding
            DESCryptoServiceProvider cryptor = new DESCryptoServiceProvider();
            MemoryStream memStm = new MemoryStream(byteBuffer);
            // CreateDecryptor takes the key first and the IV second, so the trailing 8 bytes are
            // the key and the leading 8 bytes the IV.
            CryptoStream csDecrypt = new CryptoStream(memStm, cryptor.CreateDecryptor(byteFinal, byteInit), CryptoStreamMode.Read);
            StreamReader srDecrypt = new StreamReader(csDecrypt);

            // Check decrypt
            bool checkResult = true;
            char[] buffer = new char[16];
            // The decrypted bytes are read back as characters and compared one by one with the 16
            // expected bytes. The first mismatch ends the loop with false.
            srDecrypt.Read(buffer, 0, 16);
            for (int i = 0; i < 16; i++)
            {
                byte bufferEncrypt = Convert.ToByte(buffer[i]);
                checkResult &= (bufferEncrypt == byteEncrypt[i]);
                if (!checkResult) break;
            }

            srDecrypt.Close();
            csDecrypt.Close();
            memStm.Close();

            // True only when all 16 positions matched.
            return checkResult;
        }

        #endregion

        public bool CommonReadInXml(int classid, string obis, int attributeid)
        {
            // Always returns true and sends nothing.
            return true;
        }
    }
}
