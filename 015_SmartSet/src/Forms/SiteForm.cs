namespace SmartSet.Forms
{
    /// <summary>
    /// Asks for the name of a new site of the Setting tree.
    /// </summary>
    public class SiteForm : InputDialog
    {
        public string sitename = "";

        public SiteForm() : base("Site", "Site name", "") { }

        protected override bool Accept(string value)
        {
            sitename = value;
            return value != "";
        }
    }
}
