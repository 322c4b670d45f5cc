/*
 * Opens SetRegisterTabForm from the PLC module namespace. The data object must be a Read.DataItem,
 * or the cast throws.
 */
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Factory
{
    /// <summary>
    /// 创建SetRegister
    /// </summary>
    public class CommonFormFactory : FormFactory
    {
        public override SmartSet.Common.Forms.BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
            return new SmartSet.Forms.PLCModule.SetRegisterTabForm(dlmsoper, (Read.DataItem)baseclass);
        }
    }
}
