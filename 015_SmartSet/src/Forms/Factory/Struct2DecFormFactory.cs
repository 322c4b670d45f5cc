/*
 * Opens Struct2DecForm. The data object must be a Struct2DecListClass and is passed before the
 * DLMS operator, or the cast throws.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建Struct2DecForm
    /// </summary>
    public class Struct2DecFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Configure.Struct2DecForm((Configure.Struct2DecListClass)baseclass, dlmsoper);
        }
    }
}
