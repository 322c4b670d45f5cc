/*
 * Creates a Rose3GFrequencyRangeForm from the object cast to DataItem and the operator; other
 * BaseClass subtypes throw InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Factory {
    public class Rose3GFrequencyRangeFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Configure.Rose.Rose3GFrequencyRangeForm((DataItem)baseclass, dlmsoper);
        }  
        
    }
    
}
