using BLL;
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate;

namespace SmartSet.Forms.Cetus
{
    /// <summary>
    /// The image transfer window for meters that take an image without an identifier: only the
    /// image file must be given; an empty identifier is sent as it is.
    /// </summary>
    public class CetusImageTransferUnCheckIdForm : ImageTransferForm
    {
        public CetusImageTransferUnCheckIdForm()
        {
        }

        public CetusImageTransferUnCheckIdForm(ImageTransferClass ImageTransfer, DLMSOperator DlmsOper, bool bSetImageTransferEnabled = true)
            : base(ImageTransfer, DlmsOper, bSetImageTransferEnabled)
        {
        }

        protected override bool CheckValid()
        {
            if (string.IsNullOrEmpty(this.tb_path.Text.Trim()))
            {
                DialogForm.Msg(this.gb_File.Text);
                this.tb_path.Focus();
                return false;
            }
            return true;
        }
    }
}
