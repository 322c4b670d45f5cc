/*
 * Creates a Cetus02PeriodicPingConfigurationForm from the operator and the object cast to
 * Cetus02PeriodicPingConfigurationClass; other types throw.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class Cetus02PeriodicPingConfigurationFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Cetus.Cetus02PeriodicPingConfigurationForm(dlmsoper, (SmartSet.Forms.Cetus.Cetus02PeriodicPingConfigurationClass)baseclass);
        }  
        
    }
    
}
