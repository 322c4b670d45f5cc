/*
 * Creates a Cetus02FirmwareUpgradeImageFileNameForm with the operator first and the object cast to
 * Cetus02FirmwareUpgradeImageFileNameClass second.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory {
    public class Cetus02FirmwareUpgradeImageFileNameFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.Cetus.Cetus02FirmwareUpgradeImageFileNameForm(dlmsoper, (SmartSet.Forms.Cetus.Cetus02FirmwareUpgradeImageFileNameClass)baseclass);
        }  
        
    }
    
}
