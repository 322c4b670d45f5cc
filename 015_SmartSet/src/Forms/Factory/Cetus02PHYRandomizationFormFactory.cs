/*
 * Builds a Cetus02PHYRandomizationForm, operator first, from the object cast to
 * Cetus02PHYRandomizationClass; a wrong type throws InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class Cetus02PHYRandomizationFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Cetus.Cetus02PHYRandomizationForm(dlmsoper, (SmartSet.Forms.Cetus.Cetus02PHYRandomizationClass)baseclass);
        }  
        
    }
    
}
