using BLL;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// 广播EnergyUtility数据
    /// </summary>
    /// <param name="utility">实时电参数据包装类</param>
    public delegate void DelegateRealValue(EnergyUtility utility);
}
