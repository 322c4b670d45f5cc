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
    /// The display settings editor: scroll display time and button display time (manufacturer data objects), with the number of items each list holds.
    /// </summary>
    public class PakistanDisplayListForm : LayOutForm
    {
        public PakistanDisplayListForm()
        {
        }

        public PakistanDisplayListForm(DLMSOperator dlmsoper)
            : base(new CommonListClass(), dlmsoper)
        {
        }

        protected virtual int ScrollDisplayCount()
        {
            return 30;
        }

        protected virtual int ButtonDisplayCount()
        {
            return 30;
        }
    }
}
