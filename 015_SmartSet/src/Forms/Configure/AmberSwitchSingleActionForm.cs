using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// The single action schedule editor (class 22): the executed script (logical name and
    /// selector), the type, and the list of execution times, each read and written on its own.
    /// A model hooks how the script and the times are shown and taken back.
    /// </summary>
    public class AmberSwitchSingleActionForm : SmartSet.Forms.Read.TabPageForm
    {
        protected DLMSOperator dlmsOper;
        protected SingleActionSchedule singleAction;
        protected bool IsShowSaveToBinFile_2_script;
        protected bool IsShowSaveToBinFile_3_type;
        protected bool IsShowSaveToBinFile_4_executetime;

        protected GroupBox gbExecutedScript = new GroupBox();
        protected GroupBox gbType = new GroupBox();
        protected GroupBox gbExecutionTime = new GroupBox();
        protected Label label1 = new Label();
        protected Label label2 = new Label();
        protected Label lab_ScriptLogName = new Label();
        protected Label lab_ScriptSelector = new Label();
        protected TextBox tb_ScriptLogName = new TextBox();
        protected TextBox tb_ScriptSelector = new TextBox();
        protected ComboBox cb_ExecutedType = new ComboBox();
        protected ListView lv_Time = new ListView();
        protected DateTimePicker dtp_Date = new DateTimePicker();
        protected DateTimePicker dtp_Time = new DateTimePicker();
        protected Button btn_Read = new Button();
        protected Button btn_ReadScript = new Button(), btn_SetScript = new Button();
        protected Button btn_ReadType = new Button(), btn_SetType = new Button();
        protected Button btn_ReadExecTime = new Button(), btn_SetExecTime = new Button();
        protected Button btn_Add = new Button(), btn_Del = new Button();

        public AmberSwitchSingleActionForm()
        {
            InitControls();
        }

        public AmberSwitchSingleActionForm(DLMSOperator dlmsoper, SingleActionSchedule singleaction)
            : this()
        {
            dlmsOper = dlmsoper;
            singleAction = singleaction;
        }

        private void InitControls()
        {
            lab_ScriptLogName.Text = "Script logical name";
            lab_ScriptLogName.AutoSize = true;
            lab_ScriptLogName.Location = new Point(10, 24);
            tb_ScriptLogName.Location = new Point(140, 20);
            tb_ScriptLogName.Width = 140;
            lab_ScriptSelector.Text = "Script selector";
            lab_ScriptSelector.AutoSize = true;
            lab_ScriptSelector.Location = new Point(10, 54);
            tb_ScriptSelector.Location = new Point(140, 50);
            Place(gbExecutedScript, "Executed script", 8, 80, btn_ReadScript, btn_SetScript, btn_ReadScript_Click, btn_SetScript_Click);
            gbExecutedScript.Controls.AddRange(new Control[] { lab_ScriptLogName, tb_ScriptLogName, lab_ScriptSelector, tb_ScriptSelector });

            cb_ExecutedType.DropDownStyle = ComboBoxStyle.DropDownList;
            cb_ExecutedType.Items.AddRange(new object[] { "1", "2", "3", "4", "5" });
            cb_ExecutedType.Location = new Point(140, 20);
            Place(gbType, "Type", 95, 55, btn_ReadType, btn_SetType, btn_ReadType_Click, btn_SetType_Click);
            gbType.Controls.Add(cb_ExecutedType);

            lv_Time.View = View.Details;
            lv_Time.FullRowSelect = true;
            lv_Time.Columns.Add("Execution time", 260);
            lv_Time.Location = new Point(10, 20);
            lv_Time.Size = new Size(300, 150);
            btn_Add.Text = "Add";
            btn_Add.Location = new Point(320, 90);
            btn_Add.Size = new Size(56, 26);
            btn_Add.Click += (s, e) => AddExecuteTime();
            btn_Del.Text = "Delete";
            btn_Del.Location = new Point(320, 120);
            btn_Del.Size = new Size(56, 26);
            btn_Del.Click += (s, e) => { foreach (ListViewItem item in lv_Time.SelectedItems) lv_Time.Items.Remove(item); };
            label1.Text = "Date";
            label1.AutoSize = true;
            label1.Location = new Point(10, 182);
            dtp_Date.Format = DateTimePickerFormat.Short;
            dtp_Date.Location = new Point(50, 178);
            label2.Text = "Time";
            label2.AutoSize = true;
            label2.Location = new Point(170, 182);
            dtp_Time.Format = DateTimePickerFormat.Time;
            dtp_Time.ShowUpDown = true;
            dtp_Time.Location = new Point(210, 178);
            Place(gbExecutionTime, "Execution time", 160, 210, btn_ReadExecTime, btn_SetExecTime, btn_ReadExecTime_Click, btn_SetExecTime_Click);
            gbExecutionTime.Controls.AddRange(new Control[] { lv_Time, btn_Add, btn_Del, label1, dtp_Date, label2, dtp_Time });

            btn_Read.Text = "Read all";
            btn_Read.Location = btn_read.Location;
            btn_Read.Click += btn_Read_Click;
            tabPage1.Text = "Single action schedule";
            tabPage1.Controls.AddRange(new Control[] { gbExecutedScript, gbType, gbExecutionTime });
            panel1.Controls.Add(btn_Read);
            btn_read.Visible = false;
            btn_Set.Visible = false;
        }

        private void Place(GroupBox gb, string text, int y, int height, Button read, Button set, EventHandler readClick, EventHandler setClick)
        {
            gb.Text = text;
            gb.Location = new Point(8, y);
            gb.Size = new Size(618, height);
            read.Text = "Read";
            read.Location = new Point(429, 18);
            read.Size = new Size(56, 26);
            read.Click += readClick;
            set.Text = "Set";
            set.Location = new Point(488, 18);
            set.Size = new Size(56, 26);
            set.Click += setClick;
            gb.Controls.Add(read);
            gb.Controls.Add(set);
        }

        /// <summary>Adds the time in the pickers to the list.</summary>
        protected virtual void AddExecuteTime()
        {
            DateTime d = dtp_Date.Value, t = dtp_Time.Value;
            ListViewItem item = new ListViewItem();
            item.Tag = new ExecutionDateTime(new CustomDate(d.Year.ToString(), d.Month.ToString(), d.Day.ToString(), "FF"),
                new CustomTime(t.Hour.ToString(), t.Minute.ToString(), t.Second.ToString(), "0"));
            lv_Time.Items.Add(item);
            FillListItem(item);
        }

        protected virtual void FillInterfaceScriptType(ScriptType scriptType)
        {
            tb_ScriptLogName.Text = SmartSet.Common.Common.Hex2OBISCode(scriptType.LogicalName);
            tb_ScriptSelector.Text = scriptType.Selector.ToString();
        }

        /// <summary>Takes the script on screen into the schedule.</summary>
        protected virtual void FillScriptType()
        {
            ScriptType scriptType = new ScriptType();
            scriptType.LogicalName = SmartSet.Common.Common.OBISCode2Hex(tb_ScriptLogName.Text.Trim());
            scriptType.Selector = Convert.ToUInt16(tb_ScriptSelector.Text.Trim());
            singleAction.ScriptType = scriptType;
        }

        protected virtual void FillListItem(ListViewItem item)
        {
            if (item == null || item.Tag == null) return;
            ExecutionDateTime dt = (ExecutionDateTime)item.Tag;
            item.Text = dt.ExecuteDate.Year + "-" + dt.ExecuteDate.Month + "-" + dt.ExecuteDate.DayofMonth + " "
                + dt.ExecuteTime.Hour + ":" + dt.ExecuteTime.Minute + ":" + dt.ExecuteTime.Second;
        }

        private void Run(Button button, Func<bool> action)
        {
            Global.Start(button, this);
            try
            {
                if (singleAction == null) return;
                if (action())
                    ShowStatusText(button.Text + " " + Const.S_Succ, en_state.en_normal);
                else
                    ShowStatusText(button.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(button, this);
            }
        }

        private bool ReadScript()
        {
            if (!singleAction.ReadScript(dlmsOper)) return false;
            FillInterfaceScriptType(singleAction.ScriptType);
            return true;
        }

        private bool ReadType()
        {
            if (!singleAction.ReadType(dlmsOper)) return false;
            cb_ExecutedType.Text = singleAction.ExecutedType.ToString();
            return true;
        }

        private bool ReadExecTime()
        {
            if (!singleAction.GetScheduleTime(dlmsOper)) return false;
            lv_Time.Items.Clear();
            foreach (ExecutionDateTime dt in singleAction.scheduletime)
            {
                ListViewItem item = new ListViewItem();
                item.Tag = dt;
                lv_Time.Items.Add(item);
                FillListItem(item);
            }
            return true;
        }

        private void btn_ReadScript_Click(object sender, EventArgs e) { Run((Button)sender, ReadScript); }
        private void btn_ReadType_Click(object sender, EventArgs e) { Run((Button)sender, ReadType); }
        private void btn_ReadExecTime_Click(object sender, EventArgs e) { Run((Button)sender, ReadExecTime); }
        private void btn_Read_Click(object sender, EventArgs e) { Run((Button)sender, () => ReadScript() && ReadType() && ReadExecTime()); }

        private bool SetScript(bool toBinFile) { FillScriptType(); return singleAction.SetScript(dlmsOper, toBinFile); }
        private bool SetType(bool toBinFile) { singleAction.ExecutedType = Convert.ToByte(cb_ExecutedType.Text); return singleAction.SetType(dlmsOper, toBinFile); }

        private bool SetExecTime(bool toBinFile)
        {
            List<ExecutionDateTime> times = new List<ExecutionDateTime>();
            foreach (ListViewItem item in lv_Time.Items)
                if (item.Tag != null) times.Add((ExecutionDateTime)item.Tag);
            singleAction.scheduletime = times;
            return singleAction.SetScheduleTime(dlmsOper, toBinFile);
        }

        private void btn_SetScript_Click(object sender, EventArgs e) { SetOrOffer((Button)sender, IsShowSaveToBinFile_2_script, SetScript); }
        private void btn_SetType_Click(object sender, EventArgs e) { SetOrOffer((Button)sender, IsShowSaveToBinFile_3_type, SetType); }
        private void btn_SetExecTime_Click(object sender, EventArgs e) { SetOrOffer((Button)sender, IsShowSaveToBinFile_4_executetime, SetExecTime); }

        /// <summary>
        /// Writes at once, or, for an attribute that may go to the bin file (InitSetOption), offers
        /// "Set to Meter" and "Save to Bin File".
        /// </summary>
        private void SetOrOffer(Button button, bool offerBinFile, Func<bool, bool> set)
        {
            if (!offerBinFile || button.ContextMenuStrip == null)
            {
                Run(button, () => set(false));
                return;
            }
            button.ContextMenuStrip.Tag = set;
            button.ContextMenuStrip.Show(button, button.Width, 5);
        }

        /// <summary>Gives each Set button whose attribute may go to the bin file its two choices.</summary>
        protected void InitSetOption()
        {
            foreach (var pair in new[] { Tuple.Create(btn_SetScript, IsShowSaveToBinFile_2_script), Tuple.Create(btn_SetType, IsShowSaveToBinFile_3_type), Tuple.Create(btn_SetExecTime, IsShowSaveToBinFile_4_executetime) })
            {
                if (!pair.Item2 || pair.Item1.ContextMenuStrip != null) continue;
                Button button = pair.Item1;
                ContextMenuStrip menu = new ContextMenuStrip();
                menu.Items.Add("Set to Meter", null, (s, e) => Run(button, () => ((Func<bool, bool>)menu.Tag)(false)));
                menu.Items.Add("Save to Bin File", null, (s, e) => Run(button, () => ((Func<bool, bool>)menu.Tag)(true)));
                button.ContextMenuStrip = menu;
            }
        }
    }
}
