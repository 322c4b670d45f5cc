/*
 * Holds references to the controls of one entry, identified by iIndex: a layout panel, two picture
 * boxes, four text boxes and a rich text box. Copying the struct copies only these references, so
 * every copy points at the same controls.
 */
using System.Windows.Forms;

namespace SmartSet.BatchSetting
{
    public struct Struct_MultiBatchSettingComponent
    {
        public int iIndex;
        public TableLayoutPanel tbPanel;
        public PictureBox imgRlt;
        public TextBox tx_Percentage;
        public PictureBox imgConn;
        public TextBox tx_Ip;
        public TextBox tx_Port;
        public TextBox tx_DeviceNo;
        public RichTextBox sl_text;
    }
}
