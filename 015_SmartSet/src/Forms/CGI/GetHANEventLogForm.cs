/*
 * Reads event logs through the inherited form logic, replacing its event-type list with the HAN
 * list and preselecting logical device index 2 on load.
 */
using System;
using System.Windows.Forms;
using DAL;
using BLL;

namespace SmartSet.Forms.CGI
{
    public partial class GetHANEventLogForm : GetEventLogsForm
    {
        public GetHANEventLogForm()
        {
            InitializeComponent();
        }
        public GetHANEventLogForm(DLMSOperator dlms, Forms.Configure.DeviceClass device) : base(dlms, device)
        { 
            InitializeComponent();
        }
        /// <summary>
        /// for HAN gateway Event log....
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            // The finally block pairs End with Start even when ReadEventLog throws.
            Global.Start((Button)sender, this);
            try
            {
                ReadEventLog();
            }
            catch (Exception ex)
            {
                // Failures are reported as error status text rather than escaping the click
                // handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }
        private void GetHANEventLogForm_Load(object sender, EventArgs e) 
        {
            cb_LogicalDevice.SelectedIndex =2;
        }
        protected override void FillEventTypeCombox()
        {
            cb_EventType.Items.Clear();
            FillHanEventLog();
            // Index 0 is only set when FillHanEventLog added items, since selecting it on an empty
            // combo throws.
            if (cb_EventType.Items.Count > 0)
            {
                cb_EventType.SelectedIndex = 0;
            }
        }
    }
}
