/*
 * Shows a billing profile read from a meter by overriding how the load-profile reader form builds
 * its capture channels, result columns and result rows. LoadCaptureChannel lists the capture
 * objects as selectable channels. InitColumns builds the grid headers from the defined capture
 * objects, and FillListView adds one row per captured entry. All three start their loops at index
 * 1. InitColumns and FillListView both show the first column as Datetime only when
 * Global.CapObjIndex is above zero, so they must agree on that flag for headers and cells to line
 * up. At run time the Load handler puts the export button in the graph button's place.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using BLL;
using SmartSet.Forms.DbAcs;
using SmartSet.Forms.TUNA;
using Melsazo.DLMS;
using SmartSet.Forms.Read;



namespace SmartSet.Forms.Octopus2
{
    public class Octopus2BillingProfleForm : TunaReadEnergyLoadProfileForm
    {

        #region Components
        private System.ComponentModel.IContainer components;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        public Octopus2BillingProfleForm()
        {
            InitializeComponent();
        }


        /// <summary>
        /// The base constructor runs with the profile and DLMS operator before InitializeComponent
        /// applies this form's designer settings.
        /// </summary>
        public Octopus2BillingProfleForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper) :
            base(_loadprofile, _dlmsOper)
        {
            InitializeComponent();
        }
        protected override void LoadCaptureChannel()
        {
            lv_channel.Items.Clear();
            if (loadprofile != null && loadprofile.CaptureObjects != null)
            {
                // Index 0 is left out, and rows are numbered from the list's current count. With
                // four capture objects the rows read 1, 2, 3 and their Tags hold the original
                // indexes 1, 2, 3.
                for (int i = 1; i < loadprofile.CaptureObjects.Count; i++)
                {
                    CaptureObject obj = loadprofile.CaptureObjects[i];
                    ListViewItem lvi = new ListViewItem();
                    lvi.Checked = true;
                    lvi.Text = (lv_channel.Items.Count + 1).ToString();
                    lvi.SubItems.Add(SmartSet.Common.Common.Hex2OBISCode(obj.OBIS));
                    string desc = GetOBISDescription(obj.OBIS, obj.ClassId, obj.AttributeIndex);
                    // Capture objects read through attribute 5 get a suffix, which marks them as
                    // date-time values in the channel list.
                    if (obj.AttributeIndex == 5)
                    {
                        desc = desc + " Date Time";
                    }
                    lvi.SubItems.Add(desc);
                    // Tag keeps the index into CaptureObjects rather than the displayed row
                    // number; the two differ by one.
                    lvi.Tag = i;
                    lv_channel.Items.Add(lvi);
                }
                ck_sel.Checked = loadprofile.CaptureObjects.Count > 0;
            }
        }
        /// <summary>
        /// Each inner list is one column of captured values, and list[0].Count sets the row count.
        /// Every inner list must therefore hold at least that many values, and list must contain at
        /// least one inner list.
        /// </summary>
        protected override void FillListView(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj)
        {
            if (list != null)
            {
                lv_loadprofile.Items.Clear();

                for (int i = 0; i < list[0].Count; i++)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = (i + 1).ToString();

                    // Column 0 becomes the Datetime cell only under the same flag that makes
                    // InitColumns add the Datetime header. Otherwise list[0] only sets the number
                    // of rows.
                    if (Global.CapObjIndex > 0)
                    {
                        lvi.SubItems.Add(Global.ParseDate(list[0][i].Value));
                    }

                    for (int j = 1; j < list.Count; j++)
                    {
                        // A column with a matching definition is formatted through ParseScaleUnit.
                        // Columns beyond defcapobj's count show the raw value: with three
                        // definitions, column 3 is shown unscaled.
                        if (defcapobj.Count > j)
                        {

                            lvi.SubItems.Add(this.ParseScaleUnit(list[j][i].Value, defcapobj[j]));
                        }
                        else
                        {
                            lvi.SubItems.Add(list[j][i].Value);
                        }

                    }
                    lv_loadprofile.Items.Add(lvi);
                }
            }

        }
        /// <summary>
        /// Headers follow the order of FillListView's cells: NO., an optional Datetime, then one
        /// column per defined capture object from index 1. Four definitions with the flag set give
        /// five columns.
        /// </summary>
        protected override void InitColumns()
        {
            lv_loadprofile.Columns.Clear();
            lv_loadprofile.Columns.Add("NO.", 40);

            if (Global.CapObjIndex > 0)
            {
                lv_loadprofile.Columns.Add("Datetime", 130);
            }
            if (loadprofile != null && loadprofile.DefCaptureObjects != null)
            {
                for (int i = 1; i < loadprofile.DefCaptureObjects.Count; i++)
                {
                    DefineCaptureObject obj = loadprofile.DefCaptureObjects[i];
                    // ClassID and AttributeID are strings here, and Convert.ToUInt16 and
                    // Convert.ToSByte throw on text that is not a number in range.
                    string description = GetOBISDescription(obj.OBISCode, Convert.ToUInt16(obj.ClassID),
                        Convert.ToSByte(obj.AttributeID));
                    // The date-time suffix is added only to a found description. An empty
                    // description falls back below to the raw OBIS code, with no suffix.
                    if (description != "" && obj.AttributeID == "5")
                    {
                        description = description + " Date Time";
                    }
                    if (description == "")
                    {
                        description = obj.OBISCode;
                    }
                    // The unit is looked up through DbAcsClass by UnitID and is appended to the
                    // header, wrapped by Global.Bracketed, only when it is non-empty.
                    string unit = DbAcsClass.GetUnit(loadprofile.DefCaptureObjects[i].UnitID);
                    if (!string.IsNullOrEmpty(unit))
                    {
                        unit = Global.Bracketed(unit);
                    }
                    lv_loadprofile.Columns.Add(description + unit, 100);
                }
            }
        }

        private void Octopus2BillingProfleForm_Load(object sender, EventArgs e)
        {
            // The DesignMode check keeps the designer from moving and hiding the buttons while the
            // form is being edited.
            if (!this.DesignMode)
            {
                // The export button takes the graph button's position, so it shows where the now
                // hidden graph button was.
                this.btn_Export.Location = btn_graph.Location;//这个能显示出导出按钮
                btn_graph.Visible = false;
            }
        }

        /// <summary>
        /// 释放所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Releases components only on an explicit Dispose call, then lets the base release its
            // own resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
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
            // Octopus2BillingProfleForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Name = "Octopus2BillingProfleForm";
            this.Text = "Octopus2DailyBillingProfle";
            this.Load += new System.EventHandler(this.Octopus2BillingProfleForm_Load);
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
