/*
 * Lets a user view and edit a concentrator's table of meter parameter entries and write it back
 * over DLMS. A read fills MeterParamEntryList through deviceClass. Each entry becomes a row of
 * lv_MeterParamTable, with the entry in the row's Tag. Rows are edited locally (add, edit, batch
 * edit, Excel import, moves from the reporting-system list) and written back in slices of ten,
 * with empty keys filled from the key database or the Global defaults. The report list, read
 * through s_FSKReportingSystemListClass, is matched against the table by logical device name to
 * mark known devices and to give new rows a free SAP id. ReciveMessage runs the same read, set,
 * import and export steps for multi-concentrator batches through XML, and a second tab reads and
 * writes the image objects list.
 */
using BLL;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using EncryDecryLib;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.ConcentratorTest;
using SmartSet.Forms.Configure;

namespace SmartSet.Forms.Dcu
{
    /// <summary>
    /// Keeps two separate views of the meter table. The rows of lv_MeterParamTable are what the
    /// user edits and what Set, Export and the SAP id search use. MeterParamEntryList is the last
    /// successful read, and the batch messages use it.
    /// </summary>
    public class AchiveManagementForm : BasicForm
    {
        #region [变量]
        /// <summary>
        /// DLMS connection passed in by the caller. Every device read or write here goes through it
        /// and its GetClassDLMS object, and failure texts append GetClassDLMS.ErrorMessage.
        /// </summary>
        protected DLMSOperator dlmsOper;
        /// <summary>
        /// Device whose meterParamList is the staging buffer for SetMeterTable. Each write clears
        /// it and refills it with the slice to send, so after a set it holds only the last slice.
        /// </summary>
        DeviceClass deviceClass;

        /// <summary>
        /// Set by ChangeButtonState after each table read. It gates both move buttons, so new rows
        /// only get SAP ids chosen against a table read from the device.
        /// </summary>
        bool isReadMeterParamTable;

        /// <summary>
        /// Callback signature for EnumChildWindows; EnumWindowCallBack matches it.
        /// </summary>
        private delegate bool EnumWinCallBack(IntPtr hwnd, IntPtr lParam);
        private System.Threading.Thread thread; 
        /// <summary>
        /// Mirrors the Win32 RECT filled by GetWindowRect: four ints in screen coordinates, with
        /// width taken as Right minus Left and height as Bottom minus Top.
        /// </summary>
        private struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// Screen rectangle used as the origin when cms_Column_Opened maps the mouse x to a column.
        /// It is Rectangle.Empty until first set.
        /// </summary>
        Rectangle _headerRect = Rectangle.Empty;

        /// <summary>
        /// Collects entries added through the Add menu. PopulateMeterParamList declares a local
        /// with the same name, so that method builds its own list and does not touch this field.
        /// </summary>
        List<MeterParamEntry> meterParamList = new List<MeterParamEntry>();
        /// <summary>
        /// Reads the reporting-system list from the concentrator and keeps it in
        /// ReportingSystemList. Restore reloads the view from that list without reading again.
        /// </summary>
        S_FSKReportingSystemListClass s_FSKReportingSystemListClass = new S_FSKReportingSystemListClass();
        /// <summary>
        /// Both sorters are attached in the constructor; column clicks change their SortColumn and
        /// Order and then call Sort on the list view.
        /// </summary>
        MeterListSorter meterListSorter = new MeterListSorter();
        ListViewSorterClass reportListSorter = new ListViewSorterClass();

        private System.ComponentModel.IContainer components;

        #endregion

        #region [组合代码生成]
        /// <summary>
        /// Win32 imports from user32. EnumWindowCallBack uses GetWindowRect to turn a child
        /// window's bounds into _headerRect.
        /// </summary>
        [DllImport("user32.Dll", EntryPoint = "EnumChildWindows")]
        extern static int EnumChildWindows(IntPtr hWndParent, EnumWinCallBack callBackFunc, IntPtr lParam);
        [DllImport("user32.dll", EntryPoint = "GetWindowRect")]
        extern static bool GetWindowRect(IntPtr hWnd, out RECT lpRect);
        private System.Windows.Forms.ContextMenuStrip cms_ListItem;
        private System.Windows.Forms.ToolStripMenuItem tsmi_AddMeterParamEntry;
        private System.Windows.Forms.ToolStripMenuItem tsmi_EditMeterParamEntry;
        private System.Windows.Forms.ToolStripMenuItem tsmi_DeleteMeterParamEntry;
        private System.Windows.Forms.ContextMenuStrip cms_ReportList;
        private System.Windows.Forms.ToolStripMenuItem tsmi_Restore;
        private System.Windows.Forms.ContextMenuStrip cms_Column;
        private System.Windows.Forms.ToolStripMenuItem tsmi_BatchEdit;
        private System.Windows.Forms.ToolStripMenuItem setCommTypeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem hDLCRS485ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tCPIPToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem zigbeeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sFSKPLCIEC61334432ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem pRIMEPLCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem g3PLCToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rFOAK3ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem rF485ToolStripMenuItem;
        private System.Windows.Forms.ContextMenuStrip cms_Clear;
        private System.Windows.Forms.ToolStripMenuItem cms_Clear_All;
        private System.Windows.Forms.ToolStripMenuItem cms_Clear_Checked;
        private System.Windows.Forms.TabPage tp_ImageObjects;
        private System.Windows.Forms.Button btn_ReadImage;
        private System.Windows.Forms.Button btn_SetImage;
        private System.Windows.Forms.RichTextBox rtb_ImageList;
        private System.Windows.Forms.Button btn_ImageAdd;
        private System.Windows.Forms.CheckedListBox clb_ImageList;
        private System.Windows.Forms.CheckBox cb_CheckAllImage;
        #endregion

        #region [构造函数]
        /// <summary>
        /// Parameterless constructor. dlmsOper and deviceClass stay null, so methods that check
        /// them for null do nothing.
        /// </summary>
        public AchiveManagementForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Main constructor. It keeps the DLMS operator and device, attaches the two column sorters
        /// and relabels comm type 7 with Global's description, replacing the designer text.
        /// </summary>
        public AchiveManagementForm(DLMSOperator dlms, DeviceClass device)
        {
            InitializeComponent();

            dlmsOper = dlms;
            deviceClass = device;

            lv_MeterParamTable.ListViewItemSorter = meterListSorter;
            lv_ReportList.ListViewItemSorter = reportListSorter;

            rFOAK3ToolStripMenuItem.Text = "7-" + Global.DcuCommTypeDesc_7;
        }
        #endregion

        #region [方法]
        /// <summary>
        /// When Global.IsRoseVersion is set, clears the first tab, which drops the split container
        /// and with it the report pane, and puts the meter table and its button panel straight on
        /// the tab. Otherwise it removes the Image Objects tab. It then fills the view from
        /// MeterParamEntryList, which stays null until a read or a batch import sets it.
        /// </summary>
        private void AchiveManagementForm_Load(object sender, EventArgs e)
        {
            // 在窗体加载的时候更改窗体布局
            if (Global.IsRoseVersion)
            {
                tabPage1.Controls.Clear();
                tabPage1.Controls.Add(panel1);
                tabPage1.Controls.Add(gb_MeterParamTable);
                gb_MeterParamTable.BringToFront();
                panel1.Controls.Add(btn_Exit);
                // Places Exit 55 pixels right of Export's left edge on the same row. Export is 52
                // wide, which leaves a 3-pixel gap.
                btn_Exit.Location = new System.Drawing.Point(btn_Export.Left + 55, btn_Export.Top);
                btn_Exit.Anchor = AnchorStyles.Left;
            }
            else
            {
                // Image Object 暂时不加覆盖Dcu，集中器先保存
                tabControl1.TabPages.Remove(tp_ImageObjects);
            }

            FillListView();
            ShowMeterParameterTableCount();
        }

        /// <summary>
        /// The order matters. The table is read before the view is filled, and the count and yellow
        /// marks are computed from the new rows. ChangeButtonState runs last, so the move buttons
        /// reflect whether the read succeeded. Global.End is in finally, so it runs even after an
        /// error is shown.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // 读取 Meter Parameter Table
                ReadMeterParameterTable();
                FillListView();
                ShowMeterParameterTableCount();
                MarkExistEntry();

                ChangeButtonState();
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

        private void ChangeButtonState()
        {
            // Moving entries in from the report list is allowed only after the table has been read
            // successfully, since new SAP ids are chosen against the rows currently in the view.
            isReadMeterParamTable = MeterParamEntryList != null;
            btn_ToLeftAll.Enabled = isReadMeterParamTable;
            // btn_ToLeft stays enabled only if it was already on, because it also needs a selected
            // report row (see lv_ReportList_SelectedIndexChanged).
            btn_ToLeft.Enabled = btn_ToLeft.Enabled && isReadMeterParamTable;
        }

        /// <summary>
        /// Counts the rows in the list view, not in MeterParamEntryList, so the title follows local
        /// adds, deletes and imports.
        /// </summary>
        private void ShowMeterParameterTableCount()
        {
            gb_MeterParamTable.Text = Const.S_MeterParameterTable + " (" + (lv_MeterParamTable.Items.Count).ToString() + ")";
        }

        /// <summary>
        /// Sets MeterParamEntryList to null first, so a failed read leaves it null and
        /// ChangeButtonState then disables the move buttons. On success it copies each entry of
        /// deviceClass.meterParamList field by field into new entries in a new list. Later writes
        /// clear and refill deviceClass.meterParamList, and this copy keeps them from changing what
        /// was read.
        /// </summary>
        private void ReadMeterParameterTable()
        {
            if (deviceClass != null)
            {
                MeterParamEntryList = null;
                if (deviceClass.ReadMeterTable(dlmsOper))
                {
                    MeterParamEntryList = new List<MeterParamEntry>();
                    if (deviceClass != null && deviceClass.meterParamList != null)
                    {
                        foreach (MeterParamEntry entry in deviceClass.meterParamList)
                        {
                            MeterParamEntry tempEntry = new MeterParamEntry()
                            {
                                SapId = entry.SapId,
                                LogicalDevName = entry.LogicalDevName,
                                CommunicationType = entry.CommunicationType,
                                CommunicationAddress = entry.CommunicationAddress,
                                DevUpId = entry.DevUpId,
                                ClientAddress = entry.ClientAddress,
                                ApplicationContextId = entry.ApplicationContextId,
                                AuthenticationMechanismId = entry.AuthenticationMechanismId,
                                DevType = entry.DevType,
                                DevSecret = entry.DevSecret,
                                DevCryphering = entry.DevCryphering,
                                DevEnable = entry.DevEnable
                            };
                            MeterParamEntryList.Add(tempEntry);
                        }

                    }
                    ShowStatusText(Const.S_GetMeterTableSucc, en_state.en_normal);
                }
                else
                {
                    // The failure text appends the DLMS layer's last error message.
                    ShowStatusText(Const.S_GetMeterTableFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                        en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Rebuilds both the meter list view and the image-object checklist from
        /// MeterParamEntryList, one row and one checklist line per entry. Nothing is added unless
        /// deviceClass, its meterParamList and MeterParamEntryList are all non-null, so after a
        /// failed read both lists are left empty.
        /// </summary>
        private void FillListView()
        {
            // Resets the sort column to 0, the Sap id column, before the rows are rebuilt.
            meterListSorter.SortColumn = 0;
            lv_MeterParamTable.Items.Clear();

            clb_ImageList.Items.Clear();
            if (deviceClass != null && deviceClass.meterParamList != null && MeterParamEntryList != null)
            {
                foreach (MeterParamEntry entry in MeterParamEntryList)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = entry;
                    FillListItem(item);
                    lv_MeterParamTable.Items.Add(item);

                    // Image Objects
                    clb_ImageList.Items.Add(entry.LogicalDevName + "|" + Global.OctetStringToString(entry.LogicalDevName), false);
                }
            }
            // Sizes each column to its header text, not to the cell contents.
            lv_MeterParamTable.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Rewrites every cell of a row from the MeterParamEntry in its Tag, in the thirteen-column
        /// header order. The order is Sap id, name, comm type, comm attr, phase, up id, client
        /// address, context id, mechanism id, device type, two masked key columns, enable. Comm
        /// attr and Phase are both derived from CommunicationAddress together with the comm type.
        /// BatchUpdate's column numbers follow this order.
        /// </summary>
        private void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                MeterParamEntry entry = (MeterParamEntry)item.Tag;
                // Clearing first lets the same method refresh an existing row after an edit
                // without appending a second set of cells.
                item.SubItems.Clear();
                item.Text = entry.SapId.ToString();
                item.SubItems.Add(Global.OctetStringToString(entry.LogicalDevName));
                item.SubItems.Add(Global.GetDcuCommTypeDiscription(entry.CommunicationType));
                item.SubItems.Add(Global.GetCommAttrDiscription(string.Format("{0}", entry.CommunicationAddress), entry.CommunicationType));
                item.SubItems.Add(Global.GetPhaseDiscription(string.Format("{0}", entry.CommunicationAddress), entry.CommunicationType));
                item.SubItems.Add(entry.DevUpId.ToString());
                item.SubItems.Add(entry.ClientAddress.ToString());
                item.SubItems.Add(entry.ApplicationContextId.ToString());
                item.SubItems.Add(entry.AuthenticationMechanismId.ToString());
                item.SubItems.Add(entry.DevType.ToString());
                // The secret and the encryption key are never shown; both cells hold a fixed mask.
                item.SubItems.Add("*********");
                item.SubItems.Add("*********");
                item.SubItems.Add(entry.DevEnable.ToString());
            }
        }

        /// <summary>
        /// Closing is left to the owner through onDelagateClose; if no handler is attached, the
        /// button does nothing.
        /// </summary>
        private void btn_Exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// Reads the report list, updates its count and marks again the rows that already exist in
        /// the meter table.
        /// </summary>
        private void btn_ReadReportList_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadReportList();
                ShowReportListCount();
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
        /// Colors a report row yellow when its Tag, the converted logical device name, equals some
        /// meter row's LogicalDevName, and white otherwise. Each lookup rebuilds and sorts a copy
        /// of the table, so n report rows cost n sorts.
        /// </summary>
        protected virtual void MarkExistEntry()
        {
            foreach (ListViewItem item in lv_ReportList.Items)
            {
                string systemTitle = item.Tag.ToString();
                if (FindMeterParamEntry(systemTitle) > -1)
                {
                    item.BackColor = Color.Yellow;
                }
                else
                {
                    item.BackColor = Color.White;
                }
            }
        }

        private void ShowReportListCount()
        {
            gb_ReportSysList.Text = Const.S_ReportList + " (" + lv_ReportList.Items.Count.ToString() + ")";
        }

        /// <summary>
        /// Overridable. The base reads through s_FSKReportingSystemListClass and reloads the report
        /// view only on success, so a failed read leaves the earlier rows on screen.
        /// </summary>
        protected virtual void ReadReportList()
        {   
            if (s_FSKReportingSystemListClass != null)
            {
                if (s_FSKReportingSystemListClass.ReadReportSysList(dlmsOper))
                {
                    LoadReportSysList();
                    ShowStatusText(Const.S_Read + Const.S_ReportList + " " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + Const.S_ReportList + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage,
                        en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Rebuilds the report view from the list last read. Text is the system title as received,
        /// and Tag is the value from GetConvertedNumber, which matching and moves compare with
        /// LogicalDevName. The second column shows the readable form of Tag.
        /// </summary>
        private void LoadReportSysList()
        {
            lv_ReportList.Items.Clear();

            if (s_FSKReportingSystemListClass != null && s_FSKReportingSystemListClass.ReportingSystemList != null)
            {
                foreach (string systemTitle in s_FSKReportingSystemListClass.ReportingSystemList)
                {
                    ListViewItem item = new ListViewItem();
                    string convertedNumber = GetConvertedNumber(systemTitle);
                    item.Tag = convertedNumber;
                    item.SubItems.Clear();
                    item.Text = systemTitle;
                    item.SubItems.Add(Global.OctetStringToString(convertedNumber));
                    lv_ReportList.Items.Add(item);
                }

                lv_ReportList.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
            }
        }

        /// <summary>
        /// Overridable mapping from a system title to the logical device name form used in the
        /// meter table; the base defers to Global.SystemTitleToLogicalDeviceName.
        /// </summary>
        protected virtual string GetConvertedNumber(String systemTitle)
        {
            return Global.SystemTitleToLogicalDeviceName(systemTitle);
        }

        /// <summary>
        /// Writes only the checked rows, after a Yes/No confirmation. With no row checked it shows
        /// a message and returns before any device traffic.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (lv_MeterParamTable.CheckedItems.Count == 0)
                {
                    DialogForm.Msg("Please select the meter entry to be set.");
                    return;
                }
                if (Global.GetAnswered("Warning", "Are you sure to set meter parameter table?", "Yes", "No"))
                {
                    SetMeterParameterTable(GetSelectedMeterParamList());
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

        public void StartSetMeterParameterTable()
        {
            try
            {
                if (thread == null || thread.ThreadState == System.Threading.ThreadState.Stopped || thread.ThreadState == System.Threading.ThreadState.Aborted || !thread.IsAlive)
                {
                    thread.IsBackground = true;
                    thread.Start(GetSelectedMeterParamList());
                }
            }
            catch (Exception ex)
            {
                ShowStatusText("Error." + ex.Message.ToString(), en_state.en_error);
            }
        }

        /// <summary>
        /// Fills empty keys, asks before sending if any entry still lacks a secret or encryption
        /// key, then writes in slices of ten. Under 50 entries, keys are looked up one meter at a
        /// time; from 50 up, the whole key table is loaded once into a DataSet and searched in
        /// memory. With 23 entries, the slices are 1 to 10 and 11 to 20, then a remainder of 21 to
        /// 23. A failed slice is reported and the next one is still sent.
        /// </summary>
        private void SetMeterParameterTable(List<MeterParamEntry> list)
        {
            if (deviceClass != null)
            {
                if (list.Count < 50)
                {
                    PopulateMeterKeys_Old1(list);
                }
                else
                {
                    PopulateMeterKeys(list);
                }
                // Checked after the fill, so it only prompts for keys still empty, for example
                // when the bulk key load failed or a Global default is empty.
                if (CheckItemNull(list) && !Global.GetAnswered(Const.S_Warn, "Dev cryphering/secret is empty,Are you sure to continue?", "Yes", "No"))
                {
                    return;
                }
                // 每次设置10条
                int groupCount = list.Count / 10;
                for (int i = 0; i < groupCount; i++)
                {
                    // Range labels are one-based: slice i covers entries i*10+1 through (i+1)*10.
                    string range = string.Format(" [From {0} to {1}]", i * 10 + 1, (i + 1) * 10);
                    // Replaces deviceClass.meterParamList with just this slice, which
                    // SetMeterTable then sends.
                    FillMeterParamList(i * 10, 10, list);
                    if (deviceClass.SetMeterTable(dlmsOper))
                    {
                        ShowStatusText(Const.S_SetMeterTableSucc + range, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_SetMeterTableFail + range, en_state.en_error);
                    }
                }
                // Entries left after the full slices: 23 entries give 3 here, sent as entries 21
                // to 23.
                int remainder = list.Count % 10;
                if (remainder > 0)
                {
                    string range = string.Format(" [From {0} to {1}]", groupCount * 10 + 1, groupCount * 10 + remainder);
                    FillMeterParamList(groupCount * 10, remainder, list);
                    if (deviceClass.SetMeterTable(dlmsOper))
                    {
                        ShowStatusText(Const.S_SetMeterTableSucc + range, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText(Const.S_SetMeterTableFail + range, en_state.en_error);
                    }
                }
            }
        }

        /// <summary>
        /// Deletes the checked rows on the device by sending entries that carry only the SAP id, in
        /// the same slices of ten. Failure labels show the zero-based start of the slice. Only when
        /// every slice succeeds is the table read again through btn_read, so after a partial
        /// failure the view stays as it was.
        /// </summary>
        private void SetMeterParameterTable_Delete()
        {
            if (deviceClass != null)
            {
                bool allSucc = true;
                List<MeterParamEntry> list = GetSelectedMeterParamList_Delete();
                int groupCount = list.Count / 10;
                for (int i = 0; i < groupCount; i++)
                {
                    FillMeterParamList(i * 10, 10, list);
                    if (deviceClass.SetMeterTable(dlmsOper))
                    {
                        ShowStatusText(Const.S_SetMeterTableSucc, en_state.en_normal);
                    }
                    else
                    {
                        allSucc = false;
                        ShowStatusText(Const.S_SetMeterTableFail + "[" + (i * 10).ToString() + "]", en_state.en_error);
                    }
                }
                int remainder = list.Count % 10;
                if (remainder > 0)
                {
                    FillMeterParamList(groupCount * 10, remainder, list);
                    if (deviceClass.SetMeterTable(dlmsOper))
                    {
                        ShowStatusText(Const.S_SetMeterTableSucc, en_state.en_normal);
                    }
                    else
                    {
                        allSucc = false;
                        ShowStatusText(Const.S_SetMeterTableFail + "[" + (groupCount * 10).ToString() + "]", en_state.en_error);
                    }
                }
                if (allSucc)
                {
                    btn_read.PerformClick();
                    ShowStatusText("Clear checked meter parameters success.", en_state.en_normal);
                }
            }
        }

        /// <summary>
        /// Fills empty encryption and secret fields with the Global default keys, with encryption
        /// as EKey followed by AKey, without any database lookup.
        /// </summary>
        private void PopulateMeterKeyAsDefault(List<MeterParamEntry> list)
        {
            for (int i = 0; i < list.Count; i++)
            {
                MeterParamEntry entry = list[i];
                if (string.IsNullOrEmpty(entry.DevCryphering))
                {
                    entry.DevCryphering = Global.sEKey + Global.sAKey;
                }
                if (string.IsNullOrEmpty(entry.DevSecret))
                {
                    entry.DevSecret = Global.sHlsUnicastKey;
                }
                list[i] = entry;
            }
        }

        /// <summary>
        /// Returns true as soon as one entry has a null or empty DevSecret or DevCryphering, and
        /// false for an empty list.
        /// </summary>
        private bool CheckItemNull(List<MeterParamEntry> list)
        {
            foreach (MeterParamEntry entry in list)
            {
                if (string.IsNullOrEmpty(entry.DevSecret))
                {
                    return true;
                }
                if (string.IsNullOrEmpty(entry.DevCryphering))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Bulk variant. It loads all meter keys once with GetMeterKeyAll and looks up each meter
        /// in that DataSet by the readable form of its logical name. If the load fails it reports
        /// and returns with every entry unchanged, and CheckItemNull then catches the gaps. Only
        /// empty fields are filled, so keys typed or imported by the user are kept.
        /// </summary>
        private void PopulateMeterKeys(List<MeterParamEntry> selectedMeterParams)
        {
            DBObjectLists dbObjectLists = DBObjectLists.GetInstance();
            DataSet dsMeterKeys = null;
            if (!dbObjectLists.GetMeterKeyAll(out dsMeterKeys))
            {
                ShowStatusText("PopulateMeterKeys Failed", en_state.en_error);
                return;
            }
            for (int i = 0; i < selectedMeterParams.Count; i++)
            {
                string eKey = "";
                string aKey = "";
                string hlsKey = "";
                MeterParamEntry entry = selectedMeterParams[i];
                string meterNo = Global.OctetStringToString(entry.LogicalDevName);
                GetMeterKey_EKeyAKeyHLSKey_FromDataSet(dsMeterKeys, meterNo, out eKey, out aKey, out hlsKey);
                if (string.IsNullOrEmpty(entry.DevCryphering))
                {
                    // DevCryphering carries the encryption key followed by the authentication key
                    // as one string.
                    entry.DevCryphering = eKey + aKey;
                }
                if (string.IsNullOrEmpty(entry.DevSecret))
                {
                    entry.DevSecret = hlsKey;
                }
                // Writes the changed entry back to its slot, so the list holds the filled keys.
                selectedMeterParams[i] = entry;
                ShowStatusText("PopulateMeterKeys - " + meterNo, en_state.en_normal);
            }
            // Reached only on the normal path; the early return above comes before the DataSet is
            // used.
            dsMeterKeys.Dispose();
        }

        /// <summary>
        /// Per-meter variant for short lists: one GetMeterKey_EKeyAKeyHLSKey database call per
        /// entry, with the Global defaults for any key not found.
        /// </summary>
        private void PopulateMeterKeys_Old1(List<MeterParamEntry> selectedMeterParams)
        {
            for (int i = 0; i < selectedMeterParams.Count; i++)
            {
                string eKey = "";
                string aKey = "";
                string hlsKey = "";
                MeterParamEntry entry = selectedMeterParams[i];
                string meterNo = Global.OctetStringToString(entry.LogicalDevName);
                GetMeterKey_EKeyAKeyHLSKey(meterNo, out eKey, out aKey, out hlsKey);
                if (string.IsNullOrEmpty(entry.DevCryphering))
                {
                    entry.DevCryphering = eKey + aKey;
                }
                if (string.IsNullOrEmpty(entry.DevSecret))
                {
                    entry.DevSecret = hlsKey;
                }
                selectedMeterParams[i] = entry;
                ShowStatusText("PopulateMeterKeys - " + meterNo, en_state.en_normal);
            }
        }

        /// <summary>
        /// Looks up each key with its own GetMeterKey call, three lookups per entry, keyed by the
        /// raw LogicalDevName rather than its readable form.
        /// </summary>
        private void PopulateMeterKeys_Old2(List<MeterParamEntry> selectedMeterParams)
        {
            for (int i = 0; i < selectedMeterParams.Count; i++)
            {
                MeterParamEntry entry = selectedMeterParams[i];
                if (string.IsNullOrEmpty(entry.DevCryphering))
                {
                    entry.DevCryphering = GetMeterKey(entry.LogicalDevName, EN_KeyType.kt_EKey) + GetMeterKey(entry.LogicalDevName, EN_KeyType.kt_AKey);
                }
                if (string.IsNullOrEmpty(entry.DevSecret))
                {
                    entry.DevSecret = GetMeterKey(entry.LogicalDevName, EN_KeyType.kt_HLSKey_Unicast);
                }
                selectedMeterParams[i] = entry;
            }
        }

        /// <summary>
        /// Maps a key type to the matching DBObjectLists getter. A key type with no case returns an
        /// empty string.
        /// </summary>
        internal string GetMeterKey(string serialNo, EN_KeyType eN_KeyType)
        {
            string key = "";
            DBObjectLists dbObjectLists = DBObjectLists.GetInstance();
            switch (eN_KeyType)
            {
                case EN_KeyType.kt_KEK:
                    dbObjectLists.GetMeterKek(serialNo, out key, "");
                    break;
                case EN_KeyType.kt_AKey:
                    dbObjectLists.GetMeterAKey(serialNo, out key, "");
                    break;
                case EN_KeyType.kt_BKey:
                    dbObjectLists.GetMeterBKey(serialNo, out key, "");
                    break;
                case EN_KeyType.kt_EKey:
                    dbObjectLists.GetMeterEKey(serialNo, out key, "");
                    break;
                case EN_KeyType.kt_HLSKey_Global:
                    dbObjectLists.GetMeterHlsGlobalKey(serialNo, out key, "");
                    break;
                case EN_KeyType.kt_HLSKey_Unicast:
                    dbObjectLists.GetMeterHlsUnicastKey(serialNo, out key, "");
                    break;
                case EN_KeyType.kt_LLSKey:
                    dbObjectLists.GetMeterLowKey(serialNo, out key, "");
                    break;
                case EN_KeyType.kt_UpgradeKey:
                    dbObjectLists.GetMeterUpgradeKey(serialNo, out key, "");
                    break;
                default:
                    key = "";
                    break;
            }
            return key;
        }

        /// <summary>
        /// Reads the three keys for one meter in a single database call, then replaces each empty
        /// one with its Global default on its own. A meter with only a stored HLS key still gets
        /// the default EKey and AKey.
        /// </summary>
        internal void GetMeterKey_EKeyAKeyHLSKey(string serialNo, out string EKey, out string AKey, out string HLSKey)
        {
            EKey = "";
            AKey = "";
            HLSKey = "";
            DBObjectLists.GetInstance().GetMeterKey(serialNo, out EKey, out AKey, out HLSKey, "");
            if (string.IsNullOrEmpty(EKey))
            {
                EKey = Global.sEKey;
            }
            if (string.IsNullOrEmpty(AKey))
            {
                AKey = Global.sAKey;
            }
            if (string.IsNullOrEmpty(HLSKey))
            {
                HLSKey = Global.sHlsUnicastKey;
            }
        }

        /// <summary>
        /// In-memory lookup of one meter in the DataSet from GetMeterKeyAll. Only the first row
        /// whose MeterNo matches is used. Each key column is decrypted only when it holds a
        /// non-empty string, so DBNull values fall through to the defaults. Any exception is
        /// reported, and the Global defaults are then applied as for a miss.
        /// </summary>
        internal void GetMeterKey_EKeyAKeyHLSKey_FromDataSet(DataSet ds, string serialNo, out string EKey, out string AKey, out string HLSKey)
        {
            EKey = "";
            AKey = "";
            HLSKey = "";
            try
            {
                if (ds != null && ds.Tables[0].Rows.Count > 0)
                {
                    // Doubles single quotes to fit the DataTable.Select filter syntax: a serial
                    // 12'34 becomes MeterNo='12''34'. A null serial is searched as an empty
                    // MeterNo.
                    string filterValue = serialNo == null ? "" : serialNo.Replace("'", "''");
                    DataRow[] rows = ds.Tables[0].Select("MeterNo='" + filterValue + "'");
                    if (rows != null && rows.Length != 0)
                    {
                        object eKey = rows[0]["EKey"];
                        if (eKey is string && eKey.ToString().Length > 0)
                        {
                            EKey = EncryDecry.DecryptStrToStr(eKey.ToString());
                        }
                        object aKey = rows[0]["AKey"];
                        if (aKey is string && aKey.ToString().Length > 0)
                        {
                            AKey = EncryDecry.DecryptStrToStr(aKey.ToString());
                        }
                        object hlsKey = rows[0]["HLSKey_Unicast"];
                        if (hlsKey is string && hlsKey.ToString().Length > 0)
                        {
                            HLSKey = EncryDecry.DecryptStrToStr(hlsKey.ToString());
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText("GetMeterKey_EKeyAKeyHLSKey_FromDataSet Exception:" + ex.Message.ToString(), en_state.en_error);
            }
            if (string.IsNullOrEmpty(EKey))
            {
                EKey = Global.sEKey;
            }
            if (string.IsNullOrEmpty(AKey))
            {
                AKey = Global.sAKey;
            }
            if (string.IsNullOrEmpty(HLSKey))
            {
                HLSKey = Global.sHlsUnicastKey;
            }
        }

        /// <summary>
        /// Precondition: start + length must not exceed list.Count, or indexing throws. The
        /// device's list is cleared before copying, so it holds exactly this slice.
        /// </summary>
        private void FillMeterParamList(int start, int length, List<MeterParamEntry> list)
        {
            if (deviceClass != null && list != null)
            {
                deviceClass.meterParamList.Clear();
                for (int i = start; i < start + length; i++)
                {
                    deviceClass.meterParamList.Add(list[i]);
                }
            }
        }

        /// <summary>
        /// Returns the Tag entries of the checked rows in list-view order; the list is empty when
        /// nothing is checked.
        /// </summary>
        private List<MeterParamEntry> GetSelectedMeterParamList()
        {
            List<MeterParamEntry> list = new List<MeterParamEntry>();
            foreach (ListViewItem item in lv_MeterParamTable.CheckedItems)
            {
                MeterParamEntry entry = (MeterParamEntry)item.Tag;
                list.Add(entry);
            }
            return list;
        }

        /// <summary>
        /// Builds new entries holding only each checked row's SAP id; every other field keeps its
        /// default.
        /// </summary>
        private List<MeterParamEntry> GetSelectedMeterParamList_Delete()
        {
            List<MeterParamEntry> list = new List<MeterParamEntry>();
            foreach (ListViewItem item in lv_MeterParamTable.CheckedItems)
            {
                MeterParamEntry entry = (MeterParamEntry)item.Tag;
                MeterParamEntry deleteEntry = new MeterParamEntry();
                deleteEntry.SapId = entry.SapId;
                list.Add(deleteEntry);
            }
            return list;
        }

        /// <summary>
        /// Loads the checked rows straight into deviceClass.meterParamList without slicing.
        /// </summary>
        private void FillMeterParamList()
        {
            if (deviceClass != null)
            {
                deviceClass.meterParamList.Clear();
                foreach (ListViewItem item in lv_MeterParamTable.CheckedItems)
                {
                    MeterParamEntry entry = (MeterParamEntry)item.Tag;
                    deviceClass.meterParamList.Add(entry);
                }
            }
        }

        /// <summary>
        /// Opens the Clear All / Clear Checked menu at the button's right edge, 5 pixels below its
        /// top.
        /// </summary>
        private void btn_ClearTable_Click(object sender, EventArgs e)
        {
            cms_Clear.Show(sender as Button, (sender as Button).Size.Width, 5);
        }

        /// <summary>
        /// Clears the device table by sending an empty list. The list view and MeterParamEntryList
        /// are not changed.
        /// </summary>
        private void ClearTable()
        {
            if (deviceClass != null)
            {
                deviceClass.meterParamList = new List<MeterParamEntry>();
                if (deviceClass.SetMeterTable(dlmsOper))
                {
                    ShowStatusText(Const.S_SetMeterTableSucc, en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_SetMeterTableFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Exports only when the view has rows. The file always goes to DcuData under the
        /// application folder, named after the device serial.
        /// </summary>
        private void btn_Export_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (lv_MeterParamTable.Items.Count > 0)
                {
                    ExportMeterParamListToExcel();
                }
                else
                {
                    MessageBox.Show("Meter table is null.", "Export Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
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
        /// Writes the header, then one sheet row per list row from row 2, with columns in the
        /// import order. Unlike the view, the file gets the stored DevSecret and DevCryphering
        /// strings, which is what import expects. The inner finally closes Excel and resets
        /// progress even if writing fails, and the outer catch shows the failure as a status
        /// message.
        /// </summary>
        private void ExportMeterParamListToExcel()
        {
            ExcelWrite excelWrite = new ExcelWrite();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                ShowStatusText(btn_Export.Text + "ing...");
                excelWrite.Create();
                try
                {
                    WriteColumnHeader(excelWrite);
                    int row = 2;
                    foreach (ListViewItem item in lv_MeterParamTable.Items)
                    {
                        MeterParamEntry entry = (MeterParamEntry)item.Tag;
                        excelWrite.WriteCell(row, 1, entry.SapId);
                        // A leading apostrophe makes Excel store the value as text, which keeps
                        // leading zeros in names and addresses.
                        excelWrite.WriteCell(row, 2, "'" + Global.OctetStringToString(entry.LogicalDevName));
                        excelWrite.WriteCell(row, 3, entry.CommunicationType);
                        excelWrite.WriteCell(row, 4, "'" + entry.CommunicationAddress);
                        excelWrite.WriteCell(row, 5, entry.DevUpId);
                        excelWrite.WriteCell(row, 6, entry.ClientAddress);
                        excelWrite.WriteCell(row, 7, entry.ApplicationContextId);
                        excelWrite.WriteCell(row, 8, entry.AuthenticationMechanismId);
                        excelWrite.WriteCell(row, 9, entry.DevType);
                        excelWrite.WriteCell(row, 10, entry.DevSecret);
                        excelWrite.WriteCell(row, 11, entry.DevCryphering);
                        excelWrite.WriteCell(row, 12, entry.DevEnable);
                        row++;
                        if (onDelegateProgress != null)
                        {
                            // Progress is reported with 5 once per row and reset with 0 in the
                            // finally below.
                            onDelegateProgress(5);
                        }
                    }
                    // Alerts are turned off so SaveAs overwrites an earlier export without asking.
                    excelWrite.app.DisplayAlerts = false;
                    // With no device, the file name is ten zeros. The folder is created when it is
                    // missing.
                    string path = AppDomain.CurrentDomain.BaseDirectory + "DcuData\\" + (deviceClass != null ? deviceClass.serialno : "0000000000") + ".xls";
                    string directory = path.Substring(0, path.LastIndexOf("\\"));
                    if (!Directory.Exists(directory))
                    {
                        Directory.CreateDirectory(directory);
                    }
                    excelWrite.SaveAs(path);
                    ShowStatusText(btn_Export.Text + " " + Const.S_Succ + ". Path:" + path);
                }
                finally
                {
                    excelWrite.Close();
                    excelWrite = null;
                    if (onDelegateProgress != null)
                    {
                        onDelegateProgress(0);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the twelve header names that import expects, then applies the header formatting
        /// and column widths.
        /// </summary>
        private void WriteColumnHeader(ExcelWrite excelWrite)
        {
            if (excelWrite != null)
            {
                excelWrite.WriteCell(1, 1, "Sap id");
                // Column 2's header comes from the overridable GetColumn2Name.
                excelWrite.WriteCell(1, 2, GetColumn2Name());
                excelWrite.WriteCell(1, 3, "Comm type");
                excelWrite.WriteCell(1, 4, "Comm addr");
                excelWrite.WriteCell(1, 5, "Dev upid");
                excelWrite.WriteCell(1, 6, "Client addr");
                excelWrite.WriteCell(1, 7, "App context id");
                excelWrite.WriteCell(1, 8, "Auth mechanism id");
                excelWrite.WriteCell(1, 9, "Dev type");
                excelWrite.WriteCell(1, 10, "Dev secret");
                excelWrite.WriteCell(1, 11, "Dev cryphering");
                excelWrite.WriteCell(1, 12, "Dev enable");
                excelWrite.SetCellProperty(1, 1, 1, 12, 10, "Arial", Microsoft.Office.Interop.Excel.Constants.xlCenterAcrossSelection, true);
                excelWrite.SetColumnWidth(1, 2, 1, 9, 15);
                excelWrite.SetColumnWidth(1, 10, 1, 11, 20);
            }
        }

        /// <summary>
        /// Overridable header for column 2, used by export and by new sheets from Open.
        /// </summary>
        protected virtual string GetColumn2Name()
        {
            return "Logical dev name";
        }

        /// <summary>
        /// Selects every report row and moves them all; the button is enabled only after a
        /// successful table read.
        /// </summary>
        private void btn_ToLeftAll_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SelectAllItems(lv_ReportList);
                AddReportListToMeterParamTableAndShowItemCount();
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

        private void SelectAllItems(ListView listView)
        {
            if (listView != null)
            {
                foreach (ListViewItem item in listView.Items)
                {
                    item.Selected = true;
                }
            }
        }

        /// <summary>
        /// Moves only the selected report rows. Errors are shown with en_none, not en_error.
        /// </summary>
        private void btn_ToLeft_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                AddReportListToMeterParamTableAndShowItemCount();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_none);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// For each selected report row not yet in the table by logical name, it creates an entry
        /// named by the row's Tag, gives it the lowest free SAP id, fixed defaults and the Global
        /// keys, adds it to the view and removes the report row. Each new row is in the view before
        /// the next id is chosen, so two rows moved into an empty table get 0x41 and 0x42. If no id
        /// is free it stops, and rows already moved stay moved.
        /// </summary>
        private void AddReportListToMeterParamTableAndShowItemCount()
        {
            if (lv_ReportList.SelectedItems != null)
            {
                foreach (ListViewItem item in lv_ReportList.SelectedItems)
                {
                    string systemTitle = item.Tag.ToString();
                    if (FindMeterParamEntry(systemTitle) < 0)
                    {
                        MeterParamEntry entry = new MeterParamEntry()
                        {
                            LogicalDevName = systemTitle
                        };

                        // Starting value only; FindNoUsedSapId overwrites it on success, and the
                        // entry is dropped on failure.
                        ushort sapId = 0x0801;
                        // 查找SapId
                        if (FindNoUsedSapId(ref sapId))
                        {
                            entry.SapId = sapId;
                        }
                        else
                        {
                            ShowStatusText("Get Sap Id Value " + Const.S_Fail, en_state.en_error);
                            return;
                        }
                        // Defaults for a moved device: comm type 4, which the comm type menu lists
                        // as S-FSK PLC, a fixed communication address, up id 1, client address
                        // 0x30, context id 1, mechanism id 2, device type 1, and enabled.
                        entry.CommunicationType = 0x04;
                        entry.CommunicationAddress = "0041FF000000";
                        entry.DevUpId = 0x0001;
                        entry.ClientAddress = 0x30;
                        entry.ApplicationContextId = 0x01;
                        entry.AuthenticationMechanismId = 0x02;
                        entry.DevType = 0x01;
                        entry.DevEnable = 0x01;

                        entry.DevCryphering = Global.sEKey + Global.sAKey;
                        entry.DevSecret = Global.sHlsUnicastKey;

                        ListViewItem tempItem = new ListViewItem();
                        tempItem.Tag = entry;
                        lv_MeterParamTable.Items.Add(tempItem);
                        FillListItem(tempItem);
                        // Removing the report row leaves only devices not yet in the table, which
                        // the count reflects; Restore brings the row back.
                        item.Remove();
                    }
                }

                ShowMeterParameterTableCount();
                ShowReportListCount();
            }
        }

        /// <summary>
        /// Removes the selected rows from the view only; the device table changes only when Set or
        /// Clear is sent.
        /// </summary>
        private void DeleteSelectedItem(ListView listView)
        {
            if (listView != null)
            {
                foreach (ListViewItem item in listView.SelectedItems)
                {
                    item.Remove();
                }
            }
        }

        /// <summary>
        /// Scans SAP ids 0x41 through 0x801 in order and returns the first one not present among
        /// the view's rows. Each check is a binary search on a copy sorted by SAP id. Rows holding
        /// 0x41, 0x42 and 0x44 give 0x43. It returns false only when all 1985 ids in that range are
        /// taken.
        /// </summary>
        private bool FindNoUsedSapId(ref ushort sapId)
        {
            List<MeterParamEntry> meterParamEntryList = PopulateMeterParamList();
            meterParamEntryList.Sort(CompareMeterParamListBySapId);
            for (int i = 0x41; i < 0x802; i++)
            {
                if (!FindMeterParamEntry(i, meterParamEntryList))
                {
                    sapId = (ushort)i;
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Binary search for a SAP id. entryList must already be sorted ascending by SapId, as
        /// FindNoUsedSapId sorts it. The difference is computed in int, so 0x41 - 0x801 gives -1984
        /// without wrapping.
        /// </summary>
        protected bool FindMeterParamEntry(int i, List<MeterParamEntry> entryList)
        {
            if (entryList != null)
            {
                int lo = 0;
                int hi = entryList.Count - 1;
                while (lo <= hi)
                {
                    // Key tested against entry is computed mid point.
                    int mid = (lo + hi) / 2;
                    int compareResult = entryList[mid].SapId - i;
                    if (compareResult == 0)
                    {
                        return true;
                    }
                    else if (compareResult < 0)
                        lo = mid + 1;
                    else
                        hi = mid - 1;
                }
            }
            return false;
        }

        /// <summary>
        /// 二分法查找
        /// </summary>
        /// <param name="logicalDevName"></param>
        /// <returns></returns>
        private int FindMeterParamEntry(string logicalDevName)
        {
            // Sorts a new copy of the view's entries by LogicalDevName with the same CompareTo
            // used in the search, so sort and search agree on order. The index returned is a
            // position in that sorted copy, not in the list view; callers only check whether it is
            // -1.
            List<MeterParamEntry> meterParamEntryList = PopulateMeterParamList();
            meterParamEntryList.Sort(CompareMeterParamListByLogicalDeviceName);
            int lo = 0;
            int hi = meterParamEntryList.Count - 1;
            while (lo <= hi)
            {
                // Key tested against entry is computed mid point.
                int mid = (lo + hi) / 2;
                int compareResult = meterParamEntryList[mid].LogicalDevName.CompareTo(logicalDevName);
                if (compareResult == 0)
                {
                    return mid;
                }
                else if (compareResult < 0)
                    lo = mid + 1;
                else
                    hi = mid - 1;
            }
            return -1;
        }

        /// <summary>
        /// Snapshot of the Tag entries of all view rows, checked or not, in display order.
        /// </summary>
        private List<MeterParamEntry> PopulateMeterParamList()
        {
            List<MeterParamEntry> meterParamList = new List<MeterParamEntry>();
            foreach (ListViewItem item in lv_MeterParamTable.Items)
            {
                MeterParamEntry entry = (MeterParamEntry)item.Tag;
                meterParamList.Add(entry);
            }
            return meterParamList;
        }

        private int CompareMeterParamListByLogicalDeviceName(MeterParamEntry x, MeterParamEntry y)
        {
            return x.LogicalDevName.CompareTo(y.LogicalDevName);
        }

        /// <summary>
        /// SapId values are widened to int before the subtraction, so the difference cannot
        /// overflow and its sign gives the order.
        /// </summary>
        private int CompareMeterParamListBySapId(MeterParamEntry x, MeterParamEntry y)
        {
            return x.SapId - y.SapId;
        }

        /// <summary>
        /// Adds the dialog's entry to the meterParamList field and as a new row. The count is
        /// refreshed even when the dialog is cancelled.
        /// </summary>
        private void tsmi_AddMeterParamEntry_Click(object sender, EventArgs e)
        {
            NewMeterParameterForm form = GetNewMeterParamForm();

            if (form.ShowDialog() == DialogResult.OK)
            {
                MeterParamEntry entry = form.meterParamEntry;
                meterParamList.Add(entry);

                ListViewItem item = new ListViewItem();
                item.Tag = entry;
                FillListItem(item);
                lv_MeterParamTable.Items.Add(item);
            }
            ShowMeterParameterTableCount();
        }

        /// <summary>
        /// Overridable, so a derived form can supply its own entry dialog for Add and Edit.
        /// </summary>
        protected virtual NewMeterParameterForm GetNewMeterParamForm()
        {
            return new NewMeterParameterForm();
        }

        /// <summary>
        /// Edits the first selected row through the entry dialog and redraws it; the change reaches
        /// the device only through a later Set.
        /// </summary>
        private void tsmi_EditMeterParamEntry_Click(object sender, EventArgs e)
        {
            if (lv_MeterParamTable.SelectedIndices.Count > 0)
            {
                ListViewItem item = lv_MeterParamTable.Items[lv_MeterParamTable.SelectedIndices[0]];
                if (item.Tag != null)
                {
                    MeterParamEntry entry = (MeterParamEntry)item.Tag;
                    NewMeterParameterForm form = GetNewMeterParamForm();
                    form.meterParamEntry = entry;
                    if (form.ShowDialog() == DialogResult.OK)
                    {
                        entry = form.meterParamEntry;
                        item.Tag = entry;

                        FillListItem(item);
                    }
                }
            }
        }

        /// <summary>
        /// Asks once, then removes every selected row from the view only.
        /// </summary>
        private void tsmi_DeleteMeterParamEntry_Click(object sender, EventArgs e)
        {
            if (lv_MeterParamTable.SelectedItems != null)
            {
                if (!Global.GetAnswered(Const.S_Warn, Const.S_DelItem, "Yes", "No"))
                {
                    return;
                }
                DeleteSelectedItem(lv_MeterParamTable);
                ShowMeterParameterTableCount();
            }
        }

        /// <summary>
        /// Clicking the current sort column flips the order; clicking another column sorts it
        /// ascending.
        /// </summary>
        private void lv_MeterParamTable_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == meterListSorter.SortColumn)
            {
                if (meterListSorter.Order == SortOrder.Ascending)
                    meterListSorter.Order = SortOrder.Descending;
                else
                    meterListSorter.Order = SortOrder.Ascending;
            }
            else
            {
                meterListSorter.SortColumn = e.Column;
                meterListSorter.Order = SortOrder.Ascending;
            }
            lv_MeterParamTable.Sort();
        }

        /// <summary>
        /// Edit and Delete need a selected row; Add and Set Comm Type are not changed here.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            tsmi_EditMeterParamEntry.Enabled =
                tsmi_DeleteMeterParamEntry.Enabled = lv_MeterParamTable.SelectedItems != null && lv_MeterParamTable.SelectedItems.Count > 0;
        }

        /// <summary>
        /// Moving single rows needs both a selection and a successful table read.
        /// </summary>
        private void lv_ReportList_SelectedIndexChanged(object sender, EventArgs e)
        {
            btn_ToLeft.Enabled = lv_ReportList.SelectedItems != null && lv_ReportList.SelectedItems.Count > 0 && isReadMeterParamTable; 
        }

        private void lv_ReportList_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (e.Column == reportListSorter.SortColumn)
            {
                if (reportListSorter.Order == SortOrder.Ascending)
                    reportListSorter.Order = SortOrder.Descending;
                else
                    reportListSorter.Order = SortOrder.Ascending;
            }
            else
            {
                reportListSorter.SortColumn = e.Column;
                reportListSorter.Order = SortOrder.Ascending;
            }
            lv_ReportList.Sort();
        }

        /// <summary>
        /// Rebuilds the report view from the list last read, with no device traffic, which brings
        /// back moved rows. It then marks again the rows known to the table.
        /// </summary>
        private void tsmi_Restore_Click(object sender, EventArgs e)
        {
            LoadReportSysList();
            MarkExistEntry();
        }

        private void cms_Column_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {

        }

        /// <summary>
        /// A right click on the rows shows the item menu. ContextMenuStrip is cleared first so
        /// cms_Column does not also open, and cms_ListItem_Closed puts it back. MouseUp below does
        /// the same.
        /// </summary>
        private void lv_MeterParamTable_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                lv_MeterParamTable.ContextMenuStrip = null;
                cms_ListItem.Show(lv_MeterParamTable, e.Location);
            }
        }

        private void lv_MeterParamTable_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                lv_MeterParamTable.ContextMenuStrip = null;
                cms_ListItem.Show(lv_MeterParamTable, e.Location);
            }
        }

        /// <summary>
        /// Restores cms_Column as the list view's menu once the item menu closes.
        /// </summary>
        private void cms_ListItem_Closed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            lv_MeterParamTable.ContextMenuStrip = cms_Column;
        }

        /// <summary>
        /// editColumn comes from cms_Column_Opened. Columns 0 and 1 (Sap id and name) cannot be
        /// batch edited, and -1, from a click past the last column, is rejected as well.
        /// </summary>
        private void tsmi_BatchEdit_Click(object sender, EventArgs e)
        {
            if (editColumn <= 1 || editColumn >= lv_MeterParamTable.Columns.Count || !Global.GetAnswered(Const.S_Warn, "Are you sure to batch edit " + lv_MeterParamTable.Columns[editColumn].Text + "?", "Yes", "No"))
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                BatchEdit(editColumn);
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Picks the dialog caption, input kind and default value for the column. Comm type gets a
        /// combo box, and comm attr and phase get a string. The key columns get a complex string
        /// prefilled with the Global keys, and all other columns get a number.
        /// </summary>
        private void BatchEdit(int editColumn)
        {
            string columnName = "";
            if (editColumn > 1 && editColumn < lv_MeterParamTable.Columns.Count)
            {
                columnName = lv_MeterParamTable.Columns[editColumn].Text;
            }
            EN_EditType enEditType = EN_EditType.et_Number;
            string defaultValue = "";
            switch (editColumn)
            {
                case 2: // 通信方式
                    columnName = "Communication type";
                    enEditType = EN_EditType.et_Combox;
                    break;
                case 7: // 应用上下文ID
                    columnName = "Application context id";
                    break;
                case 8: // 认证机制ID
                    columnName = "Authentication mechanism id";
                    break;
                case 3: // 通信地址
                case 4:
                    columnName = "Communication attr";
                    enEditType = EN_EditType.et_String;
                    break;
                case 10: // 客户端密码
                    defaultValue = Global.sHlsUnicastKey;
                    enEditType = EN_EditType.et_ComplexString;
                    break;
                case 11:
                    defaultValue = Global.sEKey + Global.sAKey;
                    enEditType = EN_EditType.et_ComplexString;
                    break;
            }
            InputDcuMeterTableParamForm batchEditForm = new InputDcuMeterTableParamForm(columnName, enEditType, defaultValue);
            if (batchEditForm.ShowDialog() == DialogResult.OK)
            {
                string batchValue = batchEditForm.vAlue;
                BatchUpdate(batchValue, editColumn);
            }
        }

        /// <summary>
        /// Applies one value to the chosen column of every checked row and redraws each row;
        /// unchecked rows are not touched. Numeric columns go through Convert, so a value such as
        /// 300 for a byte column throws OverflowException on the first checked row, before any row
        /// changes, and the caller reports it.
        /// </summary>
        private void BatchUpdate(string value, int editColumn)
        {
            foreach (ListViewItem item in lv_MeterParamTable.CheckedItems)
            {
                MeterParamEntry entry = (MeterParamEntry)item.Tag;
                switch (editColumn)
                {
                    case 2:
                        entry.CommunicationType = Convert.ToByte(value);
                        break;
                    case 3:
                    // Comm attr and phase are both shown from CommunicationAddress, so editing
                    // either column sets that field.
                    case 4:
                        entry.CommunicationAddress = (value);
                        break;
                    case 5:
                        entry.DevUpId = Convert.ToUInt16(value);
                        break;
                    case 6:
                        entry.ClientAddress = Convert.ToByte(value);
                        break;
                    case 7:
                        entry.ApplicationContextId = Convert.ToByte(value);
                        break;
                    case 8:
                        entry.AuthenticationMechanismId = Convert.ToByte(value);
                        break;
                    case 9:
                        entry.DevType = Convert.ToByte(value);
                        break;
                    case 10:
                        entry.DevSecret = value;
                        break;
                    case 11:
                        entry.DevCryphering = value;
                        break;
                    case 12:
                        entry.DevEnable = Convert.ToByte(value);
                        break;
                }
                item.Tag = entry;
                FillListItem(item);
            }
        }

        /// <summary>
        /// Stores the bounds of the given window as _headerRect, or Rectangle.Empty if they cannot
        /// be read. Returning false tells EnumChildWindows to stop, so only the first child is
        /// measured.
        /// </summary>
        private bool EnumWindowCallBack(IntPtr hwnd, IntPtr lParam)
        {
            if (GetWindowRect(hwnd, out RECT formRect))
            {
                _headerRect = new Rectangle(formRect.Left, formRect.Top, formRect.Right - formRect.Left, formRect.Bottom - formRect.Top);
            }
            else
            {
                _headerRect = Rectangle.Empty;
            }
            return false;
        }

        /// <summary>
        /// Turns the mouse x position at the moment the column menu opens into a column index,
        /// measured from the left edge of the list view's client area.
        /// </summary>
        private void cms_Column_Opened(object sender, EventArgs e)
        {
            // The header starts at the list view's client area; Mono's WinForms has no user32 to enumerate it.
            _headerRect = lv_MeterParamTable.RectangleToScreen(lv_MeterParamTable.ClientRectangle);
            int x = Control.MousePosition.X - _headerRect.Left;
            editColumn = GetEditColumn(x);
        }

        /// <summary>
        /// Adds column widths from left to right and returns the first column whose right edge lies
        /// past left. With widths 51, 114 and 78, a left of 100 is not under 51 but is under 165,
        /// so the result is column 1. A position past the last column gives -1.
        /// </summary>
        private int GetEditColumn(int left)
        {
            int columnWidth = 0;
            for (int i = 0; i < lv_MeterParamTable.Columns.Count; i++)
            {
                columnWidth += lv_MeterParamTable.Columns[i].Width;
                if (left < columnWidth) return i;
            }
            return -1;
        }
        /// <summary>
        /// Column under the mouse when cms_Column last opened; -1 until then.
        /// </summary>
        private int editColumn = -1;

        /// <summary>
        /// Checks or unchecks every row to match the All box.
        /// </summary>
        private void ck_All_CheckedChanged(object sender, EventArgs e)
        {
            foreach (ListViewItem item in lv_MeterParamTable.Items)
            {
                item.Checked = ck_All.Checked;
            }
        }

        /// <summary>
        /// Refreshes the row count when a child control is added to the list view.
        /// </summary>
        private void lv_MeterParamTable_ControlAdded(object sender, ControlEventArgs e)
        {
            ShowMeterParameterTableCount();
        }

        /// <summary>
        /// Imports from the same fixed file that Export writes, after showing the path and the
        /// expected columns. For a valid file, the view is replaced with the imported rows.
        /// MeterParamEntryList and the device are left unchanged until Set.
        /// </summary>
        private void btn_Import_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                string importPathName = AppDomain.CurrentDomain.BaseDirectory + "DcuData\\" + deviceClass.serialno + ".xls";
                if (!File.Exists(importPathName))
                {
                    MessageBox.Show("Import file is not exists." + "\n" + "Path:" + importPathName,
                        "Import Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                    return;
                }
                string msg = "Sap id,Logical dev name,Comm type,Comm attr,Dev upid,Client addr,App context id,Auth mechanism id,Dev type,Dev secret,Dev cryphering,Dev enable";
                if (MessageBox.Show("Are you sure to import?" + "\n" + "Path:" + importPathName +
                    "\n\n" + "Column Format:" + "\n" + msg + "\n\n" + "(File must contains Column Header.Dev secret and Dev cryphering should be key not *********)", "Import Information", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.Cancel)
                {
                    return;
                }

                List<MeterParamEntry> list = ImportMeterParamListFromExcel();
                if (list != null)
                {
                    lv_MeterParamTable.Items.Clear();
                    foreach (MeterParamEntry entry in list)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Tag = entry;
                        FillListItem(item);
                        lv_MeterParamTable.Items.Add(item);
                    }
                    lv_MeterParamTable.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
                }
                ShowMeterParameterTableCount();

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
        /// Opens the sheet and checks it: exactly twelve used columns, a header in row 1 and at
        /// least one data row. Each failed check shows a message and returns null, which keeps the
        /// current view. Rows whose Sap id or name cell is empty are skipped, and other empty cells
        /// leave that field at its default. A cell that is not a valid number throws, and the
        /// exception reaches the click handler's status message. Excel is closed in finally on
        /// every path.
        /// </summary>
        private List<MeterParamEntry> ImportMeterParamListFromExcel()
        {
            string path = AppDomain.CurrentDomain.BaseDirectory + "DcuData\\" + deviceClass.serialno + ".xls";
            List<MeterParamEntry> list = null;
            if (deviceClass != null && File.Exists(path))
            {
                list = new List<MeterParamEntry>();
                ExcelWrite excelWrite = new ExcelWrite();
                try
                {
                    excelWrite.Open(path);
                    Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)excelWrite.wb.ActiveSheet;
                    // Zero, so every column index below is the literal sheet column.
                    int columnOffset = 0;
                    string checkHeader = "Sap id,Logical dev name,Comm type,Comm attr,Dev upid,Client addr,App context id,Auth mechanism id,Dev type,Dev secret,Dev cryphering,Dev enable";
                    if (worksheet.UsedRange.Columns.Count != 12)
                    {
                        MessageBox.Show("Import file format error." + "\n" +
                            "Column Format:" + "\n" + checkHeader +
                            "\n\n" + "(File must contains Column Header.Dev secret and Dev cryphering should be key not *********)", "Import Information", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return null;
                    }
                    if (!(worksheet.Cells[1, 1] as Microsoft.Office.Interop.Excel.Range).Text.Equals("Sap id")
                        && !(worksheet.Cells[1, 2] as Microsoft.Office.Interop.Excel.Range).Text.Equals("Logical dev name"))
                    {
                        MessageBox.Show("File must contains Column Header." + "\n" + "Column Format:" + "\n" + checkHeader
                            + "\n" + "(File must contains Column Header.Dev secret and Dev cryphering should be key not *********)", "Import Information", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return null;
                    }
                    if (worksheet.UsedRange.Rows.Count < 2)
                    {
                        MessageBox.Show("Import file is null.", "Import Information",
                            MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return null;
                    }
                    for (int r = 2; r <= worksheet.UsedRange.Rows.Count; r++)
                    {
                        if (!string.IsNullOrEmpty(((worksheet.Cells[r, 1]) as Microsoft.Office.Interop.Excel.Range).Text.ToString())
                            && !string.IsNullOrEmpty(((worksheet.Cells[r, 2]) as Microsoft.Office.Interop.Excel.Range).Text.ToString()))
                        {
                            MeterParamEntry entry = new MeterParamEntry();
                            entry.SapId = Convert.ToUInt16((worksheet.Cells[r, 1] as Microsoft.Office.Interop.Excel.Range).Text);
                            // Turns the readable name back into the stored octet form, the reverse
                            // of the conversion used on export.
                            entry.LogicalDevName = Global.StringToOctetString(((worksheet.Cells[r, 2]) as Microsoft.Office.Interop.Excel.Range).Text.ToString());
                            if (!CellIsEmpty(r, 3, worksheet))
                            {
                                entry.CommunicationType = Convert.ToByte((worksheet.Cells[r, 3] as Microsoft.Office.Interop.Excel.Range).Text);
                            }
                            if (!CellIsEmpty(r, 4, worksheet))
                            {
                                entry.CommunicationAddress = ((worksheet.Cells[r, 4]) as Microsoft.Office.Interop.Excel.Range).Text.ToString();
                            }
                            if (!CellIsEmpty(r, 5, worksheet))
                            {
                                entry.DevUpId = Convert.ToUInt16((worksheet.Cells[r, 5 + columnOffset] as Microsoft.Office.Interop.Excel.Range).Text);
                            }
                            if (!CellIsEmpty(r, 6, worksheet))
                            {
                                entry.ClientAddress = Convert.ToByte((worksheet.Cells[r, 6 + columnOffset] as Microsoft.Office.Interop.Excel.Range).Text);
                            }
                            if (!CellIsEmpty(r, 7, worksheet))
                            {
                                entry.ApplicationContextId = Convert.ToByte((worksheet.Cells[r, 7 + columnOffset] as Microsoft.Office.Interop.Excel.Range).Text);
                            }
                            if (!CellIsEmpty(r, 8, worksheet))
                            {
                                entry.AuthenticationMechanismId = Convert.ToByte((worksheet.Cells[r, 8 + columnOffset] as Microsoft.Office.Interop.Excel.Range).Text);
                            }
                            if (!CellIsEmpty(r, 9, worksheet))
                            {
                                entry.DevType = Convert.ToByte((worksheet.Cells[r, 9 + columnOffset] as Microsoft.Office.Interop.Excel.Range).Text);
                            }
                            if (!CellIsEmpty(r, 10, worksheet))
                            {
                                entry.DevSecret = ((worksheet.Cells[r, 10 + columnOffset]) as Microsoft.Office.Interop.Excel.Range).Text.ToString();
                            }
                            if (!CellIsEmpty(r, 11, worksheet))
                            {
                                entry.DevCryphering = ((worksheet.Cells[r, 11 + columnOffset]) as Microsoft.Office.Interop.Excel.Range).Text.ToString();
                            }
                            if (!CellIsEmpty(r, 12, worksheet))
                            {
                                entry.DevEnable = Convert.ToByte((worksheet.Cells[r, 12 + columnOffset] as Microsoft.Office.Interop.Excel.Range).Text);
                            }
                            list.Add(entry);
                            ShowStatusText(btn_Import.Text + "ing row " + r.ToString());
                        }
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    excelWrite.Close();
                    excelWrite = null;
                }
            }
            return list;
        }

        /// <summary>
        /// A cell counts as empty when its displayed text is null or empty.
        /// </summary>
        private bool CellIsEmpty(int r, int c, Microsoft.Office.Interop.Excel.Worksheet ws)
        {
            return string.IsNullOrEmpty((ws.Cells[r, c] as Microsoft.Office.Interop.Excel.Range).Text.ToString());
        }

        private void btn_OpenExcel_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                OpenExcel();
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
        /// Opens the existing import file, or creates one with only the header row. It saves to
        /// that path and shows Excel so the user can edit the file, leaving the workbook open.
        /// </summary>
        private void OpenExcel()
        {
            ExcelWrite excelWrite = new ExcelWrite();
            try
            {
                if (File.Exists(AppDomain.CurrentDomain.BaseDirectory + "DcuData\\" + deviceClass.serialno + ".xls"))
                {
                    excelWrite.Open(AppDomain.CurrentDomain.BaseDirectory + "DcuData\\" + deviceClass.serialno + ".xls");
                }
                else
                {
                    excelWrite.Create();
                    WriteColumnHeader(excelWrite);
                }
                excelWrite.app.DisplayAlerts = false;
                excelWrite.SaveAs(AppDomain.CurrentDomain.BaseDirectory + "DcuData\\" + deviceClass.serialno + ".xls");
                excelWrite.app.Visible = true;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void btn_Unregister_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                Unregister();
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
        /// Unregisters each checked device through the DLMS layer in order and stops at the first
        /// failure, so devices handled before it stay unregistered. The list view is not changed.
        /// With nothing checked, or when the user answers No, it shows the selection message.
        /// </summary>
        private void Unregister()
        {
            if (lv_MeterParamTable.CheckedItems.Count > 0 && Global.GetAnswered(Const.S_Warn, "Are you sure to unregister the devices?", "Yes", "No"))
            {
                foreach (ListViewItem item in lv_MeterParamTable.CheckedItems)
                {
                    MeterParamEntry entry = (MeterParamEntry)item.Tag;
                    if (!Unregister(entry.LogicalDevName))
                    {
                        ShowStatusText("Unregister device " + Global.OctetStringToString(entry.LogicalDevName) + " " + Const.S_Fail
                            + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return;
                    }
                    else
                    {
                        ShowStatusText("Unregister device " + Global.OctetStringToString(entry.LogicalDevName) + " " + Const.S_Succ);
                    }
                }
            }
            else
            {
                DialogForm.Msg("Please select the device to be unregistered.");
            }
        }

        /// <summary>
        /// Returns false when there is no DLMS operator.
        /// </summary>
        private bool Unregister(String systemTitle)
        {
            if (dlmsOper != null)
            {
                return dlmsOper.GetClassDLMS._classDLMS.Unregister(systemTitle);
            }
            return false;
        }

        /// <summary>
        /// 设置通信方式
        /// </summary>
        private void SetCommType(object sender, EventArgs e)
        {
            // The comm type is the clicked menu item's Tag, 1 to 8. Only the first selected row is
            // sent, and its entry and row are updated only after the device accepts the change.
            if (lv_MeterParamTable.SelectedIndices.Count > 0)
            {
                byte commType = Convert.ToByte((sender as ToolStripMenuItem).Tag);
                if (MessageBox.Show("Are you sure to set communication type as " + Global.GetDcuCommTypeDiscription(commType) + " ?", "Set Communication Type",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }

                ShowStatusText("Set Communication Type...... ", en_state.en_tip);
                ListViewItem item = lv_MeterParamTable.Items[lv_MeterParamTable.SelectedIndices[0]];
                if (item.Tag != null)
                {
                    MeterParamEntry entry = (MeterParamEntry)item.Tag;
                    if (Set_communication(entry.LogicalDevName, Convert.ToByte((sender as ToolStripMenuItem).Tag)))
                    {
                        entry.CommunicationType = commType;
                        item.Tag = entry;
                        FillListItem(item);
                        ShowStatusText("Set Communication Type " + Const.S_Succ, en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText("Set Communication Type " + Const.S_Fail, en_state.en_error);
                    }
                }
            }
        }

        /// <summary>
        /// 设置通信方式
        /// </summary>
        /// <param name="DiviceName"></param>
        /// <param name="CommType"></param>
        /// <returns></returns>
        private bool Set_communication(string DiviceName, byte CommType)
        {
            // Writes a set_communication request, carrying the device name and comm type as XML,
            // to the manufacturer object at OBIS 0.0.96.51.0.255, attribute 1. It returns true
            // without sending when dlmsOper is null.
            bool result = true;
            if (dlmsOper != null)
            {
                dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x01;


                DeviceCommunicationType deviceCommunicationType = new DeviceCommunicationType();
                deviceCommunicationType.DiviceName = DiviceName;
                deviceCommunicationType.CommType = Convert.ToByte(CommType);
                if (!dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture("set_communication", RegisterType.Complex, DeviceCommunicationType.ToXmlString(deviceCommunicationType)))
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary> 清空 </summary>
        private void cms_Clear_All_Click(object sender, EventArgs e)
        {
            // Uses btn_ClearTable for Global.Start and Global.End because the click comes from
            // that button's menu. It needs Yes and then the operation password before sending an
            // empty table.
            Global.Start(btn_ClearTable, this);
            try
            {
                if (!Global.GetAnswered("Warning", "Are you sure to Clear All meter parameter table?", "Yes", "No"))
                {
                    return;
                }

                EnterKeyForm enterKeyForm = new EnterKeyForm(false);
                enterKeyForm.Title = "Please enter the password";
                // If OperationPassword is missing from the settings, CompareTo(null) returns 1, so
                // no entered password is accepted.
                if (enterKeyForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // Both clear actions require the OperationPassword setting in addition to the Yes/No
                    // confirmation.
                    if (enterKeyForm.acskey.CompareTo(System.Configuration.ConfigurationManager.AppSettings["OperationPassword"]) == 0)
                    {
                        ClearTable();
                    }
                    else
                    {
                        DialogForm.Msg("The password is invalid.");
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_ClearTable, this);
            }
        }

        /// <summary> 清空已选中的项 </summary>
        private void cms_Clear_Checked_Click(object sender, EventArgs e)
        {
            // Same gate as Clear All plus at least one checked row. It then deletes the checked
            // SAP ids through SetMeterParameterTable_Delete.
            Global.Start(btn_ClearTable, this);
            try
            {
                if (lv_MeterParamTable.CheckedItems.Count == 0)
                {
                    DialogForm.Msg("Please select the meter entry to be Clear.");
                    return;
                }

                if (!Global.GetAnswered("Warning", "Are you sure to delete the checked meter parameter from table?", "Yes", "No"))
                {
                    return;
                }

                EnterKeyForm enterKeyForm = new EnterKeyForm(false);
                enterKeyForm.Title = "Please enter the password";
                if (enterKeyForm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    if (enterKeyForm.acskey.CompareTo(System.Configuration.ConfigurationManager.AppSettings["OperationPassword"]) == 0)
                    {
                        SetMeterParameterTable_Delete();
                    }
                    else
                    {
                        DialogForm.Msg("The password is invalid.");
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_ClearTable, this);
            }
        }
        #endregion

        #region Multi Concentrator Batch
        // 读取表档案
        // 设置表档案
        // 导入表档案
        // 导出表档案
        private List<MeterParamEntry> MeterParamEntryList = null;

        /// <summary>
        /// Handles multi-concentrator batch commands without the list view: Read and Set work on
        /// MeterParamEntryList, and Import and Export use ResultElement and ResultXml. Export
        /// writes, for each entry, an Item with a Value element of display text with masked keys
        /// and a Tag element of raw values. Import reads the second child of each Item, the Tag, so
        /// an exported list can be imported again. Bad numbers or a missing attribute throw to the
        /// caller.
        /// </summary>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            XmlElement xmlReturnValue = null;
            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    ReadMeterParameterTable();
                    break;
                case MultiBatchFormMessage.Set:
                    SetMeterParameterTable(MeterParamEntryList);
                    break;
                case MultiBatchFormMessage.Import:
                    // Import expects exactly one child, named Data; anything else is rejected with
                    // the element's Name attribute in the message.
                    if (ResultElement.ChildNodes.Count != 1)
                        throw new Exception(ResultElement.Attributes["Name"].Value + " import format error");
                    if (ResultElement.FirstChild.Name != "Data")
                        throw new Exception(ResultElement.Attributes["Name"].Value + " import format error");

                    xmlReturnValue = ResultElement.FirstChild as XmlElement;
                    // Replaces MeterParamEntryList, which a following Set message then writes to
                    // the device.
                    MeterParamEntryList = new List<MeterParamEntry>();
                    foreach (XmlElement xmlItem in xmlReturnValue.ChildNodes)
                    {
                        XmlElement xmlValue = xmlItem.ChildNodes[1] as XmlElement;
                        MeterParamEntry entry = new MeterParamEntry()
                        {
                            ApplicationContextId = Byte.Parse(xmlValue.Attributes["ApplicationContextId"].Value),
                            AuthenticationMechanismId = Byte.Parse(xmlValue.Attributes["AuthenticationMechanismId"].Value),
                            ClientAddress = Byte.Parse(xmlValue.Attributes["ClientAddress"].Value),
                            CommunicationAddress = xmlValue.Attributes["CommunicationAddress"].Value,
                            CommunicationType = Byte.Parse(xmlValue.Attributes["CommunicationType"].Value),
                            DevCryphering = xmlValue.Attributes["DevCryphering"].Value,
                            DevEnable = Byte.Parse(xmlValue.Attributes["DevEnable"].Value),
                            DevSecret = xmlValue.Attributes["DevSecret"].Value,
                            DevType = Byte.Parse(xmlValue.Attributes["DevType"].Value),
                            DevUpId = UInt16.Parse(xmlValue.Attributes["DevUpId"].Value),
                            LogicalDevName = xmlValue.Attributes["LogicalDevName"].Value,
                            SapId = UInt16.Parse(xmlValue.Attributes["SapId"].Value)
                        };
                        MeterParamEntryList.Add(entry);
                    }
                    break;
                case MultiBatchFormMessage.Export:
                    // The Data element is appended even when there is nothing to export, so an
                    // empty list gives an empty Data element.
                    xmlReturnValue = ResultXml.CreateElement("Data");
                    if (MeterParamEntryList != null && MeterParamEntryList.Count > 0)
                    {
                        foreach (MeterParamEntry entry in MeterParamEntryList)
                        {
                            #region Export
                            XmlElement xmlItem = ResultXml.CreateElement("Item");

                            XmlElement xmlValue = ResultXml.CreateElement("Value");
                            xmlValue.SetAttribute("SapId", entry.SapId.ToString());
                            xmlValue.SetAttribute("LogicalDevName", Global.OctetStringToString(entry.LogicalDevName));
                            xmlValue.SetAttribute("CommType", Global.GetDcuCommTypeDiscription(entry.CommunicationType));
                            xmlValue.SetAttribute("CommAttr", Global.GetCommAttrDiscription(entry.CommunicationAddress, entry.CommunicationType));
                            xmlValue.SetAttribute("Phase", Global.GetPhaseDiscription(entry.CommunicationAddress, entry.CommunicationType));
                            xmlValue.SetAttribute("DevUpId", entry.DevUpId.ToString());
                            xmlValue.SetAttribute("ClientAddress", entry.ClientAddress.ToString());
                            xmlValue.SetAttribute("ApplicationContextId", entry.ApplicationContextId.ToString());
                            xmlValue.SetAttribute("AuthenticationMechanismId", entry.AuthenticationMechanismId.ToString());
                            xmlValue.SetAttribute("DevType", entry.DevType.ToString());
                            // The display copy masks the keys as the list view does; the Tag copy
                            // below keeps the raw values.
                            xmlValue.SetAttribute("DevSecret", "*********");
                            xmlValue.SetAttribute("DevCryphering", "*********");
                            xmlValue.SetAttribute("DevEnable", entry.DevEnable.ToString());
                            xmlItem.AppendChild(xmlValue);

                            XmlElement xmlTag = ResultXml.CreateElement("Tag");
                            xmlTag.SetAttribute("ApplicationContextId", entry.ApplicationContextId.ToString());
                            xmlTag.SetAttribute("AuthenticationMechanismId", entry.AuthenticationMechanismId.ToString());
                            xmlTag.SetAttribute("ClientAddress", entry.ClientAddress.ToString());
                            xmlTag.SetAttribute("CommunicationAddress", entry.CommunicationAddress.ToString());
                            xmlTag.SetAttribute("CommunicationType", entry.CommunicationType.ToString());
                            xmlTag.SetAttribute("DevCryphering", entry.DevCryphering.ToString());
                            xmlTag.SetAttribute("DevEnable", entry.DevEnable.ToString());
                            xmlTag.SetAttribute("DevSecret", entry.DevSecret.ToString());
                            xmlTag.SetAttribute("DevType", entry.DevType.ToString());
                            xmlTag.SetAttribute("DevUpId", entry.DevUpId.ToString());
                            // LogicalDevName is kept raw here, while the Value copy shows its
                            // readable form.
                            xmlTag.SetAttribute("LogicalDevName", entry.LogicalDevName.ToString());
                            xmlTag.SetAttribute("SapId", entry.SapId.ToString());
                            xmlItem.AppendChild(xmlTag);

                            xmlReturnValue.AppendChild(xmlItem);
                            #endregion
                        }
                    }
                    ResultElement.AppendChild(xmlReturnValue);
                    break;
            }
        }
        #endregion

        #region Read & Set Image Objects
        /// <summary>
        /// 添加选中的 Logical Name 到 Text 中
        /// </summary>
        private void btn_ImageAdd_Click(object sender, EventArgs e)
        {
            // Rebuilds the text box from the checked items, one per line. It takes the part before
            // '|', which is the raw logical device name FillListView put there, then trims the
            // trailing separator.
            rtb_ImageList.Text = "";
            for (int i = 0; i < clb_ImageList.Items.Count; i++)
            {
                if (clb_ImageList.GetItemChecked(i))
                {
                    rtb_ImageList.Text += clb_ImageList.Items[i].ToString().Split('|')[0] + "\r";
                }
            }
            rtb_ImageList.Text = rtb_ImageList.Text.Trim('\r').Trim('\n');
        }

        /// <summary>
        /// Checks or unchecks every image entry to match the box.
        /// </summary>
        private void cb_CheckAllImage_CheckedChanged(object sender, EventArgs e)
        {
            for (int i = 0; i < clb_ImageList.Items.Count; i++)
            {
                clb_ImageList.SetItemChecked(i, cb_CheckAllImage.Checked);
            }
        }

        /// <summary>
        /// 设置到集中器
        /// </summary>
        private void btn_SetImage_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Writes image_objects to the manufacturer object at OBIS 0.0.96.51.0.255,
                // attribute 1. The value is a Structure of one field holding an Array with one
                // OctetString per text box line. The array's Qty is the line count as four hex
                // digits: 3 lines give 0003, and 26 give 001A.
                if (dlmsOper != null)
                {
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x01;

                    XmlDocument xmlDocument = new XmlDocument();
                    XmlElement xmlStructure = xmlDocument.CreateElement("Structure");
                    XmlAttribute xmlQty = xmlDocument.CreateAttribute("Qty");
                    xmlQty.Value = "0001";
                    xmlStructure.SetAttributeNode(xmlQty);

                    XmlElement xmlArray = xmlDocument.CreateElement("Array");
                    XmlAttribute xmlArryQty = xmlDocument.CreateAttribute("Qty");
                    xmlArryQty.Value = rtb_ImageList.Lines.Length.ToString("X4");
                    xmlArray.SetAttributeNode(xmlArryQty);
                    xmlStructure.AppendChild(xmlArray);
                    foreach (string line in rtb_ImageList.Lines)
                    {
                        XmlElement xmlOctetString = xmlDocument.CreateElement("OctetString");
                        XmlAttribute xmlValue = xmlDocument.CreateAttribute("Value");
                        xmlValue.Value = line;
                        xmlOctetString.SetAttributeNode(xmlValue);

                        xmlArray.AppendChild(xmlOctetString);
                    }
                    if (dlmsOper.GetClassDLMS._classDLMS.ClassData.WriteDcuManufacture(
                        "image_objects", Melsazo.DLMS.RegisterType.Complex, xmlStructure.OuterXml))
                    {
                        ShowStatusText("Set image objects " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText("Set image objects " + Const.S_Fail, en_state.en_error);
                    }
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
        /// 从集中器读取
        /// </summary>
        private void btn_ReadImage_Click(object sender, EventArgs e)
        {
            // Reads image_objects from the same object and expects a Structure whose first child
            // is an Array; any other shape throws and is shown as a status error. The first
            // attribute value of each array child becomes one line of the text box.
            try
            {
                Global.Start((Button)sender, this);
                rtb_ImageList.Text = "";
                if (dlmsOper != null)
                {
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.OBISCode = Common.Common.OBISCode2Hex("0.0.96.51.0.255");
                    dlmsOper.GetClassDLMS._classDLMS.ClassData.AttributeID = 0x01;

                    string value = "";
                    if (dlmsOper.GetClassDLMS._classDLMS.ClassData.ReadDcuManufacture("image_objects", ref value))
                    {
                        //Structure
                        //	Array
                        //		OctetString: Value=0000010000001B0314D843FFFF
                        //		OctetString: Value=0000010000001B0314D843FFFE
                        XmlDocument xmlDocument = new XmlDocument();
                        xmlDocument.LoadXml(value);
                        XmlElement xmlStructure = xmlDocument.DocumentElement;
                        if (xmlStructure.Name != "Structure")
                        {
                            throw new Exception("Parse fail, expected Structure");
                        }
                        XmlNode xmlArray = xmlStructure.FirstChild;
                        if (xmlArray.Name != "Array")
                        {
                            throw new Exception("Parse fail, expected Array");
                        }
                        foreach (XmlNode xmlValue in xmlArray.ChildNodes)
                        {
                            rtb_ImageList.Text += xmlValue.Attributes[0].Value + "\r";
                        }
                        rtb_ImageList.Text = rtb_ImageList.Text.Trim('\r').Trim('\n');
                        ShowStatusText("Read image objects " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText("Read image objects " + Const.S_Fail, en_state.en_error);
                    }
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

        #region 组件设计器生成的代码

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Disposes the designer components only on an explicit Dispose, then lets the base
            // form release its own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cms_Column = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_BatchEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_ReportList = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_Restore = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_ListItem = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmi_AddMeterParamEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_EditMeterParamEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmi_DeleteMeterParamEntry = new System.Windows.Forms.ToolStripMenuItem();
            this.setCommTypeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.hDLCRS485ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tCPIPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zigbeeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sFSKPLCIEC61334432ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pRIMEPLCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.g3PLCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rFOAK3ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.rF485ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_Clear = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_Clear_All = new System.Windows.Forms.ToolStripMenuItem();
            this.cms_Clear_Checked = new System.Windows.Forms.ToolStripMenuItem();
            this.tp_ImageObjects = new System.Windows.Forms.TabPage();
            this.cb_CheckAllImage = new System.Windows.Forms.CheckBox();
            this.btn_ReadImage = new System.Windows.Forms.Button();
            this.btn_SetImage = new System.Windows.Forms.Button();
            this.rtb_ImageList = new System.Windows.Forms.RichTextBox();
            this.btn_ImageAdd = new System.Windows.Forms.Button();
            this.clb_ImageList = new System.Windows.Forms.CheckedListBox();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.gb_MeterParamTable = new System.Windows.Forms.GroupBox();
            this.lv_MeterParamTable = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader13 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader12 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Unregister = new System.Windows.Forms.Button();
            this.btn_OpenExcel = new System.Windows.Forms.Button();
            this.btn_Import = new System.Windows.Forms.Button();
            this.ck_All = new System.Windows.Forms.CheckBox();
            this.btn_Export = new System.Windows.Forms.Button();
            this.btn_ClearTable = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btn_ToLeftAll = new System.Windows.Forms.Button();
            this.btn_ToLeft = new System.Windows.Forms.Button();
            this.gb_ReportSysList = new System.Windows.Forms.GroupBox();
            this.lv_ReportList = new System.Windows.Forms.ListView();
            this.columnHeader14 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader15 = new System.Windows.Forms.ColumnHeader();
            this.panel2 = new System.Windows.Forms.Panel();
            this.btn_Exit = new System.Windows.Forms.Button();
            this.btn_ReadReportList = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.cms_Column.SuspendLayout();
            this.cms_ReportList.SuspendLayout();
            this.cms_ListItem.SuspendLayout();
            this.cms_Clear.SuspendLayout();
            this.tp_ImageObjects.SuspendLayout();
            this.tabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.gb_MeterParamTable.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.gb_ReportSysList.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cms_Column
            // 
            this.cms_Column.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_BatchEdit});
            this.cms_Column.Name = "contextMenuStrip1";
            this.cms_Column.Size = new System.Drawing.Size(135, 26);
            this.cms_Column.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cms_Column_Closed);
            this.cms_Column.Opened += new System.EventHandler(this.cms_Column_Opened);
            // 
            // tsmi_BatchEdit
            // 
            this.tsmi_BatchEdit.Name = "tsmi_BatchEdit";
            this.tsmi_BatchEdit.Size = new System.Drawing.Size(134, 22);
            this.tsmi_BatchEdit.Text = "Batch edit";
            this.tsmi_BatchEdit.Click += new System.EventHandler(this.tsmi_BatchEdit_Click);
            // 
            // cms_ReportList
            // 
            this.cms_ReportList.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_Restore});
            this.cms_ReportList.Name = "contextMenuStrip1";
            this.cms_ReportList.Size = new System.Drawing.Size(122, 26);
            // 
            // tsmi_Restore
            // 
            this.tsmi_Restore.Name = "tsmi_Restore";
            this.tsmi_Restore.Size = new System.Drawing.Size(121, 22);
            this.tsmi_Restore.Text = "Restore";
            this.tsmi_Restore.Click += new System.EventHandler(this.tsmi_Restore_Click);
            // 
            // cms_ListItem
            // 
            this.cms_ListItem.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmi_AddMeterParamEntry,
            this.tsmi_EditMeterParamEntry,
            this.tsmi_DeleteMeterParamEntry,
            this.setCommTypeToolStripMenuItem});
            this.cms_ListItem.Name = "contextMenuStrip1";
            this.cms_ListItem.Size = new System.Drawing.Size(169, 92);
            this.cms_ListItem.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.cms_ListItem_Closed);
            this.cms_ListItem.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // tsmi_AddMeterParamEntry
            // 
            this.tsmi_AddMeterParamEntry.Name = "tsmi_AddMeterParamEntry";
            this.tsmi_AddMeterParamEntry.Size = new System.Drawing.Size(168, 22);
            this.tsmi_AddMeterParamEntry.Text = "Add";
            this.tsmi_AddMeterParamEntry.Click += new System.EventHandler(this.tsmi_AddMeterParamEntry_Click);
            // 
            // tsmi_EditMeterParamEntry
            // 
            this.tsmi_EditMeterParamEntry.Name = "tsmi_EditMeterParamEntry";
            this.tsmi_EditMeterParamEntry.Size = new System.Drawing.Size(168, 22);
            this.tsmi_EditMeterParamEntry.Text = "Edit";
            this.tsmi_EditMeterParamEntry.Click += new System.EventHandler(this.tsmi_EditMeterParamEntry_Click);
            // 
            // tsmi_DeleteMeterParamEntry
            // 
            this.tsmi_DeleteMeterParamEntry.Name = "tsmi_DeleteMeterParamEntry";
            this.tsmi_DeleteMeterParamEntry.Size = new System.Drawing.Size(168, 22);
            this.tsmi_DeleteMeterParamEntry.Text = "Delete";
            this.tsmi_DeleteMeterParamEntry.Click += new System.EventHandler(this.tsmi_DeleteMeterParamEntry_Click);
            // 
            // setCommTypeToolStripMenuItem
            // 
            this.setCommTypeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.hDLCRS485ToolStripMenuItem,
            this.tCPIPToolStripMenuItem,
            this.zigbeeToolStripMenuItem,
            this.sFSKPLCIEC61334432ToolStripMenuItem,
            this.pRIMEPLCToolStripMenuItem,
            this.g3PLCToolStripMenuItem,
            this.rFOAK3ToolStripMenuItem,
            this.rF485ToolStripMenuItem});
            this.setCommTypeToolStripMenuItem.Name = "setCommTypeToolStripMenuItem";
            this.setCommTypeToolStripMenuItem.Size = new System.Drawing.Size(168, 22);
            this.setCommTypeToolStripMenuItem.Text = "Set Comm Type";
            // 
            // hDLCRS485ToolStripMenuItem
            // 
            this.hDLCRS485ToolStripMenuItem.Name = "hDLCRS485ToolStripMenuItem";
            this.hDLCRS485ToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.hDLCRS485ToolStripMenuItem.Tag = "1";
            this.hDLCRS485ToolStripMenuItem.Text = "1-HDLC(RS485)";
            this.hDLCRS485ToolStripMenuItem.Click += new System.EventHandler(this.SetCommType);
            // 
            // tCPIPToolStripMenuItem
            // 
            this.tCPIPToolStripMenuItem.Name = "tCPIPToolStripMenuItem";
            this.tCPIPToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.tCPIPToolStripMenuItem.Tag = "2";
            this.tCPIPToolStripMenuItem.Text = "2-TCP/IP ";
            this.tCPIPToolStripMenuItem.Click += new System.EventHandler(this.SetCommType);
            // 
            // zigbeeToolStripMenuItem
            // 
            this.zigbeeToolStripMenuItem.Name = "zigbeeToolStripMenuItem";
            this.zigbeeToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.zigbeeToolStripMenuItem.Tag = "3";
            this.zigbeeToolStripMenuItem.Text = "3-Zigbee";
            this.zigbeeToolStripMenuItem.Click += new System.EventHandler(this.SetCommType);
            // 
            // sFSKPLCIEC61334432ToolStripMenuItem
            // 
            this.sFSKPLCIEC61334432ToolStripMenuItem.Name = "sFSKPLCIEC61334432ToolStripMenuItem";
            this.sFSKPLCIEC61334432ToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.sFSKPLCIEC61334432ToolStripMenuItem.Tag = "4";
            this.sFSKPLCIEC61334432ToolStripMenuItem.Text = "4-S-FSK PLC(IEC 61334-4-32)";
            this.sFSKPLCIEC61334432ToolStripMenuItem.Click += new System.EventHandler(this.SetCommType);
            // 
            // pRIMEPLCToolStripMenuItem
            // 
            this.pRIMEPLCToolStripMenuItem.Name = "pRIMEPLCToolStripMenuItem";
            this.pRIMEPLCToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.pRIMEPLCToolStripMenuItem.Tag = "5";
            this.pRIMEPLCToolStripMenuItem.Text = "5-PRIME PLC";
            this.pRIMEPLCToolStripMenuItem.Click += new System.EventHandler(this.SetCommType);
            // 
            // g3PLCToolStripMenuItem
            // 
            this.g3PLCToolStripMenuItem.Name = "g3PLCToolStripMenuItem";
            this.g3PLCToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.g3PLCToolStripMenuItem.Tag = "6";
            this.g3PLCToolStripMenuItem.Text = "6-G3 PLC";
            this.g3PLCToolStripMenuItem.Click += new System.EventHandler(this.SetCommType);
            // 
            // rFOAK3ToolStripMenuItem
            // 
            this.rFOAK3ToolStripMenuItem.Name = "rFOAK3ToolStripMenuItem";
            this.rFOAK3ToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.rFOAK3ToolStripMenuItem.Tag = "7";
            this.rFOAK3ToolStripMenuItem.Text = "7-RF_OAK3";
            this.rFOAK3ToolStripMenuItem.Click += new System.EventHandler(this.SetCommType);
            // 
            // rF485ToolStripMenuItem
            // 
            this.rF485ToolStripMenuItem.Name = "rF485ToolStripMenuItem";
            this.rF485ToolStripMenuItem.Size = new System.Drawing.Size(243, 22);
            this.rF485ToolStripMenuItem.Tag = "8";
            this.rF485ToolStripMenuItem.Text = "8-RF_HDLC";
            this.rF485ToolStripMenuItem.Click += new System.EventHandler(this.SetCommType);
            // 
            // cms_Clear
            // 
            this.cms_Clear.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_Clear_All,
            this.cms_Clear_Checked});
            this.cms_Clear.Name = "cMSExport";
            this.cms_Clear.Size = new System.Drawing.Size(161, 48);
            // 
            // cms_Clear_All
            // 
            this.cms_Clear_All.Name = "cms_Clear_All";
            this.cms_Clear_All.Size = new System.Drawing.Size(160, 22);
            this.cms_Clear_All.Text = "Clear All";
            this.cms_Clear_All.Click += new System.EventHandler(this.cms_Clear_All_Click);
            // 
            // cms_Clear_Checked
            // 
            this.cms_Clear_Checked.Name = "cms_Clear_Checked";
            this.cms_Clear_Checked.Size = new System.Drawing.Size(160, 22);
            this.cms_Clear_Checked.Text = "Clear Checked";
            this.cms_Clear_Checked.Click += new System.EventHandler(this.cms_Clear_Checked_Click);
            // 
            // tp_ImageObjects
            // 
            this.tp_ImageObjects.Controls.Add(this.cb_CheckAllImage);
            this.tp_ImageObjects.Controls.Add(this.btn_ReadImage);
            this.tp_ImageObjects.Controls.Add(this.btn_SetImage);
            this.tp_ImageObjects.Controls.Add(this.rtb_ImageList);
            this.tp_ImageObjects.Controls.Add(this.btn_ImageAdd);
            this.tp_ImageObjects.Controls.Add(this.clb_ImageList);
            this.tp_ImageObjects.Location = new System.Drawing.Point(4, 25);
            this.tp_ImageObjects.Name = "tp_ImageObjects";
            this.tp_ImageObjects.Size = new System.Drawing.Size(655, 473);
            this.tp_ImageObjects.TabIndex = 1;
            this.tp_ImageObjects.Text = "Image Objects";
            this.tp_ImageObjects.UseVisualStyleBackColor = true;
            // 
            // cb_CheckAllImage
            // 
            this.cb_CheckAllImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_CheckAllImage.AutoSize = true;
            this.cb_CheckAllImage.Location = new System.Drawing.Point(8, 421);
            this.cb_CheckAllImage.Name = "cb_CheckAllImage";
            this.cb_CheckAllImage.Size = new System.Drawing.Size(82, 20);
            this.cb_CheckAllImage.TabIndex = 6;
            this.cb_CheckAllImage.Text = "Check All";
            this.cb_CheckAllImage.UseVisualStyleBackColor = true;
            this.cb_CheckAllImage.CheckedChanged += new System.EventHandler(this.cb_CheckAllImage_CheckedChanged);
            // 
            // btn_ReadImage
            // 
            this.btn_ReadImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ReadImage.Location = new System.Drawing.Point(557, 421);
            this.btn_ReadImage.Name = "btn_ReadImage";
            this.btn_ReadImage.Size = new System.Drawing.Size(90, 44);
            this.btn_ReadImage.TabIndex = 5;
            this.btn_ReadImage.Text = "Read";
            this.btn_ReadImage.UseVisualStyleBackColor = true;
            this.btn_ReadImage.Click += new System.EventHandler(this.btn_ReadImage_Click);
            // 
            // btn_SetImage
            // 
            this.btn_SetImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_SetImage.Location = new System.Drawing.Point(461, 421);
            this.btn_SetImage.Name = "btn_SetImage";
            this.btn_SetImage.Size = new System.Drawing.Size(90, 44);
            this.btn_SetImage.TabIndex = 4;
            this.btn_SetImage.Text = "Set";
            this.btn_SetImage.UseVisualStyleBackColor = true;
            this.btn_SetImage.Click += new System.EventHandler(this.btn_SetImage_Click);
            // 
            // rtb_ImageList
            // 
            this.rtb_ImageList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rtb_ImageList.Location = new System.Drawing.Point(352, 3);
            this.rtb_ImageList.Name = "rtb_ImageList";
            this.rtb_ImageList.Size = new System.Drawing.Size(295, 412);
            this.rtb_ImageList.TabIndex = 3;
            this.rtb_ImageList.Text = "";
            // 
            // btn_ImageAdd
            // 
            this.btn_ImageAdd.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_ImageAdd.Location = new System.Drawing.Point(313, 221);
            this.btn_ImageAdd.Name = "btn_ImageAdd";
            this.btn_ImageAdd.Size = new System.Drawing.Size(33, 26);
            this.btn_ImageAdd.TabIndex = 2;
            this.btn_ImageAdd.Text = ">>";
            this.btn_ImageAdd.UseVisualStyleBackColor = true;
            this.btn_ImageAdd.Click += new System.EventHandler(this.btn_ImageAdd_Click);
            // 
            // clb_ImageList
            // 
            this.clb_ImageList.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.clb_ImageList.FormattingEnabled = true;
            this.clb_ImageList.Location = new System.Drawing.Point(8, 3);
            this.clb_ImageList.Name = "clb_ImageList";
            this.clb_ImageList.Size = new System.Drawing.Size(299, 412);
            this.clb_ImageList.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.SystemColors.Control;
            this.tabPage1.Controls.Add(this.splitContainer1);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(655, 473);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "Archive Management";
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.gb_MeterParamTable);
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(649, 467);
            this.splitContainer1.SplitterDistance = 418;
            this.splitContainer1.TabIndex = 1;
            // 
            // gb_MeterParamTable
            // 
            this.gb_MeterParamTable.Controls.Add(this.lv_MeterParamTable);
            this.gb_MeterParamTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_MeterParamTable.Location = new System.Drawing.Point(0, 0);
            this.gb_MeterParamTable.Name = "gb_MeterParamTable";
            this.gb_MeterParamTable.Size = new System.Drawing.Size(418, 429);
            this.gb_MeterParamTable.TabIndex = 1;
            this.gb_MeterParamTable.TabStop = false;
            this.gb_MeterParamTable.Text = "Meter parameter table";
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
            this.columnHeader5,
            this.columnHeader4,
            this.columnHeader7,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader8});
            this.lv_MeterParamTable.ContextMenuStrip = this.cms_Column;
            this.lv_MeterParamTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_MeterParamTable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_MeterParamTable.FullRowSelect = true;
            this.lv_MeterParamTable.GridLines = true;
            this.lv_MeterParamTable.HideSelection = false;
            this.lv_MeterParamTable.Location = new System.Drawing.Point(3, 18);
            this.lv_MeterParamTable.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.lv_MeterParamTable.Name = "lv_MeterParamTable";
            this.lv_MeterParamTable.ShowItemToolTips = true;
            this.lv_MeterParamTable.Size = new System.Drawing.Size(412, 408);
            this.lv_MeterParamTable.TabIndex = 19;
            this.lv_MeterParamTable.UseCompatibleStateImageBehavior = false;
            this.lv_MeterParamTable.View = System.Windows.Forms.View.Details;
            this.lv_MeterParamTable.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_MeterParamTable_ColumnClick);
            this.lv_MeterParamTable.ControlAdded += new System.Windows.Forms.ControlEventHandler(this.lv_MeterParamTable_ControlAdded);
            this.lv_MeterParamTable.MouseClick += new System.Windows.Forms.MouseEventHandler(this.lv_MeterParamTable_MouseClick);
            this.lv_MeterParamTable.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lv_MeterParamTable_MouseUp);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Sap id";
            this.columnHeader1.Width = 51;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Logical dev name";
            this.columnHeader2.Width = 114;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Comm type";
            this.columnHeader3.Width = 78;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Comm attr";
            this.columnHeader6.Width = 81;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Phase";
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Dev upid";
            this.columnHeader5.Width = 51;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Client addr";
            this.columnHeader4.Width = 78;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "App context id";
            this.columnHeader7.Width = 74;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Auth mechanism id";
            this.columnHeader9.Width = 41;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Dev type";
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Dev secret";
            this.columnHeader11.Width = 73;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Dev cryphering";
            this.columnHeader12.Width = 73;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Dev enable";
            this.columnHeader8.Width = 81;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Unregister);
            this.panel1.Controls.Add(this.btn_OpenExcel);
            this.panel1.Controls.Add(this.btn_Import);
            this.panel1.Controls.Add(this.ck_All);
            this.panel1.Controls.Add(this.btn_Export);
            this.panel1.Controls.Add(this.btn_ClearTable);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 429);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(418, 38);
            this.panel1.TabIndex = 2;
            // 
            // btn_Unregister
            // 
            this.btn_Unregister.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Unregister.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Unregister.Location = new System.Drawing.Point(196, 7);
            this.btn_Unregister.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Unregister.Name = "btn_Unregister";
            this.btn_Unregister.Size = new System.Drawing.Size(49, 25);
            this.btn_Unregister.TabIndex = 46;
            this.btn_Unregister.Text = "Unreg";
            this.btn_Unregister.UseVisualStyleBackColor = true;
            this.btn_Unregister.Visible = false;
            this.btn_Unregister.Click += new System.EventHandler(this.btn_Unregister_Click);
            // 
            // btn_OpenExcel
            // 
            this.btn_OpenExcel.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_OpenExcel.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_OpenExcel.Location = new System.Drawing.Point(302, 7);
            this.btn_OpenExcel.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_OpenExcel.Name = "btn_OpenExcel";
            this.btn_OpenExcel.Size = new System.Drawing.Size(52, 25);
            this.btn_OpenExcel.TabIndex = 45;
            this.btn_OpenExcel.Text = "Open";
            this.btn_OpenExcel.UseVisualStyleBackColor = true;
            this.btn_OpenExcel.Click += new System.EventHandler(this.btn_OpenExcel_Click);
            // 
            // btn_Import
            // 
            this.btn_Import.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Import.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Import.Location = new System.Drawing.Point(249, 7);
            this.btn_Import.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(52, 25);
            this.btn_Import.TabIndex = 44;
            this.btn_Import.Text = "Import";
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // ck_All
            // 
            this.ck_All.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.ck_All.AutoSize = true;
            this.ck_All.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ck_All.Location = new System.Drawing.Point(2, 9);
            this.ck_All.Name = "ck_All";
            this.ck_All.Size = new System.Drawing.Size(38, 18);
            this.ck_All.TabIndex = 43;
            this.ck_All.Text = "All";
            this.ck_All.UseVisualStyleBackColor = true;
            this.ck_All.CheckedChanged += new System.EventHandler(this.ck_All_CheckedChanged);
            // 
            // btn_Export
            // 
            this.btn_Export.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Export.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Export.Location = new System.Drawing.Point(355, 7);
            this.btn_Export.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(52, 25);
            this.btn_Export.TabIndex = 42;
            this.btn_Export.Text = "Export";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // btn_ClearTable
            // 
            this.btn_ClearTable.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_ClearTable.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ClearTable.Location = new System.Drawing.Point(43, 7);
            this.btn_ClearTable.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ClearTable.Name = "btn_ClearTable";
            this.btn_ClearTable.Size = new System.Drawing.Size(49, 25);
            this.btn_ClearTable.TabIndex = 41;
            this.btn_ClearTable.Text = "Clear table";
            this.btn_ClearTable.UseVisualStyleBackColor = true;
            this.btn_ClearTable.Click += new System.EventHandler(this.btn_ClearTable_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(96, 7);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(49, 25);
            this.btn_read.TabIndex = 39;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(146, 7);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(49, 25);
            this.btn_Set.TabIndex = 40;
            this.btn_Set.Text = "Set";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.btn_ToLeftAll);
            this.splitContainer2.Panel1.Controls.Add(this.btn_ToLeft);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.gb_ReportSysList);
            this.splitContainer2.Panel2.Controls.Add(this.panel2);
            this.splitContainer2.Size = new System.Drawing.Size(227, 467);
            this.splitContainer2.SplitterDistance = 35;
            this.splitContainer2.TabIndex = 0;
            // 
            // btn_ToLeftAll
            // 
            this.btn_ToLeftAll.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ToLeftAll.Enabled = false;
            this.btn_ToLeftAll.Location = new System.Drawing.Point(1, 277);
            this.btn_ToLeftAll.Name = "btn_ToLeftAll";
            this.btn_ToLeftAll.Size = new System.Drawing.Size(33, 26);
            this.btn_ToLeftAll.TabIndex = 1;
            this.btn_ToLeftAll.Text = "<<";
            this.btn_ToLeftAll.UseVisualStyleBackColor = true;
            this.btn_ToLeftAll.Click += new System.EventHandler(this.btn_ToLeftAll_Click);
            // 
            // btn_ToLeft
            // 
            this.btn_ToLeft.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_ToLeft.Enabled = false;
            this.btn_ToLeft.Location = new System.Drawing.Point(1, 163);
            this.btn_ToLeft.Name = "btn_ToLeft";
            this.btn_ToLeft.Size = new System.Drawing.Size(33, 26);
            this.btn_ToLeft.TabIndex = 0;
            this.btn_ToLeft.Text = "<";
            this.btn_ToLeft.UseVisualStyleBackColor = true;
            this.btn_ToLeft.Click += new System.EventHandler(this.btn_ToLeft_Click);
            // 
            // gb_ReportSysList
            // 
            this.gb_ReportSysList.Controls.Add(this.lv_ReportList);
            this.gb_ReportSysList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gb_ReportSysList.Location = new System.Drawing.Point(0, 0);
            this.gb_ReportSysList.Name = "gb_ReportSysList";
            this.gb_ReportSysList.Size = new System.Drawing.Size(188, 429);
            this.gb_ReportSysList.TabIndex = 0;
            this.gb_ReportSysList.TabStop = false;
            this.gb_ReportSysList.Text = "Report list";
            // 
            // lv_ReportList
            // 
            this.lv_ReportList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader14,
            this.columnHeader15});
            this.lv_ReportList.ContextMenuStrip = this.cms_ReportList;
            this.lv_ReportList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_ReportList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_ReportList.FullRowSelect = true;
            this.lv_ReportList.GridLines = true;
            this.lv_ReportList.HideSelection = false;
            this.lv_ReportList.Location = new System.Drawing.Point(3, 18);
            this.lv_ReportList.Name = "lv_ReportList";
            this.lv_ReportList.Size = new System.Drawing.Size(182, 408);
            this.lv_ReportList.TabIndex = 0;
            this.lv_ReportList.UseCompatibleStateImageBehavior = false;
            this.lv_ReportList.View = System.Windows.Forms.View.Details;
            this.lv_ReportList.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lv_ReportList_ColumnClick);
            this.lv_ReportList.SelectedIndexChanged += new System.EventHandler(this.lv_ReportList_SelectedIndexChanged);
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "System title";
            this.columnHeader14.Width = 93;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Logical device name";
            this.columnHeader15.Width = 82;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.btn_Exit);
            this.panel2.Controls.Add(this.btn_ReadReportList);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 429);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(188, 38);
            this.panel2.TabIndex = 1;
            // 
            // btn_Exit
            // 
            this.btn_Exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Exit.Location = new System.Drawing.Point(129, 7);
            this.btn_Exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Exit.Name = "btn_Exit";
            this.btn_Exit.Size = new System.Drawing.Size(54, 25);
            this.btn_Exit.TabIndex = 41;
            this.btn_Exit.Text = "Exit";
            this.btn_Exit.UseVisualStyleBackColor = true;
            this.btn_Exit.Click += new System.EventHandler(this.btn_Exit_Click);
            // 
            // btn_ReadReportList
            // 
            this.btn_ReadReportList.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ReadReportList.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadReportList.Location = new System.Drawing.Point(69, 7);
            this.btn_ReadReportList.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadReportList.Name = "btn_ReadReportList";
            this.btn_ReadReportList.Size = new System.Drawing.Size(54, 25);
            this.btn_ReadReportList.TabIndex = 40;
            this.btn_ReadReportList.Text = "Read";
            this.btn_ReadReportList.UseVisualStyleBackColor = true;
            this.btn_ReadReportList.Click += new System.EventHandler(this.btn_ReadReportList_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tp_ImageObjects);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(663, 502);
            this.tabControl1.TabIndex = 0;
            // 
            // AchiveManagementForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(663, 502);
            this.Controls.Add(this.tabControl1);
            this.Name = "AchiveManagementForm";
            this.Load += new System.EventHandler(this.AchiveManagementForm_Load);
            this.cms_Column.ResumeLayout(false);
            this.cms_ReportList.ResumeLayout(false);
            this.cms_ListItem.ResumeLayout(false);
            this.cms_Clear.ResumeLayout(false);
            this.tp_ImageObjects.ResumeLayout(false);
            this.tp_ImageObjects.PerformLayout();
            this.tabPage1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.gb_MeterParamTable.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.gb_ReportSysList.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        protected System.Windows.Forms.TabPage tabPage1;
        /// <summary>
        /// Each row carries its MeterParamEntry in Tag; column indexes 0 to 12 follow FillListItem
        /// and BatchUpdate.
        /// </summary>
        protected System.Windows.Forms.ListView lv_MeterParamTable;
        protected System.Windows.Forms.ColumnHeader columnHeader1;
        protected System.Windows.Forms.ColumnHeader columnHeader2;
        protected System.Windows.Forms.ColumnHeader columnHeader3;
        protected System.Windows.Forms.ColumnHeader columnHeader5;
        protected System.Windows.Forms.ColumnHeader columnHeader4;
        protected System.Windows.Forms.ColumnHeader columnHeader14;
        protected System.Windows.Forms.ColumnHeader columnHeader15;
        protected System.Windows.Forms.GroupBox gb_ReportSysList;
        private System.Windows.Forms.GroupBox gb_MeterParamTable;
        /// <summary>
        /// Each row carries the converted logical device name in Tag and the raw system title in
        /// Text.
        /// </summary>
        protected System.Windows.Forms.ListView lv_ReportList;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button btn_Unregister;
        private System.Windows.Forms.Button btn_OpenExcel;
        private System.Windows.Forms.Button btn_Import;
        private System.Windows.Forms.CheckBox ck_All;
        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.Button btn_ClearTable;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_Set;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btn_ToLeftAll;
        private System.Windows.Forms.Button btn_ToLeft;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btn_Exit;
        private System.Windows.Forms.Button btn_ReadReportList;
        protected System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader8;

    }
}
