/*
 * Creates a Cetus02IPv4IPv6SelectionForm from a DataItem, given before the operator; other
 * BaseClass types throw InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class Cetus02IPv4IPv6SelectionFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Cetus.Cetus02IPv4IPv6SelectionForm((SmartSet.Forms.Read.DataItem)baseclass, dlmsoper);
        }  
        
    }
    
}
