using System.Windows.Forms;

namespace SmartSet
{
    /// <summary>
    /// The Options menu's DB Modify (Other/DBModify). Nothing in the code shows what it changes in the database, so it is only the dialog the menu opens.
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
