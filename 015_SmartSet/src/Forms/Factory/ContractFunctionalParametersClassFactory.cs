/*
 * Creates the "ContractFunctionalParametersClass" object by passing the XML text and meter to
 * Global.ObjectCreateByClassName and returning whatever it builds.
 */
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
    public class ContractFunctionalParametersClassFactory : ClassFactory
    {

        #region ClassFactory 成员

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
            return Global.ObjectCreateByClassName(xmlValue, meterclass, "ContractFunctionalParametersClass");
        }

        #endregion
    }
}
