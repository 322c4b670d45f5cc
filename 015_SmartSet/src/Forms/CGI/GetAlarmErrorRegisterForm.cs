using System.Collections.Generic;
using BLL;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.CGI
{
    /// <summary>
    /// Shows the alarm and error registers bit by bit. Reading comes from SetAlarmErrorFilterForm;
    /// this form only relabels it and hides Set, as the registers are read here, not written.
    /// </summary>
    public class GetAlarmErrorRegisterForm : SetAlarmErrorFilterForm
    {
        public GetAlarmErrorRegisterForm()
        {
        }

        public GetAlarmErrorRegisterForm(DLMSOperator dlms, DeviceClass device, List<DataItem> list)
            : base(dlms, device, list)
        {
            this.Title = "Get Alarm/Error Register";
            this.btn_Set.Visible = false;
        }
    }
}
