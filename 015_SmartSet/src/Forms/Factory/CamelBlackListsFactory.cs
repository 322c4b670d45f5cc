/*
 * Creates a CamelBlacklistForm over a generic DataItem rather than a dedicated class; baseclass
 * must be a DataItem, or the cast throws.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class CamelBlackListsFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Camel.CamelBlacklistForm((SmartSet.Forms.Read.DataItem)baseclass, dlmsoper);
        }  
        
    }
    
}
