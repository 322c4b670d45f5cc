namespace SmartSet.Forms
{
    /// <summary>
    /// The About box of the Leo editions: the same box under its own name.
    /// </summary>
    public class AboutMapleForm : AboutForm
    {
        public AboutMapleForm()
        {
            Name = "AboutMapleForm";
        }
    }
}
