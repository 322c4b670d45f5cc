/*
 * Keeps a meter's special-day (holiday) table as a local list of SpecialDay entries and mirrors
 * changes to the meter through the special days table object of a DLMSOperator, addressed by the
 * oBis value from BaseClass. Whole-table reads and writes use attribute 2, while single entries
 * are written with Insert and removed with Delete; the local list changes only after the meter
 * call reports success. The lookup helpers sort the shared list in place by DayId or Index before
 * binary searching it, so calling them reorders the list every other member sees. The table can
 * also be saved to and loaded from XML files with XmlSerializer.
 */
using System;
using System.Collections.Generic;
using BLL;
using System.Xml;
using Melsazo.DLMS;
using System.Xml.Serialization;
using System.IO;
using Usercontrol;

namespace SmartSet
{
    [Serializable]
    public class Holiday : BaseClass
    {
        /// <summary>
        /// Null when the parameterless constructor is used, so SerialNo, ImportXML and ExportXML
        /// check it before use.
        /// </summary>
        MeterClass meter;

        [XmlIgnore]
        public int MaxDay = 31;
        [XmlElement(ElementName= "LogicName")]
        private string _logicname;
        [XmlElement(ElementName = "SpecialDayEntry")]
        private List<SpecialDay> _spec_day_entry;
        /// <summary>
        /// Handed to the special days table object on SetHoliday along with the entries; it is not
        /// used anywhere else in this class.
        /// </summary>
        private int specialDayFieldDataType = 9;

        /// <summary>
        /// XmlSerializer needs a public parameterless constructor. This one leaves meter and the
        /// list null, so members that use the list either create it on demand or need it set first.
        /// </summary>
        public Holiday()
        {
           
        }

        public Holiday(MeterClass _meter)
        {
            meter = _meter;
            _spec_day_entry = new List<SpecialDay>();
        }

        public string logicname
        {
            get { return _logicname; }
            set { _logicname = value; }
        }

        public List<SpecialDay> spec_day_entry
        {
            get { return _spec_day_entry; }
            set { _spec_day_entry = value; }
        }

        [XmlIgnore]
        public int SpecialDayFieldDataType
        {
            get { return specialDayFieldDataType; }
            set { specialDayFieldDataType = value; }
        }

        public string SerialNo
        {
            // Returns an empty string rather than null when no meter is attached.
            get { if (meter != null) { return meter.serialno; } return ""; }
        }

        /// <summary>
        /// Points the table object at oBis and attribute 2, then reads it; on success the local
        /// list is replaced by the table's SpecialDays. A null operator or a failed Get returns
        /// false and leaves the list as it was.
        /// </summary>
        public bool GetHoliday(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classSepcialDaysTable.OBISCode = oBis;

                dlmsoper.GetClassDLMS.classSepcialDaysTable.AttributeID = 2;
                if (dlmsoper.GetClassDLMS.classSepcialDaysTable.Get())
                {
                    _spec_day_entry = dlmsoper.GetClassDLMS.classSepcialDaysTable.SpecialDays;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Writes the whole local list to attribute 2 together with the field data type. Unlike the
        /// single-entry methods, nothing local changes here.
        /// </summary>
        public bool SetHoliday(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classSepcialDaysTable.OBISCode = oBis;
                dlmsoper.GetClassDLMS.classSepcialDaysTable.AttributeID = 2;
                dlmsoper.GetClassDLMS.classSepcialDaysTable.SpecialDays = _spec_day_entry;
                dlmsoper.GetClassDLMS.classSepcialDaysTable.SpecialDayFieldDataType = specialDayFieldDataType;
                if (dlmsoper.GetClassDLMS.classSepcialDaysTable.Set())
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// The meter insert happens first, and the entry is appended locally only when Insert
        /// returns true, so a failed write leaves the list unchanged.
        /// </summary>
        public bool AddHoliday(SpecialDay _specday, DLMSOperator dlmsoper)
        {
            if (InsertHoldiayToMeter(_specday, dlmsoper))
            {
                AddHoliday(_specday);
                return true;
            }
            else
            {
                return false;
            }           
        }

        public void RemoveHoliday(SpecialDay _specday)
        {
            if (_spec_day_entry != null)
            {
                _spec_day_entry.Remove(_specday);
            }      
        }

        /// <summary>
        /// A linear scan that, unlike DayIDExist, does not reorder the list; it needs
        /// _spec_day_entry to be non-null.
        /// </summary>
        public bool IsUseDayID(byte dayid)
        {
            foreach (SpecialDay s in _spec_day_entry)
            {
                if (s.DayId == dayid)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Returns -1 both when the entry is absent and when no list exists yet.
        /// </summary>
        public int IndexofHolidays(SpecialDay _specday)
        {
            if (spec_day_entry != null)
            {
                return spec_day_entry.IndexOf(_specday);
            }
            else
            {
                return -1;
            }
        }

        /// <summary>
        /// The changed entry is sent with the same Insert call used for adding; the local slot is
        /// replaced only if the meter accepts it.
        /// </summary>
        public bool SetHolidayItem(int index, SpecialDay _specday, DLMSOperator dlmsoper)
        {
            if (InsertHoldiayToMeter(_specday, dlmsoper))
            {
                SetHolidayItem(index, _specday);
                return true;
            }
            else
            {
                return false;
            }
        }

        private bool InsertHoldiayToMeter(SpecialDay _specday, DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classSepcialDaysTable.OBISCode = oBis;

                // Only the single entry is set here; the whole-table SpecialDays value on the
                // table object is not touched.
                dlmsoper.GetClassDLMS.classSepcialDaysTable.SingleSpecialDay = _specday;

                return dlmsoper.GetClassDLMS.classSepcialDaysTable.Insert();
            }
            return false;    
        }

        public void SetHolidayItem(int index, SpecialDay _specday)
        {
            // An out-of-range index is ignored without any error or return value.
            if (spec_day_entry != null && index > -1 && index < spec_day_entry.Count)
            {
                spec_day_entry[index] = _specday;
            }      
        }

        /// <summary>
        /// Deserializes a separate Holiday and copies only its name and entries, so this instance
        /// keeps its own meter. Any exception is shown through the meter, if there is one, and
        /// gives false.
        /// </summary>
        public override bool ImportXML(string filename)
        {
            try
            {
                FileStream fs = new FileStream(filename, FileMode.Open);
                XmlSerializer xmldes = new XmlSerializer(typeof(Holiday));
                Holiday _holiday = (Holiday)xmldes.Deserialize(fs);
                logicname = _holiday.logicname;
                spec_day_entry = _holiday.spec_day_entry;              
                fs.Close();
            }
            catch (Exception ex)
            {
                if (meter != null)
                {
                    meter.ShowStatusText(ex.Message);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Serializes this instance to the file; errors are reported the same way as in ImportXML.
        /// </summary>
        public override bool ExportXML(string filename)
        {
            try
            {
                XmlSerializer xmlser = new XmlSerializer(typeof(Holiday));
                StreamWriter sw = new StreamWriter(filename);
                xmlser.Serialize(sw, this);
                sw.Close();
            }
            catch (Exception ex)
            {
                if (meter != null)
                {
                    meter.ShowStatusText(ex.Message);
                }
                return false;
            }
            return true;
        }

        /// <summary>
        /// Ascending order by DayId; FindDayID needs the list sorted with this comparer.
        /// </summary>
        private int CompareByDayID(SpecialDay x, SpecialDay y)
        {
            if (x.DayId > y.DayId)
            {
                return 1;
            }
            else if (x.DayId < y.DayId)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Binary search over the list sorted by DayId, returning the position of a matching entry
        /// or -1. Example with DayIds [1,3,5] and i=4: mid=1 (3&lt;4) sets low=2, mid=2 (5&gt;4)
        /// sets high=1, the loop ends and -1 is returned.
        /// </summary>
        private int FindDayID(byte i)
        {
            int low = 0;
            int high = _spec_day_entry.Count - 1;
            while (low <= high)
            {
                int mid = (low + high) / 2;
                if (_spec_day_entry[mid].DayId > i)
                {
                    high = mid - 1;
                }
                else if (_spec_day_entry[mid].DayId < i)
                {
                    low = mid + 1;
                }
                else
                {
                    return mid;
                }
            }
            return -1;
        }

        /// <summary>
        /// Reports whether some entry other than specday already uses dayid, for use while an
        /// existing entry is edited. The list is sorted before IndexOf runs, so both positions
        /// refer to the same sorted order.
        /// </summary>
        public bool DayIDExist(byte dayid, SpecialDay specday)
        {
            if (_spec_day_entry != null)
            {
                _spec_day_entry.Sort(new Comparison<SpecialDay>(this.CompareByDayID));
                int _index = FindDayID(dayid);
                if (_index != -1 &&_index < _spec_day_entry.Count && _index != _spec_day_entry.IndexOf(specday))
                {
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

        /// <summary>
        /// Same check without excluding an entry; it also leaves the list sorted by DayId.
        /// </summary>
        public bool DayIDExist(byte dayid)
        {
            if (_spec_day_entry != null)
            {
                _spec_day_entry.Sort(new Comparison<SpecialDay>(this.CompareByDayID));
                if (FindDayID(dayid) != -1)
                {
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

        /// <summary>
        /// Ascending order by Index, used before FindIndex.
        /// </summary>
        private int CompareByIndex(SpecialDay x, SpecialDay y)
        {
            if (x.Index > y.Index)
            {
                return 1;
            }
            else if (x.Index < y.Index)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Binary search over the list sorted by Index; it only reports presence, not position.
        /// </summary>
        private bool FindIndex(byte i)
        {
            int low = 0;
            int high = _spec_day_entry.Count - 1;
            while (low <= high)
            {
                int mid = (low + high) / 2;
                if (_spec_day_entry[mid].Index > i)
                {
                    high = mid - 1;
                }
                else if (_spec_day_entry[mid].Index < i)
                {
                    low = mid + 1;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Finds the lowest Index value not used by any entry. Example: entries with Index 0, 1 and
        /// 3 give 2. If every value in range is taken, 0xFFFF is returned.
        /// </summary>
        public ushort GetHolidayIndex()
        {
            ushort holidayIndex = 0xFFFF;
            if(_spec_day_entry==null)
            {
                _spec_day_entry = new List<SpecialDay>();
            }
            _spec_day_entry.Sort(new Comparison<SpecialDay>(this.CompareByIndex));
            // This branch searches the whole byte range; the other stops at the configured maximum
            // holiday count, inclusive.
            if (Global.IsBeryl06Version)
            {
                for (byte iLoop = 0; iLoop <= 255; iLoop++)
                {
                    if (!FindIndex(iLoop))
                    {
                        return iLoop;
                    }
                }
            }
            else
            {
                for (byte iLoop = 0; iLoop <= Global.Get_FormInitParam_MaxHolidayNum(); iLoop++)
                {
                    if (!FindIndex(iLoop))
                    {
                        return iLoop;
                    }
                }
            }
            return holidayIndex;
        }

        /// <summary>
        /// The meter entry to delete is identified only by its Index. The local entry is removed by
        /// equality only after Delete succeeds.
        /// </summary>
        public bool RemoveHoliday(SpecialDay _specday, DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                dlmsoper.GetClassDLMS.classSepcialDaysTable.OBISCode = oBis;
                dlmsoper.GetClassDLMS.classSepcialDaysTable.Index = _specday.Index;

                if (dlmsoper.GetClassDLMS.classSepcialDaysTable.Delete())          
                {
                    RemoveHoliday(_specday);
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
                             
        /// <summary>
        /// Empties the list while keeping the same list object, creating one first if none exists.
        /// </summary>
        public void InitHoliday()
        {
            if (_spec_day_entry == null)
            {
                _spec_day_entry = new List<SpecialDay>();
            }
            if (_spec_day_entry != null)
            {
                _spec_day_entry.Clear();
            }
        }

        /// <summary>
        /// Appends locally with no duplicate check and no meter call.
        /// </summary>
        public void AddHoliday(SpecialDay _specday)
        {
            if (_spec_day_entry == null)
            {
                _spec_day_entry = new List<SpecialDay>();
            }
            if (_spec_day_entry != null)
            {
                _spec_day_entry.Add(_specday); 
            }
        }
     
        /// <summary>
        /// Leaves the list sorted by Index as a side effect.
        /// </summary>
        internal bool IsExistZeroIndex()
        {
            if (_spec_day_entry == null)
            {
                _spec_day_entry = new List<SpecialDay>();
            }
            _spec_day_entry.Sort(new Comparison<SpecialDay>(this.CompareByIndex));
            return FindIndex(0);
        }

        /// <summary>
        /// Looks for another entry on the same year, month and day of month, comparing the strings
        /// case-insensitively through ToUpper. When editing (bAdd false) the entry equal to
        /// _specday is skipped so it does not match itself; when adding, every entry is checked. If
        /// _specday is not in the list, index is -1 and nothing is skipped.
        /// </summary>
        internal bool HolidayHasExist(CustDateTime _dt, SpecialDay _specday, bool bAdd = false)
        {
            if (_spec_day_entry == null)
            {
                _spec_day_entry = new List<SpecialDay>();                      
            }

            int index = _spec_day_entry.IndexOf(_specday);
            for (int iLoop = 0; iLoop < _spec_day_entry.Count; iLoop++)
            {
                if (bAdd || iLoop != index)
                {
                    SpecialDay tmp_specday = _spec_day_entry[iLoop];

                    if (tmp_specday.Year.ToUpper().CompareTo(_dt.year.ToUpper()) == 0
                        && tmp_specday.Month.ToUpper().CompareTo(_dt.month.ToUpper()) == 0
                        && tmp_specday.DayOfMonth.ToUpper().CompareTo(_dt.dayofmonth.ToUpper()) == 0)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same date check against every entry, with no exclusion.
        /// </summary>
        internal bool HolidayHasExist(CustDateTime _dt)
        {
            if (_spec_day_entry == null)
            {
                _spec_day_entry = new List<SpecialDay>();
            }

            for (int iLoop = 0; iLoop < _spec_day_entry.Count; iLoop++)
            {
                SpecialDay tmp_specday = _spec_day_entry[iLoop];

                if (tmp_specday.Year.ToUpper().CompareTo(_dt.year.ToUpper()) == 0
                    && tmp_specday.Month.ToUpper().CompareTo(_dt.month.ToUpper()) == 0
                    && tmp_specday.DayOfMonth.ToUpper().CompareTo(_dt.dayofmonth.ToUpper()) == 0)
                {
                    return true;
                }
            }
            return false;
        }
          
        /// <summary>
        /// Replaces this table's entries with those of holiday; a null argument just empties the
        /// list.
        /// </summary>
        internal void Copy(Holiday holiday)
        {
            this._spec_day_entry.Clear();
            if (holiday != null)
            {
                this._spec_day_entry.AddRange(holiday.spec_day_entry);
            }
        }

        /// <summary>
        /// Returns 1 when obj is not a Holiday or its list is null. Lists of different length are
        /// ordered by count, for example 3 entries against 5 gives a negative value. Otherwise
        /// entries are compared pairwise by DayId, Index, Year, Month, DayOfMonth and DayOfWeek,
        /// and the first non-zero result is returned, so the same entries in a different order
        /// compare unequal.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (obj != null && obj is Holiday)
            {
                Holiday tmp_holiday = (Holiday)obj;
                if (null != tmp_holiday.spec_day_entry)
                {
                    if (spec_day_entry.Count == tmp_holiday.spec_day_entry.Count)
                    {
                        for (int iLoop = 0; iLoop < spec_day_entry.Count; ++iLoop)
                        {
                            int comparison;
                            comparison = spec_day_entry[iLoop].DayId.CompareTo(tmp_holiday.spec_day_entry[iLoop].DayId);
                            if (comparison != 0)
                                return comparison;
                            comparison = spec_day_entry[iLoop].Index.CompareTo(tmp_holiday.spec_day_entry[iLoop].Index);
                            if (comparison != 0)
                                return comparison;
                            comparison = spec_day_entry[iLoop].Year.CompareTo(tmp_holiday.spec_day_entry[iLoop].Year);
                            if (comparison != 0)
                                return comparison;
                            comparison = spec_day_entry[iLoop].Month.CompareTo(tmp_holiday.spec_day_entry[iLoop].Month);
                            if (comparison != 0)
                                return comparison;
                            comparison = spec_day_entry[iLoop].DayOfMonth.CompareTo(tmp_holiday.spec_day_entry[iLoop].DayOfMonth);
                            if (comparison != 0)
                                return comparison;
                            comparison = spec_day_entry[iLoop].DayOfWeek.CompareTo(tmp_holiday.spec_day_entry[iLoop].DayOfWeek);
                            if (comparison != 0)
                                return comparison;
                        }
                        return 0;
                    }
                    else
                    {
                        return spec_day_entry.Count.CompareTo(tmp_holiday.spec_day_entry.Count);
                    }
                }
                else
                {
                    return 1;
                }
            }
            else
            {
                return 1;
            }
        }
    }

}
