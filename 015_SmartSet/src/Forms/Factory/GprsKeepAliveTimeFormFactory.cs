/*
 * Builds a GprsKeepAliveTimeForm from the object cast to GprsKeepAliveTimeClass, then the
 * operator; mismatched input throws InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.FID2;

namespace SmartSet.Forms.Factory {
    public class GprsKeepAliveTimeFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.FID2.GprsKeepAliveTimeForm((GprsKeepAliveTimeClass)baseclass,dlmsoper);
        }  
        
    }
    
}
