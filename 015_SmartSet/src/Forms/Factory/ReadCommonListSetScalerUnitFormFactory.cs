/*
 * Opens ReadCommonListWithUnitForm from the read namespace, passing the data object cast to
 * CommonListClass before the DLMS operator. Other types make the cast throw.
 */
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 其作用是读取Get返回的内容，并生成显示界面
    /// </summary>
    public class ReadCommonListSetScalerUnitFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Read.ReadCommonListWithUnitForm((CommonListClass)baseclass, dlmsoper);
        }
    }
}
