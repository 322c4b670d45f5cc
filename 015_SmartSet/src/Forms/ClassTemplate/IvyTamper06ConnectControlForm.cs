/*
 * Lets the user switch one bit of a meter status word on or off with a read-modify-write. Pressing
 * Execute reads the word's current value through the stored DataItem and DLMSOperator. It then
 * rewrites bit 6 (0 for Disable, 1 for Enable), keeps every other bit, and writes the word back
 * with Set. The outcome is shown in the status bar and logged under the meter serial number. Both
 * fields come only from the two-argument constructor.
 */
using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class IvyTamper06ConnectControlForm : SmartSet.Common.Forms.BasicForm
    {
        private DataItem statusWords;
        private DLMSOperator dlmsOperator;

        /// <summary>
        /// Leaves both fields null, so Execute does nothing on a form built this way.
        /// </summary>
        public IvyTamper06ConnectControlForm()
        {
            InitializeComponent();
        }
        public IvyTamper06ConnectControlForm(DataItem data, DLMSOperator dlms)
        {
            InitializeComponent();
            statusWords = data;
            dlmsOperator = dlms;
        }

        private void btn_exit_Click(object sender, System.EventArgs e)
        {
            // Closing is handed to whatever handler is stored in onDelagateClose; with none stored
            // the button has no effect.
            if (onDelagateClose != null) onDelagateClose();
        }

        private void btn_exec_Click(object sender, EventArgs e)
        {
            // Global.End in the finally block pairs with this call on every path, including when
            // parsing or the meter write throws.
            Global.Start((Button)sender, this);
            try
            {
                ExecMethod();
            }
            catch (Exception err)
            {
                ShowStatusText(err.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ExecMethod()
        {
            if (dlmsOperator != null && statusWords != null)
            {
                string s = string.Empty;
                // An empty result stands for every read failure (missing fields, "--", blank text
                // or an exception), so nothing is written unless the current word was read.
                string str = Read();
                if (str == string.Empty)
                {
                    ShowStatusText("Initialize Failed", en_state.en_error);
                    return;
                }

                // Stays 0 (Disable) if neither radio button is checked; the designer starts with
                // Disable checked.
                string value = "0";
                if (rb_Disable.Checked)
                {
                    s = "Tamper06 Execute(Disable) ";
                    value = "0";
                }
                else if (rb_Enable.Checked)
                {
                    s = "Tamper06 Execute(Enable) ";
                    value = "1";
                }

                // str must be a decimal number in 0..65535, or this throws and btn_exec_Click
                // shows the message. Despite the names, left holds the low byte and right the high
                // byte, each as 8 binary digits with the most significant bit first.
                string hex = Convert.ToUInt16(str).ToString("X4");
                string left = Convert.ToString(Convert.ToInt16(hex.Substring(2), 16), 2).PadLeft(8, '0');
                string right = Convert.ToString(Convert.ToInt16(hex.Substring(0, 2), 16), 2).PadLeft(8, '0');
                // Replaces string index 1 of the low byte, which is bit 6 of the word. Example:
                // "5" → hex 0005 → left 00000101; Enable gives 01000101, so n = 0x0045 = 69, while
                // Disable leaves 5.
                left = left.Substring(0, 1) + value + left.Substring(2);
                // Joins the high byte then the low byte as four hex digits and parses them back
                // into a 16-bit value.
                int n = Convert.ToUInt16(Convert.ToInt32(right, 2).ToString("X2") + Convert.ToInt32(left, 2).ToString("X2"), 16);

                // The success flag picks both the status colour and the success or fail text
                // appended to the message.
                bool bTag = statusWords.Set(dlmsOperator, n, false);
                s += bTag ? Const.S_Succ : Const.S_Fail;

                ShowStatusText(s, bTag ? en_state.en_normal : en_state.en_error);
                Global.SaveLog(dlmsOperator.GetClassDLMS.SerialNumberInMeter + " -- " + s);

                Global.SaveIvyLog(dlmsOperator.GetClassDLMS.SerialNumberInMeter, DateTime.Now, bTag, s);
            }
        }
        /// <summary>
        /// Reads the status word from the meter and returns its unit-less text, or an empty string
        /// on any failure, reporting the outcome in the status bar.
        /// </summary>
        private string Read()
        {
            string str = string.Empty;
            try
            {
                if (statusWords != null && dlmsOperator != null)
                {
                    statusWords.Read(dlmsOperator, true);
                    if ((statusWords.ResultNoUnit != "--") && (statusWords.ResultNoUnit != ""))
                    {
                        ShowStatusText("Init Read Ok ");
                        str = statusWords.ResultNoUnit;
                    }
                    else
                    {
                        ShowStatusText("Init Read failed ");
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText("Init Read failed ! " + ex.Message + " : " + dlmsOperator.GetClassDLMS.ErrorMessage);
            }
            return str;
        }
    }
}
