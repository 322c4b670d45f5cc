/*
 * Builds a Cetus02FOTAimageFTPSServerAddressForm from the operator and the object cast to
 * Cetus02FOTAimageFTPSServerAddressClass; mismatches throw at the cast.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class Cetus02FOTAimageFTPSServerAddressFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Cetus.Cetus02FOTAimageFTPSServerAddressForm(dlmsoper, (SmartSet.Forms.Cetus.Cetus02FOTAimageFTPSServerAddressClass)baseclass);
        }  
        
    }
    
}
