using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Connection statistics the concentrator keeps per meter (0.0.96.50.4.255), for the
    /// selector picked on the page.
    /// </summary>
    public class MeterConnectInfoForm : DcuListTabForm<MeterConnectInfo>
    {
        private readonly MeterConnectInfoClass meterConnectInfoClass = new MeterConnectInfoClass("0.0.96.50.4.255");
        protected NumericUpDown nud_Selector = new NumericUpDown { Name = "nud_Selector", Maximum = 255, Location = new System.Drawing.Point(280, 10), Width = 60 };

        public MeterConnectInfoForm() { }

        public MeterConnectInfoForm(DLMSOperator dlms)
            : base(dlms, "", null)
        {
            panel1.Controls.Add(nud_Selector);
        }

        protected override List<MeterConnectInfo> ReadList()
        {
            return meterConnectInfoClass.Read((byte)nud_Selector.Value, dlmsOper) ? meterConnectInfoClass.meterConnectInfoList : null;
        }
    }
}
