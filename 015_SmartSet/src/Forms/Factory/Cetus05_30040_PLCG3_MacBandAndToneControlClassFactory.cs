/*
 * Creates the data object through Global.ObjectCreateByClassName, passing the XML value, the meter
 * class and the class name string Cetus05_30040_PLCG3_MacBandAndToneControlClass.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建Cetus05_30040_PLCG3_MacBandAndToneControlClass类
    /// </summary>
    public class Cetus05_30040_PLCG3_MacBandAndToneControlClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "Cetus05_30040_PLCG3_MacBandAndToneControlClass");
        }
    }
}
