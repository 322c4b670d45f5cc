/*
 * Holds two types: TariffEnergyModel, a group of up to eight DataItem slots read in turn, and
 * MarsMonthlyBillingDataForm, a load-profile form that shows monthly billing data. The form
 * overrides the column, row and channel builders of its base. All three keep only capture objects
 * from Global.CapObjIndex on whose OBIS code appears in the monthly billing setup of the shared
 * Mars XML config. When that index is positive, each row starts with a parsed date taken from the
 * first capture object. When it is above 1, a status cell from object 1 is appended. The form also
 * maps profile status bits to text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BLL;
using SmartSet.Forms.DbAcs;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Mars.Read
{
    /// <summary>
    /// ReadTariffEnergy reads T1 through T8 in that order, skipping unset slots; each Read gets the
    /// operator and true, and its result is not checked.
    /// </summary>
    public class TariffEnergyModel
    {
        public DataItem T1;
        public DataItem T2;
        public DataItem T3;
        public DataItem T4;
        public DataItem T5;
        public DataItem T6;
        public DataItem T7;
        public DataItem T8;

        public void ReadTariffEnergy(DLMSOperator dlmsOper)
        {
            if (T1 != null)
                T1.Read(dlmsOper, true);
            if (T2 != null)
                T2.Read(dlmsOper, true);
            if (T3 != null)
                T3.Read(dlmsOper, true);
            if (T4 != null)
                T4.Read(dlmsOper, true);
            if (T5 != null)
                T5.Read(dlmsOper, true);
            if (T6 != null)
                T6.Read(dlmsOper, true);
            if (T7 != null)
                T7.Read(dlmsOper, true);
            if (T8 != null)
                T8.Read(dlmsOper, true);
        }
    }

    public class MarsMonthlyBillingDataForm : MarsReadLoadProfileForm
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The base constructor runs first, then the designer; the channel list has its check boxes
        /// turned off, so the Checked flag set in LoadCaptureChannel is not shown.
        /// </summary>
        public MarsMonthlyBillingDataForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
            InitializeComponent();
            lv_channel.CheckBoxes = false;
        }

        #region 显示数据 init columns filllistview

        /// <summary>
        /// Columns must line up with the cells FillListView adds: "NO.", then "Date Time" when the
        /// index is positive, then one column per configured object, headed by its description (or
        /// its OBIS code if that is empty) plus a bracketed unit. Example: index 1, five objects,
        /// with objects 2 and 4 configured, gives NO., Date Time, object 2, object 4.
        /// </summary>
        protected override void InitColumns()
        {
            lv_loadprofile.Columns.Clear();
            lv_loadprofile.Columns.Add("NO.", 40);
            if (Global.CapObjIndex > 0)
            {
                lv_loadprofile.Columns.Add("Date Time", 140);
            }

            // The config is fetched once and reused for every object in the loop.
            SmartSet.XML.SmartMarsConfig mconfig = SmartSet.XML.SmartSetXML.GetInstant().MarsConfig;

            if (loadprofile != null && loadprofile.DefCaptureObjects != null)
            {
                for (int i = Global.CapObjIndex; i < loadprofile.DefCaptureObjects.Count; i++)
                {
                    DefineCaptureObject defCapObj = loadprofile.DefCaptureObjects[i];

                    if (!mconfig._MonthBillingSetup.IsCaptureObisExits(defCapObj.OBISCode))//如果配置文件中不存在则不显示列
                    {
                        continue;
                    }

                    string obisDes = GetOBISDescription(defCapObj.OBISCode
                        , Convert.ToUInt16(defCapObj.ClassID), Convert.ToSByte(defCapObj.AttributeID));

                    if (obisDes == "")
                        obisDes = defCapObj.OBISCode;

                    string unit = DbAcsClass.GetUnit(loadprofile.DefCaptureObjects[i].UnitID);
                    if (!string.IsNullOrEmpty(unit))
                        unit = Global.Bracketed(unit);
                    lv_loadprofile.Columns.Add(obisDes + unit, 100);
                }
            }
        }

        /// <summary>
        /// list holds one list of capture points per object, so list[j][i] is object j's i-th
        /// entry; the row count comes from list[0], so a non-null list must have at least one
        /// entry.
        /// </summary>
        protected override void FillListView(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj)
        {
            if (list != null)
            {
                lv_loadprofile.Items.Clear();

                SmartSet.XML.SmartMarsConfig mconfig = SmartSet.XML.SmartSetXML.GetInstant().MarsConfig;

                for (int i = 0; i < list[0].Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = (i + 1).ToString();

                    // When objects are skipped by the index, the first one is shown as a parsed
                    // date, under the "Date Time" header InitColumns adds for it.
                    if (Global.CapObjIndex > 0)
                    {
                        item.SubItems.Add(Global.ParseDate(list[0][i].Value));
                    }

                    for (int j = Global.CapObjIndex; j < list.Count; j++)
                    {
                        if (!mconfig._MonthBillingSetup.IsCaptureObisExits(defcapobj[j].OBISCode))
                        {
                            continue;
                        }

                        // Formats the raw value with ParseScaleUnit using the object's definition.
                        if (defcapobj.Count > j)
                        {
                            item.SubItems.Add(ParseScaleUnit(list[j][i].Value, defcapobj[j]));
                        }
                        else
                            item.SubItems.Add(list[j][i].Value);
                    }

                    // The status cell goes after all data cells and uses object 1's value and OBIS
                    // code.
                    if(Global.CapObjIndex>1 && list.Count > 1)
                        item.SubItems.Add(Global.ParseStatus(list[1][i].Value, defcapobj[1].OBISCode));
                    lv_loadprofile.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// Tag keeps the object's real index in CaptureObjects, while the row number counts only
        /// the rows shown; ck_sel is checked whenever any capture objects exist, even if the filter
        /// hides them all.
        /// </summary>
        protected override void LoadCaptureChannel()
        {
            lv_channel.Items.Clear();

            if (loadprofile != null && loadprofile.CaptureObjects != null)
            {
                SmartSet.XML.SmartMarsConfig mconfig = SmartSet.XML.SmartSetXML.GetInstant().MarsConfig;

                for (int i = Global.CapObjIndex; i < loadprofile.CaptureObjects.Count; i++)
                {
                    Melsazo.DLMS.CaptureObject cap = loadprofile.CaptureObjects[i];
                    if (!mconfig._MonthBillingSetup.IsCaptureObisExits(cap.OBIS))
                    {
                        continue;
                    }

                    ListViewItem item = new ListViewItem();
                    item.Checked = true;
                    item.Text = (lv_channel.Items.Count + 1).ToString();
                    item.SubItems.Add(SmartSet.Common.Common.Hex2OBISCode(cap.OBIS));
                    string dtype = GetOBISDescription(cap.OBIS, cap.ClassId, cap.AttributeIndex);
                    item.SubItems.Add(dtype);

                    item.Tag = i;

                    lv_channel.Items.Add(item);
                }

                ck_sel.Checked = loadprofile.CaptureObjects.Count > 0;
            }
        }

        #endregion

        /// <summary>
        /// Renames the inherited read tab for this profile.
        /// </summary>
        private void MarsMonthlyBillingDataForm_Load(object sender, EventArgs e)
        {
            tab_Read.Text = "Monthly billing data";
        }

        /// <summary>
        /// Bits 0 to 12 each map to a label, and any other bit gives an empty string; some labels
        /// keep a trailing space.
        /// </summary>
        protected override string GetProfileStatusBitDescription(int bit)
        {
            switch (bit)
            {
                case 0:
                    return "Critical error";
                case 1:
                    return "Clock invalid";
                case 2:
                    return "Data not valid";
                case 3:
                    return "Daylight saving";
                case 4:
                    return "Billing reset ";
                case 5:
                    return "Power up";
                case 6:
                    return "Power down";
                case 7:
                    return "Parameter changed";
                case 8:
                    return "Clock synchronized ";
                case 9:
                    return "Power down L1-2-3";
                case 10:
                    return "Power up L1-2-3";
                case 11:
                    return "MCO detection";
                case 12:
                    return "MF detection";
                default:
                    return "";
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
        /// Designer setup: only the base controls' layout is suspended and resumed here, plus the
        /// client size, captions and the Load handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.tabControl1.SuspendLayout();
            this.groupBox_Channel.SuspendLayout();
            this.tab_view.SuspendLayout();
            this.tab_Read.SuspendLayout();
            this.panel1.SuspendLayout();
            this.tc_SelectAccess.SuspendLayout();
            this.tab_ByTime.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tab_ByEntry.SuspendLayout();
            this.SuspendLayout();
            // 
            // MarsMonthlyBillingDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Name = "MarsMonthlyBillingDataForm";
            this.Text = "MarsBillingData";
            this.Load += new System.EventHandler(this.MarsMonthlyBillingDataForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.groupBox_Channel.ResumeLayout(false);
            this.tab_view.ResumeLayout(false);
            this.tab_Read.ResumeLayout(false);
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
