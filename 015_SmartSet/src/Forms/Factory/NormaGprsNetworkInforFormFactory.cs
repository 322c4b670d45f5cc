/*
 * Builds a NormaGprsNetworkInforForm, operator first, from the object cast to
 * NormaGprsNetworkInforClass; a mismatched type throws InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    using SmartSet.Forms.Configure;
    public class NormaGprsNetworkInforFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Configure.NormaGprsNetworkInforForm(dlmsoper, (NormaGprsNetworkInforClass)baseclass);
        }
    }
}
