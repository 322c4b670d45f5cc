/*
 * Reads and writes one meter data item through the DLMS operator and shows it as thirteen numeric
 * settings on the "Log File" tab. On read, the item's result is split into two-character pieces,
 * each pair of pieces is swapped into a four-digit hex word, and the first thirteen words are
 * parsed into the spin boxes. On write, the same thirteen values are formatted as four-digit hex,
 * padded with a repeated filler piece, swapped back pair by pair, and sent to the same item. The
 * read order and the write order of the thirteen fields must stay identical.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace SmartSet.Forms.Tallenor
{
    public partial class ApusEventLogForm : Read.TabPageForm
    {
        BLL.DLMSOperator dlmsOper;
        MeterClass meterClass;
        /// <summary>
        /// The "--" given here is also one of the two results ReadEventLog treats as no data.
        /// </summary>
        Read.DataItem dataItem = new Read.DataItem("", "1.0.96.50.38.255", 1, 2, Melsazo.DLMS.RegisterType.Undefined, "--");
        public ApusEventLogForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Supplies the operator used by read and set, and the meter whose issp flag the Load
        /// handler checks.
        /// </summary>
        public ApusEventLogForm(BLL.DLMSOperator dlms, MeterClass meter)
        {
            InitializeComponent();
            dlmsOper = dlms;
            meterClass = meter;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Button btn = (sender as Button);

            // The finally block makes Global.End run even when the read throws; any exception,
            // including an out-of-range spin box value, becomes error status text.
            Global.Start(btn, this);
            try
            {
                ReadEventLog();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// Cuts the string into two-character pieces and ends each with ";", so "012C" gives
        /// "01;2C;", whose trailing separator leaves an empty last entry when split on ';'.
        /// </summary>
        internal string ReBackSeparatorValues(string value)
        {
            string[] values = StringSplitWithDivLength(value, 2);
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (string strValue in values)
            {
                sb.Append(strValue);
                sb.Append(";");
            }
            return sb.ToString();
        }

        internal static string[] StringSplitWithDivLength(string Source, int DivLength)
        {
            // Empty input gives an empty array; a DivLength of zero makes decimal.Divide throw.
            if (Source.Length == 0) { return new string[0]; }

            int n = (int)decimal.Divide(Source.Length, DivLength);
            // IEEERemainder rounds the quotient to the nearest even number, so a length of 7 with
            // DivLength 2 gives -1 and a length of 5 gives 1; either way a leftover length throws.
            if ((int)(Math.IEEERemainder(Source.Length, DivLength)) != 0)
            {
                throw new ArgumentException("长度不正确", "Source");
            }

            string[] Att = new string[n];
            for (int i = 0; i < n; i++)
            {
                string slice = Source.Substring(i * DivLength, DivLength);
                Att[i] = slice;
            }
            return Att;
        }

        private void ReadEventLog()
        {
            dataItem.Read(dlmsOper, true);

            // Results equal to "--" or to the read-null constant leave every spin box unchanged
            // and show no status.
            if (dataItem.Result.CompareTo("--") != 0 && dataItem.Result.CompareTo(Const.S_ReadNullValue) != 0)
            {
                string value = Global.ReBackSeparatorValues(dataItem.Result);
                string[] vArr = value.Split(new char[]{';'});

                string[] tArr = this.GetRollbackData(vArr);
                // This tests the array length, not how many entries GetRollbackData filled.
                if (tArr.Length > 12)
                {
                    // Each word is parsed as hex, so "012C" becomes 300; assigning a value outside
                    // the spin box's Minimum and Maximum throws.
                    ud_VoltageMissingTime.Value = Convert.ToInt16(tArr[0], 16);
                    ud_OverVoltageTime.Value = Convert.ToInt16(tArr[1], 16);
                    ud_UnderVoltageTime.Value = Convert.ToInt16(tArr[2], 16);
                    ud_TamperInverseTime.Value = Convert.ToInt16(tArr[3], 16);
                    ud_PowerOffLogTime.Value = Convert.ToInt16(tArr[4], 16);
                    ud_TamperMagneticTime.Value = Convert.ToInt16(tArr[5], 16);
                    ud_PowerOnLogTime.Value = Convert.ToInt16(tArr[6], 16);
                    ud_SwitchMeasureChannelThreshold.Value = Convert.ToInt16(tArr[7], 16);
                    ud_EarthlingTamperStartCurrent.Value = Convert.ToInt16(tArr[8], 16);
                    ud_UnderVoltageThreshold.Value = Convert.ToInt16(tArr[9], 16);
                    ud_UnderHysteresisMagnitude.Value = Convert.ToInt16(tArr[10], 16);
                    ud_OverVoltegeThreshold.Value = Convert.ToInt16(tArr[11], 16);
                    ud_OverHysteresisMagnitude.Value = Convert.ToInt16(tArr[12], 16);
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Swaps each pair of pieces into one word, so ["01","2C","00","05"] gives
        /// ["2C01","0500",null,null]; only the first half of the result is filled, and an odd last
        /// piece is dropped.
        /// </summary>
        private string[] GetRollbackData(string[] strValues)
        {
            string[] result = new string[strValues.Length];
            for (int i = 0; i < strValues.Length / 2; i++)
            {
                string strValue_0 = strValues[2 * i];
                string strValue_1 = strValues[2 * i + 1];

                result[i] = strValue_1 + strValue_0;
            }

            return result;
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Button btn = (sender as Button);

            Global.Start(btn, this);
            try
            {
                SetEventLog();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        private void SetEventLog()
        {
            if (dataItem != null)
            {
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // "X4" gives four hex digits, so 300 becomes "012C", which splits and swaps into
                // "2C01" before sending.
                sb.Append(Convert.ToInt16(ud_VoltageMissingTime.Value).ToString("X4"));
                sb.Append(Convert.ToInt16(ud_OverVoltageTime.Value).ToString("X4"));
                sb.Append(Convert.ToInt16(ud_UnderVoltageTime.Value).ToString("X4"));
                sb.Append(Convert.ToInt16(ud_TamperInverseTime.Value).ToString("X4"));
                sb.Append(Convert.ToInt16(ud_PowerOffLogTime.Value).ToString("X4"));
                sb.Append(Convert.ToInt16(ud_TamperMagneticTime.Value).ToString("X4"));
                sb.Append(Convert.ToInt16(ud_PowerOnLogTime.Value).ToString("X4"));
                sb.Append(Convert.ToInt16(ud_SwitchMeasureChannelThreshold.Value).ToString("X4"));
                sb.Append(Convert.ToInt16(ud_EarthlingTamperStartCurrent.Value).ToString("X4"));
                sb.Append(Convert.ToInt16(ud_UnderVoltageThreshold.Value).ToString("X4"));
                sb.Append(Convert.ToInt16(ud_UnderHysteresisMagnitude.Value).ToString("X4"));
                sb.Append(Convert.ToInt16(ud_OverVoltegeThreshold.Value).ToString("X4"));
                sb.Append(Convert.ToInt16(ud_OverHysteresisMagnitude.Value).ToString("X4"));

                // Runs nineteen times, appending the same two-character filler after the thirteen
                // four-digit values.
                for (int i = 13; i < 32; i++)
                {
                    sb.Append("32");
                }
                

                string value = Global.ReBackSeparatorValues(sb.ToString());
                string[] vArr = value.Split(new char[] { ';' });

                string[] tArr = this.GetRollbackData(vArr);

                System.Text.StringBuilder setStr = new System.Text.StringBuilder();
                // Appending a null entry from the unfilled half of tArr adds nothing to setStr.
                for (int i = 0; i < tArr.Length; i++)
                {

                    setStr.Append(tArr[i]);
                }
                if (dataItem.Set(dlmsOper, setStr.ToString(), false))
                {
                    ShowStatusText(Const.S_Set + tabPage1.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + tabPage1.Text + " " + Const.S_Fail, en_state.en_error);
                }
            }
        }

        private void ApusEventLogForm_Load(object sender, EventArgs e)
        {
            // The designer range of the first box ends at 50, so Maximum is raised before Value is
            // set to 90; the reverse order would throw.
            if (meterClass.issp == false)
            {
                label9.Text = "Voltage Unbalance";
                ud_SwitchMeasureChannelThreshold.Maximum = 100;
                ud_SwitchMeasureChannelThreshold.Minimum = 1;
                ud_SwitchMeasureChannelThreshold.Value = 90;

                label10.Text = "Current Unbalance";
                ud_EarthlingTamperStartCurrent.Maximum = 100;
                ud_EarthlingTamperStartCurrent.Minimum = 1;
                ud_EarthlingTamperStartCurrent.Value = 50;
            }
        }
    }
}
