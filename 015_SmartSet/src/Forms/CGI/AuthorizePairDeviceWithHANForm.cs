/*
 * Collects a MAC address, a link key and a numeric device type. The button click checks that the
 * device type is filled in, then RegisterDevice builds a parameter object and sends it through the
 * ZigBee control object over the base form's DLMS connection. The result, the DLMS error message
 * or any exception text is shown as status text.
 */
using System;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Common;
using SmartSet.Forms.ClassTemplate.ZigBee;
using Melsazo.DLMS;

using Device = SmartSet.Forms.Configure.DeviceClass;

namespace SmartSet.Forms.CGI
{
    public partial class AuthorizePairDeviceWithHANForm : GGIForm
    {
        /// <summary>
        /// Only the two-argument constructor sets this field; with the other constructor it stays
        /// null and RegisterDevice returns false without a status message.
        /// </summary>
        ZigBeeSETCControlClass zigBeeSETCControlClass;

        public AuthorizePairDeviceWithHANForm()
        {
            InitializeComponent();
        }

        public AuthorizePairDeviceWithHANForm( BLL.DLMSOperator dlms, Device device )
            : base( dlms, device )
        {
            InitializeComponent();

            zigBeeSETCControlClass = new ZigBeeSETCControlClass( device, "0000230200FF" );
        }

        private void btn_read_Click( object sender, EventArgs e )
        {
            Global.Start( (Button)sender, this );

            try
            {
                if( CheckDeviceParamValid() )
                {
                    RegisterDevice();
                }
            }
            catch( Exception ex )
            {
                ShowStatusText( ex.Message, en_state.en_error );
            }
            finally
            {
                // This runs in finally so it pairs with Global.Start even when validation or
                // registration throws.
                Global.End( (Button)sender, this );
            }
        }

        private bool CheckDeviceParamValid()
        {
            if( string.IsNullOrEmpty( tb_DeviceType.Text ) )
            {
                DialogForm.Msg( "Please enter " + lab_DeviceType.Text );
                tb_DeviceType.Focus();
                return false;
            }

            return true;
        }

        private bool RegisterDevice()
        {
            if( zigBeeSETCControlClass != null && dlmsOper != null)
            {
                Melsazo.DLMS.DeviceParams deviceParams = new Melsazo.DLMS.DeviceParams();
                deviceParams.IeeeAddress = tb_MACAddress.Text;
                deviceParams.PreconfiguredLinkKey = tb_LinkKey.Text;
                // Convert.ToByte takes 0 to 255; "300" raises OverflowException and "abc" raises
                // FormatException, and the click handler shows either as status text.
                deviceParams.DeviceType = Convert.ToByte(tb_DeviceType.Text);

                if ( zigBeeSETCControlClass.RegisterDevice(deviceParams, dlmsOper ) )
                {
                    ShowStatusText( btn_read.Text + " " + Const.S_Succ );

                    return true;
                }
                else
                {
                    ShowStatusText( btn_read.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error );
                }
            }

            return false;
        }

        private void AuthorizePairDeviceWithHANForm_Load( object sender, EventArgs e )
        {
            // These indexes need the base form's combo boxes to hold at least three and four
            // items; fewer items would throw.
            cb_LogicalDevice.SelectedIndex = 2;
            cb_Client.SelectedIndex = 3;
        }
    }
}
