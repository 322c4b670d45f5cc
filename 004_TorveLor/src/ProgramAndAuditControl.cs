/*
 * Loads a saved meter programming script from XML into this control's inputs and lets the user
 * edit display list entries. FillProgram first resets the controls. It then takes each operation
 * under DlmsDeviceOperations and passes its logical name and raw value to ShowValues. ShowValues
 * converts the text by each matching COSEM entry's data type and pushes it into the controls whose
 * Tag string equals that logical name. Check boxes, text boxes, pickers, spinners, radio buttons,
 * combo boxes and list views each take their own decoding path. SetPanelUnfold must run after the
 * values are in place, because it reads the item check boxes the load has just set.
 */
using BLL;
using Melsazo.DLMS;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace TorveLor
{
    public partial class ProgramAndAuditControl : UserControl
    {
        /// <summary>
        /// 编辑显示项
        /// </summary>
        private void lv_displayPageOne_DoubleClick(object sender, EventArgs e)
        {
            // Although named for page one, this handler acts on whichever ListView raised it. It
            // edits the OBIS code of the first selected display entry, then rebuilds all three
            // page lists so they stay in step.
            if (sender is ListView)
            {
                ListView lv = sender as ListView;
                if (lv.SelectedItems.Count > 0)
                {
                    ListViewItem lvi = lv.SelectedItems[0];

                    // The Tag holds the DisplayOptions stored for this row. The dialog shows its
                    // code through GetOBisCodeDecemal, and the edited text is read back through
                    // GetObisCodeHex.
                    DisplayOptions o = (DisplayOptions)lvi.Tag;

                    DisplayEditForm frmEdit = new DisplayEditForm();
                    frmEdit.tb_DisplayCode.Text = GetOBisCodeDecemal(o.OBISCode).ToString();

                    if (frmEdit.ShowDialog() == DialogResult.OK)
                    {
                        // A fresh DisplayOptions is built with the shown fields copied from the
                        // old entry except OBISCode, so after OK only the code changes.
                        DisplayOptions newOptions = new DisplayOptions();
                        newOptions.ID = o.ID;
                        newOptions.AttributeID = o.AttributeID;
                        newOptions.DecimalBit = o.DecimalBit;
                        newOptions.Description = o.Description;
                        newOptions.OBISCode = GetObisCodeHex(frmEdit.tb_DisplayCode.Text.Trim());
                        newOptions.OBISLen = o.OBISLen;
                        newOptions.UnitID = o.UnitID;
                        lvi.Tag = newOptions;
                        // Redraws this row from the new Tag before the backing lists are updated.
                        FillListItem(lvi);

                        //保存
                        for (int i = 0; i < displayListAll.Count; i++)
                        {
                            // Entries are matched by Description, not by ID. Any entry in any of
                            // the four lists that shares the edited description gets the new code,
                            // so an edit on one page also changes the same item on the other pages
                            // and in the full list.
                            DisplayOptions option = displayListAll[i];
                            if (option.Description == newOptions.Description)
                            {
                                displayListAll[i] = newOptions;
                            }
                        }

                        for (int i = 0; i < displayListPageOne.Count; i++)
                        {
                            DisplayOptions option = displayListPageOne[i];
                            if (option.Description == newOptions.Description)
                            {
                                displayListPageOne[i] = newOptions;
                            }
                        }

                        for (int i = 0; i < displayListPageTwo.Count; i++)
                        {
                            DisplayOptions option = displayListPageTwo[i];
                            if (option.Description == newOptions.Description)
                            {
                                displayListPageTwo[i] = newOptions;
                            }
                        }

                        for (int i = 0; i < displayListPageThree.Count; i++)
                        {
                            DisplayOptions option = displayListPageThree[i];
                            if (option.Description == newOptions.Description)
                            {
                                displayListPageThree[i] = newOptions;
                            }
                        }

                        //更新
                        //1
                        if (rb_pageOneSelected.Checked)
                        {
                            // Each page is rebuilt from either its own selected list or the full
                            // list, depending on which of its radio buttons is checked. If neither
                            // button of page one or page two is checked, that page is left as
                            // drawn.
                            InitDisplayList(displayListPageOne, lv_displayPageOne);
                        }
                        if (rb_PageOneAll.Checked)
                        {
                            InitDisplayList(displayListAll, lv_displayPageOne);
                        }

                        //2
                        if (rb_pageTwoSelected.Checked)
                        {
                            InitDisplayList(displayListPageTwo, lv_displayPageTwo);
                        }
                        if (rb_PageTwoAll.Checked)
                        {
                            InitDisplayList(displayListAll, lv_displayPageTwo);
                        }

                        //3
                        if (!rb_PageThreeAll.Checked)
                        {
                            // Page three works differently: it shows its own list whenever its All
                            // button is not checked, so exactly one of these two branches runs.
                            InitDisplayList(displayListPageThree, lv_displayPageThree);
                        }
                        if (rb_PageThreeAll.Checked)
                        {
                            InitDisplayList(displayListAll, lv_displayPageThree);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 更新列表项
        /// </summary>
        private void FillListItem(ListViewItem item)
        {
            // Rewrites the row's columns from its DisplayOptions Tag: a 1-based row number, the
            // description, and the decimal form of the OBIS code. Rows with no Tag are left as
            // they are.
            if (item != null && item.Tag != null)
            {
                DisplayOptions option = (DisplayOptions)item.Tag;
                // Clearing first stops repeated calls from appending extra columns. The text and
                // the two Add calls below then rebuild the row, so the third row in a list shows
                // "3".
                item.SubItems.Clear();
                item.Text = (item.Index + 1).ToString();
                item.SubItems.Add(option.Description);
                item.SubItems.Add(GetOBisCodeDecemal(option.OBISCode).ToString());
            }
        }

        private void SetCheckedAll(bool flag, ListView lv)
        {
            // Sets each item of the given list to the same check state; the five check-all boxes
            // below use it for their lists.
            foreach (ListViewItem lvi in lv.Items)
            {
                if (flag == true)
                {
                    lvi.Checked = true;
                }
                else
                {
                    lvi.Checked = false;
                }
            }
        }

        private void ckb_energyCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            SetCheckedAll(ckb_energyCheckAll.Checked, lv_energyLoadProfile);
        }

        private void ckb_PowerCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            SetCheckedAll(ckb_PowerCheckAll.Checked, lv_powerLoadProfile);
        }

        private void ckb_MonthBillingCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            SetCheckedAll(ckb_MonthBillingCheckAll.Checked, lv_MonthlyBillingProfile);
        }

        private void ckb_DailyBillingCheckALl_CheckedChanged(object sender, EventArgs e)
        {
            SetCheckedAll(ckb_DailyBillingCheckALl.Checked, lv_dailyBillingProfile);
        }

        private void ckb_AlarmCheckAll_CheckedChanged(object sender, EventArgs e)
        {
            SetCheckedAll(ckb_AlarmCheckAll.Checked, lv_alarmFilterRegister);
        }

        /// <summary>
        /// 从XML获取 Program中的配置写入界面
        /// </summary>
        /// <param name="xmlDoc"></param>
        public void FillProgram(XmlDocument xmlDoc)
        {
            // A null document leaves the controls untouched. Otherwise the controls are reset
            // first, so values from an earlier load do not survive into this one.
            if (xmlDoc != null)
            {
                //先初始化显示项
                SetCtrDefaultValue();

                XmlElement root = xmlDoc.DocumentElement;
                // GetXmlNode searches at any depth, so both elements are found even when nested
                // under others. If ProgramScript is missing, the search for DlmsDeviceOperations
                // gets a null parent and returns null, and the check below ends the load with the
                // controls reset and the panels not recomputed.
                XmlElement progNode = GetXmlNode(root, "ProgramScript");
                XmlElement dlmsDevicesNode = GetXmlNode(progNode, "DlmsDeviceOperations");
                if (dlmsDevicesNode == null || !dlmsDevicesNode.HasChildNodes)
                {
                    return;
                }

                XmlNodeList cosemDataList = dlmsDevicesNode.ChildNodes;
                foreach (XmlNode node in cosemDataList)
                {
                    // Each child is one operation. The LogicalName attribute of its
                    // Set-Request-Normal element gives the OBIS text, and the inner text of its
                    // Value element gives the raw value. A missing part leaves that string empty,
                    // and ShowValues ignores an empty OBIS.
                    string obisCode = string.Empty;
                    string value = string.Empty;

                    //OBIS Code
                    XmlElement nodecosemPDU = GetXmlNode((XmlElement)node, "Set-Request-Normal");
                    if (nodecosemPDU != null)
                    {
                        if (nodecosemPDU.HasAttribute("LogicalName"))
                        {
                            obisCode = nodecosemPDU.GetAttribute("LogicalName");
                        }
                    }

                    //Value
                    XmlElement valuNode = GetXmlNode(nodecosemPDU, "Value");
                    if (valuNode != null)
                    {                        
                        value = valuNode.InnerText;

                    }

                    //Show
                    ShowValues(obisCode, value);

                }

                //计算各个Panel是否展开
                SetPanelUnfold();
            }
        }

        /// <summary>
        /// 设置控件的初始值
        /// </summary>
        public void SetCtrDefaultValue()
        {
            // Only the three page lists are emptied here; displayListAll keeps its entries across
            // loads.
            displayListPageOne.Clear();
            displayListPageTwo.Clear();
            displayListPageThree.Clear();

            InitCtrl();
        }

        /// <summary>
        /// 设置CheckBox的值
        /// </summary>
        /// <param name="ckb"></param>
        /// <param name="state"></param>
        private void SetCheckBoxChecked(CheckBox ckb, bool state)
        {
            ckb.Checked = state;
        }

        /// <summary>
        /// 设置折叠Panel的展开状态
        /// </summary>
        private void SetPanelUnfold()
        {
            // Each group's header check box is checked when at least one of its member check boxes
            // was set by the load, and cleared otherwise, so groups with no loaded values end up
            // unchecked.
            bool bExpand = false;

            //Threshold and Persistence time
            bExpand = ck_UnderVoltageThreshold.Checked || ck_OverVoltageThreshold.Checked || ckb_missingVoltThre.Checked ||
                ckb_underVoltPersiTime.Checked || ckb_overVoltPersiTime.Checked || ckb_missingVoltPersiTime.Checked;
            SetCheckBoxChecked(CKB_ThreAndPersiTime, bExpand);

            //Scheduledctivation Date and Time of Each tariff
            bExpand = ck_Time1.Checked || ck_Time2.Checked || ck_Time3.Checked || ck_Time4.Checked || ck_Time5.Checked || ck_Time6.Checked || ck_ScheduledPackageActivationDate.Checked;
            SetCheckBoxChecked(CKB_scheduledTariff, bExpand);

            //Other Parameters
            bExpand = ckb_ExportEnergySetting.Checked || ckb_billingDate.Checked || ckb_demandPeriod.Checked|| ckb_TariffName.Checked;
            SetCheckBoxChecked(CKB_otherParameters, bExpand);

            //Energy Load Profile
            bExpand = ckb_energrLoadProfilePeriod.Checked || ckb_energyLoadProfileParameter.Checked;
            SetCheckBoxChecked(CKB_energyLoadProfile, bExpand);

            //Power Load Profile
            bExpand = ckb_powerLoadProfilePeriod.Checked || ckb_powerLoadProfileParameter.Checked;
            SetCheckBoxChecked(CKB_powerLoadProfile, bExpand);

            //Monthly Billing Profile
            bExpand = ckb_monthlyBillingProfileParam.Checked;
            SetCheckBoxChecked(CKB_monthlyBillingProfile, bExpand);

            //Daily Billing Profile
            bExpand = ckb_dailyBillingProfileParam.Checked;
            SetCheckBoxChecked(CKB_dailyBilingProfile, bExpand);

            //Alarm Filter Register
            bExpand = ckb_alarmFilterRegister.Checked;
            SetCheckBoxChecked(CKB_alarmFilter, bExpand);

            //Display List
            bExpand = ckb_displayPageOne.Checked || ckb_displayPageTwo.Checked || ckb_displayPageThree.Checked;
            SetCheckBoxChecked(CKB_displayList, bExpand);
        }

        /// <summary>
        /// 根据obis码填写控件数据
        /// </summary>
        /// <param name="obis"></param>
        /// <param name="strValue"></param>
        private void ShowValues(string obis, string strValue)
        {
            // Nothing happens for an empty OBIS, or while allCosemPduList is still null.
            if (!string.IsNullOrEmpty(obis) && allCosemPduList != null)
            {
                try
                {
                    // Every COSEM entry with this logical name is applied, so an OBIS listed with
                    // several attributes reaches the controls once per entry. The raw text is
                    // converted by that entry's data type before the control search.
                    foreach (ClassLib.CosemPduClass cpc in allCosemPduList)
                    {
                        if (cpc.logicalName == obis)
                        {
                            object objValue = TallenorXml.GetOriginalData(strValue, cpc.dataType);
                            GetControl(this, cpc, objValue);
                        }
                    }
                }
                catch (Exception ee)
                {
                    // A failure in conversion or in a control setter, such as parsing an empty
                    // string, shows the exception text and skips the remaining entries for this
                    // OBIS. FillProgram still goes on to the next operation.
                    MessageBox.Show(ee.ToString());
                }
            }
        }

        /// <summary>
        /// 在主界面中找到对应obis的控件
        /// </summary>
        /// <param name="ctr"></param>
        /// <param name="cpc"></param>
        private void GetControl(Control ctr, ClassLib.CosemPduClass cpc, object value)
        {
            // Searches depth-first for controls whose Tag string equals the logical name. Leaf
            // controls are tested, and so is NumericUpDown even though it has child controls of
            // its own. Of the containers, only those deriving from Panel are searched further.
            foreach (Control c in ctr.Controls)
            {
                if (!(c.HasChildren) | c is NumericUpDown)
                {
                    // A null converted value sets nothing. Several controls may share one Tag, so
                    // a check box and an input can both be filled from the same value.
                    if ((string)c.Tag == cpc.logicalName && value != null)
                    {
                        //类型
                        if (c is CheckBox) { ((CheckBox)c).Checked = true; }

                        // A check box carrying the tag is only marked as present; its state does
                        // not depend on the value. Text boxes get the value formatted by its data
                        // type.
                        if (c is TextBox)
                        {
                            ((TextBox)c).Text = GetStringValue(value, cpc.dataType);
                        }

                        if (c is RadioButton)
                        {
                            SetRadioButton(value, cpc);
                        }

                        // GetStringValue returns an empty string on failure, which DateTime.Parse
                        // and decimal.Parse reject, and the exception reaches the catch in
                        // ShowValues.
                        if (c is DateTimePicker)
                        {
                            ((DateTimePicker)c).Value = DateTime.Parse(GetStringValue(value, cpc.dataType));
                        }

                        if (c is NumericUpDown)
                        {
                            ((NumericUpDown)c).Value = decimal.Parse(GetStringValue(value, cpc.dataType));
                        }
                                                
                        if (c is ComboBox)
                        {
                            SetCommbox(value, cpc);
                        }

                        // Combo boxes and list views with the same tag both receive the value, and
                        // each handler decides from the logical name what to do. A tag that
                        // neither handler lists changes nothing.
                        if (c is ListView)
                        {
                            SetListView(cpc.logicalName, value);
                        }
                    }
                }
                else if (c is Panel)
                {
                    GetControl(c, cpc, value);
                }
            }
        }

        private void SetCommbox(object value, ClassLib.CosemPduClass cpc)
        {
            //设置反查
            if (cpc.attrId == "3")
            {
                // Entries with attribute 3 are skipped, so only the other attributes of these
                // objects select combo items.
                return;
            }

            //Billing date
            if (cpc.logicalName == "1.0.0.8.6.255")
            {
                // The billing date arrives as a raw hex octet string, and only its day-of-month
                // byte picks the item. A normal day comes back as two digits, so byte 05 selects
                // "05", while FD, FE and FF map to the three named entries.
                CustomDateTime cdt = OctStringToCustomDateTime(value.ToString());

                string day = cdt.Dayofmonth.ToString();
                if (day == "FD")
                {
                    day = "2nd last day of month";
                }
                if (day == "FE")
                {
                    day = "last day of month";
                }
                if (day == "FF")
                {
                    day = "Undefine";
                }
                // A day with no matching item leaves the selection unchanged and only shows a
                // warning.
                if (cb_billingDate.Items.Contains(day))
                {
                    cb_billingDate.SelectedItem = day;
                }
                else
                {
                    MessageBox.Show("The value of billing date is incorrect.");
                }
            }

            //demandperiod
            if (cpc.logicalName == "1.0.0.8.0.255")
            {
                // The stored period is in seconds and the combo lists minutes, so 900 becomes
                // "15". Integer division drops any remainder, so 90 becomes "1".
                string str = GetStringValue(value, cpc.dataType);
                uint min = (Convert.ToUInt32(str)) / 60;
                string s_min = min.ToString();
                if (cb_demandPeriod.Items.Contains(s_min))
                {
                    cb_demandPeriod.SelectedItem = s_min;
                }
                else
                {
                    MessageBox.Show("The value of demand period  is incorrect.");
                }
            }            

            //Energy Load Profile
            if (cpc.logicalName == "1.0.99.1.0.255")
            {
                // Uses the same seconds-to-minutes rule as the demand period, so 1800 gives "30".
                // Text that does not convert to uint throws, and ShowValues catches it.
                string str = GetStringValue(value, cpc.dataType);
                uint sec = Convert.ToUInt32(str);
                string min = (sec / 60).ToString();
                if (cb_energyLoadProfilePeriod.Items.Contains(min))
                {
                    cb_energyLoadProfilePeriod.SelectedItem = min;
                }
                else
                {
                    MessageBox.Show(" The value of energy load profile period is incorrect.");
                }
            }

            //Power Load Profile
            if (cpc.logicalName == "1.0.99.2.0.255")
            {
                // Uses the same conversion for the power profile period. A minute count that is
                // not in the list leaves the selection as it was.
                string str = GetStringValue(value, cpc.dataType);
                uint sec = Convert.ToUInt32(str);
                string min = (sec / 60).ToString();

                if (cb_powerLoadProfilePeriod.Items.Contains(min))
                {
                    cb_powerLoadProfilePeriod.SelectedItem = min;
                }
                else
                {
                    MessageBox.Show(" The value of power load profile period is incorrect.");
                }
            }
        }

        private void SetRadioButton(object value, ClassLib.CosemPduClass cpc)
        {
            ////ExportEnergySetting
            if (cpc.logicalName == "1.65.94.65.11.255")
            {
                // A value of 1 selects Enable and any other number selects Disable. Non-numeric
                // text throws to ShowValues.
                string str = GetStringValue(value, cpc.dataType);
                int v = int.Parse(str);
                if (v == 1)
                {
                    rb_ExportEnergySettingEnable.Checked = true;
                    rb_ExportEnergySettingDisable.Checked = false;
                }
                else
                {
                    rb_ExportEnergySettingEnable.Checked = false;
                    rb_ExportEnergySettingDisable.Checked = true;
                }
            }
        }

        private bool GetCheckedState(object value, ClassLib.CosemPduClass cpc)
        {
            try
            {
                // Returns true only when the formatted text parses to 1. Any parse or conversion
                // failure yields false.
                string str = GetStringValue(value, cpc.dataType);
                int v = int.Parse(str);
                return v == 1 ? true : false;
            }
            catch
            {
                return false;
            }
        }

        private void SetListView(string obis, object value)
        {
            //Energy Load Profile
            if (obis == "1.0.99.1.0.255")
            {
                // Each listed logical name maps to one list view. Capture-object lists go to
                // SetProfileListView, the alarm register to SetAlarmListView, and the three
                // display pages to SetDisplayList; any other name changes nothing.
                SetProfileListView(value, lv_energyLoadProfile);
            }

            //Power Load Profile
            if (obis == "1.0.99.2.0.255")
            {
                SetProfileListView(value, lv_powerLoadProfile);
            }

            //Monthly Billing Profile
            if (obis == "1.0.98.1.0.255")
            {
                SetProfileListView(value, lv_MonthlyBillingProfile);
            }

            //Daily Billing Profile
            if (obis == "1.0.98.2.0.255")
            {
                SetProfileListView(value, lv_dailyBillingProfile);
            }

            //Alarm Filter Register
            if (obis == "0.0.97.98.10.255")
            {
                SetAlarmListView(value, lv_alarmFilterRegister);
            }

            //Display page 1
            if (obis == "1.0.94.98.31.255")
            {
                SetDisplayList(value, lv_displayPageOne);
            }

            //Display page 2
            if (obis == "1.0.94.98.32.255")
            {
                SetDisplayList(value, lv_displayPageTwo);
            }

            //Display page 3
            if (obis == "1.0.94.98.33.255")
            {
                SetDisplayList(value, lv_displayPageThree);
            }
        }

        /// <summary>
        /// 设置Display显示列表
        /// </summary>
        /// <param name="value"></param>
        /// <param name="lv"></param>
        private void SetDisplayList(object value, ListView lv)
        {
            // Items whose Tag ID matches any parsed entry are checked, and the rest keep their
            // state, so earlier checks are not cleared here. A value that fails to parse returns
            // null and changes nothing.
            if (value != null)
            {
                List<DisplayOptions> listDisplay = ParseDisplayValue(value);
                if (listDisplay != null)
                {
                    //填写listView
                    foreach (ListViewItem lvi in lv.Items)
                    {
                        DisplayOptions option = (DisplayOptions)lvi.Tag;
                        foreach (DisplayOptions p in listDisplay)
                        {
                            if (option.ID == p.ID)
                            {
                                lvi.Checked = true;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 解析Display值:8100010800ff;8100010200ff;0000010000ff;808001c80203 --> DisplayOptions
        /// </summary>
        /// <param name="objDataValue"></param>
        /// <returns></returns>
        internal List<DisplayOptions> ParseDisplayValue(object objDataValue)
        {
            // The value is hex text. ReBackSeparatorValues splits it into byte pairs joined by
            // ';'. The first pair is the block count in hex, followed by twelve pairs per block.
            List<DisplayOptions> listOptions = null;
            if (objDataValue == null) { return null; }

            string s_Value = Convert.ToString(objDataValue);
            // Every pair is followed by a ';', so Split yields one extra empty element at the end;
            // that is why the length check below subtracts one.
            string[] s_allValues = ReBackSeparatorValues(s_Value).Split(';');
            if (s_allValues.Length > 0)
            {
                listOptions = new List<DisplayOptions>();

                int i_dataBlockCount = Convert.ToInt32(s_allValues[0], 16);
                // The pair count must be exactly 1 + 12 × count, or null is returned. For example,
                // a count pair of "02" needs 25 pairs, so Split gives 26 elements.
                if (s_allValues.Length - 1 != 12 * i_dataBlockCount + 1) { return null; }

                for (int i = 1; i < i_dataBlockCount * 12 + 1; i += 12)
                {
                    DisplayOptions option = new DisplayOptions();
                    // In each block, pairs 0–3 join into the ID, and pairs 4–7 give decimal bit,
                    // attribute, unit and OBIS length. Pairs 8–11 form the code as two joined
                    // pairs, a dot, then two joined pairs: "01","00","1F","00" gives "0100.1F00".
                    option.ID = s_allValues[i] + s_allValues[i + 1] + s_allValues[i + 2] + s_allValues[i + 3];
                    option.DecimalBit = s_allValues[i + 4];
                    option.AttributeID = s_allValues[i + 5];
                    option.UnitID = s_allValues[i + 6];
                    option.OBISLen = s_allValues[i + 7];
                    option.OBISCode = s_allValues[i + 8] + s_allValues[i + 9] + "." +
                        s_allValues[i + 10] + s_allValues[i + 11];

                    listOptions.Add(option);
                }
            }

            return listOptions;
        }

        /// <summary>
        /// 把字符串按两位分割并以分号连接
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        internal string ReBackSeparatorValues(string value)
        {
            // For example, "836F82" becomes "83;6F;82;" with a trailing separator. Odd-length
            // input throws from StringSplitWithDivLength.
            string[] arrayValues = StringSplitWithDivLength(value, 2);

            StringBuilder sb = new StringBuilder();
            foreach (String s_temp in arrayValues)
            {
                sb.Append(s_temp);
                sb.Append(";");
            }

            return sb.ToString();
        }

        /// <summary>
        /// 按指定的长度，分割字符串：836F;82:2
        /// Source:Source String
        /// DivLength : 最大分割长度
        /// </summary>
        internal string[] StringSplitWithDivLength(string Source, int DivLength)
        {
            // Empty input yields an empty array. Otherwise the length must divide evenly.
            // Math.IEEERemainder rounds the quotient to the nearest integer, so any odd length
            // with DivLength 2 leaves a nonzero remainder (5 gives 1, 7 gives −1) and throws
            // ArgumentException.
            if (Source.Length == 0) return new string[0]; //添加长度为0的处理
            int comple = (int)decimal.Divide(Source.Length, DivLength);
            int modret = (int)(Math.IEEERemainder(Source.Length, (double)DivLength));//提取低位
            if (modret != 0)
            {
                throw new ArgumentException("长度不正确", "Source");
            }
            string[] ret = new string[comple];
            for (int i = 0; i < comple; i++)
            {
                // Offsets advance by two characters per piece; every call in this file passes 2.
                string temp = Source.Substring(i * 2, DivLength);
                ret[i] = temp;
            }
            return ret;
        }

        private void SetAlarmListView(object value, ListView lv)
        {
            //解析状态字
            uint alarmValue = Convert.ToUInt32(value);
            // Decodes into the shared stateWordList first, and the list view is then matched
            // against it by bit number. Convert.ToUInt32 throws on non-numeric or negative input,
            // which ShowValues catches.
            DecodeStateWord(alarmValue);

            //填写listView
            foreach (ListViewItem lvi in lv.Items)
            {
                // Each item's Tag holds the StateWordRec for its bit, and the first record with
                // the same bit decides the item's check state. Items with no matching bit keep
                // their state.
                StateWordRec swr = (StateWordRec)lvi.Tag;
                foreach (StateWordRec p in stateWordList)
                {
                    if (p.Bit == swr.Bit)
                    {
                        if (p.Value == '1')
                        {
                            lvi.Checked = true;
                            break;
                        }
                        else
                        {
                            lvi.Checked = false;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 解析冻结数据状态字,并输出到bitValue相应bit上
        /// </summary>
        public void DecodeStateWord(uint stateValue)
        {
            for (int i = 0; i < stateWordList.Count; i++)
            {
                StateWordRec rec = stateWordList[i];
                // Sets each record's Value to '1' or '0' from its bit in stateValue. Shift binds
                // tighter than &, so the test is (1 << Bit) & stateValue. For 0x0A, bit 1 gives 2
                // and becomes '1', while bit 2 gives 0 and becomes '0'.
                rec.Value = ((1 << rec.Bit & stateValue) > 0) ? '1' : '0';
                // The record is written back by index. If StateWordRec is a value type, rec is a
                // copy, and without this step the change would be lost.
                stateWordList[i] = rec;
            }
        }

        private void SetProfileListView(object value, ListView lv)
        {
            try
            {
                // The value must already be a List<CaptureObject>. A failed cast or any other
                // error is swallowed, and the list view keeps its state.
                List<CaptureObject> currParamList = (List<CaptureObject>)value;

                if (currParamList != null)
                {
                    //填写listView
                    foreach (ListViewItem lvi in lv.Items)
                    {
                        // Items whose capture object OBIS appears in the loaded list are checked;
                        // the others are not cleared.
                        CaptureObjInf coi = (CaptureObjInf)lvi.Tag;
                        foreach (CaptureObject p in currParamList)
                        {
                            if (coi.capObj.OBIS == p.OBIS)
                            {
                                lvi.Checked = true;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// 获取数据的字符串形式
        /// </summary>
        /// <param name="obj">值</param>
        /// <param name="datyType">类型</param>
        /// <returns></returns>
        private string GetStringValue(object obj, TallenorXml.DataType datyType)
        {
            try
            {
                // Formats the converted value by its data type. Any conversion failure or unlisted
                // type returns an empty string, which callers that parse the result reject.
                switch (datyType)
                {
                    case TallenorXml.DataType.Float:
                        return Utility.ToFloat(obj).ToString();

                    case TallenorXml.DataType.UI16:
                        return Utility.ToUInt16(obj, 8000).ToString();

                    case TallenorXml.DataType.UI8:
                        return Convert.ToByte(obj).ToString();

                    case TallenorXml.DataType.UI32:
                        return Convert.ToUInt32(obj).ToString();

                    case TallenorXml.DataType.OS:
                        return OctetStringToString(obj.ToString());

                    // Date fields arrive as text. An unspecified field such as "FF" or "FFFF"
                    // fails int.Parse, so the result is empty.
                    case TallenorXml.DataType.DS:
                        CustomDateTime cdt = (CustomDateTime)obj;
                        DateTime dt = new DateTime(int.Parse(cdt.Year), int.Parse(cdt.Month), int.Parse(cdt.Dayofmonth), int.Parse(cdt.Hour),
                           int.Parse(cdt.Minute), int.Parse(cdt.Seconds));
                        return dt.ToString();

                    // Only the hour, minute and second come from the value; the date part is
                    // fixed.
                    case TallenorXml.DataType.TM:
                        CustomTime ct = (CustomTime)obj;
                        DateTime dt1 = new DateTime(2014, 1, 1, int.Parse(ct.Hour),
                           int.Parse(ct.Minute), int.Parse(ct.Second));
                        return dt1.ToString();
                        
                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }

            return string.Empty;

        }

        /// <summary>
        /// 字符串转 字符串
        /// </summary>
        /// <param name="OctetString"></param>
        /// <returns></returns>
        public string OctetStringToString(string OctetString)
        {
            try
            {
                // Treats the text as hex pairs and turns each byte into the char with that code,
                // so "414243" becomes "ABC". Odd-length or non-hex text falls back to returning
                // the input unchanged.
                string[] arrayHexValues = StringSplitWithDivLength(OctetString, 2);

                StringBuilder sb = new StringBuilder();
                if (arrayHexValues.Length > 0)
                {
                    foreach (String s_fixHexValue in arrayHexValues)
                    {
                        sb.Append(Convert.ToChar(Convert.ToByte(s_fixHexValue, 16)));
                    }   
                }

                return sb.ToString();
            }
            catch (Exception)
            {
            }

            return OctetString;
        }

        internal CustomDateTime OctStringToCustomDateTime(string value)
        {
            // Expects at least twelve byte pairs (24 hex characters); shorter input returns a
            // CustomDateTime whose fields were never set. Odd-length input throws from
            // StringSplitWithDivLength and is not caught here.
            CustomDateTime cot = new CustomDateTime();
            string[] arrayvalues = StringSplitWithDivLength(value, 2);
            if (arrayvalues.Length > 11)
            {
                // The byte layout is year in pairs 0–1, then month, day of month, day of week,
                // hour, minute, second, hundredths, deviation in pairs 9–10, and clock status in
                // pair 11. An FF byte marks a field as unspecified and is kept as the text "FF",
                // and a year whose first byte is FF becomes "FFFF".
                if (arrayvalues[0] != "FF")
                {
                    cot.Year = Convert.ToUInt16(arrayvalues[0] + arrayvalues[1], 16).ToString("D4");
                }
                else
                {
                    cot.Year = "FFFF";
                }

                if (arrayvalues[2] != "FF")
                {
                    byte a = Convert.ToByte(arrayvalues[2], 16);
                    cot.Month = a.ToString("D2");
                }
                else
                {
                    cot.Month = "FF";
                }

                if (arrayvalues[3] != "FF")
                {
                    // FD and FE stay as codes so SetCommbox can map them to named billing days.
                    // The checks compare uppercase text, so a lowercase "fd" would be parsed as
                    // day 253.
                    if (arrayvalues[3] == "FD")
                    {
                        cot.Dayofmonth = "FD";
                    }
                    else if (arrayvalues[3] == "FE")
                    {
                        cot.Dayofmonth = "FE";
                    }
                    else
                    {
                        byte a = Convert.ToByte(arrayvalues[3], 16);
                        cot.Dayofmonth = a.ToString("D2");
                    }
                }
                else
                {
                    cot.Dayofmonth = "FF";
                }

                if (arrayvalues[4] != "FF")
                {
                    byte a = Convert.ToByte(arrayvalues[4], 16);
                    cot.Dayofweek = a.ToString("D2");
                }
                else
                {
                    cot.Dayofweek = "FF";
                }

                if (arrayvalues[5] != "FF")
                {
                    byte a = Convert.ToByte(arrayvalues[5], 16);
                    cot.Hour = a.ToString("D2");
                }
                else
                {
                    cot.Hour = "FF";
                }

                if (arrayvalues[6] != "FF")
                {
                    byte a = Convert.ToByte(arrayvalues[6], 16);
                    cot.Minute = a.ToString("D2");
                }
                else
                {
                    cot.Minute = "FF";
                }

                if (arrayvalues[7] != "FF")
                {
                    byte a = Convert.ToByte(arrayvalues[7], 16);
                    cot.Seconds = a.ToString("D2");
                }
                else
                {
                    cot.Seconds = "FF";
                }


                if (arrayvalues[8] != "FF")
                {
                    byte a = Convert.ToByte(arrayvalues[8], 16);
                    cot.Hundredseconds = a.ToString("D2");
                }
                else
                {
                    cot.Hundredseconds = "FF";
                }

                // Deviation has no FF case and is read as a signed 16-bit value: "FF88" gives -120
                // and "003C" gives 60.
                cot.Deviation = Convert.ToInt16(arrayvalues[9] + arrayvalues[10], 16).ToString();

                if (arrayvalues[11] != "FF")
                {
                    cot.ClockStatus = Convert.ToByte(arrayvalues[11], 16).ToString("D2");
                }

                else
                {
                    cot.ClockStatus = "FF";

                }

            }

            return cot;
        }

        /// <summary>
        /// 查找xmlElement的子node
        /// </summary>
        /// <param name="xmlElement">父node</param>
        /// <param name="name">子node名字</param>
        /// <returns></returns>
        private XmlElement GetXmlNode(XmlElement xmlElement, string name)
        {
            // Depth-first search that returns the first child with the given name at any depth,
            // testing each child before descending into it. A null parent or no match returns
            // null.
            XmlElement retNode = null;
            if (xmlElement != null)
            {
                foreach (XmlNode node in xmlElement.ChildNodes)
                {
                    if (node.Name == name)
                    {
                        retNode = (XmlElement)node;
                        break;
                    }
                    else
                    {
                        if (node.HasChildNodes)
                        {
                            retNode = GetXmlNode((XmlElement)node, name);
                            if (retNode != null)
                            {
                                break;
                            }
                        }
                    }
                }
            }
            return retNode;
        }

        private void rb_ExportEnergySettingEnable_CheckedChanged(object sender, EventArgs e)
        {
            // Keeps the two radio buttons opposite whenever Enable changes, including when
            // SetRadioButton sets them from a loaded value.
            rb_ExportEnergySettingDisable.Checked = rb_ExportEnergySettingEnable.Checked ? false : true;
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer's component container only when called with disposing true,
            // then lets the base control release the rest.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
