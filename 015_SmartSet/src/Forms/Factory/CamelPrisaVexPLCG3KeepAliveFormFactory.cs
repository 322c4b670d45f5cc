/*
 * Creates a CamelPrisaVexPLCG3KeepAliveForm with the operator first and the object cast to
 * CamelPrisaVexPLCG3KeepAliveClass second; other types throw.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.Cetus;

namespace SmartSet.Forms.Factory {
    public class CamelPrisaVexPLCG3KeepAliveFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Camel.CamelPrisaVexPLCG3KeepAliveForm(dlmsoper, (CamelPrisaVexPLCG3KeepAliveClass)baseclass);
        }  
        
    }
    
}
