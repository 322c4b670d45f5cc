using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// Reads one token gateway object: the last token, its time, description, delivery method and
    /// status.
    /// </summary>
    public class TokenGatewayForm : ReadFormBase
    {
        private TokenGatewayClass tokenGatewayClass;
        private ListView lv_Token;

        public TokenGatewayForm()
        {
            InitializeComponent();
        }

        public TokenGatewayForm(TokenGatewayClass tokenGateway, DLMSOperator dlms)
        {
            InitializeComponent();
            this.tokenGatewayClass = tokenGateway;
            this.dlmsOper = dlms;
        }

        private void AddRow(string name, bool ok, string value)
        {
            ListViewItem item = new ListViewItem(name);
            item.SubItems.Add(ok ? value : Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage);
            lv_Token.Items.Add(item);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            if (tokenGatewayClass == null || dlmsOper == null)
                return;
            Global.Start((Button)sender, this);
            try
            {
                lv_Token.Items.Clear();
                bool ok = tokenGatewayClass.ReadToken(dlmsOper);
                AddRow("Token", ok, tokenGatewayClass.Token);
                ok = tokenGatewayClass.ReadTokenTime(dlmsOper);
                AddRow("Token time", ok, Global.CustomDateTimeToDateTimeFormatString(tokenGatewayClass.TokenTime));
                ok = tokenGatewayClass.ReadTokenDescription(dlmsOper);
                AddRow("Token description", ok, string.Join("; ", tokenGatewayClass.TokenDescription ?? new List<string>()));
                ok = tokenGatewayClass.ReadTokenDeliveryMethod(dlmsOper);
                AddRow("Token delivery method", ok, tokenGatewayClass.TokenDeliveryMethod.ToString());
                ok = tokenGatewayClass.ReadTokenStatus(dlmsOper);
                AddRow("Token status", ok, tokenGatewayClass.TokenStatus.StatusCode + " " + tokenGatewayClass.TokenStatus.DataValue);
                ShowStatusText(Const.S_Read + " " + Const.S_Succ, en_state.en_normal);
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

        private void InitializeComponent()
        {
            this.SuspendLayout();
            lv_Token = NewListView(12, 12, 600, 260);
            lv_Token.Columns.Add("Attribute", 180);
            lv_Token.Columns.Add("Value", 400);
            AddWithButtons(lv_Token, NewButton("Read", new EventHandler(btn_read_Click)));
            this.ClientSize = new System.Drawing.Size(630, 325);
            this.Name = "TokenGatewayForm";
            this.Text = "Token gateway";
            this.ResumeLayout(false);
        }
    }
}
