/*
 * Exports the form's read results from its list views to files and sets up the form's controls and
 * initial date range. Export writes every non-empty list into a timestamped folder without asking.
 * btnExport_Click asks for a file and picks a writer from the chosen extension. Both write the
 * ReadMeter list under its own name and each load-profile control's list under that control's
 * info.sName, reporting each result through showInformation. The designer section lays out the
 * controls, wires the Read, Stop, Export and Exit buttons and hooks MultiReadForm_Load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BLL;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using Usercontrol;
namespace SmartSet.Forms.ClassTemplate
{
    public partial class MultiReadForm : BasicForm
    {
        /// <summary>
        /// Writes the ReadMeter list and every load-profile list as CSV or TXT files into Path.
        /// When Path is empty or null, it uses a per-minute folder under the startup directory.
        /// </summary>
        private void Export(string Path = "")
        {
            // Reads list views and writes status messages, so a call from a worker thread is
            // re-run on the UI thread through a blocking Invoke. The return stops the original
            // call from running the body a second time.
            if (this.InvokeRequired)
            {
                this.Invoke(new MethodInvoker(delegate
                {
                    Export(Path);
                }));
                return;
            }
            showInformation("Start Export......", en_state.en_normal, 2);
            if (string.IsNullOrEmpty(Path))
            {
                // The folder name stops at minutes, so two automatic exports in the same minute
                // write into the same folder, for example ReadData\202401011530.
                Path = Application.StartupPath + "\\" + "ReadData" + "\\" + DateTime.Now.ToString("yyyyMMddHHmm");
                
            }
            // The template keeps {0} for DeviceNo and {1} for the section name, and these are
            // filled per list. All files from one export share the same seconds-level timestamp,
            // and isCSV alone picks csv or txt.
            string fileName = "{0}-{1}(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ")" + "." + (isCSV ? "csv" : "txt");
            string filePath = string.Empty;
            // CreateDirectory also creates any missing parent folders, such as ReadData on the
            // first export.
            if (!System.IO.Directory.Exists(Path))
            {
                System.IO.Directory.CreateDirectory(Path);
            }
            fileName = Path + "\\" + fileName;
            ExportExcelClass excel = new ExportExcelClass(onDelegateProgress);
            // Empty lists are skipped silently, with neither a file nor a message.
            if (lvReadMeter.Items.Count > 0)
            {
                filePath = string.Format(fileName, DeviceNo, "ReadMeter");
                if (excel.ExportListViewToCSVorTXT(lvReadMeter, filePath))
                {
                    showInformation("Export ReadMeter success.Path:" + filePath,  en_state.en_normal, 1);
                }
                else
                {
                    showInformation("Export ReadMeter failed.", en_state.en_error, 0);
                }
            }
            // Each load-profile control gets its own file named after info.sName. A failed write
            // is reported and the loop carries on with the next control.
            foreach (var item in lstControl)
            {
                if (item.lvLoadProfile.Items.Count > 0)
                {
                    filePath = string.Format(fileName, DeviceNo, item.info.sName);
                    if (excel.ExportListViewToCSVorTXT(item.lvLoadProfile, filePath))
                    {
                        showInformation("Export " + item.info.sName + " success.Path:" + filePath, en_state.en_normal, 1);
                    }
                    else
                    {
                        showInformation("Export " + item.info.sName + " failed", en_state.en_error, 0);
                    }
                }
            }
            showInformation("Export Finished!", en_state.en_normal, 2);
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            try
            {
                // The suggested name follows the automatic template, with "ReadMeter" in place of
                // the section and a .csv ending.
                string fileName = string.Format("{0}-{1}(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").csv", DeviceNo, "ReadMeter");

                ExportExcelClass excel = new ExportExcelClass(onDelegateProgress);
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.FileName = fileName;
                sfd.DefaultExt = "xls";
                sfd.Filter = "CSV files (*.csv)|*.csv|Excel files (*.xls)|*.xls|TXT files (*.txt)|*.txt|XML files (*.xml)|*.xml";
                sfd.InitialDirectory = Application.StartupPath;
                if (sfd.ShowDialog() == DialogResult.OK)
                {
                    // The writer is chosen from the last three characters only, and the match is
                    // case-sensitive. For example, "out.xml" gives "xml", while "out.XML" or
                    // "out.xlsx" ("lsx") fall through to the CSV/TXT branch.
                    string extension = sfd.FileName.Substring(sfd.FileName.Length - 3);
                    switch (extension)
                    {
                        // Unlike the other branches, the NPOI writes return no checked result, so
                        // success is reported once WriteToExcel returns.
                        case "xls":
                            if (lvReadMeter.Items.Count > 0)
                            {
                                NPOIExportExcel.WriteToExcel(lvReadMeter, sfd.FileName, "ReadMeter");
                                showInformation("Export ReadMeter success.Path:" + sfd.FileName, en_state.en_normal, 1);
                            }
                            foreach (var item in lstControl)
                            {
                                if (item.lvLoadProfile.Items.Count > 0)
                                {
                                    // Inserts a space and the control's sName before the last four
                                    // characters, on the assumption that the extension is a dot
                                    // plus three letters. For example, "C:\out\r.xls" with sName
                                    // "P1" becomes "C:\out\r P1.xls".
                                    fileName = sfd.FileName.Substring(0, sfd.FileName.Length - 4) + " " + item.info.sName + sfd.FileName.Substring(sfd.FileName.Length - 4);
                                    NPOIExportExcel.WriteToExcel(item.lvLoadProfile, fileName, item.info.sName);
                                    showInformation("Export " + item.info.sName + " success.Path:" + fileName, en_state.en_normal, 1);
                                }
                            }
                            break;
                        // XML export checks each write's result and reports failures per list, in
                        // the same way as the CSV/TXT path.
                        case "xml":
                            if (lvReadMeter.Items.Count > 0)
                            {
                                if (excel.ExportListViewToXml(lvReadMeter, sfd.FileName))
                                {
                                    showInformation("Export ReadMeter success.Path:" + sfd.FileName, en_state.en_normal, 1);
                                }
                                else
                                {
                                    showInformation("Export ReadMeter failed.", en_state.en_error, 0);
                                }
                            }
                            foreach (var item in lstControl)
                            {
                                if (item.lvLoadProfile.Items.Count > 0)
                                {
                                    fileName = sfd.FileName.Substring(0, sfd.FileName.Length - 4) + " " + item.info.sName + sfd.FileName.Substring(sfd.FileName.Length - 4);
                                    if (excel.ExportListViewToXml(item.lvLoadProfile, fileName))
                                    {
                                        showInformation("Export " + item.info.sName + " success.Path:" + fileName, en_state.en_normal, 1);
                                    }
                                    else
                                    {
                                        showInformation("Export " + item.info.sName + " failed", en_state.en_error, 0);
                                    }
                                }
                            }
                            break;
                        // Catches csv, txt and any other ending. The bytes actually written are
                        // decided by ExportListViewToCSVorTXT for the given file name.
                        default:
                            if (lvReadMeter.Items.Count > 0)
                            {
                                if (excel.ExportListViewToCSVorTXT(lvReadMeter, sfd.FileName))
                                {
                                    showInformation("Export ReadMeter success.Path:" + sfd.FileName, en_state.en_normal, 1);
                                }
                                else
                                {
                                    showInformation("Export ReadMeter failed.", en_state.en_error, 0);
                                }
                            }
                            foreach (var item in lstControl)
                            {
                                if (item.lvLoadProfile.Items.Count > 0)
                                {
                                    fileName = sfd.FileName.Substring(0, sfd.FileName.Length - 4) + " " + item.info.sName + sfd.FileName.Substring(sfd.FileName.Length - 4);
                                    if (excel.ExportListViewToCSVorTXT(item.lvLoadProfile, fileName))
                                    {
                                        showInformation("Export " + item.info.sName + " success.Path:" + fileName, en_state.en_normal, 1);
                                    }
                                    else
                                    {
                                        showInformation("Export " + item.info.sName + " failed", en_state.en_error, 0);
                                    }
                                }
                            }
                            break;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Only raises onDelagateClose when a handler is attached; closing or hiding the form
            // is left to that handler.
            if (onDelagateClose != null)
                onDelagateClose();
        }

        private void MultiReadForm_Load(object sender, EventArgs e)
        {
            // Sets the load-profile range to end now and start seven days earlier, set through
            // Global.SetCalendarTime on the selector's two date pickers.
            Global.SetCalendarTime(acsSelectorCtrl.fdp_to, DateTime.Now);
            Global.SetCalendarTime(acsSelectorCtrl.fdp_from, DateTime.Now.AddDays(-7));
        }

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer's components container exists only when the designer added non-control
            // components, hence the null check before disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiReadForm));
            this.panel1 = new System.Windows.Forms.Panel();
            this.pnlExportType = new System.Windows.Forms.Panel();
            this.rbTxt = new System.Windows.Forms.RadioButton();
            this.rbCSV = new System.Windows.Forms.RadioButton();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.ckExport = new System.Windows.Forms.CheckBox();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.pnlMain = new System.Windows.Forms.Panel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabpag1 = new System.Windows.Forms.TabControl();
            this.pagSet = new System.Windows.Forms.TabPage();
            this.gbReadItem = new System.Windows.Forms.GroupBox();
            this.lvMultiInfo = new System.Windows.Forms.ListView();
            this.gbSetting = new System.Windows.Forms.GroupBox();
            this.acsSelectorCtrl = new SmartSet.Forms.Read.AccessSelectorCtrl();
            this.pagData = new System.Windows.Forms.TabPage();
            this.gbReadMeter = new System.Windows.Forms.GroupBox();
            this.lvReadMeter = new System.Windows.Forms.ListView();
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader13 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader23 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.txtMemo = new System.Windows.Forms.RichTextBox();
            this.panel1.SuspendLayout();
            this.pnlExportType.SuspendLayout();
            this.pnlMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabpag1.SuspendLayout();
            this.pagSet.SuspendLayout();
            this.gbReadItem.SuspendLayout();
            this.gbSetting.SuspendLayout();
            this.pagData.SuspendLayout();
            this.gbReadMeter.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.pnlExportType);
            this.panel1.Controls.Add(this.btnStop);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.ckExport);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 488);
            this.panel1.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 3;
            // 
            // pnlExportType
            // 
            this.pnlExportType.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlExportType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlExportType.Controls.Add(this.rbTxt);
            this.pnlExportType.Controls.Add(this.rbCSV);
            this.pnlExportType.Location = new System.Drawing.Point(138, 9);
            this.pnlExportType.Margin = new System.Windows.Forms.Padding(1, 3, 1, 3);
            this.pnlExportType.Name = "pnlExportType";
            this.pnlExportType.Size = new System.Drawing.Size(103, 29);
            this.pnlExportType.TabIndex = 7;
            // 
            // rbTxt
            // 
            this.rbTxt.AutoSize = true;
            this.rbTxt.Checked = true;
            this.rbTxt.Location = new System.Drawing.Point(54, 4);
            this.rbTxt.Name = "rbTxt";
            this.rbTxt.Size = new System.Drawing.Size(44, 20);
            this.rbTxt.TabIndex = 1;
            this.rbTxt.TabStop = true;
            this.rbTxt.Text = "Txt";
            this.rbTxt.UseVisualStyleBackColor = true;
            // 
            // rbCSV
            // 
            this.rbCSV.AutoSize = true;
            this.rbCSV.Location = new System.Drawing.Point(1, 4);
            this.rbCSV.Name = "rbCSV";
            this.rbCSV.Size = new System.Drawing.Size(53, 20);
            this.rbCSV.TabIndex = 0;
            this.rbCSV.Text = "CSV";
            this.rbCSV.UseVisualStyleBackColor = true;
            // 
            // btnStop
            // 
            this.btnStop.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnStop.Font = new System.Drawing.Font("Arial", 9F);
            this.btnStop.Location = new System.Drawing.Point(342, 4);
            this.btnStop.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(97, 38);
            this.btnStop.TabIndex = 5;
            this.btnStop.Text = "Stop";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnExport.Font = new System.Drawing.Font("Arial", 9F);
            this.btnExport.Location = new System.Drawing.Point(441, 4);
            this.btnExport.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(97, 38);
            this.btnExport.TabIndex = 4;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // ckExport
            // 
            this.ckExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.ckExport.AutoSize = true;
            this.ckExport.Checked = true;
            this.ckExport.CheckState = System.Windows.Forms.CheckState.Checked;
            this.ckExport.Location = new System.Drawing.Point(7, 13);
            this.ckExport.Name = "ckExport";
            this.ckExport.Size = new System.Drawing.Size(96, 20);
            this.ckExport.TabIndex = 3;
            this.ckExport.Text = "Auto Export";
            this.ckExport.UseVisualStyleBackColor = true;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_exit.Location = new System.Drawing.Point(542, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(97, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F);
            this.btn_read.Location = new System.Drawing.Point(243, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(97, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // pnlMain
            // 
            this.pnlMain.AutoScroll = true;
            this.pnlMain.Controls.Add(this.splitContainer1);
            this.pnlMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMain.Location = new System.Drawing.Point(0, 0);
            this.pnlMain.Name = "pnlMain";
            this.pnlMain.Size = new System.Drawing.Size(642, 488);
            this.pnlMain.TabIndex = 4;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.tabpag1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.txtMemo);
            this.splitContainer1.Size = new System.Drawing.Size(642, 488);
            this.splitContainer1.SplitterDistance = 436;
            this.splitContainer1.TabIndex = 1;
            // 
            // tabpag1
            // 
            this.tabpag1.Controls.Add(this.pagSet);
            this.tabpag1.Controls.Add(this.pagData);
            this.tabpag1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabpag1.Location = new System.Drawing.Point(0, 0);
            this.tabpag1.Name = "tabpag1";
            this.tabpag1.SelectedIndex = 0;
            this.tabpag1.Size = new System.Drawing.Size(642, 436);
            this.tabpag1.TabIndex = 4;
            // 
            // pagSet
            // 
            this.pagSet.BackColor = System.Drawing.SystemColors.Control;
            this.pagSet.Controls.Add(this.gbReadItem);
            this.pagSet.Controls.Add(this.gbSetting);
            this.pagSet.Location = new System.Drawing.Point(4, 25);
            this.pagSet.Name = "pagSet";
            this.pagSet.Padding = new System.Windows.Forms.Padding(3);
            this.pagSet.Size = new System.Drawing.Size(634, 407);
            this.pagSet.TabIndex = 0;
            this.pagSet.Text = "Read Item List And Setting";
            // 
            // gbReadItem
            // 
            this.gbReadItem.Controls.Add(this.lvMultiInfo);
            this.gbReadItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbReadItem.Location = new System.Drawing.Point(3, 3);
            this.gbReadItem.Name = "gbReadItem";
            this.gbReadItem.Size = new System.Drawing.Size(628, 198);
            this.gbReadItem.TabIndex = 3;
            this.gbReadItem.TabStop = false;
            this.gbReadItem.Text = "Read Item List";
            // 
            // lvMultiInfo
            // 
            this.lvMultiInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvMultiInfo.GridLines = true;
            this.lvMultiInfo.Location = new System.Drawing.Point(3, 18);
            this.lvMultiInfo.Name = "lvMultiInfo";
            this.lvMultiInfo.Size = new System.Drawing.Size(622, 177);
            this.lvMultiInfo.TabIndex = 2;
            this.lvMultiInfo.UseCompatibleStateImageBehavior = false;
            this.lvMultiInfo.View = System.Windows.Forms.View.Details;
            // 
            // gbSetting
            // 
            this.gbSetting.Controls.Add(this.acsSelectorCtrl);
            this.gbSetting.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbSetting.Location = new System.Drawing.Point(3, 201);
            this.gbSetting.Name = "gbSetting";
            this.gbSetting.Size = new System.Drawing.Size(628, 203);
            this.gbSetting.TabIndex = 4;
            this.gbSetting.TabStop = false;
            this.gbSetting.Text = "Read Load Profile Setting";
            // 
            // acsSelectorCtrl
            // 
            this.acsSelectorCtrl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.acsSelectorCtrl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.acsSelectorCtrl.Location = new System.Drawing.Point(3, 18);
            this.acsSelectorCtrl.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.acsSelectorCtrl.Name = "acsSelectorCtrl";
            this.acsSelectorCtrl.Size = new System.Drawing.Size(622, 182);
            this.acsSelectorCtrl.TabIndex = 3;
            // 
            // pagData
            // 
            this.pagData.AutoScroll = true;
            this.pagData.BackColor = System.Drawing.SystemColors.Control;
            this.pagData.Controls.Add(this.gbReadMeter);
            this.pagData.Location = new System.Drawing.Point(4, 25);
            this.pagData.Name = "pagData";
            this.pagData.Padding = new System.Windows.Forms.Padding(3);
            this.pagData.Size = new System.Drawing.Size(634, 407);
            this.pagData.TabIndex = 1;
            this.pagData.Text = "Read Data Information";
            // 
            // gbReadMeter
            // 
            this.gbReadMeter.Controls.Add(this.lvReadMeter);
            this.gbReadMeter.Dock = System.Windows.Forms.DockStyle.Top;
            this.gbReadMeter.Location = new System.Drawing.Point(3, 3);
            this.gbReadMeter.Name = "gbReadMeter";
            this.gbReadMeter.Size = new System.Drawing.Size(628, 400);
            this.gbReadMeter.TabIndex = 4;
            this.gbReadMeter.TabStop = false;
            this.gbReadMeter.Text = "Read Meter";
            // 
            // lvReadMeter
            // 
            this.lvReadMeter.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader10,
            this.columnHeader13,
            this.columnHeader23});
            this.lvReadMeter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvReadMeter.FullRowSelect = true;
            this.lvReadMeter.GridLines = true;
            this.lvReadMeter.HideSelection = false;
            this.lvReadMeter.Location = new System.Drawing.Point(3, 18);
            this.lvReadMeter.Name = "lvReadMeter";
            this.lvReadMeter.Size = new System.Drawing.Size(622, 379);
            this.lvReadMeter.TabIndex = 141;
            this.lvReadMeter.UseCompatibleStateImageBehavior = false;
            this.lvReadMeter.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "";
            this.columnHeader10.Width = 29;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "";
            this.columnHeader13.Width = 320;
            // 
            // columnHeader23
            // 
            this.columnHeader23.Text = "";
            this.columnHeader23.Width = 250;
            // 
            // txtMemo
            // 
            this.txtMemo.BackColor = System.Drawing.SystemColors.Control;
            this.txtMemo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtMemo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txtMemo.Location = new System.Drawing.Point(0, 0);
            this.txtMemo.Name = "txtMemo";
            this.txtMemo.ReadOnly = true;
            this.txtMemo.Size = new System.Drawing.Size(642, 48);
            this.txtMemo.TabIndex = 24;
            this.txtMemo.Text = "";
            this.txtMemo.WordWrap = false;
            // 
            // MultiReadForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 534);
            this.Controls.Add(this.pnlMain);
            this.Controls.Add(this.panel1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "MultiReadForm";
            this.Text = "MultiReadForm";
            this.Load += new System.EventHandler(this.MultiReadForm_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlExportType.ResumeLayout(false);
            this.pnlExportType.PerformLayout();
            this.pnlMain.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabpag1.ResumeLayout(false);
            this.pagSet.ResumeLayout(false);
            this.gbReadItem.ResumeLayout(false);
            this.gbSetting.ResumeLayout(false);
            this.pagData.ResumeLayout(false);
            this.gbReadMeter.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
