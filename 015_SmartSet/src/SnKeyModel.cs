namespace SmartSet
{
    /// <summary>
    /// A meter serial number and the key imported for it.
    /// </summary>
    public class SnKeyModel
    {
        public string Sn;
        public string Value;
    }
}
