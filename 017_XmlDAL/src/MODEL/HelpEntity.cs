namespace MODEL
{
    /// <summary>
    /// One help entry: a Form element of Help\HelpDocument.xml with its Help/Pic and Help/Description.
    /// </summary>
    public class HelpEntity
    {
        public string Id { get; set; }
        public string FormName { get; set; }
        public string PicAddress { get; set; }
        public string Description { get; set; }
    }
}
