namespace SmartSet.Forms.Configure
{
    /// <summary>One entry of the time-range tariff: the time range and its price.</summary>
    public struct StructOctopus03TimeRangeTariff
    {
        public ushort timeRange;
        public ushort price;
    }
}
