/*
 * Read and Set each take a DLMSOperator and report success as a bool.
 */
using BLL;

namespace SmartSet.Forms.Read
{
    public interface IAction
    {
        bool Read(DLMSOperator dlmsOper);
        bool Set(DLMSOperator dlmsOper);
    }
}
