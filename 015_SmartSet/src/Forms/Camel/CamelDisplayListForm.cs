/*
 * Windows Forms page for editing a display list: an ordered list of capture objects, each given by
 * OBIS code, class ID, attribute and data index. Read asks camelDisplayListClass to read through
 * dlmsOper, then rebuilds the list view from its CheckDisplayList. Set copies the list view, in
 * its current order, back into CheckDisplayList before writing it. In between, the user adds
 * entries picked from DefineDisplayList, deletes them or moves them with the context menu, and
 * each row's Tag holds its CaptureObjDetailOfDefineCombox. The drop-down is refilled on load and
 * after adds, deletes and displays, so it offers only catalogue entries not yet in the list.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using SmartSet.Common;
using SmartSet.Common.Forms;
using SmartSet.Forms.Opal;
using BLL;

namespace SmartSet.Forms.Camel
{
    public class CamelDisplayListForm : BasicForm
    {
        #region Attribute

        /// <summary>
        /// Connection used for both read and write; Read returns silently and Set reports
        /// Const.S_ObjNull while it is null.
        /// </summary>
        protected DLMSOperator dlmsOper = null;
        /// <summary>
        /// Holds CheckDisplayList, the list that Read displays and Set writes, and
        /// DefineDisplayList, the catalogue that feeds the drop-down.
        /// </summary>
        protected CamelDisplayListClass camelDisplayListClass = null;

        private IContainer components = null;
        private Button btn_exit;
        private Button btn_ok;
        protected Button btn_read;
        protected internal Button btn_Set;
        protected Panel panel1;
        private GroupBox groupBox1;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ImageList imageList1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ContextMenuStrip contextMenu1;
        private ToolStripMenuItem menuUp;
        private ToolStripMenuItem menuDown;
        protected TabControl tabControl1;
        protected TabPage tab_loadprofile;
        private ColumnHeader columnHeader6;
        public Panel panel3;
        protected Button btn_Add;
        protected Button btn_Del;
        protected ListView lv_CaptureObjects;
        protected Panel panel5;
        protected Panel panel4;
        private Button btnExport;
        private ComboBox cbCaptureObjects;

        #endregion
        #region Constructor

        public CamelDisplayListForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Chains to the parameterless constructor so the controls exist before the two
        /// collaborators are stored; nothing is read until the user presses Read.
        /// </summary>
        public CamelDisplayListForm(DLMSOperator dlmsoper, CamelDisplayListClass _camelDisplayListClass)
            : this()
        {
            dlmsOper = dlmsoper;
            this.camelDisplayListClass = _camelDisplayListClass;
        }

    #endregion
        #region Handle UI
        
        /// <summary>
        /// Closing is left to whoever subscribed to onDelagateClose; with no subscriber the button
        /// does nothing.
        /// </summary>
        private void btn_exit_Click(object sender, EventArgs e)
        {
            if (onDelagateClose != null)
            {
                onDelagateClose();
            }
        }

        /// <summary>
        /// Global.End sits in finally so it runs even when Read throws; the exception text goes to
        /// the status line instead of propagating.
        /// </summary>
        protected virtual void btn_read_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                Read();
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        #endregion
        #region Operation

        protected virtual void Read()
        {
            if (dlmsOper == null || camelDisplayListClass == null)
                return;
            // On failure the list view keeps its previous rows and the error text comes from the
            // DLMS layer.
            if (camelDisplayListClass.Read(dlmsOper))
            {
                this.ShowDisplayList();
                ShowStatusText("Read display list success.", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Read display list failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        /// <summary>
        /// Rows are created in CheckDisplayList order, so row i shows list entry i, and
        /// FillListItem gives it the NO. text i + 1.
        /// </summary>
        protected virtual void ShowDisplayList()
        {
            lv_CaptureObjects.Items.Clear();

            if (camelDisplayListClass == null)
                return;

            for (int i = 0; i < camelDisplayListClass.CheckDisplayList.Count; ++i)
            {
                CaptureObjDetailOfDefineCombox item = camelDisplayListClass.CheckDisplayList[i];
                ListViewItem lv_item = new ListViewItem();
                lv_item.ImageIndex = -1;
                lv_item.Tag = item;
                lv_CaptureObjects.Items.Add(lv_item);
                FillListItem(lv_item);

                // Refilling the drop-down here hides catalogue entries that are now shown in the
                // list.
                FillCaptureObjectsOfCombox();
            }
        }

        /// <summary>
        /// Sub-items must follow the designer column order: NO., OBIS, Class ID, Attribute, Data
        /// Index, Description. The NO. text is set only when this runs, so it tracks the row's
        /// position only when the method is called again.
        /// </summary>
        protected virtual void FillListItem(ListViewItem item)
        {
            if (item == null)
                return;

            CaptureObjDetailOfDefineCombox capobj = (CaptureObjDetailOfDefineCombox)item.Tag;
            item.SubItems.Clear();
            item.Text = (item.Index + 1).ToString();
            item.SubItems.Add(capobj.ObisCode);
            item.SubItems.Add(capobj.ClassId.ToString());
            item.SubItems.Add(capobj.AttributeId.ToString());
            item.SubItems.Add(capobj.DataIndex.ToString());
            item.SubItems.Add(capobj.Description.ToString());
        }

        private void btn_Add_Click(object sender, EventArgs e)
        {
            // The drop-down is a DropDownList, so Text is either empty or one of the strings built
            // in FillCaptureObjectsOfCombox.
            String content = cbCaptureObjects.Text;
            if(String.IsNullOrEmpty(cbCaptureObjects.Text))
            {
                return;
            }
            // For "0.0.1.0.0.255       ;ClassID:8  ;Attribute:2 ;DataIndex:0 ;Clock" the split
            // gives five parts; "ClassID:8  " yields "8" after the colon split and Trim, and
            // likewise "2" and "0". The OBIS part is used as is, padding included.
            String[] item = content.Split(';');
            String obis = item[0];
            String classid = item[1].Split(':')[1].Trim();
            String attribute = item[2].Split(':')[1].Trim();
            String dataIndex = item[3].Split(':')[1].Trim();
            // Dashes at either end are stripped before the spaces; a semicolon inside a
            // description would cut it at that point.
            String description = item[4].Trim('-').Trim();
            // A duplicate is only a warning: answering Yes adds the same object a second time.
            if (FindCaptureObj(obis, classid, attribute,dataIndex))
            {
                bool change = Global.GetAnswered("Warning", "Same capture object has existed,\r\n Do you want to continue?", "Yes", "No");
                if (!change)
                {
                    return;
                }
            }
            
            CaptureObjDetailOfDefineCombox oneItem = new CaptureObjDetailOfDefineCombox();
            oneItem.ObisCode = obis;
            // Obis holds the hex form that the drop-down filter compares, while ObisCode is the
            // text shown and compared by FindCaptureObj.
            oneItem.Obis = Common.Common.OBISCode2Hex(obis);
            oneItem.ClassId = classid;
            oneItem.AttributeId = attribute;
            oneItem.DataIndex = dataIndex;
            oneItem.Description = description;

            ListViewItem lvItem = new ListViewItem();
            lvItem.Tag = oneItem;
            lv_CaptureObjects.Items.Add(lvItem);
            FillListItem(lvItem);

            // The refill removes the entry just added, and clearing the items drops the selection,
            // so Add needs a new pick before it does anything again.
            FillCaptureObjectsOfCombox();
        }

        /// <summary>
        /// Equality here is on OBIS text, class, attribute and data index. The catalogue filter
        /// below also compares data index.
        /// </summary>
        protected virtual bool FindCaptureObj(String obis, String classid, String attr, String dataIndex)
        {
            foreach (ListViewItem item in this.lv_CaptureObjects.Items)
            {
                // Tags are cast without a check, so every row must carry a
                // CaptureObjDetailOfDefineCombox.
                CaptureObjDetailOfDefineCombox capobj = (CaptureObjDetailOfDefineCombox)item.Tag;

                if (capobj.ObisCode.CompareTo(obis) == 0
                    && capobj.ClassId == classid
                    && capobj.AttributeId == attr
                    && capobj.DataIndex==dataIndex)
                {
                    return true;
                }
            }
            return false;
        }


        private void btn_Del_Click(object sender, EventArgs e)
        {
            if (lv_CaptureObjects.SelectedItems.Count == 0)
                return;

            bool delete = Global.GetAnswered(Const.S_Warn, "Are you sure to delete selected items?", "Yes", "No");
            if (!delete)
                return;

            if (lv_CaptureObjects.SelectedItems.Count > 0)
            {
                foreach (ListViewItem item in lv_CaptureObjects.SelectedItems)
                {
                    lv_CaptureObjects.Items.Remove(item);
                }
            }

            // Rebuilding CheckDisplayList and the rows renumbers the NO. column: after deleting
            // the second of three rows, the remaining ones read 1 and 3 until they are refilled as
            // 1 and 2.
            if (lv_CaptureObjects.Items.Count > 0)
            {
                camelDisplayListClass.CheckDisplayList = new List<CaptureObjDetailOfDefineCombox>();
                foreach (ListViewItem item in lv_CaptureObjects.Items)
                {
                    camelDisplayListClass.CheckDisplayList.Add((CaptureObjDetailOfDefineCombox)item.Tag);
                }
                // order again
                lv_CaptureObjects.Items.Clear();
                for (int i = 0; i < camelDisplayListClass.CheckDisplayList.Count; ++i)
                {
                    ListViewItem lv_item = new ListViewItem();
                    lv_item.Tag = camelDisplayListClass.CheckDisplayList[i];
                    lv_CaptureObjects.Items.Add(lv_item);
                    FillListItem(lv_item);
                }
            }
            else
            {
                // With no rows left, the existing list is emptied in place rather than replaced.
                camelDisplayListClass.CheckDisplayList.Clear();
            }

            FillCaptureObjectsOfCombox();
        }

        private void Set()
        {
            if (dlmsOper == null)
            {
                ShowStatusText(Const.S_ObjNull);
                return;
            }

            // This runs first so the write sends what the list view shows, in its current order,
            // including changes from Add, Delete and the move commands.
            FillCaptureObj();
            if (camelDisplayListClass == null)
            {
                return;
            }

            if (camelDisplayListClass.Set(dlmsOper))
            {
                ShowStatusText("Set display list success", en_state.en_normal);
            }
            else
            {
                ShowStatusText("Set display list failed:" + dlmsOper.GetClassDLMS.ErrorMessage, en_state.en_error);
            }
        }

        /// <summary>
        /// Builds a new list in row order and assigns it to CheckDisplayList, replacing whatever
        /// Read left there.
        /// </summary>
        protected virtual void FillCaptureObj()
        {
            if (camelDisplayListClass == null)
                return;

            List<CaptureObjDetailOfDefineCombox> list = new List<CaptureObjDetailOfDefineCombox>();
            foreach (ListViewItem item in lv_CaptureObjects.Items)
            {
                CaptureObjDetailOfDefineCombox cap_obj = (CaptureObjDetailOfDefineCombox)item.Tag;
                list.Add(cap_obj);
            }
            camelDisplayListClass.CheckDisplayList = list;

        }

        /// <summary>
        /// Same bracketing as the Read button; the status line gets the exception text prefixed
        /// with "Set Failed:".
        /// </summary>
        protected internal virtual void btn_Set_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                Set();
            }
            catch (Exception exp)
            {
                ShowStatusText("Set Failed:"+exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }

        /// <summary>
        /// Only the first selected row moves: with index 2 selected it is removed and reinserted at
        /// 1, and row 0 stays where it is.
        /// </summary>
        private void menuUp_Click(object sender, EventArgs e)
        {
            if (lv_CaptureObjects.SelectedIndices.Count == 0)
                return;

            // BeginUpdate keeps the list from redrawing between the removal and the insert; the
            // finally block makes sure drawing resumes.
            lv_CaptureObjects.BeginUpdate();

            try
            {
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
                lv_CaptureObjects.EndUpdate();
            }
        }

        /// <summary>
        /// Mirror of menuUp_Click; the last row stays where it is.
        /// </summary>
        private void menuDown_Click(object sender, EventArgs e)
        {
            if (lv_CaptureObjects.SelectedIndices.Count == 0)
                return;

            lv_CaptureObjects.BeginUpdate();
            try
            {
                int index = lv_CaptureObjects.SelectedIndices[0];
                if (index < lv_CaptureObjects.Items.Count - 1)
                {
                    ListViewItem item = lv_CaptureObjects.Items[index];
                    lv_CaptureObjects.Items.RemoveAt(index);
                    lv_CaptureObjects.Items.Insert(index + 1, item);
                }
            }
            finally
            {
                lv_CaptureObjects.EndUpdate();
            }
        }

        /// <summary>
        /// The export works from the list view, so it writes the rows and column texts as
        /// displayed; "Display List" is the name passed to the export helper and reused in the
        /// status text.
        /// </summary>
        private void btnExport_Click(object sender, EventArgs e)
        {
            Global.Start((System.Windows.Forms.Button)sender, this);
            try
            {
                SmartSet.Forms.Read.ExportExcelClass export1 = new SmartSet.Forms.Read.ExportExcelClass(onDelegateProgress);
                string filename = "Display List";
                if (export1.ExportListViewToExcelorCSVorTXT(lv_CaptureObjects, filename))
                    ShowStatusText(filename + " export OK");
                else
                {
                    ShowStatusText(filename + " export Failed");

                }
            }
            catch (Exception exp)
            {
                ShowStatusText(exp.Message, en_state.en_error);
            }
            finally
            {
                Global.End((System.Windows.Forms.Button)sender, this);
            }
        }
        #endregion

        /// <summary>
        /// At load the list is still empty, so the filter hides nothing and the whole catalogue is
        /// offered.
        /// </summary>
        private void DefineLoadProfileForm_Load(object sender, EventArgs e)
        {
            FillCaptureObjectsOfCombox();
        }

        /// <summary>
        /// Lists the catalogue entries in the drop-down. With isFilter set, an entry is hidden when
        /// an item in the list view matches its Obis, ClassId, AttributeId and DataIndex. Entries that
        /// differ only in DataIndex stay available. The entry text format must stay in step with
        /// the parsing in btn_Add_Click.
        /// </summary>
        private void FillCaptureObjectsOfCombox(bool isFilter = true)
        {
            cbCaptureObjects.Items.Clear();
            if (camelDisplayListClass.DefineDisplayList == null)
            {
                return;
            }
            foreach (CaptureObjDetailOfDefineCombox capObj in camelDisplayListClass.DefineDisplayList)
            {                
                bool add = true;
                if (isFilter)
                {
                    foreach (ListViewItem item in this.lv_CaptureObjects.Items)
                    {
                        CaptureObjDetailOfDefineCombox capobj = (CaptureObjDetailOfDefineCombox)item.Tag;
                        // Catalogue ClassId, AttributeId and DataIndex are turned into strings to
                        // match the row fields, while OBIS is matched on the hex Obis value rather
                        // than the text.
                        if (capobj.Obis == capObj.Obis && capobj.ClassId == capObj.ClassId.ToString() && capobj.AttributeId == capObj.AttributeId.ToString() && capobj.DataIndex == capObj.DataIndex.ToString())
                        {
                            add = false;
                            break;
                        }
                    }
                }
                if (add)
                {
                    // PadRight only pads shorter text: ObisCode "1.0.1.8.0.255" has 13 characters,
                    // so seven spaces follow it before the semicolon, and a longer code is left as
                    // is.
                    string content = String.Format("{0};ClassID:{1};Attribute:{2};DataIndex:{3};{4}", capObj.ObisCode.PadRight(20, ' '), capObj.ClassId.PadRight(3, ' '),
                   capObj.AttributeId.PadRight(2, ' '), capObj.DataIndex.PadRight(2,' '), capObj.Description);
                    
                    cbCaptureObjects.Items.Add(content);
                    
                }
            }
        }

        #region Designer

        /// <summary>
        /// Disposes the components container, which owns the context menu and the image list,
        /// before the base class releases the form.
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
        /// Builds three docked areas: a top panel with the drop-down and Add/Delete, the list view
        /// filling the middle with the move context menu, and a bottom panel with Export, Read, Set
        /// and Exit. The OK button is hidden and has no click handler. The six list view columns
        /// set the order in which FillListItem writes sub-items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CamelDisplayListForm));
            this.tabControl1 = new TabControl();
            this.tab_loadprofile = new TabPage();
            this.groupBox1 = new GroupBox();
            this.panel5 = new Panel();
            this.lv_CaptureObjects = new ListView();
            this.columnHeader5 = new ColumnHeader();
            this.columnHeader4 = new ColumnHeader();
            this.columnHeader1 = new ColumnHeader();
            this.columnHeader2 = new ColumnHeader();
            this.columnHeader6 = new ColumnHeader();
            this.columnHeader3 = new ColumnHeader();
            this.contextMenu1 = new ContextMenuStrip(this.components);
            this.menuUp = new ToolStripMenuItem();
            this.menuDown = new ToolStripMenuItem();
            this.imageList1 = new ImageList(this.components);
            this.panel4 = new Panel();
            this.panel3 = new Panel();
            this.cbCaptureObjects = new ComboBox();
            this.btn_Del = new Button();
            this.btn_Add = new Button();
            this.btn_exit = new Button();
            this.btn_ok = new Button();
            this.btn_read = new Button();
            this.btn_Set = new Button();
            this.panel1 = new Panel();
            this.btnExport = new Button();
            this.tabControl1.SuspendLayout();
            this.tab_loadprofile.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel5.SuspendLayout();
            this.contextMenu1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tab_loadprofile);
            this.tabControl1.Dock = DockStyle.Fill;
            this.tabControl1.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new Point(0, 0);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new Size(633, 519);
            this.tabControl1.TabIndex = 7;
            // 
            // tab_loadprofile
            // 
            this.tab_loadprofile.BackColor = SystemColors.Control;
            this.tab_loadprofile.Controls.Add(this.groupBox1);
            this.tab_loadprofile.Location = new Point(4, 24);
            this.tab_loadprofile.Name = "tab_loadprofile";
            this.tab_loadprofile.Padding = new Padding(3);
            this.tab_loadprofile.Size = new Size(625, 491);
            this.tab_loadprofile.TabIndex = 0;
            this.tab_loadprofile.Text = "Define";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.panel5);
            this.groupBox1.Controls.Add(this.panel4);
            this.groupBox1.Controls.Add(this.panel3);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.groupBox1.ForeColor = SystemColors.ControlText;
            this.groupBox1.Location = new Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(619, 485);
            this.groupBox1.TabIndex = 190;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Display List";
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.lv_CaptureObjects);
            this.panel5.Dock = DockStyle.Fill;
            this.panel5.Location = new Point(3, 63);
            this.panel5.Name = "panel5";
            this.panel5.Size = new Size(613, 414);
            this.panel5.TabIndex = 52;
            // 
            // lv_CaptureObjects
            // 
            this.lv_CaptureObjects.Columns.AddRange(new ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader4,
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader6,
            this.columnHeader3});
            this.lv_CaptureObjects.ContextMenuStrip = this.contextMenu1;
            this.lv_CaptureObjects.Dock = DockStyle.Fill;
            this.lv_CaptureObjects.FullRowSelect = true;
            this.lv_CaptureObjects.GridLines = true;
            this.lv_CaptureObjects.Location = new Point(0, 0);
            this.lv_CaptureObjects.Name = "lv_CaptureObjects";
            this.lv_CaptureObjects.ShowItemToolTips = true;
            this.lv_CaptureObjects.Size = new Size(613, 414);
            this.lv_CaptureObjects.SmallImageList = this.imageList1;
            this.lv_CaptureObjects.TabIndex = 1;
            this.lv_CaptureObjects.UseCompatibleStateImageBehavior = false;
            this.lv_CaptureObjects.View = View.Details;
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
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Description";
            this.columnHeader3.Width = 300;
            // 
            // contextMenu1
            // 
            this.contextMenu1.Items.AddRange(new ToolStripItem[] {
            this.menuUp,
            this.menuDown});
            this.contextMenu1.Name = "displayItemListUpDownMenu";
            this.contextMenu1.Size = new Size(146, 48);
            // 
            // menuUp
            // 
            this.menuUp.Name = "menuUp";
            this.menuUp.Size = new Size(145, 22);
            this.menuUp.Text = "Move up";
            this.menuUp.Click += new EventHandler(this.menuUp_Click);
            // 
            // menuDown
            // 
            this.menuDown.Name = "menuDown";
            this.menuDown.Size = new Size(145, 22);
            this.menuDown.Text = "Move down";
            this.menuDown.Click += new EventHandler(this.menuDown_Click);
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "action%20check%20grey%20thick.png");
            // 
            // panel4
            // 
            this.panel4.Dock = DockStyle.Bottom;
            this.panel4.Location = new Point(3, 477);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(613, 5);
            this.panel4.TabIndex = 51;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.cbCaptureObjects);
            this.panel3.Controls.Add(this.btn_Del);
            this.panel3.Controls.Add(this.btn_Add);
            this.panel3.Dock = DockStyle.Top;
            this.panel3.Location = new Point(3, 18);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(613, 45);
            this.panel3.TabIndex = 50;
            // 
            // cbCaptureObjects
            // 
            this.cbCaptureObjects.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbCaptureObjects.DropDownWidth = 700;
            this.cbCaptureObjects.FormattingEnabled = true;
            this.cbCaptureObjects.Location = new Point(7, 12);
            this.cbCaptureObjects.MaxDropDownItems = 20;
            this.cbCaptureObjects.Name = "cbCaptureObjects";
            this.cbCaptureObjects.Size = new Size(453, 24);
            this.cbCaptureObjects.TabIndex = 52;
            // 
            // btn_Del
            // 
            this.btn_Del.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Del.Location = new Point(539, 11);
            this.btn_Del.Margin = new Padding(3, 5, 3, 5);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.Size = new Size(69, 27);
            this.btn_Del.TabIndex = 18;
            this.btn_Del.Text = "Delete";
            this.btn_Del.UseVisualStyleBackColor = true;
            this.btn_Del.Click += new EventHandler(this.btn_Del_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Add.Location = new Point(464, 11);
            this.btn_Add.Margin = new Padding(3, 5, 3, 5);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.Size = new Size(69, 27);
            this.btn_Add.TabIndex = 17;
            this.btn_Add.Text = "Add";
            this.btn_Add.UseVisualStyleBackColor = true;
            this.btn_Add.Click += new EventHandler(this.btn_Add_Click);
            // 
            // btn_exit
            // 
            this.btn_exit.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_exit.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_exit.Location = new Point(520, 4);
            this.btn_exit.Margin = new Padding(3, 5, 3, 5);
            this.btn_exit.Name = "btn_exit";
            this.btn_exit.Size = new Size(100, 38);
            this.btn_exit.TabIndex = 2;
            this.btn_exit.Text = "Exit";
            this.btn_exit.UseVisualStyleBackColor = true;
            this.btn_exit.Click += new EventHandler(this.btn_exit_Click);
            // 
            // btn_ok
            // 
            this.btn_ok.Anchor = AnchorStyles.Right;
            this.btn_ok.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_ok.Location = new Point(-145, 6);
            this.btn_ok.Margin = new Padding(3, 5, 3, 5);
            this.btn_ok.Name = "btn_ok";
            this.btn_ok.Size = new Size(88, 38);
            this.btn_ok.TabIndex = 10;
            this.btn_ok.Text = "OK";
            this.btn_ok.UseVisualStyleBackColor = true;
            this.btn_ok.Visible = false;
            // 
            // btn_read
            // 
            this.btn_read.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_read.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_read.Location = new Point(308, 4);
            this.btn_read.Margin = new Padding(3, 5, 3, 5);
            this.btn_read.Name = "btn_read";
            this.btn_read.Size = new Size(100, 38);
            this.btn_read.TabIndex = 0;
            this.btn_read.Text = "Read";
            this.btn_read.UseVisualStyleBackColor = true;
            this.btn_read.Click += new EventHandler(this.btn_read_Click);
            // 
            // btn_Set
            // 
            this.btn_Set.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btn_Set.Font = new Font("Arial", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btn_Set.Location = new Point(414, 4);
            this.btn_Set.Margin = new Padding(3, 5, 3, 5);
            this.btn_Set.Name = "btn_Set";
            this.btn_Set.Size = new Size(100, 38);
            this.btn_Set.TabIndex = 1;
            this.btn_Set.Text = "Set to meter";
            this.btn_Set.UseVisualStyleBackColor = true;
            this.btn_Set.Click += new EventHandler(this.btn_Set_Click);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.btnExport);
            this.panel1.Controls.Add(this.btn_exit);
            this.panel1.Controls.Add(this.btn_ok);
            this.panel1.Controls.Add(this.btn_read);
            this.panel1.Controls.Add(this.btn_Set);
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 519);
            this.panel1.Margin = new Padding(3, 4, 3, 4);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(633, 46);
            this.panel1.TabIndex = 6;
            // 
            // btnExport
            // 
            this.btnExport.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Right)));
            this.btnExport.Location = new Point(212, 4);
            this.btnExport.Name = "btnExport";
            this.btnExport.Size = new Size(90, 38);
            this.btnExport.TabIndex = 12;
            this.btnExport.Text = "Export";
            this.btnExport.UseVisualStyleBackColor = true;
            this.btnExport.Click += new EventHandler(this.btnExport_Click);
            // 
            // CamelDisplayListForm
            // 
            this.AutoScaleDimensions = new SizeF(7F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(633, 565);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.panel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "CamelDisplayListForm";
            this.Text = "AmberDefineLoadProfileForm";
            this.Load += new EventHandler(this.DefineLoadProfileForm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tab_loadprofile.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.contextMenu1.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
