namespace SmartSet.Forms.Read
{
    /// <summary>
    /// One demand cell: the register (OBIS, class, attribute) to read, the value text, and the grid
    /// row and column where it is shown.
    /// </summary>
    public class DemandEntity
    {
        public string ReadItem;
        public int ClassID;
        public byte AttributeID;
        public string Value;
        public int RowIndex;
        public int ColumnIndex;
    }
}
