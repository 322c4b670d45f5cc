using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The program parameters of these meters: the shared program parameters form.
    /// </summary>
    public class PakistanProgramForm : ProgramParamForm
    {
        public PakistanProgramForm()
        {
        }

        public PakistanProgramForm(DLMSOperator dlmsoper, SmartSet.Forms.Read.MeterParam meterparam)
            : base(dlmsoper, meterparam)
        {
        }
    }
}
