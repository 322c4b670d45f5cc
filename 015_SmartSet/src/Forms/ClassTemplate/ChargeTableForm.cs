using System;
using System.Windows.Forms;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Enters one row of a unit charge's charge table: its index (hex, as the meter holds it) and
    /// the charge per unit. OK closes with the values in Index and ChargePerUnit.
    /// </summary>
    public class ChargeTableForm : Form
    {
        private TextBox tb_Index;
        private TextBox tb_ChargePerUnit;
        private Button btn_OK;
        private Button btn_Cancel;

        public string Index;
        public int ChargePerUnit;

        public ChargeTableForm()
        {
            InitializeComponent();
        }

        public ChargeTableForm(ChargeTableRow row)
        {
            InitializeComponent();
            tb_Index.Text = row.Index;
            tb_ChargePerUnit.Text = row.ChargePerUnit.ToString();
        }

        private void btn_OK_Click(object sender, EventArgs e)
        {
            int charge;
            if (!int.TryParse(tb_ChargePerUnit.Text.Trim(), out charge))
            {
                MessageBox.Show("Charge per unit: a whole number");
                tb_ChargePerUnit.Focus();
                return;
            }
            Index = tb_Index.Text.Trim();
            ChargePerUnit = charge;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            Label lab_Index = new Label();
            lab_Index.Text = "Index";
            lab_Index.SetBounds(12, 15, 110, 22);
            tb_Index = new TextBox();
            tb_Index.SetBounds(130, 12, 150, 24);
            Label lab_Charge = new Label();
            lab_Charge.Text = "Charge per unit";
            lab_Charge.SetBounds(12, 49, 110, 22);
            tb_ChargePerUnit = new TextBox();
            tb_ChargePerUnit.SetBounds(130, 46, 150, 24);
            btn_OK = new Button();
            btn_OK.Text = "OK";
            btn_OK.SetBounds(100, 86, 85, 28);
            btn_OK.Click += new EventHandler(btn_OK_Click);
            btn_Cancel = new Button();
            btn_Cancel.Text = "Cancel";
            btn_Cancel.DialogResult = DialogResult.Cancel;
            btn_Cancel.SetBounds(195, 86, 85, 28);
            this.Controls.AddRange(new Control[] { lab_Index, tb_Index, lab_Charge, tb_ChargePerUnit, btn_OK, btn_Cancel });
            this.AcceptButton = btn_OK;
            this.CancelButton = btn_Cancel;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ClientSize = new System.Drawing.Size(295, 126);
            this.Name = "ChargeTableForm";
            this.Text = "Charge table";
            this.ResumeLayout(false);
        }
    }
}
