/*
 * Builds a Cetus02AdpLBPAssociationSetupForm, operator first, from the object cast to
 * Cetus02AdpLBPAssociationSetupClass; mismatched input throws InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class Cetus02AdpLBPAssociationSetupFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Cetus.Cetus02AdpLBPAssociationSetupForm(dlmsoper, (SmartSet.Forms.Cetus.Cetus02AdpLBPAssociationSetupClass)baseclass);
        }  
        
    }
    
}
