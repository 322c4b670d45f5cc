using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads and sets the device id 4 data object of the Deer meters.
    /// </summary>
    public class DeerDeviceID4Form : SmartSet.Forms.PLCModule.SetRegisterTabForm
    {
        public DeerDeviceID4Form(DataItem data, DLMSOperator dlms)
            : base(dlms, data)
        {
        }
    }
}
