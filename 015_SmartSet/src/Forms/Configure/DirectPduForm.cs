using System;
using System.Drawing;
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Sends a request written by hand (in the XML form the protocol layer speaks) to the meter
    /// on the open connection and shows the meter's answer.
    /// </summary>
    public class DirectPduForm : SmartSet.Common.Forms.BasicForm
    {
        protected DLMSOperator dlmsOper;
        protected TextBox tb_Request = new TextBox();
        protected TextBox tb_Response = new TextBox();
        protected Button btn_Send = new Button();

        public DirectPduForm()
        {
            tb_Request.Multiline = true;
            tb_Request.Dock = DockStyle.Top;
            tb_Request.Height = 160;
            tb_Response.Multiline = true;
            tb_Response.ReadOnly = true;
            tb_Response.ScrollBars = ScrollBars.Both;
            tb_Response.Dock = DockStyle.Fill;
            btn_Send.Text = "Send";
            btn_Send.Dock = DockStyle.Top;
            btn_Send.Click += btn_Send_Click;
            Controls.Add(tb_Response);
            Controls.Add(btn_Send);
            Controls.Add(tb_Request);
        }

        public DirectPduForm(DLMSOperator dlmsoper)
            : this()
        {
            dlmsOper = dlmsoper;
        }

        private void btn_Send_Click(object sender, EventArgs e)
        {
            btn_Send.Enabled = false;
            try
            {
                string response = "";
                if (dlmsOper.GetClassDLMS._classDLMS.ProtocolManager.SendRecvXml(tb_Request.Text.Trim(), ref response))
                {
                    tb_Response.Text = response;
                    ShowStatusText("Send " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Send " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                btn_Send.Enabled = true;
            }
        }
    }
}
