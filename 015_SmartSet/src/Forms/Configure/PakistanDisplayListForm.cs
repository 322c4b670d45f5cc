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
    /// The display settings page: the scrolling and button display lists of AKUPPDisplayListForm (whose load handler
    /// still bears this form's name), read and written through dlmsOper; a model's form adds its display times on
    /// further tabs, and ScrollDisplayCount and ButtonDisplayCount give how many items each list holds.
    /// </summary>
    public class PakistanDisplayListForm : AKUPPDisplayListForm
    {
        public PakistanDisplayListForm()
        {
        }

        public PakistanDisplayListForm(DLMSOperator dlmsoper)
            : base(dlmsoper)
        {
        }
    }
}
