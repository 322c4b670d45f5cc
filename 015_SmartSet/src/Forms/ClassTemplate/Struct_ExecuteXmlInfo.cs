namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// One entry of a batch execute list: its display name and the path of the XML file it runs.
    /// </summary>
    public struct Struct_ExecuteXmlInfo
    {
        public string Name;
        public string XmlPathName;
    }
}
