using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// Reads the fraud event log as the standard event log is read. A range read is restricted
    /// by the log's own first capture object (its entry counter) once the capture objects are
    /// read, and by the standard log's counter before that.
    /// </summary>
    public class TallenorFraudEventLogForm : TallenorStandardEventLogForm
    {
        public TallenorFraudEventLogForm()
        {
        }

        public TallenorFraudEventLogForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
            this.tab_Read.Text = "Read fraud event log";
        }

        protected override CaptureObject GetRestrictObject()
        {
            if (loadprofile != null && loadprofile.CaptureObjects != null && loadprofile.CaptureObjects.Count > 0)
                return loadprofile.CaptureObjects[0];
            return base.GetRestrictObject();
        }
    }
}
