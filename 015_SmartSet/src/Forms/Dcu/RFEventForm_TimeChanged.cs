using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Reads a range of time-changed RF event records (identifier 0602, the normal events' 0601
    /// neighbour) and shows the returned total, start and end indexes and, per record, the time
    /// before and after the change.
    /// </summary>
    public class RFEventForm_TimeChanged : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected EN_DeviceType DeviceType = EN_DeviceType.dt_Concentrator;
        protected RFReadIDbySelfClass rFReadIDbySelfClass;
        protected const string ID = "0602";
        private readonly TextBox txStart = new TextBox { Name = "txStart", Location = new System.Drawing.Point(130, 10), Width = 60, Text = "1" };
        private readonly TextBox txEnd = new TextBox { Name = "txEnd", Location = new System.Drawing.Point(260, 10), Width = 60, Text = "10" };
        private readonly TextBox txNodeDeviceName = new TextBox { Name = "txNodeDeviceName", Location = new System.Drawing.Point(450, 10), Width = 140 };
        private readonly Label lbResult = new Label { Name = "lbResult", Location = new System.Drawing.Point(10, 40), AutoSize = true };
        private readonly ListView lvEventLog = new ListView { Name = "lvEventLog", Location = new System.Drawing.Point(10, 65), Size = new System.Drawing.Size(600, 320), View = View.Details, FullRowSelect = true, GridLines = true, Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };

        public RFEventForm_TimeChanged() { }

        public RFEventForm_TimeChanged(DLMSOperator dlms, RFReadIDbySelfClass cls, EN_DeviceType deviceType = EN_DeviceType.dt_Concentrator)
        {
            dlmsOper = dlms;
            rFReadIDbySelfClass = cls;
            DeviceType = deviceType;
            tabPage1.Text = "Time Changed Event Log";
            btn_Set.Visible = false;
            tabPage1.Controls.Add(new Label { Text = "Start Index", Location = new System.Drawing.Point(10, 13), AutoSize = true });
            tabPage1.Controls.Add(txStart);
            tabPage1.Controls.Add(new Label { Text = "End Index", Location = new System.Drawing.Point(200, 13), AutoSize = true });
            tabPage1.Controls.Add(txEnd);
            if (DeviceType != EN_DeviceType.dt_Repeater)
            {
                tabPage1.Controls.Add(new Label { Text = "NodeDeviceName", Location = new System.Drawing.Point(340, 13), AutoSize = true });
                tabPage1.Controls.Add(txNodeDeviceName);
            }
            tabPage1.Controls.Add(lbResult);
            lvEventLog.Columns.Add("No.", 50);
            lvEventLog.Columns.Add("Time before", 200);
            lvEventLog.Columns.Add("Time after", 200);
            tabPage1.Controls.Add(lvEventLog);
            btn_read.Click += btn_read_Click;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // At most 20 records per read, as for the normal events.
                int iStart = Convert.ToInt16(txStart.Text);
                int iEnd = Convert.ToInt16(txEnd.Text);
                if (iEnd - iStart >= 20 || iEnd < iStart)
                {
                    ShowStatusText("The Range must less then 20", en_state.en_error);
                    return;
                }
                lvEventLog.Items.Clear();
                lbResult.Text = "";
                string sReadId = ID + Global.GetReverseStringByByte(iStart.ToString("X4")) + Global.GetReverseStringByByte(iEnd.ToString("X4"));
                string sOutValue = "";
                if (rFReadIDbySelfClass == null || !rFReadIDbySelfClass.Read(dlmsOper, DeviceType, sReadId, ref sOutValue, txNodeDeviceName.Text))
                {
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Fail, en_state.en_error);
                    return;
                }
                // The reply starts with total, start and end (4 hex digits each, low byte first),
                // then one record per event: the time before and the time after, 6 bytes each.
                if (sOutValue.Length >= 12)
                {
                    lbResult.Text = string.Format("Total={0}, Start={1}, End={2}",
                        Convert.ToInt32(Global.GetReverseStringByByte(sOutValue.Substring(0, 4)), 16),
                        Convert.ToInt32(Global.GetReverseStringByByte(sOutValue.Substring(4, 4)), 16),
                        Convert.ToInt32(Global.GetReverseStringByByte(sOutValue.Substring(8, 4)), 16));
                    string sEventValue = sOutValue.Substring(12);
                    while (sEventValue.Length >= 24)
                    {
                        ListViewItem lvItem = new ListViewItem((lvEventLog.Items.Count + 1).ToString());
                        lvItem.SubItems.Add(rFReadIDbySelfClass.GetRFDateTime(ref sEventValue));
                        lvItem.SubItems.Add(rFReadIDbySelfClass.GetRFDateTime(ref sEventValue));
                        lvEventLog.Items.Add(lvItem);
                    }
                }
                ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Succ);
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
