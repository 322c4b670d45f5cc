/*
 * Returns a DeerDeviceID4Form built from the object cast to DataItem, followed by the operator;
 * non-DataItem input throws.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Factory {
    public class DeerDeviceID4FormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.ClassTemplate.DeerDeviceID4Form((DataItem)baseclass, dlmsoper);
        }  
        
    }
    
}
