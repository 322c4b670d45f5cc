/*
 * Keeps three sets of named bit records for a meter's error code, alarm code and alarm filter,
 * loaded from an XML config and split into four categories each. The constructor that takes a
 * meter and a config fills every list. Each Read method then reads one word from the meter over
 * DLMS, converts its decimal text and marks each record '1' or '0' by its bit. Each Set method
 * does the reverse: it ORs the bits of records marked '1' into one value and writes it to the same
 * meter object. Success and failure messages go to the meter's status display.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using SmartSet.Common;
using Utils;
using BLL;

namespace SmartSet.Forms.Read
{
    public class AmberStatusWordClass : BaseClass
    {
        /// <summary>
        /// Reports true when no meter is attached; otherwise passes on the meter's own flag.
        /// </summary>
        public bool isSP
        {
            get
            {
                if (meter == null)
                {
                    return true;
                }
                else
                {
                    return meter.issp;
                }
            }
        }
        /// <summary>
        /// Supplies the DLMS objects that are read and written and receives the status messages;
        /// every Read and Set method does nothing and returns false while it is null.
        /// </summary>
        protected MeterClass meter;
        /// <summary>
        /// Config whose root child elements define the bit layout; it is only walked while the
        /// constructor runs.
        /// </summary>
        protected XMLConfig xmlconfig;

        /// <summary>
        /// Error-code records, one list per category, decoded by ReadErrorCode and encoded by
        /// SetErrorCode.
        /// </summary>
        public List<StateWordRec> ec_Other_List = new List<StateWordRec>();
        public List<StateWordRec> ec_Critical_List = new List<StateWordRec>();
        public List<StateWordRec> ec_MBus_List = new List<StateWordRec>();
        public List<StateWordRec> ec_Reserved_List = new List<StateWordRec>();

        /// <summary>
        /// Alarm-code records, decoded by ReadAlarmCode and encoded by SetAlarmCode.
        /// </summary>
        public List<StateWordRec> ac_Other_List = new List<StateWordRec>();
        public List<StateWordRec> ac_Critical_List = new List<StateWordRec>();
        public List<StateWordRec> ac_MBus_List = new List<StateWordRec>();
        public List<StateWordRec> ac_Reserved_List = new List<StateWordRec>();

        /// <summary>
        /// Alarm-filter records, decoded by ReadAlarmFilter and encoded by SetAlarmFilter.
        /// </summary>
        public List<StateWordRec> af_Other_List = new List<StateWordRec>();
        public List<StateWordRec> af_Critical_List = new List<StateWordRec>();
        public List<StateWordRec> af_MBus_List = new List<StateWordRec>();
        public List<StateWordRec> af_Reserved_List = new List<StateWordRec>();


        /// <summary>
        /// Leaves meter and config null, so the lists stay empty and every Read and Set call
        /// returns false.
        /// </summary>
        public AmberStatusWordClass()
        {
        }
        public AmberStatusWordClass(MeterClass _meter, XMLConfig _xmlconfig)
        {

            meter = _meter;
            xmlconfig = _xmlconfig;
            // Runs last so it sees both fields; because it is virtual, an override runs before any
            // derived constructor body.
            InitStatusWord();

        }

        /// <summary>
        /// Walks the config root's children and, for each of the four known element names, adds
        /// that element's bit records to the matching list of all three sets; other element names
        /// are ignored. Each FillStatusList call builds new records, so the three sets start with
        /// the same layout but can be changed apart. A repeated category element appends its
        /// records a second time.
        /// </summary>
        protected virtual void InitStatusWord()
        {
            try
            {
                

                if (xmlconfig != null && xmlconfig.RootElement != null)
                {
                    foreach (XmlNode node in xmlconfig.RootElement.ChildNodes)
                    {
                        switch (node.Name)
                        {
                            case "AmberOtherErrors":
                                FillStatusList(node, ec_Other_List);
                                FillStatusList(node, ac_Other_List);
                                FillStatusList(node, af_Other_List);
                                break;
                            case "AmberCriticalErrors":
                                FillStatusList(node, ec_Critical_List);
                                FillStatusList(node, ac_Critical_List);
                                FillStatusList(node, af_Critical_List);
                                break;
                            case "AmberMBusErrors":
                                FillStatusList(node, ec_MBus_List);
                                FillStatusList(node, ac_MBus_List);
                                FillStatusList(node, af_MBus_List);
                                break;
                            case "AmberReserved":
                                FillStatusList(node, ec_Reserved_List);
                                FillStatusList(node, ac_Reserved_List);
                                FillStatusList(node, af_Reserved_List);
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the message is logged and the constructor still completes, so lists filled
                // before the failure keep their records while later ones stay short.
                LoggingService.Error(ex.Message);
            }
        }

        /// <summary>
        /// Decodes one error word into all four error-code lists.
        /// </summary>
        private void ParseErrorCodeStatusWord(uint errorobj)
        {
            ParseStatusWord(ec_Other_List, errorobj);
            ParseStatusWord(ec_Critical_List, errorobj);
            ParseStatusWord(ec_MBus_List, errorobj);
            ParseStatusWord(ec_Reserved_List, errorobj);
        }

        /// <summary>
        /// Sets each record to '1' when its bit is set in the word and '0' otherwise. For a word of
        /// 5 (binary 101), a record with Bit 2 gets '1' and one with Bit 1 gets '0'.
        /// </summary>
        protected void ParseStatusWord(List<StateWordRec> list, uint errorobj)
        {
            for (int i = 0; i < list.Count; i++)
            {
                StateWordRec rec = list[i];
                rec.Value =  (1 << rec.Bit & errorobj) > 0 ? '1' : '0';
                // Stored back by index so the change lands in the list even when the record type
                // is a struct and list[i] hands out a copy.
                list[i] = rec;
            }
        }

        /// <summary>
        /// Reads the meter's error object, decodes it into the ec lists and shows the outcome.
        /// Returns false with no message when the meter, the operator or the basic status is
        /// missing.
        /// </summary>
        internal bool ReadErrorCode(DLMSOperator dlmsoper)
        {
            if (meter != null && dlmsoper != null && meter.meterbasicstatus != null)
            {
                meter.meterbasicstatus.OtherInfo.ErrorObject.Read(dlmsoper, true);
                // Either marker string means no usable value came back, so the lists keep their
                // previous state and the operator's last error is shown.
                if (meter.meterbasicstatus.OtherInfo.ErrorObject.Result != Const.S_ReadNullValue && meter.meterbasicstatus.OtherInfo.ErrorObject.Result != "--")
                {
                    // The result must be decimal text within the uint range; other text makes
                    // Convert throw, and this method does not catch it.
                    uint errorobj = Convert.ToUInt32(meter.meterbasicstatus.OtherInfo.ErrorObject.Result);
                    ParseErrorCodeStatusWord(errorobj);
                    ShowStatusText(Const.S_ReadErrorCodeSucc, en_state.en_normal);
                    return true;
                }
                ShowStatusText(Const.S_ReadErrorCodeFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        internal bool ReadAlarmCode(DLMSOperator dlmsoper)
        {
            if (meter != null && dlmsoper != null && meter.meterbasicstatus != null)
            {
                meter.meterbasicstatus.OtherInfo.AlarmObject.Read(dlmsoper, true);
                if (meter.meterbasicstatus.OtherInfo.AlarmObject.Result != Const.S_ReadNullValue && meter.meterbasicstatus.OtherInfo.AlarmObject.Result != "--")
                {
                    uint errorobj = Convert.ToUInt32(meter.meterbasicstatus.OtherInfo.AlarmObject.Result);
                    ParseAlarmCodeStatusWord(errorobj);
                    ShowStatusText(Const.S_ReadAlarmCodeSucc, en_state.en_normal);
                    return true;
                }
                ShowStatusText(Const.S_ReadAlarmCodeFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Encodes the ac lists and writes them to the alarm object; returns true only when the
        /// write succeeds.
        /// </summary>
        internal bool SetAlarmCode(DLMSOperator dlmsoper)
        {
            if (meter != null && dlmsoper != null && meter.meterbasicstatus != null)
            {
                int errorobj = EncodeAlarmCode();
                // The int is reinterpreted as uint, so a value with bit 31 set keeps its bit
                // pattern.
                if (meter.meterbasicstatus.OtherInfo.AlarmObject.Set(dlmsoper, (uint)errorobj, false))
                {
                    ShowStatusText(Const.S_SetAlarmCodeSucc, en_state.en_normal);
                    return true;
                }
                ShowStatusText(Const.S_SetAlarmCodeFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Encodes the af lists and writes them to the alarm filter, using the same messages as
        /// SetAlarmCode.
        /// </summary>
        internal bool SetAlarmFilter(DLMSOperator dlmsoper)
        {
            if (meter != null && dlmsoper != null && meter.meterbasicstatus != null)
            {
                int errorobj = EncodeAlarmFilter();
                if (meter.meterbasicstatus.OtherInfo.AlarmFilter.Set(dlmsoper, (uint)errorobj, false))
                {
                    ShowStatusText(Const.S_SetAlarmCodeSucc, en_state.en_normal);
                    return true;
                }
                ShowStatusText(Const.S_SetAlarmCodeFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Builds the filter word from the four af lists, all sharing one accumulator.
        /// </summary>
        private int EncodeAlarmFilter()
        {
            int value = 0;
            EncodeStatusValue(af_Other_List, ref value);
            EncodeStatusValue(af_Critical_List, ref value);
            EncodeStatusValue(af_MBus_List, ref value);
            EncodeStatusValue(af_Reserved_List, ref value);
            return value;
        }

        private int EncodeAlarmCode()
        {
            int value = 0;
            EncodeStatusValue(ac_Other_List, ref value);
            EncodeStatusValue(ac_Critical_List, ref value);
            EncodeStatusValue(ac_MBus_List, ref value);
            EncodeStatusValue(ac_Reserved_List, ref value);
            return value;
        }

        /// <summary>
        /// ORs 1 shifted by each '1' record's Bit into value and leaves the other bits as they
        /// were, so several lists can be merged into one word. Records with Bit 0 and Bit 3 marked
        /// '1' turn 0 into 9; records holding any other character add nothing.
        /// </summary>
        protected void EncodeStatusValue(List<StateWordRec> list ,ref int value)
        {
            for (int i = 0; i < list.Count; i++)
            {
                StateWordRec rec = list[i];
                if (rec.Value == '1')
                {
                    value = value | 1 << rec.Bit;
                }
            }
        }

        private void ParseAlarmCodeStatusWord(uint errorobj)
        {
            ParseStatusWord(ac_Other_List, errorobj);
            ParseStatusWord(ac_Critical_List, errorobj);
            ParseStatusWord(ac_MBus_List, errorobj);
            ParseStatusWord(ac_Reserved_List, errorobj);
        }

        /// <summary>
        /// Reads the alarm filter and decodes it into the af lists, with the same null checks and
        /// failure markers as ReadErrorCode.
        /// </summary>
        internal bool ReadAlarmFilter(DLMSOperator dlmsoper)
        {
            if (meter != null && dlmsoper != null && meter.meterbasicstatus != null)
            {
                meter.meterbasicstatus.OtherInfo.AlarmFilter.Read(dlmsoper, true);
                if (meter.meterbasicstatus.OtherInfo.AlarmFilter.Result != Const.S_ReadNullValue && meter.meterbasicstatus.OtherInfo.AlarmFilter.Result != "--")
                {
                    uint errorobj = Convert.ToUInt32(meter.meterbasicstatus.OtherInfo.AlarmFilter.Result);
                    ParseAlarmFilterStatusWord(errorobj);
                    ShowStatusText(Const.S_ReadAlarmFilterSucc, en_state.en_normal);
                    return true;
                }
                ShowStatusText(Const.S_ReadAlarmFilterFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void ParseAlarmFilterStatusWord(uint errorobj)
        {
            ParseStatusWord(af_Other_List, errorobj);
            ParseStatusWord(af_Critical_List, errorobj);
            ParseStatusWord(af_MBus_List, errorobj);
            ParseStatusWord(af_Reserved_List, errorobj);
        }

        /// <summary>
        /// Adds one record per child element that has both a name and a value attribute; comment
        /// nodes and elements missing either attribute are skipped. The value attribute is the bit
        /// number and must parse as a byte, or Convert throws to the caller. New records start at
        /// Global.C_Default rather than '0' or '1'.
        /// </summary>
        protected void FillStatusList(XmlNode node ,List<StateWordRec> list)
        {
            if (list != null && node != null)
            {
                foreach (XmlNode node1 in node.ChildNodes)
                {
                    if (node1.NodeType != XmlNodeType.Comment)
                    {
                        XmlAttribute attrname = node1.Attributes["name"];
                        if (attrname != null)
                        {
                            XmlAttribute value = node1.Attributes["value"];
                            if (value != null)
                            {
                                StateWordRec statergc = new StateWordRec();
                                statergc.Bit = Convert.ToByte(value.Value);
                                statergc.Name = attrname.Value;
                                statergc.Value = Global.C_Default;
                                list.Add(statergc);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Forwards the message to the meter and drops it when no meter is attached.
        /// </summary>
        protected void ShowStatusText(string p, en_state en_state)
        {
            if (meter != null)
            {
                meter.ShowStatusText(p, en_state);
            }
        }

        public override bool ImportXML(string filename)
        {
            throw new NotImplementedException();
        }

        public override bool ExportXML(string filename)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Encodes the ec lists and writes them to the error object; returns false with no message
        /// when the prerequisites are missing.
        /// </summary>
        internal bool SetErrorCode(DLMSOperator dlmsoper)
        {
            if (meter != null && dlmsoper != null && meter.meterbasicstatus != null)
            {
                int errorobj = EncodeErrorCode();
                if (meter.meterbasicstatus.OtherInfo.ErrorObject.Set(dlmsoper, (uint)errorobj, false))
                {
                    ShowStatusText(Const.S_SetErrorCodeSucc, en_state.en_normal);
                    return true;
                }
                ShowStatusText(Const.S_SetErrorCodeFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Builds the error word from the four ec lists.
        /// </summary>
        private int EncodeErrorCode()
        {
            int value = 0;
            EncodeStatusValue(ec_Other_List, ref value);
            EncodeStatusValue(ec_Critical_List, ref value);
            EncodeStatusValue(ec_MBus_List, ref value);
            EncodeStatusValue(ec_Reserved_List, ref value);
            return value;
        }

        public override int CompareTo(object obj)
        {
            return 0;
        }
    }
}
