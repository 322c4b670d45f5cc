
namespace SmartSet.Forms.SYLETIA1004
{
    /// <summary>
    /// The reading history of the SYLETIA1004 main form. Nothing in the code shows what its third
    /// argument selects, so it is only kept; the form works as QueryHistoryForm.
    /// </summary>
    public class SYLETIA1004QueryForm : SmartSet.Forms.Read.QueryHistoryForm
    {
        protected int queryKind;

        public SYLETIA1004QueryForm(BLL.DLMSOperator dlmsoper, XMLConfig appconfig, int querykind)
            : base(dlmsoper, appconfig)
        {
            queryKind = querykind;
        }
    }
}
