/*
 * Edits one meter profile object over DLMS: its capture object list, capture period, profile
 * entries, entries in use, sort method and sort object. Read and Set buttons call
 * LoadProfileExtend methods with the BLL.DLMSOperator connection. Each call first sets the
 * profile's OBIS to the value recorded in the constructor, then restores the old value on the
 * normal path. The list view is the working copy of the capture objects and is copied into
 * loadProfile, in display order, before a set. On load, version flags and the profile's rights
 * list choose the visible controls, which then drive the combined Read and Set buttons, the
 * bin-file menus and the XML save and load.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Read;
using SmartSet.XML;

namespace SmartSet.Forms.Configure
{
    public class AmberDefineLoadProfileForm : BasicForm
    {
        /// <summary>
        /// Set by DoComponentRights when attribute 3 or 4 grants a save-to-bin right. While it is
        /// true, the combined Set button opens cmsSetOption instead of writing to the meter, and
        /// InitSetOption fills that menu.
        /// </summary>
        private bool IsShowSaveToBinFile;
        /// <summary>
        /// True when attribute 3 has ST_AllAndSaveToBin or ST_SetAndSaveToBin. It makes the capture
        /// objects Set button open its two-entry menu instead of setting at once.
        /// </summary>
        private bool IsShowSaveToBinFile_3_capture_object;
        /// <summary>
        /// The same flag for attribute 4, the capture period. It is also the condition under which
        /// SetClick(true) saves the period to the bin file.
        /// </summary>
        private bool IsShowSaveToBinFile_4_capture_period;
        private NumericUpDown ud_period;
        private Button btn_exit;
        protected Button btn_read;
        protected Button btn_Set;
        private GroupBox gbCaptureObjects;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private IContainer components;
        private ImageList imageList1;
        private Label label3;
        protected TextBox tb_Classid;
        private Label label1;
        protected TextBox tb_OBISCode;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ContextMenuStrip contextMenu1;
        private ToolStripMenuItem menuUp;
        private ToolStripMenuItem menuDown;
        protected Panel pnlAttribute;
        protected TabControl tabControl1;
        protected TabPage tab_loadprofile;
        private ColumnHeader columnHeader6;
        public Panel pnlCaptureObjects;
        public GroupBox gb_size;
        public Button btn_SetProfileEntries;
        public Button btn_SetSortMethod;
        public ComboBox cb_SortMethod;
        public Label lab_SortMethod;
        public GroupBox gbSortObject;
        public Button btn_setPeriod;
        public Label lab_period;
        public TextBox tb_Period;
        public TextBox tb_ProfileEntries;
        public Label lab_ProfileEntries;
        public TextBox tb_EntriesInUse;
        public Label lab_EntriesInUse;
        protected OBISCodeControlLib.OBISControl txtOBIS;
        protected Label labOBIS;
        protected NumericUpDown ud_Classid;
        protected Label lab_Classid;
        protected NumericUpDown ud_Attribute;
        protected Label lab_Attribute;
        protected NumericUpDown ud_DataIndex;
        protected Label lab_DataIndex;
        protected Button btn_Add;
        protected Button btn_SetCapObj;
        protected Button btn_Del;
        /// <summary>
        /// Connection passed to every read and set call on loadProfile. Its
        /// GetClassDLMS.ErrorMessage supplies the text shown after a failed call.
        /// </summary>
        protected BLL.DLMSOperator dlmsOper;
        /// <summary>
        /// Profile being edited. Its fields are both the source for display and the values written
        /// to the meter, so the read, show, fill and set methods all share it.
        /// </summary>
        protected LoadProfileExtend loadProfile;
        public Button btn_SetSortObject;
        protected CheckBox ck_Hex;
        protected Panel panel4;
        protected ComboBox comboBoxDescript;
        protected Button btnLoadFromXML;
        protected Button btn_ReadCapObj;
        public Button btn_ReadProfileEntries;
        public Button btn_ReadPeriod;
        public Button btn_ReadEntriesInUse;
        public Button btn_ReadSortMethod;
        public Button btn_ReadSortObject;
        protected Button btnExport;
        public Button buttonSavetofile;
        public Panel panel5;
        public ListView lv_CaptureObjects;
        private Button btn_ok;
        protected Panel panel1;
        protected ComboBox cb_period;
        private FlowLayoutPanel flowLayoutPanel1;
        private FlowLayoutPanel flowLayoutPanel2;
        /// <summary>
        /// Copied onto the tab page text during Load, so a change only takes effect if made before
        /// the form loads.
        /// </summary>
        public string Title = "Definable load profile";

        /// <summary>
        /// Default visibility of the four parameter Set buttons. Load overrides these by version
        /// flags before applying them, and DoComponentRights can change the buttons again
        /// afterwards.
        /// </summary>
        public bool bSetCapturePeriod = true;
        public bool bSetSortMethod = true;
        public bool bSetSortObject = true;
        public bool bSetProfileEntries = true;
        /// <summary>
        /// OBIS recorded at construction. Each meter call writes it into loadProfile.OBIS first, so
        /// the call targets this value whatever loadProfile.OBIS holds at that moment.
        /// </summary>
        protected string obis = "";
        /// <summary>
        /// Holds the capture object rows and parameter texts for XML export and import.
        /// ShowCaptureObjects also uses it to decide which rows start checked.
        /// </summary>
        protected SmartSet.XML.LoadProfileSetup _ProfileSetup;

        /// <summary>
        /// Menu shown by the combined Set button when IsShowSaveToBinFile is true. This menu and
        /// the two below get their items and handlers only in InitSetOption.
        /// </summary>
        private ContextMenuStrip cmsSetOption = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile = new ToolStripMenuItem();
        private ContextMenuStrip cmsSetOption_4_capture_period = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter_4_capture_period = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile_4_capture_period = new ToolStripMenuItem();
        private ContextMenuStrip cmsSetOption_3_capture_object = new ContextMenuStrip();
        private ToolStripMenuItem tsSetOption_SetToMeter_3_capture_object = new ToolStripMenuItem();
        private ToolStripMenuItem tsSetOption_SaveToBinFile_3_capture_object = new ToolStripMenuItem();

        /// <summary>
        /// Leaves dlmsOper, loadProfile and _ProfileSetup null; only the controls built by
        /// InitializeComponent exist.
        /// </summary>
        public AmberDefineLoadProfileForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the connection and the profile, starts an empty LoadProfileSetup and records the
        /// profile's OBIS in obis. The argument loadprofile must not be null, because its OBIS is
        /// read here.
        /// </summary>
        public AmberDefineLoadProfileForm(BLL.DLMSOperator dlmsoper, LoadProfileExtend loadprofile)
        {
            InitializeComponent();

            dlmsOper = dlmsoper;
            loadProfile = loadprofile;
            _ProfileSetup = new LoadProfileSetup();
            obis = loadProfile.OBIS;
        }

        private void btn_exit_Click(object sender, EventArgs e)
        {
            // Closing is left to whatever subscribed to onDelagateClose. With no subscriber, the
            // Exit button does nothing.
            if (onDelagateClose != null)
                onDelagateClose();
        }

        protected virtual void btn_read_Click(object sender, EventArgs e)
        {
            // Global.Start and Global.End bracket the whole batch with the clicked button. End
            // sits in finally, so it also runs after an exception.
            Global.Start(sender as Button, this);
            try
            {
                // Each read runs only if its own Read button is visible, in the fixed order
                // capture objects, period, profile entries, entries in use, sort method, sort
                // object. The catch is outside the sequence, so an exception that escapes one read
                // skips all the later ones.
                if (btn_ReadCapObj.Visible)
                    ReadCaptureObj();
                if (btn_ReadPeriod.Visible)
                    ReadCapturePeriod();
                if (btn_ReadProfileEntries.Visible)
                    ReadProfileEntries();
                if (btn_ReadEntriesInUse.Visible)
                    ReadEntriesInUse();
                if (btn_ReadSortMethod.Visible)
                    ReadSortMethod();
                if (btn_ReadSortObject.Visible)
                    ReadSortObject();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                // Resets the progress display when the batch ends, whether it succeeded or not.
                UpdateProgress(0);
                Global.End(sender as Button, this);
            }
        }

        /// <summary>
        /// Reads the entries-in-use count into loadProfile and shows it in its read-only box. On
        /// failure, the status shows the DLMS layer's error message.
        /// </summary>
        private void ReadEntriesInUse()
        {
            if (loadProfile != null)
            {
                ShowStatusText(Const.S_Read + lab_EntriesInUse.Text + " ......", en_state.en_tip);
                // Keeps the profile's current OBIS so it can be put back; between these two
                // assignments the profile points at obis.
                string tmpobis = loadProfile.OBIS;
                loadProfile.OBIS = obis;
                if (loadProfile.ReadEntriesInUse(dlmsOper))
                {
                    ShowEntriesInUse();
                    ShowStatusText(Const.S_Read + lab_EntriesInUse.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_EntriesInUse.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                // Puts back the saved OBIS after both success and failure of the read.
                loadProfile.OBIS = tmpobis;
            }
        }

        private void ShowEntriesInUse()
        {
            if (loadProfile != null)
            {
                tb_EntriesInUse.Text = loadProfile.EntriesInUse.ToString();
            }
        }

        /// <summary>
        /// Reads the sort object and shows its class id and OBIS in the Sort object group. The OBIS
        /// is shown as the profile holds it, without the GetDispayOBIS conversion used in the list.
        /// </summary>
        protected virtual void ReadSortObject()
        {
            if (loadProfile != null)
            {
                ShowStatusText(Const.S_Read + "Sort object ......", en_state.en_tip);
                string tmpobis = loadProfile.OBIS;
                loadProfile.OBIS = obis;
                if (loadProfile.ReadSortObject(dlmsOper))
                {
                    ShowSortObject();
                    ShowStatusText(Const.S_Read + "Sort object " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + "Sort object " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                loadProfile.OBIS = tmpobis;
            }
        }

        private void ShowSortObject()
        {
            if (loadProfile != null)
            {
                tb_Classid.Text = loadProfile.SortObject.ClassId.ToString();
                tb_OBISCode.Text = loadProfile.SortObject.OBIS;
            }
        }

        protected virtual void ReadSortMethod()
        {
            if (loadProfile != null && dlmsOper != null)
            {
                ShowStatusText(Const.S_Read + lab_SortMethod.Text + " ......", en_state.en_tip);
                string tmpobis = loadProfile.OBIS;
                loadProfile.OBIS = obis;
                if (loadProfile.ReadSortMethod(dlmsOper))
                {
                    // The combo lists methods 1 to 6 at indexes 0 to 5, so a read value of 3
                    // selects index 2, "(3)largest". A value outside 1 to Items.Count, such as 0
                    // or 7, is written as plain combo text instead of a selection.
                    if (loadProfile.SortMethod - 1 < cb_SortMethod.Items.Count && loadProfile.SortMethod - 1 >= 0)
                        cb_SortMethod.SelectedIndex = loadProfile.SortMethod - 1;
                    else
                        cb_SortMethod.Text = loadProfile.SortMethod.ToString();
                    ShowStatusText(Const.S_Read + lab_SortMethod.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Read + lab_SortMethod.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                loadProfile.OBIS = tmpobis;
            }
        }

        /// <summary>
        /// This method has its own try/catch, so an exception here becomes a status message and
        /// btn_read_Click goes on with the next read.
        /// </summary>
        protected virtual void ReadProfileEntries()
        {
            if (loadProfile != null && dlmsOper != null)
            {
                try
                {
                    // The label text is lower-cased for the status line, so the message follows
                    // whatever the label currently says.
                    ShowStatusText(Const.S_Read + lab_ProfileEntries.Text.ToLower() + " ......", en_state.en_tip);
                    string tmpobis = loadProfile.OBIS;
                    loadProfile.OBIS = obis;
                    if (loadProfile.ReadProfileEntries(dlmsOper))
                    {
                        ShowProfileEntries();
                        ShowStatusText(Const.S_Read + lab_ProfileEntries.Text.ToLower() + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + lab_ProfileEntries.Text.ToLower() + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                    loadProfile.OBIS = tmpobis;
                }
                catch (Exception e)
                {
                    ShowStatusText(e.Message, en_state.en_error);
                }
            }
        }

        private void ShowProfileEntries()
        {
            if (loadProfile != null)
            {
                tb_ProfileEntries.Text = loadProfile.ProfileEntries.ToString();
            }
        }
        /// <summary>
        /// Reads the capture period into tb_Period. Like ReadProfileEntries, it catches its own
        /// exceptions, so a batch read carries on.
        /// </summary>
        private void ReadCapturePeriod()
        {

            if (loadProfile != null && dlmsOper != null)
            {
                try
                {
                    ShowStatusText(Const.S_Read + "Capture Period ......", en_state.en_tip);
                    string tmpobis = loadProfile.OBIS;
                    loadProfile.OBIS = obis;
                    if (loadProfile.ReadCapturePeriod(dlmsOper))
                    {
                        ShowCapturePeriod();
                        ShowStatusText(Const.S_Read + "Capture Period " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + "Capture Period:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                    loadProfile.OBIS = tmpobis;
                }
                catch (Exception e)
                {
                    ShowStatusText(e.Message, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// Shows the period as the raw number read from the meter; it is virtual so a derived form
        /// can show it differently.
        /// </summary>
        protected virtual void ShowCapturePeriod()
        {
            if (loadProfile != null)
            {
                tb_Period.Text = loadProfile.CapturePeriod.ToString();
            }
        }
        /// <summary>
        /// FillCaptureObject is called with true; what that flag means is decided by
        /// LoadProfileExtend. InitFormLanguage is rerun on the form after both success and failure,
        /// because the list rows were rebuilt.
        /// </summary>
        protected virtual void ReadCaptureObj()
        {
            if (dlmsOper != null && loadProfile != null)
            {
                ShowStatusText(Const.S_Read + "Capture Object ......", en_state.en_tip);
                string tmpobis = loadProfile.OBIS;
                loadProfile.OBIS = obis;
                if (loadProfile.FillCaptureObject(dlmsOper, true))
                {
                    ShowCaptureObjects();
                    ShowStatusText(Const.S_Read + "Capture Object Success", en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + "Capture Object Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                loadProfile.OBIS = tmpobis;
                Global.InitFormLanguage(this);
            }
        }

        /// <summary>
        /// Rebuilds the list from loadProfile.CaptureObjects, starting at GetStartIndex(), so
        /// earlier entries are not shown. Example: with a start index of 1 and four captured
        /// objects, entries 1 to 3 become rows numbered 1 to 3.
        /// </summary>
        protected virtual void ShowCaptureObjects()
        {
            lv_CaptureObjects.Items.Clear();
            if (loadProfile != null)
            {
                for (int i = GetStartIndex() ; i < loadProfile.CaptureObjects.Count; i++)
                {
                    CaptureObject obj = loadProfile.CaptureObjects[i];
                    ListViewItem item = new ListViewItem();
                    // A row starts checked when _ProfileSetup already holds its OBIS, so an
                    // earlier XML selection carries over into the check boxes.
                    if (_ProfileSetup.IsCaptureObisExits(obj.OBIS))
                        item.Checked = true;
                    else
                        item.Checked = false;
                    // An ImageIndex of -1 shows no icon from imageList1.
                    item.ImageIndex = -1;
                    item.Tag = obj;
                    lv_CaptureObjects.Items.Add(item);
                    // FillListItem must run after Add, because it numbers the row from item.Index,
                    // which is -1 until the item is in a list view.
                    FillListItem(item);
                }
            }
        }

        /// <summary>
        /// Virtual so derived forms can change how many leading capture objects stay hidden; here
        /// the count is Global.CapObjIndex.
        /// </summary>
        protected virtual int GetStartIndex()
        {
            return Global.CapObjIndex;
        }

        /// <summary>
        /// Rewrites one row from its CaptureObject tag: column 0 is the number (Index+1), then OBIS
        /// in the chosen display form, class id, attribute, data index and description.
        /// SetFilterItem and SetFilterItemRose read these same subitem positions, so the column
        /// order must stay in step with them.
        /// </summary>
        protected virtual void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                CaptureObject obj = (CaptureObject)item.Tag;
                // Clearing first lets the method run again on an existing row, as the Hex check
                // box handler does, without appending a second set of columns.
                item.SubItems.Clear();
                item.Text = (item.Index + 1).ToString();
                item.SubItems.Add(GetDispayOBIS(obj.OBIS));
                item.SubItems.Add(obj.ClassId.ToString());
                item.SubItems.Add(obj.AttributeIndex.ToString());
                item.SubItems.Add(obj.DataIndex.ToString());

                string desc = GetObisDescription(obj.OBIS, obj.ClassId.ToString(), obj.AttributeIndex.ToString(), obj.DataIndex);
                item.SubItems.Add(desc);
            }
        }

        /// <summary>
        /// Looks up a description by OBIS, class id and attribute, choosing the lookup variant from
        /// global version flags. If that gives null or empty, it falls back to
        /// Global.GetDescription with the connection. classId and attrId arrive as text and go
        /// through Convert.ToUInt16 and Convert.ToSByte, so text outside those ranges throws.
        /// </summary>
        protected virtual string GetObisDescription(string obis, string classId, string attrId, ushort? dataIndex = null)
        {
            string obisdesc = obis;
            if (Global.IsBeryl06Version)
            {
                // For this version the type selector depends on the profile being edited, not on
                // the captured object. Every profile OBIS not listed here, including the one case
                // named explicitly, uses dlms_null.
                switch (loadProfile.OBIS)
                {
                    case "0000150001FF":
                    case "0000150002FF":
                    case "0000150003FF":
                        obisdesc = Global.GetDescriptionByIdAndAttrusetypeid(obis, Convert.ToUInt16(classId), Convert.ToSByte(attrId), (Int32)SmartSet.Objects.i_platform_profile_aurus_type_enum.dlms_string);
                        break;
                    case "0001620100FF":
                        obisdesc = Global.GetDescriptionByIdAndAttrusetypeid(obis, Convert.ToUInt16(classId), Convert.ToSByte(attrId), (Int32)SmartSet.Objects.i_platform_profile_aurus_type_enum.billing_profile_month);
                        break;
                    case "0000630100FF":
                    default:
                        obisdesc = Global.GetDescriptionByIdAndAttrusetypeid(obis, Convert.ToUInt16(classId), Convert.ToSByte(attrId), (Int32)SmartSet.Objects.i_platform_profile_aurus_type_enum.dlms_null);
                        break;
                }
            }
            else if (Global.IsCetus02Version)
            {
                // Only this one captured OBIS passes its data index as the type selector. A null
                // data index converts to 0.
                if (obis == "00015E1F04FF")
                {
                    obisdesc = Global.GetDescriptionByIdAndAttrusetypeid(obis, Convert.ToUInt16(classId), Convert.ToSByte(attrId), Convert.ToInt32(dataIndex));
                }
                else
                {
                    obisdesc = Global.GetDescriptionByIdAndAttr(obis, Convert.ToUInt16(classId), Convert.ToSByte(attrId));
                }
            }
            else
            {
                obisdesc = Global.GetDescriptionByIdAndAttr(obis, Convert.ToUInt16(classId), Convert.ToSByte(attrId));
            }
            if (string.IsNullOrEmpty(obisdesc))
                obisdesc = Global.GetDescription(dlmsOper, obis, Convert.ToUInt16(classId));
            return obisdesc;
        }

        /// <summary>
        /// Capture objects hold OBIS as hex text. With the Hex box unchecked, the text is converted
        /// by Common.Hex2OBISCode for display; when checked, it is shown as stored.
        /// </summary>
        protected string GetDispayOBIS(string p)
        {
            if (!ck_Hex.Checked)
                return Common.Common.Hex2OBISCode(p);
            return p;
        }

        /// <summary>
        /// Builds a CaptureObject from the OBIS control and the three number boxes and appends it
        /// as a new row. The new row only reaches the meter through FillCaptureObj on a later Set.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            string obisCode = "";
            try
            {
                // A value that OBISCode2Hex cannot convert throws. The catch shows a message and
                // leaves the code empty, which makes the check below skip the add.
                obisCode = Common.Common.OBISCode2Hex(txtOBIS.Value);
            }
            catch
            {
                DialogForm.Msg("Please enter valid OBIS code.");
                obisCode = "";
            }
            // A class id of 0 also stops the add, and no message is shown for it.
            if (!String.IsNullOrEmpty(obisCode) && ud_Classid.Value != 0)
            {
                // The duplicate test compares all four fields; the user can still add a duplicate
                // by answering Yes.
                if (FindCaptureObj(obisCode, (ushort)ud_Classid.Value, (sbyte)ud_Attribute.Value, (ushort)ud_DataIndex.Value))
                {
                    if (!Global.GetAnswered("Warning", "Same capture object has existed,\r\n Do you want to continue?", "Yes", "No"))
                        return;
                }
                CaptureObject co;
                co = new CaptureObject();
                co.OBIS = obisCode;
                // ud_Classid and ud_Attribute keep the NumericUpDown default range of 0 to 100,
                // and ud_DataIndex is capped at 5000 in the designer, so these casts stay in
                // range.
                co.ClassId = (ushort)ud_Classid.Value;
                co.AttributeIndex = (sbyte)ud_Attribute.Value;
                co.DataIndex = (ushort)ud_DataIndex.Value;
                ListViewItem item = new ListViewItem();
                item.Tag = co;
                lv_CaptureObjects.Items.Add(item);
                FillListItem(item);
            }
        }

        /// <summary>
        /// Scans the list rows, not loadProfile, so it sees rows added or deleted but not yet set.
        /// A row matches when CompareTo on the OBIS text returns 0 and the three numbers are equal.
        /// </summary>
        protected virtual bool FindCaptureObj(string obis, ushort classid, sbyte attr, ushort dataIndex)
        {
            foreach (ListViewItem item in lv_CaptureObjects.Items)
            {
                CaptureObject obj = (CaptureObject)item.Tag;
                if (obj.OBIS.CompareTo(obis) == 0 && obj.ClassId == classid && obj.AttributeIndex == attr && obj.DataIndex == dataIndex)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Overload that ignores the data index: any row with the same OBIS, class id and attribute
        /// counts as found.
        /// </summary>
        protected bool FindCaptureObj(string obis, ushort classid, sbyte attr)
        {
            foreach (ListViewItem item in lv_CaptureObjects.Items)
            {
                CaptureObject obj = (CaptureObject)item.Tag;
                if (obj.OBIS.CompareTo(obis) == 0 && obj.ClassId == classid && obj.AttributeIndex == attr)
                    return true;
            }
            return false;
        }
        /// <summary>
        /// Switches the OBIS entry control and every row between hex and converted display. Only
        /// the shown text changes; the tagged CaptureObjects keep their hex OBIS.
        /// </summary>
        private void ck_Hex_CheckedChanged(object sender, EventArgs e)
        {
            txtOBIS.IsHex = ck_Hex.Checked;
            foreach (ListViewItem item in lv_CaptureObjects.Items)
            {
                FillListItem(item);
            }
            Global.InitFormLanguage(this);
        }


        /// <summary>
        /// Asks for confirmation and removes the selected rows. It then makes
        /// loadProfile.CaptureObjects match the remaining rows and rebuilds the list so the NO.
        /// column is renumbered. Example: with rows 1, 2 and 3, deleting row 2 leaves rows 1 and 2,
        /// the old third row now numbered 2.
        /// </summary>
        private void btn_Del_Click(object sender, EventArgs e)
        {
            if (lv_CaptureObjects.SelectedItems.Count == 0)
                return;

            if (!Global.GetAnswered(Const.S_Warn, Lang.Get("Are you sure to delete selected items?"), "Yes", "No"))
            {
                return;
            }
            if (lv_CaptureObjects.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lv_CaptureObjects.SelectedItems)
                {
                    lv_CaptureObjects.Items.Remove(item);
                }
            }

            if (lv_CaptureObjects.Items.Count > 0)
            {
                // loadProfile changes here without any meter write; the meter changes only on a
                // later Set.
                loadProfile.CaptureObjects = new List<CaptureObject>();
                foreach (ListViewItem item in lv_CaptureObjects.Items)
                {
                    loadProfile.CaptureObjects.Add((CaptureObject)item.Tag);
                }
                lv_CaptureObjects.Items.Clear();
                for (int i = 0; i < loadProfile.CaptureObjects.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = loadProfile.CaptureObjects[i];
                    lv_CaptureObjects.Items.Add(item);
                    FillListItem(item);
                }
            }
            else
                loadProfile.CaptureObjects.Clear();
        }

        /// <summary>
        /// Returns false in this form; it is virtual so a derived form can give its own answer.
        /// </summary>
        protected virtual bool LockItem(string obisList)
        {
            return false;
        }

        /// <summary>
        /// When attribute 3 allows saving to a bin file, the click only opens the two-entry menu
        /// and returns, and the chosen entry then calls SetCaptureObjects. Global.End still runs
        /// through finally.
        /// </summary>
        private void btn_SetCapObj_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (IsShowSaveToBinFile_3_capture_object)
                {
                    // The menu opens at the button's right edge, 5 pixels below its top.
                    cmsSetOption_3_capture_object.Show(sender as Button, (sender as Button).Size.Width, 5);
                    return;
                }
                SetCaptureObjects(false);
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
        /// Optionally asks for confirmation with the profile's own text, copies the list rows into
        /// loadProfile, then writes them with SetCaptureChannel. IsDoSaveToBinFile is passed
        /// through, so the same call serves both the meter and the bin file. Unlike the period, the
        /// confirmation is asked in both modes.
        /// </summary>
        private void SetCaptureObjects(bool IsDoSaveToBinFile = false)
        {
            if (loadProfile.Attr3_IsConfirmWhenSet)
            {
                if (MessageBox.Show(loadProfile.Attr3_ConfirmTextWhenSet, "Set Capture Objects Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
            }
            if (dlmsOper != null)
            {
                // Must run before SetCaptureChannel, because that call sends
                // loadProfile.CaptureObjects, while Add and the move menu change only the list
                // view.
                FillCaptureObj();
                ShowStatusText("Set Capture Object ......", en_state.en_tip);

                if (loadProfile != null)
                {
                    string tmpobis = loadProfile.OBIS;
                    loadProfile.OBIS = obis;
                    if (loadProfile.SetCaptureChannel(dlmsOper, IsDoSaveToBinFile))
                    {
                        ShowStatusText("Set Capture Object Success", en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText("Set Capture Object Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return;
                    }
                    loadProfile.OBIS = tmpobis;
                }
            }
            else
                ShowStatusText(Const.S_ObjNull);
        }

        /// <summary>
        /// Replaces loadProfile.CaptureObjects with a new list of the row tags in display order, so
        /// rows moved with Move up or Move down are sent in their new order. An empty list view
        /// gives an empty list.
        /// </summary>
        protected virtual void FillCaptureObj()
        {
            if (loadProfile != null)
            {
                List<CaptureObject> lst = new List<CaptureObject>();
                foreach (ListViewItem item in lv_CaptureObjects.Items)
                {
                    CaptureObject obj = (CaptureObject)item.Tag;
                    lst.Add(obj);
                }
                loadProfile.CaptureObjects = lst;
            }
        }

        /// <summary>
        /// Same split as the capture objects button: with the attribute 4 bin right it opens its
        /// menu; otherwise it sets the period on the meter.
        /// </summary>
        private void btn_setPeriod_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile_4_capture_period)
            {
                cmsSetOption_4_capture_period.Show(sender as Button, (sender as Button).Size.Width, 5);
                return;
            }
            SetPeriodClick(false);
        }

        /// <summary>
        /// Brackets the period write with Global.Start and Global.End on btn_setPeriod whichever
        /// path called it, including the combined Set and the menu entries.
        /// </summary>
        private void SetPeriodClick(bool IsDoSaveToBinFile = false)
        {
            Global.Start(btn_setPeriod, this);
            try
            {
                // No confirmation is asked when only saving to the bin file.
                if (!IsDoSaveToBinFile && loadProfile.Attr4_IsConfirmWhenSet)
                {
                    if (MessageBox.Show(loadProfile.Attr4_ConfirmTextWhenSet, "Set Period Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                        return;
                }
                // Only an empty box is rejected here. Text that is not a number, or too large,
                // fails later in GetCapturePeriodValue and ends in the catch below.
                if (CheckPeriod())
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "capture period ......", en_state.en_tip);
                    SetCapturePeriod(IsDoSaveToBinFile);
                }
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                Global.End(btn_setPeriod, this);
            }
        }

        /// <summary>
        /// Puts the period from the box into loadProfile, then writes it to the meter or to the bin
        /// file. The status prefix follows the mode.
        /// </summary>
        protected virtual void SetCapturePeriod(bool IsDoSaveToBinFile = false)
        {
            if (loadProfile != null && dlmsOper != null)
            {
                // Convert.ToUInt32 throws for text that is not a number or is above 4294967295;
                // SetPeriodClick catches that and shows it.
                loadProfile.CapturePeriod = GetCapturePeriodValue();
                string tmpobis = loadProfile.OBIS;
                loadProfile.OBIS = obis;
                if (loadProfile.SetCapturePeriod(dlmsOper, IsDoSaveToBinFile))
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "capture period " + Const.S_Succ, en_state.en_normal);
                }
                else
                {
                    ShowStatusText((IsDoSaveToBinFile ? Const.S_SaveToBinFile : Const.S_Set) + "capture period Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                loadProfile.OBIS = tmpobis;
            }
            else
            {
                // Reached when there is no profile or no connection.
                ShowStatusText(Const.S_SetCapPerFail + ":" + Const.S_CheckConn);
            }
        }

        #region Xml
        /// <summary>
        /// Syncs _ProfileSetup with the check boxes. A checked row whose OBIS is not yet present is
        /// added with all its column texts, and an unchecked row's OBIS is removed. Matching is by
        /// OBIS alone, so two rows with the same OBIS and different attributes share one entry.
        /// </summary>
        protected virtual void SetFilterItem()
        {
            foreach (ListViewItem item in lv_CaptureObjects.Items)
            {
                // Column 1 is turned back into hex with OBISCode2Hex; whether it holds hex or
                // converted text depends on the Hex check box.
                string obis = Common.Common.OBISCode2Hex(item.SubItems[1].Text.Trim());
                if (item.Checked)
                {
                    if (!_ProfileSetup.IsCaptureObisExits(obis))
                    {
                        CaptureObis obj = new CaptureObis();
                        obj._NO = item.Text;
                        obj._OBIS = obis;
                        obj._ClassID = item.SubItems[2].Text;
                        obj._Attribute = item.SubItems[3].Text;
                        obj._DataIndex = item.SubItems[4].Text;
                        obj._Description = item.SubItems[5].Text;
                        _ProfileSetup._CaptureObisItems.Add(obj);
                    }
                }
                else
                {
                    _ProfileSetup.Remove(obis);
                }
            }
        }

        /// <summary>
        /// Copies the parameter boxes into _ProfileSetup as the displayed text. The sort method is
        /// stored as the combo text, such as "(1)fifo".
        /// </summary>
        protected virtual void SetPeriodsParams()
        {
            _ProfileSetup._ProfileParameter._Periods = tb_Period.Text;
            _ProfileSetup._ProfileParameter._ProfileEntries = tb_ProfileEntries.Text;
            _ProfileSetup._ProfileParameter._EntriesInUse = tb_EntriesInUse.Text;
            _ProfileSetup._ProfileParameter._SortMethod = cb_SortMethod.Text;
            _ProfileSetup._ProfileParameter._ClassID = tb_Classid.Text;
            _ProfileSetup._ProfileParameter._ObisCode = tb_OBISCode.Text;
        }
        #endregion

        /// <summary>
        /// Parses tb_Period; virtual so a derived form can change where the value comes from.
        /// </summary>
        protected virtual uint GetCapturePeriodValue()
        {
            return Convert.ToUInt32(tb_Period.Text);
        }

        /// <summary>
        /// Rejects only an empty box, naming the field by its label text.
        /// </summary>
        protected virtual bool CheckPeriod()
        {
            if (string.IsNullOrEmpty(tb_Period.Text))
            {
                DialogForm.Msg(lab_period.Text + Lang.Get(" shouldn't be null."));
                return false;
            }
            return true;
        }

        /// <summary>
        /// With any bin-file right, the combined Set opens cmsSetOption. Otherwise it writes every
        /// visible parameter to the meter through SetClick(false).
        /// </summary>
        protected virtual void btn_Set_Click(object sender, EventArgs e)
        {
            if (IsShowSaveToBinFile)
            {
                cmsSetOption.Show(sender as Button, (sender as Button).Size.Width, 5);
                return;
            }
            SetClick(false);
        }

        /// <summary>
        /// In bin-file mode only the capture period is saved, and only when its Set button is
        /// visible and attribute 4 allows it; otherwise nothing happens. In meter mode each visible
        /// setter runs in the order capture objects, period, profile entries, sort method, sort
        /// object.
        /// </summary>
        protected virtual void SetClick(bool IsDoSaveToBinFile = false)
        {
            if (IsDoSaveToBinFile)
            {
                if (btn_setPeriod.Visible && IsShowSaveToBinFile_4_capture_period)
                {
                    SetPeriodClick(true);
                    return;
                }
            }
            else
            {
                try
                {
                    if (btn_SetCapObj.Visible)
                        SetCaptureObjects(false);
                    if (btn_setPeriod.Visible)
                        SetPeriodClick(false);
                    // Profile entries are set here without CheckProfileEntriesValid, so an empty
                    // box throws in Convert.ToUInt32. The catch below then reports it, and the
                    // later steps do not run.
                    if (btn_SetProfileEntries.Visible)
                        SetProfileEntries();
                    // The sort setters are reached through their click handlers with btn_Set as
                    // sender, so Global.Start and Global.End bracket btn_Set for each of them.
                    if (btn_SetSortMethod.Visible)
                        btn_SetSortMethod_Click(btn_Set, null);
                    if (btn_SetSortObject.Visible)
                        btn_SetSortObject_Click(btn_Set, null);
                }
                catch (Exception ex)
                {
                    ShowStatusText(ex.Message, en_state.en_error);
                }
            }
        }

        /// <summary>
        /// KeyPress handler shared by tb_Period, tb_ProfileEntries and tb_Classid. Any typed
        /// character other than a digit or Backspace is swallowed.
        /// </summary>
        private void tb_Period_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != (char)Keys.Back)
                e.Handled = true;
        }

        /// <summary>
        /// Requires a selected entry before writing it; any exception ends as a status message.
        /// </summary>
        private void btn_SetSortMethod_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckSortMethod())
                {
                    SetSortMethod();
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

        private bool CheckSortMethod()
        {
            // SelectedIndex is -1 when the combo holds text that is not one of its items, such as
            // "7" written by ReadSortMethod, so that value cannot be set.
            if (cb_SortMethod.SelectedIndex == -1)
            {
                DialogForm.Msg("Please select " + lab_SortMethod.Text);
                cb_SortMethod.Focus();
                return false;
            }
            return true;
        }
        private void SetSortMethod()
        {
            if (loadProfile != null && dlmsOper != null)
            {
                ShowStatusText(Const.S_Set + lab_SortMethod.Text + " ......", en_state.en_tip);
                // Index is mapped to the method number by adding one: index 0 "(1)fifo" becomes 1,
                // and index 5 "(6)farest_from_zero" becomes 6.
                loadProfile.SortMethod = (byte)(cb_SortMethod.SelectedIndex + 1);
                string tmpobis = loadProfile.OBIS;
                loadProfile.OBIS = obis;
                if (loadProfile.SetSortMethod(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_SortMethod.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_SortMethod.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                loadProfile.OBIS = tmpobis;
            }
            else
                ShowStatusText(Const.S_SetCapPerFail + ":" + Const.S_CheckConn);
        }

        private void btn_SetProfileEntries_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (CheckProfileEntriesValid())
                {
                    SetProfileEntries();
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
        /// Trims before testing, so a box of only spaces counts as empty.
        /// </summary>
        private bool CheckProfileEntriesValid()
        {
            if (string.IsNullOrEmpty(tb_ProfileEntries.Text.Trim()))
            {
                DialogForm.Msg("Please enter " + lab_ProfileEntries.Text);
                tb_ProfileEntries.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// Writes the box value into loadProfile before the meter call. A box that does not parse
        /// throws in FillProfileEntries, before the OBIS is swapped.
        /// </summary>
        private void SetProfileEntries()
        {
            if (loadProfile != null)
            {
                ShowStatusText(Const.S_Set + lab_ProfileEntries.Text + " ......", en_state.en_tip);
                FillProfileEntries();
                string tmpobis = loadProfile.OBIS;
                loadProfile.OBIS = obis;
                if (loadProfile.SetProfileEntries(dlmsOper))
                {
                    ShowStatusText(Const.S_Set + lab_ProfileEntries.Text + " " + Const.S_Succ);
                }
                else
                {
                    ShowStatusText(Const.S_Set + lab_ProfileEntries.Text + " " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                loadProfile.OBIS = tmpobis;
            }
        }
        private void FillProfileEntries()
        {
            if (loadProfile != null)
            {
                loadProfile.ProfileEntries = Convert.ToUInt32(tb_ProfileEntries.Text.Trim());
            }
        }

        private void btn_SetSortObject_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                SetSortObject();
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
        /// Both boxes must be filled; if either is empty, nothing happens and no message is shown.
        /// The sort object is sent as attribute 2 with data index 0, and the OBIS text goes as
        /// typed, with no hex conversion.
        /// </summary>
        private void SetSortObject()
        {
            if (!string.IsNullOrEmpty(tb_Classid.Text) && !string.IsNullOrEmpty(tb_OBISCode.Text.Trim()))
            {
                ShowStatusText("Set Sort Object ......", en_state.en_tip);
                CaptureObject co;
                co = new CaptureObject();
                // Convert.ToUInt16 throws for a class id above 65535; btn_SetSortObject_Click
                // catches it.
                co.ClassId = Convert.ToUInt16(tb_Classid.Text);
                co.OBIS = tb_OBISCode.Text;
                co.AttributeIndex = 2;
                co.DataIndex = 0;
                if (loadProfile != null)
                {
                    loadProfile.SortObject = co;
                    string tmpobis = loadProfile.OBIS;
                    loadProfile.OBIS = obis;
                    if (loadProfile.SetSortObject(dlmsOper))
                    {
                        ShowStatusText("Set Sort Object Success", en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText("Set Sort Object " + Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                    loadProfile.OBIS = tmpobis;
                }
            }
        }

        /// <summary>
        /// Runs only outside design mode. Version flags first adjust the b* fields, which then
        /// decide the four parameter Set buttons and whether their inputs are editable.
        /// DoComponentRights then applies the profile's rights on top. InitSetOption must follow
        /// it, because it reads the bin-file flags that DoComponentRights sets.
        /// </summary>
        private void AmberDefineLoadProfileForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                #region Deer
                // For this version only the capture objects and the period stay settable, and a
                // tooltip states that Set sends the whole list.
                if (Global.IsDeerVersion)
                {
                    bSetProfileEntries = false;
                    bSetSortMethod = false;
                    bSetSortObject = false;
                    ToolTip tip = new ToolTip();
                    tip.AutoPopDelay = 5000;
                    tip.InitialDelay = 1000;
                    tip.ReshowDelay = 500;
                    tip.ShowAlways = true; // 指定即使该ToolTip所在的窗体并不处于激活状态也显示提示框
                    string str = "Set means Set all capture objects below list to meter";
                    tip.SetToolTip(btn_SetCapObj, str); // 使用方法将该ToolTip应用于Button
                }
                #endregion
                #region Ivy
                if (Global.IsIvyVersion)
                {
                    bSetSortMethod = false;
                }
                #endregion
                #region Beryl
                if (Global.IsBeryl06Version)
                {
                    bSetCapturePeriod = true;
                    bSetProfileEntries = false;
                    bSetSortMethod = false;
                    bSetSortObject = false;
                }
                #endregion
                tab_loadprofile.Text = Title;
                btn_setPeriod.Visible = bSetCapturePeriod;
                btn_SetProfileEntries.Visible = bSetProfileEntries;
                btn_SetSortMethod.Visible = bSetSortMethod;
                btn_SetSortObject.Visible = bSetSortObject;
                // An input is editable only while its Set button is visible, so a value that can
                // be read but not written shows in a read-only box.
                tb_Period.ReadOnly = !btn_setPeriod.Visible;
                tb_ProfileEntries.ReadOnly = !btn_SetProfileEntries.Visible;
                cb_SortMethod.Enabled = btn_SetSortMethod.Visible;
                tb_Classid.ReadOnly = !btn_SetSortObject.Visible;
                tb_OBISCode.ReadOnly = !btn_SetSortObject.Visible;
                // Entries in use has no Set button, so its box is always read-only.
                tb_EntriesInUse.ReadOnly = true;

                // This version hides the sort controls and the profile entries Set. The XML
                // buttons appear only for the seven profiles that have a slot in the Rose
                // configuration used by buttonSavetofile_Click and btnLoadFromXML_Click.
                if (Global.IsRoseVersion)
                {
                    btn_SetProfileEntries.Visible = false;
                    lab_SortMethod.Visible = false;
                    cb_SortMethod.Visible = false;
                    btn_SetSortMethod.Visible = false;
                    gbSortObject.Visible = false;
                    switch (loadProfile.OBIS)
                    {
                        case "0000150001FF":
                        case "0000150002FF":
                        case "0000150003FF":
                        case "0001620100FF":
                        case "0001620200FF":
                        case "0100630100FF":
                        case "0100630102FF":
                            buttonSavetofile.Visible = true;
                            btnLoadFromXML.Visible = true;
                            break;
                        default:
                            buttonSavetofile.Visible = false;
                            btnLoadFromXML.Visible = false;
                            break;
                    }
                }


                // Whenever the rights list is non-empty, DoComponentRights changes these
                // visibilities again.
                DoComponentRights();
                InitSetOption();
                // Applied last, after the rights, so these two buttons stay hidden for this
                // version whatever the rights say.
                if(Global.IsCetus02BEVVersion)
                {
                    btnExport.Visible = false;
                    buttonSavetofile.Visible = false;
                }
            }
        }

        /// <summary>
        /// Clears the three bin-file flags, then, for each attribute right in loadProfile.lstRight,
        /// shows or hides that attribute's controls. With a null or empty list nothing else
        /// changes, including the combined buttons below, so the designer and Load visibilities
        /// stand.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            IsShowSaveToBinFile = false;
            IsShowSaveToBinFile_3_capture_object = false;
            IsShowSaveToBinFile_4_capture_period = false;
            if (loadProfile.lstRight != null && loadProfile.lstRight.Count > 0)
            {
                foreach (RightInfo info in loadProfile.lstRight)
                {
                    // Only attribute rights are used. The id is the attribute number of the
                    // profile, 3 to 8.
                    if (info.Type == en_AttrMethod.en_Attribute)
                    {
                        // An Id without a case below matches nothing and is ignored.
                        switch (info.Id)
                        {
                            case 3://表3
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                    case EN_ShowType.ST_AllAndSaveToBin:
                                        btn_Add.Visible = true;
                                        btn_Del.Visible = true;
                                        labOBIS.Visible = true;
                                        txtOBIS.Visible = true;
                                        lab_Classid.Visible = true;
                                        ud_Classid.Visible = true;
                                        lab_Attribute.Visible = true;
                                        ud_Attribute.Visible = true;
                                        lab_DataIndex.Visible = true;
                                        ud_DataIndex.Visible = true;
                                        btn_ReadCapObj.Visible = true;
                                        btn_SetCapObj.Visible = true;
                                        break;
                                    // Read-only hides every editing control, moves the Read button
                                    // to the top and shrinks the panel to 35 pixels, so only that
                                    // button row remains.
                                    case EN_ShowType.ST_Read:
                                        btn_Add.Visible = false;
                                        btn_Del.Visible = false;
                                        labOBIS.Visible = false;
                                        txtOBIS.Visible = false;
                                        lab_Classid.Visible = false;
                                        ud_Classid.Visible = false;
                                        lab_Attribute.Visible = false;
                                        ud_Attribute.Visible = false;
                                        lab_DataIndex.Visible = false;
                                        ud_DataIndex.Visible = false;
                                        btn_ReadCapObj.Visible = true;
                                        btn_SetCapObj.Visible = false;
                                        btn_ReadCapObj.Top = 3;
                                        pnlCaptureObjects.Height = 35;
                                        break;
                                    case EN_ShowType.ST_Set:
                                    case EN_ShowType.ST_SetAndSaveToBin:
                                        btn_Add.Visible = true;
                                        btn_Del.Visible = true;
                                        labOBIS.Visible = true;
                                        txtOBIS.Visible = true;
                                        lab_Classid.Visible = true;
                                        ud_Classid.Visible = true;
                                        lab_Attribute.Visible = true;
                                        ud_Attribute.Visible = true;
                                        lab_DataIndex.Visible = true;
                                        ud_DataIndex.Visible = true;
                                        btn_ReadCapObj.Visible = false;
                                        btn_SetCapObj.Visible = true;
                                        break;
                                    // No right hides the whole capture objects group.
                                    case EN_ShowType.ST_No:
                                        gbCaptureObjects.Visible = false;
                                        break;
                                }
                                // Only the two SaveToBin rights raise the bin flags; otherwise
                                // they act like ST_All and ST_Set.
                                if (info.Right == EN_ShowType.ST_AllAndSaveToBin || info.Right == EN_ShowType.ST_SetAndSaveToBin)
                                {
                                    IsShowSaveToBinFile = true;
                                    IsShowSaveToBinFile_3_capture_object = true;
                                }
                                break;
                            case 4://表4
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                    case EN_ShowType.ST_AllAndSaveToBin:
                                        lab_period.Visible = true;
                                        tb_Period.Visible = true;
                                        btn_ReadPeriod.Visible = true;
                                        btn_setPeriod.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lab_period.Visible = true;
                                        tb_Period.Visible = true;
                                        btn_ReadPeriod.Visible = true;
                                        btn_setPeriod.Visible = false;
                                        break;
                                    case EN_ShowType.ST_Set:
                                    case EN_ShowType.ST_SetAndSaveToBin:
                                        lab_period.Visible = true;
                                        tb_Period.Visible = true;
                                        btn_ReadPeriod.Visible = false;
                                        btn_setPeriod.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lab_period.Visible = false;
                                        tb_Period.Visible = false;
                                        btn_ReadPeriod.Visible = false;
                                        btn_setPeriod.Visible = false;
                                        break;
                                }
                                if (info.Right == EN_ShowType.ST_AllAndSaveToBin || info.Right == EN_ShowType.ST_SetAndSaveToBin)
                                {
                                    IsShowSaveToBinFile = true;
                                    IsShowSaveToBinFile_4_capture_period = true;
                                }
                                break;
                            // Attributes 5 to 8 have no SaveToBin cases, so a SaveToBin right for
                            // them leaves their controls as they were.
                            case 5://表5
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lab_SortMethod.Visible = true;
                                        cb_SortMethod.Visible = true;
                                        btn_ReadSortMethod.Visible = true;
                                        btn_SetSortMethod.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lab_SortMethod.Visible = true;
                                        cb_SortMethod.Visible = true;
                                        btn_ReadSortMethod.Visible = true;
                                        btn_SetSortMethod.Visible = false;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lab_SortMethod.Visible = true;
                                        cb_SortMethod.Visible = true;
                                        btn_ReadSortMethod.Visible = false;
                                        btn_SetSortMethod.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lab_SortMethod.Visible = false;
                                        cb_SortMethod.Visible = false;
                                        btn_ReadSortMethod.Visible = false;
                                        btn_SetSortMethod.Visible = false;
                                        break;
                                }
                                break;
                            case 6://表6
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        btn_ReadSortObject.Visible = true;
                                        btn_SetSortObject.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        btn_ReadSortObject.Visible = true;
                                        btn_SetSortObject.Visible = false;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        btn_ReadSortObject.Visible = false;
                                        btn_SetSortObject.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        gbSortObject.Visible = false;
                                        break;
                                }
                                break;
                            // There is no ST_Set case here, so that right leaves the
                            // entries-in-use controls unchanged.
                            case 7://表7
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lab_EntriesInUse.Visible = true;
                                        tb_EntriesInUse.Visible = true;
                                        btn_ReadEntriesInUse.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lab_EntriesInUse.Visible = true;
                                        tb_EntriesInUse.Visible = true;
                                        btn_ReadEntriesInUse.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lab_EntriesInUse.Visible = false;
                                        tb_EntriesInUse.Visible = false;
                                        btn_ReadEntriesInUse.Visible = false;
                                        break;
                                }
                                break;
                            case 8://表8
                                switch (info.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        lab_ProfileEntries.Visible = true;
                                        tb_ProfileEntries.Visible = true;
                                        btn_ReadProfileEntries.Visible = true;
                                        btn_SetProfileEntries.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lab_ProfileEntries.Visible = true;
                                        tb_ProfileEntries.Visible = true;
                                        btn_ReadProfileEntries.Visible = true;
                                        btn_SetProfileEntries.Visible = false;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        lab_ProfileEntries.Visible = true;
                                        tb_ProfileEntries.Visible = true;
                                        btn_ReadProfileEntries.Visible = false;
                                        btn_SetProfileEntries.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lab_ProfileEntries.Visible = false;
                                        tb_ProfileEntries.Visible = false;
                                        btn_ReadProfileEntries.Visible = false;
                                        btn_SetProfileEntries.Visible = false;
                                        break;
                                }
                                break;
                        }
                    }
                }

                // The attribute panel and the combined Read and Set buttons are shown when any of
                // their parts is. btn_read_Click and SetClick use these same part visibilities to
                // choose what to run.
                pnlAttribute.Visible = lab_period.Visible || lab_SortMethod.Visible || gbSortObject.Visible || lab_EntriesInUse.Visible || lab_ProfileEntries.Visible;
                btn_read.Visible = btn_ReadCapObj.Visible || btn_ReadPeriod.Visible || btn_ReadSortMethod.Visible || btn_ReadSortObject.Visible || btn_ReadEntriesInUse.Visible || btn_ReadProfileEntries.Visible;
                btn_Set.Visible = btn_SetCapObj.Visible || btn_setPeriod.Visible || btn_SetSortMethod.Visible || btn_SetSortObject.Visible || btn_SetProfileEntries.Visible;
                // Outside this version, loading XML follows the right to set capture objects, and
                // saving follows the right to read them.
                if (!Global.IsRoseVersion)
                {
                    btnLoadFromXML.Visible = btn_SetCapObj.Visible;
                    buttonSavetofile.Visible = btn_ReadCapObj.Visible;
                }
            }
        }

        /// <summary>
        /// Moves the first selected row one place up by removing and reinserting it; the top row
        /// stays put. FillListItem is not rerun, so the NO. texts keep their old numbers until the
        /// list is rebuilt, while FillCaptureObj sends rows in their new order.
        /// </summary>
        private void menuUp_Click(object sender, EventArgs e)
        {
            if (lv_CaptureObjects.SelectedIndices.Count == 0)
                return;
            lv_CaptureObjects.BeginUpdate();
            try
            {
                int oldIndex = lv_CaptureObjects.SelectedIndices[0];
                if (oldIndex > 0)
                {
                    ListViewItem item = lv_CaptureObjects.Items[oldIndex];
                    lv_CaptureObjects.Items.RemoveAt(oldIndex);
                    lv_CaptureObjects.Items.Insert(oldIndex - 1, item);
                }
            }
            finally
            {
                lv_CaptureObjects.EndUpdate();
            }
        }

        /// <summary>
        /// Moves the first selected row one place down the same way; the last row stays put.
        /// </summary>
        private void menuDown_Click(object sender, EventArgs e)
        {
            if (lv_CaptureObjects.SelectedIndices.Count == 0)
                return;
            lv_CaptureObjects.BeginUpdate();
            try
            {
                int oldIndex = lv_CaptureObjects.SelectedIndices[0];
                if (oldIndex < lv_CaptureObjects.Items.Count - 1)
                {
                    ListViewItem item = lv_CaptureObjects.Items[oldIndex];
                    lv_CaptureObjects.Items.RemoveAt(oldIndex);
                    lv_CaptureObjects.Items.Insert(oldIndex + 1, item);
                }
            }
            finally
            {
                lv_CaptureObjects.EndUpdate();
            }
        }
        /// <summary>
        /// For this version, copies all rows and parameters into _ProfileSetup and stores it in the
        /// Rose configuration slot chosen by the profile's OBIS, then saves that configuration. An
        /// OBIS with no case is stored in no slot, but the save still runs. Otherwise the same data
        /// is exported to an XML file the user picks.
        /// </summary>
        protected virtual void buttonSavetofile_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (Global.IsRoseVersion)
                {
                    SmartSet.XML.SmartConfigRose dConfig = SmartSet.XML.SmartSetXMLRose.GetInstant().dConfig;
                    ShowStatusText("");
                    SetFilterItemRose();
                    SetPeriodsParamsRose();
                    switch (loadProfile.OBIS)
                    {
                        case "0000150001FF":
                            dConfig._ScrollDisplayMode1 = _ProfileSetup;
                            break;
                        case "0000150002FF":
                            dConfig._ScrollDisplayMode2 = _ProfileSetup;
                            break;
                        case "0000150003FF":
                            dConfig._ButtonDisplayMode = _ProfileSetup;
                            break;
                        case "0001620100FF":
                            dConfig._MonthlyProfile = _ProfileSetup;
                            break;
                        case "0001620200FF":
                            dConfig._DailyProfile = _ProfileSetup;
                            break;
                        case "0100630100FF":
                            dConfig._EnergyProfile = _ProfileSetup;
                            break;
                        case "0100630102FF":
                            dConfig._PowerQualityProfile = _ProfileSetup;
                            break;
                    }
                    SmartSet.XML.SmartSetXMLRose.Save();
                    ShowStatusText("Save OK(Path:" + SmartSet.XML.SmartSetXMLRose.GetDefXMLPath() + ")");
                }
                else if (_ProfileSetup != null)
                {
                    SetFilterItemRose();
                    SetPeriodsParamsRose();
                    SaveFileDialog sfd = new SaveFileDialog();
                    sfd.Filter = "XML files (*.xml)|*.xml";
                    // The default file name is the parent control's text plus a yyyy-MM-dd HHmmss
                    // timestamp, so the form must have a parent here.
                    sfd.FileName = this.Parent.Text + "(" + DateTime.Now.ToString("yyyy-MM-dd HHmmss") + ").xml";
                    if (sfd.ShowDialog() == DialogResult.OK)
                    {
                        if (_ProfileSetup.ExportXML(sfd.FileName))
                        {
                            ShowStatusText("Save to XML OK(" + sfd.FileName + ")");
                        }
                        else
                        {
                            ShowStatusText("Save to XML Failed");
                        }
                    }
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
        /// Unlike SetFilterItem, ignores the check boxes and rebuilds the item list from every row
        /// in display order, so the saved data mirrors the list exactly.
        /// </summary>
        protected virtual void SetFilterItemRose()
        {
            if (_ProfileSetup._CaptureObisItems == null)
            {
                _ProfileSetup._CaptureObisItems = new List<CaptureObis>();
            }
            _ProfileSetup._CaptureObisItems.Clear();
            foreach (ListViewItem item in lv_CaptureObjects.Items)
            {
                string obis = Common.Common.OBISCode2Hex(item.SubItems[1].Text.Trim());
                {
                    CaptureObis obj = new CaptureObis();
                    obj._NO = item.Text;
                    obj._OBIS = obis;
                    obj._ClassID = item.SubItems[2].Text;
                    obj._Attribute = item.SubItems[3].Text;
                    obj._DataIndex = item.SubItems[4].Text;
                    obj._Description = item.SubItems[5].Text;
                    _ProfileSetup._CaptureObisItems.Add(obj);
                }
            }
        }

        /// <summary>
        /// Performs the same copy as SetPeriodsParams; the XML save path calls this one.
        /// </summary>
        protected virtual void SetPeriodsParamsRose()
        {
            _ProfileSetup._ProfileParameter._Periods = tb_Period.Text;
            _ProfileSetup._ProfileParameter._ProfileEntries = tb_ProfileEntries.Text;
            _ProfileSetup._ProfileParameter._EntriesInUse = tb_EntriesInUse.Text;
            _ProfileSetup._ProfileParameter._SortMethod = cb_SortMethod.Text;
            _ProfileSetup._ProfileParameter._ClassID = tb_Classid.Text;
            _ProfileSetup._ProfileParameter._ObisCode = tb_OBISCode.Text;
        }

        /// <summary>
        /// For this version, reloads the Rose configuration and takes the slot for this profile's
        /// OBIS as _ProfileSetup, replacing the object; for an unlisted OBIS the previous setup
        /// stays. Otherwise the chosen file is imported into the existing _ProfileSetup. In both
        /// cases the list and boxes are refilled from it, and nothing is sent to the meter.
        /// </summary>
        protected void btnLoadFromXML_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                if (Global.IsRoseVersion)
                {
                    SmartSet.XML.SmartConfigRose dConfig = SmartSet.XML.SmartSetXMLRose.LoadXml(new MeterClass()).dConfig;
                    switch (loadProfile.OBIS)
                    {
                        case "0000150001FF":
                            _ProfileSetup = dConfig._ScrollDisplayMode1;
                            break;
                        case "0000150002FF":
                            _ProfileSetup = dConfig._ScrollDisplayMode2;
                            break;
                        case "0000150003FF":
                            _ProfileSetup = dConfig._ButtonDisplayMode;
                            break;
                        case "0001620100FF":
                            _ProfileSetup = dConfig._MonthlyProfile;
                            break;
                        case "0001620200FF":
                            _ProfileSetup = dConfig._DailyProfile;
                            break;
                        case "0100630100FF":
                            _ProfileSetup = dConfig._EnergyProfile;
                            break;
                        case "0100630102FF":
                            _ProfileSetup = dConfig._PowerQualityProfile;
                            break;
                    }
                    ShowFilterItem();
                    ShowParamRose();
                    ShowStatusText("Load from XML OK(Path:" + SmartSet.XML.SmartSetXMLRose.GetDefXMLPath() + ")");
                }
                else
                {
                    OpenFileDialog ofd = new OpenFileDialog();
                    ofd.Filter = "XML files (*.xml)|*.xml";
                    if (ofd.ShowDialog() == DialogResult.OK)
                    {
                        if (_ProfileSetup != null)
                        {
                            if (_ProfileSetup.ImportXML(ofd.FileName))
                            {
                                ShowFilterItem();
                                ShowParamRose();
                                ShowStatusText("Load from XML OK");
                            }
                            else
                            {
                                ShowStatusText("Load from XML Failed");
                            }
                        }
                    }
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
        /// Clears the list first, so a null setup or an empty item list leaves it empty. Each
        /// entry's text fields go through Convert, so a value that does not parse throws and leaves
        /// the rows added so far in place.
        /// </summary>
        protected virtual void ShowFilterItem()
        {
            lv_CaptureObjects.Items.Clear();

            if (_ProfileSetup == null || _ProfileSetup._CaptureObisItems == null || _ProfileSetup._CaptureObisItems.Count == 0)
            {
                return;
            }

            foreach (CaptureObis obj in _ProfileSetup._CaptureObisItems)
            {
                CaptureObject co;
                co = new CaptureObject();
                // The OBIS is taken as stored, in the hex form that SetFilterItemRose wrote.
                co.OBIS = obj._OBIS;
                co.ClassId = Convert.ToUInt16(obj._ClassID);
                co.AttributeIndex = Convert.ToSByte(obj._Attribute);
                co.DataIndex = Convert.ToUInt16(obj._DataIndex);
                ListViewItem item = new ListViewItem();
                item.Tag = co;
                lv_CaptureObjects.Items.Add(item);
                FillListItem(item);
            }
        }

        /// <summary>
        /// Setting SelectedItem only selects an entry when the saved text equals one of the combo
        /// items, such as "(2)lifo".
        /// </summary>
        protected virtual void ShowParamRose()
        {
            if (_ProfileSetup != null && _ProfileSetup._ProfileParameter != null)
            {
                tb_Period.Text = _ProfileSetup._ProfileParameter._Periods;
                tb_ProfileEntries.Text = _ProfileSetup._ProfileParameter._ProfileEntries;
                tb_EntriesInUse.Text = _ProfileSetup._ProfileParameter._EntriesInUse;
                cb_SortMethod.SelectedItem = _ProfileSetup._ProfileParameter._SortMethod;
                tb_Classid.Text = _ProfileSetup._ProfileParameter._ClassID;
                tb_OBISCode.Text = _ProfileSetup._ProfileParameter._ObisCode;
            }
        }

        /// <summary>
        /// Expects the combo's Tag to hold a List&lt;CaptureObis&gt;. Every entry whose description
        /// equals the combo text is copied into the entry controls, so with several matches the
        /// last one wins. A value outside a number box's range throws when assigned.
        /// </summary>
        protected virtual void comboBoxDescript_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb = sender as ComboBox;

            foreach (CaptureObis obj in cb.Tag as List<CaptureObis>)
            {
                if (cb.Text == obj._Description)
                {
                    ud_Classid.Value = Convert.ToInt32(obj._ClassID);
                    ud_Attribute.Value = Convert.ToInt32(obj._Attribute);
                    ud_DataIndex.Value = Convert.ToInt32(obj._DataIndex);
                    txtOBIS.Value = obj._OBIS;
                }
            }
        }

        /// <summary>
        /// Exports the list view as shown, including the current OBIS display form, under the base
        /// name "Capture objects", with progress reported through onDelegateProgress.
        /// </summary>
        protected void btnExport_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ExportExcelClass eec = new ExportExcelClass(onDelegateProgress);
                string file = "Capture objects";
                if (eec.ExportListViewToExcelorCSVorTXT(lv_CaptureObjects, file))
                {
                    ShowStatusText(file + " export OK");
                }
                else
                {
                    ShowStatusText(file + " export Failed");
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
        /// Each single-attribute Read button wraps one read in Global.Start and Global.End on the
        /// clicked button and shows any exception as a status message.
        /// </summary>
        private void btn_ReadCapObj_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadCaptureObj();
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

        private void btn_ReadPeriod_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadCapturePeriod();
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

        private void btn_ReadProfileEntries_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadProfileEntries();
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

        private void btn_ReadEntriesInUse_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadEntriesInUse();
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

        private void btn_ReadSortMethod_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadSortMethod();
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

        private void btn_ReadSortObject_Click(object sender, EventArgs e)
        {
            Global.Start(sender as Button, this);
            try
            {
                ReadSortObject();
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
        /// Adds items and click handlers only to the menus whose flag is set. A menu whose flag is
        /// false stays empty, and its button never opens it. Called once from Load, after
        /// DoComponentRights.
        /// </summary>
        private void InitSetOption()
        {
            if (IsShowSaveToBinFile)
            {
                cmsSetOption.Items.AddRange(new ToolStripItem[] { tsSetOption_SetToMeter, tsSetOption_SaveToBinFile });
                cmsSetOption.Name = "cmsSetOption";
                cmsSetOption.Size = new Size(423, 48);
                tsSetOption_SetToMeter.Name = "tsSetOption_SetToMeter";
                tsSetOption_SetToMeter.Size = new Size(422, 22);
                tsSetOption_SetToMeter.Text = "Set to Meter";
                tsSetOption_SetToMeter.Click += new EventHandler(tsSetOption_SetToMeter_Click);
                tsSetOption_SaveToBinFile.Name = "tsSetOption_SaveToBinFile";
                tsSetOption_SaveToBinFile.Size = new Size(422, 22);
                tsSetOption_SaveToBinFile.Text = "Save to Bin File";
                tsSetOption_SaveToBinFile.Click += new EventHandler(tsSetOption_SaveToBinFile_Click);
            }
            if (IsShowSaveToBinFile_3_capture_object)
            {
                cmsSetOption_3_capture_object.Items.AddRange(new ToolStripItem[] { tsSetOption_SetToMeter_3_capture_object, tsSetOption_SaveToBinFile_3_capture_object });
                cmsSetOption_3_capture_object.Name = "cmsSetOption_3_capture_object";
                cmsSetOption_3_capture_object.Size = new Size(423, 48);
                tsSetOption_SetToMeter_3_capture_object.Name = "tsSetOption_SetToMeter";
                tsSetOption_SetToMeter_3_capture_object.Size = new Size(422, 22);
                tsSetOption_SetToMeter_3_capture_object.Text = "Set to Meter";
                tsSetOption_SetToMeter_3_capture_object.Click += new EventHandler(tsSetOption_SetToMeter_3_capture_object_Click);
                tsSetOption_SaveToBinFile_3_capture_object.Name = "tsSetOption_SaveToBinFile_3_capture_object";
                tsSetOption_SaveToBinFile_3_capture_object.Size = new Size(422, 22);
                tsSetOption_SaveToBinFile_3_capture_object.Text = "Save to Bin File";
                tsSetOption_SaveToBinFile_3_capture_object.Click += new EventHandler(tsSetOption_SaveToBinFile_3_capture_object_Click);
            }
            if (IsShowSaveToBinFile_4_capture_period)
            {
                cmsSetOption_4_capture_period.Items.AddRange(new ToolStripItem[] { tsSetOption_SetToMeter_4_capture_period, tsSetOption_SaveToBinFile_4_capture_period });
                cmsSetOption_4_capture_period.Name = "cmsSetOption_4_capture_period";
                cmsSetOption_4_capture_period.Size = new Size(423, 48);
                tsSetOption_SetToMeter_4_capture_period.Name = "tsSetOption_SetToMeter";
                tsSetOption_SetToMeter_4_capture_period.Size = new Size(422, 22);
                tsSetOption_SetToMeter_4_capture_period.Text = "Set to Meter";
                tsSetOption_SetToMeter_4_capture_period.Click += new EventHandler(tsSetOption_SetToMeter_4_capture_period_Click);
                tsSetOption_SaveToBinFile_4_capture_period.Name = "tsSetOption_SaveToBinFile_4_capture_period";
                tsSetOption_SaveToBinFile_4_capture_period.Size = new Size(422, 22);
                tsSetOption_SaveToBinFile_4_capture_period.Text = "Save to Bin File";
                tsSetOption_SaveToBinFile_4_capture_period.Click += new EventHandler(tsSetOption_SaveToBinFile_4_capture_period_Click);
            }
        }

        /// <summary>
        /// The menu entries route to the same methods as the buttons, passing true for the bin file
        /// and false for the meter.
        /// </summary>
        private void tsSetOption_SaveToBinFile_3_capture_object_Click(object sender, EventArgs e)
        {
            SetCaptureObjects(true);
        }

        private void tsSetOption_SetToMeter_3_capture_object_Click(object sender, EventArgs e)
        {
            SetCaptureObjects(false);
        }

        private void tsSetOption_SetToMeter_Click(object sender, EventArgs e)
        {
            SetClick(false);
        }

        private void tsSetOption_SaveToBinFile_Click(object sender, EventArgs e)
        {
            SetClick(true);
        }

        private void tsSetOption_SetToMeter_4_capture_period_Click(object sender, EventArgs e)
        {
            SetPeriodClick(false);
        }

        private void tsSetOption_SaveToBinFile_4_capture_period_Click(object sender, EventArgs e)
        {
            SetPeriodClick(true);
        }

        /// <summary>
        /// Disposes the designer container, which owns contextMenu1 and imageList1, before the base
        /// form cleanup.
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
        /// Designer layout. cb_SortMethod lists the six methods in number order, which the
        /// index-plus-one mapping in ReadSortMethod and SetSortMethod depends on. tb_Period,
        /// tb_ProfileEntries and tb_Classid share the digit-only KeyPress handler, and the list
        /// view's context menu carries Move up and Move down. ud_period, cb_period,
        /// comboBoxDescript and btn_ok start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AmberDefineLoadProfileForm));
            this.contextMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuUp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDown = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_loadprofile = new System.Windows.Forms.TabPage();
            this.gbCaptureObjects = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lv_CaptureObjects = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.panel4 = new System.Windows.Forms.Panel();
            this.pnlCaptureObjects = new System.Windows.Forms.Panel();
            this.btn_ReadCapObj = new System.Windows.Forms.Button();
            this.comboBoxDescript = new System.Windows.Forms.ComboBox();
            this.ud_DataIndex = new System.Windows.Forms.NumericUpDown();
            this.lab_DataIndex = new System.Windows.Forms.Label();
            this.ck_Hex = new System.Windows.Forms.CheckBox();
            this.btn_SetCapObj = new System.Windows.Forms.Button();
            this.ud_Attribute = new System.Windows.Forms.NumericUpDown();
            this.btn_Del = new System.Windows.Forms.Button();
            this.txtOBIS = new OBISCodeControlLib.OBISControl();
            this.btn_Add = new System.Windows.Forms.Button();
            this.lab_Attribute = new System.Windows.Forms.Label();
            this.labOBIS = new System.Windows.Forms.Label();
            this.ud_Classid = new System.Windows.Forms.NumericUpDown();
            this.lab_Classid = new System.Windows.Forms.Label();
            this.pnlAttribute = new System.Windows.Forms.Panel();
            this.btn_ReadSortMethod = new System.Windows.Forms.Button();
            this.gb_size = new System.Windows.Forms.GroupBox();
            this.cb_period = new System.Windows.Forms.ComboBox();
            this.btn_ReadEntriesInUse = new System.Windows.Forms.Button();
            this.btn_ReadProfileEntries = new System.Windows.Forms.Button();
            this.btn_ReadPeriod = new System.Windows.Forms.Button();
            this.tb_EntriesInUse = new System.Windows.Forms.TextBox();
            this.lab_EntriesInUse = new System.Windows.Forms.Label();
            this.tb_ProfileEntries = new System.Windows.Forms.TextBox();
            this.btn_SetProfileEntries = new System.Windows.Forms.Button();
            this.lab_ProfileEntries = new System.Windows.Forms.Label();
            this.tb_Period = new System.Windows.Forms.TextBox();
            this.btn_setPeriod = new System.Windows.Forms.Button();
            this.ud_period = new System.Windows.Forms.NumericUpDown();
            this.lab_period = new System.Windows.Forms.Label();
            this.gbSortObject = new System.Windows.Forms.GroupBox();
            this.btn_ReadSortObject = new System.Windows.Forms.Button();
            this.tb_OBISCode = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_Classid = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_SetSortObject = new System.Windows.Forms.Button();
            this.lab_SortMethod = new System.Windows.Forms.Label();
            this.btn_SetSortMethod = new System.Windows.Forms.Button();
            this.cb_SortMethod = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.flowLayoutPanel2 = new System.Windows.Forms.FlowLayoutPanel();
            this.buttonSavetofile = new System.Windows.Forms.Button();
            this.btnLoadFromXML = new System.Windows.Forms.Button();
            this.flowLayoutPanel1 = new System.Windows.Forms.FlowLayoutPanel();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.contextMenu1.SuspendLayout();
            this.tabControl1.SuspendLayout();
            this.tab_loadprofile.SuspendLayout();
            this.gbCaptureObjects.SuspendLayout();
            this.panel5.SuspendLayout();
            this.pnlCaptureObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_DataIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Attribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Classid)).BeginInit();
            this.pnlAttribute.SuspendLayout();
            this.gb_size.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_period)).BeginInit();
            this.gbSortObject.SuspendLayout();
            this.panel1.SuspendLayout();
            this.flowLayoutPanel2.SuspendLayout();
            this.flowLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // contextMenu1
            // 
            this.contextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuUp,
            this.menuDown});
            this.contextMenu1.Name = "displayItemListUpDownMenu";
            this.contextMenu1.Size = new System.Drawing.Size(146, 48);
            // 
            // menuUp
            // 
            this.menuUp.Name = "menuUp";
            this.menuUp.Size = new System.Drawing.Size(145, 22);
            this.menuUp.Text = "Move up";
            this.menuUp.Click += new System.EventHandler(this.menuUp_Click);
            // 
            // menuDown
            // 
            this.menuDown.Name = "menuDown";
            this.menuDown.Size = new System.Drawing.Size(145, 22);
            this.menuDown.Text = "Move down";
            this.menuDown.Click += new System.EventHandler(this.menuDown_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "action%20check%20grey%20thick.png");
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_loadprofile);
            this.tabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl1.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(633, 519);
            this.tabControl1.TabIndex = 7;
            // 
            // tab_loadprofile
            // 
            this.tab_loadprofile.BackColor = System.Drawing.SystemColors.Control;
            this.tab_loadprofile.Controls.Add(this.gbCaptureObjects);
            this.tab_loadprofile.Controls.Add(this.pnlAttribute);
            this.tab_loadprofile.Location = new System.Drawing.Point(4, 24);
            this.tab_loadprofile.Name = "tab_loadprofile";
            this.tab_loadprofile.Padding = new System.Windows.Forms.Padding(3);
            this.tab_loadprofile.Size = new System.Drawing.Size(625, 491);
            this.tab_loadprofile.TabIndex = 0;
            this.tab_loadprofile.Text = "Definable load profile";
            // 
            // gbCaptureObjects
            // 
            this.gbCaptureObjects.Controls.Add(this.panel5);
            this.gbCaptureObjects.Controls.Add(this.panel4);
            this.gbCaptureObjects.Controls.Add(this.pnlCaptureObjects);
            this.gbCaptureObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCaptureObjects.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCaptureObjects.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbCaptureObjects.Location = new System.Drawing.Point(3, 3);
            this.gbCaptureObjects.Name = "gbCaptureObjects";
            this.gbCaptureObjects.Size = new System.Drawing.Size(619, 378);
            this.gbCaptureObjects.TabIndex = 190;
            this.gbCaptureObjects.TabStop = false;
            this.gbCaptureObjects.Text = "Capture objects";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lv_CaptureObjects);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Location = new System.Drawing.Point(3, 117);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(613, 219);
            this.panel5.TabIndex = 52;
            // 
            // lv_CaptureObjects
            // 
            this.lv_CaptureObjects.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader6,
            this.columnHeader3});
            this.lv_CaptureObjects.ContextMenuStrip = this.contextMenu1;
            this.lv_CaptureObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lv_CaptureObjects.FullRowSelect = true;
            this.lv_CaptureObjects.GridLines = true;
            this.lv_CaptureObjects.Location = new System.Drawing.Point(0, 0);
            this.lv_CaptureObjects.Name = "lv_CaptureObjects";
            this.lv_CaptureObjects.ShowItemToolTips = true;
            this.lv_CaptureObjects.Size = new System.Drawing.Size(613, 219);
            this.lv_CaptureObjects.SmallImageList = this.imageList1;
            this.lv_CaptureObjects.TabIndex = 1;
            this.lv_CaptureObjects.UseCompatibleStateImageBehavior = false;
            this.lv_CaptureObjects.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "NO.";
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "OBIS";
            this.columnHeader4.Width = 191;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Class ID";
            this.columnHeader1.Width = 64;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Attribute";
            this.columnHeader2.Width = 97;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Data Index";
            this.columnHeader6.Width = 88;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Description";
            this.columnHeader3.Width = 300;
            // 
            // panel4
            // 
            this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel4.Location = new System.Drawing.Point(3, 336);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(613, 39);
            this.panel4.TabIndex = 51;
            // 
            // pnlCaptureObjects
            // 
            this.pnlCaptureObjects.Controls.Add(this.btn_ReadCapObj);
            this.pnlCaptureObjects.Controls.Add(this.comboBoxDescript);
            this.pnlCaptureObjects.Controls.Add(this.ud_DataIndex);
            this.pnlCaptureObjects.Controls.Add(this.lab_DataIndex);
            this.pnlCaptureObjects.Controls.Add(this.ck_Hex);
            this.pnlCaptureObjects.Controls.Add(this.btn_SetCapObj);
            this.pnlCaptureObjects.Controls.Add(this.ud_Attribute);
            this.pnlCaptureObjects.Controls.Add(this.btn_Del);
            this.pnlCaptureObjects.Controls.Add(this.txtOBIS);
            this.pnlCaptureObjects.Controls.Add(this.btn_Add);
            this.pnlCaptureObjects.Controls.Add(this.lab_Attribute);
            this.pnlCaptureObjects.Controls.Add(this.labOBIS);
            this.pnlCaptureObjects.Controls.Add(this.ud_Classid);
            this.pnlCaptureObjects.Controls.Add(this.lab_Classid);
            this.pnlCaptureObjects.Dock = System.Windows.Forms.DockStyle.Top;
            this.pnlCaptureObjects.Location = new System.Drawing.Point(3, 18);
            this.pnlCaptureObjects.Name = "pnlCaptureObjects";
            this.pnlCaptureObjects.Size = new System.Drawing.Size(613, 99);
            this.pnlCaptureObjects.TabIndex = 50;
            // 
            // btn_ReadCapObj
            // 
            this.btn_ReadCapObj.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadCapObj.Location = new System.Drawing.Point(410, 47);
            this.btn_ReadCapObj.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadCapObj.Name = "btn_ReadCapObj";
            this.btn_ReadCapObj.Size = new System.Drawing.Size(69, 27);
            this.btn_ReadCapObj.TabIndex = 53;
            this.btn_ReadCapObj.Text = "Read";
            this.btn_ReadCapObj.UseVisualStyleBackColor = true;
            this.btn_ReadCapObj.Click += new System.EventHandler(this.btn_ReadCapObj_Click);
            // 
            // comboBoxDescript
            // 
            this.comboBoxDescript.FormattingEnabled = true;
            this.comboBoxDescript.Location = new System.Drawing.Point(9, 72);
            this.comboBoxDescript.Name = "comboBoxDescript";
            this.comboBoxDescript.Size = new System.Drawing.Size(195, 24);
            this.comboBoxDescript.TabIndex = 52;
            this.comboBoxDescript.Visible = false;
            this.comboBoxDescript.SelectedIndexChanged += new System.EventHandler(this.comboBoxDescript_SelectedIndexChanged);
            // 
            // ud_DataIndex
            // 
            this.ud_DataIndex.Location = new System.Drawing.Point(329, 47);
            this.ud_DataIndex.Maximum = new decimal(new int[] {
            5000,
            0,
            0,
            0});
            this.ud_DataIndex.Name = "ud_DataIndex";
            this.ud_DataIndex.Size = new System.Drawing.Size(47, 22);
            this.ud_DataIndex.TabIndex = 50;
            // 
            // lab_DataIndex
            // 
            this.lab_DataIndex.AutoSize = true;
            this.lab_DataIndex.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_DataIndex.Location = new System.Drawing.Point(326, 27);
            this.lab_DataIndex.Name = "lab_DataIndex";
            this.lab_DataIndex.Size = new System.Drawing.Size(68, 15);
            this.lab_DataIndex.TabIndex = 51;
            this.lab_DataIndex.Text = "Data Index:";
            // 
            // ck_Hex
            // 
            this.ck_Hex.AutoSize = true;
            this.ck_Hex.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.ck_Hex.Location = new System.Drawing.Point(11, 3);
            this.ck_Hex.Name = "ck_Hex";
            this.ck_Hex.Size = new System.Drawing.Size(119, 20);
            this.ck_Hex.TabIndex = 8;
            this.ck_Hex.Text = "Hex OBIS Code";
            this.ck_Hex.UseVisualStyleBackColor = true;
            this.ck_Hex.CheckedChanged += new System.EventHandler(this.ck_Hex_CheckedChanged);
            // 
            // btn_SetCapObj
            // 
            this.btn_SetCapObj.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetCapObj.Location = new System.Drawing.Point(485, 47);
            this.btn_SetCapObj.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetCapObj.Name = "btn_SetCapObj";
            this.btn_SetCapObj.Size = new System.Drawing.Size(69, 27);
            this.btn_SetCapObj.TabIndex = 19;
            this.btn_SetCapObj.Text = "Set";
            this.btn_SetCapObj.UseVisualStyleBackColor = true;
            this.btn_SetCapObj.Click += new System.EventHandler(this.btn_SetCapObj_Click);
            // 
            // ud_Attribute
            // 
            this.ud_Attribute.Location = new System.Drawing.Point(273, 47);
            this.ud_Attribute.Name = "ud_Attribute";
            this.ud_Attribute.Size = new System.Drawing.Size(46, 22);
            this.ud_Attribute.TabIndex = 48;
            this.ud_Attribute.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // btn_Del
            // 
            this.btn_Del.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Del.Location = new System.Drawing.Point(485, 15);
            this.btn_Del.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new System.Drawing.Size(69, 27);
            this.btn_Del.TabIndex = 18;
            this.btn_Del.Text = "Delete";
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // txtOBIS
            // 
            this.txtOBIS.AllowInternalTab = true;
            this.txtOBIS.AutoHeight = true;
            this.txtOBIS.BackColor = System.Drawing.SystemColors.Window;
            this.txtOBIS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOBIS.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txtOBIS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOBIS.IsHex = false;
            this.txtOBIS.Location = new System.Drawing.Point(9, 47);
            this.txtOBIS.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.txtOBIS.MinimumSize = new System.Drawing.Size(152, 22);
            this.txtOBIS.Name = "txtOBIS";
            this.txtOBIS.ReadOnly = false;
            this.txtOBIS.Size = new System.Drawing.Size(195, 22);
            this.txtOBIS.TabIndex = 9;
            this.txtOBIS.Text = ".....";
            this.txtOBIS.Value = ".....";
            // 
            // btn_Add
            // 
            this.btn_Add.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Add.Location = new System.Drawing.Point(410, 15);
            this.btn_Add.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new System.Drawing.Size(69, 27);
            this.btn_Add.TabIndex = 17;
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // lab_Attribute
            // 
            this.lab_Attribute.AutoSize = true;
            this.lab_Attribute.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Attribute.Location = new System.Drawing.Point(270, 27);
            this.lab_Attribute.Name = "lab_Attribute";
            this.lab_Attribute.Size = new System.Drawing.Size(54, 15);
            this.lab_Attribute.TabIndex = 49;
            this.lab_Attribute.Text = "Attribute:";
            // 
            // labOBIS
            // 
            this.labOBIS.AutoSize = true;
            this.labOBIS.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labOBIS.Location = new System.Drawing.Point(9, 27);
            this.labOBIS.Name = "labOBIS";
            this.labOBIS.Size = new System.Drawing.Size(68, 15);
            this.labOBIS.TabIndex = 20;
            this.labOBIS.Text = "OBIS code:";
            // 
            // ud_Classid
            // 
            this.ud_Classid.Location = new System.Drawing.Point(213, 47);
            this.ud_Classid.Name = "ud_Classid";
            this.ud_Classid.Size = new System.Drawing.Size(49, 22);
            this.ud_Classid.TabIndex = 46;
            // 
            // lab_Classid
            // 
            this.lab_Classid.AutoSize = true;
            this.lab_Classid.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lab_Classid.Location = new System.Drawing.Point(210, 27);
            this.lab_Classid.Name = "lab_Classid";
            this.lab_Classid.Size = new System.Drawing.Size(58, 15);
            this.lab_Classid.TabIndex = 47;
            this.lab_Classid.Text = "Class ID:";
            // 
            // pnlAttribute
            // 
            this.pnlAttribute.Controls.Add(this.btn_ReadSortMethod);
            this.pnlAttribute.Controls.Add(this.gb_size);
            this.pnlAttribute.Controls.Add(this.gbSortObject);
            this.pnlAttribute.Controls.Add(this.lab_SortMethod);
            this.pnlAttribute.Controls.Add(this.btn_SetSortMethod);
            this.pnlAttribute.Controls.Add(this.cb_SortMethod);
            this.pnlAttribute.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttribute.Location = new System.Drawing.Point(3, 381);
            this.pnlAttribute.Name = "pnlAttribute";
            this.pnlAttribute.Size = new System.Drawing.Size(619, 107);
            this.pnlAttribute.TabIndex = 192;
            // 
            // btn_ReadSortMethod
            // 
            this.btn_ReadSortMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_ReadSortMethod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadSortMethod.Location = new System.Drawing.Point(502, 5);
            this.btn_ReadSortMethod.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadSortMethod.Name = "btn_ReadSortMethod";
            this.btn_ReadSortMethod.Size = new System.Drawing.Size(54, 27);
            this.btn_ReadSortMethod.TabIndex = 192;
            this.btn_ReadSortMethod.Text = "Read";
            this.btn_ReadSortMethod.UseVisualStyleBackColor = true;
            this.btn_ReadSortMethod.Click += new System.EventHandler(this.btn_ReadSortMethod_Click);
            // 
            // gb_size
            // 
            this.gb_size.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.gb_size.Controls.Add(this.cb_period);
            this.gb_size.Controls.Add(this.btn_ReadEntriesInUse);
            this.gb_size.Controls.Add(this.btn_ReadProfileEntries);
            this.gb_size.Controls.Add(this.btn_ReadPeriod);
            this.gb_size.Controls.Add(this.tb_EntriesInUse);
            this.gb_size.Controls.Add(this.lab_EntriesInUse);
            this.gb_size.Controls.Add(this.tb_ProfileEntries);
            this.gb_size.Controls.Add(this.btn_SetProfileEntries);
            this.gb_size.Controls.Add(this.lab_ProfileEntries);
            this.gb_size.Controls.Add(this.tb_Period);
            this.gb_size.Controls.Add(this.btn_setPeriod);
            this.gb_size.Controls.Add(this.ud_period);
            this.gb_size.Controls.Add(this.lab_period);
            this.gb_size.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gb_size.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gb_size.Location = new System.Drawing.Point(3, -1);
            this.gb_size.Name = "gb_size";
            this.gb_size.Size = new System.Drawing.Size(293, 105);
            this.gb_size.TabIndex = 189;
            this.gb_size.TabStop = false;
            // 
            // cb_period
            // 
            this.cb_period.FormattingEnabled = true;
            this.cb_period.Location = new System.Drawing.Point(119, 13);
            this.cb_period.Name = "cb_period";
            this.cb_period.Size = new System.Drawing.Size(58, 24);
            this.cb_period.TabIndex = 22;
            this.cb_period.Visible = false;
            // 
            // btn_ReadEntriesInUse
            // 
            this.btn_ReadEntriesInUse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_ReadEntriesInUse.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadEntriesInUse.Location = new System.Drawing.Point(181, 73);
            this.btn_ReadEntriesInUse.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadEntriesInUse.Name = "btn_ReadEntriesInUse";
            this.btn_ReadEntriesInUse.Size = new System.Drawing.Size(54, 27);
            this.btn_ReadEntriesInUse.TabIndex = 21;
            this.btn_ReadEntriesInUse.Text = "Read";
            this.btn_ReadEntriesInUse.UseVisualStyleBackColor = true;
            this.btn_ReadEntriesInUse.Click += new System.EventHandler(this.btn_ReadEntriesInUse_Click);
            // 
            // btn_ReadProfileEntries
            // 
            this.btn_ReadProfileEntries.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_ReadProfileEntries.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadProfileEntries.Location = new System.Drawing.Point(181, 43);
            this.btn_ReadProfileEntries.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadProfileEntries.Name = "btn_ReadProfileEntries";
            this.btn_ReadProfileEntries.Size = new System.Drawing.Size(54, 27);
            this.btn_ReadProfileEntries.TabIndex = 20;
            this.btn_ReadProfileEntries.Text = "Read";
            this.btn_ReadProfileEntries.UseVisualStyleBackColor = true;
            this.btn_ReadProfileEntries.Click += new System.EventHandler(this.btn_ReadProfileEntries_Click);
            // 
            // btn_ReadPeriod
            // 
            this.btn_ReadPeriod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_ReadPeriod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadPeriod.Location = new System.Drawing.Point(181, 12);
            this.btn_ReadPeriod.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadPeriod.Name = "btn_ReadPeriod";
            this.btn_ReadPeriod.Size = new System.Drawing.Size(54, 27);
            this.btn_ReadPeriod.TabIndex = 19;
            this.btn_ReadPeriod.Text = "Read";
            this.btn_ReadPeriod.UseVisualStyleBackColor = true;
            this.btn_ReadPeriod.Click += new System.EventHandler(this.btn_ReadPeriod_Click);
            // 
            // tb_EntriesInUse
            // 
            this.tb_EntriesInUse.Location = new System.Drawing.Point(119, 76);
            this.tb_EntriesInUse.Name = "tb_EntriesInUse";
            this.tb_EntriesInUse.Size = new System.Drawing.Size(58, 22);
            this.tb_EntriesInUse.TabIndex = 18;
            // 
            // lab_EntriesInUse
            // 
            this.lab_EntriesInUse.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_EntriesInUse.AutoSize = true;
            this.lab_EntriesInUse.Location = new System.Drawing.Point(7, 79);
            this.lab_EntriesInUse.Name = "lab_EntriesInUse";
            this.lab_EntriesInUse.Size = new System.Drawing.Size(88, 16);
            this.lab_EntriesInUse.TabIndex = 17;
            this.lab_EntriesInUse.Text = "Entries in use";
            // 
            // tb_ProfileEntries
            // 
            this.tb_ProfileEntries.Location = new System.Drawing.Point(119, 45);
            this.tb_ProfileEntries.Name = "tb_ProfileEntries";
            this.tb_ProfileEntries.Size = new System.Drawing.Size(58, 22);
            this.tb_ProfileEntries.TabIndex = 16;
            this.tb_ProfileEntries.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Period_KeyPress);
            // 
            // btn_SetProfileEntries
            // 
            this.btn_SetProfileEntries.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_SetProfileEntries.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetProfileEntries.Location = new System.Drawing.Point(235, 43);
            this.btn_SetProfileEntries.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetProfileEntries.Name = "btn_SetProfileEntries";
            this.btn_SetProfileEntries.Size = new System.Drawing.Size(54, 27);
            this.btn_SetProfileEntries.TabIndex = 14;
            this.btn_SetProfileEntries.Text = "Set";
            this.btn_SetProfileEntries.UseVisualStyleBackColor = true;
            this.btn_SetProfileEntries.Click += new System.EventHandler(this.btn_SetProfileEntries_Click);
            // 
            // lab_ProfileEntries
            // 
            this.lab_ProfileEntries.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_ProfileEntries.AutoSize = true;
            this.lab_ProfileEntries.Location = new System.Drawing.Point(7, 48);
            this.lab_ProfileEntries.Name = "lab_ProfileEntries";
            this.lab_ProfileEntries.Size = new System.Drawing.Size(87, 16);
            this.lab_ProfileEntries.TabIndex = 15;
            this.lab_ProfileEntries.Text = "Profile entries";
            // 
            // tb_Period
            // 
            this.tb_Period.Location = new System.Drawing.Point(119, 14);
            this.tb_Period.Name = "tb_Period";
            this.tb_Period.Size = new System.Drawing.Size(58, 22);
            this.tb_Period.TabIndex = 13;
            this.tb_Period.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Period_KeyPress);
            // 
            // btn_setPeriod
            // 
            this.btn_setPeriod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_setPeriod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_setPeriod.Location = new System.Drawing.Point(235, 12);
            this.btn_setPeriod.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_setPeriod.Name = "btn_setPeriod";
            this.btn_setPeriod.Size = new System.Drawing.Size(54, 27);
            this.btn_setPeriod.TabIndex = 1;
            this.btn_setPeriod.Text = "Set";
            this.btn_setPeriod.UseVisualStyleBackColor = true;
            this.btn_setPeriod.Click += new System.EventHandler(this.btn_setPeriod_Click);
            // 
            // ud_period
            // 
            this.ud_period.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.ud_period.Location = new System.Drawing.Point(287, -143);
            this.ud_period.Maximum = new decimal(new int[] {
            60,
            0,
            0,
            0});
            this.ud_period.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ud_period.Name = "ud_period";
            this.ud_period.Size = new System.Drawing.Size(88, 22);
            this.ud_period.TabIndex = 12;
            this.ud_period.Value = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.ud_period.Visible = false;
            // 
            // lab_period
            // 
            this.lab_period.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_period.AutoSize = true;
            this.lab_period.Location = new System.Drawing.Point(7, 14);
            this.lab_period.Name = "lab_period";
            this.lab_period.Size = new System.Drawing.Size(74, 16);
            this.lab_period.TabIndex = 11;
            this.lab_period.Text = "Period(sec)";
            // 
            // gbSortObject
            // 
            this.gbSortObject.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.gbSortObject.Controls.Add(this.btn_ReadSortObject);
            this.gbSortObject.Controls.Add(this.tb_OBISCode);
            this.gbSortObject.Controls.Add(this.label3);
            this.gbSortObject.Controls.Add(this.tb_Classid);
            this.gbSortObject.Controls.Add(this.label1);
            this.gbSortObject.Controls.Add(this.btn_SetSortObject);
            this.gbSortObject.Location = new System.Drawing.Point(304, 31);
            this.gbSortObject.Name = "gbSortObject";
            this.gbSortObject.Size = new System.Drawing.Size(309, 72);
            this.gbSortObject.TabIndex = 191;
            this.gbSortObject.TabStop = false;
            this.gbSortObject.Text = "Sort object";
            // 
            // btn_ReadSortObject
            // 
            this.btn_ReadSortObject.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadSortObject.Location = new System.Drawing.Point(197, 28);
            this.btn_ReadSortObject.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadSortObject.Name = "btn_ReadSortObject";
            this.btn_ReadSortObject.Size = new System.Drawing.Size(54, 27);
            this.btn_ReadSortObject.TabIndex = 22;
            this.btn_ReadSortObject.Text = "Read";
            this.btn_ReadSortObject.UseVisualStyleBackColor = true;
            this.btn_ReadSortObject.Click += new System.EventHandler(this.btn_ReadSortObject_Click);
            // 
            // tb_OBISCode
            // 
            this.tb_OBISCode.Location = new System.Drawing.Point(79, 46);
            this.tb_OBISCode.Name = "tb_OBISCode";
            this.tb_OBISCode.Size = new System.Drawing.Size(114, 21);
            this.tb_OBISCode.TabIndex = 21;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(9, 47);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 15);
            this.label3.TabIndex = 20;
            this.label3.Text = "OBIS Code";
            // 
            // tb_Classid
            // 
            this.tb_Classid.Location = new System.Drawing.Point(79, 18);
            this.tb_Classid.Name = "tb_Classid";
            this.tb_Classid.Size = new System.Drawing.Size(114, 21);
            this.tb_Classid.TabIndex = 19;
            this.tb_Classid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tb_Period_KeyPress);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 21);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 15);
            this.label1.TabIndex = 18;
            this.label1.Text = "Class ID";
            // 
            // btn_SetSortObject
            // 
            this.btn_SetSortObject.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetSortObject.Location = new System.Drawing.Point(252, 28);
            this.btn_SetSortObject.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetSortObject.Name = "btn_SetSortObject";
            this.btn_SetSortObject.Size = new System.Drawing.Size(54, 27);
            this.btn_SetSortObject.TabIndex = 17;
            this.btn_SetSortObject.Text = "Set";
            this.btn_SetSortObject.UseVisualStyleBackColor = true;
            this.btn_SetSortObject.Click += new System.EventHandler(this.btn_SetSortObject_Click);
            // 
            // lab_SortMethod
            // 
            this.lab_SortMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_SortMethod.AutoSize = true;
            this.lab_SortMethod.Location = new System.Drawing.Point(304, 11);
            this.lab_SortMethod.Name = "lab_SortMethod";
            this.lab_SortMethod.Size = new System.Drawing.Size(74, 15);
            this.lab_SortMethod.TabIndex = 13;
            this.lab_SortMethod.Text = "Sort method";
            // 
            // btn_SetSortMethod
            // 
            this.btn_SetSortMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_SetSortMethod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetSortMethod.Location = new System.Drawing.Point(557, 5);
            this.btn_SetSortMethod.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetSortMethod.Name = "btn_SetSortMethod";
            this.btn_SetSortMethod.Size = new System.Drawing.Size(54, 27);
            this.btn_SetSortMethod.TabIndex = 16;
            this.btn_SetSortMethod.Text = "Set";
            this.btn_SetSortMethod.UseVisualStyleBackColor = true;
            this.btn_SetSortMethod.Click += new System.EventHandler(this.btn_SetSortMethod_Click);
            // 
            // cb_SortMethod
            // 
            this.cb_SortMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.cb_SortMethod.FormattingEnabled = true;
            this.cb_SortMethod.Items.AddRange(new object[] {
            "(1)fifo",
            "(2)lifo",
            "(3)largest",
            "(4)smallest",
            "(5)nearest_to_zero",
            "(6)farest_from_zero"});
            this.cb_SortMethod.Location = new System.Drawing.Point(383, 7);
            this.cb_SortMethod.Name = "cb_SortMethod";
            this.cb_SortMethod.Size = new System.Drawing.Size(114, 23);
            this.cb_SortMethod.TabIndex = 12;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.flowLayoutPanel2);
            this.panel1.Controls.Add(this.flowLayoutPanel1);
            this.panel1.Controls.Add(this.btn_ok);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 519);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(633, 46);
            this.panel1.TabIndex = 6;
            // 
            // flowLayoutPanel2
            // 
            this.flowLayoutPanel2.Controls.Add(this.buttonSavetofile);
            this.flowLayoutPanel2.Controls.Add(this.btnLoadFromXML);
            this.flowLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Left;
            this.flowLayoutPanel2.Location = new System.Drawing.Point(0, 0);
            this.flowLayoutPanel2.Name = "flowLayoutPanel2";
            this.flowLayoutPanel2.Size = new System.Drawing.Size(242, 46);
            this.flowLayoutPanel2.TabIndex = 12;
            // 
            // buttonSavetofile
            // 
            this.buttonSavetofile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonSavetofile.Font = new System.Drawing.Font("Arial", 9F);
            this.buttonSavetofile.Location = new System.Drawing.Point(1, 5);
            this.buttonSavetofile.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.buttonSavetofile.Name = "buttonSavetofile";
            this.buttonSavetofile.Size = new System.Drawing.Size(120, 38);
            this.buttonSavetofile.TabIndex = 11;
            this.buttonSavetofile.Text = "Save to XML";
            this.buttonSavetofile.UseVisualStyleBackColor = true;
            this.buttonSavetofile.Click += new System.EventHandler(this.buttonSavetofile_Click);
            // 
            // btnLoadFromXML
            // 
            this.btnLoadFromXML.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnLoadFromXML.Font = new System.Drawing.Font("Arial", 9F);
            this.btnLoadFromXML.Location = new System.Drawing.Point(123, 5);
            this.btnLoadFromXML.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.btnLoadFromXML.Name = "btnLoadFromXML";
            this.btnLoadFromXML.Size = new System.Drawing.Size(116, 38);
            this.btnLoadFromXML.TabIndex = 13;
            this.btnLoadFromXML.Text = "Load From XML";
            this.btnLoadFromXML.UseVisualStyleBackColor = true;
            this.btnLoadFromXML.Click += new System.EventHandler(this.btnLoadFromXML_Click);
            // 
            // flowLayoutPanel1
            // 
            this.flowLayoutPanel1.Controls.Add(this.btn_exit);
            this.flowLayoutPanel1.Controls.Add(this.btn_Set);
            this.flowLayoutPanel1.Controls.Add(this.btn_read);
            this.flowLayoutPanel1.Controls.Add(this.btnExport);
            this.flowLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.flowLayoutPanel1.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
            this.flowLayoutPanel1.Location = new System.Drawing.Point(245, 0);
            this.flowLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.flowLayoutPanel1.Name = "flowLayoutPanel1";
            this.flowLayoutPanel1.Size = new System.Drawing.Size(388, 46);
            this.flowLayoutPanel1.TabIndex = 11;
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(292, 5);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(95, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(195, 5);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(95, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // btn_read
            // 
            this.btn_read.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(98, 5);
            this.btn_read.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(95, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(1, 5);
            this.btnExport.Margin = new System.Windows.Forms.Padding(1, 5, 1, 5);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(95, 38);
            this.btnExport.TabIndex = 12;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.btn_ok.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ok.Location = new System.Drawing.Point(-145, 6);
            this.btn_ok.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new System.Drawing.Size(88, 38);
            this.btn_ok.TabIndex = 10;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Visible = false;
            // 
            // AmberDefineLoadProfileForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "AmberDefineLoadProfileForm";
            this.Text = "AmberDefineLoadProfileForm";
            this.Load += new System.EventHandler(this.AmberDefineLoadProfileForm_Load);
            this.contextMenu1.ResumeLayout(false);
            this.tabControl1.ResumeLayout(false);
            this.tab_loadprofile.ResumeLayout(false);
            this.gbCaptureObjects.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.pnlCaptureObjects.ResumeLayout(false);
            this.pnlCaptureObjects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_DataIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Attribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Classid)).EndInit();
            this.pnlAttribute.ResumeLayout(false);
            this.pnlAttribute.PerformLayout();
            this.gb_size.ResumeLayout(false);
            this.gb_size.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_period)).EndInit();
            this.gbSortObject.ResumeLayout(false);
            this.gbSortObject.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.flowLayoutPanel2.ResumeLayout(false);
            this.flowLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
