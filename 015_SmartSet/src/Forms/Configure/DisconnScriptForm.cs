using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;
using SmartSet.Forms.Commands;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The disconnector script table editor (class 9, attribute 2: the scripts).
    /// </summary>
    public class DisconnScriptForm : LayOutForm
    {
        public DisconnScriptForm()
        {
        }

        public DisconnScriptForm(ScriptTableClass scripttableclass, DLMSOperator dlmsoper)
            : base(ConfigItems.Of(scripttableclass, "Disconnector scripts", 9, 2), dlmsoper)
        {
        }
    }
}
