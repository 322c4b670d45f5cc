using System;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Resets the meter's status words: the words that the Read window's status word form reads
    /// (status word n at 0.0.96.5.(n-1).255, class 1, attribute 2), each chosen one set to zero as
    /// the concentrator's status word is cleared.
    /// </summary>
    public class ResetWordState : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected CheckedListBox clb_Words = new CheckedListBox();

        public ResetWordState()
        {
        }

        public ResetWordState(DLMSOperator dlmsoper)
            : base()
        {
            dlmsOper = dlmsoper;
            tabPage1.Text = "Reset status word";
            clb_Words.Dock = DockStyle.Fill;
            clb_Words.CheckOnClick = true;
            clb_Words.Items.AddRange(new object[] { Const.S_WorkState, Const.S_InterErrState, Const.S_ExterErrState, "Tamper state", "Tamper history" });
            for (int i = 0; i < clb_Words.Items.Count; i++)
                clb_Words.SetItemChecked(i, true);
            tabPage1.Controls.Add(clb_Words);
            btn_read.Visible = false;
            btn_Set.Text = "Reset";
            btn_Set.Location = btn_read.Location;
            btn_Set.Click += new EventHandler(btn_Set_Click);
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The words are written in list order and the first failure stops the rest.
                foreach (int i in clb_Words.CheckedIndices)
                {
                    DataItem word = new DataItem(clb_Words.Items[i].ToString(), "0.0.96.5." + i + ".255", 1, 2, RegisterType.DoubleLongUnsigned, "");
                    if (!word.Set(dlmsOper, (uint)0, false))
                    {
                        ShowStatusText("Reset " + word.Name + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return;
                    }
                    ShowStatusText("Reset " + word.Name + " " + Const.S_Succ, en_state.en_normal);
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
