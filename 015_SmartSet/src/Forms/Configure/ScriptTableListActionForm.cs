using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// One script table action panel per item of the list, stacked top to bottom; each panel's
    /// Action button runs its item on the meter.
    /// </summary>
    public class ScriptTableListActionForm : TabPageForm
    {
        public ScriptTableListActionForm(CommonListClass commonList, DLMSOperator dlmsoper)
        {
            btn_read.Visible = false;
            btn_Set.Visible = false;
            tabPage1.Text = "Action";
            tabPage1.AutoScroll = true;
            if (commonList == null)
                return;
            foreach (DataItem di in commonList.dataItemList)
            {
                ScriptTableActionPanel panel = new ScriptTableActionPanel(di, dlmsoper);
                panel.onDelegateRecState = (text, state) => ShowStatusText(text, state);
                tabPage1.Controls.Add(panel);
                panel.BringToFront();
            }
        }
    }
}
