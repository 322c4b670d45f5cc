using System;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// Reads the meter's present energy registers (total and per tariff, import and export) and
    /// lists their values; the historical ones are on GetHistoricalEnergyRegistersForm.
    /// </summary>
    public class GetCurrentEnergyRegistersForm : GGIForm
    {
        protected ListView lv_Registers;

        private readonly DataItem[] registers =
        {
            new DataItem("Active energy import (+A)", "1.0.1.8.0.255", 3, 2, RegisterType.Undefined, "--"),
            new DataItem("Active energy import (+A) rate 1", "1.0.1.8.1.255", 3, 2, RegisterType.Undefined, "--"),
            new DataItem("Active energy import (+A) rate 2", "1.0.1.8.2.255", 3, 2, RegisterType.Undefined, "--"),
            new DataItem("Active energy import (+A) rate 3", "1.0.1.8.3.255", 3, 2, RegisterType.Undefined, "--"),
            new DataItem("Active energy import (+A) rate 4", "1.0.1.8.4.255", 3, 2, RegisterType.Undefined, "--"),
            new DataItem("Active energy export (-A)", "1.0.2.8.0.255", 3, 2, RegisterType.Undefined, "--"),
            new DataItem("Reactive energy import (+R)", "1.0.3.8.0.255", 3, 2, RegisterType.Undefined, "--"),
            new DataItem("Reactive energy export (-R)", "1.0.4.8.0.255", 3, 2, RegisterType.Undefined, "--"),
        };

        public GetCurrentEnergyRegistersForm()
        {
            InitializeComponent();
        }

        public GetCurrentEnergyRegistersForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Reads every checked register; one that fails is marked and the rest are still read.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                foreach (ListViewItem item in lv_Registers.Items)
                {
                    if (!item.Checked)
                        continue;
                    DataItem d = (DataItem)item.Tag;
                    bool ok = d.Read(dlmsOper, true);
                    item.SubItems[2].Text = ok ? d.Result : Const.S_Fail;
                    ShowStatusText(Const.S_Read + d.Name + " " + (ok ? Const.S_Succ : Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage), ok ? en_state.en_normal : en_state.en_error);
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

        private void InitializeComponent()
        {
            this.lv_Registers = new ListView();
            this.lv_Registers.View = View.Details;
            this.lv_Registers.CheckBoxes = true;
            this.lv_Registers.FullRowSelect = true;
            this.lv_Registers.GridLines = true;
            this.lv_Registers.Dock = DockStyle.Fill;
            this.lv_Registers.Columns.Add("Name", 250);
            this.lv_Registers.Columns.Add("OBIS", 120);
            this.lv_Registers.Columns.Add("Value", 200);
            foreach (DataItem d in registers)
                this.lv_Registers.Items.Add(new ListViewItem(new string[] { d.Name, d.OBIS, d.Result }) { Tag = d, Checked = true });
            this.tabPage1.Controls.Add(this.lv_Registers);
            this.lv_Registers.BringToFront();
            this.tabPage1.Text = "Current Energy Registers";
            this.btn_read.Visible = true;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            this.btn_Set.Visible = false;
            this.Name = "GetCurrentEnergyRegistersForm";
        }
    }
}
