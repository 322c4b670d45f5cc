/*
 * Builds a ReadStatusWordsForm from a plain DataItem and the operator; any non-DataItem baseclass
 * makes the cast throw.
 */
using SmartSet.Common.Forms;
using BLL;

namespace SmartSet.Forms.Factory
{
    using SmartSet.Forms.ClassTemplate;
    public class ReadStatusWordsFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.ClassTemplate.ReadStatusWordsForm((SmartSet.Forms.Read.DataItem)baseclass, dlmsoper);
        }

    }

}
