using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// The key window a level 3 user gets for a Tallenor meter, to change (upgrade) its keys.
    /// </summary>
    public class TallenorUpgradeKeyForm : MeterPsForm
    {
        public TallenorUpgradeKeyForm(DLMSOperator dlmsoper, MeterClass meter)
            : base(dlmsoper, meter)
        {
            this.Text = "Upgrade key";
        }
    }
}
