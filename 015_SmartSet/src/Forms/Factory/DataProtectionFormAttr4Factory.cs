/*
 * Builds a DataProtectionForm_Attr4or5 with 4 as the third argument;
 * DataProtectionFormAttr5Factory builds the same form type with 5.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory {
    public class DataProtectionFormAttr4Factory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new DataProtectionForm_Attr4or5((SmartSet.Forms.ClassTemplate.DataProtectionClass)baseclass, dlmsoper, 4);
        }  
        
    }
    
}
