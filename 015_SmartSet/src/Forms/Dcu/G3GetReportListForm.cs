using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// List of meters that report to the concentrator over G3-PLC.
    /// </summary>
    public class G3GetReportListForm : DcuParamsTabForm
    {
        public G3GetReportListForm() { }

        public G3GetReportListForm(DLMSOperator dlms)
            : base(dlms, false, "g3_report_list")
        {
        }
    }
}
