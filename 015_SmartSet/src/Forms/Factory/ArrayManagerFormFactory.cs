/*
 * Returns an ArrayManagerForm built from the object cast to ArrayManagerClass and the operator;
 * other types fail the cast with InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class ArrayManagerFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.ClassTemplate.ArrayManagerForm((SmartSet.Forms.ClassTemplate.ArrayManagerClass)baseclass,dlmsoper);
        }  
        
    }
    
}
