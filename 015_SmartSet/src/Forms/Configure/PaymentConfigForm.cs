using System;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The payment configuration editor (the payment functional parameters object, class 255): the
    /// normal, holiday and weekend balances, the last UTRN and the credit and alarm thresholds, a row
    /// each, read and set through PaymentConfigClass; Read and Set at the bottom do every row.
    /// ProcessDateTime lets a model adjust the period's start and end before they are written.
    /// </summary>
    public class PaymentConfigForm : BasicForm
    {
        private SmartSet.Forms.ClassTemplate.PaymentConfigClass paymentConfig;
        protected DLMSOperator dlmsOper;
        protected Panel pnl_Body = new Panel { Dock = DockStyle.Fill, AutoScroll = true };
        protected Panel panel1 = new Panel { Dock = DockStyle.Bottom, Height = 46 };
        protected Button btn_read = new Button(), btn_Set = new Button();
        // The UTRN's mode, beside its value.
        protected TextBox tb_UtrnMode = new TextBox();
        // The price matrix reads (TOU only, TOU block, export energy), on a row above the payment rows.
        protected Button btn_ReadTouOnlyEnergy = new Button(), btn_ReadTouOnlyCredit = new Button(), btn_ReadTouBlockEnergy = new Button(),
            btn_ReadTouBlockCredit = new Button(), btn_ReadExportEnergy = new Button();
        private EventHandler readAll, setAll;
        private int rows;

        public PaymentConfigForm()
        {
            AddPriceMatrixReads();
        }

        public PaymentConfigForm(SmartSet.Forms.ClassTemplate.PaymentConfigClass paymentconfig, DLMSOperator dlmsoper)
        {
            paymentConfig = paymentconfig;
            dlmsOper = dlmsoper;
            AddPaymentRows();
            AddPriceMatrixReads();
        }

        private void AddPaymentRows()
        {
            SmartSet.Forms.ClassTemplate.PaymentConfigClass p = paymentConfig;
            Controls.Add(pnl_Body);
            AddRow("NormalBalance", "Normal balance", p.ReadNormalBalance, p.SetNormalBalance,
                () => p.Normal_Balance.ToString(), s => p.Normal_Balance = Convert.ToInt32(s));
            AddRow("HolidayBalance", "Holiday balance", p.ReadHolidayBalance, p.SetHolidayBalance,
                () => p.Holiday_Balance.ToString(), s => p.Holiday_Balance = Convert.ToUInt32(s));
            AddRow("WeekendBalance", "Weekend balance", p.ReadWeekendBalance, p.SetWeekendBalance,
                () => p.Weekend_Balance.ToString(), s => p.Weekend_Balance = Convert.ToUInt32(s));
            // The UTRN value as the meter's octets (hex), its mode in the box beside it.
            AddRow("UTRNValue", "UTRN value, mode", p.ReadUTRNValue, p.SetUTRNValue,
                () => { tb_UtrnMode.Text = p.UtrnValue.Mode.ToString(); return p.UtrnValue.Value; },
                s => p.UtrnValue = new UTRN_Value { Value = s, Mode = Convert.ToByte(tb_UtrnMode.Text.Trim()) }, tb_UtrnMode);
            AddRow("EmergencyCreditThreshold", "Emergency credit threshold", p.ReadEmergencyCreditThreshold, p.SetEmergencyCreditThreshold,
                () => p.Emergency_credit_threshold.ToString(), s => p.Emergency_credit_threshold = Convert.ToUInt16(s));
            AddRow("EmergencyCreditLimit", "Emergency credit limit", p.ReadEmergenctyCreditLimit, p.SetEmergenctyCreditLimit,
                () => p.Emergency_credit_limit.ToString(), s => p.Emergency_credit_limit = Convert.ToUInt16(s));
            AddRow("DisablementThreshold", "Disablement threshold", p.ReadDisablementThreshold, p.SetDisablementThreshold,
                () => p.Disablement_threshold.ToString(), s => p.Disablement_threshold = Convert.ToUInt16(s));
            AddRow("LowCreditThreshold", "Low credit threshold", p.ReadLowCreditThreshold, p.SetLowCreditThreshold,
                () => p.Low_credit_threshold.ToString(), s => p.Low_credit_threshold = Convert.ToUInt16(s));
            AddRow("HolidayAlarmThreshold", "Holiday alarm threshold", p.ReadHolidayAlarmThreshold, p.SetHolidayAlarmThreshold,
                () => p.Holiday_alarm_threshold.ToString(), s => p.Holiday_alarm_threshold = Convert.ToUInt16(s));
            AddRow("WeekendAlarmThreshold", "Weekend alarm threshold", p.ReadWeekendAlarmThreshold, p.SetWeekendAlarmThreshold,
                () => p.Weekend_alarm_threshold.ToString(), s => p.Weekend_alarm_threshold = Convert.ToUInt16(s));

            btn_read.Name = "btn_read";
            btn_read.Text = "Read";
            btn_read.SetBounds(274, 4, 111, 38);
            btn_read.Click += (s, e) => readAll(s, e);
            btn_Set.Name = "btn_Set";
            btn_Set.Text = "Set to meter";
            btn_Set.SetBounds(398, 4, 111, 38);
            btn_Set.Click += (s, e) => setAll(s, e);
            panel1.Controls.AddRange(new Control[] { btn_read, btn_Set });
            Controls.Add(panel1);
        }

        /// <summary>
        /// One row: its name, the box that shows what Read gave (show) and that Set writes (fill),
        /// any boxes beside it, and its Read and Set buttons.
        /// </summary>
        private void AddRow(string key, string text, Func<DLMSOperator, bool> read, Func<DLMSOperator, bool> set,
            Func<string> show, Action<string> fill, params Control[] beside)
        {
            int y = 10 + rows++ * 32;
            TextBox tb = new TextBox { Name = "tb_" + key, Location = new Point(190, y), Width = 250 };
            Button btnRead = new Button { Name = "btn_Read" + key, Text = "Read", Location = new Point(500, y - 2) };
            Button btnSet = new Button { Name = "btn_Set" + key, Text = "Set", Location = new Point(580, y - 2) };
            pnl_Body.Controls.AddRange(new Control[] { new Label { Text = text, AutoSize = true, Location = new Point(10, y + 3) }, tb, btnRead, btnSet });
            foreach (Control c in beside)
            {
                c.SetBounds(445, y, 45, 20);
                pnl_Body.Controls.Add(c);
            }
            EventHandler onRead = (s, e) => Transfer(btnRead, Const.S_Read + text, () => read(dlmsOper), () => tb.Text = show());
            EventHandler onSet = (s, e) => Transfer(btnSet, Const.S_Set + text, () => { fill(tb.Text.Trim()); return set(dlmsOper); }, null);
            btnRead.Click += onRead;
            btnSet.Click += onSet;
            readAll += onRead;
            setAll += onSet;
        }

        private void Transfer(Button button, string caption, Func<bool> transfer, Action shown)
        {
            Global.Start(button, this);
            try
            {
                if (transfer())
                {
                    if (shown != null) shown();
                    ShowStatusText(caption + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(caption + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                // A box that does not convert (empty, not a number, out of range) is shown here.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(button, this);
            }
        }

        private void AddPriceMatrixReads()
        {
            FlowLayoutPanel row = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            Button[] reads = { btn_ReadTouOnlyEnergy, btn_ReadTouOnlyCredit, btn_ReadTouBlockEnergy, btn_ReadTouBlockCredit, btn_ReadExportEnergy };
            string[] texts = { "Read TOU only energy", "Read TOU only credit", "Read TOU block energy", "Read TOU block credit", "Read export energy" };
            for (int i = 0; i < reads.Length; i++)
            {
                reads[i].Text = texts[i];
                reads[i].AutoSize = true;
                reads[i].Click += btn_ReadPriceMatrix_Click;
                row.Controls.Add(reads[i]);
            }
            Controls.Add(row);
        }

        private void btn_ReadPriceMatrix_Click(object sender, EventArgs e)
        {
            string name = ((Button)sender).Text;
            if (paymentConfig != null && paymentConfig.ReadPriceMatrix(dlmsOper))
                ShowStatusText(Const.S_Read + name + " " + Const.S_Succ, en_state.en_normal);
            else
                ShowStatusText(Const.S_Read + name + " " + Const.S_Fail, en_state.en_error);
        }

        protected virtual void ProcessDateTime(ref CustomDateTime StartTime, ref CustomDateTime EndTime)
        {
        }
    }
}
