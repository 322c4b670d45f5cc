/*
 * Opens DefineLoadProfileForm from the configure namespace. The data object must be a
 * LoadProfileExtend, or the cast throws.
 */
namespace SmartSet.Forms.Factory
{
    public class DefinedLoadProfileFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new  Configure.DefineLoadProfileForm(dlmsoper,  (LoadProfileExtend)baseclass);
        }
    }
}
