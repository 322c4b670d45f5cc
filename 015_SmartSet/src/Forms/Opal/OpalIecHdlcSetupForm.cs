using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads and sets the IEC HDLC setup of the meter.
    /// </summary>
    public class OpalIecHdlcSetupForm : IecHdlcForm
    {
        public OpalIecHdlcSetupForm(IecHdlcSetupClass iechdlcsetupclass, DLMSOperator dlmsoper)
            : base(iechdlcsetupclass, dlmsoper)
        {
        }
    }
}
