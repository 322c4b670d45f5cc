using BLL;

namespace SmartSet.Forms.ClassTemplate.Jade
{
    /// <summary>
    /// The change of tenant or supplier object (the extended function list entry).
    /// </summary>
    public class CoTSObjectExForm : CoTSObjectForm
    {
        public CoTSObjectExForm(DLMSOperator dlms, CoTSClass cots)
            : base(dlms, cots)
        {
        }
    }
}
