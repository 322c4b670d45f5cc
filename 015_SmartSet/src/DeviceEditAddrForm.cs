using System.Windows.Forms;

namespace SmartSet
{
    /// <summary>
    /// Names a meter or DCU of the RF tree: name, serial number and its address (a number).
    /// </summary>
    public class DeviceEditAddrForm : DeviceEditForm
    {
        public EN_DeviceType DeviceType;
        private readonly TextBox tb_Addr = new TextBox();

        public DeviceEditAddrForm()
        {
            AddRow("Address", tb_Addr);
        }

        public string devAddr { get { return tb_Addr.Text.Trim(); } set { tb_Addr.Text = value; } }

        protected override bool CheckInput()
        {
            ushort addr;
            return base.CheckInput() && ushort.TryParse(devAddr, out addr);
        }
    }
}
