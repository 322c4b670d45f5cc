using System;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Maximum demand per tariff: a row pair (value, capture time) per quantity, column 1 the
    /// total and the next columns tariffs 1..n, filled as each value is read.
    /// </summary>
    public class DemandCumForm : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected MeterClass meterClass;
        protected ListView lvEnergyParamers;

        private static readonly string[] demandNames =
        {
            "Import active (+A)", "Export active (-A)", "Import reactive (+R)", "Export reactive (-R)",
            "Reactive QI", "Reactive QII", "Reactive QIII", "Reactive QIV",
            "Import apparent (+S)", "Export apparent (-S)", "Active |+A|+|-A|", "Reactive QII+QIII", "Reactive QI+QIV"
        };

        public DemandCumForm()
        {
            lvEnergyParamers = new ListView();
            lvEnergyParamers.View = View.Details;
            lvEnergyParamers.FullRowSelect = true;
            lvEnergyParamers.GridLines = true;
            lvEnergyParamers.Dock = DockStyle.Fill;
            tabPage1.Controls.Add(lvEnergyParamers);
            btn_Set.Visible = false;
            btn_read.Click += new EventHandler(btn_read_Click);
            Load += new EventHandler(DemandCumForm_Load);
        }

        public DemandCumForm(DLMSOperator dlms, MeterClass meter = null)
            : this()
        {
            dlmsOper = dlms;
            meterClass = meter;
        }

        private void DemandCumForm_Load(object sender, EventArgs e)
        {
            lvEnergyParamers.Columns.Clear();
            lvEnergyParamers.Columns.Add("Item", 200);
            lvEnergyParamers.Columns.Add("Total", 130);
            for (int t = 1; t < Global.DemandTariffNum; t++)
            {
                lvEnergyParamers.Columns.Add("T" + t, 130);
            }
            FillListView();
        }

        /// <summary>
        /// The row labels; the rows must match the fill class's RowIndex order.
        /// </summary>
        protected virtual void FillListView()
        {
            lvEnergyParamers.Items.Clear();
            foreach (string name in demandNames)
            {
                AddRow(name);
                AddRow("DateTime");
            }
        }

        protected void AddRow(string text)
        {
            ListViewItem item = new ListViewItem(text);
            for (int i = 1; i < lvEnergyParamers.Columns.Count; i++)
            {
                item.SubItems.Add(string.Empty);
            }
            lvEnergyParamers.Items.Add(item);
        }

        protected virtual DemandAccmulation GetFillClass()
        {
            return new DemandReadPositiveP(dlmsOper);
        }

        private void ShowDemandValue(DemandEntity demandEntity)
        {
            if (demandEntity.RowIndex < lvEnergyParamers.Items.Count
                && demandEntity.ColumnIndex < lvEnergyParamers.Items[demandEntity.RowIndex].SubItems.Count)
            {
                lvEnergyParamers.Items[demandEntity.RowIndex].SubItems[demandEntity.ColumnIndex].Text = demandEntity.Value;
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                DemandAccmulation fillClass = GetFillClass();
                if (fillClass.ReadDemandList())
                {
                    fillClass.onDelegateDemandValue = ShowDemandValue;
                    fillClass.ShowDemandList();
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Succ);
                }
                else
                {
                    fillClass.onDelegateDemandValue = ShowDemandValue;
                    fillClass.ReadDemandValues();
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
