/*
 * Creates a Cetus02ConfigurationEventIdForm from the operator and a
 * Cetus02ConfigurationEventIdClass; a null baseclass passes the cast and reaches the constructor
 * as null.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class Cetus02ConfigurationEventIdFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Cetus.Cetus02ConfigurationEventIdForm(dlmsoper, (SmartSet.Forms.Cetus.Cetus02ConfigurationEventIdClass)baseclass);
        }  
        
    }
    
}
