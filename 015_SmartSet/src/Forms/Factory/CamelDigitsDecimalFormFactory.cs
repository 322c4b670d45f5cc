/*
 * Returns a CamelDigitsDecimalForm from the Cetus namespace, passing the operator first and the
 * object cast to CamelDigitsDecimalClass second.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.Cetus;

namespace SmartSet.Forms.Factory {
    public class CamelDigitsDecimalFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Cetus.CamelDigitsDecimalForm(dlmsoper, (CamelDigitsDecimalClass)baseclass);
        }  
        
    }
    
}
