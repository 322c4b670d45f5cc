/*
 * Opens LayoutShowSourceAndUnitKwhSpecialForm with the same CommonListClass cast and argument
 * order as the plain layout factory.
 */
namespace SmartSet.Forms.Factory
{
    public class LayoutShowSourceAndUnitKwhSpecialFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new LayoutShowSourceAndUnitKwhSpecialForm((Opal.CommonListClass)baseclass, dlmsoper);
        }
    }
}
