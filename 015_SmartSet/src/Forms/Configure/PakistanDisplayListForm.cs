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
    /// The display settings page: a model's form puts its display times and lists on the tab and
    /// reads and writes them through dlmsOper; ScrollDisplayCount and ButtonDisplayCount give how
    /// many items each list holds.
    /// </summary>
    public class PakistanDisplayListForm : SmartSet.Forms.Read.TabPageForm
    {
        protected DLMSOperator dlmsOper;

        public PakistanDisplayListForm()
        {
        }

        public PakistanDisplayListForm(DLMSOperator dlmsoper)
        {
            dlmsOper = dlmsoper;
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
