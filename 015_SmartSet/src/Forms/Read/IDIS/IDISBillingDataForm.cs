/*
 * Fills the inherited billing list views from an IDIS billing profile. The Load handler hides two
 * top-level tabs and two energy sub-tabs. InitListView lays out header and history rows for +A and
 * -A in lv_active, and FillListViewAction walks each captured column of the profile and passes
 * every point to FillValue.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Read.IDIS
{
    public partial class IDISBillingDataForm : DiB.IvoryHKBillingDataForm
    {
        public IDISBillingDataForm()
        {
            InitializeComponent();
        }
        public IDISBillingDataForm(DLMSOperator _dlmsoper, LoadProfileClass _billingprofile)
            : base(_dlmsoper, _billingprofile)
        {
            InitializeComponent();
        }

        protected override void FillListViewAction()
        {
            // All three collections must be non-null, otherwise the loops are skipped. The column
            // resize and tariff numbering below still run in that case.
            if (billingprofile != null && billingprofile.DefCaptureObjects != null&&billingprofile.profilelists!=null)
            {
                // The loop starts at index 1, so the first profile list is never filled here. A
                // list with no matching capture definition is skipped.
                for (int j = 1; j < billingprofile.profilelists.Count; j++)
                {
                    if (billingprofile.DefCaptureObjects.Count > j)
                    {
                        DefineCaptureObject obj = billingprofile.DefCaptureObjects[j];
                        string unit = "";
                        if (billingprofile.DefCaptureObjects.Count > j)
                            unit = DbAcs.DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[j].UnitID);
                        for (int k = 0; k < billingprofile.profilelists[j].Count; k++)
                        {
                            // k is the point's row position within its list, passed to FillValue
                            // along with the column's capture object and unit text.
                            CapturePoint point = billingprofile.profilelists[j][k];
                            FillValue(obj, k, point, unit);
                        }
                    }
                }
            }
            lv_active.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);

            InitLvTariffNum();
        }

        /// <summary>
        /// Removing these tabs at Load leaves only the remaining pages visible for IDIS data.
        /// </summary>
        private void IDISBillingDataForm_Load(object sender, EventArgs e)
        {
            tabControl1.TabPages.Remove(tabPage7);
            tabControl1.TabPages.Remove(tabPage2);
            tc_Energy.TabPages.Remove(tabPage4);
            tc_Energy.TabPages.Remove(tab_Apparent);
        }
        /// <summary>
        /// With a BillHistoryCount of 3, this adds eight rows: +A, History 1 to 3, -A, History 1 to
        /// 3. A count of zero or less adds no rows and leaves the offsets untouched.
        /// </summary>
        protected override void InitListView()
        {
            if (BillHistoryCount > 0)
            {
                Global.FillListViewItem(lv_active, "+A", Global.BillClassColor);

                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(lv_active, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);
                }
                // These offsets are fixed and do not change with BillHistoryCount.
                offSetA = 0;
                offSetAImport = 1;

                Global.FillListViewItem(lv_active, "-A", Global.BillClassColor);
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(lv_active, "History " + (i + 1).ToString(), Color.White);
                    FillBillingDatetimeLatestFirst(i, item);
                }
                offSetAExport = 2;
            }

        }
    }
}
