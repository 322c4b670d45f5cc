/*
 * Shows a table of per-meter status records read from a device over a DLMS connection and lets the
 * user sort and export it. The Read button validates the optional selective-access range, asks the
 * device object to refill its status list, then rebuilds the list view from that list, and Load
 * does the same rebuild without reading. Each row keeps its record in its Tag, and its cells
 * follow the column order that the sorter's numeric cases rely on. The sorter instance lives for
 * the form's lifetime, so a column and direction chosen by the user persist between clicks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Common.Forms;
using Melsazo.DLMS;
using BLL;

namespace SmartSet.Forms.Dcu
{
    public class NewMeterStatusTableForm : Read.TabPageForm
    {
        /// <summary>
        /// Supplies the connection for reads and the error text shown when a read fails; the
        /// parameterless constructor leaves it null.
        /// </summary>
        private DLMSOperator dlmsOper;
        /// <summary>
        /// Holds the status list that both the read and the rebuild use; every use is guarded by a
        /// null check.
        /// </summary>
        private Forms.Configure.DeviceClass deviceClass;

        private System.ComponentModel.IContainer components;
        private ListView lv_NewMeterStatusTable;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private Panel panel2;
        private CheckBox ck_SelectAccess;
        private GroupBox groupBox1;
        private TextBox tb_RangeNum;
        private Label lab_RangeNum;
        private TextBox tb_SapId;
        private Label lab_StartSapId;
        private ColumnHeader columnHeader7;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem cms_ExportExcel;
        private ColumnHeader columnHeader8;

        private MeterStatusSorter meterStatusSorter = new MeterStatusSorter();

        public NewMeterStatusTableForm()
        {
            InitializeComponent();
        }

        public NewMeterStatusTableForm(DLMSOperator dlms, Forms.Configure.DeviceClass device)
        {
            InitializeComponent();
            this.dlmsOper = dlms;
            this.deviceClass = device;
            // Only this constructor attaches the sorter, so a form built with the parameterless
            // one shows its rows in insertion order.
            this.lv_NewMeterStatusTable.ListViewItemSorter = meterStatusSorter;
        }

        private void NewMeterStatusTableForm_Load(object sender, EventArgs e)
        {
            ShowMeterStatusTable();
        }

        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // Validation runs before the read so that empty range boxes stop the request
                // before any device call; failures in number conversion or the read itself land in
                // the catch below.
                if (CheckValid())
                {
                    if (ReadMeterStatusTable())
                    {
                        ShowMeterStatusTable();
                        ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + tabPage1.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Runs on success, failure and exception alike, so the button is always paired
                // with the Start call above.
                Global.End((Button)sender, this);
            }
        }

        private void ShowMeterStatusTable()
        {            
            // Resets the sort key to the first column, while the direction keeps whatever the user
            // last chose.
            this.meterStatusSorter.SortColumn = 0;
            this.lv_NewMeterStatusTable.Items.Clear();
            if (deviceClass != null && deviceClass.meterStatusTableList != null)
            {
                foreach (MeterParamStatus meterStatus in deviceClass.meterStatusTableList)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = meterStatus;
                    FillListItem(item);
                    this.lv_NewMeterStatusTable.Items.Add(item);
                }
            }
            // Sizes columns to their header text, not to the cell contents.
            this.lv_NewMeterStatusTable.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        private void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                MeterParamStatus r = (MeterParamStatus)item.Tag;

                // Clearing first lets the same item be refilled; cells are then appended in column
                // order, so index 0 is the Sap id and index 6 the download status.
                item.SubItems.Clear();
                item.Text = r.SapId.ToString();                
                item.SubItems.Add(Global.OctetStringToString(r.LogicalDevName));
                item.SubItems.Add(Global.OctetStringToString(r.MeterVersion));
                item.SubItems.Add(Global.OctetStringToString(r.ModemVersion));
                // A zero timestamp shows as a blank cell rather than a formatted date.
                item.SubItems.Add(r.LastSuccessTime == CustomDateTime.Zero ? "" : Global.CustomDateTimeToString(false, r.LastSuccessTime));
                item.SubItems.Add(r.LastCommTime == CustomDateTime.Zero ? "" : Global.CustomDateTimeToString(false, r.LastCommTime));
                item.SubItems.Add(r.DownloadStatus.ToString());
                string snrHex = string.Empty;
                if (string.IsNullOrEmpty(r.Snr))
                {
                    snrHex = string.Empty;
                    item.SubItems.Add("");
                }
                else if (r.Snr.Length > 4)
                {
                    snrHex = r.Snr.Substring(r.Snr.Length - 4);
                    item.SubItems.Add(Convert.ToUInt16(snrHex, 16).ToString());
                }
                else
                {
                    item.SubItems.Add("");
                }
            }
        }

        private bool CheckValid()
        {
            // Both boxes are required only when selective access is checked; otherwise the full
            // table is requested.
            if (ck_SelectAccess.Checked)
            {
                if (string.IsNullOrEmpty(tb_SapId.Text))
                {
                    DialogForm.Msg("Please enter " + lab_StartSapId.Text);
                    tb_SapId.Focus();
                    return false;
                }

                if (string.IsNullOrEmpty(tb_RangeNum.Text))
                {
                    DialogForm.Msg("Please enter " + lab_RangeNum.Text);
                    tb_RangeNum.Focus();
                    return false;
                }
            }

            return true;
        }

        private bool ReadMeterStatusTable()
        {
            if (deviceClass != null)
            {
                if (ck_SelectAccess.Checked)
                {
                    // Conversion throws on empty, non-numeric or out-of-range text, which the
                    // caller's catch turns into an error status.
                    return deviceClass.ReadMeterStatusTable(dlmsOper, Convert.ToUInt32(tb_SapId.Text), Convert.ToUInt32(tb_RangeNum.Text));
                }
                else
                {
                    return deviceClass.ReadMeterStatusTable(dlmsOper);
                }
            }
            return false;
        }

        /// <summary>
        /// Attached to both the Sap id box and the range box.
        /// </summary>
        private void tb_SapId_KeyPress(object sender, KeyPressEventArgs e)
        {
            Global.CheckNumber(sender, e);
        }

        private void lv_NewMeterStatusTable_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            // Determine if clicked column is already the column that is being sorted.
            if (e.Column == this.meterStatusSorter.SortColumn)
            {
                // A second click on the same column flips the direction; clicking a new column
                // always starts ascending, so column 3 clicked twice ends up descending.
                if (this.meterStatusSorter.Order == SortOrder.Ascending)
                {
                    this.meterStatusSorter.Order = SortOrder.Descending;
                }
                else
                {
                    this.meterStatusSorter.Order = SortOrder.Ascending;
                }
            }
            else
            {
                this.meterStatusSorter.SortColumn = e.Column;
                this.meterStatusSorter.Order = SortOrder.Ascending;
            }
            this.lv_NewMeterStatusTable.Sort();
        }

        private void cms_ExportExcel_Click(object sender, EventArgs e)
        {
            // The check compares the exact type name, so the item only acts for a plain ListView,
            // and the text of that view's parent names the export.
            if (contextMenuStrip1.SourceControl.GetType().Name == "ListView")
            {
                Read.ExportExcelClass mc = new Read.ExportExcelClass(onDelegateProgress);
                if (mc.ExportListViewToExcelorCSVorTXT((ListView)contextMenuStrip1.SourceControl, contextMenuStrip1.SourceControl.Parent.Text))
                    ShowStatusText("Export OK");
            }
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (contextMenuStrip1.SourceControl.GetType().Name == "ListView")
            {
                // Disables export when there are no rows to write.
                cms_ExportExcel.Enabled = ((ListView)contextMenuStrip1.SourceControl).Items.Count > 0;
            }
            else
            {
                cms_ExportExcel.Enabled = false;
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
        /// The column order added here must match the cell order in FillListItem and the numeric
        /// case indices in the sorter.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.lv_NewMeterStatusTable = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader7 = new ColumnHeader();
            this.columnHeader8 = new ColumnHeader();
            this.contextMenuStrip1 = new ContextMenuStrip(this.components);
            this.cms_ExportExcel = new ToolStripMenuItem();
            this.panel2 = new Panel();
            this.ck_SelectAccess = new CheckBox();
            this.groupBox1 = new GroupBox();
            this.tb_RangeNum = new TextBox();
            this.lab_RangeNum = new Label();
            this.tb_SapId = new TextBox();
            this.lab_StartSapId = new Label();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_read
            // 
            this.btn_read.Location = new System.Drawing.Point(406, 4);
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Visible = false;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lv_NewMeterStatusTable);
            this.tabPage1.Controls.Add(this.panel2);
            this.tabPage1.Text = "Meter Status Table";
            // 
            // lv_NewMeterStatusTable
            // 
            this.lv_NewMeterStatusTable.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8});
            this.lv_NewMeterStatusTable.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_NewMeterStatusTable.Dock = DockStyle.Fill;
            this.lv_NewMeterStatusTable.FullRowSelect = true;
            this.lv_NewMeterStatusTable.GridLines = true;
            this.lv_NewMeterStatusTable.Location = new System.Drawing.Point(3, 3);
            this.lv_NewMeterStatusTable.Name = "lv_NewMeterStatusTable";
            this.lv_NewMeterStatusTable.Size = new System.Drawing.Size(636, 425);
            this.lv_NewMeterStatusTable.TabIndex = 3;
            this.lv_NewMeterStatusTable.UseCompatibleStateImageBehavior = false;
            this.lv_NewMeterStatusTable.View = View.Details;
            this.lv_NewMeterStatusTable.ColumnClick += new ColumnClickEventHandler(this.lv_NewMeterStatusTable_ColumnClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Sap id";
            this.columnHeader1.Width = 56;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Logical dev name";
            this.columnHeader2.Width = 126;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Meter version";
            this.columnHeader3.Width = 95;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Modem version";
            this.columnHeader4.Width = 102;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Last success time";
            this.columnHeader5.Width = 95;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Last comm time";
            this.columnHeader6.Width = 96;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Download status";
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Snr";
            this.columnHeader8.Width = 80;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new ToolStripItem[] {
            this.cms_ExportExcel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(164, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cms_ExportExcel
            // 
            this.cms_ExportExcel.Name = "cms_ExportExcel";
            this.cms_ExportExcel.Size = new System.Drawing.Size(163, 22);
            this.cms_ExportExcel.Text = "&Export to excel";
            this.cms_ExportExcel.Click += new EventHandler(this.cms_ExportExcel_Click);
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ck_SelectAccess);
            this.panel2.Controls.Add(this.groupBox1);
            this.panel2.Dock = DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(3, 428);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(636, 59);
            this.panel2.TabIndex = 2;
            // 
            // ck_SelectAccess
            // 
            this.ck_SelectAccess.AutoSize = true;
            this.ck_SelectAccess.Location = new System.Drawing.Point(10, 3);
            this.ck_SelectAccess.Name = "ck_SelectAccess";
            this.ck_SelectAccess.Size = new System.Drawing.Size(125, 20);
            this.ck_SelectAccess.TabIndex = 0;
            this.ck_SelectAccess.Text = "Selective access";
            this.ck_SelectAccess.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tb_RangeNum);
            this.groupBox1.Controls.Add(this.lab_RangeNum);
            this.groupBox1.Controls.Add(this.tb_SapId);
            this.groupBox1.Controls.Add(this.lab_StartSapId);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(636, 59);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // tb_RangeNum
            // 
            this.tb_RangeNum.Location = new System.Drawing.Point(432, 28);
            this.tb_RangeNum.Name = "tb_RangeNum";
            this.tb_RangeNum.Size = new System.Drawing.Size(117, 22);
            this.tb_RangeNum.TabIndex = 3;
            this.tb_RangeNum.KeyPress += new KeyPressEventHandler(this.tb_SapId_KeyPress);
            // 
            // lab_RangeNum
            // 
            this.lab_RangeNum.AutoSize = true;
            this.lab_RangeNum.Location = new System.Drawing.Point(322, 31);
            this.lab_RangeNum.Name = "lab_RangeNum";
            this.lab_RangeNum.Size = new System.Drawing.Size(92, 16);
            this.lab_RangeNum.TabIndex = 2;
            this.lab_RangeNum.Text = "Range number";
            // 
            // tb_SapId
            // 
            this.tb_SapId.Location = new System.Drawing.Point(126, 28);
            this.tb_SapId.Name = "tb_SapId";
            this.tb_SapId.Size = new System.Drawing.Size(117, 22);
            this.tb_SapId.TabIndex = 1;
            this.tb_SapId.KeyPress += new KeyPressEventHandler(this.tb_SapId_KeyPress);
            // 
            // lab_StartSapId
            // 
            this.lab_StartSapId.AutoSize = true;
            this.lab_StartSapId.Location = new System.Drawing.Point(33, 31);
            this.lab_StartSapId.Name = "lab_StartSapId";
            this.lab_StartSapId.Size = new System.Drawing.Size(75, 16);
            this.lab_StartSapId.TabIndex = 0;
            this.lab_StartSapId.Text = "Start sap id";
            // 
            // NewMeterStatusTableForm
            // 
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "NewMeterStatusTableForm";
            this.Load += new EventHandler(this.NewMeterStatusTableForm_Load);
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.contextMenuStrip1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Orders rows for the list view, comparing the Sap id and download status columns as integers
    /// and all other columns with the base comparer.
    /// </summary>
    public class MeterStatusSorter : Read.ListViewColumnSorter
    {
        public override int Compare(object x, object y)
        {
            int result;

            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;

            int column = this.ColumnToSort;

            switch (column)
            {
                case 0:
                case 6:
                    try
                    {
                        // Subtracting the two parsed values gives the sign the sort needs; if
                        // either cell is not a valid integer, such as a blank one, the pair counts
                        // as equal.
                        result = Convert.ToInt32(itemX.SubItems[this.ColumnToSort].Text) - Convert.ToInt32(itemY.SubItems[this.ColumnToSort].Text);
                    }
                    catch
                    {
                        result = 0;
                    }
                    break;
                default:
                    result = ObjectCompare.Compare(itemX.SubItems[this.ColumnToSort].Text, itemY.SubItems[this.ColumnToSort].Text);
                    break;
            }

            // Descending negates the result, and any other order returns 0, which treats every
            // pair as equal.
            if (OrderOfSort == SortOrder.Ascending)
            {
                return result;
            }
            else if (OrderOfSort == SortOrder.Descending)
            {
                return (-result);
            }
            else
            {
                return 0;
            }
        }
    }
}
