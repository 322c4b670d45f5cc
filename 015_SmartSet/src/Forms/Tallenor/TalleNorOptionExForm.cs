using BLL;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// The options of the Tallenor main form.
    /// </summary>
    public class TalleNorOptionExForm : OptionNewForm
    {
        public TalleNorOptionExForm(DLMSOperator dlmsoper)
            : base(dlmsoper)
        {
        }
    }
}
