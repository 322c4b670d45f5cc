/*
 * Creates "Octopus03TimeRangeTariffClass" objects through Global.ObjectCreateByClassName, either
 * for a given meter or from the XML text alone.
 */
namespace SmartSet.Forms.Factory
{
    public class Octopus03TimeRangeTariffClassFactory : ClassFactory
    {
        #region ClassFactory 成员

        /// <summary>
        /// The XML-only overload passes null in the meter position, keeping the same class name as
        /// the other overload.
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue)
        {
            return Global.ObjectCreateByClassName(xmlValue, null, "Octopus03TimeRangeTariffClass");
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "Octopus03TimeRangeTariffClass");
        }

        #endregion
    }
}
