/*
 * Reads and writes a meter's tariff settings through a DLMSOperator across three tabs: tabPage1
 * shows the active tariff, pagPassive shows the passive tariff and can edit it, and pagKPay writes
 * a stored passive tariff picked by name. Every meter call goes through the single
 * abeleTariffClass instance. Each Read_* call fills one of its properties, which is then copied
 * into text boxes, radio buttons, date controls and list views whose items keep the profile struct
 * in Tag. Writing runs the other way: btn_Set_Click loads either the pagPassive controls or the
 * selected stored tariff into that instance, then calls the name, parameter and activate-time
 * setters in that order. On load the form reads the meter number, keeps only stored tariffs whose
 * MeterNo matches it, and reads a config flag that decides whether Set appears on pagPassive.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Forms.Read;
using BLL;
using DAL;
using Utils;
using Newtonsoft.Json;
using Melsazo.DLMS;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class AbeleTariffForm : TabPageForm 
    {
        /// <summary>
        /// Stored tariffs whose MeterNo equals the serial read at load, kept in the same order as
        /// the names added to cbKpayTariffName; cbKpayTariffName_SelectedIndexChanged searches this
        /// list by name to turn a combo pick back into a tariff object.
        /// </summary>
        private List<AbelePassiveTariffClass> lstAbelePassiveTariffOfMeterNo = new List<AbelePassiveTariffClass>();
        /// <summary>
        /// The tariff behind the current cbKpayTariffName pick. btn_Set_Click refuses to write on
        /// pagKPay while this is null, and the combo handler clears it before each lookup, so it is
        /// non-null only after a successful match and display.
        /// </summary>
        private AbelePassiveTariffClass selectedKPayAbelePassiveTariff = null;

        /// <summary>
        /// Kept so that FillTariffNameByMeterNo can read the meter number on load with the same
        /// connection that abeleTariffClass uses.
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// State shared by the read and write paths: Read_* methods leave their results in its
        /// properties, and Set_* methods send whatever those properties hold when they are called,
        /// so each Set step assigns its fields just before the call.
        /// </summary>
        private AbeleTariffClass abeleTariffClass;
        /// <summary>
        /// Filled from the config file in AbeleTariffForm_Load; it controls whether btn_Set appears
        /// only when pagPassive (tab index 1) is selected.
        /// </summary>
        private bool IsShowPassiveSetButton = false;

        public AbeleTariffForm(DLMSOperator dlmsoper)
        {
            // Must run first so that every designer control exists before any handler or field
            // setup touches it.
            InitializeComponent();
            dlmsOper = dlmsoper;
            // Built on the same operator passed in, so reads and writes use the connection the
            // caller opened.
            abeleTariffClass = new AbeleTariffClass(dlmsOper);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the whole read with the clicked button; End sits
            // in finally, so it runs even when a read throws.
            Global.Start((Button)sender, this);

            try
            {
                // Six reads in a fixed order: logical name, active parameter, active name, passive
                // parameter, passive name, passive activate time. Each helper catches and reports
                // its own errors, so one failed read does not stop the ones after it.
                ReadLogicalName();
                ReadActiveTariffParameter();
                ReadActiveTariffName();

                ReadPassiveTariffParameter();
                ReadPassiveTariffName();
                ReadPassiveActivateTime(true);
            }
            catch (System.Exception ex)
            {
                // Only reached by exceptions that escape the helpers, since each Read* method
                // already has its own catch.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void ReadLogicalName()
        {
            try
            {
                // Read_logical_name reports success as a bool and leaves the value in
                // abeleTariffClass.logical_name; on false the text box keeps its earlier content.
                if (abeleTariffClass.Read_logical_name() == true)
                {
                    txlogical_name.Text = abeleTariffClass.logical_name;
                    ShowStatusText("Read Logical name " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read Logical name " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        private void ReadActiveTariffParameter()
        {
            try
            {
                if (abeleTariffClass.Read_tariff_parameter_active() == true)
                {
                    // Charges_mode 1 selects kVAh and any other value, including 0, selects kWh.
                    // The two buttons share panel3, so checking one clears the other.
                    if (abeleTariffClass.tariff_parameter_active.Charges_mode == 1)
                    {
                        rbActiveChargeMode1kVAh.Checked = true;
                    }
                    else
                    {
                        rbActiveChargeMode0kWh.Checked = true;
                    }

                    txActiveFixed_charges_total.Text = abeleTariffClass.tariff_parameter_active.Fixed_charges_total.ToString();
                    txActiveMains_free_total.Text = abeleTariffClass.tariff_parameter_active.Mains_free_total.ToString();
                    txActiveDG_free_total.Text = abeleTariffClass.tariff_parameter_active.DG_free_total.ToString();
                    // Only the time of day is taken from the deduction value. The four date parts
                    // are passed as "FF", and the designer hides day, month, year and week on this
                    // control.
                    cdt_ActiveFixed_charges_total_Deduction.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime("FF", "FF", "FF", "FF", abeleTariffClass.tariff_parameter_active.Fixed_charges_total_Deduction.Hour, abeleTariffClass.tariff_parameter_active.Fixed_charges_total_Deduction.Minute, abeleTariffClass.tariff_parameter_active.Fixed_charges_total_Deduction.Second);

                    // Cleared before refilling so that repeated reads replace rows instead of
                    // adding to them. A null or empty Penalty list leaves the view empty.
                    lvActivePenalty.Items.Clear();
                    if (abeleTariffClass.tariff_parameter_active.Penalty != null && abeleTariffClass.tariff_parameter_active.Penalty.Count > 0)
                    {
                        foreach (struct_Penalty_profile penalty_profile in abeleTariffClass.tariff_parameter_active.Penalty)
                        {
                            ListViewItem item = new ListViewItem();
                            // The struct in Tag is the real data; FillListItem only draws it as
                            // text, and SetPassiveTariffParameter later reads Tag back rather than
                            // the displayed columns.
                            item.Tag = penalty_profile;
                            lvActivePenalty.Items.Add(item);
                            // Added to the view before it is drawn; FillListItem needs only the
                            // item, so the order of these two calls does not change the result.
                            FillListItem(item);
                        }
                    }

                    // Same clear-and-fill pattern for the mains unit-charge profiles, one row per
                    // struct_Unit_charges_profile.
                    lvActiveMainsUnitCharges.Items.Clear();
                    if (abeleTariffClass.tariff_parameter_active.Mains_unit_charges != null && abeleTariffClass.tariff_parameter_active.Mains_unit_charges.Count > 0)
                    {
                        foreach (struct_Unit_charges_profile mains_unit_charges_profile in abeleTariffClass.tariff_parameter_active.Mains_unit_charges)
                        {
                            ListViewItem item = new ListViewItem();
                            item.Tag = mains_unit_charges_profile;
                            lvActiveMainsUnitCharges.Items.Add(item);
                            FillListItem(item);
                        }
                    }

                    // Same again for the DG unit-charge profiles.
                    lvActiveDGUnitCharges.Items.Clear();
                    if (abeleTariffClass.tariff_parameter_active.DG_unit_charges != null && abeleTariffClass.tariff_parameter_active.DG_unit_charges.Count > 0)
                    {
                        foreach (struct_Unit_charges_profile dg_unit_charges_profile in abeleTariffClass.tariff_parameter_active.DG_unit_charges)
                        {
                            ListViewItem item = new ListViewItem();
                            item.Tag = dg_unit_charges_profile;
                            lvActiveDGUnitCharges.Items.Add(item);
                            FillListItem(item);
                        }
                    }

                    ShowStatusText("Read Active Tariff Parameter " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    // On a false return every control on the page keeps the values from the
                    // previous successful read.
                    ShowStatusText("Read Active Tariff Parameter " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        private void ReadActiveTariffName()
        {
            try
            {
                // On success the name is in abeleTariffClass.tariff_name_active.
                if (abeleTariffClass.Read_tariff_name_active() == true)
                {
                    txtariff_name_active.Text = abeleTariffClass.tariff_name_active;
                    ShowStatusText("Read Active Tariff Name " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read Active Tariff Name " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        private void ReadPassiveTariffParameter()
        {
            try
            {
                if (abeleTariffClass.Read_tariff_parameter_passive() == true)
                {
                    // Same mapping as the active read: 1 selects kVAh and anything else selects
                    // kWh, here on the pagPassive radio buttons.
                    if (abeleTariffClass.tariff_parameter_passive.Charges_mode == 1)
                    {
                        rbPassiveChargeMode1kVAh.Checked = true;
                    }
                    else
                    {
                        rbPassiveChargeMode0kWh.Checked = true;
                    }

                    txPassiveFixed_charges_total.Text = abeleTariffClass.tariff_parameter_passive.Fixed_charges_total.ToString();
                    txPassiveMains_free_total.Text = abeleTariffClass.tariff_parameter_passive.Mains_free_total.ToString();
                    txPassiveDG_free_total.Text = abeleTariffClass.tariff_parameter_passive.DG_free_total.ToString();
                    // Time of day only, with the date parts set to "FF", as on the active page.
                    cdt_PassiveFixed_charges_total_Deduction.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime("FF", "FF", "FF", "FF", abeleTariffClass.tariff_parameter_passive.Fixed_charges_total_Deduction.Hour, abeleTariffClass.tariff_parameter_passive.Fixed_charges_total_Deduction.Minute, abeleTariffClass.tariff_parameter_passive.Fixed_charges_total_Deduction.Second);

                    // These passive lists are what SetPassiveTariffParameter sends back, so
                    // reading from the meter throws away any unsaved Add, Modify or Del edits.
                    lvPassivePenalty.Items.Clear();
                    if (abeleTariffClass.tariff_parameter_passive.Penalty != null && abeleTariffClass.tariff_parameter_passive.Penalty.Count > 0)
                    {
                        foreach (struct_Penalty_profile penalty_profile in abeleTariffClass.tariff_parameter_passive.Penalty)
                        {
                            ListViewItem item = new ListViewItem();
                            item.Tag = penalty_profile;
                            lvPassivePenalty.Items.Add(item);
                            FillListItem(item);
                        }
                    }

                    lvPassiveMainsUnitCharges.Items.Clear();
                    if (abeleTariffClass.tariff_parameter_passive.Mains_unit_charges != null && abeleTariffClass.tariff_parameter_passive.Mains_unit_charges.Count > 0)
                    {
                        foreach (struct_Unit_charges_profile mains_unit_charges_profile in abeleTariffClass.tariff_parameter_passive.Mains_unit_charges)
                        {
                            ListViewItem item = new ListViewItem();
                            item.Tag = mains_unit_charges_profile;
                            lvPassiveMainsUnitCharges.Items.Add(item);
                            FillListItem(item);
                        }
                    }

                    lvPassiveDGUnitCharges.Items.Clear();
                    if (abeleTariffClass.tariff_parameter_passive.DG_unit_charges != null && abeleTariffClass.tariff_parameter_passive.DG_unit_charges.Count > 0)
                    {
                        foreach (struct_Unit_charges_profile dg_unit_charges_profile in abeleTariffClass.tariff_parameter_passive.DG_unit_charges)
                        {
                            ListViewItem item = new ListViewItem();
                            item.Tag = dg_unit_charges_profile;
                            lvPassiveDGUnitCharges.Items.Add(item);
                            FillListItem(item);
                        }
                    }

                    ShowStatusText("Read Passive Tariff Parameter " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read Passive Tariff Parameter " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        private void ReadPassiveTariffName()
        {
            try
            {
                if (abeleTariffClass.Read_tariff_name_passive() == true)
                {
                    txtariff_name_passive.Text = abeleTariffClass.tariff_name_passive;
                    ShowStatusText("Read Passive Tariff Name " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Read Passive Tariff Name " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// isShowStatus suppresses only the success and failure messages; an exception is always
        /// reported in the catch.
        /// </summary>
        private void ReadPassiveActivateTime(bool isShowStatus = true)
        {
            try
            {
                if (abeleTariffClass.Read_activate_passive_value_time() == true)
                {
                    // Unlike the deduction controls, this copies every date part, including day of
                    // week, into cdt_PassiveActivateTime.
                    cdt_PassiveActivateTime.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime(abeleTariffClass.activate_passive_value_time.Year, abeleTariffClass.activate_passive_value_time.Month, abeleTariffClass.activate_passive_value_time.Dayofmonth, abeleTariffClass.activate_passive_value_time.Dayofweek, abeleTariffClass.activate_passive_value_time.Hour, abeleTariffClass.activate_passive_value_time.Minute, abeleTariffClass.activate_passive_value_time.Seconds);
                    // ClockStatus "09" leaves the radio unchecked and any other value checks it.
                    // rbTimeStatus_CheckedChanged then enables or disables cdt_PassiveActivateTime
                    // to match, which in turn decides whether btn_Set_Click will write on
                    // pagPassive.
                    rbTimeStatus.Checked = abeleTariffClass.activate_passive_value_time.ClockStatus == "09" ? false : true;

                    if (isShowStatus) { ShowStatusText("Read Passive Activate Time " + Const.S_Succ, en_state.en_normal); }
                }
                else
                {
                    if (isShowStatus) { ShowStatusText("Read Passive Activate Time " + Const.S_Fail, en_state.en_error); }
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        private void btnActivePenaltyAdd_Click(object sender, EventArgs e)
        {
            // Trim is used only for the emptiness test; the untrimmed text goes to the conversion,
            // whose integer parsing accepts leading and trailing spaces.
            if (string.IsNullOrEmpty(txActivePenaltyDaysCount.Text.Trim()) || string.IsNullOrEmpty(txActivePenaltyNegativeBalance.Text.Trim()))
            {
                ShowStatusText("Please input Days Count and Negative Balance." + Const.S_Fail, en_state.en_warning);
                // Focus moves to the Days Count box even when only Negative Balance is blank.
                txActivePenaltyDaysCount.Focus();
                return;
            }

            // New rows go to the end of the list, and rows are sent to the meter in list order.
            ListViewItem item = new ListViewItem();
            item.Tag = get_struct_Penalty_profile(txActivePenaltyDaysCount.Text, txActivePenaltyNegativeBalance.Text);
            lvActivePenalty.Items.Add(item);

            FillListItem(item);
        }

        /// <summary>
        /// Turns two text fields into a penalty profile. The Convert calls throw FormatException on
        /// non-numeric text and OverflowException outside the target range.
        /// </summary>
        private struct_Penalty_profile get_struct_Penalty_profile(string daysCount, string negativeBalance)
        {
            struct_Penalty_profile profile = new struct_Penalty_profile();
            // Unsigned 16-bit: "30" gives 30, while "-1" or "70000" throws OverflowException.
            profile.Days_count = Convert.ToUInt16(daysCount);
            // Signed 16-bit, so a negative balance is allowed: "-250" gives -250. The range is
            // -32768 to 32767.
            profile.Negative_balance = Convert.ToInt16(negativeBalance);

            return profile;
        }

        /// <summary>
        /// Builds a unit-charge row with the same conversion rules as the penalty builder.
        /// </summary>
        private struct_Unit_charges_profile get_struct_Unit_charges_profile(string Range, string Price)
        {
            struct_Unit_charges_profile profile = new struct_Unit_charges_profile();
            // Unsigned 16-bit: "100" gives 100, and a negative or over-65535 value throws
            // OverflowException.
            profile.Range = Convert.ToUInt16(Range);
            // Signed 16-bit, so "-5" is accepted.
            profile.Price = Convert.ToInt16(Price);

            return profile;
        }

        /// <summary>
        /// Draws the struct in Tag as two columns: the first field as the item text and the second
        /// as the only sub-item.
        /// </summary>
        private void FillListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                // Clearing first means a redraw after Modify leaves exactly two columns instead of
                // adding a third.
                item.SubItems.Clear();

                // The Tag type chooses the column layout. A Tag of any other type leaves the item
                // with its sub-items cleared and nothing written.
                if (item.Tag is struct_Penalty_profile)
                {
                    struct_Penalty_profile profile = (struct_Penalty_profile)item.Tag;
                    item.Text = profile.Days_count.ToString();
                    item.SubItems.Add(profile.Negative_balance.ToString());
                }
                else if (item.Tag is struct_Unit_charges_profile)
                {
                    struct_Unit_charges_profile profile = (struct_Unit_charges_profile)item.Tag;
                    item.Text = profile.Range.ToString();
                    item.SubItems.Add(profile.Price.ToString());
                }
            }
        }

        private void btnActivePenaltyModify_Click(object sender, EventArgs e)
        {
            // Modify needs a selected row; with none, only a status message is shown and nothing
            // changes.
            if (lvActivePenalty.SelectedItems.Count == 0)
            {
                ShowStatusText("Please select penalty item to modify.");
                return;
            }

            if (string.IsNullOrEmpty(txActivePenaltyDaysCount.Text.Trim()) || string.IsNullOrEmpty(txActivePenaltyNegativeBalance.Text.Trim()))
            {
                ShowStatusText("Please input Days Count and Negative Balance." + Const.S_Fail, en_state.en_warning);
                txActivePenaltyDaysCount.Focus();
                return;
            }

            // The designer does not turn off multi-select, so when several rows are selected only
            // the first in SelectedItems is changed.
            ListViewItem item = lvActivePenalty.SelectedItems[0];
            // The Tag gets a newly built struct rather than an edited one, so FillListItem must
            // run afterwards to update the shown text.
            item.Tag = get_struct_Penalty_profile(txActivePenaltyDaysCount.Text, txActivePenaltyNegativeBalance.Text);

            FillListItem(item);
        }

        private void btnActivePenaltyDel_Click(object sender, EventArgs e)
        {
            // Shares Del_ListViewItem with the other five Del buttons.
            Del_ListViewItem(lvActivePenalty);
        }

        /// <summary>
        /// Removes only the first selected row. With no selection it does nothing and shows no
        /// message.
        /// </summary>
        private void Del_ListViewItem(ListView lst)
        {
            if (lst.SelectedItems.Count > 0)
            {
                lst.Items.Remove(lst.SelectedItems[0]);
            }
        }

        /// <summary>
        /// Same validate, build, append and draw steps as the penalty Add, but builds a unit-charge
        /// profile from Range and Price for the mains list.
        /// </summary>
        private void btnActiveMainsUnitChargesAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txActiveMainsUnitChargesRange.Text.Trim()) || string.IsNullOrEmpty(txActiveMainsUnitChargesPrice.Text.Trim()))
            {
                ShowStatusText("Please input Range and Price." + Const.S_Fail, en_state.en_warning);
                txActiveMainsUnitChargesRange.Focus();
                return;
            }

            ListViewItem item = new ListViewItem();
            item.Tag = get_struct_Unit_charges_profile(txActiveMainsUnitChargesRange.Text, txActiveMainsUnitChargesPrice.Text);
            lvActiveMainsUnitCharges.Items.Add(item);

            FillListItem(item);
        }

        /// <summary>
        /// DG variant of the unit-charge Add; it writes to lvActiveDGUnitCharges.
        /// </summary>
        private void btnActiveDGUnitChargesAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txActiveDGUnitChargesRange.Text.Trim()) || string.IsNullOrEmpty(txActiveDGUnitChargesPrice.Text.Trim()))
            {
                ShowStatusText("Please input Range and Price." + Const.S_Fail, en_state.en_warning);
                txActiveDGUnitChargesRange.Focus();
                return;
            }

            ListViewItem item = new ListViewItem();
            item.Tag = get_struct_Unit_charges_profile(txActiveDGUnitChargesRange.Text, txActiveDGUnitChargesPrice.Text);
            lvActiveDGUnitCharges.Items.Add(item);

            FillListItem(item);
        }

        /// <summary>
        /// Replaces the Tag of the first selected mains row with a profile built from the Range and
        /// Price boxes.
        /// </summary>
        private void btnActiveMainsUnitChargesModify_Click(object sender, EventArgs e)
        {
            if (lvActiveMainsUnitCharges.SelectedItems.Count == 0)
            {
                ShowStatusText("Please select penalty item to modify.");
                return;
            }

            if (string.IsNullOrEmpty(txActiveMainsUnitChargesRange.Text.Trim()) || string.IsNullOrEmpty(txActiveMainsUnitChargesPrice.Text.Trim()))
            {
                ShowStatusText("Please input Range and Price." + Const.S_Fail, en_state.en_warning);
                txActiveMainsUnitChargesRange.Focus();
                return;
            }

            ListViewItem item = lvActiveMainsUnitCharges.SelectedItems[0];
            item.Tag = get_struct_Unit_charges_profile(txActiveMainsUnitChargesRange.Text, txActiveMainsUnitChargesPrice.Text);

            FillListItem(item);
        }

        /// <summary>
        /// DG variant of the unit-charge Modify.
        /// </summary>
        private void btnActiveDGUnitChargesModify_Click(object sender, EventArgs e)
        {
            if (lvActiveDGUnitCharges.SelectedItems.Count == 0)
            {
                ShowStatusText("Please select penalty item to modify.");
                return;
            }

            if (string.IsNullOrEmpty(txActiveDGUnitChargesRange.Text.Trim()) || string.IsNullOrEmpty(txActiveDGUnitChargesPrice.Text.Trim()))
            {
                ShowStatusText("Please input Range and Price." + Const.S_Fail, en_state.en_warning);
                txActiveDGUnitChargesRange.Focus();
                return;
            }

            ListViewItem item = lvActiveDGUnitCharges.SelectedItems[0];
            item.Tag = get_struct_Unit_charges_profile(txActiveDGUnitChargesRange.Text, txActiveDGUnitChargesPrice.Text);

            FillListItem(item);
        }

        private void btnActiveMainsUnitChargesDel_Click(object sender, EventArgs e)
        {
            Del_ListViewItem(lvActiveMainsUnitCharges);
        }

        private void btnActiveDGUnitChargesDel_Click(object sender, EventArgs e)
        {
            Del_ListViewItem(lvActiveDGUnitCharges);
        }

        /// <summary>
        /// Passive penalty Add. Rows added to the pagPassive lists become the Penalty,
        /// Mains_unit_charges and DG_unit_charges data that SetPassiveTariffParameter writes.
        /// </summary>
        private void btnPassivePenaltyAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txPassivePenaltyDaysCount.Text.Trim()) || string.IsNullOrEmpty(txPassivePenaltyNegativeBalance.Text.Trim()))
            {
                ShowStatusText("Please input Days Count and Negative Balance." + Const.S_Fail, en_state.en_warning);
                txPassivePenaltyDaysCount.Focus();
                return;
            }

            ListViewItem item = new ListViewItem();
            item.Tag = get_struct_Penalty_profile(txPassivePenaltyDaysCount.Text, txPassivePenaltyNegativeBalance.Text);
            lvPassivePenalty.Items.Add(item);

            FillListItem(item);
        }

        /// <summary>
        /// Passive penalty Modify; same selection and input checks as the active version.
        /// </summary>
        private void btnPassivePenaltyModify_Click(object sender, EventArgs e)
        {
            if (lvPassivePenalty.SelectedItems.Count == 0)
            {
                ShowStatusText("Please select penalty item to modify.");
                return;
            }

            if (string.IsNullOrEmpty(txPassivePenaltyDaysCount.Text.Trim()) || string.IsNullOrEmpty(txPassivePenaltyNegativeBalance.Text.Trim()))
            {
                ShowStatusText("Please input Days Count and Negative Balance." + Const.S_Fail, en_state.en_warning);
                txPassivePenaltyDaysCount.Focus();
                return;
            }

            ListViewItem item = lvPassivePenalty.SelectedItems[0];
            item.Tag = get_struct_Penalty_profile(txPassivePenaltyDaysCount.Text, txPassivePenaltyNegativeBalance.Text);

            FillListItem(item);
        }

        private void btnPassivePenaltyDel_Click(object sender, EventArgs e)
        {
            Del_ListViewItem(lvPassivePenalty);
        }

        /// <summary>
        /// Passive mains unit-charge Add, feeding Mains_unit_charges on the next Set.
        /// </summary>
        private void btnPassiveMainsUnitChargesAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txPassiveMainsUnitChargesRange.Text.Trim()) || string.IsNullOrEmpty(txPassiveMainsUnitChargesPrice.Text.Trim()))
            {
                ShowStatusText("Please input Range and Price." + Const.S_Fail, en_state.en_warning);
                txPassiveMainsUnitChargesRange.Focus();
                return;
            }

            ListViewItem item = new ListViewItem();
            item.Tag = get_struct_Unit_charges_profile(txPassiveMainsUnitChargesRange.Text, txPassiveMainsUnitChargesPrice.Text);
            lvPassiveMainsUnitCharges.Items.Add(item);

            FillListItem(item);
        }

        /// <summary>
        /// Passive mains unit-charge Modify.
        /// </summary>
        private void btnPassiveMainsUnitChargesModify_Click(object sender, EventArgs e)
        {
            if (lvPassiveMainsUnitCharges.SelectedItems.Count == 0)
            {
                ShowStatusText("Please select penalty item to modify.");
                return;
            }

            if (string.IsNullOrEmpty(txPassiveMainsUnitChargesRange.Text.Trim()) || string.IsNullOrEmpty(txPassiveMainsUnitChargesPrice.Text.Trim()))
            {
                ShowStatusText("Please input Range and Price." + Const.S_Fail, en_state.en_warning);
                txPassiveMainsUnitChargesRange.Focus();
                return;
            }

            ListViewItem item = lvPassiveMainsUnitCharges.SelectedItems[0];
            item.Tag = get_struct_Unit_charges_profile(txPassiveMainsUnitChargesRange.Text, txPassiveMainsUnitChargesPrice.Text);

            FillListItem(item);
        }

        private void btnPassiveMainsUnitChargesDel_Click(object sender, EventArgs e)
        {
            Del_ListViewItem(lvPassiveMainsUnitCharges);
        }

        /// <summary>
        /// Passive DG unit-charge Add, feeding DG_unit_charges on the next Set.
        /// </summary>
        private void btnPassiveDGUnitChargesAdd_Click(object sender, EventArgs e)
        {
            if (string.IsNullOrEmpty(txPassiveDGUnitChargesRange.Text.Trim()) || string.IsNullOrEmpty(txPassiveDGUnitChargesPrice.Text.Trim()))
            {
                ShowStatusText("Please input Range and Price." + Const.S_Fail, en_state.en_warning);
                txPassiveDGUnitChargesRange.Focus();
                return;
            }

            ListViewItem item = new ListViewItem();
            item.Tag = get_struct_Unit_charges_profile(txPassiveDGUnitChargesRange.Text, txPassiveDGUnitChargesPrice.Text);
            lvPassiveDGUnitCharges.Items.Add(item);

            FillListItem(item);
        }

        /// <summary>
        /// Passive DG unit-charge Modify.
        /// </summary>
        private void btnPassiveDGUnitChargesModify_Click(object sender, EventArgs e)
        {
            if (lvPassiveDGUnitCharges.SelectedItems.Count == 0)
            {
                ShowStatusText("Please select penalty item to modify.");
                return;
            }

            if (string.IsNullOrEmpty(txPassiveDGUnitChargesRange.Text.Trim()) || string.IsNullOrEmpty(txPassiveDGUnitChargesPrice.Text.Trim()))
            {
                ShowStatusText("Please input Range and Price." + Const.S_Fail, en_state.en_warning);
                txPassiveDGUnitChargesRange.Focus();
                return;
            }

            ListViewItem item = lvPassiveDGUnitCharges.SelectedItems[0];
            item.Tag = get_struct_Unit_charges_profile(txPassiveDGUnitChargesRange.Text, txPassiveDGUnitChargesPrice.Text);

            FillListItem(item);
        }

        private void btnPassiveDGUnitChargesDel_Click(object sender, EventArgs e)
        {
            Del_ListViewItem(lvPassiveDGUnitCharges);
        }


        /// <summary>
        /// The designer's SetChildIndex calls leave the pages in the order tabPage1, pagPassive,
        /// pagKPay, so indexes 0, 1 and 2 map to active, passive and pagKPay. Any other index
        /// leaves the buttons as they are.
        /// </summary>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    // The active page is read-only here, so Set is hidden.
                    btn_read.Visible = true;
                    btn_Set.Visible = false;
                    break;
                case 1:
                    panel1.Visible = true;
                    btn_read.Visible = true;
                    // Set appears on pagPassive only when the config flag read at load is true.
                    btn_Set.Visible = IsShowPassiveSetButton;
                    break;
                case 2:
                    // pagKPay has no read path, since its controls are filled from
                    // cbKpayTariffName, so only Set is shown.
                    btn_read.Visible = false;
                   btn_Set.Visible = true;
                    break;
            }
        }

        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);

            try
            {
                // The selected page chooses the data source. On tabPage1 neither branch runs, so a
                // click there writes nothing.
                if (tabControl1.SelectedTab == pagPassive)
                {
                    // cdt_PassiveActivateTime.Enabled follows rbTimeStatus.Checked through its
                    // CheckedChanged handler, so this requires the Time Status radio to be checked
                    // first.
                    if (cdt_PassiveActivateTime.Enabled == false)
                    {
                        ShowStatusText("Please set Valid Time Status and input Passive Tariff Activate Time.", en_state.en_warning);
                        // Returning inside try still runs the finally block, so Global.End is
                        // called on this early exit.
                        return;
                    }

                    // Name, then parameter, then activate time. Each setter catches its own
                    // errors, so a failed step does not stop the later ones.
                    SetPassiveTariffName();
                    SetPassiveTariffParameter();
                    SetPassiveTariffActivateTime();
                }
                else if (tabControl1.SelectedTab == pagKPay)
                {
                    if (selectedKPayAbelePassiveTariff == null)
                    {
                        ShowStatusText("Please select K-PAY Tariff Name.", en_state.en_warning);
                        return;
                    }
                    // Same three-step order as pagPassive, but the values come from
                    // selectedKPayAbelePassiveTariff instead of the on-screen fields.
                    SetKPayPassiveTariffName();
                    SetKPayPassiveTariffParameter();
                    SetKPayPassiveTariffActivateTime();
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        private void SetPassiveTariffName()
        {
            try
            {
                // The text is taken as typed, empty or not; no length or content check is made
                // here.
                abeleTariffClass.tariff_name_passive = txtariff_name_passive.Text;
                if (abeleTariffClass.Set_tariff_name_passive() == true)
                {
                    ShowStatusText("Set Passive Tariff Name " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set Passive Tariff Name " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        private void SetPassiveTariffParameter()
        {
            try
            {
                // 0 only when the kWh button is checked. If neither button is checked, the mode
                // sent is 1.
                abeleTariffClass.tariff_parameter_passive.Charges_mode = (byte)(rbPassiveChargeMode0kWh.Checked ? 0 : 1);
                // An empty, negative or non-numeric value throws before
                // Set_tariff_parameter_passive is called. The catch at the end reports it, but
                // fields already assigned above stay changed in abeleTariffClass.
                abeleTariffClass.tariff_parameter_passive.Fixed_charges_total = Convert.ToUInt32(txPassiveFixed_charges_total.Text);
                // Hundredths are included when writing, while the read path fills the control with
                // only hour, minute and second.
                abeleTariffClass.tariff_parameter_passive.Fixed_charges_total_Deduction = new Melsazo.DLMS.CustomTime(cdt_PassiveFixed_charges_total_Deduction.CustomDateTime.Hour, cdt_PassiveFixed_charges_total_Deduction.CustomDateTime.Minute, cdt_PassiveFixed_charges_total_Deduction.CustomDateTime.Seconds, cdt_PassiveFixed_charges_total_Deduction.CustomDateTime.Hundredseconds);
                // Signed 32-bit for both free totals, unlike the unsigned fixed-charges total.
                abeleTariffClass.tariff_parameter_passive.Mains_free_total = Convert.ToInt32(txPassiveMains_free_total.Text);
                abeleTariffClass.tariff_parameter_passive.DG_free_total = Convert.ToInt32(txPassiveDG_free_total.Text);

                // An empty list is sent as null rather than as an empty list; the same rule
                // applies to both unit-charge lists below.
                if (lvPassivePenalty.Items.Count == 0)
                {
                    abeleTariffClass.tariff_parameter_passive.Penalty = null;
                }
                else
                {
                    abeleTariffClass.tariff_parameter_passive.Penalty = new List<struct_Penalty_profile>();
                    foreach (ListViewItem item in lvPassivePenalty.Items)
                    {
                        // The cast relies on every row in this view having been built by this
                        // form, so each Tag is a struct_Penalty_profile.
                        abeleTariffClass.tariff_parameter_passive.Penalty.Add((struct_Penalty_profile)item.Tag);
                    }
                }

                if (lvPassiveMainsUnitCharges.Items.Count == 0)
                {
                    abeleTariffClass.tariff_parameter_passive.Mains_unit_charges = null;
                }
                else
                {
                    abeleTariffClass.tariff_parameter_passive.Mains_unit_charges = new List<struct_Unit_charges_profile>();
                    foreach (ListViewItem item in lvPassiveMainsUnitCharges.Items)
                    {
                        abeleTariffClass.tariff_parameter_passive.Mains_unit_charges.Add((struct_Unit_charges_profile)item.Tag);
                    }
                }

                if (lvPassiveDGUnitCharges.Items.Count == 0)
                {
                    abeleTariffClass.tariff_parameter_passive.DG_unit_charges = null;
                }
                else
                {
                    abeleTariffClass.tariff_parameter_passive.DG_unit_charges = new List<struct_Unit_charges_profile>();
                    foreach (ListViewItem item in lvPassiveDGUnitCharges.Items)
                    {
                        abeleTariffClass.tariff_parameter_passive.DG_unit_charges.Add((struct_Unit_charges_profile)item.Tag);
                    }
                }

                // Only sent once all fields and lists have been built; any conversion failure
                // above skips this call.
                if (abeleTariffClass.Set_tariff_parameter_passive() == true)
                {
                    ShowStatusText("Set Passive Tariff Parameter " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set Passive Tariff Parameter " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }


        private void SetPassiveTariffActivateTime()
        {
            try
            {
                // Every date part is copied from the control, including day of week.
                abeleTariffClass.activate_passive_value_time = new Melsazo.DLMS.CustomDateTime(cdt_PassiveActivateTime.CustomDateTime.Year, cdt_PassiveActivateTime.CustomDateTime.Month, cdt_PassiveActivateTime.CustomDateTime.Dayofmonth, cdt_PassiveActivateTime.CustomDateTime.Dayofweek, cdt_PassiveActivateTime.CustomDateTime.Hour, cdt_PassiveActivateTime.CustomDateTime.Minute, cdt_PassiveActivateTime.CustomDateTime.Seconds);
                // "00" when checked and "09" otherwise. On the path from btn_Set_Click the radio
                // must be checked, so "00" is what gets written.
                abeleTariffClass.activate_passive_value_time.ClockStatus = rbTimeStatus.Checked ? "00" : "09";
                // Taken before the write, so the past-time check below compares against the moment
                // the write began.
                DateTime now = DateTime.Now;
                if (abeleTariffClass.Set_activate_passive_value_time() == true)
                {
                    ShowStatusText("Set Passive Tariff Activate Time " + Const.S_Succ, en_state.en_normal);
                    try
                    {
                        // Day of week is not used here. A part that does not convert to an int, or
                        // an impossible date such as day 31 in a 30-day month, lands in the catch
                        // below.
                        DateTime dt02 = new DateTime(Convert.ToInt32(cdt_PassiveActivateTime.CustomDateTime.Year), Convert.ToInt32(cdt_PassiveActivateTime.CustomDateTime.Month), Convert.ToInt32(cdt_PassiveActivateTime.CustomDateTime.Dayofmonth), Convert.ToInt32(cdt_PassiveActivateTime.CustomDateTime.Hour), Convert.ToInt32(cdt_PassiveActivateTime.CustomDateTime.Minute), Convert.ToInt32(cdt_PassiveActivateTime.CustomDateTime.Seconds));
                        // Example: an activate time one hour before now makes Compare return 1, so
                        // the radio is cleared. A time later than now keeps it checked.
                        if (DateTime.Compare(now, dt02) > 0)
                        {
                            // Unchecking disables cdt_PassiveActivateTime through the handler, so
                            // the next Set on pagPassive requires checking Time Status again.
                            rbTimeStatus.Checked = false;
                        }
                        
                    }
                    catch
                    {
                        // A date that cannot be built is treated the same as a past one.
                        rbTimeStatus.Checked = false;
                    }
                }
                else
                {
                    ShowStatusText("Set Passive Tariff Activate Time " + Const.S_Fail, en_state.en_error);       
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// The only link between the radio and the date control. rbTimeStatus is the only radio
        /// button in panel7, so clicking can only check it; it is cleared only by
        /// ReadPassiveActivateTime and SetPassiveTariffActivateTime.
        /// </summary>
        private void rbTimeStatus_CheckedChanged(object sender, EventArgs e)
        {
            if (rbTimeStatus.Checked)
            {
                cdt_PassiveActivateTime.Enabled = true;
            }
            else
            {
                cdt_PassiveActivateTime.Enabled = false;
            }
        }

        private void AbeleTariffForm_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs a meter read while the form loads. Any exception is swallowed, and an
                // exception here skips GetIsShowPassiveSetButton, leaving the flag false.
                FillTariffNameByMeterNo();

                GetIsShowPassiveSetButton();
            }
            catch { }
        }

        private void GetIsShowPassiveSetButton()
        {
            IniFile ini = new IniFile(Global.ConfigIniFilePath);
            try
            {
                // Read from section TariffDownloadFromKPay, key IsShowPassiveSetButton, with false
                // used when no value is read.
                IsShowPassiveSetButton = ini.ReadBool("TariffDownloadFromKPay", "IsShowPassiveSetButton", false);
            }
            finally
            {
                ini = null;
            }
        }

        private void FillTariffNameByMeterNo()
        {
            string _serialinmeter = string.Empty;

            // If the meter number cannot be read, nothing is loaded and cbKpayTariffName stays
            // empty; ReadMeterNo has already shown the reason.
            if (ReadMeterNo(dlmsOper, ref _serialinmeter))
            {
                lstAbelePassiveTariffOfMeterNo.Clear();

                AbelePassiveTariffListClass list = new AbelePassiveTariffListClass(true);
                if (list != null && list.abelePassiveTariffList.Count>0)
                {
                    foreach (AbelePassiveTariffClass item in list.abelePassiveTariffList)
                    {
                        // An exact string comparison with the serial as ReadMeterNo returns it,
                        // after any conversion and padding. For example, when a norma_t meter
                        // returns "12345", only a stored MeterNo of "00012345" matches.
                        if (item.MeterNo.Equals(_serialinmeter))
                        {
                            lstAbelePassiveTariffOfMeterNo.Add(item);
                            // Only the name goes into the combo. If two matching tariffs share a
                            // name, both entries appear, but either pick resolves to the first one
                            // in lstAbelePassiveTariffOfMeterNo.
                            cbKpayTariffName.Items.Add(item.tariff_name_passive);
                        }
                    }
                }
            }
        }

        //传入：dlmsoper、传出：serialinmeter
        public bool ReadMeterNo(DLMSOperator dlmsoper, ref string _serialinmeter)
        {
            // A null operator is reported and gives false without touching _serialinmeter.
            if (dlmsoper != null)
            {
                // Reads attribute 2 of that object as text through Global.GetOBISValue; the
                // returned text is the meter number.
                string v = Global.GetOBISValue(dlmsoper, "0.0.96.1.0.255", "1", (byte)(2));
                // Const.S_ReadNullValue marks a failed read. The error text shown comes from the
                // operator's GetClassDLMS.ErrorMessage.
                if (v.Trim().Equals(Const.S_ReadNullValue))
                {
                    ShowStatusText(Const.S_ReadMeterNOFail + ":" + dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    return false;
                }
                else
                {
                    //对于MARS非预付费表，规范要求应为OCTET STRING，故此做了转换处理  by 20150324
                    if (v.CompareTo("") == 0)
                    {
                        v = "";
                    }
                    // Only these meter type and subtype pairs get the octet-string conversion; all
                    // others keep the raw text.
                    if (Global.metertype == EN_MeterType.Mt_Mars || (Global.metertype == EN_MeterType.Mt_Opal && Global.meterSubType == EN_MeterSubType.ms_DoryHK))
                    {
                        v = Global.OctetStringToString(v);
                    }

                    _serialinmeter = v;

                    // Padding runs after the conversion, so it applies to the final string.
                    HandleMeterNo(ref _serialinmeter);

                    ShowStatusText(Const.S_ReadMeterNOSucc + " Meter No:" + _serialinmeter);

                    return true;
                }
            }
            else
            {
                ShowStatusText(Const.S_ObjNull, en_state.en_error);
                return false;
            }
        }

        private void HandleMeterNo(ref string _serialinmeter)
        {
            // Pads only non-empty serials on this type and subtype: "12345" becomes "00012345".
            // Values of 8 or more characters are left unchanged.
            if (Global.metertype == EN_MeterType.Mt_India && Global.meterSubType == EN_MeterSubType.ms_norma_t && !string.IsNullOrEmpty(_serialinmeter))
            {
                _serialinmeter = _serialinmeter.PadLeft(8, '0');
            }
        }

        private void cbKpayTariffName_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Cleared before the search, so a pick with no matching name, or an exception
                // while displaying it, leaves the pagKPay write refused.
                selectedKPayAbelePassiveTariff = null;

                if (cbKpayTariffName.SelectedIndex >= 0)
                {
                    foreach (AbelePassiveTariffClass item in lstAbelePassiveTariffOfMeterNo)
                    {
                        // Matches by name and stops at the first hit.
                        if (item.tariff_name_passive.Equals(cbKpayTariffName.SelectedItem.ToString()))
                        {
                            // Displayed before the field is set; if ShowAbelePassiveTariff throws,
                            // selectedKPayAbelePassiveTariff stays null.
                            ShowAbelePassiveTariff(item);
                            selectedKPayAbelePassiveTariff = item;
                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// The parameter abeleTariffClass hides the form field of the same name, so inside this
        /// method it means the stored tariff being shown, not the meter object. A null argument
        /// changes nothing.
        /// </summary>
        private void ShowAbelePassiveTariff(AbelePassiveTariffClass abeleTariffClass)
        {
            try
            {
                if (abeleTariffClass != null)
                {
                    if (abeleTariffClass.tariff_parameter_passive.Charges_mode == 1)
                    {
                        rbKpayChargeMode1kVAh.Checked = true;
                    }
                    else
                    {
                        rbKpayChargeMode0kWh.Checked = true;
                    }

                    txKpayFixed_charges_total.Text = abeleTariffClass.tariff_parameter_passive.Fixed_charges_total.ToString();
                    txKpayMains_free_total.Text = abeleTariffClass.tariff_parameter_passive.Mains_free_total.ToString();
                    txKpayDG_free_total.Text = abeleTariffClass.tariff_parameter_passive.DG_free_total.ToString();
                    // Same time-of-day-only display as the read path, with the date parts set to
                    // "FF".
                    cdtKpayFixed_charges_total_Deduction.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime("FF", "FF", "FF", "FF", abeleTariffClass.tariff_parameter_passive.Fixed_charges_total_Deduction.Hour, abeleTariffClass.tariff_parameter_passive.Fixed_charges_total_Deduction.Minute, abeleTariffClass.tariff_parameter_passive.Fixed_charges_total_Deduction.Second);
                    // The stored tariff's own activate time, with every date part copied.
                    cdtKpay_PassiveActivateTime.CustomDateTime = new CustomDateTimeCtrl.CustomDateTime(abeleTariffClass.activate_passive_value_time.Year, abeleTariffClass.activate_passive_value_time.Month, abeleTariffClass.activate_passive_value_time.Dayofmonth, abeleTariffClass.activate_passive_value_time.Dayofweek, abeleTariffClass.activate_passive_value_time.Hour, abeleTariffClass.activate_passive_value_time.Minute, abeleTariffClass.activate_passive_value_time.Seconds);

                    // The three list views are cleared and refilled as on the read pages, one row
                    // per profile struct.
                    lvKpayPenalty.Items.Clear();
                    if (abeleTariffClass.tariff_parameter_passive.Penalty != null && abeleTariffClass.tariff_parameter_passive.Penalty.Count > 0)
                    {
                        foreach (struct_Penalty_profile penalty_profile in abeleTariffClass.tariff_parameter_passive.Penalty)
                        {
                            ListViewItem item = new ListViewItem();
                            item.Tag = penalty_profile;
                            lvKpayPenalty.Items.Add(item);
                            FillListItem(item);
                        }
                    }

                    lvKpayMainsUnitCharges.Items.Clear();
                    if (abeleTariffClass.tariff_parameter_passive.Mains_unit_charges != null && abeleTariffClass.tariff_parameter_passive.Mains_unit_charges.Count > 0)
                    {
                        foreach (struct_Unit_charges_profile mains_unit_charges_profile in abeleTariffClass.tariff_parameter_passive.Mains_unit_charges)
                        {
                            ListViewItem item = new ListViewItem();
                            item.Tag = mains_unit_charges_profile;
                            lvKpayMainsUnitCharges.Items.Add(item);
                            FillListItem(item);
                        }
                    }

                    lvKpayDGUnitCharges.Items.Clear();
                    if (abeleTariffClass.tariff_parameter_passive.DG_unit_charges != null && abeleTariffClass.tariff_parameter_passive.DG_unit_charges.Count > 0)
                    {
                        foreach (struct_Unit_charges_profile dg_unit_charges_profile in abeleTariffClass.tariff_parameter_passive.DG_unit_charges)
                        {
                            ListViewItem item = new ListViewItem();
                            item.Tag = dg_unit_charges_profile;
                            lvKpayDGUnitCharges.Items.Add(item);
                            FillListItem(item);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Rethrown so that cbKpayTariffName_SelectedIndexChanged reports it and leaves the
                // selection null.
                throw ex;
            }
        }

        private void SetKPayPassiveTariffName()
        {
            try
            {
                // Overwrites the form's abeleTariffClass fields, so after a pagKPay write they
                // hold the stored tariff's values until the next read or pagPassive write.
                abeleTariffClass.tariff_name_passive = selectedKPayAbelePassiveTariff.tariff_name_passive;
                if (abeleTariffClass.Set_tariff_name_passive() == true)
                {
                    ShowStatusText("Set Passive Tariff Name " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set Passive Tariff Name " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        private void SetKPayPassiveTariffParameter()
        {
            try
            {
                // The stored parameter struct is copied. Passive-page edits set its fields and give
                // it new lists, so they do not change the stored tariff.
                abeleTariffClass.tariff_parameter_passive = selectedKPayAbelePassiveTariff.tariff_parameter_passive;
                // The parameter goes exactly as stored; nothing on pagKPay can edit it, since the
                // designer makes its inputs read-only or disabled.
                if (abeleTariffClass.Set_tariff_parameter_passive() == true)
                {
                    ShowStatusText("Set Passive Tariff Parameter " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set Passive Tariff Parameter " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        private void SetKPayPassiveTariffActivateTime()
        {
            try
            {
                // Sends the stored time with its own ClockStatus; rbTimeStatus is neither read nor
                // changed on this path, and no past-time check is made.
                abeleTariffClass.activate_passive_value_time = selectedKPayAbelePassiveTariff.activate_passive_value_time;
                if (abeleTariffClass.Set_activate_passive_value_time() == true)
                {
                    ShowStatusText("Set Passive Tariff Activate Time " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText("Set Passive Tariff Activate Time " + Const.S_Fail, en_state.en_error);
                }
            }
            catch (System.Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

    }
}
