/*
 * Creates a ZigBee HAN on the connected device when the button is pressed; the click handler wraps
 * CreateHan between Global.Start and Global.End and shows any exception in the status text, and
 * the load handler presets the client and logical device choices.
 */
using System;
using System.Windows.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Configure;
using SmartSet.Forms.ClassTemplate.ZigBee;
using BLL;

namespace SmartSet.Forms.CGI
{
    public partial class CreateHANForm : GGIForm
    {
        /// <summary>
        /// Stays null after the parameterless constructor, so CreateHan then shows nothing and
        /// returns false.
        /// </summary>
        ZigBeeSETCControlClass zigBeeSETCControlClass = null;
        public CreateHANForm()
        {
            InitializeComponent();
        }


        public CreateHANForm(DLMSOperator dlms,DeviceClass device)
            : base(dlms, device)
        {
            InitializeComponent();
            zigBeeSETCControlClass = new ZigBeeSETCControlClass(device, "0000230200FF");
        }

        

        /// <summary>
        /// The finally block runs Global.End even after an exception has been reported.
        /// </summary>
        private void btn_CreateHan_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);

            try
            {
                CreateHan();
            }
            catch (Exception Er)
            {
                ShowStatusText(Er.Message,en_state.en_error);
                return;
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Returns true only when the control object exists and its CreateHan call succeeds; on
        /// failure the DLMS error message is shown.
        /// </summary>
        private bool CreateHan()
        {
            if (zigBeeSETCControlClass != null)
            {
                if (zigBeeSETCControlClass.CreateHan(dlmsOper))
                {
                    ShowStatusText(this.btn_CreateHan.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(this.btn_CreateHan.Text + " " + Const.S_Fail +":"+ dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        private void CreateHANForm_Load(object sender, EventArgs e)
        {
            // The combo boxes must already hold at least four and three items, or setting these
            // indexes throws.
            cb_Client.SelectedIndex = 3;
            cb_LogicalDevice.SelectedIndex = 2;
        }
    }
}
