/*
 * Creates a Cetus02MessageHandlerForm, operator first, from the object cast to
 * Cetus02MessageHandlerClass; other types throw InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class Cetus02MessageHandlerFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Cetus.Cetus02MessageHandlerForm(dlmsoper, (SmartSet.Forms.Cetus.Cetus02MessageHandlerClass)baseclass);
        }  
        
    }
    
}
