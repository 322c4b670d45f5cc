/*
 * Creates a ChangeKeyForm, whose name differs from the factory's, from a ChangeHLSKeyClass and the
 * operator; wrong types throw.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory {
    public class ChangeHLSKeyFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new ChangeKeyForm((ChangeHLSKeyClass)baseclass, dlmsoper);
        }  
        
    }
    
}
