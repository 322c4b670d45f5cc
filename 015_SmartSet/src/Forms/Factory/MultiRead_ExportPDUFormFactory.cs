/*
 * Opens MultiRead_ExportPDUForm with the same MultiReadClass data object and argument order as
 * MultiReadFormFactory.
 */
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory 
{
    public class MultiRead_ExportPDUFormFactory : FormFactory
    {
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new MultiRead_ExportPDUForm ((MultiReadClass)baseclass,  dlmsoper);
        }
    }
}
