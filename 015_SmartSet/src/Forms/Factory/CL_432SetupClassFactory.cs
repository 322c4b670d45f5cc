/*
 * Creates the "PrimePlcCl432SetupClass" object by handing the XML text and meter to
 * Global.ObjectCreateByClassName and returning its result.
 */
namespace SmartSet.Forms.Factory
{
    public class CL_432SetupClassFactory : ClassFactory
    {
        #region ClassFactory 成员

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "PrimePlcCl432SetupClass");
        }

        #endregion
    }
}
