using System.Collections.Generic;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// A list of configured objects (OBIS, class, attribute) that one form works through, such as
    /// the M-Bus ports or the display list, bound to its meter.
    /// </summary>
    public class ConfigListClass : BaseClass
    {
        public MeterClass meterClass;
        public List<ConfigureClass> dataItemList = new List<ConfigureClass>();

        public ConfigListClass(MeterClass meterclass)
        {
            this.meterClass = meterclass;
        }
    }
}
