namespace DataExchange
{
    /// <summary>
    /// The capture object parts that the Tallenor power load profile names: unit.BinaryCodedDesimair
    /// is the attribute it captures (the value, 2) and descriptor.Value the data index (0), as the
    /// energy load profile gives them.
    /// </summary>
    public class DlmsCosem
    {
        public enum unit
        {
            BinaryCodedDesimair = 2
        }

        public enum descriptor
        {
            Value = 0
        }
    }
}
