using BLL;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// Reads and sets a single action schedule: its script, type and execution times.
    /// </summary>
    public class OpalSingleActionForm : AmberSwitchSingleActionForm
    {
        public OpalSingleActionForm(DLMSOperator dlmsoper, SingleActionSchedule singleaction)
            : base(dlmsoper, singleaction)
        {
        }

        /// <summary>
        /// Writes the execution times listed on the form (attribute 4), or only stores the request
        /// in the bin file when IsDoSaveToBinFile is set; under CamelNextFormNow a failure is shown
        /// and recorded in CamelNextFormNowWithError.
        /// </summary>
        public void SetExecTime(bool IsDoSaveToBinFile)
        {
            System.Collections.Generic.List<Melsazo.DLMS.ExecutionDateTime> times = new System.Collections.Generic.List<Melsazo.DLMS.ExecutionDateTime>();
            foreach (System.Windows.Forms.ListViewItem item in lv_Time.Items)
                if (item.Tag != null) times.Add((Melsazo.DLMS.ExecutionDateTime)item.Tag);
            singleAction.scheduletime = times;
            if (singleAction.SetScheduleTime(dlmsOper, IsDoSaveToBinFile))
            {
                ShowStatusText(btn_SetExecTime.Text + " " + Const.S_Succ, en_state.en_normal);
            }
            else
            {
                ShowStatusText(btn_SetExecTime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                if (Global.CamelNextFormNow)
                {
                    System.Windows.Forms.MessageBox.Show(Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, "Error", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                    Global.CamelNextFormNowWithError = true;
                }
            }
        }
    }
}
