using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Mars
{
    /// <summary>
    /// Reads and sets the server the meter reports to: name, IP port, attempt period, response
    /// timeout, number of retries and what to send.
    /// </summary>
    public class MarsReachability_Server_InfoForm : TabPageForm
    {
        private DLMSOperator dlmsOper;
        private MarsReachability_Server_InfoClass info;
        private readonly string[] names = { "Server name", "Server IP port", "Attempt period", "Response timeout", "Number of retries", "Info to send" };
        protected TextBox[] tb_Fields;

        public MarsReachability_Server_InfoForm()
        {
            InitializeComponent();
        }

        public MarsReachability_Server_InfoForm(DLMSOperator dlms, MarsReachability_Server_InfoClass infoClass)
        {
            InitializeComponent();
            dlmsOper = dlms;
            info = infoClass;
        }

        private void Run(object sender, string what, Func<bool> action)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (info == null)
                    return;
                if (action())
                    ShowStatusText(what + tabPage1.Text + " " + Const.S_Succ);
                else
                    ShowStatusText(what + tabPage1.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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

        private void btn_read_Click(object sender, EventArgs e)
        {
            Run(sender, Const.S_Read, () =>
            {
                if (!info.Read(dlmsOper))
                    return false;
                object[] values = { info.ServerName, info.ServerIPport, info.AttemptPeriod, info.ResponseTimeout, info.NumberOfRetries, info.InfoToSend };
                for (int i = 0; i < values.Length; i++)
                    tb_Fields[i].Text = Convert.ToString(values[i]);
                return true;
            });
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Run(sender, Const.S_Set, () =>
            {
                info.ServerName = tb_Fields[0].Text;
                info.ServerIPport = Convert.ToUInt16(tb_Fields[1].Text);
                info.AttemptPeriod = Convert.ToUInt16(tb_Fields[2].Text);
                info.ResponseTimeout = Convert.ToByte(tb_Fields[3].Text);
                info.NumberOfRetries = Convert.ToByte(tb_Fields[4].Text);
                info.InfoToSend = Convert.ToByte(tb_Fields[5].Text);
                return info.Set(dlmsOper);
            });
        }

        private void InitializeComponent()
        {
            tb_Fields = new TextBox[names.Length];
            for (int i = 0; i < names.Length; i++)
            {
                this.tabPage1.Controls.Add(new Label() { Text = names[i], Location = new System.Drawing.Point(20, 25 + i * 32), Size = new System.Drawing.Size(160, 22) });
                tb_Fields[i] = new TextBox() { Location = new System.Drawing.Point(190, 22 + i * 32), Size = new System.Drawing.Size(250, 22) };
                this.tabPage1.Controls.Add(tb_Fields[i]);
            }
            this.tabPage1.Text = "Reachability server info";
            this.btn_read.Visible = true;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            this.btn_Set.Visible = true;
            this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            this.Name = "MarsReachability_Server_InfoForm";
        }
    }
}
