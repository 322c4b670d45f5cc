/*
 * Builds a DataProtectionForm_Attr2and6 from the object cast to DataProtectionClass and the
 * operator; mismatched input throws InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class DataProtectionFormAttr2and6Factory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.ClassTemplate.DataProtectionForm_Attr2and6((SmartSet.Forms.ClassTemplate.DataProtectionClass)baseclass,dlmsoper);
        }  
        
    }
    
}
