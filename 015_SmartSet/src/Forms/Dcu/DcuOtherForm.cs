using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Other concentrator settings: automatic reading, firmware update order, wake-up number, peer DNS, gain power.
    /// </summary>
    public class DcuOtherForm : DcuParamsTabForm
    {
        public DcuOtherForm() { }

        public DcuOtherForm(DLMSOperator dlms)
            : base(dlms, true, "auto_read_permit", "update_fw_first", "wakeup_phone_number", "use_peer_dns", "gain_power")
        {
        }
    }
}
