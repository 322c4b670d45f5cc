/*
 * Creates the "ZigBeeSASFragmentationClass_dlms" object by passing the XML text and meter to
 * Global.ObjectCreateByClassName and returning whatever it builds.
 */
namespace SmartSet.Forms.Factory
{
    public class ZigBeeSASFragmentationClassDlmsFactory : ClassFactory
    {
        #region ClassFactory 成员

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "ZigBeeSASFragmentationClass_dlms");
        }

        #endregion
    }
}
