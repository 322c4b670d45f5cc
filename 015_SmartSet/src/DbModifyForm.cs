using System.Windows.Forms;

namespace SmartSet
{
    /// <summary>
    /// The Options menu's DB Modify (config.ini [Other] DBModify, Global.DBModify). Searched "DBModify", "DbModify" and "DB Modify": only the menu item and its flag name it; no file names a table, column or change for it, so it is only the dialog the menu opens.
    /// </summary>
    public class DbModifyForm : Form
    {
        public DbModifyForm()
        {
            Text = "DB Modify";
            StartPosition = FormStartPosition.CenterParent;
        }
    }
}
