using BLL;

namespace SmartSet.Forms.Configure.Amber
{
    /// <summary>
    /// The PHY randomisation editor of SMR5 meters: the same data object value as PHYRandomisationForm.
    /// </summary>
    public class PHYRandomisationSMR5Form : PHYRandomisationForm
    {
        public PHYRandomisationSMR5Form(DLMSOperator dlmsoper, SmartSet.Forms.ClassTemplate.DataClass dataclass)
            : base(dlmsoper, dataclass)
        {
        }
    }
}
