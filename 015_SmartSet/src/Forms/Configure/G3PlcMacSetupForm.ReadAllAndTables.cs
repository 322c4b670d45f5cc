/*
 * Reads and writes G3 PLC MAC settings from this form: the shared read button branches on the
 * selected tab to read single attributes, the whole neighbour table, or one neighbour-table entry.
 * Every device call goes through g3PlcMacSetupClass with the form's dlmsOper, and a failed call
 * puts dlmsOper.GetClassDLMS.ErrorMessage into the status text. Neighbour results fill list views
 * whose items keep their NeighbourTable object in Tag, and a fill method then builds the columns
 * from it. The key table is collected from the grid and handed to g3PlcMacSetupClass before the
 * set call sends it. Click handlers wrap their work in Global.Start and Global.End and show any
 * exception as an error status.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Configure
{
    public partial class G3PlcMacSetupForm : TabPageForm
    {
        /// <summary>
        /// The General branch reads only the attributes whose own read button is visible, in the
        /// order written, and stops at the first read that returns false. A return from inside the
        /// try still passes through the finally, so Global.End runs for every path out of this
        /// handler.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                //--------------------------------General-------------------------------------------------
                if (tabControl2.SelectedTab == tab_General)
                {
                    // A read button's Visible state decides whether its attribute is part of this
                    // read-all pass, so hiding the button also drops the attribute from the
                    // sequence.
                    if (btn_ReadMacShortAddress.Visible)
                    {
                        if (!ReadMacShortAddress())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacRCCoord.Visible)
                    {
                        if (!ReadMacRCCoord())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacPanId.Visible)
                    {
                        if (!ReadMacPanId())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacFrameCounter.Visible)
                    {
                        if (!MacFrameCounter())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacToneMask.Visible)
                    {
                        if (!MacToneMask())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacTMRTTL.Visible)
                    {
                        if (!MacTMRTTL())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacMaxFrameRetries.Visible)
                    {
                        if (!MacMaxFrameRetries())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacNeighbourTableEntryTTL.Visible)
                    {
                        if (!MacNeighbourTableEntryTTL())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacHighPriorityWindowSize.Visible)
                    {
                        if (!MacHighPriorityWindowSize())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacCSMAFairnessLimit.Visible)
                    {
                        if (!MacCSMAFairnessLimit())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacFrameCounter.Visible)
                    {
                        if (!MacFrameCounter())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacBeaconRandomizationWindowLength.Visible)
                    {
                        if (!MacBeaconRandomizationWindowLength())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacA.Visible)
                    {
                        if (!MacA())
                        {
                            return;
                        }
                    }

                    if (btn_ReadMacK.Visible)
                    {
                        if (!MacK())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacMinCWAttempts.Visible)
                    {
                        if (!MacMinCWAttempts())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacCenelecLegacyMode.Visible)
                    {
                        if (!MacCenelecLegacyMode())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacFCCLegacyMode.Visible)
                    {
                        if (!MacFCCLegacyMode())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacMaxBE.Visible)
                    {
                        if (!MacMaxBE())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacMaxCSMABackoffs.Visible)
                    {
                        if (!MacMaxCSMABackoffs())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacMinBE.Visible)
                    {
                        if (!MacMinBE())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMacbroadcastmaxCWenable.Visible)
                    {
                        if (!MacBroadCastMaxCWEnable())
                        {
                            return;
                        }
                    }
                    if (btn_ReadMactransmitatten.Visible)
                    {
                        if (!MacTransmitAtten())
                        {
                            return;
                        }
                    }



                }

                //-----------------------------Array------------------------------------------------------
                else if (tabControl2.SelectedTab == tab_Array)
                {
                    // The bool result is not checked here, so a failed table read only leaves its
                    // own error status and the handler simply finishes.
                    if (gb_MacNeighbourTable.Visible)
                    {
                        ReadMacNeighbourTable();
                    }

                }

                //--------------------------------Method-------------------------------------------------               
                else if (tabControl2.SelectedTab == tab_Method)
                {
                    Global.Start(sender as Button, this);

                    try
                    {
                        // Exceptions from the entry read are caught and shown here, so they do not
                        // reach the outer catch; the outer finally still runs afterwards.
                        try
                        {
                            ReadMacGetNeighbourTableEntry();

                        }
                        catch (Exception ex)
                        {
                            ShowStatusText(ex.Message, en_state.en_error);
                        }
                    }
                    finally
                    {
                        Global.End(sender as Button, this);
                    }
                }


                
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }


        /// <summary>
        /// Returns false with no status text when g3PlcMacSetupClass is null. Otherwise it asks the
        /// device for the entry of the typed short address and returns whether that call succeeded.
        /// </summary>
        private bool ReadMacGetNeighbourTableEntry()
        {
            if (g3PlcMacSetupClass != null)
            {
                // Convert.ToUInt16 throws on text that is not a whole number in 0..65535. For
                // example, "" gives FormatException and "70000" gives OverflowException. Either
                // one reaches the caller's catch, and no device call is made.
                getNeighbourTableEnterMacShortAddress = Convert.ToUInt16(tb_MacShortAddress2.Text.ToString());
                // The out argument writes the form field macGetNeighbourTableEntry.
                // ShowNeighbourTableEntry reads that field next, so the display must come after
                // this call.
                if (g3PlcMacSetupClass.MacGetNeighbourTableEntry(getNeighbourTableEnterMacShortAddress, out macGetNeighbourTableEntry, dlmsOper))
                {
                    ShowNeighbourTableEntry();
                    ShowStatusText(Const.S_Read + lb_MacShortAddress2.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + lb_MacShortAddress2.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// The list is cleared first, so the previous entry disappears even when the new result is
        /// null or empty and no rows are added.
        /// </summary>
        private void ShowNeighbourTableEntry()
        {
            lv_NeighbourTable.Items.Clear();
            if (g3PlcMacSetupClass != null)
            {
                if (macGetNeighbourTableEntry != null
                    && macGetNeighbourTableEntry.Count > 0)
                {
                    foreach (NeighbourTable _Obj in macGetNeighbourTableEntry)
                    {
                        ListViewItem item = new ListViewItem();
                        // The row object is stored in Tag so FillNeighbourTable can build all
                        // columns from the item alone.
                        item.Tag = _Obj;
                        lv_NeighbourTable.Items.Add(item);
                        FillNeighbourTable(item);
                    }
                }
            }
        }

        /// <summary>
        /// Items without a Tag are left unchanged. Otherwise the first column is set to the short
        /// address, and each Add appends the next column, so the order of the Add calls must match
        /// the column order of the list view.
        /// </summary>
        private void FillNeighbourTable(ListViewItem item)
        {
            if (item != null
                    && item.Tag != null)
            {
                NeighbourTable _Obj = (NeighbourTable)item.Tag;
                // The old subitems are cleared before the values are added, so refilling an
                // existing item does not leave stale or duplicate columns.
                item.SubItems.Clear();
                item.Text = _Obj.ShortAddress.ToString();
                item.SubItems.Add(_Obj.PayloadModulationScheme.ToString());
                item.SubItems.Add(_Obj.ToneMap.ToString());
                item.SubItems.Add(_Obj.Modulation.ToString());
                item.SubItems.Add(_Obj.TxGain.ToString());
                item.SubItems.Add(_Obj.TxRes.ToString());
                item.SubItems.Add(_Obj.TxCoeff.ToString());
                item.SubItems.Add(_Obj.Lqi.ToString());
                item.SubItems.Add(_Obj.PhaseDifferential.ToString());
                item.SubItems.Add(_Obj.TmrValidTime.ToString());
                item.SubItems.Add(_Obj.NeighbourValidTime.ToString());

            }
        }

        /// <summary>
        /// Runs SetKey between Global.Start and Global.End. Any exception from reading the grid or
        /// from the device call is shown as an error status instead of escaping the handler.
        /// </summary>
        private void btn_SetKey_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetKey();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// FillMacKeyTable must run first because SetMacKeyTable sends whatever key table
        /// g3PlcMacSetupClass holds. Returns false silently when g3PlcMacSetupClass is null.
        /// </summary>
        private bool SetKey()
        {
            if (g3PlcMacSetupClass != null)
            {
                FillMacKeyTable();
                if (g3PlcMacSetupClass.SetMacKeyTable(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + "Mac key table " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + "Mac key table " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Builds one MacGmk per grid row that has a key id and hands the finished list, which may
        /// be empty, to g3PlcMacSetupClass.
        /// </summary>
        private void FillMacKeyTable()
        {
            List<MacGmk> macGmkTable = new List<MacGmk>();
            for (Int32 i = 0; i < dgv_MacKeyTable.Rows.Count; i++)
            {
                // String.Format turns a null cell value into an empty string, so both null and ""
                // ids skip the row, including the grid's blank new-entry row.
                if (!String.IsNullOrEmpty(String.Format("{0}", dgv_MacKeyTable.Rows[i].Cells[0].Value)))
                {
                    MacGmk item = new MacGmk();
                    // The unboxing cast only succeeds when the cell holds a Byte. Any other stored
                    // type throws InvalidCastException, which reaches the click handler's catch.
                    item.KeyId = (Byte)dgv_MacKeyTable.Rows[i].Cells[0].Value;
                    // Calling ToString on the key cell throws if the cell is null, so a row with
                    // an id also needs a key value.
                    item.Key = Global.StringToOctetString(dgv_MacKeyTable.Rows[i].Cells[1].Value.ToString());
                    macGmkTable.Add(item);
                }
            }
            g3PlcMacSetupClass.FillMacKeyTable(macGmkTable);
        }

        private void btn_ReadMacNeighbourTable_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadMacNeighbourTable();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// On success, the device table is stored in g3PlcMacSetupClass.MacNeighbourTable and then
        /// shown. The status text uses the group box caption as the name of the item that was read.
        /// </summary>
        private bool ReadMacNeighbourTable()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.ReadMacNeighbourTable(dlmsOper))
                {
                    ShowMacNeighbourTable();
                    ShowStatusText(Const.S_Read + gb_MacNeighbourTable.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Read + gb_MacNeighbourTable.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Rebuilds the Array tab list from g3PlcMacSetupClass.MacNeighbourTable. The collection is
        /// enumerated without a null check, so it must be non-null whenever this runs.
        /// </summary>
        private void ShowMacNeighbourTable()
        {
            lv_MacNeighbourTable.Items.Clear();
            if (g3PlcMacSetupClass != null)
            {
                foreach (NeighbourTable _Obj in g3PlcMacSetupClass.MacNeighbourTable)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = _Obj;
                    lv_MacNeighbourTable.Items.Add(item);
                    FillMacNeighbourTable(item);
                }
            }
        }

        /// <summary>
        /// Builds the same columns as FillNeighbourTable, in the same order, for the list on the
        /// Array tab.
        /// </summary>
        private void FillMacNeighbourTable(ListViewItem item)
        {
            if (item != null
                    && item.Tag != null)
            {
                NeighbourTable _Obj = (NeighbourTable)item.Tag;
                item.SubItems.Clear();
                item.Text = _Obj.ShortAddress.ToString();
                item.SubItems.Add(_Obj.PayloadModulationScheme.ToString());
                item.SubItems.Add(_Obj.ToneMap.ToString());
                item.SubItems.Add(_Obj.Modulation.ToString());
                item.SubItems.Add(_Obj.TxGain.ToString());
                item.SubItems.Add(_Obj.TxRes.ToString());
                item.SubItems.Add(_Obj.TxCoeff.ToString());
                item.SubItems.Add(_Obj.Lqi.ToString());
                item.SubItems.Add(_Obj.PhaseDifferential.ToString());
                item.SubItems.Add(_Obj.TmrValidTime.ToString());
                item.SubItems.Add(_Obj.NeighbourValidTime.ToString());

            }
        }

        /// <summary>
        /// The General tab and any tab other than Array show the shared read and set buttons. The
        /// Array tab hides both, leaving only the buttons on that tab itself.
        /// </summary>
        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {
            //-------------------General -------------------
            if (tabControl2.SelectedTab == tab_General)
            {
                btn_read.Visible = true;
                btn_Set.Visible = true;
            }

                //------Array---------
            else if (tabControl2.SelectedTab == tab_Array)
            {
                btn_read.Visible = false;
                btn_Set.Visible = false;
            }

                //---------Method--------
            else
            {
                btn_read.Visible = true;
                btn_Set.Visible = true;
            }
        }

        private void btn_SetMacNeighbourTable_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetMacNeighbourTable();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Sends the neighbour table that g3PlcMacSetupClass currently holds. No values are taken
        /// from lv_MacNeighbourTable here, so the sent data is whatever the class holds at that
        /// moment. Returns false silently when g3PlcMacSetupClass is null.
        /// </summary>
        private bool SetMacNeighbourTable()
        {
            if (g3PlcMacSetupClass != null)
            {
                if (g3PlcMacSetupClass.SetMacNeighbourTable(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gb_MacNeighbourTable.Text + " " + Const.S_Succ);
                    return true;
                }
                else
                {
                    ShowStatusText(Const.S_Set + gb_MacNeighbourTable.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the same single-entry read as the Method branch of btn_read_Click. The bool result
        /// is ignored because the read reports its own status.
        /// </summary>
        private void bt_ReadMacNeiTable_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadMacGetNeighbourTableEntry();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }

        private void G3PlcMacSetupForm_Load(object sender, EventArgs e)
        {
            // DoComponentRights runs only at run time, so the designer can load the form without
            // running it.
            if (!DesignMode)
            {
                DoComponentRights();
            }
        }

    }
}
