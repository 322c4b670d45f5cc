/*
 * Opens ScriptTableListActionForm, passing the data object cast to an Opal CommonListClass before
 * the DLMS operator. Other types make the cast throw.
 */
namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建ScriptTableListActionForm
    /// </summary>
    public class ScriptTableListActionFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.Configure.ScriptTableListActionForm ((Opal.CommonListClass)baseclass, dlmsoper);
        }
    }
}
