using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads and sets the IEC HDLC setup of the meter (the function list entry that shows the device address for setting).
    /// </summary>
    public class OpalIecHdlcSetup_DeviceAddressShowSetForm : IecHdlcForm
    {
        public OpalIecHdlcSetup_DeviceAddressShowSetForm(IecHdlcSetupClass iechdlcsetupclass, DLMSOperator dlmsoper)
            : base(iechdlcsetupclass, dlmsoper)
        {
        }
    }
}
