/*
 * Shows a device's billing history in list views, reading the billing profile over DLMS through
 * the supplied operator and adding tamper-count and power-on-hour tabs to the base billing form.
 * The Read button handler has the profile object fetch its records. FillListView then clears every
 * list, takes the record count from the first captured column, builds rows through InitListView
 * and writes values through FillObisTolv. Rows are latest first, so display row i shows record
 * BillHistoryCount-1-i. The OBIS code lists from InitOBisList decide which captured column lands
 * in which list and column.
 */
namespace SmartSet.Forms
{
    using BLL;
    using Common = SmartSet.Common.Common;
    using Melsazo.DLMS;
    using SmartSet.Common;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class BillingDataExForm : BillingDataForm
    {
        /// <summary>
        /// OBIS codes whose captured values fill lv_TamperCount; InitOBisList adds to it and
        /// FillObisTolv reads it.
        /// </summary>
        protected List<string> tamperCountObis;
        private IContainer components = null;
        /// <summary>
        /// OBIS codes whose captured values fill lv_PowerOnHours, the same way as tamperCountObis.
        /// </summary>
        private List<string> powerOnHoursObis;
        private TabPage tabPage5;
        private TabPage tabPage7;
        private ListView lv_TamperCount;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ListView lv_PowerOnHours;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        /// <summary>
        /// Takes the place of the base form's read button, which InitializeComponent hides; its
        /// click runs btn_ReadI_Click.
        /// </summary>
        protected Button btn_ReadI;

        public BillingDataExForm()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// The two extra code lists are created after the base constructor has run. InitColumns
        /// then inserts the Billing Datetime columns, which GetColumn's offset of 2 relies on.
        /// </summary>
        public BillingDataExForm(DLMSOperator _dlmsoper, LoadProfileClass _billingprofile) : base(_dlmsoper, _billingprofile)
        {
            this.InitializeComponent();
            this.tamperCountObis = new List<string>();
            this.powerOnHoursObis = new List<string>();
            this.InitColumns();
        }

        /// <summary>
        /// The base form's billing time tab is taken out of view on load; each list here shows the
        /// billing datetime in column 1 instead.
        /// </summary>
        private void BillingDataExForm_Load(object sender, EventArgs e)
        {
            this.tabControl1.TabPages.Remove(this.tab_BillingTime);
        }

        /// <summary>
        /// The two added lists are cleared too, so rows from an earlier read never stay ahead of
        /// the rows InitListView adds.
        /// </summary>
        protected override void ClearAllListView()
        {
            base.ClearAllListView();
            this.lv_TamperCount.Items.Clear();
            this.lv_PowerOnHours.Items.Clear();
        }

        /// <summary>
        /// Does nothing without both a profile and an operator. The returns inside try still run
        /// finally, so progress, IsReadProfile and the Global.Start/End bracket are reset whether
        /// the read succeeds, reports failure or throws.
        /// </summary>
        private void btn_ReadI_Click(object sender, EventArgs e)
        {
            if ((this.billingprofile != null) && (this.dlmsoper != null))
            {
                Global.Start((Button) sender, this);
                base.ShowStatusText(Const.S_Reading);
                base.UpdateProgress(1);
                Global.IsReadProfile = true;
                try
                {
                    // Both bounds use the same date strings and differ only in time of day,
                    // 0:00:00 against 23:59:59.
                    CustomDateTime DT1 = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                    CustomDateTime DT2 = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");
                    // On true, profilelists holds the records as one list per captured column,
                    // indexed by capture index and then by record.
                    if (this.billingprofile.GetProfileList(this.dlmsoper, DT1, DT2, 2, false))
                    {
                        this.FillListView();
                    }
                    else
                    {
                        base.ShowStatusText("Read Failed", en_state.en_error);
                    }
                    return;
                }
                catch (Exception ex)
                {
                    base.ShowStatusText(ex.Message, en_state.en_error);
                    return;
                }
                finally
                {
                    base.UpdateProgress(0);
                    Global.IsReadProfile = false;
                    Global.End((Button) sender, this);
                }
            }
        }

        /// <summary>
        /// Column 0 of the profile is taken as the billing datetime. With BillHistoryCount 3, row
        /// i=0 gets record 2 and row i=2 gets record 0. Items without a second subitem and missing
        /// records are skipped, and their cell is left unchanged.
        /// </summary>
        protected void FillBillingDatetimeLatestFirst(int i, ListViewItem item)
        {
            if (((((this.billingprofile != null) && (item != null)) && ((item.SubItems.Count > 1) && (this.billingprofile.profilelists != null))) && (this.billingprofile.profilelists.Count > 0)) && (this.billingprofile.profilelists[0].Count > ((base.BillHistoryCount - 1) - i)))
            {
                item.SubItems[1].Text = Global.ParseDate(this.billingprofile.profilelists[0][(base.BillHistoryCount - 1) - i].Value);
            }
        }

        /// <summary>
        /// Each code is turned to hex and looked up among the capture objects; an index of -1 skips
        /// it. Record j goes to row BillHistoryCount-1-j, so with 3 records, record 0 lands in row
        /// 2. Code i goes to column GetColumn(i).
        /// </summary>
        private void FillPFObisToLv(ListView lv, List<string> obislist)
        {
            if ((lv != null) && (obislist != null))
            {
                for (int i = 0; i < obislist.Count; i++)
                {
                    CaptureIndex capJ = base.GetCapObjIndex(Common.OBISCode2Hex(obislist[i]));
                    if (((capJ.index != -1) && (this.billingprofile.profilelists != null)) && ((this.billingprofile.profilelists.Count > capJ.index) && ((lv.Columns.Count - 1) > i)))
                    {
                        for (int j = 0; j < this.billingprofile.profilelists[capJ.index].Count; j++)
                        {
                            if ((((base.BillHistoryCount - j) - 1) >= 0) && (lv.Items.Count > ((base.BillHistoryCount - j) - 1)))
                            {
                                string value = this.billingprofile.profilelists[capJ.index][j].Value;
                                try
                                {
                                    // A numeric value is divided by 1000 and shown with three
                                    // decimals, e.g. "1234" becomes "1.234". Text that does not
                                    // parse throws, and the swallowed exception leaves the raw
                                    // string in place.
                                    value = (Convert.ToDouble(value) / 1000.0).ToString("F3");
                                }
                                catch (Exception)
                                {
                                }
                                lv.Items[(base.BillHistoryCount - j) - 1].SubItems[this.GetColumn(i)].Text = value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only the power factor list goes through the local divide-by-1000 path; the rest use base
        /// helpers. Rows must already exist, since every helper writes into existing items.
        /// </summary>
        protected override void FillObisTolv()
        {
            base.FillObisUnitToLv(this.lv_energyactive, this.activeenergyobis);
            base.FillObisUnitToLv(this.lv_energyreactive, this.reactiveenergyobis);
            base.FillObisUnitToLv(this.lv_energyapparent, this.appenergyobis);
            base.FillMdObisToLv(this.lv_mdactive, this.activemdobis);
            base.FillMdObisToLv(this.lv_mdapparent, this.appmdobis);
            this.FillPFObisToLv(this.lv_other, this.pfdataobis);
            base.FillObisUnitToLv(this.lv_TamperCount, this.tamperCountObis);
            base.FillObisUnitToLv(this.lv_PowerOnHours, this.powerOnHoursObis);
        }

        /// <summary>
        /// The order matters: clear, set the count, create rows, then fill values into them, then
        /// set up the tariff columns.
        /// </summary>
        protected override void FillListView()
        {
            this.ClearAllListView();
            if (this.billingprofile.profilelists.Count > 0)
            {
                // The first captured column's record count is used as the row count for every
                // list.
                base.BillHistoryCount = this.billingprofile.profilelists[0].Count;
                base.StatusText = "Billing count | " + base.BillHistoryCount;
                this.InitListView();
            }
            else
            {
                base.StatusText = "Billing count | 0";
            }
            base.ShowStatusText(base.StatusText);
            // With no records, no values are filled, but InitLvTariffNum still runs.
            if (base.BillHistoryCount > 0)
            {
                this.FillObisTolv();
            }
            this.InitLvTariffNum();
        }

        /// <summary>
        /// Column 0 holds the row label and column 1 the billing datetime, so the first code's
        /// value goes to column 2.
        /// </summary>
        protected override int GetColumn(int i)
        {
            return i + 2;
        }

        /// <summary>
        /// Inserting at index 1 shifts the base list views' existing columns right; 0x8a is a width
        /// of 138. Active energy also gets an Import column at index 2.
        /// </summary>
        private void InitColumns()
        {
            this.lv_energyactive.Columns.Insert(1, "Billing Datetime", 0x8a);
            this.lv_energyactive.Columns.Insert(2, "Import", 100);
            this.lv_energyreactive.Columns.Insert(1, "Billing Datetime", 0x8a);
            this.lv_energyapparent.Columns.Insert(1, "Billing Datetime", 0x8a);
            this.lv_mdactive.Columns.Insert(1, "Billing Datetime", 0x8a);
            this.lv_mdapparent.Columns.Insert(1, "Billing Datetime", 0x8a);
            this.lv_other.Columns.Insert(1, "Billing Datetime", 0x8a);
        }

        /// <summary>
        /// Each record adds one "History n" row to each list. History 1 is the most recent record,
        /// because FillBillingDatetimeLatestFirst maps i=0 to the last record. The MD lists also
        /// get a light yellow "Datetime" row after each history row. That gives them
        /// 2*BillHistoryCount alternating rows, and both rows of a pair show the same billing
        /// datetime.
        /// </summary>
        protected override void InitListView()
        {
            if (base.BillHistoryCount > 0)
            {
                for (int i = 0; i < base.BillHistoryCount; i++)
                {
                    ListViewItem item = Global.FillListViewItem(this.lv_energyactive, "History " + (i + 1), Color.White);
                    this.FillBillingDatetimeLatestFirst(i, item);
                    item = Global.FillListViewItem(this.lv_energyreactive, "History " + (i + 1), Color.White);
                    this.FillBillingDatetimeLatestFirst(i, item);
                    item = Global.FillListViewItem(this.lv_energyapparent, "History " + (i + 1), Color.White);
                    this.FillBillingDatetimeLatestFirst(i, item);
                    item = Global.FillListViewItem(this.lv_mdactive, "History " + (i + 1), Color.White);
                    this.FillBillingDatetimeLatestFirst(i, item);
                    item = Global.FillListViewItem(this.lv_mdactive, "Datetime", Color.LightYellow);
                    this.FillBillingDatetimeLatestFirst(i, item);
                    item = Global.FillListViewItem(this.lv_mdapparent, "History " + (i + 1), Color.White);
                    this.FillBillingDatetimeLatestFirst(i, item);
                    item = Global.FillListViewItem(this.lv_mdapparent, "Datetime", Color.LightYellow);
                    this.FillBillingDatetimeLatestFirst(i, item);
                    item = Global.FillListViewItem(this.lv_other, "History " + (i + 1), Color.White);
                    this.FillBillingDatetimeLatestFirst(i, item);
                    item = Global.FillListViewItem(this.lv_TamperCount, "History " + (i + 1), Color.White);
                    this.FillBillingDatetimeLatestFirst(i, item);
                    item = Global.FillListViewItem(this.lv_PowerOnHours, "History " + (i + 1), Color.White);
                    this.FillBillingDatetimeLatestFirst(i, item);
                }
            }
        }

        /// <summary>
        /// Runs last in FillListView, even with no records. It passes 9 to Global.InitListViewCol
        /// for only the four lists shown.
        /// </summary>
        protected override void InitLvTariffNum()
        {
            Global.InitListViewCol(this.lv_energyactive, 9);
            Global.InitListViewCol(this.lv_energyapparent, 9);
            Global.InitListViewCol(this.lv_mdactive, 9);
            Global.InitListViewCol(this.lv_mdapparent, 9);
        }

        /// <summary>
        /// The order within each list is the order of the columns its values fill; codes not found
        /// among the capture objects are later skipped. Each list is null-checked, so a list that
        /// has not been created gets nothing added.
        /// </summary>
        protected override void InitOBisList()
        {
            if (this.activeenergyobis != null)
            {
                this.activeenergyobis.Add("1.0.1.8.0.255");
                this.activeenergyobis.Add("1.0.2.8.0.255");
                this.activeenergyobis.Add("1.0.15.8.0.255");
                this.activeenergyobis.Add("1.0.15.8.1.255");
                this.activeenergyobis.Add("1.0.15.8.2.255");
                this.activeenergyobis.Add("1.0.15.8.3.255");
                this.activeenergyobis.Add("1.0.15.8.4.255");
                this.activeenergyobis.Add("1.0.15.8.5.255");
                this.activeenergyobis.Add("1.0.15.8.6.255");
                this.activeenergyobis.Add("1.0.15.8.7.255");
                this.activeenergyobis.Add("1.0.15.8.8.255");
            }
            if (this.reactiveenergyobis != null)
            {
                this.reactiveenergyobis.Add("1.0.3.8.0.255");
                this.reactiveenergyobis.Add("1.0.4.8.0.255");
            }
            if (this.appenergyobis != null)
            {
                this.appenergyobis.Add("1.0.129.8.0.255");
                this.appenergyobis.Add("1.0.129.8.1.255");
                this.appenergyobis.Add("1.0.129.8.2.255");
                this.appenergyobis.Add("1.0.129.8.3.255");
                this.appenergyobis.Add("1.0.129.8.4.255");
                this.appenergyobis.Add("1.0.129.8.5.255");
                this.appenergyobis.Add("1.0.129.8.6.255");
                this.appenergyobis.Add("1.0.129.8.7.255");
                this.appenergyobis.Add("1.0.129.8.8.255");
            }
            if (this.activemdobis != null)
            {
                this.activemdobis.Add("1.0.15.6.0.255");
                this.activemdobis.Add("1.0.15.6.1.255");
                this.activemdobis.Add("1.0.15.6.2.255");
                this.activemdobis.Add("1.0.15.6.3.255");
                this.activemdobis.Add("1.0.15.6.4.255");
                this.activemdobis.Add("1.0.15.6.5.255");
                this.activemdobis.Add("1.0.15.6.6.255");
                this.activemdobis.Add("1.0.15.6.7.255");
                this.activemdobis.Add("1.0.15.6.8.255");
            }
            if (this.appmdobis != null)
            {
                this.appmdobis.Add("1.0.129.6.0.255");
                this.appmdobis.Add("1.0.129.6.1.255");
                this.appmdobis.Add("1.0.129.6.2.255");
                this.appmdobis.Add("1.0.129.6.3.255");
                this.appmdobis.Add("1.0.129.6.4.255");
                this.appmdobis.Add("1.0.129.6.5.255");
                this.appmdobis.Add("1.0.129.6.6.255");
                this.appmdobis.Add("1.0.129.6.7.255");
                this.appmdobis.Add("1.0.129.6.8.255");
            }
            if (this.pfdataobis != null)
            {
                this.pfdataobis.Add("1.0.13.9.0.255");
            }
            if (this.tamperCountObis != null)
            {
                this.tamperCountObis.Add("0.0.96.20.128.255");
            }
            if (this.powerOnHoursObis != null)
            {
                this.powerOnHoursObis.Add("0.0.96.8.0.255");
            }
        }

        /// <summary>
        /// The raw value is converted using the capture object definition at capindex. An index
        /// beyond DefCaptureObjects returns the value unchanged.
        /// </summary>
        protected override string ParseScaleUnit(string value, int capindex)
        {
            if (((this.billingprofile != null) && (this.billingprofile.DefCaptureObjects != null)) && (this.billingprofile.DefCaptureObjects.Count > capindex))
            {
                return (value = Global.ParseCydelinScaleUnit(value, this.billingprofile.DefCaptureObjects[capindex]));
            }
            return value;
        }

        /// <summary>
        /// Releases the designer container and then lets the base form dispose its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the two tabs, each with a Period, Billing Datetime and Value list that fills its
        /// tab. It hides the base btn_read, puts btn_ReadI in panel2, and renames base columns 7
        /// and 8 to Import and Export. SetChildIndex fixes the tab order. Sizes are given in hex,
        /// and layout stays suspended until every change is made.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage5 = new TabPage();
            this.lv_TamperCount = new ListView();
            this.columnHeader9 = new ColumnHeader();
            this.columnHeader15 = new ColumnHeader();
            this.columnHeader10 = new ColumnHeader();
            this.tabPage7 = new TabPage();
            this.lv_PowerOnHours = new ListView();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader16 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.btn_ReadI = new Button();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tab_EnergyApparent.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tab_MDApparent.SuspendLayout();
            this.tab_Pf.SuspendLayout();
            this.tab_BillingTime.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.tabPage7.SuspendLayout();
            base.SuspendLayout();
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Controls.Add(this.tabPage7);
            this.tabControl1.Controls.SetChildIndex(this.tab_BillingTime, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage7, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage5, 0);
            this.tabControl1.Controls.SetChildIndex(this.tab_Pf, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            this.columnHeader7.Text = "Import";
            this.columnHeader8.Text = "Export";
            this.btn_read.Visible = false;
            this.panel2.Controls.Add(this.btn_ReadI);
            this.panel2.Controls.SetChildIndex(this.btn_read, 0);
            this.panel2.Controls.SetChildIndex(this.btn_ReadI, 0);
            this.tabPage5.Controls.Add(this.lv_TamperCount);
            this.tabPage5.Location = new Point(4, 0x19);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new Padding(3);
            this.tabPage5.Size = new Size(0x271, 0x1ea);
            this.tabPage5.TabIndex = 4;
            this.tabPage5.Text = "Cumulative Tamper Count";
            this.tabPage5.UseVisualStyleBackColor = true;
            this.lv_TamperCount.Columns.AddRange(new ColumnHeader[] { this.columnHeader9, this.columnHeader15, this.columnHeader10 });
            this.lv_TamperCount.Dock = DockStyle.Fill;
            this.lv_TamperCount.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lv_TamperCount.FullRowSelect = true;
            this.lv_TamperCount.GridLines = true;
            this.lv_TamperCount.Location = new Point(3, 3);
            this.lv_TamperCount.Name = "lv_TamperCount";
            this.lv_TamperCount.Size = new Size(0x26b, 0x1e4);
            this.lv_TamperCount.TabIndex = 5;
            this.lv_TamperCount.UseCompatibleStateImageBehavior = false;
            this.lv_TamperCount.View = View.Details;
            this.columnHeader9.Text = "Period";
            this.columnHeader9.Width = 0x71;
            this.columnHeader15.Text = "Billing Datetime";
            this.columnHeader15.Width = 0x95;
            this.columnHeader10.Text = "Value";
            this.columnHeader10.Width = 230;
            this.tabPage7.Controls.Add(this.lv_PowerOnHours);
            this.tabPage7.Location = new Point(4, 0x19);
            this.tabPage7.Name = "tabPage7";
            this.tabPage7.Padding = new Padding(3);
            this.tabPage7.Size = new Size(0x271, 490);
            this.tabPage7.TabIndex = 5;
            this.tabPage7.Text = "Cumulative Power On Hours";
            this.tabPage7.UseVisualStyleBackColor = true;
            this.lv_PowerOnHours.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader16, this.columnHeader2 });
            this.lv_PowerOnHours.Dock = DockStyle.Fill;
            this.lv_PowerOnHours.Font = new Font("Arial", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lv_PowerOnHours.FullRowSelect = true;
            this.lv_PowerOnHours.GridLines = true;
            this.lv_PowerOnHours.Location = new Point(3, 3);
            this.lv_PowerOnHours.Name = "lv_PowerOnHours";
            this.lv_PowerOnHours.Size = new Size(0x26b, 0x1e4);
            this.lv_PowerOnHours.TabIndex = 6;
            this.lv_PowerOnHours.UseCompatibleStateImageBehavior = false;
            this.lv_PowerOnHours.View = View.Details;
            this.columnHeader1.Text = "Period";
            this.columnHeader1.Width = 0x65;
            this.columnHeader16.Text = "Billing Datetime";
            this.columnHeader16.Width = 0xc5;
            this.columnHeader2.Text = "Value";
            this.columnHeader2.Width = 230;
            this.btn_ReadI.Anchor = AnchorStyles.Right;
            this.btn_ReadI.Font = new Font("Arial", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btn_ReadI.Location = new Point(0x185, 4);
            this.btn_ReadI.Margin = new Padding(3, 5, 3, 5);
            this.btn_ReadI.Name = "btn_ReadI";
            this.btn_ReadI.Size = new Size(0x6f, 0x26);
            this.btn_ReadI.TabIndex = 10;
            this.btn_ReadI.Text = "Read";
            this.btn_ReadI.UseVisualStyleBackColor = true;
            this.btn_ReadI.Click += new EventHandler(this.btn_ReadI_Click);
            base.AutoScaleDimensions = new SizeF(7f, 16f);
            base.ClientSize = new Size(0x279, 0x235);
            base.Name = "BillingDataExForm";
            base.Load += new EventHandler(this.BillingDataExForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tab_EnergyApparent.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tab_MDApparent.ResumeLayout(false);
            this.tab_Pf.ResumeLayout(false);
            this.tab_BillingTime.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.tabPage5.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            base.ResumeLayout(false);
        }
    }
}
