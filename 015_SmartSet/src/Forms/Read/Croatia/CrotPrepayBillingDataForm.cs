/*
 * Reads a meter's billing profile over DLMS and shows its stored billing entries in three list
 * views: interval energy, consumption and balance. The Read button runs a date-order check, then
 * ReadBillingData loads the profile into the shared LoadProfileClass, and FillListView turns it
 * into rows. The row count comes from the first capture column, whose values become the Billing
 * Datetime cells. Each other value is found by matching a code from the three OBIS lists against
 * the profile's capture objects, and is written to that code's list position plus two. Rows are
 * filled in reverse of the profile's entry order, so entry k lands in row count - 1 - k.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;

namespace SmartSet.Forms.Read.Croatia
{
    public class CrotPrepayBillingDataForm : TabPageForm
    {
        /// <summary>
        /// Connection used for the profile read. Only the two-argument constructor sets it, and
        /// ReadBillingData does nothing while it or billingprofile is null.
        /// </summary>
        protected DLMSOperator dlmsoper;
        /// <summary>
        /// Holds the read result. This form indexes profilelists[c][k] as entry k of capture column
        /// c, using column positions found in DefCaptureObjects by GetCapObjIndex.
        /// </summary>
        protected LoadProfileClass billingprofile;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel2;
        protected System.Windows.Forms.GroupBox groupBox2;
        public System.Windows.Forms.Label label3;
        public System.Windows.Forms.Label label4;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_from;
        public FarsiLibrary.Win.Controls.FADatePicker fdp_to;
        private System.Windows.Forms.CheckBox ck_AccessByTime;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.TabPage tabPage3;
        protected System.Windows.Forms.ListView lv_Consumption;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private System.Windows.Forms.ColumnHeader columnHeader6;
        private System.Windows.Forms.ColumnHeader columnHeader7;
        private System.Windows.Forms.ColumnHeader columnHeader8;
        private System.Windows.Forms.ColumnHeader columnHeader9;
        private System.Windows.Forms.ColumnHeader columnHeader10;
        protected System.Windows.Forms.ListView lv_Balance;
        private System.Windows.Forms.ColumnHeader columnHeader11;
        private System.Windows.Forms.ColumnHeader columnHeader12;
        private System.Windows.Forms.ColumnHeader columnHeader13;
        private System.Windows.Forms.ColumnHeader columnHeader14;
        private System.Windows.Forms.ColumnHeader columnHeader15;
        private ColumnHeader columnHeader20;
        protected ListView lv_Interval;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader87;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader18;
        /// <summary>
        /// Number of billing entries, taken from the count of profilelists[0]. It drives both the
        /// number of rows and the reversed row index in the fill methods, and it is set only when a
        /// read returns at least one column.
        /// </summary>
        protected int BillHistoryCount;
        /// <summary>
        /// List order fixes the display column: the code at position i fills list-view column i +
        /// 2, after Period and Billing Datetime. The lists and the designer's column headers must
        /// stay in step.
        /// </summary>
        protected List<string> intervalObis = new List<string>();
        protected List<string> consumptionObis = new List<string>();
        protected List<string> balanceObis = new List<string>();
        protected List<string> maxDemandObis = new List<string>();

        public CrotPrepayBillingDataForm()
        {
            InitializeComponent();
           
        }
        /// <summary>
        /// this() runs InitializeComponent first, so the controls exist before the OBIS lists are
        /// filled. The parameterless constructor leaves both fields null and all lists empty.
        /// </summary>
        public CrotPrepayBillingDataForm(DLMSOperator dlms, LoadProfileClass profile)
            : this()
        {
            dlmsoper = dlms;
            billingprofile = profile;
            this.InitOBisList();
        }

        /// <summary>
        /// Adds five interval codes, five consumption codes and three balance codes in column
        /// order. The null checks pass here because the lists are created where they are declared.
        /// </summary>
        private void InitOBisList()
        {

            if (this.intervalObis != null)
            {
                this.intervalObis.Add("1.0.1.9.0.255");
                this.intervalObis.Add("1.0.1.9.1.255");
                this.intervalObis.Add("1.0.1.9.2.255");
                this.intervalObis.Add("1.0.1.9.3.255");
                this.intervalObis.Add("1.0.1.9.4.255");
            }
            if (this.consumptionObis != null)
            {
                this.consumptionObis.Add("1.0.96.60.22.255");
                this.consumptionObis.Add("1.0.96.60.14.255");
                this.consumptionObis.Add("1.0.96.60.15.255");
                this.consumptionObis.Add("1.0.96.60.16.255");
                this.consumptionObis.Add("1.0.96.60.17.255");
            }

            if (this.balanceObis != null)
            {
                this.balanceObis.Add("1.0.96.60.7.255");
                this.balanceObis.Add("1.0.96.60.8.255");
                this.balanceObis.Add("0.0.128.60.1.255");
            }
        }

        /// <summary>
        /// Global.Start and Global.End bracket the work on the clicked button. End sits in finally,
        /// so it runs even when validation or the read throws.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (this.CheckValid())
                {
                    this.ReadBillingData();
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(sender as Button, this);
            }

        }

        /// <summary>
        /// The From/To order is enforced only while Access by time is checked. Equal dates pass,
        /// because CompareTo must be greater than zero to reject.
        /// </summary>
        private bool CheckValid()
        {
            if (this.ck_AccessByTime.Checked)
            {
                if (fdp_from.SelectedDateTime.CompareTo(fdp_to.SelectedDateTime) > 0)
                {
                    DialogForm.Msg("From date should be earlier than the To date.");
                    return false;
                }
            }
            return true;
        }



        /// <summary>
        /// Does nothing when either the connection or the profile is missing. The progress display
        /// and Global.IsReadProfile are set before the read and reset in finally, so a thrown read
        /// still clears them. Errors go to the status bar instead of being rethrown.
        /// </summary>
        private void ReadBillingData()
        {
            if (this.dlmsoper != null && this.billingprofile != null)
            {
                this.ShowStatusText(Const.S_Reading);
                this.UpdateProgress(1);
                Global.IsReadProfile = true;
                try
                {
                    // Both bounds use FF/FFFF wildcards for the date parts, with times 00:00:00
                    // and 23:59:59. The request therefore does not take its range from the From
                    // and To pickers.
                    CustomDateTime from = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                    CustomDateTime to = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");
                    // On false, the status shows the DLMS layer's ErrorMessage and the list views
                    // keep their previous rows, because clearing happens only inside FillListView.
                    if (billingprofile.GetProfileList(this.dlmsoper, from, to, "0000620102FF", (byte)2, false))
                    {
                        this.FillListView();
                    }
                    else
                    {
                        ShowStatusText("Read Failed:" + this.dlmsoper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
                finally
                {
                    this.UpdateProgress(0);
                    Global.IsReadProfile = false;
                }
            }
        }

        /// <summary>
        /// Clears first so that repeated reads do not stack rows. Example: three entries in
        /// profilelists[0] give BillHistoryCount 3 and status "Billing count | 3". Each view then
        /// gets three History rows, and after that the value columns are filled.
        /// </summary>
        private void FillListView()
        {
            this.ClearAllListView();
            if (this.billingprofile.profilelists.Count > 0)
            {
                this.BillHistoryCount = this.billingprofile.profilelists[0].Count;
                this.StatusText = "Billing count | " + this.BillHistoryCount.ToString();
                this.InitListView();
            }
            else
            {
                this.StatusText = "Billing count | 0";
            }
            ShowStatusText(this.StatusText);
            if (this.BillHistoryCount > 0)
            {
                this.FillObisToLv(this.lv_Interval, this.intervalObis);
                this.FillObisToLv(this.lv_Consumption, this.consumptionObis);
                this.FillObisToLv(this.lv_Balance, this.balanceObis);
            }
        }

        private void FillMdObisToLv(ListView lv, List<string> listObis)
        {
            if (lv != null && listObis != null)
            {
                for (int i = 0; i < listObis.Count; i++)
                {
                    CaptureIndex capind = this.GetCapObjIndex(Common.Common.OBISCode2Hex(listObis[i]), 2);
                    if (capind.index != -1 &&
                        this.billingprofile.profilelists != null &&
                        this.billingprofile.profilelists.Count > capind.index)
                    {
                        string result = "";
                        if (lv.Columns.Count - 1 > i)
                        {
                            for (int k = 0; k < this.billingprofile.profilelists[capind.index].Count; k++)
                            {


                                if ((this.BillHistoryCount - k - 1) > -1 &&
                                    lv.Items.Count > ((this.BillHistoryCount - k - 1) * 2))
                                {
                                    lv.Items[(this.BillHistoryCount - k - 1) * 2].SubItems[i + 2].Text =
                                        Global.ParseThusandPos(this.billingprofile.profilelists[capind.index][k].Value) + result;

                                }
                            }
                        }

                    }

                    capind = this.GetCapObjIndex(Common.Common.OBISCode2Hex(listObis[i]), 5);
                    if (capind.index != -1 &&
                       this.billingprofile.profilelists != null &&
                       this.billingprofile.profilelists.Count > capind.index)
                    {

                        string result = "";
                        if (lv.Columns.Count - 1 > i)
                        {
                            for (int k = 0; k < this.billingprofile.profilelists[capind.index].Count; k++)
                            {
                                if ((this.BillHistoryCount - k - 1) > -1 &&
                                    lv.Items.Count > ((this.BillHistoryCount - k - 1) * 2 + 1))
                                {
                                    lv.Items[(this.BillHistoryCount - k - 1) * 2 + 1].SubItems[i + 2].Text =
                                        Global.ParseIllegalDate(this.billingprofile.profilelists[capind.index][k].Value + result);

                                }
                            }
                        }

                    }

                }
            }
        }

        /// <summary>
        /// For each code, takes the first capture object with that OBIS code, whatever its
        /// attribute, and skips codes that are not found or that fall past the column guard. Entry
        /// k goes to row BillHistoryCount - k - 1, column i + 2. With 3 entries, entry 0 lands in
        /// row 2 and entry 2 in row 0, matching the datetime order set by
        /// FillBillingDatetimeLatestFirst.
        /// </summary>
        private void FillObisToLv(ListView lv, List<string> listObis)
        {
            for (int i = 0; i < listObis.Count; i++)
            {
                CaptureIndex capind = this.GetCapObjIndex(Common.Common.OBISCode2Hex(listObis[i]));
                if (capind.index != -1 &&
                    this.billingprofile.profilelists != null &&
                    this.billingprofile.profilelists.Count > capind.index &&
                    lv.Columns.Count - 1 > i)
                {

                    for (int k = 0; k < this.billingprofile.profilelists[capind.index].Count; k++)
                    {
                        if ((this.BillHistoryCount - k - 1) >= 0 &&
                            lv.Items.Count > (this.BillHistoryCount - k - 1))
                        {
                            lv.Items[this.BillHistoryCount - k - 1].SubItems[i + 2].Text =
                                Global.ParseThusandPos(this.billingprofile.profilelists[capind.index][k].Value);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Linear search that returns the first position in DefCaptureObjects whose OBISCode equals
        /// the hex string, together with that object. An index of -1 means no match or no capture
        /// object list, and callers test for it before indexing profilelists.
        /// </summary>
        private CaptureIndex GetCapObjIndex(string obis)
        {
            CaptureIndex capindex = default(CaptureIndex);
            capindex.index = -1;

            if (billingprofile.DefCaptureObjects != null)
            {
                for (int i = 0; i < billingprofile.DefCaptureObjects.Count; i++)
                {
                    DefineCaptureObject defcapobj = billingprofile.DefCaptureObjects[i];
                    if (defcapobj.OBISCode == obis)
                    {
                        capindex.index = i;
                        capindex.defcapobj = defcapobj;
                        return capindex;
                    }
                }
            }
            return capindex;
        }

        /// <summary>
        /// Same search, but AttributeID must also equal attr's decimal text: 2 matches "2" only.
        /// This lets one OBIS code be told apart by attribute.
        /// </summary>
        private CaptureIndex GetCapObjIndex(string obis, int attr)
        {
            CaptureIndex capindex = default(CaptureIndex);
            capindex.index = -1;

            if (billingprofile.DefCaptureObjects != null)
            {
                for (int i = 0; i < billingprofile.DefCaptureObjects.Count; i++)
                {
                    DefineCaptureObject defcapobj = billingprofile.DefCaptureObjects[i];
                    if (defcapobj.OBISCode == obis && defcapobj.AttributeID.CompareTo(attr.ToString()) == 0)
                    {
                        capindex.index = i;
                        capindex.defcapobj = defcapobj;
                        return capindex;
                    }
                }
            }
            return capindex;
        }

        /// <summary>
        /// Rows are appended in order, so each row's index equals the loop counter i, which the
        /// fill methods rely on. Each view is labelled History 1 to History N from the top.
        /// </summary>
        private void InitListView()
        {
            if (BillHistoryCount > 0)
            {
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(this.lv_Interval, "History " + (i + 1).ToString(), System.Drawing.Color.White);
                    this.FillBillingDatetimeLatestFirst(i, item);
                }
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(this.lv_Consumption, "History " + (i + 1).ToString(), System.Drawing.Color.White);
                    this.FillBillingDatetimeLatestFirst(i, item);
                }
                for (int i = 0; i < BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(this.lv_Balance, "History " + (i + 1).ToString(), System.Drawing.Color.White);
                    this.FillBillingDatetimeLatestFirst(i, item);
                }
               
            }
        }

        /// <summary>
        /// Row i shows entry BillHistoryCount - 1 - i of the first capture column: with 4 entries,
        /// row 0 shows entry 3 and row 3 shows entry 0. If the item lacks a second subitem or the
        /// column has too few entries, the datetime cell is left untouched.
        /// </summary>
        private void FillBillingDatetimeLatestFirst(int i, ListViewItem item)
        {
            if (this.billingprofile != null && item != null
                && item.SubItems.Count > 1
                && this.billingprofile.profilelists != null
                && this.billingprofile.profilelists.Count > 0
                && this.billingprofile.profilelists[0].Count > BillHistoryCount - 1 - i)
            {
                item.SubItems[1].Text = Global.ParseDate(this.billingprofile.profilelists[0][BillHistoryCount - 1 - i].Value);

            }
        }

        /// <summary>
        /// Only items are cleared. Columns stay in place, since the fill code maps values by column
        /// position.
        /// </summary>
        private void ClearAllListView()
        {
            this.lv_Interval.Items.Clear();
            this.lv_Consumption.Items.Clear();
            this.lv_Balance.Items.Clear();
        }

        /// <summary>
        /// Disposes the designer components only on an explicit dispose, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// panel1, tabControl1, tabPage1 and the buttons are not declared in this class, so they
        /// come from TabPageForm. This method resizes them, hides btn_Set, wires btn_read to
        /// btn_read_Click, and adds tabPage2, tabPage3 and the date panel. The header order in each
        /// list view must match its OBIS list.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.fdp_from = new FarsiLibrary.Win.Controls.FADatePicker();
            this.fdp_to = new FarsiLibrary.Win.Controls.FADatePicker();
            this.ck_AccessByTime = new System.Windows.Forms.CheckBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.lv_Consumption = new System.Windows.Forms.ListView();
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader20 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader7 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader8 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader9 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader10 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.tabPage3 = new System.Windows.Forms.TabPage();
            this.lv_Balance = new System.Windows.Forms.ListView();
            this.columnHeader11 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader12 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader13 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader14 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader15 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.lv_Interval = new System.Windows.Forms.ListView();
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader87 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader16 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader17 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader18 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage3.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.Size = new System.Drawing.Size(653, 46);
            this.btn_exit.Location = new System.Drawing.Point(535, 5);
            this.btn_read.Location = new System.Drawing.Point(411, 5);
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            this.btn_Set.Location = new System.Drawing.Point(265, 4);
            this.btn_Set.Visible = false;
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Controls.Add(this.tabPage3);
            this.tabControl1.Size = new System.Drawing.Size(653, 452);
            this.tabControl1.Controls.SetChildIndex(this.tabPage3, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage2, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.lv_Interval);
            this.tabPage1.Size = new System.Drawing.Size(645, 423);
            this.tabPage1.Text = "Consumption(Wh)";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel2.Location = new System.Drawing.Point(0, 452);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(653, 67);
            this.panel2.TabIndex = 4;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.fdp_from);
            this.groupBox2.Controls.Add(this.fdp_to);
            this.groupBox2.Controls.Add(this.ck_AccessByTime);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(653, 67);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(291, 33);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(26, 16);
            this.label3.TabIndex = 31;
            this.label3.Text = "To:";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(36, 33);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 16);
            this.label4.TabIndex = 30;
            this.label4.Text = "From:";
            // 
            // fdp_from
            // 
            this.fdp_from.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.Characters;
            this.fdp_from.IsNull = false;
            this.fdp_from.Location = new System.Drawing.Point(87, 31);
            this.fdp_from.Name = "fdp_from";
            this.fdp_from.Readonly = true;
            this.fdp_from.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_from.SelectedDateTime = new System.DateTime(2011, 5, 10, 0, 0, 0, 0);
            this.fdp_from.Size = new System.Drawing.Size(105, 20);
            this.fdp_from.TabIndex = 28;
            this.fdp_from.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2007Blue;
            // 
            // fdp_to
            // 
            this.fdp_to.FormatInfo = FarsiLibrary.Win.Enums.FormatInfoTypes.Characters;
            this.fdp_to.IsNull = false;
            this.fdp_to.Location = new System.Drawing.Point(329, 31);
            this.fdp_to.Name = "fdp_to";
            this.fdp_to.Readonly = true;
            this.fdp_to.RightToLeft = System.Windows.Forms.RightToLeft.Inherit;
            this.fdp_to.SelectedDateTime = new System.DateTime(2011, 5, 19, 0, 0, 0, 0);
            this.fdp_to.Size = new System.Drawing.Size(105, 20);
            this.fdp_to.TabIndex = 29;
            this.fdp_to.Theme = FarsiLibrary.Win.Enums.ThemeTypes.Office2007Blue;
            // 
            // ck_AccessByTime
            // 
            this.ck_AccessByTime.AutoSize = true;
            this.ck_AccessByTime.Location = new System.Drawing.Point(18, 0);
            this.ck_AccessByTime.Name = "ck_AccessByTime";
            this.ck_AccessByTime.Size = new System.Drawing.Size(118, 20);
            this.ck_AccessByTime.TabIndex = 0;
            this.ck_AccessByTime.Text = "Access by time";
            this.ck_AccessByTime.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.lv_Consumption);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(642, 490);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "Consumption(lipa)";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // lv_Consumption
            // 
            this.lv_Consumption.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.lv_Consumption.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader20,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader9,
            this.columnHeader10});
            this.lv_Consumption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Consumption.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Consumption.FullRowSelect = true;
            this.lv_Consumption.GridLines = true;
            this.lv_Consumption.Location = new System.Drawing.Point(3, 3);
            this.lv_Consumption.Name = "lv_Consumption";
            this.lv_Consumption.ShowItemToolTips = true;
            this.lv_Consumption.Size = new System.Drawing.Size(636, 484);
            this.lv_Consumption.TabIndex = 3;
            this.lv_Consumption.UseCompatibleStateImageBehavior = false;
            this.lv_Consumption.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "Period";
            this.columnHeader5.Width = 74;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Billing Datetime";
            this.columnHeader6.Width = 131;
            // 
            // columnHeader20
            // 
            this.columnHeader20.Text = "T0";
            this.columnHeader20.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader20.Width = 101;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "T1";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader7.Width = 101;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "T2";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader8.Width = 122;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Text = "T3";
            this.columnHeader9.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader9.Width = 119;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Text = "T4";
            this.columnHeader10.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader10.Width = 119;
            // 
            // tabPage3
            // 
            this.tabPage3.Controls.Add(this.lv_Balance);
            this.tabPage3.Location = new System.Drawing.Point(4, 25);
            this.tabPage3.Name = "tabPage3";
            this.tabPage3.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage3.Size = new System.Drawing.Size(642, 490);
            this.tabPage3.TabIndex = 2;
            this.tabPage3.Text = "Balance(lipa)";
            this.tabPage3.UseVisualStyleBackColor = true;
            // 
            // lv_Balance
            // 
            this.lv_Balance.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.lv_Balance.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader11,
            this.columnHeader12,
            this.columnHeader13,
            this.columnHeader14,
            this.columnHeader15});
            this.lv_Balance.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Balance.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Balance.FullRowSelect = true;
            this.lv_Balance.GridLines = true;
            this.lv_Balance.Location = new System.Drawing.Point(3, 3);
            this.lv_Balance.Name = "lv_Balance";
            this.lv_Balance.ShowItemToolTips = true;
            this.lv_Balance.Size = new System.Drawing.Size(636, 484);
            this.lv_Balance.TabIndex = 4;
            this.lv_Balance.UseCompatibleStateImageBehavior = false;
            this.lv_Balance.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "Period";
            this.columnHeader11.Width = 74;
            // 
            // columnHeader12
            // 
            this.columnHeader12.Text = "Billing Datetime";
            this.columnHeader12.Width = 131;
            // 
            // columnHeader13
            // 
            this.columnHeader13.Text = "Holiday";
            this.columnHeader13.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader13.Width = 100;
            // 
            // columnHeader14
            // 
            this.columnHeader14.Text = "Weekend";
            this.columnHeader14.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader14.Width = 100;
            // 
            // columnHeader15
            // 
            this.columnHeader15.Text = "Weekday ";
            this.columnHeader15.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader15.Width = 100;
            // 
            // lv_Interval
            // 
            this.lv_Interval.Alignment = System.Windows.Forms.ListViewAlignment.SnapToGrid;
            this.lv_Interval.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader87,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader16,
            this.columnHeader17,
            this.columnHeader18});
            this.lv_Interval.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Interval.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_Interval.FullRowSelect = true;
            this.lv_Interval.GridLines = true;
            this.lv_Interval.Location = new System.Drawing.Point(3, 3);
            this.lv_Interval.Name = "lv_Interval";
            this.lv_Interval.ShowItemToolTips = true;
            this.lv_Interval.Size = new System.Drawing.Size(639, 417);
            this.lv_Interval.TabIndex = 2;
            this.lv_Interval.UseCompatibleStateImageBehavior = false;
            this.lv_Interval.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Period";
            this.columnHeader1.Width = 74;
            // 
            // columnHeader87
            // 
            this.columnHeader87.Text = "Billing Datetime";
            this.columnHeader87.Width = 131;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "+A0";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader3.Width = 82;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "+A1";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader4.Width = 82;
            // 
            // columnHeader16
            // 
            this.columnHeader16.Text = "+A2";
            this.columnHeader16.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader16.Width = 82;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "+A3";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader17.Width = 82;
            // 
            // columnHeader18
            // 
            this.columnHeader18.Text = "+A4";
            this.columnHeader18.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader18.Width = 82;
            // 
            // CrotPrepayBillingDataForm
            // 
            this.ClientSize = new System.Drawing.Size(653, 565);
            this.Controls.Add(this.panel2);
            this.Name = "CrotPrepayBillingDataForm";
            this.Controls.SetChildIndex(this.panel1, 0);
            this.Controls.SetChildIndex(this.panel2, 0);
            this.Controls.SetChildIndex(this.tabControl1, 0);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
