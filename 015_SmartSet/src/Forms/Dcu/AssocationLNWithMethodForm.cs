/*
 * Extends the association form with a tabbed view for a device's object list: one tab shows the
 * list and lets the user add or remove entries, and the other hosts the group box of the base
 * form's other association attributes. Three radio buttons choose which client's logical name
 * (oBis) the single reads, adds and removes use. Add builds an ObjectListElement from the class,
 * version and logical name boxes and the two access grids, then passes it to
 * associationLNClass.AddObject. In batch mode ReciveMessage reads all three clients' lists and the
 * other attributes into the Data snapshot, and later writes that snapshot to ResultXml.
 * GetMultiBatchData and SetMultiBatchData move the snapshot in and out of the form.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using SmartSet.Common;
using SmartSet.Common.Forms;
using Melsazo.DLMS;
using SmartSet.Forms.ClassTemplate;
using BLL;
namespace SmartSet.Forms.Dcu
{
    public partial class AssocationLNWithMethodForm : AssociationLNForm
    {
        /// <summary>
        /// Holds everything one batch Read collects, so a later Export can write it out without
        /// going back to the device. Because it is a struct, GetMultiBatchData hands back a boxed
        /// copy, but the lists inside it are still shared by reference.
        /// </summary>
        private struct DataStruct
        {
            /// <summary>
            /// Each of the three lists stays null when its read fails, and Export then writes an
            /// empty Item for it.
            /// </summary>
            public List<ObjectListElement> PublicClientObjectList { get; set; }
            public List<ObjectListElement> ReadClientObjectList { get; set; }
            public List<ObjectListElement> WriteClientObjectList { get; set; }

            // other
            public XDLMSContextType XDLMSContextInfo { get; set; }
            public AssociatedPartnersType AssociatedPartnersId { get; set; }
            /// <summary>
            /// Filled from associationLNClass.LlsKey by ReadSecret and exported as the value of the
            /// "Secret" item.
            /// </summary>
            public string LlsKey { get; set; }

            public string Security_setup_reference { get; set; }
            public string ApplicationContextName { get; set; }
            public string MechanismName { get; set; }
            public AssociationStatusType AssociationStatus { get; set; }
        }
       /// <summary>
       /// Holds the text editor most recently shown in an access grid, so Cells_KeyPress can be
       /// attached to it.
       /// </summary>
       public DataGridViewTextBoxEditingControl CellEdit;
        /// <summary>
        /// Data is replaced as a whole at the start of every batch Read, so values from an earlier
        /// read never carry into a new one.
        /// </summary>
        private DataStruct Data;

        /// <summary>
        /// The parameterless constructor serves the designer; the second one passes the operator
        /// and association object to the base form, which keeps them as dlmsOper and
        /// associationLNClass.
        /// </summary>
        public AssocationLNWithMethodForm() : base() { InitializeComponent(); }
        public AssocationLNWithMethodForm(BLL.DLMSOperator DlmsOper, AssociationLNClass AssociationLN)
            : base(DlmsOper, AssociationLN) { InitializeComponent(); }

        /// <summary>
        /// At run time, moves the base form's association group box into the "Other" tab. The
        /// DesignMode check leaves the designer view as it was built.
        /// </summary>
        private void AssocationLNWithMethodForm_Load(object sender, EventArgs e)
        {
            if (!this.DesignMode)
            {
                // Dock is cleared before the group box is re-parented and set to Fill again
                // afterwards, so it ends up filling tab_Other from the top-left corner.
                gb_AssociationLN.Dock = DockStyle.None;
                gb_AssociationLN.Parent = tab_Other;
                gb_AssociationLN.Location = new System.Drawing.Point(3, 0);
                gb_AssociationLN.Dock = DockStyle.Fill;
            }
        }

        /// <summary>
        /// All three radio handlers apply the same mapping from whichever button is checked, not
        /// from the button that raised the event. CheckedChanged fires both on the button being
        /// cleared and on the one being checked, and either call leaves oBis matching the current
        /// choice.
        /// </summary>
        private void rb_PublicClient_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_PublicClient.Checked)
            {
                // Each client choice is paired with one fixed logical-name string. ReciveMessage
                // uses the same three strings in the same order.
                associationLNClass.oBis = "0000280001FF";
            }
            else if (rb_ReadClient.Checked)
            {
                associationLNClass.oBis = "0000280002FF";
            }
            else if (rb_WriteClient.Checked)
            {
                associationLNClass.oBis = "0000280003FF";
            }
        }

        private void rb_ReadClient_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_PublicClient.Checked)
            {
                associationLNClass.oBis = "0000280001FF";
            }
            else if (rb_ReadClient.Checked)
            {
                associationLNClass.oBis = "0000280002FF";
            }
            else if (rb_WriteClient.Checked)
            {
                associationLNClass.oBis = "0000280003FF";
            }
        }

        private void rb_WriteClient_CheckedChanged(object sender, EventArgs e)
        {
            if (rb_PublicClient.Checked)
            {
                associationLNClass.oBis = "0000280001FF";
            }
            else if (rb_ReadClient.Checked)
            {
                associationLNClass.oBis = "0000280002FF";
            }
            else if (rb_WriteClient.Checked)
            {
                associationLNClass.oBis = "0000280003FF";
            }
        }
    
        /// <summary>
        /// Reads whatever the selected tab shows: the object list for the first tab, or the base
        /// form's other attributes for the second. Global.Start and Global.End bracket the work,
        /// and End sits in finally so it runs even when a read throws.
        /// </summary>
        private void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (tabControl1.SelectedTab == tab_ObjectList)
                {
                    ReadObjectList();
                }
                else if (tabControl1.SelectedTab == tab_Other)
                {
                    ClickReadBtn();
                }
            }
            catch (Exception ex)
            {
                // A read that throws is reported in the status bar instead of reaching the caller.
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
               Global.End((Button)sender, this);
            }
        }

        /// <summary>
        /// Rebuilds the object-list grid from associationLNClass.ObjectList. The grid is cleared
        /// first so a second read does not add the same rows twice.
        /// </summary>
        protected override void ShowObjectList()
        {
            gv_ObjectList2.Rows.Clear();
            if (associationLNClass != null)
            {
                foreach (ObjectListElement element in associationLNClass.ObjectList)
                {
                    ObjectListElement _element = element;
                    // The logical name is stored in hex and turned into dotted OBIS form for
                    // display. The two access arrays are turned into text by the base form's
                    // helpers.
                    gv_ObjectList2.Rows.Add(new string[] {
                            _element.ClassId.ToString(), 
                            _element.Version.ToString(),
                            Common.Common.Hex2OBISCode(_element.LogicalName),
                            GetAttributeAccessString(_element.AccessRight.AttributeAccess),
                            GetMethodAccessString(_element.AccessRight.MethodAccess)
                        });
                    if (gv_ObjectList2.Rows.Count > -1)
                    {
                        // The element is kept on the row's Tag so RemoveObject can send back the
                        // same object the row was built from.
                        gv_ObjectList2.Rows[gv_ObjectList2.Rows.Count - 1].Tag = _element;
                    }
                }
            }
        }

        /// <summary>
        /// Validation comes first, so AddObject only runs when all three text boxes have text.
        /// Conversion errors from GetObjectListElement, such as a class id above 65535, are caught
        /// here and shown as status text.
        /// </summary>
        private void btn_Add_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                if (CheckValid())
                {
                    AddObject();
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

        /// <summary>
        /// Returns true only when the device accepts the element. If associationLNClass is null, it
        /// returns false and shows no message at all.
        /// </summary>
        private bool AddObject()
        {
            if (associationLNClass != null)
            {
                ObjectListElement element = GetObjectListElement();
                if (associationLNClass.AddObject(dlmsOper, element))
                {
                    ShowStatusText(btn_Add.Text + " " + SmartSet.Const.S_Succ);
                    return true;
                }
                else
                {
                    // On failure, the status text carries the DLMS layer's own error message after
                    // the button caption.
                    ShowStatusText(btn_Add.Text + " " + SmartSet.Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                }
            }
            return false;
        }

        /// <summary>
        /// ClassId goes through Convert.ToUInt16 and Version through Convert.ToByte, so a version
        /// of 256 or more throws an OverflowException. The logical name is converted from dotted
        /// text such as the default "0.0.0.0.0.255" to hex.
        /// </summary>
        private ObjectListElement GetObjectListElement()
        {
            ObjectListElement element = new ObjectListElement();
            element.ClassId = Convert.ToUInt16(tb_ClassId.Text);
            element.Version = Convert.ToByte(tb_Version.Text);
            element.LogicalName = Common.Common.OBISCode2Hex(tb_LogicalName.Text);
            _AccessRight AccessRight = new _AccessRight();
            List<AttributeAccessItem> attribute_item = GetAttrAccessList();
            AccessRight.AttributeAccess = attribute_item.ToArray();
            List<MethodAccessItem> method_item = GetMethodAccessList();
            AccessRight.MethodAccess = method_item.ToArray();
            element.AccessRight = AccessRight;
            return element;
        }

        /// <summary>
        /// Skips the grid's blank new-entry row. Every other row must have both cells filled,
        /// because a null cell value throws in the lines below.
        /// </summary>
        private List<MethodAccessItem> GetMethodAccessList()
        {
            List<MethodAccessItem> list = new List<MethodAccessItem>();
            foreach (DataGridViewRow row in gv_MethodAccess.Rows)
            {
                if (!row.IsNewRow)
                {
                    MethodAccessItem element = new MethodAccessItem();
                    element.MethodId = Convert.ToInt32(row.Cells[0].Value);
                    // The access mode is read from the combo text, not from an index: the
                    // character at position 1 of "(3) encrypted request," is "3", so it yields 3.
                    // This only works while every combo item starts with "(" followed by a single
                    // digit.
                    element.AccessMode = Convert.ToInt32(row.Cells[1].Value.ToString().Substring(1, 1));
                    list.Add(element);
                }
            }
            return list;
        }

        /// <summary>
        /// Works like GetMethodAccessList, and also parses the third column into the access
        /// selector array.
        /// </summary>
        private List<AttributeAccessItem> GetAttrAccessList()
        {
            List<AttributeAccessItem> list = new List<AttributeAccessItem>();
            foreach (DataGridViewRow row in gv_AttrAccess.Rows)
            {
                if (!row.IsNewRow)
                {
                    AttributeAccessItem element = new AttributeAccessItem();
                    element.AttributeId = Convert.ToInt32(row.Cells[0].Value);
                    // The digit taken from the combo text is cast straight to _AccessMode. For
                    // example, "(1) write-access," gives 1.
                    element.AccessMode = (_AccessMode)Convert.ToInt32(row.Cells[1].Value.ToString().Substring(1, 1));
                    element.AccessSelectors = GetAccessSelectors(row.Cells[2].Value);
                    list.Add(element);
                }
            }
            return list;
        }

        /// <summary>
        /// Splits comma-separated text into integers, dropping empty pieces: "1,,2," becomes {1,
        /// 2}. A null cell gives an empty array, and a non-numeric piece makes Convert.ToInt32
        /// throw.
        /// </summary>
        private int[] GetAccessSelectors(object selectors)
        {
            if (selectors != null)
            {
                string[] value = Convert.ToString(selectors).Split(",".ToCharArray(), StringSplitOptions.RemoveEmptyEntries);
                int[] sele = new int[value.Length];
                for (int i = 0; i < value.Length; i++)
                {
                    sele[i] = Convert.ToInt32(value[i]);
                }
                return sele;
            }
            else
            {
                return new int[] { };
            }
        }

        /// <summary>
        /// Checks only that the three boxes are non-empty, in class id, version, logical name
        /// order. The first empty one gets a message and the focus. Range and format are not
        /// checked here.
        /// </summary>
        private bool CheckValid()
        {
            if (String.IsNullOrEmpty(tb_ClassId.Text))
            {
                DialogForm.Msg("Please enter " + this.lab_ClassId.Text);
                this.tb_ClassId.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(tb_Version.Text))
            {
                DialogForm.Msg("Please enter " + lab_Version.Text);
                tb_Version.Focus();
                return false;
            }
            if (String.IsNullOrEmpty(tb_LogicalName.Text))
            {
                DialogForm.Msg("Please enter " + lab_LogicalName.Text);
                tb_LogicalName.Focus();
                return false;
            }
            return true;
        }

        /// <summary>
        /// The row index is looked up in gv_AttrAccess. The blank new-entry row, or an index that
        /// throws, ends the handler without checking anything.
        /// </summary>
        private void gv_AttrAccess_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            try
            {
                if (gv_AttrAccess.Rows[e.RowIndex].IsNewRow)
                {
                    return;
                }
            }
            catch
            {
                return;
            }
            try
            {
                // Only the access mode and selectors columns must be non-empty. Setting e.Cancel
                // keeps the user in the cell and puts the error text on the row.
                if (e.ColumnIndex == 1 || e.ColumnIndex == 2)
                {
                    if (String.IsNullOrEmpty(e.FormattedValue.ToString()))
                    {
                        gv_AttrAccess.Rows[e.RowIndex].ErrorText = "Please enter " +
                            gv_AttrAccess.Columns[e.ColumnIndex].HeaderText;
                        e.Cancel = true;
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Once a cell passes validation, any error text left on its row is cleared.
        /// </summary>
        private void gv_AttrAccess_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                gv_AttrAccess.Rows[e.RowIndex].ErrorText = null;
            }
            catch { }
        }

        /// <summary>
        /// Selects the cell's current text so typing replaces it, and attaches the key filter.
        /// Combo box editors are not text box controls, so they get no filter.
        /// </summary>
        private void gv_AttrAccess_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            try
            {
                if (e.Control is DataGridViewTextBoxEditingControl)
                {
                    CellEdit = (DataGridViewTextBoxEditingControl)e.Control;
                    CellEdit.SelectAll();
                    CellEdit.KeyPress += new KeyPressEventHandler(Cells_KeyPress);
                }
            }
            catch { }
        }

        /// <summary>
        /// The column is taken from the grid that owns the editor. In column 0 (the id), only digit
        /// keys ('0' to '9', codes 48 to 57), backspace (8) and Enter (13) get through.
        /// </summary>
        private void Cells_KeyPress(object sender, KeyPressEventArgs e)
        {
            if ((sender as DataGridViewTextBoxEditingControl).EditingControlDataGridView.CurrentCellAddress.X == 0)
            {
                if (Convert.ToInt32(e.KeyChar) < 48 || Convert.ToInt32(e.KeyChar) > 57)
                {
                    if (Convert.ToInt32(e.KeyChar) != 8
                    && Convert.ToInt32(e.KeyChar) != 13)
                    {
                        e.Handled = true;
                    }
                }
            }
            // In the selectors column, the comma (44) is also allowed, so the "1,2,3" format that
            // GetAccessSelectors splits can be typed.
            if ((sender as DataGridViewTextBoxEditingControl).EditingControlDataGridView.CurrentCellAddress.X == 2)
            {
                if (Convert.ToInt32(e.KeyChar) < 48 || Convert.ToInt32(e.KeyChar) > 57)
                {
                    if (Convert.ToInt32(e.KeyChar) != 8 
                    && Convert.ToInt32(e.KeyChar) != 13 
                    && Convert.ToInt32(e.KeyChar) != 44)
                    {
                        e.Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// With full-row selection, Remove is enabled only while at least one row is selected. The
        /// designer starts the button disabled.
        /// </summary>
        private void gv_ObjectList2_SelectionChanged(object sender, EventArgs e)
        {
            btn_Del.Enabled = gv_ObjectList2.SelectedRows.Count > 0;
        }

        private void btn_Del_Click(object sender, EventArgs e)
        {
            Global.Start((Button)sender, this);
            try
            {
                RemoveObject();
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

        /// <summary>
        /// Only the first selected row is removed, using the element kept in its Tag by
        /// ShowObjectList. With no selection or no association object, nothing happens.
        /// </summary>
        private void RemoveObject()
        {
            if (gv_ObjectList2.SelectedRows.Count > 0)
            {
                ObjectListElement element = (ObjectListElement)gv_ObjectList2.SelectedRows[0].Tag;
                if (associationLNClass != null)
                {
                    if (associationLNClass.RemoveObject(dlmsOper, element))
                    {
                        ShowStatusText(btn_Del.Text + " " + SmartSet.Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(btn_Del.Text + " " + SmartSet.Const.S_Fail + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                }
            }
        }

        /// <summary>
        /// Shows a wait cursor while the base ExportToExcel runs. The finally block shows the end
        /// message even after an error, so it replaces any error text set in the catch.
        /// </summary>
        private void exportToExcelToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ShowStatusText(Const.S_Reading + lab_ObjectList.Text);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                ExportToExcel();
            }
            catch (Exception ex)
            {
                ShowStatusText(ex.Message, en_state.en_error);
            }
            finally
            {
                ShowStatusText("Export to excel end");
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Handles batch messages. Read fills Data from the device; Export turns Data into XML
        /// under ResultXml. Export uses only Data, so a SetMultiBatchData call between the two
        /// decides what gets written.
        /// </summary>
        public override void ReciveMessage(MultiBatchFormMessage message)
        {
            XmlElement parentNode = null;
            XmlElement node = null;
            XmlElement childNode = null;
            switch (message)
            {
                case MultiBatchFormMessage.Read:
                    // Each list is read by pointing oBis at one client's logical name and then
                    // calling ReadObjectList. The order is public, read, write, and oBis is left
                    // at the last of these when Read ends.
                    Data = new DataStruct();
                    associationLNClass.oBis = "0000280001FF";
                    if (associationLNClass.ReadObjectList(dlmsOper))
                    {
                        // ObjectList is copied into a new list so that the next ReadObjectList
                        // call does not change what was saved for this client.
                        Data.PublicClientObjectList = new List<ObjectListElement>(associationLNClass.ObjectList);
                        ShowStatusText(Const.S_Read + "Public client" + lab_ObjectList.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + "Public client" + lab_ObjectList.Text + " " + Const.S_Fail
                            + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    associationLNClass.oBis = "0000280002FF";
                    if (associationLNClass.ReadObjectList(dlmsOper))
                    {
                        Data.ReadClientObjectList = new List<ObjectListElement>(associationLNClass.ObjectList);
                        ShowStatusText(Const.S_Read + "Read client" + lab_ObjectList.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + "Read client" + lab_ObjectList.Text + " " + Const.S_Fail
                            + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    associationLNClass.oBis = "0000280003FF";
                    if (associationLNClass.ReadObjectList(dlmsOper))
                    {
                        Data.WriteClientObjectList = new List<ObjectListElement>(associationLNClass.ObjectList);
                        ShowStatusText(Const.S_Read + "Write client" + lab_ObjectList.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + "Write client" + lab_ObjectList.Text + " " + Const.S_Fail
                            + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    // Each attribute below is read on its own. A failure is reported and leaves
                    // that field at its default, and the remaining reads still go ahead.
                    if (associationLNClass.ReadXDLMSContextInfo(dlmsOper))
                    {
                        Data.XDLMSContextInfo = associationLNClass.XDLMSContextInfo;
                        ShowStatusText(Const.S_Read + lab_XDLMSContextInfo.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + lab_XDLMSContextInfo.Text + " " + Const.S_Fail
                            + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    if (associationLNClass.ReadAssociatedPartnersId(dlmsOper))
                    {
                        Data.AssociatedPartnersId = associationLNClass.AssociatedPartnersId;
                        ShowStatusText(Const.S_Read + this.gbAssociatedPartnersId.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + this.gbAssociatedPartnersId.Text + " " + Const.S_Fail
                            + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    if (associationLNClass.ReadSecret(dlmsOper))
                    {
                        Data.LlsKey = associationLNClass.LlsKey;
                        ShowStatusText(Const.S_Read + this.lab_Secret.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + lab_Secret.Text + " " + Const.S_Fail
                            + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    if (associationLNClass.Read_security_setup_reference(dlmsOper))
                    {
                        Data.Security_setup_reference = associationLNClass.Security_setup_reference;
                        ShowStatusText(Const.S_Read + this.labsecurity_setup_reference.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + labsecurity_setup_reference.Text + " " + Const.S_Fail
                            + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    if (associationLNClass.ReadApplicationContextName(dlmsOper))
                    {
                        Data.ApplicationContextName = associationLNClass.ApplicationContextName;
                        ShowStatusText(Const.S_Read + this.lab_ApplicationContextName.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + lab_ApplicationContextName.Text + " " + Const.S_Fail
                            + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    if (associationLNClass.ReadAuthenticationMechanismName(dlmsOper))
                    {
                        Data.MechanismName = associationLNClass.MechanismName;
                        ShowStatusText(Const.S_Read + this.lab_AuthenticationMechanismName.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + lab_AuthenticationMechanismName.Text + " " + Const.S_Fail
                            + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }

                    if (associationLNClass.ReadAssociationStatus(dlmsOper))
                    {
                        Data.AssociationStatus = associationLNClass.AssociationStatus;
                        ShowStatusText(Const.S_Read + this.lab_AssociationStatus.Text + " " + Const.S_Succ);
                    }
                    else
                    {
                        ShowStatusText(Const.S_Read + this.lab_AssociationStatus.Text + " " + Const.S_Fail
                            + ":" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
                    }
                    break;
                case MultiBatchFormMessage.Export:
                    // Builds a "Data" element with one "Item" child per value, each named by its
                    // Name attribute. List items get one "item" child per element, with the same
                    // five fields the grid shows. Single values go into a Value attribute.
                    parentNode = BasicForm.ResultXml.CreateElement("Data");
                    node = BasicForm.ResultXml.CreateElement("Item");
                    node.SetAttribute("Name", "PublicClientObjectList");
                    // The ?? swaps in an empty list when that client's read failed or never ran,
                    // so the Item is still written, just empty.
                    foreach (ObjectListElement element in Data.PublicClientObjectList ?? new List<ObjectListElement>())
                    {
                        ObjectListElement _element = element;
                        childNode = BasicForm.ResultXml.CreateElement("item");
                        childNode.SetAttribute("ClassID", _element.ClassId.ToString());
                        childNode.SetAttribute("Version", _element.Version.ToString());
                        childNode.SetAttribute("LogicalName", Common.Common.Hex2OBISCode(_element.LogicalName));
                        childNode.SetAttribute("AttributeAccess", GetAttributeAccessString(_element.AccessRight.AttributeAccess));
                        childNode.SetAttribute("MethodAccess", GetMethodAccessString(_element.AccessRight.MethodAccess));
                        node.AppendChild(childNode);
                    }
                    parentNode.AppendChild(node);
                    node = BasicForm.ResultXml.CreateElement("Item");
                    node.SetAttribute("Name", "ReadClientObjectList");
                    foreach (ObjectListElement element in Data.ReadClientObjectList ?? new List<ObjectListElement>())
                    {
                        ObjectListElement _element = element;
                        childNode = BasicForm.ResultXml.CreateElement("item");
                        childNode.SetAttribute("ClassID", _element.ClassId.ToString());
                        childNode.SetAttribute("Version", _element.Version.ToString());
                        childNode.SetAttribute("LogicalName", Common.Common.Hex2OBISCode(_element.LogicalName));
                        childNode.SetAttribute("AttributeAccess", GetAttributeAccessString(_element.AccessRight.AttributeAccess));
                        childNode.SetAttribute("MethodAccess", GetMethodAccessString(_element.AccessRight.MethodAccess));
                        node.AppendChild(childNode);
                    }
                    parentNode.AppendChild(node);
                    node = BasicForm.ResultXml.CreateElement("Item");
                    node.SetAttribute("Name", "WriteClientObjectList");
                    foreach (ObjectListElement element in Data.WriteClientObjectList ?? new List<ObjectListElement>())
                    {
                        ObjectListElement _element = element;
                        childNode = BasicForm.ResultXml.CreateElement("item");
                        childNode.SetAttribute("ClassID", _element.ClassId.ToString());
                        childNode.SetAttribute("Version", _element.Version.ToString());
                        childNode.SetAttribute("LogicalName", Common.Common.Hex2OBISCode(_element.LogicalName));
                        childNode.SetAttribute("AttributeAccess", GetAttributeAccessString(_element.AccessRight.AttributeAccess));
                        childNode.SetAttribute("MethodAccess", GetMethodAccessString(_element.AccessRight.MethodAccess));
                        node.AppendChild(childNode);
                    }
                    parentNode.AppendChild(node);

                    node = BasicForm.ResultXml.CreateElement("Item");
                    node.SetAttribute("Name", "XDLMSContextInfo");
                    childNode = BasicForm.ResultXml.CreateElement("item");
                    // Reads the fields of XDLMSContextInfo straight from Data. Conformance and the
                    // other numbers are written with ToString, and CypheringInfo as it is.
                    childNode.SetAttribute("Conformance", Data.XDLMSContextInfo.Conformance.ToString());
                    childNode.SetAttribute("MaxReceivePduSize", Data.XDLMSContextInfo.MaxReceivePduSize.ToString());
                    childNode.SetAttribute("MaxSendPduSize", Data.XDLMSContextInfo.MaxSendPduSize.ToString());
                    childNode.SetAttribute("DLMSVersionNumber", Data.XDLMSContextInfo.DLMSVersionNumber.ToString());
                    childNode.SetAttribute("QualityOfSevice", Data.XDLMSContextInfo.QualityOfSevice.ToString());
                    childNode.SetAttribute("CypheringInfo", Data.XDLMSContextInfo.CypheringInfo);
                    node.AppendChild(childNode);
                    parentNode.AppendChild(node);

                    node = BasicForm.ResultXml.CreateElement("Item");
                    node.SetAttribute("Name", "AssociatedPartnersId");
                    childNode = BasicForm.ResultXml.CreateElement("item");
                    childNode.SetAttribute("ClientSAP", Data.AssociatedPartnersId.ClientSAP.ToString());
                    childNode.SetAttribute("ServerSAP", Data.AssociatedPartnersId.ServerSAP.ToString());
                    node.AppendChild(childNode);
                    parentNode.AppendChild(node);

                    node = BasicForm.ResultXml.CreateElement("Item");
                    node.SetAttribute("Name", "Secret");
                    node.SetAttribute("Value", Data.LlsKey);
                    parentNode.AppendChild(node);

                    node = BasicForm.ResultXml.CreateElement("Item");
                    node.SetAttribute("Name", "SecuritySetupReference");
                    node.SetAttribute("Value", Data.Security_setup_reference);
                    parentNode.AppendChild(node);

                    node = BasicForm.ResultXml.CreateElement("Item");
                    node.SetAttribute("Name", "ApplicationContextName");
                    node.SetAttribute("Value", Data.ApplicationContextName);
                    parentNode.AppendChild(node);

                    node = BasicForm.ResultXml.CreateElement("Item");
                    node.SetAttribute("Name", "MechanismName");
                    node.SetAttribute("Value", Data.MechanismName);
                    parentNode.AppendChild(node);

                    node = BasicForm.ResultXml.CreateElement("Item");
                    node.SetAttribute("Name", "AssociationStatus");
                    node.SetAttribute("Value", Data.AssociationStatus.ToString());
                    parentNode.AppendChild(node);

                    // The finished element goes under the base form's ResultElement, so each
                    // Export adds one more "Data" block.
                    ResultElement.AppendChild(parentNode);
                    break;
            }
        }
        /// <summary>
        /// Returns Data boxed as an object, which is a copy of the struct. Later changes to the
        /// form's Data do not affect the returned value.
        /// </summary>
        public override object GetMultiBatchData()
        {
            return Data;
        }
        /// <summary>
        /// The unboxing cast throws InvalidCastException if data is anything other than this form's
        /// DataStruct.
        /// </summary>
        public override void SetMultiBatchData(object data)
        {
            Data = (DataStruct)data;
        }
    }
}
