using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// The meter's connect control word as a group: Read shows its sixteen bits as boxes, Set
    /// writes the word the boxes make (the single-bit Ivy control forms each change one of them).
    /// </summary>
    public class IvyGroupedConnectControlForm : TabPageForm
    {
        private DataItem controlWord;
        private DLMSOperator dlmsOperator;
        protected CheckBox[] ck_Bits = new CheckBox[16];

        public IvyGroupedConnectControlForm(DataItem data, DLMSOperator dlms)
        {
            controlWord = data;
            dlmsOperator = dlms;
            for (int i = 0; i < 16; i++)
            {
                ck_Bits[i] = new CheckBox { Text = "Bit " + i, AutoSize = true };
                ck_Bits[i].Location = new System.Drawing.Point(20 + 120 * (i / 8), 16 + 28 * (i % 8));
                tabPage1.Controls.Add(ck_Bits[i]);
            }
            tabPage1.Text = "Connection control";
            btn_read.Click += (s, e) => Run((Button)s, Read);
            btn_Set.Click += (s, e) => Run((Button)s, Set);
        }

        private void Run(Button button, Action action)
        {
            Global.Start(button, this);
            try
            {
                action();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(button, this);
            }
        }

        private void Read()
        {
            controlWord.Read(dlmsOperator, true);
            // "--" and an empty result count as a failed read, as in the single-bit forms.
            if (controlWord.ResultNoUnit == "--" || controlWord.ResultNoUnit == "")
            {
                ShowStatusText(Const.S_ReadFailed, en_state.en_error);
                return;
            }
            ushort word = Convert.ToUInt16(controlWord.ResultNoUnit);
            for (int i = 0; i < 16; i++)
                ck_Bits[i].Checked = (word & (1 << i)) != 0;
            ShowStatusText(Const.S_ReadSuccess, en_state.en_normal);
        }

        private void Set()
        {
            int word = 0;
            for (int i = 0; i < 16; i++)
                if (ck_Bits[i].Checked)
                    word |= 1 << i;
            bool exec = controlWord.Set(dlmsOperator, word, false);
            string execResult = "Grouped Connection Control Execute(" + word.ToString("X4") + ") " + (exec ? Const.S_Succ : Const.S_Fail);
            ShowStatusText(execResult, exec ? en_state.en_normal : en_state.en_error);
            Global.SaveLog(dlmsOperator.GetClassDLMS.SerialNumberInMeter + " -- " + execResult);
            Global.SaveIvyLog(dlmsOperator.GetClassDLMS.SerialNumberInMeter, DateTime.Now, exec, execResult);
        }
    }
}
