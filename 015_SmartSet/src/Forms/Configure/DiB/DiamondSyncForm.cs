using BLL;

namespace SmartSet.Forms.Configure.DiB
{
    /// <summary>
    /// The batch setting (synchronisation) form of these meters: the shared batch setting form.
    /// </summary>
    public class DiamondSyncForm : BatchSettingForm
    {
        public DiamondSyncForm()
        {
        }

        public DiamondSyncForm(DLMSOperator dlmsoper, BatchSettingClass batchsettingclass)
            : base(dlmsoper, batchsettingclass)
        {
        }
    }
}
