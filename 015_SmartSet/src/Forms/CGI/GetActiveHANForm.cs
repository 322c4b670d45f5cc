using System;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.ClassTemplate.ZigBee;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// Reads the devices that are active on the HAN (the active_devices attribute of the ZigBee
    /// control object the other HAN screens use) and lists them.
    /// </summary>
    public class GetActiveHANForm : GGIForm
    {
        private ZigBeeSETCControlClass zigBeeSETCControlClass;
        protected ListView lv_ActiveDevices;

        public GetActiveHANForm()
        {
            InitializeComponent();
        }

        public GetActiveHANForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();
            zigBeeSETCControlClass = new ZigBeeSETCControlClass(device, "0000230200FF");
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (zigBeeSETCControlClass == null)
                    return;
                if (zigBeeSETCControlClass.ReadActiveDevices(dlmsOper))
                {
                    lv_ActiveDevices.Items.Clear();
                    foreach (NetworkDevice item in zigBeeSETCControlClass.ActiveDevices)
                    {
                        lv_ActiveDevices.Items.Add(new ListViewItem(new string[] { item.MacAddress, item.Status,
                            item.AverageRssi.ToString(), item.AverageLqi.ToString(),
                            Global.CustomDateTimeToDateTimeFormatString(item.LastCommunicationDateTime) }));
                    }
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Succ);
                }
                else
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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
            this.lv_ActiveDevices = new ListView();
            this.lv_ActiveDevices.View = View.Details;
            this.lv_ActiveDevices.FullRowSelect = true;
            this.lv_ActiveDevices.GridLines = true;
            this.lv_ActiveDevices.Dock = DockStyle.Fill;
            this.lv_ActiveDevices.Columns.Add("MAC Address", 160);
            this.lv_ActiveDevices.Columns.Add("Status", 100);
            this.lv_ActiveDevices.Columns.Add("Average RSSI", 90);
            this.lv_ActiveDevices.Columns.Add("Average LQI", 90);
            this.lv_ActiveDevices.Columns.Add("Last Communication", 160);
            this.tabPage1.Controls.Add(this.lv_ActiveDevices);
            this.lv_ActiveDevices.BringToFront();
            this.tabPage1.Text = "Get Active HAN";
            this.btn_read.Visible = true;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            this.btn_Set.Visible = false;
            this.Name = "GetActiveHANForm";
        }
    }
}
