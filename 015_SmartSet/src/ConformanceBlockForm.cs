/*
 * Lets the user edit a 24-character string of '0' and '1' characters, in which the character at
 * index i is shown by the check box whose Tag is i. On Load, LoadParameters reads the string from
 * the DLMSOperator given to the constructor, falls back to a default when it is missing or too
 * short, and may force bits 1 and 2 on. Save rebuilds the string from the check boxes, writes it
 * to the config INI file and then to the same object, and closes the dialog with OK.
 */
using System;
using System.Windows.Forms;


using BLL;
using DAL;
using SmartSet.Common.Forms;

namespace SmartSet
{
    public partial class ConformanceBlockForm : Form
    {
        /// <summary>
        /// When these flags are true, bits 1 and 2 are shown checked and locked, whatever the
        /// stored string says.
        /// </summary>
        private bool bBit1_GereralProtection;
        private bool bBit2_GBT;
        private DLMSOperator dlmsoper;

        public ConformanceBlockForm()
        {
            InitializeComponent();
        }

        public ConformanceBlockForm(DLMSOperator _dlmsoper, bool _bBit1_GereralProtection, bool _bBit2_GBT)
        {
            InitializeComponent();
            this.dlmsoper = _dlmsoper;
            this.bBit1_GereralProtection = _bBit1_GereralProtection;
            this.bBit2_GBT = _bBit2_GBT;

            Global.InitFormLanguage(this);
        }

        private void LoadParameters()
        {
            string sConformanceBlock = dlmsoper.GetClassDLMS.ConformanceBlock;
            if (string.IsNullOrEmpty(sConformanceBlock)
                || (sConformanceBlock.Length < 24))
            {
                // Removing the spaces leaves exactly 24 characters, one per bit.
                sConformanceBlock = "0000  0000  0001  1111  0001 1111".Replace(" ", "");
            }

            foreach (Control ctrl in this.gbDlmsConformanceBlock.Controls)
            {
                if (ctrl is CheckBox)
                {
                    CheckBox ckbit = (CheckBox)ctrl;
                    // The Tag holds the bit index, which is also the character index: ckBit5 with
                    // Tag "5" reads character 5.
                    int index = Convert.ToInt32(ckbit.Tag.ToString());
                    // The string has at least 24 characters here, so Substring stays in range; any
                    // characters past index 23 are ignored and are dropped on the next save.
                    if (index < 24)
                    {
                        ckbit.Checked = (sConformanceBlock.Substring(index, 1) == "1" ? true : false);
                    }
                }
            }

            // This runs after the loop so that the loop cannot overwrite the forced values;
            // disabling the boxes stops the user from clearing them.
            this.ckBit1.Checked = ((bBit1_GereralProtection) ? true : (sConformanceBlock.Substring(1, 1) == "1" ? true : false));
            this.ckBit2.Checked = ((bBit2_GBT) ? true : (sConformanceBlock.Substring(2, 1) == "1" ? true : false));
            this.ckBit1.Enabled = ((bBit1_GereralProtection) ? false : true);
            this.ckBit2.Enabled = ((bBit2_GBT) ? false : true);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);

            try
            {
                string sValue = "";
                // Characters are appended from bit 0 upward, so the leftmost character is bit 0,
                // the same order LoadParameters reads; disabled boxes keep their loaded values.
                sValue += (this.ckBit0.Checked ? "1" : "0");
                sValue += (this.ckBit1.Checked ? "1" : "0");
                sValue += (this.ckBit2.Checked ? "1" : "0");
                sValue += (this.ckBit3.Checked ? "1" : "0");
                sValue += (this.ckBit4.Checked ? "1" : "0");
                sValue += (this.ckBit5.Checked ? "1" : "0");
                sValue += (this.ckBit6.Checked ? "1" : "0");
                sValue += (this.ckBit7.Checked ? "1" : "0");
                sValue += (this.ckBit8.Checked ? "1" : "0");
                sValue += (this.ckBit9.Checked ? "1" : "0");
                sValue += (this.ckBit10.Checked ? "1" : "0");
                sValue += (this.ckBit11.Checked ? "1" : "0");
                sValue += (this.ckBit12.Checked ? "1" : "0");
                sValue += (this.ckBit13.Checked ? "1" : "0");
                sValue += (this.ckBit14.Checked ? "1" : "0");
                sValue += (this.ckBit15.Checked ? "1" : "0");
                sValue += (this.ckBit16.Checked ? "1" : "0");
                sValue += (this.ckBit17.Checked ? "1" : "0");
                sValue += (this.ckBit18.Checked ? "1" : "0");
                sValue += (this.ckBit19.Checked ? "1" : "0");
                sValue += (this.ckBit20.Checked ? "1" : "0");
                sValue += (this.ckBit21.Checked ? "1" : "0");
                sValue += (this.ckBit22.Checked ? "1" : "0");
                sValue += (this.ckBit23.Checked ? "1" : "0");

                // The INI file is written first, so if that write throws, the in-memory value is
                // left unchanged.
                ini.WriteString(Global.SecuritySetupSec, "ConformanceBlock", sValue);
                this.dlmsoper.GetClassDLMS.ConformanceBlock = sValue;
            }
            catch (Exception ee)
            {
                // DialogResult is not set here, so the form stays open.
                DialogForm.Msg(ee.Message);
                return;
            }
            finally
            {
                ini = null;
            }
            DialogForm.Msg("Set DLMS Conformance block successfully!");
            DialogResult = System.Windows.Forms.DialogResult.OK;
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            DialogResult = System.Windows.Forms.DialogResult.Cancel;
        }

        private void ConformanceBlockForm_Load(object sender, EventArgs e)
        {
            LoadParameters();
        }
    }
}
