/*
 * Creates the "LimiterClass" object by passing the XML text and meter to
 * Global.ObjectCreateByClassName and returning whatever it builds.
 */
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Factory
{
    public class LimiterClassFactory : ClassFactory
    {
        #region ClassFactory 成员

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "LimiterClass");
        }

        #endregion
    }
}
