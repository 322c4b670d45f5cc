/*
 * Unlike the other FOTA image factories, wraps a plain DataItem, passed before the operator, in a
 * Cetus02FOTAimageStatusWordForm.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class Cetus02FOTAimageStatusWordFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Cetus.Cetus02FOTAimageStatusWordForm((SmartSet.Forms.Read.DataItem)baseclass, dlmsoper);
        }  
        
    }
    
}
