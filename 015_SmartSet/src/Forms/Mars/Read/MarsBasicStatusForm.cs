/*
 * Reads DLMS meter data and shows it on five tabbed list views: meter info, instantaneous
 * parameters, total energy, tariff energy and other. On load, InitPatameterList builds one row per
 * DataItem from the meter's status object and keeps the DataItem itself in the row's Tag. A Read
 * click then calls DataItem.Read through the shared DLMSOperator for each checked row and redraws
 * it from its Result. Tariff rows instead hold a TariffEnergyModel that groups eight DataItems,
 * and the Export button writes the list view of the selected tab through ExportExcelClass.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Forms.Read;
using SmartSet.Forms.Mars.ClassLib;
using SmartSet.Common;

namespace SmartSet.Forms.Mars.Read
{
    public partial class MarsBasicStatusForm : TabPageForm
    {
        /// <summary>
        /// Supplies every list the tabs are built from; it is taken from the meter, so reads update
        /// the meter's own DataItem objects in place.
        /// </summary>
        MarsBasicStatusClass marsBasicStatusClass;//状态类
        private DLMSOperator dlmsOperator;
        private MarsMeterClass meter;
        public MarsBasicStatusForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// _meter must be a MarsMeterClass: the as-cast yields null for any other type, and the
        /// next line then throws a NullReferenceException.
        /// </summary>
        public MarsBasicStatusForm(DLMSOperator _dlmsOper,MeterClass _meter)
        {
            InitializeComponent();
            dlmsOperator = _dlmsOper;
            meter = _meter as MarsMeterClass;
            marsBasicStatusClass = meter.marsBasicStatusClass;
        }

        #region 按钮事件

        /// <summary>
        /// Global.Start and Global.End bracket the read around the button that was clicked. Any
        /// exception from a read is shown as status text, and End still runs from the finally
        /// block.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Only the selected tab is read; a tab that matches none of these branches reads
                // nothing.
                if (tabControl1.SelectedTab == tabPage1)
                {
                    ReadMeterInfo();
                }
                else if (tabControl1.SelectedTab == tbp_instanParam)
                {
                    ReadData(lv_instantParam);
                }
                else if (tabControl1.SelectedTab == tbp_totalEnergy)
                {
                    ReadData(lv_totalEnergy);
                }
                else if (tabControl1.SelectedTab == tbp_tariffEnergy)
                {
                    ReadTariffEnergy();
                }
                else if (tabControl1.SelectedTab == tbp_other)
                {
                    ReadOther();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message);
            }
            finally
            {
                Global.End((Button)sender, this);
            }

        }

        //总电能读取
        private void ReadTotalEnergy()
        {
            // Unlike ReadData, this rebuilds lv_totalEnergy from scratch and reads every item
            // whether or not it is checked; the new rows carry no Tag.
            if (marsBasicStatusClass != null && marsBasicStatusClass.meterTotalEnergyList.Count > 0)
            {
                lv_totalEnergy.Items.Clear();
                foreach (DataItem dataItem in marsBasicStatusClass.meterTotalEnergyList)
                {
                   ShowStatusText(Const.S_Read + dataItem.Name + "..");
                    dataItem.Read(dlmsOperator, true);
                    ListViewItem lvitem = new ListViewItem();
                    lvitem.Text = dataItem.Name;
                    lvitem.SubItems.Add(dataItem.Result);
                    lv_totalEnergy.Items.Add(lvitem);
                }
                ShowStatusText(Const.S_Read + " data " + Const.S_Succ);
            }
        }
        //费率电能读取
        private void ReadTariffEnergy()
        {
            // Rows are reset by hand here because ClearListItem casts Tag to DataItem, while
            // tariff rows hold a TariffEnergyModel.
            if (marsBasicStatusClass != null && marsBasicStatusClass.meterTariffEnergyList.Count > 0)
            {
                foreach (ListViewItem item in lv_tariffEnergy.Items)
                {
                    if (item != null && item.Tag != null)
                    {
                        TariffEnergyModel tnm = (TariffEnergyModel)item.Tag;
                        item.SubItems.Clear();
                        item.Text = tnm.T1.Name;
                        string result = "";
                        item.SubItems.Add(result);
                    }
                }

                foreach (ListViewItem item in lv_tariffEnergy.Items)
                {
                    // Only checked rows with a model are read, and only when an operator and a
                    // meter are present.
                    if (dlmsOperator != null && meter != null && item.Checked && item.Tag != null)
                    {
                        ((TariffEnergyModel)item.Tag).ReadTariffEnergy(dlmsOperator);
                        FillTariffEnergy(item);
                    }
                    // The list is repainted after each row, so values appear one by one while the
                    // reads are still running.
                    lv_tariffEnergy.Refresh();
                }

            }
        }
        //其他数据读取
        private void ReadOther()
        {
            // Rebuilds lv_other on each call; only the two OBIS codes handled below get a value
            // cell, and any other item shows its name alone.
            if (marsBasicStatusClass != null && marsBasicStatusClass.meterOtherInfoList.Count > 0)
            {
                lv_other.Items.Clear();
                foreach (DataItem item in marsBasicStatusClass.meterOtherInfoList)
                {
                    ShowStatusText(Const.S_Read + item.Name + "..");
                    ListViewItem iItem = new ListViewItem();
                    if (item.OBIS == "0.0.96.99.2.255")
                    {
                        // This object is fetched with a direct GET of attribute 2 on the shared
                        // class object, not through DataItem.Read, so the OBIS code and attribute
                        // must be set before GetRequest.
                        dlmsOperator.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.99.2.255");
                        dlmsOperator.GetClassDLMS._classDLMS.ClassData.AttributeID = 2;

                        // If the GET fails, no value cell is added and the row shows only its
                        // name.
                        if (dlmsOperator.GetClassDLMS._classDLMS.ClassData.GetRequest())
                        {
                            // A structured value is shown as its OBIS code, class and attribute;
                            // any other value is shown with ToString.
                            if (dlmsOperator.GetClassDLMS._classDLMS.ClassData.Value is ValueObject)
                            {
                                ValueObject v = (ValueObject)dlmsOperator.GetClassDLMS._classDLMS.ClassData.Value;

                                iItem.SubItems.Add("OBIS:  " + Common.Common.Hex2OBISCode(v.OBIS.ToString()) + " ,  Class: " + v.ClassId.ToString() + " , Attribute: " + v.AttributeIndex.ToString() + " ");
                            }
                            else
                            {
                                iItem.SubItems.Add(dlmsOperator.GetClassDLMS._classDLMS.ClassData.Value.ToString());
                            }
                        }
                    }
                    if (item.OBIS == "0.0.96.2.1.255")
                    {
                        item.Read(dlmsOperator, true);
                        // Empty results and the placeholders "--" and "/" are shown as they are;
                        // any other result is decoded as an octet-string date and joined as
                        // year-month-day hour:minute:second.
                        if (!string.IsNullOrEmpty(item.ResultNoUnit) && item.ResultNoUnit != "--" && item.ResultNoUnit != "/")
                        {
                            CustomDateTime cdt = Global.OctStringToCustomDateTime(item.ResultNoUnit);

                            iItem.SubItems.Add(cdt.Year + "-" + cdt.Month + "-" + cdt.Dayofmonth + " "
                                + cdt.Hour + ":" + cdt.Minute + ":" + cdt.Seconds);
                        }
                        else
                        {
                            iItem.SubItems.Add(item.ResultNoUnit);
                        }
                    }

                    iItem.Text = item.Name;
                    lv_other.Items.Add(iItem);
                }
            }
        }
        private void ReadInstanParam()
        {
        }
        //固定项目读取
        private void ReadMeterInfo()
        {
            // Meter info uses the same checked-row read as the other DataItem tabs.
            ReadData(lv_meterInfo);
        }
        //通用读项目
        private void ReadData(ListView lv)
        {
            // All rows are cleared first, so an unchecked row shows an empty value rather than a
            // stale one.
            foreach(ListViewItem item in lv.Items)
            {
                ClearListItem(item);
            }
            foreach (ListViewItem item in lv.Items)
            {
                // A missing operator or meter, as after the parameterless constructor, makes every
                // row be skipped without an error.
                if (dlmsOperator != null && meter != null && item.Checked && item.Tag != null)
                {
                    ((DataItem)item.Tag).Read(dlmsOperator, true);
                    FillListItem(item);
                }
                lv.Refresh();
            }
        }
        #endregion

        #region 界面初始化

        /// <summary>
        /// The inherited Set button is hidden and disposed, and the Read button takes its place.
        /// The Other tab is removed from the tab control, so its list cannot be selected
        /// afterwards.
        /// </summary>
        void MarsBasicStatusForm_Load(object sender, EventArgs e)
        {
            btn_Set.Hide();
            btn_read.Location = btn_Set.Location;
            btn_Set.Dispose();
            tabControl1.TabPages.Remove(tbp_other);
            InitPatameterList();
        }

        //初始化列表数据
        private void InitPatameterList()
        {
            lv_meterInfo.Items.Clear();
            lv_instantParam.Items.Clear();
            lv_other.Items.Clear();
            lv_tariffEnergy.Items.Clear();
            lv_totalEnergy.Items.Clear();

            // With no status object, all five lists stay empty after the clears above.
            if (marsBasicStatusClass != null)
            {
                //固定项目
                foreach (DataItem item in marsBasicStatusClass.meterBasicParametersList)
                {
                    ListViewItem iItem = new ListViewItem();
                    iItem.Tag = item;
                    // Rows start checked, which matches the check-all box that begins in the
                    // checked state.
                    iItem.Checked = true;
                    lv_meterInfo.Items.Add(iItem);
                    // The row is added before it is filled, so its Index is valid when
                    // FillListItem picks the row stripe.
                    FillListItem(iItem);
                }
                //瞬时量
                foreach (DataItem item in marsBasicStatusClass.meterInstantaneousPatametersList)
                {
                    ListViewItem iItem = new ListViewItem();
                    iItem.Tag = item;
                    iItem.Checked = true;
                    lv_instantParam.Items.Add(iItem);
                    FillListItem(iItem);
                }
                //总电能
                foreach (DataItem item in marsBasicStatusClass.meterTotalEnergyList)
                {
                    ListViewItem iItem = new ListViewItem();
                    iItem.Tag = item;
                    iItem.Checked = true;
                    lv_totalEnergy.Items.Add(iItem);
                    FillListItem(iItem);
                }

                //费率电能
                if (marsBasicStatusClass.meterTariffEnergyList.Count > 0)
                {
                    for (int i = 0; i < 6; i++)
                    {
                        DataItem item = marsBasicStatusClass.meterTariffEnergyList[i];
                        ListViewItem iItem = new ListViewItem();
                        iItem.Text = item.Name;
                        iItem.Checked = true;
                        TariffEnergyModel tnm = new TariffEnergyModel();
                        tnm.T1 = marsBasicStatusClass.meterTariffEnergyList[i];
                        tnm.T2 = marsBasicStatusClass.meterTariffEnergyList[6 + i];
                        tnm.T3 = marsBasicStatusClass.meterTariffEnergyList[12 + i];
                        tnm.T4 = marsBasicStatusClass.meterTariffEnergyList[18 + i];
                        tnm.T5 = marsBasicStatusClass.meterTariffEnergyList[24 + i];
                        tnm.T6 = marsBasicStatusClass.meterTariffEnergyList[30 + i];
                        tnm.T7 = marsBasicStatusClass.meterTariffEnergyList[36 + i];
                        tnm.T8 = marsBasicStatusClass.meterTariffEnergyList[42 + i];
                        iItem.Tag = tnm;
                        lv_tariffEnergy.Items.Add(iItem);
                        FillTariffEnergy(iItem);
                    }

                }
                //其他
                foreach (DataItem item in marsBasicStatusClass.meterOtherInfoList)
                {
                    ListViewItem iItem = new ListViewItem();
                    iItem.Tag = item;
                    iItem.Checked = true;
                    lv_other.Items.Add(iItem);
                    FillListItem(iItem);
                }
            }

        }
        //清空项目
        protected void ClearListItem(ListViewItem item)
        {
            // Keeps the name and leaves a single empty value cell; it expects a DataItem in Tag.
            if (item != null && item.Tag != null)
            {
                DataItem data = (DataItem)item.Tag;
                item.SubItems.Clear();
                item.Text = data.Name;
                string result = "";
                item.SubItems.Add(result);
            }
        }
        //填充item
        protected void FillListItem(ListViewItem item)
        {
            // Rebuilds the name and value cells from the DataItem's current Result.
            if (item != null && item.Tag != null)
            {
                DataItem data = (DataItem)item.Tag;
                item.SubItems.Clear();
                item.Text = data.Name;

                string result = data.Result;

                // Visible-string results are decoded unless the OBIS code is one of the two
                // excluded here, which show Result unchanged.
                if (data.RegisterType == RegisterType.VisibleString &&
                    data.OBIS != "1.0.0.2.8.255" && data.OBIS != "0.0.94.34.40.255")
                {
                    // These four OBIS codes hold date-times and are formatted as date text; any
                    // other visible string is decoded from octets to text.
                    if (data.OBIS == "0.0.96.2.12.255" || data.OBIS == "0.0.96.20.1.255" ||
                        data.OBIS == "0.0.96.20.16.255" || data.OBIS == "0.0.0.1.10.255")
                    {
                        result = Global.OctStringToDateTimeString(result);
                    }
                    else
                    {
                        result = Global.OctetStringToString(result);
                    }
                }
                item.SubItems.Add(result);
                // Even rows get a light yellow stripe; Index is -1 for a row that is not yet in a
                // list view, so no stripe is applied then.
                if (item.Index % 2 == 0)
                {
                    item.BackColor = Color.LightYellow;
                }
            }
        }
        //填充列表
        private void FillListView()
        {
            // Rebuilds the four DataItem lists with name and Result only. These rows carry no Tag
            // and are not checked, so ReadData would skip them.
            lv_meterInfo.Items.Clear();
            lv_instantParam.Items.Clear();
            lv_other.Items.Clear();
            lv_tariffEnergy.Items.Clear();
            lv_totalEnergy.Items.Clear();
            if (marsBasicStatusClass != null)
            {
                if (marsBasicStatusClass.meterBasicParametersList.Count > 0)
                {
                    foreach (DataItem item in marsBasicStatusClass.meterBasicParametersList)
                    {
                        ListViewItem iItem = new ListViewItem();
                        iItem.Text = item.Name;
                        iItem.SubItems.Add(item.Result);
                        lv_meterInfo.Items.Add(iItem);
                    }
                }
                if (marsBasicStatusClass.meterInstantaneousPatametersList.Count > 0)
                {
                    foreach (DataItem item in marsBasicStatusClass.meterInstantaneousPatametersList)
                    {
                        ListViewItem iItem = new ListViewItem();
                        iItem.Text = item.Name;
                        iItem.SubItems.Add(item.Result);
                        lv_instantParam.Items.Add(iItem);
                    }
                }
                if (marsBasicStatusClass.meterOtherInfoList.Count > 0)
                {
                    foreach (DataItem item in marsBasicStatusClass.meterOtherInfoList)
                    {
                        ListViewItem iItem = new ListViewItem();
                        iItem.Text = item.Name;
                        iItem.SubItems.Add(item.Result);
                        lv_other.Items.Add(iItem);
                    }
                }
                if (marsBasicStatusClass.meterTotalEnergyList.Count > 0)
                {
                    foreach (DataItem item in marsBasicStatusClass.meterTotalEnergyList)
                    {
                        ListViewItem iItem = new ListViewItem();
                        iItem.Text = item.Name;
                        iItem.SubItems.Add(item.Result);
                        lv_totalEnergy.Items.Add(iItem);
                    }
                }


                ShowTariffEnergy();
            }
        }
        //electricity tariffEnergy
        private void ShowTariffEnergy()
        {
            // Builds the same six tariff models as InitPatameterList and fills their cells, with
            // the same 48-entry layout.
            lv_tariffEnergy.Items.Clear();
            if (marsBasicStatusClass.meterTariffEnergyList.Count > 0)
            {
                for (int i = 0; i < 6; i++)
                {
                    DataItem item = marsBasicStatusClass.meterTariffEnergyList[i];


                    ListViewItem Item = new ListViewItem();
                    Item.Text = item.Name;
                    Item.Checked = true;

                    TariffEnergyModel tnm = new TariffEnergyModel();
                    tnm.T1 = marsBasicStatusClass.meterTariffEnergyList[i];
                    tnm.T2 = marsBasicStatusClass.meterTariffEnergyList[6 + i];
                    tnm.T3 = marsBasicStatusClass.meterTariffEnergyList[12 + i];
                    tnm.T4 = marsBasicStatusClass.meterTariffEnergyList[18 + i];
                    tnm.T5 = marsBasicStatusClass.meterTariffEnergyList[24 + i];
                    tnm.T6 = marsBasicStatusClass.meterTariffEnergyList[30 + i];
                    tnm.T7 = marsBasicStatusClass.meterTariffEnergyList[36 + i];
                    tnm.T8 = marsBasicStatusClass.meterTariffEnergyList[42 + i];


                    Item.Tag = tnm;

                    FillTariffEnergy(Item);
                }
            }
        }
        /// <summary>
        /// Applies only to list views placed directly on the selected tab, and sets every row to
        /// the box's state; checked rows are the ones a later read will fetch.
        /// </summary>
        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            TabPage tabPage = tabControl1.SelectedTab;
            for (int i = 0; i < tabPage.Controls.Count; i++)
            {
                Control c = tabPage.Controls[i];
                if (c is ListView)
                {
                    for (int j = 0; j < (c as ListView).Items.Count; j++)
                    {
                        (c as ListView).Items[j].Checked = checkBox1.Checked;
                    }
                }
            }
        }

        void ReSizeColumn()
        {
            // Fits only the first, name column to its content; the T1 to T8 columns keep their set
            // widths.
            lv_tariffEnergy.AutoResizeColumn(0, ColumnHeaderAutoResizeStyle.ColumnContent);
        }
        #endregion

        #region
        /// <summary>
        /// Fills one tariff row: the name cell and one value cell for each of T1 to T8, in the
        /// column order of the list view. All eight members must be set, since each Result is read.
        /// </summary>
        private void FillTariffEnergy(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                TariffEnergyModel data = (TariffEnergyModel)item.Tag;
                item.SubItems.Clear();
                // All eight tariffs of the model are shown, T1 to T8; the row name comes from T1,
                // which therefore must be non-null.
                item.Text = data.T1.Name;
                item.SubItems.Add(data.T1.Result);
                item.SubItems.Add(data.T2.Result);
                item.SubItems.Add(data.T3.Result);
                item.SubItems.Add(data.T4.Result);
                item.SubItems.Add(data.T5.Result);
                item.SubItems.Add(data.T6.Result);
                item.SubItems.Add(data.T7.Result);
                item.SubItems.Add(data.T8.Result);
                // Same even-row stripe as FillListItem; it applies only once the row is in
                // lv_tariffEnergy.
                if (item.Index % 2 == 0)
                {
                    item.BackColor = Color.LightYellow;
                }
            }

        }
        #endregion

        #region

        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The check-all box is hidden on the Other tab, whose list view has no row check
            // boxes.
            if (tabControl1.SelectedTab == tbp_other)
            {
                checkBox1.Visible = false;
            }
            else
            {
                checkBox1.Visible = true;
            }
        }
        #endregion

        #region

        /// <summary>
        /// export to excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // onDelegateProgress receives progress from the export.
                ExportExcelClass ex = new ExportExcelClass(onDelegateProgress);

                string tpName = string.Empty;
                // Cases follow the selected tab index, not the tab object, so each case number
                // must match where that page sits in the tab control.
                switch (tabControl1.SelectedIndex)
                {
                    case 0:
                        tpName = "MeterInfo";
                        ex.ExportListViewToExcelorCSVorTXT(lv_meterInfo, tpName);
                        break;
                    case 1:
                        tpName = "Instantaneous parameter";
                        ex.ExportListViewToExcelorCSVorTXT(lv_instantParam, tpName);
                        break;
                    case 2:
                        tpName = "Total energy";
                        ex.ExportListViewToExcelorCSVorTXT(lv_totalEnergy, tpName);
                        break;
                    case 3:
                        tpName = "Tariff Energy";
                        ex.ExportListViewToExcelorCSVorTXT(lv_tariffEnergy, tpName);                        
                        break;
                    case 4:
                        tpName = "Other";
                        ex.ExportListViewToExcelorCSVorTXT(lv_other, tpName);
                        break;
                }

                // When no case matches, tpName stays empty and the message is just " export OK".
                ShowStatusText(tpName + " export OK");
            }
            catch (Exception ex)
            {
                // Export errors are shown with the error state, unlike read errors, which use the
                // plain status form.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        #endregion
    }
}
