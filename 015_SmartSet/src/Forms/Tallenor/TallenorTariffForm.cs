/*
 * Windows Forms page that shows and edits two six-slot tariff tables, each slot a start time plus
 * a rate, and a scheduled activation date-time. It takes its values from a TallenorTariffClass and
 * reads or writes them through a DLMSOperator. Each slot's DateTimePicker and TextBox carry their
 * DataItem in Tag, set by the Bind methods, and the Show methods turn each DataItem.Result into
 * control values, hiding a slot's panel when it holds no value. The Read button picks a read call
 * by the selected tab and then redraws that tab. The Set button validates the scheduled slots,
 * records offending slot numbers in shared int fields, and writes each slot's DataItems only when
 * validation passes. The combo box chooses how many scheduled slots (1–6) are shown, validated and
 * written, and showType from the base form decides which buttons and tabs appear.
 */
namespace SmartSet.Forms.Tallenor
{
    using BLL;
    using Common.Forms;
    using Melsazo.DLMS;
    using SmartSet.Forms.Tallenor.ClassLib;
    using SmartSet.Forms.Read;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// Tab page that binds tariff DataItems to controls by Tag and drives read and write calls from
    /// its buttons.
    /// </summary>
    public class TallenorTariffForm : TabPageForm
    {
        /// <summary>
        /// Source of the DataItem lists and of the read calls; it stays null with the parameterless
        /// constructor, and every read, set and show path checks it before use.
        /// </summary>
        private TallenorTariffClass tallenorTariffClass;
        /// <summary>
        /// Connection passed to every DataItem.Set and read call; its GetClassDLMS.ErrorMessage
        /// supplies the text of failure statuses.
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// checktimeA and checktimeB hold the 1-based slot numbers of two scheduled times found
        /// equal by CheckTimeOrder; 0 means no clash.
        /// </summary>
        private int checktimeA = 0;
        private int checktimeB = 0;
        /// <summary>
        /// 1-based slot whose rate is greater than the next slot's rate, set by CheckRateOrder; 0
        /// means none.
        /// </summary>
        private int checkrate = 0;
        /// <summary>
        /// timeillegal is the 1-based slot whose minute is neither 0 nor 30, and rateillegal the
        /// slot whose rate is zero. All five check fields are read and then reset to 0 by
        /// btn_Set_Click.
        /// </summary>
        private int timeillegal = 0;
        private int rateillegal = 0;
        private IContainer components;
        private TabPage tab_ScheuleTariff;
        private TextBox tb_CommitScheduledPackage;
        private Label lab_CommintSchedulePackage;
        private DateTimePicker dtp_Time;
        private DateTimePicker dtp_Date;
        private Label lab_ScheduleTariffActivateTime;
        private TabPage tab_Other;
        private GroupBox groupBox1;
        private Panel panel2;
        protected Label label5;
        protected Label label4;
        protected DateTimePicker starttime1;
        protected Label label3;
        private TextBox tb_Currency1;
        private Panel panel6;
        private TextBox tb_Currency6;
        protected Label label15;
        protected Label label16;
        protected DateTimePicker starttime6;
        protected Label label17;
        private Panel panel7;
        private TextBox tb_Currency5;
        protected Label label18;
        protected Label label19;
        protected DateTimePicker starttime5;
        protected Label label20;
        private Panel panel4;
        private TextBox tb_Currency4;
        protected Label label9;
        protected Label label10;
        protected DateTimePicker starttime4;
        protected Label label11;
        private Panel panel5;
        private TextBox tb_Currency3;
        protected Label label12;
        protected Label label13;
        protected DateTimePicker starttime3;
        protected Label label14;
        private Panel panel3;
        private TextBox tb_Currency2;
        protected Label label6;
        protected Label label7;
        protected DateTimePicker starttime2;
        protected Label label8;
        private GroupBox gb_ScheduleTariff;
        private Panel pnl_T6;
        private TextBox tb_stCurrency6;
        protected Label lab_stCurrency6;
        protected Label lab_st_starttime6;
        protected DateTimePicker st_starttime6;
        protected Label label23;
        private Panel pnl_T5;
        private TextBox tb_stCurrency5;
        protected Label lab_stCurrency5;
        protected DateTimePicker st_starttime5;
        protected Label label26;
        private Panel pnl_T4;
        private TextBox tb_stCurrency4;
        protected Label lab_stCurrency4;
        protected Label lab_st_starttime4;
        protected DateTimePicker st_starttime4;
        protected Label label29;
        private Panel pnl_T3;
        private TextBox tb_stCurrency3;
        protected Label lab_stCurrency3;
        protected Label lab_st_starttime3;
        protected DateTimePicker st_starttime3;
        protected Label label32;
        private Panel pnl_T2;
        private TextBox tb_stCurrency2;
        protected Label lab_stCurrency2;
        protected Label lab_st_starttime2;
        protected DateTimePicker st_starttime2;
        protected Label label35;
        private Panel pnl_T1;
        private TextBox tb_stCurrency1;
        protected Label lab_stCurrency1;
        protected Label lab_st_starttime1;
        protected DateTimePicker st_starttime1;
        protected Label label38;
        private GroupBox groupBox3;
        protected Label lab_st_starttime5;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem toolStripMenuItem1;
        private ToolStripMenuItem toolStripMenuItem2;
        private Button btn_ReadCommintSchedulePackage;
        private Button btn_SetScheduleTariffActivateTime;
        private Button btn_ReadScheduleTariffActivateTime;
            /// <summary>
            /// Hidden error label on the Other tab; ShowScheduleTariffActivateTime shows it when
            /// the stored activation value cannot become a DateTime.
            /// </summary>
            private Label label1;
        /// <summary>
        /// Holds "1" to "6"; SelectedIndex + 1 is the number of scheduled slots that are shown,
        /// validated and written.
        /// </summary>
        private ComboBox cb_TodNum;
        private Label label2;

        /// <summary>
        /// With no tariff class, BindDataItemToControl does nothing. Current-table controls keep
        /// their designer string Tags and scheduled ones have no Tag, so ShowCurrencyValue hides
        /// every slot panel.
        /// </summary>
        public TallenorTariffForm()
        {
            this.InitializeComponent();
            this.BindDataItemToControl();
            this.ShowDataItemValue();
        }

        /// <summary>
        /// Both fields must be set before BindDataItemToControl, and binding must come before
        /// ShowDataItemValue, because the Show methods read only the control Tags.
        /// </summary>
        public TallenorTariffForm(TallenorTariffClass tallenorTariff, DLMSOperator dlms)
        {
            this.InitializeComponent();
            this.tallenorTariffClass = tallenorTariff;
            this.dlmsOper = dlms;
            this.BindDataItemToControl();
            this.ShowDataItemValue();
        }

        private void ShowDataItemValue()
        {
            // Fills the current table, the scheduled table and the activation time from whatever
            // results the DataItems already hold; no device call happens here.
            this.ShowCurrentTariffItems();
            this.ShowScheduleTariffItems();
            this.ShowScheduleTariffActivateTime();
        }

        private void ShowScheduleTariffItems()
        {
            this.ShowCurrencyValue(this.tb_stCurrency1);
            this.ShowCurrencyValue(this.tb_stCurrency2);
            this.ShowCurrencyValue(this.tb_stCurrency3);
            this.ShowCurrencyValue(this.tb_stCurrency4);
            this.ShowCurrencyValue(this.tb_stCurrency5);
            this.ShowCurrencyValue(this.tb_stCurrency6);
            this.ShowTimeValue(this.st_starttime1);
            this.ShowTimeValue(this.st_starttime2);
            this.ShowTimeValue(this.st_starttime3);
            this.ShowTimeValue(this.st_starttime4);
            this.ShowTimeValue(this.st_starttime5);
            this.ShowTimeValue(this.st_starttime6);
            // Runs after the rate boxes have set their panels' Visible flags, so the count
            // reflects the slots that actually have values.
            FillTodNum();
        }

        /// <summary>
        /// Counts visible panels in the scheduled group box; only pnl_T1 to pnl_T6 are panels
        /// there. For example, four visible panels select "4" at index 3. A count of 0 is not an
        /// item, so the selection stays unchanged.
        /// </summary>
        private void FillTodNum()
        {
            int num = 0;
            foreach (Control ctr in this.gb_ScheduleTariff.Controls)
            {
                if ((ctr is Panel) && ctr.Visible)
                {
                    num++;
                }
            }
            if (this.cb_TodNum.Items.Contains(num.ToString()))
            {
                this.cb_TodNum.SelectedIndex = num - 1;
            }
        }

        private void ShowCurrentTariffItems()
        {
            this.ShowCurrencyValue(this.tb_Currency1);
            this.ShowCurrencyValue(this.tb_Currency2);
            this.ShowCurrencyValue(this.tb_Currency3);
            this.ShowCurrencyValue(this.tb_Currency4);
            this.ShowCurrencyValue(this.tb_Currency5);
            this.ShowCurrencyValue(this.tb_Currency6);
            this.ShowTimeValue(this.starttime1);
            this.ShowTimeValue(this.starttime2);
            this.ShowTimeValue(this.starttime3);
            this.ShowTimeValue(this.starttime4);
            this.ShowTimeValue(this.starttime5);
            this.ShowTimeValue(this.starttime6);
        }

        private void ShowCurrencyValue(TextBox tb_Currency)
        {
            // A Tag that is not a DataItem, such as a designer string, takes the else branch and
            // hides the slot.
            if (((tb_Currency != null) && (tb_Currency.Tag != null)) && (tb_Currency.Tag is DataItem))
            {
                string result = ((DataItem) tb_Currency.Tag).Result;
                // An empty result hides the whole slot panel (time and rate together), so unset
                // slots disappear from the table.
                if (result == "")
                {
                    tb_Currency.Parent.Visible = false;
                }
                else
                {
                    if (result != "--")
                    {
                        string str2 = Convert.ToDouble(result).ToString("0.00");
                        tb_Currency.Text = str2;
                    }
                    else
                    {
                        // The placeholder "--" is shown as-is rather than parsed.
                        tb_Currency.Text = result;
                    }
                    tb_Currency.Parent.Visible = true;
                }
            }
            else
            {
                tb_Currency.Parent.Visible = false;
                base.Refresh();
            }
        }

        /// <summary>
        /// Only sets the picker's value and its panel's visibility; controls whose Tag is not a
        /// DataItem are left untouched.
        /// </summary>
        private void ShowTimeValue(DateTimePicker starttime1)
        {
            if (((starttime1 != null) && (starttime1.Tag != null)) && (starttime1.Tag is DataItem))
            {
                string result = ((DataItem) starttime1.Tag).Result;
                // Both the read-null marker and an empty result hide the slot panel.
                if ((result.CompareTo(Const.S_ReadNullValue) != 0) && !string.IsNullOrEmpty(result))
                {
                    starttime1.Parent.Visible = true;
                    if (!string.IsNullOrEmpty(result) && (result.CompareTo("--") != 0))
                    {
                        CustomTime time = Global.OctStringToCustomTime(result);
                        // Pins the date to 2000-01-01 so that only the time of day carries
                        // meaning; CheckTimeOrder and SetSchedulePanel use only the time parts.
                        starttime1.Value = new System.DateTime(2000, 1, 1, Convert.ToInt32(time.Hour), Convert.ToInt32(time.Minute), Convert.ToInt32(time.Second));
                    }
                    else
                    {
                        // "--" shows as 00:00 while keeping the slot visible.
                        starttime1.Value = new System.DateTime(2000, 1, 1, 0, 0, 0);
                    }
                }
                else
                {
                    starttime1.Parent.Visible = false;
                }
                starttime1.Parent.Refresh();
            }
        }

        private void BindDataItemToControl()
        {
            if (this.tallenorTariffClass != null)
            {
                // Replaces the designer Tags with the class's DataItems; this step must come
                // before any Show call.
                this.BindCurrentTariffToControl(this.tallenorTariffClass.CurrentTariffList);
                this.BindScheduleTarffToControl(this.tallenorTariffClass.ScheduleTariffList);
            }
        }

        private void BindCurrentTariffToControl(List<DataItem> list)
        {
            // Needs exactly 12 items: indexes 0–5 are start times for T1–T6 and 6–11 are rates for
            // T1–T6. Any other count binds nothing, and the slots later render hidden.
            if ((list != null) && (list.Count == 12))
            {
                this.starttime1.Tag = list[0];
                this.starttime2.Tag = list[1];
                this.starttime3.Tag = list[2];
                this.starttime4.Tag = list[3];
                this.starttime5.Tag = list[4];
                this.starttime6.Tag = list[5];
                this.tb_Currency1.Tag = list[6];
                this.tb_Currency2.Tag = list[7];
                this.tb_Currency3.Tag = list[8];
                this.tb_Currency4.Tag = list[9];
                this.tb_Currency5.Tag = list[10];
                this.tb_Currency6.Tag = list[11];
            }
        }

        private void BindScheduleTarffToControl(List<DataItem> list)
        {
            // Same 12-item layout as the current table, applied to the scheduled controls whose
            // Names pnl_T/st_starttime/tb_stCurrency the set path also uses.
            if ((list != null) && (list.Count == 12))
            {
                this.st_starttime1.Tag = list[0];
                this.st_starttime2.Tag = list[1];
                this.st_starttime3.Tag = list[2];
                this.st_starttime4.Tag = list[3];
                this.st_starttime5.Tag = list[4];
                this.st_starttime6.Tag = list[5];
                this.tb_stCurrency1.Tag = list[6];
                this.tb_stCurrency2.Tag = list[7];
                this.tb_stCurrency3.Tag = list[8];
                this.tb_stCurrency4.Tag = list[9];
                this.tb_stCurrency5.Tag = list[10];
                this.tb_stCurrency6.Tag = list[11];
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the whole operation on this button, and the
            // finally ensures End runs even when a read throws.
            Global.Start((Button) sender, this);
            try
            {
                // Only the selected tab is read; tabPage1 and tabControl1 come from the base form.
                if (((TabPage) this.tabControl1.SelectedTab) == this.tabPage1)
                {
                    this.ShowStatusText(Const.S_Reading + this.tabPage1.Text);
                    this.ReadCurrentTariff();
                }
                else if (((TabPage) this.tabControl1.SelectedTab) == this.tab_ScheuleTariff)
                {
                    this.ShowStatusText(Const.S_Reading + this.tab_ScheuleTariff.Text);
                    this.ReadScheduleTariff();
                }
                else if (((TabPage) this.tabControl1.SelectedTab) == this.tab_Other)
                {
                    this.ShowStatusText(Const.S_Reading + this.tab_Other.Text);
                    this.ReadOther();
                }
            }
            catch (Exception exception)
            {
                // Any exception, including a parse failure inside a Show method, ends up in the
                // status bar as an error instead of escaping the click handler.
                base.ShowStatusText(exception.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button) sender, this);
            }
        }

        private void ReadCurrentTariff()
        {
            // A missing class or connection makes this a silent no-op with no status message.
            if ((this.tallenorTariffClass != null) && (this.dlmsOper != null))
            {
                // The control Tags point to the same DataItems, so after a successful read the
                // Show method picks up the new results without rebinding.
                if (this.tallenorTariffClass.ReadCurrentTariff(this.dlmsOper))
                {
                    this.ShowCurrentTariffItems();
                    base.ShowStatusText(Const.S_Read + this.tabPage1.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + this.tabPage1.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ReadScheduleTariff()
        {
            if ((this.tallenorTariffClass != null) && (this.dlmsOper != null))
            {
                if (this.tallenorTariffClass.ReadScheduleTariff(this.dlmsOper))
                {
                    // Also re-runs FillTodNum, so the combo box follows the number of slots the
                    // device returned.
                    this.ShowScheduleTariffItems();
                    base.ShowStatusText(Const.S_Read + this.tab_ScheuleTariff.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + this.tab_ScheuleTariff.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void ReadOther()
        {
            if ((this.tallenorTariffClass != null) && (this.dlmsOper != null))
            {
                if (this.tallenorTariffClass.ReadOther(this.dlmsOper))
                {
                    this.ShowOtherItems();
                    base.ShowStatusText(Const.S_Read + this.tab_Other.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + this.tab_Other.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Refreshes both Other-tab values; the commit-package box and its label start hidden in
        /// the designer but are still filled here.
        /// </summary>
        private void ShowOtherItems()
        {
            this.ShowScheduleTariffActivateTime();
            this.ShowCommitScheduledPackage();
        }

        private void ShowScheduleTariffActivateTime()
        {
            if ((this.tallenorTariffClass != null) && (this.tallenorTariffClass.tariffActivateTime != null))
            {
                // Hides any earlier error first. A "--" or read-null result leaves the pickers at
                // their previous values with no message.
                label1.Visible = false;
                if (((this.tallenorTariffClass.tariffActivateTime.Result.CompareTo("--") != 0) && (this.tallenorTariffClass.tariffActivateTime.Result.CompareTo(Const.S_ReadNullValue) != 0)))
                {
                    CustomDateTime time = Global.OctStringToCustomDateTime(this.tallenorTariffClass.tariffActivateTime.Result);
                    try
                    {
                        // Year, month, day and time parts are converted from strings. Any part
                        // that is not numeric or does not form a valid DateTime throws here and
                        // falls into the catch.
                        this.dtp_Date.Value = new System.DateTime(Convert.ToInt32(time.Year), Convert.ToInt32(time.Month), Convert.ToInt32(time.Dayofmonth));
                        this.dtp_Time.Value = new System.DateTime(2000, 1, 1, Convert.ToInt32(time.Hour), Convert.ToInt32(time.Minute), Convert.ToInt32(time.Seconds));
                    }
                    catch
                    {
                        // Swallows the exception and shows label1 instead, so one bad stored value
                        // does not break the page.
                        label1.Visible = true;
                        label1.Text = "Activation Data&Time is null value";
                    }
                }
            }
        }

        private void ShowCommitScheduledPackage()
        {
            if ((this.tallenorTariffClass != null) && (this.tallenorTariffClass.commitScheduledPackage != null))
            {
                // Shows the raw result string without any parsing.
                this.tb_CommitScheduledPackage.Text = this.tallenorTariffClass.commitScheduledPackage.Result;
            }
        }

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-applies the button layout on every tab change, because the same Read and Set
            // buttons serve all tabs.
            this.SetControllLocation();
        }

        private void TallenorTariffForm_Load(object sender, EventArgs e)
        {
            // Skipped in the designer, where showType and the base buttons are not in their
            // runtime state.
            if (!base.DesignMode)
            {
                this.SetControllLocation();
            }

            if (cb_TodNum.Items.Count > 0)
            {
                // Selects "6" and so overrides the count chosen by FillTodNum during construction;
                // in Set mode the change handler then shows all six scheduled panels.
                cb_TodNum.SelectedIndex = cb_TodNum.Items.Count - 1;
            }
        }

        private void SetControllLocation()
        {
            // Read mode hides Set and moves Read into Set's place. The activation-time Set button
            // is hidden, while its Read button keeps its current visibility.
            if (this.showType == EN_ShowType.ST_Read)
            {
                this.btn_Set.Visible = false;
                this.btn_read.Location = new System.Drawing.Point(this.btn_Set.Location.X, this.btn_Set.Location.Y);
                this.btn_read.Visible = true;
                this.btn_SetScheduleTariffActivateTime.Visible = false;
            }
            else if (this.showType == EN_ShowType.ST_Set)
            {
                // Set mode drops the current-table tab entirely, so only the scheduled table and
                // Other tab stay reachable.
                if (this.tabControl1.TabPages.Contains(this.tabPage1))
                {
                    this.tabControl1.TabPages.Remove(this.tabPage1);
                }
                // Places Read 127 px left of Set; with Set at X=408 from the designer, Read lands
                // at 281, its designer position.
                this.btn_read.Location = new System.Drawing.Point(this.btn_Set.Location.X - 127, this.btn_Set.Location.Y);
                this.btn_Set.Visible = true;
                this.btn_ReadScheduleTariffActivateTime.Visible = true;
                this.btn_SetScheduleTariffActivateTime.Visible = true;
            }
            else
            {
                // Any other showType hides every action button, leaving a display-only page.
                this.btn_Set.Visible = false;
                this.btn_read.Visible = false;
                this.btn_ReadScheduleTariffActivateTime.Visible = false;
                this.btn_SetScheduleTariffActivateTime.Visible = false;
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
                 try
                 {
            // Set only acts on the scheduled-table tab; on any other tab the click does nothing
            // besides Start/End.
            if (((TabPage)this.tabControl1.SelectedTab) == this.tab_ScheuleTariff)
            {
                // Short-circuits: when a time check fails, CheckRateOrder does not run, so only
                // time problems are marked in that round.
                if (CheckTimeOrder() && CheckRateOrder())
                {
                    SetScheduleTariff();
                }
                else
                {
                    // The switches below colour the labels of the slot numbers recorded by the
                    // checks; a value of 0 matches no case, so unaffected labels keep their
                    // colour.
                    switch (rateillegal)
                    {
                        case 1:
                            lab_stCurrency1.ForeColor = Color.Red;
                            break;
                        case 2:
                            lab_stCurrency2.ForeColor = Color.Red;
                            break;
                        case 3:
                            lab_stCurrency3.ForeColor = Color.Red;
                            break;
                        case 4:
                            lab_stCurrency4.ForeColor = Color.Red;
                            break;
                        case 5:
                            lab_stCurrency5.ForeColor = Color.Red;
                            break;
                        case 6:
                            lab_stCurrency6.ForeColor = Color.Red;
                            break;
                    }
                    // A rate-order failure marks both slot checkrate and the next slot; for
                    // example, checkrate 2 turns Rate 2 and Rate 3 red.
                    if (checkrate != 0)
                    {
                        switch (checkrate)
                        {
                            case 1:
                                lab_stCurrency1.ForeColor = Color.Red;
                                break;
                            case 2:
                                lab_stCurrency2.ForeColor = Color.Red;
                                break;
                            case 3:
                                lab_stCurrency3.ForeColor = Color.Red;
                                break;
                            case 4:
                                lab_stCurrency4.ForeColor = Color.Red;
                                break;
                            case 5:
                                lab_stCurrency5.ForeColor = Color.Red;
                                break;
                            case 6:
                                lab_stCurrency6.ForeColor = Color.Red;
                                break;
                        }
                        switch (checkrate + 1)
                        {
                            case 1:
                                lab_stCurrency1.ForeColor = Color.Red;
                                break;
                            case 2:
                                lab_stCurrency2.ForeColor = Color.Red;
                                break;
                            case 3:
                                lab_stCurrency3.ForeColor = Color.Red;
                                break;
                            case 4:
                                lab_stCurrency4.ForeColor = Color.Red;
                                break;
                            case 5:
                                lab_stCurrency5.ForeColor = Color.Red;
                                break;
                            case 6:
                                lab_stCurrency6.ForeColor = Color.Red;
                                break;
                        }
                    }
                    // Both slots of a duplicate time pair are marked.
                    switch(checktimeA)
                    {
                        case 1:
                            lab_st_starttime1.ForeColor = Color.Red;
                            break;
                        case 2:
                            lab_st_starttime2.ForeColor = Color.Red;
                            break;
                        case 3:
                            lab_st_starttime3.ForeColor = Color.Red;
                            break;
                        case 4:
                            lab_st_starttime4.ForeColor = Color.Red;
                            break;
                        case 5:
                            lab_st_starttime5.ForeColor = Color.Red;
                            break;
                        case 6:
                            lab_st_starttime6.ForeColor = Color.Red;
                            break;
                    }
                    switch(checktimeB)
                    {
                        case 1:
                            lab_st_starttime1.ForeColor = Color.Red;
                            break;
                        case 2:
                            lab_st_starttime2.ForeColor = Color.Red;
                            break;
                        case 3:
                            lab_st_starttime3.ForeColor = Color.Red;
                            break;
                        case 4:
                            lab_st_starttime4.ForeColor = Color.Red;
                            break;
                        case 5:
                            lab_st_starttime5.ForeColor = Color.Red;
                            break;
                        case 6:
                            lab_st_starttime6.ForeColor = Color.Red;
                            break;
                    }
                    switch(timeillegal)
                    {
                        case 1:
                            lab_st_starttime1.ForeColor = Color.Red;
                            break;
                        case 2:
                            lab_st_starttime2.ForeColor = Color.Red;
                            break;
                        case 3:
                            lab_st_starttime3.ForeColor = Color.Red;
                            break;
                        case 4:
                            lab_st_starttime4.ForeColor = Color.Red;
                            break;
                        case 5:
                            lab_st_starttime5.ForeColor = Color.Red;
                            break;
                        case 6:
                            lab_st_starttime6.ForeColor = Color.Red;
                            break;
                    }
                    // Clears the check fields so the next click starts clean. Red labels stay red
                    // until a successful SetSchedulePanel turns them black.
                    checktimeA = 0;
                    checktimeB = 0;
                    checkrate = 0;
                    timeillegal = 0;
                    rateillegal = 0;
                    MessageBox.Show("Please fill a right number");
                }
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
        /// Checks that the first SelectedIndex+1 scheduled times are pairwise distinct, then that
        /// each falls on a whole or half hour. It does not test that the times ascend.
        /// </summary>
        private Boolean CheckTimeOrder()
        {
            // With no selection SelectedIndex is -1, num becomes 0, both loops are skipped and the
            // method returns true.
            int num = this.cb_TodNum.SelectedIndex + 1;
            DateTimePicker[] dateTimePickers = new DateTimePicker[num];
            for (int i = 1; i <= num; i++)
            {
                // Finds controls by their Name, so renaming pnl_Tn or st_starttimen in the
                // designer breaks validation.
                Panel pl_T = this.gb_ScheduleTariff.Controls["pnl_T" + i] as Panel;
                if (pl_T != null)
                {
                    DateTimePicker dateTimePicker = pl_T.Controls["st_starttime" + i] as DateTimePicker;
                    dateTimePickers[i-1] = dateTimePicker;

                }
            }
            // Compares every pair i<j and stops at the first match, reporting the lowest i and
            // then the lowest j; for example, T2 and T4 both at 08:00 set checktimeA=2 and
            // checktimeB=4.
            for (int i = 0; i < num - 1; i++)
            {
                for (int j = i + 1; j < num; j++)
                {
                    // Compares only the time of day, so a picker still on its designer date
                    // (1753-01-01) is matched against one that ShowTimeValue put on 2000-01-01.
                    if (dateTimePickers[i].Value.TimeOfDay == dateTimePickers[j].Value.TimeOfDay)
                    {
                        this.checktimeB = j+1;
                        this.checktimeA = i+1;
                        return false;
                    }
                }
            }
            // Only minutes 00 and 30 pass; 07:15 in T3 sets timeillegal=3. Seconds are not
            // checked.
            for (int i = 0; i <= num - 1; i++)
            {
                if ((dateTimePickers[i].Value.Minute != 0) && (dateTimePickers[i].Value.Minute != 30))
                {
                    this.timeillegal = i+1;
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Requires each rate before the last to be non-zero and no greater than the next one;
        /// equal neighbours pass.
        /// </summary>
        private Boolean CheckRateOrder()
        {
            int num = this.cb_TodNum.SelectedIndex + 1;
            double[] doubles = new double[num];
            for (int i = 1; i <= num; i++)
            {
                Panel p_T = this.gb_ScheduleTariff.Controls["pnl_T" + i] as Panel;
                if (p_T != null)
                {
                    TextBox textBox = p_T.Controls["tb_stCurrency" + i] as TextBox;
                    doubles[i - 1] = Convert.ToDouble(textBox.Text);
                 }
            }
            if (num > 1)
            {
                // The zero test covers slots 1 to num-1 only; the last slot is checked only
                // against its predecessor. For example, 0.10, 0.20, 0.15 fails at i=1, giving
                // checkrate=2.
                for (int i = 0; i < doubles.Length - 1; i++)
                {
                    if (doubles[i] == 0)
                    {
                        this.rateillegal = i + 1;
                        return false;
                    }
                    else if (doubles[i] > doubles[i + 1])
                    {
                        this.checkrate = i + 1;
                        return false;
                    }
                }
            }
            else if (num == 1)
            {
                // A single slot only has to be non-zero.
                if (doubles[0] == 0)
                {
                    this.rateillegal = 1;
                    return false;
                }
            }
            return true;
        }
        /// <summary>
        /// Walks indexes 0 to 6 and stops at the first panel whose rate box is empty; pnl_T0 does
        /// not exist, so index 0 passes.
        /// </summary>
        private bool CheckScheduleTariffValid()
        {
            for (int i = 0; i < 7; i++)
            {
                if (!CheckPanel(i))
                {
                    return false;
                }
            }
            return true;
        }

        private bool CheckPanel(int i)
        {
            // A panel name that is not found gives null, and that index counts as valid.
            Panel panel = this.gb_ScheduleTariff.Controls["pnl_T"+i.ToString()] as Panel;
            if (panel != null)
            {
                TextBox tb_stCurrency = panel.Controls["tb_stCurrency" + i.ToString()] as TextBox;
                Label lab_stCurrency = panel.Controls["lab_stCurrency" + i.ToString()] as Label;
                if ((tb_stCurrency != null) && (lab_stCurrency != null) && string.IsNullOrEmpty(tb_stCurrency.Text))
                {
                    // Tells the user which rate label is empty and moves focus to its box.
                    DialogForm.Msg("Please fill in " + lab_stCurrency.Text);
                    tb_stCurrency.Focus();
                    return false;
                }
            }
            return true;
        }

        private void SetScheduleTariff()
        {
            // Writes slots 1 to num in order, each rate before its time; one slot's failure does
            // not stop the later slots.
            int num = this.cb_TodNum.SelectedIndex + 1;
            for (int i = 1; i <= num; i++)
            {
                SetSchedulePanel(i);
            }
        }

        private void SetSchedulePanel(int i)
        {
            Panel panel = this.gb_ScheduleTariff.Controls["pnl_T" + i.ToString()] as Panel;
            // Without a connection the panel is skipped with no message.
            if (panel != null && dlmsOper != null)
            {
                TextBox tb_stCurrency = panel.Controls["tb_stCurrency" + i.ToString()] as TextBox;
                Label lab_stCurrency = panel.Controls["lab_stCurrency" + i.ToString()] as Label;
                if (tb_stCurrency != null && tb_stCurrency.Tag != null && tb_stCurrency.Tag is DataItem)
                {
                    // An empty box is sent as null instead of an empty string.
                    if ((tb_stCurrency.Tag as DataItem).Set(dlmsOper, string.IsNullOrEmpty(tb_stCurrency.Text) ? null : tb_stCurrency.Text, false))
                    {
                        if (lab_stCurrency != null)
                        {
                            ShowStatusText(Const.S_Set + lab_stCurrency.Text + " " + Const.S_Succ);
                            // Success resets the label to black, which clears any red left by
                            // validation; failure turns it red and shows the connection's error
                            // text.
                            lab_stCurrency.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        if (lab_stCurrency != null)
                        {
                            ShowStatusText(Const.S_Set + lab_stCurrency.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            lab_stCurrency.ForeColor = Color.Red;
                        }
                    }
                }


                DateTimePicker st_starttime = panel.Controls["st_starttime" + i.ToString()] as DateTimePicker;
                Label lab_st_starttime = panel.Controls["lab_st_starttime" + i.ToString()] as Label;
                if (st_starttime != null && st_starttime.Tag != null && st_starttime.Tag is DataItem)
                {
                    DataItem dataItem = st_starttime.Tag as DataItem;
                    // Builds the time from the picker's hour, minute and second with ToString, so
                    // 07:30:00 becomes ("7","30","0","0"); the picker's date part is ignored.
                    CustomTime dtValue = new CustomTime(st_starttime.Value.Hour.ToString(), st_starttime.Value.Minute.ToString(), st_starttime.Value.Second.ToString(), "0");
                    if (dataItem.Set(dlmsOper, Global.CustomTimeToXmlString(dtValue), false))
                    {
                        if (lab_st_starttime != null)
                        {
                            ShowStatusText(Const.S_Set + lab_st_starttime.Text + " " + Const.S_Succ);
                            lab_st_starttime.ForeColor = Color.Black;
                        }
                    }
                    else
                    {
                        if (lab_st_starttime != null)
                        {
                            ShowStatusText(Const.S_Set + lab_st_starttime.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            lab_st_starttime.ForeColor = Color.Red;
                        }
                    }
                }
            }
        }

        private void btn_ReadScheduleTariffActivateTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
                 try
                 {
                     this.ReadScheduleTariffActivateTime();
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
        /// Reads only the activation time and redraws it through ShowScheduleTariffActivateTime.
        /// </summary>
        private void ReadScheduleTariffActivateTime()
        {
            if ((this.tallenorTariffClass != null) && (this.dlmsOper != null))
            {
                if (this.tallenorTariffClass.ReadTariffActivateTime(this.dlmsOper))
                {
                    this.ShowScheduleTariffActivateTime();
                    base.ShowStatusText(Const.S_Read + this.lab_ScheduleTariffActivateTime.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + this.lab_ScheduleTariffActivateTime.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_ReadCommintSchedulePackage_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
                 try
                 {
                     this.ReadCommintSchedulePackage();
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
        /// Reads only the commit-package value and copies its raw result into the text box.
        /// </summary>
        private void ReadCommintSchedulePackage()
        {
            if ((this.tallenorTariffClass != null) && (this.dlmsOper != null))
            {
                if (this.tallenorTariffClass.ReadCommitSchedulePage(this.dlmsOper))
                {
                    this.ShowCommitScheduledPackage();
                    base.ShowStatusText(Const.S_Read + this.lab_CommintSchedulePackage.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Read + this.lab_CommintSchedulePackage.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void btn_SetScheduleTariffActivateTime_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
                 try
                 {
                     this.SetScheduleTariffActivateTime();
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
        /// Needs the class, its tariffActivateTime item and the connection; if any is missing
        /// nothing is sent and no status is shown.
        /// </summary>
        private void SetScheduleTariffActivateTime()
        {
            if (((this.tallenorTariffClass != null) && (this.tallenorTariffClass.tariffActivateTime != null)) && (this.dlmsOper != null))
            {
                // Takes the date parts only from dtp_Date and the time parts only from dtp_Time,
                // so the date held by dtp_Time and the time held by dtp_Date are ignored.
                CustomDateTime dateTime = new CustomDateTime(this.dtp_Date.Value.Year.ToString(), this.dtp_Date.Value.Month.ToString(), this.dtp_Date.Value.Day.ToString(), "FF", this.dtp_Time.Value.Hour.ToString(), this.dtp_Time.Value.Minute.ToString(), this.dtp_Time.Value.Second.ToString());
                if (this.tallenorTariffClass.tariffActivateTime.Set(this.dlmsOper, Global.CustomDateTimeToXmlString(dateTime), false))
                {
                    base.ShowStatusText(Const.S_Set + this.lab_ScheduleTariffActivateTime.Text + " " + Const.S_Succ);
                }
                else
                {
                    base.ShowStatusText(Const.S_Set + this.lab_ScheduleTariffActivateTime.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        private void cb_TodNum_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only Set mode hides or shows panels by the count; in other modes visibility stays as
            // the Show methods left it.
            if (this.showType == EN_ShowType.ST_Set)
            {
                int num = this.cb_TodNum.SelectedIndex + 1;
                for (int i = 1; i <= 6; i++)
                {
                    Panel panel = this.gb_ScheduleTariff.Controls["pnl_T" + i.ToString()] as Panel;
                    // Shows slots up to the chosen count and hides the rest; for example, index 2
                    // gives num 3, so T1–T3 are visible and T4–T6 hidden.
                    panel.Visible = i <= num;
                }
            }
        }


            protected override void Dispose(bool disposing)
            {
                // Disposes the designer container (which owns the context menu) only on an
                // explicit dispose, then lets the base form dispose its controls.
                if (disposing && (this.components != null))
                {
                    this.components.Dispose();
                }
                base.Dispose(disposing);
            }

            /// <summary>
            /// Builds the three tabs. Scheduled slot controls get the Names pnl_Tn, st_starttimen,
            /// tb_stCurrencyn, lab_stCurrencyn and lab_st_starttimen that the validation and set
            /// code look up by string. Current-table controls get string Tags that
            /// BindCurrentTariffToControl later replaces with DataItems. Scheduled pickers start on
            /// a 1753 date, and the Read, Set, tab-change, combo-box and Load handlers are wired
            /// here.
            /// </summary>
            private void InitializeComponent()
            {
                this.components = new System.ComponentModel.Container();
                this.tab_ScheuleTariff = new TabPage();
                this.gb_ScheduleTariff = new GroupBox();
                this.cb_TodNum = new ComboBox();
                this.label2 = new Label();
                this.pnl_T6 = new Panel();
                this.tb_stCurrency6 = new TextBox();
                this.lab_stCurrency6 = new Label();
                this.lab_st_starttime6 = new Label();
                this.st_starttime6 = new DateTimePicker();
                this.label23 = new Label();
                this.pnl_T5 = new Panel();
                this.tb_stCurrency5 = new TextBox();
                this.lab_stCurrency5 = new Label();
                this.lab_st_starttime5 = new Label();
                this.st_starttime5 = new DateTimePicker();
                this.label26 = new Label();
                this.pnl_T4 = new Panel();
                this.tb_stCurrency4 = new TextBox();
                this.lab_stCurrency4 = new Label();
                this.lab_st_starttime4 = new Label();
                this.st_starttime4 = new DateTimePicker();
                this.label29 = new Label();
                this.pnl_T3 = new Panel();
                this.tb_stCurrency3 = new TextBox();
                this.lab_stCurrency3 = new Label();
                this.lab_st_starttime3 = new Label();
                this.st_starttime3 = new DateTimePicker();
                this.label32 = new Label();
                this.pnl_T2 = new Panel();
                this.tb_stCurrency2 = new TextBox();
                this.lab_stCurrency2 = new Label();
                this.lab_st_starttime2 = new Label();
                this.st_starttime2 = new DateTimePicker();
                this.label35 = new Label();
                this.pnl_T1 = new Panel();
                this.tb_stCurrency1 = new TextBox();
                this.lab_stCurrency1 = new Label();
                this.lab_st_starttime1 = new Label();
                this.st_starttime1 = new DateTimePicker();
                this.label38 = new Label();
                this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
                this.toolStripMenuItem1 = new ToolStripMenuItem();
                this.toolStripMenuItem2 = new ToolStripMenuItem();
                this.lab_ScheduleTariffActivateTime = new Label();
                this.dtp_Date = new DateTimePicker();
                this.dtp_Time = new DateTimePicker();
                this.lab_CommintSchedulePackage = new Label();
                this.tb_CommitScheduledPackage = new TextBox();
                this.tab_Other = new TabPage();
                this.groupBox3 = new GroupBox();
                this.label1 = new Label();
                this.btn_ReadCommintSchedulePackage = new Button();
                this.btn_SetScheduleTariffActivateTime = new Button();
                this.btn_ReadScheduleTariffActivateTime = new Button();
                this.groupBox1 = new GroupBox();
                this.panel6 = new Panel();
                this.tb_Currency6 = new TextBox();
                this.label15 = new Label();
                this.label16 = new Label();
                this.starttime6 = new DateTimePicker();
                this.label17 = new Label();
                this.panel7 = new Panel();
                this.tb_Currency5 = new TextBox();
                this.label18 = new Label();
                this.label19 = new Label();
                this.starttime5 = new DateTimePicker();
                this.label20 = new Label();
                this.panel4 = new Panel();
                this.tb_Currency4 = new TextBox();
                this.label9 = new Label();
                this.label10 = new Label();
                this.starttime4 = new DateTimePicker();
                this.label11 = new Label();
                this.panel5 = new Panel();
                this.tb_Currency3 = new TextBox();
                this.label12 = new Label();
                this.label13 = new Label();
                this.starttime3 = new DateTimePicker();
                this.label14 = new Label();
                this.panel3 = new Panel();
                this.tb_Currency2 = new TextBox();
                this.label6 = new Label();
                this.label7 = new Label();
                this.starttime2 = new DateTimePicker();
                this.label8 = new Label();
                this.panel2 = new Panel();
                this.tb_Currency1 = new TextBox();
                this.label5 = new Label();
                this.label4 = new Label();
                this.starttime1 = new DateTimePicker();
                this.label3 = new Label();
                this.panel1.SuspendLayout();
                this.tabControl1.SuspendLayout();
                this.tabPage1.SuspendLayout();
                this.tab_ScheuleTariff.SuspendLayout();
                this.gb_ScheduleTariff.SuspendLayout();
                this.pnl_T6.SuspendLayout();
                this.pnl_T5.SuspendLayout();
                this.pnl_T4.SuspendLayout();
                this.pnl_T3.SuspendLayout();
                this.pnl_T2.SuspendLayout();
                this.pnl_T1.SuspendLayout();
                this.contextMenuStrip1.SuspendLayout();
                this.tab_Other.SuspendLayout();
                this.groupBox3.SuspendLayout();
                this.groupBox1.SuspendLayout();
                this.panel6.SuspendLayout();
                this.panel7.SuspendLayout();
                this.panel4.SuspendLayout();
                this.panel5.SuspendLayout();
                this.panel3.SuspendLayout();
                this.panel2.SuspendLayout();
                base.SuspendLayout();
                this.panel1.Location = new System.Drawing.Point(0, 539);
                this.panel1.Size = new System.Drawing.Size(653, 46);
                this.btn_exit.Location = new System.Drawing.Point(534, 4);
                this.btn_read.Location = new System.Drawing.Point(281, 4);
                this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
                this.btn_Set.Location = new System.Drawing.Point(408, 4);
                this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
                this.tabControl1.Controls.Add(this.tab_ScheuleTariff);
                this.tabControl1.Controls.Add(this.tab_Other);
                this.tabControl1.Size = new System.Drawing.Size(653, 539);
                this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
                this.tabControl1.Controls.SetChildIndex(this.tab_Other, 0);
                this.tabControl1.Controls.SetChildIndex(this.tab_ScheuleTariff, 0);
                this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
                this.tabPage1.Controls.Add(this.groupBox1);
                this.tabPage1.Size = new System.Drawing.Size(645, 510);
                this.tabPage1.Text = "Current Tariff Table";
                this.tab_ScheuleTariff.BackColor = System.Drawing.SystemColors.Control;
                this.tab_ScheuleTariff.Controls.Add(this.gb_ScheduleTariff);
                this.tab_ScheuleTariff.Location = new System.Drawing.Point(4, 25);
                this.tab_ScheuleTariff.Name = "tab_ScheuleTariff";
                this.tab_ScheuleTariff.Padding = new System.Windows.Forms.Padding(3);
                this.tab_ScheuleTariff.Size = new System.Drawing.Size(645, 510);
                this.tab_ScheuleTariff.TabIndex = 1;
                this.tab_ScheuleTariff.Text = "Scheduled Tariff Table";
                this.gb_ScheduleTariff.Anchor = AnchorStyles.None;
                this.gb_ScheduleTariff.Controls.Add(this.cb_TodNum);
                this.gb_ScheduleTariff.Controls.Add(this.label2);
                this.gb_ScheduleTariff.Controls.Add(this.pnl_T6);
                this.gb_ScheduleTariff.Controls.Add(this.pnl_T5);
                this.gb_ScheduleTariff.Controls.Add(this.pnl_T4);
                this.gb_ScheduleTariff.Controls.Add(this.pnl_T3);
                this.gb_ScheduleTariff.Controls.Add(this.pnl_T2);
                this.gb_ScheduleTariff.Controls.Add(this.pnl_T1);
                this.gb_ScheduleTariff.Location = new System.Drawing.Point(48, 37);
                this.gb_ScheduleTariff.Name = "gb_ScheduleTariff";
                this.gb_ScheduleTariff.Size = new System.Drawing.Size(547, 416);
                this.gb_ScheduleTariff.TabIndex = 1;
                this.gb_ScheduleTariff.TabStop = false;
                this.gb_ScheduleTariff.Text = "Scheduled Tariff Table";
                this.cb_TodNum.DropDownStyle = ComboBoxStyle.DropDownList;
                this.cb_TodNum.FormattingEnabled = true;
                this.cb_TodNum.Items.AddRange(new object[] { "1", "2", "3", "4", "5", "6"});
                this.cb_TodNum.Location = new System.Drawing.Point(123, 28);
                this.cb_TodNum.Name = "cb_TodNum";
                this.cb_TodNum.Size = new System.Drawing.Size(90, 24);
                this.cb_TodNum.TabIndex = 125;
                this.cb_TodNum.SelectedIndexChanged += new System.EventHandler(this.cb_TodNum_SelectedIndexChanged);
                this.label2.AutoSize = true;
                this.label2.Location = new System.Drawing.Point(41, 32);
                this.label2.Name = "label2";
                this.label2.Size = new System.Drawing.Size(69, 16);
                this.label2.TabIndex = 124;
                this.label2.Text = "TOD Num:";
                this.pnl_T6.Controls.Add(this.tb_stCurrency6);
                this.pnl_T6.Controls.Add(this.lab_stCurrency6);
                this.pnl_T6.Controls.Add(this.lab_st_starttime6);
                this.pnl_T6.Controls.Add(this.st_starttime6);
                this.pnl_T6.Controls.Add(this.label23);
                this.pnl_T6.Location = new System.Drawing.Point(281, 314);
                this.pnl_T6.Name = "pnl_T6";
                this.pnl_T6.Size = new System.Drawing.Size(246, 76);
                this.pnl_T6.TabIndex = 123;
                this.tb_stCurrency6.Location = new System.Drawing.Point(151, 43);
                this.tb_stCurrency6.Name = "tb_stCurrency6";
                this.tb_stCurrency6.Size = new System.Drawing.Size(73, 22);
                this.tb_stCurrency6.TabIndex = 120;
                this.lab_stCurrency6.AutoSize = true;
                this.lab_stCurrency6.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.lab_stCurrency6.Location = new System.Drawing.Point(148, 12);
                this.lab_stCurrency6.Name = "lab_stCurrency6";
                this.lab_stCurrency6.Size = new System.Drawing.Size(48, 16);
                this.lab_stCurrency6.TabIndex = 119;
                this.lab_stCurrency6.Text = "Rate 6";
                this.lab_st_starttime6.AutoSize = true;
                this.lab_st_starttime6.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.lab_st_starttime6.Location = new System.Drawing.Point(70, 12);
                this.lab_st_starttime6.Name = "lab_st_starttime6";
                this.lab_st_starttime6.Size = new System.Drawing.Size(51, 16);
                this.lab_st_starttime6.TabIndex = 118;
                this.lab_st_starttime6.Text = "Time 6";
                this.st_starttime6.CustomFormat = "HH:  mm";
                this.st_starttime6.Format = DateTimePickerFormat.Custom;
                this.st_starttime6.Location = new System.Drawing.Point(63, 43);
                this.st_starttime6.Name = "st_starttime6";
                this.st_starttime6.ShowUpDown = true;
                this.st_starttime6.Size = new System.Drawing.Size(65, 22);
                this.st_starttime6.TabIndex = 117;
                this.st_starttime6.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
                this.label23.AutoSize = true;
                this.label23.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label23.Location = new System.Drawing.Point(22, 46);
                this.label23.Name = "label23";
                this.label23.Size = new System.Drawing.Size(23, 16);
                this.label23.TabIndex = 115;
                this.label23.Text = "T6";
                this.pnl_T5.Controls.Add(this.tb_stCurrency5);
                this.pnl_T5.Controls.Add(this.lab_stCurrency5);
                this.pnl_T5.Controls.Add(this.lab_st_starttime5);
                this.pnl_T5.Controls.Add(this.st_starttime5);
                this.pnl_T5.Controls.Add(this.label26);
                this.pnl_T5.Location = new System.Drawing.Point(19, 314);
                this.pnl_T5.Name = "pnl_T5";
                this.pnl_T5.Size = new System.Drawing.Size(246, 76);
                this.pnl_T5.TabIndex = 122;
                this.tb_stCurrency5.Location = new System.Drawing.Point(151, 43);
                this.tb_stCurrency5.Name = "tb_stCurrency5";
                this.tb_stCurrency5.Size = new System.Drawing.Size(73, 22);
                this.tb_stCurrency5.TabIndex = 120;
                this.lab_stCurrency5.AutoSize = true;
                this.lab_stCurrency5.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.lab_stCurrency5.Location = new System.Drawing.Point(148, 12);
                this.lab_stCurrency5.Name = "lab_stCurrency5";
                this.lab_stCurrency5.Size = new System.Drawing.Size(48, 16);
                this.lab_stCurrency5.TabIndex = 119;
                this.lab_stCurrency5.Text = "Rate 5";
                this.lab_st_starttime5.AutoSize = true;
                this.lab_st_starttime5.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.lab_st_starttime5.Location = new System.Drawing.Point(70, 12);
                this.lab_st_starttime5.Name = "lab_st_starttime5";
                this.lab_st_starttime5.Size = new System.Drawing.Size(51, 16);
                this.lab_st_starttime5.TabIndex = 118;
                this.lab_st_starttime5.Text = "Time 5";
                this.st_starttime5.CustomFormat = "HH:  mm";
                this.st_starttime5.Format = DateTimePickerFormat.Custom;
                this.st_starttime5.Location = new System.Drawing.Point(63, 43);
                this.st_starttime5.Name = "st_starttime5";
                this.st_starttime5.ShowUpDown = true;
                this.st_starttime5.Size = new System.Drawing.Size(65, 22);
                this.st_starttime5.TabIndex = 117;
                this.st_starttime5.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
                this.label26.AutoSize = true;
                this.label26.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label26.Location = new System.Drawing.Point(22, 46);
                this.label26.Name = "label26";
                this.label26.Size = new System.Drawing.Size(23, 16);
                this.label26.TabIndex = 115;
                this.label26.Text = "T5";
                this.pnl_T4.Controls.Add(this.tb_stCurrency4);
                this.pnl_T4.Controls.Add(this.lab_stCurrency4);
                this.pnl_T4.Controls.Add(this.lab_st_starttime4);
                this.pnl_T4.Controls.Add(this.st_starttime4);
                this.pnl_T4.Controls.Add(this.label29);
                this.pnl_T4.Location = new System.Drawing.Point(281, 190);
                this.pnl_T4.Name = "pnl_T4";
                this.pnl_T4.Size = new System.Drawing.Size(246, 76);
                this.pnl_T4.TabIndex = 121;
                this.tb_stCurrency4.Location = new System.Drawing.Point(151, 43);
                this.tb_stCurrency4.Name = "tb_stCurrency4";
                this.tb_stCurrency4.Size = new System.Drawing.Size(73, 22);
                this.tb_stCurrency4.TabIndex = 120;
                this.lab_stCurrency4.AutoSize = true;
                this.lab_stCurrency4.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.lab_stCurrency4.Location = new System.Drawing.Point(148, 12);
                this.lab_stCurrency4.Name = "lab_stCurrency4";
                this.lab_stCurrency4.Size = new System.Drawing.Size(48, 16);
                this.lab_stCurrency4.TabIndex = 119;
                this.lab_stCurrency4.Text = "Rate 4";
                this.lab_st_starttime4.AutoSize = true;
                this.lab_st_starttime4.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.lab_st_starttime4.Location = new System.Drawing.Point(70, 12);
                this.lab_st_starttime4.Name = "lab_st_starttime4";
                this.lab_st_starttime4.Size = new System.Drawing.Size(51, 16);
                this.lab_st_starttime4.TabIndex = 118;
                this.lab_st_starttime4.Text = "Time 4";
                this.st_starttime4.CustomFormat = "HH:  mm";
                this.st_starttime4.Format = DateTimePickerFormat.Custom;
                this.st_starttime4.Location = new System.Drawing.Point(63, 43);
                this.st_starttime4.Name = "st_starttime4";
                this.st_starttime4.ShowUpDown = true;
                this.st_starttime4.Size = new System.Drawing.Size(65, 22);
                this.st_starttime4.TabIndex = 117;
                this.st_starttime4.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
                this.label29.AutoSize = true;
                this.label29.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label29.Location = new System.Drawing.Point(22, 46);
                this.label29.Name = "label29";
                this.label29.Size = new System.Drawing.Size(23, 16);
                this.label29.TabIndex = 115;
                this.label29.Text = "T4";
                this.pnl_T3.Controls.Add(this.tb_stCurrency3);
                this.pnl_T3.Controls.Add(this.lab_stCurrency3);
                this.pnl_T3.Controls.Add(this.lab_st_starttime3);
                this.pnl_T3.Controls.Add(this.st_starttime3);
                this.pnl_T3.Controls.Add(this.label32);
                this.pnl_T3.Location = new System.Drawing.Point(19, 190);
                this.pnl_T3.Name = "pnl_T3";
                this.pnl_T3.Size = new System.Drawing.Size(246, 76);
                this.pnl_T3.TabIndex = 120;
                this.tb_stCurrency3.Location = new System.Drawing.Point(151, 43);
                this.tb_stCurrency3.Name = "tb_stCurrency3";
                this.tb_stCurrency3.Size = new System.Drawing.Size(73, 22);
                this.tb_stCurrency3.TabIndex = 120;
                this.lab_stCurrency3.AutoSize = true;
                this.lab_stCurrency3.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.lab_stCurrency3.Location = new System.Drawing.Point(148, 12);
                this.lab_stCurrency3.Name = "lab_stCurrency3";
                this.lab_stCurrency3.Size = new System.Drawing.Size(48, 16);
                this.lab_stCurrency3.TabIndex = 119;
                this.lab_stCurrency3.Text = "Rate 3";
                this.lab_st_starttime3.AutoSize = true;
                this.lab_st_starttime3.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.lab_st_starttime3.Location = new System.Drawing.Point(70, 12);
                this.lab_st_starttime3.Name = "lab_st_starttime3";
                this.lab_st_starttime3.Size = new System.Drawing.Size(51, 16);
                this.lab_st_starttime3.TabIndex = 118;
                this.lab_st_starttime3.Text = "Time 3";
                this.st_starttime3.CustomFormat = "HH:  mm";
                this.st_starttime3.Format = DateTimePickerFormat.Custom;
                this.st_starttime3.Location = new System.Drawing.Point(63, 43);
                this.st_starttime3.Name = "st_starttime3";
                this.st_starttime3.ShowUpDown = true;
                this.st_starttime3.Size = new System.Drawing.Size(65, 22);
                this.st_starttime3.TabIndex = 117;
                this.st_starttime3.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
                this.label32.AutoSize = true;
                this.label32.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label32.Location = new System.Drawing.Point(22, 46);
                this.label32.Name = "label32";
                this.label32.Size = new System.Drawing.Size(23, 16);
                this.label32.TabIndex = 115;
                this.label32.Text = "T3";
                this.pnl_T2.Controls.Add(this.tb_stCurrency2);
                this.pnl_T2.Controls.Add(this.lab_stCurrency2);
                this.pnl_T2.Controls.Add(this.lab_st_starttime2);
                this.pnl_T2.Controls.Add(this.st_starttime2);
                this.pnl_T2.Controls.Add(this.label35);
                this.pnl_T2.Location = new System.Drawing.Point(281, 66);
                this.pnl_T2.Name = "pnl_T2";
                this.pnl_T2.Size = new System.Drawing.Size(246, 76);
                this.pnl_T2.TabIndex = 119;
                this.tb_stCurrency2.Location = new System.Drawing.Point(151, 43);
                this.tb_stCurrency2.Name = "tb_stCurrency2";
                this.tb_stCurrency2.Size = new System.Drawing.Size(73, 22);
                this.tb_stCurrency2.TabIndex = 120;
                this.lab_stCurrency2.AutoSize = true;
                this.lab_stCurrency2.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.lab_stCurrency2.Location = new System.Drawing.Point(148, 12);
                this.lab_stCurrency2.Name = "lab_stCurrency2";
                this.lab_stCurrency2.Size = new System.Drawing.Size(48, 16);
                this.lab_stCurrency2.TabIndex = 119;
                this.lab_stCurrency2.Text = "Rate 2";
                this.lab_st_starttime2.AutoSize = true;
                this.lab_st_starttime2.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.lab_st_starttime2.Location = new System.Drawing.Point(70, 12);
                this.lab_st_starttime2.Name = "lab_st_starttime2";
                this.lab_st_starttime2.Size = new System.Drawing.Size(51, 16);
                this.lab_st_starttime2.TabIndex = 118;
                this.lab_st_starttime2.Text = "Time 2";
                this.st_starttime2.CustomFormat = "HH:  mm";
                this.st_starttime2.Format = DateTimePickerFormat.Custom;
                this.st_starttime2.Location = new System.Drawing.Point(63, 43);
                this.st_starttime2.Name = "st_starttime2";
                this.st_starttime2.ShowUpDown = true;
                this.st_starttime2.Size = new System.Drawing.Size(65, 22);
                this.st_starttime2.TabIndex = 117;
                this.st_starttime2.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
                this.label35.AutoSize = true;
                this.label35.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label35.Location = new System.Drawing.Point(22, 46);
                this.label35.Name = "label35";
                this.label35.Size = new System.Drawing.Size(23, 16);
                this.label35.TabIndex = 115;
                this.label35.Text = "T2";
                this.pnl_T1.Controls.Add(this.tb_stCurrency1);
                this.pnl_T1.Controls.Add(this.lab_stCurrency1);
                this.pnl_T1.Controls.Add(this.lab_st_starttime1);
                this.pnl_T1.Controls.Add(this.st_starttime1);
                this.pnl_T1.Controls.Add(this.label38);
                this.pnl_T1.Location = new System.Drawing.Point(19, 66);
                this.pnl_T1.Name = "pnl_T1";
                this.pnl_T1.Size = new System.Drawing.Size(246, 76);
                this.pnl_T1.TabIndex = 118;
                this.tb_stCurrency1.Location = new System.Drawing.Point(151, 43);
                this.tb_stCurrency1.Name = "tb_stCurrency1";
                this.tb_stCurrency1.Size = new System.Drawing.Size(73, 22);
                this.tb_stCurrency1.TabIndex = 120;
                this.lab_stCurrency1.AutoSize = true;
                this.lab_stCurrency1.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.lab_stCurrency1.Location = new System.Drawing.Point(148, 12);
                this.lab_stCurrency1.Name = "lab_stCurrency1";
                this.lab_stCurrency1.Size = new System.Drawing.Size(48, 16);
                this.lab_stCurrency1.TabIndex = 119;
                this.lab_stCurrency1.Text = "Rate 1";
                this.lab_st_starttime1.AutoSize = true;
                this.lab_st_starttime1.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.lab_st_starttime1.Location = new System.Drawing.Point(70, 12);
                this.lab_st_starttime1.Name = "lab_st_starttime1";
                this.lab_st_starttime1.Size = new System.Drawing.Size(51, 16);
                this.lab_st_starttime1.TabIndex = 118;
                this.lab_st_starttime1.Text = "Time 1";
                this.st_starttime1.CustomFormat = "HH:  mm";
                this.st_starttime1.Format = DateTimePickerFormat.Custom;
                this.st_starttime1.Location = new System.Drawing.Point(63, 43);
                this.st_starttime1.Name = "st_starttime1";
                this.st_starttime1.ShowUpDown = true;
                this.st_starttime1.Size = new System.Drawing.Size(65, 22);
                this.st_starttime1.TabIndex = 117;
                this.st_starttime1.Value = new System.DateTime(1753, 1, 1, 0, 0, 0, 0);
                this.label38.AutoSize = true;
                this.label38.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label38.Location = new System.Drawing.Point(22, 46);
                this.label38.Name = "label38";
                this.label38.Size = new System.Drawing.Size(23, 16);
                this.label38.TabIndex = 115;
                this.label38.Text = "T1";
                this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripMenuItem1, this.toolStripMenuItem2 });
                this.contextMenuStrip1.Name = "contextMenuStrip1";
                this.contextMenuStrip1.Size = new System.Drawing.Size(107, 48);
                this.toolStripMenuItem1.Name = "toolStripMenuItem1";
                this.toolStripMenuItem1.Size = new System.Drawing.Size(106, 22);
                this.toolStripMenuItem1.Text = "Read";
                this.toolStripMenuItem2.Name = "toolStripMenuItem2";
                this.toolStripMenuItem2.Size = new System.Drawing.Size(106, 22);
                this.toolStripMenuItem2.Text = "Set";
                this.lab_ScheduleTariffActivateTime.AutoSize = true;
                this.lab_ScheduleTariffActivateTime.Location = new System.Drawing.Point(64, 82);
                this.lab_ScheduleTariffActivateTime.Name = "lab_ScheduleTariffActivateTime";
                this.lab_ScheduleTariffActivateTime.Size = new System.Drawing.Size(226, 16);
                this.lab_ScheduleTariffActivateTime.TabIndex = 0;
                this.lab_ScheduleTariffActivateTime.Text = "Scheduled Tariff Activation Date&&Time";
                this.dtp_Date.Format = DateTimePickerFormat.Short;
                this.dtp_Date.Location = new System.Drawing.Point(64, 111);
                this.dtp_Date.Name = "dtp_Date";
                this.dtp_Date.Size = new System.Drawing.Size(101, 22);
                this.dtp_Date.TabIndex = 1;
                this.dtp_Time.Format = DateTimePickerFormat.Time;
                this.dtp_Time.Location = new System.Drawing.Point(171, 111);
                this.dtp_Time.Name = "dtp_Time";
                this.dtp_Time.ShowUpDown = true;
                this.dtp_Time.Size = new System.Drawing.Size(112, 22);
                this.dtp_Time.TabIndex = 2;
                this.lab_CommintSchedulePackage.AutoSize = true;
                this.lab_CommintSchedulePackage.Location = new System.Drawing.Point(64, 258);
                this.lab_CommintSchedulePackage.Name = "lab_CommintSchedulePackage";
                this.lab_CommintSchedulePackage.Size = new System.Drawing.Size(173, 16);
                this.lab_CommintSchedulePackage.TabIndex = 3;
                this.lab_CommintSchedulePackage.Text = "Commit Scheduled Package";
                this.lab_CommintSchedulePackage.Visible = false;
                this.tb_CommitScheduledPackage.Location = new System.Drawing.Point(64, 286);
                this.tb_CommitScheduledPackage.Name = "tb_CommitScheduledPackage";
                this.tb_CommitScheduledPackage.Size = new System.Drawing.Size(219, 22);
                this.tb_CommitScheduledPackage.TabIndex = 4;
                this.tb_CommitScheduledPackage.Visible = false;
                this.tab_Other.BackColor = System.Drawing.SystemColors.Control;
                this.tab_Other.Controls.Add(this.groupBox3);
                this.tab_Other.Location = new System.Drawing.Point(4, 25);
                this.tab_Other.Name = "tab_Other";
                this.tab_Other.Padding = new System.Windows.Forms.Padding(3);
                this.tab_Other.Size = new System.Drawing.Size(642, 490);
                this.tab_Other.TabIndex = 2;
                this.tab_Other.Text = "Other";
                this.groupBox3.Anchor = AnchorStyles.None;
                this.groupBox3.Controls.Add(this.label1);
                this.groupBox3.Controls.Add(this.btn_ReadCommintSchedulePackage);
                this.groupBox3.Controls.Add(this.btn_SetScheduleTariffActivateTime);
                this.groupBox3.Controls.Add(this.btn_ReadScheduleTariffActivateTime);
                this.groupBox3.Controls.Add(this.tb_CommitScheduledPackage);
                this.groupBox3.Controls.Add(this.dtp_Time);
                this.groupBox3.Controls.Add(this.lab_ScheduleTariffActivateTime);
                this.groupBox3.Controls.Add(this.lab_CommintSchedulePackage);
                this.groupBox3.Controls.Add(this.dtp_Date);
                this.groupBox3.Location = new System.Drawing.Point(95, 78);
                this.groupBox3.Name = "groupBox3";
                this.groupBox3.Size = new System.Drawing.Size(465, 214);
                this.groupBox3.TabIndex = 5;
                this.groupBox3.TabStop = false;
                this.groupBox3.Text = "Other";
                this.label1.AutoSize = true;
                this.label1.Location = new System.Drawing.Point(66, 144);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(42, 16);
                this.label1.TabIndex = 8;
                this.label1.Text = "label1";
                this.label1.Visible = false;
                this.btn_ReadCommintSchedulePackage.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                this.btn_ReadCommintSchedulePackage.ForeColor = System.Drawing.SystemColors.ControlText;
                this.btn_ReadCommintSchedulePackage.Location = new System.Drawing.Point(302, 284);
                this.btn_ReadCommintSchedulePackage.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
                this.btn_ReadCommintSchedulePackage.Name = "btn_ReadCommintSchedulePackage";
                this.btn_ReadCommintSchedulePackage.Size = new System.Drawing.Size(53, 26);
                this.btn_ReadCommintSchedulePackage.TabIndex = 7;
                this.btn_ReadCommintSchedulePackage.Text = "Read";
                this.btn_ReadCommintSchedulePackage.UseVisualStyleBackColor = true;
                this.btn_ReadCommintSchedulePackage.Visible = false;
                this.btn_ReadCommintSchedulePackage.Click += new System.EventHandler(this.btn_ReadCommintSchedulePackage_Click);
                this.btn_SetScheduleTariffActivateTime.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                this.btn_SetScheduleTariffActivateTime.ForeColor = System.Drawing.SystemColors.ControlText;
                this.btn_SetScheduleTariffActivateTime.Location = new System.Drawing.Point(370, 109);
                this.btn_SetScheduleTariffActivateTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
                this.btn_SetScheduleTariffActivateTime.Name = "btn_SetScheduleTariffActivateTime";
                this.btn_SetScheduleTariffActivateTime.Size = new System.Drawing.Size(53, 26);
                this.btn_SetScheduleTariffActivateTime.TabIndex = 6;
                this.btn_SetScheduleTariffActivateTime.Text = "Set";
                this.btn_SetScheduleTariffActivateTime.UseVisualStyleBackColor = true;
                this.btn_SetScheduleTariffActivateTime.Click += new System.EventHandler(this.btn_SetScheduleTariffActivateTime_Click);
                this.btn_ReadScheduleTariffActivateTime.Font = new System.Drawing.Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
                this.btn_ReadScheduleTariffActivateTime.ForeColor = System.Drawing.SystemColors.ControlText;
                this.btn_ReadScheduleTariffActivateTime.Location = new System.Drawing.Point(302, 109);
                this.btn_ReadScheduleTariffActivateTime.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
                this.btn_ReadScheduleTariffActivateTime.Name = "btn_ReadScheduleTariffActivateTime";
                this.btn_ReadScheduleTariffActivateTime.Size = new System.Drawing.Size(53, 26);
                this.btn_ReadScheduleTariffActivateTime.TabIndex = 5;
                this.btn_ReadScheduleTariffActivateTime.Text = "Read";
                this.btn_ReadScheduleTariffActivateTime.UseVisualStyleBackColor = true;
                this.btn_ReadScheduleTariffActivateTime.Click += new System.EventHandler(this.btn_ReadScheduleTariffActivateTime_Click);
                this.groupBox1.Anchor = AnchorStyles.None;
                this.groupBox1.Controls.Add(this.panel6);
                this.groupBox1.Controls.Add(this.panel7);
                this.groupBox1.Controls.Add(this.panel4);
                this.groupBox1.Controls.Add(this.panel5);
                this.groupBox1.Controls.Add(this.panel3);
                this.groupBox1.Controls.Add(this.panel2);
                this.groupBox1.Location = new System.Drawing.Point(55, 77);
                this.groupBox1.Name = "groupBox1";
                this.groupBox1.Size = new System.Drawing.Size(547, 416);
                this.groupBox1.TabIndex = 0;
                this.groupBox1.TabStop = false;
                this.groupBox1.Text = "Current Tariff Table";
                this.panel6.Controls.Add(this.tb_Currency6);
                this.panel6.Controls.Add(this.label15);
                this.panel6.Controls.Add(this.label16);
                this.panel6.Controls.Add(this.starttime6);
                this.panel6.Controls.Add(this.label17);
                this.panel6.Location = new System.Drawing.Point(281, 294);
                this.panel6.Name = "panel6";
                this.panel6.Size = new System.Drawing.Size(246, 76);
                this.panel6.TabIndex = 123;
                this.tb_Currency6.Location = new System.Drawing.Point(151, 43);
                this.tb_Currency6.Name = "tb_Currency6";
                this.tb_Currency6.Size = new System.Drawing.Size(73, 22);
                this.tb_Currency6.TabIndex = 120;
                this.tb_Currency6.Tag = "0141006506FF";
                this.label15.AutoSize = true;
                this.label15.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label15.Location = new System.Drawing.Point(148, 12);
                this.label15.Name = "label15";
                this.label15.Size = new System.Drawing.Size(48, 16);
                this.label15.TabIndex = 119;
                this.label15.Text = "Rate 6";
                this.label16.AutoSize = true;
                this.label16.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label16.Location = new System.Drawing.Point(70, 12);
                this.label16.Name = "label16";
                this.label16.Size = new System.Drawing.Size(51, 16);
                this.label16.TabIndex = 118;
                this.label16.Text = "Time 6";
                this.starttime6.CustomFormat = "HH:  mm";
                this.starttime6.Format = DateTimePickerFormat.Custom;
                this.starttime6.Location = new System.Drawing.Point(63, 43);
                this.starttime6.Name = "starttime6";
                this.starttime6.ShowUpDown = true;
                this.starttime6.Size = new System.Drawing.Size(65, 22);
                this.starttime6.TabIndex = 117;
                this.starttime6.Tag = "0141006406FF";
                this.starttime6.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
                this.label17.AutoSize = true;
                this.label17.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label17.Location = new System.Drawing.Point(22, 46);
                this.label17.Name = "label17";
                this.label17.Size = new System.Drawing.Size(23, 16);
                this.label17.TabIndex = 115;
                this.label17.Text = "T6";
                this.panel7.Controls.Add(this.tb_Currency5);
                this.panel7.Controls.Add(this.label18);
                this.panel7.Controls.Add(this.label19);
                this.panel7.Controls.Add(this.starttime5);
                this.panel7.Controls.Add(this.label20);
                this.panel7.Location = new System.Drawing.Point(19, 294);
                this.panel7.Name = "panel7";
                this.panel7.Size = new System.Drawing.Size(246, 76);
                this.panel7.TabIndex = 122;
                this.tb_Currency5.Location = new System.Drawing.Point(151, 43);
                this.tb_Currency5.Name = "tb_Currency5";
                this.tb_Currency5.Size = new System.Drawing.Size(73, 22);
                this.tb_Currency5.TabIndex = 120;
                this.tb_Currency5.Tag = "0141006505FF";
                this.label18.AutoSize = true;
                this.label18.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label18.Location = new System.Drawing.Point(148, 12);
                this.label18.Name = "label18";
                this.label18.Size = new System.Drawing.Size(48, 16);
                this.label18.TabIndex = 119;
                this.label18.Text = "Rate 5";
                this.label19.AutoSize = true;
                this.label19.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label19.Location = new System.Drawing.Point(70, 12);
                this.label19.Name = "label19";
                this.label19.Size = new System.Drawing.Size(51, 16);
                this.label19.TabIndex = 118;
                this.label19.Text = "Time 5";
                this.starttime5.CustomFormat = "HH:  mm";
                this.starttime5.Format = DateTimePickerFormat.Custom;
                this.starttime5.Location = new System.Drawing.Point(63, 43);
                this.starttime5.Name = "starttime5";
                this.starttime5.ShowUpDown = true;
                this.starttime5.Size = new System.Drawing.Size(65, 22);
                this.starttime5.TabIndex = 117;
                this.starttime5.Tag = "0141006405FF";
                this.starttime5.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
                this.label20.AutoSize = true;
                this.label20.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label20.Location = new System.Drawing.Point(22, 46);
                this.label20.Name = "label20";
                this.label20.Size = new System.Drawing.Size(23, 16);
                this.label20.TabIndex = 115;
                this.label20.Text = "T5";
                this.panel4.Controls.Add(this.tb_Currency4);
                this.panel4.Controls.Add(this.label9);
                this.panel4.Controls.Add(this.label10);
                this.panel4.Controls.Add(this.starttime4);
                this.panel4.Controls.Add(this.label11);
                this.panel4.Location = new System.Drawing.Point(281, 170);
                this.panel4.Name = "panel4";
                this.panel4.Size = new System.Drawing.Size(246, 76);
                this.panel4.TabIndex = 121;
                this.tb_Currency4.Location = new System.Drawing.Point(151, 43);
                this.tb_Currency4.Name = "tb_Currency4";
                this.tb_Currency4.Size = new System.Drawing.Size(73, 22);
                this.tb_Currency4.TabIndex = 120;
                this.tb_Currency4.Tag = "0141006504FF";
                this.label9.AutoSize = true;
                this.label9.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label9.Location = new System.Drawing.Point(148, 12);
                this.label9.Name = "label9";
                this.label9.Size = new System.Drawing.Size(48, 16);
                this.label9.TabIndex = 119;
                this.label9.Text = "Rate 4";
                this.label10.AutoSize = true;
                this.label10.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label10.Location = new System.Drawing.Point(70, 12);
                this.label10.Name = "label10";
                this.label10.Size = new System.Drawing.Size(51, 16);
                this.label10.TabIndex = 118;
                this.label10.Text = "Time 4";
                this.starttime4.CustomFormat = "HH:  mm";
                this.starttime4.Format = DateTimePickerFormat.Custom;
                this.starttime4.Location = new System.Drawing.Point(63, 43);
                this.starttime4.Name = "starttime4";
                this.starttime4.ShowUpDown = true;
                this.starttime4.Size = new System.Drawing.Size(65, 22);
                this.starttime4.TabIndex = 117;
                this.starttime4.Tag = "0141006404FF";
                this.starttime4.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
                this.label11.AutoSize = true;
                this.label11.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label11.Location = new System.Drawing.Point(22, 46);
                this.label11.Name = "label11";
                this.label11.Size = new System.Drawing.Size(23, 16);
                this.label11.TabIndex = 115;
                this.label11.Text = "T4";
                this.panel5.Controls.Add(this.tb_Currency3);
                this.panel5.Controls.Add(this.label12);
                this.panel5.Controls.Add(this.label13);
                this.panel5.Controls.Add(this.starttime3);
                this.panel5.Controls.Add(this.label14);
                this.panel5.Location = new System.Drawing.Point(19, 170);
                this.panel5.Name = "panel5";
                this.panel5.Size = new System.Drawing.Size(246, 76);
                this.panel5.TabIndex = 120;
                this.tb_Currency3.Location = new System.Drawing.Point(151, 43);
                this.tb_Currency3.Name = "tb_Currency3";
                this.tb_Currency3.Size = new System.Drawing.Size(73, 22);
                this.tb_Currency3.TabIndex = 120;
                this.tb_Currency3.Tag = "0141006503FF";
                this.label12.AutoSize = true;
                this.label12.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label12.Location = new System.Drawing.Point(148, 12);
                this.label12.Name = "label12";
                this.label12.Size = new System.Drawing.Size(48, 16);
                this.label12.TabIndex = 119;
                this.label12.Text = "Rate 3";
                this.label13.AutoSize = true;
                this.label13.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label13.Location = new System.Drawing.Point(70, 12);
                this.label13.Name = "label13";
                this.label13.Size = new System.Drawing.Size(51, 16);
                this.label13.TabIndex = 118;
                this.label13.Text = "Time 3";
                this.starttime3.CustomFormat = "HH:  mm";
                this.starttime3.Format = DateTimePickerFormat.Custom;
                this.starttime3.Location = new System.Drawing.Point(63, 43);
                this.starttime3.Name = "starttime3";
                this.starttime3.ShowUpDown = true;
                this.starttime3.Size = new System.Drawing.Size(65, 22);
                this.starttime3.TabIndex = 117;
                this.starttime3.Tag = "0141006403FF";
                this.starttime3.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
                this.label14.AutoSize = true;
                this.label14.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label14.Location = new System.Drawing.Point(22, 46);
                this.label14.Name = "label14";
                this.label14.Size = new System.Drawing.Size(23, 16);
                this.label14.TabIndex = 115;
                this.label14.Text = "T3";
                this.panel3.Controls.Add(this.tb_Currency2);
                this.panel3.Controls.Add(this.label6);
                this.panel3.Controls.Add(this.label7);
                this.panel3.Controls.Add(this.starttime2);
                this.panel3.Controls.Add(this.label8);
                this.panel3.Location = new System.Drawing.Point(281, 46);
                this.panel3.Name = "panel3";
                this.panel3.Size = new System.Drawing.Size(246, 76);
                this.panel3.TabIndex = 119;
                this.tb_Currency2.Location = new System.Drawing.Point(151, 43);
                this.tb_Currency2.Name = "tb_Currency2";
                this.tb_Currency2.Size = new System.Drawing.Size(73, 22);
                this.tb_Currency2.TabIndex = 120;
                this.tb_Currency2.Tag = "0141006502FF";
                this.label6.AutoSize = true;
                this.label6.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label6.Location = new System.Drawing.Point(148, 12);
                this.label6.Name = "label6";
                this.label6.Size = new System.Drawing.Size(48, 16);
                this.label6.TabIndex = 119;
                this.label6.Text = "Rate 2";
                this.label7.AutoSize = true;
                this.label7.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label7.Location = new System.Drawing.Point(70, 12);
                this.label7.Name = "label7";
                this.label7.Size = new System.Drawing.Size(51, 16);
                this.label7.TabIndex = 118;
                this.label7.Text = "Time 2";
                this.starttime2.CustomFormat = "HH:  mm";
                this.starttime2.Format = DateTimePickerFormat.Custom;
                this.starttime2.Location = new System.Drawing.Point(63, 43);
                this.starttime2.Name = "starttime2";
                this.starttime2.ShowUpDown = true;
                this.starttime2.Size = new System.Drawing.Size(65, 22);
                this.starttime2.TabIndex = 117;
                this.starttime2.Tag = "0141006402FF";
                this.starttime2.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
                this.label8.AutoSize = true;
                this.label8.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label8.Location = new System.Drawing.Point(22, 46);
                this.label8.Name = "label8";
                this.label8.Size = new System.Drawing.Size(23, 16);
                this.label8.TabIndex = 115;
                this.label8.Text = "T2";
                this.panel2.Controls.Add(this.tb_Currency1);
                this.panel2.Controls.Add(this.label5);
                this.panel2.Controls.Add(this.label4);
                this.panel2.Controls.Add(this.starttime1);
                this.panel2.Controls.Add(this.label3);
                this.panel2.Location = new System.Drawing.Point(19, 46);
                this.panel2.Name = "panel2";
                this.panel2.Size = new System.Drawing.Size(246, 76);
                this.panel2.TabIndex = 118;
                this.tb_Currency1.Location = new System.Drawing.Point(151, 43);
                this.tb_Currency1.Name = "tb_Currency1";
                this.tb_Currency1.Size = new System.Drawing.Size(73, 22);
                this.tb_Currency1.TabIndex = 120;
                this.tb_Currency1.Tag = "0141006501FF";
                this.label5.AutoSize = true;
                this.label5.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label5.Location = new System.Drawing.Point(148, 12);
                this.label5.Name = "label5";
                this.label5.Size = new System.Drawing.Size(48, 16);
                this.label5.TabIndex = 119;
                this.label5.Text = "Rate 1";
                this.label4.AutoSize = true;
                this.label4.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label4.Location = new System.Drawing.Point(70, 12);
                this.label4.Name = "label4";
                this.label4.Size = new System.Drawing.Size(51, 16);
                this.label4.TabIndex = 118;
                this.label4.Text = "Time 1";
                this.starttime1.CustomFormat = "HH:  mm";
                this.starttime1.Format = DateTimePickerFormat.Custom;
                this.starttime1.Location = new System.Drawing.Point(63, 43);
                this.starttime1.Name = "starttime1";
                this.starttime1.ShowUpDown = true;
                this.starttime1.Size = new System.Drawing.Size(65, 22);
                this.starttime1.TabIndex = 117;
                this.starttime1.Tag = "0141006401FF";
                this.starttime1.Value = new System.DateTime(2011, 2, 19, 0, 0, 0, 0);
                this.label3.AutoSize = true;
                this.label3.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
                this.label3.Location = new System.Drawing.Point(22, 46);
                this.label3.Name = "label3";
                this.label3.Size = new System.Drawing.Size(23, 16);
                this.label3.TabIndex = 115;
                this.label3.Text = "T1";
                base.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
                base.AutoScaleMode = AutoScaleMode.Font;
                this.ClientSize = new System.Drawing.Size(653, 585);
                base.Name = "TallenorTariffForm";
                this.Text = "TallenorTariffForm";
                base.Load += new System.EventHandler(this.TallenorTariffForm_Load);
                base.Controls.SetChildIndex(this.panel1, 0);
                base.Controls.SetChildIndex(this.tabControl1, 0);
                this.panel1.ResumeLayout(false);
                this.tabControl1.ResumeLayout(false);
                this.tabPage1.ResumeLayout(false);
                this.tab_ScheuleTariff.ResumeLayout(false);
                this.gb_ScheduleTariff.ResumeLayout(false);
                this.gb_ScheduleTariff.PerformLayout();
                this.pnl_T6.ResumeLayout(false);
                this.pnl_T6.PerformLayout();
                this.pnl_T5.ResumeLayout(false);
                this.pnl_T5.PerformLayout();
                this.pnl_T4.ResumeLayout(false);
                this.pnl_T4.PerformLayout();
                this.pnl_T3.ResumeLayout(false);
                this.pnl_T3.PerformLayout();
                this.pnl_T2.ResumeLayout(false);
                this.pnl_T2.PerformLayout();
                this.pnl_T1.ResumeLayout(false);
                this.pnl_T1.PerformLayout();
                this.contextMenuStrip1.ResumeLayout(false);
                this.tab_Other.ResumeLayout(false);
                this.groupBox3.ResumeLayout(false);
                this.groupBox3.PerformLayout();
                this.groupBox1.ResumeLayout(false);
                this.panel6.ResumeLayout(false);
                this.panel6.PerformLayout();
                this.panel7.ResumeLayout(false);
                this.panel7.PerformLayout();
                this.panel4.ResumeLayout(false);
                this.panel4.PerformLayout();
                this.panel5.ResumeLayout(false);
                this.panel5.PerformLayout();
                this.panel3.ResumeLayout(false);
                this.panel3.PerformLayout();
                this.panel2.ResumeLayout(false);
                this.panel2.PerformLayout();
                base.ResumeLayout(false);
            }
        }
    }
