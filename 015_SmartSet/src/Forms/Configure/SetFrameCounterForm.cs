using BLL;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Sets the frame counter the next ciphered request sends, and stores it as Global.SaveFrameCounter
    /// keeps it (for the given device when one is named).
    /// </summary>
    public class SetFrameCounterForm : InputDialog
    {
        private readonly DLMSOperator dlmsOper;
        private readonly string deviceNumber;

        public SetFrameCounterForm(DLMSOperator dlmsoper) : this(dlmsoper, null) { }

        public SetFrameCounterForm(DLMSOperator dlmsoper, string deviceNo)
            : base("Set Frame Counter", "Frame counter", Global.FrameCounter.ToString())
        {
            dlmsOper = dlmsoper;
            deviceNumber = deviceNo;
        }

        protected override bool Accept(string value)
        {
            uint counter;
            if (!uint.TryParse(value, out counter))
                return false;
            Global.FrameCounter = counter;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.FrameCounter = counter;
                string current = Global.FrameCounterDeviceNo_CurrentConnect;
                if (deviceNumber != null)
                    Global.FrameCounterDeviceNo_CurrentConnect = deviceNumber;
                Global.SaveFrameCounter(dlmsOper);
                Global.FrameCounterDeviceNo_CurrentConnect = current;
            }
            return true;
        }
    }
}
