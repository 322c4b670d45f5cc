/*
 * Adapts the inherited billing-data form for daily billing data by removing eight columns from
 * each of four list views once the form loads. When filling, it picks the four-tariff or
 * eight-tariff routine by comparing the profile's capture-object count with a global constant. The
 * designer part sets sizes and default dates on inherited controls and hooks up the Load handler.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Read.DiB
{
    public partial class ApusDailyBillingDataForm : IvoryHKBillingDataForm
    {
        /// <summary>
        /// The base parameterless constructor runs implicitly, and then this class's designer
        /// changes are applied.
        /// </summary>
        public ApusDailyBillingDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The operator and billing profile go to the base constructor, which runs before this
        /// class's InitializeComponent adjusts the inherited controls.
        /// </summary>
        public ApusDailyBillingDataForm(DLMSOperator _dlmsoper, LoadProfileClass _billingprofile)
            : base(_dlmsoper, _billingprofile)
        {
            InitializeComponent();
        }
        /// <summary>
        /// This runs once, on Load, before the form is first displayed. Each list view has two
        /// blocks of four columns removed, and its other columns keep their relative order.
        /// </summary>
        private void ApusDailyBillingDataForm_Load(object sender, EventArgs e)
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
            // A missing profile or a missing capture-object list skips the fill and the tariff
            // numbering entirely.
            if (billingprofile != null && billingprofile.DefCaptureObjects != null)
            {
                // The Tariff4 fill with demand numbering is used only when the count equals the
                // global constant exactly. Every other count goes to the Tariff8 branch.
                if (billingprofile.DefCaptureObjects.Count == Global.DiBBillingDataCaptureObjCount)
                {
                    FillListViewTariff4();
                    InitLvDemandTariffNum();
                }
                else
                {
                    // Resizing happens only in this branch, after the eight-tariff fill and before
                    // the numbering.
                    FillListViewTariff8();
                    ResizeAllListView();
                    InitLvTariffNum();
                }
            }
        }
    }
}
