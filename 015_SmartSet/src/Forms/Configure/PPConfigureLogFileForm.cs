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
    /// The configuration log file editor of poly-phase meters.
    /// </summary>
    public class PPConfigureLogFileForm : ConfigLogFileForm
    {
        public PPConfigureLogFileForm()
        {
        }

        public PPConfigureLogFileForm(DLMSOperator dlmsoper, ConfigLogFileClass configlogfileclass)
            : base(dlmsoper, configlogfileclass)
        {
        }
    }
}
