using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ConcentratorTest
{
    /// <summary>
    /// Load-profile test of one meter: reads the whole buffer of the profile picked and shows one
    /// row per entry (capture time, then each captured value).
    /// </summary>
    public class Meter_LoadProfileForm : SmartSet.Common.Forms.BasicForm
    {
        private readonly MeterClass device;
        private readonly DLMSOperator dlmsOper;
        private readonly ComboBox cb_Profile = new ComboBox { Name = "cb_Profile", Location = new System.Drawing.Point(12, 12), Width = 200 };
        private readonly ListView lv_Profile = new ListView { Name = "lv_Profile", Location = new System.Drawing.Point(12, 44), Size = new System.Drawing.Size(760, 400), View = View.Details, FullRowSelect = true, GridLines = true, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public Meter_LoadProfileForm(MeterClass _device, DLMSOperator _dlmsOper)
        {
            device = _device;
            dlmsOper = _dlmsOper;
            Text = "Load profile test";
            ClientSize = new System.Drawing.Size(784, 480);
            cb_Profile.Items.AddRange(new object[] { "1.0.99.1.0.255", "1.0.99.2.0.255", "0.0.99.98.0.255" });
            cb_Profile.SelectedIndex = 0;
            Button btn_read = new Button { Name = "btn_read", Text = "Read", Location = new System.Drawing.Point(220, 10) };
            btn_read.Click += btn_read_Click;
            Controls.Add(cb_Profile);
            Controls.Add(btn_read);
            Controls.Add(lv_Profile);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                lv_Profile.Items.Clear();
                lv_Profile.Columns.Clear();
                LoadProfileExtend profile = new LoadProfileExtend(device, SmartSet.Common.Common.OBISCode2Hex(cb_Profile.Text.Trim()), null);
                if (!profile.FillCaptureObject(dlmsOper) || !profile.GetProfileList(dlmsOper))
                {
                    ShowStatusText(Const.S_Read + cb_Profile.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return;
                }
                lv_Profile.Columns.Add("Capture time", 160);
                foreach (List<CapturePoint> entry in profile.profilelists)
                {
                    while (lv_Profile.Columns.Count < entry.Count + 1)
                        lv_Profile.Columns.Add("Value " + lv_Profile.Columns.Count, 120);
                    ListViewItem item = new ListViewItem(entry.Count > 0 ? entry[0].CaptureTime : "");
                    foreach (CapturePoint point in entry)
                        item.SubItems.Add(point.Value);
                    lv_Profile.Items.Add(item);
                }
                ShowStatusText(Const.S_Read + cb_Profile.Text + " " + Const.S_Succ + " (" + lv_Profile.Items.Count + ")");
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
    }
}
