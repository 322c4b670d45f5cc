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
    /// The limiter (load control) editor: thresholds, durations and actions of the limiter object.
    /// </summary>
    public class MensaLoadControlsForm : AmberThresholdForm
    {
        public MensaLoadControlsForm()
        {
        }

        public MensaLoadControlsForm(DLMSOperator dlmsoper, LimiterClass limiter)
            : base(dlmsoper, limiter)
        {
        }
    }
}
