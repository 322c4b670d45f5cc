/*
 * Opens Struct4DecForm. The data object must be a Struct4DecListClass and is passed before the
 * DLMS operator, or the cast throws.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建Struct4DecForm
    /// </summary>
    public class Struct4DecFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Configure.Struct4DecForm((Configure.Struct4DecListClass)baseclass, dlmsoper);
        }
    }
}
