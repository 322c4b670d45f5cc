using BLL;

namespace SmartSet.Forms
{
    /// <summary>
    /// Sets the PDU size of general block transfer for the connection (Global.GbtPduSize).
    /// </summary>
    public class SetGbtPduSizeForm : InputDialog
    {
        private readonly DLMSOperator dlmsOper;

        public SetGbtPduSizeForm(DLMSOperator dlmsoper)
            : base("Set GBT Pdu Size", "GBT PDU size", (dlmsoper != null ? dlmsoper.GetClassDLMS.GbtPduSize : Global.GbtPduSize).ToString())
        {
            dlmsOper = dlmsoper;
        }

        protected override bool Accept(string value)
        {
            int size;
            if (!int.TryParse(value, out size) || size <= 0)
                return false;
            Global.GbtPduSize = size;
            if (dlmsOper != null)
                dlmsOper.GetClassDLMS.GbtPduSize = size;
            return true;
        }
    }
}
