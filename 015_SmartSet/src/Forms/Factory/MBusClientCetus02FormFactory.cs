/*
 * Builds an MBusClientCetus02Form from an MBusClientSetupClass and the operator; every MBus client
 * factory here casts to that same class.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Factory
{
    public class MBusClientCetus02FormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.MBusClientCetus02Form((MBusClientSetupClass)baseclass,dlmsoper);
        }
    }
}
