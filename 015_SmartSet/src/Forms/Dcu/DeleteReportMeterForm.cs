using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Removes meters from the concentrator's report list.
    /// </summary>
    public class DeleteReportMeterForm : DcuParamsTabForm
    {
        public DeleteReportMeterForm() { }

        public DeleteReportMeterForm(DLMSOperator dlms)
            : base(dlms, true, "delete_report_meter")
        {
        }
    }
}
