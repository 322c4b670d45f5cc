/*
 * Creates "MBusDiagnosticClass" objects through Global.ObjectCreateByClassName, either with a
 * meter or from the XML text alone.
 */
namespace SmartSet.Forms.Factory
{
    public class MBusDiagnosticClassFactory : ClassFactory
    {
        #region ClassFactory 成员

        /// <summary>
        /// The XML-only overload passes null where the meter would go, with the same class name.
        /// </summary>
        public override BaseClass ObjectCreate(string xmlValue)
        {
            return Global.ObjectCreateByClassName(xmlValue, null, "MBusDiagnosticClass");
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "MBusDiagnosticClass");
        }

        #endregion
    }
}
