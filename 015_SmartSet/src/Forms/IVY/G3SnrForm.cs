using BLL;

namespace SmartSet.Forms.IVY
{
    /// <summary>
    /// Reads the G3 signal-to-noise ratio, as a single register tab over its data item.
    /// </summary>
    public class G3SnrForm : SmartSet.Forms.PLCModule.SetRegisterTabForm
    {
        public G3SnrForm(DLMSOperator dlmsoper, G3SnrClass item)
            : base(dlmsoper, item.dataItem)
        {
        }
    }
}
