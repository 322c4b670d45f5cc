/*
 * Creates the "Limiter1Class" object by passing the XML text and meter to
 * Global.ObjectCreateByClassName and returning whatever it builds for them.
 */
using Melsazo.DLMS;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Factory
{
    public class Limiter1ClassFactory : ClassFactory
    {
        #region ClassFactory 成员

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "Limiter1Class");
        }

        #endregion
    }
}
