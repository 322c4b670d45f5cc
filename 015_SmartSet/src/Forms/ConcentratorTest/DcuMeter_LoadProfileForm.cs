using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.ConcentratorTest
{
    /// <summary>
    /// Concentrator test of load profiles: the meters picked from the concentrator's meter table
    /// are connected one by one through it and the profile picked is read whole from each; a row
    /// per meter tells how many entries came back.
    /// </summary>
    public class DcuMeter_LoadProfileForm : SmartSet.Common.Forms.BasicForm
    {
        private readonly DeviceClass conCentrator;
        private readonly DLMSOperator dlmsOper;
        private LoadProfileTestThread worker;
        private readonly ListView lv_Meters = new ListView { Name = "lv_Meters", Location = new System.Drawing.Point(12, 44), Size = new System.Drawing.Size(300, 380), View = View.Details, CheckBoxes = true, FullRowSelect = true, GridLines = true };
        private readonly ListView lv_Result = new ListView { Name = "lv_Result", Location = new System.Drawing.Point(320, 44), Size = new System.Drawing.Size(460, 380), View = View.Details, FullRowSelect = true, GridLines = true };
        private readonly ComboBox cb_Profile = new ComboBox { Name = "cb_Profile", Location = new System.Drawing.Point(320, 12), Width = 150 };
        private readonly Button btn_Start = new Button { Name = "btn_Start", Text = "Start", Location = new System.Drawing.Point(480, 10) };
        private readonly Button btn_Stop = new Button { Name = "btn_Stop", Text = "Stop", Location = new System.Drawing.Point(560, 10), Enabled = false };

        public DcuMeter_LoadProfileForm(DeviceClass concentrator, DLMSOperator dlmsoper)
        {
            conCentrator = concentrator;
            dlmsOper = dlmsoper;
            Text = "Concentrator test of load profile";
            ClientSize = new System.Drawing.Size(792, 436);
            Button btn_ReadMeterTable = new Button { Name = "btn_ReadMeterTable", Text = "Read meter table", AutoSize = true, Location = new System.Drawing.Point(12, 10) };
            btn_ReadMeterTable.Click += btn_ReadMeterTable_Click;
            btn_Start.Click += btn_Start_Click;
            btn_Stop.Click += (s, e) => { if (worker != null) worker.Stop(); };
            lv_Meters.Columns.Add("Sap id", 80);
            lv_Meters.Columns.Add("Meter", 200);
            foreach (string c in new[] { "Sap id", "Meter", "Hour", "Entries", "Result", "Time" })
                lv_Result.Columns.Add(c, 75);
            cb_Profile.Items.AddRange(new object[] { "1.0.99.1.0.255", "1.0.99.2.0.255", "0.0.99.98.0.255" });
            cb_Profile.SelectedIndex = 0;
            Controls.AddRange(new Control[] { btn_ReadMeterTable, lv_Meters, cb_Profile, btn_Start, btn_Stop, lv_Result });
        }

        private void btn_ReadMeterTable_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                lv_Meters.Items.Clear();
                if (!conCentrator.ReadMeterTable(dlmsOper))
                {
                    ShowStatusText(Const.S_GetMeterTableFail, en_state.en_error);
                    return;
                }
                foreach (MeterParamEntry param in conCentrator.meterParamList)
                {
                    ListViewItem item = new ListViewItem(param.SapId.ToString());
                    item.SubItems.Add(param.LogicalDevName);
                    lv_Meters.Items.Add(item);
                }
                ShowStatusText(Const.S_GetMeterTableSucc, en_state.en_normal);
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

        private void btn_Start_Click(object sender, EventArgs e)
        {
            List<ConcentratorInfo> meters = new List<ConcentratorInfo>();
            foreach (ListViewItem item in lv_Meters.CheckedItems)
                meters.Add(new ConcentratorInfo { spid = item.Text, meterno = item.SubItems[1].Text.Trim() });
            if (meters.Count == 0)
            {
                SmartSet.Common.Forms.DialogForm.Msg("Please select a parameter sapid");
                return;
            }
            Global.Disconnect(dlmsOper);
            lv_Result.Items.Clear();
            worker = new LoadProfileTestThread
            {
                _conCentrator = conCentrator,
                _dlmsOper = dlmsOper,
                spid = meters.ToArray(),
                runOneTime = true,
                profileObis = cb_Profile.Text.Trim(),
                ShowStatusTextAA = (m, s) => BeginInvoke(new MethodInvoker(() => ShowStatusText(m, s))),
                EnableDCUI = enable => BeginInvoke(new MethodInvoker(() => { btn_Start.Enabled = enable; btn_Stop.Enabled = !enable; })),
            };
            worker.SetResultInfo = (sapid, meterno, seg, entries, ok) => BeginInvoke(new MethodInvoker(() =>
            {
                ListViewItem row = new ListViewItem(sapid);
                row.SubItems.Add(meterno);
                row.SubItems.Add(seg);
                row.SubItems.Add(entries.ToString());
                row.SubItems.Add(ok ? Const.S_Succ : Const.S_Fail);
                row.SubItems.Add(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                lv_Result.Items.Add(row);
            }));
            worker.Start();
        }

        /// <summary>
        /// Reads the whole profile from each connected meter.
        /// </summary>
        private class LoadProfileTestThread : ConcentratorTestThreadBase
        {
            public string profileObis;
            public Action<string, string, string, int, bool> SetResultInfo;

            protected override bool TestMeter(ConcentratorInfo meter, string seg)
            {
                LoadProfileExtend profile = new LoadProfileExtend(_conCentrator, SmartSet.Common.Common.OBISCode2Hex(profileObis), null);
                bool ok = profile.FillCaptureObject(_dlmsOper) && profile.GetProfileList(_dlmsOper);
                SetResultInfo(meter.spid, meter.meterno, seg, ok && profile.profilelists != null ? profile.profilelists.Count : 0, ok);
                return ok;
            }
        }
    }
}
