/*
 * Reads single attributes of DLMS interface-class objects (tariff, M-Bus client, association,
 * token gateway, account and credit) from a connected meter and lists each result as a label/value
 * row in the lvReadMeter list view. Every reader takes one class object, refuses to run when that
 * object or the form's shared dlmsOper field is null, asks the object to fetch the attribute, and
 * only after a successful fetch reads the object's now-filled property and formats it for
 * ListViewAddDetail. Each reader returns true when the attribute was read and shown, and false
 * otherwise, so a caller can chain them and count failures. Only the tariff readers catch
 * exceptions; the rest let them reach the caller.
 */
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms.Configure;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Utils;

namespace SmartSet.Forms.ClassTemplate
{
    public partial class MultiReadForm : SmartSet.Common.Forms.BasicForm
    {
        #region class 0 - Data
        /// <summary>
        /// Reads the logical name of a tariff object and adds it as one row. Unlike the other
        /// regions, the tariff read call takes no dlmsOper argument, yet the method still returns
        /// false without reading when dlmsOper is null.
        /// </summary>
        private bool ReadLogicalName(AbeleTariffClass abeleTariffClass)
        {
            try
            {
                if (abeleTariffClass != null && dlmsOper != null)
                {
                    // The logical_name property is only shown after this read reports success; on
                    // failure nothing is added to the list.
                    if (true == abeleTariffClass.Read_logical_name())
                    {
                         
                        ListViewAddDetail("Logical name", abeleTariffClass.logical_name, this.lvReadMeter);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                // Any exception from the read or the list update is shown in the status bar as an
                // error and the method falls through to return false, so callers never see the
                // exception.
                ShowStatusText(exc.Message, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Active Tariff
        /// </summary>
        private bool Read_tariff_parameter_active(AbeleTariffClass abeleTariffClass)
        {
            // Reads the active tariff parameter block and writes a run of rows: charge mode, three
            // totals, the deduction time, then three headed lists (penalties, mains unit charges,
            // DG unit charges). Exceptions are reported to the status bar and turned into a false
            // result, as in ReadLogicalName.
            try
            {
                if (abeleTariffClass != null && dlmsOper != null)
                {
                    if (true == abeleTariffClass.Read_tariff_parameter_active())
                    {
                        // Only a Charges_mode of exactly 1 is labelled kVAh; every other value,
                        // not just 0, is shown as "0:kWh", so an unexpected mode is not visible
                        // here.
                        if (abeleTariffClass.tariff_parameter_active.Charges_mode == 1)//kVAH
                        {
                            ListViewAddDetail("Active Charge Mode", "1:kVAh", this.lvReadMeter);
                        }
                        else//kWh
                        {
                            ListViewAddDetail("Active Charge Mode", "0:kWh", this.lvReadMeter);
                        }
                        
                        ListViewAddDetail("Active Fixed_charges_total", abeleTariffClass.tariff_parameter_active.Fixed_charges_total.ToString(), this.lvReadMeter);
                        ListViewAddDetail("Active Mains_free_total", abeleTariffClass.tariff_parameter_active.Mains_free_total.ToString(), this.lvReadMeter);
                        ListViewAddDetail("Active DG_free_total", abeleTariffClass.tariff_parameter_active.DG_free_total.ToString(), this.lvReadMeter);
                        // Hour and minute are joined without zero padding, so a deduction time of
                        // 07:05 is shown as "7:5".
                        String strTime = String.Format("{0}:{1}",abeleTariffClass.tariff_parameter_active.Fixed_charges_total_Deduction.Hour,
                            abeleTariffClass.tariff_parameter_active.Fixed_charges_total_Deduction.Minute);
                        ListViewAddDetail("Active Fixed_charges_total_Deduction", strTime, this.lvReadMeter);

                        // A header row with a blank value is always added, even when the penalty
                        // list is null or empty, so the list shows the heading with no rows under
                        // it.
                        ListViewAddDetail("Active Penalty", " ", this.lvReadMeter);
                        // Checking for null before Count keeps a missing list from throwing; an
                        // empty list just adds no rows.
                        if (abeleTariffClass.tariff_parameter_active.Penalty != null
                            && abeleTariffClass.tariff_parameter_active.Penalty.Count > 0)
                        {
                            // The counter is pre-incremented when used, so rows are numbered from
                            // 1: three profiles give rows "1", "2" and "3".
                            int indexPenalty = 0;
                            foreach (struct_Penalty_profile Penalty_profile in abeleTariffClass.tariff_parameter_active.Penalty)
                            {
                                String str = String.Format("Days_count:{0}; Negative_balance:{1}", Penalty_profile.Days_count,
                                Penalty_profile.Negative_balance);
                                // Each penalty row shows its day count and negative balance
                                // together, such as "Days_count:5; Negative_balance:100" for a
                                // profile holding 5 and 100.
                                ListViewAddDetail((++indexPenalty).ToString(), str, this.lvReadMeter);
                            }
                        }
                        
                        // Same header-then-numbered-rows layout as the penalty list; each row
                        // joins Range and Price of one unit-charge profile.
                        ListViewAddDetail("Active Mains_unit_charges", " ", this.lvReadMeter);
                        if (abeleTariffClass.tariff_parameter_active.Mains_unit_charges != null
                            && abeleTariffClass.tariff_parameter_active.Mains_unit_charges.Count > 0)
                        {
                            int index = 0;
                            foreach (struct_Unit_charges_profile Unit_charges_profile in abeleTariffClass.tariff_parameter_active.Mains_unit_charges)
                            {
                                String str = String.Format("Range:{0}; Price:{1}", Unit_charges_profile.Range,
                                    Unit_charges_profile.Price);
                                ListViewAddDetail((++index).ToString(), str, this.lvReadMeter);
                            }
                        }
                        
                        // DG unit charges use the same row format as mains unit charges, with a
                        // separate counter so numbering starts at 1 again.
                        ListViewAddDetail("Active DG_unit_charges", " ", this.lvReadMeter);
                        if (abeleTariffClass.tariff_parameter_active.DG_unit_charges != null
                            && abeleTariffClass.tariff_parameter_active.DG_unit_charges.Count > 0)
                        {
                            int index = 0;
                            foreach (struct_Unit_charges_profile Unit_charges_profile in abeleTariffClass.tariff_parameter_active.DG_unit_charges)
                            {
                                String str = String.Format("Range:{0}; Price:{1}", Unit_charges_profile.Range,
                                Unit_charges_profile.Price);
                                ListViewAddDetail((++index).ToString(), str, this.lvReadMeter);
                            }
                        }

                        // True is returned only after every row has been added; an exception part
                        // way through leaves the rows already added and returns false from the
                        // catch.
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Reads the active tariff name and shows it as a single row, with the same null guard and
        /// exception handling as the other tariff readers.
        /// </summary>
        private bool Read_tariff_name_active(AbeleTariffClass abeleTariffClass)
        {
            try
            {
                if (abeleTariffClass != null && dlmsOper != null)
                {
                    if (true == abeleTariffClass.Read_tariff_name_active())
                    { 
                        ListViewAddDetail("tariff_name_active", abeleTariffClass.tariff_name_active, this.lvReadMeter);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Passive Tariff
        /// </summary>
        private bool Read_tariff_parameter_passive(AbeleTariffClass abeleTariffClass)
        {
            // Mirror of the active-tariff reader for the passive parameter block: the same rows in
            // the same order, with "Passive" in place of "Active" in each label, read through
            // Read_tariff_parameter_passive.
            try
            {
                if (abeleTariffClass != null && dlmsOper != null)
                {
                    if (true == abeleTariffClass.Read_tariff_parameter_passive())
                    {
                        // As for the active block, any Charges_mode other than 1 is displayed as
                        // "0:kWh".
                        if (abeleTariffClass.tariff_parameter_passive.Charges_mode == 1)//kVAH
                        {
                            ListViewAddDetail("Passive Charge Mode", "1:kVAh", this.lvReadMeter);
                        }
                        else//kWh
                        {
                            ListViewAddDetail("Passive Charge Mode", "0:kWh", this.lvReadMeter);
                        }
                        ListViewAddDetail("Passive Fixed_charges_total", abeleTariffClass.tariff_parameter_passive.Fixed_charges_total.ToString(), this.lvReadMeter);
                        ListViewAddDetail("Passive Mains_free_total", abeleTariffClass.tariff_parameter_passive.Mains_free_total.ToString(), this.lvReadMeter);
                        ListViewAddDetail("Passive DG_free_total", abeleTariffClass.tariff_parameter_passive.DG_free_total.ToString(), this.lvReadMeter);
                        // The deduction time is again shown without zero padding, for example 23:0
                        // for a time of 23:00.
                        string strTime = String.Format("{0}:{1}", abeleTariffClass.tariff_parameter_passive.Fixed_charges_total_Deduction.Hour,
                            abeleTariffClass.tariff_parameter_passive.Fixed_charges_total_Deduction.Minute);
                        ListViewAddDetail("Passive Fixed_charges_total_Deduction", strTime, this.lvReadMeter);
                        
                        // Header rows are written even when their lists are empty, so both tariff
                        // blocks always produce the same headings in the list view.
                        ListViewAddDetail("Passive Penalty", " ", this.lvReadMeter);
                        if (abeleTariffClass.tariff_parameter_passive.Penalty != null
                            && abeleTariffClass.tariff_parameter_passive.Penalty.Count > 0)
                        {
                            int indexPenalty = 0;
                            foreach (struct_Penalty_profile Penalty_profile in abeleTariffClass.tariff_parameter_passive.Penalty)
                            {
                                String str = String.Format("Days_count:{0}; Negative_balance:{1}", Penalty_profile.Days_count,
                                Penalty_profile.Negative_balance);
                                ListViewAddDetail((++indexPenalty).ToString(), str, this.lvReadMeter);
                            }
                        }
                        
                        ListViewAddDetail("Passive Mains_unit_charges", " ", this.lvReadMeter);
                        if (abeleTariffClass.tariff_parameter_passive.Mains_unit_charges != null
                            && abeleTariffClass.tariff_parameter_passive.Mains_unit_charges.Count > 0)
                        {
                            int index = 0;
                            foreach (struct_Unit_charges_profile Unit_charges_profile in abeleTariffClass.tariff_parameter_passive.Mains_unit_charges)
                            {
                                String str = String.Format("Range:{0}; Price:{1}", Unit_charges_profile.Range,
                                    Unit_charges_profile.Price);
                                ListViewAddDetail((++index).ToString(), str, this.lvReadMeter);
                            }
                        }
                        
                        ListViewAddDetail("Passive DG_unit_charges", " ", this.lvReadMeter);
                        if (abeleTariffClass.tariff_parameter_passive.DG_unit_charges != null
                            && abeleTariffClass.tariff_parameter_passive.DG_unit_charges.Count > 0)
                        {
                            int index = 0;
                            foreach (struct_Unit_charges_profile Unit_charges_profile in abeleTariffClass.tariff_parameter_passive.DG_unit_charges)
                            {
                                String str = String.Format("Range:{0}; Price:{1}", Unit_charges_profile.Range,
                                Unit_charges_profile.Price);
                                ListViewAddDetail((++index).ToString(), str, this.lvReadMeter);
                            }
                        }

                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Reads the passive tariff name and shows it as one row; exceptions become a status-bar
        /// error and a false result.
        /// </summary>
        private bool Read_tariff_name_passive(AbeleTariffClass abeleTariffClass)
        {
            try
            {
                if (abeleTariffClass != null && dlmsOper != null)
                {
                    if (true == abeleTariffClass.Read_tariff_name_passive())
                    {
                         
                        ListViewAddDetail("tariff_name_passive", abeleTariffClass.tariff_name_passive, this.lvReadMeter);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            return false;
        }

        /// <summary>
        /// Reads the time at which the passive tariff becomes active and shows it as one row.
        /// </summary>
        private bool Read_activate_passive_value_time(AbeleTariffClass abeleTariffClass)
        {
            try
            {
                if (abeleTariffClass != null && dlmsOper != null)
                {
                    if (true == abeleTariffClass.Read_activate_passive_value_time())
                    {
                         
                        // The raw value is turned into display text by
                        // Global.CustomDateTimeToDateTimeFormatString before it is added.
                        ListViewAddDetail("activate_passive_value_time", Global.CustomDateTimeToDateTimeFormatString(abeleTariffClass.activate_passive_value_time), this.lvReadMeter);
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch (Exception exc)
            {
                ShowStatusText(exc.Message, en_state.en_error);
            }
            return false;
        }
        #endregion


        #region Class 4-MBusClient
        /// <summary>
        /// Reads the M-Bus port reference through dlmsOper and shows it as one row. The M-Bus
        /// readers from here on have no try/catch, so an exception from the read or the list update
        /// reaches the caller.
        /// </summary>
        private bool ReadMBusPortRefer(MBusClientSetupClass mbusClientSetupClass)
        {
            if (mbusClientSetupClass != null && dlmsOper != null)
            {
                // Each M-Bus read passes the shared dlmsOper, and the matching property on the
                // class object is read only after this call returns true.
                if (true == mbusClientSetupClass.ReadMBusPortRefer(dlmsOper))
                {
                    ListViewAddDetail("MBus port reference:", mbusClientSetupClass.MBusPortReference.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the M-Bus capture period and shows its ToString value as one row; false when
        /// either object is null or the read fails.
        /// </summary>
        private bool ReadCapturePeriod(MBusClientSetupClass mbusClientSetupClass)
        {
            if (mbusClientSetupClass != null && dlmsOper != null)
            {
                if (true == mbusClientSetupClass.ReadCapturePeriod(dlmsOper))
                {
                    ListViewAddDetail("Capture period:", mbusClientSetupClass.CapturePeriod.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the M-Bus primary address and shows it in decimal as one row.
        /// </summary>
        private bool ReadPrimaryAddress(MBusClientSetupClass mbusClientSetupClass)
        {
            if (mbusClientSetupClass != null && dlmsOper != null)
            {
                if (true == mbusClientSetupClass.ReadPrimaryAddress(dlmsOper))
                {
                    ListViewAddDetail("Primary Address:", mbusClientSetupClass.PrimaryAddress.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the M-Bus identification number and shows its ToString value as one row.
        /// </summary>
        private bool ReadIdentificationNumber(MBusClientSetupClass mbusClientSetupClass)
        {
            if (mbusClientSetupClass != null && dlmsOper != null)
            {
                if (true == mbusClientSetupClass.ReadIdentificationNumber(dlmsOper))
                {
                    ListViewAddDetail("Identification Number:", mbusClientSetupClass.IdentificationNumber.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the M-Bus manufacturer ID and shows it in hexadecimal.
        /// </summary>
        private bool ReadManufacturerId(MBusClientSetupClass mbusClientSetupClass)
        {
            if (mbusClientSetupClass != null && dlmsOper != null)
            {
                if (true == mbusClientSetupClass.ReadManufacturerId(dlmsOper))
                {
                    // The "X4" format gives at least four uppercase hex digits with leading zeros,
                    // so a value of 300 is shown as "012C".
                    ListViewAddDetail("Manufacturer Id(HEX):", mbusClientSetupClass.ManufacturerId.ToString("X4"), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the M-Bus device type and shows it as hexadecimal.
        /// </summary>
        private bool ReadDeviceType(MBusClientSetupClass mbusClientSetupClass)
        {
            if (mbusClientSetupClass != null && dlmsOper != null)
            {
                if (true == mbusClientSetupClass.ReadDeviceType(dlmsOper))
                {
                    // "X2" pads to two uppercase hex digits, so a device type of 7 is shown as
                    // "07" and 26 as "1A".
                    ListViewAddDetail("Device Type(HEX):", mbusClientSetupClass.DeviceType.ToString("X2"), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the M-Bus version and shows it as two-digit uppercase hexadecimal, in the same way
        /// as the device type.
        /// </summary>
        private bool ReadVersion(MBusClientSetupClass mbusClientSetupClass)
        {
            if (mbusClientSetupClass != null && dlmsOper != null)
            {
                if (true == mbusClientSetupClass.ReadVersion(dlmsOper))
                {
                    ListViewAddDetail("Version(HEX):", mbusClientSetupClass.Version.ToString("X2"), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the M-Bus access number and shows it in decimal as one row.
        /// </summary>
        private bool ReadAccessNumber(MBusClientSetupClass mbusClientSetupClass)
        {
            if (mbusClientSetupClass != null && dlmsOper != null)
            {
                if (true == mbusClientSetupClass.ReadAccessNumber(dlmsOper))
                {
                    ListViewAddDetail("AccessNumber:", mbusClientSetupClass.AccessNumber.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the M-Bus alarm attribute and shows its ToString value as one row.
        /// </summary>
        private bool ReadAlarm(MBusClientSetupClass mbusClientSetupClass)
        {
            if (mbusClientSetupClass != null && dlmsOper != null)
            {
                if (true == mbusClientSetupClass.ReadAlarm(dlmsOper))
                {
                    ListViewAddDetail("Alarm:", mbusClientSetupClass.Alarm.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the M-Bus status attribute and shows its ToString value as one row.
        /// </summary>
        private bool ReadStatus(MBusClientSetupClass mbusClientSetupClass)
        {
            if (mbusClientSetupClass != null && dlmsOper != null)
            {
                if (true == mbusClientSetupClass.ReadStatus(dlmsOper))
                {
                    ListViewAddDetail("Status:", mbusClientSetupClass.Status.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the M-Bus configuration attribute and shows its ToString value as one row.
        /// </summary>
        private bool ReadConfiguration(MBusClientSetupClass mbusClientSetupClass)
        {
            if (mbusClientSetupClass != null && dlmsOper != null)
            {
                if (true == mbusClientSetupClass.ReadConfiguration(dlmsOper))
                {
                    ListViewAddDetail("Configuration:", mbusClientSetupClass.Configuration.ToString(), this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        #endregion

        #region Class 15-AssociationLN

        /// <summary>
        /// Builds the method-access part of one object-list row as "id{mode}" pairs separated by
        /// commas. The array must not be null, because foreach over null throws; an empty array
        /// gives an empty string.
        /// </summary>
        protected string GetMethodAccessString(MethodAccessItem[] methodAccessItems)
        {
            string str = "";
            foreach (MethodAccessItem item in methodAccessItems)
            {
                // Each item adds "id{mode}," so two items with IDs 1 and 2 build "1{m1},2{m2},"
                // before the trailing comma is cut.
                str = str + "" + item.MethodId.ToString() + "{" + item.AccessMode.ToString() + "},";
            }
            // The trailing comma is removed only when something was written, which keeps Substring
            // from being called on an empty string.
            if (!string.IsNullOrEmpty(str))
                str = str.Substring(0, str.Length - 1);
            return str;
        }

        /// <summary>
        /// Builds the attribute-access part of one object-list row. Each attribute becomes
        /// "id{mode}" or, when it has selective-access selectors, "id{mode,[s1,s2]}", and entries
        /// are separated by commas. The array must not be null; an empty array gives an empty
        /// string.
        /// </summary>
        protected string GetAttributeAccessString(AttributeAccessItem[] attributeAccessItems)
        {
            string str = ""; 
            foreach (AttributeAccessItem item in attributeAccessItems)
            {
                // A null or empty selector array yields an empty string here, which below drops
                // the bracketed part entirely.
                string strAccessString = GetSelectiveAccessString(item.AccessSelectors);
                // The access mode is cast to int, so it is shown as a number rather than an enum
                // name; attribute 2 with mode 1 and selectors 1 and 2 gives "2{1,[1,2]},".
                str = str + "" + item.AttributeId.ToString() + "{" 
                                    + ((int)item.AccessMode).ToString()
                                    + (string.IsNullOrEmpty(strAccessString) ? "" : ",[" + strAccessString + "]")
                                    + "},";
            }
            if(!string.IsNullOrEmpty(str))
                str = str.Substring(0, str.Length - 1);
            return str;
        }

        /// <summary>
        /// Joins selective-access selector numbers with commas, such as [1, 2] to "1,2". Null and
        /// empty arrays both return an empty string.
        /// </summary>
        private string GetSelectiveAccessString(int[] selectiveAccesses)
        {
            string str = "";
            // The null check lets attributes with no selector array pass through without throwing.
            if (selectiveAccesses != null)
            {
                foreach (int item in selectiveAccesses)
                {
                    str = str + item.ToString() + ",";
                }
                if (!string.IsNullOrEmpty(str))
                    str = str.Substring(0, str.Length - 1);
            }
             
            return str;
        }

        /// <summary>
        /// Reads the association's object list and adds a title row followed by one numbered row
        /// per object, showing class ID, version, logical name in OBIS notation, and the formatted
        /// attribute and method access rights.
        /// </summary>
        private bool ReadObjectList(AssociationLNClass associationLNClass)
        {
            if (associationLNClass != null && dlmsOper != null)
            {
                if (true == associationLNClass.ReadObjectList(dlmsOper))
                {
                    // The title is added only after a successful read, so a failed read leaves no
                    // heading behind.
                    ListViewAddTitle("    Object list", this.lvReadMeter);
                    // Numbering starts at 1 and uses post-increment, so the first object is row
                    // "1".
                    int index = 1;
                    foreach (ObjectListElement Item in associationLNClass.ObjectList)
                    {
                        ObjectListElement objectListElement = Item;
                        string format = "ClassId:{0}; Version:{1}; LogicalName:{2}; AttributeAccess:{3}; MethodAccess:{4}";
                        object[] objArray;
                        objArray = new object[5] {null,null,null,null,null};
                        objArray[0] = objectListElement.ClassId.ToString();
                        objArray[1] = objectListElement.Version.ToString();
                        // The logical name is converted with Common.Hex2OBISCode before display
                        // instead of being shown as raw bytes.
                        objArray[2] = SmartSet.Common.Common.Hex2OBISCode(objectListElement.LogicalName);
                        // Both access strings come from the helpers above, which require non-null
                        // AttributeAccess and MethodAccess arrays on each element.
                        objArray[3] = this.GetAttributeAccessString(objectListElement.AccessRight.AttributeAccess);
                        objArray[4] = this.GetMethodAccessString(objectListElement.AccessRight.MethodAccess);
                        string str = string.Format(format, objArray);
                        ListViewAddDetail((index++).ToString(), str, this.lvReadMeter);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the association's xDLMS context info and shows all six fields in one row,
        /// separated by semicolons.
        /// </summary>
        private bool ReadXDLMSContextInfo(AssociationLNClass associationLNClass)
        {
            if (associationLNClass != null && dlmsOper != null)
            {
                if (true == associationLNClass.ReadXDLMSContextInfo(dlmsOper))
                {
                    XDLMSContextType contextType = associationLNClass.XDLMSContextInfo;
                    // Five fields are converted with ToString while CypheringInfo is passed as is
                    // and left to string.Format to render.
                    string str = string.Format("Conformance:{0}; MaxReceivePduSize:{1}; MaxSendPduSize:{2}; DLMSVersionNumber:{3}; QualityOfSevice:{4}; CypheringInfo:{5}",
                        new object[]{contextType.Conformance.ToString(), contextType.MaxReceivePduSize.ToString(), contextType.MaxSendPduSize.ToString(), 
                    contextType.DLMSVersionNumber.ToString(), contextType.QualityOfSevice.ToString(), contextType.CypheringInfo});
                    ListViewAddDetail("XDLMS Context Info", str, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the associated partner IDs and shows client and server SAP together in one row,
        /// such as "ClientSAP:16; ServerSAP:1".
        /// </summary>
        private bool ReadAssociatedPartnersId(AssociationLNClass associationLNClass)
        {
            if (associationLNClass != null && dlmsOper != null)
            {
                if (true == associationLNClass.ReadAssociatedPartnersId(dlmsOper))
                {
                    AssociatedPartnersType partner = associationLNClass.AssociatedPartnersId;
                    string str = string.Format("ClientSAP:{0}; ServerSAP:{1}", partner.ClientSAP.ToString(), partner.ServerSAP.ToString());
                    ListViewAddDetail("Associated Partners Id", str, this.lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the association secret and shows the LlsKey property as one row. There is no else
        /// branch; a failed read falls through to the final return false.
        /// </summary>
        private bool ReadSecret(AssociationLNClass associationLNClass)
        {
            if (associationLNClass != null && dlmsOper != null)
            {
                if (true == associationLNClass.ReadSecret(dlmsOper))
                {
                    ListViewAddDetail("Secret", associationLNClass.LlsKey, lvReadMeter);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the application context name and shows it as one row; like ReadSecret it relies on
        /// the final return for the failure case.
        /// </summary>
        private bool ReadApplicationContextName(AssociationLNClass associationLNClass)
        {
            if (associationLNClass != null && dlmsOper != null)
            {
                if (true == associationLNClass.ReadApplicationContextName(dlmsOper))
                {
                    ListViewAddDetail("Application Context Name", associationLNClass.ApplicationContextName, lvReadMeter);
                    return true;
                }
            }
            return false;
        }

        
        /// <summary>
        /// Reads the authentication mechanism name and shows the MechanismName property as one row.
        /// </summary>
        private bool ReadAuthenticationMechanismName(AssociationLNClass associationLNClass)
        {
            if (associationLNClass != null && dlmsOper != null)
            {
                if (true == associationLNClass.ReadAuthenticationMechanismName(dlmsOper))
                {
                    ListViewAddDetail("Authentication Mechanism Name", associationLNClass.MechanismName, lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the association status and shows its ToString value as one row.
        /// </summary>
        private bool ReadAssociationStatus(AssociationLNClass associationLNClass)
        {
            if (associationLNClass != null && dlmsOper != null)
            {
                if (true == associationLNClass.ReadAssociationStatus(dlmsOper))
                {
                    ListViewAddDetail("Association Status", associationLNClass.AssociationStatus.ToString(), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        #endregion

        #region Class 29-TokenGateWay

        /// <summary>
        /// Reads the token held by a token gateway object and shows its ToString value as one row.
        /// </summary>
        private bool ReadToken(TokenGatewayClass tokenGatewayClass)
        {
            if (tokenGatewayClass != null && dlmsOper != null)
            {
                if (true == tokenGatewayClass.ReadToken(dlmsOper))
                {
                    ListViewAddDetail("Token", tokenGatewayClass.Token.ToString(), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;

        }

        /// <summary>
        /// Reads the token time and shows it formatted by
        /// Global.CustomDateTimeToDateTimeFormatString.
        /// </summary>
        private bool ReadTokenTime(TokenGatewayClass tokenGatewayClass)
        {
            if (tokenGatewayClass != null && dlmsOper != null)
            {
                if (true == tokenGatewayClass.ReadTokenTime(dlmsOper))
                {
                    ListViewAddDetail("Token Time", Global.CustomDateTimeToDateTimeFormatString(tokenGatewayClass.TokenTime), lvReadMeter);
                    return true;
                }
                else
                {


                    return false;
                }
            }
            return false;

        }

        /// <summary>
        /// Reads the token delivery method and shows it with a readable label when the code is
        /// known.
        /// </summary>
        private bool ReadTokenDeliveryMethod(TokenGatewayClass tokenGatewayClass)
        {
            if (tokenGatewayClass != null && dlmsOper != null)
            {
                if (true == tokenGatewayClass.ReadTokenDeliveryMethod(dlmsOper))
                {
                    string str = tokenGatewayClass.TokenDeliveryMethod.ToString();
                    // Codes 0 to 2 get a label that keeps the number in brackets; any other code
                    // keeps the plain number set just above, so 5 is shown as "5".
                    switch (tokenGatewayClass.TokenDeliveryMethod)
                    {
                        case 0:
                        str = "(0) via remote communications";
                        break;
                        case 1:
                        str = "(1) via local communications";
                        break;
                        case 2:
                        str = "(2) via manual entry";
                        break;
                        default:
                        break;
                    }
                    ListViewAddDetail("Token Delivery Method", str, lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the token status and adds two rows: the status code, labelled when known, and the
        /// raw data value.
        /// </summary>
        private bool ReadTokenStatus(TokenGatewayClass tokenGatewayClass)
        {
            if (tokenGatewayClass != null && dlmsOper != null)
            {
                if (true == tokenGatewayClass.ReadTokenStatus(dlmsOper))
                {
                    string str = tokenGatewayClass.TokenStatus.StatusCode.ToString();
                    // Codes 0 to 3 are the success stages, 4 to 7 the matching failures, and 8
                    // means received but not yet processed; other codes fall to default and show
                    // only the number.
                    switch (tokenGatewayClass.TokenStatus.StatusCode)
                    {
                        case 0:
                        str = "(0) Token format result OK";
                        break;
                        case 1:
                        str = "(1) Authentication result OK";
                        break;
                        case 2:
                        str = "(2) Validation result OK";
                        break;
                        case 3:
                        str = "(3) Token execution result OK";
                        break;
                        case 4:
                        str = "(4) Token format failure";
                        break;
                        case 5:
                        str = "(5) Authentication failure";
                        break;
                        case 6:
                        str = "(6) Validation result failure";
                        break;
                        case 7:
                        str = "(7) Token execution result failure";
                        break;
                        case 8:
                        str = "(8) Token received and not yet processed";
                        break;
                        default:
                        break;
                    }
                    ListViewAddDetail("TokenStatus-StatusCode", str, lvReadMeter);
                    // The data value is shown with ToString regardless of the status code.
                    ListViewAddDetail("TokenStatus-DataValue", tokenGatewayClass.TokenStatus.DataValue.ToString(), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the token description list and adds a header row followed by one numbered row per
        /// entry, starting at 1.
        /// </summary>
        private bool ReadTokenDescription(TokenGatewayClass tokenGatewayClass)
        {
            if (tokenGatewayClass != null && dlmsOper != null)
            {
                if (true == tokenGatewayClass.ReadTokenDescription(dlmsOper))
                {
                    // The header has a blank value so the numbered entries read as its children;
                    // it is added even when the list holds no entries.
                    ListViewAddDetail("Token Description", " ", lvReadMeter);
                    List<string> list = tokenGatewayClass.TokenDescription;
                    int index = 1;
                    foreach (string item in list)
                    {
                        // Each entry is passed through Global.OctetStringToString before display
                        // rather than shown as stored.
                        ListViewAddDetail((index++).ToString(), Global.OctetStringToString(item), lvReadMeter);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }
        #endregion

        #region Class 111-Account
        /// <summary>
        /// Despite its name, this overload reads the account mode-and-status attribute and adds two
        /// rows, payment mode and account status, each labelled when its code is known.
        /// </summary>
        private bool ReadCurrentCreditAmount(AccountClass accountClass)
        {
            if (accountClass != null && dlmsOper != null)
            {
                // The read fills AccountModeAndStatus, and both switches below depend on that
                // property being current.
                if (true == accountClass.ReadAccountModeAndStatus(dlmsOper))
                {
                    string paymentMode = accountClass.AccountModeAndStatus.PaymentMode.ToString();
                    // Payment mode 1 is credit and 2 is prepayment; any other value stays as its
                    // bare number.
                    switch (accountClass.AccountModeAndStatus.PaymentMode)
                    {
                        case 1:
                        paymentMode = "(1) Credit mode";
                        break;
                        case 2:
                        paymentMode = "(2) Prepayment mode";
                        break;
                        default:
                        break;
                    }
                    // Status codes 1 to 3 map to new, active and closed; other codes, including 0,
                    // are shown as the bare number.
                    string accountStatus = ""+accountClass.AccountModeAndStatus.AccountStatus.ToString();
                    switch (accountClass.AccountModeAndStatus.AccountStatus)
                    {
                        case 1:
                        accountStatus = "(1) New(inactive) account";
                        break;
                        case 2:
                        accountStatus = "(2) Account active";
                        break;
                        case 3:
                        accountStatus = "(3) Account closed";
                        break;
                        default:
                        break;
                    }

                    ListViewAddDetail("Account mode", paymentMode, lvReadMeter);
                    ListViewAddDetail("Account status", accountStatus, lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the account currency and adds three rows: name, scale and unit.
        /// </summary>
        private bool ReadCurrency(AccountClass accountClass)
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (true == accountClass.ReadCurrency(dlmsOper))
                { 
                    ListViewAddDetail("Currency Name", accountClass.Currency.CurrencyName, lvReadMeter);
                    ListViewAddDetail("Currency Scale", accountClass.Currency.CurrencyScale.ToString(), lvReadMeter);
                    // The unit starts as its number and is replaced by a name for 0, 1 or 2; a
                    // unit of 3 would be shown as "3".
                    string unit = ""+accountClass.Currency.CurrencyUnit.ToString();
                    switch (accountClass.Currency.CurrencyUnit)
                    {
                        case 0:
                        unit = "time";
                        break;
                        case 1:
                        unit = "consumption";
                        break;
                        case 2:
                        unit = "monetary";
                        break;
                        default:
                        break;
                    }
                    ListViewAddDetail("Currency Unit", unit, lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the account activation time and shows it through the shared date-time formatter.
        /// </summary>
        private bool ReadAccountActiveationTime(AccountClass accountClass)
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (true == accountClass.ReadAccountActiveationTime(dlmsOper))
                {
                    ListViewAddDetail("Account Activation Time", Global.CustomDateTimeToDateTimeFormatString(accountClass.AccountActivationTime), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the account closure time and shows it through the same formatter as the activation
        /// time.
        /// </summary>
        private bool ReadAccountClosureTime(AccountClass accountClass)
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (true == accountClass.ReadAccountClosureTime(dlmsOper))
                {
                    ListViewAddDetail("Account Closure Time", Global.CustomDateTimeToDateTimeFormatString(accountClass.AccountClosureTime), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the credit currently in use and shows its ToString value as one row.
        /// </summary>
        private bool ReadCurrentCreditInUse(AccountClass accountClass)
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (true == accountClass.ReadCurrentCreditInUse(dlmsOper))
                {
                    ListViewAddDetail("Current Credit In Use", accountClass.CurrentCreditInUse.ToString(), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the available credit and shows its ToString value as one row.
        /// </summary>
        private bool ReadAvaliableCredit(AccountClass accountClass)
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (true == accountClass.ReadAvaliableCredit(dlmsOper))
                {
                    ListViewAddDetail("Avaliable Credit", accountClass.AvaliableCredit.ToString(), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the amount to clear and shows its ToString value as one row.
        /// </summary>
        private bool ReadAmountToClear(AccountClass accountClass)
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (true == accountClass.ReadAmountToClear(dlmsOper))
                {
                    ListViewAddDetail("Amount To Clear", accountClass.AmountToClear.ToString(), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the clearance threshold and shows its ToString value as one row.
        /// </summary>
        private bool ReadClearanceThreshold(AccountClass accountClass)
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (true == accountClass.ReadClearanceThreshold(dlmsOper))
                {
                    ListViewAddDetail("Clearance Threshold", accountClass.ClearanceThreshold.ToString(), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the aggregated debt and shows its ToString value as one row.
        /// </summary>
        private bool ReadAggregatedDebt(AccountClass accountClass)
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (true == accountClass.ReadAggregatedDebt(dlmsOper))
                {
                    ListViewAddDetail("Aggregated Debt", accountClass.AggregatedDebt.ToString(), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the low credit threshold and shows its ToString value as one row.
        /// </summary>
        private bool ReadLowCreditThreshold(AccountClass accountClass)
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (true == accountClass.ReadLowCreditThreshold(dlmsOper))
                {
                    ListViewAddDetail("Low Credit Threshold", accountClass.LowCreditThreshold.ToString(), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the next-credit-available threshold and shows it as one row under the label
        /// written in the code.
        /// </summary>
        private bool ReadNextCreditAvailableThreshold(AccountClass accountClass)
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (true == accountClass.ReadNextCreditAvailableThreshold(dlmsOper))
                {
                    ListViewAddDetail("Next Credit Avaliable Threshold", accountClass.NextCreditAvaliableThreshold.ToString(), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the maximum provision and shows its ToString value as one row.
        /// </summary>
        private bool ReadMaxProvision(AccountClass accountClass)
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (true == accountClass.ReadMaxProvision(dlmsOper))
                {
                    ListViewAddDetail("Max Provision", accountClass.MaxProvision.ToString(), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the maximum provision period and shows its ToString value as one row.
        /// </summary>
        private bool ReadMaxProvisionPeriod(AccountClass accountClass)
        {
            if (accountClass != null && dlmsOper != null)
            {
                if (true == accountClass.ReadMaxProvisionPeriod(dlmsOper))
                {
                    ListViewAddDetail("Max Provision Period", accountClass.MaxProvisionPeriod.ToString(), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        #endregion

        #region Class 112--Credit

        /// <summary>
        /// Overload for a credit object rather than an account object: reads that credit's current
        /// amount and shows it as one row. Overload resolution on the argument type decides which
        /// ReadCurrentCreditAmount runs.
        /// </summary>
        private bool ReadCurrentCreditAmount(CreditClass creditClass)
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (true == creditClass.ReadCurrentCreditAmount(dlmsOper))
                {
                    ListViewAddDetail("Current Credit Amount", creditClass.CurrentCreditAmount.ToString(), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the credit type and shows it with a readable label when the code is known.
        /// </summary>
        private bool ReadCreditType(CreditClass creditClass)
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (true == creditClass.ReadCreditType(dlmsOper))
                {
                    string str = creditClass.CreditType.ToString();
                    // Codes 0 to 4 cover token, reserved, emergency, time-based and
                    // consumption-based credit; other codes show only the number.
                    switch (creditClass.CreditType)
                    {
                        case 0:
                        str = "(0) token_credit";
                        break;
                        case 1:
                        str = "(1) reserved_credit";
                        break;
                        case 2:
                        str = "(2) emergency_credit";
                        break;
                        case 3:
                        str = "(3) time_based_credit";
                        break;
                        case 4:
                        str = "(4) consumption_based_credit";
                        break;
                        default:
                        break;
                    }
                    ListViewAddDetail("Credit Type", str, lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the credit priority and shows its ToString value as one row.
        /// </summary>
        private bool ReadPriority(CreditClass creditClass)
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (true == creditClass.ReadPriority(dlmsOper))
                {
                    ListViewAddDetail("Priority", creditClass.Priority.ToString(), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Reads the credit warning threshold and shows its ToString value as one row.
        /// </summary>
        private bool ReadWarningThreshold(CreditClass creditClass)
        {
            if (creditClass != null && dlmsOper != null)
            {
                if (true == creditClass.ReadWarningThreshold(dlmsOper))
                {
                    ListViewAddDetail("Warning Threshold", creditClass.WarningThreshold.ToString(), lvReadMeter);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return false;
        }

        #endregion

    }
}
