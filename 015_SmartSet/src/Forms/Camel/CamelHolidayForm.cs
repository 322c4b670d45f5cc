/*
 * Edits a meter's holiday table on a Windows Forms screen with two lists: Regular (indexes 0–19)
 * and Irregular (indexes 20–419). Both lists are backed by one shared Holiday object. Some
 * handlers change only that in-memory table and the list views. Others send one entry, or the
 * whole table, to the meter through the DLMSOperator, and update the view only when that call
 * returns true. Each row's Tag holds the same SpecialDay object that sits in the table, and
 * FillHolidayItem turns it into row text. Version switches in Global and per-user rights set which
 * buttons show once the form has loaded.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Windows.Forms;
using Usercontrol;
using SmartSet.Common.Forms;
using SmartSet.XML;
using BLL;
using Melsazo.DLMS;

namespace SmartSet.Forms.Camel
{
    /// <summary>
    /// Inherits ShowStatusText, onDelagateClose and the en_state levels from BasicForm. Every
    /// handler below reports through the status text or through DialogForm/MessageBox dialogs
    /// rather than returning errors.
    /// </summary>
    public class CamelHolidayForm : BasicForm
    {
        /// <summary>
        /// Meter connection. It is used for meter writes, for the serial number in export file
        /// names, and for the ErrorMessage text shown after any failed meter call.
        /// </summary>
        protected DLMSOperator dlmsOper;
        /// <summary>
        /// The one holiday table behind both list views. Most handlers do nothing while it is null.
        /// The default-XML load replaces this reference, so later edits go to the loaded object.
        /// </summary>
        protected Holiday holidayClass;
        /// <summary>
        /// When false, every add and modify path skips the HolidayHasExist duplicate check and
        /// accepts the entry as given.
        /// </summary>
        protected bool bCheckHolidayHasExist = true;

        /// <summary>
        /// Used by the designer. Both dlmsOper and holidayClass stay null, so the load handler
        /// skips its setup and the null-guarded handlers do nothing.
        /// </summary>
        public CamelHolidayForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The caller passes in the connection and the table this form edits. The optional flag
        /// defaults to checking for duplicate holidays.
        /// </summary>
        public CamelHolidayForm(DLMSOperator dlmsoper, Holiday holidayclass, bool _bCheckHolidayHasExist = true)
        {
            InitializeComponent();
            this.dlmsOper = dlmsoper;
            this.holidayClass = holidayclass;
            this.bCheckHolidayHasExist = _bCheckHolidayHasExist;
        }

        /// <summary>
        /// Closes only through the onDelagateClose delegate. Nothing happens if no handler is
        /// attached to it.
        /// </summary>
        private void btn_holexit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }
        /// <summary>
        /// 将目前的假期表保存到本地文件中，
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_saveHoliday_Click(object sender, EventArgs e)
        {
            // On the Deer version the button opens the XML export menu to the right of the button
            // (x = button width) instead of writing text files.
            if (Global.IsDeerVersion)
            {
                cMSExport.Show(sender as Button, (sender as Button).Size.Width, 5); return;
            }
            // Writes the two lists to separate txt files named from the meter serial number and a
            // suffix. Each export is reported on its own, so a regular failure does not stop the
            // irregular export.
            if (Global.ExportToCSVorTXT(this.lv_holiday, this.dlmsOper.GetClassDLMS.SerialNumberInMeter + "_RegularHoliday", "txt"))
                ShowStatusText("Export Regular Holiday OK");
            else ShowStatusText("Export Regular Holiday Failed", en_state.en_error);
            if (Global.ExportToCSVorTXT(this.lv_holiday_ir, this.dlmsOper.GetClassDLMS.SerialNumberInMeter + "_IrregularHoliday", "txt"))
                ShowStatusText("Export Irregular Holiday OK");
            else ShowStatusText("Export Irregular Holiday Failed", en_state.en_error);
        }

        private void btn_loadholiday_Click(object sender, System.EventArgs e)
        {
            // Records whether the regular import replaced the regular list.
            bool bImported = false;
            // On the Deer version this button only opens the XML import menu. The text-file import
            // below runs only on other versions.
            if (Global.IsDeerVersion)
            {
                cMSImport.Show(sender as Button, (sender as Button).Size.Width, 5);
                return;
            }
            else 
            {
                // The user picks two files in a row: first the regular file, then the irregular
                // one. Cancelling a dialog, or choosing a file with no valid rows, leaves that
                // list and its table entries as they were.
                MessageBox.Show("Please select regular file");
                List<SpecialDay> specialDays = this.ImportToListViewFromCSVorTXT("txt");
                if (specialDays != null && specialDays.Count > 0)
                {
                    this.lv_holiday.Items.Clear();
                    // Regular and irregular entries live in the same holidayClass table. Resetting
                    // it here also drops the irregular entries, so those still shown in the
                    // irregular list are added back.
                    this.holidayClass.InitHoliday();
                    foreach (ListViewItem irItem in this.lv_holiday_ir.Items)
                        this.holidayClass.AddHoliday((SpecialDay)irItem.Tag);
                    bImported = true;
                    // Each imported entry goes both into the table and into a new row, so the
                    // row's Tag and the table entry are the same object.
                    foreach (SpecialDay day in specialDays)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Tag = day;
                        FillHolidayItem(item);
                        this.holidayClass.AddHoliday(day);
                        this.lv_holiday.Items.Add(item);
                    }
                }

                MessageBox.Show("Please select irregular file");
                // The second import goes through the same steps for the irregular list. The
                // imported rows' Index values are not checked against 20–419 here.
                List<SpecialDay> specialDaysIgregulary = this.ImportToListViewFromCSVorTXT("txt");
                if (specialDaysIgregulary != null && specialDaysIgregulary.Count > 0)
                {
                    this.lv_holiday_ir.Items.Clear();
                    // The whole table is reset and the entries shown in the regular list are
                    // added back before the irregular rows are added.
                    this.holidayClass.InitHoliday();
                    foreach (ListViewItem regItem in this.lv_holiday.Items)
                        this.holidayClass.AddHoliday((SpecialDay)regItem.Tag);
                    // A file row with an index outside the usual range is still listed here. A
                    // later FillHolidayView would sort it by index instead.
                    foreach (SpecialDay day in specialDaysIgregulary)
                    {
                        ListViewItem item = new ListViewItem();
                        item.Tag = day;
                        FillHolidayItem(item);
                        this.holidayClass.AddHoliday(day);
                        this.lv_holiday_ir.Items.Add(item);
                    }
                }
            }
        }

        /// <summary>
        /// 从本地假期表中导入到listview中
        /// </summary>
        /// <param name="sType"></param>
        public List<SpecialDay> ImportToListViewFromCSVorTXT(string sType = "txt")
        {
            List<SpecialDay> specialDays = new List<SpecialDay>();

            try
            {
                // The filter offers txt and csv files. sType only sets the default extension, and
                // the dialog opens in the application's start folder.
                System.Windows.Forms.OpenFileDialog fd = new System.Windows.Forms.OpenFileDialog();
                fd.DefaultExt = sType;
                fd.Filter = "TXT files (*.txt)|*.txt|CSV files (*.csv)|*.csv";
                fd.InitialDirectory = System.Windows.Forms.Application.StartupPath;

                if (fd.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    StreamReader sr = new StreamReader(fd.FileName);
                    try
                    {
                        // Reads line by line. The first null or empty line ends the file, so any
                        // rows after a blank line are never read.
                        while (true)
                        {
                            try
                            {
                                string line = sr.ReadLine();
                                if (string.IsNullOrEmpty(line)) break;
                                // A header line beginning with "Index", in any letter case, is
                                // skipped.
                                if (line.StartsWith("Index", System.StringComparison.OrdinalIgnoreCase))
                                    continue;
                                // Leading and trailing commas are trimmed before splitting. Only
                                // rows with exactly six fields become entries; rows with any other
                                // count are skipped without a message.
                                string[] holData = line.Trim(new char[] { ',' }).Split(new char[] { ',' });
                                if (holData.Length == 6)
                                {
                                    SpecialDay day = new SpecialDay();
                                    // The fields are Index, Day ID, Year, Month, Day and Week.
                                    // Index must fit a ushort and Day ID a byte; otherwise Convert
                                    // throws and the catch below ends the read.
                                    day.Index = Convert.ToUInt16(holData[0]);
                                    day.DayId = Convert.ToByte(holData[1]);
                                    // A "*" wildcard is turned into the "FF" form the table uses.
                                    // For example, "3,1,*,12,last,*" gives Index 3, DayId 1, Year
                                    // "FFFF", Month "12", DayOfMonth "FE" and DayOfWeek "FF".
                                    // Fields without a wildcard are stored as the text in the
                                    // file.
                                    if (holData[2].Trim().Equals("*")) day.Year = "FFFF";
                                    else day.Year = holData[2];
                                    if (holData[3].Trim().Equals("*")) day.Month = "FF";
                                    else day.Month = holData[3];
                                    // The day field also accepts "last" and "2nd last" (any letter
                                    // case), stored as "FE" and "FD". FillHolidayItem maps these
                                    // back to the same words.
                                    if (holData[4].Trim().Equals("2nd last", StringComparison.OrdinalIgnoreCase)) day.DayOfMonth = "FD";
                                    else if (holData[4].Trim().Equals("last", StringComparison.OrdinalIgnoreCase)) day.DayOfMonth = "FE";
                                    else if (holData[4].Trim().Equals("*")) day.DayOfMonth = "FF";
                                    else day.DayOfMonth = holData[4];
                                    if (holData[5].Trim().Equals("*")) day.DayOfWeek = "FF";
                                    else day.DayOfWeek = holData[5];
                                    specialDays.Add(day);
                                }
                            }
                            catch (Exception ex)
                            {
                                this.ShowStatusText(ex.Message, en_state.en_error);
                                break;
                            }
                        }
                    }
                    finally
                    {
                        // The reader is closed even when parsing stops on an error.
                        sr.Close();
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
            return specialDays;
        }

        /// <summary>
        /// 将某个假期表放到lv_holiday中
        /// </summary>
        /// <param name="holidayClass"></param>
        private void LoadHoliday(Holiday holidayClass)
        {
            this.lv_holiday.Items.Clear();
            if (holidayClass != null)
            {
                FillHolidayView(holidayClass.spec_day_entry);
            }
        }

        /// <summary>
        /// Splits the entries between the two lists by Index: 0–19 go to regular and 20–419 go to
        /// irregular. Entries outside both ranges stay in the table but appear in neither list.
        /// </summary>
        private void FillHolidayView(List<SpecialDay> _specialDays)
        {
            // Both lists are cleared first, so calling this again replaces the rows instead of
            // adding to them.
            lv_holiday.Items.Clear();
            lv_holiday_ir.Items.Clear();
            if (_specialDays != null)
            {
                foreach (SpecialDay day in _specialDays)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = day;
                    FillHolidayItem(item);
                    try
                    {
                        if (day.Index >= 0 && day.Index <= 19)
                        {
                            lv_holiday.Items.Add(item);
                            // Moves the regular index box to one past the highest index seen,
                            // capped so it stays within 0–19. With the box at "0", an entry with
                            // Index 5 sets it to "6". Index 19 leaves the box alone.
                            if (day.Index > Convert.ToUInt16(tb_Index.Text) && day.Index <= 18)
                            {
                                tb_Index.Text = (day.Index + 1).ToString();
                            }
                        }
                        else if (day.Index > 19 && day.Index <= 419)
                        {
                            lv_holiday_ir.Items.Add(item);
                            // Does the same for the irregular box, capped at 419. With the box at
                            // "20", an entry with Index 25 sets it to "26".
                            if (day.Index > Convert.ToUInt16(tb_Index_ir.Text) && day.Index <= 418)
                            {
                                tb_Index_ir.Text = (day.Index + 1).ToString();
                            }
                        }
                    }
                    catch { }
                }
            }
        }
        /// <summary>
        /// 显示一条假期说明
        /// </summary>
        /// <param name="item"></param>
        protected void FillHolidayItem(ListViewItem item)
        {
            if (item.Tag == null) return;
            SpecialDay day = (SpecialDay)item.Tag;
            // The sub-items are cleared first, so modify handlers can call this on an existing row
            // without adding extra columns.
            item.SubItems.Clear();
            item.Text = day.Index.ToString();
            item.SubItems.Add(day.DayId.ToString());
            string yearStr = day.Year;
            // The wildcard values ("FFFF" for year, "FF" for the other fields, in any letter case)
            // are shown as " * ". The text-file importer trims a field before comparing it with
            // "*".
            if (yearStr.ToUpper().CompareTo("FFFF") == 0) yearStr = " * ";
            item.SubItems.Add(yearStr);
            string monthStr = day.Month;
            if (monthStr.ToUpper().CompareTo("FF") == 0) monthStr = " * ";
            item.SubItems.Add(monthStr);
            string dayStr = day.DayOfMonth;
            if (dayStr.ToUpper().CompareTo("FF") == 0)
            {
                dayStr = " * ";
            }
            else
            {
                // "FD" and "FE" are shown as "2nd last" and "last", the same words the text
                // importer accepts.
                if (dayStr.ToUpper().CompareTo("FD") == 0) dayStr = "2nd last";
                else if (dayStr.ToUpper().CompareTo("FE") == 0) dayStr = "last";
            }
            item.SubItems.Add(dayStr);
            string dayWeekStr = day.DayOfWeek;
            if (dayWeekStr.ToUpper().CompareTo("FF") == 0) dayWeekStr = " * ";
            item.SubItems.Add(dayWeekStr);
        }

        /// <summary>
        /// 从表计中读取假期表
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_readholiday_Click(object sender, System.EventArgs e)
        {
            // Global.Start and Global.End bracket the meter call around the clicked button. End
            // sits in finally, so it runs even if the read throws.
            Global.Start((Button)sender, this);
            try
            {
                // A hook that subclasses override to read extra meter data before the holiday
                // read. Its result is not checked.
                ReadActivePassiveTariffTime();
                if (holidayClass != null && this.holidayClass.GetHoliday(this.dlmsOper))
                {
                    this.FillHolidayView(this.holidayClass.spec_day_entry);
                    this.ShowStatusText(SmartSet.Const.S_ReadHolidaySucc);
                }
                else
                {
                    // This failure message is also shown when holidayClass is null. It includes
                    // the connection's last ErrorMessage.
                    this.ShowStatusText(SmartSet.Const.S_ReadHolidayFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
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
        /// 读取active and passive programming
        /// </summary>
        /// <returns></returns>
        protected virtual bool ReadActivePassiveTariffTime()
        {
            return true;
        }
        /// <summary>
        /// 设置active 和passive programming
        /// </summary>
        /// <returns></returns>
        protected virtual bool SetActivePassiveTariffTime()
        {
            return true;
        }

        /// <summary>
        /// 检查Regular Holiday index是否合法
        /// </summary>
        /// <returns></returns>
        private bool checkRegularIndexLegality()
        {
            try
            {
                if (Convert.ToUInt16(tb_Index.Text) >= 20)
                {
                    DialogForm.Msg("Regular index must between 0 to 19");
                    return false;
                }
            }
            catch
            {
                DialogForm.Msg("Illegal index");
                return false;
            }
            return true;
        }
        /// <summary>
        /// 本地新建假期项
        /// </summary>
        protected void btn_new_Click(object sender, EventArgs e)
        {
            if (!checkRegularIndexLegality()) return;
            if (holidayClass != null)
            {
                // The virtual check comes first so subclasses can add their own rules. The Day ID
                // text must then fit a byte (0–255), or Convert.ToByte throws in this handler.
                if (!CheckRegularHolidayValid()) return;
                SpecialDay sd = new SpecialDay();
                CustDateTime cd = cdp_holiday.date;
                // The index comes from the virtual GetHolidayIndex, while the date parts come from
                // the date picker. Wildcard choices in the picker arrive in their stored "FF"
                // form.
                sd.Index = GetHolidayIndex();
                sd.DayId = Convert.ToByte(tb_day.Text);
                sd.Year = cd.year;
                sd.Month = cd.month;
                sd.DayOfMonth = cd.dayofmonth;
                sd.DayOfWeek = cd.dayofweek;
                // When adding, the third argument to HolidayHasExist is true; the modify handlers
                // pass false.
                if (bCheckHolidayHasExist && holidayClass.HolidayHasExist(cd, sd, true))
                {
                    DialogForm.Msg(SmartSet.Const.S_HolidayExist);
                    return;
                }
                holidayClass.AddHoliday(sd);
                ListViewItem item = new ListViewItem();
                item.Tag = sd;
                FillHolidayItem(item);
                lv_holiday.Items.Add(item);
                // Proposes the next index from the table. The value is shown only while it stays
                // in the regular range 0–19; otherwise the box keeps its old value.
                ushort idx = holidayClass.GetHolidayIndex();
                if (idx <= 19)
                {
                    tb_Index.Text = idx.ToString();
                }
                tb_Index.Focus();
                ShowStatusText("Add holiday to list " + SmartSet.Const.S_Succ);
            }
        }
        /// <summary>
        /// 获取下一个可用的临时假期索引
        /// </summary>
        private ushort GetIrnextIndex()
        {
            ushort uIrIndex = 20;
            // Each candidate rescans every irregular row, so the cost grows with the number of
            // rows times the candidate index.
            for (ushort i = 20; i < 419; i++)
            {
                bool bFluse = false;
                foreach (ListViewItem item in this.lv_holiday_ir.Items)
                {
                    if (Convert.ToUInt16(item.Text) == i)
                    {
                        bFluse = true;
                        break;
                    }
                }
                if (!bFluse)
                {
                    uIrIndex = i;
                    break;            	
                }
            }
            return uIrIndex;
        }
        /// <summary>
        /// 检查Regular holiday是否合法
        /// </summary>
        /// <returns></returns>
        protected virtual bool CheckRegularHolidayValid()
        {
            if (string.IsNullOrEmpty(tb_Index.Text))
            {
                DialogForm.Msg("Please enter Index.");
                tb_Index.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(tb_day.Text))
            {
                DialogForm.Msg("Please enter Day ID");
                tb_day.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Shared KeyPress handler for the regular index box and both Day ID boxes.
        /// Global.CheckNumber decides which keys pass. The irregular index box has no KeyPress
        /// handler.
        /// </summary>
        private void tb_Index_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        /// <summary>
        /// 修改本地假期项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btn_modify_Click(object sender, EventArgs e)
        {
            if (!checkRegularIndexLegality()) return;
            if (this.lv_holiday.SelectedIndices.Count > 0)
            {
                // Only the first selected row is edited, even when several rows are selected.
                ListViewItem item = this.lv_holiday.Items[lv_holiday.SelectedIndices[0]];
                if (item.Tag != null)
                {
                    SpecialDay sd = (SpecialDay)item.Tag;
                    CustDateTime cd = cdp_holiday.date;
                    if (holidayClass != null)
                    {
                        if (bCheckHolidayHasExist && holidayClass.HolidayHasExist(cd, sd, false))
                        {
                            DialogForm.Msg(SmartSet.Const.S_HolidayExist);
                            return;
                        }
                        // The entry's position in the table is found before its fields change. If
                        // it is not found (-1), nothing is changed and no message appears.
                        int i = holidayClass.IndexofHolidays(sd);
                        if (i > -1)
                        {
                            // sd is the same object as the row's Tag and the table entry, so these
                            // assignments change the table directly. SetHolidayItem then stores it
                            // at the position found above.
                            sd.DayId = Convert.ToByte(tb_day.Text);
                            // Unlike the meter-modify handler, the local modify also takes a new
                            // index from the box.
                            sd.Index = GetHolidayIndex();
                            sd.Year = cd.year;
                            sd.Month = cd.month;
                            sd.DayOfMonth = cd.dayofmonth;
                            sd.DayOfWeek = cd.dayofweek;
                            holidayClass.SetHolidayItem(i,sd);
                            item.Tag = sd;
                            FillHolidayItem(item);
                            ShowStatusText("Modify holiday to list " + SmartSet.Const.S_Succ);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取假期索引
        /// </summary>
        /// <returns></returns>
        protected virtual ushort GetHolidayIndex()
        {
            return Convert.ToUInt16(tb_Index.Text);
        }
        /// <summary>
        /// 从本地列表框中删除某个假期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_del_Click(object sender, EventArgs e)
        {
            if (holidayClass != null)
            {
                if (!Global.GetAnswered("Warning", SmartSet.Const.S_DelItem, "Yes", "No")) return;
                if (lv_holiday.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem item in lv_holiday.SelectedItems)
                    {
                        SpecialDay sd = (SpecialDay)item.Tag;
                        holidayClass.RemoveHoliday(sd);
                        lv_holiday.Items.Remove(item);
                        // The status message is shown once for each row removed.
                        ShowStatusText("Delete holiday from list " + SmartSet.Const.S_Succ);
                    }
                }
            }
        }
        /// <summary>
        /// 向表计中增加一个假期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btn_newtometer_Click(object sender, EventArgs e)
        {
            if (!checkRegularIndexLegality()) return;
            if (holidayClass != null)
            {
                if (!CheckRegularHolidayValid()) return;
                CustDateTime cd = cdp_holiday.date;
                // This duplicate check passes only the date, unlike the local add, which also
                // passes the new entry.
                if (bCheckHolidayHasExist && holidayClass.HolidayHasExist(cd))
                {
                    DialogForm.Msg(SmartSet.Const.S_HolidayExist);
                    return;
                }
                ushort uI = Convert.ToUInt16(tb_Index.Text);
                // The value 65535 is refused with its own message before any entry is built.
                if (uI == 65535)
                {
                    DialogForm.Msg("No holiday index can be used.");
                    return;
                }
                SpecialDay sd = new SpecialDay();
                sd.Index = uI;
                sd.DayId = Convert.ToByte(tb_day.Text);
                sd.Year = cd.year;
                sd.Month = cd.month;
                sd.DayOfMonth = cd.dayofmonth;
                sd.DayOfWeek = cd.dayofweek;
                // The two-argument AddHoliday writes through the connection. A false result leaves
                // the list unchanged and shows the connection's ErrorMessage.
                if (holidayClass.AddHoliday(sd, this.dlmsOper)){
                    ListViewItem item = new ListViewItem();
                    item.Tag = sd;
                    FillHolidayItem(item);
                    lv_holiday.Items.Add(item);
                    ShowStatusText(SmartSet.Const.S_AddHoliday + SmartSet.Const.S_Succ);
                    ushort idx = holidayClass.GetHolidayIndex();
                    // The proposed next index is shown only when it is below 19, a tighter bound
                    // than the local add's 19 or less.
                    if (idx < 19)
                    {
                        tb_Index.Text = idx.ToString();
                    }
                }
                else
                {
                    ShowStatusText(SmartSet.Const.S_AddHoliday + SmartSet.Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }                
            }
        }
        /// <summary>
        /// 更新表计中的假期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void btn_accepttometer_Click(object sender, EventArgs e)
        {
            if (!checkRegularIndexLegality()) return;
            if (this.lv_holiday.SelectedIndices.Count > 0)
            {
                ListViewItem item = this.lv_holiday.Items[lv_holiday.SelectedIndices[0]];
                if (item.Tag != null)
                {
                    SpecialDay sd = (SpecialDay)item.Tag;
                    CustDateTime cd = cdp_holiday.date;
                    if (holidayClass != null)
                    {
                        if (bCheckHolidayHasExist && holidayClass.HolidayHasExist(cd, sd, false))
                        {
                            DialogForm.Msg(SmartSet.Const.S_HolidayExist);
                            return;
                        }
                        // As in the local modify, the table position is found before the fields
                        // change, and -1 ends the handler without a message.
                        int i = holidayClass.IndexofHolidays(sd);
                        if (i > -1)
                        {
                            // The index is not changed here, only the Day ID and date. These
                            // fields are set on the shared object before the meter call, so the
                            // in-memory entry holds the new values whatever the call returns; only
                            // the row text waits for success.
                            sd.DayId = Convert.ToByte(tb_day.Text);
                            sd.Year = cd.year;
                            sd.Month = cd.month;
                            sd.DayOfMonth = cd.dayofmonth;
                            sd.DayOfWeek = cd.dayofweek;
                            if (holidayClass.SetHolidayItem(i, sd, this.dlmsOper))
                            {
                                item.Tag = sd;
                                FillHolidayItem(item);
                                ShowStatusText(SmartSet.Const.S_ModiHoliday + SmartSet.Const.S_Succ);
                            }
                            else
                            {
                                ShowStatusText(SmartSet.Const.S_ModiHoliday + SmartSet.Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 从表计中删除某个假期
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_delfrommeter_Click(object sender, EventArgs e)
        {
            if (holidayClass != null)
            {
                if (!Global.GetAnswered("Warning", SmartSet.Const.S_DelItem, "Yes", "No")) return;
                if (lv_holiday.SelectedIndices.Count > 0)
                {
                    // Only the first selected row is deleted, while the local delete removes every
                    // selected row.
                    ListViewItem item = this.lv_holiday.Items[lv_holiday.SelectedIndices[0]];
                    SpecialDay sd = (SpecialDay)item.Tag;
                    if (holidayClass.RemoveHoliday(sd, this.dlmsOper))
                    {
                        lv_holiday.Items.Remove(item);
                        ShowStatusText(SmartSet.Const.S_DelHoliday + SmartSet.Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(SmartSet.Const.S_DelHoliday + SmartSet.Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
        }
        /// <summary>
        /// 将本地列表框中的假期更新到表计中
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void btn_setholiday_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (holidayClass != null)
                {
                    if (holidayClass.SetHoliday(this.dlmsOper))
                    {
                        // The tariff-time hook runs only after the holiday write succeeds. Its
                        // result is not checked.
                        SetActivePassiveTariffTime();
                        ShowStatusText(SmartSet.Const.S_SetHolidaySucc);
                    }
                    else
                    {
                        ShowStatusText(SmartSet.Const.S_SetHolidayFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        // When the shared CamelNextFormNow flag is set, a failure also shows a
                        // modal error box and sets CamelNextFormNowWithError for code outside this
                        // form to read.
                        if (Global.CamelNextFormNow)
                        {
                            MessageBox.Show(SmartSet.Const.S_SetHolidayFail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            Global.CamelNextFormNowWithError = true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
                // An exception is treated like a failed write: the same modal box and the same
                // error flag, but without the connection's error text.
                if (Global.CamelNextFormNow)
                {
                    MessageBox.Show(SmartSet.Const.S_SetHolidayFail, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    Global.CamelNextFormNowWithError = true;
                }
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Does nothing in the designer or when no table was given. Otherwise it sets up the
        /// pickers and lists, applies version switches, then applies rights last, so
        /// DoComponentRights has the final say on button visibility.
        /// </summary>
        private void HolidayForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                if (this.holidayClass != null)
                {
                    // Both date pickers are set up through Global before the rows are shown.
                    Global.InitCustomDatePicker(cdp_holiday);
                    Global.InitCustomDatePicker(cdp_holiday_ir);

                    LoadHoliday(this.holidayClass);

                    // On the Beryl06 version the three per-entry meter buttons of the regular side
                    // are hidden. The whole regular edit group is also hidden when the user's
                    // clientMacAddr equals "3".
                    if (Global.IsBeryl06Version)
                    {
                        btn_newtometer.Visible = false;
                        btn_accepttometer.Visible = false;
                        btn_delfrommeter.Visible = false;
                        if (Global.userman.clientMacAddr == "3")
                        {
                            gb_holidaylist.Visible = false;
                        }
                    }
                    if (Global.IsDeerVersion)
                    {
                        // On the Deer version the save and load buttons depend on the table's
                        // oBis: one listed value hides them, the other shows them, and any other
                        // value leaves them as they are.
                        switch (this.holidayClass.oBis)
                        {
                            case "00000B0001FF":
                                //用交流接触器
                                this.btn_saveHoliday.Visible = false;
                                this.btn_loadholiday.Visible = false;
                                break;
                            case "00000B0004FF":
                                //时间开关
                                this.btn_saveHoliday.Visible = true;
                                this.btn_loadholiday.Visible = true;
                                break;
                            default:
                                break;
                        }
                    }
                    else
                    {
                        // On other versions the save and load buttons are shown only when the set
                        // button is shown. They are renamed Export and Import, and the regular
                        // index box is seeded with the table's next index.
                        btn_saveHoliday.Visible = btn_setholiday.Visible;
                        btn_loadholiday.Visible = btn_setholiday.Visible;
                        btn_saveHoliday.Text = "Export";
                        btn_loadholiday.Text = "Import";
                        tb_Index.Text = this.holidayClass.GetHolidayIndex().ToString();
                    }

                    // Both pickers limit the day of month to the table's MaxDay.
                    this.cdp_holiday.MaxDay = this.holidayClass.MaxDay;
                    this.cdp_holiday_ir.MaxDay = this.holidayClass.MaxDay;
                    DoComponentRights();
                }
            }
        }

        /// <summary>
        /// 界面组件权限
        /// </summary>
        protected virtual void DoComponentRights()
        {
            if (this.holidayClass.lstRight != null && this.holidayClass.lstRight.Count > 0)
            {
                foreach (RightInfo i in this.holidayClass.lstRight)
                {
                    if (i.Type == en_AttrMethod.en_Attribute)
                    {
                        switch (i.Id)
                        {
                            // Attribute right with Id 2 controls local editing, file
                            // import/export, read and set. ST_All shows them all, ST_Read keeps
                            // only read and save, ST_Set hides only read, and ST_No hides them
                            // all. Other right values change nothing.
                            case 2:
                                switch (i.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        btn_new.Visible = true;
                                        btn_modify.Visible = true;
                                        btn_del.Visible = true;
                                        btn_loadholiday.Visible = true;
                                        btn_setholiday.Visible = true;
                                        btn_readholiday.Visible = true;
                                        btn_saveHoliday.Visible = true;
                                        btn_new_ir.Visible = true;
                                        btn_modify_ir.Visible = true;
                                        btn_del_ir.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        btn_new.Visible = false;
                                        btn_modify.Visible = false;
                                        btn_del.Visible = false;
                                        btn_loadholiday.Visible = false;
                                        btn_setholiday.Visible = false;
                                        btn_readholiday.Visible = true;
                                        btn_saveHoliday.Visible = true;
                                        btn_new_ir.Visible = false;
                                        btn_modify_ir.Visible = false;
                                        btn_del_ir.Visible = false;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        btn_new.Visible = true;
                                        btn_modify.Visible = true;
                                        btn_del.Visible = true;
                                        btn_loadholiday.Visible = true;
                                        btn_setholiday.Visible = true;
                                        btn_readholiday.Visible = false;
                                        btn_saveHoliday.Visible = true;
                                        btn_new_ir.Visible = true;
                                        btn_modify_ir.Visible = true;
                                        btn_del_ir.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        btn_new.Visible = false;
                                        btn_modify.Visible = false;
                                        btn_del.Visible = false;
                                        btn_loadholiday.Visible = false;
                                        btn_setholiday.Visible = false;
                                        btn_readholiday.Visible = false;
                                        btn_saveHoliday.Visible = false;
                                        btn_new_ir.Visible = false;
                                        btn_modify_ir.Visible = false;
                                        btn_del_ir.Visible = false;
                                        break;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else if (i.Type == en_AttrMethod.en_Method)
                    {
                        switch (i.Id)
                        {
                            // Method right with Id 1 controls the add-to-meter buttons on both
                            // sides. The modify-to-meter buttons are hidden for every right value.
                            case 1:
                                switch (i.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        btn_newtometer.Visible = false;
                                        btn_accepttometer.Visible = false;
                                        btn_newtometer_ir.Visible = false;
                                        btn_accepttometer_ir.Visible = false;
                                        break;
                                    default:
                                        btn_newtometer.Visible = true;
                                        btn_accepttometer.Visible = false;
                                        btn_newtometer_ir.Visible = true;
                                        btn_accepttometer_ir.Visible = false;
                                        break;
                                }
                                break;
                            // Method right with Id 2 controls the delete-from-meter buttons on
                            // both sides.
                            case 2:
                                switch (i.Right)
                                {
                                    case EN_ShowType.ST_No:
                                        btn_delfrommeter.Visible = false;
                                        btn_delfrommeter_ir.Visible = false;
                                        break;
                                    default:
                                        btn_delfrommeter.Visible = true;
                                        btn_delfrommeter_ir.Visible = true;
                                        break;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }        	
        }

        /// <summary>
        /// Copies the first selected row into the editor fields. All four entry buttons are enabled
        /// only while a row is selected, and that is what lets the modify and delete handlers
        /// assume a selection.
        /// </summary>
        private void lv_holiday_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (lv_holiday.SelectedIndices.Count > 0)
            {
                ListViewItem item = this.lv_holiday.Items[lv_holiday.SelectedIndices[0]];
                ShowItemContent(item);
            }
            this.btn_accepttometer.Enabled = lv_holiday.SelectedIndices.Count > 0;
            this.btn_delfrommeter.Enabled = btn_accepttometer.Enabled;
            this.btn_modify.Enabled = btn_accepttometer.Enabled;
            this.btn_del.Enabled = btn_delfrommeter.Enabled;
        }
        private void ShowItemContent(ListViewItem item)
        {
            // The editors are filled only when the row has a SpecialDay Tag and a table exists.
            if (item == null || item.Tag == null || this.holidayClass == null) return;
            SpecialDay sd = (SpecialDay)item.Tag;
            // The index comes from the row's Text, which FillHolidayItem set from the entry's
            // Index.
            tb_Index.Text = item.Text;
            tb_day.Text = sd.DayId.ToString();
            // The date is rebuilt from the entry's stored strings, so wildcard "FF" values come
            // back to the picker in that form.
            CustDateTime cd = new CustDateTime();
            cd.ispersion = false;
            cd.year = sd.Year;
            cd.month = sd.Month;
            cd.dayofmonth = sd.DayOfMonth;
            cd.dayofweek = sd.DayOfWeek;
            cdp_holiday.date = cd;
        }


        #region Load or save fromXml

        /// <summary>
        /// Puts the table into the shared default XML config and saves that file. Only the second
        /// listed oBis value stores the table; with the other value, or a null table, the config is
        /// saved without it.
        /// </summary>
        private void testToolStripMenuItemSaveToXml_SmartXMLConfig_Click(object sender, EventArgs e)
        {
            SmartConfigDeer config = SmartSetXMLDeer.GetInstant().dConfig;
            this.ShowStatusText("");
            switch (this.holidayClass != null ? this.holidayClass.oBis : null)
            {
                case "00000B0001FF":
                    //用交流接触器
                    break;
                case "00000B0004FF":
                    //时间开关
                    config._PassiveHoliday = this.holidayClass;
                    break;
                default:
                    break;
            }
            SmartSetXMLDeer.Save();
            this.ShowStatusText("Save OK(Path:" + SmartSetXMLDeer.GetDefXMLPath() + ")");
        }

        /// <summary>
        /// Exports the table to a chosen .hol or .xml file. The proposed name is the table's serial
        /// number plus a yyyy-MM-dd HHmmss timestamp.
        /// </summary>
        private void saveToXMLchoosePathAndNameToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (holidayClass != null)
            {
                SaveFileDialog savef = new SaveFileDialog();
                savef.Filter = "Holiday files (*.hol)|*.hol|XML files (*.xml)|*.xml";
                savef.FileName = holidayClass.SerialNo + " (" + System.DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").hol";
                if (savef.ShowDialog() == DialogResult.OK)
                {
                    if (holidayClass.ExportXML(savef.FileName))
                    {
                        this.ShowStatusText(SmartSet.Const.S_ExpHolSucc + "(" + savef.FileName + ")");
                    }
                    else
                    {
                        this.ShowStatusText(SmartSet.Const.S_ExpHolFail);
                    }
                }
            }
        }

        /// <summary>
        /// Loads the default XML config and replaces the form's table reference with its
        /// _PassiveHoliday. Later edits and meter writes use that object, and if it is null
        /// LoadHoliday only clears the regular list.
        /// </summary>
        private void testToolStripMenuItemLoadfromXml_SmartXMLConfig_Click(object sender, EventArgs e)
        {
            SmartConfigDeer config = SmartSetXMLDeer.LoadXml(new MeterClass()).dConfig;
            holidayClass = config._PassiveHoliday;
            this.LoadHoliday(holidayClass);
            this.ShowStatusText("Load from XML OK(Path:" + SmartSetXMLDeer.GetDefXMLPath() + ")");
        }

        /// <summary>
        /// Imports a chosen .hol or .xml file into the existing table object, then reloads both
        /// lists. The table reference itself is not replaced.
        /// </summary>
        private void toolStripMenuItemLoadfromXml_Choosefile_Click(object sender, EventArgs e)
        {
            OpenFileDialog loadf = new OpenFileDialog();
            loadf.Filter = "hol file|*.hol|XML files (*.xml)|*.xml";
            if (loadf.ShowDialog() == DialogResult.OK)
            {
                if (holidayClass != null)
                {
                    if (this.holidayClass.ImportXML(loadf.FileName))
                    {
                        this.LoadHoliday(holidayClass);
                        this.ShowStatusText(SmartSet.Const.S_ImpHolSucc);
                    }
                    else
                    {
                        this.ShowStatusText(SmartSet.Const.S_ImpHolFail);
                    }
                }
            }
        }
        #endregion





        #region 固定假期和临时假期组件响应

        /// <summary>
        /// Virtual irregular version of the empty-field check. It focuses the first empty box.
        /// </summary>
        protected virtual bool CheckIregularHolidayValid()
        {
            if (string.IsNullOrEmpty(tb_Index_ir.Text))
            {
                DialogForm.Msg("Please enter Index.");
                tb_Index_ir.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(tb_day_ir.Text))
            {
                DialogForm.Msg("Please enter Day ID");
                tb_day_ir.Focus();
                return false;
            }
            return true;
        }
        /// <summary>
        /// Accepts an irregular index of 20–419. Empty or non-numeric text throws in Convert and
        /// gives "Illegal index".
        /// </summary>
        private bool checkIregularIndexLegality()
        {
            try
            {
                ushort uIndex = Convert.ToUInt16(tb_Index_ir.Text);
                if (uIndex < 20 || uIndex > 419)
                {
                    DialogForm.Msg("Iregular index must between 20 to 419");
                    return false;
                }
            }
            catch
            {
                DialogForm.Msg("Illegal index");
                return false;
            }
            return true;
        }

        /// <summary>
        /// 获取假期索引
        /// </summary>
        /// <returns></returns>
        protected virtual ushort GetIrHolidayIndex()
        {
            return Convert.ToUInt16(tb_Index_ir.Text);
        }

        /// <summary>
        /// 新增本地Iregular Holiday
        /// </summary>
        private void btn_new_ir_Click(object sender, EventArgs e)
        {
            if (!checkIregularIndexLegality()) return;
            if (holidayClass != null)
            {
                if (!CheckIregularHolidayValid()) return;
                SpecialDay sd = new SpecialDay();
                CustDateTime cd = cdp_holiday_ir.date;
                sd.Index = GetIrHolidayIndex();
                sd.DayId = Convert.ToByte(tb_day_ir.Text);
                sd.Year = cd.year;
                sd.Month = cd.month;
                sd.DayOfMonth = cd.dayofmonth;
                sd.DayOfWeek = cd.dayofweek;
                if (bCheckHolidayHasExist && holidayClass.HolidayHasExist(cd, sd, true))
                {
                    DialogForm.Msg(SmartSet.Const.S_HolidayExist);
                    return;
                }
                holidayClass.AddHoliday(sd);
                ListViewItem item = new ListViewItem();
                item.Tag = sd;
                FillHolidayItem(item);
                lv_holiday_ir.Items.Add(item);
                // The next proposed index is the lowest unused irregular row index, from
                // GetIrnextIndex, and not the table's own next index.
                tb_Index_ir.Text = GetIrnextIndex().ToString();
                tb_Index_ir.Focus();
                ShowStatusText("Add holiday to list " + SmartSet.Const.S_Succ);
            }
        }

        /// <summary>
        /// 修改本地Iregular Holiday
        /// </summary>
        private void btn_modify_ir_Click(object sender, EventArgs e)
        {
            if (!checkIregularIndexLegality()) return;
            if (this.lv_holiday_ir.SelectedIndices.Count > 0)
            {
                ListViewItem item = this.lv_holiday_ir.Items[lv_holiday_ir.SelectedIndices[0]];
                if (item.Tag != null)
                {
                    SpecialDay sd = (SpecialDay)item.Tag;
                    CustDateTime cd = cdp_holiday_ir.date;
                    if (holidayClass != null)
                    {
                        if (bCheckHolidayHasExist && holidayClass.HolidayHasExist(cd, sd, false))
                        {
                            DialogForm.Msg(SmartSet.Const.S_HolidayExist);
                            return;
                        }
                        int i = holidayClass.IndexofHolidays(sd);
                        if (i > -1)
                        {
                            sd.DayId = Convert.ToByte(tb_day_ir.Text);
                            sd.Index = GetIrHolidayIndex();
                            sd.Year = cd.year;
                            sd.Month = cd.month;
                            sd.DayOfMonth = cd.dayofmonth;
                            sd.DayOfWeek = cd.dayofweek;
                            holidayClass.SetHolidayItem(i, sd);
                            item.Tag = sd;
                            FillHolidayItem(item);
                            ShowStatusText("Modify irregular holiday to list " + SmartSet.Const.S_Succ);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 删除本地Iregular Holiday
        /// </summary>
        private void btn_del_ir_Click(object sender, EventArgs e)
        {
            if (holidayClass != null)
            {
                if (!Global.GetAnswered("Warning", SmartSet.Const.S_DelItem, "Yes", "No")) return;
                if (lv_holiday_ir.SelectedItems.Count > 0)
                {
                    foreach (ListViewItem item in lv_holiday_ir.SelectedItems)
                    {
                        SpecialDay sd = (SpecialDay)item.Tag;
                        holidayClass.RemoveHoliday(sd);
                        lv_holiday_ir.Items.Remove(item);
                        ShowStatusText("Delete irregular holiday from list " + SmartSet.Const.S_Succ);
                    }
                }
            }
        }

        /// <summary>
        /// 向表计中增加Iregular Holiday
        /// </summary>
        private void btn_newtometer_ir_Click(object sender, EventArgs e)
        {
            if (!checkIregularIndexLegality()) return;
            if (holidayClass != null)
            {
                if (!CheckIregularHolidayValid()) return;
                CustDateTime cd = cdp_holiday_ir.date;
                if (bCheckHolidayHasExist && holidayClass.HolidayHasExist(cd))
                {
                    DialogForm.Msg(SmartSet.Const.S_HolidayExist);
                    return;
                }
                ushort uI = Convert.ToUInt16(tb_Index_ir.Text);
                if (uI == 65535)
                {
                    DialogForm.Msg("No holiday index can be used.");
                    return;
                }
                SpecialDay sd = new SpecialDay();
                sd.Index = uI;
                sd.DayId = Convert.ToByte(tb_day_ir.Text);
                sd.Year = cd.year;
                sd.Month = cd.month;
                sd.DayOfMonth = cd.dayofmonth;
                sd.DayOfWeek = cd.dayofweek;
                if (holidayClass.AddHoliday(sd, this.dlmsOper))
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = sd;
                    FillHolidayItem(item);
                    lv_holiday_ir.Items.Add(item);
                    ShowStatusText(SmartSet.Const.S_AddHoliday + SmartSet.Const.S_Succ);
                    // The box is refilled from the virtual GetIrHolidayIndex, which in this class
                    // returns the box's current value.
                    tb_Index_ir.Text = GetIrHolidayIndex().ToString();
                }
                else
                {
                    ShowStatusText(SmartSet.Const.S_AddHoliday + SmartSet.Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// 更新表计中的Iregular假期
        /// </summary>
        private void btn_accepttometer_ir_Click(object sender, EventArgs e)
        {
            if (!checkIregularIndexLegality()) return;
            if (this.lv_holiday_ir.SelectedIndices.Count > 0)
            {
                ListViewItem item = this.lv_holiday_ir.Items[lv_holiday_ir.SelectedIndices[0]];
                if (item.Tag != null)
                {
                    SpecialDay sd = (SpecialDay)item.Tag;
                    CustDateTime cd = cdp_holiday_ir.date;
                    if (holidayClass != null)
                    {
                        if (bCheckHolidayHasExist && holidayClass.HolidayHasExist(cd, sd, false))
                        {
                            DialogForm.Msg(SmartSet.Const.S_HolidayExist);
                            return;
                        }
                        int i = holidayClass.IndexofHolidays(sd);
                        if (i > -1)
                        {
                            sd.DayId = Convert.ToByte(tb_day_ir.Text);
                            sd.Year = cd.year;
                            sd.Month = cd.month;
                            sd.DayOfMonth = cd.dayofmonth;
                            sd.DayOfWeek = cd.dayofweek;
                            if (holidayClass.SetHolidayItem(i, sd, this.dlmsOper))
                            {
                                item.Tag = sd;
                                FillHolidayItem(item);
                                ShowStatusText(SmartSet.Const.S_ModiHoliday + SmartSet.Const.S_Succ);
                            }
                            else
                            {
                                ShowStatusText(SmartSet.Const.S_ModiHoliday + SmartSet.Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// 从表计中删除Iregular假期
        /// </summary>
        private void btn_delfrommeter_ir_Click(object sender, EventArgs e)
        {
            if (holidayClass != null)
            {
                if (!Global.GetAnswered("Warning", SmartSet.Const.S_DelItem, "Yes", "No")) return;
                if (lv_holiday_ir.SelectedIndices.Count > 0)
                {
                    ListViewItem item = this.lv_holiday_ir.Items[lv_holiday_ir.SelectedIndices[0]];
                    SpecialDay sd = (SpecialDay)item.Tag;
                    if (holidayClass.RemoveHoliday(sd, this.dlmsOper))
                    {
                        lv_holiday_ir.Items.Remove(item);
                        ShowStatusText(SmartSet.Const.S_DelHoliday + SmartSet.Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(SmartSet.Const.S_DelHoliday + SmartSet.Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
        }

        /// <summary>
        /// 选择Iregular假日列表的某个项
        /// </summary>
        /// <param name="item"></param>
        private void ShowIrItemContent(ListViewItem item)
        {
            if (item == null || item.Tag == null || this.holidayClass == null) return;
            SpecialDay sd = (SpecialDay)item.Tag;
            tb_Index_ir.Text = item.Text;
            tb_day_ir.Text = sd.DayId.ToString();
            CustDateTime cd = new CustDateTime();
            cd.ispersion = false;
            cd.year = sd.Year;
            cd.month = sd.Month;
            cd.dayofmonth = sd.DayOfMonth;
            cd.dayofweek = sd.DayOfWeek;
            cdp_holiday_ir.date = cd;
        }

        /// <summary>
        /// Shows the first selected irregular row in the editors. The four irregular entry buttons
        /// are enabled only while a row is selected.
        /// </summary>
        private void lv_holiday_ir_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lv_holiday_ir.SelectedIndices.Count > 0)
            {
                ListViewItem item = this.lv_holiday_ir.Items[lv_holiday_ir.SelectedIndices[0]];
                ShowIrItemContent(item);
            }
            this.btn_accepttometer_ir.Enabled = lv_holiday_ir.SelectedIndices.Count > 0;
            this.btn_delfrommeter_ir.Enabled = btn_accepttometer_ir.Enabled;
            this.btn_modify_ir.Enabled = btn_accepttometer_ir.Enabled;
            this.btn_del_ir.Enabled = btn_delfrommeter_ir.Enabled;
        }

        #endregion
        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Owns the two context menus, so disposing it disposes them too.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Panel pnl_holiday;
        public System.Windows.Forms.Button btn_holexit;
        public System.Windows.Forms.Button btn_saveHoliday;
        public System.Windows.Forms.Button btn_readholiday;
        public System.Windows.Forms.Button btn_setholiday;
        public System.Windows.Forms.Button btn_loadholiday;
        /// <summary>
        /// Import menu, shown by the load button on the Deer version: load from the default config,
        /// or from a chosen file.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip cMSImport;
        public System.Windows.Forms.ToolStripMenuItem testToolStripMenuItemLoadfromXml_SmartXMLConfig;
        public System.Windows.Forms.ToolStripMenuItem toolStripMenuItemLoadfromXml_Choosefile;
        /// <summary>
        /// Export menu, shown by the save button on the Deer version: save to the default config,
        /// or to a chosen file.
        /// </summary>
        public System.Windows.Forms.ContextMenuStrip cMSExport;
        public System.Windows.Forms.ToolStripMenuItem testToolStripMenuItemSaveToXml_SmartXMLConfig;
        public System.Windows.Forms.ToolStripMenuItem saveToXMLchoosePathAndNameToolStripMenuItem;
        /// <summary>
        /// The regular edit group. The load handler can hide it for the Beryl06 version.
        /// </summary>
        public System.Windows.Forms.GroupBox gb_holidaylist;
        public System.Windows.Forms.TextBox tb_day;
        /// <summary>
        /// Read by the legality check, GetHolidayIndex and FillHolidayView, so its text must stay
        /// numeric for those paths to work.
        /// </summary>
        public System.Windows.Forms.TextBox tb_Index;
        public System.Windows.Forms.Label label1;
        public System.Windows.Forms.Button btn_del;
        public System.Windows.Forms.Button btn_new;
        public System.Windows.Forms.Button btn_modify;
        public System.Windows.Forms.Label labHintModifyInMeter;
        public System.Windows.Forms.GroupBox groupBox4;
        /// <summary>
        /// The regular date picker has no year field (ShowYear false); a disabled "*" combo stands
        /// in front of it.
        /// </summary>
        public CustomDatePicker cdp_holiday;
        public System.Windows.Forms.Button btn_delfrommeter;
        public System.Windows.Forms.Button btn_newtometer;
        public System.Windows.Forms.Button btn_accepttometer;
        public System.Windows.Forms.Label label11;
        /// <summary>
        /// Hidden and not read by any handler here; Day ID is entered in tb_day.
        /// </summary>
        public System.Windows.Forms.ComboBox cb_day;
        public System.Windows.Forms.ListView lv_holiday;
        public System.Windows.Forms.ColumnHeader columnHeader24;
        public System.Windows.Forms.ColumnHeader columnHeader3;
        public System.Windows.Forms.ColumnHeader columnHeader9;
        public System.Windows.Forms.ColumnHeader columnHeader11;
        public System.Windows.Forms.ColumnHeader columnHeader8;
        public System.Windows.Forms.ColumnHeader columnHeader10;
        public System.Windows.Forms.GroupBox groupBox18;
        public System.Windows.Forms.GroupBox groupBox1;
        public System.Windows.Forms.ListView lv_holiday_ir;
        public System.Windows.Forms.ColumnHeader columnHeader1;
        public System.Windows.Forms.ColumnHeader columnHeader2;
        public System.Windows.Forms.ColumnHeader columnHeader4;
        public System.Windows.Forms.ColumnHeader columnHeader5;
        public System.Windows.Forms.ColumnHeader columnHeader6;
        public System.Windows.Forms.ColumnHeader columnHeader7;
        public System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.TextBox tb_day_ir;
        /// <summary>
        /// Starts at "20", the first irregular index.
        /// </summary>
        public System.Windows.Forms.TextBox tb_Index_ir;
        public System.Windows.Forms.Label label2;
        public System.Windows.Forms.Button btn_del_ir;
        public System.Windows.Forms.Button btn_new_ir;
        public System.Windows.Forms.Button btn_modify_ir;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// The irregular date picker shows a year, unlike the regular one.
        /// </summary>
        public CustomDatePicker cdp_holiday_ir;
        public System.Windows.Forms.Button btn_delfrommeter_ir;
        public System.Windows.Forms.Button btn_newtometer_ir;
        public System.Windows.Forms.Button btn_accepttometer_ir;
        public System.Windows.Forms.Label label4;
        /// <summary>
        /// Hidden and not read by any handler here; the irregular Day ID is entered in tb_day_ir.
        /// </summary>
        public System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Splitter splitter1;
        /// <summary>
        /// Disabled and fixed at "*", shown as the regular side's year.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox2;
        private System.Windows.Forms.Label label5;

        /// <summary>
        /// Disposes the components container, and with it both context menus, before the base
        /// form's cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a bottom bar with the file and whole-table buttons, the Regular group
        /// docked left, a splitter, and the Irregular group filling the rest. It wires every
        /// handler, including Load. The modify and delete buttons start disabled until a row is
        /// selected.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.pnl_holiday = new System.Windows.Forms.Panel();
            this.btn_holexit = new System.Windows.Forms.Button();
            this.btn_readholiday = new System.Windows.Forms.Button();
            this.btn_setholiday = new System.Windows.Forms.Button();
            this.btn_loadholiday = new System.Windows.Forms.Button();
            this.btn_saveHoliday = new System.Windows.Forms.Button();
            this.cMSImport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.testToolStripMenuItemLoadfromXml_SmartXMLConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemLoadfromXml_Choosefile = new System.Windows.Forms.ToolStripMenuItem();
            this.cMSExport = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.testToolStripMenuItemSaveToXml_SmartXMLConfig = new System.Windows.Forms.ToolStripMenuItem();
            this.saveToXMLchoosePathAndNameToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gb_holidaylist = new System.Windows.Forms.GroupBox();
            this.tb_day = new System.Windows.Forms.TextBox();
            this.tb_Index = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_del = new System.Windows.Forms.Button();
            this.btn_new = new System.Windows.Forms.Button();
            this.btn_modify = new System.Windows.Forms.Button();
            this.labHintModifyInMeter = new System.Windows.Forms.Label();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.comboBox2 = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.cdp_holiday = new CustomDatePicker();
            this.btn_delfrommeter = new System.Windows.Forms.Button();
            this.btn_newtometer = new System.Windows.Forms.Button();
            this.btn_accepttometer = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.cb_day = new System.Windows.Forms.ComboBox();
            this.lv_holiday = new System.Windows.Forms.ListView();
            this.columnHeader24 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.groupBox18 = new System.Windows.Forms.GroupBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lv_holiday_ir = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tb_day_ir = new System.Windows.Forms.TextBox();
            this.tb_Index_ir = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_del_ir = new System.Windows.Forms.Button();
            this.btn_new_ir = new System.Windows.Forms.Button();
            this.btn_modify_ir = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.cdp_holiday_ir = new CustomDatePicker();
            this.btn_delfrommeter_ir = new System.Windows.Forms.Button();
            this.btn_newtometer_ir = new System.Windows.Forms.Button();
            this.btn_accepttometer_ir = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.pnl_holiday.SuspendLayout();
            this.cMSImport.SuspendLayout();
            this.cMSExport.SuspendLayout();
            this.gb_holidaylist.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.groupBox18.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnl_holiday
            // 
            this.pnl_holiday.Controls.Add(this.btn_holexit);
            this.pnl_holiday.Controls.Add(this.btn_readholiday);
            this.pnl_holiday.Controls.Add(this.btn_setholiday);
            this.pnl_holiday.Controls.Add(this.btn_loadholiday);
            this.pnl_holiday.Controls.Add(this.btn_saveHoliday);
            this.pnl_holiday.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnl_holiday.Location = new System.Drawing.Point(0, 485);
            this.pnl_holiday.Name = "pnl_holiday";
            this.pnl_holiday.Size = new System.Drawing.Size(797, 46);
            this.pnl_holiday.TabIndex = 3;
            // 
            // btn_holexit
            // 
            this.btn_holexit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_holexit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_holexit.Location = new System.Drawing.Point(653, 5);
            this.btn_holexit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_holexit.Name = "btn_holexit";
            this.btn_holexit.Size = new System.Drawing.Size(111, 38);
            this.btn_holexit.TabIndex = 2;
            this.btn_holexit.Text = "Exit";
            this.btn_holexit.UseVisualStyleBackColor = true;
            this.btn_holexit.Click += new System.EventHandler(this.btn_holexit_Click);
            // 
            // btn_readholiday
            // 
            this.btn_readholiday.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_readholiday.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_readholiday.Location = new System.Drawing.Point(407, 5);
            this.btn_readholiday.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_readholiday.Name = "btn_readholiday";
            this.btn_readholiday.Size = new System.Drawing.Size(111, 38);
            this.btn_readholiday.TabIndex = 0;
            this.btn_readholiday.Text = "Read";
            this.btn_readholiday.UseVisualStyleBackColor = true;
            this.btn_readholiday.Click += new System.EventHandler(this.btn_readholiday_Click);
            // 
            // btn_setholiday
            // 
            this.btn_setholiday.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_setholiday.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_setholiday.Location = new System.Drawing.Point(530, 5);
            this.btn_setholiday.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setholiday.Name = "btn_setholiday";
            this.btn_setholiday.Size = new System.Drawing.Size(111, 38);
            this.btn_setholiday.TabIndex = 1;
            this.btn_setholiday.Text = "Set to meter";
            this.btn_setholiday.UseVisualStyleBackColor = true;
            this.btn_setholiday.Click += new System.EventHandler(this.btn_setholiday_Click);
            // 
            // btn_loadholiday
            // 
            this.btn_loadholiday.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_loadholiday.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_loadholiday.Location = new System.Drawing.Point(134, 5);
            this.btn_loadholiday.Name = "btn_loadholiday";
            this.btn_loadholiday.Size = new System.Drawing.Size(111, 38);
            this.btn_loadholiday.TabIndex = 14;
            this.btn_loadholiday.Text = "Load from file";
            this.btn_loadholiday.UseVisualStyleBackColor = true;
            this.btn_loadholiday.Click += new System.EventHandler(this.btn_loadholiday_Click);
            // 
            // btn_saveHoliday
            // 
            this.btn_saveHoliday.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_saveHoliday.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_saveHoliday.Location = new System.Drawing.Point(14, 5);
            this.btn_saveHoliday.Name = "btn_saveHoliday";
            this.btn_saveHoliday.Size = new System.Drawing.Size(111, 38);
            this.btn_saveHoliday.TabIndex = 13;
            this.btn_saveHoliday.Text = "Save to file";
            this.btn_saveHoliday.UseVisualStyleBackColor = true;
            this.btn_saveHoliday.Click += new System.EventHandler(this.btn_saveHoliday_Click);
            // 
            // cMSImport
            // 
            this.cMSImport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItemLoadfromXml_SmartXMLConfig,
            this.toolStripMenuItemLoadfromXml_Choosefile});
            this.cMSImport.Name = "cMSExport";
            this.cMSImport.Size = new System.Drawing.Size(441, 48);
            // 
            // testToolStripMenuItemLoadfromXml_SmartXMLConfig
            // 
            this.testToolStripMenuItemLoadfromXml_SmartXMLConfig.Name = "testToolStripMenuItemLoadfromXml_SmartXMLConfig";
            this.testToolStripMenuItemLoadfromXml_SmartXMLConfig.Size = new System.Drawing.Size(440, 22);
            this.testToolStripMenuItemLoadfromXml_SmartXMLConfig.Text = "Load from SmartXMLConfig.xml(Default Path:...\\SmartSet Data)";
            this.testToolStripMenuItemLoadfromXml_SmartXMLConfig.Click += new System.EventHandler(this.testToolStripMenuItemLoadfromXml_SmartXMLConfig_Click);
            // 
            // toolStripMenuItemLoadfromXml_Choosefile
            // 
            this.toolStripMenuItemLoadfromXml_Choosefile.Name = "toolStripMenuItemLoadfromXml_Choosefile";
            this.toolStripMenuItemLoadfromXml_Choosefile.Size = new System.Drawing.Size(440, 22);
            this.toolStripMenuItemLoadfromXml_Choosefile.Text = "Load from XML(by choose file)";
            this.toolStripMenuItemLoadfromXml_Choosefile.Click += new System.EventHandler(this.toolStripMenuItemLoadfromXml_Choosefile_Click);
            // 
            // cMSExport
            // 
            this.cMSExport.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.testToolStripMenuItemSaveToXml_SmartXMLConfig,
            this.saveToXMLchoosePathAndNameToolStripMenuItem});
            this.cMSExport.Name = "cMSExport";
            this.cMSExport.Size = new System.Drawing.Size(423, 48);
            // 
            // testToolStripMenuItemSaveToXml_SmartXMLConfig
            // 
            this.testToolStripMenuItemSaveToXml_SmartXMLConfig.Name = "testToolStripMenuItemSaveToXml_SmartXMLConfig";
            this.testToolStripMenuItemSaveToXml_SmartXMLConfig.Size = new System.Drawing.Size(422, 22);
            this.testToolStripMenuItemSaveToXml_SmartXMLConfig.Text = "Save to SmartXMLConfig.xml(Default Path:...\\SmartSet Data)";
            this.testToolStripMenuItemSaveToXml_SmartXMLConfig.Click += new System.EventHandler(this.testToolStripMenuItemSaveToXml_SmartXMLConfig_Click);
            // 
            // saveToXMLchoosePathAndNameToolStripMenuItem
            // 
            this.saveToXMLchoosePathAndNameToolStripMenuItem.Name = "saveToXMLchoosePathAndNameToolStripMenuItem";
            this.saveToXMLchoosePathAndNameToolStripMenuItem.Size = new System.Drawing.Size(422, 22);
            this.saveToXMLchoosePathAndNameToolStripMenuItem.Text = "Save to XML(choose Path and Name)";
            this.saveToXMLchoosePathAndNameToolStripMenuItem.Click += new System.EventHandler(this.saveToXMLchoosePathAndNameToolStripMenuItem_Click);
            // 
            // gb_holidaylist
            // 
            this.gb_holidaylist.Controls.Add(this.tb_day);
            this.gb_holidaylist.Controls.Add(this.tb_Index);
            this.gb_holidaylist.Controls.Add(this.label1);
            this.gb_holidaylist.Controls.Add(this.btn_del);
            this.gb_holidaylist.Controls.Add(this.btn_new);
            this.gb_holidaylist.Controls.Add(this.btn_modify);
            this.gb_holidaylist.Controls.Add(this.labHintModifyInMeter);
            this.gb_holidaylist.Controls.Add(this.groupBox4);
            this.gb_holidaylist.Controls.Add(this.btn_delfrommeter);
            this.gb_holidaylist.Controls.Add(this.btn_newtometer);
            this.gb_holidaylist.Controls.Add(this.btn_accepttometer);
            this.gb_holidaylist.Controls.Add(this.label11);
            this.gb_holidaylist.Controls.Add(this.cb_day);
            this.gb_holidaylist.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gb_holidaylist.Location = new System.Drawing.Point(3, 274);
            this.gb_holidaylist.Name = "gb_holidaylist";
            this.gb_holidaylist.Size = new System.Drawing.Size(336, 208);
            this.gb_holidaylist.TabIndex = 4;
            this.gb_holidaylist.TabStop = false;
            this.gb_holidaylist.Text = "holiday-list";
            // 
            // tb_day
            // 
            this.tb_day.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_day.Location = new System.Drawing.Point(205, 19);
            this.tb_day.Name = "tb_day";
            this.tb_day.Size = new System.Drawing.Size(68, 22);
            this.tb_day.TabIndex = 111;
            this.tb_day.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Index_KeyPress);
            // 
            // tb_Index
            // 
            this.tb_Index.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Index.Location = new System.Drawing.Point(55, 22);
            this.tb_Index.Name = "tb_Index";
            this.tb_Index.Size = new System.Drawing.Size(68, 22);
            this.tb_Index.TabIndex = 110;
            this.tb_Index.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Index_KeyPress);
            // 
            // label1
            // 
            this.label1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(4, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 16);
            this.label1.TabIndex = 109;
            this.label1.Text = "Index:";
            // 
            // btn_del
            // 
            this.btn_del.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_del.Enabled = false;
            this.btn_del.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_del.Location = new System.Drawing.Point(180, 50);
            this.btn_del.Name = "btn_del";
            this.btn_del.Size = new System.Drawing.Size(70, 31);
            this.btn_del.TabIndex = 6;
            this.btn_del.Text = "Delete";
            this.btn_del.UseVisualStyleBackColor = true;
            this.btn_del.Click += new System.EventHandler(this.btn_del_Click);
            // 
            // btn_new
            // 
            this.btn_new.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_new.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_new.Location = new System.Drawing.Point(36, 50);
            this.btn_new.Name = "btn_new";
            this.btn_new.Size = new System.Drawing.Size(70, 31);
            this.btn_new.TabIndex = 114;
            this.btn_new.Text = "New";
            this.btn_new.UseVisualStyleBackColor = true;
            this.btn_new.Click += new System.EventHandler(this.btn_new_Click);
            // 
            // btn_modify
            // 
            this.btn_modify.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_modify.Enabled = false;
            this.btn_modify.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_modify.Location = new System.Drawing.Point(108, 50);
            this.btn_modify.Name = "btn_modify";
            this.btn_modify.Size = new System.Drawing.Size(70, 31);
            this.btn_modify.TabIndex = 5;
            this.btn_modify.Text = "Modify";
            this.btn_modify.UseVisualStyleBackColor = true;
            this.btn_modify.Click += new System.EventHandler(this.btn_modify_Click);
            // 
            // labHintModifyInMeter
            // 
            this.labHintModifyInMeter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.labHintModifyInMeter.AutoSize = true;
            this.labHintModifyInMeter.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.labHintModifyInMeter.Location = new System.Drawing.Point(-1, 190);
            this.labHintModifyInMeter.Name = "labHintModifyInMeter";
            this.labHintModifyInMeter.Size = new System.Drawing.Size(172, 16);
            this.labHintModifyInMeter.TabIndex = 108;
            this.labHintModifyInMeter.Text = "* Modify holiday list in meter";
            this.labHintModifyInMeter.Visible = false;
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox4.Controls.Add(this.comboBox2);
            this.groupBox4.Controls.Add(this.label5);
            this.groupBox4.Controls.Add(this.cdp_holiday);
            this.groupBox4.Location = new System.Drawing.Point(5, 82);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(293, 66);
            this.groupBox4.TabIndex = 112;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Date";
            // 
            // comboBox2
            // 
            this.comboBox2.Enabled = false;
            this.comboBox2.FormattingEnabled = true;
            this.comboBox2.Location = new System.Drawing.Point(16, 36);
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.Size = new System.Drawing.Size(58, 24);
            this.comboBox2.TabIndex = 115;
            this.comboBox2.Text = "*";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.Location = new System.Drawing.Point(25, 15);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(31, 15);
            this.label5.TabIndex = 115;
            this.label5.Text = "Year";
            // 
            // cdp_holiday
            // 
            this.cdp_holiday.DayWildCard = true;
            this.cdp_holiday.HourWildCard = true;
            this.cdp_holiday.ispersion = false;
            this.cdp_holiday.Location = new System.Drawing.Point(62, 15);
            this.cdp_holiday.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdp_holiday.MaxDay = 31;
            this.cdp_holiday.MinWildCard = true;
            this.cdp_holiday.Name = "cdp_holiday";
            this.cdp_holiday.ShowDay = true;
            this.cdp_holiday.ShowMonth = true;
            this.cdp_holiday.ShowMonthFD = false;
            this.cdp_holiday.ShowMonthFE = false;
            this.cdp_holiday.ShowTime = false;
            this.cdp_holiday.ShowWeek = true;
            this.cdp_holiday.ShowYear = false;
            this.cdp_holiday.Size = new System.Drawing.Size(212, 53);
            this.cdp_holiday.TabIndex = 113;
            this.cdp_holiday.YearNumber = 150;
            this.cdp_holiday.YearStart = 2012;
            // 
            // btn_delfrommeter
            // 
            this.btn_delfrommeter.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_delfrommeter.Enabled = false;
            this.btn_delfrommeter.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_delfrommeter.Location = new System.Drawing.Point(214, 154);
            this.btn_delfrommeter.Name = "btn_delfrommeter";
            this.btn_delfrommeter.Size = new System.Drawing.Size(98, 33);
            this.btn_delfrommeter.TabIndex = 3;
            this.btn_delfrommeter.Text = "Del from meter";
            this.btn_delfrommeter.UseVisualStyleBackColor = true;
            this.btn_delfrommeter.Click += new System.EventHandler(this.btn_delfrommeter_Click);
            // 
            // btn_newtometer
            // 
            this.btn_newtometer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_newtometer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_newtometer.Location = new System.Drawing.Point(2, 154);
            this.btn_newtometer.Name = "btn_newtometer";
            this.btn_newtometer.Size = new System.Drawing.Size(98, 33);
            this.btn_newtometer.TabIndex = 1;
            this.btn_newtometer.Text = "New to meter";
            this.btn_newtometer.UseVisualStyleBackColor = true;
            this.btn_newtometer.Click += new System.EventHandler(this.btn_newtometer_Click);
            // 
            // btn_accepttometer
            // 
            this.btn_accepttometer.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_accepttometer.Enabled = false;
            this.btn_accepttometer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_accepttometer.Location = new System.Drawing.Point(108, 154);
            this.btn_accepttometer.Name = "btn_accepttometer";
            this.btn_accepttometer.Size = new System.Drawing.Size(98, 33);
            this.btn_accepttometer.TabIndex = 2;
            this.btn_accepttometer.Text = "Modify to meter";
            this.btn_accepttometer.UseVisualStyleBackColor = true;
            this.btn_accepttometer.Click += new System.EventHandler(this.btn_accepttometer_Click);
            // 
            // label11
            // 
            this.label11.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label11.Location = new System.Drawing.Point(142, 22);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(57, 16);
            this.label11.TabIndex = 103;
            this.label11.Text = "Day ID:";
            // 
            // cb_day
            // 
            this.cb_day.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.cb_day.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cb_day.FormattingEnabled = true;
            this.cb_day.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cb_day.Location = new System.Drawing.Point(227, 10);
            this.cb_day.Name = "cb_day";
            this.cb_day.Size = new System.Drawing.Size(68, 24);
            this.cb_day.TabIndex = 0;
            this.cb_day.Visible = false;
            // 
            // lv_holiday
            // 
            this.lv_holiday.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader24,
            this.columnHeader3,
            this.columnHeader9,
            this.columnHeader11,
            this.columnHeader8,
            this.columnHeader10});
            this.lv_holiday.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_holiday.FullRowSelect = true;
            this.lv_holiday.GridLines = true;
            this.lv_holiday.HideSelection = false;
            this.lv_holiday.Location = new System.Drawing.Point(3, 18);
            this.lv_holiday.Name = "lv_holiday";
            this.lv_holiday.Size = new System.Drawing.Size(336, 256);
            this.lv_holiday.TabIndex = 0;
            this.lv_holiday.UseCompatibleStateImageBehavior = false;
            this.lv_holiday.View = System.Windows.Forms.View.Details;
            this.lv_holiday.SelectedIndexChanged += new System.EventHandler(this.lv_holiday_SelectedIndexChanged);
            // 
            // columnHeader24
            // 
            this.columnHeader24.Text = "Index";
            this.columnHeader24.Width = 45;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Day ID";
            this.columnHeader3.Width = 88;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Year";
            this.columnHeader9.Width = 53;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Month";
            this.columnHeader11.Width = 69;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Day";
            this.columnHeader8.Width = 46;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Week";
            this.columnHeader10.Width = 57;
            // 
            // groupBox18
            // 
            this.groupBox18.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox18.Controls.Add(this.lv_holiday);
            this.groupBox18.Controls.Add(this.gb_holidaylist);
            this.groupBox18.Dock = System.Windows.Forms.DockStyle.Left;
            this.groupBox18.Location = new System.Drawing.Point(0, 0);
            this.groupBox18.Name = "groupBox18";
            this.groupBox18.Size = new System.Drawing.Size(342, 485);
            this.groupBox18.TabIndex = 5;
            this.groupBox18.TabStop = false;
            this.groupBox18.Text = "Regular";
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox1.Controls.Add(this.lv_holiday_ir);
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(342, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(455, 485);
            this.groupBox1.TabIndex = 6;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Irregular";
            // 
            // lv_holiday_ir
            // 
            this.lv_holiday_ir.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lv_holiday_ir.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_holiday_ir.FullRowSelect = true;
            this.lv_holiday_ir.GridLines = true;
            this.lv_holiday_ir.HideSelection = false;
            this.lv_holiday_ir.Location = new System.Drawing.Point(3, 18);
            this.lv_holiday_ir.Name = "lv_holiday_ir";
            this.lv_holiday_ir.Size = new System.Drawing.Size(449, 256);
            this.lv_holiday_ir.TabIndex = 0;
            this.lv_holiday_ir.UseCompatibleStateImageBehavior = false;
            this.lv_holiday_ir.View = System.Windows.Forms.View.Details;
            this.lv_holiday_ir.SelectedIndexChanged += new System.EventHandler(this.lv_holiday_ir_SelectedIndexChanged);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Index";
            this.columnHeader1.Width = 45;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Day ID";
            this.columnHeader2.Width = 92;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Year";
            this.columnHeader4.Width = 53;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Month";
            this.columnHeader5.Width = 93;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Day";
            this.columnHeader6.Width = 46;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Week";
            this.columnHeader7.Width = 57;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tb_day_ir);
            this.groupBox2.Controls.Add(this.tb_Index_ir);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.btn_del_ir);
            this.groupBox2.Controls.Add(this.btn_new_ir);
            this.groupBox2.Controls.Add(this.btn_modify_ir);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.groupBox3);
            this.groupBox2.Controls.Add(this.btn_delfrommeter_ir);
            this.groupBox2.Controls.Add(this.btn_newtometer_ir);
            this.groupBox2.Controls.Add(this.btn_accepttometer_ir);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.comboBox1);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.groupBox2.Location = new System.Drawing.Point(3, 274);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(449, 208);
            this.groupBox2.TabIndex = 4;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "holiday-list";
            // 
            // tb_day_ir
            // 
            this.tb_day_ir.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_day_ir.Location = new System.Drawing.Point(255, 19);
            this.tb_day_ir.Name = "tb_day_ir";
            this.tb_day_ir.Size = new System.Drawing.Size(68, 22);
            this.tb_day_ir.TabIndex = 111;
            this.tb_day_ir.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Index_KeyPress);
            // 
            // tb_Index_ir
            // 
            this.tb_Index_ir.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.tb_Index_ir.Location = new System.Drawing.Point(105, 22);
            this.tb_Index_ir.Name = "tb_Index_ir";
            this.tb_Index_ir.Size = new System.Drawing.Size(68, 22);
            this.tb_Index_ir.TabIndex = 110;
            this.tb_Index_ir.Text = "20";
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(54, 22);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(57, 16);
            this.label2.TabIndex = 109;
            this.label2.Text = "Index:";
            // 
            // btn_del_ir
            // 
            this.btn_del_ir.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_del_ir.Enabled = false;
            this.btn_del_ir.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_del_ir.Location = new System.Drawing.Point(230, 50);
            this.btn_del_ir.Name = "btn_del_ir";
            this.btn_del_ir.Size = new System.Drawing.Size(70, 31);
            this.btn_del_ir.TabIndex = 6;
            this.btn_del_ir.Text = "Delete";
            this.btn_del_ir.UseVisualStyleBackColor = true;
            this.btn_del_ir.Click += new System.EventHandler(this.btn_del_ir_Click);
            // 
            // btn_new_ir
            // 
            this.btn_new_ir.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_new_ir.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_new_ir.Location = new System.Drawing.Point(86, 50);
            this.btn_new_ir.Name = "btn_new_ir";
            this.btn_new_ir.Size = new System.Drawing.Size(70, 31);
            this.btn_new_ir.TabIndex = 114;
            this.btn_new_ir.Text = "New";
            this.btn_new_ir.UseVisualStyleBackColor = true;
            this.btn_new_ir.Click += new System.EventHandler(this.btn_new_ir_Click);
            // 
            // btn_modify_ir
            // 
            this.btn_modify_ir.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_modify_ir.Enabled = false;
            this.btn_modify_ir.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_modify_ir.Location = new System.Drawing.Point(158, 50);
            this.btn_modify_ir.Name = "btn_modify_ir";
            this.btn_modify_ir.Size = new System.Drawing.Size(70, 31);
            this.btn_modify_ir.TabIndex = 5;
            this.btn_modify_ir.Text = "Modify";
            this.btn_modify_ir.UseVisualStyleBackColor = true;
            this.btn_modify_ir.Click += new System.EventHandler(this.btn_modify_ir_Click);
            // 
            // label3
            // 
            this.label3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.label3.Location = new System.Drawing.Point(49, 190);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(172, 16);
            this.label3.TabIndex = 108;
            this.label3.Text = "* Modify holiday list in meter";
            this.label3.Visible = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.groupBox3.Controls.Add(this.cdp_holiday_ir);
            this.groupBox3.Location = new System.Drawing.Point(55, 82);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(293, 66);
            this.groupBox3.TabIndex = 112;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Date";
            // 
            // cdp_holiday_ir
            // 
            this.cdp_holiday_ir.DayWildCard = true;
            this.cdp_holiday_ir.HourWildCard = true;
            this.cdp_holiday_ir.ispersion = false;
            this.cdp_holiday_ir.Location = new System.Drawing.Point(-4, 15);
            this.cdp_holiday_ir.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.cdp_holiday_ir.MaxDay = 31;
            this.cdp_holiday_ir.MinWildCard = true;
            this.cdp_holiday_ir.Name = "cdp_holiday_ir";
            this.cdp_holiday_ir.ShowDay = true;
            this.cdp_holiday_ir.ShowMonth = true;
            this.cdp_holiday_ir.ShowMonthFD = false;
            this.cdp_holiday_ir.ShowMonthFE = false;
            this.cdp_holiday_ir.ShowTime = false;
            this.cdp_holiday_ir.ShowWeek = true;
            this.cdp_holiday_ir.ShowYear = true;
            this.cdp_holiday_ir.Size = new System.Drawing.Size(278, 53);
            this.cdp_holiday_ir.TabIndex = 113;
            this.cdp_holiday_ir.YearNumber = 150;
            this.cdp_holiday_ir.YearStart = 2012;
            // 
            // btn_delfrommeter_ir
            // 
            this.btn_delfrommeter_ir.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_delfrommeter_ir.Enabled = false;
            this.btn_delfrommeter_ir.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_delfrommeter_ir.Location = new System.Drawing.Point(264, 154);
            this.btn_delfrommeter_ir.Name = "btn_delfrommeter_ir";
            this.btn_delfrommeter_ir.Size = new System.Drawing.Size(98, 33);
            this.btn_delfrommeter_ir.TabIndex = 3;
            this.btn_delfrommeter_ir.Text = "Del from meter";
            this.btn_delfrommeter_ir.UseVisualStyleBackColor = true;
            this.btn_delfrommeter_ir.Click += new System.EventHandler(this.btn_delfrommeter_ir_Click);
            // 
            // btn_newtometer_ir
            // 
            this.btn_newtometer_ir.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_newtometer_ir.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_newtometer_ir.Location = new System.Drawing.Point(52, 154);
            this.btn_newtometer_ir.Name = "btn_newtometer_ir";
            this.btn_newtometer_ir.Size = new System.Drawing.Size(98, 33);
            this.btn_newtometer_ir.TabIndex = 1;
            this.btn_newtometer_ir.Text = "New to meter";
            this.btn_newtometer_ir.UseVisualStyleBackColor = true;
            this.btn_newtometer_ir.Click += new System.EventHandler(this.btn_newtometer_ir_Click);
            // 
            // btn_accepttometer_ir
            // 
            this.btn_accepttometer_ir.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.btn_accepttometer_ir.Enabled = false;
            this.btn_accepttometer_ir.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btn_accepttometer_ir.Location = new System.Drawing.Point(158, 154);
            this.btn_accepttometer_ir.Name = "btn_accepttometer_ir";
            this.btn_accepttometer_ir.Size = new System.Drawing.Size(98, 33);
            this.btn_accepttometer_ir.TabIndex = 2;
            this.btn_accepttometer_ir.Text = "Modify to meter";
            this.btn_accepttometer_ir.UseVisualStyleBackColor = true;
            this.btn_accepttometer_ir.Click += new System.EventHandler(this.btn_accepttometer_ir_Click);
            // 
            // label4
            // 
            this.label4.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(192, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(57, 16);
            this.label4.TabIndex = 103;
            this.label4.Text = "Day ID:";
            // 
            // comboBox1
            // 
            this.comboBox1.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.comboBox1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.comboBox1.Location = new System.Drawing.Point(277, 10);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(68, 24);
            this.comboBox1.TabIndex = 0;
            this.comboBox1.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(342, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(5, 485);
            this.splitter1.TabIndex = 7;
            this.splitter1.TabStop = false;
            // 
            // CamelHolidayForm
            // 
            this.ClientSize = new System.Drawing.Size(797, 531);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox18);
            this.Controls.Add(this.pnl_holiday);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CamelHolidayForm";
            this.Load += new System.EventHandler(this.HolidayForm_Load);
            this.pnl_holiday.ResumeLayout(false);
            this.cMSImport.ResumeLayout(false);
            this.cMSExport.ResumeLayout(false);
            this.gb_holidaylist.ResumeLayout(false);
            this.gb_holidaylist.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.groupBox18.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
