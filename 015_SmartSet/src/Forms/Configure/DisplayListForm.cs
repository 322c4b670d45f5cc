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
    public class DisplayListForm : LayOutForm
    {
        protected DisplayListClass displayListClass;

        public DisplayListForm()
        {
        }

        public DisplayListForm(DLMSOperator dlmsoper, DisplayListClass displaylistclass)
            : base(displaylistclass == null ? new CommonListClass() : ConfigItems.Join(
                ConfigItems.Of(displaylistclass.ScrollDisplayListClass == null ? null : displaylistclass.ScrollDisplayListClass.oBis, "Scroll display list", 1, 2),
                ConfigItems.Of(displaylistclass.StandardDisplayListClass == null ? null : displaylistclass.StandardDisplayListClass.oBis, "Standard display list", 1, 2),
                ConfigItems.Of(displaylistclass.SecondDisplayListClass == null ? null : displaylistclass.SecondDisplayListClass.oBis, "Second display list", 1, 2)), dlmsoper)
        {
            displayListClass = displaylistclass;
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
    }
}
