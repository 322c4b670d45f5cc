/*
 * Shows one snapshot of the instantaneous profile as an Id / Name / Value list on a tab page, and
 * can export that list. The Read button runs ReadMarsInstantaneousProfile between Global.Start and
 * Global.End. That method asks the injected profile object to fetch entries over the injected DLMS
 * operator. When the fetch succeeds, ShowInstantaneousProfile reports the count and rebuilds the
 * rows through InitListView. The Load handler also fills the list from whatever data the profile
 * already holds. With the parameterless constructor both fields stay null, so reading does nothing
 * and the list stays empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using SmartSet.Forms.TUNA;
using BLL;
using SmartSet.XML;
using SmartSet.Forms.Read;
using Melsazo.DLMS;





namespace SmartSet.Forms.Mars.Read
{
    /// <summary>
    /// MarsInstanteParameter
    /// </summary>
    public class MarsInstantaneousProfileForm : TabPageForm
    {
        #region 成員變量

        /// <summary>
        /// meter communication par
        /// </summary>
        private MeterClass meter;

        /// <summary>
        /// dlms operator
        /// </summary>
        private DLMSOperator dlmsOper;

        /// <summary>
        /// Instantaneous profile
        /// </summary>
        private TunaLoadProfileClass instantaneousProfile;

        /// <summary>
        /// Instantaneous profile entry count
        /// </summary>
        protected int billingCount = 0;

        #endregion

        #region 構造函數

        /// <summary>
        /// Parameterless constructor: the profile and operator stay null, so every read or fill
        /// below skips its work.
        /// </summary>
        public MarsInstantaneousProfileForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// MarsInstantaneousProfileForm
        /// </summary>
        /// <param name="_loadprofile">_loadprofile</param>
        /// <param name="_dlmsOper">_dlmsOper</param>
        public MarsInstantaneousProfileForm(TunaLoadProfileClass _loadprofile, DLMSOperator _dlmsOper)
        {
            InitializeComponent();
            // The profile object is shared, not rebuilt: GetProfileList fills its lists in place,
            // and InitListView reads them from this same reference.
            instantaneousProfile = _loadprofile;
            dlmsOper = _dlmsOper;
        }

        #endregion


        #region Event From

        /// <summary>
        /// btn_read_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            // Progress and the IsReadProfile flag are raised before the read; the finally block
            // restores both and calls Global.End even when reading throws.
            UpdateProgress(1);
            Global.IsReadProfile = true;

            try
            {
                ReadMarsInstantaneousProfile();
            }
            catch (Exception ex)
            {
                // Read failures end up as an error status line instead of escaping the click
                // handler.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
                Global.IsReadProfile = false;
                UpdateProgress(0);
            }
        }

        /// <summary>
        /// ReadMarsInstantaneousProfile
        /// </summary>
        private void ReadMarsInstantaneousProfile()
        {
            if (instantaneousProfile != null && dlmsOper != null)
            {
                // The two bounds use the same "FFFF"/"FF" date fields and differ only in time,
                // running from 0:0:0 to 23:59:59.
                CustomDateTime start = new CustomDateTime("FFFF", "FF", "FF", "FF", "0", "0", "0");
                CustomDateTime end = new CustomDateTime("FFFF", "FF", "FF", "FF", "23", "59", "59");
                // The view is rebuilt only when GetProfileList returns true; on false the rows
                // from an earlier read stay on screen.
                if (instantaneousProfile.GetProfileList(dlmsOper, start, end, 2))
                {
                    ShowInstantaneousProfile();
                }
            }
        }

        /// <summary>
        /// show ProfileParam
        /// </summary>
        private void ShowInstantaneousProfile()
        {
            if (instantaneousProfile != null)
            {
                if (instantaneousProfile.profilelists != null && instantaneousProfile.profilelists.Count > 0)
                {
                    // profilelists holds one list per capture object, so the entry count reported
                    // is the length of the first capture column.
                    this.billingCount = instantaneousProfile.profilelists[0].Count;
                    ShowStatusText("Instantaneous profile count | " + this.billingCount.ToString());
                }
                else
                {
                    ShowStatusText("Instantaneous profile | 0");
                }
                // Clearing must come first because InitListView numbers each row from the current
                // item count; without it new rows would be appended after the old ones and
                // numbered from there.
                lv_Instantaneous.Items.Clear();
                InitListView(this.instantaneousProfile);
            }
        }

        /// <summary>
        /// InitListView
        /// </summary>
        /// <param name="profileObj">profileObj</param>
        private void InitListView(TunaLoadProfileClass profileObj)
        {
            // Rows come from DefCaptureObjects when there are any, otherwise from
            // definedCapObjList; in both cases row i shows the first entry of profilelists[i], so
            // the value lists must be in the same order as the capture objects.
            if (profileObj != null && profileObj.DefCaptureObjects.Count > 0)
            {
                for (int param_index = 0; param_index < profileObj.DefCaptureObjects.Count; param_index++)
                {
                    DefineCaptureObject def = profileObj.DefCaptureObjects[param_index];

                    ListViewItem lvi = new ListViewItem();
                    // Id is 1-based and follows the rows already in the list, e.g. with 3 rows
                    // present the new row gets "4".
                    lvi.Text = (this.lv_Instantaneous.Items.Count + 1).ToString();
                    string des = GetDescription(def);
                    lvi.SubItems.Add(des);
                    // With no profile data the value cell is still added as "", so every row keeps
                    // three cells to match the three columns.
                    if (profileObj.profilelists.Count > 0)
                    {
                        // Three OBIS codes carry octet-string time, date and date-time values;
                        // these are parsed by the Global helpers and joined into "H:M:S", "Y-M-D"
                        // and "Y-M-D H:M:S" text.
                        if (def.OBISCode == "0100000901FF")
                        {
                            CustomTime t = Global.OctStringToCustomTime(profileObj.profilelists[param_index][0].Value.ToString());
                            lvi.SubItems.Add(t.Hour + ":" + t.Minute + ":" + t.Second);
                        }
                        else if (def.OBISCode == "0100000902FF")
                        {
                            CustomDate date = Global.OctStringToCustomDate(profileObj.profilelists[param_index][0].Value.ToString());
                            lvi.SubItems.Add(date.Year + "-" + date.Month + "-" + date.DayofMonth);
                        }
                        else if (def.OBISCode == "000060020CFF")//mars parameter | time
                        {
                            CustomDateTime dateTime = Global.OctStringToCustomDateTime(profileObj.profilelists[param_index][0].Value.ToString());
                            lvi.SubItems.Add(dateTime.Year + "-" + dateTime.Month + "-" + dateTime.Dayofmonth + " " + dateTime.Hour + ":" + dateTime.Minute + ":" + dateTime.Seconds);
                        }
                        else if (def.OBISCode == "0000600100FF" || def.OBISCode == "0000600101FF")
                        {
                            // For these two OBIS codes the octet string is converted to text only
                            // when the global meter type is Mars; for other meter types the raw
                            // value is shown.
                            if (Global.metertype == EN_MeterType.Mt_Mars)
                            {
                                lvi.SubItems.Add(Global.OctetStringToString(profileObj.profilelists[param_index][0].Value.ToString()));
                            }
                            else
                            {
                                lvi.SubItems.Add(profileObj.profilelists[param_index][0].Value.ToString());
                            }
                        }
                        else
                        {
                            lvi.SubItems.Add(profileObj.profilelists[param_index][0].Value.ToString());
                        }
                    }
                    else
                    {
                        lvi.SubItems.Add("");
                    }
                    this.lv_Instantaneous.Items.Add(lvi);
                }
            }
            else if (profileObj != null && profileObj.definedCapObjList.Count > 0)
            {
                // Fallback path: the row name comes straight from the entry's own name, with no
                // prefix lookup.
                for (int param_index = 0; param_index < profileObj.definedCapObjList.Count; param_index++)
                {
                    CaptureObjectEx cap = profileObj.definedCapObjList[param_index];
                    System.Windows.Forms.ListViewItem lvi = new ListViewItem();
                    lvi.Text = (this.lv_Instantaneous.Items.Count + 1).ToString();
                    lvi.SubItems.Add(cap.name);
                    if (profileObj.profilelists.Count > 0)
                    {
                        lvi.SubItems.Add(profileObj.profilelists[param_index][0].Value.ToString());
                    }
                    else
                    {
                        lvi.SubItems.Add("");
                    }
                    this.lv_Instantaneous.Items.Add(lvi);
                }
            }
            // Widths are fitted to the header text after every rebuild, including when no rows
            // were added.
            lv_Instantaneous.AutoResizeColumns(ColumnHeaderAutoResizeStyle.HeaderSize);
        }

        /// <summary>
        /// GetDescription
        /// </summary>
        /// <param name="cap">cap</param>
        /// <returns>string</returns>
        private string GetDescription(DefineCaptureObject cap)
        {
            // The name is found by prefix match: the first definedCapObjList entry whose obis
            // starts the capture object's OBIS code wins, so an earlier, shorter obis hides a
            // longer one listed after it; "" when nothing matches or the list is empty.
            if (this.instantaneousProfile != null && this.instantaneousProfile.definedCapObjList != null && this.instantaneousProfile.definedCapObjList.Count > 0)
            {
                foreach (CaptureObjectEx c in this.instantaneousProfile.definedCapObjList)
                {
                    if (cap.OBISCode.StartsWith(c.obis))
                    {
                        return c.name;
                    }
                }
            }
            return "";
        }


        private void MarsInstantaneousProfileForm_Load(object sender, EventArgs e)
        {
            // This form only reads: the Set button is hidden and the Read button takes its place,
            // then the list is filled from any data the profile already holds.
            this.btn_Set.Visible = false;
            this.btn_read.Location = this.btn_Set.Location;
            InitListView(this.instantaneousProfile);
        }

        #endregion

        #region Methods


        /// <summary>
        /// btnExport_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void btnExport_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                // The exporter reports progress through onDelegateProgress and writes the list
                // view contents.
                ExportExcelClass exclar = new ExportExcelClass(onDelegateProgress); 
                // A success message is shown only when the export call returns true; exceptions
                // become an error status, and Global.End runs in every case.
                if (exclar.ExportListViewToExcelorCSVorTXT(lv_Instantaneous, "Instantaneous Parameter"))
                {
                    ShowStatusText("Instantaneous Parameter export OK");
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

        #endregion

        #region Windows Form Designer generated code

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ListView lv_Instantaneous;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.Button btnExport;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Adds the Export button to panel1 and a three-column details ListView docked over the tab
        /// page; also wires the Read click, Export click and Load handlers.
        /// </summary>
        private void InitializeComponent()
        {
            this.lv_Instantaneous = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnExport = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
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
            // tabPage1
            // 
            this.tabPage1.BackColor = System.Drawing.Color.Transparent;
            this.tabPage1.Controls.Add(this.lv_Instantaneous);
            this.tabPage1.Text = "Instantaneous Parameter";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // lv_Instantaneous
            // 
            this.lv_Instantaneous.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader4});
            this.lv_Instantaneous.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_Instantaneous.GridLines = true;
            this.lv_Instantaneous.Location = new System.Drawing.Point(3, 3);
            this.lv_Instantaneous.Name = "lv_Instantaneous";
            this.lv_Instantaneous.Size = new System.Drawing.Size(636, 484);
            this.lv_Instantaneous.TabIndex = 0;
            this.lv_Instantaneous.UseCompatibleStateImageBehavior = false;
            this.lv_Instantaneous.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Id";
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Name";
            this.columnHeader2.Width = 109;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Value";
            this.columnHeader4.Width = 121;
            // 
            // btnExport
            // 
            this.btnExport.Location = new System.Drawing.Point(10, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(111, 38);
            this.btnExport.TabIndex = 5;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // MarsInstantaneousProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(650, 565);
            this.Name = "MarsInstantaneousProfileForm";
            this.Text = "MarsInstantaneousProfileForm";
            this.Load += new System.EventHandler(this.MarsInstantaneousProfileForm_Load);
            this.panel1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

    }
}
