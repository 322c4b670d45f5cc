using System.Windows.Forms;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The Tools menu's script set tool (Other/IsShowScriptSet). Nothing in the code shows what it does beyond its name, so it is only the dialog the menu opens.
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
