/*
 * Creates a CamelSwitchPrefModeForm over a DataItem and the operator; any other BaseClass subtype
 * fails the cast.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class CamelSwitchPrefModeFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Camel.CamelSwitchPrefModeForm((SmartSet.Forms.Read.DataItem)baseclass, dlmsoper);
        }  
        
    }
    
}
