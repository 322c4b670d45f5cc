using System;
using System.Collections.Generic;

namespace Melsazo.DLMS
{
    /// <summary>Currency of an account (account class): name, scale and unit.</summary>
    public struct AccountCurrency
    {
        public string CurrencyName;
        public sbyte CurrencyScale;
        public byte CurrencyUnit;
    }

    /// <summary>Payment mode and account status of an account object.</summary>
    public struct AccountModeStatus
    {
        public byte PaymentMode;
        public byte AccountStatus;
    }

    /// <summary>Vend and credit limits of an account object.</summary>
    public struct CreditVendLimit
    {
        public int MaxVendLimit;
        public int MaxCreditLimit;
    }

    /// <summary>Links a credit object to a charge object.</summary>
    public struct CreditChargeConfigurationItem
    {
        public string CreditReference;
        public string ChargeReference;
        public string CollectionConfiguration;
    }

    /// <summary>Script table and selector run by an action.</summary>
    public struct ActionItem
    {
        public string ScriptName;
        public ushort ScriptSelector;
    }

    /// <summary>Actions of a register monitor threshold.</summary>
    public struct ActionSet
    {
        public ActionItem UpAction;
        public ActionItem DownAction;
    }

    /// <summary>One action of a script.</summary>
    public struct ActionSpecification
    {
        public byte ServiceId;
        public ushort ClassId;
        public string Obis;
        public int Index;
        public string Parameter;
        public RegisterType ParameterType;
    }

    /// <summary>A neighbouring GSM cell.</summary>
    public struct AdjacentCellInfoType
    {
        public uint CellID;
        public ushort SignalQuality;
    }

    /// <summary>Serving GSM cell.</summary>
    public struct CellInfoType
    {
        public ushort LocationID;
        public byte Ber;
        public AdjacentCellInfoType AdjacentCellInfo;
    }

    /// <summary>Serving cell (GSM diagnostic version 1).</summary>
    public struct CellInfoTypeV1
    {
        public ushort LocationID;
        public byte Ber;
        public AdjacentCellInfoType AdjacentCellInfo;
        public ushort mcc;
        public ushort mnc;
        public uint channel_number;
    }

    /// <summary>Caller allowed by an auto-answer object.</summary>
    public struct AllowedCallersElement
    {
        public string CallerId;
        public byte CallType;
    }

    /// <summary>Argument of an array manager method: array id and entry range.</summary>
    public struct ArrayManagerMethodEntriesInfo
    {
        public byte array_object_id;
        public Struct_list_of_entries list_of_entries;
    }

    /// <summary>Entry of the SAP assignment list.</summary>
    public struct AssList
    {
        public ushort SAP;
        public string LogicalDeviceName;
    }

    /// <summary>Client and server SAP of an association.</summary>
    public struct AssociatedPartnersType
    {
        public int ClientSAP;
        public ushort ServerSAP;
    }

    /// <summary>Access right of one attribute.</summary>
    public struct AttributeAccessItem
    {
        public int AttributeId;
        public _AccessMode AccessMode;
        public int[] AccessSelectors;
    }

    /// <summary>NTP authentication key.</summary>
    public struct AuthenticationKey
    {
        public uint KeyID;
        public string Key;
    }

    /// <summary>G3 MAC group master key.</summary>
    public struct MacGmk
    {
        public byte KeyId;
        public string Key;
    }

    /// <summary>ZigBee network backup.</summary>
    public struct BackupDevices
    {
        public CustomDateTime BackupDateTime;
        public string ExtendedPanId;
        public List<DeviceBackup> DevicesBackup;
    }

    /// <summary>One device of a ZigBee backup.</summary>
    public struct DeviceBackup
    {
        public string MacAddress;
        public string HashedTCLinkKey;
    }

    /// <summary>ZigBee device registration.</summary>
    public struct DeviceParams
    {
        public string IeeeAddress;
        public byte DeviceType;
        public string PreconfiguredLinkKey;
    }

    /// <summary>Blacklisted neighbour of a 6LoWPAN setup.</summary>
    public struct BlackListedNeighbourSetItem
    {
        public ushort BlackListedNeighbourAddress;
        public ushort ValidTime;
    }

    /// <summary>Broadcast log entry of a 6LoWPAN setup.</summary>
    public struct BroadCastLogTableItem
    {
        public ushort SourceAddress;
        public byte SequenceNumber;
        public ushort ValidTime;
    }

    /// <summary>Context information entry of a 6LoWPAN setup.</summary>
    public struct ContextInformationTableItem
    {
        public string Cid;
        public byte ContextLength;
        public string Context;
        public byte C;
        public ushort ValidLifeTime;
    }

    /// <summary>S-FSK MAC broadcast frames counter of one source.</summary>
    public struct BroadcastCouplesType
    {
        public ushort SourceMacAddress;
        public uint FramesCounter;
    }

    /// <summary>M-Bus broadcast frame counter of one client.</summary>
    public struct BroadcastFrameCounterDefinition
    {
        public byte ClientID;
        public uint Counter;
        public CustomDateTime TimeStamp;
    }

    /// <summary>M-Bus capture time of one attribute.</summary>
    public struct CaptureTime
    {
        public byte AttributeID;
        public CustomDateTime TimeStamp;
    }

    /// <summary>M-Bus DIB and VIB of a captured value.</summary>
    public struct CaptureDefinitionElement
    {
        public string DataInformationBlock;
        public string ValueInformationBlock;
    }

    /// <summary>M-Bus captured value with its definition.</summary>
    public struct DataDefinitionElement
    {
        public CaptureDefinitionElement CaptureDefinition;
        public RegisterType DataType;
        public object Data;
    }

    /// <summary>One object in a capture list: class, logical name, attribute and data index.</summary>
    public struct CaptureObject
    {
        public ushort ClassId;
        public string OBIS;
        public sbyte AttributeIndex;
        public ushort DataIndex;
    }

    /// <summary>Register table cells definition.</summary>
    public struct CellsDefinition
    {
        public ushort ClassID;
        public string LogicName;
        public byte AttributeID;
        public List<GroupEvalue> cellIdentifiers;
    }

    /// <summary>Wi-SUN channel plan.</summary>
    public struct ChannelPlan
    {
        public byte RegulatoryDomainIdentifier;
        public byte OperatingClassDesignator;
    }

    /// <summary>Wi-SUN excluded channel ranges.</summary>
    public struct ExcludedChannelRanges
    {
        public sbyte NumberOfRanges;
        public ChannelRange[] RangesList;
    }

    /// <summary>Range of channel numbers.</summary>
    public struct ChannelRange
    {
        public ushort StartChannelNumber;
        public ushort EndChannelNumber;
    }

    /// <summary>Scaling of a charge table.</summary>
    public struct ChargePerUnitScaling
    {
        public sbyte CommodityScale;
        public sbyte PriceScale;
    }

    /// <summary>Row of a charge table.</summary>
    public struct ChargeTableRow
    {
        public string Index;
        public int ChargePerUnit;
    }

    /// <summary>Status bits of the clock.</summary>
    public struct ClockStatus
    {
        public bool InvalidClock;
        public bool DoubtfulClock;
        public bool InvalidRTCState;
        public bool SynsRTCState;
        public bool DaylightSavingActive;
    }

    /// <summary>A typed value in a command.</summary>
    public struct CommandDlmsDataItem
    {
        public RegisterType DataType;
        public string DataInOctetString;
    }

    /// <summary>Push message content object.</summary>
    public struct ConfigurationObj_MessageContent
    {
        public enum MessageContentType
        {
            OctetString = 0,
            Structure = 1,
        }

        public string Obis;
        public byte AttributeId;
        public MessageContentType OctetStringOrStruct;
        public string Text;
    }

    /// <summary>Push confirmation start and interval.</summary>
    public struct ConfirmationParametersType
    {
        public CustomDateTime ConfirmationStartDate;
        public uint ConfirmationInterval;
    }

    /// <summary>Partners of a contract.</summary>
    public struct ConsumerSupplierPartner
    {
        public string SupplierName;
        public string SupplierCallerId;
        public string ConsumerName;
    }

    /// <summary>Day profile of an activity calendar.</summary>
    public struct DayProfile
    {
        public byte Id;
        public List<DayProfileAction> Schedule;
        // The activity calendar object the profile belongs to: class id, attribute and OBIS code.
        public string ClassID;
        public string AttributeID;
        public string OBIS;
    }

    /// <summary>Demand management period.</summary>
    public struct DemandManagementPeriod
    {
        public byte PeriodType;
        public CustomDateTime StartDateTime;
        public CustomDateTime EndDateTime;
        public sbyte DecreasePercentage;
        public uint AbsolutePowerValue;
    }

    /// <summary>S-FSK desynchronization counters.</summary>
    public struct DesynchronizationListingType
    {
        public uint NbPhysicalLayerDesynchronization;
        public uint NbTimeoutNotAddressedDesynchronization;
        public uint NbTimeoutFrameNotOKDesynchronization;
        public uint NbWriteRequestDesynchronization;
        public uint NbWrongInitiatorDesynchronization;
    }

    /// <summary>LoRaWAN join counters.</summary>
    public struct DeviceOperation
    {
        public ushort TotalJoinRequestCounter;
        public ushort TimeSinceLastJoinRequest;
        public ushort TimeSinceLastJoinAccept;
    }

    /// <summary>Emergency profile of a limiter.</summary>
    public struct EmergencyProfileType
    {
        public ushort ProfileId;
        public CustomDateTime ActivationTime;
        public uint Duration;
    }

    /// <summary>Entry range selecting profile buffer rows.</summary>
    public struct EntryDescriptor
    {
        public string From_entry;
        public string To_entry;
        public string From_select_value;
        public string To_select_value;
    }

    /// <summary>S-FSK mark and space frequency.</summary>
    public struct FrequenciesType
    {
        public uint MarkFrequency;
        public uint SpaceFrequency;
    }

    /// <summary>GPRS traffic statistics.</summary>
    public struct GprsCommunicationStatistics
    {
        public byte DataSign;
        public uint GprsUpFlux;
        public uint GprsDownFlux;
        public uint TotalDailCount;
        public uint SuccessDailCount;
    }

    /// <summary>IPCP option of a PPP setup.</summary>
    public struct IPCP_options_type_element
    {
        public Enum_PPPSetup_IPCP_Option_Type IPCP_Option_Type;
        public byte IPCP_Option_Length;
        public bool IPCP_Option_Data_Bool;
        public ushort IPCP_Option_Data_UInt16;
        public uint IPCP_Option_Data_UInt32;
        public List<uint> IPCP_Option_Data_Array;
    }

    /// <summary>LCP option of a PPP setup.</summary>
    public struct LCP_options_type_element
    {
        public Enum_PPPSetup_LCP_Option_Type LCP_Option_Type;
        public byte LCP_Option_Length;
        public bool LCP_Option_Data_Bool;
        public byte LCP_Option_Data_Byte;
        public ushort LCP_Option_Data_UInt16;
        public uint LCP_Option_Data_UInt32;
        public Struct_PPPSetup_LCP_Option_Data_Callback LCP_Option_Data_Callback;
    }

    /// <summary>Target of an IP push message.</summary>
    public struct IPMsgTargetAddr
    {
        public string DomainName;
        public ushort PortNumber;
    }

    /// <summary>IPv6 address with its type.</summary>
    public struct IPv6AddressInfo
    {
        public byte IPv6AddressType;
        public string IPv6Address;
    }

    /// <summary>Interface counters of a diagnostic object.</summary>
    public struct Ifentry
    {
        public string Ifdescr;
        public string Ifphysaddress;
        public uint Ifinoctets;
        public uint Ifinucastpackets;
        public uint Ifinnucastpackets;
        public uint Ifinerrors;
        public uint Ifinunknownprotos;
        public uint Ifoutoctets;
        public uint Ifoutucastpackets;
        public uint Ifoutnucastpackets;
        public uint Ifouterrors;
        public uint IfoutQlen;
    }

    /// <summary>Image ready to activate.</summary>
    public struct ImageToActivateInfo
    {
        public uint imageSize;
        public string imageIdentification;
        public string imageSignature;
    }

    /// <summary>S-FSK active initiator.</summary>
    public struct InitiatorDescriptor
    {
        public string SystemTitle;
        public ushort MacAddress;
        public byte LSapSelector;
    }

    /// <summary>IPv4 option.</summary>
    public struct IpOptionElement
    {
        public byte Type;
        public byte Length;
        public string Data;
    }

    /// <summary>Key to transfer: type and value.</summary>
    public struct KeyData
    {
        public byte KeyType;
        public string KeyValue;
    }

    /// <summary>Key pair of an ECDH/ECDSA exchange.</summary>
    public struct KeyPairInfo
    {
        public byte KeyType;
        public string PrivateKeyClient;
        public string PublicKeyClient;
        public string PublicKeyServer;
    }

    /// <summary>LTE quality of service.</summary>
    public struct LTE_qos_type
    {
        public ushort T3402;
        public ushort T3412;
        public byte RSRQ;
        public byte RSRP;
        public sbyte qRxlevMin;
    }

    /// <summary>LTE quality of service (version 1).</summary>
    public struct LTE_qos_type11
    {
        public ushort T3402;
        public ushort T3412;
        public uint T3412ext2;
        public ushort T3324;
        public uint TeDRX;
        public ushort TPTW;
        public sbyte qRxlevMin;
        public sbyte qRxlevMinCE_r13;
        public sbyte qRxlevMinCE1_r13;
        public byte RSRQ;
        public byte RSRP;
    }

    /// <summary>ZigBee DRLC load control event.</summary>
    public struct LoadControlEvent
    {
        public uint EventId;
        public ushort DeviceClass;
        public byte EnrolmentGroup;
        public uint StartTime;
        public ushort DurationMinutes;
        public byte CriticalityLevel;
        public byte CoolingTempOffset;
        public byte HeatingTempOffset;
        public short CoolingTempSet;
        public short HeatingTempSet;
        public sbyte AvgLoadAdjPerc;
        public byte DutyCycle;
        public byte EventControl;
    }

    /// <summary>Responses to one DRLC event.</summary>
    public struct LoadControlEventResponse
    {
        public uint EventId;
        public List<LoadControlResponse> LoadControlResponses;
    }

    /// <summary>PRIME available switch.</summary>
    public struct MacListAvailableSwitchesElement
    {
        public string SlistEntrySna;
        public short SlistEntryLsid;
        public sbyte SlistEntryLevel;
        public sbyte SlistEntryRxSNR;
        public sbyte SlistEntryRssi;
    }

    /// <summary>PRIME direct connection.</summary>
    public struct MacListDirectTableElement
    {
        public short DconnEntrySrcSid;
        public short DconnEntrySrcLnid;
        public sbyte DconnEntrySrcLcid;
        public short DconnEntryDstSid;
        public short DconnEntryDstLnid;
        public sbyte DconnEntryDstLcid;
        public string DconnEntryDid;
    }

    /// <summary>PRIME multicast entry.</summary>
    public struct MacListMulticastEntriesElement
    {
        public short McastEntryLcid;
        public short McastEntryMembers;
    }

    /// <summary>PRIME PHY communication parameters.</summary>
    public struct MacListPhyCommElement
    {
        public string PhyCommEui;
        public sbyte PhyCommTxPwr;
        public sbyte PhyCommTxCod;
        public sbyte PhyCommRxCod;
        public sbyte PhyCommRxMvi;
        public sbyte PhyCommSnr;
        public sbyte PhyCommTxPwrMod;
        public sbyte PhyCommTxCodMod;
        public sbyte PhyCommRxCodMod;
    }
    /// <summary>One scheduled action of a day profile.</summary>
    public struct DayProfileAction
    {
        public CustomTime StartTime;
        public string scriptName;
        public ushort scriptSelector;
    }

    /// <summary>Response of a device to a DRLC event.</summary>
    public struct LoadControlResponse
    {
        public byte EventStatus;
        public uint EventStatusTimeFromDevice;
        public uint EventStatusTimeFromEsp;
        public byte CriticalityLevelApplied;
        public ushort CoolingTempApplied;
        public ushort HeatingTempApplied;
        public sbyte AvgLoadAdjPercApplied;
        public byte DutyCycleApplied;
        public byte EventControl;
        public byte SignatureType;
        public string Signature;
    }

    /// <summary>Range selection of a concentrator's profile read: logical devices, clock object, dates and columns.</summary>
    public struct DCURangeDescriptor
    {
        public byte CheckFlag;
        public List<string> LogicalDeviceList;
        public CaptureObject MustBeLogicalName;
        public CaptureObject MustBeClockObject;
        public CustomDateTime FromDate;
        public CustomDateTime ToDate;
        public CaptureObject[] SelectedObjects;
    }

    /// <summary>Clock time base (clock class, attribute 9).</summary>
    public enum ClockBaseType
    {
        NotDefined = 0,
        InternalCrystal = 1,
        Mains50Hz = 2,
        Mains60Hz = 3,
        GPS = 4,
        RadioControlled = 5,
    }

    /// <summary>State of a disconnect control.</summary>
    public enum ControlState
    {
        Disconnected = 0,
        Connected = 1,
        ReadyForReconnection = 2,
    }

    /// <summary>Mode of a disconnect control (0 to 6).</summary>
    public enum ControlMode
    {
        Mode0 = 0, Mode1, Mode2, Mode3, Mode4, Mode5, Mode6,
    }

    /// <summary>Association status of an association LN object.</summary>
    public enum AssociationStatusType
    {
        NonAssociated = 0,
        AssociationPending = 1,
        Associated = 2,
    }

    /// <summary>Status of an image transfer.</summary>
    public enum ImageTransferStatus
    {
        NotInitiated = 0,
        TransferInitiated = 1,
        VerificationInitiated = 2,
        VerificationSuccessful = 3,
        VerificationFailed = 4,
        ActivationInitiated = 5,
        ActivationSuccessful = 6,
        ActivationFailed = 7,
    }

    /// <summary>Capture method of a compact data object.</summary>
    public enum EN_CaptureMethod
    {
        ImplicitCapturing = 0,
        ExplicitCapturing = 1,
    }

    public enum ContractActiveStatus
    {
        Inactive = 0,
        Active = 1,
    }

    /// <summary>PRIME MAC state.</summary>
    public enum MacState
    {
        Disconnected = 0,
        Terminal = 1,
        Switch = 2,
        Base = 3,
    }

    /// <summary>NTP authentication method.</summary>
    public enum Authentication_method
    {
        NoSecurity = 0,
        SharedSecrets = 1,
        IFF_Schnorr = 2,
    }

    /// <summary>LCP option types of a PPP setup.</summary>
    public enum Enum_PPPSetup_LCP_Option_Type : byte
    {
        e1_Maximum_Receive_Unit = 1,
        e2_Async_Control_Character_Map = 2,
        e3_Authentication_Protocol = 3,
        e5_Magic_Number = 5,
        e7_Protocol_Field_Compression = 7,
        e8_Address_and_Control_Field_Compression = 8,
        e9_FCS_Alternatives = 9,
        e13_Callback = 13,
    }

    /// <summary>IPCP option types of a PPP setup.</summary>
    public enum Enum_PPPSetup_IPCP_Option_Type : byte
    {
        e2_IP_Compression_Protocol = 2,
        e3_Preferred_Local_IP_Address = 3,
        e20_Preferred_Peer_IP_Addresses = 20,
        e21_Grant_Access_Only_to_Pref_Peer_on_List = 21,
        e22_Use_Static_IP_Pool = 22,
    }
}

namespace Melsazo.DLMS
{
    /// <summary>Codes of a white-listed meter as the concentrator reports them.</summary>
    public enum CamelDCUManufactor : byte { }
    public enum CamelDCUModel : uint { }
    public enum CamelDCUCurrentSpecification : uint { }
    public enum CamelDCUType : byte { }
}

namespace Melsazo.DLMS
{
    /// <summary>GPS position.</summary>
    public struct GpsCoordinate
    {
        public double Latitude;
        public double Longitude;
    }

    /// <summary>GPRS link to the master station.</summary>
    public struct GprsCommunicationParameter
    {
        public string Mast_station_IP_address;
        public ushort Mast_station_port;
        public byte Chinnal;
        public ushort Heart_beat_time;
    }

    /// <summary>GPRS configuration object.</summary>
    public struct ConfigurationObj
    {
        public byte GPRSOperationMode;
        public string Flags;
    }

    /// <summary>Where a concentrator uploads its data.</summary>
    public struct DcuUploadParams
    {
        public ushort? Type;
        public string ServerAddress;
        public ushort ServerPort;
        public string ServerDir;
        public string UserName;
        public string Password;
        public List<CustomTime> SpontTime;
    }

    /// <summary>Cell identifier of a register table.</summary>
    public struct GroupEvalue
    {
        public byte CellIdentfier;
    }

    /// <summary>Energy registers with their scaler-units.</summary>
    public struct EnergyRegisterCollection
    {
        public uint Register1Value;
        public ScalerUnit Register1SU;
        public uint Register2Value;
        public ScalerUnit Register2SU;
        public uint Register3Value;
    }

    /// <summary>Free and total space of a concentrator.</summary>
    public struct DCUInformation
    {
        public uint Free;
        public uint Total;
    }

    /// <summary>Collection count of a concentrator: all and successful.</summary>
    public struct CollectDataSchedule
    {
        public ushort All;
        public ushort Success;
    }

    /// <summary>Network of a GPRS modem.</summary>
    public struct GprsNetworkInformation
    {
        public string NetworkId;
        public sbyte NumberOfBaseStations;
        public sbyte SignalStrength;
    }

    /// <summary>Certification settings of a meter.</summary>
    public struct CertificateType
    {
        public bool certification_status;
        public Certification_res Engergy;
        public Certification_res Demand;
        public ushort certification_LED_source;
        public uint certification_LED_rate;
        public RegisterType certification_LED_rate_DataType;
    }

    /// <summary>Certification resolution.</summary>
    public enum Certification_res : ushort { }

    /// <summary>Currency type of a funds object.</summary>
    public enum FundCurrencyType : byte { }
}
