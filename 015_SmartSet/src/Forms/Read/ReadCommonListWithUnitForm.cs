using BLL;
using SmartSet.Forms.Opal;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Reads a list of data items and shows each value with its unit.
    /// </summary>
    public class ReadCommonListWithUnitForm : LayoutShowSourceAndUnitForm
    {
        public ReadCommonListWithUnitForm(CommonListClass commonListClass, DLMSOperator dlmsOper)
            : base(commonListClass, dlmsOper)
        {
        }
    }
}
