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
    /// Shows the communication log that LogManager writes.
    /// </summary>
    public class CommLogForm : SmartSet.Common.Forms.BasicForm
    {
        protected BLL.LogManager log;

        public CommLogForm()
        {
        }

        public CommLogForm(BLL.LogManager _log)
            : base()
        {
            log = _log;
        }
    }
}
