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
        protected ComboBox cb_channel1 = new ComboBox();
        protected ComboBox cb_channel2 = new ComboBox();

        public DemandManageForm()
        {
            AddChannels();
        }

        public DemandManageForm(DLMSOperator dlmsoper, SingleActionSchedule demandreset)
            : base(ConfigItems.Of(demandreset, "Demand reset schedule", 22, 2, 3, 4), dlmsoper)
        {
            AddChannels();
        }

        /// <summary>The two demand channel lists, above the schedule rows; a model fills their choices.</summary>
        private void AddChannels()
        {
            FlowLayoutPanel channels = new FlowLayoutPanel();
            channels.Dock = DockStyle.Top;
            channels.AutoSize = true;
            channels.Controls.Add(new Label { Text = "Demand channel 1", AutoSize = true });
            channels.Controls.Add(cb_channel1);
            channels.Controls.Add(new Label { Text = "Demand channel 2", AutoSize = true });
            channels.Controls.Add(cb_channel2);
            cb_channel1.DropDownStyle = cb_channel2.DropDownStyle = ComboBoxStyle.DropDownList;
            Controls.Add(channels);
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
