namespace Melsazo.DLMS
{
    /// <summary>
    /// Attribute numbers of the interface classes, one enum per class, as the blue book numbers
    /// them (attribute 1 is always the logical name).
    /// </summary>
    public static class CosemAttribute
    {
        /// <summary>The value attribute of the data class.</summary>
        public const byte Value = 2;

        public enum ImageTransfer : byte
        {
            LogicalName = 1, ImageBlockSize, ImageTransferredBlocksStatus, ImageFirstNotTransferredBlockNumber,
            ImageTransferEnabled, ImageTransferStatus,
        }

        public enum IecHdlcSetup : byte
        {
            LogicalName = 1, CommSpeed, WindowSizeTransmit, WindowSizeReceive, MaxInfoLengthTransmit,
            MaxInfoLengthReceive, InterOctetTimeOut, InactivityTimeOut, DeviceAddress,
        }

        public enum Disconnect : byte
        {
            LogicalName = 1, OutputState, ControlState, ControlMode,
        }

        public enum MBusClient : byte
        {
            LogicalName = 1, MBusPortReference, CaptureDefinition, CapturePeriod, PrimaryAddress, IdentificationNumber,
            ManufacturerId, Version, DeviceType, AccessNumber, Status, Alarm, Configuration, EncryptionKeyStatus,
        }

        public enum MBusDiagnostic : byte
        {
            LogicalName = 1, ReceivedSignalStrength, ChannelId, LinkStatus, BroadcastFramesCounter,
            TransmissionsCounter, FcsOKframesCounter, FcsNOKframesCounter, Capturetime,
        }

        public enum Prime_Plc_Cl432_Setup_Class : byte
        {
            LogicalName = 1, DeviceAddress, BaseNodeAddress,
        }

        public enum Prime_Plc_Physical_Layer_Counters_Class : byte
        {
            LogicalName = 1, PhyStatsCrcIncorrectCount, PhyStatsCrcFailCount, PhyStatsTxDropCount, PhyStatsRxDropCount,
        }

        public enum Prime_Plc_Application_Identification : byte
        {
            LogicalName = 1, FirmwareVersion, VendorId, ProductId,
        }

        public enum Credit : byte
        {
            LogicalName = 1, CurrentCreditAmount, CreditType, Priority, WarningThreshold, Limit, CreditConfiguration,
            CreditStatus, PresetCreditAmount, CreditAvailableThreshold,
        }
    }
}
