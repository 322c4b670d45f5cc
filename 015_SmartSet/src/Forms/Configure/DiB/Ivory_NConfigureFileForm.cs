using BLL;

namespace SmartSet.Forms.Configure.DiB
{
    /// <summary>
    /// The configuration log file editor of these meters: the shared log file editor.
    /// </summary>
    public class Ivory_NConfigureFileForm : ConfigLogFileForm
    {
        public Ivory_NConfigureFileForm()
        {
        }

        public Ivory_NConfigureFileForm(DLMSOperator dlmsoper, ConfigLogFileClass configlogfileclass)
            : base(dlmsoper, configlogfileclass)
        {
        }
    }
}
