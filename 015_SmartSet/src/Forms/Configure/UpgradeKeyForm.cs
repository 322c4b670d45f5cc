using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The meter password form for the upgrade level (user level 3), which changes the firmware upgrade key.
    /// </summary>
    public class UpgradeKeyForm : MeterPsForm
    {
        public UpgradeKeyForm() { }

        public UpgradeKeyForm(DLMSOperator _dlmsoper, MeterClass _meter) : base(_dlmsoper, _meter) { }
    }
}
