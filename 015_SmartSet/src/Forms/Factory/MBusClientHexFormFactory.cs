/*
 * Builds an MBusClientHexForm from an MBusClientSetupClass and the operator; any other BaseClass
 * subtype throws at the cast.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Factory {
    public class MBusClientHexFormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {

            return new SmartSet.Forms.ClassTemplate.MBusClientHexForm((MBusClientSetupClass)baseclass, dlmsoper);
        }
    }
}
