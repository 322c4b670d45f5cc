/*
 * Builds the shared DataProtectionForm_Attr4or5 with 5 as the third argument, where
 * DataProtectionFormAttr4Factory passes 4 instead.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory {
    public class DataProtectionFormAttr5Factory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new DataProtectionForm_Attr4or5((SmartSet.Forms.ClassTemplate.DataProtectionClass)baseclass, dlmsoper,5);
        }  
        
    }
    
}
