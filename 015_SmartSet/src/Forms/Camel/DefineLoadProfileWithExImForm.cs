using System;
using System.Data;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Camel
{
    /// <summary>
    /// The load profile definition window with the capture object list exported to and imported
    /// from an Excel sheet (header row, then No., OBIS, class id, attribute, data index).
    /// </summary>
    public class DefineLoadProfileWithExImForm : AmberDefineLoadProfileForm
    {
        protected Button btn_ExportExcel;
        protected Button btn_ImportExcel;

        public DefineLoadProfileWithExImForm()
        {
            AddExImButtons();
        }

        public DefineLoadProfileWithExImForm(BLL.DLMSOperator dlmsoper, LoadProfileExtend loadprofile)
            : base(dlmsoper, loadprofile)
        {
            AddExImButtons();
        }

        private void AddExImButtons()
        {
            btn_ExportExcel = new Button() { Text = "Export", Size = buttonSavetofile.Size };
            btn_ImportExcel = new Button() { Text = "Import", Size = buttonSavetofile.Size };
            btn_ExportExcel.Click += new EventHandler(btn_ExportExcel_Click);
            btn_ImportExcel.Click += new EventHandler(btn_ImportExcel_Click);
            buttonSavetofile.Parent.Controls.Add(btn_ExportExcel);
            buttonSavetofile.Parent.Controls.Add(btn_ImportExcel);
        }

        private void btn_ExportExcel_Click(object sender, EventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog() { Filter = "Excel|*.xls" };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            DataTable dt = new DataTable();
            foreach (string col in new string[] { "No.", "OBIS", "Class ID", "Attribute", "Data Index" })
                dt.Columns.Add(col);
            foreach (ListViewItem item in lv_CaptureObjects.Items)
            {
                CaptureObject co = (CaptureObject)item.Tag;
                dt.Rows.Add((item.Index + 1).ToString(), Common.Common.Hex2OBISCode(co.OBIS), co.ClassId.ToString(), co.AttributeIndex.ToString(), co.DataIndex.ToString());
            }
            Common.NPOIExportExcel.WriteToExcel(dt, dlg.FileName, "CaptureObjects");
            ShowStatusText("Export " + dt.Rows.Count + " capture objects to " + dlg.FileName);
        }

        /// <summary>
        /// Replaces the list with the sheet's rows; a row that does not parse stops the import
        /// with a message and leaves the rows read so far.
        /// </summary>
        private void btn_ImportExcel_Click(object sender, EventArgs e)
        {
            OpenFileDialog dlg = new OpenFileDialog() { Filter = "Excel|*.xls;*.xlsx" };
            if (dlg.ShowDialog() != DialogResult.OK)
                return;
            DataTable dt = Common.NPOIExportExcel.ReadExcel(dlg.FileName);
            lv_CaptureObjects.Items.Clear();
            try
            {
                for (int i = 1; i < dt.Rows.Count; i++)
                {
                    CaptureObject co = new CaptureObject();
                    co.OBIS = Common.Common.OBISCode2Hex(dt.Rows[i][1].ToString());
                    co.ClassId = Convert.ToUInt16(dt.Rows[i][2]);
                    co.AttributeIndex = Convert.ToSByte(dt.Rows[i][3]);
                    co.DataIndex = Convert.ToUInt16(dt.Rows[i][4]);
                    ListViewItem item = new ListViewItem() { Tag = co };
                    lv_CaptureObjects.Items.Add(item);
                    FillListItem(item);
                }
                ShowStatusText("Import " + lv_CaptureObjects.Items.Count + " capture objects from " + dlg.FileName);
            }
            catch (Exception ex)
            {
                DialogForm.Msg(ex.Message);
            }
        }
    }
}
