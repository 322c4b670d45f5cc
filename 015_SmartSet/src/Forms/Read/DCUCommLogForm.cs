/*
 * Shows a communication log profile in the inherited event list view and lets the user export it.
 * FillListView overrides the base form's hook. It clears the list, rebuilds the headers through
 * InitColumns, and then adds one row per captured entry, taking the time from the first capture
 * column and the code from the second. A context menu on the list turns on its export item only
 * when the list has rows, and the Load handler shows the access-selection tabs.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.DbAcs;
using System.ComponentModel;

namespace SmartSet.Forms.Read
{
    /// <summary>
    ///  通讯标志
    /// </summary>
    public class DCUCommLogForm : ReadLogFile
    {
        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem cms_ExportExcel;

        public DCUCommLogForm()
        {
            InitializeComponent();
        }

        public DCUCommLogForm(DLMSOperator _dlmsoper,EventLogsClass _eventlogs)
            : base(_dlmsoper, _eventlogs)
        {
            InitializeComponent();
        }

        #region PrintData

        /// <summary>
        /// 显示事件
        /// </summary>
        protected override void FillListView(LoadProfileClass loadProfileClass, string description)
        {
            // Items are cleared first so the running number below restarts at 1. With a null
            // profile or no DLMS operator the list stays empty, but the columns are still
            // auto-sized.
            lv_event.Items.Clear();//清空事件
            if (loadProfileClass != null && dlmsoper != null)
            {
                List<List<CapturePoint>> listCaptureObjects = loadProfileClass.profilelists;

                List<DefineCaptureObject> defCaptureObjects = loadProfileClass.DefCaptureObjects;

                // The record count is the length of the first capture column; a null or empty
                // profile list shows 0.
                if (listCaptureObjects != null && listCaptureObjects.Count > 0)
                    this.ShowRecordCnt(loadProfileClass.profilelists[0].Count);
                else
                    this.ShowRecordCnt(0);

                List<int> timelist = new List<int>();

                // Headers are rebuilt before any row is added so the subitems line up with them;
                // the returned list and timelist are not read here.
                InitColumns(loadProfileClass.OBIS, defCaptureObjects, ref timelist);//根据OBIS确定列表头

                // Sorting is reset to the NO. column for the new data.
                if (lvColumnSorter != null)
                    lvColumnSorter.SortColumn = 0;
                if (listCaptureObjects != null && listCaptureObjects.Count > 0)
                {
                    // The row count follows the first capture column and the second column is read
                    // at the same index, so it must be at least as long as the first.
                    for (int r = 0; r < listCaptureObjects[0].Count; r++)
                    {
                        ListViewItem item = new ListViewItem();

                        // Because the list was cleared, this gives rows the numbers 1, 2, 3 in
                        // load order.
                        item.Text = ((int)(lv_event.Items.Count + 1)).ToString();

                        item.SubItems.Add(Global.ParseDate(listCaptureObjects[0][r].Value));
                        item.SubItems.Add(listCaptureObjects[1][r].Value);

                        // The description is looked up from the database by event code, with the
                        // category "4" and the profile's OBIS.
                        item.SubItems.Add(DbAcsClass.GetEventCodeDescription(listCaptureObjects[1][r].Value, "4", loadProfileClass.OBIS).ToString());

                        lv_event.Items.Add(item);
                       
                    } //for
                }
            }

            this.lv_event.AutoResizeColumns(System.Windows.Forms.ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// 根据OBIS初始化列头
        /// </summary>
        /// <param name="obis"></param>
        /// <param name="defcapobj"></param>
        /// <returns></returns>
        protected override List<int> InitColumns(string obis,List<DefineCaptureObject> defcapobj, ref List<int> timelist)
        {
            List<int> columnlist = new List<int>();

            lv_event.Columns.Clear();//清列头

            //初始化列头           
            this.lv_event.Columns.Add("NO.", 41, HorizontalAlignment.Left);
            this.lv_event.Columns.Add("Time", 135, HorizontalAlignment.Left);

            // Only this OBIS gets a single Signal column after Time; every other profile gets
            // Event code and Description.
            if(obis == "0100603903FF")
                this.lv_event.Columns.Add("Signal", 80, HorizontalAlignment.Left);
            else
            {
                this.lv_event.Columns.Add("Event code", 80, HorizontalAlignment.Left);
                this.lv_event.Columns.Add("Description", 200, HorizontalAlignment.Left);
            }
            return columnlist;
        }

        #endregion

        private void DCUCommLogForm_Load(object sender, System.EventArgs e)
        {
            tc_SelectAccess.Visible = true;
            Grp_Filter.Height = 206;
        }

        private void cms_ExportExcel_Click(object sender, System.EventArgs e)
        {
            // The type name is compared exactly, so only a plain ListView is exported, and its
            // parent's text is passed as the export title.
            if (contextMenuStrip1.SourceControl.GetType().Name == "ListView")
            {
                bool successfull = new ExportExcelClass(onDelegateProgress).ExportListViewToExcelorCSVorTXT((ListView)contextMenuStrip1.SourceControl, contextMenuStrip1.SourceControl.Parent.Text);
                if (successfull)
                    ShowStatusText("Export OK");
            }
        }


        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Export is enabled only when the menu was opened on a ListView that holds rows.
            this.cms_ExportExcel.Enabled = (contextMenuStrip1.SourceControl.GetType().Name == "ListView" && ((ListView)contextMenuStrip1.SourceControl).Items.Count > 0);
        }

        #region 系统自动生成代码        
        /// <summary>
        /// The components container owns the context menu, so disposing it also releases the menu.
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
        /// Shrinks the tab headers to a fixed 1-pixel height, attaches the context menu to
        /// lv_event, wires the Load, Opening and Click handlers, and brings the tab control and
        /// access tabs to the front of the z-order.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cms_ExportExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.Grp_Filter.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.ItemSize = new System.Drawing.Size(0, 1);
            this.tabControl1.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            // 
            // tabPage1
            // 
            this.tabPage1.Location = new System.Drawing.Point(4, 5);
            this.tabPage1.Size = new System.Drawing.Size(637, 560);
            // 
            // lv_event
            // 
            this.lv_event.ContextMenuStrip = this.contextMenuStrip1;
            this.lv_event.Size = new System.Drawing.Size(631, 348);
            // 
            // tc_SelectAccess
            // 
            this.tc_SelectAccess.Location = new System.Drawing.Point(28, 53);
            // 
            // fdp_from
            // 
            this.fdp_from.SelectedDateTime = new System.DateTime(2012, 4, 27, 9, 42, 37, 506);
            // 
            // fdp_to
            // 
            this.fdp_to.SelectedDateTime = new System.DateTime(2012, 5, 4, 9, 42, 37, 506);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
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
            this.cms_ExportExcel.Click += new System.EventHandler(this.cms_ExportExcel_Click);
            // 
            // DCUCommLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(645, 569);
            this.Name = "DCUCommLogForm";
            this.Load += new System.EventHandler(this.DCUCommLogForm_Load);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.Controls.SetChildIndex(this.tc_SelectAccess, 0);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.Grp_Filter.ResumeLayout(false);
            this.Grp_Filter.PerformLayout();
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
