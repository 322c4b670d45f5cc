using Melsazo.DLMS;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Edits one entry of a concentrator's meter white list.
    /// </summary>
    public class NewWhiteListForm : StructFieldsForm<WhiteListParam>
    {
    }
}
