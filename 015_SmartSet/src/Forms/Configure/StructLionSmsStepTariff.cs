namespace SmartSet.Forms.Configure
{
    /// <summary>One step of the SMS step tariff: energy threshold (Wh), the tariff it activates, its price.</summary>
    public struct StructLionSmsStepTariff
    {
        public uint threshold;
        public ushort CurrentActiveTariff;
        public uint price;
    }
}
