using System;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.TUNA
{
    /// <summary>
    /// Reads the cumulative energy registers, total and per tariff, into a grid: one row per
    /// quantity, one column per tariff (column 1 the total). The reader (GetFillClass) puts each
    /// value in its row and column; a single phase meter has the first three quantities only.
    /// </summary>
    public class TunaEnergyCumForm : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected MeterClass meterClass;
        protected ListView lvEnergyParamers;

        public TunaEnergyCumForm()
        {
            InitializeComponent();
        }

        public TunaEnergyCumForm(DLMSOperator dlms, MeterClass meter)
        {
            InitializeComponent();
            dlmsOper = dlms;
            meterClass = meter;
            FillListView();
        }

        protected virtual DemandAccmulation GetFillClass()
        {
            if (meterClass.issp)
                return new TunaSPEnergyCumClass(dlmsOper);
            return new TunaEnergyCumClass(dlmsOper);
        }

        protected virtual void FillListView()
        {
            if (meterClass == null)
                return;
            lvEnergyParamers.Items.Clear();
            string[] names = { "Active Energy(|+A|+|-A|)", "Import Active Energy(+A)", "Export Active Energy(-A)",
                "Import Reactive Energy(+R)", "Export Reactive Energy(-R)", "Apparent Energy" };
            for (int i = 0; i < (meterClass.issp ? 3 : names.Length); i++)
                Global.FillListViewItem(lvEnergyParamers, names[i], i % 2 == 0 ? Color.White : Color.LightYellow);
        }

        private void ShowValue(DemandEntity demand)
        {
            if (demand.RowIndex < lvEnergyParamers.Items.Count && demand.ColumnIndex < lvEnergyParamers.Columns.Count)
                lvEnergyParamers.Items[demand.RowIndex].SubItems[demand.ColumnIndex].Text = demand.Value;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            if (meterClass == null)
                return;
            Global.Start((Button)sender, this);
            try
            {
                FillListView();
                DemandAccmulation fill = GetFillClass();
                fill.onDelegateDemandValue = new DelegateDemandValues(ShowValue);
                if (fill.ReadDemandList())
                {
                    fill.ShowDemandList();
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void InitializeComponent()
        {
            this.lvEnergyParamers = new ListView() { View = View.Details, FullRowSelect = true, GridLines = true, Dock = DockStyle.Fill };
            this.lvEnergyParamers.Columns.Add("Item", 200);
            this.lvEnergyParamers.Columns.Add("Total", 100);
            for (int i = 1; i < Global.DemandTariffNum; i++)
                this.lvEnergyParamers.Columns.Add("T" + i, 100);
            this.tabPage1.Controls.Add(this.lvEnergyParamers);
            this.lvEnergyParamers.BringToFront();
            this.tabPage1.Text = "Energy";
            this.btn_read.Visible = true;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            this.btn_Set.Visible = false;
            this.Name = "TunaEnergyCumForm";
        }
    }
}
