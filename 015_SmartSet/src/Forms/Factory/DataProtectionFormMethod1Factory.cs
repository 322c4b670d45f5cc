/*
 * Creates a DataProtectionForm_Method1 from the object cast to DataProtectionClass and the
 * operator; other types throw InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class DataProtectionFormMethod1Factory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.ClassTemplate.DataProtectionForm_Method1((SmartSet.Forms.ClassTemplate.DataProtectionClass)baseclass,dlmsoper);
        }  
        
    }
    
}
