/*
 * Two enums name largely the same data types with different numbers. RegisterType runs densely
 * from 0x00 to 0x12, then 0x19 to 0x1B for date and time, and from 100 upward for whole
 * meter-specific structures. RegisterTypeEx uses its own numbering, so a value must be converted
 * by name, never by a plain cast.
 */
using System;

namespace Melsazo.DLMS
{
    public enum RegisterType 
    {
        /// <summary>
        /// Undefined is -1, so a default RegisterType field reads as OctetString (zero), not
        /// Undefined.
        /// </summary>
        Undefined = -1,

        OctetString = 0x00,
        Integer = 0x01,
        Unsigned = 0x02,
        Long = 0x03,
        LongUnsigned  = 0x04,
        DoubleLong  = 0x05,
        DoubleLongUnsigned = 0x06,
        Long64  = 0x07,
        Long64Unsigned = 0x08,
        VisibleString = 0x09,
        Bool = 0x0A,
        Enum = 0x0B,
        Bcd = 0x0C,
        BitString = 0x0D,
        NullData = 0x0E,
        Array = 0x0F,
        Structure = 0x10,
        Float32 = 0x11,
        Float64 = 0x12,

        DateTime = 0x19,
        Date = 0x1A,
        Time = 0x1B,

        /// <summary>
        /// Several names from here on match struct types in this namespace, such as PrimeNode,
        /// TariffInformation, SelectionObjectDefinition and clock_adjust_parameter.
        /// </summary>
        Complex = 100,
        ConfigurationObj = 101,
        MeterParamEntrys = 102,
        DemandParams = 103,
        GprsCommunicationParameters = 104,
        MeterConnectInfo = 105,
        NewMeterParamEntrys = 106,
        ReportProfileAutomaticallyFilter = 107,
        GpsCoordinate = 108,
        DemandManagementPeriod = 109,
        PriceMatrixInSSWG = 110,
        TariffRateLabels = 111,
        TariffInformation = 112,
        ZigBeeMessage = 113,
        CellInfoType = 114,
        PhyRandomisation = 115,
        PrimeNode = 116,
        SelectionObjectDefinition = 117,
        MarsConfigTable = 118,
        DcuUploadParams = 119,
        CertificateType = 120,
        clock_adjust_parameter = 121,
        white_lists_parameter = 122,
    }

    /// <summary>
    /// Numbers differ from RegisterType: Array is 1 here but 0x0F there, and a default zero here
    /// means NullData.
    /// </summary>
    public enum RegisterTypeEx
    {
        NullData = 0,
        Array = 1,
        Structure = 2,
        Bool = 3,
        BitString = 4,
        DoubleLong = 5,
        DoubleLongUnsigned = 6,
        OctetString = 9,
        VisibleString = 10,
        Bcd = 13,
        Integer = 15,
        Long = 16,
        Unsigned = 17,
        LongUnsigned = 18,
        Long64 = 20,
        Long64Unsigned = 21,
        Enum = 22,
    }
}
