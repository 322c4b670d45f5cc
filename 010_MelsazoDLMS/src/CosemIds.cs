using System;

namespace Melsazo.DLMS
{
    /// <summary>COSEM interface class ids.</summary>
    public enum CosemClassId : ushort
    {
        Data = 1,
        Register = 3,
        ExtendRegister = 4,
        DemandRegister = 5,
        RegisterActivation = 6,
        ProfileGeneric = 7,
        Clock = 8,
        ScriptTable = 9,
        SpecialDaysTable = 11,
        ImageTransfer = 18,
        ActivityCalendar = 20,
        IecHdlcSetup = 23,
        AssociationLN = 15,
        AutoAnswer = 28,
        AutoConnect = 29,
        SFSKPhyNMACSetUp = 50,
        SFSKActiveInitiator = 51,
        SFSKMACSyncTimeouts = 52,
        SFSKMACCounters = 53,
        SFSKReportingSystemList = 56,
        SecuritySetup = 64,
        Disconnect = 70,
        MBusClient = 72,
        ServerMBusPortSetup = 76,
        MBusDiagnostic = 77,
        Prime_Plc_Cl432_Setup_Class = 80,
        Prime_Plc_Physical_Layer_Counters_Class = 81,
        Prime_Plc_Application_Identification = 86,
        G3PlcMacLayerCounters = 90,
        Credit = 112,
    }

    /// <summary>Attribute numbers of the data, demand register and disconnect control classes.</summary>
    public enum AttrID : byte
    {
        LogicalName = 1,
        Value = 2,
        CurrentAverageValue = 2,
        LastAverageValue = 3,
        Scaler_unit = 4,
        Status = 5,
        CaptureTime = 6,
        StartTimeCurrent = 7,
        Period = 8,
        NumberOfPeriods = 9,
        OutputState = 2,
        RelayState = 3,
        ConntrolMode = 4,
    }

    /// <summary>Attribute numbers 1 to 10.</summary>
    public enum AttributeType : byte
    {
        AttrType1 = 1, AttrType2, AttrType3, AttrType4, AttrType5, AttrType6, AttrType7, AttrType8, AttrType9, AttrType10,
    }

    /// <summary>key_info choice of a key agreement/transfer (identified, wrapped or agreed key).</summary>
    public enum KeyInfoType : byte
    {
        IDENTITY = 0,
        IdentifyBlockCipher = 1,
        IdentifyKeyAgreement = 2,
    }

    /// <summary>Key ids of the security setup key_transfer method.</summary>
    public enum FC_Transfer_Key : byte
    {
        FC_Ek = 0,
        FC_Ak = 2,
    }

    /// <summary>Invoke-id-and-priority byte: confirmed (0xC1) or unconfirmed (0x81) service.</summary>
    public enum TransactionId : byte
    {
        CLIENT = 0xC1,
        NO_CLIENT = 0x81,
    }

    /// <summary>A frame that breaks the link protocol.</summary>
    public class ProtocolException : Exception
    {
        public ProtocolException(string message) : base(message)
        {
        }
    }
}
