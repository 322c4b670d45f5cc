using System;
using System.Text;
using System.Windows.Forms;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The catalogue is loaded when the form opens, and Save writes the list the radio buttons
    /// pick back to the meter: the item count, then per item its ID, decimals, attribute, unit,
    /// OBIS length and OBIS code, as ParseDisplayValue reads them.
    /// </summary>
    public partial class DisplayListForm
    {
        protected override void OnLoad(EventArgs e)
        {
            LoadAllDisplayList();
            buttonSave.Click += (s, a) => SaveChosenDisplayList();
            base.OnLoad(e);
        }

        private void SaveChosenDisplayList()
        {
            ListView lv = GetSelectedListView();
            if (displayListClass == null || lv == null) return;
            StringBuilder result = new StringBuilder(lv.Items.Count.ToString("X2"));
            foreach (ListViewItem item in lv.Items)
            {
                if (!(item.Tag is DisplayOptions)) continue;
                DisplayOptions opt = (DisplayOptions)item.Tag;
                result.Append(opt.ID + opt.DecimalBit + opt.AttributeID + opt.UnitID + opt.OBISLen + Global.SplitDecimal(opt.OBISCode));
            }
            bool ok;
            string what = (rb_Standard.Checked ? rb_Standard.Text : rb_Second.Checked ? rb_Second.Text : rb_Scroll.Text) + " list ";
            if (rb_Standard.Checked) { displayListClass.StandardDisplayList = result.ToString(); ok = displayListClass.SetStandardDisplayList(dlmsOper); }
            else if (rb_Second.Checked) { displayListClass.SecondDisplayList = result.ToString(); ok = displayListClass.SetSecondDisplayList(dlmsOper); }
            else { displayListClass.ScrollDisplayList = result.ToString(); ok = displayListClass.SetScrollDisplayList(dlmsOper); }
            if (ok) ShowStatusText(Const.S_Set + what + Const.S_Succ);
            else ShowStatusText(Const.S_Set + what + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
        }
    }
}
