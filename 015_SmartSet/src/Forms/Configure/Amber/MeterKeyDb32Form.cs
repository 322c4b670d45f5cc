namespace SmartSet.Forms.Configure.Amber
{
    /// <summary>
    /// The key table entry of meters whose keys are 32 characters long.
    /// </summary>
    public class MeterKeyDb32Form : MeterKeyDbForm
    {
        public MeterKeyDb32Form() : base(32) { }
    }
}
