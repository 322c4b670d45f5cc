/*
 * Opens GetWithListForm, passing the data object cast to CommonListClass before the DLMS operator.
 * A data object of any other type makes the cast throw.
 */
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 使用GetWithList操作的Form
    /// </summary>
    public class GetWithListFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new GetWithListForm ((CommonListClass)baseclass, dlmsoper);
        }
    }
}
