/*
 * Exports meter readings and list-control contents to files. ListView data can go to CSV, padded
 * text, XML, PDF (through iTextSharp) or Excel, and meter data is written into preset cells of the
 * workbook templates in the program's Template folder through ExcelWrite. The list exports walk
 * the visible columns (width above zero) and each item's sub-items. The template exports open a
 * template, fill its sections from top to bottom, then save it or convert it to PDF. A section
 * that grows by copying a row downward calls AdjustRows, which moves this instance's row-anchor
 * fields for every later section, so section order and the shared anchors must stay in step.
 * Progress and status go out through the optional callbacks, and the public bCancel flag is polled
 * to stop a template export early.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Data;
using System.Drawing;
using System.IO;
using SmartSet.Forms.ConcentratorTest;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Configure;
using SmartSet.Forms.Tallenor.ClassLib;
using SmartSet.Forms.DbAcs;
using SmartSet.Forms.TUNA;
using Melsazo.DLMS;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using NPOI.HSSF.UserModel;
using NPOI.SS.Util;
using itextsharp = iTextSharp;


namespace SmartSet.Forms.Read
{
    /// <summary>
    /// Besides the two callbacks and the cancel flag, the instance holds only template layout
    /// fields. AdjustRows changes the row fields during an export, and they keep the shifted values
    /// afterwards. A later template export on the same instance therefore starts from where the
    /// previous one left them.
    /// </summary>
    public class ExportExcelClass
    {
        /// <summary>
        /// Optional progress callback. The list and object exports pass 1 per item of each visible
        /// column or per access row, template sections pass 5, and most exports pass 0 when they
        /// end. A null value skips every call.
        /// </summary>
        public DelegateProgress onDelegateProgress;
        /// <summary>
        /// Optional status callback. ShowStatusText uses it to name the template section being
        /// written; when it is null no messages are sent.
        /// </summary>
        public DelegateRecv onDelegateText;
        /// <summary>
        /// Cancel flag. The template exports poll it before each section and the section writers
        /// poll it between rows. When the check before a section sees it, the export returns false
        /// before SaveAs or ConvertToPDF runs.
        /// </summary>
        public bool bCancel;
        
        const int basicCol1 = 4;//-basic status export column
        const int basicCol2 = 11;//-basic status export column
        /// <summary>
        /// Rows meterParameterRow to basicStatusRow - 1, columns 1 to 15, form the parameter block
        /// that is hidden when meter parameters are not exported.
        /// </summary>
        int meterParameterRow = 3;//-common parameter export start index
        /// <summary>
        /// Each Point is used as (row, column): X is passed to WriteCell as the row and Y as the
        /// column, so this cell is row 5, column 4.
        /// </summary>
        Point meterTypePos = new Point(5, 4);
        Point firmwareVerPos = new Point(6, 4);
        Point demandCapturePeriodPos = new Point(7, 4);
        Point loadProfileCapturePeriodPos = new Point(8, 4);
        Point billingDayPos = new Point(9, 4);
        Point manufactureNamePos = new Point(5, basicCol2);
        Point manufactureYearPos = new Point(6, basicCol2);
        Point ctRatioPos = new Point(7, basicCol2);
        Point ptRatioPos = new Point(8, basicCol2);
        /// <summary>
        /// Rows basicStatusRow to tariffRow - 1 form the block that is hidden when basic status is
        /// not exported.
        /// </summary>
        int basicStatusRow = 10;//-basic status export start index
        Point meterDateTimePos = new Point(12, 4);
        /// <summary>
        /// The anchors from here down are template rows. AdjustRows adds the number of inserted
        /// rows to every anchor below the section that grew, and the Hide calls use the anchors as
        /// section bounds. They must stay in ascending order, as they are here (26 up to 69).
        /// </summary>
        int tariffRow = 26;//-tariff start row
        int billingDataRow = 29;//-billing start row
        int activeEnergyDataRow = 32;//-active energy data start row
        int reactiveEnergyDataRow = 35;//-reactive dnergy data start row
        int appEnergyDataRow = 38;//-apparent energy data start row 
        int mdActiveDataRow = 41;//-md active data start row 
        int mdAppDataRow = 44;//-md apparent data start row 
        int powerFactorDataRow = 47;//-power factor start row
        int loadprofileRow = 48;//-loadprofile data start row
        int logFileRow = 51;//-log file start row
        /// <summary>
        /// voltageDataRow through nonRollDataRow are the rows of the six event-log sections filled
        /// by WriteLogFileToExcel, three rows apart in the unshifted template.
        /// </summary>
        int voltageDataRow = 54;
        int currentDataRow = 57;
        int powerFailDataRow = 60;
        int transactionDataRow = 63;
        int otherDataRow = 66;
        int nonRollDataRow = 69;

        /// <summary>
        /// These are keys into EventLogsClass.EventLogList, held in the hex form.
        /// WriteLogFileToExcel pairs each one with the data-row field of the matching name.
        /// </summary>
        string voltageObis = "0000636200FF";
        string currentObis = "0000636201FF";
        string powerFailObis = "0000636202FF";
        string transationObis = "0000636203FF";
        string otherObis = "0000636204FF";
        string nonRollObis = "0000636205FF";

        /// <summary>
        /// Column numbers inside the billing and load profile sections. Column 1 takes the period
        /// label (Current, History1, ...), column 2 the date, column 3 the total, and T1 to T8 go
        /// to columns 4 to 15.
        /// </summary>
        int loadProfileTimeCol = 2;
        int periodCol = 1;
        int billingDateTimeCol = 2;
        int totalCol = 3;
        int t1Col = 4;
        int t2Col = 5;
        int t3Col = 6;
        int t4Col = 7;
        /// <summary>
        /// From T5 on the tariff columns step by two, so the written cells are 9, 11, 13 and 15 and
        /// the columns between them are left as the template has them.
        /// </summary>
        int t5Col = 9;
        int t6Col = 11;
        int t7Col = 13;
        int t8Col = 15;

        /// <summary>
        /// objectListRow is the row of AccessRight.xls that ExportObjectListToExcel copies for each
        /// entry. It is also the first row written on both sheets.
        /// </summary>
        int objectListRow = 2;
        /// <summary>
        /// These sheet names must match the sheets in AccessRight.xls, since Copy and SetCellValue
        /// address the sheets by name.
        /// </summary>
        string attributeSheetName = "Attribute";
        string methodSheetName = "Method";

        /// <summary>
        /// Stores the progress callback. onDelegateText stays null until the caller sets it.
        /// </summary>
        public ExportExcelClass(DelegateProgress ondelegateprogress)
        {
            this.onDelegateProgress = ondelegateprogress;
        }

        /// <summary>
        /// Leaves both callbacks null, so every progress and status report is skipped until the
        /// caller assigns them.
        /// </summary>
        public ExportExcelClass()
        {
        }

        /// <summary>
        /// export list to excel
        /// </summary>
        /// <param name="listview"></param>
        public bool ExportListViewToExcel(ListView listview, string title)
        {
            try
            {
                if (listview != null)
                {
                    SaveFileDialog dialog = new SaveFileDialog();
                    // The suggested name is the title followed by the current time in yyyy-MM-dd
                    // HHmmss form inside parentheses, ending in .xls.
                    dialog.FileName = title + "(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").xls";
                    dialog.DefaultExt = "xls";
                    dialog.Filter = "Excel files (*.xls)|*.xls";
                    dialog.InitialDirectory = Application.StartupPath;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        // A confirmed dialog hands off to ExportListView with width 15, which
                        // needs Excel through ExcelWrite. A null list or a cancelled dialog
                        // returns false.
                        return ExportListView(listview, dialog.FileName, 15);
                    }
                    return false;
                }
                return false;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// 导出列表数据到Excel,Csv,Txt中
        /// </summary>
        /// <param name="listview">list控件</param>
        /// <param name="title">要显示的表名</param>
        public bool ExportListViewToExcelorCSVorTXT(ListView listview, string title)
        {
            try
            {
                if (listview == null)
                    return false;
                bool bSuc = false;
                // The last export folder is kept in the configuration INI file, in section Other
                // under the key ExportFilePath. A stored folder that no longer exists falls back
                // to the application folder.
                IniFile iniFile = new IniFile(Global.ConfigIniFilePath);
                string sDefaultPath = iniFile.ReadString("Other", "ExportFilePath", Application.StartupPath);

                SaveFileDialog dialog = new SaveFileDialog();
                dialog.InitialDirectory = System.IO.Directory.Exists(sDefaultPath) ? sDefaultPath : Application.StartupPath;
                // Global.IsBeryl06Version only changes which format is listed first and becomes
                // the default. The same three formats are offered either way.
                if (Global.IsBeryl06Version)
                {
                    dialog.DefaultExt = "txt";
                    dialog.Filter = "TXT files (*.txt)|*.txt|CSV files (*.csv)|*.csv|Excel files (*.xls)|*.xls"; 
                }
                else
                {
                    dialog.DefaultExt = "csv";
                    dialog.Filter = "CSV files (*.csv)|*.csv|Excel files (*.xls)|*.xls|TXT files (*.txt)|*.txt";
                }
                // No extension is given here. The dialog appends the extension of the selected
                // filter or DefaultExt, and the switch below reads that extension.
                dialog.FileName = title + "(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ")";

                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // Dispatch reads the last three characters of the path and is case-sensitive.
                    // Any other ending, including an upper-case one, goes to
                    // ExportListViewToCSVorTXT, which still sends names ending in txt in any case
                    // to the text writer.
                    switch (dialog.FileName.Substring(dialog.FileName.Length - 3))
                    {
                        case "csv":
                            bSuc = this.ExportListViewToCSVorTXT(listview, dialog.FileName);
                            break;
                        case "txt":
                            bSuc = this.ExportListViewToTXT(listview, dialog.FileName);
                            break;
                        case "xls":
                            // The xls branch uses ExportListView with its default column width of
                            // 15.
                            bSuc = this.ExportListView(listview, dialog.FileName);
                            break;
                        default:
                            bSuc = this.ExportListViewToCSVorTXT(listview, dialog.FileName);
                            break;
                    }
                    // On a file path, DirectoryInfo.Parent is the folder holding the file. That
                    // folder is stored as the next default even when the export returned false.
                    DirectoryInfo directoryInfo = new DirectoryInfo(dialog.FileName);
                    iniFile.WriteString("Other", "ExportFilePath", directoryInfo.Parent.FullName);

                    return bSuc;
                }
                return false;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Asks for a target file and writes the whole DataTable as UTF-8 CSV: a quoted header line
        /// of column names, then one quoted line per row. The chosen extension does not change the
        /// format, so a .txt or .xls name still receives CSV text. Returns false when dt is null,
        /// the dialog is cancelled or writing throws, and true otherwise.
        /// </summary>
        public bool ExportDataTableToCSV(DataTable dt, string title)
        {
            if (dt == null)
                return false;

            // Uses the same remembered-folder and filter logic as ExportListViewToExcelorCSVorTXT.
            IniFile iniFile = new IniFile(Global.ConfigIniFilePath);
            string sDefaultPath = iniFile.ReadString("Other", "ExportFilePath", Application.StartupPath);

            SaveFileDialog dialog = new SaveFileDialog();
            dialog.InitialDirectory = System.IO.Directory.Exists(sDefaultPath) ? sDefaultPath : Application.StartupPath;
            if (Global.IsBeryl06Version)
            {
                dialog.DefaultExt = "txt";
                dialog.Filter = "TXT files (*.txt)|*.txt|CSV files (*.csv)|*.csv|Excel files (*.xls)|*.xls";
            }
            else
            {
                dialog.DefaultExt = "csv";
                dialog.Filter = "CSV files (*.csv)|*.csv|Excel files (*.xls)|*.xls|TXT files (*.txt)|*.txt";
            }
            dialog.FileName = title + "(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ")";

            if (dialog.ShowDialog() != DialogResult.OK)
                return false;

            //检查要要导出数据的文件夹是否存在，如果不存在则直接创建一个。
            string directoryName = Path.GetDirectoryName(dialog.FileName);
            // A missing folder is created so that the FileStream below can open the file.
            if (!Directory.Exists(directoryName))
                Directory.CreateDirectory(directoryName);
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                // FileMode.Create replaces an existing file of the same name.
                FileStream fs = new FileStream(dialog.FileName, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
                string data = "";
                //写出列名称
                for (int i = 0; i < dt.Columns.Count; i++)
                {
                    // Each column name is wrapped in double quotes and followed by a comma, so the
                    // line ends with a trailing comma; the data lines have the same shape.
                    data += "\"" + dt.Columns[i].ColumnName + "\"" + ",";
                }
                // The header is skipped when removing the commas leaves nothing, which happens
                // only when the table has no columns. A column with an empty name still leaves the
                // two quote characters, so its header is written.
                if (!string.IsNullOrEmpty(data.Replace(",", "")))
                    sw.Write(data + Environment.NewLine);

                //写出各行数据
                string str = string.Empty;
                for (int i = 0; i < dt.Rows.Count; i++)
                {
                    str = string.Empty;
                    for (int j = 0; j < dt.Columns.Count; j++)
                    {
                        // Each value is concatenated through its ToString text, so a DBNull cell
                        // becomes an empty quoted field.
                        str += "\"" + dt.Rows[i].ItemArray[j] + "\",";
                    }
                    sw.Write(str + Environment.NewLine);
                }
                sw.Flush();
                sw.Close();
                fs.Close();
            }
            catch (Exception exp)
            {
                return false;
            }
            finally
            {
                // The finally block runs on success and on failure. It resets progress to 0 and
                // restores the cursor.
                if (onDelegateProgress != null)
                    onDelegateProgress(0);
                Cursor.Current = Cursors.Default;
            }

            // This is reached only after a successful write, so a failed export keeps the
            // previously remembered folder.
            DirectoryInfo directoryInfo = new DirectoryInfo(dialog.FileName);
            iniFile.WriteString("Other", "ExportFilePath", directoryInfo.Parent.FullName);

            return true;
        }

        /// <summary>
        /// 导出列表数据到CSV中
        /// </summary>
        /// <param name="listview">list控件</param>
        /// <param name="filename">要显示的路径</param>
        public bool ExportListViewToCSVorTXT(ListView listview, string filename)
        {
            if (listview == null)
                return false;

            //检查要要导出数据的文件夹是否存在，如果不存在则直接创建一个。
            string directoryName = Path.GetDirectoryName(filename);
            if (!Directory.Exists(directoryName))
                Directory.CreateDirectory(directoryName);

            // A .txt target is handed to ExportListViewToTXT, so this method also serves callers
            // that pass a text file name.
            if (filename.EndsWith("txt", StringComparison.OrdinalIgnoreCase))
                return ExportListViewToTXT(listview, filename);

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                FileStream fs = new FileStream(filename, FileMode.Create);
                StreamWriter sw = new StreamWriter(fs, System.Text.Encoding.UTF8);
                string data = "";
                //写出列名称
                for (int i = 0; i < listview.Columns.Count; i++)
                {
                    // A column with zero width counts as hidden and is left out of the header and
                    // of every row.
                    if (listview.Columns[i].Width > 0)
                        data += "\"" + listview.Columns[i].Text + "\"" + ",";
                }
                if (!string.IsNullOrEmpty(data.Replace(",", "")))
                    sw.Write(data + Environment.NewLine);

                //写出各行数据
                string str = string.Empty;
                for (int i = 0; i < listview.Items.Count; i++)
                {
                    str = string.Empty;
                    for (int j = 0; j < listview.Columns.Count; j++)
                    {
                        // The sub-item check skips cells an item does not have. A short item
                        // therefore gives a shorter line rather than empty fields, and later
                        // values shift left.
                        if (listview.Columns[j].Width > 0 && listview.Items[i].SubItems.Count > j)
                        {
                            string mile = " " + listview.Items[i].SubItems[j].Text;//避免Excel把数据看作浮点型,内容变化;  如 0.800 变为0.8
                            str += "\"" + mile + "\",";
                        }
                    }
                    sw.Write(str + Environment.NewLine);
                }
                sw.Flush();
                sw.Close();
                fs.Close();
            }
            catch (Exception exp)
            {
                return false;
            }
            finally
            {
                if (onDelegateProgress != null)
                    onDelegateProgress(0);
                Cursor.Current = Cursors.Default;
            }
            return true;
        }

        /// <summary>
        /// Writes a padded text table. Each cell is padded to its column's widest text plus five
        /// spaces and followed by "|  ". When isneeddeleteold is true, an existing file is deleted
        /// first and the method waits 500 ms before creating it again. Returns false if anything
        /// throws.
        /// </summary>
        public bool ExportListViewToTXT(ListView listview, string filename, bool isneeddeleteold = false)
        {
            if (listview == null)
                return false;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                //delete last file
				if (isneeddeleteold && File.Exists(filename))
				{
					File.Delete(filename);
					System.Threading.Thread.Sleep(500);
				}
				FileStream fs = new FileStream(filename, FileMode.Create);
                // StreamWriter without an encoding writes UTF-8 without a byte order mark. The CSV
                // writers pass Encoding.UTF8 and so start their files with one.
                StreamWriter sw = new StreamWriter(fs);
                string data = "";
                string split = "|  ";
                //获取每列的最大长度
                int[] maxWidth = new int[listview.Columns.Count];
                // Widths are measured over every column, hidden ones included, from the header
                // text and each item's sub-item; an item without that sub-item counts as length 0
                // through the catch. Example: header Name (4) and longest value Voltage (7) give
                // width 7, so every cell of that column is padded to 12 characters.
                for (int j = 0; j < listview.Columns.Count; j++)
                {
                    maxWidth[j] = listview.Columns[j].Text.Length;

                    for (int i = 0; i < listview.Items.Count; i++)
                    {
                        int leng = 0; try { leng = listview.Items[i].SubItems[j].Text.Length; }
                        catch { leng = 0; }
                        if (leng > maxWidth[j])
                            maxWidth[j] = leng;
                    }
                }

                //写出列名称
                for (int i = 0; i < listview.Columns.Count; i++)
                {
                    if (listview.Columns[i].Width > 0)
                        data += listview.Columns[i].Text.PadRight(maxWidth[i] + 5) + split;
                }
                // Trim removes only '|' at the ends, and every entry ends in spaces. The header is
                // therefore written whenever at least one column is visible.
                if (!string.IsNullOrEmpty(data.Trim(new char[] { '|' })))
                    sw.Write(data + Environment.NewLine);

                //写出各行数据
                string str = string.Empty;
                for (int i = 0; i < listview.Items.Count; i++)
                {
                    str = string.Empty;
                    for (int j = 0; j < listview.Columns.Count; j++)
                    {
                        // Uses the same visible-column and sub-item checks as the CSV writer, and
                        // pads with the width of the column's own index.
                        if (listview.Columns[j].Width > 0 && listview.Items[i].SubItems.Count > j)
                        {
                            string data1 = listview.Items[i].SubItems[j].Text.PadRight(maxWidth[j] + 5);
                            str += data1 + split;
                        }
                    }
                    sw.Write(str + Environment.NewLine);
                }
                sw.Flush();
                sw.Close();
                fs.Close();
            }
            catch
            {
                return false;
            }
            finally
            {
                if (onDelegateProgress != null)
                    onDelegateProgress(0);
                Cursor.Current = Cursors.Default;
            }
            return true;
        }

        /// <summary>
        /// 导出列表数据到Xml中
        /// </summary>
        /// <param name="listview">list控件</param>
        /// <param name="filename">要显示的路径</param>
        public bool ExportListViewToXml(ListView listview, string filename)
        {
            if (listview == null)
                return false;

            Cursor.Current = Cursors.WaitCursor;
            try
            {
                XmlDocument doc = new XmlDocument();

                //xml文档的类型声明

                //编码
                string encoding = "utf-8";
                //XML的类型声明，CreateXmlDeclaration()方法3个参数的含义依次为：XML的版本，文件中使用的编码，是否需要额外的DTD文件支持，此处不需要为空
                XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", encoding, null);
                //添加类型声明
                doc.AppendChild(dec);

                //创建根节点
                XmlElement root = doc.CreateElement("", "ExportData", "");
                // The xsi and xs namespace declarations are set as plain attributes on the
                // ExportData root element.
                XmlAttribute attr = doc.CreateAttribute("xmlns:xsi");
                attr.Value = "http://www.w3.org/2001/XMLSchema-instance";
                root.SetAttributeNode(attr);
                XmlAttribute attr1 = doc.CreateAttribute("xmlns:xs");
                attr1.Value = "http://www.w3.org/2001/XMLSchema";
                root.SetAttributeNode(attr1);

                //写出各行数据
                for (int i = 0; i < listview.Items.Count; i++)
                {
                    // Each item becomes a Line element with a 1-based Index, and each visible cell
                    // becomes a Cell with ColID, Title and Value. ColID counts hidden columns too,
                    // so with column 2 hidden the IDs run 1, 3, 4. XmlDocument escapes attribute
                    // text when it saves.
                    XmlElement xep = doc.CreateElement("Line");
                    xep.SetAttribute("Index", (i + 1).ToString());

                    for (int j = 0; j < listview.Columns.Count; j++)
                    {
                        if (listview.Columns[j].Width > 0 && listview.Items[i].SubItems.Count > j)
                        {
                            XmlElement cell = doc.CreateElement("Cell");
                            cell.SetAttribute("ColID", (j + 1).ToString());
                            cell.SetAttribute("Title", listview.Columns[j].Text);
                            cell.SetAttribute("Value", listview.Items[i].SubItems[j].Text);
                            xep.AppendChild(cell);
                        }
                    }
                    root.AppendChild(xep);
                }

                // The root is appended after all rows are built. The declaration was appended
                // first, so it stays at the top of the document.
                doc.AppendChild(root);
                // XmlDocument.Save overwrites an existing file at filename.
                doc.Save(filename);
            }
            catch (Exception exp)
            {
                return false;
            }
            finally
            {
                if (onDelegateProgress != null)
                    onDelegateProgress(0);
                Cursor.Current = Cursors.Default;
            }
            return true;
        }

        /// <summary>
        /// 导出列表数据到EXCEL
        /// </summary>
        /// <param name="listview">list控件</param>
        /// <param name="filename">要显示的路径</param>
        public bool ExportListView(ListView listview, string filename, int width = 15)
        {
            // Builds a new workbook through ExcelWrite, column by column: header texts in row 1,
            // item texts from row 2. Returns false only for a null list. Errors reach the caller
            // after the workbook is closed.
            if (listview != null)
            {
                ExcelWrite excelWrite = new ExcelWrite();
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    // Create must run before any WriteCell. The inner finally closes the workbook
                    // even when writing throws, while a failure in Create itself skips Close.
                    excelWrite.Create();
                    try
                    {
                        int dataRow = 2;
                        // Spreadsheet column i + 1 mirrors list column i, so each zero-width
                        // column leaves an empty spreadsheet column rather than closing the gap.
                        for (int i = 0; i < listview.Columns.Count; i++)
                        {
                            if (listview.Columns[i].Width > 0)
                            {
                                excelWrite.WriteCell(1, i + 1, listview.Columns[i].Text);
                                for (int j = 0; j < listview.Items.Count; j++)
                                {
                                    if (listview.Items[j].SubItems.Count > i)
                                    {
                                        // The leading apostrophe is Excel's text marker, so a
                                        // value such as 0.800 keeps its exact characters instead
                                        // of being read as a number.
                                        excelWrite.WriteCell(dataRow + j, i + 1, "'" + listview.Items[j].SubItems[i].Text);
                                    }

                                    // Progress goes up by 1 for every item of every visible
                                    // column, whether or not that item has the sub-item.
                                    if (onDelegateProgress != null)
                                        onDelegateProgress(1);
                                }
                            }
                        }

                        // The header row, from column 1 to the last list column, gets 10-point
                        // Arial with centre-across-selection alignment.
                        excelWrite.SetCellProperty(1, 1, 1, listview.Columns.Count, 10, "Arial", Microsoft.Office.Interop.Excel.Constants.xlCenterAcrossSelection, true);
                        // Every column in that range gets the given width, 15 by default.
                        excelWrite.SetColumnWidth(1, 1, 1, listview.Columns.Count, width);
                        excelWrite.SaveAs(filename);
                    }
                    catch (Exception exp)
                    {
                        throw exp;
                    }
                    finally
                    {
                        excelWrite.Close();
                        if (onDelegateProgress != null)
                            onDelegateProgress(0);
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    excelWrite = null;
                    Cursor.Current = Cursors.Default;
                }

                
                // This is reached only when no exception escaped, so true means SaveAs completed.
                return true;
            }
            return false;
        }

        /// <summary>
        /// Uses the same sheet layout as ExportListView and also places the picture at imagePath.
        /// Returns false only for a null list.
        /// </summary>
        public bool ExportListViewWithImage(ListView listview, string filename, string imagePath, int width = 15)
        {
            if (listview != null)
            {
                ExcelWrite excelWrite = new ExcelWrite();
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    excelWrite.Create();
                    try
                    {
                        int dataRow = 2;
                        for (int i = 0; i < listview.Columns.Count; i++)
                        {
                            if (listview.Columns[i].Width > 0)
                            {
                                excelWrite.WriteCell(1 , i + 1, listview.Columns[i].Text);
                                for (int j = 0; j < listview.Items.Count; j++)
                                {
                                    if (listview.Items[j].SubItems.Count > i)
                                        excelWrite.WriteCell(dataRow + j, i + 1, "'" + listview.Items[j].SubItems[i].Text);
                                    if (onDelegateProgress != null)
                                        onDelegateProgress(1);
                                }
                            }
                        }

                        excelWrite.SetCellProperty(1, 1, 1, listview.Columns.Count, 10, "Arial", Microsoft.Office.Interop.Excel.Constants.xlCenterAcrossSelection, true);
                        excelWrite.SetColumnWidth(1, 1, 1, listview.Columns.Count, width);
                        // Column Count + 2 leaves one blank column between the data and the image;
                        // with 5 list columns the image goes to row 2, column 7.
                        excelWrite.InsertPicture(2, listview.Columns.Count + 2, imagePath);
                        excelWrite.SaveAs(filename);
                    }
                    catch (Exception exp)
                    {
                        throw exp;
                    }
                    finally
                    {
                        excelWrite.Close();
                        if (onDelegateProgress != null)
                            onDelegateProgress(0);
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    excelWrite = null;
                    Cursor.Current = Cursors.Default;
                }


                return true;
            }
            return false;
        }

        /// <summary>
        /// Writes the visible list cells to a PDF with iTextSharp. A non-empty password turns on
        /// encryption. Returns false only for a null list; exceptions reach the caller.
        /// </summary>
        public bool ExportListViewToPDF(ListView listview, string filename, string password = "")
        {
            if (listview != null)
            {
                // The page is a custom 2600 by 1300 point rectangle with margins of 10 on the left
                // and 5 on the right, top and bottom.
                itextsharp.text.Document document = new itextsharp.text.Document(new itextsharp.text.Rectangle(2600, 1300), 10, 5, 5, 5);
                FileStream pdfStream = new FileStream(filename, FileMode.Create, FileAccess.Write);
                itextsharp.text.pdf.PdfWriter writer = itextsharp.text.pdf.PdfWriter.GetInstance(document, pdfStream);
                // Loads a font file from the Windows fonts folder with Identity-H encoding, so
                // text outside Latin-1 can be drawn; Global.PdfFontPath picks another font where it is absent.
                itextsharp.text.pdf.BaseFont baseFont = itextsharp.text.pdf.BaseFont.CreateFont(Global.PdfFontPath(@"C:\Windows\Fonts\simsun.ttc,0"), itextsharp.text.pdf.BaseFont.IDENTITY_H, true);
                itextsharp.text.Font bodyFont = new itextsharp.text.Font(baseFont, 11, itextsharp.text.Font.NORMAL, itextsharp.text.BaseColor.Black);
                itextsharp.text.Font bodyFontb = new itextsharp.text.Font(baseFont, 11, itextsharp.text.Font.NORMAL, itextsharp.text.BaseColor.Blue);
                // Encryption has to be set before document.Open. The given password is the user
                // password needed to open the file, and copying is the only permission granted.
                if (!string.IsNullOrEmpty(password))
                    writer.SetEncryption(true, password, "OWNER_PASSWORD_PLACEHOLDER", itextsharp.text.pdf.PdfWriter.ALLOW_COPY);
                document.Open();
                // The header and each data row are added as separate one-row tables, all sized for
                // the visible columns (zero-width ones are left out, as in the CSV); a row short of
                // sub-items is completed with empty cells.
                int visibleColumns = listview.Columns.Cast<ColumnHeader>().Count(c => c.Width > 0);
                itextsharp.text.pdf.PdfPTable table = new itextsharp.text.pdf.PdfPTable(visibleColumns);

                for (int h = 0; h < listview.Columns.Count; h++)
                {
                    if (listview.Columns[h].Width > 0)
                    {
                        // Header cells use the blue font and data cells the black one, both at 11
                        // points from the same base font.
                        itextsharp.text.pdf.PdfPCell cell = new itextsharp.text.pdf.PdfPCell(new itextsharp.text.Paragraph(listview.Columns[h].Text, bodyFontb));
                        table.AddCell(cell);
                    }
                }

                document.Add(table);

                for (int i = 0; i < listview.Items.Count; i++)
                {
                    itextsharp.text.pdf.PdfPTable table1 = new itextsharp.text.pdf.PdfPTable(visibleColumns);
                    for (int j = 0; j < listview.Columns.Count; j++)
                    {
                        if (listview.Columns[j].Width > 0 && listview.Items[i].SubItems.Count > j)
                        {
                            itextsharp.text.pdf.PdfPCell cell = new itextsharp.text.pdf.PdfPCell(new itextsharp.text.Paragraph(listview.Items[i].SubItems[j].Text, bodyFont));
                            table1.AddCell(cell);
                        }
                    }
                    table1.CompleteRow();

                    document.Add(table1);
                }

                // Document.Close must run first because it writes the remaining PDF content to
                // pdfStream.
                document.Close();
                pdfStream.Close();
                return true;
            }
            return false;
        }



        /// <summary>
        /// 导出列表数据到NPOI中
        /// </summary>
        /// <param name="listview">list控件</param>
        /// <param name="title">要显示的表名</param>
        public bool ExportListViewToNPOIExcel(ListView listview, string title)
        {
            // Asks for an .xls path and passes the list to NPOIExportExcel.WriteToExcel with the
            // sheet name Sheet1. A failure inside that call returns false, as does a cancelled
            // dialog or a null list.
            try
            {
                if (listview != null)
                {
                    SaveFileDialog dialog = new SaveFileDialog();
                    // Unlike ExportListViewToExcel, the suggested name has no extension; the
                    // dialog adds .xls from the filter and DefaultExt.
                    dialog.FileName = title + "(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ")";
                    dialog.DefaultExt = "xls";
                    dialog.Filter = "Excel files (*.xls)|*.xls";
                    dialog.InitialDirectory = Application.StartupPath;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        try
                        {
                            NPOIExportExcel.WriteToExcel(listview, dialog.FileName, "Sheet1");    //导出数据到Excel文件中
                        }
                        catch
                        {
                            return false;
                        }
                        return true;
                    }
                    return false;
                }
                return false;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// 导出列表数据到NPOI中
        /// </summary>
        /// <param name="listview">list控件</param>
        /// <param name="filename">要显示的路径</param>
        public bool ExportListViewToNPOIExcel_filename(ListView listview, string filename)
        {
            // Works like ExportListViewToNPOIExcel without the dialog: filename is used as given,
            // and any failure in the writer returns false.
            try
            {
                if (listview != null)
                {
                    try
                    {
                        NPOIExportExcel.WriteToExcel(listview, filename, "Sheet1");    //导出数据到Excel文件中
                    }
                    catch (Exception exp)
                    {
                        return false;
                    }
                    return true;
                }
                return false;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// Writes every visible EventLogPanel one below another in a new workbook, starting at row
        /// 4 under the meter number in row 1, then saves to fileName. Errors reach the caller after
        /// the workbook is closed and progress is reset to 0.
        /// </summary>
        internal void ExportEventLogListToExcel(MeterClass meter, string fileName, List<EventLogPanel> eventLogPanelList)
        {
            ExcelWrite excelWrite = new ExcelWrite();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                excelWrite.Create();
                try
                {
                    if (meter != null)
                    {
                        excelWrite.WriteCell(1, 1, "Meter No.:" + meter.SerialInMeter);
                    }
                    // Row 1 gets its header formatting across columns 1 to basicCol2 even when
                    // meter is null and the cell stays empty.
                    excelWrite.SetCellProperty(1, 1, 1, 1, basicCol2, "Arial", Microsoft.Office.Interop.Excel.Constants.xlCenterAcrossSelection, true);


                    if (eventLogPanelList != null)
                    {
                        int row = 4;
                        // WriteEventLogPanelDataToExcel returns the next free row, so each panel
                        // starts where the previous one ended. Hidden panels take no rows.
                        foreach (EventLogPanel eventLogPanel in eventLogPanelList)
                        {
                            if (eventLogPanel.Visible)
                                row = WriteEventLogPanelDataToExcel(row, eventLogPanel, excelWrite);
                        }
                    }

                    excelWrite.SaveAs(fileName);
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    excelWrite.Close();
                    if (onDelegateProgress != null)
                        onDelegateProgress(0);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                excelWrite = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Lays out one panel starting at row: the title on row, the column headers on row + 1 and
        /// the items below. Returns the row after one blank line. Example: row 4 with 3 items puts
        /// the title on 4, headers on 5 and data on 6 to 8, and returns 10, leaving row 9 empty.
        /// </summary>
        private int WriteEventLogPanelDataToExcel(int row, EventLogPanel eventLogPanel, ExcelWrite excelWrite)
        {
            int newRow = row;
            if (excelWrite != null && eventLogPanel != null)
            {
                excelWrite.WriteCell(row, 1, eventLogPanel.Title);
                excelWrite.SetCellProperty(row, 1, row, 1, basicCol2, "Arial", Microsoft.Office.Interop.Excel.Constants.xlCenterAcrossSelection, true, true);

                ListView listView = eventLogPanel.ListView;
                if (listView != null)
                {
                    // The first four column widths are set to 4, 15, 9 and 20. The loop below sets
                    // every later column to 20.
                    excelWrite.SetColumnWidth(1, 1, 1, 1, 4);
                    excelWrite.SetColumnWidth(1, 2, 1, 2, 15);
                    excelWrite.SetColumnWidth(1, 3, 1, 3, 9);
                    excelWrite.SetColumnWidth(1, 4, 1, 4, 20);
                    newRow++;

                    for (int i = 0; i < listView.Columns.Count; i++)
                    {
                        if (i > 3)
                            excelWrite.SetColumnWidth(1, i + 1, 1, i + 1, 20);
                        if (listView.Columns[i].Width > 0)
                        {
                            excelWrite.WriteCell(newRow, i + 1, listView.Columns[i].Text);
                            excelWrite.SetCellProperty(newRow, i + 1, newRow, listView.Columns.Count, 9, "Arial", Microsoft.Office.Interop.Excel.Constants.xlCenterAcrossSelection, true);
                            excelWrite.SetBorderAround(newRow, i + 1, newRow, i + 1);
                            for (int j = 0; j < listView.Items.Count; j++)
                            {
                                if (listView.Items[j].SubItems.Count > i)
                                {
                                    // Each data cell is written with Excel's apostrophe text
                                    // marker and gets its own border.
                                    excelWrite.WriteCell(newRow + 1 + j, i + 1, "'" + listView.Items[j].SubItems[i].Text);
                                    excelWrite.SetBorderAround(newRow + 1 + j, i + 1, newRow + 1 + j, i + 1);
                                }

                                if (onDelegateProgress != null)
                                    onDelegateProgress(1);
                            }
                        }
                    }

                    excelWrite.SetCellProperty(newRow + 1, 1, newRow + listView.Items.Count, listView.Columns.Count, 9, "Arial", Microsoft.Office.Interop.Excel.Constants.xlCenterAcrossSelection, false);
                    newRow = newRow + 1 + listView.Items.Count;
                }

            }

            // When the panel has no ListView, only the title is written and row + 1 is returned,
            // so the next panel starts directly below the title.
            return newRow + 1;
        }

        internal void ExportEventLogListToExcel(MeterClass meter, string fileName, Dictionary<string, string> eventTypes, Dictionary<string, EventLogProfile> eventLogs)
        {
            ExcelWrite excelWrite = new ExcelWrite();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                excelWrite.Create();
                try
                {
                    if (meter != null)
                    {
                        excelWrite.WriteCell(1, 1, "Meter No.:" + meter.SerialInMeter);
                    }


                    if (eventLogs != null)
                    {
                        foreach (KeyValuePair<string, EventLogProfile> eventLogPanelKvp in eventLogs)
                        {
                            string title = "";
                            if (eventTypes != null)
                                eventTypes.TryGetValue(eventLogPanelKvp.Key, out title);
                        }
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    excelWrite.Close();
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                excelWrite = null;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Looks up a text for the capture object through Global.GetDescription. Callers treat an
        /// empty result as not found and show the raw OBIS code instead.
        /// </summary>
        private string GetOBISDescription(string obis, ushort classId, DLMSOperator dlmsOper)
        {
            return Global.GetDescription(dlmsOper, obis, classId);
        }

        /// <summary>
        /// Each column text is the capture object's description, or its raw code when no
        /// description is found, followed by its unit in brackets when DbAcsClass.GetUnit returns
        /// one.
        /// </summary>
        private List<string> InitTallenorEventColumns(TallenorLoadProfileClass tallenorDailyBillingLoadProfile, DLMSOperator dlmsoper)
        {
            List<string> columns = new List<string>();
            //Add "No." column
            columns.Add("NO.");

            #region 标题名称

            // Mirrors InitTallenorEventColumnsHead: "NO." first, then one column per capture object,
            // with "Description" after the third.
            for (int i = 0; i < tallenorDailyBillingLoadProfile.DefCaptureObjects.Count; i++)
            {
                DefineCaptureObject defObj = tallenorDailyBillingLoadProfile.DefCaptureObjects[i];
                string desc = GetOBISDescription(defObj.OBISCode, Convert.ToUInt16(defObj.ClassID), dlmsoper);
                if (desc == "")
                    desc = defObj.OBISCode;

                string unit = DbAcsClass.GetUnit(tallenorDailyBillingLoadProfile.DefCaptureObjects[i].UnitID);
                if (!string.IsNullOrEmpty(unit))
                    unit = Global.Bracketed(unit);

                columns.Add(desc + unit);
                // i == 2 is the third capture object. The extra Description entry follows it,
                // matching the event-code text that WriteEventToExcel adds after the third value.
                if (i == 2)
                {
                    columns.Add("Description");
                }
            }

            #endregion
            return columns;
        }

        /// <summary>
        /// Builds the three-row header for event sheets; it matches InitTallenorColumnsHead apart from
        /// the extra Description column.
        /// </summary>
        private void InitTallenorEventColumnsHead(ExcelWrite excelWrite, TallenorLoadProfileClass tallenorDailyBillingLoadProfile, DLMSOperator dlmsoper)
        {
            // Rows 3, 4 and 5 hold, for each column, the description with unit, the dotted OBIS
            // code and the class id. Column 1 carries the row labels NO, OBIS and ClassID.
            int row = 3, col = 1;
            excelWrite.WriteCell(row, col, "NO");
            excelWrite.WriteCell(row + 1, col, "OBIS");
            excelWrite.WriteCell(row + 2, col, "ClassID");
            excelWrite.SetCellBackGround(3, 1, row + 2, col);
            excelWrite.SetCellProperty(3, 1, row + 2, col, 10, "Arial", Microsoft.Office.Interop.Excel.Constants.xlCenterAcrossSelection, true);
            col++;
            for (int i = 0; i < tallenorDailyBillingLoadProfile.DefCaptureObjects.Count; i++)
            {

                DefineCaptureObject defObj = tallenorDailyBillingLoadProfile.DefCaptureObjects[i];
                // Hex2OBISCode gives the dotted form shown in row 4, while the description lookup
                // below keeps the hex form.
                string obiscode = SmartSet.Common.Common.Hex2OBISCode(defObj.OBISCode);
                string classId = defObj.ClassID;



                // Convert.ToUInt16 throws on a class id that is not a number, which stops the
                // whole export.
                string desc = GetOBISDescription(defObj.OBISCode, Convert.ToUInt16(defObj.ClassID), dlmsoper);
                if (desc == "")
                    desc = defObj.OBISCode;

                string unit = DbAcsClass.GetUnit(tallenorDailyBillingLoadProfile.DefCaptureObjects[i].UnitID);
                if (!string.IsNullOrEmpty(unit))
                    unit = Global.Bracketed(unit);

                excelWrite.WriteCell(row, col, desc + unit);
                excelWrite.SetCellBackGround(row, col, row, col);
                excelWrite.SetCellProperty(row, col, row, col, 10, "Arial", Microsoft.Office.Interop.Excel.Constants.xlCenterAcrossSelection, true);
                excelWrite.WriteCell(row + 1, col, obiscode);
                excelWrite.WriteCell(row + 2, col, classId);
                col++;
                // The Description column gets only a header in row 3. Rows 4 and 5 stay empty
                // there, and the data rows fill it from the event-code lookup.
                if (i == 2)
                {
                    excelWrite.WriteCell(row, col, "Description");
                    excelWrite.SetCellBackGround(row, col, row, col);
                    excelWrite.SetCellProperty(row, col, row, col, 10, "Arial", Microsoft.Office.Interop.Excel.Constants.xlCenterAcrossSelection, true);
                    col++;
                }
            }

            // The border and automatic width cover rows 3 to 5, from column 1 to col - 1, the last
            // column written.
            excelWrite.SetBorderAroundEx(3, 1, row + 2, col - 1);
            excelWrite.SetColumnWidthAuto(3, 1, row + 2, col - 1);
        }

        /// <summary>
        /// Builds the same three-row header as the event version, without the extra Description
        /// column. WriteDailyBillToExcel relies on column n + 2 holding capture object n so that
        /// its rows from row 6 line up.
        /// </summary>
        private void InitTallenorColumnsHead(ExcelWrite excelWrite, TallenorLoadProfileClass tallenorDailyBillingLoadProfile, DLMSOperator dlmsoper)
        {
            int row = 3, col = 1;
            excelWrite.WriteCell(row, col, "NO");
            excelWrite.WriteCell(row + 1, col, "OBIS");
            excelWrite.WriteCell(row + 2, col, "ClassID");
            excelWrite.SetCellBackGround(3, 1, row + 2, col);
            excelWrite.SetCellProperty(3, 1, row + 2, col, 10, "Arial", Microsoft.Office.Interop.Excel.Constants.xlCenterAcrossSelection, true);
            col++;
            for (int i = 0; i < tallenorDailyBillingLoadProfile.DefCaptureObjects.Count; i++)
            {
                DefineCaptureObject defObj = tallenorDailyBillingLoadProfile.DefCaptureObjects[i];
                string obiscode = SmartSet.Common.Common.Hex2OBISCode(defObj.OBISCode);
                string classId = defObj.ClassID;



                string desc = GetOBISDescription(defObj.OBISCode, Convert.ToUInt16(defObj.ClassID), dlmsoper);
                if (desc == "")
                    desc = defObj.OBISCode;

                string unit = DbAcsClass.GetUnit(tallenorDailyBillingLoadProfile.DefCaptureObjects[i].UnitID);
                if (!string.IsNullOrEmpty(unit))
                    unit = Global.Bracketed(unit);

                excelWrite.WriteCell(row, col, desc+unit);
                excelWrite.SetCellBackGround(row, col, row, col);
                excelWrite.SetCellProperty(row, col, row, col, 10, "Arial", Microsoft.Office.Interop.Excel.Constants.xlCenterAcrossSelection, true);
                excelWrite.WriteCell(row + 1, col, obiscode);
                excelWrite.WriteCell(row + 2, col, classId);
                col++;
            }

            excelWrite.SetBorderAroundEx(3, 1, row + 2, col - 1);
            excelWrite.SetColumnWidthAuto(3, 1, row + 2, col-1);
        }

        /// <summary>
        /// 初始化Coco负荷曲线的列标题
        /// </summary>
        /// <param name="tallenorDailyBillingLoadProfile"></param>
        /// <param name="dlmsoper"></param>
        private List<string> InitTallenorColumns(TallenorLoadProfileClass tallenorDailyBillingLoadProfile, DLMSOperator dlmsoper)
        {
            // Unlike the sheet headers, this list starts at Global.CapObjIndex, so capture objects
            // before that index get no column text.
            List<string> columns = new List<string>();

            //Add "No." column
            columns.Add("NO.");

            #region 标题名称

            for (int i = Global.CapObjIndex; i < tallenorDailyBillingLoadProfile.DefCaptureObjects.Count; i++)
            {
                DefineCaptureObject defObj = tallenorDailyBillingLoadProfile.DefCaptureObjects[i];
                string desc = GetOBISDescription(defObj.OBISCode, Convert.ToUInt16(defObj.ClassID), dlmsoper);
                if (desc == "")
                    desc = defObj.OBISCode;

                string unit = DbAcsClass.GetUnit(tallenorDailyBillingLoadProfile.DefCaptureObjects[i].UnitID);
                if (!string.IsNullOrEmpty(unit))
                    unit = Global.Bracketed(unit);

                columns.Add(desc + unit);
            }

            #endregion

            return columns;
        }

        /// <summary>
        /// Converts the values of two specific capture objects from an octet string to date-time
        /// text and returns every other value unchanged. The capture object's OBISCode is held in
        /// hex, so the dotted codes are converted with OBISCode2Hex before comparing.
        /// </summary>
        private string ParseScaleUnit(string value, DefineCaptureObject defineCaptureObject)
        {
            if ((defineCaptureObject.OBISCode.CompareTo(SmartSet.Common.Common.OBISCode2Hex("1.0.0.1.2.255")) == 0 ||
                     defineCaptureObject.OBISCode.CompareTo(SmartSet.Common.Common.OBISCode2Hex("1.0.0.1.5.255")) == 0))
            {
                return Global.OctStringToDateTimeString(value);
            }
            else
            {
                return value;
            }
        }


        /// <summary>
        /// Writes one sheet row per entry from row 6, below the three header rows. profilelists is
        /// read column-wise: lists[j][i] is capture object j of entry i. lists[0] sets the entry
        /// count, so every other list must hold at least as many entries.
        /// </summary>
        private void WriteEventToExcel(ExcelWrite excelWrite, TallenorLoadProfileClass tallenorDailyBillingLoadProfile, DLMSOperator dlmsoper)
        {
            List<List<CapturePoint>> lists = tallenorDailyBillingLoadProfile.profilelists;
            List<DefineCaptureObject> defObjs = tallenorDailyBillingLoadProfile.DefCaptureObjects;
            int row = 6;
            int col = 1;
            int tmp = 0;
            if (lists != null && lists.Count > 0)
            {
                for (int i = 0; i < lists[0].Count; i++)
                {
                    col = 1;
                    // The ListViewItem serves only as a row buffer. Its Text is SubItems[0], so
                    // the write loop below puts the 1-based entry number in column 1 and the
                    // values after it.
                    ListViewItem item = new ListViewItem();
                    item.Text = (i + 1).ToString();
                    if (tmp > 0)
                        item.SubItems.Add(Global.ParseDate(lists[0][i].Value));
                    for (int j = tmp; j < lists.Count; j++)
                    {
                        // Values beyond the defined capture objects are written raw; the others go
                        // through ParseScaleUnit.
                        if (defObjs.Count > j)
                            item.SubItems.Add(ParseScaleUnit(lists[j][i].Value, defObjs[j]));
                        else
                            item.SubItems.Add(lists[j][i].Value);
                        if (j == 2)
                        {
                            // After the third value, its event code is turned into text by the
                            // DLMS service. This fills the Description column that
                            // InitTallenorEventColumnsHead created.
                            item.SubItems.Add(dlmsoper.GetDLMSService.GetEventCodeDescription(lists[2][i].Value, "9"));
                        }
                    }

                    if (tmp > 1 && lists.Count > 1)
                        item.SubItems.Add(Global.ParseStatus(lists[1][i].Value, ""));

                    for (int j = 0; j < item.SubItems.Count; j++)
                    {
                        excelWrite.WriteCell(row, col++, item.SubItems[j].Text.ToString());
                    }
                    row++;
                }
                // col - 1 is the number of cells in the last row written. It bounds the border and
                // the automatic width from row 6 to the last data row.
                excelWrite.SetBorderAroundEx(6, 1, row - 1, col - 1);
                excelWrite.SetColumnWidthAuto(6, 1, row - 1, col - 1);
            }
        }

        /// <summary>
        /// Writes one row per profile entry from row 6, under the header from InitTallenorColumnsHead.
        /// </summary>
        private void WriteDailyBillToExcel(ExcelWrite excelWrite, TallenorLoadProfileClass tallenorBillingLoadProfile, DLMSOperator dlmsoper)
        {
            List<List<CapturePoint>> lists = tallenorBillingLoadProfile.profilelists;
            List<DefineCaptureObject> defObjs = tallenorBillingLoadProfile.DefCaptureObjects;
            int row = 6;
            int col = 1;
            int tmp = 0;
            if (lists != null && lists.Count > 0)
            {
                // lists[0] gives the entry count. Each entry becomes one row, with its 1-based
                // number in column 1 and capture object j in column j + 2.
                for (int i = 0; i < lists[0].Count; i++)
                {
                    col = 1;
                    ListViewItem item = new ListViewItem();
                    item.Text = (i + 1).ToString(); 
                    if (tmp > 0)
                        item.SubItems.Add(Global.ParseDate(lists[0][i].Value));
                    for (int j = tmp; j < lists.Count; j++)
                    {
                        if (defObjs.Count > j)
                            item.SubItems.Add(ParseScaleUnit(lists[j][i].Value, defObjs[j]));
                        else
                            item.SubItems.Add(lists[j][i].Value);
                    }

                    if (tmp > 1 && lists.Count > 1)
                        item.SubItems.Add(Global.ParseStatus(lists[1][i].Value, ""));

                    for (int j = 0; j < item.SubItems.Count; j++)
                    {
                        excelWrite.WriteCell(row, col++, item.SubItems[j].Text.ToString());
                    }
                    row++;
                }
                excelWrite.SetBorderAroundEx(6, 1, row - 1, col - 1);
                excelWrite.SetColumnWidthAuto(6, 1, row - 1, col - 1);
            }
        }

        /// <summary>
        /// Fills Template.xls for this meter type. meter must actually be a TallenorMeterClass, or the
        /// cast throws. Returns true even when exportOption or meter is null and nothing is
        /// written.
        /// </summary>
        public bool ExportTallenorToExcel(DLMSOperator dlmsoper, MeterClass meter, SmartSet.Forms.Export.ExportOptionClass exportOption, string fileName, bool toPDF)
        {
            if (exportOption != null && meter != null)
            {
                ExcelWrite excelWrite = new ExcelWrite();
                Cursor.Current = Cursors.WaitCursor;
                // The inner finally closes the workbook whatever happens after Open, and the outer
                // finally restores the cursor. A failure in Open itself skips Close.
                try
                {
                    // Template.xls is opened from the Template folder under the application base
                    // directory. Output goes only to fileName, through SaveAs or ConvertToPDF at
                    // the end.
                    excelWrite.Open(AppDomain.CurrentDomain.BaseDirectory.ToString() + "Template\\Template.xls");
                    try
                    {
                        // Every section below reads the cast meter's own members. A null member
                        // makes its section throw, and that ends the export after the workbook is
                        // closed.
                        TallenorMeterClass tallenorMeter = (TallenorMeterClass)(object)meter;
                        TallenorMeterParameter meterParameter = tallenorMeter.tallenorMeterParameter;
                        TallenorBasicStatusClass tallenorBasicStatusClass = tallenorMeter.tallenorInstantParam;
                        TallenorElectricEnergyClass tallenorElectricEnergyClass = tallenorMeter.tallenorElectricEnergy;
                        TallenorTariffClass tallenorTariffClass = tallenorMeter.tallenorTariffClass;
                        TallenorLoadProfileClass tallenorDailyBillingLoadProfile = tallenorMeter.tallenorDailyBillingLoadProfile;
                        TallenorLoadProfileClass tallenorMonthlyBillingLoadProfile = tallenorMeter.tallenorMonthlyBillingLoadProfile;
                        TallenorLoadProfileClass tallenorEnergyLoadProfile = tallenorMeter.tallenorEnergyLoadProfile;
                        TallenorLoadProfileClass tallenorPowerLoadProfile = tallenorMeter.tallenorPowerLoadProfile;
                        TallenorLoadProfileClass tallenorStandardEventLog = tallenorMeter.tallenorStandardEventLog;
                        TallenorLoadProfileClass tallenorPowerQualityEventLog = tallenorMeter.tallenorPowerQualityEventLog;
                        TallenorLoadProfileClass tallenorPowerFailureEventLog = tallenorMeter.tallenorPowerFailureEventLog;
                        TallenorLoadProfileClass tallenorFraudEventLog = tallenorMeter.tallenorFraudEventLog;
                        string temp = "--";
                        // Each block assigns the sheet it fills to ws and activates it before
                        // writing. The names passed to GetSheet must match the template's sheet
                        // names exactly, spelling included.
                        excelWrite.ws = excelWrite.GetSheet("base");
                        excelWrite.ws.Activate();
                        excelWrite.WriteCell(1, 1, "Meter No.:" + meter.SerialInMeter);
                        // The first argument tells CustomDateTimeToString whether the current
                        // meter type is Mt_Tallenor.
                        excelWrite.WriteCell(2, 1, "Read meter time:" + Global.CustomDateTimeToString(Global.metertype == EN_MeterType.Mt_Tallenor, meter.copydatetime));
                        #region //1- Meter Parameter
                        temp = "--";
                        // Each parameter takes one row from row 5: name in column 1, formatted
                        // value in column 4, class id in column 7 and OBIS in column 11 (1, +3,
                        // +3, +4).
                        int row = 5;
                        int col = 1;
                        // Formatting is chosen by the item's display name. A parameter whose name
                        // differs from these strings falls through to the raw-result branch.
                        foreach (DataItem data in meterParameter.ParameterList)
                        {
                            if (data.Name == "Firmware Version" || data.Name == "Consumer Request Infomation" ||
                                data.Name == "Logical Device Number" || data.Name == "Scheme No")
                            {
                                temp = Global.OctetStringToString(data.Result);
                            }
                            else if (data.Name == "Meter Phase Type")
                            {
                                temp = Global.OctetStringToBcdString(data.Result);
                            }
                            else if (data.Name == "Last Program Date&Time" || data.Name == "Last Billing Date&Time" ||
                                data.Name == "Date time")
                            {
                                temp = Global.OctStringToDateTimeString(data.Result);
                            }
                            else if (data.Name == "Billing Date(day)")
                            {
                                // Empty or "--" results are written as they are. Anything else is
                                // parsed as a date and only its day of month is kept.
                                if (!string.IsNullOrEmpty(data.Result) && data.Result != "--")
                                {
                                    temp = Global.OctStringToCustomDate(data.Result).DayofMonth;
                                }
                                else
                                    temp = data.Result.ToString();
                            }
                            else if (data.Name == "Demand Period(min)")
                            {
                                if (!string.IsNullOrEmpty(data.Result) && data.Result != "--")
                                {
                                    // The period is converted with Global.SecToMin. The result
                                    // must parse as UInt32; otherwise the export throws.
                                    temp = Global.SecToMin(Convert.ToUInt32(data.Result)).ToString().ToString();
                                }
                                else
                                    temp = data.Result.ToString();
                            }
                            else
                            {
                                temp = data.Result.ToString();
                            }
                            excelWrite.WriteCell(row, col, data.Name);
                            col += 3;
                            excelWrite.WriteCell(row, col, temp);
                            col += 3;
                            excelWrite.WriteCell(row, col, data.ClassID.ToString());
                            col += 4;
                            excelWrite.WriteCell(row, col, data.OBIS);
                            col = 1;
                            row++;
                        }
                        #endregion
                        #region //2- Instantaneous
                        temp = "--";
                        // Instantaneous values start at row 46 in the same four-column layout, so
                        // rows 46 to 82 are available before the energy block.
                        row = 46;
                        col = 1;
                        foreach (DataItem data in tallenorBasicStatusClass.InstantParamList)
                        {
                            // A result containing the word degree gets a symbol instead: ℃ for the
                            // item named Temperature and ° for any other item.
                            if (data.Result.Contains("degree"))
                            {
                                string scaleUnit = data.Result;
                                if (data.Name == "Temperature")
                                    scaleUnit = scaleUnit.Replace("degree", "℃");
                                else
                                    scaleUnit = scaleUnit.Replace("degree", "°");
                                temp = scaleUnit.ToString();
                            }
                            else
                            {
                                temp = data.Result;
                            }

                            excelWrite.WriteCell(row, col, data.Name);
                            col += 3;
                            excelWrite.WriteCell(row, col, temp);
                            col += 3;
                            excelWrite.WriteCell(row, col, data.ClassID.ToString());
                            col += 4;
                            excelWrite.WriteCell(row, col, data.OBIS);
                            col = 1;
                            row++;
                        }
                        #endregion
                        #region //3- Energy
                        temp = "--";
                        // All energy lists are written one after another from row 83 in the same
                        // layout. Their combined length must therefore fit before row 152, where
                        // the tariffs begin.
                        row = 83;
                        col = 1;
                        DataItem temp1;
                        foreach(DataItem data in tallenorElectricEnergyClass.ImportActiveEnergyList)
                        {
                            // Only the Date time item of the import list is converted from an
                            // octet string; empty and "--" results are kept as they are.
                            if (data.Name == "Date time" && data.Result !="" && data.Result != "--")
                                temp = Global.OctStringToDateTimeString(data.Result);
                            else
                                temp = data.Result;
                            excelWrite.WriteCell(row, col, data.Name);
                            col += 3;
                            excelWrite.WriteCell(row, col, temp);
                            col += 3;
                            excelWrite.WriteCell(row, col, data.ClassID.ToString());
                            col += 4;
                            excelWrite.WriteCell(row, col, data.OBIS);
                            col = 1;
                            row++;
                        }
                        // The remaining energy lists write their raw results in the same layout,
                        // each continuing from the row where the previous list ended.
                        foreach (DataItem data in tallenorElectricEnergyClass.ExportActiveEnergyList)
                        {
                            temp = data.Result;                          
                            excelWrite.WriteCell(row, col, data.Name);
                            col += 3;
                            excelWrite.WriteCell(row, col, temp);
                            col += 3;
                            excelWrite.WriteCell(row, col, data.ClassID.ToString());
                            col += 4;
                            excelWrite.WriteCell(row, col, data.OBIS);
                            col = 1;
                            row++;
                        }
                        foreach (DataItem data in tallenorElectricEnergyClass.CumulativeEnergyList)
                        {
                            temp = data.Result;
                            excelWrite.WriteCell(row, col, data.Name);
                            col += 3;
                            excelWrite.WriteCell(row, col, temp);
                            col += 3;
                            excelWrite.WriteCell(row, col, data.ClassID.ToString());
                            col += 4;
                            excelWrite.WriteCell(row, col, data.OBIS);
                            col = 1;
                            row++;
                        }
                        foreach (DataItem data in tallenorElectricEnergyClass.ReactiveEnergyQ1List)
                        {
                            temp = data.Result;
                            excelWrite.WriteCell(row, col, data.Name);
                            col += 3;
                            excelWrite.WriteCell(row, col, temp);
                            col += 3;
                            excelWrite.WriteCell(row, col, data.ClassID.ToString());
                            col += 4;
                            excelWrite.WriteCell(row, col, data.OBIS);
                            col = 1;
                            row++;
                        }
                        foreach (DataItem data in tallenorElectricEnergyClass.ReactiveEnergyQ2List)
                        {
                            temp = data.Result;
                            excelWrite.WriteCell(row, col, data.Name);
                            col += 3;
                            excelWrite.WriteCell(row, col, temp);
                            col += 3;
                            excelWrite.WriteCell(row, col, data.ClassID.ToString());
                            col += 4;
                            excelWrite.WriteCell(row, col, data.OBIS);
                            col = 1;
                            row++;
                        }
                        foreach (DataItem data in tallenorElectricEnergyClass.ReactiveEnergyQ3List)
                        {
                            temp = data.Result;
                            excelWrite.WriteCell(row, col, data.Name);
                            col += 3;
                            excelWrite.WriteCell(row, col, temp);
                            col += 3;
                            excelWrite.WriteCell(row, col, data.ClassID.ToString());
                            col += 4;
                            excelWrite.WriteCell(row, col, data.OBIS);
                            col = 1;
                            row++;
                        }
                        foreach (DataItem data in tallenorElectricEnergyClass.ReactiveEnergyQ4List)
                        {
                            temp = data.Result;
                            excelWrite.WriteCell(row, col, data.Name);
                            col += 3;
                            excelWrite.WriteCell(row, col, temp);
                            col += 3;
                            excelWrite.WriteCell(row, col, data.ClassID.ToString());
                            col += 4;
                            excelWrite.WriteCell(row, col, data.OBIS);
                            col = 1;
                            row++;
                        }
                        foreach (DataItem data in tallenorElectricEnergyClass.ImportReactiveEnergyList)
                        {
                            temp = data.Result;
                            excelWrite.WriteCell(row, col, data.Name);
                            col += 3;
                            excelWrite.WriteCell(row, col, temp);
                            col += 3;
                            excelWrite.WriteCell(row, col, data.ClassID.ToString());
                            col += 4;
                            excelWrite.WriteCell(row, col, data.OBIS);
                            col = 1;
                            row++;
                        }
                        foreach (DataItem data in tallenorElectricEnergyClass.ExportReactiveEnergyList)
                        {
                            temp = data.Result;
                            excelWrite.WriteCell(row, col, data.Name);
                            col += 3;
                            excelWrite.WriteCell(row, col, temp);
                            col += 3;
                            excelWrite.WriteCell(row, col, data.ClassID.ToString());
                            col += 4;
                            excelWrite.WriteCell(row, col, data.OBIS);
                            col = 1;
                            row++;
                        }
                        #endregion
                        #region //4- Tariff and Schedule
                        temp = "--";
                        // Tariff rows start at 152. Each of the six tariffs pairs entry i, read as
                        // a time, with entry 6 + i, read as a number, so a non-empty
                        // CurrentTariffList must hold at least twelve items.
                        row = 152;
                        col = 1;
                        temp1 = null;
                        DataItem temp2 = null;
                        // When CurrentTariffList is empty, the tariff, schedule and activation
                        // blocks are all skipped.
                        if (tallenorTariffClass.CurrentTariffList.Count > 0)
                        {
                            for (int i = 0; i < 6; i++)
                            {
                                temp1 = tallenorTariffClass.CurrentTariffList[i];
                                temp2 = tallenorTariffClass.CurrentTariffList[6 + i];

                                string strData = temp1.Result;
                                // Entries whose time is empty or the read-null marker are skipped
                                // without advancing row, so the written tariffs close up.
                                if (strData.CompareTo(Const.S_ReadNullValue) != 0 && !string.IsNullOrEmpty(strData))
                                {
                                    string timeString;
                                    // The outer check already excludes empty text, so the else
                                    // branch is reached for "--" and writes 0:0.
                                    if (!string.IsNullOrEmpty(strData) && strData.CompareTo("--") != 0)
                                    {
                                        CustomTime customTime = Global.OctStringToCustomTime(strData);
                                        DateTime actTime = new DateTime(2000, 1, 1, Convert.ToInt32(customTime.Hour), Convert.ToInt32(customTime.Minute), Convert.ToInt32(customTime.Second));
                                        // Hour and minute are written without zero padding, so a
                                        // time of 07:05:00 appears as 7:5.
                                        temp = actTime.Hour.ToString() + ":" + actTime.Minute.ToString();
                                    }
                                    else
                                    {
                                        DateTime actTime = new DateTime(2000, 1, 1, 0, 0, 0);
                                        temp = actTime.Hour.ToString() + ":" + actTime.Minute.ToString();
                                    }
                                    // Row layout: label T1 to T6 in column 1, time in 2, its class
                                    // id in 3, its OBIS in 4, value in 6, value class id in 7 and
                                    // value OBIS in 11.
                                    excelWrite.WriteCell(row, col, "T" + (i + 1).ToString());
                                    col = col + 1;
                                    excelWrite.WriteCell(row, col, temp);
                                    col = col + 1;
                                    excelWrite.WriteCell(row, col, temp1.ClassID);
                                    col = col + 1;
                                    excelWrite.WriteCell(row, col, temp1.OBIS);
                                    col = col + 2;

                                    timeString = temp2.Result;
                                    if (timeString == "")
                                    {
                                        excelWrite.WriteCell(row, col, timeString);
                                    }
                                    else if (timeString != "--")
                                    {
                                        // Numbers are written with two decimals in the current
                                        // culture, so 12.5 becomes 12.50. A result that is neither
                                        // empty, "--" nor a number throws.
                                        string value = Convert.ToDouble(timeString).ToString("0.00");
                                        excelWrite.WriteCell(row, col, value);
                                    }
                                    else
                                    {
                                        excelWrite.WriteCell(row, col, timeString);
                                    }
                                    col = col + 1;
                                    excelWrite.WriteCell(row, col, temp2.ClassID);
                                    col = col + 4;
                                    excelWrite.WriteCell(row, col, temp2.OBIS);
                                    col = col + 1;
                                    col = 1;
                                    row++;
                                }
                            }


                            temp1 = null;
                            temp2 = null;
                            // The schedule block starts at row 161 and follows the same rules.
                            // Only CurrentTariffList's count is checked above, so
                            // ScheduleTariffList must also hold twelve items.
                            row = 161;
                            col = 1;
                            for (int i = 0; i < 6; i++)
                            {
                                temp1 = tallenorTariffClass.ScheduleTariffList[i];
                                temp2 = tallenorTariffClass.ScheduleTariffList[6 + i];

                                string strData = temp1.Result;
                                if (strData.CompareTo(Const.S_ReadNullValue) != 0 && !string.IsNullOrEmpty(strData))
                                {
                                    string timeString;
                                    if (!string.IsNullOrEmpty(strData) && strData.CompareTo("--") != 0)
                                    {
                                        CustomTime customTime = Global.OctStringToCustomTime(strData);
                                        DateTime actTime = new DateTime(2000, 1, 1, Convert.ToInt32(customTime.Hour), Convert.ToInt32(customTime.Minute), Convert.ToInt32(customTime.Second));
                                        temp = actTime.Hour.ToString() + ":" + actTime.Minute.ToString();
                                    }
                                    else
                                    {
                                        DateTime actTime = new DateTime(2000, 1, 1, 0, 0, 0);
                                        temp = actTime.Hour.ToString() + ":" + actTime.Minute.ToString();
                                    }
                                    excelWrite.WriteCell(row, col, "T" + (i + 1).ToString());
                                    col = col + 1;
                                    excelWrite.WriteCell(row, col, temp);
                                    col = col + 1;
                                    excelWrite.WriteCell(row, col, temp1.ClassID);
                                    col = col + 1;
                                    excelWrite.WriteCell(row, col, temp1.OBIS);
                                    col = col + 2;

                                    timeString = temp2.Result;
                                    if (timeString == "")
                                    {
                                        excelWrite.WriteCell(row, col, timeString);
                                    }
                                    else if (timeString != "--")
                                    {
                                        string value = Convert.ToDouble(timeString).ToString("0.00");
                                        excelWrite.WriteCell(row, col, value);
                                    }
                                    else
                                    {
                                        excelWrite.WriteCell(row, col, timeString);
                                    }
                                    col = col + 1;
                                    excelWrite.WriteCell(row, col, temp2.ClassID);
                                    col = col + 4;
                                    excelWrite.WriteCell(row, col, temp2.OBIS);
                                    col = col + 1;
                                    col = 1;
                                    row++;
                                }
                            }

                            DataItem temp3 = tallenorTariffClass.tariffActivateTime;
                            // The activation time goes to row 169: value in column 4, class id in
                            // column 7 and OBIS in column 11.
                            row = 169;
                            col = 4;
                            string dataTallenor = temp3.Result;
                            if (dataTallenor.CompareTo(Const.S_ReadNullValue) != 0 && !string.IsNullOrEmpty(dataTallenor))
                            {
                                // Besides "--", a value equal to this one hex pattern is also
                                // written as Null instead of being converted.
                                if (!string.IsNullOrEmpty(dataTallenor) && dataTallenor.CompareTo("--") != 0 && dataTallenor.CompareTo("FFFFFFFFFFFFFFFFFF01E0FF") != 0)
                                {
                                    CustomDateTime customDateTime = Global.OctStringToCustomDateTime(dataTallenor);
                                    // The parts are joined as year-month-day, two spaces, then
                                    // hour:minute:second, with no zero padding.
                                    temp = customDateTime.Year + "-" + customDateTime.Month.ToString() + "-" + customDateTime.Dayofmonth.ToString() + "  " + customDateTime.Hour.ToString() + ":" + customDateTime.Minute.ToString() + ":" + customDateTime.Seconds.ToString();
                                }
                                else
                                {
                                    temp = "Null";
                                }
                                excelWrite.WriteCell(row, col, temp);
                                col = col + 3;
                                excelWrite.WriteCell(row, col, temp3.ClassID);
                                col = col + 4;
                                excelWrite.WriteCell(row, col, temp3.OBIS);
                                col = col + 1;
                            }

                        }

                        #endregion

                        // Each profile sheet gets its three header rows first and then its data
                        // rows from row 6. The four billing and load profile sheets use the plain
                        // header, and the four event sheets use the header with the Description
                        // column.
                        excelWrite.ws = excelWrite.GetSheet("Daily Billing Data");
                        excelWrite.ws.Activate();
                        InitTallenorColumnsHead(excelWrite, tallenorDailyBillingLoadProfile, dlmsoper);
                        WriteDailyBillToExcel(excelWrite, tallenorDailyBillingLoadProfile, dlmsoper);

                        excelWrite.ws = excelWrite.GetSheet("Monthly Billing Data");
                        excelWrite.ws.Activate();
                        InitTallenorColumnsHead(excelWrite, tallenorMonthlyBillingLoadProfile, dlmsoper);
                        WriteDailyBillToExcel(excelWrite, tallenorMonthlyBillingLoadProfile, dlmsoper);

                        excelWrite.ws = excelWrite.GetSheet("Enerqy Load Profile");
                        excelWrite.ws.Activate();
                        InitTallenorColumnsHead(excelWrite, tallenorEnergyLoadProfile, dlmsoper);
                        WriteDailyBillToExcel(excelWrite, tallenorEnergyLoadProfile, dlmsoper);

                        excelWrite.ws = excelWrite.GetSheet("Power Load Profile");
                        excelWrite.ws.Activate();
                        InitTallenorColumnsHead(excelWrite, tallenorPowerLoadProfile, dlmsoper);
                        WriteDailyBillToExcel(excelWrite, tallenorPowerLoadProfile, dlmsoper);

                        excelWrite.ws = excelWrite.GetSheet("Standard Event Log");
                        excelWrite.ws.Activate();
                        InitTallenorEventColumnsHead(excelWrite, tallenorStandardEventLog, dlmsoper);
                        WriteEventToExcel(excelWrite, tallenorStandardEventLog, dlmsoper);

                        excelWrite.ws = excelWrite.GetSheet("Power Quality Event Log");
                        excelWrite.ws.Activate();
                        InitTallenorEventColumnsHead(excelWrite, tallenorPowerQualityEventLog, dlmsoper);
                        WriteEventToExcel(excelWrite, tallenorPowerQualityEventLog, dlmsoper);

                        excelWrite.ws = excelWrite.GetSheet("Power Failure Event Log");
                        excelWrite.ws.Activate();
                        InitTallenorEventColumnsHead(excelWrite, tallenorPowerFailureEventLog, dlmsoper);
                        WriteEventToExcel(excelWrite, tallenorPowerFailureEventLog, dlmsoper);

                        excelWrite.ws = excelWrite.GetSheet("Fraud Event Log");
                        excelWrite.ws.Activate();
                        InitTallenorEventColumnsHead(excelWrite, tallenorFraudEventLog, dlmsoper);
                        WriteEventToExcel(excelWrite, tallenorFraudEventLog, dlmsoper);

                        // ConvertToPDF writes a PDF to fileName instead of an xls. Either way, the
                        // workbook is closed in the finally block.
                        if (toPDF)
                            excelWrite.ConvertToPDF(fileName);
                        else
                            excelWrite.SaveAs(fileName);
                    }
                    catch (Exception exp)
                    {
                        throw exp;
                    }
                    finally
                    {
                        excelWrite.Close();
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    excelWrite = null;
                    Cursor.Current = Cursors.Default;
                }
            }

            return true;
        }
        /// <summary>
        /// Fills Template.xls section by section from top to bottom, writing or hiding each section
        /// according to exportOption. Sections that grow add rows by copying and shift the anchors
        /// below them through AdjustRows, so the order cannot be changed. Returns false when
        /// bCancel is seen before a section and true otherwise, including when meter or
        /// exportOption is null and nothing is written.
        /// </summary>
        public bool ExportSYLETIA1004ToExcel(MeterClass meter, SmartSet.Forms.Export.ExportOptionClass exportOption, string fileName, bool toPDF)
        {
            if (exportOption != null && meter != null)
            {
                ExcelWrite excelWrite = new ExcelWrite();
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    excelWrite.Open(AppDomain.CurrentDomain.BaseDirectory.ToString() + "Template\\Template.xls");
                    try
                    {
                        excelWrite.WriteCell(1, 1, "Meter No.:" + meter.SerialInMeter);
                        excelWrite.WriteCell(2, 1, "Read meter time:" + Global.CustomDateTimeToString(Global.metertype == EN_MeterType.Mt_India, meter.copydatetime));

                        if (bCancel)
                            return false;
                        if (exportOption.bMeterParameter)
                        {
                            ShowStatusText("Exporting meter parameter");
                            // Parameter values go to the cells named by the Point fields (row X,
                            // column Y).
                            excelWrite.WriteCell(meterTypePos.X, meterTypePos.Y, meter.meterparam.metertype);
                            excelWrite.WriteCell(firmwareVerPos.X, firmwareVerPos.Y, meter.meterparam.FirmwareVersin.Result);
                            string dataTemp = "--";
                            // A missing or non-numeric period leaves "--" in the cell, because the
                            // conversion failure is caught.
                            try { dataTemp = Global.SecToMin(Convert.ToUInt32(meter.meterparam.DemandPeriod)).ToString(); }
                            catch { }
                            excelWrite.WriteCell(demandCapturePeriodPos.X, demandCapturePeriodPos.Y, dataTemp);
                            dataTemp = "--";
                            try { dataTemp = Global.SecToMin(Convert.ToUInt32(meter.meterparam.LoadProfilePeriod)).ToString(); }
                            catch { }
                            excelWrite.WriteCell(loadProfileCapturePeriodPos.X, loadProfileCapturePeriodPos.Y, dataTemp);
                            SingleActionSchedule temp = meter.demandreset;
                            if (temp != null && temp.scheduletime != null && temp.scheduletime.Count > 0)
                            {
                                ExecutionDateTime data = temp.scheduletime[0];
                                // Only the first schedule entry is used, and a day of month of
                                // "FF" is written as the read-null marker.
                                excelWrite.WriteCell(billingDayPos.X, billingDayPos.Y, data.ExecuteDate.DayofMonth.CompareTo("FF") == 0 ? Const.S_ReadNullValue : data.ExecuteDate.DayofMonth);
                            }
                            excelWrite.WriteCell(manufactureNamePos.X, manufactureNamePos.Y, meter.meterparam.manufature);
                            excelWrite.WriteCell(manufactureYearPos.X, manufactureYearPos.Y, meter.meterparam.manuyear);
                            excelWrite.WriteCell(ctRatioPos.X, ctRatioPos.Y, meter.meterparam.CTratio);
                            excelWrite.WriteCell(ptRatioPos.X, ptRatioPos.Y, meter.meterparam.PTratio);
                            // Each completed section reports 5 progress units.
                            ShowPrgressVal(5);
                        }
                        else
                        {
                            excelWrite.Hide(meterParameterRow, basicStatusRow - 1, 1, 15);
                        }

                        if (bCancel)
                            return false;
                        if (exportOption.bBasicStatus)
                        {
                            ShowStatusText("Exporting meter basic status");
                            // Meter time is formatted together with meter.calendar.
                            excelWrite.WriteCell(meterDateTimePos.X, meterDateTimePos.Y, Global.CustomDateTimeToString(Global.metertype == EN_MeterType.Mt_India, meter.metertime, meter.calendar));
                            WriteBasicStatusToExcel(excelWrite, meter.meterbasicstatus);
                            ShowPrgressVal(5);
                        }
                        else
                        {
                            excelWrite.Hide(basicStatusRow, tariffRow - 1, 1, 15);
                        }

                        if (bCancel)
                            return false;
                        if (exportOption.bTariff)
                        {
                            ShowStatusText("Exporting tariff");
                            // WriteTariffToExcel returns the number of day actions. The first
                            // action fills the template row, so count - 1 rows were added.
                            // Example: 4 actions move billingDataRow from 29 to 32 and every later
                            // anchor by 3.
                            int count = WriteTariffToExcel(excelWrite, meter.tariff.ActiveTariff);
                            if (count > 1)
                                AdjustRows(tariffRow, count - 1);
                            ShowPrgressVal(5);
                        }
                        else
                        {
                            excelWrite.Hide(tariffRow, billingDataRow - 1, 1, 15);
                        }

                        if (bCancel)
                            return false;
                        if (exportOption.bBillingData)
                        {
                            ShowStatusText("Exporting billing data");
                            // Type 0 uses the nine-entry active energy list;
                            // ExportCydelinPPToExcel passes 1 to add the extra leading code.
                            WriteBillingDataToExcel(excelWrite, meter.billingprofile, 0);
                            ShowPrgressVal(5);
                        }
                        else
                        {
                            // The Hide bounds read the anchors after earlier sections have moved
                            // them, so the hidden range follows the shifted template.
                            excelWrite.Hide(billingDataRow, loadprofileRow - 1, 1, 16);
                        }

                        if (bCancel)
                            return false;
                        if (exportOption.bLoadProfile)
                        {
                            ShowStatusText("Exporting load profile");
                            // The load profile's copied rows move the log-file anchors through
                            // AdjustRows before the log section reads them.
                            WriteLoadProfileToExcel(excelWrite, meter.loadprofile);
                            ShowPrgressVal(5);
                        }
                        else
                        {
                            excelWrite.Hide(loadprofileRow, logFileRow - 1, 1, 16);
                        }


                        if (bCancel)
                            return false;
                        if (exportOption.bLogFile)
                        {
                            ShowStatusText("Exporting log file");
                            WriteLogFileToExcel(excelWrite, meter.eventlogs);
                            ShowPrgressVal(5);
                        }
                        else
                        {
                            // The log-file range ends at nonRollDataRow itself, the row of the
                            // last log section.
                            excelWrite.Hide(logFileRow, nonRollDataRow, 1, 16);
                        }

                        if (toPDF)
                            excelWrite.ConvertToPDF(fileName);
                        else
                            excelWrite.SaveAs(fileName);
                    }
                    catch (Exception exp)
                    {
                        throw exp;
                    }
                    finally
                    {
                        excelWrite.Close();
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    excelWrite = null;
                    Cursor.Current = Cursors.Default;
                }
            }
            return true;
        }

        /// <summary>
        /// Forwards a progress increment to onDelegateProgress when one is set.
        /// </summary>
        private void ShowPrgressVal(int val)
        {
            if (onDelegateProgress != null)
                onDelegateProgress(val);
        }

        /// <summary>
        /// Forwards a status message to onDelegateText when one is set.
        /// </summary>
        private void ShowStatusText(string text)
        {
            if (onDelegateText != null)
                onDelegateText(text);
        }

        /// <summary>
        /// Writes the six event logs into their template rows in a set order, voltage first and
        /// nonroll last. Each call can add rows and shift the anchors of the logs below it, so the
        /// order must follow the template.
        /// </summary>
        private void WriteLogFileToExcel(ExcelWrite excelWrite, EventLogsClass eventLogsClass)
        {
            if (excelWrite != null && eventLogsClass != null)
            {
                if (bCancel)
                    return;
                WriteLogFileDataToExcel(excelWrite, voltageObis, voltageDataRow, eventLogsClass);
                ShowPrgressVal(5);
                if (bCancel)
                    return;
                WriteLogFileDataToExcel(excelWrite, currentObis, currentDataRow, eventLogsClass);
                ShowPrgressVal(5);
                if (bCancel)
                    return;
                WriteLogFileDataToExcel(excelWrite, powerFailObis, powerFailDataRow, eventLogsClass);
                ShowPrgressVal(5);
                if (bCancel)
                    return;
                WriteLogFileDataToExcel(excelWrite, transationObis, transactionDataRow, eventLogsClass);
                ShowPrgressVal(5);
                if (bCancel)
                    return;
                WriteLogFileDataToExcel(excelWrite, otherObis, otherDataRow, eventLogsClass);
                ShowPrgressVal(5);
                if (bCancel)
                    return;
                WriteLogFileDataToExcel(excelWrite, nonRollObis, nonRollDataRow, eventLogsClass);
                ShowPrgressVal(5);
            }
        }

        /// <summary>
        /// Finds the log by its key; a missing key, a null profile or empty lists leave the
        /// template row untouched. The first entry fills dataRow, and each later entry first copies
        /// that row's 17 columns one row lower. Example: 5 entries make 4 copies, and AdjustRows
        /// moves the later log anchors by 4.
        /// </summary>
        private void WriteLogFileDataToExcel(ExcelWrite excelWrite, string oBis, int dataRow, EventLogsClass eventLogsClass)
        {
            if (excelWrite != null && eventLogsClass != null)
            {
                EventLogProfile logProfile = null;
                if (eventLogsClass.EventLogList.TryGetValue(oBis, out logProfile) && logProfile != null)
                {
                    int addRows = 0;
                    LoadProfileClass loadProfileClass = logProfile.LogProfile;
                    if (loadProfileClass != null)
                    {
                        List<List<CapturePoint>> lLists = loadProfileClass.profilelists;
                        List<DefineCaptureObject> lDefcapobj = loadProfileClass.DefCaptureObjects;
                        if (lLists != null && lLists.Count > 0)
                        {
                            if (bCancel)
                                return;
                            WriteLogFileDataRowToExcel(excelWrite, dataRow, lLists, lDefcapobj, 0);
                            for (int i = 1; i < lLists[0].Count; i++)
                            {
                                if (bCancel)
                                    return;
                                excelWrite.Copy(dataRow, 1, dataRow, 17, dataRow + i, 1, dataRow + i, 17);
                                addRows++;
                                WriteLogFileDataRowToExcel(excelWrite, dataRow + i, lLists, lDefcapobj, i);
                                ShowPrgressVal(5);
                            }
                            AdjustRows(dataRow, addRows);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills one sheet row from entry i: column 1 the 1-based number, column 2 the date from
        /// list 0, column 3 the raw event code from list 1, and column 4 its description. Lists
        /// from index 2 go to column 5 + index, that is from column 7. list must hold at least two
        /// lists, because list[1] is read without a check.
        /// </summary>
        private static void WriteLogFileDataRowToExcel(ExcelWrite excelWrite, int dataRow, List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj, int i)
        {
            if (list != null && defcapobj != null && list.Count > 0)
            {
                excelWrite.WriteCell(dataRow, 1, (i + 1).ToString());
                excelWrite.WriteCell(dataRow, 2, Global.ParseDate(list[0][i].Value));
                excelWrite.WriteCell(dataRow, 3, list[1][i].Value);
                excelWrite.WriteCell(dataRow, 4, SmartSet.Forms.DbAcs.DbAcsClass.GetEventCodeDescription(list[1][i].Value, "1"));

                for (int colum = 2; colum < list.Count; colum++)
                {
                    if (list[colum].Count > i)
                    {
                        string value = list[colum][i].Value;
                        string unit = "";
                        // A unit is added only when the capture object exists at that index and
                        // has a unit id.
                        if (defcapobj.Count > colum)
                        {
                            string unitId = defcapobj[colum].UnitID;
                            if (!string.IsNullOrEmpty(unitId))
                            {
                                unit = SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(unitId);
                                if (unitId.CompareTo("30") == 0)//w
                                {
                                    // Values with unit id "30" are divided by 1000 and get a k in
                                    // front of the unit, so 2500 becomes 2.5 followed by k and the
                                    // unit text.
                                    unit = "k" + unit;
                                    value = (Convert.ToDouble(value) / Math.Pow(10, 3)).ToString();
                                }
                            }
                        }

                        // Value and unit are joined with no space between them.
                        excelWrite.WriteCell(dataRow, 5 + colum, value + unit);
                    }
                }
            }
        }

        /// <summary>
        /// Header texts go on loadprofileRow + 1 and data from loadprofileRow + 2. Capture object 0
        /// gets no header because its values become the date in column 2. Object i is headed in
        /// column 2 + i, matching the data column 2 + j written by ShowLoadProfileListToExcel.
        /// </summary>
        private void WriteLoadProfileToExcel(ExcelWrite excelWrite, LoadProfileExtend loadProfileExtend)
        {
            if (excelWrite != null && loadProfileExtend != null && loadProfileExtend.DefCaptureObjects!=null)
            {
                if (bCancel)
                    return;
                for (int i = 1; i < loadProfileExtend.DefCaptureObjects.Count; i++)
                {

                    DefineCaptureObject defObj = loadProfileExtend.DefCaptureObjects[i];
                    // This GetDescription overload takes no DLMSOperator, unlike the one used
                    // through GetOBISDescription.
                    string desc = Global.GetDescription(defObj.OBISCode, Convert.ToUInt16(defObj.ClassID));
                    if (desc == "")
                        desc = defObj.OBISCode;

                    string unit = SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(loadProfileExtend.DefCaptureObjects[i].UnitID);
                    if (unit.CompareTo("") != 0)
                        unit = Global.Bracketed(unit);

                    excelWrite.WriteCell(loadprofileRow + 1, loadProfileTimeCol + i, (desc + unit).ToString());
                }
                ShowPrgressVal(5);
                if (bCancel)
                    return;
                ShowLoadProfileListToExcel(excelWrite, loadProfileExtend.LoadProfile, loadprofileRow + 2);
            }
        }

        /// <summary>
        /// The first entry fills the template row directly. Each later entry first copies columns 1
        /// to 17 of that row to its own row, then overwrites it, so formatting comes from the
        /// template. lists[0] is parsed as the date, and the number of copies goes to AdjustRows so
        /// that the sections below move.
        /// </summary>
        private void ShowLoadProfileListToExcel(ExcelWrite excelWrite, LoadProfileClass loadProfileClass, int loadProfileDataRow)
        {
            if (excelWrite != null && loadProfileClass != null)
            {
                int addRowCount = 0;
                List<List<CapturePoint>> lists = loadProfileClass.profilelists;
                // With no entries in lists[0], nothing is written and no anchor moves.
                if (lists != null && lists.Count > 0 && lists[0].Count > 0)
                {
                    if (bCancel)
                        return;
                    excelWrite.WriteCell(loadProfileDataRow, 1, "1");
                    excelWrite.WriteCell(loadProfileDataRow, 2, Global.ParseDate(lists[0][0].Value));
                    for (int j = 1; j < lists.Count; j++)
                    {
                        excelWrite.WriteCell(loadProfileDataRow, 2 + j, lists[j][0].Value);
                    }
                    ShowPrgressVal(5);
                    for (int i = 1; i < lists[0].Count; i++)
                    {
                        if (bCancel)
                            return;
                        excelWrite.Copy(loadProfileDataRow, 1, loadProfileDataRow, 17, loadProfileDataRow + i, 1, loadProfileDataRow + i, 17);
                        addRowCount++;

                        excelWrite.WriteCell(loadProfileDataRow + i, 1, (i + 1).ToString());
                        excelWrite.WriteCell(loadProfileDataRow + i, 2, Global.ParseDate(lists[0][i].Value));
                        for (int j = 1; j < lists.Count; j++)
                        {
                            excelWrite.WriteCell(loadProfileDataRow + i, 2 + j, lists[j][i].Value);
                        }
                        ShowPrgressVal(5);
                    }
                    AdjustRows(loadProfileDataRow, addRowCount);
                }
            }
        }

        /// <summary>
        /// Writes the billing profile into six template blocks: active, reactive and apparent
        /// energy, active and apparent maximum demand, and power factor. In each block the first
        /// row shows the newest entry as Current, and copies of it show older entries as History1,
        /// History2 and so on. Values are found by OBIS code among the profile's capture objects,
        /// so a code the profile lacks leaves its cell as the template has it.
        /// </summary>
        private int WriteBillingDataToExcel(ExcelWrite excelWrite, LoadProfileClass loadProfileClass, int type)
        {
            int addRowCount = 0;
            if (excelWrite != null && loadProfileClass != null)
            {
                List<string> activeEnergyOBisList = new List<string>();
                List<string> reactiveEnergyOBisList = new List<string>();
                List<string> appEnergyOBisList = new List<string>();
                List<string> mdActiveOBisList = new List<string>();
                List<string> mdAppOBisList = new List<string>();
                List<string> dateTimelists = new List<string>();
                List<string> powerFactorOBisList = new List<string>();

                if (activeEnergyOBisList != null)
                {
                    // With type 1 an extra code is put first, making ten entries, and the tenth
                    // entry is then written to column 17.
                    if (type == 1)
                        activeEnergyOBisList.Add("1.0.2.8.0.255");
                    activeEnergyOBisList.Add("1.0.1.8.0.255");
                    activeEnergyOBisList.Add("1.0.1.8.1.255");
                    activeEnergyOBisList.Add("1.0.1.8.2.255");
                    activeEnergyOBisList.Add("1.0.1.8.3.255");
                    activeEnergyOBisList.Add("1.0.1.8.4.255");
                    activeEnergyOBisList.Add("1.0.1.8.5.255");
                    activeEnergyOBisList.Add("1.0.1.8.6.255");
                    activeEnergyOBisList.Add("1.0.1.8.7.255");
                    activeEnergyOBisList.Add("1.0.1.8.8.255");
                }

                if (reactiveEnergyOBisList != null)
                {
                    reactiveEnergyOBisList.Add("1.0.5.8.0.255");
                    reactiveEnergyOBisList.Add("1.0.8.8.0.255");
                }

                if (appEnergyOBisList != null)
                {
                    appEnergyOBisList.Add("1.0.9.8.0.255");
                    appEnergyOBisList.Add("1.0.9.8.1.255");
                    appEnergyOBisList.Add("1.0.9.8.2.255");
                    appEnergyOBisList.Add("1.0.9.8.3.255");
                    appEnergyOBisList.Add("1.0.9.8.4.255");
                    appEnergyOBisList.Add("1.0.9.8.5.255");
                    appEnergyOBisList.Add("1.0.9.8.6.255");
                    appEnergyOBisList.Add("1.0.9.8.7.255");
                    appEnergyOBisList.Add("1.0.9.8.8.255");
                }

                if (mdActiveOBisList != null)
                {
                    mdActiveOBisList.Add("1.0.1.6.0.255");
                    mdActiveOBisList.Add("1.0.1.6.1.255");
                    mdActiveOBisList.Add("1.0.1.6.2.255");
                    mdActiveOBisList.Add("1.0.1.6.3.255");
                    mdActiveOBisList.Add("1.0.1.6.4.255");
                    mdActiveOBisList.Add("1.0.1.6.5.255");
                    mdActiveOBisList.Add("1.0.1.6.6.255");
                    mdActiveOBisList.Add("1.0.1.6.7.255");
                    mdActiveOBisList.Add("1.0.1.6.8.255");
                }

                if (mdAppOBisList != null)
                {
                    mdAppOBisList.Add("1.0.9.6.0.255");
                    mdAppOBisList.Add("1.0.9.6.1.255");
                    mdAppOBisList.Add("1.0.9.6.2.255");
                    mdAppOBisList.Add("1.0.9.6.3.255");
                    mdAppOBisList.Add("1.0.9.6.4.255");
                    mdAppOBisList.Add("1.0.9.6.5.255");
                    mdAppOBisList.Add("1.0.9.6.6.255");
                    mdAppOBisList.Add("1.0.9.6.7.255");
                    mdAppOBisList.Add("1.0.9.6.8.255");
                }

                if (dateTimelists != null)
                {
                    dateTimelists.Add("0.0.0.1.2.255");
                }

                if (powerFactorOBisList != null)
                {
                    powerFactorOBisList.Add("1.0.13.0.0.255");
                }

                #region 显示有功电能Row
                if (loadProfileClass.profilelists != null && loadProfileClass.profilelists.Count > 0)
                {
                    // The entry count comes from the first capture list, and every block writes
                    // that many periods.
                    int billingCount = loadProfileClass.profilelists[0].Count;
                    if (billingCount > 0)
                    {
                        if (bCancel)
                            return addRowCount;

                        // The Current row reads entry billingCount - 1, the newest one, through
                        // the index rule in WriteBillingCell.
                        excelWrite.WriteCell(activeEnergyDataRow, periodCol, "Current");
                        WriteBillingDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(dateTimelists[0]), billingCount, 1, activeEnergyDataRow, billingDateTimeCol);
                        WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[0]), billingCount, 1, activeEnergyDataRow, totalCol);
                        WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[1]), billingCount, 1, activeEnergyDataRow, t1Col);
                        WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[2]), billingCount, 1, activeEnergyDataRow, t2Col);
                        WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[3]), billingCount, 1, activeEnergyDataRow, t3Col);
                        WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[4]), billingCount, 1, activeEnergyDataRow, t4Col);
                        WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[5]), billingCount, 1, activeEnergyDataRow, t5Col);
                        WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[6]), billingCount, 1, activeEnergyDataRow, t6Col);
                        WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[7]), billingCount, 1, activeEnergyDataRow, t7Col);
                        WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[8]), billingCount, 1, activeEnergyDataRow, t8Col);
                        if (activeEnergyOBisList.Count > 9)
                            WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[9]), billingCount, 1, activeEnergyDataRow, 17);

                        // Period i lands on row base + i - 1 and reads entry billingCount - i.
                        // Example with 3 entries: Current reads entry 2, History1 entry 1 and
                        // History2 entry 0.
                        for (int i = 2; i <= billingCount; i++)
                        {
                            // Active energy copies 17 columns so that column 17 is included; the
                            // other blocks copy 16.
                            excelWrite.Copy(activeEnergyDataRow, 1, activeEnergyDataRow, 17, activeEnergyDataRow + i - 1, 1, activeEnergyDataRow + i - 1, 17);
                            addRowCount++;

                            excelWrite.WriteCell(activeEnergyDataRow + i - 1, periodCol, "History" + (i - 1).ToString());
                            WriteBillingDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(dateTimelists[0]), billingCount, i, activeEnergyDataRow + i - 1, billingDateTimeCol);
                            WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[0]), billingCount, i, activeEnergyDataRow + i - 1, totalCol);
                            WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[1]), billingCount, i, activeEnergyDataRow + i - 1, t1Col);
                            WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[2]), billingCount, i, activeEnergyDataRow + i - 1, t2Col);
                            WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[3]), billingCount, i, activeEnergyDataRow + i - 1, t3Col);
                            WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[4]), billingCount, i, activeEnergyDataRow + i - 1, t4Col);
                            WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[5]), billingCount, i, activeEnergyDataRow + i - 1, t5Col);
                            WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[6]), billingCount, i, activeEnergyDataRow + i - 1, t6Col);
                            WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[7]), billingCount, i, activeEnergyDataRow + i - 1, t7Col);
                            WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[8]), billingCount, i, activeEnergyDataRow + i - 1, t8Col);
                            if (activeEnergyOBisList.Count > 9)
                                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeEnergyOBisList[9]), billingCount, i, activeEnergyDataRow + i - 1, 17);
                        }
                        // addRowCount is reset after each AdjustRows, so the next block's shift
                        // counts only its own copies.
                        AdjustRows(activeEnergyDataRow, addRowCount);
                        addRowCount = 0;
                        ShowPrgressVal(5);

                        if (bCancel)
                            return addRowCount;
                        // Reactive energy fills only the total and T1 columns, one code each.
                        excelWrite.WriteCell(reactiveEnergyDataRow, periodCol, "Current");
                        WriteBillingDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(dateTimelists[0]), billingCount, 1, reactiveEnergyDataRow, billingDateTimeCol);
                        WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(reactiveEnergyOBisList[0]), billingCount, 1, reactiveEnergyDataRow, totalCol);
                        WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(reactiveEnergyOBisList[1]), billingCount, 1, reactiveEnergyDataRow, t1Col);
                        
                        for (int i = 2; i <= billingCount; i++)
                        {
                            excelWrite.Copy(reactiveEnergyDataRow, 1, reactiveEnergyDataRow, 16, reactiveEnergyDataRow + i - 1, 1, reactiveEnergyDataRow + i - 1, 16);
                            addRowCount++;
                            excelWrite.WriteCell(reactiveEnergyDataRow + i - 1, periodCol, "History" + (i - 1).ToString());
                            WriteBillingDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(dateTimelists[0]), billingCount, i, reactiveEnergyDataRow + i - 1, billingDateTimeCol);
                            WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(reactiveEnergyOBisList[0]), billingCount, i, reactiveEnergyDataRow + i - 1, totalCol);
                            WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(reactiveEnergyOBisList[1]), billingCount, i, reactiveEnergyDataRow + i - 1, t1Col);
                        }

                        AdjustRows(reactiveEnergyDataRow, addRowCount);
                        addRowCount = 0;
                        ShowPrgressVal(5);
                        if (bCancel)
                            return addRowCount;
                        // Apparent energy goes through WriteBillingData, which needs at least nine
                        // codes.
                        WriteBillingData(excelWrite, appEnergyDataRow, loadProfileClass, dateTimelists, appEnergyOBisList, billingCount);
                        ShowPrgressVal(5);

                        if (bCancel)
                            return addRowCount;
                        // The maximum demand blocks use two rows per period, value and time, and
                        // are written by WriteMDBillingData.
                        WriteMDBillingData(excelWrite, mdActiveDataRow, loadProfileClass, dateTimelists, mdActiveOBisList, billingCount);
                        ShowPrgressVal(5);

                        if (bCancel)
                            return addRowCount;
                        WriteMDBillingData(excelWrite, mdAppDataRow, loadProfileClass, dateTimelists, mdAppOBisList, billingCount);
                        ShowPrgressVal(5);

                        if (bCancel)
                            return addRowCount;
                        excelWrite.WriteCell(powerFactorDataRow, periodCol, "Current");
                        WriteBillingDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(dateTimelists[0]), billingCount, 1, powerFactorDataRow, billingDateTimeCol);
                        // Power factor goes through WritePowerFactorCell, which formats the value
                        // to two decimals and adds no unit.
                        WritePowerFactorCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(powerFactorOBisList[0]), billingCount, 1, powerFactorDataRow, totalCol);
                        
                        for (int i = 2; i <= billingCount; i++)
                        {
                            excelWrite.Copy(powerFactorDataRow, 1, powerFactorDataRow, 16, powerFactorDataRow + i - 1, 1, powerFactorDataRow + i - 1, 16);
                            addRowCount++;
                            excelWrite.WriteCell(powerFactorDataRow + i - 1, periodCol, "History" + (i - 1).ToString());
                            WriteBillingDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(dateTimelists[0]), billingCount, i, powerFactorDataRow + i - 1, billingDateTimeCol);
                            WritePowerFactorCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(powerFactorOBisList[0]), billingCount, i, powerFactorDataRow + i - 1, totalCol);
                        }
                        AdjustRows(powerFactorDataRow, addRowCount);
                        addRowCount = 0;
                    }
                }
                #endregion
            }
            return addRowCount;
        }

        /// <summary>
        /// Writes two rows per billing period: the demand values read with attribute 2, and below
        /// them their times read with attribute 5 as dates. Period i starts at dataRow + (i - 1) *
        /// 2. With 3 periods the rows are dataRow to dataRow + 5, and the 5 copies made are passed
        /// to AdjustRows for the blocks below.
        /// </summary>
        private void WriteMDBillingData(ExcelWrite excelWrite, int dataRow, LoadProfileClass loadProfileClass, List<string> billdateobis,
            List<string> activemdobis, int billingCount)
        {
            // Needs at least nine demand codes (total plus T1 to T8) and at least one date code;
            // otherwise nothing is written.
            if (excelWrite != null && loadProfileClass != null && billdateobis != null && activemdobis != null
                && billdateobis.Count > 0 && activemdobis.Count > 8)
            {
                int addRowCount = 0;
                excelWrite.WriteCell(dataRow, periodCol, "Current");
                WriteBillingDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(billdateobis[0]), billingCount, 1, dataRow, billingDateTimeCol);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[0]), billingCount, 1, dataRow, totalCol, 2);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[1]), billingCount, 1, dataRow, t1Col, 2);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[2]), billingCount, 1, dataRow, t2Col, 2);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[3]), billingCount, 1, dataRow, t3Col, 2);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[4]), billingCount, 1, dataRow, t4Col, 2);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[5]), billingCount, 1, dataRow, t5Col, 2);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[6]), billingCount, 1, dataRow, t6Col, 2);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[7]), billingCount, 1, dataRow, t7Col, 2);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[8]), billingCount, 1, dataRow, t8Col, 2);
                // The template row is copied first to form the time row of the current period.
                excelWrite.Copy(dataRow, 1, dataRow, 16, dataRow + 1, 1, dataRow + 1, 16);
                addRowCount++;
                excelWrite.WriteCell(dataRow, periodCol, "Current");
                WriteBillingDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(billdateobis[0]), billingCount, 1, dataRow + 1, billingDateTimeCol);
                WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[0]), billingCount, 1, dataRow + 1, totalCol, 5);

                WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[1]), billingCount, 1, dataRow + 1, t1Col, 5);
                WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[2]), billingCount, 1, dataRow + 1, t2Col, 5);
                WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[3]), billingCount, 1, dataRow + 1, t3Col, 5);
                WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[4]), billingCount, 1, dataRow + 1, t4Col, 5);
                WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[5]), billingCount, 1, dataRow + 1, t5Col, 5);
                WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[6]), billingCount, 1, dataRow + 1, t6Col, 5);
                WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[7]), billingCount, 1, dataRow + 1, t7Col, 5);
                WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[8]), billingCount, 1, dataRow + 1, t8Col, 5);

                for (int i = 2; i <= billingCount; i++)
                {
                    // Both rows of every later period are copied from dataRow, the value row of
                    // the current period.
                    excelWrite.Copy(dataRow, 1, dataRow, 16, dataRow + (i - 1) * 2, 1, dataRow + (i - 1) * 2, 16);
                    addRowCount++;
                    excelWrite.WriteCell(dataRow + (i - 1) * 2, periodCol, "History" + (i - 1).ToString());
                    WriteBillingDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(billdateobis[0]), billingCount, i, dataRow + (i - 1) * 2, billingDateTimeCol);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[0]), billingCount, i, dataRow + (i - 1) * 2, totalCol, 2);

                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[1]), billingCount, i, dataRow + (i - 1) * 2, t1Col, 2);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[2]), billingCount, i, dataRow + (i - 1) * 2, t2Col, 2);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[3]), billingCount, i, dataRow + (i - 1) * 2, t3Col, 2);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[4]), billingCount, i, dataRow + (i - 1) * 2, t4Col, 2);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[5]), billingCount, i, dataRow + (i - 1) * 2, t5Col, 2);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[6]), billingCount, i, dataRow + (i - 1) * 2, t6Col, 2);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[7]), billingCount, i, dataRow + (i - 1) * 2, t7Col, 2);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[8]), billingCount, i, dataRow + (i - 1) * 2, t8Col, 2);

                    excelWrite.Copy(dataRow, 1, dataRow, 16, dataRow + (i - 1) * 2 + 1, 1, dataRow + (i - 1) * 2 + 1, 16);
                    addRowCount++;
                    excelWrite.WriteCell(dataRow + (i - 1) * 2 + 1, periodCol, "History" + (i - 1).ToString());
                    WriteBillingDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(billdateobis[0]), billingCount, i, dataRow + (i - 1) * 2 + 1, billingDateTimeCol);
                    WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[0]), billingCount, i, dataRow + (i - 1) * 2 + 1, totalCol, 5);

                    WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[1]), billingCount, i, dataRow + (i - 1) * 2 + 1, t1Col, 5);
                    WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[2]), billingCount, i, dataRow + (i - 1) * 2 + 1, t2Col, 5);
                    WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[3]), billingCount, i, dataRow + (i - 1) * 2 + 1, t3Col, 5);
                    WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[4]), billingCount, i, dataRow + (i - 1) * 2 + 1, t4Col, 5);
                    WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[5]), billingCount, i, dataRow + (i - 1) * 2 + 1, t5Col, 5);
                    WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[6]), billingCount, i, dataRow + (i - 1) * 2 + 1, t6Col, 5);
                    WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[7]), billingCount, i, dataRow + (i - 1) * 2 + 1, t7Col, 5);
                    WriteMDDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activemdobis[8]), billingCount, i, dataRow + (i - 1) * 2 + 1, t8Col, 5);
                }
                AdjustRows(dataRow, addRowCount);
            }
        }

        /// <summary>
        /// Writes one row per period for a block of nine codes. Current comes first, and History
        /// rows are made by copying the first row's 16 columns. The parameter named
        /// activeEnergyDataRow hides the field of that name, so AdjustRows here uses the block's
        /// own row.
        /// </summary>
        private void WriteBillingData(ExcelWrite excelWrite, int activeEnergyDataRow, LoadProfileClass loadProfileClass, List<string> billdateobis,
            List<string> activeenergyobis, int billingCount)
        {
            if (excelWrite != null && loadProfileClass != null && billdateobis != null && activeenergyobis != null
                && billdateobis.Count > 0 && activeenergyobis.Count > 8)
            {
                int addRowCount = 0;

                excelWrite.WriteCell(activeEnergyDataRow, periodCol, "Current");
                WriteBillingDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(billdateobis[0]), billingCount, 1, activeEnergyDataRow, billingDateTimeCol);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[0]), billingCount, 1, activeEnergyDataRow, totalCol);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[1]), billingCount, 1, activeEnergyDataRow, t1Col);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[2]), billingCount, 1, activeEnergyDataRow, t2Col);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[3]), billingCount, 1, activeEnergyDataRow, t3Col);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[4]), billingCount, 1, activeEnergyDataRow, t4Col);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[5]), billingCount, 1, activeEnergyDataRow, t5Col);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[6]), billingCount, 1, activeEnergyDataRow, t6Col);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[7]), billingCount, 1, activeEnergyDataRow, t7Col);
                WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[8]), billingCount, 1, activeEnergyDataRow, t8Col);
                for (int i = 2; i <= billingCount; i++)
                {
                    excelWrite.Copy(activeEnergyDataRow, 1, activeEnergyDataRow, 16, activeEnergyDataRow + i - 1, 1, activeEnergyDataRow + i - 1, 16);
                    addRowCount++;

                    excelWrite.WriteCell(activeEnergyDataRow + i - 1, periodCol, "History" + (i - 1).ToString());
                    WriteBillingDateTimeCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(billdateobis[0]), billingCount, i, activeEnergyDataRow + i - 1, billingDateTimeCol);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[0]), billingCount, i, activeEnergyDataRow + i - 1, totalCol);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[1]), billingCount, i, activeEnergyDataRow + i - 1, t1Col);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[2]), billingCount, i, activeEnergyDataRow + i - 1, t2Col);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[3]), billingCount, i, activeEnergyDataRow + i - 1, t3Col);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[4]), billingCount, i, activeEnergyDataRow + i - 1, t4Col);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[5]), billingCount, i, activeEnergyDataRow + i - 1, t5Col);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[6]), billingCount, i, activeEnergyDataRow + i - 1, t6Col);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[7]), billingCount, i, activeEnergyDataRow + i - 1, t7Col);
                    WriteBillingCell(excelWrite, loadProfileClass, SmartSet.Common.Common.OBISCode2Hex(activeenergyobis[8]), billingCount, i, activeEnergyDataRow + i - 1, t8Col);
                }
                AdjustRows(activeEnergyDataRow, addRowCount);
            }
        }

        /// <summary>
        /// Finds the capture object for obis with Global.GetCapObjIndex and writes entry
        /// billingCount - curCount, formatted by ParseThusandPos with the unit appended. An index
        /// of -1 or past the lists, or an entry index outside the list, writes nothing. Example:
        /// billingCount 3 and curCount 1 read entry 2.
        /// </summary>
        private void WriteBillingCell(ExcelWrite excelWrite, LoadProfileClass loadProfileClass, string obis, int billingCount, int curCount, int row, int col)
        {
            CaptureIndex temp = Global.GetCapObjIndex(loadProfileClass.DefCaptureObjects, obis);
            if (loadProfileClass.profilelists.Count > temp.index && temp.index > -1)
            {
                string unit = SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(temp.defcapobj.UnitID);
                if (billingCount - curCount > -1 && billingCount - curCount < loadProfileClass.profilelists[temp.index].Count)
                {
                    string value = Global.ParseThusandPos(loadProfileClass.profilelists[temp.index][billingCount - curCount].Value) + unit;
                    excelWrite.WriteCell(row, col, value);
                }
            }
        }

        /// <summary>
        /// Uses the same lookup and bounds as WriteBillingCell, but formats the value with
        /// Global.ParseDate and adds no unit.
        /// </summary>
        private void WriteBillingDateTimeCell(ExcelWrite excelWrite, LoadProfileClass loadProfileClass, string obis, int billingCount, int curCount, int row, int col)
        {
            CaptureIndex temp = Global.GetCapObjIndex(loadProfileClass.DefCaptureObjects, obis);
            if (loadProfileClass.profilelists.Count > temp.index && temp.index > -1 && billingCount - curCount > -1 && billingCount - curCount < loadProfileClass.profilelists[temp.index].Count)
            {
                string value = Global.ParseDate(loadProfileClass.profilelists[temp.index][billingCount - curCount].Value);
                excelWrite.WriteCell(row, col, value);
            }
        }

        /// <summary>
        /// Writes the entry with two decimals in the current culture. A value that is not a number
        /// throws.
        /// </summary>
        private void WritePowerFactorCell(ExcelWrite excelWrite, LoadProfileClass loadProfileClass, string obis, int billingCount, int curCount, int row, int col)
        {
            CaptureIndex temp = Global.GetCapObjIndex(loadProfileClass.DefCaptureObjects, obis);
            if (loadProfileClass.profilelists.Count > temp.index && temp.index > -1 && billingCount - curCount > -1 && billingCount - curCount < loadProfileClass.profilelists[temp.index].Count)
            {
                string value = loadProfileClass.profilelists[temp.index][billingCount - curCount].Value;
                value = Convert.ToDouble(value).ToString("F2");
                excelWrite.WriteCell(row, col, value);
            }
        }

        /// <summary>
        /// This overload matches the capture object by both obis and the attribute index attr; the
        /// callers pass 2 for demand values.
        /// </summary>
        private void WriteBillingCell(ExcelWrite excelWrite, LoadProfileClass loadProfileClass, string obis, int billingCount, int curCount, int row, int col, int attr)
        {
            CaptureIndex temp = Global.GetCapObjIndex(loadProfileClass.DefCaptureObjects, obis, attr);
            if (loadProfileClass.profilelists.Count > temp.index && temp.index > -1)
            {
                string unit = SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(temp.defcapobj.UnitID);
                if (billingCount - curCount > -1 && billingCount - curCount < loadProfileClass.profilelists[temp.index].Count)
                {
                    string value = Global.ParseThusandPos(loadProfileClass.profilelists[temp.index][billingCount - curCount].Value) + unit;
                    excelWrite.WriteCell(row, col, value);
                }
            }
        }

        /// <summary>
        /// Matches obis with attribute attr (5 in the callers) and writes the value through
        /// Global.ParseIllegalDate.
        /// </summary>
        private void WriteMDDateTimeCell(ExcelWrite excelWrite, LoadProfileClass loadProfileClass, string obis, int billingCount, int curCount, int row, int col, int attr)
        {
            CaptureIndex temp = Global.GetCapObjIndex(loadProfileClass.DefCaptureObjects, obis, attr);
            if (loadProfileClass.profilelists.Count > temp.index && temp.index > -1 && billingCount - curCount > -1 && billingCount - curCount < loadProfileClass.profilelists[temp.index].Count)
            {
                string value = Global.ParseIllegalDate(loadProfileClass.profilelists[temp.index][billingCount - curCount].Value);
                excelWrite.WriteCell(row, col, value);
            }
        }

        /// <summary>
        /// Adds count to every section anchor strictly below baseRow; anchors at or above it stay
        /// put. Example: AdjustRows(26, 3) moves billingDataRow from 29 to 32 and every later
        /// anchor by 3, while tariffRow stays 26. tariffRow and the parameter and basic-status
        /// fields are not adjusted here, so only sections from billingDataRow down ever move.
        /// </summary>
        private void AdjustRows(int baseRow, int count)
        {
            if (billingDataRow > baseRow)
                billingDataRow += count;
            if (activeEnergyDataRow > baseRow)
                activeEnergyDataRow += count;
            if (reactiveEnergyDataRow > baseRow)
                reactiveEnergyDataRow += count;
            if (appEnergyDataRow > baseRow)
                appEnergyDataRow += count;
            if (mdActiveDataRow > baseRow)
                mdActiveDataRow += count;
            if (mdAppDataRow > baseRow)
                mdAppDataRow += count;
            if (powerFactorDataRow > baseRow)
                powerFactorDataRow += count;
            if (loadprofileRow > baseRow)
                loadprofileRow += count;
            if (logFileRow > baseRow)
                logFileRow += count;
            if (voltageDataRow > baseRow)
                voltageDataRow += count;
            if (currentDataRow > baseRow)
                currentDataRow += count;
            if (powerFailDataRow > baseRow)
                powerFailDataRow += count;
            if (transactionDataRow > baseRow)
                transactionDataRow += count;
            if (otherDataRow > baseRow)
                otherDataRow += count;
            if (nonRollDataRow > baseRow)
                nonRollDataRow += count;
        }
 

        /// <summary>
        /// Writes the start time and script of each action of the first day profile from row 28,
        /// copying columns 1 to 6 of row 28 down for each further action. Returns the number of
        /// actions, or 0 when there is no day profile or action; the caller shifts later anchors by
        /// count - 1.
        /// </summary>
        private int WriteTariffToExcel(ExcelWrite excelWrite, TariffClass tariffClass)
        {
            // Row 28 lies inside the tariff block that begins at tariffRow 26. The row is constant
            // because no earlier section adds rows.
            int dataRow = 28;
            if (excelWrite != null && tariffClass != null && tariffClass.DayList != null && tariffClass.DayList.Count > 0)
            {
                List<DayProfileAction> dayProfileActions = tariffClass.DayList[0].Schedule;
                if (dayProfileActions.Count > 0)
                {
                    excelWrite.WriteCell(dataRow, 1, "1");
                    DayProfileAction dayProfileAction = dayProfileActions[0];
                    // Hour and minute are zero padded to two characters, giving 07:05.
                    string timeValue = dayProfileAction.StartTime.Hour.PadLeft(2, '0') + ":" + dayProfileAction.StartTime.Minute.PadLeft(2, '0');
                    excelWrite.WriteCell(dataRow, 2, timeValue);
                    // Only the low byte of scriptSelector forms the tariff label, so 0x0102 gives
                    // T2.
                    excelWrite.WriteCell(dataRow, 4, "T" + (dayProfileAction.scriptSelector & 0xff).ToString());
                    for (int i = 1; i < dayProfileActions.Count; i++)
                    {
                        excelWrite.Copy(dataRow, 1, dataRow, 6, dataRow + i, 1, dataRow + i, 6);
                        excelWrite.WriteCell(dataRow + i, 1, (i + 1).ToString());
                        dayProfileAction = dayProfileActions[i];
                        timeValue = dayProfileAction.StartTime.Hour.PadLeft(2, '0') + ":" + dayProfileAction.StartTime.Minute.PadLeft(2, '0');
                        excelWrite.WriteCell(dataRow + i, 2, timeValue);
                        excelWrite.WriteCell(dataRow + i, 4, "T" + (dayProfileAction.scriptSelector & 0xff).ToString());
                    }
                    return dayProfileActions.Count;
                }
            }
            return 0;
        }

        /// <summary>
        /// Writes the basic status values to constant template cells in rows 13 to 25, left values
        /// in column 4 and right values in column basicCol2. The positions are local, so AdjustRows
        /// never moves them; this block lies above every anchor AdjustRows changes.
        /// </summary>
        private void WriteBasicStatusToExcel(ExcelWrite excelWrite, MeterBasicStatus meterBasicStatus)
        {
            Point basicBillDatePos = new Point(13, 4);
            Point basicBillCountPos = new Point(13, basicCol2);
            Point basicProgListCountPos = new Point(14, 4);
            Point basicPowerFailCountPos = new Point(14, basicCol2);
            Point basicProgCountPos = new Point(15, 4);
            Point basicPowerFailDurationPos = new Point(15, basicCol2);
            Point basicKWHPos = new Point(16, 4);
            Point basicKVArhLagPos = new Point(16, basicCol2);
            Point basiKVAhPos = new Point(17, 4);
            Point basicKVArhLeadPos = new Point(17, basicCol2);
            Point basicFrequencyPos = new Point(18, 4);
            Point basicVAPos = new Point(19, 4);
            Point basicIAPos = new Point(19, basicCol2);
            Point basicVBPos = new Point(20, 4);
            Point basicIBPos = new Point(20, basicCol2);
            Point basicVCPos = new Point(21, 4);
            Point basicICPos = new Point(21, basicCol2);
            Point basicPwfA_Pos = new Point(22, 4);
            Point basicPwfB_Pos = new Point(23, 4);
            Point basicPwfC_Pos = new Point(24, 4);
            Point basicPwfT_Pos = new Point(25, 4);

            if (excelWrite != null && meterBasicStatus != null)
            {
                excelWrite.WriteCell(basicBillDatePos.X, basicBillDatePos.Y, meterBasicStatus.billdate);
                excelWrite.WriteCell(basicBillCountPos.X, basicBillCountPos.Y, meterBasicStatus.billcnt);
                excelWrite.WriteCell(basicProgListCountPos.X, basicProgListCountPos.Y, meterBasicStatus.tprcnt);
                excelWrite.WriteCell(basicPowerFailCountPos.X, basicPowerFailCountPos.Y, meterBasicStatus.pwfailcnt);
                excelWrite.WriteCell(basicProgCountPos.X, basicProgCountPos.Y, meterBasicStatus.pgcnt);
                excelWrite.WriteCell(basicPowerFailDurationPos.X, basicPowerFailDurationPos.Y, meterBasicStatus.pwfaildur);
                excelWrite.WriteCell(basicKWHPos.X, basicKWHPos.Y, meterBasicStatus.kwh);
                excelWrite.WriteCell(basicKVArhLagPos.X, basicKVArhLagPos.Y, meterBasicStatus.kvarh_Lag);
                excelWrite.WriteCell(basiKVAhPos.X, basiKVAhPos.Y, meterBasicStatus.kVAh);
                excelWrite.WriteCell(basicKVArhLeadPos.X, basicKVArhLeadPos.Y, meterBasicStatus.kvarh_Lead);
                excelWrite.WriteCell(basicFrequencyPos.X, basicFrequencyPos.Y, meterBasicStatus.Freq);
                excelWrite.WriteCell(basicVAPos.X, basicVAPos.Y, meterBasicStatus.VA);
                excelWrite.WriteCell(basicIAPos.X, basicIAPos.Y, meterBasicStatus.IA);
                excelWrite.WriteCell(basicVBPos.X, basicVBPos.Y, meterBasicStatus.VB);
                excelWrite.WriteCell(basicIBPos.X, basicIBPos.Y, meterBasicStatus.IB);
                excelWrite.WriteCell(basicVCPos.X, basicVCPos.Y, meterBasicStatus.VC);
                excelWrite.WriteCell(basicICPos.X, basicICPos.Y, meterBasicStatus.IC);
                excelWrite.WriteCell(basicPwfA_Pos.X, basicPwfA_Pos.Y, meterBasicStatus.Pf_A);
                excelWrite.WriteCell(basicPwfB_Pos.X, basicPwfB_Pos.Y, meterBasicStatus.Pf_B);
                excelWrite.WriteCell(basicPwfC_Pos.X, basicPwfC_Pos.Y, meterBasicStatus.Pf_C);
                excelWrite.WriteCell(basicPwfT_Pos.X, basicPwfT_Pos.Y, meterBasicStatus.Pf_T);
            }
        }

        /// <summary>
        /// Asks for an .xls path named after the meter serial number and runs the template export
        /// without PDF. The boolean result is not returned, and a cancelled dialog or null meter
        /// does nothing.
        /// </summary>
        internal void ExportSYLETIA1004ToExcel(MeterClass meterClass, SmartSet.Forms.Export.ExportOptionClass exportOption)
        {
            if (meterClass != null)
            {
                SaveFileDialog dialog = new SaveFileDialog();
                dialog.FileName = meterClass.SerialInMeter + "(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").xls";
                dialog.DefaultExt = "xls";
                dialog.Filter = "Excel files (*.xls)|*.xls";
                dialog.InitialDirectory = Application.StartupPath;
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    ExportSYLETIA1004ToExcel(meterClass, exportOption, dialog.FileName, false);
                }
            }
        }

        /// <summary>
        /// Same flow as ExportSYLETIA1004ToExcel, with billing type 1 and the extended basic
        /// status.
        /// </summary>
        public bool ExportCydelinPPToExcel(MeterClass meter, SmartSet.Forms.Export.ExportOptionClass exportOption, string fileName, bool toPDF)
        {
            if (exportOption != null && meter != null)
            {
                ExcelWrite excelWrite = new ExcelWrite();
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    excelWrite.Open(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Template\Template.xls");
                    try
                    {
                        excelWrite.WriteCell(1, 1, "Meter No.:" + meter.SerialInMeter);
                        excelWrite.WriteCell(2, 1, "Read meter time:" + Global.CustomDateTimeToString(Global.metertype == EN_MeterType.Mt_India, meter.copydatetime));

                        if (bCancel)
                            return false;
                        if (exportOption.bMeterParameter)
                        {
                            ShowStatusText("Exporting meter parameter");
                            excelWrite.WriteCell(meterTypePos.X, meterTypePos.Y, meter.meterparam.metertype);
                            excelWrite.WriteCell(firmwareVerPos.X, firmwareVerPos.Y, meter.meterparam.FirmwareVersin.Result);
                            string dataTemp = "--";
                            try { dataTemp = Global.SecToMin(Convert.ToUInt32(meter.meterparam.DemandPeriod)).ToString(); }
                            catch { }
                            excelWrite.WriteCell(demandCapturePeriodPos.X, demandCapturePeriodPos.Y, dataTemp);
                            dataTemp = "--";
                            try { dataTemp = Global.SecToMin(Convert.ToUInt32(meter.meterparam.LoadProfilePeriod)).ToString(); }
                            catch { }
                            excelWrite.WriteCell(loadProfileCapturePeriodPos.X, loadProfileCapturePeriodPos.Y, dataTemp);
                            SingleActionSchedule temp = meter.demandreset;
                            if (temp != null && temp.scheduletime != null && temp.scheduletime.Count > 0)
                            {
                                ExecutionDateTime data = temp.scheduletime[0];
                                excelWrite.WriteCell(billingDayPos.X, billingDayPos.Y, data.ExecuteDate.DayofMonth.CompareTo("FF") == 0 ? Const.S_ReadNullValue : data.ExecuteDate.DayofMonth);
                            }
                            excelWrite.WriteCell(manufactureNamePos.X, manufactureNamePos.Y, meter.meterparam.manufature);
                            excelWrite.WriteCell(manufactureYearPos.X, manufactureYearPos.Y, meter.meterparam.manuyear);
                            excelWrite.WriteCell(ctRatioPos.X, ctRatioPos.Y, meter.meterparam.CTratio);
                            excelWrite.WriteCell(ptRatioPos.X, ptRatioPos.Y, meter.meterparam.PTratio);
                            ShowPrgressVal(5);
                        }
                        else
                        {
                            excelWrite.Hide(meterParameterRow, basicStatusRow - 1, 1, 15);
                        }

                        if (bCancel)
                            return false;
                        if (exportOption.bBasicStatus)
                        {
                            ShowStatusText("Exporting meter basic status");
                            excelWrite.WriteCell(meterDateTimePos.X, meterDateTimePos.Y, Global.CustomDateTimeToString(Global.metertype == EN_MeterType.Mt_India, meter.metertime, meter.calendar));
                            // Writes the common basic status cells and three extra ones.
                            WriteCydelinPPBasicStatusToExcel(excelWrite, meter.meterbasicstatus);
                            ShowPrgressVal(5);
                        }
                        else
                        {
                            excelWrite.Hide(basicStatusRow, tariffRow - 1, 1, 15);
                        }

                        if (bCancel)
                            return false;
                        if (exportOption.bTariff)
                        {
                            ShowStatusText("Exporting tariff");
                            int count = WriteTariffToExcel(excelWrite, meter.tariff.ActiveTariff);
                            if (count > 1)
                                AdjustRows(tariffRow, count - 1);
                            ShowPrgressVal(5);
                        }
                        else
                        {
                            excelWrite.Hide(tariffRow, billingDataRow - 1, 1, 15);
                        }

                        if (bCancel)
                            return false;
                        if (exportOption.bBillingData)
                        {
                            ShowStatusText("Exporting billing data");
                            // Type 1 adds the extra leading active energy code, which ends up in
                            // column 17.
                            WriteBillingDataToExcel(excelWrite, meter.billingprofile, 1);
                            ShowPrgressVal(5);
                        }
                        else
                        {
                            excelWrite.Hide(billingDataRow, loadprofileRow - 1, 1, 16);
                        }

                        if (bCancel)
                            return false;
                        if (exportOption.bLoadProfile)
                        {
                            ShowStatusText("Exporting load profile");
                            WriteLoadProfileToExcel(excelWrite, meter.loadprofile);
                            ShowPrgressVal(5);
                        }
                        else
                        {
                            excelWrite.Hide(loadprofileRow, logFileRow - 1, 1, 16);
                        }


                        if (bCancel)
                            return false;
                        if (exportOption.bLogFile)
                        {
                            ShowStatusText("Exporting log file");
                            WriteLogFileToExcel(excelWrite, meter.eventlogs);
                            ShowPrgressVal(5);
                        }
                        else
                        {
                            excelWrite.Hide(logFileRow, nonRollDataRow, 1, 16);
                        }

                        if (toPDF)
                            excelWrite.ConvertToPDF(fileName);
                        else
                            excelWrite.SaveAs(fileName);
                    }
                    catch (Exception exp)
                    {
                        throw exp;
                    }
                    finally
                    {
                        excelWrite.Close();
                    }
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    excelWrite = null;
                    Cursor.Current = Cursors.Default;
                }
            }
            return true;
        }

        /// <summary>
        /// Writes the common basic status first, then three extra cells in column basicCol2 on rows
        /// 18, 22 and 23, which the common layout leaves free.
        /// </summary>
        private void WriteCydelinPPBasicStatusToExcel(ExcelWrite excelWrite, MeterBasicStatus meterBasicStatus)
        {
            Point basicMDCurNPhasePos = new Point(18, basicCol2);
            Point basicMDPlusActPowerPos = new Point(22, basicCol2);
            Point basicMDPlusReactPowerPos = new Point(23, basicCol2);

            WriteBasicStatusToExcel(excelWrite, meterBasicStatus);

            if (excelWrite != null && meterBasicStatus != null)
            {
                excelWrite.WriteCell(basicMDCurNPhasePos.X, basicMDCurNPhasePos.Y, meterBasicStatus.CurrentNPhase);
                excelWrite.WriteCell(basicMDPlusActPowerPos.X, basicMDPlusActPowerPos.Y, meterBasicStatus.PlusActivePower);
                excelWrite.WriteCell(basicMDPlusReactPowerPos.X, basicMDPlusReactPowerPos.Y, meterBasicStatus.PlusReactivePower);
            }
        }

        /// <summary>
        /// Lists each object's access rights in AccessRight.xls. Every attribute access becomes a
        /// row on the Attribute sheet and every method access a row on the Method sheet, each sheet
        /// with its own row counter starting at objectListRow. Each row is first copied from row
        /// objectListRow, so the first entry copies the row onto itself.
        /// </summary>
        internal void ExportObjectListToExcel(ObjectListElement[] objectList, string fileName)
        {
            ExcelWrite excelWrite = new ExcelWrite();
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                excelWrite.Open(AppDomain.CurrentDomain.BaseDirectory.ToString() + @"Template\AccessRight.xls");
                // Turning DisplayAlerts off keeps Excel from showing prompts, such as the
                // overwrite question when SaveAs targets an existing file.
                excelWrite.app.DisplayAlerts = false;
                try
                {
                    int attributeRow = objectListRow;
                    int methodRow = objectListRow;
                    foreach (ObjectListElement objectElement in objectList)
                    {
                        foreach (AttributeAccessItem access in objectElement.AccessRight.AttributeAccess)
                        {
                            excelWrite.Copy(objectListRow, 1, objectListRow, 5, attributeRow, 1, attributeRow, 5, attributeSheetName);
                            // The logical name is shown in dotted form inside square brackets, for
                            // example [1.0.1.8.0.255].
                            excelWrite.SetCellValue(attributeSheetName, attributeRow, 1, "[" + SmartSet.Common.Common.Hex2OBISCode(objectElement.LogicalName) + "]");
                            excelWrite.SetCellValue(attributeSheetName, attributeRow, 2, (objectElement.ClassId).ToString());
                            excelWrite.SetCellValue(attributeSheetName, attributeRow, 3, (access.AttributeId).ToString());
                            // Read access marks column 4, write access marks column 5, and the
                            // combined value marks both. Any other mode leaves both columns empty.
                            switch (access.AccessMode)
                            {
                                case _AccessMode.ReadOnly:
                                    excelWrite.SetCellValue(attributeSheetName, attributeRow, 4, "X");
                                    break;
                                case _AccessMode.WriteOnly:
                                    excelWrite.SetCellValue(attributeSheetName, attributeRow, 5, "X");
                                    break;
                                case _AccessMode.ReadOnly | _AccessMode.WriteOnly:
                                    excelWrite.SetCellValue(attributeSheetName, attributeRow, 4, "X");
                                    excelWrite.SetCellValue(attributeSheetName, attributeRow, 5, "X");
                                    break;
                            }
                            // Progress goes up by 1 for each attribute row and each method row.
                            attributeRow++;
                            if (onDelegateProgress != null)
                                onDelegateProgress(1);
                        }

                        foreach (MethodAccessItem access in objectElement.AccessRight.MethodAccess)
                        {
                            excelWrite.Copy(objectListRow, 1, objectListRow, 3, methodRow, 1, methodRow, 3, methodSheetName);
                            // The method row key joins the dotted logical name and the method id
                            // inside one pair of brackets.
                            excelWrite.SetCellValue(methodSheetName, methodRow, 1, "[" + SmartSet.Common.Common.Hex2OBISCode(objectElement.LogicalName) + "," + (access.MethodId).ToString() + "]");
                            excelWrite.SetCellValue(methodSheetName, methodRow, 2, (objectElement.ClassId).ToString());
                            // Method access is compared as an int: 1 marks column 3, 2 marks
                            // column 4, and any other value leaves the row unmarked.
                            int instanceAccess = access.AccessMode;
                            switch (instanceAccess)
                            {
                                case 1:
                                    excelWrite.SetCellValue(methodSheetName, methodRow, 3, "X");
                                    break;
                                case 2:
                                    excelWrite.SetCellValue(methodSheetName, methodRow, 4, "X");
                                    break;
                            }
                            methodRow++;
                            if (onDelegateProgress != null)
                                onDelegateProgress(1);
                        }
                    }

                    // SaveAs runs only after every object is listed. The inner finally then closes
                    // the workbook and resets progress to 0, even on failure.
                    excelWrite.SaveAs(fileName);
                }
                catch (Exception exp)
                {
                    throw exp;
                }
                finally
                {
                    excelWrite.Close();
                    if (onDelegateProgress != null)
                        onDelegateProgress(0);
                }
            }
            catch (Exception exp)
            {
                throw exp;
            }
            finally
            {
                excelWrite = null;
                Cursor.Current = Cursors.Default;
            }
        }
    }
}
