/*
 * Opens LayoutShowSourceAndUnitForm. The data object must be an Opal CommonListClass and is passed
 * before the DLMS operator.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 显示源类型和单位的普通列表
    /// </summary>
    public class LayoutShowSourceAndUnitFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new LayoutShowSourceAndUnitForm((Opal.CommonListClass)baseclass, dlmsoper);
        }
    }
}
