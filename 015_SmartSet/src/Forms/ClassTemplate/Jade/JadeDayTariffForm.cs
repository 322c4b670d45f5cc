using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// The Jade day profile editor. Each switching time runs a script: its logical name is shown
    /// and typed in dotted form and its selector as a number, in the base form's grid (start time,
    /// script logical name, script selector). Jade asks for a selector on every row, and the two
    /// script cells take only the keys such values are made of.
    /// </summary>
    public partial class JadeDayTariffForm : DayTariffForm
    {
        private const int ScriptColumn = 1;
        private const int SelectorColumn = 2;

        #region 初始化
        public JadeDayTariffForm()
        {
            HookCellKeys();
        }

        /// <summary>
        /// The list and the current day go to the base form, which fills the grid.
        /// </summary>
        public JadeDayTariffForm(List<DayProfile> _daylist, DayProfile _day)
            : base(_daylist, _day, "")
        {
            HookCellKeys();
        }

        private void HookCellKeys()
        {
            dgv_Actions.EditingControlShowing += dgv_Actions_EditingControlShowing;
        }

        #endregion

        #region 重载
        protected override bool CheckOthersValid(int todnum)
        {
            // The logical name cells are not checked here. An empty name passes, and
            // GetScriptLogicalName converts whatever text is present.
            return this.CheckLogicalNameAndSelectorValid(todnum);
        }

        private bool CheckLogicalNameAndSelectorValid(int todnum)
        {
            // Only rows 1 to todnum are checked. The first empty selector stops the check, shows a
            // message and takes focus, so only one row is reported per attempt.
            for (int i = 0; i < todnum && i < dgv_Actions.Rows.Count; i++)
            {
                DataGridViewCell selector = dgv_Actions.Rows[i].Cells[SelectorColumn];
                // Only emptiness is tested here. Non-numeric text passes this check; the key
                // filter below keeps it from being typed.
                if (string.IsNullOrEmpty(Convert.ToString(selector.Value).Trim()))
                {
                    DialogForm.Msg("Selector" + (i + 1) + " should be entered.");
                    dgv_Actions.CurrentCell = selector;
                    dgv_Actions.Focus();
                    return false;
                }
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Gives the script cells' text box the key filter of their column; the grid reuses one
        /// editing box for every cell, so the filters are swapped each time a cell is edited.
        /// </summary>
        private void dgv_Actions_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            TextBox tb = e.Control as TextBox;
            if (tb == null) return;
            tb.KeyPress -= tb_Selector1_KeyPress;
            tb.KeyPress -= tb_LogicalName1_KeyPress;
            if (dgv_Actions.CurrentCell.ColumnIndex == SelectorColumn)
            {
                tb.KeyPress += tb_Selector1_KeyPress;
            }
            else if (dgv_Actions.CurrentCell.ColumnIndex == ScriptColumn)
            {
                tb.KeyPress += tb_LogicalName1_KeyPress;
            }
        }

        private void tb_Selector1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The selector text must later parse as a UInt16, so keys are filtered as numeric
            // input.
            Global.CheckNumber(sender, e);
        }

        private void tb_LogicalName1_KeyPress(object sender, KeyPressEventArgs e)
        {
            // The dot is let through unchecked because codes are typed in dotted form. Every other
            // key goes to Global.CheckNumber.
            if (e.KeyChar != '.')
            {
                Global.CheckNumber(sender, e);
            }
        }
    }
}
