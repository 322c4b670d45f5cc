/*
 * Returns a Cetus02OpticalPortLockoutForm built from the operator and the object cast to
 * Cetus02OpticalPortLockoutClass; mismatches throw.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.Cetus;

namespace SmartSet.Forms.Factory {
    public class Cetus02OpticalPortLockoutFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Cetus.Cetus02OpticalPortLockoutForm(dlmsoper, (Cetus02OpticalPortLockoutClass)baseclass);
        }  
        
    }
    
}
