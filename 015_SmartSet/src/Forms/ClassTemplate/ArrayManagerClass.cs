using System;
using System.Collections.Generic;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    /// <summary>
    /// One array manager object (class 123) on the meter, selected by its OBIS code: attribute 2
    /// the array object list, and methods 1 to 5 (retrieve the number of entries, retrieve,
    /// insert, update and remove entries). Each call returns false when the operator is null or
    /// the transfer fails.
    /// </summary>
    public class ArrayManagerClass : BaseClass
    {
        private MeterClass meterClass;
        public List<array_object_list_definition> array_object_list = new List<array_object_list_definition>();

        public ArrayManagerClass(MeterClass meterclass, String obis)
        {
            this.meterClass = meterclass;
            this.oBis = obis;
        }

        private Melsazo.DLMS.ClassArrayManager Select(DLMSOperator dlmsOper)
        {
            Melsazo.DLMS.ClassArrayManager am = dlmsOper.GetClassDLMS._classDLMS.ClassArrayManager;
            am.OBISCode = this.oBis;
            return am;
        }

        private bool Done(DLMSOperator dlmsOper, bool ok)
        {
            if (!ok)
                BLL.ClassDLMS._errMessage = dlmsOper.GetClassDLMS._classDLMS.ResultMessage;
            return ok;
        }

        internal bool Read(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassArrayManager am = Select(dlmsOper);
            am.AttributeID = 2;
            if (!Done(dlmsOper, am.GetRequest()))
                return false;
            array_object_list = am.array_object_list;
            return true;
        }

        internal bool Set(DLMSOperator dlmsOper)
        {
            if (dlmsOper == null)
                return false;
            Melsazo.DLMS.ClassArrayManager am = Select(dlmsOper);
            am.AttributeID = 2;
            am.array_object_list = array_object_list;
            return Done(dlmsOper, am.SetRequest());
        }

        internal bool retrieve_number_of_entries(DLMSOperator dlmsOper, byte array_object_id, ref UInt16 entry_number)
        {
            if (dlmsOper == null)
                return false;
            return Done(dlmsOper, Select(dlmsOper).retrieve_number_of_entries(array_object_id, ref entry_number));
        }

        internal bool retrieve_entries(DLMSOperator dlmsOper, byte array_object_id, UInt16 from_entry, UInt16 to_entry, ref List<object> entries)
        {
            if (dlmsOper == null)
                return false;
            ArrayManagerMethodEntriesInfo info = new ArrayManagerMethodEntriesInfo();
            info.array_object_id = array_object_id;
            info.list_of_entries = new Struct_list_of_entries() { from_entry = from_entry, to_entry = to_entry };
            return Done(dlmsOper, Select(dlmsOper).retrieve_entries(info, ref entries));
        }

        internal bool insert_entry(DLMSOperator dlmsOper, Struct_C123_EntryData data)
        {
            if (dlmsOper == null)
                return false;
            return Done(dlmsOper, Select(dlmsOper).insert_entry(data));
        }

        internal bool update_entry(DLMSOperator dlmsOper, Struct_C123_EntryData data)
        {
            if (dlmsOper == null)
                return false;
            return Done(dlmsOper, Select(dlmsOper).update_entry(data));
        }

        internal bool remove_entries(DLMSOperator dlmsOper, ArrayManagerMethodEntriesInfo data)
        {
            if (dlmsOper == null)
                return false;
            return Done(dlmsOper, Select(dlmsOper).remove_entries(data));
        }
    }
}
