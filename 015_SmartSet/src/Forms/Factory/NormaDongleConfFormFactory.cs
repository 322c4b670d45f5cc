/*
 * Opens NormaDongleConfForm, passing the data object cast to Read.DataItem before the DLMS
 * operator. Other types make the cast throw.
 */
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 生成NormalDongle全局参数配置界面
	/// </summary>
	public class NormaDongleConfFormFactory:FormFactory
	{
        public override BasicForm ObjectCreate(BaseClass baseclass, BLL.DLMSOperator dlmsoper)
        {
			return new NormaDongleConfForm ((Forms.Read.DataItem)baseclass, dlmsoper);
        }
	}
}
