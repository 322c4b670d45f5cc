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
    /// A list of data items whose rows install (Set) and delete (write empty) each item.
    /// </summary>
    public class DoryCroatiaCommonListForm : LayOutForm
    {
        public DoryCroatiaCommonListForm()
        {
        }

        public DoryCroatiaCommonListForm(CommonListClass commonlistclass, DLMSOperator dlmsoper)
            : base(commonlistclass, dlmsoper)
        {
        }

        protected override CommonSetPanel CreateCommonSetPanel(DataItem DataItem)
        {
            return new DiB.CroatiaCommonSetPanel(DataItem, dlmsOper);
        }
    }
}
