/*
 * Three Windows Forms views display billing profile data read from a meter. Each one extends
 * IvoryHKBillingDataForm, which supplies billingprofile, the inherited list views and the fill
 * helpers. CrotBillingDataForm splits profilelists into blocks counted back from the end of the
 * list: one for a "P" tab, two for the inherited lv_mdch1 and lv_mdch2, and the leading entries
 * for FillValue. CrotBillingFormIIForm moves every block back one place, because its last entry
 * feeds a battery operating time tab. CrotDailyBillingDataForm keeps CrotBillingDataForm's filling
 * as it is and changes only layout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using SmartSet;
using SmartSet.Forms.Read.DiB;

namespace SmartSet.Forms.Read.Croatia
{
    /// <summary>
    /// Adds a "P" tab holding lv_MdP and fills it with its own block of profile entries.
    /// </summary>
    public class CrotBillingDataForm : IvoryHKBillingDataForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// Has eleven columns: Tariff, Billing Datetime and the tariff columns T0 to T8.
        /// </summary>
        protected System.Windows.Forms.ListView lv_MdP;
        private System.Windows.Forms.ColumnHeader columnHeader46;
        private System.Windows.Forms.ColumnHeader columnHeader91;
        protected System.Windows.Forms.ColumnHeader columnHeader1;
        protected System.Windows.Forms.ColumnHeader columnHeader2;
        protected System.Windows.Forms.ColumnHeader columnHeader3;
        protected System.Windows.Forms.ColumnHeader columnHeader4;
        protected System.Windows.Forms.ColumnHeader columnHeader5;
        protected System.Windows.Forms.ColumnHeader columnHeader6;
        protected System.Windows.Forms.ColumnHeader columnHeader7;
        protected System.Windows.Forms.ColumnHeader columnHeader8;
        protected System.Windows.Forms.ColumnHeader columnHeader11;

        public CrotBillingDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The operator and profile go to the base, which exposes the profile as billingprofile to
        /// FillListViewAction.
        /// </summary>
        public CrotBillingDataForm(BLL.DLMSOperator _dlmsoper, LoadProfileClass _billingprofile)
            : base(_dlmsoper, _billingprofile)
        {
            InitializeComponent();
        }

        #region 初始化数据和界面
        /// <summary>
        /// Fills nothing unless the number of capture objects equals
        /// Global.DiBBillingDataCaptureObjCount, so a profile with another layout leaves the lists
        /// empty. Filling comes first, followed by resizing and the tariff number columns.
        /// </summary>
        protected override void FillListViewAction()
        {
            if (billingprofile != null && billingprofile.DefCaptureObjects != null
                && billingprofile.DefCaptureObjects.Count == Global.DiBBillingDataCaptureObjCount)
            {
                FillListViewTariff4();
                ResizeAllListView();
                InitLvTariffNum();
                InitLvDemandTariffNum();
            }
        }

        /// <summary>
        /// With N = profilelists.Count, the blocks are [N-30, N-20) for lv_MdP, [N-20, N-10) for
        /// lv_mdch1, [N-10, N) for lv_mdch2 and [1, N-30) for FillValue. For N = 40 the indices are
        /// 10..19, 20..29, 30..39 and 1..9, and entry 0 is never shown.
        /// </summary>
        private void FillListViewTariff4()
        {
            if (billingprofile != null && billingprofile.profilelists != null)
            {
                // j is the entry's row within its block, starting again at 0 for each block. k is
                // the position of the captured value in the entry's history.
                int j = 0;
                for (int i = billingprofile.profilelists.Count - 4 - 3 - 23;
                    i < billingprofile.profilelists.Count - 4 - 3 - 13;
                    i++)
                {
                    string unit = "";
                    bool IsTime = false;
                    // Without a matching capture object definition the unit stays empty and the
                    // value is formatted as a number. An AttributeID of "5" selects date
                    // formatting instead.
                    if (billingprofile.DefCaptureObjects.Count > i)
                    {
                        unit = SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[i].UnitID);
                        IsTime = (billingprofile.DefCaptureObjects[i].AttributeID == "5");
                    }
                    for (int k = 0; k < billingprofile.profilelists[i].Count; k++)
                    {
                        string value = billingprofile.profilelists[i][k].Value;
                        if (IsTime)
                        {
                            value = Global.ParseDate(value);
                        }
                        else
                        {
                            value = Global.ParseThusandPos(value);
                        }
                        // The unit is appended straight after the formatted value, with no
                        // separator.
                        FillMDListView(lv_MdP, j, k, value + unit);
                    }
                    j++;
                }

                // The second block of ten entries goes to lv_mdch1, starting at row 0 again.
                j = 0;
                for (int i = billingprofile.profilelists.Count - 4 - 3 - 13;
                    i < billingprofile.profilelists.Count - 4 - 3 - 3;
                    i++)
                {
                    string unit = "";
                    bool IsTime = false;
                    if (billingprofile.DefCaptureObjects.Count > i)
                    {
                        unit = SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[i].UnitID);
                        IsTime = (billingprofile.DefCaptureObjects[i].AttributeID == "5");
                    }
                    for (int k = 0; k < billingprofile.profilelists[i].Count; k++)
                    {
                        string value = billingprofile.profilelists[i][k].Value;
                        if (IsTime)
                        {
                            value = Global.ParseDate(value);
                        }
                        else
                        {
                            value = Global.ParseThusandPos(value);
                        }
                        FillMDListView(lv_mdch1, j, k, value + unit);
                    }
                    j++;
                }

                // The last ten entries, ending at the final element of profilelists, go to
                // lv_mdch2.
                j = 0;
                for (int i = billingprofile.profilelists.Count - 4 - 3 - 3;
                    i < billingprofile.profilelists.Count;
                    i++)
                {
                    string unit = "";
                    bool IsTime = false;
                    if (billingprofile.DefCaptureObjects.Count > i)
                    {
                        unit = SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[i].UnitID);
                        IsTime = (billingprofile.DefCaptureObjects[i].AttributeID == "5");
                    }
                    for (int k = 0; k < billingprofile.profilelists[i].Count; k++)
                    {
                        string value = billingprofile.profilelists[i][k].Value;
                        if (IsTime)
                        {
                            value = Global.ParseDate(value);
                        }
                        else
                        {
                            value = Global.ParseThusandPos(value);
                        }
                        FillMDListView(lv_mdch2, j, k, value + unit);
                    }
                    j++;
                }

                // Entries from index 1 up to the start of the lv_MdP block pass their definition
                // and raw CapturePoint to FillValue. That method, not this loop, decides where
                // each value is shown and how it is formatted.
                for (int i = 1;
                    i < billingprofile.profilelists.Count - 4 - 3 - 23;
                    i++)
                {
                    if (billingprofile.DefCaptureObjects.Count > i)
                    {
                        BLL.DefineCaptureObject def = billingprofile.DefCaptureObjects[i];
                        string unit = "";
                        if (billingprofile.DefCaptureObjects.Count > i)
                        {
                            unit = SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[i].UnitID);
                        }
                        for (int k = 0; k < billingprofile.profilelists[i].Count; k++)
                        {
                            BLL.CapturePoint value = billingprofile.profilelists[i][k];
                            FillValue(def, k, value, unit);
                        }
                    }
                }
            }
        }
        #endregion

        #region 其他
        /// <summary>
        /// Runs the base setup first and then applies the same column setup to lv_MdP. The 9
        /// matches the nine tariff columns T0 to T8.
        /// </summary>
        protected override void InitLvDemandTariffNum()
        {
            base.InitLvDemandTariffNum();

            Global.InitListViewCol(lv_MdP, 9);
        }
        #endregion     

        /// <summary>
        /// Disposes only this class's own components container, then lets the base release its
        /// controls.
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
        /// Each SetChildIndex call moves a page to the front, so the last call leaves tabPage5
        /// ("P") first, followed by tabPage6 ("+P") and tabPage8 ("-P"). Also resizes several
        /// inherited controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.lv_MdP = new System.Windows.Forms.ListView();
            this.columnHeader46 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader91 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader8 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader11 = new System.Windows.Forms.ColumnHeader();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tc_Energy.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tab_Apparent.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // fdp_fromII
            // 
            this.fdp_fromII.SelectedDateTime = new System.DateTime(2013, 10, 14, 10, 49, 55, 163);
            // 
            // fdp_toII
            // 
            this.fdp_toII.SelectedDateTime = new System.DateTime(2013, 10, 21, 10, 49, 55, 163);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(636, 455);
            // 
            // tabPage4
            // 
            this.tabPage4.Size = new System.Drawing.Size(614, 389);
            // 
            // tab_Apparent
            // 
            this.tab_Apparent.Size = new System.Drawing.Size(614, 389);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(628, 426);
            // 
            // tabPage7
            // 
            this.tabPage7.Size = new System.Drawing.Size(628, 426);
            // 
            // lv_active
            // 
            this.lv_active.Size = new System.Drawing.Size(608, 383);
            // 
            // tabControl4
            // 
            this.tabControl4.Size = new System.Drawing.Size(608, 383);
            // 
            // tabControl3
            // 
            this.tabControl3.Controls.Add(this.tabPage5);
            this.tabControl3.Size = new System.Drawing.Size(622, 420);
            this.tabControl3.Controls.SetChildIndex(this.tabPage8, 0);
            this.tabControl3.Controls.SetChildIndex(this.tabPage6, 0);
            this.tabControl3.Controls.SetChildIndex(this.tabPage5, 0);
            // 
            // tabPage6
            // 
            this.tabPage6.Size = new System.Drawing.Size(614, 389);
            this.tabPage6.Text = "+P";
            // 
            // tabPage8
            // 
            this.tabPage8.Size = new System.Drawing.Size(614, 389);
            this.tabPage8.Text = "-P";
            // 
            // tabPage10
            // 
            this.tabPage10.Size = new System.Drawing.Size(600, 355);
            // 
            // lv_mdch1
            // 
            this.lv_mdch1.Size = new System.Drawing.Size(608, 383);
            // 
            // lv_mdch2
            // 
            this.lv_mdch2.Size = new System.Drawing.Size(608, 383);
            // 
            // lv_app
            // 
            this.lv_app.Size = new System.Drawing.Size(608, 383);
            // 
            // lv_reactive
            // 
            this.lv_reactive.Size = new System.Drawing.Size(594, 349);
            // 
            // lv_devi
            // 
            this.lv_devi.Size = new System.Drawing.Size(622, 420);
            // 
            // lv_reactiven
            // 
            this.lv_reactiven.Size = new System.Drawing.Size(594, 349);
            // 
            // fdp_from
            // 
            this.fdp_from.SelectedDateTime = new System.DateTime(2013, 10, 14, 10, 49, 55, 163);
            // 
            // fdp_to
            // 
            this.fdp_to.SelectedDateTime = new System.DateTime(2013, 10, 21, 10, 49, 55, 163);
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.Size = new System.Drawing.Size(23, 38);
            // 
            // btn_readtotalentry
            // 
            this.btn_readtotalentry.Location = new System.Drawing.Point(12, -74);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Location = new System.Drawing.Point(-226, -33);
            this.rb_allentry.Size = new System.Drawing.Size(101, 16);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Location = new System.Drawing.Point(-74, -34);
            this.tb_totalentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Location = new System.Drawing.Point(-226, -6);
            this.rb_lateentry.Size = new System.Drawing.Size(131, 16);
            // 
            // tb_toentry
            // 
            this.tb_toentry.Location = new System.Drawing.Point(67, 49);
            this.tb_toentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_fromto
            // 
            this.rb_fromto.Location = new System.Drawing.Point(-226, 48);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Location = new System.Drawing.Point(-74, 49);
            this.tb_fromentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Location = new System.Drawing.Point(-226, 21);
            this.rb_earlyentry.Size = new System.Drawing.Size(143, 16);
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Location = new System.Drawing.Point(-74, 22);
            this.tb_earlyentry.Size = new System.Drawing.Size(100, 21);
            // 
            // lab_toentry
            // 
            this.lab_toentry.Location = new System.Drawing.Point(37, 52);
            this.lab_toentry.Size = new System.Drawing.Size(17, 12);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Location = new System.Drawing.Point(-74, -6);
            this.tb_lateentry.Size = new System.Drawing.Size(100, 21);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.lv_MdP);
            this.tabPage5.Location = new System.Drawing.Point(4, 27);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(614, 389);
            this.tabPage5.TabIndex = 2;
            this.tabPage5.Text = "P";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // lv_MdP
            // 
            this.lv_MdP.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader46,
            this.columnHeader91,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4,
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7,
            this.columnHeader8,
            this.columnHeader11});
            this.lv_MdP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_MdP.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_MdP.FullRowSelect = true;
            this.lv_MdP.GridLines = true;
            this.lv_MdP.Location = new System.Drawing.Point(3, 3);
            this.lv_MdP.Name = "lv_MdP";
            this.lv_MdP.ShowItemToolTips = true;
            this.lv_MdP.Size = new System.Drawing.Size(608, 383);
            this.lv_MdP.TabIndex = 4;
            this.lv_MdP.UseCompatibleStateImageBehavior = false;
            this.lv_MdP.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader46
            // 
            this.columnHeader46.Text = "Tariff";
            this.columnHeader46.Width = 69;
            // 
            // columnHeader91
            // 
            this.columnHeader91.Text = "Billing Datetime";
            this.columnHeader91.Width = 131;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "T0";
            this.columnHeader1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader1.Width = 62;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "T1";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "T2";
            this.columnHeader3.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "T3";
            this.columnHeader4.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "T4";
            this.columnHeader5.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "T5";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "T6";
            this.columnHeader7.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader8
            // 
            this.columnHeader8.Text = "T7";
            this.columnHeader8.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // columnHeader11
            // 
            this.columnHeader11.Text = "T8";
            this.columnHeader11.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // CrotBillingDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(636, 568);
            this.Name = "CrotBillingDataForm";
            this.panel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tc_Energy.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tab_Apparent.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Adds a "Battery Operating Time" tab and fills it from the last entry of profilelists.
    /// </summary>
    public class CrotBillingFormIIForm : IvoryHKBillingDataForm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabPage tabPage5;
        /// <summary>
        /// Has three columns: Period, Billing Datetime and Value(min). The value goes into column
        /// 2.
        /// </summary>
        protected System.Windows.Forms.ListView lv_BatteryOperTime;
        private System.Windows.Forms.ColumnHeader columnHeader93;
        private System.Windows.Forms.ColumnHeader columnHeader17;
        private System.Windows.Forms.ColumnHeader columnHeader1;

        public CrotBillingFormIIForm()
        {
            InitializeComponent();
        }

        public CrotBillingFormIIForm(BLL.DLMSOperator _dlmsoper, LoadProfileClass _billingprofile)
            : base(_dlmsoper, _billingprofile)
        {
            InitializeComponent();
        }

        #region 初始化数据和界面

        /// <summary>
        /// The empty body turns off the base's MD list view resizing for this form.
        /// </summary>
        protected override void ResizeMDListView()
        {
        }

        /// <summary>
        /// Has no capture object count check and no demand tariff column setup, unlike
        /// CrotBillingDataForm.
        /// </summary>
        protected override void FillListViewAction()
        {
            if (billingprofile != null && billingprofile.DefCaptureObjects != null)
            {
                FillListViewTariff4();
                ResizeAllListView();
                InitLvTariffNum();
            }
        }

        /// <summary>
        /// Clears the battery rows together with the lists the base clears.
        /// </summary>
        protected override void ClearAllListView()
        {
            base.ClearAllListView();
            lv_BatteryOperTime.Items.Clear();
        }

        /// <summary>
        /// With N = profilelists.Count, entry N-1 goes to the battery tab, [N-21, N-11) to
        /// lv_mdch1, [N-11, N-1) to lv_mdch2 and [1, N-21) to FillValue. For N = 41 these are 40,
        /// 20..29, 30..39 and 1..19.
        /// </summary>
        private void FillListViewTariff4()
        {
            if (billingprofile != null && billingprofile.profilelists != null)
            {
                #region 最后一个Entry是时间
                // The count check keeps Count - 1 from being -1 when the list is empty.
                if (billingprofile.profilelists.Count > 0)
                {
                    for (int t = 0; t < billingprofile.profilelists[billingprofile.profilelists.Count - 1].Count; t++)
                    {
                        string value = billingprofile.profilelists[billingprofile.profilelists.Count - 1][t].Value;
                        // Battery values are always formatted as numbers and get no unit, since
                        // the column header already says minutes.
                        value = Global.ParseThusandPos(value);
                        FillBatteryOperTimeListView(lv_BatteryOperTime, t, value);
                    }
                }
                #endregion

                int j = 0;
                for (int i = billingprofile.profilelists.Count - 4 - 3 - 13 - 1;
                    i < billingprofile.profilelists.Count - 4 - 3 - 3 - 1;
                    i++)
                {
                    string unit = "";
                    bool IsTime = false;
                    if (billingprofile.DefCaptureObjects.Count > i)
                    {
                        unit = SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[i].UnitID);
                        IsTime = (billingprofile.DefCaptureObjects[i].AttributeID == "5");
                    }
                    for (int k = 0; k < billingprofile.profilelists[i].Count; k++)
                    {
                        string value = billingprofile.profilelists[i][k].Value;
                        if (IsTime)
                        {
                            value = Global.ParseDate(value);
                        }
                        else
                        {
                            value = Global.ParseThusandPos(value);
                        }
                        FillMDListView(lv_mdch1, j, k, value + unit);
                    }
                    j++;
                }

                j = 0;
                for (int i = billingprofile.profilelists.Count - 4 - 3 - 3 - 1;
                    i < billingprofile.profilelists.Count - 1;
                    i++)
                {
                    string unit = "";
                    bool IsTime = false;
                    if (billingprofile.DefCaptureObjects.Count > i)
                    {
                        unit = SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[i].UnitID);
                        IsTime = (billingprofile.DefCaptureObjects[i].AttributeID == "5");
                    }
                    for (int k = 0; k < billingprofile.profilelists[i].Count; k++)
                    {
                        string value = billingprofile.profilelists[i][k].Value;
                        if (IsTime)
                        {
                            value = Global.ParseDate(value);
                        }
                        else
                        {
                            value = Global.ParseThusandPos(value);
                        }
                        FillMDListView(lv_mdch2, j, k, value + unit);
                    }
                    j++;
                }

                for (int i = 1;
                    i < billingprofile.profilelists.Count - 4 - 3 - 13 - 1;
                    i++)
                {
                    if (billingprofile.DefCaptureObjects.Count > i)
                    {
                        BLL.DefineCaptureObject def = billingprofile.DefCaptureObjects[i];
                        string unit = "";
                        if (billingprofile.DefCaptureObjects.Count > i)
                        {
                            unit = SmartSet.Forms.DbAcs.DbAcsClass.GetUnit(billingprofile.DefCaptureObjects[i].UnitID);
                        }
                        for (int k = 0; k < billingprofile.profilelists[i].Count; k++)
                        {
                            BLL.CapturePoint value = billingprofile.profilelists[i][k];
                            FillValue(def, k, value, unit);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// y is the entry index and the row written is BillHistoryCount - y - 1, so the order is
        /// reversed. With BillHistoryCount = 12, y = 0 lands on row 11 and y = 11 on row 0. Nothing
        /// is written when the list has no more than y rows or fewer than three columns.
        /// </summary>
        private void FillBatteryOperTimeListView(System.Windows.Forms.ListView lv, int y, string value)
        {
            if (lv != null && lv.Items.Count > y && lv.Columns.Count > 2)
            {
                lv.Items[BillHistoryCount - y - 1].SubItems[2].Text = value;
            }
        }

        /// <summary>
        /// Creates BillHistoryCount rows labelled "History 1" and up, and the billing datetime for
        /// each row comes from FillBillingDatetimeLatestFirst. FillBatteryOperTimeListView writes
        /// into these rows, so this must run before any values are filled.
        /// </summary>
        protected override void InitListView()
        {
            base.InitListView();

            for (int i = 0; i < BillHistoryCount; i++)
            {
                System.Windows.Forms.ListViewItem lvItem = Global.FillListViewItem(
                            lv_BatteryOperTime, "History " + (i + 1).ToString(), Color.White);
                FillBillingDatetimeLatestFirst(i, lvItem);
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
        /// Places tabPage5 ahead of the other tabs in tabControl1, giving the order tabPage1,
        /// tabPage7, tabPage5. Sets most inherited column widths to 0, leaving columnHeader47 and
        /// columnHeader37 as the only widened columns.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabPage5 = new System.Windows.Forms.TabPage();
            this.lv_BatteryOperTime = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader93 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader17 = new System.Windows.Forms.ColumnHeader();
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tc_Energy.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tab_Apparent.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.tabPage5.SuspendLayout();
            this.SuspendLayout();
            // 
            // fdp_fromII
            // 
            this.fdp_fromII.SelectedDateTime = new System.DateTime(2013, 10, 22, 16, 28, 50, 947);
            // 
            // fdp_toII
            // 
            this.fdp_toII.SelectedDateTime = new System.DateTime(2013, 10, 29, 16, 28, 50, 947);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage5);
            this.tabControl1.Size = new System.Drawing.Size(636, 455);
            this.tabControl1.Controls.SetChildIndex(this.tabPage5, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage7, 0);
            this.tabControl1.Controls.SetChildIndex(this.tabPage1, 0);
            // 
            // tabPage4
            // 
            this.tabPage4.Size = new System.Drawing.Size(614, 389);
            // 
            // tab_Apparent
            // 
            this.tab_Apparent.Size = new System.Drawing.Size(614, 389);
            // 
            // tabPage2
            // 
            this.tabPage2.Size = new System.Drawing.Size(628, 426);
            // 
            // tabPage7
            // 
            this.tabPage7.Size = new System.Drawing.Size(628, 426);
            // 
            // lv_active
            // 
            this.lv_active.Size = new System.Drawing.Size(608, 383);
            // 
            // tabControl4
            // 
            this.tabControl4.Size = new System.Drawing.Size(608, 383);
            // 
            // tabControl3
            // 
            this.tabControl3.Size = new System.Drawing.Size(622, 420);
            // 
            // tabPage6
            // 
            this.tabPage6.Size = new System.Drawing.Size(614, 389);
            // 
            // tabPage8
            // 
            this.tabPage8.Size = new System.Drawing.Size(614, 389);
            // 
            // tabPage10
            // 
            this.tabPage10.Size = new System.Drawing.Size(600, 355);
            // 
            // lv_mdch1
            // 
            this.lv_mdch1.Size = new System.Drawing.Size(608, 383);
            // 
            // lv_mdch2
            // 
            this.lv_mdch2.Size = new System.Drawing.Size(608, 383);
            // 
            // lv_app
            // 
            this.lv_app.Size = new System.Drawing.Size(608, 383);
            // 
            // lv_reactive
            // 
            this.lv_reactive.Size = new System.Drawing.Size(594, 349);
            // 
            // columnHeader47
            // 
            this.columnHeader47.Width = 161;
            // 
            // columnHeader9
            // 
            this.columnHeader9.Width = 0;
            // 
            // columnHeader10
            // 
            this.columnHeader10.Width = 0;
            // 
            // columnHeader48
            // 
            this.columnHeader48.Width = 0;
            // 
            // columnHeader49
            // 
            this.columnHeader49.Width = 0;
            // 
            // columnHeader50
            // 
            this.columnHeader50.Width = 0;
            // 
            // columnHeader51
            // 
            this.columnHeader51.Width = 0;
            // 
            // columnHeader52
            // 
            this.columnHeader52.Width = 0;
            // 
            // columnHeader53
            // 
            this.columnHeader53.Width = 0;
            // 
            // columnHeader37
            // 
            this.columnHeader37.Width = 167;
            // 
            // columnHeader38
            // 
            this.columnHeader38.Width = 0;
            // 
            // columnHeader39
            // 
            this.columnHeader39.Width = 0;
            // 
            // columnHeader40
            // 
            this.columnHeader40.Width = 0;
            // 
            // columnHeader41
            // 
            this.columnHeader41.Width = 0;
            // 
            // columnHeader42
            // 
            this.columnHeader42.Width = 0;
            // 
            // columnHeader43
            // 
            this.columnHeader43.Width = 0;
            // 
            // columnHeader44
            // 
            this.columnHeader44.Width = 0;
            // 
            // columnHeader45
            // 
            this.columnHeader45.Width = 0;
            // 
            // lv_devi
            // 
            this.lv_devi.Size = new System.Drawing.Size(622, 420);
            // 
            // lv_reactiven
            // 
            this.lv_reactiven.Size = new System.Drawing.Size(594, 349);
            // 
            // fdp_from
            // 
            this.fdp_from.SelectedDateTime = new System.DateTime(2013, 10, 22, 16, 28, 50, 947);
            // 
            // fdp_to
            // 
            this.fdp_to.SelectedDateTime = new System.DateTime(2013, 10, 29, 16, 28, 50, 947);
            // 
            // tab_ByEntry
            // 
            this.tab_ByEntry.Size = new System.Drawing.Size(23, 38);
            // 
            // btn_readtotalentry
            // 
            this.btn_readtotalentry.Location = new System.Drawing.Point(12, -74);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Location = new System.Drawing.Point(-226, -33);
            this.rb_allentry.Size = new System.Drawing.Size(101, 16);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Location = new System.Drawing.Point(-74, -34);
            this.tb_totalentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Location = new System.Drawing.Point(-226, -6);
            this.rb_lateentry.Size = new System.Drawing.Size(131, 16);
            // 
            // tb_toentry
            // 
            this.tb_toentry.Location = new System.Drawing.Point(67, 49);
            this.tb_toentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_fromto
            // 
            this.rb_fromto.Location = new System.Drawing.Point(-226, 48);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Location = new System.Drawing.Point(-74, 49);
            this.tb_fromentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Location = new System.Drawing.Point(-226, 21);
            this.rb_earlyentry.Size = new System.Drawing.Size(143, 16);
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Location = new System.Drawing.Point(-74, 22);
            this.tb_earlyentry.Size = new System.Drawing.Size(100, 21);
            // 
            // lab_toentry
            // 
            this.lab_toentry.Location = new System.Drawing.Point(37, 52);
            this.lab_toentry.Size = new System.Drawing.Size(17, 12);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Location = new System.Drawing.Point(-74, -6);
            this.tb_lateentry.Size = new System.Drawing.Size(100, 21);
            // 
            // tabPage5
            // 
            this.tabPage5.Controls.Add(this.lv_BatteryOperTime);
            this.tabPage5.Location = new System.Drawing.Point(4, 25);
            this.tabPage5.Name = "tabPage5";
            this.tabPage5.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage5.Size = new System.Drawing.Size(628, 426);
            this.tabPage5.TabIndex = 3;
            this.tabPage5.Text = "Battery Operating Time";
            this.tabPage5.UseVisualStyleBackColor = true;
            // 
            // lv_BatteryOperTime
            // 
            this.lv_BatteryOperTime.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader93,
            this.columnHeader17});
            this.lv_BatteryOperTime.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_BatteryOperTime.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lv_BatteryOperTime.FullRowSelect = true;
            this.lv_BatteryOperTime.GridLines = true;
            this.lv_BatteryOperTime.Location = new System.Drawing.Point(3, 3);
            this.lv_BatteryOperTime.Name = "lv_BatteryOperTime";
            this.lv_BatteryOperTime.ShowItemToolTips = true;
            this.lv_BatteryOperTime.Size = new System.Drawing.Size(622, 420);
            this.lv_BatteryOperTime.TabIndex = 4;
            this.lv_BatteryOperTime.UseCompatibleStateImageBehavior = false;
            this.lv_BatteryOperTime.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Period";
            this.columnHeader1.Width = 91;
            // 
            // columnHeader93
            // 
            this.columnHeader93.Text = "Billing Datetime";
            this.columnHeader93.Width = 217;
            // 
            // columnHeader17
            // 
            this.columnHeader17.Text = "Value(min)";
            this.columnHeader17.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader17.Width = 172;
            // 
            // CrotBillingFormIIForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(636, 568);
            this.Name = "CrotBillingFormIIForm";
            this.panel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tc_Energy.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tab_Apparent.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.tabPage5.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }

    /// <summary>
    /// Uses CrotBillingDataForm's filling, block offsets and capture object count check unchanged.
    /// </summary>
    public class CrotDailyBillingDataForm : CrotBillingDataForm
    {
        private System.ComponentModel.IContainer components;

        public CrotDailyBillingDataForm()
        {
            InitializeComponent();
        }

        public CrotDailyBillingDataForm(BLL.DLMSOperator _dlmsoper, LoadProfileClass _billingprofile)
            : base(_dlmsoper, _billingprofile)
        {
            InitializeComponent();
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
        /// Apart from sizes and default dates, the only change here is that panel2 is made visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tc_Energy.SuspendLayout();
            this.tabPage4.SuspendLayout();
            this.tab_Apparent.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.tabPage7.SuspendLayout();
            this.tabControl4.SuspendLayout();
            this.tabControl3.SuspendLayout();
            this.tabPage6.SuspendLayout();
            this.tabPage8.SuspendLayout();
            this.tabPage10.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // fdp_fromII
            // 
            this.fdp_fromII.SelectedDateTime = new System.DateTime(2013, 10, 14, 11, 18, 29, 824);
            // 
            // fdp_toII
            // 
            this.fdp_toII.SelectedDateTime = new System.DateTime(2013, 10, 21, 11, 18, 29, 824);
            // 
            // tabControl1
            // 
            this.tabControl1.Size = new System.Drawing.Size(636, 455);
            // 
            // lv_active
            // 
            this.lv_active.Size = new System.Drawing.Size(608, 383);
            // 
            // lv_reactive
            // 
            this.lv_reactive.Size = new System.Drawing.Size(594, 349);
            // 
            // panel2
            // 
            this.panel2.Visible = true;
            // 
            // fdp_from
            // 
            this.fdp_from.SelectedDateTime = new System.DateTime(2013, 10, 14, 11, 18, 29, 808);
            // 
            // fdp_to
            // 
            this.fdp_to.SelectedDateTime = new System.DateTime(2013, 10, 21, 11, 18, 29, 808);
            // 
            // rb_allentry
            // 
            this.rb_allentry.Size = new System.Drawing.Size(101, 16);
            // 
            // tb_totalentry
            // 
            this.tb_totalentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_lateentry
            // 
            this.rb_lateentry.Size = new System.Drawing.Size(131, 16);
            // 
            // tb_toentry
            // 
            this.tb_toentry.Size = new System.Drawing.Size(100, 21);
            // 
            // tb_fromentry
            // 
            this.tb_fromentry.Size = new System.Drawing.Size(100, 21);
            // 
            // rb_earlyentry
            // 
            this.rb_earlyentry.Size = new System.Drawing.Size(143, 16);
            // 
            // tb_earlyentry
            // 
            this.tb_earlyentry.Size = new System.Drawing.Size(100, 21);
            // 
            // lab_toentry
            // 
            this.lab_toentry.Size = new System.Drawing.Size(17, 12);
            // 
            // tb_lateentry
            // 
            this.tb_lateentry.Size = new System.Drawing.Size(100, 21);
            // 
            // CrotDailyBillingDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.ClientSize = new System.Drawing.Size(636, 568);
            this.Name = "CrotDailyBillingDataForm";
            this.panel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tc_Energy.ResumeLayout(false);
            this.tabPage4.ResumeLayout(false);
            this.tab_Apparent.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.tabPage7.ResumeLayout(false);
            this.tabControl4.ResumeLayout(false);
            this.tabControl3.ResumeLayout(false);
            this.tabPage6.ResumeLayout(false);
            this.tabPage8.ResumeLayout(false);
            this.tabPage10.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.tc_SelectAccess.ResumeLayout(false);
            this.tab_ByTime.ResumeLayout(false);
            this.tab_ByTime.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.tab_ByEntry.ResumeLayout(false);
            this.tab_ByEntry.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
