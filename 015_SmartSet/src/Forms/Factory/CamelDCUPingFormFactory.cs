/*
 * Creates a CamelDCUPingForm from the object cast to DataItem plus the operator; a non-DataItem
 * throws InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class CamelDCUPingFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Camel.CamelDCUPingForm((SmartSet.Forms.Read.DataItem)baseclass, dlmsoper);
        }  
        
    }
    
}
