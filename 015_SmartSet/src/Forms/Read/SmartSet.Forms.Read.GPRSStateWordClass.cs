/*
 * Treats one DLMS data item as a single chosen option rather than a set of bit flags. The number
 * read from the meter marks only the record whose Bit equals it, and writing sends the Bit of the
 * record marked '1'. Read and Set both go through the DataItem passed to the constructor, and both
 * return false when none was given.
 */
namespace SmartSet.Forms.Read
{
    using System;

    public class GPRSStateWordClass : BaseStatusWordClass, IAction 
    {
        public DataItem dataItemClass;
        private MeterClass meterClass;        

        public GPRSStateWordClass()
        {
            
        }

        public GPRSStateWordClass(MeterClass meter, DataItem dataItem)
        {
            this.meterClass = meter;
            dataItemClass = dataItem;
        }

        public override void DecodeStateWord(uint stateValue)
        {
            for (int i = 0; i < this.stateWordList.Count; i++)
            {
                StateWordRec rec = this.stateWordList[i];
                // Bit is compared as a whole number, not as a bit position. With records for 0, 1
                // and 2 and a stateValue of 2, only the record for 2 becomes '1'.
                rec.Value = ((uint)rec.Bit == stateValue) ? '1' : '0';
                this.stateWordList[i] = rec;
            }
        }

        public override void EncodeStateWord(ref uint stateValue)
        {
            for (int i = 0; i < this.stateWordList.Count; i++)
            {
                var rec = this.stateWordList[i];
                if (rec.Value == '1')
                {
                    // Each '1' record overwrites the result, so when several are marked the last
                    // one in the list wins. When none is marked, the caller's value stays
                    // unchanged.
                    stateValue = rec.Bit;
                }
            }
        }

        public bool Read(BLL.DLMSOperator dlmsOper)
        {
            if (dataItemClass != null)
            {
                dataItemClass.Read(dlmsOper, true);
                // "--", Const.S_ReadNullValue and the empty string all count as no reading. In
                // that case the list keeps its previous values and the method returns false.
                if (dataItemClass.Result.CompareTo("--") != 0
                    && dataItemClass.Result.CompareTo(Const.S_ReadNullValue) != 0
                    && dataItemClass.Result.CompareTo("") != 0)
                {
                    // An exception from Convert.ToUInt32 on a non-numeric result is not caught
                    // here and reaches the caller.
                    DecodeStateWord(Convert.ToUInt32(dataItemClass.Result));
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        public bool Set(BLL.DLMSOperator dlmsOper)
        {
            if (dataItemClass != null)
            {
                // Starting at 0 means that when no record is marked, 0 is sent.
                uint lValue = 0;
                EncodeStateWord(ref lValue);
                return dataItemClass.Set(dlmsOper, lValue, false);
            }
            else
            {
                return false;
            }
        }
    }
}
