/*
 * Specialises the demand-management form with a fixed list of channel codes. The constructor fills
 * both channel combo boxes, and the two overrides convert between a selected ComboBoxItem and its
 * byte code.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure.DiB
{
    public partial class IvoryHKDemandManagementForm : DemandManageForm
    {
        public IvoryHKDemandManagementForm()
        {
            InitializeComponent();
        }
        public IvoryHKDemandManagementForm(DLMSOperator _dlmsoper, SingleActionSchedule _demandreset)
            :base(_dlmsoper,_demandreset)
        {
            InitializeComponent();
            FillChannelCombox(cb_channel1);
            FillChannelCombox(cb_channel2);
        }

        /// <summary>
        /// No ValueMember is set, so SelectedValue is the whole ComboBoxItem, and its value field
        /// becomes the byte. For example, picking "+Q" returns 4, while a null box or no selection
        /// returns 0xFF.
        /// </summary>
        protected override byte GetChannelValue(ComboBox cbChannel)
        {
            if (cbChannel != null && cbChannel.SelectedValue != null)
                return Convert.ToByte(((ComboBoxItem)cbChannel.SelectedValue).value);
            else
                return 0xFF;
        }
        protected override void ShowChannelValue(ComboBox cbChannel, DemandParams parm1)
        {
            if (cbChannel != null)
            {
                // The selection is cleared first, so the box stays empty when no code matches
                // DemandType. For example, a value of 3 matches nothing in the list.
                cbChannel.SelectedIndex = -1;
                foreach (ComboBoxItem item in cbChannel.Items)
                {
                    // Only the first item with an equal code is selected.
                    if (Convert.ToByte(item.value) == parm1.DemandType)
                    {
                        cbChannel.SelectedItem = item;
                        break;
                    }
                }
            }
        }

        private void IvoryHKDemandManagementForm_Load(object sender, EventArgs e)
        {

        }
        private void FillChannelCombox(ComboBox cb_channel)
        {
            if (cb_channel != null)
            {
                cb_channel.Items.Clear();
                ArrayList list = new ArrayList();
                list.Add(new ComboBoxItem("P", 0));
                list.Add(new ComboBoxItem("+P", 1));
                list.Add(new ComboBoxItem("-P", 2));
                list.Add(new ComboBoxItem("+Q", 4));
                list.Add(new ComboBoxItem("-Q", 5));
                list.Add(new ComboBoxItem("+S", 11));
                list.Add(new ComboBoxItem("-S", 12));
                // Binding through DataSource makes the list the item source. DisplayMember shows
                // each item's text, while the selection still yields the ComboBoxItem that
                // GetChannelValue reads.
                cb_channel.DataSource = list;
                cb_channel.DisplayMember = "text";
            }
        }
    }
}
