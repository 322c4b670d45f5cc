/*
 * Links one DLMS data item to a list of named flag bits, so a 32-bit register value can be shown
 * and edited bit by bit. Read fetches the item through a DLMSOperator and spreads its unsigned
 * value into filterBitList as '1'/'0' characters. Set packs those characters back into a uint and
 * writes it. Each constructor sets dataItem and filterBitClass before PopulateFilterBitList builds
 * the list that both directions walk.
 */
using System;

using BLL;
using SmartSet.Forms.Read;
using SmartSet.Forms;
using Melsazo.DLMS;
using Utils;

using SmartSet.Common.Forms;

namespace SmartSet.Forms.Dcu
{
    public class DataFilterClass : FilterClass
    {
        protected DataItem dataItem;

        public DataFilterClass()
            : base()
        {
        }

        public DataFilterClass(string obis, IFilterBit filterBit)
            : base()
        {
            oBis = obis;
            // Only the OBIS code comes from the caller; the remaining arguments are fixed
            // literals.
            dataItem = new DataItem("", obis, 1, 2, RegisterType.Undefined, "--");
            filterBitClass = filterBit;
            PopulateFilterBitList();
        }

        public DataFilterClass(DataItem data, IFilterBit filterBit)
            : base()
        {
            dataItem = data;
            filterBitClass = filterBit;
            PopulateFilterBitList();
        }

        public DataFilterClass(DataItem data, FilterBitClass filterBit)
            : base()
        {
            dataItem = data;
            filterBitClass = filterBit;
            PopulateFilterBitList();
        }

        public override void ValueToBitList()
        {
            ParseValueToBitList();
        }

        public override object BitListToValue()
        {
            return EncodeBitListToValue();
        }

        protected virtual object EncodeBitListToValue()
        {
            // Unsigned, as the read parses it: bit 31 set stays a positive 32-bit value.
            uint v = 0;
            for (int i = 0; i < filterBitList.Count; i++)
            {
                StateWordRec r = filterBitList[i];
                if (r.Value == '1')
                {
                    // Example: records for bits 0 and 2 holding '1' give 1 | 4 = 5, and bit 31
                    // alone gives 2147483648.
                    v |= 1u << r.Bit;
                }
            }
            return v;
        }

        protected virtual void ParseValueToBitList()
        {
            if (dataItem != null)
            {
                UInt32 v = Convert.ToUInt32(dataItem.ResultNoUnit);
                for (int i = 0; i < filterBitList.Count; i++)
                {
                    StateWordRec r = filterBitList[i];
                    // Each record whose bit is set in v gets '1' and every other record gets '0';
                    // for a value of 5, bits 0 and 2 become '1' and bit 1 becomes '0'.
                    r.Value = ((1 << r.Bit) & v) > 0 ? '1' : '0';
                    // Writes r back at the same index; if StateWordRec is a value type, changing r
                    // alone would leave the list untouched.
                    filterBitList[i] = r;
                }
            }
        }

        public override bool Read(DLMSOperator dlms)
        {
            if (dlms != null && dataItem != null)
            {
                try
                {
                    dataItem.Read(dlms, true);
                    ParseValueToBitList();
                }
                catch (Exception ex)
                {
                    // A failure in either the read or the parse is logged by its message only and
                    // reported as false.
                    LoggingService.Error(ex.Message);
                    return false;
                }
                return true;
            }
            return false;
        }

        public override bool Set(DLMSOperator dlms)
        {
            if (dataItem != null)
            {
                // Only dataItem is checked here; dlms is passed on as given.
                return dataItem.Set(dlms, BitListToValue(), false);
            }
            return false;
        }

        public override string GetName()
        {
            if (dataItem != null)
            {
                return dataItem.Name;
            }
            return "";
        }
    }
}
