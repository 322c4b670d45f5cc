using System;
using System.Windows.Forms;
using Melsazo.DLMS;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Read.Croatia
{
    /// <summary>
    /// Reads and shows the time stamp of the last billing period.
    /// </summary>
    public class CrotPrevBillingDateForm : TabPageForm
    {
        private BLL.DLMSOperator dlmsOper;
        private DataClass billClass;
        private Label lab_PrevBillingDate;
        private TextBox tb_PrevBillingDate;

        public CrotPrevBillingDateForm(BLL.DLMSOperator dlms, DataClass _billClass)
        {
            dlmsOper = dlms;
            billClass = _billClass;
            lab_PrevBillingDate = new Label();
            lab_PrevBillingDate.Text = "Previous billing date";
            lab_PrevBillingDate.AutoSize = true;
            lab_PrevBillingDate.Location = new System.Drawing.Point(20, 24);
            tb_PrevBillingDate = new TextBox();
            tb_PrevBillingDate.ReadOnly = true;
            tb_PrevBillingDate.Location = new System.Drawing.Point(180, 20);
            tb_PrevBillingDate.Width = 200;
            tabPage1.Text = lab_PrevBillingDate.Text;
            tabPage1.Controls.Add(lab_PrevBillingDate);
            tabPage1.Controls.Add(tb_PrevBillingDate);
            btn_Set.Visible = false;
            btn_read.Click += new EventHandler(btn_read_Click);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (billClass != null && billClass.Get(dlmsOper))
                {
                    if (billClass.Value is CustomDateTime)
                    {
                        CustomDateTime dt = (CustomDateTime)billClass.Value;
                        tb_PrevBillingDate.Text = Global.ParseDateII(dt.Year + "-" + dt.Month + "-" + dt.Dayofmonth + " " + dt.Hour + ":" + dt.Minute + ":" + dt.Seconds);
                    }
                    else
                    {
                        tb_PrevBillingDate.Text = Convert.ToString(billClass.Value);
                    }
                    ShowStatusText(Const.S_Read + lab_PrevBillingDate.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_PrevBillingDate.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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
