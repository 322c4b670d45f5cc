/*
 * Holds a meter's time-of-use calendar (day, week and season profile lists plus a calendar name)
 * and moves it between memory, XML files and the activity calendar object reached through a
 * DLMSOperator. Each Get and Set method points the operator's shared classActivityCalendar at oBis
 * and at the attribute that IsActiveTariff selects. It then either copies the table read from the
 * meter into the local list, or hands the local list over and writes it. ReadTariff and SetTariff
 * run the day, week and season steps in that order and stop at the first failure. The other
 * helpers find free day IDs and free W/S names, check references between profiles, and order two
 * tariffs list by list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using Melsazo.DLMS;
using Utils;
using BLL;
using System.Xml;


namespace SmartSet
{
    /// <summary>
    /// XmlInclude lets an XmlSerializer built for TariffClass also handle instances of the derived
    /// tariff class named in the attribute.
    /// </summary>
    [Serializable()] [XmlInclude(typeof(SmartSet.Forms.Configure.Amber.AmberTariffClass))]
    public class TariffClass : BaseClass
    {

        /// <summary>
        /// Owning meter. It supplies calendar and SerialNo and receives status text. It is null
        /// after the parameterless constructor, which XmlSerializer uses, so those members then
        /// fall back to 0, "" and silence.
        /// </summary>
        [XmlIgnore()]
        private MeterClass meter = null;
        /// <summary>
        /// Chooses between the active and passive attribute of every Get and Set below. It defaults
        /// to true.
        /// </summary>
        [XmlIgnore()]
        private bool _isActiveTariff = true;
        /// <summary>
        /// The three profile lists stay null after the parameterless constructor until a setter, an
        /// Add method or GetDayID/GetWeekName/GetSeasonName creates them. The Get and Set methods
        /// return false while their list is null.
        /// </summary>
        [XmlIgnore()]
        private List<DayProfile> _DayList;
        [XmlIgnore()]
        private List<WeekProfile> _WeekList;
        [XmlIgnore()]
        private List<SeasonProfile> _SeasonList;
        [XmlIgnore()]
        private string _logicname = null;
        /// <summary>
        /// Used by XmlSerializer in ImportXML. It leaves meter and all three lists null.
        /// </summary>
        public TariffClass()
            : base()
        {
        }

        /// <summary>
        /// Creates empty lists so that the Get methods, which refuse a null list, and Copy, which
        /// clears and refills in place, can run at once.
        /// </summary>
        public TariffClass(MeterClass _meter)
            : base()
        {
            meter = _meter;            
            _DayList = new List<DayProfile>();
            _WeekList = new List<WeekProfile>();
            _SeasonList = new List<SeasonProfile>();
        }

       /// <summary>
       /// Serialized as LogicName. The DLMS calls in this class address the calendar through oBis,
       /// not through this value.
       /// </summary>
       [XmlElement(ElementName = "LogicName")]
        public string logicname
        {
            get { return _logicname; }
            set { _logicname = value; }
        }

        /// <summary>
        /// Stored in calendarName. GetCalendarName fills it from the meter, and SetCalendarName and
        /// its XML variant send it.
        /// </summary>
        [XmlElement(ElementName = "CalendarName")]
        public string CalendarName
        {
            get { return calendarName; }
            set { calendarName = value; }
        }

        /// <summary>
        /// Not serialized. It gives 0 when no meter is attached.
        /// </summary>
        [XmlIgnore()]
        public int calendar
        {
            get
            {
                if (meter != null)
                {
                    return meter.calendar;
                }
                return 0;
            }
        }

        /// <summary>
        /// Serialized with the tariff. The attribute pairs it selects are 2/6 for the calendar
        /// name, 3/7 for seasons, 4/8 for weeks and 5/9 for days (active/passive).
        /// </summary>
        public bool IsActiveTariff
        {
            get { return _isActiveTariff; }
            set { _isActiveTariff = value; }
        }


        /// <summary>
        /// Defaults to 9. It is copied onto the shared calendar object only just before a season
        /// write.
        /// </summary>
        private int seasonProfileStartTimeDataType = 9;
        /// <summary>
        /// Returns the list itself, not a copy, so changes made by the caller change this tariff. A
        /// new list assigned here replaces the reference.
        /// </summary>
        public List<DayProfile> DayList
        {
            get { return _DayList; }
            set { _DayList = value; }
        }

        public List<WeekProfile> WeekList
        {
            get { return _WeekList; }
            set { _WeekList = value; }
        }

        public List<SeasonProfile> SeasonList
        {
            get { return _SeasonList; }
            set { _SeasonList = value; }
        }

        /// <summary>
        /// Read-only, so XmlSerializer leaves it out of exported files.
        /// </summary>
        public string SerialNo
        {
            get
            {
                if (meter != null)
                {
                    return meter.serialno;
                }
                return "";
            }
        }

        /// <summary>
        /// Public and read-write, so it is written to and read from XML, but ImportXML does not
        /// copy it from the file into this instance.
        /// </summary>
        public int SeasonProfileStartTimeDataType
        {
            get { return seasonProfileStartTimeDataType; }
            set { seasonProfileStartTimeDataType = value; }
        }
        /// <summary>
        /// Defaults to 9. It is copied onto the shared calendar object just before a day write in
        /// SetDayTariff.
        /// </summary>
        private int dayProfileStartTimeDataType = 9;
        public int DayProfileStartTimeDataType
        {
            get { return dayProfileStartTimeDataType; }
            set { dayProfileStartTimeDataType = value; }
        }

        /// <summary>
        /// Backing field of CalendarName. The value reaches XML through that property.
        /// </summary>
        [XmlIgnore()]
        private string calendarName; 

        /// <summary>
        /// Creates the list on first use. It does no ID check, so two profiles with the same Id can
        /// be added. GetDayID gives a free ID to use beforehand.
        /// </summary>
        public void AddDayProfile(DayProfile dayprofile)
        {
            if (_DayList == null)
            {
                _DayList = new List<DayProfile>();
            }
            _DayList.Add(dayprofile);
        }

        /// <summary>
        /// Serializes this whole object with XmlSerializer: every public read-write property,
        /// including the three lists and the data types. On any exception it shows the message
        /// through the meter, when there is one, and returns false.
        /// </summary>
        public override bool ExportXML(string filename)
        {
            try
            {
                XmlSerializer xs = new XmlSerializer(typeof(TariffClass));
                StreamWriter sw = new StreamWriter(filename);
                xs.Serialize(sw, this);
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
        /// Deserializes the file into a separate instance and takes over only the logic name, the
        /// calendar name and the three lists. IsActiveTariff and the two start-time data types of
        /// this instance stay as they were.
        /// </summary>
        public override bool ImportXML(string filename)
        {
            try
            {
                FileStream fs = new FileStream(filename, System.IO.FileMode.Open);
                XmlSerializer serializer = new XmlSerializer(typeof(TariffClass));
                TariffClass tariffclass = (TariffClass)serializer.Deserialize(fs);
                this.logicname = tariffclass.logicname;
                this.CalendarName = tariffclass.CalendarName;
                // The lists are taken by reference from the temporary instance, so the list
                // objects held before the import are dropped, not refilled.
                this._DayList = tariffclass.DayList;
                this._WeekList = tariffclass.WeekList;
                this._SeasonList = tariffclass.SeasonList;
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

            if (meter != null)
            {
                // Reached only when the whole read and copy completed without an exception.
                meter.ShowStatusText("Import tou file OK");
            }

            return true;
        }

        /// <summary>
        /// Requires both the operator and _DayList to be non-null, and otherwise returns false
        /// without a status message. After a successful Get it replaces the local list with the
        /// table read from the meter.
        /// </summary>
        public bool GetDayTariff(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null && this._DayList != null)
            {
                dlmsoper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                // 5 reads the active day profile table and 9 the passive one, matching the table
                // picked after the Get.
                dlmsoper.GetClassDLMS.classActivityCalendar.AttributeID = Convert.ToByte(_isActiveTariff == true ? 5 : 9);
                if (dlmsoper.GetClassDLMS.classActivityCalendar.Get())
                {
                    // The local list is cleared before the null check below, so a null table
                    // returns false with the local days already gone.
                    this._DayList.Clear();
                    List<DayProfile> dplist = null;
                    if (_isActiveTariff == true)
                    {
                        dplist = dlmsoper.GetClassDLMS.classActivityCalendar.ActiveDayProfileTable;
                    }
                    else
                    {
                        dplist = dlmsoper.GetClassDLMS.classActivityCalendar.PassiveDayProfileTable;
                    }
                    if (dplist == null)
                    {
                        return false;
                    }
                    // An empty table from the meter still returns true and leaves _DayList empty.
                    if (dplist.Count > 0)
                    {
                        _DayList.AddRange(dplist);
                    }
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_ReadDayTarFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage,en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Same flow as GetDayTariff, for seasons: attribute 3 (active) or 7 (passive). The local
        /// list is cleared before the table is checked.
        /// </summary>
        public bool GetSeasonTariff(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null && this._SeasonList != null)
            {
                dlmsoper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                dlmsoper.GetClassDLMS.classActivityCalendar.AttributeID = Convert.ToByte(_isActiveTariff == true ? 3 : 7);
                if (dlmsoper.GetClassDLMS.classActivityCalendar.Get())
                {
                    this._SeasonList.Clear();
                    List<SeasonProfile> splist = null;
                    if (_isActiveTariff == true)
                    {
                        splist = dlmsoper.GetClassDLMS.classActivityCalendar.ActiveSeasonProfileTable;
                    }
                    else
                    {
                        splist = dlmsoper.GetClassDLMS.classActivityCalendar.PassiveSeasonProfileTable;
                    }
                    if (splist == null)
                    {
                        return false;
                    }
                    if (splist.Count > 0)
                    {
                        _SeasonList.AddRange(splist);
                    }
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_ReadSeaTarFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }

            }
            return false;
        }

        /// <summary>
        /// Writes the local day list to the meter, or, when IsDoSaveToBinFile is true, only builds
        /// the request for the bin file. It returns false without a message when the operator or
        /// the list is null.
        /// </summary>
        public bool SetDayTariff(DLMSOperator dlmsoper,bool IsDoSaveToBinFile=false)
        {
            if (dlmsoper != null)
            {
                if (this._DayList != null)
                {
                    // Sorts _DayList in place by ascending Id, so the caller's list order changes
                    // too. Later CompareDayTariff calls compare in this sorted order.
                    this._DayList.Sort(new Comparison<DayProfile>(CompareByDayID));
                    dlmsoper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                    dlmsoper.GetClassDLMS.classActivityCalendar.AttributeID = Convert.ToByte(_isActiveTariff == true ? 5 : 9);
                    if (_isActiveTariff == true)
                    {
                        // The calendar object gets the reference to this tariff's list, not a copy
                        // of it.
                        dlmsoper.GetClassDLMS.classActivityCalendar.ActiveDayProfileTable = this._DayList;
                    }
                    else
                    {
                        dlmsoper.GetClassDLMS.classActivityCalendar.PassiveDayProfileTable = this._DayList;
                    }
                    // Set again before every day write because the calendar object is shared and
                    // keeps the last value assigned by any caller.
                    dlmsoper.GetClassDLMS.classActivityCalendar.DayProfileStartTimeDataType = dayProfileStartTimeDataType;
                    // In bin-file mode, Set only builds the request PDU and does not send it. The
                    // PDU is then appended to the bin file, and the flag is reset so that later
                    // Sets talk to the meter again. The flag is reset on failure or exception too.
                    if (IsDoSaveToBinFile == true)
                    {
                        dlmsoper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                        try
                        {
                            if (dlmsoper.GetClassDLMS.classActivityCalendar.Set())
                            {
                                Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsoper.GetClassDLMS.JustReturnSetPduValue);
                                dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;
                                ShowStatusText(Const.S_SaveToBinFile + "day profile table passive " + Const.S_Succ,en_state.en_normal);
                                return true;
                            }
                            else
                            {
                                dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;
                                ShowStatusText(Const.S_SaveToBinFile + "day profile table passive Failed:" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_normal);
                                return false;
                            }
                        }
                        finally
                        {
                            dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;
                        }
                    }
                    else
                    {

                        // Direct mode: Set talks to the meter, and the outcome is shown with the
                        // matching success or failure text.
                        if (dlmsoper.GetClassDLMS.classActivityCalendar.Set())
                        {

                            ShowStatusText(Const.S_SetDayTarSucc,en_state.en_normal);
                            return true;
                        }
                        else
                        {

                            ShowStatusText(Const.S_SetDayTarFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage,en_state.en_error);
                            return false;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Prepares the calendar object exactly as SetDayTariff does, including the in-place sort,
        /// but neither sets the start-time data type nor calls Set. It returns the element that
        /// GetXML_SetWithList builds in xmldoc for the current AttributeID and table. It returns
        /// null when the operator or the list is null.
        /// </summary>
        public XmlElement GetXML_SetWithList_SetDayTariff(DLMSOperator dlmsoper,  XmlDocument xmldoc)
        {
            if (dlmsoper != null)
            {
                if (this._DayList != null)
                {
                    this._DayList.Sort(new Comparison<DayProfile>(CompareByDayID));
                    dlmsoper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                    dlmsoper.GetClassDLMS.classActivityCalendar.AttributeID = Convert.ToByte(_isActiveTariff == true ? 5 : 9);
                    if (_isActiveTariff == true)
                    {
                        dlmsoper.GetClassDLMS.classActivityCalendar.ActiveDayProfileTable = this._DayList;
                    }
                    else
                    {
                        dlmsoper.GetClassDLMS.classActivityCalendar.PassiveDayProfileTable = this._DayList;
                    }
                    return dlmsoper.GetClassDLMS.classActivityCalendar.GetXML_SetWithList(xmldoc);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Forwards status text to the owning meter. It does nothing for instances without a meter,
        /// such as deserialized ones.
        /// </summary>
        private void ShowStatusText(string p,en_state en_state)
        {
            if(meter !=null)
            {
                meter.ShowStatusText(p, en_state);
            }

        }
        /// <summary>
        /// Week counterpart of SetDayTariff with attribute 4 (active) or 8 (passive). The list is
        /// sent in its current order, without sorting, and no start-time data type is assigned.
        /// </summary>
        public bool SetWeekTariff(DLMSOperator dlmsoper,bool IsDoSaveToBinFile=false)
        {
            if (dlmsoper != null)
            {
                if (this._WeekList != null)
                {
                    dlmsoper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                    dlmsoper.GetClassDLMS.classActivityCalendar.AttributeID = Convert.ToByte(_isActiveTariff == true ? 4 : 8);
                    if (_isActiveTariff == true)
                    {
                        dlmsoper.GetClassDLMS.classActivityCalendar.ActiveWeekProfileTable = this._WeekList;
                    }
                    else
                    {
                        dlmsoper.GetClassDLMS.classActivityCalendar.PassiveWeekProfileTable = this._WeekList;
                    }

                    // Bin-file mode: the request built by Set is handed to the bin file, and
                    // IsJustReturnSetPdu is cleared in both the success and failure branches.
                    if(IsDoSaveToBinFile==true)
                    {
                        dlmsoper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                        if (dlmsoper.GetClassDLMS.classActivityCalendar.Set())
                        {
                            Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsoper.GetClassDLMS.JustReturnSetPduValue);
                            dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;
                            ShowStatusText(Const.S_SaveToBinFile + "week tariff " + Const.S_Succ,en_state.en_normal);
                            return true;
                        }
                        else
                        {
                            dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;
                            ShowStatusText(Const.S_SaveToBinFile + "week tariff Failed:" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_normal);
                            return false;
                        }
                    }
                    else
                    {

                        
                        if (dlmsoper.GetClassDLMS.classActivityCalendar.Set())
                        {

                            ShowStatusText(Const.S_SetWeekSucc,en_state.en_normal);
                            return true;
                        }
                        else
                        {

                            ShowStatusText(Const.S_SetWeekFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage,en_state.en_error);
                            return false;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Week counterpart of GetXML_SetWithList_SetDayTariff. It assigns attribute 4 or 8 and the
        /// week list, then returns the element built for xmldoc, or null when the operator or the
        /// list is null.
        /// </summary>
        public XmlElement GetXML_SetWithList_SetWeekTariff(DLMSOperator dlmsoper, XmlDocument xmldoc)
        {
            if (dlmsoper != null)
            {
                if (this._WeekList != null)
                {
                    dlmsoper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                    dlmsoper.GetClassDLMS.classActivityCalendar.AttributeID = Convert.ToByte(_isActiveTariff == true ? 4 : 8);
                    if (_isActiveTariff == true)
                    {
                        dlmsoper.GetClassDLMS.classActivityCalendar.ActiveWeekProfileTable = this._WeekList;
                    }
                    else
                    {
                        dlmsoper.GetClassDLMS.classActivityCalendar.PassiveWeekProfileTable = this._WeekList;
                    }
                    return dlmsoper.GetClassDLMS.classActivityCalendar.GetXML_SetWithList(xmldoc);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }
        /// <summary>
        /// Season counterpart of SetDayTariff with attribute 3 (active) or 7 (passive). It copies
        /// seasonProfileStartTimeDataType onto the shared calendar before writing and does not sort
        /// the list.
        /// </summary>
        public bool SetSeasonTariff(DLMSOperator dlmsoper,bool IsDoSaveToBinFile=false)
        {
            if (dlmsoper != null)
            {
                if (this._SeasonList != null)
                {
                    dlmsoper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                    dlmsoper.GetClassDLMS.classActivityCalendar.AttributeID = Convert.ToByte(_isActiveTariff == true ? 3 : 7);
                    if (_isActiveTariff == true)
                    {
                        dlmsoper.GetClassDLMS.classActivityCalendar.ActiveSeasonProfileTable = this._SeasonList;
                    }
                    else
                    {
                        dlmsoper.GetClassDLMS.classActivityCalendar.PassiveSeasonProfileTable = this._SeasonList;
                    }
                    // Must precede Set so that the encoder uses this tariff's season start-time
                    // type rather than whatever another caller left.
                    dlmsoper.GetClassDLMS.classActivityCalendar.SeasonProfileStartTimeDataType = seasonProfileStartTimeDataType;
                    if (IsDoSaveToBinFile == true)
                    {
                        dlmsoper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                        if (dlmsoper.GetClassDLMS.classActivityCalendar.Set())
                        {
                            Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsoper.GetClassDLMS.JustReturnSetPduValue);
                            dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;
                            ShowStatusText(Const.S_SaveToBinFile + "season tariff " + Const.S_Succ,en_state.en_normal);
                            return true;
                        }
                        else
                        {
                            dlmsoper.GetClassDLMS.IsJustReturnSetPdu = false;
                            ShowStatusText(Const.S_SaveToBinFile + "season tariff Failed:" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_normal);
                            return false;
                        }
                    }
                    else
                    {

                       
                        if (dlmsoper.GetClassDLMS.classActivityCalendar.Set())
                        {

                            ShowStatusText(Const.S_SetSeaTarSucc,en_state.en_normal);
                            return true;
                        }
                        else
                        {

                            ShowStatusText(Const.S_SetSeaTarFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage,en_state.en_error);
                            return false;
                        }
                    }
                }
                return false;
            }
            return false;
        }

        /// <summary>
        /// Season counterpart of the XML builders. It assigns attribute 3 or 7 and the season list,
        /// then returns the element for xmldoc, or null when the operator or the list is null.
        /// </summary>
        public XmlElement GetXML_SetWithList_SetSeasonTariff(DLMSOperator dlmsoper, XmlDocument xmldoc)
        {
            if (dlmsoper != null)
            {
                if (this._SeasonList != null)
                {
                    dlmsoper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                    dlmsoper.GetClassDLMS.classActivityCalendar.AttributeID = Convert.ToByte(_isActiveTariff == true ? 3 : 7);
                    if (_isActiveTariff == true)
                    {
                        dlmsoper.GetClassDLMS.classActivityCalendar.ActiveSeasonProfileTable = this._SeasonList;
                    }
                    else
                    {
                        dlmsoper.GetClassDLMS.classActivityCalendar.PassiveSeasonProfileTable = this._SeasonList;
                    }
                    return dlmsoper.GetClassDLMS.classActivityCalendar.GetXML_SetWithList(xmldoc);
                }
                else
                {
                    return null;
                }
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Week counterpart of GetDayTariff with attribute 4 or 8. A null table from the meter
        /// returns false after the local list has already been cleared.
        /// </summary>
        public bool GetWeekTariff(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null && this._WeekList != null)
            {
                dlmsoper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                dlmsoper.GetClassDLMS.classActivityCalendar.AttributeID = Convert.ToByte(_isActiveTariff == true ? 4 : 8);
                if (dlmsoper.GetClassDLMS.classActivityCalendar.Get())
                {
                    this._WeekList.Clear();
                    List<WeekProfile> wplist = null;
                    if (_isActiveTariff == true)
                    {
                        wplist = dlmsoper.GetClassDLMS.classActivityCalendar.ActiveWeekProfileTable;
                    }
                    else
                    {
                        wplist = dlmsoper.GetClassDLMS.classActivityCalendar.PassiveWeekProfileTable;
                    }
                    if (wplist == null)
                    {
                        return false;
                    }
                    if (wplist.Count > 0)
                    {
                        _WeekList.AddRange(wplist);
                    }
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_ReadWeekTarFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage,en_state.en_error);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// List.Remove drops the first element equal to the argument. IsUseDayID is the method here
        /// that tells whether a week profile still points at that day Id.
        /// </summary>
        public void RemoveDayProfile(DayProfile dayprofile)
        {
            if (_DayList != null)
            {
                _DayList.Remove(dayprofile);
            }
        }

        /// <summary>
        /// Creates the list on first use. It does no name check; IsUseWeekName and GetWeekName help
        /// to avoid duplicate names.
        /// </summary>
        public void AddWeekProfile(WeekProfile weekprofile)
        {
            if (_WeekList == null)
            {
                _WeekList = new List<WeekProfile>();
            }
            _WeekList.Add(weekprofile);
        }

        /// <summary>
        /// Removes the first equal element. SeasonUseWeekName tells whether a season still refers
        /// to a week name.
        /// </summary>
        public void RemoveWeekProfile(WeekProfile weekprofile)
        {
            if (this._WeekList != null)
            {
                this._WeekList.Remove(weekprofile);
            }
        }

        /// <summary>
        /// Creates the list on first use. SeasonNameExist and GetSeasonName help to avoid duplicate
        /// names.
        /// </summary>
        public void AddSeasonProfile(SeasonProfile seasonprofile)
        {
            if (_SeasonList == null)
            {
                _SeasonList = new List<SeasonProfile>();
            }
            _SeasonList.Add(seasonprofile);
        }
        public void RemoveSeasonProfile(SeasonProfile seasonprofile)
        {
            if (_SeasonList != null)
            {
                _SeasonList.Remove(seasonprofile);
            }
        }

        /// <summary>
        /// Ascending order by Id. Equal IDs give 0, and List.Sort is not stable, so profiles that
        /// share an Id may end up in either order.
        /// </summary>
        private int CompareByDayID(DayProfile x, DayProfile y)
        {
            if (x.Id > y.Id)
            {
                return 1;
            }
            else if (x.Id < y.Id)
            {
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Returns the smallest Id from 0 to 55 that no day profile uses, or 255 when all 56 are
        /// taken. Example: IDs {3, 0, 1} sort to [0, 1, 3]; 0 and 1 are found and 2 is not, so 2 is
        /// returned.
        /// </summary>
        public byte GetDayID()
        {
            byte DayID = 255;
            if (_DayList == null)
            {
                _DayList = new List<DayProfile>();
            }
            // The sort is required because FindDayID is a binary search over _DayList.
            _DayList.Sort(new Comparison<DayProfile>(CompareByDayID));
            for (byte id = 0; id < 56; id++)
            {
                if (FindDayID(id) == false)
                {
                    return id;
                }
            }

            return DayID;
        }


        /// <summary>
        /// Binary search for Id i. It needs _DayList non-null and sorted by ascending Id. Example
        /// with IDs [0, 1, 3] and i = 2: mid 1 has Id 1 &lt; 2, so lef becomes 2; mid 2 has Id 3
        /// &gt; 2, so rig becomes 1; the loop ends and it returns false.
        /// </summary>
        private bool FindDayID(byte i)
        {
            int lef = 0;
            int rig = _DayList.Count - 1;
            int mid = 0;

            while (lef <= rig)
            {
                mid = (lef + rig) / 2;
                if (_DayList[mid].Id > i)
                {
                    rig = mid - 1;
                }
                else if (_DayList[mid].Id < i)
                {
                    lef = mid + 1;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// True when any week profile assigns this day's Id to any of the seven weekdays. It walks
        /// _WeekList directly, so that list must exist.
        /// </summary>
        public bool IsUseDayID(DayProfile dayprofile)
        {
            foreach (WeekProfile wp in _WeekList)
            {
                if (wp.Monday == dayprofile.Id)
                {
                    return true;
                }
                if (wp.Tuesday == dayprofile.Id)
                {
                    return true;
                }
                if (wp.Wednesday == dayprofile.Id)
                {
                    return true;
                }
                if (wp.Thursday == dayprofile.Id)
                {
                    return true;
                }
                if (wp.Friday == dayprofile.Id)
                {
                    return true;
                }
                if (wp.Saturday == dayprofile.Id)
                {
                    return true;
                }
                if (wp.Sunday == dayprofile.Id)
                {
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// Needs the operator and a ConnectOk result for Global.connectkey, and otherwise returns
        /// false silently. It reads days, weeks, seasons and then the calendar name, adding 10
        /// progress after each of the four steps. A failure stops the run, but lists read before it
        /// keep their new contents.
        /// </summary>
        public bool ReadTariff(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                if (dlmsoper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
                {
                    if (GetDayTariff(dlmsoper))
                    {
                        ShowStatusText(Const.S_ReadDayTarSucc,en_state.en_normal);
                    }
                    else
                    {
                        // Follows any detailed message GetDayTariff already showed with a shorter
                        // failure text.
                        ShowStatusText(Const.S_ReadDayTarFail,en_state.en_error);
                        return false;
                    }


                    UpdateProgress(10);

                    if (GetWeekTariff(dlmsoper))
                    {
                        ShowStatusText(Const.S_ReadWeekTarSucc,en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadWeekTarFail,en_state.en_error);
                        return false;
                    }

                    UpdateProgress(10);

                    if (GetSeasonTariff(dlmsoper))
                    {
                        ShowStatusText(Const.S_ReadSeaTarSucc,en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadSeaTarFail,en_state.en_error);
                        return false;
                    }

                    UpdateProgress(10);

                    // Calls the virtual hook. In this class it only returns true, so CalendarName
                    // is left unchanged unless a derived class reads it, for example through
                    // GetCalendarName.
                    if(ReadCalendarName(dlmsoper)==false)
                    {
                        return false;
                    }
                    UpdateProgress(10);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Extension point for derived tariff types. The base version reads nothing and reports
        /// success.
        /// </summary>
        protected virtual bool ReadCalendarName(DLMSOperator dlmsoper )
        {
           
          
            return true;
        }

        /// <summary>
        /// Reads attribute 2 (active) or 6 (passive) and stores the matching name in CalendarName.
        /// It returns false without a status message when the operator is null or the Get fails.
        /// </summary>
        public bool GetCalendarName(DLMSOperator dlmsOper)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classActivityCalendar.AttributeID = Convert.ToByte(IsActiveTariff == true ? 2 : 6);
                if (dlmsOper.GetClassDLMS.classActivityCalendar.Get())
                {
                    if (IsActiveTariff == true)
                    {
                        CalendarName = dlmsOper.GetClassDLMS.classActivityCalendar.ActiveCalendarName;
                    }
                    else
                    {
                        CalendarName = dlmsOper.GetClassDLMS.classActivityCalendar.PassiveCalendarName;
                    }
                    return true;
                }
            }
            return false;
        }
        /// <summary>
        /// Needs a ConnectOk connection for Global.connectkey. It writes days, weeks and seasons in
        /// direct mode, adding 20 progress after each, and stops at the first failure. The calendar
        /// name is not written here; WriteCalendarName does that.
        /// </summary>
        public bool SetTariff(DLMSOperator dlmsoper)
        {
            if (dlmsoper != null)
            {
                if (dlmsoper.Connected(Global.connectkey) == ConnectResult.ConnectOk)
                {

                    if (SetDayTariff(dlmsoper,false))
                    {
                        ShowStatusText(Const.S_SetDayTarSucc,en_state.en_normal);
                        UpdateProgress(20);
                    }
                    else
                    {
                        ShowStatusText(Const.S_SetDayTarFail,en_state.en_error);
                        return false;
                    }

                    if (SetWeekTariff(dlmsoper,false))
                    {
                        ShowStatusText(Const.S_SetWeekSucc,en_state.en_normal);
                        UpdateProgress(20);
                    }
                    else
                    {
                        ShowStatusText(Const.S_SetWeekFail,en_state.en_error);
                        return false;
                    }

                    if (SetSeasonTariff(dlmsoper,false))
                    {
                        ShowStatusText(Const.S_SetSeaTarSucc,en_state.en_normal);
                        UpdateProgress(20);
                    }
                    else
                    {
                        ShowStatusText(Const.S_SetSeaTarFail,en_state.en_error);
                        return false;
                    }


                    return true;
                }
                return false;
            }
            return false;
        }
        /// <summary>
        /// Extension point for derived tariff types. The base version writes CalendarName in direct
        /// mode through SetCalendarName, then shows a status text for the result.
        /// </summary>
        protected virtual bool WriteCalendarName(DLMSOperator dlmsoper )
        {
            if (SetCalendarName(dlmsoper, false))
            {
                ShowStatusText(Const.S_SetSeaTarSucc, en_state.en_normal);
                
            }
            else
            {
                ShowStatusText(Const.S_SetSeaTarFail, en_state.en_error);
                return false;
            }

            return true;
        }

        /// <summary>
        /// True when any week name, passed through Global.GetTariffWeekSeasonName(name, true),
        /// equals weekname. _WeekList must exist.
        /// </summary>
        public bool IsUseWeekName(string weekname)
        {
            foreach (WeekProfile wp in _WeekList)
            {
                if (Global.GetTariffWeekSeasonName(wp.Name, true) == weekname)
                {
                    return true;
                }
            }
            return false;
        }



        /// <summary>
        /// Returns -1 when the profile is not in the list. The index fits IsUseWeekName(name,
        /// index) and SetWeekItem.
        /// </summary>
        public int IndexOfWeekList(WeekProfile week)
        {
            return this._WeekList.IndexOf(week);
        }

        /// <summary>
        /// Same test as IsUseWeekName(string) but skips position index, so a profile being edited
        /// does not clash with its own name. An index of -1 checks every entry.
        /// </summary>
        public bool IsUseWeekName(string weekname, int index)
        {
            for (int i = 0; i < _WeekList.Count; i++)
            {
                WeekProfile wp = _WeekList[i];
                if (i == index)
                {
                    continue;
                }

                if (Global.GetTariffWeekSeasonName(wp.Name, true) == weekname)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the entry at index in place. A null list or an index outside 0..Count-1 is
        /// ignored without notice.
        /// </summary>
        public void SetWeekItem(int index, WeekProfile week)
        {
            if (this._WeekList != null && index > -1 && index < _WeekList.Count)
            {
                this._WeekList[index] = week;
            }
        }

        /// <summary>
        /// Compares each season's WeekProfileName with weekname as stored, without the name
        /// conversion that IsUseWeekName applies. It returns false when the season list is null.
        /// </summary>
        public bool SeasonUseWeekName(string weekname)
        {
            if (_SeasonList != null)
            {
                foreach (SeasonProfile sp in _SeasonList)
                {
                    if (sp.WeekProfileName == weekname)
                    {
                        return true;
                    }
                }
            }
            return false;
        }


        /// <summary>
        /// True when any season name, passed through Global.GetTariffWeekSeasonName(name, true),
        /// equals seasonname. _SeasonList must exist.
        /// </summary>
        public bool SeasonNameExist(string seasonname)
        {
            foreach (SeasonProfile sp in _SeasonList)
            {
                if (Global.GetTariffWeekSeasonName(sp.Name, true) == seasonname)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Returns -1 when the season is not in the list. The index fits SeasonNameExist(index,
        /// name) and SetSeasonItem.
        /// </summary>
        public int IndexOfSeasonList(SeasonProfile season)
        {
            return this._SeasonList.IndexOf(season);
        }

        /// <summary>
        /// Index comes first here, unlike IsUseWeekName. The entry at index is skipped so an edited
        /// season can keep its own name.
        /// </summary>
        public bool SeasonNameExist(int index, string seasonname)
        {
            for (int i = 0; i < _SeasonList.Count; i++)
            {
                SeasonProfile sp = _SeasonList[i];
                if (i == index)
                {
                    continue;
                }

                if (Global.GetTariffWeekSeasonName(sp.Name, true) == seasonname)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Replaces the season at index in place. A null list or an out-of-range index is ignored.
        /// </summary>
        public void SetSeasonItem(int index, SeasonProfile season)
        {
            if (this._SeasonList != null && index > -1 && index < _SeasonList.Count)
            {
                this._SeasonList[index] = season;
            }
        }


        /// <summary>
        /// Runs the binary search on _DayList in its current order, so the answer holds only after
        /// the list was sorted by Id, as GetDayID and SetDayTariff do.
        /// </summary>
        public bool IsExistZeroDayID()
        {
            return FindDayID(0);
        }

        /// <summary>
        /// True when some season starts on month "01", day "01", compared as strings, or when there
        /// are no seasons at all. It returns false when seasons exist but none starts on that date.
        /// </summary>
        public bool IsSeasonFromFirst()
        {
            if (this._SeasonList.Count > 0)
            {
                foreach (SeasonProfile sp in _SeasonList)
                {
                    if (sp.StartTime.Month == "01" && sp.StartTime.Dayofmonth == "01")
                    {
                        return true;
                    }
                }
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Sorts the week list by the number after its first character and returns the first free
        /// name from W01 to W08. Example: W01, W04, W02 sort to W01, W02, W04, so "W03" is
        /// returned. It returns an empty string when all eight numbers are used.
        /// </summary>
        public string GetWeekName()
        {
            if (this._WeekList == null)
            {
                _WeekList = new List<WeekProfile>();
            }
            _WeekList.Sort(new Comparison<WeekProfile>(CompareByWeekID));
            for (int id = 1; id <= 8; id++)
            {
                if (FindWeekID(id) == false)
                {
                    // D2 pads to two digits, so 3 becomes "03" and the name "W03".
                    return "W" + id.ToString("D2");
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Binary search for week number i over a list that CompareByWeekID has sorted. A name
        /// whose suffix does not parse is logged and counts as 0.
        /// </summary>
        private bool FindWeekID(int i)
        {
            int lef = 0;
            int rig = _WeekList.Count - 1;
            int mid = 0;

            while (lef <= rig)
            {
                mid = (lef + rig) / 2;
                int v = 0;
                try
                {
                    // Substring(1) drops the first character, so "W03" yields "03" and then 3.
                    v = Convert.ToInt32(_WeekList[mid].Name.Substring(1));
                }
                catch(Exception ex)
                {
                    LoggingService.Error(ex.Message);
                    v = 0;
                } 
                if (v > i)
                {
                    rig = mid - 1;
                }
                else if (v < i)
                {
                    lef = mid + 1;
                }
                else
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Orders week profiles by the number after the first character of Name. A name that cannot
        /// be parsed counts as 0 and sorts before W01, matching how FindWeekID reads it.
        /// </summary>
        private int CompareByWeekID(WeekProfile x, WeekProfile y)
        {
            int xint = 0;
            try
            {
                xint = Convert.ToInt32(x.Name.Substring(1));
            }
            catch
            {
                xint = 0;
            }

            int yint = 0;
            try
            {
                yint = Convert.ToInt32(y.Name.Substring(1));
            }
            catch
            {
                yint = 0;
            }


            if (xint > yint)
            {
                return 1;
            }
            else if (xint < yint)
            {
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Season counterpart of GetWeekName. It returns the first free name from S01 to S08 after
        /// sorting by number, or an empty string when all eight are used.
        /// </summary>
        public string GetSeasonName()
        {
            if (this._SeasonList == null)
            {
                _SeasonList = new List<SeasonProfile>();
            }
            _SeasonList.Sort(new Comparison<SeasonProfile>(CompareBySeasonID));
            for (int id = 1; id <= 8; id++)
            {
                if (FindSeasonID(id) == false)
                {
                    return "S" + id.ToString("D2");
                }
            }
            return string.Empty;
        }

        /// <summary>
        /// Binary search for season number i over a list sorted by CompareBySeasonID. Any name
        /// whose suffix does not parse counts as 0, and unlike FindWeekID this is not logged.
        /// </summary>
        private bool FindSeasonID(int i)
        {
            int lef = 0;
            int rig = _SeasonList.Count - 1;
            int mid = 0;

            while (lef <= rig)
            {
                mid = (lef + rig) / 2;
                try
                {
                    int v = 0;
                    try
                    {
                        // The inner catch leaves v at 0, so bad names compare like number 0.
                        v = Convert.ToInt32(_SeasonList[mid].Name.Substring(1));
                    }
                    catch
                    {
                    }
                    if (v > i)
                    {
                        rig = mid - 1;
                    }
                    else if (v < i)
                    {
                        lef = mid + 1;
                    }
                    else
                    {
                        return true;
                    }
                }
                catch (Exception ex)
                {
                    LoggingService.Error(ex.Message);
                }
            }
            return false;
        }



        /// <summary>
        /// Orders season profiles by the number after the first character of Name. A name that
        /// cannot be parsed counts as 0, in line with FindSeasonID.
        /// </summary>
        private int CompareBySeasonID(SeasonProfile x, SeasonProfile y)
        {
            int xint = 0;
            try
            {
                xint = Convert.ToInt32(x.Name.Substring(1));
            }
            catch
            {
            }

            int yint = 0;
            try
            {
                yint = Convert.ToInt32(y.Name.Substring(1));
            }
            catch
            {
            }



            if (xint > yint)
            {
                return 1;
            }
            else if (xint < yint)
            {
                return (-1);
            }
            return 0;
        }

        /// <summary>
        /// Refills this instance's existing lists with the other tariff's profile references, so
        /// the list objects stay the same. It needs all six lists non-null and does nothing for a
        /// null argument. Names and flags are not copied.
        /// </summary>
        internal void Copy(TariffClass tariffClass)
        {
            if (tariffClass != null)
            {
                _DayList.Clear();
                _DayList.AddRange(tariffClass.DayList);
                _WeekList.Clear();
                _WeekList.AddRange(tariffClass.WeekList);
                _SeasonList.Clear();
                _SeasonList.AddRange(tariffClass.SeasonList);
            }
        }

        #region IComparable 成员

        /// <summary>
        /// Orders two tariffs by day, then week, then season lists, returning the first non-zero
        /// result. A null argument or one of another type gives 1. A result of 0 means the lists
        /// match element by element in their current order.
        /// </summary>
        public override int CompareTo(object obj)
        {
            if (obj != null && obj is TariffClass)
            {
                TariffClass tariffclass = (TariffClass)obj;
                int val = CompareDayTariff(tariffclass);
                if (val != 0)
                {
                    return val;
                }
                val = CompareWeekTariff(tariffclass);
                if (val != 0)
                {
                    return val;
                }
                val = CompareSeasonTariff(tariffclass);
                if (val != 0)
                {
                    return val;
                }
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Gives 1 when the other tariff or its season list is null and -1 when only this list is
        /// null. Lists of different length are ordered by count, so 2 seasons against 3 gives -1.
        /// Otherwise it compares each pair by name, start time (through
        /// Global.CompareCustomDateTime) and week name.
        /// </summary>
        private int CompareSeasonTariff(TariffClass tariff)
        {
            if (tariff != null && tariff.SeasonList != null)
            {
                if (this._SeasonList == null)
                {
                    return -1;
                }
                if (_SeasonList.Count == tariff.SeasonList.Count)
                {
                    for (int i = 0; i < _SeasonList.Count; i++)
                    {
                        int val = 0;
                        val = _SeasonList[i].Name.CompareTo(tariff.SeasonList[i].Name);
                        if (val != 0)
                        {
                            return val;
                        }
                        val = Global.CompareCustomDateTime(_SeasonList[i].StartTime, tariff.SeasonList[i].StartTime);
                        if (val != 0)
                        {
                            return val;
                        }
                        val = _SeasonList[i].WeekProfileName.CompareTo(tariff.SeasonList[i].WeekProfileName);
                        if (val != 0)
                        {
                            return val;
                        }
                    }
                    return 0;
                }
                else
                {
                    return this._SeasonList.Count.CompareTo(tariff.SeasonList.Count);
                }
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Same null and count rules as CompareSeasonTariff. Equal-length lists are compared pair
        /// by pair by name, then by the day Id assigned to Monday through Sunday.
        /// </summary>
        private int CompareWeekTariff(TariffClass tariff)
        {
            if (tariff != null && tariff.WeekList != null)
            {
                if (this._WeekList == null)
                {
                    return -1;
                }
                if (_WeekList.Count == tariff.WeekList.Count)
                {
                    for (int i = 0; i < _WeekList.Count; i++)
                    {
                        int val = 0;
                        val = _WeekList[i].Name.CompareTo(tariff.WeekList[i].Name);
                        if (val != 0)
                        {
                            return val;
                        }
                        val = _WeekList[i].Monday.CompareTo(tariff.WeekList[i].Monday);
                        if (val != 0)
                        {
                            return val;
                        }
                        val = _WeekList[i].Tuesday.CompareTo(tariff.WeekList[i].Tuesday);
                        if (val != 0)
                        {
                            return val;
                        }
                        val = _WeekList[i].Wednesday.CompareTo(tariff.WeekList[i].Wednesday);
                        if (val != 0)
                        {
                            return val;
                        }
                        val = _WeekList[i].Thursday.CompareTo(tariff.WeekList[i].Thursday);
                        if (val != 0)
                        {
                            return val;
                        }
                        val = _WeekList[i].Friday.CompareTo(tariff.WeekList[i].Friday);
                        if (val != 0)
                        {
                            return val;
                        }
                        val = _WeekList[i].Saturday.CompareTo(tariff.WeekList[i].Saturday);
                        if (val != 0)
                        {
                            return val;
                        }
                        val = _WeekList[i].Sunday.CompareTo(tariff.WeekList[i].Sunday);
                        if (val != 0)
                        {
                            return val;
                        }
                    }
                    return 0;
                }
                else
                {
                    return this._WeekList.Count.CompareTo(tariff.WeekList.Count);
                }
            }
            else
            {
                return 1;
            }
        }

        /// <summary>
        /// Same null and count rules as the season and week comparisons. Profiles at the same index
        /// are compared by Id, then by schedule length, then by each schedule entry's scriptName,
        /// scriptSelector and start time.
        /// </summary>
        private int CompareDayTariff(TariffClass tariff)
        {
            if (tariff != null && tariff.DayList != null)
            {
                if (this._DayList == null)
                {
                    return -1;
                }
                if (_DayList.Count == tariff.DayList.Count)
                {
                    for (int i = 0; i < _DayList.Count; i++)
                    {
                        if (_DayList[i].Id != tariff.DayList[i].Id)
                        {
                            return _DayList[i].Id.CompareTo(tariff.DayList[i].Id);
                        }

                        // A schedule length difference decides at once. For example, 4 entries
                        // against 6 gives the result of 4.CompareTo(6), which is negative.
                        if (_DayList[i].Schedule.Count == tariff.DayList[i].Schedule.Count)
                        {
                            for (int j = 0; j < _DayList[i].Schedule.Count; j++)
                            {
                                int val = _DayList[i].Schedule[j].scriptName.CompareTo(tariff.DayList[i].Schedule[j].scriptName);
                                if (val != 0)
                                {
                                    return val;
                                }
                                val = _DayList[i].Schedule[j].scriptSelector.CompareTo(tariff.DayList[i].Schedule[j].scriptSelector);
                                if (val != 0)
                                {
                                    return val;
                                }
                                val = Global.CompareCustomTime(_DayList[i].Schedule[j].StartTime, tariff.DayList[i].Schedule[j].StartTime);
                                if (val != 0)
                                {
                                    return val;
                                }
                            }
                        }
                        else
                        {
                            return _DayList[i].Schedule.Count.CompareTo(tariff.DayList[i].Schedule.Count);
                        }
                    }
                    return 0;
                }
                else
                {
                    return this._DayList.Count.CompareTo(tariff.DayList.Count);
                }
            }
            else
            {
                return 1;
            }
        }

        #endregion

        /// <summary>
        /// Writes CalendarName to attribute 2 (active) or 6 (passive). Bin-file mode works as in
        /// SetDayTariff. Direct mode returns the Set result without any status text;
        /// WriteCalendarName adds that.
        /// </summary>
        internal bool SetCalendarName(DLMSOperator dlmsOper,bool IsDoSaveToBinFile=false)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classActivityCalendar.AttributeID = Convert.ToByte(IsActiveTariff == true ? 2 : 6);
                if (IsActiveTariff == true)
                {
                    dlmsOper.GetClassDLMS.classActivityCalendar.ActiveCalendarName = CalendarName;
                }
                else
                {
                    dlmsOper.GetClassDLMS.classActivityCalendar.PassiveCalendarName = CalendarName;
                }

                if(IsDoSaveToBinFile==true)
                {
                    dlmsOper.GetClassDLMS.IsJustReturnSetPdu = IsDoSaveToBinFile;
                    if(dlmsOper.GetClassDLMS.classActivityCalendar.Set())
                    {
                        Common.BinFileClass.Refresh_Cetus02_P2P_BinFile(dlmsOper.GetClassDLMS.JustReturnSetPduValue);
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "calendar" + Const.S_Succ, en_state.en_normal);
                        return true;
                        
                    }
                    else
                    {
                        dlmsOper.GetClassDLMS.IsJustReturnSetPdu = false;
                        ShowStatusText(Const.S_SaveToBinFile + "calendar Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_normal);
                        return false;
                        
                    }
                }
                else
                {
                    return dlmsOper.GetClassDLMS.classActivityCalendar.Set();
                }
            }
            return false;
        }

        /// <summary>
        /// Assigns attribute 2 or 6 and the matching calendar name, then returns the element
        /// GetXML_SetWithList builds in xmldoc. It returns null when the operator is null.
        /// </summary>
        public XmlElement GetXML_SetWithList_SetCalendarName(DLMSOperator dlmsOper, XmlDocument xmldoc)
        {
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS.classActivityCalendar.OBISCode = oBis;
                dlmsOper.GetClassDLMS.classActivityCalendar.AttributeID = Convert.ToByte(IsActiveTariff == true ? 2 : 6);
                if (IsActiveTariff == true)
                {
                    dlmsOper.GetClassDLMS.classActivityCalendar.ActiveCalendarName = CalendarName;
                }
                else
                {
                    dlmsOper.GetClassDLMS.classActivityCalendar.PassiveCalendarName = CalendarName;
                }
                return dlmsOper.GetClassDLMS.classActivityCalendar.GetXML_SetWithList(xmldoc);
            }
            return null;
        }

    }
}
