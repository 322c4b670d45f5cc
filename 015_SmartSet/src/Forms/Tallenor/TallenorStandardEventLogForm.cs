/*
 * Shows a standard event log by reusing the energy load-profile form with its own restricting
 * object, column layout and row filling. The constructor sets Global.CapObjIndex to 0, and both
 * InitColumns and FillListView start from that capture-object position, so headers and cells line
 * up only while both read the same value. In both methods, the capture object at position 2 gets
 * an extra description column.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Melsazo.DLMS;
using BLL;
using SmartSet.Common;
using SmartSet.Forms.DbAcs;
using Usercontrol;

namespace SmartSet.Forms.Tallenor
{
    public class TallenorStandardEventLogForm : TallenorReadEnergyLoadProfileForm
    {
        private System.ComponentModel.IContainer components = null;

        public TallenorStandardEventLogForm()
        {
            InitializeComponent();
        }

        public TallenorStandardEventLogForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
            this.InitializeComponent();
            // Setting it to 0 makes InitColumns and FillListView start at the first capture
            // object.
            Global.CapObjIndex = 0;
        }

        protected override Melsazo.DLMS.CaptureObject GetRestrictObject()
        {
            return new Melsazo.DLMS.CaptureObject
            {
                OBIS =Common.Common.OBISCode2Hex( "1.65.94.65.100.255"),
                ClassId = 1,
                AttributeIndex = 2
            };
        }



        /// <summary>
        /// With CapObjIndex 0 and four capture objects, the headers are NO., object 0, object 1,
        /// object 2, Description., object 3. A header falls back to the OBIS code when its database
        /// description is empty and gains the bracketed unit when one exists.
        /// </summary>
        protected override void InitColumns()
        {
            this.lv_loadprofile.Columns.Clear();
            this.lv_loadprofile.Columns.Add("NO.", 40);
            if (loadprofile != null && loadprofile.DefCaptureObjects != null)
            {
                for (int index = Global.CapObjIndex; index < loadprofile.DefCaptureObjects.Count; index++)
                {
                    BLL.DefineCaptureObject defCapObj = loadprofile.DefCaptureObjects[index];
                    string description = GetOBISDescription(defCapObj.OBISCode, Convert.ToUInt16(defCapObj.ClassID), Convert.ToSByte(defCapObj.AttributeID));
                    if (description == "")//如果获取的数据库描述为空，则默认显示关联码
                    {
                        description = defCapObj.OBISCode;
                    }
                    string unit_description = DbAcsClass.GetUnit(loadprofile.DefCaptureObjects[index].UnitID);
                    if (!string.IsNullOrEmpty(unit_description))
                    {
                        unit_description = Global.Bracketed(unit_description);
                    }
                    lv_loadprofile.Columns.Add(description + unit_description, 100);

                    if (index == 2)//如果是事件，则添加描述字段
                    {
                        lv_loadprofile.Columns.Add("Description.", 200);
                    }
                }
            }
            
        }


        /// <summary>
        /// Rows are built from the last capture point down to the first and numbered i+1, so with
        /// five points the top row reads 5. list[0].Count sets the row count for every column, and
        /// a null list leaves the view untouched.
        /// </summary>
        protected override void FillListView(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj)
        {
            if (list != null)
            {
                lv_loadprofile.Items.Clear();
                for (int i = list[0].Count - 1; i >= 0; i--)
                {
                    ListViewItem item = new ListViewItem();
                    item.Text = (i + 1).ToString();
                    // When CapObjIndex is above 0, the first capture object, which the loop skips,
                    // is added first as a parsed date.
                    if (Global.CapObjIndex > 0)
                    {
                        item.SubItems.Add(Global.ParseDate(list[0][i].Value));
                    }
                    for (int j = Global.CapObjIndex; j < list.Count; j++)
                    {
                        #region 解析
                        // A value is scaled against its capture-object definition when one exists
                        // at that position, and added raw when defcapobj is shorter than list.
                        if (defcapobj.Count > j)
                        {
                            item.SubItems.Add(ParseScaleUnit(list[j][i].Value, defcapobj[j]));
                        }
                        else
                        {
                            item.SubItems.Add(list[j][i].Value);
                        }
                        // After the value at position 2, its event code is described with the "9"
                        // argument, filling the Description. column that InitColumns inserts.
                        if (j == 2)
                        {
                            item.SubItems.Add(dlmsOper.GetDLMSService.GetEventCodeDescription(list[2][i].Value,"9"));
                        }
                        #endregion
                    }
                    // With CapObjIndex above 1 and more than one column, object 1's value is
                    // parsed as a status and appended at the end of the row.
                    if (Global.CapObjIndex > 1&&list.Count>1)
                    {
                        item.SubItems.Add(Global.ParseStatus(defcapobj[1].OBISCode, defcapobj[1].ClassID, defcapobj[1].AttributeID, list[1][i].Value, ""));
                    }

                    lv_loadprofile.Items.Add(item);
                }
                lv_loadprofile.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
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
            // tab_Read
            // 
            this.tab_Read.Text = "Read standard event log";
            // 
            // TallenorStandardEventLogForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Name = "TallenorStandardEventLogForm";
            this.Text = "TallenorStandardEventLogForm";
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
