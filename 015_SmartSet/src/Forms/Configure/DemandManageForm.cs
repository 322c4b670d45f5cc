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
    /// The demand management editor: the billing schedule (class 22) and, per channel, the demand parameters a model shows through ShowChannelValue and reads back through GetChannelValue.
    /// </summary>
    public class DemandManageForm : LayOutForm
    {
        public DemandManageForm()
        {
        }

        public DemandManageForm(DLMSOperator dlmsoper, SingleActionSchedule demandreset)
            : base(ConfigItems.Of(demandreset, "Demand reset schedule", 22, 2, 3, 4), dlmsoper)
        {
        }

        protected virtual byte GetChannelValue(ComboBox cbChannel)
        {
            return (byte)Math.Max(cbChannel.SelectedIndex, 0);
        }

        protected virtual void ShowChannelValue(ComboBox cbChannel, DemandParams parm1)
        {
        }
    }
}
