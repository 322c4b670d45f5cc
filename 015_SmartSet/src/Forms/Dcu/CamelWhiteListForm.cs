/*
 * Lets a user edit a list of WhiteListParam entries in a checkbox ListView and move that list
 * between the form, an Excel file and a device reached through DLMSOperator and DeviceClass. Each
 * ListView row keeps its entry in Tag, and FillListItem turns that entry into the six visible
 * columns. Add, edit, delete, import and clear also update meterParamList alongside the rows.
 * Reading calls deviceClass.ReadWhiteLists and rebuilds the rows from deviceClass.whitelists.
 * Setting copies the checked rows into deviceClass.whitelists and then calls SetWhiteLists. Device
 * operations need the two-argument constructor, because each device handler skips the device call
 * when deviceClass is null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Linq;
using Melsazo.DLMS;
using BLL;
using SmartSet.Forms.Read;
using SmartSet.Forms.Configure;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Dcu
{
    public class CamelWhiteListForm : BasicForm
    {
        /// <summary>
        /// Connection passed to every DeviceClass read, set and clear call. When a read or clear
        /// fails, its GetClassDLMS.ErrorMessage is added to the status text.
        /// </summary>
        protected DLMSOperator dlmsOper;
        /// <summary>
        /// Null when the parameterless constructor is used, and every device handler then skips the
        /// device call.
        /// </summary>
        private DeviceClass deviceClass = null;//获取和下发参数需要访问类
        private IContainer components;
        private Panel panel1;
        private GroupBox gb_MeterParamTable;
        protected ListView lv_MeterParamTable;
        protected ColumnHeader columnHeader1;
        protected ColumnHeader columnHeader2;
        protected ColumnHeader columnHeader3;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader13;
        protected ColumnHeader columnHeader5;
        private ContextMenuStrip cms_ListItem;
        private ToolStripMenuItem tsmi_AddMeterParamEntry;
        private ToolStripMenuItem tsmi_EditMeterParamEntry;
        private ToolStripMenuItem tsmi_DeleteMeterParamEntry;
        private Button btn_Import;
        private Button btn_Export;
        private Button btn_ClearTable;
        private OpenFileDialog openFileDialog1;
        private CheckBox ck_All;
        private Button btn_ReadReportList;
        private Button btn_SetReportList;
        private Button bt_clearselect;

        /// <summary>
        /// Entries that match the ListView rows, updated by add, edit, delete, import and clear.
        /// Reading from the device refills only the ListView, not this list.
        /// </summary>
        private List<WhiteListParam> meterParamList = new List<WhiteListParam>();

        /// <summary>
        /// Assigned as the ListView sorter only by the two-argument constructor. FillListView
        /// resets its SortColumn to 0 before refilling.
        /// </summary>
        private MeterListSorter meterListSorter = new MeterListSorter();

        /// <summary>
        /// 构建窗体
        /// </summary>
        public CamelWhiteListForm()
            : base()
        {
            // The parameterless form loads only the layout: no DLMS operator, device or sorter is
            // set.
            InitializeComponent();
        }

        /// <summary>
        /// 重载构造函数，传入DLMS操作对象和设备类
        /// </summary>
        /// <param name="dlms">DLMS操作对象</param>
        /// <param name="device">设备类</param>
        public CamelWhiteListForm(DLMSOperator dlms, DeviceClass device)
            : base()
        {
            InitializeComponent();
            this.dlmsOper = dlms;
            this.deviceClass = device;
            lv_MeterParamTable.ListViewItemSorter = this.meterListSorter;
        }

        /// <summary>
        /// add new
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmi_AddMeterParamEntry_Click(object sender, EventArgs e)
        {
            // GetNewMeterParamForm lets a subclass supply its own dialog. The entry is taken from
            // the dialog's meterParamEntry only when it closes with OK.
            NewWhiteListForm theForm = GetNewMeterParamForm();
            DialogResult res = theForm.ShowDialog();
            if (res == DialogResult.OK)
            {
                var param = theForm.meterParamEntry;
                meterParamList.Add(param);

                ListViewItem item = new ListViewItem();
                item.Tag = param;
                FillListItem(item);
                this.lv_MeterParamTable.Items.Add(item);
            }
            // The count in the group box title is refreshed even when the dialog is cancelled.
            gb_MeterParamTable.Text = "WhiteLists (" + lv_MeterParamTable.Items.Count.ToString() + ")";
        }

        /// <summary>
        /// 根据item.Tag中的参数来填充listViewItem
        /// </summary>
        /// <param name="item"></param>
        private void FillListItem(ListViewItem item)
        {
            // Subitems are cleared first, so a refilled row ends up with exactly six columns in
            // header order: Meter No, manufactor, Meter Model, Current specification, Meter type,
            // LLS. Edit relies on this to redraw a changed row in place.
            if (item != null)
            {
                WhiteListParam meterParam = (WhiteListParam)item.Tag;
                item.SubItems.Clear();
                item.Text = meterParam.MeterNo;
                item.SubItems.Add(meterParam.Manufactor.ToString());
                item.SubItems.Add(meterParam.MeterModel.ToString());
                item.SubItems.Add(meterParam.CurrentSpecification.ToString());
                item.SubItems.Add(meterParam.MeterType.ToString());
                item.SubItems.Add(meterParam.LLS);
            }
        }

        /// <summary>
        /// 返回新建一个meter参数选项的窗体，用于子类继承
        /// </summary>
        /// <returns></returns>
        protected virtual NewWhiteListForm GetNewMeterParamForm()
        {
            return new NewWhiteListForm();
        }

        /// <summary>
        /// 导出到excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            // Global.Start here and Global.End in finally bracket the export with the clicked
            // button, so End runs even when the export throws.
            Global.Start((Button)sender, this);
            try
            {
                ExportExcelClass export = new ExportExcelClass(this.onDelegateProgress);
                // The group box title, which includes the row count, names both the exported table
                // and the status message.
                string caption = this.gb_MeterParamTable.Text;
                if (export.ExportListViewToNPOIExcel(this.lv_MeterParamTable, caption))
                {
                    ShowStatusText(caption + " export OK");
                }
                else
                {
                    ShowStatusText(caption + " export Failed");
                };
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
        /// 导入excel
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Import_Click(object sender, EventArgs e)
        {
            string fileName = "";

            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                fileName = openFileDialog1.FileName;
            }
            // A cancelled dialog leaves fileName empty, and the handler returns before the table
            // is touched.
            if (string.IsNullOrEmpty(fileName)) return;
            // Both the ListView and meterParamList are emptied here before rows are imported.
            lv_MeterParamTable.Items.Clear();
            meterParamList.Clear();
            // ReadExcel runs outside the try, so an exception from it leaves this handler instead
            // of going to the status text.
            DataTable dt = NPOIExportExcel.ReadExcel(fileName);
            try
            {
                // Row 0 of the table is skipped and rows from index 1 on are read. Columns 0 to 5
                // map to the entry in the same order FillListItem displays them.
                for (int i = 1; i < dt.Rows.Count; i++)
                {
                    WhiteListParam meterParamEntry = default(WhiteListParam);
                    meterParamEntry.MeterNo = dt.Rows[i][0].ToString();
                    // Enum.Parse throws on any text that is not a member name or number of the enum.
                    // The catch below reports it, so one bad cell stops the import and leaves only the
                    // rows before it loaded.
                    meterParamEntry.Manufactor = (CamelDCUManufactor)Enum.Parse(typeof(CamelDCUManufactor), dt.Rows[i][1].ToString());
                    meterParamEntry.MeterModel = (CamelDCUModel)Enum.Parse(typeof(CamelDCUModel), dt.Rows[i][2].ToString());
                    meterParamEntry.CurrentSpecification = (CamelDCUCurrentSpecification)Enum.Parse(typeof(CamelDCUCurrentSpecification), dt.Rows[i][3].ToString());
                    meterParamEntry.MeterType = (CamelDCUType)Enum.Parse(typeof(CamelDCUType), dt.Rows[i][4].ToString());
                    meterParamEntry.LLS = dt.Rows[i][5].ToString();

                    meterParamList.Add(meterParamEntry);

                    ListViewItem item = new ListViewItem();
                    item.Tag = meterParamEntry;
                    FillListItem(item);
                    this.lv_MeterParamTable.Items.Add(item);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Empties the device list and asks the device to clear its white list. The local table is
        /// emptied afterwards whether the device call succeeded, failed or was skipped.
        /// </summary>
        private void btn_ClearTable_Click(object sender, EventArgs e)
        {
            if (deviceClass != null)
            {
                deviceClass.whitelists = new List<WhiteListParam>();
                if (deviceClass.ClearWhiteLists(dlmsOper))
                {
                    ShowStatusText(Const.S_ClearWhiteListsSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ClearWhiteListsFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            lv_MeterParamTable.Items.Clear();
            meterParamList.Clear();
        }

        /// <summary>
        /// 编辑已经添加到listView中的条目
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tsmi_EditMeterParamEntry_Click(object sender, EventArgs e)
        {
            // Only the first selected row is edited, even when several rows are selected.
            if (lv_MeterParamTable.SelectedIndices.Count > 0)
            {
                ListViewItem item = lv_MeterParamTable.Items[lv_MeterParamTable.SelectedIndices[0]];
                if (item.Tag != null)
                {
                    WhiteListParam meterPara = (WhiteListParam)item.Tag;
                    NewWhiteListForm theForm = GetNewMeterParamForm();
                    theForm.meterParamEntry = meterPara;
                    DialogResult res = theForm.ShowDialog();
                    if (res == DialogResult.OK)
                    {
                        // IndexOf finds the old entry before meterPara is overwritten. If it
                        // returns -1, only the row and its Tag are updated, and meterParamList is
                        // left unchanged.
                        int index = meterParamList.IndexOf(meterPara);
                        meterPara = theForm.meterParamEntry;
                        if (index > -1)
                            meterParamList[index] = meterPara;
                        item.Tag = meterPara;
                        FillListItem(item);
                    }
                }
            }
        }

        private void tsmi_DeleteMeterParamEntry_Click(object sender, EventArgs e)
        {
            if (lv_MeterParamTable.SelectedItems != null)
            {
                if (!Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
                    return;
                // ListView rows are removed together with their entries in meterParamList.
                DeleteSelectedItem(lv_MeterParamTable);
                gb_MeterParamTable.Text = "WhiteLists (" + lv_MeterParamTable.Items.Count.ToString() + ")";
            }
        }

        /// <summary>
        /// Each selected row's Tag is removed with List.Remove, which drops the first equal entry.
        /// With duplicate entries, the earliest match is removed from meterParamList.
        /// </summary>
        private void DeleteSelectedItem(ListView listView)
        {
            if (listView != null)
            {
                foreach (ListViewItem item in listView.SelectedItems)
                {
                    if (item.Tag != null)
                        meterParamList.Remove((WhiteListParam)item.Tag);
                    item.Remove();
                }
            }
        }

        /// <summary>
        /// Sets every row's checkbox to the box's state, so unchecking All also clears checks that
        /// were set by hand.
        /// </summary>
        private void ck_All_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem i in lv_MeterParamTable.Items)
            {
                i.Checked = ck_All.Checked;
            }
        }

        /// <summary>
        /// Reads from the device, refreshes the count in the title, then colours the rows.
        /// Global.Start and the End in finally bracket it the same way as the export.
        /// </summary>
        private void btn_ReadReportList_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadWhiteLists();
                gb_MeterParamTable.Text = "WhiteLists (" + lv_MeterParamTable.Items.Count.ToString() + ")";
                MarkExistEntry();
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
        /// 标注出列表中已经存在的条目
        /// </summary>
        protected virtual void MarkExistEntry()
        {
            // Each row's Tag text is looked up by FindMeterParamEntry among the ListView's own
            // entries. A found row turns yellow and any other row turns white.
            foreach (ListViewItem i in lv_MeterParamTable.Items)
            {
                string MeterNo = i.Tag.ToString();
                if (FindMeterParamEntry(MeterNo) > -1)
                    i.BackColor = Color.Yellow;
                else
                    i.BackColor = Color.White;
            }
        }

        /// <summary>
        /// The comparison is textual, so "10" sorts before "9" because '1' comes before '9'.
        /// </summary>
        private int CompareWhiteListParamByMeterNo(WhiteListParam x, WhiteListParam y)
        {
            return x.MeterNo.CompareTo(y.MeterNo);
        }

        /// <summary>
        /// 用于查找现有的列表按照表号排序后的meterParamList
        /// </summary>
        /// <param name="MeterNo"></param>
        /// <returns></returns>
        private int FindMeterParamEntry(string MeterNo)
        {
            // Builds a fresh copy of the ListView's entries and sorts it by MeterNo on every call.
            // MarkExistEntry therefore sorts once per row.
            List<WhiteListParam> ary = PopulateWhiteList();
            ary.Sort(CompareWhiteListParamByMeterNo);

            int lowerBound = 0;
            int upperBound = ary.Count - 1;

            // Example: with sorted MeterNos "100", "205", "310" and a search for "310", the bounds
            // start at 0..2. Middle 1 holds "205", which is less than "310", so lower becomes 2.
            // Middle 2 then matches and 2 is returned. An empty list gives upperBound -1, so the
            // loop never runs and -1 is returned.
            while (lowerBound <= upperBound)
            {
                int middleIndex = (lowerBound + upperBound) / 2;
                int comparisonResult = ary[middleIndex].MeterNo.CompareTo(MeterNo);

                if (comparisonResult == 0)
                {
                    return middleIndex;
                }
                else
                {
                    if (comparisonResult < 0)
                    {
                        lowerBound = middleIndex + 1;
                    }
                    else
                    {
                        upperBound = middleIndex - 1;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// 把ListView中的meterParamEntry获取出来，生成List
        /// </summary>
        /// <returns></returns>
        private List<WhiteListParam> PopulateWhiteList()
        {
            // Index i of the result corresponds to ListView row i at the time of the call.
            List<WhiteListParam> ary = new List<WhiteListParam>();
            foreach (ListViewItem item in lv_MeterParamTable.Items)
            {
                WhiteListParam para = (WhiteListParam)item.Tag;
                ary.Add(para);
            }
            return ary;
        }

        /// <summary>
        /// 写表按钮按下
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_SetReportList_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The return inside try still runs the finally, so Global.End follows the message.
                if (this.lv_MeterParamTable.CheckedItems.Count == 0)
                {
                    DialogForm.Msg("Please select the meter entry to be set.");
                    return;
                }
                if (Global.GetAnswered("Warning", "Are you sure to set meter parameter table?", "Yes", "No"))
                {
                    SetWhiteListsTable();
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
        /// 设置、写入白名单列表
        /// </summary>
        private void SetWhiteListsTable()
        {
            // Without a device, nothing is sent and no status is shown.
            if (deviceClass != null)
            {
                // The device list is rebuilt from the checked rows of the ListView.
                FillMeterParamList(lv_MeterParamTable.CheckedItems.Cast<ListViewItem>().Select(i => (WhiteListParam)i.Tag).ToList());
                if (deviceClass.SetWhiteLists(dlmsOper))
                {
                    ShowStatusText(Const.S_SetWhiteListsSucc, en_state.en_normal);
                }
                else
                {
                    // Unlike read and clear, this failure message carries no DLMS error text.
                    ShowStatusText(Const.S_SetWhiteListsFail, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// The parameter hides the field of the same name, so the form's own meterParamList is left
        /// alone. deviceClass.whitelists is emptied and then refilled in the given order.
        /// </summary>
        private void FillMeterParamList(List<WhiteListParam> meterParamList)
        {
            if (deviceClass != null && meterParamList != null)
            {
                deviceClass.whitelists.Clear();
                for (int i = 0; i < meterParamList.Count; i++)
                {
                    deviceClass.whitelists.Add(meterParamList[i]);
                }
            }
        }

        /// <summary>
        /// 读取白名单列表
        /// </summary>
        private void ReadWhiteLists()
        {
            if (deviceClass != null)
            {
                // Rows are rebuilt only when the read succeeds. On failure the current rows stay
                // as they are.
                if (deviceClass.ReadWhiteLists(dlmsOper))
                {
                    FillListView();
                    ShowStatusText(Const.S_GetWhiteListsSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_GetWhiteListsFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Replaces all rows with deviceClass.whitelists in that list's order without touching
        /// meterParamList, then sizes the columns to fit their headers.
        /// </summary>
        private void FillListView()
        {
            this.meterListSorter.SortColumn = 0;
            this.lv_MeterParamTable.Items.Clear();
            if (deviceClass != null && deviceClass.whitelists != null)
            {
                foreach (WhiteListParam param in deviceClass.whitelists)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = param;
                    FillListItem(item);
                    this.lv_MeterParamTable.Items.Add(item);
                }
            }
            this.lv_MeterParamTable.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }
        /// <summary>
        /// Does the same as the Clear All handler. Its button is created hidden, with Visible set
        /// to false.
        /// </summary>
        private void bt_clearselect_Click(object sender, EventArgs e)
        {
            if (deviceClass != null)
            {
                deviceClass.whitelists = new List<WhiteListParam>();
                if (deviceClass.ClearWhiteLists(dlmsOper))
                {
                    ShowStatusText(Const.S_ClearWhiteListsSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_ClearWhiteListsFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            lv_MeterParamTable.Items.Clear();
            meterParamList.Clear();
        }
        /// <summary>
        /// Disposing the designer container also releases the context menu, which was created
        /// inside it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout: the button panel docks at the bottom and the group box fills the rest.
        /// The ListView's checkboxes feed Set and All, and its context menu drives Add, Edit and
        /// Delete. Its column order must stay in step with the subitem order in FillListItem.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_SetReportList = new System.Windows.Forms.Button();
            this.btn_ReadReportList = new System.Windows.Forms.Button();
            this.ck_All = new System.Windows.Forms.CheckBox();
            this.btn_Import = new System.Windows.Forms.Button();
            this.btn_Export = new System.Windows.Forms.Button();
            this.btn_ClearTable = new System.Windows.Forms.Button();
            this.gb_MeterParamTable = new System.Windows.Forms.GroupBox();
            this.lv_MeterParamTable = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.cms_ListItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_AddMeterParamEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_EditMeterParamEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DeleteMeterParamEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.bt_clearselect = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.gb_MeterParamTable.SuspendLayout();
            this.cms_ListItem.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.bt_clearselect);
            this.panel1.Controls.Add(this.btn_SetReportList);
            this.panel1.Controls.Add(this.btn_ReadReportList);
            this.panel1.Controls.Add(this.ck_All);
            this.panel1.Controls.Add(this.btn_Import);
            this.panel1.Controls.Add(this.btn_Export);
            this.panel1.Controls.Add(this.btn_ClearTable);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 472);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(868, 100);
            this.panel1.TabIndex = 0;
            // 
            // btn_SetReportList
            // 
            this.btn_SetReportList.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_SetReportList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetReportList.Location = new System.Drawing.Point(755, 15);
            this.btn_SetReportList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetReportList.Name = "btn_SetReportList";
            this.btn_SetReportList.Size = new System.Drawing.Size(54, 25);
            this.btn_SetReportList.TabIndex = 52;
            this.btn_SetReportList.Text = "Set";
            this.btn_SetReportList.UseVisualStyleBackColor = true;
            this.btn_SetReportList.Click += new System.EventHandler(this.btn_SetReportList_Click);
            // 
            // btn_ReadReportList
            // 
            this.btn_ReadReportList.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadReportList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadReportList.Location = new System.Drawing.Point(695, 15);
            this.btn_ReadReportList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadReportList.Name = "btn_ReadReportList";
            this.btn_ReadReportList.Size = new System.Drawing.Size(54, 25);
            this.btn_ReadReportList.TabIndex = 51;
            this.btn_ReadReportList.Text = "Read";
            this.btn_ReadReportList.UseVisualStyleBackColor = true;
            this.btn_ReadReportList.Click += new System.EventHandler(this.btn_ReadReportList_Click);
            // 
            // ck_All
            // 
            this.ck_All.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ck_All.AutoSize = true;
            this.ck_All.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ck_All.Location = new System.Drawing.Point(278, 15);
            this.ck_All.Name = "ck_All";
            this.ck_All.Size = new System.Drawing.Size(38, 18);
            this.ck_All.TabIndex = 50;
            this.ck_All.Text = "All";
            this.ck_All.UseVisualStyleBackColor = true;
            this.ck_All.CheckedChanged += new System.EventHandler(this.ck_All_CheckedChanged);
            // 
            // btn_Import
            // 
            this.btn_Import.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Import.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Import.Location = new System.Drawing.Point(162, 8);
            this.btn_Import.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(52, 25);
            this.btn_Import.TabIndex = 48;
            this.btn_Import.Text = "Import";
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // btn_Export
            // 
            this.btn_Export.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Export.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Export.Location = new System.Drawing.Point(220, 8);
            this.btn_Export.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(52, 25);
            this.btn_Export.TabIndex = 47;
            this.btn_Export.Text = "Export";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // btn_ClearTable
            // 
            this.btn_ClearTable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_ClearTable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ClearTable.Location = new System.Drawing.Point(12, 8);
            this.btn_ClearTable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ClearTable.Name = "btn_ClearTable";
            this.btn_ClearTable.Size = new System.Drawing.Size(74, 25);
            this.btn_ClearTable.TabIndex = 46;
            this.btn_ClearTable.Text = "Clear All";
            this.btn_ClearTable.UseVisualStyleBackColor = true;
            this.btn_ClearTable.Click += new System.EventHandler(this.btn_ClearTable_Click);
            // 
            // gb_MeterParamTable
            // 
            this.gb_MeterParamTable.Controls.Add(this.lv_MeterParamTable);
            this.gb_MeterParamTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_MeterParamTable.Location = new System.Drawing.Point(0, 0);
            this.gb_MeterParamTable.Name = "gb_MeterParamTable";
            this.gb_MeterParamTable.Size = new System.Drawing.Size(868, 472);
            this.gb_MeterParamTable.TabIndex = 2;
            this.gb_MeterParamTable.TabStop = false;
            this.gb_MeterParamTable.Text = "WhiteLists";
            // 
            // lv_MeterParamTable
            // 
            this.lv_MeterParamTable.CheckBoxes = true;
            this.lv_MeterParamTable.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader6,
            this.columnHeader13,
            this.columnHeader5});
            this.lv_MeterParamTable.ContextMenuStrip = this.cms_ListItem;
            this.lv_MeterParamTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_MeterParamTable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_MeterParamTable.FullRowSelect = true;
            this.lv_MeterParamTable.GridLines = true;
            this.lv_MeterParamTable.HideSelection = false;
            this.lv_MeterParamTable.Location = new System.Drawing.Point(3, 18);
            this.lv_MeterParamTable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_MeterParamTable.Name = "lv_MeterParamTable";
            this.lv_MeterParamTable.ShowItemToolTips = true;
            this.lv_MeterParamTable.Size = new System.Drawing.Size(862, 451);
            this.lv_MeterParamTable.TabIndex = 19;
            this.lv_MeterParamTable.UseCompatibleStateImageBehavior = false;
            this.lv_MeterParamTable.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Meter No";
            this.columnHeader1.Width = 120;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "manufactor";
            this.columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Meter Model";
            this.columnHeader3.Width = 78;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Current specification";
            this.columnHeader6.Width = 130;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Meter type";
            this.columnHeader13.Width = 80;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "LLS";
            this.columnHeader5.Width = 180;
            // 
            // cms_ListItem
            // 
            this.cms_ListItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_AddMeterParamEntry,
            this.tsmi_EditMeterParamEntry,
            this.tsmi_DeleteMeterParamEntry});
            this.cms_ListItem.Name = "contextMenuStrip1";
            this.cms_ListItem.Size = new System.Drawing.Size(114, 70);
            // 
            // tsmi_AddMeterParamEntry
            // 
            this.tsmi_AddMeterParamEntry.Name = "tsmi_AddMeterParamEntry";
            this.tsmi_AddMeterParamEntry.Size = new System.Drawing.Size(113, 22);
            this.tsmi_AddMeterParamEntry.Text = "Add";
            this.tsmi_AddMeterParamEntry.Click += new System.EventHandler(this.tsmi_AddMeterParamEntry_Click);
            // 
            // tsmi_EditMeterParamEntry
            // 
            this.tsmi_EditMeterParamEntry.Name = "tsmi_EditMeterParamEntry";
            this.tsmi_EditMeterParamEntry.Size = new System.Drawing.Size(113, 22);
            this.tsmi_EditMeterParamEntry.Text = "Edit";
            this.tsmi_EditMeterParamEntry.Click += new System.EventHandler(this.tsmi_EditMeterParamEntry_Click);
            // 
            // tsmi_DeleteMeterParamEntry
            // 
            this.tsmi_DeleteMeterParamEntry.Name = "tsmi_DeleteMeterParamEntry";
            this.tsmi_DeleteMeterParamEntry.Size = new System.Drawing.Size(113, 22);
            this.tsmi_DeleteMeterParamEntry.Text = "Delete";
            this.tsmi_DeleteMeterParamEntry.Click += new System.EventHandler(this.tsmi_DeleteMeterParamEntry_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // bt_clearselect
            // 
            this.bt_clearselect.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bt_clearselect.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_clearselect.Location = new System.Drawing.Point(101, 8);
            this.bt_clearselect.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.bt_clearselect.Name = "bt_clearselect";
            this.bt_clearselect.Size = new System.Drawing.Size(49, 25);
            this.bt_clearselect.TabIndex = 53;
            this.bt_clearselect.Text = "Clear table";
            this.bt_clearselect.UseVisualStyleBackColor = true;
            this.bt_clearselect.Visible = false;
            this.bt_clearselect.Click += new System.EventHandler(this.bt_clearselect_Click);
            // 
            // CamelWhiteListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(868, 572);
            this.Controls.Add(this.gb_MeterParamTable);
            this.Controls.Add(this.panel1);
            this.Name = "CamelWhiteListForm";
            this.Text = "CamelWhiteListForm";
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.gb_MeterParamTable.ResumeLayout(false);
            this.cms_ListItem.ResumeLayout(false);
            this.ResumeLayout(false);

        }

    }
}
