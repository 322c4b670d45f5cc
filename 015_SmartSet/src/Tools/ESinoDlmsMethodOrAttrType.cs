namespace SmartSet.Tools
{
    /// <summary>
    /// Struct_DataModelInfo.AttrMethType: 1 is an attribute (read with Get/Set), any other value a method.
    /// </summary>
    public enum ESinoDlmsMethodOrAttrType
    {
        Attribute = 1,
        Method = 2
    }
}
