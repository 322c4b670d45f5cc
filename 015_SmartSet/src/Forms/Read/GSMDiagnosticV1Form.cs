using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Reads the modem diagnostic object and lists each attribute: operator, status, CS
    /// attachment, PS status, cell info, adjacent cells and capture time.
    /// </summary>
    public class GSMDiagnosticV1Form : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        private ListView lv_diagnostic;
        private List<Func<bool>> reads = new List<Func<bool>>();
        private List<Func<string>> values = new List<Func<string>>();

        protected GSMDiagnosticV1Form(DLMSOperator _dlmsOper)
        {
            dlmsOper = _dlmsOper;
            lv_diagnostic = new ListView();
            lv_diagnostic.View = View.Details;
            lv_diagnostic.FullRowSelect = true;
            lv_diagnostic.Dock = DockStyle.Fill;
            lv_diagnostic.Columns.Add("Item", 150);
            lv_diagnostic.Columns.Add("Value", 450);
            tabPage1.Text = "Diagnostic";
            tabPage1.Controls.Add(lv_diagnostic);
            btn_Set.Visible = false;
            btn_read.Click += new EventHandler(btn_read_Click);
        }

        public GSMDiagnosticV1Form(DLMSOperator _dlmsOper, GSMDiagnosticV1Class diagnostic)
            : this(_dlmsOper)
        {
            AddItem("operator", () => diagnostic.ReadOperator(dlmsOper), () => diagnostic.GdOperator);
            AddItem("status", () => diagnostic.ReadStatus(dlmsOper), () => diagnostic.Status.ToString());
            AddItem("cs_attachment", () => diagnostic.ReadCsAttachment(dlmsOper), () => diagnostic.CsAttachment.ToString());
            AddItem("ps_status", () => diagnostic.ReadpsStatus(dlmsOper), () => diagnostic.PsStatus.ToString());
            AddItem("cell_info", () => diagnostic.ReadCellInfo(dlmsOper), () => CellInfoText(diagnostic.GdCellInfoType.AdjacentCellInfo, diagnostic.GdCellInfoType.LocationID, diagnostic.GdCellInfoType.Ber));
            AddItem("adjacent_cells", () => diagnostic.ReadAdjacentCells(dlmsOper), () => AdjacentCellsText(diagnostic.AdjacentCellInfos));
            AddItem("capture_time", () => diagnostic.ReadCaptureTime(dlmsOper), () => DateText(diagnostic.CaptureTime));
        }

        /// <summary>
        /// One row: the attribute's read and the text shown once it succeeds.
        /// </summary>
        protected void AddItem(string name, Func<bool> read, Func<string> value)
        {
            ListViewItem item = new ListViewItem(name);
            item.SubItems.Add(string.Empty);
            lv_diagnostic.Items.Add(item);
            reads.Add(read);
            values.Add(value);
        }

        protected static string CellInfoText(AdjacentCellInfoType cell, ushort locationId, byte ber)
        {
            return string.Format("cell_ID:{0}, location_ID:{1}, signal_quality:{2}, ber:{3}", cell.CellID, locationId, cell.SignalQuality, ber);
        }

        protected static string AdjacentCellsText(List<AdjacentCellInfoType> cells)
        {
            if (cells == null)
                return "Count:0";
            List<string> parts = new List<string>();
            foreach (AdjacentCellInfoType cell in cells)
            {
                parts.Add(string.Format("cell_ID:{0}, signal_quality:{1}", cell.CellID, cell.SignalQuality));
            }
            return "Count:" + cells.Count + (parts.Count > 0 ? "; " + string.Join("; ", parts.ToArray()) : string.Empty);
        }

        protected static string DateText(CustomDateTime dt)
        {
            return dt.Year + "-" + dt.Month + "-" + dt.Dayofmonth + " " + dt.Hour + ":" + dt.Minute + ":" + dt.Seconds;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                for (int i = 0; i < reads.Count; i++)
                {
                    string name = lv_diagnostic.Items[i].Text;
                    if (reads[i]())
                    {
                        lv_diagnostic.Items[i].SubItems[1].Text = values[i]();
                        ShowStatusText(Const.S_Read + name + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
    }
}
