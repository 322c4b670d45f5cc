using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// Removes a gas mirror by force: the mirror control is fixed to 1, its force bit (bit 0), so
    /// only the MAC address is entered.
    /// </summary>
    public class ForceRemoveGasMirrorForm : RemoveGasMirrorForm
    {
        public ForceRemoveGasMirrorForm(DLMSOperator dlms, DeviceClass device)
            : base(dlms, device)
        {
            this.tb_MirrorControl.Text = "1";
            this.tb_MirrorControl.ReadOnly = true;
            this.tabPage1.Text = "Force Remove Gas Mirror";
        }
    }
}
