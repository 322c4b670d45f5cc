/*
 * Shows a meter's demand registers in two list views and refreshes them from the meter. The first
 * tab lists the extended registers in marsDemandList, and the second lists the demand registers in
 * marsDemandReg. The read button picks ReadDemand or ReadCurrentDemand by the selected tab. Each
 * of these calls Read on every register through the shared DLMSOperator and then rebuilds both
 * lists with InitListView. The export button writes the selected tab's list through
 * ExportExcelClass. At load, the second tab is taken out of the tab control.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SmartSet.Forms.Mars.ClassLib;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Read;
using BLL;


namespace SmartSet.Forms.Mars.Read
{
    public class MarsDemandForm : SmartSet.Forms.Read.TabPageForm
    {
        /// <summary>
        /// Taken from meter.marsDemandClass in the constructor; every read and list fill works on
        /// this same object, and if it is null the read methods do nothing.
        /// </summary>
        MarsDemandClass marsDemand = null;
        MarsMeterClass meter = null;
        DLMSOperator dlmsOperator=null;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ListView lv_Demand;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.ListView lv_Demand_Current;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.Button btnExport;

        /// <summary>
        /// InitializeComponent runs before the fields are set; _meter is dereferenced at once, so a
        /// null meter throws here.
        /// </summary>
        public MarsDemandForm(MarsMeterClass _meter,DLMSOperator _dlmsOper)
        {
            InitializeComponent();
            meter = _meter;
            marsDemand = meter.marsDemandClass;
            dlmsOperator = _dlmsOper;

        }

        /// <summary>
        /// Hides the inherited set button and moves the read button into its place, copying the
        /// location before btn_Set is disposed; then fills the lists and replaces the headers.
        /// </summary>
        private void MarsDemandForm_Load(object sender, EventArgs e)
        {
            btn_Set.Hide();
            btn_read.Location = btn_Set.Location;
            btn_Set.Dispose();
            InitListView();

            InitColumnHeaders();

            // The current-demand page is removed from the tab control, but its list view is still
            // filled by InitListView.
            this.tabControl1.TabPages.Remove(tabPage2);
        }

        /// <summary>
        /// Runs after InitListView and replaces the five designer headers with new ones in the same
        /// order as the sub-items added per row: No, Name, Time, Value, Status.
        /// </summary>
        private void InitColumnHeaders()
        {
            lv_Demand.Columns.Clear();
            lv_Demand.Columns.Add("No", 50);
            lv_Demand.Columns.Add("Name", 250);
            lv_Demand.Columns.Add("Time", 200);
            lv_Demand.Columns.Add("Value", 100);
            lv_Demand.Columns.Add("Status", 100);

        }

        /// <summary>
        /// Rebuilds both lists from the model after clearing them, so Items.Count + 1 numbers the
        /// rows 1..n; called at load and after every read.
        /// </summary>
        private void InitListView()
        {
            lv_Demand.Items.Clear();
            lv_Demand_Current.Items.Clear();
            foreach (ExtendedRegisterClass add in marsDemand.marsDemandList)
            {
                ListViewItem item = new ListViewItem();
                item.Text = (lv_Demand.Items.Count + 1).ToString();
                item.SubItems.Add(add.Name);
                // Rewrites the decimal text "15" as "0F" on the register object itself, before
                // formatting; the change persists in the model, so later passes find "0F" and skip
                // this.
                if (add.CaptureTime.Month == "15")
                {
                    add.CaptureTime.Month = "0F";
                }
                // Same in-place rewrite for the day of month, "127" to "7F".
                if (add.CaptureTime.Dayofmonth == "127")
                {
                    add.CaptureTime.Dayofmonth = "7F";
                }
                item.SubItems.Add(Global.CustomDateTimeToDateTimeFormatString(add.CaptureTime));
                item.SubItems.Add(add.Value.ToString());
                item.SubItems.Add(add.Status.ToString());
                lv_Demand.Items.Add(item);
            }

            // Each row gets six cells in the designer column order: No, Item, current average,
            // last average, capture time, current start time.
            foreach (DemandRegisterClass reg in marsDemand.marsDemandReg)
            {
                ListViewItem item = new ListViewItem();
                item.Text = (lv_Demand_Current.Items.Count + 1).ToString();
                item.SubItems.Add(reg.Name);
                if (reg.CaptureTime.Month == "15")
                {
                    reg.CaptureTime.Month = "0F";
                }
                if (reg.StartTimeCurrent.Month == "15")
                {
                    reg.StartTimeCurrent.Month = "0F";
                }
                if (reg.CaptureTime.Dayofmonth == "127")
                {
                    reg.CaptureTime.Dayofmonth = "7F";
                }
                if (reg.StartTimeCurrent.Dayofmonth == "127")
                {
                    reg.StartTimeCurrent.Dayofmonth = "7F";
                }
                item.SubItems.Add(reg.CurrentAverageValue.ToString());
                item.SubItems.Add(reg.LastAverageValue.ToString());
                item.SubItems.Add(Global.CustomDateTimeToDateTimeFormatString(reg.CaptureTime));
                item.SubItems.Add(Global.CustomDateTimeToDateTimeFormatString(reg.StartTimeCurrent));
                lv_Demand_Current.Items.Add(item);
            }
        }

        /// <summary>
        /// A failed Read only sets status text and the loop goes on, so only the last register's
        /// result stays visible; an exception stops the remaining reads and skips the list refresh.
        /// </summary>
        private void ReadCurrentDemand()
        {
            if (marsDemand != null && dlmsOperator != null)
            {
                try
                {
                    foreach (DemandRegisterClass reg in marsDemand.marsDemandReg)
                    {
                        ShowStatusText(SmartSet.Const.S_Read + "...");
                        if (reg.Read(dlmsOperator))
                        {
                            ShowStatusText(SmartSet.Const.S_Read + " data " + SmartSet.Const.S_Succ);
                        }
                        else
                        {
                            ShowStatusText(SmartSet.Const.S_Read + " data " + SmartSet.Const.S_Fail);
                        }
                    }
                    InitListView();
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
            }
        }  

        /// <summary>
        /// Global.End sits in finally so it runs even when a read throws; tab index 0 reads the
        /// extended registers and index 1 the current demand registers.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (tabControl1.SelectedIndex == 0)
                {
                    ReadDemand();
                }
                else if (tabControl1.SelectedIndex == 1)
                {
                    ReadCurrentDemand();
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
        /// Same pattern as ReadCurrentDemand, over marsDemandList: per-register status, one refresh
        /// at the end, and an exception ends the loop.
        /// </summary>
        private void ReadDemand()
        {
            if (marsDemand != null && dlmsOperator != null)
            {
                try
                {
                    foreach (ExtendedRegisterClass add in marsDemand.marsDemandList)
                    {
                        ShowStatusText(SmartSet.Const.S_Read + "...");
                        if (add.Read(dlmsOperator))
                        {
                            ShowStatusText(SmartSet.Const.S_Read + " data " + SmartSet.Const.S_Succ);
                        }
                        else
                        {
                            ShowStatusText(SmartSet.Const.S_Read + " data " + SmartSet.Const.S_Fail);
                        }
                    }
                    InitListView();
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
            }
        }

        #region  导出文件
        /// <summary>
        /// Exports the list of the selected tab under a matching title; for any other index bRtn
        /// stays true and title stays empty, so the status reads " export OK".
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                bool bRtn = true;
                ExportExcelClass excel = new ExportExcelClass(onDelegateProgress);
                string title=string.Empty;
                switch (tabControl1.SelectedIndex)
                {
                    case 0:
                        title="Demand";
                        bRtn = excel.ExportListViewToExcelorCSVorTXT(lv_Demand,title);
                        break;
                    case 1:
                        title = "Current Demand";
                        bRtn = excel.ExportListViewToExcelorCSVorTXT(lv_Demand_Current, title);
                        break;
                }

                if (bRtn)
                    ShowStatusText(title + " export OK");
                else
                    ShowStatusText(title + " export Failed");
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

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer setup: panel1, btn_read, tabControl1 and tabPage1 come from the base form; this
        /// adds the second tab, both list views with their headers, and the export button with its
        /// click handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.lv_Demand = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lv_Demand_Current = new System.Windows.Forms.ListView();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader9 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader10 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.btnExport = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.SetChildIndex(this.btn_Set, 0);
            this.panel1.Controls.SetChildIndex(this.btn_read, 0);
            this.panel1.Controls.SetChildIndex(this.btn_exit, 0);
            this.panel1.Controls.SetChildIndex(this.btnExport, 0);
            // 
            // btn_read
            // 
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.lv_Demand);
            this.tabPage1.Text = "Demand";
            // 
            // lv_Demand
            // 
            this.lv_Demand.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5});
            this.lv_Demand.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Demand.GridLines = true;
            this.lv_Demand.Location = new System.Drawing.Point(3, 3);
            this.lv_Demand.Name = "lv_Demand";
            this.lv_Demand.Size = new System.Drawing.Size(636, 484);
            this.lv_Demand.TabIndex = 0;
            this.lv_Demand.UseCompatibleStateImageBehavior = false;
            this.lv_Demand.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "NO";
            this.columnHeader1.Width = 79;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 130;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Time";
            this.columnHeader3.Width = 143;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Value";
            this.columnHeader4.Width = 121;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Status";
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lv_Demand_Current);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Size = new System.Drawing.Size(642, 490);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Current Demand";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lv_Demand_Current
            // 
            this.lv_Demand_Current.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10,
            this.columnHeader11});
            this.lv_Demand_Current.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Demand_Current.GridLines = true;
            this.lv_Demand_Current.Location = new System.Drawing.Point(0, 0);
            this.lv_Demand_Current.Name = "lv_Demand_Current";
            this.lv_Demand_Current.Size = new System.Drawing.Size(642, 490);
            this.lv_Demand_Current.TabIndex = 0;
            this.lv_Demand_Current.UseCompatibleStateImageBehavior = false;
            this.lv_Demand_Current.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "NO";
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Item";
            this.columnHeader7.Width = 160;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "Current Average Value ";
            this.columnHeader8.Width = 170;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "Last Average Value";
            this.columnHeader9.Width = 150;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "Captrue Time";
            this.columnHeader10.Width = 150;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Start Time Current";
            this.columnHeader11.Width = 160;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(12, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(111, 38);
            this.btnExport.TabIndex = 6;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // MarsDemandForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "MarsDemandForm";
            this.Text = "MarsDemandForm";
            this.Load += new System.EventHandler(this.MarsDemandForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        
    }
}
