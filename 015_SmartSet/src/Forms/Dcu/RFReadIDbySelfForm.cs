using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Reads any identifier of an RF module (four hex digits, e.g. 0005) and shows the raw reply.
    /// On a concentrator the node is picked by its device name.
    /// </summary>
    public class RFReadIDbySelfForm : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected EN_DeviceType DeviceType = EN_DeviceType.dt_Concentrator;
        protected RFReadIDbySelfClass rFReadIDbySelfClass;
        private readonly TextBox txID = new TextBox { Name = "txID", Location = new System.Drawing.Point(150, 20), Width = 160 };
        private readonly TextBox txNodeDeviceName = new TextBox { Name = "txNodeDeviceName", Location = new System.Drawing.Point(150, 50), Width = 160 };
        private readonly TextBox txResult = new TextBox { Name = "txResult", Location = new System.Drawing.Point(150, 80), Width = 420, Height = 200, Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Vertical };

        public RFReadIDbySelfForm() { }

        public RFReadIDbySelfForm(DLMSOperator dlms, RFReadIDbySelfClass cls, EN_DeviceType deviceType)
        {
            dlmsOper = dlms;
            rFReadIDbySelfClass = cls;
            DeviceType = deviceType;
            tabPage1.Text = "RF Read ID";
            btn_Set.Visible = false;
            tabPage1.Controls.Add(new Label { Text = "ID (hex)", Location = new System.Drawing.Point(20, 23), AutoSize = true });
            tabPage1.Controls.Add(txID);
            if (DeviceType != EN_DeviceType.dt_Repeater)
            {
                tabPage1.Controls.Add(new Label { Text = "NodeDeviceName", Location = new System.Drawing.Point(20, 53), AutoSize = true });
                tabPage1.Controls.Add(txNodeDeviceName);
            }
            tabPage1.Controls.Add(new Label { Text = "Result", Location = new System.Drawing.Point(20, 83), AutoSize = true });
            tabPage1.Controls.Add(txResult);
            btn_read.Click += btn_read_Click;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                txResult.Clear();
                string result = "";
                if (rFReadIDbySelfClass != null && rFReadIDbySelfClass.Read(dlmsOper, DeviceType, txID.Text.Trim(), ref result, txNodeDeviceName.Text))
                {
                    txResult.Text = result;
                    ShowStatusText(Const.S_Read + "ID " + txID.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + "ID " + txID.Text + " " + Const.S_Fail, en_state.en_error);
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
