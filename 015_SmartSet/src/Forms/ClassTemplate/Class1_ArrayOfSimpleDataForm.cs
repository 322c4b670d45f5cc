/*
 * Shows the array values of one meter item as numbered rows in lvRlt, lets the user edit those
 * rows and writes them back to the meter, with Class1_ArrayOfSimpleDataClass doing the meter I/O.
 * Each row's Text is its 1-based number and its Tag holds the value string. Reading fills rows
 * from lstRlt, and FillValues copies the Tags back into lstRlt right before Set, so the rows on
 * screen are what gets sent. Add, Modify, Delete and Import change only the rows, never the meter.
 * In batch mode ReciveMessage reads into LstRltList instead of the list view, and Export writes
 * that list into ResultXml.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using Melsazo.DLMS;
using BLL;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.ClassTemplate
{
    public class Class1_ArrayOfSimpleDataForm : BasicForm
    {
        private DLMSOperator dlmsOper;
        private Class1_ArrayOfSimpleDataClass class1_ArrayOfSimpleDataClass;

        //Multi-MeterSet
        private List<string> LstRltList = new List<string>();       //多表设置方式下，需要等当前表抄读结束后才继续抄下一个表

        private IContainer components;
        /// <summary>
        /// Sets neither the operator nor the data class, yet the Load handler and every button use
        /// the data class, so the form needs the two-argument constructor.
        /// </summary>
        public Class1_ArrayOfSimpleDataForm()
        {
            InitializeComponent();
        }

        public Class1_ArrayOfSimpleDataForm(DLMSOperator DlmsOper, Class1_ArrayOfSimpleDataClass _class1_ArrayOfSimpleDataClass)
        {
            InitializeComponent();
            dlmsOper = DlmsOper;
            class1_ArrayOfSimpleDataClass = _class1_ArrayOfSimpleDataClass;
            // Runs after InitializeComponent because it replaces the designer's columns.
            InitColumns();
        }


        private void InitColumns()
        {
            lvRlt.Columns.Clear();
            lvRlt.Columns.Add("No.", 50);
            // The value column's header is the data item's name.
            lvRlt.Columns.Add(class1_ArrayOfSimpleDataClass.dataItem.Name, 300);
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // Rows are cleared before reading, so a failed read leaves the list empty rather
                // than showing older values.
                lvRlt.Items.Clear();
                if (class1_ArrayOfSimpleDataClass.Read(dlmsOper))
                {
                    if (class1_ArrayOfSimpleDataClass.lstRlt != null && class1_ArrayOfSimpleDataClass.lstRlt.Count > 0)
                    {
                        int i = 1;
                        foreach (string str in class1_ArrayOfSimpleDataClass.lstRlt)
                        {
                            ListViewItem item = new ListViewItem();
                            // The Tag keeps the value string, which FillValues later sends on Set;
                            // numbering starts at 1.
                            item.Tag = str;
                            item.Text = (i++).ToString();
                            item.SubItems.Add(str);
                            lvRlt.Items.Add(item);
                        }
                    }
                    ShowStatusText("Read " + class1_ArrayOfSimpleDataClass.dataItem.Name + Const.S_Succ, en_state.en_normal);
                }
                else
                    ShowStatusText("Read " + class1_ArrayOfSimpleDataClass.dataItem.Name + Const.S_Fail, en_state.en_error);
            }
            catch (Exception ex)
            {
                // Exceptions from Read, its only way of failing, are shown in the status bar with
                // their message.
                ShowStatusText("Read " + class1_ArrayOfSimpleDataClass.dataItem.Name + Const.S_Fail + ":" + ex.Message, en_state.en_error);
            }
            finally { Global.End(sender as Button, this); }
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Raises the close delegate when something is subscribed; the form does not close
            // itself here.
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }


        private void DeerArrayClass1Form_Load(object sender, EventArgs e)
        {
            this.Text = lbTitle.Text = class1_ArrayOfSimpleDataClass.dataItem.Name;
            // The Set button and the edit panel appear only when showType is ST_All or ST_Set.
            btn_Set.Visible = pnlSetDetail.Visible = (showType == EN_ShowType.ST_All || showType == EN_ShowType.ST_Set);
        }


        #region 通用设置事件
        private bool CheckValid()
        {
            return true;
        }
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (!CheckValid())
                return;

            string info = this.txValue.Text;
            ListViewItem item = new ListViewItem();
            // The item is added before FillListItem so the row count already includes it and
            // becomes its number, e.g. 3 rows then Add gives row "4".
            lvRlt.Items.Add(item);
            FillListItem(item, info, false);
        }
        /// <summary>
        /// Rebuilds a row: a new row takes the current row count as its number, while a modified
        /// row keeps its number, which is read before SubItems are cleared.
        /// </summary>
        private void FillListItem(ListViewItem item, string info, bool isModify = false)
        {
            if (item != null)
            {
                string sNo = "";
                if (isModify)
                {
                    sNo = item.SubItems[0].Text;
                }
                else
                {
                    sNo = lvRlt.Items.Count.ToString();
                }

                item.SubItems.Clear();
                item.Tag = info;
                item.Text = sNo;
                item.SubItems.Add(info);
            }
        }
        private void btnModify_Click(object sender, EventArgs e)
        {
            if (lvRlt.SelectedItems.Count > 0)
            {
                if (!CheckValid())
                    return;

                string info = this.txValue.Text;
                foreach (ListViewItem item in lvRlt.SelectedItems)
                {
                    // Every selected row receives the same text.
                    FillListItem(item, info, true);
                }
            }
        }
        /// <summary>
        /// Removes the selected rows, then rebuilds the rest from their Tags so the numbers run
        /// 1..n again; deleting row 2 of 3 leaves rows 1 and 2.
        /// </summary>
        private void btnDel_Click(object sender, System.EventArgs e)
        {
            if (lvRlt.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lvRlt.SelectedItems)
                {
                    lvRlt.Items.Remove(item);
                }
            }
            // With no rows left there is nothing to renumber.
            if (lvRlt.Items.Count > 0)
            {
                List<string> lstInfo = new List<string>();
                foreach (ListViewItem item in lvRlt.Items)
                {
                    lstInfo.Add(item.Tag as string);
                }
                lvRlt.Items.Clear();
                for (int i = 0; i < lstInfo.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    lvRlt.Items.Add(item);
                    FillListItem(item, lstInfo[i], false);
                }
            }
        }
        private void btnImport_Click(object sender, EventArgs e)
        {
            try
            {
                // Imported values are appended after any existing rows, and numbering continues
                // from there.
                List<string> lstImport = ImportToListViewFromCSVorTXT("txt");
                if (lstImport != null && lstImport.Count > 0)
                {
                    foreach (string info in lstImport)
                    {
                        ListViewItem item = new ListViewItem();
                        lvRlt.Items.Add(item);
                        FillListItem(item, info, false);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors from showing the dialog or opening the file reach here; per-line read
                // errors are handled inside the import.
                ShowStatusText("Import error:" + ex.Message, en_state.en_error);
            }
        }
        /// <summary>
        /// Returns an empty list when the dialog is cancelled; sType only sets the default
        /// extension.
        /// </summary>
        public List<string> ImportToListViewFromCSVorTXT(string sType = "txt")
        {
            List<string> lstNew = new List<string>();
            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.DefaultExt = sType;
                openFileDialog.Filter = "TXT files (*.txt)|*.txt|CSV files (*.csv)|*.csv";
                openFileDialog.InitialDirectory = Application.StartupPath;
                if (openFileDialog.ShowDialog() == DialogResult.OK)
                {
                    StreamReader streamReader = new StreamReader(openFileDialog.FileName);
                    try
                    {
                        while (true)
                        {
                            try
                            {
                                string text = streamReader.ReadLine();
                                // Reading stops at end of file or at the first empty line, so
                                // anything after a blank line is ignored.
                                if (string.IsNullOrEmpty(text))
                                {
                                    break;
                                }
                                // Lines starting with No, with or without a leading quote and in
                                // any case, are skipped as the header row.
                                if (!text.StartsWith("No", StringComparison.OrdinalIgnoreCase) && !text.StartsWith("\"No", StringComparison.OrdinalIgnoreCase))
                                {
                                    // Quotes and commas are trimmed from the ends, inner quotes
                                    // removed and the "|  " sequence turned into a comma before
                                    // splitting; the line "3","12AB" becomes 3,12AB and splits
                                    // into 3 and 12AB.
                                    string[] array = text.Trim(new char[]
					{
						'"',
						','
					}).Replace("\"", "").Replace("|  ", ",").Split(new string[]
					{
						","
					}, StringSplitOptions.None);
                                    // Only lines with exactly two fields are kept, and only the
                                    // second, trimmed, is used; a value containing a comma gives
                                    // more fields and is dropped.
                                    if (array.Length == 2)
                                        lstNew.Add(array[1].Trim());
                                }
                            }
                            catch (Exception ex2)
                            {
                                // A line that fails to read stops the loop but keeps the values
                                // already collected.
                                ShowStatusText(ex2.Message, en_state.en_error);
                                break;
                            }
                        }
                    }
                    finally
                    {
                        // The reader is closed whether or not reading fails.
                        streamReader.Close();
                    }
                }
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            return lstNew;
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            SmartSet.Forms.Read.ExportExcelClass excel = new SmartSet.Forms.Read.ExportExcelClass(this.onDelegateProgress);
            // The export name is the meter's serial number, an underscore and the item name;
            // progress goes through onDelegateProgress.
            if (excel.ExportListViewToExcelorCSVorTXT(this.lvRlt, this.dlmsOper.GetClassDLMS.SerialNumberInMeter + "_" + class1_ArrayOfSimpleDataClass.dataItem.Name))
            {
                ShowStatusText("Export OK", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Export Failed", en_state.en_error);
            }
        }
        #endregion

        #region Set parameter
        private void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                // CheckSetValueValid returns true, so Set always runs; exceptions it throws are
                // shown in the catch below.
                if (CheckSetValueValid())
                    Set();
            }
            catch (Exception ex)
            {
                this.ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }
        }
        private bool CheckSetValueValid()
        {
            return true;
        }
        #endregion

        private bool Set()
        {
            if (class1_ArrayOfSimpleDataClass != null)
            {
                // Rows are copied into lstRlt first, so the meter receives the edited rows in row
                // order, not the last read result.
                FillValues();
                if (class1_ArrayOfSimpleDataClass.Set(dlmsOper))
                {
                    ShowStatusText("Set Certificates " + Const.S_Succ);
                    return true;
                }
                else
                    ShowStatusText("Set Certificates " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
            return false;
        }

        private void FillValues()
        {
            List<string> strList = new List<string>();
            foreach (ListViewItem ldItem in this.lvRlt.Items)
            {
                strList.Add((string)ldItem.Tag);
            }
            // Replaces the data class's list, so its last Read result is overwritten.
            class1_ArrayOfSimpleDataClass.lstRlt = strList;
        }

        /// <summary>
        /// Multi-MeterSet OR Single-MeterSet
        /// </summary>
        /// <param name="message"></param>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    //抄表，获取想要的结果集
                    LstRltList = new List<string>();
                    // LstRltList was just emptied, so a failed read leaves no values from the
                    // previous meter; Read exceptions are not caught here and reach the sender.
                    if (class1_ArrayOfSimpleDataClass.Read(dlmsOper))
                    {
                        // A copy is kept, so later reads or edits of lstRlt do not change this
                        // meter's result.
                        LstRltList = new List<string>(class1_ArrayOfSimpleDataClass.lstRlt);
                        ShowStatusText("Read " + class1_ArrayOfSimpleDataClass.dataItem.Name + Const.S_Succ, en_state.en_normal);
                    }
                    else
                        ShowStatusText("Read " + class1_ArrayOfSimpleDataClass.dataItem.Name + Const.S_Fail, en_state.en_error);

                    break;
                case MultiBatchFormMessage.Export:
                    {
                        // Appends to ResultElement a Data element holding one Item named LstRlt,
                        // with one item child per value.
                        XmlElement xmlE_ReportElement = ResultXml.CreateElement("Data");
                        XmlElement xmlE_Element = ResultXml.CreateElement("Item");
                        xmlE_Element.SetAttribute("Name", "LstRlt");
                        // Uses LstRltList, which holds the batch result of the current meter.
                        foreach (string info in LstRltList)
                        {
                            XmlElement xmlE = ResultXml.CreateElement("item");
                            xmlE.SetAttribute("Value", info);
                            xmlE_Element.AppendChild(xmlE);
                        }
                        xmlE_ReportElement.AppendChild(xmlE_Element);
                        ResultElement.AppendChild(xmlE_ReportElement);
                    }
                    break;
                // These messages need no action in this form.
                case MultiBatchFormMessage.Set:
                case MultiBatchFormMessage.Import:
                case MultiBatchFormMessage.Load:
                    break;
                default:
                    break;
            }
        }

        #region MultiBatch Form Send & Recieve

        //Get multibatch form data
        public override object GetMultiBatchData()
        {
            // Hands out a copy so the caller cannot change LstRltList through it.
            return new List<string>(LstRltList);
        }

        //Set multibatch form data
        public override void SetMultiBatchData(object data)
        {
            // Stores the list itself, not a copy; data that is not a List<string> leaves
            // LstRltList null.
            LstRltList = data as List<string>;
        }
        #endregion
        
        #region Windows Form Designer generated code
        //安全的资源清理
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gbRlt = new System.Windows.Forms.GroupBox();
            this.lvRlt = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.pnlSetDetail = new System.Windows.Forms.Panel();
            this.tbPnl_OperateBtn = new System.Windows.Forms.TableLayoutPanel();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnDel = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.btnModify = new System.Windows.Forms.Button();
            this.tbPnl_Info = new System.Windows.Forms.TableLayoutPanel();
            this.txValue = new System.Windows.Forms.TextBox();
            this.lbTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btnExport = new System.Windows.Forms.Button();
            this.button1 = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.gbRlt.SuspendLayout();
            this.pnlSetDetail.SuspendLayout();
            this.tbPnl_OperateBtn.SuspendLayout();
            this.tbPnl_Info.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbRlt
            // 
            this.gbRlt.Controls.Add(this.lvRlt);
            this.gbRlt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbRlt.Location = new System.Drawing.Point(0, 0);
            this.gbRlt.Name = "gbRlt";
            this.gbRlt.Size = new System.Drawing.Size(642, 386);
            this.gbRlt.TabIndex = 16;
            this.gbRlt.TabStop = false;
            // 
            // lvRlt
            // 
            this.lvRlt.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6});
            this.lvRlt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lvRlt.FullRowSelect = true;
            this.lvRlt.GridLines = true;
            this.lvRlt.HideSelection = false;
            this.lvRlt.Location = new System.Drawing.Point(3, 18);
            this.lvRlt.Name = "lvRlt";
            this.lvRlt.Size = new System.Drawing.Size(636, 365);
            this.lvRlt.TabIndex = 49;
            this.lvRlt.UseCompatibleStateImageBehavior = false;
            this.lvRlt.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "No.";
            this.columnHeader5.Width = 43;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "";
            this.columnHeader6.Width = 582;
            // 
            // pnlSetDetail
            // 
            this.pnlSetDetail.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlSetDetail.Controls.Add(this.tbPnl_OperateBtn);
            this.pnlSetDetail.Controls.Add(this.tbPnl_Info);
            this.pnlSetDetail.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlSetDetail.Location = new System.Drawing.Point(0, 386);
            this.pnlSetDetail.Name = "pnlSetDetail";
            this.pnlSetDetail.Size = new System.Drawing.Size(642, 99);
            this.pnlSetDetail.TabIndex = 17;
            // 
            // tbPnl_OperateBtn
            // 
            this.tbPnl_OperateBtn.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tbPnl_OperateBtn.ColumnCount = 4;
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 20F));
            this.tbPnl_OperateBtn.Controls.Add(this.btnImport, 3, 0);
            this.tbPnl_OperateBtn.Controls.Add(this.btnDel, 2, 0);
            this.tbPnl_OperateBtn.Controls.Add(this.btnAdd, 0, 0);
            this.tbPnl_OperateBtn.Controls.Add(this.btnModify, 0, 0);
            this.tbPnl_OperateBtn.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbPnl_OperateBtn.Location = new System.Drawing.Point(0, 56);
            this.tbPnl_OperateBtn.Name = "tbPnl_OperateBtn";
            this.tbPnl_OperateBtn.RowCount = 1;
            this.tbPnl_OperateBtn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tbPnl_OperateBtn.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 38F));
            this.tbPnl_OperateBtn.Size = new System.Drawing.Size(640, 40);
            this.tbPnl_OperateBtn.TabIndex = 103;
            // 
            // btnImport
            // 
            this.btnImport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnImport.Location = new System.Drawing.Point(482, 5);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(153, 30);
            this.btnImport.TabIndex = 90;
            this.btnImport.Text = "Import";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnDel
            // 
            this.btnDel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnDel.Location = new System.Drawing.Point(323, 5);
            this.btnDel.Name = "btnDel";
            this.btnDel.Size = new System.Drawing.Size(151, 30);
            this.btnDel.TabIndex = 88;
            this.btnDel.Text = "Del";
            this.btnDel.UseVisualStyleBackColor = true;
            this.btnDel.Click += new System.EventHandler(this.btnDel_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnAdd.Location = new System.Drawing.Point(5, 5);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(151, 30);
            this.btnAdd.TabIndex = 87;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // btnModify
            // 
            this.btnModify.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnModify.Location = new System.Drawing.Point(164, 5);
            this.btnModify.Name = "btnModify";
            this.btnModify.Size = new System.Drawing.Size(151, 30);
            this.btnModify.TabIndex = 86;
            this.btnModify.Text = "Modify";
            this.btnModify.UseVisualStyleBackColor = true;
            this.btnModify.Click += new System.EventHandler(this.btnModify_Click);
            // 
            // tbPnl_Info
            // 
            this.tbPnl_Info.CellBorderStyle = System.Windows.Forms.TableLayoutPanelCellBorderStyle.Outset;
            this.tbPnl_Info.ColumnCount = 1;
            this.tbPnl_Info.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 662F));
            this.tbPnl_Info.Controls.Add(this.txValue, 0, 1);
            this.tbPnl_Info.Controls.Add(this.lbTitle, 0, 0);
            this.tbPnl_Info.Dock = System.Windows.Forms.DockStyle.Top;
            this.tbPnl_Info.Location = new System.Drawing.Point(0, 0);
            this.tbPnl_Info.Name = "tbPnl_Info";
            this.tbPnl_Info.RowCount = 2;
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tbPnl_Info.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tbPnl_Info.Size = new System.Drawing.Size(640, 56);
            this.tbPnl_Info.TabIndex = 102;
            // 
            // txValue
            // 
            this.txValue.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txValue.Location = new System.Drawing.Point(5, 32);
            this.txValue.Name = "txValue";
            this.txValue.Size = new System.Drawing.Size(656, 22);
            this.txValue.TabIndex = 102;
            // 
            // lbTitle
            // 
            this.lbTitle.AutoSize = true;
            this.lbTitle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbTitle.Location = new System.Drawing.Point(5, 2);
            this.lbTitle.Name = "lbTitle";
            this.lbTitle.Size = new System.Drawing.Size(656, 25);
            this.lbTitle.TabIndex = 101;
            this.lbTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 485);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(642, 46);
            this.panel1.TabIndex = 5;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btnExport.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExport.Location = new System.Drawing.Point(172, 3);
            this.btnExport.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(111, 38);
            this.btnExport.TabIndex = 7;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // button1
            // 
            this.button1.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.button1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.button1.Location = new System.Drawing.Point(523, 3);
            this.button1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(111, 38);
            this.button1.TabIndex = 6;
            this.button1.Text = "Exit";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(289, 3);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(111, 38);
            this.btn_read.TabIndex = 4;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(406, 3);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(111, 38);
            this.btn_Set.TabIndex = 5;
            this.btn_Set.Tag = "2";
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // Class1_ArrayOfSimpleDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Controls.Add(this.gbRlt);
            this.Controls.Add(this.pnlSetDetail);
            this.Controls.Add(this.panel1);
            this.Name = "Class1_ArrayOfSimpleDataForm";
            this.Text = "class1_ArrayOfSimpleData Form";
            this.Load += new System.EventHandler(this.DeerArrayClass1Form_Load);
            this.gbRlt.ResumeLayout(false);
            this.pnlSetDetail.ResumeLayout(false);
            this.tbPnl_OperateBtn.ResumeLayout(false);
            this.tbPnl_Info.ResumeLayout(false);
            this.tbPnl_Info.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        public System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbRlt;
        /// <summary>
        /// Each row's Text is its 1-based number and its Tag is the value string that Set sends.
        /// </summary>
        private System.Windows.Forms.ListView lvRlt;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.Panel pnlSetDetail;
        private System.Windows.Forms.TableLayoutPanel tbPnl_OperateBtn;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnDel;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnModify;
        private System.Windows.Forms.TableLayoutPanel tbPnl_Info;
        /// <summary>
        /// Source text for Add and Modify.
        /// </summary>
        private System.Windows.Forms.TextBox txValue;
        private System.Windows.Forms.Label lbTitle;
        private System.Windows.Forms.Button btnExport;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.Button btn_read;
        private System.Windows.Forms.Button btn_Set;

        #endregion
    }
}
