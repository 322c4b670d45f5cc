/*
 * Gives Mars profiles their own type; the meter, hex OBIS code and XML config pass unchanged to
 * LoadProfileExtend.
 */
using SmartSet.Forms.Mars;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Mars.ClassLib
{
    public class MarsProfileClass : LoadProfileExtend
    {
        public MarsProfileClass(MeterClass _meter, string obis, XMLConfig xmlConfig)
            : base(_meter, obis, xmlConfig)
        {
            
        }
    }
}
