/*
 * Builds a CamelDataProtectionForm_Attr2and6 from the object cast to DataProtectionClass, the same
 * input type DataProtectionFormAttr2and6Factory casts to.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class CamelDataProtectionFormAttr2and6Factory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Camel.CamelDataProtectionForm_Attr2and6((SmartSet.Forms.ClassTemplate.DataProtectionClass)baseclass, dlmsoper);
        }  
        
    }
    
}
