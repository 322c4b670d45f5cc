/*
 * Adds from/to deviation and clock status text boxes to the base access selector, enabled and
 * disabled together with its time controls. Both deviation boxes send key presses to
 * Global.CheckSignedNumber, both clock status boxes to Global.CheckHexNumber.
 */
using System.Windows.Forms;
using BLL;

namespace SmartSet.Forms.Read
{
    public partial class AccessSelectorCtrlDetail : AccessSelectorCtrl
    {
        public AccessSelectorCtrlDetail()
            :
            base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Switches the added boxes together with the inherited time controls.
        /// </summary>
        protected override void TimeControlEnable(bool val)
        {
            base.TimeControlEnable(val);
            txfrom_ClockStatus.Enabled = val;
            txfrom_Devication.Enabled = val;
            txto_ClockStatus.Enabled = val;
            txto_Devication.Enabled = val;
        }

        /// <summary>
        /// Wired by the designer to both txfrom_Devication and txto_Devication.
        /// </summary>
        private void txfrom_Devication_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckSignedNumber(sender, e);
        }

        private void txfrom_ClockStatus_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckHexNumber(sender, e);
        }
    }
}
