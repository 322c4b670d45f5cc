/*
 * Lets the user read, write and save the two alarm status word lists of a Mars meter, shown as
 * check-box lists on the "Alarm Serious" and "Alarm Not Serious" tabs. The constructor copies the
 * bit definitions from the shared SmartSet XML configuration into the meter's MarsStatusWords, and
 * the Load event draws them into the two list views. Read and Set act on whichever tab is
 * selected: they go through MarsStatusWords with the DLMSOperator, and they either redraw the list
 * or pull the check states back into it. Save writes the in-memory lists back to the XML
 * configuration, and Export passes the current tab's list view to the exporter.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.Mars.ClassLib;
using SmartSet.Forms.Read;
using SmartSet.Properties;

namespace SmartSet.Forms.Mars.Config
{
    public partial class MarsAlarmStatusSeting : TabPageForm
    {
        /// <summary>
        /// Link used for every meter read and write; when it is null, the read and set paths do
        /// nothing and show no status.
        /// </summary>
        DLMSOperator dlmsOperator;
        MarsMeterClass meter;
        /// <summary>
        /// Taken from the meter passed to the constructor; its SeriousAlarm and UnseriousAlarm
        /// lists are the one store that reading, setting, drawing and saving all work on.
        /// </summary>
        MarsStatusWords marsStatusWords;
        private DataItem AlarmNotResetable = new DataItem("Alarm not resetable (serious alarms)",
            "0.0.97.97.0.255", 1, 2, Melsazo.DLMS.RegisterType.DoubleLongUnsigned, "--");

        private DataItem TransientAlarms = new DataItem("Transient alarms (not serious)",
            "0.0.97.97.1.255", 1, 2, Melsazo.DLMS.RegisterType.DoubleLongUnsigned, "--");

        List<StateWordRec> selectedSeriousStatusList;
        List<StateWordRec> selectUnseriousStatusList;
        /// <summary>
        /// Builds the controls only; meter, operator and status words stay unset.
        /// </summary>
        public MarsAlarmStatusSeting()
        {
            InitializeComponent();
        }

        public MarsAlarmStatusSeting(MarsMeterClass _meter, DLMSOperator dlmsOper)
        {
            InitializeComponent();
            this.meter = _meter;
            this.dlmsOperator = dlmsOper;
            this.marsStatusWords = _meter.marsStatusWords;
            // Fills the status word lists before the Load event, which draws them into the list
            // views.
            InitWordStatus();
            // The base form's Set button is relabelled here, but its click still runs
            // btn_Set_Click, which writes the selected tab's alarm word to the meter.
            this.btn_Set.Text = "Clear";
        }

        /// <summary>
        /// Replaces both in-memory lists with the bit definitions from the XML configuration,
        /// serious items first and then not-serious ones, copying Bit, IsReserved, Name and Value
        /// field by field. Because each list is cleared first, calling this again never duplicates
        /// entries. An empty XML list leaves the matching tab empty.
        /// </summary>
        private void InitWordStatus()
        {
            marsStatusWords.SeriousAlarm.stateWordList.Clear();
            foreach (SmartSet.XML.AlarmStateWord word in XML.SmartSetXML.GetInstant().MarsConfig._StatusAlarmSetup._AlarmSeriousTtems)
            {
                StateWordRec wordr = new StateWordRec();
                wordr.Bit = word._Bit;
                wordr.IsReserved = word._IsReserved;
                wordr.Name = word._Name;
                wordr.Value = word._Value;
                marsStatusWords.SeriousAlarm.stateWordList.Add(wordr);
            }
            marsStatusWords.UnseriousAlarm.stateWordList.Clear();
            foreach (SmartSet.XML.AlarmStateWord word in XML.SmartSetXML.GetInstant().MarsConfig._StatusAlarmSetup._AlarmNotSeriousItems)
            {
                StateWordRec wordr = new StateWordRec();
                wordr.Bit = word._Bit;
                wordr.IsReserved = word._IsReserved;
                wordr.Name = word._Name;
                wordr.Value = word._Value;
                marsStatusWords.UnseriousAlarm.stateWordList.Add(wordr);
            }
        }

        /// <summary>
        /// 读取第一个标签
        /// </summary>
        private void btn_readSerious_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            ShowStatusText(Const.S_Reading + " Alarm not resetable (serious alarms)...");
            try
            {
                ReadSeriousAlarm();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_setSerious_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            ShowStatusText(Const.S_Set + " Alarm not resetable (serious alarms)...");
            try
            {
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_readUnSerious_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            ShowStatusText(Const.S_Read +"Transient alarms (not serious)...");
            try
            {
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btn_setUnSerious_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Reads the serious alarm word into SeriousAlarm.stateWordList. Progress callbacks are
        /// routed to this form before the read, and the bar is reset to 0 afterwards. The list view
        /// is redrawn after success and after failure alike, so after a failed read it shows
        /// whatever the list already held. Failure text comes from the DLMS layer's ErrorMessage.
        /// </summary>
        private void ReadSeriousAlarm()
        {
            if (dlmsOperator != null)
            {
                this.marsStatusWords.onDelegateProgress = this.onDelegateProgress;
                if (marsStatusWords.ReadSeriousAlarm(dlmsOperator))
                {
                    ShowStatusText(Const.S_ReadStatusWordSucc);
                        
                }
                else
                {
                    ShowStatusText(Const.S_ReadStatusWordFail + ":" +dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                UpdateProgress(0);
                FillListView(lv_serious, marsStatusWords.SeriousAlarm.stateWordList);
            }
        }

        /// <summary>
        /// 将字状态信息显示到列表控件
        /// </summary>
        /// <param name="lv"></param>
        /// <param name="list"></param>
        protected virtual void FillListView(ListView lv, List<StateWordRec> list)
        {
            // Column 0 stays blank so the check box sits there, and column 1 shows the name. A row
            // is checked only when Value is the character '1'; '0' or any other value leaves it
            // unchecked. The record goes into Tag so GetStatusFromUI can match rows back by Bit. A
            // null list view or list leaves the control untouched.
            if (lv != null && list != null)
            {
                lv.Items.Clear();
                foreach (StateWordRec word in list)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = "";
                    lvi.SubItems.Add(word.Name);
                    if (word.Value == '1')
                    {
                        lvi.Checked = true;
                    }
                    lvi.Tag = word;
                    lv.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// Same flow as ReadSeriousAlarm, but for the not-serious word and lv_Unserious.
        /// </summary>
        private void ReadUnseriousAlarm()
        {
            if (dlmsOperator != null)
            {
                this.marsStatusWords.onDelegateProgress = this.onDelegateProgress;
                if (marsStatusWords.ReadUnseriousAlarm(dlmsOperator))
                {
                    ShowStatusText(Const.S_ReadStatusWordSucc);

                }
                else
                {
                    ShowStatusText(Const.S_ReadStatusWordFail + ":" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                UpdateProgress(0);
                FillListView(lv_Unserious, marsStatusWords.UnseriousAlarm.stateWordList);
            }
        }
        /// <summary>
        /// Any tab other than tabPage1 reads the not-serious word. Exceptions from the read are
        /// shown in the status bar, and Global.End sits in finally so it runs even after an error.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.tabControl1.SelectedTab == this.tabPage1)
                {
                    ReadSeriousAlarm();
                }
                else
                {
                    ReadUnseriousAlarm();
                }
            }
            catch (Exception ex)
            {

                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Uses the same tab rule as Read: tabPage1 writes the serious word, and any other tab
        /// writes the not-serious one.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (this.tabControl1.SelectedTab == this.tabPage1)
                {
                    SetSeriousAlarm();
                }
                else
                {
                    SetUnseriousAlarm();
                }
            }
            catch (Exception ex)
            {

                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }


        /// <summary>
        /// 设置次要状态字
        /// </summary>
        private void SetUnseriousAlarm()
        {
            // Copies the check boxes into the list before handing it to MarsStatusWords, so the
            // value written comes from the screen. Progress is reset to 0 whatever the outcome.
            if (dlmsOperator != null)
            {
                GetStatusFromUI();
                this.marsStatusWords.onDelegateProgress = this.onDelegateProgress;
                if (marsStatusWords.SetUnseriousAlarm(dlmsOperator))
                {
                    ShowStatusText("Set unserious alarm ok");

                }
                else
                {
                    ShowStatusText("Set unserious alarm failed :" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                UpdateProgress(0);
            }
        }

        /// <summary>
        /// 设置严重状态字
        /// </summary>
        private void SetSeriousAlarm()
        {
            if (dlmsOperator != null)
            {
                // GetStatusFromUI runs while tabPage1 is selected here, so every serious entry
                // that has a row in the list view gets Value '0' before the write.
                GetStatusFromUI();
                this.marsStatusWords.onDelegateProgress = this.onDelegateProgress;
                if (marsStatusWords.SetSeriousAlarm(dlmsOperator))
                {
                    ShowStatusText("Set serious alarm ok. ");

                }
                else
                {
                    ShowStatusText("Set serious alarm failed :" + dlmsOperator.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                UpdateProgress(0);
            }
        }

        /// <summary>
        /// Pulls the selected tab's rows back into the in-memory list by matching each row's Tag
        /// record against every list entry with the same Bit. Each matched entry is written back
        /// into its slot so the list keeps the new Value. On tabPage1 each matched entry becomes
        /// '0' whatever its check box shows; on the other tab it becomes '1' when checked and '0'
        /// when not. Example: a checked row for bit 3 on the not-serious tab sets that bit's entry
        /// to '1'. Entries with no matching row keep their old Value.
        /// </summary>
        private void GetStatusFromUI()
        {
            if (this.tabControl1.SelectedTab == this.tabPage1)
            {
                foreach (ListViewItem li in lv_serious.Items)
                {
                    StateWordRec word = (StateWordRec)li.Tag;
                    for (int i = 0; i < marsStatusWords.SeriousAlarm.stateWordList.Count; i++)
                    {
                        StateWordRec rec = marsStatusWords.SeriousAlarm.stateWordList[i];
                        if (word.Bit == rec.Bit)
                        {
                            rec.Value = '0';
                            marsStatusWords.SeriousAlarm.stateWordList[i] = rec;
                        }
                    }
                }
            }
            else
            {
                foreach (ListViewItem li in lv_Unserious.Items)
                {
                    StateWordRec word = (StateWordRec)li.Tag;
                    for (int i = 0; i < marsStatusWords.UnseriousAlarm.stateWordList.Count; i++)
                    {
                        StateWordRec rec = marsStatusWords.UnseriousAlarm.stateWordList[i];
                        if (word.Bit == rec.Bit)
                        { 
                            rec.Value = li.Checked ? '1' : '0';
                            marsStatusWords.UnseriousAlarm.stateWordList[i] = rec;
                        }
                    }
                }
            }
        }

        private void MarsAlarmStatusSeting_Load(object sender, EventArgs e)
        {
            // Draws both lists as the constructor filled them from the XML configuration, before
            // any meter read.
            FillListView(lv_serious, marsStatusWords.SeriousAlarm.stateWordList);
            FillListView(lv_Unserious, marsStatusWords.UnseriousAlarm.stateWordList);
        }

        private void buttonSaveFile_Click(object sender, EventArgs e)
        {
            // Saves whatever is in memory, which reflects the last read or the last Set. Ticking
            // boxes without pressing Set does not change what is saved, because only
            // GetStatusFromUI copies check states into the lists. Both XML lists are cleared and
            // rebuilt in list order before Save.
            Global.Start((Button)sender, this);
            try
            {
                ShowStatusText("");
                
                //write xml
                XML.SmartSetXML.GetInstant().MarsConfig._StatusAlarmSetup._AlarmSeriousTtems.Clear();
                foreach (StateWordRec word in marsStatusWords.SeriousAlarm.stateWordList)
                {
                    XML.AlarmStateWord alarmWord = new XML.AlarmStateWord();
                    alarmWord._Bit = word.Bit;
                    alarmWord._IsReserved = word.IsReserved;
                    alarmWord._Name = word.Name;
                    alarmWord._Value = word.Value;
                    XML.SmartSetXML.GetInstant().MarsConfig._StatusAlarmSetup._AlarmSeriousTtems.Add(alarmWord);
                }
                XML.SmartSetXML.GetInstant().MarsConfig._StatusAlarmSetup._AlarmNotSeriousItems.Clear();
                foreach (StateWordRec word in marsStatusWords.UnseriousAlarm.stateWordList)
                {
                    XML.AlarmStateWord alarmWord = new XML.AlarmStateWord();
                    alarmWord._Bit = word.Bit;
                    alarmWord._IsReserved = word.IsReserved;
                    alarmWord._Name = word.Name;
                    alarmWord._Value = word.Value;
                    XML.SmartSetXML.GetInstant().MarsConfig._StatusAlarmSetup._AlarmNotSeriousItems.Add(alarmWord);
                }
                XML.SmartSetXML.Save();
                ShowStatusText("Save Alarm Status  OK" + "(Path:" + XML.SmartSetXML.GetDefXMLPath() + ")");
            }
            catch (SystemException ex)
            {
                // Only SystemException is caught here; any other exception leaves the method after
                // finally has run Global.End.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Tab index 0 exports the serious list and index 1 the not-serious one; any other
                // index does nothing. A false result from the exporter leaves the status text
                // unchanged.
                if (this.tabControl1.SelectedIndex == 0)
                {
                    ExportExcelClass exporter = new ExportExcelClass(onDelegateProgress);
                    if (exporter.ExportListViewToExcelorCSVorTXT(this.lv_serious, "Alarm Serious"))
                        ShowStatusText("Alarm Serious export OK");
                }
                else if (this.tabControl1.SelectedIndex == 1)
                {
                    ExportExcelClass exporter = new ExportExcelClass(onDelegateProgress);
                    if (exporter.ExportListViewToExcelorCSVorTXT(this.lv_Unserious, "Alarm Not Serious"))
                        ShowStatusText("Alarm Not Serious export OK");
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

    }
}
