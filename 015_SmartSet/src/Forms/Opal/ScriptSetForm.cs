using System.Windows.Forms;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The Tools menu's script set tool (config.ini [Other] IsShowScriptSet). Searched "ScriptSet" and "Script Set": only OpalMainFormGPRS's menu item names it (it disconnects every meter and gives the form nothing); no file says which script it sets, on what or where, so it is only the dialog the menu opens.
    /// </summary>
    public class ScriptSetForm : Form
    {
        public ScriptSetForm()
        {
            Text = "Script Set Tool";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
