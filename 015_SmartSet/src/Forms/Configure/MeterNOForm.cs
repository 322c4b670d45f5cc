using System;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The meter number editor (device ID 1, 0.0.96.1.0.255): Read keeps the number in the meter
    /// record (MeterClass.SerialInMeter) and ShowMeterNo shows it in tb_meterno; Set writes
    /// tb_meterno to the meter. onlyread hides Set.
    /// </summary>
    public class MeterNOForm : SmartSet.Common.Forms.BasicForm
    {
        protected MeterClass meter;
        protected DLMSOperator dlmsOper;
        protected DataItem meterNo = new DataItem("Meter number", "0.0.96.1.0.255", 1, 2, RegisterType.Undefined, "--");
        protected Panel panel2 = new Panel();
        protected TextBox tb_meterno = new TextBox();
        protected Button btn_read = new Button();
        protected Button btn_Set = new Button();

        public MeterNOForm()
        {
            Label lab = new Label { Text = "Meter number", AutoSize = true, Location = new Point(10, 14) };
            tb_meterno.Location = new Point(110, 10);
            tb_meterno.Width = 200;
            btn_read.Text = "Read";
            btn_read.Location = new Point(320, 8);
            btn_read.Click += btn_read_Click;
            btn_Set.Text = "Set";
            btn_Set.Location = new Point(400, 8);
            btn_Set.Click += btn_Set_Click;
            panel2.Dock = DockStyle.Top;
            panel2.Height = 44;
            panel2.Controls.AddRange(new Control[] { lab, tb_meterno, btn_read, btn_Set });
            Controls.Add(panel2);
            Text = "Meter number";
        }

        public MeterNOForm(DLMSOperator _dlmsoper, MeterClass _meter)
            : this()
        {
            dlmsOper = _dlmsoper;
            meter = _meter;
            ShowMeterNo();
        }

        public MeterNOForm(DLMSOperator _dlmsoper, MeterClass _meter, bool onlyread)
            : this(_dlmsoper, _meter)
        {
            btn_Set.Visible = !onlyread;
        }

        protected virtual void ShowMeterNo()
        {
            if (meter != null)
                tb_meterno.Text = meter.SerialInMeter;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (meterNo.Read(dlmsOper, false))
                {
                    if (meter != null) meter.SerialInMeter = meterNo.ResultNoUnit;
                    ShowMeterNo();
                    ShowStatusText(Const.S_Read + meterNo.Name + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + meterNo.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (meterNo.Set(dlmsOper, tb_meterno.Text.Trim()))
                {
                    if (meter != null) meter.SerialInMeter = tb_meterno.Text.Trim();
                    ShowStatusText(Const.S_Set + meterNo.Name + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Set + meterNo.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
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
