/*
 * Creates an LWM2MForm with the operator first and the object cast to LWM2MClass second; wrong
 * types throw.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class LWM2MFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Class1SelfDefine.LWM2MForm(dlmsoper, (SmartSet.Forms.Class1SelfDefine.LWM2MClass)baseclass);
        }  
        
    }
    
}
