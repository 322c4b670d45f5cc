using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// SFTP server the concentrator uploads to.
    /// </summary>
    public class SftpServerSetForm : DcuParamsTabForm
    {
        public SftpServerSetForm() { }

        public SftpServerSetForm(DLMSOperator dlms)
            : base(dlms, true, "sftp_server")
        {
        }
    }
}
