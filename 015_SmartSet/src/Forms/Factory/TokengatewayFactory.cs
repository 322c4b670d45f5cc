/*
 * Builds the data object through Global.ObjectCreateByClassName, passing the XML value, the meter
 * class and the name TokenGatewayClass.
 */
namespace SmartSet.Forms.Factory
{
	/// <summary>
	/// 创建TokengatewayClass类
	/// </summary>
	public class TokengatewayFactory : ClassFactory
	{
        public override BaseClass ObjectCreate(string xmlValue, MeterClass meterclass)
        {
			return Global.ObjectCreateByClassName(xmlValue, meterclass, "TokenGatewayClass");
        }
	}
}
