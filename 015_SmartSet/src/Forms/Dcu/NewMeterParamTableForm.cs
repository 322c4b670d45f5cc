/*
 * Shows a device's meter parameter table in a sortable list view and lets the user refresh it from
 * the device. The read button checks the optional selective-access fields and calls
 * deviceClass.ReadNewMeterParamTable over the stored DLMSOperator. On success it rebuilds the list
 * from deviceClass.meterParamList, one row per entry, with each entry kept in its row's Tag.
 * Column clicks drive the shared MeterListSorter, and the context menu exports the list view. Only
 * the two-argument constructor sets the operator, the device and the sorter; with the
 * parameterless one, deviceClass stays null and the list stays empty.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using SmartSet.Forms.Configure;
using SmartSet.Forms.Read;
using BLL;
using Melsazo.DLMS;
using Utils;

using SmartSet.Common.Forms;

namespace SmartSet.Forms.Dcu
{
    public partial class NewMeterParamTableForm : TabPageForm
    {
        private MeterListSorter meterListSorter = new MeterListSorter();

        private DLMSOperator dlmsOper = null;
        private DeviceClass deviceClass = null;
        public NewMeterParamTableForm()
            : base()
        {
            InitializeComponent();
        }

        public NewMeterParamTableForm(DLMSOperator dlms, DeviceClass device)
            : base()
        {
            InitializeComponent();
            dlmsOper = dlms;
            deviceClass = device;
            // Column-click sorting works through this sorter, which is attached only in this
            // constructor.
            lv_NewMeterParamTable.ListViewItemSorter = meterListSorter;
        }

        private void NewMeterParamTableForm_Load(object sender, EventArgs e)
        {
            ShowMeterParamTable();
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckValid())
                {
                    if (ReadMeterParamTable())
                    {
                        ShowMeterParamTable();
                        ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        // A false result, rather than an exception, reports the error text kept by
                        // the DLMS layer.
                        ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
            catch (Exception ex)
            {
                // This catches, for example, the OverflowException from Convert.ToUInt32 when a
                // digit-only start sap id such as 5000000000 exceeds the uint range.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Because it sits in finally, this pairs with Global.Start on success, on failure
                // and on an exception alike.
                Global.End((Button)sender, this);
            }
        }

        private void ShowMeterParamTable()
        {
            // Resets the sort column to Sap id but keeps the last Order, so the next click on that
            // column flips the direction.
            meterListSorter.SortColumn = 0;
            lv_NewMeterParamTable.Items.Clear();
            if (deviceClass != null && deviceClass.meterParamList != null)
            {
                foreach (MeterParamEntry meterEntry in deviceClass.meterParamList)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = meterEntry;
                    FillListItem(item);
                    lv_NewMeterParamTable.Items.Add(item);
                }
            }

            // Widths follow the header text, so the headers stay readable even when the list is
            // empty.
            lv_NewMeterParamTable.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        private void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                MeterParamEntry meterEntry = (MeterParamEntry)item.Tag;
                // Clearing first means an already filled item is refilled rather than gaining
                // extra cells. Text plus six Adds give seven cells in the designer's column order:
                // sap id, logical name, comm type, comm attr, phase, dev type and enable.
                item.SubItems.Clear();
                item.Text = meterEntry.SapId.ToString();
                item.SubItems.Add(Global.OctetStringToString(meterEntry.LogicalDevName));
                item.SubItems.Add(Global.GetDcuCommTypeDiscription(meterEntry.CommunicationType));
                item.SubItems.Add(Global.GetCommAttrDiscription(meterEntry.CommunicationAddress, meterEntry.CommunicationType));
                item.SubItems.Add(Global.GetPhaseDiscription(meterEntry.CommunicationAddress, meterEntry.CommunicationType));
                item.SubItems.Add(meterEntry.DevType.ToString());
                item.SubItems.Add(meterEntry.DevEnable.ToString());
            }
        }

        private bool CheckValid()
        {
            // Both fields are required only when selective access is ticked; otherwise no input is
            // checked.
            if (ck_SelectAccess.Checked)
            {
                if (String.IsNullOrEmpty(tb_SapId.Text))
                {
                    DialogForm.Msg("Please enter " + lab_StartSapId.Text);
                    tb_SapId.Focus();
                    return false;
                }
                if (String.IsNullOrEmpty(tb_RangeNum.Text))
                {
                    DialogForm.Msg("Please enter " + lab_RangeNum.Text);
                    tb_RangeNum.Focus();
                    return false;
                }
            }
            return true;
        }

        private bool ReadMeterParamTable()
        {
            if (deviceClass != null)
            {
                if (ck_SelectAccess.Checked)
                {
                    // Example: a start sap id of 10 and a range number of 5 are passed as
                    // ReadNewMeterParamTable(dlmsOper, 10, 5). CheckValid has already rejected
                    // empty fields.
                    return deviceClass.ReadNewMeterParamTable(dlmsOper, Convert.ToUInt32(tb_SapId.Text), Convert.ToUInt32(tb_RangeNum.Text));
                }
                else
                {
                    return deviceClass.ReadNewMeterParamTable(dlmsOper);
                }
            }
            return false;
        }

        private void tb_SapId_KeyPress(object sender, KeyPressEventArgs e)
        {
            // This one KeyPress handler is shared by both tb_SapId and tb_RangeNum.
            Global.CheckNumber(sender, e);
        }

        private void lv_NewMeterParamTable_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == meterListSorter.SortColumn)
            {
                // Toggle the sorting direction on the clicked column.
                if (meterListSorter.Order == SortOrder.Ascending)
                    meterListSorter.Order = SortOrder.Descending;
                else
                    meterListSorter.Order = SortOrder.Ascending;
            }
            else
            {
                // Sort by the clicked column, ascending.
                meterListSorter.SortColumn = e.Column;
                meterListSorter.Order = SortOrder.Ascending;
            }
            // Sort the lists with the given settings.
            lv_NewMeterParamTable.Sort();
        }

        private void contextMenuStrip1_Opening(object sender, CancelEventArgs e)
        {
            // The item is enabled only when the menu opened over a control whose runtime type name
            // is exactly ListView and that list has at least one row.
            cms_ExportExcel.Enabled = (contextMenuStrip1.SourceControl.GetType().Name == "ListView" && ((ListView)contextMenuStrip1.SourceControl).Items.Count > 0);
        }

        private void cms_ExportExcel_Click(object sender, EventArgs e)
        {
            if (contextMenuStrip1.SourceControl.GetType().Name == "ListView")
            {
                // The export title is the parent control's Text, which here is the tab page text.
                // A false result shows no status at all.
                if (new ExportExcelClass(onDelegateProgress).ExportListViewToExcelorCSVorTXT((ListView)contextMenuStrip1.SourceControl, contextMenuStrip1.SourceControl.Parent.Text))
                {
                    ShowStatusText("Export OK");
                }
            }
        }
    }
}
