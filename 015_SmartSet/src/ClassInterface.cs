/*
 * Read, ReadWithList and Set each take a DLMSOperator and return a bool.
 */
using BLL;

namespace SmartSet
{
    interface ClassInterface
    {
        bool Read(DLMSOperator dlms);
        bool ReadWithList(DLMSOperator dlms);
        bool Set(DLMSOperator dlms);
    }
}
