/*
 * Lets the user pick energy registers from the meter's electric-energy library and read their
 * current values over DLMS, showing the results in list views. Load fills lv_DataItems with every
 * register, all checked. The read button reads either the checked rows of that list or, in "User
 * selected" mode, the checked rows of lv_Selected in their order. Each row's DataItem lives in its
 * Tag. FillListView rebuilds a row from that Tag after each read. The two "Check all" boxes mirror
 * each other, and SetUserCheckedMode controls which one is shown and whether the lower pane is
 * open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;
using SmartSet.Forms.Tallenor.ClassLib;
using FarsiLibrary.Win;

namespace SmartSet.Forms.Tallenor
{
    /// <summary>
    /// 电量读取
    /// </summary>
    public partial class TallenorCumulativeEnergyForm : TabPageForm
    {
        /// <summary>
        /// 电能库
        /// </summary>
        public TallenorElectricEnergyClass electricEnergy;
        /// <summary>
        /// Uses the same OBIS code that FillListView treats as the clock register, whose hex result
        /// it turns into a date-time string.
        /// </summary>
        private DataItem dateTime = new DataItem("Date time", "0.0.1.0.0.255", 8, 2, RegisterType.VisibleString, "--");
        private BLL.DLMSOperator dlmsOperator;
        private TimeClock timeClock;

        public TallenorCumulativeEnergyForm(BLL.DLMSOperator _dlmsOper, MeterClass _meter)
        {
            InitializeComponent();
            // _meter must be a TallenorMeterClass. Otherwise the cast yields null and this line throws
            // a NullReferenceException.
            electricEnergy = (_meter as TallenorMeterClass).tallenorElectricEnergy;
            dlmsOperator = _dlmsOper;
            timeClock = new TimeClock(_meter);
        }

        /// <summary>
        /// The DesignMode guard keeps the designer from running the meter-specific setup. Only the
        /// read button stays, moved into the set button's place.
        /// </summary>
        private void TallenorCumulativeEnergyForm_Load(object sender, EventArgs e)
        {
            if (!DesignMode)
            {
                btn_Set.Hide();
                // btn_Set's Location is read here, before btn_Set is disposed on the next line.
                btn_read.Location = btn_Set.Location;
                btn_Set.Dispose();

                // In ST_View mode the read button is hidden, so the form only displays values.
                btn_read.Visible = showType != EN_ShowType.ST_View;

                InitListview();

                // The form always starts in all-items mode, with the lower pane collapsed and the
                // first "Check all" box shown.
                SetUserCheckedMode(false);
            }
        }

        #region 控件初始化
        /// <summary>
        /// Adds the ten energy lists in a fixed order, import active first and export reactive
        /// last, each row checked. If electricEnergy is null the list is left as it is.
        /// </summary>
        private void InitListview()
        {
            if (electricEnergy != null)
            {
                lv_DataItems.Items.Clear();
                foreach (DataItem item in electricEnergy.ImportActiveEnergyList)
                {
                    ListViewItem lvItem = new ListViewItem();

                    lvItem.Tag = item;
                    lvItem.Checked = true;
                    lvItem.SubItems.Add(item.OBIS);
                    lvItem.SubItems.Add(item.ClassID.ToString());

                    // The row must be added before FillListView, because striping uses item.Index,
                    // which is -1 until the row belongs to the list.
                    lv_DataItems.Items.Add(lvItem);
                    FillListView(lvItem);
                }

                foreach (DataItem item in electricEnergy.ExportActiveEnergyList)
                {
                    ListViewItem lvItem = new ListViewItem();

                    lvItem.Tag = item;
                    lvItem.Checked = true;
                    lvItem.SubItems.Add(item.OBIS);
                    lvItem.SubItems.Add(item.ClassID.ToString());

                    lv_DataItems.Items.Add(lvItem);
                    FillListView(lvItem);
                }

                foreach (DataItem item in electricEnergy.ActiveEnergyList)
                {
                    ListViewItem lvItem = new ListViewItem();

                    lvItem.Tag = item;
                    lvItem.Checked = true;
                    lvItem.SubItems.Add(item.OBIS);
                    lvItem.SubItems.Add(item.ClassID.ToString());

                    lv_DataItems.Items.Add(lvItem);
                    FillListView(lvItem);
                }

                foreach (DataItem item in electricEnergy.CumulativeEnergyList)
                {
                    ListViewItem lvItem = new ListViewItem();

                    lvItem.Tag = item;
                    lvItem.Checked = true;
                    lvItem.SubItems.Add(item.OBIS);
                    lvItem.SubItems.Add(item.ClassID.ToString());

                    lv_DataItems.Items.Add(lvItem);
                    FillListView(lvItem);
                }

                foreach (DataItem item in electricEnergy.ReactiveEnergyQ1List)
                {
                    ListViewItem lvItem = new ListViewItem();

                    lvItem.Tag = item;
                    lvItem.Checked = true;
                    lvItem.SubItems.Add(item.OBIS);
                    lvItem.SubItems.Add(item.ClassID.ToString());

                    lv_DataItems.Items.Add(lvItem);
                    FillListView(lvItem);
                }

                foreach (DataItem item in electricEnergy.ReactiveEnergyQ2List)
                {
                    ListViewItem lvItem = new ListViewItem();

                    lvItem.Tag = item;
                    lvItem.Checked = true;
                    lvItem.SubItems.Add(item.OBIS);
                    lvItem.SubItems.Add(item.ClassID.ToString());

                    lv_DataItems.Items.Add(lvItem);
                    FillListView(lvItem);
                }

                foreach (DataItem item in electricEnergy.ReactiveEnergyQ3List)
                {
                    ListViewItem lvItem = new ListViewItem();

                    lvItem.Tag = item;
                    lvItem.Checked = true;
                    lvItem.SubItems.Add(item.OBIS);
                    lvItem.SubItems.Add(item.ClassID.ToString());

                    lv_DataItems.Items.Add(lvItem);
                    FillListView(lvItem);
                }

                foreach (DataItem item in electricEnergy.ReactiveEnergyQ4List)
                {
                    ListViewItem lvItem = new ListViewItem();

                    lvItem.Tag = item;
                    lvItem.Checked = true;
                    lvItem.SubItems.Add(item.OBIS);
                    lvItem.SubItems.Add(item.ClassID.ToString());

                    lv_DataItems.Items.Add(lvItem);
                    FillListView(lvItem);
                }

                foreach (DataItem item in electricEnergy.ImportReactiveEnergyList)
                {
                    ListViewItem lvItem = new ListViewItem();

                    lvItem.Tag = item;
                    lvItem.Checked = true;
                    lvItem.SubItems.Add(item.OBIS);
                    lvItem.SubItems.Add(item.ClassID.ToString());

                    lv_DataItems.Items.Add(lvItem);
                    FillListView(lvItem);
                }

                foreach (DataItem item in electricEnergy.ExportReactiveEnergyList)
                {
                    ListViewItem lvItem = new ListViewItem();

                    lvItem.Tag = item;
                    lvItem.Checked = true;
                    lvItem.SubItems.Add(item.OBIS);
                    lvItem.SubItems.Add(item.ClassID.ToString());

                    lv_DataItems.Items.Add(lvItem);
                    FillListView(lvItem);
                }
            }
        }

        /// <summary>
        /// Builds the row's four columns (Name, OBIS Code, Class ID, Value) from the DataItem in
        /// its Tag. Rows with no Tag are left untouched.
        /// </summary>
        private void FillListView(ListViewItem item)
        {
            if (item != null)
            {
                if (item.Tag != null)
                {
                    DataItem data = (DataItem)item.Tag;
                    // Clearing first lets the method be called again after every read without
                    // adding extra columns.
                    item.SubItems.Clear();

                    item.Text = data.Name;
                    item.SubItems.Add(data.OBIS);
                    item.SubItems.Add(data.ClassID.ToString());
                    string result = data.Result;

                    // Only the clock register's value is converted to a date-time string; its hex comes
                    // split by spaces, which are dropped first. The "--" placeholder and empty results
                    // are shown unchanged.
                    if (data.OBIS == "0.0.1.0.0.255" && data.Result != "--" && !string.IsNullOrEmpty(data.Result))
                    {
                        result = Global.OctStringToDateTimeString(data.Result.Replace(" ", ""));
                    }

                    item.SubItems.Add(result);

                    // Stripes alternate rows: rows at index 0, 2, 4 turn light yellow and rows at
                    // 1, 3 keep their colour.
                    if (item.Index % 2 == 0)
                    {
                        item.BackColor = Color.LightYellow;
                    }
                }
            }
        }
        #endregion

        #region 控件应用
        /// <summary>
        /// Setting the other box to the same value does not raise CheckedChanged again, so the two
        /// handlers do not loop. Only lv_DataItems rows change, never lv_Selected.
        /// </summary>
        private void cb_SelectAll_CheckedChanged(object sender, EventArgs e)
        {
            ckb_CheckAll2.Checked = ckb_CheckAll.Checked;
            foreach (ListViewItem item in this.lv_DataItems.Items)
            {
                item.Checked = ckb_CheckAll.Checked;
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            ShowStatusText(Const.S_Reading + tabPage1.Text.ToLower());
            try
            {
                // Progress is set to 50 once for the whole read and reset to 0 in finally,
                // whatever the number of items.
                onDelegateProgress(50);

                // 用户添加的是否加入 选择的是否有效
                if (splitContainer1.Panel2Collapsed)
                {
                    ReadCumulativeEnergy();
                }
                else
                {
                    // The lower pane is open only in "User selected" mode, so this reads
                    // lv_Selected in the order set by the up/down buttons.
                    ReadCumulativeEnergyUserSelected();
                }
                ShowStatusText(Const.S_Finish);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
                UpdateProgress(0);
            }
        }


        /// <summary>
        /// Reads each checked row of lv_Selected that has a Tag, then refreshes that row. A failing
        /// read ends the loop, and btn_read_Click shows the error.
        /// </summary>
        private void ReadCumulativeEnergyUserSelected()
        {
            foreach (ListViewItem item in lv_Selected.Items)
            {
                if (item.Checked)
                {
                    if (item.Tag != null)
                    {
                        ((DataItem)item.Tag).Read(dlmsOperator, true);

                        FillListView(item);
                    }
                }
            }
        }

        /// <summary>
        /// Reads every checked row of lv_DataItems in list order and refreshes each row. A thrown
        /// error stops the remaining reads.
        /// </summary>
        private void ReadCumulativeEnergy()
        {
            foreach (ListViewItem item in lv_DataItems.Items)
            {
                if (item.Checked && item.Tag != null)
                {
                    ((DataItem)item.Tag).Read(dlmsOperator, true);
                    FillListView(item);
                }
            }
        }

        /// <summary>
        /// 用户选择该项
        /// </summary>
        private void ckb_Selected_CheckedChanged(object sender, EventArgs e)
        {
            SetUserCheckedMode(ckb_UserSelected.Checked);
        }

        /// <summary>
        /// Switches between the two modes by opening or collapsing the lower pane and showing the
        /// matching "Check all" box.
        /// </summary>
        private void SetUserCheckedMode(bool enable)
        {
            if (enable)
            {
                this.splitContainer1.Panel2Collapsed = false;
                ckb_CheckAll.Visible = false;
                ckb_CheckAll2.Visible = true;
                // ckb_CheckAll2's point (12, 13) is reused in panel1, so "User selected" takes the
                // place of the hidden first "Check all" box.
                this.ckb_UserSelected.Location = new System.Drawing.Point(this.ckb_CheckAll2.Location.X,
                    this.ckb_CheckAll2.Location.Y);
                this.Refresh();
            }
            else
            {
                this.splitContainer1.Panel2Collapsed = true;
                ckb_CheckAll.Visible = true;
                ckb_CheckAll2.Visible = false;
                // 12 + 90 gives X = 102, the box's designer position beside the visible "Check
                // all".
                this.ckb_UserSelected.Location = new System.Drawing.Point(this.ckb_CheckAll2.Location.X + 90,
                    this.ckb_CheckAll2.Location.Y);
                this.Refresh();
            }
        }

        /// <summary>
        /// Replaces lv_Selected with copies of every checked row of lv_DataItems, in the same
        /// order. If lv_DataItems is empty, lv_Selected is kept. If no row is checked, it ends up
        /// empty.
        /// </summary>
        private void btn_add_Click(object sender, EventArgs e)
        {
            if (lv_DataItems.Items.Count > 0)
            {
                lv_Selected.Items.Clear();

                foreach (ListViewItem item in lv_DataItems.Items)
                {
                    if (item.Checked)
                    {
                        ListViewItem newItem = new ListViewItem();
                        newItem = (ListViewItem)item.Clone();
                        // Clears the copied yellow striping; copied rows are not passed through
                        // FillListView.
                        newItem.BackColor = Color.White;
                        lv_Selected.Items.Add(newItem);
                    }
                }
            }
        }

        /// <summary>
        /// Removes only the first selected row, even when several are selected.
        /// </summary>
        private void btn_deleted_Click(object sender, EventArgs e)
        {
            if (lv_Selected.SelectedItems.Count > 0)
            {
                lv_Selected.Items.Remove(lv_Selected.SelectedItems[0]);
            }
        }

        private void btn_Up_Click(object sender, EventArgs e)
        {
            MoveUpAndDown(this.lv_Selected, true);
        }

        private void btn_Down_Click(object sender, EventArgs e)
        {
            MoveUpAndDown(this.lv_Selected, false);
        }

        /// <summary>
        /// Moves the selected row of lv one place up or down with a remove and an insert. For
        /// example, index 2 moved up is removed and reinserted at 1. The top row going up and the
        /// bottom row going down stay put.
        /// </summary>
        private void MoveUpAndDown(ListView lv, bool up)
        {
            if (lv != null)
            {
                lv.BeginUpdate();
                try
                {
                    // With no selection this indexing throws, and the empty catch turns the click
                    // into a no-op. EndUpdate still runs in finally.
                    int selectIntex = lv.SelectedIndices[0];

                    if (up)
                    {
                        if (selectIntex > 0)
                        {
                            ListViewItem item = lv.Items[selectIntex];
                            lv.Items.RemoveAt(selectIntex);
                            lv.Items.Insert(selectIntex - 1, item);
                        }
                    }
                    else
                    {
                        if (selectIntex < lv.Items.Count - 1)
                        {
                            ListViewItem item = lv.Items[selectIntex];
                            lv.Items.RemoveAt(selectIntex);
                            lv.Items.Insert(selectIntex + 1, item);
                        }
                    }

                }
                catch { }
                finally
                {
                    lv.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Mirrors cb_SelectAll_CheckedChanged in the other direction, so both boxes and all
        /// lv_DataItems rows always share one checked state.
        /// </summary>
        private void ck_SelectAll2_CheckedChanged(object sender, EventArgs e)
        {
            ckb_CheckAll.Checked = ckb_CheckAll2.Checked;
            foreach (ListViewItem item in this.lv_DataItems.Items)
            {
                item.Checked = ckb_CheckAll2.Checked;
            }
        }
        #endregion
    }
}
