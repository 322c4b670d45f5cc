using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet
{
    /// <summary>
    /// The main forms' Test menu: the communication test of the selected meter.
    /// </summary>
    public class TestForm : SmartSet.Tools.MeterCommunicationTestForm
    {
        public TestForm(DLMSOperator dlmsoper, MeterClass meter)
            : base(dlmsoper, meter as DeviceClass)
        {
        }
    }
}
