using BLL;

namespace SmartSet.Forms.Configure.DiB
{
    /// <summary>
    /// The IEC HDLC setup editor of these meters: the shared HDLC setup editor.
    /// </summary>
    public class DiBIECHDLCSetupForm : IecHdlcForm
    {
        public DiBIECHDLCSetupForm()
        {
        }

        public DiBIECHDLCSetupForm(IecHdlcSetupClass iechdlcsetupclass, DLMSOperator dlmsoper)
            : base(iechdlcsetupclass, dlmsoper)
        {
        }
    }
}
