namespace SmartSet.Forms.IVY
{
    /// <summary>
    /// The disconnect-return object of a meter, as its function list describes it (one data item).
    /// </summary>
    public class DisConnectReturnClass : BaseClass
    {
        public MeterClass meterClass;
        public SmartSet.Forms.Read.DataItem dataItem;

        public DisConnectReturnClass() { }

        public DisConnectReturnClass(MeterClass meter, SmartSet.Forms.Read.DataItem item)
        {
            this.meterClass = meter;
            this.dataItem = item;
        }
    }
}
