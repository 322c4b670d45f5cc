/*
 * Configures a single-action schedule object over DLMS on top of the inherited single-action form,
 * adding a custom date picker for execution times, rights-driven button visibility and a
 * multi-batch read/export path. Load applies the show type, builds the time-list column and
 * applies per-attribute rights. For the "Camel" project, Load also swaps the script-selector text
 * box for a fixed two-item combo on two OBIS codes. FillInterfaceScriptType and FillScriptType
 * convert the selector between the ScriptType value and whichever control is in use, while
 * AddExecuteTime and FillListItem turn picker values into list entries. In batch work,
 * ReciveMessage Read fills the Data field, Export writes it to the result XML, and
 * GetMultiBatchData and SetMultiBatchData move it in and out.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;

using Melsazo.DLMS;
using SmartSet.Common.Forms;
using Usercontrol;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// single action form with Customer Custom Date Picker
    /// </summary>
    public partial class GPRSSingleActionForm : MBusSingleActionForm
    {
        /// <summary>
        /// 临时存储数据
        /// </summary>
        private struct DataStruct
        {
            /// <summary>
            /// 执行script的object的OBIS
            /// </summary>
            public string LogicalName { get; set; }
            /// <summary>
            /// 执行的script的编号（比如OBIS=0000 00 0F 0000 FF device0，执行的script值为：1）
            /// </summary>
            public int Selector { get; set; }
            /// <summary>
            /// 执行的模式
            /// </summary>
            public int ExecutedType { get; set; }
            /// <summary>
            /// 到连接定义的时间时执行
            /// </summary>
            public List<ExecutionDateTime> ScheduleTime { get; set; }
        }	
        /// <summary>
        /// 设置的时间
        /// </summary>
        private DataStruct Data;
    
        /// <summary>
        /// GPRS中的MeterSingleActionScheduleForm的constructor
        /// </summary>    
        public GPRSSingleActionForm()
        {
            InitializeComponent();
        }

        /// <summary>
        ///  GPRS中的MeterSingleActionScheduleForm的Constructor
        /// </summary>
        /// <param name="dlmsoper">BLL.DLMSOperator</param>
        /// <param name="singleaction">SingleActionSchedule</param>
        public GPRSSingleActionForm(BLL.DLMSOperator dlmsoper, SingleActionSchedule singleaction) : base(dlmsoper, singleaction)                                 
        {
            InitializeComponent();

            //if deer high end,hind script and type
            if (Global.IsDeerVersion)
            {
                // Load runs after this constructor, and a rights entry of ST_All or ST_Set for the
                // script or type attribute sets these buttons visible again.
                btn_SetType.Visible = false;
                btn_SetScript.Visible = false;
            }
        }

        /// <summary>
        /// 给gbExcutetime中的组件进行添加或者属性赋值
        /// </summary>
        protected override void AddExecuteTime()
        {
            //建一个listviewitem item，将应用的cdp_ExecuteTime中的属性值赋给其下建的item，然后添加到lv_time，最后添加相关事件
            ListViewItem item = new ListViewItem();
            
            // Copies the picker's current year, month, day of month, day of week and time fields
            // into a new ExecutionDateTime. Each call adds one more entry, and equal times are not
            // merged.
            CustDateTime custTime = cdp_ExecuteTime.date;
            ExecutionDateTime newtime = new ExecutionDateTime(
                new CustomDate(custTime.year, custTime.month, custTime.dayofmonth, custTime.dayofweek),
                new CustomTime(custTime.hour, custTime.minute, custTime.seconds, "0"));
         
            // The Tag must be set before FillListItem runs, because FillListItem returns without
            // writing any text when Tag is null.
            item.Tag = newtime;
            lv_Time.Items.Add(item);
            FillListItem(item);
        }

        private void GPRSSingleActionForm_Load(object sender, EventArgs e)
        {
            // The designer also raises Load, with no schedule object behind the form, so all
            // runtime setup is skipped in design mode.
            if (!this.DesignMode)
            {
                // Read and View hide the add/delete buttons and the picker. Set shows the buttons
                // and initialises the picker. Any other show type leaves the designer's visibility
                // as it is.
                switch (showType)
                {
                    case EN_ShowType.ST_Read:
                    case EN_ShowType.ST_View:
                        this.btn_Add.Visible = false;
                        this.btn_Del.Visible = false;
                        this.cdp_ExecuteTime.Visible = false;
                        break;
                    case EN_ShowType.ST_Set:
                        this.btn_Add.Visible = true;
                        this.btn_Del.Visible = true;

                        //给gbExecutetime中组件初始化设置相关属性
                        Global.InitCustomDatePicker(this.cdp_ExecuteTime);
                        break;
                }

                //对lv_time的列进行初始化
                InitLvTimeColumns();

                // Without rights entries the per-attribute buttons keep their current visibility
                // and btn_Read/btn_Set are not recomputed. Entries are handled in list order, so a
                // later entry for the same attribute overrides an earlier one.
                if (singleAction.lstRight != null && singleAction.lstRight.Count > 0)
                {
                    foreach (RightInfo rightInfo in singleAction.lstRight)
                    {
                        // Only attribute rights entries are applied here. ST_No hides the
                        // whole group box rather than single buttons.
                        if (rightInfo.Type == en_AttrMethod.en_Attribute)
                        {
                            // Each attribute id drives one pair of read/set buttons: ExecScript
                            // the script buttons, Class_Id the type buttons, and ExecTime the
                            // execution-time buttons.
                            switch (rightInfo.Id)
                            {
                                case (ushort)EN_SingleScheduleAttribute.ExecScript:
                                    //三种权限 读+设置 读 设置
                                    switch (rightInfo.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                        case EN_ShowType.ST_AllAndSaveToBin:
                                            btn_ReadScript.Visible = true;
                                            btn_SetScript.Visible = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            btn_ReadScript.Visible = true;
                                            btn_SetScript.Visible = false;
                                            break;
                                        case EN_ShowType.ST_Set:
                                        case EN_ShowType.ST_SetAndSaveToBin:
                                            btn_ReadScript.Visible = false;
                                            btn_SetScript.Visible = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            this.gbExecutedScript.Visible = false;
                                            break;
                                    }
                                    // The save-to-bin flags are only ever set to true in this
                                    // loop, never cleared. One matching entry for an attribute is
                                    // therefore enough to leave its flag on.
                                    if (rightInfo.Right == EN_ShowType.ST_AllAndSaveToBin || rightInfo.Right == EN_ShowType.ST_SetAndSaveToBin)
                                        IsShowSaveToBinFile_2_script = true;
                                    break;
                                case (ushort)EN_SingleScheduleAttribute.Class_Id:
                                    switch (rightInfo.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                        case EN_ShowType.ST_AllAndSaveToBin:
                                            btn_ReadType.Visible = true;
                                            btn_SetType.Visible = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            btn_ReadType.Visible = true;
                                            btn_SetType.Visible = false;
                                            break;
                                        case EN_ShowType.ST_Set:
                                        case EN_ShowType.ST_SetAndSaveToBin:
                                            btn_ReadType.Visible = false;
                                            btn_SetType.Visible = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            this.gbType.Visible = false;
                                            break;
                                    }
                                    if (rightInfo.Right == EN_ShowType.ST_AllAndSaveToBin || rightInfo.Right == EN_ShowType.ST_SetAndSaveToBin)
                                        IsShowSaveToBinFile_3_type = true;
                                    break;
                                case (ushort)EN_SingleScheduleAttribute.ExecTime:
                                    //还有三种权限 读+设置 读 设置
                                    switch (rightInfo.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                        case EN_ShowType.ST_AllAndSaveToBin:
                                            btn_ReadExecTime.Visible = true;
                                            btn_SetExecTime.Visible = true;
                                            break;
                                        case EN_ShowType.ST_Read:
                                            btn_ReadExecTime.Visible = true;
                                            btn_SetExecTime.Visible = false;
                                            break;
                                        case EN_ShowType.ST_Set:
                                        case EN_ShowType.ST_SetAndSaveToBin:
                                            btn_ReadExecTime.Visible = false;
                                            btn_SetExecTime.Visible = true;
                                            break;
                                        case EN_ShowType.ST_No:
                                            this.gbExecutionTime.Visible = false;
                                            break;
                                    }
                                    if (rightInfo.Right == EN_ShowType.ST_AllAndSaveToBin || rightInfo.Right == EN_ShowType.ST_SetAndSaveToBin)
                                        IsShowSaveToBinFile_4_executetime = true;
                                    break;
                            }
                        }
                    }

                    // The overall Read and Set buttons appear when at least one of the three
                    // matching per-attribute buttons is visible after the rights pass.
                    btn_Read.Visible = btn_ReadScript.Visible || btn_ReadType.Visible || btn_ReadExecTime.Visible;
                    btn_Set.Visible = btn_SetScript.Visible || btn_SetType.Visible || btn_SetExecTime.Visible;
                }

                // camel project
                if (Global.ProjectVersion == "Camel")
                {
                    // These two OBIS codes each get their own two-item list. Any other schedule
                    // keeps the numeric text box.
                    if (singleAction.OBIS == "00000F0000FF"
                        || singleAction.OBIS == "00000F0100FF")
                    {
                        // The swap only happens when the text box reports itself visible at this
                        // point; otherwise the combo stays hidden and empty.
                        if (tb_ScriptSelector.Visible)
                        {
                            tb_ScriptSelector.Visible = false;
                            // The hidden text box is given "-" because, for these two OBIS codes,
                            // FillScriptType reads the combo and never parses this text.
                            tb_ScriptSelector.Text = "-";
                            cb_ScriptSelector.Visible = true;

                            if (singleAction.OBIS == "00000F0000FF")
                            {
                                cb_ScriptSelector.Items.Add("0:Do Nothing");
                                cb_ScriptSelector.Items.Add("1:EOB Reset:Auto+Demand");
                            }
                            else if (singleAction.OBIS == "00000F0100FF")
                            {
                                cb_ScriptSelector.Items.Add("0:Do Nothing");
                                cb_ScriptSelector.Items.Add("2:Auto Reset");
                            } 
                        }
                    }
                }
                // Runs last, after rights and the Camel swap have set the controls' visibility.
                InitSetOption();
            }
        }
        

        /// <summary>
        /// Fills the interface script type.
        /// </summary>
        /// <param name="scriptType">Type of the script.</param>        
        protected override void FillInterfaceScriptType(ScriptType scriptType)
        {
            // The logical name is held as hex and shown in OBIS notation; FillScriptType does the
            // reverse conversion.
            tb_ScriptLogName.Text = Common.Common.Hex2OBISCode(scriptType.LogicalName);            

            // camel project
            if (Global.ProjectVersion == "Camel" && singleAction.OBIS == "00000F0000FF")
            {
                // For 00000F0000FF the selector value is used directly as the combo index: 0
                // selects "0:Do Nothing" and 1 selects "1:EOB Reset:Auto+Demand". A selector of 2
                // or more points past the two items, and setting SelectedIndex to it throws
                // ArgumentOutOfRangeException.
                cb_ScriptSelector.SelectedIndex = Convert.ToUInt16(scriptType.Selector);
            }
            else if (Global.ProjectVersion == "Camel" && singleAction.OBIS == "00000F0100FF")
            {
                // For 00000F0100FF the combo's second item stands for selector 2, so 2 maps to
                // index 1. Any other value is used as the index directly, so 0 selects "0:Do
                // Nothing".
                Int32 iValue = Convert.ToUInt16(scriptType.Selector);
                if (iValue == 2)
                {
                    cb_ScriptSelector.SelectedIndex = 1;
                }
                else
                {
                    cb_ScriptSelector.SelectedIndex = iValue;
                }
            }
            else
            {
                tb_ScriptSelector.Text = scriptType.Selector.ToString();
            }
        }
        
        /// <summary>
        /// 填充script单元
        /// </summary>
        protected override void FillScriptType()
        {
            // Builds a new ScriptType from the controls and replaces singleAction.ScriptType with
            // it. Nothing happens when there is no schedule object.
            if (singleAction != null)
            {
                ScriptType scriptType = new ScriptType();
                scriptType.LogicalName = Common.Common.OBISCode2Hex(tb_ScriptLogName.Text);

                // camel project
                if (Global.ProjectVersion == "Camel" && singleAction.OBIS == "00000F0000FF")
                {
                    // With no item selected, SelectedIndex is -1 and Convert.ToUInt16 throws
                    // OverflowException. The exception leaves the method before ScriptType is
                    // replaced.
                    scriptType.Selector = Convert.ToUInt16(cb_ScriptSelector.SelectedIndex);
                }
                else if (Global.ProjectVersion == "Camel" && singleAction.OBIS == "00000F0100FF")
                {
                    // This is the inverse of the mapping in FillInterfaceScriptType: index 1
                    // becomes selector 2, and index 0 stays 0.
                    ushort selct = Convert.ToUInt16(cb_ScriptSelector.SelectedIndex);
                    if (selct == 1)
                    {
                        scriptType.Selector = 2;
                    }
                    else
                    {
                        scriptType.Selector = selct;
                    }
                }
                else
                {
                    // Convert.ToUInt16 throws FormatException for non-numeric text, and
                    // OverflowException for negative values or values above 65535.
                    scriptType.Selector = Convert.ToUInt16(tb_ScriptSelector.Text);
                }
                
                singleAction.ScriptType = scriptType;
            }
        }
        
        /// <summary>
        /// Inits the lv time columns.
        /// </summary>
        protected virtual void InitLvTimeColumns()
        {
            // Rebuilds the single column. The title includes " Week" only when the picker is
            // visible and shows the week, which is why Load calls this after the show-type switch
            // has set the picker's visibility.
            this.lv_Time.Columns.Clear();

            //给lv_time加一列
            string strTitle = string.Format("Execution time(Year/Month/Day{0} Hour:Min:Sec)", (this.cdp_ExecuteTime.Visible) ? (this.cdp_ExecuteTime.ShowWeek)?" Week":"": "");
            // One column 322 pixels wide holds the whole formatted time text produced by
            // FillListItem.
            this.lv_Time.Columns.Add(strTitle, 322);
        }

        // format the list item text; Russian shows Day/Month/Year
        protected override void FillListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                ExecutionDateTime dataTime = (ExecutionDateTime)item.Tag;
                // Date and time parts are joined without padding, so hour 8, minute 5 and second 0
                // read as 8:5:0. Only the day of week is padded to two digits, so "3" becomes
                // "03", and it appears only when the picker is visible with ShowWeek on.
                item.Text = dataTime.ExecuteDate.Year + "/" + dataTime.ExecuteDate.Month + "/" + dataTime.ExecuteDate.DayofMonth + ((this.cdp_ExecuteTime.Visible)?(this.cdp_ExecuteTime.ShowWeek)?" "+dataTime.ExecuteDate.DayofWeek.PadLeft(2, '0') : "":"")
                     + " " + dataTime.ExecuteTime.Hour + ":" + dataTime.ExecuteTime.Minute + ":" + dataTime.ExecuteTime.Second;

                // Only the order of the date parts differs from the text built above; the week and
                // time parts are built the same way.
                if (Global.IsUseLanguage && Global.LanguageType == "Russian")
                {
                    item.Text = dataTime.ExecuteDate.DayofMonth + "/" + dataTime.ExecuteDate.Month + "/" + dataTime.ExecuteDate.Year + ((this.cdp_ExecuteTime.Visible) ? (this.cdp_ExecuteTime.ShowWeek) ? " " + dataTime.ExecuteDate.DayofWeek.PadLeft(2, '0') : "" : "")
                     + " " + dataTime.ExecuteTime.Hour + ":" + dataTime.ExecuteTime.Minute + ":" + dataTime.ExecuteTime.Second;
                }
            }
        }

        /// <summary>
        /// Handles the multi-batch messages Read and Export; any other message is ignored.
        /// </summary>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            switch (message)
            {
                // 读取数据
                case MultiBatchFormMessage.Read:
                    // Data starts fresh on each Read, so any read below that fails leaves its
                    // fields at their defaults: LogicalName and ScheduleTime null, Selector and
                    // ExecutedType zero.
                    this.Data = new DataStruct();

                    // 点击Read按钮的操作
                    if (singleAction.ReadScript(dlmsOper))
                    {
                        Data.LogicalName = singleAction.ScriptType.LogicalName;
                        Data.Selector = singleAction.ScriptType.Selector;
                        ShowStatusText(Const.S_ReadScriptSucc);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadScriptFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }


                    // The three reads run independently, in the order script, type, execution
                    // time. A failure is reported in the status bar and the next read still runs.
                    if (singleAction.ReadType(dlmsOper))
                    {
                        Data.ExecutedType = singleAction.ExecutedType;
                        ShowStatusText(Const.S_ReadTypeSucc);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadTypeFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }


                    ShowStatusText(Const.S_ReadSwitchExecuteTime+ " ......", en_state.en_tip);
                    if (singleAction.GetScheduleTime(dlmsOper))
                    {
                        // A new list is built from singleAction.scheduletime, so later additions
                        // to or removals from that list do not change Data.ScheduleTime.
                        Data.ScheduleTime = new List<ExecutionDateTime>(singleAction.scheduletime);
                        ShowStatusText(Const.S_ReadSwitchExecuteTimeSucc);
                    }
                    else
                    {
                        ShowStatusText(Const.S_ReadSwitchExecuteTimeFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    break;
                // 导出数据
                case MultiBatchFormMessage.Export:
                    // Export writes one Data element with four Item children (LogicalName,
                    // Selector, ExecutedType, ScheduleTime) and appends it to ResultElement. The
                    // values come from Data as the last Read or SetMultiBatchData left it.
                    XmlElement record = BasicForm.ResultXml.CreateElement("Data");
                    XmlElement logname = BasicForm.ResultXml.CreateElement("Item");
                    logname.SetAttribute("Name", "LogicalName");
                    logname.SetAttribute("Value", Common.Common.Hex2OBISCode(Data.LogicalName));
                    record.AppendChild(logname);
                    XmlElement select = BasicForm.ResultXml.CreateElement("Item");
                    select.SetAttribute("Name", "Selector");
                    select.SetAttribute("Value", Data.Selector.ToString());
                    record.AppendChild(select);
                    XmlElement extype = BasicForm.ResultXml.CreateElement("Item");
                    extype.SetAttribute("Name", "ExecutedType");
                    extype.SetAttribute("Value", Data.ExecutedType.ToString());
                    record.AppendChild(extype);
                    XmlElement extime = BasicForm.ResultXml.CreateElement("Item");
                    extime.SetAttribute("Name", "ScheduleTime");
                    // When the time read failed, ScheduleTime is null and the ScheduleTime item is
                    // written with no children.
                    if (Data.ScheduleTime != null)
                    {
                        foreach (ExecutionDateTime execTime in Data.ScheduleTime)
                        {
                            ExecutionDateTime temp = execTime;
                            XmlElement execute = BasicForm.ResultXml.CreateElement("item");

                            try
                            {
                                // Uses the same non-Russian text format as FillListItem, including
                                // the week part only when the picker is visible with ShowWeek on.
                                string strDate = temp.ExecuteDate.Year + "/" + temp.ExecuteDate.Month + "/" + temp.ExecuteDate.DayofMonth + ((this.cdp_ExecuteTime.Visible) ? (this.cdp_ExecuteTime.ShowWeek) ? " " + temp.ExecuteDate.DayofWeek.PadLeft(2, '0') : "" : "")
                                    + " " + temp.ExecuteTime.Hour + ":" + temp.ExecuteTime.Minute + ":" + temp.ExecuteTime.Second;
                                execute.SetAttribute("Value", strDate);
                            }
                            catch (Exception err)
                            {
                                ShowStatusText(err.Message, en_state.en_error);
                            }
                            // An entry whose text fails to build is still appended, without a
                            // Value attribute, after the error has been shown.
                            extime.AppendChild(execute);
                        }
                    }
                    record.AppendChild(extime);
                    ResultElement.AppendChild(record);
                    break;
            }
        }

        public override object GetMultiBatchData()
        {
            // Data is a struct, so returning it as object boxes a copy. The ScheduleTime list
            // inside that copy is a reference shared with this form.
            return Data;
        }

        public override void SetMultiBatchData(object data)
        {
            // The cast throws InvalidCastException unless data is a boxed DataStruct, such as the
            // value returned by GetMultiBatchData.
            Data = (DataStruct)data;
        }
    }
}
