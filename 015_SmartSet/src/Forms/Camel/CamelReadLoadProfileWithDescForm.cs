/*
 * Turns load-profile readings from a meter into a list view and a CSV table. In each, rows are
 * capture objects and columns are capture points. A class 7 attribute 2 object that has a detail
 * list, and attribute 0 of class 3 or class 4, are split into several rows. FillListView builds
 * titles and values in one call. The other path builds ProfileDataTitleList (InitProfileDataTitle)
 * and ProfileDataList (AnalysisProfileData), then InitColumns and DisplayProfileData paint them
 * through Invoke. Title builders and value builders must emit entries in the same order and count,
 * because values are placed by running row index. Saving writes one database record per cell under
 * a shared insert time; loading rebuilds rows by column title and columns by insert/meter time
 * pairs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AuthorizeDBAccess;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Forms.DbAcs;
using SmartSet.Forms.Opal;
using SmartSet.Forms.Read;
using DAL;
using Utils;

namespace SmartSet.Forms.Camel
{
    /// <summary>
    /// Windows Forms load-profile view that lists each capture object with its description and
    /// unit. Capture objects whose values nest other objects (a class 7 buffer, or attribute 0 of
    /// class 3 or 4) are spread over several rows. Rows are captured objects and columns are
    /// capture points; with Global.IsInitColumnsByItems set the point numbers head a "No" row
    /// instead of the columns.
    /// </summary>
    public class CamelReadLoadProfileWithDescForm : CamelReadLoadProfileNoResetNoCaptureWithDBForm
    {
        /// <summary>
        /// Designer container released in Dispose; it is only disposed when not null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        public CamelReadLoadProfileWithDescForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base constructor receives the profile, the DLMS operator and the reset/capture flags
        /// and runs before this body, so InitializeComponent here only adjusts what the base set
        /// up.
        /// </summary>
        public CamelReadLoadProfileWithDescForm(LoadProfileExtend _loadprofile, BLL.DLMSOperator _dlmsOper, bool isShowReset, bool isShowCapture)
            : base(_loadprofile, _dlmsOper, isShowReset, isShowCapture)
        {
            InitializeComponent();
        }

        /// <summary>
        /// Builds the list view in two passes. The first pass adds one title row per selected
        /// capture object (one per expanded field for a nested or attribute 0 object, then no
        /// "Description" row), plus a "Description" row where value descriptions exist. The second pass
        /// appends one sub-item per capture point to those rows, so both passes must emit rows in
        /// the same order and count.
        /// </summary>
        protected override void FillListView(List<List<BLL.CapturePoint>> list, List<BLL.DefineCaptureObject> defcapobj)
        {
            // Outside column-per-point mode the rows of an earlier display are cleared first; in
            // both modes the title rows built next are the rows the value pass fills.
            if (!Global.IsInitColumnsByItems)
            {
                lv_loadprofile.Items.Clear();
            }
            if (loadprofile != null && loadprofile.DefCaptureObjects != null)
            {
                // Titles start at Global.CapObjIndex, so objects before that index get no row;
                // InitProfileDataTitle uses the same start, keeping the two title builders alike.
                for (int i = Global.CapObjIndex; i < loadprofile.DefCaptureObjects.Count; i++)
                {
                    BLL.DefineCaptureObject defcapobj_i = loadprofile.DefCaptureObjects[i];
                    // The description falls back in three steps: the capture-object detail's
                    // Description, then the OBIS description lookup, then the raw OBIS code, so a
                    // title is never empty.
                    string description = "";
                    SmartSet.Forms.Opal.CaptureObjDetail capobjdetail1 = GetCaptureObjDetail(defcapobj_i.OBISCode, defcapobj_i.ClassID, defcapobj_i.AttributeID);
                    if (capobjdetail1 != null)
                    {
                        description = capobjdetail1.Description;
                    }
                    if (description == "")
                    {
                        description = GetOBISDescription(defcapobj_i.OBISCode, Convert.ToUInt16(defcapobj_i.ClassID), Convert.ToSByte(defcapobj_i.AttributeID));
                    }
                    if (description == "")
                    {
                        description = defcapobj_i.OBISCode;
                    }
                    // The unit name is looked up by UnitID and bracketed only when non-empty; it
                    // is appended to plain titles only, never to expanded sub-titles.
                    string unit = DbAcsClass.GetUnit(loadprofile.DefCaptureObjects[i].UnitID);
                    if (unit.CompareTo("") != 0)
                    {
                        unit = Global.Bracketed(unit);
                    }
                    // Unselected objects get no title row, but they can still get a "Description"
                    // row below when value descriptions exist.
                    if (GetIsSelectObj(defcapobj_i))
                    {
                        List<string> subTitles = new List<string>();
                        // The nested-object expansion is tried first, then the attribute 0
                        // expansion; whichever succeeds fills subTitles, and the continue skips
                        // the "Description" row for this object, as the value pass also does.
                        if (InitCamelRowOfCaptureObjDetail(defcapobj_i, subTitles)
                            || InitCamelRowWhenAttr0(Convert.ToUInt16(defcapobj_i.ClassID), Convert.ToSByte(defcapobj_i.AttributeID), description, subTitles))
                        {
                            foreach (string subTitle in subTitles)
                            {
                                lv_loadprofile.Items.Add(subTitle);
                            }
                            continue;
                        }
                        // Plain objects get one row titled description plus bracketed unit, for
                        // example "Voltage[V]" if Bracketed wraps the unit that way.
                        ListViewItem item0 = new ListViewItem();
                        item0.Text = description + unit;
                        lv_loadprofile.Items.Add(item0);
                    }
                    // A separate "Description" row follows the object's row when its detail
                    // defines value descriptions; the value pass fills it with
                    // GetValueDescription.
                    if (capobjdetail1 != null && capobjdetail1.ValueDescriptions != null && capobjdetail1.ValueDescriptions.Count > 0)
                    {
                        ListViewItem item2 = new ListViewItem();
                        item2.Text = "Description";
                        lv_loadprofile.Items.Add(item2);
                    }
                }
            }
            // Value pass: list is indexed [object k][point j], so list[0].Count is the number of
            // capture points, and each point becomes one new sub-item on each row.
            if (list != null && defcapobj != null)
            {
                for (int j = 0; j < list[0].Count; j++)
                {
                    // The limit does not depend on j, so with more than 4095 points the method
                    // shows the message and returns on the first point, leaving only the title
                    // rows.
                    if (list[0].Count > 4095)
                    {
                        MessageBox.Show("The maximum number of display item in smartset is 4095,please read them separately");
                        return;
                    }
                    // The row index restarts for each point; in column-per-point mode row 0 is the
                    // "No" header, so values start at row 1.
                    int index = 0;
                    if (Global.IsInitColumnsByItems)
                    {
                        index = 1;
                    }

                    for (int k = 0; k < list.Count; k++)
                    {
                        #region normal capture point

                        string value = list[k][j].Value;
                        // Objects past the end of defcapobj get no cell, so their values are
                        // dropped for every point.
                        if (defcapobj.Count > k)
                        {
                            SmartSet.Forms.Opal.CaptureObjDetail capobjdetail = GetCaptureObjDetail(defcapobj[k].OBISCode, defcapobj[k].ClassID, defcapobj[k].AttributeID);
                            // When the detail names a string format, the matching parser's Encode
                            // result replaces the raw value; a null parser or a null result keeps
                            // the raw text.
                            if (capobjdetail != null && capobjdetail.strFormat != StrFormat.sf_None)
                            {
                                IParse ip = Global.GetParseClass(capobjdetail.strFormat);
                                if (ip != null)
                                {
                                    object obj = ip.Encode(value);
                                    if (obj != null)
                                    {
                                        value = obj.ToString();
                                    }
                                }
                            }

                            // Only selected objects get value cells, mirroring the title pass; the
                            // helpers advance index by as many rows as they fill.
                            if (GetIsSelectObj(defcapobj[k]))
                            {
                                if (FillListViewOfCaptureObjDetail(defcapobj[k], ref index, value) ||
                                    FillListViewWhenAttr0(Convert.ToUInt16(defcapobj[k].ClassID), Convert.ToSByte(defcapobj[k].AttributeID), ref index, value))
                                {
                                    // Skipping here also skips the "Description" cell, matching
                                    // the title pass, which emits no "Description" row for
                                    // expanded objects.
                                    continue;
                                }
                                // Plain objects get one cell, formatted by LoadProfile_ParseValue
                                // from OBIS, class and attribute.
                                lv_loadprofile.Items[index++].SubItems.Add(LoadProfile_ParseValue(defcapobj[k].OBISCode, defcapobj[k].ClassID, defcapobj[k].AttributeID, value));
                            }
                            if (capobjdetail != null && capobjdetail.ValueDescriptions != null && capobjdetail.ValueDescriptions.Count > 0)
                            {
                                // The description cell shows the text that GetValueDescription
                                // maps the (possibly encoded) value to.
                                lv_loadprofile.Items[index++].SubItems.Add(capobjdetail.GetValueDescription(value));
                            }
                        }
                        #endregion
                    }
                }
            }
        }

        /// <summary>
        /// Fills one row per field of a nested class 7 attribute 2 object, consuming pipe-separated
        /// fields of srcValue from the left. It returns true when the object was handled and false
        /// when the caller should treat the value as plain. It must walk lstDetailObj in the same
        /// order as InitCamelRowOfCaptureObjDetail adds titles.
        /// </summary>
        protected bool FillListViewOfCaptureObjDetail(BLL.DefineCaptureObject capobj, ref int index, string srcValue)
        {
            // With nested handling switched off the caller falls through to the attribute 0 check
            // and then the plain cell.
            if (!Global.bDealCaptureObjsInCaptureObj)
            {
                return false;
            }

            if (Convert.ToInt32(capobj.ClassID) == 7 && Convert.ToInt32(capobj.AttributeID) == 2)
            {

                #region do as same as AnalysisProfileDataOfCaptureObjDetail
                if (loadprofile.lstCaptureObjectDetail != null && loadprofile.lstCaptureObjectDetail.Count > 0)
                {
                    CaptureObjsInCaptureObj currentCaptureObjs = null;
                    // The loop does not break, so if several entries share the OBIS code the last
                    // one with a non-empty detail list is used.
                    foreach (CaptureObjsInCaptureObj item in loadprofile.lstCaptureObjectDetail)
                    {
                        if (item.mainObj.OBIS == capobj.OBISCode &&
                            item.lstDetailObj != null && item.lstDetailObj.Count > 0)
                        {
                            currentCaptureObjs = item;
                        }
                    }
                    if (currentCaptureObjs != null)
                    {
                        GetOBISDescription(capobj.OBISCode, Convert.ToUInt16(capobj.ClassID), Convert.ToSByte(capobj.AttributeID));

                        int i = 0;
                        string s = "";
                        foreach (var item in currentCaptureObjs.lstDetailObj)
                        {
                            if (i >= currentCaptureObjs.lstDetailObj.Count)
                                break;

                            // An attribute 0 detail object takes several fields: 4 for class 3, 6
                            // for class 4, 1 otherwise, rejoined with a trailing "|". For example,
                            // "A|B|C|D|E" with a class 3 child gives s = "A|B|C|D|" and leaves "E"
                            // for the next child.
                            if (item.AttributeIndex == 0)
                            {
                                int attributCount = 1;
                                switch (item.ClassId)
                                {
                                    case 3:
                                        attributCount = 4;
                                        break;
                                    case 4:
                                        attributCount = 6;
                                        break;
                                }
                                s = string.Empty;
                                for (int j = 0; j < attributCount; j++)
                                {
                                    // IndexOf must be above zero, so a remainder that starts with
                                    // "|" or has no separator is taken whole and srcValue becomes
                                    // empty; the Trim drops leading and trailing pipes of what is
                                    // left.
                                    if (srcValue.IndexOf("|") > 0)
                                    {
                                        s += srcValue.Substring(0, srcValue.IndexOf("|"));
                                        srcValue = srcValue.Substring(srcValue.IndexOf("|") + 1).Trim('|');
                                    }
                                    else
                                    {
                                        s += srcValue.Substring(0);
                                        srcValue = string.Empty;
                                    }
                                    s += "|";
                                }
                            }
                            else
                            {
                                // Any other child consumes exactly one field, for example "1F4|E"
                                // gives s = "1F4" and leaves "E".
                                if (srcValue.IndexOf("|") > 0)
                                {
                                    s = srcValue.Substring(0, srcValue.IndexOf("|"));
                                    srcValue = srcValue.Substring(srcValue.IndexOf("|") + 1).Trim('|');
                                }
                                else
                                {
                                    s = srcValue.Substring(0);
                                    srcValue = string.Empty;
                                }
                            }
                            i++;

                            // The clock (OBIS 0000010000FF, class 8 attribute 2) and a class 4
                            // attribute 5 capture time are octet strings and are turned into
                            // date/time text instead of numbers.
                            if ((item.OBIS == "0000010000FF" && item.ClassId == 8 && item.AttributeIndex == 2) || (item.ClassId == 4 && item.AttributeIndex == 5))// CurrentDateTime Or EventAutoCaptureTime
                            {
                                s = Global.OctStringToDateTimeString(s);
                            }
                            else
                            {
                                // A class 3 or class 4 attribute 0 child is handed to
                                // FillListViewWhenAttr0, which fills its own 3 or 5 rows; continue
                                // skips the single-row add below.
                                if (FillListViewWhenAttr0(item.ClassId, item.AttributeIndex, ref index, s))
                                {
                                    continue;
                                }
                                try
                                {
                                    // Other fields are read as hexadecimal, for example "1F4"
                                    // becomes "500"; text that is not valid hex is kept unchanged.
                                    s = Convert.ToUInt64(s, 16).ToString();
                                }
                                catch
                                {

                                }
                            }
                            string description = LoadProfile_ParseValue(item.OBIS, item.ClassId.ToString(), item.AttributeIndex.ToString(), s);
                            // Each child field fills one row and advances index, matching one
                            // title from InitCamelRowOfCaptureObjDetail.
                            lv_loadprofile.Items[index++].SubItems.Add(description);

                        }
                        // True is returned even if srcValue ran out early; later children then
                        // receive empty text.
                        return true;
                    }
                    return false;
                }
                return false;
                #endregion
            }
            return false;
        }

        /// <summary>
        /// Expands attribute 0 of class 3 into 3 rows and of class 4 into 5 rows, matching the
        /// title counts from InitCamelRowWhenAttr0. Other classes, or a non-zero attribute, return
        /// false with index unchanged.
        /// </summary>
        protected bool FillListViewWhenAttr0(ushort ClassID, sbyte AttributeID, ref int index, string srcValue)
        {
            if (AttributeID == 0)
            {
                // Doubled separators are collapsed before splitting, so "A||B" yields ["A","B"]
                // instead of an empty middle field.
                srcValue = srcValue.Replace("||", "|");
                string[] splitvalues = srcValue.Split('|');
                switch (ClassID)
                {
                    case 3:
                        // With scaler/unit display on, the rows show logical name, scaled value
                        // with unit name, and "(scaler,unit)".
                        if (Global.bProfileShowValueWithScalerUnit)
                        {
                            if (splitvalues.Length >= 1)
                            {
                                string obis = splitvalues[0];
                                // A logical name without a dot is treated as hex and converted to
                                // dotted OBIS form; one already containing "." is kept.
                                if (!obis.Contains("."))
                                    obis = Common.Common.Hex2OBISCode(obis);
                                lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 1 ? obis : "");
                            }
                            // Scaled value = hex value × 10^scaler, with the scaler as a signed
                            // byte. For example, value "3E8" (1000) with scaler "FE" (−2) gives
                            // "10.000" plus the unit name. It needs at least 4 fields.
                            lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 4 ? Convert.ToString((Convert.ToDouble(Convert.ToInt64(splitvalues[1], 16)) * Math.Pow(10, Convert.ToSByte(splitvalues[2], 16))).ToString("0.000")) + " " + Global.GetUnitName(Convert.ToByte(splitvalues[3], 16).ToString()) : "");
                            // The scaler is a signed byte, so "FE" shows as -2; the unit byte is
                            // converted from hex to a decimal string before GetUnitName, for
                            // example "1E" becomes "30".
                            lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(splitvalues[2], 16), Global.GetUnitName(Convert.ToByte(splitvalues[3], 16).ToString())) : "");
                        }
                        else
                        {
                            // Without scaler display the logical name is shown as received and the
                            // value is hex read as a signed 64-bit number, so "3E8" shows "1000"
                            // and "FFFFFFFFFFFFFFFF" shows "-1".
                            lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 1 ? splitvalues[0] : "");
                            lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 2 ? Convert.ToInt64(splitvalues[1], 16).ToString() : "");
                            lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(splitvalues[2], 16), Global.GetUnitName(Convert.ToByte(splitvalues[3], 16).ToString())) : "");
                        }
                        break;
                    // Class 4 adds the status field (shown unchanged) and the capture time field
                    // to the three register rows.
                    case 4:
                        if (Global.bProfileShowValueWithScalerUnit)
                        {
                            if (splitvalues.Length >= 1)
                            {
                                string logicalName = splitvalues[0];
                                if (!logicalName.Contains("."))
                                    logicalName = Common.Common.Hex2OBISCode(logicalName);
                                lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 1 ? logicalName : "");
                            }
                            lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 2 ? Convert.ToString((Convert.ToDouble(Convert.ToInt64(splitvalues[1], 16)) * Math.Pow(10, Convert.ToSByte(splitvalues[2], 16))).ToString("0.000")) + " " + Global.GetUnitName(Convert.ToByte(splitvalues[3], 16).ToString()) : "");
                            lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(splitvalues[2], 16), Global.GetUnitName(Convert.ToByte(splitvalues[3], 16).ToString())) : "");
                            lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 5 ? splitvalues[4] : "");
                            // The capture time field is an octet string, decoded to a custom
                            // date/time and then formatted as text.
                            lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 6 ? Global.CustomDateTimeToDateTimeFormatString(Global.OctStringToCustomDateTime(splitvalues[5])) : "");
                        }
                        else
                        {
                            lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 1 ? splitvalues[0] : "");
                            lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 2 ? Convert.ToInt64(splitvalues[1], 16).ToString() : "");
                            lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(splitvalues[2], 16), Global.GetUnitName(Convert.ToByte(splitvalues[3], 16).ToString())) : "");
                            lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 5 ? splitvalues[4] : "");
                            lv_loadprofile.Items[index++].SubItems.Add(splitvalues.Length >= 6 ? Global.CustomDateTimeToDateTimeFormatString(Global.OctStringToCustomDateTime(splitvalues[5])) : "");
                        }
                        break;
                    default:
                        // Unknown classes add nothing and return false, so the caller adds the
                        // plain value in a single row.
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Saves every column except column 0 (the "No" header) as one reading. All rows share a
        /// single InsertDateTime, which later groups them as one batch per save. Nothing is saved,
        /// and nothing reported, unless column-per-point mode is on.
        /// </summary>
        protected override void SaveToDB()
        {
            string sought = string.Empty;
            if (Global.IsInitColumnsByItems)
            {
                // The confirmation count is the number of columns minus column 0, which is the
                // number of capture points shown.
                if (MessageBox.Show("Are you sure to save all datas to DB(Count:" + (lv_loadprofile.Columns.Count - 1).ToString() + ")", "Save To DB Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                // Every record written by this save shares this InsertDateTime, which LoadFromDB
                // later uses, with the meter time, to rebuild one column per point.
                DateTime InsertDateTime = DateTime.Now;
                string OBIS = loadprofile.OBIS;
                for (int i = 1; i < lv_loadprofile.Columns.Count; i++)
                {
                    int id = 0;
                    DateTime dt = DateTime.Now;
                    // If no row is titled "CLOCK" (any case) or exactly "Current date/time", row
                    // 1, the first row after "No", is used as the time row.
                    int timeIndex = 1;
                    for (int j1 = 0; j1 < lv_loadprofile.Items.Count; j1++)
                    {
                        if (lv_loadprofile.Items[j1].Text.ToUpper() == "CLOCK" || lv_loadprofile.Items[j1].Text == "Current date/time")
                        {
                            timeIndex = j1;
                            break;
                        }
                    }
                    try
                    {
                        // The whole cell text is parsed first; the second try parses only the
                        // first 19 characters (for example "2000-01-01 12:00:00" without a
                        // trailing suffix) and wins when it succeeds. If both fail, dt stays at
                        // the current time.
                        dt = Convert.ToDateTime(lv_loadprofile.Items[timeIndex].SubItems[i].Text);
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt = Convert.ToDateTime(lv_loadprofile.Items[timeIndex].SubItems[i].Text.Substring(0, 19));
                    }
                    catch
                    {
                    }

                    // Rows start at 1 to skip the "No" header, and rows with empty titles are not
                    // saved.
                    for (int j = 1; j < lv_loadprofile.Items.Count; j++)//each reg
                    {
                        if (!string.IsNullOrEmpty(lv_loadprofile.Items[j].Text))
                        {
                            // The row index is stored as the column id, which LoadFromDB sorts by,
                            // so rows keep their order.
                            id = j;
                            string title = lv_loadprofile.Items[j].SubItems[0].Text;
                            string colvalue = lv_loadprofile.Items[j].SubItems[i].Text;
                            // Each cell is one record, keyed by profile OBIS, insert time, row id,
                            // title and the meter serial number; its status is shown per cell.
                            bool status = accessDb.Insert_tb_LoadProfile(OBIS, InsertDateTime, id, title, colvalue, dt, dlmsOper.GetClassDLMS.SerialNumberInMeter);
                            sought = string.Format("{0} : {1} save {2}", title, colvalue, status ? "OK" : "failed");
                            ShowStatusText(sought, status ? en_state.en_normal : en_state.en_error);
                        }
                    }
                }

                ShowStatusText("Save to DB Finished!", en_state.en_normal);
            }
        }

        /// <summary>
        /// Asks for confirmation, replaces the list view with saved readings for this profile and
        /// meter, and builds one row per distinct column title and one column per distinct
        /// insert/meter time pair.
        /// </summary>
        protected override void LoadFromDB()
        {
            string sought = string.Empty;
            sought = "Are you sure to load datas from DB?";
            if (lv_loadprofile.Items.Count > 0)
            {
                sought += "\nIt will clear current datas in listview at first.";
            }
            DateTime startDT = DateTime.Now;
            DateTime endDT = DateTime.Now;
            bool isTotal = false;
            // When no time range is chosen the whole history is loaded, with isTotal set for the
            // queries.
            if (GetLoadFromDBTimeRange(ref startDT, ref endDT))
            {
                isTotal = false;
                sought += "\n\nStartTime:" + startDT.ToString("yyyy-MM-dd HH:mm:ss") + "  EndTime:" + endDT.ToString("yyyy-MM-dd HH:mm:ss");
            }
            else
            {
                isTotal = true;
                sought += "\n\nTime Range:Total";
            }
            if (MessageBox.Show(sought, "Load from DB Question", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
            {
                return;
            }

            lv_loadprofile.Items.Clear();

            // Distinct titles give the rows; with none, the load stops after clearing the list
            // view.
            DataSet ds = accessDb.QueryDistinctColTitle_tb_LoadProfile(loadprofile.OBIS, startDT, endDT, isTotal, dlmsOper.GetClassDLMS.SerialNumberInMeter);
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0)
            {
                ShowStatusText("Load datas from DB finished(Count:0)");
                return;
            }
            DataTable dtColTitle = ds.Tables[0];
            // Each distinct insert/meter time pair becomes one column, in the order the query
            // returns them.
            DataTable dtInsertMeterTime = accessDb.QueryDistinctInsertTimeMeterTime_tb_LoadProfile(loadprofile.OBIS, startDT, endDT, isTotal, dlmsOper.GetClassDLMS.SerialNumberInMeter).Tables[0];
            dtColTitle.DefaultView.Sort = "ColID asc";

            //init list view columns
            lv_loadprofile.Columns.Clear();
            // All matching records are fetched once and then searched in memory per cell.
            DataTable dtAll = accessDb.Query_tb_LoadProfile(loadprofile.OBIS, startDT, endDT, isTotal, dlmsOper.GetClassDLMS.SerialNumberInMeter).Tables[0];
            dtAll.DefaultView.Sort = "ColID asc";
            // In column-per-point mode a header column, one column per time pair and a "No" row
            // numbered 1..n are added before the data rows.
            if (Global.IsInitColumnsByItems)
            {
                lv_loadprofile.Columns.Add("", 60);
                foreach (DataRow item in dtInsertMeterTime.Rows)
                {
                    lv_loadprofile.Columns.Add("", 60);
                }
                ListViewItem lvItem = new ListViewItem();
                lvItem.Text = "No";
                for (int i = 1; i <= dtInsertMeterTime.Rows.Count; i++)
                {
                    lvItem.SubItems.Add(i.ToString());
                }
                lv_loadprofile.Items.Add(lvItem);
            }

            foreach (DataRow dr in dtColTitle.Rows)
            {
                int i = 0;
                ListViewItem item = new ListViewItem();
                ListViewItem itemtitle = new ListViewItem();
                bool b = false;
                foreach (DataRow row in dtInsertMeterTime.Rows)
                {
                    i++;
                    DateTime InsertTime = Convert.ToDateTime(row["InsertTime"].ToString());
                    DateTime MeterTime = Convert.ToDateTime(row["MeterTime"].ToString());
                    item.Text = dr["ColTitle"].ToString();
                    string sought1 = string.Empty;
                    // The filter finds the record for this title and time pair; apostrophes in the
                    // title are doubled so a title such as "it's" becomes 'it''s' in the filter.
                    string ss = string.Format("ColID={3} and ColTitle='{0}' and InsertTime='{1}' and MeterTime='{2}'", dr["ColTitle"].ToString().Replace("'", "''"), InsertTime, MeterTime, dr["ColID"].ToString());
                    var dt_ = dtAll.Select(ss);
                    // A missing record leaves an empty cell, which keeps every row the same width
                    // as the column list.
                    if (dt_ != null && dt_.Length != 0)
                    {
                        var s = dt_[0];
                        if (s != null && s["ColValue"] != null)
                        {
                            sought1 = s["ColValue"].ToString();
                            // A stored value with pipes came from an expanded register: 3 fields
                            // get a register header, 5 fields an extended-register header, placed
                            // in a row above the data row.
                            if (sought1.Contains("|"))
                            {
                                string[] Ss = sought1.Split('|');
                                if (Ss.Count() == 3)
                                {
                                    itemtitle.Text = "";
                                    itemtitle.SubItems.Add(" logical name |     value     | (scaler,unit)");
                                    b = true;
                                }
                                else if (Ss.Count() == 5)
                                {
                                    itemtitle.Text = "";
                                    itemtitle.SubItems.Add(" logical name |     value     | (scaler,unit) | status | capture time ");
                                    b = true;
                                }
                            }
                        }
                    }

                    item.SubItems.Add(sought1);
                    ShowStatusText("Load OK:" + MeterTime.ToString("yyyy-MM-dd HH:mm:ss"));

                }
                if (b)
                {
                    lv_loadprofile.Items.Add(itemtitle);
                }
                lv_loadprofile.Items.Add(item);
            }

            // Columns are sized to their content once all rows are in.
            lv_loadprofile.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            ShowStatusText("Load from DB Finished!(Count:" + lv_loadprofile.Items.Count.ToString() + ")", en_state.en_normal);
        }

        /// <summary>
        /// Builds the columns for points start..end-1 plus a header column. It may run off the UI
        /// thread, so every control access is marshalled with Invoke. The title rows from
        /// ProfileDataTitleList follow, in column-per-point mode after the "No" header row.
        /// </summary>
        protected override void InitColumns(int start, int end)
        {
            // Control access is wrapped in Invoke, which runs the delegate on the list view's
            // thread and waits for it to finish.
            lv_loadprofile.Invoke(new Action(() =>
            {
                lv_loadprofile.Columns.Clear();
                lv_loadprofile.Items.Clear();
            }
            ));
            // The header row is built off the list view and added only after all its sub-items
            // exist.
            ListViewItem headerItem = new ListViewItem();
            lv_loadprofile.Invoke(new Action(() =>
            {
                if (Global.IsInitColumnsByItems)
                {
                    lv_loadprofile.Columns.Add("    ", 100);
                    headerItem.Text = "No";
                }
                else
                {
                    lv_loadprofile.Columns.Add("No", 100);//add col index 0
                }
            }
            ));
            for (int i = start; i < end; i++)
            {
                if (Global.IsInitColumnsByItems)
                {
                    lv_loadprofile.Invoke(new Action(() =>
                    {
                        // Invoke is synchronous, so the captured loop variable is read before the
                        // loop advances.
                        lv_loadprofile.Columns.Add("    ", 40);//add col  i+1
                    }
                    ));

                    // Point numbers are 1-based, so start 0 and end 3 gives columns numbered 1, 2
                    // and 3.
                    headerItem.SubItems.Add((i + 1).ToString());
                }
                else
                {
                    lv_loadprofile.Invoke(new Action(() =>
                    {
                        lv_loadprofile.Columns.Add((i + 1).ToString(), 40);//add col  i+1
                    }
                ));
                }
            }
            if (Global.IsInitColumnsByItems)
            {
                lv_loadprofile.Invoke(new Action(() =>
                {
                    lv_loadprofile.Items.Add(headerItem);
                }
                ));
            }

            // One row per title follows, in the order DisplayProfileData fills them.
            foreach (string title in ProfileDataTitleList)
            {
                lv_loadprofile.Invoke(new Action(() =>
                {
                    lv_loadprofile.Items.Add(title);
                }
              ));
            }
        }

        /// <summary>
        /// Builds ProfileDataTitleList with the same rules as the title pass of FillListView:
        /// description fallback, bracketed unit, expansion of nested and attribute 0 objects, and a
        /// "Description" row. AnalysisProfileData must produce values in this order and count.
        /// </summary>
        protected override void InitProfileDataTitle()
        {
            ProfileDataTitleList = new List<string>();
            if (loadprofile != null && loadprofile.DefCaptureObjects != null)
            {
                for (int i = Global.CapObjIndex; i < loadprofile.DefCaptureObjects.Count; i++)
                {
                    BLL.DefineCaptureObject defcapobj_i = loadprofile.DefCaptureObjects[i];
                    string description = "";
                    SmartSet.Forms.Opal.CaptureObjDetail capobjdetail1 = GetCaptureObjDetail(defcapobj_i.OBISCode, defcapobj_i.ClassID, defcapobj_i.AttributeID);
                    if (capobjdetail1 != null)
                    {
                        description = capobjdetail1.Description;
                    }
                    if (description == "")
                    {
                        description = GetOBISDescription(defcapobj_i.OBISCode, Convert.ToUInt16(defcapobj_i.ClassID), Convert.ToSByte(defcapobj_i.AttributeID));
                    }
                    if (description == "")
                    {
                        description = defcapobj_i.OBISCode;
                    }
                    string unit = DbAcsClass.GetUnit(loadprofile.DefCaptureObjects[i].UnitID);
                    if (unit.CompareTo("") != 0)
                    {
                        unit = Global.Bracketed(unit);
                    }
                    if (GetIsSelectObj(defcapobj_i))
                    {
                        // The expansion helpers append straight into ProfileDataTitleList;
                        // continue skips the "Description" title for expanded objects, matching
                        // the value side.
                        if (InitCamelRowOfCaptureObjDetail(defcapobj_i, ProfileDataTitleList)
                            || InitCamelRowWhenAttr0(Convert.ToUInt16(defcapobj_i.ClassID), Convert.ToSByte(defcapobj_i.AttributeID), description, ProfileDataTitleList))
                        {
                            continue;
                        }
                        ProfileDataTitleList.Add(description + unit);
                    }
                    if (capobjdetail1 != null && capobjdetail1.ValueDescriptions != null && capobjdetail1.ValueDescriptions.Count > 0)
                    {
                        ProfileDataTitleList.Add("Description");
                    }
                }
            }
        }

        /// <summary>
        /// Adds one title per child of a nested class 7 attribute 2 object, each prefixed with the
        /// parent's description in brackets. It returns false unless nested handling is on and a
        /// detail list for the OBIS code exists.
        /// </summary>
        protected bool InitCamelRowOfCaptureObjDetail(BLL.DefineCaptureObject capobj, List<string> title)
        {
            if (!Global.bDealCaptureObjsInCaptureObj)
            {
                return false;
            }

            if (Convert.ToInt32(capobj.ClassID) == 7 && Convert.ToInt32(capobj.AttributeID) == 2)
            {
                #region do as same as AnalysisProfileDataOfCaptureObjDetail
                if (loadprofile.lstCaptureObjectDetail != null && loadprofile.lstCaptureObjectDetail.Count > 0)
                {
                    CaptureObjsInCaptureObj currentCaptureObjs = null;
                    foreach (CaptureObjsInCaptureObj item in loadprofile.lstCaptureObjectDetail)
                    {
                        if (item.mainObj.OBIS == capobj.OBISCode &&
                            item.lstDetailObj != null && item.lstDetailObj.Count > 0)
                        {
                            currentCaptureObjs = item;
                        }
                    }
                    if (currentCaptureObjs != null)
                    {
                        // The parent description falls back to its OBIS code when the lookup
                        // returns null or empty.
                        string mainDescription = GetOBISDescription(capobj.OBISCode, Convert.ToUInt16(capobj.ClassID), Convert.ToSByte(capobj.AttributeID));
                        if (string.IsNullOrEmpty(mainDescription))
                        {
                            mainDescription = capobj.OBISCode;
                        }
                        foreach (var item in currentCaptureObjs.lstDetailObj)
                        {
                            // A child without its own description falls back to the parent's OBIS
                            // code, not the child's.
                            string description = GetOBISDescription(item.OBIS, item.ClassId, item.AttributeIndex);
                            if (description == "")
                            {
                                description = capobj.OBISCode;
                            }
                            // The title becomes "(parent)child", for example "(Buffer)Voltage".
                            description = "(" + mainDescription + ")" + description;
                            // Attribute 0 children of class 3 or 4 get 3 or 5 suffixed titles
                            // instead of one, matching the rows FillListViewWhenAttr0 fills.
                            if (!InitCamelRowWhenAttr0(item.ClassId, item.AttributeIndex, description, title))
                            {
                                title.Add(description);
                            }

                        }
                        return true;
                    }
                    return false;
                }
                return false;
                #endregion
            }
            return false;
        }

        /// <summary>
        /// Adds the sub-titles for attribute 0 of class 3 (3 titles) or class 4 (5 titles); for
        /// example "X" with class 3 gives "X-LogicalName", "X-value" and "X-ScalerUnit". Other
        /// cases add nothing and return false.
        /// </summary>
        protected bool InitCamelRowWhenAttr0(ushort ClassID, sbyte AttributeID, string s, List<string> title)
        {
            if (AttributeID == 0)
            {
                switch (ClassID)
                {
                    case 3:
                        {
                            title.Add(s + "-LogicalName");
                            title.Add(s + "-value");
                            title.Add(s + "-ScalerUnit");
                            break;
                        }
                    case 4:
                        {
                            title.Add(s + "-LogicalName");
                            title.Add(s + "-value");
                            title.Add(s + "-ScalerUnit");
                            title.Add(s + "-Status");
                            title.Add(s + "-CaptureTime");
                            break;
                        }
                    default:
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Builds ProfileDataList with one list of display strings per capture point, in the same
        /// order as ProfileDataTitleList, using the same formatting and expansion rules as the
        /// value pass of FillListView.
        /// </summary>
        protected override void AnalysisProfileData(List<List<BLL.CapturePoint>> list, List<BLL.DefineCaptureObject> defcapobj)
        {
            try
            {
                // The list is replaced on each call, so earlier results are discarded even if
                // parsing fails below.
                ProfileDataList = new List<List<string>>();
                #region new code

                if (list != null && defcapobj != null && list.Count != 0)
                {
                    for (int j = 0; j < list[0].Count; j++)
                    {
                        List<string> rowProfileData = new List<string>();
                        for (int k = 0; k < list.Count; k++)
                        {
                            #region normal deal
                            string value = list[k][j].Value;
                            if (defcapobj.Count > k)
                            {
                                SmartSet.Forms.Opal.CaptureObjDetail capobjdetail = GetCaptureObjDetail(defcapobj[k].OBISCode, defcapobj[k].ClassID, defcapobj[k].AttributeID);
                                if (capobjdetail != null && capobjdetail.strFormat != StrFormat.sf_None)
                                {
                                    IParse ip = Global.GetParseClass(capobjdetail.strFormat);
                                    if (ip != null)
                                    {
                                        object obj = ip.Encode(value);
                                        if (obj != null)
                                        {
                                            value = obj.ToString();
                                        }
                                    }
                                }
                                if (GetIsSelectObj(defcapobj[k]))
                                {
                                    if (AnalysisProfileDataOfCaptureObjDetail(defcapobj[k], rowProfileData, value) ||
                                        AnalysisProfileDataWhenAttr0(Convert.ToUInt16(defcapobj[k].ClassID), Convert.ToSByte(defcapobj[k].AttributeID), rowProfileData, value))
                                    {
                                        continue;
                                    }
                                    rowProfileData.Add(LoadProfile_ParseValue(defcapobj[k].OBISCode, defcapobj[k].ClassID, defcapobj[k].AttributeID, value));
                                }
                                if (capobjdetail != null && capobjdetail.ValueDescriptions != null && capobjdetail.ValueDescriptions.Count > 0)
                                {
                                    rowProfileData.Add(capobjdetail.GetValueDescription(value));
                                }
                            }
                            #endregion
                        }
                        // A point is added only after all its objects are processed, so an
                        // exception drops that point but keeps the points before it.
                        ProfileDataList.Add(rowProfileData);
                    }


                }

                #endregion
            }
            catch (Exception e)
            {
                // Parse errors, for example non-hex fields in the scaler conversion, end the
                // analysis and are reported in the status bar.
                ShowStatusText("Analysis data fail:" + e.Message, en_state.en_error);
            }
        }

        /// <summary>
        /// Like FillListViewOfCaptureObjDetail, but it appends each child's formatted field to
        /// profileData instead of a list view row. The field splitting, date handling and hex
        /// conversion must stay identical so exported and displayed values match.
        /// </summary>
        protected override bool AnalysisProfileDataOfCaptureObjDetail(BLL.DefineCaptureObject capobj, List<string> profileData, string srcValue)
        {
            if (!Global.bDealCaptureObjsInCaptureObj)
            {
                return false;
            }

            if (Convert.ToInt32(capobj.ClassID) == 7 && Convert.ToInt32(capobj.AttributeID) == 2)
            {
                #region
                if (loadprofile.lstCaptureObjectDetail != null && loadprofile.lstCaptureObjectDetail.Count > 0)
                {
                    CaptureObjsInCaptureObj currentCaptureObjs = null;
                    foreach (CaptureObjsInCaptureObj item in loadprofile.lstCaptureObjectDetail)
                    {
                        if (item.mainObj.OBIS == capobj.OBISCode &&
                            item.lstDetailObj != null && item.lstDetailObj.Count > 0)
                        {
                            currentCaptureObjs = item;
                        }
                    }
                    if (currentCaptureObjs != null)
                    {
                        GetOBISDescription(capobj.OBISCode, Convert.ToUInt16(capobj.ClassID), Convert.ToSByte(capobj.AttributeID));

                        int i = 0;
                        string s = "";
                        foreach (var item in currentCaptureObjs.lstDetailObj)
                        {
                            if (i >= currentCaptureObjs.lstDetailObj.Count)
                                break;

                            // The field counts are the same as in the list view version: 4 for
                            // class 3, 6 for class 4, otherwise 1.
                            if (item.AttributeIndex == 0)
                            {
                                int attributCount = 1;
                                switch (item.ClassId)
                                {
                                    case 3:
                                        attributCount = 4;
                                        break;
                                    case 4:
                                        attributCount = 6;
                                        break;
                                }
                                s = string.Empty;
                                for (int j = 0; j < attributCount; j++)
                                {
                                    if (srcValue.IndexOf("|") > 0)
                                    {
                                        s += srcValue.Substring(0, srcValue.IndexOf("|"));
                                        srcValue = srcValue.Substring(srcValue.IndexOf("|") + 1).Trim('|');
                                    }
                                    else
                                    {
                                        s += srcValue.Substring(0);
                                        srcValue = string.Empty;
                                    }
                                    s += "|";
                                }
                            }
                            else
                            {
                                if (srcValue.IndexOf("|") > 0)
                                {
                                    s = srcValue.Substring(0, srcValue.IndexOf("|"));
                                    srcValue = srcValue.Substring(srcValue.IndexOf("|") + 1).Trim('|');
                                }
                                else
                                {
                                    s = srcValue.Substring(0);
                                    srcValue = string.Empty;
                                }
                            }
                            i++;

                            // Clock and class 4 capture-time children are turned from octet
                            // strings into date/time text.
                            if ((item.OBIS == "0000010000FF" && item.ClassId == 8 && item.AttributeIndex == 2) || (item.ClassId == 4 && item.AttributeIndex == 5))// CurrentDateTime Or EventAutoCaptureTime
                            {
                                s = Global.OctStringToDateTimeString(s);
                            }
                            else
                            {
                                // Attribute 0 class 3/4 children append their 3 or 5 values
                                // through AnalysisProfileDataWhenAttr0.
                                if (AnalysisProfileDataWhenAttr0(item.ClassId, item.AttributeIndex, profileData, s))
                                {
                                    continue;
                                }
                                try
                                {
                                    // The hex-to-decimal conversion keeps the text unchanged when
                                    // it is not valid hex.
                                    s = Convert.ToUInt64(s, 16).ToString();
                                }
                                catch
                                {

                                }
                            }

                            profileData.Add(LoadProfile_ParseValue(item.OBIS, item.ClassId.ToString(), item.AttributeIndex.ToString(), s));
                        }
                        return true;
                    }
                    return false;
                }
                return false;
                #endregion
            }
            return false;
        }

        /// <summary>
        /// Like the list view version, an unknown class with attribute 0 returns false having
        /// added nothing, so the caller adds the plain value under its own title.
        /// </summary>
        protected override bool AnalysisProfileDataWhenAttr0(ushort ClassID, sbyte AttributeID, List<string> profileData, string srcValue)
        {
            if (AttributeID == 0)
            {
                // Doubled pipes are collapsed before splitting, as in FillListViewWhenAttr0, so
                // field positions match on both paths.
                srcValue = srcValue.Replace("||", "|");
                string[] splitvalues = srcValue.Split('|');
                switch (ClassID)
                {
                    case 3:
                        if (Global.bProfileShowValueWithScalerUnit)
                        {
                            if (splitvalues.Length >= 1)
                            {
                                string obis = splitvalues[0];
                                if (!obis.Contains("."))
                                    obis = Common.Common.Hex2OBISCode(obis);
                                profileData.Add(splitvalues.Length >= 1 ? obis : "");
                            }

                            // The value is hex times ten to the signed scaler, formatted with
                            // three decimals, followed by the unit name.
                            profileData.Add(splitvalues.Length >= 2 ? Convert.ToString((Convert.ToDouble(Convert.ToInt64(splitvalues[1], 16)) * Math.Pow(10, Convert.ToSByte(splitvalues[2], 16))).ToString("0.000")) + " " + Global.GetUnitName(Convert.ToByte(splitvalues[3], 16).ToString()) : "");
                            profileData.Add(splitvalues.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(splitvalues[2], 16), Global.GetUnitName(Convert.ToByte(splitvalues[3], 16).ToString())) : "");
                        }
                        else
                        {
                            profileData.Add(splitvalues.Length >= 1 ? splitvalues[0] : "");
                            profileData.Add(splitvalues.Length >= 2 ? Convert.ToInt64(splitvalues[1], 16).ToString() : "");
                            profileData.Add(splitvalues.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(splitvalues[2], 16), Global.GetUnitName(Convert.ToByte(splitvalues[3], 16).ToString())) : "");
                        }
                        break;
                    case 4:
                        if (Global.bProfileShowValueWithScalerUnit)
                        {
                            if (splitvalues.Length >= 1)
                            {
                                string logicalName = splitvalues[0];
                                if (!logicalName.Contains("."))
                                    logicalName = Common.Common.Hex2OBISCode(logicalName);
                                profileData.Add(splitvalues.Length >= 1 ? logicalName : "");
                            }
                            profileData.Add(splitvalues.Length >= 2 ? Convert.ToString((Convert.ToDouble(Convert.ToInt64(splitvalues[1], 16)) * Math.Pow(10, Convert.ToSByte(splitvalues[2], 16))).ToString("0.000")) + " " + Global.GetUnitName(Convert.ToByte(splitvalues[3], 16).ToString()) : "");
                            profileData.Add(splitvalues.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(splitvalues[2], 16), Global.GetUnitName(Convert.ToByte(splitvalues[3], 16).ToString())) : "");
                            // Status is passed through unchanged, and the capture time is decoded
                            // from its octet string.
                            profileData.Add(splitvalues.Length >= 5 ? splitvalues[4] : "");
                            profileData.Add(splitvalues.Length >= 6 ? Global.CustomDateTimeToDateTimeFormatString(Global.OctStringToCustomDateTime(splitvalues[5])) : "");
                        }
                        else
                        {
                            profileData.Add(splitvalues.Length >= 1 ? splitvalues[0] : "");
                            profileData.Add(splitvalues.Length >= 2 ? Convert.ToInt64(splitvalues[1], 16).ToString() : "");
                            profileData.Add(splitvalues.Length >= 4 ? string.Format("({0},{1})", Convert.ToSByte(splitvalues[2], 16), Global.GetUnitName(Convert.ToByte(splitvalues[3], 16).ToString())) : "");
                            profileData.Add(splitvalues.Length >= 5 ? splitvalues[4] : "");
                            profileData.Add(splitvalues.Length >= 6 ? Global.CustomDateTimeToDateTimeFormatString(Global.OctStringToCustomDateTime(splitvalues[5])) : "");
                        }
                        break;
                    default:
                        return false;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Appends points start..end-1 as columns, each value going to the next row; in
        /// column-per-point mode row 0 is the "No" header and is skipped.
        /// </summary>
        protected override void DisplayProfileData(int start, int end)
        {
            for (int i = start; i < end; i++)
            {
                int index = 0;
                if (Global.IsInitColumnsByItems)
                {
                    index = 1;
                }
                foreach (string item in ProfileDataList[i])
                {
                    // Invoke waits for each add, so the captured index is incremented in order
                    // before the next value.
                    lv_loadprofile.Invoke(new Action(() =>
                        {
                            lv_loadprofile.Items[index++].SubItems.Add(item);
                        }
                   ));
                }
            }
        }

        /// <summary>
        /// Saves ProfileDataList rather than the list view: one record per value, titled from
        /// ProfileDataTitleList at the same index, all sharing one insert time. Nothing is written
        /// unless column-per-point mode is on.
        /// </summary>
        protected void NewSaveToDB()
        {
            string sought = string.Empty;
            if (Global.IsInitColumnsByItems)
            {
                DateTime InsertDateTime = DateTime.Now;
                string OBIS = loadprofile.OBIS;
                foreach (List<string> lst in ProfileDataList)
                {
                    int id = 0;
                    DateTime dt = DateTime.Now;
                    int timeIndex = 1;
                    // The time column is found by title, as in SaveToDB; it defaults to index 1
                    // when no clock title exists.
                    for (int j1 = 0; j1 < ProfileDataTitleList.Count; j1++)
                    {
                        if (ProfileDataTitleList[j1].ToUpper() == "CLOCK" || ProfileDataTitleList[j1].Trim() == "Current date/time")
                        {
                            timeIndex = j1;
                            break;
                        }
                    }
                    try
                    {
                        dt = Convert.ToDateTime(lst[timeIndex]);
                    }
                    catch
                    {
                    }
                    try
                    {
                        dt = Convert.ToDateTime(lst[timeIndex].Substring(0, 19));
                    }
                    catch
                    {
                    }

                    // Here the stored id is the title's index with no header offset, unlike
                    // SaveToDB, which counts the "No" row.
                    for (int j = 0; j < lst.Count; j++)//each reg
                    {
                        if (!string.IsNullOrEmpty(ProfileDataTitleList[j]))
                        {
                            id = j;
                            string title = ProfileDataTitleList[j];
                            string colvalue = lst[j];
                            bool status = accessDb.Insert_tb_LoadProfile(OBIS, InsertDateTime, id, title, colvalue, dt, dlmsOper.GetClassDLMS.SerialNumberInMeter);
                            sought = string.Format("{0} : {1} save {2}", title, colvalue, status ? "OK" : "failed");
                            ShowStatusText(sought, status ? en_state.en_normal : en_state.en_error);
                        }
                    }
                }
            }
            // The finished message is shown in either mode.
            ShowStatusText("Save to DB Finished!", en_state.en_normal);
        }

        /// <summary>
        /// Loads saved readings for the given range without asking, doing the same row and column
        /// rebuild as LoadFromDB, with every list view access done through Invoke.
        /// </summary>
        protected void NewLoadFromDB(DateTime startDT, DateTime endDT, bool isTotal)
        {
            lv_loadprofile.Invoke(new Action(() =>
            {
                lv_loadprofile.Items.Clear();
            }
            ));
            DataSet ds = accessDb.QueryDistinctColTitle_tb_LoadProfile(loadprofile.OBIS, startDT, endDT, isTotal, dlmsOper.GetClassDLMS.SerialNumberInMeter);
            if (ds == null || ds.Tables[0] == null || ds.Tables[0].Rows.Count == 0)
            {
                ShowStatusText("Load datas from DB finished(Count:0)");
                return;
            }
            DataTable dtColTitle = ds.Tables[0];

            // Distinct insert/meter time pairs set the columns, one per stored point.
            DataSet dsMeterTime = accessDb.QueryDistinctInsertTimeMeterTime_tb_LoadProfile(loadprofile.OBIS, startDT, endDT, isTotal, dlmsOper.GetClassDLMS.SerialNumberInMeter);
            DataTable dtInsertMeterTime = dsMeterTime.Tables[0];
            dtColTitle.DefaultView.Sort = "ColID asc";

            lv_loadprofile.Invoke(new Action(() =>
            {
                lv_loadprofile.Items.Clear();
            }
            ));
            DataTable dtAll = accessDb.Query_tb_LoadProfile(loadprofile.OBIS, startDT, endDT, isTotal, dlmsOper.GetClassDLMS.SerialNumberInMeter).Tables[0];
            dtAll.DefaultView.Sort = "ColID asc";
            lv_loadprofile.Invoke(new Action(() =>
            {

                if (Global.IsInitColumnsByItems)
                {
                    lv_loadprofile.Columns.Add("", 60);
                    foreach (DataRow item in dtInsertMeterTime.Rows)
                    {
                        lv_loadprofile.Columns.Add("", 60);
                    }
                    ListViewItem lvItem = new ListViewItem();
                    lvItem.Text = "No";


                    for (int i = 1; i <= dtInsertMeterTime.Rows.Count; i++)
                    {
                        lvItem.SubItems.Add(i.ToString());
                    }
                    lv_loadprofile.Items.Add(lvItem);
                }
            }
            ));
            foreach (DataRow dr in dtColTitle.Rows)
            {
                int i = 0;
                ListViewItem item = new ListViewItem();
                ListViewItem itemtitle = new ListViewItem();
                bool b = false;
                foreach (DataRow row in dtInsertMeterTime.Rows)
                {
                    i++;
                    DateTime InsertTime = Convert.ToDateTime(row["InsertTime"].ToString());
                    DateTime MeterTime = Convert.ToDateTime(row["MeterTime"].ToString());
                    item.Text = dr["ColTitle"].ToString();
                    string sought1 = string.Empty;
                    // The per-cell lookup is the same as in LoadFromDB, with apostrophes in titles
                    // doubled for the filter.
                    string ss = string.Format("ColID={3} and ColTitle='{0}' and InsertTime='{1}' and MeterTime='{2}'", dr["ColTitle"].ToString().Replace("'", "''"), InsertTime, MeterTime, dr["ColID"].ToString());
                    var dt_ = dtAll.Select(ss);
                    if (dt_ != null && dt_.Length != 0)
                    {
                        var s = dt_[0];
                        if (s != null && s["ColValue"] != null)
                        {
                            sought1 = s["ColValue"].ToString();
                            if (sought1.Contains("|"))
                            {
                                string[] Ss = sought1.Split('|');
                                if (Ss.Count() == 3)
                                {
                                    itemtitle.Text = "";
                                    itemtitle.SubItems.Add(" logical name |     value     | (scaler,unit)");
                                    b = true;
                                }
                                else if (Ss.Count() == 5)
                                {
                                    itemtitle.Text = "";
                                    itemtitle.SubItems.Add(" logical name |     value     | (scaler,unit) | status | capture time ");
                                    b = true;
                                }
                            }
                        }
                    }
                    item.SubItems.Add(sought1);
                    ShowStatusText("Load OK:" + MeterTime.ToString("yyyy-MM-dd HH:mm:ss"));

                }
                // The header row for an expanded register is added just above its data row.
                if (b)
                {
                    lv_loadprofile.Invoke(new Action(() =>
                    {
                        lv_loadprofile.Items.Add(itemtitle);
                    }));
                }
                lv_loadprofile.Invoke(new Action(() =>
                {
                    lv_loadprofile.Items.Add(item);
                }
               ));
            }
            lv_loadprofile.Invoke(new Action(() =>
            {
                lv_loadprofile.AutoResizeColumns(ColumnHeaderAutoResizeStyle.ColumnContent);
            }
             ));
            ShowStatusText("Load from DB Finished!(Count:" + lv_loadprofile.Items.Count.ToString() + ")", en_state.en_normal);
        }

        /// <summary>
        /// Message handling, and getting and setting multi-batch data, all defer to the base form
        /// unchanged.
        /// </summary>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            base.ReciveMessage(message);
        }
        public override object GetMultiBatchData()
        {
            return base.GetMultiBatchData();
        }

        public override void SetMultiBatchData(object data)
        {
            base.SetMultiBatchData(data);
        }

        private void CamelReadLoadProfileWithDescForm_Load(object sender, EventArgs e)
        {
            ListView lv_channe = lv_channel;
        }

        /// <summary>
        /// For the Camel project, writes a CSV with a "No" column plus one column per point, one
        /// row per title and each point's values down its column. Other projects use the base
        /// export.
        /// </summary>
        protected override void ExportToExcel()
        {
            ExportExcelClass expClass = new ExportExcelClass(onDelegateProgress);

            if (Global.ProjectVersion == "Camel")
            {
                DataTable dt = new DataTable();

                dt.Columns.Add("No");
                for (int i = 0; i < ProfileDataList.Count; i++)
                {
                    dt.Columns.Add((i + 1).ToString());
                }

                // One row per title is added in either mode, so dt.Rows[rowIndex] below finds a
                // row for each value.
                foreach (var title in ProfileDataTitleList)
                {
                    dt.Rows.Add(title);
                }
                for (int i = 0; i < ProfileDataList.Count; i++)
                {

                    // Values fill rows in title order, so the nth value of a point goes to the nth
                    // title row.
                    int rowIndex = 0;
                    foreach (var item in ProfileDataList[i])
                    {
                        // ItemArray returns a copy, so the array is changed and assigned back to
                        // update the row.
                        List<object> itemArray = new List<object>(dt.Rows[rowIndex].ItemArray);
                        itemArray[i + 1] = item;
                        dt.Rows[rowIndex++].ItemArray = itemArray.ToArray();
                    }
                }
                string path = "";
                // The file name is the meter serial plus the profile title with "/" and ":"
                // removed.
                if (!string.IsNullOrEmpty(dlmsOper.GetClassDLMS.SerialNumberInMeter))
                {
                    path = dlmsOper.GetClassDLMS.SerialNumberInMeter + "_" + loadprofile.Title.Replace("/", "").Replace(":", "");
                }
                else
                {
                    // Without a serial, the text between the first "(" and ")" of the top-level
                    // window title is used, for example "Meter (123)" gives "123".
                    path = this.TopLevelControl.Text.Split('(')[1].Split(')')[0] + "_" + loadprofile.Title.Replace("/", "").Replace(":", "");
                }
                if (expClass.ExportDataTableToCSV(dt, path))
                {
                    ShowStatusText("Export OK");
                }
            }
            else
            {
                base.ExportToExcel();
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
        /// Designer setup: it suspends layout on the inherited panels, sets the list view
        /// alignment, size and name, hooks the Load handler, and resumes layout.
        /// </summary>
        private void InitializeComponent()
        {
            this.panel1.SuspendLayout();
            this.tab_Read.SuspendLayout();
            this.pnl_Up.SuspendLayout();
            this.groupBox_Channel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.tab_view.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.panel4.SuspendLayout();
            this.SuspendLayout();
            // 
            // lv_loadprofile
            // 
            this.lv_loadprofile.Alignment = System.Windows.Forms.ListViewAlignment.Default;
            // 
            // CamelReadLoadProfileWithDescForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 531);
            this.Name = "CamelReadLoadProfileWithDescForm";
            this.Text = "CamelReadLoadProfileWithDescForm";
            this.Load += new System.EventHandler(this.CamelReadLoadProfileWithDescForm_Load);
            this.panel1.ResumeLayout(false);
            this.tab_Read.ResumeLayout(false);
            this.pnl_Up.ResumeLayout(false);
            this.groupBox_Channel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.tab_view.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
