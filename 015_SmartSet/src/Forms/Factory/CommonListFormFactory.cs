/*
 * Opens the layout form for list-shaped data through its two-argument constructor. The data object
 * must be a CommonListClass.
 */
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 显示结构为列表格式的Form
    /// </summary>
    public class CommonListFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new Configure .LayOutForm ((CommonListClass)baseclass, dlmsoper);
        }
    }
}
