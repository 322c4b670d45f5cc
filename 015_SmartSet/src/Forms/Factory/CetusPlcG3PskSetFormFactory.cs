/*
 * Creates a CetusPlcG3PskSetForm from a DataItem followed by the operator; a non-DataItem
 * baseclass throws InvalidCastException.
 */
using SmartSet.Common.Forms;
using BLL;
using SmartSet.Forms.Cetus;

namespace SmartSet.Forms.Factory
{
    public class CetusPlcG3PskSetFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new CetusPlcG3PskSetForm((SmartSet.Forms.Read.DataItem)baseclass, dlmsoper);
        }
    }
}
