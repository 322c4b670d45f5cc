/*
 * Shows two lists of alarm bits, one per tab, each backed by its own AlarmFilterClass that is read
 * from or written to the meter through the shared DLMSOperator. Each grid is rebuilt from its
 * class's alarmFilterBitList, and every row keeps its StateWordRec in Tag. Read refreshes the list
 * for whichever tab is selected and redraws its grid. Set works only on the filter tab: it copies
 * the grid's check states back into the list and then writes the list to the meter.
 */
using BLL;
using System;
using System.Windows.Forms;

namespace SmartSet
{
    public partial class AlarmRegisterForm : SmartSet.Forms.Read.TabPageForm
    {
        private SmartSet.Forms.Read.AlarmFilterClass alarmRegisterClass = null;
        private SmartSet.Forms.Read.AlarmFilterClass alarmFilterClass = null;
        private BLL.DLMSOperator dlmsOper = null;

        #region 窗体初始化及数据绑定
        /// <summary>
        /// The two AlarmFilterClass arguments may be null; every method that uses them then does
        /// nothing.
        /// </summary>
        public AlarmRegisterForm(BLL.DLMSOperator dlmsoper, SmartSet.Forms.Read.AlarmFilterClass alarmregisterclass, SmartSet.Forms.Read.AlarmFilterClass alarmfilterclass)
        {
            InitializeComponent();
            dlmsOper = dlmsoper;
            alarmRegisterClass = alarmregisterclass;
            alarmFilterClass = alarmfilterclass;
        }

        private void AlarmRegisterForm_Load(object sender, EventArgs e)
        {
            LoadAlarmBitDescription();

            // Runs the tab-change handler once so that the Check all box, the Set button and the
            // button positions match the tab shown at start.
            this.tabControl1_SelectedIndexChanged(sender, e);
        }

        private void LoadAlarmBitDescription()
        {
            ShowAlarmRegister();
            ShowAlarmFilter();
        }

        private void ShowAlarmRegister()
        {
            gv_AlarmRegister.Rows.Clear();
            if (alarmRegisterClass != null && alarmRegisterClass.alarmFilterBitList != null)
            {
                foreach (SmartSet.Forms.Read.StateWordRec rec in alarmRegisterClass.alarmFilterBitList)
                {
                    // A character '1' in rec.Value becomes a checked cell (1); any other character
                    // becomes unchecked (0).
                    gv_AlarmRegister.Rows.Add(rec.Value == '1' ? 1 : 0, rec.Name);
                    if (gv_AlarmRegister.Rows.Count > 0)
                    {
                        // FillAlarmRegisterFilter later reads the record back from Tag, so every
                        // grid row must come from this loop or from ShowAlarmFilter.
                        gv_AlarmRegister.Rows[gv_AlarmRegister.Rows.Count - 1].Tag = rec;
                    }
                }
            }
        }

        #endregion

        #region 控件所产生的事件

        private void btn_read_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            // Global.Start and Global.End bracket the device operation, and the finally block
            // makes sure End runs even when the read throws.
            Global.Start(btn, this);
            try
            {
                if (tabControl1.SelectedTab == tabPage1) ReadAlarmRegister();
                else if (tabControl1.SelectedTab == tab_AlarmFilter) ReadAlarmFilter();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }

        /// <summary>
        /// When the class is null, nothing is read and no status message is shown. On failure, the
        /// DLMS error text is added to the status line.
        /// </summary>
        private void ReadAlarmFilter()
        {
            if (alarmFilterClass != null)
            {
                if (alarmFilterClass.ReadAlarmRegisterFilter(dlmsOper))
                {
                    ShowAlarmFilter();
                    ShowStatusText(Const.S_Read + tab_AlarmFilter.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else ShowStatusText(Const.S_Read + tab_AlarmFilter.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void ShowAlarmFilter()
        {
            gv_AlarmFilter.Rows.Clear();
            if (alarmFilterClass != null && alarmFilterClass.alarmFilterBitList != null)
            {
                foreach (SmartSet.Forms.Read.StateWordRec rec in alarmFilterClass.alarmFilterBitList)
                {
                    gv_AlarmFilter.Rows.Add(rec.Value == '1' ? 1 : 0, rec.Name);
                    if (gv_AlarmFilter.Rows.Count > 0)
                    {
                        gv_AlarmFilter.Rows[gv_AlarmFilter.Rows.Count - 1].Tag = rec;
                    }
                }
            }
        }


        private void ReadAlarmRegister()
        {
            if (alarmRegisterClass != null)
            {
                if (alarmRegisterClass.ReadAlarmRegisterFilter(dlmsOper))
                {
                    ShowAlarmRegister();
                    ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        /// <summary>
        /// Writing to the meter is only possible from the filter tab; on the register tab this
        /// click does nothing.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Button btn = (Button)sender;
            Global.Start(btn, this);
            try
            {
                if (tabControl1.SelectedTab == tab_AlarmFilter)
                    SetAlarmFilter();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn, this);
            }
        }



        private void SetAlarmFilter()
        {
            if (alarmFilterClass != null)
            {
                // The list must be refilled from the grid before the write, otherwise the meter
                // would receive the last values that were read rather than the user's edits.
                FillAlarmRegisterFilter();
                if (alarmFilterClass.SetAlarmRegisterFilter(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + tab_AlarmFilter.Text + " " + Const.S_Succ, en_state.en_normal);
                }
                else ShowStatusText(Const.S_Set + tab_AlarmFilter.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void FillAlarmRegisterFilter()
        {
            if (alarmFilterClass != null && alarmFilterClass.alarmFilterBitList != null)
            {
                // The list is emptied and then rebuilt in grid row order from the records stored
                // in each row's Tag.
                alarmFilterClass.alarmFilterBitList.Clear();
                foreach (DataGridViewRow row in gv_AlarmFilter.Rows)
                {
                    SmartSet.Forms.Read.StateWordRec rec = (SmartSet.Forms.Read.StateWordRec)row.Tag;
                    // Convert.ToInt16 returns 1 both for the 1 written by this code and for a true
                    // value, so either one is stored as '1'.
                    rec.Value = Convert.ToInt16(row.Cells[0].Value) == 1 ? '1' : '0';
                    alarmFilterClass.alarmFilterBitList.Add(rec);
                }
            }
        }
        #endregion

        /// <summary>
        /// Only the filter grid's cells are changed here; the new states reach the meter only when
        /// Set is clicked.
        /// </summary>
        private void ck_All_CheckedChanged(object sender, EventArgs e)
        {
            if (tabControl1.SelectedTab == tab_AlarmFilter)
            {
                foreach (DataGridViewRow row in gv_AlarmFilter.Rows)
                {
                    row.Cells[0].Value = ck_All.Checked ? 1 : 0;
                }
            }
        }

        /// <summary>
        /// Check all and Set are shown only on the filter tab.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            ck_All.Visible = this.tabControl1.SelectedTab == tab_AlarmFilter;
            btn_Set.Visible = ck_All.Visible;
            // Every call swaps the positions of Read and Set. When Set is hidden, Read moves into
            // Set's former place, and the next switch to the filter tab swaps them back.
            if (!btn_Set.Visible)
            {
                System.Drawing.Point pnt = this.btn_read.Location;
                this.btn_read.Location = this.btn_Set.Location;
                this.btn_Set.Location = pnt;
            }
            else
            {
                System.Drawing.Point pnt = this.btn_Set.Location;
                this.btn_Set.Location = this.btn_read.Location;
                this.btn_read.Location = pnt;
            }
        }

    }
}
