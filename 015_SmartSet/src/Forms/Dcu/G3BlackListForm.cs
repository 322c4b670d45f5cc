/*
 * Reads and writes three settings on a connected device through the shared DLMSOperator: the limit
 * list type, the gain power pair, and the G3 black list. Each setting has a Read and a Set button
 * handler that wraps a worker method, and every worker method points the same ClassData at one
 * OBIS code and attribute 1, then picks the item by a name string passed to ReadDcuManufacture or
 * WriteDcuManufacture. The black list is edited locally in lvBlacklist, where each row's Tag holds
 * its G3BlackList entry, and is only sent to the device by Set. The black list edit buttons start
 * disabled and are enabled only after the limit list type is read or set as index 2.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Melsazo;
using Melsazo.DLMS;
using SmartSet.Common;
using BLL;
using DAL;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Dcu
{
    public partial class G3BlackListForm : TabPageForm
    {
        /// <summary>
        /// Operator used by every read and write; it stays null when the parameterless constructor
        /// is used, and the read methods then report "dlmsOper is null" instead of talking to the
        /// device.
        /// </summary>
        protected DLMSOperator dlmsOper = null;
        public G3BlackListForm()
        {
            InitializeComponent();
        }
        public G3BlackListForm(DLMSOperator dlms)
        {
            InitializeComponent();
            dlmsOper = dlms;
        }

        #region Gain Power

        /// <summary>
        /// Runs the limit list type read between Global.Start and Global.End; any exception from
        /// the read, including a parse failure rethrown inside it, ends up here as an error status.
        /// </summary>
        private void btnReadlimit_list_type_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender,this);
            try
            {
                Readlimit_list_type();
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
        /// Reads "limit_list_type" and, when the value is 0 to 2, selects the matching combo entry
        /// and switches the black list buttons on or off; returns whether the device read
        /// succeeded.
        /// </summary>
        bool Readlimit_list_type()
        {
            bool found = false;
            if (dlmsOper != null)
            {
                const string S_Read = "Read limit_list_type...";
                ShowStatusText(S_Read, en_state.en_tip);

                // The OBIS code and attribute are written into the shared ClassData before every
                // call, because each read and write in this form reuses the same object.
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                string data = "";
                found = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("limit_list_type", ref data);
                if (found)
                {
                    try
                    {
                        // A non-numeric reply makes Convert.ToInt32 throw, which the catch below
                        // turns into a new exception for the button handler.
                        int i1=Convert.ToInt32(data);
                        // A value outside 0 to 2 has no combo entry, so the selection and button
                        // states are left as they were and only the raw value is shown.
                        if (i1 <0 || i1 >2)
                        {
                            ShowStatusText("Read limit_list_type OK.Value=" + i1.ToString(), en_state.en_normal);
                        }
                        else
                        {

                            // The combo items are in the same order as the values, so the numeric
                            // value is used directly as the index: 2 selects "2:g3 black list".
                            cblimit_list_type.SelectedIndex = Convert.ToInt32(data);
                            const string S_ReadOk = "Read limit_list_type OK";
                            ShowStatusText(S_ReadOk, en_state.en_normal);
                            // Only index 2 allows black list editing; the same eight buttons are
                            // toggled here, in the Set handler and in the Load handler, so a
                            // button added to one list must be added to all three.
                            if (cblimit_list_type.SelectedIndex == 2)
                            {
                                btnModify_black_list.Enabled = true;
                                btnModify_black_list_NodeOption.Enabled = true;
                                btnAdd_black_list.Enabled = true;
                                btnDel_black_list.Enabled = true;
                                btnSet_black_list.Enabled = true;
                                btnImport.Enabled = true;
                                btnExport.Enabled = true;
                                btnDelAll.Enabled = true;
                            }
                            else
                            {
                                btnModify_black_list.Enabled = false;
                                btnModify_black_list_NodeOption.Enabled = false;
                                btnAdd_black_list.Enabled = false;
                                btnDel_black_list.Enabled = false;
                                btnSet_black_list.Enabled = false;
                                btnImport.Enabled = false;
                                btnExport.Enabled = false;
                                btnDelAll.Enabled = false;
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Rethrows with the message only, so the click handler shows the text as
                        // an error status.
                        throw new Exception(ex.Message);
                    }
                }
                else
                {
                    const string S_ReadFailed = "Read limit_list_type Failed:";
                    // On a failed read the status carries the device operator's ResultMessage
                    // after the fixed prefix.
                    ShowStatusText(S_ReadFailed + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                }
            }
            else
            {
                string strText = "dlmsOper is null";
                ShowStatusText(strText, en_state.en_error);
                found = false;
            }
            return found;
        }

        /// <summary>
        /// Writes the selected limit list type as a LongUnsigned value formatted as four hex
        /// digits, e.g. index 2 becomes "0002"; returns the write result.
        /// </summary>
        bool Set_limit_list_type()
        {
            bool found = true;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;

                found = dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("limit_list_type", RegisterType.LongUnsigned,
                    cblimit_list_type.SelectedIndex.ToString("X4"));
            }
            return found;
        }
        /// <summary>
        /// Sends the combo selection to the device and, only if the write succeeds, enables or
        /// disables the black list buttons to match the new type.
        /// </summary>
        private void btnSetlimit_list_type_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (Set_limit_list_type())
                {
                    // Button states follow the value just written, so after a successful write of
                    // index 2 the black list Set button becomes usable without another read.
                    if (cblimit_list_type.SelectedIndex == 2)
                    {
                        btnModify_black_list.Enabled = true;
                        btnModify_black_list_NodeOption.Enabled = true;
                        btnAdd_black_list.Enabled = true;
                        btnDel_black_list.Enabled = true;
                        btnSet_black_list.Enabled = true;
                        btnImport.Enabled = true;
                        btnExport.Enabled = true;
                        btnDelAll.Enabled = true;
                    }
                    else
                    {
                        btnModify_black_list.Enabled = false;
                        btnModify_black_list_NodeOption.Enabled = false;
                        btnAdd_black_list.Enabled = false;
                        btnDel_black_list.Enabled = false;
                        btnSet_black_list.Enabled = false;
                        btnImport.Enabled = false;
                        btnExport.Enabled = false;
                        btnDelAll.Enabled = false;
                    }
                    ShowStatusText("Set limit_list_type " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set limit_list_type " + Const.S_Fail, en_state.en_error);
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
        /// Runs the gain power read between Global.Start and Global.End and turns any exception
        /// into an error status.
        /// </summary>
        private void btnReadgain_power_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Read_gain_power();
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
        /// Reads "gain_power", parses the reply with GainPower.LoadFromXml and shows pre_gain and
        /// tx_power in their text boxes; returns whether the device read succeeded.
        /// </summary>
        bool Read_gain_power()
        {
            bool found = false;
            if (dlmsOper != null)
            {
                const string S_Read = "Read gain_power...";
                ShowStatusText(S_Read, en_state.en_tip);

                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                string data = "";
                found = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("gain_power", ref data);
                if (found)
                {
                    try
                    {
                        // A reply that cannot be parsed throws here and is rethrown below with its
                        // message only.
                        GainPower m = GainPower.LoadFromXml(data);
                        txgain_powerPregain.Text = m.pre_gain.ToString();
                        txgain_powerTxpower.Text = m.tx_power.ToString();
                        const string S_ReadOk = "Read gain_power OK";
                        ShowStatusText(S_ReadOk, en_state.en_normal);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                else
                {
                    const string S_ReadFailed = "Read gain_power Failed:";
                    ShowStatusText(S_ReadFailed + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                }
            }
            else
            {
                string strText = "dlmsOper is null";
                ShowStatusText(strText, en_state.en_error);
                found = false;
            }

            return found;
        }

        /// <summary>
        /// Builds a GainPower from the two text boxes and writes it as a Complex value serialized
        /// by GainPower.ToXmlString; returns the write result.
        /// </summary>
        bool Set_gain_power()
        {
            bool found = true;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;

                GainPower m = new GainPower();
                // Convert.ToUInt16 throws on text that is not a number in range of UInt16; the
                // caller's catch reports it as an error status.
                m.pre_gain = Convert.ToUInt16(txgain_powerPregain.Text);
                m.tx_power = Convert.ToUInt16(txgain_powerTxpower.Text);

                found = dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("gain_power", RegisterType.Complex,
                    GainPower.ToXmlString(m));
            }
            return found;
        }
        /// <summary>
        /// Shared KeyPress handler for both gain power boxes and the device name box;
        /// Global.CheckNumber decides which keys are accepted.
        /// </summary>
        private void txgain_powerPregain_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// Checks both gain power boxes before writing, showing a warning and moving focus to the
        /// first box that fails.
        /// </summary>
        private void btnSetgain_power_Click(object sender, EventArgs e)
        {


            Global.Start((Button)sender, this);
            try
            {
                #region 校验
                if (string.IsNullOrEmpty(txgain_powerPregain.Text))
                {
                    ShowStatusText("pre_gain(0-15) is null", en_state.en_warning);
                    txgain_powerPregain.Focus();
                    // Returning from inside the try still runs the finally block, so Global.End is
                    // called on every early exit.
                    return;
                }
                UInt16 i = Convert.ToUInt16(txgain_powerPregain.Text);
                // Upper limit matches the label: pre_gain must be 0 to 15, so 16 is rejected.
                if (i > 15 || i < 0)
                {
                    ShowStatusText("pre_gain(0-15) is out of range", en_state.en_warning);
                    txgain_powerPregain.Focus();
                    return;
                }

                if (string.IsNullOrEmpty(txgain_powerTxpower.Text))
                {
                    ShowStatusText("tx_power(0-32) is null", en_state.en_warning);
                    txgain_powerTxpower.Focus();
                    return;
                }
                i = Convert.ToUInt16(txgain_powerTxpower.Text);
                // tx_power must be 0 to 32, so 33 is rejected; the same variable is reused for the
                // second check.
                if (i > 32 || i < 0)
                {
                    ShowStatusText("tx_power(0-32) is out of range", en_state.en_warning);
                    txgain_powerTxpower.Focus();
                    return;
                }
                #endregion

                if (Set_gain_power())
                {
                    ShowStatusText("Set gain_power " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set gain_power " + Const.S_Fail, en_state.en_error);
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
        #endregion

        #region black_list


        /// <summary>
        /// Adds a new row from the Node Option combo and the device name box after CheckValid
        /// passes; the row only exists locally until Set sends the list.
        /// </summary>
        private void btnAdd_black_list_Click(object sender, EventArgs e)
        {
            if (!CheckValid())
            {
                return;
            }
            G3BlackList list = new G3BlackList();
            // Combo index 0 ("1:add") maps to NodeOption 1 and index 1 ("2:delete") to 2, so the
            // stored option matches the number in the combo text.
            list.NodeOption = Convert.ToByte(cbblack_listNodeOption.SelectedIndex + 1);
            list.NodeDeviceName = Global.StringToOctetString(txblack_listNodeDeviceName.Text);

            ListViewItem item = new ListViewItem();
            item.Tag = list;
            // The row is added before numbering so Items.Count already includes it: with 3 rows
            // the new one gets "4". The Tag must be set first because FillListItem skips items
            // without a Tag.
            lvBlacklist.Items.Add(item);
            FillListItem(item, list, lvBlacklist.Items.Count.ToString());
        }

        /// <summary>
        /// Rewrites a row's cells from an entry: the number as the item text, then the option text,
        /// then the device name converted back from its octet string.
        /// </summary>
        private void FillListItem(ListViewItem item, G3BlackList gp, string no)
        {
            if (item != null && item.Tag != null)
            {
                // Any NodeOption other than 1 or 2, such as an imported 0, is shown as "0:no
                // option"; the Set handler rejects such rows.
                string sNodeOption = "0:no option";
                switch (gp.NodeOption)
                {
                    case 1:
                        sNodeOption = "1:add";
                        break;
                    case 2:
                        sNodeOption = "2:delete";
                        break;
                }
                // Clearing the sub-items first lets the same row be refilled after a modify
                // without stacking extra columns.
                item.SubItems.Clear();
                item.Text = no;
                item.SubItems.Add(sNodeOption);
                item.SubItems.Add(Global.OctetStringToString(gp.NodeDeviceName.ToString()));
            }
        }


        /// <summary>
        /// Validates the entry inputs: an option must be selected and the trimmed device name must
        /// be exactly 12 characters, matching the box's MaxLength of 12.
        /// </summary>
        private bool CheckValid()
        {
            #region 校验
            if (cbblack_listNodeOption.SelectedIndex == -1)
            {
                ShowStatusText("Node Option is null.", en_state.en_warning);
                cbblack_listNodeOption.Focus();
                return false;
            }

            if (string.IsNullOrEmpty(txblack_listNodeDeviceName.Text.Trim()))
            {
                ShowStatusText("Node Device Name is null", en_state.en_warning);
                txblack_listNodeDeviceName.Focus();
                return false;
            }
            // Length is checked after trimming, so "12 chars" with surrounding spaces still passes
            // while 11 characters fails.
            if (txblack_listNodeDeviceName.Text.Trim().Length != 12)
            {
                ShowStatusText("The length of Node Device Name is not 12.", en_state.en_warning);
                txblack_listNodeDeviceName.Focus();
                return false;
            }

            return true;

            #endregion
        }
        /// <summary>
        /// Replaces every selected row with one entry built from the current inputs; nothing
        /// happens when no row is selected.
        /// </summary>
        private void btnModify_black_list_Click(object sender, EventArgs e)
        {
            if (lvBlacklist.SelectedItems.Count > 0)
            {
                //校验
                if (!CheckValid())
                {
                    return;
                }

                G3BlackList list = new G3BlackList();
                list.NodeOption = Convert.ToByte(cbblack_listNodeOption.SelectedIndex + 1);
                list.NodeDeviceName = Global.StringToOctetString(txblack_listNodeDeviceName.Text);

                foreach (ListViewItem item in lvBlacklist.SelectedItems)
                {
                    // Every selected row receives the same G3BlackList instance, and each keeps
                    // its existing number.
                    item.Tag = list;
                    FillListItem(item, list, item.Text);
                }

            }

        }

        /// <summary>
        /// Removes the selected rows, then rebuilds the list so numbers stay consecutive from 1.
        /// </summary>
        private void btnDel_black_list_Click(object sender, EventArgs e)
        {
            if (lvBlacklist.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lvBlacklist.SelectedItems)
                {
                    lvBlacklist.Items.Remove(item);
                }
            }
            // Renumbering is done by rebuilding: with rows 1, 2, 3 and row 2 deleted, the
            // remaining entries are re-added as 1 and 2 in their previous order.
            if (lvBlacklist.Items.Count > 0)
            {
                List<G3BlackList> items = new List<G3BlackList>();
                foreach (ListViewItem item in lvBlacklist.Items)
                {
                    items.Add((G3BlackList)item.Tag);
                }
                lvBlacklist.Items.Clear();
                for (int j = 0; j < items.Count; j++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = items[j];
                    lvBlacklist.Items.Add(item);
                    FillListItem(item, items[j], (j + 1).ToString());
                }

            }
        }

        /// <summary>
        /// Changes only the option of each selected row, keeping its device name; requires an
        /// option to be chosen.
        /// </summary>
        private void btnModify_black_list_NodeOption_Click(object sender, EventArgs e)
        {
            if (lvBlacklist.SelectedItems.Count > 0)
            {
                if (cbblack_listNodeOption.SelectedIndex == -1)
                {
                    ShowStatusText("Node Option is null.", en_state.en_warning);
                    cbblack_listNodeOption.Focus();
                    return;
                }
                foreach (ListViewItem item in lvBlacklist.SelectedItems)
                {
                    G3BlackList list = new G3BlackList();
                    list.NodeOption = Convert.ToByte(cbblack_listNodeOption.SelectedIndex + 1);
                    // The device name is read back from the displayed third column and converted
                    // to an octet string again, so each row gets a fresh entry rather than a
                    // shared one.
                    list.NodeDeviceName = Global.StringToOctetString(item.SubItems[2].Text);
                    item.Tag = list;
                    FillListItem(item, list, item.Text);
                }

            }
        }

        /// <summary>
        /// Clears the list before reading so the device's list replaces the local one instead of
        /// being appended to it.
        /// </summary>
        private void btnRead_black_list_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                lvBlacklist.Items.Clear();
                Read_black_list();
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
        /// Reads "black_list", parses it into entries with G3BlackList.ListLoadFromXml and adds one
        /// numbered row per entry; returns whether the device read succeeded.
        /// </summary>
        bool Read_black_list()
        {
            bool found = false;
            if (dlmsOper != null)
            {
                const string S_Read = "Read black_list...";
                ShowStatusText(S_Read, en_state.en_tip);

                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                string data = "";
                found = dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("black_list", ref data);
                if (found)
                {
                    try
                    {
                        List<G3BlackList> ls = G3BlackList.ListLoadFromXml(data);
                        foreach (G3BlackList gp in ls)
                        {
                            ListViewItem item = new ListViewItem();
                            item.Tag = gp;
                            lvBlacklist.Items.Add(item);
                            // Numbering uses the count after adding, giving 1, 2, 3 in the order
                            // the entries were parsed.
                            FillListItem(item, gp, lvBlacklist.Items.Count.ToString());
                        }
                        const string S_ReadOk = "Read black_list OK";
                        ShowStatusText(S_ReadOk, en_state.en_normal);
                    }
                    catch (Exception ex)
                    {
                        throw new Exception(ex.Message);
                    }
                }
                else
                {
                    const string S_ReadFailed = "Read black_list Failed:";
                    ShowStatusText(S_ReadFailed + dlmsOper.GetClassDLMS._classDLMS.ResultMessage, en_state.en_error);
                }
            }
            else
            {
                string strText = "dlmsOper is null";
                ShowStatusText(strText, en_state.en_error);
                found = false;
            }

            return found;
        }

        /// <summary>
        /// Refuses to write if any row has NodeOption 0, selecting the first such row; otherwise
        /// sends the whole list.
        /// </summary>
        private void btnSet_black_list_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                foreach (ListViewItem item in lvBlacklist.Items)
                {
                    if (((G3BlackList)item.Tag).NodeOption == 0)
                    {
                        ShowStatusText("Set Black list can't contains 0:no option", en_state.en_error);
                        item.Selected = true;
                        // Returning here still calls Global.End through the finally block.
                        return;
                    }
                }
                if (Set_black_list())
                {
                    ShowStatusText("Set black_list " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText("Set black_list " + Const.S_Fail, en_state.en_error);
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
        /// Collects the Tag entries in display order and writes them as a Complex value serialized
        /// by G3BlackList.ListToXmlString; an empty list view sends an empty list.
        /// </summary>
        bool Set_black_list()
        {
            bool found = true;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = SmartSet.Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 1;
                List<G3BlackList> ls = new List<G3BlackList>();
                foreach (ListViewItem item in lvBlacklist.Items)
                {
                    ls.Add((G3BlackList)item.Tag);
                }
                found = dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("black_list", RegisterType.Complex,
                    G3BlackList.ListToXmlString(ls));
            }
            return found;
        }

        #endregion

        private void cblimit_list_type_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Black list editing starts disabled; a read or successful set of limit list type 2 turns
        /// it on.
        /// </summary>
        private void G3BlackListForm_Load(object sender, EventArgs e)
        {
            btnModify_black_list.Enabled = false;
            btnModify_black_list_NodeOption.Enabled = false;
            btnAdd_black_list.Enabled = false;
            btnDel_black_list.Enabled = false;
            btnSet_black_list.Enabled = false;
            btnImport.Enabled = false;
            btnExport.Enabled = false;
            btnDelAll.Enabled = false;
        }

        /// <summary>
        /// Shared Read button of the tab page: runs the three reads in order, each with its own
        /// status and error handling, so a failure in one does not stop the others.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            btnReadlimit_list_type_Click(sender, e);
            btnReadgain_power_Click(sender, e);
            btnRead_black_list_Click(sender, e);
        }

        /// <summary>
        /// Shared Set button: runs each set only if its button is visible and enabled.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            if (btnSetlimit_list_type.Visible && btnSetlimit_list_type.Enabled)
            {
                // The limit list type is set first because a successful write may enable or
                // disable the black list Set button checked further down, so the black list is
                // only written when the type just set is 2.
                btnSetlimit_list_type_Click(sender, e);
            }
            if (btnSetgain_power.Visible && btnSetgain_power.Enabled)
            {
                btnSetgain_power_Click(sender, e);
            }
            if (btnSet_black_list.Visible && btnSet_black_list.Enabled)
            {
                btnSet_black_list_Click(sender, e);
            }
        }

        /// <summary>
        /// Clears only the local list; the device is unchanged until Set is pressed.
        /// </summary>
        private void btnDelAll_Click(object sender, EventArgs e)
        {
            if (lvBlacklist.Items.Count > 0)
            {
                lvBlacklist.Items.Clear();
            }
        }

        /// <summary>
        /// Appends the imported entries after any existing rows, numbering them on from the current
        /// count.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            List<G3BlackList> dt1 = ImportToListViewFromCSVorTXT("txt");
            if (dt1 != null && dt1.Count > 0)
            {
                foreach (G3BlackList gp in dt1)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = gp;
                    lvBlacklist.Items.Add(item);
                    FillListItem(item, gp, lvBlacklist.Items.Count.ToString());
                }
            }
        }

        /// <summary>
        /// Lets the user pick a txt or csv file and parses each line into an entry, returning the
        /// entries read so far; a cancelled dialog returns an empty list.
        /// </summary>
        public List<G3BlackList> ImportToListViewFromCSVorTXT(string sType = "txt")
        {
            List<G3BlackList> dt = new List<G3BlackList>();
            try
            {
                //定义如何处理CSV文件的打开动作
                OpenFileDialog open1 = new OpenFileDialog();
                open1.DefaultExt = sType;
                open1.Filter = "TXT files (*.txt)|*.txt|CSV files (*.csv)|*.csv";
                open1.InitialDirectory = Application.StartupPath;
                if (open1.ShowDialog() == DialogResult.OK)
                {
                    System.IO.StreamReader sr = new System.IO.StreamReader(open1.FileName);
                    try
                    {
                        #region file
                        string line;
                        while (true)
                        {
                            try
                            {
                                line = sr.ReadLine();
                                // An empty line, or the end of the file, stops reading, so lines
                                // after a blank line are ignored.
                                if (string.IsNullOrEmpty(line))
                                    break;
                                else
                                {
                                    // Lines starting with "No" in any case, such as a header row,
                                    // are skipped.
                                    if (line.StartsWith("No", StringComparison.OrdinalIgnoreCase))
                                    {
                                        continue;
                                    }

                                    //如果为csv文件，需要检查第一个字符是否为逗号，如果是，则ID列为空.
                                    string[] sr1 = line.Trim(new char[] { ',' }).Split(new char[] { ',' });

                                    // Two fields are read as option and device name, three as
                                    // number, option and device name; lines with any other field
                                    // count are skipped.
                                    if (sr1.Length == 2)
                                    {
                                        G3BlackList list = new G3BlackList();
                                        // Only the first character of the option field is used, so
                                        // "1:add" gives NodeOption 1; a non-digit there throws.
                                        list.NodeOption =Convert.ToByte(sr1[0].Substring(0,1));
                                        list.NodeDeviceName = Global.StringToOctetString(sr1[1]);
                                        dt.Add(list);                                       
                                    }
                                    else if (sr1.Length == 3)
                                    {
                                        G3BlackList list = new G3BlackList();
                                        list.NodeOption = Convert.ToByte(sr1[1].Substring(0, 1));
                                        list.NodeDeviceName = Global.StringToOctetString(sr1[2]);
                                        dt.Add(list);
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // A bad line shows its error and stops the import, keeping the
                                // entries already parsed.
                                ShowStatusText(ex.Message, en_state.en_error);
                                break;
                            }
                        }
                        #endregion
                    }
                    finally
                    {
                        // The reader is closed whether parsing ends normally or stops on an error.
                        sr.Close();
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return dt;

        }

        /// <summary>
        /// Global.ExportToCSVorTXT writes the list view's rows; only its success flag is used here
        /// to pick the status message.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            if (Global.ExportToCSVorTXT(lvBlacklist, "G3 BlackList", "txt"))
            {
                const string S_ExportOk = "Export OK";
                ShowStatusText(S_ExportOk, en_state.en_normal);
            }
            else
            {
                const string S_Exportled = "Export Failed";
                ShowStatusText(S_Exportled, en_state.en_error);
            }
        }
    }
}
