/*
 * Builds SetTokenBatchClass objects through Global.ObjectCreateByClassName. It overrides both
 * ObjectCreate overloads, and the one-argument overload passes null as the meter class.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建SetTokenBatchClass类
	/// </summary>
	public class SetTokenBatchClassFactory : ClassFactory
	{
        public override BaseClass ObjectCreate(string xmlValue)
        {
            return Global.ObjectCreateByClassName(xmlValue, null, "SetTokenBatchClass");
        }

        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
			return Global.ObjectCreateByClassName(xmlValue, meterclass, "SetTokenBatchClass");
        }
	}
}
