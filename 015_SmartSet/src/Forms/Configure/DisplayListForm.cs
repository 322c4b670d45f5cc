using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The display list editor: scroll, standard and second display lists of DisplayListClass, one row each; the hooks let a model show each list in its own list view.
    /// </summary>
    public partial class DisplayListForm : LayOutForm
    {
        protected DisplayListClass displayListClass;

        public DisplayListForm()
        {
            InitDisplayControls();
        }

        public DisplayListForm(DLMSOperator dlmsoper, DisplayListClass displaylistclass)
            : base(displaylistclass == null ? new CommonListClass() : ConfigItems.Join(
                ConfigItems.Of(displaylistclass.ScrollDisplayListClass == null ? null : displaylistclass.ScrollDisplayListClass.oBis, "Scroll display list", 1, 2),
                ConfigItems.Of(displaylistclass.StandardDisplayListClass == null ? null : displaylistclass.StandardDisplayListClass.oBis, "Standard display list", 1, 2),
                ConfigItems.Of(displaylistclass.SecondDisplayListClass == null ? null : displaylistclass.SecondDisplayListClass.oBis, "Second display list", 1, 2)), dlmsoper)
        {
            displayListClass = displaylistclass;
            InitDisplayControls();
        }

        protected virtual void LoadAllDisplayList() { }
        protected virtual void AddDisplayItem() { }
        protected virtual void RemoveDisplayItem() { }
        protected virtual void ShowStandardDisplayList() { }
        protected virtual void ShowScrollDisplayList() { }
        protected virtual void ShowSecondDisplayList() { }
        protected virtual ListView GetManualScrollListView() { return null; }
        protected virtual ListView GetAutomaticScrollListView() { return null; }
        protected virtual ListView GetSecondManualScrollListView() { return null; }
        protected virtual ListView GetSelectedListView() { return null; }
        protected virtual void DoSomeThings(ListView listView) { }

        /// <summary>
        /// Splits a display list value ("count;12 fields per item;") into its items: ID (fields
        /// 0-3), decimals, attribute, unit, OBIS length and OBIS code (fields 8-11 as "ab.cd").
        /// Returns null when the field count does not match the item count.
        /// </summary>
        internal virtual List<DisplayOptions> ParseDisplayValue(object objDataValue)
        {
            if (objDataValue == null) return null;
            string[] f = Global.ReBackSeparatorValues(Convert.ToString(objDataValue)).Split(';');
            int count = Convert.ToInt32(f[0], 16);
            if (f.Length - 1 != 12 * count + 1) return null;
            List<DisplayOptions> list = new List<DisplayOptions>();
            for (int i = 1; i < count * 12 + 1; i += 12)
            {
                DisplayOptions d = new DisplayOptions();
                d.ID = f[i] + f[i + 1] + f[i + 2] + f[i + 3];
                d.DecimalBit = f[i + 4];
                d.AttributeID = f[i + 5];
                d.UnitID = f[i + 6];
                d.OBISLen = f[i + 7];
                d.OBISCode = f[i + 8] + f[i + 9] + "." + f[i + 10] + f[i + 11];
                list.Add(d);
            }
            return list;
        }
    }
}
