/*
 * One schedule row: index, enable flag, the script reference, and switch time, weekdays, special
 * days and date bounds kept as strings.
 */
using System;

namespace Melsazo.DLMS
{
    public struct ScheduleTableEntry
    {
        public UInt16 Index;
        public Boolean Enable;
        public string ScriptLogicName;
        public UInt16 ScriptSelector;
        public string SwitchTime;
        public UInt16 ValidityWindow;
        public string ExecWeekdays;
        public string ExecSpecdays;
        public string BeginDate;
        public string EndDate;
    }
}
