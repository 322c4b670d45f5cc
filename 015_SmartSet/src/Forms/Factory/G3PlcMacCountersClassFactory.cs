/*
 * Two factories that create objects by fixed class name through Global.ObjectCreateByClassName,
 * "G3PlcMacLayerCounters" and "G3Plc6LoWPANAdaptationLayerSetupClass". Each returns the created
 * object as it is, null included, since both branches of its if yield the same value.
 */
using SmartSet.Common.Forms;
using SmartSet.Common;

namespace SmartSet.Forms.Factory
{
    public class G3PlcMacCountersClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            BaseClass basicclass = Global.ObjectCreateByClassName(xmlValue, meterclass, "G3PlcMacLayerCounters");
            if (basicclass != null)
            {
                return basicclass;
            }
            else return null;
        }
    }

    /// <summary>
    /// Same pattern as the class above, only with the adaptation-layer class name.
    /// </summary>
    public class G3Plc6LoWPANAdaptationLayerSetupClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            BaseClass basicclass = Global.ObjectCreateByClassName(xmlValue, meterclass, "G3Plc6LoWPANAdaptationLayerSetupClass");
            if (basicclass != null)
            {
                return basicclass;
            }
            else return null;
        }
    }
}
