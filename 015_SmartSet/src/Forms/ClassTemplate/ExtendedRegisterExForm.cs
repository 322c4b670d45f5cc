/*
 * Adds an Export button to the extended-register form. Clicking it copies each entry of the
 * inherited extendedRegisterList into a temporary six-column ListView, filling every row through
 * FillListItem. That list goes to ExportExcelClass, named from the meter serial number and the
 * parent's caption. Export errors appear as status text rather than propagating.
 */
using SmartSet.Forms.Read;
using System;
using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class ExtendedRegisterExForm : ExtendedRegisterForm
    {
        public ExtendedRegisterExForm():base()
        {
            InitializeComponent();
        }

        public ExtendedRegisterExForm(ExtendedRegisterListClass ExtendedRegisterListClass, BLL.DLMSOperator DlmsOper):
            base(ExtendedRegisterListClass, DlmsOper)
        {
            InitializeComponent();
        }

        private void btn_export_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ExportToExcel();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Global.End sits in finally so it still pairs with Global.Start when the export
                // throws.
                Global.End((Button)sender, this);
            }

        }

        /// <summary>
        /// Rebuilds a row from the ExtendedRegisterClass held in Tag; clearing SubItems first keeps
        /// repeated calls from appending extra cells, and rows without a Tag are left untouched.
        /// </summary>
        protected virtual void FillListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                var eritem = (ExtendedRegisterClass)item.Tag;
                item.SubItems.Clear();
                item.Text = eritem.Name;
                item.SubItems.Add(eritem.OBIS);
                item.SubItems.Add(eritem.Value.ToString());
                item.SubItems.Add(eritem.Unit);
                item.SubItems.Add(eritem.Status.ToString());
                item.SubItems.Add(Global.CustomDateTimeToDateTimeFormatString(eritem.CaptureTime));
            }
        }

        private void ExportToExcel()
        {
            ExportExcelClass exportExcelClass = new ExportExcelClass(onDelegateProgress);
            // The ListView lives only in memory for the export, and its column order must match
            // the order in which FillListItem adds subitems.
            ListView Templistview = new ListView();
            Templistview.Columns.Add("Name");
            Templistview.Columns.Add("Obis");
            Templistview.Columns.Add("Value");
            Templistview.Columns.Add("Unit");
            Templistview.Columns.Add("Status");
            Templistview.Columns.Add("CaptureTime");
            foreach (ExtendedRegisterClass obj in extendedRegisterList)
            {
                var item = new ListViewItem();
                item.Tag = obj;
                item.Checked = true;
                Templistview.Items.Add(item);
                FillListItem(item);
            }
            // "Export OK" is shown only when the exporter returns true; a false result leaves the
            // status text unchanged.
            if (exportExcelClass.ExportListViewToExcelorCSVorTXT(Templistview, dlmsOper.GetClassDLMS.SerialNumberInMeter + "_" + Parent.Text))
            {
                ShowStatusText("Export OK");
            }
            
        }

        #region IDisposable Support

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion



    }
}
