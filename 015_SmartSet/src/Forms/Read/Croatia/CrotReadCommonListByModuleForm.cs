using BLL;
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.Read.Croatia
{
    /// <summary>
    /// Reads the volumes of the meter's gas, water and heat modules, each value with its unit.
    /// </summary>
    public class CrotReadCommonListByModuleForm : ReadCommonListWithUnitForm
    {
        public CrotReadCommonListByModuleForm(CommonListClass commonListClass, DLMSOperator dlmsOper, MeterClass meter)
            : base(commonListClass, dlmsOper)
        {
        }
    }
}
