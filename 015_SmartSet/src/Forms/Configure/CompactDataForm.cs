/*
 * Edits the capture-object list and related settings held in a CompactDataClass, and reads or
 * writes them to a meter through a DLMSOperator. The related settings are template id, template
 * description, compact buffer and capture method. The list view is the working copy of the capture
 * objects, and each row's Tag holds one CaptureObject. Rows are added from the OBIS, class,
 * attribute and data-index inputs or loaded from the meter. FillCaptureObj copies them back into
 * CompactData in display order before a set. Most Read and Set buttons call one CompactDataClass
 * method with dlmsOper and show success or the DLMS error message in the status text. On load, the
 * rights list carried by CompactData decides which inputs and buttons stay visible.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using BLL;
using Melsazo.DLMS;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.ClassTemplate;
using SmartSet.Forms.Read;
using SmartSet.XML;

namespace SmartSet.Forms.Configure
{
    /// <summary>
    /// Borderless form (FormBorderStyle.None) made of one tab holding the capture-object group
    /// above an attribute panel, with a bottom bar of Reset, Capture, Export, Read, Set to meter
    /// and Exit buttons.
    /// </summary>
    public class CompactDataForm : SmartSet.Common.Forms.BasicForm
    {
        #region 变量声明

        /// <summary>
        /// DLMS操作对象
        /// </summary>
        protected DLMSOperator dlmsOper;

        /// <summary>
        /// 显示对象
        /// </summary>
        protected CompactDataClass CompactData;

        /// <summary>
        /// Container that owns contextMenu1 and imageList1; Dispose releases it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button btn_exit;
        private System.Windows.Forms.Button btn_ok;
        protected System.Windows.Forms.Button btn_read;
        protected System.Windows.Forms.Button btn_Set;
        protected System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox gbCaptureObjects;
        private System.Windows.Forms.ColumnHeader columnHeader3;
        private System.Windows.Forms.ColumnHeader columnHeader4;
        private System.Windows.Forms.ColumnHeader columnHeader5;
        private ImageList imageList1;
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
        protected CheckBox ck_Hex;
        protected ComboBox comboBoxDescript;
        protected Button btn_ReadCapObj;
        protected Button btnExport;
        public Panel panel5;
        public ListView lv_CaptureObjects;
        public Button btn_ReadTemplateDescription;
        public TextBox tb_TemplateDescription;
        public Button btn_SetTemplateDescription;
        public Label lab_templateDescription;
        public Button bt_ReadCompactBuffer;
        public TextBox tb_CompactBuffer;
        public Label label2;
        private RadioButton rb_ImplicitCapturing;
        private RadioButton rb_ExplicitCapturing;
        public Button bt_ReadCaptureMethod;
        public Button bt_SetCaptureMethod;
        public Label lb_capturemethod;
        public Button bt_ReadTemplateId;
        public TextBox tb_Templateid;
        public Button bt_SetTemplateId;
        public Label lb_TemplateId;
        ///<summary>
        ///变更标题
        ///</summary>
        public string Title = "Compact Data";
        /// <summary>
        /// OBIS value that ReadCaptureObj and SetCaptureObjects put into CompactData for the length
        /// of their meter call; it starts empty here and is protected, so a derived form can assign
        /// it.
        /// </summary>
        protected string obis = "";
        #endregion

        #region 构造函数

        /// <summary>
        /// Builds the controls only; dlmsOper and CompactData stay null unless the two-argument
        /// constructor assigns them.
        /// </summary>
        public CompactDataForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so every control exists before the operator and
        /// data object are stored; neither argument is checked for null here.
        /// </summary>
        public CompactDataForm(DLMSOperator dlmsoper, CompactDataClass compactData)
            : this()
        {
            dlmsOper = dlmsoper;
            CompactData = compactData;
        }

        #endregion

        /// <summary>
        /// Invokes the base form's close delegate when something has subscribed to it; with no
        /// subscriber the click has no effect.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        #region Event Handler

        /// <summary>
        /// Builds one CaptureObject from the four inputs and appends it as a new row. If
        /// OBISCode2Hex throws, a message is shown and nothing is added. A class id of 0 adds
        /// nothing and shows no message. An exact duplicate is added only after the user confirms.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            string obis_hex = "";
            try
            {
                obis_hex = Common.Common.OBISCode2Hex(txtOBIS.Value);
            }
            catch
            {
                DialogForm.Msg("Please enter valid OBIS code.");
                obis_hex = "";
            }
            // ud_Classid has the default 0..100 range because the designer sets no maximum, so 0
            // is the only class value this test rejects.
            if (!string.IsNullOrEmpty(obis_hex) && ud_Classid.Value != 0)
            {
                // The duplicate test compares all four keys against rows already in the list: OBIS
                // hex, class id, attribute and data index.
                if (FindCaptureObj(obis_hex, (ushort)ud_Classid.Value, (sbyte)ud_Attribute.Value, (ushort)ud_DataIndex.Value))
                {
                    if (!Global.GetAnswered("Warning", "Same capture object has existed,\r\n Do you want to continue?", "Yes", "No"))
                    {
                        return;
                    }
                }
                CaptureObject capObj = default(CaptureObject);
                capObj.OBIS = obis_hex;
                // The casts from the NumericUpDown decimals cannot overflow with the designer
                // ranges: attribute 0..100 (initial 2) fits in sbyte and data index 0..5000 fits
                // in ushort.
                capObj.ClassId = (ushort)ud_Classid.Value;
                capObj.AttributeIndex = (sbyte)ud_Attribute.Value;
                capObj.DataIndex = (ushort)ud_DataIndex.Value;

                ListViewItem item = new ListViewItem();
                item.Tag = capObj;
                // The row must be in the list before FillListItem runs, because the NO. cell is
                // item.Index + 1 and Index is only meaningful once the item belongs to the list.
                // For example, with three rows present the new row shows 4.
                lv_CaptureObjects.Items.Add(item);
                FillListItem(item);
            }
        }

        /// <summary>
        /// Deletes the selected rows after confirmation. It then rewrites
        /// CompactData.CaptureObjects from the remaining rows and rebuilds the list so the NO.
        /// column is renumbered.
        /// </summary>
        private void btn_Del_Click(object sender, EventArgs e)
        {
            if (lv_CaptureObjects.SelectedItems.Count == 0)
            {
                return;
            }
            if (!Global.GetAnswered(Const.S_Warn, "Are you sure to delete selected items?", "Yes", "No"))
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
            // Example: deleting row 2 from rows 1..4 leaves three rows. Rebuilding them through
            // FillListItem numbers them 1, 2, 3, and CompactData then holds those three objects in
            // the same order.
            if (lv_CaptureObjects.Items.Count > 0)
            {
                this.CompactData.CaptureObjects = new List<CaptureObject>();
                foreach (ListViewItem item in lv_CaptureObjects.Items)
                {
                    // The unboxing cast needs every row's Tag to be a CaptureObject, as it is for
                    // rows made by btn_Add_Click and ShowCaptureObjects.
                    this.CompactData.CaptureObjects.Add((CaptureObject)item.Tag);
                }
                lv_CaptureObjects.Items.Clear();
                for (int i = 0; i < this.CompactData.CaptureObjects.Count; i++)
                {
                    ListViewItem item = new ListViewItem();
                    item.Tag = this.CompactData.CaptureObjects[i];
                    lv_CaptureObjects.Items.Add(item);
                    FillListItem(item);
                }
            }
            else
            {
                // With no rows left, the existing list is emptied in place rather than replaced,
                // so CaptureObjects must already be non-null at this point.
                this.CompactData.CaptureObjects.Clear();
            }
        }

        /// <summary>
        /// The read runs between Global.Start and Global.End with the clicked button. The finally
        /// makes End run even when the read throws, and the exception message goes to the status
        /// text.
        /// </summary>
        private void btn_ReadCapObj_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadCaptureObj();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Loads capture objects from the meter into CompactData and redraws the list; it does
        /// nothing when either dlmsOper or CompactData is null.
        /// </summary>
        protected virtual void ReadCaptureObj()
        {
            if (dlmsOper != null && CompactData != null)
            {
                ShowStatusText(Const.S_Read +"Capture Object ......", en_state.en_tip);
                // oBis is replaced by the form's obis field only for the LoadCaptureChannel call.
                // It is written back after both the success and the failure branch, unless the
                // call throws.
                string obis = CompactData.oBis;
                CompactData.oBis = this.obis;
                if (CompactData.LoadCaptureChannel(dlmsOper))
                {
                    // ShowCaptureObjects replaces every row, so a successful read discards any
                    // unsent edits in the list.
                    ShowCaptureObjects();
                    ShowStatusText(Const.S_Read + "Capture Object Success", en_state.en_normal);
                }
                else
                {
                    ShowStatusText(Const.S_Read + "Capture Object Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
                CompactData.oBis = obis;
            }
        }

        /// <summary>
        /// Same Start, catch and End bracket as the read handler, around a set that copies the list
        /// into CompactData first.
        /// </summary>
        private void btn_SetCapObj_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetCaptureObjects(false);
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Sends the list to the meter. FillCaptureObj first replaces CompactData.CaptureObjects
        /// with the rows in their current display order, so Move up and Move down change the order
        /// that is written.
        /// </summary>
        private void SetCaptureObjects(bool IsDoSaveToBinFile = false)
        {
            if (dlmsOper != null)
            {
                FillCaptureObj();
                ShowStatusText("Set Capture Object ......", en_state.en_tip);
                if (CompactData != null)
                {
                    // OBIS is replaced by the form's obis field for the SetCaptureObjects call and
                    // written back after a successful set.
                    string obis = CompactData.OBIS;
                    CompactData.OBIS = this.obis;
                    if (CompactData.SetCaptureObjects(dlmsOper))
                    {
                        ShowStatusText("Set Capture Object Success", en_state.en_normal);
                    }
                    else
                    {
                        ShowStatusText("Set Capture Object Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                        return;
                    }
                    CompactData.OBIS = obis;
                }
            }
            else
            {
                // With a null operator, only S_ObjNull is reported and the list is not copied into
                // CompactData.
                ShowStatusText(SmartSet.Const.S_ObjNull);
            }
        }

        /// <summary>
        /// Exports the list view as currently shown, so OBIS cells are hex or dotted depending on
        /// ck_Hex. onDelegateProgress is passed to the exporter, and a false result is reported as
        /// a failed export.
        /// </summary>
        protected void btnExport_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ExportExcelClass exportExcel = new ExportExcelClass(onDelegateProgress);
                string titel = "Capture objects";
                if (exportExcel.ExportListViewToExcelorCSVorTXT(lv_CaptureObjects, titel))
                {
                    ShowStatusText(titel + " export OK");
                }
                else
                {
                    ShowStatusText(titel + " export Failed");
                }
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        protected virtual void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        protected virtual void btn_Set_Click(object sender, EventArgs e)
        {
        }

        #endregion

        /// <summary>
        /// Rebuilds all rows from CompactData.CaptureObjects, starting at GetStartIndex. Example:
        /// with a start index of 2 and five objects, objects 2, 3 and 4 appear as rows numbered 1
        /// to 3.
        /// </summary>
        protected virtual void ShowCaptureObjects()
        {
            lv_CaptureObjects.Items.Clear();
            if (CompactData != null)
            {
                for (int i = GetStartIndex(); i < CompactData.CaptureObjects.Count; i++)
                {
                    CaptureObject capObj = CompactData.CaptureObjects[i];
                    ListViewItem item = new ListViewItem();
                    // ImageIndex -1 gives the row no icon from imageList1.
                    item.ImageIndex = -1;
                    item.Tag = capObj;
                    lv_CaptureObjects.Items.Add(item);
                    FillListItem(item);
                }
            }
        }

        /// <summary>
        /// Returns the shared Global.CapObjIndex. Being virtual, a derived form can choose a
        /// different first entry.
        /// </summary>
        protected virtual int GetStartIndex()
        {
            return Global.CapObjIndex;
        }

        /// <summary>
        /// Rewrites a row's cells from the CaptureObject in its Tag: NO. (Index + 1), display OBIS,
        /// class id, attribute and data index. The sixth column, CompactBuffer, is not filled here.
        /// </summary>
        protected virtual void FillListItem(ListViewItem item)
        {
            if (item != null)
            {
                CaptureObject capObj = (CaptureObject)item.Tag;
                // Clearing first lets the method run again on the same row, as
                // ck_Hex_CheckedChanged does, without appending a second set of cells.
                item.SubItems.Clear();
                item.Text = (item.Index + 1).ToString();
                item.SubItems.Add(GetDispayOBIS(capObj.OBIS));
                item.SubItems.Add(capObj.ClassId.ToString());
                item.SubItems.Add(capObj.AttributeIndex.ToString());
                item.SubItems.Add(capObj.DataIndex.ToString());
            }
        }

        /// <summary>
        /// Stored OBIS strings are treated as hex. With Hex OBIS Code checked they are returned
        /// unchanged; otherwise Hex2OBISCode converts them to the dotted form.
        /// </summary>
        protected string GetDispayOBIS(string p)
        {
            if (ck_Hex.Checked)
            {
                return p;
            }
            else
            {
                return Common.Common.Hex2OBISCode(p);
            }
        }

        /// <summary>
        /// Linear search that is true if any row matches all four keys. OBIS uses string.CompareTo,
        /// which is culture-sensitive, and equality means a result of 0.
        /// </summary>
        protected virtual bool FindCaptureObj(string obis,ushort classid,sbyte attr,ushort dataIndex)
        {
            foreach (ListViewItem item in lv_CaptureObjects.Items)
            {
                CaptureObject capObj = (CaptureObject)item.Tag;
                if (capObj.OBIS.CompareTo(obis) == 0 && capObj.ClassId == classid && capObj.AttributeIndex == attr 
                    && capObj.DataIndex == dataIndex)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Same search without the data index, so two rows that differ only in data index count as
        /// a match.
        /// </summary>
        protected bool FindCaptureObj(string obis, ushort classid, sbyte attr)
        {
            foreach (ListViewItem item in lv_CaptureObjects.Items)
            {
                CaptureObject capObj = (CaptureObject)item.Tag;
                if (capObj.OBIS.CompareTo(obis) == 0 && capObj.ClassId == classid && capObj.AttributeIndex == attr)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Switches the OBIS input between hex and dotted entry and redraws every row so existing
        /// OBIS cells follow the new display form; the stored values stay hex.
        /// </summary>
        private void ck_Hex_CheckedChanged(object sender, EventArgs e)
        {
            txtOBIS.IsHex = ck_Hex.Checked;
            foreach (ListViewItem item in lv_CaptureObjects.Items)
            {
                FillListItem(item);
            }
        }

        protected virtual bool LockItem(string obisList)
        {
            return false;
        }

        /// <summary>
        /// Replaces CompactData.CaptureObjects with a new list built from the row Tags in display
        /// order. An empty list view gives an empty list, and a null CompactData makes this a
        /// no-op.
        /// </summary>
        protected virtual void FillCaptureObj()
        {
            if (CompactData != null)
            {
                List<CaptureObject> list = new List<CaptureObject>();
                foreach (ListViewItem item in lv_CaptureObjects.Items)
                {
                    CaptureObject obj = (CaptureObject)item.Tag;
                    list.Add(obj);
                }
                CompactData.CaptureObjects = list;
            }
        }

        /// <summary>
        /// Rights are applied only at run time. DesignMode is true while the designer hosts the
        /// form, and CompactData is not set there.
        /// </summary>
        private void AmberDefineLoadProfileForm_Load(object sender, EventArgs e)
        {
             if (!this.DesignMode)
            {
                DoComponentRights();
            }
        }

        /// <summary>
        /// Walks the rights attached to CompactData and shows or hides controls for attribute
        /// entries with ids 3 to 6. ST_All and ST_AllAndSaveToBin show both read and set, ST_Read
        /// shows only read, ST_Set and ST_SetAndSaveToBin show only set, and ST_No hides them.
        /// Method entries, other ids and other right values keep the designer visibility, and a
        /// later entry for the same id overrides an earlier one.
        /// </summary>
        protected virtual void DoComponentRights()
        {
            // A null or empty rights list leaves every control as designed; CompactData itself is
            // used without a null test.
            if (CompactData.lstRight != null && CompactData.lstRight.Count > 0)
            {
                foreach (RightInfo item in CompactData.lstRight)
                {
                    if (item.Type == en_AttrMethod.en_Attribute)
                    {
                        switch (item.Id)
                        {
                            case 3: // capture objects
                                switch (item.Right)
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
                                        // Read-only layout: with the input controls hidden, the
                                        // Read button moves to the top and the top-docked panel
                                        // shrinks from 99 to 35 pixels. The capture list, which
                                        // fills the rest of the group, takes up the freed space.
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
                                    case EN_ShowType.ST_No:
                                        // ST_No hides the whole group box, list included, instead
                                        // of the individual controls.
                                        gbCaptureObjects.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 4: // template id
                                switch (item.Right)
                                {
                                    case EN_ShowType.ST_All:
                                    case EN_ShowType.ST_AllAndSaveToBin:
                                        lb_TemplateId.Visible = true;
                                        tb_Templateid.Visible = true;
                                        bt_ReadTemplateId.Visible = true;
                                        bt_SetTemplateId.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lb_TemplateId.Visible = true;
                                        tb_Templateid.Visible = true;
                                        bt_ReadTemplateId.Visible = true;
                                        bt_SetTemplateId.Visible = false;
                                        break;
                                    case EN_ShowType.ST_Set:
                                    case EN_ShowType.ST_SetAndSaveToBin:
                                        lb_TemplateId.Visible = true;
                                        tb_Templateid.Visible = true;
                                        bt_ReadTemplateId.Visible = false;
                                        bt_SetTemplateId.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lb_TemplateId.Visible = false;
                                        tb_Templateid.Visible = false;
                                        bt_ReadTemplateId.Visible = false;
                                        bt_SetTemplateId.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 5: // template description
                                switch (item.Right)
                                {
                                    case EN_ShowType.ST_All:
                                    case EN_ShowType.ST_AllAndSaveToBin:
                                        lab_templateDescription.Visible = true;
                                        tb_TemplateDescription.Visible = true;
                                        btn_ReadTemplateDescription.Visible = true;
                                        btn_SetTemplateDescription.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        lab_templateDescription.Visible = true;
                                        tb_TemplateDescription.Visible = true;
                                        btn_ReadTemplateDescription.Visible = true;
                                        btn_SetTemplateDescription.Visible = false;
                                        break;
                                    case EN_ShowType.ST_Set:
                                    case EN_ShowType.ST_SetAndSaveToBin:
                                        lab_templateDescription.Visible = true;
                                        tb_TemplateDescription.Visible = true;
                                        btn_ReadTemplateDescription.Visible = false;
                                        btn_SetTemplateDescription.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        lab_templateDescription.Visible = false;
                                        tb_TemplateDescription.Visible = false;
                                        btn_ReadTemplateDescription.Visible = false;
                                        btn_SetTemplateDescription.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            case 6: // capture method
                                // Only the two buttons are toggled for the capture method; the
                                // radio buttons and label stay visible. ST_AllAndSaveToBin and
                                // ST_SetAndSaveToBin fall to default here and change nothing.
                                switch (item.Right)
                                {
                                    case EN_ShowType.ST_All:
                                        bt_ReadCaptureMethod.Visible = true;
                                        bt_SetCaptureMethod.Visible = true;
                                        break;
                                    case EN_ShowType.ST_Read:
                                        bt_ReadCaptureMethod.Visible = true;
                                        bt_SetCaptureMethod.Visible = false;
                                        break;
                                    case EN_ShowType.ST_Set:
                                        bt_ReadCaptureMethod.Visible = false;
                                        bt_SetCaptureMethod.Visible = true;
                                        break;
                                    case EN_ShowType.ST_No:
                                        bt_ReadCaptureMethod.Visible = false;
                                        bt_SetCaptureMethod.Visible = false;
                                        break;
                                    default:
                                        break;
                                }
                                break;
                            default:
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves the first entry of SelectedIndices up one place, and row 0 stays where it is.
        /// Example: selected index 2 is removed and reinserted at 1. The NO. cells are not
        /// rewritten, but the new order is what FillCaptureObj later sends.
        /// </summary>
        private void menuUp_Click(object sender, EventArgs e)
        {
            // BeginUpdate is paired with EndUpdate in the finally, so the early return for an
            // empty selection still resumes painting.
            this.lv_CaptureObjects.BeginUpdate();
            try
            {
                if (lv_CaptureObjects.SelectedIndices.Count == 0)
                {
                    return;
                }
                int index = lv_CaptureObjects.SelectedIndices[0];
                if (index > 0)
                {
                    ListViewItem item = lv_CaptureObjects.Items[index];
                    lv_CaptureObjects.Items.RemoveAt(index);
                    lv_CaptureObjects.Items.Insert(index - 1, item);
                }
            }
            finally
            {
                this.lv_CaptureObjects.EndUpdate();
            }
        }

        /// <summary>
        /// Mirror of Move up: a row moves only while its index is below Count - 1. For example,
        /// with 5 rows, index 3 moves to 4 and index 4 stays.
        /// </summary>
        private void menuDown_Click(object sender, EventArgs e)
        {
            this.lv_CaptureObjects.BeginUpdate();
            try
            {
                if (lv_CaptureObjects.SelectedIndices.Count == 0)
                {
                    return;
                }
                int index = lv_CaptureObjects.SelectedIndices[0];
                if (index < this.lv_CaptureObjects.Items.Count - 1)
                {
                    ListViewItem item = lv_CaptureObjects.Items[index];
                    lv_CaptureObjects.Items.RemoveAt(index);
                    lv_CaptureObjects.Items.Insert(index + 1, item);
                }
            }
            finally
            {
                this.lv_CaptureObjects.EndUpdate();
            }
        }

        /// <summary>
        /// Fills the four inputs from the CaptureObis whose description equals the combo text. Tag
        /// must hold a List&lt;CaptureObis&gt;, and the loop does not stop at a match, so with
        /// repeated descriptions the last one wins. A converted value outside a NumericUpDown's
        /// range makes its Value setter throw.
        /// </summary>
        protected virtual void comboBoxDescript_SelectedIndexChanged(object sender, EventArgs e)
        {
            ComboBox cb_des = sender as ComboBox;
            foreach (CaptureObis obj in cb_des.Tag as List<CaptureObis>)
            {
                if (cb_des.Text == obj._Description)
                {
                    ud_Classid.Value = Convert.ToInt32(obj._ClassID);
                    ud_Attribute.Value = Convert.ToInt32(obj._Attribute);
                    ud_DataIndex.Value = Convert.ToInt32(obj._DataIndex);
                    txtOBIS.Value = obj._OBIS;
                }
            }
        }

        private void btn_ReadTemplateDescription_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTemplateDescription();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Copies the description into the text box only on success; a failure leaves the box
        /// unchanged and shows the DLMS error message.
        /// </summary>
        private void ReadTemplateDescription()
        {
            ShowStatusText(Const.S_Read + "TemplateDescription ......", en_state.en_tip);
            if (CompactData.ReadTemppalteDescription(dlmsOper))
            {
                tb_TemplateDescription.Text = CompactData.TemplateDescription;
                ShowStatusText(Const.S_Read + "Read Template Description Success", en_state.en_normal);
            }
            else
            {
                ShowStatusText(Const.S_Read + "Read Template Description Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void btn_SetTemplateDescription_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                SetTemplateDescription();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// The text is stored into CompactData before the call, so the value written is the text
        /// box content at the time of the click.
        /// </summary>
        private void SetTemplateDescription()
        {
            CompactData.TemplateDescription = tb_TemplateDescription.Text;
            if (CompactData.SetTemppalteDescription(dlmsOper))
            {
                CompactData.TemplateDescription = tb_TemplateDescription.Text;
                ShowStatusText(Const.S_Read + "Set TemplateId Success", en_state.en_normal);
            }
            else
            {
                ShowStatusText(Const.S_Read + "Set TemplateId Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void bt_ReadCompactBuffer_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadCompactBuffer();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Shows CompactData.CompactBuffer in a text box; this form offers only a read for that
        /// value.
        /// </summary>
        private void ReadCompactBuffer()
        {
            ShowStatusText(Const.S_Read + "CompactBuffer ......", en_state.en_tip);
            if (CompactData.ReadCompactBuffer(dlmsOper))
            {
                tb_CompactBuffer.Text = CompactData.CompactBuffer;
                ShowStatusText(Const.S_Read + "Read CompactBuffer Success", en_state.en_normal);
            }
            else
            {
                ShowStatusText(Const.S_Read + "Read CompactBuffer Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void bt_ReadTemplateId_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadTemplateId();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// TemplateId is shown with ToString, the same decimal form that SetTemplateId parses back
        /// with Convert.ToUInt32.
        /// </summary>
        private void ReadTemplateId()
        {
            ShowStatusText(Const.S_Read + "TemplateId ......", en_state.en_tip);
            if (CompactData.ReadTemppalteID(dlmsOper))
            {
                tb_Templateid.Text = CompactData.TemplateId.ToString();
                ShowStatusText(Const.S_Read + "Read TemplateId Success", en_state.en_normal);
            }
            else
            {
                ShowStatusText(Const.S_Read + "Read TemplateId Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void bt_SetTemplateId_Click(object sender, EventArgs e)
        {
            try
            {
                SetTemplateId();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
        }

        private void SetTemplateId()
        {
            // Convert.ToUInt32 throws on empty, non-numeric, negative or over-range text. The
            // click handler shows such errors in the status text.
            CompactData.TemplateId = Convert.ToUInt32(tb_Templateid.Text);
            if (CompactData.SetTemppalteID(dlmsOper))
            {
                ShowStatusText("Set TemplateId Success", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Set TemplateId Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void bt_ReadCaptureMethod_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                ReadCaptureMethod();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Any value other than ExplicitCapturing checks the implicit button. Checking one radio
        /// button clears the other, since both sit in pnlAttribute.
        /// </summary>
        private void ReadCaptureMethod()
        {
            ShowStatusText(Const.S_Read + "CaptureMethod ......", en_state.en_tip);
            if (CompactData.ReadCaptureMethods(dlmsOper))
            {
                if (CompactData.CaptureMethod == EN_CaptureMethod.ExplicitCapturing)
                {
                    rb_ExplicitCapturing.Checked = true;
                }
                else
                {
                    rb_ImplicitCapturing.Checked = true;
                }
                ShowStatusText(Const.S_Read + "Read CaptureMethod Success", en_state.en_normal);
            }
            else
            {
                ShowStatusText(Const.S_Read + "Read CaptureMethod Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        private void bt_SetCaptureMethod_Click(object sender, EventArgs e)
        {
            SetCaptureMethod();
        }

        /// <summary>
        /// Copies the radio choice into CompactData before writing. If neither button is checked,
        /// CaptureMethod keeps the value it already had.
        /// </summary>
        private void SetCaptureMethod()
        {
            if (rb_ExplicitCapturing.Checked)
            {
                CompactData.CaptureMethod = EN_CaptureMethod.ExplicitCapturing;
            }
            else if (rb_ImplicitCapturing.Checked)
            {
                CompactData.CaptureMethod = EN_CaptureMethod.ImplicitCapturing;
            }
            if (CompactData.SetCaptureMethods(dlmsOper))
            {
                ShowStatusText(Const.S_Read + "Set CaptureMethods Success", en_state.en_normal);
            }
            else
            {
                ShowStatusText(Const.S_Read + "Set CaptureMethods Failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        protected Button btn_Capture;
        protected Button btn_Reset;

        private void btn_Reset_Click(object sender, EventArgs e)
        {

        }

        private void btn_Capture_Click(object sender, EventArgs e)
        {

        }

        #region Component Designer define

        /// <summary>
        /// Disposes the components container, which owns contextMenu1 and imageList1, then lets the
        /// base form dispose its controls.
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
        /// Designer layout: tabControl1 fills the form above the bottom-docked button bar. Inside
        /// the tab, pnlAttribute docks to the bottom and gbCaptureObjects fills the rest, with
        /// pnlCaptureObjects docked to the top over panel5, whose list view fills what remains.
        /// Only ud_DataIndex gets a maximum (5000), and ud_Attribute starts at 2. contextMenu1
        /// supplies Move up and Move down for the list, and btn_ok is hidden and placed off the
        /// left edge.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompactDataForm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tab_loadprofile = new System.Windows.Forms.TabPage();
            this.gbCaptureObjects = new System.Windows.Forms.GroupBox();
            this.panel5 = new System.Windows.Forms.Panel();
            this.lv_CaptureObjects = new System.Windows.Forms.ListView();
            this.columnHeader5 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader4 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader1 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader2 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader6 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.columnHeader3 = ((System.Windows.Forms.ColumnHeader)(new System.Windows.Forms.ColumnHeader()));
            this.contextMenu1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.menuUp = new System.Windows.Forms.ToolStripMenuItem();
            this.menuDown = new System.Windows.Forms.ToolStripMenuItem();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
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
            this.bt_ReadCompactBuffer = new System.Windows.Forms.Button();
            this.tb_CompactBuffer = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.rb_ImplicitCapturing = new System.Windows.Forms.RadioButton();
            this.rb_ExplicitCapturing = new System.Windows.Forms.RadioButton();
            this.bt_ReadCaptureMethod = new System.Windows.Forms.Button();
            this.bt_SetCaptureMethod = new System.Windows.Forms.Button();
            this.lb_capturemethod = new System.Windows.Forms.Label();
            this.bt_ReadTemplateId = new System.Windows.Forms.Button();
            this.tb_Templateid = new System.Windows.Forms.TextBox();
            this.bt_SetTemplateId = new System.Windows.Forms.Button();
            this.lb_TemplateId = new System.Windows.Forms.Label();
            this.btn_ReadTemplateDescription = new System.Windows.Forms.Button();
            this.tb_TemplateDescription = new System.Windows.Forms.TextBox();
            this.btn_SetTemplateDescription = new System.Windows.Forms.Button();
            this.lab_templateDescription = new System.Windows.Forms.Label();
            this.btn_exit = new System.Windows.Forms.Button();
            this.btn_ok = new System.Windows.Forms.Button();
            this.btn_read = new System.Windows.Forms.Button();
            this.btn_Set = new System.Windows.Forms.Button();
            this.panel1 = new System.Windows.Forms.Panel();
            this.btn_Capture = new System.Windows.Forms.Button();
            this.btn_Reset = new System.Windows.Forms.Button();
            this.btnExport = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tab_loadprofile.SuspendLayout();
            this.gbCaptureObjects.SuspendLayout();
            this.panel5.SuspendLayout();
            this.contextMenu1.SuspendLayout();
            this.pnlCaptureObjects.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_DataIndex)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Attribute)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Classid)).BeginInit();
            this.pnlAttribute.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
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
            this.gbCaptureObjects.Controls.Add(this.pnlCaptureObjects);
            this.gbCaptureObjects.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gbCaptureObjects.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbCaptureObjects.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gbCaptureObjects.Location = new System.Drawing.Point(3, 3);
            this.gbCaptureObjects.Name = "gbCaptureObjects";
            this.gbCaptureObjects.Size = new System.Drawing.Size(619, 369);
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
            this.panel5.Size = new System.Drawing.Size(613, 249);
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
            this.lv_CaptureObjects.Size = new System.Drawing.Size(613, 249);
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
            this.columnHeader6.Width = 79;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "CompactBuffer";
            this.columnHeader3.Width = 300;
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
            this.pnlAttribute.Controls.Add(this.bt_ReadCompactBuffer);
            this.pnlAttribute.Controls.Add(this.tb_CompactBuffer);
            this.pnlAttribute.Controls.Add(this.label2);
            this.pnlAttribute.Controls.Add(this.rb_ImplicitCapturing);
            this.pnlAttribute.Controls.Add(this.rb_ExplicitCapturing);
            this.pnlAttribute.Controls.Add(this.bt_ReadCaptureMethod);
            this.pnlAttribute.Controls.Add(this.bt_SetCaptureMethod);
            this.pnlAttribute.Controls.Add(this.lb_capturemethod);
            this.pnlAttribute.Controls.Add(this.bt_ReadTemplateId);
            this.pnlAttribute.Controls.Add(this.tb_Templateid);
            this.pnlAttribute.Controls.Add(this.bt_SetTemplateId);
            this.pnlAttribute.Controls.Add(this.lb_TemplateId);
            this.pnlAttribute.Controls.Add(this.btn_ReadTemplateDescription);
            this.pnlAttribute.Controls.Add(this.tb_TemplateDescription);
            this.pnlAttribute.Controls.Add(this.btn_SetTemplateDescription);
            this.pnlAttribute.Controls.Add(this.lab_templateDescription);
            this.pnlAttribute.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlAttribute.Location = new System.Drawing.Point(3, 372);
            this.pnlAttribute.Name = "pnlAttribute";
            this.pnlAttribute.Size = new System.Drawing.Size(619, 116);
            this.pnlAttribute.TabIndex = 192;
            // 
            // bt_ReadCompactBuffer
            // 
            this.bt_ReadCompactBuffer.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bt_ReadCompactBuffer.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_ReadCompactBuffer.Location = new System.Drawing.Point(477, 32);
            this.bt_ReadCompactBuffer.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.bt_ReadCompactBuffer.Name = "bt_ReadCompactBuffer";
            this.bt_ReadCompactBuffer.Size = new System.Drawing.Size(54, 27);
            this.bt_ReadCompactBuffer.TabIndex = 37;
            this.bt_ReadCompactBuffer.Text = "Read";
            this.bt_ReadCompactBuffer.UseVisualStyleBackColor = true;
            this.bt_ReadCompactBuffer.Click += new System.EventHandler(this.bt_ReadCompactBuffer_Click);
            // 
            // tb_CompactBuffer
            // 
            this.tb_CompactBuffer.Location = new System.Drawing.Point(149, 35);
            this.tb_CompactBuffer.Name = "tb_CompactBuffer";
            this.tb_CompactBuffer.Size = new System.Drawing.Size(309, 21);
            this.tb_CompactBuffer.TabIndex = 36;
            // 
            // label2
            // 
            this.label2.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(21, 38);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(89, 15);
            this.label2.TabIndex = 35;
            this.label2.Text = "CompactBuffer";
            // 
            // rb_ImplicitCapturing
            // 
            this.rb_ImplicitCapturing.AutoSize = true;
            this.rb_ImplicitCapturing.Location = new System.Drawing.Point(288, 94);
            this.rb_ImplicitCapturing.Name = "rb_ImplicitCapturing";
            this.rb_ImplicitCapturing.Size = new System.Drawing.Size(121, 19);
            this.rb_ImplicitCapturing.TabIndex = 33;
            this.rb_ImplicitCapturing.TabStop = true;
            this.rb_ImplicitCapturing.Text = "Implicit Capturing";
            this.rb_ImplicitCapturing.UseVisualStyleBackColor = true;
            // 
            // rb_ExplicitCapturing
            // 
            this.rb_ExplicitCapturing.AutoSize = true;
            this.rb_ExplicitCapturing.Location = new System.Drawing.Point(149, 94);
            this.rb_ExplicitCapturing.Name = "rb_ExplicitCapturing";
            this.rb_ExplicitCapturing.Size = new System.Drawing.Size(120, 19);
            this.rb_ExplicitCapturing.TabIndex = 32;
            this.rb_ExplicitCapturing.TabStop = true;
            this.rb_ExplicitCapturing.Text = "Explicit Capturing";
            this.rb_ExplicitCapturing.UseVisualStyleBackColor = true;
            // 
            // bt_ReadCaptureMethod
            // 
            this.bt_ReadCaptureMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bt_ReadCaptureMethod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_ReadCaptureMethod.Location = new System.Drawing.Point(477, 84);
            this.bt_ReadCaptureMethod.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.bt_ReadCaptureMethod.Name = "bt_ReadCaptureMethod";
            this.bt_ReadCaptureMethod.Size = new System.Drawing.Size(54, 27);
            this.bt_ReadCaptureMethod.TabIndex = 31;
            this.bt_ReadCaptureMethod.Text = "Read";
            this.bt_ReadCaptureMethod.UseVisualStyleBackColor = true;
            this.bt_ReadCaptureMethod.Click += new System.EventHandler(this.bt_ReadCaptureMethod_Click);
            // 
            // bt_SetCaptureMethod
            // 
            this.bt_SetCaptureMethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bt_SetCaptureMethod.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_SetCaptureMethod.Location = new System.Drawing.Point(531, 84);
            this.bt_SetCaptureMethod.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.bt_SetCaptureMethod.Name = "bt_SetCaptureMethod";
            this.bt_SetCaptureMethod.Size = new System.Drawing.Size(54, 27);
            this.bt_SetCaptureMethod.TabIndex = 29;
            this.bt_SetCaptureMethod.Text = "Set";
            this.bt_SetCaptureMethod.UseVisualStyleBackColor = true;
            this.bt_SetCaptureMethod.Click += new System.EventHandler(this.bt_SetCaptureMethod_Click);
            // 
            // lb_capturemethod
            // 
            this.lb_capturemethod.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lb_capturemethod.AutoSize = true;
            this.lb_capturemethod.Location = new System.Drawing.Point(21, 96);
            this.lb_capturemethod.Name = "lb_capturemethod";
            this.lb_capturemethod.Size = new System.Drawing.Size(94, 15);
            this.lb_capturemethod.TabIndex = 30;
            this.lb_capturemethod.Text = "Capture Method";
            // 
            // bt_ReadTemplateId
            // 
            this.bt_ReadTemplateId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bt_ReadTemplateId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_ReadTemplateId.Location = new System.Drawing.Point(292, 59);
            this.bt_ReadTemplateId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.bt_ReadTemplateId.Name = "bt_ReadTemplateId";
            this.bt_ReadTemplateId.Size = new System.Drawing.Size(54, 27);
            this.bt_ReadTemplateId.TabIndex = 28;
            this.bt_ReadTemplateId.Text = "Read";
            this.bt_ReadTemplateId.UseVisualStyleBackColor = true;
            this.bt_ReadTemplateId.Click += new System.EventHandler(this.bt_ReadTemplateId_Click);
            // 
            // tb_Templateid
            // 
            this.tb_Templateid.Location = new System.Drawing.Point(149, 62);
            this.tb_Templateid.Name = "tb_Templateid";
            this.tb_Templateid.Size = new System.Drawing.Size(103, 21);
            this.tb_Templateid.TabIndex = 27;
            // 
            // bt_SetTemplateId
            // 
            this.bt_SetTemplateId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.bt_SetTemplateId.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.bt_SetTemplateId.Location = new System.Drawing.Point(352, 59);
            this.bt_SetTemplateId.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.bt_SetTemplateId.Name = "bt_SetTemplateId";
            this.bt_SetTemplateId.Size = new System.Drawing.Size(54, 27);
            this.bt_SetTemplateId.TabIndex = 25;
            this.bt_SetTemplateId.Text = "Set";
            this.bt_SetTemplateId.UseVisualStyleBackColor = true;
            this.bt_SetTemplateId.Click += new System.EventHandler(this.bt_SetTemplateId_Click);
            // 
            // lb_TemplateId
            // 
            this.lb_TemplateId.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lb_TemplateId.AutoSize = true;
            this.lb_TemplateId.Location = new System.Drawing.Point(21, 65);
            this.lb_TemplateId.Name = "lb_TemplateId";
            this.lb_TemplateId.Size = new System.Drawing.Size(71, 15);
            this.lb_TemplateId.TabIndex = 26;
            this.lb_TemplateId.Text = "Template id";
            // 
            // btn_ReadTemplateDescription
            // 
            this.btn_ReadTemplateDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_ReadTemplateDescription.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_ReadTemplateDescription.Location = new System.Drawing.Point(477, 5);
            this.btn_ReadTemplateDescription.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_ReadTemplateDescription.Name = "btn_ReadTemplateDescription";
            this.btn_ReadTemplateDescription.Size = new System.Drawing.Size(54, 27);
            this.btn_ReadTemplateDescription.TabIndex = 24;
            this.btn_ReadTemplateDescription.Text = "Read";
            this.btn_ReadTemplateDescription.UseVisualStyleBackColor = true;
            this.btn_ReadTemplateDescription.Click += new System.EventHandler(this.btn_ReadTemplateDescription_Click);
            // 
            // tb_TemplateDescription
            // 
            this.tb_TemplateDescription.Location = new System.Drawing.Point(149, 8);
            this.tb_TemplateDescription.Name = "tb_TemplateDescription";
            this.tb_TemplateDescription.Size = new System.Drawing.Size(309, 21);
            this.tb_TemplateDescription.TabIndex = 23;
            // 
            // btn_SetTemplateDescription
            // 
            this.btn_SetTemplateDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_SetTemplateDescription.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_SetTemplateDescription.Location = new System.Drawing.Point(531, 5);
            this.btn_SetTemplateDescription.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_SetTemplateDescription.Name = "btn_SetTemplateDescription";
            this.btn_SetTemplateDescription.Size = new System.Drawing.Size(54, 27);
            this.btn_SetTemplateDescription.TabIndex = 21;
            this.btn_SetTemplateDescription.Text = "Set";
            this.btn_SetTemplateDescription.UseVisualStyleBackColor = true;
            this.btn_SetTemplateDescription.Click += new System.EventHandler(this.btn_SetTemplateDescription_Click);
            // 
            // lab_templateDescription
            // 
            this.lab_templateDescription.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lab_templateDescription.AutoSize = true;
            this.lab_templateDescription.Location = new System.Drawing.Point(21, 11);
            this.lab_templateDescription.Name = "lab_templateDescription";
            this.lab_templateDescription.Size = new System.Drawing.Size(122, 15);
            this.lab_templateDescription.TabIndex = 22;
            this.lab_templateDescription.Text = "Template description";
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_exit.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new System.Drawing.Point(520, 4);
            this.btn_exit.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new System.Drawing.Size(95, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new System.EventHandler(this.btn_exit_Click);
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
            // btn_read
            // 
            this.btn_read.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_read.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new System.Drawing.Point(320, 4);
            this.btn_read.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new System.Drawing.Size(95, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new System.EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_Set.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new System.Drawing.Point(420, 4);
            this.btn_Set.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new System.Drawing.Size(95, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new System.EventHandler(this.btn_Set_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btn_Capture);
            this.panel1.Controls.Add(this.btn_Reset);
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_ok);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 519);
            this.panel1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(633, 46);
            this.panel1.TabIndex = 6;
            // 
            // btn_Capture
            // 
            this.btn_Capture.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Capture.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Capture.Location = new System.Drawing.Point(118, 5);
            this.btn_Capture.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Capture.Name = "btn_Capture";
            this.btn_Capture.Size = new System.Drawing.Size(96, 38);
            this.btn_Capture.TabIndex = 14;
            this.btn_Capture.Text = "Capture";
            this.btn_Capture.UseVisualStyleBackColor = true;
            this.btn_Capture.Click += new System.EventHandler(this.btn_Capture_Click);
            // 
            // btn_Reset
            // 
            this.btn_Reset.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.btn_Reset.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btn_Reset.Location = new System.Drawing.Point(16, 5);
            this.btn_Reset.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.btn_Reset.Name = "btn_Reset";
            this.btn_Reset.Size = new System.Drawing.Size(96, 38);
            this.btn_Reset.TabIndex = 13;
            this.btn_Reset.Text = "Reset";
            this.btn_Reset.UseVisualStyleBackColor = true;
            this.btn_Reset.Click += new System.EventHandler(this.btn_Reset_Click);
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnExport.Location = new System.Drawing.Point(220, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new System.Drawing.Size(95, 38);
            this.btnExport.TabIndex = 12;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // CompactDataForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(633, 565);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "CompactDataForm";
            this.Text = "AmberDefineLoadProfileForm";
            this.Load += new System.EventHandler(this.AmberDefineLoadProfileForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tab_loadprofile.ResumeLayout(false);
            this.gbCaptureObjects.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.contextMenu1.ResumeLayout(false);
            this.pnlCaptureObjects.ResumeLayout(false);
            this.pnlCaptureObjects.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ud_DataIndex)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Attribute)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ud_Classid)).EndInit();
            this.pnlAttribute.ResumeLayout(false);
            this.pnlAttribute.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
