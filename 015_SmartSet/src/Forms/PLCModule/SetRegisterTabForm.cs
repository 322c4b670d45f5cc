using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.PLCModule
{
    /// <summary>
    /// Tab page for one register (a DataItem): Read shows its value, Set writes the value typed in.
    /// </summary>
    public class SetRegisterTabForm : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected DataItem dataItem;
        private readonly TextBox txValue = new TextBox { Name = "txValue", Location = new System.Drawing.Point(160, 20), Width = 300 };

        public SetRegisterTabForm() { }

        public SetRegisterTabForm(DLMSOperator dlms, DataItem item)
        {
            dlmsOper = dlms;
            dataItem = item;
            tabPage1.Text = item.Name;
            tabPage1.Controls.Add(new Label { Text = item.Name + " (" + item.OBIS + ")", Location = new System.Drawing.Point(10, 23), AutoSize = true });
            tabPage1.Controls.Add(txValue);
            btn_read.Click += btn_read_Click;
            btn_Set.Click += btn_Set_Click;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (dataItem.Read(dlmsOper))
                {
                    txValue.Text = dataItem.Result;
                    ShowStatusText(Const.S_Read + dataItem.Name + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + dataItem.Name + " " + Const.S_Fail, en_state.en_error);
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

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                bool ok = dataItem.Set(dlmsOper, txValue.Text);
                ShowStatusText(Const.S_Set + dataItem.Name + " " + (ok ? Const.S_Succ : Const.S_Fail), ok ? en_state.en_normal : en_state.en_error);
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
