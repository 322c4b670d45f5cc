using System.Windows.Forms;

namespace SmartSet.Forms.Opal
{
    /// <summary>
    /// The controls that show one meter's row in a read-all job.
    /// </summary>
    public struct Struct_MeterReadAllComponent
    {
        public PictureBox imgConn;
        public TextBox tx_Rlt;
        public RichTextBox sl_text;
    }
}
