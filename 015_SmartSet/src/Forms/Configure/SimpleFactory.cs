using System.Collections.Generic;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Makes the ConfigureClass item for a manufacturer object (OBIS in hex), with the strategy
    /// that reads and writes its value: the on/off switches (permanently open, button connect) as
    /// an unsigned register, every other item (display lists, load control and log file
    /// configuration) as the data object's octet string.
    /// </summary>
    public class SimpleFactory
    {
        private static readonly SimpleFactory instance = new SimpleFactory();

        private readonly Dictionary<string, Strategy> strategies = new Dictionary<string, Strategy>
        {
            { "01005E6225FF", new Register_Unsigned() },
            { "01001F2300FF", new Register_Unsigned() },
        };

        private SimpleFactory()
        {
        }

        public static SimpleFactory GetInstance()
        {
            return instance;
        }

        public ConfigureClass CreateInstance(string obis)
        {
            Strategy strategy;
            if (!strategies.TryGetValue(obis, out strategy))
                strategy = new DataClass_GetOctString();
            ConfigureClass item = new ConfigureClass(strategy);
            item.oBis = obis;
            item.attribute = 2;
            return item;
        }
    }
}
