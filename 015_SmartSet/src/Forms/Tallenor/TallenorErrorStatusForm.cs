using System;
using BLL;
using SmartSet.Forms.Dcu;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// The Tallenor error status word shown in the filter form's alarm tab (the tab DcuFilterForm
    /// greys for Tallenor): Read fetches the word and ticks its flags. The word is read only.
    /// </summary>
    public class TallenorErrorStatusForm : DcuFilterForm
    {
        public TallenorErrorStatusForm(DLMSOperator dlms, FilterClass monthlyDataFilter, FilterClass dailyDataFilter, BaseStatusWordClass errorStatus, FilterClass loadProfileFilter)
            : base(dlms, monthlyDataFilter, dailyDataFilter, errorStatus == null ? null : new StatusWordFilter(errorStatus), loadProfileFilter)
        {
        }

        /// <summary>
        /// A status word as a filter: its flags are the bit list.
        /// </summary>
        private class StatusWordFilter : FilterClass
        {
            private readonly BaseStatusWordClass statusWord;
            private uint value;

            public StatusWordFilter(BaseStatusWordClass statusword)
            {
                statusWord = statusword;
                filterBitList = statusWord.stateWordList;
            }

            public override string GetName()
            {
                return "Error Status";
            }

            public override void ValueToBitList()
            {
                statusWord.DecodeStateWord(value);
                filterBitList = statusWord.stateWordList;
            }

            public override object BitListToValue()
            {
                uint v = 0;
                statusWord.EncodeStateWord(ref v);
                return v;
            }

            /// <summary>
            /// A reply of "--" is a failure.
            /// </summary>
            public override bool Read(DLMSOperator dlms)
            {
                string s = Global.GetOBISValue(dlms, statusWord.oBis, "1", 2);
                if (s == "--")
                    return false;
                value = Convert.ToUInt32(s);
                ValueToBitList();
                return true;
            }

            public override bool Set(DLMSOperator dlms)
            {
                return false;
            }
        }
    }
}
