using System;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Cumulative energy per tariff: a row per quantity, column 1 the total and the next columns
    /// tariffs 1..n, filled as each register is read.
    /// </summary>
    public class EnergyCumForm : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected MeterClass meterClass;
        protected ListView lvEnergyParamers;

        private static readonly string[] energyNames =
        {
            "Active |+A|+|-A|", "Import active (+A)", "Export active (-A)", "Import reactive (+R)",
            "Export reactive (-R)", "Reactive QI", "Reactive QII", "Reactive QIII", "Reactive QIV",
            "Import apparent (+S)", "Export apparent (-S)", "Active |+A|+|-A| (1.0.15.9)"
        };

        public EnergyCumForm()
        {
            lvEnergyParamers = new ListView();
            lvEnergyParamers.View = View.Details;
            lvEnergyParamers.FullRowSelect = true;
            lvEnergyParamers.GridLines = true;
            lvEnergyParamers.Dock = DockStyle.Fill;
            tabPage1.Controls.Add(lvEnergyParamers);
            btn_Set.Visible = false;
            btn_read.Click += new EventHandler(btn_read_Click);
            Load += new EventHandler(EnergyCumForm_Load);
        }

        public EnergyCumForm(DLMSOperator dlms, MeterClass meter)
            : this()
        {
            dlmsOper = dlms;
            meterClass = meter;
        }

        private void EnergyCumForm_Load(object sender, EventArgs e)
        {
            lvEnergyParamers.Columns.Clear();
            lvEnergyParamers.Columns.Add("Item", 200);
            lvEnergyParamers.Columns.Add("Total", 130);
            for (int t = 1; t < Global.tariffnum; t++)
            {
                lvEnergyParamers.Columns.Add("T" + t, 130);
            }
            lvEnergyParamers.Items.Clear();
            foreach (string name in energyNames)
            {
                ListViewItem item = new ListViewItem(name);
                for (int i = 1; i < lvEnergyParamers.Columns.Count; i++)
                {
                    item.SubItems.Add(string.Empty);
                }
                lvEnergyParamers.Items.Add(item);
            }
        }

        private void ShowEnergyValue(EnergyUtility utility)
        {
            if (utility.RowIndex < lvEnergyParamers.Items.Count
                && utility.ColumnIndex < lvEnergyParamers.Items[utility.RowIndex].SubItems.Count)
            {
                lvEnergyParamers.Items[utility.RowIndex].SubItems[utility.ColumnIndex].Text = utility.Value;
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                EnergyAccumulation energy = EnergyAccumulation.GetInstance(dlmsOper);
                energy.onDelegateValue = ShowEnergyValue;
                if (energy.ReadEnergyList())
                {
                    energy.ShowEnergyList();
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Succ);
                }
                else
                {
                    energy.ReadEnergy1By1();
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
