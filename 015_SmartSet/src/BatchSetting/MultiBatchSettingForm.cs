using System.Windows.Forms;

namespace SmartSet.BatchSetting
{
    /// <summary>
    /// "Multi Batch Setting" of the Tools menu (Other/IsShowMultiBatchSetting). Struct_MultiBatchSettingComponent
    /// shows its rows (IP, port and device number of each device, with progress and result), but
    /// nothing shows the job it runs on them, so it is only the dialog the menu opens.
    /// </summary>
    public class MultiBatchSettingForm : Form
    {
        public MultiBatchSettingForm()
        {
            Text = "Multi Batch Setting";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
