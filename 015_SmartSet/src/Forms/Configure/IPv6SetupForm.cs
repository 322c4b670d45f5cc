/*
 * Lets a user read and write the attributes of an IPv6 setup object on a meter, and call its add
 * and remove address methods, through the IPv6SetupClass and DLMSOperator passed to the
 * constructor. Each single-value attribute follows one chain: a click handler wraps the work in
 * Global.Start/End and a catch that shows exceptions in the status line; a Read* helper asks
 * iPv6SetupClass to read and, on success, caches the value in the Data struct; a Show* helper
 * copies the class value into a control. Setting runs the chain the other way: Check*Valid, then
 * Fill* (control into class property), then the class Set* call, in that order. The four list
 * attributes are edited locally with Add/Del buttons and only go to the meter when their Set
 * button is pressed. DoComponentRights, run on Load, shows or hides controls and whole tabs from
 * the rights list. ReciveMessage, GetMultiBatchData and SetMultiBatchData let a batch form read
 * everything, export Data as XML and move snapshots between pages.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Configure
{
    public partial class IPv6SetupForm : BasicForm
    {
        IPv6SetupClass iPv6SetupClass;
        /// <summary>
        /// Connection object handed to every read, write and method call on iPv6SetupClass; its
        /// GetClassDLMS.ErrorMessage is appended to each failure message in the status line.
        /// </summary>
        DLMSOperator dlmsOper = null;
        /// <summary>
        /// Last successfully read values, kept for batch export and for GetMultiBatchData.
        /// DataStruct is a struct held in a field, so assignments such as Data.TrafficClass = x
        /// change this field in place, while any copy handed out earlier does not see later reads.
        /// </summary>
        private DataStruct Data;

        public IPv6SetupForm()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Runtime constructor. Both arguments are stored as given and used by every meter
        /// operation on this form; InitializeComponent must run first so the controls exist before
        /// any handler can touch them.
        /// </summary>
        public IPv6SetupForm(IPv6SetupClass ipv6setupclass, DLMSOperator dlmsoper)
        {
            InitializeComponent();
            iPv6SetupClass = ipv6setupclass;
            dlmsOper = dlmsoper;
        }

        /// <summary>
        /// Closing is delegated to whatever handler the base form's onDelagateClose holds; when
        /// none is attached, the Exit button does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }

        }
        #region DLReference
        /// <summary>
        /// Read-button pattern shared by every single-value attribute: clear the display, read into
        /// the class, show only on success, and report any exception in the status line instead of
        /// letting it escape the event handler.
        /// </summary>
        private void btn_ReadDLReference_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            // Cleared before the read so that a failed or throwing read leaves an empty box rather
            // than the previous value, which could be mistaken for a fresh result.
            tb_DLReference.Text = "";
            try
            {
                if (ReadDLReference())
                {
                    ShowDLReference();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs even when the read throws, so every Global.Start here is paired with a
                // Global.End on the same button.
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Returns true only when the class read succeeds, after copying DlReference into Data. It
        /// does not touch the text box, so callers that skip ShowDLReference, such as
        /// btn_read_Click and ReciveMessage, update only Data and the status line.
        /// </summary>
        private bool ReadDLReference()
        {
            if (iPv6SetupClass != null)
            {
                if (iPv6SetupClass.ReadDLReference(dlmsOper))
                {
                    Data.DlReference = iPv6SetupClass.DlReference;
                    ShowStatusText(Const.S_Read + lab_DLReference.Text + " " + Const.S_Succ);
                    return true;
                }
                // The status text is built from the label caption, so changing
                // lab_DLReference.Text also changes the success and failure messages.
                ShowStatusText(Const.S_Read + lab_DLReference.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            else
            {
                return false;
            }
        }

        private void mesGet()
        {
        }
        /// <summary>
        /// Converts the stored DlReference with Hex2OBISCode for display; FillDLReference applies
        /// OBISCode2Hex to turn the edited text back, so the two conversions form the round trip
        /// between box and class.
        /// </summary>
        private void ShowDLReference()
        {
            if (iPv6SetupClass != null)
            {
                tb_DLReference.Text = SmartSet.Common.Common.Hex2OBISCode(iPv6SetupClass.DlReference);
            }
        }

        /// <summary>
        /// Set-button pattern: Global.Start/End around the set helper, with exceptions, for example
        /// from the OBIS conversion, shown in the status line.
        /// </summary>
        private void btn_SetDLReference_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetDLReference();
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
        /// Order matters: validation first, so an empty box only prompts and sends nothing; then
        /// Fill, because the class sends whatever its DlReference property holds; then the meter
        /// write. Returns false on a validation failure, a null class or a failed write.
        /// </summary>
        private bool SetDLReference()
        {
            if (CheckDLReferenceValid())
            {
                if (iPv6SetupClass != null)
                {
                    FillDLReference();
                    if (iPv6SetupClass.SetDLReference(dlmsOper))
                    {
                        ShowStatusText(Const.S_Set + lab_DLReference.Text + " " + Const.S_Succ);
                        return true;
                    }
                    ShowStatusText(Const.S_Set + lab_DLReference.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private void FillDLReference()
        {
            if (iPv6SetupClass != null)
            {
                // The text is trimmed before conversion, so surrounding spaces typed by the user
                // do not reach OBISCode2Hex.
                iPv6SetupClass.DlReference = SmartSet.Common.Common.OBISCode2Hex(tb_DLReference.Text.Trim());
            }
        }

        /// <summary>
        /// Only rejects empty or all-space input; the format of the text is not checked here and is
        /// left to OBISCode2Hex.
        /// </summary>
        private bool CheckDLReferenceValid()
        {
            if (string.IsNullOrEmpty(tb_DLReference.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_DLReference.Text);
                tb_DLReference.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region Address_config_mode
        /// <summary>
        /// Unlike the text-box readers, this one does not clear the combo box first, so after a
        /// failed read the previous selection stays on screen.
        /// </summary>
        private void btn_ReadAddressConfigMode_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (ReadAddressConfigMode())
                {
                    ShowAddressConfigMode();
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
        /// On success copies the mode byte into Data; the combo box is updated only by
        /// ShowAddressConfigMode.
        /// </summary>
        private bool ReadAddressConfigMode()
        {
            if (iPv6SetupClass != null)
            {
                if (iPv6SetupClass.ReadAddressConfigMode(dlmsOper))
                {
                    Data.AddressConfigMode = iPv6SetupClass.AddressConfigMode;
                    ShowStatusText(Const.S_Read + lab_AddressConfigMode.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_AddressConfigMode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// The mode byte is used directly as the combo index: 0 Auto (Default), 1 DHCPv6, 2 Manual,
        /// 3 ND (Neighbour Discovery). A value of 2 selects "Manual"; a value of 4 or more throws
        /// ArgumentOutOfRangeException, which the calling click handler shows as an error.
        /// </summary>
        private void ShowAddressConfigMode()
        {
            if (iPv6SetupClass != null)
            {
                cb_AddressConfigMode.SelectedIndex = Convert.ToInt16(iPv6SetupClass.AddressConfigMode);
            }
        }

        /// <summary>
        /// Checks only that some text is present. Because the combo box allows typing, text can be
        /// present while no list item is selected; that case is not caught here.
        /// </summary>
        private bool CheckAddressConfigModeValid()
        {
            if (string.IsNullOrEmpty(cb_AddressConfigMode.Text.Trim()))
            {
                DialogForm.Msg("Please select " + lab_AddressConfigMode.Text);
                cb_AddressConfigMode.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same validate, fill, write order as SetDLReference; the class sends the
        /// AddressConfigMode value that FillAddressConfigMode has just stored.
        /// </summary>
        private bool SetAddressConfigMode()
        {
            if (CheckAddressConfigModeValid())
            {
                if (iPv6SetupClass != null)
                {
                    FillAddressConfigMode();
                    if (iPv6SetupClass.SetAddressConfigMode(dlmsOper))
                    {
                        ShowStatusText(Const.S_Set + lab_AddressConfigMode.Text + " " + Const.S_Succ);
                        return true;
                    }
                    ShowStatusText(Const.S_Set + lab_AddressConfigMode.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Maps the selected position back to the mode byte, for example "DHCPv6" at index 1
        /// becomes 1. If the typed text matches no item, SelectedIndex is -1 and Convert.ToByte
        /// throws OverflowException, so nothing is sent and the caller's catch reports it.
        /// </summary>
        private void FillAddressConfigMode()
        {
            if (iPv6SetupClass != null)
            {
                iPv6SetupClass.AddressConfigMode =Convert.ToByte(cb_AddressConfigMode.SelectedIndex);
            }
        }
        #endregion

        #region GatewayIPv6Address
        private void btn_ReadGatewayIPv6Address_Click(object sender, EventArgs e)
        {

        }

        #endregion

        /// <summary>
        /// Same read pattern as the DL reference: clear, read, show on success, report exceptions.
        /// </summary>
        private void btn_ReadPrimaryDNSAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            tb_PrimaryDNSAddress.Text = "";

            try
            {
                if (ReadPrimaryDNSAddress())
                {
                    ShowPrimaryDNSAddress();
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
        /// Stores the address exactly as the class holds it; the display form is produced
        /// separately by EncodeResult in ShowPrimaryDNSAddress.
        /// </summary>
        private bool ReadPrimaryDNSAddress()
        {
            if (iPv6SetupClass != null)
            {
                if (iPv6SetupClass.ReadPrimaryDNSAddress(dlmsOper))
                {
                    Data.PrimaryDnsAddress = iPv6SetupClass.PrimaryDnsAddress;
                    ShowStatusText(Const.S_Read + lab_PrimaryDNSAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_PrimaryDNSAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// EncodeResult takes the attribute id, 7 here, matching case 7 in DoComponentRights, and
        /// turns the stored address into the text shown in the box.
        /// </summary>
        private void ShowPrimaryDNSAddress()
        {
            if (iPv6SetupClass != null)
            {
                tb_PrimaryDNSAddress.Text = iPv6SetupClass.EncodeResult(7, iPv6SetupClass.PrimaryDnsAddress).ToString();
            }
        }

        private void btn_SetPrimaryDNSAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetPrimaryDNSAddress();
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
        /// Validate, then Fill, then write; an empty box prompts the user and returns false without
        /// contacting the meter.
        /// </summary>
        private bool SetPrimaryDNSAddress()
        {
            if (CheckPrimaryDNSAddressValid())
            {
                if (iPv6SetupClass != null)
                {
                    FillPrimaryDNSAddress();
                    if (iPv6SetupClass.SetPrimaryDNSAddress(dlmsOper))
                    {
                        ShowStatusText(Const.S_Set + lab_PrimaryDNSAddress.Text + " " + Const.S_Succ);
                        return true;
                    }
                    ShowStatusText(Const.S_Set + lab_PrimaryDNSAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// DecodeResult with the same id 7 converts the trimmed text back into the stored form, the
        /// reverse of the EncodeResult call used for display.
        /// </summary>
        private void FillPrimaryDNSAddress()
        {
            if (iPv6SetupClass != null)
            {
                iPv6SetupClass.PrimaryDnsAddress = iPv6SetupClass.DecodeResult(7, tb_PrimaryDNSAddress.Text.Trim()).ToString();
            }
        }

        /// <summary>
        /// Rejects empty or all-space input only; the address format is left to DecodeResult.
        /// </summary>
        private bool CheckPrimaryDNSAddressValid()
        {
            if (string.IsNullOrEmpty(tb_PrimaryDNSAddress.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_PrimaryDNSAddress.Text);
                tb_PrimaryDNSAddress.Focus();
                return false;
            }
            return true;
        }

        #region SecondaryDNSAddress
        /// <summary>
        /// Same read pattern as the primary DNS address, on attribute 8.
        /// </summary>
        private void btn_ReadSecondaryDNSAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            tb_SecondaryDNSAddress.Text = "";

            try
            {
                if (ReadSecondaryDNSAddress())
                {
                    ShowSecondaryDNSAddress();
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
        /// On success copies the class value, still in stored form, into Data.SecondaryDnsAddress.
        /// </summary>
        private bool ReadSecondaryDNSAddress()
        {
            if (iPv6SetupClass != null)
            {
                if (iPv6SetupClass.ReadSecondaryDNSAddress(dlmsOper))
                {
                    Data.SecondaryDnsAddress = iPv6SetupClass.SecondaryDnsAddress;
                    ShowStatusText(Const.S_Read + lab_SecondaryDNSAddress.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_SecondaryDNSAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Uses attribute id 8 for EncodeResult, matching case 8 in DoComponentRights.
        /// </summary>
        private void ShowSecondaryDNSAddress()
        {
            if (iPv6SetupClass != null)
            {
                tb_SecondaryDNSAddress.Text = iPv6SetupClass.EncodeResult(8, iPv6SetupClass.SecondaryDnsAddress).ToString();
            }
        }

        private void btn_SetSecondaryDNSAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetSecondaryDNSAddress();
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
        /// Validate, fill, then write; returns false on empty input, a null class or a failed
        /// write.
        /// </summary>
        private bool SetSecondaryDNSAddress()
        {
            if (CheckSecondaryDNSAddressValid())
            {
                if (iPv6SetupClass != null)
                {
                    FillSecondaryDNSAddress();
                    if (iPv6SetupClass.SetSecondaryDNSAddress(dlmsOper))
                    {
                        ShowStatusText(Const.S_Set + lab_SecondaryDNSAddress.Text + " " + Const.S_Succ);
                        return true;
                    }
                    ShowStatusText(Const.S_Set + lab_SecondaryDNSAddress.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Decodes the trimmed text with id 8, the reverse of ShowSecondaryDNSAddress.
        /// </summary>
        private void FillSecondaryDNSAddress()
        {
            if (iPv6SetupClass != null)
            {
                iPv6SetupClass.SecondaryDnsAddress = iPv6SetupClass.DecodeResult(8, tb_SecondaryDNSAddress.Text.Trim()).ToString();
            }
        }

        /// <summary>
        /// Rejects empty or all-space input only.
        /// </summary>
        private bool CheckSecondaryDNSAddressValid()
        {
            if (string.IsNullOrEmpty(tb_SecondaryDNSAddress.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_SecondaryDNSAddress.Text);
                tb_SecondaryDNSAddress.Focus();
                return false;
            }
            return true;
        }
        #endregion
        #region IPv6setup_Array
        #region MulticastIPv6Address
        /// <summary>
        /// The table is cleared first because ShowMulticastIPv6Address appends rows; without the
        /// clear, a second read would list every address twice.
        /// </summary>
        private void btn_ReadMulticastIPv6Address_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            lv_MulticastIPAddress.Items.Clear();
            try
            {
                if (ReadMulticastIPv6Address())
                {
                    ShowMulticastIPv6Address();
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
        /// Copies the class list into a new List so Data does not share the list object held by
        /// iPv6SetupClass.
        /// </summary>
        private bool ReadMulticastIPv6Address()
        {
            if (iPv6SetupClass != null)
            {
                if (iPv6SetupClass.ReadMulticastIPv6Addresses(dlmsOper))
                {
                    Data.MulticastIpv6Addresses = new List<string>(iPv6SetupClass.MulticastIpv6Addresses);

                    ShowStatusText(Const.S_Read + lab_MulticastIPv6Address.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_MulticastIPv6Address.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Adds one row per address, in the order the class returns them, each converted for
        /// display with EncodeResult and attribute id 5.
        /// </summary>
        private void ShowMulticastIPv6Address()
        {
            if (iPv6SetupClass != null)
            {
                foreach (string s in iPv6SetupClass.MulticastIpv6Addresses)
                {
                   string numstring = iPv6SetupClass.EncodeResult(5, s).ToString();
                    lv_MulticastIPAddress.Items.Add(numstring);
                }
            }
        }

        /// <summary>
        /// Set-button pattern for the multicast table; exceptions from decoding a row end the set
        /// before anything is sent.
        /// </summary>
        private void btn_SetMulticastIPv6Address_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetMulticastIPv6Address();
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
        /// No validity check: whatever rows the table holds, including none, are decoded and handed
        /// to the class before the write.
        /// </summary>
        private bool SetMulticastIPv6Address()
        {
            if (iPv6SetupClass != null)
            {
                FillMulticastIPv6Address();
                if (iPv6SetupClass.SetMulticastIPAddresses(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_MulticastIPv6Address.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Set + lab_MulticastIPv6Address.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the class list from the table rows in display order, decoding each with id 5.
        /// An empty table gives an empty list, not null.
        /// </summary>
        private void FillMulticastIPv6Address()
        {
            if (iPv6SetupClass != null)
            {
                List<String> multipv6attr_value = new List<string>();
                foreach (ListViewItem lv in lv_MulticastIPAddress.Items)
                {
                    String numstring = iPv6SetupClass.DecodeResult(5, lv.Text).ToString();

                    multipv6attr_value.Add(numstring);
                }

                iPv6SetupClass.MulticastIpv6Addresses = multipv6attr_value;

            }
        }
        #endregion

        #region Add/Del IPv6Address
        /// <summary>
        /// Calls the add-address method; the typed text is converted with StringToOctetString
        /// before it is passed.
        /// </summary>
        private void btn_AddIPv6Address_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                AddIPv6Address();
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
        /// Empty or all-space input only prompts. On success or failure the result goes to the
        /// status line; none of the address tables is refreshed, so a read is needed to see the
        /// change.
        /// </summary>
        private void AddIPv6Address()
        {
            if (string.IsNullOrEmpty(tb_AddIPv6Address.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_AddIPAddress.Text);
                tb_AddIPv6Address.Focus();
                return;
            }
            if (iPv6SetupClass != null)
            {
                if (iPv6SetupClass.AddIPv6Address(Global.StringToOctetString(tb_AddIPv6Address.Text.Trim()), dlmsOper))
                {
                    ShowStatusText(btn_AddIPv6Address.Text + " " + Const.S_Succ);
                    return;
                }
                ShowStatusText(btn_AddIPv6Address.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

            }

        }
        /// <summary>
        /// Same wrapper as the add handler, for the remove method.
        /// </summary>
        private void btn_DelIPv6Address_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                DelIPv6Address();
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
        /// Mirrors AddIPv6Address but calls RemoveIPv6Address with the converted text from the
        /// delete box.
        /// </summary>
        private void DelIPv6Address()
        {
            if (string.IsNullOrEmpty(tb_DelIPv6Address.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_DelIPAddress.Text);
                tb_DelIPv6Address.Focus();
                return;
            }
            if (iPv6SetupClass != null)
            {
                if (iPv6SetupClass.RemoveIPv6Address(Global.StringToOctetString(tb_DelIPv6Address.Text.Trim()), dlmsOper))
                {
                    ShowStatusText(btn_DelIPv6Address.Text + " " + Const.S_Succ);
                    return;
                }
                ShowStatusText(btn_DelIPv6Address.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);

            }
        }

    #endregion
        #endregion

        #region Function of read/set/exit button
        /// <summary>
        /// Reads every attribute whose Read button is visible on the selected tab. Control.Visible
        /// also reports false when a parent is hidden, so buttons on unselected tabs, or inside a
        /// group box hidden by DoComponentRights, are skipped. The Read* helpers update Data and
        /// the status line but not the controls.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // The outer tab decides which group of attributes is read; with the Method tab
                // selected nothing is read.
                if (tabControl2.SelectedTab == tab_General)
                {
                    if (btn_ReadDLReference.Visible == true)
                    {
                        ReadDLReference();
                    }
                    if (btn_ReadAddressConfigMode.Visible == true)
                    {
                        ReadAddressConfigMode();
                    }

                    if (btn_ReadGatewayIPv6Addresses.Visible == true)
                    {
                        ReadGatewayIPv6Address();
                    }
                    if (btn_ReadPrimaryDNSAddress.Visible == true)
                    {
                        ReadPrimaryDNSAddress();
                    }

                    if (btn_ReadSecondaryDNSAddress.Visible == true)
                    {
                        ReadSecondaryDNSAddress();
                    }
                    if (btn_ReadTrafficClass.Visible == true)
                    {
                        ReadTrafficClass();
                    }
                }
                else if (tabControl2.SelectedTab == tab_Array)
                {
                    // On the Array tab only the visible inner page is read: unicast and multicast
                    // on one page, gateway and neighbour discovery on the other.
                    if (tabControl_3.SelectedTab == tabPage_UM)
                    {
                        if (btn_ReadUnicastIPAddress.Visible == true)
                        {
                            ReadUnicastIPv6Address();
                        }
                        if (btn_ReadMulticastIPv6Address.Visible == true)
                        {
                            ReadMulticastIPv6Address();
                        }

                    }
                    else if (tabControl_3.SelectedTab == tabPage_GN)
                    {
                        if (btn_ReadGatewayIPv6Addresses.Visible == true)
                        {
                            ReadGatewayIPv6Address();
                        }
                        if (btn_ReadNeighborDiscoverySetup.Visible == true)
                        {
                            ReadNeighborDiscoverySetup();
                        }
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
        /// Unlike btn_read_Click, this handler has no Global.Start/End; an exception from a
        /// conversion is shown in the status line and the remaining sets are skipped.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // Set helpers report their own failures and validation prompts, so only an exception,
            // for example from a byte conversion, reaches this catch and stops the remaining sets.
            try
            {
            // The return values of the Set* helpers are ignored, so a prompt or a failed write for
            // one attribute does not stop the attributes after it.
            if (tabControl2.SelectedTab == tab_General)
            {
                if (btn_SetDLReference.Visible == true)
                {
                    SetDLReference();
                }
                if (btn_SetAddressConfigMode.Visible == true)
                {
                    SetAddressConfigMode();
                }
                if (btn_SetGatewayIPv6Addresses.Visible == true)
                {
                    SetGatewayIPv6Address();
                }
                if (btn_SetPrimaryDNSAddress.Visible == true)
                {
                    SetPrimaryDNSAddress();
                }
                if (btn_SetSecondaryDNSAddress.Visible == true)
                {
                    SetSecondaryDNSAddress();
                }
                if (btn_SetTrafficClass.Visible == true)
                {
                    SetTrafficClass();
                }
            }
            else if (tabControl2.SelectedTab == tab_Array)
            {
                if (tabControl_3.SelectedTab == tabPage_UM)
                {
                    if (btn_SetUnicastIPAddress.Visible == true)
                    {
                        SetUnicastIPv6Address();
                    }
                    if (btn_SetMulticastIPv6Address.Visible == true)
                    {
                        SetMulticastIPv6Address();
                    }

                }
                else if (tabControl_3.SelectedTab == tabPage_GN)
                {
                    if (btn_SetGatewayIPv6Addresses.Visible == true)
                    {
                        SetGatewayIPv6Address();
                    }
                    if (btn_SetNeighborDiscoverySetup.Visible == true)
                    {
                        SetNeighborDiscoverySetup();
                    }
                }
            }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        #endregion


        /// <summary>
        /// Value-type snapshot of what the meter returned, filled by the Read* helpers and consumed
        /// by Export and GetMultiBatchData. Copying it copies the list references, not the lists;
        /// the Read* helpers always assign new lists, so two copies only share lists that neither
        /// changes.
        /// </summary>
        private struct DataStruct
        {
            //General-------------------------------------------------------------------------
            ///<summary>
            ///: byte[6]
            ///<para>smartset:DlReference</para>
            ///</summary>
            public string DlReference { set; get; }

            ///<summary>
            ///: enum
            ///<para>smartset:AddressConfigMode</para>
            ///</summary>
            public byte AddressConfigMode { set; get; }

            ///<summary>
            ///: byte[16]
            ///<para>smartset:PrimaryDnsAddress</para>
            ///</summary>
            public string PrimaryDnsAddress { set; get; }

            ///<summary>
            ///: byte[16]
            ///<para>smartset:SecondaryDnsAddress</para>
            ///</summary>
            public string SecondaryDnsAddress { set; get; }

            ///<summary>
            ///: unsigned
            ///<para>smartset:TrafficClass</para>
            ///</summary>
            public byte TrafficClass { set; get; }

            //IPv6 setup_Array--------------------------------------------------------------
            public List<string> UnicastIpv6Address { set; get; }
            /// <summary>
            /// Null until ReadMulticastIPv6Address succeeds; Export skips it while it is null.
            /// </summary>
            public List<string> MulticastIpv6Addresses { set; get; }
            /// <summary>
            /// Gateway addresses in stored form, filled by ReadGatewayIPv6Address; null until that
            /// read succeeds, and Export skips it while it is null.
            /// </summary>
            public List<string> GatewayIpv6Addresses { set; get; }
            /// <summary>
            /// Neighbour discovery rows as returned by the class; null until
            /// ReadNeighborDiscoverySetup succeeds, and Export skips it while it is null.
            /// </summary>
            public List<NeighborDiscoverySetupItem> NeighborDiscoverySetup { set; get; }
        }
        /// <summary>
        /// Handles batch messages: Read refreshes Data from the meter, and Export writes Data into
        /// the shared result XML. Other message values fall through the switch and do nothing.
        /// </summary>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            // Declared once so both switch cases can reuse them; each element is recreated before
            // every append, so no node is appended twice.
            XmlElement attr;
            XmlElement groupElement;
            XmlElement item;

            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    // Resets the snapshot so a read that fails in this batch leaves a default
                    // (null or zero) value instead of a value from an earlier meter.
                    Data = new DataStruct();
                    // All attributes are read regardless of control visibility or rights; each
                    // failure is written to the status line and does not stop the reads after it.
                    ReadDLReference();
                    ReadAddressConfigMode();
                    ReadPrimaryDNSAddress();
                    ReadSecondaryDNSAddress();
                    ReadTrafficClass();
                    ReadUnicastIPv6Address();
                    ReadMulticastIPv6Address();
                    ReadGatewayIPv6Address();
                    ReadNeighborDiscoverySetup();
                    break;

                // Builds one Data element with four or five Item groups: General, then unicast,
                // multicast, gateway and neighbour discovery. It relies on a prior Read message or
                // SetMultiBatchData having filled Data.
                case MultiBatchFormMessage.Export:
                    // Resulting shape: <Data><Item Name="General"><item Name="DlReference"
                    // Value="..."/>...</Item><Item Name="UnicastIPv6Address"><item
                    // Value="..."/>...</Item>...</Data>.
                    attr = ResultXml.CreateElement("Data");
                    groupElement = ResultXml.CreateElement("Item");
                    groupElement.SetAttribute("Name", "General");
                    item = ResultXml.CreateElement("item");
                    item.SetAttribute("Name", "DlReference");
                    // Exported in the stored form held in Data, without the Hex2OBISCode
                    // conversion used on screen.
                    item.SetAttribute("Value", Data.DlReference);
                    groupElement.AppendChild(item);
                    item = ResultXml.CreateElement("item");
                    item.SetAttribute("Name", "AddressConfigMode");
                    // The mode is exported as the combo text, looked up by the value in
                    // iPv6SetupClass.AddressConfigMode: a value of 1 exports "DHCPv6". A value
                    // above 3 throws ArgumentOutOfRangeException.
                    item.SetAttribute("Value", this.cb_AddressConfigMode.Items[Convert.ToInt16(this.iPv6SetupClass.AddressConfigMode)].ToString());
                    groupElement.AppendChild(item);
                    item = ResultXml.CreateElement("item");
                    item.SetAttribute("Name", "PrimaryDnsAddress");
                    // Both DNS addresses are exported as stored in Data, without EncodeResult,
                    // unlike the list items below.
                    item.SetAttribute("Value", Data.PrimaryDnsAddress);
                    groupElement.AppendChild(item);
                    item = ResultXml.CreateElement("item");
                    item.SetAttribute("Name", "SecondaryDnsAddress");
                    item.SetAttribute("Value", Data.SecondaryDnsAddress);
                    groupElement.AppendChild(item);
                    item = ResultXml.CreateElement("item");
                    item.SetAttribute("Name", "TrafficClass");
                    // A traffic class that was never read exports as "0", the struct default.
                    item.SetAttribute("Value", Data.TrafficClass.ToString());
                    groupElement.AppendChild(item);
                    attr.AppendChild(groupElement);

                    // The group element is written even when the list is null, so the XML always
                    // contains an Item named UnicastIPv6Address, possibly empty.
                    groupElement = ResultXml.CreateElement("Item");
                    groupElement.SetAttribute("Name", "UnicastIPv6Address");
                  
                    // Skipped when the unicast read failed and the list was never assigned.
                    if (Data.UnicastIpv6Address != null)
                    foreach (string s in Data.UnicastIpv6Address)
                    {
                        item = ResultXml.CreateElement("item");
                        // List items are converted with EncodeResult at export time, using the
                        // same attribute id (4) as the on-screen table.
                        item.SetAttribute("Value", iPv6SetupClass.EncodeResult(4, s).ToString());
                        groupElement.AppendChild(item);
                    }
                    attr.AppendChild(groupElement);
                    groupElement = ResultXml.CreateElement("Item");
                    groupElement.SetAttribute("Name", "MulticastIPv6Address");

                    if (Data.MulticastIpv6Addresses != null)
                    foreach (string s in Data.MulticastIpv6Addresses)
                    {
                        item = ResultXml.CreateElement("item");
                        // Attribute id 5, as in ShowMulticastIPv6Address, so exported text matches
                        // what the table shows.
                        item.SetAttribute("Value", iPv6SetupClass.EncodeResult(5, s).ToString());
                        groupElement.AppendChild(item);
                    }
                    attr.AppendChild(groupElement);

                    groupElement = ResultXml.CreateElement("Item");
                    groupElement.SetAttribute("Name", "GatewayIpv6Addresses");
                    if (Data.GatewayIpv6Addresses != null)
                    foreach (string s in Data.GatewayIpv6Addresses)
                    {
                        item = ResultXml.CreateElement("item");
                        // Attribute id 6, as in ShowGatewayIPv6Address.
                        item.SetAttribute("Value",iPv6SetupClass.EncodeResult(6, s).ToString());
                        groupElement.AppendChild(item);
                    }
                    attr.AppendChild(groupElement);

                    groupElement = ResultXml.CreateElement("Item");
                    // Each neighbour discovery row becomes one item carrying its three numbers as
                    // separate attributes rather than a single Value.
                    groupElement.SetAttribute("Name", "NeighborDiscoverySetup");
                    if (Data.NeighborDiscoverySetup != null)
                    foreach (NeighborDiscoverySetupItem dd in Data.NeighborDiscoverySetup)
                    {
                       item = ResultXml.CreateElement("item");
                        item.SetAttribute("RsMaxRetry", dd.RsMaxRetry.ToString());
                        item.SetAttribute("RsRetryWaitTime", dd.RsRetryWaitTime.ToString());
                        item.SetAttribute("RaSendPeriod", dd.RaSendPeriod.ToString());
                        groupElement.AppendChild(item);
                    }
                    attr.AppendChild(groupElement);

                    // ResultElement belongs to the base form; the whole Data element is attached
                    // to it only after every group is complete.
                    ResultElement.AppendChild(attr);
                    break;
            }
        }

        /// <summary>
        /// Returns the struct boxed, so the caller gets a copy frozen at this moment; later reads
        /// on this form do not change it.
        /// </summary>
        public override object GetMultiBatchData()
        {
            return Data;
        }

        public override void SetMultiBatchData(object data)
        {
            // Null (a page the batch form opens for the first time) keeps the current snapshot.
            // Otherwise the object must be a DataStruct produced by GetMultiBatchData, or an
            // InvalidCastException is thrown.
            if (data == null) return;
            Data = (DataStruct)data;
        }

        /// <summary>
        /// Applies the rights list: attribute ids 2 DL reference, 3 address mode, 4 unicast, 5
        /// multicast, 6 gateway, 7 and 8 DNS, 9 traffic class, 10 neighbour discovery; method ids 1
        /// add and 2 remove. Each right shows or hides the matching controls, and the flags
        /// collected on the way decide the bottom buttons and which tabs remain.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            // With a null or empty rights list nothing changes: every control and tab keeps the
            // visibility set in the designer.
            if (iPv6SetupClass.lstRight != null && iPv6SetupClass.lstRight.Count > 0)
            {
                // iscanread/iscanset become true if any attribute allows reading/setting;
                // isRightState tracks the General tab (ids 2, 3, 7, 8, 9), isRightStyle the Array
                // tab (ids 4, 5, 6, 10), ismethodshow the Method tab.
                bool iscanread = false;
                bool iscanset = false;
                bool isRightState = false;
                bool isRightStyle = false;
                bool ismethodshow = false;
                // Entries are applied in list order, so when one id appears twice the later
                // entry's visibility wins, while the flags stay true once any entry has set them.
                foreach (RightInfo ri in iPv6SetupClass.lstRight)
                {
                    // Attribute and method ids overlap (2 is the DL reference as an attribute and
                    // the remove call as a method), so the type must be checked before the id.
                    if (ri.Type == en_AttrMethod.en_Attribute)
                    {
                        switch (ri.Id)
                        {
                            // DL reference. ST_Read hides only Set, ST_Set hides only Read, ST_No
                            // hides the whole row; the label and box stay visible whenever either
                            // action is allowed.
                            case 2:
                                {
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                            {
                                                lab_DLReference.Visible = true;
                                                tb_DLReference.Visible = true;
                                                btn_ReadDLReference.Visible = true;
                                                btn_SetDLReference.Visible = true;
                                                iscanread = true;
                                                iscanset = true;
                                                isRightState = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Read:
                                            {
                                                lab_DLReference.Visible = true;
                                                tb_DLReference.Visible = true;
                                                btn_ReadDLReference.Visible = true;
                                                btn_SetDLReference.Visible = false;
                                                iscanread = true;
                                                isRightState = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Set:
                                            {
                                                lab_DLReference.Visible = true;
                                                tb_DLReference.Visible = true;
                                                btn_ReadDLReference.Visible = false;
                                                btn_SetDLReference.Visible = true;
                                                iscanset = true;
                                                isRightState = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_No:
                                            {
                                                lab_DLReference.Visible = false;
                                                tb_DLReference.Visible = false;
                                                btn_ReadDLReference.Visible = false;
                                                btn_SetDLReference.Visible = false;
                                            }
                                            break;

                                    }
                                }
                                break;
                            // Address config mode, same four-way pattern as the DL reference, with
                            // the combo box in place of a text box.
                            case 3:
                                {
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                            {
                                                lab_AddressConfigMode.Visible = true;
                                                cb_AddressConfigMode.Visible = true;
                                                btn_ReadAddressConfigMode.Visible = true;
                                                btn_SetAddressConfigMode.Visible = true;
                                                iscanread = true;
                                                iscanset = true;
                                                isRightState = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Read:
                                            {
                                                lab_AddressConfigMode.Visible = true;
                                                cb_AddressConfigMode.Visible = true;
                                                btn_ReadAddressConfigMode.Visible = true;
                                                btn_SetAddressConfigMode.Visible = false;
                                                iscanread = true;
                                                isRightState = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Set:
                                            {
                                                lab_AddressConfigMode.Visible = true;
                                                cb_AddressConfigMode.Visible = true;
                                                btn_ReadAddressConfigMode.Visible = false;
                                                btn_SetAddressConfigMode.Visible = true;
                                                iscanset = true;
                                                isRightState = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_No:
                                            {

                                                lab_AddressConfigMode.Visible = false;
                                                cb_AddressConfigMode.Visible = false;
                                                btn_ReadAddressConfigMode.Visible = false;
                                                btn_SetAddressConfigMode.Visible = false;
                                            }
                                            break;

                                    }
                                }
                                break;
                            // Unicast table. ST_Read also hides the edit panel with its Add/Del
                            // controls, since rows edited locally could not be sent; ST_Set hides
                            // only the Read button.
                            case 4:
                                {
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                            {
                                                gb_unicast_IPv6_addresses.Visible = true;
                                                btn_ReadUnicastIPAddress.Visible = true;
                                                btn_SetUnicastIPAddress.Visible = true;
                                                lab_UnicastIPv6Address.Visible = true;
                                                tb_UnicastIPAddress.Visible = true;
                                                btn_AddUnicastIPAddress.Visible = true;
                                                btn_DelUnicastIPAddress.Visible = true;
                                                pnlDetail_UnicastIPAddress.Visible = true;
                                                iscanread = true;
                                                iscanset = true;
                                                isRightStyle = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Read:
                                            {
                                                gb_unicast_IPv6_addresses.Visible = true;
                                                btn_ReadUnicastIPAddress.Visible = true;
                                                btn_SetUnicastIPAddress.Visible = false;
                                                lab_UnicastIPv6Address.Visible = false;
                                                tb_UnicastIPAddress.Visible = false;
                                                btn_AddUnicastIPAddress.Visible = false;
                                                btn_DelUnicastIPAddress.Visible = false;
                                                pnlDetail_UnicastIPAddress.Visible = false;
                                                iscanread = true;
                                                isRightStyle = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Set:
                                            {
                                                gb_unicast_IPv6_addresses.Visible = true;
                                                btn_ReadUnicastIPAddress.Visible = false;
                                                btn_SetUnicastIPAddress.Visible = true;
                                                lab_UnicastIPv6Address.Visible = true;
                                                tb_UnicastIPAddress.Visible = true;
                                                btn_AddUnicastIPAddress.Visible = true;
                                                btn_DelUnicastIPAddress.Visible = true;
                                                pnlDetail_UnicastIPAddress.Visible = true;
                                                iscanset = true;
                                                isRightStyle = true;
                                            }
                                            break;
                                        // Only the group box is hidden; its child buttons then
                                        // report Visible as false, which is what makes
                                        // btn_read_Click and btn_Set_Click skip this attribute.
                                        case EN_ShowType.ST_No:
                                            {
                                                gb_unicast_IPv6_addresses.Visible = false;
                                            }
                                            break;
                                    }
                                }
                                break;
                            // Multicast table, same pattern as unicast: ST_Read keeps only the
                            // table and Read button.
                            case 5:
                                {
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                            {
                                                gbmulticast_IPv6_addresses.Visible = true;
                                                btn_ReadMulticastIPv6Address.Visible = true;
                                                btn_SetMulticastIPv6Address.Visible = true;
                                                lab_MulticastIPv6Address.Visible = true;
                                                tb_MulticastIPv6Address.Visible = true;
                                                btn_AddMulticastIPv6Address.Visible = true;
                                                btn_DelMulticastIPv6Address.Visible = true;
                                                pnlDetail_MulticastIPv6Address.Visible = true;
                                                iscanread = true;
                                                iscanset = true;
                                                isRightStyle = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Read:
                                            {
                                                gbmulticast_IPv6_addresses.Visible = true;
                                                btn_ReadMulticastIPv6Address.Visible = true;
                                                btn_SetMulticastIPv6Address.Visible = false;
                                                lab_MulticastIPv6Address.Visible = false;
                                                tb_MulticastIPv6Address.Visible = false;
                                                btn_AddMulticastIPv6Address.Visible = false;
                                                btn_DelMulticastIPv6Address.Visible = false;
                                                pnlDetail_MulticastIPv6Address.Visible = false;
                                                iscanread = true;
                                                isRightStyle = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Set:
                                            {
                                                gbmulticast_IPv6_addresses.Visible = true;
                                                btn_ReadMulticastIPv6Address.Visible = false;
                                                btn_SetMulticastIPv6Address.Visible = true;
                                                lab_MulticastIPv6Address.Visible = true;
                                                tb_MulticastIPv6Address.Visible = true;
                                                btn_AddMulticastIPv6Address.Visible = true;
                                                btn_DelMulticastIPv6Address.Visible = true;
                                                pnlDetail_MulticastIPv6Address.Visible = true;
                                                iscanset = true;
                                                isRightStyle = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_No:
                                            {
                                                gbmulticast_IPv6_addresses.Visible = false;
                                            }
                                            break;
                                    }
                                }
                                break;
                            // Gateway table, same pattern as unicast and multicast.
                            case 6:
                                {
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                            {
                                                gbgateway_IPv6_addresses.Visible = true;
                                                btn_ReadGatewayIPv6Addresses.Visible = true;
                                                btn_SetGatewayIPv6Addresses.Visible = true;
                                                lab_GatewayIPv6Addresses.Visible = true;
                                                tb_GatewayIPv6Addresses.Visible = true;
                                                btn_AddGatewayIPv6Addresses.Visible = true;
                                                btn_DelGatewayIPv6Addresses.Visible = true;
                                                pnlDetail_GatewayIPv6Addresses.Visible = true;
                                                iscanread = true;
                                                iscanset = true;
                                                isRightStyle = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Read:
                                            {
                                                gbgateway_IPv6_addresses.Visible = true;
                                                btn_ReadGatewayIPv6Addresses.Visible = true;
                                                btn_SetGatewayIPv6Addresses.Visible = false;
                                                lab_GatewayIPv6Addresses.Visible = false;
                                                tb_GatewayIPv6Addresses.Visible = false;
                                                btn_AddGatewayIPv6Addresses.Visible = false;
                                                btn_DelGatewayIPv6Addresses.Visible = false;
                                                pnlDetail_GatewayIPv6Addresses.Visible = false;
                                                iscanread = true;
                                                isRightStyle = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Set:
                                            {
                                                gbgateway_IPv6_addresses.Visible = true;
                                                btn_ReadGatewayIPv6Addresses.Visible = false;
                                                btn_SetGatewayIPv6Addresses.Visible = true;
                                                lab_GatewayIPv6Addresses.Visible = true;
                                                tb_GatewayIPv6Addresses.Visible = true;
                                                btn_AddGatewayIPv6Addresses.Visible = true;
                                                btn_DelGatewayIPv6Addresses.Visible = true;
                                                pnlDetail_GatewayIPv6Addresses.Visible = true;
                                                iscanset = true;
                                                isRightStyle = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_No:
                                            {
                                                gbgateway_IPv6_addresses.Visible = false;
                                            }
                                            break;
                                    }
                                }
                                break;
                            // Primary DNS address, same four-way pattern as the DL reference;
                            // marks the General tab as needed unless the right is ST_No.
                            case 7:
                                {
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                            {
                                                lab_PrimaryDNSAddress.Visible = true;
                                                tb_PrimaryDNSAddress.Visible = true;
                                                btn_ReadPrimaryDNSAddress.Visible = true;
                                                btn_SetPrimaryDNSAddress.Visible = true;
                                                iscanread = true;
                                                iscanset = true;
                                                isRightState = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Read:
                                            {
                                                lab_PrimaryDNSAddress.Visible = true;
                                                tb_PrimaryDNSAddress.Visible = true;
                                                btn_ReadPrimaryDNSAddress.Visible = true;
                                                btn_SetPrimaryDNSAddress.Visible = false;
                                                iscanread = true;
                                                isRightState = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Set:
                                            {
                                                lab_PrimaryDNSAddress.Visible = true;
                                                tb_PrimaryDNSAddress.Visible = true;
                                                btn_ReadPrimaryDNSAddress.Visible = false;
                                                btn_SetPrimaryDNSAddress.Visible = true;
                                                iscanset = true;
                                                isRightState = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_No:
                                            {
                                                lab_PrimaryDNSAddress.Visible = false;
                                                tb_PrimaryDNSAddress.Visible = false;
                                                btn_ReadPrimaryDNSAddress.Visible = false;
                                                btn_SetPrimaryDNSAddress.Visible = false;
                                            }
                                            break;

                                    }
                                }
                                break;
                            // Secondary DNS address, same pattern as the primary address.
                            case 8:
                                {
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                            {
                                                lab_SecondaryDNSAddress.Visible = true;
                                                tb_SecondaryDNSAddress.Visible = true;
                                                btn_ReadSecondaryDNSAddress.Visible = true;
                                                btn_SetSecondaryDNSAddress.Visible = true;
                                                iscanread = true;
                                                iscanset = true;
                                                isRightState = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Read:
                                            {
                                                lab_SecondaryDNSAddress.Visible = true;
                                                tb_SecondaryDNSAddress.Visible = true;
                                                btn_ReadSecondaryDNSAddress.Visible = true;
                                                btn_SetSecondaryDNSAddress.Visible = false;
                                                iscanread = true;
                                                isRightState = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Set:
                                            {
                                                lab_SecondaryDNSAddress.Visible = true;
                                                tb_SecondaryDNSAddress.Visible = true;
                                                btn_ReadSecondaryDNSAddress.Visible = false;
                                                btn_SetSecondaryDNSAddress.Visible = true;
                                                iscanset = true;
                                                isRightState = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_No:
                                            {
                                                lab_SecondaryDNSAddress.Visible = false;
                                                tb_SecondaryDNSAddress.Visible = false;
                                                btn_ReadSecondaryDNSAddress.Visible = false;
                                                btn_SetSecondaryDNSAddress.Visible = false;
                                            }
                                            break;

                                    }
                                }
                                break;
                            // Traffic class, same pattern as the DNS rows.
                            case 9:
                                {
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                            {
                                                lab_TrafficClass.Visible = true;
                                                tb_TrafficClass.Visible = true;
                                                btn_ReadTrafficClass.Visible = true;
                                                btn_SetTrafficClass.Visible = true;
                                                iscanread = true;
                                                iscanset = true;
                                                isRightState = true;
                                            }
                                            break;

                                        case EN_ShowType.ST_Read:
                                            {
                                                lab_TrafficClass.Visible = true;
                                                tb_TrafficClass.Visible = true;
                                                btn_ReadTrafficClass.Visible = true;
                                                btn_SetTrafficClass.Visible = false;
                                                iscanread = true;
                                                isRightState = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Set:
                                            {
                                                lab_TrafficClass.Visible = true;
                                                tb_TrafficClass.Visible = true;
                                                btn_ReadTrafficClass.Visible = false;
                                                btn_SetTrafficClass.Visible = true;
                                                iscanset = true;
                                                isRightState = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_No:
                                            {
                                                lab_TrafficClass.Visible = false;
                                                tb_TrafficClass.Visible = false;
                                                btn_ReadTrafficClass.Visible = false;
                                                btn_SetTrafficClass.Visible = false;
                                            }
                                            break;
                                    }
                                }
                                break;
                            // Neighbour discovery table; ST_Read hides all three input boxes,
                            // their labels and the Add/Del buttons along with the edit panel.
                            case 10:
                                {
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_All:
                                            {
                                                gbneighbor_discovery_setup.Visible = true;
                                                btn_ReadNeighborDiscoverySetup.Visible = true;
                                                btn_SetNeighborDiscoverySetup.Visible = true;
                                                lab_NeighborDiscorySetup_Rs_max_retry.Visible = true;
                                                tb_RsMaxRetry.Visible = true;
                                                lab_NeighborDiscorySetup_Rs_retry_wait_time.Visible = true;
                                                tb_RsRetryWaitTime.Visible = true;
                                                lab_NeighborDiscorySetup_Ra_send_period.Visible = true;
                                                tb_RaSendPeriod.Visible = true;
                                                btn_AddNeighborDiscoverySetup.Visible = true;
                                                btn_DelNeighborDiscoverySetup.Visible = true;
                                                pnlDetail_NeighborDiscoverySetup.Visible = true;

                                                iscanread = true;
                                                iscanset = true;
                                                isRightStyle = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Read:
                                            {
                                                gbneighbor_discovery_setup.Visible = true;
                                                btn_ReadNeighborDiscoverySetup.Visible = true;
                                                btn_SetNeighborDiscoverySetup.Visible = false;
                                                lab_NeighborDiscorySetup_Rs_max_retry.Visible = false;
                                                tb_RsMaxRetry.Visible = false;
                                                lab_NeighborDiscorySetup_Rs_retry_wait_time.Visible = false;
                                                tb_RsRetryWaitTime.Visible = false;
                                                lab_NeighborDiscorySetup_Ra_send_period.Visible = false;
                                                tb_RaSendPeriod.Visible = false;
                                                btn_AddNeighborDiscoverySetup.Visible = false;
                                                btn_DelNeighborDiscoverySetup.Visible = false;
                                                pnlDetail_NeighborDiscoverySetup.Visible = false;
                                                iscanread = true;
                                                isRightStyle = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_Set:
                                            {
                                                gbneighbor_discovery_setup.Visible = true;
                                                btn_ReadNeighborDiscoverySetup.Visible = false;
                                                btn_SetNeighborDiscoverySetup.Visible = true;
                                                lab_NeighborDiscorySetup_Rs_max_retry.Visible = true;
                                                tb_RsMaxRetry.Visible = true;
                                                lab_NeighborDiscorySetup_Rs_retry_wait_time.Visible = true;
                                                tb_RsRetryWaitTime.Visible = true;
                                                lab_NeighborDiscorySetup_Ra_send_period.Visible = true;
                                                tb_RaSendPeriod.Visible = true;
                                                btn_AddNeighborDiscoverySetup.Visible = true;
                                                btn_DelNeighborDiscoverySetup.Visible = true;
                                                pnlDetail_NeighborDiscoverySetup.Visible = true;
                                                iscanset = true;
                                                isRightStyle = true;
                                            }
                                            break;
                                        case EN_ShowType.ST_No:
                                            {
                                                gbneighbor_discovery_setup.Visible = false;
                                            }
                                            break;
                                    }
                                }
                                break;
                        }
                    }

                    // Methods have no read/set split: any right other than ST_No shows the input
                    // row and its button.
                    if (ri.Type == en_AttrMethod.en_Method)
                    {
                        switch (ri.Id)
                        {
                            // Method 1, the add-address call behind btn_AddIPv6Address.
                            case 1:
                                {
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_No:
                                            {
                                                lab_AddIPAddress.Visible = false;
                                                tb_AddIPv6Address.Visible = false;
                                                btn_AddIPv6Address.Visible = false;
                                                break;
                                            }
                                        default:
                                            {
                                                lab_AddIPAddress.Visible = true;
                                                tb_AddIPv6Address.Visible = true;
                                                btn_AddIPv6Address.Visible = true;
                                                ismethodshow = true;
                                                break;
                                            }
                                    }
                                }
                                break;
                            // Method 2, the remove-address call behind btn_DelIPv6Address.
                            case 2:
                                {
                                    switch (ri.Right)
                                    {
                                        case EN_ShowType.ST_No:
                                            {
                                                lab_DelIPAddress.Visible = false;
                                                tb_DelIPv6Address.Visible = false;
                                                btn_DelIPv6Address.Visible = false;
                                                break;
                                            }
                                        default:
                                            {
                                                lab_DelIPAddress.Visible = true;
                                                tb_DelIPv6Address.Visible = true;
                                                btn_DelIPv6Address.Visible = true;
                                                ismethodshow = true;
                                                break;
                                            }
                                    }
                                }
                                break;
                        }
                    }
                }
                // The bottom buttons appear only if at least one attribute allows that action;
                // method rights do not affect them.
                btn_read.Visible = iscanread;
                btn_Set.Visible = iscanset;

                // Tab pages are removed rather than hidden. The TabPage objects remain in their
                // fields, so a later call can add them back, but Add appends at the end, which can
                // change the tab order.
                if (isRightState == true)
                {
                    if (tabControl2.TabPages.Contains(tab_General) == false)
                    {
                        tabControl2.TabPages.Add(tab_General);
                    }
                }
                else
                {
                    if (tabControl2.TabPages.Contains(tab_General) == true)
                    {
                        tabControl2.TabPages.Remove(tab_General);
                    }
                }
                if (isRightStyle == true)
                {
                    if (tabControl2.TabPages.Contains(tab_Array) == false)
                    {
                        tabControl2.TabPages.Add(tab_Array);
                    }
                }
                else
                {
                    if (tabControl2.TabPages.Contains(tab_Array) == true)
                    {
                        tabControl2.TabPages.Remove(tab_Array);
                    }
                }
                if (ismethodshow == true)
                {
                    if (tabControl2.TabPages.Contains(tab_Method) == false)
                    {
                        tabControl2.TabPages.Add(tab_Method);
                    }
                }
                else
                {
                    if (tabControl2.TabPages.Contains(tab_Method) == true)
                    {
                        tabControl2.TabPages.Remove(tab_Method);
                    }
                }
            }
        }

        /// <summary>
        /// Rights are applied once, on Load; the DesignMode check keeps this logic out of the
        /// designer, where the form is built with the parameterless constructor.
        /// </summary>
        private void IPv6SetupForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                string type = Global.metertype.ToString();
                DoComponentRights();
            }
        }

        #region TrafficClass
        /// <summary>
        /// Same read pattern as the other single-value attributes, on the traffic class box.
        /// </summary>
        private void btn_ReadTrafficClass_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            tb_TrafficClass.Text = "";
            try
            {
                if (ReadTrafficClass())
                {
                    ShowReadTrafficClass();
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
        /// Reads attribute 9, the traffic class, and caches it in Data on success.
        /// </summary>
        private bool ReadTrafficClass()
        {
            if (iPv6SetupClass != null)
            {
                if (iPv6SetupClass.ReadTrafficClass(dlmsOper))
                {
                    // Cached as the byte the class returned; Export writes it with ToString.
                    Data.TrafficClass = iPv6SetupClass.TrafficClass;
                    ShowStatusText(Const.S_Read + lab_TrafficClass.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_TrafficClass.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// Shows the byte in decimal, for example 0 to 255, which is the form
        /// CheckTrafficClassValid accepts back.
        /// </summary>
        private void ShowReadTrafficClass()
        {
            if (iPv6SetupClass != null)
            {
                tb_TrafficClass.Text = iPv6SetupClass.TrafficClass.ToString();
            }
        }

        private bool CheckReadTrafficClassValid()
        {
            if (string.IsNullOrEmpty(cb_AddressConfigMode.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_AddressConfigMode.Text);
                lab_TrafficClass.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// CheckTrafficClassValid already parses the text into iPv6SetupClass.TrafficClass;
        /// FillTrafficClass then stores the same value again before the write.
        /// </summary>
        private bool SetTrafficClass()
        {
            if (CheckTrafficClassValid())
            {
                if (iPv6SetupClass != null)
                {
                    FillTrafficClass();
                    if (iPv6SetupClass.SetTrafficClass(dlmsOper))
                    {
                        ShowStatusText(Const.S_Set + lab_TrafficClass.Text + " " + Const.S_Succ);
                        return true;
                    }
                    ShowStatusText(Const.S_Set + lab_TrafficClass.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
            }
            return false;
        }

        private bool CheckTrafficClassValid()
        {
            // An empty traffic class box is prompted for here; other bad input is caught by the
            // Convert.ToByte catch below.
            if (string.IsNullOrEmpty(tb_TrafficClass.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_TrafficClass.Text);
                lab_TrafficClass.Focus();
                return false;
            }
            try
            {
                // Convert.ToByte accepts decimal 0 to 255 with surrounding spaces: " 46 " gives
                // 46, "256" throws OverflowException and "x1" FormatException, and both are caught
                // below.
                iPv6SetupClass.TrafficClass = Convert.ToByte(this.tb_TrafficClass.Text);
            }
            catch
            {
                MessageBox.Show(lab_TrafficClass.Text+ "input error,Please Check!");
                tb_TrafficClass.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Only reached after CheckTrafficClassValid succeeded, so this conversion of the same text
        /// cannot fail here.
        /// </summary>
        private void FillTrafficClass()
        {
            if (iPv6SetupClass != null)
            {
                iPv6SetupClass.TrafficClass =Convert.ToByte(this.tb_TrafficClass.Text);
            }
        }

        /// <summary>
        /// Set-button pattern for the traffic class.
        /// </summary>
        private void btn_SetTrafficClass_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetTrafficClass();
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
        #endregion

        /// <summary>
        /// Set-button pattern for the address config mode; an OverflowException from
        /// FillAddressConfigMode ends up in this catch.
        /// </summary>
        private void btn_SetAddressConfigMode_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetAddressConfigMode();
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
        /// Clears the table first because ShowUnicastIPAddress appends rows.
        /// </summary>
        private void btn_ReadUnicastIPAddress_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            lv_UnicastIPAddress.Items.Clear();
            try
            {
                if (ReadUnicastIPv6Address())
                {
                    ShowUnicastIPAddress();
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
        /// Copies the class list into a new List for Data, as the other list readers do.
        /// </summary>
        private bool ReadUnicastIPv6Address()
        {
            if (iPv6SetupClass != null)
            {
                if (iPv6SetupClass.ReadUnicastIPv6Addresses(dlmsOper))
                {
                    Data.UnicastIpv6Address = new List<string>(iPv6SetupClass.UnicastIpv6Address);

                    ShowStatusText(Const.S_Read + lab_UnicastIPv6Address.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_UnicastIPv6Address.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// One row per address in class order, converted for display with EncodeResult and
        /// attribute id 4.
        /// </summary>
        private void ShowUnicastIPAddress()
        {
            if (iPv6SetupClass != null)
            {
                foreach (string s in iPv6SetupClass.UnicastIpv6Address)
                {
                   string numstring = iPv6SetupClass.EncodeResult(4, s).ToString();
                    lv_UnicastIPAddress.Items.Add(numstring);
                }
            }
        }

        private void btn_SetUnicastIPv6Address_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetUnicastIPv6Address();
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
        /// FillMulticastIPAddress is the helper that builds the unicast list from
        /// lv_UnicastIPAddress; it must run before SetUnicastIPv6Addresses so the class sends the
        /// table's current rows.
        /// </summary>
        private bool SetUnicastIPv6Address()
        {
            if (iPv6SetupClass != null)
            {
                FillMulticastIPAddress();
                if (iPv6SetupClass.SetUnicastIPv6Addresses(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_UnicastIPv6Address.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Set + lab_UnicastIPv6Address.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Reads every row of lv_UnicastIPAddress, decodes it with attribute id 4 and replaces
        /// iPv6SetupClass.UnicastIpv6Address with the result; an empty table gives an empty list.
        /// </summary>
        private void FillMulticastIPAddress()
        {
            if (iPv6SetupClass != null)
            {
                List<String> unicastpv6attr_value = new List<string>();
                foreach (ListViewItem lv in lv_UnicastIPAddress.Items)
                {
                    String numstring = iPv6SetupClass.DecodeResult(4, lv.Text).ToString();

                    unicastpv6attr_value.Add(numstring);
                }

                iPv6SetupClass.UnicastIpv6Address = unicastpv6attr_value;

            }
        }

        #region GatewayIPv6Addresses

        /// <summary>
        /// Clears the table first because ShowGatewayIPv6Address appends rows.
        /// </summary>
        private void btn_ReadGatewayIPv6Addresses_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            lv_GateWayIPv6Address.Items.Clear();
            try
            {
                if (ReadGatewayIPv6Address())
                {
                    ShowGatewayIPv6Address();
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
        /// On success Data receives its own copy of the gateway list.
        /// </summary>
        private bool ReadGatewayIPv6Address()
        {
            if (iPv6SetupClass != null)
            {
                if (iPv6SetupClass.ReadGatewayIPv6Addresses(dlmsOper))
                {
                    Data.GatewayIpv6Addresses = new List<string>(iPv6SetupClass.GatewayIpv6Addresses);

                    ShowStatusText(Const.S_Read + lab_GatewayIPv6Addresses.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + lab_GatewayIPv6Addresses.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// One row per gateway address, converted with EncodeResult and attribute id 6.
        /// </summary>
        private void ShowGatewayIPv6Address()
        {
            if (iPv6SetupClass != null)
            {
                foreach (string s in iPv6SetupClass.GatewayIpv6Addresses)
                {
                   string numstring = iPv6SetupClass.EncodeResult(6, s).ToString();
                    lv_GateWayIPv6Address.Items.Add(numstring);
                }
            }
        }

        private void btn_SetGatewayIPv6Addresses_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetGatewayIPv6Address();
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
        /// No validity check: the current table rows, possibly none, are decoded and sent.
        /// </summary>
        private bool SetGatewayIPv6Address()
        {
            if (iPv6SetupClass != null)
            {
                FillGatewayIPv6Address();
                if (iPv6SetupClass.SetGatewayIPv6Address(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_GatewayIPv6Addresses.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Set + lab_GatewayIPv6Addresses.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Rebuilds the class list from the table in display order, decoding each row with id 6; a
        /// DecodeResult exception stops the set before the write.
        /// </summary>
        private void FillGatewayIPv6Address()
        {
            if (iPv6SetupClass != null)
            {
                List<String> gatewayv6attr_value = new List<string>();
                foreach (ListViewItem lv in lv_GateWayIPv6Address.Items)
                {
                   String s = iPv6SetupClass.DecodeResult(6, lv.Text).ToString();

                    gatewayv6attr_value.Add(s);
                }

                iPv6SetupClass.GatewayIpv6Addresses = gatewayv6attr_value;

            }
        }

        private bool CheckGatewayIPv6AddressValid()
        {
            if (string.IsNullOrEmpty(tb_GatewayIPv6Addresses.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_GatewayIPv6Addresses.Text);
                tb_GatewayIPv6Addresses.Focus();
                return false;
            }
            return true;
        }
        #endregion

        #region NeighborDiscoverySetup

        /// <summary>
        /// Clears the table first because ShowNeighborDiscoverySetup numbers rows from the current
        /// count.
        /// </summary>
        private void btn_ReadNeighborDiscoverySetup_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            lv_NeighborDiscorySetup.Items.Clear();
            try
            {
                if (ReadNeighborDiscoverySetup())
                {
                    ShowNeighborDiscoverySetup();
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
        /// Copies the class list of rows into Data; the status text uses the group box caption
        /// because this attribute has no single label.
        /// </summary>
        private bool ReadNeighborDiscoverySetup()
        {
            if (iPv6SetupClass != null)
            {
                if (iPv6SetupClass.ReadNeighborDiscoverySetup(dlmsOper))
                {
                    Data.NeighborDiscoverySetup = new List<NeighborDiscoverySetupItem>(iPv6SetupClass.NeighborDiscoverySetup);

                    ShowStatusText(Const.S_Read + gbneighbor_discovery_setup.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Read + gbneighbor_discovery_setup.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// The No. column is Items.Count + 1 at the moment each row is added; after the clear in
        /// the click handler, three rows are numbered 1, 2 and 3.
        /// </summary>
        private void ShowNeighborDiscoverySetup()
        {
            if (iPv6SetupClass != null)
            {
                foreach (NeighborDiscoverySetupItem ndsitem in iPv6SetupClass.NeighborDiscoverySetup)
                {
                    int num = lv_NeighborDiscorySetup.Items.Count + 1;

                    // Column order matches the designer headers: No., max_retry, retry_wait_time,
                    // send_period.
                    String[] tempclient = new String[4] { num.ToString(), ndsitem.RsMaxRetry.ToString(), ndsitem.RsRetryWaitTime.ToString(), ndsitem.RaSendPeriod.ToString() };

                    ListViewItem listViewItem = new ListViewItem(tempclient);
                    this.lv_NeighborDiscorySetup.Items.Add(listViewItem);
                }
            }
        }

        private void btn_SetNeighborDiscoverySetup_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetNeighborDiscoverySetup();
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
        /// Sends every row in the table; conversion errors in FillNeighborDiscoverySetup throw
        /// before the write and are caught by the click handler.
        /// </summary>
        private bool SetNeighborDiscoverySetup()
        {
            if (iPv6SetupClass != null)
            {
                FillNeighborDiscoverySetup();
                if (iPv6SetupClass.SetNeighborDiscoverySetup(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + gbneighbor_discovery_setup.Text + " " + Const.S_Succ);
                    return true;
                }
                ShowStatusText(Const.S_Set + gbneighbor_discovery_setup.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                return false;
            }
            return false;
        }

        /// <summary>
        /// Parses columns 1 to 3 of each row; the No. column is ignored. Max retry must fit a byte
        /// (0 to 255) and both times a UInt16 (0 to 65535): "10000" fits, "70000" throws
        /// OverflowException and aborts the whole set.
        /// </summary>
        private void FillNeighborDiscoverySetup()
        {
            if (iPv6SetupClass != null)
            {
               List<NeighborDiscoverySetupItem> setuplist=new List<NeighborDiscoverySetupItem>();
                foreach (ListViewItem lv in lv_NeighborDiscorySetup.Items)
                {
                    NeighborDiscoverySetupItem temp = new NeighborDiscoverySetupItem();

                    temp.RsMaxRetry = Convert.ToByte(lv.SubItems[1].Text.ToString());
                    temp.RsRetryWaitTime = Convert.ToUInt16(lv.SubItems[2].Text.ToString());
                    temp.RaSendPeriod = Convert.ToUInt16(lv.SubItems[3].Text.ToString());
                    setuplist.Add(temp);
                }

                iPv6SetupClass.NeighborDiscoverySetup = setuplist;

            }
        }

        #endregion

        /// <summary>
        /// Only an exactly empty box is refused; all-space text is accepted, and the text is not
        /// trimmed. No address format check happens here; the row text reaches DecodeResult(4, ...)
        /// only when Set is pressed.
        /// </summary>
        private void btn_AddUnicastIPAddress_Click(object sender, EventArgs e)
        {
            String str = this.tb_UnicastIPAddress.Text;

            if (str == "")
            {
                MessageBox.Show("Please input UnicastIPAddress first");
                tb_UnicastIPAddress.Focus();
                return;
            }

            ListViewItem listViewItem = new ListViewItem(str);
            if (!LvRepeatKeyCheck(this.lv_UnicastIPAddress, str))
                this.lv_UnicastIPAddress.Items.Add(listViewItem);
        }

        /// <summary>
        /// Removes every selected row from the local table only; the meter changes when Set is
        /// pressed.
        /// </summary>
        private void btn_DelUnicastIPAddress_Click(object sender, EventArgs e)
        {
            if (this.lv_UnicastIPAddress.SelectedItems.Count > 0)
            {
                foreach (ListViewItem lv in this.lv_UnicastIPAddress.SelectedItems)
                {
                    if (lv != null) this.lv_UnicastIPAddress.Items.Remove(lv);
                }
            }
            else
            {
                MessageBox.Show("Please select a row from the left table!");
            }
        }

        /// <summary>
        /// Same add logic as the unicast table, for multicast rows; duplicates are refused through
        /// LvRepeatKeyCheck.
        /// </summary>
        private void btn_AddMulticastIPAddress_Click(object sender, EventArgs e)
        {
            String str = this.tb_MulticastIPv6Address.Text;

            if (str == "")
            {
                MessageBox.Show("Please input UnicastIPAddress first");
                tb_MulticastIPv6Address.Focus();
                return;
            }

            ListViewItem listViewItem = new ListViewItem(str);
            if (!LvRepeatKeyCheck(this.lv_MulticastIPAddress, str))
                this.lv_MulticastIPAddress.Items.Add(listViewItem);
        }

        /// <summary>
        /// Removes the selected multicast rows locally; nothing is sent until Set.
        /// </summary>
        private void btn_DelMulticastIPAddress_Click(object sender, EventArgs e)
        {
            if (this.lv_MulticastIPAddress.SelectedItems.Count > 0)
            {
                foreach (ListViewItem lv in this.lv_MulticastIPAddress.SelectedItems)
                {
                    if (lv != null) this.lv_MulticastIPAddress.Items.Remove(lv);
                }
            }
            else
            {
                MessageBox.Show("Please select a row from the left table!");
            }
        }

        /// <summary>
        /// All three boxes must be non-empty, checked in the order wait time, max retry, send
        /// period. Numeric ranges are not checked here; they are enforced by the conversions in
        /// FillNeighborDiscoverySetup at Set time.
        /// </summary>
        private void btn_AddNeighborDiscoverySetup_Click(object sender, EventArgs e)
        {
            String str1 = this.tb_RsRetryWaitTime.Text;
            String str2 = this.tb_RsMaxRetry.Text;
            String str3 = this.tb_RaSendPeriod.Text;
            // The row array is built before the checks, but it is only added after all three
            // checks pass; its number is one more than the current row count.
            int num = lv_NeighborDiscorySetup.Items.Count + 1;
            String[] tempclient = new String[4] { num.ToString(), str2, str1, str3 };

            if (str1 == "")
            {
                MessageBox.Show("Please input RsRetryWaitTime first");
                tb_RsRetryWaitTime.Focus();
                return;
            }
            if (str2 == "")
            {
                MessageBox.Show("Please input RsMaxRetry first");
                tb_RsMaxRetry.Focus();
                return;
            }
            if (str3 == "")
            {
                MessageBox.Show("Please input RaSendPeriod first");
                tb_RaSendPeriod.Focus();
                return;
            }

            ListViewItem listViewItem = new ListViewItem(tempclient);
            if (!LvRepeatKeyCheck(this.lv_NeighborDiscorySetup, str1))
                this.lv_NeighborDiscorySetup.Items.Add(listViewItem);
        }

        /// <summary>
        /// Removes the selected rows locally; the remaining rows keep the numbers they were given
        /// when added.
        /// </summary>
        private void btn_DelNeighborDiscoverySetup_Click(object sender, EventArgs e)
        {
            if (this.lv_NeighborDiscorySetup.SelectedItems.Count > 0)
            {
                foreach (ListViewItem lv in this.lv_NeighborDiscorySetup.SelectedItems)
                {
                    if (lv != null) this.lv_NeighborDiscorySetup.Items.Remove(lv);
                }
            }
            else
            {
                MessageBox.Show("Please select a row from the left table!");
            }
        }

        /// <summary>
        /// Same add logic as the unicast table, for gateway addresses.
        /// </summary>
        private void btn_AddGatewayIPv6Addresses_Click(object sender, EventArgs e)
        {
            String str = this.tb_GatewayIPv6Addresses.Text;

            if (str == "")
            {
                MessageBox.Show("Please input NeighborDiscovery first");
                tb_GatewayIPv6Addresses.Focus();
                return;
            }

            ListViewItem listViewItem = new ListViewItem(str);
            if (!LvRepeatKeyCheck(this.lv_GateWayIPv6Address, str))
                this.lv_GateWayIPv6Address.Items.Add(listViewItem);
        }

        /// <summary>
        /// Removes the selected gateway rows locally; nothing is sent until Set.
        /// </summary>
        private void btn_DelGatewayIPv6Addresses_Click(object sender, EventArgs e)
        {
            if (this.lv_GateWayIPv6Address.SelectedItems.Count > 0)
            {
                foreach (ListViewItem lv in this.lv_GateWayIPv6Address.SelectedItems)
                {
                    if (lv != null) this.lv_GateWayIPv6Address.Items.Remove(lv);
                }
            }
            else
            {
                MessageBox.Show("Please select a row from the left table!");
            }
        }
        /// <summary>
        /// Compares str with the first-column text of each row using ordinal, case-sensitive
        /// equality, shows a message and returns true at the first match. With a row "fe80::1",
        /// adding "fe80::1" is refused but "FE80::1" is accepted; an empty table always returns
        /// false.
        /// </summary>
        private bool LvRepeatKeyCheck(ListView lv, string str)
        {
            for (int i = 0; i < lv.Items.Count; i++)
            {
                if (lv.Items[i].Text == str)
                {
                    MessageBox.Show("The table left already has this item");
                    return true;
                }
            }
            return false;
        }

        private void tabControl2_SelectedIndexChanged(object sender, EventArgs e)
        {

        }
    }
}
