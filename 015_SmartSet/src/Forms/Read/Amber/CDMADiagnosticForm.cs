using BLL;
using SmartSet.Forms.Configure.Amber;

namespace SmartSet.Forms.Read.Amber
{
    /// <summary>
    /// The diagnostic form over the modem diagnostic object without the V1 cell info fields.
    /// </summary>
    public class CDMADiagnosticForm : GSMDiagnosticV1Form
    {
        public CDMADiagnosticForm(DLMSOperator _dlmsOper, CDMADiagnosticClass diagnostic)
            : base(_dlmsOper)
        {
            AddItem("operator", () => diagnostic.ReadOperator(dlmsOper), () => diagnostic.GdOperator);
            AddItem("status", () => diagnostic.ReadStatus(dlmsOper), () => diagnostic.Status.ToString());
            AddItem("cs_attachment", () => diagnostic.ReadCsAttachment(dlmsOper), () => diagnostic.CsAttachment.ToString());
            AddItem("ps_status", () => diagnostic.ReadpsStatus(dlmsOper), () => diagnostic.PsStatus.ToString());
            AddItem("cell_info", () => diagnostic.ReadCellInfo(dlmsOper), () => CellInfoText(diagnostic.GdCellInfoType.AdjacentCellInfo, diagnostic.GdCellInfoType.LocationID, diagnostic.GdCellInfoType.Ber));
            AddItem("adjacent_cells", () => diagnostic.ReadAdjacentCells(dlmsOper), () => AdjacentCellsText(diagnostic.AdjacentCellInfos));
            AddItem("capture_time", () => diagnostic.ReadCaptureTime(dlmsOper), () => DateText(diagnostic.CaptureTime));
        }
    }
}
