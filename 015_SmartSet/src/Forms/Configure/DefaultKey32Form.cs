namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The default keys of the meters whose keys are 32 characters long.
    /// </summary>
    public class DefaultKey32Form : DefaultKeyForm
    {
        public DefaultKey32Form() : base(32) { }
    }
}
