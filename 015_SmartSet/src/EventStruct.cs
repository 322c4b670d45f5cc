/*
 * Pairs an event log LoadProfileClass with a DataItem held as its counter.
 */
using SmartSet.Forms;
using SmartSet.Forms.Read;

namespace SmartSet
{
    public struct EventStruct
    {
        public LoadProfileClass EventLogProfile;
        public DataItem EventLogCounter;
    }
}
