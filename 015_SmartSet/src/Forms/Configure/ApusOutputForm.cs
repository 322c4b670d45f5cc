using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The output command form of these meters: the shared output form.
    /// </summary>
    public class ApusOutputForm : OutputForm
    {
        public ApusOutputForm()
        {
        }

        public ApusOutputForm(DLMSOperator dlmsoper)
            : base(dlmsoper)
        {
        }
    }
}
