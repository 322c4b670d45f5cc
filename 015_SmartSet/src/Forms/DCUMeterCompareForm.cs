/*
 * Compares the meters a data concentrator reports against per-concentrator meter lists imported
 * from an Excel workbook, then shows and exports the result. Import turns each worksheet into a
 * Concentrator holding Meter rows; the tree lists these with their find rate, and clicking one
 * fills the list view. The device-side list conMeterList is built from the DeviceClass meter
 * parameter table at construction and again after each successful read. Compare sorts that list by
 * serial, binary-searches it for each Excel meter's shortened serial, sets statuses on both sides,
 * and collects unmatched device meters as red "Error" rows. Export writes the selected
 * concentrator's statuses, those unmatched meters and a total/find summary to a new workbook.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using Microsoft.Office.Interop.Excel;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using SmartSet.Forms.Configure;
using SmartSet.Forms.ConcentratorTest;
using BLL;


namespace SmartSet.Forms
{
    /// <summary>
    /// Orders list view rows by the column in ColumnToSort: columns 0 and 5 to 8 as integers, every
    /// other column through ObjectCompare on the cell text, then applies OrderOfSort to the sign.
    /// </summary>
    public class MeterListSorter : ListViewColumnSorter
    {
        public override int Compare(object x, object y)
        {
            int compareResult;
            ListViewItem listviewX, listviewY;

            listviewX = (ListViewItem)x;
            listviewY = (ListViewItem)y;

            switch (this.ColumnToSort)
            {
                case 0:
                case 5: case 6: case 7: case 8:
                    try
                    {
                        // The integer difference carries the order; for example "12" against "7"
                        // gives 5, so 12 sorts after 7. If either cell fails to parse, the pair
                        // counts as equal.
                        compareResult = Convert.ToInt32(listviewX.SubItems[ColumnToSort].Text) - Convert.ToInt32(listviewY.SubItems[ColumnToSort].Text);
                    }
                    catch
                    {
                        compareResult = 0;
                    }
                    break;
                case 1: case 3: case 4:
                default:

                    compareResult = ObjectCompare.Compare(listviewX.SubItems[ColumnToSort].Text, listviewY.SubItems[ColumnToSort].Text);
                    break;
            }
            // With SortOrder.None every pair compares equal.
            if (OrderOfSort == SortOrder.Ascending)
            {
                return compareResult;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                return (-compareResult);
            }
            else
            {
                return 0;
            }
        }

    }
    public class DcuMeterCompareForm : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// Device whose meter table is read over dlmsOper; may be null, in which case the device
        /// list stays empty and Read does nothing.
        /// </summary>
        Configure.DeviceClass conCentrator;
        BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// One entry per worksheet of the last import; replaced on each confirmed import.
        /// </summary>
        List<Concentrator> concentratorList = new List<Concentrator>();
        /// <summary>
        /// Device-side meters; must be sorted by meterSerial before FindIndex is used on it.
        /// </summary>
        List<MeterInDcu> conMeterList = new List<MeterInDcu>();
        /// <summary>
        /// Workbook concentrator of the clicked tree node, or null when Root or nothing is chosen.
        /// </summary>
        Concentrator curConCentartor;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btn_Import;
        private System.Windows.Forms.Button btn_Export;
        private System.Windows.Forms.ListView lv_Meter;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.TreeView tv_Concentrator;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ImageList imageList1;

        /// <summary>
        /// The device list is built at once from whatever meter table conCentrator already holds;
        /// the tree stays empty until an import.
        /// </summary>
        public DcuMeterCompareForm(Configure.DeviceClass concentrator,BLL.DLMSOperator dlmsoper)
        {
            InitializeComponent();
            conCentrator = concentrator;
            dlmsOper = dlmsoper;
            FillConMeterList();
        }

        /// <summary>
        /// Rebuilds the device list from the meter parameter table. Every entry starts as ms_Init,
        /// so any earlier match marks are dropped.
        /// </summary>
        private void FillConMeterList()
        {
            conMeterList.Clear();
            if (conCentrator != null && conCentrator.meterParamList != null)
            {
                foreach (MeterParamEntry par in conCentrator.meterParamList)
                {
                    MeterInDcu p = new MeterInDcu();
                    // The key to match on is cut from the logical device name, while the full name
                    // is kept for display in the red rows.
                    p.meterSerial = GetSerialFromLDN(Global.OctetStringToString(par.LogicalDevName));
                    p.pHase = Global.GetPhaseDiscription(par.CommunicationAddress, par.CommunicationType);
                    p.logicalDeviceName = Global.OctetStringToString(par.LogicalDevName);
                    p.sTatus = EN_MeterStatus.ms_Init;
                    conMeterList.Add(p);
                }
            }
        }

        /// <summary>
        /// Only a 16-character name yields a serial: characters 9 to 15, seven in all. Any other
        /// length gives an empty string, which never equals a non-empty Excel key, so such a device
        /// meter always ends up as an unmatched "Error" row.
        /// </summary>
        private string GetSerialFromLDN(string logicaldevicename)
        {
            string ldn = Global.OctetStringToString(logicaldevicename);
            if (ldn.Length == 16)
            {
                return ldn.Substring(9);
            }
            return "";
        }
        
        private void DcuMeterCompareForm_Load(object sender, EventArgs e)
        {
            FillTreeView();
        }
        /// <summary>
        /// Root sits at level 0 and each concentrator at level 1 with itself as Tag. Building the
        /// text calls FindRate, which also recounts findNum.
        /// </summary>
        private void FillTreeView()
        {
            tv_Concentrator.Nodes.Clear();
            TreeNode rootnode = new TreeNode ("Root");
            tv_Concentrator.Nodes.Add(rootnode);
            foreach (Concentrator DCU in concentratorList)
            {
                TreeNode node = new TreeNode(DCU.name + DCU.FindRate());
                node.Tag = DCU;
                rootnode.Nodes.Add(node);
            }
            tv_Concentrator.ExpandAll();
        }
        private void tv_Concentrator_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            // Only level-1 nodes carry a Concentrator; any other click clears the selection and
            // the list, which leaves Compare nothing to work on.
            if (e.Node.Level == 1 && e.Node.Tag != null)
            {
                Concentrator dcu = (Concentrator)e.Node.Tag;
                curConCentartor = dcu;
                FillListView(dcu);
            }
            else
            {
                curConCentartor = null;
                InitListView();
            }
        }
        /// <summary>
        /// Shows the Excel rows first, then the device-only rows left by the last compare for this
        /// concentrator.
        /// </summary>
        private void FillListView(Concentrator concentrator)
        {
            lv_Meter.Items.Clear();
            FillListViewFromExcel(concentrator);
            FillListViewNoInExcel(concentrator);
         
        }
        private void FillListViewNoInExcel(Concentrator concentrator)
        {
            if (concentrator != null)
            {
                // These rows keep the default item style, so the red colour covers every cell of
                // the row.
                foreach (Meter Meter in concentrator.meterListNoInExcel)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = Meter;
                    FillListItemDcu(item);
                    item.ForeColor = Color.Red ;
                    lv_Meter.Items.Add(item);
                }
            }
        }

        private void FillListViewFromExcel(Concentrator concentrator)
        {
            // The clear matters because btn_Set_Click calls this directly to rebuild the rows
            // before comparing; a null concentrator leaves the list empty.
            lv_Meter.Items.Clear();
            if (concentrator != null)
            {
                foreach (Meter Meter in concentrator.meterListFromExcel)
                {
                    ListViewItem item = lv_Meter.Items.Add(Meter.rOom);
                    item.Tag = Meter;
                    FillListItem(item);
                }
            }
        }

        /// <summary>
        /// Writes five cells in header order: room, serial, serial result, phase, phase result.
        /// UseItemStyleForSubItems is turned off so each cell can carry its own colour and font;
        /// only "Pass" cells turn green and bold.
        /// </summary>
        private void FillListItem(ListViewItem item)
        {
            if (item != null && item.Tag != null)
            {
                item.UseItemStyleForSubItems = false;
                Meter meter = (Meter)item.Tag;
                item.SubItems.Clear();
                item.Text = meter.rOom;
                item.SubItems.Add(meter.meterSerial);
                string ss = GetCompareSerialResult(meter.sTatus);
                ListViewItem.ListViewSubItem subitem = item.SubItems.Add(ss);
                if (ss.CompareTo("Pass") == 0)
                {
                    subitem.ForeColor = Color.Green;
                    subitem.Font = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
                }
                item.SubItems.Add(meter.pHase);
                string cphase = GetComparePhaseResult(meter.sTatus);
                ListViewItem.ListViewSubItem pitem = item.SubItems.Add(cphase);
                if (cphase.CompareTo("Pass") == 0)
                {
                    pitem.ForeColor = Color.Green;
                    pitem.Font = new System.Drawing.Font("Arial", 10, FontStyle.Bold);
                }
            }
        }

        /// <summary>
        /// The phase result only means something once the serial matched: ms_FindPhase is "Pass",
        /// ms_FindSerial (serial found, phase different) is "Fail", everything else is "--".
        /// </summary>
        private string GetComparePhaseResult(EN_MeterStatus meterstatus)
        {
            switch (meterstatus)
            {
                case EN_MeterStatus.ms_FindSerial:
                    return "Fail";
                case EN_MeterStatus.ms_FindPhase:
                    return "Pass";
                case EN_MeterStatus.ms_NoExist:
                case EN_MeterStatus.ms_NoFind:
                case EN_MeterStatus.ms_Init:
                default:
                    return "--";
            }
        }

        /// <summary>
        /// Both match states count as a serial "Pass"; ms_NoFind is "Fail", ms_NoExist is "Error",
        /// and a row not yet compared shows "--".
        /// </summary>
        private string GetCompareSerialResult(EN_MeterStatus meterstatus)
        {
            switch (meterstatus)
            {
                case EN_MeterStatus.ms_FindSerial:
                case EN_MeterStatus.ms_FindPhase:
                    return "Pass";
                case EN_MeterStatus.ms_NoExist:
                    return "Error";
                case EN_MeterStatus.ms_NoFind:
                    return "Fail";
                case EN_MeterStatus.ms_Init:
                default:
                    return "--";
            }
        }
        private void btn_exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btn_Import_Click(object sender, EventArgs e)
        {
            // Start and End bracket the work with the clicked button; End runs even when the
            // import throws, and the error text is shown as a message.
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ImportFromExcel();
                FillTreeView();
                // The list is emptied because its rows belong to the concentrators of the previous
                // import.
                InitListView();
            }
            catch (Exception ex)
            {
                DialogForm.Msg(ex.Message);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void InitListView()
        {
            lv_Meter.Items.Clear();
        }
        /// <summary>
        /// Builds one Concentrator per worksheet, named after the sheet. The list is cleared only
        /// once the user confirms a file, so cancelling keeps the previous import. A failure
        /// partway leaves only the sheets read so far, and the workbook is closed in finally either
        /// way.
        /// </summary>
        private void ImportFromExcel()
        {
            OpenFileDialog objOpenFileDialog = new OpenFileDialog();
            objOpenFileDialog.Filter = "Excel files (*.xls)|*.xls|Excel files (*.xlsx)|*.xlsx";
            if (objOpenFileDialog.ShowDialog() == DialogResult.OK)
            {
                ExcelWrite excelwrite = new ExcelWrite();
                concentratorList.Clear();
                try
                {
                    excelwrite.Create();
                    excelwrite.Open(objOpenFileDialog.FileName);
                    foreach (_Worksheet work in excelwrite.wb.Worksheets)
                    {
                        Concentrator concentrator = new Concentrator();
                        concentrator.name = work.Name;
                        concentrator.FillMeterList((Worksheet)work);
                        concentratorList.Add(concentrator);
                    }
                }
                catch (Exception ex)
                {
                    throw ex;
                }
                finally
                {
                    excelwrite.Close();
                    excelwrite = null;
                }
            }
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            if (conCentrator != null)
            {
                // After a successful read the device list is rebuilt and all match marks on it are
                // reset; the Excel-side statuses stay as the last compare left them.
                if (conCentrator.ReadMeterTable(dlmsOper))
                {
                    FillConMeterList();
                    DialogForm.Msg(Const.S_GetMeterTableSucc);
                }
                else
                {
                    DialogForm.Msg(Const.S_GetMeterTableFail);
                }
            }
        }

        /// <summary>
        /// Runs one compare for the selected concentrator: rebuild its rows, match each Excel meter
        /// against the device list, redraw, list unmatched device meters, and refresh the tree
        /// text.
        /// </summary>
        private void btn_Set_Click(object sender, EventArgs e)
        {
            // With no concentrator selected this leaves the list empty, so the whole compare below
            // is skipped.
            FillListViewFromExcel(curConCentartor);
            if (lv_Meter.Items.Count > 0 && conMeterList != null)
            {
                // FindIndex is a binary search, so the sort must come first; both use
                // string.CompareTo, so their orders agree.
                conMeterList.Sort(SortBySerial);
                foreach (MeterInDcu dcumeter in conMeterList)
                {
                    // Clears matches from an earlier run or another concentrator, so only this run
                    // decides which device meters count as unmatched.
                    dcumeter.sTatus = EN_MeterStatus.ms_Init;
                }
                foreach (ListViewItem item in lv_Meter.Items)
                {
                    Meter meter = (Meter)item.Tag;
                    if (meter != null)
                    {
                        // The key drops the first five characters; for example a 12-character
                        // serial gives its last 7, the same length as a serial cut from a
                        // 16-character device name. Rows with five or fewer characters, or marked
                        // ms_NoExist, keep whatever status they already had.
                        if (meter.sTatus != EN_MeterStatus.ms_NoExist && meter.meterSerial.Length > 5)
                        {
                            int index = FindIndex(meter.meterSerial.Substring(5));
                            if (index > -1)
                            {
                                
                                // Phases are compared without regard to case; equal gives
                                // ms_FindPhase, otherwise ms_FindSerial.
                                if (meter.pHase.ToUpper().CompareTo(conMeterList [index].pHase .ToUpper ()) == 0)
                                {
                                    meter.sTatus = EN_MeterStatus.ms_FindPhase ;
                                }
                                else
                                {
                                    meter.sTatus = EN_MeterStatus.ms_FindSerial ;
                                }
                                // The device meter is marked matched whatever the phase result;
                                // several Excel rows with the same key can all match one device
                                // meter.
                                conMeterList[index].sTatus = EN_MeterStatus.ms_FindSerial;
                            }
                            else
                            {
                                meter.sTatus = EN_MeterStatus.ms_NoFind;
                            }
                        }
                        FillListItem(item);
                    }
                }
                // Extra device meters are rebuilt on every compare, so a second run does not add
                // duplicates. Device statuses are reset at the start of each compare, so only
                // meters matched in this run stay out of this list.
                curConCentartor.meterListNoInExcel.Clear();
                foreach (MeterInDcu meter in conMeterList)
                {
                    if (meter.sTatus == EN_MeterStatus.ms_Init)
                    {
                        curConCentartor.meterListNoInExcel.Add(meter);
                    }
                }
                FillListViewNoInExcel(curConCentartor);
                RefreshFindRate();
            }
        }

        /// <summary>
        /// Works on the tree's selected node rather than curConCentartor. The text is set first
        /// because FindRate recounts findNum, which the tooltip then reads; for example 4 Excel
        /// meters with 3 found give "Total:4 Find:3".
        /// </summary>
        private void RefreshFindRate()
        {
            TreeNode selectNode = tv_Concentrator.SelectedNode;
            if (selectNode != null && selectNode.Level == 1)
            {
                Concentrator concentrator = (Concentrator)selectNode.Tag;
                if (concentrator != null)
                {
                    selectNode.Text = concentrator.name + concentrator.FindRate();
                    selectNode.ToolTipText = "Total:" + concentrator.meterListFromExcel.Count + " Find:" + concentrator.findNum;
                }
            }
        }

        private void FillListItemDcu(ListViewItem item)
        {
            // Only three cells are filled: "--" for the room, the full logical device name in the
            // serial column, and "Error".
            MeterInDcu meter = (MeterInDcu)item.Tag;
            item.SubItems.Clear();
            item.Text = "--";
            item.SubItems.Add(meter.logicalDeviceName);
            item.SubItems.Add("Error");
        }

        /// <summary>
        /// Binary search over the sorted device list; returns the index of an entry with an equal
        /// serial, or -1. For example with 5 entries it checks index 2, then narrows to 0..1 or
        /// 3..4.
        /// </summary>
        private int FindIndex(string serial)
        {
            if (conMeterList != null)
            {
                int start, end, mid;
                start = 0;
                end = conMeterList.Count - 1;
                while (start <= end)
                {
                    mid = (start + end) / 2;
                    if (conMeterList[mid].meterSerial.CompareTo(serial) == 0)
                    {
                        return mid;
                    }
                    else if (conMeterList[mid].meterSerial.CompareTo(serial) > 0)
                    {
                        end = mid - 1;
                    }
                    else
                    {
                        start = mid + 1;
                    }
                }
            }
            return -1;
        }
        /// <summary>
        /// A null on either side counts as equal. The Meter parameters let this method serve as the
        /// comparison for the MeterInDcu list.
        /// </summary>
        private int SortBySerial(Meter x,Meter y)
        {
            if (x != null && y != null)
            {
                return x.meterSerial.CompareTo(y.meterSerial);
            }
            return 0;
        }

        private void lv_Meter_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Compare is enabled only while the list has rows; this is rechecked on each selection
            // change.
            btn_Set.Enabled = lv_Meter.Items.Count > 0;
        }

        private void btn_Export_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                ExportToExcel();
            }
            catch (Exception ex)
            {
                DialogForm.Msg(ex.Message);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        private void ExportToExcel()
        {
            // Exports only when a concentrator is selected. The suggested name is its name
            // followed by the current time in yyyy-MM-dd HHmmss form, in brackets.
            if (curConCentartor != null)
            {
                SaveFileDialog savefile = new SaveFileDialog();
                savefile.FileName = curConCentartor.name + "(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").xls";
                savefile.DefaultExt = "xls";
                savefile.Filter = "Excel files (*.xls)|*.xls|Excel files (*.xlsx)|*.xlsx";
                if (savefile.ShowDialog() == DialogResult.OK)
                {
                    ExcelWrite excelwrite = new ExcelWrite();
                    excelwrite.Create();
                    try
                    {
                        WriteMeterToExcel(curConCentartor, excelwrite);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                    finally
                    {
                        // The workbook is saved and closed even if writing fails; the exception
                        // then reaches btn_Export_Click, and the success message is skipped.
                        excelwrite.SaveAs(savefile.FileName);
                        excelwrite.Close ();
                        excelwrite = null;
                    }
                    DialogForm.Msg(btn_Export.Text + " " + Const.S_Succ);
                }
            }
        }

        /// <summary>
        /// Writes from the concentrator's lists, not from the list view rows; only the header texts
        /// come from the list view columns. Layout: headers in row 1, Excel meters from row 2, then
        /// device-only rows, then a summary row.
        /// </summary>
        private void WriteMeterToExcel(Concentrator curconcentartor, ExcelWrite excelwrite)
        {
            if (curconcentartor != null && excelwrite != null)
            {
                Worksheet wsh = (Worksheet)excelwrite.wb.ActiveSheet;
                for (int i = 0; i < lv_Meter.Columns.Count; i++)
                {
                    excelwrite.WriteCell(1, i + 1, lv_Meter.Columns[i].Text);
                }
                int startrownum = 2;
                for (int i = 0; i < curconcentartor.meterListFromExcel.Count; i++)
                {
                    Meter Meter = curconcentartor.meterListFromExcel[i];
                    excelwrite.WriteCell(startrownum + i, 1, Meter.rOom);
                    excelwrite.WriteCell(startrownum + i, 2, Meter.meterSerial);
                    excelwrite.WriteCell(startrownum + i, 3, GetCompareSerialResult(Meter.sTatus));
                    excelwrite.WriteCell (startrownum+i,4,Meter.pHase);
                    excelwrite.WriteCell(startrownum + i, 5, GetComparePhaseResult(Meter.sTatus));
                    // A full match turns both result cells green and bold; a serial-only match
                    // colours only the serial result, leaving the phase "Fail" plain.
                    if (Meter.sTatus == EN_MeterStatus.ms_FindPhase)
                    {
                        wsh.get_Range(wsh.Cells[startrownum + i, 3], wsh.Cells[startrownum + i, 3]).Font.Color = System.Drawing.ColorTranslator.ToOle(Color.Green);
                        wsh.get_Range(wsh.Cells[startrownum + i, 3], wsh.Cells[startrownum + i, 3]).Font.Bold = true;
                        wsh.get_Range(wsh.Cells[startrownum + i, 5], wsh.Cells[startrownum + i, 5]).Font.Color = System.Drawing.ColorTranslator.ToOle(Color.Green);
                        wsh.get_Range(wsh.Cells[startrownum + i, 5], wsh.Cells[startrownum + i, 5]).Font.Bold = true;
                    }
                    else if (Meter.sTatus == EN_MeterStatus.ms_FindSerial)
                    {
                        wsh.get_Range(wsh.Cells[startrownum + i, 3], wsh.Cells[startrownum + i, 3]).Font.Color = System.Drawing.ColorTranslator.ToOle(Color.Green);
                        wsh.get_Range(wsh.Cells[startrownum + i, 3], wsh.Cells[startrownum + i, 3]).Font.Bold = true;
                    }
                }
                // For example 4 Excel meters fill rows 2 to 5, so device-only rows start at 6;
                // with 2 of them the summary lands on row 8.
                startrownum = startrownum + curconcentartor.meterListFromExcel.Count;
                for (int i = 0; i < curconcentartor.meterListNoInExcel.Count; i++)
                {
                    MeterInDcu meter = (MeterInDcu)curconcentartor.meterListNoInExcel[i];
                    excelwrite.WriteCell(startrownum + i, 1, "--");
                    excelwrite.WriteCell(startrownum + i, 2, meter.logicalDeviceName);
                    excelwrite.WriteCell(startrownum + i, 3, "Error");
                    wsh.get_Range(wsh.Cells[startrownum + i, 1], wsh.Cells[startrownum + i, 3]).Font.Color =  System.Drawing.ColorTranslator.ToOle(Color.Red);
                }
                // findNum is the count from the last FindRate call, so it reflects the latest tree
                // refresh.
                excelwrite.WriteCell(startrownum + curconcentartor.meterListNoInExcel.Count, 1, "Total:" + curconcentartor.meterListFromExcel.Count.ToString());
                excelwrite.WriteCell(startrownum + curconcentartor.meterListNoInExcel.Count, 2, "Find:" + curconcentartor.findNum.ToString());
                // Styles and sizes the sheet through ExcelWrite helpers, using the list view
                // column count as the span.
                excelwrite.SetCellProperty(1, 1, 1, lv_Meter.Columns.Count, 10, "Arial", Constants.xlColor1,true);
                excelwrite.SetColumnWidth(1, 1, 1, lv_Meter.Columns.Count, 15);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// panel1, tabControl1, tabPage1, btn_exit, btn_read and btn_Set are not declared in this
        /// class, so they come from TabPageForm; btn_Set is relabelled and wired as Compare.
        /// Columns are added in the order 1, 2, 4, 3, 5, giving Room, Meter serial no, Compare,
        /// Phase, Compare, which matches the cell order in FillListItem.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DcuMeterCompareForm));
            this.btn_Import = new System.Windows.Forms.Button();
            this.btn_Export = new System.Windows.Forms.Button();
            this.lv_Meter = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tv_Concentrator = new System.Windows.Forms.TreeView();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Export);
            this.panel1.Controls.Add(this.btn_Import);
            this.panel1.Location = new System.Drawing.Point(0, 581);
            this.panel1.Size = new System.Drawing.Size(867, 41);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            this.panel1.Controls.SetChildIndex(this.btn_Import, 0);
            this.panel1.Controls.SetChildIndex(this.btn_Export, 0);
            // 
            // btn_exit
            // 
            this.btn_exit.Location = new System.Drawing.Point(752, 1);
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(635, 1);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Location = new System.Drawing.Point(518, 1);
            this.btn_Set.Text = "Compare";
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(867, 581);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.splitContainer1);
            this.tabPage1.Size = new System.Drawing.Size(859, 552);
            this.tabPage1.Text = "Compare";
            // 
            // btn_Import
            // 
            this.btn_Import.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Import.Location = new System.Drawing.Point(7, 1);
            this.btn_Import.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Import.Name = "btn_Import";
            this.btn_Import.Size = new System.Drawing.Size(111, 38);
            this.btn_Import.TabIndex = 3;
            this.btn_Import.Text = "Import from excel";
            this.btn_Import.UseVisualStyleBackColor = true;
            this.btn_Import.Click += new System.EventHandler(this.btn_Import_Click);
            // 
            // btn_Export
            // 
            this.btn_Export.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Export.Location = new System.Drawing.Point(124, 1);
            this.btn_Export.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Export.Name = "btn_Export";
            this.btn_Export.Size = new System.Drawing.Size(111, 38);
            this.btn_Export.TabIndex = 4;
            this.btn_Export.Text = "Export to excel";
            this.btn_Export.UseVisualStyleBackColor = true;
            this.btn_Export.Click += new System.EventHandler(this.btn_Export_Click);
            // 
            // lv_Meter
            // 
            this.lv_Meter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader3,
            this.columnHeader5});
            this.lv_Meter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Meter.FullRowSelect = true;
            this.lv_Meter.Location = new System.Drawing.Point(0, 0);
            this.lv_Meter.Name = "lv_Meter";
            this.lv_Meter.Size = new System.Drawing.Size(637, 546);
            this.lv_Meter.TabIndex = 0;
            this.lv_Meter.UseCompatibleStateImageBehavior = false;
            this.lv_Meter.View = System.Windows.Forms.View.Details;
            this.lv_Meter.SelectedIndexChanged += new System.EventHandler(this.lv_Meter_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Room";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Meter serial no";
            this.columnHeader2.Width = 204;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Compare";
            this.columnHeader4.Width = 72;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Phase";
            this.columnHeader3.Width = 100;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Compare";
            this.columnHeader5.Width = 80;
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "arrow2.bmp");
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Panel1.Controls.Add(this.tv_Concentrator);
            this.splitContainer1.Panel2.Controls.Add(this.lv_Meter);
            this.splitContainer1.Size = new System.Drawing.Size(853, 546);
            this.splitContainer1.SplitterDistance = 212;
            this.splitContainer1.TabIndex = 1;
            // 
            // tv_Concentrator
            // 
            this.tv_Concentrator.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tv_Concentrator.HideSelection = false;
            this.tv_Concentrator.Location = new System.Drawing.Point(0, 0);
            this.tv_Concentrator.Name = "tv_Concentrator";
            this.tv_Concentrator.ShowNodeToolTips = true;
            this.tv_Concentrator.Size = new System.Drawing.Size(212, 546);
            this.tv_Concentrator.TabIndex = 2;
            this.tv_Concentrator.NodeMouseClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.tv_Concentrator_NodeMouseClick);
            // 
            // DcuMeterCompareForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.ClientSize = new System.Drawing.Size(867, 622);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "DcuMeterCompareForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Compare";
            this.Load += new System.EventHandler(this.DcuMeterCompareForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// One workbook row, or, through MeterInDcu, one device meter. pArent is set by FillMeterList,
    /// and sTatus holds the compare outcome read by the result methods.
    /// </summary>
    public class Meter
    {
        public Concentrator pArent;
        public string rOom;
        public string meterSerial;
        public string pHase;
        public EN_MeterStatus sTatus;
    }

    /// <summary>
    /// Device-side meter; the logical device name is kept because unmatched rows show it in place
    /// of a room and serial.
    /// </summary>
    public class MeterInDcu : Meter
    {
        public string logicalDeviceName;
    }

    /// <summary>
    /// One worksheet's meters, plus the device meters the last compare left unmatched. findNum is
    /// valid only after FindRate has run.
    /// </summary>
    public class Concentrator
    {
        public List<Meter> meterListFromExcel = new List<Meter>();
        public List<MeterInDcu> meterListNoInExcel = new List<MeterInDcu>();
        public string name;
        public int findNum;
        /// <summary>
        /// Counts rows whose serial matched (with or without the phase) and formats the share with
        /// "P"; for example 3 of 4 gives 0.75, shown as 75.00 percent in the current culture's
        /// layout. An empty list gives "" and a count of 0.
        /// </summary>
        internal string FindRate()
        {
            findNum = 0;
            if (meterListFromExcel.Count > 0)
            {
                foreach (Meter met in meterListFromExcel)
                {
                    if (met.sTatus == EN_MeterStatus.ms_FindSerial || met.sTatus == EN_MeterStatus.ms_FindPhase)
                    {
                        findNum++;
                    }
                }
                return "(" + ((double)findNum / (double)meterListFromExcel.Count).ToString("P") + ")";
            }
            return "";
        }

        /// <summary>
        /// Reads rows 2 up to the used range's row count, skipping row 1 as the header. Columns 1
        /// to 3 give room, serial and phase, and each row starts as ms_Init.
        /// </summary>
        internal void FillMeterList(Worksheet ws)
        {
            meterListFromExcel.Clear();
            if (ws != null)
            {
                for (int i = 2; i <= ws.UsedRange.Rows.Count; i++)
                {
                    // Rows with an empty serial cell are skipped; Text is the cell's displayed
                    // text, so formatted numbers arrive as shown.
                    if (!string.IsNullOrEmpty(((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 2]).Text.ToString()))
                    {
                        Meter MeterEntry = new Meter();
                        MeterEntry.rOom = ((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 1]).Text.ToString();
                        MeterEntry.meterSerial = ((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 2]).Text.ToString();
                        MeterEntry.pHase = ((Microsoft.Office.Interop.Excel.Range)ws.Cells[i, 3]).Text.ToString();
                        MeterEntry.sTatus = EN_MeterStatus.ms_Init;
                        MeterEntry.pArent = this;
                        meterListFromExcel.Add(MeterEntry);
                    }
                }
            }
        }
    }
}
