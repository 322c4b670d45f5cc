/*
 * Dialog that edits one credit/charge configuration item, held as public fields that callers read
 * back after the dialog closes. The item constructor copies two hex reference strings and a
 * collection flag string into those fields. Load then shows the references as OBIS codes and ticks
 * the checkboxes from the flags. OK converts the OBIS codes back to hex, rebuilds the flag string
 * and only then sets DialogResult.OK.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class AccountEditForm : Form
    {
        /// <summary>
        /// Both references are kept in hex form here; Load and OK convert between hex and OBIS
        /// text.
        /// </summary>
        public string CreditReference;
        public string ChargeReference;
        /// <summary>
        /// One '0' or '1' character per checkbox, in the order ckb_CreditCollection0, 1, 2.
        /// </summary>
        public string Collection;

        public AccountEditForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// The item must not be null, since its properties are read straight away.
        /// </summary>
        public AccountEditForm(Melsazo.DLMS.CreditChargeConfigurationItem creditChargeitem)
        {
            InitializeComponent();
            this.CreditReference = creditChargeitem.CreditReference;
            this.ChargeReference = creditChargeitem.ChargeReference;
            this.Collection = creditChargeitem.CollectionConfiguration;
        }





        private void btn_Sure_Click(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(this.txtOBISCreditReference.Text))
                {
                    DialogForm.Msg("Please fill " + this.lb_Credit.Text.ToLower());
                    return;
                }
                if (string.IsNullOrEmpty(this.txtObisChargeReference.Text))
                {
                    DialogForm.Msg("Please fill " + this.lb_Charge.Text.ToLower());
                    return;
                }


                // Any exception from either conversion leaves the dialog open with a message,
                // because DialogResult is set only after all three values are computed.
                try
                {
                    CreditReference = Common.Common.OBISCode2Hex(this.txtOBISCreditReference.Value);
                    ChargeReference = Common.Common.OBISCode2Hex(this.txtObisChargeReference.Value);
                    this.Collection = GetCreditChargeConfigCollection();
                    DialogResult = DialogResult.OK;
                }
                catch
                {
                    DialogForm.Msg("Data formate is error");
                }

            }
            catch (Exception ex)
            {
                DialogForm.Msg("Data formate is  error");
            }

        }

        /// <summary>
        /// Builds the flag string from the checkboxes; for example, boxes 0 and 2 checked with box
        /// 1 clear gives "101".
        /// </summary>
        private string GetCreditChargeConfigCollection()
        {
            StringBuilder Collection = new StringBuilder();
            string item = "0";

            if (this.ckb_CreditCollection0.Checked)
                item = "1";
            else
                item = "0";

            Collection.Append(item);

            if (this.ckb_CreditCollection1.Checked)
                item = "1";
            else
                item = "0";

            Collection.Append(item);

            if (this.ckb_CreditCollection2.Checked)
                item = "1";
            else
                item = "0";

            Collection.Append(item);

            return Collection.ToString();
        }


        private void btn_Exit_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void AccountEditForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where the fields are unset.
            if (!this.DesignMode)
            {
                this.txtObisChargeReference.Text = Common.Common.Hex2OBISCode(ChargeReference);

                this.txtOBISCreditReference.Text = Common.Common.Hex2OBISCode(CreditReference);


                FillCollection(Collection);
            }
        }
        private void FillCollection(string Collection)
        {
            // Null or shorter strings leave every box unchecked, and any characters after the
            // third are ignored.
            if (!string.IsNullOrEmpty(Collection) && Collection.Length >= 3)
            {
                // Only an exact "1" ticks a box; any other character clears it.
                this.ckb_CreditCollection0.Checked = Collection.Substring(0, 1) == "1" ? true : false;
                this.ckb_CreditCollection1.Checked = Collection.Substring(1, 1) == "1" ? true : false;
                this.ckb_CreditCollection2.Checked = Collection.Substring(2, 1) == "1" ? true : false;
            }
        }
    }
}
