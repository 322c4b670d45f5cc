using BLL;

namespace SmartSet.Forms.IVY
{
    /// <summary>
    /// Reads and sets the disconnect-return data item, as a single register tab.
    /// </summary>
    public class DisConnectReturnForm : SmartSet.Forms.PLCModule.SetRegisterTabForm
    {
        public DisConnectReturnForm(DLMSOperator dlmsoper, DisConnectReturnClass disConnectReturn)
            : base(dlmsoper, disConnectReturn.dataItem)
        {
        }
    }
}
