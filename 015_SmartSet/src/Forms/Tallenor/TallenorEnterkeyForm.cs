using SmartSet.Common.Forms;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// Asks for the key when a Tallenor meter rejects the association.
    /// </summary>
    public class TallenorEnterkeyForm : EnterKeyForm
    {
        public TallenorEnterkeyForm()
        {
            this.Text = "Enter key";
        }
    }
}
