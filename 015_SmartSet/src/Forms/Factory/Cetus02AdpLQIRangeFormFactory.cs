/*
 * Creates a Cetus02AdpLQIRangeForm with the operator and the object cast to
 * Cetus02AdpLQIRangeClass; other types throw.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class Cetus02AdpLQIRangeFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Cetus.Cetus02AdpLQIRangeForm(dlmsoper, (SmartSet.Forms.Cetus.Cetus02AdpLQIRangeClass)baseclass);
        }  
        
    }
    
}
