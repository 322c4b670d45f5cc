using BLL;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// More concentrator settings: the FTP log server, its upload time and the log range.
    /// </summary>
    public class DcuOther2Form : DcuParamsTabForm
    {
        public DcuOther2Form() { }

        public DcuOther2Form(DLMSOperator dlms)
            : base(dlms, true, "ftp_connect_info", "ftp_log_time", "get_log_rang")
        {
        }
    }
}
