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
    /// The load control editor of IDIS meters.
    /// </summary>
    public class IDISLoadControlForm : LoadControlForm
    {
        public IDISLoadControlForm()
        {
        }

        public IDISLoadControlForm(DLMSOperator dlmsoper, LoadControlClass loadcontrolclass)
            : base(dlmsoper, loadcontrolclass)
        {
        }
    }
}
