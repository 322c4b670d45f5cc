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
    public partial class PPConfigureLogFileForm : ConfigLogFileForm
    {
        public PPConfigureLogFileForm()
        {
            InitExtraEvents();
        }

        public PPConfigureLogFileForm(DLMSOperator dlmsoper, ConfigLogFileClass configlogfileclass)
            : base(dlmsoper, configlogfileclass)
        {
            InitExtraEvents();
        }
    }
}
