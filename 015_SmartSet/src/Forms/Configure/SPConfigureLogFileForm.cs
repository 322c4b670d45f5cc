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
    /// The configuration log file editor of single-phase meters.
    /// </summary>
    public class SPConfigureLogFileForm : ConfigLogFileForm
    {
        public SPConfigureLogFileForm()
        {
        }

        public SPConfigureLogFileForm(DLMSOperator dlmsoper, ConfigLogFileClass configlogfileclass)
            : base(dlmsoper, configlogfileclass)
        {
        }
    }
}
