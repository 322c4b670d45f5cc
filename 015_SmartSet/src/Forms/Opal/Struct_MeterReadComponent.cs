using System.Windows.Forms;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The controls that show one meter's row in a multi-meter read job.
    /// </summary>
    public struct Struct_MeterReadComponent
    {
        public PictureBox imgConn;
        public PictureBox imgRlt;
        public TextBox tx_Percentage;
        public RichTextBox sl_text;
    }
}
