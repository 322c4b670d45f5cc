using BLL;

namespace SmartSet.Forms.IVY
{
    /// <summary>
    /// Reads the voltage, current and PF angle, as a single register tab over its data item.
    /// </summary>
    public class VolCurPFAngleForm : SmartSet.Forms.PLCModule.SetRegisterTabForm
    {
        public VolCurPFAngleForm(DLMSOperator dlmsoper, VolCurPFAngleClass item)
            : base(dlmsoper, item.dataItem)
        {
        }
    }
}
