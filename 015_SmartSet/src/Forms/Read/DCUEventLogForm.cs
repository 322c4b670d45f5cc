/*
 * Shows a DCU event log profile in the inherited list view and lets the user export it.
 * FillListView clears the list, rebuilds the headers through InitColumns, and adds one row per
 * captured entry. The cell layout is chosen by profile OBIS: a mirror-table layout with a
 * logical-name column, a Camel-version layout that appends a count for three codes, and a default
 * time, code and description layout. In the mirror layout, two event codes get a phase label from
 * getg3NodeTypePhaseDisplay in front of their description. A context menu exports the list when it
 * has rows, and the Load handler shows the access-selection tabs.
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
    /// 事件记录
    /// </summary>
    public class DCUEventLogForm : ReadLogFile
    {
        private IContainer components;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem cms_ExportExcel;

        public DCUEventLogForm()
        {
            InitializeComponent();
        }

        public DCUEventLogForm(DLMSOperator _dlmsoper,EventLogsClass _eventlogs)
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
            // Clearing first makes the running number restart at 1. A null profile or missing DLMS
            // operator leaves the list empty, though the columns are still auto-sized.
            lv_event.Items.Clear();//清空事件
            if (loadProfileClass != null && dlmsoper != null)
            {
                List<List<CapturePoint>> listCaptureObjects = loadProfileClass.profilelists;

                List<DefineCaptureObject> defCaptureObjects = loadProfileClass.DefCaptureObjects;

                // The record count is the length of the first capture column, or 0 when there is
                // no profile data.
                if (listCaptureObjects != null && listCaptureObjects.Count > 0)
                    this.ShowRecordCnt(loadProfileClass.profilelists[0].Count);
                else
                    this.ShowRecordCnt(0);

                List<int> timelist = new List<int>();

                // Headers must exist before the rows, because the column count checked inside the
                // loop comes from them.
                InitColumns(loadProfileClass.OBIS, defCaptureObjects, ref timelist);//根据OBIS确定列表头

                if (lvColumnSorter != null)
                    lvColumnSorter.SortColumn = 0;
                if (listCaptureObjects != null && listCaptureObjects.Count > 0)
                {
                    for (int r = 0; r < listCaptureObjects[0].Count; r++)
                    {
                        ListViewItem item = new ListViewItem();

                        // Since the list was cleared, rows are numbered 1, 2, 3 in load order.
                        item.Text = ((int)(lv_event.Items.Count + 1)).ToString();

                        // Cells are added only when InitColumns produced more than three columns;
                        // otherwise the row holds just its number.
                        if (this.lv_event.Columns.Count>3)
                        {
                            // In the mirror layout, the time is in capture column 1 and the
                            // logical name is in column 0 as an octet string converted to text.
                            // The event code is in column 2 and is described with category "2".
                            if (loadProfileClass.OBIS == "0000636232FF")//镜像表
                            {
                                item.SubItems.Add(Global.ParseDate(listCaptureObjects[1][r].Value));

                                item.SubItems.Add(Global.OctetStringToString(listCaptureObjects[0][r].Value));

                                item.SubItems.Add(listCaptureObjects[2][r].Value);

                                string message = dlmsoper.GetDLMSService.GetEventCodeDescription(listCaptureObjects[2][r].Value, "2");//光头模块镜像

                                // For these two codes, when a fourth capture column exists, its
                                // last two characters are parsed as a hex byte. For example, a
                                // value ending in "3e" gives 0x3e, and "Phase:+A; " is put in
                                // front of the description. The value must end in two hex digits,
                                // or Convert.ToByte throws.
                                if (listCaptureObjects[2][r].Value == "12805" || listCaptureObjects[2][r].Value == "12806")
                                {
                                    if (listCaptureObjects.Count > 3)
                                    {
                                        byte data = Convert.ToByte(listCaptureObjects[3][r].Value.Substring(listCaptureObjects[3][r].Value.Length - 2),16);
                                        message = getg3NodeTypePhaseDisplay(data) + message;
                                    }

                                }

                                item.SubItems.Add(message);

                            }
                            else if (Global.ProjectVersion == "Camel" && loadProfileClass.OBIS == "0000636205FF")//镜像表
                            {
                                // This layout is the same as the default one, except that codes
                                // 1429, 1430 and 1432 also show capture column 2. For example,
                                // code 1430 with column 2 equal to "3" shows its description
                                // followed by "(Count:3)".
                                item.SubItems.Add(Global.ParseDate(listCaptureObjects[0][r].Value));                              

                                item.SubItems.Add(listCaptureObjects[1][r].Value);

                                if (listCaptureObjects[1][r].Value == "1429" ||   //增加扩容记录
                                    listCaptureObjects[1][r].Value == "1430" ||
                                    listCaptureObjects[1][r].Value == "1432")
                                {
                                    item.SubItems.Add(dlmsoper.GetDLMSService.GetEventCodeDescription(listCaptureObjects[1][r].Value, "4") + "(Count:" + listCaptureObjects[2][r].Value + ")");

                                }
                                else
                                    item.SubItems.Add(dlmsoper.GetDLMSService.GetEventCodeDescription(listCaptureObjects[1][r].Value, "4"));

                            }
                            else
                            {
                                // Default layout: the time is in capture column 0, and the code is
                                // in column 1, described with category "4".
                                item.SubItems.Add(Global.ParseDate(listCaptureObjects[0][r].Value));

                                item.SubItems.Add(listCaptureObjects[1][r].Value);

                                item.SubItems.Add(dlmsoper.GetDLMSService.GetEventCodeDescription(listCaptureObjects[1][r].Value, "4"));


                            }//if
                        }//if

                        lv_event.Items.Add(item);
                    } //for 

                }
            }

            // Columns are sized to their header text.
            this.lv_event.AutoResizeColumns(System.Windows.Forms.ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// Maps only the exact byte values listed to labels; any other byte leaves the label empty
        /// and gives "Phase:; ". The result always ends in "; " so it can go straight in front of a
        /// description.
        /// </summary>
        private string getg3NodeTypePhaseDisplay(byte Phase)
        {
            string disp = string.Empty;
           
                switch (Phase)
                {
                    case 0x3e:
                        disp = "+A";
                        break;
                    case 0x3d:
                        disp = "-A";
                        break;
                    case 0x3b:
                        disp = "+B";
                        break;
                    case 0x37:
                        disp = "-B";
                        break;
                    case 0x2F:
                        disp = "+C";
                        break;
                    case 0x1F:
                        disp = "-C";
                        break;
                    case 0x3f:
                        disp = "unknow";
                        break;
                    default:
                        break;
                }


            return "Phase:" + disp + "; ";
        }

        /// <summary>
        /// 根据OBIS初始化列头
        /// </summary>
        /// <param name="obis"></param>
        /// <param name="defcapobj"></param>
        /// <returns></returns>
        protected override List<int> InitColumns(string obis, List<DefineCaptureObject> defcapobj, ref List<int> timelist)
        {
            // A new empty list is returned, and timelist is not changed.
            List<int> columnlist = new List<int>();

            lv_event.Columns.Clear();//清列头

            //初始化列头           
            this.lv_event.Columns.Add("NO.", 41, HorizontalAlignment.Left);
            this.lv_event.Columns.Add("Time", 135, HorizontalAlignment.Left);

            // The mirror OBIS gets three columns after Time, matching the five cells its rows
            // fill. Every other OBIS gets Event code and Description, matching four cells.
            if (obis == "0000636232FF")//镜像表
            {
                this.lv_event.Columns.Add("Logical name", 150, HorizontalAlignment.Left);

                this.lv_event.Columns.Add("Meter event code", 80, HorizontalAlignment.Left);

                this.lv_event.Columns.Add("Meter event description", 200, HorizontalAlignment.Left);
            }
            else
            {
                this.lv_event.Columns.Add("Event code", 80, HorizontalAlignment.Left);
                this.lv_event.Columns.Add("Description", 200, HorizontalAlignment.Left);
            }
            return columnlist;
        }
        #endregion

       


        /// <summary>
        /// Makes the access-selection tabs visible and enlarges the filter group to hold them.
        /// </summary>
        private void DCUEventLogForm_Load(object sender, System.EventArgs e)
        {
            tc_SelectAccess.Visible = true;
            Grp_Filter.Height = 206;
        }

        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Export is enabled only when the menu was opened on a ListView that holds rows.
            this.cms_ExportExcel.Enabled = (contextMenuStrip1.SourceControl.GetType().Name == "ListView" && ((ListView)contextMenuStrip1.SourceControl).Items.Count > 0);
        }

        private void cms_ExportExcel_Click(object sender, System.EventArgs e)
        {
            // The type name must be exactly ListView; the list's parent text is passed as the
            // export title.
            if (contextMenuStrip1.SourceControl.GetType().Name == "ListView")
            {
                bool successfull = new ExportExcelClass(onDelegateProgress).ExportListViewToExcelorCSVorTXT((ListView)contextMenuStrip1.SourceControl, contextMenuStrip1.SourceControl.Parent.Text);

                if (successfull)
                    ShowStatusText("Export OK");
            }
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
            this.tc_SelectAccess.Location = new System.Drawing.Point(28, 54);
            // 
            // fdp_from
            // 
            this.fdp_from.SelectedDateTime = new System.DateTime(2012, 4, 26, 14, 9, 29, 250);
            // 
            // fdp_to
            // 
            this.fdp_to.SelectedDateTime = new System.DateTime(2012, 5, 3, 14, 9, 29, 250);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cms_ExportExcel});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(161, 26);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // cms_ExportExcel
            // 
            this.cms_ExportExcel.Name = "cms_ExportExcel";
            this.cms_ExportExcel.Size = new System.Drawing.Size(160, 22);
            this.cms_ExportExcel.Text = "&Export to excel";
            this.cms_ExportExcel.Click += new System.EventHandler(this.cms_ExportExcel_Click);
            // 
            // DCUEventLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(645, 569);
            this.Name = "DCUEventLogForm";
            this.Load += new System.EventHandler(this.DCUEventLogForm_Load);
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
