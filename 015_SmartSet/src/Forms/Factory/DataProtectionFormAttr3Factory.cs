/*
 * Builds a DataProtectionForm_Attr3 from a DataProtectionClass and the operator; it is one of
 * several forms created over that same class.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class DataProtectionFormAttr3Factory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.ClassTemplate.DataProtectionForm_Attr3((SmartSet.Forms.ClassTemplate.DataProtectionClass)baseclass,dlmsoper);
        }  
        
    }
    
}
