/*
 * Creates NormaStatusWordClass objects in two ways.
 */
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// Norma 的状态字对象工厂
    /// </summary>
    public class NormaStatusWordClassFactory : ClassFactory
    {
        public override BaseClass ObjectCreate(string xmlValue)
        {
            // Builds a NormaStatusWordClass with its parameterless constructor, without reading
            // the XML.
            return new NormaStatusWordClass();
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            // Both the meter class and the raw XML go to the constructor, with no parsing done
            // here.
            return new NormaStatusWordClass(meterclass,xmlValue);
        }
    }
}
