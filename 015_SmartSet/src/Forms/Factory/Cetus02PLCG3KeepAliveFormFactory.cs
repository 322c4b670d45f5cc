/*
 * Creates a Cetus02PLCG3KeepAliveForm from the operator and a Cetus02PLCG3KeepAliveClass; wrong
 * input types throw at the cast.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.Cetus;

namespace SmartSet.Forms.Factory {
    public class Cetus02PLCG3KeepAliveFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Cetus.Cetus02PLCG3KeepAliveForm(dlmsoper, (Cetus02PLCG3KeepAliveClass)baseclass);
        }  
        
    }
    
}
