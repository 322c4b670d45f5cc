/*
 * Creates a CamelDCUUPPingForm from a DataItem and the operator, in the same argument order as
 * CamelDCUPingFormFactory.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class CamelDCUUPPingFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Camel.CamelDCUUPPingForm((SmartSet.Forms.Read.DataItem)baseclass, dlmsoper);
        }  
        
    }
    
}
