using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Runs the M-Bus client's capture method the given number of times and shows how many of the
    /// captures the meter took, as a count and a rate.
    /// </summary>
    public class MbusClientCaptureSuccessRate : TabPageForm
    {
        private MBusClientSetupClass mbusClient;
        private DLMSOperator dlmsOper;
        protected NumericUpDown nud_Times = new NumericUpDown();
        protected Label lab_Result = new Label();

        public MbusClientCaptureSuccessRate(MBusClientSetupClass mbusclient, DLMSOperator dlmsoper)
        {
            mbusClient = mbusclient;
            dlmsOper = dlmsoper;
            Label lab_Times = new Label();
            lab_Times.Text = "Capture times";
            lab_Times.AutoSize = true;
            lab_Times.Location = new System.Drawing.Point(12, 16);
            nud_Times.Location = new System.Drawing.Point(120, 12);
            nud_Times.Minimum = 1;
            nud_Times.Maximum = 10000;
            nud_Times.Value = 10;
            lab_Result.AutoSize = true;
            lab_Result.Location = new System.Drawing.Point(12, 48);
            tabPage1.Controls.Add(lab_Times);
            tabPage1.Controls.Add(nud_Times);
            tabPage1.Controls.Add(lab_Result);
            tabPage1.Text = "Capture success rate";
            btn_Set.Visible = false;
            btn_read.Text = "Start";
            btn_read.Click += btn_Start_Click;
        }

        private void btn_Start_Click(object sender, EventArgs e)
        {
            Global.Start(btn_read, this);
            try
            {
                int total = (int)nud_Times.Value, ok = 0;
                for (int i = 0; i < total; i++)
                {
                    if (mbusClient.Capture(dlmsOper))
                        ok++;
                    lab_Result.Text = string.Format("{0}/{1} ({2:0.00}%)", ok, i + 1, ok * 100.0 / (i + 1));
                    Application.DoEvents();
                }
                ShowStatusText(lab_Result.Text, ok == total ? en_state.en_normal : en_state.en_error);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_read, this);
            }
        }
    }
}
