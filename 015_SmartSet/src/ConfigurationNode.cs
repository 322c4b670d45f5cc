namespace SmartSet
{
    /// <summary>
    /// One entry (name and value attributes) of a section of the program's .config, as
    /// Global.ReadConfigurationNodes reads them.
    /// </summary>
    public class ConfigurationNode
    {
        public string Name;
        public string Value;

        public ConfigurationNode(string name, string value)
        {
            Name = name;
            Value = value;
        }
    }
}
