/*
 * Reads the blacklist, broadcast-log and group tables of the G3-PLC adaptation layer through the
 * form's DLMS operation object and shows them in list views. It also lets the user build a list of
 * routing-configuration rows and write that list back to the device. Each read goes through the
 * setup object, which loads the table into one of its properties; a Show method then clears the
 * matching list view and adds one row per entry, keeping the entry in the row's Tag so a Fill
 * method can draw its columns. Routing rows change only locally until the Set button gathers every
 * row's Tag into the setup object and sends it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using System.Net.Sockets;
using System.ServiceModel;

namespace SmartSet.Forms.Configure
{
    public partial class G3Plc6LoWPANAdaptationLayerSetupForm : TabPageForm
    {
        #region "AdpBlacklistTable表"
        /// <summary>
        /// Returns true only when the setup object exists and its read succeeds. A null setup
        /// object returns false without any status message, while a failed read reports the DLMS
        /// layer's error text.
        /// </summary>
        private bool ReadAdpBlacklistTable()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpBlackListTable(this.dlmsOper))
                {
                    // The list is redrawn before the success message, so the status line only
                    // reports success once the rows are shown.
                    ShowReadAdpBlacklistTable();
                    ShowStatusText(Const.S_Read + this.gb_AdpBlacklistTable.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    // The error text comes from the DLMS class behind dlmsOper, so it describes
                    // the last failed exchange.
                    ShowStatusText(Const.S_Read + this.gb_AdpBlacklistTable.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Clearing first means a repeated read replaces the rows instead of appending duplicates;
        /// a null or empty table leaves the list empty.
        /// </summary>
        private void ShowReadAdpBlacklistTable()
        {
            this.lv_AdpBlacklistTable.Items.Clear();
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.AdpBlackListTable != null && g3Plc6LoWPANAdaptationLayerSetupClass.AdpBlackListTable.Count > 0)
                {
                    foreach (Melsazo.DLMS.BlackListedNeighbourSetItem blackListedNeighbourSetItem in g3Plc6LoWPANAdaptationLayerSetupClass.AdpBlackListTable)
                    {
                        ListViewItem item = new ListViewItem();
                        // The source entry is kept in Tag so FillReadAdpBlacklistTable can rebuild
                        // the row's text from it at any time.
                        item.Tag = blackListedNeighbourSetItem;
                        // The row is added to the list before it is filled, so its columns are
                        // written on an item the list already holds.
                        this.lv_AdpBlacklistTable.Items.Add(item);
                        FillReadAdpBlacklistTable(item);
                    }
                }
            }
        }

        /// <summary>
        /// Redraws one row from its Tag: the first column is the neighbour address and the second
        /// is the valid time, both shown with ToString.
        /// </summary>
        private void FillReadAdpBlacklistTable(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                Melsazo.DLMS.BlackListedNeighbourSetItem blackListedNeighbourSetItem = (Melsazo.DLMS.BlackListedNeighbourSetItem)item.Tag;
                // Removing the old sub-items before adding new ones stops repeated fills from
                // adding extra columns; setting Text afterwards supplies the first column again.
                item.SubItems.Clear();
                item.Text = blackListedNeighbourSetItem.BlackListedNeighbourAddress.ToString();
                item.SubItems.Add(blackListedNeighbourSetItem.ValidTime.ToString());
            }
        }

        #endregion

        #region "AdpBroadcastLogTable表"
        /// <summary>
        /// Global.Start and Global.End bracket the read, and the finally block makes sure End runs
        /// even when the read throws. The exception's message is shown on the status bar instead of
        /// being raised further.
        /// </summary>
        private void bt_AdpBroadcastLogTable_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAdpBroadcastLogTable();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Follows the same pattern as the blacklist read: true on success, false with no message
        /// when the setup object is null, and false with the DLMS error text when the read fails.
        /// </summary>
        private bool ReadAdpBroadcastLogTable()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpBroadcastLogTable(this.dlmsOper))
                {
                    ShowAdpBroadcastLogTable();
                    ShowStatusText(Const.S_Read + this.gb_AdpBroadcastLogTable.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gb_AdpBroadcastLogTable.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the broadcast-log list from the setup object's table and adds one row per
        /// entry; a null or empty table leaves the list cleared.
        /// </summary>
        private void ShowAdpBroadcastLogTable()
        {
            this.lv_AdpBroadcastLogTable.Items.Clear();
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.AdpBroadcastLogTable != null && g3Plc6LoWPANAdaptationLayerSetupClass.AdpBroadcastLogTable.Count > 0)
                {
                    foreach (Melsazo.DLMS.BroadCastLogTableItem broadCastLogTableItem in g3Plc6LoWPANAdaptationLayerSetupClass.AdpBroadcastLogTable)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Tag = broadCastLogTableItem;
                        this.lv_AdpBroadcastLogTable.Items.Add(item);
                        FillAdpBroadcastLogTable(item);
                    }
                }
            }
        }

        /// <summary>
        /// Columns are, in order, the source address, the sequence number and the valid time.
        /// </summary>
        private void FillAdpBroadcastLogTable(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                Melsazo.DLMS.BroadCastLogTableItem broadCastLogTableItem = (Melsazo.DLMS.BroadCastLogTableItem)item.Tag;
                item.SubItems.Clear();
                item.Text = broadCastLogTableItem.SourceAddress.ToString();
                item.SubItems.Add(broadCastLogTableItem.SequenceNumber.ToString());
                item.SubItems.Add(broadCastLogTableItem.ValidTime.ToString());
            }
        }
        #endregion

        #region "AdpGroupTable表"
        /// <summary>
        /// Shares the same start, end and error-reporting wrapper as the broadcast-log button.
        /// </summary>
        private void btn_ReadAdpGroupTable_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadAdpGroupTable();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// True only after a successful read has been shown; a null setup object gives false and no
        /// message.
        /// </summary>
        private bool ReadAdpGroupTable()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.ReadAdpGroupTable(this.dlmsOper))
                {
                    ShowAdpGroupTable();
                    ShowStatusText(Const.S_Read + this.gb_AdpGroupTable.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + this.gb_AdpGroupTable.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Group entries are plain ushort values, so each Tag holds a boxed ushort and not an
        /// object.
        /// </summary>
        private void ShowAdpGroupTable()
        {
            this.lv_AdpGroupTable.Items.Clear();
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                if (g3Plc6LoWPANAdaptationLayerSetupClass.AdpGroupTable != null && g3Plc6LoWPANAdaptationLayerSetupClass.AdpGroupTable.Count > 0)
                {
                    foreach (ushort adpGroupTableItem in g3Plc6LoWPANAdaptationLayerSetupClass.AdpGroupTable)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Tag = adpGroupTableItem;
                        this.lv_AdpGroupTable.Items.Add(item);
                        FillAdpGroupTable(item);
                    }
                }
            }
        }

        /// <summary>
        /// The row has only one column, which is the group value as decimal text.
        /// </summary>
        private void FillAdpGroupTable(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                // Unboxing needs the exact type, so the cast works only because ShowAdpGroupTable
                // stores ushort values in Tag.
                ushort adpGroupTableItem = (ushort)item.Tag;
                item.SubItems.Clear();
                item.Text = adpGroupTableItem.ToString();
            }
        }
        #endregion

        #region "更新按钮状态"
        /// <summary>
        /// Every tab of this control shows the read button and hides the set button.
        /// </summary>
        private void tabControl_3_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl_3.SelectedTab == this.tabPage_PR)
            {
                this.btn_read.Visible = true;
                this.btn_Set.Visible = false;
            }
            else if (this.tabControl_3.SelectedTab == this.tabPage_RC)
            {
                this.btn_read.Visible = true;
                this.btn_Set.Visible = false;
            }
            else
            {
                this.btn_read.Visible = true;
                this.btn_Set.Visible = false;
            }
        }
        /// <summary>
        /// The set button appears only while tabPage1 is selected; every other tab shows only the
        /// read button.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.tabControl1.SelectedTab == this.tabPage1)
            {
                this.btn_read.Visible = true;
                this.btn_Set.Visible = true;
            }
            else
            {
                this.btn_read.Visible = true;
                this.btn_Set.Visible = false;
            }
        }

        #endregion

        #region "AdpRoutingConfiguration表"
        /// <summary>
        /// Adds a new local row built from the input boxes. Nothing is sent to the device until
        /// SetAdpRoutingConfiguration runs.
        /// </summary>
        private void btn_AdpRoutingConfiguration_Add_Click(object sender, EventArgs e)
        {
            // The check only confirms that no box is empty, so a value that is not numeric or out
            // of range is caught later, when it is parsed.
            if (CheckAdpRoutingConfiguration())
            {
                try
                {
                // The ListViewItem is created here but joins the list only after every field has
                // parsed, so a parse failure adds no partial row.
                ListViewItem item = new ListViewItem();
                Melsazo.DLMS.RoutingConfiguration Temp = new Melsazo.DLMS.RoutingConfiguration();

                // Convert.ToByte throws for text that is not an integer and for values outside 0
                // to 255, for example "256"; surrounding spaces are accepted.
                Temp.AdpNetTraversalTime = Convert.ToByte(this.txadp_net_traversal_time.Text);
                // The two TTL fields are parsed as UInt16, so they accept 0 to 65535 rather than
                // the byte range.
                Temp.AdpRoutingTableEntryTtl = Convert.ToUInt16(this.txadp_routing_table_entry_TTL.Text);
                Temp.AdpKr = Convert.ToByte(this.txadp_Kr.Text);
                Temp.AdpKm = Convert.ToByte(this.txadp_Km.Text);
                Temp.AdpKc = Convert.ToByte(this.txadp_Kc.Text);
                Temp.AdpKq = Convert.ToByte(this.txadp_Kq.Text);
                Temp.AdpKh = Convert.ToByte(this.txadp_Kh.Text);
                Temp.AdpKrt = Convert.ToByte(this.txadp_Krt.Text);
                Temp.AdpRreqRetries = Convert.ToByte(this.txadp_RREQ_retries.Text);
                Temp.AdpRreqRerrWait = Convert.ToByte(this.txadp_RREQ_RERR_wait.Text);
                Temp.AdpBlackListTableEntryTtl = Convert.ToUInt16(this.txadp_blacklist_table_entry_TTL.Text);
                // The two check boxes are stored as the byte 1 when checked and 0 when not.
                Temp.AdpUnicastRreqGenEnable = this.ckadp_unicast_RREQ_gen_enable.Checked ? (byte)1 : (byte)0;
                Temp.AdpRlcEnabled = this.ckadp_RLC_Enabled.Checked ? (byte)1 : (byte)0;
                Temp.AdpAddRevLinkCost = Convert.ToByte(this.txadp_add_rev_link_cost.Text);

                item.Tag = Temp;
                this.lv_AdpRoutingConfiguration.Items.Add(item);
                FillAdpRoutingConfiguration(item);
                }
                catch (Exception ex)
                {
                    // Parse errors show up as a status message and the list stays as it was.
                    this.ShowStatusText(ex.Message, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Checks the text boxes in a fixed order and stops at the first empty or whitespace-only
        /// one. It names that box through its label, moves focus to it and returns false. It does
        /// not check that the values are numeric.
        /// </summary>
        private bool CheckAdpRoutingConfiguration()
        {
            if (string.IsNullOrEmpty(txadp_net_traversal_time.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_adp_net_traversal_time.Text);
                txadp_net_traversal_time.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txadp_routing_table_entry_TTL.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_adp_routing_table_entry_TTL.Text);
                txadp_routing_table_entry_TTL.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txadp_Kr.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_adp_Kr.Text);
                txadp_Kr.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txadp_Km.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_adp_Km.Text);
                txadp_Km.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txadp_Kc.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_adp_Kc.Text);
                txadp_Kc.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txadp_Kq.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_adp_Kq.Text);
                txadp_Kq.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txadp_Kh.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_adp_Kh.Text);
                txadp_Kh.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txadp_Krt.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_adp_Krt.Text);
                txadp_Krt.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txadp_RREQ_retries.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_adp_RREQ_retries.Text);
                txadp_RREQ_retries.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txadp_RREQ_RERR_wait.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_adp_RREQ_RERR_wait.Text);
                txadp_RREQ_RERR_wait.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txadp_blacklist_table_entry_TTL.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_adp_blacklist_table_entry_TTL.Text);
                txadp_blacklist_table_entry_TTL.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txadp_add_rev_link_cost.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_adp_add_rev_link_cost.Text);
                txadp_add_rev_link_cost.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Editing needs a selected row and all boxes filled. It overwrites the first selected
        /// row's configuration with the current box values.
        /// </summary>
        private void btn_AdpRoutingConfiguration_Edit_Click(object sender, EventArgs e)
        {
            if (this.lv_AdpRoutingConfiguration.SelectedIndices.Count > 0 && CheckAdpRoutingConfiguration())
            {
                ListViewItem item = this.lv_AdpRoutingConfiguration.SelectedItems[0];
                if (item.Tag != null)
                {
                    // The configuration object already stored in the row is reused, so the row
                    // keeps its place in the list.
                    Melsazo.DLMS.RoutingConfiguration Temp = (Melsazo.DLMS.RoutingConfiguration)item.Tag;

                    try
                    {
                    // If one field fails to parse, the assignments before it have already run, and
                    // the row is not redrawn.
                    Temp.AdpNetTraversalTime = Convert.ToByte(this.txadp_net_traversal_time.Text);
                    Temp.AdpRoutingTableEntryTtl = Convert.ToUInt16(this.txadp_routing_table_entry_TTL.Text);
                    Temp.AdpKr = Convert.ToByte(this.txadp_Kr.Text);
                    Temp.AdpKm = Convert.ToByte(this.txadp_Km.Text);
                    Temp.AdpKc = Convert.ToByte(this.txadp_Kc.Text);
                    Temp.AdpKq = Convert.ToByte(this.txadp_Kq.Text);
                    Temp.AdpKh = Convert.ToByte(this.txadp_Kh.Text);
                    Temp.AdpKrt = Convert.ToByte(this.txadp_Krt.Text);
                    Temp.AdpRreqRetries = Convert.ToByte(this.txadp_RREQ_retries.Text);
                    Temp.AdpRreqRerrWait = Convert.ToByte(this.txadp_RREQ_RERR_wait.Text);
                    Temp.AdpBlackListTableEntryTtl = Convert.ToUInt16(this.txadp_blacklist_table_entry_TTL.Text);
                    Temp.AdpUnicastRreqGenEnable = this.ckadp_unicast_RREQ_gen_enable.Checked ? (byte)1 : (byte)0;
                    Temp.AdpRlcEnabled = this.ckadp_RLC_Enabled.Checked ? (byte)1 : (byte)0;
                    Temp.AdpAddRevLinkCost = Convert.ToByte(this.txadp_add_rev_link_cost.Text);

                    // Writing the value back into Tag keeps the edit stored even if the
                    // configuration type is a value type, because in that case unboxing would
                    // produce a copy.
                    item.Tag = Temp;
                    FillAdpRoutingConfiguration(item);
                    }
                    catch (Exception ex)
                    {
                        this.ShowStatusText(ex.Message, en_state.en_error);
                    }
                }
            }
        }

        /// <summary>
        /// Only the first selected row is removed, and the change stays local until the next Set.
        /// </summary>
        private void btn_AdpRoutingConfiguration_Del_Click(object sender, EventArgs e)
        {
            if (this.lv_AdpRoutingConfiguration.SelectedIndices.Count > 0)
            {
                this.lv_AdpRoutingConfiguration.Items.Remove(this.lv_AdpRoutingConfiguration.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Wraps the write in the same Start/End bracket as the reads, so an exception turns into a
        /// status error and End still runs.
        /// </summary>
        private void btn_SetAdpRoutingConfiguration_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetAdpRoutingConfiguration();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// The list view rows are copied into the setup object first, because
        /// SetAdpRoutingConfiguration sends whatever AdpRoutingConfiguration holds at that moment.
        /// </summary>
        private void SetAdpRoutingConfiguration()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                FillAdpRoutingConfiguration();
                if (g3Plc6LoWPANAdaptationLayerSetupClass.SetAdpRoutingConfiguration(this.dlmsOper))
                {
                    ShowStatusText(Const.S_Set + this.gb_AdpRoutingConfiguration.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + this.gb_AdpRoutingConfiguration.Text + " " + Const.S_Fail + ":" + this.dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Builds a new list from every row's Tag in display order and replaces the setup object's
        /// property with it. With no rows, an empty list is assigned and sent.
        /// </summary>
        private void FillAdpRoutingConfiguration()
        {
            if (g3Plc6LoWPANAdaptationLayerSetupClass != null)
            {
                List<Melsazo.DLMS.RoutingConfiguration> RoutingConfigurations = new List<Melsazo.DLMS.RoutingConfiguration>();
                foreach (ListViewItem item in this.lv_AdpRoutingConfiguration.Items)
                {
                    // Every row is expected to hold a RoutingConfiguration in Tag, which the add
                    // handler always stores.
                    Melsazo.DLMS.RoutingConfiguration Temp = (Melsazo.DLMS.RoutingConfiguration)item.Tag;
                    RoutingConfigurations.Add(Temp);
                }
                g3Plc6LoWPANAdaptationLayerSetupClass.AdpRoutingConfiguration = RoutingConfigurations;
            }
        }
        #endregion
        private void G3Plc6LoWPANAdaptationLayerSetupForm_Load(object sender, EventArgs e)
        {
            // DesignMode is true while the form is hosted in the designer, so rights are applied
            // only at run time.
            if (!this.DesignMode)
            {
                DoComponentRights();
            }
        }
    }
}
