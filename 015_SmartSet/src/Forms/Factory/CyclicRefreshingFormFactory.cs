/*
 * Wraps a BaseClass in a CyclicRefreshingForm; the cast through object to CommonListClass throws
 * InvalidCastException for any other type, while null passes through.
 */
using SmartSet.Common.Forms;
using SmartSet.Common;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Aries;
using BLL;

namespace SmartSet.Forms.Factory
{
    public class CyclicRefreshingFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new CyclicRefreshingForm((CommonListClass)(object)baseclass, dlmsoper);
        }
    }
}
