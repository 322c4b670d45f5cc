/*
 * Builds a Cetus02FOTAimageFTPSServerAccessCredentialForm, operator first, from the object cast to
 * Cetus02FOTAimageFTPSServerAccessCredentialClass; any other type throws.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class Cetus02FOTAimageFTPSServerAccessCredentialFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Cetus.Cetus02FOTAimageFTPSServerAccessCredentialForm(dlmsoper, (SmartSet.Forms.Cetus.Cetus02FOTAimageFTPSServerAccessCredentialClass)baseclass);
        }  
        
    }
    
}
