using BLL;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Mars.ClassLib;

namespace SmartSet.Forms.Mars.Config
{
    /// <summary>
    /// Chooses which values the monthly billing profile captures (its capture objects).
    /// </summary>
    public class MarsFilterBillingForm : AmberDefineLoadProfileForm
    {
        public MarsFilterBillingForm()
        {
        }

        public MarsFilterBillingForm(MarsProfileClass billing, DLMSOperator dlmsoper)
            : base(dlmsoper, billing)
        {
            this.Title = "Filter billing";
            this.bSetSortMethod = false;
            this.bSetSortObject = false;
        }
    }
}
