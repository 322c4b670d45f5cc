/*
 * Builds an MBusClientNorma16Form from the object cast to MBusClientSetupClass and the operator;
 * mismatched input throws InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Factory {
    public class MBusClientNorma16FormFactory : FormFactory {

        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper) {

            return new SmartSet.Forms.ClassTemplate.MBusClientNorma16Form((MBusClientSetupClass)baseclass, dlmsoper);
        }
    }
}
