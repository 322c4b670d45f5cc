/*
 * Supplies the mode choices for an auto-connect form whose other behaviour comes from
 * AutoConnectForm. The constructor with arguments hands the auto-connect object and DLMS operator
 * to the base constructor and also stores them in the inherited fields. InitItems_Mode overrides
 * the base hook to fill cb_Mode with thirteen labelled modes.
 */
using System.Windows.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class AutoConnectRuby03Form : AutoConnectForm
    {
        /// <summary>
        /// Builds only the controls, so the auto-connect object and the operator stay unset.
        /// </summary>
        public AutoConnectRuby03Form()
        {
            InitializeComponent();
        }

        public AutoConnectRuby03Form(AutoConnectClass autoConnect, BLL.DLMSOperator dlms)
            : base(autoConnect, dlms) 
        {
            InitializeComponent();
            dlmsOper = dlms;
            autoConnectClass = autoConnect;
        }
        
        /// <summary>
        /// Clearing first keeps a repeated call from doubling the list. A list position matches the
        /// bracketed mode number only for modes 0 to 6: position 7 holds mode 101, and position 12
        /// holds mode 106.
        /// </summary>
        protected override void InitItems_Mode()
        {
            cb_Mode.Items.Clear();
            cb_Mode.Items.Add("(0)no auto dialling");
            cb_Mode.Items.Add("(1)auto dialling allowed anytime");
            cb_Mode.Items.Add("(2)auto dialling allowed within the validity time of the calling window");
            cb_Mode.Items.Add("(3)\"regular\" auto dialling allowed within the validity time of the calling window; \"alarm\" initiated auto dialling allowed anytime");
            cb_Mode.Items.Add("(4)SMS sending via Public Land Mobile Network (PLMN)");
            cb_Mode.Items.Add("(5)SMS sending via PSTN");
            cb_Mode.Items.Add("(6)email sending");
            cb_Mode.Items.Add("(101)the device is permanently connected to the communication network");
            cb_Mode.Items.Add("(102)the device is permanently connected to the communication network within the validity time of the calling window. The device is disconnected outside the calling window. No connection possible outside the calling window");
            cb_Mode.Items.Add("(103)the device is permanently connected to the communication network within the validity time of the calling window. The device is disconnected outside the calling window but it connects to the communication network as soon as the connect method is invoked");
            cb_Mode.Items.Add("(104)the device is usually disconnected. It connects to the communication network as soon as the connect method is invoked");
            cb_Mode.Items.Add("(105)client always on");
            cb_Mode.Items.Add("(106)GSM");
        }
    }
}
