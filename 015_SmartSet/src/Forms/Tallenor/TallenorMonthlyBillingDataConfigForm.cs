using BLL;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// The monthly billing profile's configuration: the daily one's objects, with billing period
    /// counter 1 and its reset time stamp (1.0.0.1.0 / 1.0.0.1.2) in place of counter 2 and its
    /// time stamp (1.0.0.1.3 / 1.0.0.1.5).
    /// </summary>
    public class TallenorMonthlyBillingDataConfigForm : TallenorDailyBillingDataConfigForm
    {
        public TallenorMonthlyBillingDataConfigForm()
        {
        }

        public TallenorMonthlyBillingDataConfigForm(DLMSOperator dlmsOper, LoadProfileExtend loadprofile)
            : base(dlmsOper, loadprofile)
        {
            this.Title = " Monthly billing profile config";
        }

        protected override void InitCaptureObjects()
        {
            base.InitCaptureObjects();
            int counter = captureObjectList.FindIndex(c => c.obis == "1.0.0.1.3.255");
            if (counter >= 0)
                captureObjectList[counter] = new CaptureObjectEntity("Billing Period Counter 1", "1.0.0.1.0.255", 1, 2, 0);
            int reset = captureObjectList.FindIndex(c => c.obis == "1.0.0.1.5.255");
            if (reset >= 0)
                captureObjectList[reset] = new CaptureObjectEntity("Time stamp of Last Reset 1", "1.0.0.1.2.255", 1, 2, 0);
        }
    }
}
