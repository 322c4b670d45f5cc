using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// Edits the price matrix: the passive unit charge table (price per tariff index) of the
    /// consumption charge object 0.0.19.20.0.255. Write sends the edited table, Activate makes the
    /// meter switch to it at once.
    /// </summary>
    public class SetPriceMatrixForm : GGIForm
    {
        private ChargeClass chargeClass;
        protected DataGridView gv_PriceMatrix;
        protected Button btn_Activate;

        public SetPriceMatrixForm()
        {
            InitializeComponent();
        }

        public SetPriceMatrixForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();
            chargeClass = new ChargeClass(device, "0000131400FF");
        }

        private void Run(object sender, string what, Func<bool> action)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (chargeClass == null)
                    return;
                if (action())
                    ShowStatusText(what + " " + Const.S_Succ);
                else
                    ShowStatusText(what + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void btn_read_Click(object sender, EventArgs e)
        {
            Run(sender, Const.S_Read + tabPage1.Text, () =>
            {
                if (!chargeClass.ReadUnitChargePassive(dlmsOper))
                    return false;
                gv_PriceMatrix.Rows.Clear();
                if (chargeClass.UnitChargePassive.chargeTable != null)
                    foreach (ChargeTableRow row in chargeClass.UnitChargePassive.chargeTable)
                        gv_PriceMatrix.Rows.Add(row.Index, row.ChargePerUnit.ToString());
                return true;
            });
        }

        /// <summary>
        /// The scaling and the commodity of the table are kept as last read, so Read comes first.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Run(sender, Const.S_Write + tabPage1.Text, () =>
            {
                List<ChargeTableRow> table = new List<ChargeTableRow>();
                foreach (DataGridViewRow r in gv_PriceMatrix.Rows)
                {
                    if (r.IsNewRow)
                        continue;
                    table.Add(new ChargeTableRow() { Index = Convert.ToString(r.Cells[0].Value), ChargePerUnit = Convert.ToInt32(r.Cells[1].Value) });
                }
                UnitCharge passive = chargeClass.UnitChargePassive;
                passive.chargeTable = table;
                chargeClass.UnitChargePassive = passive;
                return chargeClass.SetUnitChargePassive(dlmsOper);
            });
        }

        private void btn_Activate_Click(object sender, EventArgs e)
        {
            Run(sender, btn_Activate.Text, () => chargeClass.ActivatePassiveUnitCharge(dlmsOper));
        }

        private void InitializeComponent()
        {
            this.gv_PriceMatrix = new DataGridView();
            this.btn_Activate = new Button();
            this.gv_PriceMatrix.Dock = DockStyle.Fill;
            this.gv_PriceMatrix.Columns.Add("Index", "Index");
            this.gv_PriceMatrix.Columns.Add("ChargePerUnit", "Price per unit");
            this.gv_PriceMatrix.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.tabPage1.Controls.Add(this.gv_PriceMatrix);
            this.gv_PriceMatrix.BringToFront();
            this.tabPage1.Text = "Price Matrix";
            this.btn_Activate.Text = "Activate";
            this.btn_Activate.Location = new System.Drawing.Point(190, 8);
            this.btn_Activate.Size = new System.Drawing.Size(75, 25);
            this.btn_Activate.Click += new EventHandler(this.btn_Activate_Click);
            this.panel1.Controls.Add(this.btn_Activate);
            this.btn_read.Visible = true;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            this.btn_Set.Visible = true;
            this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            this.Name = "SetPriceMatrixForm";
        }
    }
}
