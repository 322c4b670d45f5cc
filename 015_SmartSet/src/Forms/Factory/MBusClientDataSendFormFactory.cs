/*
 * Creates an MBusClientDataSendForm over an MBusClientSetupClass and the operator, sharing its
 * input type with the other MBus client forms.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Factory
{
    public class MBusClientDataSendFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.MBusClientDataSendForm((MBusClientSetupClass)baseclass,dlmsoper);
        }
    }
}
