using System;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Status word of an RF module: Read shows each bit named in the RFStatusWord section, Set
    /// clears the word. On a concentrator the node is picked by its device name.
    /// </summary>
    public class RFStatusWordForm : TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected EN_DeviceType DeviceType = EN_DeviceType.dt_Concentrator;
        protected RFStatusWordClass rFStatusWordClass;
        protected TextBox txNodeDeviceName = new TextBox { Name = "txNodeDeviceName", Location = new System.Drawing.Point(380, 10), Width = 160 };
        protected ListView lvStatusWord = new ListView { Name = "lvStatusWord", Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };

        public RFStatusWordForm() { }

        public RFStatusWordForm(DLMSOperator dlms, RFStatusWordClass cls, EN_DeviceType deviceType)
        {
            dlmsOper = dlms;
            rFStatusWordClass = cls;
            DeviceType = deviceType;
            tabPage1.Text = "RF Status Word";
            btn_Set.Text = "Clear";
            lvStatusWord.Columns.Add("Bit", 60);
            lvStatusWord.Columns.Add("Name", 300);
            lvStatusWord.Columns.Add("Value", 80);
            tabPage1.Controls.Add(lvStatusWord);
            if (DeviceType != EN_DeviceType.dt_Repeater)
            {
                panel1.Controls.Add(new Label { Text = "NodeDeviceName", Location = new System.Drawing.Point(280, 13), AutoSize = true });
                panel1.Controls.Add(txNodeDeviceName);
            }
            btn_read.Click += btn_read_Click;
            btn_Set.Click += btn_Set_Click;
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                lvStatusWord.Items.Clear();
                if (rFStatusWordClass != null && rFStatusWordClass.ReadRFStatusWord(dlmsOper, DeviceType, txNodeDeviceName.Text))
                {
                    foreach (StateWordRec rec in rFStatusWordClass.statusWordList)
                    {
                        ListViewItem item = new ListViewItem(rec.Bit.ToString());
                        item.SubItems.Add(rec.Name);
                        item.SubItems.Add(rec.Value.ToString());
                        lvStatusWord.Items.Add(item);
                    }
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Fail, en_state.en_error);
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
                bool ok = rFStatusWordClass != null && rFStatusWordClass.ClearRFStatusWord(dlmsOper, DeviceType, txNodeDeviceName.Text);
                ShowStatusText("Clear " + tabPage1.Text + " " + (ok ? Const.S_Succ : Const.S_Fail), ok ? en_state.en_normal : en_state.en_error);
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
