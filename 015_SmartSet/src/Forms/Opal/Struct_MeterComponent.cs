using System.Windows.Forms;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The controls that show one meter's row in a multi-meter transfer job.
    /// </summary>
    public struct Struct_MeterComponent
    {
        public PictureBox imgConn;
        public PictureBox imgRlt;
        public TextBox tx_Ip;
        public TextBox tx_Percentage;
        public RichTextBox sl_text;
    }
}
