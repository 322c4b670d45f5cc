/*
 * Creates an MBusClientForm from the object cast to MBusClientSetupClass and the operator; a null
 * baseclass passes through the cast unchanged.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Factory {
    public class MBusClientFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {
            return new SmartSet.Forms.ClassTemplate.MBusClientForm((MBusClientSetupClass)baseclass, dlmsoper);
        }
    }
}
