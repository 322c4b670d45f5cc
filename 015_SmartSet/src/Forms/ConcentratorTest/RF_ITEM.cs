namespace SmartSet.Forms.ConcentratorTest
{
    /// <summary>
    /// One RF module identifier the RF test reads from each node: its id (four hex digits) and
    /// description.
    /// </summary>
    public struct RF_ITEM
    {
        public string _id;
        public string _desc;
    }
}
