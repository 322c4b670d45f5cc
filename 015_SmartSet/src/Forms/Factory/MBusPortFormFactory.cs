/*
 * Unlike the MBus client factories, casts to the Jade ConfigListClass and builds an
 * MbusPortSetupForm with the operator.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Factory
{
    public class MBusPortFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new MbusPortSetupForm((SmartSet.Forms.ClassTemplate.Jade.ConfigListClass)baseclass,dlmsoper);
        }
    }
}
