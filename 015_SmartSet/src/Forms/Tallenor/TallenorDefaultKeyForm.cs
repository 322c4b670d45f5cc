using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// The default keys window of the Tallenor main form.
    /// </summary>
    public class TallenorDefaultKeyForm : DefaultKeyForm
    {
        public TallenorDefaultKeyForm()
        {
            this.Text = "Default key";
        }
    }
}
