/*
 * Adapts the inherited load profile reader to Mars meters. Column headers, channel rows and data
 * cells are built only for capture objects from Global.CapObjIndex onward whose OBIS code the Mars
 * load-profile setup in SmartSetXML accepts. InitColumns, LoadCaptureChannel and FillListView
 * override base hooks, and each applies that same filter. Two status columns are decoded into a
 * comma-separated list of flag names, taken from the low 13 bits of a 32-bit value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms.DbAcs;
using SmartSet.Forms.TUNA;
using SmartSet.XML;


namespace SmartSet.Forms.Mars.Read
{
    /// <summary>
    /// MarsReadLoadProfileForm
    /// </summary>
    public class MarsReadLoadProfileForm : Forms.Read.Amber.AmberReadLoadProfileForm
    {
        public MarsReadLoadProfileForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="_loadprofile">_loadprofile</param>
        /// <param name="_dlmsOper">_dlmsOper</param>
        public MarsReadLoadProfileForm(LoadProfileExtend _loadprofile, DLMSOperator _dlmsOper)
            : base(_loadprofile, _dlmsOper)
        {
            InitializeComponent();
            // Channel checkboxes are switched off after base construction, so channels can't be
            // deselected in the list.
            lv_channel.CheckBoxes = false;
        }

        /// <summary>
        /// Init Description Columns
        /// </summary>
        protected override void InitColumns()
        {
            //Init Columns
            lv_loadprofile.Columns.Clear();
            lv_loadprofile.Columns.Add("NO.", 40);
            // A "Date Time" column exists only when CapObjIndex > 0; FillListView adds the parsed
            // date from column 0 under the same condition.
            if (Global.CapObjIndex > 0)
            {
                lv_loadprofile.Columns.Add("Date Time", 140);
            }
            SmartMarsConfig smartConfig = SmartSetXML.GetInstant().MarsConfig;
            if (this.loadprofile != null && this.loadprofile.DefCaptureObjects != null)
            {
                for (int i = Global.CapObjIndex; i < this.loadprofile.DefCaptureObjects.Count; i++)
                {
                    DefineCaptureObject def = this.loadprofile.DefCaptureObjects[i];
                    if (smartConfig._LoadProfileSetup.IsCaptureObisExits(def.OBISCode))
                    {
                        // The header uses the OBIS description, falling back to the raw OBIS code
                        // when no description is found.
                        string des = GetOBISDescription(def.OBISCode, Convert.ToUInt16(def.ClassID), Convert.ToSByte(def.AttributeID));
                        if (des == "")
                        {
                            des = def.OBISCode;
                        }
                        string unit = DbAcsClass.GetUnit(this.loadprofile.DefCaptureObjects[i].UnitID);
                        if (!string.IsNullOrEmpty(unit))
                        {
                            // A non-empty unit is bracketed and appended to the name; an empty
                            // unit adds nothing.
                            unit = Global.Bracketed(unit);
                        }
                        lv_loadprofile.Columns.Add(des + unit, 100);
                    }
                }
            }
        }

        /// <summary>
        /// LoadCaptureChannel
        /// </summary>
        protected override void LoadCaptureChannel()
        {
            //Channel List
            lv_channel.Items.Clear();
            if (loadprofile != null && loadprofile.CaptureObjects != null)
            {
                SmartMarsConfig smartConfig = SmartSetXML.GetInstant().MarsConfig;
                for (int i = Global.CapObjIndex; i < loadprofile.CaptureObjects.Count; i++)
                {
                    CaptureObject co = loadprofile.CaptureObjects[i];
                    if (smartConfig._LoadProfileSetup.IsCaptureObisExits(co.OBIS))
                    {
                        ListViewItem lvi = new ListViewItem();
                        lvi.Checked = true;
                        // Numbering counts only accepted channels, so the shown number can differ
                        // from the capture index; Tag keeps the original index i.
                        lvi.Text = (lv_channel.Items.Count + 1).ToString();
                        lvi.SubItems.Add(Common.Common.Hex2OBISCode(co.OBIS));
                        string des = GetOBISDescription(co.OBIS, co.ClassId, co.AttributeIndex);
                        lvi.SubItems.Add(des);
                        lvi.Tag = i;
                        lv_channel.Items.Add(lvi);
                    }
                }
                // Select-all is checked whenever any capture object exists, even if the filter
                // accepted none of them.
                ck_sel.Checked = (loadprofile.CaptureObjects.Count > 0);
            }
        }

        /// <summary>
        /// FillListView
        /// </summary>
        /// <param name="list">list</param>
        /// <param name="defcapobj">defcapobj</param>
        protected override void FillListView(List<List<CapturePoint>> list, List<DefineCaptureObject> defcapobj)
        {
            if (list != null)
            {
                lv_loadprofile.Items.Clear();
                SmartMarsConfig smartConfig = SmartSetXML.GetInstant().MarsConfig;

                // The row count is the entry count of column 0; every column list must have at
                // least that many entries because list[j][i] is read for each of them.
                for (int i = 0; i < list[0].Count; i++)
                {
                    ListViewItem lvi = new ListViewItem();
                    lvi.Text = (i + 1).ToString();
                    if (Global.CapObjIndex > 0)
                    {
                        lvi.SubItems.Add(Global.ParseDate(list[0][i].Value));
                    }
                    for (int j = Global.CapObjIndex; j < list.Count; j++)
                    {
                        // Cells are added only for accepted OBIS codes, the same filter
                        // InitColumns uses for its headers.
                        if (smartConfig._LoadProfileSetup.IsCaptureObisExits(defcapobj[j].OBISCode))
                        {
                            if (defcapobj.Count > j)
                            {
                                lvi.SubItems.Add(ParseScaleUnit(list[j][i].Value, defcapobj[j]));
                            }
                            else
                            {
                                lvi.SubItems.Add(list[j][i].Value);
                            }
                        }
                    }
                    // When CapObjIndex > 1, one more cell is appended at the end, holding column 1
                    // parsed as a status by Global.ParseStatus.
                    if (Global.CapObjIndex > 1 && list.Count > 1)
                    {
                        lvi.SubItems.Add(Global.ParseStatus(list[1][i].Value, defcapobj[1].OBISCode));
                    }
                    lv_loadprofile.Items.Add(lvi);
                }
            }
        }

        /// <summary>
        /// ParseScaleUnit
        /// </summary>
        /// <param name="value">value</param>
        /// <param name="defineCaptureObject">defineCaptureObject</param>
        /// <returns>string</returns>
        protected virtual string ParseScaleUnit(string value, DefineCaptureObject defineCaptureObject)
        {
            // For two status OBIS codes, the value is parsed as an unsigned decimal and expanded
            // to 32 bits, most significant bit first; characters 19 to 31 are the low 13 bits,
            // e.g. 96 gives "Power up,Power down,". Other codes, and empty values, are returned
            // unchanged.
            if (defineCaptureObject.OBISCode == "0000600A01FF" || defineCaptureObject.OBISCode == "0000600A03FF")
            {
                if (!string.IsNullOrEmpty(value))
                {
                    string binary = ConvertToBitString((uint)uint.Parse(value));
                    return GetMarsStatus(binary.Substring(19, 13));
                }
            }
            return value;
        }

        /// <summary>
        /// GetMarsStatus
        /// </summary>
        /// <param name="status">status</param>
        /// <returns>string</returns>
        private string GetMarsStatus(string status)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            if (!string.IsNullOrEmpty(status))
            {
                // Walks from the last character (bit 0) upward, so names come out in increasing
                // bit order; each set bit adds its name and a comma, and bits 2 and 4 add just
                // ",".
                for (int i = status.Length - 1; i >= 0; i--)
                {
                    if (status[i] == '1')
                    {
                        sb.Append(GetProfileStatusBitDescription(status.Length - i - 1));
                        sb.Append(",");
                    }
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// GetProfileStatusBitDescription
        /// </summary>
        /// <param name="bit">bit</param>
        /// <returns>string</returns>
        protected virtual string GetProfileStatusBitDescription(int bit)
        {
            // Bits 0 to 12 map to names; bits 2 and 4, and any bit above 12, give "".
            switch (bit)
            {
                case 0:
                    return "Critical error";
                case 1:
                    return "Clock invalid";
                case 2:
                    return "";
                case 3:
                    return "Daylight saving";
                case 4:
                    return "";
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



        /// <summary>
        /// ConvertToBitString
        /// </summary>
        /// <param name="value">value</param>
        /// <returns>32 character bit string, most significant bit first</returns>
        public static string ConvertToBitString(uint value)
        {
            // Tests the top bit and shifts left 32 times, giving exactly 32 characters, e.g. 5
            // gives 29 zeros followed by "101".
            System.Text.StringBuilder ss = new System.Text.StringBuilder();
            for (int i = 0; i < 32; i++)
            {
                if ((value & (uint)0x80000000) == 0x80000000)
                {
                    ss.Append("1");
                }
                else
                {
                    ss.Append("0");
                }
                value = value << 1;
            }

            return ss.ToString();
        }

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer code here only sets the form size, name and title; all controls come from the
        /// base form.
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
            // MarsReadLoadProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(636, 522);
            this.Name = "MarsReadLoadProfileForm";
            this.Text = "MarsReadLoadProfileForm";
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

        #endregion

    }
}
