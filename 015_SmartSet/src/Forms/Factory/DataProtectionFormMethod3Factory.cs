/*
 * Creates a DataProtectionForm_Method3 from the object cast to DataProtectionClass and the
 * operator; mismatched types fail the cast.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class DataProtectionFormMethod3Factory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.ClassTemplate.DataProtectionForm_Method3((SmartSet.Forms.ClassTemplate.DataProtectionClass)baseclass,dlmsoper);
        }
        
    }
    
}
