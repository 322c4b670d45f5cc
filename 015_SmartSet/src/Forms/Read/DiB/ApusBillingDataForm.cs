/*
 * Adapts the inherited billing-data form by removing eight columns from each of four list views
 * when the form loads. When data is filled, it chooses a four-tariff or an eight-tariff fill
 * according to how many capture objects the billing profile defines. Its designer part only
 * changes inherited sizes, positions and default dates, and wires up the Load handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Read.DiB
{
    public partial class ApusBillingDataForm : IvoryHKBillingDataForm
    {
        /// <summary>
        /// The base parameterless constructor runs implicitly first, and then only this class's
        /// designer adjustments are applied.
        /// </summary>
        public ApusBillingDataForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The base constructor gets the operator and profile before this body runs, so the
        /// designer adjustments are layered on top of what the base set up.
        /// </summary>
        public ApusBillingDataForm(DLMSOperator _dlmsoper, LoadProfileClass _billingprofile)
            : base(_dlmsoper, _billingprofile)
        {
            InitializeComponent();
        }

        /// <summary>
        /// The designer wires this to Load, so it runs once, before the form is first shown. Each
        /// list view loses two groups of four columns, and its remaining columns keep their order.
        /// </summary>
        private void ApusBillingDataForm_Load(object sender, EventArgs e)
        {
            lv_active.Columns.Remove(columnHeader27);
            lv_active.Columns.Remove(columnHeader28);
            lv_active.Columns.Remove(columnHeader29);
            lv_active.Columns.Remove(columnHeader30);

            lv_active.Columns.Remove(columnHeader54);
            lv_active.Columns.Remove(columnHeader55);
            lv_active.Columns.Remove(columnHeader56);
            lv_active.Columns.Remove(columnHeader57);

            lv_reactive.Columns.Remove(columnHeader61);
            lv_reactive.Columns.Remove(columnHeader62);
            lv_reactive.Columns.Remove(columnHeader63);
            lv_reactive.Columns.Remove(columnHeader64);

            lv_reactive.Columns.Remove(columnHeader65);
            lv_reactive.Columns.Remove(columnHeader66);
            lv_reactive.Columns.Remove(columnHeader67);
            lv_reactive.Columns.Remove(columnHeader68);

            lv_reactiven.Columns.Remove(columnHeader79);
            lv_reactiven.Columns.Remove(columnHeader80);
            lv_reactiven.Columns.Remove(columnHeader81);
            lv_reactiven.Columns.Remove(columnHeader82);

            lv_reactiven.Columns.Remove(columnHeader83);
            lv_reactiven.Columns.Remove(columnHeader84);
            lv_reactiven.Columns.Remove(columnHeader85);
            lv_reactiven.Columns.Remove(columnHeader86);

            lv_app.Columns.Remove(columnHeader32);
            lv_app.Columns.Remove(columnHeader33);
            lv_app.Columns.Remove(columnHeader34);
            lv_app.Columns.Remove(columnHeader35);

            lv_app.Columns.Remove(columnHeader69);
            lv_app.Columns.Remove(columnHeader70);
            lv_app.Columns.Remove(columnHeader71);
            lv_app.Columns.Remove(columnHeader72);
        }
        protected override void FillListViewAction()
        {
            // If there is no profile or no capture-object list, nothing is filled and no tariff
            // numbering is set.
            if (billingprofile != null && billingprofile.DefCaptureObjects != null)
            {
                // Only an exact match with the global count takes the Tariff4 path. Any larger or
                // smaller count falls through to Tariff8.
                if (billingprofile.DefCaptureObjects.Count == Global.DiBBillingDataCaptureObjCount)
                {
                    FillListViewTariff4();
                    InitLvDemandTariffNum();
                }
                else
                {
                    // Only the Tariff8 path resizes every list view before the tariff numbering is
                    // applied.
                    FillListViewTariff8();
                    ResizeAllListView();
                    InitLvTariffNum();
                }
            }
        }
    }
}
