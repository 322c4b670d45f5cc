/*
 * Adapts the inherited profile-reading form to monthly billing data, and on load drops the
 * by-sequence access tab. LoadCaptureChannel lists capture objects as selectable channels, skips
 * class 4 attribute 2 objects, and stores each row's CaptureObjects index in its Tag.
 * FillSelectObjs maps the checked rows back through those Tags into selectobjs, adding a class 4
 * attribute 2 object after each checked class 4 attribute 5 object. InitColumns builds result
 * columns from DefCaptureObjects, and ParseScaleUnit turns values under three OBIS codes into
 * readable text.
 */
using System;
using System.Collections.Generic;
using Melsazo.DLMS;
using SmartSet.Common;
using BLL;
using System.Windows.Forms;
using SmartSet.Forms.Read;

namespace SmartSet.Forms.Tallenor
{
    public class TallenorMonthlyBillingDataForm : TallenorReadEnergyLoadProfileForm
    {
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		public TallenorMonthlyBillingDataForm(): base()
		{
			InitializeComponent();
		}
		public TallenorMonthlyBillingDataForm(LoadProfileExtend _loadprofile,DLMSOperator _dlmsOper)
			:base(_loadprofile,_dlmsOper)
        {
			InitializeComponent();
        }

        #region Form Items events

        private void TallenorBillingDataForm_Load(object sender, EventArgs e)
        {
            this.tc_SelectAccess.TabPages.Remove(this.tab_BySequence);
            Title = "monthly billing data";           
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The comparison uses the hex form from OBISCode2Hex, so defineCaptureObject.OBISCode must
        /// be in that form. Values under 1.0.0.1.2.255 or 1.0.0.1.5.255 become date-time text,
        /// values under 1.0.0.2.0.255 become a string, and all others pass through unchanged.
        /// </summary>
        protected override string ParseScaleUnit(string value, DefineCaptureObject defineCaptureObject)
        {
            //处理抄读值换算
            if (defineCaptureObject.OBISCode.CompareTo(Common.Common.OBISCode2Hex("1.0.0.1.2.255")) == 0
                || defineCaptureObject.OBISCode.CompareTo(Common.Common.OBISCode2Hex("1.0.0.1.5.255")) == 0)
            {
                return Global.OctStringToDateTimeString(value);
            }
            else if (defineCaptureObject.OBISCode.CompareTo(Common.Common.OBISCode2Hex("1.0.0.2.0.255")) == 0)
            {
                return Global.OctetStringToString(value);
            }
            return value;
        }
        protected override void LoadCaptureChannel()
        {
            this.lv_channel.Items.Clear();
            if (loadprofile != null && loadprofile.CaptureObjects != null)
            {
                ListViewItem itemCheck;
                for (int i = 0; i < loadprofile.CaptureObjects.Count; i++)
                {
                    CaptureObject CapObj = loadprofile.CaptureObjects[i];
                    itemCheck = new ListViewItem();
                    itemCheck.Checked = true;
                    // These objects get no row; when the class 4 attribute 5 object is checked,
                    // FillSelectObjs adds an attribute 2 object with the same OBIS and DataIndex.
                    if (CapObj.ClassId == 4 && CapObj.AttributeIndex == 2)
                        continue;
                    else
                    {
                        // Numbering counts only shown rows; if object 1 is skipped, objects 0, 2
                        // and 3 are numbered 1, 2 and 3.
                        itemCheck.Text = (this.lv_channel.Items.Count + 1).ToString();
                        itemCheck.SubItems.Add(Common.Common.Hex2OBISCode(CapObj.OBIS));
                        string s = this.GetOBISDescription(CapObj.OBIS, CapObj.ClassId, CapObj.AttributeIndex);
                        itemCheck.SubItems.Add(s);
                        // Row index and object index drift apart once objects are skipped, so the
                        // Tag keeps the original index for FillSelectObjs.
                        itemCheck.Tag = i;
                        this.lv_channel.Items.Add(itemCheck);
                    }
                }
                // Checked whenever any capture object exists, matching the rows, which all start
                // checked.
                this.ck_sel.Checked = loadprofile.CaptureObjects.Count > 0;
            }
        }
        /// <summary>
        /// Returns true only if no row is unchecked. From_select_value and To_select_value become
        /// the 1-based object index of the first and last checked row; for example, checked Tags 0
        /// and 3 give 1 and 4.
        /// </summary>
        protected override bool FillSelectObjs()
        {
            bool isAllCheck = true;
            From_select_value = 0;
            if (selectobjs != null && loadprofile != null && loadprofile.CaptureObjects != null)
            {
                List<CaptureObject> CapObjs = loadprofile.CaptureObjects;
                selectobjs.Clear();
                for (int i = 0; i < this.lv_channel.Items.Count; i++)
                {
                    if (this.lv_channel.Items[i].Checked)
                    {
                        int tag = (int)this.lv_channel.Items[i].Tag;//因为index发生变化。所以要用index记下lv_channel与proileinfo的index对应表
                        // Skips Tags outside CaptureObjects, but they still set the From and To
                        // values below.
                        if (CapObjs.Count > tag && tag > -1)//依然count比tag多1
                        {
                            selectobjs.Add(CapObjs[tag]);
                            
                            // The added attribute 2 object comes directly after its attribute 5
                            // object in selectobjs.
                            if(CapObjs[tag].ClassId == 4 && CapObjs[tag].AttributeIndex == 5)
                            {
                                CaptureObject captureObject = new CaptureObject();
                                captureObject.OBIS = CapObjs[tag].OBIS;
                                captureObject.ClassId = CapObjs[tag].ClassId;
                                captureObject.AttributeIndex = 2;
                                captureObject.DataIndex = CapObjs[tag].DataIndex;
                                selectobjs.Add(captureObject);
                            }                            
                        }
                        if (From_select_value == 0)
                        {
                            From_select_value = tag + 1;
                        }
                            To_select_value = tag + 1;
                    }
                    else
                    {
                        isAllCheck = false;
                    }

                }
            }
            return isAllCheck;

        }
        /// <summary>
        /// Inserts up to three fixed objects at positions 0, 1 and 2 of list: the class 8 object
        /// with the hard-coded hex OBIS, then class 1 objects 1.0.0.1.0.255 and 1.0.0.1.2.255. Each
        /// one is skipped when selectobjs.Contains reports it is already selected.
        /// </summary>
        protected virtual void GetLockedCaptureObj(List<CaptureObject> list)
        {
            CaptureObject captureObject = new CaptureObject();

            //add START DateTime
            captureObject.ClassId = 8;
            captureObject.OBIS = "0000010000FF";
            captureObject.AttributeIndex = 2;
            captureObject.DataIndex = 0;
            if (!selectobjs.Contains(captureObject))
            {
                list.Insert(0, captureObject);
            }

            //add CURRENT DateTime
            captureObject.ClassId = 1;
            captureObject.OBIS = Common.Common.OBISCode2Hex("1.0.0.1.0.255");
            captureObject.AttributeIndex = 2;
            captureObject.DataIndex = 0;
            if (!selectobjs.Contains(captureObject))
            {
                list.Insert(1, captureObject);
            }
            captureObject.ClassId = 1;
            captureObject.OBIS = Common.Common.OBISCode2Hex("1.0.0.1.2.255");
            captureObject.AttributeIndex = 2;
            captureObject.DataIndex = 0;
            if (!selectobjs.Contains(captureObject))
            {
                list.Insert(2, captureObject);
            }

        }
        /// <summary>
        /// The first column is "NO.". Each definition from Global.CapObjIndex onward gets a
        /// 100-wide column, headed by its OBIS description, or by its raw OBISCode when the
        /// description is empty, with any unit appended in brackets.
        /// </summary>
        protected override void InitColumns()
        {
            lv_loadprofile.Columns.Clear();
            lv_loadprofile.Columns.Add("NO.", 40);
            // With CapObjIndex 1, definition 0 gets no column of its own and the single Datetime
            // column stands in its place.
            if (Global.CapObjIndex > 0)
                lv_loadprofile.Columns.Add("Datetime", 130);
            if (loadprofile != null && loadprofile.DefCaptureObjects != null)
            {
                for (int i = Global.CapObjIndex; i < loadprofile.DefCaptureObjects.Count; i++)
                {
                    DefineCaptureObject defCapObj = loadprofile.DefCaptureObjects[i];
                    string s = GetOBISDescription(defCapObj.OBISCode, Convert.ToUInt16(defCapObj.ClassID), Convert.ToSByte(defCapObj.AttributeID));
                    if (s == "")
                    {
                        s = defCapObj.OBISCode;
                    }
                    string u = DbAcs.DbAcsClass.GetUnit(loadprofile.DefCaptureObjects[i].UnitID);
                    if (!string.IsNullOrEmpty(u))
                    {
                        u = Global.Bracketed(u);
                    }
                    lv_loadprofile.Columns.Add(s + u, 100);
                    
                } 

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
            this.tab_Read.Text = "Billing Data";
            // 
            // TallenorMonthlyBillingDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Name = "TallenorMonthlyBillingDataForm";
            this.Text = "TallenorBillingDataForm";
            this.Load += new System.EventHandler(this.TallenorBillingDataForm_Load);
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
