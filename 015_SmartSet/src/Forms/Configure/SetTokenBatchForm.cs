using System;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Sets a batch of tokens, one per line, to the token object of the class, in order; the
    /// status line tells how many the meter took.
    /// </summary>
    public class SetTokenBatchForm : TabPageForm
    {
        private DLMSOperator dlmsOper;
        private SetTokenBatchClass tokenBatch;
        protected TextBox tb_Tokens = new TextBox();

        public SetTokenBatchForm(DLMSOperator dlmsoper, SetTokenBatchClass tokenbatch)
        {
            dlmsOper = dlmsoper;
            tokenBatch = tokenbatch;
            tb_Tokens.Multiline = true;
            tb_Tokens.ScrollBars = ScrollBars.Vertical;
            tb_Tokens.Dock = DockStyle.Fill;
            tabPage1.Controls.Add(tb_Tokens);
            tabPage1.Text = "Token";
            btn_read.Visible = false;
            btn_Set.Click += btn_Set_Click;
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start(btn_Set, this);
            try
            {
                DataItem token = new DataItem("Token", tokenBatch.oBis, tokenBatch.ClassId, tokenBatch.AttrIndex, RegisterType.OctetString);
                int total = 0, ok = 0;
                foreach (string line in tb_Tokens.Lines)
                {
                    if (line.Trim().Length == 0)
                        continue;
                    total++;
                    if (token.Set(dlmsOper, line.Trim()))
                        ok++;
                }
                ShowStatusText((ok == total ? Const.S_SetSuccess : Const.S_SetFail) + ": " + ok + "/" + total, ok == total ? en_state.en_normal : en_state.en_error);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_Set, this);
            }
        }
    }
}
