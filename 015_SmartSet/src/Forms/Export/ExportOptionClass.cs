namespace SmartSet.Forms.Export
{
    /// <summary>
    /// Which parts of a meter's read data an export writes.
    /// </summary>
    public class ExportOptionClass
    {
        public bool bMeterParameter;
        public bool bBasicStatus;
        public bool bTariff;
        public bool bBillingData;
        public bool bLoadProfile;
        public bool bLogFile;
    }
}
