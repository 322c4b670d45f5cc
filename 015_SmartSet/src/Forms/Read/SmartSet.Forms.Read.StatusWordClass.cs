/*
 * Holds seven lists of named status bits for a meter: work status, internal error, external error,
 * and current and historical theft status for single-phase and polyphase meters. InitStatusWord
 * fills them from an XML configuration, choosing section names by the global meter type and
 * subtype, the meter's phase and its polyphase type. ReadStatusWord must run after that. It asks
 * the DLMS service for each status word as a string of characters, copies one character into each
 * record by its bit number, and reports each step through the meter's status text and the progress
 * bar.
 */
namespace SmartSet.Forms.Read
{
    using System;
    using System.Collections.Generic;   
    using System.Xml;
    using Utils;
    using System.Windows.Forms;

    public class StatusWordClass : BaseClass,ICloneable
    {
        /// <summary>
        /// Both constructors create every list empty, and the getters expose them without a setter,
        /// so callers can change the records but not replace a list.
        /// </summary>
        private List<StateWordRec> _WorkStatusList;
        private List<StateWordRec> _InterErrorList;
        private List<StateWordRec> _ExterErrorList;

        private List<StateWordRec> _PPTheftStatusList;
        private List<StateWordRec> _SPTheftStatusList;

        private List<StateWordRec> _PPHistTheftStatusList;
        private List<StateWordRec> _SPHistTheftStatusList;

        /// <summary>
        /// When meter is null, isSP reports single-phase and ShowStatusText drops its messages.
        /// </summary>
        protected MeterClass meter;
        protected XMLConfig xmlconfig;

        public bool isSP
        {
            // A missing meter counts as single-phase, so meter is always non-null wherever isSP
            // returns false.
            get {return this.meter == null || this.meter.issp;}
        }

        public List<StateWordRec> WorkStatusList
        {
            get { return _WorkStatusList; }
        }

        public List<StateWordRec> InterErrorList
        {
            get { return _InterErrorList; }
        }

        public List<StateWordRec> ExterErrorList
        {
            get { return _ExterErrorList; }
        }

        public List<StateWordRec> PPTheftStatusList
        {
            get { return _PPTheftStatusList; }
        }

        public List<StateWordRec> SPTheftStatusList
        {
            get { return _SPTheftStatusList; }
        }

        public List<StateWordRec> PPHistTheftStatusList
        {
            get { return _PPHistTheftStatusList; }
        }

        public List<StateWordRec> SPHistTheftStatusList
        {
            get { return _SPHistTheftStatusList; }
        }
        
        /// <summary>
        /// Leaves meter and xmlconfig null, so InitStatusWord fills nothing and every list stays
        /// empty.
        /// </summary>
        public StatusWordClass()
        {
            _WorkStatusList = new List<StateWordRec>();
            _InterErrorList = new List<StateWordRec>();
            _ExterErrorList = new List<StateWordRec>();
            _PPTheftStatusList = new List<StateWordRec>();
            _PPHistTheftStatusList = new List<StateWordRec>();
            _SPTheftStatusList = new List<StateWordRec>();
            _SPHistTheftStatusList = new List<StateWordRec>();
        }

        public StatusWordClass(MeterClass _meter,XMLConfig _xmlconfig)
        {
            // Nothing is loaded here; the lists stay empty until InitStatusWord reads xmlconfig.
            this.meter = _meter;
            this.xmlconfig = _xmlconfig;
            _WorkStatusList = new List<StateWordRec>();
            _InterErrorList = new List<StateWordRec>();
            _ExterErrorList = new List<StateWordRec>();
            _PPTheftStatusList = new List<StateWordRec>();
            _PPHistTheftStatusList = new List<StateWordRec>();
            _SPTheftStatusList = new List<StateWordRec>();
            _SPHistTheftStatusList = new List<StateWordRec>();
        }

        /// <summary>
        /// 初始化状态字
        /// </summary>
        public virtual void InitStatusWord()
        {
            try
            {
                if (xmlconfig != null && xmlconfig.RootElement != null)
                {
                    // Every child of the root is checked against the section names, so sections
                    // may appear in any order.
                    foreach (System.Xml.XmlNode node in xmlconfig.RootElement.ChildNodes)
                    {

                        // The meter-type test reads globals and is repeated for every child node,
                        // so the same XML yields different lists for Ivory, Diamond or other
                        // meters. When neither branch matches, no list is filled.
                        if (Global.meterSubType == EN_MeterSubType.ms_Ivory
                            || Global.metertype == EN_MeterType.Mt_IvoryHK)
                        {
                            switch (node.Name)
                            {
                                case "IvoryWorkStatusWord":
                                    // FillStatusList clears its list first, so a repeated section
                                    // replaces the one before it.
                                    FillStatusList(node, WorkStatusList);//工作状态字
                                    break;
                                case "IvoryInterErrorWord":
                                    FillStatusList(node, InterErrorList);//内部异常字
                                    break;
                                case "IvoryExterErrorWord":
                                    FillStatusList(node, ExterErrorList);//外部异常字
                                    break;
                                // Ivory meters always fill the SP theft lists, whatever isSP says.
                                case "IvoryTheftStatus":
                                    //瞬时和上电窃电状态
                                    FillStatusList(node, SPTheftStatusList);
                                    // One theft section fills both the current and the historical
                                    // list, so both start with the same bit definitions.
                                    FillStatusList(node, SPHistTheftStatusList);
                                    break;
                            }
                        }
                        else if (Global.meterSubType == EN_MeterSubType.ms_Diamond
                            || Global.metertype == EN_MeterType.Mt_DoryHK)
                        {
                            //高级表
                            if (this.isSP)
                            {
                                //单相
                                switch (node.Name)
                                {
                                    case "SPWorkStatusWord":
                                        FillStatusList(node, WorkStatusList);//工作状态字
                                        break;
                                    case "SPInterErrorWord":
                                        FillStatusList(node, InterErrorList);//内部异常字
                                        break;
                                    case "SPExterErrorWord":
                                        FillStatusList(node, ExterErrorList);//外部异常字
                                        break;
                                    case "SPTheftStatus":
                                        //瞬时和上电窃电状态
                                        FillStatusList(node, SPTheftStatusList);
                                        FillStatusList(node, SPHistTheftStatusList);
                                        break;
                                }
                            }
                            else
                            {
                                // meter is non-null here because isSP returned false.
                                EN_PPMeterType meterType = meter.PpMeterType;
                                switch (meterType)
                                {
                                    // PPDC meters take their theft bits from the PPTheftStatus
                                    // section, while every other polyphase type reads
                                    // PPCTTheftStatus. The work and error section names are the
                                    // same for both.
                                    case EN_PPMeterType.pmt_PPDC://非CT型多相
                                        switch (node.Name)
                                        {
                                            case "PPWorkStatusWord":
                                                FillStatusList(node, WorkStatusList);//工作状态字
                                                break;
                                            case "PPInterErrorWord":
                                                FillStatusList(node, InterErrorList);//内部异常字
                                                break;
                                            case "PPExterErrorWord":
                                                FillStatusList(node, ExterErrorList);//外部异常字
                                                break;
                                            case "PPTheftStatus":
                                                //瞬时和上电窃电状态
                                                FillStatusList(node, PPTheftStatusList);
                                                FillStatusList(node, PPHistTheftStatusList);
                                                break;
                                        }
                                        break;
                                    default:
                                        switch (node.Name)
                                        {
                                            case "PPWorkStatusWord":
                                                FillStatusList(node, WorkStatusList);//工作状态字
                                                break;
                                            case "PPInterErrorWord":
                                                FillStatusList(node, InterErrorList);//内部异常字
                                                break;
                                            case "PPExterErrorWord":
                                                FillStatusList(node, ExterErrorList);//外部异常字
                                                break;
                                            case "PPCTTheftStatus":
                                                //瞬时和上电窃电状态
                                                FillStatusList(node, PPTheftStatusList);
                                                FillStatusList(node, PPHistTheftStatusList);
                                                break;
                                        }
                                        break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // A failure, such as a bit number that is not a byte, ends the loop. Later
                // sections are then not read, while lists filled before the failure keep their
                // records.
                LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Clears the list, then adds a record for each child that has both a name and a value
        /// attribute. Bit is the value parsed as a byte, and Value starts at Global.C_Default.
        /// Children missing either attribute are skipped, and parse errors propagate to
        /// InitStatusWord's catch.
        /// </summary>
        protected virtual void FillStatusList(XmlNode node, List<StateWordRec> list)
        {
            if (list != null
                && node != null)
            {
                list.Clear();
                foreach (System.Xml.XmlNode item in node.ChildNodes)
                {
                    if (item.Attributes != null)
                    {
                        System.Xml.XmlAttribute name = item.Attributes["name"];
                        if (name != null)
                        {
                            System.Xml.XmlAttribute value = item.Attributes["value"];
                            if (value != null)
                            {
                                StateWordRec w = new StateWordRec();
                                w.Bit = Convert.ToByte(value.Value);
                                w.Name = name.Value;
                                w.Value = Global.C_Default;
                                list.Add(w);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 读取状态字
        /// </summary>
        public virtual bool ReadStatusWord(BLL.DLMSOperator dlmsoper)
        {
            // The reads run in a fixed order: type 1 for work status, 2 for internal error, 3 for
            // external error, 4 for current theft and 5 for historical theft. The first failure
            // shows the DLMS error message and returns false, so the later lists keep their old
            // values. With a null dlmsoper every step reports success without reading anything.
            if (ReadStatusWord(1, _WorkStatusList,dlmsoper))
            {
                ShowStatusText(Const.S_Reading + Const.S_WorkState.ToLower() + " " + Const.S_Succ
                    , en_state.en_normal);
            }
            else
            {
                // GetClassDLMS.ErrorMessage is read only on failure, to append the service's last
                // error to the message.
                ShowStatusText(Const.S_Reading + Const.S_WorkState.ToLower() + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage
                    , en_state.en_error);
                return false;
            }

            // Each successful step adds 20 to the progress. The full path adds 100, and the HK
            // path, which skips the historical theft read, adds 80.
            UpdateProgress(20);

            if (ReadStatusWord(2, _InterErrorList,dlmsoper))
            {
                ShowStatusText(Const.S_Reading + Const.S_InterErrState.ToLower() + " " + Const.S_Succ
                         , en_state.en_normal);

            }
            else
            {
                ShowStatusText(Const.S_Reading + Const.S_InterErrState.ToLower() + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage
                    , en_state.en_error);
                return false;
            }

            UpdateProgress(20);
            // The external error word is type 3 and is read only after the work and internal error
            // words have succeeded.
            if (ReadStatusWord(3, _ExterErrorList,dlmsoper))
            {
                ShowStatusText(Const.S_Reading + Const.S_ExterErrState.ToLower() + " " + Const.S_Succ
                    , en_state.en_normal);

            }
            else
            {
                ShowStatusText(Const.S_Reading + Const.S_ExterErrState.ToLower() + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage
                    , en_state.en_error);
                return false;
            }
            
            UpdateProgress(20);
            // For these two meter types only type 4 is read, into the SP or the PP current theft
            // list, and the historical theft lists are left as they were.
            if (Global.metertype == EN_MeterType.Mt_DoryHK
                || Global.metertype == EN_MeterType.Mt_IvoryHK)
            {
                //对于海外单功能表和多功能表 只有一个窃电状态标志
                if (isSP)
                {
                    if (ReadStatusWord(4, _SPTheftStatusList, dlmsoper))
                    {
                        ShowStatusText(Const.S_Reading + "Tamper state(single phase)".ToLower() + " " + Const.S_Succ
                              , en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Reading + "Tamper state(single phase)".ToLower() + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage
                              , en_state.en_error);
                        return false;
                    }

                    UpdateProgress(20);
                }
                else
                {
                    if (ReadStatusWord(4, _PPTheftStatusList, dlmsoper))
                    {
                        ShowStatusText(Const.S_Reading + "Tamper state(poly phase)".ToLower() + " " + Const.S_Succ
                              , en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Reading + "Tamper state(poly phase)".ToLower() + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage
                              , en_state.en_error);
                        return false;
                    }

                    UpdateProgress(20);
                }
            }
            else
            {
                // Other meter types read both the current theft word (type 4) and the historical
                // theft word (type 5) for the meter's phase.
                if (isSP)
                {
                    if (ReadStatusWord(4, _SPTheftStatusList,dlmsoper))
                    {
                        ShowStatusText(Const.S_Reading + Const.S_TheftSPState.ToLower() + " " + Const.S_Succ
                             , en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Reading + Const.S_TheftSPState.ToLower() + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage
                            , en_state.en_error);
                        return false;
                    }

                    UpdateProgress(20);
                    if (ReadStatusWord(5, _SPHistTheftStatusList, dlmsoper))
                    {
                        ShowStatusText(Const.S_Reading + Const.S_TheftSPHistState.ToLower() + " " + Const.S_Succ
                            , en_state.en_normal);

                    }
                    else
                    {
                        ShowStatusText(Const.S_Reading + Const.S_TheftSPHistState.ToLower() + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage
                            , en_state.en_error);
                        return false;
                    }

                    UpdateProgress(20);
                }
                else
                {
                    if (ReadStatusWord(4, _PPTheftStatusList, dlmsoper))
                    {
                        ShowStatusText(Const.S_Reading + Const.S_TheftPPState.ToLower() + " " + Const.S_Succ
                           , en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Reading + Const.S_TheftPPState.ToLower() + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage
                            , en_state.en_error);
                        return false;
                    }

                    UpdateProgress(20);
                    if (ReadStatusWord(5, _PPHistTheftStatusList,dlmsoper))
                    {
                        ShowStatusText(Const.S_Reading + Const.S_TheftPPHistState.ToLower() + " " + Const.S_Succ
                           , en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Reading + Const.S_TheftPPHistState.ToLower() + " " + Const.S_Fail + ":" + dlmsoper.GetClassDLMS.ErrorMessage
                            , en_state.en_error);
                        return false;
                    }

                    UpdateProgress(20);
                }
            }

            
            return true;
        }

        /// <summary>
        /// Returns true without changing anything when dlmsoper or list is null. It returns false
        /// only when an exception is thrown, for example when GetStatusWord returns null and
        /// data.Length fails.
        /// </summary>
        protected bool ReadStatusWord(int type, List<StateWordRec> list,BLL.DLMSOperator dlmsoper)
        {
            try
            {
                if (dlmsoper != null && list != null)
                {   
                    // The status word arrives as a string with one character per bit, and its last
                    // character is bit 0.
                    string data = dlmsoper.GetDLMSService.GetStatusWord(type);
                    int maxindex = data.Length;

                    for (int i = 0; i < list.Count; i++)
                    {
                        StateWordRec p = list[i];
                        // Bits at or beyond the string's length keep their previous Value, which
                        // is Global.C_Default right after FillStatusList.
                        if (p.Bit < data.Length)
                        {
                            // Counting from the right: with data "0010", maxindex is 4, so Bit 1
                            // reads data[4 - 1 - 1] = data[2] = '1' and Bit 0 reads data[3] = '0'.
                            // The character is copied as it is, so it need not be '0' or '1'.
                            p.Value = data[(maxindex - 1) - p.Bit];
                        }
                        // Writing the record back at index i is what puts the new Value into the
                        // list.
                        list[i] = p;
                    }
                }
            }
            catch (Exception ex)
            {
                LoggingService.Error("ReadStatusWord:" + ex.Message);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Forwards to the meter's own status display; with no meter, the message goes nowhere.
        /// </summary>
        protected void ShowStatusText(string p, en_state en_state)
        {
            if (this.meter != null)
            {
                this.meter.ShowStatusText(p, en_state);
            }
        }

        /// <summary>
        /// XML import and export are not supported by this class and throw on every call.
        /// </summary>
        public override bool ImportXML(string filename)
        {
            throw new NotSupportedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Reading the error code, alarm code and alarm filter all return false in this class.
        /// These methods are virtual so a derived class can supply the reads.
        /// </summary>
        internal virtual bool ReadErrorCode(BLL.DLMSOperator dlmsoper)
        {
            return false;
        }

        internal virtual bool ReadAlarmCode(BLL.DLMSOperator dlmsoper)
        {
            return false;
        }

        internal virtual bool ReadAlarmFilter(BLL.DLMSOperator dlmsoper)
        {
            return false;
        }

        /// <summary>
        /// Every pair of instances compares as equal.
        /// </summary>
        public override int CompareTo(object obj)
        {
            return 0;
        }

        #region ICloneable 成员

        /// <summary>
        /// Implements ICloneable, but throws NotSupportedException on every call.
        /// </summary>
        public object Clone()
        {
            throw new NotSupportedException();
        }

        #endregion
    }

    /// <summary>
    /// Pairs a name with its own list of bit records, which starts empty.
    /// </summary>
    public class StatusWordsListClass
    {
        public string Name;
        public List<StateWordRec> listStateWordRec = new List<StateWordRec>();
      
    }

}
