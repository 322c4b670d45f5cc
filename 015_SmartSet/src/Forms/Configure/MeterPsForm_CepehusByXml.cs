using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// "Set Key To Meter By Load Xml" of the Tools menu (Other/IsShowMeterPsForm_CepehusByXml):
    /// the meter key form over the device picked in the tree. Nothing in the code shows how the
    /// XML it loads is laid out, so it is the meter key form alone.
    /// </summary>
    public class MeterPsForm_CepehusByXml : MeterPsForm
    {
        public MeterPsForm_CepehusByXml(DLMSOperator dlmsoper, DeviceClass device)
            : base(dlmsoper, device)
        {
        }
    }
}
