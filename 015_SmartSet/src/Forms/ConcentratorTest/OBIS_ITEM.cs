namespace SmartSet.Forms.ConcentratorTest
{
    /// <summary>
    /// One item the concentrator test reads from each meter: its OBIS code and description.
    /// </summary>
    public struct OBIS_ITEM
    {
        public string _obis;
        public string _item;
    }
}
